// Replacement for the VideoEncoder ffmpeg wrapper: what ffmpeg tells of one media file.
using System;

namespace VideoEncoder
{
    public class VideoFile
    {
        public VideoFile(string path)
        {
            Path = path;
            VideoFormat = "";
            AudioFormat = "";
        }

        public string Path { get; private set; }

        /// <summary>
        /// Set by Encoder.GetVideoInfo once ffmpeg has recognised the file as media.
        /// </summary>
        public bool infoGathered;

        public TimeSpan Duration { get; internal set; }
        /// <summary>Overall bit rate, kb/s.</summary>
        public double BitRate { get; internal set; }
        public string VideoFormat { get; internal set; }
        public int Width { get; internal set; }
        public int Height { get; internal set; }
        public double FrameRate { get; internal set; }
        public long TotalFrames { get; internal set; }
        /// <summary>kb/s.</summary>
        public double VideoBitRate { get; internal set; }
        public string AudioFormat { get; internal set; }
        /// <summary>Hz.</summary>
        public int AudioSampling { get; internal set; }
        public int AudioChannels { get; internal set; }
        /// <summary>kb/s.</summary>
        public double AudioBitRate { get; internal set; }
    }

    /// <summary>
    /// The result of one encode.
    /// </summary>
    public class EncodedVideo
    {
        public bool Success { get; internal set; }
        public string EncodedVideoPath { get; internal set; }
    }

    public class EncodeProgressEventArgs : EventArgs
    {
        public string RawOutputLine { get; internal set; }
        public long CurrentFrame { get; internal set; }
        public TimeSpan CurrentTime { get; internal set; }
    }

    public class EncodeFinishedEventArgs : EventArgs
    {
        public EncodedVideo EncodedVideoInfo { get; internal set; }
    }

    public delegate void EncodeProgressEventHandler(object sender, EncodeProgressEventArgs e);

    public delegate void EncodeFinishedEventHandler(object sender, EncodeFinishedEventArgs e);

    /// <summary>
    /// ffmpeg output options for devices and sites; the _prev ones take the first 5 seconds only.
    /// </summary>
    public static class QuickVideoEncodingCommands
    {
        public const string Iphone4 = "-c:v libx264 -profile:v main -pix_fmt yuv420p -vf scale=960:-2 -b:v 1500k -c:a aac -b:a 128k -ar 44100 ";
        public const string Iphone4_prev = "-t 00:00:05 " + Iphone4;
        public const string Iphone3 = "-c:v libx264 -profile:v baseline -pix_fmt yuv420p -vf scale=480:-2 -b:v 768k -c:a aac -b:a 128k -ar 44100 ";
        public const string Iphone3_prev = "-t 00:00:05 " + Iphone3;
        public const string Iphone = "-c:v libx264 -profile:v baseline -pix_fmt yuv420p -vf scale=320:-2 -b:v 512k -c:a aac -b:a 96k -ar 44100 ";
        public const string Iphone_prev = "-t 00:00:05 " + Iphone;
        public const string Nano = "-c:v libx264 -profile:v baseline -pix_fmt yuv420p -vf scale=320:-2 -b:v 384k -c:a aac -b:a 96k -ar 44100 ";
        public const string Nano_prev = "-t 00:00:05 " + Nano;
        public const string Facebook = "-c:v libx264 -pix_fmt yuv420p -vf scale=1280:-2 -b:v 2000k -c:a aac -b:a 128k ";
        public const string Facebook_prev = "-t 00:00:05 " + Facebook;
        public const string Web = "-c:v libx264 -pix_fmt yuv420p -vf scale=640:-2 -b:v 800k -c:a aac -b:a 96k -movflags +faststart ";
        public const string Web_prev = "-t 00:00:05 " + Web;
        public const string YouTube = "-c:v libx264 -pix_fmt yuv420p -vf scale=1280:-2 -b:v 5000k -c:a aac -b:a 192k -ar 48000 ";
        public const string YouTube_prev = "-t 00:00:05 " + YouTube;
    }
}
