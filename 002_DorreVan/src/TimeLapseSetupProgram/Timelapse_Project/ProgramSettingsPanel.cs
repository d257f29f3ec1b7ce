/*
 * A WinForms user control that edits a ProgramSettings value, covering run frequency, weekdays,
 * start condition and end condition. The Settings setter copies each field into radio buttons,
 * check boxes, time pickers and the step counter, and the getter reads them back through
 * GetGUIValues before returning the field. RefreshLabels is the hub: it pulls the controls into
 * programSettings, asks it for the next start and end times from the current location and the
 * project's timelapse interval, asks the project for step counts, and updates labels and enabled
 * states. Control change events and the panel's MouseEnter route into RefreshLabels, gated by
 * refreshInProgress. opts and project are dereferenced there without checks, so they need
 * assigning before Settings is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using App.Capture;
using GBOptions;

namespace TordeVex
{
    public class ProgramSettingsPanel : UserControl
    {
		/// <summary>
		/// Holds the settings being edited; GetGUIValues writes the controls back into it field by
		/// field, so it is the target of every read-back.
		/// </summary>
		private ProgramSettings programSettings;
        /// <summary>
        /// Passed unchanged to project.CalculateSteps when the step totals are shown.
        /// </summary>
        public RamperSettings ramperSettings;
		/// <summary>
		/// Supplies camLocationOpts.CurrentLocation, used for the next start and end times and for
		/// the sunrise and sunset label.
		/// </summary>
		public Options opts;
		/// <summary>
		/// Supplies Capture.timelapseInterval for the time calculations and performs the step
		/// count.
		/// </summary>
		public Project project;

		/// <summary>
		/// The getter syncs from the controls first, so the returned settings match what is on
		/// screen rather than what was last assigned.
		/// </summary>
		public ProgramSettings Settings
		{
			get
			{
				GetGUIValues();
				return programSettings;
			}
			set
			{
				this.programSettings = value;

                // Each Checked assignment below can fire CheckedChanged. Without this flag every
                // event would run RefreshLabels, whose GetGUIValues would copy stale control
                // values over fields not yet loaded. For example, checking radioButtonOnce would
                // store the old Sunday box into RunDaysOfWeek[0] before the next assignment loads
                // the new value.
                refreshInProgress = true;

                // A value matching no branch leaves the previous radio selection in place.
                // Checking one radio clears the others in the same container.
                if (programSettings.RunFrequency == ProgramSettings.RunHowOften.Once)
					radioButtonOnce.Checked = true;
				else if (programSettings.RunFrequency == ProgramSettings.RunHowOften.EveryDay)
					radioButtonEveryDay.Checked = true;
				else if (programSettings.RunFrequency == ProgramSettings.RunHowOften.DaysOfTheWeek)
					radioButtonDaysOfTheWeek.Checked = true;
				else if (programSettings.RunFrequency == ProgramSettings.RunHowOften.SpecificDates)
					radioButtonSpecificDates.Checked = true;

				// Index 0 is Sunday through index 6 Saturday, the same order GetGUIValues uses.
				checkBoxSunday.Checked = programSettings.RunDaysOfWeek[0];
				checkBoxMonday.Checked = programSettings.RunDaysOfWeek[1];
				checkBoxTuesday.Checked = programSettings.RunDaysOfWeek[2];
				checkBoxWednesday.Checked = programSettings.RunDaysOfWeek[3];
				checkBoxThursday.Checked = programSettings.RunDaysOfWeek[4];
				checkBoxFriday.Checked = programSettings.RunDaysOfWeek[5];
				checkBoxSaturday.Checked = programSettings.RunDaysOfWeek[6];

				if (programSettings.StartCondition == ProgramSettings.RunWhen.Immediately)
					radioButtonImmediately.Checked = true;
				else if (programSettings.StartCondition == ProgramSettings.RunWhen.AtSpecificTime)
					radioButtonAtSpecificTime.Checked = true;
				else if (programSettings.StartCondition == ProgramSettings.RunWhen.AtRelativeTime)
					radioButtonAtRelativeTime.Checked = true;
				// These offset radios sit in groupBoxRelativeStartTime, a separate container, so
				// they stay exclusive among themselves independently of the start-condition
				// radios.
				if (programSettings.StartOffset == ProgramSettings.RelativeOffset.BeforeSunrise)
					radioButtonBeforeSunrise.Checked = true;
				else if (programSettings.StartOffset == ProgramSettings.RelativeOffset.AfterSunrise)
					radioButtonAfterSunrise.Checked = true;
				else if (programSettings.StartOffset == ProgramSettings.RelativeOffset.BeforeSunset)
					radioButtonBeforeSunset.Checked = true;
				else if (programSettings.StartOffset == ProgramSettings.RelativeOffset.AfterSunset)
					radioButtonAfterSunset.Checked = true;

				// This check box has no change handler, so toggling it refreshes nothing; its
				// value is only read on the next GetGUIValues.
				checkBoxWaitForCameraToEngage.Checked = programSettings.waitForCameraToEngage;

				timePickerSpecificStartTime.Interval = programSettings.startTimeOfDay;
				timePickerRelativeTime.Interval = programSettings.startTimeOffset;

				if (programSettings.EndCondition == ProgramSettings.EndWhen.Manually)
					radioButtonEndManually.Checked = true;
				else if (programSettings.EndCondition == ProgramSettings.EndWhen.AtStep)
					radioButtonEndAtStep.Checked = true;
				else if (programSettings.EndCondition == ProgramSettings.EndWhen.AtSpecificTime)
					radioButtonEndAtSpecificTime.Checked = true;
				else if (programSettings.EndCondition == ProgramSettings.EndWhen.AtElapsedTime)
					radioButtonEndAtElapsedTime.Checked = true;
				else if (programSettings.EndCondition == ProgramSettings.EndWhen.AtRelativeTime)
					radioButtonEndAtRelativeTime.Checked = true;

				if (programSettings.EndOffset == ProgramSettings.RelativeOffset.BeforeSunrise)
					radioButtonEndBeforeSunrise.Checked = true;
				else if (programSettings.EndOffset == ProgramSettings.RelativeOffset.AfterSunrise)
					radioButtonEndAfterSunrise.Checked = true;
				else if (programSettings.EndOffset == ProgramSettings.RelativeOffset.BeforeSunset)
					radioButtonEndBeforeSunset.Checked = true;
				else if (programSettings.EndOffset == ProgramSettings.RelativeOffset.AfterSunset)
					radioButtonEndAfterSunset.Checked = true;

				timePickerSpecificEndTime.Interval = programSettings.endTimeOfDay;
				timePickerRelativeEndTime.Interval = programSettings.endTimeOffset;
				timePickerEndElapsedTime.Interval = programSettings.endDuration;
				// The designer limits this control to 1 through 99999. An EndStepCount outside
				// that range makes the Value assignment throw.
				numericUpDownEndStepCount.Value = (decimal)programSettings.EndStepCount;

				// To catch new time programming that may occur after sunrise or sunset settings
				timePickerSpecificStartTime.intervalChanged = new TimePicker.TimePickerChangedHandler(RefreshLabels);
				// Plain assignment replaces any earlier handler, so setting Settings repeatedly
				// does not attach RefreshLabels more than once.
				timePickerRelativeTime.intervalChanged = new TimePicker.TimePickerChangedHandler(RefreshLabels);
				timePickerSpecificEndTime.intervalChanged = new TimePicker.TimePickerChangedHandler(RefreshLabels);
				timePickerRelativeEndTime.intervalChanged = new TimePicker.TimePickerChangedHandler(RefreshLabels);
				timePickerEndElapsedTime.intervalChanged = new TimePicker.TimePickerChangedHandler(RefreshLabels);

				// Clear the guard first, then run one full refresh so labels and enabled states
				// reflect the loaded values.
				refreshInProgress = false;
                RefreshLabels();
			}
		}

		/// <summary>
		/// True only while the Settings setter is loading controls; the two event handlers skip
		/// RefreshLabels while it is set.
		/// </summary>
		bool refreshInProgress = false;

		/// <summary>
		/// Inverse of the Settings setter. If no radio in a group is checked, the matching field
		/// keeps its previous value.
		/// </summary>
		private void GetGUIValues()
		{
			if (radioButtonOnce.Checked)
				programSettings.RunFrequency = ProgramSettings.RunHowOften.Once;
			else if (radioButtonEveryDay.Checked)
				programSettings.RunFrequency = ProgramSettings.RunHowOften.EveryDay;
			else if (radioButtonDaysOfTheWeek.Checked)
				programSettings.RunFrequency = ProgramSettings.RunHowOften.DaysOfTheWeek;
			else if (radioButtonSpecificDates.Checked)
				programSettings.RunFrequency = ProgramSettings.RunHowOften.SpecificDates;

			programSettings.RunDaysOfWeek[0] = checkBoxSunday.Checked;
			programSettings.RunDaysOfWeek[1] = checkBoxMonday.Checked;
			programSettings.RunDaysOfWeek[2] = checkBoxTuesday.Checked;
			programSettings.RunDaysOfWeek[3] = checkBoxWednesday.Checked;
			programSettings.RunDaysOfWeek[4] = checkBoxThursday.Checked;
			programSettings.RunDaysOfWeek[5] = checkBoxFriday.Checked;
			programSettings.RunDaysOfWeek[6] = checkBoxSaturday.Checked;

			if (radioButtonImmediately.Checked)
				programSettings.StartCondition = ProgramSettings.RunWhen.Immediately;
			else if (radioButtonAtSpecificTime.Checked)
				programSettings.StartCondition = ProgramSettings.RunWhen.AtSpecificTime;
			else if (radioButtonAtRelativeTime.Checked)
				programSettings.StartCondition = ProgramSettings.RunWhen.AtRelativeTime;

			if (radioButtonBeforeSunrise.Checked)
				programSettings.StartOffset = ProgramSettings.RelativeOffset.BeforeSunrise;
			else if (radioButtonAfterSunrise.Checked)
				programSettings.StartOffset = ProgramSettings.RelativeOffset.AfterSunrise;
			else if (radioButtonBeforeSunset.Checked)
				programSettings.StartOffset = ProgramSettings.RelativeOffset.BeforeSunset;
			else if (radioButtonAfterSunset.Checked)
				programSettings.StartOffset = ProgramSettings.RelativeOffset.AfterSunset;

			programSettings.waitForCameraToEngage = checkBoxWaitForCameraToEngage.Checked;

			programSettings.startTimeOfDay = timePickerSpecificStartTime.Interval;
			programSettings.startTimeOffset = timePickerRelativeTime.Interval;

			if (radioButtonEndManually.Checked)
				programSettings.EndCondition = ProgramSettings.EndWhen.Manually;
			else if (radioButtonEndAtStep.Checked)
				programSettings.EndCondition = ProgramSettings.EndWhen.AtStep;
			else if (radioButtonEndAtSpecificTime.Checked)
				programSettings.EndCondition = ProgramSettings.EndWhen.AtSpecificTime;
			else if (radioButtonEndAtElapsedTime.Checked)
				programSettings.EndCondition = ProgramSettings.EndWhen.AtElapsedTime;
			else if (radioButtonEndAtRelativeTime.Checked)
				programSettings.EndCondition = ProgramSettings.EndWhen.AtRelativeTime;

			if (radioButtonEndBeforeSunrise.Checked)
				programSettings.EndOffset = ProgramSettings.RelativeOffset.BeforeSunrise;
			else if (radioButtonEndAfterSunrise.Checked)
				programSettings.EndOffset = ProgramSettings.RelativeOffset.AfterSunrise;
			else if (radioButtonEndBeforeSunset.Checked)
				programSettings.EndOffset = ProgramSettings.RelativeOffset.BeforeSunset;
			else if (radioButtonEndAfterSunset.Checked)
				programSettings.EndOffset = ProgramSettings.RelativeOffset.AfterSunset;

			programSettings.endTimeOfDay = timePickerSpecificEndTime.Interval;
			programSettings.endTimeOffset = timePickerRelativeEndTime.Interval;
			programSettings.endDuration = timePickerEndElapsedTime.Interval;
			// NumericUpDown holds a decimal; the designer range of 1 to 99999 fits an int.
			programSettings.EndStepCount = (int)numericUpDownEndStepCount.Value;
		}

        /// <summary>
        /// Stays null here; Dispose only disposes it when it is non-null.
        /// </summary>
        private IContainer components = null;
        private GroupBox groupBox1;
        private CheckBox checkBoxMonday;
        private CheckBox checkBoxTuesday;
        private CheckBox checkBoxWednesday;
        private CheckBox checkBoxThursday;
        private CheckBox checkBoxFriday;
        private CheckBox checkBoxSaturday;
        private CheckBox checkBoxSunday;
        private RadioButton radioButtonSpecificDates;
        private RadioButton radioButtonDaysOfTheWeek;
        private RadioButton radioButtonEveryDay;
        private RadioButton radioButtonOnce;
        public ProgramSettingsPanel()
        {
            InitializeComponent();
        }
		/// <summary>
		/// Exposes the inner docked panel so a host can place or reparent the whole layout.
		/// </summary>
		public Panel Panel
		{
			get
			{
				return panel1;
			}
        }
        /// <summary>
        /// GetGUIValues runs first, so the time and step calculations use the on-screen values
        /// rather than whatever programSettings held before.
        /// </summary>
        public void RefreshLabels()
		{
			GetGUIValues();

			DateTime nextStartTime = programSettings.NextStartTime(opts.camLocationOpts.CurrentLocation, project.Capture.timelapseInterval);
			// The end time is derived from the start time just computed, so the two are always
			// consistent with each other.
			DateTime nextEndTime = programSettings.NextEndTime(nextStartTime, opts.camLocationOpts.CurrentLocation, project.Capture.timelapseInterval);
			labelNextStartTime.Text = string.Format("Start time: {0}", nextStartTime.ToString());

			long totalExposures, totalCaptures;
			string totalExposuresString;
			string totalCapturesString;

			// The numeric totals are produced but only the string forms are displayed.
			project.CalculateSteps(opts, programSettings, ramperSettings, out totalExposures, out totalExposuresString, out totalCaptures, out totalCapturesString);

			labelNextEndTime.Text = string.Format("End time: {0}   Steps: {1} or {2}", nextEndTime.ToString(), totalExposuresString, totalCapturesString);
			// Black only when the start is strictly earlier than the end. For example, a start of
			// 06:00 with an end of 05:30 turns the label red, and an end equal to the start does
			// too.
			if (DateTime.Compare(nextStartTime, nextEndTime) < 0)
				labelNextEndTime.ForeColor = System.Drawing.Color.Black;
			else
				labelNextEndTime.ForeColor = System.Drawing.Color.Red;

			// Only the time group belonging to the selected mode is editable. Hidden choices keep
			// their picker values, and GetGUIValues still copies them.
			groupBoxSpecificStartTime.Enabled = radioButtonAtSpecificTime.Checked;
			groupBoxRelativeStartTime.Enabled = radioButtonAtRelativeTime.Checked;

			groupBoxSpecificEndTime.Enabled = radioButtonEndAtSpecificTime.Checked;
			groupBoxRelativeEndTime.Enabled = radioButtonEndAtRelativeTime.Checked;
			groupBoxEndElapsedTime.Enabled = radioButtonEndAtElapsedTime.Checked;

			labelCurrentLocation.Text = string.Format("Current location: {0}", opts.camLocationOpts.CurrentLocation.ToString());

			// Sunrise is called with true and with false to fill the two slots, each formatted
			// with the short time pattern "t" for today's date.
			labelSunriseSunset.Text = string.Format("Sunrise at {0}, sunset at {1}",
				opts.camLocationOpts.CurrentLocation.Sunrise(DateTime.Now, true).ToString("t"),
				opts.camLocationOpts.CurrentLocation.Sunrise(DateTime.Now, false).ToString("t"));
            // The designer sets these three labels Visible = false, so the text is kept current
            // but not shown.
            labelFrequency.Text = programSettings.Frequency();
			labelStart.Text = programSettings.Start();
            labelEnd.Text = programSettings.End();

			// The weekday boxes are editable only in DaysOfTheWeek mode. Their values are still
			// copied into RunDaysOfWeek in every mode.
			if (programSettings.RunFrequency == ProgramSettings.RunHowOften.DaysOfTheWeek)
			{
				checkBoxSunday.Enabled = true;
				checkBoxMonday.Enabled = true;
				checkBoxTuesday.Enabled = true;
				checkBoxWednesday.Enabled = true;
				checkBoxThursday.Enabled = true;
				checkBoxFriday.Enabled = true;
				checkBoxSaturday.Enabled = true;
			}
			else
			{
				checkBoxSunday.Enabled = false;
				checkBoxMonday.Enabled = false;
				checkBoxTuesday.Enabled = false;
				checkBoxWednesday.Enabled = false;
				checkBoxThursday.Enabled = false;
				checkBoxFriday.Enabled = false;
				checkBoxSaturday.Enabled = false;
			}
        }

		/// <summary>
		/// These pickers get their change callback from the Settings setter, not the designer.
		/// Until Settings is set, editing them triggers no refresh.
		/// </summary>
		private TimePicker timePickerSpecificStartTime;
		private TimePicker timePickerRelativeTime;
		private TimePicker timePickerRelativeEndTime;
		private TimePicker timePickerSpecificEndTime;
		private TimePicker timePickerEndElapsedTime;

		private GroupBox groupBoxStart;
        private RadioButton radioButtonAtSpecificTime;
        private RadioButton radioButtonImmediately;
        private Panel panel1;
        private GroupBox groupBoxEnd;
        private RadioButton radioButtonEndAtStep;
        private RadioButton radioButtonEndManually;
        private NumericUpDown numericUpDownEndStepCount;
        private RadioButton radioButtonEndAtRelativeTime;
        private RadioButton radioButtonEndAtElapsedTime;
        private RadioButton radioButtonEndAtSpecificTime;
        private GroupBox groupBoxRelativeStartTime;
        private GroupBox groupBoxSpecificStartTime;
        private RadioButton radioButtonAfterSunset;
        private RadioButton radioButtonBeforeSunset;
        private RadioButton radioButtonAfterSunrise;
        private RadioButton radioButtonBeforeSunrise;
        private RadioButton radioButtonAtRelativeTime;
        private GroupBox groupBoxRelativeEndTime;
        private RadioButton radioButtonEndAfterSunset;
        private RadioButton radioButtonEndBeforeSunset;
        private RadioButton radioButtonEndAfterSunrise;
        private RadioButton radioButtonEndBeforeSunrise;
        private GroupBox groupBoxSpecificEndTime;
        private GroupBox groupBoxEndElapsedTime;
        private Label labelEnd;
        private Label labelStart;
        private Label labelFrequency;
        private Label labelSunriseSunset;
        private Label labelCurrentLocation;
        private Label labelNextEndTime;
        private CheckBox checkBoxWaitForCameraToEngage;
        private Label labelNextStartTime;

		/// <summary>
		/// Shared by the frequency, weekday, start, offset and end controls, plus the step
		/// counter's ValueChanged and Click events.
		/// </summary>
		private void radioButtonGUIValue_CheckedChanged(object sender, EventArgs e)
		{
			if (refreshInProgress == false)
				RefreshLabels();
		}

		/// <summary>
		/// Wired to panel1.MouseEnter, so the times computed from DateTime.Now are recalculated
		/// whenever the pointer enters the panel.
		/// </summary>
		private void this_MouseEnter(object sender, EventArgs e)
		{
			if (refreshInProgress == false)
				RefreshLabels();
		}

        /// <summary>
        /// Standard designer disposal. Child controls are released by base.Dispose through the
        /// Controls collection.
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
        /// Builds the layout and wires events. radioButtonSpecificDates is disabled and hidden, so
        /// users cannot pick it, though the setter can still check it. Every picker starts at a
        /// zero interval and the step counter starts at 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxMonday = new System.Windows.Forms.CheckBox();
            this.checkBoxTuesday = new System.Windows.Forms.CheckBox();
            this.checkBoxWednesday = new System.Windows.Forms.CheckBox();
            this.checkBoxThursday = new System.Windows.Forms.CheckBox();
            this.checkBoxFriday = new System.Windows.Forms.CheckBox();
            this.checkBoxSaturday = new System.Windows.Forms.CheckBox();
            this.checkBoxSunday = new System.Windows.Forms.CheckBox();
            this.radioButtonSpecificDates = new System.Windows.Forms.RadioButton();
            this.radioButtonDaysOfTheWeek = new System.Windows.Forms.RadioButton();
            this.radioButtonEveryDay = new System.Windows.Forms.RadioButton();
            this.radioButtonOnce = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelEnd = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.labelFrequency = new System.Windows.Forms.Label();
            this.labelSunriseSunset = new System.Windows.Forms.Label();
            this.labelCurrentLocation = new System.Windows.Forms.Label();
            this.groupBoxEnd = new System.Windows.Forms.GroupBox();
            this.labelNextEndTime = new System.Windows.Forms.Label();
            this.groupBoxEndElapsedTime = new System.Windows.Forms.GroupBox();
            this.groupBoxRelativeEndTime = new System.Windows.Forms.GroupBox();
            this.radioButtonEndAfterSunset = new System.Windows.Forms.RadioButton();
            this.radioButtonEndBeforeSunset = new System.Windows.Forms.RadioButton();
            this.radioButtonEndAfterSunrise = new System.Windows.Forms.RadioButton();
            this.radioButtonEndBeforeSunrise = new System.Windows.Forms.RadioButton();
            this.groupBoxSpecificEndTime = new System.Windows.Forms.GroupBox();
            this.radioButtonEndAtRelativeTime = new System.Windows.Forms.RadioButton();
            this.radioButtonEndAtSpecificTime = new System.Windows.Forms.RadioButton();
            this.radioButtonEndAtElapsedTime = new System.Windows.Forms.RadioButton();
            this.numericUpDownEndStepCount = new System.Windows.Forms.NumericUpDown();
            this.radioButtonEndAtStep = new System.Windows.Forms.RadioButton();
            this.radioButtonEndManually = new System.Windows.Forms.RadioButton();
            this.groupBoxStart = new System.Windows.Forms.GroupBox();
            this.checkBoxWaitForCameraToEngage = new System.Windows.Forms.CheckBox();
            this.labelNextStartTime = new System.Windows.Forms.Label();
            this.groupBoxRelativeStartTime = new System.Windows.Forms.GroupBox();
            this.radioButtonAfterSunset = new System.Windows.Forms.RadioButton();
            this.radioButtonBeforeSunset = new System.Windows.Forms.RadioButton();
            this.radioButtonAfterSunrise = new System.Windows.Forms.RadioButton();
            this.radioButtonBeforeSunrise = new System.Windows.Forms.RadioButton();
            this.radioButtonAtRelativeTime = new System.Windows.Forms.RadioButton();
            this.groupBoxSpecificStartTime = new System.Windows.Forms.GroupBox();
            this.radioButtonAtSpecificTime = new System.Windows.Forms.RadioButton();
            this.radioButtonImmediately = new System.Windows.Forms.RadioButton();
            this.timePickerEndElapsedTime = new TimePicker();
            this.timePickerRelativeEndTime = new TimePicker();
            this.timePickerSpecificEndTime = new TimePicker();
            this.timePickerRelativeTime = new TimePicker();
            this.timePickerSpecificStartTime = new TimePicker();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxEnd.SuspendLayout();
            this.groupBoxEndElapsedTime.SuspendLayout();
            this.groupBoxRelativeEndTime.SuspendLayout();
            this.groupBoxSpecificEndTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndStepCount)).BeginInit();
            this.groupBoxStart.SuspendLayout();
            this.groupBoxRelativeStartTime.SuspendLayout();
            this.groupBoxSpecificStartTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.checkBoxMonday);
            this.groupBox1.Controls.Add(this.checkBoxTuesday);
            this.groupBox1.Controls.Add(this.checkBoxWednesday);
            this.groupBox1.Controls.Add(this.checkBoxThursday);
            this.groupBox1.Controls.Add(this.checkBoxFriday);
            this.groupBox1.Controls.Add(this.checkBoxSaturday);
            this.groupBox1.Controls.Add(this.checkBoxSunday);
            this.groupBox1.Controls.Add(this.radioButtonSpecificDates);
            this.groupBox1.Controls.Add(this.radioButtonDaysOfTheWeek);
            this.groupBox1.Controls.Add(this.radioButtonEveryDay);
            this.groupBox1.Controls.Add(this.radioButtonOnce);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(547, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Frequency";
            // 
            // checkBoxMonday
            // 
            this.checkBoxMonday.AutoSize = true;
            this.checkBoxMonday.Location = new System.Drawing.Point(241, 20);
            this.checkBoxMonday.Name = "checkBoxMonday";
            this.checkBoxMonday.Size = new System.Drawing.Size(35, 17);
            this.checkBoxMonday.TabIndex = 4;
            this.checkBoxMonday.Text = "M";
            this.checkBoxMonday.UseVisualStyleBackColor = true;
            this.checkBoxMonday.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // checkBoxTuesday
            // 
            this.checkBoxTuesday.AutoSize = true;
            this.checkBoxTuesday.Location = new System.Drawing.Point(280, 20);
            this.checkBoxTuesday.Name = "checkBoxTuesday";
            this.checkBoxTuesday.Size = new System.Drawing.Size(33, 17);
            this.checkBoxTuesday.TabIndex = 5;
            this.checkBoxTuesday.Text = "T";
            this.checkBoxTuesday.UseVisualStyleBackColor = true;
            this.checkBoxTuesday.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // checkBoxWednesday
            // 
            this.checkBoxWednesday.AutoSize = true;
            this.checkBoxWednesday.Location = new System.Drawing.Point(319, 20);
            this.checkBoxWednesday.Name = "checkBoxWednesday";
            this.checkBoxWednesday.Size = new System.Drawing.Size(37, 17);
            this.checkBoxWednesday.TabIndex = 6;
            this.checkBoxWednesday.Text = "W";
            this.checkBoxWednesday.UseVisualStyleBackColor = true;
            this.checkBoxWednesday.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // checkBoxThursday
            // 
            this.checkBoxThursday.AutoSize = true;
            this.checkBoxThursday.Location = new System.Drawing.Point(358, 20);
            this.checkBoxThursday.Name = "checkBoxThursday";
            this.checkBoxThursday.Size = new System.Drawing.Size(33, 17);
            this.checkBoxThursday.TabIndex = 7;
            this.checkBoxThursday.Text = "T";
            this.checkBoxThursday.UseVisualStyleBackColor = true;
            this.checkBoxThursday.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // checkBoxFriday
            // 
            this.checkBoxFriday.AutoSize = true;
            this.checkBoxFriday.Location = new System.Drawing.Point(397, 20);
            this.checkBoxFriday.Name = "checkBoxFriday";
            this.checkBoxFriday.Size = new System.Drawing.Size(32, 17);
            this.checkBoxFriday.TabIndex = 8;
            this.checkBoxFriday.Text = "F";
            this.checkBoxFriday.UseVisualStyleBackColor = true;
            this.checkBoxFriday.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // checkBoxSaturday
            // 
            this.checkBoxSaturday.AutoSize = true;
            this.checkBoxSaturday.Location = new System.Drawing.Point(436, 20);
            this.checkBoxSaturday.Name = "checkBoxSaturday";
            this.checkBoxSaturday.Size = new System.Drawing.Size(33, 17);
            this.checkBoxSaturday.TabIndex = 9;
            this.checkBoxSaturday.Text = "S";
            this.checkBoxSaturday.UseVisualStyleBackColor = true;
            this.checkBoxSaturday.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // checkBoxSunday
            // 
            this.checkBoxSunday.AutoSize = true;
            this.checkBoxSunday.Location = new System.Drawing.Point(202, 20);
            this.checkBoxSunday.Name = "checkBoxSunday";
            this.checkBoxSunday.Size = new System.Drawing.Size(33, 17);
            this.checkBoxSunday.TabIndex = 3;
            this.checkBoxSunday.Text = "S";
            this.checkBoxSunday.UseVisualStyleBackColor = true;
            this.checkBoxSunday.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // radioButtonSpecificDates
            // 
            this.radioButtonSpecificDates.AutoSize = true;
            this.radioButtonSpecificDates.Enabled = false;
            this.radioButtonSpecificDates.Location = new System.Drawing.Point(88, 36);
            this.radioButtonSpecificDates.Name = "radioButtonSpecificDates";
            this.radioButtonSpecificDates.Size = new System.Drawing.Size(92, 17);
            this.radioButtonSpecificDates.TabIndex = 10;
            this.radioButtonSpecificDates.TabStop = true;
            this.radioButtonSpecificDates.Text = "Specific dates";
            this.radioButtonSpecificDates.UseVisualStyleBackColor = true;
            this.radioButtonSpecificDates.Visible = false;
            this.radioButtonSpecificDates.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // radioButtonDaysOfTheWeek
            // 
            this.radioButtonDaysOfTheWeek.AutoSize = true;
            this.radioButtonDaysOfTheWeek.Location = new System.Drawing.Point(88, 19);
            this.radioButtonDaysOfTheWeek.Name = "radioButtonDaysOfTheWeek";
            this.radioButtonDaysOfTheWeek.Size = new System.Drawing.Size(108, 17);
            this.radioButtonDaysOfTheWeek.TabIndex = 2;
            this.radioButtonDaysOfTheWeek.TabStop = true;
            this.radioButtonDaysOfTheWeek.Text = "Days of the week";
            this.radioButtonDaysOfTheWeek.UseVisualStyleBackColor = true;
            this.radioButtonDaysOfTheWeek.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // radioButtonEveryDay
            // 
            this.radioButtonEveryDay.AutoSize = true;
            this.radioButtonEveryDay.Location = new System.Drawing.Point(6, 36);
            this.radioButtonEveryDay.Name = "radioButtonEveryDay";
            this.radioButtonEveryDay.Size = new System.Drawing.Size(72, 17);
            this.radioButtonEveryDay.TabIndex = 1;
            this.radioButtonEveryDay.TabStop = true;
            this.radioButtonEveryDay.Text = "Every day";
            this.radioButtonEveryDay.UseVisualStyleBackColor = true;
            this.radioButtonEveryDay.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // radioButtonOnce
            // 
            this.radioButtonOnce.AutoSize = true;
            this.radioButtonOnce.Location = new System.Drawing.Point(6, 19);
            this.radioButtonOnce.Name = "radioButtonOnce";
            this.radioButtonOnce.Size = new System.Drawing.Size(51, 17);
            this.radioButtonOnce.TabIndex = 0;
            this.radioButtonOnce.TabStop = true;
            this.radioButtonOnce.Text = "Once";
            this.radioButtonOnce.UseVisualStyleBackColor = true;
            this.radioButtonOnce.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.labelEnd);
            this.panel1.Controls.Add(this.labelStart);
            this.panel1.Controls.Add(this.labelFrequency);
            this.panel1.Controls.Add(this.labelSunriseSunset);
            this.panel1.Controls.Add(this.labelCurrentLocation);
            this.panel1.Controls.Add(this.groupBoxEnd);
            this.panel1.Controls.Add(this.groupBoxStart);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(563, 567);
            this.panel1.TabIndex = 1;
            this.panel1.MouseEnter += new System.EventHandler(this.this_MouseEnter);
            // 
            // labelEnd
            // 
            this.labelEnd.AutoSize = true;
            this.labelEnd.Location = new System.Drawing.Point(7, 436);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new System.Drawing.Size(26, 13);
            this.labelEnd.TabIndex = 7;
            this.labelEnd.Text = "End";
            this.labelEnd.Visible = false;
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(7, 423);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(29, 13);
            this.labelStart.TabIndex = 6;
            this.labelStart.Text = "Start";
            this.labelStart.Visible = false;
            // 
            // labelFrequency
            // 
            this.labelFrequency.AutoSize = true;
            this.labelFrequency.Location = new System.Drawing.Point(6, 410);
            this.labelFrequency.Name = "labelFrequency";
            this.labelFrequency.Size = new System.Drawing.Size(57, 13);
            this.labelFrequency.TabIndex = 5;
            this.labelFrequency.Text = "Frequency";
            this.labelFrequency.Visible = false;
            // 
            // labelSunriseSunset
            // 
            this.labelSunriseSunset.AutoSize = true;
            this.labelSunriseSunset.Location = new System.Drawing.Point(6, 397);
            this.labelSunriseSunset.Name = "labelSunriseSunset";
            this.labelSunriseSunset.Size = new System.Drawing.Size(80, 13);
            this.labelSunriseSunset.TabIndex = 4;
            this.labelSunriseSunset.Text = "Sunrise/Sunset";
            // 
            // labelCurrentLocation
            // 
            this.labelCurrentLocation.AutoSize = true;
            this.labelCurrentLocation.Location = new System.Drawing.Point(6, 384);
            this.labelCurrentLocation.Name = "labelCurrentLocation";
            this.labelCurrentLocation.Size = new System.Drawing.Size(81, 13);
            this.labelCurrentLocation.TabIndex = 3;
            this.labelCurrentLocation.Text = "Current location";
            // 
            // groupBoxEnd
            // 
            this.groupBoxEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxEnd.Controls.Add(this.labelNextEndTime);
            this.groupBoxEnd.Controls.Add(this.groupBoxEndElapsedTime);
            this.groupBoxEnd.Controls.Add(this.groupBoxRelativeEndTime);
            this.groupBoxEnd.Controls.Add(this.groupBoxSpecificEndTime);
            this.groupBoxEnd.Controls.Add(this.radioButtonEndAtRelativeTime);
            this.groupBoxEnd.Controls.Add(this.radioButtonEndAtSpecificTime);
            this.groupBoxEnd.Controls.Add(this.radioButtonEndAtElapsedTime);
            this.groupBoxEnd.Controls.Add(this.numericUpDownEndStepCount);
            this.groupBoxEnd.Controls.Add(this.radioButtonEndAtStep);
            this.groupBoxEnd.Controls.Add(this.radioButtonEndManually);
            this.groupBoxEnd.Location = new System.Drawing.Point(4, 230);
            this.groupBoxEnd.Name = "groupBoxEnd";
            this.groupBoxEnd.Size = new System.Drawing.Size(546, 151);
            this.groupBoxEnd.TabIndex = 2;
            this.groupBoxEnd.TabStop = false;
            this.groupBoxEnd.Text = "End";
            // 
            // labelNextEndTime
            // 
            this.labelNextEndTime.AutoSize = true;
            this.labelNextEndTime.Location = new System.Drawing.Point(9, 132);
            this.labelNextEndTime.Name = "labelNextEndTime";
            this.labelNextEndTime.Size = new System.Drawing.Size(72, 13);
            this.labelNextEndTime.TabIndex = 9;
            this.labelNextEndTime.Text = "Next end time";
            // 
            // groupBoxEndElapsedTime
            // 
            this.groupBoxEndElapsedTime.Controls.Add(this.timePickerEndElapsedTime);
            this.groupBoxEndElapsedTime.Location = new System.Drawing.Point(436, 10);
            this.groupBoxEndElapsedTime.Name = "groupBoxEndElapsedTime";
            this.groupBoxEndElapsedTime.Size = new System.Drawing.Size(106, 117);
            this.groupBoxEndElapsedTime.TabIndex = 8;
            this.groupBoxEndElapsedTime.TabStop = false;
            this.groupBoxEndElapsedTime.Text = "End elapsed time";
            // 
            // groupBoxRelativeEndTime
            // 
            this.groupBoxRelativeEndTime.Controls.Add(this.radioButtonEndAfterSunset);
            this.groupBoxRelativeEndTime.Controls.Add(this.radioButtonEndBeforeSunset);
            this.groupBoxRelativeEndTime.Controls.Add(this.radioButtonEndAfterSunrise);
            this.groupBoxRelativeEndTime.Controls.Add(this.radioButtonEndBeforeSunrise);
            this.groupBoxRelativeEndTime.Controls.Add(this.timePickerRelativeEndTime);
            this.groupBoxRelativeEndTime.Location = new System.Drawing.Point(233, 10);
            this.groupBoxRelativeEndTime.Name = "groupBoxRelativeEndTime";
            this.groupBoxRelativeEndTime.Size = new System.Drawing.Size(197, 117);
            this.groupBoxRelativeEndTime.TabIndex = 7;
            this.groupBoxRelativeEndTime.TabStop = false;
            this.groupBoxRelativeEndTime.Text = "Relative end time";
            // 
            // radioButtonEndAfterSunset
            // 
            this.radioButtonEndAfterSunset.AutoSize = true;
            this.radioButtonEndAfterSunset.Location = new System.Drawing.Point(97, 79);
            this.radioButtonEndAfterSunset.Name = "radioButtonEndAfterSunset";
            this.radioButtonEndAfterSunset.Size = new System.Drawing.Size(81, 17);
            this.radioButtonEndAfterSunset.TabIndex = 4;
            this.radioButtonEndAfterSunset.TabStop = true;
            this.radioButtonEndAfterSunset.Text = "After sunset";
            this.radioButtonEndAfterSunset.UseVisualStyleBackColor = true;
            this.radioButtonEndAfterSunset.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // radioButtonEndBeforeSunset
            // 
            this.radioButtonEndBeforeSunset.AutoSize = true;
            this.radioButtonEndBeforeSunset.Location = new System.Drawing.Point(97, 58);
            this.radioButtonEndBeforeSunset.Name = "radioButtonEndBeforeSunset";
            this.radioButtonEndBeforeSunset.Size = new System.Drawing.Size(90, 17);
            this.radioButtonEndBeforeSunset.TabIndex = 3;
            this.radioButtonEndBeforeSunset.TabStop = true;
            this.radioButtonEndBeforeSunset.Text = "Before sunset";
            this.radioButtonEndBeforeSunset.UseVisualStyleBackColor = true;
            this.radioButtonEndBeforeSunset.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // radioButtonEndAfterSunrise
            // 
            this.radioButtonEndAfterSunrise.AutoSize = true;
            this.radioButtonEndAfterSunrise.Location = new System.Drawing.Point(97, 37);
            this.radioButtonEndAfterSunrise.Name = "radioButtonEndAfterSunrise";
            this.radioButtonEndAfterSunrise.Size = new System.Drawing.Size(83, 17);
            this.radioButtonEndAfterSunrise.TabIndex = 2;
            this.radioButtonEndAfterSunrise.TabStop = true;
            this.radioButtonEndAfterSunrise.Text = "After sunrise";
            this.radioButtonEndAfterSunrise.UseVisualStyleBackColor = true;
            this.radioButtonEndAfterSunrise.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // radioButtonEndBeforeSunrise
            // 
            this.radioButtonEndBeforeSunrise.AutoSize = true;
            this.radioButtonEndBeforeSunrise.Location = new System.Drawing.Point(97, 17);
            this.radioButtonEndBeforeSunrise.Name = "radioButtonEndBeforeSunrise";
            this.radioButtonEndBeforeSunrise.Size = new System.Drawing.Size(92, 17);
            this.radioButtonEndBeforeSunrise.TabIndex = 1;
            this.radioButtonEndBeforeSunrise.TabStop = true;
            this.radioButtonEndBeforeSunrise.Text = "Before sunrise";
            this.radioButtonEndBeforeSunrise.UseVisualStyleBackColor = true;
            this.radioButtonEndBeforeSunrise.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // groupBoxSpecificEndTime
            // 
            this.groupBoxSpecificEndTime.Controls.Add(this.timePickerSpecificEndTime);
            this.groupBoxSpecificEndTime.Location = new System.Drawing.Point(121, 10);
            this.groupBoxSpecificEndTime.Name = "groupBoxSpecificEndTime";
            this.groupBoxSpecificEndTime.Size = new System.Drawing.Size(103, 117);
            this.groupBoxSpecificEndTime.TabIndex = 6;
            this.groupBoxSpecificEndTime.TabStop = false;
            this.groupBoxSpecificEndTime.Text = "Specific end time";
            // 
            // radioButtonEndAtRelativeTime
            // 
            this.radioButtonEndAtRelativeTime.AutoSize = true;
            this.radioButtonEndAtRelativeTime.Location = new System.Drawing.Point(6, 60);
            this.radioButtonEndAtRelativeTime.Name = "radioButtonEndAtRelativeTime";
            this.radioButtonEndAtRelativeTime.Size = new System.Drawing.Size(94, 17);
            this.radioButtonEndAtRelativeTime.TabIndex = 2;
            this.radioButtonEndAtRelativeTime.TabStop = true;
            this.radioButtonEndAtRelativeTime.Text = "At relative time";
            this.radioButtonEndAtRelativeTime.UseVisualStyleBackColor = true;
            this.radioButtonEndAtRelativeTime.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // radioButtonEndAtSpecificTime
            // 
            this.radioButtonEndAtSpecificTime.AutoSize = true;
            this.radioButtonEndAtSpecificTime.Location = new System.Drawing.Point(5, 40);
            this.radioButtonEndAtSpecificTime.Name = "radioButtonEndAtSpecificTime";
            this.radioButtonEndAtSpecificTime.Size = new System.Drawing.Size(96, 17);
            this.radioButtonEndAtSpecificTime.TabIndex = 1;
            this.radioButtonEndAtSpecificTime.TabStop = true;
            this.radioButtonEndAtSpecificTime.Text = "At specific time";
            this.radioButtonEndAtSpecificTime.UseVisualStyleBackColor = true;
            this.radioButtonEndAtSpecificTime.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // radioButtonEndAtElapsedTime
            // 
            this.radioButtonEndAtElapsedTime.AutoSize = true;
            this.radioButtonEndAtElapsedTime.Location = new System.Drawing.Point(6, 80);
            this.radioButtonEndAtElapsedTime.Name = "radioButtonEndAtElapsedTime";
            this.radioButtonEndAtElapsedTime.Size = new System.Drawing.Size(97, 17);
            this.radioButtonEndAtElapsedTime.TabIndex = 3;
            this.radioButtonEndAtElapsedTime.TabStop = true;
            this.radioButtonEndAtElapsedTime.Text = "At elapsed time";
            this.radioButtonEndAtElapsedTime.UseVisualStyleBackColor = true;
            this.radioButtonEndAtElapsedTime.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // numericUpDownEndStepCount
            // 
            this.numericUpDownEndStepCount.Location = new System.Drawing.Point(63, 100);
            this.numericUpDownEndStepCount.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDownEndStepCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownEndStepCount.Name = "numericUpDownEndStepCount";
            this.numericUpDownEndStepCount.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownEndStepCount.TabIndex = 5;
            this.numericUpDownEndStepCount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownEndStepCount.ValueChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            this.numericUpDownEndStepCount.Click += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // radioButtonEndAtStep
            // 
            this.radioButtonEndAtStep.AutoSize = true;
            this.radioButtonEndAtStep.Location = new System.Drawing.Point(6, 100);
            this.radioButtonEndAtStep.Name = "radioButtonEndAtStep";
            this.radioButtonEndAtStep.Size = new System.Drawing.Size(61, 17);
            this.radioButtonEndAtStep.TabIndex = 4;
            this.radioButtonEndAtStep.TabStop = true;
            this.radioButtonEndAtStep.Text = "At step ";
            this.radioButtonEndAtStep.UseVisualStyleBackColor = true;
            this.radioButtonEndAtStep.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // radioButtonEndManually
            // 
            this.radioButtonEndManually.AutoSize = true;
            this.radioButtonEndManually.Location = new System.Drawing.Point(6, 20);
            this.radioButtonEndManually.Name = "radioButtonEndManually";
            this.radioButtonEndManually.Size = new System.Drawing.Size(67, 17);
            this.radioButtonEndManually.TabIndex = 0;
            this.radioButtonEndManually.TabStop = true;
            this.radioButtonEndManually.Text = "Manually";
            this.radioButtonEndManually.UseVisualStyleBackColor = true;
            this.radioButtonEndManually.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // groupBoxStart
            // 
            this.groupBoxStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxStart.Controls.Add(this.checkBoxWaitForCameraToEngage);
            this.groupBoxStart.Controls.Add(this.labelNextStartTime);
            this.groupBoxStart.Controls.Add(this.groupBoxRelativeStartTime);
            this.groupBoxStart.Controls.Add(this.radioButtonAtRelativeTime);
            this.groupBoxStart.Controls.Add(this.groupBoxSpecificStartTime);
            this.groupBoxStart.Controls.Add(this.radioButtonAtSpecificTime);
            this.groupBoxStart.Controls.Add(this.radioButtonImmediately);
            this.groupBoxStart.Location = new System.Drawing.Point(4, 69);
            this.groupBoxStart.Name = "groupBoxStart";
            this.groupBoxStart.Size = new System.Drawing.Size(546, 155);
            this.groupBoxStart.TabIndex = 1;
            this.groupBoxStart.TabStop = false;
            this.groupBoxStart.Text = "Start";
            // 
            // checkBoxWaitForCameraToEngage
            // 
            this.checkBoxWaitForCameraToEngage.AutoSize = true;
            this.checkBoxWaitForCameraToEngage.Location = new System.Drawing.Point(7, 88);
            this.checkBoxWaitForCameraToEngage.Name = "checkBoxWaitForCameraToEngage";
            this.checkBoxWaitForCameraToEngage.Size = new System.Drawing.Size(113, 17);
            this.checkBoxWaitForCameraToEngage.TabIndex = 3;
            this.checkBoxWaitForCameraToEngage.Text = "And cam engaged";
            this.checkBoxWaitForCameraToEngage.UseVisualStyleBackColor = true;
            // 
            // labelNextStartTime
            // 
            this.labelNextStartTime.AutoSize = true;
            this.labelNextStartTime.Location = new System.Drawing.Point(7, 139);
            this.labelNextStartTime.Name = "labelNextStartTime";
            this.labelNextStartTime.Size = new System.Drawing.Size(74, 13);
            this.labelNextStartTime.TabIndex = 6;
            this.labelNextStartTime.Text = "Next start time";
            // 
            // groupBoxRelativeStartTime
            // 
            this.groupBoxRelativeStartTime.Controls.Add(this.radioButtonAfterSunset);
            this.groupBoxRelativeStartTime.Controls.Add(this.radioButtonBeforeSunset);
            this.groupBoxRelativeStartTime.Controls.Add(this.radioButtonAfterSunrise);
            this.groupBoxRelativeStartTime.Controls.Add(this.radioButtonBeforeSunrise);
            this.groupBoxRelativeStartTime.Controls.Add(this.timePickerRelativeTime);
            this.groupBoxRelativeStartTime.Location = new System.Drawing.Point(233, 11);
            this.groupBoxRelativeStartTime.Name = "groupBoxRelativeStartTime";
            this.groupBoxRelativeStartTime.Size = new System.Drawing.Size(197, 118);
            this.groupBoxRelativeStartTime.TabIndex = 5;
            this.groupBoxRelativeStartTime.TabStop = false;
            this.groupBoxRelativeStartTime.Text = "Relative start time";
            // 
            // radioButtonAfterSunset
            // 
            this.radioButtonAfterSunset.AutoSize = true;
            this.radioButtonAfterSunset.Location = new System.Drawing.Point(99, 77);
            this.radioButtonAfterSunset.Name = "radioButtonAfterSunset";
            this.radioButtonAfterSunset.Size = new System.Drawing.Size(81, 17);
            this.radioButtonAfterSunset.TabIndex = 4;
            this.radioButtonAfterSunset.TabStop = true;
            this.radioButtonAfterSunset.Text = "After sunset";
            this.radioButtonAfterSunset.UseVisualStyleBackColor = true;
            this.radioButtonAfterSunset.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // radioButtonBeforeSunset
            // 
            this.radioButtonBeforeSunset.AutoSize = true;
            this.radioButtonBeforeSunset.Location = new System.Drawing.Point(99, 56);
            this.radioButtonBeforeSunset.Name = "radioButtonBeforeSunset";
            this.radioButtonBeforeSunset.Size = new System.Drawing.Size(90, 17);
            this.radioButtonBeforeSunset.TabIndex = 3;
            this.radioButtonBeforeSunset.TabStop = true;
            this.radioButtonBeforeSunset.Text = "Before sunset";
            this.radioButtonBeforeSunset.UseVisualStyleBackColor = true;
            this.radioButtonBeforeSunset.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // radioButtonAfterSunrise
            // 
            this.radioButtonAfterSunrise.AutoSize = true;
            this.radioButtonAfterSunrise.Location = new System.Drawing.Point(99, 35);
            this.radioButtonAfterSunrise.Name = "radioButtonAfterSunrise";
            this.radioButtonAfterSunrise.Size = new System.Drawing.Size(83, 17);
            this.radioButtonAfterSunrise.TabIndex = 2;
            this.radioButtonAfterSunrise.TabStop = true;
            this.radioButtonAfterSunrise.Text = "After sunrise";
            this.radioButtonAfterSunrise.UseVisualStyleBackColor = true;
            this.radioButtonAfterSunrise.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // radioButtonBeforeSunrise
            // 
            this.radioButtonBeforeSunrise.AutoSize = true;
            this.radioButtonBeforeSunrise.Location = new System.Drawing.Point(99, 15);
            this.radioButtonBeforeSunrise.Name = "radioButtonBeforeSunrise";
            this.radioButtonBeforeSunrise.Size = new System.Drawing.Size(92, 17);
            this.radioButtonBeforeSunrise.TabIndex = 1;
            this.radioButtonBeforeSunrise.TabStop = true;
            this.radioButtonBeforeSunrise.Text = "Before sunrise";
            this.radioButtonBeforeSunrise.UseVisualStyleBackColor = true;
            this.radioButtonBeforeSunrise.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // radioButtonAtRelativeTime
            // 
            this.radioButtonAtRelativeTime.AutoSize = true;
            this.radioButtonAtRelativeTime.Location = new System.Drawing.Point(6, 65);
            this.radioButtonAtRelativeTime.Name = "radioButtonAtRelativeTime";
            this.radioButtonAtRelativeTime.Size = new System.Drawing.Size(94, 17);
            this.radioButtonAtRelativeTime.TabIndex = 2;
            this.radioButtonAtRelativeTime.TabStop = true;
            this.radioButtonAtRelativeTime.Text = "At relative time";
            this.radioButtonAtRelativeTime.UseVisualStyleBackColor = true;
            this.radioButtonAtRelativeTime.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // groupBoxSpecificStartTime
            // 
            this.groupBoxSpecificStartTime.Controls.Add(this.timePickerSpecificStartTime);
            this.groupBoxSpecificStartTime.Location = new System.Drawing.Point(121, 11);
            this.groupBoxSpecificStartTime.Name = "groupBoxSpecificStartTime";
            this.groupBoxSpecificStartTime.Size = new System.Drawing.Size(106, 119);
            this.groupBoxSpecificStartTime.TabIndex = 4;
            this.groupBoxSpecificStartTime.TabStop = false;
            this.groupBoxSpecificStartTime.Text = "Specific start time";
            // 
            // radioButtonAtSpecificTime
            // 
            this.radioButtonAtSpecificTime.AutoSize = true;
            this.radioButtonAtSpecificTime.Location = new System.Drawing.Point(6, 42);
            this.radioButtonAtSpecificTime.Name = "radioButtonAtSpecificTime";
            this.radioButtonAtSpecificTime.Size = new System.Drawing.Size(96, 17);
            this.radioButtonAtSpecificTime.TabIndex = 1;
            this.radioButtonAtSpecificTime.TabStop = true;
            this.radioButtonAtSpecificTime.Text = "At specific time";
            this.radioButtonAtSpecificTime.UseVisualStyleBackColor = true;
            this.radioButtonAtSpecificTime.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // radioButtonImmediately
            // 
            this.radioButtonImmediately.AutoSize = true;
            this.radioButtonImmediately.Location = new System.Drawing.Point(6, 19);
            this.radioButtonImmediately.Name = "radioButtonImmediately";
            this.radioButtonImmediately.Size = new System.Drawing.Size(80, 17);
            this.radioButtonImmediately.TabIndex = 0;
            this.radioButtonImmediately.TabStop = true;
            this.radioButtonImmediately.Text = "Immediately";
            this.radioButtonImmediately.UseVisualStyleBackColor = true;
            this.radioButtonImmediately.CheckedChanged += new System.EventHandler(this.radioButtonGUIValue_CheckedChanged);
            // 
            // timePickerEndElapsedTime
            // 
            this.timePickerEndElapsedTime.Interval = System.TimeSpan.Parse("00:00:00");
            this.timePickerEndElapsedTime.Location = new System.Drawing.Point(6, 14);
            this.timePickerEndElapsedTime.Name = "timePickerEndElapsedTime";
            this.timePickerEndElapsedTime.Size = new System.Drawing.Size(94, 93);
            this.timePickerEndElapsedTime.TabIndex = 0;
            // 
            // timePickerRelativeEndTime
            // 
            this.timePickerRelativeEndTime.Interval = System.TimeSpan.Parse("00:00:00");
            this.timePickerRelativeEndTime.Location = new System.Drawing.Point(5, 14);
            this.timePickerRelativeEndTime.Name = "timePickerRelativeEndTime";
            this.timePickerRelativeEndTime.Size = new System.Drawing.Size(86, 103);
            this.timePickerRelativeEndTime.TabIndex = 0;
            // 
            // timePickerSpecificEndTime
            // 
            this.timePickerSpecificEndTime.Interval = System.TimeSpan.Parse("00:00:00");
            this.timePickerSpecificEndTime.Location = new System.Drawing.Point(5, 14);
            this.timePickerSpecificEndTime.Name = "timePickerSpecificEndTime";
            this.timePickerSpecificEndTime.Size = new System.Drawing.Size(86, 93);
            this.timePickerSpecificEndTime.TabIndex = 0;
            // 
            // timePickerRelativeTime
            // 
            this.timePickerRelativeTime.Interval = System.TimeSpan.Parse("00:00:00");
            this.timePickerRelativeTime.Location = new System.Drawing.Point(6, 12);
            this.timePickerRelativeTime.Name = "timePickerRelativeTime";
            this.timePickerRelativeTime.Size = new System.Drawing.Size(97, 95);
            this.timePickerRelativeTime.TabIndex = 0;
            // 
            // timePickerSpecificStartTime
            // 
            this.timePickerSpecificStartTime.Interval = System.TimeSpan.Parse("00:00:00");
            this.timePickerSpecificStartTime.Location = new System.Drawing.Point(6, 13);
            this.timePickerSpecificStartTime.Name = "timePickerSpecificTime";
            this.timePickerSpecificStartTime.Size = new System.Drawing.Size(97, 94);
            this.timePickerSpecificStartTime.TabIndex = 0;
            // 
            // ProgramSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ProgramSettingsPanel";
            this.Size = new System.Drawing.Size(563, 567);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxEnd.ResumeLayout(false);
            this.groupBoxEnd.PerformLayout();
            this.groupBoxEndElapsedTime.ResumeLayout(false);
            this.groupBoxRelativeEndTime.ResumeLayout(false);
            this.groupBoxRelativeEndTime.PerformLayout();
            this.groupBoxSpecificEndTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndStepCount)).EndInit();
            this.groupBoxStart.ResumeLayout(false);
            this.groupBoxStart.PerformLayout();
            this.groupBoxRelativeStartTime.ResumeLayout(false);
            this.groupBoxRelativeStartTime.PerformLayout();
            this.groupBoxSpecificStartTime.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
