/*
 * Turns the command-line arguments into a ConfigurationBean, where each recognised key takes the
 * argument after it as its value. The TvRock schedule parser is then attached, and the result is
 * checked by ConfigurationManager.Check, whose message is handed back through msg.
 */
using System;

using Net.SeldeVex.Multimedia.Capture.Bon.Util.RecScheduleToBTReserve.Lib;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.Lib;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.CUI
{
    class ParameterParser
    {

        private const String ARG_KEY_SCHEDULEINIPATH = "/s";    //!<スケジュール追加元のiniパスを指定するコマンドライン引数キー
        private const String ARG_KEY_PROGRAMTXTPATH = "/p";     //!<予約情報の格納先を指定するコマンドライン引数キー
        private const String ARG_KEY_RESERVEMARGIN = "/m";      //!<マージン(分)を指定する渡すコマンドライン引数キー
        private const String ARG_KEY_MANUALSCHEDULEPATH = "/ms"; //!<手動予約情報を指定する渡すコマンドライン引数キー
        
        #region パブリック メソッド

        /// <summary>
        /// Keys are matched exactly and case-sensitively, so "/m" and "/ms" never collide. Tokens
        /// that match no key are skipped, a key given as the last argument has no value and is
        /// ignored, and a repeated key keeps its last value.
        /// </summary>
        public static Boolean Parse( String[] arg, out ConfigurationBean conf, out String msg )
        {
            msg = "";
            conf = new ConfigurationBean();
            
            for( int i = 0; i < arg.Length; i++ )
            {

                //起動スケジュールを作成するEpgTimerBonのiniファイルのファイルパス
                if( arg[i].Equals( ARG_KEY_SCHEDULEINIPATH ) && i + 1 < arg.Length)
                {
                    conf.BootTimerScheduleIniPath = arg[i + 1];
                    // Steps past the value so it is not read as a key on the next pass; for "/s
                    // a.ini /p b.sch", only indexes 0 and 2 are tested as keys.
                    i++;
                    continue;
                }

                //対象のスケジュールが記載されているファイルファイルパス
                if (arg[i].Equals(ARG_KEY_PROGRAMTXTPATH) && i + 1 < arg.Length)
                {
                    conf.RecProgramListPath = arg[i + 1];
                    i++;
                    continue;
                }

                //起動マージン
                if (arg[i].Equals(ARG_KEY_RESERVEMARGIN) && i + 1 < arg.Length)
                {
                    // Int32.Parse throws on non-numeric text rather than returning false, so a bad
                    // margin ends the parse with an exception.
                    conf.ReserveMargin = Int32.Parse(arg[i + 1]);
                    i++;
                    continue;
                }

                //手動予約ファイル
                if (arg[i].Equals(ARG_KEY_MANUALSCHEDULEPATH) && i + 1 < arg.Length)
                {
                    conf.ManualScheduleData = new BootTimerManualScheduleParser( arg[i + 1] );
                    i++;
                    continue;
                }

            }

            conf.RecScheduleDataParser = new TvRockScheduleParser();
            return ConfigurationManager.Check( conf, ref msg );
        }

        #endregion
    }
}
