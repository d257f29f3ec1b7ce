/*
 * Holds a time-lapse control script made of several parameter curves, each a Series of Setting
 * points that map a step number or a time in seconds to a value. Settings built from camera-style
 * text get their number from ValueOf, so the label keeps the original text while the value drives
 * the math. The constructor fills all seven curves with starting points, and ReadSeries can
 * replace the scene-luminance curve from a comma-separated file. LookupValue picks or interpolates
 * a curve's value for the current exposure or time and, when asked, pushes the matching setting to
 * the camera.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;

using TordeVex;
using TalmeVio;

namespace TordeVex
{
    /// <summary>
    /// Class to encapsulate a time-series control-script for Time-Lapse photography.
    /// </summary>
    /// 
    [Serializable]
    public class Script
    {
        #region Script Fields

        /// <summary>
        /// Property to retrieve name of the script. (Describes the script)
        /// </summary>
        public string Name;

        #endregion

        #region Script Enumerations
        /// <summary>
        /// For making parameter references more readable.
        /// </summary>
        public enum Kind
        {
            /// <summary>
            /// AEMODE is explicitly 0, which is also the Kind a new Series ends up with, because
            /// the Series constructor never sets its kind field.
            /// </summary>
            AEMODE = 0,
            AV,
            ISO,
            TV,
            LUMINANCE,
            COLORTEMP,
            SIMLUM,
        }

        /// <summary>
        /// Used when defining the Time basis for a time-series.
        /// </summary>
        public enum TimeBasis
        {
            /// <summary>
            /// STEPS is 0 and is the Series default; LookupValue also treats any basis other than
            /// SECONDS as steps and uses the exposure number as the position.
            /// </summary>
            STEPS = 0,
            SECONDS,
        }
        #endregion

        #region Script Setting Class
        /// <summary>
        /// Time-series data point in XML file
        /// </summary>
        public class Setting : ICloneable
        {
            #region Setting Fields

            /// <summary>
            /// Value that applies
            /// </summary>
            private double v;

            /// <summary>
            /// Raw text the point was created from, such as "f5.6" or "1/8"; it can be empty for
            /// points given a number directly.
            /// </summary>
            private string txt;

            /// <summary>
            /// Position of the point on the step or seconds axis; LookupValue expects points
            /// ordered by ascending position.
            /// </summary>
            private int xv;
            #endregion

            #region Setting Properties

            /// <summary>
            /// For AEMODE curves LookupValue sends this text to the camera unchanged, so it must be
            /// a mode name the camera side understands.
            /// </summary>
            public string Label
            {
                get
                {
                    return txt;
                }
                set
                {
                    txt = value;
                }
            }

            /// <summary>
            /// Independent variable
            /// </summary>
            public int Position
            {
                get
                {
                    return xv;
                }
                set
                {
                    xv = value;
                }
            }

            /// <summary>
            /// Dependent variable
            /// </summary>
            public double Value
            {
                get
                {
                    return v;
                }
                set
                {
                    v = value;
                }
            }
            #endregion

            #region Setting Constructors and Methods

            /// <summary>
            /// constructor
            /// </summary>
            public Setting()
            {
            }

            public object Clone()
            {
                // A shallow copy is enough because every field is a value type or an immutable
                // string; LookupValue relies on the copy so interpolation can overwrite Value
                // without changing the stored point.
                object clone = this.MemberwiseClone();
                return clone;
            }

            /// <summary>
            /// Gives position, label and value in brackets, e.g. a Program point at 0 prints as
            /// "[0,Program,0]".
            /// </summary>
            public override string ToString()
            {
                return string.Format("[{0},{1},{2}]", xv, txt, v);
            }

            /// <summary>
            /// Stores the value as given with no parsing, so the label can be anything, including
            /// empty, and has no link to the value.
            /// </summary>
            public Setting(int t, string s, double v)
            {
                xv = t;
                this.v = v;
                txt = s;
            }

            /// <summary>
            /// Turns camera-style text into a number for the given kind. Each kind has its own
            /// fallback (0 for AE mode, 16 for aperture, 100 for ISO, 1/100 for shutter, 128 for
            /// the rest), which is returned whenever the text cannot be parsed, because every parse
            /// failure is swallowed.
            /// </summary>
            public static double ValueOf(string s, Kind k)
            {
                double val;
                switch (k)
                {
                    case Kind.AEMODE:
                        // Mode names match case-insensitively: Program 0, Tv 1, Av 2, Manual 3,
                        // Bulb 4; any other name falls through to 0, the same as Program.
                        if (string.Compare(s, "Program", true) == 0)
                            val = 0;
                        else if (string.Compare(s, "Tv", true) == 0)
                            val = 1;
                        else if (string.Compare(s, "Av", true) == 0)
                            val = 2;
                        else if (string.Compare(s, "Manual", true) == 0)
                            val = 3;
                        else if (string.Compare(s, "Bulb", true) == 0)
                            val = 4;
                        else
                        {
                            val = 0;
                        }
                        break;
                    case Kind.AV:
                        val = 16;
                        // Text ending in "_1_2" has that suffix removed before parsing; Replace
                        // removes every occurrence, not only the trailing one.
                        if (s.EndsWith("_1_2"))
                            s = s.Replace("_1_2", "");
                        // After stripping "/" and "f" and turning underscores into dots, "f5.6"
                        // becomes 5.6 and "f5_6" also becomes 5.6.
                        s = s.Replace("/", "");
                        s = s.Replace("f", "");
                        s = s.Replace('_', '.');
                        try
                        {
                            val = Double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        catch
                        {
                        }
                        break;
                    case Kind.ISO:
                        val = 100;
                        // "ISO_400" and "400" both give 400; text that is still not a number keeps
                        // the fallback of 100.
                        s = s.Replace("ISO_", "");
                        try
                        {
                            val = Double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        catch
                        {
                        }
                        break;
                    case Kind.TV:
                        val = 1.0 / 100;
                        if (s.EndsWith("_1_2"))
                            s = s.Replace("_1_2", "");
                        // "bulb" in any case maps to 9999 so it sorts above every timed shutter
                        // value.
                        if (string.Compare(s, "bulb", true) == 0)
                            val = 9999;
                        else
                        {
                            // After dropping "T", the first marker found picks the format: "0s3"
                            // or 0"3 become 0.3, a plain decimal is parsed directly, and "1_250"
                            // or "1/250" are split once and divided to give 0.004.
                            s = s.Replace("T", "");
                            if (s.Contains("s"))
                            {
                                s = s.Replace('s', '.');
                                try
                                {
                                    val = Double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
                                }
                                catch
                                {
                                }
                            }
                            else if (s.Contains("\""))
                            {
                                s = s.Replace('"', '.');
                                try
                                {
                                    val = Double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
                                }
                                catch
                                {
                                }
                            }
                            else if (s.Contains("."))
                            {
                                try
                                {
                                    val = Double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
                                }
                                catch
                                {
                                }
                            }
                            else if (s.Contains("_"))
                            {
                                String[] sva = s.Split(new char[] { '_' }, 2);
                                try
                                {
                                    // Splitting with a limit of 2 keeps anything after the first
                                    // separator in the denominator, so extra separators make the
                                    // parse fail and the fallback remains.
                                    val = Double.Parse(sva[0], System.Globalization.CultureInfo.InvariantCulture) / Double.Parse(sva[1], System.Globalization.CultureInfo.InvariantCulture);
                                }
                                catch
                                {
                                }
                            }
                            else if (s.Contains("/"))
                            {
                                String[] sva = s.Split(new char[] { '/' }, 2);
                                try
                                {
                                    val = Double.Parse(sva[0], System.Globalization.CultureInfo.InvariantCulture) / Double.Parse(sva[1], System.Globalization.CultureInfo.InvariantCulture);
                                }
                                catch
                                {
                                }
                            }
                        }
                        break;
                    case Kind.LUMINANCE:
                    // LUMINANCE, COLORTEMP and SIMLUM all share this plain invariant-culture
                    // number parse with a fallback of 128.
                    default:
                        val = 128;
                        try
                        {
                            val = Double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        catch
                        {
                        }
                        break;
                }
                return val;
            }

            /// <summary>
            /// Keeps the text as the label and derives the value through ValueOf using the kind of
            /// the series the point belongs to.
            /// </summary>
            public Setting(int t, string s, Kind k)
            {
                xv = t;
                txt = s;
                v = ValueOf(s, k);
            }
            #endregion
        }
        #endregion

        #region Script Series Class
        /// <summary>
        /// Class to encapsulate a time-series control-seqn for Time-Lapse photography.
        /// </summary>
        public class Series
        {
            #region Series Fields

            /// <summary>
            /// Describes what this series is.
            /// </summary>
            private string nm;

            /// <summary>
            /// Chooses how LookupValue computes the position: the exposure number for STEPS, or
            /// elapsed seconds for SECONDS.
            /// </summary>
            private TimeBasis bs;

            /// <summary>
            /// Holds Setting objects in ascending position order; LookupValue casts each element to
            /// Setting, so anything else stored here would fail there.
            /// </summary>
            private ArrayList d;

            /// <summary>
            /// When set, LookupValue blends between the point at or before the position and the
            /// next point instead of holding the earlier value.
            /// </summary>
            private bool ip;

            /// <summary>
            /// Number of laps for which positions wrap around to the start of the curve; 0 turns
            /// wrapping off.
            /// </summary>
            private int rc;

            /// <summary>
            /// When set, interpolation runs on base-2 logarithms, giving a geometric rather than
            /// arithmetic blend.
            /// </summary>
            private bool lg;

            /// <summary>
            /// With the SECONDS basis, selects elapsed time since the time-lapse start instead of
            /// time of day since midnight.
            /// </summary>
            private bool tr;

            private Kind kd;

            /// <summary>
            /// Whether the curve should be followed; it is combined with a non-empty point list in
            /// Follow.
            /// </summary>
            private bool en;
            #endregion

            #region Series Properties
            public string Name
            {
                get
                {
                    return nm;
                }
                set
                {
                    nm = value;
                }
            }

            public TimeBasis Basis
            {
                get
                {
                    return bs;
                }
                set
                {
                    bs = value;
                }
            }

            public int Count
            {
                get
                {
                    return d.Count;
                }
            }

            public bool Enabled
            {
                get
                {
                    return en;
                }
                set
                {
                    en = value;
                }
            }

            public bool Empty
            {
                get
                {
                    return d.Count <= 0;
                }
            }

            public bool Follow
            {
                get
                {
                    // A curve is followed only if it is enabled and has at least one point, which
                    // is also what LookupValue needs to do any work.
                    return Enabled && !Empty;
                }
            }

            public bool Interpolate
            {
                get
                {
                    return ip;
                }
                set
                {
                    ip = value;
                }
            }

            public bool Logarithmic
            {
                get
                {
                    return lg;
                }
                set
                {
                    lg = value;
                }
            }

            public Kind Param
            {
                get
                {
                    return kd;
                }
                set
                {
                    kd = value;
                }
            }

            /// <summary>
            /// Exposes the live list, not a copy, so callers that add points change the series
            /// directly, as the Script constructor does.
            /// </summary>
            public ArrayList Point
            {
                get
                {
                    return d;
                }
                set
                {
                    d = value;
                }
            }

            public int RepeatCount
            {
                get
                {
                    return rc;
                }
                set
                {
                    rc = value;
                }
            }

            public bool TimeIsRelativeToStart
            {
                get
                {
                    return tr;
                }
                set
                {
                    tr = value;
                }
            }
            #endregion

            #region Series Methods, et al.
            /// <summary>
            /// Defaults give an empty, disabled, step-based curve with no interpolation and a
            /// repeat count of 1; the kind is left as AEMODE.
            /// </summary>
            public Series()
            {
                bs = TimeBasis.STEPS;
                d = new ArrayList();
                ip = false;
                rc = 1;
                lg = false;
                tr = false;
                en = false;
                nm = "";
            }
            #endregion
        }
        #endregion

        #region Script Fields

        /// <summary>
        /// Current step counter exposed through Step; the constructor resets it to 0.
        /// </summary>
        int stp = 0;

        public int Step
        {
            get
            {
                return stp;
            }
            set
            {
                this.stp = value;
            }
        }

        #endregion

        #region Script Properties

        public Series AESeries;
        public Series AvSeries;
        public Series TvSeries;
        public Series ISOSeries;
        public Series LuminanceSeries;
        public Series SimSceneLum;
        public Series SimImageLum;
        #endregion

        #region Script Constructors and Methods
        public Script()
        {
            // Builds a demonstration script in which only the luminance curve is enabled; every
            // other curve has points but is off, and all repeat counts are 0 so no curve wraps.
            Name = "test";
            stp = 0;

            AESeries = new Series();
            AESeries.Enabled = false;
            AESeries.Param = Kind.AEMODE;
            AESeries.Basis = TimeBasis.STEPS;
            AESeries.Interpolate = false;
            AESeries.Logarithmic = false;
            AESeries.RepeatCount = 0;
            AESeries.Point.Add(new Setting(0, "Program", AESeries.Param));
            AESeries.Point.Add(new Setting(1, "Manual", AESeries.Param));

            AvSeries = new Series();
            AvSeries.Enabled = false;
            AvSeries.Param = Kind.AV;
            AvSeries.Basis = TimeBasis.STEPS;
            AvSeries.Interpolate = false;
            AvSeries.Logarithmic = true;
            AvSeries.RepeatCount = 0;
            // Each aperture point takes t and then advances it by 7, so the 13 stops from f5.6 to
            // f22 sit at positions 0, 7, 14 up to 84.
            int t = 0;
            AvSeries.Point.Add(new Setting(t++, "f5.6", AvSeries.Param));
            t += 6;
            AvSeries.Point.Add(new Setting(t++, "f6.3", AvSeries.Param));
            t += 6;
            AvSeries.Point.Add(new Setting(t++, "f7.1", AvSeries.Param));
            t += 6;
            AvSeries.Point.Add(new Setting(t++, "f8", AvSeries.Param));
            t += 6;
            AvSeries.Point.Add(new Setting(t++, "f9", AvSeries.Param));
            t += 6;
            AvSeries.Point.Add(new Setting(t++, "f10", AvSeries.Param));
            t += 6;
            AvSeries.Point.Add(new Setting(t++, "f11", AvSeries.Param));
            t += 6;
            AvSeries.Point.Add(new Setting(t++, "f13", AvSeries.Param));
            t += 6;
            AvSeries.Point.Add(new Setting(t++, "f14", AvSeries.Param));
            t += 6;
            AvSeries.Point.Add(new Setting(t++, "f16", AvSeries.Param));
            t += 6;
            AvSeries.Point.Add(new Setting(t++, "f18", AvSeries.Param));
            t += 6;
            AvSeries.Point.Add(new Setting(t++, "f20", AvSeries.Param));
            t += 6;
            AvSeries.Point.Add(new Setting(t++, "f22", AvSeries.Param));
            t += 6;

            TvSeries = new Series();
            TvSeries.Enabled = false;
            TvSeries.Param = Kind.TV;
            TvSeries.Basis = TimeBasis.STEPS;
            TvSeries.Interpolate = false;
            TvSeries.Logarithmic = true;
            TvSeries.RepeatCount = 0;
            t = 0;
            // Shutter labels like "1/2" go through the slash branch of ValueOf, giving values 0.5,
            // 0.25 and 0.125 at steps 0 to 2.
            TvSeries.Point.Add(new Setting(t++, "1/2", TvSeries.Param));
            TvSeries.Point.Add(new Setting(t++, "1/4", TvSeries.Param));
            TvSeries.Point.Add(new Setting(t++, "1/8", TvSeries.Param));

            ISOSeries = new Series();
            ISOSeries.Enabled = false;
            ISOSeries.Param = Kind.ISO;
            ISOSeries.Basis = TimeBasis.STEPS;
            ISOSeries.Interpolate = false;
            ISOSeries.Logarithmic = true;
            ISOSeries.RepeatCount = 0;
            t = 0;
            ISOSeries.Point.Add(new Setting(t++, "100", ISOSeries.Param));
            ISOSeries.Point.Add(new Setting(t++, "200", ISOSeries.Param));
            ISOSeries.Point.Add(new Setting(t++, "400", ISOSeries.Param));
            ISOSeries.Point.Add(new Setting(t++, "450", ISOSeries.Param));
            ISOSeries.Point.Add(new Setting(t++, "600", ISOSeries.Param));
            ISOSeries.Point.Add(new Setting(t++, "800", ISOSeries.Param));
            ISOSeries.Point.Add(new Setting(t++, "1000", ISOSeries.Param));
            ISOSeries.Point.Add(new Setting(t++, "1250", ISOSeries.Param));

            LuminanceSeries = new Series();
            // The only curve enabled by default: a single point at 128 from second 0 relative to
            // the start, so lookups always return 128.
            LuminanceSeries.Enabled = true;
            LuminanceSeries.Param = Kind.LUMINANCE;
            LuminanceSeries.Basis = TimeBasis.SECONDS;
            LuminanceSeries.TimeIsRelativeToStart = true;
            LuminanceSeries.Interpolate = false;
            LuminanceSeries.Logarithmic = false;
            LuminanceSeries.RepeatCount = 0;
            LuminanceSeries.Point.Add(new Setting(0, "", 128));

            SimSceneLum = new Series();
            SimSceneLum.Enabled = false;
            SimSceneLum.Param = Kind.SIMLUM;
            SimSceneLum.Basis = TimeBasis.STEPS;
            // Both simulated curves interpolate linearly between their points on the step axis.
            SimSceneLum.Interpolate = true;
            SimSceneLum.Logarithmic = false;
            SimSceneLum.RepeatCount = 0;
            t = 0;
            SimSceneLum.Point.Add(new Setting(0, "", 2.181));
            SimSceneLum.Point.Add(new Setting(10, "", 0.680066628));
            SimSceneLum.Point.Add(new Setting(20, "", 0.109112776));
            SimSceneLum.Point.Add(new Setting(30, "", 0.010928928));
            SimSceneLum.Point.Add(new Setting(40, "", 0.001190117));
            SimSceneLum.Point.Add(new Setting(50, "", 0.000218187));

            SimImageLum = new Series();
            SimImageLum.Enabled = false;
            SimImageLum.Param = Kind.SIMLUM;
            SimImageLum.Basis = TimeBasis.STEPS;
            SimImageLum.Interpolate = true;
            SimImageLum.Logarithmic = false;
            SimImageLum.RepeatCount = 0;
            t = 0;
            SimImageLum.Point.Add(new Setting(0, "", 100));
            SimImageLum.Point.Add(new Setting(100, "", 100));
        }

        /// <summary>
        /// Reads every line and splits it on commas with no quote handling; any exception ends the
        /// read and returns the lines gathered so far, so a missing file gives an empty list.
        /// </summary>
        private List<String[]> ReadFile(String filePath)
        {
            List<String[]> valueList = new List<String[]>();
            try
            {
                using (StreamReader reader = new StreamReader(filePath))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        String[] fields = line.Split(',');
                        valueList.Add(fields);
                    }
                }
            }
            catch (Exception)
            {
            }

            return valueList;
        }

        public bool ReadSeries(String filePath)
        {
            bool r = false;
            List<String[]> valueList = ReadFile(filePath);
            // A header line plus at least one data line is required; anything shorter returns
            // false without touching the script.
            if (valueList.Count <= 1)
                return false;

            String[] h = valueList[0];
            Series s = new Series();
            // The first header column chooses the time basis case-insensitively, either "Step" or
            // "Seconds"; any other header rejects the whole file.
            if (string.Compare(h[0], "Step", true) == 0)
                s.Basis = TimeBasis.STEPS;
            else if (string.Compare(h[0], "Seconds", true) == 0)
                s.Basis = TimeBasis.SECONDS;
            else
                return false;

            // Only a second header column of "SceneLuminance" attaches the new series to
            // SimSceneLum and makes the method return true. The series is assigned before the rows
            // are read, so points added below appear in SimSceneLum; with any other header the
            // series is filled and then dropped.
            if (string.Compare(h[1], "SceneLuminance", true) == 0)
            {
                s.Param = Kind.SIMLUM;
                s.Interpolate = false;
                s.Logarithmic = false;
                s.RepeatCount = 0;
                this.SimSceneLum = s;
                r = true;
            }

            for (int i = 1; i < valueList.Count; i++)
            {
                String[] fields = valueList[i];
                try
                {
                    // Each row's first field is parsed as a number and truncated to an int
                    // position, e.g. "12.9" becomes 12, and the second field becomes the label and
                    // value through ValueOf. Rows with too few fields or an unparsable position
                    // are skipped.
                    s.Point.Add(new Setting((int)Double.Parse(fields[0], System.Globalization.CultureInfo.InvariantCulture), fields[1], s.Param));
                }
                catch
                {
                }
            }
            return r;
        }

        /// <summary>
        /// Finds the value that applies given the step number
        /// </summary>
        /// <returns>the value to use</returns>
        public double LookupValue(App.Events.Commands.CameraSession camera, Series curveSplines, int exposureNumber, DateTime timelapseStart, DateTime timeOfDay, StatusCodes.CameraLUM cam, bool autoUpdate)
        {
            // Returns 0.0 when the curve is null or has no points, and no camera call is made in
            // that case.
            double value = 0.0;
            if ((curveSplines != null) && (curveSplines.Point.Count > 0))
            {
                int x;
                switch (curveSplines.Basis)
                {
                    case TimeBasis.SECONDS:
                        TimeSpan timeSpanSinceStart;
                        if (curveSplines.TimeIsRelativeToStart)
                        {
                            // Relative time is whole seconds since the time-lapse start; absolute
                            // time is seconds since midnight of timeOfDay, so a curve can follow
                            // the clock.
                            timeSpanSinceStart = timeOfDay - timelapseStart;
                        }
                        else
                        {
                            timeSpanSinceStart = timeOfDay.TimeOfDay;    // just the time as elapsed relative to midnight
                        }
                        // The cast truncates toward zero, so 59.9 seconds counts as position 59.
                        x = (int)timeSpanSinceStart.TotalSeconds;
                        break;
                    case TimeBasis.STEPS:
                    default:
                        x = exposureNumber;
                        break;
                }
                int ndx = 0;
                int maxNdx = curveSplines.Point.Count - 1;
                if (maxNdx > 0)
                {
                    int xmax = ((Setting)(curveSplines.Point[maxNdx])).Position;
                    // Wrapping applies only to step curves and to start-relative second curves,
                    // since time of day already repeats daily. Example: last position 50 and
                    // RepeatCount 2 give a period of 51, so x=70 is lap 1 and wraps to 19, while
                    // x=120 is lap 2 and stays 120, landing on the last point.
                    if ((curveSplines.RepeatCount > 0) && ((curveSplines.Basis == TimeBasis.STEPS) || ((curveSplines.Basis == TimeBasis.SECONDS) && curveSplines.TimeIsRelativeToStart)))
                    {
                        int lap = x / (xmax+1);
                        if (lap < curveSplines.RepeatCount)
                            x = x % (xmax + 1);
                    }
                    
                    // Advances while the next point's position is not above x, ending on the last
                    // point at or before x; if x lies before the first point it stays on index 0.
                    // This search only works when positions ascend.
                    while ((ndx < maxNdx) && !(((Setting)(curveSplines.Point[ndx + 1])).Position > x))
                        ndx++;
                    ndx = Math.Min(ndx,maxNdx);
                }

                // Works on a copy so the interpolated value never overwrites the stored point.
                Setting s = (Setting)(((Setting)((curveSplines.Point[ndx]))).Clone());
                #region CameraControls
                String v = s.Label;
                // No interpolation happens on the last point, so past the end of the curve the
                // final value is held.
                if (curveSplines.Interpolate && (ndx < maxNdx))
                {
                    Setting a = (Setting)(curveSplines.Point[ndx]);
                    Setting b = (Setting)(curveSplines.Point[ndx + 1]);
                    double dx = b.Position - a.Position;
                    double x0 = x - a.Position;
                    // wb is the fraction of the way from a to b; e.g. a at 10 with 0.68 and b at
                    // 20 with 0.109, and x=15, give wb=0.5 and a linear result of 0.3945.
                    double wb = x0 / dx;
                    if (curveSplines.Logarithmic)
                    {
                        // Blending base-2 logs and raising 2 to the result gives a geometric mean,
                        // e.g. values 2 and 8 at wb=0.5 give 4 rather than 5; the values must be
                        // positive for the logs to be defined.
                        double lya = Math.Log(a.Value,2);
                        double lyb = Math.Log(b.Value,2);
                        double ywa = (1.0 - wb) * lya;
                        double ywb = (wb) * lyb;
                        double lyx = ywa + ywb;
                        s.Value = Math.Pow(2,lyx);
                    }
                    else
                    {
                        double ywa = (1.0 - wb) * a.Value;
                        double ywb = (wb) * b.Value;
                        s.Value = ywa + ywb;
                    }
                }
                // Camera updates only happen when a camera object is supplied and autoUpdate is
                // set; the returned number is the same either way.
                if ((cam != null) && autoUpdate)
                {
                    if (curveSplines.Param != Kind.AEMODE)
                    {
                        // For every kind except AE mode the computed value is turned into a camera
                        // value string by SomeNearestCameraValueToThis; AE mode keeps the point's
                        // label as the string.
                        v = cam.SomeNearestCameraValueToThis(curveSplines.Param, s.Value);
                    }
                    // The setting is only sent when the string differs, ignoring case, from what
                    // the camera reports now, which avoids writing the same value on every
                    // exposure.
                    if (string.Compare(v, cam.GetCurrentValueString(curveSplines.Param), true) != 0)
                        cam.SetCameraValue(curveSplines.Param, v);
                }
                #endregion CameraControls
                // Returns the interpolated or stored number, not the string sent to the camera.
                value = s.Value;
            }
            return value;
        }

        #endregion
    }
}
