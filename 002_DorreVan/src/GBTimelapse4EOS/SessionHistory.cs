using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace GBTimelapseEOS
{
    /// <summary>
    /// The history of a session: each camera's images, in the order they were released, kept in its image log.
    /// </summary>
    public class SessionHistory
    {
        /// <summary>How many images a camera's log keeps at the most.</summary>
        public static int MaximumImageCount = 1000;

        /// <summary>Where SaveAllLogs writes the image logs.</summary>
        public string ImageLogFolder = "";

        private readonly Dictionary<string, ImageLog> logs = new Dictionary<string, ImageLog>();

        /// <summary>
        /// One image of the session.
        /// </summary>
        public class ImageInfo
        {
            public DateTime timeShutterReleaseSent;

            /// <summary>Which of the interleaved exposures of a step (1 for the first).</summary>
            public int InterleaveIndex = 1;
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
        /// Shows the image at a position (0 the first, 1 the last) of a camera's history.
        /// </summary>
        public void SetCurrentImage(string cameraId, double position)
        {
            ImageLog log;
            if (logs.TryGetValue(cameraId, out log) && log.list.Count > 0)
                log.current = (int)Math.Round(Math.Max(0, Math.Min(1, position)) * (log.list.Count - 1));
        }

        /// <summary>
        /// Adds an image to its camera's log, which keeps the last MaximumImageCount; the History tab shows it.
        /// </summary>
        public void Add(string cameraId, ImageInfo info)
        {
            ImageLog log;
            if (!logs.TryGetValue(cameraId, out log))
                logs[cameraId] = log = new ImageLog();
            log.list.Add(info);
            if (log.list.Count > MaximumImageCount)
                log.list.RemoveAt(0);
            log.current = log.list.Count - 1;
        }

        /// <summary>
        /// Writes each camera's image log to the image log folder, as "camera_ImageLog.xml".
        /// </summary>
        public void SaveAllLogs(bool verboseLogFilesEnabled)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ImageLog));
            foreach (KeyValuePair<string, ImageLog> log in logs)
            {
                string path = Path.Combine(ImageLogFolder, log.Key + "_ImageLog.xml");
                using (StreamWriter file = new StreamWriter(path))
                    serializer.Serialize(file, log.Value);
            }
        }

        public string Analyze()
        {
            throw new NotImplementedException("issue \"Auto-ramp: exposure ramping, ramper and plan\"");
        }

        public string AnalyzeISO()
        {
            throw new NotImplementedException("issue \"Auto-ramp: exposure ramping, ramper and plan\"");
        }
    }
}
