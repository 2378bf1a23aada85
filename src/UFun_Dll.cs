using System;
using System.Runtime.InteropServices;

namespace VideoConVerterApp
{
    /// <summary>
    /// Calls into the video engine (VideoEngine.dll) and the few Windows calls used to place its
    /// preview window. Unless noted, an engine call returns 0 on success.
    /// </summary>
    public class UFun_Dll
    {
        #region 引擎 - 文件信息
        /// <summary>
        /// info points to an InputFileInfo whose filename is set; length and frame size are filled.
        /// </summary>
        [DllImport("VideoEngine.dll")]
        public static extern int GetInputFileInfo(IntPtr info);

        /// <summary>
        /// 0 when the file holds a video stream the engine can read.
        /// </summary>
        [DllImport("VideoEngine.dll")]
        public static extern int IsSupportFormat(string fileName);

        [DllImport("VideoEngine.dll")]
        public static extern int SetConverterRegInfo(IntPtr regInfo);

        [DllImport("VideoEngine.dll", EntryPoint = "getErrorInfo")]
        private static extern IntPtr GetErrorText(int errorCode, string errorInfo, int lang);

        /// <summary>
        /// The text for a conversion result code. errorInfo is not read; the text is returned.
        /// </summary>
        public static string getErrorInfo(int errorCode, string errorInfo, int lang)
        {
            return Marshal.PtrToStringAnsi(GetErrorText(errorCode, errorInfo, lang));
        }
        #endregion

        #region 引擎 - 转换
        /// <summary>
        /// Starts one output made of the pieces in order, and returns at once; 0 when started.
        /// Only one conversion runs at a time.
        /// </summary>
        [DllImport("VideoEngine.dll")]
        public static extern int StartConvert(ref UPubRecord.ConvertFileInfo info, UPubRecord.PlayFileInfo[] pieces, int count);

        /// <summary>
        /// Seconds of the output written so far.
        /// </summary>
        [DllImport("VideoEngine.dll")]
        public static extern int GetConvertProgress();

        [DllImport("VideoEngine.dll")]
        public static extern int StopConvert();

        /// <summary>
        /// -1 while the conversion runs, then its result code: 0 success, else a code for
        /// getErrorInfo (2 when stopped).
        /// </summary>
        [DllImport("VideoEngine.dll")]
        public static extern int GetConvertResult();
        #endregion

        #region 引擎 - 播放
        [DllImport("VideoEngine.dll")]
        public static extern int SetPlayerHandle(IntPtr handler);

        [DllImport("VideoEngine.dll")]
        public static extern int SetEditWindow(int editTag);

        [DllImport("VideoEngine.dll")]
        public static extern int InitPlayOption(string bgPic1, string bgPic2, int left, int top, int width, int height);

        [DllImport("VideoEngine.dll")]
        public static extern int OpenMultiFile(UPubRecord.PlayFileInfo[] files, int count);

        [DllImport("VideoEngine.dll")]
        public static extern int StartPlay(int startTime);

        [DllImport("VideoEngine.dll")]
        public static extern int PausePlay();

        [DllImport("VideoEngine.dll")]
        public static extern int StopPlay(int isRefresh);

        [DllImport("VideoEngine.dll")]
        public static extern int FindTimePlay(int seconds);

        [DllImport("VideoEngine.dll")]
        public static extern int CloseStd();

        /// <summary>
        /// Saves the frame at the current position; the extension names the picture format.
        /// </summary>
        [DllImport("VideoEngine.dll")]
        public static extern int CapPic(string fileName);
        #endregion

        #region 引擎 - 编辑
        [DllImport("VideoEngine.dll")]
        public static extern int SetCropHandle(IntPtr handle);

        [DllImport("VideoEngine.dll")]
        public static extern int CropFlim();

        [DllImport("VideoEngine.dll")]
        public static extern int LeftCropFlim(int pixels);

        [DllImport("VideoEngine.dll")]
        public static extern int RightCropFlim(int pixels);

        [DllImport("VideoEngine.dll")]
        public static extern int UpCropFlim(int pixels);

        [DllImport("VideoEngine.dll")]
        public static extern int BottomCropFlim(int pixels);

        [DllImport("VideoEngine.dll")]
        public static extern int SetPlayAspectRatio(string aspectRatio);

        [DllImport("VideoEngine.dll")]
        public static extern int NoEffectFlim();

        [DllImport("VideoEngine.dll")]
        public static extern int GrayFlim();

        [DllImport("VideoEngine.dll")]
        public static extern int EmbossFlim();

        [DllImport("VideoEngine.dll")]
        public static extern int OldFlim();

        [DllImport("VideoEngine.dll")]
        public static extern int HoriFlipFlim();

        [DllImport("VideoEngine.dll")]
        public static extern int VertFlipFlim();

        [DllImport("VideoEngine.dll")]
        public static extern int NoFlipFlim();

        [DllImport("VideoEngine.dll")]
        public static extern int SetBrightness(int level);

        [DllImport("VideoEngine.dll")]
        public static extern int SetContrast(int level);

        [DllImport("VideoEngine.dll")]
        public static extern int SetSaturation(int level);
        #endregion

        #region Windows
        public static readonly IntPtr HWND_TOP = IntPtr.Zero;

        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32.dll")]
        public static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int index);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int index, int newLong);

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, int flags);

        [DllImport("user32.dll")]
        public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int cmdShow);

        [DllImport("winmm.dll")]
        public static extern int waveOutSetVolume(int hwo, uint volume);
        #endregion
    }
}
