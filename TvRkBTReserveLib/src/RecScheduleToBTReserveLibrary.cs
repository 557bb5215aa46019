using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Globalization;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.RecScheduleToBTReserve.Lib
{
    /// <summary>
    /// One recording reservation, whatever program wrote it.
    /// </summary>
    public interface IRecScheduleBean {
        DateTime StartDateTime { get; }
        DateTime EndDateTime { get; }
        String Title { get; }
        Boolean IsVaildSchedule { get; }
    }

    /// <summary>
    /// Reads the reservation file of one recording program.
    /// </summary>
    public abstract class IRecScheduleDataParser {
        public abstract string GetSchedularAppName();
        public abstract string GetScheduleFileName();
        public abstract List<IRecScheduleBean> Parse(string path);
    }

    /// <summary>
    /// Settings of one run; stored as XML, without the two parsers.
    /// </summary>
    [Serializable]
    public class ConfigurationBean {
        public String BootTimerScheduleIniPath { get; set; }
        public String RecProgramListPath { get; set; }
        // 起動時間のマージン(分)
        public int ReserveMargin { get; set; }
        public bool DebugMode { get; set; }
        [XmlIgnore]
        public BootTimerManualScheduleParser ManualScheduleData { get; set; }
        [XmlIgnore]
        public IRecScheduleDataParser RecScheduleDataParser { get; set; }
    }

    public static class ConfigurationManager {
        /// <summary>
        /// Both files must exist and the margin must not be negative; msg tells what is wrong.
        /// </summary>
        public static bool Check(ConfigurationBean conf, ref string msg) {
            string recName = (conf.RecScheduleDataParser != null) ? conf.RecScheduleDataParser.GetScheduleFileName() : "予約情報ファイル";
            if(String.IsNullOrEmpty(conf.BootTimerScheduleIniPath)) {
                msg = "Schedule.iniのパスが指定されていません。";
            } else if(!File.Exists(conf.BootTimerScheduleIniPath)) {
                msg = "Schedule.iniが見つかりません。: " + conf.BootTimerScheduleIniPath;
            } else if(String.IsNullOrEmpty(conf.RecProgramListPath)) {
                msg = recName + "のパスが指定されていません。";
            } else if(!File.Exists(conf.RecProgramListPath)) {
                msg = recName + "が見つかりません。: " + conf.RecProgramListPath;
            } else if(conf.ReserveMargin < 0) {
                msg = "マージンには0以上の分数を指定してください。";
            } else {
                msg = "";
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null when the file is missing or cannot be read as the given type.
        /// </summary>
        public static object DeserializeFromXml(string path, Type type) {
            if(!File.Exists(path)) {
                return null;
            }
            try {
                using(Stream sr = new FileStream(path, FileMode.Open, FileAccess.Read)) {
                    return new XmlSerializer(type).Deserialize(sr);
                }
            } catch(Exception) {
                return null;
            }
        }

        /// <summary>
        /// Writes the bean as its runtime type, so the settings of a derived bean are kept.
        /// </summary>
        public static void SerializeToXml(ConfigurationBean conf, string path) {
            using(Stream sw = new FileStream(path, FileMode.Create, FileAccess.Write)) {
                new XmlSerializer(conf.GetType()).Serialize(sw, conf);
            }
        }
    }

    /// <summary>
    /// Reads the manual reservation file: one "yyyy/MM/dd HH:mm,Title" a line, Shift_JIS.
    /// </summary>
    public class BootTimerManualScheduleParser {
        internal const string FILE_ENCODING = "shift-jis";
        internal const string DATE_FORMAT = "yyyy/MM/dd HH:mm";
        private string path;

        public BootTimerManualScheduleParser(string path) {
            this.path = path;
        }

        /// <summary>
        /// A missing file gives no entries; a line not in the form throws FormatException.
        /// </summary>
        public List<IRecScheduleBean> Parse() {
            var retVal = new List<IRecScheduleBean>();
            if(!File.Exists(path)) {
                return retVal;
            }
            foreach(var line in File.ReadAllLines(path, Encoding.GetEncoding(FILE_ENCODING))) {
                if(line.Length == 0) {
                    continue;
                }
                var fields = line.Split(new char[] { ',' }, 2);
                if(fields.Length != 2) {
                    throw new FormatException("手動予約の書式が不正です。: " + line);
                }
                var start = DateTime.ParseExact(fields[0], DATE_FORMAT, CultureInfo.InvariantCulture);
                retVal.Add(new ManualScheduleBean(start, fields[1]));
            }
            return retVal;
        }

        class ManualScheduleBean : IRecScheduleBean {
            public ManualScheduleBean(DateTime start, String title) {
                this.StartDateTime = start;
                this.Title = title;
            }
            public DateTime StartDateTime { get; private set; }
            public DateTime EndDateTime { get { return StartDateTime; } }
            public String Title { get; private set; }
            public Boolean IsVaildSchedule { get { return true; } }
        }
    }

    /// <summary>
    /// Rewrites BootTimer's Schedule.ini with one section for each valid reservation.
    /// </summary>
    public class BootTimerReserver {
        const string SECTION_PREFIX = "[RecScheduleToBTReserve_";
        private static readonly BootTimerReserver instance = new BootTimerReserver();

        public static BootTimerReserver Instance {
            get { return instance; }
        }

        private BootTimerReserver() {
        }

        /// <summary>
        /// Returns false when the settings fail Check; I/O and format errors are thrown.
        /// </summary>
        public bool ReserveSchedule(ConfigurationBean conf) {
            string msg = "";
            if(!ConfigurationManager.Check(conf, ref msg)) {
                return false;
            }
            var beans = conf.RecScheduleDataParser.Parse(conf.RecProgramListPath);
            if(conf.ManualScheduleData != null) {
                beans.AddRange(conf.ManualScheduleData.Parse());
            }
            var boots = beans.Where(b => b.IsVaildSchedule)
                .Select(b => new { Boot = b.StartDateTime.AddMinutes(-conf.ReserveMargin), b.Title })
                .OrderBy(b => b.Boot);

            var encoding = Encoding.GetEncoding(BootTimerManualScheduleParser.FILE_ENCODING);
            var lines = new List<string>();
            // 以前に登録したセクションは次のセクションまで行ごと削除する
            bool own = false;
            foreach(var line in File.ReadAllLines(conf.BootTimerScheduleIniPath, encoding)) {
                if(line.StartsWith("[")) {
                    own = line.StartsWith(SECTION_PREFIX);
                }
                if(!own) {
                    lines.Add(line);
                }
            }
            int no = 1;
            foreach(var b in boots) {
                lines.Add(SECTION_PREFIX + no++ + "]");
                lines.Add("Boot=" + b.Boot.ToString(BootTimerManualScheduleParser.DATE_FORMAT, CultureInfo.InvariantCulture));
                lines.Add("Title=" + b.Title);
            }
            // BootTimerはWindowsのプログラムなので改行はCRLF
            lines.Add("");
            File.WriteAllText(conf.BootTimerScheduleIniPath, String.Join("\r\n", lines), encoding);
            return true;
        }
    }
}
