using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using App.Events.Commands;
using App.Events.Jobs;
using App.Events.Shutdown;
using CameraSdk;

namespace App.Capture
{
    /// <summary>
    /// A camera setting in the main window: its name and a list of the values the camera allows; picking one
    /// writes it to the camera. A setting the program can't change shows its value in a disabled list.
    /// </summary>
    public class PropertyControl : UserControl
    {
        private readonly Label labelName = new Label { Location = new Point(0, 4), Width = 100 };
        private readonly ComboBox comboBoxValue = new ComboBox { Location = new Point(102, 0), Width = 156, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CameraSession camera;
        private readonly PropertyBase property;

        /// <summary>True while RefreshValue fills the list, so its selection isn't written to the camera.</summary>
        private bool refreshing;

        public PropertyControl(CameraSession camera, PropertyBase property)
        {
            this.camera = camera;
            this.property = property;
            property.HostControl = this;
            Size = new Size(258, 24);
            labelName.Text = property.Name;
            Controls.Add(labelName);
            Controls.Add(comboBoxValue);
            comboBoxValue.SelectedIndexChanged += OnValueSelected;
            RefreshValue();
        }

        /// <summary>
        /// Shows the setting's current value; reloads the list when the values the camera allows changed.
        /// </summary>
        public void RefreshValue()
        {
            string value = property.StrValue ?? "";
            ArrayList values = AllowedValues();
            bool writable = values.Count > 0 && !property.ReadOnly && !property.NotSupported
                && !property.NotAvailable && !property.InvalidParam;
            if (!writable)
                values = new ArrayList { value };
            else if (!values.Contains(value))
                values.Insert(0, value);

            refreshing = true;
            try
            {
                if (!SameItems(values))
                {
                    comboBoxValue.BeginUpdate();
                    comboBoxValue.Items.Clear();
                    comboBoxValue.Items.AddRange(values.ToArray());
                    comboBoxValue.EndUpdate();
                }
                comboBoxValue.SelectedItem = value;
                comboBoxValue.Enabled = writable;
            }
            finally
            {
                refreshing = false;
            }
        }

        /// <summary>
        /// The labels the camera takes for this setting: an enum setting's values from the description the camera
        /// gave, else from its value table; a range setting's steps; none for other settings.
        /// </summary>
        private ArrayList AllowedValues()
        {
            ArrayList values = new ArrayList();
            CameraProperty enumSetting = property as CameraProperty;
            RangeProperty rangeSetting = property as RangeProperty;
            if (enumSetting != null && enumSetting.EnumValues != null)
            {
                // the camera's thread fills both under this lock when it reads the description
                lock (enumSetting.EnumValues)
                {
                    if (enumSetting.EnumNames != null && enumSetting.EnumNames.Count > 0)
                        values.AddRange(enumSetting.EnumNames);
                    else if (enumSetting.HasPropDesc)
                        values.AddRange(enumSetting.EnumValues.Keys);
                }
            }
            else if (rangeSetting != null && rangeSetting.Increment > 0)
            {
                for (long step = rangeSetting.Minimum; step <= rangeSetting.Maximum; step += rangeSetting.Increment)
                    values.Add(step.ToString());
            }
            return values;
        }

        private bool SameItems(ArrayList values)
        {
            if (comboBoxValue.Items.Count != values.Count)
                return false;
            for (int i = 0; i < values.Count; i++)
                if (!Equals(comboBoxValue.Items[i], values[i]))
                    return false;
            return true;
        }

        private void OnValueSelected(object sender, EventArgs e)
        {
            string label = comboBoxValue.SelectedItem as string;
            if (refreshing || label == null || String.Compare(label, property.StrValue, true) == 0)
                return;
            property.NewStrValue = label;
            camera.shutterController.WriteProperty(camera, property);
        }
    }
}
