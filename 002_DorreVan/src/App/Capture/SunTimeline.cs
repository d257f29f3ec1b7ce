/*
 * Models a timelapse session as timeline points and handles the graph's time marker. Images holds
 * computed points, which are cloned into ScriptEntries when a script starts and into SavedEntries
 * for a snapshot. SessionEntries is rebuilt from a session log. ShiftEntries moves script points
 * so the first one lands on a chosen start time, and the ProgramRunning setter runs start script,
 * snapshot and shift in that order. Mouse handlers drag the marker, whose position timeShowX is
 * also set by UpdateProgress as a 0–1 fraction of the graph span. DrawLabels writes the event list
 * as text.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Collections;
using System.CodeDom.Compiler;
using Microsoft.Win32;

namespace App.Capture
{
    public partial class SunTimeline
    {
        #region bitmaps

        /// <summary>
        /// marker for time shown under the x axis
        /// </summary>
        private GraphicsPath timeShowMarker;

        private const int TIME_SHOW_MARKER_HALF_WIDTH = 12;
        private const int TIME_SHOW_MARKER_HALF_HEIGHT = 10;
        #endregion bitmaps

        /// <summary>
        /// current time as a value 0-1
        /// </summary>
        private double timeShowX;

        private DateTime graphStart;
        private DateTime graphEnd;

        private bool draggingTimeMarker;

        private const int WIDTH_OFFSET = 16;
        private const int HEIGHT_OFFSET = 8;

        private GraphicsPath timeShowMarkerFull;

        private TimelinePalette palette;

        private Rectangle rectTimeShow;
        private Rectangle rectPanel;
        private Rectangle rectGraph;

        public ArrayList Images;

        public ArrayList SavedEntries;

        private ArrayList fixedGraphPoints;

        public TimelineEntry SelectedEntry;

        public ArrayList ScriptEntries;

        public ArrayList SessionEntries;

        /// <summary>
        /// which data to graph
        /// </summary>
        private GraphDataKind graphChoice;

        /// <summary>
        /// session start
        /// </summary>
        public DateTime StartTime;
        public DateTime EndTime;

        /// <summary>
        /// is the program running?
        /// </summary>
        private bool intervalometerRunning;

        private bool useSunAngle;

        private bool fixedPointsEnabled;

        private bool simulateAutoRamp;

        private App.Events.Commands.CameraSession camera;

        private bool alignSunrise;

        private DateTime sunriseTime;

        private bool alignSunset;

        private DateTime sunsetTime;

        private DateTime lastReleaseDate;

        /// <summary>
        /// True only between a mouse-down inside rectTimeShow and the next mouse-up or mouse-leave.
        /// </summary>
        public bool DraggingTimeMarker
        {
            get { return draggingTimeMarker; }
        }

        public bool HasScript
        {
            get { return ScriptEntries.Count > 0; }
        }

        public bool ProgramRunning
        {
            get
            {
                return intervalometerRunning;
            }
            // Any assignment made while not running, even of false, resets StartTime and redoes
            // the start steps before the flag is stored.
            set
            {
                if (!intervalometerRunning)
                {
                    StartTime = DateTime.Now;

                    // StartScript first aligns the cloned entries to DateTime.Now, and
                    // ShiftEntries below then aligns them exactly to StartTime.
                    if (!HasScript && fixedPointsEnabled)
                        StartScript();
                    SaveSnapshot();
                    ShiftEntries(StartTime);
                }
                intervalometerRunning = value;
            }
        }

        public bool UseSunAngle
        {
            get { return useSunAngle; }
            set { useSunAngle = value; }
        }

        public GraphDataKind GraphData
        {
            get { return graphChoice; }
            set { graphChoice = value; }
        }

        public void UpdateProgress(DateTime value)
        {
            try
            {
                // Only the time of day of value is used, placed on graphStart's date: with a graph
                // from 18:00 to 20:00, a value at 19:00 on any day gives 0.5.
                TimeSpan ts2 = graphEnd - graphStart;
                // use of the time-of-day part of the given time
                DateTime vtmp = graphStart.Date.Add(value.TimeOfDay);
                TimeSpan ts1 = vtmp - graphStart;
                // special case when ts2 has 0 ticks
                if (ts2.Ticks <= 1)
                {
                    timeShowX = 0;
                    return;
                }
                timeShowX = ts1.Ticks / (double)Math.Max(ts2.Ticks, 1);
                // Times before graphStart clamp to 0 and times after graphEnd clamp to 1.
                timeShowX = Math.Max(0.0, Math.Min(timeShowX, 1));
            }
            catch
            { }
        }
        public double GetProgress() { return timeShowX; }

        #region darkroom
        public bool SimulateAutoRamp
        {
            set
            {
                simulateDarkroom = false;
            }
            get
            {
                return false;
            }
        }
        private bool darkroom = false;
        #endregion darkroom

        public SunTimeline(ImageCanvas ep)
        {

            Images = new ArrayList();
            fixedGraphPoints = new ArrayList();
            SelectedEntry = null;
            ScriptEntries = new ArrayList();
            SavedEntries = new ArrayList();
            GraphData = GraphDataKind.EXPOSURE;
            palette = new TimelinePalette();


            ep.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            ep.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            ep.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            ep.MouseLeave += new System.EventHandler(this.OnMouseLeave);

            rectPanel = new Rectangle(0, 0, 400, 300);

            rectTimeShow = new Rectangle(0, 0, 10, 10);
            rectGraph = new Rectangle(10, 10, 200, 300);

            timeShowX = 0;

            timeShowMarker = new GraphicsPath();
            timeShowMarker.AddLine(0, 0, -5, 5);
            timeShowMarker.AddLine(-5, 5, -5, 12);
            timeShowMarker.AddLine(-5, 12, 5, 12);
            timeShowMarker.AddLine(5, 12, 5, 5);
            timeShowMarker.AddLine(5, 5, 0, 0);
            // 
            StartTime = DateTime.Now;
            graphStart = StartTime;
            graphEnd = StartTime;

            intervalometerRunning = false;

            timeShowMarkerFull = new GraphicsPath();
            timeShowMarkerFull.AddLine(0, 0, -8, -8);
            timeShowMarkerFull.AddLine(-8, -8, -8, 8);
            timeShowMarkerFull.AddLine(-8, 8, 0, 0);

            useSunAngle = false;
            simulateAutoRamp = false;
            camera = null;

            SessionEntries = new ArrayList();
            alignSunrise = false;
            alignSunset = false;
            sunriseTime = DateTime.Now;
            sunsetTime = DateTime.Now;
            lastReleaseDate = DateTime.Now;
            StatusCallback = null;
            darkroom = false;


        }

        public string GetLastReleaseDate()
        {
            // An empty SessionEntries gives an empty string even though lastReleaseDate is always
            // set.
            if (SessionEntries.Count > 0) // just use the start point
                return lastReleaseDate.ToShortDateString();
            else
                return "";
        }

        // internal function to add a point after reading from a log

        private TimelineEntry AddImage(GBTimelapseEOS.SessionHistory.ImageInfo info)
        {
            // The image record is built from the log info, and its bvo value becomes the entry's
            // time.
            AutoRamp.ImageRecord ee = new AutoRamp.ImageRecord(info);
            TimelineEntry entry = new TimelineEntry(ee.bvo);
            entry.Image = ee;
            SessionEntries.Add(entry);
            return entry;
        }

        /// <summary>
        /// read the session log, keep the images of the last interleave and
        /// move them to the set sunrise or sunset if the sun crossed the horizon
        /// </summary>
        /// <param name="log"></param>
        public void LoadLog(GBTimelapseEOS.SessionHistory.ImageLog log)
        {
            // The list is replaced even when log is null or empty, so loading nothing clears
            // previous session points.
            SessionEntries = new ArrayList();
            if (log != null && log.list.Count > 0)
            {
                // The release date comes from the first log item, taken before any filtering.
                lastReleaseDate = ((GBTimelapseEOS.SessionHistory.ImageInfo)log.list[0]).timeShutterReleaseSent;

                // maxInterleave starts at 1, so a log whose indices are all 0 or below keeps no
                // entries.
                int maxInterleave = 1;
                foreach (GBTimelapseEOS.SessionHistory.ImageInfo info in log.list)
                {
                    maxInterleave = Math.Max(maxInterleave, info.InterleaveIndex);
                }

                bool havePrevious = false;
                double previousAngle = 0;
                bool foundSunrise = false;
                bool foundSunset = false;
                DateTime sunrise = sunriseTime;
                DateTime sunset = sunsetTime;

                foreach (GBTimelapseEOS.SessionHistory.ImageInfo info in log.list)
                {
                    // Only images of the highest interleave index are kept, and only they are
                    // checked for horizon crossings.
                    if (info.InterleaveIndex == maxInterleave)
                    {
                        TimelineEntry entry = AddImage(info);
                        double angle = entry.Image.SunElevationAngle;
                        if (havePrevious)
                        {
                            // A drop from above 0 to 0 or below is a sunset, and a rise from below
                            // 0 to 0 or above is a sunrise; if the log crosses more than once, the
                            // last crossing of each kind is kept.
                            if (previousAngle > 0 && angle <= 0)
                            {
                                foundSunset = true;
                                sunset = entry.Time;
                            }
                            if (previousAngle < 0 && angle >= 0)
                            {
                                foundSunrise = true;
                                sunrise = entry.Time;
                            }
                        }
                        previousAngle = angle;
                        havePrevious = true;
                    }
                }

                TimeSpan shift = new TimeSpan(0);
                // Sunset alignment takes priority over sunrise alignment. With a stored sunsetTime
                // of 19:00 and a logged sunset at 18:40, every entry moves 20 minutes later.
                if (foundSunset && alignSunset)
                    shift = new TimeSpan(sunsetTime.Ticks - sunset.Ticks);
                else if (foundSunrise && alignSunrise)
                    shift = new TimeSpan(sunriseTime.Ticks - sunrise.Ticks);

                if (shift.Ticks != 0)
                {
                    foreach (TimelineEntry entry in SessionEntries)
                    {
                        entry.Time = entry.Time.AddTicks(shift.Ticks);
                        // The image's bvo value is kept equal to the shifted entry time.
                        entry.Image.bvo = entry.Time;
                    }
                }
            }
        }

        public void StartScript()
        {
            ScriptEntries = new ArrayList();
            foreach (TimelineEntry y in Images)
            {
                // Each Images point is cloned, so later shifts of the script points leave Images
                // unchanged.
                ScriptEntries.Add((TimelineEntry)y.Clone());
            }
            ShiftEntries(DateTime.Now);

        }

        public void StartScriptAt(DateTime t)
        {
            ScriptEntries = new ArrayList();
            foreach (TimelineEntry y in Images)
            {
                ScriptEntries.Add((TimelineEntry)y.Clone());
            }
            // Unlike StartScript, this aligns the script to the given time instead of the current
            // time.
            ShiftEntries(t);
        }

        public void SaveSnapshot()
        {
            SavedEntries = new ArrayList();
            foreach (TimelineEntry y in Images)
            {
                SavedEntries.Add((TimelineEntry)y.Clone());
            }
        }

        // in this method we are trying to sync the script list to
        // a new time so the program can start at the new time. The user
        // might have set it for 5pm and we're actually starting it at
        // 3:15pm in this run. We'd leave the list points at 5pm start
        // unless we moved it with this call.
        public void ShiftEntries(DateTime t)
        {
            // Nothing moves when the script has no points or when sun-angle mode is on.
            if (ScriptEntries.Count > 0 && !useSunAngle)
            {
                // The offset is measured from the first script entry: with the first point at
                // 17:00 and t at 15:15, every point moves back 1 hour 45 minutes.
                TimeSpan ts = t - ((TimelineEntry)ScriptEntries[0]).Time;
                foreach (TimelineEntry y in ScriptEntries)
                {
                    y.Time = y.Time.Add(ts);
                    y.Image.bvo = y.Image.bvo.Add(ts);
                }
            }
        }

        public void Initialize(GBOptions.Options options, TordeVex.Project project, TordeVex.ProgramSettings settings, TordeVex.RamperSettings ramper, App.Events.Commands.CameraSession camera)
        {
            ComputeEntries(options, project, settings, ramper, camera, false, out Images);
        }

        public void Start(GBOptions.Options options, TordeVex.Project project, TordeVex.ProgramSettings settings, TordeVex.RamperSettings ramper, App.Events.Commands.CameraSession camera)
        {
            StartTime = DateTime.Now;
            settings.TimeStarted = StartTime;
            // Fixed graph points are cleared before Images is recomputed; the snapshot is then
            // taken from the new Images, and an existing script is re-cloned from them at
            // StartTime.
            fixedGraphPoints = new ArrayList();
            ComputeEntries(options, project, settings, ramper, camera, false, out Images);
            SaveSnapshot();
            if (HasScript)
                StartScriptAt(StartTime);
        }

        private void DrawStepLines(Graphics g, Point[] points, Pen pen)
        {
            // Each input point becomes two output points, one at the point and one at the next
            // point's X with the same Y, so the lines draw as horizontal steps: (0,10),(5,20)
            // becomes (0,10),(5,10),(5,20),(5,20).
            int count = points.GetLength(0);
            Point[] steps = new Point[2 * count];
            for (int i = 0; i < count; i++)
            {
                int j = 2 * i;
                steps[j].X = points[i].X;
                steps[j].Y = points[i].Y;
                if (i < count - 1)
                    steps[j + 1].X = points[i + 1].X;
                else
                    steps[j + 1].X = points[i].X;
                steps[j + 1].Y = points[i].Y;
            }
            g.DrawLines(pen, steps);
        }

        public void DrawLabels(Graphics g, int x, int y, int width, int height)
        {
            g.Clear(Color.Black);

            ArrayList list;
            // A script takes precedence over the computed Images.
            if (HasScript)
                list = ScriptEntries;
            else
                list = Images;

            // find the longest text and the number of lines
            string longest = "";
            // Labels and notes that are not null are counted even when empty. Begin, End and
            // NoteExtra lines are not counted.
            float lineCount = 0;
            foreach (TimelineEntry entry in list)
            {
                if (entry.Label != null)
                {
                    lineCount++;
                    if (entry.Label.Length > longest.Length)
                        longest = entry.Label;
                }
                if (entry.Image.Note != null)
                {
                    lineCount++;
                    if (entry.Image.Note.Length > longest.Length)
                        longest = entry.Image.Note;
                }
            }

            // shrink the font until the text fits
            float fontSize = 12f;
            Font font = new Font("Tahoma", fontSize);
            // "hh:mm:ss " stands in for the time prefix so the measured width matches a real line.
            string text = "hh:mm:ss " + longest;
            SizeF size = g.MeasureString(text, font);
            // The font drops one point at a time while the longest line is too wide or all counted
            // lines, with 12% spacing, are too tall, but never below 8 points.
            while ((size.Width > width || size.Height * lineCount * 1.12f > height) && fontSize > 8f)
            {
                fontSize--;
                font = new Font("Tahoma", fontSize);
                size = g.MeasureString(text, font);
            }

            float textX = x;
            float textY = y;
            int index = 0;
            foreach (TimelineEntry entry in list)
            {
                // The first entry also gets a Begin line with its date.
                if (index == 0)
                {
                    text = string.Format("{0} Begin {1}", entry.Time.ToString("hh:mm:ss"), entry.Time.ToShortDateString());
                    g.DrawString(text, font, new SolidBrush(Color.White), new PointF(textX, textY));
                    textY += size.Height;
                }
                if (entry.Label != null && entry.Label.Length > 0)
                {
                    text = string.Format("{0} {1}", entry.Time.ToString("hh:mm:ss"), entry.Label);
                    g.DrawString(text, font, new SolidBrush(Color.White), new PointF(textX, textY));
                    textY += size.Height;
                }
                if (entry.Image.Note != null && entry.Image.Note.Length > 0)
                {
                    text = string.Format("{0} {1}", entry.Time.ToString("hh:mm:ss"), entry.Image.Note);
                    // Notes marked as user actions are drawn in yellow and may add a NoteExtra
                    // line below them.
                    if (entry.Image.NoteIsUserAction)
                    {
                        g.DrawString(text, font, new SolidBrush(Color.Yellow), new PointF(textX, textY));
                        if (entry.Image.NoteExtra != null && entry.Image.NoteExtra.Length > 0)
                        {
                            textY += size.Height;
                            text = string.Format("{0}", entry.Image.NoteExtra);
                            g.DrawString(text, font, new SolidBrush(Color.Yellow), new PointF(textX, textY));
                        }
                    }
                    else
                        g.DrawString(text, font, new SolidBrush(Color.White), new PointF(textX, textY));
                    textY += size.Height;
                }
                index++;
                // The End line compares the running index with Images.Count, even when the list
                // being drawn is ScriptEntries.
                if (index == Images.Count)
                {
                    text = string.Format("{0} End {1}", entry.Time.ToString("hh:mm:ss"), entry.Time.ToShortDateString());
                    g.DrawString(text, font, new SolidBrush(Color.White), new PointF(textX, textY));
                    textY += size.Height;
                }
            }
        }

        public void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (rectTimeShow.Contains(e.Location))
            {
                draggingTimeMarker = true;
            }
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            draggingTimeMarker = false;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (draggingTimeMarker)
            {
                double x;

                // The mouse X is converted to a fraction of rectGraph's width and clamped to 0..1,
                // so dragging past either end pins the marker there.
                x = ((double)e.X - rectGraph.X) / (double)rectGraph.Width;

                timeShowX = Math.Max(0.0, Math.Min(1.0, x));

                // The sender is cast to Panel, so the handler must be attached to a Panel-derived
                // control.
                Panel panel = (Panel)sender;
                panel.Invalidate();
            }
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            draggingTimeMarker = false;

        }

        public double GetTevAt(DateTime sendertime)
        {
            double ev = 0;
            bool fir = false;

            {
                foreach (TimelineEntry p in ScriptEntries)
                {
                    // The first entry always sets ev, and later entries replace it only if their
                    // time is at or before sendertime. The result is the TEV of the last such
                    // entry in list order, the first entry's TEV if none qualify, and 0 for an
                    // empty script.
                    if (!fir || p.Time <= sendertime)
                        ev = p.Image.TEV;
                    fir = true;
                }
            }
            return ev;
        }

        public static bool ignoreLock = false;
        private static bool simulateDarkroom = false;
        public static StatusHandler StatusCallback = null;

        /// <summary>
        /// One point on the timeline
        /// </summary>
        public class TimelineEntry : ICloneable
        {
            /// <summary>
            /// time as graph parameter
            /// </summary>
            public DateTime Time;

            public int Sequence;

            public string Label;

            /// <summary>
            /// Current exposure object
            /// </summary>
            public AutoRamp.ImageRecord Image;

            /// <summary>
            /// Image stays null here, so an entry built this way needs an Image before ToString,
            /// Clone or the label code use it.
            /// </summary>
            public TimelineEntry()
            {
                Time = DateTime.Now;
                Sequence = 0;
                Label = null;
                Image = null;
            }

            /// <summary>
            /// make a new point at time t
            /// </summary>
            /// <param name="t"></param>
            public TimelineEntry(DateTime t)
            {
                Time = t;
                Label = null;
                Sequence = 0;
                Image = new AutoRamp.ImageRecord();
            }

            /// <summary>
            /// make a copy
            /// </summary>
            /// <returns></returns>
            public object Clone()
            {
                TimelineEntry entry = new TimelineEntry();

                // The time is rebuilt from ticks, so the copy has DateTimeKind.Unspecified.
                entry.Time = new DateTime(Time.Ticks);
                entry.Sequence = Sequence;
                if (Label != null)
                    entry.Label = string.Copy(Label);
                // Image is copied through its own Clone method.
                entry.Image = (AutoRamp.ImageRecord)Image.Clone();

                return entry;
            }

            public override string ToString()
            {
                // Placeholder {4} is Sequence, shown in parentheses after the 12-hour time.
                string s = string.Format("{0} ({4}), Sun {1:n1}\u00B0, Interval {2:n2} sec, Scene TEV {3:n2}",
                 Time.ToString("hh:mm:ss tt"),
                 Image.SunElevationAngle,
                 Image.IntervalSeconds,
                 Image.SceneEV,
                 Sequence
                 );
                return s;
            }
            public string GetImageText()
            {
                return string.Format("{0}", Image.ToString());
            }
        }

        public class TimelinePalette
        {
            public SolidBrush blackBrush;
            public Pen whitePen;
            public SolidBrush whiteBrush;
            public Pen orangePen;
            public Pen translucentOrangePen;
            public Pen yellowPen;
            public Pen translucentYellowPen;
            public Pen thinWhitePen;
            public Pen limePen;
            public Pen translucentLimePen;
            public int spacing;
            public Pen grayPen;
            public Pen midGrayPen;
            public Pen darkGrayPen;
            public Pen dimGrayPen;
            public Pen redPen;
            public Pen translucentRedPen;
            public Pen orangeAccentPen;
            public Pen orangeSoftPen;
            public Pen markerPen;
            public Pen shadowPen;
            public Pen selectionPen;

            public TimelinePalette()
            {
                blackBrush = new SolidBrush(Color.Black);
                whitePen = new Pen(Color.White);
                whiteBrush = new SolidBrush(Color.White);
                orangePen = new Pen(Color.Orange);
                translucentOrangePen = new Pen(Color.FromArgb(128, Color.Orange));
                yellowPen = new Pen(Color.Yellow);
                translucentYellowPen = new Pen(Color.FromArgb(128, Color.Yellow));
                limePen = new Pen(Color.Lime);
                translucentLimePen = new Pen(Color.FromArgb(128, Color.Lime));
                thinWhitePen = new Pen(Color.White);
                spacing = 5;
                redPen = new Pen(Color.Red);
                translucentRedPen = new Pen(Color.FromArgb(128, Color.Red));
                // These two fields refer to the same Pen objects as orangePen and
                // translucentOrangePen, so a change to one shows up in the other.
                orangeAccentPen = orangePen;
                orangeSoftPen = translucentOrangePen;
                // All four gray pens use the same mid-gray color but are separate Pen objects.
                grayPen = new Pen(Color.FromArgb(128, 128, 128));
                midGrayPen = new Pen(Color.FromArgb(128, 128, 128));
                darkGrayPen = new Pen(Color.FromArgb(128, 128, 128));
                dimGrayPen = new Pen(Color.FromArgb(128, 128, 128));
            }
        }

        public delegate void StatusHandler(string x);

        /// <summary>
        /// The value chosen here, stored through GraphData, picks which quantity the timeline
        /// graphs; the constructor starts with EXPOSURE.
        /// </summary>
        public enum GraphDataKind : uint
        {
            /// <summary>
            /// graph interval
            /// </summary>
            INTERVAL = 0,
            /// <summary>
            /// graphed exposure time
            /// </summary>
            EXPOSURE = 1,
            /// <summary>
            /// graphed scene luminance
            /// </summary>
            LUMINANCE = 2,
            /// <summary>
            /// graphed color temp
            /// </summary>
            COLORTEMP = 3,
            /// <summary>
            /// graphed aperture
            /// </summary>
            APERTURE = 4,
            /// <summary>
            /// graphed ISO
            /// </summary>
            Iso = 5
        };
    };
}
