// Stand-in for NReco.PdfGenerator, SautinSoft PdfFocus and PdfVision, and Syncfusion Licensing
// and Pdf (not served): only the members the wizard calls. NReco drives wkhtmltopdf, as the real
// one does, and keeps its licence values, since that converter works without a key. PdfFocus turns
// PDF pages into a multipage TIFF through Ghostscript; PdfVision turns an image into a PDF and
// PdfLoadedDocument edits document information, both through PDFsharp. Syncfusion's licence call
// refuses.
using System;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Pdf;
using StubSupport;

namespace NReco.PdfGenerator
{
    public class LicenseInfo
    {
        public string Owner { get; private set; }
        public string Key { get; private set; }
        public void SetLicenseKey(string owner, string key) { Owner = owner; Key = key; }
    }

    public class HtmlToPdfConverter
    {
        public LicenseInfo License { get; } = new LicenseInfo();

        public void GeneratePdfFromFile(string htmlFilePath, string coverHtml, string outputPdfFilePath)
        {
            PdfTools.HtmlToPdf(htmlFilePath, outputPdfFilePath);
        }
    }
}

namespace SautinSoft
{
    public class PdfFocus
    {
        public class CImageOptions
        {
            public enum eColorDepth { Rgb24bit }
            public int Dpi { get; set; } = 96;
            public eColorDepth ColorDepth { get; set; }
            public ImageFormat ImageFormat { get; set; }
        }

        private string pdfPath;
        public string Serial { get; set; }
        public CImageOptions ImageOptions { get; } = new CImageOptions();
        public int PageCount { get; private set; }

        public void OpenPdf(string path)
        {
            using (PdfDocument document = PdfSharp.Pdf.IO.PdfReader.Open(path, PdfSharp.Pdf.IO.PdfDocumentOpenMode.InformationOnly))
                PageCount = document.PageCount;
            pdfPath = path;
        }

        /// <summary>Returns 0 when the TIFF was written.</summary>
        public int ToMultipageTiff(string tiffPath)
        {
            bool written = PdfTools.Run("gs", "-q -dNOPAUSE -dBATCH -dSAFER -sDEVICE=tiff24nc -r" + ImageOptions.Dpi
                + " -sOutputFile=\"" + PdfTools.Native(tiffPath) + "\" \"" + PdfTools.Native(pdfPath) + "\"");
            return written && File.Exists(tiffPath) ? 0 : 1;
        }

        public void ClosePdf() { pdfPath = null; PageCount = 0; }
    }

    public class PdfVision
    {
        public class CPageSize { public bool IsAuto { get; private set; } public void Auto() { IsAuto = true; } }
        public class CPageStyle { public CPageSize PageSize { get; } = new CPageSize(); }

        public string Serial { get; set; }
        public CPageStyle PageStyle { get; } = new CPageStyle();

        /// <summary>Returns 0 when the PDF was written.</summary>
        public int ConvertImageFileToPDFFile(string imagePath, string pdfPath)
        {
            try { PdfTools.ImageToPdf(imagePath, pdfPath); return 0; }
            catch (Exception) { return 1; }
        }
    }
}

namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static void RegisterLicense(string key) { throw new InvalidOperationException("No licence key is valid for this stand-in."); }
    }
}

namespace Syncfusion.Pdf
{
    public class PdfDocumentInformation
    {
        private readonly PdfSharp.Pdf.PdfDocumentInformation info;
        internal PdfDocumentInformation(PdfSharp.Pdf.PdfDocumentInformation info) { this.info = info; }
        public string Author { set { info.Author = value; } }
        public string Creator { set { info.Creator = value; } }
        public string Keywords { set { info.Keywords = value; } }
        public string Subject { set { info.Subject = value; } }
        public string Title { set { info.Title = value; } }
        public string Producer { set { info.Elements.SetString("/Producer", value); } }
        public DateTime CreationDate { set { info.CreationDate = value; } }
        public DateTime ModificationDate { set { info.ModificationDate = value; } }
    }
}

namespace Syncfusion.Pdf.Parsing
{
    public class PdfLoadedDocument
    {
        private readonly string path;
        private readonly PdfDocument document;

        public PdfLoadedDocument(string path)
        {
            this.path = path;
            document = PdfTools.OpenForChange(path);
            DocumentInformation = new PdfDocumentInformation(document.Info);
        }

        public PdfDocumentInformation DocumentInformation { get; }
        public void Save() { document.Save(path); }
        public void Close(bool completely) { document.Close(); }
    }
}
