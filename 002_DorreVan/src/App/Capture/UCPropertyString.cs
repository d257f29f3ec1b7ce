using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Capture
{
    /// <summary>
    /// A camera's text setting: its name, its value to edit, and its flags.
    /// </summary>
    public class UCPropertyString : UserControl
    {
        private readonly Label labelName = new Label { Location = new Point(0, 3), Width = 120 };
        private readonly TextBox textBoxValue = new TextBox { Location = new Point(122, 0), Width = 280 };
        private readonly Label labelFlags = new Label { Location = new Point(406, 3), Width = 90 };

        /// <summary>While true the value follows the camera; set false to edit it.</summary>
        public bool ListeningForCameraPropertyChanges = true;

        /// <summary>The value was given to the camera.</summary>
        public event EventHandler PropertyValueChanged;

        public UCPropertyString()
        {
            Controls.Add(labelName);
            Controls.Add(textBoxValue);
            Controls.Add(labelFlags);
        }

        public string LabelName
        {
            get { return labelName.Text; }
            set { labelName.Text = value; }
        }

        public string LabelFlags
        {
            get { return labelFlags.Text; }
            set { labelFlags.Text = value; }
        }

        public string TextValue
        {
            get { return textBoxValue.Text; }
            set { textBoxValue.Text = value; }
        }

        /// <summary>Gives the edited value to whoever writes it to the camera.</summary>
        public void PerformPropertyValueChanged()
        {
            if (PropertyValueChanged != null)
                PropertyValueChanged(this, EventArgs.Empty);
        }
    }
}
