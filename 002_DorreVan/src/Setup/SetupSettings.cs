using System;
using System.Collections;
using System.Text;
using System.Xml.Serialization;
using App.Events.Commands;
using TalmeVio;

namespace TordeVex
{
    /// <summary>
    /// How the project connects its cameras, and the camera settings it starts them with.
    /// </summary>
    [Serializable()]
    public class SetupSettings
    {
        public bool ConnectAutomatic = true;
        public bool AutoEngageCameras = false;
        public bool AutoBeginProgram = false;
        public bool AutoExitOnProgramEnd = false;
        public bool ConnectAnyCamera = true;
        public bool ConnectOnlyModel = false;
        public bool ConnectOnlyName = false;
        public int NumberOfCameras = 1;
        public bool DontInitialize = true;
        public bool FromLastSession = false;
        public bool FromList = false;
        public string Description = "";
        public string ConnectModelName = "";
        public string CurrentModelName = "";
        [XmlArrayItem(typeof(string))]
        public ArrayList ConnectCameraNameList = new ArrayList();
        [XmlArrayItem(typeof(string))]
        public ArrayList CurrentCameraNameList = new ArrayList();
        /// <summary>The camera settings the cameras are given at connection, as camera commands.</summary>
        [XmlArrayItem(typeof(CameraCommand))]
        public ArrayList savedSpec = new ArrayList();
        [XmlIgnore]
        public ArrayList currentSpec = new ArrayList();
        /// <summary>Whether the options allow more than one camera.</summary>
        [XmlIgnore]
        public bool allowMultipleCameras;

        public void InitializeCurrentSpec()
        {
            currentSpec = new ArrayList();
        }

        /// <summary>
        /// Adds the commands that give a camera its current settings again.
        /// </summary>
        public void CurrentSpecAdd(CameraSession camera)
        {
            CurrentModelName = camera.cameraModel.ModelName;
            camera.cameraModel.modelProfile.BuildCameraCommands(currentSpec);
        }

        /// <summary>
        /// The commands, a line each.
        /// </summary>
        public static string SpecToString(ArrayList spec)
        {
            StringBuilder text = new StringBuilder();
            foreach (CameraCommand command in spec)
                text.AppendLine(string.Format("{0} {1} {2}", command.verb, command.propertyName, command.value));
            return text.ToString();
        }
    }
}
