/*
 * These tests drive the main window through MainHarness. Each test runs the window, adds clips
 * made in its own temporary folder, and presses buttons or menu items found by field name. It
 * answers each dialog with a handler that is set up before the action that opens it. It then
 * checks the window's fields, the saved settings file, and converted outputs measured with
 * ffprobe. Static state is shared between tests: the UPubRecord stop flags, ReleaseInfo and
 * SysSetInfo. The stop flags are cleared in the constructor, and tests that convert set
 * ReleaseInfo.IsRegist to 0 first.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VideoConVerterApp.CustContrls;
using VideoConVerterApp.Public;
using Xunit;

namespace VideoConVerterApp.Tests
{
    /// <summary>
    /// The main window's jobs, done as a person does them once Program.Main has opened it: each
    /// test has a folder of its own for clips and outputs.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// The folder name is "vcv-" plus the first 8 of the 32 hex digits that the "N" format
        /// gives, for example vcv-3f9a0c1b. xUnit makes a new instance for every test, so every
        /// test gets a new folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "vcv-" + Guid.NewGuid().ToString("N").Substring(0, 8));

        /// <summary>
        /// Runs before every test, so each test starts with an empty folder and cleared stop flags.
        /// </summary>
        public MainFormTests()
        {
            Directory.CreateDirectory(dir);
            // The stop flags start clear, as in a program just started.
            UPubRecord.G_NConvertTaskStopAll = UPubRecord.G_NConvertTaskStopSign = 0;
        }

        public void Dispose()
        {
            // The folder is deleted recursively, so every clip and converted output made under dir
            // goes with it.
            Directory.Delete(dir, true);
        }

        #region 辅助

        /// <summary>
        /// Depth-first search in Controls order. Each child is tested before its own children are
        /// searched, so the first match in that order wins. It returns null when nothing matches,
        /// and match is only called on controls of type T.
        /// </summary>
        private static T Find<T>(Control c, Func<T, bool> match) where T : Control
        {
            foreach (Control child in c.Controls)
            {
                if (child is T && match((T)child))
                    return (T)child;
                T found = Find(child, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static PlayListItem AddFile(MainForm main, string file)
        {
            // AddFiles is taken to append rows at the end of ItemList, so the last row is the one
            // for this file.
            MainHarness.AddFiles(main, file);
            return main.playListView.ItemList[main.playListView.ItemList.Count - 1];
        }

        /// <summary>Opens the folders of the folder browser down to path, selects it and presses OK.</summary>
        private static void ChooseFolder(Form dialog, string path)
        {
            // The dialog is taken to hold a single TreeView, so the first one found is used.
            TreeView tree = Find<TreeView>(dialog, t => true);
            // The walk starts below the first root node.
            TreeNodeCollection level = tree.Nodes[0].Nodes;
            TreeNode node = null;
            // Each pass goes one level deeper, and the loop stops once the chosen node's RealPath
            // equals path.
            while (node == null || RealPath(node) != path)
            {
                TreeNode next = null;
                foreach (TreeNode n in level)
                {
                    // A node qualifies if it is the computer root, the root "/", the target
                    // itself, or a folder whose path plus "/" begins path. For path
                    // "/tmp/vcv-3f9a0c1b", the node "/tmp" qualifies but "/tm" does not.
                    string real = RealPath(n);
                    if (real == "MyComputer://" || real == path || real == "/" || path.StartsWith(real + "/"))
                        next = next ?? n;
                }
                // If no node qualifies, next is null and Expand throws, which ends the test with
                // an exception.
                node = next;
                // The node is expanded before its Nodes are read, so the next pass searches the
                // level it has just opened.
                node.Expand();
                level = node.Nodes;
            }
            tree.SelectedNode = node;
            // Presses the dialog's button captioned OK, as a user would to confirm the selection.
            Find<Button>(dialog, b => b.Text == "OK").PerformClick();
        }

        private static string RealPath(TreeNode n)
        {
            // TreeNode has no RealPath property, so it is read by reflection from the node's
            // runtime type. This throws if that type lacks the property.
            return (string)n.GetType().GetProperty("RealPath").GetValue(n, null);
        }

        /// <summary>What a row showed during a session, seen at each of its repaints.</summary>
        private class Shown
        {
            public bool Converting;
            public int Progress;
            public int Length;
            // The row's state when it first showed done: Converter for finished, Normal for stopped.
            public PlayListItem.ItemState? Done;

            /// <summary>
            /// Subscribes in the constructor, so a Shown must be created before the session starts
            /// or it misses the early repaints. Values change only on repaints, so any state
            /// between two repaints is not seen.
            /// </summary>
            public Shown(PlayListItem row)
            {
                row.Invalidated += (s, e) =>
                {
                    // The |= operator latches Converting: once seen true, it stays true.
                    Converting |= row.Converting;
                    // Keeps the highest progress seen, so a later reset of ProValue to 0 does not
                    // lose it.
                    Progress = Math.Max(Progress, row.ProValue);
                    Length = row.MaxTime;
                    // Only the first finished repaint is recorded; later repaints cannot overwrite
                    // Done.
                    if (row.IsConFinish && Done == null)
                        Done = row.ItemsState;
                };
            }
        }

        /// <summary>Presses Convert and waits until the session is over.</summary>
        private static void Convert(MainForm main)
        {
            MainHarness.Click(main, "StartConverterBtn");
            // Waiting here keeps a test from checking outputs while the converter thread is still
            // writing.
            WaitForSessionEnd(main);
        }

        /// <summary>The converter thread has ended, and the list is out of its converting state.</summary>
        private static void WaitForSessionEnd(MainForm main)
        {
            Assert.True(MainHarness.WaitFor(() =>
            {
                // A null thread means no session has started yet, so the wait goes on.
                Thread worker = MainHarness.Field<Thread>(main, "ConvertWorkThread");
                return worker != null && !worker.IsAlive && !main.playListView.Converting;
            }, 60), "the session did not end");
            // The Convert button must also be back in its idle state once the session is over.
            Assert.False(MainHarness.Field<XuImageButton>(main, "StartConverterBtn").BtnState);
        }

        /// <summary>ffprobe's codec names, frame size and length of a file, one key=value a line.</summary>
        private static string Probe(string file)
        {
            // ffprobe is run from the PATH. "-v error" keeps warnings out of the output, and
            // "nw=1" drops the section wrappers, so only key=value lines remain. Stream lines come
            // in stream order, so the video stream's codec_name, width and height lines are
            // adjacent.
            Process p = Process.Start(new ProcessStartInfo("ffprobe", "-v error -show_entries stream=codec_name,width,height:format=duration -of default=nw=1 \"" + file + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is read to the end before WaitForExit, so a full pipe cannot block
            // the child process.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        private static double Duration(string file)
        {
            // The first duration= line is used.
            foreach (string line in Probe(file).Split('\n'))
                if (line.StartsWith("duration="))
                    return double.Parse(line.Substring(9), System.Globalization.CultureInfo.InvariantCulture);
            // Returns 0 when there is no duration line, as when the file is absent and ffprobe
            // prints nothing to standard output.
            return 0;
        }

        /// <summary>
        /// Opens the row's profile picker, presses its Customize button and, in the dialog, clicks
        /// the named group off and presses OK.
        /// </summary>
        private static void Customize(MainForm main, PlayListItem row, string group)
        {
            // The handler is registered first because the dialog only opens at the last step, when
            // CustBtn is pressed.
            MainHarness.WhenShown<Customize>(cus =>
            {
                // Only top-level nodes are compared, so group must be the text of a root node.
                foreach (TreeNode node in cus.treeView1.Nodes)
                    if (node.Text == group)
                        TestUtil.Raise(cus.treeView1, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
                MainHarness.Click(cus, "OkBtn");
            });
            // A press and release 2 pixels inside the row's conversion-type area opens the row's
            // profile picker.
            Rectangle type = MainHarness.Field<Rectangle>(row, "RectVideoConType");
            TestUtil.Mouse(row, "OnMouseDown", type.X + 2, type.Y + 2);
            TestUtil.Mouse(row, "OnMouseUp", type.X + 2, type.Y + 2);
            main.playListView.proFiles1.Profilesform.CustBtn.PerformClick();
        }

        /// <summary>The profiles the picker shows, and their groups.</summary>
        private static int[] Picker(MainForm main, out int[] groups)
        {
            // Ids are kept in list order, and the tests compare that order as well as the
            // contents.
            groups = main.playListView.proFiles1.TempProFileMenuRList.ConvertAll(g => g.id).ToArray();
            return main.playListView.proFiles1.TempProFileSubRList.ConvertAll(p => p.Id).ToArray();
        }

        /// <summary>The background colours of the Default and Warm skins' Back.png sheets.</summary>
        private static readonly Color DefaultBack = Color.FromArgb(236, 240, 245), WarmBack = Color.FromArgb(245, 232, 214);

        /// <summary>The colour of the main window's background picture, cut from the skin's Back.png.</summary>
        private static Color Back(MainForm main)
        {
            // The pixel at (5,5) of the background picture is taken as the skin's background
            // colour.
            Color c = ((Bitmap)MainHarness.Field<PictureBox>(main, "MainImage").Image).GetPixel(5, 5);
            // The colour is rebuilt from R, G and B so that alpha is 255 and no name is attached.
            // Equality with the FromArgb constants then depends on the colour alone.
            return Color.FromArgb(c.R, c.G, c.B);
        }

        private static string Settings()
        {
            // The settings file is decoded as UTF-16 little-endian, and tests only look for
            // substrings in it.
            return Encoding.Unicode.GetString(File.ReadAllBytes(MainHarness.SettingsFile));
        }

        #endregion

        #region 选项, 输出目录, 属性, 自定义

        [Fact]
        public void OptionsSaveTheSkinLanguageSnapshotFolderAndFormat()
        {
            // Two runs: the first changes settings, and the second, with freshSettings false,
            // starts from the file the first one saved.
            MainHarness.Run(main =>
            {
                Assert.Equal(DefaultBack, Back(main));
                // The first Options round changes only the skin, the snapshot folder and the
                // format; the language is left as it was.
                MainHarness.WhenShown<OptionForm>(options =>
                {
                    MainHarness.Field<ComboBox>(options, "Skin_Com").SelectedItem = "Warm";
                    MainHarness.Field<TextBox>(options, "PicPathTextBox").Text = dir;
                    MainHarness.Field<ComboBox>(options, "Format_Com").SelectedItem = "Png";
                    MainHarness.Click(options, "OkBtn");
                });
                MainHarness.Click(main, "OptionBtn");
                // The skin alone changed, and the main window is skinned again at once.
                Assert.Equal(WarmBack, Back(main));
                Assert.Equal("Warm", MainHarness.Field<string>(UConut.ElementObject, "FselSkin"));
                Image skinned = MainHarness.Field<PictureBox>(main, "MainImage").Image;
                MainHarness.WhenShown<OptionForm>(options =>
                {
                    MainHarness.Field<ComboBox>(options, "Lang_Com").SelectedItem = "Français";
                    MainHarness.Click(options, "OkBtn");
                });
                MainHarness.Click(main, "OptionBtn");
                // So it is when the language alone changes, with that language's sheet.
                Assert.NotSame(skinned, MainHarness.Field<PictureBox>(main, "MainImage").Image);
                Assert.Equal("fr_fr", MainHarness.Field<string>(UConut.ElementObject, "FCurrLangStr"));
                Assert.Equal("Warm", SysSetInfo.SysUserSetInfo.Options.SkinStr);
                Assert.Equal("fr_fr", SysSetInfo.SysUserSetInfo.Options.LangStr);
                Assert.Equal(dir, SysSetInfo.SysUserSetInfo.Options.SnapShotDir);
                Assert.Equal("Png", SysSetInfo.SysUserSetInfo.Options.PicFormat);
                // Both the language and the snapshot folder must already be in the file before the
                // program exits.
                Assert.Contains("fr_fr", Settings());
                Assert.Contains(dir, Settings());
            });
            // The main window is in the new skin and in French from the next start.
            MainHarness.Run(main =>
            {
                Assert.Equal(WarmBack, Back(main));
                Assert.Equal("fr_fr", SysSetInfo.SysUserSetInfo.Options.LangStr);
                // The label text comes from the French language sheet, so it shows the language
                // was applied at start.
                Assert.Equal("Dossier de sortie :", MainHarness.Field<Label>(main, "OutPathLab").Text);
                Assert.Equal("Convertir", MainHarness.Field<XuImageButton>(main, "StartConverterBtn").Caption);
                // Options open on the kept skin and language.
                MainHarness.WhenShown<OptionForm>(options =>
                {
                    Assert.Equal(new[] { "Warm", "Français" }, new[] { MainHarness.Field<ComboBox>(options, "Skin_Com").Text, MainHarness.Field<ComboBox>(options, "Lang_Com").Text });
                    // Cancel is pressed, so opening Options here changes nothing.
                    MainHarness.Click(options, "CancelBtn");
                });
                MainHarness.Click(main, "OptionBtn");
            }, freshSettings: false);
        }

        [Fact]
        public void OutputFolderIsChosenAndOpened()
        {
            MainHarness.Run(main =>
            {
                // The answer goes to the window's own FolderBrowserDialog field, and it selects
                // dir in the tree.
                MainHarness.WhenOpen(MainHarness.Field<FolderBrowserDialog>(main, "SelectPathDialog"), dialog => ChooseFolder(dialog, dir));
                MainHarness.Click(main, "SelPahtBtn");
                // Both the label and the in-memory setting must show the chosen folder.
                Assert.Equal(dir, MainHarness.Field<Label>(main, "OutPahtTextLab").Text);
                Assert.Equal(dir, SysSetInfo.SysUserSetInfo.OutPutPath);

                // Opened returns one "program: argument" entry for each process started while the
                // action runs; here exactly one Explorer launch on the folder is expected.
                string[] opened = MainHarness.Opened(() => MainHarness.Click(main, "OpenOutPathBtn"));
                Assert.Equal(new[] { "explorer.exe: " + dir }, opened);
            });
        }

        [Fact]
        public void PropertiesShowTheSelectedRow()
        {
            // The clip is 3 seconds long at the default size, which the Properties dialog must
            // show as 00:00:03 and 320×240.
            string clip = MainHarness.MakeClip(dir, "holiday.avi", 3);
            MainHarness.Run(main =>
            {
                AddFile(main, clip);
                string[] shown = null;
                MainHarness.WhenShown<PropertForm>(prf =>
                {
                    // The labels are read while the dialog is still open, before OK closes it.
                    shown = Array.ConvertAll(new[] { "NameText", "FileText", "LengthText", "SizeText" }, f => MainHarness.Field<Label>(prf, f).Text);
                    MainHarness.Click(prf, "OkBtn");
                });
                MainHarness.Field<ToolStripMenuItem>(main, "prepertiesToolStripMenuItem").PerformClick();
                // The name is shown without its extension.
                Assert.Equal(new[] { "holiday", clip, "00:00:03", "320×240" }, shown);
            });
        }

        [Fact]
        public void CustomizeTakesAnUncheckedGroupOutOfThePicker()
        {
            string clip = MainHarness.MakeClip(dir, "clip.avi", 2);
            MainHarness.Run(main =>
            {
                PlayListItem row = AddFile(main, clip);
                // With the Mobile group unchecked, only the remaining groups and their profiles
                // stay in the picker.
                Customize(main, row, "Mobile");
                int[] groups;
                Assert.Equal(new[] { 1001, 1003, 1005, 1020, 5000, 5001, 5002 }, Picker(main, out groups));
                Assert.Equal(new[] { 1, 3 }, groups);
            });
        }

        [Fact]
        public void CustomizeKeepsTheProfilesInUse()
        {
            string clip = MainHarness.MakeClip(dir, "clip.avi", 2);
            MainHarness.Run(main =>
            {
                PlayListItem mp4 = AddFile(main, clip);
                // The second row gets MP3 as the picker gives it.
                AddFile(main, clip).VideoConverterTypeId = 5000;
                int[] groups;
                // The picker shows the MP4 row's profile, which stays; MP3 stays for the other row.
                Customize(main, mp4, "General Video");
                // Both groups are unchecked, yet profiles 1020 and 5000 remain because rows use
                // them.
                Customize(main, mp4, "Audio");
                Assert.Equal(new[] { 1020, 2001, 2002, 5000 }, Picker(main, out groups));
                Assert.Equal(new[] { 1, 2, 3 }, groups);
            });
        }

        #endregion

        #region 转换

        [Fact]
        public void ConvertsARowWithProgressIntoTheOutputFolder()
        {
            // Long enough for the engine to report progress on the way.
            string clip = MainHarness.MakeClip(dir, "clip.avi", 20, "640x480");
            string output = Path.Combine(dir, "out");
            MainHarness.Run(main =>
            {
                // Each test that converts sets this to 0 before pressing Convert; the licence
                // tests leave it unset and get the Regist dialog.
                ReleaseInfo.IsRegist = 0;
                SysSetInfo.SysUserSetInfo.OutPutPath = output;
                PlayListItem row = AddFile(main, clip);
                Shown shown = new Shown(row);
                Convert(main);
                Assert.True(shown.Converting);
                // MaxTime is the clip's length in whole seconds.
                Assert.Equal(20, shown.Length);
                Assert.True(shown.Progress > 0, "no progress shown");
                Assert.Equal(PlayListItem.ItemState.Converter, shown.Done);
                // The saved default profile, MP4 H.264 at the clip's own size.
                string probe = Probe(Path.Combine(output, "clip.mp4"));
                // Width and height come right after the video stream's codec name, so all three
                // must appear as one run of lines.
                Assert.Contains("codec_name=h264\nwidth=640\nheight=480\n", probe);
                Assert.Contains("codec_name=aac", probe);
                // Half a second either way allows for container rounding of the 20-second length.
                Assert.InRange(Duration(Path.Combine(output, "clip.mp4")), 19.5, 20.5);
            });
        }

        /// <summary>Two rows, a long one being converted when the test stops it, then a short one.</summary>
        private void ConvertAndStop(Action<MainForm, PlayListItem> stop, out Shown first, out Shown second)
        {
            // 60 seconds keeps the long row converting when the stop arrives, and the 2-second
            // clip finishes fast once it is reached.
            string longClip = MainHarness.MakeClip(dir, "long.avi", 60, "640x480");
            string shortClip = MainHarness.MakeClip(dir, "short.avi", 2);
            // Locals are used because out parameters cannot be used inside the lambda; they are
            // copied out after Run returns.
            Shown a = null, b = null;
            MainHarness.Run(main =>
            {
                ReleaseInfo.IsRegist = 0;
                SysSetInfo.SysUserSetInfo.OutPutPath = dir;
                PlayListItem row = AddFile(main, longClip);
                a = new Shown(row);
                b = new Shown(AddFile(main, shortClip));
                MainHarness.Click(main, "StartConverterBtn");
                // Waiting for progress means the stop lands while the long row is being converted,
                // not before it starts.
                Assert.True(MainHarness.WaitFor(() => a.Progress > 0, 30), "no progress on the long row");
                stop(main, row);
                WaitForSessionEnd(main);
            });
            first = a;
            second = b;
        }

        [Fact]
        public void RowStopStopsThatRowAndTheNextOneConverts()
        {
            Shown first, second;
            ConvertAndStop((main, row) =>
            {
                // The row's own stop area is pressed 5 pixels inside its corner.
                Rectangle stop = MainHarness.Field<Rectangle>(row, "RectSetupStopBtn");
                TestUtil.Mouse(row, "OnMouseDown", stop.X + 5, stop.Y + 5);
                TestUtil.Mouse(row, "OnMouseUp", stop.X + 5, stop.Y + 5);
            }, out first, out second);
            // Normal, not Converter, marks a row as stopped instead of finished.
            Assert.Equal(PlayListItem.ItemState.Normal, first.Done);
            // A partial output shorter than 50 seconds shows the 60-second row was cut short.
            Assert.True(Duration(Path.Combine(dir, "long.mp4")) < 50);
            Assert.Equal(PlayListItem.ItemState.Converter, second.Done);
            Assert.InRange(Duration(Path.Combine(dir, "short.mp4")), 1.5, 2.5);
        }

        [Fact]
        public void ConvertPressedAgainStopsTheWholeSession()
        {
            Shown first, second;
            // Pressing Convert during a session ends the whole session, not just the current row.
            ConvertAndStop((main, row) => MainHarness.Click(main, "StartConverterBtn"), out first, out second);
            Assert.Equal(PlayListItem.ItemState.Normal, first.Done);
            // The second row never started, so none of its repaints showed it converting or done.
            Assert.False(second.Converting);
            Assert.Null(second.Done);
            Assert.False(File.Exists(Path.Combine(dir, "short.mp4")));
        }

        [Fact]
        public void ConvertStoppedBeforeItsFirstRowLeavesTheNextSessionWhole()
        {
            string clip = MainHarness.MakeClip(dir, "clip.avi", 2);
            MainHarness.Run(main =>
            {
                ReleaseInfo.IsRegist = 0;
                SysSetInfo.SysUserSetInfo.OutPutPath = dir;
                Shown row = new Shown(AddFile(main, clip));
                // Pressed again before the converter has begun: no row is converted.
                MainHarness.Click(main, "StartConverterBtn");
                // The second press comes straight after the first, before any row has begun.
                MainHarness.Click(main, "StartConverterBtn");
                WaitForSessionEnd(main);
                Assert.Null(row.Done);
                // A second session on the same list converts the row, so the early stop left no
                // stop flag set behind it.
                Convert(main);
                Assert.Equal(PlayListItem.ItemState.Converter, row.Done);
                Assert.InRange(Duration(Path.Combine(dir, "clip.mp4")), 1.5, 2.5);
            });
        }

        [Fact]
        public void ConvertAsksAnUnregisteredUserToRegisterFirst()
        {
            string clip = MainHarness.MakeClip(dir, "clip.avi", 2);
            MainHarness.Run(main =>
            {
                // IsRegist is not set here, so pressing Convert brings up the Regist dialog.
                SysSetInfo.SysUserSetInfo.OutPutPath = dir;
                Shown shown = new Shown(AddFile(main, clip));
                bool asked = false;
                MainHarness.WhenShown<Regist>(regist =>
                {
                    asked = true;
                    MainHarness.Click(regist, "CancelBtn");
                });
                MainHarness.Click(main, "StartConverterBtn");
                Assert.True(asked);
                // Long enough for a session to have begun.
                MainHarness.WaitFor(() => shown.Converting, 2);
                Assert.False(shown.Converting);
                Assert.False(File.Exists(Path.Combine(dir, "clip.mp4")));
            });
        }

        #endregion

        #region 注册, 购买, 帮助, 最小化, 退出

        [Fact]
        public void RegisterTellsTheCodeIsRefused()
        {
            MainHarness.Run(main =>
            {
                string message = null;
                MainHarness.WhenShown<Regist>(regist =>
                {
                    // Any name and code the check refuses will do here.
                    MainHarness.Field<TextBox>(regist, "UserNameText").Text = "Jane Doe";
                    MainHarness.Field<TextBox>(regist, "LicenseText").Text = "0123-4567-89AB";
                    MainHarness.WhenShown<ShowMessage>(box =>
                    {
                        message = MainHarness.Field<Label>(box, "textBoxMessage").Text;
                        MainHarness.Click(box, "CancelBtn");
                    });
                    // Register shows the refusal box, which the nested handler reads and closes;
                    // Cancel then closes the Regist dialog.
                    MainHarness.Click(regist, "RegistBtn");
                    MainHarness.Click(regist, "CancelBtn");
                });
                MainHarness.Field<ToolStripMenuItem>(main, "registToolStripMenuItem").PerformClick();
                Assert.Equal("The user name or license code is invalid.", message);
                // Still unregistered after the refusal, so the Register button stays visible.
                Assert.Equal(1, ReleaseInfo.IsRegist);
                Assert.True(main.Regist_Btn.Visible);
            });
        }

        [Fact]
        public void BuyNowOpensThePurchasePage()
        {
            MainHarness.Run(main =>
            {
                // Only the prefix is compared, because the link id after "linkid=" may vary.
                string cart = "Iexplore.exe: https://www.regnow.com/checkout/cart/new/" + ReleaseInfo.CompanyID + "-" + ReleaseInfo.ProductID + "?linkid=";
                string[] fromRegist = null;
                MainHarness.WhenShown<Regist>(regist =>
                {
                    // Recorded inside the handler, while the Regist dialog is open.
                    fromRegist = MainHarness.Opened(() => MainHarness.Click(regist, "BuyNowBtn"));
                    MainHarness.Click(regist, "CancelBtn");
                });
                MainHarness.Click(main, "Regist_Btn");
                // The purchase menu item must open the same page.
                string[] fromMenu = MainHarness.Opened(() => main.toolStripMenuItem8.PerformClick());
                Assert.StartsWith(cart, Assert.Single(fromRegist));
                Assert.StartsWith(cart, Assert.Single(fromMenu));
            });
        }

        [Fact]
        public void HelpMenuOpensTheProductPages()
        {
            MainHarness.Run(main =>
            {
                // Each entry pairs a menu item's field name with the address it must open.
                foreach (string[] item in new[] { new[] { "helpToolStripMenuItem1", ReleaseInfo.ProductHelp },
                    new[] { "supportToolStripMenuItem1", ReleaseInfo.SupportURL }, new[] { "homepageToolStripMenuItem", ReleaseInfo.ProductPage } })
                {
                    string[] opened = MainHarness.Opened(() => MainHarness.Field<ToolStripMenuItem>(main, item[0]).PerformClick());
                    Assert.Equal(new[] { "Iexplore.exe: " + item[1] }, opened);
                }
                // The Help button opens the same page as the Help menu item.
                Assert.Equal(new[] { "Iexplore.exe: " + ReleaseInfo.ProductHelp }, MainHarness.Opened(() => MainHarness.Click(main, "Help_Btn")));
            });
        }

        [Fact]
        public void UpdateStartsTheUpdaterWithTheReleaseAddress()
        {
            // The updater stand-in that the build puts beside the program runs, moved aside, behind
            // a wrapper in its place that keeps what it prints.
            string updater = Path.Combine(Application.StartupPath, "daltavik.Update.exe");
            // The program's updater is moved aside, and the finally block below always puts it
            // back.
            File.Move(updater, updater + ".stand-in");
            try
            {
                MainHarness.Recording(updater, updater + ".stand-in");
                MainHarness.Run(main =>
                {
                    ToolStripMenuItem update = MainHarness.Field<ToolStripMenuItem>(main, "updateProductToolStripMenuItem1");
                    // Without a LinkID the updater gets the bare release address.
                    Assert.Equal(new[] { "daltavik.Update.exe: " + ReleaseInfo.ReleaseURL }, MainHarness.Opened(() => update.PerformClick()));
                    // With a LinkID the address says where the user came from.
                    ReleaseInfo.LinkID = "42";
                    try
                    {
                        Assert.Equal(new[] { "daltavik.Update.exe: " + ReleaseInfo.ReleaseURL + "#from=42" }, MainHarness.Opened(() => update.PerformClick()));
                    }
                    finally
                    {
                        // Reset in finally so later tests see the same value even when the assert
                        // fails.
                        ReleaseInfo.LinkID = "";
                    }
                });
            }
            finally
            {
                // The wrapper at the updater's path is removed first, so the moved file can take
                // its place again.
                File.Delete(updater);
                File.Move(updater + ".stand-in", updater);
            }
        }

        [Fact]
        public void MinimizeHidesTheWindowAndRestoreFadesItIn()
        {
            MainHarness.Run(main =>
            {
                MainHarness.Click(main, "MinBtn");
                // Minimize leaves the window fully transparent and does not change its state.
                Assert.Equal(0, main.Opacity);
                // What Windows sends when the window is restored from the task bar: WM_SIZE, SIZE_RESTORED.
                UConut.SendMessage(main.Handle, 0x0005, 0, 0);
                // Opacity rises over time, so it is polled until it reaches 1, for up to 5.
                Assert.True(MainHarness.WaitFor(() => main.Opacity == 1, 5));
            });
        }

        [Fact]
        public void ExitSavesTheSettingsForTheNextStart()
        {
            MainHarness.Run(main =>
            {
                // Set during the session by the folder button and the profile picker.
                SysSetInfo.SysUserSetInfo.OutPutPath = dir;
                // The values are set directly, as the folder button and the profile picker would
                // set them.
                SysSetInfo.SysUserSetInfo.VideoTypeId = 5000;
                // With fresh settings no file exists yet, so any file present after exit was
                // written by Exit.
                Assert.False(File.Exists(MainHarness.SettingsFile));
                MainHarness.Click(main, "ExitBtn");
            });
            // Read after Run returns, once the program has closed.
            Assert.Contains(dir, Settings());
            MainHarness.Run(main =>
            {
                Assert.Equal(dir, MainHarness.Field<Label>(main, "OutPahtTextLab").Text);
                // The second run, without fresh settings, loads both values back from the file.
                Assert.Equal(5000, SysSetInfo.SysUserSetInfo.VideoTypeId);
            }, freshSettings: false);
        }

        #endregion

        #region 规则

        /// <summary>Drags a row with the mouse onto the middle of another, which merges them.</summary>
        private static void Drag(PlayListItem row, PlayListItem onto)
        {
            // Coordinates are relative to the dragged row. For example, with row.Top 40, onto.Top
            // 0 and onto.Height 30, y = 0 - 40 + 15 = -25, which is the middle of the row above.
            int y = onto.Top - row.Top + onto.Height / 2;
            PlayListTests.Send(row, 0x201, 12, 10);
            PlayListTests.Send(row, 0x200, 12, y);
            PlayListTests.Send(row, 0x202, 12, y);
        }

        [Fact]
        public void AMergedGroupConvertsIntoOneOutputOfTheSummedLength()
        {
            // The two clips differ in length and size: 2 seconds at the default size, and 3
            // seconds at 640x480.
            string a = MainHarness.MakeClip(dir, "a.avi", 2), b = MainHarness.MakeClip(dir, "b.avi", 3, "640x480");
            string output = Path.Combine(dir, "out");
            MainHarness.Run(main =>
            {
                ReleaseInfo.IsRegist = 0;
                SysSetInfo.SysUserSetInfo.OutPutPath = output;
                PlayListItem first = AddFile(main, a);
                Drag(AddFile(main, b), first);
                // After the merge, the group takes the first place in the list.
                PlayListItem group = main.playListView.ItemList[0];
                Assert.True(group.IsItemGroup);
                Convert(main);
                // A merged group gives exactly one file, named from the group's name and
                // extension.
                Assert.Equal(new[] { group.VideoName + "." + group.VideoConverterExtName }, Array.ConvertAll(Directory.GetFiles(output), Path.GetFileName));
                // 2 + 3 = 5 seconds, with half a second either way.
                Assert.InRange(Duration(Path.Combine(output, group.VideoName + "." + group.VideoConverterExtName)), 4.5, 5.5);
            });
        }

        [Fact]
        public void AnEngineErrorIsShownAndHoldsTheSessionUntilDismissed()
        {
            string broken = MainHarness.MakeClip(dir, "broken.avi", 2), clip = MainHarness.MakeClip(dir, "clip.avi", 2);
            MainHarness.Run(main =>
            {
                ReleaseInfo.IsRegist = 0;
                SysSetInfo.SysUserSetInfo.OutPutPath = dir;
                Shown failed = new Shown(AddFile(main, broken));
                Shown next = new Shown(AddFile(main, clip));
                // Gone by the time it is converted.
                File.Delete(broken);
                string message = null;
                bool held = false;
                MainHarness.WhenShown<ShowMessage>(box =>
                {
                    message = MainHarness.Field<Label>(box, "textBoxMessage").Text;
                    // Recorded while the box is open, which shows whether the next row had started
                    // yet.
                    held = !next.Converting;
                    MainHarness.Click(box, "CancelBtn");
                });
                Convert(main);
                Assert.StartsWith("The conversion failed: ", message);
                Assert.Contains("broken.avi", message);
                // As on Windows, the converter waits in SendMessage until the box is closed.
                Assert.True(held, "the next row began while the error was shown");
                // A failed row still ends in the finished state, Converter, not the stopped state.
                Assert.Equal(PlayListItem.ItemState.Converter, failed.Done);
                Assert.Equal(PlayListItem.ItemState.Converter, next.Done);
                Assert.True(File.Exists(Path.Combine(dir, "clip.mp4")));
            });
        }

        [Fact]
        public void AfterTheLicenceDialogIsCancelledConvertAsksAgain()
        {
            string clip = MainHarness.MakeClip(dir, "clip.avi", 2);
            MainHarness.Run(main =>
            {
                AddFile(main, clip);
                int asked = 0;
                // Two presses in a row; a handler is registered before each press so both dialogs
                // are answered.
                for (int i = 0; i < 2; i++)
                {
                    MainHarness.WhenShown<Regist>(regist =>
                    {
                        asked++;
                        MainHarness.Click(regist, "CancelBtn");
                    });
                    MainHarness.Click(main, "StartConverterBtn");
                    // The result is not checked here; the count is checked after the loop.
                    MainHarness.WaitFor(() => asked > i, 2);
                }
                Assert.Equal(2, asked);
                // After both cancels, the Convert button is back in its idle state.
                Assert.False(MainHarness.Field<XuImageButton>(main, "StartConverterBtn").BtnState);
            });
        }

        #endregion
    }
}
