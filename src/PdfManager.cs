/*
 * Decodes every entry of a zip archive as a bitmap image and adds each one to the PDF on its own
 * square page, then closes the document. All images are loaded before the archive is released, and
 * drawing happens only afterwards.
 */
using PdfSharp.Drawing;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using PdfSharp.Pdf;

namespace Com.Evrivo.NetStandard.PdfLib
{
    public static class PdfManager
    {
        public static void CreatePdfStreamToZipStream(Stream zipStream, Stream pdfStream)
        {
            var pdf = new PdfDocument(pdfStream);
            var xImages = new List<XImage>();
            using (var za = new ZipArchive(zipStream, ZipArchiveMode.Read))
            {
                foreach (var ze in za.Entries)
                {
                    using (var s = ze.Open())
                    {
                        // Zip entry streams cannot seek, so the non-seeking loader is used.
                        xImages.Add(XImage.FromBitmapImageStreamThatCannotSeek(s));
                    }
                }
            }

            foreach (var x in xImages)
            {
                PdfPage pp = pdf.AddPage();
                // The image is stretched to fill the page, so its aspect ratio is not kept.
                pp.Height = 3400;
                pp.Width = 3400;
                
                using (var g = XGraphics.FromPdfPage(pp)) g.DrawImage(x, 0, 0, 3400, 3400);
                x.Dispose();
            }
            // Closing finishes the document written to pdfStream.
            pdf.Close();
        }
    }
}
