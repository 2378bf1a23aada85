/*
 * Runs an options dialog for the skin, the language, the snapshot folder and the snapshot image
 * format, backed by the shared Public.SysSetInfo.SysUserSetInfo.Options object. On load, the combo
 * boxes are filled from the caption arrays and set to the stored values. OK writes the choices
 * back and calls SaveSetup, and it pushes skin and language into UConut.ElementObject only when
 * either one differs from the stored value. The General and Format buttons act as tabs: they trade
 * images and enabled state and switch which panel is visible. The borderless window is dragged by
 * pressing the left button on the background image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VideoConVerterApp
{
    public partial class OptionForm : Form
    {
        //主窗体
        private MainForm main = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sender">主窗体</param>
        public OptionForm(MainForm sender)
        {
            // InitializeComponent has to run first, because every later line uses controls that it
            // creates.
            InitializeComponent();
            // The main window is kept so that OK can make it the active form again after a skin or
            // language change.
            main = sender;
            //圆角显示
            Fun.SetRangFrm(this, true);
            //转换语言
            Fun.ChangLang(this, "");
            //当前皮肤
            UConut.ElementObject.SelSkin = Public.SysSetInfo.SysUserSetInfo.Options.SkinStr;
            //当前语言
            UConut.ElementObject.CurrLangStr = Public.SysSetInfo.SysUserSetInfo.Options.LangStr;
            //设置当前活动窗体
            UConut.ElementObject.ActiveFrm = this;
            //设置标题语言的父级
            TitleLab.Parent = MainImgae;
            // Once the panels are made children of MainImgae, their positions are measured from
            // that image.
            GeneralPan.Parent = MainImgae;
            FormatPan.Parent = MainImgae;

            //重设按钮的图片
            FormatBtn.MouMouseOn = FormatBtn.MouNormal;
            // Every state image is made equal to the normal image, so the button looks the same
            // whether it is hovered, pressed or disabled; the tab swap relies on this.
            FormatBtn.MouMouseDown = FormatBtn.MouNormal;
            FormatBtn.MouDisabled = FormatBtn.MouNormal;

            //重设按钮禁用状态图片
            GeneralBtn.MouMouseOn = GeneralBtn.MouNormal;
            // This matters most for the disabled image, because the selected tab button is
            // disabled and must still show its normal picture.
            GeneralBtn.MouMouseDown = GeneralBtn.MouNormal;
            GeneralBtn.MouDisabled = GeneralBtn.MouNormal;
        }
        /// <summary>
        /// 退出按钮
        /// </summary>
        private void ExitBtn_Click(object sender, EventArgs e)
        {
            // The form closes without setting DialogResult and without saving any edits.
            Close();
        }
        /// <summary>
        /// 打开路径按钮
        /// </summary>
        private void OpenPicPathBtn_Click(object sender, EventArgs e)
        {
            // An empty path does nothing, and a path that names no existing folder is also ignored
            // without a message.
            if (PicPathTextBox.Text == "") return;
            if (System.IO.Directory.Exists(PicPathTextBox.Text))
            {
                // Explorer is given the folder path as its argument, so it opens that folder.
                System.Diagnostics.Process.Start("explorer.exe", PicPathTextBox.Text);
            }
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            // Cancel leaves the settings object untouched, and all edits in the dialog are
            // discarded.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// OK按钮
        /// </summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            //皮肤或语言发生变化
            if (Public.SysSetInfo.SysUserSetInfo.SkinArr[Skin_Com.SelectedIndex] != Public.SysSetInfo.SysUserSetInfo.Options.SkinStr
                || Public.SysSetInfo.SysUserSetInfo.LangArr[Lang_Com.SelectedIndex] != Public.SysSetInfo.SysUserSetInfo.Options.LangStr)
            {
                //换肤
                UConut.ElementObject.SelSkin = Public.SysSetInfo.SysUserSetInfo.SkinArr[Skin_Com.SelectedIndex];
                //换语言
                UConut.ElementObject.CurrLangStr = Public.SysSetInfo.SysUserSetInfo.LangArr[Lang_Com.SelectedIndex];
                //设置当前活动窗体
                UConut.ElementObject.ActiveFrm = this;
                //设置当前活动窗体
                UConut.ElementObject.ActiveFrm = main;
            }
            //修改皮肤图片
            Public.SysSetInfo.SysUserSetInfo.Options.SkinStr = Skin_Com.Text;
            //修改语言图片
            Public.SysSetInfo.SysUserSetInfo.Options.LangStr = Public.SysSetInfo.SysUserSetInfo.LangArr[Lang_Com.SelectedIndex];

            //修改图片路径
            Public.SysSetInfo.SysUserSetInfo.Options.SnapShotDir = PicPathTextBox.Text;
            //修改图片的存储类型
            Public.SysSetInfo.SysUserSetInfo.Options.PicFormat = Format_Com.Text;

            //保存系统配置
            Public.SysSetInfo.SaveSetup();
            // If SaveSetup throws, this line is not reached and the caller never sees OK.
            this.DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// 常规按钮
        /// </summary>
        private void GeneralBtn_Click(object sender, EventArgs e)
        {
            //图片交换
            Image newMouNormal = FormatBtn.MouNormal;

            // The two tab buttons trade normal images, so the selected look moves with the
            // selection. FormatBtn's image was kept first because it is overwritten here.
            FormatBtn.MouNormal = GeneralBtn.MouNormal;
            FormatBtn.MouMouseOn = GeneralBtn.MouNormal;
            FormatBtn.MouMouseDown = GeneralBtn.MouNormal;
            FormatBtn.MouDisabled = GeneralBtn.MouNormal;

            // The unselected tab stays enabled so it can be clicked. The selected tab is disabled
            // so a second click cannot swap the images back.
            FormatBtn.Enabled = true;

            GeneralBtn.MouNormal = newMouNormal;
            GeneralBtn.MouMouseOn = newMouNormal;
            GeneralBtn.MouMouseDown = newMouNormal;
            GeneralBtn.MouDisabled = newMouNormal;

            GeneralBtn.Enabled = false;


            // The General panel is shown and the Format panel is hidden.
            FormatPan.Visible = false;
            GeneralPan.Visible = true;
        }
        /// <summary>
        /// 图片格式按钮
        /// </summary>
        private void FormatBtn_Click(object sender, EventArgs e)
        {
            //常规button的图片
            Image newMouNormal = GeneralBtn.MouNormal;

            // This mirrors GeneralBtn_Click with the roles reversed: General takes Format's image
            // and becomes clickable.
            GeneralBtn.MouNormal = FormatBtn.MouNormal;
            GeneralBtn.MouMouseOn = FormatBtn.MouNormal;
            GeneralBtn.MouMouseDown = FormatBtn.MouNormal;
            GeneralBtn.MouDisabled = FormatBtn.MouNormal;

            GeneralBtn.Enabled = true;

            FormatBtn.MouNormal = newMouNormal;
            FormatBtn.MouMouseOn = newMouNormal;
            FormatBtn.MouMouseDown = newMouNormal;
            FormatBtn.MouDisabled = newMouNormal;

            // Format is now the selected tab, so it is disabled.
            FormatBtn.Enabled = false;


            GeneralPan.Visible = false;
            FormatPan.Visible = true;
        }


        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void OptionForm_Load(object sender, EventArgs e)
        {
            //========皮肤=====
            //获取皮肤文件数组
            string[] skinArr = Public.SysSetInfo.SysUserSetInfo.SkinArrCaption;
            // Both lists must be filled before the SelectedIndex lookups below. OkBtn reads
            // SkinArr and LangArr at the combo box positions, so the caption arrays must keep the
            // same order as those arrays.
            for (int i = 0; i < skinArr.Length; i++)
            {
                // Each item is added at the same index as its caption, so SelectedIndex can later
                // be used to look up SkinArr.
                string item = skinArr[i];
                //绑定数据源
                Skin_Com.Items.Add(item);
            }
            //=======语言=======
            //获取语言文件列表
            string[] LangArr = Public.SysSetInfo.SysUserSetInfo.LangArrCaption;
            // The language captions are added in the same order as LangArr, which OK indexes by
            // position.
            for (int i = 0; i < LangArr.Length; i++)
            {
                string item = LangArr[i];
                //绑定数据源
                Lang_Com.Items.Add(item);
            }
            //默认选择
            Skin_Com.SelectedIndex = Skin_Com.Items.IndexOf(Public.SysSetInfo.SysUserSetInfo.Options.SkinStr);

            // Lang_Com holds captions, so the stored language value is looked up in LangArr and
            // its position is used. If the value is not found, IndexOf returns -1 and no item is
            // selected.
            Lang_Com.SelectedIndex = Array.IndexOf(Public.SysSetInfo.SysUserSetInfo.LangArr, Public.SysSetInfo.SysUserSetInfo.Options.LangStr);
            //==========
            PicPathTextBox.Text = Public.SysSetInfo.SysUserSetInfo.Options.SnapShotDir;
            // The format items come from the designer. OK stores Format_Com.Text, so the stored
            // value matches an item's text.
            Format_Com.SelectedIndex = Format_Com.Items.IndexOf(Public.SysSetInfo.SysUserSetInfo.Options.PicFormat);

        }
        /// <summary>
        /// 修改路径按钮
        /// </summary>
        private void ChangPathBtn_Click(object sender, EventArgs e)
        {
            // The folder dialog opens at the current path when one is set.
            if (PicPathTextBox.Text != "")
                SelectPathDialog.SelectedPath = PicPathTextBox.Text;
            DialogResult MyDR = SelectPathDialog.ShowDialog();
            if (MyDR == DialogResult.OK)
            {
                // The text is replaced only when the user confirms; cancelling keeps the old path.
                PicPathTextBox.Text = SelectPathDialog.SelectedPath;
            }
        }
        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        private void MainImgae_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag. Releasing the mouse capture and then sending
            // WM_SYSCOMMAND with SC_MOVE + HTCAPTION lets Windows move the form as if its title
            // bar were dragged.
            if (e.Button == MouseButtons.Left)
            {
                //释放鼠标
                UConut.ReleaseCapture();
                //发送指定消息
                UConut.SendMessage(this.Handle, UConut.WM_SYSCOMMAND, UConut.SC_MOVE + UConut.HTCAPTION, 0);
            }
        }
    }
}
