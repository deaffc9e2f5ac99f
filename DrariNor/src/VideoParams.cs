using System;
using System.Globalization;

namespace DrariNor
{
    /// <summary>
    /// Builds the middle of a video convert's ffmpeg options: codecs, bit rates and frame rate.
    /// </summary>
    public static class VideoParams
    {
        /// <summary>
        /// The quality level (0..4, shown as 20%..100%) scales the source's video and audio bit
        /// rates (kb/s) to that share; a source with no bit rate gets Helper.VQuality (kb/s) and
        /// Helper.AQuality (b/s) for the level. The source frame rate is kept. A target of the
        /// source's own extension keeps the source codec; otherwise each container gets codecs
        /// that ffmpeg writes into it. The options end with a space.
        /// </summary>
        public static string CreateEncString(int quality, double videoBitRate, double audioBitRate, string extension,
                                             string sourceExtension, string codec, double frameRate)
        {
            double share = (quality + 1) / 5d;
            int video = (int)Math.Round(videoBitRate > 0 ? videoBitRate * share : Helper.VQuality(quality));
            int audio = (int)Math.Round(audioBitRate > 0 ? audioBitRate * share : Helper.AQuality(quality) / 1000d);

            string videoCodec, audioCodec;
            switch (extension)
            {
                case "flv":
                    videoCodec = "flv";
                    audioCodec = "libmp3lame -ar 44100";
                    break;
                case "avi":
                    videoCodec = "mpeg4";
                    audioCodec = "libmp3lame";
                    break;
                case "mpg":
                    videoCodec = "mpeg1video";
                    audioCodec = "libmp3lame";
                    break;
                case "wmv":
                    videoCodec = "wmv2";
                    audioCodec = "wmav2";
                    // The WMA encoder refuses less than 24 kb/s.
                    audio = Math.Max(audio, 24);
                    break;
                default:
                    // mp4, 3gp, mov, mkv and any other: H.264 and AAC.
                    videoCodec = "libx264 -pix_fmt yuv420p";
                    audioCodec = "aac";
                    break;
            }
            if (extension == sourceExtension && !string.IsNullOrEmpty(codec))
                videoCodec = codec;

            string rate = frameRate > 0 ? string.Format(CultureInfo.InvariantCulture, "-r {0} ", frameRate) : "";
            return string.Format("-c:v {0} -b:v {1}k -c:a {2} -b:a {3}k {4}", videoCodec, video, audioCodec, audio, rate);
        }
    }
}
