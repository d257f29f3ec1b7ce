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

        public ImageRecord(GBTimelapseEOS.SessionHistory.ImageInfo info)
        {
            bvo = info.timeShutterReleaseSent;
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
