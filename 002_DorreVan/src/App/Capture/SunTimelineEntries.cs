using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.Capture
{
    public partial class SunTimeline
    {
        /// <summary>
        /// ramper settings of the last plan, for the graphs that ramp by the sun
        /// </summary>
        private TordeVex.RamperSettings ramper;

        /// <summary>
        /// The plan of the next run of the program: an entry a step, with the sun's elevation, the step's interval and
        /// the scene's EV, going from the ramper's daylight to its night EV across the twilight sun angles, and the TEV
        /// of its script, going the same way around the Shift sun angle, over the Spread degrees, Speed times as fast
        /// (the ramper's simulation values when simulating).
        /// </summary>
        private void ComputeEntries(GBOptions.Options options, TordeVex.Project project, TordeVex.ProgramSettings settings, TordeVex.RamperSettings ramper, App.Events.Commands.CameraSession camera, bool simulate, out ArrayList entries)
        {
            this.camera = camera;
            GBOptions.CamLocation location = options.camLocationOpts.CurrentLocation;
            double dayEV = simulate ? ramper.SceneEVDaylightSimulation : ramper.SceneEVDaylight;
            double nightEV = simulate ? ramper.SceneEVNightSimulation : ramper.SceneEVNight;
            double speed = simulate ? ramper.ScriptEVSpeedSimulation : ramper.ScriptEVSpeed;
            double center = simulate ? ramper.ScriptEVCenterSimulation : ramper.ScriptEVCenter;
            double period = simulate ? ramper.ScriptEVPeriodSimulation : ramper.ScriptEVPeriod;
            this.ramper = ramper;
            DateTime finish;
            List<DateTime> times = project.StepTimes(options, settings, ramper, out finish);
            entries = new ArrayList();
            for (int i = 0; i < times.Count; i++)
            {
                TimelineEntry entry = new TimelineEntry(times[i]);
                entry.Sequence = i;
                entry.Image.bvo = times[i];
                entry.Image.SunElevationAngle = location.SunElevationAngle(times[i]);
                entry.Image.IntervalSeconds = ((i + 1 < times.Count ? times[i + 1] : finish) - times[i]).TotalSeconds;
                entry.Image.SceneEV = TordeVex.Project.Ramp(dayEV, nightEV, options.autorampOpts.RamperMaxTwilightSunAngle,
                    options.autorampOpts.RamperMinTwilightSunAngle, entry.Image.SunElevationAngle);
                double toNight = Math.Max(0, Math.Min(1, 0.5 + speed * (center - entry.Image.SunElevationAngle) / period));
                entry.Image.TEV = dayEV + toNight * (nightEV - dayEV);
                entries.Add(entry);
            }
            if (times.Count > 0)
            {
                graphStart = times[0];
                graphEnd = finish;
            }
        }

        /// <summary>
        /// Keeps the plan made with the ramper's simulation values, drawn faintly beside the plan to compare.
        /// </summary>
        public void Compare(GBOptions.Options options, TordeVex.Project project, TordeVex.ProgramSettings settings, TordeVex.RamperSettings ramper, App.Events.Commands.CameraSession camera)
        {
            ComputeEntries(options, project, settings, ramper, camera, true, out SavedEntries);
        }

        /// <summary>
        /// is the camera to follow the TEV script, made from the plan when the program starts if there is none?
        /// </summary>
        public bool FollowPlan
        {
            get { return fixedPointsEnabled; }
        }

        /// <summary>
        /// The camera follows the TEV script, or goes back to ramping by the images' luminance; a running program
        /// without a script gets the plan as its script from now.
        /// </summary>
        public void SetFollowPlan(App.Events.Commands.CameraSession camera, bool follow)
        {
            this.camera = camera;
            fixedPointsEnabled = follow;
            if (follow && intervalometerRunning && !HasScript)
                StartScript();
        }

        /// <summary>
        /// The value of an entry the graph shows: interval seconds, the script's TEV, the scene's luminance in stops
        /// (-scene EV), the ramper's color temperature or aperture by the sun, or the ISO taking up the TEV above
        /// daylight within the camera's auto-ramp limits.
        /// </summary>
        private double GraphValue(TimelineEntry entry)
        {
            AutoRamp.ImageRecord image = entry.Image;
            switch (graphChoice)
            {
                case GraphDataKind.INTERVAL:
                    return image.IntervalSeconds;
                case GraphDataKind.LUMINANCE:
                    return -image.SceneEV;
                case GraphDataKind.COLORTEMP:
                    return ramper.RampColorTemp ? TordeVex.Project.Ramp(ramper.DayColorTemp, ramper.NightColorTemp,
                        ramper.RamperColorTempMaxSunAngle, ramper.RamperColorTempMinSunAngle, image.SunElevationAngle) : ramper.DayColorTemp;
                case GraphDataKind.APERTURE:
                    return ramper.RampAv ? TordeVex.Project.Ramp(ramper.DayAv, ramper.NightAv,
                        ramper.RamperAvMaxSunAngle, ramper.RamperAvMinSunAngle, image.SunElevationAngle) : ramper.DayAv;
                case GraphDataKind.Iso:
                    TalmeVio.CameraShutter.AutoRamp limits = camera != null ? camera.shutter.AutoRamper : new TalmeVio.CameraShutter.AutoRamp();
                    return Math.Min(limits.MaxISO, limits.MinISO * Math.Pow(2, image.TEV - ramper.SceneEVDaylight));
                default:
                    return image.TEV;
            }
        }

        /// <summary>
        /// the graph's points of the entries: their time across, their value (or sun angle) between low and high up
        /// </summary>
        private Point[] GraphPoints(ArrayList list, bool sun, double low, double high)
        {
            Point[] points = new Point[list.Count];
            double span = Math.Max(1, (graphEnd - graphStart).Ticks);
            for (int i = 0; i < list.Count; i++)
            {
                TimelineEntry entry = (TimelineEntry)list[i];
                double value = sun ? entry.Image.SunElevationAngle : GraphValue(entry);
                points[i] = new Point(rectGraph.X + (int)(rectGraph.Width * (entry.Time - graphStart).Ticks / span),
                    rectGraph.Bottom - (int)(rectGraph.Height * (value - low) / (high - low)));
            }
            return points;
        }

        /// <summary>
        /// Draws the plan graph: the chosen data of the plan (of the script once there is one) against time in yellow,
        /// of the session's images in red and of the compared plan faintly, the sun's elevation in orange over the
        /// horizon, the range of the values and times, and the progress marker under the time axis.
        /// </summary>
        public void Draw(Graphics g, int width, int height)
        {
            g.Clear(Color.Black);
            ArrayList list = HasScript ? ScriptEntries : Images;
            if (list.Count == 0)
                return;

            rectPanel = new Rectangle(0, 0, width, height);
            rectGraph = new Rectangle(WIDTH_OFFSET, HEIGHT_OFFSET, width - 2 * WIDTH_OFFSET, height - HEIGHT_OFFSET - 2 * TIME_SHOW_MARKER_HALF_HEIGHT);
            TimelineEntry last = (TimelineEntry)list[list.Count - 1];
            graphStart = ((TimelineEntry)list[0]).Time;
            graphEnd = last.Time.AddSeconds(last.Image.IntervalSeconds);

            double low = double.MaxValue, high = double.MinValue, sunLow = 0, sunHigh = 0;
            foreach (ArrayList entries in new ArrayList[] { list, SavedEntries, SessionEntries })
                foreach (TimelineEntry entry in entries)
                {
                    low = Math.Min(low, GraphValue(entry));
                    high = Math.Max(high, GraphValue(entry));
                    sunLow = Math.Min(sunLow, entry.Image.SunElevationAngle);
                    sunHigh = Math.Max(sunHigh, entry.Image.SunElevationAngle);
                }
            if (high - low < 1)
            {
                low -= 0.5;
                high += 0.5;
            }

            int horizon = rectGraph.Bottom - (int)(rectGraph.Height * -sunLow / Math.Max(1, sunHigh - sunLow));
            g.DrawLine(palette.dimGrayPen, rectGraph.Left, horizon, rectGraph.Right, horizon);
            g.DrawRectangle(palette.darkGrayPen, rectGraph);
            if (list.Count > 1)
                g.DrawLines(palette.orangePen, GraphPoints(list, true, sunLow, Math.Max(sunLow + 1, sunHigh)));
            if (SavedEntries.Count > 0)
                DrawStepLines(g, GraphPoints(SavedEntries, false, low, high), palette.translucentYellowPen);
            DrawStepLines(g, GraphPoints(list, false, low, high), palette.yellowPen);
            if (SessionEntries.Count > 0)
                DrawStepLines(g, GraphPoints(SessionEntries, false, low, high), palette.redPen);

            Font font = new Font("Tahoma", 8f);
            g.DrawString(string.Format("{0:0.##}", high), font, palette.whiteBrush, rectGraph.Left + 2, rectGraph.Top + 2);
            g.DrawString(string.Format("{0:0.##}", low), font, palette.whiteBrush, rectGraph.Left + 2, rectGraph.Bottom - 14);
            g.DrawString(graphStart.ToString("t"), font, palette.whiteBrush, rectGraph.Left, rectGraph.Bottom + 4);
            string end = graphEnd.ToString("t");
            g.DrawString(end, font, palette.whiteBrush, rectGraph.Right - g.MeasureString(end, font).Width, rectGraph.Bottom + 4);

            int x = rectGraph.X + (int)(timeShowX * rectGraph.Width);
            g.DrawLine(palette.thinWhitePen, x, rectGraph.Top, x, rectGraph.Bottom);
            GraphicsPath marker = (GraphicsPath)timeShowMarker.Clone();
            marker.Transform(new Matrix(1, 0, 0, 1, x, rectGraph.Bottom));
            g.FillPath(palette.whiteBrush, marker);
            rectTimeShow = new Rectangle(x - TIME_SHOW_MARKER_HALF_WIDTH, rectGraph.Bottom, 2 * TIME_SHOW_MARKER_HALF_WIDTH, 2 * TIME_SHOW_MARKER_HALF_HEIGHT);
        }
    }
}
