/*
 * Opens an image file through System.Drawing, lists its property items as named text values, takes
 * edited values back and writes them to the file. On reading, each item's bytes are put into
 * little-endian order when the file is big-endian, decoded by a converter picked from the item's
 * type code, and named through a Translation lookup. On writing, text goes through the same
 * converter back to bytes, is compared with the current value, stored on the image and recorded in
 * _editedItems. SaveExifMetaTags then writes a JPEG with JpegExifWriter, a TIFF with
 * TiffExifWriter and any other format through a side file. Releasing the image frees the file, and
 * the next access reopens it from ImagePath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;

namespace metalib.Parsers.ImageParser
{
    /// <summary>
    /// An instance keeps one image open at a time; Image.FromFile holds the file until the image is
    /// disposed, so ReleaseInnerImage or a save is needed before anything else rewrites the file.
    /// </summary>
    internal class ExifManager
    {
        #region fileds

        /// <summary>
        /// May refer to a disposed image while _imgReleased is true, so every read goes through
        /// InnerImage.
        /// </summary>
        private Image _image;
        /// <summary>
        /// One Translation per instance; GetPropertyName indexes it by tag id.
        /// </summary>
        private readonly Translation _translation;
        /// <summary>
        /// Set by ReleaseInnerImage and cleared by the InnerImage getter once it has reloaded the
        /// file.
        /// </summary>
        private bool _imgReleased;

        private string _imgPath;

        /// <summary>
        /// System.Drawing gives a JPEG's values in the byte order of its Exif segment, which is
        /// Motorola order when this is set; the converters read and write little-endian values.
        /// </summary>
        private readonly bool _bigEndian;

        /// <summary>
        /// The items whose value was changed, by tag id; a TIFF is saved by writing only these,
        /// and they are forgotten then.
        /// </summary>
        private readonly Dictionary<int, PropertyItem> _editedItems = new Dictionary<int, PropertyItem>();

        #endregion

        #region ctors

        /// <summary>
        /// The chained constructor loads the image first; only then are ImagePath and the byte
        /// order set, the file being read a second time as raw bytes just to find the Exif byte
        /// order.
        /// </summary>
        public ExifManager(string imgPath) : this(LoadImage(imgPath))
        {
            ImagePath = imgPath;
            _bigEndian = JpegExifWriter.IsBigEndian(File.ReadAllBytes(imgPath));
        }

        /// <summary>
        /// Reached only through the public constructor, which fills in ImagePath after this body
        /// runs.
        /// </summary>
        private ExifManager(Image img)
        {
            InnerImage = img;
            _translation = new Translation();
        }


        #endregion

        #region properties

        public string ImagePath
        {
            get { return _imgPath; }
            private set { _imgPath = value; }
        }

        private Image InnerImage
        {
            get
            {
                // The old image was disposed, so the file is reopened; changes made in memory to
                // the disposed image are not carried over, and the reloaded image reflects the
                // file as it is on disk.
                if (_imgReleased)
                {
                    _image = LoadImage(ImagePath);
                    _imgReleased = false;      
                }
                return _image;
            }
            set { _image = value; }
        }

        #endregion


        /// <summary>
        /// Gets an array of Jpeg MetaTags from a Jpeg image.
        /// </summary>
        /// <returns>A list of MetaTags.</returns>
        public IEnumerable<ImageElementItem> ExtractExifMetaTags()
        {
            List<ImageElementItem> imgElements = new List<ImageElementItem>();
            // System.Drawing adds tags that a JPEG's Exif segment does not hold (ExifVersion,
            // ColorSpace and others); only the file's own are listed.
            List<int> jpegTagIds = InnerImage.RawFormat.Equals(ImageFormat.Jpeg) ? JpegExifWriter.ReadTagIds(File.ReadAllBytes(ImagePath)) : null;
            ////fetch propertys
            foreach (PropertyItem i in InnerImage.PropertyItems)
            {                
                // Items with a null value are skipped. For a JPEG only ids found in the file's
                // Exif segment pass; for other formats jpegTagIds is null, so every item with a
                // value passes.
                if (i.Value != null && (jpegTagIds == null || jpegTagIds.Contains(i.Id)))
                {
                    // An item whose type code GetConverter does not list makes it throw
                    // NotImplementedException, which this method does not catch.
                    var converter = GetConverter(i);

                    // create meta data object
                    var propertyName = GetPropertyName(i.Id);
                    // Swapping to little-endian before decoding matches what the converters read;
                    // with little-endian files the bytes are used as they are.
                    var strValue = converter.GetStringValue(_bigEndian ? TiffExifWriter.SwapByteOrder(i.Type, i.Value) : i.Value);

                    // The value is converted even for tags Translation has no name for, but only
                    // named tags are listed.
                    if (!String.IsNullOrEmpty(propertyName))
                        imgElements.Add(new ImageElementItem(propertyName, strValue, i));
                }
            }
            return imgElements;
        }

        /// <summary>
        /// The returned image keeps the file open until it is disposed.
        /// </summary>
        public static Image LoadImage(string imgPath)
        {
            return Image.FromFile(imgPath);
        }

        /// <summary>
        /// Reads InnerImage, so calling this twice reopens the file and disposes it again; either
        /// way the next read reloads from disk.
        /// </summary>
        public void ReleaseInnerImage()
        {
            ReleaseImage(InnerImage);
            _imgReleased = true;
        }

        /// <summary>
        /// After disposing, a forced collection and a wait for pending finalizers make objects
        /// awaiting finalization finish before the caller goes on to rewrite the file.
        /// </summary>
        private void ReleaseImage(Image img)
        {
            img.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Saves new Exif tag values to image.
        /// </summary>
        public void SaveExifMetaTags()
        {
           // Every branch of SaveImage releases the image, so the next read reloads the file as
           // saved.
           SaveImage();            
        }

        /// <summary>
        /// The order matters. The image cannot be saved over the file it was loaded from while that
        /// file is open, so it is written to a side file first, then released, and only then is the
        /// original deleted and the side file moved in its place.
        /// </summary>
        private void SaveImage()
        {
            // A JPEG keeps its compressed picture: only its Exif segment is written anew, so the
            // picture loses no quality.
            if (InnerImage.RawFormat.Equals(ImageFormat.Jpeg))
            {
                // Taken before release, since reading InnerImage afterwards would reopen the file
                // and give the unedited items; the writer receives every item, not only the edited
                // ones.
                PropertyItem[] propertyItems = InnerImage.PropertyItems;
                ReleaseInnerImage();
                JpegExifWriter.Write(ImagePath, propertyItems);
                return;
            }

            // System.Drawing cannot save a TIFF (libgdiplus crashes), so the edited tags are
            // written into its first IFD.
            if (InnerImage.RawFormat.Equals(ImageFormat.Tiff))
            {
                // The file must be free before TiffExifWriter opens it.
                ReleaseInnerImage();
                // Only items recorded by the byte-level SetExifMetaTag are written, and clearing
                // them afterwards keeps a later save from writing them again.
                TiffExifWriter.Write(ImagePath, new List<PropertyItem>(_editedItems.Values).ToArray());
                _editedItems.Clear();
                return;
            }

            // save bitmap to temporary file
            string tmpFile = ImagePath + ".tmp";
            // Written while the image is still open, because Save needs it; release follows, and
            // only then can File.Replace overwrite the original, with no backup file kept.
            InnerImage.Save(tmpFile);
            ReleaseInnerImage();

            //// move bitmap over original image, which is kept if the move fails
            File.Replace(tmpFile, ImagePath, null);
        }

        /// <summary>
        /// ExtractExifMetaTags drops any item for which this cast gives null or an empty string.
        /// </summary>
        private string GetPropertyName(int propertyID)
        {
            return (string)_translation[propertyID];
        }

        /// <summary>
        /// Set a new meta tag's new value.
        /// </summary>
        /// <param name="imgPrItem">Meta Tag to set.</param>
        /// <param name="newValue">New value to set.</param>
        public void SetExifMetaTag(PropertyItem imgPrItem, string newValue)
        {
            // Only the item's id and type are used; the current value is read from InnerImage, not
            // from the passed item.
            this.SetExifMetaTag(imgPrItem.Id, imgPrItem.Type, newValue);
        }

        /// <summary>
        /// Text is turned into bytes by the type's converter, left alone when it equals the current
        /// value as shown, and otherwise passed on in file byte order. NotImplementedException,
        /// thrown by an unlisted type or by a converter that cannot write, is swallowed, so such a
        /// tag silently keeps its value; parse errors from the converters are not caught.
        /// </summary>
        public void SetExifMetaTag(int prId, short type, string newValue)
        {
            try
            {

                // Conversion runs before the comparison below, so a converter that cannot write
                // throws, and the edit is dropped, even when the value is unchanged.
                ExifMetaTagValueConverter converter = GetConverter(type, prId);

                // set property item's new value
                byte[] bytes = converter.GetBytesValue(newValue);
                // A save passes every shown value, and a tag of several values (GPSLatitude) shows
                // only its first, so a value still shown as it was read keeps its bytes.
                byte[] oldBytes = InnerImage.GetPropertyItem(prId).Value;
                // Example: stored ASCII bytes "ABC\0" show as "ABC\0"; passing that back returns
                // here, while passing "ABC" goes on, but GetBytesValue gives "ABC\0" again, so the
                // byte-level overload finds no change and does not record it.
                if (newValue == converter.GetStringValue(_bigEndian ? TiffExifWriter.SwapByteOrder(type, oldBytes) : oldBytes)) return;
                // Swapped back to the file's order, mirroring the swap made when reading.
                this.SetExifMetaTag(prId, _bigEndian ? TiffExifWriter.SwapByteOrder(type, bytes) : bytes);
            }
            catch (NotImplementedException)
            {
            }            
        }

        /// <summary>
        /// The item is always written back, but only an actual byte change records it in
        /// _editedItems for a TIFF save. The recorded object is the one changed below, so the
        /// dictionary holds the new value.
        /// </summary>
        public void SetExifMetaTag(int prId, Byte[] newValue)
        {
            PropertyItem propertyItem = InnerImage.GetPropertyItem(prId);
            // StructuralEqualityComparer compares the arrays element by element, not by reference.
            if (!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(propertyItem.Value, newValue))
            {
                _editedItems[prId] = propertyItem;
            }
            propertyItem.Len = newValue.Length;
            propertyItem.Value = newValue;
            InnerImage.SetPropertyItem(propertyItem);
        }

        /// <summary>
        /// Not recorded in _editedItems, so a TIFF save does not write this item; JPEG and other
        /// saves take it from the image.
        /// </summary>
        public void SetExifMetaTag(PropertyItem propertyItem)
        {
            InnerImage.SetPropertyItem(propertyItem);
        }

        /// <summary>
        /// The caller's item has its Value cleared, and the image loses the id; nothing is recorded
        /// in _editedItems.
        /// </summary>
        public void DeleteExifMetaTag(PropertyItem pItem)
        {
            pItem.Value = null;
            InnerImage.RemovePropertyItem(pItem.Id);
        }

        public bool TryCreatePropertyItem(string name, out PropertyItem property)
        {
            throw new Exception("not tested");
        }

        private ExifMetaTagValueConverter GetConverter(PropertyItem prItem)
        {
            return GetConverter(prItem.Type, prItem.Id);
        }

        /// <summary>
        /// Switches on the TIFF field type codes: 1 BYTE, 2 ASCII, 3 SHORT, 4 LONG, 5 RATIONAL, 7
        /// UNDEFINED, 9 SLONG, 10 SRATIONAL. Any other code throws NotImplementedException.
        /// </summary>
        private ExifMetaTagValueConverter GetConverter(int itemType, int propertyID)
        {
            switch (itemType)
            {
                case 1:
                    return new ArrayOfBytesConverter();
                case 2:
                    return new ASCIIStringConverter();
                case 3:
                    return new ArrayOfUnsignedShortIntegersConverter(propertyID);
                case 4:
                    return new ArrayOfUnsignedLongIntegersConverter();
                case 5:
                    return new ArrayOfPairsOfUnsignedLongIntegersConverter(propertyID);                
                case 7:
                    return new ArrayOfSignedLongIntegersConverter(propertyID);
                case 9:
                    return new SignedIntegerConverter();
                case 10:
                    return new ArrayOfPairsOfSignedLongIntegersConverter(propertyID);

                default:
                    throw new NotImplementedException();
            }
        }

        #region NestedClasses

        /// <summary>
        /// GetStringValue turns little-endian bytes into display text and GetBytesValue does the
        /// reverse; a converter that cannot write throws NotImplementedException, which
        /// SetExifMetaTag catches.
        /// </summary>
        private abstract class ExifMetaTagValueConverter
        {
            public abstract string GetStringValue(Byte[] bytes);

            public abstract byte[] GetBytesValue(string strValue);

            /// <summary>
            /// Little-endian. Only an array of exactly 2 bytes decodes; any other length gives 0.
            /// </summary>
            public static uint convertToInt16U(byte[] arr)
            {
                if (arr.Length != 2) return 0;
                // Example: {0x64, 0x00} gives 100.
                return Convert.ToUInt16((arr[1] << 8) | (arr[0]));
            }

            public static byte[] convertInt16UToBytesArray(ushort integer)
            {
                var arr = new byte[2];
                // Example: 300 gives {0x2C, 0x01}.
                arr[0] = (byte)(integer & 0xFF);
                arr[1] = (byte)((integer & 0xFF00) >> 8);
                return arr;
            }

            /// <summary>
            /// Little-endian. Only exactly 4 bytes decode; any other length gives 0.
            /// </summary>
            public static uint convertToInt32U(byte[] arr)
            {
                if (arr.Length != 4) return 0;
                // A top byte of 0x80 or more makes the shifted int negative, but the cast to uint
                // keeps the bit pattern, so {0, 0, 0, 0x80} gives 2147483648.
                return (uint)(arr[3] << 24 | arr[2] << 16 | arr[1] << 8 | arr[0]);
            }

            /// <summary>
            /// Signed little-endian. Any length other than 4 gives 0.
            /// </summary>
            public static int convertToInt32(byte[] arr)
            {
                if (arr.Length != 4) return 0;
                // The top byte carries the sign: {0xFF, 0xFF, 0xFF, 0xFF} gives -1.
                return arr[3] << 24 | arr[2] << 16 | arr[1] << 8 | arr[0];
            }

            /// <summary>
            /// Writes the low byte first.
            /// </summary>
            public static byte[] convertInt32ToBytesArray(uint integer)
            {
                var arr = new byte[4];
                // Example: 1000 gives {0xE8, 0x03, 0x00, 0x00}.
                arr[0] = (byte)(integer & 0xFF);
                arr[1] = (byte)((integer & 0xFF00) >> 8);
                arr[2] = (byte)((integer & 0xFF0000) >> 16);
                arr[3] = (byte)((integer & 0xFF000000) >> 24);
                return arr;
            }

            /// <summary>
            /// Holds a numerator and denominator reduced by their greatest common divisor.
            /// </summary>
            internal class Rational
            {
                private long n;

                private long d;

                /// <summary>
                /// Used for signed rationals; the long fields hold either signed or unsigned parts
                /// without overflow.
                /// </summary>
                public Rational(int n, int d)
                {
                    this.n = n;
                    this.d = d;
                    simplify(ref this.n, ref this.d);
                }

                public Rational(uint n, uint d)
                {
                    this.n = n;
                    this.d = d;
                    simplify(ref this.n, ref this.d);
                }

                public Rational()
                    : this(0, 0)
                { 
                }

                public string ToString(string separator)
                {
                    if (separator == null)
                        separator = "/";
                    // Example: Rational(4, 8) gives "1/2" with the default separator.
                    return n.ToString() + separator + d.ToString();
                }

                public double ToDouble()
                {
                    // A zero denominator gives 0 instead of dividing.
                    if (d == 0) return 0;
                    return System.Convert.ToDouble(n) / System.Convert.ToDouble(d);
                }

                /// <summary>
                /// A zero part leaves both as stored, so 0/5 stays "0/5". The divisor is made
                /// positive, so the sign stays on the part that had it: -4/8 gives -1/2, and 4/-8
                /// gives 1/-2.
                /// </summary>
                private void simplify(ref long a, ref long b)
                {
                    if ((a == 0) || (b == 0)) return;
                    long gcd = Math.Abs(euclid(a, b));
                    a = a / gcd;
                    b = b / gcd;
                }

                /// <summary>
                /// Recursive Euclid; C# % keeps the sign of the dividend, so the result can be
                /// negative, which is why simplify takes its absolute value.
                /// </summary>
                private long euclid(long a, long b)
                {
                    if (b == 0) return a;
                    return euclid(b, a % b);
                }
            }

        }

        /// <summary>
        /// Base for converters whose text depends on which tag they decode; the id is fixed at
        /// construction.
        /// </summary>
        private abstract class ExifMetaTagConverterID : ExifMetaTagValueConverter
        {
            private int _propertyId;

            public ExifMetaTagConverterID(int propertyID)
            {
                PropertyId = propertyID;
            }

            public int PropertyId
            {
                get { return _propertyId; }
                private set { _propertyId = value; }
            }
        }

        /// <summary>
        /// Type 1: only the first byte is shown, and a write stores a single byte; text outside 0
        /// to 255 makes Convert.ToByte throw OverflowException, which SetExifMetaTag does not
        /// catch.
        /// </summary>
        private class ArrayOfBytesConverter : ExifMetaTagValueConverter
        {
            public override string GetStringValue(byte[] bytes)
            {
                return bytes[0].ToString();
            }

            public override byte[] GetBytesValue(string strValue)
            {
                byte[] propByte = new byte[1];
                propByte[0] = System.Convert.ToByte(strValue);
                return propByte;
            }
        }

        private class ASCIIStringConverter : ExifMetaTagValueConverter
        {
            public override string GetStringValue(byte[] bytes)
            {
                // Any trailing NUL byte stored in the value stays in the returned string.
                // GetBytesValue ends the value with one NUL, as the format requires.
                return ASCIIEncoding.ASCII.GetString(bytes);
            }

            public override byte[] GetBytesValue(string strValue)
            {
                // "ABC" and "ABC\0" both give the four bytes 'A', 'B', 'C', 0; characters outside
                // ASCII are encoded as '?'.
                return ASCIIEncoding.ASCII.GetBytes(strValue.TrimEnd('\0') + "\0");
            }
        }

        private class ArrayOfUnsignedShortIntegersConverter : ExifMetaTagConverterID
        {
            public ArrayOfUnsignedShortIntegersConverter(int propertyId) : base(propertyId)
            { 
            }

            /// <summary>
            /// Tag ids listed below get text forms; any other type-3 tag is shown as its number.
            /// </summary>
            public override string GetStringValue(Byte[] bytes)
            {
                switch (this.PropertyId)
                {
                    case 34855:
                        // Example: bytes {0x64, 0x00} give "ISO-100".
                        return "ISO-" + convertToInt16U(bytes);


                    case 34850: //PropertyTagExposureProg:
                        // Values 0 to 8 are named; anything else shows "reserved".
                        uint expProg = convertToInt16U(bytes);
                        switch (expProg)
                        {
                            case 0: return "Not defined";
                            case 1: return "Manual";
                            case 2: return "Normal program";
                            case 3: return "Aperture priority";
                            case 4: return "Shutter priority";
                            case 5: return "Creative program (biased toward depth of field)";
                            case 6: return "Action program (biased toward fast shutter speed)";
                            case 7: return "Portrait mode (for closeup photos with the background out of focus)";
                            case 8: return "Landscape mode (for landscape photos with the background in focus)";

                            default: return "reserved";
                        }

                    case 41495: //PropertyTagSensingMethod:
                        uint senMeth = convertToInt16U(bytes);
                        switch (senMeth)
                        {
                            case 1: return "Not defined";
                            case 2: return "One-chip color area sensor";
                            case 3: return "Two-chip color area sensor";
                            case 4: return "Three-chip color area sensor";
                            case 5: return "Color sequential area sensor"; 
                            case 7: return "Trilinear sensor";
                            case 8: return "Color sequential linear sensor";

                            default: return " reserved";
                        }

                    case 37383: //PropertyTagMeteringMode:
                        uint meterMode = convertToInt16U(bytes);
                        switch (meterMode)
                        {
                            case 0: return "unknown";
                            case 1: return "Average";
                            case 2: return "CenterWeightedAverage";
                            case 3: return "Spot";
                            case 4: return "MultiSpot";
                            case 5: return "Pattern";
                            case 6: return "Partial";
                            case 255: return "Other";
                            default: return "reserved";
                        }

                    case 37384: //PropertyTagLightSource:
                        // 0 to 3 are named directly; the inner switch names 17 to 22 and 255, and
                        // every other value shows "reserved".
                        uint lightSource = convertToInt16U(bytes);
                        switch (lightSource)
                        {
                            case 0: return "unknown";
                            case 1: return "Daylight";
                            case 2: return "Fluorescent";
                            case 3: return "Tungsten";
                            default:
                                switch (lightSource)
                                {
                                    case 17: return "Standard light A";
                                    case 18: return "Standard light B";
                                    case 19: return "Standard light C";
                                    case 20: return "D55";
                                    case 21: return "D65";
                                    case 22: return "D75";
                                    case 255: return "other";
                                    default: return "reserved";
                                }
                        }
                    case 37385: //PropertyTagFlash:
                        // Only 0, 1, 5 and 7 are named; any other value shows "reserved".
                        uint flashState = convertToInt16U(bytes);
                        switch (flashState)
                        {
                            case 0: return "Flash did not fire";
                            case 1: return "Flash fired";
                            
                            default:
                                switch (flashState)
                                {
                                    case 5: return "Strobe return light not detected";
                                    case 7: return "Strobe return light detected";
                                    default: return "reserved";
                                }
                        }
                        
                    default:
                        uint value = convertToInt16U(bytes);
                        return value.ToString();
                }
            }

            /// <summary>
            /// Type-3 values cannot be written, so SetExifMetaTag leaves every type-3 tag as it is.
            /// </summary>
            public override byte[] GetBytesValue(string strValue)
            {
                throw new NotImplementedException();
            }
        }

        private class ArrayOfUnsignedLongIntegersConverter : ExifMetaTagValueConverter
        {
            public override string GetStringValue(byte[] bytes)
            {
                uint value = convertToInt32U(bytes);
                return value.ToString();
            }

            public override byte[] GetBytesValue(string strValue)
            {
                // Decimal text, for example "640", gives {0x80, 0x02, 0x00, 0x00}.
                return convertInt32ToBytesArray(System.Convert.ToUInt32(strValue));
            }
        }

        private class ArrayOfPairsOfUnsignedLongIntegersConverter : ExifMetaTagConverterID
        {
            public ArrayOfPairsOfUnsignedLongIntegersConverter(int propertyId) : base(propertyId)
            { //do nothing
            }

            public override string GetStringValue(byte[] bytes)
            {
                // The bytes are split in half: with 8 bytes the first 4 are the numerator and the
                // last 4 the denominator. Example: {1,0,0,0, 0x64,0,0,0} is 1/100, shown as 0.01
                // for tag 33434.
                byte[] numeratorBytes = new byte[bytes.Length / 2];
                byte[] denominatorBytes = new byte[bytes.Length / 2];
                Array.Copy(bytes, 0, numeratorBytes, 0, bytes.Length / 2);
                Array.Copy(bytes, bytes.Length / 2, denominatorBytes, 0, bytes.Length / 2);

                uint n = convertToInt32U(numeratorBytes);
                uint d = convertToInt32U(denominatorBytes);

                Rational rational = new Rational(n, d);

                switch (PropertyId)
                {
                    case 33434: //PropertyTagExifExposureTime:
                        return rational.ToDouble().ToString();
                    case 33437: //PropertyTagExifFNumber:
                        return "F/" + rational.ToDouble().ToString();
                    // Example: a value of 4 gives sqrt(2)^4 = 4, shown as "F/4".
                    case 37378: //PropertyTagApertureValue:
                        // The stored value is in APEX units, and the f-number is sqrt(2) raised to
                        // it.
                        return "F/" + Math.Round(Math.Pow(Math.Sqrt(2), rational.ToDouble()),2).ToString();
                    case 37386: //PropertyTagExifFocalLength:
                        return rational.ToDouble().ToString();
                }

                // Tags not listed above show the reduced fraction, for example 300/2 as "150/1".
                return rational.ToString("/");
            }

            public override byte[] GetBytesValue(string strValue)
            {
                // These four tags are shown as decimals that cannot be parsed back, so they throw
                // and SetExifMetaTag drops the edit.
                switch (PropertyId)
                {
                    case 33434:
                    case 33437:
                    case 37378:
                    case 37386:
                        throw new NotImplementedException();
                }

                // The text must be "n/d"; example "72/1" gives {0x48,0,0,0, 0x01,0,0,0}.
                string[] parts = strValue.Split('/');
                byte[] bytes = new byte[8];
                Array.Copy(convertInt32ToBytesArray(System.Convert.ToUInt32(parts[0])),0, bytes, 0, 4);
                Array.Copy(convertInt32ToBytesArray(System.Convert.ToUInt32(parts[1])), 0, bytes, 4, 4);
                return bytes;
            }
        }

        private class ArrayOfSignedLongIntegersConverter : ExifMetaTagConverterID
        {
            public ArrayOfSignedLongIntegersConverter(int propertyID)
                : base(propertyID)
            { 
                //do nothing 
            }

            /// <summary>
            /// Type 7: only the first byte of two tags is read; every other tag shows "-".
            /// </summary>
            public override string GetStringValue(byte[] bytes)
            {
                switch (PropertyId)
                {

                    case 41728://PropertyTagFileSource:
                        if (bytes[0] == 3) return "DSC";
                        else return "reserved";

                    case 41729://PropertyTagSceneType:
                        if (bytes[0] == 1) return "A directly photographed image";
                        else return "Not a directly photographed image";

                    default:
                        return "-";
                }
            }

            /// <summary>
            /// Type-7 values cannot be written, so such edits are dropped by SetExifMetaTag.
            /// </summary>
            public override byte[] GetBytesValue(string strValue)
            {
                throw new NotImplementedException();
            }
        }

        private class SignedIntegerConverter : ExifMetaTagValueConverter
        {
            public override string GetStringValue(byte[] bytes)
            {
                int value = convertToInt32(bytes);
                return value.ToString();
            }

            public override byte[] GetBytesValue(string strValue)
            {
                // The cast to uint keeps the bit pattern: "-1" gives {0xFF, 0xFF, 0xFF, 0xFF}.
                return convertInt32ToBytesArray((uint)System.Convert.ToInt32(strValue));
            }
        }

        private class ArrayOfPairsOfSignedLongIntegersConverter : ExifMetaTagConverterID
        {
            public ArrayOfPairsOfSignedLongIntegersConverter(int propertyID) : base(propertyID)
            { 
                //do nothing 
            }

            public override string GetStringValue(byte[] bytes)
            {
                // Same halving as the unsigned pair, with each half read as a signed value.
                byte[] numeratorBytes = new byte[bytes.Length / 2];
                byte[] denominatorBytes = new byte[bytes.Length / 2];
                Array.Copy(bytes, 0, numeratorBytes, 0, bytes.Length / 2);
                Array.Copy(bytes, bytes.Length / 2, denominatorBytes, 0, bytes.Length / 2);

                int n = convertToInt32(numeratorBytes);
                int d = convertToInt32(denominatorBytes);

                Rational rational = new Rational(n, d);

                switch (PropertyId)
                {
                    // Example: a value of 8 gives 2^8 = 256, shown as "1/256".
                    case 37377: //PropertyTagShutterSpeed:
                        // The stored value is in APEX units, and the exposure is 1/2^value.
                        return "1/" + Math.Round(Math.Pow(2, rational.ToDouble()),2);
                    case 37379: //PropertyTagBrightness:
                        // Shown as a decimal rounded to four places.
                        return Math.Round(rational.ToDouble(), 4).ToString();
                    default:
                        return rational.ToString("/");
                }
            }

            public override byte[] GetBytesValue(string strValue)
            {
                switch (PropertyId)
                {
                    case 37377://PropertyTagShutterSpeed:
                    case 37379://PropertyTagBrightness:
                        throw new NotImplementedException();
                }

                // Same "n/d" format as the unsigned pair, with signed parts.
                string[] parts = strValue.Split('/');
                byte[] bytes = new byte[8];
                // Example: "-1/3" gives numerator bytes {0xFF,0xFF,0xFF,0xFF} and denominator
                // bytes {0x03,0,0,0}.
                Array.Copy(convertInt32ToBytesArray((uint)System.Convert.ToInt32(parts[0])), 0, bytes, 0, 4);
                Array.Copy(convertInt32ToBytesArray((uint)System.Convert.ToInt32(parts[1])), 0, bytes, 4, 4);
                return bytes;
            }
        }

        #endregion

    }
}
