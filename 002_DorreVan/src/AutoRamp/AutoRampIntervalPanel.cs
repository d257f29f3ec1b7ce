/*
 * A Windows Forms user control that edits the ramp settings of a project: capture interval,
 * luminance, colour temperature, aperture (Av) and a group of debug parameters. Assigning Project
 * takes the project's Program and Ramper objects and calls RefreshAllControls, which loads every
 * setting into its control, clamping each value to the control's limits and highlighting inverted
 * sun-angle ranges. When the user edits a control, its handler writes the value back into the
 * settings or the shared options, marks the project changed and runs the full refresh again. The
 * _updatingSettingsInProgress flag keeps the refresh's own writes from re-entering those handlers.
 * After each refresh, changedCallback lets the host react.
 */
using GBOptions;
using TordeVex;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AutoRamp
{
    /// <summary>
    /// Holds no ramp data of its own: every control shows, and writes back to, the RamperSettings
    /// and ProgramSettings of the assigned Project, or the public options object.
    /// </summary>
    public class AutoRampIntervalPanel : UserControl
    {
        /// <summary>
        /// Signature of the hook raised once at the end of every completed RefreshAllControls.
        /// </summary>
        public delegate void ChangedCallback();

        /// <summary>
        /// The project's Ramper object, edited in place by the change handlers; while it is null,
        /// RefreshAllControls does nothing.
        /// </summary>
        private RamperSettings _settings;

        /// <summary>
        /// The project's Program; it supplies the start and end texts and feeds the step
        /// calculation, and a refresh also needs it to be non-null.
        /// </summary>
        private ProgramSettings _program;

        /// <summary>
        /// Optional; when set, it is invoked after every full refresh, including the refreshes that
        /// follow each user edit.
        /// </summary>
        public ChangedCallback changedCallback;

        /// <summary>
        /// Re-entrancy guard. It is true while code is pushing values into controls, so the
        /// ValueChanged and CheckedChanged handlers skip writing back and do not start another
        /// refresh.
        /// </summary>
        private bool _updatingSettingsInProgress;

        /// <summary>
        /// Every handler sets its changed flag, so it must be assigned through the Project property
        /// before the user can edit anything.
        /// </summary>
        private Project _project;

        /// <summary>
        /// Shared option groups read by every refresh for limits and visibility; they must be
        /// assigned before Project is set to a non-null value, because that triggers a refresh that
        /// reads them.
        /// </summary>
        public Options options;

        /// <summary>
        /// Container for all the other controls; the Panel property exposes it.
        /// </summary>
        private Panel panelRampInterval;

        private Label label10;

        private NumericUpDown numericUpDownDayTimelapseInterval;

        private CheckBox checkBoxEnsureMinimumDownloadTime;

        private Label labelResult;

        private Label label19;

        private NumericUpDown numericUpDownRamperIntervalMinSunAngle;

        private Label label15;

        private NumericUpDown numericUpDownRamperIntervalMaxSunAngle;

        private Label labelEnd;

        private Label labelStart;

        private Label labelSteps;

        private Label label9;

        private Label labelNightRange;

        private NumericUpDown numericUpDownNightTimelapseInterval;

        private Label label18;

        private Label label26;

        private CheckBox checkBoxEnsureMinimumIdleTime;

        private NumericUpDown numericUpDownMinimumIdleTime;

        private NumericUpDown numericUpDownMinimumDownloadTime;

        private NumericUpDown numericUpDownRamperColorTempMaxSunAngle;

        private Label label23;

        private CheckBox checkBoxRampColorTemp;

        private NumericUpDown numericUpDownRamperColorTempMinSunAngle;

        private NumericUpDown numericUpDownDayColorTemp;

        private Label label24;

        private Label label25;

        private Label label17;

        private NumericUpDown numericUpDownNightColorTemp;

        private Label label13;

        private CheckBox checkBoxReduceDayLuminance;

        private NumericUpDown numericUpDownRamperLuminanceMaxSunAngle;

        private Label label8;

        private NumericUpDown numericUpDownRamperLuminanceMinSunAngle;

        private Label label3;

        private Label label7;

        private NumericUpDown numericUpDown2;

        private Label label16;

        private NumericUpDown numericUpDownNightLuminancePercent;

        private Label label12;

        private CheckBox checkBoxRampInterval;

        private Label label6;

        private Label label11;

        private GroupBox groupBoxAutoRampParameters;

        private NumericUpDown numericUpDownRamperSensitivity;

        private NumericUpDown numericUpDownRamperSunFactor;

        private NumericUpDown numericUpDownRamperMaxDeltaStop;

        private Label label1;

        private Label label2;

        private Label label5;

        private NumericUpDown numericUpDownTwilightSensitivity;

        private CheckBox checkBoxSaveDebugFiles;

        private Label label4;

        private NumericUpDown numericUpDownRamperMinTwilightSunAngle;

        private Label label22g;

        private NumericUpDown numericUpDownRamperMaxTwilightSunAngle;

        private CheckBox checkBoxRampAv;

        private Label label16g;

        private Label labelRampAvSunsetTimeRange;

        private NumericUpDown numericUpDownNightAv;

        private NumericUpDown numericUpDownDayAv;

        private NumericUpDown numericUpDownRamperAvMaxSunAngle;

        private Label labelRampAvRangeTo;

        private Label labelRampAvSunriseTimeRange;

        private NumericUpDown numericUpDownRamperAvMinSunAngle;

        private Label labelRampAvRangeUnits;

        private Label labelRampAvRange;

        /// <summary>
        /// Assigning a project binds the control to that project's settings and redraws everything.
        /// </summary>
        public Project Project
        {
            get
            {
                return _project;
            }
            set
            {
                _project = value;
                // A null project clears only _project; the previously bound settings and program
                // stay in place and are not refreshed.
                if (value != null)
                {
                    // _program must be set before Settings, because the Settings setter refreshes
                    // at once and RefreshAllControls returns early while either reference is null.
                    _program = _project.Program;
                    Settings = _project.Ramper;
                }
            }
        }

        /// <summary>
        /// Write-only; replacing the settings object always triggers a full redraw.
        /// </summary>
        private RamperSettings Settings
        {
            set
            {
                _settings = value;
                RefreshAllControls();
            }
        }

        /// <summary>
        /// Clamps a stored value into the control's range, because setting NumericUpDown.Value
        /// outside Minimum..Maximum throws. Example: with limits 2..59, a stored 75 gives
        /// Min(75,59)=59, then Max(59,2)=59, and a stored 0 gives 2.
        /// </summary>
        private decimal ValidateValue(NumericUpDown control, decimal value)
        {
            return Math.Max(Math.Min(value, control.Maximum), control.Minimum);
        }

        /// <summary>
        /// Designer container for non-visual components; Dispose releases it when it is non-null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Builds the control tree only; nothing reflects any settings until options and Project
        /// are assigned.
        /// </summary>
        public AutoRampIntervalPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives callers the inner panel holding every control.
        /// </summary>
        public Panel Panel
        {
            get
            {
                return panelRampInterval;
            }
        }

        /// <summary>
        /// Loads the interval section. Each numeric gets its Maximum and Minimum before its Value,
        /// so ValidateValue clamps against the limits from the current options rather than the
        /// designer defaults.
        /// </summary>
        private void UpdateRamperIntervalPanel()
        {
            checkBoxRampInterval.Checked = _settings.RampInterval;

            // The RampInterval flag enables or disables the whole section; the controls stay
            // visible either way.
            bool controlsVisible = _settings.RampInterval;

            numericUpDownDayTimelapseInterval.Enabled = controlsVisible;

            // Both interval boxes share one range from options. Changing Maximum or Minimum can
            // itself move Value and raise ValueChanged, which the guard flag absorbs.
            numericUpDownDayTimelapseInterval.Maximum = (decimal)options.autorampOpts.RamperMaxInterval;
            numericUpDownDayTimelapseInterval.Minimum = (decimal)options.autorampOpts.RamperMinInterval;

            numericUpDownDayTimelapseInterval.Value = ValidateValue(numericUpDownDayTimelapseInterval, (decimal)_settings.DayTimelapseInterval);

            numericUpDownNightTimelapseInterval.Enabled = controlsVisible;

            numericUpDownNightTimelapseInterval.Maximum = (decimal)options.autorampOpts.RamperMaxInterval;
            numericUpDownNightTimelapseInterval.Minimum = (decimal)options.autorampOpts.RamperMinInterval;

            numericUpDownNightTimelapseInterval.Value = ValidateValue(numericUpDownNightTimelapseInterval, (decimal)_settings.NightTimelapseInterval);

            numericUpDownRamperIntervalMaxSunAngle.Enabled = controlsVisible;
            // The upper-angle box may go 4 above the option maximum, while the lower box stops at
            // it. Example: with RamperMaxSunAngle 10, the first box accepts up to 14 and the
            // second up to 10.
            numericUpDownRamperIntervalMaxSunAngle.Maximum = (decimal)options.autorampOpts.RamperMaxSunAngle + 4;
            numericUpDownRamperIntervalMaxSunAngle.Minimum = (decimal)options.autorampOpts.RamperMinSunAngle;
            numericUpDownRamperIntervalMaxSunAngle.Value = ValidateValue(numericUpDownRamperIntervalMaxSunAngle, (decimal)_settings.RamperIntervalMaxSunAngle);

            numericUpDownRamperIntervalMinSunAngle.Enabled = controlsVisible;
            numericUpDownRamperIntervalMinSunAngle.Maximum = (decimal)options.autorampOpts.RamperMaxSunAngle;
            numericUpDownRamperIntervalMinSunAngle.Minimum = (decimal)options.autorampOpts.RamperMinSunAngle;
            numericUpDownRamperIntervalMinSunAngle.Value = ValidateValue(numericUpDownRamperIntervalMinSunAngle, (decimal)_settings.RamperIntervalMinSunAngle);

            // An empty or inverted range (upper not above lower, for example 5 and 5) turns both
            // boxes yellow; otherwise they return to the normal window colour. Nothing blocks the
            // values themselves.
            if (numericUpDownRamperIntervalMaxSunAngle.Value <= numericUpDownRamperIntervalMinSunAngle.Value)
            {
                numericUpDownRamperIntervalMaxSunAngle.BackColor = Color.Yellow;
                numericUpDownRamperIntervalMinSunAngle.BackColor = Color.Yellow;
            }
            else
            {
                numericUpDownRamperIntervalMaxSunAngle.BackColor = SystemColors.Window;
                numericUpDownRamperIntervalMinSunAngle.BackColor = SystemColors.Window;
            }

            // The idle and download-time controls follow the same enable flag as the interval
            // boxes, whatever their own checkboxes say.
            checkBoxEnsureMinimumIdleTime.Enabled = controlsVisible;
            numericUpDownMinimumIdleTime.Enabled = controlsVisible;

            checkBoxEnsureMinimumDownloadTime.Enabled = controlsVisible;
            numericUpDownMinimumDownloadTime.Enabled = controlsVisible;
            
            // The checkbox and the value are always loaded from settings, even when they are
            // disabled, so they show correctly once ramping is turned on.
            checkBoxEnsureMinimumIdleTime.Checked = _settings.EnsureMinimumIdleTime;
            numericUpDownMinimumIdleTime.Value = ValidateValue(numericUpDownMinimumIdleTime, (decimal)_settings.MinimumIdleTimeSeconds);

            checkBoxEnsureMinimumDownloadTime.Checked = _settings.EnsureMinimumDownloadTime;
            numericUpDownMinimumDownloadTime.Value = ValidateValue(numericUpDownMinimumDownloadTime, (decimal)_settings.MinimumDownloadTimeSeconds);

            // Start and end texts come straight from the program settings and are refreshed on
            // every edit.
            labelStart.Text = _program.Start();
            labelEnd.Text = _program.End();

            // CalculateSteps returns two counts with their display strings through out parameters;
            // only one of the strings is shown.
            Int64 steps1;
            Int64 steps2;
            String steps1S;
            String steps2S;
            Project.CalculateSteps(options, _program, _settings, out steps1, out steps1S, out steps2, out steps2S);
            // The debug runtime flag chooses which of the two step strings appears in the label.
            if (RuntimeFlags.gbdebug)
            {
                labelSteps.Text = string.Format("Steps: {0}", steps2S);
            }
            else
            {
                labelSteps.Text = string.Format("Steps: {0}", steps1S);
            }
        }

        /// <summary>
        /// Loads the luminance section; the ReduceNightLuminance setting drives the checkbox and
        /// the enabled state of all three numeric boxes.
        /// </summary>
        private void UpdateRamperLuminancePanel()
        {
            checkBoxReduceDayLuminance.Checked = _settings.ReduceNightLuminance;

            // The percentage box keeps the limits set in the designer, while the angle boxes below
            // take theirs from options.
            numericUpDownNightLuminancePercent.Enabled = _settings.ReduceNightLuminance;
            numericUpDownNightLuminancePercent.Value = ValidateValue(numericUpDownNightLuminancePercent, (decimal)_settings.NightLuminancePercent);

            numericUpDownRamperLuminanceMaxSunAngle.Enabled = _settings.ReduceNightLuminance;
            numericUpDownRamperLuminanceMaxSunAngle.Maximum = (decimal)options.autorampOpts.RamperMaxSunAngle;
            numericUpDownRamperLuminanceMaxSunAngle.Minimum = (decimal)options.autorampOpts.RamperMinSunAngle;
            numericUpDownRamperLuminanceMaxSunAngle.Value = ValidateValue(numericUpDownRamperLuminanceMaxSunAngle, (decimal)_settings.RamperLuminanceMaxSunAngle);

            numericUpDownRamperLuminanceMinSunAngle.Enabled = _settings.ReduceNightLuminance;
            numericUpDownRamperLuminanceMinSunAngle.Maximum = (decimal)options.autorampOpts.RamperMaxSunAngle;
            numericUpDownRamperLuminanceMinSunAngle.Minimum = (decimal)options.autorampOpts.RamperMinSunAngle;
            numericUpDownRamperLuminanceMinSunAngle.Value = ValidateValue(numericUpDownRamperLuminanceMinSunAngle, (decimal)_settings.RamperLuminanceMinSunAngle);

            // Same yellow highlight rule as the interval range, applied to the luminance angle
            // pair.
            if (numericUpDownRamperLuminanceMaxSunAngle.Value <= numericUpDownRamperLuminanceMinSunAngle.Value)
            {
                numericUpDownRamperLuminanceMaxSunAngle.BackColor = Color.Yellow;
                numericUpDownRamperLuminanceMinSunAngle.BackColor = Color.Yellow;
            }
            else
            {
                numericUpDownRamperLuminanceMaxSunAngle.BackColor = SystemColors.Window;
                numericUpDownRamperLuminanceMinSunAngle.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Loads the colour-temperature section; RampColorTemp enables or disables its four numeric
        /// boxes.
        /// </summary>
        private void UpdateRamperColorTempPanel()
        {
            checkBoxRampColorTemp.Checked = _settings.RampColorTemp;

            numericUpDownDayColorTemp.Enabled = _settings.RampColorTemp;
            // The day and night temperature boxes keep their designer range of 2800 to 10000 with
            // a step of 100, so stored values outside it are clamped on display.
            numericUpDownDayColorTemp.Value = ValidateValue(numericUpDownDayColorTemp, (decimal)_settings.DayColorTemp);

            numericUpDownNightColorTemp.Enabled = _settings.RampColorTemp;
            numericUpDownNightColorTemp.Value = ValidateValue(numericUpDownNightColorTemp, (decimal)_settings.NightColorTemp);

            numericUpDownRamperColorTempMaxSunAngle.Enabled = _settings.RampColorTemp;
            // The angle limits are refreshed from options on every pass, so changing the option
            // range re-clamps what the boxes show.
            numericUpDownRamperColorTempMaxSunAngle.Maximum = (decimal)options.autorampOpts.RamperMaxSunAngle;
            numericUpDownRamperColorTempMaxSunAngle.Minimum = (decimal)options.autorampOpts.RamperMinSunAngle;            
            numericUpDownRamperColorTempMaxSunAngle.Value = ValidateValue(numericUpDownRamperColorTempMaxSunAngle, (decimal)_settings.RamperColorTempMaxSunAngle);

            numericUpDownRamperColorTempMinSunAngle.Enabled = _settings.RampColorTemp;
            numericUpDownRamperColorTempMinSunAngle.Maximum = (decimal)options.autorampOpts.RamperMaxSunAngle;
            numericUpDownRamperColorTempMinSunAngle.Minimum = (decimal)options.autorampOpts.RamperMinSunAngle;
            numericUpDownRamperColorTempMinSunAngle.Value = ValidateValue(numericUpDownRamperColorTempMinSunAngle, (decimal)_settings.RamperColorTempMinSunAngle);

            // Yellow marks an upper angle at or below the lower angle, as in the other sections.
            if (numericUpDownRamperColorTempMaxSunAngle.Value <= numericUpDownRamperColorTempMinSunAngle.Value)
            {
                numericUpDownRamperColorTempMaxSunAngle.BackColor = Color.Yellow;
                numericUpDownRamperColorTempMinSunAngle.BackColor = Color.Yellow;
            }
            else
            {
                numericUpDownRamperColorTempMaxSunAngle.BackColor = SystemColors.Window;
                numericUpDownRamperColorTempMinSunAngle.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Loads the aperture section. Visibility and enabled state follow different rules, and the
        /// two time labels are computed from the camera location's sun times.
        /// </summary>
        private void UpdateRamperAvSunAnglesControls()
        {
            // The controls show when aperture controls are allowed, Av ramping is enabled in
            // options, or this project already ramps Av; editing additionally needs Av ramping
            // enabled or RampAv set.
            bool lv = options.featureOpts.ShowApertureControls  || options.autorampOpts.EnableAvRamping ||_settings.RampAv;

            checkBoxRampAv.Visible = (options.featureOpts.ShowApertureControls || options.autorampOpts.EnableAvRamping || _settings.RampAv);
            // A project that already has RampAv set stays editable even when the option is off, so
            // the user can still turn it off.
            checkBoxRampAv.Enabled = (options.autorampOpts.EnableAvRamping || _settings.RampAv);
            checkBoxRampAv.Checked = _settings.RampAv;

            numericUpDownDayAv.Visible = (options.featureOpts.ShowApertureControls || options.autorampOpts.EnableAvRamping || _settings.RampAv);
            numericUpDownNightAv.Visible = (options.featureOpts.ShowApertureControls || options.autorampOpts.EnableAvRamping || _settings.RampAv);
            numericUpDownDayAv.Enabled = (options.autorampOpts.EnableAvRamping || _settings.RampAv);
            numericUpDownNightAv.Enabled = (options.autorampOpts.EnableAvRamping || _settings.RampAv);

            numericUpDownRamperAvMaxSunAngle.Visible = (options.featureOpts.ShowApertureControls || options.autorampOpts.EnableAvRamping || _settings.RampAv);
            numericUpDownRamperAvMinSunAngle.Visible = (options.featureOpts.ShowApertureControls || options.autorampOpts.EnableAvRamping || _settings.RampAv);
            numericUpDownRamperAvMaxSunAngle.Enabled = (options.autorampOpts.EnableAvRamping || _settings.RampAv);
            numericUpDownRamperAvMinSunAngle.Enabled = (options.autorampOpts.EnableAvRamping || _settings.RampAv);


            if (numericUpDownRamperAvMaxSunAngle.Value <= numericUpDownRamperAvMinSunAngle.Value)
            {
                numericUpDownRamperAvMaxSunAngle.BackColor = Color.Yellow;
                numericUpDownRamperAvMinSunAngle.BackColor = Color.Yellow;
            }
            else
            {
                numericUpDownRamperAvMaxSunAngle.BackColor = SystemColors.Window;
                numericUpDownRamperAvMinSunAngle.BackColor = SystemColors.Window;
            }

            labelRampAvRange.Visible = lv;
            labelRampAvRangeUnits.Visible = lv;
            labelRampAvRangeTo.Visible = lv;
            labelRampAvRange.Enabled = true;
            labelRampAvRangeUnits.Enabled = true;
            labelRampAvRangeTo.Enabled = true;

            labelRampAvSunsetTimeRange.Visible = lv;
            labelRampAvSunriseTimeRange.Enabled = (options.autorampOpts.EnableAvRamping || _settings.RampAv);

            // A one-second window is passed to every TimeAtSunAngle call in this method.
            TimeSpan timeWindow = new TimeSpan(0, 0, 1);

            // The sunset line is filled only while RampAv is set; otherwise its text is cleared.
            if (_settings.RampAv == true)
            {
                // The upper angle gives the earlier time and the lower angle the later time; the
                // false argument goes with the line labelled Sunset.
                DateTime earlyTime = options.camLocationOpts.CurrentLocation.TimeAtSunAngle(_settings.RamperAvMaxSunAngle, timeWindow, false);
                DateTime laterTime = options.camLocationOpts.CurrentLocation.TimeAtSunAngle(_settings.RamperAvMinSunAngle, timeWindow, false);
                // Duration is later minus earlier, and both ends are printed as 12-hour times with
                // an AM/PM designator.
                TimeSpan timeRange = laterTime - earlyTime;
                labelRampAvSunsetTimeRange.Text = string.Format("Sunset {0} from {1} to {2}", timeRange.ToString(), earlyTime.ToString("hh:mm:ss tt"), laterTime.ToString("hh:mm:ss tt"));
            }
            else
                labelRampAvSunsetTimeRange.Text = "";

            labelRampAvSunriseTimeRange.Visible = checkBoxRampAv.Enabled;
            labelRampAvSunriseTimeRange.Enabled = _settings.RampAv;

            // The sunrise line uses the same two angles with the true argument.
            if (_settings.RampAv == true)
            {
                DateTime earlyTime = options.camLocationOpts.CurrentLocation.TimeAtSunAngle(_settings.RamperAvMaxSunAngle, timeWindow, true);
                DateTime laterTime = options.camLocationOpts.CurrentLocation.TimeAtSunAngle(_settings.RamperAvMinSunAngle, timeWindow, true);
                // Here the subtraction is reversed and the lower-angle time is printed first, so
                // the line reads from the lower-angle time to the upper-angle time.
                TimeSpan timeRange = earlyTime - laterTime;
                labelRampAvSunriseTimeRange.Text = string.Format("Sunrise {0} from {1} to {2}", timeRange.ToString(), laterTime.ToString("hh:mm:ss tt"), earlyTime.ToString("hh:mm:ss tt"));
            }
            else
                labelRampAvSunriseTimeRange.Text = "";


            // The day and night aperture boxes keep their designer limits; only their values are
            // reloaded.
            numericUpDownDayAv.Value = ValidateValue(numericUpDownDayAv, (decimal)_settings.DayAv);
            numericUpDownNightAv.Value = ValidateValue(numericUpDownNightAv, (decimal)_settings.NightAv);



            // The angle limits come from the settings object, not from options, and are set before
            // each value so the clamp uses them.
            numericUpDownRamperAvMaxSunAngle.Maximum = (decimal)_settings.RamperMaxSunAngleForAv;
            numericUpDownRamperAvMaxSunAngle.Minimum = (decimal)_settings.RamperMinSunAngleForAv;

            numericUpDownRamperAvMaxSunAngle.Value = ValidateValue(numericUpDownRamperAvMaxSunAngle, (decimal)_settings.RamperAvMaxSunAngle);

            numericUpDownRamperAvMinSunAngle.Maximum = (decimal)_settings.RamperMaxSunAngleForAv;
            numericUpDownRamperAvMinSunAngle.Minimum = (decimal)_settings.RamperMinSunAngleForAv;



            numericUpDownRamperAvMinSunAngle.Value = ValidateValue(numericUpDownRamperAvMinSunAngle, (decimal)_settings.RamperAvMinSunAngle);

        }

        /// <summary>
        /// Loads the debug group; its values are loaded even while the group is hidden.
        /// </summary>
        private void UpdateRamperDebugPanel()
        {
            // The group appears only when options ask for debugging panels.
            groupBoxAutoRampParameters.Visible = options.mainOpts.ShowDebuggingPanels;

            // The max-stop box is editable only while the settings allow lens calibration.
            numericUpDownRamperMaxDeltaStop.Enabled = _settings.AllowLensCalibration;
            numericUpDownRamperMaxDeltaStop.Value = ValidateValue(numericUpDownRamperMaxDeltaStop, (decimal)_settings.RamperMaxDeltaStop);

            numericUpDownRamperSensitivity.Value = ValidateValue(numericUpDownRamperSensitivity, (decimal)_settings.RamperSensitivity);

            numericUpDownRamperSunFactor.Value = ValidateValue(numericUpDownRamperSunFactor, (decimal)_settings.RamperSunFactor);

            numericUpDownTwilightSensitivity.Value = ValidateValue(numericUpDownTwilightSensitivity, (decimal)_settings.TwilightSensitivity);

            // The Simulate checkbox mirrors App.Capture.SunTimeline.ignoreLock, a value outside
            // this project's settings.
            checkBoxSaveDebugFiles.Checked = App.Capture.SunTimeline.ignoreLock;

            // The upper twilight box starts at the ramp's upper angle and ends at
            // AutoRampOptions.MaxTwilightSunAngle, so the twilight range cannot begin inside the
            // ramp range; its value lives in options, not in _settings.
            numericUpDownRamperMaxTwilightSunAngle.Minimum = (decimal)options.autorampOpts.RamperMaxSunAngle;            
            numericUpDownRamperMaxTwilightSunAngle.Maximum = (decimal)AutoRampOptions.MaxTwilightSunAngle;
            numericUpDownRamperMaxTwilightSunAngle.Value = ValidateValue(numericUpDownRamperMaxTwilightSunAngle, (decimal)options.autorampOpts.RamperMaxTwilightSunAngle);

            // Mirror of the line above: the lower twilight box runs from
            // AutoRampOptions.MinTwilightSunAngle up to the ramp's lower angle.
            numericUpDownRamperMinTwilightSunAngle.Minimum = (decimal)AutoRampOptions.MinTwilightSunAngle;
            numericUpDownRamperMinTwilightSunAngle.Maximum = (decimal)options.autorampOpts.RamperMinSunAngle;
            numericUpDownRamperMinTwilightSunAngle.Value = ValidateValue(numericUpDownRamperMinTwilightSunAngle, (decimal)options.autorampOpts.RamperMinTwilightSunAngle);
        }

        /// <summary>
        /// Public partial refresh that reloads only the aperture checkbox and its four numeric
        /// boxes from settings. It does not update visibility, the highlight, the time labels or
        /// changedCallback.
        /// </summary>
        public void RefreshAvValues()
        {
            // Guards the writes below so they do not feed back through the Av change handlers.
            _updatingSettingsInProgress = true;

            checkBoxRampAv.Checked = _settings.RampAv;

            numericUpDownDayAv.Value = ValidateValue(numericUpDownDayAv, (decimal)_settings.DayAv);
            numericUpDownNightAv.Value = ValidateValue(numericUpDownNightAv, (decimal)_settings.NightAv);


            // As in the full refresh, the limits are applied before each value so that
            // ValidateValue clamps to the new range.
            numericUpDownRamperAvMaxSunAngle.Maximum = (decimal)_settings.RamperMaxSunAngleForAv;
            numericUpDownRamperAvMaxSunAngle.Minimum = (decimal)_settings.RamperMinSunAngleForAv;

            numericUpDownRamperAvMaxSunAngle.Value = ValidateValue(numericUpDownRamperAvMaxSunAngle, (decimal)_settings.RamperAvMaxSunAngle);

            numericUpDownRamperAvMinSunAngle.Maximum = (decimal)_settings.RamperMaxSunAngleForAv;
            numericUpDownRamperAvMinSunAngle.Minimum = (decimal)_settings.RamperMinSunAngleForAv;

            numericUpDownRamperAvMinSunAngle.Value = ValidateValue(numericUpDownRamperAvMinSunAngle, (decimal)_settings.RamperAvMinSunAngle);

            // Unlike RefreshAllControls, it ends with the guard set to false rather than restoring
            // its earlier value.
            _updatingSettingsInProgress = false;
        }

        /// <summary>
        /// Central redraw, called by the Settings setter and by every change handler. It is a no-op
        /// until both settings and program are bound.
        /// </summary>
        public void RefreshAllControls()
        {
            // Requires both references; after construction, or before Project gets a non-null
            // value, the call returns without touching any control.
            if (_settings != null && _program != null)
            {
                // Saves the guard and restores it at the end, so a refresh started while the guard
                // is already set leaves it set for the caller.
                bool _wasUpdatingSettings = _updatingSettingsInProgress;

                _updatingSettingsInProgress = true;
                // The wait cursor covers the sun-time and step calculations that the section
                // updates perform.
                Cursor.Current = Cursors.WaitCursor;

                // Runs ahead of all five section updates, so whatever it computes from the project
                // and options is done before any control is loaded.
                RuntimeFlags.CalculateDawnMaximumSunAnglePerLatitude(_project, options);
                UpdateRamperIntervalPanel();
                UpdateRamperLuminancePanel();
                UpdateRamperColorTempPanel();
                UpdateRamperAvSunAnglesControls();
                UpdateRamperDebugPanel();

                Cursor.Current = Cursors.Default;

                // The host is notified after the controls are consistent but while the guard is
                // still set.
                if (changedCallback != null) changedCallback();

                // Restoring rather than clearing the flag keeps nested calls from re-enabling the
                // handlers too early.
                _updatingSettingsInProgress = _wasUpdatingSettings;
            }
        }

        #region Values Changed

        /// <summary>
        /// Every handler below follows one pattern: skip while the guard is set, mark the project
        /// changed, store the control's value, then refresh everything so dependent limits,
        /// highlights, steps and labels follow.
        /// </summary>
        private void checkBoxRampInterval_CheckedChanged(object sender, EventArgs e)
        {
            // Without this check, the refresh's own writes to Checked would land here and recurse
            // into RefreshAllControls.
            if (!_updatingSettingsInProgress)
            {
                // Setting the changed flag first means even an edit that the refresh later clamps
                // counts as a modification.
                _project.changed = true;
                _settings.RampInterval = checkBoxRampInterval.Checked;
                // A full refresh is needed because this flag enables or disables the whole
                // interval section.
                RefreshAllControls();
            }
        }

        private void numericUpDownDayTimelapseInterval_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                // The decimal from the box is stored as a double in the settings.
                _settings.DayTimelapseInterval = (double)numericUpDownDayTimelapseInterval.Value;

                RefreshAllControls();
            }
        }

        private void numericUpDownNightTimelapseInterval_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                // After storing, the refresh recalculates the step count shown in the label.
                _settings.NightTimelapseInterval = (double)numericUpDownNightTimelapseInterval.Value;

                RefreshAllControls();
            }
        }

        private void checkBoxEnsureMinimumIdleTime_CheckedChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                _settings.EnsureMinimumIdleTime = checkBoxEnsureMinimumIdleTime.Checked;

                RefreshAllControls();
            }
        }

        private void numericUpDownMinimumIdleTime_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                // The idle time is stored in seconds, with one decimal place as set on the
                // control.
                _settings.MinimumIdleTimeSeconds = (double)numericUpDownMinimumIdleTime.Value;

                RefreshAllControls();
            }
        }

        private void checkBoxEnsureMinimumDownloadTime_CheckedChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                _settings.EnsureMinimumDownloadTime = checkBoxEnsureMinimumDownloadTime.Checked;

                RefreshAllControls();
            }
        }

        private void numericUpDownMinimumDownloadTime_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                _settings.MinimumDownloadTimeSeconds = (double)numericUpDownMinimumDownloadTime.Value;

                RefreshAllControls();
            }
        }

        private void numericUpDownRamperIntervalMaxSunAngle_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                // Storing an angle and refreshing re-evaluates the yellow range highlight for this
                // pair.
                _settings.RamperIntervalMaxSunAngle = (double)numericUpDownRamperIntervalMaxSunAngle.Value;
                RefreshAllControls();
            }
        }

        private void numericUpDownRamperIntervalMinSunAngle_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                _settings.RamperIntervalMinSunAngle = (double)numericUpDownRamperIntervalMinSunAngle.Value;
                RefreshAllControls();
            }
        }

        private void checkBoxReduceDayLuminance_CheckedChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                // The checkbox named for day luminance stores ReduceNightLuminance, which the
                // refresh uses to enable the luminance boxes.
                _settings.ReduceNightLuminance = checkBoxReduceDayLuminance.Checked;

                RefreshAllControls();
            }
        }

        private void numericUpDownDayLuminance_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDownNightLuminancePercent_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                // Stored as a double percentage; the box's designer limits bound what can be
                // entered.
                _settings.NightLuminancePercent = (double)numericUpDownNightLuminancePercent.Value;

                RefreshAllControls();
            }
        }

        private void numericUpDownRamperLuminanceMaxSunAngle_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                _settings.RamperLuminanceMaxSunAngle = (double)numericUpDownRamperLuminanceMaxSunAngle.Value;
                RefreshAllControls();
            }
        }

        private void numericUpDownRamperLuminanceMinSunAngle_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                _settings.RamperLuminanceMinSunAngle = (double)numericUpDownRamperLuminanceMinSunAngle.Value;
                RefreshAllControls();
            }
        }

        private void checkBoxRampColorTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                _settings.RampColorTemp = checkBoxRampColorTemp.Checked;

                RefreshAllControls();
            }
        }

        private void numericUpDownDayColorTemp_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                // The decimal-to-uint conversion drops any fraction; the box has no decimal
                // places, so whole kelvin values pass through unchanged.
                _settings.DayColorTemp = (uint)numericUpDownDayColorTemp.Value;

                RefreshAllControls();
            }
        }

        private void numericUpDownNightColorTemp_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                _settings.NightColorTemp = (uint)numericUpDownNightColorTemp.Value;

                RefreshAllControls();
            }
        }

        private void numericUpDownRamperColorTempMaxSunAngle_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                _settings.RamperColorTempMaxSunAngle = (double)numericUpDownRamperColorTempMaxSunAngle.Value;
                RefreshAllControls();
            }
        }

        private void numericUpDownRamperColorTempMinSunAngle_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                _settings.RamperColorTempMinSunAngle = (double)numericUpDownRamperColorTempMinSunAngle.Value;
                RefreshAllControls();
            }
        }

        private void numericUpDownRamperSensitivity_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                // The debug handlers read the value through the sender cast instead of the field;
                // each is wired to exactly one control.
                _settings.RamperSensitivity = (double)((NumericUpDown)sender).Value;
                RefreshAllControls();
            }
        }

        private void numericUpDownRamperSunFactor_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                _settings.RamperSunFactor = (double)((NumericUpDown)sender).Value;
                RefreshAllControls();
            }
        }

        private void numericUpDownRamperMaxDeltaStop_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                _settings.RamperMaxDeltaStop = (double)((NumericUpDown)sender).Value;
                RefreshAllControls();
            }
        }

        #region Ramper Av Values Changed
        private void checkBoxRampAv_CheckedChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                // Toggling RampAv changes which aperture controls are enabled and whether the
                // sunrise and sunset labels are filled, so the full refresh follows.
                _settings.RampAv = checkBoxRampAv.Checked;

                RefreshAllControls();
            }
        }

        private void numericUpDownDayAv_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                _settings.DayAv = (double)numericUpDownDayAv.Value;

                RefreshAllControls();
            }
        }

        private void numericUpDownNightAv_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                _settings.NightAv = (double)numericUpDownNightAv.Value;

                RefreshAllControls();
            }
        }

        private void numericUpDownRamperAvMaxSunAngle_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                // Changing either aperture angle changes the sunset and sunrise times that the
                // refresh recomputes.
                _settings.RamperAvMaxSunAngle = (double)numericUpDownRamperAvMaxSunAngle.Value;
                RefreshAllControls();
            }
        }

        private void numericUpDownRamperAvMinSunAngle_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                _settings.RamperAvMinSunAngle = (double)numericUpDownRamperAvMinSunAngle.Value;
                RefreshAllControls();
            }
        }
        #endregion

        private void numericUpDownTwilightSensitivity_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                // Stored on the project's settings, unlike the twilight angles further down.
                _settings.TwilightSensitivity = (double)((NumericUpDown)sender).Value;
                RefreshAllControls();
            }
        }

        private void checkBoxSaveDebugFiles_CheckedChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                // Writes to the capture's sun timeline instead of the settings, yet it still marks
                // the project changed.
                App.Capture.SunTimeline.ignoreLock = checkBoxSaveDebugFiles.Checked;
                RefreshAllControls();
            }
        }

        private void numericUpDownRamperMaxTwilightSunAngle_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                // The twilight angles are written to the shared options object, so the edit
                // applies beyond this project's RamperSettings even though the project is marked
                // changed.
                options.autorampOpts.RamperMaxTwilightSunAngle = (double)numericUpDownRamperMaxTwilightSunAngle.Value;
                RefreshAllControls();
            }
        }

        private void numericUpDownRamperMinTwilightSunAngle_ValueChanged(object sender, EventArgs e)
        {
            if (!_updatingSettingsInProgress)
            {
                _project.changed = true;
                options.autorampOpts.RamperMinTwilightSunAngle = (double)numericUpDownRamperMinTwilightSunAngle.Value;
                RefreshAllControls();
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Standard dispose: releases the designer components only when disposing explicitly, then
        /// lets the base class free the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer-built layout and event wiring. The Begin/EndInit pairs let each numeric box
        /// take its Minimum, Maximum and Value in any order during setup, and the download-time
        /// controls inside the debug group start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelRampInterval = new System.Windows.Forms.Panel();
            this.labelRampAvSunriseTimeRange = new System.Windows.Forms.Label();
            this.labelRampAvSunsetTimeRange = new System.Windows.Forms.Label();
            this.numericUpDownNightAv = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDayAv = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRamperAvMaxSunAngle = new System.Windows.Forms.NumericUpDown();
            this.labelRampAvRangeTo = new System.Windows.Forms.Label();
            this.checkBoxRampAv = new System.Windows.Forms.CheckBox();
            this.numericUpDownRamperAvMinSunAngle = new System.Windows.Forms.NumericUpDown();
            this.labelRampAvRangeUnits = new System.Windows.Forms.Label();
            this.label16g = new System.Windows.Forms.Label();
            this.labelRampAvRange = new System.Windows.Forms.Label();
            this.groupBoxAutoRampParameters = new System.Windows.Forms.GroupBox();
            this.numericUpDownRamperMaxTwilightSunAngle = new System.Windows.Forms.NumericUpDown();
            this.checkBoxSaveDebugFiles = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownTwilightSensitivity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRamperMinTwilightSunAngle = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label22g = new System.Windows.Forms.Label();
            this.numericUpDownRamperSensitivity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRamperSunFactor = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRamperMaxDeltaStop = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBoxEnsureMinimumDownloadTime = new System.Windows.Forms.CheckBox();
            this.numericUpDownMinimumDownloadTime = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.numericUpDownRamperColorTempMaxSunAngle = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.checkBoxRampColorTemp = new System.Windows.Forms.CheckBox();
            this.numericUpDownRamperColorTempMinSunAngle = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDayColorTemp = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.numericUpDownNightColorTemp = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.checkBoxReduceDayLuminance = new System.Windows.Forms.CheckBox();
            this.numericUpDownRamperLuminanceMaxSunAngle = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownRamperLuminanceMinSunAngle = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDownNightLuminancePercent = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.checkBoxRampInterval = new System.Windows.Forms.CheckBox();
            this.checkBoxEnsureMinimumIdleTime = new System.Windows.Forms.CheckBox();
            this.numericUpDownDayTimelapseInterval = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.labelResult = new System.Windows.Forms.Label();
            this.numericUpDownNightTimelapseInterval = new System.Windows.Forms.NumericUpDown();
            this.labelNightRange = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.numericUpDownMinimumIdleTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRamperIntervalMinSunAngle = new System.Windows.Forms.NumericUpDown();
            this.labelEnd = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.numericUpDownRamperIntervalMaxSunAngle = new System.Windows.Forms.NumericUpDown();
            this.labelSteps = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panelRampInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNightAv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDayAv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperAvMaxSunAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperAvMinSunAngle)).BeginInit();
            this.groupBoxAutoRampParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperMaxTwilightSunAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTwilightSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperMinTwilightSunAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperSunFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperMaxDeltaStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumDownloadTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperColorTempMaxSunAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperColorTempMinSunAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDayColorTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNightColorTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperLuminanceMaxSunAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperLuminanceMinSunAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNightLuminancePercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDayTimelapseInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNightTimelapseInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumIdleTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperIntervalMinSunAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperIntervalMaxSunAngle)).BeginInit();
            this.SuspendLayout();
            // 
            // panelRampInterval
            // 
            this.panelRampInterval.BackColor = System.Drawing.SystemColors.Window;
            this.panelRampInterval.Controls.Add(this.labelRampAvSunriseTimeRange);
            this.panelRampInterval.Controls.Add(this.labelRampAvSunsetTimeRange);
            this.panelRampInterval.Controls.Add(this.numericUpDownNightAv);
            this.panelRampInterval.Controls.Add(this.numericUpDownDayAv);
            this.panelRampInterval.Controls.Add(this.numericUpDownRamperAvMaxSunAngle);
            this.panelRampInterval.Controls.Add(this.labelRampAvRangeTo);
            this.panelRampInterval.Controls.Add(this.checkBoxRampAv);
            this.panelRampInterval.Controls.Add(this.numericUpDownRamperAvMinSunAngle);
            this.panelRampInterval.Controls.Add(this.labelRampAvRangeUnits);
            this.panelRampInterval.Controls.Add(this.label16g);
            this.panelRampInterval.Controls.Add(this.labelRampAvRange);
            this.panelRampInterval.Controls.Add(this.groupBoxAutoRampParameters);
            this.panelRampInterval.Controls.Add(this.numericUpDownRamperColorTempMaxSunAngle);
            this.panelRampInterval.Controls.Add(this.label23);
            this.panelRampInterval.Controls.Add(this.checkBoxRampColorTemp);
            this.panelRampInterval.Controls.Add(this.numericUpDownRamperColorTempMinSunAngle);
            this.panelRampInterval.Controls.Add(this.numericUpDownDayColorTemp);
            this.panelRampInterval.Controls.Add(this.label24);
            this.panelRampInterval.Controls.Add(this.label25);
            this.panelRampInterval.Controls.Add(this.label17);
            this.panelRampInterval.Controls.Add(this.numericUpDownNightColorTemp);
            this.panelRampInterval.Controls.Add(this.label13);
            this.panelRampInterval.Controls.Add(this.checkBoxReduceDayLuminance);
            this.panelRampInterval.Controls.Add(this.numericUpDownRamperLuminanceMaxSunAngle);
            this.panelRampInterval.Controls.Add(this.label8);
            this.panelRampInterval.Controls.Add(this.numericUpDownRamperLuminanceMinSunAngle);
            this.panelRampInterval.Controls.Add(this.label3);
            this.panelRampInterval.Controls.Add(this.label16);
            this.panelRampInterval.Controls.Add(this.label7);
            this.panelRampInterval.Controls.Add(this.numericUpDown2);
            this.panelRampInterval.Controls.Add(this.numericUpDownNightLuminancePercent);
            this.panelRampInterval.Controls.Add(this.label12);
            this.panelRampInterval.Controls.Add(this.checkBoxRampInterval);
            this.panelRampInterval.Controls.Add(this.checkBoxEnsureMinimumIdleTime);
            this.panelRampInterval.Controls.Add(this.numericUpDownDayTimelapseInterval);
            this.panelRampInterval.Controls.Add(this.label9);
            this.panelRampInterval.Controls.Add(this.labelResult);
            this.panelRampInterval.Controls.Add(this.numericUpDownNightTimelapseInterval);
            this.panelRampInterval.Controls.Add(this.labelNightRange);
            this.panelRampInterval.Controls.Add(this.label10);
            this.panelRampInterval.Controls.Add(this.label18);
            this.panelRampInterval.Controls.Add(this.numericUpDownMinimumIdleTime);
            this.panelRampInterval.Controls.Add(this.numericUpDownRamperIntervalMinSunAngle);
            this.panelRampInterval.Controls.Add(this.labelEnd);
            this.panelRampInterval.Controls.Add(this.label19);
            this.panelRampInterval.Controls.Add(this.labelStart);
            this.panelRampInterval.Controls.Add(this.numericUpDownRamperIntervalMaxSunAngle);
            this.panelRampInterval.Controls.Add(this.labelSteps);
            this.panelRampInterval.Controls.Add(this.label15);
            this.panelRampInterval.Location = new System.Drawing.Point(0, 0);
            this.panelRampInterval.Name = "panel1";
            this.panelRampInterval.Size = new System.Drawing.Size(284, 485);
            this.panelRampInterval.TabIndex = 0;
            // 
            // labelRampAvSunriseTimeRange
            // 
            this.labelRampAvSunriseTimeRange.AutoSize = true;
            this.labelRampAvSunriseTimeRange.Location = new System.Drawing.Point(22, 268);
            this.labelRampAvSunriseTimeRange.Name = "labelRampAvSunriseTimeRange";
            this.labelRampAvSunriseTimeRange.Size = new System.Drawing.Size(189, 13);
            this.labelRampAvSunriseTimeRange.TabIndex = 114;
            this.labelRampAvSunriseTimeRange.Text = "Time range            0:00:00   to 0:00:00";
            // 
            // labelRampAvSunsetTimeRange
            // 
            this.labelRampAvSunsetTimeRange.AutoSize = true;
            this.labelRampAvSunsetTimeRange.Location = new System.Drawing.Point(22, 253);
            this.labelRampAvSunsetTimeRange.Name = "labelRampAvSunsetTimeRange";
            this.labelRampAvSunsetTimeRange.Size = new System.Drawing.Size(189, 13);
            this.labelRampAvSunsetTimeRange.TabIndex = 113;
            this.labelRampAvSunsetTimeRange.Text = "Time range            0:00:00   to 0:00:00";
            // 
            // numericUpDownNightAv
            // 
            this.numericUpDownNightAv.DecimalPlaces = 1;
            this.numericUpDownNightAv.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownNightAv.Location = new System.Drawing.Point(197, 209);
            this.numericUpDownNightAv.Maximum = new decimal(new int[] {
            910,
            0,
            0,
            65536});
            this.numericUpDownNightAv.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numericUpDownNightAv.Name = "numericUpDownNightAv";
            this.numericUpDownNightAv.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownNightAv.TabIndex = 112;
            this.numericUpDownNightAv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownNightAv.Value = new decimal(new int[] {
            28,
            0,
            0,
            65536});
            this.numericUpDownNightAv.ValueChanged += new System.EventHandler(this.numericUpDownNightAv_ValueChanged);
            // 
            // numericUpDownDayAv
            // 
            this.numericUpDownDayAv.DecimalPlaces = 1;
            this.numericUpDownDayAv.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownDayAv.Location = new System.Drawing.Point(123, 209);
            this.numericUpDownDayAv.Maximum = new decimal(new int[] {
            910,
            0,
            0,
            65536});
            this.numericUpDownDayAv.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numericUpDownDayAv.Name = "numericUpDownDayAv";
            this.numericUpDownDayAv.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownDayAv.TabIndex = 111;
            this.numericUpDownDayAv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDayAv.Value = new decimal(new int[] {
            22,
            0,
            0,
            0});
            this.numericUpDownDayAv.ValueChanged += new System.EventHandler(this.numericUpDownDayAv_ValueChanged);
            // 
            // numericUpDownRamperAvMaxSunAngle
            // 
            this.numericUpDownRamperAvMaxSunAngle.DecimalPlaces = 1;
            this.numericUpDownRamperAvMaxSunAngle.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownRamperAvMaxSunAngle.Location = new System.Drawing.Point(123, 230);
            this.numericUpDownRamperAvMaxSunAngle.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            65536});
            this.numericUpDownRamperAvMaxSunAngle.Minimum = new decimal(new int[] {
            900,
            0,
            0,
            -2147418112});
            this.numericUpDownRamperAvMaxSunAngle.Name = "numericUpDownRamperAvMaxSunAngle";
            this.numericUpDownRamperAvMaxSunAngle.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownRamperAvMaxSunAngle.TabIndex = 108;
            this.numericUpDownRamperAvMaxSunAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRamperAvMaxSunAngle.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numericUpDownRamperAvMaxSunAngle.ValueChanged += new System.EventHandler(this.numericUpDownRamperAvMaxSunAngle_ValueChanged);
            // 
            // labelRampAvRangeTo
            // 
            this.labelRampAvRangeTo.AutoSize = true;
            this.labelRampAvRangeTo.Location = new System.Drawing.Point(178, 232);
            this.labelRampAvRangeTo.Name = "labelRampAvRangeTo";
            this.labelRampAvRangeTo.Size = new System.Drawing.Size(16, 13);
            this.labelRampAvRangeTo.TabIndex = 109;
            this.labelRampAvRangeTo.Text = "to";
            this.labelRampAvRangeTo.Visible = false;
            // 
            // checkBoxRampAv
            // 
            this.checkBoxRampAv.AutoSize = true;
            this.checkBoxRampAv.Location = new System.Drawing.Point(3, 210);
            this.checkBoxRampAv.Name = "checkBoxRampAv";
            this.checkBoxRampAv.Size = new System.Drawing.Size(104, 17);
            this.checkBoxRampAv.TabIndex = 101;
            this.checkBoxRampAv.Text = "Ramp Av f-stops";
            this.checkBoxRampAv.UseVisualStyleBackColor = true;
            this.checkBoxRampAv.CheckedChanged += new System.EventHandler(this.checkBoxRampAv_CheckedChanged);
            // 
            // numericUpDownRamperAvMinSunAngle
            // 
            this.numericUpDownRamperAvMinSunAngle.DecimalPlaces = 1;
            this.numericUpDownRamperAvMinSunAngle.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownRamperAvMinSunAngle.Location = new System.Drawing.Point(197, 230);
            this.numericUpDownRamperAvMinSunAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDownRamperAvMinSunAngle.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.numericUpDownRamperAvMinSunAngle.Name = "numericUpDownRamperAvMinSunAngle";
            this.numericUpDownRamperAvMinSunAngle.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownRamperAvMinSunAngle.TabIndex = 107;
            this.numericUpDownRamperAvMinSunAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRamperAvMinSunAngle.Value = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numericUpDownRamperAvMinSunAngle.ValueChanged += new System.EventHandler(this.numericUpDownRamperAvMinSunAngle_ValueChanged);
            // 
            // labelRampAvRangeUnits
            // 
            this.labelRampAvRangeUnits.AutoSize = true;
            this.labelRampAvRangeUnits.Location = new System.Drawing.Point(251, 232);
            this.labelRampAvRangeUnits.Name = "labelRampAvRangeUnits";
            this.labelRampAvRangeUnits.Size = new System.Drawing.Size(25, 13);
            this.labelRampAvRangeUnits.TabIndex = 110;
            this.labelRampAvRangeUnits.Text = "deg";
            this.labelRampAvRangeUnits.Visible = false;
            // 
            // label16g
            // 
            this.label16g.AutoSize = true;
            this.label16g.Location = new System.Drawing.Point(175, 211);
            this.label16g.Name = "label16";
            this.label16g.Size = new System.Drawing.Size(16, 13);
            this.label16g.TabIndex = 103;
            this.label16g.Text = "to";
            this.label16g.Visible = false;
            // 
            // labelRampAvRange
            // 
            this.labelRampAvRange.AutoSize = true;
            this.labelRampAvRange.Location = new System.Drawing.Point(35, 232);
            this.labelRampAvRange.Name = "labelRampAvRange";
            this.labelRampAvRange.Size = new System.Drawing.Size(85, 13);
            this.labelRampAvRange.TabIndex = 106;
            this.labelRampAvRange.Text = "Sun angle range";
            // 
            // groupBoxAutoRampParameters
            // 
            this.groupBoxAutoRampParameters.Controls.Add(this.numericUpDownRamperMaxTwilightSunAngle);
            this.groupBoxAutoRampParameters.Controls.Add(this.checkBoxSaveDebugFiles);
            this.groupBoxAutoRampParameters.Controls.Add(this.label6);
            this.groupBoxAutoRampParameters.Controls.Add(this.numericUpDownTwilightSensitivity);
            this.groupBoxAutoRampParameters.Controls.Add(this.numericUpDownRamperMinTwilightSunAngle);
            this.groupBoxAutoRampParameters.Controls.Add(this.label4);
            this.groupBoxAutoRampParameters.Controls.Add(this.label11);
            this.groupBoxAutoRampParameters.Controls.Add(this.label1);
            this.groupBoxAutoRampParameters.Controls.Add(this.label22g);
            this.groupBoxAutoRampParameters.Controls.Add(this.numericUpDownRamperSensitivity);
            this.groupBoxAutoRampParameters.Controls.Add(this.numericUpDownRamperSunFactor);
            this.groupBoxAutoRampParameters.Controls.Add(this.numericUpDownRamperMaxDeltaStop);
            this.groupBoxAutoRampParameters.Controls.Add(this.label2);
            this.groupBoxAutoRampParameters.Controls.Add(this.label5);
            this.groupBoxAutoRampParameters.Controls.Add(this.checkBoxEnsureMinimumDownloadTime);
            this.groupBoxAutoRampParameters.Controls.Add(this.numericUpDownMinimumDownloadTime);
            this.groupBoxAutoRampParameters.Controls.Add(this.label26);
            this.groupBoxAutoRampParameters.Location = new System.Drawing.Point(7, 299);
            this.groupBoxAutoRampParameters.Name = "groupBoxAutoRampParameters";
            this.groupBoxAutoRampParameters.Size = new System.Drawing.Size(263, 165);
            this.groupBoxAutoRampParameters.TabIndex = 100;
            this.groupBoxAutoRampParameters.TabStop = false;
            this.groupBoxAutoRampParameters.Text = "AutoRamp debug parameters";
            // 
            // numericUpDownRamperMaxTwilightSunAngle
            // 
            this.numericUpDownRamperMaxTwilightSunAngle.DecimalPlaces = 1;
            this.numericUpDownRamperMaxTwilightSunAngle.Location = new System.Drawing.Point(93, 68);
            this.numericUpDownRamperMaxTwilightSunAngle.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDownRamperMaxTwilightSunAngle.Name = "numericUpDownRamperMaxTwilightSunAngle";
            this.numericUpDownRamperMaxTwilightSunAngle.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownRamperMaxTwilightSunAngle.TabIndex = 117;
            this.numericUpDownRamperMaxTwilightSunAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRamperMaxTwilightSunAngle.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numericUpDownRamperMaxTwilightSunAngle.ValueChanged += new System.EventHandler(this.numericUpDownRamperMaxTwilightSunAngle_ValueChanged);
            // 
            // checkBoxSaveDebugFiles
            // 
            this.checkBoxSaveDebugFiles.AutoSize = true;
            this.checkBoxSaveDebugFiles.Location = new System.Drawing.Point(6, 97);
            this.checkBoxSaveDebugFiles.Name = "checkBoxSimulateAutoRamp";
            this.checkBoxSaveDebugFiles.Size = new System.Drawing.Size(66, 17);
            this.checkBoxSaveDebugFiles.TabIndex = 78;
            this.checkBoxSaveDebugFiles.Text = "Simulate";
            this.checkBoxSaveDebugFiles.UseVisualStyleBackColor = true;
            this.checkBoxSaveDebugFiles.CheckedChanged += new System.EventHandler(this.checkBoxSaveDebugFiles_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(151, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.TabIndex = 118;
            this.label6.Text = "°       to";
            // 
            // numericUpDownTwilightSensitivity
            // 
            this.numericUpDownTwilightSensitivity.DecimalPlaces = 2;
            this.numericUpDownTwilightSensitivity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownTwilightSensitivity.Location = new System.Drawing.Point(93, 42);
            this.numericUpDownTwilightSensitivity.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numericUpDownTwilightSensitivity.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numericUpDownTwilightSensitivity.Name = "numericUpDownTwilightSensitivity";
            this.numericUpDownTwilightSensitivity.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownTwilightSensitivity.TabIndex = 77;
            this.numericUpDownTwilightSensitivity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownTwilightSensitivity.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownTwilightSensitivity.ValueChanged += new System.EventHandler(this.numericUpDownTwilightSensitivity_ValueChanged);
            // 
            // numericUpDownRamperMinTwilightSunAngle
            // 
            this.numericUpDownRamperMinTwilightSunAngle.DecimalPlaces = 1;
            this.numericUpDownRamperMinTwilightSunAngle.Location = new System.Drawing.Point(202, 69);
            this.numericUpDownRamperMinTwilightSunAngle.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numericUpDownRamperMinTwilightSunAngle.Minimum = new decimal(new int[] {
            35,
            0,
            0,
            -2147483648});
            this.numericUpDownRamperMinTwilightSunAngle.Name = "numericUpDownRamperMinTwilightSunAngle";
            this.numericUpDownRamperMinTwilightSunAngle.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownRamperMinTwilightSunAngle.TabIndex = 116;
            this.numericUpDownRamperMinTwilightSunAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRamperMinTwilightSunAngle.Value = new decimal(new int[] {
            11,
            0,
            0,
            -2147483648});
            this.numericUpDownRamperMinTwilightSunAngle.ValueChanged += new System.EventHandler(this.numericUpDownRamperMinTwilightSunAngle_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 76;
            this.label4.Text = "Twilight sensitivity";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(252, 71);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 13);
            this.label11.TabIndex = 119;
            this.label11.Text = "°";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(142, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Max stops";
            // 
            // label22g
            // 
            this.label22g.AutoSize = true;
            this.label22g.Location = new System.Drawing.Point(14, 71);
            this.label22g.Name = "label22";
            this.label22g.Size = new System.Drawing.Size(73, 13);
            this.label22g.TabIndex = 115;
            this.label22g.Text = "Twilight range";
            // 
            // numericUpDownRamperSensitivity
            // 
            this.numericUpDownRamperSensitivity.DecimalPlaces = 2;
            this.numericUpDownRamperSensitivity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownRamperSensitivity.Location = new System.Drawing.Point(93, 16);
            this.numericUpDownRamperSensitivity.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numericUpDownRamperSensitivity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownRamperSensitivity.Name = "numericUpDownRamperSensitivity";
            this.numericUpDownRamperSensitivity.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownRamperSensitivity.TabIndex = 27;
            this.numericUpDownRamperSensitivity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRamperSensitivity.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownRamperSensitivity.ValueChanged += new System.EventHandler(this.numericUpDownRamperSensitivity_ValueChanged);
            // 
            // numericUpDownRamperSunFactor
            // 
            this.numericUpDownRamperSunFactor.DecimalPlaces = 2;
            this.numericUpDownRamperSunFactor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownRamperSunFactor.Location = new System.Drawing.Point(202, 43);
            this.numericUpDownRamperSunFactor.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            65536});
            this.numericUpDownRamperSunFactor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownRamperSunFactor.Name = "numericUpDownRamperSunFactor";
            this.numericUpDownRamperSunFactor.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownRamperSunFactor.TabIndex = 34;
            this.numericUpDownRamperSunFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRamperSunFactor.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numericUpDownRamperSunFactor.ValueChanged += new System.EventHandler(this.numericUpDownRamperSunFactor_ValueChanged);
            // 
            // numericUpDownRamperMaxDeltaStop
            // 
            this.numericUpDownRamperMaxDeltaStop.DecimalPlaces = 2;
            this.numericUpDownRamperMaxDeltaStop.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDownRamperMaxDeltaStop.Location = new System.Drawing.Point(202, 16);
            this.numericUpDownRamperMaxDeltaStop.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDownRamperMaxDeltaStop.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numericUpDownRamperMaxDeltaStop.Name = "numericUpDownRamperMaxDeltaStop";
            this.numericUpDownRamperMaxDeltaStop.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownRamperMaxDeltaStop.TabIndex = 35;
            this.numericUpDownRamperMaxDeltaStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRamperMaxDeltaStop.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numericUpDownRamperMaxDeltaStop.ValueChanged += new System.EventHandler(this.numericUpDownRamperMaxDeltaStop_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "Sensitivity";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(159, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 37;
            this.label5.Text = "Factor";
            // 
            // checkBoxEnsureMinimumDownloadTime
            // 
            this.checkBoxEnsureMinimumDownloadTime.AutoSize = true;
            this.checkBoxEnsureMinimumDownloadTime.Enabled = false;
            this.checkBoxEnsureMinimumDownloadTime.Location = new System.Drawing.Point(6, 142);
            this.checkBoxEnsureMinimumDownloadTime.Name = "checkBoxEnsureMinimumDownloadTime";
            this.checkBoxEnsureMinimumDownloadTime.Size = new System.Drawing.Size(170, 17);
            this.checkBoxEnsureMinimumDownloadTime.TabIndex = 73;
            this.checkBoxEnsureMinimumDownloadTime.Text = "AutoRamp plan download time";
            this.checkBoxEnsureMinimumDownloadTime.UseVisualStyleBackColor = true;
            this.checkBoxEnsureMinimumDownloadTime.Visible = false;
            this.checkBoxEnsureMinimumDownloadTime.CheckedChanged += new System.EventHandler(this.checkBoxEnsureMinimumDownloadTime_CheckedChanged);
            // 
            // numericUpDownMinimumDownloadTime
            // 
            this.numericUpDownMinimumDownloadTime.DecimalPlaces = 1;
            this.numericUpDownMinimumDownloadTime.Enabled = false;
            this.numericUpDownMinimumDownloadTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownMinimumDownloadTime.Location = new System.Drawing.Point(181, 141);
            this.numericUpDownMinimumDownloadTime.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDownMinimumDownloadTime.Name = "numericUpDownMinimumDownloadTime";
            this.numericUpDownMinimumDownloadTime.Size = new System.Drawing.Size(43, 20);
            this.numericUpDownMinimumDownloadTime.TabIndex = 74;
            this.numericUpDownMinimumDownloadTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMinimumDownloadTime.Value = new decimal(new int[] {
            20,
            0,
            0,
            65536});
            this.numericUpDownMinimumDownloadTime.Visible = false;
            this.numericUpDownMinimumDownloadTime.ValueChanged += new System.EventHandler(this.numericUpDownMinimumDownloadTime_ValueChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(230, 143);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(24, 13);
            this.label26.TabIndex = 75;
            this.label26.Text = "sec";
            this.label26.Visible = false;
            // 
            // numericUpDownRamperColorTempMaxSunAngle
            // 
            this.numericUpDownRamperColorTempMaxSunAngle.DecimalPlaces = 1;
            this.numericUpDownRamperColorTempMaxSunAngle.Location = new System.Drawing.Point(123, 188);
            this.numericUpDownRamperColorTempMaxSunAngle.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            65536});
            this.numericUpDownRamperColorTempMaxSunAngle.Minimum = new decimal(new int[] {
            900,
            0,
            0,
            -2147418112});
            this.numericUpDownRamperColorTempMaxSunAngle.Name = "numericUpDownRamperColorTempMaxSunAngle";
            this.numericUpDownRamperColorTempMaxSunAngle.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownRamperColorTempMaxSunAngle.TabIndex = 97;
            this.numericUpDownRamperColorTempMaxSunAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRamperColorTempMaxSunAngle.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numericUpDownRamperColorTempMaxSunAngle.ValueChanged += new System.EventHandler(this.numericUpDownRamperColorTempMaxSunAngle_ValueChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(178, 190);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(16, 13);
            this.label23.TabIndex = 98;
            this.label23.Text = "to";
            // 
            // checkBoxRampColorTemp
            // 
            this.checkBoxRampColorTemp.AutoSize = true;
            this.checkBoxRampColorTemp.Location = new System.Drawing.Point(3, 168);
            this.checkBoxRampColorTemp.Name = "checkBoxRampColorTemp";
            this.checkBoxRampColorTemp.Size = new System.Drawing.Size(106, 17);
            this.checkBoxRampColorTemp.TabIndex = 89;
            this.checkBoxRampColorTemp.Text = "Ramp color temp";
            this.checkBoxRampColorTemp.UseVisualStyleBackColor = true;
            this.checkBoxRampColorTemp.CheckedChanged += new System.EventHandler(this.checkBoxRampColorTemp_CheckedChanged);
            // 
            // numericUpDownRamperColorTempMinSunAngle
            // 
            this.numericUpDownRamperColorTempMinSunAngle.DecimalPlaces = 1;
            this.numericUpDownRamperColorTempMinSunAngle.Location = new System.Drawing.Point(197, 188);
            this.numericUpDownRamperColorTempMinSunAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDownRamperColorTempMinSunAngle.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.numericUpDownRamperColorTempMinSunAngle.Name = "numericUpDownRamperColorTempMinSunAngle";
            this.numericUpDownRamperColorTempMinSunAngle.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownRamperColorTempMinSunAngle.TabIndex = 96;
            this.numericUpDownRamperColorTempMinSunAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRamperColorTempMinSunAngle.Value = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numericUpDownRamperColorTempMinSunAngle.ValueChanged += new System.EventHandler(this.numericUpDownRamperColorTempMinSunAngle_ValueChanged);
            // 
            // numericUpDownDayColorTemp
            // 
            this.numericUpDownDayColorTemp.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownDayColorTemp.Location = new System.Drawing.Point(119, 167);
            this.numericUpDownDayColorTemp.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownDayColorTemp.Minimum = new decimal(new int[] {
            2800,
            0,
            0,
            0});
            this.numericUpDownDayColorTemp.Name = "numericUpDownDayColorTemp";
            this.numericUpDownDayColorTemp.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownDayColorTemp.TabIndex = 90;
            this.numericUpDownDayColorTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDayColorTemp.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownDayColorTemp.ValueChanged += new System.EventHandler(this.numericUpDownDayColorTemp_ValueChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(251, 190);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(25, 13);
            this.label24.TabIndex = 99;
            this.label24.Text = "deg";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(175, 169);
            this.label25.Name = "label14";
            this.label25.Size = new System.Drawing.Size(16, 13);
            this.label25.TabIndex = 91;
            this.label25.Text = "to";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(35, 190);
            this.label17.Name = "label25";
            this.label17.Size = new System.Drawing.Size(85, 13);
            this.label17.TabIndex = 95;
            this.label17.Text = "Sun angle range";
            // 
            // numericUpDownNightColorTemp
            // 
            this.numericUpDownNightColorTemp.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownNightColorTemp.Location = new System.Drawing.Point(191, 167);
            this.numericUpDownNightColorTemp.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownNightColorTemp.Minimum = new decimal(new int[] {
            2800,
            0,
            0,
            0});
            this.numericUpDownNightColorTemp.Name = "numericUpDownNightColorTemp";
            this.numericUpDownNightColorTemp.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownNightColorTemp.TabIndex = 92;
            this.numericUpDownNightColorTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownNightColorTemp.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownNightColorTemp.ValueChanged += new System.EventHandler(this.numericUpDownNightColorTemp_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(252, 169);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(18, 13);
            this.label13.TabIndex = 93;
            this.label13.Text = "°K";
            // 
            // checkBoxReduceDayLuminance
            // 
            this.checkBoxReduceDayLuminance.AutoSize = true;
            this.checkBoxReduceDayLuminance.Location = new System.Drawing.Point(3, 125);
            this.checkBoxReduceDayLuminance.Name = "checkBoxReduceNightLuminance";
            this.checkBoxReduceDayLuminance.Size = new System.Drawing.Size(108, 17);
            this.checkBoxReduceDayLuminance.TabIndex = 83;
            this.checkBoxReduceDayLuminance.Text = "Ramp luminance ";
            this.checkBoxReduceDayLuminance.UseVisualStyleBackColor = true;
            this.checkBoxReduceDayLuminance.CheckedChanged += new System.EventHandler(this.checkBoxReduceDayLuminance_CheckedChanged);
            // 
            // numericUpDownRamperLuminanceMaxSunAngle
            // 
            this.numericUpDownRamperLuminanceMaxSunAngle.DecimalPlaces = 1;
            this.numericUpDownRamperLuminanceMaxSunAngle.Location = new System.Drawing.Point(123, 146);
            this.numericUpDownRamperLuminanceMaxSunAngle.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            65536});
            this.numericUpDownRamperLuminanceMaxSunAngle.Minimum = new decimal(new int[] {
            900,
            0,
            0,
            -2147418112});
            this.numericUpDownRamperLuminanceMaxSunAngle.Name = "numericUpDownRamperLuminanceMaxSunAngle";
            this.numericUpDownRamperLuminanceMaxSunAngle.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownRamperLuminanceMaxSunAngle.TabIndex = 80;
            this.numericUpDownRamperLuminanceMaxSunAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRamperLuminanceMaxSunAngle.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numericUpDownRamperLuminanceMaxSunAngle.ValueChanged += new System.EventHandler(this.numericUpDownRamperLuminanceMaxSunAngle_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(178, 148);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 13);
            this.label8.TabIndex = 81;
            this.label8.Text = "to";
            // 
            // numericUpDownRamperLuminanceMinSunAngle
            // 
            this.numericUpDownRamperLuminanceMinSunAngle.DecimalPlaces = 1;
            this.numericUpDownRamperLuminanceMinSunAngle.Location = new System.Drawing.Point(197, 146);
            this.numericUpDownRamperLuminanceMinSunAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDownRamperLuminanceMinSunAngle.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.numericUpDownRamperLuminanceMinSunAngle.Name = "numericUpDownRamperLuminanceMinSunAngle";
            this.numericUpDownRamperLuminanceMinSunAngle.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownRamperLuminanceMinSunAngle.TabIndex = 79;
            this.numericUpDownRamperLuminanceMinSunAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRamperLuminanceMinSunAngle.Value = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numericUpDownRamperLuminanceMinSunAngle.ValueChanged += new System.EventHandler(this.numericUpDownRamperLuminanceMinSunAngle_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(251, 148);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 13);
            this.label3.TabIndex = 82;
            this.label3.Text = "deg";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(32, 150);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(85, 13);
            this.label7.TabIndex = 78;
            this.label7.Text = "Sun angle range";
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Enabled = false;
            this.numericUpDown2.Location = new System.Drawing.Point(131, 125);
            this.numericUpDown2.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown2.Name = "numericUpDown1";
            this.numericUpDown2.Size = new System.Drawing.Size(41, 20);
            this.numericUpDown2.TabIndex = 87;
            this.numericUpDown2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown2.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown2.ValueChanged += new System.EventHandler(this.numericUpDownDayLuminance_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(178, 127);
            this.label16.Name = "label17";
            this.label16.Size = new System.Drawing.Size(16, 13);
            this.label16.TabIndex = 88;
            this.label16.Text = "to";
            // 
            // numericUpDownNightLuminancePercent
            // 
            this.numericUpDownNightLuminancePercent.Location = new System.Drawing.Point(199, 125);
            this.numericUpDownNightLuminancePercent.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownNightLuminancePercent.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownNightLuminancePercent.Name = "numericUpDownNightLuminancePercent";
            this.numericUpDownNightLuminancePercent.Size = new System.Drawing.Size(46, 20);
            this.numericUpDownNightLuminancePercent.TabIndex = 84;
            this.numericUpDownNightLuminancePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownNightLuminancePercent.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.numericUpDownNightLuminancePercent.ValueChanged += new System.EventHandler(this.numericUpDownNightLuminancePercent_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(251, 127);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(15, 13);
            this.label12.TabIndex = 85;
            this.label12.Text = "%";
            // 
            // checkBoxRampInterval
            // 
            this.checkBoxRampInterval.AutoSize = true;
            this.checkBoxRampInterval.Location = new System.Drawing.Point(6, 21);
            this.checkBoxRampInterval.Name = "checkBoxRampInterval";
            this.checkBoxRampInterval.Size = new System.Drawing.Size(114, 17);
            this.checkBoxRampInterval.TabIndex = 77;
            this.checkBoxRampInterval.Text = "Ramp interval from";
            this.checkBoxRampInterval.UseVisualStyleBackColor = true;
            this.checkBoxRampInterval.CheckedChanged += new System.EventHandler(this.checkBoxRampInterval_CheckedChanged);
            // 
            // checkBoxEnsureMinimumIdleTime
            // 
            this.checkBoxEnsureMinimumIdleTime.AutoSize = true;
            this.checkBoxEnsureMinimumIdleTime.Enabled = false;
            this.checkBoxEnsureMinimumIdleTime.Location = new System.Drawing.Point(51, 64);
            this.checkBoxEnsureMinimumIdleTime.Name = "checkBoxEnsureMinimumIdleTime";
            this.checkBoxEnsureMinimumIdleTime.Size = new System.Drawing.Size(143, 17);
            this.checkBoxEnsureMinimumIdleTime.TabIndex = 60;
            this.checkBoxEnsureMinimumIdleTime.Text = "Ensure minimum idle time";
            this.checkBoxEnsureMinimumIdleTime.UseVisualStyleBackColor = true;
            this.checkBoxEnsureMinimumIdleTime.CheckedChanged += new System.EventHandler(this.checkBoxEnsureMinimumIdleTime_CheckedChanged);
            // 
            // numericUpDownDayTimelapseInterval
            // 
            this.numericUpDownDayTimelapseInterval.Enabled = false;
            this.numericUpDownDayTimelapseInterval.Location = new System.Drawing.Point(123, 21);
            this.numericUpDownDayTimelapseInterval.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownDayTimelapseInterval.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownDayTimelapseInterval.Name = "numericUpDownDayTimelapseInterval";
            this.numericUpDownDayTimelapseInterval.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownDayTimelapseInterval.TabIndex = 47;
            this.numericUpDownDayTimelapseInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDayTimelapseInterval.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownDayTimelapseInterval.ValueChanged += new System.EventHandler(this.numericUpDownDayTimelapseInterval_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(178, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 13);
            this.label9.TabIndex = 48;
            this.label9.Text = "to";
            // 
            // labelResult
            // 
            this.labelResult.AutoSize = true;
            this.labelResult.Location = new System.Drawing.Point(151, 4);
            this.labelResult.Name = "label21";
            this.labelResult.Size = new System.Drawing.Size(96, 13);
            this.labelResult.TabIndex = 68;
            this.labelResult.Text = "Day               Night";
            // 
            // numericUpDownNightTimelapseInterval
            // 
            this.numericUpDownNightTimelapseInterval.Enabled = false;
            this.numericUpDownNightTimelapseInterval.Location = new System.Drawing.Point(197, 20);
            this.numericUpDownNightTimelapseInterval.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownNightTimelapseInterval.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownNightTimelapseInterval.Name = "numericUpDownNightTimelapseInterval";
            this.numericUpDownNightTimelapseInterval.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownNightTimelapseInterval.TabIndex = 49;
            this.numericUpDownNightTimelapseInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownNightTimelapseInterval.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDownNightTimelapseInterval.ValueChanged += new System.EventHandler(this.numericUpDownNightTimelapseInterval_ValueChanged);
            // 
            // labelNightRange
            // 
            this.labelNightRange.AutoSize = true;
            this.labelNightRange.Location = new System.Drawing.Point(32, 44);
            this.labelNightRange.Name = "label18";
            this.labelNightRange.Size = new System.Drawing.Size(85, 13);
            this.labelNightRange.TabIndex = 68;
            this.labelNightRange.Text = "Sun angle range";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(251, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 13);
            this.label10.TabIndex = 50;
            this.label10.Text = "sec";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(251, 44);
            this.label18.Name = "label19";
            this.label18.Size = new System.Drawing.Size(25, 13);
            this.label18.TabIndex = 72;
            this.label18.Text = "deg";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(178, 44);
            this.label19.Name = "label20";
            this.label19.Size = new System.Drawing.Size(16, 13);
            this.label19.TabIndex = 71;
            this.label19.Text = "to";
            // 
            // numericUpDownMinimumIdleTime
            // 
            this.numericUpDownMinimumIdleTime.DecimalPlaces = 1;
            this.numericUpDownMinimumIdleTime.Enabled = false;
            this.numericUpDownMinimumIdleTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownMinimumIdleTime.Location = new System.Drawing.Point(204, 63);
            this.numericUpDownMinimumIdleTime.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownMinimumIdleTime.Name = "numericUpDownMinimumIdleTime";
            this.numericUpDownMinimumIdleTime.Size = new System.Drawing.Size(43, 20);
            this.numericUpDownMinimumIdleTime.TabIndex = 61;
            this.numericUpDownMinimumIdleTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownMinimumIdleTime.Value = new decimal(new int[] {
            30,
            0,
            0,
            65536});
            this.numericUpDownMinimumIdleTime.ValueChanged += new System.EventHandler(this.numericUpDownMinimumIdleTime_ValueChanged);
            // 
            // numericUpDownRamperIntervalMinSunAngle
            // 
            this.numericUpDownRamperIntervalMinSunAngle.DecimalPlaces = 1;
            this.numericUpDownRamperIntervalMinSunAngle.Enabled = false;
            this.numericUpDownRamperIntervalMinSunAngle.Location = new System.Drawing.Point(198, 42);
            this.numericUpDownRamperIntervalMinSunAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDownRamperIntervalMinSunAngle.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.numericUpDownRamperIntervalMinSunAngle.Name = "numericUpDownRamperIntervalMinSunAngle";
            this.numericUpDownRamperIntervalMinSunAngle.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownRamperIntervalMinSunAngle.TabIndex = 69;
            this.numericUpDownRamperIntervalMinSunAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRamperIntervalMinSunAngle.Value = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numericUpDownRamperIntervalMinSunAngle.ValueChanged += new System.EventHandler(this.numericUpDownRamperIntervalMinSunAngle_ValueChanged);
            // 
            // labelEnd
            // 
            this.labelEnd.AutoSize = true;
            this.labelEnd.Location = new System.Drawing.Point(4, 96);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new System.Drawing.Size(26, 13);
            this.labelEnd.TabIndex = 59;
            this.labelEnd.Text = "End";
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(3, 83);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(29, 13);
            this.labelStart.TabIndex = 58;
            this.labelStart.Text = "Start";
            // 
            // numericUpDownRamperIntervalMaxSunAngle
            // 
            this.numericUpDownRamperIntervalMaxSunAngle.DecimalPlaces = 1;
            this.numericUpDownRamperIntervalMaxSunAngle.Enabled = false;
            this.numericUpDownRamperIntervalMaxSunAngle.Location = new System.Drawing.Point(123, 42);
            this.numericUpDownRamperIntervalMaxSunAngle.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            65536});
            this.numericUpDownRamperIntervalMaxSunAngle.Minimum = new decimal(new int[] {
            900,
            0,
            0,
            -2147418112});
            this.numericUpDownRamperIntervalMaxSunAngle.Name = "numericUpDownRamperIntervalMaxSunAngle";
            this.numericUpDownRamperIntervalMaxSunAngle.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownRamperIntervalMaxSunAngle.TabIndex = 70;
            this.numericUpDownRamperIntervalMaxSunAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownRamperIntervalMaxSunAngle.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numericUpDownRamperIntervalMaxSunAngle.ValueChanged += new System.EventHandler(this.numericUpDownRamperIntervalMaxSunAngle_ValueChanged);
            // 
            // labelSteps
            // 
            this.labelSteps.AutoSize = true;
            this.labelSteps.Location = new System.Drawing.Point(3, 109);
            this.labelSteps.Name = "labelSteps";
            this.labelSteps.Size = new System.Drawing.Size(34, 13);
            this.labelSteps.TabIndex = 57;
            this.labelSteps.Text = "Steps";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(250, 65);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(24, 13);
            this.label15.TabIndex = 64;
            this.label15.Text = "sec";
            // 
            // AutoRampIntervalPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelRampInterval);
            this.Name = "AutoRampIntervalPanel";
            this.Size = new System.Drawing.Size(463, 511);
            this.panelRampInterval.ResumeLayout(false);
            this.panelRampInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNightAv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDayAv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperAvMaxSunAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperAvMinSunAngle)).EndInit();
            this.groupBoxAutoRampParameters.ResumeLayout(false);
            this.groupBoxAutoRampParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperMaxTwilightSunAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTwilightSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperMinTwilightSunAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperSunFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperMaxDeltaStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumDownloadTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperColorTempMaxSunAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperColorTempMinSunAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDayColorTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNightColorTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperLuminanceMaxSunAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperLuminanceMinSunAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNightLuminancePercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDayTimelapseInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNightTimelapseInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinimumIdleTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperIntervalMinSunAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRamperIntervalMaxSunAngle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
