using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace TordeVex
{
    /// <summary>
    /// A timelapse project: the settings of its capture, schedule, ramping, motion and notifications, kept in one XML file.
    /// </summary>
    [Serializable()]
    public class Project
    {
        public enum ProjectMode { Edit = 0, Manual, Program }

        public static int MajorVersion = 1, MinorVersion = 0;
        public int majorVersion, minorVersion;

        /// <summary>Cameras the program may connect at the most.</summary>
        public static int MaxiumNumberOfConnections = 4;

        public SetupSettings Setup = new SetupSettings();
        public CaptureSettings Capture = new CaptureSettings();
        public ProgramSettings Program = new ProgramSettings();
        public IntervalSettings IntervalSettings = new IntervalSettings();
        public RamperSettings Ramper = new RamperSettings();
        public NotifySettings Notify = new NotifySettings();
        public PreviewSettings Preview = new PreviewSettings();
        public PanTiltSettings PanTiltSettings = new PanTiltSettings();
        public MX2DollySettings Mx2DollySettings = new MX2DollySettings();
        public MasterSettings MasterSettings = new MasterSettings();
        public ShutterSettings ShutterSettings = new ShutterSettings();
        public bool UsingManualLens;

        [XmlIgnore]
        public ProjectMode Mode = ProjectMode.Edit;
        [XmlIgnore]
        public bool changed;
        [XmlIgnore]
        public DateTime timeStarted;
        [XmlIgnore]
        public TimelapseTimer timelapseTimer = new TimelapseTimer();
        [XmlIgnore]
        public string PathName = "";
        [XmlIgnore]
        public string FileName = "Untitled.xml";
        [XmlIgnore]
        public string FolderName = "";

        public Project()
        {
            majorVersion = MajorVersion;
            minorVersion = MinorVersion;
        }

        private static XmlSerializer Serializer()
        {
            return new XmlSerializer(typeof(Project), "http://www.project-schema.example");
        }

        /// <summary>
        /// Reads a project file; the project remembers where it came from.
        /// </summary>
        public static Project Open(string path)
        {
            Project project;
            using (FileStream file = File.OpenRead(path))
                project = (Project)Serializer().Deserialize(file);
            project.Remember(path);
            project.timelapseTimer.SetInterval(project.Capture.timelapseInterval);
            return project;
        }

        /// <summary>
        /// Writes a project file; rememberPath makes it the project's own file (a copy saved elsewhere doesn't).
        /// </summary>
        public static void Save(Project project, string path, bool rememberPath)
        {
            using (FileStream file = File.Create(path))
                Serializer().Serialize(file, project);
            if (rememberPath)
            {
                project.Remember(path);
                project.changed = false;
            }
        }

        private void Remember(string path)
        {
            PathName = path;
            FileName = Path.GetFileName(path);
            FolderName = Path.GetDirectoryName(path);
        }

        /// <summary>
        /// The number of steps of the next run of the program, with the time it takes and the length of the movie they
        /// make, at 30 fps and at 24 fps, e.g. "100 (0:16:40, 0:00:03 at 30 fps)".
        /// </summary>
        public void CalculateSteps(GBOptions.Options options, ProgramSettings program, RamperSettings ramper,
            out long steps30, out string summary30, out long steps24, out string summary24)
        {
            DateTime finish;
            List<DateTime> times = StepTimes(options, program, ramper, out finish);
            TimeSpan duration = times.Count > 0 ? finish - times[0] : TimeSpan.Zero;
            steps30 = steps24 = times.Count;
            string format = "{0} ({1}:{2:mm\\:ss}, {3:h\\:mm\\:ss} at {4} fps)";
            summary30 = string.Format(format, times.Count, (int)duration.TotalHours, duration, TimeSpan.FromSeconds(times.Count / 30.0), 30);
            summary24 = string.Format(format, times.Count, (int)duration.TotalHours, duration, TimeSpan.FromSeconds(times.Count / 24.0), 24);
        }

        /// <summary>
        /// The times of the steps of the next run of the program, and when its last step's interval ends. The interval of
        /// each step comes from the interval schedule when it is on, else from the ramper's day and night intervals by the
        /// sun's elevation when it ramps them, else from the capture interval.
        /// </summary>
        public List<DateTime> StepTimes(GBOptions.Options options, ProgramSettings program, RamperSettings ramper, out DateTime finish)
        {
            GBOptions.CamLocation location = options.camLocationOpts.CurrentLocation;
            TimeSpan interval = Capture.timelapseInterval;
            DateTime begin = program.NextStartTime(location, interval);
            DateTime end = program.NextEndTime(begin, location, interval);
            List<DateTime> times = new List<DateTime>();
            DateTime time = begin;
            while (program.EndCondition == ProgramSettings.EndWhen.AtStep ? times.Count < program.EndStepCount : time < end)
            {
                times.Add(time);
                double stepSeconds = interval.TotalSeconds;
                if (IntervalSettings.UseIntervalSchedule)
                    stepSeconds = IntervalSettings.IntervalMillisecondsAtTime(time) / 1000.0;
                else if (ramper.RampInterval)
                    stepSeconds = Ramp(ramper.DayTimelapseInterval, ramper.NightTimelapseInterval,
                        ramper.RamperIntervalMaxSunAngle, ramper.RamperIntervalMinSunAngle, location.SunElevationAngle(time));
                time = time.AddSeconds(Math.Max(1, stepSeconds));
            }
            finish = time;
            return times;
        }

        /// <summary>
        /// The day value with the sun at or above the top angle, the night value at or below the bottom one, in proportion between.
        /// </summary>
        public static double Ramp(double day, double night, double topAngle, double bottomAngle, double elevation)
        {
            double span = topAngle - bottomAngle;
            double toNight = span > 0 ? Math.Max(0, Math.Min(1, (topAngle - elevation) / span)) : (elevation < topAngle ? 1 : 0);
            return day + toNight * (night - day);
        }
    }
}
