// Replacement for the FreeImage .NET wrapper (namespace FreeImageAPI): calls Debian's
// libfreeimage.so.3 through DllImport, which does the loading, converting and saving.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace FreeImageAPI
{
    public static class FreeImage
    {
        private const string Lib = "libfreeimage.so.3";
        private const int FIQ_WUQUANT = 0;
        private const int FIC_PALETTE = 3;
        private const int FIC_MINISWHITE = 0;
        private const int FIC_MINISBLACK = 1;

        [DllImport(Lib, EntryPoint = "FreeImage_GetFileType")]
        private static extern FREE_IMAGE_FORMAT GetFileType(string filename, int size);

        [DllImport(Lib, EntryPoint = "FreeImage_GetFIFFromFilename")]
        private static extern FREE_IMAGE_FORMAT GetFIFFromFilename(string filename);

        [DllImport(Lib, EntryPoint = "FreeImage_FIFSupportsReading")]
        private static extern bool FIFSupportsReading(FREE_IMAGE_FORMAT fif);

        [DllImport(Lib, EntryPoint = "FreeImage_FIFSupportsExportBPP")]
        internal static extern bool FIFSupportsExportBPP(FREE_IMAGE_FORMAT fif, int bpp);

        [DllImport(Lib, EntryPoint = "FreeImage_Load")]
        private static extern IntPtr Load(FREE_IMAGE_FORMAT fif, string filename, int flags);

        [DllImport(Lib, EntryPoint = "FreeImage_Save")]
        internal static extern bool Save(FREE_IMAGE_FORMAT fif, IntPtr dib, string filename, int flags);

        [DllImport(Lib, EntryPoint = "FreeImage_Unload")]
        internal static extern void Unload(IntPtr dib);

        [DllImport(Lib, EntryPoint = "FreeImage_GetBPP")]
        internal static extern uint GetBPP(IntPtr dib);

        [DllImport(Lib, EntryPoint = "FreeImage_GetWidth")]
        private static extern uint GetWidth(IntPtr dib);

        [DllImport(Lib, EntryPoint = "FreeImage_GetHeight")]
        private static extern uint GetHeight(IntPtr dib);

        [DllImport(Lib, EntryPoint = "FreeImage_GetColorType")]
        private static extern int GetColorType(IntPtr dib);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertTo4Bits")]
        private static extern IntPtr ConvertTo4Bits(IntPtr dib);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertTo8Bits")]
        private static extern IntPtr ConvertTo8Bits(IntPtr dib);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertTo16Bits555")]
        private static extern IntPtr ConvertTo16Bits555(IntPtr dib);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertTo16Bits565")]
        private static extern IntPtr ConvertTo16Bits565(IntPtr dib);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertTo24Bits")]
        private static extern IntPtr ConvertTo24Bits(IntPtr dib);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertTo32Bits")]
        private static extern IntPtr ConvertTo32Bits(IntPtr dib);

        [DllImport(Lib, EntryPoint = "FreeImage_ColorQuantize")]
        private static extern IntPtr ColorQuantize(IntPtr dib, int quantize);

        [DllImport(Lib, EntryPoint = "FreeImage_Threshold")]
        private static extern IntPtr Threshold(IntPtr dib, byte t);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertToRawBits")]
        private static extern void ConvertToRawBits(IntPtr bits, IntPtr dib, int pitch, uint bpp, uint redMask, uint greenMask, uint blueMask, bool topdown);

        /// <summary>
        /// Loads a picture, its format found from the file's contents, else from its name; a null
        /// bitmap when the file can't be read.
        /// </summary>
        public static FIBITMAP LoadEx(string filename)
        {
            FREE_IMAGE_FORMAT fif = GetFileType(filename, 0);
            if (fif == FREE_IMAGE_FORMAT.FIF_UNKNOWN) fif = GetFIFFromFilename(filename);
            if (fif == FREE_IMAGE_FORMAT.FIF_UNKNOWN || !FIFSupportsReading(fif)) return new FIBITMAP();
            return new FIBITMAP(Load(fif, filename, 0));
        }

        /// <summary>
        /// Frees the bitmap and leaves the handle null.
        /// </summary>
        public static void UnloadEx(ref FIBITMAP dib)
        {
            if (!dib.IsNull) Unload(dib.Handle);
            dib = new FIBITMAP();
        }

        public static FIBITMAP ConvertTo4Bits(FIBITMAP dib) { return new FIBITMAP(ConvertTo4Bits(dib.Handle)); }
        public static FIBITMAP ConvertTo8Bits(FIBITMAP dib) { return new FIBITMAP(ConvertTo8Bits(dib.Handle)); }
        public static FIBITMAP ConvertTo16Bits555(FIBITMAP dib) { return new FIBITMAP(ConvertTo16Bits555(dib.Handle)); }
        public static FIBITMAP ConvertTo16Bits565(FIBITMAP dib) { return new FIBITMAP(ConvertTo16Bits565(dib.Handle)); }
        public static FIBITMAP ConvertTo24Bits(FIBITMAP dib) { return new FIBITMAP(ConvertTo24Bits(dib.Handle)); }

        /// <summary>
        /// A new bitmap with the given depth; 8 bpp of a colour picture by colour quantizing, 1
        /// bpp by threshold. The source stays as it is.
        /// </summary>
        internal static IntPtr ConvertToDepth(IntPtr dib, int bpp)
        {
            switch (bpp)
            {
                case 1:
                    return Threshold(dib, 128);
                case 4:
                    return ConvertTo4Bits(dib);
                case 8:
                    int type = GetColorType(dib);
                    if (type == FIC_PALETTE || type == FIC_MINISBLACK || type == FIC_MINISWHITE) return ConvertTo8Bits(dib);
                    IntPtr rgb = ConvertTo24Bits(dib);
                    IntPtr quantized = ColorQuantize(rgb, FIQ_WUQUANT);
                    Unload(rgb);
                    return quantized;
                case 16:
                    return ConvertTo16Bits555(dib);
                case 24:
                    return ConvertTo24Bits(dib);
                default:
                    return ConvertTo32Bits(dib);
            }
        }

        /// <summary>
        /// A System.Drawing bitmap with the same pixels (as 32-bit ARGB).
        /// </summary>
        public static Bitmap GetBitmap(FIBITMAP dib)
        {
            if (dib.IsNull) throw new ArgumentNullException("dib");
            int width = (int)GetWidth(dib.Handle);
            int height = (int)GetHeight(dib.Handle);
            // This stub always converts to 32-bit ARGB, so an indexed 1-, 4- or 8-bit picture
            // comes back without its palette format; the FreeImage .NET wrapper's GetBitmap keeps
            // the bitmap's own pixel format and palette where System.Drawing has a matching one.
            IntPtr argb = ConvertTo32Bits(dib.Handle);
            var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                ConvertToRawBits(data.Scan0, argb, data.Stride, 32, 0x00FF0000, 0x0000FF00, 0x000000FF, true);
            }
            finally
            {
                bitmap.UnlockBits(data);
                Unload(argb);
            }
            return bitmap;
        }
    }

    /// <summary>
    /// A picture loaded by the native library, converted and saved in place.
    /// </summary>
    public class FreeImageBitmap : IDisposable
    {
        private IntPtr _dib;

        private FreeImageBitmap(IntPtr dib)
        {
            _dib = dib;
        }

        /// <summary>
        /// Null when the file can't be read as a picture.
        /// </summary>
        public static FreeImageBitmap FromFile(string filename)
        {
            FIBITMAP dib = FreeImage.LoadEx(filename);
            return dib.IsNull ? null : new FreeImageBitmap(dib.Handle);
        }

        /// <summary>
        /// Bits per pixel.
        /// </summary>
        public int ColorDepth
        {
            get { return (int)FreeImage.GetBPP(_dib); }
        }

        public void ConvertColorDepth(FREE_IMAGE_COLOR_DEPTH depth)
        {
            IntPtr converted = FreeImage.ConvertToDepth(_dib, (int)depth);
            if (converted == IntPtr.Zero) throw new InvalidOperationException("Conversion to " + depth + " failed.");
            FreeImage.Unload(_dib);
            _dib = converted;
        }

        public void Save(string filename, FREE_IMAGE_FORMAT format)
        {
            Save(filename, format, FREE_IMAGE_SAVE_FLAGS.DEFAULT);
        }

        /// <summary>
        /// Writes the file in that format with those flags. When the format can't export this
        /// depth, a copy is first converted to a depth it takes. Throws when nothing was written.
        /// </summary>
        public void Save(string filename, FREE_IMAGE_FORMAT format, FREE_IMAGE_SAVE_FLAGS flags)
        {
            IntPtr dib = _dib;
            int bpp = ColorDepth;
            if (!FreeImage.FIFSupportsExportBPP(format, bpp))
            {
                foreach (int depth in new[] { 24, 32, 8, 4, 1 })
                {
                    if (!FreeImage.FIFSupportsExportBPP(format, depth)) continue;
                    dib = FreeImage.ConvertToDepth(_dib, depth);
                    break;
                }
            }
            try
            {
                if (dib == IntPtr.Zero || !FreeImage.Save(format, dib, filename, (int)flags))
                    throw new InvalidOperationException(string.Format("Could not save {0} as {1}.", filename, format));
            }
            finally
            {
                if (dib != _dib && dib != IntPtr.Zero) FreeImage.Unload(dib);
            }
        }

        public void Dispose()
        {
            if (_dib != IntPtr.Zero) FreeImage.Unload(_dib);
            _dib = IntPtr.Zero;
        }
    }
}
