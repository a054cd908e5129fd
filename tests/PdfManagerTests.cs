/*
 * Builds zip archives in memory and checks that PdfManager turns each image entry into one PDF
 * page, and that a non-image entry makes it throw without writing any output.
 */
using System;
using System.IO;
using System.IO.Compression;
using Com.Evrivo.NetStandard.PdfLib;
using PdfSharp.Pdf.IO;
using Xunit;

public class PdfManagerTests
{
    const string Png = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC";

    static MemoryStream Zip(params (string, byte[])[] entries)
    {
        var ms = new MemoryStream();
        // leaveOpen is true so ms survives disposing the archive, whose disposal finishes writing
        // the zip into ms.
        using (var za = new ZipArchive(ms, ZipArchiveMode.Create, true))
        {
            foreach (var (name, data) in entries)
            {
                using var s = za.CreateEntry(name).Open();
                s.Write(data);
            }
        }
        // Rewinds so the converter reads the archive from its start.
        ms.Position = 0;
        return ms;
    }

    [Fact]
    public void OnePagePerImage()
    {
        var png = Convert.FromBase64String(Png);
        var pdf = new MemoryStream();
        PdfManager.CreatePdfStreamToZipStream(Zip(("a.png", png), ("b.png", png)), pdf);
        // A fresh stream over the written bytes lets the reader start at position zero.
        var doc = PdfReader.Open(new MemoryStream(pdf.ToArray()));
        Assert.Equal(2, doc.PageCount);
        Assert.Equal(3400, doc.Pages[0].Width.Point);
    }

    [Fact]
    public void NonImageEntryThrowsAndWritesNothing()
    {
        var pdf = new MemoryStream();
        var zip = Zip(("a.png", Convert.FromBase64String(Png)), ("b.txt", new byte[] { 104, 105 }));
        Assert.Throws<InvalidOperationException>(() => PdfManager.CreatePdfStreamToZipStream(zip, pdf));
        Assert.Empty(pdf.ToArray());
    }
}
