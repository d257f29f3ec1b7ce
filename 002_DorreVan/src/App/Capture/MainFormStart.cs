using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App.Events.Commands;
using App.Events.Core;
using AutoRamp;
using GBTimelapseEOS;
using TalmeVio;
using TordeVex;

namespace App.Capture
{
    /// <summary>
    /// The main window's start, its camera connection and the state of its controls.
    /// </summary>
    public partial class MainForm
    {
        #region "Fields the other parts use"
        private MasterSettings appliedMasterSettings = new MasterSettings();
        private bool IsShuttingDown, SkipUnsavedCheck, endedManually, mirrorErrorReported;
        private int firstSlotCount, secondSlotCount, minimumSlotCount;
        private bool firstSlotPending, secondSlotPending;
        private int previewImageCount, ftpImageCount, projectChangeCount;
        private readonly List<LogEntry> pendingNotifications = new List<LogEntry>();
        private string lastQueuedLine;
        private Label ImageInfoLine2Label;
        #endregion

        private const string SupportAddress = "support@options-schema.example";

        public MainForm()
        {
            InitializeComponent();
            // the designer's sample texts: these show nothing until a message or an image fills them
            FramesStatusLabel.Text = ReportLabel.Text = FrameCountLabel.Text = CardLabel.Text = "";
            ApertureLabel.Text = ImageInfoLine2Label.Text = IsoLabel.Text = FirmwareVersionLabel.Text = "";
            InitializeOptions();
            // the project folder, until a session log is saved elsewhere
            ProjectFilePath = AppOptions.mainOpts.DefaultProjectFolder;
            RefreshProVersionState(false);

            string name = Assembly.GetExecutingAssembly().GetName().Name;
            Text = name;
            CameraEntries = new ArrayList();
            CameraList = new ArrayList();
            LogHistory = new SessionHistory();
            RunnerState = new App.PanTiltUi.TimelapseRunner(OptionsFolderPath + @"\" + name + "_Service.txt");
            ShutterControl = new CameraShutter();
            ShortcutPlay = Keys.F5;
            ShortcutPause = Keys.F6;
            ShortcutStop = Keys.F7;
            ShortcutNextImage = Keys.F8;
            ShortcutCapture = Keys.F9;
            ShortcutExit = Keys.Control | Keys.Q;

            // the image canvases: the main image, live view and history over their panels with their histograms, the cameras' grids and plan graphs
            PreviewPanelOne = new ImageCanvas(LeftPanel, RightPanel);
            PreviewPanelTwo = new ImageCanvas(WhiteBalancePanel, IsoPanel);
            PreviewPanelOne.Paint += new PaintEventHandler(PaintImagePanel);
            PreviewPanelTwo.Paint += new PaintEventHandler(PaintLiveViewPanel);
            PreviewPanelThree = new ImageCanvas(BottomPanel, ShutterPanel);
            PreviewPanelThree.Paint += new PaintEventHandler(PaintImageHistogram);
            PreviewPanelFour = new ImageCanvas(ZoomPanel, FocusPanel);
            PreviewPanelFour.Paint += new PaintEventHandler(PaintLiveViewHistogram);
            PreviewPanelFive = new ImageCanvas(ReviewOptionsPanel, PlaybackTimelinePanel);
            PreviewPanelFive.Paint += new PaintEventHandler(PaintHistoryImage);
            ExposureGraph = new ImageCanvas(MonitorPanelLeft, MonitorPanelBottom);
            ExposureGraph.Paint += new PaintEventHandler(PaintPlan);
            HistogramGraph = new ImageCanvas(MonitorStatusPanel, MonitorPanelRight);
            HistogramGraph.Paint += new PaintEventHandler(PaintPlan);
            int cameras = Math.Max(1, AppOptions.mainOpts.MaximumNumberOfCameras);
            FirstPanelView = new PreviewGrid(cameras);
            SecondPanelView = new PreviewGrid(cameras);
            foreach (ImageCanvas canvas in FirstPanelView.panels)
                canvas.Paint += new PaintEventHandler(PaintThumbnails);
            foreach (ImageCanvas canvas in SecondPanelView.panels)
                canvas.Paint += new PaintEventHandler(PaintLiveView);
            ScheduleState = new SunTimeline(ExposureGraph);
            MonitorOffRadio.Checked = true;

            ProductCheck = new AutoRampIntervalPanel();
            ProductCheck.options = AppOptions;
            ReportTab.Controls.Add(ProductCheck.Panel);
            TrialCheck = new AutoRampSettingsPanel();
            TrialCheck.Options = AppOptions;
            TrialCheck.Host = ProductCheck;
            ViewTab.Controls.Add(TrialCheck.Panel);
            DollyPanel = new MX2DollySettingsPanel();
            DollyPanel.Opts = AppOptions;
            LicenseCheck = new PanTiltSettingsPanel();
            LicenseCheck.ParentForm = this;
            LicenseCheck.Opts = AppOptions;
            // Tools: the pan/tilt head's own dialogs
            // Pan/Tilt Settings' "Reset to defaults" closes it with Retry: the head gets the default settings
            EditMenu.DropDownItems.Add("Pan/Tilt Settings", null, delegate { using (var d = new App.PanTiltUi.PanTiltOptionsDialog { Options = AppOptions.panTiltOpts }) if (d.ShowDialog(this) == DialogResult.Retry) AppOptions.panTiltOpts.ApplyDefaultSetup(); });
            EditMenu.DropDownItems.Add("Aux Stepper", null, delegate { using (var d = new App.PanTiltUi.AuxStepperDialog { Options = AppOptions.panTiltOpts }) d.ShowDialog(this); });
            EditMenu.DropDownItems.Add("Cine Lens", null, delegate { using (var d = new App.PanTiltUi.CineLensDialog { Options = AppOptions.panTiltOpts }) d.ShowDialog(this); });
            DeviceRegistry = new b.DeviceManager();
            ProgressSink = new b.ProgressReporter();
            AppOptions.phidgetOpts.OnInputClosed = OnPhidgetInputClosed;
            AppOptions.panTiltOpts.OnTB3Capture = OnTB3Capture;
            // the TB3 times external bulbs: the controllers send it their bulbs, and its answers end them
            App.Events.Items.CameraController.AlternateExternalBulbCallback = AppOptions.panTiltOpts.SendBulbCommand;
            AppOptions.panTiltOpts.OnResponseReceived = OnPanTiltResponse;

            // the camera controller hands its results to the window's thread
            CreateHandle();
            CreateCameraController();

            if (AppOptions.mainOpts.LoadMostRecentProject && AppOptions.mainOpts.GetRecentProjectCount() > 0)
            {
                OpenProject(AppOptions.mainOpts.GetRecentProject(0));
                // the master/slave settings, the M/S label and the devices' panels, as a new project applies them
                ApplyMasterSettings(appliedMasterSettings);
            }
            else
                NewProject();
            ScanForCameras(false);
        }

        /// <summary>
        /// The camera controller for the options' camera group, with the window's callbacks.
        /// </summary>
        private void CreateCameraController()
        {
            if (AppOptions.mainOpts.ApiGroup == 0)
                AppOptions.mainOpts.ApiGroup = 2;
            SessionControl = new App.Events.Items.CameraController(this, AppOptions.mainOpts.ApiGroup);
            CameraHostSlot = SessionControl.Sdk;
            SessionControl.CameraListCallback = new App.Events.Items.CameraController.CameraListHandler(ReloadCameraList);
            SessionControl.ConnectCallback = new App.Events.Items.CameraController.ConnectHandler(OnCameraConnected);
            SessionControl.DisconnectCallback = new App.Events.Items.CameraController.CameraEventHandler(OnCameraUnlinked);
            SessionControl.ErrorCallback = new App.Events.Items.CameraController.ErrorHandler(OnCameraError);
        }

        #region camera connection

        /// <summary>
        /// A camera is connected: it joins the list, its events reach the window and it becomes the active one.
        /// </summary>
        private void OnCameraConnected(PropertyContext sdk, PropertyContext.CameraDescriptor info)
        {
            CameraSession camera = info.Session;
            CameraEntry entry = new CameraEntry(camera);
            CameraEntries.Add(entry);
            LinkEventHandlers(camera);
            camera.propertyChangedHandler = new App.Events.Items.CameraController.PropertyHandler(entry.RefreshControl);
            camera.Engaged = true;
            camera.ReadAllProperties();
            AppendLog(string.Format("{0} connected", camera.GetName()));
            SetStatusTextSafe(string.Format("{0} connected", camera.GetName()));
            ActivateCameraEntry(entry);
            RebuildCameraList();
            RefreshControls();
        }

        private void OnCameraUnlinked(CameraSession camera)
        {
            UnlinkEventHandlers(camera);
            QueueNotification(CurrentProject.Notify.OnCameraShutdown, string.Format("{0} shut down", camera.GetName()), null);
            CameraEntry entry = FindEntryFor(camera);
            if (entry != null)
            {
                if (entry == ActiveCameraEntry)
                {
                    UnbindCameraEvents();
                    ActiveCameraEntry = null;
                }
                CameraEntries.Remove(entry);
            }
            if (ActiveCameraEntry == null && CameraEntries.Count > 0)
                ActivateCameraEntry((CameraEntry)CameraEntries[0]);
            RebuildCameraList();
            RefreshControls();
            OnCameraDisconnected(camera);
        }

        private void OnCameraError(CameraSession camera, string message, string details, Exception exception)
        {
            QueueAppendLog(string.Format("{0} {1} {2}", camera != null ? camera.GetName() : "", message, details));
            SetStatusTextSafe(message);
            QueueNotification(CurrentProject.Notify.OnCameraError, string.Format("{0} error {1}", camera != null ? camera.GetName() : "", message), null);
        }

        private void LinkEventHandlers(CameraSession camera)
        {
            camera.OnJobStatusChanged += OnJobStatusChanged;
            camera.OnShutdownTimerUpdate += OnShutdownTimerUpdated;
            camera.OnBulbEvent += OnBulbStateChanged;
            camera.OnAfResult += OnAfResultChanged;
            camera.OnObjectEvent += OnComponentEvent;
            camera.OnNewItemCreated += OnNewItemCreated;
            camera.OnProgressMade += OnProgressValueChanged;
            camera.OnLiveViewEvent += OnLiveViewChanged;
            camera.OnNewEvfImage += OnNewLiveViewImage;
            camera.shutterController.BulbErrorCallback = new App.Events.Items.CameraController.ErrorHandler(OnCameraError);
        }

        private void UnlinkEventHandlers(CameraSession camera)
        {
            camera.propertyChangedHandler = null;
            camera.OnJobStatusChanged -= OnJobStatusChanged;
            camera.OnShutdownTimerUpdate -= OnShutdownTimerUpdated;
            camera.OnBulbEvent -= OnBulbStateChanged;
            camera.OnAfResult -= OnAfResultChanged;
            camera.OnObjectEvent -= OnComponentEvent;
            camera.OnNewItemCreated -= OnNewItemCreated;
            camera.OnProgressMade -= OnProgressValueChanged;
            camera.OnLiveViewEvent -= OnLiveViewChanged;
            camera.OnNewEvfImage -= OnNewLiveViewImage;
            camera.shutterController.BulbErrorCallback = null;
        }

        /// <summary>
        /// No camera event or controller callback reaches the window any more.
        /// </summary>
        private void UnlinkEventHandlers()
        {
            foreach (CameraEntry entry in CameraEntries)
                UnlinkEventHandlers(entry.Camera);
            SessionControl.CameraListCallback = null;
            SessionControl.ConnectCallback = null;
            SessionControl.DisconnectCallback = null;
            SessionControl.ErrorCallback = null;
        }

        private void DisconnectCamera(CameraSession camera)
        {
            if (camera != null && camera.IsConnected())
            {
                AppendLog(string.Format("Disconnecting {0}", camera.GetName()));
                SessionControl.DisconnectCamera(camera);
                // disconnected once this returns, as DisconnectAllCameras' loop expects
                while (camera.IsConnected())
                    System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Reads all of the camera's settings again.
        /// </summary>
        private void CloseCamera(CameraSession camera)
        {
            SetStatusTextSafe(string.Format("Refreshing {0}", camera.GetName()));
            camera.ReadAllProperties();
        }

        /// <summary>
        /// Engages the camera: it takes part in test shots and timelapses again.
        /// </summary>
        private void ReleaseShutter(CameraSession camera)
        {
            AppendLog(string.Format("{0} engaged", camera.GetName()));
            camera.SetEngaged(true);
            QueueNotification(CurrentProject.Notify.OnCameraEngage, string.Format("{0} engaged", camera.GetName()), null);
            RebuildCameraList();
            RefreshControls();
        }

        private void ActivateCameraEntry(CameraEntry entry)
        {
            UnbindCameraEvents();
            ActiveCameraEntry = entry;
            BindCameraEvents();
            TrialCheck.Camera = entry.Camera;
            TrialCheck.Shutter = entry.Camera.shutter;
            SelectCameraEntry(entry.Camera);
            RemainingStatusLabel.Text = entry.Camera.GetName();
            SetFifthText(entry.Camera.DiskStatusText);
            SetSixthText(entry.Camera.ErrorStatusText);
            SetEighthText(entry.Camera.JobStatusText);
            RefreshControls();
        }

        private void AddControlsToPanel(List<Control> controls, FlowLayoutPanel panel)
        {
            foreach (Control control in controls)
                panel.Controls.Add(control);
        }

        private void RemoveControlsFromPanel(List<Control> controls, FlowLayoutPanel panel)
        {
            foreach (Control control in controls)
                panel.Controls.Remove(control);
        }

        private void AddUserControl(UserControl control)
        {
            StatusFlowPanel.Controls.Add(control);
        }

        private void ProcessUpdateRequest(string request)
        {
            RefreshControls();
        }

        private void OnCameraProfileClick(object sender, EventArgs e)
        {
            if (ActiveCameraEntry == null)
                return;
            CameraModel model = ActiveCameraEntry.Camera.cameraModel;
            App.PanTiltUi.CameraProfileDialog dialog = new App.PanTiltUi.CameraProfileDialog();
            dialog.CameraProfile = model.modelProfile;
            dialog.ShowCamera(ActiveCameraEntry.Camera);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                model.modelProfile = dialog.CameraProfile;
                model.SaveCameraProfile();
            }
            dialog.ReleaseStateTags();
        }

        /// <summary>
        /// Chooses the camera group; a new group closes the project, connects through that group's SDK and opens it again.
        /// </summary>
        private void OnCameraGroupClick(object sender, EventArgs e)
        {
            int group = AppOptions.mainOpts.ApiGroup;
            string path = CurrentProject.PathName;
            int connected = ConnectedCameraCount;
            ShowApiGroupDialog(false);
            if (AppOptions.mainOpts.ApiGroup != group && ConfirmCloseProject(CurrentProject.changed, false) != DialogResult.Cancel)
            {
                DisconnectAllCameras();
                SessionControl.Shutdown();
                CreateCameraController();
                if (!string.IsNullOrEmpty(path))
                    OpenProject(path);
                else
                    NewProject();
                // a disconnected camera is scanned for again once it is gone (OnCameraDisconnected)
                if (connected == 0)
                    ScanForCameras(true);
            }
        }

        /// <summary>
        /// Saves the project to its file, asking for one when it has none.
        /// </summary>
        private void SaveProject(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                SaveProjectDialog.FileName = CurrentProject.FileName;
                SaveProjectDialog.DefaultExt = ".xml";
                SaveProjectDialog.Filter = "Project files (*.xml)|*.xml|All files (*.*)|*.*";
                if (SaveProjectDialog.ShowDialog(this) != DialogResult.OK)
                    return;
                path = SaveProjectDialog.FileName;
            }
            Project.Save(CurrentProject, path, true);
            AppOptions.mainOpts.AddRecentProject(path);
            QueueAppendLog(string.Format("Saved project {0}", path));
            UpdateStatusDisplay();
        }
        #endregion

        #region controls and status

        /// <summary>
        /// Enables the camera controls for the connected cameras, then the timelapse controls.
        /// </summary>
        private void RefreshControls()
        {
            bool hasCamera = ActiveCameraEntry != null && ActiveCameraEntry.Camera.IsConnected();
            bool engaged = hasCamera && ActiveCameraEntry.Camera.IsEngaged();
            bool idle = CurrentProject == null || CurrentProject.Mode == Project.ProjectMode.Edit;

            RefreshButton.Enabled = CameraSelector.Items.Count > 0 && idle;
            StartButton.Enabled = hasCamera && idle;
            PauseButton.Enabled = hasCamera;
            LoadSettingsButton.Enabled = hasCamera && !engaged;
            SaveSettingsButton.Enabled = engaged;
            CloseButton.Enabled = engaged;
            ReconnectButton.Enabled = engaged;
            StopButton.Enabled = engaged;
            CameraStatusList.Enabled = ConnectedCameraCount > 1;
            LogTab.Enabled = hasCamera;
            LicenseTab.Enabled = hasCamera;
            RemainingStatusLabel.Text = hasCamera ? ActiveCameraEntry.Camera.GetName() : "No camera";
            UpdateControls();
        }

        /// <summary>
        /// Enables the timelapse controls for the project's mode and program state.
        /// </summary>
        private void UpdateControls()
        {
            bool hasCamera = ActiveCameraEntry != null && ActiveCameraEntry.Camera.IsConnected() && ActiveCameraEntry.Camera.IsEngaged();
            Project.ProjectMode mode = CurrentProject == null ? Project.ProjectMode.Edit : CurrentProject.Mode;
            bool paused = mode == Project.ProjectMode.Program && CurrentProject.Program.CurrentState == ProgramSettings.State.Paused;

            ConnectButton.Enabled = mode == Project.ProjectMode.Edit;
            BrowseButton.Enabled = hasCamera && mode == Project.ProjectMode.Edit;
            ApplyButton.Enabled = mode == Project.ProjectMode.Manual;
            ScriptClearButton.Enabled = hasCamera && mode == Project.ProjectMode.Edit;
            ScriptLoadButton.Enabled = mode == Project.ProjectMode.Program && !paused;
            DefaultSettingsButton.Enabled = paused;
            ScriptSaveButton.Enabled = mode == Project.ProjectMode.Program;
            // the LiveView tab: Start while the active camera's live view is off, its other controls while it is on
            bool live = ActiveCameraEntry != null && ActiveCameraEntry.Camera.liveView.Running;
            ResetIsoButton.Enabled = !live;
            ResetApertureButton.Enabled = live;
            MirrorLockCheck.Enabled = live;
            BatteryGroupBox.Enabled = live;
            BulbCheck.Enabled = live;
            BulbGroupBox.Enabled = live;
            UpdateStatusDisplay();
        }

        /// <summary>
        /// Shows the project and what it is doing in the title and the status bar.
        /// </summary>
        private void UpdateStatusDisplay()
        {
            string name = Assembly.GetExecutingAssembly().GetName().Name;
            if (CurrentProject == null)
            {
                Text = name;
                return;
            }
            Text = string.Format("{0} - {1}{2}", name, CurrentProject.FileName, CurrentProject.changed ? " *" : "");
            string state = CurrentProject.Mode.ToString();
            if (CurrentProject.Mode == Project.ProjectMode.Program)
                state = string.Format("Program {0}, {1} steps", CurrentProject.Program.CurrentState, CurrentProject.Program.CompletedStepCount);
            ProgressStatusLabel.Text = state;
        }

        /// <summary>
        /// Shows the project's settings in the window.
        /// </summary>
        private void UpdateProjectControls()
        {
            UpdateTimerDisplay();
            ProductCheck.Project = CurrentProject;
            TrialCheck.Project = CurrentProject;
            LicenseCheck.Project = CurrentProject;
            DollyPanel.Project = CurrentProject;
            CurrentProject.timelapseTimer.Tick -= new EventHandler(OnTimelapseStep);
            CurrentProject.timelapseTimer.Tick += new EventHandler(OnTimelapseStep);
            CurrentProject.Capture.OnBeginNewSession = new CaptureSettings.SimpleDelegate(BeginNewSession);
            CurrentProject.Capture.OnBeginNewSessionRequested = new CaptureSettings.SimpleDelegate(CreateSessionFolder);
            CleanupAutoCheck.Checked = CurrentProject.UsingManualLens;
            UpdatePlanControls();
            RefreshControls();
        }

        /// <summary>
        /// Brings the options' switches into the classes that read them.
        /// </summary>
        private void UpdateProgramOptionMembers()
        {
            Project.MaxiumNumberOfConnections = AppOptions.mainOpts.MaximumNumberOfCameras;
            PropertyContext.UseHighPriority = AppOptions.mainOpts.UseControllerHighestPriority;
            RuntimeFlags.RunAEModeProgram = AppOptions.autorampOpts.RunAEModeProgram;
            RuntimeFlags.SetAEModeRegistry = AppOptions.autorampOpts.SetAEModeRegistry;
        }

        /// <summary>
        /// Whether the interval has changed from the plan's: the plan's script output can then be made again.
        /// </summary>
        private bool IntervalhasChanged()
        {
            return CurrentProject != null && CurrentProject.timelapseTimer.GetInterval() != CurrentProject.Capture.timelapseInterval;
        }

        /// <summary>
        /// Shows the panels of the motion devices for the applied master/slave mode.
        /// </summary>
        private void UpdateDevicesPanel()
        {
            UpdateControlPanels("devices");
        }

        /// <summary>
        /// History tab: the images fill the tab, with the histogram on the right and the image info below when shown.
        /// </summary>
        private void LayoutHistoryPanels(object sender, LayoutEventArgs e)
        {
            int colWidth = LoopCheck.Checked ? PlaybackControlsPanel.Width : 0;
            int rowHeight = ReverseCheck.Checked ? PlaybackPanel.Height : 0;
            PlaybackControlsPanel.Visible = LoopCheck.Checked;
            PlaybackControlsPanel.Location = new System.Drawing.Point(ReviewPanel.Width - PlaybackControlsPanel.Width, 0);
            PlaybackPanel.Visible = ReverseCheck.Checked;
            PlaybackPanel.Location = new System.Drawing.Point(0, ReviewPanel.Height - PlaybackPanel.Height);
            PlaybackPanel.Width = ReviewPanel.Width - colWidth;
            PlaybackTimelinePanel.Size = new System.Drawing.Size(ReviewPanel.Width - colWidth, ReviewPanel.Height - rowHeight);
            ReviewOptionsPanel.Size = new System.Drawing.Size(PlaybackTimelinePanel.Width - 6, PlaybackTimelinePanel.Height - 25);
            if (PreviewPanelFive != null)
                PreviewPanelFive.Size = ReviewOptionsPanel.Size;
        }

        /// <summary>
        /// AutoRamp Plan tab: the plan graph fills the tab above its controls, with the plan's points on the right and its info below.
        /// </summary>
        private void LayoutProgramPanels(object sender, LayoutEventArgs e)
        {
            int height = MonitorPanelTop.Height - MonitorPanelSide.Height;
            MonitorPanelRight.Location = new System.Drawing.Point(MonitorPanelTop.Width - MonitorPanelRight.Width, 0);
            MonitorPanelRight.Height = height;
            MonitorPanelBottom.Size = new System.Drawing.Size(MonitorPanelRight.Left - 8, height - MonitorPanelCenter.Height - 8);
            MonitorPanelCenter.Location = new System.Drawing.Point(0, MonitorPanelBottom.Bottom + 4);
            MonitorPanelCenter.Width = MonitorPanelBottom.Width;
        }

        /// <summary>
        /// History tab: steps through the images while playing, keeps to the newest while monitoring.
        /// </summary>
        private void OnPlaybackTick(object sender, EventArgs e)
        {
            if (IsConnecting)
                TimelineTrackBar.Value = TimelineTrackBar.Value < TimelineTrackBar.Maximum ? TimelineTrackBar.Value + 1 : TimelineTrackBar.Minimum;
            else if (IsCapturing)
                TimelineTrackBar.Value = TimelineTrackBar.Maximum;
        }

        private void OnClockTick(object sender, EventArgs e)
        {
            StatusLabel.Text = DateTime.Now.ToLongTimeString();
            // the program's check waits while a camera's pictures are coming in: its end saves the logs with the last one
            bool capturing = false;
            foreach (CameraEntry entry in CameraEntries)
                capturing |= entry.Camera.IsCapturing();
            if (programCheckQueued && !capturing)
            {
                programCheckQueued = false;
                CheckProgramState();
            }
            StatusCodes.TimelapseStatus.UpdateStatus();
            SendPendingNotifications();
        }

        /// <summary>
        /// Hotkeys press the buttons they stand for, when those are enabled.
        /// </summary>
        private void OnFormKeyDown(object sender, KeyEventArgs e)
        {
            if (!AppOptions.mainOpts.CheckForHotkeys)
                return;
            Keys key = e.KeyData;
            if (key == ShortcutPlay)
                BrowseButton.PerformClick();
            else if (key == ShortcutPause)
                ScriptLoadButton.PerformClick();
            else if (key == ShortcutStop)
                ApplyButton.PerformClick();
            else if (key == ShortcutCapture)
                CloseButton.PerformClick();
            else if (key == ShortcutNextImage)
                SelectAdjacentCamera(true);
            else if (key == ShortcutExit)
                Close();
            else
                return;
            e.Handled = true;
        }

        private void OnExitClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OnAboutClick(object sender, EventArgs e)
        {
            AssemblyName assembly = Assembly.GetExecutingAssembly().GetName();
            MessageBox.Show(string.Format("{0} {1}\r\nTimelapses with Canon EOS cameras\r\n{2}", assembly.Name, assembly.Version,
                ProVersionEnabled ? "Pro version" : "Standard version"), "About " + assembly.Name);
        }

        private void OnVisitWebsiteClick(object sender, EventArgs e)
        {
            OpenLink(WebsiteUrl);
        }

        private void OnContactSupportClick(object sender, EventArgs e)
        {
            OpenLink("mailto:" + SupportAddress);
        }

        private void OpenLink(string link)
        {
            try
            {
                Process.Start(link);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Can't open {0}: {1}", link, ex.Message), "Link");
            }
        }

        private void OnProductLicenseClick(object sender, EventArgs e)
        {
            MessageBox.Show(ProductActivation.IsActive() ? "The product licence is active" : "This copy has no product licence: the Pro features are off",
                "Product License");
        }

        private void OnTrialLicenseClick(object sender, EventArgs e)
        {
            MessageBox.Show(TrialActivation.IsActive() ? "The trial licence is active" : "No trial licence is active: the Pro features are off",
                "Trial License");
        }
        #endregion
    }
}
