using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using OxyPlot;
using Xunit;

namespace ObvoVel.Tests
{
    public class SettingsFileTests
    {
        // The folder beside the program, which holds smartStandard.json and Drives.
        static readonly string exeDir = Path.GetDirectoryName(typeof(Einstellungen).Assembly.Location);

        static Einstellungen Standard()
        {
            return EinstellungenFileHandler.LoadEinstellungen(Path.Combine(exeDir, "smartStandard.json"), false);
        }

        [Fact]
        public void DefaultSettingsHoldEveryGroupTheFormReads()
        {
            Einstellungen prefs = Standard();

            Assert.All(new object[] { prefs.basis, prefs.pid, prefs.maxTime, prefs.acceleration, prefs.closePID, prefs.manual, prefs.hard_top, prefs.init_drive }, Assert.NotNull);
            Assert.Equal(10, prefs.stroke.Length);
            Assert.Equal(new[] { 5, 5, 5, 5 }, new[] { prefs.obstacle.Length, prefs.reverse.Length, prefs.maxCurrentOpening.Length, prefs.maxCurrentClosing.Length });
            Assert.Null(prefs.actuator);
            Assert.Equal(MotionPrefsLevel.Device, prefs.motionControlLevel);
            // 24 V, one motor: the form allows up to 6.5 A.
            Assert.True(prefs.basis.is24V && prefs.basis.singleMotor);
            Assert.All(prefs.maxCurrentOpening.Concat(prefs.maxCurrentClosing), m => Assert.InRange(m.maximalCurrent, 0.1, 6.5));
            Assert.All(prefs.stroke, s => Assert.True(s.targetSpeedOpening > 0 && s.targetSpeedClosing < 0));
            Assert.Equal(prefs.stroke.Select(s => s.strokePercent).OrderBy(p => p), prefs.stroke.Select(s => s.strokePercent));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SavedSettingsLoadBackUnchanged(bool encrypt)
        {
            Einstellungen prefs = Standard();
            prefs.actuator = new Antrieb { Drivename = "Test", GearBoxRatio = 4.5, Spindlepitch = 3 };
            prefs.motionControlLevel = MotionPrefsLevel.Advanced;
            string path = Path.GetTempFileName();
            try
            {
                EinstellungenFileHandler.SaveEinstellungen(prefs, path, encrypt);

                Assert.Equal(encrypt, !File.ReadAllText(path).StartsWith("{"));
                Assert.Equal(JsonConvert.SerializeObject(prefs), JsonConvert.SerializeObject(EinstellungenFileHandler.LoadEinstellungen(path, encrypt)));
            }
            finally
            {
                File.Delete(path);
            }
        }

        // The mm columns are filled only in rows whose time has a stroke value.
        [Theory]
        [InlineData(false, "Time in ms;Hall Position in %;Speed in rpm;PWM in %;Current in A", "0;0;1500;30;2", "10;5;1600;31;3", "20;10;1700;32;4")]
        [InlineData(true, "Time in ms;Hall Position in %;Speed in rpm;PWM in %;Current in A;Stroke in mm;Speed in mm/s", "0;0;1500;30;2", "10;5;1600;31;3;7;19", "20;10;1700;32;4")]
        public void MoveDataExportWritesHeaderAndOneRowPerSample(bool withMM, params string[] lines)
        {
            DataPoint[] Points(params double[] ys) => ys.Select((y, i) => new DataPoint(10 * i, y)).ToArray();
            DataPoint[] mm = withMM ? new[] { new DataPoint(10, 7) } : null;
            DataPoint[] mmSpeed = withMM ? new[] { new DataPoint(10, 19) } : null;
            string path = Path.GetTempFileName();
            try
            {
                EinstellungenFileHandler.SaveMoveDatas(Points(2, 3, 4), Points(30, 31, 32), Points(0, 5, 10), Points(1500, 1600, 1700), mm, mmSpeed, path);

                Assert.Equal(lines, File.ReadAllLines(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SavedDriveIsListedAndOtherFilesArePassedOver()
        {
            // Built as the main window builds the path of "save drive".
            string drives = exeDir + AntriebFileHandler.directoryInput;
            string saved = drives + "\\" + "Test_Drive.json";
            string other = Path.Combine(exeDir, "Drives", "notes.txt");
            var drive = new Antrieb { Drivename = "Test Drive", ProfileAuthor = "Customer", Is24V = true, GearBoxRatio = 4.5, Spindlepitch = 3, MaximumStroke = 900 };
            try
            {
                AntriebFileHandler.SaveDrive(drive, saved);
                File.WriteAllText(other, "not a drive");

                var list = AntriebFileHandler.LoadDrives();

                Assert.Equal(Directory.GetFiles(Path.Combine(exeDir, "Drives"), "*.json").Length, list.Count);
                Assert.Contains(list, a => JsonConvert.SerializeObject(a) == JsonConvert.SerializeObject(drive));
                Assert.Contains(list, a => a.Drivename != "Test Drive" && a.Is24V && a.MaximumStroke > 0);
            }
            finally
            {
                File.Delete(Path.Combine(exeDir, "Drives", "Test_Drive.json"));
                File.Delete(other);
            }
        }
    }
}
