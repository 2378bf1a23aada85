/*
 * Drives a native video engine through UFun_Dll and keeps the engine's preview window inside a
 * Windows Forms panel. The constructor works out the background-picture and snapshot paths and
 * gives the engine a window handle. InitPlay must then run to create the preview window and
 * re-parent it into the panel before playback. StartPlay, PausePlay, StopPlay and PlayAction drive
 * playback and keep the IsPlaying flag in step with what the engine was told, while PlayShowed
 * hides or shows the preview and the panel together. CapPic saves numbered frame snapshots, and
 * the other methods pass crop, flip, effect and colour settings straight to the engine.
 */
namespace VideoConVerterApp
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using VideoConVerterApp.CustContrls;
    using VideoConVerterApp.Public;

    public class VideoPlay
    {
        private string AppPath = string.Empty;
        /// <summary>
        /// Set true by StartPlay only after the engine reports success. PausePlay, StopPlay and
        /// InitPlay clear it.
        /// </summary>
        private bool FIsPlaying = false;
        private PlayListItem FSelPlayItem = null;
        private string VBGPic1;
        private string VBGPic2;
        private string SavePicPath;
        private object SelVideoObj;
        /// <summary>
        /// Copied from the panel size in InitPlay and passed to InitPlayOption as the preview size.
        /// </summary>
        private int VWidth;
        private int VHeight;
        private IntPtr VParentHand;
        private bool LockInitPlay;
        /// <summary>
        /// Found by window class in InitPlay. It stays zero when no such window exists.
        /// </summary>
        private IntPtr hPreviewWindow;
        private bool FPlayShowed;
        /// <summary>
        /// When true, PlayAction restarts playback from the beginning instead of toggling pause.
        /// StartPlay clears it on entry.
        /// </summary>
        private bool FISChangeVideo;

        public PlayListItem SelPlayItem
        {
            get
            {
                return this.FSelPlayItem;
            }
            set
            {
                this.FSelPlayItem = value;
            }
        }

        /// <summary>
        /// A null panel returns at once, leaving AppPath empty and SavePicPath unset. Otherwise
        /// snapshots go to the configured SnapShotDir, or to AppPath followed by PicFiles when that
        /// setting is empty.
        /// </summary>
        public VideoPlay(Panel ParentPanel)
        {
            if (ParentPanel == null)
            {
                return;
            }
            this.AppPath = SysSetInfo.SysUserSetInfo.AppDataPathStr;
            this.VBGPic1 = this.AppPath + @"bj.bmp";
            if (SysSetInfo.SysUserSetInfo.Options.SnapShotDir == "")
            {
                this.SavePicPath = this.AppPath + @"PicFiles";
            }
            else
            {
                this.SavePicPath = SysSetInfo.SysUserSetInfo.Options.SnapShotDir;
            }
            // The engine is given the handle of the panel's parent window, not the panel's own
            // handle.
            UFun_Dll.SetPlayerHandle(UFun_Dll.GetParent(ParentPanel.Handle));
            this.SelVideoObj = null;
        }

        public bool IsPlaying
        {
            get
            {
                return this.FIsPlaying;
            }
            set
            {
                this.FIsPlaying = value;
            }
        }

        /// <summary>
        /// Any playback is stopped and the engine closed with CloseStd first, so a repeat call
        /// starts from a closed engine. It always returns true; exceptions propagate, and the
        /// finally block still clears LockInitPlay.
        /// </summary>
        public bool InitPlay(Panel ParentPanel, int PlayTag)
        {
            Point point = new Point(0, 0);
            this.LockInitPlay = true;
            try
            {
                if (this.IsPlaying)
                {
                    UFun_Dll.StopPlay(1);
                }
                UFun_Dll.CloseStd();
                if (this.LockInitPlay)
                {
                    this.VWidth = ParentPanel.Width;
                }
                this.VHeight = ParentPanel.Height;
                this.VParentHand = ParentPanel.Handle;
                UFun_Dll.SetEditWindow(PlayTag);
                point.X = ParentPanel.Left;
                point.Y = ParentPanel.Top;
                // PointToScreen treats the panel's Left and Top as panel-client coordinates, and
                // subtracting them again yields the screen position of the panel's client origin.
                // For example, with Left 10, Top 20 and the client origin at screen (300,400), the
                // call gives (310,420), and InitPlayOption receives (300,400).
                point = ParentPanel.PointToScreen(point);
                UFun_Dll.InitPlayOption(this.VBGPic1, this.VBGPic1, point.X - ParentPanel.Left, point.Y - ParentPanel.Top, this.VWidth, this.VHeight);
                // FindWindow takes the first top-level window with class SDL_app, so this depends
                // on InitPlayOption having created it.
                this.hPreviewWindow = UFun_Dll.FindWindow("SDL_app", null);
                // Preview and panel stay hidden until a successful StartPlay shows them.
                this.PlayShowed = false;
                if (this.hPreviewWindow != IntPtr.Zero)
                {
                    UFun_Dll.GetWindowLong(this.hPreviewWindow, -16);
                    // The style read back is not combined in, so the window's style becomes only
                    // WS_CHILD (GWL_STYLE is -16). This drops its caption and border so it
                    // can live inside the panel.
                    UFun_Dll.SetWindowLong(this.hPreviewWindow, -16, 0x40000000);
                    // Places the window at 0,0 with a 1 by 1 size, then makes the panel its parent
                    // and shows it.
                    UFun_Dll.SetWindowPos(this.hPreviewWindow, UFun_Dll.HWND_TOP, 0, 0, 1, 1, 1);
                    UFun_Dll.SetParent(this.hPreviewWindow, ParentPanel.Handle);
                    UFun_Dll.ShowWindow(this.hPreviewWindow, 5);
                }
                this.IsPlaying = false;
            }
            finally
            {
                this.LockInitPlay = false;
            }
            return true;
        }

        public bool ChangeVideo
        {
            get
            {
                return this.FISChangeVideo;
            }
            set
            {
                this.FISChangeVideo = value;
            }
        }

        /// <summary>
        /// The setter calls ShowWindow on every assignment, even when the value is unchanged, using
        /// 5 to show and 0 to hide both the preview window and the panel.
        /// </summary>
        public bool PlayShowed
        {
            get
            {
                return this.FPlayShowed;
            }
            set
            {
                this.FPlayShowed = value;
                if (this.FPlayShowed)
                {
                    UFun_Dll.ShowWindow(this.hPreviewWindow, 5);
                    UFun_Dll.ShowWindow(this.VParentHand, 5);
                }
                else
                {
                    UFun_Dll.ShowWindow(this.hPreviewWindow, 0);
                    UFun_Dll.ShowWindow(this.VParentHand, 0);
                }
            }
        }

        /// <summary>
        /// Opens the selected item in the native engine and starts playback at StartTime. A group
        /// that is not a clip plays all items whose NodeParent is the group, in ItemList order.
        /// Anything else plays as a one-entry list. Any exception, or an engine that does not
        /// start, returns false and leaves IsPlaying and PlayShowed unchanged.
        /// </summary>
        public bool StartPlay(int StartTime)
        {
            try
            {
                this.FISChangeVideo = false;
                // A null SelPlayItem, or a Parent that is not a PlayListView, throws here; the
                // catch turns that into false. ChangeVideo has already been cleared at that point.
                PlayListView view = (PlayListView)this.SelPlayItem.Parent;
                if (this.SelPlayItem.IsItemGroup && !this.SelPlayItem.ClipItem)
                {
                    List<PlayListItem> items = new List<PlayListItem>();
                    // Children are matched by NodeParent in ItemList order. A group with no
                    // children sends an empty array with a count of 0.
                    foreach (PlayListItem item in view.ItemList)
                    {
                        if (item.NodeParent == this.SelPlayItem)
                        {
                            items.Add(item);
                        }
                    }
                    UPubRecord.PlayFileInfo[] files = new UPubRecord.PlayFileInfo[items.Count];
                    for (int i = 0; i < items.Count; i++)
                    {
                        // FileInforP points to an unmanaged InputFileInfo, and only its filename
                        // is used. Start and end times come from the list item itself.
                        UPubRecord.InputFileInfo inputInfo = (UPubRecord.InputFileInfo)Marshal.PtrToStructure(items[i].FileInforP, typeof(UPubRecord.InputFileInfo));
                        UPubRecord.PlayFileInfo file = new UPubRecord.PlayFileInfo();
                        file.fileName = inputInfo.filename;
                        file.startTime = items[i].StartTime;
                        file.endTime = items[i].EndTime;
                        files[i] = file;
                    }
                    UFun_Dll.OpenMultiFile(files, items.Count);
                }
                else
                {
                    UPubRecord.InputFileInfo inputInfo = (UPubRecord.InputFileInfo)Marshal.PtrToStructure(this.SelPlayItem.FileInforP, typeof(UPubRecord.InputFileInfo));
                    UPubRecord.PlayFileInfo file = new UPubRecord.PlayFileInfo();
                    file.fileName = inputInfo.filename;
                    file.startTime = this.SelPlayItem.StartTime;
                    file.endTime = this.SelPlayItem.EndTime;
                    UPubRecord.PlayFileInfo[] files = new UPubRecord.PlayFileInfo[1];
                    files[0] = file;
                    UFun_Dll.OpenMultiFile(files, 1);
                }
                int result = UFun_Dll.StartPlay(StartTime);
                // The engine answers 0 when it plays; anything else is a failure.
                if (result != 0)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            // The preview is shown only when it is hidden, which avoids repeated ShowWindow calls
            // on every restart.
            if (!this.FPlayShowed)
            {
                this.PlayShowed = true;
            }
            this.IsPlaying = true;
            return true;
        }

        /// <summary>
        /// When nothing is playing, it returns true without calling the engine. If the engine call
        /// throws, it returns false and IsPlaying stays true.
        /// </summary>
        public bool PausePlay()
        {
            if (this.IsPlaying)
            {
                try
                {
                    UFun_Dll.PausePlay();
                }
                catch (Exception)
                {
                    return false;
                }
                this.IsPlaying = false;
            }
            return true;
        }

        /// <summary>
        /// The engine is called whether or not playback is running, and IsRefresh is passed through
        /// unchanged. InitPlay and PlayAction pass 1.
        /// </summary>
        public bool StopPlay(int IsRefresh)
        {
            try
            {
                UFun_Dll.StopPlay(IsRefresh);
            }
            catch (Exception)
            {
                return false;
            }
            this.IsPlaying = false;
            return true;
        }

        /// <summary>
        /// Returns false unless playing. It creates the snapshot folder if needed and names the new
        /// file one above the highest all-digit name that has the configured PicFormat extension;
        /// the extension match ignores case. With no such files, it uses 00000. The engine's CapPic
        /// result of 0 means success.
        /// </summary>
        public bool CapPic()
        {
            if (!this.IsPlaying)
            {
                return false;
            }
            else
            {
                string fileName;
                if (!Directory.Exists(this.SavePicPath))
                {
                    Directory.CreateDirectory(this.SavePicPath);
                }
                DirectoryInfo dir = new DirectoryInfo(this.SavePicPath);
                FileInfo[] files = dir.GetFiles();
                ArrayList names = new ArrayList();
                foreach (FileInfo file in files)
                {
                    if (!(this.StrIsNum(Path.GetFileNameWithoutExtension(file.Name)) && (Path.GetExtension(file.Name).ToLower() == ("." + SysSetInfo.SysUserSetInfo.Options.PicFormat.ToLower()))))
                    {
                        continue;
                    }
                    names.Add(Path.GetFileNameWithoutExtension(file.Name));
                }
                // ArrayList.Sort compares these names as strings, so the last entry is the largest
                // number only when names have equal length, as the five-digit names written here
                // do.
                names.Sort();
                if (names.Count > 0)
                {
                    int last = Convert.ToInt32(names[names.Count - 1]);
                    // Pads on the left and keeps the last five characters. For example, a highest
                    // name of 00012 gives 12, then 0000013, then 00013.
                    string number = "00000" + Convert.ToString(last + 1);
                    number = number.Substring(number.Length - 5, 5);
                    fileName = this.SavePicPath + @"\" + number + "." + SysSetInfo.SysUserSetInfo.Options.PicFormat;
                }
                else
                {
                    fileName = this.SavePicPath + @"\00000." + SysSetInfo.SysUserSetInfo.Options.PicFormat;
                }
                int result = UFun_Dll.CapPic(fileName);
                if (result == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Stops at the first character outside 0 to 9, so i reaches the string length only when
        /// every character is a digit. An empty string returns true.
        /// </summary>
        private bool StrIsNum(string s)
        {
            int i = 0;
            while (i < s.Length)
            {
                char ch = Convert.ToChar(s.Substring(i, 1));
                if (((ch < '0') || (ch > '9')))
                {
                    break;
                }
                i++;
            }
            if (i == s.Length)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Copies a PlayerHandler holding the handle into newly allocated unmanaged memory and
        /// passes that pointer to the engine, whereas the constructor passes a window handle
        /// directly.
        /// </summary>
        internal void SetPlayerHandle(IntPtr intPtr)
        {
            UPubRecord.PlayerHandler handler = new UPubRecord.PlayerHandler();
            handler.FrmHandle = intPtr;
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(UPubRecord.PlayerHandler)));
            Marshal.StructureToPtr(handler, ptr, false);
            UFun_Dll.SetPlayerHandle(ptr);
        }

        /// <summary>
        /// Times below 1 are raised to 1. When not playing, it starts the engine at 0 and waits 50
        /// ms before the seek.
        /// </summary>
        public void FindTimePlay(int start_time)
        {
            if (start_time < 1)
            {
                start_time = 1;
            }
            if (!IsPlaying)
            {
                UFun_Dll.StartPlay(0);
                Thread.Sleep(50);
            }
            UFun_Dll.FindTimePlay(start_time);
        }

        internal void CropFlim()
        {
            UFun_Dll.CropFlim();
        }

        /// <summary>
        /// With ChangeVideo set, it stops any playback and starts again from 0. Otherwise it acts
        /// as a toggle: pause if playing, start from 0 if not. The boolean results are ignored.
        /// </summary>
        internal void PlayAction()
        {
            if (this.FISChangeVideo)
            {
                if (IsPlaying)
                {
                    this.StopPlay(1);
                }
                this.StartPlay(0);
            }
            else
            {
                if (IsPlaying)
                {
                    this.PausePlay();
                }
                else
                {
                    this.StartPlay(0);
                }
            }
        }

        /// <summary>
        /// Same pattern as SetPlayerHandle: the crop handle is wrapped in a TCropHandle in
        /// unmanaged memory, and the pointer goes to the engine.
        /// </summary>
        internal void SetCropHandle(IntPtr Handle)
        {
            UPubRecord.TCropHandle cropHandle = new UPubRecord.TCropHandle();
            cropHandle.CropHandle = Handle;
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(UPubRecord.TCropHandle)));
            Marshal.StructureToPtr(cropHandle, ptr, false);
            UFun_Dll.SetCropHandle(ptr);
        }

        /// <summary>
        /// The crop-edge methods forward p unchanged, with no range check on this side.
        /// </summary>
        internal void LeftCropFlim(int p)
        {
            UFun_Dll.LeftCropFlim(p);
        }

        internal void UpCropFlim(int p)
        {
            UFun_Dll.UpCropFlim(p);
        }

        internal void RightCropFlim(int p)
        {
            UFun_Dll.RightCropFlim(p);
        }

        internal void BottomCropFlim(int p)
        {
            UFun_Dll.BottomCropFlim(p);
        }

        /// <summary>
        /// The aspect ratio text is passed to the engine as given.
        /// </summary>
        internal void SetPlayAspectRatio(string AspectRatio)
        {
            UFun_Dll.SetPlayAspectRatio(AspectRatio);
        }

        /// <summary>
        /// The effect and flip methods only forward to the engine and keep no state here.
        /// </summary>
        internal void NoEffectFlim()
        {
            UFun_Dll.NoEffectFlim();
        }

        internal void GrayFlim()
        {
            UFun_Dll.GrayFlim();
        }

        internal void EmbossFlim()
        {
            UFun_Dll.EmbossFlim();
        }

        internal void OldFlim()
        {
            UFun_Dll.OldFlim();
        }

        internal void HoriFlipFlim()
        {
            UFun_Dll.HoriFlipFlim();
        }

        internal void VertFlipFlim()
        {
            UFun_Dll.VertFlipFlim();
        }

        internal void NoFlipFlim()
        {
            UFun_Dll.NoFlipFlim();
        }

        /// <summary>
        /// Brightness, contrast and saturation values are forwarded without clamping.
        /// </summary>
        internal void SetBrightness(int p)
        {
            UFun_Dll.SetBrightness(p);
        }

        internal void SetContrast(int p)
        {
            UFun_Dll.SetContrast(p);
        }

        internal void SetSaturation(int p)
        {
            UFun_Dll.SetSaturation(p);
        }
    }
}
