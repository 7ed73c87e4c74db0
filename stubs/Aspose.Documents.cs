// Stand-in for Aspose.Pdf, Aspose.Words, Aspose.Cells and Aspose.Slides (paid, not served): only
// the members the wizard calls. HTML to PDF goes through wkhtmltopdf and PDF joining through
// PDFsharp. Word, Excel and PowerPoint rendering is a renderer: it gives a plain page that names the
// file. Every licence call refuses.
using System;
using System.IO;
using StubSupport;

namespace Aspose.Pdf
{
    public class License : StubSupport.RefusedLicense { }

    public class PageInfo
    {
        public bool IsLandscape { get; set; }
    }

    public class HtmlLoadOptions
    {
        public HtmlLoadOptions(string basePath) { BasePath = basePath; }
        public string BasePath { get; }
        public PageInfo PageInfo { get; } = new PageInfo();
    }

    /// <summary>An HTML document loaded from a stream, saved as PDF.</summary>
    public class Document
    {
        private readonly byte[] html;
        public Document(Stream stream, HtmlLoadOptions options)
        {
            using (var copy = new MemoryStream()) { stream.CopyTo(copy); html = copy.ToArray(); }
        }

        public void Save(string path)
        {
            string temp = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(temp, html);
                PdfTools.HtmlToPdf(temp, path);
            }
            finally { File.Delete(temp); }
        }
    }
}

namespace Aspose.Pdf.Facades
{
    public class PdfFileEditor
    {
        public bool Concatenate(string firstInputFile, string secondInputFile, string outputFile)
        {
            try { PdfTools.Concatenate(firstInputFile, secondInputFile, outputFile); return true; }
            catch (Exception) { return false; }
        }
    }
}

namespace Aspose.Words
{
    public class License : StubSupport.RefusedLicense { }

    public enum SaveFormat { Pdf }

    public class Document
    {
        private readonly string path;
        public Document(string path) { this.path = path; }
        public Saving.SaveOutputParameters Save(string fileName, SaveFormat format)
        {
            PdfTools.PlainPage(path, fileName);
            return new Saving.SaveOutputParameters();
        }
    }
}

namespace Aspose.Words.Saving
{
    public class SaveOutputParameters { }
}

namespace Aspose.Cells
{
    public class License : StubSupport.RefusedLicense { }

    public enum SaveFormat { Pdf }

    public class Workbook
    {
        private readonly string path;
        public Workbook(string path) { this.path = path; }
        public void Save(string fileName, SaveFormat format) { PdfTools.PlainPage(path, fileName); }
    }
}

namespace Aspose.Slides
{
    public class License : StubSupport.RefusedLicense { }

    public class Presentation
    {
        private readonly string path;
        public Presentation(string path) { this.path = path; }
        public void Save(string fileName, Export.SaveFormat format) { PdfTools.PlainPage(path, fileName); }
    }
}

namespace Aspose.Slides.Export
{
    public enum SaveFormat { Pdf }
}
