/*
 * Plays fixture clips and groups through VideoPlay in a ListHost window and checks the position
 * reports that reach the host, the pause and seek behaviour, and the numbering of snapshot files.
 * Each test builds the player the same way and runs in try/finally, so Close always stops the
 * player and unbinds the window. The tests wait on host.Reports with ListHost.PumpUntil, which
 * keeps the message loop running while the reports come in.
 */
using System;
using System.IO;
using System.Linq;
using VideoConVerterApp.CustContrls;
using VideoConVerterApp.Public;
using Xunit;

namespace VideoConVerterApp.Tests
{
    public class VideoPlayTests : IClassFixture<AppFixture>
    {
        private readonly AppFixture app;

        public VideoPlayTests(AppFixture app)
        {
            this.app = app;
            app.Reset();
        }

        // The player bound to the host's panel and window, as MainForm's Load does.
        private static VideoPlay Player(ListHost host)
        {
            // InitPlay comes before SetPlayerHandle. The host window handed over there is where
            // the reports arrive that host.Reports collects.
            VideoPlay play = new VideoPlay(host.PlayPanel);
            play.InitPlay(host.PlayPanel, 0);
            play.SetPlayerHandle(host.Handle);
            return play;
        }

        // Stops the clock and unbinds the window, then lets a report already under way arrive.
        private static void Close(VideoPlay play)
        {
            play.StopPlay(1);
            play.SetPlayerHandle(IntPtr.Zero);
            // The condition never holds, so this pumps messages for the whole timeout.
            ListHost.PumpUntil(() => false, 100);
        }

        private static string Seconds(ListHost host)
        {
            // Each report becomes whole seconds (minutes times 60 plus seconds), marked with !
            // when flags is 1. The tests below show that mark on the report at the end of play.
            return string.Join(" ", host.Reports.Select(r => (r.current_m * 60 + r.current_s) + (r.flags == 1 ? "!" : "")));
        }

        [Fact]
        public void PlayerPlaysPausesSeeksStopsAndTakesSnapshots()
        {
            using (ListHost host = new ListHost())
            {
                VideoPlay play = Player(host);
                try
                {
                    play.SelPlayItem = host.Add(app.Clip("a"));
                    Assert.True(play.StartPlay(0));
                    Assert.True(play.IsPlaying);
                    Assert.True(ListHost.PumpUntil(() => host.Reports.Count == 1, 3000));
                    // Seeks to 3 seconds, so the next report reads 4.
                    play.FindTimePlay(3);
                    Assert.True(ListHost.PumpUntil(() => host.Reports.Count == 2, 3000));
                    Assert.True(play.CapPic());
                    Assert.True(play.CapPic());
                    string dir = SysSetInfo.SysUserSetInfo.Options.SnapShotDir;
                    // With the directory empty, snapshots are numbered from 00000 and take the Jpg
                    // format's extension.
                    Assert.Equal(new[] { "00000.Jpg", "00001.Jpg" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));

                    Assert.True(play.PausePlay());
                    Assert.False(play.IsPlaying);
                    // No snapshot is taken while paused.
                    Assert.False(play.CapPic());
                    // Expected to time out, because a paused player sends no reports.
                    Assert.False(ListHost.PumpUntil(() => host.Reports.Count > 2, 1500));
                    Assert.True(play.StartPlay(4));
                    Assert.True(ListHost.PumpUntil(() => host.Reports.Count == 3, 3000));
                    // Trace: 1 after starting at 0, 4 after seeking to 3, then, restarted at 4,
                    // the 5-second clip ends at 5 with the end mark.
                    Assert.Equal("1 4 5!", Seconds(host));
                    Assert.True(play.StopPlay(1));
                    Assert.False(play.IsPlaying);
                }
                finally
                {
                    Close(play);
                }
            }
            Assert.Empty(Dialogs.Stray);
        }

        [Fact]
        public void GroupLastsAsLongAsItsMembersSpansInTheListAndThePlayer()
        {
            using (ListHost host = new ListHost())
            {
                VideoPlay play = Player(host);
                try
                {
                    PlayListItem a = host.Add(app.Clip("a")), b = host.Add(app.Clip("b")), c = host.Add(app.Clip("c"));
                    // a now runs from 1 to 5 (4 seconds), and c runs from 0 to 3 (3 seconds),
                    // while b keeps its 5 seconds.
                    a.StartTime = 1;
                    c.EndTime = 3;
                    PlayListTests.Drag(b, -83);
                    PlayListItem g = host.List.ItemList[0];
                    // The group of a and b lasts 4 + 5 = 9 seconds.
                    Assert.Equal(9, g.EndTime - g.StartTime);
                    // Dropped above a member, a row joins the group and adds its span.
                    PlayListTests.Drag(c, -83 - 20);
                    Assert.Same(g, c.NodeParent);
                    // Adding c's 3 seconds gives 12.
                    Assert.Equal(12, g.EndTime - g.StartTime);

                    play.SelPlayItem = g;
                    Assert.True(play.StartPlay(10));
                    Assert.True(ListHost.PumpUntil(() => host.Reports.Count == 2, 3000));
                    // Started at 10 in the 12-second group, the player reports 11 and then the end
                    // at 12, so it treats the group as one span across its members.
                    Assert.Equal("11 12!", Seconds(host));
                }
                finally
                {
                    Close(play);
                }
            }
            Assert.Empty(Dialogs.Stray);
        }

        [Fact]
        public void SnapshotsAreNumberedAfterTheHighestOfTheirFormat()
        {
            string dir = SysSetInfo.SysUserSetInfo.Options.SnapShotDir;
            // None of these may raise the next Jpg number: 00007.jpg is lower than 41, 00099.png
            // counts for Png, and names that are not five digits are ignored.
            foreach (string name in new[] { "00041.Jpg", "00007.jpg", "00099.png", "note.Jpg", "123456x.Jpg" })
                File.WriteAllText(Path.Combine(dir, name), "");
            using (ListHost host = new ListHost())
            {
                VideoPlay play = Player(host);
                try
                {
                    play.SelPlayItem = host.Add(app.Clip("a"));
                    Assert.True(play.StartPlay(2));
                    Assert.True(play.CapPic());
                    // The format is read at capture time, so the second snapshot is a Png.
                    SysSetInfo.SysUserSetInfo.Options.PicFormat = "Png";
                    Assert.True(play.CapPic());
                    Assert.True(new FileInfo(Path.Combine(dir, "00042.Jpg")).Length > 0);
                    // 00099.png counts toward Png despite its lower-case extension, so the next
                    // number is 00100.
                    Assert.True(new FileInfo(Path.Combine(dir, "00100.Png")).Length > 0);
                    // Five files were written and two snapshots taken, and nothing else was
                    // created.
                    Assert.Equal(7, Directory.GetFiles(dir).Length);
                }
                finally
                {
                    Close(play);
                }
            }
        }
    }
}
