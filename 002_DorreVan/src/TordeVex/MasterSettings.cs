/*
 * Stores the master/slave synchronisation choices as a serializable, cloneable object. Three flags
 * choose which master signals to send (message, Phidget moco, Phidget capture), and it also holds
 * a bulb controller and one master/slave mode. The constructor defaults to Internal and Autonomous
 * with every flag off, and stamps the instance with the current static version numbers.
 * MasterSettingsDialog reads and writes these properties.
 */
using GBOptions;
using System;

namespace TordeVex
{
    [Serializable()]
    public class MasterSettings : ICloneable
    {
        /// <summary>
        /// Copied from the static MajorVersion and MinorVersion in the constructor, so each
        /// instance records the version numbers current when it was built.
        /// </summary>
        public int majorVersion;
        public int minorVersion;

        private bool master_Message = false;
        private bool master_PhidgetMoco = false;
        private bool master_PhidgetCapture = false;

        private MasterOptions.BulbControllers bulbController;
        private MasterOptions.MasterSlaveModes masterSlaveMode;

        public MasterSettings()
        {
            majorVersion = MasterSettings.MajorVersion;
            minorVersion = MasterSettings.MinorVersion;
            bulbController = MasterOptions.BulbControllers.Internal;
            masterSlaveMode = MasterOptions.MasterSlaveModes.Autonomous;
            master_Message = false;
            master_PhidgetMoco = false;
            master_PhidgetCapture = false;
        }

        public bool Master_Message { get => master_Message; set => master_Message = value; }
        public bool Master_PhidgetMoco { get => master_PhidgetMoco; set => master_PhidgetMoco = value; }
        public bool Master_PhidgetCapture { get => master_PhidgetCapture; set => master_PhidgetCapture = value; }
        public MasterOptions.BulbControllers BulbController { get => bulbController; set => bulbController = value; }
        public MasterOptions.MasterSlaveModes MasterSlaveMode { get => masterSlaveMode; set => masterSlaveMode = value; }

        public static int MajorVersion = 1;
        public static int MinorVersion = 0;

        public object Clone()
        {
            MasterSettings myClone = new MasterSettings();
            myClone = (MasterSettings)(this.MemberwiseClone());
            return (myClone);
        }
    }
}
