/*
 * Shows a scrolling vertical list of clip rows, each a ClipItem with a name and a start and end
 * time in seconds. AddItem and DelItem keep three things in step: the Panellist order, each row's
 * Top position and each row's width. SelPanel holds the one selected row, marked with Tag 1, while
 * every other row has Tag 0. A left press on a row or on one of its labels arms IsMouseDown, and
 * the matching release moves the selection and raises SelItem with that row's times. Each row is
 * painted here with a background band chosen by its Tag and, when TrackImage is set, the row's
 * span of the whole timeline.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VideoConVerterApp.CustContrls;

namespace VideoConVerterApp
{
    public partial class ClipListView : UserControl
    {
        /// <summary>
        /// Feeds the automatic names and is reset to the row count on each delete, so removing
        /// every row makes the next name Segment_1 again.
        /// </summary>
        int itemcount = 0;
        /// <summary>
        /// Rows in display order; a row's index in this list sets its Top.
        /// </summary>
        public List<ClipItem> Panellist = new List<ClipItem>();
        /// <summary>
        /// The selected row, or null once the list is empty; the StartTime and EndTime setters and
        /// DelItem all act on it.
        /// </summary>
        ClipItem SelPanel = null;
        /// <summary>
        /// Set by a left press on a row or its label and cleared by the release that selects, so a
        /// release alone never changes the selection.
        /// </summary>
        bool IsMouseDown;
        public delegate void AddDel(int Count);
        public event AddDel AddCount;
        public delegate void SelItemDel(int StartTime, int EndTime);
        public event SelItemDel SelItem;
        Bitmap _backImage = null;
        public ClipListView()
        {
            InitializeComponent();
        }
        private Bitmap _trackImage=null;
        /// <summary>
        /// Timeline length used as the divisor when a row's span is scaled to TrackImage's width;
        /// every AddItem overwrites it.
        /// </summary>
        private int MaxTime = 0;
        /// <summary>
        /// Refresh repaints this control and its rows at once, since each row's Paint handler reads
        /// this image for its background.
        /// </summary>
        public Bitmap backImage
        {
            get { return _backImage; }
            set
            {
                _backImage = value;
                this.Refresh();
            }
        }
          
        /// <summary>
        /// Refresh repaints the rows at once so their timeline spans are redrawn from the new
        /// image.
        /// </summary>
        public Bitmap TrackImage
        {
            get { return _trackImage; }
            set
            {
                _trackImage = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// Write-only; it changes the selected row's start and repaints that row, or does nothing
        /// when no row is selected.
        /// </summary>
        public int StartTime
        {
            set
            {
                if (SelPanel != null)
                {
                    SelPanel.StartTime = value;
                    SelPanel.Invalidate();
                }
            }
        }
        /// <summary>
        /// Write-only counterpart of StartTime for the selected row's end.
        /// </summary>
        public int EndTime
        {
            set
            {
                if (SelPanel != null)
                {
                    SelPanel.EndTime = value;
                    SelPanel.Invalidate();
                }
            }
        }
        /// <summary>
        /// 增加一个剪切片段
        /// </summary>
        /// <param name="videoname"> 所属视频</param>
        /// <param name="starttime">开始时间</param>
        /// <param name="endtime">结束时间</param>
        public void AddItem(string videoname, int starttime, int endtime,int maxtime,bool ext=true)
        {
            MaxTime = maxtime;
            ClipItem _clip = new ClipItem();
            _clip.Parent = this;
            // Rows are 50 pixels tall with a 2-pixel gap, and Top is measured in scrolled client
            // coordinates, so the scroll offset is subtracted. For example, a third row (two
            // already listed) with the view scrolled by 30 lands at 2 * 52 - 30 = 74.
            _clip.Top = Panellist.Count * 52 - this.VerticalScroll.Value;
            _clip.Height = 50;
            _clip.Paint += ItemPanel_Paint;
            _clip.MouseDown += ItemPanel_MouseDown;
            _clip.MouseUp += ItemPanel_MouseUp;
            _clip.StartTime = starttime;
            _clip.EndTime = endtime;
            // The new row becomes the selection, so the old one is set back to normal and
            // repainted first.
            if (SelPanel != null)
            {
                SelPanel.Tag = 0;
                SelPanel.Invalidate();
            }
            SelPanel = _clip;
            SelPanel.Tag = 1;
            SelPanel.Invalidate();
            this.ScrollControlIntoView(SelPanel);
            // Added after positioning; from here on Panellist.Count - 2 indexes the previous row.
            Panellist.Add(_clip);
            string newvideoname = string.Empty;
            if (ext)
            {
                if (itemcount == 0)
                {
                    newvideoname = "Segment_1";
                }
                else
                {
                    // Continues the integer after the previous name's first '_'. For example,
                    // "Segment_4" becomes "Segment_5". A name without one, such as a renamed
                    // "Intro", continues from the number of rows before this one.
                    string tempvideoname = Panellist[Panellist.Count - 2].SegmentNameLab.Text;
                    string[] str = tempvideoname.Split('_');
                    int videonumber;
                    if (str.Length < 2 || !int.TryParse(str[1], out videonumber))
                        videonumber = itemcount;
                    videonumber++;
                    newvideoname = "Segment_" + videonumber.ToString();
                }
                _clip.SegmentNameLab.Text = newvideoname;
                itemcount++;
            }
            else
            {
                _clip.SegmentNameLab.Text = videoname;
                itemcount++;
            }
            // The labels cover most of the row and receive its clicks, so they are routed to the
            // same press and release logic as the row itself.
            _clip.SegmentNameLab.MouseDown += SegmentNameLab_MouseDown;
            _clip.StartLab.MouseDown += SegmentNameLab_MouseDown;
            _clip.EndLab.MouseDown += SegmentNameLab_MouseDown;
            _clip.DurationLab.MouseDown += SegmentNameLab_MouseDown;
            _clip.DurationTimeLab.MouseDown += SegmentNameLab_MouseDown;

            _clip.SegmentNameLab.MouseUp += SegmentNameLab_MouseUp;
            _clip.StartLab.MouseUp += SegmentNameLab_MouseUp;
            _clip.EndLab.MouseUp += SegmentNameLab_MouseUp;
            _clip.DurationLab.MouseUp += SegmentNameLab_MouseUp;
            _clip.DurationTimeLab.MouseUp += SegmentNameLab_MouseUp;

            // A new row can make the vertical scrollbar appear, which changes the width every row
            // should take.
            ChangWidth();
            // Listeners receive the new total row count.
            if (AddCount != null)
                AddCount(Panellist.Count);
        }
        /// <summary>
        /// Same selection logic as ItemPanel_MouseUp, but the row is reached through the label's
        /// Parent.
        /// </summary>
        void SegmentNameLab_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (IsMouseDown)
                {
                    if (SelPanel != null)
                    {
                        SelPanel.Tag = 0;
                        SelPanel.Invalidate();
                    }
                    Label _sender = (Label)sender;
                    ClipItem _tempPanel = (ClipItem)_sender.Parent;
                    SelPanel = _tempPanel;
                    SelPanel.Tag = 1;
                    SelPanel.Invalidate();
                    IsMouseDown = false;

                    if (SelItem != null)
                        SelItem(SelPanel.StartTime, SelPanel.EndTime);
                }
            }
        }
        /// <summary>
        /// A left press on a label scrolls its row into view and arms selection for the release.
        /// </summary>
        void SegmentNameLab_MouseDown(object sender, MouseEventArgs e)
        {
            Label _sender = (Label)sender;
            ClipItem _tempPanel = (ClipItem)_sender.Parent;
            if (e.Button == MouseButtons.Left)
            {
                IsMouseDown = true;
                this.ScrollControlIntoView(_tempPanel);
            }
        }
        /// <summary>
        /// With the vertical scrollbar visible, rows are narrowed by 19 pixels so the bar does not
        /// cover them; otherwise they take the full width.
        /// </summary>
        void ChangWidth()
        {
            if (this.VerticalScroll.Visible)
            {
                foreach (var item in Panellist)
                {
                    ClipItem _temp = item;
                    _temp.Width = this.Width - 19;
                    _temp.Invalidate();
                }
            }
            else
            {
                foreach (var item in Panellist)
                {
                    ClipItem _temp = item;
                    _temp.Width = this.Width;
                    _temp.Invalidate();
                }
            }
        }
        /// <summary>
        /// 删除片段
        /// </summary>
        public void DelItem()
        {
            if (SelPanel != null)
            {
                // Disposing the row also takes it out of this control's children.
                Panellist.Remove(SelPanel);
                SelPanel.Dispose();
                itemcount = Panellist.Count;
                // The selection passes to the last remaining row, not to the neighbour of the
                // removed one.
                if (Panellist.Count != 0)
                {
                    ClipItem panel = Panellist[Panellist.Count - 1];
                    panel.Tag = 1;
                    panel.Invalidate();
                    SelPanel = panel;
                }
                else
                {
                    SelPanel = null;
                }
                // Re-stacking closes the gap left by the removed row before the widths are
                // recomputed.
                ChangLoct();
                ChangWidth();
                if (AddCount != null)
                    AddCount(Panellist.Count);
            }

        }
        /// <summary>
        /// Puts every row at its list index times 52, minus the scroll offset, the same layout
        /// AddItem uses.
        /// </summary>
        void ChangLoct()
        {
            int temp = 0;
            foreach (var item in Panellist)
            {
                item.Top = temp * 52 - this.VerticalScroll.Value;
                temp++;
            }
        }
        /// <summary>
        /// WinForms sends the release to the control that got the press, so sender is the row
        /// pressed on; it becomes the selection and SelItem reports its start and end.
        /// </summary>
        void ItemPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (IsMouseDown)
                {
                    if (SelPanel != null)
                    {
                        SelPanel.Tag = 0;
                        SelPanel.Invalidate();
                    }
                    SelPanel = (ClipItem)sender;
                    SelPanel.Tag = 1;
                    SelPanel.Invalidate();
                    IsMouseDown = false;

                    if (SelItem != null)
                        SelItem(SelPanel.StartTime, SelPanel.EndTime);
                }
            }
        }
        /// <summary>
        /// A left press scrolls the row into view and arms selection for the matching release.
        /// </summary>
        void ItemPanel_MouseDown(object sender, MouseEventArgs e)
        {
            ClipItem _sender = (ClipItem)sender;
            if (e.Button == MouseButtons.Left)
            {
                IsMouseDown = true;
                this.ScrollControlIntoView(_sender);
            }
        }
        void ItemPanel_Paint(object sender, PaintEventArgs e)
        {
            ClipItem _item = (ClipItem)sender;
            Graphics _g = e.Graphics;
            //选中状态
            if (Convert.ToInt32(_item.Tag) == 1)
            {
                // A selected row copies the top 50 pixel rows of backImage unscaled from the left,
                // then draws the image's rightmost 7 columns over the row's right edge, so the
                // border shows at any row width. With no backImage, painting stops here and the
                // track is skipped too.
                if (backImage == null)
                    return;
                Rectangle destRect = new Rectangle(0, 0, _item.Width, _item.Height);
                Rectangle destR = new Rectangle(_item.Width - 7, 0, 7, _item.Height);
                _g.DrawImage(backImage, destRect, 0, 0, _item.Width, 50, GraphicsUnit.Pixel);
                _g.DrawImage(backImage, destR, backImage.Width-7, 0, 7, 50, GraphicsUnit.Pixel);
             }
            //nomal状态
            if (Convert.ToInt32(_item.Tag) == 0)
            {
                // Normal rows use the same layout but take their source from y = 50, the lower
                // band of backImage.
                if (backImage == null)
                    return;
                Rectangle destRect = new Rectangle(0, 0, _item.Width, _item.Height);
                Rectangle destR = new Rectangle(_item.Width - 7, 0, 7, _item.Height);
                _g.DrawImage(backImage, destRect, 0, 100 / 2, _item.Width, 100 / 2, GraphicsUnit.Pixel);
                _g.DrawImage(backImage, destR, backImage.Width - 7, 100 / 2, 7, 100 / 2, GraphicsUnit.Pixel);
            }
            // 绘制时间轴
            if (TrackImage != null)
            {
                // Positions are scaled by multiplying before dividing. For example, MaxTime 200, a
                // 400-pixel TrackImage and a clip from 50 to 150 give tempsx 100 and tempex 300,
                // so source columns 100 to 300 are drawn at x = 105, y = 34.
                int tempsx = _item.StartTime * TrackImage.Width / MaxTime;
                int tempex = _item.EndTime * TrackImage.Width / MaxTime;
                // 绘制中间
                int tempwidth = (tempex - tempsx);
                Rectangle destRect = new Rectangle(5 + tempsx, 34, tempwidth, TrackImage.Height);
                _g.DrawImage(TrackImage, destRect, tempsx, 0, tempwidth, TrackImage.Height, GraphicsUnit.Pixel);
                //绘制头尾
                _g.DrawImage(TrackImage, new Rectangle(5 + tempsx, 34, 1, TrackImage.Height), 0, 0, 1, TrackImage.Height, GraphicsUnit.Pixel);
                // A one-pixel column from the image's left edge marks the start, drawn above, and
                // the end; the end mark is skipped when the span covers the whole track width.
                if (tempwidth != TrackImage.Width)
                    _g.DrawImage(TrackImage, new Rectangle(5 + tempex, 34, 1, TrackImage.Height), 0, 0, 1, TrackImage.Height, GraphicsUnit.Pixel);
            }
        }
    }
}
