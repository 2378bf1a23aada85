using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VideoConVerterApp.CustContrls;
using VideoConVerterApp.Public;

namespace VideoConVerterApp
{
    /// <summary>
    /// 属性窗体: the selected row's name, file, length and frame size.
    /// </summary>
    public class PropertForm : Form
    {
        //主窗体
        public MainForm mainform = null;

        private System.ComponentModel.IContainer components = null;
        private PictureBox MainImage;
        private Label TitleLab;
        private Label NameLab;
        private Label FileLab;
        private Label LengthLab;
        private Label SizeLab;
        private Label NameText;
        private Label FileText;
        private Label LengthText;
        private Label SizeText;
        private XuImageButton OkBtn;
        private XuImageButton ExitBtn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.MainImage = new System.Windows.Forms.PictureBox();
            this.TitleLab = new System.Windows.Forms.Label();
            this.NameLab = new System.Windows.Forms.Label();
            this.FileLab = new System.Windows.Forms.Label();
            this.LengthLab = new System.Windows.Forms.Label();
            this.SizeLab = new System.Windows.Forms.Label();
            this.NameText = new System.Windows.Forms.Label();
            this.FileText = new System.Windows.Forms.Label();
            this.LengthText = new System.Windows.Forms.Label();
            this.SizeText = new System.Windows.Forms.Label();
            this.OkBtn = new XuImageButton();
            this.ExitBtn = new XuImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            this.SuspendLayout();
            // 
            // MainImage
            // 
            this.MainImage.BackColor = System.Drawing.Color.Transparent;
            this.MainImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainImage.Name = "MainImage";
            this.MainImage.TabIndex = 0;
            this.MainImage.TabStop = false;
            this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // TitleLab
            // 
            this.TitleLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleLab.Location = new System.Drawing.Point(20, 14);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new System.Drawing.Size(300, 16);
            this.TitleLab.Text = "Properties";
            // 
            // NameLab
            // 
            this.NameLab.BackColor = System.Drawing.Color.Transparent;
            this.NameLab.Location = new System.Drawing.Point(20, 48);
            this.NameLab.Name = "NameLab";
            this.NameLab.Size = new System.Drawing.Size(80, 16);
            this.NameLab.Text = "Name:";
            // 
            // FileLab
            // 
            this.FileLab.BackColor = System.Drawing.Color.Transparent;
            this.FileLab.Location = new System.Drawing.Point(20, 72);
            this.FileLab.Name = "FileLab";
            this.FileLab.Size = new System.Drawing.Size(80, 16);
            this.FileLab.Text = "File:";
            // 
            // LengthLab
            // 
            this.LengthLab.BackColor = System.Drawing.Color.Transparent;
            this.LengthLab.Location = new System.Drawing.Point(20, 96);
            this.LengthLab.Name = "LengthLab";
            this.LengthLab.Size = new System.Drawing.Size(80, 16);
            this.LengthLab.Text = "Length:";
            // 
            // SizeLab
            // 
            this.SizeLab.BackColor = System.Drawing.Color.Transparent;
            this.SizeLab.Location = new System.Drawing.Point(20, 120);
            this.SizeLab.Name = "SizeLab";
            this.SizeLab.Size = new System.Drawing.Size(80, 16);
            this.SizeLab.Text = "Frame size:";
            // 
            // NameText
            // 
            this.NameText.BackColor = System.Drawing.Color.Transparent;
            this.NameText.Location = new System.Drawing.Point(104, 48);
            this.NameText.Name = "NameText";
            this.NameText.Size = new System.Drawing.Size(300, 16);
            // 
            // FileText
            // 
            this.FileText.BackColor = System.Drawing.Color.Transparent;
            this.FileText.Location = new System.Drawing.Point(104, 72);
            this.FileText.Name = "FileText";
            this.FileText.Size = new System.Drawing.Size(300, 16);
            // 
            // LengthText
            // 
            this.LengthText.BackColor = System.Drawing.Color.Transparent;
            this.LengthText.Location = new System.Drawing.Point(104, 96);
            this.LengthText.Name = "LengthText";
            this.LengthText.Size = new System.Drawing.Size(300, 16);
            // 
            // SizeText
            // 
            this.SizeText.BackColor = System.Drawing.Color.Transparent;
            this.SizeText.Location = new System.Drawing.Point(104, 120);
            this.SizeText.Name = "SizeText";
            this.SizeText.Size = new System.Drawing.Size(300, 16);
            // 
            // OkBtn
            // 
            this.OkBtn.Caption = "Ok";
            this.OkBtn.LabHint = true;
            this.OkBtn.Location = new System.Drawing.Point(310, 150);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.SetTip = "";
            this.OkBtn.ShowCaption = true;
            this.OkBtn.Size = new System.Drawing.Size(94, 31);
            this.OkBtn.TabIndex = 1;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // ExitBtn
            // 
            this.ExitBtn.Caption = "X";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new System.Drawing.Point(390, 8);
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.SetTip = "";
            this.ExitBtn.ShowCaption = true;
            this.ExitBtn.Size = new System.Drawing.Size(22, 22);
            this.ExitBtn.TabIndex = 2;
            this.ExitBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // PropertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 196);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.SizeText);
            this.Controls.Add(this.LengthText);
            this.Controls.Add(this.FileText);
            this.Controls.Add(this.NameText);
            this.Controls.Add(this.SizeLab);
            this.Controls.Add(this.LengthLab);
            this.Controls.Add(this.FileLab);
            this.Controls.Add(this.NameLab);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.MainImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PropertForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PropertForm";
            this.Load += new System.EventHandler(this.PropertForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public PropertForm()
        {
            InitializeComponent();
            //圆角显示
            Fun.SetRangFrm(this, true);
            //转换语言
            Fun.ChangLang(this, "");
            UConut.ElementObject.SelSkin = SysSetInfo.SysUserSetInfo.Options.SkinStr;
            UConut.ElementObject.CurrLangStr = SysSetInfo.SysUserSetInfo.Options.LangStr;
            UConut.ElementObject.ActiveFrm = this;
            foreach (Control c in new Control[] { TitleLab, NameLab, FileLab, LengthLab, SizeLab, NameText, FileText, LengthText, SizeText, OkBtn, ExitBtn })
                c.Parent = MainImage;
        }

        /// <summary>
        /// mainform is set after the constructor, so the row is read here. A row made from a
        /// file carries the engine's probe record; a group row has none and shows its own values.
        /// </summary>
        private void PropertForm_Load(object sender, EventArgs e)
        {
            PlayListItem item = mainform.playListView.SelItem;
            UPubRecord.InputFileInfo info = new UPubRecord.InputFileInfo();
            info.filename = item.VideoInName;
            info.iTotalTime = item.VideoTimeLength;
            info.frameWidth = item.VideoSize.Width;
            info.frameHeight = item.VideoSize.Height;
            if (item.FileInforP != IntPtr.Zero)
                info = (UPubRecord.InputFileInfo)Marshal.PtrToStructure(item.FileInforP, typeof(UPubRecord.InputFileInfo));

            NameText.Text = item.VideoName;
            FileText.Text = info.filename;
            // H:MM:SS as the play list shows it, 3725 gives 01:02:05.
            LengthText.Text = string.Format("{0:00}:{1:00}:{2:00}", info.iTotalTime / 3600, info.iTotalTime % 3600 / 60, info.iTotalTime % 60);
            SizeText.Text = info.frameWidth + "×" + info.frameHeight;
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            // The picture works as the title bar of the borderless form.
            if (e.Button == MouseButtons.Left)
            {
                UConut.ReleaseCapture();
                UConut.SendMessage(this.Handle, UConut.WM_SYSCOMMAND, UConut.SC_MOVE + UConut.HTCAPTION, 0);
            }
        }
    }
}
