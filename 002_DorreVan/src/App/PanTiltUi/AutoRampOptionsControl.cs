/*
 * A settings editor for a GBOptions.AutoRampOptions object, built as a user control. The Options
 * setter stores the object and loads every control from it, setting Enabled states and numeric
 * bounds along the way. The getter writes the controls back into that same stored object and
 * returns it, so the setter must run before the getter. The "?" handlers show an explanation and
 * write the matching Explain flag straight into the stored object, which unlocks the related
 * checkbox. The external-switch handlers keep the program-path group enabled only while external
 * switching is checked and the run-program method is selected.
 */
using System;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace App.PanTiltUi
{
    public partial class AutoRampOptionsControl : UserControl
    {
        /// <summary>
        /// Assigned only by the Options setter; the getter and the explain handlers write into it.
        /// </summary>
        GBOptions.AutoRampOptions m_options;

        /// <summary>
        /// Holds the EnableAvRamping value as loaded by the last Options setter call.
        /// </summary>
        bool m_isPrevEnableAvRampingChecked = false;

        /// All options for the AutoRamp.
        public GBOptions.AutoRampOptions Options
        {
            // Copies each control's state into m_options. The Explain flags are not read from
            // controls here; they reach the caller because the explain handlers set them on
            // m_options directly.
            get
            {
                m_options.UseISOWithNDFilters = checkBoxUseISOWithNDFilters.Checked;
                m_options.UseISOSmallSteps = checkBoxUseISOSmallSteps.Checked;
                m_options.UseAvSmallSteps = checkBoxUseAvSmallSteps.Checked;
                m_options.UseISOCalibrationTable = checkBoxUseISOCalibrationTable.Checked;
                m_options.ShowTEVScriptControls = checkBoxShowTEVScriptControls.Checked;
                m_options.EnableAutoRampHDR = checkBoxEnableAutoRampHDR.Checked;
                m_options.SkipRawInCameraHDR = checkBoxSkipRawInCameraHDR.Checked;
                // these dependent upon each other
                m_options.ManuallySwitchAEMode = checkBoxManuallySwitchAEMode.Checked;
                m_options.ExternallySwitchAEMode = checkBoxExternallySwitchAEMode.Checked;

                m_options.SwitchToBulb = String.Copy(textBoxSwitchToBulb.Text);
                m_options.SwitchToManual = String.Copy(textBoxSwitchToManual.Text);
                // Both radio flags are saved, so the caller sees exactly one true once a method
                // has been picked.
                m_options.RunAEModeProgram = radioButtonRunProgram.Checked;
                m_options.SetAEModeRegistry = radioButtonSetRegistry.Checked;

                m_options.EnableAvRamping = checkBoxEnableAvRamping.Checked;
                // Linear ramp has no field of its own; it is what remains when neither the log
                // flag nor the cosine flag is true.
                m_options.UseLogAvRamp = radioButtonUseLogAvRamp.Checked;
                m_options.UseCosineAvRamp = radioButtonUseCosineAvRamp.Checked;
                m_options.ShowWizard = checkBoxShowWizard.Checked;
                m_options.UseTwilightSensitivity = checkBoxUseTwilightSensitivity.Checked;
                m_options.MinimumTwilightIntervalSeconds =
                    (double)numericUpDownMinimumTwilightInterval.Value;

                m_options.RamperMaxTwilightSunAngle =
                    (double)numericUpDownRamperMaxTwilightSunAngle.Value;
                m_options.RamperMinTwilightSunAngle =
                    (double)numericUpDownRamperMinTwilightSunAngle.Value;

                m_options.DiurnalMode = checkBoxDiurnalMode.Checked;
                // The control has no decimal places, so the cast loses nothing; the setter keeps
                // it between 0 and 100.
                m_options.MinimumDiurnalChangeIntervalMinutes =
                    (int)numericUpDownMinimumDiurnalChangeInterval.Value;
                m_options.NonDiurnalDeltaStops = (double)numericUpDownNonDiurnalDeltaStops.Value;

                m_options.RecalcProgramPlanOnBegin = checkBoxRecalcProgramPlanOnBegin.Checked;

                return m_options;
            }
            // Order matters here: assigning Checked raises the CheckedChanged handlers, and
            // assigning Value outside a NumericUpDown's Minimum..Maximum throws, so bounds are set
            // before each value and every value is passed through ConstrainToBounds.
            set
            {
                m_options = value;
                checkBoxUseISOWithNDFilters.Checked = m_options.UseISOWithNDFilters;
                checkBoxUseISOSmallSteps.Checked = m_options.UseISOSmallSteps;
                checkBoxUseAvSmallSteps.Checked = m_options.UseAvSmallSteps;
                checkBoxUseISOCalibrationTable.Checked = m_options.UseISOCalibrationTable;
                checkBoxShowTEVScriptControls.Checked = m_options.ShowTEVScriptControls;
                checkBoxEnableAutoRampHDR.Checked = m_options.EnableAutoRampHDR;
                checkBoxSkipRawInCameraHDR.Checked = m_options.SkipRawInCameraHDR;
                m_isPrevEnableAvRampingChecked = m_options.EnableAvRamping;
                // The checkbox stays disabled until the aperture-ramping explanation has been
                // accepted once.
                checkBoxEnableAvRamping.Enabled = m_options.EnableAvRampingExplained;
                checkBoxEnableAvRamping.Checked = m_options.EnableAvRamping;
                checkBoxManuallySwitchAEMode.Enabled = m_options.ExplainManuallySwitchAEMode;
                checkBoxManuallySwitchAEMode.Checked = m_options.ManuallySwitchAEMode;
                checkBoxExternallySwitchAEMode.Enabled = m_options.ExplainExternallySwitchAEMode
                    || m_options.ExplainExternallySwitchAEMode;
                // External switching can only show as checked when manual switching is also on;
                // with ExternallySwitchAEMode true and ManuallySwitchAEMode false it loads
                // unchecked.
                checkBoxExternallySwitchAEMode.Checked =
                    m_options.ExternallySwitchAEMode && m_options.ManuallySwitchAEMode;
                checkBoxRecalcProgramPlanOnBegin.Checked = m_options.RecalcProgramPlanOnBegin;
                // Assigning Checked above runs the CheckedChanged handler, which reads
                // radioButtonRunProgram before that radio is loaded; this line recomputes the
                // group state from the stored option instead.
                groupBoxExternalSwitch.Enabled =
                    checkBoxExternallySwitchAEMode.Checked && m_options.RunAEModeProgram;
                textBoxSwitchToBulb.Text = String.Copy(m_options.SwitchToBulb);
                textBoxSwitchToManual.Text = String.Copy(m_options.SwitchToManual);
                panelAEModeMethod.Enabled =
                    checkBoxExternallySwitchAEMode.Checked;
                // If this changes the radio's state, its CheckedChanged handler recomputes the
                // group's Enabled state from the now-loaded controls.
                radioButtonRunProgram.Checked = m_options.RunAEModeProgram;
                radioButtonSetRegistry.Checked = m_options.SetAEModeRegistry;
                radioButtonUseLinearAvRamp.Enabled = m_options.EnableAvRampingExplained;
                radioButtonUseLogAvRamp.Enabled = m_options.EnableAvRampingExplained;
                radioButtonUseCosineAvRamp.Enabled = m_options.EnableAvRampingExplained;
                // Log wins over cosine when both flags are set; if neither is set, linear is
                // checked.
                if (m_options.UseLogAvRamp)
                    radioButtonUseLogAvRamp.Checked = true;
                else if (m_options.UseCosineAvRamp)
                    radioButtonUseCosineAvRamp.Checked = true;
                else
                    radioButtonUseLinearAvRamp.Checked = true;
                checkBoxShowWizard.Checked = m_options.ShowWizard;
                checkBoxUseTwilightSensitivity.Checked = m_options.UseTwilightSensitivity;
                // twilight sensitivity
                numericUpDownMinimumTwilightInterval.Minimum =
                    (decimal)m_options.MinimumTwilightIntervalSecondsFloor;
                numericUpDownMinimumTwilightInterval.Value =
                    ConstrainToBounds(numericUpDownMinimumTwilightInterval,
                    (decimal)m_options.MinimumTwilightIntervalSeconds);
                // The upper sun-angle field may run from the options' RamperMaxSunAngle up to the
                // static MaxTwilightSunAngle limit.
                numericUpDownRamperMaxTwilightSunAngle.Maximum =
                    (decimal)GBOptions.AutoRampOptions.MaxTwilightSunAngle;
                numericUpDownRamperMaxTwilightSunAngle.Minimum =
                    (decimal)m_options.RamperMaxSunAngle;
                numericUpDownRamperMaxTwilightSunAngle.Value =
                    ConstrainToBounds(
                        numericUpDownRamperMaxTwilightSunAngle,
                        (decimal)m_options.RamperMaxTwilightSunAngle);

                // The lower sun-angle field may run from the static MinTwilightSunAngle limit up
                // to the options' RamperMinSunAngle.
                numericUpDownRamperMinTwilightSunAngle.Maximum =
                    (decimal)m_options.RamperMinSunAngle;
                numericUpDownRamperMinTwilightSunAngle.Minimum =
                    (decimal)GBOptions.AutoRampOptions.MinTwilightSunAngle;
                numericUpDownRamperMinTwilightSunAngle.Value =
                    ConstrainToBounds(
                        numericUpDownRamperMinTwilightSunAngle,
                        (decimal)m_options.RamperMinTwilightSunAngle);

                checkBoxDiurnalMode.Checked = m_options.DiurnalMode;
                // Fixed range of 0 to 100 minutes, applied before the stored value is clamped into
                // it.
                numericUpDownMinimumDiurnalChangeInterval.Maximum = 100;
                numericUpDownMinimumDiurnalChangeInterval.Minimum = 0;
                numericUpDownMinimumDiurnalChangeInterval.Value =
                    ConstrainToBounds(
                        numericUpDownMinimumDiurnalChangeInterval,
                        (decimal)m_options.MinimumDiurnalChangeIntervalMinutes);

                // Fixed range of 0.34 to 1.0 stops; a stored 1.5 loads as 1.0 and a stored 0.2
                // loads as 0.34.
                numericUpDownNonDiurnalDeltaStops.Maximum = 1.0M;
                numericUpDownNonDiurnalDeltaStops.Minimum = (decimal)0.34;
                numericUpDownNonDiurnalDeltaStops.Value =
                    ConstrainToBounds(
                        numericUpDownNonDiurnalDeltaStops,
                        (decimal)m_options.NonDiurnalDeltaStops);
            }
        }

        /// Panel of the real options control
        public System.Windows.Forms.Panel Panel
        {
            // Exposes the docked panel that holds every option control.
            get { return panel1; }
        }

        public AutoRampOptionsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clamps val into the control's current range: with Minimum 0.34 and Maximum 1.0, 1.5
        /// gives Min(1.5, 1.0) = 1.0, then Max(1.0, 0.34) = 1.0; 0.2 gives Min = 0.2, then Max =
        /// 0.34. The control's bounds must already be set when this is called.
        /// </summary>
        decimal ConstrainToBounds(System.Windows.Forms.NumericUpDown host, decimal val)
        {
            return Math.Max(Math.Min(val, host.Maximum), host.Minimum);
        }

        private void buttonExplainAvRamping_Click(object sender, EventArgs e)
        {
            StringBuilder b = new StringBuilder();
            b.AppendLine("Enable Aperture ramping");
            b.AppendLine("");
            b.AppendLine("Allows aperture ramping of a manual lens");
            b.AppendLine("Requires you to use an external mechanical system");
            b.AppendLine("to ramp the lens aperture during a time-lapse");
            b.AppendLine("");
            b.AppendLine("Are you using an aperture ramping system?");
            // Only a Yes answer changes anything. It records the explanation in m_options, so it
            // persists through the getter, and unlocks the checkbox and all three ramp-shape
            // radios.
            if (MessageBox.Show(this, b.ToString(), "GBT AutoRamp Options", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                m_options.EnableAvRampingExplained = true;
                checkBoxEnableAvRamping.Enabled = true;
                radioButtonUseLinearAvRamp.Enabled = true;
                radioButtonUseLogAvRamp.Enabled = true;
                radioButtonUseCosineAvRamp.Enabled = true;
            }
        }

        /// <summary>
        /// Wired in the designer with an empty body; the checkbox state is read only by the Options
        /// getter.
        /// </summary>
        private void checkBoxEnableAvRamping_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxShowWizard_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxUseTwilightSensitivity_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDownMinimumTwilightInterval_ValueChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxManuallySwitchAEMode_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both answers mark the explanation as seen and enable the checkbox; Yes checks it and No
        /// clears it.
        /// </summary>
        private void buttonExplainManualSwitchAEMode_Click(object sender, EventArgs e)
        {
            StringBuilder b = new StringBuilder();
            b.AppendLine("Manually Switch AEMode");
            b.AppendLine("");
            b.AppendLine("The AEMode of Canon Group 3 cameras can't ");
            b.AppendLine("be switched between Bulb and Manually by GBTimelapse.");
            b.AppendLine("Check this box if you will manually switch when prompted.");
            b.AppendLine("");
            b.AppendLine("Will you manually switch the AEMode dial?");
            DialogResult d =
                MessageBox.Show(this, b.ToString(), "GBT AutoRamp Options", MessageBoxButtons.YesNo);
            if (d == DialogResult.Yes)
            {
                m_options.ExplainManuallySwitchAEMode = true;
                checkBoxManuallySwitchAEMode.Enabled = true;
                checkBoxManuallySwitchAEMode.Checked = true;
            }
            else if (d == DialogResult.No)
            {
                m_options.ExplainManuallySwitchAEMode = true;
                checkBoxManuallySwitchAEMode.Enabled = true;
                checkBoxManuallySwitchAEMode.Checked = false;
            }
        }

        /// <summary>
        /// Shows text only and changes no option or control.
        /// </summary>
        private void buttonExplaindDiurnalMode_Click(object sender, EventArgs e)
        {
            StringBuilder b = new StringBuilder();
            b.AppendLine("Dirunal Cycle");
            b.AppendLine("");
            b.AppendLine("If using AutoRamp with Sunset/Sunrise compensation ");
            b.AppendLine("and using the camera in Manual Mode only,");
            b.AppendLine("then limit the exposure to only decrease between midnight and noon");
            b.AppendLine("and to only increase between noon and midnight.");
            b.AppendLine("This prevents unneeded Tv steps but may over or under expose.");
            MessageBox.Show(this, b.ToString(), "GBT AutoRamp Options", MessageBoxButtons.OK);
        }

        private void groupBoxExternalSwitch_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Yes checks both checkboxes, since a checked external switch loads back only with manual
        /// switching on. No marks the explanation as seen but disables and clears the external
        /// checkbox; clearing it raises its CheckedChanged handler, which disables the method panel
        /// and the path group.
        /// </summary>
        private void buttonExplainExternallySwitchAEMode_Click(object sender, EventArgs e)
        {
            StringBuilder b = new StringBuilder();
            b.AppendLine("Externally Switch AEMode");
            b.AppendLine("");
            b.AppendLine("The AEMode of Canon Group 3 cameras can't ");
            b.AppendLine("be switched between Bulb and Manually by GBTimelapse.");
            b.AppendLine("Check this box if you have an a method to externally");
            b.AppendLine("switch the AEMode to Manual and to Bulb by running a program.");
            b.AppendLine("Then specify the names of the two programs to perform the switch.");
            b.AppendLine("");
            b.AppendLine("Will you externally switch the AEMode dial?");
            DialogResult d =
                MessageBox.Show(this, b.ToString(), "GBT AutoRamp Options", MessageBoxButtons.YesNo);
            if (d == DialogResult.Yes)
            {
                m_options.ExplainExternallySwitchAEMode = true;
                checkBoxExternallySwitchAEMode.Enabled = true;
                checkBoxExternallySwitchAEMode.Checked = true;
                checkBoxManuallySwitchAEMode.Checked = true;
            }
            else if (d == DialogResult.No)
            {
                m_options.ExplainExternallySwitchAEMode = true;
                checkBoxExternallySwitchAEMode.Enabled = false;
                checkBoxExternallySwitchAEMode.Checked = false;
            }
        }

        /// <summary>
        /// The method radios follow this checkbox alone. The path group also needs "Run AEMode
        /// program" selected, because its paths are only meaningful for that method.
        /// </summary>
        private void checkBoxExternallySwitchAEMode_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxExternalSwitch.Enabled =
                checkBoxExternallySwitchAEMode.Checked && radioButtonRunProgram.Checked;
            panelAEModeMethod.Enabled =
                checkBoxExternallySwitchAEMode.Checked;
        }

        private void buttonSwitchToBulb_Click(object sender, EventArgs e)
        {
            // The one dialog is shared by both Browse buttons, so its FileName and
            // InitialDirectory carry over between them.
            OpenFileDialog t = openFileDialog1;
            string s = String.Copy(textBoxSwitchToBulb.Text);
            DialogResult d;
            // FileInfo throws on an empty or malformed path; the exception is swallowed and the
            // dialog opens with whatever values it last had.
            try
            {
                FileInfo i = new FileInfo(s);
                t.FileName = i.Name;
                t.InitialDirectory = i.DirectoryName;
            }
            catch (Exception) { }
            d = t.ShowDialog();
            // The read-only text box changes only on OK, so cancelling keeps the previous path.
            if (d == DialogResult.OK)
            {
                textBoxSwitchToBulb.Text = String.Copy(t.FileName);
            }
        }

        private void buttonTestSwitchToBulb_Click(object sender, EventArgs e)
        {
            // Starts the stored bulb-switch path as a process, so the chosen program can be tried
            // from this page.
            System.Diagnostics.Process.Start(textBoxSwitchToBulb.Text);
        }

        private void buttonSwitchToManual_Click(object sender, EventArgs e)
        {
            // Same flow as the bulb Browse button, applied to the manual-switch path.
            OpenFileDialog t = openFileDialog1;
            string s = String.Copy(textBoxSwitchToManual.Text);
            DialogResult d;
            try
            {
                FileInfo i = new FileInfo(s);
                t.FileName = i.Name;
                t.InitialDirectory = i.DirectoryName;
            }
            catch (Exception) { }
            d = t.ShowDialog();
            if (d == DialogResult.OK)
            {
                textBoxSwitchToManual.Text = String.Copy(t.FileName);
            }
        }

        private void buttonTestSwitchToManual_Click(object sender, EventArgs e)
        {
            // Starts the stored manual-switch path as a process.
            System.Diagnostics.Process.Start(textBoxSwitchToManual.Text);
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Wired to the run-program radio's CheckedChanged; when the method changes it runs along
        /// with the set-registry handler below, and both apply the same rule.
        /// </summary>
        private void panelAEModeMethod_Enter(object sender, EventArgs e)
        {
            groupBoxExternalSwitch.Enabled =
                checkBoxExternallySwitchAEMode.Checked && radioButtonRunProgram.Checked;
        }

        /// <summary>
        /// Wired to the set-registry radio's CheckedChanged; selecting the registry method disables
        /// the program-path group.
        /// </summary>
        private void panel3_Enter(object sender, EventArgs e)
        {
            groupBoxExternalSwitch.Enabled =
                checkBoxExternallySwitchAEMode.Checked && radioButtonRunProgram.Checked;
        }
    }
}
