using System.Collections.Generic;
using System.Windows.Forms;
using App.Events.Commands;
using App.Events.Jobs;
using CameraSdk;
using TalmeVio;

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
        /// <summary>The camera's last live view frame.</summary>
        public System.Drawing.Bitmap LiveViewImage;

        public CameraEntry(CameraSession camera)
        {
            Camera = camera;
            CameraModel model = camera.cameraModel;
            if (model == null)
                return;
            // the Control tab: exposure and state; the Setup tab: how the camera shoots and keeps its pictures
            AddControl(StatusControls, model.propertyAEMode);
            AddControl(StatusControls, model.propertyTv);
            AddControl(StatusControls, model.propertyAv);
            AddControl(StatusControls, model.propertyISO);
            AddControl(StatusControls, model.propertyWhiteBalance);
            AddControl(StatusControls, model.propertyAvailableShots);
            AddControl(StatusControls, FindBatteryLevel(model));
            AddControl(ExposureControls, model.propertyDriveMode);
            AddControl(ExposureControls, model.propertyImageQuality);
            AddControl(ExposureControls, model.propertySaveTo);
        }

        /// <summary>The camera, as the list code calls it.</summary>
        public CameraSession Device
        {
            get { return Camera; }
        }

        /// <summary>
        /// Shows a value the camera has read or written in the setting's control, if it has one here;
        /// fits the camera's propertyChangedHandler.
        /// </summary>
        public void RefreshControl(PropertyBase property)
        {
            PropertyControl control = property == null ? null : property.HostControl as PropertyControl;
            if (control == null || control.IsDisposed)
                return;
            if (StatusControls.Contains(control) || ExposureControls.Contains(control))
                control.RefreshValue();
        }

        private void AddControl(List<Control> controls, PropertyBase property)
        {
            if (property != null)
                controls.Add(new PropertyControl(Camera, property));
        }

        private static PropertyBase FindBatteryLevel(CameraModel model)
        {
            if (model.allProperties != null)
                foreach (PropertyBase property in model.allProperties)
                    if (property is BatteryLevelProperty)
                        return property;
            return null;
        }
    }
}
