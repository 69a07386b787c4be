/*
 * Lookup table from numeric image property tag ids to readable tag names, filled once in the
 * constructor and only read after that. Keys are boxed int values, so a lookup must pass an int: a
 * boxed short or ushort with the same value is not equal and misses. For example, this[0x0110]
 * yields Model, while this[(short)0x0110] yields null.
 */
using System.Collections;

namespace metalib.Parsers.ImageParser
{
    /// <summary>
    /// Names of the TIFF, EXIF and GPS tags an image's property items carry, by tag id. A tag
    /// without a name here reads as null and is not shown.
    /// </summary>
    internal class Translation : Hashtable
    {
        /// <summary>
        /// Hashtable.Add throws ArgumentException on a repeated key, so every id below must be
        /// distinct or constructing the table fails.
        /// </summary>
        public Translation()
        {
            // Insertion order has no effect on lookups; ids from different groups can be mixed
            // freely as long as none repeats.
            Add(0x010E, "ImageDescription");
            Add(0x010F, "Make");
            Add(0x0110, "Model");
            Add(0x0112, "Orientation");
            Add(0x011A, "XResolution");
            Add(0x011B, "YResolution");
            Add(0x0128, "ResolutionUnit");
            Add(0x0131, "Software");
            Add(0x0132, "DateTime");
            Add(0x013B, "Artist");
            Add(0x013C, "HostComputer");
            Add(0x0100, "ImageWidth");
            Add(0x0101, "ImageLength");
            Add(0x0102, "BitsPerSample");
            Add(0x0103, "Compression");
            Add(0x0106, "PhotometricInterpretation");
            Add(0x010D, "DocumentName");
            Add(0x0115, "SamplesPerPixel");
            Add(0x011D, "PageName");
            Add(0x0213, "YCbCrPositioning");
            Add(0x8298, "Copyright");
            Add(0x829A, "ExposureTime");
            Add(0x829D, "FNumber");
            Add(0x8822, "ExposureProgram");
            Add(0x8824, "SpectralSensitivity");
            Add(0x8827, "ISOSpeedRatings");
            Add(0x9000, "ExifVersion");
            Add(0x9003, "DateTimeOriginal");
            Add(0x9004, "DateTimeDigitized");
            Add(0x9101, "ComponentsConfiguration");
            Add(0x9102, "CompressedBitsPerPixel");
            Add(0x9201, "ShutterSpeedValue");
            Add(0x9202, "ApertureValue");
            Add(0x9203, "BrightnessValue");
            Add(0x9204, "ExposureBiasValue");
            Add(0x9205, "MaxApertureValue");
            Add(0x9206, "SubjectDistance");
            Add(0x9207, "MeteringMode");
            Add(0x9208, "LightSource");
            Add(0x9209, "Flash");
            Add(0x920A, "FocalLength");
            Add(0x927C, "MakerNote");
            Add(0x9286, "UserComment");
            Add(0x9290, "SubsecTime");
            Add(0x9291, "SubsecTimeOriginal");
            Add(0x9292, "SubsecTimeDigitized");
            Add(0x9C9B, "XPTitle");
            Add(0x9C9C, "XPComment");
            Add(0x9C9D, "XPAuthor");
            Add(0x9C9E, "XPKeywords");
            Add(0x9C9F, "XPSubject");
            Add(0xA000, "FlashpixVersion");
            Add(0xA001, "ColorSpace");
            Add(0xA002, "PixelXDimension");
            Add(0xA003, "PixelYDimension");
            Add(0xA20E, "FocalPlaneXResolution");
            Add(0xA20F, "FocalPlaneYResolution");
            Add(0xA210, "FocalPlaneResolutionUnit");
            Add(0xA215, "ExposureIndex");
            Add(0xA217, "SensingMethod");
            Add(0xA300, "FileSource");
            Add(0xA301, "SceneType");
            Add(0xA401, "CustomRendered");
            Add(0xA402, "ExposureMode");
            Add(0xA403, "WhiteBalance");
            Add(0xA404, "DigitalZoomRatio");
            Add(0xA405, "FocalLengthIn35mmFilm");
            Add(0xA406, "SceneCaptureType");
            Add(0xA407, "GainControl");
            Add(0xA408, "Contrast");
            Add(0xA409, "Saturation");
            Add(0xA40A, "Sharpness");
            Add(0xA420, "ImageUniqueID");
            // GPS ids start at zero and share a single key space with the image tags, so a GPS id
            // equal to an image tag id could not be added. In this table the GPS ids from 0x0000
            // to 0x001D collide with nothing.
            Add(0x0000, "GPSVersionID");
            Add(0x0001, "GPSLatitudeRef");
            Add(0x0002, "GPSLatitude");
            Add(0x0003, "GPSLongitudeRef");
            Add(0x0004, "GPSLongitude");
            Add(0x0005, "GPSAltitudeRef");
            Add(0x0006, "GPSAltitude");
            Add(0x0007, "GPSTimeStamp");
            // The GPS ids are not contiguous: 0x0012 and 0x001D are present, but an id in between
            // such as 0x0010 has no entry.
            Add(0x0012, "GPSMapDatum");
            Add(0x001D, "GPSDateStamp");
        }
    }
}
