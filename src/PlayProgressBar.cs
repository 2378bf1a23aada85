/*
 * Draws a seek bar with a draggable thumb over a track made of a left cap, a tiled middle and a
 * right cap; the stretch left of the thumb is tiled from PlanMidOn to show progress. Time and
 * pixel position map linearly: the thumb's left edge runs from 0 to Width minus the PlanBtnNol
 * width while time runs from 0 to VideoDuration. SampleTime moves the thumb from outside without
 * raising an event, while dragging moves it and raises ValueChang with the new time. BtnState
 * selects the normal, hover or pressed thumb image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace VideoConVerterApp
{
    public partial class PlayProgressBar : UserControl
    {
        public delegate void ValueChangDel(int e);
        public event ValueChangDel ValueChang;
        /// <summary>
        /// True from a press on the thumb until the release; only while it is set does MouseMove
        /// move the thumb.
        /// </summary>
        bool MouDown = false;
        /// <summary>
        /// The cursor position at the press; with TemBtnLeft it lets a drag move the thumb by the
        /// cursor's offset instead of snapping the thumb to the cursor.
        /// </summary>
        Point DownPoint;
        Rectangle BtnRect;
        /// <summary>
        /// 0 normal, 1 hover, 2 pressed; picks which thumb image Paint draws.
        /// </summary>
        int BtnState = 0;
        int TemBtnLeft;
        /// <summary>
        /// 正常按钮背景
        /// </summary>
        Bitmap _PlanBtnNol;
        /// <summary>
        /// 鼠标移动上去的背景图
        /// </summary>
        Bitmap _PlanBtnOn;
        /// <summary>
        /// 鼠标点击按钮的背景图
        /// </summary>
        Bitmap _PlanBtnDown;
        Bitmap _PlanLeft;
        Bitmap _PlanMid;
        Bitmap _PlanMidOn;
        Bitmap _PlanRight;
        int _VideoDuration = 100;
        int _SampleTime = 1;
        bool _ClickEnabled=true;
        /// <summary>
        /// 视频总长度
        /// </summary>
        [System.ComponentModel.Category("自定义设置")]
        [System.ComponentModel.Description("总时间")]
        [System.ComponentModel.Browsable(true)]
        public int VideoDuration
        {
            get { return _VideoDuration; }
            set { _VideoDuration = value;}
        }
        /// <summary>
        /// Returns the last time set through SampleTime or by dragging.
        /// </summary>
        public int NowTime
        {
            get { return _SampleTime; }
        }
        /// <summary>
        /// 当前播放到时间
        /// </summary>
        [System.ComponentModel.Category("自定义设置")]
        [System.ComponentModel.Description("当前播放到时间")]
        [System.ComponentModel.Browsable(true)]
        public int SampleTime
        {

            set {
                _SampleTime = value;
                // PlanBtnNol must be set first, since its width fixes the travel range. For
                // example, Width 300, a 14-pixel thumb and VideoDuration 100 put time 50 at 286 *
                // 50 / 100 = 143. Times within one second of the end pin the thumb to the right
                // end.
                int X = (this.Width - _PlanBtnNol.Width) * _SampleTime / _VideoDuration;
                Point _point;
                if (_SampleTime + 1 >= _VideoDuration)
                    _point = new Point(this.Width - _PlanBtnNol.Width, BtnRect.Top);
                else
                    _point = new Point(X, BtnRect.Top);

                Size _Size = new Size(BtnRect.Width, BtnRect.Height);
                BtnRect = new Rectangle(_point, _Size);
                this.Invalidate();             
            }
        }
        /// <summary>
        /// 正常按钮背景
        /// </summary>
        public Bitmap PlanBtnNol
        {
            get { return _PlanBtnNol; }
            set { _PlanBtnNol = value; this.Invalidate(); }
        }
        /// <summary>
        /// 鼠标移动上去的背景图
        /// </summary>
        public Bitmap PlanBtnOn
        {
            get { return _PlanBtnOn; }
            set { _PlanBtnOn = value; this.Invalidate(); }
        }
        /// <summary>
        /// 鼠标点击按钮的背景图
        /// </summary>
        public Bitmap PlanBtnDown
        {
            get { return _PlanBtnDown; }
            set { _PlanBtnDown = value; this.Invalidate(); }
        }
        public Bitmap PlanLeft
        {
            get { return _PlanLeft; }
            set { _PlanLeft = value; this.Invalidate(); }
        }
        public Bitmap PlanMid
        {
            get { return _PlanMid; }
            set { _PlanMid = value; this.Invalidate(); }
        }
        public Bitmap PlanMidOn
        {
            get { return _PlanMidOn; }
            set { _PlanMidOn = value; this.Invalidate(); }
        }
        public Bitmap PlanRight
        {
               get { return _PlanRight; }
            set { _PlanRight = value; this.Invalidate(); }
        }
        /// <summary>
        /// The thumb starts as a 14 by 14 square at the left edge, and the control is 14 pixels
        /// tall to match.
        /// </summary>
        public PlayProgressBar()
        {
            InitializeComponent();
            this.Height = 14;
            this.Width = 100;
            Point _point = new Point(0, 0);
            Size _size = new Size(14, 14);
            BtnRect = new Rectangle(_point, _size);
        }
        private void PlayProgressBar_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn until all four track images are set; the thumb images are not
            // checked here.
            if (_PlanLeft == null || _PlanRight == null || _PlanMid == null|| _PlanMidOn == null)
                return;
            e.Graphics.DrawImage(_PlanLeft, 0, 3);
            e.Graphics.DrawImage(_PlanRight, this.Width - _PlanRight.Width, 3);
            // The middle is tiled into a temporary bitmap the size of the gap between the caps,
            // then copied at y = 3 beside the left cap.
            TextureBrush MidTextBrush = new TextureBrush(_PlanMid);
            Rectangle MidRect = new Rectangle(_PlanLeft.Width, 3, this.Width - _PlanRight.Width - _PlanLeft.Width, _PlanMid.Height);
            Bitmap MidImg = new Bitmap(MidRect.Width, MidRect.Height);
            Graphics MidGraphc = Graphics.FromImage(MidImg);
            MidGraphc.FillRectangle(MidTextBrush, new Rectangle(0, 0, MidImg.Width, MidImg.Height));
            e.Graphics.DrawImage(MidImg, MidRect, new Rectangle(0, 0, MidImg.Width, MidImg.Height), GraphicsUnit.Pixel);
            MidGraphc.Dispose();
            MidImg.Dispose();
            // The progress fill runs from the left cap's end to 2 pixels past the thumb's left
            // edge, so it reaches under the thumb; for example, a 4-pixel left cap and the thumb
            // at 50 give a 48-pixel fill starting at x = 4.
            if (BtnRect.Left > _PlanLeft.Width)
            {
                Bitmap MidOnImg = new Bitmap(BtnRect.Left - _PlanLeft.Width+2, _PlanMidOn.Height);
                Graphics MidOnGraphc = Graphics.FromImage(MidOnImg);
                MidTextBrush.Dispose();
                MidTextBrush = new TextureBrush(_PlanMidOn);
                MidOnGraphc.FillRectangle(MidTextBrush, new Rectangle(0, 0, MidOnImg.Width, MidOnImg.Height));
                MidRect = new Rectangle(_PlanLeft.Width, 3, MidOnImg.Width, MidOnImg.Height);
                e.Graphics.DrawImage(MidOnImg, MidRect, new Rectangle(0, 0, MidOnImg.Width, MidOnImg.Height), GraphicsUnit.Pixel);
                MidOnGraphc.Dispose();
                MidOnImg.Dispose();
            }
            MidTextBrush.Dispose();
            // For every state the source rectangle takes the PlanBtnNol size, and the image is
            // scaled into BtnRect.
            switch (BtnState)
            {
                case 0:
                    e.Graphics.DrawImage(_PlanBtnNol, BtnRect, new Rectangle(0, 0, _PlanBtnNol.Width, _PlanBtnNol.Height), GraphicsUnit.Pixel);
                    break;
                case 1:
                    e.Graphics.DrawImage(_PlanBtnOn, BtnRect, new Rectangle(0, 0, _PlanBtnNol.Width, _PlanBtnNol.Height), GraphicsUnit.Pixel);
                    break;
                case 2:
                    e.Graphics.DrawImage(_PlanBtnDown, BtnRect, new Rectangle(0, 0, _PlanBtnNol.Width, _PlanBtnNol.Height), GraphicsUnit.Pixel);
                    break;
            }
        }
        /// <summary>
        /// A press only starts a drag when it lands on the thumb; with ClickEnabled false, presses
        /// and releases are ignored.
        /// </summary>
        private void PlayProgressBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (!ClickEnabled)
                return;
            if (BtnRect.Contains(e.X, e.Y))
            {
                DownPoint = new Point(e.X,e.Y);
                MouDown = true;
                TemBtnLeft=BtnRect.Left;
                this.Invalidate();
            }
        }
        private void PlayProgressBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (!ClickEnabled)
                return;
            // Ending a drag only clears the flag, because the time was already reported on each
            // move.
            if (MouDown == true)
            {
                MouDown = false;
            }
            else
            {
                Point _point = new Point(TemBtnLeft + (e.X - DownPoint.X), BtnRect.Top);
                if (_point.X < 0)
                {
                    _point.X = 0;
                }
                if (_point.X > this.Width - _PlanBtnNol.Width)
                {
                    _point.X = this.Width - _PlanBtnNol.Width;
                }
                Size _Size = new Size(BtnRect.Width, BtnRect.Height);
                BtnRect = new Rectangle(_point, _Size);
                this.Invalidate();
                if (ValueChang != null)
                {
                    int _Times = _point.X * _VideoDuration /(this.Width-_PlanBtnNol.Width);
                    ValueChang(_Times);
                }
            }
        }
        private void PlayProgressBar_MouseMove(object sender, MouseEventArgs e)
        {
            // The hover state is updated on every move, and the Invalidate at the end repaints so
            // the change shows.
            if (BtnRect.Contains(e.X, e.Y))
            {
                BtnState = 1;
            }
            else
            {
                BtnState = 0;
            }
            if (MouDown == true)
            {
                // Example: the thumb at 100 is pressed at x 105 and the cursor moves to 125,
                // giving 120; the value is clamped to 0..Width minus thumb width, and with 286
                // pixels of travel and VideoDuration 100 the time is 120 * 100 / 286 = 41 by
                // integer division. ValueChang fires on every move, not only on release.
                Point _point = new Point(TemBtnLeft + (e.X - DownPoint.X), BtnRect.Top);
                if (_point.X < 0)
                {
                    _point.X = 0;
                }

                    if (_point.X > this.Width - _PlanBtnNol.Width)
                    {
                        _point.X = this.Width - _PlanBtnNol.Width;
                    }
                    Size _Size = new Size(BtnRect.Width, BtnRect.Height);
                    BtnRect = new Rectangle(_point, _Size);
                    BtnState = 2;
                    _SampleTime = _point.X * _VideoDuration / (this.Width - _PlanBtnNol.Width);
                    if (ValueChang != null)
                    {
                        ValueChang(_SampleTime);
                    }

            }
            this.Invalidate();
        }
        private void PlayProgressBar_DragLeave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Leaving the control clears the hover look.
        /// </summary>
        private void PlayProgressBar_MouseLeave(object sender, EventArgs e)
        {
            BtnState = 0;
            this.Invalidate();
        }
        /// <summary>
        /// The track widths depend on Width, so a resize repaints.
        /// </summary>
        private void PlayProgressBar_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
        /// <summary>
        /// 是否能单击
        /// </summary>
        public bool ClickEnabled
        {
            get { return _ClickEnabled; }
            set { _ClickEnabled = value; }
        }
    }
}
