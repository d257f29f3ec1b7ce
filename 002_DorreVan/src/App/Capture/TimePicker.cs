using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Capture
{
    /// <summary>
    /// Hours, minutes and seconds of a time of day or a time span, one above the other.
    /// </summary>
    public class TimePicker : UserControl
    {
        public delegate void TimePickerChangedHandler();

        /// <summary>Called when the user changes the time.</summary>
        public TimePickerChangedHandler intervalChanged;

        private readonly NumericUpDown[] fields = new NumericUpDown[3];
        private bool updating;

        public TimePicker()
        {
            string[] units = { "hours", "minutes", "seconds" };
            int[] maximums = { 23, 59, 59 };
            for (int i = 0; i < 3; i++)
            {
                fields[i] = new NumericUpDown { Maximum = maximums[i], Location = new Point(0, 2 + 28 * i), Width = 44 };
                fields[i].ValueChanged += new EventHandler(OnValueChanged);
                Controls.Add(fields[i]);
                Controls.Add(new Label { Text = units[i], Location = new Point(46, 4 + 28 * i), AutoSize = true });
            }
        }

        public TimeSpan Interval
        {
            get { return new TimeSpan((int)fields[0].Value, (int)fields[1].Value, (int)fields[2].Value); }
            set
            {
                updating = true;
                fields[0].Value = value.Hours;
                fields[1].Value = value.Minutes;
                fields[2].Value = value.Seconds;
                updating = false;
            }
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            if (!updating && intervalChanged != null)
                intervalChanged();
        }
    }
}
