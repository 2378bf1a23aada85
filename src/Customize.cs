/*
 * Provides a borderless dialog with a checkable tree of profile groups and their profiles, shown
 * with drawn state images rather than TreeView check boxes. A left click toggles a node and pushes
 * a group's new check down to its profiles. CheckNodes, which is public, then recomputes the
 * group. OK and Cancel only set DialogResult and close, so the checks remain in treeView1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VideoConVerterApp.Public;

namespace VideoConVerterApp
{
    /// <summary>
    /// 自定义窗体: the groups and their profiles that the profile picker shows. MainForm fills
    /// treeView1 and reads it back on OK. A node's state image is 0 unchecked, 1 checked and,
    /// for a group, 2 when only some of its profiles are checked.
    /// </summary>
    public class Customize : Form
    {
        //当前选中的格式
        public int SubTag;

        private System.ComponentModel.IContainer components = null;
        private PictureBox MainImage;
        private Label TitleLab;
        public TreeView treeView1;
        public ImageList imageList1;
        private ImageList stateImageList;
        private XuImageButton OkBtn;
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
            this.components = new System.ComponentModel.Container();
            this.MainImage = new System.Windows.Forms.PictureBox();
            this.TitleLab = new System.Windows.Forms.Label();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.stateImageList = new System.Windows.Forms.ImageList(this.components);
            this.OkBtn = new XuImageButton();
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
            this.TitleLab.Text = "Customize";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(24, 24);
            // 
            // stateImageList
            // 
            this.stateImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.stateImageList.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // treeView1
            // 
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.StateImageList = this.stateImageList;
            this.treeView1.Location = new System.Drawing.Point(20, 40);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(300, 300);
            this.treeView1.TabIndex = 1;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // OkBtn
            // 
            this.OkBtn.Caption = "Ok";
            this.OkBtn.LabHint = true;
            this.OkBtn.Location = new System.Drawing.Point(124, 356);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.SetTip = "";
            this.OkBtn.ShowCaption = true;
            this.OkBtn.Size = new System.Drawing.Size(94, 31);
            this.OkBtn.TabIndex = 2;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Caption = "Cancel";
            this.CancelBtn.LabHint = true;
            this.CancelBtn.Location = new System.Drawing.Point(226, 356);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.SetTip = "";
            this.CancelBtn.ShowCaption = true;
            this.CancelBtn.Size = new System.Drawing.Size(94, 31);
            this.CancelBtn.TabIndex = 3;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // ExitBtn
            // 
            this.ExitBtn.Caption = "X";
            this.ExitBtn.LabHint = true;
            this.ExitBtn.Location = new System.Drawing.Point(310, 8);
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.SetTip = "";
            this.ExitBtn.ShowCaption = true;
            this.ExitBtn.Size = new System.Drawing.Size(22, 22);
            this.ExitBtn.TabIndex = 4;
            this.ExitBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // Customize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 400);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.MainImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Customize";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customize";
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public Customize(int subTag)
        {
            InitializeComponent();
            SubTag = subTag;
            // Placeholder state images: 0 an empty box, 1 a ticked box, 2 a half-filled box.
            for (int i = 0; i < 3; i++)
            {
                // Each bitmap matches stateImageList.ImageSize. Its index in the list is its loop
                // position, which the state numbers 0, 1 and 2 depend on.
                Bitmap b = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.FillRectangle(Brushes.White, 2, 2, 12, 12);
                    g.DrawRectangle(Pens.Gray, 2, 2, 11, 11);
                    if (i == 1)
                        g.DrawLines(new Pen(Color.Black, 2), new Point[] { new Point(4, 8), new Point(7, 11), new Point(12, 4) });
                    else if (i == 2)
                        g.FillRectangle(Brushes.Gray, 5, 5, 6, 6);
                }
                stateImageList.Images.Add(b);
            }
            //圆角显示
            Fun.SetRangFrm(this, true);
            //转换语言
            Fun.ChangLang(this, "");
            UConut.ElementObject.SelSkin = SysSetInfo.SysUserSetInfo.Options.SkinStr;
            UConut.ElementObject.CurrLangStr = SysSetInfo.SysUserSetInfo.Options.LangStr;
            UConut.ElementObject.ActiveFrm = this;
            // Moving the controls onto the docked picture lets their transparent backgrounds show
            // it while their positions stay unchanged.
            foreach (Control c in new Control[] { TitleLab, treeView1, OkBtn, CancelBtn, ExitBtn })
                c.Parent = MainImage;
        }

        /// <summary>
        /// Sets a group's check and state image from its profiles: 0 none, 1 all, 2 some checked.
        /// A profile node updates its group; a group node is set from its own profiles.
        /// </summary>
        public void CheckNodes(TreeNode node)
        {
            // For a profile node the group is its parent; a group node has no parent, so the node
            // itself is used.
            TreeNode group = node.Parent ?? node;
            int n = 0;
            foreach (TreeNode pNode in group.Nodes)
                if (pNode.Checked) n++;
            // With three profiles and two checked, n = 2, so the group is unchecked and gets state
            // image 2. With none checked, or a group with no profiles, n = 0 gives state 0.
            group.Checked = n > 0 && n == group.Nodes.Count;
            group.StateImageIndex = n == 0 ? 0 : (group.Checked ? 1 : 2);
        }

        /// <summary>
        /// A click checks or clears the node; a group passes its new check to all its profiles.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only the left button toggles a node, and a click anywhere on the node counts, not
            // only on its state image.
            if (e.Button != MouseButtons.Left)
                return;
            TreeNode node = e.Node;
            node.Checked = !node.Checked;
            node.StateImageIndex = node.Checked ? 1 : 0;
            // A profile node has no children, so this loop does work only for a group, setting
            // each of its profiles to the group's new state.
            foreach (TreeNode pNode in node.Nodes)
            {
                pNode.Checked = node.Checked;
                pNode.StateImageIndex = node.StateImageIndex;
            }
            // This runs last so the group matches its profiles. For a group with no profiles it
            // undoes the toggle, leaving the group unchecked.
            CheckNodes(node);
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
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
