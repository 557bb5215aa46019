/*
 * Main window that edits the reservation settings, saves them and runs the watch that passes
 * reservations to BootTimerReserver. The constructor loads the settings from an XML file next to
 * the executable into the controls. Start checks them, then Run puts a FileSystemWatcher on the
 * program list file and, in recovery mode, can add a system-time watcher. File changes, the
 * refresh button and the refresh menu item all go through FileChanged, which filters out bursts
 * and queues Reserve on the thread pool. Run, Stop and Reserve share SyncObject, so reservations
 * never overlap. NowReserving makes closing and session end wait for a running reservation.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.RecScheduleToBTReserve.Lib;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.Lib;
using log4net;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.GUI.Properties;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.GUI
{
    /// <summary>
    /// メインFormクラス
    /// </summary>
    public partial class TvRkBTReserveGUI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Windows message sent to top-level windows when the user session is about to end; WndProc
        /// watches for it.
        /// </summary>
        private const int WM_QUERYENDSESSION = 0x0011;
        /// <summary>
        /// Logger named after the simple name of the declaring type.
        /// </summary>
        private static ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
        /// <summary>
        /// True while the form is hidden with only the tray icon showing. RestoreForm and
        /// IconizeForm test it, so each acts once per change of state.
        /// </summary>
        private bool _isintasktray = false;
        /// <summary>
        /// True from the first UI update in Reserve until its final one. FormClosing and WndProc
        /// read it to defer closing and session end.
        /// </summary>
        private volatile bool nowReserving = false;
        /// <summary>
        /// Non-null only between Run and Stop; both replace it under SyncObject.
        /// </summary>
        private FileSystemWatcher watcher = null;
        private SystemTimeChangingWatcher systemTimeChangingWatcher = null;
        /// <summary>
        /// Has no control on the form. It is copied from the loaded settings into every bean the
        /// Configuration getter builds, so saving keeps the value.
        /// </summary>
        private int internalBufferSize = 0;
        /// <summary>
        /// Bean last passed to the Configuration setter. The getter writes the control values into
        /// this same object and returns it, so settings with no control (such as SystemTimeChanged)
        /// survive a save. Each call mutates this one shared instance.
        /// </summary>
        private ConfigurationBean conf = null;
        /// <summary>
        /// Set once by the constructor. Run creates the system-time watcher only when this is true.
        /// </summary>
        private bool isRecoveryMode = false;
        /// <summary>
        /// Set when a close is cancelled because a reservation is running. Reserve checks it at the
        /// end and calls Close again.
        /// </summary>
        private bool ActFormClosingEvent = false;
        /// <summary>
        /// Time of the last FileChanged call, used for its 500 ms filter. It starts at construction
        /// time.
        /// </summary>
        private DateTime prevChangedTime = DateTime.Now;
        /// <summary>
        /// Lock held by Run, Stop and Reserve. Run calls Stop while holding it, which works because
        /// C# locks are reentrant.
        /// </summary>
        private object SyncObject = new object();

        /// <summary>
        /// InitializeComponent must come first, because loading the settings writes into the
        /// controls. If the settings ask to start in the tray, the form starts minimized and out of
        /// the taskbar with the tray icon visible; TvRkBTReserveGUI_Load then hides it.
        /// </summary>
        public TvRkBTReserveGUI(bool isRecoveryMode)
        {
            InitializeComponent();

            Icon = Resources.niRunning;
            this.isRecoveryMode = isRecoveryMode;

            LoadConfigurationData();

            if(IsInTaskTray)
            {
                WindowState = FormWindowState.Minimized;
                ShowInTaskbar = false;
                niTaskTray.Visible = true;
            }
        }
        
        /// <summary>
        /// No field backs this: the running state is read from btnWatchSuspend.Enabled. The
        /// NowReserving setter also changes that button, so while a reservation is running the
        /// getter reads false.
        /// </summary>
        internal bool IsRunning
        {
            get 
            {
                return btnWatchSuspend.Enabled;
            }
            // Editing controls are enabled only when stopped. Start is enabled when stopped, and
            // Suspend and Refresh when running. The status text and tray icon switch to match.
            set
            {
                lblProgramPath.Enabled = !value;
                txtBxProgramPath.Enabled = !value;
                lblSchedulePath.Enabled = !value;
                txtBxSchedulePath.Enabled = !value;
                btnReflesh.Enabled = value;
                lblReserveMargin.Enabled = !value;
                nudReserveMargin.Enabled = !value;
                btnProgramPathSelectDialogOpen.Enabled = !value;
                btnSchedulePathSelectDialogOpen.Enabled = !value;
                chkbxIsInTaskTrayOnStartup.Enabled = !value;
                chkbxIsRunOnStartup.Enabled = !value;

                btnWatchStart.Enabled = !value;
                btnWatchSuspend.Enabled = value;                

                chkbxIsDebug.Enabled = !value;

                tsStatusLabel.Text =
                    (value) ? Resources.STATUS_START : Resources.STATUS_SUSPEND;

                this.niTaskTray.Icon =
                    (value) ? Resources.niRunning : Resources.niSuspend;

                groupBootTimerConfig.Enabled = !value;
                groupEpgTimerConfig.Enabled = !value;

                tsMenuItemContext_Start.Enabled = !value;
                tsMenuItemContext_Suspend.Enabled = value;
                
                tsMenuItemFile_Start.Enabled = !value;
                tsMenuItemFile_Suspend.Enabled = value;

                tsMenuItemContext_RefreshNow.Enabled = value;
            }
        }

        internal bool IsInTaskTray
        {
            get { return _isintasktray; }
            set 
            {
                _isintasktray = value;
            }
        }    

        /// <summary>
        /// The setter disables Suspend and Refresh, in the window and in both menus, for as long as
        /// a reservation runs. Resetting it re-enables them.
        /// </summary>
        private bool NowReserving
        {
            get { return nowReserving; }
            set 
            { 
                nowReserving = value;
                btnWatchSuspend.Enabled = !value;
                btnReflesh.Enabled = !value;

                tsMenuItemFile_Suspend.Enabled = !value;
                tsMenuItemContext_Suspend.Enabled = !value;
                
                tsMenuItemContext_RefreshNow.Enabled = !value;
            }
        }

        /// <summary>
        /// The getter reads every control into a bean and attaches a new TvRockScheduleParser each
        /// time. The setter does the reverse and also sets IsInTaskTray and IsRunning from the
        /// startup flags.
        /// </summary>
        internal GuiConfigurationBean Configuration
        {
            get 
            {
                GuiConfigurationBean bean = 
                    (conf != null) 
                        ? (GuiConfigurationBean)conf :
                        new GuiConfigurationBean();
	            bean.BootTimerScheduleIniPath = txtBxSchedulePath.Text;
                bean.RecProgramListPath = txtBxProgramPath.Text;
                bean.ReserveMargin = (int)nudReserveMargin.Value;
                bean.IsInTasktrayOnStartup = chkbxIsInTaskTrayOnStartup.Checked;
                bean.IsRunOnStartup = chkbxIsRunOnStartup.Checked;
                bean.InternalBuffseSize = internalBufferSize;
                bean.DebugMode = chkbxIsDebug.Checked;
                bean.RecScheduleDataParser = new TvRockScheduleParser();
                return bean;
            }
            set
            {
                txtBxSchedulePath.Text = value.BootTimerScheduleIniPath;
                txtBxProgramPath.Text = value.RecProgramListPath;
                // ReserveMargin must lie within the control's range, 0 to 10 (default minimum,
                // designer maximum). NumericUpDown throws ArgumentOutOfRangeException for any
                // other value.
                nudReserveMargin.Value = value.ReserveMargin;
                chkbxIsInTaskTrayOnStartup.Checked = value.IsInTasktrayOnStartup;
                IsInTaskTray = value.IsInTasktrayOnStartup;
                chkbxIsRunOnStartup.Checked = value.IsRunOnStartup;
                // Marking the form running here is what lets LoadConfigurationData schedule Run
                // when run-on-startup is set.
                IsRunning = value.IsRunOnStartup;
                internalBufferSize = value.InternalBuffseSize;
                chkbxIsDebug.Checked = value.DebugMode;

                conf = value;
            }
        }

        /// <summary>
        /// The dialog opens with a filter and a default file name from the resources, and the
        /// current text box value as its initial directory. The text box changes only when the user
        /// confirms with OK.
        /// </summary>
        private void btnSchedulePathSelectDialogOpen_Click(object sender, EventArgs e)
        {
            if (ShowOpenFileDialog(
                    Resources.FILE_FILTER_SCHEDULEINI,
                    Resources.FILE_NAME_SCHEDULEINI,
                    txtBxSchedulePath.Text) == DialogResult.OK)
            {
                this.txtBxSchedulePath.Text = openFileDialog.FileName;
            }
        }

        private void btnProgramPathSelectDialogOpen_Click(object sender, EventArgs e)
        {
            if (ShowOpenFileDialog(
                    Resources.FILE_FILTER_PROGRAMTXT,
                    Resources.FILE_NAME_PROGRAMTXT,
                    txtBxProgramPath.Text) == DialogResult.OK)
            {
                this.txtBxProgramPath.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Shared by the Suspend button and the Suspend items of both menus.
        /// </summary>
        private void btnWatchSuspend_Click(object sender, EventArgs e)
        {
            Stop();
            IsRunning = false;
        }

        /// <summary>
        /// ConfigurationManager.Check fills err with the message to show. On failure nothing
        /// starts. Minimizing raises SizeChanged, which moves the form to the tray before watching
        /// begins.
        /// </summary>
        private void btnWatchStart_Click(object sender, EventArgs e)
        {
            string err = "";
            if (!ConfigurationManager.Check(Configuration, ref err))
            {
                MessageBox.Show(
                    err,
                    Resources.MSG_TITLE_DEFAULT,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }

            WindowState = FormWindowState.Minimized;

            IsRunning = true;
            Run(this.Configuration);
        }

        /// <summary>
        /// While a reservation runs, the close is cancelled and remembered; Reserve closes the form
        /// when it ends. Otherwise the watchers stop and the current control values are saved.
        /// </summary>
        private void TvRkBTReserveGUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            tsStatusLabel.Text = Resources.STATUS_CLOSING;
            this.Refresh();

            if(NowReserving)
            {
                e.Cancel = true;
                ActFormClosingEvent = true;
            }
            else
            {
                Stop();
                SaveConfigurationData();
                // The tray icon is removed before exit, so none is left behind.
                niTaskTray.Visible = false;
            }
        }

        /// <summary>
        /// Events that are not mouse events are ignored. Only a left double-click restores the
        /// window.
        /// </summary>
        private void niTaskTray_DoubleClick(object sender, EventArgs e)
        {
            if (!(e is MouseEventArgs)) return;
            MouseEventArgs me = (MouseEventArgs)e;
            if (me.Button == MouseButtons.Left)
            {
                this.RestoreForm();
            }
        }

        private void ToolStripMenuItemExitApp_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimizing sends the form to the tray. Any other state calls RestoreForm, which does
        /// nothing unless the form is in the tray.
        /// </summary>
        private void TvRkBTReserveGUI_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                this.IconizeForm();
            }
            else
            {
                this.RestoreForm();
            }
        }

        /// <summary>
        /// Handles the watcher's Changed event (delivered on the UI thread through
        /// SynchronizingObject) and the Refresh button and menu item. A call within 500 ms of the
        /// previous call is dropped, and every call moves prevChangedTime, even a dropped one.
        /// Example: calls at 0, 300 and 700 ms queue work only at 0, because 700 is just 400 ms
        /// after 300.
        /// </summary>
        private void FileChanged(object source, System.EventArgs e)
        {
            DateTime now = DateTime.Now;
            if (now - prevChangedTime > TimeSpan.FromMilliseconds(500))
            {
                ReserveQueryOfThreadPool(Configuration);
            }
            prevChangedTime = now;
        }

        private void TvRkBTReserveGUI_Load(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                // Hide only takes effect once the form has been shown, so it is posted.
                this.BeginInvoke(new MethodInvoker(this.Hide));
            }
            else
            {
                if (WindowState != FormWindowState.Normal)
                {
                    WindowState = FormWindowState.Normal;
                }
                this.Show();
            }
        }

        /// <summary>
        /// Same as the double-click handler: only a left click restores the window.
        /// </summary>
        private void niTaskTray_Click(object sender, EventArgs e)
        {
            if (!(e is MouseEventArgs)) return;

            MouseEventArgs me = (MouseEventArgs)e;
            if (me.Button == MouseButtons.Left)
            {
                this.RestoreForm();
            }
        }

        /// <summary>
        /// The finally block clears Filter and InitialDirectory after every call. FileName is kept,
        /// because callers read it after the dialog returns OK.
        /// </summary>
        private DialogResult ShowOpenFileDialog(string filter, string fileName, string initialDirectory)
        {
            try
            {
                openFileDialog.Filter = filter;
                openFileDialog.FileName = fileName;
                openFileDialog.InitialDirectory = initialDirectory;
                return openFileDialog.ShowDialog();
            }
            finally
            {
                openFileDialog.Filter = "";
                openFileDialog.InitialDirectory = "";
            }
        }

        /// <summary>
        /// Reads "&lt;executable path&gt;.setting.xml". A null result falls back to a default bean.
        /// DebugMode sets the log4net root level to All, or to Info when off.
        /// </summary>
        private void LoadConfigurationData()
        {
            GuiConfigurationBean conf =
                (GuiConfigurationBean)ConfigurationManager.DeserializeFromXml(
                    Application.ExecutablePath + ".setting.xml", typeof(GuiConfigurationBean));
            if (conf == null)
            {
                Logger.Info(Resources.LOG_INFO_CONFIG_NOTFOUND);
                conf = new GuiConfigurationBean();
            }
            else
            {
                Logger.Info(Resources.LOG_INFO_CONFIG_LOADED);
            }
            // This sets IsRunning from the run-on-startup flag, and that is checked below.
            Configuration = conf;
            if (conf.DebugMode)
            {
                (Logger.Logger.Repository as log4net.Repository.Hierarchy.Hierarchy).Root.Level = log4net.Core.Level.All;
            }
            else
            {
                (Logger.Logger.Repository as log4net.Repository.Hierarchy.Hierarchy).Root.Level = log4net.Core.Level.Info;
            }
            Logger.Info(Resources.LOG_INFO_DEBUG_MODE + conf.DebugMode);

            if (IsRunning)
            {
                // Run waits for the first Load: the clock watcher may reserve at once, and
                // Reserve's Invoke needs the window handle.
                EventHandler runOnLoad = null;
                // The handler removes itself first, so Run runs only on the first Load.
                runOnLoad = delegate { this.Load -= runOnLoad; Run(Configuration); };
                this.Load += runOnLoad;
            }
        }

        private void SaveConfigurationData()
        {
            // Writes the current control values to the same path that LoadConfigurationData reads.
            ConfigurationManager.SerializeToXml(
                this.Configuration, Application.ExecutablePath + ".setting.xml");
        }

        /// <summary>
        /// Stop runs first, so there is never more than one watcher of each kind. The file watcher
        /// uses the conf argument, but the system-time watcher is set up from Configuration.
        /// </summary>
        private void Run(GuiConfigurationBean conf)
        {
            lock (SyncObject)
            {
                Stop();
                Logger.Info(Resources.LOG_INFO_WATCH_START);

                watcher = new FileSystemWatcher();
                watcher.InternalBufferSize = conf.InternalBuffseSize;
                // The watcher covers the file's directory, and the filter below narrows it to the
                // file name.
                watcher.Path = Path.GetDirectoryName(conf.RecProgramListPath);
                Logger.Debug("WatchingFile : " + conf.RecProgramListPath);
                watcher.NotifyFilter = conf.NotifyFiltersEnum;
                Logger.Debug(watcher.NotifyFilter.ToString());
                watcher.Filter = Path.GetFileName(conf.RecProgramListPath);
                // Changed events are marshalled to the UI thread, so FileChanged runs there.
                watcher.SynchronizingObject = this;
                watcher.Changed += new FileSystemEventHandler(this.FileChanged);

                // The clock-change watcher is only created in recovery mode and only when the
                // settings enable it.
                if (isRecoveryMode && Configuration.SystemTimeChanged.IsWatching)
                {
                    systemTimeChangingWatcher = new SystemTimeChangingWatcher();
                    systemTimeChangingWatcher.IntervalMin =
                        Configuration.SystemTimeChanged.UpdateIntervalMin;
                    systemTimeChangingWatcher.MarginMillsec =
                        Configuration.SystemTimeChanged.MarginMilliSec;
                    systemTimeChangingWatcher.ScheduleCount =
                        Configuration.SystemTimeChanged.SchedulingCount;
                    systemTimeChangingWatcher.TippingPointMinutes =
                        Configuration.SystemTimeChanged.ThresholdMin;
                    systemTimeChangingWatcher.Changed +=
                        delegate(object sender, SystemTimeChangingEventArgs args)
                        {
                            // Unlike file changes, this calls Reserve directly on the thread that
                            // raised the event, not through the thread pool.
                            Reserve(Configuration);
                        };
                    systemTimeChangingWatcher.Start();
                }
                // Events are turned on only after every handler is attached.
                watcher.EnableRaisingEvents = true;
            }
        }

        private void Stop()
        {
            Logger.Info(Resources.LOG_INFO_WATCH_SUSPEND);

            lock (SyncObject)
            {
                // Events are switched off before Dispose. Each field is nulled, so a second call
                // only logs.
                if (watcher != null)
                {
                    watcher.EnableRaisingEvents = false;
                    watcher.Dispose();
                    watcher = null;
                    Logger.Debug("FileSystemWatcher Disposed.");
                }

                if (systemTimeChangingWatcher != null)
                {
                    systemTimeChangingWatcher.Stop();
                    systemTimeChangingWatcher.Dispose();
                    systemTimeChangingWatcher = null;
                    Logger.Debug("SystemTimeChangingWatcher Disposed.");
                }
            }
        }

        /// <summary>
        /// Reserve runs on a pool thread so its retries and 500 ms sleeps do not block the UI
        /// thread.
        /// </summary>
        private void ReserveQueryOfThreadPool(ConfigurationBean conf)
        {
            Logger.Debug("ThreadPool#QueueUserWorkItemに登録。");
            ThreadPool.QueueUserWorkItem(new WaitCallback(Reserve), conf);
            Logger.Debug("ThreadPool#QueueUserWorkItem終了。");
        }

        /// <summary>
        /// Holds SyncObject for the whole reservation. Control.Invoke blocks until the UI thread
        /// runs each delegate; when Reserve is already on the UI thread, as from WndProc, the
        /// delegate runs in place.
        /// </summary>
        private void Reserve(object state)
        {
            lock (SyncObject)
            {
                Logger.Info(Resources.LOG_INFO_RESERVING);
                this.Invoke(new MethodInvoker(delegate()
                {
                    NowReserving = true;
                    tsMessageLabel.Text = String.Format(Resources.MSG_RESERVING, DateTime.Now);
                    this.Refresh();
                }));

                bool success = false;
                int cnt = 0;
                GuiConfigurationBean conf = (GuiConfigurationBean)state;
                // The reservation is tried at most 5 times, with cnt running from 0 to 4 and a 500
                // ms pause between tries. After the fifth failure the error is logged and the loop
                // ends.
                while (!success && cnt < 5)
                {
                    try
                    {
                        BootTimerReserver.Instance.ReserveSchedule(conf);
                        success = true;
                    }
                    catch (Exception e)
                    {
                        success = false;
                        Logger.Error(String.Format(Resources.LOG_ERROR_RETRY, cnt + 1, e.Message));
                        // Invoke is synchronous, so the captured cnt shows the current try number,
                        // counted from 1.
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            this.tsMessageLabel.Text = String.Format(
                                Resources.MSG_RETRY,
                                DateTime.Now,
                                cnt + 1,
                                e.Message);
                            this.Refresh();
                        }));
                        // On the last try the loop ends, so NowReserving is reset and a deferred
                        // close still runs below.
                        if (cnt == 4)
                        {
                            Logger.Error("リトライに失敗。", e);
                            break;
                        }
                        Thread.Sleep(500);
                        
                    }
                    finally
                    {
                        cnt++;
                    }
                }

                if (success)
                {
                    Logger.Info(Resources.LOG_INFO_RESERVED);
                }
                // NowReserving is reset whether the reservation succeeded or not. On failure, the
                // last retry message stays in the status bar.
                this.Invoke(new MethodInvoker(delegate()
                {
                    NowReserving = false;
                    if (success)
                    {
                        tsMessageLabel.Text = String.Format(Resources.MSG_RESERVED, DateTime.Now);
                    }
                    this.Refresh();
                }));

                if (ActFormClosingEvent)
                {
                    // BeginInvoke posts Close without waiting for it. FormClosing then finds
                    // NowReserving false and finishes the close.
                    this.BeginInvoke(new MethodInvoker(delegate()
                    {
                        Close();
                    }));
                }
            }
        }

        private void SwitchFormView()
        {
            if (IsInTaskTray)
            {
                this.IconizeForm();
            }
            else
            {
                this.RestoreForm();
            }
        }

        /// <summary>
        /// Does nothing unless the form is in the tray. It pumps pending messages, shows the window
        /// in the taskbar, hides the tray icon and brings the form to the front.
        /// </summary>
        private void RestoreForm()
        {
            if (IsInTaskTray)
            {
                Application.DoEvents();

                this.Visible = true;
                this.WindowState = FormWindowState.Normal;
                this.ShowInTaskbar = true;
                IsInTaskTray = false;
                niTaskTray.Visible = false;
                this.Activate();
            }
        }

        /// <summary>
        /// Does nothing if the form is already in the tray. It is reached through SizeChanged when
        /// the window is minimized.
        /// </summary>
        private void IconizeForm()
        {
            if (!IsInTaskTray)
            {
                this.Visible = false;
                this.WindowState = FormWindowState.Minimized;
                this.ShowInTaskbar = false;
                IsInTaskTray = true;
                niTaskTray.Visible = true;

                this.Hide();
            }
        }

        protected override void WndProc(ref Message m)
        {
            // On session end, when a reservation is running, it is waited for, the watchers are
            // stopped and Reserve runs synchronously on the UI thread before the message is passed
            // on.
            if (m.Msg == WM_QUERYENDSESSION)
            {
                Logger.Warn(Resources.LOG_WARN_NOW_WINDOWS_SHUTDOWNING);
                // WndProc already runs on the UI thread, so this Invoke executes in place.
                this.Invoke(new MethodInvoker(delegate() {
                    if (NowReserving)
                    {
                        GuiConfigurationBean conf = this.Configuration;
                        // Messages are pumped while waiting: the running Reserve holds SyncObject
                        // and needs this thread for its Invoke calls.
                        while (NowReserving)
                        {
                            Application.DoEvents();
                            Thread.Sleep(50);
                        }
                        this.Stop();
                        // Runs one more reservation synchronously, using the settings read before
                        // the wait, and only when one was running at the time the message arrived.
                        this.Reserve(conf);
                    }
                }));
            }
            // The message is always passed to the base handler, so the session-end reply is left
            // unchanged.
            base.WndProc(ref m);
        }
    }
}
