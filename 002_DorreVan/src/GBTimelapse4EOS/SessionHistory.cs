using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace GBTimelapseEOS
{
    /// <summary>
    /// The history of a session: each camera's images, in the order they were released, kept in its image log.
    /// </summary>
    public class SessionHistory
    {
        /// <summary>The images are gamma encoded: a stop of exposure changes their luminance by 2^(1/ImageGamma).</summary>
        public const double ImageGamma = 2.2;

        /// <summary>How many images a camera's log keeps at the most.</summary>
        public static int MaximumImageCount = 1000;

        /// <summary>Where SaveAllLogs writes the image logs.</summary>
        public string ImageLogFolder = "";

        private readonly Dictionary<string, ImageLog> logs = new Dictionary<string, ImageLog>();

        /// <summary>The logs of ended sessions, until SaveAllLogs writes them.</summary>
        private readonly List<KeyValuePair<string, ImageLog>> endedLogs = new List<KeyValuePair<string, ImageLog>>();

        /// <summary>
        /// One image of the session.
        /// </summary>
        public class ImageInfo
        {
            public DateTime timeShutterReleaseSent;

            /// <summary>Which of the interleaved exposures of a step (1 for the first).</summary>
            public int InterleaveIndex = 1;

            /// <summary>The exposure it was taken with: Tv in seconds, f-number and ISO; and its mean luminance, 0 for a raw image.</summary>
            public double Tv, Av, ISO, Luminance;

            /// <summary>The image as wide as the project's history images, and its histogram; the History tab plays them.</summary>
            [XmlIgnore]
            public System.Drawing.Bitmap Preview;
            [XmlIgnore]
            public TalmeVio.Histogram Histogram;
        }

        /// <summary>
        /// A camera's images, as ImageInfo, and the one the History tab shows.
        /// </summary>
        public class ImageLog
        {
            [XmlArrayItem(typeof(ImageInfo))]
            public ArrayList list = new ArrayList();
            [XmlIgnore]
            public int current;
            /// <summary>The session folder its images were taken for, where SaveAllLogs writes it.</summary>
            [XmlIgnore]
            public string folder;
        }

        /// <summary>
        /// The image a camera's history shows: when it was released.
        /// </summary>
        public class CameraImage
        {
            public string timeString;
        }

        /// <summary>
        /// The image a camera's history shows, or null while it has none.
        /// </summary>
        public CameraImage GetCurrentImage(string cameraId)
        {
            ImageLog log;
            if (!logs.TryGetValue(cameraId, out log) || log.list.Count == 0)
                return null;
            ImageInfo info = (ImageInfo)log.list[Math.Min(log.current, log.list.Count - 1)];
            CameraImage image = new CameraImage();
            image.timeString = info.timeShutterReleaseSent.ToString("o");
            return image;
        }

        /// <summary>
        /// A camera's log; an empty one while it has none.
        /// </summary>
        public ImageLog GetLog(string cameraId)
        {
            ImageLog log;
            return logs.TryGetValue(cameraId, out log) ? log : new ImageLog();
        }

        /// <summary>
        /// Shows the image at a position (0 the first, 1 the last) of a camera's history.
        /// </summary>
        public void SetCurrentImage(string cameraId, double position)
        {
            ImageLog log;
            if (logs.TryGetValue(cameraId, out log) && log.list.Count > 0)
                log.current = (int)Math.Round(Math.Max(0, Math.Min(1, position)) * (log.list.Count - 1));
        }

        /// <summary>
        /// Adds an image to its camera's log of the session, which keeps the last MaximumImageCount; the History tab shows it.
        /// A new session (another image log folder) begins a new log.
        /// </summary>
        public void Add(string cameraId, ImageInfo info)
        {
            ImageLog log;
            if (!logs.TryGetValue(cameraId, out log) || log.folder != ImageLogFolder)
            {
                if (log != null)
                    endedLogs.Add(new KeyValuePair<string, ImageLog>(cameraId, log));
                logs[cameraId] = log = new ImageLog { folder = ImageLogFolder };
            }
            log.list.Add(info);
            if (log.list.Count > MaximumImageCount)
                log.list.RemoveAt(0);
            log.current = log.list.Count - 1;
        }

        /// <summary>
        /// Writes each camera's image log, and those of ended sessions, to its session's folder, as "camera_ImageLog.xml".
        /// </summary>
        public void SaveAllLogs(bool verboseLogFilesEnabled)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ImageLog));
            foreach (KeyValuePair<string, ImageLog> log in endedLogs.Concat(logs))
            {
                string path = Path.Combine(log.Value.folder, log.Key + "_ImageLog.xml");
                using (StreamWriter file = new StreamWriter(path))
                    serializer.Serialize(file, log.Value);
            }
            endedLogs.Clear();
        }

        /// <summary>
        /// Reads an image log SaveAllLogs wrote.
        /// </summary>
        public static ImageLog Load(string path)
        {
            using (StreamReader file = new StreamReader(path))
                return (ImageLog)new XmlSerializer(typeof(ImageLog)).Deserialize(file);
        }

        /// <summary>
        /// The lens calibration of a program that followed the ramper's f-stop script: for each camera, each f-stop it
        /// took images at and the f-stop that lets in the light those images show against the first f-stop's, a
        /// "f-stop, effective f-stop" line each, as the lens correction table reads them.
        /// </summary>
        public string Analyze()
        {
            return Calibrate(info => info.Av, 2, "{0:#0.0}, {1:#0.000}");
        }

        /// <summary>
        /// The ISO calibration of a program that followed the ramper's ISO stop script: for each camera, each ISO it took
        /// images at and the ISO those images show against the first ISO's, a "ISO, effective ISO" line each.
        /// </summary>
        public string AnalyzeISO()
        {
            return Calibrate(info => info.ISO, -1, "{0:#0}, {1:#0.0}");
        }

        /// <summary>
        /// Each camera's settings its images were taken at, with the settings that make their exposures agree with the
        /// first setting's: an exposure, in stops, is log2(Tv ISO / Av^2) less the stops its luminance shows, and a
        /// setting counts as its power in it (2 for Av, -1 for ISO).
        /// </summary>
        private string Calibrate(Func<ImageInfo, double> setting, double power, string format)
        {
            StringBuilder result = new StringBuilder();
            foreach (KeyValuePair<string, ImageLog> log in logs)
            {
                List<IGrouping<double, double>> stops = log.Value.list.Cast<ImageInfo>().Where(info => info.Luminance > 0).GroupBy(setting,
                    info => Math.Log(info.Tv * info.ISO / (info.Av * info.Av), 2) - ImageGamma * Math.Log(info.Luminance, 2)).ToList();
                result.AppendLine(log.Key);
                foreach (IGrouping<double, double> images in stops)
                    result.AppendLine(string.Format(CultureInfo.InvariantCulture, format,
                        images.Key, images.Key * Math.Pow(2, (images.Average() - stops[0].Average()) / power)));
            }
            return result.ToString();
        }
    }
}
