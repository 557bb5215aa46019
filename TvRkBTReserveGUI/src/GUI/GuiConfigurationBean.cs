/*
 * Holds the GUI's settings on top of the shared ConfigurationBean: startup behavior, a buffer
 * size, which file changes to react to, and a nested group of options for watching the system
 * clock. The class is marked serializable for XML. File-change filters are stored as enum names in
 * a string array. NotifyFiltersEnum turns them into one NotifyFilters value and is left out of the
 * XML. The constructor fills every property with a default, so a new instance is usable without a
 * stored file.
 */
namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.GUI {
    using System;
    using System.Linq;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Xml.Serialization;
    using System.Windows.Forms;
    using Net.SeldeVex.Multimedia.Capture.Bon.Util.RecScheduleToBTReserve.Lib;

    [Serializable]
    public class GuiConfigurationBean : ConfigurationBean {

        public GuiConfigurationBean()
            : base() {

            this.IsInTasktrayOnStartup = false;
            this.IsRunOnStartup = false;
            this.InternalBuffseSize = 1024 * 4;
            // The manual schedule file is looked up as ManualSchedule.txt in the folder that holds
            // the executable.
            this.ManualScheduleData = new BootTimerManualScheduleParser(System.IO.Directory.GetParent(Application.ExecutablePath) + @"\ManualSchedule.txt");
            this.SystemTimeChanged = new SystemTimeWatchingConfigurationBean();
            // The default stores only the name LastWrite. NotifyFiltersEnum always includes
            // LastWrite anyway, so this gives the same result as a null or empty array.
            this.NotifyFilters = new string[] { System.IO.NotifyFilters.LastWrite.ToString() };
        }

        /// <summary>
        /// スタートアップ時に起動するか？
        /// </summary>
        public bool IsRunOnStartup {
            get;
            set;
        }

        /// <summary>
        /// スタートアップ時にタスクトレイに格納するか
        /// </summary>
        public bool IsInTasktrayOnStartup {
            get;
            set;
        }

        /// <summary>
        /// 内部バッファのサイズ
        /// </summary>
        public int InternalBuffseSize {
            get;
            set;
        }

        /// <summary>
        /// ファイル更新通知設定情報を取得・設定
        /// </summary>
        public string[] NotifyFilters {
            get;
            set;
        }

        /// <summary>
        /// Excluded from XML, so only the string names are saved. The result starts as LastWrite,
        /// and each enum member whose name appears in NotifyFilters is ORed in, matched exactly and
        /// case-sensitively; unknown names are ignored. Example: { "FileName", "Size" } gives
        /// LastWrite | FileName | Size.
        /// </summary>
        [XmlIgnore]
        public System.IO.NotifyFilters NotifyFiltersEnum {
            get {
                if (NotifyFilters == null) {
                    return System.IO.NotifyFilters.LastWrite;
                }

                System.IO.NotifyFilters buf = System.IO.NotifyFilters.LastWrite;
                foreach (System.IO.NotifyFilters e in Enum.GetValues(typeof(System.IO.NotifyFilters))) {
                    if (NotifyFilters.Contains(e.ToString())) {
                        buf = buf | e;
                    }
                }
                return buf;
            }
        }

        /// <summary>
        /// システム時刻変更の監視設定を取得・設定
        /// </summary>
        public SystemTimeWatchingConfigurationBean SystemTimeChanged {
            get;
            set;
        }

        #region inner class

        /// <summary>
        /// システムタイムの変更を検出するための設定情報
        /// </summary>
        public class SystemTimeWatchingConfigurationBean {

            /// <summary>
            /// Ctor
            /// </summary>
            internal SystemTimeWatchingConfigurationBean()
                : base() {

                // Defaults: watching is off, a 30-minute jump threshold, 10 seconds of margin, and
                // 5 checks one minute apart.
                this.IsWatching = false;
                this.ThresholdMin = 30;
                this.MarginMilliSec = 10 * 1000;
                this.SchedulingCount = 5;
                this.UpdateIntervalMin = 1;
            }

            /// <summary>
            /// 監視オプションが有効か
            /// </summary>
            public bool IsWatching {
                get;
                set;
            }

            /// <summary>
            /// 大幅変動させた、と認知する時刻差（タイミングの揺れ分余裕を持たせる）
            /// </summary>
            public int ThresholdMin {
                get;
                set;
            }

            /// <summary>
            /// 時刻差の揺れが裕を持たせておくためのマージン
            /// </summary>
            public int MarginMilliSec {
                get;
                set;
            }

            /// <summary>
            /// 時刻チェックを行う回数
            /// </summary>
            public int SchedulingCount {
                get;
                set;
            }

            /// <summary>
            /// 時刻チェックの処理間隔(Min)
            /// </summary>
            public int UpdateIntervalMin {
                get;
                set;
            }
        }

        #endregion
    }
}
