using System;
using System.Windows.Forms;

namespace b
{
    /// <summary>
    /// The Dolly tab's panel while an MX3 dolly is the master and this program its slave.
    /// </summary>
    public class DeviceManager : UserControl
    {
        public void SetMaxShots(int count, bool inSteps)
        {
            GBOptions.DollyOptions.MX3NotImplemented();
        }

        public void StopSlave()
        {
            GBOptions.DollyOptions.MX3NotImplemented();
        }
    }

    /// <summary>
    /// The Pan/Tilt tab's panel while a TB3 head is the master and this program its slave.
    /// </summary>
    public class ProgressReporter : UserControl
    {
        /// <summary>
        /// A program counted in steps gives the TB3's program its number of shots; the TB3 counts no time.
        /// </summary>
        public void SetMaxShots(int count, bool inSteps)
        {
            if (inSteps)
                App.Capture.MainForm.AppOptions.panTiltOpts.SendShots(count);
        }

        /// <summary>
        /// The TB3's program stops.
        /// </summary>
        public void StopSlave()
        {
            App.Capture.MainForm.AppOptions.panTiltOpts.SendRawCommand("o0 o ");
        }
    }
}
