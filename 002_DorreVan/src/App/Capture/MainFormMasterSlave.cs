/*
 * Handles the capture window's settings commands, bulb controller choice, tab refreshes and
 * master/slave synchronisation. Saving builds the setup spec from every connected camera and can
 * write the project, while loading pulls settings from the active camera. ApplyMasterSettings
 * compares the requested mode with the appliedMasterSettings field. When the mode changes, it
 * first tears down the old mode and then sets up the new one, creating two named EventWaitHandles
 * and starting two background workers for Slave_Message. The DoWork handler here waits on
 * StartupSignal. The MX3 and TB3 start and stop pairs reset program counters and the timeline on
 * start, and save logs and return to Edit mode on stop.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using GBOptions;
using TordeVex;
using TalmeVio;
using GBTimelapseEOS;

namespace App.Capture
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Shows the pending setup spec and returns the user's yes or no from dlgQuestion. The
        /// dialog's don't-show-again box is loaded from DontShowSaveSettingsWarning and written
        /// back whatever the answer. Once it is ticked, OnSaveSettingsClick skips this method and
        /// saves straight away.
        /// </summary>
        private bool ConfirmSaveSettings()
        {
            dlgQuestion theDialog = new dlgQuestion();

            StringBuilder message = new StringBuilder();
            message.AppendLine("Save Control, Setup & AutoRamp current settings:");
            message.AppendLine("");
            // currentSpec has already been rebuilt by OnSaveSettingsClick before this is called,
            // so the listing describes the cameras connected right now.
            message.AppendLine(SetupSettings.SpecToString(CurrentProject.Setup.currentSpec));

            theDialog.WarningMessage = message.ToString();
            theDialog.DontShowAgain = AppOptions.mainOpts.DontShowSaveSettingsWarning;
            theDialog.Prompt = "Set the initial camera settings and save the project?";
            theDialog.ShowDialog();
            AppOptions.mainOpts.DontShowSaveSettingsWarning = theDialog.DontShowAgain;

            return theDialog.dialogResult;
        }

        /// <summary>
        /// Does nothing without an active camera. currentSpec and CurrentCameraNameList are rebuilt
        /// from every camera entry before the user is asked. If the user declines, those two are
        /// still replaced, but savedSpec, the connect fields and the project file are left alone.
        /// </summary>
        private void OnSaveSettingsClick(object sender, EventArgs e)
        {
            if (ActiveCameraEntry != null)
            {
                CurrentProject.Setup.InitializeCurrentSpec();

                foreach (CameraEntry cam in CameraEntries)
                {
                    CurrentProject.Setup.CurrentSpecAdd(cam.Camera);
                }

                // A fresh list replaces the old one instead of being appended to, so it holds only
                // the current cameras' ids, in CameraEntries order.
                CurrentProject.Setup.CurrentCameraNameList = new ArrayList();

                foreach (CameraEntry cam in CameraEntries)
                {
                    CurrentProject.Setup.CurrentCameraNameList.Add(cam.Camera.GetCameraId());
                }

                // The || short-circuits: with the warning suppressed, ConfirmSaveSettings is never
                // called and the save goes ahead.
                if (AppOptions.mainOpts.DontShowSaveSettingsWarning || ConfirmSaveSettings())
                {
                    // Both branches copy CurrentModelName into ConnectModelName. Only the else
                    // branch also sets ConnectOnlyModel, so when ConnectOnlyName is true,
                    // ConnectOnlyModel keeps whatever value it had.
                    if (CurrentProject.Setup.ConnectOnlyName)
                    {
                        CurrentProject.Setup.ConnectModelName = CurrentProject.Setup.CurrentModelName;
                    }
                    else
                    {
                        CurrentProject.Setup.ConnectOnlyModel = true;
                        CurrentProject.Setup.ConnectModelName = CurrentProject.Setup.CurrentModelName;
                    }

                    CurrentProject.Setup.FromList = true;
                    // ArrayList.Clone gives savedSpec its own list, so later adds or clears on
                    // currentSpec don't change it. The clone is shallow, so the elements
                    // themselves are shared.
                    CurrentProject.Setup.savedSpec = (ArrayList)CurrentProject.Setup.currentSpec.Clone();
                    CurrentProject.changed = true;
                    this.SaveProject(CurrentProject.PathName);
                }
            }
        }

        /// <summary>
        /// Loads settings from the active camera's session when the warning is suppressed or the
        /// user agrees to the prompt. The project is marked changed and the setup log is shown even
        /// when the user declines.
        /// </summary>
        private void OnLoadSettingsClick(object sender, EventArgs e)
        {
            if (ActiveCameraEntry != null)
            {
                App.Events.Commands.CameraSession selectedCamera = ActiveCameraEntry.Camera;

                if (selectedCamera != null)
                {
                    if (AppOptions.mainOpts.DontShowLoadSettingsWarning || this.PromptToLoadCameraSettings(selectedCamera))
                        this.LoadSettingsFromCamera(selectedCamera, false);

                    CurrentProject.changed = true;
                    ShowCaptureSetupLog();
                }
            }
        }

        /// <summary>
        /// Decides which device drives bulb exposures. CheckBulbControllers fills the message, the
        /// warn and force flags and a proposed controller, and returns whether that controller is
        /// known. While a timelapse runs with an external controller, the only possible move is
        /// back to Internal. When no timelapse runs, the user may be asked to choose and to confirm
        /// the wiring.
        /// </summary>
        private void OnBulbControllerChanged(object sender, System.EventArgs e)
        {
            if (CurrentProject != null)
            {
                MasterOptions.BulbControllers controller = MasterOptions.BulbControllers.Internal;
                string message = "";
                bool warnIfChecked = false;
                bool forceInternal = false;
                bool controllerKnown = AppOptions.CheckBulbControllers(out message, out warnIfChecked, out forceInternal, out controller);
                // The Emotimo flag is copied into the static DeviceLink setting each time this
                // handler runs, before any branch.
                global::Ftp.DeviceLink.IsEmotimo = AppOptions.panTiltOpts.IsEmotimo;

                // A running timelapse that already uses Internal matches neither branch, so
                // nothing changes. This means the controller can't be switched to an external
                // device in the middle of a run.
                if (IsRunningTimelapse && CurrentProject.MasterSettings.BulbController != MasterOptions.BulbControllers.Internal)
                {
                    // When forced, or when the warning applies and ReportAutoCheck is ticked, the
                    // controller drops to Internal and the message is logged with a null
                    // exception. Otherwise the controller proposed by CheckBulbControllers is
                    // kept.
                    if (forceInternal || (warnIfChecked && ReportAutoCheck.Checked))
                    {
                        controller = MasterOptions.BulbControllers.Internal;
                        LogException(message, null);
                    }

                    // changed is set only on a real difference, so re-selecting the same
                    // controller leaves the project clean.
                    if (CurrentProject.MasterSettings.BulbController != controller)
                        CurrentProject.changed = true;
                    CurrentProject.MasterSettings.BulbController = controller;
                    UpdateBulbControllerDisplay();
                }
                else if (!IsRunningTimelapse)
                {
                    if (ReportAutoCheck.Checked)
                    {
                        // With no active camera, the project's existing controller is kept: the
                        // proposal from CheckBulbControllers is discarded and no dialog appears.
                        if (ActiveCameraEntry == null)
                        {
                            controller = CurrentProject.MasterSettings.BulbController;
                        }
                        else
                        {
                            // An unknown controller is chosen by the user. The dialog is preset to
                            // Internal, with its MX and TB3 choices enabled according to the dolly
                            // and pan-tilt options.
                            if (!controllerKnown)
                            {
                                BulbControllerDialog controllerDialog = new BulbControllerDialog();
                                controllerDialog.BulbController = MasterOptions.BulbControllers.Internal;
                                controllerDialog.EnableMX = AppOptions.dollyOpts.EnableMX2BulbControl;
                                controllerDialog.EnableTB3 = AppOptions.panTiltOpts.EnableTB3BulbControl;
                                controllerDialog.ShowDialog();
                                controller = controllerDialog.BulbController;
                            }

                            // Any non-Internal choice shows wiring instructions unless suppressed.
                            // TB3 gets the Emotimo text, and every other external controller gets
                            // the MX2/MX3 text. Answering no reverts to Internal.
                            if (!AppOptions.mainOpts.DontShowMX2BulbWarning && controller != MasterOptions.BulbControllers.Internal)
                            {
                                StringBuilder warning = new StringBuilder();
                                warning.AppendLine("External Bulb Control");
                                warning.AppendLine("");
                                if (controller == MasterOptions.BulbControllers.TB3)
                                {
                                    warning.AppendLine("Emotimo TB3 must be connected via USB");
                                    warning.AppendLine("and configured in Tools/Options");
                                    warning.AppendLine("");
                                    warning.AppendLine("GBT/TB3 bulb control firmware is required");
                                    warning.AppendLine("   Connect camera shutter cable to the Emotimo camera port");
                                    warning.AppendLine("   Connect camera flash cable to Emotimo I/O port");
                                }
                                else
                                {
                                    warning.AppendLine("MX2/MX3 Dolly Engine must be connected via USB");
                                    warning.AppendLine("and configured in Tools/Options");
                                    warning.AppendLine("");
                                    warning.AppendLine("GBT/MX2 or MX3 bulb control firmware is required");
                                    warning.AppendLine("   Connect camera shutter cable to MX2 or MX3 camera port");
                                    warning.AppendLine("   Connect camera flash cable to MX2 ext 1, or MX3 Aux A connector");
                                }

                                dlgQuestion theDialog = new dlgQuestion();
                                theDialog.WarningMessage = warning.ToString();
                                theDialog.DontShowAgain = AppOptions.mainOpts.DontShowMX2BulbWarning;
                                theDialog.Prompt = "Use the external device to control camera bulb shutter?";
                                theDialog.ShowDialog();
                                AppOptions.mainOpts.DontShowMX2BulbWarning = theDialog.DontShowAgain;

                                if (!theDialog.dialogResult)
                                    controller = MasterOptions.BulbControllers.Internal;
                            }
                        }
                    }
                    else
                    {
                        // With ReportAutoCheck cleared, Internal is always used when no timelapse
                        // is running.
                        controller = MasterOptions.BulbControllers.Internal;
                    }

                    if (CurrentProject.MasterSettings.BulbController != controller)
                        CurrentProject.changed = true;
                    CurrentProject.MasterSettings.BulbController = controller;
                    UpdateBulbControllerDisplay();
                }
            }
        }

        /// <summary>
        /// Mirrors HistoryEnabledCheck into LicenseCheck.PanTiltOn when LicenseCheck exists, and
        /// marks the project changed; nothing happens without a project.
        /// </summary>
        private void OnPanTiltToggled(object sender, System.EventArgs e)
        {
            if (CurrentProject != null)
            {
                if (LicenseCheck != null)
                    LicenseCheck.PanTiltOn = HistoryEnabledCheck.Checked;
                CurrentProject.changed = true;
            }
        }

        /// <summary>
        /// Keeps the schedule progress and the active camera's image history in step when switching
        /// tabs. The Exposure tab moves the schedule to the time of the current image. The Advanced
        /// tab does the reverse: it picks the image at the schedule's progress and positions the
        /// timeline trackbar.
        /// </summary>
        private void OnMainTabSelected(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TabControl thetabcontroler = (System.Windows.Forms.TabControl)sender;
            System.Windows.Forms.TabPage theselectedpage = thetabcontroler.SelectedTab;

            try
            {
                if (ActiveCameraEntry != null)
                {
                    App.Events.Commands.CameraSession camera = ActiveCameraEntry.Camera;

                    if (theselectedpage == this.ExposureTab)
                    {
                        SessionHistory.CameraImage imagehistory = LogHistory.GetCurrentImage(camera.GetCameraId());

                        if (imagehistory != null)
                        {
                            // DateTime.Parse throws on a malformed time string; the exception is
                            // swallowed by the catch below, leaving the progress unchanged.
                            DateTime imagetime = DateTime.Parse(imagehistory.timeString);
                            ScheduleState.UpdateProgress(imagetime);
                        }
                    }
                    else if (theselectedpage == this.AdvancedTab)
                    {
                        // set current image
                        if (ExposureTab != null)
                        {
                            double newvalue = ScheduleState.GetProgress();

                            LogHistory.SetCurrentImage(camera.GetCameraId(), newvalue);

                            // The progress is treated as a fraction of the trackbar range, for
                            // example 0.25 with Maximum 400 gives Value 100. A result outside the
                            // trackbar's range makes the Value setter throw, and that is also
                            // swallowed below.
                            TimelineTrackBar.Value = Convert.ToInt32(newvalue * TimelineTrackBar.Maximum);
                        }
                    }
                }
            }
            catch
            {
                //ignore - this happens when thelog is empty
            }
        }

        /// <summary>
        /// Recalculates the dolly panel from the project, options and auto-ramper when the Monitor
        /// tab is chosen, and refreshes the product-check controls for the Report tab; other tabs
        /// do nothing.
        /// </summary>
        private void OnSettingsTabSelected(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TabControl thetabcontroler = (System.Windows.Forms.TabControl)sender;
            System.Windows.Forms.TabPage theselectedpage = thetabcontroler.SelectedTab;

            if (theselectedpage == this.MonitorTab)
            {
                DollyPanel.Recalculate(CurrentProject, AppOptions, ShutterControl.AutoRamper);
            }
            else if (theselectedpage == this.ReportTab)
            {
                ProductCheck.RefreshAllControls();
            }
        }

        /// <summary>
        /// Only logs the worker's completion, and only when the traceShutterSync debug option is
        /// on.
        /// </summary>
        void OnShutterSyncCompleted(
            object sender, 
            RunWorkerCompletedEventArgs e)
        {
            if (AppOptions.debugOpts.IsEnabled("traceShutterSync"))
                QueueAppendLog("backgroundWorkerShutterSync_DoWork completed");
        }

        /// <summary>
        /// Runs on a worker thread until cancellation is requested. Each pass blocks on
        /// StartupSignal with no timeout, so a CancelAsync is only seen after the handle is next
        /// set. When leaving Slave_Message, ApplyMasterSettings sets StartupSignal after cancelling
        /// its workers, which releases such a wait.
        /// </summary>
        private void OnSessionSyncDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;

            if (worker != null)
            {
                while (worker.CancellationPending != true)
                {
                    if (AppOptions.debugOpts.IsEnabled("traceShutterSync"))
                        QueueAppendLog("backgroundWorkerBeginNewSessionSync_DoWork waiting ");

                    // StartupSignal is AutoReset, so each Set releases one wait and the handle
                    // goes back to non-signalled. Because it is a named system handle, any process
                    // that opens the same name can set it.
                    StartupSignal.WaitOne();

                    // The mode is re-read after every wake-up, so a signal that arrives after
                    // leaving Slave_Message passes through without setting DebugMode.
                    if (CurrentProject.MasterSettings.MasterSlaveMode == MasterOptions.MasterSlaveModes.Slave_Message)
                    {
                        if (AppOptions.debugOpts.IsEnabled("traceShutterSync"))
                            QueueAppendLog("backgroundWorkerBeginNewSessionSync_DoWork set request to begin new session ");

                        DebugMode = true;
                    }
                }
                // Setting Cancel makes the completed event report Cancelled as true.
                e.Cancel = true;

                if (AppOptions.debugOpts.IsEnabled("traceShutterSync"))
                    QueueAppendLog("backgroundWorkerBeginNewSessionSync_DoWork cancelling");
            }
        }

        void OnSessionSyncCompleted(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            if (AppOptions.debugOpts.IsEnabled("traceShutterSync"))
                QueueAppendLog("backgroundWorkerBeginNewSessionSync_DoWork completed");
        }

        /// <summary>
        /// The dialog edits clones of the options and of the project's master settings, so Cancel
        /// leaves both untouched. On OK, only the edited settings are passed to
        /// ApplyMasterSettings, and the project is marked changed.
        /// </summary>
        private void OnMasterSettingsClick(object sender, EventArgs e)
        {
            // interrogate program setting

            MasterOptions.MasterSlaveModes oldmode = CurrentProject.MasterSettings.MasterSlaveMode;

			MasterSettingsDialog dlg = new MasterSettingsDialog();
			dlg.Opts = (MasterOptions)AppOptions.masterOpts.Clone();
			dlg.Settings = (MasterSettings)CurrentProject.MasterSettings.Clone();
			DialogResult result = dlg.ShowDialog();

			if (result == DialogResult.OK)
            {
                CurrentProject.changed = true;
				MasterSettings settings = dlg.Settings;

				// update program settings
				ApplyMasterSettings(settings);   
				ShowCaptureSetupLog();
            }
        }

		/// <summary>
		/// Compares against appliedMasterSettings rather than the project, so it also works before
		/// a project is loaded. Teardown and setup run only when the mode differs. The
		/// Master_Message handles and the recording of all four fields happen on every call.
		/// </summary>
		void ApplyMasterSettings(MasterSettings newsettings)
		{
			// appliedMasterSettings is not updated until the end of the method, so oldmode still
			// holds the previous mode when it is checked after the teardown switch.
			MasterOptions.MasterSlaveModes oldmode = appliedMasterSettings.MasterSlaveMode;

			if (AppOptions.debugOpts.IsEnabled("traceShutterSync"))
                QueueAppendLog(string.Format("SetMasterSlaveMode from {0} to {1}",MasterOptions.MasterSlaveModeName(appliedMasterSettings.MasterSlaveMode),MasterOptions.MasterSlaveModeName(newsettings.MasterSlaveMode)));


			// check for a master mode change
			if (newsettings.MasterSlaveMode != appliedMasterSettings.MasterSlaveMode) 
			{
				//current state of MasterSlave
				switch 	(appliedMasterSettings.MasterSlaveMode)
				{
					// Leaving message-slave mode cancels both workers asynchronously, stops the
					// timelapse timer and puts the program back to Idle.
					case MasterOptions.MasterSlaveModes.Slave_Message:
						if (AppOptions.debugOpts.IsEnabled("traceShutterSync"))
							QueueAppendLog("Cancel background worker");
						HistoryWorker.CancelAsync();
                        CleanupWorker.CancelAsync();

                        if (CurrentProject != null)
                        {
                            CurrentProject.timelapseTimer.Set(false);

                            CurrentProject.Program.CurrentState = ProgramSettings.State.Idle;
                        }
                        QueueAppendLog("Slave Program idle");
						break;

					// Leaving MX3-slave mode clears the MX3 master flag, stops the timer and sets
					// the program to Idle.
					case MasterOptions.MasterSlaveModes.Slave_MX3:
						// turn off master for mx3
						if (AppOptions.debugOpts.IsEnabled("traceShutterSync"))
							QueueAppendLog("Turn off MX3 master");

						AppOptions.dollyOpts.MX3_IsMaster = false;

                        if (CurrentProject != null)
                            CurrentProject.timelapseTimer.Set(false);

                        CurrentProject.Program.CurrentState = ProgramSettings.State.Idle;
                        QueueAppendLog("MX3 Slave Program idle");
						break;

					// Leaving TB3-slave mode clears the TB3 master flag, stops the timer and sets
					// the program to Idle.
					case MasterOptions.MasterSlaveModes.Slave_TB3:
						// turn off master for TB3
						if (AppOptions.debugOpts.IsEnabled("traceShutterSync"))
							QueueAppendLog("Turn off TB3 master");

						AppOptions.panTiltOpts.OpenTB3AsMaster = false;

                        if (CurrentProject != null)
                            CurrentProject.timelapseTimer.Set(false);
                            
                        CurrentProject.Program.CurrentState = ProgramSettings.State.Idle;
                        QueueAppendLog("TB3 Slave Program idle");
						break;

					// Leaving Phidget-slave mode clears no device flag; it only stops the timer
					// and idles the program.
					case MasterOptions.MasterSlaveModes.Slave_Phidget:
						if (AppOptions.debugOpts.IsEnabled("traceShutterSync"))
							QueueAppendLog("Turn off Slave/Phidget");

                        if (CurrentProject != null)
                            CurrentProject.timelapseTimer.Set(false);

                        CurrentProject.Program.CurrentState = ProgramSettings.State.Idle;
                        QueueAppendLog("Phidget Slave Program idle");
						break;

					case MasterOptions.MasterSlaveModes.Autonomous:
					default:
						//do nothing on transition
						break;
				}

				// Setting both handles wakes any wait on them. With AutoReset, a Set that finds no
				// waiter stays signalled until the next wait takes it.
				if (oldmode == MasterOptions.MasterSlaveModes.Slave_Message)
				{
                    ShutdownSignal.Set();
                    StartupSignal.Set();
                }
				
				//check to see if master mode request
				if (AppOptions.featureOpts.ShowMasterSlave == false)
					// disable master request if not enbled
					newsettings.MasterSlaveMode = MasterOptions.MasterSlaveModes.Autonomous;

				// Because newsettings itself was rewritten to Autonomous above, that Autonomous
				// value is also what gets recorded into the project and appliedMasterSettings at
				// the end.
				switch 	(newsettings.MasterSlaveMode)
				{
					// Each handle is created once, starts non-signalled and is reused afterwards.
					// Their fixed system-wide names let separate processes share them.
					case MasterOptions.MasterSlaveModes.Slave_Message:
						// setup events for syncing external programs
						if (ShutdownSignal == null)
							ShutdownSignal = new EventWaitHandle(false,EventResetMode.AutoReset,"GBTCaptureImage1");
						if (StartupSignal == null)
							StartupSignal = new EventWaitHandle(false,EventResetMode.AutoReset,"GBTBeginNewSession");

						// RunWorkerAsync throws InvalidOperationException on a worker that is
						// still busy. So workers cancelled when this mode was last left must have
						// finished before the mode is entered again.
						HistoryWorker.RunWorkerAsync();
                        CleanupWorker.RunWorkerAsync();

                        if (CurrentProject != null)
                        {
                            CurrentProject.timelapseTimer.Set(true);

                            CurrentProject.Program.CurrentState = ProgramSettings.State.Running;
                            CurrentProject.Program.TimeStarted = DateTime.Now;
                            CurrentProject.Program.CompletedStepCount = 0;
                        }

                        AppendLog("Slave Program running");

						AppOptions.mainOpts.DontAllowMultipleInstances = false;

						break;

					// Unlike Slave_Message, this and the other device slave modes don't set
					// CurrentState to Running. They switch on the device's master flag, start the
					// timer and reset the start time and step count.
					case MasterOptions.MasterSlaveModes.Slave_MX3:
						// disable mx3 active so the timelpase view works
						CurrentProject.Mx2DollySettings.Active = false;

						// turn on master for mx3
						if (AppOptions.debugOpts.IsEnabled("traceShutterSync"))
							QueueAppendLog("Turn on MX3 master");

						AppOptions.dollyOpts.MX3_IsMaster = true;

                        if (CurrentProject != null)
                            CurrentProject.timelapseTimer.Set(true);

                        CurrentProject.Program.TimeStarted = DateTime.Now;
                        CurrentProject.Program.CompletedStepCount = 0;

                        AppendLog("MX3 Slave Program running");
						break;

					case MasterOptions.MasterSlaveModes.Slave_TB3:
						// disable TB3 active so the timelpase view works
						CurrentProject.PanTiltSettings.Active = false;

						// turn on master for TB3
						if (AppOptions.debugOpts.IsEnabled("traceShutterSync"))
							QueueAppendLog("Turn on TB3 master");

						AppOptions.panTiltOpts.OpenTB3AsMaster = true;

                        if (CurrentProject != null)
                            CurrentProject.timelapseTimer.Set(true);

                        CurrentProject.Program.TimeStarted = DateTime.Now;
                        CurrentProject.Program.CompletedStepCount = 0;

                        AppendLog("TB3 Slave Program running");
						break;

					case MasterOptions.MasterSlaveModes.Slave_Phidget:
                        if (CurrentProject != null)
                            CurrentProject.timelapseTimer.Set(true);

                        CurrentProject.Program.TimeStarted = DateTime.Now;
                        CurrentProject.Program.CompletedStepCount = 0;

                        AppendLog("Phidget Slave Program running");
						break;

					// Autonomous, and any unlisted mode, stops the timer and clears both the MX3
					// and the TB3 master flags, whichever was on before.
					case MasterOptions.MasterSlaveModes.Autonomous:
					default:
                        if (CurrentProject != null)
                            CurrentProject.timelapseTimer.Set(false);

						//disable both flags
						AppOptions.panTiltOpts.OpenTB3AsMaster = false;
						AppOptions.dollyOpts.MX3_IsMaster = false;
						break;
				}

			}

			// Master_Message creates the same two named handles when they are missing, whether or
			// not the mode changed, so they stay available for the timer's syncing.
			if (newsettings.Master_Message == true)
			{
				//need these to enable normal syncing of timelapsetimer with event handlers
				if (ShutdownSignal == null)
					ShutdownSignal = new EventWaitHandle(false,EventResetMode.AutoReset,"GBTCaptureImage1");
				if (StartupSignal == null)
					StartupSignal = new EventWaitHandle(false,EventResetMode.AutoReset,"GBTBeginNewSession");
		
			}

			if (newsettings.Master_Message == true)
				AppOptions.mainOpts.DontAllowMultipleInstances = false;

			//record settings in case the make an exit with changes
			if (CurrentProject != null)
			{
				// These four fields are copied only when a project exists; appliedMasterSettings
				// below is updated in every case.
				CurrentProject.MasterSettings.MasterSlaveMode = newsettings.MasterSlaveMode;
				CurrentProject.MasterSettings.Master_Message = newsettings.Master_Message;
				CurrentProject.MasterSettings.Master_PhidgetMoco = newsettings.Master_PhidgetMoco;
				CurrentProject.MasterSettings.Master_PhidgetCapture = newsettings.Master_PhidgetCapture;
			}

			// hold this info around for compare even if theproject isn't initialized
			appliedMasterSettings.MasterSlaveMode = newsettings.MasterSlaveMode;
			appliedMasterSettings.Master_Message = newsettings.Master_Message;
			appliedMasterSettings.Master_PhidgetMoco = newsettings.Master_PhidgetMoco;
			appliedMasterSettings.Master_PhidgetCapture = newsettings.Master_PhidgetCapture;
			// The label shows the applied mode's name, which may be Autonomous when master/slave
			// is disabled even if another mode was requested.
			HistoryLabel.Text = MasterOptions.MasterSlaveModeName(appliedMasterSettings.MasterSlaveMode);

            
            this.InvokeControlUpdate("");
		}

        /// <summary>
        /// Prepares the window for an externally driven MX3 run. It stops live view when the option
        /// asks for it, resets the program's start time and step count, and enters Manual mode if
        /// the program isn't already running. It then replaces ScheduleState with a fresh
        /// SunTimeline on ExposureGraph, marked as running. StopMx3Master reads the Manual mode
        /// back to decide how much to undo.
        /// </summary>
        private void StartMx3Master(string exepath)
        {
            // disable start timers while timelapsing
			if (AppOptions.featureOpts.StopLiveViewForTimelapse)
                StopLiveView();

                CurrentProject.Program.TimeStarted = DateTime.Now;
                CurrentProject.Program.CompletedStepCount = 0;

            QueueAppendLog("MX3 Master start");

            CurrentProject.timeStarted = System.DateTime.Now;

                    if (CurrentProject.Program.CurrentState != ProgramSettings.State.Running)
                    {
                        CurrentProject.Mode = Project.ProjectMode.Manual;
                    }

                    // The graph kind is read from the old timeline before it is replaced, so the
                    // new one keeps the same graph selection.
                    SunTimeline.GraphDataKind settings = this.ScheduleState.GraphData;

                    this.ScheduleState = new SunTimeline(this.ExposureGraph);
                    this.ScheduleState.GraphData = settings;
                    if (this.ScheduleState != null)
                        this.ScheduleState.ProgramRunning = true;
                    ExposureGraph.Invalidate();

                    InvokeRefresh();
        }

        /// <summary>
        /// A run started in Manual mode only returns to Edit. Otherwise the program passes through
        /// Ending: image logs are saved unless disabled, the session log is written, the mode
        /// returns to Edit and Idle, and the worker is stopped. Finally the MX3 panel is asked to
        /// refresh its status.
        /// </summary>
        private void StopMx3Master(string exepath)
        {
            QueueAppendLog("MX3 Master stop");

			if (CurrentProject.Mode == Project.ProjectMode.Manual)
			{
				CurrentProject.Mode = Project.ProjectMode.Edit;
			}
			else
			{
				CurrentProject.Program.CurrentState = ProgramSettings.State.Ending;
           
                // A missing AppOptions counts as logs enabled, so the image logs are still saved.
                if (AppOptions == null || AppOptions.mainOpts.DontSaveImageLogs == false)
					this.LogHistory.SaveAllLogs(false);
           
                SaveSessionLog(CurrentProject.Capture.sessionFolderPathName);

                CurrentProject.Mode = Project.ProjectMode.Edit;
                CurrentProject.Program.CurrentState = ProgramSettings.State.Idle;

                StopWorker();

				// tell the mx3 panel to get refreshed status
				AppOptions.dollyOpts.MX3Refresh();
			}
            InvokeRefresh();
        }

        private void OnPlaceholderClick(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Ignored while a timelapse runs. Otherwise CleanupAutoCheck drives both whether the limit
        /// input is enabled and the project's manual-lens flag.
        /// </summary>
        private void OnManualLensToggled(object sender, System.EventArgs e)
        { 
            if (IsRunningTimelapse == false)
            {
                CleanupLimitInput.Enabled = CleanupAutoCheck.Checked;
                CurrentProject.UsingManualLens = CleanupAutoCheck.Checked;
            }
        }

		/// <summary>
		/// Same preparation as StartMx3Master, but for a TB3-driven run: live view stops when
		/// configured, the counters reset, Manual mode is set when idle, and a new running
		/// SunTimeline replaces the old one.
		/// </summary>
		private void StartTb3Master(string exepath)
		{
			// disable start timers while timelapsing
			if (AppOptions.featureOpts.StopLiveViewForTimelapse)
                StopLiveView();

            CurrentProject.Program.TimeStarted = DateTime.Now;
            CurrentProject.Program.CompletedStepCount = 0;

			QueueAppendLog("TB3 Master start");

			CurrentProject.timeStarted = System.DateTime.Now;
			if (CurrentProject.Program.CurrentState != ProgramSettings.State.Running)
			{
				CurrentProject.Mode = Project.ProjectMode.Manual;
			}

			// Captured before the replacement so the new timeline shows the same graph data kind.
			SunTimeline.GraphDataKind settings = this.ScheduleState.GraphData;

			this.ScheduleState = new SunTimeline(this.ExposureGraph);
			this.ScheduleState.GraphData = settings;
			if (this.ScheduleState != null)
				this.ScheduleState.ProgramRunning = true;
			ExposureGraph.Invalidate();

            InvokeRefresh();
		}

		/// <summary>
		/// Mirrors StopMx3Master, including the choice between a simple return from Manual to Edit
		/// and a full Ending sequence, but without an MX3 panel refresh afterwards.
		/// </summary>
		private void StopTb3Master(string exepath)
		{
			QueueAppendLog("TB3 Master stop");

			if (CurrentProject.Mode == Project.ProjectMode.Manual)
			{
				CurrentProject.Mode = Project.ProjectMode.Edit;
			}
			else
			{
				CurrentProject.Program.CurrentState = ProgramSettings.State.Ending;
                
                if (AppOptions == null || AppOptions.mainOpts.DontSaveImageLogs == false)
					this.LogHistory.SaveAllLogs(false);

                SaveSessionLog(CurrentProject.Capture.sessionFolderPathName);

				CurrentProject.Mode = Project.ProjectMode.Edit;
                CurrentProject.Program.CurrentState = ProgramSettings.State.Idle;

                StopWorker();
            }
            InvokeRefresh();
		}

        private void OnMovieDeInterleaveChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// On close, the session log is written first, and then the image logs are saved with true,
        /// where the stop methods pass false. Both are skipped when no project is loaded.
        /// </summary>
        private void OnFormCloseSaveLogs(object sender, System.EventArgs e)
        {
            if (CurrentProject != null)
            {
                SaveSessionLog(CurrentProject.Capture.sessionFolderPathName);
                
                if (AppOptions == null || AppOptions.mainOpts.DontSaveImageLogs == false)
                    this.LogHistory.SaveAllLogs(true);
            }
        }

        /// <summary>
        /// The ComponentParts container is disposed only on an explicit dispose and only when it
        /// exists; the base form is disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ComponentParts != null)
            {
                ComponentParts.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
