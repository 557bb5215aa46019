/*
 * Builds a ConfigurationBean from the command-line pairs /s, /p and /m, then validates it with
 * ConfigurationManager.Check. The result and message returned are the ones Check produces.
 */
namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve {
    using System;
    using System.Text.RegularExpressions;
    using Net.SeldeVex.Multimedia.Capture.Bon.Util.RecScheduleToBTReserve.Lib;

    internal class ParameterParser {
        private static readonly string ARG_KEY_SCHEDULEINIPATH = "/s";
        private static readonly string ARG_KEY_PROGRAMTXTPATH = "/p";
        private static readonly string ARG_KEY_RESERVEMARGIN = "/m";

        public static bool Parse(string[] arg, out ConfigurationBean conf, out string msg) {
            msg = "";
            conf = new ConfigurationBean();
            for (int i = 0; i < arg.Length; i++) {
                // Keys match exactly and case-sensitively. A key with no following value is
                // skipped, as is any other argument. Settings not given keep the new bean's
                // defaults.
                if (arg[i].Equals(ARG_KEY_SCHEDULEINIPATH) && i + 1 < arg.Length) {
                    conf.BootTimerScheduleIniPath = arg[i + 1];
                    i += 1;
                }
                if (arg[i].Equals(ARG_KEY_PROGRAMTXTPATH) && i + 1 < arg.Length) {
                    conf.RecProgramListPath = arg[i + 1];
                    i += 1;
                }
                if (arg[i].Equals(ARG_KEY_RESERVEMARGIN) && i + 1 < arg.Length) {
                    // int.Parse throws FormatException when the /m value is not a whole number.
                    conf.ReserveMargin = int.Parse(arg[i + 1]);
                    i += 1;
                }
            }

            return ConfigurationManager.Check(conf, ref msg);
        }
    }
}
