/*
 * Round-trips metadata through metalib for RDF, Excel, JPEG Exif, PDF XMP and .wmv files, building
 * each input file in a temporary folder. Most tests go through ChangeAndReopen, which opens the
 * file, changes one element, saves, closes and reopens it. They then compare the file's text,
 * bytes or length with what was there before, to show that the write touched only the value. The
 * JPEG inputs are assembled byte by byte by CreateJpegWithDescription or CreateJpegWithExif, and
 * both splice their segment into a tiny encoded bitmap through CreateJpeg. ReadPictureData then
 * checks that the compressed picture survives the rewrite.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using metalib;
using metalib.Documents;
using NPOI.HSSF.UserModel;
using Xunit;

namespace EldaRen.Tests
{
    /// <summary>
    /// Each kind of document opens through the configured plugins, lists its metadata, takes a
    /// changed value and keeps it in the file.
    /// </summary>
    public class DocumentKindsTests
    {
        /// <summary>
        /// Opens the file, changes the element that holds oldValue to newValue, saves and returns
        /// the value read back from the reopened file.
        /// </summary>
        private static IMetadataElement ChangeAndReopen(string path, string elementType, string oldValue, string newValue)
        {
            // The element is picked by its value, so oldValue must occur exactly once in the file;
            // Single throws on zero or several matches, and that throw fails the test.
            BaseDocument document = BaseDocument.Open(new Uri(path));
            var elements = document.Parser.ExtractMetaTags().Elements;
            IMetadataElement element = elements.Single(el => el.Value == oldValue);
            Assert.Equal(elementType, element.ElementType);

            // The whole element list goes back with an empty deletion list, so only the changed
            // value differs; Save comes before Close, and the file is reopened only after both.
            element.Value = newValue;
            document.Parser.UpdateMetaTags(elements, new IMetadataElement[0]);
            document.Save();
            document.Close();

            // The read-back matches by Name, not by value, so the element's name must be unique
            // too; the reopened document is left open.
            return BaseDocument.Open(new Uri(path)).Parser.ExtractMetaTags().Elements.Single(el => el.Name == element.Name);
        }

        [Fact]
        public void RdfDublinCoreValueIsRewrittenInPlace()
        {
            using (TempFolder folder = new TempFolder())
            {
                // The layout, indentation and newlines of this text are what the whole-file
                // comparison below checks against.
                string rdf = "<?xml version=\"1.0\"?>\n<rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\">\n  <rdf:Description rdf:about=\"http://example.org/a\">\n    <dc:title>Old title</dc:title>\n    <dc:creator>Ann</dc:creator>\n  </rdf:Description>\n</rdf:RDF>";
                string path = folder.File("a.rdf", rdf);

                Assert.Equal("New title", ChangeAndReopen(path, "XML/RDF", "Old title", "New title").Value);
                // Comparing the whole text shows that the rewrite keeps the declaration, the
                // namespaces, the indentation and the untouched creator exactly as they were.
                Assert.Equal(rdf.Replace("Old title", "New title"), File.ReadAllText(path));

                // A new RDF document's declaration matches the bytes written: an XML parser reads it.
                BaseDocument created = BaseDocument.CreateEmptyDocument(BaseDocument.GetDocumentTypeByExtension("rdf"));
                // The element is built from the new document's own URL and properties, as one read
                // from a file would be, and it is passed as the only kept element.
                created.Parser.UpdateMetaTags(new[] { new RdfMetadataElement(created.Storage.Url.ToString(), created.Storage.DocumentProperties) { Name = "title", Value = "First" } }, new IMetadataElement[0]);
                created.SaveAs(new Uri(Path.Combine(folder.Path, "new.rdf")));
                // Root.Value joins every text node under the root, so "First" also shows that no
                // other text was written.
                Assert.Equal("First", System.Xml.Linq.XDocument.Load(Path.Combine(folder.Path, "new.rdf")).Root.Value);
            }
        }

        [Fact]
        public void RdfElementGoesToTheDescriptionOfItsResourceUrl()
        {
            using (TempFolder folder = new TempFolder())
            {
                // The first Description's about attribute carries an escaped ampersand; the second
                // holds only the creator.
                string path = folder.File("b.rdf", "<?xml version=\"1.0\"?>\n<rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\">\n  <rdf:Description rdf:about=\"http://example.org/a?x=1&amp;y=2\">\n    <dc:title>T</dc:title>\n  </rdf:Description>\n  <rdf:Description rdf:about=\"http://example.org/b\">\n    <dc:creator>Ann</dc:creator>\n  </rdf:Description>\n</rdf:RDF>");
                BaseDocument document = BaseDocument.Open(new Uri(path));
                var elements = document.Parser.ExtractMetaTags().Elements;
                RdfMetadataElement creator = elements.Cast<RdfMetadataElement>().Single(el => el.Name == "creator");
                // The URL is given unescaped, as the attribute reads after XML decoding, so the
                // match has to work on the decoded value.
                creator.ResourceUrl = "http://example.org/a?x=1&y=2";
                RdfMetadataElement subject = new RdfMetadataElement(document.Storage.Url.ToString(), document.Storage.DocumentProperties) { Name = "subject", Value = "S", ResourceUrl = creator.ResourceUrl };

                // The new subject goes in through the kept list, after the existing elements, and
                // nothing is deleted.
                document.Parser.UpdateMetaTags(elements.Concat(new[] { subject }), new IMetadataElement[0]);
                document.Save();

                var descriptions = System.Xml.Linq.XDocument.Load(path).Root.Elements().ToList();
                // T, Ann, S in this order: the moved creator lands after the existing title of its
                // new Description, and the new subject comes after it.
                Assert.Equal(new[] { "T", "Ann", "S" }, descriptions[0].Elements().Select(el => el.Value));
                // Two Descriptions in all, so adding to an existing resource created no further
                // one.
                Assert.Equal(2, descriptions.Count);
            }
        }

        [Fact]
        public void ExcelDocumentPropertyIsWrittenToTheWorkbook()
        {
            using (TempFolder folder = new TempFolder())
            {
                string path = Path.Combine(folder.Path, "book.xls");
                HSSFWorkbook workbook = new HSSFWorkbook();
                workbook.CreateSheet("Sheet1");
                // This sets up the summary information whose Title becomes the element the test
                // looks for by its value.
                workbook.CreateInformationProperties();
                workbook.SummaryInformation.Title = "Old title";
                using (FileStream stream = File.Create(path))
                {
                    workbook.Write(stream);
                }

                // The title comes back under the element type given, so the summary property is
                // both listed and written back into the workbook.
                Assert.Equal("New title", ChangeAndReopen(path, "Microsoft Office", "Old title", "New title").Value);
            }
        }

        [Fact]
        public void ExifTagOfAJpegIsRewrittenWithoutASideFile()
        {
            using (TempFolder folder = new TempFolder())
            {
                string path = Path.Combine(folder.Path, "photo.jpg");
                // The stored text keeps its NUL terminator and the library reports it as part of
                // the value, so the old value and the read-back value carry it, while the new
                // value is given without it.
                File.WriteAllBytes(path, CreateJpegWithDescription("Old caption"));
                // The compressed picture is kept so the test can show later that rewriting the tag
                // leaves the image data as it was.
                byte[] picture = ReadPictureData(path);

                Assert.Equal("New caption\0", ChangeAndReopen(path, "EXIF/IPTC", "Old caption\0", "New caption").Value);
                // The folder holds only the photo afterwards, so the tag was written into the JPEG
                // itself.
                Assert.Equal(new[] { path }, Directory.GetFiles(folder.Path));
                Assert.Equal(picture, ReadPictureData(path));
                // The full listing shows the Orientation entry unchanged after the edited one, and
                // nothing added.
                Assert.Equal(new[] { "ImageDescription=New caption\0", "Orientation=6" }, BaseDocument.Open(new Uri(path)).Parser.ExtractMetaTags().Elements.Select(el => el.Name + "=" + el.Value));
            }
        }

        [Fact]
        public void ExifValuesOfAPhotoAreShownAndWrittenWhole()
        {
            using (TempFolder folder = new TempFolder())
            {
                string path = Path.Combine(folder.Path, "photo.jpg");
                // Three rationals, 52/1, 30/1 and 0/1, 24 bytes in all, kept to compare the
                // written GPS bytes later.
                byte[] latitude = Rationals(52, 1, 30, 1, 0, 1);
                // SubjectDistance 0xFFFFFFFF/1 is infinity.
                File.WriteAllBytes(path, CreateJpegWithExif(
                    new[] { (0x829A, (short)5, 1, Rationals(1, 250)), (0x9204, (short)10, 1, Rationals(0, 1)), (0x9206, (short)5, 1, Rationals(-1, 1)) },
                    new[] { (0x0002, (short)5, 3, latitude), (0x0005, (short)1, 1, new byte[] { 0 }) }));
                // The Exif IFD holds ExposureTime 1/250, ExposureBiasValue 0/1 as a signed
                // rational and SubjectDistance with numerator -1; the GPS IFD holds the latitude
                // and a one-byte altitude reference of 0.
                BaseDocument document = BaseDocument.Open(new Uri(path));
                var elements = document.Parser.ExtractMetaTags().Elements;
                Func<string, IMetadataElement> element = name => elements.Single(el => el.Name == name);
                // 1/250 is shown as the decimal 0.004, while SubjectDistance keeps its fraction
                // form: 4294967295/1, the unsigned reading of the -1 written.
                Assert.Equal("0.004", element("ExposureTime").Value);
                Assert.Equal("4294967295/1", element("SubjectDistance").Value);

                // Values are set as text: a signed fraction for the bias and a digit for the
                // byte-sized reference.
                element("ExposureBiasValue").Value = "-1/3";
                element("GPSAltitudeRef").Value = "1";
                document.Parser.UpdateMetaTags(elements, new IMetadataElement[0]);
                document.Save();
                document.Close();

                // The negative fraction survives the round trip, so the signed rational is written
                // and read as signed.
                Assert.Equal("-1/3", BaseDocument.Open(new Uri(path)).Parser.ExtractMetaTags().Elements.Single(el => el.Name == "ExposureBiasValue").Value);
                // System.Drawing reads the saved file independently of metalib to check the raw
                // GPS values.
                using (Image image = Image.FromFile(path))
                {
                    // The reference is now the single byte 1, and the untouched latitude still
                    // holds all 24 bytes: both are written whole.
                    Assert.Equal(new byte[] { 1 }, image.GetPropertyItem(0x0005).Value);
                    Assert.Equal(latitude, image.GetPropertyItem(0x0002).Value);
                }
            }
        }

        /// <summary>
        /// An 8x8 JPEG with a big-endian (Motorola) Exif segment holding ImageDescription (tag
        /// 0x010E) and Orientation 6 (tag 0x0112).
        /// </summary>
        private static byte[] CreateJpegWithDescription(string description)
        {
            // The count field fills only its low byte, so the text with its terminator must stay
            // under 256 bytes.
            byte[] text = Encoding.ASCII.GetBytes(description + "\0");
            MemoryStream segment = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(segment);
            // Six bytes of Exif identifier come first, then MM marks big-endian TIFF data; every
            // offset below counts from that MM.
            writer.Write(Encoding.ASCII.GetBytes("Exif\0\0MM"));
            // Magic number 42, IFD0 at offset 8, then an entry count of 2.
            writer.Write(new byte[] { 0, 42, 0, 0, 0, 8, 0, 2 });
            // ImageDescription, type 2 (ASCII), count text.Length, value at offset 38: 8 header
            // bytes + 2 count bytes + 2×12 entry bytes + 4 next-IFD bytes = 38.
            writer.Write(new byte[] { 0x01, 0x0E, 0, 2, 0, 0, 0, (byte)text.Length, 0, 0, 0, 38 });
            // Orientation, type 3 (SHORT), count 1, with the value 6 inline in the first two of
            // the four value bytes.
            writer.Write(new byte[] { 0x01, 0x12, 0, 3, 0, 0, 0, 1, 0, 6, 0, 0 });
            // A zero Int32 means no next IFD; its byte order does not matter because all four
            // bytes are zero.
            writer.Write(0);
            // The text lands at offset 38, where the first entry points.
            writer.Write(text);
            return CreateJpeg(segment.ToArray());
        }

        /// <summary>
        /// An 8x8 JPEG with the given Exif segment.
        /// </summary>
        private static byte[] CreateJpeg(byte[] exif)
        {
            byte[] jpeg;
            using (Bitmap bitmap = new Bitmap(8, 8))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Jpeg);
                jpeg = stream.ToArray();
            }
            // The APP1 length counts its own two bytes but not the marker, and it is written
            // big-endian in two bytes, so the segment must stay under 65534 bytes.
            int length = exif.Length + 2;
            // The APP1 segment goes right after the two-byte start-of-image marker, ahead of every
            // segment the encoder wrote.
            return jpeg.Take(2).Concat(new byte[] { 0xFF, 0xE1, (byte)(length >> 8), (byte)length }).Concat(exif).Concat(jpeg.Skip(2)).ToArray();
        }

        /// <summary>
        /// An 8x8 JPEG with a little-endian Exif segment whose IFD0 points to an Exif IFD and a GPS
        /// IFD with the given entries (tag, type, count, value); values of over 4 bytes follow the IFDs.
        /// </summary>
        private static byte[] CreateJpegWithExif((int Tag, short Type, int Count, byte[] Value)[] exif, (int Tag, short Type, int Count, byte[] Value)[] gps)
        {
            // IFD0 at offset 8 takes 2 + 2×12 + 4 = 30 bytes, so the Exif IFD starts at 38, and
            // each further IFD takes 6 bytes plus 12 per entry; with three Exif and two GPS
            // entries, the GPS IFD is at 38 + 42 = 80 and the out-of-line values start at 80 + 30
            // = 110.
            int exifIfd = 38, gpsIfd = exifIfd + 6 + 12 * exif.Length, data = gpsIfd + 6 + 12 * gps.Length;
            // values collects the out-of-line data while the IFDs are written, and it is appended
            // after the last IFD.
            MemoryStream segment = new MemoryStream(), values = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(segment);
            writer.Write(Encoding.ASCII.GetBytes("Exif\0\0II"));
            writer.Write(new byte[] { 42, 0, 8, 0, 0, 0 });
            // IFD0 holds the pointers to the Exif IFD (0x8769) and the GPS IFD (0x8825) as LONGs;
            // the three IFDs are written back to back in the order the offsets above assume.
            foreach ((int Tag, short Type, int Count, byte[] Value)[] ifd in new[] { new[] { (0x8769, (short)4, 1, BitConverter.GetBytes(exifIfd)), (0x8825, (short)4, 1, BitConverter.GetBytes(gpsIfd)) }, exif, gps })
            {
                writer.Write((short)ifd.Length);
                foreach (var entry in ifd)
                {
                    writer.Write((short)entry.Tag);
                    writer.Write(entry.Type);
                    writer.Write(entry.Count);
                    // A value of up to four bytes is stored inline, zero-padded to four; a longer
                    // one gets its future offset, data plus what values already holds, which gives
                    // 110, 118, 126 and 134 for the three rationals and the latitude in the test
                    // above.
                    writer.Write(entry.Value.Length <= 4 ? entry.Value.Concat(new byte[4 - entry.Value.Length]).ToArray() : BitConverter.GetBytes(data + (int)values.Length));
                    // Inline values add nothing to values, which keeps the offsets handed out in
                    // step with the bytes appended.
                    values.Write(entry.Value, 0, entry.Value.Length <= 4 ? 0 : entry.Value.Length);
                }
                writer.Write(0);
            }
            writer.Write(values.ToArray());
            return CreateJpeg(segment.ToArray());
        }

        /// <summary>
        /// The little-endian bytes of the rationals n[0]/d[0], n[1]/d[1] and so on.
        /// </summary>
        private static byte[] Rationals(params int[] numeratorsAndDenominators)
        {
            // Each Int32 becomes four bytes, numerator before denominator; -1 gives FF FF FF FF,
            // which an unsigned RATIONAL reads as 4294967295.
            return numeratorsAndDenominators.SelectMany(BitConverter.GetBytes).ToArray();
        }

        /// <summary>
        /// The bytes from the start of the scan (SOS marker) to the end: the compressed picture.
        /// </summary>
        private static byte[] ReadPictureData(string path)
        {
            byte[] jpeg = File.ReadAllBytes(path);
            // Segments start after the two-byte start-of-image marker; each is FF, a marker byte
            // and a big-endian length that counts itself but not the marker.
            int position = 2;
            while (jpeg[position + 1] != 0xDA)
            {
                // The step skips the marker and the segment; for the spliced APP1 it is
                // exif.Length + 4.
                position += ((jpeg[position + 2] << 8) | jpeg[position + 3]) + 2;
            }
            return jpeg.Skip(position).ToArray();
        }

        [Fact]
        public void XmpPropertyOfAPdfIsRewrittenInItsPacket()
        {
            using (TempFolder folder = new TempFolder())
            {
                // The packet ends in 2048 spaces of padding before its end marker; dc:title is a
                // language alternative and dc:subject a bag, each holding one item.
                string packet = "<?xpacket begin=\"\uFEFF\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?><x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\"><rdf:Description rdf:about=\"\" xmlns:xmp=\"http://ns.adobe.com/xap/1.0/\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><xmp:CreatorTool>Old tool</xmp:CreatorTool><dc:title><rdf:Alt><rdf:li xml:lang=\"x-default\">Title</rdf:li></rdf:Alt></dc:title><dc:subject><rdf:Bag><rdf:li>Old subject</rdf:li></rdf:Bag></dc:subject></rdf:Description></rdf:RDF></x:xmpmeta>"
                    + new string(' ', 2048) + "<?xpacket end=\"w\"?>";
                // The file is only a header line, the packet and the end marker, with no PDF
                // objects around it.
                string path = folder.File("doc.pdf", "%PDF-1.4\n" + packet + "\n%%EOF\n");
                long length = new FileInfo(path).Length;

                Assert.Equal("New tool", ChangeAndReopen(path, "XML/RDF", "Old tool", "New tool").Value);
                // Same length after the save: the packet was rewritten in place, inside its
                // padding.
                Assert.Equal(length, new FileInfo(path).Length);
                // The language attribute of the title alternative is kept by the rewrite.
                Assert.Contains("xml:lang=\"x-default\">Title<", File.ReadAllText(path));
                // A second change, this time to a bag item, is made on the already rewritten file.
                Assert.Equal("New subject", ChangeAndReopen(path, "XML/RDF", "Old subject", "New subject").Value);
            }
        }

        [Fact]
        public void XmpOfAWindowsMediaVideoIsRead()
        {
            using (TempFolder folder = new TempFolder())
            {
                // The file holds only an XMP packet, with no video container around it.
                string path = folder.File("clip.wmv", "<?xpacket begin=\"\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?><x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\"><rdf:Description rdf:about=\"\" xmlns:xmp=\"http://ns.adobe.com/xap/1.0/\"><xmp:CreatorTool>Camera</xmp:CreatorTool></rdf:Description></rdf:RDF></x:xmpmeta><?xpacket end=\"w\"?>");
                BaseDocument document = BaseDocument.Open(new Uri(path));

                Assert.Equal("Camera", document.Parser.ExtractMetaTags().Elements.Single().Value);
            }
        }
    }
}
