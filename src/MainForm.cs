/*
 * Main window of a video converter: it gathers input files into a playlist, plays the selected
 * item, and runs conversion on a worker thread. Files picked in a dialog or found in a folder are
 * probed by the native GetInputFileInfo, and only those it accepts are added to playListView.
 * Conversion starts on a new thread from StartConverterBtn_Click. Custom window messages, handled
 * in DefWndProc, then move the list and the buttons through session begin, file begin, progress,
 * file end and session done. Stop requests reach the worker only through the static UPubRecord
 * stop flags. Settings in SysSetInfo.SysUserSetInfo are read at startup, changed by handlers, and
 * saved when the form closes.
 */
using System;
using System.IO;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using VideoConVerterApp.Convercer;
using VideoConVerterApp.CustContrls;
using VideoConVerterApp.Public;
using System.Runtime.InteropServices.ComTypes;


namespace VideoConVerterApp
{
	public partial class MainForm : Form
    {

        /// <summary>
        /// Player bound to MainPlayPanel. It is created in MainForm_Load, so it is null until Load
        /// has run, and every handler that touches it needs Load to have happened first.
        /// </summary>
        public VideoPlay SetVideoPlay = null;
 

        #region 窗体加载

        /// <summary>
        /// Win32 message and command values. WM_SIZE drives the fade-in and the hiding on minimize,
        /// and the last three start a window move by dragging the borderless form.
        /// </summary>
        private const int WM_SIZE = 0x0005;
        private const int SIZE_RESTORED = 0;
        private const int SIZE_MINIMIZED = 1;
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MOVE = 0xF010;
        private const int HTCAPTION = 0x0002;

        /// <summary>
        /// Message numbers handled in DefWndProc. Each must equal the number used by the code that
        /// posts to this window, or its case is never reached and the message falls through to the
        /// base handler.
        /// </summary>
        private const int UM_FINALREPORT = 1124;
        private const int UM_SESSIONDONE = 1125;
        private const int UM_SESSIONBEGIN = 1126;
        private const int UM_FILEBEGIN = 1127;
        private const int UM_OCCUPY = 2124;
        private const int UM_PLAY_VIDEO = 3124;

        /// <summary>
        /// Enabled states of the Add, Edit and Clip buttons, saved at UM_SESSIONBEGIN and restored
        /// at UM_SESSIONDONE. This gives back the selection-dependent state that held before
        /// conversion began.
        /// </summary>
        private bool AddFileBtnEna;
        private bool EditBtnEna;
        private bool ClipBtnEna;

        
        /// <summary>
        /// A new delegate and a new Thread are built on every start, and ConvertWorkThread always
        /// points at the most recent one.
        /// </summary>
        private ThreadStart entryPoint;
        
        private Thread ConvertWorkThread;

        /// <summary>
        /// True while the mouse is held on play_Bar. Position reports are ignored during this time,
        /// so the knob does not jump away from where the user is dragging it.
        /// </summary>
        private bool ISTrackDown = false;
        bool InitFirst = true;

        /// <summary>
        /// Handle captured on the UI thread. The worker receives this copy instead of reading the
        /// Handle property from another thread.
        /// </summary>
        IntPtr MainHandle = IntPtr.Zero;

        /// <summary>
        /// Seek target in the same units as play_Bar.VideoDuration. The player reports minutes and
        /// seconds, which DefWndProc converts to seconds.
        /// </summary>
        int NowTime = 0;

        public MainForm()
		{
			InitializeComponent();

			Fun.SetRangFrm(this,true);

			Fun.ChangLang(this, "");
            // Copies the saved skin and language choices into the shared UConut.ElementObject, and
            // registers this form as the active one.
            UConut.ElementObject.SelSkin = SysSetInfo.SysUserSetInfo.Options.SkinStr;
            UConut.ElementObject.CurrLangStr = SysSetInfo.SysUserSetInfo.Options.LangStr;
			UConut.ElementObject.ActiveFrm = this;
            // Every visible control is reparented onto MainImage. In WinForms a transparent
            // background shows the parent, so the buttons and labels draw over the picture box
            // image rather than over the bare form.
            ExitBtn.Parent = MainImage;
            MinBtn.Parent = MainImage;
            HelpBtn.Parent = MainImage;
            FileBtn.Parent = MainImage;
            MenuEditBtn.Parent = MainImage;
            Purchase_Btn.Parent = MainImage;
            Regist_Btn.Parent = MainImage;
            Help_Btn.Parent = MainImage;
            AddFileBtn.Parent = MainImage;
            ClipBtn.Parent = MainImage;
            EditBtn.Parent = MainImage;
            OptionBtn.Parent = MainImage;
            PlayBtn.Parent = MainImage;
            StopBtn.Parent = MainImage;
            PrePlayBtn.Parent = MainImage;
            NextPlayBtn.Parent = MainImage;
            CaptureBtn.Parent = MainImage;
            OpenPicBtn.Parent = MainImage;
            SelPahtBtn.Parent = MainImage;
            OpenOutPathBtn.Parent = MainImage;
            StartConverterBtn.Parent = MainImage;
            play_Bar.Parent = MainImage;
            // Raises the bar above its new siblings on MainImage so that overlapping controls do
            // not hide it.
            play_Bar.BringToFront();
            OutPathLab.Parent = MainImage;
            playListView.Parent = MainImage;
            OutPahtTextLab.Parent = MainImage;
            playListView.BackColor = Color.Transparent;
            TutorialImg.Parent = MainImage;
            TutorialImg.BackColor = Color.Transparent;


            MainHandle=this.Handle;

            // When IsRegist is 0, the register and purchase entries and buttons are hidden.
            // StartConverterBtn_Click also skips the registration dialog in that case.
            if (ReleaseInfo.IsRegist==0)
            {
                registToolStripMenuItem.Visible = false;
                toolStripSeparator1.Visible = false;
                toolStripMenuItem8.Visible = false;
                Regist_Btn.Visible = false;
                Purchase_Btn.Visible = false;
            }

            // Play and the Edit menu button stay disabled until playListView_IsNull reports a
            // non-empty list.
            PlayBtn.Enabled = false;
            MenuEditBtn.Enabled = false;

        }


        /// <summary>
        /// Only the default case calls the base handler. Every case listed here consumes its
        /// message, so adding a case means the base class never sees that message.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_SIZE:
                    {
                        // WParam carries the resize kind. A restore starts the StartTimer fade-in,
                        // and a minimize makes the form fully transparent, which pairs with
                        // MinBtn_Click.
                        switch (m.WParam.ToInt32())
                        {
                            case SIZE_RESTORED:
                                StartTimer.Enabled = true;
                                break;
                            case SIZE_MINIMIZED:
                                this.Opacity = 0;
                                break;
                        }
                        break;
                    }

                case UM_PLAY_VIDEO:
                    {
                        // WParam points to a PlayingReport. It is marshaled before the drag check,
                        // and then dropped if the user is dragging.
                        UPubRecord.PlayingReport pr = (UPubRecord.PlayingReport)Marshal.PtrToStructure(m.WParam, typeof(UPubRecord.PlayingReport));

                        if (ISTrackDown)
                            return;

                        // Position in seconds, for example 2 min 5 s gives 2*60+5 = 125. It is
                        // written only when it differs from the bar's current value.
                        if (play_Bar.NowTime != pr.current_m * 60 + pr.current_s)
                            play_Bar.SampleTime = pr.current_m * 60 + pr.current_s;


                        // A flags value of 1 resets everything to the not-playing state: the
                        // toggle is off, and Stop and the seek bar are disabled.
                        if (pr.flags == 1)
                        {
                            SetVideoPlay.IsPlaying = false;
                            PlayBtn.BtnState = false;
                            StopBtn.Enabled = false;
                            play_Bar.Enabled = false;

                        }
                        break;
                    }


                case UM_SESSIONBEGIN:
                    {
                        // Converting is set before StartConverter runs, so the list already counts
                        // as converting when its conversion start runs.
                        playListView.Converting = true;
                        playListView.StartConverter();

                        // The states are snapshot before anything is disabled. Reading them after
                        // the lines below would save false and leave the buttons disabled after
                        // the session.
                        AddFileBtnEna = AddFileBtn.Enabled;
                        EditBtnEna = EditBtn.Enabled;
                        ClipBtnEna = ClipBtn.Enabled;

                        AddFileBtn.Enabled = false;
                        // The chained assignments disable one menu item and one button per line;
                        // all four end up false.
                        ClipMenuItem.Enabled = EditBtn.Enabled = false;
                        EditMenuItem.Enabled = ClipBtn.Enabled = false;
                        PlayBtn.Enabled = false;
                        StopBtn.Enabled = false;
                        PrePlayBtn.Enabled = false;
                        NextPlayBtn.Enabled = false;

                        laodFouldToolStripMenuItem.Enabled = false;
                        laodFileToolStripMenuItem.Enabled = false;

                        deleteToolStripMenuItem.Enabled = false;
                        deleteAllToolStripMenuItem.Enabled = false;

                        break;
                    }

                case UM_FILEBEGIN:
                    {
                        // LParam points to the structure for the file now starting. Its Name and
                        // the WParam value go to ConItem so the list can mark that entry.
                        UPubRecord.TCurrentConvertVideo cvnew = (UPubRecord.TCurrentConvertVideo)Marshal.PtrToStructure(m.LParam, typeof(UPubRecord.TCurrentConvertVideo));

                        playListView.ConItem(cvnew.Name, (int)m.WParam);

                        break;
                    }
                case UM_FINALREPORT:
                    {

                        // A nonzero WParam is an error code, turned into text by getErrorInfo and
                        // shown. Processing goes on, so the item is still closed in the list
                        // below.
                        if (((int)m.WParam) != 0)
                        {
                            string mess = VideoConVerterApp.UFun_Dll.getErrorInfo((int)m.WParam, string.Empty, 1);

                            ShowMessage.MsgBox.Show("Error", mess, ShowMessage.PicType.right, MessageBoxButtons.OK);

                        }

                        UPubRecord.TCurrentConvertVideo cvnew = (UPubRecord.TCurrentConvertVideo)Marshal.PtrToStructure(m.LParam, typeof(UPubRecord.TCurrentConvertVideo));

                        // StopSign is 0 unless the user pressed stop (set in
                        // StartConverterBtn_Click). It chooses whether the item ends as finished
                        // or as stopped.
                        if (UPubRecord.G_NConvertTaskStopSign == 0)
                            playListView.ConItemFinish(cvnew.Name);
                        else
                            playListView.ConItemFinishStop(cvnew.Name);

                        break;
                    }

                case UM_SESSIONDONE:
                    {
                        // Aborts the worker started in StartConverterBtn_Click, so this case
                        // relies on that thread having been created.
                        ConvertWorkThread.Abort();

                        playListView.EndConverter();

                        // Puts the toggle back in its off state, so the next click takes the start
                        // path again.
                        StartConverterBtn.BtnState = false;

                        // Add, Edit and Clip come back from the snapshot. Play, Stop, Previous and
                        // Next are enabled without condition.
                        AddFileBtn.Enabled = AddFileBtnEna;
                        EditMenuItem.Enabled = EditBtn.Enabled = EditBtnEna;
                        ClipMenuItem.Enabled = ClipBtn.Enabled = ClipBtnEna;
                        PlayBtn.Enabled = true;
                        StopBtn.Enabled = true;
                        PrePlayBtn.Enabled =true;
                        NextPlayBtn.Enabled = true;


                        laodFouldToolStripMenuItem.Enabled = true;
                        laodFileToolStripMenuItem.Enabled = true;

                        deleteToolStripMenuItem.Enabled = true;
                        deleteAllToolStripMenuItem.Enabled = true;



                        break;
                    }

                case UM_OCCUPY:
                    {

                        // WParam points to a progress report. The UI thread then sleeps 200 ms
                        // before the list receives TotalConvertedTime, and it sleeps like this on
                        // every progress message.
                        UPubRecord.TProgressReport prt = (UPubRecord.TProgressReport)Marshal.PtrToStructure(m.WParam,
                                                        typeof(UPubRecord.TProgressReport));
                        Thread.Sleep(200);
                        playListView.ItemProgress(prt.TotalConvertedTime);
                        break;
                    }



                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }


        //主窗体淡入
		private void StartTimer_Tick(object sender, System.EventArgs e)
		{
            
			// Each tick adds 0.5, so starting from the 0 set on minimize it goes 0 to 0.5 to 1,
			// and the timer stops on the second tick.
			this.Opacity+=0.5;
			if (this.Opacity == 1)
            {
                (sender as System.Windows.Forms.Timer).Enabled = false;
				if (InitFirst)
				{
					InitFirst = false;
				}
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {

            // The label is the working copy of the output path: SelPahtBtn_Click and
            // OpenPathBtn_Click read it.
            OutPahtTextLab.Text = SysSetInfo.SysUserSetInfo.OutPutPath;

            #region proFiles
            // The three profile paths are assigned before IniPro is called.
            playListView.proFiles1.ProIconXMLPath = Application.StartupPath + "\\skins\\ProfileIcons.xml";
            playListView.proFiles1.ProMainXMLPath =  Application.StartupPath + "\\Group.xml";
            playListView.proFiles1.ProSubXMLPath = Application.StartupPath + "\\profile";
            
            playListView.IniPro();
            #endregion

            // The player is bound to the panel and then to this window's handle. SetMainFrmPlay
            // repeats the same two calls after the clip and edit dialogs.
            SetVideoPlay = new VideoPlay(MainPlayPanel);
            SetVideoPlay.InitPlay(MainPlayPanel, 0);
            SetVideoPlay.SetPlayerHandle(this.Handle);

            (playListView.proFiles1.Profilesform.CustBtn as Button).Click += new EventHandler(CustBtn_Click);


            // Replaces the designer filter. Entries alternate as a description and then its
            // pattern, and the first pair lists every format together, so it is the default
            // choice.
            OpenVideoDialog.FileName = "";
            OpenVideoDialog.Filter = "All Supported Video Formats(*.3g2;*.3gp;*.asf;*.mov;*.vob;*.mpg;*.asf;*.wmv;*.flv;*.avi;*.rm;" +
                                                    "*rmvb;*.mp4;*.aac;*.ac3;*.aiff;*.amr;*.ape;*.flac;*.mp3;*.mp2;*.wav;" +
                                                    "*.mka;*.ra;*.ogg;*.mkv;*.mts;*.m2ts;*.tp;*.ts;*.mxf;*.mod;*.tod;*.f4v)" +
                                                    "|*.3g2;*.3gp;*.asf;*.mov;*.vob;*.mpg;*.asf;*.wmv;*.flv;*.avi;*.rm;" +
                                                    "*rmvb;*.mp4;*.aac;*.ac3;*.aiff;*.amr;*.ape;*.flac;*.mp3;*.mp2;*.wav;" +
                                                    "*.mka;*.ra;*.ogg;*.mkv;*.mts;*.m2ts;*.tp;*.ts;*.mxf;*.mod;*.tod;*.f4v" +
                                                    "|Mobile iPhone 3GP files(*.3gp;*.3g2)" +
                                                    "|*.3gp;*.3g2|Quich Time Files(*.mov)" +
                                                    "|*.mov" +
                                                    "|DVD VOB Files(*.vob)" +
                                                    "|*.vob" +
                                                    "|MPG/MPEG2(*.mpg)" +
                                                    "|*.mpg" +
                                                    "|Windows Media Video(*.asf;*.wmv)" +
                                                    "|*.asf;*.wmv" +
                                                    "|Flash Video Files(*.flv)" +
                                                    "|*.flv" +
                                                    "|Windows AVI Video Files(*.avi)" +
                                                    "|*.avi" +
                                                    "|Real Meadia Files(*.rm;*rmvb)" +
                                                    "|*.rm;*rmvb" +
                                                    "|MPEG4 Files(*.mp4)" +
                                                    "|*.mp4" +
                                                    "|Music Files(*.aac;*.ac3;*.aiff;*.amr;*.ape;*.flac;*.mp3;*.mp2;*.wav;" +
                                                    "*.mka;*.ra;*.ogg)" +
                                                    "|*.aac;*.ac3;*.aiff;*.amr;*.ape;*.flac;*.mp3;*.mp2;*.wav;" +
                                                    "*.mka;*.ra;*.ogg";

            // The list starts hidden. AddFileBtn_Click shows it, and playListView_IsNull hides it
            // again when it becomes empty.
            playListView.Visible = false;

        }
        #endregion


        #region ---- 事件
        //主界面拖动
        private void MainImage_MouseDown(object sender, MouseEventArgs e)
		{
            // Releasing capture and sending SC_MOVE+HTCAPTION (0xF010+0x0002) lets the system move
            // the borderless window for as long as the left button is held.
            if (e.Button == MouseButtons.Left)
			{
				UConut.ReleaseCapture();
				UConut.SendMessage(this.Handle,WM_SYSCOMMAND,SC_MOVE+HTCAPTION,0);
			}
		}

		private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
		{
            // When LinkID is set, it is appended to the page address as a "#from=" fragment. The
            // support and homepage handlers below follow the same rule.
            if (ReleaseInfo.LinkID != "")
                System.Diagnostics.Process.Start("Iexplore.exe", ReleaseInfo.ProductHelp + "#from=" + ReleaseInfo.LinkID);
            else
                System.Diagnostics.Process.Start("Iexplore.exe", ReleaseInfo.ProductHelp);
		}

		private void supportToolStripMenuItem1_Click(object sender, EventArgs e)
		{
            if (ReleaseInfo.LinkID != "")
                System.Diagnostics.Process.Start("Iexplore.exe", ReleaseInfo.SupportURL + "#from=" + ReleaseInfo.LinkID);
            else
                System.Diagnostics.Process.Start("Iexplore.exe", ReleaseInfo.SupportURL);
		}

		private void homepageToolStripMenuItem_Click(object sender, EventArgs e)
		{
            if (ReleaseInfo.LinkID != "")
                System.Diagnostics.Process.Start("Iexplore.exe", ReleaseInfo.ProductPage + "#from=" + ReleaseInfo.LinkID);
            else
                System.Diagnostics.Process.Start("Iexplore.exe", ReleaseInfo.ProductPage);
		}

		private void updateProductToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			// Launches the updater next to the executable through ShellExecute, with the release
			// address, plus the LinkID fragment when present, as its argument and the startup
			// folder as its working directory.
			string updateprocess = Application.StartupPath + @"\daltavik.Update.exe";


            if (ReleaseInfo.LinkID != "")
                UConut.ShellExecute(this.Handle, "open", updateprocess, ReleaseInfo.ReleaseURL + "#from=" + ReleaseInfo.LinkID, Application.StartupPath, 1);
            else
                UConut.ShellExecute(this.Handle, "open", updateprocess, ReleaseInfo.ReleaseURL ?? "", Application.StartupPath, 1);
		}

		private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			About about = new About();
			about.ShowDialog();
		}

		private void toolStripMenuItem8_Click(object sender, EventArgs e)
		{
            // Opens the purchase address that BuyInfo builds from ReleaseInfo.IsR.
            System.Diagnostics.Process.Start("Iexplore.exe", BuyInfo.getBuyNowUrl(ReleaseInfo.IsR));
		}

		private void registToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Regist objOpenPage = new Regist();
            // The dialog receives this form through objFrequency before it is shown.
            objOpenPage.objFrequency = this;
			objOpenPage.ShowDialog();
		}


		private void ExitBtn_Click(object sender, System.EventArgs e)
		{
			// Closing the main form ends the program and raises FormClosed, which saves the
			// settings; Mono's Application.Exit does not raise it.
			Close();
		}
		private void MinBtn_Click(object sender, EventArgs e)
		{
			// Making the form transparent before minimizing means that the restore, handled as
			// WM_SIZE SIZE_RESTORED, fades it back in through StartTimer.
			this.Opacity = 0;
			this.WindowState = FormWindowState.Minimized;
		}

		private void MenuBtn_Click(object sender, EventArgs e)
		{
			// The cursor position is converted to the button's client coordinates, so the menu
			// opens where the click happened. The File and Edit menu buttons do the same.
			contextMenuStrip1.Show(sender as XuImageButton,(sender as XuImageButton).PointToClient(Cursor.Position).X,(sender as XuImageButton).PointToClient(Cursor.Position).Y);
        }

        private void FileBtn_Click(object sender, EventArgs e)
        {
            FileMenuStrip.Show(sender as XuImageButton, (sender as XuImageButton).PointToClient(Cursor.Position).X, (sender as XuImageButton).PointToClient(Cursor.Position).Y);
        }
 


        private void SelPahtBtn_Click(object sender, EventArgs e)
        {
            // Opens the dialog on the current path, unless the label is empty.
            if (OutPahtTextLab.Text != "")
                SelectPathDialog.SelectedPath = OutPahtTextLab.Text;
            DialogResult resulte = SelectPathDialog.ShowDialog();
            if (resulte == DialogResult.OK)
            {
                // Updates both the label and the setting. The setting is written to disk only when
                // the form closes.
                OutPahtTextLab.Text = SelectPathDialog.SelectedPath;
                SysSetInfo.SysUserSetInfo.OutPutPath = SelectPathDialog.SelectedPath;
            }
        }

        private void OpenPathBtn_Click(object sender, EventArgs e)
        {
            // Does nothing when no path is set or the folder does not exist.
            if(OutPahtTextLab.Text=="")
                return;
            if (System.IO.Directory.Exists(OutPahtTextLab.Text))
            {
                System.Diagnostics.Process.Start("explorer.exe", OutPahtTextLab.Text);
            }
        }


        private void OpenPicBtn_Click(object sender, EventArgs e)
        {
            // The snapshot folder opens only if it exists. Nothing creates it here.
            if (System.IO.Directory.Exists(SysSetInfo.SysUserSetInfo.Options.SnapShotDir))
            {
                System.Diagnostics.Process.Start("explorer.exe", SysSetInfo.SysUserSetInfo.Options.SnapShotDir);
            }
        }

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OptionBtn_Click(object sender, EventArgs e)
        {
            // The options dialog receives this form.
            OptionForm options = new OptionForm(this);
            options.ShowDialog();
        }

        private void ClipBtn_Click(object sender, EventArgs e)
        {
            // Playback is stopped and the player panel hidden while the modal clip dialog is open.
            StopBtn_Click(null, null);
            MainPlayPanel.Visible = false;
            ClipForm clip = new ClipForm(playListView.SelItem.VideoTimeLength, this, playListView.SelItem.StartTime, playListView.SelItem.EndTime);
            CustContrls.PlayListItem playselItem =null;
            // For a clip group the group node is used, whether the group itself or one of its
            // segments was selected. Every existing segment under it is loaded into the dialog,
            // with the group's full length as its range.
            if (playListView.SelItem.ClipItem)
            {
                if (playListView.SelItem.IsItemGroup)
                {
                    playselItem = playListView.SelItem;
                }
                else
                {
                    playselItem = playListView.SelItem.NodeParent;
                }
                foreach (CustContrls.PlayListItem pitem in playListView.ItemList)
                {
                    if (pitem.NodeParent == playselItem)
                        clip.AddItem(pitem.VideoName, pitem.StartTime, pitem.EndTime, pitem.NodeParent.VideoTimeLength);
                }

            }
            else
                playselItem = playListView.SelItem;

            DialogResult re = clip.ShowDialog();
            if (re == DialogResult.OK)
            {
                // Returned segments replace TempClipList and become the group's clips. A segment
                // with no positive length is widened to one unit, so start 30 and end 30 become 30
                // to 31.
                if (clip.clibListView.Panellist.Count > 0)
                {
                    playListView.TempClipList.Clear();
                    foreach (ClipItem item in clip.clibListView.Panellist)
                    {
                        if (item.EndTime - item.StartTime <= 0)
                            playListView.AddClipItems(item.SegmentNameLab.Text, item.StartTime, item.StartTime + 1);
                        else
                            playListView.AddClipItems(item.SegmentNameLab.Text, item.StartTime, item.EndTime);
                    }
                    playListView.AddClItem(playselItem);
                }
                else
                {
                    // With no segments, the dialog's single range trims the selected item itself,
                    // with the same one-unit minimum.
                    playselItem.StartTime = clip.StartTime;
                    if (clip.EndTime - clip.StartTime <= 0)
                        playselItem.EndTime = clip.StartTime + 1;
                    else
                        playselItem.EndTime = clip.EndTime;
                }

            }
            // The panel is shown again and the player is bound again to it and to this window.
            MainPlayPanel.Visible = true;
            SetMainFrmPlay();
        }

        private void EditBtn_Click(object sender, EventArgs e)
        {
            StopBtn_Click(null, null);
            MainPlayPanel.Visible=false;
            EditForm Edit = new EditForm(playListView.SelItem,this);
            Edit.ShowDialog();
            // The modal form is disposed by hand once it has been shown.
            Edit.Dispose();
            MainPlayPanel.Visible = true;
            SetMainFrmPlay();
        }

        #endregion

        #region ----- 开始转换

        /// <summary>
        /// Runs on the worker thread. The ConverterThread object is not kept, and the thread ends
        /// when its constructor returns.
        /// </summary>
        private void EntryPointMethod()
        {
            new ConverterThread(this,MainHandle);
        }

       //开始转换
        private void StartConverterBtn_Click(object sender, EventArgs e)
        {
            // If the output folder is missing, it is created along with its Picture subfolder. A
            // folder that already exists is left as it is.
            string OutPath = SysSetInfo.SysUserSetInfo.OutPutPath;
            if (!System.IO.Directory.Exists(OutPath))
            {
                System.IO.Directory.CreateDirectory(OutPath);
                System.IO.Directory.CreateDirectory(OutPath+"\\Picture");
            }


            try
            {
                // BtnState true takes the start path and false the stop path.
                if (StartConverterBtn.BtnState)
                {
                    // The stop flags are reset before a new worker starts.
                    UPubRecord.G_NConvertTaskStopAll = 0;
                    UPubRecord.G_NConvertTaskStopSign = 0;
                    
                    if (ReleaseInfo.IsRegist == 0)
                    {
                        entryPoint = new ThreadStart(this.EntryPointMethod);
                        ConvertWorkThread = new Thread(entryPoint);
                        ConvertWorkThread.Start();
                    }
                    else
                    {
                        Regist objOpenPage = new Regist();
                        objOpenPage.objFrequency = this;
                        DialogResult resultR = objOpenPage.ShowDialog();
                        if (resultR == DialogResult.OK)
                        {
                            entryPoint = new ThreadStart(this.EntryPointMethod);
                            ConvertWorkThread = new Thread(entryPoint);
                            ConvertWorkThread.Start();
                        }
                        else
                            StartConverterBtn.BtnState = false;
                    }


                }
                else
                {
                    // Both flags are set to 1. StopSign makes UM_FINALREPORT mark the current item
                    // as stopped rather than finished.
                    UPubRecord.G_NConvertTaskStopAll = 1;
                    UPubRecord.G_NConvertTaskStopSign = 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            
        }
        #endregion

        #region ----- 自定义
        /// <summary>
        /// Fills the Customize tree: one node per profile menu, with its icon cut from the shared
        /// image, and child nodes for its profiles. On OK the temporary menu and profile lists are
        /// rebuilt from the tree, and then the profile form is repopulated.
        /// </summary>
        private void CustBtn_Click(object sender, EventArgs e)
        {
            Customize cus = new Customize(playListView.proFiles1.Profilesform.OldSubTag);
            cus.treeView1.Nodes.Clear();
            cus.imageList1.Images.Clear();
            // Icons are added in the same order as the nodes, so counter i is both the image index
            // and the selected-image index of each menu node.
            int i = 0;
            foreach (ProFile.Controls.ProFiles.ProFileMenu item in playListView.proFiles1.ProFileMenuRList)
            {
                #region 占时头像
                Rectangle rect = playListView.proFiles1.MenuIconsList[item.icon];
                Bitmap image = Profile.ImageHelper.getImageFromImageFile(playListView.proFiles1.MenuIconsImage
                    , rect.X, rect.Y, rect.Width, rect.Height);
                cus.imageList1.Images.Add(item.id.ToString(), image);
                #endregion

                TreeNode node = cus.treeView1.Nodes.Add(item.id.ToString(), item.title, i);
                node.Tag = item;
                node.SelectedImageIndex = i;
                node.StateImageIndex = 0;

                i++;

                foreach (ProFile.Controls.ProfilesForm.ProfileIcon obj in playListView.proFiles1.FileSubRList(item.id))
                {
                    ProFile.Controls.ProfilesForm.ProfileIcon mitem = obj;
                    TreeNode pNode = node.Nodes.Add("", mitem.Name, -2);
                    pNode.Tag = mitem;
                    pNode.ImageKey = "无";
                    pNode.SelectedImageKey = "无";

                    pNode.StateImageIndex = 0;

                    // A profile matching SubTag is checked here, and the test below checks it
                    // again.
                    if (mitem.Id == cus.SubTag)
                    {
                        pNode.Checked = true;
                        pNode.StateImageIndex = 1;
                        node.StateImageIndex = 1;
                        cus.CheckNodes(pNode);
                    }


                    // Children both set and clear their parent's state index, so the parent ends
                    // up with the value written by its last child.
                    if (playListView.proFiles1.TempProFileSubRList.Contains(mitem) || mitem.Id == cus.SubTag)
                    {
                        pNode.Checked = true;
                        pNode.StateImageIndex = 1;
                        node.StateImageIndex = 1;
                        cus.CheckNodes(pNode);
                    }
                    else
                    {
                        pNode.Checked = false;
                        pNode.StateImageIndex = 0;
                        node.StateImageIndex = 0;
                        cus.CheckNodes(pNode);
                    }
                }
            }
            
            cus.ShowDialog();
            if (cus.DialogResult == DialogResult.OK)
            {
                playListView.proFiles1.TempProFileMenuRList.Clear();
                playListView.proFiles1.TempProFileSubRList.Clear();

                foreach (TreeNode node in cus.treeView1.Nodes)
                {
                    // A menu is kept if it is checked or has state image index 2.
                    if (node.Checked || node.StateImageIndex == 2)
                        playListView.proFiles1.TempProFileMenuRList.Add((ProFile.Controls.ProFiles.ProFileMenu)node.Tag);

                    foreach (TreeNode pNode in node.Nodes)
                    {
                        ProFile.Controls.ProfilesForm.ProfileIcon mitem = (ProFile.Controls.ProfilesForm.ProfileIcon)pNode.Tag;
                        // A profile is kept if it is checked, if it is the current SubTag, or if a
                        // top-level playlist item uses it. In the last two cases its menu is added
                        // even when that menu is unchecked.
                        if (pNode.Checked || mitem.Id == cus.SubTag || LookNode(mitem.Id))
                        {
                            playListView.proFiles1.TempProFileSubRList.Add(mitem);

                            if (mitem.Id == cus.SubTag || LookNode( mitem.Id))
                            {
                                if (!playListView.proFiles1.TempProFileMenuRList.Contains((ProFile.Controls.ProFiles.ProFileMenu)node.Tag))
                                    playListView.proFiles1.TempProFileMenuRList.Add((ProFile.Controls.ProFiles.ProFileMenu)node.Tag);
                            }
                        }
                    }
                }

                // The profile form is rebuilt in this order: clear it, then add the menus, then
                // the profiles.
                playListView.proFiles1.Profilesform.ItemsClear();
                playListView.proFiles1.AddProMain();
                playListView.proFiles1.AddSub();

            }
            // A dialog is not disposed on close, whether OK or Cancel closed it.
            cus.Dispose();

        }

        /// <summary>
        /// Returns true when any top-level item (one with no NodeParent) uses profile id p. For an
        /// empty list it returns false.
        /// </summary>
        bool LookNode(int p)
        {
            foreach(CustContrls.PlayListItem item in playListView.ItemList)
            {
                if (item.VideoConverterTypeId == p && item.NodeParent == null)
                    return true;
            }
            return false;
        }
        #endregion 

        #region 增加文件AddFileBtn_Click
        private void Help_Btn_Click(object sender, EventArgs e)
        {

        }

        private void AddFileBtn_Click(object sender, EventArgs e)
        {
           
            DialogResult re = OpenVideoDialog.ShowDialog();

                if (re == DialogResult.OK)
                {
                    try
                    {

                        // The list is shown before the files are added.
                        playListView.Visible = true;
                        foreach (string fileValue in OpenVideoDialog.FileNames)
                        {
                            // Each file name goes into a struct in unmanaged memory for the native
                            // probe, which returns 0 when it accepts the file.
                            UPubRecord.InputFileInfo inputFileInfo = new UPubRecord.InputFileInfo();
                            inputFileInfo.filename = fileValue;
                            IntPtr inputFileInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(UPubRecord.InputFileInfo)));
                            Marshal.StructureToPtr(inputFileInfo, inputFileInfoPtr, false);
                            if (VideoConVerterApp.UFun_Dll.GetInputFileInfo(inputFileInfoPtr)== 0)
                            {
                                // An accepted file's pointer is not freed here; it goes to
                                // AddItem. The first file uses the saved VideoTypeId, and later
                                // files take the type of the last item in the list.
                                if(playListView.ItemList.Count==0)
                                    playListView.AddItem(SysSetInfo.SysUserSetInfo.VideoTypeId, inputFileInfoPtr);
                                else
                                    playListView.AddItem(playListView.ItemList[playListView.ItemList.Count-1].VideoConverterTypeId, inputFileInfoPtr);
                            }
                            else
                                Marshal.FreeHGlobal(inputFileInfoPtr);

                        }
                        }

                    catch (Exception ex)
                    {

                        // An exception ends the loop, so the files after the failing one are not
                        // added.
                        MessageBox.Show(ex.ToString());
                    }
                }


            }


		#endregion

        #region ---- 结束保存数据
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Writes the settings changed during the session, such as OutPutPath and VideoTypeId.
            SysSetInfo.SaveSetup();

        }
        #endregion





        private void playListView_ChangItem(object sender)
        {
            CustContrls.PlayListItem SelItem = (CustContrls.PlayListItem)sender;
          
            // && binds before ||. Edit is enabled for a segment or group that is a clip item, or
            // for a plain top-level item; a group that is not a clip item gets neither button.
            if ((SelItem.IsItemGroup || SelItem.NodeParent != null) && SelItem.ClipItem || (SelItem.NodeParent == null && !SelItem.IsItemGroup))
            {
                EditBtn.Enabled = true;
                EditMenuItem.Enabled = true;
            }
            else
            {
                EditBtn.Enabled = false;
                EditMenuItem.Enabled = false;
            }

            if (SelItem.ClipItem || (SelItem.NodeParent == null && !SelItem.IsItemGroup))
            {
                ClipBtn.Enabled = true;
                ClipMenuItem.Enabled = true;
            }
            else
            {
                ClipBtn.Enabled = false;
                ClipMenuItem.Enabled = false;
            }

            // Changing the selection always stops playback and resets Play and Stop.
            this.SetVideoPlay.StopPlay(1);
                
            PlayBtn.BtnState = false;
            StopBtn.Enabled = false;

            int SelIndex = playListView.ItemList.IndexOf(SelItem);

            // The first item enables Next, the last enables Previous, and middle items enable
            // both. A single item has neither before nor after it, so both stay disabled.
            if (SelIndex == 0 && playListView.ItemList.Count > 1)
                this.NextPlayBtn.Enabled = true;
            else
                this.NextPlayBtn.Enabled = false;


            // If SelItem is not in the list, IndexOf gives -1 and both buttons stay disabled.
            if (SelIndex == playListView.ItemList.Count - 1 && SelIndex > 0)
                this.PrePlayBtn.Enabled = true;
            else
                this.PrePlayBtn.Enabled = false;

            if (SelIndex > 0 && SelIndex < playListView.ItemList.Count - 1)
            {
                this.PrePlayBtn.Enabled = true;
                this.NextPlayBtn.Enabled = true;
            }


        }

        //播放
        private void PlayBtn_Click(object sender, EventArgs e)
        {
            // A true BtnState means play was just requested, and false means pause.
            if (PlayBtn.BtnState)
            {
                    this.SetVideoPlay.SelPlayItem = playListView.SelItem;
                    int k = 0;
                    // A group that is not a clip item plays its segments in sequence, so the bar
                    // spans their total: segments of 60 and 45 give 105.
                    if (playListView.SelItem.IsItemGroup && !playListView.SelItem.ClipItem)
                    {
                        foreach (CustContrls.PlayListItem item in playListView.ItemList)
                        {
                            if (item.NodeParent == playListView.SelItem)
                                k += item.VideoTimeLength;
                        }
                            play_Bar.VideoDuration=k;
                     }
                    else
                        play_Bar.VideoDuration = playListView.SelItem.VideoTimeLength;
                    this.SetVideoPlay.StartPlay(1);
                    play_Bar.Enabled = true;
           
            }
            else
            {
                   this.SetVideoPlay.PausePlay();
                play_Bar.Enabled = false;
            }
            // Stop is enabled after both play and pause.
            StopBtn.Enabled = true;
        }

        private void StopBtn_Click(object sender, EventArgs e)
        {
            this.SetVideoPlay.StopPlay(1);
            PlayBtn.BtnState = false;
            StopBtn.Enabled = false;
            // The knob is moved back near the start.
            play_Bar.SampleTime = 1;
            play_Bar.Enabled = false;
        }


        private void CaptureBtn_Click(object sender, EventArgs e)
        {
            this.SetVideoPlay.CapPic();
        }

        private void PrePlayBtn_Click(object sender, EventArgs e)
        {
            int SelIndex = playListView.ItemList.IndexOf(playListView.SelItem);
            // MoveItemIndex goes one step up or down. The buttons are enabled only when that
            // neighbour exists.
            playListView.MoveItemIndex(SelIndex - 1);
        }

        private void NextPlayBtn_Click(object sender, EventArgs e)
        {
            int SelIndex = playListView.ItemList.IndexOf(playListView.SelItem);
            playListView.MoveItemIndex(SelIndex + 1);
        }

        private void play_Bar_MouseDown(object sender, MouseEventArgs e)
        {
            ISTrackDown = true;
            // Maps the press position to a time over the track, meaning the bar width minus the
            // knob image width; PlanBtnNol must hold an image. With duration 200, width 100 and a
            // knob 10 wide, a press at 45 gives 45*200/90 = 100, with integer division rounding
            // down.
            NowTime = (e.X * play_Bar.VideoDuration) / (play_Bar.Width - play_Bar.PlanBtnNol.Width);
        }

        private void play_Bar_MouseUp(object sender, MouseEventArgs e)
        {
            // The press position, or where a drag of the knob left it (ValueChang), is sought.
            // Clearing ISTrackDown lets position reports update the bar again.
            SetVideoPlay.FindTimePlay(NowTime);

            ISTrackDown = false;
        }

        private void play_Bar_ValueChang(int e)
        {
            // Dragging the knob overwrites the target worked out at press time.
            NowTime = e;
        }


        /// <summary>
        /// Internal so other forms in the assembly can call it. It repeats the binding done in
        /// MainForm_Load.
        /// </summary>
        internal void SetMainFrmPlay()
        {
            SetVideoPlay.InitPlay(MainPlayPanel, 0);
            SetVideoPlay.SetPlayerHandle(this.Handle);
        }
        #region --- 编辑
        private void MenuEditBtn_Click(object sender, EventArgs e)
        {
            EditConMenu.Show(sender as XuImageButton, (sender as XuImageButton).PointToClient(Cursor.Position).X, (sender as XuImageButton).PointToClient(Cursor.Position).Y);
        }

        private void laodFouldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult re = SelectPathDialog.ShowDialog();
            if (re == DialogResult.OK)
            {
                // Only the folder's own files are listed, not those in subfolders. A file goes to
                // the native probe only when IsSupportFormat returns 0.
                string[] tempstr = System.IO.Directory.GetFiles(SelectPathDialog.SelectedPath);
                foreach (string str in tempstr)
                {
                    if(UFun_Dll.IsSupportFormat(str)==0)
                    {
                    UPubRecord.InputFileInfo inputFileInfo = new UPubRecord.InputFileInfo();
                    inputFileInfo.filename = str;
                    IntPtr inputFileInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(UPubRecord.InputFileInfo)));
                    Marshal.StructureToPtr(inputFileInfo, inputFileInfoPtr, false);

                    if (VideoConVerterApp.UFun_Dll.GetInputFileInfo(inputFileInfoPtr) == 0)
                    {
                        // As in AddFileBtn_Click, except that an empty list starts with the fixed
                        // id 5000 instead of the saved type.
                        if (playListView.ItemList.Count == 0)
                            playListView.AddItem(5000, inputFileInfoPtr);
                        else
                            playListView.AddItem(playListView.ItemList[playListView.ItemList.Count - 1].VideoConverterTypeId, inputFileInfoPtr);
                    }
                    else
                        Marshal.FreeHGlobal(inputFileInfoPtr);
                }

                }
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            playListView.DelItem();
        }

        private void deleteAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the list and disables the Clip and Edit buttons. Their menu items are left
            // unchanged here.
            playListView.ItemClear();
            ClipBtn.Enabled = false;
            EditBtn.Enabled = false;
        }

        private void prepertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without a selection, no properties dialog opens.
            if (playListView.SelItem == null)
                return;

            PropertForm prf = new PropertForm();
                prf.mainform=this;
            prf.ShowDialog();
        }
        #endregion
        #region minje
        private void StartConverterBtn_MouseUp(object sender, MouseEventArgs e)
        {
        }

       


        /// <summary>
        /// A true argument means the list is empty. Convert, Play and the Edit menu button are
        /// disabled, and the list's visibility follows the convert button.
        /// </summary>
        private void playListView_IsNull(bool sender)
        {
            StartConverterBtn.Enabled = !sender;
                
            playListView.Visible = StartConverterBtn.Enabled;         
            PlayBtn.Enabled = !sender;          
            MenuEditBtn.Enabled = !sender;
        }

        //视频类型图片改变
        private void playListView_ThumImageChange(object sender, EventArgs e)
        {
            // The item's converter type becomes the saved default, which the next file added to an
            // empty list will use.
            CustContrls.PlayListItem item = (CustContrls.PlayListItem)sender;
            SysSetInfo.SysUserSetInfo.VideoTypeId =item.VideoConverterTypeId;
        }
        #endregion

        private void StartConverterBtn_VisibleChanged(object sender, EventArgs e)
        {
           

        }

        private void StartConverterBtn_EnabledChanged(object sender, EventArgs e)
        {
          
        }


        /// <summary>
        /// This handler and the four below each force an immediate repaint of the list after
        /// capture, mouse-up, leave, layout or scroll events.
        /// </summary>
        private void playListView_MouseCaptureChanged(object sender, EventArgs e)
        {
            playListView.Refresh();
        }

        private void playListView_MouseUp(object sender, MouseEventArgs e)
        {
            playListView.Refresh();
        }

        private void playListView_MouseLeave(object sender, EventArgs e)
        {
            playListView.Refresh();
        }


        private void playListView_BackgroundImageLayoutChanged(object sender, EventArgs e)
        {
            playListView.Refresh();
        }

        private void playListView_Scroll(object sender, ScrollEventArgs e)
        {
            playListView.Refresh();
        }

    }
}
