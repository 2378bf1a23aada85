using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VideoConVerterApp.Tests
{
    /// <summary>
    /// Starts the program through Program.Main, as a person would, on a thread of its own, and
    /// runs the test's body in its message loop once the main form is up; the main form is then
    /// closed, which ends Main.
    /// </summary>
    static class MainHarness
    {
        /// <summary>
        /// The explorer and browser stand-ins of stubs/ run through wrappers on PATH that keep what
        /// they print in this file.
        /// </summary>
        public static readonly string OpenedLog = Path.Combine(Path.GetTempPath(), "vcv-standins", "opened.log");

        // The program keeps its settings under the user's application data: the tests' own go to
        // a folder of theirs, not the user's.
        static MainHarness()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "vcv-test-config"));
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
            string wrappers = Path.GetDirectoryName(OpenedLog);
            Directory.CreateDirectory(wrappers);
            foreach (string name in new[] { "Iexplore.exe", "explorer.exe" })
                Recording(Path.Combine(wrappers, name), stubs + "/" + name);
            Environment.SetEnvironmentVariable("PATH", wrappers + ":" + stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>Writes at path a script that runs the stand-in and adds what it prints to OpenedLog.</summary>
        public static void Recording(string path, string standIn)
        {
            File.WriteAllText(path, "#!/bin/sh\n\"" + standIn + "\" \"$@\" >> \"" + OpenedLog + "\"\n");
            Process.Start(new ProcessStartInfo("chmod", "+x \"" + path + "\"") { UseShellExecute = false }).WaitForExit();
        }

        /// <summary>The lines the stand-ins printed while act ran, once count of them are in.</summary>
        public static string[] Opened(Action act, int count = 1)
        {
            File.WriteAllText(OpenedLog, "");
            act();
            WaitFor(() => File.ReadAllLines(OpenedLog).Length >= count, 10);
            return File.ReadAllLines(OpenedLog);
        }

        public static void Run(Action<MainForm> body, bool freshSettings = true)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    MainForm main = Application.OpenForms.Count > 0 ? Application.OpenForms[0] as MainForm : null;
                    if (main == null || !main.Visible)
                        return;
                    timer.Stop();
                    try { body(main); }
                    catch (Exception ex) { failure = ex; }
                    if (!main.IsDisposed)
                        main.Close();
                };
                timer.Start();
                if (freshSettings && File.Exists(SettingsFile))
                    File.Delete(SettingsFile);
                try { typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null); }
                catch (TargetInvocationException ex) { failure = ex.InnerException; }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "the program did not end");
            if (failure != null)
                throw new Exception("in the main form", failure);
        }

        /// <summary>The settings file that Program.cs reads at start and MainForm writes on exit.</summary>
        public static string SettingsFile
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/" + ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.Company_Name)
                    + "/" + ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.Product_Name) + "/VideoSetting.bat";
            }
        }

        /// <summary>Pumps the main thread's messages until done() holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> done, int seconds = 20)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Runs act on the next form of type T once it shows, for a dialog that the test is about
        /// to open with ShowDialog; act is what the person does there, such as a click that closes it.
        /// </summary>
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is T && form.Visible)
                    {
                        timer.Dispose();
                        act((T)form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>A private field of a form, such as one of its buttons.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Clicks a button of a form as the mouse would.</summary>
        public static void Click(object owner, string button)
        {
            TestUtil.Raise(Field<Control>(owner, button), "OnClick", EventArgs.Empty);
        }

        /// <summary>Adds files as a person does: the file dialog with the names typed in, then Open.</summary>
        public static void AddFiles(MainForm main, params string[] files)
        {
            OpenFileDialog dialog = Field<OpenFileDialog>(main, "OpenVideoDialog");
            WhenOpen(dialog, form =>
            {
                ComboBox name = Private<ComboBox>(dialog, typeof(FileDialog), "fileNameComboBox");
                Button open = Private<Button>(dialog, typeof(FileDialog), "openSaveButton");
                // First into the files' folder: the folder the dialog starts in (the last one used,
                // kept in ~/.mono) may be gone, and Open then stops at a message box.
                name.Text = Path.GetDirectoryName(files[0]);
                open.PerformClick();
                name.Text = "\"" + string.Join("\" \"", files) + "\"";
                open.PerformClick();
            });
            Click(main, "AddFileBtn");
        }

        /// <summary>Runs act on a common dialog's form once it shows (it is a managed form under Mono).</summary>
        public static void WhenOpen(CommonDialog dialog, Action<Form> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Private<Form>(dialog, typeof(CommonDialog), "form");
                if (form == null || !form.Visible)
                    return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>A private field of a library class, such as the form behind a common dialog.</summary>
        public static T Private<T>(object owner, Type declaring, string name)
        {
            return (T)declaring.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>A clip made with ffmpeg's test source, with sound.</summary>
        public static string MakeClip(string dir, string name, int seconds, string size = "320x240")
        {
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            Process p = Process.Start(new ProcessStartInfo("ffmpeg", "-nostdin -y -v error -f lavfi -i testsrc=duration=" + seconds + ":size=" + size
                + ":rate=25 -f lavfi -i sine=duration=" + seconds + " -shortest \"" + path + "\"") { UseShellExecute = false });
            p.WaitForExit();
            return path;
        }
    }
}
