/*
 * Displays one clip's start, end and duration as HH:MM:SS text, from times given in whole seconds.
 * Setting StartTime or EndTime updates that value's own box and recomputes the duration from both,
 * so the duration is only right once both have been set.
 */
using System;
using System.Windows.Forms;
namespace VideoConVerterApp.CustContrls
{
    public partial class ClipItem : UserControl
    {
        private int _starttime;
        public int StartTime
        {
            get { return _starttime; }
            set
            {
                _starttime = value;
                StartBox.Text = FormatTime(_starttime);
                DurationTimeLab.Text = FormatTime(EndTime - _starttime);
            }
        }
        private int _endtime;
        public int EndTime
        {
            get { return _endtime; }
            set
            {
                _endtime = value;
                EndBox.Text = FormatTime(_endtime);
                DurationTimeLab.Text = FormatTime(EndTime - _starttime);
            }

        }

        public ClipItem()
        {
            InitializeComponent();
            // Paints through an off-screen buffer, with all painting done in WM_PAINT.
            this.SetStyle(ControlStyles.DoubleBuffer |ControlStyles.AllPaintingInWmPaint |ControlStyles.OptimizedDoubleBuffer, true);
        }
        /// <summary>
        /// Splits the seconds into hours, minutes and seconds and pads each part to two digits. For
        /// example, 3725 gives 1 hour, 125 / 60 = 2 minutes and 5 seconds, so "01:02:05". Hours
        /// above 99 keep all their digits.
        /// </summary>
        public string FormatTime(int time)
        {
            string _hour = "0";
            string _minute = "0";
            string _s = "0";
            _hour = Convert.ToString(time / 3600);
            if (time % 3600 != 0)
                _minute = Convert.ToString((time % 3600) / 60);
            if (time % 3600 % 60 != 0)
                _s = Convert.ToString(time % 3600 % 60);
            if (_hour.Length == 1)
            {
                _hour = "0" + _hour;
            }
            if (_minute.Length == 1)
            {
                _minute = "0" + _minute;
            }
            if (_s.Length == 1)
            {
                _s = "0" + _s;
            }
            string _returnTime = _hour + ":" + _minute + ":" + _s;
            return _returnTime;
        }
    }
}
