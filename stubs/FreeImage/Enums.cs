// Replacement for the FreeImage .NET wrapper (namespace FreeImageAPI): the formats, save flags
// and colour depths DrariNor names, with the values of FreeImage.h from Debian's libfreeimage-dev.
using System;

namespace FreeImageAPI
{
    public enum FREE_IMAGE_FORMAT
    {
        FIF_UNKNOWN = -1,
        FIF_BMP = 0,
        FIF_JPEG = 2,
        FIF_PNG = 13,
        FIF_TIFF = 18,
        FIF_GIF = 25,
        FIF_JP2 = 31,
    }

    /// <summary>
    /// Save flags, passed to FreeImage_Save as they are. For JPEG 2000 the value is the
    /// compression ratio.
    /// </summary>
    [Flags]
    public enum FREE_IMAGE_SAVE_FLAGS
    {
        DEFAULT = 0,
        JPEG_QUALITYGOOD = 0x0100,
        JPEG_QUALITYNORMAL = 0x0200,
        JPEG_QUALITYAVERAGE = 0x0400,
        JPEG_QUALITYBAD = 0x0800,
        JPEG_SUBSAMPLING_411 = 0x1000,
        JPEG_SUBSAMPLING_444 = 0x10000,
        JPEG_OPTIMIZE = 0x20000,
        PNG_Z_BEST_SPEED = 0x0001,
        PNG_Z_DEFAULT_COMPRESSION = 0x0006,
        PNG_Z_BEST_COMPRESSION = 0x0009,
        PNG_Z_NO_COMPRESSION = 0x0100,
        PNG_INTERLACED = 0x0200,
        TIFF_DEFLATE = 0x0200,
        TIFF_NONE = 0x0800,
        TIFF_CCITTFAX3 = 0x1000,
        TIFF_CCITTFAX4 = 0x2000,
        TIFF_JPEG = 0x8000,
    }

    /// <summary>
    /// The bits per pixel a bitmap is converted to; 1 bpp by threshold.
    /// </summary>
    public enum FREE_IMAGE_COLOR_DEPTH
    {
        FICD_01_BPP_THRESHOLD = 1,
        FICD_04_BPP = 4,
        FICD_08_BPP = 8,
        FICD_16_BPP = 16,
        FICD_24_BPP = 24,
    }

    /// <summary>
    /// A handle to a bitmap of the native library.
    /// </summary>
    public struct FIBITMAP
    {
        internal IntPtr Handle;

        internal FIBITMAP(IntPtr handle)
        {
            Handle = handle;
        }

        public bool IsNull
        {
            get { return Handle == IntPtr.Zero; }
        }
    }
}
