/*
 * Maps the numeric choices made in the conversion screens (list indices and quality levels) to
 * FreeImage formats and save flags, file extensions and encoder argument strings for audio and
 * video. It builds output file paths, and when a target already exists it either adds the user's
 * append string until the name is free or sets an ask flag, as the user settings direct.
 * Everything is static, and state is shared only through Properties.Settings.Default, the files in
 * the DrariNor documents folder (session list and logs) and the updater path field. The session
 * file is written by SaveItems as six headed sections, and each Load method reads the file again
 * to pick out its own section. It also starts the updater, derives a hash from a key and a MAC
 * address, and formats sizes and system-info log headers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FreeImageAPI;
using System.Linq;
using Manina.Windows.Forms;
using UsingAPI;

namespace DrariNor
{
    public static class Helper
    {
        public const string Delimiter = "__fsdelimiter__";
        /// <summary>
        /// Returns the MAC address of the first IP-enabled adapter with its colons removed, or an
        /// empty string when no adapter qualifies. Each management object is disposed, including
        /// the one that ends the loop, and so are the collection and the class.
        /// </summary>
        public static string GetMACAddress()
        {
            var mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            var moc = mc.GetInstances();
            string MACAddress = String.Empty;
            foreach (ManagementObject mo in moc)
            {
                if (MACAddress == String.Empty)
                {
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        // Only the first adapter that has IPEnabled set gives its address; the
                        // colons are removed after the loop, so the separators are not part of the
                        // result.
                        MACAddress = mo["MacAddress"].ToString();
                        mo.Dispose();
                        break;

                    }
                }
                mo.Dispose();
            }
            moc.Dispose();
            mc.Dispose();
            MACAddress = MACAddress.Replace(":", "");
            return MACAddress;
        }


        /// <summary>
        /// Uses the key text as the password and the MAC text as the salt, both encoded as UTF-16,
        /// to derive a 192-bit TripleDES key, and returns those key bytes as a string. Returns null
        /// when any step throws, so callers must handle a null result.
        /// </summary>
        public static string CreateHash(string key, string mac)
        {
            var texToBeEncrypted = Encoding.Unicode.GetBytes(key);
            var secretKey = Encoding.Unicode.GetBytes(mac);
            var des = new TripleDESCryptoServiceProvider();
            try
            {
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(texToBeEncrypted, secretKey);


                // 192 bits is the 24-byte TripleDES key size; des.IV is the provider's own IV,
                // passed as the IV argument that CryptDeriveKey takes.
                des.Key = pdb.CryptDeriveKey("TripleDES", "SHA1", 192, des.IV);

                Encoding code = Encoding.ASCII;
                // Each key byte becomes one character; under ASCII every byte above 127 decodes to
                // '?', so the string has 24 characters.
                return code.GetString(des.Key);
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // Clear runs on every path, including the return inside try and the null return
                // from catch.
                des.Clear();
            }
        }

        /// <summary>
        /// None is what GetConversionType returns for an extension it does not know; Log, OpenLog
        /// and TypeStr all throw ArgumentOutOfRangeException for it.
        /// </summary>
        public enum ConversionType
        {
            Audio, Image, Video, None
        }

        /// <summary>
        /// Images keep no log, so an empty string comes back for them, while audio and video get
        /// their path under DocumentsFolder.
        /// </summary>
        public static string Log(ConversionType type)
        {
            switch (type)
            {
                case ConversionType.Image:
                    return "";
                case ConversionType.Audio:
                    return AudioLog;
                case ConversionType.Video:
                    return VideoLog;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        /// <summary>
        /// Starts the log with its default shell handler only when the file exists, so a batch that
        /// wrote nothing opens nothing; images are ignored.
        /// </summary>
        public static void OpenLog(ConversionType type)
        {
            switch (type)
            {
                case ConversionType.Image:
                    break;
                case ConversionType.Audio:
                    if (File.Exists(AudioLog))
                        Process.Start(AudioLog);
                    break;
                case ConversionType.Video:
                    if (File.Exists(VideoLog))
                        Process.Start(VideoLog);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        public static string TypeStr(ConversionType type)
        {
            switch (type)
            {
                case ConversionType.Audio:
                    return "Audio";
                case ConversionType.Image:
                    return "Image";
                case ConversionType.Video:
                    return "Video";
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        /// <summary>
        /// Shows the title and major.minor version, for example "Title 2.5" for assembly version
        /// 2.5.3.0.
        /// </summary>
        public static string TitleVersion
        {
            get { return String.Format("{0} {1}", AssemblyTitle, AssemblyVersion); }
        }

        private static string AssemblyTitle
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (!String.IsNullOrEmpty(titleAttribute.Title))
                        return titleAttribute.Title;
                }
                // With no title attribute, or an empty one, the assembly's file name without its
                // extension is used.
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        private static string AssemblyVersion
        {
            get
            {
                // Build and revision are dropped, so two builds of the same minor version show the
                // same text.
                int major = Assembly.GetExecutingAssembly().GetName().Version.Major;
                int minor = Assembly.GetExecutingAssembly().GetName().Version.Minor;
                return String.Format("{0}.{1}", major, minor);
            }
        }



        /// <summary>
        /// A DrariNor folder under My Documents, holding the session file and the logs. It is made
        /// when missing, so the first batch's log can be opened.
        /// </summary>
        public static string DocumentsFolder
        {
            get
            {
                var folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DrariNor");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static string SaveFile
        {
            // No extension is added; SaveItems writes this file and LoadSessionFile reads it line
            // by line.
            get { return System.IO.Path.Combine(DocumentsFolder, "session"); }
        }

        public static string VideoLog
        {
            get { return System.IO.Path.Combine(DocumentsFolder, "video_log.txt"); }
        }

        /// <summary>
        /// Only the path is built here; Log, OpenLog and DeleteVideoLog do not use it.
        /// </summary>
        public static string VideoLogInternals
        {
            get { return System.IO.Path.Combine(DocumentsFolder, "video_log_internals.txt"); }
        }

        public static string AudioLog
        {
            get { return System.IO.Path.Combine(DocumentsFolder, "audio_log.txt"); }
        }

        /// <summary>
        /// Any failure, such as a locked file, is ignored so that a new batch can still start;
        /// File.Delete does not throw when the file is missing.
        /// </summary>
        public static void DeleteVideoLog()
        {
            try
            {

                File.Delete(VideoLog);
            }
            catch
            {

            }
        }

        public static void DeleteAudioLog()
        {
            try
            {

                File.Delete(AudioLog);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes all user settings at once; each folder setter below calls it, so each assignment
        /// is saved right away.
        /// </summary>
        public static void SaveSettings()
        {
            Properties.Settings.Default.Save();
        }


        /// <summary>
        /// This property and the five below read a user setting and save the settings on every set,
        /// so assigning one several times writes the settings file each time.
        /// </summary>
        public static string LastImageFolder
        {
            get { return Properties.Settings.Default.LastImageFolder; }
            set
            {
                Properties.Settings.Default.LastImageFolder = value;
                SaveSettings();
            }
        }

        public static string LastVideoFolder
        {
            get { return Properties.Settings.Default.LastVideoFolder; }
            set
            {
                Properties.Settings.Default.LastVideoFolder = value;
                SaveSettings();
            }
        }

        public static string LastAudioFolder
        {
            get { return Properties.Settings.Default.LastAudioFolder; }
            set
            {
                Properties.Settings.Default.LastAudioFolder = value;
                SaveSettings();
            }
        }

        public static string OutputImageFolder
        {
            get { return Properties.Settings.Default.ImageOutputFolder; }
            set
            {
                Properties.Settings.Default.ImageOutputFolder = value;
                SaveSettings();
            }
        }

        public static string OutputVideoFolder
        {
            get { return Properties.Settings.Default.VideoOutputFolder; }
            set
            {
                Properties.Settings.Default.VideoOutputFolder = value;
                SaveSettings();
            }
        }

        public static string OutputAudioFolder
        {
            get { return Properties.Settings.Default.AudioOutputFolder; }
            set
            {
                Properties.Settings.Default.AudioOutputFolder = value;
                SaveSettings();
            }
        }

        /// <summary>
        /// When fromSource is false the format comes from a 1-based index: 1 is JPEG through 6
        /// TIFF, and 0 or anything above 6 throws. When it is true the index is ignored and the
        /// source file's extension decides.
        /// </summary>
        internal static FREE_IMAGE_FORMAT GetTargetImageFormat(int index, bool fromSource, string source)
        {
            if (!fromSource)
                switch (index)
                {
                    case 1:
                        return FREE_IMAGE_FORMAT.FIF_JPEG;
                    case 2:
                        return FREE_IMAGE_FORMAT.FIF_BMP;
                    case 3:
                        return FREE_IMAGE_FORMAT.FIF_GIF;
                    case 4:
                        return FREE_IMAGE_FORMAT.FIF_PNG;
                    case 5:
                        return FREE_IMAGE_FORMAT.FIF_JP2;
                    case 6:
                        return FREE_IMAGE_FORMAT.FIF_TIFF;
                    default:
                        throw new DrariNorException("GetTargetFormat: unknown index");

                }
            // The match is case-sensitive, so ".JPG" or ".Png" throws DrariNorException, and so
            // does a file without an extension.
            switch (Path.GetExtension(source))
            {
                case ".jpg":
                case ".jpeg":
                    return FREE_IMAGE_FORMAT.FIF_JPEG;
                case ".bmp":
                    return FREE_IMAGE_FORMAT.FIF_BMP;
                case ".gif":
                    return FREE_IMAGE_FORMAT.FIF_GIF;
                case ".png":
                    return FREE_IMAGE_FORMAT.FIF_PNG;
                case ".jp2":
                    return FREE_IMAGE_FORMAT.FIF_JP2;
                case ".tiff":
                case ".tif":
                    return FREE_IMAGE_FORMAT.FIF_TIFF;
                default:
                    throw new DrariNorException("GetTargetFormat: unknown extension");
            }
        }

        /// <summary>
        /// Unlike GetTargetImageFormat, this index is 0-based: 0 is JPEG and 5 is TIFF, and 6
        /// throws.
        /// </summary>
        internal static string GetTargetFormatStr(int index)
        {
            switch (index)
            {
                case 0:
                    return "JPEG";
                case 1:
                    return "BMP";
                case 2:
                    return "GIF";
                case 3:
                    return "PNG";
                case 4:
                    return "JP2";
                case 5:
                    return "TIFF";
                default:
                    throw new DrariNorException("GetTargetFormat: unknown index");
            }
        }

        /// <summary>
        /// Gives the extension without a dot that ChangeOutExtension writes; TIFF maps to "tif",
        /// not "tiff".
        /// </summary>
        internal static string GetTargetFormatStr(FREE_IMAGE_FORMAT format)
        {
            switch (format)
            {
                case FREE_IMAGE_FORMAT.FIF_JPEG:
                    return "jpg";
                case FREE_IMAGE_FORMAT.FIF_BMP:
                    return "bmp";
                case FREE_IMAGE_FORMAT.FIF_GIF:
                    return "gif";
                case FREE_IMAGE_FORMAT.FIF_PNG:
                    return "png";
                case FREE_IMAGE_FORMAT.FIF_JP2:
                    return "jp2";
                case FREE_IMAGE_FORMAT.FIF_TIFF:
                    return "tif";
                default:
                    throw new DrariNorException("GetTargetFormat: unknown index");
            }
        }

        /// <summary>
        /// Builds the output path as targetFolder plus the source file name, with its extension
        /// changed to the target format unless keepSourceFormat is set. A name clash is dealt with
        /// as the settings say: overwrite keeps the path, append renames, and ask sets the out
        /// flag. With none of these set, the existing path comes back with ask false.
        /// </summary>
        public static string CreateOutFileImage(string fileName, string targetFolder, out bool ask, bool keepSourceFormat, FREE_IMAGE_FORMAT format)
        {
            ask = false;
            string mfile = Path.GetFileName(fileName);
            // Path.GetFileName returns null only for a null fileName, so null input gives a null
            // path.
            if (mfile == null) return null;

            string outfile = ChangeOutExtension(Path.Combine(targetFolder, mfile), format, keepSourceFormat);

            // With TargetOverWrite set, an existing file is returned unchanged, and the caller
            // writes over it.
            if (File.Exists(outfile) && !Properties.Settings.Default.TargetOverWrite)
            {
                if (Properties.Settings.Default.TargetAppend)
                {
                    // check if outfile name exists or not 
                    while (File.Exists(outfile))
                    {
                        // The append string is added to the name's base each time round; for
                        // example "photo.png" saved as JPEG with "_copy" gives "photo_copy.jpg",
                        // then "photo_copy_copy.jpg" if that exists too.
                        string fileNameWithoutExt = Path.GetFileNameWithoutExtension(mfile);
                        string name = string.Format("{0}{1}", fileNameWithoutExt, Properties.Settings.Default.TargetAppendString);
                        mfile = name + Path.GetExtension(mfile);

                        outfile = ChangeOutExtension(Path.Combine(targetFolder, mfile), format, keepSourceFormat);
                    }
                }
                else if (Properties.Settings.Default.TargetAsk)
                    ask = true;
            }
            return outfile;
        }

        /// <summary>
        /// Works like CreateOutFileImage but looks up the extension by codec index, where index 0
        /// keeps the source extension, and does not read TargetOverWrite, so an existing target is
        /// only appended to or flagged for asking. With fiveMins set, "_test" goes before the
        /// extension.
        /// </summary>
        public static string CreateVideoOutFile(string fileName,
                                         int vCodecIndex, string targetFolder,
                                         out bool ask, bool fiveMins)
        {
            ask = false;
            string name = Path.GetFileName(fileName);

            // VideoExtension returns null for index 0; otherwise the name gets the new extension,
            // for example "clip.avi" with index 1 becomes "clip.mp4".
            var extension = VideoExtension(vCodecIndex);
            if (extension != null)
                extension = Path.ChangeExtension(name, extension);
            string outfile = extension == null ? Path.Combine(targetFolder, name) : Path.Combine(targetFolder, extension);

            if (File.Exists(outfile))
            {
                if (Properties.Settings.Default.TargetAppend)
                {
                    // check if outfile name exists or not 
                    while (File.Exists(outfile))
                    {
                        // The base comes from the current outfile, so with "_1" the names run
                        // "clip_1.mp4", then "clip_1_1.mp4", until one is free.
                        string fileNameWithoutExt = Path.GetFileNameWithoutExtension(outfile);
                        string mname = string.Format("{0}{1}", fileNameWithoutExt, Properties.Settings.Default.TargetAppendString);
                        name = mname + Path.GetExtension(outfile);

                        outfile = Path.Combine(targetFolder, name);
                    }
                }
                else if (Properties.Settings.Default.TargetAsk)
                    ask = true;
            }

            // The "_test" suffix is added after the clash check, so the final test name itself is
            // not checked for an existing file.
            return fiveMins ? AppendTest(outfile) : outfile;

        }

        /// <summary>
        /// Puts "_test" between the name and its extension: "C:\out\clip.mp4" becomes
        /// "C:\out\clip_test.mp4".
        /// </summary>
        private static string AppendTest(string final)
        {
            string extension = Path.GetExtension(final);
            string fileName = Path.GetFileNameWithoutExtension(final);
            string directoryName = Path.GetDirectoryName(final);
            string mfinal = extension == null ? string.Format("{0}_{1}", fileName, "test") : string.Format("{0}_{1}{2}", fileName, "test", extension);
            return Path.Combine(directoryName, mfinal);
        }

        /// <summary>
        /// Changes the extension when AudioExtension gives one (index 0 keeps the source's),
        /// returns that extension without its dot through the extension parameter, then settles a
        /// clash the same way as CreateVideoOutFile. The extension is set before any renaming, and
        /// renaming never changes it.
        /// </summary>
        public static string CreateAudioOutFile(string fileName, int codecIndex, out string extension, string targetFolder, out bool ask)
        {
            ask = false;
            string name = Path.GetFileName(fileName);
            string audExt = AudioExtension(codecIndex);
            if (!string.IsNullOrEmpty(audExt))
                name = Path.ChangeExtension(name, audExt);
            // For "song.wav" with codec index 1 the name becomes "song.mp3" and extension is
            // "mp3".
            extension = Path.GetExtension(name).TrimStart('.');
            string outfile = Path.Combine(targetFolder, name);
            if (File.Exists(outfile))
            {
                if (Properties.Settings.Default.TargetAppend)
                {
                    // check if outfile name exists or not 
                    while (File.Exists(outfile))
                    {
                        string fileNameWithoutExt = Path.GetFileNameWithoutExtension(outfile);
                        string mname = string.Format("{0}{1}", fileNameWithoutExt, Properties.Settings.Default.TargetAppendString);
                        // The extension is taken from name, which already holds the target
                        // extension, so only the base grows: "song.mp3" becomes "song_1.mp3" with
                        // "_1".
                        name = mname + Path.GetExtension(name);

                        outfile = Path.Combine(targetFolder, name);
                    }
                }
                else if (Properties.Settings.Default.TargetAsk)
                    ask = true;
            }

            return outfile;

        }

        /// <summary>
        /// With keepSource set the path is returned exactly as passed; otherwise its extension
        /// becomes the target format's lowercase extension.
        /// </summary>
        public static string ChangeOutExtension(string outFile, FREE_IMAGE_FORMAT format, bool keepSource)
        {
            // change extension to target extension
            if (keepSource)
                return outFile;
            return Path.ChangeExtension(outFile, GetTargetFormatStr(format));
        }

        /// <summary>
        /// Quality levels run from 0 (worst) to 4; each adds optimized Huffman tables. Level 1 uses
        /// low quality with 4:4:4 subsampling, while the others use 4:1:1 with rising quality. Any
        /// other level throws.
        /// </summary>
        public static FREE_IMAGE_SAVE_FLAGS GetJpegQuality(int quality)
        {
            switch (quality)
            {
                case 0: // worst
                    return FREE_IMAGE_SAVE_FLAGS.JPEG_OPTIMIZE | FREE_IMAGE_SAVE_FLAGS.JPEG_QUALITYBAD | FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_411;
                case 1:
                    return FREE_IMAGE_SAVE_FLAGS.JPEG_OPTIMIZE | FREE_IMAGE_SAVE_FLAGS.JPEG_QUALITYBAD | FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_444;
                case 2:
                    return FREE_IMAGE_SAVE_FLAGS.JPEG_OPTIMIZE | FREE_IMAGE_SAVE_FLAGS.JPEG_QUALITYAVERAGE | FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_411;
                case 3:
                    return FREE_IMAGE_SAVE_FLAGS.JPEG_OPTIMIZE | FREE_IMAGE_SAVE_FLAGS.JPEG_QUALITYNORMAL | FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_411;
                case 4:
                    return FREE_IMAGE_SAVE_FLAGS.JPEG_OPTIMIZE | FREE_IMAGE_SAVE_FLAGS.JPEG_QUALITYGOOD | FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_411;
                default:
                    throw new DrariNorException("QualityFlag: unknown quality");
            }
        }

        public static FREE_IMAGE_SAVE_FLAGS GetJp2Quality(int quality)
        {
            // reversed: the flag is the compression ratio
            switch (quality)
            {
                case 0:
                    // Lower levels give larger ratios, so level 0 gives the smallest files and
                    // level 4, with a ratio of 1, the largest.
                    return (FREE_IMAGE_SAVE_FLAGS)512;
                case 1:
                    return (FREE_IMAGE_SAVE_FLAGS)384;
                case 2:
                    return (FREE_IMAGE_SAVE_FLAGS)256;
                case 3:
                    return (FREE_IMAGE_SAVE_FLAGS)128;
                case 4:
                    return (FREE_IMAGE_SAVE_FLAGS)1;
                default:
                    throw new DrariNorException("QualityFlag: unknown quality");
            }
        }

        /// <summary>
        /// Returns a new bitmap converted to the bit depth for the level (0 is 4-bit up to 4, which
        /// is 24-bit); the input dib is not released here, so the caller owns both bitmaps.
        /// </summary>
        internal static FIBITMAP BmpGifColor(FIBITMAP dib, int quality)
        {
            FIBITMAP mDib;
            switch (quality)
            {
                case 0:
                    mDib = FreeImage.ConvertTo4Bits(dib); break;
                case 1:
                    mDib = FreeImage.ConvertTo8Bits(dib); break;
                case 2:
                    mDib = FreeImage.ConvertTo16Bits555(dib); break;
                case 3:
                    mDib = FreeImage.ConvertTo16Bits565(dib); break;
                case 4:
                    mDib = FreeImage.ConvertTo24Bits(dib); break;
                default:
                    throw new DrariNorException("QualityFlag: unknown quality");
            }
            return mDib;
        }

        internal static FREE_IMAGE_SAVE_FLAGS PngCompression(int quality)
        {
            // Save level 9 can be very slow, 1-5 is good enough
            switch (quality)
            {
                // Level 0 asks for the smallest file and level 4 stores the data without
                // compression.
                case 0:
                    return FREE_IMAGE_SAVE_FLAGS.PNG_Z_BEST_COMPRESSION;
                case 1:
                    return FREE_IMAGE_SAVE_FLAGS.PNG_Z_DEFAULT_COMPRESSION;
                case 2:
                    return FREE_IMAGE_SAVE_FLAGS.PNG_Z_BEST_SPEED;
                case 3:
                    // Level 3 passes only the interlace flag and no compression level.
                    return FREE_IMAGE_SAVE_FLAGS.PNG_INTERLACED;
                case 4:
                    return FREE_IMAGE_SAVE_FLAGS.PNG_Z_NO_COMPRESSION;
                default:
                    throw new DrariNorException("QualityFlag: unknown quality");
            }
        }

        /// <summary>
        /// Level 0 uses JPEG inside TIFF, 1 and 2 the CCITT fax schemes, 3 deflate and 4 no
        /// compression; other levels throw.
        /// </summary>
        internal static FREE_IMAGE_SAVE_FLAGS TiffCompression(int quality)
        {
            switch (quality)
            {
                case 0:
                    return FREE_IMAGE_SAVE_FLAGS.TIFF_JPEG;
                case 1:
                    return FREE_IMAGE_SAVE_FLAGS.TIFF_CCITTFAX3;
                case 2:
                    return FREE_IMAGE_SAVE_FLAGS.TIFF_CCITTFAX4;
                case 3:
                    return FREE_IMAGE_SAVE_FLAGS.TIFF_DEFLATE;
                case 4:
                    return FREE_IMAGE_SAVE_FLAGS.TIFF_NONE;
                default:
                    throw new DrariNorException("QualityFlag: unknown quality");
            }
        }

        /// <summary>
        /// Picks the save flags for the format from the same 0 to 4 quality level and saves to
        /// outfile. BMP and GIF are saved without flags, so quality has no effect on them, and a
        /// format outside these five writes nothing.
        /// </summary>
        public static void SaveCompressed(string outfile,
                                   FREE_IMAGE_FORMAT format, FreeImageBitmap bitmap, int quality, bool
                                          tostream)
        {
            switch (format)
            {
                case FREE_IMAGE_FORMAT.FIF_JPEG:
                    bitmap.Save(outfile, format, GetJpegQuality(quality));
                    break;
                case FREE_IMAGE_FORMAT.FIF_BMP:
                case FREE_IMAGE_FORMAT.FIF_GIF:
                    bitmap.Save(outfile, format);
                    break;
                case FREE_IMAGE_FORMAT.FIF_PNG:
                    bitmap.Save(outfile, format, PngCompression(quality));
                    break;
                case FREE_IMAGE_FORMAT.FIF_JP2:
                    bitmap.Save(outfile, format, GetJp2Quality(quality));
                    break;
                case FREE_IMAGE_FORMAT.FIF_TIFF:
                    bitmap.Save(outfile, format, TiffCompression(quality));
                    break;
            }
        }

        /// <summary>
        /// Shows the message modally, so the calling thread waits until the dialog is closed.
        /// </summary>
        internal static void ShowWarning(string warning)
        {
            var warn = new Warning(warning);
            warn.ShowDialog();
        }

        /// <summary>
        /// Index 0 to 7 picks a preset command; with preview set, the "_prev" form of the same
        /// preset is returned. Index 3 gives the same preset as index 0, and any other index
        /// throws.
        /// </summary>
        internal static string GetVideoProfile(int index, bool preview)
        {
            switch (index)
            {
                case 0:
                    return preview ? VideoEncoder.QuickVideoEncodingCommands.Iphone4_prev : VideoEncoder.QuickVideoEncodingCommands.Iphone4;
                case 1:
                    return preview ? VideoEncoder.QuickVideoEncodingCommands.Iphone3_prev : VideoEncoder.QuickVideoEncodingCommands.Iphone3;
                case 2:
                    return preview ? VideoEncoder.QuickVideoEncodingCommands.Iphone_prev : VideoEncoder.QuickVideoEncodingCommands.Iphone;
                case 3:
                    return preview ? VideoEncoder.QuickVideoEncodingCommands.Iphone4_prev : VideoEncoder.QuickVideoEncodingCommands.Iphone4;
                case 4:
                    return preview ? VideoEncoder.QuickVideoEncodingCommands.Nano_prev : VideoEncoder.QuickVideoEncodingCommands.Nano;
                case 5:
                    return preview ? VideoEncoder.QuickVideoEncodingCommands.Facebook_prev : VideoEncoder.QuickVideoEncodingCommands.Facebook;
                case 6:
                    return preview ? VideoEncoder.QuickVideoEncodingCommands.Web_prev : VideoEncoder.QuickVideoEncodingCommands.Web;
                case 7:
                    return preview ? VideoEncoder.QuickVideoEncodingCommands.YouTube_prev : VideoEncoder.QuickVideoEncodingCommands.YouTube;
                default:
                    throw new DrariNorException("Helper.GetVideoProfile: Unknown index.");
            }

        }

        /// <summary>
        /// Index 0 returns null, which callers read as "keep the source extension"; indices 1 to 8
        /// give an extension without a dot, and others throw.
        /// </summary>
        internal static string VideoExtension(int index)
        {
            switch (index)
            {
                case 0:
                    return null;
                case 1:
                    return "mp4";
                case 2:
                    return "3gp";
                case 3:
                    return "flv";
                case 4:
                    return "avi";
                case 5:
                    return "mpg";
                case 6:
                    return "wmv";
                case 7:
                    return "mov";
                case 8:
                    return "mkv";
                default:
                    throw new DrariNorException("Helper.Extension: Unknown index");
            }
        }

        /// <summary>
        /// As with VideoExtension, index 0 returns null to keep the source extension; only 0 to 4
        /// are valid.
        /// </summary>
        internal static string AudioExtension(int index)
        {
            switch (index)
            {
                case 0:
                    return null;
                case 1:
                    return "mp3";
                case 2:
                    return "wma";
                case 3:
                    return "aac";
                case 4:
                    return "amr";
                default:
                    throw new DrariNorException("Helper.AudioExtension: Unknown index");
            }
        }

        /// <summary>
        /// Reads the stored registration flag straight from user settings; nothing here checks it
        /// against CreateHash.
        /// </summary>
        public static bool Registered
        {
            get { return Properties.Settings.Default.Reged; }
        }

        #region Profiles
        /// <summary>
        /// Builds the encoder arguments: "-y", an optional time window, the string from
        /// VideoParams.CreateEncString and a closing "-y". Preview limits the output to the first 5
        /// seconds; otherwise fiveMins limits it to the first 3 minutes. Preview takes precedence
        /// when both are set.
        /// </summary>
        internal static string BuildVideoProfile(ImageListViewItem item, int vQuality, bool preview, string codec, int vCodecIndex, bool fiveMins)
        {

            var vidExt = VideoExtension(vCodecIndex);
            // extension is the target extension (the source's when the codec index is 0), while
            // ext is always the source's; both are passed without dots.
            string extension = vidExt ?? Path.GetExtension(item.FileName).Trim('.');
            string ext = Path.GetExtension(item.FileName).Trim('.');
            var profile = new StringBuilder("-y ");
            if (preview)
                profile.Append("-ss 00:00:00 -t 00:00:05 ");
            else if (fiveMins)
                profile.Append("-ss 00:00:00 -t 00:03:00 ");
            // codec is trimmed before use, so it must not be null.
            profile.Append(VideoParams.CreateEncString(vQuality, item.VideoBitRate, item.AudioBitRate, extension, ext, codec.Trim(), item.FrameRate));
            profile.Append("-y");
            return profile.ToString();
        }

        /// <summary>
        /// Index 0 returns null; 1 to 3 give an audio encoder library name, and others throw.
        /// </summary>
        private static string GetAudioCodec(int codecIndex)
        {
            switch (codecIndex)
            {
                case 0:
                    return null;
                case 1:
                    return "libmp3lame";
                case 2:
                    return "libvo_aacenc";
                case 3:
                    return "libvorbis";
                default:
                    throw new DrariNorException("GetAudioCodec: Unknown index");
            }
        }

        /// <summary>
        /// Only indices 2, 3 and 4 give a file type; every other value, including 0, 1 and
        /// negatives, returns an empty string.
        /// </summary>
        public static string GetVideoFileType(int videoIndex)
        {
            if (videoIndex == 2)
                return "3gp";
            else if (videoIndex == 3)
                return "flv";
            else if (videoIndex == 4)
                return "avi";
            else if (videoIndex == 5)
                return "";
            else if (videoIndex == 6)
                return "";
            else
                return "";
        }

        /// <summary>
        /// Indices 1 to 4 give a fixed type; any other value returns oriType unchanged, so the
        /// source type is kept.
        /// </summary>
        public static string GetAudioFileType(int audioIndex, string oriType)
        {
            if (audioIndex == 1)
                return "mp3";
            else if (audioIndex == 2)
                return "wma";
            else if (audioIndex == 3)
                return "aac";
            else if (audioIndex == 4)
                return "amr";
            else
                return oriType;
        }

        /// <summary>
        /// Index 1 to 7 gives a sample rate in Hz as text, from 8000 up to 48000; any other value
        /// gives an empty string.
        /// </summary>
        public static string GetAudioSampling(int sampleIndex)
        {
            if (sampleIndex == 1)
                return "8000";
            else if (sampleIndex == 2)
                return "11025";
            else if (sampleIndex == 3)
                return "16000";
            else if (sampleIndex == 4)
                return "22050";
            else if (sampleIndex == 5)
                return "24000";
            else if (sampleIndex == 6)
                return "44100";
            else if (sampleIndex == 7)
                return "48000";
            else
                return "";
        }

        /// <summary>
        /// Index 1 means two channels and index 2 means one; anything else gives an empty string.
        /// </summary>
        public static string GetAudioChannels(int channelIndex)
        {
            if (channelIndex == 1)
                return "2";
            else if (channelIndex == 2)
                return "1";
            else
                return "";
        }

        /// <summary>
        /// A source bitrate that rounds to 0 is replaced by 4800. Bar 0 to 3 divide it by 5, 4, 3
        /// and 2, and any other bar keeps it whole; for example 128 at bar 1 gives 32. The
        /// extension is not used.
        /// </summary>
        internal static double GetAudioBitRate(int barValue, double origBitrate, string extension)
        {
            if (Math.Round(origBitrate, 0) == 0)
                origBitrate = 4800;
            double audioConv;
            if (barValue == 0)
                audioConv = origBitrate / 5;
            else if (barValue == 1)
                audioConv = origBitrate / 4;
            else if (barValue == 2)
                audioConv = origBitrate / 3;
            else if (barValue == 3)
                audioConv = origBitrate / 2;
            else
                audioConv = origBitrate;

            return audioConv;

        }

        /// <summary>
        /// Builds audio encoder arguments between a leading and a trailing "-y". A zero sample
        /// rate, channel count or bitrate falls back to 44100, 2 and 128. AMR always gets 8000 Hz
        /// mono. For mp3, aac and wma, quality 0 to 3 add a rate, channels and a bitrate that grow
        /// with a quarter of the source bitrate, and level 4 and above keep the source values.
        /// </summary>
        public static string BuildAudioProfile(string extension, int quality, int origSampling,
                                        int origChannels, double origBitrate, bool preview)
        {
            if (origSampling == 0)
                origSampling = 44100;
            if (origChannels == 0)
                origChannels = 2;
            // The check is on the value rounded to two places, so a bitrate below 0.005 counts as
            // zero.
            if (Math.Round(origBitrate, 2) == 0)
                origBitrate = 128;

            var profile = new StringBuilder("-y ");
            if (preview)
                profile.Append("-ss 00:00:00 -t 00:00:05 ");
            // AMR ignores quality and gets no bitrate option, only 8000 Hz mono.
            if (extension == "amr")
                profile.Append("-ar 8000 -ac 1 ");
            else
            {
                // b is a quarter of the source bitrate, rounded half to even; for 128, b is 32.
                int b = (int)Math.Round(origBitrate/4, 0);
                const int mp3AacBase = 8;
                const int wmaBase = 24;
                if (quality == 0)
                {
                    if (extension == "mp3" || extension == "aac")
                    {
                        // Quality 0 uses a fixed bitrate that does not depend on the source: 8k
                        // for mp3 and aac, 24k for wma. Other extensions get no rate options at
                        // quality 0 to 3.
                        profile.Append(string.Format("-ar 8000 -ac 1 -ab {0}k ", mp3AacBase));
                    }
                    else if (extension == "wma")
                        profile.Append(string.Format("-ar 8000 -ac 1 -ab {0}k ", wmaBase));                        
                }
                else if (quality == 1)
                {
                    if (extension == "mp3" || extension == "aac")
                        profile.Append(string.Format("-ar 16000 -ac 1 -ab {0}k ", mp3AacBase + b));                        
                    else if (extension == "wma")
                        profile.Append(string.Format("-ar 16000 -ac 1 -ab {0}k ", wmaBase + b));                        
                }
                else if (quality == 2)
                {
                    // For example, mp3 at 128k source gives "-ar 22050 -ac 2 -ab 72k", which is 8
                    // + 2 × 32.
                    if (extension == "mp3" || extension == "aac")
                        profile.Append(string.Format("-ar 22050 -ac 2 -ab {0}k ", mp3AacBase + 2 * b));
                    else if (extension == "wma")
                        profile.Append(string.Format("-ar 22050 -ac 2 -ab {0}k ", wmaBase + 2 * b));                        
                }
                else if (quality == 3)
                {
                    // At quality 3, wma is written at 16000 Hz while mp3 and aac get 24000 Hz; for
                    // a 128k source, wma gets 24 + 3 × 32 = 120k.
                    if (extension == "mp3" || extension == "aac")
                        profile.Append(string.Format("-ar 24000 -ac 2 -ab {0}k ", mp3AacBase + 3 * b));                        
                    else if (extension == "wma")
                        profile.Append(string.Format("-ar 16000 -ac 2 -ab {0}k ", wmaBase + 3 * b));                        
                }
                else
                {
                    // Level 4 and above keep the source rate, channels and bitrate, except WMA, which
                    // is written at 16000 Hz, two channels and the source bitrate but at least 24k;
                    // the bitrate is formatted as a double, so 128 prints as "128k".
                    if (extension == "wma")
                    {
                        if (origBitrate < 24) origBitrate = 24;
                        profile.Append(string.Format("-ar 16000 -ac 2 -ab {0}k ", origBitrate));
                    }
                    else
                        profile.Append(string.Format("-ar {0} -ac {1} -ab {2}k ", origSampling, origChannels,
                                        origBitrate));
                }
            }

            // A full preview mp3 profile at quality 2 from a 128k source reads "-y -ss 00:00:00 -t
            // 00:00:05 -ar 22050 -ac 2 -ab 72k -y".
            profile.Append("-y");
            return profile.ToString();
        }

        /// <summary>
        /// Index 0 gives an empty string, 1 and 2 name a codec, 3 to 6 return null, and others
        /// throw; callers must tell empty apart from null.
        /// </summary>
        private static string GetVideoCodec(int codecIndex)
        {
            switch (codecIndex)
            {
                case 0:
                    return "";
                case 1:
                    return "libx264";
                case 2:
                    return "h263";
                case 3:
                    return null;
                case 4:
                    return null;
                case 5:
                    return null;
                case 6:
                    return null;
                default:
                    throw new DrariNorException("GetVideoCodec: Unknown index");
            }
        }

        /// <summary>
        /// Maps bar positions 0 to 3 to 80, 246, 484 and 722; any other value, including negatives,
        /// gives 960.
        /// </summary>
        internal static int VQuality(int barValue)
        {
            if (barValue == 0)
                return 80;
            else if (barValue == 1)
                return 246;
            else if (barValue == 2)
                return 484;
            else if (barValue == 3)
                return 722;
            else
                return 960;
        }

        /// <summary>
        /// Maps bar positions 0 to 3 to 8000, 54000, 100000 and 146000; any other value gives
        /// 192000.
        /// </summary>
        internal static int AQuality(int barValue)
        {
            if (barValue == 0)
                return 8000;
            else if (barValue == 1)
                return 54000;
            else if (barValue == 2)
                return 100000;
            else if (barValue == 3)
                return 146000;
            else
                return 192000;
        }

        #endregion
        #region Use Update

        /// <summary>
        /// Runs updater.exe from the application folder. A silent check runs on a new thread after
        /// a delay and ignores failures, while an explicit check starts at once and lets any
        /// exception from Process.Start reach the caller.
        /// </summary>
        internal static void Update(bool silent)
        {
            // The path is stored in the static field before the thread starts, because StartSilent
            // reads it from there.
            _updaterModulePath = Path.Combine(Application.StartupPath, "updater.exe");
            if (silent)
            {
                var th = new Thread(StartSilent);
                th.Start();
            }
            else
            {
                var p = Process.Start(_updaterModulePath, "/checknow");
                // Close only releases this process handle; the updater keeps running.
                p.Close();
            }
        }

        /// <summary>
        /// Set by Update and read by StartSilent on the background thread; it stays null until
        /// Update has run.
        /// </summary>
        private static string _updaterModulePath;

        private static void StartSilent()
        {
            // Waits 5 seconds before starting the updater, so the check does not compete with
            // application start-up.
            Thread.Sleep(5000);
            try
            {
                var p = Process.Start(_updaterModulePath, "/silent");
                p.Close();
            }
            catch (Exception ex)
            {
                // Failures, such as a missing updater.exe, are written to the console only, so the
                // caller never sees them.
                Console.WriteLine(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Takes an extension with or without its leading dot. The match is case-sensitive, so
        /// "JPG" returns None, and so do "tiff" and "jpeg2000", which are not listed. A null
        /// extension throws at TrimStart.
        /// </summary>
        public static ConversionType GetConversionType(string extension)
        {
            extension = extension.TrimStart('.');
            switch (extension)
            {
                case "jpg":
                case "jpeg":
                case "jpe":
                case "bmp":
                case "gif":
                case "tif":
                case "png":
                case "jp2":
                    return ConversionType.Image;
                case "3gp":
                case "mp4":
                case "mov":
                case "flv":
                case "avi":
                case "mpg":
                case "wmv":
                case "mkv":
                    return ConversionType.Video;
                case "mp3":
                case "wma":
                case "aac":
                case "amr":
                    return ConversionType.Audio;
                default:
                    return ConversionType.None;
            }
        }

        #region Memory

        /// <summary>
        /// Writes the session file as six sections in a fixed order: a header line (srcImages,
        /// targetImages, srcAudio, targetAudio, srcVideo, targetVideo), then one file name per
        /// line. The Load methods depend on this order, because each section ends at the next
        /// header. The whole file is replaced on each save.
        /// </summary>
        public static void SaveItems(ImageListView.ImageListViewItemCollection srcImages,
            ImageListView.ImageListViewItemCollection targetImages,
            ImageListView.ImageListViewItemCollection srcAudio,
            ImageListView.ImageListViewItemCollection targetAudio,
            ImageListView.ImageListViewItemCollection srcVideo,
            ImageListView.ImageListViewItemCollection targetVideo
            )
        {
            var sb = new StringBuilder();
            sb.Append("srcImages");
            sb.Append(Environment.NewLine);
            foreach (string fileName in CloneList(srcImages))
            {
                sb.Append(string.Format("{0}{1}", fileName, Environment.NewLine));
            }
            sb.Append("targetImages");
            sb.Append(Environment.NewLine);
            foreach (string fileName in CloneList(targetImages))
            {
                sb.Append(string.Format("{0}{1}", fileName, Environment.NewLine));
            }
            sb.Append("srcAudio");
            sb.Append(Environment.NewLine);
            foreach (string fileName in CloneList(srcAudio))
            {
                sb.Append(string.Format("{0}{1}", fileName, Environment.NewLine));
            }
            sb.Append("targetAudio");
            sb.Append(Environment.NewLine);
            foreach (string fileName in CloneList(targetAudio))
            {
                sb.Append(string.Format("{0}{1}", fileName, Environment.NewLine));
            }
            sb.Append("srcVideo");
            sb.Append(Environment.NewLine);
            foreach (string fileName in CloneList(srcVideo))
            {
                sb.Append(string.Format("{0}{1}", fileName, Environment.NewLine));
            }
            sb.Append("targetVideo");
            sb.Append(Environment.NewLine);
            foreach (string fileName in CloneList(targetVideo))
            {
                sb.Append(string.Format("{0}{1}", fileName, Environment.NewLine));
            }
            // Any failure to create the folder or write the file is ignored, and the earlier
            // session file, if any, may be left as it was.
            try
            {
                if (!Directory.Exists(DocumentsFolder))
                    Directory.CreateDirectory(DocumentsFolder);
                using (var writer = new StreamWriter(SaveFile, false))
                    writer.Write(sb.ToString());
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns every line before the "targetImages" header except the "srcImages" header
        /// itself; an empty array comes back when there is no session file.
        /// </summary>
        public static string[] LoadSrcImages()
        {
            var list = new List<string>();
            List<string> lines = LoadSessionFile();
            if (lines == null) return list.ToArray();
            // ReSharper disable once LoopCanBePartlyConvertedToQuery
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i];
                // A file name that reads exactly like a section header would be taken as a header,
                // here and in every Load method.
                if (line == "srcImages")
                {
                    continue;
                }
                else if (line == "targetImages")
                    break;
                else
                    list.Add(line);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Collects lines only after the "targetImages" header and stops at "srcAudio", so lines
        /// before the header are never included.
        /// </summary>
        public static string[] LoadTargetImages()
        {
            var list = new List<string>();
            List<string> lines = LoadSessionFile();
            if (lines == null) return list.ToArray();
            string state = "";
            // ReSharper disable once LoopCanBePartlyConvertedToQuery
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i];
                if (line == "targetImages")
                {
                    state = "targetImages";
                    continue;
                }
                if (line == "srcAudio")
                    break;
                else if (state == "targetImages")
                    list.Add(line);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Collects lines between the "srcAudio" and "targetAudio" headers; each Load call reads
        /// the whole file again.
        /// </summary>
        public static string[] LoadSrcAudio()
        {
            var list = new List<string>();
            List<string> lines = LoadSessionFile();
            if (lines == null) return list.ToArray();
            string state = "";
            // ReSharper disable once LoopCanBePartlyConvertedToQuery
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i];
                if (line == "srcAudio")
                {
                    state = "srcAudio";
                    continue;
                }
                if (line == "targetAudio")
                    break;
                else if (state == "srcAudio")
                    list.Add(line);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Collects lines between the "targetAudio" and "srcVideo" headers.
        /// </summary>
        public static string[] LoadTargetAudio()
        {
            var list = new List<string>();
            List<string> lines = LoadSessionFile();
            if (lines == null) return list.ToArray();
            string state = "";
            // ReSharper disable once LoopCanBePartlyConvertedToQuery
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i];
                if (line == "targetAudio")
                {
                    state = "targetAudio";
                    continue;
                }
                if (line == "srcVideo")
                    break;
                else if (state == "targetAudio")
                    list.Add(line);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Collects lines between the "srcVideo" and "targetVideo" headers.
        /// </summary>
        public static string[] LoadSrcVideo()
        {
            var list = new List<string>();
            List<string> lines = LoadSessionFile();
            if (lines == null) return list.ToArray();
            string state = "";
            // ReSharper disable once LoopCanBePartlyConvertedToQuery
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i];
                if (line == "srcVideo")
                {
                    state = "srcVideo";
                    continue;
                }
                if (line == "targetVideo")
                    break;
                else if (state == "srcVideo")
                    list.Add(line);
            }

            return list.ToArray();
        }

        /// <summary>
        /// As the last section, it has no end header and reads to the end of the file.
        /// </summary>
        public static string[] LoadTargetVideo()
        {
            var list = new List<string>();
            List<string> lines = LoadSessionFile();
            if (lines == null) return list.ToArray();
            string state = "";
            // ReSharper disable once LoopCanBePartlyConvertedToQuery
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i];
                if (line == "targetVideo")
                {
                    state = "targetVideo";
                    continue;
                }
                else if (state == "targetVideo")
                    list.Add(line);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Returns null when there is no session file, and every line otherwise, empty lines
        /// included; a read error is not caught here.
        /// </summary>
        private static List<string> LoadSessionFile()
        {
            if (!File.Exists(SaveFile))
                return null;

            var list = new List<string>();
            using (TextReader reader = File.OpenText(SaveFile))
            {
                string line;
                // ReSharper disable once AssignNullToNotNullAttribute
                while ((line = reader.ReadLine()) != null)
                    list.Add(line);
            }
            return list;
        }

        /// <summary>
        /// Copies only the file names, in list order, into a new list, so the session text can be
        /// built without holding the view's items.
        /// </summary>
        private static List<string> CloneList(ImageListView.ImageListViewItemCollection src)
        {
            var list = new List<string>();
            foreach (var item in src)
            {
                list.Add(item.FileName);
            }
            return list;
        }

        #endregion
        #region Sizes

        /// <summary>
        /// Divides by 1024 while the value is above 1024 and rounds the result half to even. For
        /// example, 1536 gives "2 KB", exactly 1024 stays "1024 B", and 0 or a negative size stays
        /// in bytes.
        /// </summary>
        public static string FormatSize(long size)
        {
            const double rep = 1024d;
            var pos = (double)size;
            string[] units = { "B", "KB", "MB", "GB", "TB", "PB" };
            int i = 0;
            while (pos > rep)
            {
                pos /= rep;
                i++;
            }
            return string.Format("{0} {1}", Math.Round(pos, 0), units[i]);

        }



        #endregion

        /// <summary>
        /// Shows the question modally and returns the dialog's result once it closes.
        /// </summary>
        internal static DialogResult YesNo(string title, string text)
        {
            var yes = new YesNo(title, text);
            return yes.ShowDialog();
        }

        /// <summary>
        /// Returns the pair at position ix in the dictionary's enumeration order, or a default pair
        /// (null key, false) when ix is negative or past the end.
        /// </summary>
        internal static KeyValuePair<string, bool> GetResultPair(int ix, Dictionary<string, bool> result)
        {
            int i = 0;
            foreach (var pair in result)
            {
                if (ix == i)
                    return pair;
                i++;
            }
            return new KeyValuePair<string, bool>();
        }

        /// <summary>
        /// Lowers the colour depth by one step (32 or more to 24, 24 to 16, 16 to 8, 8 to 4, 4 to
        /// 1-bit threshold); depths below 4 are left as they are.
        /// </summary>
        internal static void ReduceImageColor(ref FreeImageBitmap bitmap)
        {
            if (bitmap.ColorDepth >= 32)
                bitmap.ConvertColorDepth(FREE_IMAGE_COLOR_DEPTH.FICD_24_BPP);
            else if (bitmap.ColorDepth >= 24)
                bitmap.ConvertColorDepth(FREE_IMAGE_COLOR_DEPTH.FICD_16_BPP);
            else if (bitmap.ColorDepth >= 16)
                bitmap.ConvertColorDepth(FREE_IMAGE_COLOR_DEPTH.FICD_08_BPP);
            else if (bitmap.ColorDepth >= 8)
                bitmap.ConvertColorDepth(FREE_IMAGE_COLOR_DEPTH.FICD_04_BPP);
            else if (bitmap.ColorDepth >= 4)
                bitmap.ConvertColorDepth(FREE_IMAGE_COLOR_DEPTH.FICD_01_BPP_THRESHOLD);
        }

        /// <summary>
        /// Returns quietly when the file is missing and ignores any error from the delete, so
        /// callers get no sign of failure.
        /// </summary>
        public static void DeleteFile(string file)
        {
            if (!File.Exists(file))
            {
                return;
            }
            try
            {
                File.Delete(file);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns a new list of only the items whose files still exist, in their original order;
        /// the input list is not changed.
        /// </summary>
        public static List<ImageListViewItem> CheckExists(List<ImageListViewItem> items)
        {
            var ret = new List<ImageListViewItem>();
            foreach (var item in items)
            {
                if (!File.Exists(item.FileName))
                {
                    continue;
                }
                ret.Add(item);
            }
            return ret;
        }

        /// <summary>
        /// Builds a three-line block, a rule, one line of processor and memory figures and another
        /// rule, with each line ending in a newline.
        /// </summary>
        public static string LogHeader()
        {
            var processor = Info.Processor();
            var memory = Info.Memory();
            // The memory figures are divided by 1024 twice, turning them into the MB shown in the
            // text.
            return string.Format("=========================================================================================={0}Processor type: {1}, Number of processors: {2}, Total RAM: {3}MB, Available RAM: {4}MB{0}=========================================================================================={0}", Environment.NewLine, processor.dwProcessorType, processor.dwNumberOfProcessors, (memory.dwTotalPhys / 1024) / 1024, (memory.dwAvailPhys / 1024) / 1024);
        }
    }


}
