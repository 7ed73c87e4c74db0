// Stand-in for iTextSharp 5 (not served): only the members the wizard calls, through PDFsharp.
// PdfStamper draws text under or over a page's content with the colour, opacity, font size and
// rotation set on the content byte, and embeds files as PDF file attachments. A font name that is
// not known falls back to the default font.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using StubSupport;

namespace iTextSharp.text
{
    public class Rectangle
    {
        public Rectangle(float width, float height) { Width = width; Height = height; }
        public float Width { get; }
        public float Height { get; }
    }

    public class BaseColor
    {
        public static readonly BaseColor BLUE = new BaseColor(0, 0, 255);
        public BaseColor(int red, int green, int blue) { Red = red; Green = green; Blue = blue; }
        public int Red { get; }
        public int Green { get; }
        public int Blue { get; }
    }

    public class Font
    {
        public enum FontFamily { TIMES_ROMAN }
        /// <summary>
        /// The family is dropped and only the size is kept, unlike iTextSharp, whose Font holds
        /// both.
        /// </summary>
        public Font(FontFamily family, float size) { Size = size; }
        public float Size { get; }
    }

    public class Phrase
    {
        public Phrase(string text, Font font) { Text = text; Font = font; }
        public string Text { get; }
        public Font Font { get; }
    }

    public static class Element
    {
        public const int ALIGN_CENTER = 1;
    }
}

namespace iTextSharp.text.pdf
{
    public class BaseFont
    {
        public const string CP1252 = "Cp1252";
        /// <summary>
        /// The name, encoding and embedding flag are ignored and an empty font is returned, unlike
        /// iTextSharp, which loads the named font; text is drawn in whatever PdfTools.Font gives
        /// for the size.
        /// </summary>
        public static BaseFont CreateFont(string name, string encoding, bool embedded) { return new BaseFont(); }
    }

    public class PdfGState
    {
        public float FillOpacity { get; set; } = 1f;
    }

    public class PdfReader
    {
        public static bool unethicalreading;
        internal readonly PdfDocument Document;

        public PdfReader(string path) { Document = PdfTools.OpenForChange(path); }
        public int NumberOfPages { get { return Document.PageCount; } }
        public iTextSharp.text.Rectangle GetPageSizeWithRotation(int pageNumber)
        {
            PdfPage page = Document.Pages[pageNumber - 1];
            bool turned = (page.Rotate / 90) % 2 != 0;
            return turned ? new iTextSharp.text.Rectangle((float)page.Height.Point, (float)page.Width.Point)
                          : new iTextSharp.text.Rectangle((float)page.Width.Point, (float)page.Height.Point);
        }
        /// <summary>
        /// Closing does nothing here, unlike iTextSharp, where it releases the source; the document
        /// stays open for the stamper.
        /// </summary>
        public void Close() { }
    }

    public class PdfWriter
    {
        private readonly PdfDocument document;
        private readonly PdfArray names = new PdfArray();
        internal PdfWriter(PdfDocument document) { this.document = document; }

        internal PdfDocument Document { get { return document; } }

        /// <summary>Adds the file specification to the document's embedded files.</summary>
        public void AddFileAttachment(string description, PdfFileSpecification fileSpec)
        {
            if (names.Elements.Count == 0)
            {
                var tree = new PdfDictionary(document);
                tree.Elements["/Names"] = names;
                var catalogNames = new PdfDictionary(document);
                catalogNames.Elements["/EmbeddedFiles"] = tree;
                document.Internals.Catalog.Elements["/Names"] = catalogNames;
            }
            names.Elements.Add(new PdfString(fileSpec.Name, PdfStringEncoding.Unicode));
            names.Elements.Add(fileSpec.Dictionary.Reference);
        }
    }

    public class PdfFileSpecification
    {
        internal string Name;
        internal PdfDictionary Dictionary;

        public static PdfFileSpecification FileEmbedded(PdfWriter writer, string filePath, string fileDisplay, byte[] fileStore)
        {
            PdfDocument document = writer.Document;
            byte[] content = fileStore ?? File.ReadAllBytes(filePath);
            var embedded = new PdfDictionary(document);
            embedded.Elements["/Type"] = new PdfName("/EmbeddedFile");
            embedded.CreateStream(content);
            document.Internals.AddObject(embedded);

            string name = Path.GetFileName(fileDisplay);
            var files = new PdfDictionary(document);
            files.Elements["/F"] = embedded.Reference;
            var spec = new PdfDictionary(document);
            spec.Elements["/Type"] = new PdfName("/Filespec");
            spec.Elements["/F"] = new PdfString(name);
            spec.Elements["/UF"] = new PdfString(name, PdfStringEncoding.Unicode);
            spec.Elements["/EF"] = files;
            document.Internals.AddObject(spec);
            return new PdfFileSpecification { Name = name, Dictionary = spec };
        }
    }

    public class PdfStamper
    {
        private readonly PdfReader reader;
        private readonly Stream output;
        private PdfContentByte active;
        private XGraphics graphics;

        public PdfStamper(PdfReader reader, Stream output) : this(reader, output, '\0', false) { }
        /// <summary>
        /// The version and append arguments are ignored and Close saves the whole document, unlike
        /// iTextSharp, which can append an incremental update.
        /// </summary>
        public PdfStamper(PdfReader reader, Stream output, char pdfVersion, bool append)
        {
            this.reader = reader;
            this.output = output;
            Writer = new PdfWriter(reader.Document);
        }

        public PdfWriter Writer { get; }
        public PdfContentByte GetUnderContent(int pageNumber) { return new PdfContentByte(this, pageNumber, XGraphicsPdfPageOptions.Prepend); }
        public PdfContentByte GetOverContent(int pageNumber) { return new PdfContentByte(this, pageNumber, XGraphicsPdfPageOptions.Append); }

        /// <summary>One page layer is drawn on at a time: switching layers closes the previous one.</summary>
        internal XGraphics Graphics(PdfContentByte content)
        {
            if (active != content)
            {
                EndGraphics();
                graphics = XGraphics.FromPdfPage(reader.Document.Pages[content.PageNumber - 1], content.Layer);
                active = content;
            }
            return graphics;
        }

        private void EndGraphics()
        {
            if (graphics != null) graphics.Dispose();
            graphics = null;
            active = null;
        }

        public void Close()
        {
            EndGraphics();
            reader.Document.Save(output, true);
        }
    }

    public class PdfContentByte
    {
        public const int ALIGN_CENTER = iTextSharp.text.Element.ALIGN_CENTER;

        private readonly PdfStamper stamper;
        private readonly Stack<double[]> saved = new Stack<double[]>();
        private double opacity = 1, red, green, blue, fontSize = 12;

        internal PdfContentByte(PdfStamper stamper, int pageNumber, XGraphicsPdfPageOptions layer)
        {
            this.stamper = stamper;
            PageNumber = pageNumber;
            Layer = layer;
        }

        internal int PageNumber { get; }
        internal XGraphicsPdfPageOptions Layer { get; }

        public void SaveState() { saved.Push(new[] { opacity, red, green, blue, fontSize }); }
        public void RestoreState()
        {
            double[] s = saved.Pop();
            opacity = s[0]; red = s[1]; green = s[2]; blue = s[3]; fontSize = s[4];
        }
        public void SetGState(PdfGState state) { opacity = state.FillOpacity; }
        public void SetColorFill(iTextSharp.text.BaseColor color) { red = color.Red; green = color.Green; blue = color.Blue; }
        public void SetFontAndSize(BaseFont font, float size) { fontSize = size; }
        /// <summary>
        /// BeginText and EndText write nothing here, unlike iTextSharp, where they open and close a
        /// text block in the page content.
        /// </summary>
        public void BeginText() { }
        public void EndText() { }

        /// <summary>Draws text centred on (x, y), measured from the bottom left, turned by rotation degrees.</summary>
        public void ShowTextAligned(int alignment, string text, float x, float y, float rotation)
        {
            // The alignment is ignored and every string is centred on the point, unlike
            // iTextSharp, which aligns left, centre or right as asked.
            XGraphics gfx = stamper.Graphics(this);
            XGraphicsState state = gfx.Save();
            double top = gfx.PageSize.Height - y;
            gfx.RotateAtTransform(-rotation, new XPoint(x, top));
            var brush = new XSolidBrush(XColor.FromArgb((int)(opacity * 255), (int)red, (int)green, (int)blue));
            gfx.DrawString(text, PdfTools.Font(fontSize), brush, new XPoint(x, top), XStringFormats.Center);
            gfx.Restore(state);
        }
    }

    public static class ColumnText
    {
        public static void ShowTextAligned(PdfContentByte canvas, int alignment, iTextSharp.text.Phrase phrase, float x, float y, float rotation)
        {
            canvas.SetFontAndSize(null, phrase.Font.Size);
            canvas.ShowTextAligned(alignment, phrase.Text, x, y, rotation);
        }
    }
}
