/*
 * Converts the zip file at args[0] into a PDF written to args[1].
 */
#:project ../src
using Com.Evrivo.NetStandard.PdfLib;

using var zip = File.OpenRead(args[0]);
using var pdf = File.Create(args[1]);
PdfManager.CreatePdfStreamToZipStream(zip, pdf);
