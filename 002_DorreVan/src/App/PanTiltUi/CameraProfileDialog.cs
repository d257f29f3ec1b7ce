/*
 * Binds the dialog's six text rows to a live camera session. ShowCamera looks up each property by
 * id on the camera's model and passes it to BindProperty. BindProperty fills the row and stores a
 * delegator in the row's Tag. When the row raises PropertyValueChanged with a changed value, it
 * writes that value back through the shutter controller. When the camera reports a change to that
 * same property, it redraws the row.
 */
using System.Windows.Forms;
using App.Capture;
using App.Events.Commands;
using CameraSdk;
using TalmeVio;

namespace App.PanTiltUi
{
    public partial class CameraProfileDialog : Form
    {
        public CameraProfileDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the connected camera: its model, its text settings (an edited one is written to it on OK or Apply)
        /// and the stats of its profile.
        /// </summary>
        public void ShowCamera(CameraSession camera)
        {
            CameraModel model = camera.cameraModel;
            labelModelName.Text = model.ModelName;
            BindProperty(camera, ucPropertyStringProductName, model.FindProperty(0x002));
            BindProperty(camera, ucPropertyStringBodyID, model.FindProperty(0x015));
            BindProperty(camera, ucPropertyStringFirmwareVersion, model.FindProperty(0x007));
            BindProperty(camera, ucPropertyStringOwner, model.FindProperty(0x004));
            BindProperty(camera, ucPropertyStringArtist, model.FindProperty(0x418));
            BindProperty(camera, ucPropertyStringCopyright, model.FindProperty(0x419));
            labelStats.Text = model.modelProfile.stats.ToString();
        }

        private static void BindProperty(CameraSession camera, UCPropertyString row, PropertyBase property)
        {
            // A property the model lacks leaves its row with designer defaults and no handlers.
            if (property == null)
                return;
            StatusCodes.ControlDelegator delegator = new StatusCodes.ControlDelegator();
            delegator._Control = row;
            row.Tag = delegator;
            ShowProperty(row, property);
            row.PropertyValueChanged += delegate
            {
                // A null StrValue counts as empty, so an empty row left untouched writes nothing.
                if (row.TextValue != (property.StrValue ?? ""))
                {
                    property.NewStrValue = row.TextValue;
                    camera.shutterController.WriteProperty(camera, property);
                }
            };
            // the camera keeps only the delegator, which ReleaseStateTags lets go of the row
            camera.propertyChangedHandler += delegate(PropertyBase changed)
            {
                UCPropertyString shown = delegator._Control as UCPropertyString;
                // EnableCameraControllersForPropertyListening turns listening off before firing
                // each row's PropertyValueChanged, so those writes are not redrawn here.
                if (changed == property && shown != null && shown.ListeningForCameraPropertyChanges)
                    ShowProperty(shown, property);
            };
        }

        private static void ShowProperty(UCPropertyString row, PropertyBase property)
        {
            row.LabelName = property.Name;
            row.TextValue = property.StrValue;
            row.LabelFlags = property.FlagsText();
        }
    }
}
