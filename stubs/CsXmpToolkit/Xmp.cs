// Stand-in for CsXmpToolkit Xmp: finds the XMP packet in a PDF, PNG, GIF, audio or video file and writes it back.
using System;
using System.IO;
using System.Text;
using XmpCore;
using XmpCore.Options;

namespace SE.Halligang.CsXmpToolkit
{
    /// <summary>
    /// The XMP packet of one file. PNG keeps it in an iTXt chunk "XML:com.adobe.xmp"; other
    /// files are scanned for the last "&lt;?xpacket begin=" ... "&lt;?xpacket end=...?&gt;" packet,
    /// which Save rewrites in place with the same byte length.
    /// </summary>
    public class Xmp : IDisposable
    {
        #region Fields.

        private static readonly byte[] PngSignature = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
        private static readonly byte[] PngKeyword = Encoding.ASCII.GetBytes("XML:com.adobe.xmp\0");

        private readonly string _path;
        private readonly XmpFileMode _mode;
        private XmpCore _core;
        private bool _isPng;

        /// <summary>
        /// Where the packet (PNG: the whole iTXt chunk) lies in the file; -1 when there is none.
        /// A PNG without the chunk gets the place after IHDR and length 0.
        /// </summary>
        private int _offset = -1;
        private int _length;

        #endregion

        #region Constructor.

        private Xmp(string path, XmpFileMode mode)
        {
            _path = path;
            _mode = mode;
        }

        #endregion

        #region Properties.

        /// <summary>
        /// The packet's data model; a file without a packet gives an empty one.
        /// </summary>
        public XmpCore XmpCore
        {
            get { return _core; }
        }

        #endregion

        #region Methods.

        /// <summary>
        /// Reads the file and parses its XMP packet.
        /// </summary>
        public static Xmp FromFile(string path, XmpFileMode mode)
        {
            Xmp xmp = new Xmp(path, mode);
            byte[] data = File.ReadAllBytes(path);
            int start, length;

            if (StartsAt(data, PngSignature, 0))
            {
                xmp._isPng = true;
                xmp.FindPngChunk(data, out start, out length);
            }
            else
            {
                start = length = 0;
                byte[] header = Ascii("<?xpacket begin=");

                for (int begin = IndexOf(data, header, 0); begin >= 0; begin = IndexOf(data, header, begin + 1))
                {
                    int end = IndexOf(data, Ascii("<?xpacket end="), begin);
                    end = end < 0 ? -1 : IndexOf(data, Ascii("?>"), end);

                    if (end >= 0)
                    {
                        xmp._offset = start = begin;
                        xmp._length = length = end + 2 - begin;
                    }
                }
            }

            xmp._core = new XmpCore(length == 0
                ? XmpMetaFactory.Create()
                : XmpMetaFactory.ParseFromBuffer(data, start, length, null));

            return xmp;
        }

        /// <summary>
        /// Writes the changed packet back into the file. Throws IOException when a non-PNG file
        /// has no packet or the new packet is longer than the old one.
        /// </summary>
        public void Save()
        {
            if (_mode != XmpFileMode.ReadWrite)
            {
                throw new InvalidOperationException("The XMP file was opened read-only.");
            }

            if (_offset < 0)
            {
                throw new IOException("The file has no XMP packet to rewrite: " + _path);
            }

            if (_isPng)
            {
                SavePng();
                return;
            }

            byte[] packet;

            // The 3 extra bytes are the byte order mark that Serialize drops.
            try
            {
                packet = Serialize(new SerializeOptions { ExactPacketLength = true, Padding = _length + 3 });
            }
            catch (XmpException e)
            {
                throw new IOException("The new XMP packet does not fit in the file's packet of " + _length + " bytes: " + _path, e);
            }

            using (FileStream stream = new FileStream(_path, FileMode.Open, FileAccess.Write))
            {
                stream.Position = _offset;
                stream.Write(packet, 0, packet.Length);
            }
        }

        public void Dispose()
        {
            _core = null;
        }

        /// <summary>
        /// Replaces the XMP iTXt chunk, or inserts one after IHDR.
        /// </summary>
        private void SavePng()
        {
            byte[] data = File.ReadAllBytes(_path);
            byte[] packet = Serialize(new SerializeOptions());

            // iTXt: NUL-ended keyword, compression flag and method, empty language tag and translated keyword.
            byte[] chunk = new byte[12 + PngKeyword.Length + 4 + packet.Length];
            WriteInt(chunk, 0, chunk.Length - 12);
            Ascii("iTXt").CopyTo(chunk, 4);
            PngKeyword.CopyTo(chunk, 8);
            packet.CopyTo(chunk, 8 + PngKeyword.Length + 4);
            WriteInt(chunk, chunk.Length - 4, (int)Crc(chunk, 4, chunk.Length - 8));

            using (FileStream stream = new FileStream(_path, FileMode.Create, FileAccess.Write))
            {
                stream.Write(data, 0, _offset);
                stream.Write(chunk, 0, chunk.Length);
                stream.Write(data, _offset + _length, data.Length - _offset - _length);
            }

            _length = chunk.Length;
        }

        /// <summary>
        /// Finds the XMP iTXt chunk; gives the packet's place in data (length 0 when absent).
        /// </summary>
        private void FindPngChunk(byte[] data, out int start, out int length)
        {
            start = length = 0;

            for (int pos = 8; pos + 12 <= data.Length; pos += 12 + ReadInt(data, pos))
            {
                string type = Encoding.ASCII.GetString(data, pos + 4, 4);

                if (type == "IHDR")
                {
                    _offset = pos + 12 + ReadInt(data, pos);
                }
                else if (type == "iTXt" && StartsAt(data, PngKeyword, pos + 8))
                {
                    // Skip keyword, compression flag and method, then the two NUL-ended strings.
                    start = pos + 8 + PngKeyword.Length + 2;
                    start = Array.IndexOf(data, (byte)0, Array.IndexOf(data, (byte)0, start) + 1) + 1;
                    length = pos + 8 + ReadInt(data, pos) - start;
                    _offset = pos;
                    _length = 12 + ReadInt(data, pos);
                    return;
                }
                else if (type == "IEND")
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Serializes the model as UTF-8 without the byte order mark XmpCore puts in front.
        /// </summary>
        private byte[] Serialize(SerializeOptions options)
        {
            byte[] bytes = XmpMetaFactory.SerializeToBuffer(_core.Meta, options);
            byte[] packet = new byte[bytes.Length - 3];
            Array.Copy(bytes, 3, packet, 0, packet.Length);
            return packet;
        }

        private static int IndexOf(byte[] data, byte[] pattern, int start)
        {
            for (int i = Array.IndexOf(data, pattern[0], start); i >= 0; i = Array.IndexOf(data, pattern[0], i + 1))
            {
                if (StartsAt(data, pattern, i))
                {
                    return i;
                }
            }

            return -1;
        }

        private static bool StartsAt(byte[] data, byte[] pattern, int pos)
        {
            if (pos + pattern.Length > data.Length)
            {
                return false;
            }

            for (int i = 0; i < pattern.Length; i++)
            {
                if (data[pos + i] != pattern[i])
                {
                    return false;
                }
            }

            return true;
        }

        private static byte[] Ascii(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }

        private static int ReadInt(byte[] data, int pos)
        {
            return (data[pos] << 24) | (data[pos + 1] << 16) | (data[pos + 2] << 8) | data[pos + 3];
        }

        private static void WriteInt(byte[] data, int pos, int value)
        {
            for (int i = 0; i < 4; i++)
            {
                data[pos + i] = (byte)(value >> (24 - 8 * i));
            }
        }

        /// <summary>
        /// CRC-32 of PNG chunks (polynomial 0xEDB88320).
        /// </summary>
        private static uint Crc(byte[] data, int start, int count)
        {
            uint crc = 0xFFFFFFFF;

            for (int i = start; i < start + count; i++)
            {
                crc ^= data[i];

                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            }

            return ~crc;
        }

        #endregion
    }
}
