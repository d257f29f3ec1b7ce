using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TordeVex;

namespace App.Capture
{
    /// <summary>
    /// The AutoRamp Plan tab: the plan of the next run of the program, its graph and events, and the ramper's predicted scene EV.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// Shows the project's predicted scene EV and plan settings in the tab, and its plan.
        /// </summary>
        private void UpdatePlanControls()
        {
            RamperSettings ramper = CurrentProject.Ramper;
            IsRunningTimelapse = true;
            CleanupDaysInput.Value = (decimal)ramper.ScriptEVPeriod;
            CleanupCountInput.Value = (decimal)ramper.ScriptEVCenter;
            MonitorLogSizeInput.Value = (decimal)ramper.ScriptEVSpeed;
            MonitorThresholdInput.Value = (decimal)ramper.SceneEVNight;
            MonitorIntervalInput.Value = (decimal)ramper.SceneEVDaylight;
            MonitorLogCountInput.Value = (decimal)ramper.MinimumDownloadTimeSeconds;
            MonitorAlertCheck.Checked = ramper.AddRemoveNDFilters;
            IsRunningTimelapse = false;
            RecalculatePlan();
        }

        /// <summary>
        /// Plans the next run of the program again and shows it: its steps, start and end, and the ramper's plan values.
        /// </summary>
        private void RecalculatePlan()
        {
            ScheduleState.Initialize(AppOptions, CurrentProject, CurrentProject.Program, CurrentProject.Ramper,
                ActiveCameraEntry != null ? ActiveCameraEntry.Camera : null);
            long steps30, steps24;
            string summary30, summary24;
            CurrentProject.CalculateSteps(AppOptions, CurrentProject.Program, CurrentProject.Ramper, out steps30, out summary30, out steps24, out summary24);
            MonitorPressureLabel.Text = string.Format("Steps {0}", summary30);
            MonitorHumidityLabel.Text = string.Format("{0}, {1}", CurrentProject.Program.Start(), CurrentProject.Program.End());
            MonitorCountLabel.Text = string.Format("Daylight {0}, night {1}", CurrentProject.Ramper.SceneEVDaylightDescription, CurrentProject.Ramper.SceneEVNightDescription);
            ExposureGraph.Invalidate();
            HistogramGraph.Invalidate();
        }

        /// <summary>
        /// A changed plan setting: the project has changed and its plan is made again.
        /// </summary>
        private void OnPlanSettingChanged()
        {
            CurrentProject.changed = true;
            RecalculatePlan();
        }

        private void OnScriptEvPeriodChanged(object sender, EventArgs e)
        {
            if (!IsRunningTimelapse)
            {
                CurrentProject.Ramper.ScriptEVPeriod = (double)CleanupDaysInput.Value;
                OnPlanSettingChanged();
            }
        }

        private void OnScriptEvCenterChanged(object sender, EventArgs e)
        {
            if (!IsRunningTimelapse)
            {
                CurrentProject.Ramper.ScriptEVCenter = (double)CleanupCountInput.Value;
                OnPlanSettingChanged();
            }
        }

        private void OnScriptEvSpeedChanged(object sender, EventArgs e)
        {
            if (!IsRunningTimelapse)
            {
                CurrentProject.Ramper.ScriptEVSpeed = (double)MonitorLogSizeInput.Value;
                OnPlanSettingChanged();
            }
        }

        private void OnSceneEvNightChanged(object sender, EventArgs e)
        {
            if (!IsRunningTimelapse)
            {
                CurrentProject.Ramper.SceneEVNight = (double)MonitorThresholdInput.Value;
                OnPlanSettingChanged();
            }
        }

        private void OnSceneEvDaylightChanged(object sender, EventArgs e)
        {
            if (!IsRunningTimelapse)
            {
                CurrentProject.Ramper.SceneEVDaylight = (double)MonitorIntervalInput.Value;
                OnPlanSettingChanged();
            }
        }

        /// <summary>
        /// Compare: the plan made with the ramper's simulation values is drawn faintly beside the plan.
        /// </summary>
        private void OnSceneEvCompareClick(object sender, EventArgs e)
        {
            ScheduleState.Compare(AppOptions, CurrentProject, CurrentProject.Program, CurrentProject.Ramper,
                ActiveCameraEntry != null ? ActiveCameraEntry.Camera : null);
            ExposureGraph.Invalidate();
        }

        /// <summary>
        /// Reset: the predicted scene EV goes back to the ramper's simulation values.
        /// </summary>
        private void OnSceneEvResetClick(object sender, EventArgs e)
        {
            RamperSettings ramper = CurrentProject.Ramper;
            ramper.SceneEVDaylight = ramper.SceneEVDaylightSimulation;
            ramper.SceneEVNight = ramper.SceneEVNightSimulation;
            ramper.ScriptEVSpeed = ramper.ScriptEVSpeedSimulation;
            ramper.ScriptEVCenter = ramper.ScriptEVCenterSimulation;
            ramper.ScriptEVPeriod = ramper.ScriptEVPeriodSimulation;
            CurrentProject.changed = true;
            UpdatePlanControls();
        }

        private void OnMinimumDownloadTimeChanged(object sender, EventArgs e)
        {
            if (!IsRunningTimelapse)
            {
                CurrentProject.Ramper.MinimumDownloadTimeSeconds = (double)MonitorLogCountInput.Value;
                CurrentProject.changed = true;
            }
        }

        private void OnUseNdChanged(object sender, EventArgs e)
        {
            if (!IsRunningTimelapse)
            {
                CurrentProject.Ramper.AddRemoveNDFilters = MonitorAlertCheck.Checked;
                CurrentProject.changed = true;
            }
        }

        private void OnRecalcPlanClick(object sender, EventArgs e)
        {
            RecalculatePlan();
        }

        /// <summary>
        /// Make Script: the plan becomes the AutoRamp TEV script, listed in the planned events, and is saved as the
        /// scene luminance series a script reads (Step,SceneLuminance).
        /// </summary>
        private void OnMakeScriptClick(object sender, EventArgs e)
        {
            ScheduleState.StartScript();
            HistogramGraph.Invalidate();
            ExposureGraph.Invalidate();
            SaveProjectDialog.FileName = Path.ChangeExtension(CurrentProject.FileName, ".csv");
            SaveProjectDialog.DefaultExt = ".csv";
            SaveProjectDialog.Filter = "Script files (*.csv)|*.csv|All files (*.*)|*.*";
            if (SaveProjectDialog.ShowDialog(this) != DialogResult.OK)
                return;
            StringBuilder csv = new StringBuilder("Step,SceneLuminance\r\n");
            foreach (SunTimeline.TimelineEntry entry in ScheduleState.ScriptEntries)
                csv.AppendLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1}", entry.Sequence, Math.Pow(2, -entry.Image.SceneEV)));
            File.WriteAllText(SaveProjectDialog.FileName, csv.ToString());
            QueueAppendLog(string.Format("Saved script {0}", SaveProjectDialog.FileName));
        }

        /// <summary>
        /// Graph: the plan graph shows the chosen data, named in yellow beside the sun's elevation in orange.
        /// </summary>
        private void OnGraphSelectionChanged(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            if (!radio.Checked)
                return;
            ScheduleState.GraphData = radio == HistoryOffRadio ? SunTimeline.GraphDataKind.Iso
                : radio == HistoryOnRadio ? SunTimeline.GraphDataKind.APERTURE
                : radio == MonitorLogOnRadio ? SunTimeline.GraphDataKind.COLORTEMP
                : radio == MonitorOnRadio ? SunTimeline.GraphDataKind.LUMINANCE
                : radio == MonitorOffRadio ? SunTimeline.GraphDataKind.EXPOSURE : SunTimeline.GraphDataKind.INTERVAL;
            MonitorLabel.Text = "Sun";
            MonitorNoteLabel.Text = radio == MonitorAutoRadio ? "Interval" : radio.Text;
            ExposureGraph.Invalidate();
        }

        /// <summary>
        /// Paints the plan graph, or the planned events beside it.
        /// </summary>
        private void PaintPlan(object sender, PaintEventArgs e)
        {
            if (sender == ExposureGraph)
                ScheduleState.Draw(e.Graphics, ExposureGraph.Width, ExposureGraph.Height);
            else
                ScheduleState.DrawLabels(e.Graphics, 0, 0, HistogramGraph.Width, HistogramGraph.Height);
        }
    }
}
