using System;
using System.IO;
using System.Text;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.Tests
{
    /// <summary>
    /// A fresh folder with Shift_JIS input files: TvRock's tvrock.sch (ids 0 and 1 valid, their lines
    /// interleaved; id 2 not valid) and a Schedule.ini with other sections and an old section of ours.
    /// </summary>
    public class TestFiles : IDisposable
    {
        public static readonly Encoding SJIS = Encoding.GetEncoding("shift-jis");
        public const string TVROCK_SCH =
            "0 START 1405909260\r\n0 END 1405912080\r\n0 IDLE 300\r\n" +
            "1 START 1405900000\r\n1 IDLE 120\r\n1 VALIDATE 1\r\n1 TITLE ニュース\r\n" +
            "2 START 1405800000\r\n2 IDLE 0\r\n2 VALIDATE 0\r\n2 TITLE 無効\r\n" +
            "0 VALIDATE 1\r\n0 TITLE 二十の質屋\r\n";
        public const string SCHEDULE_INI =
            "[Setting]\r\nFoo=1\r\n[RecScheduleToBTReserve_1]\r\nBoot=2000/01/01 00:00\r\nTitle=古い\r\n[Other]\r\nBar=予約\r\n";

        public readonly string Dir = Path.Combine(Path.GetTempPath(), "TvRkBTReserveTests", Guid.NewGuid().ToString("N"));

        public TestFiles()
        {
            Directory.CreateDirectory(Dir);
            Write("tvrock.sch", TVROCK_SCH);
            Write("Schedule.ini", SCHEDULE_INI);
        }

        public string this[string name] { get { return Path.Combine(Dir, name); } }

        public void Write(string name, string text) { File.WriteAllText(this[name], text, SJIS); }
        public void Append(string name, string text) { File.AppendAllText(this[name], text, SJIS); }
        public string Read(string name) { return File.ReadAllText(this[name], SJIS); }

        /// <summary>Boot line for a TvRock start, idle and margin, in local time.</summary>
        public static string Boot(long start, long idle, int marginMin)
        {
            return "Boot=" + new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)
                .AddSeconds(start - idle - marginMin * 60).ToLocalTime().ToString("yyyy/MM/dd HH:mm");
        }

        /// <summary>Schedule.ini as the updater writes it from the files above.</summary>
        public static string Expected(int marginMin)
        {
            return "[Setting]\r\nFoo=1\r\n[Other]\r\nBar=予約\r\n" +
                "[RecScheduleToBTReserve_1]\r\n" + Boot(1405900000, 120, marginMin) + "\r\nTitle=ニュース\r\n" +
                "[RecScheduleToBTReserve_2]\r\n" + Boot(1405909260, 300, marginMin) + "\r\nTitle=二十の質屋\r\n";
        }

        public void Dispose()
        {
            Directory.Delete(Dir, true);
        }
    }
}
