using System.Windows.Forms;
using System;
using static VideoConVerterApp.Public.SysSetInfo;
using VideoConVerterApp.Public.TreadFun;



using ProFile.Controls.ProfilesForm;

namespace VideoConVerterApp
{
    partial class SettingForm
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
            this.ExitBtn = new VideoConVerterApp.XuImageButton();
            this.Default_Btn = new VideoConVerterApp.XuImageButton();
            this.SetOk_Btn = new VideoConVerterApp.XuImageButton();
            this.SetCancel_Btn = new VideoConVerterApp.XuImageButton();
            this.ApptyToA_Check = new System.Windows.Forms.CheckBox();
            this.VideoSetPan = new System.Windows.Forms.Panel();
            this.VideoBitrate_SuiCom = new System.Windows.Forms.ComboBox();
            this.FrameRate_SuiCom = new System.Windows.Forms.ComboBox();
            this.VideoEncoder_SuiCom = new System.Windows.Forms.ComboBox();
            this.Resolution_SuiCom = new System.Windows.Forms.ComboBox();
            this.Lab4 = new System.Windows.Forms.Label();
            this.Lab2 = new System.Windows.Forms.Label();
            this.Lab3 = new System.Windows.Forms.Label();
            this.Lab1 = new System.Windows.Forms.Label();
            this.VideoSet_Lab = new System.Windows.Forms.Label();
            this.AudeoSetPan = new System.Windows.Forms.Panel();
            this.AudioChannel_SuiCom = new System.Windows.Forms.ComboBox();
            this.AudioBitrate_SuiCom = new System.Windows.Forms.ComboBox();
            this.SampleRate_SuiCom = new System.Windows.Forms.ComboBox();
            this.AudioEncoder_SuiCom = new System.Windows.Forms.ComboBox();
            this.Lab8 = new System.Windows.Forms.Label();
            this.Lab6 = new System.Windows.Forms.Label();
            this.Lab7 = new System.Windows.Forms.Label();
            this.Lab5 = new System.Windows.Forms.Label();
            this.AudioSetLab = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            this.VideoSetPan.SuspendLayout();
            this.AudeoSetPan.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainImage
            // 
            this.MainImage.Location = new System.Drawing.Point(33, 105);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(100, 50);
            this.MainImage.TabIndex = 0;
            this.MainImage.TabStop = false;
            this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // TitleLab
            // 
            this.TitleLab.AutoSize = true;
            this.TitleLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleLab.Location = new System.Drawing.Point(12, 12);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new System.Drawing.Size(40, 13);
            this.TitleLab.TabIndex = 137;
            this.TitleLab.Text = "Setting";
            this.TitleLab.Visible = false;
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.Transparent;
            this.ExitBtn.Caption = "ExitBtn";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new System.Drawing.Point(314, 12);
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
            // Default_Btn
            // 
            this.Default_Btn.BackColor = System.Drawing.Color.Transparent;
            this.Default_Btn.Caption = "Default";
            this.Default_Btn.LabHint = true;
            this.Default_Btn.Location = new System.Drawing.Point(158, 255);
            this.Default_Btn.MouDisabled = null;
            this.Default_Btn.MouDisabledB = null;
            this.Default_Btn.MouMouseDown = null;
            this.Default_Btn.MouMouseDownB = null;
            this.Default_Btn.MouMouseOn = null;
            this.Default_Btn.MouMouseOnB = null;
            this.Default_Btn.MouNormal = null;
            this.Default_Btn.MouNormalB = null;
            this.Default_Btn.Name = "Default_Btn";
            this.Default_Btn.SetTip = "";
            this.Default_Btn.ShowCaption = true;
            this.Default_Btn.Size = new System.Drawing.Size(50, 25);
            this.Default_Btn.TabIndex = 148;
            this.Default_Btn.Click += new System.EventHandler(this.Default_Btn_Click);
            // 
            // SetOk_Btn
            // 
            this.SetOk_Btn.BackColor = System.Drawing.Color.Transparent;
            this.SetOk_Btn.Caption = "SetOk_Btn";
            this.SetOk_Btn.LabHint = true;
            this.SetOk_Btn.Location = new System.Drawing.Point(214, 255);
            this.SetOk_Btn.MouDisabled = null;
            this.SetOk_Btn.MouDisabledB = null;
            this.SetOk_Btn.MouMouseDown = null;
            this.SetOk_Btn.MouMouseDownB = null;
            this.SetOk_Btn.MouMouseOn = null;
            this.SetOk_Btn.MouMouseOnB = null;
            this.SetOk_Btn.MouNormal = null;
            this.SetOk_Btn.MouNormalB = null;
            this.SetOk_Btn.Name = "SetOk_Btn";
            this.SetOk_Btn.SetTip = "";
            this.SetOk_Btn.ShowCaption = true;
            this.SetOk_Btn.Size = new System.Drawing.Size(50, 25);
            this.SetOk_Btn.TabIndex = 149;
            this.SetOk_Btn.Click += new System.EventHandler(this.SetOk_Btn_Click);
            // 
            // SetCancel_Btn
            // 
            this.SetCancel_Btn.BackColor = System.Drawing.Color.Transparent;
            this.SetCancel_Btn.Caption = "SetCancel_Btn";
            this.SetCancel_Btn.LabHint = true;
            this.SetCancel_Btn.Location = new System.Drawing.Point(290, 255);
            this.SetCancel_Btn.MouDisabled = null;
            this.SetCancel_Btn.MouDisabledB = null;
            this.SetCancel_Btn.MouMouseDown = null;
            this.SetCancel_Btn.MouMouseDownB = null;
            this.SetCancel_Btn.MouMouseOn = null;
            this.SetCancel_Btn.MouMouseOnB = null;
            this.SetCancel_Btn.MouNormal = null;
            this.SetCancel_Btn.MouNormalB = null;
            this.SetCancel_Btn.Name = "SetCancel_Btn";
            this.SetCancel_Btn.SetTip = "";
            this.SetCancel_Btn.ShowCaption = true;
            this.SetCancel_Btn.Size = new System.Drawing.Size(50, 25);
            this.SetCancel_Btn.TabIndex = 150;
            this.SetCancel_Btn.Click += new System.EventHandler(this.SetCancel_Btn_Click);
            // 
            // ApptyToA_Check
            // 
            this.ApptyToA_Check.AutoSize = true;
            this.ApptyToA_Check.BackColor = System.Drawing.Color.Transparent;
            this.ApptyToA_Check.Location = new System.Drawing.Point(29, 263);
            this.ApptyToA_Check.Name = "ApptyToA_Check";
            this.ApptyToA_Check.Size = new System.Drawing.Size(77, 17);
            this.ApptyToA_Check.TabIndex = 151;
            this.ApptyToA_Check.Text = "ApptyToAll";
            this.ApptyToA_Check.UseVisualStyleBackColor = false;
            // 
            // VideoSetPan
            // 
            this.VideoSetPan.BackColor = System.Drawing.Color.Transparent;
            this.VideoSetPan.Controls.Add(this.VideoBitrate_SuiCom);
            this.VideoSetPan.Controls.Add(this.FrameRate_SuiCom);
            this.VideoSetPan.Controls.Add(this.VideoEncoder_SuiCom);
            this.VideoSetPan.Controls.Add(this.Resolution_SuiCom);
            this.VideoSetPan.Controls.Add(this.Lab4);
            this.VideoSetPan.Controls.Add(this.Lab2);
            this.VideoSetPan.Controls.Add(this.Lab3);
            this.VideoSetPan.Controls.Add(this.Lab1);
            this.VideoSetPan.Controls.Add(this.VideoSet_Lab);
            this.VideoSetPan.Location = new System.Drawing.Point(267, 53);
            this.VideoSetPan.Name = "VideoSetPan";
            this.VideoSetPan.Size = new System.Drawing.Size(391, 128);
            this.VideoSetPan.TabIndex = 160;
            // 
            // VideoBitrate_SuiCom
            // 
            this.VideoBitrate_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VideoBitrate_SuiCom.FormattingEnabled = true;
            this.VideoBitrate_SuiCom.Location = new System.Drawing.Point(249, 76);
            this.VideoBitrate_SuiCom.Name = "VideoBitrate_SuiCom";
            this.VideoBitrate_SuiCom.Size = new System.Drawing.Size(121, 21);
            this.VideoBitrate_SuiCom.TabIndex = 164;
            // 
            // FrameRate_SuiCom
            // 
            this.FrameRate_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FrameRate_SuiCom.FormattingEnabled = true;
            this.FrameRate_SuiCom.Location = new System.Drawing.Point(249, 46);
            this.FrameRate_SuiCom.Name = "FrameRate_SuiCom";
            this.FrameRate_SuiCom.Size = new System.Drawing.Size(121, 21);
            this.FrameRate_SuiCom.TabIndex = 163;
            // 
            // VideoEncoder_SuiCom
            // 
            this.VideoEncoder_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VideoEncoder_SuiCom.FormattingEnabled = true;
            this.VideoEncoder_SuiCom.Location = new System.Drawing.Point(74, 76);
            this.VideoEncoder_SuiCom.Name = "VideoEncoder_SuiCom";
            this.VideoEncoder_SuiCom.Size = new System.Drawing.Size(121, 21);
            this.VideoEncoder_SuiCom.TabIndex = 162;
            // 
            // Resolution_SuiCom
            // 
            this.Resolution_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Resolution_SuiCom.FormattingEnabled = true;
            this.Resolution_SuiCom.Location = new System.Drawing.Point(74, 46);
            this.Resolution_SuiCom.Name = "Resolution_SuiCom";
            this.Resolution_SuiCom.Size = new System.Drawing.Size(121, 21);
            this.Resolution_SuiCom.TabIndex = 161;
            // 
            // Lab4
            // 
            this.Lab4.AutoSize = true;
            this.Lab4.BackColor = System.Drawing.Color.Transparent;
            this.Lab4.Location = new System.Drawing.Point(201, 76);
            this.Lab4.Name = "Lab4";
            this.Lab4.Size = new System.Drawing.Size(40, 13);
            this.Lab4.TabIndex = 160;
            this.Lab4.Text = "Setting";
            this.Lab4.Visible = false;
            // 
            // Lab2
            // 
            this.Lab2.AutoSize = true;
            this.Lab2.BackColor = System.Drawing.Color.Transparent;
            this.Lab2.Location = new System.Drawing.Point(201, 54);
            this.Lab2.Name = "Lab2";
            this.Lab2.Size = new System.Drawing.Size(40, 13);
            this.Lab2.TabIndex = 159;
            this.Lab2.Text = "Setting";
            this.Lab2.Visible = false;
            // 
            // Lab3
            // 
            this.Lab3.AutoSize = true;
            this.Lab3.BackColor = System.Drawing.Color.Transparent;
            this.Lab3.Location = new System.Drawing.Point(21, 76);
            this.Lab3.Name = "Lab3";
            this.Lab3.Size = new System.Drawing.Size(40, 13);
            this.Lab3.TabIndex = 158;
            this.Lab3.Text = "Setting";
            this.Lab3.Visible = false;
            // 
            // Lab1
            // 
            this.Lab1.AutoSize = true;
            this.Lab1.BackColor = System.Drawing.Color.Transparent;
            this.Lab1.Location = new System.Drawing.Point(21, 54);
            this.Lab1.Name = "Lab1";
            this.Lab1.Size = new System.Drawing.Size(40, 13);
            this.Lab1.TabIndex = 157;
            this.Lab1.Text = "Setting";
            this.Lab1.Visible = false;
            // 
            // VideoSet_Lab
            // 
            this.VideoSet_Lab.AutoSize = true;
            this.VideoSet_Lab.BackColor = System.Drawing.Color.Transparent;
            this.VideoSet_Lab.Location = new System.Drawing.Point(21, 32);
            this.VideoSet_Lab.Name = "VideoSet_Lab";
            this.VideoSet_Lab.Size = new System.Drawing.Size(40, 13);
            this.VideoSet_Lab.TabIndex = 156;
            this.VideoSet_Lab.Text = "Setting";
            this.VideoSet_Lab.Visible = false;
            // 
            // AudeoSetPan
            // 
            this.AudeoSetPan.BackColor = System.Drawing.Color.Transparent;
            this.AudeoSetPan.Controls.Add(this.AudioChannel_SuiCom);
            this.AudeoSetPan.Controls.Add(this.AudioBitrate_SuiCom);
            this.AudeoSetPan.Controls.Add(this.SampleRate_SuiCom);
            this.AudeoSetPan.Controls.Add(this.AudioEncoder_SuiCom);
            this.AudeoSetPan.Controls.Add(this.Lab8);
            this.AudeoSetPan.Controls.Add(this.Lab6);
            this.AudeoSetPan.Controls.Add(this.Lab7);
            this.AudeoSetPan.Controls.Add(this.Lab5);
            this.AudeoSetPan.Controls.Add(this.AudioSetLab);
            this.AudeoSetPan.Location = new System.Drawing.Point(267, 314);
            this.AudeoSetPan.Name = "AudeoSetPan";
            this.AudeoSetPan.Size = new System.Drawing.Size(457, 131);
            this.AudeoSetPan.TabIndex = 161;
            // 
            // AudioChannel_SuiCom
            // 
            this.AudioChannel_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AudioChannel_SuiCom.FormattingEnabled = true;
            this.AudioChannel_SuiCom.Location = new System.Drawing.Point(310, 76);
            this.AudioChannel_SuiCom.Name = "AudioChannel_SuiCom";
            this.AudioChannel_SuiCom.Size = new System.Drawing.Size(121, 21);
            this.AudioChannel_SuiCom.TabIndex = 168;
            // 
            // AudioBitrate_SuiCom
            // 
            this.AudioBitrate_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AudioBitrate_SuiCom.FormattingEnabled = true;
            this.AudioBitrate_SuiCom.Location = new System.Drawing.Point(310, 46);
            this.AudioBitrate_SuiCom.Name = "AudioBitrate_SuiCom";
            this.AudioBitrate_SuiCom.Size = new System.Drawing.Size(121, 21);
            this.AudioBitrate_SuiCom.TabIndex = 167;
            // 
            // SampleRate_SuiCom
            // 
            this.SampleRate_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SampleRate_SuiCom.FormattingEnabled = true;
            this.SampleRate_SuiCom.Location = new System.Drawing.Point(135, 76);
            this.SampleRate_SuiCom.Name = "SampleRate_SuiCom";
            this.SampleRate_SuiCom.Size = new System.Drawing.Size(121, 21);
            this.SampleRate_SuiCom.TabIndex = 166;
            // 
            // AudioEncoder_SuiCom
            // 
            this.AudioEncoder_SuiCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AudioEncoder_SuiCom.FormattingEnabled = true;
            this.AudioEncoder_SuiCom.Location = new System.Drawing.Point(135, 46);
            this.AudioEncoder_SuiCom.Name = "AudioEncoder_SuiCom";
            this.AudioEncoder_SuiCom.Size = new System.Drawing.Size(121, 21);
            this.AudioEncoder_SuiCom.TabIndex = 165;
            // 
            // Lab8
            // 
            this.Lab8.AutoSize = true;
            this.Lab8.BackColor = System.Drawing.Color.Transparent;
            this.Lab8.Location = new System.Drawing.Point(262, 81);
            this.Lab8.Name = "Lab8";
            this.Lab8.Size = new System.Drawing.Size(40, 13);
            this.Lab8.TabIndex = 164;
            this.Lab8.Text = "Setting";
            this.Lab8.Visible = false;
            // 
            // Lab6
            // 
            this.Lab6.AutoSize = true;
            this.Lab6.BackColor = System.Drawing.Color.Transparent;
            this.Lab6.Location = new System.Drawing.Point(262, 49);
            this.Lab6.Name = "Lab6";
            this.Lab6.Size = new System.Drawing.Size(40, 13);
            this.Lab6.TabIndex = 163;
            this.Lab6.Text = "Setting";
            this.Lab6.Visible = false;
            // 
            // Lab7
            // 
            this.Lab7.AutoSize = true;
            this.Lab7.BackColor = System.Drawing.Color.Transparent;
            this.Lab7.Location = new System.Drawing.Point(82, 76);
            this.Lab7.Name = "Lab7";
            this.Lab7.Size = new System.Drawing.Size(40, 13);
            this.Lab7.TabIndex = 162;
            this.Lab7.Text = "Setting";
            this.Lab7.Visible = false;
            // 
            // Lab5
            // 
            this.Lab5.AutoSize = true;
            this.Lab5.BackColor = System.Drawing.Color.Transparent;
            this.Lab5.Location = new System.Drawing.Point(82, 54);
            this.Lab5.Name = "Lab5";
            this.Lab5.Size = new System.Drawing.Size(40, 13);
            this.Lab5.TabIndex = 161;
            this.Lab5.Text = "Setting";
            this.Lab5.Visible = false;
            // 
            // AudioSetLab
            // 
            this.AudioSetLab.AutoSize = true;
            this.AudioSetLab.BackColor = System.Drawing.Color.Transparent;
            this.AudioSetLab.Location = new System.Drawing.Point(82, 32);
            this.AudioSetLab.Name = "AudioSetLab";
            this.AudioSetLab.Size = new System.Drawing.Size(40, 13);
            this.AudioSetLab.TabIndex = 160;
            this.AudioSetLab.Text = "Setting";
            this.AudioSetLab.Visible = false;
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 493);
            this.Controls.Add(this.AudeoSetPan);
            this.Controls.Add(this.VideoSetPan);
            this.Controls.Add(this.ApptyToA_Check);
            this.Controls.Add(this.SetCancel_Btn);
            this.Controls.Add(this.SetOk_Btn);
            this.Controls.Add(this.Default_Btn);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.MainImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SettingForm";
            this.Load += new System.EventHandler(this.SettingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            this.VideoSetPan.ResumeLayout(false);
            this.VideoSetPan.PerformLayout();
            this.AudeoSetPan.ResumeLayout(false);
            this.AudeoSetPan.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel VideoSetPan;
        private System.Windows.Forms.ComboBox VideoBitrate_SuiCom;
        private System.Windows.Forms.ComboBox FrameRate_SuiCom;
        private System.Windows.Forms.ComboBox VideoEncoder_SuiCom;
        private System.Windows.Forms.ComboBox Resolution_SuiCom;
        private System.Windows.Forms.Label Lab4;
        private System.Windows.Forms.Label Lab2;
        private System.Windows.Forms.Label Lab3;
        private System.Windows.Forms.Label Lab1;
        private System.Windows.Forms.Label VideoSet_Lab;
        private System.Windows.Forms.Panel AudeoSetPan;
        private System.Windows.Forms.ComboBox AudioChannel_SuiCom;
        private System.Windows.Forms.ComboBox AudioBitrate_SuiCom;
        private System.Windows.Forms.ComboBox SampleRate_SuiCom;
        private System.Windows.Forms.ComboBox AudioEncoder_SuiCom;
        private System.Windows.Forms.Label Lab8;
        private System.Windows.Forms.Label Lab6;
        private System.Windows.Forms.Label Lab7;
        private System.Windows.Forms.Label Lab5;
        private System.Windows.Forms.Label AudioSetLab;
    }
}
