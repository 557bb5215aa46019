/*
 * Watches the wall clock on a background thread and raises Changed when two readings taken one
 * interval apart differ by far more than that interval, as after a large clock change. Start seeds
 * the previous reading and launches Run. Run takes up to ScheduleCount readings and sleeps in
 * one-second steps between them, so Stop can end it promptly. Stop and Dispose clear the running
 * flag and join the thread. Changed is raised on the worker thread, not the caller's.
 */
namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.GUI {
    using System;
    using System.Reflection;
    using System.Threading;
    using Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.GUI.Properties;
    using Net.SeldeVex.Multimedia.Capture.Bon.Util.RecScheduleToBTReserve.Lib;
    using log4net;

    public class SystemTimeChangingWatcher : IDisposable {

        /// <summary>
        /// デバッグ用 ログ 出力
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.Name);

        /// <summary>
        /// Minutes of clock jump, on top of IntervalMin, that count as a change.
        /// </summary>
        public int TippingPointMinutes {
            get;
            set;
        }

        public int MarginMillsec {
            get;
            set;
        }

        public int ScheduleCount {
            get;
            set;
        }

        public int IntervalMin {
            get;
            set;
        }

        /// <summary>
        /// The last reading. Start sets it before the worker thread runs, and after that only the
        /// worker thread uses it.
        /// </summary>
        private DateTime prev;

        public event SystemTimeChangingEventHandler Changed;

        /// <summary>
        /// ループが継続判定用のフラグ
        /// falseをセットした場合、ループは早期に抜けて終了する。
        /// </summary>
        private volatile bool isRunning = false;

        /// <summary>
        /// 監視用のスレッド
        /// </summary>
        private Thread thread = null;

        /// <summary>
        /// 関数SystemTimeChangingWatcher.Start
        /// [機能]
        ///     スレッド関数Runを起動して、システムの時刻変更を監視するように命令を送る。
        /// </summary>
        public void Start() {
            // Seeds the previous reading with a fixed far-past instant. The first check then sees
            // a gap of centuries and raises Changed unless the threshold is larger than that.
            prev = new DateTime(1602, 01, 01, 00, 00, 00, 000);
            thread = new Thread(new ThreadStart(Run));
            // The flag is set before the thread starts, so Run's first test never sees false.
            isRunning = true;
            thread.Start();
        }

        /// <summary>
        /// 関数SystemTimeChangingWatcher.Stop
        /// [機能]
        ///     スレッド関数Runに、ループを抜けて早期終了するように命令を送る。
        /// </summary>
        public void Stop() {
            isRunning = false;
            // Waits for the thread, which ends within about a second of its sleep, so it never
            // overlaps a new Start.
            if (thread != null) {
                thread.Join();
                thread = null;
            }
        }

        /// <summary>
        /// 関数SystemTimeChangingWatcher.Run
        /// [機能]
        ///     現在時刻を監視するためのスレッド関数。
        ///     一定間隔で時刻を取得し、大幅な変化を検出したらChangedを呼び出す。
        /// </summary>
        private void Run() {
            // With no subscriber the thread ends at once, so handlers must be attached before
            // Start.
            if (this.Changed == null) {
                return;
            }
            Logger.Info(Resources.LOG_INFO_RECOVERY_MODE_RUN);
            //一定周期の時刻取得をしてみる。(最大N回)
            for (int i = 0; i < ScheduleCount; i++) {
                //キャンセルのリクエストがあったらば、ループを抜ける。
                if (this.isRunning == false) {
                    break;
                }
                //現在時刻を取得
                var now = DateTime.Now;
                //取得した時刻をログに出力しておこう
                Logger.Info(string.Format(Resources.LOG_INFO_RECOVERY_MODE_CHECK_TIME, (i + 1), now));
                Logger.Debug("前回時刻：" + prev);
                Logger.Debug("今回時刻：" + now);
                // ToFileTime counts 100 ns ticks, so dividing by TicksPerMillisecond gives
                // milliseconds.
                Logger.Debug("時間差：" + Math.Abs(now.ToFileTime() / TimeSpan.TicksPerMillisecond - prev.ToFileTime() / TimeSpan.TicksPerMillisecond));
                Logger.Debug("判定：" + ((Math.Abs(now.ToFileTime() / TimeSpan.TicksPerMillisecond - prev.ToFileTime() / TimeSpan.TicksPerMillisecond) + Math.Abs(this.MarginMillsec)) > ((this.TippingPointMinutes * 60 * 1000) + (this.IntervalMin * 60 * 1000))));
                // Fires when the gap plus the margin exceeds the threshold plus the interval, all
                // in milliseconds. Example with TippingPointMinutes 30, IntervalMin 1 and
                // MarginMillsec 10000: the limit is 31 × 60000 = 1,860,000 ms. Any gap above
                // 1,850,000 ms fires, while a normal gap of about 60,000 ms does not. Math.Abs
                // makes a backward jump count the same as a forward one.
                if ((Math.Abs(now.ToFileTime() / TimeSpan.TicksPerMillisecond - prev.ToFileTime() / TimeSpan.TicksPerMillisecond) + Math.Abs(this.MarginMillsec)) > ((this.TippingPointMinutes * 60 * 1000) + (this.IntervalMin * 60 * 1000))) {
                    //何だか知らんが時刻が大幅に変わってやがるぜ
                    Logger.Info(Resources.LOG_INFO_RECOVERY_MODE_DO_UPDATE);
                    Changed(this, new SystemTimeChangingEventArgs(prev, now));
                }
                // prev moves on after every check, fired or not, so each check compares only
                // consecutive readings.
                prev = now;
                //次のチェックまで1秒刻みで待機する。
                for (int k = 0; k < this.IntervalMin * 60; k++) {
                    //キャンセルのリクエストがあったらば、即時に終了する。
                    if (this.isRunning == false) {
                        return;
                    }
                    // With IntervalMin 0 there is no wait and the checks run back to back. After
                    // the last check the loop still waits one full interval before ending.
                    Thread.Sleep(1000);
                }
            }
            Logger.Info(Resources.LOG_INFO_RECOVERY_MODE_END);
        }

        /// <summary>
        /// 明記的に破棄
        /// </summary>
        public void Dispose() {
            // The thread is stopped first, so it never raises Changed after the handler is cleared.
            this.Stop();
            this.TippingPointMinutes = 0;
            this.Changed = null;
        }
    }

    /// <summary>
    /// システムタイムの変化について記録しておくクラス
    /// </summary>
    public class SystemTimeChangingEventArgs {

        internal SystemTimeChangingEventArgs(DateTime prev, DateTime now)
            : base() {
            this.PreviousDateTime = prev;
            this.ChangedDateTime = now;
        }

        public DateTime PreviousDateTime {
            get;
            internal set;
        }

        public DateTime ChangedDateTime {
            get;
            internal set;
        }
    }

    /// <summary>
    /// システムタイムの変化を促すイベントに対するハンドラ
    /// </summary>
    public delegate void SystemTimeChangingEventHandler(object sender, SystemTimeChangingEventArgs args);
}
