/*
 * Drives the play list as a person would, without the main form: each test adds fixture clips as
 * rows of a ListHost, presses and releases the mouse at fixed points of a row, sends it raw button
 * messages or moves the real pointer, and then checks the row order, each row's top in the
 * scrolled content, its selection, name, profile and settings. Rows stand 83 pixels apart from a
 * top of 8, so a drag of -83 from a row's press point ends one row higher. Each test ends by
 * asserting that Dialogs.Stray is empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ProFile.Controls.ProfilesForm;
using VideoConVerterApp.CustContrls;
using VideoConVerterApp.Public;
using Xunit;

namespace VideoConVerterApp.Tests
{
    public class PlayListTests : IClassFixture<AppFixture>
    {
        private readonly AppFixture app;

        public PlayListTests(AppFixture app)
        {
            this.app = app;
            // Runs before every test, because xUnit builds a new instance of the class for each
            // test while the fixture is shared among them.
            app.Reset();
        }

        // A click on a row: press and release at (x, y), as the mouse would.
        internal static void Click(Control c, int x, int y)
        {
            // The protected handlers are raised directly, so no window messages, focus or real
            // pointer are involved.
            TestUtil.Mouse(c, "OnMouseDown", x, y);
            TestUtil.Mouse(c, "OnMouseUp", x, y);
        }

        // A window message as the row's own window procedure gets it; (x, y) in its client area.
        internal static void Send(PlayListItem row, int msg, int x, int y)
        {
            // lParam carries the point in the usual window-message layout, with y in the high 16
            // bits and x in the low 16. For (100, 37) that is 37 << 16 | 100 = 2424932.
            object[] args = { Message.Create(row.Handle, msg, IntPtr.Zero, (IntPtr)((y << 16) | (x & 0xffff))) };
            // DefWndProc is protected, so it is reached by reflection.
            typeof(PlayListItem).GetMethod("DefWndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(row, args);
        }

        // Drags row with the left button from its middle to (0, dy) away, and drops it there.
        internal static void Drag(PlayListItem row, int dy)
        {
            // 0x201, 0x200 and 0x202 are the left-button-down, mouse-move and left-button-up
            // messages. With the press at y = 37, a dy of -83 ends at y = -46, which is inside the
            // row above.
            Send(row, 0x201, 100, 37);
            Send(row, 0x200, 100, 37 + dy / 2);
            Send(row, 0x200, 100, 37 + dy);
            Send(row, 0x202, 100, 37 + dy);
            // Lets any messages that the drop posted be handled before the caller checks the list.
            Application.DoEvents();
        }

        // The same drag with the real mouse, through the X server, as a person does it.
        private static void MouseDrag(PlayListItem row, int dy)
        {
            // The tool moves the real pointer, so it needs screen coordinates. The point is the
            // same (100, 37) that Drag presses at.
            System.Drawing.Point p = row.PointToScreen(new System.Drawing.Point(100, 37));
            foreach (string step in new[] { "mousemove " + p.X + " " + p.Y, "mousedown 1", "mousemove " + p.X + " " + (p.Y + dy / 2),
                "mousemove " + p.X + " " + (p.Y + dy), "mouseup 1" })
            {
                // Each step waits for the tool to exit, then pumps messages for about 200 ms (10
                // rounds of 20 ms), so the form sees the event before the next one comes.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool", step) { UseShellExecute = false }).WaitForExit();
                for (int i = 0; i < 10; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }
        }

        /// <summary>
        /// AutoScrollPosition.Y is zero or negative, so subtracting it adds back the height
        /// scrolled off the top. A hidden row reads -1.
        /// </summary>
        private static int[] Tops(PlayListView list)
        {
            // In the list's content, whatever it is scrolled to.
            return list.ItemList.ConvertAll(r => r.Visible ? r.Top - list.AutoScrollPosition.Y : -1).ToArray();
        }

        [Fact]
        public void RowsAreAddedSelectedRenamedMovedAndDeleted()
        {
            using (ListHost host = new ListHost())
            {
                // Collects each value that the list's IsNull event passes, in order, for the check
                // at the end.
                List<bool> isNull = new List<bool>();
                host.List.IsNull += b => isNull.Add(b);
                PlayListItem a = host.Add(app.Clip("a")), b = host.Add(app.Clip("b")), c = host.Add(app.Clip("c"));
                // Every fixture clip spans 5 seconds from StartTime to EndTime and is 320 by 240,
                // and a new row's output extension is mp4.
                Assert.Equal(new[] { 5, 5, 5 }, host.List.ItemList.ConvertAll(r => r.EndTime - r.StartTime));
                Assert.Equal(new Rectangle(0, 0, 320, 240), a.VideoSize);
                Assert.Equal("mp4", a.VideoConverterExtName);
                Assert.Same(c, host.List.SelItem);

                // (300, 60) lies in the row's body, away from its name and buttons. A click there
                // selects the row and clears the earlier selection.
                Click(a, 300, 60);
                Assert.Same(a, host.List.SelItem);
                Assert.True(a.Selected && !c.Selected);
                // A click on the name opens the rename box; its text becomes the name.
                Click(a, 160, 20);
                // The rename box is the child control named NameText. Setting its Text renames the
                // row; no Enter key or focus change is needed.
                TextBox box = (TextBox)a.Controls["NameText"];
                Assert.True(box.Visible);
                box.Text = "intro";
                Assert.Equal("intro", a.VideoName);

                // Next moves a row up, Last moves it down, each one place.
                Click(b, 500, 7);
                // From a, b, c, the row b at index 1 moves up one place to the front.
                Assert.Equal(new[] { b, a, c }, host.List.ItemList);
                Click(a, 485, 7);
                // a, now at index 1, moves down past c to the end. The tops stay 8, 91 and 174,
                // which is 8 plus 83 for each row.
                Assert.Equal(new[] { b, c, a }, host.List.ItemList);
                Assert.Equal(new[] { 8, 91, 174 }, Tops(host.List));

                Click(c, 300, 60);
                // The first DelItem removes the selected row c. The second leaves the list as it
                // is, as the next assertion shows.
                host.List.DelItem();
                host.List.DelItem();
                Assert.Equal(new[] { b, a }, host.List.ItemList);
                // The remaining rows close the gap, so the tops are again 8 and 91.
                Assert.Equal(new[] { 8, 91 }, Tops(host.List));
                // (520, 7) is the row's own delete button, so b goes without any selection or
                // DelItem call.
                Click(b, 520, 7);
                Assert.Equal(new[] { a }, host.List.ItemList);
                Assert.Equal(new[] { 8 }, Tops(host.List));
                // Removed rows are disposed, not only taken out of the list.
                Assert.True(b.IsDisposed && c.IsDisposed);
                host.List.ItemClear();
                Assert.Empty(host.List.ItemList);
                // The event reported false three times and then true once, in that order.
                Assert.Equal(new[] { false, false, false, true }, isNull);
            }
            Assert.Empty(Dialogs.Stray);
        }

        [Fact]
        public void DroppingARowOnAnotherMergesThemIntoAGroupThatClosesAndOpens()
        {
            using (ListHost host = new ListHost())
            {
                PlayListItem a = host.Add(app.Clip("a")), b = host.Add(app.Clip("b")), c = host.Add(app.Clip("c"));
                // Uses the real pointer. b, whose top is 91, is dragged up 83 pixels onto a, and
                // this merges the two rather than reordering them.
                MouseDrag(b, -83);
                // The new group row is inserted at the front, above its members a and b, while c
                // stays outside the group.
                PlayListItem g = host.List.ItemList[0];
                Assert.Equal(new[] { g, a, b, c }, host.List.ItemList);
                Assert.True(g.IsItemGroup && g.IsGroupOpen);
                Assert.Same(g, a.NodeParent);
                Assert.Same(g, b.NodeParent);
                Assert.Null(c.NodeParent);
                // With the group open, all four rows show 83 pixels apart.
                Assert.Equal(new[] { 8, 91, 174, 257 }, Tops(host.List));
                // Members are indented: their Left in content coordinates is 44, while top-level
                // rows, the group row and c alike, sit at 6.
                Assert.Equal(new[] { 6, 44, 44, 6 }, host.List.ItemList.ConvertAll(r => r.Left - host.List.AutoScrollPosition.X));

                // The arrow at the group row's left closes the group, and opens it again.
                TestUtil.Mouse(g, "OnMouseDown", 10, 35);
                // A press alone, with no release, is enough to close the group.
                Assert.False(g.IsGroupOpen);
                // Closed, the members a and b are hidden (-1), and c moves up to the second slot
                // at 91.
                Assert.Equal(new[] { 8, -1, -1, 91 }, Tops(host.List));
                TestUtil.Mouse(g, "OnMouseDown", 10, 35);
                // Opening the group again puts all four rows back at their earlier tops.
                Assert.Equal(new[] { 8, 91, 174, 257 }, Tops(host.List));
            }
            Assert.Empty(Dialogs.Stray);
        }

        /// <summary>
        /// Row names in list order, joined by spaces, for the uniqueness checks.
        /// </summary>
        private static string Names(PlayListView list)
        {
            return string.Join(" ", list.ItemList.ConvertAll(r => r.VideoName));
        }

        [Fact]
        public void RowNamesStayUnique()
        {
            using (ListHost host = new ListHost())
            {
                host.Add(app.Clip("a"));
                PlayListItem a1 = host.Add(app.Clip("a"));
                host.Add(app.Clip("a"));
                // The first row keeps the file's name. Each later duplicate takes the lowest free
                // number in parentheses.
                Assert.Equal("a a(1) a(2)", Names(host.List));
                // A freed number is taken again.
                Click(a1, 300, 60);
                // Removing a(1) leaves "a a(2)". The next clip named a is appended at the end as
                // a(1), not as a(3).
                host.List.DelItem();
                host.Add(app.Clip("a"));
                Assert.Equal("a a(2) a(1)", Names(host.List));
                // A taken name given in the rename box numbers the row's own file name.
                PlayListItem b = host.Add(app.Clip("b"));
                ((TextBox)b.Controls["NameText"]).Text = "a(2)";
                // a(2) already exists, so the row does not keep the typed text. It takes its own
                // file name b with the lowest free number instead.
                Assert.Equal("b(1)", b.VideoName);

                // Every merge makes a group row of its own name.
                Drag(b, -83);
                // Trace: the first drag drops b(1) onto a(1), which puts a group "My video" above
                // them at the end. ItemList[1] is then a(2), which is dropped onto a at index 0
                // and gives a second group "My video(1)" at the front.
                Drag(host.List.ItemList[1], -83);
                Assert.Equal("My video(1) a a(2) My video a(1) b(1)", Names(host.List));
            }
            Assert.Empty(Dialogs.Stray);
        }

        [Fact]
        public void ChosenProfileGivesTheRowItsIconFormatExtensionAndSettings()
        {
            using (ListHost host = new ListHost())
            {
                PlayListItem a = host.Add(app.Clip("a"));
                // The picker form behind the profile control, which the test needs in order to
                // send it mouse events directly.
                ProfilesFrm picker = host.List.proFiles1.Profilesform;
                // A click on the row's type area opens the picker on the row's profile group.
                Click(a, 440, 40);
                Assert.True(host.List.proFiles1.Visible);
                // 1020 is also the Id whose default values a new row carries, as the settings test
                // below checks.
                Assert.Equal(1020, picker.OldSubTag);
                // Pointing at the third group shows its profiles; the first tile is MP3.
                TestUtil.Mouse(picker, "OnMouseMove", 20, 2 * 36 + 18);
                // Choosing a tile closes the picker and applies that profile, Id 5000, to the row.
                TestUtil.Mouse(picker, "OnMouseClick", 144 + 44, 4 + 46);

                Assert.False(host.List.proFiles1.Visible);
                // The chosen profile is looked up by Id in the picker's list, so its settings and
                // icon can be compared with the row's.
                ProfileIcon mp3 = host.List.proFiles1.ProFileSubRList.Find(p => p.Id == 5000);
                Assert.Equal(5000, a.VideoConverterTypeId);
                Assert.Equal("mp3", a.VideoConverterTypeFormat);
                Assert.Equal("mp3", a.VideoConverterExtName);
                Assert.Equal(1, a.TypeC);
                Assert.Equal(mp3.CusConfigList, a.CusConfig);
                // TypeImage is private, so it is read by reflection.
                Bitmap icon = (Bitmap)typeof(PlayListItem).GetField("TypeImage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(a);
                // The profile icon's rectangle within the shared image ProfileIconsExImage. The
                // row's icon must have exactly that size and match it at (24, 24) inside.
                Rectangle r = host.List.proFiles1.ProfileIconsExList[mp3.Icon];
                Assert.Equal(r.Size, icon.Size);
                Assert.Equal(host.List.proFiles1.ProfileIconsExImage.GetPixel(r.X + 24, r.Y + 24), icon.GetPixel(24, 24));
            }
            Assert.Empty(Dialogs.Stray);
        }

        // Opens the row's advanced settings with its button and answers them with answer.
        internal static void Settings(PlayListItem row, Action<SettingForm> answer)
        {
            // The answer is registered before the click so that it is ready when the settings form
            // shows.
            Dialogs.Answer(answer);
            // (510, 38) is the row's advanced settings button.
            Click(row, 510, 38);
        }

        internal static void Press(Form f, string button)
        {
            // Searches the whole control tree of the form for a control with that name and raises
            // the first match's OnClick. With no match, the [0] index throws.
            TestUtil.Raise(f.Controls.Find(button, true)[0], "OnClick", EventArgs.Empty);
        }

        internal static void Choose(Form f, string combo, int index)
        {
            ((ComboBox)f.Controls.Find(combo, true)[0]).SelectedIndex = index;
        }

        private static string[] Chosen(PlayListItem row)
        {
            // Each setting's current value (its defaultValue), in order, so that rows and profiles
            // can be compared.
            return row.CusConfig.ConvertAll(c => c.defaultValue).ToArray();
        }

        [Fact]
        public void AdvancedSettingsOkKeepsThemForTheRowAndDefaultRestoresTheProfiles()
        {
            using (ListHost host = new ListHost())
            {
                PlayListItem a = host.Add(app.Clip("a")), b = host.Add(app.Clip("b"));
                // b is left untouched, so its values stand for the default profile's.
                string[] profile = Chosen(b);
                Settings(a, f => { Choose(f, "Resolution_SuiCom", 2); Choose(f, "AudioChannel_SuiCom", 0); Press(f, "SetOk_Btn"); });
                Assert.Equal(new[] { "2", "0", "0", "1", "0", "2", "1", "0" }, Chosen(a));
                // b and profile 1020 itself keep their values, so a's changed settings belong to a
                // alone and not to the profile's list.
                Assert.Equal(profile, Chosen(b));
                Assert.Equal(profile, host.List.proFiles1.ProFileSubRList.Find(p => p.Id == 1020).CusConfigList.ConvertAll(c => c.defaultValue));
                // Without the apply-to-all box checked, the shared flag stays off.
                Assert.False(SysSetInfo.SysUserSetInfo.SetApplyToAll);

                // Default_Btn puts the profile's values back before OK, so a ends equal to b
                // again.
                Settings(a, f => { Press(f, "Default_Btn"); Press(f, "SetOk_Btn"); });
                Assert.Equal(profile, Chosen(a));
            }
            Assert.Empty(Dialogs.Stray);
        }

        [Fact]
        public void AdvancedSettingsAppliedToAllGiveEveryRowThisProfileAndSettings()
        {
            using (ListHost host = new ListHost())
            {
                // a starts on profile 1003 and c on 5000, while b has the default profile.
                PlayListItem a = host.Add(app.Clip("a"), 1003), b = host.Add(app.Clip("b")), c = host.Add(app.Clip("c"), 5000);
                Settings(a, f =>
                {
                    Choose(f, "FrameRate_SuiCom", 3);
                    ((CheckBox)f.Controls.Find("ApptyToA_Check", true)[0]).Checked = true;
                    Press(f, "SetOk_Btn");
                });
                // Every row, whatever profile it began with, now has 1003 with extension avi, and
                // frame rate index 3 is stored as its second setting.
                foreach (PlayListItem row in new[] { a, b, c })
                {
                    Assert.Equal(1003, row.VideoConverterTypeId);
                    Assert.Equal("avi", row.VideoConverterExtName);
                    Assert.Equal("3", row.CusConfig[1].defaultValue);
                }
                // The apply-to-all choice is also kept in the user's settings.
                Assert.True(SysSetInfo.SysUserSetInfo.SetApplyToAll);
            }
            Assert.Empty(Dialogs.Stray);
        }
    }
}
