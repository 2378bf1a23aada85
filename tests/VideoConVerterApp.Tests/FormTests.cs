/*
 * Tests dialogs and forms that need the application state kept in AppFixture: the message box, a
 * settings form in French with the Default skin, the skin engine on a throwaway form, and the
 * round trip of the user settings file. The fixture is shared by the class and reset in the
 * constructor, which xUnit calls once per test because it builds a fresh instance for each. Skin
 * writes temporary skin folders beside the program, and the skin test deletes them in its finally
 * block, whether or not its asserts pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ProFile.Controls.ProfilesForm;
using VideoConVerterApp.Public;
using Xunit;
using static VideoConVerterApp.ShowMessage;

namespace VideoConVerterApp.Tests
{
    public class FormTests : IClassFixture<AppFixture>
    {
        private readonly AppFixture app;

        public FormTests(AppFixture app)
        {
            this.app = app;
            app.Reset();
        }

        /// <summary>
        /// DisableDiscoveryEnumeration makes xUnit report the theory as one test case rather than
        /// one per data row at discovery.
        /// </summary>
        [Theory(DisableDiscoveryEnumeration = true)]
        [InlineData(MessageBoxButtons.OKCancel, "YesBtn", DialogResult.OK)]
        [InlineData(MessageBoxButtons.OKCancel, "NoBtn", DialogResult.No)]
        [InlineData(MessageBoxButtons.OK, "CancelBtn", DialogResult.Cancel)]
        [InlineData(MessageBoxButtons.OK, "ExitBtn", DialogResult.No)]
        public void MessageBoxReturnsTheClickedButtonsResult(MessageBoxButtons buttons, string button, DialogResult expected)
        {
            List<string> shown = new List<string>();
            // The answer runs when the next ShowMessage form appears: it records which of the
            // three buttons are visible and the message text, then presses the requested button,
            // so MsgBox.Show below returns instead of waiting for a user.
            Dialogs.Answer<ShowMessage>(f =>
            {
                foreach (string name in new[] { "YesBtn", "NoBtn", "CancelBtn" })
                    if (f.Controls.Find(name, true)[0].Visible) shown.Add(name);
                shown.Add(f.Controls.Find("textBoxMessage", true)[0].Text);
                PlayListTests.Press(f, button);
            });
            // The rows map YesBtn to OK, NoBtn to No, CancelBtn to Cancel and ExitBtn to No.
            Assert.Equal(expected, MsgBox.Show("Title", "Body", PicType.question, buttons));
            // OKCancel shows the Yes and No buttons, OK shows only Cancel; the message text is
            // recorded last.
            Assert.Equal(buttons == MessageBoxButtons.OK ? new[] { "CancelBtn", "Body" } : new[] { "YesBtn", "NoBtn", "Body" }, shown);
            Assert.Empty(Dialogs.Stray);
        }

        [Fact]
        public void SkinAndLanguageAreAppliedToAForm()
        {
            // The language is set before the form is built, and its texts are checked straight
            // after construction.
            SysSetInfo.SysUserSetInfo.Options.LangStr = "fr_fr";
            List<TagConfigItem> config = new List<TagConfigItem>();
            // Eight items with empty defaults and empty lists make up the configuration handed to
            // the form.
            for (int i = 0; i < 8; i++)
                config.Add(new TagConfigItem { defaultValue = "", ListItems = new List<VideoConVerterApp.Public.TreadFun.TListItem>() });
            using (SettingForm f = new SettingForm(config, 0))
            {
                Assert.Equal("Paramètres", f.Text);
                Assert.Equal("Résolution :", f.Controls.Find("Lab1", true)[0].Text);
                Assert.Equal("Appliquer à tous les fichiers", f.Controls.Find("ApptyToA_Check", true)[0].Text);
                XuImageButton ok = (XuImageButton)f.Controls.Find("SetOk_Btn", true)[0];
                Assert.Equal("Défaut", ((XuImageButton)f.Controls.Find("Default_Btn", true)[0]).Caption);
                // Default/SettingForm.xml places the button and cuts its four states from sheet 3.
                Assert.Equal(new Rectangle(534, 440, 94, 31), ok.Bounds);
                Assert.Equal(new Size(96, 32), ok.MouNormal.Size);
                Assert.NotNull(ok.MouDisabled);
                PictureBox back = (PictureBox)f.Controls.Find("MainImage", true)[0];
                Assert.Equal(new Size(754, 493), back.Image.Size);
            }
            // Once the form has been used, the language list holds English and French with
            // captions, and the skin list Default and Warm.
            Assert.Equal(new[] { "en_us", "fr_fr" }, SysSetInfo.SysUserSetInfo.LangArr);
            Assert.Equal("Français", SysSetInfo.SysUserSetInfo.LangArrCaption[1]);
            Assert.Equal(new[] { "Default", "Warm" }, SysSetInfo.SysUserSetInfo.SkinArr);
        }

        /// <summary>A skin folder beside the program's with the form's XML and the sheets named.</summary>
        private static string Skin(string name, string controls, params string[] sheets)
        {
            // The folder sits under skins beside the program; each sheet given is written as a
            // 64x64 teal PNG, and Probe.xml matches the Name of the form the test builds, with Pic
            // ids 1 to 3 naming One.png to Three.png.
            string folder = Path.Combine(Application.StartupPath, "skins", name);
            Directory.CreateDirectory(folder);
            foreach (string sheet in sheets)
                TestUtil.Solid(Color.Teal, 64, 64).Save(Path.Combine(folder, sheet), ImageFormat.Png);
            File.WriteAllText(Path.Combine(folder, "Probe.xml"), "<Skin><Item><PicPath><Pic Id=\"1\" path=\"One.png\" Type=\"png\"/>"
                + "<Pic Id=\"2\" path=\"Two.png\" Type=\"png\"/><Pic Id=\"3\" path=\"Three.png\" Type=\"png\"/></PicPath><FileS>" + controls + "</FileS></Item></Skin>");
            return folder;
        }

        [Fact]
        public void SkinEngineTakesEachControlsOwnNodeAndTheSheetsThere()
        {
            // node wraps each Key=Value pair of the second argument in a Set element named by the
            // key, inside a Control element named by the first argument: Left=0 becomes a Set
            // named Left holding 0.
            Func<string, string, string> node = (name, sets) => "<Control Name=\"" + name + "\">" + Regex.Replace(sets, @"(\w+)=(\S+)", "<Set Name=\"$1\">$2</Set>") + "</Control>";
            // First asks for a caption, a font size of 9.5 and a 56x14 cut of sheet 3; Second
            // names no sheet; Lang takes an 8x8 cut of sheet 2.
            string controls = node("First", "ShowCaption=true Left=0 Top=0 Width=56 Height=14 Enabled=true Visible=true FontSize=9.5 PicName=3 StyleId=1 PicPosLeft=0 PicPosTop=0 PicPosWidth=56 PicPosHeight=14")
                + node("Second", "Left=0 Top=20 Width=56 Height=14 Enabled=true Visible=true StyleId=1")
                + node("Lang", "Left=0 Top=40 Width=8 Height=8 Enabled=true Visible=true PicName=2 PicPosLeft=0 PicPosTop=0 PicPosWidth=8 PicPosHeight=8");
            // ProbeB has every XML setting of ProbeA but lacks Three.png, the sheet First asks
            // for.
            string[] folders = { Skin("ProbeA", controls, "One.png", "Two.png", "Three.png"), Skin("ProbeB", controls, "One.png", "Two.png") };
            try
            {
                using (Form form = new Form { Name = "Probe" })
                {
                    XuImageButton first = new XuImageButton { Name = "First", ShowCaption = false }, second = new XuImageButton { Name = "Second" };
                    PictureBox lang = new PictureBox { Name = "Lang" };
                    form.Controls.AddRange(new Control[] { first, second, lang });
                    // No language is set: sheet 2 is the one the file names.
                    ElementObject skin = new ElementObject { SelSkin = "ProbeA" };
                    // Assigning ActiveFrm applies the selected skin to the form's controls, each
                    // matched by its Name.
                    skin.ActiveFrm = form;
                    Assert.True(first.ShowCaption);
                    Assert.Equal(9.5f, first.Font.Size);
                    Assert.NotNull(first.MouNormal);
                    // Second names no picture, and takes none of First's.
                    Assert.Null(second.MouNormal);
                    Assert.NotNull(lang.Image);
                    // A skin without the third sheet leaves the buttons without pictures.
                    skin.SelSkin = "ProbeB";
                    // Reassigning ActiveFrm after SelSkin changes applies the new skin over the
                    // old one.
                    skin.ActiveFrm = form;
                    Assert.Null(first.MouNormal);
                }
            }
            finally
            {
                foreach (string folder in folders)
                    Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SettingsFileKeepsTheUsersSettings()
        {
            SysSetInfo.TUserSetInfo saved = SysSetInfo.SysUserSetInfo;
            // The folder names hold non-ASCII characters, so the test also checks that these
            // survive saving and loading.
            saved.OutPutPath = app.Dir + "/Vidéos";
            saved.VideoTypeId = 5000;
            saved.SetApplyToAll = true;
            saved.Options = new SysSetInfo.TOptions { SkinStr = "Default", LangStr = "fr_fr", SnapShotDir = app.Dir + "/Снимки", PicFormat = "Png" };
            SysSetInfo.SysUserSetInfo = saved;
            SysSetInfo.SaveSetup();

            // Reset clears the in-memory settings, so whatever LoadSetup yields can only come from
            // the file just written.
            app.Reset();
            SysSetInfo.LoadSetup();
            SysSetInfo.TUserSetInfo read = SysSetInfo.SysUserSetInfo;
            Assert.Equal(saved.OutPutPath, read.OutPutPath);
            Assert.Equal(5000, read.VideoTypeId);
            Assert.True(read.SetApplyToAll);
            // The four options are compared as one value.
            Assert.Equal(saved.Options, read.Options);
        }
    }
}
