/*
 * Lets the user mark one or more time ranges of a video while previewing it, using two draggable
 * marker buttons over a progress bar and a list of saved segments. Marker pixel positions and
 * times in seconds are converted back and forth through StartLeft, TotalWidth and TrackDuration,
 * which the constructor measures once from the layout. Playback is driven through the main form's
 * SetVideoPlay object. The player reports its position back by window message, handled in
 * DefWndProc, which moves the progress bar and ends a clip preview. Segments queued with AddItem
 * are copied into the list view when it loads, and OK closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VideoConVerterApp
{
    public class ClipForm : Form
    {
        /// <summary>
        /// Window message id that DefWndProc treats as a player position report, with a pointer to
        /// a PlayingReport in WParam.
        /// </summary>
        private const int PlayingReportMsg = 3124;
        /// <summary>
        /// Compared with the report's flags field; on a match DefWndProc restarts playback.
        /// </summary>
        private const int PlayerOpenFlag = 1;

        private IContainer components = null;
        private Label TitleLab;
        private XuImageButton ExitBtn;
        private PictureBox MainImage;
        private XuImageButton MinBtn;
        private XuImageButton PlayBtn;
        private XuImageButton PlayClipBtn;
        private XuImageButton StopBtn;
        private XuImageButton ClipStartBtn;
        private XuImageButton ClipEndBtn;
        private XuImageButton AddClipBtn;
        private XuImageButton DelClipBtn;
        private XuImageButton OkBtn;
        private XuImageButton CancelBtn;
        private Panel PlayPan;
        private Label SegmentTotal_Lab;
        private XuImageButton MoveStartTimeBtn;
        private XuImageButton MoveEndTimeBtn;
        private PlayProgressBar play_Bar;
        public ClipListView clibListView;
        /// <summary>
        /// Drag flags set on MouseDown and cleared on MouseUp; the MouseMove handlers only move a
        /// marker while their flag is set.
        /// </summary>
        private bool StartDown = false;
        private bool EndDown = false;
        /// <summary>
        /// StartLeft is the leftmost start-marker position and EndLeft the rightmost end-marker
        /// position, in MainImage coordinates. TotalWidth is the pixel span that maps onto
        /// TrackDuration seconds.
        /// </summary>
        private int StartLeft;
        private int TotalWidth;
        private int TrackDuration;
        private int EndLeft;

        /// <summary>
        /// Clip range in the same whole-second units as play_Bar.NowTime; the handlers write these
        /// fields directly and bypass the EndTime clamp.
        /// </summary>
        private int PlayStartTime;
        private int PlayEndTime;

        public int StartTime
        {
            get { return PlayStartTime; }
            set { PlayStartTime = value; }
        }
        /// <summary>
        /// The setter keeps the end at least one second after the start: with start 30, setting 20
        /// stores 31.
        /// </summary>
        public int EndTime
        {
            get { return PlayEndTime; }
            set
            {
                PlayEndTime = value;
                if ((PlayEndTime - PlayStartTime) <= 0)
                    PlayEndTime = PlayStartTime + 1;
            }
        }

        /// <summary>
        /// Segments queued by AddItem before the list view loads; clibListView_Load is the only
        /// reader.
        /// </summary>
        private List<ItemInfo> ItemInfoList = new List<ItemInfo>();
        private struct ItemInfo
        {
            public string VideoName;
            public int StartTime;
            public int EndTime;
            public int SumTime;
        };

        /// <summary>
        /// Must be a MainForm, since every playback handler casts it to MainForm and would throw
        /// otherwise.
        /// </summary>
        private Form Mainform = null;
        private bool ISTrackDown = false;
        private bool IsGetCropReport = false;

        /// <summary>
        /// Set by PlayClipBtn and cleared by PlayBtn or when the preview reaches PlayEndTime; while
        /// set, DefWndProc stops playback at the end time.
        /// </summary>
        private bool IsTimeInterzone = false;//判断是否缩小区间之类的

        /// <summary>
        /// VideoDuration must be nonzero, because every time-to-pixel mapping divides by
        /// TrackDuration.
        /// </summary>
        public ClipForm(int VideoDuration, Form Mform, int starttime, int endtime)
        {
            InitializeComponent();

            Mainform = Mform;
            Fun.SetRangFrm(this, true);
            Fun.ChangLang(this,"");
            // Copies the saved skin and language options into the shared element object and makes
            // this form its active one.
            UConut.ElementObject.SelSkin = VideoConVerterApp.Public.SysSetInfo.SysUserSetInfo.Options.SkinStr;
            UConut.ElementObject.CurrLangStr = VideoConVerterApp.Public.SysSetInfo.SysUserSetInfo.Options.LangStr;
            UConut.ElementObject.ActiveFrm = this;

            MainImage.SendToBack();
            // Controls are reparented onto the background image so their transparent backgrounds
            // draw over it. The markers and play_Bar then share one parent, so their Left values
            // are comparable.
            MinBtn.Parent = MainImage;
            ExitBtn.Parent = MainImage;

            MinBtn.ShowCaption = false;
            ExitBtn.ShowCaption = false;

            TitleLab.Parent = MainImage;
            play_Bar.Parent = MainImage;
            clibListView.Parent = MainImage;
            SegmentTotal_Lab.Parent = MainImage;
            MoveStartTimeBtn.Parent = MainImage;
            MoveEndTimeBtn.Parent = MainImage;

            PlayEndTime = VideoDuration;

            play_Bar.VideoDuration = VideoDuration;
            // Measured after reparenting. E.g. bar Left 10, Width 500, markers 40 px wide: EndLeft
            // = 10+500-40 = 470 and TotalWidth = 470-10-40 = 420.
            StartLeft = MoveStartTimeBtn.Left;
            EndLeft = play_Bar.Left + play_Bar.Width - MoveEndTimeBtn.Width;
            TotalWidth = EndLeft - StartLeft - MoveStartTimeBtn.Width;
            TrackDuration = play_Bar.VideoDuration;




            PlayStartTime = starttime;
            PlayEndTime = endtime;
            // Map a time to a marker position: left = time * TotalWidth / TrackDuration +
            // StartLeft. With TotalWidth 400 px and a 200 s video, 50 s puts the marker 100 px past
            // StartLeft. Multiplying before dividing keeps the integer result exact to the pixel.
            // The duration must be nonzero, since every mapping divides by it.
            MoveStartTimeBtn.Left = PlayStartTime * TotalWidth / TrackDuration + StartLeft;
            // The end marker's track starts one marker width to the right, so the markers never
            // overlap. In the example, time 0 puts it at 50 and the full duration puts it at 470
            // (EndLeft) when both markers are equally wide.
            MoveEndTimeBtn.Left = PlayEndTime * TotalWidth / TrackDuration + (StartLeft + MoveEndTimeBtn.Width);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ExitBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UConut.ReleaseCapture();
                // WM_SYSCOMMAND with SC_MOVE + HTCAPTION starts a window move, so the borderless
                // form can be dragged by its background.
                UConut.SendMessage(this.Handle, UConut.WM_SYSCOMMAND, UConut.SC_MOVE + UConut.HTCAPTION, 0);
            }
        }

        /// <summary>
        /// Shared by both markers; designer Tags "1" (start) and "0" (end) pick which drag flag is
        /// set.
        /// </summary>
        private void MoveStartTimeBtn_MouseDown(object sender, MouseEventArgs e)
        {
            XuImageButton B = (XuImageButton)sender;
            int Tag = Convert.ToInt32(B.Tag);
            if (Tag == 1)//开始
                StartDown = true;
            else              //结束
                EndDown = true;
        }

        private void MoveStartTimeBtn_MouseMove(object sender, MouseEventArgs e)
        {
            XuImageButton B = (XuImageButton)sender;
            if (StartDown)
            {
                // e.X is relative to the button, so this centres the marker on the cursor in
                // parent coordinates.
                int BtnLeft = e.X - B.Width / 2 + B.Left;
                SetStartBtnLeft(BtnLeft, B);
                // The inverse of the constructor mapping, truncated: 100 px past StartLeft with
                // TotalWidth 400 and 200 s gives 50 s.
                PlayStartTime = (B.Left - StartLeft) * TrackDuration / TotalWidth;
                clibListView.StartTime = PlayStartTime;
            }
        }

        private void MoveEndTimeBtn_MouseMove(object sender, MouseEventArgs e)
        {
            XuImageButton B = (XuImageButton)sender;
            if (EndDown)
            {
                int BtnLeft = e.X - B.Width / 2 + B.Left;
                SetEndBtnLeft(BtnLeft, B);
                PlayEndTime = (MoveEndTimeBtn.Left - (StartLeft + B.Width)) * TrackDuration / TotalWidth;
                clibListView.EndTime = PlayEndTime;
            }
        }

        /// <summary>
        /// Moves right only while there is a gap before the end marker and left only while not yet
        /// at StartLeft. It then clamps so the right edge never passes the end marker and the left
        /// edge never passes StartLeft. Every shown caller passes MoveStartTimeBtn as xib.
        /// </summary>
        private void SetStartBtnLeft(int BtnLeft, XuImageButton xib)
        {
            if (BtnLeft > MoveStartTimeBtn.Left)
            {
                if (MoveStartTimeBtn.Left + MoveStartTimeBtn.Width < MoveEndTimeBtn.Left)
                    MoveStartTimeBtn.Left = BtnLeft;
            }
            else if (BtnLeft < MoveStartTimeBtn.Left)
            {
                if (MoveStartTimeBtn.Left > StartLeft)
                    MoveStartTimeBtn.Left = BtnLeft;
            }
            if (MoveStartTimeBtn.Left + MoveStartTimeBtn.Width > MoveEndTimeBtn.Left)
                MoveStartTimeBtn.Left = MoveEndTimeBtn.Left - MoveStartTimeBtn.Width;
            if (xib.Left < StartLeft)
                MoveStartTimeBtn.Left = StartLeft;
        }

        /// <summary>
        /// Shared by both markers: it ends the drag, moves the progress bar to the marker's time
        /// and asks the player to seek there.
        /// </summary>
        private void MoveStartTimeBtn_MouseUp(object sender, MouseEventArgs e)
        {
            MainForm mf = (MainForm)Mainform;
            XuImageButton xib = (XuImageButton)sender;
            int Tag = Convert.ToInt32(xib.Tag);
            int BtnLeft = xib.Left;

            if (Tag == 1)//开始
            {
                StartDown = false;
                FindTimePlayVideo((xib.Left - StartLeft) * TrackDuration / TotalWidth);

                mf.SetVideoPlay.FindTimePlay(PlayStartTime);
            }
            else              //结束
            {
                EndDown = false;
                FindTimePlayVideo((MoveEndTimeBtn.Left - (StartLeft + xib.Width)) * TrackDuration / TotalWidth);

                mf.SetVideoPlay.FindTimePlay(PlayEndTime);
            }
        }

        private void FindTimePlayVideo(int p)
        {
            play_Bar.SampleTime = p;
        }

        /// <summary>
        /// Mirror of SetStartBtnLeft: the end marker stays between the start marker's right edge
        /// and EndLeft.
        /// </summary>
        private void SetEndBtnLeft(int BtnLeft, XuImageButton xib)
        {
            if (BtnLeft < MoveEndTimeBtn.Left)
            {
                if (MoveStartTimeBtn.Left + MoveStartTimeBtn.Width < MoveEndTimeBtn.Left)
                    MoveEndTimeBtn.Left = BtnLeft;
            }
            else if (BtnLeft >= MoveEndTimeBtn.Left)
            {
                if (MoveEndTimeBtn.Left < EndLeft)
                    MoveEndTimeBtn.Left = BtnLeft;
            }
            if (MoveStartTimeBtn.Left + MoveStartTimeBtn.Width > MoveEndTimeBtn.Left)
                MoveEndTimeBtn.Left = MoveStartTimeBtn.Left + MoveStartTimeBtn.Width;
            if (MoveEndTimeBtn.Left > EndLeft)
                MoveEndTimeBtn.Left = EndLeft;
        }

        private void ClipEndBtn_Click(object sender, EventArgs e)
        {
            // Snaps the end marker to the current playback position through the usual clamps. The
            // time is then read back from the clamped position, so it can differ from NowTime.
            SetEndBtnLeft(StartLeft + MoveEndTimeBtn.Width + play_Bar.NowTime * TotalWidth / TrackDuration, MoveEndTimeBtn);
            PlayEndTime = (MoveEndTimeBtn.Left - (StartLeft + MoveEndTimeBtn.Width)) * TrackDuration / TotalWidth;
            clibListView.EndTime = PlayEndTime;
        }

        private void ClipStartBtn_Click(object sender, EventArgs e)
        {
            SetStartBtnLeft(StartLeft + play_Bar.NowTime * TotalWidth / TrackDuration, MoveStartTimeBtn);
            PlayStartTime = (MoveStartTimeBtn.Left - StartLeft) * TrackDuration / TotalWidth;
            clibListView.StartTime = PlayStartTime;
        }

        private void AddClipBtn_Click(object sender, EventArgs e)
        {

        }

        private void DelClipBtn_Click(object sender, EventArgs e)
        {
        }

        private void AddClipBtn_MouseUp(object sender, MouseEventArgs e)
        {
            // Adds the current range as a new segment with an empty name. The last argument is
            // true here and false when replaying queued items.
            clibListView.AddItem("", PlayStartTime, PlayEndTime, play_Bar.VideoDuration, true);
        }

        private void DelClipBtn_MouseUp(object sender, MouseEventArgs e)
        {
            clibListView.DelItem();
        }

        private void clibListView_AddCount(int Count)
        {
            SegmentTotal_Lab.Text = "Clip: " + Convert.ToString(Count) + " Segments(Total)";
        }

        private void clibListView_SelItem(int StartTime, int EndTime)
        {
            // The selected segment's times are the ones previewed and added next.
            PlayStartTime = StartTime;
            PlayEndTime = EndTime;
            // These positions are set directly, without the SetStartBtnLeft/SetEndBtnLeft clamps.
            MoveStartTimeBtn.Left = StartTime * TotalWidth / TrackDuration + StartLeft;
            MoveEndTimeBtn.Left = EndTime * TotalWidth / TrackDuration + (StartLeft + MoveEndTimeBtn.Width);
        }

        /// <summary>
        /// Only items queued before the list view's Load event are shown, since clibListView_Load
        /// is the only consumer.
        /// </summary>
        public void AddItem(string videoname, int starttime, int endtime, int sumtime)
        {
            ItemInfo item;
            item.VideoName = videoname;
            item.StartTime = starttime;
            item.EndTime = endtime;
            item.SumTime = sumtime;
            ItemInfoList.Add(item);
        }

        private void clibListView_Load(object sender, EventArgs e)
        {
            if (ItemInfoList.Count == 0)
                return;
            // Replays the queue from last to first.
            for (int i = ItemInfoList.Count - 1; i >= 0; i--)
            {
                clibListView.AddItem(ItemInfoList[i].VideoName, ItemInfoList[i].StartTime, ItemInfoList[i].EndTime, ItemInfoList[i].SumTime, false);
            }
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // Cancel and Exit call Close without setting DialogResult, so a ShowDialog caller sees
            // Cancel instead of OK.
            Close();
        }

        private void ClipForm_Load(object sender, EventArgs e)
        {
            MainForm mf = (MainForm)Mainform;
            // Binds the main form's player to PlayPan and routes its report messages to this
            // form's handle. It then starts playing the item selected in the main playlist and
            // shows the play button as active.
            mf.SetVideoPlay.InitPlay(PlayPan, 0);
            mf.SetVideoPlay.SetPlayerHandle(this.Handle);
            mf.SetVideoPlay.SetCropHandle(this.Handle);
            play_Bar.VideoDuration = mf.playListView.SelItem.VideoTimeLength;
            mf.SetVideoPlay.SelPlayItem = mf.playListView.SelItem;
            mf.SetVideoPlay.ChangeVideo = true;
            mf.SetVideoPlay.PlayAction();
            PlayBtn.BtnState = true;
        }

        protected override void DefWndProc(ref Message m)
        {
            MainForm mf;
            UPubRecord.PlayingReport playingstate;
            switch (m.Msg)
            {
                case PlayingReportMsg:
                    {
                        mf = (MainForm)Mainform;
                        // WParam points to a PlayingReport; the position is minutes*60 + seconds,
                        // e.g. 2 min 5 s gives 125.
                        playingstate = (UPubRecord.PlayingReport)Marshal.PtrToStructure(m.WParam, typeof(UPubRecord.PlayingReport));
                        if (ISTrackDown) return;//判断是不是托盘控制了

                        // The bar is only updated when the reported second differs from its
                        // current one.
                        if (play_Bar.NowTime != playingstate.current_m * 60 + playingstate.current_s)
                            play_Bar.SampleTime = playingstate.current_m * 60 + playingstate.current_s;

                        if (playingstate.flags == PlayerOpenFlag)
                        {
                            mf.SetVideoPlay.IsPlaying = false;
                            mf.SetVideoPlay.StartPlay(1);
                        }

                        if (IsTimeInterzone && PlayEndTime == play_Bar.NowTime)
                        {
                            mf.SetVideoPlay.IsPlaying = false;
                            PlayBtn.BtnState = false;
                            StopBtn.Enabled = false;
                            play_Bar.Enabled = false;
                            mf.SetVideoPlay.StopPlay(PlayEndTime);
                            IsTimeInterzone = false;
                        }
                    }
                    break;
                // Only PlayingReportMsg is consumed here; every other message goes to the base
                // handler.
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }       

        private void PlayBtn_Click(object sender, EventArgs e)
        {
            MainForm mf = (MainForm)Mainform;
            // A true BtnState restarts the selected item and turns off clip preview so playback is
            // not cut at PlayEndTime. A false state pauses. Either way StopBtn is re-enabled.
            if (PlayBtn.BtnState)
            {
                mf.SetVideoPlay.SelPlayItem = mf.playListView.SelItem;
                play_Bar.VideoDuration = mf.playListView.SelItem.VideoTimeLength;
                mf.SetVideoPlay.StartPlay(1);
                play_Bar.Enabled = true;
                IsTimeInterzone = false;
         
            }
            else
            {
             
                mf.SetVideoPlay.PausePlay();
                play_Bar.Enabled = false;
            }
            StopBtn.Enabled = true;
        }

        private void StopBtn_Click(object sender, EventArgs e)
        {
            MainForm mf = (MainForm)Mainform;
            // Resets the bar to SampleTime 1 and disables the bar and StopBtn until play is
            // pressed again.
            mf.SetVideoPlay.StopPlay(1);
            PlayBtn.BtnState = false;
            StopBtn.Enabled = false;
            play_Bar.SampleTime = 1;
            play_Bar.Enabled = false;
          
        }

        private void PlayClipBtn_Click(object sender, EventArgs e)
        {
            // Seeks to the clip start in preview mode; DefWndProc then stops playback when the bar
            // reaches PlayEndTime.
            IsTimeInterzone = true;
            MainForm mf = (MainForm)Mainform;
            mf.SetVideoPlay.FindTimePlay(PlayStartTime);
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MinBtn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        #region 代码生成器生成代码内容
        /// <summary>
        /// Designer layout. The constructor reads the markers' and play_Bar's positions from it to
        /// build the time mapping, and the markers' Tags select the branch in the shared mouse
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.TitleLab = new System.Windows.Forms.Label();
            this.MainImage = new System.Windows.Forms.PictureBox();
            this.PlayPan = new System.Windows.Forms.Panel();
            this.SegmentTotal_Lab = new System.Windows.Forms.Label();
            this.clibListView = new VideoConVerterApp.ClipListView();
            this.play_Bar = new VideoConVerterApp.PlayProgressBar();
            this.MoveEndTimeBtn = new VideoConVerterApp.XuImageButton();
            this.MoveStartTimeBtn = new VideoConVerterApp.XuImageButton();
            this.CancelBtn = new VideoConVerterApp.XuImageButton();
            this.OkBtn = new VideoConVerterApp.XuImageButton();
            this.DelClipBtn = new VideoConVerterApp.XuImageButton();
            this.AddClipBtn = new VideoConVerterApp.XuImageButton();
            this.ClipEndBtn = new VideoConVerterApp.XuImageButton();
            this.ClipStartBtn = new VideoConVerterApp.XuImageButton();
            this.StopBtn = new VideoConVerterApp.XuImageButton();
            this.PlayClipBtn = new VideoConVerterApp.XuImageButton();
            this.PlayBtn = new VideoConVerterApp.XuImageButton();
            this.MinBtn = new VideoConVerterApp.XuImageButton();
            this.ExitBtn = new VideoConVerterApp.XuImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            this.SuspendLayout();
            // 
            // TitleLab
            // 
            this.TitleLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleLab.Location = new System.Drawing.Point(12, 23);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new System.Drawing.Size(58, 13);
            this.TitleLab.TabIndex = 137;
            this.TitleLab.Text = "Option";
            this.TitleLab.Visible = false;
            // 
            // MainImage
            // 
            this.MainImage.Location = new System.Drawing.Point(38, 269);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(113, 103);
            this.MainImage.TabIndex = 138;
            this.MainImage.TabStop = false;
            this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // PlayPan
            // 
            this.PlayPan.Location = new System.Drawing.Point(217, 200);
            this.PlayPan.Name = "PlayPan";
            this.PlayPan.Size = new System.Drawing.Size(200, 100);
            this.PlayPan.TabIndex = 149;
            // 
            // SegmentTotal_Lab
            // 
            this.SegmentTotal_Lab.BackColor = System.Drawing.Color.Transparent;
            this.SegmentTotal_Lab.Location = new System.Drawing.Point(187, 333);
            this.SegmentTotal_Lab.Name = "SegmentTotal_Lab";
            this.SegmentTotal_Lab.Size = new System.Drawing.Size(58, 13);
            this.SegmentTotal_Lab.TabIndex = 150;
            this.SegmentTotal_Lab.Text = "Clip:0 Segments(Total)";
            this.SegmentTotal_Lab.Visible = false;
            // 
            // clibListView
            // 
            this.clibListView.AutoScroll = true;
            this.clibListView.BackColor = System.Drawing.Color.Transparent;
            this.clibListView.backImage = null;
            this.clibListView.Location = new System.Drawing.Point(453, 218);
            this.clibListView.Name = "clibListView";
            this.clibListView.Size = new System.Drawing.Size(141, 191);
            this.clibListView.TabIndex = 154;
            this.clibListView.TrackImage = null;
            this.clibListView.AddCount += new VideoConVerterApp.ClipListView.AddDel(this.clibListView_AddCount);
            this.clibListView.SelItem += new VideoConVerterApp.ClipListView.SelItemDel(this.clibListView_SelItem);
            this.clibListView.Load += new System.EventHandler(this.clibListView_Load);
            // 
            // play_Bar
            // 
            this.play_Bar.BackColor = System.Drawing.Color.Transparent;
            this.play_Bar.ClickEnabled = true;
            this.play_Bar.Location = new System.Drawing.Point(205, 77);
            this.play_Bar.Name = "play_Bar";
            this.play_Bar.PlanBtnDown = null;
            this.play_Bar.PlanBtnNol = null;
            this.play_Bar.PlanBtnOn = null;
            this.play_Bar.PlanLeft = null;
            this.play_Bar.PlanMid = null;
            this.play_Bar.PlanMidOn = null;
            this.play_Bar.PlanRight = null;
            this.play_Bar.Size = new System.Drawing.Size(100, 14);
            this.play_Bar.TabIndex = 153;
            this.play_Bar.VideoDuration = 100;
            // 
            // MoveEndTimeBtn
            // 
            this.MoveEndTimeBtn.BackColor = System.Drawing.Color.Transparent;
            this.MoveEndTimeBtn.Caption = "SetEndTimeBtn";
            this.MoveEndTimeBtn.LabHint = true;
            this.MoveEndTimeBtn.Location = new System.Drawing.Point(295, 97);
            this.MoveEndTimeBtn.MouDisabled = null;
            this.MoveEndTimeBtn.MouDisabledB = null;
            this.MoveEndTimeBtn.MouMouseDown = null;
            this.MoveEndTimeBtn.MouMouseDownB = null;
            this.MoveEndTimeBtn.MouMouseOn = null;
            this.MoveEndTimeBtn.MouMouseOnB = null;
            this.MoveEndTimeBtn.MouNormal = null;
            this.MoveEndTimeBtn.MouNormalB = null;
            this.MoveEndTimeBtn.Name = "MoveEndTimeBtn";
            this.MoveEndTimeBtn.SetTip = "";
            this.MoveEndTimeBtn.ShowCaption = true;
            this.MoveEndTimeBtn.Size = new System.Drawing.Size(128, 25);
            this.MoveEndTimeBtn.TabIndex = 152;
            this.MoveEndTimeBtn.Tag = "0";
            this.MoveEndTimeBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoveStartTimeBtn_MouseDown);
            this.MoveEndTimeBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MoveStartTimeBtn_MouseUp);
            this.MoveEndTimeBtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MoveEndTimeBtn_MouseMove);
            // 
            // MoveStartTimeBtn
            // 
            this.MoveStartTimeBtn.BackColor = System.Drawing.Color.Transparent;
            this.MoveStartTimeBtn.Caption = "SetStartTimeBtn";
            this.MoveStartTimeBtn.LabHint = true;
            this.MoveStartTimeBtn.Location = new System.Drawing.Point(145, 97);
            this.MoveStartTimeBtn.MouDisabled = null;
            this.MoveStartTimeBtn.MouDisabledB = null;
            this.MoveStartTimeBtn.MouMouseDown = null;
            this.MoveStartTimeBtn.MouMouseDownB = null;
            this.MoveStartTimeBtn.MouMouseOn = null;
            this.MoveStartTimeBtn.MouMouseOnB = null;
            this.MoveStartTimeBtn.MouNormal = null;
            this.MoveStartTimeBtn.MouNormalB = null;
            this.MoveStartTimeBtn.Name = "MoveStartTimeBtn";
            this.MoveStartTimeBtn.SetTip = "";
            this.MoveStartTimeBtn.ShowCaption = true;
            this.MoveStartTimeBtn.Size = new System.Drawing.Size(128, 25);
            this.MoveStartTimeBtn.TabIndex = 151;
            this.MoveStartTimeBtn.Tag = "1";
            this.MoveStartTimeBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoveStartTimeBtn_MouseDown);
            this.MoveStartTimeBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MoveStartTimeBtn_MouseUp);
            this.MoveStartTimeBtn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MoveStartTimeBtn_MouseMove);
            // 
            // CancelBtn
            // 
            this.CancelBtn.BackColor = System.Drawing.Color.Transparent;
            this.CancelBtn.Caption = "CancelBtn";
            this.CancelBtn.LabHint = true;
            this.CancelBtn.Location = new System.Drawing.Point(399, 333);
            this.CancelBtn.MouDisabled = null;
            this.CancelBtn.MouDisabledB = null;
            this.CancelBtn.MouMouseDown = null;
            this.CancelBtn.MouMouseDownB = null;
            this.CancelBtn.MouMouseOn = null;
            this.CancelBtn.MouMouseOnB = null;
            this.CancelBtn.MouNormal = null;
            this.CancelBtn.MouNormalB = null;
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.SetTip = "";
            this.CancelBtn.ShowCaption = true;
            this.CancelBtn.Size = new System.Drawing.Size(50, 25);
            this.CancelBtn.TabIndex = 148;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // OkBtn
            // 
            this.OkBtn.BackColor = System.Drawing.Color.Transparent;
            this.OkBtn.Caption = "OkBtn";
            this.OkBtn.LabHint = true;
            this.OkBtn.Location = new System.Drawing.Point(295, 333);
            this.OkBtn.MouDisabled = null;
            this.OkBtn.MouDisabledB = null;
            this.OkBtn.MouMouseDown = null;
            this.OkBtn.MouMouseDownB = null;
            this.OkBtn.MouMouseOn = null;
            this.OkBtn.MouMouseOnB = null;
            this.OkBtn.MouNormal = null;
            this.OkBtn.MouNormalB = null;
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.SetTip = "";
            this.OkBtn.ShowCaption = true;
            this.OkBtn.Size = new System.Drawing.Size(50, 25);
            this.OkBtn.TabIndex = 147;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // DelClipBtn
            // 
            this.DelClipBtn.BackColor = System.Drawing.Color.Transparent;
            this.DelClipBtn.Caption = "DelClipBtn";
            this.DelClipBtn.LabHint = true;
            this.DelClipBtn.Location = new System.Drawing.Point(518, 145);
            this.DelClipBtn.MouDisabled = null;
            this.DelClipBtn.MouDisabledB = null;
            this.DelClipBtn.MouMouseDown = null;
            this.DelClipBtn.MouMouseDownB = null;
            this.DelClipBtn.MouMouseOn = null;
            this.DelClipBtn.MouMouseOnB = null;
            this.DelClipBtn.MouNormal = null;
            this.DelClipBtn.MouNormalB = null;
            this.DelClipBtn.Name = "DelClipBtn";
            this.DelClipBtn.SetTip = "";
            this.DelClipBtn.ShowCaption = true;
            this.DelClipBtn.Size = new System.Drawing.Size(50, 25);
            this.DelClipBtn.TabIndex = 146;
            this.DelClipBtn.Click += new System.EventHandler(this.DelClipBtn_Click);
            this.DelClipBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DelClipBtn_MouseUp);
            // 
            // AddClipBtn
            // 
            this.AddClipBtn.BackColor = System.Drawing.Color.Transparent;
            this.AddClipBtn.Caption = "AddClipBtn";
            this.AddClipBtn.LabHint = true;
            this.AddClipBtn.Location = new System.Drawing.Point(441, 145);
            this.AddClipBtn.MouDisabled = null;
            this.AddClipBtn.MouDisabledB = null;
            this.AddClipBtn.MouMouseDown = null;
            this.AddClipBtn.MouMouseDownB = null;
            this.AddClipBtn.MouMouseOn = null;
            this.AddClipBtn.MouMouseOnB = null;
            this.AddClipBtn.MouNormal = null;
            this.AddClipBtn.MouNormalB = null;
            this.AddClipBtn.Name = "AddClipBtn";
            this.AddClipBtn.SetTip = "";
            this.AddClipBtn.ShowCaption = true;
            this.AddClipBtn.Size = new System.Drawing.Size(50, 25);
            this.AddClipBtn.TabIndex = 145;
            this.AddClipBtn.Click += new System.EventHandler(this.AddClipBtn_Click);
            this.AddClipBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AddClipBtn_MouseUp);
            // 
            // ClipEndBtn
            // 
            this.ClipEndBtn.BackColor = System.Drawing.Color.Transparent;
            this.ClipEndBtn.Caption = "ClipEndBtn";
            this.ClipEndBtn.LabHint = true;
            this.ClipEndBtn.Location = new System.Drawing.Point(295, 145);
            this.ClipEndBtn.MouDisabled = null;
            this.ClipEndBtn.MouDisabledB = null;
            this.ClipEndBtn.MouMouseDown = null;
            this.ClipEndBtn.MouMouseDownB = null;
            this.ClipEndBtn.MouMouseOn = null;
            this.ClipEndBtn.MouMouseOnB = null;
            this.ClipEndBtn.MouNormal = null;
            this.ClipEndBtn.MouNormalB = null;
            this.ClipEndBtn.Name = "ClipEndBtn";
            this.ClipEndBtn.SetTip = "";
            this.ClipEndBtn.ShowCaption = true;
            this.ClipEndBtn.Size = new System.Drawing.Size(50, 25);
            this.ClipEndBtn.TabIndex = 144;
            this.ClipEndBtn.Click += new System.EventHandler(this.ClipEndBtn_Click);
            // 
            // ClipStartBtn
            // 
            this.ClipStartBtn.BackColor = System.Drawing.Color.Transparent;
            this.ClipStartBtn.Caption = "ClipStartBtn";
            this.ClipStartBtn.LabHint = true;
            this.ClipStartBtn.Location = new System.Drawing.Point(223, 145);
            this.ClipStartBtn.MouDisabled = null;
            this.ClipStartBtn.MouDisabledB = null;
            this.ClipStartBtn.MouMouseDown = null;
            this.ClipStartBtn.MouMouseDownB = null;
            this.ClipStartBtn.MouMouseOn = null;
            this.ClipStartBtn.MouMouseOnB = null;
            this.ClipStartBtn.MouNormal = null;
            this.ClipStartBtn.MouNormalB = null;
            this.ClipStartBtn.Name = "ClipStartBtn";
            this.ClipStartBtn.SetTip = "";
            this.ClipStartBtn.ShowCaption = true;
            this.ClipStartBtn.Size = new System.Drawing.Size(50, 25);
            this.ClipStartBtn.TabIndex = 143;
            this.ClipStartBtn.Click += new System.EventHandler(this.ClipStartBtn_Click);
            // 
            // StopBtn
            // 
            this.StopBtn.BackColor = System.Drawing.Color.Transparent;
            this.StopBtn.Caption = "StopBtn";
            this.StopBtn.LabHint = true;
            this.StopBtn.Location = new System.Drawing.Point(155, 145);
            this.StopBtn.MouDisabled = null;
            this.StopBtn.MouDisabledB = null;
            this.StopBtn.MouMouseDown = null;
            this.StopBtn.MouMouseDownB = null;
            this.StopBtn.MouMouseOn = null;
            this.StopBtn.MouMouseOnB = null;
            this.StopBtn.MouNormal = null;
            this.StopBtn.MouNormalB = null;
            this.StopBtn.Name = "StopBtn";
            this.StopBtn.SetTip = "";
            this.StopBtn.ShowCaption = true;
            this.StopBtn.Size = new System.Drawing.Size(50, 25);
            this.StopBtn.TabIndex = 142;
            this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
            // 
            // PlayClipBtn
            // 
            this.PlayClipBtn.BackColor = System.Drawing.Color.Transparent;
            this.PlayClipBtn.Caption = "PlayClipBtn";
            this.PlayClipBtn.LabHint = true;
            this.PlayClipBtn.Location = new System.Drawing.Point(81, 145);
            this.PlayClipBtn.MouDisabled = null;
            this.PlayClipBtn.MouDisabledB = null;
            this.PlayClipBtn.MouMouseDown = null;
            this.PlayClipBtn.MouMouseDownB = null;
            this.PlayClipBtn.MouMouseOn = null;
            this.PlayClipBtn.MouMouseOnB = null;
            this.PlayClipBtn.MouNormal = null;
            this.PlayClipBtn.MouNormalB = null;
            this.PlayClipBtn.Name = "PlayClipBtn";
            this.PlayClipBtn.SetTip = "";
            this.PlayClipBtn.ShowCaption = true;
            this.PlayClipBtn.Size = new System.Drawing.Size(68, 25);
            this.PlayClipBtn.TabIndex = 141;
            this.PlayClipBtn.Click += new System.EventHandler(this.PlayClipBtn_Click);
            // 
            // PlayBtn
            // 
            this.PlayBtn.BackColor = System.Drawing.Color.Transparent;
            this.PlayBtn.Caption = "PlayBtn";
            this.PlayBtn.LabHint = true;
            this.PlayBtn.Location = new System.Drawing.Point(9, 145);
            this.PlayBtn.MouDisabled = null;
            this.PlayBtn.MouDisabledB = null;
            this.PlayBtn.MouMouseDown = null;
            this.PlayBtn.MouMouseDownB = null;
            this.PlayBtn.MouMouseOn = null;
            this.PlayBtn.MouMouseOnB = null;
            this.PlayBtn.MouNormal = null;
            this.PlayBtn.MouNormalB = null;
            this.PlayBtn.Name = "PlayBtn";
            this.PlayBtn.SetTip = "";
            this.PlayBtn.ShowCaption = true;
            this.PlayBtn.Size = new System.Drawing.Size(50, 25);
            this.PlayBtn.TabIndex = 140;
            this.PlayBtn.BtnType = true;
            this.PlayBtn.Click += new System.EventHandler(this.PlayBtn_Click);
            // 
            // MinBtn
            // 
            this.MinBtn.BackColor = System.Drawing.Color.Transparent;
            this.MinBtn.Caption = "MinBtn";
            this.MinBtn.LabHint = true;
            this.MinBtn.Location = new System.Drawing.Point(367, 12);
            this.MinBtn.MouDisabled = null;
            this.MinBtn.MouDisabledB = null;
            this.MinBtn.MouMouseDown = null;
            this.MinBtn.MouMouseDownB = null;
            this.MinBtn.MouMouseOn = null;
            this.MinBtn.MouMouseOnB = null;
            this.MinBtn.MouNormal = null;
            this.MinBtn.MouNormalB = null;
            this.MinBtn.Name = "MinBtn";
            this.MinBtn.SetTip = "";
            this.MinBtn.ShowCaption = true;
            this.MinBtn.Size = new System.Drawing.Size(50, 25);
            this.MinBtn.TabIndex = 139;
            this.MinBtn.Click += new System.EventHandler(this.MinBtn_Click);
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.Transparent;
            this.ExitBtn.Caption = "ExitBtn";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new System.Drawing.Point(441, 12);
            this.ExitBtn.MouDisabled = null;
            this.ExitBtn.MouDisabledB = null;
            this.ExitBtn.MouMouseDown = null;
            this.ExitBtn.MouMouseDownB = null;
            this.ExitBtn.MouMouseOn = null;
            this.ExitBtn.MouMouseOnB = null;
            this.ExitBtn.MouNormal = null;
            this.ExitBtn.MouNormalB = null;
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.SetTip = "";
            this.ExitBtn.ShowCaption = true;
            this.ExitBtn.Size = new System.Drawing.Size(50, 25);
            this.ExitBtn.TabIndex = 136;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // ClipForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 437);
            this.Controls.Add(this.clibListView);
            this.Controls.Add(this.play_Bar);
            this.Controls.Add(this.MoveEndTimeBtn);
            this.Controls.Add(this.MoveStartTimeBtn);
            this.Controls.Add(this.SegmentTotal_Lab);
            this.Controls.Add(this.PlayPan);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.DelClipBtn);
            this.Controls.Add(this.AddClipBtn);
            this.Controls.Add(this.ClipEndBtn);
            this.Controls.Add(this.ClipStartBtn);
            this.Controls.Add(this.StopBtn);
            this.Controls.Add(this.PlayClipBtn);
            this.Controls.Add(this.PlayBtn);
            this.Controls.Add(this.MinBtn);
            this.Controls.Add(this.MainImage);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.ExitBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ClipForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ClipForm";
            this.Load += new System.EventHandler(this.ClipForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
