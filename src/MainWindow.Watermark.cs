/*
 * Copies a PDF to a new file with "Trial version" stamped on every page. The reader supplies the
 * pages and their sizes, and the stamper writes the output. Each page gets the text twice: a
 * centred horizontal copy over the page content and a fainter copy turned 45 degrees beneath it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Security;
using System.Net.Mail;
using iTextSharp.text;
using iTextSharp.text.pdf;



namespace PSTConverterWizard
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        public void manipulatePdf(String src, String dest)
        {
            try
            {
                PdfReader reader = new PdfReader(src);
                int n = reader.NumberOfPages;
                PdfStamper stamper = new PdfStamper(reader, new FileStream(dest, FileMode.Create));
                // iText numbers pages from 1, so the loop runs from 1 to n inclusive.
                for (int pageIndex = 1; pageIndex <= n; pageIndex++)
                {
                    PdfContentByte under = stamper.GetUnderContent(pageIndex);

                    iTextSharp.text.Font font = new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.TIMES_ROMAN, 40);
                    // The size includes rotation, so the centre point matches the page as shown; a
                    // 612x792 page gives a centre of 306,396.
                    iTextSharp.text.Rectangle pagesize = reader.GetPageSizeWithRotation(pageIndex);
                    Phrase p = new Phrase(StaticMembers.WatermarkText, font);
                    PdfContentByte over = stamper.GetOverContent(pageIndex);
                    p = new Phrase("Trial version", font);
                    // Saving and restoring state keeps the 0.8 opacity and blue fill from reaching
                    // later drawing on this layer.
                    over.SaveState();
                    PdfGState gs1 = new PdfGState();
                    gs1.FillOpacity = 0.8f;
                    over.SetGState(gs1);
                    over.SetColorFill(BaseColor.BLUE);
                    ColumnText.ShowTextAligned(over, Element.ALIGN_CENTER, p, pagesize.Width / 2, pagesize.Height / 2, 0);
                    over.RestoreState();

                    // Under-content is drawn before the page's own content, so this 0.4-opacity
                    // copy shows only where the page leaves it uncovered.
                    PdfContentByte cb = stamper.GetUnderContent(pageIndex);

                    cb.SetFontAndSize(BaseFont.CreateFont("Arial", BaseFont.CP1252, false), 20);
                    PdfGState gs = new PdfGState();
                    gs.FillOpacity = 0.4f;
                    cb.SetGState(gs);
                    cb.SetColorFill(BaseColor.BLUE);
                    cb.BeginText();
                    cb.ShowTextAligned(Element.ALIGN_CENTER, "Trial version", pagesize.Width / 2, pagesize.Height / 2, 45);
                    cb.EndText();
                }
                // Closing the stamper writes the finished file to dest. Any exception above ends
                // the method without being rethrown.
                stamper.Close();
                reader.Close();
            }
            catch
            {

            }
        }

    }
}
