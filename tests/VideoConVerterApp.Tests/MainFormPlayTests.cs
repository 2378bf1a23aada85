/*
 * Drives the main window as a person would, through MainHarness: clips of set lengths are made in
 * a temporary folder, added to the play list, played, paused, stopped, sought and captured, and
 * changed in the clip and edit dialogs. A dialog test registers its handler with WhenShown or
 * WhenOpen before clicking the button that opens the dialog, since the dialog is modal and the
 * handler must act inside it. Timing checks poll the play bar's NowTime with WaitFor, in whole
 * seconds and with a few seconds' limit. The helpers at the end turn times into bar positions,
 * drag knobs and write the settings a run starts with.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VideoConVerterApp.CustContrls;
using Xunit;

namespace VideoConVerterApp.Tests
{
    /// <summary>
    /// The play list and the player of the main window, as a person uses them: adding files and
    /// folders, play, pause, stop, seek, previous and next, snapshots, and the clip and edit dialogs.
    /// </summary>
    public class MainFormPlayTests : IDisposable
    {
        /// <summary>
        /// Each test gets a fresh folder, since xUnit builds a new instance per test; Dispose
        /// removes it with its clips and snapshots.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "playtests-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }

        [Fact]
        public void AddFilesGivesRowsWithTheProbedLengthAndSize()
        {
            // MakeClip takes the folder, file name, length in seconds and an optional size;
            // without one the clip is 320x240, as the first row shows.
            string a = MainHarness.MakeClip(dir, "first.mp4", 3);
            string b = MainHarness.MakeClip(dir, "second.avi", 5, "176x144");
            MainHarness.Run(main =>
            {
                MainHarness.AddFiles(main, a, b);
                PlayListView list = main.playListView;
                Assert.Equal(2, list.ItemList.Count);
                // Rows are named without the extension, and EndTime starts at the full length.
                Assert.Equal(new[] { "first", "second" }, new[] { list.ItemList[0].VideoName, list.ItemList[1].VideoName });
                Assert.Equal(new[] { 3, 5 }, new[] { list.ItemList[0].VideoTimeLength, list.ItemList[1].VideoTimeLength });
                Assert.Equal(new[] { 3, 5 }, new[] { list.ItemList[0].EndTime, list.ItemList[1].EndTime });
                Assert.Equal(new Size(320, 240), list.ItemList[0].VideoSize.Size);
                Assert.Equal(new Size(176, 144), list.ItemList[1].VideoSize.Size);
                // The last file added becomes the selected row.
                Assert.Same(list.ItemList[1], list.SelItem);
                Assert.True(list.Visible);
                Assert.True(MainHarness.Field<Control>(main, "PlayBtn").Enabled);
            });
        }

        [Fact]
        public void AddFolderAddsOnlyTheSupportedFilesAtItsTop()
        {
            MainHarness.MakeClip(dir, "clip.mp4", 2);
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "not a video");
            MainHarness.MakeClip(Path.Combine(dir, "inner"), "deeper.mp4", 2);
            MainHarness.Run(main =>
            {
                FolderBrowserDialog dialog = MainHarness.Field<FolderBrowserDialog>(main, "SelectPathDialog");
                // The action runs once the folder dialog opens: it sets the path as picking it
                // would, then clicks the dialog's private OK button, read by reflection, so
                // ShowDialog returns as if confirmed.
                MainHarness.WhenOpen(dialog, form =>
                {
                    // What picking the folder in the tree sets.
                    dialog.SelectedPath = dir;
                    MainHarness.Private<Button>(dialog, typeof(FolderBrowserDialog), "okButton").PerformClick();
                });
                MainHarness.Field<ToolStripMenuItem>(main, "laodFouldToolStripMenuItem").PerformClick();
                PlayListView list = main.playListView;
                // notes.txt is left out as not a video, and deeper.mp4 because it lies in a
                // subfolder.
                Assert.Equal(new[] { "clip" }, list.ItemList.ConvertAll(i => i.VideoName));
                Assert.Equal(2, list.ItemList[0].VideoTimeLength);
                // The added row takes the converter type 5000.
                Assert.Equal(5000, list.ItemList[0].VideoConverterTypeId);
            });
        }

        [Fact]
        public void PlayRunsTheBarToTheEndAndThenShowsStopped()
        {
            string clip = MainHarness.MakeClip(dir, "clip.mp4", 3);
            MainHarness.Run(main =>
            {
                MainHarness.AddFiles(main, clip);
                XuImageButton play = MainHarness.Field<XuImageButton>(main, "PlayBtn");
                PlayProgressBar bar = MainHarness.Field<PlayProgressBar>(main, "play_Bar");
                MainHarness.Click(main, "PlayBtn");
                // Play turns the play button on and enables both the bar and Stop.
                Assert.True(play.BtnState && bar.Enabled && MainHarness.Field<Control>(main, "StopBtn").Enabled);
                Assert.Equal(3, bar.VideoDuration);
                // Reaching 2 shows the bar moving; the button then turns off as the 3-second clip
                // ends, leaving the bar at 3 and everything disabled.
                Assert.True(MainHarness.WaitFor(() => bar.NowTime == 2, 5));
                Assert.True(MainHarness.WaitFor(() => !play.BtnState, 5));
                Assert.Equal(3, bar.NowTime);
                Assert.False(bar.Enabled || MainHarness.Field<Control>(main, "StopBtn").Enabled || main.SetVideoPlay.IsPlaying);
            });
        }

        [Fact]
        public void PauseHoldsThePosition()
        {
            string clip = MainHarness.MakeClip(dir, "clip.mp4", 10);
            MainHarness.Run(main =>
            {
                MainHarness.AddFiles(main, clip);
                PlayProgressBar bar = MainHarness.Field<PlayProgressBar>(main, "play_Bar");
                MainHarness.Click(main, "PlayBtn");
                Assert.True(MainHarness.WaitFor(() => bar.NowTime >= 2, 5));
                // A second click on the play button pauses.
                MainHarness.Click(main, "PlayBtn");
                int at = bar.NowTime;
                Assert.False(MainHarness.Field<XuImageButton>(main, "PlayBtn").BtnState || bar.Enabled || main.SetVideoPlay.IsPlaying);
                // A condition that is never true makes WaitFor use up the whole 2 seconds, in
                // which a running player would have moved the bar.
                MainHarness.WaitFor(() => false, 2);
                Assert.Equal(at, bar.NowTime);
            });
        }

        [Fact]
        public void StopPutsTheBarBackAtTheStart()
        {
            string clip = MainHarness.MakeClip(dir, "clip.mp4", 10);
            MainHarness.Run(main =>
            {
                MainHarness.AddFiles(main, clip);
                PlayProgressBar bar = MainHarness.Field<PlayProgressBar>(main, "play_Bar");
                MainHarness.Click(main, "PlayBtn");
                Assert.True(MainHarness.WaitFor(() => bar.NowTime >= 3, 5));
                MainHarness.Click(main, "StopBtn");
                // Stop puts the bar at 1, not 0, and it stays there while the player is idle.
                Assert.Equal(1, bar.NowTime);
                Assert.False(MainHarness.Field<XuImageButton>(main, "PlayBtn").BtnState || bar.Enabled || MainHarness.Field<Control>(main, "StopBtn").Enabled);
                MainHarness.WaitFor(() => false, 2);
                Assert.Equal(1, bar.NowTime);
            });
        }

        [Fact]
        public void ClickOnTheBarSeeksThere()
        {
            string clip = MainHarness.MakeClip(dir, "clip.mp4", 10);
            MainHarness.Run(main =>
            {
                MainHarness.AddFiles(main, clip);
                PlayProgressBar bar = MainHarness.Field<PlayProgressBar>(main, "play_Bar");
                MainHarness.Click(main, "PlayBtn");
                Assert.True(MainHarness.WaitFor(() => bar.NowTime == 2, 5));
                // The x that stands for second 6 on this 10-second bar.
                int x = XFor(bar, 6);
                TestUtil.Mouse(bar, "OnMouseDown", x, 7);
                // While the bar is held, the player's reports do not move it. The release falls
                // between two reports, so none is on its way when it seeks.
                System.Diagnostics.Stopwatch held = System.Diagnostics.Stopwatch.StartNew();
                MainHarness.WaitFor(() => held.ElapsedMilliseconds > 1500, 3);
                Assert.Equal(2, bar.NowTime);
                TestUtil.Mouse(bar, "OnMouseUp", x, 7);
                Assert.True(MainHarness.WaitFor(() => bar.NowTime != 2, 3));
                // The first value after release that differs from 2 is 7: play goes on from the 6
                // that was clicked, already one second further.
                Assert.Equal(7, bar.NowTime);
            });
        }

        [Fact]
        public void DraggingTheKnobSeeksWhereItIsDropped()
        {
            string clip = MainHarness.MakeClip(dir, "clip.mp4", 10);
            MainHarness.Run(main =>
            {
                MainHarness.AddFiles(main, clip);
                MainHarness.Click(main, "PlayBtn");
                DropAtSixSeeksThere(MainHarness.Field<PlayProgressBar>(main, "play_Bar"));
            });
        }

        [Fact]
        public void PreviousAndNextMoveTheSelection()
        {
            string[] clips = { MainHarness.MakeClip(dir, "a.mp4", 2), MainHarness.MakeClip(dir, "b.mp4", 2), MainHarness.MakeClip(dir, "c.mp4", 2) };
            MainHarness.Run(main =>
            {
                MainHarness.AddFiles(main, clips);
                PlayListView list = main.playListView;
                Control pre = MainHarness.Field<Control>(main, "PrePlayBtn"), next = MainHarness.Field<Control>(main, "NextPlayBtn");
                // Pressing a row selects it; on the first row Previous is off and Next on.
                TestUtil.Mouse(list.ItemList[0], "OnMouseDown", 100, 10);
                Assert.Same(list.ItemList[0], list.SelItem);
                Assert.True(next.Enabled && !pre.Enabled);
                MainHarness.Click(main, "NextPlayBtn");
                Assert.Same(list.ItemList[1], list.SelItem);
                Assert.True(next.Enabled && pre.Enabled);
                MainHarness.Click(main, "NextPlayBtn");
                Assert.Same(list.ItemList[2], list.SelItem);
                // On the last row Next turns off and Previous stays on.
                Assert.True(!next.Enabled && pre.Enabled);
                MainHarness.Click(main, "PrePlayBtn");
                Assert.Same(list.ItemList[1], list.SelItem);
            });
        }

        [Fact]
        public void SnapshotsAreNumberedIntoTheSnapshotFolderWhichOpensInExplorer()
        {
            string clip = MainHarness.MakeClip(dir, "clip.mp4", 10);
            string shots = Path.Combine(dir, "shots");
            // The settings are saved before Run so the window starts with this snapshot folder.
            UseSnapshotFolder(shots);
            MainHarness.Run(main =>
            {
                MainHarness.AddFiles(main, clip);
                PlayProgressBar bar = MainHarness.Field<PlayProgressBar>(main, "play_Bar");
                MainHarness.Click(main, "PlayBtn");
                Assert.True(MainHarness.WaitFor(() => bar.NowTime >= 2, 5));
                // Two captures while playing give consecutive numbers from 00000, with the Jpg
                // extension set by PicFormat.
                MainHarness.Click(main, "CaptureBtn");
                MainHarness.Click(main, "CaptureBtn");
                string[] taken = Directory.GetFiles(shots);
                Array.Sort(taken);
                Assert.Equal(new[] { "00000.Jpg", "00001.Jpg" }, Array.ConvertAll(taken, Path.GetFileName));
                foreach (string shot in taken)
                    using (FileStream f = File.OpenRead(shot))
                    using (Image picture = Image.FromStream(f))
                        Assert.Equal(new Size(320, 240), picture.Size);
                // Opened returns the processes the action started: OpenPicBtn opens the snapshot
                // folder in explorer.exe.
                Assert.Equal(new[] { "explorer.exe: " + shots }, MainHarness.Opened(() => MainHarness.Click(main, "OpenPicBtn")));
            }, false);
        }

        [Fact]
        public void SnapshotNumbersFollowTheHighestOfTheirFormatAndNeedPlay()
        {
            string clip = MainHarness.MakeClip(dir, "clip.mp4", 10);
            string shots = Path.Combine(dir, "shots");
            Directory.CreateDirectory(shots);
            // Empty placeholders: the highest Jpg number is 7, while a png numbered 12 and a name
            // that is not a number must not count.
            foreach (string name in new[] { "00007.Jpg", "00012.png", "holiday.Jpg" })
                File.WriteAllText(Path.Combine(shots, name), "");
            UseSnapshotFolder(shots);
            MainHarness.Run(main =>
            {
                MainHarness.AddFiles(main, clip);
                // A capture before play writes nothing, so three files remain.
                MainHarness.Click(main, "CaptureBtn");
                Assert.Equal(3, Directory.GetFiles(shots).Length);
                PlayProgressBar bar = MainHarness.Field<PlayProgressBar>(main, "play_Bar");
                MainHarness.Click(main, "PlayBtn");
                Assert.True(MainHarness.WaitFor(() => bar.NowTime >= 2, 5));
                MainHarness.Click(main, "CaptureBtn");
                // The new Jpg is 00008, one above 00007, and its length above zero tells it apart
                // from the empty placeholders.
                Assert.True(new FileInfo(Path.Combine(shots, "00008.Jpg")).Length > 0);
                Assert.Equal(4, Directory.GetFiles(shots).Length);
            }, false);
        }

        [Fact]
        public void ClipMarkersTrimTheRow()
        {
            string clip = MainHarness.MakeClip(dir, "clip.mp4", 8);
            MainHarness.Run(main =>
            {
                MainHarness.AddFiles(main, clip);
                // The handler is registered here and runs when ClipBtn below opens the modal clip
                // dialog.
                MainHarness.WhenShown<ClipForm>(form =>
                {
                    MarkAt(form, "ClipStartBtn", 2);
                    MarkAt(form, "ClipEndBtn", 4);
                    MainHarness.Click(form, "OkBtn");
                });
                MainHarness.Click(main, "ClipBtn");
                PlayListItem row = Assert.Single(main.playListView.ItemList);
                // The single row comes back trimmed to the two markers, 2 and 4.
                Assert.Equal(new[] { 2, 4 }, new[] { row.StartTime, row.EndTime });
            });
        }

        [Fact]
        public void ClipSegmentsSplitTheRowIntoRows()
        {
            string clip = MainHarness.MakeClip(dir, "clip.mp4", 8);
            MainHarness.Run(main =>
            {
                MainHarness.AddFiles(main, clip);
                MainHarness.WhenShown<ClipForm>(form =>
                {
                    AddSegment(form);
                    AddSegment(form);
                    AddSegment(form);
                    TestUtil.Mouse(MainHarness.Field<Control>(form, "DelClipBtn"), "OnMouseUp", 5, 5);
                    // Three segments added and one deleted leave the two the label counts.
                    Assert.Equal("Clip: 2 Segments(Total)", MainHarness.Field<Label>(form, "SegmentTotal_Lab").Text);
                    // The markers edit the selected segment, the last one left.
                    MarkAt(form, "ClipStartBtn", 2);
                    MarkAt(form, "ClipEndBtn", 4);
                    // A segment chosen in the list gives its times to the next one added, which is
                    // then deleted again.
                    List<ClipItem> segments = form.clibListView.Panellist;
                    TestUtil.Mouse(segments[0], "OnMouseDown", 5, 5);
                    TestUtil.Mouse(segments[0], "OnMouseUp", 5, 5);
                    AddSegment(form);
                    // The new third segment copies the 0 to 8 of the first, the one selected; the
                    // following delete removes it again.
                    Assert.Equal(new[] { 0, 8 }, new[] { segments[2].StartTime, segments[2].EndTime });
                    TestUtil.Mouse(MainHarness.Field<Control>(form, "DelClipBtn"), "OnMouseUp", 5, 5);
                    MainHarness.Click(form, "OkBtn");
                });
                MainHarness.Click(main, "ClipBtn");
                PlayListView list = main.playListView;
                // The clipped row keeps 0 to 8, and each remaining segment becomes a new row after
                // it, named Segment_1 and Segment_2; the last row added is selected.
                Assert.Equal(new[] { "clip", "Segment_1", "Segment_2" }, list.ItemList.ConvertAll(i => i.VideoName));
                Assert.Equal(new[] { 0, 8, 0, 8, 2, 4 }, new[] { list.ItemList[0].StartTime, list.ItemList[0].EndTime,
                    list.ItemList[1].StartTime, list.ItemList[1].EndTime, list.ItemList[2].StartTime, list.ItemList[2].EndTime });
                Assert.Same(list.ItemList[2], list.SelItem);
            });
        }

        [Fact]
        public void PlayClipPlaysFromTheStartMarkerAndStopsAtTheEnd()
        {
            string clip = MainHarness.MakeClip(dir, "clip.mp4", 8);
            MainHarness.Run(main =>
            {
                MainHarness.AddFiles(main, clip);
                MainHarness.WhenShown<ClipForm>(form =>
                {
                    PlayProgressBar bar = MainHarness.Field<PlayProgressBar>(form, "play_Bar");
                    XuImageButton play = MainHarness.Field<XuImageButton>(form, "PlayBtn");
                    MarkAt(form, "ClipStartBtn", 2);
                    MarkAt(form, "ClipEndBtn", 4);
                    MainHarness.Click(form, "PlayClipBtn");
                    // seen starts with the bar's value when the end is marked, 4, and records each
                    // new value the bar shows.
                    List<int> seen = new List<int> { bar.NowTime };
                    Assert.True(MainHarness.WaitFor(() =>
                    {
                        if (bar.NowTime != seen[seen.Count - 1])
                            seen.Add(bar.NowTime);
                        return !play.BtnState;
                    }, 5));
                    MainHarness.WaitFor(() => false, 2);
                    // From the start marker the first new value shown is 3, and play stops at 4,
                    // the end marker, where the bar stays through the extra 2-second wait.
                    Assert.Equal(new[] { 4, 3, 4 }, seen);
                    Assert.Equal(4, bar.NowTime);
                    Assert.False(main.SetVideoPlay.IsPlaying || bar.Enabled);
                    MainHarness.Click(form, "CancelBtn");
                });
                MainHarness.Click(main, "ClipBtn");
            });
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AClipEndingAtItsStartKeepsOneSecond(bool asSegment)
        {
            string clip = MainHarness.MakeClip(dir, "clip.mp4", 8);
            MainHarness.Run(main =>
            {
                MainHarness.AddFiles(main, clip);
                MainHarness.WhenShown<ClipForm>(form =>
                {
                    MarkAt(form, "ClipStartBtn", 2);
                    // Stopped, the bar is back at 1, before the start: the end marker stops at the start marker.
                    MainHarness.Click(form, "StopBtn");
                    // The end is marked while the bar shows 1, before the start at 2.
                    MainHarness.Click(form, "ClipEndBtn");
                    if (asSegment)
                        AddSegment(form);
                    MainHarness.Click(form, "OkBtn");
                });
                MainHarness.Click(main, "ClipBtn");
                PlayListView list = main.playListView;
                PlayListItem clipped = list.ItemList[list.ItemList.Count - 1];
                Assert.Equal(asSegment ? 2 : 1, list.ItemList.Count);
                // The clip keeps one second, 2 to 3, both as the trimmed row and as a segment row.
                Assert.Equal(new[] { 2, 3 }, new[] { clipped.StartTime, clipped.EndTime });
                if (asSegment)
                    Assert.Equal(new[] { 0, 8 }, new[] { list.ItemList[0].StartTime, list.ItemList[0].EndTime });
            });
        }

        [Fact]
        public void ClipCancelLeavesTheRow()
        {
            string clip = MainHarness.MakeClip(dir, "clip.mp4", 8);
            MainHarness.Run(main =>
            {
                MainHarness.AddFiles(main, clip);
                MainHarness.WhenShown<ClipForm>(form =>
                {
                    MarkAt(form, "ClipStartBtn", 2);
                    AddSegment(form);
                    MainHarness.Click(form, "CancelBtn");
                });
                MainHarness.Click(main, "ClipBtn");
                PlayListItem row = Assert.Single(main.playListView.ItemList);
                // Cancel drops the marker and the segment, leaving the one row at 0 to 8.
                Assert.Equal(new[] { 0, 8 }, new[] { row.StartTime, row.EndTime });
            });
        }

        [Fact]
        public void EditKeepsCropAspectEffectLevelsAndVolumeOnTheRow()
        {
            string clip = MainHarness.MakeClip(dir, "clip.mp4", 10);
            MainHarness.Run(main =>
            {
                MainHarness.AddFiles(main, clip);
                MainHarness.WhenShown<EditForm>(form =>
                {
                    // The player answers the aspect ratio with the crop that gives it: 320x240 to 16:9 cuts 30 above and below.
                    MainHarness.Field<ComboBox>(form, "ZoomBox").SelectedIndex = 2;
                    // At width 320 the ratio 16:9 needs height 180; 240 minus 180 leaves 60, split
                    // 30 above and 30 below.
                    Assert.Equal(new decimal[] { 0, 0, 30, 30 }, Crop(form));
                    MainHarness.Field<NumericUpDown>(form, "LeftNum").Value = 10;
                    MainHarness.Field<ComboBox>(form, "EffectBox").SelectedIndex = 2;
                    Drag(MainHarness.Field<PlayProgressBar>(form, "EffectBright_Track"), 250);
                    Drag(MainHarness.Field<PlayProgressBar>(form, "AdjusVoice_Track"), 150);
                    MainHarness.Click(form, "OkBtn");
                });
                MainHarness.Click(main, "EditBtn");
                PlayListItem.TEditInfo edit = main.playListView.SelItem.EditInfo;
                // CropRect holds the four margins in the order left, right, top, bottom rather
                // than a position and size: Left 10, Right 0, Top 30, Bottom 30.
                Assert.Equal(new Rectangle(10, 0, 30, 30), edit.CropRect);
                Assert.Equal("16:9", edit.FrameAspectRatio);
                // Effect index 2 is kept as 2, the brightness dragged to 250 as 50, and the volume
                // dragged to 150 as 150; contrast and saturation stay 0.
                Assert.Equal(new[] { 2, 50, 0, 0, 150 }, new[] { edit.Effect, edit.EffBrigh, edit.EffCont, edit.EffSatur, edit.Volume });
            });
        }

        [Fact]
        public void EditReopensWithTheSavedSettingsAndResetRestoresTheDefaults()
        {
            string clip = MainHarness.MakeClip(dir, "clip.mp4", 10);
            MainHarness.Run(main =>
            {
                MainHarness.AddFiles(main, clip);
                MainHarness.WhenShown<EditForm>(form =>
                {
                    string[] crop = { "LeftNum", "RightNum", "TopNum", "BottomNum" };
                    for (int i = 0; i < 4; i++)
                        MainHarness.Field<NumericUpDown>(form, crop[i]).Value = 10 * (i + 1);
                    MainHarness.Field<ComboBox>(form, "EffectBox").SelectedIndex = 1;
                    Drag(MainHarness.Field<PlayProgressBar>(form, "EffectBright_Track"), 250);
                    Drag(MainHarness.Field<PlayProgressBar>(form, "EffectContrast_Track"), 150);
                    Drag(MainHarness.Field<PlayProgressBar>(form, "EffectSaturation_Track"), 300);
                    Drag(MainHarness.Field<PlayProgressBar>(form, "AdjusVoice_Track"), 150);
                    MainHarness.Click(form, "OkBtn");
                });
                MainHarness.Click(main, "EditBtn");
                MainHarness.WhenShown<EditForm>(form =>
                {
                    Assert.Equal(new decimal[] { 10, 20, 30, 40 }, Crop(form));
                    // Effect index 1 reopens shown as Gray, and each track reopens at the value it
                    // was dropped at.
                    Assert.Equal("Gray", MainHarness.Field<ComboBox>(form, "EffectBox").Text);
                    Assert.Equal(new[] { 250, 150, 300, 150 }, new[] { MainHarness.Field<PlayProgressBar>(form, "EffectBright_Track").NowTime,
                        MainHarness.Field<PlayProgressBar>(form, "EffectContrast_Track").NowTime, MainHarness.Field<PlayProgressBar>(form, "EffectSaturation_Track").NowTime,
                        MainHarness.Field<PlayProgressBar>(form, "AdjusVoice_Track").NowTime });
                    // The two resets clear the crop, the aspect ratio and the effect values; the
                    // volume is not checked afterwards.
                    MainHarness.Click(form, "CropResetBtn");
                    MainHarness.Click(form, "EffectResetBtn");
                    MainHarness.Click(form, "OkBtn");
                });
                MainHarness.Click(main, "EditBtn");
                PlayListItem.TEditInfo edit = main.playListView.SelItem.EditInfo;
                Assert.Equal(Rectangle.Empty, edit.CropRect);
                Assert.Equal("Original", edit.FrameAspectRatio);
                Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { edit.Effect, edit.EffBrigh, edit.EffCont, edit.EffSatur });
            });
        }

        [Fact]
        public void EditPreviewSeeksWhereTheKnobIsDropped()
        {
            string clip = MainHarness.MakeClip(dir, "clip.mp4", 10);
            MainHarness.Run(main =>
            {
                MainHarness.AddFiles(main, clip);
                MainHarness.WhenShown<EditForm>(form =>
                {
                    // The edit dialog's preview bar seeks like the main one.
                    DropAtSixSeeksThere(MainHarness.Field<PlayProgressBar>(form, "VideoTrack_TBar"));
                    MainHarness.Click(form, "CancelBtn");
                });
                MainHarness.Click(main, "EditBtn");
            });
        }

        [Fact]
        public void EditCancelKeepsTheRowsSettings()
        {
            string clip = MainHarness.MakeClip(dir, "clip.mp4", 10);
            MainHarness.Run(main =>
            {
                MainHarness.AddFiles(main, clip);
                MainHarness.WhenShown<EditForm>(form =>
                {
                    MainHarness.Field<NumericUpDown>(form, "LeftNum").Value = 10;
                    MainHarness.Field<ComboBox>(form, "EffectBox").SelectedIndex = 3;
                    Drag(MainHarness.Field<PlayProgressBar>(form, "EffectBright_Track"), 250);
                    MainHarness.Click(form, "CancelBtn");
                });
                MainHarness.Click(main, "EditBtn");
                PlayListItem.TEditInfo edit = main.playListView.SelItem.EditInfo;
                Assert.Equal(Rectangle.Empty, edit.CropRect);
                // Cancel keeps the defaults: effect 0, brightness 0 and volume 300.
                Assert.Equal(new[] { 0, 0, 300 }, new[] { edit.Effect, edit.EffBrigh, edit.Volume });
            });
        }

        static decimal[] Crop(EditForm form)
        {
            // Reads the four crop boxes in the order Left, Right, Top, Bottom.
            return Array.ConvertAll(new[] { "LeftNum", "RightNum", "TopNum", "BottomNum" }, n => MainHarness.Field<NumericUpDown>(form, n).Value);
        }

        /// <summary>Waits for the clip dialog's bar to reach the second, then presses the marker button.</summary>
        static void MarkAt(ClipForm form, string button, int second)
        {
            PlayProgressBar bar = MainHarness.Field<PlayProgressBar>(form, "play_Bar");
            // Fails with a message naming the second if the bar does not get there within 5
            // seconds.
            Assert.True(MainHarness.WaitFor(() => bar.NowTime == second, 5), "the clip did not reach " + second);
            MainHarness.Click(form, button);
        }

        /// <summary>The add button of the clip dialog acts on mouse up.</summary>
        static void AddSegment(ClipForm form)
        {
            TestUtil.Mouse(MainHarness.Field<Control>(form, "AddClipBtn"), "OnMouseUp", 5, 5);
        }

        /// <summary>On a playing bar at second 2, drops the knob at 6: the player goes on from there.</summary>
        static void DropAtSixSeeksThere(PlayProgressBar bar)
        {
            // The wait for second 2 is also the precondition that the bar is playing.
            Assert.True(MainHarness.WaitFor(() => bar.NowTime == 2, 5));
            Drag(bar, 6);
            Assert.True(MainHarness.WaitFor(() => bar.NowTime != 6, 3));
            // Right after the drop the bar shows 6; its next value is 7, so play went on from 6.
            Assert.Equal(7, bar.NowTime);
        }

        /// <summary>Drags a bar's knob to the given value.</summary>
        static void Drag(PlayProgressBar bar, int time)
        {
            // BtnRect, the knob's rectangle, is private and read by reflection; the drag starts at
            // its centre.
            Rectangle knob = MainHarness.Field<Rectangle>(bar, "BtnRect");
            // Moving by XFor(time) minus knob.X puts the knob's left edge on XFor(time): a 14-wide
            // knob at X 20 is pressed at 27 and, for XFor 60, released at 67.
            int x = knob.X + knob.Width / 2, y = knob.Y + knob.Height / 2, to = x + XFor(bar, time) - knob.X;
            TestUtil.Mouse(bar, "OnMouseDown", x, y);
            TestUtil.Mouse(bar, "OnMouseMove", to, y);
            TestUtil.Mouse(bar, "OnMouseUp", to, y);
            // The bar takes the dropped value at release, with no wait.
            Assert.Equal(time, bar.NowTime);
        }

        /// <summary>Saves settings whose snapshot folder is the given one, for the next start.</summary>
        static void UseSnapshotFolder(string shots)
        {
            // Points the settings at the harness's file and creates its folder so SaveSetup can
            // write there.
            Public.SysSetInfo.UserSetupFilePath = MainHarness.SettingsFile;
            Directory.CreateDirectory(Path.GetDirectoryName(MainHarness.SettingsFile));
            // The output path is the snapshot folder's parent.
            Public.SysSetInfo.SysUserSetInfo.OutPutPath = Path.GetDirectoryName(shots);
            Public.SysSetInfo.SysUserSetInfo.VideoTypeId = 1020;
            Public.SysSetInfo.SysUserSetInfo.Options.SkinStr = "Default";
            Public.SysSetInfo.SysUserSetInfo.Options.LangStr = "en_us";
            Public.SysSetInfo.SysUserSetInfo.Options.SnapShotDir = shots;
            // Jpg is the extension the snapshot names end with.
            Public.SysSetInfo.SysUserSetInfo.Options.PicFormat = "Jpg";
            Public.SysSetInfo.SaveSetup();
        }

        /// <summary>The x on a bar that stands for the given time.</summary>
        static int XFor(PlayProgressBar bar, int time)
        {
            // The knob travels the bar's width less its own.
            int track = bar.Width - bar.PlanBtnNol.Width;
            // Rounds the exact position up: track 100, duration 3, time 2 gives (200 + 2) / 3 =
            // 67, not 66. A VideoDuration of 0 divides by zero.
            return (time * track + bar.VideoDuration - 1) / bar.VideoDuration;
        }
    }
}
