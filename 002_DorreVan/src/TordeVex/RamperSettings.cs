/*
 * Holds the parameters for automatic exposure ramping between day and night. These cover sun-angle
 * ranges over which luminance, interval, colour temperature and aperture move between day and
 * night values, F-stop and ISO scripts, ND filter limits, and minimum idle and download times.
 * Scene EV values carry text descriptions that their property setters keep current through
 * DescribeEV. The descriptions are not serialized, but they are rebuilt whenever a value is
 * assigned, including when a serializer sets the property. A parallel set of simulation values is
 * stored apart from the live ones, and ToString and ToStringPlan give one-line summaries.
 */
using System;
using System.Text;

using TalmeVio;

namespace TordeVex
{
    [Serializable()]
    public class RamperSettings : ICloneable
    {
        /// <summary>
        /// The constructor copies these static values into the instance fields, so a stored copy
        /// records the version it was created with.
        /// </summary>
        public static int MajorVersion = 1, MinorVersion = 0;
        public int majorVersion, minorVersion;
        // Luminance variables
        public double RamperMaxDeltaStop, RamperSensitivity, RamperSunFactor, RamperMinSunAngleForAv, RamperMaxSunAngleForAv;
        private double twilightSensitivity;
        public bool RamperUseFStopCorrection
        {
            get { return ramperUseFStopCorrection; }
            set { ramperUseFStopCorrection = value; }
        }
        private bool ramperUseFStopCorrection;
        public CameraLens Lens;
        public bool AllowLensCalibration;
        public bool FollowFStopScript, AdjustISODuringFStopScript;
        public int StepsEach;
        public string FStopScript;
        public bool FollowISOStopScript;
        public string ISOStopScript;
        public bool ReduceNightLuminance;
        public double NightLuminancePercent;
        // Timelapse interval variables
        public bool RampInterval;
        public double DayTimelapseInterval, NightTimelapseInterval, RamperLuminanceMinSunAngle, RamperIntervalMinSunAngle, RamperColorTempMinSunAngle, RamperLuminanceMaxSunAngle, RamperIntervalMaxSunAngle, RamperColorTempMaxSunAngle;
        // Color temperature variables
        public bool RampColorTemp;
        public uint DayColorTemp, NightColorTemp;
        public bool RampAv;
        public double DayAv, NightAv, RamperAvMinSunAngle, RamperAvMaxSunAngle;
        // Minimum intervals
        public bool EnsureMinimumIdleTime;
        public double MinimumIdleTimeSeconds;
        public bool EnsureMinimumDownloadTime;
        public double MinimumDownloadTimeSeconds;
        // Script date variables
        private double sceneEVDaylight, sceneEVNight;
        [System.Xml.Serialization.XmlIgnore()]
        public string SceneEVDaylightDescription;
        [System.Xml.Serialization.XmlIgnore()]
        public string SceneEVNightDescription;
        public double ScriptEVSpeed, ScriptEVCenter, ScriptEVPeriod;
        public bool AddRemoveNDFilters;
        [System.Xml.Serialization.XmlIgnore()]
        public bool TestISOCalibration;
        /// <summary>
        /// These six fields get their defaults where they are declared, before the constructor body
        /// runs. The constructor does not touch them.
        /// </summary>
        public double MaxISOReciprocityWithNoNDFilter = 24.0;
        public double MaxISOReciprocityWithLargeNDFilter = 4.0;
        public double LargeNDFilterThreshold = 4.5;
        public bool UseLargeNDFilterThreshold = false;
        public double FEVReferenceDuration = 1.0;
        public double FEVAlertStops = 1.0;
        public double TwilightSensitivity { get { return twilightSensitivity; } set { twilightSensitivity = value; } }

        /// <summary>
        /// Example: 2.0 falls in 1.5 ≤ n &lt; 2.5 and is described as Overcast, the constructor
        /// default.
        /// </summary>
        public double SceneEVDaylight { get { return sceneEVDaylight; } set { sceneEVDaylight = value; SceneEVDaylightDescription = DescribeEV(sceneEVDaylight); } }

        /// <summary>
        /// The night default, 20.0, is at or above 12 and gives Dark night.
        /// </summary>
        public double SceneEVNight { get { return sceneEVNight; } set { sceneEVNight = value; SceneEVNightDescription = DescribeEV(sceneEVNight); } }

        /// <summary>
        /// Maps an EV value to a label by ascending thresholds. From -0.5 to 4.5 the bands are one
        /// unit wide and centred on whole numbers; wider bands follow, with 4.5 to below 8 as
        /// Twilight and 8 to below 12 as Night clouds. Each boundary belongs to the higher band, so
        /// exactly 0.5 gives Thin clouds.
        /// </summary>
        private string DescribeEV(double n)
        {
            if (n < -0.5)
                return "Bright day";
            else if (n < 0.5)
                return "Sunny";
            else if (n < 1.5)
                return "Thin clouds";
            else if (n < 2.5)
                return "Overcast";
            else if (n < 3.5)
                return "Heavy overcast";
            else if (n < 4.5)
                return "Sunset";
            else if (n < 8)
                return "Twilight";
            else if (n < 12)
                return "Night clouds";
            else
                return "Dark night";
        }

        /// <summary>
        /// The simulation properties are plain stored values with no description update, unlike the
        /// live scene EV properties.
        /// </summary>
        public double SceneEVDaylightSimulation { get { return sceneEVDaylightSimulation; } set { sceneEVDaylightSimulation = value; } }

        public double SceneEVNightSimulation { get { return sceneEVNightSimulation; } set { sceneEVNightSimulation = value; } }

        public double ScriptEVCenterSimulation { get { return scriptEVCenterSimulation; } set { scriptEVCenterSimulation = value; } }

        public double ScriptEVPeriodSimulation { get { return scriptEVPeriodSimulation; } set { scriptEVPeriodSimulation = value; } }

        public double ScriptEVSpeedSimulation { get { return scriptEVSpeedSimulation; } set { scriptEVSpeedSimulation = value; } }
        private double sceneEVDaylightSimulation, sceneEVNightSimulation, scriptEVSpeedSimulation, scriptEVCenterSimulation, scriptEVPeriodSimulation;

        /// <summary>
        /// SceneEVDaylight and SceneEVNight are assigned through their properties so their
        /// descriptions are filled. Sun-angle ranges are pairs of minimum and maximum elevation in
        /// degrees, for example luminance from -10 to 0.
        /// </summary>
        public RamperSettings()
        {
            majorVersion = MajorVersion; minorVersion = MinorVersion;
            RamperMaxDeltaStop = 1.0;
            RamperSensitivity = 0.1;
            RamperSunFactor = 1.1;
            RamperMinSunAngleForAv = -90.0;
            RamperMaxSunAngleForAv = 90.0;
            RamperLuminanceMinSunAngle = -10.0;
            RamperIntervalMinSunAngle = -4.0;
            RamperColorTempMinSunAngle = -8.0;
            RamperLuminanceMaxSunAngle = 0.0;
            RamperIntervalMaxSunAngle = 0.0;
            RamperColorTempMaxSunAngle = -4.0;
            ramperUseFStopCorrection = false;
            // Each new instance gets its own CameraLens, but Clone shares it.
            Lens = new CameraLens();
            AllowLensCalibration = false;
            FollowFStopScript = false;
            AdjustISODuringFStopScript = true;
            StepsEach = 20;
            FStopScript = "";
            ReduceNightLuminance = true;
            NightLuminancePercent = 70.0;

            RampInterval = false;
            DayTimelapseInterval = 10;
            NightTimelapseInterval = 32;

            RampColorTemp = false;
            DayColorTemp = 5000;
            NightColorTemp = 3000;

            EnsureMinimumIdleTime = false;
            MinimumIdleTimeSeconds = 1.0;
            EnsureMinimumDownloadTime = true;
            MinimumDownloadTimeSeconds = 2.0;

            SceneEVDaylight = 2.0;
            SceneEVNight = 20.0;
            ScriptEVSpeed = 1.0;
            ScriptEVCenter = 0.0;
            ScriptEVPeriod = 30.0;

            SceneEVDaylightSimulation = 2.0;
            SceneEVNightSimulation = 20.0;
            ScriptEVSpeedSimulation = 1.0;
            ScriptEVCenterSimulation = 0.0;
            ScriptEVPeriodSimulation = 30.0;

            twilightSensitivity = 0.1;
            AddRemoveNDFilters = true;

            FollowISOStopScript = false;
            ISOStopScript = "";
            TestISOCalibration = false;

            RampAv = false;
            DayAv = 22.0;
            NightAv = 2.8;
            RamperAvMaxSunAngle = 0.0;
            RamperAvMinSunAngle = -10.0;
        }

        /// <summary>
        /// Shallow copy: Lens is shared with the original, so changes to the lens through either
        /// object show in both. Numbers, flags and strings stay separate.
        /// </summary>
        public object Clone()
        {
            RamperSettings ret = new RamperSettings();
            ret = (RamperSettings)this.MemberwiseClone();

            return ret;
        }

        /// <summary>
        /// Joins labelled segments for the interval, night luminance, colour temperature and
        /// aperture ramps, each with its on/off flag and a max &amp; min sun angle pair to one
        /// decimal. With the defaults it begins AutoRamp: Ramp interval False 10"-&gt;32" @ 0.0°
        /// &amp; -10.0°, and the decimal separator follows the current culture.
        /// </summary>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();

            ret.Append("AutoRamp");
            ret.Append(String.Format(": Ramp interval {0} {1}\"->{2}\"", this.RampInterval, this.DayTimelapseInterval, this.NightTimelapseInterval));
            ret.Append(String.Format(" @ {0:n1}° & {1:n1}°", this.RamperLuminanceMaxSunAngle, this.RamperLuminanceMinSunAngle));
            ret.Append(String.Format(", Min idle time {0} = {1:n1}\"", this.EnsureMinimumIdleTime, this.MinimumIdleTimeSeconds));
            ret.Append(String.Format(": Ramp night luminance {0} to {1}%", this.ReduceNightLuminance, this.NightLuminancePercent));
            ret.Append(String.Format(" @ {0:n1}° & {1:n1}°", this.RamperLuminanceMaxSunAngle, this.RamperLuminanceMinSunAngle));
            ret.Append(String.Format(": Ramp color temp {0} {1}°K->{2}°K", this.RampColorTemp, this.DayColorTemp, this.NightColorTemp));
            ret.Append(String.Format(" @ {0:n1}° & {1:n1}°", this.RamperColorTempMaxSunAngle, this.RamperColorTempMinSunAngle));
            ret.Append(String.Format(": Ramp Av {0} f/{1}->f/{2}", this.RampAv, this.DayAv, this.NightAv));
            ret.Append(String.Format(" @ {0:n1}° & {1:n1}°", this.RamperAvMaxSunAngle, this.RamperAvMinSunAngle));

            return ret.ToString();
        }

        /// <summary>
        /// Lists the luminance tuning values to two decimals. ScriptEVCenter is printed as EVShift
        /// and ScriptEVPeriod as EVSpread.
        /// </summary>
        public string ToStringPlan()
        {
            StringBuilder ret = new StringBuilder();

            ret.Append("AutoRamp");
            ret.Append(String.Format(": Sensitivity {0:n2}, MaxStops {1:n2}, Twilight sensitivity {2:n2}, Twilight factor {3:n2}, DaylightEV {4:n2}, NightEv {5:n2}, EVSpeed {6:n2}, EVShift {7:n2}, EVSpread {8:n2}", this.RamperSensitivity, this.RamperMaxDeltaStop, this.TwilightSensitivity, this.RamperSunFactor, this.SceneEVDaylight, this.SceneEVNight, this.ScriptEVSpeed, this.ScriptEVCenter, this.ScriptEVPeriod));

            return ret.ToString();
        }
    }
}
