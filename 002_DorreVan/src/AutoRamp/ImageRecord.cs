using System;

namespace AutoRamp
{
    /// <summary>
    /// An image of the auto-ramp's plan or session: when it is taken, the sun's elevation then, its interval and exposure values, and a note.
    /// </summary>
    public class ImageRecord : ICloneable
    {
        /// <summary>Time of the image.</summary>
        public DateTime bvo;
        public double SunElevationAngle;
        public double IntervalSeconds;
        public double SceneEV;
        public double TEV;
        public string Note;
        public string NoteExtra;
        public bool NoteIsUserAction;

        public ImageRecord()
        {
            bvo = DateTime.Now;
        }

        /// <summary>The luminance of a mid-grey (18 %) image, gamma encoded.</summary>
        private static readonly double MidGreyLuminance = 255 * Math.Pow(0.18, 1 / GBTimelapseEOS.SessionHistory.ImageGamma);

        /// <summary>
        /// An image of a log: its exposure's EV at ISO 100 as TEV, and the scene's EV, a stop above it for each stop the
        /// image is brighter than mid-grey (the exposure's, for a raw image).
        /// </summary>
        public ImageRecord(GBTimelapseEOS.SessionHistory.ImageInfo info)
        {
            bvo = info.timeShutterReleaseSent;
            TEV = Math.Log(info.Av * info.Av / info.Tv, 2) - Math.Log(info.ISO / 100, 2);
            SceneEV = info.Luminance > 0 ? TEV + GBTimelapseEOS.SessionHistory.ImageGamma * Math.Log(info.Luminance / MidGreyLuminance, 2) : TEV;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return string.Format("{0:T}: Sun {1:n1}\u00B0, Interval {2:n2} sec, Scene EV {3:n2}, TEV {4:n2}", bvo, SunElevationAngle, IntervalSeconds, SceneEV, TEV);
        }
    }
}
