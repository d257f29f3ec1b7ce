/*
 * Runs a capture form's timelapse program lifecycle and keeps its panels and tab pages laid out. A
 * program moves through the states in CurrentProject.Program.CurrentState: CheckProgramState polls
 * that state and calls BeginProgram once the start time arrives, which chains through
 * BeginNewSessionIfRequested, StartProgramRunning and StartProgramTimelapse. It calls EndProgram
 * when the end step or end time is reached; EndProgram stops the timer or slave device, runs
 * calibration analysis, returns to idle and saves logs, and HandleProgramIdle then exits,
 * schedules a repeat run or hides the status window. The HasUnsavedChanges flag, set by
 * StartWorkerThread and cleared by StopWorker, gates every message sent to the status window. The
 * remaining handlers add, remove, size and repaint panels as check boxes and master/slave modes
 * change, and paint the camera on each canvas.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using StatusCodes;

namespace App.Capture
{
    public partial class MainForm
    {
        #region Camera window

        /// <summary>
        /// Puts the form in the paused state by clearing the connecting and capturing flags before
        /// refreshing controls; OnModeThreeChecked sets the same three flags.
        /// </summary>
        private void OnModeThreeClick(object sender, EventArgs e)
        {
            IsConnecting = false;
            IsCapturing = false;
            IsPaused = true;
            UpdateControls();
        }

        /// <summary>
        /// Sets the capturing state with connecting and paused cleared, so UpdateControls sees
        /// exactly one of the three flags set.
        /// </summary>
        private void OnModeTwoClick(object sender, EventArgs e)
        {
            IsConnecting = false;
            IsCapturing = true;
            IsPaused = false;
            UpdateControls();
        }

        private void OnModeThreeChecked(object sender, EventArgs e)
        {
            IsConnecting = false;
            IsCapturing = false;
            IsPaused = true;
            UpdateControls();
        }

        /// <summary>
        /// Smaller of the two slot counts; for counts 3 and 5 this gives 3. UpdateCountSlot caches
        /// the result in minimumSlotCount.
        /// </summary>
        private int GetMinimumCount()
        {
            return Math.Min(firstSlotCount, secondSlotCount);
        }

        private bool HasPendingRequests()
        {
            // True while either slot has had a count recorded since its last ResetCountSlot.
            return (firstSlotPending || secondSlotPending);
        }

        /// <summary>
        /// Records a count for slot 1, or for any other slot value for slot 2, and marks that slot
        /// pending. minimumSlotCount is recomputed only when the stored count actually changes; for
        /// example, storing 4 into slot 1 while slot 2 holds 2 leaves the minimum at 2.
        /// </summary>
        private void UpdateCountSlot(int count, int slot)
        {
            if (slot == 1)
            {
                if (!(firstSlotCount == count))
                {
                    firstSlotCount = count;
                    minimumSlotCount = GetMinimumCount();
                }
                // Pending is set even when the count did not change, so a repeated report still
                // counts as a request for HasPendingRequests.
                firstSlotPending = true;
            }
            else
            {
                if (!(secondSlotCount == count))
                {
                    secondSlotCount = count;
                    minimumSlotCount = GetMinimumCount();
                }
                secondSlotPending = true;
            }
        }

        /// <summary>
        /// Clears the pending flag and sets the count back to 1 for slot 1 or 2; other slot numbers
        /// are ignored here, whereas UpdateCountSlot treats them as slot 2. minimumSlotCount is not
        /// recomputed by this method.
        /// </summary>
        private void ResetCountSlot(int slot)
        {
            if (slot == 1)
            {
                firstSlotPending = false;
                firstSlotCount = 1;
            }
            else
            if (slot == 2)
            {
                secondSlotPending = false;
                secondSlotCount = 1;
            }
        }

        /// <summary>
        /// The message helpers forward to the status window only while HasUnsavedChanges is set,
        /// which StartWorkerThread sets after launching the window and StopWorker clears; at any
        /// other time the message is dropped.
        /// </summary>
        private void ShowWarningMessage(string message)
        {
            if (HasUnsavedChanges)
                TimelapseStatus.SetMessageWithSeverity(message, OperationStatus.Warning);
        }

        private void ShowSuccessMessage(string message)
        {
            if (HasUnsavedChanges)
                TimelapseStatus.SetMessageWithSeverity(message, OperationStatus.Success);
        }

        private void ShowErrorMessage(string message)
        {
            if (HasUnsavedChanges)
                TimelapseStatus.SetMessageWithSeverity(message, OperationStatus.Error);
        }

        /// <summary>
        /// Unlike ShowErrorMessage, this goes through SetStatusWithSeverity rather than
        /// SetMessageWithSeverity.
        /// </summary>
        private void LogErrorMessage(string message)
        {
            if (HasUnsavedChanges)
                TimelapseStatus.SetStatusWithSeverity(message, OperationStatus.Error);
        }

        /// <summary>
        /// Shows the status window at most once: the HasUnsavedChanges check turns repeated calls
        /// into no-ops until StopWorker clears the flag. The title and project are assigned before
        /// the window is shown so it opens with them.
        /// </summary>
        private void StartWorkerThread()
        {
            if (!HasUnsavedChanges)
            {
                TimelapseStatus.WindowTitle = "Project: " + CurrentProject.FileName;
                TimelapseStatus.ActiveProject = CurrentProject;
                // Mono's WinForms has one X connection for all threads: the status window lives on the window's own thread there
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    TimelapseStatus.Show();
                else
                {
                    // Elsewhere Show runs on its own thread, marked background so that thread does
                    // not keep the process alive after the form closes.
                    var logWriter = new Thread(TimelapseStatus.Show);
                    logWriter.IsBackground = true;
                    logWriter.Start();
                }
                // Set last, so the message helpers begin forwarding only after the window has been
                // launched.
                HasUnsavedChanges = true;
            }
        }

        private void StopWorker()
        {
            // Clearing the flag first makes the message helpers no-ops and lets a later
            // StartWorkerThread show the window again.
            HasUnsavedChanges = false;
            TimelapseStatus.Hide();
        }

        #endregion
        /// <summary>
        /// Runs on the UI thread, posted by UpdateNextStepText. Shows the timing text and the
        /// remaining time when the project is autonomous or Master_Message is set; any other mode
        /// shows a waiting text on both the label and the status window instead.
        /// </summary>
        private void ShowStatusText(string text)
        {
            if (CurrentProject != null && CurrentProject.MasterSettings.MasterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Autonomous
                || CurrentProject.MasterSettings.Master_Message)
            {
                IntervalLabel.Text = text;
                TimelapseStatus.SetTimingText(text);
                TimelapseStatus.SetElapsed(CurrentProject.timelapseTimer.GetTimeRemaining());
            }
            else
            {
                IntervalLabel.Text = "Waiting for master...";
                TimelapseStatus.SetTimingText("Waiting for master...");
            }
        }

        private void UpdateNextStepText()
        {
            // Stays empty when there is no next step or formatting the time fails, so
            // ShowStatusText then shows an empty line.
            string text = "";

            if (CurrentProject.timelapseTimer.HasNextStep())
                try
                {
                    // 24-hour clock time, for example "Next step at 14:05:09".
                    text = string.Format("Next step at {0}", CurrentProject.timelapseTimer.GetNextStepTime().ToString("HH:mm:ss"));
                }
                catch
                {
                }

            try
            {
                // Reached from OnTimelapseIdle, a System.Timers elapsed handler that may run on a
                // pool thread, so the label update is posted to the UI thread; exceptions from
                // BeginInvoke are swallowed.
                BeginInvoke(new UiAction(ShowStatusText), new object[]
                {
                    text
                });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Routes a plain message to LogException with no exception object.
        /// </summary>
        private void ReportFailure(string message)
        {
            LogException(message, null);
        }

        #region BackgroundServices

        /// <summary>
        /// Queues a program check for any of the four slave modes; autonomous and any other mode do
        /// nothing.
        /// </summary>
        public void TryStartSlaveMode()
        {
            if (CurrentProject.MasterSettings.MasterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Slave_Message)
                QueueProgramCheck();
            else if (CurrentProject.MasterSettings.MasterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Slave_MX3)
                QueueProgramCheck();
            else if (CurrentProject.MasterSettings.MasterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Slave_TB3)
                QueueProgramCheck();
            else if (CurrentProject.MasterSettings.MasterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Slave_Phidget)
                QueueProgramCheck();
        }

        /// <summary>
        /// Runs on each idle tick of the timelapse timer: polls program state while in Program
        /// mode, refreshes the next-step text and, in silent mode, saves the session and image logs
        /// when the remaining wait exceeds SaveLogsWhenIdleSeconds. For example, with 120 seconds
        /// remaining and a threshold of 60 the logs are saved; with 30 remaining they are not.
        /// </summary>
        public void OnTimelapseIdle(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (AppOptions.debugOpts.IsTraceEnabled("traceTimelapseEvents")) QueueAppendLog("OnTimeLapseTimeIdleEvent ");

            if (CurrentProject.Mode == TordeVex.Project.ProjectMode.Program)
                QueueProgramCheck();

            UpdateNextStepText();

            if (SilentMode && CurrentProject.timelapseTimer.GetTimeRemaining().TotalSeconds > CurrentProject.Notify.SaveLogsWhenIdleSeconds)
            {
                // The saves are posted to the UI thread rather than run on the timer thread.
                BeginInvoke(new SessionEndHandler(this.SaveSessionLog), new object[] { CurrentProject.Capture.sessionFolderPathName });

                // Image logs are saved unless DontSaveImageLogs is set.
                if (AppOptions == null || !AppOptions.mainOpts.DontSaveImageLogs)
                    BeginInvoke(new LogSaveHandler(this.LogHistory.SaveAllLogs), new object[] { false });
            }

            // A tick seen with DebugMode set requests a new session through BeginNewSession.
            if (DebugMode)
            {
                CurrentProject.Capture.BeginNewSession = true;
            }

            // Both flags are one-shot: they affect only the tick on which they are seen and are
            // cleared whatever branch ran.
            DebugMode = false;
            SilentMode = false;
        }

        /// <summary>
        /// Stops a manually started timelapse: script mode off, timer stopped, project back in Edit
        /// mode, controls refreshed, then the status window hidden through StopWorker.
        /// </summary>
        private void StopManualTimelapse()
        {
            if (AppOptions.debugOpts.IsTraceEnabled("traceTimelapseEvents")) QueueAppendLog("TimeLapseStop ");

            QueueAppendLog("Stopping manual timelapse");
            SetStatusTextSafe("Stopping timelapse");
            SetScriptMode(false);

            CurrentProject.timelapseTimer.Stop();
            CurrentProject.Mode = TordeVex.Project.ProjectMode.Edit; // Enable editing in UI

            UpdateControls();
            StopWorker();
        }

        /// <summary>
        /// Starts the capture driver for the current master/slave mode. MX3 and TB3 slaves get a
        /// shot limit derived from CalculateSteps and the program is set to end at that step;
        /// Phidget slaves only rebuild the schedule graph; every other mode starts the local
        /// timelapse timer, which is not started in any slave mode here.
        /// </summary>
        private void StartProgramTimelapse()
        {
            if (AppOptions.debugOpts.IsTraceEnabled("traceTimelapseEvents")) QueueAppendLog("TimeLapseProgramStart ");

            SetStatusTextSafe("Starting program timelapse");

            CurrentProject.timeStarted = DateTime.Now;

            if (CurrentProject.MasterSettings.MasterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Slave_MX3
                || CurrentProject.MasterSettings.MasterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Slave_TB3)
            {
                long sec, steps;
                string sechhmmss, stepshhmmss;

                // CalculateSteps reports the program length both in seconds and in steps;
                // CountInSteps picks which one becomes the shot limit, and the same flag is passed
                // as SetMaxShots' second argument. For example, 300 steps over 1800 seconds gives
                // a limit of 300 with CountInSteps set and 1800 without it.
                CurrentProject.CalculateSteps(AppOptions, CurrentProject.Program, CurrentProject.Ramper, out sec, out sechhmmss, out steps, out stepshhmmss);
                int maxSlaveShots;

                if (AutoRamp.RuntimeFlags.CountInSteps)
                {
                    maxSlaveShots = (int)steps;
                    if (CurrentProject.MasterSettings.MasterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Slave_MX3)
                        DeviceRegistry.SetMaxShots(maxSlaveShots, true);
                    else
                        if (CurrentProject.MasterSettings.MasterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Slave_TB3)
                        ProgressSink.SetMaxShots(maxSlaveShots, true);
                }
                else
                {
                    maxSlaveShots = (int)sec;
                    if (CurrentProject.MasterSettings.MasterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Slave_MX3)
                        DeviceRegistry.SetMaxShots(maxSlaveShots, false);
                    else
                        if (CurrentProject.MasterSettings.MasterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Slave_TB3)
                        ProgressSink.SetMaxShots(maxSlaveShots, false);
                }
                QueueAppendLog(string.Format("Setting Slave max shots to {0}", maxSlaveShots));

                // The shot limit also becomes the program's end step; CheckProgramState does not
                // run its own end checks for MX3 or TB3 slaves.
                CurrentProject.Program.EndStepCount = maxSlaveShots;
                CurrentProject.Program.EndCondition = TordeVex.ProgramSettings.EndWhen.AtStep;

                // A new SunTimeline is built over the graph while carrying the previous graph data
                // across, then marked running and the graph redrawn.
                var gdata = ScheduleState.GraphData;
                ScheduleState = new SunTimeline(ExposureGraph);
                ScheduleState.GraphData = gdata;
                if (ScheduleState != null) ScheduleState.ProgramRunning = true;

                ExposureGraph.Invalidate();
            }
            else
            if (CurrentProject.MasterSettings.MasterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Slave_Phidget)
            {
                // Same timeline rebuild as the MX3/TB3 branch, without any shot limit.
                var gdata = ScheduleState.GraphData;
                ScheduleState = new SunTimeline(ExposureGraph);
                ScheduleState.GraphData = gdata;
                if (ScheduleState != null) ScheduleState.ProgramRunning = true;

                ExposureGraph.Invalidate();
            }
            else
            {
                CurrentProject.timelapseTimer.Start();
            }
        }

        /// <summary>
        /// Mirrors StartProgramTimelapse: MX3 and TB3 slaves are told to stop, Phidget mode returns
        /// without further action, and every other mode stops the local timer.
        /// </summary>
        private void StopProgramTimelapse()
        {
            if (AppOptions.debugOpts.IsTraceEnabled("traceTimelapseEvents")) QueueAppendLog("TimeLapseProgramStop ");

            SetStatusTextSafe("Stopping program timelapse");
            if (CurrentProject.MasterSettings.MasterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Slave_MX3)
            {
                DeviceRegistry.StopSlave();
            }
            else
            if (CurrentProject.MasterSettings.MasterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Slave_TB3)
            {
                ProgressSink.StopSlave();
            }
            else
            if (CurrentProject.MasterSettings.MasterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Slave_Phidget)
            {
                return;
            }
            else
            {
                CurrentProject.timelapseTimer.Stop();
            }
        }
        #endregion

        #region Dolly

        /// <summary>
        /// Shows or hides the two device tab pages, then fills them for the current slave mode. A
        /// device's tab is forced visible, with its Show option set, when the device is active
        /// while its controls are hidden or when the app is that device's slave; otherwise the tab
        /// is removed only when its Show option is off.
        /// </summary>
        private void UpdateControlPanels(String name)
        {
            var showingDollyControls = AppOptions.featureOpts.ShowDollyControls;
            var masterSlaveMode = appliedMasterSettings.MasterSlaveMode;

            if ((CurrentProject.Mx2DollySettings.Active && !showingDollyControls)
               || masterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Slave_MX3)
            {
                // Writes back into AppOptions; this method never sets either Show option back to
                // false.
                AppOptions.featureOpts.ShowDollyControls = true;
                if (!MainTabs.Controls.Contains(MonitorTab)) MainTabs.Controls.Add(MonitorTab);
            }

            var showingPanTiltControls = AppOptions.featureOpts.ShowPanTiltControls;
            if ((CurrentProject.PanTiltSettings.Active && !showingPanTiltControls)
                || masterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Slave_TB3)
            {
                AppOptions.featureOpts.ShowPanTiltControls = true;
                if (!MainTabs.Controls.Contains(HistoryTab)) MainTabs.Controls.Add(HistoryTab);
            }

            if (!AppOptions.featureOpts.ShowDollyControls && MainTabs.Controls.Contains(MonitorTab)) MainTabs.Controls.Remove(MonitorTab);
            if (!AppOptions.featureOpts.ShowPanTiltControls && MainTabs.Controls.Contains(HistoryTab)) MainTabs.Controls.Remove(HistoryTab);

            // MX3 slave mode replaces the monitor tab's normal contents with DeviceRegistry, TB3
            // slave mode replaces the history tab's contents with ProgressSink, and any other mode
            // removes both and adds back the normal controls.
            switch (masterSlaveMode)
            {
                case GBOptions.MasterOptions.MasterSlaveModes.Slave_MX3:
                    if (MonitorTab.Controls.Contains(MonitorEnabledCheck)) MonitorTab.Controls.Remove(MonitorEnabledCheck);
                    if (MonitorTab.Controls.Contains(DollyPanel)) MonitorTab.Controls.Remove(DollyPanel);
                    MonitorTab.Controls.Add(DeviceRegistry);
                    break;

                case GBOptions.MasterOptions.MasterSlaveModes.Slave_TB3:
                    if (HistoryTab.Controls.Contains(HistoryEnabledCheck)) HistoryTab.Controls.Remove(HistoryEnabledCheck);
                    if (HistoryTab.Controls.Contains(LicenseCheck)) HistoryTab.Controls.Remove(LicenseCheck);
                    HistoryTab.Controls.Add(ProgressSink);
                    break;

                default:
                    if (MonitorTab.Controls.Contains(DeviceRegistry)) MonitorTab.Controls.Remove(DeviceRegistry);
                    if (HistoryTab.Controls.Contains(ProgressSink)) HistoryTab.Controls.Remove(ProgressSink);
                    MonitorTab.Controls.Add(MonitorEnabledCheck);
                    MonitorTab.Controls.Add(DollyPanel);
                    HistoryTab.Controls.Add(HistoryEnabledCheck);
                    HistoryTab.Controls.Add(LicenseCheck);
                    break;
            }
        }

        /// <summary>
        /// Can be called from any thread: off the UI thread the update is posted with BeginInvoke,
        /// and before the form has a window handle the call does nothing.
        /// </summary>
        public void InvokeControlUpdate(String name)
        {
            if (IsHandleCreated)
            {
                if (InvokeRequired)
                    BeginInvoke(new UiAction(UpdateControlPanels), new object[]
                    {
                        name
                    });
                else
                    UpdateControlPanels(name);
            }
        }
        #endregion

        public void HandleEmptyEvent()
        {
        }

        public void RefreshStatus()
        {
            UpdateStatusDisplay();
        }

        /// <summary>
        /// Handles an external trigger: resumes MX3 and TB3 devices that are waiting, pulses the
        /// Phidget moco outputs when enabled, switches AE mode if configured, then fires the
        /// shutter.
        /// </summary>
        public void ApplyExternalSettings()
        {
            if (AppOptions.dollyOpts.MX3_IsWaiting)
                AppOptions.dollyOpts.MX3Resume();

            if (AppOptions.panTiltOpts.TB3_IsWaiting)
                AppOptions.panTiltOpts.TB3Resume();

            // Phidget shutter release pulse
            if (CurrentProject.MasterSettings.Master_PhidgetMoco && AppOptions.phidgetOpts.Enabled)
                AppOptions.phidgetOpts.Pulse(AppOptions.phidgetOpts.MocoOutputs);

            // AE Mode Set
            if (AppOptions.autorampOpts.ExternallySwitchAEMode && (AppOptions.autorampOpts.RunAEModeProgram || AppOptions.autorampOpts.SetAEModeRegistry))
            {
                // Runtime flags are copied from the options before SwitchAEMode runs, which is
                // given an UNKNOWN kind.
                AutoRamp.RuntimeFlags.RunAEModeProgram = AppOptions.autorampOpts.RunAEModeProgram;
                AutoRamp.RuntimeFlags.SetAEModeRegistry = AppOptions.autorampOpts.SetAEModeRegistry;
                SwitchAEMode(TordeVex.IntervalSettings.Interval.AEMode_Kind.UNKNOWN);
            }

            TriggerShutter(false, 500);
        }

        /// <summary>
        /// Writes a string value under the local-machine Software key, creating the vendor and
        /// AEMode subkeys when absent. No exception is caught here, so registry access errors reach
        /// the caller.
        /// </summary>
        private void WriteRegistryValue(string name, string value)
        {
            RegistryKey softwareKey = Registry.LocalMachine.OpenSubKey("Software", true);

            var vendorKey = softwareKey.CreateSubKey("Panterra");

            var aeModeKey = vendorKey.CreateSubKey("AEMode");

            aeModeKey.SetValue(name, value);
        }

        /// <summary>
        /// With a null mode, rewrites the last desired mode kept in CaptureFolder, if there is one,
        /// as a refresh; otherwise writes the new mode to the registry and keeps a copy of it in
        /// CaptureFolder.
        /// </summary>
        private void SetDesiredMode(string mode)
        {
            if (mode == null)
            {
                if (CaptureFolder != null)
                {
                    if (AppOptions.debugOpts.IsTraceEnabled("traceSetAEMode"))
                        QueueAppendLog(string.Format("ExternallySwitchAEMode SetAEModeRegistry refreshing DesiredMode {0}", CaptureFolder));

                    WriteRegistryValue("DesiredMode", CaptureFolder);
                }
            }
            else
            {
                WriteRegistryValue("DesiredMode", mode);
                CaptureFolder = string.Copy(mode);
            }
        }

        /// <summary>
        /// Records the current mode in the registry and keeps a copy of it in CapturePrefix.
        /// </summary>
        private void SetCurrentMode(string mode)
        {
            WriteRegistryValue("CurrentMode", mode);
            CapturePrefix = string.Copy(mode);
        }

        /// <summary>
        /// Formats free space on the drive holding the capture folder, dividing down to the largest
        /// unit the value exceeds; for example 5,500,000,000 bytes is above 1 GB (1,073,741,824)
        /// but below 1 TB, giving "5 GB" after integer division. Any failure, such as an invalid
        /// path or drive, leaves the text as "?".
        /// </summary>
        private string GetFreeDiskSpaceText()
        {
            string text = "?";

            try
            {
                var folder = new System.IO.DirectoryInfo(CurrentProject.Capture.FolderName);

                var drive = new System.IO.DriveInfo(folder.Root.FullName);

                long freeBytes = drive.AvailableFreeSpace;

                long kb = 1024;

                long mb = kb * 1024;

                long gb = mb * 1024;

                long tb = gb * 1024;

                // Strictly-greater comparisons mean exactly 1024 bytes is shown as "1024 Bytes",
                // not "1 KB".
                if (freeBytes > tb)
                    text = string.Format("{0} TB", freeBytes / tb); else
                if (freeBytes > gb)
                    text = string.Format("{0} GB", freeBytes / gb); else
                if (freeBytes > mb)
                    text = string.Format("{0} MB", freeBytes / mb); else
                if (freeBytes > kb)
                    text = string.Format("{0} KB", freeBytes / kb); else
                    text = string.Format("{0} Bytes", freeBytes);
            }
            catch
            {
            }
            return text;
        }

        /// <summary>
        /// Moves the program to Beginning, zeroes the preview and FTP image counters when those
        /// notifications are on, queues a begin notification carrying the whole log box with each
        /// line ending in &lt;br /&gt;, then continues into BeginNewSessionIfRequested, which
        /// starts the run.
        /// </summary>
        private void BeginProgram()
        {
            CurrentProject.Program.CurrentState = TordeVex.ProgramSettings.State.Beginning;

            AppendLog("Program beginning");

            if (CurrentProject.Notify.SendPreviewImage || CurrentProject.Notify.SendFirstPreviewImage)
            {
                previewImageCount = 0;
            }

            if (CurrentProject.Notify.FtpImages || CurrentProject.Notify.FtpFirstImage)
            {
                ftpImageCount = 0;
            }

            if (CurrentProject.Notify.OnProgramBegin)
            {
                var s = string.Format("{0} begin program, {1} disk space available", CurrentProject.FileName, GetFreeDiskSpaceText());

                var t = new StringBuilder();

                t.AppendLine("------------ Session Log --------------<br />");
                // Splitting on the platform newline with StringSplitOptions.None keeps empty
                // lines, so blank log lines still produce a break in the notification body.
                var lines = LogTextBox.Text.Split(new string[]
                {
                    System.Environment.NewLine
                }, StringSplitOptions.None);

                foreach (var s1 in lines) t.AppendLine(s1 + "<br />");
                // Queued in pendingNotifications rather than sent here.
                pendingNotifications.Add(new LogEntry(s, t.ToString(), null));
            }

            BeginNewSessionIfRequested();
            UpdateControls();
        }

        /// <summary>
        /// Flags a new session when the project asks for one at program start, then starts the
        /// program running.
        /// </summary>
        private void BeginNewSessionIfRequested()
        {
            if (CurrentProject.Capture.BeginNewSessionWhenProgramBegins)
                CurrentProject.Capture.BeginNewSession = true;

            StartProgramRunning();
            UpdateControls();
        }

        /// <summary>
        /// Sets the state to Running, records the start time, zeroes the completed step count and
        /// clears the current interval before StartProgramTimelapse, so CheckProgramState's
        /// end-step and end-time checks measure from this start.
        /// </summary>
        private void StartProgramRunning()
        {
            AppendLog("Program running");

            CurrentProject.Program.CurrentState = TordeVex.ProgramSettings.State.Running;

            CurrentProject.Program.TimeStarted = DateTime.Now;
            CurrentProject.Program.CompletedStepCount = 0;
            CurrentProject.Program.Interval = null;

            // set the AE Mode
            if (AppOptions.autorampOpts.SetAEModeRegistry && CurrentProject.IntervalSettings.UseIntervalSchedule)
                OnIntervalScheduleElapsed(null, null);

            StartProgramTimelapse();

            if (ScheduleState != null) ScheduleState.ProgramRunning = true;
            ExposureGraph.Invalidate();
            UpdateControls();
        }

        /// <summary>
        /// Ends a run: sets script mode from the ramper's follow-script flags, stops the timelapse
        /// driver, queues an end notification, runs lens and ISO calibration analysis when those
        /// scripts were followed, returns to idle, saves the logs, then shows any calibration
        /// results and optionally saves a summary.
        /// </summary>
        private void EndProgram()
        {
            SetScriptMode(CurrentProject.Ramper.FollowFStopScript || CurrentProject.Ramper.FollowISOStopScript);

            StopProgramTimelapse();

            // Ending is only transient here; ReturnToIdle below sets the state to Idle within this
            // same call.
            CurrentProject.Program.CurrentState = TordeVex.ProgramSettings.State.Ending;

            QueueAppendLog("Program ending");

            if (CurrentProject.Notify.OnProgramEnd)
            {
                var s = string.Format("{0} end program, {1} disk space available", CurrentProject.FileName, GetFreeDiskSpaceText());

                var t = new StringBuilder();

                t.AppendLine("------------ Session Log --------------<br />");
                var lines = LogTextBox.Text.Split(new string[]
                {
                    System.Environment.NewLine
                }, StringSplitOptions.None);

                foreach (var s1 in lines) t.AppendLine(s1 + "<br />");
                pendingNotifications.Add(new LogEntry(s, t.ToString(), null));
            }

            string result = null;

            if (CurrentProject.Ramper.FollowFStopScript)
            {
                AppendLog("Lens calibration");

                result = LogHistory.Analyze();
                AppendLog(result);
            }

            string isoresult = null;

            if (CurrentProject.Ramper.FollowISOStopScript)
            {
                AppendLog("ISO calibration");

                isoresult = LogHistory.AnalyzeISO();
                AppendLog(isoresult);
            }

            // For a repeating program that ended automatically, this waits two seconds and
            // schedules the next run before the saves below happen.
            ReturnToIdle();

            if (AppOptions == null || !AppOptions.mainOpts.DontSaveImageLogs) LogHistory.SaveAllLogs(false);

            SaveSessionLog(CurrentProject.Capture.sessionFolderPathName);

            if (result != null)
                ShowLensCalibrationResult(result);

            if (isoresult != null)
                ShowIsoCalibrationResult(isoresult);

            // The summary is written only when ProVersionEnabled and SaveProgramSummary are both
            // set.
            if (ProVersionEnabled && AppOptions.mainOpts.SaveProgramSummary) SaveProgramSummary();
        }

        /// <summary>
        /// Serializes a ProgramSummary for the current session to an XML file in the capture
        /// folder's Sessions subfolder, named from the project subfolder name joined directly to
        /// the session subfolder name; for example Alpha and _001 give Sessions\Alpha_001.xml.
        /// Returns true only when serialization completes; a failure shows a message box and
        /// returns false.
        /// </summary>
        private bool SaveProgramSummary()
        {
            var program = new TordeVex.ProgramSummary();

            program.Name = CurrentProject.Capture.ProjectSubfolderName;
            program.Description = string.Copy(CurrentProject.Setup.Description);
            program.CaptureFolder = CurrentProject.Capture.FolderName;
            program.SessionSubFolder = CurrentProject.Capture.sessionSubfolderName;
            program.SessionFolderPathName = CurrentProject.Capture.sessionFolderPathName;
            program.VideoCreated = false;
            program.VideoUploaded = false;
            var result = false;

            var captureFolder = CurrentProject.Capture.FolderName + "\\" + "Sessions";
            // A failed directory creation is ignored; File.Create below then throws and the
            // failure is shown in the message box.
            if (!Directory.Exists(captureFolder))
            {
                try
                {
                    Directory.CreateDirectory(captureFolder);
                }
                catch (Exception)
                {
                }
            }

            captureFolder = captureFolder + "\\" + CurrentProject.Capture.ProjectSubfolderName + CurrentProject.Capture.sessionSubfolderName + ".xml";

            // Passed to XmlSerializer as the default namespace of the written document.
            var ns = "http://www.capture-summary.example";

            try
            {
                SetStatusTextSafe("Saving program summary");
                FileStream sw = File.Create(captureFolder);

                var serializer = new System.Xml.Serialization.XmlSerializer(
                typeof(TordeVex.ProgramSummary), ns);

                serializer.Serialize(sw, program);
                sw.Close();
                result = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Can't save options file '{0}' err={1}", captureFolder, ex.Message));
            }

            return result;
        }

        private void ReturnToIdle()
        {
            HandleProgramIdle();
            UpdateControls();
        }

        /// <summary>
        /// Returns the project to Edit mode and the Idle state, then decides what follows: an
        /// automatic end with AutoExitOnProgramEnd hides the status window and flags shutdown
        /// without the unsaved-changes prompt; an automatic end of a repeating program schedules
        /// the next run; a manual end or a run-once program just hides the status window.
        /// </summary>
        private void HandleProgramIdle()
        {
            CurrentProject.Mode = TordeVex.Project.ProjectMode.Edit; // Enable editing in UI

            CurrentProject.Program.CurrentState = TordeVex.ProgramSettings.State.Idle;

            QueueAppendLog("Program idle");
            UpdateControls();

            if (CurrentProject.Setup.AutoExitOnProgramEnd && !endedManually)
            {
                StopWorker();
                IsShuttingDown = true;
                SkipUnsavedCheck = true;
            }
            else
                if (!endedManually)      // Restart program
            {
                if (CurrentProject.Program.RunFrequency != TordeVex.ProgramSettings.RunHowOften.Once)
                {
                    // Blocks whichever thread called for two seconds before rescheduling.
                    Thread.Sleep(2000);
                    ScheduleNextRun();
                }
                else StopWorker();
            }
            else StopWorker();
        }

        private void ScheduleNextRun()
        {
            CurrentProject.timelapseTimer.Reset();
            WaitForProgramStart();
        }

        /// <summary>
        /// Ends the program according to its state: Waiting and Beginning go straight to idle
        /// handling, Running and Paused go through EndProgram, and Idle and Ending do nothing.
        /// endedManually is stored first because HandleProgramIdle reads it to choose between
        /// stopping, exiting and restarting.
        /// </summary>
        private void EndProgramByRequest(bool manual)
        {
            endedManually = manual;

            if (endedManually)
                QueueAppendLog("Program ending manually");
            else
                QueueAppendLog("Program ending automatically");

            CurrentProject.timelapseTimer.Reset();

            switch (CurrentProject.Program.CurrentState)
            {
                case TordeVex.ProgramSettings.State.Idle:
                    break;

                case TordeVex.ProgramSettings.State.Waiting:
                    HandleProgramIdle();
                    break;

                case TordeVex.ProgramSettings.State.Beginning:
                    HandleProgramIdle();
                    break;

                case TordeVex.ProgramSettings.State.Running:
                    EndProgram();
                    break;

                case TordeVex.ProgramSettings.State.Paused:
                    EndProgram();
                    break;

                case TordeVex.ProgramSettings.State.Ending:
                    break;
            }
        }

        /// <summary>
        /// Pauses the timer and marks the state Paused; CheckProgramState still evaluates end
        /// conditions in this state.
        /// </summary>
        private void PauseProgram()
        {
            CurrentProject.timelapseTimer.Pause();
            CurrentProject.Program.CurrentState = TordeVex.ProgramSettings.State.Paused;
            UpdateControls();
        }

        /// <summary>
        /// Resuming resets the timer rather than unpausing it, then marks the state Running and
        /// redraws the graph.
        /// </summary>
        private void ResumeProgram()
        {
            CurrentProject.timelapseTimer.Reset();
            CurrentProject.Program.CurrentState = TordeVex.ProgramSettings.State.Running;
            ExposureGraph.Invalidate();
            UpdateControls();
        }

        /// <summary>
        /// Closes the previous session, when oldFolder is non-empty, by posting session and image
        /// log saves to the UI thread, then opens one in newFolder: optionally saves the project
        /// file there, points the image log at it, signals a named event when acting as message
        /// master, and optionally recalculates the program plan.
        /// </summary>
        private void BeginNewSession(string oldFolder, string newFolder)
        {
            if (oldFolder != null && oldFolder.Length > 0)
            {
                QueueAppendLog(string.Format("Ending session in {0}", oldFolder));

                BeginInvoke(new SessionEndHandler(this.SaveSessionLog), new object[] { oldFolder });
                if (AppOptions == null || !AppOptions.mainOpts.DontSaveImageLogs)
                    BeginInvoke(new LogSaveHandler(this.LogHistory.SaveAllLogs), new object[] { true });
            }

            QueueAppendLog(string.Format("Begin new session in {0}", newFolder));

            if (AppOptions.mainOpts.SaveProjectInSessionFolder)
            {
                // Path built with the platform separator, for example newFolder, separator, then
                // the project file name.
                var pathname = newFolder + System.IO.Path.DirectorySeparatorChar + CurrentProject.FileName;

                QueueAppendLog(string.Format("Saving project file in {0}", pathname));
                TordeVex.Project.Save(CurrentProject, pathname, false);
            }
            if (LogHistory != null)
                LogHistory.ImageLogFolder = newFolder;
            SetStatusTextSafe(newFolder);

            if (CurrentProject.MasterSettings.Master_Message)
            {
                if (StartupSignal == null)
                {
                    // Created once and reused; the name makes the event visible to other processes
                    // on the machine, and as an auto-reset event each Set releases one waiting
                    // thread and then resets.
                    StartupSignal = new EventWaitHandle(false, EventResetMode.AutoReset, "GBTBeginNewSession");
                }
                StartupSignal.Set();
                if (AppOptions.debugOpts.IsTraceEnabled("traceShutterSync")) QueueAppendLog(string.Format("Master beginNewSession sent @ {0} (ms)", DateTime.Now.ToString("HH-mm-ss-FFF (FFFFFF)")));
            }

            if (ScheduleState != null && ActiveCameraEntry != null && AppOptions.autorampOpts.RecalcProgramPlanOnBegin)
            {
                // Recalculation needs both a schedule and an active camera; when either is missing
                // the plan is left as it was.
                ScheduleState.Start(AppOptions, CurrentProject, CurrentProject.Program, CurrentProject.Ramper, ActiveCameraEntry.Camera);
            }
        }

        private void CreateSessionFolder(string oldFolder, string newFolder)
        {
            SetStatusTextSafe("Create new session folder");
        }

        /// <summary>
        /// One step of the polled program state machine, run only in Program mode. Waiting begins
        /// the program once the start time has passed and, when required, a camera is engaged, or
        /// else queues another check; Running and Paused end the program at the end step or end
        /// time, except for MX3 and TB3 slaves; Ending finishes through EndProgramByRequest.
        /// </summary>
        private void CheckProgramState()
        {
            if (CurrentProject != null && CurrentProject.Mode == TordeVex.Project.ProjectMode.Program)
            {
                TimelapseStatus.CameraLocation = AppOptions.camLocationOpts.CurrentLocation;

                switch (CurrentProject.Program.CurrentState)
                {
                    case TordeVex.ProgramSettings.State.Idle:
                        break;

                    case TordeVex.ProgramSettings.State.Waiting:
                        // The start time depends on camera location and capture interval and is
                        // recomputed on each check.
                        var start = CurrentProject.Program.NextStartTime(AppOptions.camLocationOpts.CurrentLocation, CurrentProject.Capture.timelapseInterval);

                        // Begins when now is at or after the start; for example with a 06:00:00
                        // start, 06:00:00 begins and 05:59:59 queues another check.
                        if ((!(CurrentProject.Program.waitForCameraToEngage) || (CurrentProject.Program.waitForCameraToEngage && ActiveCameraCount > 0))
                            && !(DateTime.Compare(DateTime.Now, start) < 0))
                        {
                            BeginProgram();
                        }
                        else QueueProgramCheck(); // Keep trying until waiting starts

                        break;

                    case TordeVex.ProgramSettings.State.Beginning:
                        break;

                    case TordeVex.ProgramSettings.State.Running:
                    case TordeVex.ProgramSettings.State.Paused:
                        if (CurrentProject.MasterSettings.MasterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Slave_MX3
                            || CurrentProject.MasterSettings.MasterSlaveMode == GBOptions.MasterOptions.MasterSlaveModes.Slave_TB3)
                        {
                            // Empty on purpose: MX3 and TB3 slaves are not ended from here.
                            ;
                        }
                        else
                        if (CurrentProject.Program.EndCondition == TordeVex.ProgramSettings.EndWhen.AtStep)
                        {
                            // Ends once completed steps reach the end count; for example
                            // EndStepCount 300 ends when CompletedStepCount is 300 or more.
                            if (!(CurrentProject.Program.EndStepCount > CurrentProject.Program.CompletedStepCount))
                            {
                                AppendLog(string.Format("Program end step count {0} reached, {1} steps completed ", CurrentProject.Program.EndStepCount, CurrentProject.Program.CompletedStepCount));
                                // Cleared so HandleProgramIdle treats this as an automatic end,
                                // which may exit or restart the program.
                                endedManually = false;
                                EndProgram();
                            }
                        }
                        else
                        {
                            // The end time is computed from the recorded start time, camera
                            // location and capture interval.
                            var end = CurrentProject.Program.NextEndTime(CurrentProject.Program.TimeStarted, AppOptions.camLocationOpts.CurrentLocation, CurrentProject.Capture.timelapseInterval);

                            if (!(DateTime.Compare(DateTime.Now, end) < 0))
                            {
                                AppendLog(string.Format("Program end time {0} reached", end.ToString()));
                                endedManually = false;
                                EndProgram();
                            }
                        }

                        break;

                    case TordeVex.ProgramSettings.State.Ending:
                        EndProgramByRequest(false);
                        break;
                }
            }
        }

        /// <summary>
        /// Above 1,048,576 bytes gives megabytes with one decimal in the current culture, for
        /// example 1,572,864 gives 1.5MB; otherwise kilobytes rounded up, so 1,025 gives 2KB and
        /// exactly 1,048,576 gives 1024KB.
        /// </summary>
        private string FormatByteSize(long bytes)
        {
            long megabyte = 1024 * 1024;

            if (bytes > megabyte)
            {
                float megabytes = bytes / 1024f / 1024f;
                return string.Format("{0:N1}MB", megabytes);
            }
            else
            {
                long kilobytes = (bytes + 1023) / 1024;

                return string.Format("{0}KB", kilobytes);
            }
        }

        #region TimelapsePanels
        /// <summary>
        /// Each canvas's Tag holds an index into CameraEntries; the loop counts entries and draws
        /// only the one at that index, marking whether it is the active camera. Drawing exceptions
        /// are logged instead of escaping the paint handler, with out-of-memory reported
        /// separately.
        /// </summary>
        private void PaintThumbnails(Object sender, PaintEventArgs e)
        {
            ImageCanvas canvas = (ImageCanvas)sender;

            int p = 0;

            foreach (CameraEntry gbc in CameraEntries)
            {
                // Tag is unboxed as int, so a canvas whose Tag is not an int throws here.
                if (p == (int)canvas.Tag)
                {
                    var isCurrent = (gbc == ActiveCameraEntry) ? true : false; // used for watermark
                    try
                    {
                        DrawThumbnailImage(e, gbc, canvas, isCurrent);
                    }
                    catch (Exception ex)
                    {
                        if (ex is OutOfMemoryException)
                            LogException("Low memory", ex);
                        else
                            LogException("Exception drawing image", ex);
                    }
                }

                p++;
            }
        }

        /// <summary>
        /// Starting at 47 points, shrinks a Tahoma font one point at a time until the text fits the
        /// canvas width, then draws it centred twice at 64/255 opacity: a black copy offset one
        /// pixel down and right as a shadow, then the given color on top.
        /// </summary>
        private void DrawLargeOverlayText(ImageCanvas canvas, string text, Graphics graphics, Color color)
        {
            var size = 48.0f;

            Font fadedFont;

            SizeF textSize;

            do
            {
                size--;
                fadedFont = (new Font("Tahoma", size));
                textSize = graphics.MeasureString(text, fadedFont);
            }
            while (textSize.Width > (canvas.Width * 4 / 4));

            var p2 = new PointF((canvas.Width - textSize.Width) / 2, (canvas.Height - textSize.Height) / 2);

            p2.X += 1;
            p2.Y += 1;
            graphics.DrawString(text, fadedFont, new SolidBrush(Color.FromArgb(64, Color.Black)), p2);

            p2.X -= 1;
            p2.Y -= 1;
            graphics.DrawString(text, fadedFont, new SolidBrush(Color.FromArgb(64, color)), p2);
        }

        /// <summary>
        /// Same shrink-to-fit and shadow drawing as DrawLargeOverlayText, but starting at 15 points
        /// and placed along the top edge instead of the centre.
        /// </summary>
        private void DrawSmallOverlayText(ImageCanvas canvas, string text, Graphics graphics, Color color)
        {
            var size = 16.0f;

            Font fadedFont;

            SizeF textSize;

            do
            {
                size--;
                fadedFont = (new Font("Tahoma", size));
                textSize = graphics.MeasureString(text, fadedFont);
            }
            while (textSize.Width > (canvas.Width * 4 / 4));

            var p2 = new PointF((canvas.Width - textSize.Width) / 2, 0);

            p2.X += 1;
            p2.Y += 1;
            graphics.DrawString(text, fadedFont, new SolidBrush(Color.FromArgb(64, Color.Black)), p2);

            p2.X -= 1;
            p2.Y -= 1;
            graphics.DrawString(text, fadedFont, new SolidBrush(Color.FromArgb(64, color)), p2);
        }

        /// <summary>
        /// Adds or removes TopPanel per ShowPreviewCheck and repaints the preview panels;
        /// LayoutMainPanels reads the same check to size the other panels around it.
        /// </summary>
        private void ToggleBottomPanel(Object sender, EventArgs e)
        {
            if (ShowPreviewCheck.Checked)
                ExportPanel.Controls.Add(TopPanel);
            else
                ExportPanel.Controls.Remove(TopPanel);

            PreviewPanelOne.Invalidate();
            PreviewPanelThree.Invalidate();
            PreviewPanelFour.Invalidate();
        }

        /// <summary>
        /// Same as ToggleBottomPanel for ShutterPanel, driven by AutoFocusCheck.
        /// </summary>
        private void ToggleRightPanel(Object sender, EventArgs e)
        {
            if (AutoFocusCheck.Checked)
                ExportPanel.Controls.Add(ShutterPanel);
            else
                ExportPanel.Controls.Remove(ShutterPanel);

            PreviewPanelOne.Invalidate();
            PreviewPanelThree.Invalidate();
            PreviewPanelFour.Invalidate();
        }

        /// <summary>
        /// The guides option is saved only when no timelapse is running, but the preview is
        /// repainted either way.
        /// </summary>
        private void OnImageGuidesChanged(Object sender, EventArgs e)
        {
            if (!IsRunningTimelapse)
                AppOptions.mainOpts.ShowImageGuides = ShowGridCheck.Checked;

            PreviewPanelOne.Invalidate();
        }

        /// <summary>
        /// Export layout replaces the three normal panels with FirstPanelView; turning it off
        /// removes that view and adds the three panels back.
        /// </summary>
        private void SwitchPanelLayout(Object sender, EventArgs e)
        {
            if (ExportCheck.Checked)
            {
                ExportPanel.Controls.Remove(RightPanel);
                ExportPanel.Controls.Remove(ShutterPanel);
                ExportPanel.Controls.Remove(TopPanel);
                ExportPanel.Controls.Add(FirstPanelView);
            }
            else
            {
                ExportPanel.Controls.Remove(FirstPanelView);
                ExportPanel.Controls.Add(RightPanel);
                ExportPanel.Controls.Add(ShutterPanel);
                ExportPanel.Controls.Add(TopPanel);
            }
        }
        #endregion

        #region LiveView
        /// <summary>
        /// Lays out ExportPanel: ShutterPanel sits on the right when AutoFocusCheck is on, TopPanel
        /// along the bottom when ShowPreviewCheck is on, and RightPanel fills the rest, with a
        /// hidden panel counting as zero. For example, a 1000x700 panel with a 200-wide
        /// ShutterPanel and a 150-high TopPanel, both shown, gives RightPanel 800x550.
        /// </summary>
        private void LayoutMainPanels(Object sender, LayoutEventArgs e)
        {
            int colHeight = ShutterPanel.Width;
            int rowHeight = TopPanel.Height;
            int resizeToolbar = 0;

            if (AutoFocusCheck.Checked)
            {
                ShutterPanel.Location = new System.Drawing.Point(ExportPanel.Size.Width - ShutterPanel.Width, 0);
            }
            else
            {
                colHeight = 0;
            }

            if (ShowPreviewCheck.Checked)
            {
                TopPanel.Location = new System.Drawing.Point(0, ExportPanel.Height - rowHeight - resizeToolbar);
                TopPanel.Size = new System.Drawing.Size(ExportPanel.Width, rowHeight);
            }
            else
            {
                rowHeight = 0;
            }

            RightPanel.Size = new System.Drawing.Size(ExportPanel.Size.Width - colHeight, ExportPanel.Size.Height - resizeToolbar - rowHeight);
            // LeftPanel keeps an 8-pixel margin inside RightPanel, measured below its own top
            // offset.
            LeftPanel.Size = new System.Drawing.Size(RightPanel.Width - 8, RightPanel.Height - LeftPanel.Location.Y - 8);
            ShutterPanel.Size = new System.Drawing.Size(ShutterPanel.Width, ExportPanel.Size.Height - resizeToolbar - rowHeight);

            // Skipped while PreviewPanelOne is null; otherwise it is 4 pixels narrower and 24
            // shorter than RightPanel.
            if (PreviewPanelOne != null)
                PreviewPanelOne.Size = new System.Drawing.Size(RightPanel.Size.Width - 4, RightPanel.Size.Height - 24);
        }

        private void OnPanelMouseEvent(object sender, MouseEventArgs e)
        {
        }

        private void OnLiveViewStarted()
        {
            SetStatusTextSafe("Live view started");

            UpdateControls();
        }

        private void OnLiveViewStopped()
        {
            SetStatusTextSafe("Live view stopped");

            WhiteBalancePanel.Invalidate();
            UpdateControls();
        }

        /// <summary>
        /// Same index matching as PaintThumbnails, but draws the live view image, with false as the
        /// fourth argument.
        /// </summary>
        private void PaintLiveView(Object sender, PaintEventArgs e)
        {
            ImageCanvas canvas = (ImageCanvas)sender;

            int p = 0;

            foreach (CameraEntry gbc in CameraEntries)
            {
                bool isCurrent = (gbc == ActiveCameraEntry) ? true : false; // used for watermark

                if (p == (int)canvas.Tag)
                {
                    try
                    {
                        DrawLiveViewImage(e, gbc, canvas, false, isCurrent);
                    }
                    catch (Exception ex)
                    {
                        if (ex is OutOfMemoryException)
                            LogException("Low memory", ex);
                        else
                            LogException("Exception drawing live view image", ex);
                    }
                }

                p++;
            }
        }

        /// <summary>
        /// Same scheme as LayoutMainPanels for ExportPreviewPanel: FocusPanel on the right when
        /// LockFocusCheck is on, ModePanel at the bottom when LockExposureCheck is on, and
        /// ExportOptionsPanel's height reserved beneath. For example, 900x600 with FocusPanel 150
        /// wide, ModePanel 100 high and options 40 high, all shown, gives IsoPanel 750x460.
        /// </summary>
        private void LayoutLiveViewPanels(Object sender, LayoutEventArgs e)
        {
            int colHeight = FocusPanel.Width, rowHeight = ModePanel.Height, resizeToolbar = ExportOptionsPanel.Height;

            if (LockFocusCheck.Checked)
            {
                FocusPanel.Location = new System.Drawing.Point(ExportPreviewPanel.Size.Width - FocusPanel.Width, 0);
            }
            else
            {
                colHeight = 0;
            }

            if (LockExposureCheck.Checked)
            {
                ModePanel.Location = new System.Drawing.Point(0, ExportPreviewPanel.Height - rowHeight - resizeToolbar);
                ModePanel.Size = new System.Drawing.Size(ExportPreviewPanel.Width, rowHeight);
            }
            else
            {
                rowHeight = 0;
            }

            IsoPanel.Size = new System.Drawing.Size(ExportPreviewPanel.Size.Width - colHeight, ExportPreviewPanel.Size.Height - resizeToolbar - rowHeight);
            WhiteBalancePanel.Size = new System.Drawing.Size(IsoPanel.Width - 8, IsoPanel.Height - WhiteBalancePanel.Location.Y - 8);
            FocusPanel.Size = new System.Drawing.Size(FocusPanel.Width, ExportPreviewPanel.Size.Height - resizeToolbar - rowHeight);

            // Panels three and four are repainted here only when PreviewPanelTwo exists.
            if (PreviewPanelTwo != null)
            {
                PreviewPanelTwo.Size = new System.Drawing.Size(IsoPanel.Size.Width - 4, IsoPanel.Size.Height - 24);
                PreviewPanelTwo.Invalidate();
                PreviewPanelThree.Invalidate();
                PreviewPanelFour.Invalidate();
            }
        }

        /// <summary>
        /// Live view counterpart of ToggleBottomPanel, driven by LockExposureCheck and repainting
        /// preview panels two to four.
        /// </summary>
        private void ToggleLiveBottomPanel(Object sender, EventArgs e)
        {
            if (LockExposureCheck.Checked)
                ExportPreviewPanel.Controls.Add(ModePanel);
            else
                ExportPreviewPanel.Controls.Remove(ModePanel);
            PreviewPanelTwo.Invalidate();
            PreviewPanelThree.Invalidate();
            PreviewPanelFour.Invalidate();
        }

        /// <summary>
        /// Live view counterpart of ToggleRightPanel, driven by LockFocusCheck.
        /// </summary>
        private void ToggleLiveRightPanel(Object sender, EventArgs e)
        {
            if (LockFocusCheck.Checked)
                ExportPreviewPanel.Controls.Add(FocusPanel);
            else
                ExportPreviewPanel.Controls.Remove(FocusPanel);

            PreviewPanelTwo.Invalidate();
            PreviewPanelThree.Invalidate();
            PreviewPanelFour.Invalidate();
        }
        #endregion
    }
}
