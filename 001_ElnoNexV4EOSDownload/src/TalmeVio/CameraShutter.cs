using System;
using App.Events.Commands;

namespace TalmeVio
{
    /// <summary>
    /// What a shutter release does: a single picture, a timed bulb exposure, continuous shooting, the
    /// camera's AEB burst or a custom bracketing sequence; with the limits of the auto-ramp.
    /// </summary>
    [Serializable]
    public class CameraShutter
    {
        /// <summary>The Pro version's release modes are enabled.</summary>
        public static bool proShutterEnabled = false;

        /// <summary>Custom bracketing sequences can be set up.</summary>
        public static bool customShutterEnabled = false;

        public enum ShutterAction
        {
            SingleRelease,
            BulbRelease,
            ContinuousRelease,
            AEBRelease,
            CustomRelease
        }

        /// <summary>
        /// The limits within which exposures are ramped.
        /// </summary>
        [Serializable]
        public class AutoRamp
        {
            public bool Active = false;
            public bool UseHDR = false;
            public bool UseSunAngle = false;
            public double MaxLum = 255.0;
            public double MinAv = 1.0;
            public double MaxAv = 91.0;
            public double MinISO = 100;
            public double MaxISO = 6400;
            public double MinTv = 1.0;
            public double MaxTv = 60.0;
            public double MinimumBulbTime = 0.5;
            public bool UseAvReciprocity = false;
            public double MinAvReciprocity = 1.0;
            public double MaxAvReciprocity = 60.0;
            public bool UseISOReciprocity = false;
            public double MinISOReciprocity = 1.0;
            public double MaxISOReciprocity = 60.0;
            public bool UseNDFilterA = false;
            public bool UseNDFilterB = false;
            public bool UseNDFilterC = false;
            public double NDFilterStopsA = 0;
            public double NDFilterStopsB = 0;
            public double NDFilterStopsC = 0;
        }

        public ShutterAction Action = ShutterAction.SingleRelease;
        public AutoRamp AutoRamper = new AutoRamp();
        public uint BulbDurationMilliseconds = 1000;
        public uint BulbDurationMillisecondsActual = 0;
        public bool UseMX2BulbControl = false;
        public bool UseTB3BulbControl = false;
        public ShutterSequence customShutterSequence = new ShutterSequence();

        /// <summary>
        /// Releases the camera's shutter as the action says.
        /// </summary>
        public void ReleasePress(CameraSession camera)
        {
            switch (Action)
            {
                case ShutterAction.BulbRelease:
                    if (AutoRamper.Active && AutoRamper.UseHDR)
                    {
                        if (!proShutterEnabled)
                            throw new InvalidOperationException("HDR bulb bracketing needs the Pro version");
                        camera.StartBracketing(BulbDurationMilliseconds);
                    }
                    else
                        camera.StartBulbExposure(BulbDurationMilliseconds, UseMX2BulbControl);
                    break;
                case ShutterAction.ContinuousRelease:
                    camera.continuousRunning = true;
                    camera.StartShutter(true);
                    break;
                case ShutterAction.AEBRelease:
                    camera.StartBracket();
                    break;
                case ShutterAction.CustomRelease:
                    if (!proShutterEnabled)
                        throw new InvalidOperationException(string.Format("{0} needs the Pro version", customShutterSequence.Name));
                    camera.StartCustomShutter();
                    break;
                default:
                    camera.shutterController.ReleaseShutterTimelapse(camera);
                    break;
            }
        }
    }
}
