/*
 * Shows a borderless, modal message dialog whose background picture carries the title, body text,
 * one hint image and the buttons. MsgBox.Show builds the form, fills in the text, picks buttons
 * and image through two write-only properties, shows it modally, then reads the DialogResult set
 * by whichever button closed it. The form starts fully transparent and fades in on a timer that a
 * window message starts. Dragging the background picture moves the whole borderless form.
 */
using System;
using System.Windows.Forms;
using PC=ProFile.Controls;
using System.Drawing;
using VideoConVerterApp.Public;
using VideoConVerterApp;

namespace VideoConVerterApp
{
    public class ShowMessage : Form
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox MainImage;
        /// <summary>
        /// True only between a left press and release on MainImage; while true, mouse moves drag
        /// the form.
        /// </summary>
        private bool IsMoveMouseDown = false;
        /// <summary>
        /// Press point in MainImage coordinates, used as the anchor for each drag step.
        /// </summary>
        private Point MovePos = new Point(0, 0);
        private PictureBox HintImageA;
        private PictureBox HintImageB;
        private Label textBoxMessage;
        private Label textBoxTitle;
        private XuImageButton ExitBtn;
        private XuImageButton YesBtn;
        private XuImageButton CancelBtn;
        private XuImageButton NoBtn;
        /// <summary>
        /// Fade-in timer; it stays off until message 5 arrives with wParam 0.
        /// </summary>
        private Timer StartTimer;
        private PictureBox HintImageC;
        private bool InitFirst = true;

        /// <summary>
        /// Disposes the designer container, which owns StartTimer, before the base form cleanup.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.MainImage = new System.Windows.Forms.PictureBox();
            this.HintImageA = new System.Windows.Forms.PictureBox();
            this.HintImageB = new System.Windows.Forms.PictureBox();
            this.textBoxMessage = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.Label();
            this.StartTimer = new System.Windows.Forms.Timer(this.components);
            this.HintImageC = new System.Windows.Forms.PictureBox();
            this.NoBtn = new XuImageButton();
            this.CancelBtn = new XuImageButton();
            this.YesBtn = new XuImageButton();
            this.ExitBtn = new XuImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageC)).BeginInit();
            this.SuspendLayout();
            // 
            // MainImage
            // 
            this.MainImage.BackColor = System.Drawing.Color.Fuchsia;
            this.MainImage.Location = new System.Drawing.Point(12, 213);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(145, 51);
            this.MainImage.TabIndex = 0;
            this.MainImage.TabStop = false;
            this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            this.MainImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseMove);
            this.MainImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseUp);
            // 
            // HintImageA
            // 
            this.HintImageA.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.HintImageA.Location = new System.Drawing.Point(26, 14);
            this.HintImageA.Name = "HintImageA";
            this.HintImageA.Size = new System.Drawing.Size(100, 50);
            this.HintImageA.TabIndex = 1;
            this.HintImageA.TabStop = false;
            this.HintImageA.Visible = false;
            // 
            // HintImageB
            // 
            this.HintImageB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.HintImageB.Location = new System.Drawing.Point(26, 82);
            this.HintImageB.Name = "HintImageB";
            this.HintImageB.Size = new System.Drawing.Size(100, 50);
            this.HintImageB.TabIndex = 2;
            this.HintImageB.TabStop = false;
            this.HintImageB.Visible = false;
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.BackColor = System.Drawing.Color.Transparent;
            this.textBoxMessage.Location = new System.Drawing.Point(192, 82);
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.Size = new System.Drawing.Size(100, 23);
            this.textBoxMessage.TabIndex = 45;
            this.textBoxMessage.Text = "textBoxMessages";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.BackColor = System.Drawing.Color.Transparent;
            this.textBoxTitle.Location = new System.Drawing.Point(192, 55);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(100, 23);
            this.textBoxTitle.TabIndex = 44;
            this.textBoxTitle.Text = "textBoxTitle";
            // 
            // StartTimer
            // 
            this.StartTimer.Interval = 5;
            this.StartTimer.Tick += new System.EventHandler(this.StartTimer_Tick);
            // 
            // HintImageC
            // 
            this.HintImageC.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.HintImageC.Location = new System.Drawing.Point(26, 147);
            this.HintImageC.Name = "HintImageC";
            this.HintImageC.Size = new System.Drawing.Size(100, 50);
            this.HintImageC.TabIndex = 50;
            this.HintImageC.TabStop = false;
            this.HintImageC.Visible = false;
            // 
            // NoBtn
            // 
            this.NoBtn.Caption = "NoBtn";
            this.NoBtn.LabHint = true;
            this.NoBtn.Location = new System.Drawing.Point(256, 239);
            this.NoBtn.MouDisabled = ((System.Drawing.Image)(null));
            this.NoBtn.MouDisabledB = ((System.Drawing.Image)(null));
            this.NoBtn.MouMouseDown = ((System.Drawing.Image)(null));
            this.NoBtn.MouMouseDownB = ((System.Drawing.Image)(null));
            this.NoBtn.MouMouseOn = ((System.Drawing.Image)(null));
            this.NoBtn.MouMouseOnB = ((System.Drawing.Image)(null));
            this.NoBtn.MouNormal = ((System.Drawing.Image)(null));
            this.NoBtn.MouNormalB = ((System.Drawing.Image)(null));
            this.NoBtn.Name = "NoBtn";
            this.NoBtn.SetTip = "";
            this.NoBtn.ShowCaption = true;
            this.NoBtn.Size = new System.Drawing.Size(66, 52);
            this.NoBtn.TabIndex = 49;
            this.NoBtn.Click += new System.EventHandler(this.NoBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Caption = "CancelBtn";
            this.CancelBtn.LabHint = true;
            this.CancelBtn.Location = new System.Drawing.Point(364, 239);
            this.CancelBtn.MouDisabled = ((System.Drawing.Image)(null));
            this.CancelBtn.MouDisabledB = ((System.Drawing.Image)(null));
            this.CancelBtn.MouMouseDown = ((System.Drawing.Image)(null));
            this.CancelBtn.MouMouseDownB = ((System.Drawing.Image)(null));
            this.CancelBtn.MouMouseOn = ((System.Drawing.Image)(null));
            this.CancelBtn.MouMouseOnB = ((System.Drawing.Image)(null));
            this.CancelBtn.MouNormal = ((System.Drawing.Image)(null));
            this.CancelBtn.MouNormalB = ((System.Drawing.Image)(null));
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.SetTip = "";
            this.CancelBtn.ShowCaption = true;
            this.CancelBtn.Size = new System.Drawing.Size(67, 40);
            this.CancelBtn.TabIndex = 48;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // YesBtn
            // 
            this.YesBtn.Caption = "OkBtn";
            this.YesBtn.LabHint = true;
            this.YesBtn.Location = new System.Drawing.Point(158, 239);
            this.YesBtn.MouDisabled = ((System.Drawing.Image)(null));
            this.YesBtn.MouDisabledB = ((System.Drawing.Image)(null));
            this.YesBtn.MouMouseDown = ((System.Drawing.Image)(null));
            this.YesBtn.MouMouseDownB = ((System.Drawing.Image)(null));
            this.YesBtn.MouMouseOn = ((System.Drawing.Image)(null));
            this.YesBtn.MouMouseOnB = ((System.Drawing.Image)(null));
            this.YesBtn.MouNormal = ((System.Drawing.Image)(null));
            this.YesBtn.MouNormalB = ((System.Drawing.Image)(null));
            this.YesBtn.Name = "YesBtn";
            this.YesBtn.SetTip = "";
            this.YesBtn.ShowCaption = true;
            this.YesBtn.Size = new System.Drawing.Size(66, 52);
            this.YesBtn.TabIndex = 47;
            this.YesBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // ExitBtn
            // 
            this.ExitBtn.Caption = "ExitBtn";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new System.Drawing.Point(364, 12);
            this.ExitBtn.MouDisabled = ((System.Drawing.Image)(null));
            this.ExitBtn.MouDisabledB = ((System.Drawing.Image)(null));
            this.ExitBtn.MouMouseDown = ((System.Drawing.Image)(null));
            this.ExitBtn.MouMouseDownB = ((System.Drawing.Image)(null));
            this.ExitBtn.MouMouseOn = ((System.Drawing.Image)(null));
            this.ExitBtn.MouMouseOnB = ((System.Drawing.Image)(null));
            this.ExitBtn.MouNormal = ((System.Drawing.Image)(null));
            this.ExitBtn.MouNormalB = ((System.Drawing.Image)(null));
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.SetTip = "";
            this.ExitBtn.ShowCaption = true;
            this.ExitBtn.Size = new System.Drawing.Size(66, 52);
            this.ExitBtn.TabIndex = 46;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // ShowMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 311);
            this.Controls.Add(this.HintImageC);
            this.Controls.Add(this.NoBtn);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.YesBtn);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.textBoxMessage);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.HintImageB);
            this.Controls.Add(this.HintImageA);
            this.Controls.Add(this.MainImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ShowMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MessageForm";
            this.Load += new System.EventHandler(this.MessageForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageC)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public ShowMessage()
        {
            InitializeComponent();

            MainImage.BackColor = System.Drawing.Color.Transparent;

            // Keeps the form invisible until the fade-in runs, so it never flashes at full
            // opacity.
            Opacity = 0;
            Fun.SetRangFrm(this, false);
            // Skin and language strings are copied from the user options before Fun.ChangLang,
            // which runs last.
            UConut.ElementObject.SelSkin = SysSetInfo.SysUserSetInfo.Options.SkinStr;
            UConut.ElementObject.CurrLangStr = SysSetInfo.SysUserSetInfo.Options.LangStr;
            UConut.ElementObject.ActiveFrm = this;
            Fun.ChangLang(this, "");
        }

        /// <summary>
        /// Reparenting onto MainImage makes each Transparent background show the picture instead of
        /// the form.
        /// </summary>
        private void MessageForm_Load(object sender, EventArgs e)
        {
            ExitBtn.Parent = MainImage;
            YesBtn.Parent = MainImage;
            CancelBtn.Parent = MainImage;
            NoBtn.Parent = MainImage;
            ExitBtn.ShowCaption = false;
            HintImageA.BackColor = System.Drawing.Color.Transparent;
            HintImageB.BackColor = System.Drawing.Color.Transparent;
            HintImageC.BackColor = System.Drawing.Color.Transparent;
            HintImageA.Parent = MainImage;
            HintImageB.Parent = MainImage;
            HintImageC.Parent = MainImage;
            textBoxTitle.Parent = MainImage;
            textBoxMessage.Parent = MainImage;
            // The message label goes on top and MainImage to the back, so the picture never covers
            // its children.
            textBoxMessage.BringToFront();
            MainImage.SendToBack();
        }

        /// <summary>
        /// Write-only; any value other than OK or OKCancel changes nothing, so every button keeps
        /// its designer visibility.
        /// </summary>
        private System.Windows.Forms.MessageBoxButtons messageboxbuttons
        {
            set {
                switch (value)
                {
                    case MessageBoxButtons.OK:
                        CancelBtn.Visible = true;
                        YesBtn.Visible = false;
                        NoBtn.Visible = false;
                        break;
                    case MessageBoxButtons.OKCancel:
                        CancelBtn.Visible = false;
                        NoBtn.Visible = true;
                        YesBtn.Visible=true;
                        break;
                }
            }
          
        }

        /// <summary>
        /// Shows exactly one of the three hint images for each enum value.
        /// </summary>
        private PicType pictype {
            set {
                switch (value)
                {
                    case PicType.error:
                        HintImageA.Visible = true;
                        HintImageB.Visible = false;
                        HintImageC.Visible = false;
                        break;
                    case PicType.right:
                        HintImageA.Visible = false;
                        HintImageB.Visible  = true;
                        HintImageC.Visible = false;
                        break;
                    case PicType.question:
                        HintImageA.Visible = false;
                        HintImageB.Visible = false;
                        HintImageC.Visible = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Setting DialogResult before Close is what MsgBox.Show later reads back.
        /// </summary>
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void NoBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            Close();
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The exit button returns No, the same result as NoBtn.
        /// </summary>
        private void ExitBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            Close();
        }

        /// <summary>
        /// Message 5 is handled here and never reaches the base handler, whatever its wParam.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {

            switch (m.Msg)
            {
                case 5:
                    switch ((int)m.WParam)
                    {
                        case 0:
                            StartTimer.Enabled = true;
                            break;
                        // wParam 0 starts the fade; wParam 1 drops opacity back to zero, so a
                        // later 0 fades the form in again.
                        case 1:
                            Opacity = 0;
                            break;
                    }
                    
                    break;

                default:
                    base.DefWndProc(ref m);
                    break;
            }

        }

        /// <summary>
        /// e.Y is never below zero for a press inside the control, so any left press starts a drag.
        /// </summary>
        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.Y > -1)
                {
                    IsMoveMouseDown = true;
                    MovePos.X = e.X;
                    MovePos.Y = e.Y;
                }
            }
        }

        /// <summary>
        /// e is relative to MainImage, which moves with the form, so each step adds only the offset
        /// from the anchor; for example, pressing at (10,10) and moving to (15,12) shifts the form
        /// 5 right and 2 down.
        /// </summary>
        private void MainImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsMoveMouseDown)
            {
                this.Left += e.X - MovePos.X;
                this.Top += e.Y - MovePos.Y;

            }
        }


        private void MainImage_MouseUp(object sender, MouseEventArgs e)
        {

            IsMoveMouseDown = false;

        }

        /// <summary>
        /// Each 5 ms tick adds 0.5, so opacity goes 0, 0.5, 1 and the timer stops on the second
        /// tick.
        /// </summary>
        private void StartTimer_Tick(object sender, EventArgs e)
        {
            Opacity += 0.5;
            if (Opacity == 1)
            {
                (sender as Timer).Enabled = false;
                if (InitFirst)
                {
                    InitFirst = false;
                }


            }

        }
       
        /// <summary>
        /// Nested so it can set the form's private fields and properties directly.
        /// </summary>
        public static class MsgBox
        {
            /// <summary>
            /// messageboxbutton defaults to OK; the call blocks until a button closes the dialog.
            /// </summary>
            public static DialogResult Show(string MessageTitle, string MessageBody,PicType pictype, MessageBoxButtons messageboxbutton = MessageBoxButtons.OK)
            {
                ShowMessage frm = new ShowMessage();
                frm.textBoxTitle.Text = MessageTitle;
                frm.textBoxMessage.Text=MessageBody;
                frm.messageboxbuttons = messageboxbutton;
                frm.pictype = pictype;
                frm.ShowDialog();
                // The result is read before Dispose so the form is not touched after it is
                // released.
                DialogResult result = frm.DialogResult;
                // A form shown with ShowDialog is not disposed on close.
                frm.Dispose();
                return result;
            }
        
        }

        /// <summary>
        /// Selects which hint image the pictype setter makes visible.
        /// </summary>
        public enum PicType
        {
            error,
            right,
            question
        }
    }
}
