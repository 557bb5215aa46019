/*
 * Reads a TvRock schedule file as Shift-JIS text and turns it into one schedule bean per
 * reservation. Each line holds a numeric reservation id, a key and a value, and lines that share
 * an id belong to the same reservation. TvRockScheduleParser.Parse matches each non-empty line
 * with a regex, creates a TvRockScheduleDataBean the first time an id is seen, and hands the key
 * and value to that bean's Parse. Through IRecScheduleBean, the bean exposes start and end times
 * converted from Unix seconds to local DateTime, the title and a validity flag. Reading stops at
 * the first line that does not match the pattern.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.RecScheduleToBTReserve.Lib;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.Lib
{
    /// <summary>
    /// One reservation, built up from every line that shares its id. Parse sets only six of the
    /// properties below; the others stay null unless they are assigned elsewhere in the assembly.
    /// </summary>
    public class TvRockScheduleDataBean : IRecScheduleBean {
        
        /// <summary>
        /// The id is the number that begins each line of the file, and the parser creates exactly
        /// one bean per distinct id.
        /// </summary>
        public TvRockScheduleDataBean(int id) {
            this.No0_BeanId = id;
        }
        
        /// <summary>
        /// Only START, END, VALIDATE, TITLE, IDLE and READY are stored; other keys are ignored. The
        /// return value is false for every key.
        /// </summary>
        public bool Parse(String key, String value) {
            // Keys are compared exactly and case-sensitively. If a key appears twice for the same
            // id, the later line overwrites the earlier value.
            switch(key) {
                case "START":
                    this.No1_StartUnixTimeString = value; break;
                case "END":
                    this.No2_EndUnixTimeString = value; break;
                case "VALIDATE":
                    this.No17_VALIDATE = value; break;
                case "TITLE":
                    this.No40_TITLE = value; break;
                case "IDLE":
                    this.No9_IDLE = value; break;
                case "READY":
                    this.No10_READY = value; break;
            }
            // The parser in this file ignores this result.
            return false;
        }
        
        //--------------------
        // BEGIN : implements IRecScheduleBean
        DateTime IRecScheduleBean.StartDateTime {
            // The reported start is START minus IDLE, so it falls IDLE seconds earlier than the
            // stored start. For example, START 1405909260 with IDLE 300 gives 1405908960 seconds
            // after the epoch. If either line was missing, its string is null and Double.Parse
            // throws. The UTC result is converted to the machine's local time.
            get {
                // tvrock.schの日時はUnixTime(UTCの1970年1月1日0時0分0秒からの秒数)の書式に合わせているようだ……。
                // なので、Deserializeが必要ですねぇ？！
                // 1970年1月1日0時0分0秒(UTC)
                DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                // unixtime - idle
                var secSeed = Double.Parse(this.No1_StartUnixTimeString, System.Globalization.CultureInfo.InvariantCulture) - Double.Parse(this.No9_IDLE);
                // 秒数を加算
                return epoch.AddSeconds(secSeed).ToLocalTime();
            }
        }
        /// <summary>
        /// Unlike the start, no margin is applied: only END is used, and TALE is ignored. A missing
        /// END line leaves the string null, and Double.Parse then throws.
        /// </summary>
        DateTime IRecScheduleBean.EndDateTime {
            get {
                // tvrock.schの日時はUnixTime(UTCの1970年1月1日0時0分0秒からの秒数)の書式に合わせているようだ……。
                // なので、Deserializeが必要ですねぇ？！
                // 1970年1月1日0時0分0秒(UTC)
                DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                // unixtime
                var secSeed = Double.Parse(this.No2_EndUnixTimeString, System.Globalization.CultureInfo.InvariantCulture);
                // 秒数を加算
                return epoch.AddSeconds(secSeed).ToLocalTime();
            }
        }
        /// <summary>
        /// Null if the reservation had no TITLE line.
        /// </summary>
        String IRecScheduleBean.Title {
            get {
                return this.No40_TITLE;
            }
        }
        /// <summary>
        /// True only when VALIDATE is exactly "1". A value of "0", any other text, or a missing
        /// VALIDATE line (null) all count as invalid.
        /// </summary>
        Boolean IRecScheduleBean.IsVaildSchedule {
            get {
                return this.No17_VALIDATE == "1";
            }
        }
        // END : implements IRecScheduleBean
        //--------------------
        
        //--------------------
        // BEGIN : TvRock Schedule Properties
        // ID
        // 予約連番
        // ID 0
        public int No0_BeanId {
            get; internal set;
        }
        // START
        // 開始時間
        // START 1405909260
        public String No1_StartUnixTimeString {
            // Kept as raw text and parsed only when StartDateTime is read.
            get; internal set;
        }
        // END
        // 終了時間
        // END 1405912080
        public String No2_EndUnixTimeString {
            // Kept as raw text and parsed only when EndDateTime is read.
            get; internal set;
        }
        // STBK
        // 開始マージン
        // STBK 1405909080
        public String No3_StBkUnixTimeString {
            get; internal set;
        }
        // EDBK
        // 終了マージン
        // EDBK 1405912260
        public String No4_EdBkUnixTimeString {
            get; internal set;
        }
        // UNIQUE
        // 一意のID
        // UNIQUE *B25_1_0_0_0_344
        public String No5_UniqueId {
            get; internal set;
        }
        // BUID
        // BonDriverID
        // BUID 25
        public String No6_BUID {
            get; internal set;
        }
        // LASTUD
        // LASTUD 0
        public String No7_LASTUD {
            get; internal set;
        }
        // FWUD
        // FWUD 0
        public String No8_FWUD {
            get; internal set;
        }
        // IDLE
        // 開始マージン
        // IDLE 300
        public String No9_IDLE {
            // Subtracted from START when StartDateTime is computed.
            get; internal set;
        }
        // READY
        // READY 0
        public String No10_READY {
            get; internal set;
        }
        // TALE
        // 終了マージン
        // TALE 180
        public String No11_TALE {
            get; internal set;
        }
        // EVENTID
        // EVENTID 344
        public String No12_EVENTID {
            get; internal set;
        }
        // SERVICEID
        // SERVICEID 1032
        public String No13_SERVICEID {
            get; internal set;
        }
        // SEARCHID
        // SEARCHID 0
        public String No14_SEARCHID {
            get; internal set;
        }
        // EPGMODE
        // EPGMODE 1
        public String No15_EPGMODE {
            get; internal set;
        }
        // EPGFOLLOW
        // EPGFOLLOW 0
        public String No16_EPGFOLLOW {
            get; internal set;
        }
        // VALIDATE
        // VALIDATE 1
        public String No17_VALIDATE {
            get; internal set;
        }
        // WATCH
        // WATCH 0
        public String No18_WATCH {
            get; internal set;
        }
        // RECONLY
        // RECONLY 0
        public String No19_RECONLY {
            get; internal set;
        }
        // SHUTDOWN
        // SHUTDOWN 0
        public String No20_SHUTDOWN {
            get; internal set;
        }
        // COMPLETE
        // COMPLETE 0
        public String No21_COMPLETE {
            get; internal set;
        }
        // UPDATE
        // UPDATE 0
        public String No22_UPDATE {
            get; internal set;
        }
        // ONESEG
        // ONESEG 0
        public String No23_ONESEG {
            get; internal set;
        }
        // AUTOSEL
        // AUTOSEL 0
        public String No24_AUTOSEL {
            get; internal set;
        }
        // REMOTE
        // REMOTE 0
        public String No25_REMOTE {
            get; internal set;
        }
        // POWON
        // POWON 0
        public String No26_POWON {
            get; internal set;
        }
        // POWOFF
        // POWOFF 0
        public String No27_POWOFF {
            get; internal set;
        }
        // REPEAT
        // REPEAT 0
        public String No28_REPEAT {
            get; internal set;
        }
        // REPCUSTOM
        public String No29_REPCUSTOM {
            get; internal set;
        }
        // NUMBER
        // NUMBER 1
        public String No30_NUMBER {
            get; internal set;
        }
        // EXITMODE
        // EXITMODE 0
        public String No31_EXITMODE {
            get; internal set;
        }
        // RESWAIT
        // RESWAIT 1
        public String No32_RESWAIT {
            get; internal set;
        }
        // DEVNO
        // DEVNO 0
        public String No33_DEVNO {
            get; internal set;
        }
        // BASEDN
        // BASEDN 74
        public String No34_BASEDN {
            get; internal set;
        }
        // APPNO
        // APPNO 24
        public String No35_APPNO {
            get; internal set;
        }
        // PRIORITY
        // PRIORITY 30
        public String No36_PRIORITY {
            get; internal set;
        }
        // COMPNAME
        // COMPNAME default
        public String No37_COMPNAME {
            get; internal set;
        }
        // BASECN
        // BASECN 27462
        public String No38_BASECN {
            get; internal set;
        }
        // STATION
        // STATION 田川市文化会館
        public String No39_STATION {
            get; internal set;
        }
        // TITLE
        // TITLE 二十の質屋
        public String No40_TITLE {
            get; internal set;
        }
        // SUBTITLE
        public String No41_SUBTITLE {
            get; internal set;
        }
        // APPCLASS
        // APPCLASS -1
        public String No42_APPCLASS {
            get; internal set;
        }
        // CUSCOM
        public String No43_CUSCOM {
            get; internal set;
        }
        // END : TvRock Schedule Properties
        //--------------------
    }
    
    /// <summary>
    /// Knows the TvRock file name and application name, and turns the file into a list of beans.
    /// </summary>
    public class TvRockScheduleParser : IRecScheduleDataParser {
        /// <summary>
        /// Group 1 is the digits of the id, group 2 is a letters-only key, and group 3 is the rest
        /// of the line, which may be empty. For example, "0 TITLE abc" gives id 0, key TITLE and
        /// value abc. The key must be followed by one whitespace character, so a line that ends
        /// right after the key does not match.
        /// </summary>
        static readonly Regex PATTERN= new Regex(@"(\d+)\s([a-zA-Z]+)\s(.*)", RegexOptions.Compiled);
        /// <summary>
        /// The whole match plus the three capture groups makes four, so a successful match of this
        /// pattern always has this count.
        /// </summary>
        static int MATCHES_COUNT = 4;
        static int IDX_ID = 1;
        static int IDX_PROPERTY_KEY = 2;
        static int IDX_PROPERTY_VALUE = 3;
        const string FILE_ENCODING = "shift-jis";
        public override string GetSchedularAppName() {
            return "TvRock";
        }
        public override string GetScheduleFileName() {
            return "tvrock.sch";
        }
        public override List<IRecScheduleBean> Parse(string tvrockScheduleFilePath) {
            // Serializes concurrent Parse calls on the same parser instance.
            lock(this) {
                var retVal = new List<IRecScheduleBean>();
                // FileShare.Read lets other readers open the file at the same time. Opening fails
                // while another process holds it open for writing.
                using(Stream sr = new FileStream(tvrockScheduleFilePath, FileMode.Open, FileAccess.Read, FileShare.Read)) {
                    using(TextReader reader = new StreamReader(sr, Encoding.GetEncoding(FILE_ENCODING))) {
                        string line;
                        // Looks up the bean for an id. retVal separately keeps the beans in order
                        // of each id's first appearance.
                        Dictionary<int, TvRockScheduleDataBean> map = new Dictionary<int, TvRockScheduleDataBean>();
                        while((line = reader.ReadLine()) != null) {
                            // Empty lines are skipped without ending the read.
                            if(line != null && line.Length > 0) {
                                var matches = PATTERN.Match(line);
                                // The first line that does not match ends the loop. Beans
                                // collected so far are still returned, so a malformed line yields
                                // a partial list rather than an error.
                                if(!matches.Success || matches.Groups.Count != MATCHES_COUNT) {
                                    line = null;
                                    break;
                                }
                                // The digits always match the pattern, but an id larger than
                                // Int32.MaxValue makes Int32.Parse throw an OverflowException.
                                var id = Int32.Parse(matches.Groups[IDX_ID].Value);
                                TvRockScheduleDataBean resBean;
                                // The first line for a new id creates its bean and adds it to both
                                // the map and the result list.
                                if(!map.TryGetValue(id, out resBean)) {
                                    resBean = new TvRockScheduleDataBean(id);
                                    map.Add(id, resBean);
                                    retVal.Add(resBean);
                                }
                                var key = matches.Groups[IDX_PROPERTY_KEY].Value;
                                var val = matches.Groups[IDX_PROPERTY_VALUE].Value;
                                // Unrecognised keys are silently dropped inside the bean.
                                resBean.Parse(key, val);
                            }
                        }
                        map.Clear();
                        map = null;
                        reader.Close();
                    }
                    sr.Close();
                }
                // An empty file, or one whose first non-empty line does not match, gives an empty
                // list.
                return retVal;
            }
        }
    }
}
