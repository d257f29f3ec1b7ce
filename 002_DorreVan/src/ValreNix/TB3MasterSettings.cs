using System;

namespace ValreNix
{
    /// <summary>
    /// The move a TB3 head runs as master: interval, shots, ramps, lead-in and -out, and the three
    /// points of each of its three motors.
    /// </summary>
    [Serializable()]
    public class TB3MasterSettings : ICloneable
    {
        public double TB3_Interval = 5.0, TB3_StaticTime = 0.5;
        public int TB3_MovingShots = 300, TB3_ShotsFired, TB3_Ramp, TB3_LeadIn, TB3_LeadOut;
        public bool TB3_3PointMove, TB3_ReverseOrder, TB3_ZEngaged;
        public TB3AxisSettings[] Axis = { new TB3AxisSettings(), new TB3AxisSettings(), new TB3AxisSettings() };

        /// <summary>
        /// One motor's positions at the move's start, middle and end.
        /// </summary>
        [Serializable()]
        public class TB3AxisSettings
        {
            public double[] Motor_pt = new double[3];
        }

        public object Clone()
        {
            TB3MasterSettings settings = (TB3MasterSettings)MemberwiseClone();
            settings.Axis = new TB3AxisSettings[Axis.Length];
            for (int i = 0; i < Axis.Length; i++)
                settings.Axis[i] = new TB3AxisSettings { Motor_pt = (double[])Axis[i].Motor_pt.Clone() };
            return settings;
        }
    }
}
