namespace VideoConVerterApp
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.MainImage = new System.Windows.Forms.PictureBox();
            this.StartTimer = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.supportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.homepageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateProductToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.registToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TitleLab = new System.Windows.Forms.Label();
            this.OutPathLab = new System.Windows.Forms.Label();
            this.SelectPathDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.FileMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.laodFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.laodFouldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenVideoDialog = new System.Windows.Forms.OpenFileDialog();
            this.MainPlayPanel = new System.Windows.Forms.Panel();
            this.OutPahtTextLab = new System.Windows.Forms.Label();
            this.EditConMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.ClipMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.prepertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TutorialImg = new System.Windows.Forms.PictureBox();
            this.play_Bar = new PlayProgressBar();
            this.MinBtn = new XuImageButton();
            this.AddFileBtn = new XuImageButton();
            this.ClipBtn = new XuImageButton();
            this.ExitBtn = new XuImageButton();
            this.EditBtn = new XuImageButton();
            this.OpenOutPathBtn = new XuImageButton();
            this.StartConverterBtn = new XuImageButton();
            this.PrePlayBtn = new XuImageButton();
            this.StopBtn = new XuImageButton();
            this.FileBtn = new XuImageButton();
            this.MenuEditBtn = new XuImageButton();
            this.NextPlayBtn = new XuImageButton();
            this.OpenPicBtn = new XuImageButton();
            this.OptionBtn = new XuImageButton();
            this.Regist_Btn = new XuImageButton();
            this.PlayBtn = new XuImageButton();
            this.Purchase_Btn = new XuImageButton();
            this.SelPahtBtn = new XuImageButton();
            this.CaptureBtn = new XuImageButton();
            this.HelpBtn = new XuImageButton();
            this.Help_Btn = new XuImageButton();
            this.playListView = new VideoConVerterApp.CustContrls.PlayListView();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.FileMenuStrip.SuspendLayout();
            this.EditConMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TutorialImg)).BeginInit();
            this.SuspendLayout();
            // 
            // MainImage
            // 
            this.MainImage.BackColor = System.Drawing.Color.Transparent;
            this.MainImage.Location = new System.Drawing.Point(559, 98);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(144, 151);
            this.MainImage.TabIndex = 0;
            this.MainImage.TabStop = false;
            this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // StartTimer
            // 
            this.StartTimer.Interval = 1;
            this.StartTimer.Tick += new System.EventHandler(this.StartTimer_Tick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.toolStripSeparator1,
            this.toolStripMenuItem8,
            this.registToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(94, 76);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.supportToolStripMenuItem1,
            this.toolStripSeparator3,
            this.homepageToolStripMenuItem,
            this.updateProductToolStripMenuItem1,
            this.aboutToolStripMenuItem1});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(149, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // supportToolStripMenuItem1
            // 
            this.supportToolStripMenuItem1.Name = "supportToolStripMenuItem1";
            this.supportToolStripMenuItem1.Size = new System.Drawing.Size(149, 22);
            this.supportToolStripMenuItem1.Text = "Support";
            this.supportToolStripMenuItem1.Click += new System.EventHandler(this.supportToolStripMenuItem1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(146, 6);
            // 
            // homepageToolStripMenuItem
            // 
            this.homepageToolStripMenuItem.Name = "homepageToolStripMenuItem";
            this.homepageToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.homepageToolStripMenuItem.Text = "Homepage";
            this.homepageToolStripMenuItem.Click += new System.EventHandler(this.homepageToolStripMenuItem_Click);
            // 
            // updateProductToolStripMenuItem1
            // 
            this.updateProductToolStripMenuItem1.Name = "updateProductToolStripMenuItem1";
            this.updateProductToolStripMenuItem1.Size = new System.Drawing.Size(149, 22);
            this.updateProductToolStripMenuItem1.Text = "Update Product";
            this.updateProductToolStripMenuItem1.Click += new System.EventHandler(this.updateProductToolStripMenuItem1_Click);
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(149, 22);
            this.aboutToolStripMenuItem1.Text = "About";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(90, 6);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem8.Text = "Purchase";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // registToolStripMenuItem
            // 
            this.registToolStripMenuItem.Name = "registToolStripMenuItem";
            this.registToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.registToolStripMenuItem.Text = "Register";
            this.registToolStripMenuItem.Click += new System.EventHandler(this.registToolStripMenuItem_Click);
            // 
            // TitleLab
            // 
            this.TitleLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleLab.Location = new System.Drawing.Point(12, 9);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new System.Drawing.Size(58, 13);
            this.TitleLab.TabIndex = 133;
            this.TitleLab.Text = "TitleLab";
            this.TitleLab.Visible = false;
            // 
            // OutPathLab
            // 
            this.OutPathLab.BackColor = System.Drawing.Color.Transparent;
            this.OutPathLab.Location = new System.Drawing.Point(175, 370);
            this.OutPathLab.Name = "OutPathLab";
            this.OutPathLab.Size = new System.Drawing.Size(58, 13);
            this.OutPathLab.TabIndex = 134;
            this.OutPathLab.Text = "OutPut";
            this.OutPathLab.Visible = false;
            // 
            // FileMenuStrip
            // 
            this.FileMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.laodFileToolStripMenuItem,
            this.laodFouldToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem1});
            this.FileMenuStrip.Name = "contextMenuStrip1";
            this.FileMenuStrip.ShowImageMargin = false;
            this.FileMenuStrip.Size = new System.Drawing.Size(104, 76);
            // 
            // laodFileToolStripMenuItem
            // 
            this.laodFileToolStripMenuItem.Name = "laodFileToolStripMenuItem";
            this.laodFileToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.laodFileToolStripMenuItem.Text = "Load File";
            this.laodFileToolStripMenuItem.Click += new System.EventHandler(this.AddFileBtn_Click);
            // 
            // laodFouldToolStripMenuItem
            // 
            this.laodFouldToolStripMenuItem.Name = "laodFouldToolStripMenuItem";
            this.laodFouldToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.laodFouldToolStripMenuItem.Text = "Load folder";
            this.laodFouldToolStripMenuItem.Click += new System.EventHandler(this.laodFouldToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(100, 6);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(103, 22);
            this.exitToolStripMenuItem1.Text = "Exit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // OpenVideoDialog
            // 
            this.OpenVideoDialog.FileName = "openFileDialog1";
            this.OpenVideoDialog.Filter = "dfsd|*.acd|ddfg|*.ert";
            this.OpenVideoDialog.Multiselect = true;
            // 
            // MainPlayPanel
            // 
            this.MainPlayPanel.Location = new System.Drawing.Point(122, 299);
            this.MainPlayPanel.Name = "MainPlayPanel";
            this.MainPlayPanel.Size = new System.Drawing.Size(72, 52);
            this.MainPlayPanel.TabIndex = 154;
            // 
            // OutPahtTextLab
            // 
            this.OutPahtTextLab.AutoSize = true;
            this.OutPahtTextLab.BackColor = System.Drawing.Color.Transparent;
            this.OutPahtTextLab.Location = new System.Drawing.Point(175, 409);
            this.OutPahtTextLab.Name = "OutPahtTextLab";
            this.OutPahtTextLab.Size = new System.Drawing.Size(85, 13);
            this.OutPahtTextLab.TabIndex = 156;
            this.OutPahtTextLab.Text = "OutPahtTextLab";
            // 
            // EditConMenu
            // 
            this.EditConMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.deleteAllToolStripMenuItem,
            this.toolStripMenuItem2,
            this.ClipMenuItem,
            this.EditMenuItem,
            this.toolStripSeparator2,
            this.prepertiesToolStripMenuItem});
            this.EditConMenu.Name = "EditConMenu";
            this.EditConMenu.Size = new System.Drawing.Size(124, 126);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // deleteAllToolStripMenuItem
            // 
            this.deleteAllToolStripMenuItem.Name = "deleteAllToolStripMenuItem";
            this.deleteAllToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.deleteAllToolStripMenuItem.Text = "Delete all";
            this.deleteAllToolStripMenuItem.Click += new System.EventHandler(this.deleteAllToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(120, 6);
            // 
            // ClipMenuItem
            // 
            this.ClipMenuItem.Enabled = false;
            this.ClipMenuItem.Name = "ClipMenuItem";
            this.ClipMenuItem.Size = new System.Drawing.Size(123, 22);
            this.ClipMenuItem.Text = "Clip";
            this.ClipMenuItem.Click += new System.EventHandler(this.ClipBtn_Click);
            // 
            // EditMenuItem
            // 
            this.EditMenuItem.Enabled = false;
            this.EditMenuItem.Name = "EditMenuItem";
            this.EditMenuItem.Size = new System.Drawing.Size(123, 22);
            this.EditMenuItem.Text = "Edit";
            this.EditMenuItem.Click += new System.EventHandler(this.EditBtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(120, 6);
            // 
            // prepertiesToolStripMenuItem
            // 
            this.prepertiesToolStripMenuItem.Name = "prepertiesToolStripMenuItem";
            this.prepertiesToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.prepertiesToolStripMenuItem.Text = "Preperties";
            this.prepertiesToolStripMenuItem.Click += new System.EventHandler(this.prepertiesToolStripMenuItem_Click);
            // 
            // TutorialImg
            // 
            this.TutorialImg.Location = new System.Drawing.Point(28, 213);
            this.TutorialImg.Name = "TutorialImg";
            this.TutorialImg.Size = new System.Drawing.Size(163, 125);
            this.TutorialImg.TabIndex = 157;
            this.TutorialImg.TabStop = false;
            // 
            // play_Bar
            // 
            this.play_Bar.ClickEnabled = true;
            this.play_Bar.Location = new System.Drawing.Point(52, 264);
            this.play_Bar.Name = "play_Bar";
            this.play_Bar.PlanBtnDown = null;
            this.play_Bar.PlanBtnNol = null;
            this.play_Bar.PlanBtnOn = null;
            this.play_Bar.PlanLeft = null;
            this.play_Bar.PlanMid = null;
            this.play_Bar.PlanMidOn = null;
            this.play_Bar.PlanRight = null;
            this.play_Bar.Size = new System.Drawing.Size(100, 14);
            this.play_Bar.TabIndex = 155;
            this.play_Bar.VideoDuration = 100;
            this.play_Bar.ValueChang += new PlayProgressBar.ValueChangDel(this.play_Bar_ValueChang);
            this.play_Bar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.play_Bar_MouseDown);
            this.play_Bar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.play_Bar_MouseUp);
            // 
            // MinBtn
            // 
            this.MinBtn.BackColor = System.Drawing.Color.Transparent;
            this.MinBtn.Caption = "MinBtn";
            this.MinBtn.LabHint = true;
            this.MinBtn.Location = new System.Drawing.Point(570, 12);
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
            this.MinBtn.TabIndex = 128;
            this.MinBtn.Click += new System.EventHandler(this.MinBtn_Click);
            // 
            // AddFileBtn
            // 
            this.AddFileBtn.BackColor = System.Drawing.Color.Transparent;
            this.AddFileBtn.Caption = "AddFileBtn";
            this.AddFileBtn.LabHint = true;
            this.AddFileBtn.Location = new System.Drawing.Point(24, 25);
            this.AddFileBtn.MouDisabled = null;
            this.AddFileBtn.MouDisabledB = null;
            this.AddFileBtn.MouMouseDown = null;
            this.AddFileBtn.MouMouseDownB = null;
            this.AddFileBtn.MouMouseOn = null;
            this.AddFileBtn.MouMouseOnB = null;
            this.AddFileBtn.MouNormal = null;
            this.AddFileBtn.MouNormalB = null;
            this.AddFileBtn.Name = "AddFileBtn";
            this.AddFileBtn.SetTip = "";
            this.AddFileBtn.ShowCaption = true;
            this.AddFileBtn.Size = new System.Drawing.Size(86, 41);
            this.AddFileBtn.TabIndex = 130;
            this.AddFileBtn.Click += new System.EventHandler(this.AddFileBtn_Click);
            // 
            // ClipBtn
            // 
            this.ClipBtn.BackColor = System.Drawing.Color.Transparent;
            this.ClipBtn.Caption = "ClipBtn";
            this.ClipBtn.LabHint = true;
            this.ClipBtn.Location = new System.Drawing.Point(24, 72);
            this.ClipBtn.MouDisabled = null;
            this.ClipBtn.MouDisabledB = null;
            this.ClipBtn.MouMouseDown = null;
            this.ClipBtn.MouMouseDownB = null;
            this.ClipBtn.MouMouseOn = null;
            this.ClipBtn.MouMouseOnB = null;
            this.ClipBtn.MouNormal = null;
            this.ClipBtn.MouNormalB = null;
            this.ClipBtn.Name = "ClipBtn";
            this.ClipBtn.SetTip = "";
            this.ClipBtn.ShowCaption = true;
            this.ClipBtn.Size = new System.Drawing.Size(86, 41);
            this.ClipBtn.TabIndex = 131;
            this.ClipBtn.Click += new System.EventHandler(this.ClipBtn_Click);
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.Transparent;
            this.ExitBtn.Caption = "ExitBtn";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new System.Drawing.Point(628, 9);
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
            this.ExitBtn.TabIndex = 127;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // EditBtn
            // 
            this.EditBtn.BackColor = System.Drawing.Color.Transparent;
            this.EditBtn.Caption = "EditBtn";
            this.EditBtn.LabHint = true;
            this.EditBtn.Location = new System.Drawing.Point(24, 119);
            this.EditBtn.MouDisabled = null;
            this.EditBtn.MouDisabledB = null;
            this.EditBtn.MouMouseDown = null;
            this.EditBtn.MouMouseDownB = null;
            this.EditBtn.MouMouseOn = null;
            this.EditBtn.MouMouseOnB = null;
            this.EditBtn.MouNormal = null;
            this.EditBtn.MouNormalB = null;
            this.EditBtn.Name = "EditBtn";
            this.EditBtn.SetTip = "";
            this.EditBtn.ShowCaption = true;
            this.EditBtn.Size = new System.Drawing.Size(86, 41);
            this.EditBtn.TabIndex = 132;
            this.EditBtn.Click += new System.EventHandler(this.EditBtn_Click);
            // 
            // OpenOutPathBtn
            // 
            this.OpenOutPathBtn.BackColor = System.Drawing.Color.Transparent;
            this.OpenOutPathBtn.Caption = "OpenPathBtn";
            this.OpenOutPathBtn.LabHint = true;
            this.OpenOutPathBtn.Location = new System.Drawing.Point(365, 406);
            this.OpenOutPathBtn.MouDisabled = null;
            this.OpenOutPathBtn.MouDisabledB = null;
            this.OpenOutPathBtn.MouMouseDown = null;
            this.OpenOutPathBtn.MouMouseDownB = null;
            this.OpenOutPathBtn.MouMouseOn = null;
            this.OpenOutPathBtn.MouMouseOnB = null;
            this.OpenOutPathBtn.MouNormal = null;
            this.OpenOutPathBtn.MouNormalB = null;
            this.OpenOutPathBtn.Name = "OpenOutPathBtn";
            this.OpenOutPathBtn.SetTip = "";
            this.OpenOutPathBtn.ShowCaption = true;
            this.OpenOutPathBtn.Size = new System.Drawing.Size(94, 31);
            this.OpenOutPathBtn.TabIndex = 137;
            this.OpenOutPathBtn.Click += new System.EventHandler(this.OpenPathBtn_Click);
            // 
            // StartConverterBtn
            // 
            this.StartConverterBtn.BackColor = System.Drawing.Color.Transparent;
            this.StartConverterBtn.BtnType = true;
            this.StartConverterBtn.Caption = "StartConverterBtn";
            this.StartConverterBtn.LabHint = true;
            this.StartConverterBtn.Location = new System.Drawing.Point(528, 370);
            this.StartConverterBtn.MouDisabled = null;
            this.StartConverterBtn.MouDisabledB = null;
            this.StartConverterBtn.MouMouseDown = null;
            this.StartConverterBtn.MouMouseDownB = null;
            this.StartConverterBtn.MouMouseOn = null;
            this.StartConverterBtn.MouMouseOnB = null;
            this.StartConverterBtn.MouNormal = null;
            this.StartConverterBtn.MouNormalB = null;
            this.StartConverterBtn.Name = "StartConverterBtn";
            this.StartConverterBtn.SetTip = "";
            this.StartConverterBtn.ShowCaption = true;
            this.StartConverterBtn.Size = new System.Drawing.Size(150, 86);
            this.StartConverterBtn.TabIndex = 138;
            this.StartConverterBtn.EnabledChanged += new System.EventHandler(this.StartConverterBtn_EnabledChanged);
            this.StartConverterBtn.VisibleChanged += new System.EventHandler(this.StartConverterBtn_VisibleChanged);
            this.StartConverterBtn.Click += new System.EventHandler(this.StartConverterBtn_Click);
            this.StartConverterBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StartConverterBtn_MouseUp);
            // 
            // PrePlayBtn
            // 
            this.PrePlayBtn.Caption = "PrePlayBtn";
            this.PrePlayBtn.LabHint = true;
            this.PrePlayBtn.Location = new System.Drawing.Point(12, 443);
            this.PrePlayBtn.MouDisabled = null;
            this.PrePlayBtn.MouDisabledB = null;
            this.PrePlayBtn.MouMouseDown = null;
            this.PrePlayBtn.MouMouseDownB = null;
            this.PrePlayBtn.MouMouseOn = null;
            this.PrePlayBtn.MouMouseOnB = null;
            this.PrePlayBtn.MouNormal = null;
            this.PrePlayBtn.MouNormalB = null;
            this.PrePlayBtn.Name = "PrePlayBtn";
            this.PrePlayBtn.SetTip = "";
            this.PrePlayBtn.ShowCaption = true;
            this.PrePlayBtn.Size = new System.Drawing.Size(94, 31);
            this.PrePlayBtn.TabIndex = 150;
            this.PrePlayBtn.Click += new System.EventHandler(this.PrePlayBtn_Click);
            // 
            // StopBtn
            // 
            this.StopBtn.Caption = "StopBtn";
            this.StopBtn.LabHint = true;
            this.StopBtn.Location = new System.Drawing.Point(12, 406);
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
            this.StopBtn.Size = new System.Drawing.Size(94, 31);
            this.StopBtn.TabIndex = 140;
            this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
            // 
            // FileBtn
            // 
            this.FileBtn.BackColor = System.Drawing.Color.Transparent;
            this.FileBtn.Caption = "File";
            this.FileBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FileBtn.LabHint = true;
            this.FileBtn.Location = new System.Drawing.Point(342, 12);
            this.FileBtn.MouDisabled = null;
            this.FileBtn.MouDisabledB = null;
            this.FileBtn.MouMouseDown = null;
            this.FileBtn.MouMouseDownB = null;
            this.FileBtn.MouMouseOn = null;
            this.FileBtn.MouMouseOnB = null;
            this.FileBtn.MouNormal = null;
            this.FileBtn.MouNormalB = null;
            this.FileBtn.Name = "FileBtn";
            this.FileBtn.SetTip = "";
            this.FileBtn.ShowCaption = true;
            this.FileBtn.Size = new System.Drawing.Size(63, 25);
            this.FileBtn.TabIndex = 148;
            this.FileBtn.Click += new System.EventHandler(this.FileBtn_Click);
            // 
            // MenuEditBtn
            // 
            this.MenuEditBtn.BackColor = System.Drawing.Color.Transparent;
            this.MenuEditBtn.Caption = "Edit";
            this.MenuEditBtn.LabHint = true;
            this.MenuEditBtn.Location = new System.Drawing.Point(488, 12);
            this.MenuEditBtn.MouDisabled = null;
            this.MenuEditBtn.MouDisabledB = null;
            this.MenuEditBtn.MouMouseDown = null;
            this.MenuEditBtn.MouMouseDownB = null;
            this.MenuEditBtn.MouMouseOn = null;
            this.MenuEditBtn.MouMouseOnB = null;
            this.MenuEditBtn.MouNormal = null;
            this.MenuEditBtn.MouNormalB = null;
            this.MenuEditBtn.Name = "MenuEditBtn";
            this.MenuEditBtn.SetTip = "";
            this.MenuEditBtn.ShowCaption = true;
            this.MenuEditBtn.Size = new System.Drawing.Size(63, 25);
            this.MenuEditBtn.TabIndex = 149;
            this.MenuEditBtn.Click += new System.EventHandler(this.MenuEditBtn_Click);
            // 
            // NextPlayBtn
            // 
            this.NextPlayBtn.Caption = "NextPlayBtn";
            this.NextPlayBtn.LabHint = true;
            this.NextPlayBtn.Location = new System.Drawing.Point(16, 480);
            this.NextPlayBtn.MouDisabled = null;
            this.NextPlayBtn.MouDisabledB = null;
            this.NextPlayBtn.MouMouseDown = null;
            this.NextPlayBtn.MouMouseDownB = null;
            this.NextPlayBtn.MouMouseOn = null;
            this.NextPlayBtn.MouMouseOnB = null;
            this.NextPlayBtn.MouNormal = null;
            this.NextPlayBtn.MouNormalB = null;
            this.NextPlayBtn.Name = "NextPlayBtn";
            this.NextPlayBtn.SetTip = "";
            this.NextPlayBtn.ShowCaption = true;
            this.NextPlayBtn.Size = new System.Drawing.Size(94, 31);
            this.NextPlayBtn.TabIndex = 151;
            this.NextPlayBtn.Click += new System.EventHandler(this.NextPlayBtn_Click);
            // 
            // OpenPicBtn
            // 
            this.OpenPicBtn.Caption = "OpenPicBtn";
            this.OpenPicBtn.LabHint = true;
            this.OpenPicBtn.Location = new System.Drawing.Point(116, 476);
            this.OpenPicBtn.MouDisabled = null;
            this.OpenPicBtn.MouDisabledB = null;
            this.OpenPicBtn.MouMouseDown = null;
            this.OpenPicBtn.MouMouseDownB = null;
            this.OpenPicBtn.MouMouseOn = null;
            this.OpenPicBtn.MouMouseOnB = null;
            this.OpenPicBtn.MouNormal = null;
            this.OpenPicBtn.MouNormalB = null;
            this.OpenPicBtn.Name = "OpenPicBtn";
            this.OpenPicBtn.SetTip = "";
            this.OpenPicBtn.ShowCaption = true;
            this.OpenPicBtn.Size = new System.Drawing.Size(94, 31);
            this.OpenPicBtn.TabIndex = 142;
            this.OpenPicBtn.Click += new System.EventHandler(this.OpenPicBtn_Click);
            // 
            // OptionBtn
            // 
            this.OptionBtn.BackColor = System.Drawing.Color.Transparent;
            this.OptionBtn.Caption = "OptionBtn";
            this.OptionBtn.LabHint = true;
            this.OptionBtn.Location = new System.Drawing.Point(24, 166);
            this.OptionBtn.MouDisabled = null;
            this.OptionBtn.MouDisabledB = null;
            this.OptionBtn.MouMouseDown = null;
            this.OptionBtn.MouMouseDownB = null;
            this.OptionBtn.MouMouseOn = null;
            this.OptionBtn.MouMouseOnB = null;
            this.OptionBtn.MouNormal = null;
            this.OptionBtn.MouNormalB = null;
            this.OptionBtn.Name = "OptionBtn";
            this.OptionBtn.SetTip = "";
            this.OptionBtn.ShowCaption = true;
            this.OptionBtn.Size = new System.Drawing.Size(86, 41);
            this.OptionBtn.TabIndex = 144;
            this.OptionBtn.Click += new System.EventHandler(this.OptionBtn_Click);
            // 
            // Regist_Btn
            // 
            this.Regist_Btn.Caption = "Regist_Btn";
            this.Regist_Btn.LabHint = true;
            this.Regist_Btn.Location = new System.Drawing.Point(519, 43);
            this.Regist_Btn.MouDisabled = null;
            this.Regist_Btn.MouDisabledB = null;
            this.Regist_Btn.MouMouseDown = null;
            this.Regist_Btn.MouMouseDownB = null;
            this.Regist_Btn.MouMouseOn = null;
            this.Regist_Btn.MouMouseOnB = null;
            this.Regist_Btn.MouNormal = null;
            this.Regist_Btn.MouNormalB = null;
            this.Regist_Btn.Name = "Regist_Btn";
            this.Regist_Btn.SetTip = "";
            this.Regist_Btn.ShowCaption = true;
            this.Regist_Btn.Size = new System.Drawing.Size(86, 41);
            this.Regist_Btn.TabIndex = 146;
            this.Regist_Btn.Click += new System.EventHandler(this.registToolStripMenuItem_Click);
            // 
            // PlayBtn
            // 
            this.PlayBtn.BtnType = true;
            this.PlayBtn.Caption = "PlayBtn";
            this.PlayBtn.LabHint = true;
            this.PlayBtn.Location = new System.Drawing.Point(12, 370);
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
            this.PlayBtn.Size = new System.Drawing.Size(94, 31);
            this.PlayBtn.TabIndex = 139;
            this.PlayBtn.Click += new System.EventHandler(this.PlayBtn_Click);
            // 
            // Purchase_Btn
            // 
            this.Purchase_Btn.Caption = "Purchase_Btn";
            this.Purchase_Btn.LabHint = true;
            this.Purchase_Btn.Location = new System.Drawing.Point(619, 43);
            this.Purchase_Btn.MouDisabled = null;
            this.Purchase_Btn.MouDisabledB = null;
            this.Purchase_Btn.MouMouseDown = null;
            this.Purchase_Btn.MouMouseDownB = null;
            this.Purchase_Btn.MouMouseOn = null;
            this.Purchase_Btn.MouMouseOnB = null;
            this.Purchase_Btn.MouNormal = null;
            this.Purchase_Btn.MouNormalB = null;
            this.Purchase_Btn.Name = "Purchase_Btn";
            this.Purchase_Btn.SetTip = "";
            this.Purchase_Btn.ShowCaption = true;
            this.Purchase_Btn.Size = new System.Drawing.Size(86, 41);
            this.Purchase_Btn.TabIndex = 145;
            this.Purchase_Btn.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // SelPahtBtn
            // 
            this.SelPahtBtn.Caption = "SelPahtBtn";
            this.SelPahtBtn.LabHint = true;
            this.SelPahtBtn.Location = new System.Drawing.Point(355, 370);
            this.SelPahtBtn.MouDisabled = null;
            this.SelPahtBtn.MouDisabledB = null;
            this.SelPahtBtn.MouMouseDown = null;
            this.SelPahtBtn.MouMouseDownB = null;
            this.SelPahtBtn.MouMouseOn = null;
            this.SelPahtBtn.MouMouseOnB = null;
            this.SelPahtBtn.MouNormal = null;
            this.SelPahtBtn.MouNormalB = null;
            this.SelPahtBtn.Name = "SelPahtBtn";
            this.SelPahtBtn.SetTip = "";
            this.SelPahtBtn.ShowCaption = true;
            this.SelPahtBtn.Size = new System.Drawing.Size(94, 31);
            this.SelPahtBtn.TabIndex = 136;
            this.SelPahtBtn.Click += new System.EventHandler(this.SelPahtBtn_Click);
            // 
            // CaptureBtn
            // 
            this.CaptureBtn.Caption = "CaptureBtn";
            this.CaptureBtn.LabHint = true;
            this.CaptureBtn.Location = new System.Drawing.Point(100, 446);
            this.CaptureBtn.MouDisabled = null;
            this.CaptureBtn.MouDisabledB = null;
            this.CaptureBtn.MouMouseDown = null;
            this.CaptureBtn.MouMouseDownB = null;
            this.CaptureBtn.MouMouseOn = null;
            this.CaptureBtn.MouMouseOnB = null;
            this.CaptureBtn.MouNormal = null;
            this.CaptureBtn.MouNormalB = null;
            this.CaptureBtn.Name = "CaptureBtn";
            this.CaptureBtn.SetTip = "";
            this.CaptureBtn.ShowCaption = true;
            this.CaptureBtn.Size = new System.Drawing.Size(94, 31);
            this.CaptureBtn.TabIndex = 141;
            this.CaptureBtn.Click += new System.EventHandler(this.CaptureBtn_Click);
            // 
            // HelpBtn
            // 
            this.HelpBtn.BackColor = System.Drawing.Color.Transparent;
            this.HelpBtn.Caption = "Help";
            this.HelpBtn.LabHint = true;
            this.HelpBtn.Location = new System.Drawing.Point(419, 12);
            this.HelpBtn.MouDisabled = null;
            this.HelpBtn.MouDisabledB = null;
            this.HelpBtn.MouMouseDown = null;
            this.HelpBtn.MouMouseDownB = null;
            this.HelpBtn.MouMouseOn = null;
            this.HelpBtn.MouMouseOnB = null;
            this.HelpBtn.MouNormal = null;
            this.HelpBtn.MouNormalB = null;
            this.HelpBtn.Name = "HelpBtn";
            this.HelpBtn.SetTip = "";
            this.HelpBtn.ShowCaption = true;
            this.HelpBtn.Size = new System.Drawing.Size(63, 25);
            this.HelpBtn.TabIndex = 129;
            this.HelpBtn.Click += new System.EventHandler(this.MenuBtn_Click);
            // 
            // Help_Btn
            // 
            this.Help_Btn.Caption = "Help_Btn";
            this.Help_Btn.LabHint = true;
            this.Help_Btn.Location = new System.Drawing.Point(419, 43);
            this.Help_Btn.MouDisabled = null;
            this.Help_Btn.MouDisabledB = null;
            this.Help_Btn.MouMouseDown = null;
            this.Help_Btn.MouMouseDownB = null;
            this.Help_Btn.MouMouseOn = null;
            this.Help_Btn.MouMouseOnB = null;
            this.Help_Btn.MouNormal = null;
            this.Help_Btn.MouNormalB = null;
            this.Help_Btn.Name = "Help_Btn";
            this.Help_Btn.SetTip = "";
            this.Help_Btn.ShowCaption = true;
            this.Help_Btn.Size = new System.Drawing.Size(86, 41);
            this.Help_Btn.TabIndex = 147;
            this.Help_Btn.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // playListView
            // 
            this.playListView.ArrowClosePic = null;
            this.playListView.ArrowOpenPic = null;
            this.playListView.AutoScroll = true;
            this.playListView.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.playListView.BackImage = null;
            this.playListView.ContextMenuStrip = this.EditConMenu;
            this.playListView.Converting = false;
            this.playListView.DeleteDisabled = null;
            this.playListView.DeleteMouseDown = null;
            this.playListView.DeleteMouseOn = null;
            this.playListView.DeleteNormal = null;
            this.playListView.LastDisabled = null;
            this.playListView.LastMouseDown = null;
            this.playListView.LastMouseOn = null;
            this.playListView.LastNormal = null;
            this.playListView.Location = new System.Drawing.Point(128, 90);
            this.playListView.MergerVideoPictures = null;
            this.playListView.Name = "playListView";
            this.playListView.NextDisabled = null;
            this.playListView.NextMouseDown = null;
            this.playListView.NextMouseOn = null;
            this.playListView.NextNormal = null;
            this.playListView.PauseConvDisabled = null;
            this.playListView.PauseConvMouseDown = null;
            this.playListView.PauseConvMouseOn = null;
            this.playListView.PauseConvNormal = null;
            this.playListView.ProgressBarImg = null;
            this.playListView.Size = new System.Drawing.Size(297, 250);
            this.playListView.StartConvDisabled = null;
            this.playListView.StartConvMouseDown = null;
            this.playListView.StartConvMouseOn = null;
            this.playListView.StartConvNormal = null;
            this.playListView.SetupDisabled = null;
            this.playListView.SetupMouseDown = null;
            this.playListView.SetupMouseOn = null;
            this.playListView.SetupNormal = null;
            this.playListView.TabIndex = 153;
            this.playListView.VideoNameIcon = null;
            this.playListView.VideoPictures = null;
            this.playListView.VideoSizeIcon = null;
            this.playListView.VideoTimeIcon = null;
            this.playListView.VideoTypeBackImg = null;
            this.playListView.ChangItem += new VideoConVerterApp.CustContrls.PlayListView.ChangItemDel(this.playListView_ChangItem);
            this.playListView.IsNull += new VideoConVerterApp.CustContrls.PlayListView.IsNullDel(this.playListView_IsNull);
            this.playListView.ThumImageChange += new System.EventHandler(this.playListView_ThumImageChange);
            this.playListView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.playListView_Scroll);
            this.playListView.BackgroundImageLayoutChanged += new System.EventHandler(this.playListView_BackgroundImageLayoutChanged);
            this.playListView.MouseCaptureChanged += new System.EventHandler(this.playListView_MouseCaptureChanged);
            this.playListView.MouseLeave += new System.EventHandler(this.playListView_MouseLeave);
            this.playListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.playListView_MouseUp);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 519);
            this.Controls.Add(this.playListView);
            this.Controls.Add(this.OutPahtTextLab);
            this.Controls.Add(this.MainPlayPanel);
            this.Controls.Add(this.play_Bar);
            this.Controls.Add(this.TutorialImg);
            this.Controls.Add(this.MainImage);
            this.Controls.Add(this.MinBtn);
            this.Controls.Add(this.AddFileBtn);
            this.Controls.Add(this.ClipBtn);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.EditBtn);
            this.Controls.Add(this.OutPathLab);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.OpenOutPathBtn);
            this.Controls.Add(this.StartConverterBtn);
            this.Controls.Add(this.PrePlayBtn);
            this.Controls.Add(this.StopBtn);
            this.Controls.Add(this.FileBtn);
            this.Controls.Add(this.MenuEditBtn);
            this.Controls.Add(this.NextPlayBtn);
            this.Controls.Add(this.OpenPicBtn);
            this.Controls.Add(this.OptionBtn);
            this.Controls.Add(this.Regist_Btn);
            this.Controls.Add(this.PlayBtn);
            this.Controls.Add(this.Purchase_Btn);
            this.Controls.Add(this.SelPahtBtn);
            this.Controls.Add(this.CaptureBtn);
            this.Controls.Add(this.HelpBtn);
            this.Controls.Add(this.Help_Btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Video Converter";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.FileMenuStrip.ResumeLayout(false);
            this.EditConMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TutorialImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox MainImage;
        private System.Windows.Forms.Timer StartTimer;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem supportToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem homepageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateProductToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        public System.Windows.Forms.ToolStripMenuItem registToolStripMenuItem;
        private XuImageButton ExitBtn;
        private XuImageButton MinBtn;
        private XuImageButton HelpBtn;
        private XuImageButton AddFileBtn;
        private XuImageButton ClipBtn;
        private XuImageButton EditBtn;
        private System.Windows.Forms.Label TitleLab;
        private System.Windows.Forms.Label OutPathLab;
        private XuImageButton SelPahtBtn;
        private XuImageButton OpenOutPathBtn;
        private XuImageButton StartConverterBtn;
        private System.Windows.Forms.FolderBrowserDialog SelectPathDialog;
        private XuImageButton PlayBtn;
        private XuImageButton StopBtn;
        private XuImageButton CaptureBtn;
        private XuImageButton OpenPicBtn;
        private XuImageButton OptionBtn;
        public XuImageButton Purchase_Btn;
        public XuImageButton Regist_Btn;
        private XuImageButton Help_Btn;
        private XuImageButton FileBtn;
        private XuImageButton MenuEditBtn;
        private XuImageButton PrePlayBtn;
        private XuImageButton NextPlayBtn;
        private System.Windows.Forms.ContextMenuStrip FileMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem laodFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem laodFouldToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.OpenFileDialog OpenVideoDialog;
        private System.Windows.Forms.Panel MainPlayPanel;
        private PlayProgressBar play_Bar;
        private System.Windows.Forms.Label OutPahtTextLab;
        private System.Windows.Forms.ContextMenuStrip EditConMenu;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem prepertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClipMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.PictureBox TutorialImg;
        public VideoConVerterApp.CustContrls.PlayListView playListView;
    }
}
