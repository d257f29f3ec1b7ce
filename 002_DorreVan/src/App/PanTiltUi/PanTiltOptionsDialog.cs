/*
 * Shows a modal pan/tilt settings form and writes every user change straight back into a shared
 * PanTiltOptions object. Assigning Options subscribes to its limits-changed event and fills the
 * controls through LoadSettings, which runs with the loading flag raised so that control events
 * fired while filling do not write values back. After loading, speed and power changes go out
 * through ApplySetup, and direction changes go out through SendInitialization. Save settings
 * copies the live setup into the initial setup. Limit changes can arrive from another thread and
 * are marshalled onto the UI thread before the speed maxima are touched.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace App.PanTiltUi
{
    public class PanTiltOptionsDialog : Form
    {
        /// <summary>
        /// The live options object shared with the rest of the program; the handlers mutate its
        /// CurrentSetup in place rather than keeping a local copy.
        /// </summary>
        private GBOptions.PanTiltOptions options;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.CheckBox checkBoxCalibrateOnPowerUp;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.RadioButton radioButtonTiltMoveRegular;
		private System.Windows.Forms.RadioButton radioButtonTiltMoveHigh;
		private System.Windows.Forms.RadioButton radioButtonTiltMoveLow;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.RadioButton radioButtonTiltHoldLow;
		private System.Windows.Forms.RadioButton radioButtonTiltHoldRegular;
		private System.Windows.Forms.RadioButton radioButtonTiltHoldOff;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numericUpDownTiltSpeed;
		private System.Windows.Forms.CheckBox checkBoxReverseTilt;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Panel panelMovingPower;
		private System.Windows.Forms.RadioButton radioButtonPanMoveRegular;
		private System.Windows.Forms.RadioButton radioButtonPanMoveHigh;
		private System.Windows.Forms.RadioButton radioButtonPanMoveLow;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.RadioButton radioButtonPanHoldLow;
		private System.Windows.Forms.RadioButton radioButtonPanHoldRegular;
		private System.Windows.Forms.RadioButton radioButtonPanHoldOff;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button buttonSaveSettings;
		private System.Windows.Forms.NumericUpDown numericUpDownPanSpeed;
		private System.Windows.Forms.CheckBox checkBoxReversePan;
		private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonResetToDefaults;

        /// <summary>
        /// Must be assigned after construction and before the user edits anything, because
        /// LoadSettings and every handler dereference options.
        /// </summary>
        public GBOptions.PanTiltOptions Options
        {
            get { return options; }
            set
            {
                options = value;
                // The subscription is added before LoadSettings so that a limits change during
                // loading is not missed.
                options.OnLimitsChanged += new GBOptions.PanTiltOptions.SimpleEventHandler(HandleLimitsChanged);
                LoadSettings();
            }
        }

        /// <summary>
        /// Starts true so that ValueChanged and CheckedChanged events raised while controls are
        /// filled do not push half-loaded values to the device; LoadSettings clears it at its end.
        /// </summary>
        bool loading = true;

        /// <summary>
        /// Stays null because InitializeComponent never creates it, so Dispose only disposes
        /// components when something else assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PanTiltOptionsDialog()
		{
			InitializeComponent();
		}

        // Clamps the value to the range of the given control.
        private decimal Clamp(NumericUpDown n, decimal i)
        {
            return Math.Max(Math.Min(i, n.Maximum), n.Minimum);
        }

        /// <summary>
        /// Lowering Maximum below the current Value makes NumericUpDown pull Value down to the new
        /// Maximum, which raises ValueChanged and, once loading is false, sends the reduced speed
        /// through ApplySetup.
        /// </summary>
        private void UpdateSpeedMaximums()
        {
            if (numericUpDownPanSpeed != null)
            {
                numericUpDownPanSpeed.Maximum = (decimal)options.SpeedMaximum.Pan;
            }

            if (numericUpDownTiltSpeed != null)
            {
                numericUpDownTiltSpeed.Maximum = (decimal)options.SpeedMaximum.Tilt;
            }
        }

        // raised on the port's reading thread, also after the dialog has closed
        private void HandleLimitsChanged()
        {
            // BeginInvoke requires a window handle, so the check skips the update before the
            // handle exists or after it is destroyed, and BeginInvoke queues UpdateSpeedMaximums
            // onto the UI thread without blocking the caller.
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(UpdateSpeedMaximums));
        }

        private void LoadSettings()
        {
            // Pan speed is clamped against the maximum the control already holds at this point,
            // because the pan Maximum is refreshed from SpeedMaximum further down and only in the
            // non-Emotimo branch.
            numericUpDownPanSpeed.Value = Clamp(numericUpDownPanSpeed, (decimal)options.CurrentSetup.Speed.Pan);
            checkBoxReversePan.Checked = options.CurrentSetup.ReversePan;
            checkBoxReverseTilt.Checked = options.CurrentSetup.ReverseTilt;

            // Each group is set from a single enum value so at most one button per group ends up
            // checked; if the value matches none of them, every button in the group is left
            // unchecked.
            radioButtonPanHoldRegular.Checked = (options.CurrentSetup.PanHoldingPower == GBOptions.PanTiltSetup.PanTiltHoldingPower.REGULAR);
            radioButtonPanHoldLow.Checked = (options.CurrentSetup.PanHoldingPower == GBOptions.PanTiltSetup.PanTiltHoldingPower.LOW);
            radioButtonPanHoldOff.Checked = (options.CurrentSetup.PanHoldingPower == GBOptions.PanTiltSetup.PanTiltHoldingPower.OFF);

            radioButtonPanMoveHigh.Checked = (options.CurrentSetup.PanMovingPower == GBOptions.PanTiltSetup.PanTiltMovingPower.HIGH);            
            radioButtonPanMoveRegular.Checked = (options.CurrentSetup.PanMovingPower == GBOptions.PanTiltSetup.PanTiltMovingPower.REGULAR);
            radioButtonPanMoveLow.Checked = (options.CurrentSetup.PanMovingPower == GBOptions.PanTiltSetup.PanTiltMovingPower.LOW);

            // In the Emotimo branch the pan moving-power panel is hidden and the tilt speed is
            // shown disabled but still filled; the tilt power buttons are hidden and their checked
            // state is not loaded.
            if (options.IsEmotimo)
            {
                panelMovingPower.Visible = false;
                numericUpDownTiltSpeed.Enabled = false;

                numericUpDownTiltSpeed.Value = Clamp(numericUpDownTiltSpeed, (decimal)options.CurrentSetup.Speed.Tilt);

                radioButtonTiltHoldRegular.Visible = false;
                radioButtonTiltHoldLow.Visible = false;
                radioButtonTiltHoldOff.Visible = false;

                radioButtonTiltMoveHigh.Visible = false;
                radioButtonTiltMoveRegular.Visible = false;
                radioButtonTiltMoveLow.Visible = false;
            }
            else
            {
                // Visibility is restored explicitly because the same dialog may have been loaded
                // earlier for an Emotimo unit.
                panelMovingPower.Visible = true;
                numericUpDownTiltSpeed.Visible = true;
                checkBoxReverseTilt.Visible = true;
                radioButtonTiltHoldRegular.Visible = true;
                radioButtonTiltHoldLow.Visible = true;
                radioButtonTiltHoldOff.Visible = true;

                radioButtonTiltMoveHigh.Visible = true;
                radioButtonTiltMoveRegular.Visible = true;
                radioButtonTiltMoveLow.Visible = true;

                numericUpDownPanSpeed.Maximum = (decimal)options.SpeedMaximum.Pan;
                numericUpDownTiltSpeed.Maximum = (decimal)options.SpeedMaximum.Tilt;

                // Tilt speed is clamped only after its Maximum has been updated from SpeedMaximum,
                // so here the new limit applies.
                numericUpDownTiltSpeed.Value = Clamp(numericUpDownTiltSpeed, (decimal)options.CurrentSetup.Speed.Tilt);

                radioButtonTiltHoldRegular.Checked = (options.CurrentSetup.TiltHoldingPower == GBOptions.PanTiltSetup.PanTiltHoldingPower.REGULAR);
                radioButtonTiltHoldLow.Checked = (options.CurrentSetup.TiltHoldingPower == GBOptions.PanTiltSetup.PanTiltHoldingPower.LOW);
                radioButtonTiltHoldOff.Checked = (options.CurrentSetup.TiltHoldingPower == GBOptions.PanTiltSetup.PanTiltHoldingPower.OFF);

                radioButtonTiltMoveHigh.Checked = (options.CurrentSetup.TiltMovingPower == GBOptions.PanTiltSetup.PanTiltMovingPower.HIGH);
                radioButtonTiltMoveRegular.Checked = (options.CurrentSetup.TiltMovingPower == GBOptions.PanTiltSetup.PanTiltMovingPower.REGULAR);
                radioButtonTiltMoveLow.Checked = (options.CurrentSetup.TiltMovingPower == GBOptions.PanTiltSetup.PanTiltMovingPower.LOW);
            }
            checkBoxCalibrateOnPowerUp.Checked = options.CurrentSetup.CalibrateOnPowerUp;
            // The calibrate checkbox is still filled from the setup, but the user can change it
            // only when IsDirectedPerception is true.
            checkBoxCalibrateOnPowerUp.Enabled = options.IsDirectedPerception;

            loading = false;
        }

        /// <summary>
        /// Changes only the options object; the controls are not reloaded here, so they keep
        /// showing the previous values until LoadSettings runs again.
        /// </summary>
        private void ResetToDefaults(object n, EventArgs i)
        {
            options.ApplyDefaultSetup();
        }

        private void numericUpDownPanSpeed_ValueChanged(object n, System.EventArgs i)
        {
            if (!loading)
            {
                // The whole CurrentSetup is sent again for a single speed change, so a speed
                // change also re-sends the current power and direction fields.
                options.CurrentSetup.Speed.Pan = (double)numericUpDownPanSpeed.Value;
                options.ApplySetup(options.CurrentSetup);
            }
        }

        private void numericUpDownTiltSpeed_ValueChanged(object n, System.EventArgs i)
        {
            if (!loading)
            {
                options.CurrentSetup.Speed.Tilt = (double)numericUpDownTiltSpeed.Value;
                options.ApplySetup(options.CurrentSetup);
            }
        }

        private void Reinitialize(object n, EventArgs i)
        {
            options.SendInitialization();
        }

        /// <summary>
        /// All twelve power radio buttons share this handler. A change of selection raises
        /// CheckedChanged twice, once for the button that was cleared and once for the button that
        /// was set, and the Checked test keeps only the second. So each selection leads to one
        /// ApplySetup call. For example, moving from Low to Off for pan holding power sets
        /// PanHoldingPower to OFF and then applies the setup.
        /// </summary>
        private void radioButtonPower_CheckedChanged(object n, System.EventArgs i)
        {
            if (!loading)
            {
                RadioButton k = (RadioButton)n;
                if (k.Checked)
                {
                    if (k == radioButtonPanHoldRegular)
                        options.CurrentSetup.PanHoldingPower = GBOptions.PanTiltSetup.PanTiltHoldingPower.REGULAR;
                    else if (k == radioButtonPanHoldLow)
                        options.CurrentSetup.PanHoldingPower = GBOptions.PanTiltSetup.PanTiltHoldingPower.LOW;
                    else if (k == radioButtonPanHoldOff)
                        options.CurrentSetup.PanHoldingPower = GBOptions.PanTiltSetup.PanTiltHoldingPower.OFF;
                    else if (k == radioButtonPanMoveHigh)
                        options.CurrentSetup.PanMovingPower = GBOptions.PanTiltSetup.PanTiltMovingPower.HIGH;
                    else if (k == radioButtonPanMoveRegular)
                        options.CurrentSetup.PanMovingPower = GBOptions.PanTiltSetup.PanTiltMovingPower.REGULAR;
                    else if (k == radioButtonPanMoveLow)
                        options.CurrentSetup.PanMovingPower = GBOptions.PanTiltSetup.PanTiltMovingPower.LOW;
                    else if (k == radioButtonTiltHoldRegular)
                        options.CurrentSetup.TiltHoldingPower = GBOptions.PanTiltSetup.PanTiltHoldingPower.REGULAR;
                    else if (k == radioButtonTiltHoldLow)
                        options.CurrentSetup.TiltHoldingPower = GBOptions.PanTiltSetup.PanTiltHoldingPower.LOW;
                    else if (k == radioButtonTiltHoldOff)
                        options.CurrentSetup.TiltHoldingPower = GBOptions.PanTiltSetup.PanTiltHoldingPower.OFF;
                    else if (k == radioButtonTiltMoveHigh)
                        options.CurrentSetup.TiltMovingPower = GBOptions.PanTiltSetup.PanTiltMovingPower.HIGH;
                    else if (k == radioButtonTiltMoveRegular)
                        options.CurrentSetup.TiltMovingPower = GBOptions.PanTiltSetup.PanTiltMovingPower.REGULAR;
                    else if (k == radioButtonTiltMoveLow)
                        options.CurrentSetup.TiltMovingPower = GBOptions.PanTiltSetup.PanTiltMovingPower.LOW;
                    // Runs for any checked sender, so a button outside the list would re-apply the
                    // setup unchanged.
                    options.ApplySetup(options.CurrentSetup);
                }
            }
        }

        private void checkBoxReversePan_CheckedChanged(object n, EventArgs i)
        {
            if (!loading)
            {
                options.CurrentSetup.ReversePan = checkBoxReversePan.Checked;
                // Direction reversal is sent through SendInitialization instead of ApplySetup, so
                // the device receives its initialization again rather than only the updated setup.
                options.SendInitialization();
            }
        }

        private void checkBoxReverseTilt_CheckedChanged(object n, EventArgs i)
        {
            if (!loading)
            {
                options.CurrentSetup.ReverseTilt = checkBoxReverseTilt.Checked;
                options.SendInitialization();
            }
        }

        private void buttonSaveSettings_Click(object n, EventArgs i)
        {
            // A clone is stored rather than the CurrentSetup reference, so later edits made
            // through this dialog do not write directly into InitialSetup.
            options.InitialSetup = (GBOptions.PanTiltSetup)options.CurrentSetup.Clone();

        }

        private void checkBoxCalibrateOnPowerUp_CheckedChanged(object n, System.EventArgs i)
        {
            // This handler has no loading guard and does not apply the setup; it only records the
            // flag in CurrentSetup.
            options.CurrentSetup.CalibrateOnPowerUp = checkBoxCalibrateOnPowerUp.Checked;
        }

        /// <summary>
        /// OK
        /// </summary>
        /// <param name="n"></param>
        /// <param name="i"></param>
        private void buttonOK_Click(object n, EventArgs i)
        {
        }

        /// <summary>
        /// The flag is true when called from Dispose() and false from the finalizer; only in the
        /// first case are the managed components released before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool i)
        {
            if (i && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(i);
        }

        /// <summary>
        /// Designer-style layout code. The defaults set here (speeds 5 within 1..90 in steps of 5,
        /// and one checked button per radio group) apply until LoadSettings overwrites them. Each
        /// radio group is isolated by sitting in its own panel. The OK and Reset to defaults
        /// buttons close the dialog through their DialogResult values, OK and Retry.
        /// </summary>
        private void InitializeComponent()
        {
            buttonOK = new System.Windows.Forms.Button();
			checkBoxCalibrateOnPowerUp = new System.Windows.Forms.CheckBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.radioButtonTiltMoveRegular = new System.Windows.Forms.RadioButton();
			this.radioButtonTiltMoveHigh = new System.Windows.Forms.RadioButton();
			this.radioButtonTiltMoveLow = new System.Windows.Forms.RadioButton();
			this.panel5 = new System.Windows.Forms.Panel();
			this.radioButtonTiltHoldLow = new System.Windows.Forms.RadioButton();
			this.radioButtonTiltHoldRegular = new System.Windows.Forms.RadioButton();
			this.radioButtonTiltHoldOff = new System.Windows.Forms.RadioButton();
			this.label6 = new System.Windows.Forms.Label();
			this.numericUpDownTiltSpeed = new System.Windows.Forms.NumericUpDown();
			this.checkBoxReverseTilt = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.panelMovingPower = new System.Windows.Forms.Panel();
			this.radioButtonPanMoveRegular = new System.Windows.Forms.RadioButton();
			this.radioButtonPanMoveHigh = new System.Windows.Forms.RadioButton();
			this.radioButtonPanMoveLow = new System.Windows.Forms.RadioButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.radioButtonPanHoldLow = new System.Windows.Forms.RadioButton();
			this.radioButtonPanHoldRegular = new System.Windows.Forms.RadioButton();
			this.radioButtonPanHoldOff = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.buttonSaveSettings = new System.Windows.Forms.Button();
			this.numericUpDownPanSpeed = new System.Windows.Forms.NumericUpDown();
			this.checkBoxReversePan = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.buttonResetToDefaults = new System.Windows.Forms.Button();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTiltSpeed)).BeginInit();
			this.panelMovingPower.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPanSpeed)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonOK.Location = new System.Drawing.Point(235, 184);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new System.Drawing.Size(75, 23);
			buttonOK.TabIndex = 0;
			buttonOK.Text = "OK";
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// checkBoxCalibrateOnPowerUp
			// 
			checkBoxCalibrateOnPowerUp.AutoSize = true;
			checkBoxCalibrateOnPowerUp.Location = new System.Drawing.Point(15, 156);
			checkBoxCalibrateOnPowerUp.Name = "checkBoxCalibrateOnPowerUp";
			checkBoxCalibrateOnPowerUp.Size = new System.Drawing.Size(129, 17);
			checkBoxCalibrateOnPowerUp.TabIndex = 51;
			checkBoxCalibrateOnPowerUp.Text = "Calibrate on power up";
			checkBoxCalibrateOnPowerUp.UseVisualStyleBackColor = true;
			checkBoxCalibrateOnPowerUp.CheckedChanged += new System.EventHandler(this.checkBoxCalibrateOnPowerUp_CheckedChanged);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.radioButtonTiltMoveRegular);
			this.panel4.Controls.Add(this.radioButtonTiltMoveHigh);
			this.panel4.Controls.Add(this.radioButtonTiltMoveLow);
			this.panel4.Location = new System.Drawing.Point(115, 127);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(195, 26);
			this.panel4.TabIndex = 50;
			// 
			// radioButtonTiltMoveRegular
			// 
			this.radioButtonTiltMoveRegular.AutoSize = true;
			this.radioButtonTiltMoveRegular.Checked = true;
			this.radioButtonTiltMoveRegular.Location = new System.Drawing.Point(69, 3);
			this.radioButtonTiltMoveRegular.Name = "radioButtonTiltMoveRegular";
			this.radioButtonTiltMoveRegular.Size = new System.Drawing.Size(62, 17);
			this.radioButtonTiltMoveRegular.TabIndex = 17;
			this.radioButtonTiltMoveRegular.TabStop = true;
			this.radioButtonTiltMoveRegular.Text = "Regular";
			this.radioButtonTiltMoveRegular.UseVisualStyleBackColor = true;
			this.radioButtonTiltMoveRegular.CheckedChanged += new System.EventHandler(this.radioButtonPower_CheckedChanged);
			// 
			// radioButtonTiltMoveHigh
			// 
			this.radioButtonTiltMoveHigh.AutoSize = true;
			this.radioButtonTiltMoveHigh.Location = new System.Drawing.Point(3, 3);
			this.radioButtonTiltMoveHigh.Name = "radioButtonTiltMoveHigh";
			this.radioButtonTiltMoveHigh.Size = new System.Drawing.Size(47, 17);
			this.radioButtonTiltMoveHigh.TabIndex = 18;
			this.radioButtonTiltMoveHigh.Text = "High";
			this.radioButtonTiltMoveHigh.UseVisualStyleBackColor = true;
			this.radioButtonTiltMoveHigh.CheckedChanged += new System.EventHandler(this.radioButtonPower_CheckedChanged);
			// 
			// radioButtonTiltMoveLow
			// 
			this.radioButtonTiltMoveLow.AutoSize = true;
			this.radioButtonTiltMoveLow.Location = new System.Drawing.Point(137, 3);
			this.radioButtonTiltMoveLow.Name = "radioButtonTiltMoveLow";
			this.radioButtonTiltMoveLow.Size = new System.Drawing.Size(45, 17);
			this.radioButtonTiltMoveLow.TabIndex = 19;
			this.radioButtonTiltMoveLow.Text = "Low";
			this.radioButtonTiltMoveLow.UseVisualStyleBackColor = true;
			this.radioButtonTiltMoveLow.CheckedChanged += new System.EventHandler(this.radioButtonPower_CheckedChanged);
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.radioButtonTiltHoldLow);
			this.panel5.Controls.Add(this.radioButtonTiltHoldRegular);
			this.panel5.Controls.Add(this.radioButtonTiltHoldOff);
			this.panel5.Location = new System.Drawing.Point(115, 101);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(195, 26);
			this.panel5.TabIndex = 48;
			// 
			// radioButtonTiltHoldLow
			// 
			this.radioButtonTiltHoldLow.AutoSize = true;
			this.radioButtonTiltHoldLow.Checked = true;
			this.radioButtonTiltHoldLow.Location = new System.Drawing.Point(69, 3);
			this.radioButtonTiltHoldLow.Name = "radioButtonTiltHoldLow";
			this.radioButtonTiltHoldLow.Size = new System.Drawing.Size(45, 17);
			this.radioButtonTiltHoldLow.TabIndex = 17;
			this.radioButtonTiltHoldLow.TabStop = true;
			this.radioButtonTiltHoldLow.Text = "Low";
			this.radioButtonTiltHoldLow.UseVisualStyleBackColor = true;
			this.radioButtonTiltHoldLow.CheckedChanged += new System.EventHandler(this.radioButtonPower_CheckedChanged);
			// 
			// radioButtonTiltHoldRegular
			// 
			this.radioButtonTiltHoldRegular.AutoSize = true;
			this.radioButtonTiltHoldRegular.Location = new System.Drawing.Point(3, 3);
			this.radioButtonTiltHoldRegular.Name = "radioButtonTiltHoldRegular";
			this.radioButtonTiltHoldRegular.Size = new System.Drawing.Size(62, 17);
			this.radioButtonTiltHoldRegular.TabIndex = 18;
			this.radioButtonTiltHoldRegular.Text = "Regular";
			this.radioButtonTiltHoldRegular.UseVisualStyleBackColor = true;
			this.radioButtonTiltHoldRegular.CheckedChanged += new System.EventHandler(this.radioButtonPower_CheckedChanged);
			// 
			// radioButtonTiltHoldOff
			// 
			this.radioButtonTiltHoldOff.AutoSize = true;
			this.radioButtonTiltHoldOff.Location = new System.Drawing.Point(137, 3);
			this.radioButtonTiltHoldOff.Name = "radioButtonTiltHoldOff";
			this.radioButtonTiltHoldOff.Size = new System.Drawing.Size(39, 17);
			this.radioButtonTiltHoldOff.TabIndex = 19;
			this.radioButtonTiltHoldOff.Text = "Off";
			this.radioButtonTiltHoldOff.UseVisualStyleBackColor = true;
			this.radioButtonTiltHoldOff.CheckedChanged += new System.EventHandler(this.radioButtonPower_CheckedChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(11, 132);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(90, 13);
			this.label6.TabIndex = 49;
			this.label6.Text = "Tilt moving power";
			// 
			// numericUpDownTiltSpeed
			// 
			this.numericUpDownTiltSpeed.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numericUpDownTiltSpeed.Location = new System.Drawing.Point(115, 80);
			this.numericUpDownTiltSpeed.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
			this.numericUpDownTiltSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownTiltSpeed.Name = "numericUpDownTiltSpeed";
			this.numericUpDownTiltSpeed.Size = new System.Drawing.Size(46, 20);
			this.numericUpDownTiltSpeed.TabIndex = 47;
			this.numericUpDownTiltSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownTiltSpeed.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numericUpDownTiltSpeed.ValueChanged += new System.EventHandler(this.numericUpDownTiltSpeed_ValueChanged);
			// 
			// checkBoxReverseTilt
			// 
			this.checkBoxReverseTilt.AutoSize = true;
			this.checkBoxReverseTilt.Location = new System.Drawing.Point(167, 82);
			this.checkBoxReverseTilt.Name = "checkBoxReverseTilt";
			this.checkBoxReverseTilt.Size = new System.Drawing.Size(109, 17);
			this.checkBoxReverseTilt.TabIndex = 46;
			this.checkBoxReverseTilt.Text = "Reverse direction";
			this.checkBoxReverseTilt.UseVisualStyleBackColor = true;
			this.checkBoxReverseTilt.CheckedChanged += new System.EventHandler(this.checkBoxReverseTilt_CheckedChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(11, 83);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(88, 13);
			this.label8.TabIndex = 45;
			this.label8.Text = "Tilt speed (°/sec)";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(11, 106);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(90, 13);
			this.label9.TabIndex = 44;
			this.label9.Text = "Tilt holding power";
			// 
			// panelMovingPower
			// 
			this.panelMovingPower.Controls.Add(this.radioButtonPanMoveRegular);
			this.panelMovingPower.Controls.Add(this.radioButtonPanMoveHigh);
			this.panelMovingPower.Controls.Add(this.radioButtonPanMoveLow);
			this.panelMovingPower.Location = new System.Drawing.Point(116, 53);
			this.panelMovingPower.Name = "panelMovingPower";
			this.panelMovingPower.Size = new System.Drawing.Size(195, 26);
			this.panelMovingPower.TabIndex = 43;
			// 
			// radioButtonPanMoveRegular
			// 
			this.radioButtonPanMoveRegular.AutoSize = true;
			this.radioButtonPanMoveRegular.Checked = true;
			this.radioButtonPanMoveRegular.Location = new System.Drawing.Point(68, 3);
			this.radioButtonPanMoveRegular.Name = "radioButtonPanMoveRegular";
			this.radioButtonPanMoveRegular.Size = new System.Drawing.Size(62, 17);
			this.radioButtonPanMoveRegular.TabIndex = 17;
			this.radioButtonPanMoveRegular.TabStop = true;
			this.radioButtonPanMoveRegular.Text = "Regular";
			this.radioButtonPanMoveRegular.UseVisualStyleBackColor = true;
			this.radioButtonPanMoveRegular.CheckedChanged += new System.EventHandler(this.radioButtonPower_CheckedChanged);
			// 
			// radioButtonPanMoveHigh
			// 
			this.radioButtonPanMoveHigh.AutoSize = true;
			this.radioButtonPanMoveHigh.Location = new System.Drawing.Point(3, 3);
			this.radioButtonPanMoveHigh.Name = "radioButtonPanMoveHigh";
			this.radioButtonPanMoveHigh.Size = new System.Drawing.Size(47, 17);
			this.radioButtonPanMoveHigh.TabIndex = 18;
			this.radioButtonPanMoveHigh.Text = "High";
			this.radioButtonPanMoveHigh.UseVisualStyleBackColor = true;
			this.radioButtonPanMoveHigh.CheckedChanged += new System.EventHandler(this.radioButtonPower_CheckedChanged);
			// 
			// radioButtonPanMoveLow
			// 
			this.radioButtonPanMoveLow.AutoSize = true;
			this.radioButtonPanMoveLow.Location = new System.Drawing.Point(136, 3);
			this.radioButtonPanMoveLow.Name = "radioButtonPanMoveLow";
			this.radioButtonPanMoveLow.Size = new System.Drawing.Size(45, 17);
			this.radioButtonPanMoveLow.TabIndex = 19;
			this.radioButtonPanMoveLow.Text = "Low";
			this.radioButtonPanMoveLow.UseVisualStyleBackColor = true;
			this.radioButtonPanMoveLow.CheckedChanged += new System.EventHandler(this.radioButtonPower_CheckedChanged);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.radioButtonPanHoldLow);
			this.panel3.Controls.Add(this.radioButtonPanHoldRegular);
			this.panel3.Controls.Add(this.radioButtonPanHoldOff);
			this.panel3.Location = new System.Drawing.Point(116, 27);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(195, 26);
			this.panel3.TabIndex = 40;
			// 
			// radioButtonPanHoldLow
			// 
			this.radioButtonPanHoldLow.AutoSize = true;
			this.radioButtonPanHoldLow.Checked = true;
			this.radioButtonPanHoldLow.Location = new System.Drawing.Point(68, 3);
			this.radioButtonPanHoldLow.Name = "radioButtonPanHoldLow";
			this.radioButtonPanHoldLow.Size = new System.Drawing.Size(45, 17);
			this.radioButtonPanHoldLow.TabIndex = 17;
			this.radioButtonPanHoldLow.TabStop = true;
			this.radioButtonPanHoldLow.Text = "Low";
			this.radioButtonPanHoldLow.UseVisualStyleBackColor = true;
			this.radioButtonPanHoldLow.CheckedChanged += new System.EventHandler(this.radioButtonPower_CheckedChanged);
			// 
			// radioButtonPanHoldRegular
			// 
			this.radioButtonPanHoldRegular.AutoSize = true;
			this.radioButtonPanHoldRegular.Location = new System.Drawing.Point(3, 3);
			this.radioButtonPanHoldRegular.Name = "radioButtonPanHoldRegular";
			this.radioButtonPanHoldRegular.Size = new System.Drawing.Size(62, 17);
			this.radioButtonPanHoldRegular.TabIndex = 18;
			this.radioButtonPanHoldRegular.Text = "Regular";
			this.radioButtonPanHoldRegular.UseVisualStyleBackColor = true;
			this.radioButtonPanHoldRegular.CheckedChanged += new System.EventHandler(this.radioButtonPower_CheckedChanged);
			// 
			// radioButtonPanHoldOff
			// 
			this.radioButtonPanHoldOff.AutoSize = true;
			this.radioButtonPanHoldOff.Location = new System.Drawing.Point(136, 3);
			this.radioButtonPanHoldOff.Name = "radioButtonPanHoldOff";
			this.radioButtonPanHoldOff.Size = new System.Drawing.Size(39, 17);
			this.radioButtonPanHoldOff.TabIndex = 19;
			this.radioButtonPanHoldOff.Text = "Off";
			this.radioButtonPanHoldOff.UseVisualStyleBackColor = true;
			this.radioButtonPanHoldOff.CheckedChanged += new System.EventHandler(this.radioButtonPower_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 58);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(95, 13);
			this.label3.TabIndex = 41;
			this.label3.Text = "Pan moving power";
			// 
			// buttonSaveSettings
			// 
			this.buttonSaveSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSaveSettings.Location = new System.Drawing.Point(9, 184);
			this.buttonSaveSettings.Name = "buttonSaveSettings";
			this.buttonSaveSettings.Size = new System.Drawing.Size(92, 23);
			this.buttonSaveSettings.TabIndex = 39;
			this.buttonSaveSettings.Text = "Save settings";
			this.buttonSaveSettings.UseVisualStyleBackColor = true;
			this.buttonSaveSettings.Click += new System.EventHandler(this.buttonSaveSettings_Click);
			// 
			// numericUpDownPanSpeed
			// 
			this.numericUpDownPanSpeed.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numericUpDownPanSpeed.Location = new System.Drawing.Point(116, 6);
			this.numericUpDownPanSpeed.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
			this.numericUpDownPanSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownPanSpeed.Name = "numericUpDownPanSpeed";
			this.numericUpDownPanSpeed.Size = new System.Drawing.Size(46, 20);
			this.numericUpDownPanSpeed.TabIndex = 38;
			this.numericUpDownPanSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownPanSpeed.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numericUpDownPanSpeed.ValueChanged += new System.EventHandler(this.numericUpDownPanSpeed_ValueChanged);
			// 
			// checkBoxReversePan
			// 
			this.checkBoxReversePan.AutoSize = true;
			this.checkBoxReversePan.Location = new System.Drawing.Point(168, 8);
			this.checkBoxReversePan.Name = "checkBoxReversePan";
			this.checkBoxReversePan.Size = new System.Drawing.Size(109, 17);
			this.checkBoxReversePan.TabIndex = 37;
			this.checkBoxReversePan.Text = "Reverse direction";
			this.checkBoxReversePan.UseVisualStyleBackColor = true;
			this.checkBoxReversePan.CheckedChanged += new System.EventHandler(this.checkBoxReversePan_CheckedChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 9);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(93, 13);
			this.label7.TabIndex = 36;
			this.label7.Text = "Pan speed (°/sec)";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 32);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(95, 13);
			this.label5.TabIndex = 35;
			this.label5.Text = "Pan holding power";
			// 
			// buttonResetToDefaults
			// 
			this.buttonResetToDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonResetToDefaults.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.buttonResetToDefaults.Location = new System.Drawing.Point(115, 184);
			this.buttonResetToDefaults.Name = "buttonResetToDefaults";
			this.buttonResetToDefaults.Size = new System.Drawing.Size(100, 23);
			this.buttonResetToDefaults.TabIndex = 52;
			this.buttonResetToDefaults.Text = "Reset to defaults";
			this.buttonResetToDefaults.UseVisualStyleBackColor = true;
			// 
			// PanTiltOptionsSettingsDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(324, 219);
			this.ControlBox = false;
			this.Controls.Add(this.buttonResetToDefaults);
			this.Controls.Add(this.checkBoxCalibrateOnPowerUp);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.numericUpDownTiltSpeed);
			this.Controls.Add(this.checkBoxReverseTilt);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.panelMovingPower);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.buttonSaveSettings);
			this.Controls.Add(this.numericUpDownPanSpeed);
			this.Controls.Add(this.checkBoxReversePan);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.buttonOK);
			this.Name = "PanTiltOptionsSettingsDialog";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Pan Tilt Settings";
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTiltSpeed)).EndInit();
			this.panelMovingPower.ResumeLayout(false);
			this.panelMovingPower.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPanSpeed)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
    }
}
