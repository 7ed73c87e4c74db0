// Shared helpers of the stand-ins in this folder: PDFsharp 1.50 with a font resolver over the
// system's DejaVu fonts (its GDI font lookup needs Windows), Debian's wkhtmltopdf for HTML to PDF,
// and Debian's Ghostscript for PDF pages to TIFF.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace StubSupport
{
    /// <summary>Every face name resolves to DejaVu Sans (bold or not); an unknown name falls back to it.</summary>
    internal class DejaVuFontResolver : IFontResolver
    {
        private const string Folder = "/usr/share/fonts/truetype/dejavu/";

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(isBold ? "DejaVuSans-Bold" : "DejaVuSans");
        }

        public byte[] GetFont(string faceName) { return File.ReadAllBytes(Folder + faceName + ".ttf"); }
    }

    /// <summary>The licence calls of the paid libraries: no key is valid for a stand-in.</summary>
    public class RefusedLicense
    {
        public void SetLicense(Stream stream) { throw new InvalidOperationException("No licence key is valid for this stand-in."); }
    }

    internal static class PdfTools
    {
        private static readonly object gate = new object();

        public static void EnsureFonts()
        {
            lock (gate)
            {
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new DejaVuFontResolver();
            }
        }

        public static XFont Font(double size)
        {
            EnsureFonts();
            return new XFont("DejaVu Sans", size, XFontStyle.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
        }

        /// <summary>Runs a program and waits; true when it exits with 0.</summary>
        public static bool Run(string program, string arguments)
        {
            var info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            info.EnvironmentVariables["QT_QPA_PLATFORM"] = "offscreen";
            using (Process process = Process.Start(info))
            {
                process.StandardOutput.ReadToEndAsync();
                process.StandardError.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode == 0;
            }
        }

        /// <summary>A path as an outside program needs it: the wizard writes Windows backslashes,
        /// which Mono maps (MONO_IOMAP) but other programs do not.</summary>
        public static string Native(string path) { return path.Replace('\\', '/'); }

        /// <summary>HTML file to PDF through wkhtmltopdf; the input is copied to a .html name first,
        /// since the caller's file name need not end in .html.</summary>
        public static void HtmlToPdf(string htmlFile, string pdfFile)
        {
            string temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".html");
            File.Copy(htmlFile, temp);
            try
            {
                if (!Run("wkhtmltopdf", "--quiet --no-background --encoding utf-8 \"" + temp + "\" \"" + Native(pdfFile) + "\"") || !File.Exists(pdfFile))
                    throw new InvalidOperationException("wkhtmltopdf could not convert " + htmlFile);
                ClearPageBackground(pdfFile);
            }
            finally { File.Delete(temp); }
        }

        /// <summary>Debian's wkhtmltopdf (unpatched Qt) paints every page white before the HTML, even
        /// with --no-background, which would hide what is later drawn under the content; that
        /// full-page fill is dropped, so the page stays clear as the HTML leaves it.</summary>
        private static void ClearPageBackground(string pdfFile)
        {
            var fill = new System.Text.RegularExpressions.Regex(@"(1 1 1 scn\s+/GSa gs\s+q\s+[-\d.\s]+cm\s+0 0 [\d.]+ [\d.]+ re\s+)f\b");
            using (PdfDocument document = OpenForChange(pdfFile))
            {
                foreach (PdfPage page in document.Pages)
                    for (int i = 0; i < page.Contents.Elements.Count; i++)
                    {
                        PdfDictionary content = page.Contents.Elements.GetDictionary(i);
                        string text = System.Text.Encoding.GetEncoding(28591).GetString(content.Stream.UnfilteredValue);
                        content.Stream.Value = System.Text.Encoding.GetEncoding(28591).GetBytes(fill.Replace(text, "${1}n", 1));
                        content.Elements.Remove("/Filter");
                    }
                document.Save(pdfFile);
            }
        }

        /// <summary>A one-page PDF that only names the given file (what a renderer would have drawn).</summary>
        public static void PlainPage(string sourceFile, string pdfFile)
        {
            using (var document = new PdfDocument())
            {
                PdfPage page = document.AddPage();
                using (XGraphics gfx = XGraphics.FromPdfPage(page))
                    gfx.DrawString("Attachment: " + Path.GetFileName(sourceFile), Font(12), XBrushes.Black, new XPoint(50, 60));
                document.Save(pdfFile);
            }
        }

        /// <summary>Every frame of an image file (a multipage TIFF gives several) becomes a page of its size.</summary>
        public static void ImageToPdf(string imageFile, string pdfFile)
        {
            using (var document = new PdfDocument())
            using (FileStream input = File.OpenRead(imageFile))
            using (Image image = Image.FromStream(input))
            {
                int frames = image.GetFrameCount(FrameDimension.Page);
                for (int i = 0; i < frames; i++)
                {
                    image.SelectActiveFrame(FrameDimension.Page, i);
                    using (var frame = new MemoryStream())
                    {
                        image.Save(frame, ImageFormat.Png);
                        frame.Position = 0;
                        using (XImage ximage = XImage.FromStream(frame))
                        {
                            PdfPage page = document.AddPage();
                            page.Width = image.Width * 72.0 / image.HorizontalResolution;
                            page.Height = image.Height * 72.0 / image.VerticalResolution;
                            using (XGraphics gfx = XGraphics.FromPdfPage(page))
                                gfx.DrawImage(ximage, 0, 0, page.Width, page.Height);
                        }
                    }
                }
                document.Save(pdfFile);
            }
        }

        /// <summary>The pages of first, then of second, written to output (which may be either input).</summary>
        public static void Concatenate(string first, string second, string output)
        {
            using (var result = new PdfDocument())
            {
                foreach (string input in new[] { first, second })
                    using (PdfDocument source = PdfReader.Open(new MemoryStream(File.ReadAllBytes(input)), PdfDocumentOpenMode.Import))
                        foreach (PdfPage page in source.Pages)
                            result.AddPage(page);
                result.Save(output);
            }
        }

        /// <summary>Opens a PDF for changes; the file is read into memory, so it may be overwritten.</summary>
        public static PdfDocument OpenForChange(string path)
        {
            return PdfReader.Open(new MemoryStream(File.ReadAllBytes(path)), PdfDocumentOpenMode.Modify);
        }
    }
}
