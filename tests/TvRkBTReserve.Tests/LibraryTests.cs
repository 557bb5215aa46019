/*
 * Calls the library directly, without either front end, to check the rules both rest on: where the
 * TvRock parser stops, how the end time is read, what a manual reservation file does to a run, and
 * how settings pass through XML. Conf builds a bean for the test folder's files with the TvRock
 * parser, a zero margin and no manual file.
 */
using System;
using System.IO;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.RecScheduleToBTReserve.Lib;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.GUI;
using Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.Lib;
using Xunit;

namespace Net.SeldeVex.Multimedia.Capture.Bon.Util.TvRkBTReserve.Tests
{
    /// <summary>
    /// The rules that the updater and the tray program rest on.
    /// </summary>
    public class LibraryTests : IDisposable
    {
        private readonly TestFiles files = new TestFiles();

        private ConfigurationBean Conf()
        {
            var conf = new ConfigurationBean();
            conf.BootTimerScheduleIniPath = files["Schedule.ini"];
            conf.RecProgramListPath = files["tvrock.sch"];
            conf.RecScheduleDataParser = new TvRockScheduleParser();
            return conf;
        }

        [Fact]
        public void TvRockParserStopsAtTheFirstLineThatDoesNotMatch()
        {
            // The blank line does not stop the parser but broken does, so id 2 after it is never
            // read.
            files.Write("tvrock.sch", "0 START 1\r\n\r\n1 START 2\r\nbroken\r\n2 START 3\r\n");

            var beans = new TvRockScheduleParser().Parse(files["tvrock.sch"]);

            Assert.Equal(new[] { 0, 1 }, beans.ConvertAll(b => ((TvRockScheduleDataBean)b).No0_BeanId));
        }

        [Fact]
        public void TvRockEndTimeIsTheEndLine()
        {
            var bean = (IRecScheduleBean)new TvRockScheduleParser().Parse(files["tvrock.sch"])[0];

            // Compared in UTC so the result does not depend on the machine's time zone.
            Assert.Equal(new DateTime(2014, 7, 21, 3, 8, 0, DateTimeKind.Utc), bean.EndDateTime.ToUniversalTime());
        }

        [Fact]
        public void AManualLineNotInTheFormFailsTheRunAndLeavesScheduleIni()
        {
            // The second line has no comma. ReserveSchedule parses every file before it opens
            // Schedule.ini, so the exception leaves that file as it was.
            files.Write("ManualSchedule.txt", "2014/07/22 06:00,ok\r\n2014/07/22 06:00\r\n");
            var conf = Conf();
            conf.ManualScheduleData = new BootTimerManualScheduleParser(files["ManualSchedule.txt"]);

            Assert.Throws<FormatException>(() => BootTimerReserver.Instance.ReserveSchedule(conf));
            Assert.Equal(TestFiles.SCHEDULE_INI, files.Read("Schedule.ini"));
        }

        [Fact]
        public void AMissingManualFileGivesNoEntries()
        {
            var conf = Conf();
            conf.ReserveMargin = 5;
            // The manual file is never written here; its parser returns an empty list, so the
            // output equals a run without it.
            conf.ManualScheduleData = new BootTimerManualScheduleParser(files["ManualSchedule.txt"]);

            Assert.True(BootTimerReserver.Instance.ReserveSchedule(conf));
            Assert.Equal(TestFiles.Expected(5), files.Read("Schedule.ini"));
        }

        [Fact]
        public void GuiSettingsRoundTripThroughXml()
        {
            var bean = new GuiConfigurationBean();
            bean.BootTimerScheduleIniPath = files["Schedule.ini"];
            bean.ReserveMargin = 7;
            bean.DebugMode = true;
            bean.IsRunOnStartup = true;
            bean.SystemTimeChanged.IsWatching = true;
            bean.NotifyFilters = new[] { "LastWrite", "Size" };

            // Serialized as its runtime type, so the GUI-only settings are written too; read back,
            // NotifyFiltersEnum holds the two flags combined.
            ConfigurationManager.SerializeToXml(bean, files["setting.xml"]);
            var read = (GuiConfigurationBean)ConfigurationManager.DeserializeFromXml(files["setting.xml"], typeof(GuiConfigurationBean));

            Assert.Equal(files["Schedule.ini"], read.BootTimerScheduleIniPath);
            Assert.Equal(7, read.ReserveMargin);
            Assert.True(read.DebugMode);
            Assert.True(read.IsRunOnStartup);
            Assert.True(read.SystemTimeChanged.IsWatching);
            Assert.Equal(NotifyFilters.LastWrite | NotifyFilters.Size, read.NotifyFiltersEnum);
        }

        [Fact]
        public void SettingsThatCannotBeReadGiveNull()
        {
            files.Write("broken.xml", "<GuiConfigurationBean><ReserveMargin>x");

            // DeserializeFromXml catches every exception, so a missing file and truncated XML both
            // give null.
            Assert.Null(ConfigurationManager.DeserializeFromXml(files["none.xml"], typeof(GuiConfigurationBean)));
            Assert.Null(ConfigurationManager.DeserializeFromXml(files["broken.xml"], typeof(GuiConfigurationBean)));
        }

        public void Dispose()
        {
            files.Dispose();
        }
    }
}
