/*
 * Shows video and audio conversion options as drop-down lists filled from a caller-supplied list
 * of config items, and stores the chosen indexes back into that same list. Combo boxes and config
 * items are paired by position: the constructor fills and preselects each box, Default_Btn refills
 * them from CustPro, and SetOk_Btn writes each SelectedIndex back as a string. The closing
 * DialogResult tells the caller how to apply the result: Yes when apply-to-all is checked, OK
 * otherwise, and Cancel leaves the list untouched.
 */
#region
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ProFile.Controls.ProfilesForm;
using static VideoConVerterApp.Public.SysSetInfo;
using VideoConVerterApp.Public.TreadFun;
#endregion

namespace VideoConVerterApp
{
    public partial class SettingForm : Form
    {
        /// <summary>
        /// Supplies the default lists for Default_Btn, read with the same positional indexes as
        /// ComBoBoxList.
        /// </summary>
        public ProfileIcon CustPro = new ProfileIcon();

        public List<TagConfigItem> CusSetConfig = new List<TagConfigItem>();

        /// <summary>
        /// Position i here matches CusSetConfig[i] and CustPro.CusConfigList[i], so the order of
        /// the Add calls below fixes which config item each box shows.
        /// </summary>
        List<ComboBox> ComBoBoxList = new List<ComboBox>();
        private PictureBox MainImage;
        private Label TitleLab;
        private XuImageButton ExitBtn;
        private XuImageButton Default_Btn;
        private XuImageButton SetOk_Btn;
        private XuImageButton SetCancel_Btn;
        private CheckBox ApptyToA_Check;
        private int _Type = 0;


        /// <summary>
        /// Type 1 disables the video panel; type 2 disables the audio panel and loads only the four
        /// video boxes. CusSetConfig needs at least as many entries as boxes are loaded (eight, or
        /// four for type 2).
        /// </summary>
        public SettingForm(List<TagConfigItem> cusSetconfig, int type)
        {
            InitializeComponent();
            Type = type;
            CusSetConfig = cusSetconfig;
            Fun.SetRangFrm(this, true);
            Fun.ChangLang(this, "");
            UConut.ElementObject.SelSkin = SysUserSetInfo.Options.SkinStr;
            UConut.ElementObject.CurrLangStr = SysUserSetInfo.Options.LangStr;

            UConut.ElementObject.ActiveFrm = this;

            // Reparenting onto MainImage lets the transparent backgrounds of these controls draw
            // over the picture instead of the form.
            SetOk_Btn.Parent = MainImage;
            SetCancel_Btn.Parent = MainImage;
            Default_Btn.Parent = MainImage;
            ApptyToA_Check.Parent = MainImage;
            TitleLab.Parent = MainImage;
            ExitBtn.Parent = MainImage;
            VideoSetPan.Parent = MainImage;
            AudeoSetPan.Parent = MainImage;

            if (type == 1) VideoSetPan.Enabled = false;

            if (type == 2) AudeoSetPan.Enabled = false;


            if (type != 2)
            {
                ComBoBoxList.Add(Resolution_SuiCom);
                ComBoBoxList.Add(FrameRate_SuiCom);
                ComBoBoxList.Add(VideoEncoder_SuiCom);
                ComBoBoxList.Add(VideoBitrate_SuiCom);
                ComBoBoxList.Add(AudioEncoder_SuiCom);
                ComBoBoxList.Add(AudioBitrate_SuiCom);
                ComBoBoxList.Add(SampleRate_SuiCom);
                ComBoBoxList.Add(AudioChannel_SuiCom);
            }
            else
            {
                ComBoBoxList.Add(Resolution_SuiCom);
                ComBoBoxList.Add(FrameRate_SuiCom);
                ComBoBoxList.Add(VideoEncoder_SuiCom);
                ComBoBoxList.Add(VideoBitrate_SuiCom);
            }

            for (int i = 0; i < ComBoBoxList.Count; i++)
            {
                foreach (TListItem item in CusSetConfig[i].ListItems)
                {
                    ComBoBoxList[i].Items.Add(item.m_strName);
                }
                // An empty defaultValue leaves the box unselected; otherwise it is an item index,
                // so "2" selects the third entry and a value outside the item range throws.
                if (CusSetConfig[i].defaultValue == "")
                    ComBoBoxList[i].SelectedIndex = -1;
                else
                    ComBoBoxList[i].SelectedIndex = Convert.ToInt32(CusSetConfig[i].defaultValue);
            }
            ApptyToA_Check.Checked = SysUserSetInfo.SetApplyToAll;
        }

        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }


        /// <summary>
        /// The form has no border, so a left-button drag on the picture releases mouse capture and
        /// sends a caption-move system command, letting Windows move the window as if its title bar
        /// were dragged.
        /// </summary>
        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UConut.ReleaseCapture();
                UConut.SendMessage(this.Handle, UConut.WM_SYSCOMMAND,
                                   UConut.SC_MOVE + UConut.HTCAPTION, 0);
            }
        }


        private void ExitBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SettingForm_Load(object sender, EventArgs e)
        {
        }


        private void SetOk_Btn_Click(object sender, EventArgs e)
        {
            if (ApptyToA_Check.Checked) DialogResult = DialogResult.Yes;
            else DialogResult = DialogResult.OK;

            // A box with no selection stores "-1", which the constructor turns back into no
            // selection. Reassigning the element keeps the change even if TagConfigItem is a value
            // type.
            for (int i = 0; i < ComBoBoxList.Count; i++)
            {
                TagConfigItem item = CusSetConfig[i];
                item.defaultValue = ComBoBoxList[i].SelectedIndex.ToString();
                CusSetConfig[i] = item;
            }
            SysUserSetInfo.SetApplyToAll = ApptyToA_Check.Checked;
            Close();
        }

        private void SetCancel_Btn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Only the boxes change here; CusSetConfig is updated only if OK is pressed afterwards.
        /// </summary>
        private void Default_Btn_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < ComBoBoxList.Count; i++)
            {
                ComBoBoxList[i].Items.Clear();
                foreach (TListItem item in CustPro.CusConfigList[i].ListItems)
                {
                    ComBoBoxList[i].Items.Add(item.m_strName);
                }
                ComBoBoxList[i].SelectedIndex = Convert.ToInt32(CustPro.CusConfigList[i].defaultValue);
            }
        }
    }
}
