/*
 * Shows a borderless, round-cornered about box with the product name, version, creation time and
 * company taken from ReleaseInfo. The constructor builds the controls, applies rounding and
 * language, moves every control onto the full-size picture and then fills the labels. Both buttons
 * close the form with an OK result, and dragging the picture moves the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VideoConVerterApp.Public;

namespace VideoConVerterApp
{
    /// <summary>
    /// 关于窗体: product, version, date and company from ReleaseInfo.
    /// </summary>
    public class About : Form
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox MainImage;
        private Label ProductLab;
        private Label VersionLab;
        private Label DateLab;
        private Label CompanyLab;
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
            this.ProductLab = new System.Windows.Forms.Label();
            this.VersionLab = new System.Windows.Forms.Label();
            this.DateLab = new System.Windows.Forms.Label();
            this.CompanyLab = new System.Windows.Forms.Label();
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
            // ProductLab
            // 
            this.ProductLab.BackColor = System.Drawing.Color.Transparent;
            this.ProductLab.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.ProductLab.Location = new System.Drawing.Point(24, 40);
            this.ProductLab.Name = "ProductLab";
            this.ProductLab.Size = new System.Drawing.Size(300, 18);
            this.ProductLab.Text = "Product";
            // 
            // VersionLab
            // 
            this.VersionLab.BackColor = System.Drawing.Color.Transparent;
            this.VersionLab.Location = new System.Drawing.Point(24, 66);
            this.VersionLab.Name = "VersionLab";
            this.VersionLab.Size = new System.Drawing.Size(300, 16);
            this.VersionLab.Text = "Version:";
            // 
            // DateLab
            // 
            this.DateLab.BackColor = System.Drawing.Color.Transparent;
            this.DateLab.Location = new System.Drawing.Point(24, 88);
            this.DateLab.Name = "DateLab";
            this.DateLab.Size = new System.Drawing.Size(300, 16);
            this.DateLab.Text = "Date:";
            // 
            // CompanyLab
            // 
            this.CompanyLab.BackColor = System.Drawing.Color.Transparent;
            this.CompanyLab.Location = new System.Drawing.Point(24, 110);
            this.CompanyLab.Name = "CompanyLab";
            this.CompanyLab.Size = new System.Drawing.Size(300, 16);
            this.CompanyLab.Text = "Copyright";
            // 
            // OkBtn
            // 
            this.OkBtn.Caption = "Ok";
            this.OkBtn.LabHint = true;
            this.OkBtn.Location = new System.Drawing.Point(240, 140);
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
            this.ExitBtn.Location = new System.Drawing.Point(326, 8);
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.SetTip = "";
            this.ExitBtn.ShowCaption = true;
            this.ExitBtn.Size = new System.Drawing.Size(22, 22);
            this.ExitBtn.TabIndex = 2;
            this.ExitBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 190);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.CompanyLab);
            this.Controls.Add(this.DateLab);
            this.Controls.Add(this.VersionLab);
            this.Controls.Add(this.ProductLab);
            this.Controls.Add(this.MainImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public About()
        {
            InitializeComponent();
            //圆角显示
            Fun.SetRangFrm(this, true);
            //转换语言
            Fun.ChangLang(this, "");
            UConut.ElementObject.SelSkin = SysSetInfo.SysUserSetInfo.Options.SkinStr;
            UConut.ElementObject.CurrLangStr = SysSetInfo.SysUserSetInfo.Options.LangStr;
            UConut.ElementObject.ActiveFrm = this;
            // Moving the controls onto the picture makes their transparent backgrounds show the
            // picture. Because the picture is docked to fill the form, the controls keep their
            // designer positions.
            foreach (Control c in new Control[] { ProductLab, VersionLab, DateLab, CompanyLab, OkBtn, ExitBtn })
                c.Parent = MainImage;

            // The captions come from the language file; the values are appended to them.
            ProductLab.Text = ReleaseInfo.ProdectName;
            // ProductLab is replaced outright, but these three labels keep their translated
            // caption and get a space and the value added after it.
            VersionLab.Text += " " + ReleaseInfo.Version;
            DateLab.Text += " " + ReleaseInfo.CreateTime;
            CompanyLab.Text += " " + ReleaseInfo.CompanyName;
        }

        /// <summary>
        /// OkBtn and ExitBtn are both wired to this handler, so closing through the X also returns
        /// DialogResult.OK.
        /// </summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            // The picture works as the title bar of the borderless form.
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the mouse capture the picture took on mouse down lets the system run
                // its move loop. SC_MOVE + HTCAPTION starts that loop as if the caption were being
                // dragged.
                UConut.ReleaseCapture();
                UConut.SendMessage(this.Handle, UConut.WM_SYSCOMMAND, UConut.SC_MOVE + UConut.HTCAPTION, 0);
            }
        }
    }
}
