/*
 * Holds a serializable set of dolly options: an on/off flag, a step count limit, a per-step
 * distance and a travel limit. The constructor sets their defaults and stamps the instance with
 * the static MajorVersion and MinorVersion, and Clone returns a shallow copy made by
 * MemberwiseClone.
 */
using GBOptions;

using System;

namespace TordeVex
{
    [Serializable()]
    public class MX2DollySettings : ICloneable
    {
        public int majorVersion;
        public int minorVersion;

        private bool active;
        private int stepCountLimit;
        private double travelLimit;
        private double stepDistance;

        public MX2DollySettings()
        {
            majorVersion = MX2DollySettings.MajorVersion;
            minorVersion = MX2DollySettings.MinorVersion;
            active = false;
            stepCountLimit = 150;
            stepDistance = 0.10;
            travelLimit = 56;
        }

        public static int MajorVersion = 1;
        public static int MinorVersion = 0;
        
        public bool Active { get => active; set => active = value; }
        public int StepCountLimit { get => stepCountLimit; set => stepCountLimit = value; }
        public double StepDistance { get => stepDistance; set => stepDistance = value; }
        public double TravelLimit { get => travelLimit; set => travelLimit = value; }

        /// <summary>
        /// All fields are bool, int or double values, so the memberwise copy returned here shares
        /// no state with the original.
        /// </summary>
        public object Clone()
        {
            MX2DollySettings myClone = new MX2DollySettings();
            myClone = (MX2DollySettings)(this.MemberwiseClone());
            return (myClone);
        }
    }
}
