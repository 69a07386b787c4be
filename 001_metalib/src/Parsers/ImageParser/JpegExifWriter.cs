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
    /// left out.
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
        private static readonly int[] TypeSizes = { 1, 1, 1, 2, 4, 8, 1, 1, 2, 4, 8, 4, 8 };

        #endregion Fields

        #region Public methods

        public static void Write(string jpegPath, PropertyItem[] items)
        {
            byte[] jpeg = File.ReadAllBytes(jpegPath);
            using (MemoryStream output = new MemoryStream())
            {
                // SOI, then the new Exif segment, then every segment but the old Exif one.
                output.Write(jpeg, 0, 2);
                byte[] exif = CreateExifSegment(items);
                output.Write(new byte[] { 0xFF, 0xE1, (byte)((exif.Length + 2) >> 8), (byte)(exif.Length + 2) }, 0, 4);
                output.Write(exif, 0, exif.Length);

                int position = 2;
                // Segments with a length run up to the start of the scan (SOS), which runs to the end.
                while (position + 4 <= jpeg.Length && jpeg[position] == 0xFF && jpeg[position + 1] != 0xDA)
                {
                    int length = (jpeg[position + 2] << 8) | jpeg[position + 3];
                    bool isExif = jpeg[position + 1] == 0xE1 && length >= 6 && Encoding.ASCII.GetString(jpeg, position + 4, 4) == "Exif";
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

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// "Exif\0\0" and a little-endian TIFF structure: IFD0, then the Exif IFD and the GPS IFD
        /// it points to.
        /// </summary>
        private static byte[] CreateExifSegment(PropertyItem[] items)
        {
            List<PropertyItem> image = new List<PropertyItem>();
            List<PropertyItem> exif = new List<PropertyItem>();
            List<PropertyItem> gps = new List<PropertyItem>();
            foreach (PropertyItem item in items)
            {
                if (item.Id == ExifIfdPointer || item.Id == GpsIfdPointer || item.Id == InteroperabilityIfdPointer
                    || (item.Id >= 0x5000 && item.Id <= 0x5FFF) || item.Type >= TypeSizes.Length || item.Value == null)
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

            List<KeyValuePair<int, byte[]>> pointers = new List<KeyValuePair<int, byte[]>>();
            int imageSize = GetIfdSize(image, (exif.Count > 0 ? 1 : 0) + (gps.Count > 0 ? 1 : 0));
            int exifOffset = 8 + imageSize;
            int gpsOffset = exifOffset + (exif.Count > 0 ? GetIfdSize(exif, 0) : 0);
            if (exif.Count > 0)
            {
                pointers.Add(new KeyValuePair<int, byte[]>(ExifIfdPointer, System.BitConverter.GetBytes(exifOffset)));
            }
            if (gps.Count > 0)
            {
                pointers.Add(new KeyValuePair<int, byte[]>(GpsIfdPointer, System.BitConverter.GetBytes(gpsOffset)));
            }

            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(Encoding.ASCII.GetBytes("Exif\0\0II"));
                writer.Write((short)42);
                writer.Write(8);
                WriteIfd(writer, image, pointers, 8);
                if (exif.Count > 0)
                {
                    WriteIfd(writer, exif, new List<KeyValuePair<int, byte[]>>(), exifOffset);
                }
                if (gps.Count > 0)
                {
                    WriteIfd(writer, gps, new List<KeyValuePair<int, byte[]>>(), gpsOffset);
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
        private static void WriteIfd(BinaryWriter writer, List<PropertyItem> items, List<KeyValuePair<int, byte[]>> pointers, int offset)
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
