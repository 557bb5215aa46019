/*
 * Starts the GUI as a single instance, with log4net configured by the assembly attribute. Main
 * takes a named mutex, installs two crash handlers, checks for a lock file beside the executable
 * to decide on recovery mode, then runs the TvRkBTReserveGUI form. Both crash handlers and Main's
 * own catch go through BackupErrorLog. It logs the error, copies each file log and shuts log4net
 * down.
 */
[assembly: log4net.Config.XmlConfigurator]
namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.GUI {
    using System;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.GUI.Properties;
    using log4net;
    using log4net.Appender;
    using System.Threading;
    internal static class Program {
        private static Mutex _Mtx;
        private static readonly log4net.ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);
        [STAThread]
        static void Main() {
            bool isCreated;
            // The mutex is named after this class's full name and is owned at creation. A second
            // process therefore gets isCreated false, shows a message and returns before touching
            // the lock file.
            _Mtx = new Mutex(true, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName, out isCreated);
            if (!isCreated) {
                MessageBox.Show(Properties.Resources.MSG_ALERT_MUTEX_ERROR, Properties.Resources.MSG_TITLE_DEFAULT, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Logger.Info(Properties.Resources.LOG_INFO_APP_STARTED);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Both handlers are hooked before the form is created. One covers exceptions that
            // escape any thread, the other exceptions raised in the UI message loop.
            System.Threading.Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

            bool isRecoveryMode = false;
            // The lock file outlives a crash: it is deleted only after Run returns normally. If it
            // is found here, the last run ended abnormally, and the GUI is told so through
            // isRecoveryMode.
            if (File.Exists(Application.ExecutablePath + ".lock")) {
                isRecoveryMode = true;
            } else {
                // An empty file is enough, since only its existence is checked. When it already
                // existed it is left in place, so it still marks the run until a normal exit.
                using (StreamWriter sw = File.CreateText(Application.ExecutablePath + ".lock")) {
                    sw.Close();
                }
            }
            {
                var gui = new TvRkBTReserveGUI(isRecoveryMode);
                try {
                    Application.Run(gui);
                    File.Delete(Application.ExecutablePath + ".lock");
                } catch (Exception e) {
                    BackupErrorLog(e);
                    throw e;
                } finally {
                    // This runs even when Run throws, so the mutex is always released and a new
                    // instance can start.
                    Logger.Info(Properties.Resources.LOG_INFO_APP_END);

                    if (_Mtx != null) {
                        _Mtx.ReleaseMutex();
                        _Mtx.Close();
                        _Mtx = null;
                    }
                }
            }
        }
        /// <summary>
        /// ハンドルされない例外の発生にともなって発生する処理
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs args) {
            Exception e = (Exception)args.ExceptionObject;

            BackupErrorLog(e);

            // Shows the exception type, then the inner exception's message if there is one,
            // otherwise the exception's own message.
            string msg = "なんかえらったorz\r\n" +
                "詳しくはerrorログを見てくだちい\r\n\r\n" +
                e.GetType().ToString() +
                "\r\nError:" + (e.InnerException != null ? e.InnerException.Message : e.Message);

            MessageBox.Show(msg, "予期しない例外", MessageBoxButtons.OK, MessageBoxIcon.Error);

            Application.Exit();
        }

        /// <summary>
        /// Application.ThreadException用
        /// </summary>
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs args) {
            Exception e = args.Exception;

            BackupErrorLog(e);

            // Same handling as the domain handler, for exceptions thrown on the UI thread's
            // message loop.
            string msg = "なんかえらったorz\r\n" +
                "詳しくはerrorログを見てくだちい\r\n\r\n" +
                e.GetType().ToString() +
                "\r\nError:" + (e.InnerException != null ? e.InnerException.Message : e.Message);

            MessageBox.Show(msg, "予期しない例外", MessageBoxButtons.OK, MessageBoxIcon.Error);

            Application.Exit();
        }

        private static void BackupErrorLog(Exception e) {
            Logger.Fatal(Properties.Resources.LOG_FATAL_ABEND, e);

            //念の為、ログの内容をバックアップしておく
            foreach (IAppender appender in log4net.LogManager.GetRepository().GetAppenders()) {
                if (appender is FileAppender || appender is RollingFileAppender) {
                    // RollingFileAppender derives from FileAppender, so the cast holds for both.
                    // Each log file is copied to the same path plus .errorLog, overwriting any
                    // earlier copy.
                    var p = ((FileAppender)appender).File;
                    System.IO.File.Copy(p, p + ".errorLog", true);
                }
            }
            // Shutdown comes after the copies and closes all appenders.
            log4net.LogManager.Shutdown();
        }
    }
}
