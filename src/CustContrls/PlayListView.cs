/*
 * Shows a vertical playlist of PlayListItem rows held in ItemList, whose order is the screen
 * order. Each row's Top is shifted by hand in steps of one row pitch (Height + BetwHeight)
 * whenever that order changes. Rows are top-level items, group headers (IsItemGroup) or clip
 * parents (ClipItem); children link back through NodeParent and are kept right after their parent.
 * The Add methods build, wire and select rows, while the delete, move and drop handlers reorder
 * ItemList, re-place rows and dissolve groups left empty. Dragging runs from MouDown through
 * Moudrp, which picks InsertId and the drop zone, to MouUp, which calls InsertItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VideoConVerterApp.CustContrls
{
    public class PlayListView : UserControl
    {
        /// <summary>
        /// Profile picker created in InitializeComponent. The Load handler hooks its form's
        /// SubClick, and Profilesform_SubClick treats its control property as the PlayListItem
        /// whose conversion type is being chosen.
        /// </summary>
        public ProFile.Controls.ProFiles proFiles1;
        /// <summary>
        /// Thin 8-pixel insertion marker, hidden until a drag hovers the top or bottom zone of a
        /// row. Moudrp sets its Top and width, and MouUp hides it again.
        /// </summary>
        private System.Windows.Forms.Panel panel1;

        #region 界面元素[同过下面可以换肤]

        /// <summary>
        /// 按钮Bitmap结构
        /// </summary>
        private struct BtnBmp
        {
            /// <summary>
            /// BtnBmp is a value type, so the wrapper properties below write straight into the
            /// field held by this control. Copying one of these fields into a local and changing it
            /// would leave the control's images untouched.
            /// </summary>
            public Bitmap Normal;           //常态
            public Bitmap MouseDown;        //按下
            public Bitmap MouseOn;          //焦点
            public Bitmap Disabled;         //失效
        }

        #region 背景界面

        /// <summary>播放列表显示界面</summary>
        private Bitmap backImage = null;

        /// <summary>换肤：播放列表背景图 </summary>
        public Bitmap BackImage
        {
            // The skin properties only keep the reference they are given. Setting one does not
            // copy or dispose the bitmap, and it triggers no repaint here.
            get { return backImage; }
            set { backImage = value; }
        }

        /// <summary>操作界面背景 </summary>
        private Bitmap progressBarImg = null;

        /// <summary>换肤：操作界面进度条背景图 </summary>
        public Bitmap ProgressBarImg
        {
            get { return progressBarImg; }
            set { progressBarImg = value; }
        }

        /// <summary>视频图片 </summary>
        private Bitmap videopictures = null;

        /// <summary>换肤：播放列表视频图片 </summary>
        public Bitmap VideoPictures
        {
            get { return videopictures; }
            set { videopictures = value; }
        }

        /// <summary>视频合并图片 </summary>
        private Bitmap mergervideopictures = null;

        /// <summary>换肤：播放列表视频合并图片 </summary>
        public Bitmap MergerVideoPictures
        {
            get { return mergervideopictures; }
            set { mergervideopictures = value; }
        }

        /// <summary>打开图片 </summary>
        private Bitmap arrowOpenPic = null;

        /// <summary>换肤：视频合并时申展按钮打开状态 </summary>
        public Bitmap ArrowOpenPic
        {
            get { return arrowOpenPic; }
            set { arrowOpenPic = value; }
        }

        /// <summary>视频合并时申展按钮关闭状态 </summary>
        private Bitmap arrowClosePic = null;

        /// <summary>换肤：视频合并关闭图片 </summary>
        public Bitmap ArrowClosePic
        {
            get { return arrowClosePic; }
            set { arrowClosePic = value; }
        }

        /// <summary>视频类型背景</summary>
        private Bitmap videoTypeBackImg = null;

        /// <summary>换肤：视频类型背景图片 </summary>
        public Bitmap VideoTypeBackImg
        {
            get { return videoTypeBackImg; }
            set { videoTypeBackImg = value; }
        }

        /// <summary>视频名图标</summary>
        private Bitmap videoNameIcon = null;

        /// <summary>换肤：视频名图标 </summary>
        public Bitmap VideoNameIcon
        {
            get { return videoNameIcon; }
            set { videoNameIcon = value; }
        }

        /// <summary>视频时间图标</summary>
        private Bitmap videoTimeIcon = null;

        /// <summary>换肤：视频时间图标 </summary>
        public Bitmap VideoTimeIcon
        {
            get { return videoTimeIcon; }
            set { videoTimeIcon = value; }
        }

        /// <summary>视频大小图标</summary>
        private Bitmap videoSizeIcon = null;

        /// <summary>换肤：视频大小图标 </summary>
        public Bitmap VideoSizeIcon
        {
            get { return videoSizeIcon; }
            set { videoSizeIcon = value; }
        }

        #endregion

        #region 菜单按钮
        /// <summary>设置按钮</summary>
        private BtnBmp SetupBtn = new BtnBmp();

        /// <summary>换肤：配置界面图片</summary>
        public Bitmap SetupNormal
        {
            // Each of these wrappers reads or writes one state slot of its BtnBmp field in place.
            get { return SetupBtn.Normal; }
            set { SetupBtn.Normal = value; }
        }

        /// <summary>换肤：配置界面鼠标进入图片</summary>
        public Bitmap SetupMouseOn
        {
            get { return SetupBtn.MouseOn; }
            set { SetupBtn.MouseOn = value; }
        }

        /// <summary>换肤：配置界面鼠标点击图片</summary>
        public Bitmap SetupMouseDown
        {
            get { return SetupBtn.MouseDown; }
            set { SetupBtn.MouseDown = value; }
        }

        /// <summary>换肤：配置界面不可用图片</summary>
        public Bitmap SetupDisabled
        {
            get { return SetupBtn.Disabled; }
            set { SetupBtn.Disabled = value; }
        }

        /// <summary>开始转换按钮</summary>
        private BtnBmp StartConvBtn = new BtnBmp();

        /// <summary>开始转换图片</summary>
        public Bitmap StartConvNormal
        {
            get { return StartConvBtn.Normal; }
            set { StartConvBtn.Normal = value; }
        }

        /// <summary>换肤：开始转换图片</summary>
        public Bitmap StartConvMouseOn
        {
            get { return StartConvBtn.MouseOn; }
            set { StartConvBtn.MouseOn = value; }
        }

        /// <summary>换肤：开始转换图片</summary>
        public Bitmap StartConvMouseDown
        {
            get { return StartConvBtn.MouseDown; }
            set { StartConvBtn.MouseDown = value; }
        }

        /// <summary>换肤：开始转换图片</summary>
        public Bitmap StartConvDisabled
        {
            get { return StartConvBtn.Disabled; }
            set { StartConvBtn.Disabled = value; }
        }

        /// <summary>暂停转换按钮</summary>
        private BtnBmp PauseConvBtn = new BtnBmp();

        /// <summary>换肤：暂停转换图片</summary>
        public Bitmap PauseConvNormal
        {
            get { return PauseConvBtn.Normal; }
            set { PauseConvBtn.Normal = value; }
        }

        /// <summary>换肤：暂停转换图片</summary>
        public Bitmap PauseConvMouseOn
        {
            get { return PauseConvBtn.MouseOn; }
            set { PauseConvBtn.MouseOn = value; }
        }

        /// <summary>换肤：暂停转换图片</summary>
        public Bitmap PauseConvMouseDown
        {
            get { return PauseConvBtn.MouseDown; }
            set { PauseConvBtn.MouseDown = value; }
        }

        /// <summary>换肤：暂停转换图片</summary>
        public Bitmap PauseConvDisabled
        {
            get { return PauseConvBtn.Disabled; }
            set { PauseConvBtn.Disabled = value; }
        }

        /// <summary>向前按钮</summary>
        private BtnBmp LastBtn = new BtnBmp();

        /// <summary>换肤：向前图片</summary>
        public Bitmap LastNormal
        {
            get { return LastBtn.Normal; }
            set { LastBtn.Normal = value; }
        }

        /// <summary>换肤：向前鼠标进入图片</summary>
        public Bitmap LastMouseOn
        {
            get { return LastBtn.MouseOn; }
            set { LastBtn.MouseOn = value; }
        }

        /// <summary>换肤：向前鼠标点击图片</summary>
        public Bitmap LastMouseDown
        {
            get { return LastBtn.MouseDown; }
            set { LastBtn.MouseDown = value; }
        }

        /// <summary>换肤：向前鼠标不能操作时图片</summary>
        public Bitmap LastDisabled
        {
            get { return LastBtn.Disabled; }
            set { LastBtn.Disabled = value; }
        }

        /// <summary>向后按钮</summary>
        private BtnBmp NextBtn = new BtnBmp();

        /// <summary>换肤：向后常态图片</summary>
        public Bitmap NextNormal
        {
            get { return NextBtn.Normal; }
            set { NextBtn.Normal = value; }
        }

        /// <summary>换肤：向后鼠标激活图片</summary>
        public Bitmap NextMouseOn
        {
            get { return NextBtn.MouseOn; }
            set { NextBtn.MouseOn = value; }
        }

        /// <summary>换肤：向后鼠标点击图片</summary>
        public Bitmap NextMouseDown
        {
            get { return NextBtn.MouseDown; }
            set { NextBtn.MouseDown = value; }
        }

        /// <summary>换肤：向后鼠标不可用图片</summary>
        public Bitmap NextDisabled
        {
            get { return NextBtn.Disabled; }
            set { NextBtn.Disabled = value; }
        }

        /// <summary>删除按钮</summary>
        private BtnBmp DeleteBtn = new BtnBmp();

        /// <summary>换肤：删除常态图片</summary>
        public Bitmap DeleteNormal
        {
            get { return DeleteBtn.Normal; }
            set { DeleteBtn.Normal = value; }
        }

        /// <summary>换肤：删除鼠标激活状态图片</summary>
        public Bitmap DeleteMouseOn
        {
            get { return DeleteBtn.MouseOn; }
            set { DeleteBtn.MouseOn = value; }
        }

        /// <summary>换肤：删除鼠标按下图片</summary>
        public Bitmap DeleteMouseDown
        {
            get { return DeleteBtn.MouseDown; }
            set { DeleteBtn.MouseDown = value; }
        }

        /// <summary>换肤：删除鼠标不可用图片</summary>
        public Bitmap DeleteDisabled
        {
            get { return DeleteBtn.Disabled; }
            set { DeleteBtn.Disabled = value; }
        }
        #endregion

        #endregion

        #region 列表
        //Item 项处理相关代理
        public delegate void ChangItemDel(Object sender);       //触发列表选中
        /// <summary>
        /// IsNull is raised with false after AddItem, and with true whenever a delete or clear
        /// leaves ItemList empty.
        /// </summary>
        public delegate void IsNullDel(bool sender);            //触发列表是否为空
        private IContainer components = null;
        /// <summary>
        /// Holds all rows in screen order, hidden children of closed groups included. Layout is
        /// never recomputed from this list, so every reorder must also shift the Top of each row
        /// whose visible slot changed.
        /// </summary>
        public List<PlayListItem> ItemList = new List<PlayListItem>();              //父子列表项
        /// <summary>
        /// Scratch list of rows displaced by one slot during a move, so their Top can be shifted
        /// after ItemList has been rewritten. Each user clears it first.
        /// </summary>
        private List<PlayListItem> TempViewItemList = new List<PlayListItem>();     //父下级列表项 /移动子列表项记录
        /// <summary>
        /// Second scratch list for rows displaced by a different amount than those in
        /// TempViewItemList. An example is two slots, when a new group header and the dragged row
        /// both land above them.
        /// </summary>
        private List<PlayListItem> TempViewItemListB = new List<PlayListItem>();    //子下级列表项
        /// <summary>
        /// Currently selected row. Paths that change it first clear Selected on the old row and
        /// invalidate it. ItemProgress and ConItem need it to be non-null.
        /// </summary>
        public PlayListItem SelItem = null;                                         //选中项
        //为拖动操作而增加
        private enum TDropState
        {
            /// <summary>
            /// hsNone when idle, hsDragStart from a press until the first real move, and hsDragging
            /// once the floating copy of the row exists.
            /// </summary>
            hsNone = 0,
            hsDragging = 1,
            hsDragStart = 2
        }
        /// <summary>
        /// Only Moudrp acts on this value, and MouUp resets it, so each drag has to begin with a
        /// fresh press.
        /// </summary>
        private TDropState DropState = TDropState.hsNone;
        /// <summary>
        /// Borderless, half-transparent form that follows the pointer with a snapshot of the
        /// dragged row. Moudrp creates it and MouUp closes it.
        /// </summary>
        private Form DragForm = null;
        /// <summary>
        /// PictureBox inside DragForm that shows the row snapshot. Its Anchor is switched while the
        /// ghost is clipped at the list's top or bottom edge.
        /// </summary>
        public System.Windows.Forms.PictureBox TempPic = null;
        /// <summary>
        /// Screen point of the last press. Moudrp ignores one move reported at exactly this point
        /// and then resets it to the origin.
        /// </summary>
        private Point OldPoint = new Point(0, 0);
        /// <summary>
        /// Target index in ItemList chosen by Moudrp; -1 means no drop target. For the top and
        /// middle zones it is the hovered row's index, and for the bottom zone that index plus one.
        /// </summary>
        private int InsertId = -1;
        /// <summary>
        /// Row under the pointer during a drag, never the dragged row itself. InsertItem reads it
        /// to decide the dragged row's new parent.
        /// </summary>
        private PlayListItem MouseOnItem = null;
        /// <summary>
        /// Holds the dragged row after a middle-zone drop creates a group; MoveItemB holds the
        /// target row in the downward case. Both are only brought to front and repositioned inside
        /// InsertItem.
        /// </summary>
        private PlayListItem MoveItem = null;
        private PlayListItem MoveItemB = null;
        private bool IsMovedOut = false;
        /// <summary>
        /// True when the pointer is in the top half of a group header, meaning the drop goes above
        /// the group rather than into it or after it.
        /// </summary>
        private bool GroupUp;
        /// <summary>
        /// True when the pointer is in the middle third of a plain row. InsertItem then builds a
        /// new group from the dragged row and the hovered row instead of reordering.
        /// </summary>
        private bool MouIsMid;

        /// <summary>
        /// While true, the mouse handlers for selecting and dragging return at once, so the list
        /// cannot be reordered during a conversion. EndConverter clears it; nothing in this class
        /// sets it to true, which is left to callers.
        /// </summary>
        private Boolean converting;
        public Boolean Converting
        {
            get { return converting; }
            set { converting = value; }
        }

        /// <summary>
        /// 播放列表控件
        /// </summary>
        public PlayListView()
        {
            // Child controls are created first. The styles below make the control paint through a
            // back buffer, repaint fully on resize and skip background erasing, so rows that move
            // do not flicker.
            InitializeComponent();

            //设置双缓存
            this.SetStyle(ControlStyles.ResizeRedraw
                | ControlStyles.DoubleBuffer, true);
            //设置绘制双缓存
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            //设置绘画类型
            this.SetStyle(ControlStyles.UserPaint, true);
            //忽略 WM_ERASEBKGND 消息,必须设置 UserPaint 为 true 才可生效
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Rows become children in Controls because their Parent is set to this control, so
            // base.Dispose disposes them along with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the two designer children and scrolling. AutoScroll makes the control scroll its
        /// rows, which is why row Top and Left are offset by the scroll values elsewhere. Only
        /// panel1 is added to Controls here; rows join later through their Parent.
        /// </summary>
        private void InitializeComponent()
        {
            this.proFiles1 = new ProFile.Controls.ProFiles();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // proFiles1
            // 
            this.proFiles1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.proFiles1.Name = "proFiles1";
            this.proFiles1.Padding = new System.Windows.Forms.Padding(0);
            this.proFiles1.ProIconXMLPath = "";
            this.proFiles1.ProMainXMLPath = "";
            this.proFiles1.ProSubXMLPath = "";
            this.proFiles1.Size = new System.Drawing.Size(500, 450);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel1.Location = new System.Drawing.Point(115, 73);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 8);
            this.panel1.TabIndex = 1;
            this.panel1.Visible = false;
            // 
            // PlayListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "PlayListView";
            this.Size = new System.Drawing.Size(537, 310);
            this.Load += new System.EventHandler(this.PlayListView_Load);
            this.ResumeLayout(false);
        }

        #region Item触发代理[选中JTEM项,空]

        /// <summary>
        /// LenmList改变
        /// </summary>
        public event ChangItemDel ChangItem;

        /// <summary>
        /// LenmList为空
        /// </summary>
        public event IsNullDel IsNull;

        /// <summary>
        /// 增加列表项
        /// </summary>
        /// <param name="PFileInfo">视频文件信息结构指针</param>
        public void AddItem(int TypeId, IntPtr PFileInfo)
        {
            // Any exception while building the row is caught and shown in a message box with the
            // full exception text; the caller gets no error back.
            try
            {
                PlayListItem tempItem = new PlayListItem(this);
                tempItem.FileInforP = PFileInfo;
                tempItem.Left = 6;
                // Only visible rows take space, so hidden children of closed groups are not
                // counted when finding the slot below the last row.
                int icount = 0;
                //获取记录条数
                foreach (PlayListItem T in ItemList)
                {
                    if (T.Visible) icount++;
                }
                //处理位置
                tempItem.Top = icount * (tempItem.Height + tempItem.BetwHeight) + tempItem.BetwHeight - this.VerticalScroll.Value;
                // The new row goes one pitch below the last visible row. If its bottom would pass
                // the control's height, every row is narrowed for the coming scroll bar. Example
                // with Height 50 and BetwHeight 4 (pitch 54) and 3 visible rows: Top = 3*54 + 4 =
                // 166 minus the scroll offset. Its bottom is then 216, so in a 200-pixel-high
                // control the first branch runs and the row gets Width - 29.
                if (icount * (tempItem.Height + tempItem.BetwHeight) + tempItem.BetwHeight + tempItem.Height > this.Height)
                {
                    ChangAllItemWidth();
                    tempItem.Width = this.Width - 12 - 17;
                }
                else
                    tempItem.Width = this.Width - 12;

                // Plain rows get handlers for drag, move, delete, setup, stop and thumbnail events
                // but no DoubleClick; only group headers toggle open and closed.
                tempItem.MouseDown += ListItem_MouseDown;
                tempItem.Moudrp += ListItem_Moudrp;
                tempItem.MouDown += ListItem_MouDown;
                tempItem.MouUp += ListItem_MouUp;
                tempItem.LastClick += ListItem_LastClick;
                tempItem.NextClick += ListItem_NextClick;
                tempItem.DelClick += ListItem_DelClick;
                tempItem.MouseEnter += ListItem_MouseEnter;
                tempItem.SetupClick += ListItem_SetupClick;
                tempItem.ConStopClick += ListItem_ConStopClick;
                tempItem.ThumImageChange += ListItem_ThumImageChange;

                // PFileInfo must point at a valid UPubRecord.InputFileInfo. The structure is
                // copied out here, while the raw pointer stays in FileInforP and is later handed
                // to clip and split rows made from this one.
                UPubRecord.InputFileInfo inputInfor = (UPubRecord.InputFileInfo)Marshal.PtrToStructure(PFileInfo, typeof(UPubRecord.InputFileInfo));
                tempItem.Parent = this;
                tempItem.VideoConverterTypeId = TypeId;
                tempItem.AudioType = "Acc-X2";
                // VideoInName and VideoName both start as the file name without its extension.
                // VideoName is the key ConItem and ConItemFinish match on, so two files with the
                // same base name are treated together there.
                tempItem.VideoInName = Path.GetFileNameWithoutExtension(inputInfor.filename);
                tempItem.VideoName = Path.GetFileNameWithoutExtension(inputInfor.filename);
                // EndTime is set to the full length and StartTime is not set here, so
                // GetSumChildTime counts EndTime - StartTime for this row if it later joins a
                // group.
                tempItem.VideoTimeLength = inputInfor.iTotalTime;
                tempItem.VideoSize = new Rectangle(0, 0, inputInfor.frameWidth, inputInfor.frameHeight);
                tempItem.VideoCapacity = 300;
                tempItem.ThumImage = null;
                tempItem.EndTime = inputInfor.iTotalTime;

                // Selection moves to the new row. ChangItem fires before the row is marked
                // Selected and before it is added to ItemList, so a listener receives it as the
                // sender but cannot yet find it in the list.
                if (SelItem != null)
                {
                    SelItem.Selected = false;
                    SelItem.Invalidate();
                }
                SelItem = tempItem;
                if (ChangItem != null) ChangItem(tempItem);

                tempItem.Selected = true;
                SelItem.Invalidate();
                // The row is appended last, matching the Top computed above from the visible
                // count.
                ItemList.Add(tempItem);
                if (IsNull != null) IsNull(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("增加时" + ex.ToString());
            }
        }

        /// <summary>
        /// 视频图片更改触发事件
        /// </summary>
        public event EventHandler ThumImageChange;
        /// <summary>
        /// Passes a row's thumbnail change on to listeners of this control, with the row as sender.
        /// </summary>
        private void ListItem_ThumImageChange(object sender, EventArgs e)
        {
            if (ThumImageChange != null) ThumImageChange(sender, EventArgs.Empty);
        }

        /// <summary>
        /// 点击转换停止按钮
        /// </summary>
        /// <param name="sender"></param>
        private void ListItem_ConStopClick(object sender)
        {
            // Only raises the shared stop flag in UPubRecord; no row state or Converting flag is
            // changed here.
            UPubRecord.G_NConvertTaskStopSign = 1;
        }

        /// <summary>
        /// 点击高级设置按钮
        /// </summary>
        /// <param name="sender"></param>
        private void ListItem_SetupClick(object sender)
        {
            // Opens the settings dialog for the clicked row with that row's own config and type.
            // OK stores the dialog's config on that row only. Yes copies the row's type id and the
            // dialog's items to every other row.
            PlayListItem changpanel = (PlayListItem)sender;
            SettingForm st = new SettingForm(changpanel.CusConfig, changpanel.TypeC);
            st.CustPro = changpanel.CustPro;
            DialogResult dr = st.ShowDialog();
            if (dr == DialogResult.OK)
            {
                changpanel.CusConfig = st.CusSetConfig;
            }

            if (dr == DialogResult.Yes)
            {
                foreach (PlayListItem T in ItemList)
                {
                    if (T == changpanel) continue;
                    T.VideoConverterTypeId = changpanel.VideoConverterTypeId;
                    // Each other row's list is cleared and refilled item by item, so every row
                    // keeps its own list instead of sharing the dialog's list.
                    T.CusConfig.Clear();
                    foreach (ProFile.Controls.ProfilesForm.TagConfigItem ti in st.CusSetConfig)
                    {
                        T.CusConfig.Add(ti);
                    }
                }
            }
        }

        /// <summary>
        /// 鼠标进入上，下按钮可用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListItem_MouseEnter(object sender, EventArgs e)
        {
            // Enables the move arrows of plain rows by position. Next moves a row up and reads the
            // row before it, and Last moves it down and reads the row after it. So index 0
            // disables Next and the last index disables Last; group headers are skipped.
            PlayListItem Item = (PlayListItem)sender;
            if (!Item.IsItemGroup)
            {
                int Cuindex = ItemList.IndexOf(Item);
                if (Cuindex == 0)
                {
                    Item.IsRectNextBtnEn = false;
                }
                else
                {
                    Item.IsRectNextBtnEn = true;
                }

                if (Cuindex == ItemList.Count - 1)
                {
                    Item.IsRectLastBtnEn = false;
                }
                else
                {
                    Item.IsRectLastBtnEn = true;
                }
            }
        }

        /// <summary>
        /// 列表项删除按钮
        /// </summary>
        /// <param name="sender"></param>
        private void ListItem_DelClick(object sender)
        {
            PlayListItem DelItem = (PlayListItem)sender;
            // The index is taken before removal, so after Remove the rows from this index on are
            // the ones that were below the deleted row.
            int Cuindex = ItemList.IndexOf(DelItem);
            if (!DelItem.IsItemGroup)
            {
                // Top-level plain row: it is removed and disposed, and each following row rises by
                // one pitch.
                if (DelItem.NodeParent == null)
                {
                    ItemList.Remove(DelItem);
                    DelItem.Dispose();
                    for (int i = Cuindex; i < ItemList.Count; i++)
                    {
                        ItemList[i].Top -= DelItem.Height + DelItem.BetwHeight;
                    }
                }
                else
                {
                    // Child row: after it is removed, a non-clip group left with no children is
                    // removed as well. A clip parent is kept even when it is emptied, and only
                    // loses its group flags.
                    PlayListItem TempParent = DelItem.NodeParent;
                    bool isclipitem = TempParent.ClipItem;
                    int childIndex = ItemList.IndexOf(DelItem);
                    ItemList.Remove(DelItem);
                    DelItem.Dispose();

                    // Example: a group header at index 2 whose only child is at 3 (Cuindex 3).
                    // Both are removed and the row that slides into index 2 is made top-level at
                    // Left 6. The loop from Cuindex - 1 = 2 then lifts every remaining row by two
                    // pitches, one for the child and one for the header.
                    if (ParentIsNull(TempParent) && !TempParent.ClipItem)
                    {
                        int parentIndex = ItemList.IndexOf(TempParent);
                        ItemList.Remove(TempParent);
                        TempParent.Dispose();
                        // Returns when no row follows the removed header; the width refresh at the
                        // end of the method is not reached on this path.
                        if (ItemList.Count == 0 || parentIndex >= ItemList.Count) return;
                        ItemList[parentIndex].NodeParent = null;
                        ItemList[parentIndex].Left = 6;
                        // When the deleted child was not directly under its header, the row now in
                        // the header's slot rises one extra pitch.
                        if (childIndex - parentIndex > 1)
                            ItemList[parentIndex].Top -= DelItem.Height + DelItem.BetwHeight;
                        for (int i = Cuindex - 1; i < ItemList.Count; i++)
                        {
                            ItemList[i].Top -= (DelItem.Height + DelItem.BetwHeight) * 2;
                        }
                    }
                    else
                    {
                        //判断如果是子剪列表项的子级
                        if (TempParent.ClipItem)
                        {
                            // A clip parent whose last clip child was removed becomes a plain row
                            // again.
                            if (ParentIsNull(TempParent))
                            {
                                TempParent.ClipItem = false;
                                TempParent.IsItemGroup = false;
                            }
                        }

                        // Otherwise only the deleted child's slot closes, and the following rows
                        // move up one pitch.
                        for (int i = Cuindex; i < ItemList.Count; i++)
                        {
                            ItemList[i].Top -= DelItem.Height + DelItem.BetwHeight;
                        }
                    }
                }
            }
            else
            {
                // Deleting a group header also deletes all its children. They are gathered first
                // because ItemList cannot be changed while a foreach walks it.
                List<PlayListItem> TempItemList = new List<PlayListItem>();
                bool isOpened = false;
                if (DelItem.IsGroupOpen)
                {
                    isOpened = true;
                }
                int childCount = 0;
                foreach (PlayListItem T in ItemList)
                {
                    if (T.NodeParent == DelItem)
                    {
                        TempItemList.Add(T);
                        childCount++;
                    }
                }
                foreach (PlayListItem T in TempItemList)
                {
                    ItemList.Remove(T);
                    T.Dispose();
                }
                ItemList.Remove(DelItem);
                DelItem.Dispose();
                // An open group occupied childCount + 1 slots, and a closed one only the header's
                // slot. Example with pitch 54: an open group of 3 children lifts later rows by
                // 4*54 = 216, and a closed one by 54.
                for (int i = Cuindex; i < ItemList.Count; i++)
                {
                    if (isOpened)
                    {
                        ItemList[i].Top -= (DelItem.Height + DelItem.BetwHeight) * (childCount + 1);
                    }
                    else
                    {
                        ItemList[i].Top -= DelItem.Height + DelItem.BetwHeight;
                    }
                }
            }

            // IsNull(true) is raised only when this deletion emptied the list.
            if (ItemList.Count == 0)
            {
                if (IsNull != null) IsNull(true);
            }

            // Widths are recomputed from the real scroll bar state, which may have gone away after
            // rows were removed.
            ChangAllItemWidth(false);
        }

        /// <summary>
        /// 列表项向后按钮
        /// </summary>
        /// <param name="sender"></param>
        private void ListItem_NextClick(object sender)
        {
            // Moves a row up one place (the arrow named Next). The row above must exist, which is
            // why ListItem_MouseEnter disables this arrow at index 0. Nothing moves when the row
            // above is a clip parent.
            PlayListItem NextItem = (PlayListItem)sender;
            int Cuindex = ItemList.IndexOf(NextItem);
            PlayListItem TempBackPan = ItemList[Cuindex - 1];           //上一个列表项
            if (TempBackPan.ClipItem) return;
            // For a top-level row, a child above it is replaced by that child's group header, so
            // the row jumps over the whole group instead of entering it.
            if (NextItem.NodeParent == null)                            //当列表项没有父级的情况
            {
                //当上一个列表项有父级时取其父级
                if (!TempBackPan.IsItemGroup && TempBackPan.NodeParent != null) TempBackPan = TempBackPan.NodeParent;
                {
                    // Plain row above: the two list slots are swapped, and each row's Top moves by
                    // one pitch.
                    if (!TempBackPan.IsItemGroup)
                    {
                        ItemList[Cuindex] = TempBackPan;
                        TempBackPan.Top += TempBackPan.Height + NextItem.BetwHeight;
                        ItemList[Cuindex - 1] = NextItem;
                        NextItem.Top -= NextItem.Height + NextItem.BetwHeight;
                    }
                    else//当上一个列表项为父级的情况
                    {
                        // Group above: the header and its TempCount children each move down one
                        // slot, and the row takes the header's old slot. Example: header at 2,
                        // children at 3 and 4, row at 5. The loop copies slot 4 to 5, 3 to 4 and 2
                        // to 3, then index 2 gets the row.
                        int TempCount = GetGroupCount(TempBackPan);
                        for (int i = Cuindex; i > Cuindex - (TempCount + 1); i--)
                        {
                            ItemList[i] = ItemList[i - 1];
                            ItemList[i].Top += TempBackPan.Height + NextItem.BetwHeight;
                        }
                        ItemList[Cuindex - (TempCount + 1)] = NextItem;

                        // The row rises past the header and its children only when they are shown;
                        // a closed group occupies one pitch.
                        if (TempBackPan.IsItemGroup && TempBackPan.IsGroupOpen)
                        {
                            NextItem.Top -= (NextItem.Height + NextItem.BetwHeight) * (TempCount + 1);
                        }
                        else
                        {
                            NextItem.Top -= NextItem.Height + NextItem.BetwHeight;
                        }
                    }
                }
            }
            else//有父级列表项的情况
            {
                // Child row: it swaps with the row above. If that row was its group header, the
                // row leaves the group and becomes a top-level row above the header.
                PlayListItem TempPa = NextItem.NodeParent;
                ItemList[Cuindex] = TempBackPan;
                TempBackPan.Top += TempBackPan.Height + NextItem.BetwHeight;
                ItemList[Cuindex - 1] = NextItem;
                NextItem.Top -= NextItem.Height + NextItem.BetwHeight;
                //当上一个是父级的情况
                if (TempBackPan.IsItemGroup)
                {
                    NextItem.Left = 6;
                    NextItem.Width = this.Width - 12 - 17;
                    NextItem.NodeParent = null;
                }

                // If the old group has no children left, its header is removed and the following
                // rows close the gap by one pitch.
                if (ParentIsNull(TempPa))
                {
                    ItemList.Remove(TempPa);
                    TempPa.Dispose();
                    for (int i = Cuindex; i < ItemList.Count; i++)
                    {
                        ItemList[i].Top -= NextItem.Height + NextItem.BetwHeight;
                    }
                }
                ChangAllItemWidth(false);
            }
        }
        /// <summary>
        /// 列表项向前按钮
        /// </summary>
        /// <param name="sender"></param>
        private void ListItem_LastClick(object sender)
        {
            // Moves a row down one place (the arrow named Last). The row after it must exist;
            // ListItem_MouseEnter disables this arrow at the last index, where ItemList[Cuindex +
            // 1] would be out of range. A clip parent below blocks the move.
            PlayListItem LastItem = (PlayListItem)sender;
            int Cuindex = ItemList.IndexOf(LastItem);
            PlayListItem TempNextPan = ItemList[Cuindex + 1];           //下一个列表项
            if (TempNextPan.ClipItem) return;

            if (LastItem.NodeParent == null)                            //当列表项没有父级的情况
            {
                //当下一个列表项不是父级的情况
                if (!TempNextPan.IsItemGroup)
                {
                    // Plain row below: the slots and Tops are swapped.
                    ItemList[Cuindex] = TempNextPan;
                    TempNextPan.Top -= TempNextPan.Height + LastItem.BetwHeight;
                    ItemList[Cuindex + 1] = LastItem;
                    LastItem.Top += LastItem.Height + LastItem.BetwHeight;
                }
                //当下一个列表项是父级的情况
                else
                {
                    // Group below: the header and its children each move up one slot and the row
                    // lands after the last child. The row drops (TempCount + 1) pitches when the
                    // group is open, or one pitch when it is closed.
                    int TempCount = GetGroupCount(TempNextPan);
                    for (int i = Cuindex; i < Cuindex + TempCount + 1; i++)
                    {
                        ItemList[i] = ItemList[i + 1];
                        ItemList[i].Top -= TempNextPan.Height + LastItem.BetwHeight;
                    }
                    ItemList[Cuindex + TempCount + 1] = LastItem;
                    if (TempNextPan.IsItemGroup && TempNextPan.IsGroupOpen)//当父级开
                    {
                        LastItem.Top += (LastItem.Height + LastItem.BetwHeight) * (TempCount + 1);
                    }
                    else
                    {
                        LastItem.Top += LastItem.Height + LastItem.BetwHeight;
                    }
                }
            }
            else//有父级列表项的情况
            {
                // Child row: it stays a child unless the next row is top-level or a group header.
                // In those cases it becomes top-level at Left 6.
                PlayListItem TempPa = LastItem.NodeParent;

                //当下一个不是父级的列表项的情况
                if (!TempNextPan.IsItemGroup)
                {
                    ItemList[Cuindex] = TempNextPan;
                    TempNextPan.Top -= TempNextPan.Height + LastItem.BetwHeight;
                    ItemList[Cuindex + 1] = LastItem;
                    LastItem.Top += LastItem.Height + LastItem.BetwHeight;
                    if (TempNextPan.NodeParent == null)
                    {
                        LastItem.Left = 6;
                        LastItem.Width = this.Width - 12 - 17;
                        LastItem.NodeParent = null;
                    }
                }
                else
                {
                    int TempCount = GetGroupCount(TempNextPan);
                    for (int i = Cuindex; i < Cuindex + TempCount + 1; i++)
                    {
                        ItemList[i] = ItemList[i + 1];
                        ItemList[i].Top -= TempNextPan.Height + LastItem.BetwHeight;
                    }
                    ItemList[Cuindex + TempCount + 1] = LastItem;
                    if (TempNextPan.IsItemGroup && TempNextPan.IsGroupOpen)//当父级开
                    {
                        LastItem.Top += (LastItem.Height + LastItem.BetwHeight) * (TempCount + 1);
                    }
                    else
                    {
                        LastItem.Top += LastItem.Height + LastItem.BetwHeight;
                    }
                    LastItem.Left = 6;
                    LastItem.Width = this.Width - 12 - 17;
                    LastItem.NodeParent = null;
                }

                // An emptied old header is removed. Because the header stood above this row, the
                // lift starts one index earlier, at Cuindex - 1.
                if (ParentIsNull(TempPa))
                {
                    ItemList.Remove(TempPa);
                    TempPa.Dispose();
                    for (int i = Cuindex - 1; i < ItemList.Count; i++)
                    {
                        ItemList[i].Top -= LastItem.Height + LastItem.BetwHeight;
                    }
                }
                ChangAllItemWidth(false);
            }
        }
        /// <summary>
        /// 判断父级列表项是否还有子级
        /// </summary>
        /// <param name="tempItem"></param>
        /// <returns></returns>
        private bool ParentIsNull(PlayListItem tempItem)
        {
            // Returns true when no row in ItemList names tempItem as its parent, including rows
            // that were never headers; it scans the whole list on each call.
            int icount = 0;
            foreach (PlayListItem T in ItemList)
            {
                if (T.NodeParent == tempItem)
                {
                    icount++;
                }
            }
            if (icount == 0) return true;
            else return false;
        }

        /// <summary>
        /// 获取父级的子级数量
        /// </summary>
        /// <param name="TempItemB"></param>
        /// <returns></returns>
        private int GetGroupCount(PlayListItem TempItemB)
        {
            // Counts a header's children, hidden ones included. Callers use the count as the size
            // of the contiguous block that follows the header in ItemList.
            int Result = 0;
            foreach (PlayListItem T in ItemList)
            {
                if (T.NodeParent == TempItemB)
                {
                    Result++;
                }
            }
            return Result;
        }

        /// <summary>
        /// 列表Item按下
        /// </summary>
        private void ListItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Presses are ignored during a conversion. ChangItem fires only when the pressed row
            // differs from the current selection, and it fires before SelItem is updated.
            if (Converting) return;
            PlayListItem PI = (PlayListItem)sender;
            if (SelItem != null)
            {
                SelItem.Selected = false;
                SelItem.Invalidate();
            }
            if (ChangItem != null) if (SelItem != PI) ChangItem(PI);
            SelItem = PI;
            PI.Selected = true;
            PI.Invalidate();
        }

        /// <summary>
        /// 列表Item背景颜色框按下
        /// </summary>
        private void ListItem_BackPic_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same selection logic for a press on a row's background picture; the sender's Parent
            // must be a PlayListItem or the cast throws.
            System.Windows.Forms.PictureBox Pic = (PictureBox)sender;
            PlayListItem PI = (PlayListItem)Pic.Parent;
            if (SelItem != null)
            {
                SelItem.Selected = false;
                SelItem.Invalidate();
            }
            if (ChangItem != null) if (SelItem != PI) ChangItem(PI);     //因为文本透明背景控件上边不能使用MOUDOWN
            SelItem = PI;
            PI.Selected = true;
            PI.Invalidate();
        }
        #endregion

        #region ListViewItem拖动，扩框选处理部分

        private void PlayListView_Load(object sender, EventArgs e)
        {
            // The profile form gets its own Bitmap copies of the two resource images.
            proFiles1.Profilesform.MouOn = new Bitmap(VideoConVerterApp.Properties.Resources.MouOn);
            proFiles1.Profilesform.PitchOn = new Bitmap(VideoConVerterApp.Properties.Resources.PitchOn);
            // panel1 is stretched to the current width here; Moudrp narrows it again while the
            // scroll bar shows.
            proFiles1.Profilesform.SubClick += Profilesform_SubClick;
            panel1.Left = 0;
            panel1.Width = this.Width;
        }

        /// <summary>
        /// 选中配置信息并传递
        /// </summary>
        /// <param name="e"></param>
        private void Profilesform_SubClick(ProFile.Controls.ProfilesForm.ProfileIcon e)
        {
            // proFiles1.control must be the PlayListItem the profile was opened for; the chosen
            // icon's Id becomes that row's conversion type.
            PlayListItem pI = (PlayListItem)proFiles1.control;
            pI.VideoConverterTypeId = e.Id;
        }

        /// <summary>
        /// 列表双击
        /// </summary>
        private void ListItem_DoubleClick(object sender, EventArgs e)
        {
            // InsertId is reset so a double-click leaves no old drop target behind. Only group
            // headers react. Closing hides the children and lifts later rows, and opening shows
            // them and pushes later rows down.
            InsertId = -1;
            PlayListItem DoubleItem = (PlayListItem)sender;             //当前项
            //父级开关
            if (DoubleItem.IsItemGroup)
            {
                if (DoubleItem.IsGroupOpen)
                {
                    DoubleItem.IsGroupOpen = false;
                    int Result = 0;
                    int result = 0;
                    // One pass hides each child and counts the rows still visible. A child is
                    // checked after being hidden, so it is not counted in result.
                    foreach (PlayListItem T in ItemList)
                    {
                        if (T.NodeParent == DoubleItem)
                        {
                            T.Visible = false;
                            Result++;
                        }
                        if (T.Visible) result++;
                    }
                    //当是平铺的时候
                    if (result * (DoubleItem.Height + DoubleItem.BetwHeight) > this.Height)
                    {
                        // If the remaining visible rows still overflow the control's height, the
                        // rows keep the narrower scroll-bar width.
                        ChangAllItemWidth();
                    }
                    // Children sit right after the header, so index is the slot of the last child.
                    // Example: a header at 1 with 2 children and pitch 54 gives index 3, and rows
                    // from slot 4 on rise by 108.
                    int index = ItemList.IndexOf(DoubleItem) + Result;                      //下级项的终点
                    int move = Result * (DoubleItem.Height + DoubleItem.BetwHeight);        //下级项总高度
                    for (int i = index + 1; i < ItemList.Count; i++)
                    {
                        ItemList[i].Top -= move;
                    }
                }
                else
                {
                    DoubleItem.IsGroupOpen = true;
                    int Result = 0;
                    int Result2 = 0;
                    foreach (PlayListItem T in ItemList)
                    {
                        if (T.NodeParent == DoubleItem)
                        {
                            // BringToFront keeps the shown children above any overlapping rows.
                            T.BringToFront();
                            T.Visible = true;
                            Result++;
                        }
                    }
                    foreach (PlayListItem T in ItemList)
                    {
                        if (T.Visible) Result2++;
                    }
                    // When opening, all rows are narrowed for a scroll bar once more than five
                    // rows are visible. This is a count test, unlike the height test used when
                    // closing.
                    if (Result2 > 5)
                    {
                        ChangAllItemWidth();
                    }
                    // Same block arithmetic as closing, in the other direction: rows after the
                    // last child move down by Result pitches.
                    int index = ItemList.IndexOf(DoubleItem) + Result;
                    int move = Result * (DoubleItem.Height + DoubleItem.BetwHeight);
                    for (int i = index + 1; i < ItemList.Count; i++)
                    {
                        ItemList[i].Top += move;
                    }
                }
            }
        }

        /// <summary>
        /// 改变Item宽度
        /// </summary>
        private void ChangItemWidth()
        {
            // Sets the width of panel1 and of every row from the live scroll bar state. Top-level
            // rows lose 12 pixels and children 7 more, and all of them lose 17 more while the
            // vertical bar shows.
            foreach (PlayListItem pList in ItemList)
            {
                if (this.VerticalScroll.Visible)
                {
                    panel1.Width = this.Width - 17;
                    if (pList.NodeParent == null)
                        pList.Width = this.Width - 12 - 17;
                    else
                        pList.Width = this.Width - 12 - 17 - 7;
                }
                else
                {
                    panel1.Width = this.Width;
                    if (pList.NodeParent == null)
                        pList.Width = this.Width - 12;
                    else
                        pList.Width = this.Width - 12 - 7;
                }
            }
        }

        /// <summary>
        /// 按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="P"></param>
        private void ListItem_MouDown(object sender, System.Drawing.Point P)
        {
            // Starts a possible drag: it records the press point in screen coordinates, clears any
            // old target and enters hsDragStart. The row's Parent must be a PlayListView.
            if (Converting) return;
            InsertId = -1;
            OldPoint = P;
            PlayListItem Pan = (PlayListItem)sender;
            DropState = TDropState.hsDragStart;
            PlayListView PlayList = (PlayListView)Pan.Parent;
            FLastPosition = PlayList.PointToClient(P);
        }
        /// <summary>
        /// 鼠标放开
        /// </summary>
        private void ListItem_MouUp(object sender, System.Drawing.Point P)
        {
            // Ends any drag. The drop is applied only if a floating copy exists, the pointer is
            // over a row that is not a clip parent, and a target was chosen. The cursor must also
            // be Default, which Moudrp sets only while the pointer is inside the list.
            if (Converting) return;
            PlayListItem Pan = (PlayListItem)sender;
            DropState = TDropState.hsNone;

            if (DragForm != null && MouseOnItem != null && !MouseOnItem.ClipItem)
            {
                if (InsertId > -1 && this.Parent.Cursor == Cursors.Default)
                {
                    InsertItem(Pan, InsertId);
                }
                this.Parent.Cursor = Cursors.Default;
            }

            // The marker and floating copy are hidden and the cursor restored in every case,
            // including presses that never became drags.
            panel1.Visible = false;
            if (DragForm != null) DragForm.Close();
            this.Parent.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 插入显示位置
        /// </summary>
        /// <param name="TempPan">原来位置</param>
        /// <param name="InsertId">想要插入的位置</param>
        private void InsertItem(PlayListItem TempPan, int InsertId)
        {
            // Applies a drop of TempPan at InsertId. Outside the middle zone it reorders the list
            // and picks a new parent from MouseOnItem. In the middle zone it builds a new group
            // holding TempPan and the hovered row. It relies on MouUp having checked that
            // MouseOnItem is set.
            int oldId = ItemList.IndexOf(TempPan);
            //为父
            if (!MouIsMid)
            {
                #region 放的序列号大于移动的支情况

                // Upward move: the rows from InsertId up to TempPan's old slot shift down one
                // slot, and TempPan takes the target slot.
                if (oldId > InsertId)
                {
                    TempViewItemList.Clear();           //记录移动子级列表项
                    // The old parent is kept so that, afterwards, the code can check whether that
                    // group is left with a single child.
                    PlayListItem PaTemp = TempPan.NodeParent;
                    if (MouseOnItem != null && ItemList.Count != InsertId)
                    {
                        // IsMovedOut records that the moved row ended at top level. The old group
                        // is checked for collapse only in that case.
                        IsMovedOut = false;
                        //如果该列表项有父级的情况
                        if (MouseOnItem.NodeParent != null && MouseOnItem.NodeParent != TempPan.NodeParent && ItemList[InsertId].NodeParent != null)
                        {
                            // Dropping between two children of another group makes TempPan a child
                            // there. Its clip length is added to that group's EndTime and the row
                            // is indented.
                            TempPan.NodeParent = MouseOnItem.NodeParent;
                            TempPan.NodeParent.EndTime += TempPan.EndTime - TempPan.StartTime;
                            TempPan.NodeParent.Invalidate();
                            ChangItemWidth(TempPan);
                        }
                        //如果被放的列表项是父级
                        if (MouseOnItem.IsItemGroup)
                        {
                            // Dropped onto an open header, the row becomes that group's child;
                            // dropped onto a closed header, it stays top-level.
                            if (MouseOnItem.IsGroupOpen)
                            {
                                TempPan.NodeParent = MouseOnItem;
                                ChangItemWidth(TempPan);
                            }
                            else
                            {
                                TempPan.NodeParent = null;
                                IsMovedOut = true;
                                ChangItemWidth(TempPan, false);
                            }
                        }

                        // A top-level plain target, or the top half of a header, leaves the row
                        // top-level.
                        if ((MouseOnItem.NodeParent == null && !MouseOnItem.IsItemGroup) || (GroupUp && MouseOnItem.IsItemGroup))
                        {
                            TempPan.NodeParent = null;
                            IsMovedOut = true;
                            ChangItemWidth(TempPan, false);
                        }
                    }
                    //父级项子级项交换
                    if (MouseOnItem.IsItemGroup && !MouseOnItem.IsGroupOpen && !GroupUp)
                    {
                        int childCount = 0;
                        foreach (PlayListItem T in ItemList)
                        {
                            if (T.NodeParent == MouseOnItem) childCount++;
                        }
                        for (int i = oldId; i > InsertId + childCount; i--)
                        {
                            ItemList[i] = ItemList[i - 1];
                            TempViewItemList.Add(ItemList[i]);
                        }
                        ItemList[InsertId + childCount] = TempPan;
                    }
                    else
                    {
                        // Example: with rows 0 to 4, dragging row 4 to InsertId 1 makes slots 4, 3
                        // and 2 take rows 3, 2 and 1, and then slot 1 gets the dragged row.
                        for (int i = oldId; i > InsertId; i--)
                        {
                            ItemList[i] = ItemList[i - 1];
                            TempViewItemList.Add(ItemList[i]);
                        }
                        ItemList[InsertId] = TempPan;
                    }
                    // Each displaced row goes down one pitch. The dragged row rises by the total
                    // pitch of the visible displaced rows; for example, three visible rows with
                    // pitch 54 lift it 162.
                    foreach (PlayListItem pt in TempViewItemList)
                    {
                        pt.Top += pt.Height + pt.BetwHeight;
                    }
                    TempPan.Top -= SumItemMove(TempViewItemList);

                    InsertId = -1;
                    // If the old group now has exactly one child and the dragged row left it, the
                    // group is dissolved. The last child becomes top-level, the header leaves
                    // ItemList and is hidden, and every row from the header's slot on moves up one
                    // pitch.
                    int Temcount = 0;
                    foreach (PlayListItem T in ItemList)
                    {
                        if (T.NodeParent == PaTemp)
                            Temcount++;
                    }
                    if (Temcount == 1 && IsMovedOut)
                    {
                        foreach (PlayListItem T in ItemList)
                        {
                            if (T.NodeParent == PaTemp)
                            {
                                T.NodeParent = null;
                                T.Left = 6;
                            }
                        }
                        TempViewItemListB.Clear();
                        int groupIndex = ItemList.IndexOf(PaTemp);
                        ItemList.Remove(PaTemp);
                        PaTemp.Visible = false;
                        for (int i = groupIndex; i < ItemList.Count; i++)
                        {
                            TempViewItemListB.Add(ItemList[i]);
                        }
                        foreach (PlayListItem pt in TempViewItemListB)
                        {
                            pt.Top -= pt.Height + pt.BetwHeight;
                        }
                    }
                    // The width refresh picks up the parent changes made above.
                    ChangAllItemWidth(false);
                }
                #endregion

                #region 正常向下拖动

                else if (oldId < InsertId)
                {
                    // Downward move: InsertId is counted with TempPan still in place. So in the
                    // usual case the row ends at InsertId - 1, after each row between it and the
                    // target moves up one slot.
                    TempViewItemList.Clear();           //记录移动子级列表项
                    PlayListItem PaTemp = TempPan.NodeParent;
                    if (MouseOnItem != null)
                    {
                        IsMovedOut = false;
                        //如果该列表项有父级的情况
                        if (MouseOnItem.NodeParent != null && MouseOnItem.NodeParent != TempPan.NodeParent)
                        {
                            TempPan.NodeParent = MouseOnItem.NodeParent;
                            TempPan.NodeParent.EndTime += TempPan.EndTime - TempPan.StartTime;
                            TempPan.NodeParent.Invalidate();
                            ChangItemWidth(TempPan);
                        }
                        //如果被放的列表项是父级
                        if (MouseOnItem.IsItemGroup)
                        {
                            if (MouseOnItem.IsGroupOpen)
                            {
                                TempPan.NodeParent = MouseOnItem;
                                ChangItemWidth(TempPan);
                            }
                            else
                            {
                                TempPan.NodeParent = null;
                                IsMovedOut = true;
                                ChangItemWidth(TempPan, false);
                            }
                        }

                        // Besides the upward rules, a drop onto the last row, when that row is
                        // top-level, also keeps the dragged row top-level.
                        if (MouseOnItem.NodeParent == null && (!MouseOnItem.IsItemGroup || (GroupUp && MouseOnItem.IsItemGroup) || ItemList.IndexOf(MouseOnItem) == ItemList.Count - 1))
                        {
                            TempPan.NodeParent = null;
                            IsMovedOut = true;
                            ChangItemWidth(TempPan, false);
                        }
                    }
                    //父级项子级项交换
                    if (MouseOnItem.IsItemGroup && !MouseOnItem.IsGroupOpen && !GroupUp)
                    {
                        int childCount = 0;
                        foreach (PlayListItem T in ItemList)
                        {
                            if (T.NodeParent == MouseOnItem) childCount++;
                        }
                        // Below a closed header, the row lands after the header's hidden children,
                        // at InsertId + childCount - 1.
                        for (int i = oldId; i < InsertId + childCount - 1; i++)
                        {
                            ItemList[i] = ItemList[i + 1];
                            TempViewItemList.Add(ItemList[i]);
                        }
                        ItemList[InsertId + childCount - 1] = TempPan;
                    }
                    else
                    {
                        // Dropping onto the top half of a header directly below the row would
                        // leave it in place, so nothing is changed.
                        if (InsertId - oldId == 1 && GroupUp) return;
                        // Example: with rows 0 to 4, dragging row 1 to InsertId 4 makes slots 1
                        // and 2 take rows 2 and 3. Slot 3 then gets the dragged row, which drops
                        // two pitches.
                        for (int i = oldId; i < InsertId - 1; i++)
                        {
                            ItemList[i] = ItemList[i + 1];
                            TempViewItemList.Add(ItemList[i]);
                        }
                        ItemList[InsertId - 1] = TempPan;
                    }
                    foreach (PlayListItem pt in TempViewItemList)
                    {
                        pt.Top -= pt.Height + pt.BetwHeight;
                    }
                    TempPan.Top += SumItemMove(TempViewItemList);
                    InsertId = -1;
                    int Temcount = 0;
                    foreach (PlayListItem T in ItemList)
                    {
                        if (T.NodeParent == PaTemp)
                            Temcount++;
                    }
                    if (Temcount == 1 && IsMovedOut)
                    {
                        foreach (PlayListItem T in ItemList)
                        {
                            if (T.NodeParent == PaTemp)
                            {
                                T.NodeParent = null;
                                T.Left = 6;
                            }
                        }
                        TempViewItemListB.Clear();
                        int groupIndex = ItemList.IndexOf(PaTemp);
                        ItemList.Remove(PaTemp);
                        PaTemp.Visible = false;
                        for (int i = groupIndex; i < ItemList.Count; i++)
                        {
                            TempViewItemListB.Add(ItemList[i]);
                        }
                        foreach (PlayListItem pt in TempViewItemListB)
                        {
                            pt.Top -= pt.Height + pt.BetwHeight;
                        }
                    }

                    // The hover state is cleared after a downward drop.
                    MouseOnItem = null;

                    ChangAllItemWidth(false);
                    IsMovedOut = false;
                }
                #endregion
            }
            #region 为子差入情况

            else
            {
                //判断放入的为父级，不接受
                if (TempPan.NodeParent != null) return;
                // Middle-zone drop: only a top-level row can be grouped, and only onto a top-level
                // target. A new header is created at the target's position, holding the target and
                // the dragged row.
                PlayListItem InseItem = ItemList[InsertId];                                     //原位置
                //如果为父级的处理

                if (InseItem.NodeParent == null)
                {
                    #region 位置大于移动位置的情况

                    if (oldId > InsertId)
                    {
                        // Upward grouping creates the header TempPar, which answers both
                        // DoubleClick and OpenCloseGroup with the same open and close toggle.
                        PlayListItem TempPar = new PlayListItem(this);    //协助父级
                        TempPar.DoubleClick += ListItem_DoubleClick;
                        TempPar.MouseDown += ListItem_MouseDown;
                        TempPar.DelClick += ListItem_DelClick;
                        TempPar.SetupClick += ListItem_SetupClick;
                        TempPar.ConStopClick += ListItem_ConStopClick;
                        TempPar.IsItemGroup = true;
                        TempPar.OpenCloseGroup += ListItem_DoubleClick;
                        TempPar.Left = 6;
                        // With five or more rows in the list, all rows and the header get the
                        // narrower scroll-bar width.
                        if (ItemList.Count >= 5)
                        {
                            ChangAllItemWidth();
                            TempPar.Width = this.Width - 12 - 17;
                        }
                        else
                            TempPar.Width = this.Width - 12;
                        TempPar.Parent = this;
                        // A new header gets fixed type, audio, name, frame size and capacity
                        // values here; only its timing comes from its children.
                        TempPar.VideoConverterTypeId = 1003;
                        TempPar.AudioType = "Acc-X2";
                        TempPar.VideoInName = "My video";
                        TempPar.VideoName = "My video";
                        TempPar.VideoSize = new Rectangle(0, 0, 640, 480);
                        TempPar.VideoCapacity = 300;
                        TempPar.ThumImage = null;
                        // The header takes the target's Top, because it takes the target's slot.
                        TempPar.Top = ItemList[InsertId].Top;
                        InseItem.NodeParent = TempPar;
                        TempPan.NodeParent = TempPar;

                        // Both rows are now children, so the header's length is the sum of their
                        // clip lengths and its EndTime equals that sum.
                        TempPar.VideoTimeLength = GetSumChildTime(TempPar);
                        TempPar.StartTime = 0;
                        TempPar.EndTime = TempPar.VideoTimeLength;
                        // One empty slot is appended so the list can be rewritten from the end.
                        // Every index down to InsertId + 1 is refilled before InsertId gets the
                        // header.
                        ItemList.Add(null);
                        TempViewItemList.Clear();
                        TempViewItemListB.Clear();
                        if (oldId - InsertId > 1)
                        {
                            // The final order is header, target, dragged row, then the rows that
                            // stood between them, then the rest. Example: with A B C D E, dragging
                            // D (3) onto B (1) gives slot 5 E, slot 4 C, slot 3 D and slot 2 B.
                            // Slot 1 then gets the header, giving A, header, B, D, C, E.
                            for (int i = ItemList.Count - 1; i > InsertId; i--)
                            {
                                if (i > oldId + 1)
                                {
                                    ItemList[i] = ItemList[i - 1];
                                    TempViewItemList.Add(ItemList[i]);
                                }
                                else if (i - 2 == InsertId)
                                {
                                    ItemList[i] = TempPan;
                                    MoveItem = ItemList[i];
                                    MoveItem.BringToFront();
                                }
                                else if (i - 1 == InsertId)
                                {
                                    ItemList[i] = ItemList[InsertId];
                                    TempViewItemList.Add(ItemList[i]);
                                }
                                else
                                {
                                    ItemList[i] = ItemList[i - 2];
                                    TempViewItemListB.Add(ItemList[i]);
                                }
                            }
                            // Rows that stood between the target and the dragged row move two
                            // slots down, since the header and the dragged row now come before
                            // them. Rows in TempViewItemList move one slot.
                            foreach (PlayListItem pt in TempViewItemListB)
                            {
                                pt.Top += (pt.Height + pt.BetwHeight) * 2;
                            }
                            // The dragged row ends at InsertId + 2. With k rows between, it rises
                            // k - 1 pitches, so with one row between, as in the example above, it
                            // stays where it was.
                            if (TempViewItemListB.Count > 1) MoveItem.Top -= SumItemMove(TempViewItemListB) - (MoveItem.Height + MoveItem.BetwHeight);
                            else MoveItem.Top = MoveItem.Top;

                            foreach (PlayListItem pt in TempViewItemList)
                            {
                                pt.Top += pt.Height + pt.BetwHeight;
                            }

                            // Both new children are indented at 44 and narrowed.
                            ChangItemWidth(InseItem, true);
                            ChangItemWidth(MoveItem, true);
                        }
                        else
                        {
                            // Adjacent case: every row from the target on moves down one slot, so
                            // the order becomes header, target, dragged row. Rows that became
                            // children of the header are indented.
                            for (int i = ItemList.Count - 1; i > InsertId; i--)
                            {
                                ItemList[i] = ItemList[i - 1];
                                TempViewItemList.Add(ItemList[i]);
                            }
                            foreach (PlayListItem pt in TempViewItemList)
                            {
                                pt.Top += pt.Height + pt.BetwHeight;
                                if (pt.NodeParent == TempPar)
                                {
                                    ChangItemWidth(pt, true);
                                }
                            }
                        }
                        ItemList[InsertId] = TempPar;
                    }
                    #endregion
                    #region 位置小于移动位置的情况

                    if (oldId < InsertId)
                    {
                        // Downward grouping: the dragged row leaves its slot above, so the target
                        // moves up one slot. The header takes the slot just above the target and
                        // borrows its Top.
                        PlayListItem TempPar = new PlayListItem(this);    //协助父级
                        TempPar.DoubleClick += ListItem_DoubleClick;
                        TempPar.MouseDown += ListItem_MouseDown;
                        TempPar.DelClick += ListItem_DelClick;
                        TempPar.SetupClick += ListItem_SetupClick;
                        TempPar.ConStopClick += ListItem_ConStopClick;
                        TempPar.IsItemGroup = true;
                        TempPar.OpenCloseGroup += ListItem_DoubleClick;
                        TempPar.Left = 6;
                        if (ItemList.Count >= 5)
                        {
                            ChangAllItemWidth();
                            TempPar.Width = this.Width - 12 - 17;
                        }
                        else
                            TempPar.Width = this.Width - 12;
                        TempPar.Parent = this;
                        TempPar.VideoConverterTypeId = 1003;
                        TempPar.AudioType = "Acc-X2";
                        TempPar.VideoInName = "My video";
                        TempPar.VideoName = "My video";
                        TempPar.VideoSize = new Rectangle(0, 0, 640, 480);
                        TempPar.VideoCapacity = 300;
                        TempPar.ThumImage = null;

                        TempPar.Top = ItemList[InsertId - 1].Top;
                        InseItem.NodeParent = TempPar;
                        TempPan.NodeParent = TempPar;
                        TempPar.VideoTimeLength = GetSumChildTime(TempPar);
                        TempPar.StartTime = 0;
                        TempPar.EndTime = TempPar.VideoTimeLength;
                        TempViewItemList.Clear();
                        TempViewItemListB.Clear();
                        PlayListItem tempPanB = TempPan;


                        // Non-adjacent case: after the dragged row is removed, the header is
                        // inserted at the target's new index and the dragged row right after the
                        // target. This gives header, target, dragged row.
                        if (InsertId - oldId > 1)
                        {
                            ItemList.Remove(TempPan);
                            ItemList.Insert(InsertId - 1, TempPar);

                            ItemList.Insert(InsertId + 1, tempPanB);

                            // Rows between the old slot and the header move up one pitch; rows
                            // after the dragged row's new slot move down one pitch.
                            for (int i = oldId; i < ItemList.Count; i++)
                            {
                                if (i >= oldId && i < InsertId - 1)
                                {
                                    TempViewItemList.Add(ItemList[i]);
                                }
                                if (i > InsertId + 1)
                                {
                                    TempViewItemListB.Add(ItemList[i]);
                                }
                            }

                            foreach (PlayListItem pt in TempViewItemList)
                            {
                                pt.Top -= pt.Height + pt.BetwHeight;
                            }

                            MoveItem = tempPanB;
                            MoveItem.BringToFront();
                            // Example: with A B C D E, dragging B (1) onto D (3) gives A, C,
                            // header, D, B, E. C rises one pitch, and B drops past C plus two more
                            // pitches, three in all, from slot 1 to slot 4.
                            MoveItem.Top += SumItemMove(TempViewItemList) + (MoveItem.Height + MoveItem.BetwHeight) * 2;

                            foreach (PlayListItem pt in TempViewItemListB)
                            {
                                pt.Top += MoveItem.Height + pt.BetwHeight;
                            }

                            // The target, now at InsertId, is brought to front so it draws over
                            // any overlapping rows.
                            MoveItemB = ItemList[InsertId];
                            MoveItemB.BringToFront();
                            MoveItemB.Top = MoveItemB.Top;
                            ChangItemWidth(InseItem, true);
                            ChangItemWidth(TempPan, true);
                        }
                        else
                        {
                            // Adjacent case: inserting the header at the dragged row's own index
                            // gives header, dragged row, target, so here the dragged row becomes
                            // the first child. Every row after the header moves down one pitch.
                            TempPar.Top = ItemList[InsertId - 1].Top;
                            ItemList.Insert(InsertId - 1, TempPar);
                            for (int i = ItemList.Count - 1; i > InsertId - 1; i--)
                            {
                                TempViewItemList.Add(ItemList[i]);
                            }
                            foreach (PlayListItem pt in TempViewItemList)
                            {
                                pt.Top += pt.Height + pt.BetwHeight;
                                if (pt.NodeParent == TempPar)
                                {
                                    ChangItemWidth(pt, true);
                                }
                            }
                        }
                    }

                    #endregion
                }
            }
            #endregion
            // Listeners get the current selection after any drop that reaches this point, so they
            // can refresh after the reorder.
            if (ChangItem != null) ChangItem(SelItem);
        }

        /// <summary>
        /// 获取父级中所有子级的时间
        /// </summary>
        /// <param name="TempGroupPan"></param>
        /// <returns></returns>
        private int GetSumChildTime(PlayListItem TempGroupPan)
        {
            // Sums EndTime - StartTime over the header's children, hidden ones included; for
            // example, children spanning 0-30 and 10-25 give 45. Returns zero when there are none.
            int Result = 0;
            foreach (PlayListItem T in ItemList)
            {
                if (PlayListView.ReferenceEquals(T.NodeParent, TempGroupPan))
                {
                    Result += T.EndTime - T.StartTime;
                }
            }
            return Result;
        }

        /// <summary>
        /// 改变所有item宽度
        /// </summary>
        private void ChangAllItemWidth(bool withScroll = true)
        {
            // withScroll true narrows every row as if the vertical scroll bar were showing, for
            // callers that expect overflow before the bar appears. Top-level rows lose 12,
            // children lose 50 for their indent, and both lose 17 more with the bar.
            foreach (PlayListItem pList in ItemList)
            {
                if (this.VerticalScroll.Visible || withScroll)
                {
                    if (pList.NodeParent == null)
                    {
                        pList.Width = this.Width - 12 - 17;
                    }
                    else
                    {
                        pList.Width = this.Width - 50 - 17;
                    }
                }
                else
                {
                    if (pList.NodeParent == null)
                    {
                        pList.Width = this.Width - 12;
                    }
                    else
                    {
                        pList.Width = this.Width - 50;
                    }
                }
                // Each row is invalidated so it repaints at its new width.
                pList.Invalidate();
            }
        }

        /// <summary>
        /// 改变Item宽度
        /// </summary>
        /// <param name="TempItem"></param>
        private void ChangItemWidth(PlayListItem TempItem, bool deflate = true)
        {
            // Indents one row as a child (deflate true, Left 44) or returns it to top level (Left
            // 6). Left is offset by the horizontal scroll value because AutoScroll positions are
            // client coordinates that move with scrolling.
            if (deflate)
            {
                if (this.VerticalScroll.Visible)
                {
                    TempItem.Width = this.Width - 50 - 17;
                }
                else
                    TempItem.Width = this.Width - 50;

                TempItem.Left = 44 - this.HorizontalScroll.Value;
            }
            else
            {
                TempItem.Left = 6 - this.HorizontalScroll.Value;
                if (this.VerticalScroll.Visible)
                {
                    TempItem.Width = this.Width - 12 - 17;
                }
                else
                    TempItem.Width = this.Width - 12;
            }
        }
        /// <summary>
        /// 计算子级移动项
        /// </summary>
        /// <param name="TempViewItemListB"></param>
        /// <returns></returns>
        private int SumItemMove(List<PlayListItem> TempViewItemListB)
        {
            // Adds up the pitch of the visible rows in the list; hidden children of closed groups
            // add nothing. Example: three rows, one of them hidden, with pitch 54 give 108.
            int Result = 0;
            foreach (PlayListItem pt in TempViewItemListB)
            {
                if (pt.Visible)
                {
                    Result += pt.Height + pt.BetwHeight;
                }
            }
            return Result;
        }

        //为移动列表所增加
        private Point FLastPosition;
        /// <summary>
        /// 列表Item移动
        /// </summary>
        private void ListItem_Moudrp(object sender, Point P, System.Drawing.Image PanBmp
            , int xL, int yL)
        {
            // Handles each move reported by a pressed row. P is a screen point, PanBmp a snapshot
            // of the row, and xL and yL the grab offset inside the row.
            if (Converting) return;
            // The first move that repeats the press point is ignored once; OldPoint is then reset
            // so later moves are handled.
            if (P == OldPoint)
            {
                OldPoint = new Point(0, 0);
            }
            else
            {
                PlayListItem Pan = (PlayListItem)sender;            //判断是否为鼠标按下
                if (this.VerticalScroll.Visible) panel1.Width = this.Width - 17;
                else panel1.Width = this.Width;
                // The floating copy is made on the first real move after a press, and only for
                // plain rows, so group headers and clip parents cannot be dragged.
                if (DropState == TDropState.hsDragStart && !Pan.IsItemGroup && !Pan.ClipItem)
                {
                    //创建窗体
                    DragForm = new Form();
                    DragForm.FormBorderStyle = FormBorderStyle.None;        //无边框
                    DragForm.Size = new Size(Pan.Width, Pan.Height);        //窗体大小
                    DragForm.StartPosition = FormStartPosition.Manual;
                    // The ghost is placed so the grab point stays under the pointer.
                    DragForm.Location = new Point(P.X - xL, P.Y - yL);      //运动位置
                    //为增加图片，增加视图
                    TempPic = new System.Windows.Forms.PictureBox();
                    TempPic.Location = new Point(0, 0);
                    TempPic.Size = DragForm.Size;
                    TempPic.Image = PanBmp;
                    DragForm.Name = "dragform";
                    DragForm.Controls.Add(TempPic);

                    DragForm.ShowInTaskbar = false;     //不在任务栏显示
                    DragForm.Show();
                    // Opacity is applied after Show, so the ghost is drawn half transparent over
                    // the list.
                    DragForm.Opacity = 0.5;
                    DropState = TDropState.hsDragging;
                }
                //水平不可移动
                if (DropState == TDropState.hsDragging)
                {
                    // The marker is kept above the rows so it stays visible between them.
                    panel1.BringToFront();
                    Rectangle r = this.RectangleToScreen(this.ClientRectangle);
                    Rectangle a = Pan.RectangleToScreen(Pan.ClientRectangle);
                    // ap keeps the row's own screen X, so the ghost only follows the pointer
                    // vertically.
                    Point ap = new Point(a.Left, P.Y - yL);
                    //大小尺寸超过区域变小
                    if (!r.Contains(P))
                    {
                        // Outside the list, the ghost hides and the parent's cursor becomes No,
                        // which MouUp reads as a cancelled drop.
                        DragForm.Visible = false;
                        this.Parent.Cursor = Cursors.No;
                    }
                    else
                    {
                        DragForm.Visible = true;
                        this.Parent.Cursor = Cursors.Default;
                    }
                    // Near an edge, the ghost is cut down to its visible part. Example: a 50-pixel
                    // row whose ghost top is 20 pixels above the list is pinned to the list's top
                    // with height 30. Its picture is anchored to the bottom so the lower 30 pixels
                    // show.
                    if (ap.Y < r.Top)
                    {
                        TempPic.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
                        DragForm.Location = new Point(a.Left, r.Top);
                        DragForm.Height = Pan.Height - (r.Top - (P.Y - yL));
                    }
                    else if (ap.Y + Pan.Height > r.Bottom)
                    {
                        // At the bottom edge the same is done the other way: the height shrinks by
                        // the overhang and the picture stays anchored to the top.
                        TempPic.Anchor = System.Windows.Forms.AnchorStyles.Top;
                        DragForm.Location = new Point(a.Left, P.Y - yL);
                        DragForm.Height = Pan.Height - (P.Y - yL + Pan.Height - r.Bottom);
                    }
                    else
                    {
                        DragForm.Location = new Point(a.Left, P.Y - yL);
                        DragForm.Height = Pan.Height;
                    }
                    //显示插入前置标志
                    PlayListView PlayList = (PlayListView)Pan.Parent;
                    Point listPoint = PlayList.PointToClient(P);
                    // Finds the row under the pointer, skipping the dragged row. With no such row,
                    // InsertId keeps its last value.
                    MouseOnItem = GetListViewItem(listPoint, Pan);
                    if (MouseOnItem != null)
                    {
                        //创建父子级下上线段
                        Rectangle Top;
                        Rectangle Mid = new Rectangle(0, 0, 0, 0);
                        Rectangle Bottom;
                        //根据是否父级项创造线段
                        //非成组的分区
                        if (!MouseOnItem.IsItemGroup)
                        {
                            // A plain row splits into top, middle and bottom thirds, and the
                            // bottom zone's + 2 takes up pixels lost to integer division. Example
                            // with Height 50: each third is 16 pixels, so the top is 0-15, the
                            // middle 16-31, and the bottom starts at 32 with height 18.
                            Top = new Rectangle(0, 0, MouseOnItem.Width, MouseOnItem.Height / 3);
                            Mid = new Rectangle(0, MouseOnItem.Height / 3
                                , MouseOnItem.Width, MouseOnItem.Height / 3);
                            Bottom = new Rectangle(0, (MouseOnItem.Height / 3) * 2
                                , MouseOnItem.Width, ((MouseOnItem.Height / 3) + 2));
                        }
                        else//成组分区
                        {
                            // A group header has only halves. Mid stays an empty rectangle, which
                            // contains no point, so headers never get a middle-zone drop.
                            Top = new Rectangle(0, 0, MouseOnItem.Width, MouseOnItem.Height / 2);
                            Bottom = new Rectangle(0, MouseOnItem.Height / 2
                                , MouseOnItem.Width, (MouseOnItem.Height / 2));
                        }
                        //取得当前列表项坐标
                        Point itemPoint = MouseOnItem.PointToClient(P);
                        // Top zone: the target is the hovered row's index, and GroupUp records
                        // whether that row is a header.
                        if (Top.Contains(itemPoint))
                        {
                            //判断是否为父级项的上线
                            if (MouseOnItem.IsItemGroup) GroupUp = true;
                            else GroupUp = false;
                            MouIsMid = false;
                            // The marker is drawn above the hovered row unless the row above it is
                            // the dragged row, where the drop would move nothing; InsertId is
                            // still set.
                            if (ItemList.IndexOf(MouseOnItem) - 1 < 0)
                            {
                                InsertId = ItemList.IndexOf(MouseOnItem);
                                panel1.Top = MouseOnItem.Top - panel1.Height;
                                panel1.Visible = true;
                            }
                            else if (ItemList[ItemList.IndexOf(MouseOnItem) - 1] != Pan)
                            {
                                InsertId = ItemList.IndexOf(MouseOnItem);
                                panel1.Top = MouseOnItem.Top - panel1.Height;
                                panel1.Visible = true;
                            }
                            else
                            {
                                panel1.Visible = false;
                                InsertId = ItemList.IndexOf(MouseOnItem);
                            }

                        }
                        else if (Bottom.Contains(itemPoint))
                        {
                            // Bottom zone: the target is the slot after the hovered row. The
                            // marker is drawn at its bottom edge unless the next row is the
                            // dragged row.
                            MouIsMid = false;
                            if (MouseOnItem.IsItemGroup) GroupUp = false;
                            if (ItemList.IndexOf(MouseOnItem) + 1 > ItemList.Count - 1)
                            {
                                InsertId = ItemList.IndexOf(MouseOnItem) + 1;
                                panel1.Top = MouseOnItem.Bottom;
                                panel1.Visible = true;
                            }
                            else if (ItemList[ItemList.IndexOf(MouseOnItem) + 1] != Pan)
                            {

                                InsertId = ItemList.IndexOf(MouseOnItem) + 1;
                                panel1.Top = MouseOnItem.Bottom;
                                panel1.Visible = true;
                            }
                            else
                            {
                                InsertId = ItemList.IndexOf(MouseOnItem) + 1;
                                panel1.Visible = false;
                            }

                        }
                        //判断是否为列表项的中线
                        else if (Mid.Contains(itemPoint))
                        {
                            // Middle zone: no marker is shown, and InsertItem will group the
                            // dragged row with this one.
                            panel1.Visible = false;
                            if (MouseOnItem.IsItemGroup) GroupUp = false;
                            MouIsMid = true;
                            InsertId = ItemList.IndexOf(MouseOnItem);
                        }
                    }

                    FLastPosition = P;
                }
            }
        }

        #region 取得所选项

        /// <summary>
        /// 取项
        /// </summary>
        /// <param name="lP"></param>
        private PlayListItem GetListViewItem(Point lP, PlayListItem TempPan)
        {
            // Returns the first visible row other than TempPan whose area, mapped into this
            // control's client coordinates, contains lP; returns null when none does.
            foreach (PlayListItem PItem in ItemList)
            {
                if (PItem.Visible)
                {
                    Rectangle RPItem = PItem.RectangleToScreen(PItem.DisplayRectangle);
                    Rectangle RClPItem = this.RectangleToClient(RPItem);
                    if (RClPItem.Contains(lP))
                        if (PItem != TempPan) return PItem;
                }
            }
            return null;
        }
        #endregion

        #endregion

        /// <summary>
        /// 增加截取列表项
        /// </summary>
        /// <param name="NodeParent">父级列表项</param>
        /// <param name="VideoName">视频名称</param>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        public void AddClipItem(PlayListItem NodeParent, string VideoName, int StartTime, int EndTime, IntPtr FileInforP)
        {
            // Adds one clip child under NodeParent and turns it into an open clip group. The
            // DoubleClick toggle is attached only with the first child, so later calls do not add
            // a second handler that would toggle twice on each double-click.
            NodeParent.ClipItem = true;
            NodeParent.IsItemGroup = true;         //父级可展开
            NodeParent.IsGroupOpen = true;         //父级展开

            bool hasChild = false;
            foreach (PlayListItem tempItem in ItemList)
            {
                if (tempItem.NodeParent == NodeParent)
                {
                    hasChild = true;
                }
            }
            if (!hasChild) NodeParent.DoubleClick += ListItem_DoubleClick;
            // Clip children are built with the bool constructor rather than with this control.
            PlayListItem tempChildItem = new PlayListItem(true);
            tempChildItem.NodeParent = NodeParent;
            tempChildItem.FileInforP = FileInforP;
            tempChildItem.Left = 44;
            // icountPa becomes the number of visible rows up to and including the parent, so the
            // child's Top is the slot right under the parent. Example: with the parent as the
            // third visible row, pitch 54 and BetwHeight 4, Top = 3*54 + 4 = 166 minus the scroll
            // offset.
            int icounta = 0;
            int icountPa = 0;
            //获取记录条数
            foreach (PlayListItem T in ItemList)
            {
                if (T.Visible) icounta++;
                if (T == NodeParent)
                {
                    icountPa = icounta;
                }
            }
            //处理放置位置
            tempChildItem.Top = icountPa * (tempChildItem.Height + tempChildItem.BetwHeight) + tempChildItem.BetwHeight - this.VerticalScroll.Value;
            
            // The overflow check uses the count of all visible rows, as AddItem does, and narrows
            // all rows for the scroll bar when the list will not fit.
            if (icounta * (tempChildItem.Height + tempChildItem.BetwHeight) + tempChildItem.BetwHeight + tempChildItem.Height > this.Height)
            {
                ChangAllItemWidth();
                tempChildItem.Width = this.Width - 50 - 17;
            }
            else
                tempChildItem.Width = this.Width - 50;

            int index = ItemList.IndexOf(NodeParent);
            // The child goes directly after the parent, so each new clip appears above the earlier
            // ones; every row after it moves down one pitch.
            ItemList.Insert(index + 1, tempChildItem);
            for (int i = index + 1 + 1; i < ItemList.Count; i++)
            {
                ItemList[i].Top += tempChildItem.Height + tempChildItem.BetwHeight;
            }

            tempChildItem.MouseDown += ListItem_MouseDown;
            tempChildItem.Moudrp += ListItem_Moudrp;
            tempChildItem.MouDown += ListItem_MouDown;
            tempChildItem.MouUp += ListItem_MouUp;
            tempChildItem.LastClick += ListItem_LastClick;
            tempChildItem.NextClick += ListItem_NextClick;
            tempChildItem.DelClick += ListItem_DelClick;
            tempChildItem.MouseEnter += ListItem_MouseEnter;
            tempChildItem.SetupClick += ListItem_SetupClick;
            tempChildItem.Parent = this;
            tempChildItem.VideoConverterTypeId = NodeParent.VideoConverterTypeId;
            tempChildItem.AudioType = NodeParent.AudioType;
            tempChildItem.VideoInName = NodeParent.VideoInName;
            tempChildItem.VideoName = VideoName;
            // A clip row's length is its own time span, while the other media properties are taken
            // from the parent.
            tempChildItem.VideoTimeLength = EndTime - StartTime;
            tempChildItem.VideoSize = NodeParent.VideoSize;
            tempChildItem.VideoCapacity = NodeParent.VideoCapacity;
            tempChildItem.ThumImage = null;
            tempChildItem.StartTime = StartTime;
            tempChildItem.EndTime = EndTime;
            // Selection moves to the new clip child, with ChangItem fired before the child is
            // marked Selected; no IsNull event is raised here.
            if (SelItem != null)
            {
                SelItem.Selected = false;
                SelItem.Invalidate();
            }

            if (ChangItem != null) ChangItem(tempChildItem);
            SelItem = tempChildItem;
            tempChildItem.Selected = true;
            SelItem.Invalidate();
        }

        /// <summary>
        /// 增加拆分项
        /// </summary>
        /// <param name="NodeParent"></param>
        /// <param name="VideoName"></param>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        public void AddClItem(PlayListItem NodeParent, string VideoName, int StartTime, int EndTime, IntPtr FileInforP)
        {
            // Adds a split piece as a new top-level row at the end of the list. NodeParent is only
            // the source row whose properties are copied, and it stays in the list unchanged.
            PlayListItem tempItem = new PlayListItem(this);
            tempItem.NodeParent = null;
            tempItem.FileInforP = FileInforP;
            tempItem.Left = 6;
            int icount = 0;
            //获取记录条数
            foreach (PlayListItem T in ItemList)
            {
                if (T.Visible) icount++;
            }
            //处理位置
            tempItem.Top = icount * (tempItem.Height + tempItem.BetwHeight) + tempItem.BetwHeight - this.VerticalScroll.Value;
            // Placement and overflow handling work the same way as in AddItem.
            if (icount * (tempItem.Height + tempItem.BetwHeight) + tempItem.BetwHeight + tempItem.Height > this.Height)
            {
                ChangAllItemWidth();
                tempItem.Width = this.Width - 12 - 17;
            }
            else
                tempItem.Width = this.Width - 12;

            ItemList.Add(tempItem);

            tempItem.MouseDown += ListItem_MouseDown;
            tempItem.Moudrp += ListItem_Moudrp;
            tempItem.MouDown += ListItem_MouDown;
            tempItem.MouUp += ListItem_MouUp;
            tempItem.LastClick += ListItem_LastClick;
            tempItem.NextClick += ListItem_NextClick;
            tempItem.DelClick += ListItem_DelClick;
            tempItem.MouseEnter += ListItem_MouseEnter;
            tempItem.SetupClick += ListItem_SetupClick;
            tempItem.ConStopClick += ListItem_ConStopClick;
            tempItem.Parent = this;
            tempItem.VideoConverterTypeId = NodeParent.VideoConverterTypeId;
            tempItem.AudioType = NodeParent.AudioType;
            tempItem.VideoInName = NodeParent.VideoInName;
            tempItem.VideoName = VideoName;
            // VideoTimeLength is the source row's full length, while StartTime and EndTime mark
            // the piece.
            tempItem.VideoTimeLength = NodeParent.VideoTimeLength;
            tempItem.VideoSize = NodeParent.VideoSize;
            tempItem.VideoCapacity = NodeParent.VideoCapacity;
            tempItem.ThumImage = null;
            tempItem.StartTime = StartTime;
            tempItem.EndTime = EndTime;
            if (SelItem != null)
            {
                SelItem.Selected = false;
                SelItem.Invalidate();
            }

            if (ChangItem != null) ChangItem(tempItem);
            SelItem = tempItem;
            tempItem.Selected = true;
            SelItem.Invalidate();
        }

        /// <summary>临时剪片记录结构 </summary>
        public struct TempClipStr
        {
            /// <summary>
            /// One pending clip: its name, plus start and end times in the same units as a row's
            /// StartTime and EndTime.
            /// </summary>
            public string VideoName;
            public int StartTime;
            public int EndTime;
        }
        /// <summary>
        /// Queue filled by AddClipItems and read by AddClipItem(PlayListItem) and
        /// AddClItem(PlayListItem); only AddClipItem empties it afterwards.
        /// </summary>
        public List<TempClipStr> TempClipList = new List<TempClipStr>();

        /// <summary>
        /// 创建剪辑项列表
        /// </summary>
        /// <param name="VideoName"></param>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        public void AddClipItems(string VideoName, int StartTime, int EndTime)
        {
            // Only queues the clip; rows are created when AddClipItem(PlayListItem) or
            // AddClItem(PlayListItem) is called.
            TempClipStr TS;
            TS.VideoName = VideoName;
            TS.StartTime = StartTime;
            TS.EndTime = EndTime;
            TempClipList.Add(TS);
        }

        /// <summary>
        /// 清除子剪辑文件项
        /// </summary>
        /// <param name="clipitemparent"></param>
        internal void ClearClipItem(PlayListItem clipitemparent)
        {
            // Removes every clip row, turns the parent back into a plain row, and lifts following
            // rows by the removed count. IsNull(true) is raised only when no row is left, as in
            // DelItem.
            List<PlayListItem> TempDelItemList = new List<PlayListItem>();
            // Children are collected first because ItemList cannot change inside its own foreach.
            foreach (PlayListItem pt in ItemList)
            {
                if (pt.NodeParent == clipitemparent)
                {
                    TempDelItemList.Add(pt);
                }
            }
            foreach (PlayListItem pt in TempDelItemList)
            {
                ItemList.Remove(pt);
                pt.Dispose();
            }
            clipitemparent.IsItemGroup = false;
            clipitemparent.ClipItem = false;
            // Clip children sat right under their parent, so the rows after the parent rise by the
            // number removed. Example: 3 clips with pitch 54 give 162.
            for (int i = ItemList.IndexOf(clipitemparent) + 1; i < ItemList.Count; i++)
            {
                ItemList[i].Top -= (clipitemparent.Height + clipitemparent.BetwHeight) * TempDelItemList.Count;
            }
            // All rows take the scroll-bar width, because withScroll defaults to true.
            ChangAllItemWidth();
            TempDelItemList.Clear();
            if (ItemList.Count == 0)
            {
                if (IsNull != null) IsNull(true);
            }
        }

        /// <summary>
        /// 追加子剪辑文件项
        /// </summary>
        /// <param name="clipitemparent"></param>
        internal void AddClipItem(PlayListItem clipitemparent)
        {
            // Brings the parent's clip children in line with TempClipList by VideoName. Children
            // whose name is not queued are removed, queued names with no child are added, and
            // matching names are kept. Example: with children a and b and a queue of b and c, a is
            // removed, c is added and b stays.
            List<PlayListItem> TempDelItemList = new List<PlayListItem>();
            List<PlayListItem> TempClipItemList = new List<PlayListItem>();
            foreach (PlayListItem pt in ItemList)
            {
                if (pt.NodeParent == clipitemparent)
                {
                    TempClipItemList.Add(pt);
                    bool isInto = false;
                    foreach (TempClipStr TS in TempClipList)
                    {
                        if (pt.VideoName == TS.VideoName)
                        {
                            isInto = true;
                        }
                    }
                    if (!isInto)
                        TempDelItemList.Add(pt);
                }
            }
            // Each removal lifts the rows after it by one pitch, using the parent's Height and
            // BetwHeight.
            foreach (PlayListItem pt in TempDelItemList)
            {
                int idx = ItemList.IndexOf(pt);
                ItemList.Remove(pt);
                pt.Dispose();
                for (int i = idx; i < ItemList.Count; i++)
                {
                    ItemList[i].Top -= clipitemparent.Height + clipitemparent.BetwHeight;
                }
            }
            // New clips go through AddClipItem, so each one is inserted right under the parent,
            // selected, and shares the parent's FileInforP.
            foreach (TempClipStr TS in TempClipList)
            {
                bool isInto = false;
                foreach (PlayListItem pt in TempClipItemList)
                {
                    if (TS.VideoName == pt.VideoName)
                    {
                        isInto = true;
                    }
                }
                if (!isInto)
                    AddClipItem(clipitemparent, TS.VideoName, TS.StartTime, TS.EndTime, clipitemparent.FileInforP);
            }
            // The parent is marked as a clip parent, and the queue is emptied for the next batch.
            clipitemparent.ClipItem = true;
            TempDelItemList.Clear();
            TempClipItemList.Clear();
            TempClipList.Clear();
        }

        /// <summary>
        /// 追加拆分文件项
        /// </summary>
        /// <param name="clipitemparent"></param>
        internal void AddClItem(PlayListItem clipitemparent)
        {
            // Appends one top-level row per queued piece, in queue order. Each is selected in
            // turn, so the last one ends up selected.
            foreach (TempClipStr TS in TempClipList)
            {
                AddClItem(clipitemparent, TS.VideoName, TS.StartTime, TS.EndTime, clipitemparent.FileInforP);
            }
        }

        /// <summary>
        /// 列表项删除按钮
        /// </summary>
        public void DelItem()
        {
            // A deleted or cleared row stays SelItem, and is not deleted twice.
            if (SelItem == null || !ItemList.Contains(SelItem)) return;
            // Uses the same three cases as ListItem_DelClick, applied to the selected row.
            PlayListItem DelItem = SelItem;
            int Cuindex = ItemList.IndexOf(DelItem);
            if (!DelItem.IsItemGroup)
            {
                if (DelItem.NodeParent == null)
                {
                    ItemList.Remove(DelItem);
                    DelItem.Dispose();
                    for (int i = Cuindex; i < ItemList.Count; i++)
                    {
                        ItemList[i].Top -= DelItem.Height + DelItem.BetwHeight;
                    }
                }
                else
                {
                    PlayListItem TempParent = DelItem.NodeParent;
                    bool isclipitem = TempParent.ClipItem;
                    int childIndex = ItemList.IndexOf(DelItem);
                    ItemList.Remove(DelItem);
                    DelItem.Dispose();

                    if (ParentIsNull(TempParent) && !TempParent.ClipItem)
                    {
                        int parentIndex = ItemList.IndexOf(TempParent);
                        ItemList.Remove(TempParent);
                        TempParent.Dispose();
                        if (ItemList.Count == 0 || parentIndex >= ItemList.Count) return;
                        ItemList[parentIndex].NodeParent = null;
                        ItemList[parentIndex].Left = 6;
                        if (childIndex - parentIndex > 1)
                            ItemList[parentIndex].Top -= DelItem.Height + DelItem.BetwHeight;
                        for (int i = Cuindex - 1; i < ItemList.Count; i++)
                        {
                            ItemList[i].Top -= (DelItem.Height + DelItem.BetwHeight) * 2;
                        }
                    }
                    else
                    {
                        //判断如果是子剪列表项的子级
                        if (TempParent.ClipItem)
                        {
                            if (ParentIsNull(TempParent))
                            {
                                TempParent.ClipItem = false;
                                TempParent.IsItemGroup = false;
                            }
                        }

                        for (int i = Cuindex; i < ItemList.Count; i++)
                        {
                            ItemList[i].Top -= DelItem.Height + DelItem.BetwHeight;
                        }
                    }
                }
            }
            else
            {
                List<PlayListItem> TempItemList = new List<PlayListItem>();
                bool isOpened = false;
                if (DelItem.IsGroupOpen)
                {
                    isOpened = true;
                }
                int childCount = 0;
                foreach (PlayListItem T in ItemList)
                {
                    if (T.NodeParent == DelItem)
                    {
                        TempItemList.Add(T);
                        childCount++;
                    }
                }
                foreach (PlayListItem T in TempItemList)
                {
                    ItemList.Remove(T);
                    T.Dispose();
                }
                ItemList.Remove(DelItem);
                DelItem.Dispose();
                for (int i = Cuindex; i < ItemList.Count; i++)
                {
                    if (isOpened)
                    {
                        ItemList[i].Top -= (DelItem.Height + DelItem.BetwHeight) * (childCount + 1);
                    }
                    else
                    {
                        ItemList[i].Top -= DelItem.Height + DelItem.BetwHeight;
                    }
                }
            }

            if (ItemList.Count == 0)
            {
                if (IsNull != null) IsNull(true);
            }

            ChangAllItemWidth(false);
        }

        /// <summary>
        /// 清空列表项
        /// </summary>
        public void ItemClear()
        {
            // Disposes every row, then empties the list. SelItem is left as it was, which
            // DelItem's guard recognises. IsNull(true) is raised because the list is empty after
            // Clear.
            foreach (PlayListItem pList in ItemList)
            {
                pList.Dispose();
            }
            ItemList.Clear();
            if (ItemList.Count == 0)
            {
                if (IsNull != null) IsNull(true);
            }
        }
        /// <summary>
        /// 选中索引项
        /// </summary>
        /// <param name="p"></param>
        internal void MoveItemIndex(int p)
        {
            // Out-of-range indexes are ignored. Unlike a mouse press, this fires ChangItem even
            // when the index is already selected, and it can choose hidden children.
            if (p < 0 || p > ItemList.Count - 1) return;
            if (SelItem != null)
            {
                SelItem.Selected = false;
                SelItem.Invalidate();
            }
            SelItem = ItemList[p];
            if (ChangItem != null) ChangItem(ItemList[p]);
            SelItem.Selected = true;
            SelItem.Invalidate();
        }

        /// <summary>
        /// 开始转换处理
        /// </summary>
        public void StartConverter()
        {
            // Clears each row's Converting flag. Clip parents, group headers and top-level plain
            // rows save their previous state and switch to the Converter state; plain children
            // keep theirs.
            foreach (PlayListItem pList in ItemList)
            {
                pList.Converting = false;
                if (pList.ClipItem || pList.IsItemGroup || (pList.NodeParent == null && !pList.IsItemGroup))
                {
                    pList.OldItemsState = pList.ItemsState;
                    pList.ItemsState = PlayListItem.ItemState.Converter;
                }
            }
        }

        /// <summary>
        /// 结束转换
        /// </summary>
        public void EndConverter()
        {
            // Restores the saved state of the same kinds of rows and clears their progress.
            // ItemList must hold at least one row for the final scroll.
            Converting = false;
            foreach (PlayListItem pList in ItemList)
            {
                if (pList.ClipItem || pList.IsItemGroup || (pList.NodeParent == null && !pList.IsItemGroup))
                {
                    pList.ItemsState = pList.OldItemsState;
                    pList.ProValue = 0;
                    pList.IsConFinish = false;
                }
            }
            this.ScrollControlIntoView(ItemList[0]);
        }

        /// <summary>
        /// 开始转换当前项
        /// </summary>
        /// <param name="ItemName"></param>
        public void ConItem(string ItemName, int MaxTime)
        {
            // Every row whose VideoName matches gets MaxTime, is marked converting, and is
            // scrolled into view and selected. SelItem must not be null at the first match, and
            // with duplicate names the last match ends up selected.
            foreach (PlayListItem pList in ItemList)
            {
                if (pList.VideoName == ItemName)
                {
                    pList.MaxTime = MaxTime;
                    pList.Converting = true;
                    SelItem.Selected = false;
                    SelItem.Invalidate();
                    this.ScrollControlIntoView(pList);
                    SelItem = pList;
                    SelItem.Selected = true;
                    SelItem.Invalidate();
                }
            }
        }

        /// <summary>
        /// 转换进度
        /// </summary>
        /// <param name="value"></param>
        public void ItemProgress(int value)
        {
            // Progress goes to SelItem, so it lands on the row ConItem selected last.
            SelItem.ProValue = value;
        }
        /// <summary>
        /// 完成当前选择项
        /// </summary>
        internal void ConItemFinish(string ItemName)
        {
            // Marks matching rows finished without touching their ItemsState, which EndConverter
            // restores later.
            foreach (PlayListItem pList in ItemList)
            {
                if (pList.VideoName == ItemName)
                {
                    pList.Converting = false;
                    pList.IsConFinish = true;
                    pList.Invalidate();
                }
            }
        }

        /// <summary>
        /// 转换终止按钮
        /// </summary>
        /// <param name="ItemName"></param>
        internal void ConItemFinishStop(string ItemName)
        {
            foreach (PlayListItem pList in ItemList)
            {
                if (pList.VideoName == ItemName)
                {
                    pList.Converting = false;
                    pList.IsConFinish = true;
                    // Unlike ConItemFinish, a stopped row also returns to the Normal state at
                    // once.
                    pList.ItemsState = PlayListItem.ItemState.Normal;
                    pList.Invalidate();
                }
            }
        }
        #endregion

        /// <summary>
        /// Passes initialisation on to the profile picker created in InitializeComponent.
        /// </summary>
        public void IniPro()
        {
            this.proFiles1.IniPro();
        }
    }
}
