/*
 * Exercises the custom controls and the settings record without the main window: image buttons,
 * the play progress bar, the clip segment list, and saving and loading a UserSetUp file. Handlers
 * are driven through TestUtil, and Drawn reads back what was painted; every state picture is one
 * solid colour, so the centre pixel tells which picture was drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VideoConVerterApp.CustContrls;
using VideoConVerterApp.Public;
using Xunit;

namespace VideoConVerterApp.Tests
{
    public class ControlTests
    {
        /// <summary>
        /// Renders the control into a bitmap of its own size and returns the centre pixel, for a
        /// 20x20 button pixel (10,10).
        /// </summary>
        private static Color Drawn(Control c)
        {
            using (Bitmap b = new Bitmap(c.Width, c.Height))
            {
                c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
                return b.GetPixel(c.Width / 2, c.Height / 2);
            }
        }

        [Fact]
        public void ImageButtonDrawsItsStateAndToggles()
        {
            XuImageButton btn = new XuImageButton { Size = new Size(20, 20), BtnType = true, ShowCaption = false };
            btn.MouNormal = TestUtil.Solid(Color.Red);
            btn.MouMouseDown = TestUtil.Solid(Color.Green);
            btn.MouNormalB = TestUtil.Solid(Color.Blue);
            btn.MouDisabled = TestUtil.Solid(Color.Gray);
            Assert.Equal(Color.Red.ToArgb(), Drawn(btn).ToArgb());
            // Mouse down alone switches the face to the pressed picture.
            TestUtil.Mouse(btn, "OnMouseDown", 5, 5);
            Assert.Equal(Color.Green.ToArgb(), Drawn(btn).ToArgb());

            List<bool> seen = new List<bool>();
            btn.Click += (s, e) => seen.Add(btn.BtnState);
            // The release at (30,30) falls outside the 20x20 button, so the click is raised
            // directly.
            TestUtil.Mouse(btn, "OnMouseUp", 30, 30);
            TestUtil.Raise(btn, "OnClick", EventArgs.Empty);
            // The handler already sees BtnState true, so a toggle button flips its state before
            // Click handlers run.
            Assert.Equal(new[] { true }, seen);
            // Once toggled on, the button draws MouNormalB instead of MouNormal.
            Assert.Equal(Color.Blue.ToArgb(), Drawn(btn).ToArgb());
            btn.Enabled = false;
            btn.BtnType = false;
            // Disabled, it draws MouDisabled even with BtnType turned off.
            Assert.Equal(Color.Gray.ToArgb(), Drawn(btn).ToArgb());
        }

        [Fact]
        public void PlainButtonClickLeavesStateAndShowsHint()
        {
            XuImageButton btn = new XuImageButton { Size = new Size(60, 20), Caption = "OK", LabHint = true, SetTip = "Start" };
            bool clicked = false;
            btn.Click += (s, e) => clicked = true;
            TestUtil.Raise(btn, "OnClick", EventArgs.Empty);
            Assert.True(clicked);
            // Without BtnType the click leaves BtnState false; the Drawn call paints the caption
            // and hint.
            Assert.False(btn.BtnState);
            Drawn(btn);
        }

        [Fact]
        public void ProgressBarKnobDragReportsTime()
        {
            PlayProgressBar bar = new PlayProgressBar { Width = 114, VideoDuration = 100 };
            bar.PlanBtnNol = bar.PlanBtnOn = bar.PlanBtnDown = TestUtil.Solid(Color.Red);
            bar.PlanLeft = bar.PlanRight = bar.PlanMid = bar.PlanMidOn = TestUtil.Solid(Color.Blue, 5, 8);
            List<int> times = new List<int>();
            bar.ValueChang += t => times.Add(t);
            // Pressed at x 5 and moved 50 pixels, the bar reports 50 of 100 seconds; the move to x
            // 500 runs past the track and reports the duration, 100. The release adds no third
            // report.
            TestUtil.Mouse(bar, "OnMouseDown", 5, 5);
            TestUtil.Mouse(bar, "OnMouseMove", 55, 5);
            TestUtil.Mouse(bar, "OnMouseMove", 500, 5);
            TestUtil.Mouse(bar, "OnMouseUp", 500, 5);
            Assert.Equal(new[] { 50, 100 }, times);
            Assert.Equal(100, bar.NowTime);
            Drawn(bar);
        }

        [Fact]
        public void ClipListNamesSegmentsAndEditsTheSelectedOne()
        {
            ClipListView list = new ClipListView();
            List<int> counts = new List<int>();
            list.AddCount += n => counts.Add(n);
            list.AddItem("", 0, 10, 100);
            list.AddItem("", 10, 3725, 4000);
            Assert.Equal("Segment_2", list.Panellist[1].SegmentNameLab.Text);
            // The second row spans 10 to 3725, so 3715 seconds, shown as 01:01:55 (3600 + 60 +
            // 55).
            Assert.Equal("01:01:55", list.Panellist[1].DurationTimeLab.Text);
            // Setting StartTime on the list edits the row added last.
            list.StartTime = 20;
            Assert.Equal(20, list.Panellist[1].StartTime);
            list.DelItem();
            list.DelItem();
            list.AddItem("", 0, 5, 100);
            Assert.Equal("Segment_1", list.Panellist[0].SegmentNameLab.Text);
            // AddCount reports the row count after each add and delete, and numbering restarts at
            // Segment_1 once the list is empty.
            Assert.Equal(new[] { 1, 2, 1, 0, 1 }, counts);
            // A segment the user renamed has no number to follow: the next one counts the rows.
            list.AddItem("Intro", 5, 9, 100, false);
            list.AddItem("", 9, 12, 100);
            Assert.Equal("Segment_3", list.Panellist[2].SegmentNameLab.Text);
        }

        [Fact]
        public void SettingsRecordSurvivesTheFile()
        {
            string path = Path.GetTempFileName();
            UserSetUp.SetupStructR.OutPath = "/tmp/out";
            Assert.True(UserSetUp.SaveFile(path));
            // A new struct before loading proves the value comes back from the file.
            UserSetUp.SetupStructR = new UserSetUp.SetUpStruct();
            UserSetUp.LoadFile(path);
            Assert.Equal("/tmp/out", UserSetUp.SetupStructR.OutPath);
            File.Delete(path);
        }
    }
}
