/*
 * Runs the command-line updater's entry point in the same process on the TestFiles folder, then
 * checks both its console text and the rewritten Schedule.ini. RunCui captures standard output
 * around each call. The tests cover a clean run followed by a rerun, manual reservations merged in
 * with the margin, and each settings error that Check reports.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.Tests
{
    /// <summary>
    /// The command-line updater, run through its own Main.
    /// </summary>
    public class CuiTests : IDisposable
    {
        private readonly TestFiles files = new TestFiles();

        /// <summary>
        /// Console.Out is shared by the whole process, so it is put back in finally even when Main
        /// throws. TestFiles turns off parallel tests, which keeps another test's output out of the
        /// capture.
        /// </summary>
        private string RunCui(params string[] args)
        {
            var stdout = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // The args array is the single argument to Main, hence the wrapping object array.
                Assembly.Load("TvRkBTReserveCUI").EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(stdout);
            }
            return output.ToString();
        }

        [Fact]
        public void UpdatesScheduleIniWithEachValidReservation()
        {
            var output = RunCui("/s", files["Schedule.ini"], "/p", files["tvrock.sch"], "/m", "5");

            Assert.Contains("Update Succeed.", output);
            Assert.Equal(TestFiles.Expected(5), files.Read("Schedule.ini"));
            // A second run replaces its own sections instead of adding more.
            RunCui("/s", files["Schedule.ini"], "/p", files["tvrock.sch"], "/m", "5");
            Assert.Equal(TestFiles.Expected(5), files.Read("Schedule.ini"));
        }

        [Fact]
        public void AddsTheManualReservationsWithTheMargin()
        {
            // The blank middle line is skipped and the last line has an empty title. With /m 5
            // each start moves back 5 minutes, so 06:00 gives Boot=2014/07/22 05:55; with the two
            // valid TvRock entries that makes four Boot lines.
            files.Write("ManualSchedule.txt", "2014/07/22 06:00,手動\r\n\r\n2014/07/20 23:30,\r\n");

            var output = RunCui("/s", files["Schedule.ini"], "/p", files["tvrock.sch"], "/m", "5", "/ms", files["ManualSchedule.txt"]);

            Assert.Contains("Update Succeed.", output);
            var lines = files.Read("Schedule.ini").Split(new[] { "\r\n" }, StringSplitOptions.None);
            var boots = lines.Where(l => l.StartsWith("Boot=")).ToList();
            Assert.Equal(4, boots.Count);
            // The zero-padded yyyy/MM/dd HH:mm form makes ordinal text order the same as time
            // order.
            Assert.Equal(boots.OrderBy(b => b, StringComparer.Ordinal), boots);
            Assert.Equal("Title=手動", lines[Array.IndexOf(lines, "Boot=2014/07/22 05:55") + 1]);
            Assert.Equal("Title=", lines[Array.IndexOf(lines, "Boot=2014/07/20 23:25") + 1]);
        }

        [Theory]
        [InlineData("Schedule.iniのパスが指定されていません。", "/p", "tvrock.sch")]
        [InlineData("Schedule.iniが見つかりません。", "/s", "none.ini", "/p", "tvrock.sch")]
        [InlineData("tvrock.schのパスが指定されていません。", "/s", "Schedule.ini")]
        [InlineData("tvrock.schが見つかりません。", "/s", "Schedule.ini", "/p", "none.sch")]
        [InlineData("マージンには0以上の分数を指定してください。", "/s", "Schedule.ini", "/p", "tvrock.sch", "/m", "-1")]
        public void WrongArgumentsPrintCheckMessageAndUsageAndWriteNothing(string message, params string[] args)
        {
            // Any argument with a dot names a file in the test folder, while switches and numbers
            // such as -1 pass as they are. Check stops at its first failure, so each row leaves
            // out just enough to reach its message.
            var output = RunCui(args.Select(a => a.Contains(".") ? files[a] : a).ToArray());

            Assert.Contains("Error:\t" + message, output);
            Assert.Contains("Usage:", output);
            Assert.DoesNotContain("Update", output);
            Assert.Equal(TestFiles.SCHEDULE_INI, files.Read("Schedule.ini"));
        }

        public void Dispose()
        {
            files.Dispose();
        }
    }
}
