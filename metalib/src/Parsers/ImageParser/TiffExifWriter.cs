using System.Drawing.Imaging;
using System.IO;

namespace metalib.Parsers.ImageParser
{
    /// <summary>
    /// Writes edited property items into the entries of the same tags in the first IFD of a TIFF
    /// file, in the file's byte order. A value goes into its entry when it fits in 4 bytes, else
    /// over its old value when that was as long, else at the end of the file. The picture data and
    /// every other entry stay as they are; items whose tag the IFD does not hold are left out.
    /// </summary>
    internal static class TiffExifWriter
    {
        #region Public methods

        /// <summary>
        /// The values of the items are in little-endian order, as System.Drawing gives a TIFF's.
        /// </summary>
        public static void Write(string tiffPath, PropertyItem[] items)
        {
            byte[] tiff = File.ReadAllBytes(tiffPath);
            bool bigEndian = tiff[0] == (byte)'M';
            int ifd = ReadInt(tiff, 4, 4, bigEndian);
            using (MemoryStream output = new MemoryStream())
            using (BinaryWriter writer = bigEndian ? new BigEndianWriter(output) : new BinaryWriter(output))
            {
                output.Write(tiff, 0, tiff.Length);
                for (int entry = ifd + 2; entry < ifd + 2 + 12 * ReadInt(tiff, ifd, 2, bigEndian); entry += 12)
                {
                    int id = ReadInt(tiff, entry, 2, bigEndian);
                    PropertyItem item = System.Array.Find(items, candidate => candidate.Id == id);
                    int oldType = ReadInt(tiff, entry + 2, 2, bigEndian);
                    if (item == null || item.Type >= JpegExifWriter.TypeSizes.Length || oldType >= JpegExifWriter.TypeSizes.Length)
                    {
                        continue;
                    }

                    byte[] value = bigEndian ? SwapByteOrder(item.Type, item.Value) : item.Value;
                    int oldLength = ReadInt(tiff, entry + 4, 4, bigEndian) * JpegExifWriter.TypeSizes[oldType];
                    int valueOffset = value.Length <= 4 ? entry + 8
                        : oldLength >= value.Length ? ReadInt(tiff, entry + 8, 4, bigEndian) : (int)(output.Length + 1) & ~1;

                    output.Position = entry + 2;
                    writer.Write(item.Type);
                    writer.Write(value.Length / JpegExifWriter.TypeSizes[item.Type]);
                    writer.Write(value.Length <= 4 ? new byte[4] : new byte[0]);
                    if (value.Length > 4)
                    {
                        writer.Write(valueOffset);
                    }
                    output.SetLength(System.Math.Max(output.Length, valueOffset));
                    output.Position = valueOffset;
                    writer.Write(value);
                }
                writer.Flush();
                File.WriteAllBytes(tiffPath, output.ToArray());
            }
        }

        /// <summary>
        /// The unsigned number of size bytes (2 or 4) at offset, in the given byte order.
        /// </summary>
        public static int ReadInt(byte[] data, int offset, int size, bool bigEndian)
        {
            int value = 0;
            for (int i = 0; i < size; i++)
            {
                value |= data[offset + i] << (8 * (bigEndian ? size - 1 - i : i));
            }
            return value;
        }

        /// <summary>
        /// The value with the bytes of each of its numbers reversed (a rational is two numbers),
        /// which turns little-endian into big-endian and back.
        /// </summary>
        public static byte[] SwapByteOrder(short type, byte[] value)
        {
            int size = type == 5 || type == 10 ? 4 : JpegExifWriter.TypeSizes[type];
            byte[] swapped = new byte[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                swapped[i] = value[i - i % size + size - 1 - i % size];
            }
            return swapped;
        }

        #endregion Public methods

        #region Nested classes

        /// <summary>
        /// Writes its 2- and 4-byte numbers in Motorola byte order, most significant byte first.
        /// </summary>
        internal class BigEndianWriter : BinaryWriter
        {
            public BigEndianWriter(Stream output) : base(output)
            {
            }

            public override void Write(short value)
            {
                Write((ushort)value);
            }

            public override void Write(ushort value)
            {
                base.Write(new byte[] { (byte)(value >> 8), (byte)value });
            }

            public override void Write(int value)
            {
                base.Write(new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value });
            }
        }

        #endregion Nested classes
    }
}
