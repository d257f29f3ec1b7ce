using System;
using System.IO;
using System.Xml.Serialization;
using AutoRamp;
using GBOptions;
using TalmeVio;
using TordeVex;
using Xunit;

namespace Timelapse.Tests
{
    // The settings model: projects and options in their files, program lengths, sun times and the auto-ramp check.
    public class SettingsTests
    {
        static string TempFile(string name)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + name);
        }

        [Fact]
        public void A_project_saved_and_opened_again_keeps_its_settings()
        {
            var project = new Project();
            project.Capture.TimelapseTimeSpan = "00:00:20";
            project.Capture.FilePrefix = "DUSK_";
            project.Program.StartCondition = ProgramSettings.RunWhen.AtRelativeTime;
            project.Program.EndCondition = ProgramSettings.EndWhen.AtStep;
            project.Program.EndStepCount = 480;
            project.Ramper.RampInterval = true;
            project.Ramper.NightTimelapseInterval = 45;
            project.IntervalSettings.knownIntervals.Add(new IntervalSettings.Interval(18, 0, 30));
            project.Setup.savedSpec.Add(new CameraCommand(CameraCommand.Verb.SET, "Tv", "1/125"));
            project.Mx2DollySettings.StepCountLimit = 99;
            project.MasterSettings.MasterSlaveMode = MasterOptions.MasterSlaveModes.Slave_TB3;
            project.Notify.FtpConstantName = "latest.jpg";
            project.PanTiltSettings.StepCount = 360;
            project.changed = true;
            string path = TempFile("dusk.xml");

            Project.Save(project, path, true);
            Assert.False(project.changed);
            var opened = Project.Open(path);

            Assert.Equal(Path.GetFileName(path), opened.FileName);
            Assert.Equal(path, opened.PathName);
            Assert.Equal(TimeSpan.FromSeconds(20), opened.Capture.timelapseInterval);
            Assert.Equal(TimeSpan.FromSeconds(20), opened.timelapseTimer.GetInterval());
            Assert.Equal("DUSK_", opened.Capture.FilePrefix);
            Assert.Equal(ProgramSettings.RunWhen.AtRelativeTime, opened.Program.StartCondition);
            Assert.Equal(480, opened.Program.EndStepCount);
            Assert.True(opened.Ramper.RampInterval);
            Assert.Equal(45, opened.Ramper.NightTimelapseInterval);
            Assert.Equal(TimeSpan.FromSeconds(30), ((IntervalSettings.Interval)opened.IntervalSettings.knownIntervals[0]).IntervalValue);
            var command = (CameraCommand)opened.Setup.savedSpec[0];
            Assert.Equal("Tv 1/125", command.propertyName + " " + command.value);
            Assert.Equal(99, opened.Mx2DollySettings.StepCountLimit);
            Assert.Equal(MasterOptions.MasterSlaveModes.Slave_TB3, opened.MasterSettings.MasterSlaveMode);
            Assert.Equal("latest.jpg", opened.Notify.FtpConstantName);
            Assert.Equal(360, opened.PanTiltSettings.StepCount);
        }

        [Fact]
        public void Options_round_trip_and_version_1_0_files_move_their_autoramp_settings()
        {
            var serializer = new XmlSerializer(typeof(Options), "http://www.example.org/options");
            var options = new Options();
            options.mainOpts.MonitorImageCapture = true;
            options.autorampOpts.RamperMaxInterval = 120;
            options.camLocationOpts.CurrentLocation.Latitude = -33.86;
            options.dollyOpts.ComPort = "/dev/pts/7";
            options.phidgetOpts.MocoOutputs = 3;
            var text = new StringWriter();
            serializer.Serialize(text, options);

            var read = (Options)serializer.Deserialize(new StringReader(text.ToString()));
            Assert.True(read.mainOpts.MonitorImageCapture);
            Assert.Equal(120, read.autorampOpts.RamperMaxInterval);
            Assert.Equal(-33.86, read.camLocationOpts.CurrentLocation.Latitude);
            Assert.Equal("/dev/pts/7", read.dollyOpts.ComPort);
            Assert.Equal(3, read.phidgetOpts.MocoOutputs);

            read.minorVersion = 0;
            read.mainOpts.EnableAutoRampHDR = true;
            read.updateToVersion();
            Assert.True(read.autorampOpts.EnableAutoRampHDR);
            Assert.Equal(1, read.minorVersion);
            read.mainOpts.EnableAutoRampHDR = false;
            read.updateToVersion();
            Assert.True(read.autorampOpts.EnableAutoRampHDR);
        }

        [Fact]
        public void A_program_ending_by_steps_or_by_time_has_its_steps_and_duration()
        {
            var options = new Options();
            var project = new Project();
            project.Capture.TimelapseTimeSpan = "00:00:10";
            project.Program.EndCondition = ProgramSettings.EndWhen.AtStep;
            project.Program.EndStepCount = 100;
            long steps30, steps24;
            string summary30, summary24;

            project.CalculateSteps(options, project.Program, project.Ramper, out steps30, out summary30, out steps24, out summary24);
            Assert.Equal(new object[] { 100L, "100 (0:16:40, 0:00:03 at 30 fps)", 100L, "100 (0:16:40, 0:00:04 at 24 fps)" },
                new object[] { steps30, summary30, steps24, summary24 });

            project.Program.EndCondition = ProgramSettings.EndWhen.AtElapsedTime;
            project.Program.EndDurationTimeSpan = "01:30:00";
            project.CalculateSteps(options, project.Program, project.Ramper, out steps30, out summary30, out steps24, out summary24);
            Assert.Equal("540 (1:30:00, 0:00:18 at 30 fps)", summary30);

            // an interval schedule of 30 s from midnight and 60 s from 01:00 counts each step at its own interval
            project.IntervalSettings.UseIntervalSchedule = true;
            project.IntervalSettings.knownIntervals.Add(new IntervalSettings.Interval(0, 0, 30));
            project.IntervalSettings.knownIntervals.Add(new IntervalSettings.Interval(1, 1, 0));
            project.Program.StartCondition = ProgramSettings.RunWhen.AtSpecificTime;
            project.Program.StartTimeOfDayTimeSpan = "00:30:00";
            project.CalculateSteps(options, project.Program, project.Ramper, out steps30, out summary30, out steps24, out summary24);
            Assert.Equal(60L + 60L, steps30);
        }

        [Fact]
        public void Sunrise_and_sunset_at_Greenwich_match_the_almanac()
        {
            var greenwich = new CamLocation();
            Func<DateTime, bool, string> utc = (day, rise) => greenwich.RiseOrSet(day, rise).ToUniversalTime().ToString("HH:mm");
            Assert.InRange(Minutes(utc(new DateTime(2024, 6, 21), true)), Minutes("03:42"), Minutes("03:44"));
            Assert.InRange(Minutes(utc(new DateTime(2024, 6, 21), false)), Minutes("20:20"), Minutes("20:22"));
            Assert.InRange(Minutes(utc(new DateTime(2024, 12, 21), true)), Minutes("08:03"), Minutes("08:05"));
            Assert.InRange(Minutes(utc(new DateTime(2024, 12, 21), false)), Minutes("15:52"), Minutes("15:54"));

            // polar night at Longyearbyen: no sunrise, both at solar noon
            var svalbard = new CamLocation { Name = "Longyearbyen", Latitude = 78.22, Longitude = 15.65 };
            var winter = new DateTime(2024, 12, 21);
            Assert.Equal(svalbard.RiseOrSet(winter, true), svalbard.RiseOrSet(winter, false));
            Assert.True(svalbard.SunElevationAngle(svalbard.RiseOrSet(winter, true)) < -10);
        }

        static int Minutes(string hhmm)
        {
            return (int)TimeSpan.Parse(hhmm).TotalMinutes;
        }

        [Fact]
        public void A_program_starting_after_sunrise_starts_then_today_or_tomorrow()
        {
            var location = new CamLocation();
            var program = new ProgramSettings();
            program.StartCondition = ProgramSettings.RunWhen.AtRelativeTime;
            program.StartOffset = ProgramSettings.RelativeOffset.AfterSunrise;
            program.StartOffsetTimeSpan = "00:45:00";
            program.EndCondition = ProgramSettings.EndWhen.AtElapsedTime;
            program.EndDurationTimeSpan = "02:00:00";

            DateTime start = program.NextStartTime(location, TimeSpan.FromSeconds(10));
            Assert.Equal(location.RiseOrSet(start.Date, true).AddMinutes(45), start);
            Assert.True(start.AddHours(2) > DateTime.Now);
            Assert.True(start.Date <= DateTime.Today.AddDays(1));

            // on specific dates, one of them today starts it today
            program.RunFrequency = ProgramSettings.RunHowOften.SpecificDates;
            program.RunSpecificDates.Add(DateTime.Today);
            program.RunSpecificDates.Add(DateTime.Today.AddDays(3));
            Assert.Equal(DateTime.Today, program.RelativeStartTime(location, 0).Date);
        }

        [Fact]
        public void The_interval_schedule_gives_the_interval_for_a_time_of_day()
        {
            var schedule = new IntervalSettings();
            schedule.knownIntervals.Add(new IntervalSettings.Interval(6, 0, 10));
            schedule.knownIntervals.Add(new IntervalSettings.Interval(20, 1, 0));

            Assert.Equal(10000, schedule.IntervalMillisecondsAtTime(new DateTime(2024, 6, 21, 12, 0, 0)));
            Assert.Equal(60000, schedule.IntervalMillisecondsAtTime(new DateTime(2024, 6, 21, 21, 0, 0)));
            // the last step before 20:00 is cut short to begin the evening interval on time
            Assert.Equal(4000, schedule.IntervalMillisecondsAtTime(new DateTime(2024, 6, 21, 19, 59, 56)));
        }

        [Fact]
        public void The_autoramp_check_names_each_conflicting_setting_and_passes_a_clean_one()
        {
            var camera = new App.Events.Commands.CameraSession(null, new App.Events.Core.PropertyContext.CameraInfo { Name = "test" });
            var project = new Project();
            var options = new Options();
            Assert.Equal("", RuntimeFlags.Conflicts(camera, project, options));

            var ramp = camera.shutter.AutoRamper;
            ramp.MinTv = 90;
            ramp.UseAvReciprocity = true;
            project.Ramper.RampAv = true;
            ramp.UseNDFilterB = true;
            ramp.UseHDR = true;
            ramp.MinimumBulbTime = 40;
            string m = RuntimeFlags.Conflicts(camera, project, options);
            Assert.Contains("'Tv range' Max", m);
            Assert.Contains("'Tv range' Min", m);
            Assert.Contains("Can't check both 'AutoRamp", m);
            Assert.Contains("NDFilter 2", m);
            Assert.Contains("'Switch to bulb @'", m);
            Assert.DoesNotContain("NDFilter 1", m);
            Assert.DoesNotContain("For HDR 'Tv range' Min", m);
            Assert.DoesNotContain("Time Zone", m);
        }

        [Fact]
        public void The_next_image_is_named_in_the_project_folder_and_numbered_per_session()
        {
            using (var camera = new StandInCamera())
            {
                var capture = new CaptureSettings();
                capture.FolderName = camera.Folder;
                capture.ProjectSubfolderName = "Dusk";
                capture.UseSessionSubfolder = false;
                capture.FilePrefix = "DUSK_";
                capture.NumberDigits = 4;
                string folder = camera.Folder + "\\Dusk\\";

                Assert.Equal(folder + "DUSK_0001", capture.GetNextImagePathName(camera.Session));
                Assert.Equal(folder + "DUSK_0002", capture.GetNextImagePathName(camera.Session));
                Assert.True(Directory.Exists(folder));
                capture.BeginNewSession = true;
                Assert.Equal(folder + "DUSK_0001", capture.GetNextImagePathName(camera.Session));
                // the pictures downloaded from the camera, one after another in its subfolder
                capture.UseCameraSubfolder = true;
                capture.CameraSubfolderName = "5D";
                Assert.Equal(folder + "5D\\DUSK_0001.JPG", capture.IssueNextImagePathName("IMG_0001.JPG", 0, camera.Session));
                Assert.Equal(folder + "5D\\DUSK_0002.JPG", capture.IssueNextImagePathName("IMG_0002.JPG", 0, camera.Session));
                capture.UseCameraSubfolder = false;
                capture.UseDateTimeFileNames = true;
                capture.DateTimeFileNameFormat = "'night'";
                Assert.Equal(folder + "night", capture.GetNextImagePathName(camera.Session));
                Directory.Delete(folder, true);
            }
        }
    }
}
