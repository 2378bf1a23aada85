/*
 * Applies a per-form XML skin to a Windows Forms window: control bounds, enabled and visible
 * flags, fonts, and images cut from up to three sprite sheets. Assigning a non-null form to
 * ActiveFrm drives the whole pass. LoadXmlPro reads skins\<skin>\<form name>.xml and loads the
 * sheets, ChangeFrm walks the controls, and ClearBmp then disposes the sheets. For each control,
 * SetConSkinPro finds its node by name and GetElementInfo parses that node into shared instance
 * fields; type-specific branches then cut bitmaps through GetPicBmp, GetPicBmpT and KiCut. The
 * parsed values live in fields rather than being passed along, so each control must be parsed
 * immediately before its images are cut.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using Timer = System.Windows.Forms.Timer;
using VideoConVerterApp.CustContrls;

namespace VideoConVerterApp
{
    // 利用图片化方法解析窗体控件内容
    public class ElementObject
    {
        //抽象元素的核心边界
        private struct RElement
        {
            /// <summary>
            /// Pixel rectangle fields. The same struct holds a control's bounds (ElementPos) and
            /// the source regions inside a sprite sheet (EImage and the other EImage fields).
            /// </summary>
            public int left;
            public int Top;
            public int Width;
            public int Height;
        }
        //图片元素的基本风格支持
        private struct RElementFont
        {
            //文字—"宋体"
            public string EFontName;
            //文字尺寸每个Item统一
            public float EFontSize;
            //文字颜色字符串编码
            public Color EFontColor;
            //文字边框色调
            public Color EFrameColor;
            //文字风格"Bold | Italic"
            public System.Drawing.FontStyle EFontStyle;
        }
        /// <summary>
        /// StyleId selects how SetConSkinPro fills an XuImageButton. 0 clears its four state
        /// images, 1 sets them from EImage, and 2 also sets the B images from EImageR; any other
        /// value leaves the button's images as they were.
        /// </summary>
        private struct RElementStyle
        {
            public Color BackGroundColor;
            public Color SelectColor;
            public Color GridLineColor;
            public int StyleId;
        }

        /// <summary>
        /// State indices. GetPicBmp multiplies the index by the frame size to step along a strip,
        /// so frames must appear in the sheet in the order normal, hover, down, disabled.
        /// </summary>
        private const int ENormal = 0x00;           //常规
        private const int EMouseHover = 0x01;       // 鼠标移动到
        private const int EMouseDown = 0x02;        // 鼠标按下
        private const int EDisabled = 0x03;         // 控件非有效。
        /// <summary>
        /// Number of frames in a button strip. A strip whose length divides evenly by 4 is split
        /// into four equal frames.
        /// </summary>
        private const int BtnShowStatCount = 0x04;  // 一般按钮的状态数（不同位图所表的状态）

        /// <summary>
        /// Prepended to CurrLangStr to name the language-specific second sheet. For example,
        /// CurrLangStr "en" with Type "png" gives the skin folder plus "I18n_en.png".
        /// </summary>
        private const string LangNamePrefix = "I18n_";


        /// <summary>
        /// Child nodes of /Skin/Item/FileS in the current form's XML, one per skinned control,
        /// matched by their Name attribute. Replaced each time LoadXmlPro succeeds.
        /// </summary>
        private XmlNodeList NodeList;
        private RElement ParElementDefault = new RElement
        {
            left = 0,
            Top = 0,
            Height = 0,
            Width = 0
        };

        /// <summary>
        /// Form being skinned. It is set only through ActiveFrm and read by ChangeFrm and
        /// LoadXmlPro, which use its Name as the XML file name.
        /// </summary>
        private Form FCurrentFrm = null;
        // Xml地址
        private string XmlPath = "";
        private string FselSkin = "";

        /// <summary>
        /// Three sheet slots filled by LoadXmlPro. PicPathStr[i] is the file for PicArray[i], and a
        /// control's PicName value n picks PicArray[n - 1].
        /// </summary>
        private string[] PicPathStr = new string[3];
        private Bitmap[] PicArray = new Bitmap[3];

        /// <summary>
        /// Language code. When non-empty, it redirects the PicPath entry with Id 2 to a
        /// language-specific file (see LoadXmlPro).
        /// </summary>
        private string FCurrLangStr;
        /// <summary>
        /// Parsed per control from the ShowCaption entry and copied only to
        /// XuImageButton.ShowCaption. It is reset to false before each node, so an absent entry
        /// hides the caption.
        /// </summary>
        private bool ElementShowCaption = false;
        // 初始化路径: To ElementObject
        public ElementObject()
        {
            // Skins live in a skins folder next to the executable. LoadXmlPro appends the skin
            // name and the form name, e.g. <startup>\skins\default\MainForm.xml.
            XmlPath = Application.StartupPath + @"\skins\";
            FselSkin = "default";
        }

        public string SelSkin
        {
            // Takes effect on the next ActiveFrm assignment; controls already skinned keep their
            // images.
            set { FselSkin = value; }
        }

        // 最后处理的窗口
        public System.Windows.Forms.Form ActiveFrm
        {
            get { return FCurrentFrm; }
            // The whole skin pass runs inside this setter, and null is ignored so the previous
            // form stays. ClearBmp runs after ChangeFrm, so the sheets exist only during the pass.
            // The images handed to controls are separate bitmaps drawn by KiCut and stay valid
            // after the sheets are disposed.
            set
            {
                if (value != null)
                {
                    FCurrentFrm = value;
                    ChangeFrm();
                    ClearBmp();
                }
            }
        }

        // 清理所有的背景位图
        private void ClearBmp()
        {
            // The slots are emptied too, so a sheet that the next skin lacks is no disposed
            // bitmap but an empty slot.
            foreach (Bitmap b in PicArray)
                if (b != null)
                    b.Dispose();
            Array.Clear(PicArray, 0, PicArray.Length);
        }


        public string CurrLangStr
        {
            get { return FCurrLangStr; }
            // Read by LoadXmlPro, so a change applies on the next ActiveFrm assignment.
            set { FCurrLangStr = value; }
        }

        private void FreeEvery()
        {
        }

        // 得到当前需要解析主窗口
        private void ChangeFrm()
        {
            // A form without its XML file is left exactly as designed.
            if (!LoadXmlPro())
                return;
            // Only direct children of the form are visited here. Deeper controls are reached only
            // through the Panel branch of SetConSkinPro, and only when the Panel itself has a
            // node.
            foreach (Control control in FCurrentFrm.Controls)
            {
                SetConSkinPro(control, ParElementDefault);
            }
        }
        // 主窗口——字符—信息解析
        private bool LoadXmlPro()
        {
            // The skin folder also holds the sheet images, since the sheet paths below are
            // relative to it.
            string MePath = XmlPath + FselSkin + @"\";
            string XmlFilePath = MePath + FCurrentFrm.Name + ".xml";
            if (!File.Exists(XmlFilePath))
                return false;

            // 开始解析窗口元素
            XmlDocument mXmlDocument = new XmlDocument();
            mXmlDocument.Load(XmlFilePath);
            // PicPath lists the sheet files; its first three children map in order to slots 0 to
            // 2.
            XmlNode rootNode = mXmlDocument.SelectSingleNode("/Skin/Item/PicPath");
            XmlNodeList lst_ = rootNode.ChildNodes;
            for (int ix = 0; ix < 0x03; ix++)
            {
                XmlElement xe_ = (XmlElement)lst_.Item(ix);
                int In = System.Convert.ToInt32(xe_.GetAttribute("Id"));
                // The slot index is the child's position ix, not its Id. An Id outside 1 to 3
                // leaves that slot's path unchanged.
                if (In < 0x04 && In > 0)
                {
                    PicPathStr[ix] = MePath + xe_.GetAttribute("path");
                    // When CurrLangStr is set, the Id 2 sheet is swapped for a language file. Its
                    // name is built from the prefix, the language code and the Type attribute, and
                    // the path attribute is not used.
                    if ((In == 0x02) && !string.IsNullOrEmpty(CurrLangStr))
                            PicPathStr[ix] = MePath + LangNamePrefix + CurrLangStr+@"." + xe_.GetAttribute("Type");
                }
            }
            // FileS holds one child per control; GetSelXmlN searches it by name for every control.
            rootNode = mXmlDocument.SelectSingleNode("/Skin/Item/FileS");
            NodeList = rootNode.ChildNodes;

            // 开始位图赋值
            for (int ix = 0; ix < 0x03; ix++)
            {
                // A missing sheet file leaves the slot empty. KiCut then returns null for any
                // cut from an empty slot.
                if (File.Exists(PicPathStr[ix]))
                {
                    // GDI+ cannot open a backslash path under Mono: read a stream, keep a copy.
                    using (FileStream fs = new FileStream(PicPathStr[ix], FileMode.Open, FileAccess.Read))
                        PicArray[ix] = new Bitmap(Image.FromStream(fs));
                }
            }

            // Returns true even when some sheets are missing. Controls cut from those sheets get
            // null images rather than stopping the pass.
            return true;

        }

        #region  中间部分——元素子过程
        // 获取相应元素列表
        private void SetConSkinPro(Control control, RElement ParElementDefault)
        {
              // 获取控件化对象参数XML结点及基本逻辑定位位置
              XmlNode xNode = GetSelXmlN(control.Name);
              // A control without a node keeps its designer settings. If it is a Panel, its
              // children are not visited either.
              if (object.Equals(xNode, null))
                  return;
              //  获取控件属性
              GetElementInfo(xNode);

              // 应用控件的开发环境基本外观
              if (control.Dock != DockStyle.Fill)
              {
                  // Dock Fill controls keep the size and position their parent gives them. Every
                  // other control takes the node's bounds, which are 0 when the node omits them.
                  control.Width = ElementPos.Width;
                  control.Height = ElementPos.Height;
                  control.Left = ElementPos.left;
                  control.Top = ElementPos.Top;
              }
              // ClearData sets both flags to false before parsing, so a node without Enabled and
              // Visible entries leaves the control disabled and hidden.
              control.Enabled = ElementEnable;
              control.Visible = ElementVisible;

              // 设定每种控件类型的字符特征
              SetConFontPro(control);
              // 设定控件的图标样式
              if (control is PictureBox)
              {
                  // Returns from the whole method, not just this branch. A node whose PicPos size
                  // is zero skins bounds, flags and font only.
                  if (EImage.Width < 1 || EImage.Height < 1)
                      return;

                  PictureBox pb = (PictureBox)control;
                  pb.Image = GetPicBmpT(EImage);
              }

              //控件包含的Panel
              if (control is Panel)
              {
                  Panel s_pb = (Panel)control;
                  for (int ix = 0; ix <= s_pb.Controls.Count - 1; ix++)
                  {
                      // Each child is looked up and parsed in turn, overwriting the shared element
                      // fields. After this loop they hold the last parsed child's values, not this
                      // Panel's.
                      SetConSkinPro(s_pb.Controls[ix], ParElementDefault);
                  }
              }
              //控件本身
              if (control is XuImageButton)
              {
                  // With a zero image size, the StyleId 0 clearing below is not reached either. A
                  // button therefore drops its images only when the node gives a non-empty PicPos
                  // rectangle.
                  if (EImage.Width < 1 || EImage.Height < 1)
                      return;

                  XuImageButton xb = (XuImageButton)control;
                  // StyleId 2 cuts a second set of state frames for the B properties from the
                  // EImageR rectangle (the PicBarPos entries).
                  if (ElementStyle.StyleId == 1)
                  {
                      xb.MouNormal = GetPicBmp(ENormal, EImage);
                      xb.MouMouseOn = GetPicBmp(EMouseHover, EImage);
                      xb.MouMouseDown = GetPicBmp(EMouseDown, EImage);
                      xb.MouDisabled = GetPicBmp(EDisabled, EImage);
                  }
                  else if (ElementStyle.StyleId == 2)
                  {
                      xb.MouNormal = GetPicBmp(ENormal, EImage);
                      xb.MouMouseOn = GetPicBmp(EMouseHover, EImage);
                      xb.MouMouseDown = GetPicBmp(EMouseDown, EImage);
                      xb.MouDisabled = GetPicBmp(EDisabled, EImage);
                      xb.MouNormalB = GetPicBmp(ENormal, EImageR);
                      xb.MouMouseOnB = GetPicBmp(EMouseHover, EImageR);
                      xb.MouMouseDownB = GetPicBmp(EMouseDown, EImageR);
                      xb.MouDisabledB = GetPicBmp(EDisabled, EImageR);
                  }
                  else if (ElementStyle.StyleId == 0)
                  {
                      xb.MouNormal = null;
                      xb.MouMouseOn = null;
                      xb.MouMouseDown = null;
                      xb.MouDisabled = null;
                  }

              }

              //图形进度条的特殊支持
              if (control is PlayProgressBar)
              {
                  if (EImage.Width < 1 || EImage.Height < 1)
                      return;

                  PlayProgressBar xb = (PlayProgressBar)control;
                  // The slider button has three frames cut from EImage, with no disabled frame.
                  // The strip is still divided by four when its length allows.
                  xb.PlanBtnNol = GetPicBmp(ENormal, EImage);
                  xb.PlanBtnOn = GetPicBmp(EMouseHover, EImage);
                  xb.PlanBtnDown = GetPicBmp(EMouseDown, EImage);

                  // The bar's left, right, middle and middle-hover pieces are cut whole, without
                  // state frames, from the PicBarL, PicBarPos, PicBarM and PicBarMO rectangles.
                  xb.PlanLeft = GetPicBmpT(EImageL);
                  xb.PlanRight = GetPicBmpT(EImageR);
                  xb.PlanMid = GetPicBmpT(EImageM);
                  xb.PlanMidOn = GetPicBmpT(EImageMO);
              }
              // ClipListView视频图形化展示
              if (control is ClipListView)
              {
                  if (EImage.Width < 1 || EImage.Height < 1)
                      return;

                  ClipListView xb = (ClipListView)control;
                  // Both images come from the sheet chosen by PicName: the background from PicPos,
                  // the track from PicBarPos.
                  xb.backImage = GetPicBmpT(EImage);
                  xb.TrackImage = GetPicBmpT(EImageR);
              }

              // 播放列表支持
              if (control is PlayListView)
              {
                  if (EImage.Width < 1 || EImage.Height < 1)
                      return;

                  PlayListView xb = (PlayListView)control;
                  // The background is cut whole. The five buttons below each take a four-state
                  // strip from their own rectangle, all in the same sheet and with the same
                  // PicGetTag direction.
                  xb.BackImage = GetPicBmpT(EImage);
                  xb.SetupNormal = GetPicBmp(ENormal, EImageL);
                  xb.SetupMouseOn = GetPicBmp(EMouseHover, EImageL);
                  xb.SetupMouseDown = GetPicBmp(EMouseDown, EImageL);
                  xb.SetupDisabled = GetPicBmp(EDisabled, EImageL);

                  xb.PauseConvNormal = GetPicBmp(ENormal, EImageM);
                  xb.PauseConvMouseOn = GetPicBmp(EMouseHover, EImageM);
                  xb.PauseConvMouseDown = GetPicBmp(EMouseDown, EImageM);
                  xb.PauseConvDisabled = GetPicBmp(EDisabled, EImageM);

                  xb.StartConvNormal =GetPicBmp(ENormal, EImageMO);
                  xb.StartConvMouseOn = GetPicBmp(EMouseHover, EImageMO);
                  xb.StartConvMouseDown = GetPicBmp(EMouseDown, EImageMO);
                  xb.StartConvDisabled = GetPicBmp(EDisabled, EImageMO);

                  xb.LastNormal = GetPicBmp(ENormal, EImageLast);
                  xb.LastMouseOn = GetPicBmp(EMouseHover, EImageLast);
                  xb.LastMouseDown = GetPicBmp(EMouseDown, EImageLast);
                  xb.LastDisabled = GetPicBmp(EDisabled, EImageLast);

                  xb.NextNormal = GetPicBmp(ENormal, EImageNext);
                  xb.NextMouseOn = GetPicBmp(EMouseHover, EImageNext);
                  xb.NextMouseDown = GetPicBmp(EMouseDown, EImageNext);
                  xb.NextDisabled = GetPicBmp(EDisabled, EImageNext);

                  xb.DeleteNormal = GetPicBmp(ENormal, EImageDel);
                  xb.DeleteMouseOn = GetPicBmp(EMouseHover, EImageDel);
                  xb.DeleteMouseDown = GetPicBmp(EMouseDown, EImageDel);
                  xb.DeleteDisabled = GetPicBmp(EDisabled, EImageDel);

                  // These four pictures are cut whole from the VideoPic, MargVideoPic, TypeBackPic
                  // and ProPic rectangles.
                  xb.VideoPictures = GetPicBmpT(EImageVideoPic);
                  xb.MergerVideoPictures = GetPicBmpT(EImageMargVideoPic);
                  xb.VideoTypeBackImg = GetPicBmpT(EImageTypeBackPic);
                  xb.ProgressBarImg = GetPicBmpT(EImageProPic);
              }
        }

        // 纯粹的通用型的结点搜索算法
        private XmlNode GetSelXmlN(string xNodeN)
        {
            // Linear scan in which the first node whose Name matches wins, so a duplicate later in
            // FileS is never used. Returns null when nothing matches.
            XmlNode result = null;
            foreach (XmlNode x in NodeList)
            {
                XmlElement xE = (XmlElement)x;
                if (xE.GetAttribute("Name") == xNodeN)
                {
                    result = x;
                    break;
                }
            }
            return result;
        }

        #region 逻辑参数定义

        /// <summary>
        /// Parsed values of the current control's node, shared by GetElementInfo and the image
        /// helpers. They describe one control only between parsing its node and parsing the next.
        /// </summary>
        private RElement ElementPos;
        /// <summary>
        /// Main image rectangle from the PicPos entries. For state images it is the whole strip
        /// holding all four frames.
        /// </summary>
        private RElement EImage;
        private RElement EImageR;
        private RElement EImageL;
        private RElement EImageM;
        private RElement EImageMO;
        private RElement EImageLast;
        private RElement EImageNext;
        private RElement EImageDel;
        private RElement EImageVideoPic;
        private RElement EImageMargVideoPic;
        private RElement EImageTypeBackPic;
        private RElement EImageProPic;
        private RElement BackImgRect;
        private RElement DelBtnRect;
        private RElement LeftBtnRect;
        private RElement RightBtnRect;
        private RElement SetupBtnRect;
        private RElementStyle ElementStyle;
        private RElementFont ElementFont;
        /// <summary>
        /// 1-based sheet number from PicName. GetPicBmp and GetPicBmpT read PicArray[ElementPicType
        /// - 1], so it must be 1, 2 or 3 before any image is cut.
        /// </summary>
        private int ElementPicType;


        // 解决Element-“控件化的位图核心参数1/2”
        private void GetElementInfo(XmlNode SelNodeX)
        {
            // Font settings and the control's values are reset for every control, so a value not
            // named in this node is no longer the one the previous control left.
            InitElFont();
            ClearData(true);
            ElementShowCaption = false;
            // Each child is one setting: its Name attribute picks the field and its inner text is
            // the value. Unknown names are ignored, and a later child with the same name overrides
            // an earlier one.
            foreach (XmlNode selNode in SelNodeX.ChildNodes)
            {
                XmlElement xe = (XmlElement)selNode;
                string captionName = xe.GetAttribute("Name");
                ///一般控件核心参数支持
                if (captionName == "Enabled")
                    ElementEnable = System.Convert.ToBoolean(xe.InnerText);
                if (captionName == "ShowCaption")
                    ElementShowCaption= System.Convert.ToBoolean(xe.InnerText);
                if (captionName == "Visible")
                    ElementVisible = System.Convert.ToBoolean(xe.InnerText);
                // 位置信息
                if (captionName == "Left")
                    ElementPos.left = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "Top")
                    ElementPos.Top = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "Width")
                    ElementPos.Width = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "Height")
                    ElementPos.Height = System.Convert.ToInt32(xe.InnerText);
                //整个控件皮肤的整体化布局的冯须要素
                if (captionName == "PicName")
                    ElementPicType = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicPosLeft")
                    EImage.left = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicPosTop")
                    EImage.Top = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicPosWidth")
                    EImage.Width = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicPosHeight")
                    EImage.Height = System.Convert.ToInt32(xe.InnerText);
                //播放进度条三段定制的支持
                if (captionName == "PicBarLeftL")
                    EImageL.left = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicBarTopL")
                    EImageL.Top = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicBarWidthL")
                    EImageL.Width = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicBarHeightL")
                    EImageL.Height = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicBarPosLeft")
                    EImageR.left = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicBarPosTop")
                    EImageR.Top = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicBarPosWidth")
                    EImageR.Width = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicBarPosHeight")
                    EImageR.Height = System.Convert.ToInt32(xe.InnerText);

                if (captionName == "PicBarLeftM")
                    EImageM.left = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicBarTopM")
                    EImageM.Top = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicBarWidthM")
                    EImageM.Width = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicBarHeightM")
                    EImageM.Height = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicBarLeftMO")
                    EImageMO.left = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicBarTopMO")
                    EImageMO.Top = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicBarWidthMO")
                    EImageMO.Width = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicBarHeightMO")
                    EImageMO.Height = System.Convert.ToInt32(xe.InnerText);

                if (captionName == "PicLastLeft")
                    EImageLast.left = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicLastTop")
                    EImageLast.Top = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicLastWidth")
                    EImageLast.Width = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicLastHeight")
                    EImageLast.Height = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicNextLeft")
                    EImageNext.left = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicNextTop")
                    EImageNext.Top = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicNextWidth")
                    EImageNext.Width = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicNextHeight")
                    EImageNext.Height = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicDelLeft")
                    EImageDel.left = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicDelTop")
                    EImageDel.Top = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicDelWidth")
                    EImageDel.Width = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "PicDelHeight")
                    EImageDel.Height = System.Convert.ToInt32(xe.InnerText);

                if (captionName == "VideoPicLeft")
                    EImageVideoPic.left = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "VideoPicTop")
                    EImageVideoPic.Top = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "VideoPicWidth")
                    EImageVideoPic.Width = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "VideoPicHeight")
                    EImageVideoPic.Height = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "MargVideoPicLeft")
                    EImageMargVideoPic.left = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "MargVideoPicTop")
                    EImageMargVideoPic.Top = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "MargVideoPicWidth")
                    EImageMargVideoPic.Width = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "MargVideoPicHeight")
                    EImageMargVideoPic.Height = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "TypeBackPicLeft")
                    EImageTypeBackPic.left = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "TypeBackPicTop")
                    EImageTypeBackPic.Top = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "TypeBackPicWidth")
                    EImageTypeBackPic.Width = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "TypeBackPicHeight")
                    EImageTypeBackPic.Height = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "ProPicLeft")
                    EImageProPic.left = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "ProPicTop")
                    EImageProPic.Top = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "ProPicWidth")
                    EImageProPic.Width = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "ProPicHeight")
                    EImageProPic.Height = System.Convert.ToInt32(xe.InnerText);

                if (captionName == "BackImgLeft")
                    BackImgRect.left = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "BackImgTop")
                    BackImgRect.Top = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "BackImgWidth")
                    BackImgRect.Width = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "BackImgHeight")
                    BackImgRect.Height = System.Convert.ToInt32(xe.InnerText);

                if (captionName == "DelBtnLeft")
                    DelBtnRect.left = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "DelBtnTop")
                    DelBtnRect.Top = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "DelBtnWidth")
                    DelBtnRect.Width = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "DelBtnHeight")
                    DelBtnRect.Height = System.Convert.ToInt32(xe.InnerText);

                if (captionName == "LeftBtnLeft")
                    LeftBtnRect.left = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "LeftBtnTop")
                    LeftBtnRect.Top = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "LeftBtnWidth")
                    LeftBtnRect.Width = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "LeftBtnHeight")
                    LeftBtnRect.Height = System.Convert.ToInt32(xe.InnerText);

                if (captionName == "RightBtnLeft")
                    RightBtnRect.left = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "RightBtnTop")
                    RightBtnRect.Top = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "RightBtnWidth")
                    RightBtnRect.Width = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "RightBtnHeight")
                    RightBtnRect.Height = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "SteupBtnLeft")
                    SetupBtnRect.left = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "SteupBtnTop")
                    SetupBtnRect.Top = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "SteupBtnWidth")
                    SetupBtnRect.Width = System.Convert.ToInt32(xe.InnerText);
                if (captionName == "SteupBtnHeight")
                    SetupBtnRect.Height = System.Convert.ToInt32(xe.InnerText);

                //文字属性上的基本支持
                if (captionName == "FontSize")
                    ElementFont.EFontSize = System.Convert.ToSingle(xe.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                // FontName is taken verbatim. FontSize above is parsed with the invariant culture,
                // so the skin writes it with a dot as decimal separator in every locale.
                if (captionName == "FontName")
                    ElementFont.EFontName = xe.InnerText;
                // Each true flag is added to the style, so bold and italic combine.
                if (captionName == "FontStyleBold")
                    if (System.Convert.ToBoolean(xe.InnerText))
                        ElementFont.EFontStyle |= FontStyle.Bold;
                if (captionName == "FontStyleItalic")
                    if (System.Convert.ToBoolean(xe.InnerText))
                        ElementFont.EFontStyle |= FontStyle.Italic;
                // Colors use HTML notation as read by ColorTranslator.FromHtml, such as #RRGGBB or
                // a named color.
                if (captionName == "FontColor")
                    ElementFont.EFontColor = ColorTranslator.FromHtml(xe.InnerText);
                if (captionName == "FrameColor")
                    ElementFont.EFrameColor = ColorTranslator.FromHtml(xe.InnerText);

                // 一般性样式风格控件的核心支持

                if (captionName == "BackGroundColor")
                    ElementStyle.BackGroundColor = ColorTranslator.FromHtml(xe.InnerText);
                if (captionName == "SelectColor")
                    ElementStyle.SelectColor = ColorTranslator.FromHtml(xe.InnerText);
                if (captionName == "GridLineColor")
                    ElementStyle.GridLineColor = ColorTranslator.FromHtml(xe.InnerText);

                // Read by the XuImageButton branch of SetConSkinPro.
                if (captionName == "StyleId")
                    ElementStyle.StyleId = System.Convert.ToInt32(xe.InnerText);

                // Picks the strip direction used by GetPicBmp: nonzero stacks frames vertically, 0
                // lays them out horizontally.
                if (captionName == "PicGetTag")
                    PicGetTag = System.Convert.ToInt32(xe.InnerText);
            }
        }

        // 逻辑控制参数初始化
        private void InitElFont()
        {
            // Defaults applied before each node is parsed, so a node that names no font settings
            // gets this font and black text. The style starts Regular so the Bold and Italic flags
            // can be OR-ed in.
            ElementFont.EFontSize = 8.26f;
            ElementFont.EFontName = "Microsoft Sans Serif";
            ElementFont.EFontColor = System.Drawing.Color.Black;
            ElementFont.EFontStyle = System.Drawing.FontStyle.Regular;
            ElementFont.EFrameColor = System.Drawing.Color.Black;

        }

        bool ElementEnable, ElementVisible;
        // 初始化数据
        private void ClearData(bool p = false)
        {
            // Only a true argument resets anything, as GetElementInfo passes for each control.
            if (p)
            {
                // These paths are read only by LoadXmlPro, which fills them from the XML before
                // any control is parsed.
                for (int i = 0; i < 3; i++)
                {
                    PicPathStr[i] = "\0";    // clear string memery
                }
                // Only ElementPos, EImage and EImageR are reset here. The other rectangles keep
                // the values of the last node that named them.
                ElementPos.left = 0;
                ElementPos.Top = 0;
                ElementPos.Width = 0;
                ElementPos.Height = 0;

                EImage.left = 0;
                EImage.Top = 0;
                EImage.Width = 0;
                EImage.Height = 0;

                EImageR.left = 0;
                EImageR.Top = 0;
                EImageR.Width = 0;
                EImageR.Height = 0;

                ElementStyle.BackGroundColor = Color.Black;
                ElementStyle.SelectColor = Color.Black;
                ElementStyle.GridLineColor = Color.Black;
                ElementStyle.StyleId = 0;

                // With false defaults, a node must list Enabled and Visible as true for the
                // control to be usable and shown.
                ElementVisible = false;
                ElementEnable = false;
                // ElementPicType 0 here means no sheet is selected until the node's PicName sets
                // one.
                ElementPicType = 0;
                PicGetTag = 0;
            }
        }
        /// <summary>
        /// Reset to 0 for each node, so horizontal strips are the default.
        /// </summary>
        int PicGetTag;// 1. 横向还是纵向，图片的分布.
        // 核心处理的逻辑分离:Ac. 设置各种控件的的参数
        private void SetConFontPro(Control control)
        {
            // 标签化pic资料输出
            if (control is Label)
            {
                // Labels, radio buttons and XuImageButtons get a new Font built from the parsed
                // name, size and style, plus the text color.
                Label lb = (Label)control;
                lb.Font = new Font(ElementFont.EFontName, ElementFont.EFontSize, ElementFont.EFontStyle);
                lb.ForeColor = ElementFont.EFontColor;
            }

            if (control is RadioButton)
            {
                RadioButton radio = (RadioButton)control;
                radio.Font = new Font(ElementFont.EFontName, ElementFont.EFontSize, ElementFont.EFontStyle);
                radio.ForeColor = ElementFont.EFontColor;
            }

            // Button元素信息
            if (control is XuImageButton)
            {
                XuImageButton btn = (XuImageButton)control;
                btn.Font = new Font(ElementFont.EFontName, ElementFont.EFontSize, ElementFont.EFontStyle);
                btn.ForeColor = ElementFont.EFontColor;
                btn.ShowCaption = ElementShowCaption;

            }
            //可编辑文本化的信息
            if (control is TextBox)
            {
                // A TextBox keeps its font. FontColor sets its text color and FrameColor its
                // background.
                TextBox txt = (TextBox)control;
                txt.ForeColor = ElementFont.EFontColor;
                txt.BackColor = ElementFont.EFrameColor;
            }
        }

        // 核心分离位图文位功能
        // 第一个参数：得到具体的矩阵中那里，最普通的图片计算方式.正方形状
        private Bitmap GetPicBmp(int ENormal, RElement Eimage)
        {
            // The first parameter is the state index 0 to 3 and hides the ENormal constant inside
            // this method. The sheet comes from PicName, so ElementPicType must be set before this
            // call.
            Bitmap imageOld = PicArray[ElementPicType - 1];
            int imageExtent = 0x00;   // z 主要是位的显示区域
            Bitmap imageNew;

            // Vertical strip, with frames stacked downwards. A strip Height of 120 gives 120 % 4
            // == 0, so each frame is 30 pixels and state 2 (mouse down) is cut from Top + 60, 30
            // pixels tall. With Height 90, 90 % 4 == 2, so the control's own Height, say 22,
            // becomes the frame size and state 2 starts at Top + 44.
            if (System.Convert.ToBoolean(PicGetTag))
            {
                if (Eimage.Height % BtnShowStatCount == 0)
                    imageExtent = Eimage.Height / BtnShowStatCount;
                else
                    imageExtent = ElementPos.Height;

                KiCut(out imageNew, imageOld, Eimage.left, Eimage.Top + ENormal * imageExtent, Eimage.Width, imageExtent);
                return imageNew;
            }
            else
            {
                // Horizontal strip, using the same rule on widths. A strip Width of 200 gives
                // 50-pixel frames, so state 3 (disabled) is cut from Left + 150 with width 50.
                if (Eimage.Width % BtnShowStatCount == 0)
                    imageExtent = Eimage.Width / BtnShowStatCount;
                else
                    imageExtent = ElementPos.Width;
                KiCut(out imageNew, imageOld, Eimage.left + ENormal * imageExtent, Eimage.Top, imageExtent, Eimage.Height);
                return imageNew;
            }
        }

        private Bitmap GetPicBmpT(RElement EImage)
        {
            // Cuts the rectangle whole, with no state frames, from the sheet chosen by PicName.
            Bitmap imageOld = PicArray[ElementPicType - 1];
            Bitmap imageNew;

            KiCut(out imageNew, imageOld, EImage.left, EImage.Top, EImage.Width, EImage.Height);
            return imageNew;
        }

        /// <summary>
        /// Copies a region of sheet b into a new bitmap returned through Temp. Temp is null
        /// whenever no copy could be made.
        /// </summary>
        private void KiCut(out Bitmap Temp, Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            // A sheet slot left empty by a missing file gives null here, and the control property
            // receives null.
            if (b == null)
            {
                Temp = null;
                return;
            }

            // origin整体的图形
            int w = b.Width;
            // A region starting at or past the sheet's right or bottom edge yields null.
            int h = b.Height;
            // 几个关系参数
            if (StartX >= w || StartY >= h)
            {
                Temp = null;
                return;
            }

            // Clips the region to the sheet: StartX 80 with width 40 on a 100-pixel-wide sheet is
            // cut 20 pixels wide.
            if (StartX + iWidth > w)
            {
                iWidth = w - StartX;
            }
            if (StartY + iHeight > h)
            {
                iHeight = h - StartY;
            }
            // The new bitmap keeps the sheet's pixel format. A zero or negative width or height
            // makes the Bitmap constructor throw, and the catch turns that, like any other failure
            // here, into a null image.
            try
            {
                // 通过通道和参数模式的矩阵可以实现图片的差分
                Temp = new Bitmap(iWidth, iHeight, b.PixelFormat);
                Graphics g = Graphics.FromImage(Temp);
                // Source and destination rectangles have the same pixel size, so the region is
                // copied 1:1. The result owns its pixels apart from the sheet.
                g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);
                g.Dispose();
            }
            catch
            {
                Temp = null;
            }
        }

        #endregion

        #endregion

    }
}
