using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace metalib.Parsers.ImageParser
{
    /// <summary>
    /// Writes an image's property items into the Exif segment of its JPEG file, leaving the
    /// compressed picture and every other segment as they are. Tags go to the TIFF IFD0, the Exif
    /// IFD or the GPS IFD by their id; thumbnail and other GDI+-only items (0x5000-0x5FFF) are
    /// left out, and so are tags the old segment did not hold (System.Drawing adds some). The
    /// segment keeps the old one's byte order, which is also the order of the items' values.
    /// </summary>
    internal static class JpegExifWriter
    {
        #region Fields

        private const int ExifIfdPointer = 0x8769;
        private const int GpsIfdPointer = 0x8825;
        private const int InteroperabilityIfdPointer = 0xA005;

        /// <summary>
        /// Bytes per value of each TIFF type code.
        /// </summary>
        internal static readonly int[] TypeSizes = { 1, 1, 1, 2, 4, 8, 1, 1, 2, 4, 8, 4, 8 };

        #endregion Fields

        #region Public methods

        public static void Write(string jpegPath, PropertyItem[] items)
        {
            byte[] jpeg = File.ReadAllBytes(jpegPath);
            using (MemoryStream output = new MemoryStream())
            {
                // SOI, then every segment but the old Exif one, with the new Exif segment in the
                // old one's place (right after SOI when there was none).
                output.Write(jpeg, 0, 2);
                byte[] exif = CreateExifSegment(items, ReadTagIds(jpeg), IsBigEndian(jpeg));
                int header = FindTiffHeader(jpeg);
                int exifPosition = header < 0 ? 2 : header - 10;

                int position = 2;
                // Segments with a length run up to the start of the scan (SOS), which runs to the end.
                while (position + 4 <= jpeg.Length && jpeg[position] == 0xFF && jpeg[position + 1] != 0xDA)
                {
                    int length = (jpeg[position + 2] << 8) | jpeg[position + 3];
                    bool isExif = jpeg[position + 1] == 0xE1 && length >= 6 && Encoding.ASCII.GetString(jpeg, position + 4, 4) == "Exif";
                    if (position == exifPosition)
                    {
                        output.Write(new byte[] { 0xFF, 0xE1, (byte)((exif.Length + 2) >> 8), (byte)(exif.Length + 2) }, 0, 4);
                        output.Write(exif, 0, exif.Length);
                    }
                    if (!isExif)
                    {
                        output.Write(jpeg, position, length + 2);
                    }
                    position += length + 2;
                }
                output.Write(jpeg, position, jpeg.Length - position);
                File.WriteAllBytes(jpegPath, output.ToArray());
            }
        }

        /// <summary>
        /// Whether the JPEG's Exif segment is in Motorola byte order ("MM"); false without one.
        /// </summary>
        public static bool IsBigEndian(byte[] jpeg)
        {
            int header = FindTiffHeader(jpeg);
            return header >= 0 && jpeg[header] == (byte)'M';
        }

        /// <summary>
        /// The tag ids of the Exif segment's IFD0 and of the Exif and GPS IFDs it points to.
        /// </summary>
        public static List<int> ReadTagIds(byte[] jpeg)
        {
            List<int> ids = new List<int>();
            int header = FindTiffHeader(jpeg);
            bool bigEndian = IsBigEndian(jpeg);
            List<int> ifds = new List<int>();
            if (header >= 0)
            {
                ifds.Add(TiffExifWriter.ReadInt(jpeg, header + 4, 4, bigEndian));
            }
            for (int i = 0; i < ifds.Count; i++)
            {
                int ifd = header + ifds[i];
                for (int entry = ifd + 2; entry < ifd + 2 + 12 * TiffExifWriter.ReadInt(jpeg, ifd, 2, bigEndian); entry += 12)
                {
                    int id = TiffExifWriter.ReadInt(jpeg, entry, 2, bigEndian);
                    ids.Add(id);
                    if (id == ExifIfdPointer || id == GpsIfdPointer)
                    {
                        ifds.Add(TiffExifWriter.ReadInt(jpeg, entry + 8, 4, bigEndian));
                    }
                }
            }
            return ids;
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Where the TIFF header of the Exif segment starts, or -1 when the JPEG has none.
        /// </summary>
        private static int FindTiffHeader(byte[] jpeg)
        {
            int position = 2;
            while (position + 4 <= jpeg.Length && jpeg[position] == 0xFF && jpeg[position + 1] != 0xDA)
            {
                int length = (jpeg[position + 2] << 8) | jpeg[position + 3];
                if (jpeg[position + 1] == 0xE1 && length >= 16 && Encoding.ASCII.GetString(jpeg, position + 4, 4) == "Exif")
                {
                    return position + 10;
                }
                position += length + 2;
            }
            return -1;
        }

        /// <summary>
        /// "Exif\0\0" and a TIFF structure in the given byte order: IFD0, then the Exif IFD and the
        /// GPS IFD it points to.
        /// </summary>
        private static byte[] CreateExifSegment(PropertyItem[] items, List<int> ids, bool bigEndian)
        {
            List<PropertyItem> image = new List<PropertyItem>();
            List<PropertyItem> exif = new List<PropertyItem>();
            List<PropertyItem> gps = new List<PropertyItem>();
            foreach (PropertyItem item in items)
            {
                if (item.Id == ExifIfdPointer || item.Id == GpsIfdPointer || item.Id == InteroperabilityIfdPointer
                    || (item.Id >= 0x5000 && item.Id <= 0x5FFF) || item.Type >= TypeSizes.Length || item.Value == null || !ids.Contains(item.Id))
                {
                    continue;
                }
                if (item.Id <= 0x001F)
                {
                    gps.Add(item);
                }
                else if (item.Id == 0x829A || item.Id == 0x829D || (item.Id >= 0x8822 && item.Id <= 0x8832)
                    || (item.Id >= 0x9000 && item.Id < 0x9C9B) || item.Id >= 0xA000)
                {
                    exif.Add(item);
                }
                else
                {
                    image.Add(item);
                }
            }

            List<KeyValuePair<int, int>> pointers = new List<KeyValuePair<int, int>>();
            int imageSize = GetIfdSize(image, (exif.Count > 0 ? 1 : 0) + (gps.Count > 0 ? 1 : 0));
            int exifOffset = 8 + imageSize;
            int gpsOffset = exifOffset + (exif.Count > 0 ? GetIfdSize(exif, 0) : 0);
            if (exif.Count > 0)
            {
                pointers.Add(new KeyValuePair<int, int>(ExifIfdPointer, exifOffset));
            }
            if (gps.Count > 0)
            {
                pointers.Add(new KeyValuePair<int, int>(GpsIfdPointer, gpsOffset));
            }

            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = bigEndian ? new TiffExifWriter.BigEndianWriter(stream) : new BinaryWriter(stream))
            {
                writer.Write(Encoding.ASCII.GetBytes(bigEndian ? "Exif\0\0MM" : "Exif\0\0II"));
                writer.Write((short)42);
                writer.Write(8);
                WriteIfd(writer, image, pointers, 8);
                if (exif.Count > 0)
                {
                    WriteIfd(writer, exif, new List<KeyValuePair<int, int>>(), exifOffset);
                }
                if (gps.Count > 0)
                {
                    WriteIfd(writer, gps, new List<KeyValuePair<int, int>>(), gpsOffset);
                }
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Bytes of an IFD with its values: count, 12-byte entries, next-IFD offset, then the
        /// values longer than 4 bytes, each on an even offset.
        /// </summary>
        private static int GetIfdSize(List<PropertyItem> items, int pointerCount)
        {
            int size = 2 + 12 * (items.Count + pointerCount) + 4;
            foreach (PropertyItem item in items)
            {
                if (item.Value.Length > 4)
                {
                    size += (item.Value.Length + 1) & ~1;
                }
            }
            return size;
        }

        /// <summary>
        /// Writes the IFD that starts at offset (from the TIFF header) with its entries by tag id
        /// and its pointer entries (type LONG).
        /// </summary>
        private static void WriteIfd(BinaryWriter writer, List<PropertyItem> items, List<KeyValuePair<int, int>> pointers, int offset)
        {
            List<KeyValuePair<int, PropertyItem>> entries = new List<KeyValuePair<int, PropertyItem>>();
            items.ForEach(item => entries.Add(new KeyValuePair<int, PropertyItem>(item.Id, item)));
            pointers.ForEach(pointer => entries.Add(new KeyValuePair<int, PropertyItem>(pointer.Key, null)));
            entries.Sort((a, b) => a.Key.CompareTo(b.Key));

            writer.Write((short)entries.Count);
            int valueOffset = offset + 2 + 12 * entries.Count + 4;
            foreach (KeyValuePair<int, PropertyItem> entry in entries)
            {
                writer.Write((ushort)entry.Key);
                if (entry.Value == null)
                {
                    writer.Write((short)4);
                    writer.Write(1);
                    writer.Write(pointers.Find(pointer => pointer.Key == entry.Key).Value);
                    continue;
                }
                byte[] value = entry.Value.Value;
                writer.Write(entry.Value.Type);
                writer.Write(value.Length / TypeSizes[entry.Value.Type]);
                if (value.Length <= 4)
                {
                    writer.Write(value);
                    writer.Write(new byte[4 - value.Length]);
                }
                else
                {
                    writer.Write(valueOffset);
                    valueOffset += (value.Length + 1) & ~1;
                }
            }
            writer.Write(0);
            // The long values follow in the order of the entries, as their offsets were given.
            foreach (KeyValuePair<int, PropertyItem> entry in entries)
            {
                if (entry.Value != null && entry.Value.Value.Length > 4)
                {
                    writer.Write(entry.Value.Value);
                    if (entry.Value.Value.Length % 2 == 1)
                    {
                        writer.Write((byte)0);
                    }
                }
            }
        }

        #endregion Private methods
    }
}
