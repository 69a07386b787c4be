/*
 * Seven export targets: HTML, XML, Excel, text, RTF, MHT and PDF.
 */
namespace EldaRen
{
    public enum ExportFormat
    {
        Html,
        Xml,
        Excel,
        TextFile,
        Rtf,
        Mht,
		Pdf
    }
}
