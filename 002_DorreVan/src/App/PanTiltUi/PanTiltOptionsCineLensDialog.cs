/*
 * Lets the user choose, add, delete and edit the cine lenses in a PanTiltOptions knownLenses list,
 * with CurrentSetup.CineLens as the chosen one. Setting Options runs RefreshFromOptions, which
 * makes sure a current lens exists and is in the list, rebinds the combo box, copies the lens into
 * the controls and shows the stepper figures. Every list action or field edit writes to the
 * options object and then calls RefreshFromOptions again. The updating flag stops control events
 * raised during that refresh from writing back into the model.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GBOptions;

namespace App.PanTiltUi
{
    public partial class CineLensDialog : Form
    {
        // References
        private PanTiltOptions options = null;
        /// <summary>
        /// Starts true so the handlers, which dereference options, do nothing until the first
        /// RefreshFromOptions has finished.
        /// </summary>
        bool updating = true; // If form is being updated
        public PanTiltOptions Options
        {
            // This class doesn't own the model object; just references it
            get { return options; }
            set
            {
                // Must be assigned before the refresh, which reads this field.
                options = value;
                RefreshFromOptions();
            }
        }

        // Constructor
        public CineLensDialog()
        {
            InitializeComponent();
        }

        // Utility function
        private decimal Truncate(NumericUpDown udn, decimal d)
        {
            decimal num;
            // Clamps a lens value into the control's range, because an out-of-range Value throws;
            // e.g. an f-stop of 64 shows as 50 and 0.05 shows as 0.1.
            num = System.Math.Min(d, udn.Maximum);
            return System.Math.Max(num, udn.Minimum);
        }

        // rotation for stepper
        private void updateUIStepper()
        {
            CineLens cl = options.CurrentSetup.CineLens;
            // The degrees and steps are read from options; this method only formats them.
            labelMaxDegrees.Text = string.Format(@"{0:n2}° stepper gear rotation between f/{1:n1} and f/{2:n1}", options.MaxDegrees, cl.MaxFStop, cl.MinFStop);
            labelMaxSteps.Text = string.Format(@"{0} driver steps", options.MaxSteps);
        }

        // Explicit call to update
        public void RefreshFromOptions()
        {
            options.AddDefaultLenses();
            options.AddDefaultIrisSteppers();

            CineLens cl = options.CurrentSetup.CineLens;
            updating = true;

            // With no current lens, the first known lens is taken, and a default one is created if
            // the list is empty.
            if (options.CurrentSetup.CineLens == null)
            {
                if (options.knownLenses.Count == 0)
                    options.knownLenses.Add(new CineLens());
                options.CurrentSetup.CineLens = (CineLens)options.knownLenses[0];
            }

            // See if CurrentSetup.CineLens is in our list of known lenses.
            System.Collections.IEnumerator ie = options.knownLenses.GetEnumerator();
            // Contains finds the lens itself; failing that, the loop matches names
            // case-insensitively and swaps in the known instance, so "Lens A" becomes the listed
            // "lens a" and edits land on the list entry.
            bool foundIt = options.knownLenses.Contains(options.CurrentSetup.CineLens);
            while (ie.MoveNext() && !foundIt)
            {
                cl = (CineLens)ie.Current;
                if (String.Compare(options.CurrentSetup.CineLens.Name, cl.Name, true) == 0)
                {
                    foundIt = true;
                    options.CurrentSetup.CineLens = cl; // the known lens itself, which the fields show and edit
                }
            }
            // Not in list? Add it.
            if (!foundIt)
            {
                options.knownLenses.Add(options.CurrentSetup.CineLens);
            }

            // Clearing first forces the combo box to rebind and reread names after a rename.
            comboBoxKnownLenses.DataSource = null;
            comboBoxKnownLenses.DataSource = options.knownLenses;
            comboBoxKnownLenses.DisplayMember = "Name";
            comboBoxKnownLenses.SelectedIndex = comboBoxKnownLenses.Items.IndexOf(options.CurrentSetup.CineLens);
            if (comboBoxKnownLenses.SelectedIndex < 0)
                comboBoxKnownLenses.SelectedIndex = 0;

            // The fields are filled from the selection, which is the current lens unless the
            // fallback to index 0 was taken.
            CineLens current = (CineLens)comboBoxKnownLenses.SelectedItem;
            textBoxName.Text = String.Copy(current.Name);
            numericUpDownMinFStop.Value = Truncate(numericUpDownMinFStop, (decimal)current.MinFStop);
            numericUpDownMaxFStop.Value = Truncate(numericUpDownMaxFStop, (decimal)current.MaxFStop);
            numericUpDownGearTeeth.Value = Truncate(numericUpDownGearTeeth, (decimal)current.GearTeeth);
            updateUIStepper();
            buttonDebug.Visible = false;

            updating = false;
        }

        // Event handlers
        private void IrisDialog_CineLensList(object sender, EventArgs e)
        {
            // Setting SelectedIndex during a refresh raises this event; the flag ignores it.
            if (updating == false)
            {
                options.CurrentSetup.CineLens = (CineLens)comboBoxKnownLenses.SelectedItem;
                RefreshFromOptions();
            }
        }

        private void buttonNewLens_Click(object sender, EventArgs e)
        {
            // The new lens becomes current; the refresh shows its default values.
            CineLens l = new CineLens();
            options.knownLenses.Add(l);
            options.CurrentSetup.CineLens = l;
            RefreshFromOptions();
        }

        private void buttonDeleteLens_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception is swallowed and the refresh still runs. If the last lens is
                // deleted, the current lens is unchanged, so unless AddDefaultLenses refills the
                // list, the refresh finds it missing and adds it back.
                CineLens l = (CineLens)comboBoxKnownLenses.SelectedItem;
                options.knownLenses.Remove(l);
                if (options.knownLenses.Count > 0)
                {
                    options.CurrentSetup.CineLens = (CineLens)options.knownLenses[0];
                    comboBoxKnownLenses.SelectedIndex = comboBoxKnownLenses.FindStringExact(options.CurrentSetup.CineLens.Name);
                }
            }
            catch { }
            RefreshFromOptions();
        }

        private void CineLensAttribute_Changed(object sender, EventArgs e)
        {
            if (updating == false)
            {
                CineLens current = options.CurrentSetup.CineLens;
                // The name is copied only when it differs, but all three numbers are written back
                // on every change, then the refresh rebinds to show the new name.
                if (current.Name.CompareTo(textBoxName.Text) != 0)
                {
                    current.Name = String.Copy(textBoxName.Text);
                    comboBoxKnownLenses.ResetText();
                }
                current.MinFStop = (double)numericUpDownMinFStop.Value;
                current.MaxFStop = (double)numericUpDownMaxFStop.Value;
                current.GearTeeth = (double)numericUpDownGearTeeth.Value;

                RefreshFromOptions();
            }
        }

        // Debug button
        private void buttonDebug_Click(object sender, EventArgs e)
        {
        }

    }
}
