using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using App.Events.Commands;
using AutoRamp;
using TordeVex;

namespace App.Capture
{
    /// <summary>
    /// The manual and program timelapse: checks before they begin, a step of the cameras at every interval of the
    /// project's timer, the interval schedule and the program's state checks.
    /// </summary>
    public partial class MainForm
    {
        private bool programCheckQueued;

        /// <summary>
        /// Whether a timelapse can begin: an engaged camera that is not busy and, for a program, an end after its start and an
        /// interval of a second at least; says why not.
        /// </summary>
        private bool PreflightCheck(bool program)
        {
            string problem = null;
            if (ActiveCameraCount == 0)
                problem = CameraDropDownItem.Text;
            foreach (CameraEntry entry in CameraEntries)
                if (problem == null && entry.Camera.IsEngaged())
                    problem = entry.Camera.GetBusyReason();
            ProgramSettings settings = CurrentProject.Program;
            if (problem == null && program && settings.EndCondition != ProgramSettings.EndWhen.Manually && settings.EndCondition != ProgramSettings.EndWhen.AtStep)
            {
                DateTime start = settings.NextStartTime(AppOptions.camLocationOpts.CurrentLocation, CurrentProject.Capture.timelapseInterval);
                DateTime end = settings.NextEndTime(start, AppOptions.camLocationOpts.CurrentLocation, CurrentProject.Capture.timelapseInterval);
                if (!(DateTime.Compare(start, end) < 0))
                    problem = string.Format("End time: {0} is not after Start time: {1}", end, start);
            }
            // the program runs the manual timelapse's timer
            if (problem == null && program && CurrentProject.timelapseTimer.GetInterval().TotalSeconds < 1)
                problem = "The interval must be at least 1 second";
            if (problem != null)
                MessageBox.Show(problem, program ? "Program" : "Timelapse");
            return problem == null;
        }

        /// <summary>
        /// Stops the cameras' live view, as a timelapse begins.
        /// </summary>
        private void StopLiveView()
        {
            foreach (CameraEntry entry in CameraEntries)
                if (entry.Camera.liveView.Running)
                    entry.Camera.StopMovieRecording();
        }

        /// <summary>
        /// Begins the manual timelapse: a step every interval of the project's timer until Stop; returns why it can't, or null.
        /// </summary>
        private string BeginTimelapse()
        {
            if (CurrentProject.timelapseTimer.GetInterval().TotalSeconds < 1)
                return "The interval must be at least 1 second";
            QueueAppendLog("Starting manual timelapse");
            SetStatusTextSafe("Starting timelapse");
            CurrentProject.Mode = Project.ProjectMode.Manual;
            CurrentProject.Program.CompletedStepCount = 0;
            CurrentProject.Program.Interval = null;
            if (CurrentProject.IntervalSettings.UseIntervalSchedule)
                OnIntervalScheduleElapsed(null, null);
            StartWorkerThread();
            CurrentProject.timelapseTimer.Start();
            UpdateControls();
            return null;
        }

        /// <summary>
        /// The program waits for its start: the status window opens and the program's state is checked until it begins.
        /// </summary>
        private void WaitForProgramStart()
        {
            CurrentProject.Mode = Project.ProjectMode.Program;
            CurrentProject.Program.CurrentState = ProgramSettings.State.Waiting;
            QueueAppendLog(string.Format("Program waiting for its start at {0}",
                CurrentProject.Program.NextStartTime(AppOptions.camLocationOpts.CurrentLocation, CurrentProject.Capture.timelapseInterval)));
            StartWorkerThread();
            UpdateControls();
            QueueProgramCheck();
        }

        /// <summary>
        /// The program's state is checked at the next tick of the clock.
        /// </summary>
        private void QueueProgramCheck()
        {
            programCheckQueued = true;
        }

        /// <summary>
        /// A step of the project's timer: the interval schedule's interval for now, the cameras' release, then the
        /// timelapse is idle until the next step.
        /// </summary>
        private void OnTimelapseStep(object sender, EventArgs e)
        {
            if (CurrentProject.IntervalSettings.UseIntervalSchedule)
                OnIntervalScheduleElapsed(null, null);
            TriggerShutter(true, 0);
            StepMotion();
            SilentMode = CurrentProject.Notify.SaveLogsWhenIdle;
            OnTimelapseIdle(null, null);
        }

        /// <summary>
        /// A step of the timelapse: each engaged camera releases in the Shutter tab's release mode, at once or, for a
        /// step an outside device gives, after count milliseconds for its motion to settle.
        /// </summary>
        private void TriggerShutter(bool release, int count)
        {
            if (!release)
                Thread.Sleep(count);
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { TriggerShutter(true, 0); }));
                return;
            }
            CurrentProject.Program.CompletedStepCount++;
            foreach (CameraEntry entry in CameraEntries)
                if (entry.Camera.IsEngaged())
                {
                    string problem = Release(entry.Camera);
                    if (problem != null)
                    {
                        SetCameraStatus(entry.Camera, problem);
                        QueueAppendLog(string.Format("{0} {1}", entry.Camera.GetName(), problem));
                    }
                }
            UpdateStatusDisplay();
        }

        /// <summary>
        /// The interval schedule's entry for now gives the timer its interval and, when it names one, the AE mode to switch to;
        /// the schedule is a Pro feature.
        /// </summary>
        private void OnIntervalScheduleElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            IntervalSettings.Interval interval = CurrentProject.IntervalSettings.IntervalAtTime(DateTime.Now);
            if (!ProVersionEnabled || interval == null)
                return;
            CurrentProject.timelapseTimer.SetInterval(TimeSpan.FromMilliseconds(interval.IntervalMilliseconds));
            IntervalSettings.Interval previous = CurrentProject.Program.Interval;
            CurrentProject.Program.Interval = interval;
            if (interval.AEMode != IntervalSettings.Interval.AEMode_Kind.NO_CHANGE && interval.AEMode != IntervalSettings.Interval.AEMode_Kind.UNKNOWN
                && (previous == null || previous.AEMode != interval.AEMode) && AppOptions.autorampOpts.ExternallySwitchAEMode)
            {
                QueueAppendLog(string.Format("Interval schedule: AE mode {0}", IntervalSettings.Interval.AEModeName(interval.AEMode)));
                SwitchAEMode(interval.AEMode);
            }
        }

        /// <summary>
        /// Switches the AE mode dial from outside: writes the desired mode where an outside switcher reads it, or runs the
        /// options' program for Bulb or Manual. UNKNOWN stands for the mode last desired.
        /// </summary>
        private void SwitchAEMode(IntervalSettings.Interval.AEMode_Kind mode)
        {
            string name = mode == IntervalSettings.Interval.AEMode_Kind.UNKNOWN ? CaptureFolder : IntervalSettings.Interval.AEModeName(mode);
            if (RuntimeFlags.SetAEModeRegistry)
                SetDesiredMode(mode == IntervalSettings.Interval.AEMode_Kind.UNKNOWN ? null : name);
            if (RuntimeFlags.RunAEModeProgram && (name == "Bulb" || name == "Manual"))
            {
                string program = name == "Bulb" ? AppOptions.autorampOpts.SwitchToBulb : AppOptions.autorampOpts.SwitchToManual;
                try
                {
                    Process.Start(program);
                }
                catch (Exception ex)
                {
                    LogException(string.Format("Switch AE mode to {0}: {1} {2}", name, program, ex.Message), ex);
                }
            }
        }

        /// <summary>
        /// Script mode: the camera follows the AutoRamp TEV script; it stops following when a timelapse ends without a script.
        /// </summary>
        private void SetScriptMode(bool on)
        {
            if (!on)
                MonitorLogCheck.Checked = false;
        }
    }
}
