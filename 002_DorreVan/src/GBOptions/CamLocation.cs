using System;

namespace GBOptions
{
    /// <summary>
    /// The camera's geographic location, and the times of sunrise, sunset and other sun angles there.
    /// </summary>
    [Serializable()]
    public class CamLocation
    {
        // Elevation of the sun's centre at sunrise and sunset: 34' refraction plus 16' semi-diameter
        private const double RiseSetAngle = -0.833;
        private const double Rad = Math.PI / 180.0;
        private static readonly DateTime J2000 = new DateTime(2000, 1, 1, 12, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Name of the place.
        /// </summary>
        public string Name;

        /// <summary>
        /// Latitude in degrees, north positive.
        /// </summary>
        public double Latitude;

        /// <summary>
        /// Longitude in degrees, east positive.
        /// </summary>
        public double Longitude;

        /// <summary>
        /// Creates a location at the default place, the Royal Observatory in Greenwich.
        /// </summary>
        public CamLocation()
        {
            Name = "Greenwich";
            Latitude = 51.4769;
            Longitude = -0.0005;
        }

        /// <summary>
        /// Local time of sunrise (true) or sunset (false) at this place on the date of <paramref name="day"/>.
        /// </summary>
        public DateTime RiseOrSet(DateTime day, bool sunrise)
        {
            DateTime noon = SolarNoonUtc(day);
            DateTime result;
            if (!FindCrossing(noon, RiseSetAngle, TimeSpan.FromSeconds(1), sunrise, out result))
            {
                // Polar night: sunrise and sunset both at solar noon; polar day: at the solar midnights either side of it.
                double hourAngle;
                result = SunElevation(noon, out hourAngle) < RiseSetAngle ? noon : noon.AddHours(sunrise ? -12 : 12);
            }
            return TimeZoneInfo.ConvertTimeFromUtc(result, TimeZoneInfo.Local);
        }

        /// <summary>
        /// Local time of sunrise (true) or sunset (false) at this place on the date of <paramref name="day"/>; same as RiseOrSet.
        /// </summary>
        public DateTime Sunrise(DateTime day, bool sunrise)
        {
            return RiseOrSet(day, sunrise);
        }

        /// <summary>
        /// Local time today at which the sun's elevation equals <paramref name="angle"/> degrees,
        /// while rising (morning) or setting, to within <paramref name="tolerance"/>.
        /// </summary>
        public DateTime TimeAtSunAngle(double angle, TimeSpan tolerance, bool morning)
        {
            DateTime noon = SolarNoonUtc(DateTime.Today);
            DateTime result;
            // If the sun never passes that angle in the morning (or evening) today, the answer is solar noon.
            if (!FindCrossing(noon, angle, tolerance, morning, out result))
                result = noon;
            return TimeZoneInfo.ConvertTimeFromUtc(result, TimeZoneInfo.Local);
        }

        /// <summary>
        /// The sun's elevation in degrees at a local time.
        /// </summary>
        public double SunElevationAngle(DateTime time)
        {
            double hourAngle;
            return SunElevation(time.ToUniversalTime(), out hourAngle);
        }

        /// <summary>
        /// The name and coordinates, e.g. "Greenwich (51.4769 N, 0.0005 W)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1:0.####} {2}, {3:0.####} {4})", Name,
                Math.Abs(Latitude), Latitude < 0 ? "S" : "N",
                Math.Abs(Longitude), Longitude < 0 ? "W" : "E");
        }

        // UTC time of solar noon here on the date of day: start at mean solar noon, then remove the hour angle (15 degrees an hour).
        private DateTime SolarNoonUtc(DateTime day)
        {
            DateTime noon = new DateTime(day.Year, day.Month, day.Day, 12, 0, 0, DateTimeKind.Utc).AddHours(-Longitude / 15.0);
            for (int i = 0; i < 3; i++)
            {
                double hourAngle;
                SunElevation(noon, out hourAngle);
                noon = noon.AddHours(-hourAngle / 15.0);
            }
            return noon;
        }

        // Bisects between solar noon and the solar midnight before it (morning) or after it for the UTC time at which
        // the sun's elevation equals angle; returns false if the elevation does not pass through angle in that half day.
        private bool FindCrossing(DateTime noonUtc, double angle, TimeSpan tolerance, bool morning, out DateTime utc)
        {
            double hourAngle;
            DateTime above = noonUtc;
            DateTime below = noonUtc.AddHours(morning ? -12 : 12);
            utc = noonUtc;
            if (SunElevation(above, out hourAngle) < angle || SunElevation(below, out hourAngle) > angle)
                return false;

            long toleranceTicks = Math.Max(tolerance.Ticks, 1);
            while (Math.Abs((above - below).Ticks) > toleranceTicks)
            {
                DateTime middle = below.AddTicks((above - below).Ticks / 2);
                if (SunElevation(middle, out hourAngle) >= angle)
                    above = middle;
                else
                    below = middle;
            }
            utc = below.AddTicks((above - below).Ticks / 2);
            return true;
        }

        // Sun's elevation in degrees at a UTC time here, and its local hour angle in degrees (-180 to 180, 0 at solar noon).
        // Low-precision solar position (Astronomical Almanac / Meeus), good to about 0.01 degree.
        private double SunElevation(DateTime utc, out double hourAngle)
        {
            double n = (utc - J2000).TotalDays;
            double meanLongitude = 280.460 + 0.9856474 * n;
            double meanAnomaly = (357.528 + 0.9856003 * n) * Rad;
            double eclipticLongitude = (meanLongitude + 1.915 * Math.Sin(meanAnomaly) + 0.020 * Math.Sin(2 * meanAnomaly)) * Rad;
            double obliquity = (23.439 - 0.0000004 * n) * Rad;

            double rightAscension = Math.Atan2(Math.Cos(obliquity) * Math.Sin(eclipticLongitude), Math.Cos(eclipticLongitude)) / Rad;
            double declination = Math.Asin(Math.Sin(obliquity) * Math.Sin(eclipticLongitude));
            double siderealTime = 280.46061837 + 360.98564736629 * n;

            hourAngle = (siderealTime + Longitude - rightAscension) % 360.0;
            if (hourAngle > 180.0)
                hourAngle -= 360.0;
            else if (hourAngle <= -180.0)
                hourAngle += 360.0;

            double latitude = Latitude * Rad;
            return Math.Asin(Math.Sin(latitude) * Math.Sin(declination)
                + Math.Cos(latitude) * Math.Cos(declination) * Math.Cos(hourAngle * Rad)) / Rad;
        }
    }
}
