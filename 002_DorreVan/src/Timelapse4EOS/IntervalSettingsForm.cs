using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace TordeVex
{
    /// <summary>
    /// Set the parameter of the variable interval
    /// </summary>
    public partial class IntervalSettingsPanel : UserControl
    {
        /// <summary>
        /// To cope with a checkbox that has the checked value commanded inside the Event handler code
        /// </summary>
        private static bool m_BusyUpdatingTable = false;

        /// <summary>
        /// The settings to be shown or edited
        /// </summary>
        IntervalSettings m_ixSettings;

        /// <summary>
        /// The interval that is currently open to investigate
        /// </summary>
        private IntervalSettings.Interval m_iCurrent = null;
        /// <summary>
        /// Group number to be displayed 
        /// </summary>
        private int m_iGroups = 3;

        /// <summary>
        /// Constructor
        /// </summary>
        public IntervalSettingsPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Group number to be displayed
        /// </summary>
        public int GroupNumber
        {
            get { return m_iGroups; }
            set { m_iGroups = value; }
        }

        /// <summary>
        /// Access to the current settings
        /// </summary>
        public IntervalSettings Settings
        {
            get
            {
                m_ixSettings.Sort();
                m_ixSettings.MinimumEvenIntervalMinutes = (long) numericUpDownMinimumEvenIntervalMinutes.Value;
                m_ixSettings.UseEvenIntervalTimes = checkBoxUseEvenIntervalTimes.Checked;
                return m_ixSettings;
            }
            set
            {
                m_ixSettings = value;

                // reset the help text
                StringBuilder sbx = new StringBuilder();
                sbx.Append("- When used, the time-lapse interval will follow the schedule specified in this list");
                sbx.AppendLine();
                sbx.Append("- The first item in the list must be 12:00:00 AM");
                sbx.AppendLine();
                sbx.Append("- An interval cannot be shorter than one second");
                sbx.AppendLine();
                sbx.Append("- An AutoRamp interval ramp will be ignored");
                sbx.AppendLine();
                sbx.Append("- The AutoRamp minimum twilight interval will supercede these values during twilight");
                textBoxExplain.Text = sbx.ToString();
                
                SetUI();
            }

        }

        /// <summary>
        /// Limits a value to the range of a numeric up-down control
        /// </summary>
        private decimal LimitToRange(NumericUpDown nud, decimal value)
        {
            return Math.Max(Math.Min(value, nud.Maximum), nud.Minimum);
        }

        /// <summary>
        /// Sets the UI content from the current settings and the selected interval
        /// </summary>
        private void SetUI()
        {
            panel1.Enabled = m_ixSettings.EnableIntervalSchedule;
            m_BusyUpdatingTable = true;

            // make sure there is a current interval
            if (m_iCurrent == null)
            {
                if (m_ixSettings.knownIntervals.Count == 0)
                    m_ixSettings.knownIntervals.Add(new IntervalSettings.Interval());
                m_iCurrent = (IntervalSettings.Interval)m_ixSettings.knownIntervals[0];
            }

            // an entry with the same start time takes over the interval value, otherwise the current one is added
            IntervalSettings.Interval ixiCurrent = m_iCurrent;
            bool bFound = false;
            foreach (IntervalSettings.Interval ixiKnown in m_ixSettings.knownIntervals)
            {
                if (m_iCurrent.TimeStart == ixiKnown.TimeStart)
                {
                    bFound = true;
                    ixiKnown.IntervalValue = ixiCurrent.IntervalValue;
                    break;
                }
            }
            if (!bFound)
                m_ixSettings.knownIntervals.Add(m_iCurrent);

            // refill the list and select the current entry
            listBoxKnownIntervals.DataSource = null;
            listBoxKnownIntervals.DataSource = m_ixSettings.knownIntervals;
            listBoxKnownIntervals.DisplayMember = "DisplayString";
            listBoxKnownIntervals.SelectedItem = m_iCurrent;
            listBoxKnownIntervals.SelectedIndex = listBoxKnownIntervals.FindStringExact(m_iCurrent.DisplayString);
            if (listBoxKnownIntervals.SelectedIndex < 0)
                listBoxKnownIntervals.SelectedIndex = 0;
            IntervalSettings.Interval ixiSelected = (IntervalSettings.Interval)listBoxKnownIntervals.SelectedItem;

            groupBoxAEMode.Enabled = (m_iGroups != 3);
            groupBoxKnownIntervals.Enabled = m_ixSettings.UseIntervalSchedule;
            groupBoxSelectedInterval.Enabled = m_ixSettings.UseIntervalSchedule;
            checkBoxUseVariableInterval.Checked = m_ixSettings.UseIntervalSchedule;
            checkBoxUseEvenIntervalTimes.Enabled = m_ixSettings.UseIntervalSchedule;
            checkBoxUseEvenIntervalTimes.Checked = m_ixSettings.UseEvenIntervalTimes;
            labelUseEvenIntervalTimes.Enabled = m_ixSettings.UseIntervalSchedule;

            // the AE mode names
            radioButtonAv.Text = IntervalSettings.Interval.AEModeName(IntervalSettings.Interval.AEMode_Kind.AV);
            radioButtonTv.Text = IntervalSettings.Interval.AEModeName(IntervalSettings.Interval.AEMode_Kind.TV);
            radioButtonP.Text = IntervalSettings.Interval.AEModeName(IntervalSettings.Interval.AEMode_Kind.P);
            radioButtonManual.Text = IntervalSettings.Interval.AEModeName(IntervalSettings.Interval.AEMode_Kind.MANUAL);
            radioButtonBulb.Text = IntervalSettings.Interval.AEModeName(IntervalSettings.Interval.AEMode_Kind.BULB);
            radioButtonNoChange.Text = IntervalSettings.Interval.AEModeName(IntervalSettings.Interval.AEMode_Kind.NO_CHANGE);

            switch (ixiSelected.AEMode)
            {
                case IntervalSettings.Interval.AEMode_Kind.AV:
                    radioButtonAv.Checked = true;
                    break;
                case IntervalSettings.Interval.AEMode_Kind.TV:
                    radioButtonTv.Checked = true;
                    break;
                case IntervalSettings.Interval.AEMode_Kind.P:
                    radioButtonP.Checked = true;
                    break;
                case IntervalSettings.Interval.AEMode_Kind.MANUAL:
                    radioButtonManual.Checked = true;
                    break;
                case IntervalSettings.Interval.AEMode_Kind.BULB:
                    radioButtonBulb.Checked = true;
                    break;
                case IntervalSettings.Interval.AEMode_Kind.NO_CHANGE:
                    radioButtonNoChange.Checked = true;
                    break;
            }
            checkBoxAutoRamp.Checked = ixiSelected.AutoRamp;

            numericUpDownMinimumEvenIntervalMinutes.Enabled = m_ixSettings.UseIntervalSchedule && m_ixSettings.UseEvenIntervalTimes;
            numericUpDownMinimumEvenIntervalMinutes.Value = LimitToRange(numericUpDownMinimumEvenIntervalMinutes, m_ixSettings.MinimumEvenIntervalMinutes);

            // the selected interval
            dateTimePickerTimeStart.Value = new DateTime(2000, 1, 1, ixiSelected.TimeStart.Hours, ixiSelected.TimeStart.Minutes, ixiSelected.TimeStart.Seconds);
            dateTimePickerTimeStart.Enabled = (listBoxKnownIntervals.SelectedIndex != 0);
            numericUpDownHours.Value = LimitToRange(numericUpDownHours, ixiSelected.IntervalValue.Hours);
            numericUpDownMinutes.Value = LimitToRange(numericUpDownMinutes, ixiSelected.IntervalValue.Minutes);
            numericUpDownSeconds.Value = LimitToRange(numericUpDownSeconds, ixiSelected.IntervalValue.Seconds);

            labelStepCount.Enabled = m_ixSettings.UseIntervalSchedule;
            labelStepCount.Text = string.Format("{0} steps in 24 hours", m_ixSettings.CalculateSteps());
            textBoxExplain.Visible = m_ixSettings.UseIntervalSchedule;

            TimeSpan tsIntervalNow = new TimeSpan(m_ixSettings.IntervalMillisecondsAtTime(DateTime.Now) * TimeSpan.TicksPerMillisecond);
            labelIntervalNow.Text = string.Format("Interval now would be {0:hh\\:mm\\:ss}", tsIntervalNow);
            labelIntervalNow.Visible = m_ixSettings.UseIntervalSchedule;

            m_BusyUpdatingTable = false;
        }

        /// <summary>
        /// Resets the selected interval object based on the TimeSpan
        /// </summary>
        /// <param name="sender0"></param>
        /// <param name="e0"></param>
        private void buttonNewInterval_Click(object sender0, EventArgs e0)
        {
            IntervalSettings.Interval ixi;
            if (listBoxKnownIntervals.Items.Count > 0)
            {
                IntervalSettings.Interval ixiPrevious = (IntervalSettings.Interval)listBoxKnownIntervals.Items[listBoxKnownIntervals.Items.Count - 1];
                ixi = (IntervalSettings.Interval)ixiPrevious.Clone();
                TimeSpan tsOneHour = new TimeSpan(1, 0, 0);
                TimeSpan tsNewStartTime = ixi.TimeStart.Add(tsOneHour);
                TimeSpan tsMaxTimeValue = new TimeSpan(23, 59, 59);
                TimeSpan tsSubtractOneMinute = new TimeSpan(0, 1, 0);
                while (tsNewStartTime.CompareTo(tsMaxTimeValue) > 0)
                    tsNewStartTime = tsNewStartTime.Subtract(tsSubtractOneMinute);

                ixi.TimeStart = tsNewStartTime;
                if (tsNewStartTime.CompareTo(ixiPrevious.TimeStart) > 0)
                {
                    m_ixSettings.knownIntervals.Add(ixi);
                    m_iCurrent = ixi;
                }
                else
                    System.Media.SystemSounds.Beep.Play();
            }
            else
            {
                ixi = new IntervalSettings.Interval();
                m_ixSettings.knownIntervals.Add(ixi);
                m_iCurrent = ixi;
            }
            SetUI();
        }

        /// <summary>
        /// Deletes the selected item from the listbox
        /// </summary>
        /// <param name="sender0"></param>
        /// <param name="e0"></param>
        private void buttonDelete_Click(object sender0, EventArgs e0)
        {
            try
            {
                IntervalSettings.Interval ixi = (IntervalSettings.Interval)listBoxKnownIntervals.SelectedItem;
                if (listBoxKnownIntervals.SelectedIndex > 0)
                {
                    m_ixSettings.knownIntervals.Remove(ixi);
                    m_iCurrent = (IntervalSettings.Interval)m_ixSettings.knownIntervals[0];
                }
                else
                    System.Media.SystemSounds.Beep.Play();
            }
            catch
            {
                // ignore
            }
            SetUI();
        }

        /// <summary>
        /// The selected index will change (only) when the user uses the mouse or keyboard
        /// </summary>
        /// <param name="sender0"></param>
        /// <param name="e0"></param>
        private void listBoxKnownIntervals_SelectedIndexChanged(object sender0, EventArgs e0)
        {
            if(m_BusyUpdatingTable == false)
            {
                m_iCurrent = (IntervalSettings.Interval)listBoxKnownIntervals.SelectedItem;
                // This is invoked on any change but we don't know if the range changed
                SetUI();
            }
        }

        /// <summary>
        /// Any of the Selected Interval UI items can change the current entry
        /// </summary>
        /// <param name="sender0"></param>
        /// <param name="e0"></param>
        private void numericUpDown_ValueChanged(object sender0, EventArgs e0)
        {
            if (m_BusyUpdatingTable == false)
            {
                IntervalSettings.Interval ixi = m_iCurrent;
                if (ixi != null)
                {
                    m_iCurrent.TimeStart = new TimeSpan(dateTimePickerTimeStart.Value.Hour,dateTimePickerTimeStart.Value.Minute,dateTimePickerTimeStart.Value.Second);
                    m_iCurrent.IntervalValue = new TimeSpan((int)numericUpDownHours.Value, (int)numericUpDownMinutes.Value, (int)numericUpDownSeconds.Value);
                }
                SetUI();
            }
        }

        /// <summary>
        /// Toggle the Use Intervals setting
        /// </summary>
        /// <param name="sender0"></param>
        /// <param name="e0"></param>
        private void checkBoxUseIntervalSchedule_CheckedChanged(object sender0, EventArgs e0)
        {
            if (m_BusyUpdatingTable == false)
            {
                m_ixSettings.UseIntervalSchedule = checkBoxUseVariableInterval.Checked;
                SetUI();
            }
        }

        /// <summary>
        /// Keeps the even interval times setting, which the other items reset the UI from
        /// </summary>
        /// <param name="sender0"></param>
        /// <param name="e0"></param>
        private void EvenInterval_Changed(object sender0, EventArgs e0)
        {
            if (m_BusyUpdatingTable == false)
            {
                m_ixSettings.UseEvenIntervalTimes = checkBoxUseEvenIntervalTimes.Checked;
                m_ixSettings.MinimumEvenIntervalMinutes = (long)numericUpDownMinimumEvenIntervalMinutes.Value;
                SetUI();
            }
        }

        /// <summary>
        /// Clears the schedule list down to a single entry
        /// </summary>
        /// <param name="sender0"></param>
        /// <param name="e0"></param>
        private void buttonClear_Click(object sender0, EventArgs e0)
        {
            m_ixSettings.knownIntervals = new ArrayList();
            m_ixSettings.knownIntervals.Add(new IntervalSettings.Interval(0, 0, 0));
            m_iCurrent = null;
            SetUI();
        }

        /// <summary>
        /// Handler for the AE mode radio buttons
        /// </summary>
        private void AEM_CheckedChanged(Object sender0,EventArgs e0)
        {
            if (m_BusyUpdatingTable == false)
            {
                RadioButton rb = (RadioButton)sender0;
                if (rb.Checked)
                {
                    if (m_iCurrent != null)
                    {
                        m_iCurrent.AEMode = IntervalSettings.Interval.Parse(rb.Text);
                        // reset the autoramp for the automatic modes and for no change
                        if (!(rb != radioButtonAv && rb != radioButtonTv && rb != radioButtonP) || rb == radioButtonNoChange)
                        {
                            m_iCurrent.AutoRamp = false;
                        }
                        SetUI();
                    }
                }
            }
        }

        /// <summary>
        /// Handle the autoramp box
        /// </summary>
        private void checkBoxAutoRamp_CheckedChanged(Object sender0,EventArgs e0)
        {
            if (m_BusyUpdatingTable == false)
            {
                CheckBox cb = (CheckBox)sender0;
                // if checked is ON it must be on Man or Bulb
                if (m_iCurrent !=null && (!cb.Checked ||  (radioButtonManual.Checked || radioButtonBulb.Checked )))
                {
                    m_iCurrent.AutoRamp = cb.Checked;
                }
                SetUI();
            }
        }

    }
}
