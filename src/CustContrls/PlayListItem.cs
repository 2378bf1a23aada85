/*
 * Draws one row of the video conversion list as a custom-painted control, with its layout read
 * from ListViewRect.xml in the startup folder. Most pictures come from the owning PlayListView,
 * reached through Parent and lazily filled from resources, so an item must sit inside a
 * PlayListView before it is painted, named or given a conversion type. Paint picks a layout from
 * ItemsState. The mouse handlers set hover and press flags that Paint reads and that the release
 * handler turns into the public click events. A separate drag path in DefWndProc works on raw
 * mouse messages and sends a snapshot of the row and screen positions to subscribers.
 */
namespace VideoConVerterApp.CustContrls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Windows.Forms;
    using Profile;
    using System.Xml;

    /// <summary>
    /// Hit testing and drawing use fixed rectangles in client coordinates instead of child
    /// controls; NameText is the only real child, shown for renaming. The hover and press flags
    /// below are written by the mouse handlers and read by Paint, and each handler calls Invalidate
    /// so a change shows.
    /// </summary>
    public class PlayListItem : UserControl
    {
        /// <summary>
        /// A public field rather than a property, so callers can set single members such as
        /// EditInfo.Volume in place; through a property the struct would come back as a copy and
        /// such member assignments would not compile.
        /// </summary>
        public TEditInfo EditInfo = new TEditInfo();

        /// <summary>
        /// Edit settings for the item. Both constructors reset every member except the two flip
        /// flags through InitEditInfor, and the flags keep their default of false.
        /// </summary>
        public struct TEditInfo
        {
            public Rectangle CropRect;
            public string FrameAspectRatio;
            public int EffBrigh;
            public int EffCont;
            public int EffSatur;
            public int Effect;
            public int Volume;
            public bool useVerticalFlip;
            public bool useHorizontalFlip;
        }

        #region DLL导入
        /// <summary>
        /// SetCapture and ReleaseCapture bracket a drag in DefWndProc. Capture keeps mouse messages
        /// coming to this control while the pointer is outside it, until the button is released.
        /// </summary>
        [DllImport("User32.dll")]
        [SuppressUnmanagedCodeSecurity]
        public static extern IntPtr SetCapture(IntPtr handle);
        [DllImport("User32.dll")]
        [SuppressUnmanagedCodeSecurity]
        public static extern bool ReleaseCapture();
        #endregion

        #region 组件定义
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox NameText;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// NameText starts hidden. Paint moves and sizes it over the name area of the current
        /// layout, and MouseUp shows it for renaming. Its TextChanged and VisibleChanged handlers
        /// write its text back through VideoName.
        /// </summary>
        private void InitializeComponent()
        {
            this.NameText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // NameText
            // 
            this.NameText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NameText.Location = new System.Drawing.Point(197, 47);
            this.NameText.Name = "NameText";
            this.NameText.Size = new System.Drawing.Size(100, 13);
            this.NameText.TabIndex = 0;
            this.NameText.Visible = false;
            this.NameText.TextChanged += new System.EventHandler(this.NameText_TextChanged);
            this.NameText.VisibleChanged += new System.EventHandler(this.NameText_VisibleChanged);
            // 
            // PlayListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.NameText);
            this.DoubleBuffered = true;
            this.Name = "PlayListItem";
            this.Size = new System.Drawing.Size(250, 68);
            this.SizeChanged += new System.EventHandler(this.PlayListItem_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PlayListItem_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PlayListItem_MouseDown);
            this.MouseEnter += new System.EventHandler(this.PlayListItem_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.PlayListItem_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PlayListItem_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PlayListItem_MouseUp);
            this.Resize += new System.EventHandler(this.PlayListItem_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 常量定义
        public enum ItemState
        {
            Normal,
            Converter,
            Child
        }//定义item的三种状态: 转换前(Normal),转换中(Converter),属于一个组(Child)
        const int WM_LBUTTONDOWN = 0x0201;	//鼠标左键按下的消息
        const int WM_LBUTTONUP = 0x0202;	//鼠标左键放开的消息
        public const int WM_MOUSEMOVE = 0x0200;	//鼠标移动的消息
        #endregion
        #region 各组件位置定义
        /// <summary>
        /// These starting values are replaced by any matching entries in ListViewRect.xml read in
        /// InitParam, so the file, not these numbers, sets the layout in use.
        /// </summary>
        Rectangle RectOpen = new Rectangle(8, 29, 14, 14);
        Rectangle RectThumImage = new Rectangle(31, 8, 83, 59);		//预览图片范围
        Rectangle RectAudioType = new Rectangle(138, 17, 42, 13);

        Rectangle RectVideoNameIcon = new Rectangle(136, 15, 15, 16);
        Rectangle RectVideoName = new Rectangle(156, 16, 150, 17);

        Rectangle RectVideoNameIconB = new Rectangle(136, 9, 15, 16);
        Rectangle RectVideoNameB = new Rectangle(158, 10, 200, 17);

        Rectangle RectVideoNameIconC = new Rectangle(141, 34, 15, 16);
        Rectangle RectVideoNameC = new Rectangle(162, 35, 200, 17);

        Rectangle RectVideoTimeLengthIcon = new Rectangle(136, 47, 15, 16);
        Rectangle RectVideoTimeLength = new Rectangle(156, 50, 49, 13);

        Rectangle RectVideoSizeIcon = new Rectangle(213, 47, 15, 16);
        Rectangle RectVideoSize = new Rectangle(236, 50, 47, 13);

        Rectangle RectVideoCapacityIcon = new Rectangle(299, 47, 15, 16);
        Rectangle RectVideoCapacity = new Rectangle(322, 50, 34, 13);

        /// <summary>
        /// The clip-item constructor moves this area and RectSetupBtn 38 pixels left (406 to 368
        /// and 496 to 458). It does so after InitParam has run, so for clip items the file's values
        /// for these two are replaced.
        /// </summary>
        Rectangle RectVideoConType = new Rectangle(406, 5, 68, 68);
        Rectangle RectSetupBtn = new Rectangle(496, 24, 28, 28);		//设置按钮范围
        /// <summary>
        /// Shares its place with RectSetupBtn by default. ItemsState decides which of the two Paint
        /// draws and which one MouseUp acts on.
        /// </summary>
        Rectangle RectSetupStopBtn = new Rectangle(496, 24, 28, 28);	//转换中---暂停按钮范围

        Rectangle RectDelBtn = new Rectangle(516, 0, 22, 15);			//删除按钮范围
        Rectangle RectNextBtn = new Rectangle(497, 0, 18, 15);		//下一个按钮范围
        Rectangle RectLastBtn = new Rectangle(479, 0, 18, 15);		//上一个按钮范围
        /// <summary>
        /// Unchanged copies of the three button rectangles. PlayListItem_SizeChanged computes every
        /// live X from these, so repeated resizes never push the buttons further each time.
        /// </summary>
        Rectangle TempRectDelBtn = new Rectangle(516, 0, 22, 15);			//删除按钮范围
        Rectangle TempRectNextBtn = new Rectangle(497, 0, 18, 15);		//下一个按钮范围
        Rectangle TempRectLastBtn = new Rectangle(479, 0, 18, 15);		//上一个按钮范围

        /// <summary>
        /// The progress bar is a left cap, a stretched middle and a right cap. Only the caps'
        /// positions count: Paint recomputes ProgressMidRect's X and Width from them on every
        /// paint, so file values for the middle's X and Width are overwritten.
        /// </summary>
        Rectangle ProgressLeftRect = new Rectangle(133, 35, 6, 17);	//进度条开始范围
        Rectangle ProgressMidRect = new Rectangle(0, 35, 6, 17);	    //进度条中间范围
        Rectangle ProgressRightRect = new Rectangle(477, 35, 6, 17);	//进度条结束范围
        /// <summary>
        /// Empty until IsItemGroup is set true with ShowArrow on. It then spans from the left edge
        /// to RectOpen.Right over the item's height at that moment, and MouseDown tests it to raise
        /// OpenCloseGroup.
        /// </summary>
        Rectangle ShowArrowRect;                                        //箭头框范围
        #endregion
        #region 各属性定义
        private int BetweenHeight = 8;											//其自身与其他item的距离
        private int BackSideWidth = 7;											//背景两边宽度
        /// <summary>
        /// Comes from the file. With it off, groups get no arrow area and no open or closed
        /// picture.
        /// </summary>
        private bool ShowArrow = true;										    //是否显示左侧小箭头
        private ItemState itemstate = ItemState.Normal;							//item的生成状态
        private ItemState olditemstate = ItemState.Normal;						//item的转换步奏状态
        /// <summary>
        /// MaxTime and ProValue set the filled share of the bar when the item is selected: the fill
        /// width is (middle width × proValue) / maxTime in integer math, and no fill is drawn while
        /// either value is zero.
        /// </summary>
        private int maxTime = 0;												//最总进度条最大的时间
        private int proValue = 0;												//视频进度值		
        private bool isConFinish = false;										//视频是否成功
        Bitmap _thumImage;														//预览图片
        string _VideoInName;												    //文件名
        string _VideoName;													    //视频名称
        string _AudioType;													    //声音类型
        int _VideoTimeLength = 0;												//视频时间长度(单位：秒)
        /// <summary>
        /// FormatSize shows only Width and Height of this rectangle.
        /// </summary>
        Rectangle _VideoSize = new Rectangle(0, 0, 0, 0);							//视频尺寸
        int _VideoCapacity = 0;													//视频容量(单位：兆)
        int _StartTime = 0;														//剪辑的开始时间
        int _EndTime = 0;														//剪辑的结束时间
        EventHandler _thumimagechange;									//预览图片改变通知事件
        int TypeId = 0;															//视频转换类型号
        string TypeFormat;													    //视频转换类型格式
        string videoConverterExtName;										    //视频转换后缀名
        string device;														    //视频转换设备
        /// <summary>
        /// GetTypeImage sets this together with CusConfig, format, extension and device from the
        /// profile entry matched by id.
        /// </summary>
        public ProFile.Controls.ProfilesForm.ProfileIcon CustPro = default(ProFile.Controls.ProfilesForm.ProfileIcon);							//用户自定义格式
        private List<ProFile.Controls.ProfilesForm.TagConfigItem> _CusConfig = new List<ProFile.Controls.ProfilesForm.TagConfigItem>();	//用户自定义配置

        public bool _clipitem = false;										//是不是剪辑片段的item
        IntPtr fileinforP = IntPtr.Zero;									    //视频信息指针
        private bool IsMouseEnter = false;										//鼠标进入状态
        private bool IsRectLastBtn = false, IsRectLastBtnDown = false;			//鼠标进入状态(上一个按钮区域)和鼠标按下状态
        private bool IsRectNextBtn = false, IsRectNextBtnDown = false;			//鼠标进入状态(下一个按钮区域)和鼠标按下状态
        private bool IsRectDelBtn = false, IsRectDelBtnDown = false;				//鼠标进入状态(删除按钮区域)和鼠标按下状态
        private bool IsRectVideoCon = false;										//鼠标进入状态(视频转换类型区域)
        private bool IsRectSetupBtn = false;										//鼠标进入状态(设置按钮区域)
        private bool IsRectSetupStopBtn = false;									//鼠标进入状态(转换中---暂停按钮区域)
        private bool IsRectSetupBtnDown = false;									//进入状态设置按钮鼠标按下状态
        private bool IsRectSetupStopBtnDown = false;								//进入状态转换中---暂停按钮鼠标按下状态
        private bool IsRectVideoConDown = false;									//鼠标按下状态(视频转换类型区域)
        bool _IsItemGroup = false;												//是否是父节点
        bool _IsClipMerge = false;												//父节点是否是剪辑拼接
        private bool _IsGroupOpen = true;										//该分组是否打开？
        PlayListItem _NodeParent = null;										//父节点
        private bool _Selected = false;											//是否选中该节点
        bool _Converting = false;												//是否正在转换
        Bitmap TypeImage;														//视频转换类型图片
        /// <summary>
        /// Scratch values for the drag path in DefWndProc: M is recomputed on each move and P on
        /// each release.
        /// </summary>
        int cxClient;															//鼠标移动时的横坐标
        int cyClient;															//鼠标移动时的纵坐标
        Point M;																//鼠标移动时的屏幕坐标
        /// <summary>
        /// Press position in client coordinates. Every Moudrp call passes it as the grab offset, so
        /// a receiver can keep the dragged image at the same spot under the pointer.
        /// </summary>
        Point DownPoint;														//鼠标按下时的坐标
        Point P;																//鼠标放开时的坐标
        private bool b_MouseDown = false;										//鼠标左键是否按下
        /// <summary>
        /// Owned by this item. It is replaced on each left press, with the old bitmap disposed, and
        /// handed to Moudrp handlers on each move while the button is down.
        /// </summary>
        private Bitmap BackImg = null;											//拖动时的控件图片
        #endregion
        #region 委托定义
        /// <summary>
        /// Each event below wraps a private delegate with explicit add and remove. It is raised
        /// only through a null check on that delegate, so with no subscriber a click only updates
        /// this item's flags.
        /// </summary>
        public delegate void SetupClickDel(object sender);					//下拉设置单机事件
        private SetupClickDel _setupclick;
        public event SetupClickDel SetupClick									//下拉设置单机事件公开
        {
            add { _setupclick += value; }
            remove { _setupclick -= value; }
        }
        public delegate void ConStopClickDel(object sender);				//转换中---暂停按钮单击事件
        private ConStopClickDel _constopclick;
        public event ConStopClickDel ConStopClick							//转换中---暂停按钮单击事件公开
        {
            add { _constopclick += value; }
            remove { _constopclick -= value; }
        }
        public delegate void OpenCloseGroupDel(object sender, EventArgs e);	//打开或关闭信的另一种节点单击事件
        private OpenCloseGroupDel _opencloseGroup;
        public event OpenCloseGroupDel OpenCloseGroup						//打开或关闭信的另一种节点单击事件公开
        {
            add { _opencloseGroup += value; }
            remove { _opencloseGroup -= value; }
        }
        public delegate void LastClickDel(object sender);					//上一个按钮单击事件
        private LastClickDel _lastclick;
        public event LastClickDel LastClick									//上一个按钮单击事件公开
        {
            add { _lastclick += value; }
            remove { _lastclick -= value; }
        }
        public delegate void NextClickDel(object sender);					//下一个按钮单击事件
        private NextClickDel _nextclick;
        public event NextClickDel NextClick									//下一个按钮单击事件公开
        {
            add { _nextclick += value; }
            remove { _nextclick -= value; }
        }
        public delegate void DelClickDel(object sender);						//删除按钮单击事件
        private DelClickDel _delclick;
        public event DelClickDel DelClick										//删除按钮单击事件公开
        {
            add { _delclick += value; }
            remove { _delclick -= value; }
        }
        /// <summary>
        /// Raised on each mouse move while the left button is held. P is the pointer in screen
        /// coordinates, PanBmp is the snapshot taken at the press, and xL and yL are the press
        /// point inside the item.
        /// </summary>
        public delegate void MoudrpDel(object sender, Point P, Image PanBmp,int xL,int yL);			//拖动时候的流通
        private MoudrpDel _moudrp;
        public event MoudrpDel Moudrp											//拖动时候的流通公开
        {
            add { _moudrp += value; }
            remove { _moudrp -= value; }
        }
        /// <summary>
        /// MouDown and MouUp get screen coordinates, converted with PointToScreen from the client
        /// point in the message.
        /// </summary>
        public delegate void MouDownDel(object sender, Point P);				//鼠标按下事件
        private MouDownDel _mouDown;
        public event MouDownDel MouDown											//鼠标按下事件
        {
            add { _mouDown += value; }
            remove { _mouDown -= value; }
        }
        public delegate void MouUpDel(object sender, Point P);				//鼠标松开事件
        private MouUpDel _mouUp;
        public event MouUpDel MouUp												//鼠标松开事件
        {
            add { _mouUp += value; }
            remove { _mouUp -= value; }
        }
        #endregion
        //画背景图
        private Image DrawBackImage(PlayListItem listItem)
        {
            // Parent must be a PlayListView. The parent's BackImage holds two rows of equal
            // height: the upper row for unselected items and the lower row for selected ones. The
            // chosen row is copied into tempsideimage, and the background is then built at the
            // item's own width. BackSideWidth columns from each side of the row go to the two
            // edges, and one column is tiled across the gap. With width 250 and BackSideWidth 7,
            // the edges cover 0–7 and 243–250, and the tiled middle is 236 wide.
            PlayListView pParent = (PlayListView)listItem.Parent;
            if (pParent.BackImage == null) return null;
            Bitmap tempimage = new Bitmap(listItem.Width, listItem.Height);
            Graphics tempgrap = Graphics.FromImage(tempimage);

            Rectangle leftsiderect = new Rectangle(0, 0, BackSideWidth, listItem.Height);
            Rectangle rightsiderect = new Rectangle(listItem.Width - BackSideWidth, 0, BackSideWidth, listItem.Height);
            Rectangle lastrect = new Rectangle(leftsiderect.Width, 0, listItem.Width - leftsiderect.Width - rightsiderect.Width, listItem.Height);

            Bitmap tempsideimage = new Bitmap(pParent.BackImage.Width, pParent.BackImage.Height / 2);
            Graphics tempsidegrap = Graphics.FromImage(tempsideimage);
            if (!listItem.Selected)
            {
                tempsidegrap.DrawImage(pParent.BackImage, new Rectangle(0, 0, tempsideimage.Width, tempsideimage.Height), 0, 0, pParent.BackImage.Width, pParent.BackImage.Height / 2, GraphicsUnit.Pixel);
            }
            else
            {
                tempsidegrap.DrawImage(pParent.BackImage, new Rectangle(0, 0, tempsideimage.Width, tempsideimage.Height), 0, pParent.BackImage.Height / 2, pParent.BackImage.Width, pParent.BackImage.Height / 2, GraphicsUnit.Pixel);
            }

            tempgrap.DrawImage(tempsideimage, leftsiderect, 0, 0, BackSideWidth, listItem.Height, GraphicsUnit.Pixel);

            Bitmap tempcenterimage = new Bitmap(1, listItem.Height);
            Graphics tempcentergrap = Graphics.FromImage(tempcenterimage);
            // The tiled column is taken at x = BackSideWidth + 1, just past the left edge strip.
            // TextureBrush then repeats this one-pixel column across lastrect.
            tempcentergrap.DrawImage(tempsideimage, new Rectangle(0, 0, tempcenterimage.Width, tempcenterimage.Height), BackSideWidth + 1, 0, 1, listItem.Height, GraphicsUnit.Pixel);

            TextureBrush centerbrush = new TextureBrush(tempcenterimage);
            tempgrap.FillRectangle(centerbrush, lastrect);

            tempgrap.DrawImage(tempsideimage, rightsiderect, pParent.BackImage.Width - BackSideWidth, 0, BackSideWidth, listItem.Height, GraphicsUnit.Pixel);

            // Every temporary made above is disposed here. Only the result survives, and the
            // caller must dispose it.
            centerbrush.Dispose();
            tempsidegrap.Dispose();
            tempsideimage.Dispose();
            tempcentergrap.Dispose();
            tempcenterimage.Dispose();
            tempgrap.Dispose();
            return tempimage;
        }

        #region     重绘
        private void PlayListItem_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Parent must be a PlayListView. A parent of another type throws at this cast, a
                // null parent throws at its first use, and the outer catch reports either case.
                PlayListView pParent = (PlayListView)this.Parent;
                // Pictures that the parent does not hold are loaded from this class's resources on
                // every paint. VideoTypeBackImg, ProgressBarImg, VideoPictures and
                // MergerVideoPictures are loaded once into the parent and then shared by all its
                // items. The button pictures such as SetupNormal or DeleteNormal are read from the
                // parent with no fallback, so the parent must supply them.
                ComponentResourceManager resourceManage = new ComponentResourceManager(typeof(PlayListItem));

                Graphics g = e.Graphics;
                // The parent's BackImage must be set before items paint. With it null,
                // DrawBackImage returns null, DrawImage throws, and nothing past this line is
                // drawn. The background is made anew for each paint and released after it.
                using (Image back = DrawBackImage(this))
                    g.DrawImage(back, 0, 0);
                SolidBrush brush = new SolidBrush(Color.Black);
                // Normal uses the rectangles with no suffix, Converter uses the ones ending in B,
                // and Child uses the ones ending in C.
                switch (this.itemstate)
                {
                    #region 正常状态
                    case PlayListItem.ItemState.Normal:
                        g.DrawImage((System.Drawing.Image)(resourceManage.GetObject("MainForm_63")), RectVideoNameIcon, 0, 0, RectVideoNameIcon.Width, RectVideoNameIcon.Height, GraphicsUnit.Pixel);	//绘制视频图标
                        g.DrawImage((System.Drawing.Image)(resourceManage.GetObject("MainForm_65")), RectVideoTimeLengthIcon, 0, 0, RectVideoNameIcon.Width, RectVideoNameIcon.Height, GraphicsUnit.Pixel);	//绘制时间长度图标
                        g.DrawImage((System.Drawing.Image)(resourceManage.GetObject("size")), RectVideoSizeIcon, 0, 0, RectVideoNameIcon.Width, RectVideoNameIcon.Height, GraphicsUnit.Pixel);	            //绘制视频尺寸图标

                        // The name is cut to fit between its icon and the conversion-type area,
                        // less 10 pixels: with the default rectangles that is 406 − 151 − 10 = 245
                        // pixels. Characters are removed from the end one at a time until the name
                        // plus "..." fits or nothing is left, so each removed character costs one
                        // MeasureString.
                        Graphics g1 = this.CreateGraphics();
                        SizeF s = g1.MeasureString(this.VideoName, this.Font);
                        string CutFileName = this.VideoName;
                        if (s.Width > RectVideoConType.Left - RectVideoNameIcon.Right - 10)
                        {
                            while (g.MeasureString(CutFileName + "...", this.Font).Width > RectVideoConType.Left - RectVideoNameIcon.Right - 10 && CutFileName != "")
                            {
                                CutFileName = CutFileName.Remove(CutFileName.Length - 1);
                            }
                            CutFileName += "...";
                        }
                        g1.Dispose();
                        // After the name, the length drawn is EndTime − StartTime, which is the
                        // clip length rather than VideoTimeLength: StartTime 10 and EndTime 3735
                        // show 01:02:05.
                        g.DrawString(CutFileName, this.Font, brush, new Point(RectVideoName.X, RectVideoName.Y));									//输出视频名称
                        //输出长度时间
                        g.DrawString(FormatTime(EndTime - StartTime), this.Font, brush, new Point(RectVideoTimeLength.X, RectVideoTimeLength.Y));
                        g.DrawString(FormatSize(this.VideoSize), this.Font, brush, new Point(RectVideoSize.X, RectVideoSize.Y));		                                                                                //输出视频尺寸
                        // The highlight behind the conversion-type area shows only while MouseMove
                        // has flagged the pointer inside it. The type icon on top is drawn either
                        // way.
                        if (IsRectVideoCon)
                        {
                            if (pParent.VideoTypeBackImg == null)
                                pParent.VideoTypeBackImg = (Bitmap)resourceManage.GetObject("conOn");
                            g.DrawImage(pParent.VideoTypeBackImg, RectVideoConType, 0, 0, RectVideoConType.Width, RectVideoConType.Height, GraphicsUnit.Pixel);//绘制视频转换类型区域
                        }
                        // TypeImage is centred in the area: a 48-pixel icon in the 68-pixel area
                        // at x 406 starts at 406 + (68 − 48) / 2 = 416. Only GetTypeImage sets
                        // TypeImage, so VideoConverterTypeId must match a profile before the item
                        // paints in Normal state.
                        Rectangle TypeImageRect = new Rectangle(RectVideoConType.Left + ((RectVideoConType.Width - TypeImage.Width) / 2), RectVideoConType.Top + ((RectVideoConType.Height - TypeImage.Height) / 2), TypeImage.Width, TypeImage.Height);
                        g.DrawImage(TypeImage, TypeImageRect, 0, 0, TypeImage.Width, TypeImage.Height, GraphicsUnit.Pixel);			//绘制视频转换类型

                        // NameText follows the name area of the current layout so it opens over
                        // the drawn name. The Converter layout leaves it where it was.
                        NameText.Location = new Point(RectVideoName.X, RectVideoName.Y);
                        NameText.Size = new Size(RectVideoName.Width, RectVideoName.Height);
                        break;
                    #endregion
                    #region     转换状态
                    case PlayListItem.ItemState.Converter:
                        try
                        {
                            g.DrawImage((System.Drawing.Image)(resourceManage.GetObject("MainForm_63")), RectVideoNameIconB, 0, 0, RectVideoNameIconB.Width, RectVideoNameIconB.Height, GraphicsUnit.Pixel);	//绘制视频图标
                            g.DrawString(this.VideoName, this.Font, brush, new Point(RectVideoNameB.X, RectVideoNameB.Y));							//输出视频名称
                            if (pParent.ProgressBarImg == null)
                                pParent.ProgressBarImg = (Bitmap)resourceManage.GetObject("PROGRESS");			//转换时候的进度条
                            // Only top-level items and clip items get a bar. Other children in
                            // Converter state show just the icon and name.
                            if (this.NodeParent == null || ClipItem==true)
                            {
                                // With the default caps the middle runs from 139 to 477, which
                                // makes it 338 pixels wide.
                                ProgressMidRect.X = ProgressLeftRect.Right;
                                ProgressMidRect.Width = ProgressRightRect.Left - ProgressLeftRect.Right;
                                Bitmap tempprobar = new Bitmap(1, ProgressLeftRect.Height);
                                Graphics tempprobargrap = Graphics.FromImage(tempprobar);
                                // ProgressBarImg holds two rows of cap height: the upper row is
                                // used when IsConFinish is true and the second row otherwise. A
                                // one-pixel column just right of the left cap's width is cut from
                                // the chosen row and tiled to form the middle.
                                if (IsConFinish)																				//如果完成的话
                                    tempprobargrap.DrawImage(pParent.ProgressBarImg, new Rectangle(0, 0, 1, ProgressLeftRect.Height),
                                        ProgressLeftRect.Width + 1, 0, 1, ProgressRightRect.Height, GraphicsUnit.Pixel);		        //截取灰色条
                                else																							//如果没完成的话
                                    tempprobargrap.DrawImage(pParent.ProgressBarImg, new Rectangle(0, 0, 1, ProgressLeftRect.Height),
                                        ProgressLeftRect.Width + 1, ProgressLeftRect.Height, 1, ProgressRightRect.Height, GraphicsUnit.Pixel);//截取绿色条
                                TextureBrush probrush = new TextureBrush(tempprobar);
                                // When the caps touch or overlap there is no middle. This return
                                // leaves the whole Paint handler, so the thumbnail and buttons are
                                // not drawn either. What was made for the bar is released first.
                                if (ProgressMidRect.Width <= 0)
                                {
                                    probrush.Dispose();
                                    tempprobargrap.Dispose();
                                    tempprobar.Dispose();
                                    return;
                                }
                                Bitmap tempprobarmid = new Bitmap(ProgressMidRect.Width, ProgressMidRect.Height);
                                Graphics tempprobarmidgrap = Graphics.FromImage(tempprobarmid);
                                tempprobarmidgrap.FillRectangle(probrush, 0, 0, tempprobarmid.Width, tempprobarmid.Height);
                                // The full middle is drawn first in the row chosen by IsConFinish.
                                // The selected branch below may paint a fill over its left part.
                                g.DrawImage(tempprobarmid, ProgressLeftRect.Right, ProgressLeftRect.Top);        //绘制灰色进度条
                                // When the item is selected, the left cap is drawn from both rows
                                // with the upper row last, and the strip is recut from the upper
                                // row. The part of the middle proportional to progress is then
                                // painted over the full middle. With the 338-pixel middle,
                                // proValue 30 and maxTime 120 give 338 × 30 / 120 = 84 pixels.
                                if (Selected)
                                {
                                    g.DrawImage(pParent.ProgressBarImg, ProgressLeftRect, 0, ProgressLeftRect.Height, ProgressLeftRect.Width, ProgressLeftRect.Height, GraphicsUnit.Pixel);
                                    g.DrawImage(pParent.ProgressBarImg, ProgressLeftRect, 0, 0, ProgressLeftRect.Width, ProgressLeftRect.Height, GraphicsUnit.Pixel);		//绘制灰色进度条--开始区域
                                    tempprobargrap.DrawImage(pParent.ProgressBarImg, new Rectangle(0, 0, 1, ProgressLeftRect.Height),
                                        ProgressLeftRect.Width + 1, 0, 1, ProgressRightRect.Height, GraphicsUnit.Pixel);	            //截取灰色条
                                    probrush.Dispose();
                                    probrush = new TextureBrush(tempprobar);
                                    try
                                    {
                                        if (proValue != 0 && maxTime != 0)
                                        {
                                            // Integer division rounds down, so progress too small
                                            // to reach one pixel draws no fill.
                                            int pwidth = (ProgressMidRect.Width * proValue) / maxTime;
                                            if (pwidth > 0)
                                            {
                                                tempprobarmidgrap.Dispose();
                                                tempprobarmid.Dispose();
                                                tempprobarmid = new Bitmap(pwidth, ProgressMidRect.Height);
                                                tempprobarmidgrap = Graphics.FromImage(tempprobarmid);
                                                tempprobarmidgrap.FillRectangle(probrush, 0, 0, tempprobarmid.Width, tempprobarmid.Height);
                                                g.DrawImage(tempprobarmid, ProgressLeftRect.Right, ProgressLeftRect.Top);    //绘制灰色进度条--开始区域
                                            }
                                        }
                                    }catch(Exception exp)
                                    {
                                        MessageBox.Show(exp.ToString());
                                    }
                                }
                                else
                                {
                                    // Unselected items show no progress fill. Only the caps and
                                    // the middle row change with IsConFinish.
                                    if (IsConFinish)																					//如果完成的话
                                        g.DrawImage(pParent.ProgressBarImg, ProgressLeftRect,0, 0, ProgressLeftRect.Width, ProgressLeftRect.Height, GraphicsUnit.Pixel);		//绘制灰色进度条--开始区域
                                    else																								//如果没完成的话
                                        g.DrawImage(pParent.ProgressBarImg, ProgressLeftRect, 0, ProgressLeftRect.Height, ProgressLeftRect.Width, ProgressLeftRect.Height, GraphicsUnit.Pixel);		//绘制绿色进度条--开始区域
                                }
                                // The right cap is cut from the image's right edge, from the top
                                // row or from half the image height, matching the row chosen for
                                // the middle.
                                if (IsConFinish)																					//如果完成的话	
                                    g.DrawImage(pParent.ProgressBarImg, ProgressRightRect, new Rectangle(pParent.ProgressBarImg.Width - ProgressRightRect.Width, 0, ProgressRightRect.Width, ProgressRightRect.Height), GraphicsUnit.Pixel);
                                else																								//如果没完成的话	
                                    g.DrawImage(pParent.ProgressBarImg, ProgressRightRect, new Rectangle(pParent.ProgressBarImg.Width - ProgressRightRect.Width, pParent.ProgressBarImg.Height / 2, ProgressRightRect.Width, ProgressRightRect.Height), GraphicsUnit.Pixel);
                                //绘制灰色进度条--结束区域
                                probrush.Dispose();
                                tempprobarmidgrap.Dispose();
                                tempprobarmid.Dispose();
                                tempprobargrap.Dispose();
                                tempprobar.Dispose();
                            }
                        }
                        catch(Exception excep)
                        {
                            MessageBox.Show(excep.ToString()+"aaa");
                        }
                        break;
                    #endregion
                    #region 属于分组
                    case PlayListItem.ItemState.Child:
                        g.DrawImage((System.Drawing.Image)(resourceManage.GetObject("MainForm_63")), RectVideoNameIconC, 0, 0, RectVideoNameIconC.Width, RectVideoNameIconC.Height, GraphicsUnit.Pixel);	//绘制视频图标
                        g.DrawString(this.VideoName, this.Font, brush, new Point(RectVideoNameC.X, RectVideoNameC.Y));							//输出视频名称
                        NameText.Location = new Point(RectVideoNameC.X, RectVideoNameC.Y);
                        NameText.Size = new Size(RectVideoNameC.Width, RectVideoNameC.Height);
                        break;
                    #endregion
                }
                // The thumbnail area shows the parent's shared VideoPictures, or
                // MergerVideoPictures for groups; this item's ThumImage is not drawn here. Only
                // the RectThumImage-sized top-left corner of the picture is copied, with no
                // scaling.
                if (!IsItemGroup)
                {
                    if (pParent.VideoPictures == null)
                        pParent.VideoPictures = (Bitmap)resourceManage.GetObject("conOn");
                    g.DrawImage(pParent.VideoPictures, RectThumImage, 0, 0, RectThumImage.Width, RectThumImage.Height, GraphicsUnit.Pixel);		    //绘制预览图片
                }
                else
                {
                    if (pParent.MergerVideoPictures == null)
                        pParent.MergerVideoPictures = (Bitmap)resourceManage.GetObject("conOn");
                    g.DrawImage(pParent.MergerVideoPictures, RectThumImage, 0, 0, RectThumImage.Width, RectThumImage.Height, GraphicsUnit.Pixel);		    //绘制预览图片
                }
                // Groups show the open or closed mark according to IsGroupOpen, and only when the
                // file's ShowArrow is on.
                if (IsItemGroup && ShowArrow)
                {
                    if (IsGroupOpen)
                        g.DrawImage((System.Drawing.Image)(resourceManage.GetObject("open")), RectOpen, 0, 0, RectOpen.Width, RectOpen.Height, GraphicsUnit.Pixel);	        //绘制打开字符
                    else
                        g.DrawImage((System.Drawing.Image)(resourceManage.GetObject("close")), RectOpen, 0, 0, RectOpen.Width, RectOpen.Height, GraphicsUnit.Pixel);	        //绘制关闭字符
                }
                #region  绘制按钮
                // The settings button shows only in Normal state. The pause button shows only in
                // Converter state, and only while Converting is true.
                if (this.itemstate == PlayListItem.ItemState.Normal || itemstate == ItemState.Converter)
                {
                    // Hover and pressed looks come from the flags that MouseMove and MouseDown
                    // set. The pressed picture needs both flags, since the hover flag is tested
                    // first.
                    if (itemstate == ItemState.Normal)
                    {
                        if (IsRectSetupBtn)
                        {
                            if (!IsRectSetupBtnDown)
                                g.DrawImage(pParent.SetupMouseOn, RectSetupBtn, 0, 0, RectSetupBtn.Width, RectSetupBtn.Height, GraphicsUnit.Pixel);                //绘制设置按钮鼠标上移样式
                            else
                                g.DrawImage(pParent.SetupMouseDown, RectSetupBtn, 0, 0, RectSetupBtn.Width, RectSetupBtn.Height, GraphicsUnit.Pixel);                //绘制设置按钮鼠标按下样式
                        }
                        else
                        {
                            g.DrawImage(pParent.SetupNormal, RectSetupBtn, 0, 0, RectSetupBtn.Width, RectSetupBtn.Height, GraphicsUnit.Pixel);					//绘制设置按钮鼠标正常样式
                        }
                    }
                    if (itemstate == ItemState.Converter)
                    {
                        if (IsRectSetupStopBtn)
                        {
                            if (this.Converting)
                            {
                                if (!IsRectSetupStopBtnDown)
                                {
                                    g.DrawImage(pParent.PauseConvMouseOn, RectSetupStopBtn, 0, 0, RectSetupStopBtn.Width, RectSetupStopBtn.Height, GraphicsUnit.Pixel);		//绘制暂停按钮鼠标上移样式
                                }
                                else
                                {
                                    g.DrawImage(pParent.PauseConvMouseDown, RectSetupStopBtn, 0, 0, RectSetupStopBtn.Width, RectSetupStopBtn.Height, GraphicsUnit.Pixel);		//绘制暂停按钮鼠标按下样式
                                }
                            }
                        }
                        else
                        {
                            if (this.Converting)
                            {
                                g.DrawImage(pParent.PauseConvNormal, RectSetupStopBtn, 0, 0, RectSetupStopBtn.Width, RectSetupStopBtn.Height, GraphicsUnit.Pixel);			//绘制暂停按钮鼠标正常样式
                            }
                        }
                    }
                }
                //绘制-下一个按钮-上一个按钮-删除按钮
                if (this.itemstate == PlayListItem.ItemState.Normal)
                {
                    // The reorder and delete buttons appear only in Normal state and only while
                    // the pointer is inside the item. The reorder pair is left out for groups and
                    // clip items. A button shows its disabled picture when IsRectLastBtnEn,
                    // IsRectNextBtnEn or IsRectDelBtnEn, as fits, is false.
                    if (IsMouseEnter)
                    {
                        if (!IsItemGroup && !ClipItem)
                        {
                            if (IsRectLastBtnEn)
                            {
                                if (IsRectLastBtn)
                                {
                                    if (!IsRectLastBtnDown)
                                        g.DrawImage(pParent.LastMouseOn, RectLastBtn, 0, 0, RectLastBtn.Width, RectLastBtn.Height, GraphicsUnit.Pixel);    //绘制上一个按钮鼠标上移样式
                                    else
                                        g.DrawImage(pParent.LastMouseDown, RectLastBtn, 0, 0, RectLastBtn.Width, RectLastBtn.Height, GraphicsUnit.Pixel);  //绘制上一个按钮鼠标按下样式
                                }
                                else
                                {
                                    g.DrawImage(pParent.LastNormal, RectLastBtn, 0, 0, RectLastBtn.Width, RectLastBtn.Height, GraphicsUnit.Pixel);		//绘制上一个按钮鼠标正常样式
                                }
                            }
                            else
                                g.DrawImage(pParent.LastDisabled, RectLastBtn, 0, 0, RectLastBtn.Width, RectLastBtn.Height, GraphicsUnit.Pixel);			//绘制上一个按钮禁用样式

                            if (IsRectNextBtnEn)
                            {
                                if (IsRectNextBtn)
                                {
                                    if (!IsRectNextBtnDown)
                                        g.DrawImage(pParent.NextMouseOn, RectNextBtn, 0, 0, RectNextBtn.Width, RectNextBtn.Height, GraphicsUnit.Pixel);      //绘制下一个按钮鼠标上移样式
                                    else
                                        g.DrawImage(pParent.NextMouseDown, RectNextBtn, 0, 0, RectNextBtn.Width, RectNextBtn.Height, GraphicsUnit.Pixel);    //绘制下一个按钮鼠标按下样式
                                }
                                else
                                {
                                    g.DrawImage(pParent.NextNormal, RectNextBtn, 0, 0, RectNextBtn.Width,RectNextBtn.Height, GraphicsUnit.Pixel);				//绘制下一个按钮鼠标正常样式
                                }
                            }
                            else
                                g.DrawImage(pParent.NextDisabled, RectNextBtn, 0, 0, RectNextBtn.Width, RectNextBtn.Height, GraphicsUnit.Pixel);			//绘制下一个按钮禁用样式
                        }
                        if (IsRectDelBtnEn)
                        {
                            if (IsRectDelBtn)
                            {
                                if (!IsRectDelBtnDown)
                                    g.DrawImage(pParent.DeleteMouseOn, RectDelBtn, 0, 0, RectDelBtn.Width, RectDelBtn.Height, GraphicsUnit.Pixel);          //绘制删除按钮鼠标上移样式
                                else
                                    g.DrawImage(pParent.DeleteMouseDown, RectDelBtn, 0, 0, RectDelBtn.Width, RectDelBtn.Height, GraphicsUnit.Pixel);        //绘制删除按钮鼠标按下样式
                            }
                            else
                            {
                                g.DrawImage(pParent.DeleteNormal, RectDelBtn, 0, 0, RectDelBtn.Width, RectDelBtn.Height, GraphicsUnit.Pixel);            //绘制删除按钮鼠标正常样式
                            }
                        }
                        else
                            g.DrawImage(pParent.DeleteDisabled, RectDelBtn, 0, 0, RectDelBtn.Width, RectDelBtn.Height, GraphicsUnit.Pixel);            //绘制删除按钮禁用样式
                    }
                }
                #endregion
            }
            catch (Exception exp)
            {
                // Any drawing failure, such as a null picture from the parent or the resources, is
                // reported in a message box on the UI thread, and what follows it stays undrawn
                // for that paint.
                MessageBox.Show( exp.ToString()+"bbb");
            }
        }
        #endregion

        #region 属性
        public ItemState ItemsState										//item的生成状态
        {
            get { return itemstate; }
            set
            {
                itemstate = value;
                Invalidate();
            }
        }
        public ItemState OldItemsState									//item的转换步奏状态
        {
            get { return olditemstate; }
            set
            {
                olditemstate = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Does not repaint, so set it before ProValue, whose setter does repaint.
        /// </summary>
        public int MaxTime
        {
            get { return maxTime; }
            set
            {
                maxTime = value;
            }
        }
        public int ProValue														//视频进度值		
        {
            get { return proValue; }
            set
            {
                proValue = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Does not repaint. The change shows on the next Invalidate, such as one from setting
        /// ProValue or the state.
        /// </summary>
        public bool IsConFinish														//视频是否成功		
        {
            get { return isConFinish; }
            set
            {
                isConFinish = value;
            }
        }
        /// <summary>
        /// GetTypeImage clears and refills this list in place, so a list assigned here is the one
        /// the next type change refills.
        /// </summary>
        public List<ProFile.Controls.ProfilesForm.TagConfigItem> CusConfig		//自定义配置属性
        {
            get { return _CusConfig; }
            set { _CusConfig = value; }
        }
        /// <summary>
        /// NodeParent's setter reads this when it runs, so ClipItem must be set first for a clip
        /// child to stay in Normal state.
        /// </summary>
        public bool ClipItem													//是不是剪辑片段的item
        {
            get { return _clipitem; }
            set { _clipitem = value; }
        }
        public IntPtr FileInforP												//视频信息指针
        {
            get { return fileinforP; }
            set
            {
                fileinforP = value;
            }
        }

        public Bitmap ThumImage														//预览图片
        {
            get { return _thumImage; }
            set
            {
                _thumImage = value;
                Invalidate();
            }
        }
        public string VideoInName
        {
            get { return _VideoInName; }
            set
            {
                _VideoInName = value;
            }
        }
        /// <summary>
        /// Makes the name unique among the parent's items, not counting this one. A free proposed
        /// name is kept. Otherwise the suffixes (1), (2) and so on are tried on VideoInName, not on
        /// the proposed name, until one is free. With VideoInName "clip" and another item already
        /// named "clip", the loop tests "clip" and then "clip(1)". It finds that one free and ends
        /// with c = 2, and c-- makes it 1, giving "clip(1)".
        /// </summary>
        public string VideoName														//视频名称
        {
            get { return _VideoName; }
            set
            {
                //判断视频名称是否重复
                bool nameTaken = true; int c = 0;
                while (nameTaken == true)
                {
                    if (c == 0)
                        nameTaken = NameTaken(value);
                    else
                        nameTaken = NameTaken(VideoInName + "(" + Convert.ToString(c) + ")");
                    c++;
                }
                c--;
                if (c > 0)
                {
                    _VideoName = VideoInName + "(" + Convert.ToString(c) + ")";
                }
                else
                    _VideoName = value;

                // The text box is kept equal to the stored name. NameText's handlers feed its text
                // back through this setter, so names typed there pass the same check.
                NameText.Text = _VideoName;
                Invalidate();
            }
        }
        /// <summary>
        /// A linear scan of the parent's ItemList. Parent must be a PlayListView, so VideoName can
        /// be set only after the item has been added to one.
        /// </summary>
        private bool NameTaken(string p)
        {
            PlayListView pParent = (PlayListView)this.Parent;
            foreach (PlayListItem item in pParent.ItemList)
            {
                if (item.VideoName == p && item != this)//两个名称相等，并且不是自己
                {
                    return true;
                }
            }
            return false;
        }
        public string AudioType													//声音类型
        {
            get { return _AudioType; }
            set
            {
                _AudioType = value;
                Invalidate();
            }
        }
        public int VideoTimeLength												//视频时间长度(单位：秒)
        {
            get { return _VideoTimeLength; }
            set
            {
                _VideoTimeLength = value;
                Invalidate();
            }
        }
        public Rectangle VideoSize												//视频尺寸
        {
            get { return _VideoSize; }
            set
            {
                _VideoSize = value;
                Invalidate();
            }
        }
        public int VideoCapacity											    //视频容量(单位：兆)
        {
            get { return _VideoCapacity; }
            set
            {
                _VideoCapacity = value;
                Invalidate();
            }
        }
        public int StartTime													//剪辑的开始时间
        {
            get { return _StartTime; }
            set
            {
                _StartTime = value;
            }
        }
        public int EndTime														//剪辑的结束时间
        {
            get { return _EndTime; }
            set
            {
                _EndTime = value;
                Invalidate();
            }
        }
        public event EventHandler ThumImageChange							    //预览图片改变通知事件
        {
            add { _thumimagechange += value; }
            remove { _thumimagechange -= value; }
        }
        /// <summary>
        /// Order matters: GetTypeImage fills the icon, format, extension, device and custom
        /// settings first, so ThumImageChange handlers already see the new profile. An id with no
        /// match leaves all of them as they were.
        /// </summary>
        public int VideoConverterTypeId											//视频转换类型号
        {
            get { return TypeId; }
            set
            {
                TypeId = value;
                GetTypeImage(TypeId);
                if (_thumimagechange != null)
                    _thumimagechange(this, EventArgs.Empty);
                Invalidate();
            }
        }
        public string VideoConverterTypeFormat									//视频转换类型格式
        {
            get { return TypeFormat; }
            set
            {
                TypeFormat = value;
            }
        }
        public string VideoConverterExtName										//视频转换后缀名
        {
            get { return videoConverterExtName; }
            set
            {
                videoConverterExtName = value;
            }
        }
        public string Device													//视频转换设备
        {
            get { return device; }
            set
            {
                device = value;
            }
        }
        int typeC=0;															//自定义类型是属于哪一种
        public int TypeC
        {
            get { return typeC; }
            set
            {
                typeC = value;
            }
        }
        public bool IsItemGroup													//是否是一个组
        {
            get { return _IsItemGroup; }
            set
            {
                _IsItemGroup = value;
                // ShowArrowRect uses the current Height, so set IsItemGroup after the item has its
                // final height. Clearing the flag keeps the old rectangle, but MouseDown tests
                // IsItemGroup before it uses that rectangle.
                if (ShowArrow && _IsItemGroup)
                    ShowArrowRect = new Rectangle(0, 0, RectOpen.Right, this.Height);//实例化箭头框
                Invalidate();
            }
        }
        public bool IsClipMerge													//是否是剪辑拼接
        {
            get { return _IsClipMerge; }
            set
            {
                _IsClipMerge = value;
                Invalidate();
            }
        }
        public bool IsGroupOpen													//该分组是否打开？
        {
            get { return _IsGroupOpen; }
            set
            {
                _IsGroupOpen = value;
                Invalidate();
            }
        }
        /// <summary>
        /// A parent makes the item a Child, unless ClipItem is already true, in which case it stays
        /// Normal. Clearing the parent returns it to Normal. The state field is written directly,
        /// so no repaint is requested here.
        /// </summary>
        public PlayListItem NodeParent											//父节点
        {
            get { return _NodeParent; }
            set
            {
                _NodeParent = value;
                if (_NodeParent != null)
                {
                    this.itemstate = PlayListItem.ItemState.Child;
                    if (this._clipitem)
                    {
                        this.itemstate = PlayListItem.ItemState.Normal;
                    }
                }
                else
                    itemstate = PlayListItem.ItemState.Normal;
            }
        }
        /// <summary>
        /// Clearing the selection hides NameText. If the box was open, its VisibleChanged then
        /// commits its text through VideoName. Selecting does not show the box, and neither case
        /// repaints.
        /// </summary>
        public bool Selected													//是否选中该节点
        {
            get { return _Selected; }
            set
            {
                _Selected = value;
                if (!_Selected)
                {
                    NameText.Visible = _Selected;
                }
            }
        }
        public bool Converting												//是否正在转换
        {
            get { return _Converting; }
            set
            {
                _Converting = value;
            }
        }
        public int BetwHeight
        {
            get { return this.BetweenHeight; }
            set
            {
                this.BetweenHeight = value;
            }
        }
        /// <summary>
        /// The three enable flags only gate drawing and MouseUp. Setting them does not repaint.
        /// </summary>
        private bool _lastBtnEn;
        public bool IsRectLastBtnEn //上一个按钮是否可用
        {
            get => _lastBtnEn;
            set => _lastBtnEn = value;
        }
        private bool _nextBtnEn;
        public bool IsRectNextBtnEn //下一个按钮是否可用
        {
            get => _nextBtnEn;
            set => _nextBtnEn = value;
        }
        private bool _delBtnEn;
        public bool IsRectDelBtnEn //删除按钮是否可用
        {
            get => _delBtnEn;
            set => _delBtnEn = value;
        }
        #endregion

        /// <summary>
        /// Parent is set before InitParam, so the height and width from the layout file go through
        /// SizeChanged with a parent and place the reorder buttons for the list's width. An
        /// exception during set-up is shown in a message box, and the control is left partly
        /// initialised.
        /// </summary>
        public PlayListItem(PlayListView Parents)
        {
            try
            {
                InitializeComponent();
                // ResizeRedraw repaints the whole item on resize. UserPaint with
                // AllPaintingInWmPaint and DoubleBuffer does all drawing in Paint through an
                // off-screen buffer.
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer, true);

                SetStyle(ControlStyles.DoubleBuffer, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.Parent = Parents;
                #region InitParam
                //初始化各参数
                InitParam();
                if (ShowArrow && IsItemGroup)
                    ShowArrowRect = new Rectangle(0, 0, RectOpen.Right, this.Height);//实例化箭头框
                // All three buttons start enabled; callers turn them off through the enable
                // properties.
                IsRectLastBtnEn = true;
                IsRectNextBtnEn = true;
                IsRectDelBtnEn = true;
                #endregion
                InitEditInfor();
            }
            catch (Exception exp)
            {
                MessageBox.Show("item创建时" + exp.ToString());
            }
        }

        public PlayListItem(bool Isclipitem)
        {
            // Builds an item with no parent, so nothing that reads Parent (VideoName,
            // VideoConverterTypeId, Paint or MouseUp) may run until the item is added to a
            // PlayListView. This constructor does not catch exceptions, so a missing or malformed
            // ListViewRect.xml reaches the caller.
            InitializeComponent();
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer, true);

            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            #region InitParam
            //初始化各参数
            InitParam();
            IsRectLastBtnEn = true;
            IsRectNextBtnEn = true;
            IsRectDelBtnEn = true;
            this.ClipItem = Isclipitem;
            // IsItemGroup is still false at this point, so the branch depends only on Isclipitem.
            if (this.ClipItem && !IsItemGroup)
            {
                RectVideoConType = new Rectangle(368, 5, 68, 68);
                RectSetupBtn = new Rectangle(458, 24, 28, 28);
            }
            else
            {
                RectVideoConType = new Rectangle(406, 5, 68, 68);
                RectSetupBtn = new Rectangle(496, 24, 28, 28);
            }
            if (ShowArrow && IsItemGroup)
                ShowArrowRect = new Rectangle(0, 0, RectOpen.Right, this.Height);//实例化箭头框
            #endregion
            InitEditInfor();
        }
        private void InitEditInfor()
        {
            EditInfo.CropRect = new Rectangle(0, 0, 0, 0);
            // Defaults are no crop, original aspect ratio, neutral effects and volume 300, the
            // edit slider's middle, which leaves the sound as it is.
            EditInfo.FrameAspectRatio = "Original";
            EditInfo.EffBrigh = 0;
            EditInfo.EffCont = 0;
            EditInfo.EffSatur = 0;
            EditInfo.Effect = 0;
            EditInfo.Volume = 300;
        }
        #region  函数方法部份
        //获取视频容量
        private string FormatCapacity(int VideoCapacity)
        {
            return Convert.ToString(VideoCapacity) + "M";
        }
        //格式化尺寸
        private string FormatSize(Rectangle VideoSize)
        {
            // Width by height with a multiplication sign, for example 1280×720.
            return Convert.ToString(VideoSize.Width) + "×" + Convert.ToString(VideoSize.Height);
        }
        //格式化时间
        private string FormatTime(int VideoTimeLength)
        {
            // Splits seconds into hours, minutes and seconds and pads each to at least two digits:
            // 3725 gives 1, 2 and 5, shown as 01:02:05. Hours have no cap, so 360000 seconds shows
            // 100:00:00.
            int H = 0, M = 0, S = 0;
            H = VideoTimeLength / 3600;
            if ((VideoTimeLength % 3600) != 0)
                M = (VideoTimeLength % 3600) / 60;
            if (((VideoTimeLength % 3600) % 60) != 0)
                S = (VideoTimeLength % 3600) % 60;
            string ShowH, ShowS, ShowM;
            if (Convert.ToString(H).Length > 1)
                ShowH = Convert.ToString(H);
            else
                ShowH = "0" + Convert.ToString(H);
            if (Convert.ToString(M).Length > 1)
                ShowM = Convert.ToString(M);
            else
                ShowM = "0" + Convert.ToString(M);
            if (Convert.ToString(S).Length > 1)
                ShowS = Convert.ToString(S);
            else
                ShowS = "0" + Convert.ToString(S);

            return ShowH + ":" + ShowM + ":" + ShowS;
        }
        #endregion

        #region 事件方法部份
        //这段是所有状态下都可操作的功能
        private void PlayListItem_MouseMove(object sender, MouseEventArgs e)
        {
            // Only hover flags change here; MouseDown sets the press flags. The conversion-type
            // hover is tracked only in Normal state, and the setup and pause hovers in Normal and
            // Converter states.
            if (this.itemstate == PlayListItem.ItemState.Normal)		//只有在正常状态下才需处理
            {
                if (RectVideoConType.Contains(e.Location))
                {
                    if (!IsRectVideoCon)
                    {
                        IsRectVideoCon = true;
                    }
                }
                else
                {
                    if (IsRectVideoCon)
                    {
                        IsRectVideoCon = false;
                    }
                }
            }
            if (this.itemstate == PlayListItem.ItemState.Normal || itemstate == ItemState.Converter)
            {
                if (RectSetupBtn.Contains(e.Location))
                {
                    if (!IsRectSetupBtn)
                    {
                        IsRectSetupBtn = true;
                    }
                }
                else
                {
                    // While a press on the setup button is held, moving off it keeps the hover
                    // flag. Paint therefore keeps showing the pressed picture until MouseUp clears
                    // both flags.
                    if (!IsRectSetupBtnDown)
                    {
                        if (IsRectSetupBtn)
                        {
                            IsRectSetupBtn = false;
                        }
                    }
                }                                           //设置的完成
                if (RectSetupStopBtn.Contains(e.Location))
                {
                    if (!IsRectSetupStopBtn)
                    {
                        IsRectSetupStopBtn = true;
                    }
                }
                else
                {
                    if (!IsRectSetupStopBtnDown)
                    {
                        if (IsRectSetupStopBtn)
                        {
                            IsRectSetupStopBtn = false;
                        }
                    }
                }													//暂停的判断
           }
            // Groups never track hover for the reorder buttons, in line with Paint, which does not
            // draw those buttons for groups.
            if (!IsItemGroup)
            {
                if (RectLastBtn.Contains(e.Location))
                {
                    IsRectLastBtn = true;
                }
                else
                {
                    IsRectLastBtn = false;
                }

                if (RectNextBtn.Contains(e.Location))
                {
                    IsRectNextBtn = true;
                }
                else
                {
                    IsRectNextBtn = false;
                }
            }

            if (RectDelBtn.Contains(e.Location))
            {
                IsRectDelBtn = true;
            }
            else
            {
                IsRectDelBtn = false;
            }
            // Repaints on every move, not only when a flag changes.
            Invalidate();
        }

        private void PlayListItem_MouseEnter(object sender, EventArgs e)
        {
            this.IsMouseEnter = true;
            this.Invalidate();
        }

        private void PlayListItem_MouseLeave(object sender, EventArgs e)
        {
            // Clearing IsMouseEnter hides the reorder and delete buttons on the next paint.
            this.IsMouseEnter = false;
            IsRectVideoCon = false;
            this.IsRectVideoCon = false;
            this.Invalidate();
        }

        /// <summary>
        /// Records which areas were pressed. MouseUp later acts on these flags without testing
        /// where the button is released. The group arrow works differently: OpenCloseGroup fires
        /// here on the press, after the repaint request.
        /// </summary>
        private void PlayListItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.itemstate == PlayListItem.ItemState.Normal || itemstate == ItemState.Converter)
                {
                    if (RectVideoConType.Contains(e.Location))
                    {
                        IsRectVideoConDown = true;
                    }
                    if (RectSetupBtn.Contains(e.Location))
                    {
                        IsRectSetupBtnDown = true;
                    }
                    if (RectSetupStopBtn.Contains(e.Location))
                    {
                        IsRectSetupStopBtnDown = true;
                    }
                }
                if (RectLastBtn.Contains(e.Location))
                {
                    IsRectLastBtnDown = true;
                }
                if (RectNextBtn.Contains(e.Location))
                {
                    IsRectNextBtnDown = true;
                }
                if (RectDelBtn.Contains(e.Location))
                {
                    IsRectDelBtnDown = true;
                }
                Invalidate();
                if (IsItemGroup && ShowArrowRect.Contains(e.Location))
                {
                    if (_opencloseGroup != null)
                    {
                        _opencloseGroup(this, EventArgs.Empty);
                    }
                }
            }
        }

        private void PlayListItem_MouseUp(object sender, MouseEventArgs e)
        {
            // sender is this item, because the handler is attached only to its own MouseUp in
            // InitializeComponent.
            PlayListItem pItem = (PlayListItem)sender;
            PlayListView pParent = (PlayListView)this.Parent;
            if (e.Button == MouseButtons.Left)
            {
                // The profile picker opens at the click's x and the item's bottom edge, in item
                // coordinates, with the current type id. Nothing opens while the parent is
                // converting.
                if (IsRectVideoConDown && !pParent.Converting)          //视频转换类型
                {
                    pParent.proFiles1.ShowE(pItem, new Point(e.Location.X, pItem.Height), pItem.VideoConverterTypeId);
                    IsRectVideoConDown = false;
                }
                // The pause and setup press flags are cleared on any release, but each event fires
                // only in its allowed state. Pause needs Converter state with both the parent and
                // this item converting. Setup needs a state other than Converter and a parent that
                // is not converting.
                if (IsRectSetupStopBtnDown)										//暂停按钮鼠标按下
                {
                    IsRectSetupStopBtn = false;
                    IsRectSetupStopBtnDown = false;
                    if (ItemsState == PlayListItem.ItemState.Converter && pParent.Converting)
                    {
                        if (Converting)
                        {
                            this.Invalidate();
                            if (_constopclick != null)
                                _constopclick(this);
                        }
                    }
                }
                if (IsRectSetupBtnDown)										    //设置按钮鼠标按下
                {
                    IsRectSetupBtn = false;                                     //设置按钮鼠标按下状态
                    IsRectSetupBtnDown = false;	                                //设置按钮鼠标按下状态
                    if (ItemsState != PlayListItem.ItemState.Converter && !pParent.Converting)
                    {
                        this.Invalidate();
                        if (_setupclick != null)
                            _setupclick(this);
                    }
                }
                if (!IsItemGroup)
                {

                    // Each of these clicks needs its enable flag and a parent that is not
                    // converting.
                    if (IsRectLastBtnDown && IsRectLastBtnEn && !pParent.Converting)
                    {
                        this.Invalidate();
                        IsRectLastBtn = false;
                        IsRectLastBtnDown = false;
                        if (_lastclick != null)
                            _lastclick(this);			//上一个按钮单击事件
                    }
                    if (IsRectNextBtnDown && IsRectNextBtnEn && !pParent.Converting)
                    {
                        this.Invalidate();
                        IsRectNextBtn = false;
                        IsRectNextBtnDown = false;
                        if (_nextclick != null)
                            _nextclick(this);			//下一个按钮单击事件
                    }
                }
                if (IsRectDelBtnDown && IsRectDelBtnEn && !pParent.Converting)					//删除按钮单击
                {
                    this.Invalidate();
                    IsRectDelBtn = false;
                    IsRectDelBtnDown = false;
                    if (_delclick != null)
                        _delclick(this);						//删除按钮单击时间
                }

                // Renaming opens only while the parent is idle. A release on the name area of the
                // current layout shows and focuses NameText. A release anywhere else hides it,
                // which commits its text through VideoName.
                if (!pParent.Converting)
                {
                    switch (this.itemstate)
                    {
                        case PlayListItem.ItemState.Normal:
                            if (RectVideoName.Contains(e.Location))
                            {
                                NameText.Visible = true;
                                NameText.Focus();
                            }
                            else
                            {
                                NameText.Visible = false;
                            }
                            break;
                        case PlayListItem.ItemState.Converter:
                            if (RectVideoNameB.Contains(e.Location))
                            {
                                NameText.Visible = true;
                                NameText.Focus();
                            }
                            else
                            {
                                NameText.Visible = false;
                            }
                            break;
                        case PlayListItem.ItemState.Child:
                            if (RectVideoNameC.Contains(e.Location))
                            {
                                NameText.Visible = true;
                                NameText.Focus();
                            }
                            else
                            {
                                NameText.Visible = false;
                            }
                            break;
                    }
                }
            }
        }
        #endregion
        #region 函数方法
        /// <summary>
        /// Finds the first entry in the parent's ProFileSubRList whose Id equals _id and copies its
        /// data to this item. The icon is cut from ProfileIconsExImage at the rectangle that
        /// ProfileIconsExList holds for the entry's Icon. Then the format, extension, device, Type
        /// as TypeC, the custom settings and the entry itself are copied. Parent must be a
        /// PlayListView whose proFiles1 is ready.
        /// </summary>
        private void GetTypeImage(int _id)
        {
            PlayListView pParent = (PlayListView)this.Parent;
            for (int i = 0; i < pParent.proFiles1.ProFileSubRList.Count; i++)
            {
                if (pParent.proFiles1.ProFileSubRList[i].Id == _id)
                {
                    Rectangle rect = pParent.proFiles1.ProfileIconsExList[pParent.proFiles1.ProFileSubRList[i].Icon];
                    TypeImage = ImageHelper.getImageFromImageFile(pParent.proFiles1.ProfileIconsExImage, rect.X, rect.Y, rect.Width, rect.Height);
                    TypeFormat = pParent.proFiles1.ProFileSubRList[i].Format;
                    videoConverterExtName = pParent.proFiles1.ProFileSubRList[i].ExtName;
                    Device = pParent.proFiles1.ProFileSubRList[i].Device;
                    this.TypeC = Convert.ToInt32(pParent.proFiles1.ProFileSubRList[i].Type);
                    this.CusConfig.Clear();
                    foreach (ProFile.Controls.ProfilesForm.TagConfigItem item in pParent.proFiles1.ProFileSubRList[i].CusConfigList)
                    {
                        this.CusConfig.Add(item);
                    }
                    this.CustPro = pParent.proFiles1.ProFileSubRList[i];
                    break;
                }
            }
        }

        private void PlayListItem_SizeChanged(object sender, EventArgs e)
        {
            if (this.Parent != null)
            {
                PlayListView p = (PlayListView)this.Parent;
                // Buttons are placed from their stored X by matching the item's width against four
                // widths relative to the parent: parent − 12, − 29, − 50 and − 67. These shift the
                // buttons left by 0, 17, 38 and 55 pixels. With a 600-pixel parent and a stored
                // delete X of 516, widths 588, 571, 550 and 533 put that button at 516, 499, 478
                // and 461. Any other width leaves the buttons where they were.
                if (this.Width == p.Width - 12)			//非组状态
                {
                    this.RectDelBtn.X = TempRectDelBtn.X;
                    this.RectNextBtn.X = TempRectNextBtn.X;
                    this.RectLastBtn.X = TempRectLastBtn.X;
                }
                if (this.Width == p.Width - 12 - 17)			//非组状态无滚动条
                {
                    this.RectDelBtn.X = TempRectDelBtn.X - 17;
                    this.RectNextBtn.X = TempRectNextBtn.X - 17;
                    this.RectLastBtn.X = TempRectLastBtn.X - 17;
                }
                if (this.Width == p.Width - 44 - 6)				//组状态
                {
                    this.RectDelBtn.X = TempRectDelBtn.X - 44 + 6;
                    this.RectNextBtn.X = TempRectNextBtn.X - 44 + 6;
                    this.RectLastBtn.X = TempRectLastBtn.X - 44 + 6;
                }
                if (this.Width == p.Width - 44 - 6 - 17)			//组状态无滚动条
                {
                    this.RectDelBtn.X = TempRectDelBtn.X - 44 - 17 + 6;
                    this.RectNextBtn.X = TempRectNextBtn.X - 44 - 17 + 6;
                    this.RectLastBtn.X = TempRectLastBtn.X - 44 - 17 + 6;
                }
            }
            else
            {
                // With no parent, the stored positions are restored.
                this.RectDelBtn.X = TempRectDelBtn.X;
                this.RectNextBtn.X = TempRectNextBtn.X;
                this.RectLastBtn.X = TempRectLastBtn.X;
            }
            Invalidate();
        }
        // Mono's Control.WndProc raises the mouse events without handing these messages to
        // DefWndProc, as Windows does, so the drag below would never start.
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // On this path the three messages reach DefWndProc before base.WndProc raises the
            // managed mouse events, so MouDown and MouUp handlers run before this item's MouseDown
            // and MouseUp handlers.
            if (IsMono && (m.Msg == WM_MOUSEMOVE || m.Msg == WM_LBUTTONDOWN || m.Msg == WM_LBUTTONUP))
                DefWndProc(ref m);
            base.WndProc(ref m);
        }
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            // Takes over the move and left-button messages and never passes them to
            // base.DefWndProc, so their native default handling does not run; every other message
            // goes to the base. A drag runs from press to release. The press sets b_MouseDown,
            // captures the mouse and snapshots the item. Each move while the button is down raises
            // Moudrp, and the release clears the flag and frees the capture.
            switch (m.Msg)
            {
                case PlayListItem.WM_MOUSEMOVE:			//移动的消息
                    if (b_MouseDown)					//如果鼠标左键按下->则进行控件转移
                    {
                        // The lParam holds x in its low 16 bits and y in its high 16 bits. LoWord
                        // and HiWord turn these into signed values, so positions left of or above
                        // the item come out negative while the mouse is captured.
                        cxClient = LoWord(m.LParam.ToInt32());
                        cyClient = HiWord(m.LParam.ToInt32());
                        M = new Point(cxClient, cyClient);
                        M = this.PointToScreen(M);
                        if (_moudrp != null)
                            _moudrp(this, M, BackImg, DownPoint.X, DownPoint.Y);
                    }
                    break;
                case PlayListItem.WM_LBUTTONDOWN:		//鼠标左键按下
                    b_MouseDown = true;					//设置状态->鼠标左键按下
                    SetCapture(this.Handle);			//捕获鼠标
                    this.DownPoint = new Point(LoWord(m.LParam.ToInt32()), HiWord(m.LParam.ToInt32()));
                    Point P1 = this.PointToScreen(DownPoint);
                    if (_mouDown != null)
                        _mouDown(this, P1);
                    // The snapshot is taken after MouDown has run, so any change its handler makes
                    // to this item shows in the dragged image. A new bitmap is made on every
                    // press, and the last press's one is released.
                    if (BackImg != null)
                        BackImg.Dispose();
                    BackImg = new Bitmap(this.Width, this.Height);
                    this.DrawToBitmap(BackImg, new Rectangle(0, 0, this.Width, this.Height));
                    break;
                case PlayListItem.WM_LBUTTONUP:			//鼠标左键放开
                    b_MouseDown = false;				//设置状态->鼠标左键放开
                    ReleaseCapture();					//释放鼠标捕获
                    P = new Point(LoWord(m.LParam.ToInt32()), HiWord(m.LParam.ToInt32()));
                    Point P2 = this.PointToScreen(P);
                    if (_mouUp != null)
                        _mouUp(this, P2);
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }
        /// <summary>
        /// When the top bit is set, the arithmetic shift keeps the sign: lParam 0xFFF00010 gives y
        /// = −16, and LoWord gives x = 16. Otherwise the high 16 bits are returned as they stand.
        /// </summary>
        private int HiWord(int number)
        {
            if ((number & 0x80000000) == 0x80000000)
                return number >> 16;
            else
                return (number >> 16) & 0xffff;
        }
        /// <summary>
        /// Recovers the x coordinate from the low word of an lParam. Values above 3000 are taken as
        /// a position left of the control and pulled below zero by subtracting 0x10000, so 0xFFF0
        /// (65520) gives -16. An x over 3000 can therefore never come back positive.
        /// </summary>
        private int LoWord(int number)
        {
            if ((number & 0x0000ffff) <= 0x0000ffff && ((number & 0x0000ffff) > 3000))
            {
                return ((number & 0x0000ffff) - 0x00010000);
            }
            else
                return (number & 0x0000ffff);
        }
        #endregion
        private void PlayListItem_Resize(object sender, EventArgs e)
        {
        }

        private void NameText_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke renames the item through the VideoName setter, duplicate check
            // included.
            this.VideoName = NameText.Text;
        }

        private void NameText_VisibleChanged(object sender, EventArgs e)
        {
            // Showing or hiding the box also commits its text, so hiding it after an edit keeps
            // the typed name.
            this.VideoName = NameText.Text;
        }

        //初始化各参数
        private void InitParam()
        {
            // Reads the layout from ListViewRect.xml beside the executable. XmlResolver is null,
            // so nothing external that the file references is fetched. Under the root Rect, each
            // Item element gives Height, BetweenHeight, BackSideWidth and ShowArrow. Each child of
            // an Item gives one rectangle, chosen by Id, from Left, Top, Width and Height. Unknown
            // Ids are ignored, and a value that is not a number throws and leaves the rest unread.
            string Dir = Application.StartupPath + "\\" + "ListViewRect.xml";
            XmlDocument doclist = new XmlDocument();
            doclist.XmlResolver = null;
            doclist.Load(Dir);
            XmlNode root = doclist.SelectSingleNode("Rect");
            XmlNodeList Items = root.ChildNodes;
            int i;
            for (i = 0; i < Items.Count; i++)
            {
                // The file may hold only elements under Rect and Item, since every child node is
                // cast to XmlElement.
                XmlElement xn = (XmlElement)Items.Item(i);
                int n;
                string s1 = xn.LocalName;
                if (s1 == "Item")
                {
                    this.Height = Convert.ToInt32(xn.GetAttribute("Height"));
                    BetweenHeight = Convert.ToInt32(xn.GetAttribute("BetweenHeight"));
                    BackSideWidth = Convert.ToInt32(xn.GetAttribute("BackSideWidth"));
                    ShowArrow = Convert.ToBoolean(xn.GetAttribute("ShowArrow"));
                    XmlNodeList ItemRect = Items.Item(i).ChildNodes;
                    for (n = 0; n < ItemRect.Count; n++)
                    {
                        xn = (XmlElement)ItemRect.Item(n);
                        s1 = xn.GetAttribute("Id");
                        Rectangle rect = new Rectangle(Convert.ToInt32(xn.GetAttribute("Left")), Convert.ToInt32(xn.GetAttribute("Top")),
                            Convert.ToInt32(xn.GetAttribute("Width")), Convert.ToInt32(xn.GetAttribute("Height")));
                        switch (s1)
                        {
                            case "RectOpen":
                                RectOpen = rect;
                                break;
                            case "RectThumImage":
                                RectThumImage = rect;
                                break;
                            case "RectAudioType":
                                RectAudioType = rect;
                                break;
                            case "RectVideoNameIcon":
                                RectVideoNameIcon = rect;
                                break;
                            case "RectVideoName":
                                RectVideoName = rect;
                                break;
                            case "RectVideoNameIconB":
                                RectVideoNameIconB = rect;
                                break;
                            case "RectVideoNameB":
                                RectVideoNameB = rect;
                                break;
                            case "RectVideoNameIconC":
                                RectVideoNameIconC = rect;
                                break;
                            case "RectVideoNameC":
                                RectVideoNameC = rect;
                                break;
                            case "RectVideoTimeLengthIcon":
                                RectVideoTimeLengthIcon = rect;
                                break;
                            case "RectVideoTimeLength":
                                RectVideoTimeLength = rect;
                                break;
                            case "RectVideoSizeIcon":
                                RectVideoSizeIcon = rect;
                                break;
                            case "RectVideoSize":
                                RectVideoSize = rect;
                                break;
                            case "RectVideoCapacityIcon":
                                RectVideoCapacityIcon = rect;
                                break;
                            case "RectVideoCapacity":
                                RectVideoCapacity = rect;
                                break;
                            case "RectVideoConType":
                                RectVideoConType = rect;
                                break;
                            // The setup rectangles are looked up under the Ids RectSteupBtn and
                            // RectSteupStopBtn, so the file must use these exact spellings.
                            case "RectSteupBtn":
                                RectSetupBtn = rect;
                                break;
                            case "RectSteupStopBtn":
                                RectSetupStopBtn = rect;
                                break;
                            // The three button rectangles also go to their Temp copies, the base
                            // positions that SizeChanged shifts from.
                            case "RectDelBtn":
                                RectDelBtn = rect;
                                TempRectDelBtn = rect;
                                break;
                            case "RectNextBtn":
                                RectNextBtn = rect;
                                TempRectNextBtn = rect;
                                break;
                            case "RectLastBtn":
                                RectLastBtn = rect;
                                TempRectLastBtn = rect;
                                break;
                            case "ProgressLeftRect":
                                ProgressLeftRect = rect;
                                break;
                            case "ProgressMidRect":
                                ProgressMidRect = rect;
                                break;
                            case "ProgressRightRect":
                                ProgressRightRect = rect;
                                break;
                        }
                    }
                }
            }
            this.Width = this.Width;
        }
    }
}
