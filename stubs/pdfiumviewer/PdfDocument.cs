// Stand-in for PdfiumViewer (served by no registry here), a PDF renderer: only the members szamlazzhu.cs
// calls. The print document it gives prints blank pages; it renders no PDF.
using System;
using System.Drawing.Printing;

namespace PdfiumViewer
{
    public class PdfDocument : IDisposable
    {
        private string path;

        public static PdfDocument Load(string path)
        {
            return new PdfDocument { path = path };
        }

        public PrintDocument CreatePrintDocument()
        {
            return new PrintDocument { DocumentName = path };
        }

        public void Dispose()
        {
        }
    }
}
