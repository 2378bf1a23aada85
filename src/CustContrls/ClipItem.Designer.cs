namespace VideoConVerterApp.CustContrls
{
    partial class ClipItem
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.StartBox = new System.Windows.Forms.TextBox();
            this.EndBox = new System.Windows.Forms.TextBox();
            this.SegmentNameLab = new System.Windows.Forms.Label();
            this.StartLab = new System.Windows.Forms.Label();
            this.EndLab = new System.Windows.Forms.Label();
            this.DurationLab = new System.Windows.Forms.Label();
            this.DurationTimeLab = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // StartBox
            // 
            this.StartBox.Location = new System.Drawing.Point(142, 10);
            this.StartBox.Name = "StartBox";
            this.StartBox.ReadOnly = true;
            this.StartBox.Size = new System.Drawing.Size(66, 20);
            this.StartBox.TabIndex = 0;
            this.StartBox.Text = "00:00:00";
            // 
            // EndBox
            // 
            this.EndBox.Location = new System.Drawing.Point(256, 10);
            this.EndBox.Name = "EndBox";
            this.EndBox.ReadOnly = true;
            this.EndBox.Size = new System.Drawing.Size(54, 20);
            this.EndBox.TabIndex = 1;
            this.EndBox.Text = "00:00:00";
            // 
            // SegmentNameLab
            // 
            this.SegmentNameLab.AutoSize = true;
            this.SegmentNameLab.BackColor = System.Drawing.Color.Transparent;
            this.SegmentNameLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SegmentNameLab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SegmentNameLab.Location = new System.Drawing.Point(3, 13);
            this.SegmentNameLab.Name = "SegmentNameLab";
            this.SegmentNameLab.Size = new System.Drawing.Size(95, 13);
            this.SegmentNameLab.TabIndex = 2;
            this.SegmentNameLab.Text = "SegmentNameLab";
            // 
            // StartLab
            // 
            this.StartLab.AutoSize = true;
            this.StartLab.BackColor = System.Drawing.Color.Transparent;
            this.StartLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StartLab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.StartLab.Location = new System.Drawing.Point(104, 13);
            this.StartLab.Name = "StartLab";
            this.StartLab.Size = new System.Drawing.Size(32, 13);
            this.StartLab.TabIndex = 3;
            this.StartLab.Text = "Start:";
            // 
            // EndLab
            // 
            this.EndLab.AutoSize = true;
            this.EndLab.BackColor = System.Drawing.Color.Transparent;
            this.EndLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.EndLab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EndLab.Location = new System.Drawing.Point(221, 13);
            this.EndLab.Name = "EndLab";
            this.EndLab.Size = new System.Drawing.Size(29, 13);
            this.EndLab.TabIndex = 4;
            this.EndLab.Text = "End:";
            // 
            // DurationLab
            // 
            this.DurationLab.AutoSize = true;
            this.DurationLab.BackColor = System.Drawing.Color.Transparent;
            this.DurationLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DurationLab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.DurationLab.Location = new System.Drawing.Point(321, 13);
            this.DurationLab.Name = "DurationLab";
            this.DurationLab.Size = new System.Drawing.Size(50, 13);
            this.DurationLab.TabIndex = 5;
            this.DurationLab.Text = "Duration:";
            // 
            // DurationTimeLab
            // 
            this.DurationTimeLab.AutoSize = true;
            this.DurationTimeLab.BackColor = System.Drawing.Color.Transparent;
            this.DurationTimeLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DurationTimeLab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.DurationTimeLab.Location = new System.Drawing.Point(377, 13);
            this.DurationTimeLab.Name = "DurationTimeLab";
            this.DurationTimeLab.Size = new System.Drawing.Size(49, 13);
            this.DurationTimeLab.TabIndex = 6;
            this.DurationTimeLab.Text = "00:00:00";
            // 
            // ClipItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DurationTimeLab);
            this.Controls.Add(this.DurationLab);
            this.Controls.Add(this.EndLab);
            this.Controls.Add(this.StartLab);
            this.Controls.Add(this.SegmentNameLab);
            this.Controls.Add(this.EndBox);
            this.Controls.Add(this.StartBox);
            this.DoubleBuffered = true;
            this.Name = "ClipItem";
            this.Size = new System.Drawing.Size(446, 80);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox StartBox;
        private System.Windows.Forms.TextBox EndBox;
        public System.Windows.Forms.Label SegmentNameLab;
        public System.Windows.Forms.Label StartLab;
        public System.Windows.Forms.Label EndLab;
        public System.Windows.Forms.Label DurationLab;
        public System.Windows.Forms.Label DurationTimeLab;

    }
}
