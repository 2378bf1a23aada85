using System;
using System.Runtime.InteropServices;

/// <summary>
/// Records shared with the video engine and the converter thread, laid out as the engine reads
/// them, and the stop flags of a conversion. Strings are held by value, so Marshal.StructureToPtr
/// copies them whole into the block the engine or the receiving window reads.
/// </summary>
public class UPubRecord
{
    /// <summary>
    /// Set to 1 to end the whole batch; StartConverterBtn_Click clears it before a new one.
    /// </summary>
    public static int G_NConvertTaskStopAll = 0;

    /// <summary>
    /// Set to 1 to stop the file being converted; UM_FINALREPORT then marks it as stopped.
    /// </summary>
    public static int G_NConvertTaskStopSign = 0;

    /// <summary>
    /// The caller fills filename; GetInputFileInfo fills the length in seconds and the frame size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct InputFileInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string filename;
        public int iTotalTime;
        public int frameWidth;
        public int frameHeight;
    }

    /// <summary>
    /// One piece of a play list or of a conversion: the part of fileName from startTime to
    /// endTime, in seconds. An endTime not above startTime runs to the end of the file.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct PlayFileInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string fileName;
        public int startTime;
        public int endTime;
    }

    /// <summary>
    /// The window that receives UM_PLAY_VIDEO (3124).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PlayerHandler
    {
        public IntPtr FrmHandle;
    }

    /// <summary>
    /// The window that receives the crop report (3125).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TCropHandle
    {
        public IntPtr CropHandle;
    }

    /// <summary>
    /// Position within the opened list as minutes and seconds; flags 1 means the list has ended.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PlayingReport
    {
        public int current_m;
        public int current_s;
        public int flags;
    }

    /// <summary>
    /// Pixels cut from each edge of the frame.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CropReport
    {
        public int leftCrop;
        public int rightCrop;
        public int upCrop;
        public int buttonCrop;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct TCurrentConvertVideo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string Name;
    }

    /// <summary>
    /// Seconds of the current output converted so far.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TProgressReport
    {
        public int TotalConvertedTime;
    }

    /// <summary>
    /// One output for StartConvert. The strings are the values the profile lists give the engine;
    /// an empty one, "0" or "Default" leaves the choice to the engine. The edit fields are the
    /// item's EditInfo: crop in pixels of the first piece's frame, effect 0 none, 1 gray,
    /// 2 emboss, 3 old film, levels -200 to 200 with 0 unchanged, flips 0 or 1, and volume from
    /// the edit slider, 0 to 600 with 300 (a row's default) unchanged.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ConvertFileInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string outFile;
        /// <summary>The profile's type: 0 video and audio, 1 audio only, 2 video only.</summary>
        public int mediaType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string format;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string videoCodec;
        /// <summary>Width x height, for example "640x480".</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string frameSize;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string frameRate;
        /// <summary>For example "1000k"; a plain number below 10000 is kbit/s.</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string videoBitrate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string audioCodec;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string audioBitrate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string sampleRate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string channels;
        public int leftCrop;
        public int rightCrop;
        public int upCrop;
        public int buttonCrop;
        public int effect;
        public int brightness;
        public int contrast;
        public int saturation;
        public int horizontalFlip;
        public int verticalFlip;
        public int volume;
    }
}
