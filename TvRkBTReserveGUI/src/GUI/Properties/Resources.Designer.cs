namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.GUI.Properties {
    using Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.GUI.Properties;
    
    
    /// <summary>
    ///  ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///  このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.GUI.Properties.Resourc" +
                            "es", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///  厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///  現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string App {
            get {
                return ResourceManager.GetString("App", resourceCulture);
            }
        }
        
        /// <summary>
        ///  *.EpgTimerSrv.ini に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_FILTER_EPGTIMERSRVINI {
            get {
                return ResourceManager.GetString("FILE_FILTER_EPGTIMERSRVINI", resourceCulture);
            }
        }
        
        /// <summary>
        ///  TvRock予約ファイル (tvrock.sch)|*.sch に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_FILTER_PROGRAMTXT {
            get {
                return ResourceManager.GetString("FILE_FILTER_PROGRAMTXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///  予約設定ファイル (Schedule.ini)|*.ini に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_FILTER_SCHEDULEINI {
            get {
                return ResourceManager.GetString("FILE_FILTER_SCHEDULEINI", resourceCulture);
            }
        }
        
        /// <summary>
        ///  tvrock.sch に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_NAME_PROGRAMTXT {
            get {
                return ResourceManager.GetString("FILE_NAME_PROGRAMTXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Schedule.ini に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_NAME_SCHEDULEINI {
            get {
                return ResourceManager.GetString("FILE_NAME_SCHEDULEINI", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Failure on reserving BT. It retry after 1 minute. ({0}) {1} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LOG_ERROR_RETRY {
            get {
                return ResourceManager.GetString("LOG_ERROR_RETRY", resourceCulture);
            }
        }
        
        /// <summary>
        ///  !!!Unexpected errors occurred. abend. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LOG_FATAL_ABEND {
            get {
                return ResourceManager.GetString("LOG_FATAL_ABEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///  &gt;&gt;application end に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LOG_INFO_APP_END {
            get {
                return ResourceManager.GetString("LOG_INFO_APP_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///  &gt;&gt;application start に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LOG_INFO_APP_STARTED {
            get {
                return ResourceManager.GetString("LOG_INFO_APP_STARTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///  >>configuration loaded に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LOG_INFO_CONFIG_LOADED {
            get {
                return ResourceManager.GetString("LOG_INFO_CONFIG_LOADED", resourceCulture);
            }
        }
        
        /// <summary>
        ///  >>configuration not found. mode:create new bean. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LOG_INFO_CONFIG_NOTFOUND {
            get {
                return ResourceManager.GetString("LOG_INFO_CONFIG_NOTFOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///  <--trace mode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LOG_INFO_DEBUG_MODE {
            get {
                return ResourceManager.GetString("LOG_INFO_DEBUG_MODE", resourceCulture);
            }
        }
        
        internal static string LOG_INFO_RECOVERY_MODE_CHECK_TIME {
            get {
                return ResourceManager.GetString("LOG_INFO_RECOVERY_MODE_CHECK_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///  対象の検出、再起動を実行する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LOG_INFO_RECOVERY_MODE_DO_UPDATE {
            get {
                return ResourceManager.GetString("LOG_INFO_RECOVERY_MODE_DO_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///  スケジュールの監視を終えます に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LOG_INFO_RECOVERY_MODE_END {
            get {
                return ResourceManager.GetString("LOG_INFO_RECOVERY_MODE_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///  時刻の変動がないかを監視します に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LOG_INFO_RECOVERY_MODE_RUN {
            get {
                return ResourceManager.GetString("LOG_INFO_RECOVERY_MODE_RUN", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Reserved. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LOG_INFO_RESERVED {
            get {
                return ResourceManager.GetString("LOG_INFO_RESERVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///  set reserving. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LOG_INFO_RESERVING {
            get {
                return ResourceManager.GetString("LOG_INFO_RESERVING", resourceCulture);
            }
        }
        
        /// <summary>
        ///  >>watching start に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LOG_INFO_WATCH_START {
            get {
                return ResourceManager.GetString("LOG_INFO_WATCH_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///  >>watching suspend に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LOG_INFO_WATCH_SUSPEND {
            get {
                return ResourceManager.GetString("LOG_INFO_WATCH_SUSPEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///  config error. exit に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LOG_WARN_CONFIG_BROKEN {
            get {
                return ResourceManager.GetString("LOG_WARN_CONFIG_BROKEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///  now system shutdowning に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LOG_WARN_NOW_WINDOWS_SHUTDOWNING {
            get {
                return ResourceManager.GetString("LOG_WARN_NOW_WINDOWS_SHUTDOWNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///  既に起動しています に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_ALERT_MUTEX_ERROR {
            get {
                return ResourceManager.GetString("MSG_ALERT_MUTEX_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///  予約しました ({0}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RESERVED {
            get {
                return ResourceManager.GetString("MSG_RESERVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///  予約中です。({0}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RESERVING {
            get {
                return ResourceManager.GetString("MSG_RESERVING", resourceCulture);
            }
        }
        
        /// <summary>
        ///  予約失敗。リトライします。({0} {1}回目 {2}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_RETRY {
            get {
                return ResourceManager.GetString("MSG_RETRY", resourceCulture);
            }
        }
        
        /// <summary>
        ///  タイトルデフォルト に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_TITLE_DEFAULT {
            get {
                return ResourceManager.GetString("MSG_TITLE_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///  System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon niRunning {
            get {
                object obj = ResourceManager.GetObject("niRunning", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///  System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon niSuspend {
            get {
                object obj = ResourceManager.GetObject("niSuspend", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///  &gt; closing に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATUS_CLOSING {
            get {
                return ResourceManager.GetString("STATUS_CLOSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///  > start に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATUS_START {
            get {
                return ResourceManager.GetString("STATUS_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///  >suspend に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string STATUS_SUSPEND {
            get {
                return ResourceManager.GetString("STATUS_SUSPEND", resourceCulture);
            }
        }
    }
}
