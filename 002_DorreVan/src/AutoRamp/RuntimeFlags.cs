using System;
using System.Text;
using App.Events.Commands;
using GBOptions;
using TordeVex;

namespace AutoRamp
{
    /// <summary>
    /// The auto-ramp's state while the program runs, shared by its panels, and the check of its settings for conflicts.
    /// </summary>
    public static class RuntimeFlags
    {
        /// <summary>The panels show their debugging figures.</summary>
        public static bool gbdebug = false;

        /// <summary>The dolly panel counts the next program for a 24p movie.</summary>
        public static bool nextIs24p = false;

        /// <summary>The value the auto-ramp is ramping, and whether it is ramping one.</summary>
        public static double K = 0;
        public static bool bmm = false;

        /// <summary>Slaves count the program in steps (else in seconds); the AE mode is switched by a program or the registry.</summary>
        public static bool CountInSteps = true, RunAEModeProgram, SetAEModeRegistry;

        /// <summary>The NDEV reference duration in seconds: ND filters go on or off when Tv crosses it.</summary>
        public static double Y = 1.0;

        /// <summary>The camera's longest timed exposure; longer ones are bulb exposures.</summary>
        private const double LongestTimedTv = 30.0;

        /// <summary>
        /// Where the sun goes no lower at night than the ramper's lowest sun angle, the ramp could never reach night:
        /// there the lowest angle the ramper's sun angles may be set to is raised to the lowest the sun reaches around the next program.
        /// </summary>
        public static void CalculateDawnMaximumSunAnglePerLatitude(Project project, Options options)
        {
            CamLocation location = options.camLocationOpts.CurrentLocation;
            DateTime start = project.Program.NextStartTime(location, project.Capture.timelapseInterval);
            double lowest = 90;
            for (int minutes = 0; minutes < 24 * 60; minutes += 10)
                lowest = Math.Min(lowest, location.SunElevationAngle(start.AddMinutes(minutes)));
            double floor = Math.Max(new AutoRampOptions().RamperMinSunAngle, Math.Floor(lowest));
            options.autorampOpts.RamperMinSunAngle = Math.Min(floor, options.autorampOpts.RamperMaxSunAngle - 1);
        }

        /// <summary>
        /// The conflicts between the auto-ramp's settings, one a line, naming the setting as the AutoRamp panel labels it
        /// ("Max" is the column used at sunset, "Min" the one used at sunrise); empty when there are none.
        /// </summary>
        public static string Conflicts(CameraSession camera, Project project, Options options)
        {
            TalmeVio.CameraShutter.AutoRamp r = camera.shutter.AutoRamper;
            StringBuilder m = new StringBuilder();
            if (r.UseAvReciprocity)
            {
                CheckRange(m, "Adjust Av between", r.MinAv, r.MaxAv);
                CheckRange(m, "Shift Av at Tv", r.MinAvReciprocity, r.MaxAvReciprocity);
                if (project.Ramper.RampAv)
                    m.AppendLine("Can't check both 'AutoRamp: Adjust Av between' and 'Ramper: Ramp Av f-stops'");
            }
            if (r.UseISOReciprocity)
            {
                CheckRange(m, "Adjust ISO between", r.MinISO, r.MaxISO);
                CheckRange(m, "Shift ISO at Tv", r.MinISOReciprocity, r.MaxISOReciprocity);
            }
            CheckRange(m, "Tv range", r.MinTv, r.MaxTv);
            if (r.MinimumBulbTime > LongestTimedTv)
                m.AppendLine(string.Format("'Switch to bulb @' {0:n1} sec is longer than the camera's longest timed Tv, {1} sec", r.MinimumBulbTime, LongestTimedTv));
            if (r.UseHDR)
            {
                // the HDR bracket is made of bulb exposures
                if (r.MinTv < r.MinimumBulbTime)
                    m.AppendLine("For HDR 'Tv range' Min must be at least 'Switch to bulb @'");
                if (r.UseISOReciprocity && r.MaxISOReciprocity < r.MinimumBulbTime)
                    m.AppendLine("For HDR 'Shift ISO at Tv' Max must be at least 'Switch to bulb @'");
            }
            // the Tv and ISO ranges must make up for a filter's stops
            double range = Math.Log(r.MaxTv / r.MinTv, 2) + (r.UseISOReciprocity ? Math.Log(r.MaxISO / r.MinISO, 2) : 0);
            CheckFilter(m, 1, r.UseNDFilterA, r.NDFilterStopsA, range);
            CheckFilter(m, 2, r.UseNDFilterB, r.NDFilterStopsB, range);
            CheckFilter(m, 3, r.UseNDFilterC, r.NDFilterStopsC, range);
            if ((r.UseNDFilterA || r.UseNDFilterB || r.UseNDFilterC) && (Y < r.MinTv || Y > r.MaxTv))
                m.AppendLine(string.Format("NDEV reference duration {0:n1} sec is outside the 'Tv range'", Y));
            if (r.UseSunAngle)
            {
                // the sun is highest near 12:00 where the computer's clock keeps the camera location's time
                CamLocation location = options.camLocationOpts.CurrentLocation;
                DateTime noon = location.RiseOrSet(DateTime.Today, true);
                noon = noon.AddTicks((location.RiseOrSet(DateTime.Today, false) - noon).Ticks / 2);
                if (Math.Abs(noon.TimeOfDay.TotalHours - 12) > 3)
                    m.AppendLine(string.Format("Time Zone of this computer doesn't fit {0}: the sun is highest there at {1:t}", location, noon));
            }
            return m.ToString();
        }

        private static void CheckRange(StringBuilder m, string setting, double low, double high)
        {
            if (high < low)
                m.AppendLine(string.Format("'{0}' Max and '{0}' Min conflict: {1} is above {2}", setting, low, high));
        }

        private static void CheckFilter(StringBuilder m, int filter, bool used, double stops, double range)
        {
            if (used && (stops <= 0 || stops > range))
                m.AppendLine(string.Format("NDFilter {0}: {1:n1} stops don't fit the Tv and ISO ranges", filter, stops));
        }
    }
}
