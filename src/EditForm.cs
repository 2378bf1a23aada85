/*
 * A borderless dialog that edits one playlist item's crop, aspect ratio, colour effect, flip and
 * volume while previewing the changes through the main form's player. The constructor loads the
 * item's saved EditInfo into the controls. On Load, the player is bound to the preview panel and
 * this window, the saved settings are applied, and playback starts. Control changes go to the
 * player immediately, and the player's position and crop reports come back as custom window
 * messages to DefWndProc. Most values are written to EditInfo only by OkBtn_Click, but the flip
 * toggles and the crop reset write EditInfo straight away.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VideoConVerterApp.CustContrls;
using VideoConVerterApp.Public;
using static UPubRecord;

namespace VideoConVerterApp
{
    public partial class EditForm : Form
    {
        /// <summary>
        /// Owner passed to the constructor. Every handler casts it to MainForm to reach the shared
        /// player, so it must be a MainForm.
        /// </summary>
        public Form Mainform = null;
        /// <summary>
        /// Item being edited. Its EditInfo supplies the starting values and receives the results.
        /// </summary>
        public PlayListItem SelectItem = null;


        public EditForm(PlayListItem selectItem, Form MainForm = null)
        {
            // Controls must exist before anything below touches them, and before the field
            // assignments fire their handlers.
            InitializeComponent();
            Mainform = MainForm;
            SelectItem = selectItem;

            Fun.SetRangFrm(this, true);
            Fun.ChangLang(this, "");
            // Records the user's current skin and language options on the shared element object,
            // with this form as the active one.
            UConut.ElementObject.SelSkin = SysSetInfo.SysUserSetInfo.Options.SkinStr;
            UConut.ElementObject.CurrLangStr = SysSetInfo.SysUserSetInfo.Options.LangStr;
            UConut.ElementObject.ActiveFrm = this;

            // Both tab buttons show their normal image in every mouse state, so only the swap of
            // MouNormal in the tab click handlers changes how they look.
            TabCropBtn.MouMouseOn = TabCropBtn.MouNormal;
            TabCropBtn.MouMouseDown = TabCropBtn.MouNormal;
            TabCropBtn.MouDisabled = TabCropBtn.MouNormal;
            TabEffectBtn.MouMouseOn = TabEffectBtn.MouNormal;
            TabEffectBtn.MouMouseDown = TabEffectBtn.MouNormal;
            TabEffectBtn.MouDisabled = TabEffectBtn.MouNormal;
            // The picture box acts as the form's background. Reparenting controls onto it, and the
            // effect sliders onto their panel, lets their transparent backgrounds draw over that
            // parent.
            MainImage.SendToBack();
            TitleLab.Parent = MainImage;
            ExitBtn.Parent = MainImage;
            MinBtn.Parent = MainImage;
            MinBtn.ShowCaption = false;
            ExitBtn.ShowCaption = false;
            OriginalPreviewLab.Parent = MainImage;
            OutputPreviewLab.Parent = MainImage;
            TabEffectPanel.Parent = MainImage;
            TabCropPanel.Parent = MainImage;
            VideoTrack_TBar.Parent = MainImage;
            AdjusVoice_Track.Parent = MainImage;
            EffectBright_Track.Parent = TabEffectPanel;
            EffectContrast_Track.Parent = TabEffectPanel;
            EffectSaturation_Track.Parent = TabEffectPanel;
            VideoTrack_TBar.BackColor = Color.Transparent;
            AdjusVoice_Track.BackColor = Color.Transparent;
            EffectBright_Track.BackColor = Color.Transparent;
            EffectContrast_Track.BackColor = Color.Transparent;
            EffectSaturation_Track.BackColor = Color.Transparent;
            CurrTim_Lab.Parent = MainImage;
            TotalTim_Lab.Parent = MainImage;
            LeftLab.Parent = TabCropPanel;

            // Main and InputInfo must be set before any crop field changes. The ValueChanged
            // handlers fired by the assignments below call SetVideoEditInfo, which reads both.
            Main = (VideoConVerterApp.MainForm)Mainform;
            // Copies the native frame info behind the main list's selected item into a managed
            // struct. Its frame size bounds all four crop fields.
            InputInfo=(InputFileInfo)Marshal.PtrToStructure(Main.playListView.SelItem.FileInforP,typeof(InputFileInfo));
            TempWidth = InputInfo.frameWidth;
            TempHeight = InputInfo.frameHeight;
            // CropRect stores the crops as X = left, Y = right, Width = top, Height = bottom. Each
            // maximum leaves 5 pixels past the opposite crop, e.g. width 640 with a right crop of
            // 100 gives LeftNum a maximum of 535.
            LeftNum.Value = SelectItem.EditInfo.CropRect.Left;
            LeftNum.Maximum = InputInfo.frameWidth - SelectItem.EditInfo.CropRect.Top - 5;
            RightNum.Value = SelectItem.EditInfo.CropRect.Top;
            RightNum.Maximum = InputInfo.frameWidth - SelectItem.EditInfo.CropRect.Left - 5;
            TopNum.Value = SelectItem.EditInfo.CropRect.Width;
            TopNum.Maximum = InputInfo.frameHeight - SelectItem.EditInfo.CropRect.Height - 5;
            BottomNum.Value = SelectItem.EditInfo.CropRect.Height;
            BottomNum.Maximum = InputInfo.frameHeight - SelectItem.EditInfo.CropRect.Width - 5;
            // IndexOf returns -1 when the saved ratio is not one of the four items, which leaves
            // the box unselected here. SetEditData later falls back to index 0.
            ZoomBox.SelectedIndex = ZoomBox.Items.IndexOf(SelectItem.EditInfo.FrameAspectRatio);
            EffectBox.SelectedIndex = SelectItem.EditInfo.Effect;
            // Effect sliders hold the saved value plus 200, so a brightness of 0 sits at 200 on a
            // track whose VideoDuration is 400. ConvertPosition removes the 200 again.
            EffectBright_Track.SampleTime = SelectItem.EditInfo.EffBrigh + 200;
            EffectContrast_Track.SampleTime = SelectItem.EditInfo.EffCont + 200;
            EffectSaturation_Track.SampleTime = SelectItem.EditInfo.EffSatur + 200;
            // Volume is stored as the raw slider position on its 600-long track, with no offset.
            AdjusVoice_Track.SampleTime = SelectItem.EditInfo.Volume;
            PlayBtn.BtnState = true;
        }
        /// <summary>
        /// With no border, dragging the background moves the window. Releasing mouse capture and
        /// sending a system move command hands the drag to the standard move loop.
        /// </summary>
        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UConut.ReleaseCapture();
                UConut.SendMessage(Handle, UConut.WM_SYSCOMMAND, UConut.SC_MOVE + UConut.HTCAPTION, 0);
            }
        }
        private void ExitBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Swaps the two tab buttons' images so the chosen tab takes the other's look. It disables
        /// the chosen button so it cannot be clicked again and shows its panel.
        /// </summary>
        private void TabCropBtn_Click(object sender, EventArgs e)
        {
            // The effect button's image is saved first because the next line overwrites it.
            Image EditCropImg = TabEffectBtn.MouNormal;
            TabEffectBtn.MouNormal = TabCropBtn.MouNormal;
            TabEffectBtn.MouMouseOn = TabCropBtn.MouNormal;
            TabEffectBtn.MouMouseDown = TabCropBtn.MouNormal;
            TabEffectBtn.MouDisabled = TabCropBtn.MouNormal;
            TabEffectBtn.Enabled = true;
            TabCropBtn.MouNormal = EditCropImg;
            TabCropBtn.MouMouseOn = EditCropImg;
            TabCropBtn.MouMouseDown = EditCropImg;
            TabCropBtn.MouDisabled = EditCropImg;
            TabCropBtn.Enabled = false;
            TabCropPanel.Visible = true;
            TabEffectPanel.Visible = false;
        }
        /// <summary>
        /// Mirror of TabCropBtn_Click with the roles of the two tabs reversed.
        /// </summary>
        private void TabEffectBtn_Click(object sender, EventArgs e)
        {
            Image EditCropImg = TabCropBtn.MouNormal;
            TabCropBtn.MouNormal = TabEffectBtn.MouNormal;
            TabCropBtn.MouMouseOn = TabEffectBtn.MouNormal;
            TabCropBtn.MouMouseDown = TabEffectBtn.MouNormal;
            TabCropBtn.MouDisabled = TabEffectBtn.MouNormal;
            TabCropBtn.Enabled = true;
            TabEffectBtn.MouNormal = EditCropImg;
            TabEffectBtn.MouMouseOn = EditCropImg;
            TabEffectBtn.MouMouseDown = EditCropImg;
            TabEffectBtn.MouDisabled = EditCropImg;
            TabEffectBtn.Enabled = false;
            TabCropPanel.Visible = false;
            TabEffectPanel.Visible = true;
        }
        /// <summary>
        /// 裁剪/音量/特效
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // Writes the crop fields back in the same CropRect layout the constructor read them
            // from.
            SelectItem.EditInfo.CropRect = new Rectangle((int)LeftNum.Value, (int)RightNum.Value,
                (int)TopNum.Value, (int)BottomNum.Value);
            SelectItem.EditInfo.FrameAspectRatio = ZoomBox.Text;
            SelectItem.EditInfo.Effect = EffectBox.SelectedIndex;
            // Slider positions are turned back into real values, e.g. position 250 is stored as
            // 50. Volume is saved raw.
            SelectItem.EditInfo.EffBrigh = ConvertPosition(EffectBright_Track.NowTime);
            SelectItem.EditInfo.EffCont = ConvertPosition(EffectContrast_Track.NowTime);
            SelectItem.EditInfo.EffSatur = ConvertPosition(EffectSaturation_Track.NowTime);
            SelectItem.EditInfo.Volume = AdjusVoice_Track.NowTime;
            Close();
        }
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            // Flip toggles and a crop reset made in this session are already in EditInfo and stay
            // there.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
        private void EffectResetBtn_Click(object sender, EventArgs e)
        {
            // 200 is the slider position for a real value of 0. ChangeEffectModal then sends the
            // effect, the flips and the three slider values to the player.
            EffectBox.SelectedIndex = 0;
            EffectBright_Track.SampleTime = 200;
            EffectContrast_Track.SampleTime = 200;
            EffectSaturation_Track.SampleTime = 200;
            ChangeEffectModal();
        }
        private void CropResetBtn_Click(object sender, EventArgs e)
        {
            // Each assignment fires its ValueChanged handler, which resends the crops and
            // recalculates the opposite field's maximum.
            LeftNum.Value = 0;
            RightNum.Value = 0;
            TopNum.Value = 0;
            BottomNum.Value = 0;
            // Zeroing CropRect as well makes SetEditData send zero crops, since it reads EditInfo
            // rather than the fields.
            SelectItem.EditInfo.CropRect.X = 0;
            SelectItem.EditInfo.CropRect.Y = 0;
            SelectItem.EditInfo.CropRect.Width = 0;
            SelectItem.EditInfo.CropRect.Height = 0;
            ZoomBox.SelectedIndex = 0;
            SetEditData();
        }
        private void EditForm_Load(object sender, EventArgs e)
        {
            // The player is bound to PlayPan and given this window's handle, so its reports arrive
            // in DefWndProc. This happens before the item is selected, the settings are applied
            // and playback starts.
            MainForm mf = (MainForm)Mainform;
            mf.SetVideoPlay.InitPlay(PlayPan, 1);
            mf.SetVideoPlay.SetPlayerHandle(Handle);
            mf.SetVideoPlay.SetCropHandle(this.Handle);
            mf.SetVideoPlay.CropFlim();
            // The track length is the item's trimmed span, in the seconds that GetTimeFromS
            // expects. PlayBtn_Click later replaces it with VideoTimeLength.
            VideoTrack_TBar.VideoDuration = (mf.playListView.SelItem.EndTime - mf.playListView.SelItem.StartTime);
            mf.SetVideoPlay.SelPlayItem = mf.playListView.SelItem;
            mf.SetVideoPlay.ChangeVideo = true;
            SetEditData();
            mf.SetVideoPlay.PlayAction();
            TotalTim_Lab.Text = GetTimeFromS(VideoTrack_TBar.VideoDuration);
            CurrTim_Lab.Text = "00:00:00";
        }
        /// <summary>
        /// 将时间转换为字符串
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private string GetTimeFromS(int p)
        {
            // Splits a count of seconds into hours, minutes and seconds, each padded by GetStr.
            // For example, 3725 gives 1, 2 and 5, shown as "01:02:05". Hours have no cap, so
            // 360000 gives "100:00:00".
            string NewTimeStr;
            int DurationH = p / 3600;
            NewTimeStr = GetStr(DurationH) + ":";
            int DurationM = (p % 3600) / 60;
            NewTimeStr += GetStr(DurationM) + ":";
            int DurationS = (p % 3600) % 60;
            NewTimeStr += GetStr(DurationS);
            return NewTimeStr;
        }
        /// <summary>
        /// 整型转换为字符串
        /// </summary>
        /// <param name="TInt"></param>
        /// <returns></returns>
        private string GetStr(int TInt)
        {
            // Only one-character strings are padded, so 7 becomes "07" while 12 and 100 stay as
            // they are. The value -5 already has two characters and stays "-5".
            string TStr = Convert.ToString(TInt);
            if (TStr.Length == 1)
                TStr = "0" + TStr;
            return TStr;
        }
        /// <summary>
        /// 设置编辑区域
        /// </summary>
        private void SetEditData()
        {
            // Sends the saved crops from EditInfo, not from the fields, using the CropRect layout.
            // It then sends the aspect ratio, the effect, the flips and the slider values.
            MainForm mf = (MainForm)Mainform;
            mf.SetVideoPlay.LeftCropFlim(SelectItem.EditInfo.CropRect.Left);
            mf.SetVideoPlay.UpCropFlim(SelectItem.EditInfo.CropRect.Width);
            mf.SetVideoPlay.RightCropFlim(SelectItem.EditInfo.CropRect.Top);
            mf.SetVideoPlay.BottomCropFlim(SelectItem.EditInfo.CropRect.Height);
            ZoomBox.SelectedIndex = ZoomBox.Items.IndexOf(SelectItem.EditInfo.FrameAspectRatio);
            // An unknown saved ratio falls back to "Original".
            if (ZoomBox.SelectedIndex < 0)
                ZoomBox.SelectedIndex = 0;
            ChangeCropModal();
            ChangeEffectModal();
        }
        /// <summary>
        /// 改变特效
        /// </summary>
        private void ChangeEffectModal()
        {
            MainForm mf = (MainForm)Mainform;
            // The cases follow the EffectBox item order: No Effect, Gray, Emboss, Old film. A
            // value of -1, meaning nothing selected, sends no effect call.
            switch (EffectBox.SelectedIndex)
            {
                case 0:
                    mf.SetVideoPlay.NoEffectFlim();
                    break;
                case 1:
                    mf.SetVideoPlay.GrayFlim();
                    break;
                case 2:
                    mf.SetVideoPlay.EmbossFlim();
                    break;
                case 3:
                    mf.SetVideoPlay.OldFlim();
                    break;
                default:
                    break;
            }
            // Both flips can be on at once. NoFlipFlim is sent only when neither flip is on.
            if (SelectItem.EditInfo.useHorizontalFlip)
                mf.SetVideoPlay.HoriFlipFlim();
            if (SelectItem.EditInfo.useVerticalFlip)
                mf.SetVideoPlay.VertFlipFlim();
            if (!SelectItem.EditInfo.useHorizontalFlip && !SelectItem.EditInfo.useVerticalFlip)
                mf.SetVideoPlay.NoFlipFlim();
            // The sliders' current positions are converted to real values before sending.
            mf.SetVideoPlay.SetBrightness(ConvertPosition(EffectBright_Track.NowTime));
            mf.SetVideoPlay.SetContrast(ConvertPosition(EffectContrast_Track.NowTime));
            mf.SetVideoPlay.SetSaturation(ConvertPosition(EffectSaturation_Track.NowTime));
        }
        /// <summary>
        /// 改变裁剪模式
        /// </summary>
        private void ChangeCropModal()
        {
            MainForm mf = (MainForm)Mainform;
            // Sends the selected item text, e.g. "16:9", as the aspect ratio.
            mf.SetVideoPlay.SetPlayAspectRatio(ZoomBox.Text);
        }
        private void EditForm_FormClosed(object sender, FormClosedEventArgs e)
        {
           // Hides the preview panel's window (ShowWindow with 0) once the form has closed.
           UFun_Dll.ShowWindow(PlayPan.Handle, 0);
        }
        private void EditForm_Shown(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 消息传递
        /// </summary>
        /// <param name="m"></param>
        protected override void DefWndProc(ref Message m)
        {
            // Both custom messages carry a pointer to a report struct in WParam. Every other
            // message goes to the base handler.
            switch (m.Msg)
            {
                case 3124:
                     MainForm mf = (MainForm)Mainform;
                    PlayingReport pr = (PlayingReport)Marshal.PtrToStructure(m.WParam, typeof(PlayingReport));
                    // While the seek bar is held, position reports are dropped so the thumb under
                    // the mouse is not moved.
                    if (ISTrackDown)
                        return;
                    // The position is minutes times 60 plus seconds, e.g. 2 min 15 s gives 135.
                    // The thumb is set only when that value differs from the current one.
                    if (VideoTrack_TBar.NowTime != pr.current_m * 60 + pr.current_s)
                        VideoTrack_TBar.SampleTime = pr.current_m * 60 + pr.current_s;
                    // A flags value of 1 clears IsPlaying and calls StartPlay(1) again.
                    if (pr.flags == 1)
                    {
                        mf.SetVideoPlay.IsPlaying = false;
                        mf.SetVideoPlay.StartPlay(1);
                    }
                    CurrTim_Lab.Text = GetTimeFromS(pr.current_m * 60 + pr.current_s);
                    break;
                case 3125:
                    CropReport cr = (CropReport)Marshal.PtrToStructure(m.WParam, typeof(CropReport));
                    // IsGetCropReport makes the four ValueChanged handlers skip their work while
                    // the player's values load. The maximums are widened to the full frame first
                    // so those values fit.
                    IsGetCropReport = true;
                    LeftNum.Maximum = TempWidth;
                    RightNum.Maximum = TempWidth;
                    TopNum.Maximum = TempHeight;
                    BottomNum.Maximum = TempHeight;
                    LeftNum.Value = cr.leftCrop;
                    RightNum.Value = cr.rightCrop;
                    TopNum.Value = cr.upCrop;
                    BottomNum.Value = cr.buttonCrop;
                    IsGetCropReport = false;
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }
        /// <summary>
        /// 播放/暂停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlayBtn_Click(object sender, EventArgs e)
        {
            MainForm mf = (MainForm)Mainform;
            // A BtnState of true starts playback and enables seeking. Otherwise playback pauses
            // and the seek bar is disabled. Stop is enabled in both cases.
            if (PlayBtn.BtnState == true)
            {
                mf.SetVideoPlay.SelPlayItem = mf.playListView.SelItem;
                // The track length switches from the trimmed span set in Load to VideoTimeLength.
                VideoTrack_TBar.VideoDuration = mf.playListView.SelItem.VideoTimeLength;
                mf.SetVideoPlay.StartPlay(1);
                VideoTrack_TBar.Enabled = true;
            }
            else
            {
                mf.SetVideoPlay.PausePlay();
                VideoTrack_TBar.Enabled = false;
            }
            StopBtn.Enabled = true;
        }
        /// <summary>
        /// 停止播放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StopBtn_Click(object sender, EventArgs e)
        {
            MainForm mf = (MainForm)Mainform;
            // Resets PlayBtn's state, disables Stop until Play is clicked again, and parks the
            // seek thumb at 1.
            mf.SetVideoPlay.StopPlay(1);
            PlayBtn.BtnState = false;
            StopBtn.Enabled = false;
            VideoTrack_TBar.SampleTime = 1;
            VideoTrack_TBar.Enabled = false;
        }
        private void RePlayBtn_Click(object sender, EventArgs e)
        {
            MainForm mf = (MainForm)Mainform;
            // Stops and then starts with argument 0, where the other start calls pass 1.
            mf.SetVideoPlay.StopPlay(1);
            mf.SetVideoPlay.StartPlay(0);
        }
        /// <summary>
        /// 水平/垂直
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HorizontalVideoBtn_Click(object sender, EventArgs e)
        {
            MainForm mf = (MainForm)Mainform;
            // Shared by both flip buttons. A Tag of "1" selects horizontal, and anything else
            // selects vertical.
            XuImageButton TagBtn = (XuImageButton)sender;
            if (Convert.ToInt32(TagBtn.Tag) == 1)
            {
                // Turning a flip off clears both, then sends the other one back if it is on.
                if (SelectItem.EditInfo.useHorizontalFlip)
                {
                    SelectItem.EditInfo.useHorizontalFlip = false;
                    mf.SetVideoPlay.NoFlipFlim();
                    if (SelectItem.EditInfo.useVerticalFlip)
                        mf.SetVideoPlay.VertFlipFlim();
                }
                else
                {
                    // Turning a flip on sends only that flip and writes the flag straight into
                    // EditInfo.
                    SelectItem.EditInfo.useHorizontalFlip = true;
                    mf.SetVideoPlay.HoriFlipFlim();
                }
            }
            else
            {
                if (SelectItem.EditInfo.useVerticalFlip)
                {
                    SelectItem.EditInfo.useVerticalFlip = false;
                    mf.SetVideoPlay.NoFlipFlim();
                    if (SelectItem.EditInfo.useHorizontalFlip)
                        mf.SetVideoPlay.HoriFlipFlim();
                }
                else
                {
                    SelectItem.EditInfo.useVerticalFlip = true;
                    mf.SetVideoPlay.VertFlipFlim();
                }
            }
        }
        /// <summary>
        /// 进度条
        /// </summary>
        private bool ISTrackDown = false;
        /// <summary>
        /// Seek target in seconds. MouseDown and the thumb's ValueChang set it, and MouseUp sends
        /// it.
        /// </summary>
        private int NowTime = 0;
        private void VideoTrack_TBar_MouseDown(object sender, MouseEventArgs e)
        {
            ISTrackDown = true;
            // Maps the click x to a time across the track width minus the thumb image's width. For
            // example, x = 45, duration 100, width 100 and thumb 10 give 4500 / 90 = 50, with
            // integer division.
            NowTime = (e.X * VideoTrack_TBar.VideoDuration) / (VideoTrack_TBar.Width - VideoTrack_TBar.PlanBtnNol.Width);
        }
        private void VideoTrack_TBar_MouseUp(object sender, MouseEventArgs e)
        {
            MainForm mf = (MainForm)Mainform;
            // Seeks only when the button is released. Clearing the flag afterwards lets position
            // reports move the thumb again.
            mf.SetVideoPlay.FindTimePlay(NowTime);
            ISTrackDown = false;
        }
        /// <summary>
        /// 剪切设置
        /// </summary>
        private bool IsGetCropReport = false;
        /// <summary>
        /// Frame size cache, set in the constructor and refreshed by SetVideoEditInfo. DefWndProc
        /// uses it to widen the maximums.
        /// </summary>
        private int TempWidth;
        private int TempHeight;
        private void LeftNum_ValueChanged(object sender, EventArgs e)
        {
            if (!IsGetCropReport)
            {
                SetVideoEditInfo();
                // Caps RightNum so that left plus right leaves at least 5 pixels. Width 640 with
                // left 600 gives a right maximum of 35. A negative cap is clamped to 0 with value
                // 0.
                RightNum.Maximum = TempWidth - LeftNum.Value - 5;
                if (RightNum.Maximum < 0)
                {
                    RightNum.Maximum = 0;
                    RightNum.Value = 0;
                }
            }
        }
        /// <summary>
        /// 设置视频编辑裁剪响应
        /// </summary>
        private void SetVideoEditInfo()
        {
            try
            {
                TempWidth = InputInfo.frameWidth;
                TempHeight = InputInfo.frameHeight;
                // Only the field with focus is corrected when a pair exceeds the frame, so values
                // changed in code with no crop field focused are sent unchanged.
                if (TempWidth < LeftNum.Value + RightNum.Value || TempHeight < TopNum.Value + BottomNum.Value)
                {
                    // Width 640, right 300 and left focused give left = 640 - 300 - 10 = 330.
                    if (LeftNum.Focused)
                        LeftNum.Value = GetDefaultValue(TempWidth, RightNum.Value);
                    if (TopNum.Focused)
                        TopNum.Value = GetDefaultValue(TempHeight, BottomNum.Value);
                    if (RightNum.Focused)
                        RightNum.Value = GetDefaultValue(TempWidth, LeftNum.Value);
                    if (BottomNum.Focused)
                        BottomNum.Value = GetDefaultValue(TempHeight, TopNum.Value);
                }
                // All four crops are resent on every change, whichever field changed.
                Main.SetVideoPlay.LeftCropFlim((int)LeftNum.Value);
                Main.SetVideoPlay.RightCropFlim((int)RightNum.Value);
                Main.SetVideoPlay.UpCropFlim((int)TopNum.Value);
                Main.SetVideoPlay.BottomCropFlim((int)BottomNum.Value);
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and not rethrown, so the caller continues.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// 获取暂时的剪切默认值
        /// </summary>
        /// <param name="TotalW"></param>
        /// <param name="ElWidth"></param>
        /// <returns></returns>
        private decimal GetDefaultValue(int TotalW, decimal ElWidth)
        {
            // Returns the value that leaves 10 units for the other side, or 5 when 10 or fewer
            // remain. (640, 600) gives 30, and (640, 632) gives 5.
            if (TotalW - ElWidth > 10)
                return TotalW - ElWidth - 10;
            else
                return 5;
        }
        private void RightNum_ValueChanged(object sender, EventArgs e)
        {
            if (!IsGetCropReport)
            {
                if (TempWidth == RightNum.Value)
                {
                    // A right crop equal to the full width is reduced by 10. The assignment
                    // re-enters this handler before the code below runs.
                    RightNum.Value -= 10;
                }
                SetVideoEditInfo();
                // Same cap as in LeftNum_ValueChanged, applied the other way: width 640 with right
                // 100 gives a left maximum of 535.
                LeftNum.Maximum = TempWidth - RightNum.Value - 5;
                if (LeftNum.Maximum < 0)
                {
                    LeftNum.Maximum = 0;
                    LeftNum.Value = 0;
                }

            }
        }
        private void TopNum_ValueChanged(object sender, EventArgs e)
        {
            if (!IsGetCropReport)
            {
                SetVideoEditInfo();
                // Kept at 0 or more, so the opposite crop is never made negative.
                BottomNum.Maximum = Math.Max(TempHeight - TopNum.Value - 5, 0);
            }
        }
        private void BottomNum_ValueChanged(object sender, EventArgs e)
        {
            if (!IsGetCropReport)
            {
                if (TempHeight == BottomNum.Value)
                {
                    // Same back-off as for RightNum, against the frame height.
                    BottomNum.Value -= 10;
                }
                SetVideoEditInfo();
                // Kept at 0 or more, so the opposite crop is never made negative.
                TopNum.Maximum = Math.Max(TempHeight - BottomNum.Value - 5, 0);
            }
        }
        /// <summary>
        /// 裁剪长宽比设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZoomBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MainForm mf = (MainForm)Mainform;
            // Skips -1, which occurs when the constructor's lookup finds no match.
            if (ZoomBox.SelectedIndex >= 0)
                mf.SetVideoPlay.SetPlayAspectRatio(ZoomBox.Text);
        }
        /// <summary>
        /// 特效设置
        /// </summary>
        /// <param name="e"></param>
        private void EffectBright_Track_ValueChang(int e)
        {
            MainForm mf = (MainForm)Mainform;
            // Each slider sends its change at once as a real value, e.g. position 250 becomes
            // brightness 50.
            mf.SetVideoPlay.SetBrightness(ConvertPosition(e));
        }
        private void EffectContrast_Track_ValueChang(int e)
        {
            MainForm mf = (MainForm)Mainform;
            mf.SetVideoPlay.SetContrast(ConvertPosition(e));
        }
        private void EffectSaturation_Track_ValueChang(int e)
        {
            MainForm mf = (MainForm)Mainform;
            mf.SetVideoPlay.SetSaturation(ConvertPosition(e));
        }
        /// <summary>
        /// 转换为实际值
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private int ConvertPosition(int e)
        {
            // With a VideoDuration of 400, positions 0 to 400 map to -200 to 200.
            return e - 200;
        }
        private void EffectBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also resends the flips and all three slider values.
            ChangeEffectModal();
        }
        private void AdjusVoice_Track_ValueChang(int e)
        {
            // The slider's range maps onto 0 to 0xFFFF, the same for the left (low) and right
            // (high) word.
            uint TempV = (uint)(e * 0xFFFF / AdjusVoice_Track.VideoDuration);
            // For example, 300 on the 600 track gives 300 * 65535 / 600 = 32767, packed as
            // 0x7FFF7FFF and passed for device 0.
            UFun_Dll.waveOutSetVolume(0, TempV << 16 | TempV);
        }

        private void VideoTrack_TBar_ValueChang(int e)
        {
            // Dragging the thumb updates the seek target that MouseUp sends.
            NowTime = e;
        }

        private void MinBtn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
    }
}
