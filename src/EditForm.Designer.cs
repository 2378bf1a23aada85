using VideoConVerterApp.CustContrls;

namespace VideoConVerterApp
{
    partial class EditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainImage = new System.Windows.Forms.PictureBox();
            this.TitleLab = new System.Windows.Forms.Label();
            this.OriginalPreviewLab = new System.Windows.Forms.Label();
            this.OutputPreviewLab = new System.Windows.Forms.Label();
            this.PlayPan = new System.Windows.Forms.Panel();
            this.TabCropPanel = new System.Windows.Forms.Panel();
            this.ZoomBox = new System.Windows.Forms.ComboBox();
            this.BottomNum = new System.Windows.Forms.NumericUpDown();
            this.TopNum = new System.Windows.Forms.NumericUpDown();
            this.RightNum = new System.Windows.Forms.NumericUpDown();
            this.LeftNum = new System.Windows.Forms.NumericUpDown();
            this.ZoomLab = new System.Windows.Forms.Label();
            this.BottomLab = new System.Windows.Forms.Label();
            this.TopLab = new System.Windows.Forms.Label();
            this.RightLab = new System.Windows.Forms.Label();
            this.LeftLab = new System.Windows.Forms.Label();
            this.CropResetBtn = new VideoConVerterApp.XuImageButton();
            this.TabEffectPanel = new System.Windows.Forms.Panel();
            this.EffectSaturation_Track = new VideoConVerterApp.PlayProgressBar();
            this.EffectContrast_Track = new VideoConVerterApp.PlayProgressBar();
            this.EffectBright_Track = new VideoConVerterApp.PlayProgressBar();
            this.EffectBox = new System.Windows.Forms.ComboBox();
            this.EffectLab = new System.Windows.Forms.Label();
            this.SaturationLab = new System.Windows.Forms.Label();
            this.ContrastLab = new System.Windows.Forms.Label();
            this.BrightLab = new System.Windows.Forms.Label();
            this.EffectResetBtn = new VideoConVerterApp.XuImageButton();
            this.TotalTim_Lab = new System.Windows.Forms.Label();
            this.CurrTim_Lab = new System.Windows.Forms.Label();
            this.VideoTrack_TBar = new VideoConVerterApp.PlayProgressBar();
            this.AdjusVoice_Track = new VideoConVerterApp.PlayProgressBar();
            this.TabEffectBtn = new VideoConVerterApp.XuImageButton();
            this.TabCropBtn = new VideoConVerterApp.XuImageButton();
            this.TurnVoiceBtn = new VideoConVerterApp.XuImageButton();
            this.VerticalVideoBtn = new VideoConVerterApp.XuImageButton();
            this.HorizontalVideoBtn = new VideoConVerterApp.XuImageButton();
            this.RePlayBtn = new VideoConVerterApp.XuImageButton();
            this.StopBtn = new VideoConVerterApp.XuImageButton();
            this.PlayBtn = new VideoConVerterApp.XuImageButton();
            this.MinBtn = new VideoConVerterApp.XuImageButton();
            this.CancelBtn = new VideoConVerterApp.XuImageButton();
            this.OkBtn = new VideoConVerterApp.XuImageButton();
            this.ExitBtn = new VideoConVerterApp.XuImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            this.TabCropPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BottomNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftNum)).BeginInit();
            this.TabEffectPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainImage
            // 
            this.MainImage.Location = new System.Drawing.Point(618, 166);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(113, 103);
            this.MainImage.TabIndex = 141;
            this.MainImage.TabStop = false;
            this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // TitleLab
            // 
            this.TitleLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleLab.Location = new System.Drawing.Point(35, 33);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new System.Drawing.Size(58, 13);
            this.TitleLab.TabIndex = 140;
            this.TitleLab.Text = "Option";
            // 
            // OriginalPreviewLab
            // 
            this.OriginalPreviewLab.BackColor = System.Drawing.Color.Transparent;
            this.OriginalPreviewLab.Location = new System.Drawing.Point(116, 80);
            this.OriginalPreviewLab.Name = "OriginalPreviewLab";
            this.OriginalPreviewLab.Size = new System.Drawing.Size(58, 13);
            this.OriginalPreviewLab.TabIndex = 154;
            this.OriginalPreviewLab.Text = "OriginalPreviewLab";
            this.OriginalPreviewLab.Visible = false;
            // 
            // OutputPreviewLab
            // 
            this.OutputPreviewLab.BackColor = System.Drawing.Color.Transparent;
            this.OutputPreviewLab.Location = new System.Drawing.Point(305, 80);
            this.OutputPreviewLab.Name = "OutputPreviewLab";
            this.OutputPreviewLab.Size = new System.Drawing.Size(58, 13);
            this.OutputPreviewLab.TabIndex = 155;
            this.OutputPreviewLab.Text = "OutputPreviewLab";
            this.OutputPreviewLab.Visible = false;
            // 
            // PlayPan
            // 
            this.PlayPan.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.PlayPan.Location = new System.Drawing.Point(602, 12);
            this.PlayPan.Name = "PlayPan";
            this.PlayPan.Size = new System.Drawing.Size(200, 100);
            this.PlayPan.TabIndex = 156;
            // 
            // TabCropPanel
            // 
            this.TabCropPanel.BackColor = System.Drawing.Color.Transparent;
            this.TabCropPanel.Controls.Add(this.ZoomBox);
            this.TabCropPanel.Controls.Add(this.BottomNum);
            this.TabCropPanel.Controls.Add(this.TopNum);
            this.TabCropPanel.Controls.Add(this.RightNum);
            this.TabCropPanel.Controls.Add(this.LeftNum);
            this.TabCropPanel.Controls.Add(this.ZoomLab);
            this.TabCropPanel.Controls.Add(this.BottomLab);
            this.TabCropPanel.Controls.Add(this.TopLab);
            this.TabCropPanel.Controls.Add(this.RightLab);
            this.TabCropPanel.Controls.Add(this.LeftLab);
            this.TabCropPanel.Controls.Add(this.CropResetBtn);
            this.TabCropPanel.Location = new System.Drawing.Point(38, 264);
            this.TabCropPanel.Name = "TabCropPanel";
            this.TabCropPanel.Size = new System.Drawing.Size(643, 127);
            this.TabCropPanel.TabIndex = 163;
            // 
            // ZoomBox
            // 
            this.ZoomBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ZoomBox.FormattingEnabled = true;
            this.ZoomBox.Items.AddRange(new object[] {
            "Original",
            "Full",
            "16:9",
            "4:3"});
            this.ZoomBox.Location = new System.Drawing.Point(48, 88);
            this.ZoomBox.Name = "ZoomBox";
            this.ZoomBox.Size = new System.Drawing.Size(121, 21);
            this.ZoomBox.TabIndex = 172;
            this.ZoomBox.SelectedIndexChanged += new System.EventHandler(this.ZoomBox_SelectedIndexChanged);
            // 
            // BottomNum
            // 
            this.BottomNum.Location = new System.Drawing.Point(524, 55);
            this.BottomNum.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.BottomNum.Name = "BottomNum";
            this.BottomNum.Size = new System.Drawing.Size(84, 20);
            this.BottomNum.TabIndex = 171;
            this.BottomNum.ValueChanged += new System.EventHandler(this.BottomNum_ValueChanged);
            // 
            // TopNum
            // 
            this.TopNum.Location = new System.Drawing.Point(354, 55);
            this.TopNum.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.TopNum.Name = "TopNum";
            this.TopNum.Size = new System.Drawing.Size(69, 20);
            this.TopNum.TabIndex = 170;
            this.TopNum.ValueChanged += new System.EventHandler(this.TopNum_ValueChanged);
            // 
            // RightNum
            // 
            this.RightNum.Location = new System.Drawing.Point(205, 50);
            this.RightNum.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.RightNum.Name = "RightNum";
            this.RightNum.Size = new System.Drawing.Size(70, 20);
            this.RightNum.TabIndex = 169;
            this.RightNum.ValueChanged += new System.EventHandler(this.RightNum_ValueChanged);
            // 
            // LeftNum
            // 
            this.LeftNum.Location = new System.Drawing.Point(48, 55);
            this.LeftNum.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.LeftNum.Name = "LeftNum";
            this.LeftNum.Size = new System.Drawing.Size(76, 20);
            this.LeftNum.TabIndex = 168;
            this.LeftNum.ValueChanged += new System.EventHandler(this.LeftNum_ValueChanged);
            // 
            // ZoomLab
            // 
            this.ZoomLab.BackColor = System.Drawing.Color.Transparent;
            this.ZoomLab.Location = new System.Drawing.Point(12, 88);
            this.ZoomLab.Name = "ZoomLab";
            this.ZoomLab.Size = new System.Drawing.Size(58, 13);
            this.ZoomLab.TabIndex = 167;
            this.ZoomLab.Text = "Zoom";
            // 
            // BottomLab
            // 
            this.BottomLab.BackColor = System.Drawing.Color.Transparent;
            this.BottomLab.Location = new System.Drawing.Point(479, 57);
            this.BottomLab.Name = "BottomLab";
            this.BottomLab.Size = new System.Drawing.Size(58, 13);
            this.BottomLab.TabIndex = 166;
            this.BottomLab.Text = "Bottom";
            // 
            // TopLab
            // 
            this.TopLab.BackColor = System.Drawing.Color.Transparent;
            this.TopLab.Location = new System.Drawing.Point(309, 57);
            this.TopLab.Name = "TopLab";
            this.TopLab.Size = new System.Drawing.Size(58, 13);
            this.TopLab.TabIndex = 165;
            this.TopLab.Text = "Top";
            // 
            // RightLab
            // 
            this.RightLab.BackColor = System.Drawing.Color.Transparent;
            this.RightLab.Location = new System.Drawing.Point(152, 57);
            this.RightLab.Name = "RightLab";
            this.RightLab.Size = new System.Drawing.Size(58, 13);
            this.RightLab.TabIndex = 164;
            this.RightLab.Text = "Right";
            // 
            // LeftLab
            // 
            this.LeftLab.BackColor = System.Drawing.Color.Transparent;
            this.LeftLab.Location = new System.Drawing.Point(12, 57);
            this.LeftLab.Name = "LeftLab";
            this.LeftLab.Size = new System.Drawing.Size(58, 13);
            this.LeftLab.TabIndex = 163;
            this.LeftLab.Text = "Left";
            // 
            // CropResetBtn
            // 
            this.CropResetBtn.BackColor = System.Drawing.Color.Transparent;
            this.CropResetBtn.Caption = "Reset";
            this.CropResetBtn.LabHint = true;
            this.CropResetBtn.Location = new System.Drawing.Point(508, 88);
            this.CropResetBtn.MouDisabled = null;
            this.CropResetBtn.MouDisabledB = null;
            this.CropResetBtn.MouMouseDown = null;
            this.CropResetBtn.MouMouseDownB = null;
            this.CropResetBtn.MouMouseOn = null;
            this.CropResetBtn.MouMouseOnB = null;
            this.CropResetBtn.MouNormal = null;
            this.CropResetBtn.MouNormalB = null;
            this.CropResetBtn.Name = "CropResetBtn";
            this.CropResetBtn.SetTip = "";
            this.CropResetBtn.ShowCaption = true;
            this.CropResetBtn.Size = new System.Drawing.Size(100, 25);
            this.CropResetBtn.TabIndex = 162;
            this.CropResetBtn.Click += new System.EventHandler(this.CropResetBtn_Click);
            // 
            // TabEffectPanel
            // 
            this.TabEffectPanel.BackColor = System.Drawing.Color.Transparent;
            this.TabEffectPanel.Controls.Add(this.EffectSaturation_Track);
            this.TabEffectPanel.Controls.Add(this.EffectContrast_Track);
            this.TabEffectPanel.Controls.Add(this.EffectBright_Track);
            this.TabEffectPanel.Controls.Add(this.EffectBox);
            this.TabEffectPanel.Controls.Add(this.EffectLab);
            this.TabEffectPanel.Controls.Add(this.SaturationLab);
            this.TabEffectPanel.Controls.Add(this.ContrastLab);
            this.TabEffectPanel.Controls.Add(this.BrightLab);
            this.TabEffectPanel.Controls.Add(this.EffectResetBtn);
            this.TabEffectPanel.Location = new System.Drawing.Point(38, 413);
            this.TabEffectPanel.Name = "TabEffectPanel";
            this.TabEffectPanel.Size = new System.Drawing.Size(643, 118);
            this.TabEffectPanel.TabIndex = 164;
            // 
            // EffectSaturation_Track
            // 
            this.EffectSaturation_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.EffectSaturation_Track.ClickEnabled = true;
            this.EffectSaturation_Track.Location = new System.Drawing.Point(411, 32);
            this.EffectSaturation_Track.Name = "EffectSaturation_Track";
            this.EffectSaturation_Track.PlanBtnDown = null;
            this.EffectSaturation_Track.PlanBtnNol = null;
            this.EffectSaturation_Track.PlanBtnOn = null;
            this.EffectSaturation_Track.PlanLeft = null;
            this.EffectSaturation_Track.PlanMid = null;
            this.EffectSaturation_Track.PlanMidOn = null;
            this.EffectSaturation_Track.PlanRight = null;
            this.EffectSaturation_Track.Size = new System.Drawing.Size(100, 14);
            this.EffectSaturation_Track.TabIndex = 180;
            this.EffectSaturation_Track.VideoDuration = 400;
            this.EffectSaturation_Track.ValueChang += new VideoConVerterApp.PlayProgressBar.ValueChangDel(this.EffectSaturation_Track_ValueChang);
            // 
            // EffectContrast_Track
            // 
            this.EffectContrast_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.EffectContrast_Track.ClickEnabled = true;
            this.EffectContrast_Track.Location = new System.Drawing.Point(225, 33);
            this.EffectContrast_Track.Name = "EffectContrast_Track";
            this.EffectContrast_Track.PlanBtnDown = null;
            this.EffectContrast_Track.PlanBtnNol = null;
            this.EffectContrast_Track.PlanBtnOn = null;
            this.EffectContrast_Track.PlanLeft = null;
            this.EffectContrast_Track.PlanMid = null;
            this.EffectContrast_Track.PlanMidOn = null;
            this.EffectContrast_Track.PlanRight = null;
            this.EffectContrast_Track.Size = new System.Drawing.Size(100, 14);
            this.EffectContrast_Track.TabIndex = 179;
            this.EffectContrast_Track.VideoDuration = 400;
            this.EffectContrast_Track.ValueChang += new VideoConVerterApp.PlayProgressBar.ValueChangDel(this.EffectContrast_Track_ValueChang);
            // 
            // EffectBright_Track
            // 
            this.EffectBright_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.EffectBright_Track.ClickEnabled = true;
            this.EffectBright_Track.Location = new System.Drawing.Point(81, 33);
            this.EffectBright_Track.Name = "EffectBright_Track";
            this.EffectBright_Track.PlanBtnDown = null;
            this.EffectBright_Track.PlanBtnNol = null;
            this.EffectBright_Track.PlanBtnOn = null;
            this.EffectBright_Track.PlanLeft = null;
            this.EffectBright_Track.PlanMid = null;
            this.EffectBright_Track.PlanMidOn = null;
            this.EffectBright_Track.PlanRight = null;
            this.EffectBright_Track.Size = new System.Drawing.Size(90, 14);
            this.EffectBright_Track.TabIndex = 178;
            this.EffectBright_Track.VideoDuration = 400;
            this.EffectBright_Track.ValueChang += new VideoConVerterApp.PlayProgressBar.ValueChangDel(this.EffectBright_Track_ValueChang);
            // 
            // EffectBox
            // 
            this.EffectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EffectBox.FormattingEnabled = true;
            this.EffectBox.Items.AddRange(new object[] {
            "No Effect",
            "Gray",
            "Emboss",
            "Old film"});
            this.EffectBox.Location = new System.Drawing.Point(91, 72);
            this.EffectBox.Name = "EffectBox";
            this.EffectBox.Size = new System.Drawing.Size(121, 21);
            this.EffectBox.TabIndex = 177;
            this.EffectBox.SelectedIndexChanged += new System.EventHandler(this.EffectBox_SelectedIndexChanged);
            // 
            // EffectLab
            // 
            this.EffectLab.BackColor = System.Drawing.Color.Transparent;
            this.EffectLab.Location = new System.Drawing.Point(27, 72);
            this.EffectLab.Name = "EffectLab";
            this.EffectLab.Size = new System.Drawing.Size(58, 13);
            this.EffectLab.TabIndex = 176;
            this.EffectLab.Text = "Effect";
            // 
            // SaturationLab
            // 
            this.SaturationLab.BackColor = System.Drawing.Color.Transparent;
            this.SaturationLab.Location = new System.Drawing.Point(336, 33);
            this.SaturationLab.Name = "SaturationLab";
            this.SaturationLab.Size = new System.Drawing.Size(58, 13);
            this.SaturationLab.TabIndex = 175;
            this.SaturationLab.Text = "Saturation";
            // 
            // ContrastLab
            // 
            this.ContrastLab.BackColor = System.Drawing.Color.Transparent;
            this.ContrastLab.Location = new System.Drawing.Point(177, 33);
            this.ContrastLab.Name = "ContrastLab";
            this.ContrastLab.Size = new System.Drawing.Size(58, 13);
            this.ContrastLab.TabIndex = 174;
            this.ContrastLab.Text = "Contrast";
            // 
            // BrightLab
            // 
            this.BrightLab.BackColor = System.Drawing.Color.Transparent;
            this.BrightLab.Location = new System.Drawing.Point(27, 33);
            this.BrightLab.Name = "BrightLab";
            this.BrightLab.Size = new System.Drawing.Size(58, 13);
            this.BrightLab.TabIndex = 173;
            this.BrightLab.Text = "Bright";
            // 
            // EffectResetBtn
            // 
            this.EffectResetBtn.BackColor = System.Drawing.Color.Transparent;
            this.EffectResetBtn.Caption = "Reset";
            this.EffectResetBtn.LabHint = true;
            this.EffectResetBtn.Location = new System.Drawing.Point(519, 90);
            this.EffectResetBtn.MouDisabled = null;
            this.EffectResetBtn.MouDisabledB = null;
            this.EffectResetBtn.MouMouseDown = null;
            this.EffectResetBtn.MouMouseDownB = null;
            this.EffectResetBtn.MouMouseOn = null;
            this.EffectResetBtn.MouMouseOnB = null;
            this.EffectResetBtn.MouNormal = null;
            this.EffectResetBtn.MouNormalB = null;
            this.EffectResetBtn.Name = "EffectResetBtn";
            this.EffectResetBtn.SetTip = "";
            this.EffectResetBtn.ShowCaption = true;
            this.EffectResetBtn.Size = new System.Drawing.Size(100, 25);
            this.EffectResetBtn.TabIndex = 163;
            this.EffectResetBtn.Click += new System.EventHandler(this.EffectResetBtn_Click);
            // 
            // TotalTim_Lab
            // 
            this.TotalTim_Lab.AutoSize = true;
            this.TotalTim_Lab.BackColor = System.Drawing.Color.Transparent;
            this.TotalTim_Lab.Location = new System.Drawing.Point(446, 185);
            this.TotalTim_Lab.Name = "TotalTim_Lab";
            this.TotalTim_Lab.Size = new System.Drawing.Size(72, 13);
            this.TotalTim_Lab.TabIndex = 167;
            this.TotalTim_Lab.Text = "TotalTim_Lab";
            // 
            // CurrTim_Lab
            // 
            this.CurrTim_Lab.AutoSize = true;
            this.CurrTim_Lab.BackColor = System.Drawing.Color.Transparent;
            this.CurrTim_Lab.Location = new System.Drawing.Point(446, 208);
            this.CurrTim_Lab.Name = "CurrTim_Lab";
            this.CurrTim_Lab.Size = new System.Drawing.Size(67, 13);
            this.CurrTim_Lab.TabIndex = 168;
            this.CurrTim_Lab.Text = "CurrTim_Lab";
            // 
            // VideoTrack_TBar
            // 
            this.VideoTrack_TBar.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.VideoTrack_TBar.ClickEnabled = true;
            this.VideoTrack_TBar.Location = new System.Drawing.Point(392, 125);
            this.VideoTrack_TBar.Name = "VideoTrack_TBar";
            this.VideoTrack_TBar.PlanBtnDown = null;
            this.VideoTrack_TBar.PlanBtnNol = null;
            this.VideoTrack_TBar.PlanBtnOn = null;
            this.VideoTrack_TBar.PlanLeft = null;
            this.VideoTrack_TBar.PlanMid = null;
            this.VideoTrack_TBar.PlanMidOn = null;
            this.VideoTrack_TBar.PlanRight = null;
            this.VideoTrack_TBar.Size = new System.Drawing.Size(100, 14);
            this.VideoTrack_TBar.TabIndex = 166;
            this.VideoTrack_TBar.VideoDuration = 100;
            this.VideoTrack_TBar.ValueChang += new VideoConVerterApp.PlayProgressBar.ValueChangDel(this.VideoTrack_TBar_ValueChang);
            this.VideoTrack_TBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VideoTrack_TBar_MouseDown);
            this.VideoTrack_TBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VideoTrack_TBar_MouseUp);
            // 
            // AdjusVoice_Track
            // 
            this.AdjusVoice_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.AdjusVoice_Track.ClickEnabled = true;
            this.AdjusVoice_Track.Location = new System.Drawing.Point(602, 145);
            this.AdjusVoice_Track.Name = "AdjusVoice_Track";
            this.AdjusVoice_Track.PlanBtnDown = null;
            this.AdjusVoice_Track.PlanBtnNol = null;
            this.AdjusVoice_Track.PlanBtnOn = null;
            this.AdjusVoice_Track.PlanLeft = null;
            this.AdjusVoice_Track.PlanMid = null;
            this.AdjusVoice_Track.PlanMidOn = null;
            this.AdjusVoice_Track.PlanRight = null;
            this.AdjusVoice_Track.Size = new System.Drawing.Size(100, 14);
            this.AdjusVoice_Track.TabIndex = 165;
            this.AdjusVoice_Track.VideoDuration = 600;
            this.AdjusVoice_Track.ValueChang += new VideoConVerterApp.PlayProgressBar.ValueChangDel(this.AdjusVoice_Track_ValueChang);
            // 
            // TabEffectBtn
            // 
            this.TabEffectBtn.BackColor = System.Drawing.Color.Transparent;
            this.TabEffectBtn.Caption = "TabEffectBtn";
            this.TabEffectBtn.LabHint = true;
            this.TabEffectBtn.Location = new System.Drawing.Point(193, 208);
            this.TabEffectBtn.MouDisabled = null;
            this.TabEffectBtn.MouDisabledB = null;
            this.TabEffectBtn.MouMouseDown = null;
            this.TabEffectBtn.MouMouseDownB = null;
            this.TabEffectBtn.MouMouseOn = null;
            this.TabEffectBtn.MouMouseOnB = null;
            this.TabEffectBtn.MouNormal = null;
            this.TabEffectBtn.MouNormalB = null;
            this.TabEffectBtn.Name = "TabEffectBtn";
            this.TabEffectBtn.SetTip = "";
            this.TabEffectBtn.ShowCaption = true;
            this.TabEffectBtn.Size = new System.Drawing.Size(100, 25);
            this.TabEffectBtn.TabIndex = 162;
            this.TabEffectBtn.Click += new System.EventHandler(this.TabEffectBtn_Click);
            // 
            // TabCropBtn
            // 
            this.TabCropBtn.BackColor = System.Drawing.Color.Transparent;
            this.TabCropBtn.Caption = "TabCropBtn";
            this.TabCropBtn.LabHint = true;
            this.TabCropBtn.Location = new System.Drawing.Point(38, 208);
            this.TabCropBtn.MouDisabled = null;
            this.TabCropBtn.MouDisabledB = null;
            this.TabCropBtn.MouMouseDown = null;
            this.TabCropBtn.MouMouseDownB = null;
            this.TabCropBtn.MouMouseOn = null;
            this.TabCropBtn.MouMouseOnB = null;
            this.TabCropBtn.MouNormal = null;
            this.TabCropBtn.MouNormalB = null;
            this.TabCropBtn.Name = "TabCropBtn";
            this.TabCropBtn.SetTip = "";
            this.TabCropBtn.ShowCaption = true;
            this.TabCropBtn.Size = new System.Drawing.Size(100, 25);
            this.TabCropBtn.TabIndex = 161;
            this.TabCropBtn.Click += new System.EventHandler(this.TabCropBtn_Click);
            // 
            // TurnVoiceBtn
            // 
            this.TurnVoiceBtn.BackColor = System.Drawing.Color.Transparent;
            this.TurnVoiceBtn.Caption = "TurnVoiceBtn";
            this.TurnVoiceBtn.LabHint = true;
            this.TurnVoiceBtn.Location = new System.Drawing.Point(490, 145);
            this.TurnVoiceBtn.MouDisabled = null;
            this.TurnVoiceBtn.MouDisabledB = null;
            this.TurnVoiceBtn.MouMouseDown = null;
            this.TurnVoiceBtn.MouMouseDownB = null;
            this.TurnVoiceBtn.MouMouseOn = null;
            this.TurnVoiceBtn.MouMouseOnB = null;
            this.TurnVoiceBtn.MouNormal = null;
            this.TurnVoiceBtn.MouNormalB = null;
            this.TurnVoiceBtn.Name = "TurnVoiceBtn";
            this.TurnVoiceBtn.SetTip = "";
            this.TurnVoiceBtn.ShowCaption = true;
            this.TurnVoiceBtn.Size = new System.Drawing.Size(100, 25);
            this.TurnVoiceBtn.TabIndex = 160;
            // 
            // VerticalVideoBtn
            // 
            this.VerticalVideoBtn.BackColor = System.Drawing.Color.Transparent;
            this.VerticalVideoBtn.Caption = "VerticalVideoBtn";
            this.VerticalVideoBtn.LabHint = true;
            this.VerticalVideoBtn.Location = new System.Drawing.Point(273, 145);
            this.VerticalVideoBtn.MouDisabled = null;
            this.VerticalVideoBtn.MouDisabledB = null;
            this.VerticalVideoBtn.MouMouseDown = null;
            this.VerticalVideoBtn.MouMouseDownB = null;
            this.VerticalVideoBtn.MouMouseOn = null;
            this.VerticalVideoBtn.MouMouseOnB = null;
            this.VerticalVideoBtn.MouNormal = null;
            this.VerticalVideoBtn.MouNormalB = null;
            this.VerticalVideoBtn.Name = "VerticalVideoBtn";
            this.VerticalVideoBtn.SetTip = "";
            this.VerticalVideoBtn.ShowCaption = true;
            this.VerticalVideoBtn.Size = new System.Drawing.Size(100, 25);
            this.VerticalVideoBtn.TabIndex = 159;
            this.VerticalVideoBtn.Tag = "0";
            this.VerticalVideoBtn.Click += new System.EventHandler(this.HorizontalVideoBtn_Click);
            // 
            // HorizontalVideoBtn
            // 
            this.HorizontalVideoBtn.BackColor = System.Drawing.Color.Transparent;
            this.HorizontalVideoBtn.Caption = "HorizontalVideoBtn";
            this.HorizontalVideoBtn.LabHint = true;
            this.HorizontalVideoBtn.Location = new System.Drawing.Point(193, 145);
            this.HorizontalVideoBtn.MouDisabled = null;
            this.HorizontalVideoBtn.MouDisabledB = null;
            this.HorizontalVideoBtn.MouMouseDown = null;
            this.HorizontalVideoBtn.MouMouseDownB = null;
            this.HorizontalVideoBtn.MouMouseOn = null;
            this.HorizontalVideoBtn.MouMouseOnB = null;
            this.HorizontalVideoBtn.MouNormal = null;
            this.HorizontalVideoBtn.MouNormalB = null;
            this.HorizontalVideoBtn.Name = "HorizontalVideoBtn";
            this.HorizontalVideoBtn.SetTip = "";
            this.HorizontalVideoBtn.ShowCaption = true;
            this.HorizontalVideoBtn.Size = new System.Drawing.Size(74, 25);
            this.HorizontalVideoBtn.TabIndex = 158;
            this.HorizontalVideoBtn.Tag = "1";
            this.HorizontalVideoBtn.Click += new System.EventHandler(this.HorizontalVideoBtn_Click);
            // 
            // RePlayBtn
            // 
            this.RePlayBtn.BackColor = System.Drawing.Color.Transparent;
            this.RePlayBtn.Caption = "RePlayBtn";
            this.RePlayBtn.LabHint = true;
            this.RePlayBtn.Location = new System.Drawing.Point(124, 145);
            this.RePlayBtn.MouDisabled = null;
            this.RePlayBtn.MouDisabledB = null;
            this.RePlayBtn.MouMouseDown = null;
            this.RePlayBtn.MouMouseDownB = null;
            this.RePlayBtn.MouMouseOn = null;
            this.RePlayBtn.MouMouseOnB = null;
            this.RePlayBtn.MouNormal = null;
            this.RePlayBtn.MouNormalB = null;
            this.RePlayBtn.Name = "RePlayBtn";
            this.RePlayBtn.SetTip = "";
            this.RePlayBtn.ShowCaption = true;
            this.RePlayBtn.Size = new System.Drawing.Size(74, 25);
            this.RePlayBtn.TabIndex = 157;
            this.RePlayBtn.Click += new System.EventHandler(this.RePlayBtn_Click);
            // 
            // StopBtn
            // 
            this.StopBtn.BackColor = System.Drawing.Color.Transparent;
            this.StopBtn.Caption = "StopBtn";
            this.StopBtn.LabHint = true;
            this.StopBtn.Location = new System.Drawing.Point(68, 145);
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
            this.StopBtn.TabIndex = 153;
            this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
            // 
            // PlayBtn
            // 
            this.PlayBtn.BackColor = System.Drawing.Color.Transparent;
            this.PlayBtn.BtnType = true;
            this.PlayBtn.Caption = "PlayBtn";
            this.PlayBtn.LabHint = true;
            this.PlayBtn.Location = new System.Drawing.Point(12, 145);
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
            this.PlayBtn.TabIndex = 152;
            this.PlayBtn.Click += new System.EventHandler(this.PlayBtn_Click);
            // 
            // MinBtn
            // 
            this.MinBtn.BackColor = System.Drawing.Color.Transparent;
            this.MinBtn.Caption = "MinBtn";
            this.MinBtn.LabHint = true;
            this.MinBtn.Location = new System.Drawing.Point(377, 33);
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
            this.MinBtn.TabIndex = 151;
            this.MinBtn.Click += new System.EventHandler(this.MinBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.BackColor = System.Drawing.Color.Transparent;
            this.CancelBtn.Caption = "CancelBtn";
            this.CancelBtn.LabHint = true;
            this.CancelBtn.Location = new System.Drawing.Point(738, 562);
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
            this.CancelBtn.TabIndex = 150;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // OkBtn
            // 
            this.OkBtn.BackColor = System.Drawing.Color.Transparent;
            this.OkBtn.Caption = "OkBtn";
            this.OkBtn.LabHint = true;
            this.OkBtn.Location = new System.Drawing.Point(645, 562);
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
            this.OkBtn.TabIndex = 149;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.Transparent;
            this.ExitBtn.Caption = "ExitBtn";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new System.Drawing.Point(464, 33);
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
            this.ExitBtn.TabIndex = 139;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // EditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 599);
            this.Controls.Add(this.CurrTim_Lab);
            this.Controls.Add(this.TotalTim_Lab);
            this.Controls.Add(this.VideoTrack_TBar);
            this.Controls.Add(this.AdjusVoice_Track);
            this.Controls.Add(this.TabEffectPanel);
            this.Controls.Add(this.TabCropPanel);
            this.Controls.Add(this.TabEffectBtn);
            this.Controls.Add(this.TabCropBtn);
            this.Controls.Add(this.TurnVoiceBtn);
            this.Controls.Add(this.VerticalVideoBtn);
            this.Controls.Add(this.HorizontalVideoBtn);
            this.Controls.Add(this.RePlayBtn);
            this.Controls.Add(this.PlayPan);
            this.Controls.Add(this.OutputPreviewLab);
            this.Controls.Add(this.OriginalPreviewLab);
            this.Controls.Add(this.StopBtn);
            this.Controls.Add(this.PlayBtn);
            this.Controls.Add(this.MinBtn);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.MainImage);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.ExitBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EditForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditForm_FormClosed);
            this.Load += new System.EventHandler(this.EditForm_Load);
            this.Shown += new System.EventHandler(this.EditForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            this.TabCropPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BottomNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftNum)).EndInit();
            this.TabEffectPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.PictureBox MainImage;
        private System.Windows.Forms.Label TitleLab;
        private XuImageButton ExitBtn;
        private XuImageButton CancelBtn;
        private XuImageButton OkBtn;
        private XuImageButton MinBtn;
        private XuImageButton PlayBtn;
        private XuImageButton StopBtn;
        private System.Windows.Forms.Label OriginalPreviewLab;
        private System.Windows.Forms.Label OutputPreviewLab;
        private System.Windows.Forms.Panel PlayPan;
        private XuImageButton RePlayBtn;
        private XuImageButton HorizontalVideoBtn;
        private XuImageButton VerticalVideoBtn;
        private XuImageButton TurnVoiceBtn;
        private XuImageButton TabCropBtn;
        private XuImageButton TabEffectBtn;
        private System.Windows.Forms.Panel TabCropPanel;
        private System.Windows.Forms.Panel TabEffectPanel;
        private XuImageButton CropResetBtn;
        private XuImageButton EffectResetBtn;
        private System.Windows.Forms.Label ZoomLab;
        private System.Windows.Forms.Label BottomLab;
        private System.Windows.Forms.Label TopLab;
        private System.Windows.Forms.Label RightLab;
        private System.Windows.Forms.Label LeftLab;
        private System.Windows.Forms.NumericUpDown BottomNum;
        private System.Windows.Forms.NumericUpDown TopNum;
        private System.Windows.Forms.NumericUpDown RightNum;
        private System.Windows.Forms.NumericUpDown LeftNum;
        private System.Windows.Forms.ComboBox ZoomBox;
        private System.Windows.Forms.ComboBox EffectBox;
        private System.Windows.Forms.Label EffectLab;
        private System.Windows.Forms.Label SaturationLab;
        private System.Windows.Forms.Label ContrastLab;
        private System.Windows.Forms.Label BrightLab;
        private PlayProgressBar AdjusVoice_Track;
        private PlayProgressBar VideoTrack_TBar;
        private PlayProgressBar EffectSaturation_Track;
        private PlayProgressBar EffectContrast_Track;
        private PlayProgressBar EffectBright_Track;
        private System.Windows.Forms.Label TotalTim_Lab;
        private System.Windows.Forms.Label CurrTim_Lab;
    }
}
