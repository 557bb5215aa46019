/*
 * Drives the tray program's form through reflection: private fields and properties are read by
 * name, click and tray handlers are invoked directly, and Pump runs the message loop so timers and
 * file-change events reach the form. Each test gets a fresh TestFiles folder and starts with no
 * saved settings file beside the executable. The tests cover rewriting on a change of tvrock.sch,
 * a reservation that keeps failing, suspend, the tray icon, saving and reloading settings, and the
 * clock watcher.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.RecScheduleToBTReserve.Lib;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.GUI;
using Xunit;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.Tests
{
    /// <summary>
    /// The tray program's form, driven through its own handlers; runs under Xvfb.
    /// </summary>
    public class GuiTests : IDisposable
    {
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly string SETTINGS = Application.ExecutablePath + ".setting.xml";
        private readonly TestFiles files = new TestFiles();
        private TvRkBTReserveGUI form;

        public GuiTests()
        {
            File.Delete(SETTINGS);
        }

        private T Get<T>(string name)
        {
            // Looks for a field first and falls back to a property; a name that is neither makes
            // GetProperty return null, and the call throws.
            var field = typeof(TvRkBTReserveGUI).GetField(name, ANY);
            return (T)(field != null ? field.GetValue(form) : typeof(TvRkBTReserveGUI).GetProperty(name, ANY).GetValue(form));
        }

        private void Call(string handler, EventArgs e = null)
        {
            // Handlers get a null sender and, unless given, EventArgs.Empty.
            typeof(TvRkBTReserveGUI).GetMethod(handler, ANY).Invoke(form, new object[] { null, e ?? EventArgs.Empty });
        }

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        private static bool Pump(Func<bool> until, int millis = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(millis);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Checked once more after the loop, so the result is the state at the end, whether the
            // condition held or time ran out.
            return until();
        }

        private bool Rewritten()
        {
            return files.Read("Schedule.ini") != TestFiles.SCHEDULE_INI;
        }

        private void ShowWatching()
        {
            // Fills the paths and a 5-minute margin through the controls, then presses start; the
            // later comparisons with Expected(5) depend on that margin.
            form = new TvRkBTReserveGUI(false);
            form.Show();
            Get<TextBox>("txtBxSchedulePath").Text = files["Schedule.ini"];
            Get<TextBox>("txtBxProgramPath").Text = files["tvrock.sch"];
            Get<NumericUpDown>("nudReserveMargin").Value = 5;
            Call("btnWatchStart_Click");
            Assert.True(Get<bool>("IsRunning"));
        }

        [Fact]
        public void StartThenAChangeOfTvRockScheduleRewritesScheduleIni()
        {
            ShowWatching();
            Pump(() => false, 600);
            // Writing the same content still changes the file, and that change is what the test
            // expects the form to act on.
            files.Write("tvrock.sch", TestFiles.TVROCK_SCH);

            Assert.True(Pump(Rewritten));
            Assert.Equal(TestFiles.Expected(5), files.Read("Schedule.ini"));
            Assert.True(Pump(() => Get<ToolStripStatusLabel>("tsMessageLabel").Text.StartsWith("予約しました")));
        }

        [Fact]
        public void RefreshNowRewritesAtOnce()
        {
            ShowWatching();
            Pump(() => false, 600);

            Get<Button>("btnReflesh").PerformClick();

            Assert.True(Pump(Rewritten));
            Assert.Equal(TestFiles.Expected(5), files.Read("Schedule.ini"));
        }

        [Fact]
        public void AFailingReservationEndsAndTheSessionEndWaitsForIt()
        {
            ShowWatching();
            Pump(() => false, 600);
            // VALIDATE without IDLE: each try fails.
            files.Write("tvrock.sch", "0 START 1405909260\r\n0 VALIDATE 1\r\n");
            // First waits for a try to begin, then up to 8 seconds for the retries to give up;
            // after that the label names the fifth try and suspend is enabled.
            Assert.True(Pump(() => Get<bool>("NowReserving")));
            Assert.True(Pump(() => !Get<bool>("NowReserving"), 8000));
            Assert.True(Get<Button>("btnWatchSuspend").Enabled);
            Assert.Contains("5回目", Get<ToolStripStatusLabel>("tsMessageLabel").Text);

            // Appending a line starts another try. While it runs, a message with code 0x0011 goes
            // straight to WndProc; afterwards no try is running, the watcher field is null and
            // Schedule.ini is untouched.
            files.Append("tvrock.sch", "\r\n");
            Assert.True(Pump(() => Get<bool>("NowReserving")));
            var args = new object[] { Message.Create(form.Handle, 0x0011, IntPtr.Zero, IntPtr.Zero) };
            typeof(TvRkBTReserveGUI).GetMethod("WndProc", ANY).Invoke(form, args);

            Assert.False(Get<bool>("NowReserving"));
            Assert.Null(Get<FileSystemWatcher>("watcher"));
            Assert.Equal(TestFiles.SCHEDULE_INI, files.Read("Schedule.ini"));
        }

        [Fact]
        public void SuspendStopsWatchingAndFreesThePaths()
        {
            ShowWatching();
            // Suspends right after start with no wait. The path box must then be editable, and a
            // later change of tvrock.sch must leave Schedule.ini alone for 1.5 s.
            Call("btnWatchSuspend_Click");

            Assert.True(Get<TextBox>("txtBxSchedulePath").Enabled);
            Pump(() => false, 600);
            files.Write("tvrock.sch", TestFiles.TVROCK_SCH);
            Assert.False(Pump(Rewritten, 1500));
        }

        [Fact]
        public void MinimizeGoesToTheTrayAndADoubleClickRestores()
        {
            form = new TvRkBTReserveGUI(false);
            form.Show();
            // What SizeChanged does on a minimize; Xvfb without a window manager never minimizes.
            typeof(TvRkBTReserveGUI).GetMethod("IconizeForm", ANY).Invoke(form, null);

            Assert.False(form.Visible);
            Assert.True(Get<NotifyIcon>("niTaskTray").Visible);
            Call("niTaskTray_DoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.True(form.Visible);
            Assert.False(Get<NotifyIcon>("niTaskTray").Visible);
        }

        [Fact]
        public void ClosingSavesTheSettingsAndTheNextStartUsesThem()
        {
            ShowWatching();
            // These three boxes are saved on exit. The second form below is expected to start in
            // the tray, with log4net at level All and watching already on.
            Get<CheckBox>("chkbxIsRunOnStartup").Checked = true;
            Get<CheckBox>("chkbxIsInTaskTrayOnStartup").Checked = true;
            Get<CheckBox>("chkbxIsDebug").Checked = true;
            Call("ToolStripMenuItemExitApp_Click");
            Assert.True(form.IsDisposed);

            form = new TvRkBTReserveGUI(false);
            form.Show();
            Pump(() => false, 600);

            Assert.Equal(files["tvrock.sch"], Get<TextBox>("txtBxProgramPath").Text);
            Assert.Equal(5, Get<NumericUpDown>("nudReserveMargin").Value);
            Assert.Equal(log4net.Core.Level.All, ((log4net.Repository.Hierarchy.Hierarchy)log4net.LogManager.GetRepository(typeof(TvRkBTReserveGUI).Assembly)).Root.Level);
            Assert.False(form.Visible);
            Assert.True(Get<NotifyIcon>("niTaskTray").Visible);
            files.Write("tvrock.sch", TestFiles.TVROCK_SCH);
            Assert.True(Pump(Rewritten));
            // Exit from the tray leaves no icon behind.
            Call("ToolStripMenuItemExitApp_Click");
            // This time the form is in the tray, so the test waits for it to be disposed instead
            // of asserting that at once.
            Assert.True(Pump(() => form.IsDisposed));
            Assert.False(Get<NotifyIcon>("niTaskTray").Visible);
        }

        [Fact]
        public void AfterAnAbnormalEndTheClockWatcherRewritesAtOnce()
        {
            // Saved settings with run on startup and the clock watch on. The margin stays 0, hence
            // Expected(0); the form is built with true, and the test never touches tvrock.sch.
            var conf = new GuiConfigurationBean();
            conf.BootTimerScheduleIniPath = files["Schedule.ini"];
            conf.RecProgramListPath = files["tvrock.sch"];
            conf.IsRunOnStartup = true;
            conf.SystemTimeChanged.IsWatching = true;
            ConfigurationManager.SerializeToXml(conf, SETTINGS);

            form = new TvRkBTReserveGUI(true);
            form.Show();

            Assert.True(Pump(Rewritten));
            Assert.Equal(TestFiles.Expected(0), files.Read("Schedule.ini"));
        }

        [Fact]
        public void TheClockWatchersFirstCheckAlwaysFires()
        {
            // No form is involved. Within one second the first check must fire exactly once, and
            // the thread it ran on is kept for the Dispose check.
            var watcher = new SystemTimeChangingWatcher();
            watcher.ScheduleCount = 2;
            watcher.IntervalMin = 1;
            watcher.TippingPointMinutes = 30;
            int fired = 0;
            Thread thread = null;
            watcher.Changed += delegate { fired++; thread = Thread.CurrentThread; };
            watcher.Start();

            Thread.Sleep(1000);
            Assert.Equal(1, fired);
            // Dispose ends the thread asleep between checks, not only its handler.
            watcher.Dispose();
            Assert.False(thread.IsAlive);
        }

        public void Dispose()
        {
            // A test that already exited leaves a disposed form, which is not closed twice.
            if (form != null && !form.IsDisposed)
            {
                form.Close();
                form.Dispose();
            }
            File.Delete(SETTINGS);
            files.Dispose();
        }
    }
}
