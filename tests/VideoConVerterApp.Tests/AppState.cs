using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VideoConVerterApp.CustContrls;
using VideoConVerterApp.Public;

namespace VideoConVerterApp.Tests
{
    /// <summary>
    /// The start-up state Program.Main leaves, with the user's folders in a temp folder of the
    /// test class, and 5 s clips made by ffmpeg there on first use.
    /// </summary>
    public class AppFixture : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "vcv-" + Guid.NewGuid().ToString("N"));
        private readonly Dictionary<string, string> clips = new Dictionary<string, string>();

        public AppFixture()
        {
            Directory.CreateDirectory(Dir);
        }

        /// <summary>Resets the settings as Program.Main does on a first run.</summary>
        public void Reset()
        {
            Dialogs.Stray.Clear();
            SysSetInfo.SysUserSetInfo = new SysSetInfo.TUserSetInfo();
            SysSetInfo.SysUserSetInfo.ApPathStr = Application.StartupPath + "\\";
            SysSetInfo.SysUserSetInfo.AppDataPathStr = Dir + "/AppData/";
            SysSetInfo.UserSetupFilePath = SysSetInfo.SysUserSetInfo.AppDataPathStr + "VideoSetting.bat";
            Directory.CreateDirectory(SysSetInfo.SysUserSetInfo.AppDataPathStr);
            SysSetInfo.LoadLangType();
            SysSetInfo.LoadSkinType();
            SysSetInfo.SysUserSetInfo.OutPutPath = Dir + "/Video";
            SysSetInfo.SysUserSetInfo.Options.SkinStr = "Default";
            SysSetInfo.SysUserSetInfo.Options.LangStr = "en_us";
            SysSetInfo.SysUserSetInfo.Options.SnapShotDir = Dir + "/Picture";
            if (Directory.Exists(Dir + "/Picture"))
                Directory.Delete(Dir + "/Picture", true);
            Directory.CreateDirectory(Dir + "/Picture");
            SysSetInfo.SysUserSetInfo.Options.PicFormat = "Jpg";
            SysSetInfo.SysUserSetInfo.VideoTypeId = 1020;
        }

        public string Clip(string name)
        {
            string path;
            if (clips.TryGetValue(name, out path))
                return path;
            path = MainHarness.MakeClip(Dir, name + ".mp4", 5);
            clips[name] = path;
            return path;
        }

        public void Dispose()
        {
            Directory.Delete(Dir, true);
        }
    }

    /// <summary>
    /// Modal dialogs met by a timer on the test's thread, which keeps running inside ShowDialog's
    /// loop: the first dialog of type T is handed to act, and any modal form open longer than
    /// seconds is closed, its text kept in Stray. The timer ends once act has run and no dialog is
    /// left; with no act it runs until disposed.
    /// </summary>
    static class Dialogs
    {
        public static readonly List<string> Stray = new List<string>();

        public static Timer Answer<T>(Action<T> act, int seconds = 10) where T : Form
        {
            Timer t = new Timer { Interval = 50 };
            Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
            bool done = act == null;
            t.Tick += delegate
            {
                List<Form> modal = new List<Form>();
                foreach (Form f in Application.OpenForms)
                    if (f.Modal && f.Visible) modal.Add(f);
                foreach (Form f in modal)
                {
                    if (!seen.ContainsKey(f))
                        seen[f] = DateTime.Now;
                    if (f is T && !done)
                    {
                        done = true;
                        act((T)f);
                    }
                    else if (DateTime.Now - seen[f] > TimeSpan.FromSeconds(seconds))
                    {
                        Stray.Add(f.Text);
                        f.Close();
                    }
                }
                if (done && act != null && modal.Count == 0)
                    t.Dispose();
            };
            t.Start();
            return t;
        }
    }

    /// <summary>
    /// A window laid out as MainForm: the play list with its profiles loaded, skinned from
    /// skins/Default/MainForm.xml, and the player panel; it keeps the UM_PLAY_VIDEO reports.
    /// </summary>
    class ListHost : Form
    {
        public PlayListView List = new PlayListView { Name = "playListView" };
        public Panel PlayPanel = new Panel { Name = "MainPlayPanel" };
        public readonly List<UPubRecord.PlayingReport> Reports = new List<UPubRecord.PlayingReport>();
        // Closes a message box shown unasked (a failed paint or add) or a dialog left open.
        private readonly Timer guard = Dialogs.Answer<Form>(null, 3);

        public ListHost()
        {
            Name = "MainForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Bounds = new System.Drawing.Rectangle(0, 0, 960, 600);
            // A box raised by painting comes back at each repaint: hiding the window ends that.
            guard.Tick += delegate { if (Dialogs.Stray.Count > 0) Hide(); };
            Controls.Add(List);
            Controls.Add(PlayPanel);
            List.proFiles1.ProIconXMLPath = Application.StartupPath + "\\skins\\ProfileIcons.xml";
            List.proFiles1.ProMainXMLPath = Application.StartupPath + "\\Group.xml";
            List.proFiles1.ProSubXMLPath = Application.StartupPath + "\\profile";
            List.IniPro();
            UConut.ElementObject.SelSkin = SysSetInfo.SysUserSetInfo.Options.SkinStr;
            UConut.ElementObject.CurrLangStr = SysSetInfo.SysUserSetInfo.Options.LangStr;
            UConut.ElementObject.ActiveFrm = this;
            Show();
            Application.DoEvents();
        }

        /// <summary>Probes the file and adds its row, as MainForm's Add File does.</summary>
        public PlayListItem Add(string file, int typeId = 1020)
        {
            UPubRecord.InputFileInfo info = new UPubRecord.InputFileInfo { filename = file };
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(UPubRecord.InputFileInfo)));
            Marshal.StructureToPtr(info, p, false);
            if (UFun_Dll.GetInputFileInfo(p) != 0)
                throw new InvalidOperationException("probe failed: " + file);
            List.AddItem(typeId, p);
            return List.ItemList[List.ItemList.Count - 1];
        }

        /// <summary>Pumps messages until cond holds or ms pass; whether it held.</summary>
        public static bool PumpUntil(Func<bool> cond, int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!cond() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return cond();
        }

        protected override void Dispose(bool disposing)
        {
            guard.Dispose();
            base.Dispose(disposing);
        }

        protected override void DefWndProc(ref Message m)
        {
            if (m.Msg == 3124)
                Reports.Add((UPubRecord.PlayingReport)Marshal.PtrToStructure(m.WParam, typeof(UPubRecord.PlayingReport)));
            else
                base.DefWndProc(ref m);
        }
    }
}
