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
            throw new NotImplementedException("issue \"Motion control: pan/tilt head, dollies, Phidget and master/slave\"");
        }

        public void StopSlave()
        {
            throw new NotImplementedException("issue \"Motion control: pan/tilt head, dollies, Phidget and master/slave\"");
        }
    }

    /// <summary>
    /// The Pan/Tilt tab's panel while a TB3 head is the master and this program its slave.
    /// </summary>
    public class ProgressReporter : UserControl
    {
        public void SetMaxShots(int count, bool inSteps)
        {
            throw new NotImplementedException("issue \"Motion control: pan/tilt head, dollies, Phidget and master/slave\"");
        }

        public void StopSlave()
        {
            throw new NotImplementedException("issue \"Motion control: pan/tilt head, dollies, Phidget and master/slave\"");
        }
    }
}
