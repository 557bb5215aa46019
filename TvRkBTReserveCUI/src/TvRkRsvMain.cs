/*
 * Entry point that parses the arguments and prints usage with the validation message when they are
 * rejected. Otherwise it runs the BootTimer reservation update under a system-wide named mutex so
 * that concurrent runs take turns. The outcome is reported on the console as success or failure.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;

using Net.SeldeVex.Multimedia.Capture.Bon.Util.RecScheduleToBTReserve.Lib;

/*!
 * @brief       TvRkBTReserveCUI実行用のエントリポイントを持つクラス
 * @details     TvRkBTReserveCUI実行用のエントリポイントを持つクラス（特に用意した処理はないです）
 * @date        2008/07/28
*/
namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.CUI
{
    class TvRkRsvMain
    {
        private static Mutex _Mtx = null;

        #region static メソッド(内部処理)

        [STAThread]
        static void Main( string[] args )
        {
            ConfigurationBean conf;
            string msg;

            // Parse returns false when validation fails, and msg then holds the reason that Usage
            // shows.
            if( !ParameterParser.Parse( args, out conf, out msg ) )
            {
                Usage( msg );
                return;
            }

            // The mutex name is the full name of this class, so every process running this program
            // shares it. Because initialOwner is false, ownership comes only from WaitOne.
            _Mtx = new Mutex( false, MethodInfo.GetCurrentMethod().DeclaringType.FullName );
            // Waits up to 30 000 ms for another running instance to finish; on timeout the update
            // is not attempted.
            if( !_Mtx.WaitOne( 30 * 1000 , false ) )
            {
                Console.WriteLine( "" );
                Console.WriteLine( "Error:\t実行中の他プロセスの処理が時間がかかっているか、ハングアップしているようです。タイムアウトしました。" );
                Console.WriteLine( "");
                Console.WriteLine( "");
                return;
            }

            try
            {
                if( BootTimerReserver.Instance.ReserveSchedule( conf ) )
                {
                    Console.WriteLine( "Update Succeed." );
                }
                else
                {
                    Console.WriteLine( "Update failed." );        
                }
            }
            finally
            {
                // Runs even if ReserveSchedule throws, so a process waiting on the mutex is not
                // left to wait out its timeout.
                _Mtx.ReleaseMutex();
                _Mtx.Close();
                _Mtx = null;
            }

        }

        static void Usage( string msg )
        {
            Console.WriteLine( "" );
            Console.WriteLine( "Error:\t" + msg );
            Console.WriteLine( "" );
            Console.WriteLine( "" );
            // Derives the bare executable name by removing the startup directory and any
            // backslashes from the full path, so a path such as C:\Tools\X.exe becomes X.exe.
            Console.WriteLine( "Usage:\t " + Application.ExecutablePath.Replace( Application.StartupPath, "" ).Replace("\\", "")  + " /s <Schedule.ini Path> /p <tvrock.sch Path> [/m <MarginMin>] [/ms <ManualSchedule.txt Path>]" );
            Console.WriteLine( "Usage:" );
            Console.WriteLine( "Usage:TvRockの予約情報(tvrock.sch)をBootTimerの起動スケジュール(Schedule.ini)に置換します。" );
            Console.WriteLine( "Usage:以前にこのソリューションから登録したスケジュールは削除されます。" );
            Console.WriteLine( "Usage:" );
            Console.WriteLine( "Usage:\t /s:BootTimerのSchedule.iniをフルパスで指定します。" );
            Console.WriteLine( "Usage:\t    スペースを含むパスの場合はダブルクォートでくくってください。" );
            Console.WriteLine( "Usage:" );
            Console.WriteLine( "Usage:\t /p:TvRockのtvrock.schをフルパスで指定します。" );
            Console.WriteLine( "Usage:\t    スペースを含むパスの場合はダブルクォートでくくってください。" );
            Console.WriteLine( "Usage:" );
            Console.WriteLine( "Usage:\t /m:起動時間のマージンを分で指定します。" );
            Console.WriteLine( "Usage:\t    実際の起動日時はEpgTimerBonの予約日時 - マージン(分)です。" );
            Console.WriteLine( "Usage:\t    省略した場合は0分となります。" );
            Console.WriteLine( "Usage:" );
            Console.WriteLine( "Usage:\t /ms:手動予約ファイルを指定します。" );
            Console.WriteLine( "Usage:\t    スペースを含むパスの場合はダブルクォートでくくってください。" );
        }

        #endregion
    }
}
