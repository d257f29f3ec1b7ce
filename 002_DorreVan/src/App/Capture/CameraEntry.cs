using System.Collections.Generic;
using System.Windows.Forms;
using App.Events.Commands;

namespace App.Capture
{
    /// <summary>
    /// A connected camera in the main window's list, with the controls that show its state and exposure settings.
    /// </summary>
    public class CameraEntry
    {
        public readonly CameraSession Camera;
        public readonly List<Control> StatusControls = new List<Control>();
        public readonly List<Control> ExposureControls = new List<Control>();

        public CameraEntry(CameraSession camera)
        {
            Camera = camera;
        }

        /// <summary>The camera, as the list code calls it.</summary>
        public CameraSession Device
        {
            get { return Camera; }
        }
    }
}
