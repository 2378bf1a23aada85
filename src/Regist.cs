using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using RegistInfo;
using VideoConVerterApp.Public;

namespace VideoConVerterApp
{
    /// <summary>
    /// 注册窗体: the user name and licence code, checked by the licence DLL.
    /// </summary>
    public class Regist : Form
    {
        //主窗体
        public MainForm objFrequency = null;

        private System.ComponentModel.IContainer components = null;
        private PictureBox MainImage;
        private Label TitleLab;
        private Label UserNameLab;
        private Label LicenseLab;
        private TextBox UserNameText;
        private TextBox LicenseText;
        private XuImageButton RegistBtn;
        private XuImageButton BuyNowBtn;
        private XuImageButton CancelBtn;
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
            this.UserNameLab = new System.Windows.Forms.Label();
            this.LicenseLab = new System.Windows.Forms.Label();
            this.UserNameText = new System.Windows.Forms.TextBox();
            this.LicenseText = new System.Windows.Forms.TextBox();
            this.RegistBtn = new XuImageButton();
            this.BuyNowBtn = new XuImageButton();
            this.CancelBtn = new XuImageButton();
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
            this.TitleLab.Text = "Register";
            // 
            // UserNameLab
            // 
            this.UserNameLab.BackColor = System.Drawing.Color.Transparent;
            this.UserNameLab.Location = new System.Drawing.Point(20, 60);
            this.UserNameLab.Name = "UserNameLab";
            this.UserNameLab.Size = new System.Drawing.Size(90, 16);
            this.UserNameLab.Text = "User name:";
            // 
            // LicenseLab
            // 
            this.LicenseLab.BackColor = System.Drawing.Color.Transparent;
            this.LicenseLab.Location = new System.Drawing.Point(20, 96);
            this.LicenseLab.Name = "LicenseLab";
            this.LicenseLab.Size = new System.Drawing.Size(90, 16);
            this.LicenseLab.Text = "License code:";
            // 
            // UserNameText
            // 
            this.UserNameText.Location = new System.Drawing.Point(116, 57);
            this.UserNameText.Name = "UserNameText";
            this.UserNameText.Size = new System.Drawing.Size(264, 20);
            this.UserNameText.TabIndex = 1;
            // 
            // LicenseText
            // 
            this.LicenseText.Location = new System.Drawing.Point(116, 93);
            this.LicenseText.Name = "LicenseText";
            this.LicenseText.Size = new System.Drawing.Size(264, 20);
            this.LicenseText.TabIndex = 2;
            // 
            // RegistBtn
            // 
            this.RegistBtn.Caption = "Register";
            this.RegistBtn.LabHint = true;
            this.RegistBtn.Location = new System.Drawing.Point(84, 140);
            this.RegistBtn.Name = "RegistBtn";
            this.RegistBtn.SetTip = "";
            this.RegistBtn.ShowCaption = true;
            this.RegistBtn.Size = new System.Drawing.Size(94, 31);
            this.RegistBtn.TabIndex = 3;
            this.RegistBtn.Click += new System.EventHandler(this.RegistBtn_Click);
            // 
            // BuyNowBtn
            // 
            this.BuyNowBtn.Caption = "Buy Now";
            this.BuyNowBtn.LabHint = true;
            this.BuyNowBtn.Location = new System.Drawing.Point(186, 140);
            this.BuyNowBtn.Name = "BuyNowBtn";
            this.BuyNowBtn.SetTip = "";
            this.BuyNowBtn.ShowCaption = true;
            this.BuyNowBtn.Size = new System.Drawing.Size(94, 31);
            this.BuyNowBtn.TabIndex = 4;
            this.BuyNowBtn.Click += new System.EventHandler(this.BuyNowBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Caption = "Cancel";
            this.CancelBtn.LabHint = true;
            this.CancelBtn.Location = new System.Drawing.Point(288, 140);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.SetTip = "";
            this.CancelBtn.ShowCaption = true;
            this.CancelBtn.Size = new System.Drawing.Size(94, 31);
            this.CancelBtn.TabIndex = 5;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // ExitBtn
            // 
            this.ExitBtn.Caption = "X";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new System.Drawing.Point(372, 8);
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.SetTip = "";
            this.ExitBtn.ShowCaption = true;
            this.ExitBtn.Size = new System.Drawing.Size(22, 22);
            this.ExitBtn.TabIndex = 6;
            this.ExitBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // Regist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 190);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.BuyNowBtn);
            this.Controls.Add(this.RegistBtn);
            this.Controls.Add(this.LicenseText);
            this.Controls.Add(this.UserNameText);
            this.Controls.Add(this.LicenseLab);
            this.Controls.Add(this.UserNameLab);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.MainImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Regist";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Regist";
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public Regist()
        {
            InitializeComponent();
            //圆角显示
            Fun.SetRangFrm(this, true);
            //转换语言
            Fun.ChangLang(this, "");
            UConut.ElementObject.SelSkin = SysSetInfo.SysUserSetInfo.Options.SkinStr;
            UConut.ElementObject.CurrLangStr = SysSetInfo.SysUserSetInfo.Options.LangStr;
            UConut.ElementObject.ActiveFrm = this;
            // The transparent labels and buttons show the skin picture only as its children.
            foreach (Control c in new Control[] { TitleLab, UserNameLab, LicenseLab, UserNameText, LicenseText, RegistBtn, BuyNowBtn, CancelBtn, ExitBtn })
                c.Parent = MainImage;
        }

        /// <summary>
        /// 注册按钮: the record is the one Program.cs builds at start, with the two boxes' text.
        /// </summary>
        private void RegistBtn_Click(object sender, EventArgs e)
        {
            RegistrationInfo RegF = new RegistrationInfo();
            RegF.companyName = "008700900092";
            RegF.productName = "01210111010901010114010501200110012101070123011601040120";
            RegF.userName = UserNameText.Text;
            RegF.md5LicenseCode = LicenseText.Text;

            int nRt = NativeMethods.checkRegCode(ref RegF);
            if (nRt != 0)
            {
                ShowMessage.MsgBox.Show("Error", "The user name or license code is invalid.", ShowMessage.PicType.error, MessageBoxButtons.OK);
                return;
            }
            // Stored where Program.cs reads them at the next start.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ReleaseInfo.KeyPath))
            {
                key.SetValue(ReleaseInfo.KeyName_Regname, RegF.userName);
                key.SetValue(ReleaseInfo.KeyName_License, RegF.md5LicenseCode);
            }
            ReleaseInfo.IsRegist = 0;
            // The converter keeps the record, so the buffer is not freed, as in Program.cs.
            IntPtr ptrWnd = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(RegistrationInfo)));
            Marshal.StructureToPtr(RegF, ptrWnd, false);
            UFun_Dll.SetConverterRegInfo(ptrWnd);
            // The same entries MainForm's constructor hides when started registered.
            objFrequency.registToolStripMenuItem.Visible = false;
            objFrequency.toolStripSeparator1.Visible = false;
            objFrequency.toolStripMenuItem8.Visible = false;
            objFrequency.Regist_Btn.Visible = false;
            objFrequency.Purchase_Btn.Visible = false;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 购买按钮
        /// </summary>
        private void BuyNowBtn_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("Iexplore.exe", BuyInfo.getBuyNowUrl(ReleaseInfo.IsR));
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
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
