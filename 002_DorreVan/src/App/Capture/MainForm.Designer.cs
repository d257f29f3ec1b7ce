using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Capture
{
    public partial class MainForm : Form
    {
        private void InitializeComponent()
        {
            this.ComponentParts = (System.ComponentModel.IContainer)new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.CameraSelector = new ComboBox();
            this.ConnectButton = new Button();
            this.CameraGroupBox = new GroupBox();
            this.SecondaryStatusStrip = new StatusStrip();
            this.SpeedStatusLabel = new ToolStripStatusLabel();
            this.ExportStatusLabel = new ToolStripStatusLabel();
            this.ErrorStatusLabel = new ToolStripStatusLabel();
            this.DiskStatusLabel = new ToolStripStatusLabel();
            this.SecondaryTabs = new TabControl();
            this.CameraTab = new TabPage();
            this.ExportPanel = new Panel();
            this.TopPanel = new Panel();
            this.FrameCountLabel = new Label();
            this.ReportLabel = new Label();
            this.FirmwareVersionLabel = new Label();
            this.IsoLabel = new Label();
            this.ImageInfoLine2Label = new Label();
            this.ApertureLabel = new Label();
            this.ShutterPanel = new Panel();
            this.CardLabel = new Label();
            this.BottomPanel = new Panel();
            this.RightPanel = new Panel();
            this.ShutterLabel = new Label();
            this.LeftPanel = new Panel();
            this.ApertureSettingsPanel = new Panel();
            this.ShowOverlayCheck = new CheckBox();
            this.ShowGridCheck = new CheckBox();
            this.PreviousFrameButton = new Button();
            this.ExportCheck = new CheckBox();
            this.ElapsedLabel = new Label();
            this.ShowPreviewCheck = new CheckBox();
            this.AutoFocusCheck = new CheckBox();
            this.IsoTab = new TabPage();
            this.ExportPreviewPanel = new Panel();
            this.ExportOptionsPanel = new Panel();
            this.MemoryGroupBox = new GroupBox();
            this.BurstRadio = new RadioButton();
            this.SingleShotRadio = new RadioButton();
            this.FirmwareGroupBox = new GroupBox();
            this.FirmwareLabel = new Label();
            this.ResetIsoButton = new Button();
            this.ResetApertureButton = new Button();
            this.MirrorLockCheck = new CheckBox();
            this.ApertureValueInput = new NumericUpDown();
            this.BulbGroupBox = new GroupBox();
            this.ResetWhiteBalanceButton = new Button();
            this.ResetDriveButton = new Button();
            this.ResetModeButton = new Button();
            this.ResetZoomButton = new Button();
            this.ResetFocusButton = new Button();
            this.ResetShutterButton = new Button();
            this.IsoValueInput = new NumericUpDown();
            this.AutoIsoCheck = new CheckBox();
            this.BatteryGroupBox = new GroupBox();
            this.BulbCheck = new CheckBox();
            this.IsoPanel = new Panel();
            this.DriveLabel = new Label();
            this.WhiteBalancePanel = new Panel();
            this.ModePanel = new Panel();
            this.ModeLabel = new Label();
            this.BatteryLabel = new Label();
            this.TemperatureLabel = new Label();
            this.FocusPanel = new Panel();
            this.MemoryLabel = new Label();
            this.ZoomPanel = new Panel();
            this.DrivePanel = new Panel();
            this.NextFrameButton = new Button();
            this.OverwriteCheck = new CheckBox();
            this.GainLabel = new Label();
            this.LockFocusCheck = new CheckBox();
            this.LockExposureCheck = new CheckBox();
            this.AdvancedTab = new TabPage();
            this.ReviewPreviewPanel = new Panel();
            this.LastFrameButton = new Button();
            this.ShowFocusCheck = new CheckBox();
            this.FirstFrameButton = new Button();
            this.ExitButton = new Button();
            this.PlayButton = new Button();
            this.AutoPlayCheck = new CheckBox();
            this.FrameStepRadio = new RadioButton();
            this.TimelineTrackBar = new TrackBar();
            this.LoopCheck = new CheckBox();
            this.ReverseCheck = new CheckBox();
            this.ReviewOnRadio = new RadioButton();
            this.ReviewOffRadio = new RadioButton();
            this.ReviewPanel = new Panel();
            this.PlaybackPanel = new Panel();
            this.PlaybackLabel = new Label();
            this.PlaybackControlsPanel = new Panel();
            this.PlaybackSpeedLabel = new Label();
            this.PlaybackSeekPanel = new Panel();
            this.PlaybackTimelinePanel = new Panel();
            this.TimelineLabel = new Label();
            this.ReviewOptionsPanel = new Panel();
            this.ScriptTab = new TabPage();
            this.PreviousButton = new Button();
            this.NextButton = new Button();
            this.LogTextBox = new TextBox();
            this.LogTab = new TabPage();
            this.ScriptDeleteButton = new Button();
            this.DetailsTextBox = new TextBox();
            this.LicenseTab = new TabPage();
            this.CleanupRunButton = new Button();
            this.StartAllButton = new Button();
            this.StopAllButton = new Button();
            this.ScriptEditButton = new Button();
            this.CheckFirmwareButton = new Button();
            this.UpdateFirmwareButton = new Button();
            this.NotesTextBox = new TextBox();
            this.ExposureTab = new TabPage();
            this.MonitorPanelTop = new Panel();
            this.MonitorPanelRight = new Panel();
            this.MonitorStatusPanel = new Panel();
            this.MonitorTempLabel = new Label();
            this.MonitorPanelCenter = new Panel();
            this.MonitorCountLabel = new Label();
            this.MonitorHumidityLabel = new Label();
            this.MonitorPressureLabel = new Label();
            this.MonitorPanelSide = new Panel();
            this.MonitorAlertGroupBox = new GroupBox();
            this.CleanupLabel = new Label();
            this.CleanupDaysInput = new NumericUpDown();
            this.CleanupDaysLabel = new Label();
            this.CleanupCountInput = new NumericUpDown();
            this.MonitorOpenLogButton = new Button();
            this.MonitorSaveLogButton = new Button();
            this.MonitorLogSizeLabel = new Label();
            this.MonitorLogSizeInput = new NumericUpDown();
            this.MonitorThresholdLabel = new Label();
            this.MonitorThresholdInput = new NumericUpDown();
            this.MonitorLightLabel = new Label();
            this.MonitorIntervalInput = new NumericUpDown();
            this.MonitorLogGroupBox = new GroupBox();
            this.MonitorLogLabel = new Label();
            this.MonitorLogCountInput = new NumericUpDown();
            this.MonitorClearLogButton = new Button();
            this.MonitorAlertCheck = new CheckBox();
            this.MonitorResetButton = new Button();
            this.MonitorGroupBox = new GroupBox();
            this.HistoryOffRadio = new RadioButton();
            this.HistoryOnRadio = new RadioButton();
            this.MonitorLogOnRadio = new RadioButton();
            this.MonitorOnRadio = new RadioButton();
            this.MonitorOffRadio = new RadioButton();
            this.MonitorAutoRadio = new RadioButton();
            this.MonitorPanelBottom = new Panel();
            this.MonitorAlertLabel = new Label();
            this.MonitorWarningLabel = new Label();
            this.MonitorNoteLabel = new Label();
            this.MonitorLabel = new Label();
            this.MonitorPanelLeft = new Panel();
            this.RefreshButton = new Button();
            this.StartButton = new Button();
            this.StopButton = new Button();
            this.PauseButton = new Button();
            this.CloseButton = new Button();
            this.ReconnectButton = new Button();
            this.ScheduleGroupBox = new GroupBox();
            this.MainTabs = new TabControl();
            this.CaptureTab = new TabPage();
            this.CleanupLimitInput = new NumericUpDown();
            this.CleanupAutoCheck = new CheckBox();
            this.ReportPrintButton = new Button();
            this.ReportSaveButton = new Button();
            this.StatusFlowPanel = new FlowLayoutPanel();
            this.SetupTab = new TabPage();
            this.ExposureFlowPanel = new FlowLayoutPanel();
            this.ViewTab = new TabPage();
            this.MonitorLogCheck = new CheckBox();
            this.ShowHistogramCheck = new CheckBox();
            this.ReportTab = new TabPage();
            this.MonitorTab = new TabPage();
            this.MonitorEnabledCheck = new CheckBox();
            this.HistoryTab = new TabPage();
            this.HistoryEnabledCheck = new CheckBox();
            this.CameraStatusList = new ComboBox();
            this.MainMenu = new MenuStrip();
            this.FileMenu = new ToolStripMenuItem();
            this.NewProjectMenuItem = new ToolStripMenuItem();
            this.OpenProjectMenuItem = new ToolStripMenuItem();
            this.SaveProjectMenuItem = new ToolStripMenuItem();
            this.FileMenuSeparator = new ToolStripSeparator();
            this.SaveAsMenuItem = new ToolStripMenuItem();
            this.ExitMenuItem = new ToolStripMenuItem();
            this.ToolsSeparator = new ToolStripSeparator();
            this.AboutMenuItem = new ToolStripMenuItem();
            this.HelpSeparator = new ToolStripSeparator();
            this.ExportMenuItem = new ToolStripMenuItem();
            this.ExportSeparator = new ToolStripSeparator();
            this.UpdateMenuItem = new ToolStripMenuItem();
            this.TrayShowItem = new ToolStripMenuItem();
            this.TrayExitItem = new ToolStripMenuItem();
            this.ToolsExportMenuItem = new ToolStripMenuItem();
            this.EditMenu = new ToolStripMenuItem();
            this.ViewMenu = new ToolStripMenuItem();
            this.ViewZoomMenuItem = new ToolStripMenuItem();
            this.ViewFullMenuItem = new ToolStripMenuItem();
            this.MonitorMenuItem = new ToolStripMenuItem();
            this.MonitorHelpMenuItem = new ToolStripMenuItem();
            this.CleanupMenuItem = new ToolStripMenuItem();
            this.ToolsMenu = new ToolStripMenuItem();
            this.ViewExportMenuItem = new ToolStripMenuItem();
            this.HelpMenu = new ToolStripMenuItem();
            this.ViewSeparator = new ToolStripSeparator();
            this.HelpAboutMenuItem = new ToolStripMenuItem();
            this.HelpSupportMenuItem = new ToolStripMenuItem();
            this.HelpSeparatorTwo = new ToolStripSeparator();
            this.OptionsMenuItem = new ToolStripMenuItem();
            this.SaveProjectDialog = new SaveFileDialog();
            this.OpenProjectDialog = new OpenFileDialog();
            this.BrowseButton = new Button();
            this.IntervalInput = new NumericUpDown();
            this.ApplyButton = new Button();
            this.BottomStatusStrip = new StatusStrip();
            this.ProgressBar = new ToolStripProgressBar();
            this.StatusLabel = new ToolStripStatusLabel();
            this.CameraDropDown = new ToolStripDropDownButton();
            this.CameraDropDownItem = new ToolStripMenuItem();
            this.RemainingStatusLabel = new ToolStripStatusLabel();
            this.ClockStatusLabel = new ToolStripStatusLabel();
            this.ProgressStatusLabel = new ToolStripStatusLabel();
            this.FramesStatusLabel = new ToolStripStatusLabel();
            this.CameraStatusLabel = new ToolStripStatusLabel();
            this.RefreshTimer = new Timer(this.ComponentParts);
            this.TrayContextMenu = new ContextMenuStrip(this.ComponentParts);
            this.LicenseGroupBox = new GroupBox();
            this.OptionsTabs = new TabControl();
            this.ExposureOptionsTab = new TabPage();
            this.AdvancedLeftPanel = new Panel();
            this.ScriptGroupBox = new GroupBox();
            this.ReportAutoCheck = new CheckBox();
            this.ScriptLoopRadio = new RadioButton();
            this.ExposureValueLabel = new Label();
            this.ExposureValueInput = new NumericUpDown();
            this.BulbModeRadio = new RadioButton();
            this.ManualModeRadio = new RadioButton();
            this.AutoModeRadio = new RadioButton();
            this.ScriptOnceRadio = new RadioButton();
            this.ScriptStepLabel = new Label();
            this.ScriptStepInput = new NumericUpDown();
            this.ScriptRandomRadio = new RadioButton();
            this.ScriptCountLabel = new Label();
            this.ScriptCountInput = new NumericUpDown();
            this.ScriptOnRadio = new RadioButton();
            this.ScriptOffRadio = new RadioButton();
            this.ScriptRunButton = new Button();
            this.ExposureLabel = new Label();
            this.ScriptNameLabel = new Label();
            this.ScriptOutputLabel = new Label();
            this.TrialOptionsTab = new TabPage();
            this.AdvancedRightPanel = new Panel();
            this.HistoryClearButton = new Button();
            this.HistoryLabel = new Label();
            this.IntervalLabel = new Label();
            this.ScriptSettingsGroupBox = new GroupBox();
            this.DefaultSettingsButton = new Button();
            this.ScriptLoadButton = new Button();
            this.ScriptSaveButton = new Button();
            this.ScriptClearButton = new Button();
            this.ScriptPreviewGroupBox = new GroupBox();
            this.ScriptOutputGroupBox = new GroupBox();
            this.CountLabel = new Label();
            this.DurationLabel = new Label();
            this.StartTimeLabel = new Label();
            this.EndTimeLabel = new Label();
            this.DelayInput = new NumericUpDown();
            this.CountInput = new NumericUpDown();
            this.ConnectionOptionsTab = new TabPage();
            this.AdvancedTopPanel = new Panel();
            this.SaveSettingsButton = new Button();
            this.LoadSettingsButton = new Button();
            this.GeneralOptionsTab = new TabPage();
            this.AdvancedBottomPanel = new Panel();
            this.OuterSplitter = new SplitContainer();
            this.InnerSplitter = new SplitContainer();
            this.HelpToolTip = new ToolTip(this.ComponentParts);
            this.PlaybackTimer = new Timer(this.ComponentParts);
            this.ExportWorker = new System.ComponentModel.BackgroundWorker();
            this.MonitorWorker = new System.ComponentModel.BackgroundWorker();
            this.HistoryWorker = new System.ComponentModel.BackgroundWorker();
            this.CleanupWorker = new System.ComponentModel.BackgroundWorker();
            this.CameraGroupBox.SuspendLayout();
            this.SecondaryStatusStrip.SuspendLayout();
            this.SecondaryTabs.SuspendLayout();
            this.CameraTab.SuspendLayout();
            this.ExportPanel.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.ShutterPanel.SuspendLayout();
            this.RightPanel.SuspendLayout();
            this.ApertureSettingsPanel.SuspendLayout();
            this.IsoTab.SuspendLayout();
            this.ExportPreviewPanel.SuspendLayout();
            this.ExportOptionsPanel.SuspendLayout();
            this.MemoryGroupBox.SuspendLayout();
            this.FirmwareGroupBox.SuspendLayout();
            this.ApertureValueInput.BeginInit();
            this.BulbGroupBox.SuspendLayout();
            this.IsoValueInput.BeginInit();
            this.BatteryGroupBox.SuspendLayout();
            this.IsoPanel.SuspendLayout();
            this.ModePanel.SuspendLayout();
            this.FocusPanel.SuspendLayout();
            this.DrivePanel.SuspendLayout();
            this.AdvancedTab.SuspendLayout();
            this.ReviewPreviewPanel.SuspendLayout();
            this.TimelineTrackBar.BeginInit();
            this.ReviewPanel.SuspendLayout();
            this.PlaybackPanel.SuspendLayout();
            this.PlaybackControlsPanel.SuspendLayout();
            this.PlaybackTimelinePanel.SuspendLayout();
            this.ScriptTab.SuspendLayout();
            this.LogTab.SuspendLayout();
            this.LicenseTab.SuspendLayout();
            this.ExposureTab.SuspendLayout();
            this.MonitorPanelTop.SuspendLayout();
            this.MonitorPanelRight.SuspendLayout();
            this.MonitorPanelCenter.SuspendLayout();
            this.MonitorPanelSide.SuspendLayout();
            this.MonitorAlertGroupBox.SuspendLayout();
            this.CleanupDaysInput.BeginInit();
            this.CleanupCountInput.BeginInit();
            this.MonitorLogSizeInput.BeginInit();
            this.MonitorThresholdInput.BeginInit();
            this.MonitorIntervalInput.BeginInit();
            this.MonitorLogGroupBox.SuspendLayout();
            this.MonitorLogCountInput.BeginInit();
            this.MonitorGroupBox.SuspendLayout();
            this.MonitorPanelBottom.SuspendLayout();
            this.ScheduleGroupBox.SuspendLayout();
            this.MainTabs.SuspendLayout();
            this.CaptureTab.SuspendLayout();
            this.CleanupLimitInput.BeginInit();
            this.SetupTab.SuspendLayout();
            this.ViewTab.SuspendLayout();
            this.MonitorTab.SuspendLayout();
            this.HistoryTab.SuspendLayout();
            this.MainMenu.SuspendLayout();
            this.IntervalInput.BeginInit();
            this.BottomStatusStrip.SuspendLayout();
            this.LicenseGroupBox.SuspendLayout();
            this.OptionsTabs.SuspendLayout();
            this.ExposureOptionsTab.SuspendLayout();
            this.AdvancedLeftPanel.SuspendLayout();
            this.ScriptGroupBox.SuspendLayout();
            this.ExposureValueInput.BeginInit();
            this.ScriptStepInput.BeginInit();
            this.ScriptCountInput.BeginInit();
            this.TrialOptionsTab.SuspendLayout();
            this.AdvancedRightPanel.SuspendLayout();
            this.ScriptSettingsGroupBox.SuspendLayout();
            this.ScriptPreviewGroupBox.SuspendLayout();
            this.ScriptOutputGroupBox.SuspendLayout();
            this.DelayInput.BeginInit();
            this.CountInput.BeginInit();
            this.ConnectionOptionsTab.SuspendLayout();
            this.AdvancedTopPanel.SuspendLayout();
            this.GeneralOptionsTab.SuspendLayout();
            this.AdvancedBottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.OuterSplitter).BeginInit();
            this.OuterSplitter.Panel1.SuspendLayout();
            this.OuterSplitter.Panel2.SuspendLayout();
            this.OuterSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.InnerSplitter).BeginInit();
            this.InnerSplitter.Panel1.SuspendLayout();
            this.InnerSplitter.Panel2.SuspendLayout();
            this.InnerSplitter.SuspendLayout();
            this.SuspendLayout();
            this.CameraSelector.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.CameraSelector.DropDownStyle = ComboBoxStyle.Simple;
            this.CameraSelector.FormattingEnabled = true;
            this.CameraSelector.Location = new System.Drawing.Point(5, 3);
            this.CameraSelector.Name = "comboBoxTethered";
            this.CameraSelector.Size = new System.Drawing.Size(270, 104);
            this.CameraSelector.TabIndex = 4;
            this.ConnectButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ConnectButton.Location = new System.Drawing.Point(2, 116);
            this.ConnectButton.Name = "buttonScanForCameras";
            this.ConnectButton.Size = new System.Drawing.Size(112, 23);
            this.ConnectButton.TabIndex = 5;
            this.ConnectButton.Text = "Scan For Cameras";
            this.ConnectButton.UseVisualStyleBackColor = true;
            this.ConnectButton.Click += new System.EventHandler(this.OnScanClick);
            this.CameraGroupBox.Controls.Add((Control)this.SecondaryStatusStrip);
            this.CameraGroupBox.Controls.Add((Control)this.SecondaryTabs);
            this.CameraGroupBox.Dock = DockStyle.Fill;
            this.CameraGroupBox.Location = new System.Drawing.Point(0, 0);
            this.CameraGroupBox.Name = "groupBoxCameraCapture";
            this.CameraGroupBox.Size = new System.Drawing.Size(702, 512);
            this.CameraGroupBox.TabIndex = 6;
            this.CameraGroupBox.TabStop = false;
            this.CameraGroupBox.Text = "Camera Capture";
            this.SecondaryStatusStrip.Items.AddRange(new ToolStripItem[]
            {
        (ToolStripItem) this.SpeedStatusLabel,
        (ToolStripItem) this.ExportStatusLabel,
        (ToolStripItem) this.ErrorStatusLabel,
        (ToolStripItem) this.DiskStatusLabel
            });
            this.SecondaryStatusStrip.Location = new System.Drawing.Point(3, 485);
            this.SecondaryStatusStrip.Name = "statusStripImages";
            this.SecondaryStatusStrip.Size = new System.Drawing.Size(696, 24);
            this.SecondaryStatusStrip.TabIndex = 5;
            this.SecondaryStatusStrip.Text = "statusStrip1";
            this.SpeedStatusLabel.Name = "cameraBulbTime";
            this.SpeedStatusLabel.Size = new System.Drawing.Size(0, 19);
            this.ExportStatusLabel.Name = "cameraDownloadStatus";
            this.ExportStatusLabel.Size = new System.Drawing.Size(0, 19);
            this.ErrorStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.ErrorStatusLabel.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.ErrorStatusLabel.Name = "cameraError";
            this.ErrorStatusLabel.Size = new System.Drawing.Size(75, 19);
            this.ErrorStatusLabel.Text = "cameraError";
            this.DiskStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.DiskStatusLabel.ForeColor = System.Drawing.Color.Green;
            this.DiskStatusLabel.Name = "cameraMessage";
            this.DiskStatusLabel.Size = new System.Drawing.Size(96, 19);
            this.DiskStatusLabel.Text = "cameraMessage";
            this.SecondaryTabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.SecondaryTabs.Controls.Add((Control)this.CameraTab);
            this.SecondaryTabs.Controls.Add((Control)this.IsoTab);
            this.SecondaryTabs.Controls.Add((Control)this.AdvancedTab);
            this.SecondaryTabs.Controls.Add((Control)this.ScriptTab);
            this.SecondaryTabs.Controls.Add((Control)this.LogTab);
            this.SecondaryTabs.Controls.Add((Control)this.LicenseTab);
            this.SecondaryTabs.Controls.Add((Control)this.ExposureTab);
            this.SecondaryTabs.Location = new System.Drawing.Point(7, 19);
            this.SecondaryTabs.Name = "tabControlProperties";
            this.SecondaryTabs.SelectedIndex = 0;
            this.SecondaryTabs.Size = new System.Drawing.Size(689, 465);
            this.SecondaryTabs.TabIndex = 4;
            this.SecondaryTabs.TabStop = false;
            this.SecondaryTabs.SelectedIndexChanged += new System.EventHandler(this.OnMainTabSelected);
            this.CameraTab.BackColor = System.Drawing.Color.Bisque;
            this.CameraTab.Controls.Add((Control)this.ExportPanel);
            this.CameraTab.Controls.Add((Control)this.ApertureSettingsPanel);
            this.CameraTab.Location = new System.Drawing.Point(4, 22);
            this.CameraTab.Name = "tabPageImages";
            this.CameraTab.Size = new System.Drawing.Size(681, 439);
            this.CameraTab.TabIndex = 2;
            this.CameraTab.Text = "Images";
            this.ExportPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ExportPanel.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ExportPanel.Controls.Add((Control)this.TopPanel);
            this.ExportPanel.Controls.Add((Control)this.ShutterPanel);
            this.ExportPanel.Controls.Add((Control)this.RightPanel);
            this.ExportPanel.Location = new System.Drawing.Point(0, 0);
            this.ExportPanel.Name = "panelImageMain";
            this.ExportPanel.Size = new System.Drawing.Size(680, 398);
            this.ExportPanel.TabIndex = 6;
            this.ExportPanel.Layout += new LayoutEventHandler(this.LayoutMainPanels);
            this.TopPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.TopPanel.BackColor = System.Drawing.Color.Black;
            this.TopPanel.Controls.Add((Control)this.FrameCountLabel);
            this.TopPanel.Controls.Add((Control)this.ReportLabel);
            this.TopPanel.Controls.Add((Control)this.FirmwareVersionLabel);
            this.TopPanel.Controls.Add((Control)this.IsoLabel);
            this.TopPanel.Controls.Add((Control)this.ImageInfoLine2Label);
            this.TopPanel.Controls.Add((Control)this.ApertureLabel);
            this.TopPanel.Location = new System.Drawing.Point(3, 258);
            this.TopPanel.Name = "panelImageInfo";
            this.TopPanel.Size = new System.Drawing.Size(442, 77);
            this.TopPanel.TabIndex = 3;
            this.FrameCountLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.FrameCountLabel.AutoSize = true;
            this.FrameCountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 48f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FrameCountLabel.ForeColor = System.Drawing.Color.White;
            this.FrameCountLabel.Location = new System.Drawing.Point(228, 3);
            this.FrameCountLabel.Name = "labelBulb";
            this.FrameCountLabel.Size = new System.Drawing.Size(226, 73);
            this.FrameCountLabel.TabIndex = 7;
            this.FrameCountLabel.Text = "0.001s";
            this.ReportLabel.AutoSize = true;
            this.ReportLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 36f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.ReportLabel.ForeColor = System.Drawing.Color.White;
            this.ReportLabel.Location = new System.Drawing.Point(0, 10);
            this.ReportLabel.Name = "labelFEV";
            this.ReportLabel.Size = new System.Drawing.Size(256, 55);
            this.ReportLabel.TabIndex = 9;
            this.ReportLabel.Text = "NDEV x.xx";
            this.FirmwareVersionLabel.AutoSize = true;
            this.FirmwareVersionLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.FirmwareVersionLabel.ForeColor = System.Drawing.Color.White;
            this.FirmwareVersionLabel.Location = new System.Drawing.Point(3, 54);
            this.FirmwareVersionLabel.Name = "labelImageInfoLine4";
            this.FirmwareVersionLabel.Size = new System.Drawing.Size(43, 16);
            this.FirmwareVersionLabel.TabIndex = 6;
            this.FirmwareVersionLabel.Text = "Line4";
            this.IsoLabel.AutoSize = true;
            this.IsoLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.IsoLabel.ForeColor = System.Drawing.Color.White;
            this.IsoLabel.Location = new System.Drawing.Point(3, 37);
            this.IsoLabel.Name = "labelImageInfoLine3";
            this.IsoLabel.Size = new System.Drawing.Size(43, 16);
            this.IsoLabel.TabIndex = 5;
            this.IsoLabel.Text = "Line3";
            this.ImageInfoLine2Label.AutoSize = true;
            this.ImageInfoLine2Label.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.ImageInfoLine2Label.ForeColor = System.Drawing.Color.White;
            this.ImageInfoLine2Label.Location = new System.Drawing.Point(3, 20);
            this.ImageInfoLine2Label.Name = "labelImageInfoLine2";
            this.ImageInfoLine2Label.Size = new System.Drawing.Size(43, 16);
            this.ImageInfoLine2Label.TabIndex = 4;
            this.ImageInfoLine2Label.Text = "Line2";
            this.ApertureLabel.AutoSize = true;
            this.ApertureLabel.BackColor = System.Drawing.Color.Transparent;
            this.ApertureLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.ApertureLabel.ForeColor = System.Drawing.Color.White;
            this.ApertureLabel.Location = new System.Drawing.Point(3, 3);
            this.ApertureLabel.Name = "labelImageInfoLine1";
            this.ApertureLabel.Size = new System.Drawing.Size(43, 16);
            this.ApertureLabel.TabIndex = 3;
            this.ApertureLabel.Text = "Line1";
            this.ShutterPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.ShutterPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ShutterPanel.BackColor = System.Drawing.Color.Black;
            this.ShutterPanel.Controls.Add((Control)this.CardLabel);
            this.ShutterPanel.Controls.Add((Control)this.BottomPanel);
            this.ShutterPanel.Location = new System.Drawing.Point(285, 0);
            this.ShutterPanel.Name = "panelHistogramBackground";
            this.ShutterPanel.Size = new System.Drawing.Size(160, 250);
            this.ShutterPanel.TabIndex = 3;
            this.CardLabel.AutoSize = true;
            this.CardLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.CardLabel.ForeColor = System.Drawing.Color.White;
            this.CardLabel.Location = new System.Drawing.Point(3, 3);
            this.CardLabel.Name = "labelHistogramTitle";
            this.CardLabel.Size = new System.Drawing.Size(132, 16);
            this.CardLabel.TabIndex = 3;
            this.CardLabel.Text = "labelHistogramTitle";
            this.BottomPanel.BackColor = System.Drawing.Color.DimGray;
            this.BottomPanel.BorderStyle = BorderStyle.FixedSingle;
            this.BottomPanel.Location = new System.Drawing.Point(3, 22);
            this.BottomPanel.Name = "panelHistogram";
            this.BottomPanel.Size = new System.Drawing.Size(155, 224);
            this.BottomPanel.TabIndex = 2;
            this.RightPanel.BackColor = System.Drawing.Color.Black;
            this.RightPanel.Controls.Add((Control)this.ShutterLabel);
            this.RightPanel.Controls.Add((Control)this.LeftPanel);
            this.RightPanel.Location = new System.Drawing.Point(0, 0);
            this.RightPanel.Name = "panelImageBackground";
            this.RightPanel.Size = new System.Drawing.Size(260, 250);
            this.RightPanel.TabIndex = 2;
            this.ShutterLabel.AutoSize = true;
            this.ShutterLabel.BackColor = System.Drawing.Color.Transparent;
            this.ShutterLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.ShutterLabel.ForeColor = System.Drawing.Color.White;
            this.ShutterLabel.Location = new System.Drawing.Point(3, 3);
            this.ShutterLabel.Name = "labelImageTitle";
            this.ShutterLabel.Size = new System.Drawing.Size(43, 16);
            this.ShutterLabel.TabIndex = 2;
            this.ShutterLabel.Text = "Tv Av";
            this.LeftPanel.BackColor = System.Drawing.Color.Black;
            this.LeftPanel.BorderStyle = BorderStyle.FixedSingle;
            this.LeftPanel.Location = new System.Drawing.Point(3, 22);
            this.LeftPanel.Name = "panelImage";
            this.LeftPanel.Size = new System.Drawing.Size(253, 224);
            this.LeftPanel.TabIndex = 1;
            this.LeftPanel.Paint += new PaintEventHandler(this.PaintImagePanel);
            this.LeftPanel.MouseClick += new MouseEventHandler(this.OnPanelMouseEvent);
            this.ApertureSettingsPanel.BackColor = SystemColors.Control;
            this.ApertureSettingsPanel.BorderStyle = BorderStyle.FixedSingle;
            this.ApertureSettingsPanel.Controls.Add((Control)this.ShowOverlayCheck);
            this.ApertureSettingsPanel.Controls.Add((Control)this.ShowGridCheck);
            this.ApertureSettingsPanel.Controls.Add((Control)this.PreviousFrameButton);
            this.ApertureSettingsPanel.Controls.Add((Control)this.ExportCheck);
            this.ApertureSettingsPanel.Controls.Add((Control)this.ElapsedLabel);
            this.ApertureSettingsPanel.Controls.Add((Control)this.ShowPreviewCheck);
            this.ApertureSettingsPanel.Controls.Add((Control)this.AutoFocusCheck);
            this.ApertureSettingsPanel.Dock = DockStyle.Bottom;
            this.ApertureSettingsPanel.Location = new System.Drawing.Point(0, 399);
            this.ApertureSettingsPanel.Name = "panelImageControls";
            this.ApertureSettingsPanel.Size = new System.Drawing.Size(681, 40);
            this.ApertureSettingsPanel.TabIndex = 5;
            this.ShowOverlayCheck.AutoSize = true;
            this.ShowOverlayCheck.Location = new System.Drawing.Point(284, 3);
            this.ShowOverlayCheck.Name = "checkBoxLogScaleHistogram";
            this.ShowOverlayCheck.Size = new System.Drawing.Size(120, 17);
            this.ShowOverlayCheck.TabIndex = 4;
            this.ShowOverlayCheck.Text = "Log scale histogram";
            this.ShowOverlayCheck.UseVisualStyleBackColor = true;
            this.ShowOverlayCheck.CheckedChanged += new System.EventHandler(this.OnLogScaleHistogramChanged);
            this.ShowGridCheck.AutoSize = true;
            this.ShowGridCheck.Location = new System.Drawing.Point(219, 3);
            this.ShowGridCheck.Name = "checkBoxShowImageGuides";
            this.ShowGridCheck.Size = new System.Drawing.Size(59, 17);
            this.ShowGridCheck.TabIndex = 3;
            this.ShowGridCheck.Text = "Guides";
            this.ShowGridCheck.UseVisualStyleBackColor = true;
            this.ShowGridCheck.CheckedChanged += new System.EventHandler(this.OnImageGuidesChanged);
            this.PreviousFrameButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.PreviousFrameButton.Location = new System.Drawing.Point(571, 0);
            this.PreviousFrameButton.Name = "buttonImagesBeginNewSession";
            this.PreviousFrameButton.Size = new System.Drawing.Size(105, 23);
            this.PreviousFrameButton.TabIndex = 5;
            this.PreviousFrameButton.Text = "Begin new session";
            this.PreviousFrameButton.UseVisualStyleBackColor = true;
            this.PreviousFrameButton.Click += new System.EventHandler(this.OnNewSessionChecked);
            this.ExportCheck.AutoSize = true;
            this.ExportCheck.Location = new System.Drawing.Point(132, 3);
            this.ExportCheck.Name = "checkBoxShowImageAllCameras";
            this.ExportCheck.Size = new System.Drawing.Size(80, 17);
            this.ExportCheck.TabIndex = 2;
            this.ExportCheck.Text = "All cameras";
            this.ExportCheck.UseVisualStyleBackColor = true;
            this.ExportCheck.CheckedChanged += new System.EventHandler(this.SwitchPanelLayout);
            this.ElapsedLabel.AutoSize = true;
            this.ElapsedLabel.Location = new System.Drawing.Point(1, 23);
            this.ElapsedLabel.Name = "labelImageName";
            this.ElapsedLabel.Size = new System.Drawing.Size(65, 13);
            this.ElapsedLabel.TabIndex = 2;
            this.ElapsedLabel.Text = "Image name";
            this.ShowPreviewCheck.AutoSize = true;
            this.ShowPreviewCheck.Checked = true;
            this.ShowPreviewCheck.CheckState = CheckState.Checked;
            this.ShowPreviewCheck.Location = new System.Drawing.Point(3, 3);
            this.ShowPreviewCheck.Name = "checkBoxShowImageInfo";
            this.ShowPreviewCheck.Size = new System.Drawing.Size(44, 17);
            this.ShowPreviewCheck.TabIndex = 0;
            this.ShowPreviewCheck.Text = "Info";
            this.ShowPreviewCheck.UseVisualStyleBackColor = true;
            this.ShowPreviewCheck.CheckedChanged += new System.EventHandler(this.ToggleBottomPanel);
            this.AutoFocusCheck.AutoSize = true;
            this.AutoFocusCheck.Checked = true;
            this.AutoFocusCheck.CheckState = CheckState.Checked;
            this.AutoFocusCheck.Location = new System.Drawing.Point(53, 3);
            this.AutoFocusCheck.Name = "checkBoxShowImageHistogram";
            this.AutoFocusCheck.Size = new System.Drawing.Size(73, 17);
            this.AutoFocusCheck.TabIndex = 1;
            this.AutoFocusCheck.Text = "Histogram";
            this.AutoFocusCheck.UseVisualStyleBackColor = true;
            this.AutoFocusCheck.CheckedChanged += new System.EventHandler(this.ToggleRightPanel);
            this.IsoTab.Controls.Add((Control)this.ExportPreviewPanel);
            this.IsoTab.Controls.Add((Control)this.DrivePanel);
            this.IsoTab.Location = new System.Drawing.Point(4, 22);
            this.IsoTab.Name = "tabPageLiveView";
            this.IsoTab.Size = new System.Drawing.Size(681, 439);
            this.IsoTab.TabIndex = 1;
            this.IsoTab.Text = "LiveView";
            this.IsoTab.UseVisualStyleBackColor = true;
            this.ExportPreviewPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ExportPreviewPanel.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ExportPreviewPanel.Controls.Add((Control)this.ExportOptionsPanel);
            this.ExportPreviewPanel.Controls.Add((Control)this.IsoPanel);
            this.ExportPreviewPanel.Controls.Add((Control)this.ModePanel);
            this.ExportPreviewPanel.Controls.Add((Control)this.FocusPanel);
            this.ExportPreviewPanel.Location = new System.Drawing.Point(0, 0);
            this.ExportPreviewPanel.Name = "panelEvfImageMain";
            this.ExportPreviewPanel.Size = new System.Drawing.Size(680, 398);
            this.ExportPreviewPanel.TabIndex = 6;
            this.ExportPreviewPanel.Layout += new LayoutEventHandler(this.LayoutLiveViewPanels);
            this.ExportOptionsPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ExportOptionsPanel.BackColor = SystemColors.ControlLight;
            this.ExportOptionsPanel.BorderStyle = BorderStyle.FixedSingle;
            this.ExportOptionsPanel.Controls.Add((Control)this.MemoryGroupBox);
            this.ExportOptionsPanel.Controls.Add((Control)this.FirmwareGroupBox);
            this.ExportOptionsPanel.Controls.Add((Control)this.BulbGroupBox);
            this.ExportOptionsPanel.Controls.Add((Control)this.BatteryGroupBox);
            this.ExportOptionsPanel.Location = new System.Drawing.Point(0, 306);
            this.ExportOptionsPanel.Name = "panelEvfOperate";
            this.ExportOptionsPanel.Size = new System.Drawing.Size(680, 92);
            this.ExportOptionsPanel.TabIndex = 4;
            this.MemoryGroupBox.Controls.Add((Control)this.BurstRadio);
            this.MemoryGroupBox.Controls.Add((Control)this.SingleShotRadio);
            this.MemoryGroupBox.Location = new System.Drawing.Point(3, 3);
            this.MemoryGroupBox.Name = "groupBoxEvfZoom";
            this.MemoryGroupBox.Size = new System.Drawing.Size(75, 42);
            this.MemoryGroupBox.TabIndex = 23;
            this.MemoryGroupBox.TabStop = false;
            this.MemoryGroupBox.Text = "Zoom";
            this.BurstRadio.Appearance = Appearance.Button;
            this.BurstRadio.AutoSize = true;
            this.BurstRadio.Location = new System.Drawing.Point(6, 14);
            this.BurstRadio.Name = "radioButtonEvfZoomFit";
            this.BurstRadio.Size = new System.Drawing.Size(28, 23);
            this.BurstRadio.TabIndex = 15;
            this.BurstRadio.TabStop = true;
            this.BurstRadio.Text = "Fit";
            this.HelpToolTip.SetToolTip((Control)this.BurstRadio, "Zoom out to fit");
            this.BurstRadio.UseVisualStyleBackColor = true;
            this.BurstRadio.CheckedChanged += new System.EventHandler(this.OnZoomFitChanged);
            this.SingleShotRadio.Appearance = Appearance.Button;
            this.SingleShotRadio.AutoSize = true;
            this.SingleShotRadio.Location = new System.Drawing.Point(40, 14);
            this.SingleShotRadio.Name = "radioButtonEvfZoom5x";
            this.SingleShotRadio.Size = new System.Drawing.Size(28, 23);
            this.SingleShotRadio.TabIndex = 16;
            this.SingleShotRadio.TabStop = true;
            this.SingleShotRadio.Text = "5x";
            this.HelpToolTip.SetToolTip((Control)this.SingleShotRadio, "Zoom in 5x");
            this.SingleShotRadio.UseVisualStyleBackColor = true;
            this.SingleShotRadio.CheckedChanged += new System.EventHandler(this.OnZoom5xChanged);
            this.FirmwareGroupBox.Controls.Add((Control)this.FirmwareLabel);
            this.FirmwareGroupBox.Controls.Add((Control)this.ResetIsoButton);
            this.FirmwareGroupBox.Controls.Add((Control)this.ResetApertureButton);
            this.FirmwareGroupBox.Controls.Add((Control)this.MirrorLockCheck);
            this.FirmwareGroupBox.Controls.Add((Control)this.ApertureValueInput);
            this.FirmwareGroupBox.Location = new System.Drawing.Point(5, 46);
            this.FirmwareGroupBox.Name = "groupBoxEvfControl";
            this.FirmwareGroupBox.Size = new System.Drawing.Size(462, 41);
            this.FirmwareGroupBox.TabIndex = 0;
            this.FirmwareGroupBox.TabStop = false;
            this.FirmwareGroupBox.Text = "Control";
            this.FirmwareLabel.AutoSize = true;
            this.FirmwareLabel.Location = new System.Drawing.Point(316, 17);
            this.FirmwareLabel.Name = "label2";
            this.FirmwareLabel.Size = new System.Drawing.Size(135, 13);
            this.FirmwareLabel.TabIndex = 26;
            this.FirmwareLabel.Text = "Millisecond capture interval";
            this.ResetIsoButton.Location = new System.Drawing.Point(6, 12);
            this.ResetIsoButton.Name = "buttonLiveViewStart";
            this.ResetIsoButton.Size = new System.Drawing.Size(75, 23);
            this.ResetIsoButton.TabIndex = 1;
            this.ResetIsoButton.Text = "Start";
            this.ResetIsoButton.UseVisualStyleBackColor = true;
            this.ResetIsoButton.Click += new System.EventHandler(this.OnLiveViewOn);
            this.ResetApertureButton.Enabled = false;
            this.ResetApertureButton.Location = new System.Drawing.Point(87, 12);
            this.ResetApertureButton.Name = "buttonLiveViewStop";
            this.ResetApertureButton.Size = new System.Drawing.Size(75, 23);
            this.ResetApertureButton.TabIndex = 2;
            this.ResetApertureButton.Text = "Stop";
            this.ResetApertureButton.UseVisualStyleBackColor = true;
            this.ResetApertureButton.Click += new System.EventHandler(this.OnLiveViewOff);
            this.MirrorLockCheck.AutoSize = true;
            this.MirrorLockCheck.Enabled = false;
            this.MirrorLockCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.MirrorLockCheck.ForeColor = System.Drawing.Color.DarkRed;
            this.MirrorLockCheck.Location = new System.Drawing.Point(166, 14);
            this.MirrorLockCheck.Name = "checkBoxLiveViewRecord";
            this.MirrorLockCheck.Size = new System.Drawing.Size(79, 21);
            this.MirrorLockCheck.TabIndex = 21;
            this.MirrorLockCheck.Text = "Record";
            this.MirrorLockCheck.UseVisualStyleBackColor = true;
            this.MirrorLockCheck.CheckedChanged += new System.EventHandler(this.OnLiveViewRecordChanged);
            this.ApertureValueInput.Increment = new decimal(new int[]
            {
        50,
        0,
        0,
        0
            });
            this.ApertureValueInput.Location = new System.Drawing.Point(251, 15);
            this.ApertureValueInput.Maximum = new decimal(new int[]
            {
        3000,
        0,
        0,
        0
            });
            this.ApertureValueInput.Minimum = new decimal(new int[]
            {
        33,
        0,
        0,
        0
            });
            this.ApertureValueInput.Name = "numericUpDownLiveViewInterval";
            this.ApertureValueInput.Size = new System.Drawing.Size(59, 20);
            this.ApertureValueInput.TabIndex = 10;
            this.ApertureValueInput.TextAlign = HorizontalAlignment.Right;
            this.ApertureValueInput.Value = new decimal(new int[]
            {
        500,
        0,
        0,
        0
            });
            this.ApertureValueInput.ValueChanged += new System.EventHandler(this.OnLiveViewIntervalChanged);
            this.BulbGroupBox.Controls.Add((Control)this.ResetWhiteBalanceButton);
            this.BulbGroupBox.Controls.Add((Control)this.ResetDriveButton);
            this.BulbGroupBox.Controls.Add((Control)this.ResetModeButton);
            this.BulbGroupBox.Controls.Add((Control)this.ResetZoomButton);
            this.BulbGroupBox.Controls.Add((Control)this.ResetFocusButton);
            this.BulbGroupBox.Controls.Add((Control)this.ResetShutterButton);
            this.BulbGroupBox.Controls.Add((Control)this.IsoValueInput);
            this.BulbGroupBox.Controls.Add((Control)this.AutoIsoCheck);
            this.BulbGroupBox.Enabled = false;
            this.BulbGroupBox.Location = new System.Drawing.Point(346, 3);
            this.BulbGroupBox.Name = "groupBoxEvfManualFocus";
            this.BulbGroupBox.Size = new System.Drawing.Size(290, 42);
            this.BulbGroupBox.TabIndex = 18;
            this.BulbGroupBox.TabStop = false;
            this.BulbGroupBox.Text = "Manual Focus";
            this.ResetWhiteBalanceButton.Location = new System.Drawing.Point(77, 13);
            this.ResetWhiteBalanceButton.Name = "buttonFocusNear";
            this.ResetWhiteBalanceButton.Size = new System.Drawing.Size(29, 23);
            this.ResetWhiteBalanceButton.TabIndex = 6;
            this.ResetWhiteBalanceButton.Text = "<";
            this.HelpToolTip.SetToolTip((Control)this.ResetWhiteBalanceButton, "Small step near");
            this.ResetWhiteBalanceButton.UseVisualStyleBackColor = true;
            this.ResetWhiteBalanceButton.Click += new System.EventHandler(this.OnFocusNearClick);
            this.ResetDriveButton.Location = new System.Drawing.Point(135, 13);
            this.ResetDriveButton.Name = "buttonFocusFarther";
            this.ResetDriveButton.Size = new System.Drawing.Size(31, 23);
            this.ResetDriveButton.TabIndex = 8;
            this.ResetDriveButton.Text = ">>";
            this.HelpToolTip.SetToolTip((Control)this.ResetDriveButton, "Medium step farther");
            this.ResetDriveButton.UseVisualStyleBackColor = true;
            this.ResetDriveButton.Click += new System.EventHandler(this.OnFocusFartherClick);
            this.ResetModeButton.Location = new System.Drawing.Point(108, 13);
            this.ResetModeButton.Name = "buttonFocusFar";
            this.ResetModeButton.Size = new System.Drawing.Size(25, 23);
            this.ResetModeButton.TabIndex = 7;
            this.ResetModeButton.Text = ">";
            this.HelpToolTip.SetToolTip((Control)this.ResetModeButton, "Small step far");
            this.ResetModeButton.UseVisualStyleBackColor = true;
            this.ResetModeButton.Click += new System.EventHandler(this.OnFocusFarClick);
            this.ResetZoomButton.Location = new System.Drawing.Point(48, 13);
            this.ResetZoomButton.Name = "buttonFocusNearer";
            this.ResetZoomButton.Size = new System.Drawing.Size(27, 23);
            this.ResetZoomButton.TabIndex = 5;
            this.ResetZoomButton.Text = "<<";
            this.HelpToolTip.SetToolTip((Control)this.ResetZoomButton, "Medium step nearer");
            this.ResetZoomButton.UseVisualStyleBackColor = true;
            this.ResetZoomButton.Click += new System.EventHandler(this.OnFocusNearerClick);
            this.ResetFocusButton.Location = new System.Drawing.Point(168, 13);
            this.ResetFocusButton.Name = "buttonFocusFarthest";
            this.ResetFocusButton.Size = new System.Drawing.Size(39, 23);
            this.ResetFocusButton.TabIndex = 9;
            this.ResetFocusButton.Text = ">>>";
            this.HelpToolTip.SetToolTip((Control)this.ResetFocusButton, "Large step farthest");
            this.ResetFocusButton.UseVisualStyleBackColor = true;
            this.ResetFocusButton.Click += new System.EventHandler(this.OnFocusFarthestClick);
            this.ResetShutterButton.Location = new System.Drawing.Point(9, 13);
            this.ResetShutterButton.Name = "buttonFocusNearest";
            this.ResetShutterButton.Size = new System.Drawing.Size(38, 23);
            this.ResetShutterButton.TabIndex = 4;
            this.ResetShutterButton.Text = "<<<";
            this.HelpToolTip.SetToolTip((Control)this.ResetShutterButton, "Large step nearest");
            this.ResetShutterButton.UseVisualStyleBackColor = true;
            this.ResetShutterButton.Click += new System.EventHandler(this.OnFocusNearestClick);
            this.IsoValueInput.Increment = new decimal(new int[]
            {
        5,
        0,
        0,
        0
            });
            this.IsoValueInput.Location = new System.Drawing.Point(240, 16);
            this.IsoValueInput.Name = "numericUpDownFocusCount";
            this.IsoValueInput.Size = new System.Drawing.Size(41, 20);
            this.IsoValueInput.TabIndex = 12;
            this.IsoValueInput.TextAlign = HorizontalAlignment.Right;
            this.HelpToolTip.SetToolTip((Control)this.IsoValueInput, "Step repeat count");
            this.IsoValueInput.Value = new decimal(new int[]
            {
        10,
        0,
        0,
        0
            });
            this.AutoIsoCheck.AutoSize = true;
            this.AutoIsoCheck.Location = new System.Drawing.Point(210, 17);
            this.AutoIsoCheck.Name = "checkBoxFocusCount";
            this.AutoIsoCheck.Size = new System.Drawing.Size(33, 17);
            this.AutoIsoCheck.TabIndex = 11;
            this.AutoIsoCheck.Text = "X";
            this.HelpToolTip.SetToolTip((Control)this.AutoIsoCheck, "Repeat steps x times");
            this.AutoIsoCheck.UseVisualStyleBackColor = true;
            this.BatteryGroupBox.Controls.Add((Control)this.BulbCheck);
            this.BatteryGroupBox.Enabled = false;
            this.BatteryGroupBox.Location = new System.Drawing.Point(84, 3);
            this.BatteryGroupBox.Name = "groupBoxEvfAutoFocus";
            this.BatteryGroupBox.Size = new System.Drawing.Size(256, 42);
            this.BatteryGroupBox.TabIndex = 25;
            this.BatteryGroupBox.TabStop = false;
            this.BatteryGroupBox.Text = "Auto Focus";
            this.BulbCheck.AutoSize = true;
            this.BulbCheck.Enabled = false;
            this.BulbCheck.Location = new System.Drawing.Point(6, 16);
            this.BulbCheck.Name = "checkBoxLiveViewAf";
            this.BulbCheck.Size = new System.Drawing.Size(80, 17);
            this.BulbCheck.TabIndex = 17;
            this.BulbCheck.Text = "Auto Focus";
            this.BulbCheck.UseVisualStyleBackColor = true;
            this.BulbCheck.CheckedChanged += new System.EventHandler(this.OnLiveViewAfChanged);
            this.IsoPanel.BackColor = System.Drawing.Color.Black;
            this.IsoPanel.Controls.Add((Control)this.DriveLabel);
            this.IsoPanel.Controls.Add((Control)this.WhiteBalancePanel);
            this.IsoPanel.Location = new System.Drawing.Point(0, 0);
            this.IsoPanel.Name = "panelEvfImageBackground";
            this.IsoPanel.Size = new System.Drawing.Size(167, 139);
            this.IsoPanel.TabIndex = 1;
            this.DriveLabel.AutoSize = true;
            this.DriveLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.DriveLabel.ForeColor = System.Drawing.Color.White;
            this.DriveLabel.Location = new System.Drawing.Point(3, 3);
            this.DriveLabel.Name = "labelEvfImageTvAv";
            this.DriveLabel.Size = new System.Drawing.Size(47, 16);
            this.DriveLabel.TabIndex = 1;
            this.DriveLabel.Text = "label3";
            this.WhiteBalancePanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.WhiteBalancePanel.BackColor = System.Drawing.Color.Black;
            this.WhiteBalancePanel.BorderStyle = BorderStyle.FixedSingle;
            this.WhiteBalancePanel.Location = new System.Drawing.Point(0, 22);
            this.WhiteBalancePanel.Name = "panelEvfImage";
            this.WhiteBalancePanel.Size = new System.Drawing.Size(161, 113);
            this.WhiteBalancePanel.TabIndex = 0;
            this.ModePanel.BackColor = System.Drawing.Color.Black;
            this.ModePanel.Controls.Add((Control)this.ModeLabel);
            this.ModePanel.Controls.Add((Control)this.BatteryLabel);
            this.ModePanel.Controls.Add((Control)this.TemperatureLabel);
            this.ModePanel.Location = new System.Drawing.Point(0, 145);
            this.ModePanel.Name = "panelEvfImageInfo";
            this.ModePanel.Size = new System.Drawing.Size(164, 56);
            this.ModePanel.TabIndex = 3;
            this.ModeLabel.AutoSize = true;
            this.ModeLabel.BackColor = System.Drawing.Color.Transparent;
            this.ModeLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.ModeLabel.ForeColor = System.Drawing.Color.White;
            this.ModeLabel.Location = new System.Drawing.Point(3, 37);
            this.ModeLabel.Name = "labelEvfImageInfoLine3";
            this.ModeLabel.Size = new System.Drawing.Size(43, 16);
            this.ModeLabel.TabIndex = 6;
            this.ModeLabel.Text = "Line1";
            this.BatteryLabel.AutoSize = true;
            this.BatteryLabel.BackColor = System.Drawing.Color.Transparent;
            this.BatteryLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.BatteryLabel.ForeColor = System.Drawing.Color.White;
            this.BatteryLabel.Location = new System.Drawing.Point(3, 20);
            this.BatteryLabel.Name = "labelEvfImageInfoLine2";
            this.BatteryLabel.Size = new System.Drawing.Size(43, 16);
            this.BatteryLabel.TabIndex = 5;
            this.BatteryLabel.Text = "Line1";
            this.TemperatureLabel.AutoSize = true;
            this.TemperatureLabel.BackColor = System.Drawing.Color.Transparent;
            this.TemperatureLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.TemperatureLabel.ForeColor = System.Drawing.Color.White;
            this.TemperatureLabel.Location = new System.Drawing.Point(3, 3);
            this.TemperatureLabel.Name = "labelEvfImageInfoLine1";
            this.TemperatureLabel.Size = new System.Drawing.Size(43, 16);
            this.TemperatureLabel.TabIndex = 4;
            this.TemperatureLabel.Text = "Line1";
            this.FocusPanel.BackColor = System.Drawing.Color.Black;
            this.FocusPanel.Controls.Add((Control)this.MemoryLabel);
            this.FocusPanel.Controls.Add((Control)this.ZoomPanel);
            this.FocusPanel.Location = new System.Drawing.Point(188, 0);
            this.FocusPanel.Name = "panelEvfHistogramBackground";
            this.FocusPanel.Size = new System.Drawing.Size(160, 250);
            this.FocusPanel.TabIndex = 2;
            this.MemoryLabel.AutoSize = true;
            this.MemoryLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.MemoryLabel.ForeColor = System.Drawing.Color.White;
            this.MemoryLabel.Location = new System.Drawing.Point(3, 3);
            this.MemoryLabel.Name = "labelEvfHistogramTitle";
            this.MemoryLabel.Size = new System.Drawing.Size(47, 16);
            this.MemoryLabel.TabIndex = 2;
            this.MemoryLabel.Text = "label3";
            this.ZoomPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ZoomPanel.BackColor = System.Drawing.Color.DimGray;
            this.ZoomPanel.BorderStyle = BorderStyle.FixedSingle;
            this.ZoomPanel.Location = new System.Drawing.Point(3, 22);
            this.ZoomPanel.Name = "panelEvfHistogram";
            this.ZoomPanel.Size = new System.Drawing.Size(154, 225);
            this.ZoomPanel.TabIndex = 0;
            this.DrivePanel.BackColor = SystemColors.Control;
            this.DrivePanel.BorderStyle = BorderStyle.FixedSingle;
            this.DrivePanel.Controls.Add((Control)this.NextFrameButton);
            this.DrivePanel.Controls.Add((Control)this.OverwriteCheck);
            this.DrivePanel.Controls.Add((Control)this.GainLabel);
            this.DrivePanel.Controls.Add((Control)this.LockFocusCheck);
            this.DrivePanel.Controls.Add((Control)this.LockExposureCheck);
            this.DrivePanel.Dock = DockStyle.Bottom;
            this.DrivePanel.Location = new System.Drawing.Point(0, 399);
            this.DrivePanel.Name = "panelEvfControls";
            this.DrivePanel.Size = new System.Drawing.Size(681, 40);
            this.DrivePanel.TabIndex = 5;
            this.NextFrameButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.NextFrameButton.Location = new System.Drawing.Point(568, 0);
            this.NextFrameButton.Name = "buttonLiveviewBeginNewSession";
            this.NextFrameButton.Size = new System.Drawing.Size(108, 23);
            this.NextFrameButton.TabIndex = 28;
            this.NextFrameButton.Text = "Begin new session";
            this.NextFrameButton.UseVisualStyleBackColor = true;
            this.NextFrameButton.Click += new System.EventHandler(this.OnNewSessionChecked);
            this.OverwriteCheck.AutoSize = true;
            this.OverwriteCheck.Location = new System.Drawing.Point(132, 3);
            this.OverwriteCheck.Name = "checkBoxShowEvfImageAllCameras";
            this.OverwriteCheck.Size = new System.Drawing.Size(80, 17);
            this.OverwriteCheck.TabIndex = 27;
            this.OverwriteCheck.Text = "All cameras";
            this.OverwriteCheck.UseVisualStyleBackColor = true;
            this.OverwriteCheck.CheckedChanged += new System.EventHandler(this.OnLiveViewAllCamerasChanged);
            this.GainLabel.AutoSize = true;
            this.GainLabel.Location = new System.Drawing.Point(1, 22);
            this.GainLabel.Name = "labelEvfImageName";
            this.GainLabel.Size = new System.Drawing.Size(86, 13);
            this.GainLabel.TabIndex = 26;
            this.GainLabel.Text = "Evf Image Name";
            this.LockFocusCheck.AutoSize = true;
            this.LockFocusCheck.Location = new System.Drawing.Point(53, 3);
            this.LockFocusCheck.Name = "checkBoxShowEvfHistogram";
            this.LockFocusCheck.Size = new System.Drawing.Size(73, 17);
            this.LockFocusCheck.TabIndex = 14;
            this.LockFocusCheck.Text = "Histogram";
            this.LockFocusCheck.UseVisualStyleBackColor = true;
            this.LockFocusCheck.CheckedChanged += new System.EventHandler(this.ToggleLiveRightPanel);
            this.LockExposureCheck.AutoSize = true;
            this.LockExposureCheck.Location = new System.Drawing.Point(3, 3);
            this.LockExposureCheck.Name = "checkBoxShowEvfInfo";
            this.LockExposureCheck.Size = new System.Drawing.Size(44, 17);
            this.LockExposureCheck.TabIndex = 13;
            this.LockExposureCheck.Text = "Info";
            this.LockExposureCheck.UseVisualStyleBackColor = true;
            this.LockExposureCheck.CheckedChanged += new System.EventHandler(this.ToggleLiveBottomPanel);
            this.AdvancedTab.Controls.Add((Control)this.ReviewPreviewPanel);
            this.AdvancedTab.Controls.Add((Control)this.ReviewPanel);
            this.AdvancedTab.Location = new System.Drawing.Point(4, 22);
            this.AdvancedTab.Name = "tabPageMoviePreview";
            this.AdvancedTab.Size = new System.Drawing.Size(681, 439);
            this.AdvancedTab.TabIndex = 6;
            this.AdvancedTab.Text = "History";
            this.AdvancedTab.UseVisualStyleBackColor = true;
            this.ReviewPreviewPanel.BackColor = SystemColors.Control;
            this.ReviewPreviewPanel.Controls.Add((Control)this.LastFrameButton);
            this.ReviewPreviewPanel.Controls.Add((Control)this.ShowFocusCheck);
            this.ReviewPreviewPanel.Controls.Add((Control)this.FirstFrameButton);
            this.ReviewPreviewPanel.Controls.Add((Control)this.ExitButton);
            this.ReviewPreviewPanel.Controls.Add((Control)this.PlayButton);
            this.ReviewPreviewPanel.Controls.Add((Control)this.AutoPlayCheck);
            this.ReviewPreviewPanel.Controls.Add((Control)this.FrameStepRadio);
            this.ReviewPreviewPanel.Controls.Add((Control)this.TimelineTrackBar);
            this.ReviewPreviewPanel.Controls.Add((Control)this.LoopCheck);
            this.ReviewPreviewPanel.Controls.Add((Control)this.ReverseCheck);
            this.ReviewPreviewPanel.Controls.Add((Control)this.ReviewOnRadio);
            this.ReviewPreviewPanel.Controls.Add((Control)this.ReviewOffRadio);
            this.ReviewPreviewPanel.Dock = DockStyle.Bottom;
            this.ReviewPreviewPanel.Location = new System.Drawing.Point(0, 385);
            this.ReviewPreviewPanel.Name = "panelMovieOperate";
            this.ReviewPreviewPanel.Size = new System.Drawing.Size(681, 54);
            this.ReviewPreviewPanel.TabIndex = 2;
            this.LastFrameButton.Location = new System.Drawing.Point(247, 17);
            this.LastFrameButton.Name = "buttonMonitor";
            this.LastFrameButton.Size = new System.Drawing.Size(55, 23);
            this.LastFrameButton.TabIndex = 19;
            this.LastFrameButton.Text = "Monitor";
            this.LastFrameButton.UseVisualStyleBackColor = true;
            this.LastFrameButton.MouseEnter += new System.EventHandler(this.OnModeTwoClick);
            this.LastFrameButton.MouseLeave += new System.EventHandler(this.OnModeThreeChecked);
            this.ShowFocusCheck.AutoSize = true;
            this.ShowFocusCheck.Location = new System.Drawing.Point(137, 14);
            this.ShowFocusCheck.Name = "checkBoxShowMovieGraph";
            this.ShowFocusCheck.Size = new System.Drawing.Size(55, 17);
            this.ShowFocusCheck.TabIndex = 18;
            this.ShowFocusCheck.Text = "Graph";
            this.ShowFocusCheck.UseVisualStyleBackColor = true;
            this.ShowFocusCheck.CheckedChanged += new System.EventHandler(this.OnShowHistoryGraphChanged);
            this.FirstFrameButton.Location = new System.Drawing.Point(198, 17);
            this.FirstFrameButton.Name = "buttonPlayPause";
            this.FirstFrameButton.Size = new System.Drawing.Size(43, 23);
            this.FirstFrameButton.TabIndex = 17;
            this.FirstFrameButton.Text = "Play";
            this.FirstFrameButton.UseVisualStyleBackColor = true;
            this.FirstFrameButton.UseWaitCursor = true;
            this.FirstFrameButton.MouseEnter += new System.EventHandler(this.OnPauseClick);
            this.FirstFrameButton.MouseLeave += new System.EventHandler(this.OnModeThreeClick);
            this.ExitButton.Location = new System.Drawing.Point(613, 24);
            this.ExitButton.Name = "buttonMovieClearAll";
            this.ExitButton.Size = new System.Drawing.Size(65, 23);
            this.ExitButton.TabIndex = 16;
            this.ExitButton.Text = "Clear all";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.OnHistoryClearAllClick);
            this.PlayButton.Location = new System.Drawing.Point(544, 24);
            this.PlayButton.Name = "buttonMovieClearPrior";
            this.PlayButton.Size = new System.Drawing.Size(63, 23);
            this.PlayButton.TabIndex = 15;
            this.PlayButton.Text = "Clear prior";
            this.PlayButton.UseVisualStyleBackColor = true;
            this.PlayButton.Click += new System.EventHandler(this.OnHistoryClearPriorClick);
            this.AutoPlayCheck.AutoSize = true;
            this.AutoPlayCheck.Location = new System.Drawing.Point(544, 6);
            this.AutoPlayCheck.Name = "checkBoxMovieDeInterleave";
            this.AutoPlayCheck.Size = new System.Drawing.Size(89, 17);
            this.AutoPlayCheck.TabIndex = 14;
            this.AutoPlayCheck.Text = "De-interleave";
            this.AutoPlayCheck.UseVisualStyleBackColor = true;
            this.AutoPlayCheck.CheckedChanged += new System.EventHandler(this.OnMovieDeInterleaveChanged);
            this.FrameStepRadio.AutoSize = true;
            this.FrameStepRadio.Checked = true;
            this.FrameStepRadio.Location = new System.Drawing.Point(138, 35);
            this.FrameStepRadio.Name = "radioButtonMovieMonitor";
            this.FrameStepRadio.Size = new System.Drawing.Size(60, 17);
            this.FrameStepRadio.TabIndex = 13;
            this.FrameStepRadio.TabStop = true;
            this.FrameStepRadio.Text = "Monitor";
            this.FrameStepRadio.UseVisualStyleBackColor = true;
            this.FrameStepRadio.Visible = false;
            this.FrameStepRadio.CheckedChanged += new System.EventHandler(this.OnHistoryPlayModeChanged);
            this.TimelineTrackBar.LargeChange = 1;
            this.TimelineTrackBar.Location = new System.Drawing.Point(305, 6);
            this.TimelineTrackBar.Maximum = 999;
            this.TimelineTrackBar.Name = "trackBarMoviePreview";
            this.TimelineTrackBar.Size = new System.Drawing.Size(233, 45);
            this.TimelineTrackBar.TabIndex = 12;
            this.TimelineTrackBar.TickFrequency = 30;
            this.TimelineTrackBar.TickStyle = TickStyle.Both;
            this.TimelineTrackBar.Value = 999;
            this.TimelineTrackBar.ValueChanged += new System.EventHandler(this.OnHistoryPositionChanged);
            this.LoopCheck.AutoSize = true;
            this.LoopCheck.Checked = true;
            this.LoopCheck.CheckState = CheckState.Checked;
            this.LoopCheck.Location = new System.Drawing.Point(58, 14);
            this.LoopCheck.Name = "checkBoxShowMovieHistogram";
            this.LoopCheck.Size = new System.Drawing.Size(73, 17);
            this.LoopCheck.TabIndex = 11;
            this.LoopCheck.Text = "Histogram";
            this.LoopCheck.UseVisualStyleBackColor = true;
            this.LoopCheck.CheckedChanged += new System.EventHandler(this.OnShowHistoryHistogramChanged);
            this.ReverseCheck.AutoSize = true;
            this.ReverseCheck.Checked = true;
            this.ReverseCheck.CheckState = CheckState.Checked;
            this.ReverseCheck.Location = new System.Drawing.Point(7, 13);
            this.ReverseCheck.Name = "checkBoxShowMovieInfo";
            this.ReverseCheck.Size = new System.Drawing.Size(44, 17);
            this.ReverseCheck.TabIndex = 10;
            this.ReverseCheck.Text = "Info";
            this.ReverseCheck.UseVisualStyleBackColor = true;
            this.ReverseCheck.CheckedChanged += new System.EventHandler(this.OnShowHistoryInfoChanged);
            this.ReviewOnRadio.AutoSize = true;
            this.ReviewOnRadio.Location = new System.Drawing.Point(60, 35);
            this.ReviewOnRadio.Name = "radioButtonMoviePause";
            this.ReviewOnRadio.Size = new System.Drawing.Size(55, 17);
            this.ReviewOnRadio.TabIndex = 9;
            this.ReviewOnRadio.Text = "Pause";
            this.ReviewOnRadio.UseVisualStyleBackColor = true;
            this.ReviewOnRadio.Visible = false;
            this.ReviewOnRadio.CheckedChanged += new System.EventHandler(this.OnHistoryPlayModeChanged);
            this.ReviewOffRadio.AutoSize = true;
            this.ReviewOffRadio.Location = new System.Drawing.Point(7, 35);
            this.ReviewOffRadio.Name = "radioButtonMoviePlay";
            this.ReviewOffRadio.Size = new System.Drawing.Size(45, 17);
            this.ReviewOffRadio.TabIndex = 8;
            this.ReviewOffRadio.Text = "Play";
            this.ReviewOffRadio.UseVisualStyleBackColor = true;
            this.ReviewOffRadio.Visible = false;
            this.ReviewOffRadio.CheckedChanged += new System.EventHandler(this.OnHistoryPlayModeChanged);
            this.ReviewPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ReviewPanel.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ReviewPanel.Controls.Add((Control)this.PlaybackPanel);
            this.ReviewPanel.Controls.Add((Control)this.PlaybackControlsPanel);
            this.ReviewPanel.Controls.Add((Control)this.PlaybackTimelinePanel);
            this.ReviewPanel.Location = new System.Drawing.Point(0, 0);
            this.ReviewPanel.Name = "panelMovieMain";
            this.ReviewPanel.Size = new System.Drawing.Size(678, 385);
            this.ReviewPanel.TabIndex = 1;
            this.ReviewPanel.Layout += new LayoutEventHandler(this.LayoutHistoryPanels);
            this.PlaybackPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.PlaybackPanel.BackColor = System.Drawing.Color.Black;
            this.PlaybackPanel.Controls.Add((Control)this.PlaybackLabel);
            this.PlaybackPanel.Location = new System.Drawing.Point(6, 262);
            this.PlaybackPanel.Name = "panelMovieImageInfo";
            this.PlaybackPanel.Size = new System.Drawing.Size(146, 24);
            this.PlaybackPanel.TabIndex = 5;
            this.PlaybackLabel.AutoSize = true;
            this.PlaybackLabel.BackColor = System.Drawing.Color.Transparent;
            this.PlaybackLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.PlaybackLabel.ForeColor = System.Drawing.Color.White;
            this.PlaybackLabel.Location = new System.Drawing.Point(3, 3);
            this.PlaybackLabel.Name = "labelMovieImageInfoLine1";
            this.PlaybackLabel.Size = new System.Drawing.Size(70, 16);
            this.PlaybackLabel.TabIndex = 3;
            this.PlaybackLabel.Text = "Tv Av ISO";
            this.PlaybackControlsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.PlaybackControlsPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.PlaybackControlsPanel.BackColor = System.Drawing.Color.Black;
            this.PlaybackControlsPanel.Controls.Add((Control)this.PlaybackSpeedLabel);
            this.PlaybackControlsPanel.Controls.Add((Control)this.PlaybackSeekPanel);
            this.PlaybackControlsPanel.Location = new System.Drawing.Point(316, 0);
            this.PlaybackControlsPanel.Name = "panelMovieHistogramBackground";
            this.PlaybackControlsPanel.Size = new System.Drawing.Size(160, 233);
            this.PlaybackControlsPanel.TabIndex = 4;
            this.PlaybackSpeedLabel.AutoSize = true;
            this.PlaybackSpeedLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.PlaybackSpeedLabel.ForeColor = System.Drawing.Color.White;
            this.PlaybackSpeedLabel.Location = new System.Drawing.Point(3, 3);
            this.PlaybackSpeedLabel.Name = "labelMovieHistogramTitle";
            this.PlaybackSpeedLabel.Size = new System.Drawing.Size(79, 16);
            this.PlaybackSpeedLabel.TabIndex = 3;
            this.PlaybackSpeedLabel.Text = "Luminance";
            this.PlaybackSeekPanel.BackColor = System.Drawing.Color.DimGray;
            this.PlaybackSeekPanel.BorderStyle = BorderStyle.FixedSingle;
            this.PlaybackSeekPanel.Location = new System.Drawing.Point(3, 22);
            this.PlaybackSeekPanel.Name = "panelMovieHistogram";
            this.PlaybackSeekPanel.Size = new System.Drawing.Size(155, 224);
            this.PlaybackSeekPanel.TabIndex = 2;
            this.PlaybackSeekPanel.Paint += new PaintEventHandler(this.PaintHistoryHistogram);
            this.PlaybackTimelinePanel.BackColor = System.Drawing.Color.Black;
            this.PlaybackTimelinePanel.Controls.Add((Control)this.TimelineLabel);
            this.PlaybackTimelinePanel.Controls.Add((Control)this.ReviewOptionsPanel);
            this.PlaybackTimelinePanel.Location = new System.Drawing.Point(0, 0);
            this.PlaybackTimelinePanel.Name = "panelMovieBackground";
            this.PlaybackTimelinePanel.Size = new System.Drawing.Size(295, 256);
            this.PlaybackTimelinePanel.TabIndex = 2;
            this.TimelineLabel.AutoSize = true;
            this.TimelineLabel.BackColor = System.Drawing.Color.Transparent;
            this.TimelineLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.TimelineLabel.ForeColor = System.Drawing.Color.White;
            this.TimelineLabel.Location = new System.Drawing.Point(3, 3);
            this.TimelineLabel.Name = "labelMovieTitle";
            this.TimelineLabel.Size = new System.Drawing.Size(48, 16);
            this.TimelineLabel.TabIndex = 3;
            this.TimelineLabel.Text = "Image";
            this.ReviewOptionsPanel.BackColor = System.Drawing.Color.Black;
            this.ReviewOptionsPanel.BorderStyle = BorderStyle.FixedSingle;
            this.ReviewOptionsPanel.Location = new System.Drawing.Point(3, 22);
            this.ReviewOptionsPanel.MaximumSize = new System.Drawing.Size(640, 480);
            this.ReviewOptionsPanel.Name = "panelMovieImage";
            this.ReviewOptionsPanel.Size = new System.Drawing.Size(289, 231);
            this.ReviewOptionsPanel.TabIndex = 1;
            this.ScriptTab.Controls.Add((Control)this.PreviousButton);
            this.ScriptTab.Controls.Add((Control)this.NextButton);
            this.ScriptTab.Controls.Add((Control)this.LogTextBox);
            this.ScriptTab.Location = new System.Drawing.Point(4, 22);
            this.ScriptTab.Name = "tabPageSessionLog";
            this.ScriptTab.Size = new System.Drawing.Size(681, 439);
            this.ScriptTab.TabIndex = 5;
            this.ScriptTab.Text = "Session Log";
            this.ScriptTab.UseVisualStyleBackColor = true;
            this.PreviousButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.PreviousButton.Location = new System.Drawing.Point(84, 413);
            this.PreviousButton.Name = "buttonClearSessionLog";
            this.PreviousButton.Size = new System.Drawing.Size(75, 23);
            this.PreviousButton.TabIndex = 1;
            this.PreviousButton.Text = "Clear";
            this.PreviousButton.UseVisualStyleBackColor = true;
            this.PreviousButton.Click += new System.EventHandler(this.OnClearSessionLogClick);
            this.NextButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.NextButton.Location = new System.Drawing.Point(3, 413);
            this.NextButton.Name = "buttonSaveSessionLog";
            this.NextButton.Size = new System.Drawing.Size(75, 23);
            this.NextButton.TabIndex = 2;
            this.NextButton.Text = "Save";
            this.NextButton.UseVisualStyleBackColor = true;
            this.NextButton.Click += new System.EventHandler(this.OnSaveSessionLogClick);
            this.LogTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.LogTextBox.Location = new System.Drawing.Point(3, 3);
            this.LogTextBox.Multiline = true;
            this.LogTextBox.Name = "textBoxSessionLog";
            this.LogTextBox.ReadOnly = true;
            this.LogTextBox.ScrollBars = ScrollBars.Both;
            this.LogTextBox.Size = new System.Drawing.Size(675, 404);
            this.LogTextBox.TabIndex = 0;
            this.LogTextBox.WordWrap = false;
            this.LogTab.Controls.Add((Control)this.ScriptDeleteButton);
            this.LogTab.Controls.Add((Control)this.DetailsTextBox);
            this.LogTab.Location = new System.Drawing.Point(4, 22);
            this.LogTab.Name = "tabPagePropertiesDebug";
            this.LogTab.Padding = new Padding(3);
            this.LogTab.Size = new System.Drawing.Size(681, 439);
            this.LogTab.TabIndex = 0;
            this.LogTab.Text = "PropertiesDebug";
            this.LogTab.UseVisualStyleBackColor = true;
            this.ScriptDeleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ScriptDeleteButton.Location = new System.Drawing.Point(6, 410);
            this.ScriptDeleteButton.Name = "buttonPropertiesDebugSave";
            this.ScriptDeleteButton.Size = new System.Drawing.Size(75, 23);
            this.ScriptDeleteButton.TabIndex = 2;
            this.ScriptDeleteButton.Text = "Save";
            this.ScriptDeleteButton.UseVisualStyleBackColor = true;
            this.ScriptDeleteButton.Click += new System.EventHandler(this.OnSavePropertiesDebugClick);
            this.DetailsTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.DetailsTextBox.BackColor = SystemColors.Control;
            this.DetailsTextBox.Location = new System.Drawing.Point(6, 6);
            this.DetailsTextBox.Multiline = true;
            this.DetailsTextBox.Name = "textBoxBodyProperties";
            this.DetailsTextBox.ScrollBars = ScrollBars.Both;
            this.DetailsTextBox.Size = new System.Drawing.Size(669, 398);
            this.DetailsTextBox.TabIndex = 1;
            this.LicenseTab.Controls.Add((Control)this.CleanupRunButton);
            this.LicenseTab.Controls.Add((Control)this.StartAllButton);
            this.LicenseTab.Controls.Add((Control)this.StopAllButton);
            this.LicenseTab.Controls.Add((Control)this.ScriptEditButton);
            this.LicenseTab.Controls.Add((Control)this.CheckFirmwareButton);
            this.LicenseTab.Controls.Add((Control)this.UpdateFirmwareButton);
            this.LicenseTab.Controls.Add((Control)this.NotesTextBox);
            this.LicenseTab.Location = new System.Drawing.Point(4, 22);
            this.LicenseTab.Name = "tabPageStorageDebug";
            this.LicenseTab.Size = new System.Drawing.Size(681, 439);
            this.LicenseTab.TabIndex = 3;
            this.LicenseTab.Text = "StorageDebug";
            this.LicenseTab.UseVisualStyleBackColor = true;
            this.CleanupRunButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.CleanupRunButton.Location = new System.Drawing.Point(408, 413);
            this.CleanupRunButton.Name = "buttonDownloadImages";
            this.CleanupRunButton.Size = new System.Drawing.Size(75, 23);
            this.CleanupRunButton.TabIndex = 6;
            this.CleanupRunButton.Text = "Download";
            this.CleanupRunButton.UseVisualStyleBackColor = true;
            this.CleanupRunButton.Click += new System.EventHandler(this.OnDownloadImagesClick);
            this.StartAllButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.StartAllButton.Location = new System.Drawing.Point(246, 413);
            this.StartAllButton.Name = "buttonTestLast";
            this.StartAllButton.Size = new System.Drawing.Size(75, 23);
            this.StartAllButton.TabIndex = 5;
            this.StartAllButton.Text = "Test Last";
            this.StartAllButton.UseVisualStyleBackColor = true;
            this.StartAllButton.Click += new System.EventHandler(this.OnTestLastClick);
            this.StopAllButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.StopAllButton.Location = new System.Drawing.Point(327, 413);
            this.StopAllButton.Name = "buttonTestStorage";
            this.StopAllButton.Size = new System.Drawing.Size(75, 23);
            this.StopAllButton.TabIndex = 4;
            this.StopAllButton.Text = "Test Newest";
            this.StopAllButton.UseVisualStyleBackColor = true;
            this.StopAllButton.Click += new System.EventHandler(this.OnTestNewestClick);
            this.ScriptEditButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ScriptEditButton.Location = new System.Drawing.Point(3, 413);
            this.ScriptEditButton.Name = "buttonStorageDebugSave";
            this.ScriptEditButton.Size = new System.Drawing.Size(75, 23);
            this.ScriptEditButton.TabIndex = 3;
            this.ScriptEditButton.Text = "Save";
            this.ScriptEditButton.UseVisualStyleBackColor = true;
            this.ScriptEditButton.Click += new System.EventHandler(this.OnSaveStorageDebugClick);
            this.CheckFirmwareButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.CheckFirmwareButton.Location = new System.Drawing.Point(84, 413);
            this.CheckFirmwareButton.Name = "buttonStorageRefresh";
            this.CheckFirmwareButton.Size = new System.Drawing.Size(75, 23);
            this.CheckFirmwareButton.TabIndex = 2;
            this.CheckFirmwareButton.Text = "Refresh";
            this.CheckFirmwareButton.UseVisualStyleBackColor = true;
            this.CheckFirmwareButton.Click += new System.EventHandler(this.OnStorageRefreshClick);
            this.UpdateFirmwareButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.UpdateFirmwareButton.Location = new System.Drawing.Point(165, 413);
            this.UpdateFirmwareButton.Name = "buttonStorageFindNewestFile";
            this.UpdateFirmwareButton.Size = new System.Drawing.Size(75, 23);
            this.UpdateFirmwareButton.TabIndex = 1;
            this.UpdateFirmwareButton.Text = "Find Newest File";
            this.UpdateFirmwareButton.UseVisualStyleBackColor = true;
            this.UpdateFirmwareButton.Click += new System.EventHandler(this.OnFindNewestFileClick);
            this.NotesTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.NotesTextBox.Location = new System.Drawing.Point(0, 0);
            this.NotesTextBox.Multiline = true;
            this.NotesTextBox.Name = "textBoxCameraStorage";
            this.NotesTextBox.ReadOnly = true;
            this.NotesTextBox.ScrollBars = ScrollBars.Both;
            this.NotesTextBox.Size = new System.Drawing.Size(678, 407);
            this.NotesTextBox.TabIndex = 0;
            this.ExposureTab.Controls.Add((Control)this.MonitorPanelTop);
            this.ExposureTab.Location = new System.Drawing.Point(4, 22);
            this.ExposureTab.Name = "tabPageProgram";
            this.ExposureTab.Size = new System.Drawing.Size(681, 439);
            this.ExposureTab.TabIndex = 7;
            this.ExposureTab.Text = "AutoRamp Plan";
            this.ExposureTab.UseVisualStyleBackColor = true;
            this.MonitorPanelTop.BackColor = SystemColors.ControlDarkDark;
            this.MonitorPanelTop.Controls.Add((Control)this.MonitorPanelRight);
            this.MonitorPanelTop.Controls.Add((Control)this.MonitorPanelCenter);
            this.MonitorPanelTop.Controls.Add((Control)this.MonitorPanelSide);
            this.MonitorPanelTop.Controls.Add((Control)this.MonitorPanelBottom);
            this.MonitorPanelTop.Dock = DockStyle.Fill;
            this.MonitorPanelTop.Location = new System.Drawing.Point(0, 0);
            this.MonitorPanelTop.Name = "panelProgramMain";
            this.MonitorPanelTop.Size = new System.Drawing.Size(681, 439);
            this.MonitorPanelTop.TabIndex = 0;
            this.MonitorPanelTop.Layout += new LayoutEventHandler(this.LayoutProgramPanels);
            this.MonitorPanelRight.BackColor = System.Drawing.Color.Black;
            this.MonitorPanelRight.Controls.Add((Control)this.MonitorStatusPanel);
            this.MonitorPanelRight.Controls.Add((Control)this.MonitorTempLabel);
            this.MonitorPanelRight.Location = new System.Drawing.Point(459, 0);
            this.MonitorPanelRight.Name = "panelProgramPointsBackground";
            this.MonitorPanelRight.Size = new System.Drawing.Size(202, 209);
            this.MonitorPanelRight.TabIndex = 3;
            this.MonitorStatusPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.MonitorStatusPanel.BackColor = System.Drawing.Color.Black;
            this.MonitorStatusPanel.BorderStyle = BorderStyle.FixedSingle;
            this.MonitorStatusPanel.Location = new System.Drawing.Point(3, 26);
            this.MonitorStatusPanel.Name = "panelProgramPoints";
            this.MonitorStatusPanel.Size = new System.Drawing.Size(196, 180);
            this.MonitorStatusPanel.TabIndex = 0;
            this.MonitorTempLabel.AutoSize = true;
            this.MonitorTempLabel.BackColor = System.Drawing.Color.Black;
            this.MonitorTempLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.MonitorTempLabel.ForeColor = System.Drawing.Color.White;
            this.MonitorTempLabel.Location = new System.Drawing.Point(4, 4);
            this.MonitorTempLabel.Name = "label9";
            this.MonitorTempLabel.Size = new System.Drawing.Size(106, 16);
            this.MonitorTempLabel.TabIndex = 0;
            this.MonitorTempLabel.Text = "Planned Events";
            this.MonitorPanelCenter.BackColor = System.Drawing.Color.Black;
            this.MonitorPanelCenter.Controls.Add((Control)this.MonitorCountLabel);
            this.MonitorPanelCenter.Controls.Add((Control)this.MonitorHumidityLabel);
            this.MonitorPanelCenter.Controls.Add((Control)this.MonitorPressureLabel);
            this.MonitorPanelCenter.Location = new System.Drawing.Point(0, 270);
            this.MonitorPanelCenter.Name = "panelProgramInfo";
            this.MonitorPanelCenter.Size = new System.Drawing.Size(444, 65);
            this.MonitorPanelCenter.TabIndex = 2;
            this.MonitorCountLabel.AutoSize = true;
            this.MonitorCountLabel.BackColor = System.Drawing.Color.Black;
            this.MonitorCountLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.MonitorCountLabel.ForeColor = System.Drawing.Color.White;
            this.MonitorCountLabel.Location = new System.Drawing.Point(3, 43);
            this.MonitorCountLabel.Name = "labelProgramInfoLine3";
            this.MonitorCountLabel.Size = new System.Drawing.Size(158, 16);
            this.MonitorCountLabel.TabIndex = 3;
            this.MonitorCountLabel.Text = "LabelProgramInfoLine3";
            this.MonitorHumidityLabel.AutoSize = true;
            this.MonitorHumidityLabel.BackColor = System.Drawing.Color.Black;
            this.MonitorHumidityLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.MonitorHumidityLabel.ForeColor = System.Drawing.Color.White;
            this.MonitorHumidityLabel.Location = new System.Drawing.Point(3, 24);
            this.MonitorHumidityLabel.Name = "labelProgramInfoLine2";
            this.MonitorHumidityLabel.Size = new System.Drawing.Size(158, 16);
            this.MonitorHumidityLabel.TabIndex = 2;
            this.MonitorHumidityLabel.Text = "LabelProgramInfoLine2";
            this.MonitorPressureLabel.AutoSize = true;
            this.MonitorPressureLabel.BackColor = System.Drawing.Color.Black;
            this.MonitorPressureLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.MonitorPressureLabel.ForeColor = System.Drawing.Color.White;
            this.MonitorPressureLabel.Location = new System.Drawing.Point(3, 4);
            this.MonitorPressureLabel.Name = "labelProgramInfoLine1";
            this.MonitorPressureLabel.Size = new System.Drawing.Size(158, 16);
            this.MonitorPressureLabel.TabIndex = 1;
            this.MonitorPressureLabel.Text = "LabelProgramInfoLine1";
            this.MonitorPanelSide.BackColor = SystemColors.Control;
            this.MonitorPanelSide.Controls.Add((Control)this.MonitorAlertGroupBox);
            this.MonitorPanelSide.Controls.Add((Control)this.MonitorLogGroupBox);
            this.MonitorPanelSide.Controls.Add((Control)this.MonitorGroupBox);
            this.MonitorPanelSide.Dock = DockStyle.Bottom;
            this.MonitorPanelSide.Location = new System.Drawing.Point(0, 361);
            this.MonitorPanelSide.Name = "panelProgramControls";
            this.MonitorPanelSide.Size = new System.Drawing.Size(681, 78);
            this.MonitorPanelSide.TabIndex = 1;
            this.MonitorAlertGroupBox.Controls.Add((Control)this.CleanupLabel);
            this.MonitorAlertGroupBox.Controls.Add((Control)this.CleanupDaysInput);
            this.MonitorAlertGroupBox.Controls.Add((Control)this.CleanupDaysLabel);
            this.MonitorAlertGroupBox.Controls.Add((Control)this.CleanupCountInput);
            this.MonitorAlertGroupBox.Controls.Add((Control)this.MonitorOpenLogButton);
            this.MonitorAlertGroupBox.Controls.Add((Control)this.MonitorSaveLogButton);
            this.MonitorAlertGroupBox.Controls.Add((Control)this.MonitorLogSizeLabel);
            this.MonitorAlertGroupBox.Controls.Add((Control)this.MonitorLogSizeInput);
            this.MonitorAlertGroupBox.Controls.Add((Control)this.MonitorThresholdLabel);
            this.MonitorAlertGroupBox.Controls.Add((Control)this.MonitorThresholdInput);
            this.MonitorAlertGroupBox.Controls.Add((Control)this.MonitorLightLabel);
            this.MonitorAlertGroupBox.Controls.Add((Control)this.MonitorIntervalInput);
            this.MonitorAlertGroupBox.Location = new System.Drawing.Point(375, 8);
            this.MonitorAlertGroupBox.Name = "groupBox4";
            this.MonitorAlertGroupBox.Size = new System.Drawing.Size(303, 65);
            this.MonitorAlertGroupBox.TabIndex = 10;
            this.MonitorAlertGroupBox.TabStop = false;
            this.MonitorAlertGroupBox.Text = "Predicted Scene EV";
            this.CleanupLabel.AutoSize = true;
            this.CleanupLabel.Location = new System.Drawing.Point(95, 42);
            this.CleanupLabel.Name = "label13";
            this.CleanupLabel.Size = new System.Drawing.Size(41, 13);
            this.CleanupLabel.TabIndex = 14;
            this.CleanupLabel.Text = "Spread";
            this.CleanupDaysInput.Location = new System.Drawing.Point(137, 40);
            this.CleanupDaysInput.Maximum = new decimal(new int[]
            {
        90,
        0,
        0,
        0
            });
            this.CleanupDaysInput.Name = "numericUpDownScriptEVPeriod";
            this.CleanupDaysInput.Size = new System.Drawing.Size(43, 20);
            this.CleanupDaysInput.TabIndex = 13;
            this.CleanupDaysInput.TextAlign = HorizontalAlignment.Right;
            this.HelpToolTip.SetToolTip((Control)this.CleanupDaysInput, "Flattens the exposure curve");
            this.CleanupDaysInput.Value = new decimal(new int[]
            {
        120,
        0,
        0,
        65536
            });
            this.CleanupDaysInput.ValueChanged += new System.EventHandler(this.OnScriptEvPeriodChanged);
            this.CleanupDaysLabel.AutoSize = true;
            this.CleanupDaysLabel.Location = new System.Drawing.Point(108, 16);
            this.CleanupDaysLabel.Name = "label14";
            this.CleanupDaysLabel.Size = new System.Drawing.Size(28, 13);
            this.CleanupDaysLabel.TabIndex = 12;
            this.CleanupDaysLabel.Text = "Shift";
            this.CleanupCountInput.Location = new System.Drawing.Point(138, 14);
            this.CleanupCountInput.Maximum = new decimal(new int[]
            {
        90,
        0,
        0,
        0
            });
            this.CleanupCountInput.Minimum = new decimal(new int[]
            {
        90,
        0,
        0,
        int.MinValue
            });
            this.CleanupCountInput.Name = "numericUpDownScriptEVCenter";
            this.CleanupCountInput.Size = new System.Drawing.Size(43, 20);
            this.CleanupCountInput.TabIndex = 11;
            this.CleanupCountInput.TextAlign = HorizontalAlignment.Right;
            this.HelpToolTip.SetToolTip((Control)this.CleanupCountInput, "Shifts the exposure curve");
            this.CleanupCountInput.ValueChanged += new System.EventHandler(this.OnScriptEvCenterChanged);
            this.MonitorOpenLogButton.Location = new System.Drawing.Point(241, 37);
            this.MonitorOpenLogButton.Name = "buttonSceneEVCompare";
            this.MonitorOpenLogButton.Size = new System.Drawing.Size(58, 23);
            this.MonitorOpenLogButton.TabIndex = 10;
            this.MonitorOpenLogButton.Text = "Compare";
            this.MonitorOpenLogButton.UseVisualStyleBackColor = true;
            this.MonitorOpenLogButton.Click += new System.EventHandler(this.OnSceneEvCompareClick);
            this.MonitorSaveLogButton.Location = new System.Drawing.Point(186, 37);
            this.MonitorSaveLogButton.Name = "buttonSceneEVReset";
            this.MonitorSaveLogButton.Size = new System.Drawing.Size(53, 23);
            this.MonitorSaveLogButton.TabIndex = 9;
            this.MonitorSaveLogButton.Text = "Reset";
            this.MonitorSaveLogButton.UseVisualStyleBackColor = true;
            this.MonitorSaveLogButton.Click += new System.EventHandler(this.OnSceneEvResetClick);
            this.MonitorLogSizeLabel.AutoSize = true;
            this.MonitorLogSizeLabel.Location = new System.Drawing.Point(187, 16);
            this.MonitorLogSizeLabel.Name = "label12";
            this.MonitorLogSizeLabel.Size = new System.Drawing.Size(38, 13);
            this.MonitorLogSizeLabel.TabIndex = 8;
            this.MonitorLogSizeLabel.Text = "Speed";
            this.MonitorLogSizeInput.DecimalPlaces = 1;
            this.MonitorLogSizeInput.Increment = new decimal(new int[]
            {
        1,
        0,
        0,
        65536
            });
            this.MonitorLogSizeInput.Location = new System.Drawing.Point(227, 14);
            this.MonitorLogSizeInput.Maximum = new decimal(new int[]
            {
        30,
        0,
        0,
        0
            });
            this.MonitorLogSizeInput.Minimum = new decimal(new int[]
            {
        30,
        0,
        0,
        int.MinValue
            });
            this.MonitorLogSizeInput.Name = "numericUpDownScriptEVSpeed";
            this.MonitorLogSizeInput.Size = new System.Drawing.Size(49, 20);
            this.MonitorLogSizeInput.TabIndex = 7;
            this.MonitorLogSizeInput.TextAlign = HorizontalAlignment.Right;
            this.MonitorLogSizeInput.ValueChanged += new System.EventHandler(this.OnScriptEvSpeedChanged);
            this.MonitorThresholdLabel.AutoSize = true;
            this.MonitorThresholdLabel.Location = new System.Drawing.Point(15, 42);
            this.MonitorThresholdLabel.Name = "label8";
            this.MonitorThresholdLabel.Size = new System.Drawing.Size(32, 13);
            this.MonitorThresholdLabel.TabIndex = 5;
            this.MonitorThresholdLabel.Text = "Night";
            this.MonitorThresholdInput.DecimalPlaces = 1;
            this.MonitorThresholdInput.Increment = new decimal(new int[]
            {
        1,
        0,
        0,
        65536
            });
            this.MonitorThresholdInput.Location = new System.Drawing.Point(50, 40);
            this.MonitorThresholdInput.Maximum = new decimal(new int[]
            {
        240,
        0,
        0,
        65536
            });
            this.MonitorThresholdInput.Minimum = new decimal(new int[]
            {
        100,
        0,
        0,
        65536
            });
            this.MonitorThresholdInput.Name = "numericUpDownSceneEVNight";
            this.MonitorThresholdInput.Size = new System.Drawing.Size(43, 20);
            this.MonitorThresholdInput.TabIndex = 4;
            this.MonitorThresholdInput.TextAlign = HorizontalAlignment.Right;
            this.HelpToolTip.SetToolTip((Control)this.MonitorThresholdInput, "Expected night exposure value in stops");
            this.MonitorThresholdInput.Value = new decimal(new int[]
            {
        120,
        0,
        0,
        65536
            });
            this.MonitorThresholdInput.ValueChanged += new System.EventHandler(this.OnSceneEvNightChanged);
            this.MonitorLightLabel.AutoSize = true;
            this.MonitorLightLabel.Location = new System.Drawing.Point(4, 16);
            this.MonitorLightLabel.Name = "label10";
            this.MonitorLightLabel.Size = new System.Drawing.Size(45, 13);
            this.MonitorLightLabel.TabIndex = 2;
            this.MonitorLightLabel.Text = "Daylight";
            this.MonitorIntervalInput.DecimalPlaces = 1;
            this.MonitorIntervalInput.Increment = new decimal(new int[]
            {
        1,
        0,
        0,
        65536
            });
            this.MonitorIntervalInput.Location = new System.Drawing.Point(50, 14);
            this.MonitorIntervalInput.Maximum = new decimal(new int[]
            {
        90,
        0,
        0,
        65536
            });
            this.MonitorIntervalInput.Minimum = new decimal(new int[]
            {
        20,
        0,
        0,
        -2147418112
            });
            this.MonitorIntervalInput.Name = "numericUpDownSceneEVDaylight";
            this.MonitorIntervalInput.Size = new System.Drawing.Size(43, 20);
            this.MonitorIntervalInput.TabIndex = 1;
            this.MonitorIntervalInput.TextAlign = HorizontalAlignment.Right;
            this.HelpToolTip.SetToolTip((Control)this.MonitorIntervalInput, "Expected daylight exposure value in stops");
            this.MonitorIntervalInput.ValueChanged += new System.EventHandler(this.OnSceneEvDaylightChanged);
            this.MonitorLogGroupBox.Controls.Add((Control)this.MonitorLogLabel);
            this.MonitorLogGroupBox.Controls.Add((Control)this.MonitorLogCountInput);
            this.MonitorLogGroupBox.Controls.Add((Control)this.MonitorClearLogButton);
            this.MonitorLogGroupBox.Controls.Add((Control)this.MonitorAlertCheck);
            this.MonitorLogGroupBox.Controls.Add((Control)this.MonitorResetButton);
            this.MonitorLogGroupBox.Location = new System.Drawing.Point(177, 8);
            this.MonitorLogGroupBox.Name = "groupBox3";
            this.MonitorLogGroupBox.Size = new System.Drawing.Size(196, 65);
            this.MonitorLogGroupBox.TabIndex = 9;
            this.MonitorLogGroupBox.TabStop = false;
            this.MonitorLogGroupBox.Text = "Plan";
            this.MonitorLogLabel.AutoSize = true;
            this.MonitorLogLabel.Location = new System.Drawing.Point(55, 18);
            this.MonitorLogLabel.Name = "label11";
            this.MonitorLogLabel.Size = new System.Drawing.Size(73, 13);
            this.MonitorLogLabel.TabIndex = 76;
            this.MonitorLogLabel.Text = "sec download";
            this.MonitorLogCountInput.DecimalPlaces = 1;
            this.MonitorLogCountInput.Increment = new decimal(new int[]
            {
        1,
        0,
        0,
        65536
            });
            this.MonitorLogCountInput.Location = new System.Drawing.Point(8, 16);
            this.MonitorLogCountInput.Maximum = new decimal(new int[]
            {
        15,
        0,
        0,
        0
            });
            this.MonitorLogCountInput.Name = "numericUpDownMinimumDownloadTime";
            this.MonitorLogCountInput.Size = new System.Drawing.Size(43, 20);
            this.MonitorLogCountInput.TabIndex = 75;
            this.MonitorLogCountInput.TextAlign = HorizontalAlignment.Right;
            this.HelpToolTip.SetToolTip((Control)this.MonitorLogCountInput, "Wait at least this long after image capture");
            this.MonitorLogCountInput.Value = new decimal(new int[]
            {
        20,
        0,
        0,
        65536
            });
            this.MonitorLogCountInput.ValueChanged += new System.EventHandler(this.OnMinimumDownloadTimeChanged);
            this.MonitorClearLogButton.Location = new System.Drawing.Point(134, 13);
            this.MonitorClearLogButton.Name = "buttonRecalcProgramPlan";
            this.MonitorClearLogButton.Size = new System.Drawing.Size(54, 23);
            this.MonitorClearLogButton.TabIndex = 9;
            this.MonitorClearLogButton.Text = "Recalc";
            this.HelpToolTip.SetToolTip((Control)this.MonitorClearLogButton, "Recalculate the plan");
            this.MonitorClearLogButton.UseVisualStyleBackColor = true;
            this.MonitorClearLogButton.Click += new System.EventHandler(this.OnRecalcPlanClick);
            this.MonitorAlertCheck.AutoSize = true;
            this.MonitorAlertCheck.Location = new System.Drawing.Point(8, 41);
            this.MonitorAlertCheck.Name = "checkBoxProgramPanelAddRemoveND";
            this.MonitorAlertCheck.Size = new System.Drawing.Size(67, 17);
            this.MonitorAlertCheck.TabIndex = 8;
            this.MonitorAlertCheck.Text = "Use  ND";
            this.HelpToolTip.SetToolTip((Control)this.MonitorAlertCheck, "Check if you will add/remove ND filters");
            this.MonitorAlertCheck.UseVisualStyleBackColor = true;
            this.MonitorAlertCheck.CheckedChanged += new System.EventHandler(this.OnUseNdChanged);
            this.MonitorResetButton.Location = new System.Drawing.Point(115, 37);
            this.MonitorResetButton.Name = "buttonProgramPlanMakeScript";
            this.MonitorResetButton.Size = new System.Drawing.Size(73, 23);
            this.MonitorResetButton.TabIndex = 6;
            this.MonitorResetButton.Text = "Make Script";
            this.HelpToolTip.SetToolTip((Control)this.MonitorResetButton, "Make an AutoRamp TEV script from the plan");
            this.MonitorResetButton.UseVisualStyleBackColor = true;
            this.MonitorResetButton.Click += new System.EventHandler(this.OnMakeScriptClick);
            this.MonitorGroupBox.Controls.Add((Control)this.HistoryOffRadio);
            this.MonitorGroupBox.Controls.Add((Control)this.HistoryOnRadio);
            this.MonitorGroupBox.Controls.Add((Control)this.MonitorLogOnRadio);
            this.MonitorGroupBox.Controls.Add((Control)this.MonitorOnRadio);
            this.MonitorGroupBox.Controls.Add((Control)this.MonitorOffRadio);
            this.MonitorGroupBox.Controls.Add((Control)this.MonitorAutoRadio);
            this.MonitorGroupBox.Location = new System.Drawing.Point(0, 8);
            this.MonitorGroupBox.Name = "groupBox1";
            this.MonitorGroupBox.Size = new System.Drawing.Size(175, 65);
            this.MonitorGroupBox.TabIndex = 5;
            this.MonitorGroupBox.TabStop = false;
            this.MonitorGroupBox.Text = "Graph";
            this.HistoryOffRadio.AutoSize = true;
            this.HistoryOffRadio.Location = new System.Drawing.Point(6, 45);
            this.HistoryOffRadio.Name = "radioButtonISO";
            this.HistoryOffRadio.Size = new System.Drawing.Size(43, 17);
            this.HistoryOffRadio.TabIndex = 9;
            this.HistoryOffRadio.TabStop = true;
            this.HistoryOffRadio.Text = "ISO";
            this.HistoryOffRadio.UseVisualStyleBackColor = true;
            this.HistoryOffRadio.CheckedChanged += new System.EventHandler(this.OnGraphSelectionChanged);
            this.HistoryOnRadio.AutoSize = true;
            this.HistoryOnRadio.Location = new System.Drawing.Point(90, 46);
            this.HistoryOnRadio.Name = "radioButtonAperture";
            this.HistoryOnRadio.Size = new System.Drawing.Size(65, 17);
            this.HistoryOnRadio.TabIndex = 8;
            this.HistoryOnRadio.TabStop = true;
            this.HistoryOnRadio.Text = "Aperture";
            this.HelpToolTip.SetToolTip((Control)this.HistoryOnRadio, "Show the color temperature graph");
            this.HistoryOnRadio.UseVisualStyleBackColor = true;
            this.HistoryOnRadio.CheckedChanged += new System.EventHandler(this.OnGraphSelectionChanged);
            this.MonitorLogOnRadio.AutoSize = true;
            this.MonitorLogOnRadio.Location = new System.Drawing.Point(90, 29);
            this.MonitorLogOnRadio.Name = "radioButtonGraphColorTemp";
            this.MonitorLogOnRadio.Size = new System.Drawing.Size(79, 17);
            this.MonitorLogOnRadio.TabIndex = 7;
            this.MonitorLogOnRadio.TabStop = true;
            this.MonitorLogOnRadio.Text = "Color Temp";
            this.HelpToolTip.SetToolTip((Control)this.MonitorLogOnRadio, "Show the color temperature graph");
            this.MonitorLogOnRadio.UseVisualStyleBackColor = true;
            this.MonitorLogOnRadio.CheckedChanged += new System.EventHandler(this.OnGraphSelectionChanged);
            this.MonitorOnRadio.AutoSize = true;
            this.MonitorOnRadio.Location = new System.Drawing.Point(90, 10);
            this.MonitorOnRadio.Name = "radioButtonGraphLuminance";
            this.MonitorOnRadio.Size = new System.Drawing.Size(77, 17);
            this.MonitorOnRadio.TabIndex = 6;
            this.MonitorOnRadio.TabStop = true;
            this.MonitorOnRadio.Text = "Luminance";
            this.HelpToolTip.SetToolTip((Control)this.MonitorOnRadio, "Show the luminance graph");
            this.MonitorOnRadio.UseVisualStyleBackColor = true;
            this.MonitorOnRadio.CheckedChanged += new System.EventHandler(this.OnGraphSelectionChanged);
            this.MonitorOffRadio.AutoSize = true;
            this.MonitorOffRadio.Location = new System.Drawing.Point(6, 11);
            this.MonitorOffRadio.Name = "radioButtonGraphExposure";
            this.MonitorOffRadio.Size = new System.Drawing.Size(69, 17);
            this.MonitorOffRadio.TabIndex = 5;
            this.MonitorOffRadio.TabStop = true;
            this.MonitorOffRadio.Text = "Exposure";
            this.HelpToolTip.SetToolTip((Control)this.MonitorOffRadio, "Show the exposure graph");
            this.MonitorOffRadio.UseVisualStyleBackColor = true;
            this.MonitorOffRadio.CheckedChanged += new System.EventHandler(this.OnGraphSelectionChanged);
            this.MonitorAutoRadio.AutoSize = true;
            this.MonitorAutoRadio.Location = new System.Drawing.Point(6, 28);
            this.MonitorAutoRadio.Name = "radioButtonInterval";
            this.MonitorAutoRadio.Size = new System.Drawing.Size(78, 17);
            this.MonitorAutoRadio.TabIndex = 4;
            this.MonitorAutoRadio.TabStop = true;
            this.MonitorAutoRadio.Text = "Tv/Interval";
            this.HelpToolTip.SetToolTip((Control)this.MonitorAutoRadio, "Show the time-lapse interval and Tv graphs");
            this.MonitorAutoRadio.UseVisualStyleBackColor = true;
            this.MonitorAutoRadio.CheckedChanged += new System.EventHandler(this.OnGraphSelectionChanged);
            this.MonitorPanelBottom.BackColor = System.Drawing.Color.Black;
            this.MonitorPanelBottom.Controls.Add((Control)this.MonitorAlertLabel);
            this.MonitorPanelBottom.Controls.Add((Control)this.MonitorWarningLabel);
            this.MonitorPanelBottom.Controls.Add((Control)this.MonitorNoteLabel);
            this.MonitorPanelBottom.Controls.Add((Control)this.MonitorLabel);
            this.MonitorPanelBottom.Controls.Add((Control)this.MonitorPanelLeft);
            this.MonitorPanelBottom.Location = new System.Drawing.Point(0, 0);
            this.MonitorPanelBottom.Name = "panelProgramBackground";
            this.MonitorPanelBottom.Size = new System.Drawing.Size(444, 264);
            this.MonitorPanelBottom.TabIndex = 0;
            this.MonitorAlertLabel.AutoSize = true;
            this.MonitorAlertLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.MonitorAlertLabel.ForeColor = System.Drawing.Color.Yellow;
            this.MonitorAlertLabel.Location = new System.Drawing.Point(302, 5);
            this.MonitorAlertLabel.Name = "labelProgramPlanLegend1";
            this.MonitorAlertLabel.Size = new System.Drawing.Size(61, 16);
            this.MonitorAlertLabel.TabIndex = 4;
            this.MonitorAlertLabel.Text = "Planned";
            this.MonitorWarningLabel.AutoSize = true;
            this.MonitorWarningLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.MonitorWarningLabel.ForeColor = System.Drawing.Color.Red;
            this.MonitorWarningLabel.Location = new System.Drawing.Point(366, 5);
            this.MonitorWarningLabel.Name = "labelProgramPlanLegend2";
            this.MonitorWarningLabel.Size = new System.Drawing.Size(48, 16);
            this.MonitorWarningLabel.TabIndex = 3;
            this.MonitorWarningLabel.Text = "Actual";
            this.MonitorNoteLabel.AutoSize = true;
            this.MonitorNoteLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.MonitorNoteLabel.ForeColor = System.Drawing.Color.Yellow;
            this.MonitorNoteLabel.Location = new System.Drawing.Point(144, 5);
            this.MonitorNoteLabel.Name = "labelProgramPanelTitle2";
            this.MonitorNoteLabel.Size = new System.Drawing.Size(56, 16);
            this.MonitorNoteLabel.TabIndex = 2;
            this.MonitorNoteLabel.Text = "Interval";
            this.MonitorLabel.AutoSize = true;
            this.MonitorLabel.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.MonitorLabel.ForeColor = System.Drawing.Color.Orange;
            this.MonitorLabel.Location = new System.Drawing.Point(3, 5);
            this.MonitorLabel.Name = "labelProgramPanelTitle1";
            this.MonitorLabel.Size = new System.Drawing.Size(56, 16);
            this.MonitorLabel.TabIndex = 1;
            this.MonitorLabel.Text = "Interval";
            this.MonitorPanelLeft.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.MonitorPanelLeft.BackColor = System.Drawing.Color.Black;
            this.MonitorPanelLeft.BorderStyle = BorderStyle.FixedSingle;
            this.MonitorPanelLeft.Location = new System.Drawing.Point(0, 24);
            this.MonitorPanelLeft.Name = "panelProgram";
            this.MonitorPanelLeft.Size = new System.Drawing.Size(444, 240);
            this.MonitorPanelLeft.TabIndex = 0;
            this.RefreshButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.RefreshButton.Location = new System.Drawing.Point(200, 116);
            this.RefreshButton.Name = "buttonConnect";
            this.RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.RefreshButton.TabIndex = 1;
            this.RefreshButton.Text = "Connect";
            this.RefreshButton.UseVisualStyleBackColor = true;
            this.RefreshButton.Click += new System.EventHandler(this.OnConnectClick);
            this.StartButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.StartButton.Location = new System.Drawing.Point(200, 116);
            this.StartButton.Name = "buttonDisconnect";
            this.StartButton.Size = new System.Drawing.Size(75, 23);
            this.StartButton.TabIndex = 2;
            this.StartButton.Text = "Disconnect";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.OnDisconnectClick);
            this.StopButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.StopButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Lime;
            this.StopButton.FlatStyle = FlatStyle.System;
            this.StopButton.Location = new System.Drawing.Point(7, 87);
            this.StopButton.Name = "buttonShutter";
            this.StopButton.Size = new System.Drawing.Size(85, 23);
            this.StopButton.TabIndex = 3;
            this.StopButton.TabStop = false;
            this.StopButton.Text = "Half/Full Press";
            this.StopButton.UseVisualStyleBackColor = true;
            this.StopButton.MouseDown += new MouseEventHandler(this.OnShutterMouseDown);
            this.StopButton.MouseEnter += new System.EventHandler(this.OnShutterMouseEnter);
            this.StopButton.MouseLeave += new System.EventHandler(this.OnShutterMouseLeave);
            this.StopButton.MouseUp += new MouseEventHandler(this.OnShutterMouseUp);
            this.PauseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.PauseButton.Location = new System.Drawing.Point(3, 116);
            this.PauseButton.Name = "buttonRefreshSettings";
            this.PauseButton.Size = new System.Drawing.Size(54, 23);
            this.PauseButton.TabIndex = 6;
            this.PauseButton.Text = "Refresh";
            this.HelpToolTip.SetToolTip((Control)this.PauseButton, "Refresh all camera settings");
            this.PauseButton.UseVisualStyleBackColor = true;
            this.PauseButton.Click += new System.EventHandler(this.OnRefreshSettingsClick);
            this.CloseButton.Location = new System.Drawing.Point(7, 5);
            this.CloseButton.Name = "buttonRelease";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.Text = "Press";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.OnPressClick);
            this.ReconnectButton.Location = new System.Drawing.Point(7, 32);
            this.ReconnectButton.Name = "buttonReleaseAll";
            this.ReconnectButton.Size = new System.Drawing.Size(75, 23);
            this.ReconnectButton.TabIndex = 2;
            this.ReconnectButton.Text = "Press All";
            this.ReconnectButton.UseVisualStyleBackColor = true;
            this.ReconnectButton.Click += new System.EventHandler(this.OnPressAllClick);
            this.ScheduleGroupBox.Controls.Add((Control)this.MainTabs);
            this.ScheduleGroupBox.Dock = DockStyle.Fill;
            this.ScheduleGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ScheduleGroupBox.Name = "groupBoxCameraSettings";
            this.ScheduleGroupBox.Size = new System.Drawing.Size(298, 314);
            this.ScheduleGroupBox.TabIndex = 10;
            this.ScheduleGroupBox.TabStop = false;
            this.ScheduleGroupBox.Text = "Camera Settings";
            this.MainTabs.Controls.Add((Control)this.CaptureTab);
            this.MainTabs.Controls.Add((Control)this.SetupTab);
            this.MainTabs.Controls.Add((Control)this.ViewTab);
            this.MainTabs.Controls.Add((Control)this.ReportTab);
            this.MainTabs.Controls.Add((Control)this.MonitorTab);
            this.MainTabs.Controls.Add((Control)this.HistoryTab);
            this.MainTabs.Dock = DockStyle.Fill;
            this.MainTabs.Location = new System.Drawing.Point(3, 16);
            this.MainTabs.Name = "tabControlMain";
            this.MainTabs.SelectedIndex = 0;
            this.MainTabs.Size = new System.Drawing.Size(292, 295);
            this.MainTabs.TabIndex = 0;
            this.MainTabs.SelectedIndexChanged += new System.EventHandler(this.OnSettingsTabSelected);
            this.CaptureTab.BackColor = SystemColors.Window;
            this.CaptureTab.Controls.Add((Control)this.CleanupLimitInput);
            this.CaptureTab.Controls.Add((Control)this.CleanupAutoCheck);
            this.CaptureTab.Controls.Add((Control)this.ReportPrintButton);
            this.CaptureTab.Controls.Add((Control)this.ReportSaveButton);
            this.CaptureTab.Controls.Add((Control)this.StatusFlowPanel);
            this.CaptureTab.Location = new System.Drawing.Point(4, 22);
            this.CaptureTab.Name = "tabPageSettingsControl";
            this.CaptureTab.Padding = new Padding(3);
            this.CaptureTab.Size = new System.Drawing.Size(284, 269);
            this.CaptureTab.TabIndex = 2;
            this.CaptureTab.Text = "Control";
            this.CleanupLimitInput.DecimalPlaces = 1;
            this.CleanupLimitInput.Increment = new decimal(new int[]
            {
        1,
        0,
        0,
        65536
            });
            this.CleanupLimitInput.Location = new System.Drawing.Point(114, 216);
            this.CleanupLimitInput.Maximum = new decimal(new int[]
            {
        910,
        0,
        0,
        65536
            });
            this.CleanupLimitInput.Name = "numericUpDownDefaultLensTwistFStop";
            this.CleanupLimitInput.Size = new System.Drawing.Size(53, 20);
            this.CleanupLimitInput.TabIndex = 9;
            this.CleanupLimitInput.TextAlign = HorizontalAlignment.Right;
            this.HelpToolTip.SetToolTip((Control)this.CleanupLimitInput, "Av value of the manual aperture lens");
            this.CleanupLimitInput.Value = new decimal(new int[]
            {
        160,
        0,
        0,
        65536
            });
            this.CleanupLimitInput.Visible = false;
            this.CleanupLimitInput.ValueChanged += new System.EventHandler(this.OnManualLensFStopChanged);
            this.CleanupAutoCheck.AutoSize = true;
            this.CleanupAutoCheck.Location = new System.Drawing.Point(7, 217);
            this.CleanupAutoCheck.Name = "checkBoxManualLens";
            this.CleanupAutoCheck.Size = new System.Drawing.Size(103, 17);
            this.CleanupAutoCheck.TabIndex = 0;
            this.CleanupAutoCheck.Text = "Manual Lens Av";
            this.HelpToolTip.SetToolTip((Control)this.CleanupAutoCheck, "Check if using a manual aperture lens");
            this.CleanupAutoCheck.UseVisualStyleBackColor = true;
            this.CleanupAutoCheck.Visible = false;
            this.CleanupAutoCheck.CheckedChanged += new System.EventHandler(this.OnManualLensToggled);
            this.ReportPrintButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ReportPrintButton.Location = new System.Drawing.Point(140, 240);
            this.ReportPrintButton.Name = "buttonLoadControlSettings";
            this.ReportPrintButton.Size = new System.Drawing.Size(140, 23);
            this.ReportPrintButton.TabIndex = 2;
            this.ReportPrintButton.Text = "Load initial settings";
            this.ReportPrintButton.UseVisualStyleBackColor = true;
            this.ReportPrintButton.Click += new System.EventHandler(this.OnLoadSettingsClick);
            this.ReportSaveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ReportSaveButton.Location = new System.Drawing.Point(7, 240);
            this.ReportSaveButton.Name = "buttonSaveControlSettings";
            this.ReportSaveButton.Size = new System.Drawing.Size(127, 23);
            this.ReportSaveButton.TabIndex = 0;
            this.ReportSaveButton.Text = "Save as initial settings";
            this.HelpToolTip.SetToolTip((Control)this.ReportSaveButton, "Save as initial camera settings");
            this.ReportSaveButton.UseVisualStyleBackColor = true;
            this.ReportSaveButton.Click += new System.EventHandler(this.OnSaveSettingsClick);
            this.StatusFlowPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.StatusFlowPanel.BackColor = SystemColors.Window;
            this.StatusFlowPanel.FlowDirection = FlowDirection.TopDown;
            this.StatusFlowPanel.Location = new System.Drawing.Point(3, 3);
            this.StatusFlowPanel.Margin = new Padding(0);
            this.StatusFlowPanel.Name = "flowLayoutPanelSettingsControl";
            this.StatusFlowPanel.Size = new System.Drawing.Size(278, 211);
            this.StatusFlowPanel.TabIndex = 1;
            this.SetupTab.BackColor = SystemColors.Window;
            this.SetupTab.Controls.Add((Control)this.ExposureFlowPanel);
            this.SetupTab.Location = new System.Drawing.Point(4, 22);
            this.SetupTab.Name = "tabPageSettingsSetup";
            this.SetupTab.Padding = new Padding(3);
            this.SetupTab.Size = new System.Drawing.Size(284, 269);
            this.SetupTab.TabIndex = 1;
            this.SetupTab.Text = "Setup";
            this.ExposureFlowPanel.BackColor = SystemColors.Window;
            this.ExposureFlowPanel.Dock = DockStyle.Fill;
            this.ExposureFlowPanel.Location = new System.Drawing.Point(3, 3);
            this.ExposureFlowPanel.Name = "flowLayoutPanelSettingsSetup";
            this.ExposureFlowPanel.Size = new System.Drawing.Size(278, 263);
            this.ExposureFlowPanel.TabIndex = 1;
            this.ViewTab.BackColor = SystemColors.Window;
            this.ViewTab.Controls.Add((Control)this.MonitorLogCheck);
            this.ViewTab.Controls.Add((Control)this.ShowHistogramCheck);
            this.ViewTab.Location = new System.Drawing.Point(4, 22);
            this.ViewTab.Name = "tabPageAutoRamp";
            this.ViewTab.Size = new System.Drawing.Size(284, 269);
            this.ViewTab.TabIndex = 10;
            this.ViewTab.Text = "AutoRamp";
            this.MonitorLogCheck.AutoSize = true;
            this.MonitorLogCheck.Location = new System.Drawing.Point(116, 4);
            this.MonitorLogCheck.Name = "checkBoxFollowAutoRampScript";
            this.MonitorLogCheck.Size = new System.Drawing.Size(163, 17);
            this.MonitorLogCheck.TabIndex = 1;
            this.MonitorLogCheck.Text = "Follow AutoRamp TEV Script";
            this.MonitorLogCheck.UseVisualStyleBackColor = true;
            this.MonitorLogCheck.CheckedChanged += new System.EventHandler(this.OnFollowPlanChanged);
            this.ShowHistogramCheck.AutoSize = true;
            this.ShowHistogramCheck.Location = new System.Drawing.Point(7, 4);
            this.ShowHistogramCheck.Name = "checkBoxAutoRampActive";
            this.ShowHistogramCheck.Size = new System.Drawing.Size(106, 17);
            this.ShowHistogramCheck.TabIndex = 0;
            this.ShowHistogramCheck.Text = "Auto ramping on ";
            this.HelpToolTip.SetToolTip((Control)this.ShowHistogramCheck, "Automatically adjust settings to maintain a luminance value");
            this.ShowHistogramCheck.UseVisualStyleBackColor = true;
            this.ShowHistogramCheck.CheckedChanged += new System.EventHandler(this.OnAutoRampActiveChanged);
            this.ReportTab.BackColor = SystemColors.Window;
            this.ReportTab.Location = new System.Drawing.Point(4, 22);
            this.ReportTab.Margin = new Padding(0);
            this.ReportTab.Name = "tabPageAutoRampInterval";
            this.ReportTab.Size = new System.Drawing.Size(284, 269);
            this.ReportTab.TabIndex = 12;
            this.ReportTab.Text = "Ramper";
            this.MonitorTab.BackColor = SystemColors.Window;
            this.MonitorTab.Controls.Add((Control)this.MonitorEnabledCheck);
            this.MonitorTab.Location = new System.Drawing.Point(4, 22);
            this.MonitorTab.Name = "tabPageDolly";
            this.MonitorTab.Size = new System.Drawing.Size(284, 269);
            this.MonitorTab.TabIndex = 11;
            this.MonitorTab.Text = "Dolly";
            this.MonitorEnabledCheck.AutoSize = true;
            this.MonitorEnabledCheck.Location = new System.Drawing.Point(4, 3);
            this.MonitorEnabledCheck.Name = "checkBoxDollyActive";
            this.MonitorEnabledCheck.Size = new System.Drawing.Size(107, 17);
            this.MonitorEnabledCheck.TabIndex = 0;
            this.MonitorEnabledCheck.Text = "Dolly stepping on";
            this.HelpToolTip.SetToolTip((Control)this.MonitorEnabledCheck, "Dolly stepping on during time-lapse");
            this.MonitorEnabledCheck.UseVisualStyleBackColor = true;
            this.MonitorEnabledCheck.CheckedChanged += new System.EventHandler(this.OnDollyActiveChanged);
            this.HistoryTab.Controls.Add((Control)this.HistoryEnabledCheck);
            this.HistoryTab.Location = new System.Drawing.Point(4, 22);
            this.HistoryTab.Name = "tabPagePanTilt";
            this.HistoryTab.Size = new System.Drawing.Size(284, 269);
            this.HistoryTab.TabIndex = 13;
            this.HistoryTab.Text = "Pan/Tilt";
            this.HistoryTab.UseVisualStyleBackColor = true;
            this.HistoryEnabledCheck.AutoSize = true;
            this.HistoryEnabledCheck.Location = new System.Drawing.Point(4, 3);
            this.HistoryEnabledCheck.Name = "checkBoxPanTiltActive";
            this.HistoryEnabledCheck.Size = new System.Drawing.Size(79, 17);
            this.HistoryEnabledCheck.TabIndex = 0;
            this.HistoryEnabledCheck.Text = "Pan/Tilt on";
            this.HelpToolTip.SetToolTip((Control)this.HistoryEnabledCheck, "Enagage Pan/Tilt movement during time-lapse");
            this.HistoryEnabledCheck.UseVisualStyleBackColor = true;
            this.HistoryEnabledCheck.CheckedChanged += new System.EventHandler(this.OnPanTiltToggled);
            this.CameraStatusList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.CameraStatusList.DropDownStyle = ComboBoxStyle.Simple;
            this.CameraStatusList.FormattingEnabled = true;
            this.CameraStatusList.Location = new System.Drawing.Point(3, 3);
            this.CameraStatusList.Name = "comboBoxCamerasConnected";
            this.CameraStatusList.Size = new System.Drawing.Size(272, 109);
            this.CameraStatusList.TabIndex = 5;
            this.CameraStatusList.SelectedIndexChanged += new System.EventHandler(this.OnComboChanged);
            this.MainMenu.Items.AddRange(new ToolStripItem[]
            {
        (ToolStripItem) this.FileMenu,
        (ToolStripItem) this.TrayShowItem,
        (ToolStripItem) this.EditMenu,
        (ToolStripItem) this.ToolsMenu
            });
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "menuStrip";
            this.MainMenu.Size = new System.Drawing.Size(1008, 24);
            this.MainMenu.TabIndex = 14;
            this.MainMenu.Text = "menuStrip1";
            this.FileMenu.DropDownItems.AddRange(new ToolStripItem[]
            {
        (ToolStripItem) this.NewProjectMenuItem,
        (ToolStripItem) this.OpenProjectMenuItem,
        (ToolStripItem) this.SaveProjectMenuItem,
        (ToolStripItem) this.FileMenuSeparator,
        (ToolStripItem) this.SaveAsMenuItem,
        (ToolStripItem) this.ExitMenuItem,
        (ToolStripItem) this.ToolsSeparator,
        (ToolStripItem) this.AboutMenuItem,
        (ToolStripItem) this.HelpSeparator,
        (ToolStripItem) this.ExportMenuItem,
        (ToolStripItem) this.ExportSeparator,
        (ToolStripItem) this.UpdateMenuItem
            });
            this.FileMenu.Name = "fileToolStripMenuItem";
            this.FileMenu.ShortcutKeys = Keys.Control | Keys.N;
            this.FileMenu.Size = new System.Drawing.Size(56, 20);
            this.FileMenu.Text = "&Project";
            this.FileMenu.DropDownOpening += new System.EventHandler(this.OnProjectMenuOpening);
            this.NewProjectMenuItem.Name = "newToolStripMenuItem";
            this.NewProjectMenuItem.ShortcutKeys = Keys.Control | Keys.N;
            this.NewProjectMenuItem.Size = new System.Drawing.Size(261, 22);
            this.NewProjectMenuItem.Text = "&New Project";
            this.NewProjectMenuItem.Click += new System.EventHandler(this.OnNewProjectClick);
            this.OpenProjectMenuItem.Name = "loadToolStripMenuItem";
            this.OpenProjectMenuItem.ShortcutKeys = Keys.Control | Keys.L;
            this.OpenProjectMenuItem.Size = new System.Drawing.Size(261, 22);
            this.OpenProjectMenuItem.Text = "&Load Project";
            this.OpenProjectMenuItem.Click += new System.EventHandler(this.OnLoadProjectClick);
            this.SaveProjectMenuItem.Name = "closeToolStripMenuItem";
            this.SaveProjectMenuItem.ShortcutKeys = Keys.Control | Keys.W;
            this.SaveProjectMenuItem.Size = new System.Drawing.Size(261, 22);
            this.SaveProjectMenuItem.Text = "Close Project";
            this.SaveProjectMenuItem.Click += new System.EventHandler(this.OnCloseProjectClick);
            this.FileMenuSeparator.Name = "toolStripSeparator1";
            this.FileMenuSeparator.Size = new System.Drawing.Size(258, 6);
            this.SaveAsMenuItem.Name = "saveToolStripMenuItem";
            this.SaveAsMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            this.SaveAsMenuItem.Size = new System.Drawing.Size(261, 22);
            this.SaveAsMenuItem.Text = "&Save Project";
            this.SaveAsMenuItem.Click += new System.EventHandler(this.OnSaveProjectClick);
            this.ExitMenuItem.Name = "saveAsToolStripMenuItem";
            this.ExitMenuItem.ShortcutKeys = Keys.S | Keys.Shift | Keys.Control;
            this.ExitMenuItem.Size = new System.Drawing.Size(261, 22);
            this.ExitMenuItem.Text = "Save &As";
            this.ExitMenuItem.Click += new System.EventHandler(this.OnSaveProjectAsClick);
            this.ToolsSeparator.Name = "toolStripSeparator2";
            this.ToolsSeparator.Size = new System.Drawing.Size(258, 6);
            this.AboutMenuItem.Name = "recentProjectsToolStripMenuItem";
            this.AboutMenuItem.ShortcutKeys = Keys.P | Keys.Shift | Keys.Control | Keys.Alt;
            this.AboutMenuItem.Size = new System.Drawing.Size(261, 22);
            this.AboutMenuItem.Text = "Recent Projects...";
            this.AboutMenuItem.DropDownOpening += new System.EventHandler(this.OnRecentProjectsOpening);
            this.HelpSeparator.Name = "toolStripSeparator3";
            this.HelpSeparator.Size = new System.Drawing.Size(258, 6);
            this.ExportMenuItem.Name = "projectSettingsToolStripMenuItem";
            this.ExportMenuItem.ShortcutKeys = Keys.K | Keys.Shift | Keys.Control | Keys.Alt;
            this.ExportMenuItem.Size = new System.Drawing.Size(261, 22);
            this.ExportMenuItem.Text = "Project Settings...";
            this.ExportMenuItem.Click += new System.EventHandler(this.OnProjectSettingsClick);
            this.ExportSeparator.Name = "toolStripSeparator4";
            this.ExportSeparator.Size = new System.Drawing.Size(258, 6);
            this.UpdateMenuItem.Name = "exitToolStripMenuItem";
            this.UpdateMenuItem.ShortcutKeys = Keys.Q | Keys.Control;
            this.UpdateMenuItem.Size = new System.Drawing.Size(261, 22);
            this.UpdateMenuItem.Text = "E&xit";
            this.UpdateMenuItem.Click += new System.EventHandler(this.OnExitClick);
            this.TrayShowItem.DropDownItems.AddRange(new ToolStripItem[]
            {
        (ToolStripItem) this.TrayExitItem,
        (ToolStripItem) this.ToolsExportMenuItem
            });
            this.TrayShowItem.Name = "cameraToolStripMenuItem";
            this.TrayShowItem.Size = new System.Drawing.Size(60, 20);
            this.TrayShowItem.Text = "Camera";
            this.TrayExitItem.Name = "profileToolStripMenuItem";
            this.TrayExitItem.Size = new System.Drawing.Size(108, 22);
            this.TrayExitItem.Text = "Profile";
            this.TrayExitItem.Click += new System.EventHandler(this.OnCameraProfileClick);
            this.ToolsExportMenuItem.Name = "groupToolStripMenuItem";
            this.ToolsExportMenuItem.Size = new System.Drawing.Size(108, 22);
            this.ToolsExportMenuItem.Text = "Group";
            this.ToolsExportMenuItem.Click += new System.EventHandler(this.OnCameraGroupClick);
            this.EditMenu.DropDownItems.AddRange(new ToolStripItem[]
            {
        (ToolStripItem) this.ViewMenu,
        (ToolStripItem) this.ViewZoomMenuItem,
        (ToolStripItem) this.ViewFullMenuItem,
        (ToolStripItem) this.MonitorMenuItem,
        (ToolStripItem) this.MonitorHelpMenuItem,
        (ToolStripItem) this.CleanupMenuItem
            });
            this.EditMenu.Name = "toolsToolStripMenuItem";
            this.EditMenu.Size = new System.Drawing.Size(47, 20);
            this.EditMenu.Text = "&Tools";
            this.ViewMenu.Name = "optionsToolStripMenuItem";
            this.ViewMenu.Size = new System.Drawing.Size(268, 22);
            this.ViewMenu.Text = "&Options";
            this.ViewMenu.Click += new System.EventHandler(this.OnOptionsClick);
            this.ViewZoomMenuItem.Name = "autoRampTestToolStripMenuItem";
            this.ViewZoomMenuItem.Size = new System.Drawing.Size(268, 22);
            this.ViewZoomMenuItem.Text = "AutoRampTest";
            this.ViewZoomMenuItem.Click += new System.EventHandler(this.OnAutoRampTestClick);
            this.ViewFullMenuItem.Name = "resizeToolStripMenuItem";
            this.ViewFullMenuItem.Size = new System.Drawing.Size(268, 22);
            this.ViewFullMenuItem.Text = "Resize";
            this.ViewFullMenuItem.Click += new System.EventHandler(this.OnResizeClick);
            this.MonitorMenuItem.Name = "imageLogFstopsToolStripMenuItem";
            this.MonitorMenuItem.Size = new System.Drawing.Size(268, 22);
            this.MonitorMenuItem.Text = "ImageLog f-stops";
            this.MonitorMenuItem.Click += new System.EventHandler(this.OnImageLogFStopsClick);
            this.MonitorHelpMenuItem.Name = "loadImageLogToolStripMenuItem";
            this.MonitorHelpMenuItem.Size = new System.Drawing.Size(268, 22);
            this.MonitorHelpMenuItem.Text = "Load Historical Data from ImageLog ";
            this.MonitorHelpMenuItem.Click += new System.EventHandler(this.OnLoadImageLogClick);
            this.CleanupMenuItem.Name = "saveLogFilesToolStripMenuItem";
            this.CleanupMenuItem.Size = new System.Drawing.Size(268, 22);
            this.CleanupMenuItem.Text = "Save Log Files";
            this.CleanupMenuItem.Click += new System.EventHandler(this.OnFormCloseSaveLogs);
            this.ToolsMenu.DropDownItems.AddRange(new ToolStripItem[]
            {
        (ToolStripItem) this.ViewExportMenuItem,
        (ToolStripItem) this.HelpMenu,
        (ToolStripItem) this.ViewSeparator,
        (ToolStripItem) this.HelpAboutMenuItem,
        (ToolStripItem) this.HelpSupportMenuItem,
        (ToolStripItem) this.HelpSeparatorTwo,
        (ToolStripItem) this.OptionsMenuItem
            });
            this.ToolsMenu.Name = "helpToolStripMenuItem";
            this.ToolsMenu.Size = new System.Drawing.Size(44, 20);
            this.ToolsMenu.Text = "Help";
            this.ViewExportMenuItem.Name = "productLicenseToolStripMenuItem";
            this.ViewExportMenuItem.Size = new System.Drawing.Size(161, 22);
            this.ViewExportMenuItem.Text = "Product License";
            this.ViewExportMenuItem.Click += new System.EventHandler(this.OnProductLicenseClick);
            this.HelpMenu.Name = "trialLicenseToolStripMenuItem";
            this.HelpMenu.Size = new System.Drawing.Size(161, 22);
            this.HelpMenu.Text = "Trial License";
            this.HelpMenu.Click += new System.EventHandler(this.OnTrialLicenseClick);
            this.ViewSeparator.Name = "toolStripSeparator5";
            this.ViewSeparator.Size = new System.Drawing.Size(158, 6);
            this.HelpAboutMenuItem.Name = "visitWebsiteToolStripMenuItem";
            this.HelpAboutMenuItem.Size = new System.Drawing.Size(161, 22);
            this.HelpAboutMenuItem.Text = "Visit Website";
            this.HelpAboutMenuItem.Click += new System.EventHandler(this.OnVisitWebsiteClick);
            this.HelpSupportMenuItem.Name = "contactSupportToolStripMenuItem";
            this.HelpSupportMenuItem.Size = new System.Drawing.Size(161, 22);
            this.HelpSupportMenuItem.Text = "Contact Support";
            this.HelpSupportMenuItem.Click += new System.EventHandler(this.OnContactSupportClick);
            this.HelpSeparatorTwo.Name = "toolStripSeparator6";
            this.HelpSeparatorTwo.Size = new System.Drawing.Size(158, 6);
            this.OptionsMenuItem.Name = "aboutToolStripMenuItem";
            this.OptionsMenuItem.Size = new System.Drawing.Size(161, 22);
            this.OptionsMenuItem.Text = "About...";
            this.OptionsMenuItem.Click += new System.EventHandler(this.OnAboutClick);
            this.OpenProjectDialog.FileName = "openFileDialog1";
            this.BrowseButton.Location = new System.Drawing.Point(6, 15);
            this.BrowseButton.Name = "buttonStartTimelapse";
            this.BrowseButton.Size = new System.Drawing.Size(54, 23);
            this.BrowseButton.TabIndex = 16;
            this.BrowseButton.Text = "Start";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.OnTimelapseStart);
            this.IntervalInput.DecimalPlaces = 2;
            this.IntervalInput.Location = new System.Drawing.Point(34, 65);
            this.IntervalInput.Maximum = new decimal(new int[]
            {
        6099,
        0,
        0,
        131072
            });
            this.IntervalInput.Name = "numericUpDownIntervalSeconds";
            this.IntervalInput.Size = new System.Drawing.Size(50, 20);
            this.IntervalInput.TabIndex = 17;
            this.IntervalInput.TextAlign = HorizontalAlignment.Right;
            this.IntervalInput.Value = new decimal(new int[]
            {
        60,
        0,
        0,
        65536
            });
            this.IntervalInput.ValueChanged += new System.EventHandler(this.OnTimerValueChanged);
            this.ApplyButton.Enabled = false;
            this.ApplyButton.Location = new System.Drawing.Point(66, 15);
            this.ApplyButton.Name = "buttonStopTimelapse";
            this.ApplyButton.Size = new System.Drawing.Size(63, 23);
            this.ApplyButton.TabIndex = 18;
            this.ApplyButton.Text = "Stop";
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new System.EventHandler(this.OnTimelapseStop);
            this.BottomStatusStrip.Items.AddRange(new ToolStripItem[]
            {
        (ToolStripItem) this.ProgressBar,
        (ToolStripItem) this.StatusLabel,
        (ToolStripItem) this.CameraDropDown,
        (ToolStripItem) this.RemainingStatusLabel,
        (ToolStripItem) this.ClockStatusLabel,
        (ToolStripItem) this.ProgressStatusLabel,
        (ToolStripItem) this.FramesStatusLabel,
        (ToolStripItem) this.CameraStatusLabel
            });
            this.BottomStatusStrip.Location = new System.Drawing.Point(0, 538);
            this.BottomStatusStrip.Name = "statusStripMain";
            this.BottomStatusStrip.Size = new System.Drawing.Size(1008, 24);
            this.BottomStatusStrip.TabIndex = 19;
            this.BottomStatusStrip.Text = "statusStrip1";
            this.ProgressBar.Name = "toolStripProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(100, 18);
            this.StatusLabel.Name = "labelTime";
            this.StatusLabel.Size = new System.Drawing.Size(34, 19);
            this.StatusLabel.Text = "Time";
            this.CameraDropDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.CameraDropDown.DropDownItems.AddRange(new ToolStripItem[]
            {
        (ToolStripItem) this.CameraDropDownItem
            });
            this.CameraDropDown.Image = (System.Drawing.Image)componentResourceManager.GetObject("toolStripDropDownButtonCameras.Image");
            this.CameraDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CameraDropDown.Name = "toolStripDropDownButtonCameras";
            this.CameraDropDown.Size = new System.Drawing.Size(29, 22);
            this.CameraDropDown.Text = "toolStripDropDownButton1";
            this.CameraDropDown.ToolTipText = "Select Camera";
            this.CameraDropDownItem.Name = "toolStripMenuItem1";
            this.CameraDropDownItem.Size = new System.Drawing.Size(196, 22);
            this.CameraDropDownItem.Text = "No cameras connected";
            this.RemainingStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.RemainingStatusLabel.Name = "cameraName";
            this.RemainingStatusLabel.Size = new System.Drawing.Size(52, 19);
            this.RemainingStatusLabel.Text = "Camera";
            this.ClockStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.ClockStatusLabel.Name = "captureInfo";
            this.ClockStatusLabel.Size = new System.Drawing.Size(142, 19);
            this.ClockStatusLabel.Text = "0 Busy, 0/0 Downloading";
            this.ClockStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ProgressStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.ProgressStatusLabel.Name = "taskInfo";
            this.ProgressStatusLabel.Size = new System.Drawing.Size(48, 19);
            this.ProgressStatusLabel.Text = "0 Tasks";
            this.FramesStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.FramesStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.FramesStatusLabel.Name = "apiError";
            this.FramesStatusLabel.Size = new System.Drawing.Size(52, 19);
            this.FramesStatusLabel.Text = "apiError";
            this.CameraStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.CameraStatusLabel.ForeColor = System.Drawing.Color.DarkGreen;
            this.CameraStatusLabel.Name = "apiMessage";
            this.CameraStatusLabel.Size = new System.Drawing.Size(73, 19);
            this.CameraStatusLabel.Text = "apiMessage";
            this.RefreshTimer.Enabled = true;
            this.RefreshTimer.Interval = 1000;
            this.RefreshTimer.Tick += new System.EventHandler(this.OnClockTick);
            this.TrayContextMenu.Name = "contextMenuStrip1";
            this.TrayContextMenu.Size = new System.Drawing.Size(61, 4);
            this.LicenseGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.LicenseGroupBox.Controls.Add((Control)this.OptionsTabs);
            this.LicenseGroupBox.Location = new System.Drawing.Point(0, 0);
            this.LicenseGroupBox.Name = "groupBoxCameras";
            this.LicenseGroupBox.Size = new System.Drawing.Size(298, 193);
            this.LicenseGroupBox.TabIndex = 25;
            this.LicenseGroupBox.TabStop = false;
            this.LicenseGroupBox.Text = "Cameras";
            this.OptionsTabs.Controls.Add((Control)this.ExposureOptionsTab);
            this.OptionsTabs.Controls.Add((Control)this.TrialOptionsTab);
            this.OptionsTabs.Controls.Add((Control)this.ConnectionOptionsTab);
            this.OptionsTabs.Controls.Add((Control)this.GeneralOptionsTab);
            this.OptionsTabs.Dock = DockStyle.Fill;
            this.OptionsTabs.Location = new System.Drawing.Point(3, 16);
            this.OptionsTabs.Name = "tabControl1";
            this.OptionsTabs.SelectedIndex = 0;
            this.OptionsTabs.Size = new System.Drawing.Size(292, 174);
            this.OptionsTabs.TabIndex = 0;
            this.OptionsTabs.TabStop = false;
            this.ExposureOptionsTab.BackColor = System.Drawing.Color.White;
            this.ExposureOptionsTab.Controls.Add((Control)this.AdvancedLeftPanel);
            this.ExposureOptionsTab.Location = new System.Drawing.Point(4, 22);
            this.ExposureOptionsTab.Name = "tabPageSelected";
            this.ExposureOptionsTab.Size = new System.Drawing.Size(284, 148);
            this.ExposureOptionsTab.TabIndex = 2;
            this.ExposureOptionsTab.Text = "Shutter";
            this.ExposureOptionsTab.UseVisualStyleBackColor = true;
            this.AdvancedLeftPanel.BackColor = SystemColors.Window;
            this.AdvancedLeftPanel.Controls.Add((Control)this.StopButton);
            this.AdvancedLeftPanel.Controls.Add((Control)this.ScriptGroupBox);
            this.AdvancedLeftPanel.Controls.Add((Control)this.ScriptRunButton);
            this.AdvancedLeftPanel.Controls.Add((Control)this.ExposureLabel);
            this.AdvancedLeftPanel.Controls.Add((Control)this.CloseButton);
            this.AdvancedLeftPanel.Controls.Add((Control)this.ScriptNameLabel);
            this.AdvancedLeftPanel.Controls.Add((Control)this.ScriptOutputLabel);
            this.AdvancedLeftPanel.Controls.Add((Control)this.ReconnectButton);
            this.AdvancedLeftPanel.Dock = DockStyle.Fill;
            this.AdvancedLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.AdvancedLeftPanel.Name = "panelCameraShutter";
            this.AdvancedLeftPanel.Size = new System.Drawing.Size(284, 148);
            this.AdvancedLeftPanel.TabIndex = 0;
            this.ScriptGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.ScriptGroupBox.Controls.Add((Control)this.ReportAutoCheck);
            this.ScriptGroupBox.Controls.Add((Control)this.ScriptLoopRadio);
            this.ScriptGroupBox.Controls.Add((Control)this.ExposureValueLabel);
            this.ScriptGroupBox.Controls.Add((Control)this.ExposureValueInput);
            this.ScriptGroupBox.Controls.Add((Control)this.BulbModeRadio);
            this.ScriptGroupBox.Controls.Add((Control)this.ManualModeRadio);
            this.ScriptGroupBox.Controls.Add((Control)this.AutoModeRadio);
            this.ScriptGroupBox.Controls.Add((Control)this.ScriptOnceRadio);
            this.ScriptGroupBox.Controls.Add((Control)this.ScriptStepLabel);
            this.ScriptGroupBox.Controls.Add((Control)this.ScriptStepInput);
            this.ScriptGroupBox.Controls.Add((Control)this.ScriptRandomRadio);
            this.ScriptGroupBox.Controls.Add((Control)this.ScriptCountLabel);
            this.ScriptGroupBox.Controls.Add((Control)this.ScriptCountInput);
            this.ScriptGroupBox.Controls.Add((Control)this.ScriptOnRadio);
            this.ScriptGroupBox.Controls.Add((Control)this.ScriptOffRadio);
            this.ScriptGroupBox.Location = new System.Drawing.Point(95, 3);
            this.ScriptGroupBox.Name = "groupBox2";
            this.ScriptGroupBox.Size = new System.Drawing.Size(186, 123);
            this.ScriptGroupBox.TabIndex = 10;
            this.ScriptGroupBox.TabStop = false;
            this.ScriptGroupBox.Text = "Shutter Action";
            this.ReportAutoCheck.AutoSize = true;
            this.ReportAutoCheck.Location = new System.Drawing.Point(137, 35);
            this.ReportAutoCheck.Name = "checkBoxUseExtBulbControl";
            this.ReportAutoCheck.Size = new System.Drawing.Size(47, 17);
            this.ReportAutoCheck.TabIndex = 5;
            this.ReportAutoCheck.Text = "EXT";
            this.HelpToolTip.SetToolTip((Control)this.ReportAutoCheck, "Use MX2/MX3 or Emotimo to activate shutter");
            this.ReportAutoCheck.UseVisualStyleBackColor = true;
            this.ReportAutoCheck.CheckedChanged += new System.EventHandler(this.OnBulbControllerChanged);
            this.ScriptLoopRadio.AutoSize = true;
            this.ScriptLoopRadio.Location = new System.Drawing.Point(85, 100);
            this.ScriptLoopRadio.Name = "radioButtonReleaseWB";
            this.ScriptLoopRadio.Size = new System.Drawing.Size(43, 17);
            this.ScriptLoopRadio.TabIndex = 8;
            this.ScriptLoopRadio.Text = "WB";
            this.HelpToolTip.SetToolTip((Control)this.ScriptLoopRadio, "Custom white balance bracketing (Pro version)");
            this.ScriptLoopRadio.UseVisualStyleBackColor = true;
            this.ScriptLoopRadio.CheckedChanged += new System.EventHandler(this.OnReleaseModeChanged);
            this.ExposureValueLabel.AutoSize = true;
            this.ExposureValueLabel.Location = new System.Drawing.Point(147, 80);
            this.ExposureValueLabel.Name = "label1";
            this.ExposureValueLabel.Size = new System.Drawing.Size(24, 13);
            this.ExposureValueLabel.TabIndex = 13;
            this.ExposureValueLabel.Text = "sec";
            this.ExposureValueInput.Increment = new decimal(new int[]
            {
        10,
        0,
        0,
        0
            });
            this.ExposureValueInput.Location = new System.Drawing.Point(104, 78);
            this.ExposureValueInput.Maximum = new decimal(new int[]
            {
        999,
        0,
        0,
        0
            });
            this.ExposureValueInput.Minimum = new decimal(new int[]
            {
        1,
        0,
        0,
        0
            });
            this.ExposureValueInput.Name = "numericUpDownLiveDuration";
            this.ExposureValueInput.Size = new System.Drawing.Size(40, 20);
            this.ExposureValueInput.TabIndex = 12;
            this.ExposureValueInput.TabStop = false;
            this.ExposureValueInput.TextAlign = HorizontalAlignment.Right;
            this.ExposureValueInput.Value = new decimal(new int[]
            {
        30,
        0,
        0,
        0
            });
            this.ExposureValueInput.ValueChanged += new System.EventHandler(this.OnLiveDurationChanged);
            this.BulbModeRadio.AutoSize = true;
            this.BulbModeRadio.Location = new System.Drawing.Point(7, 78);
            this.BulbModeRadio.Name = "radioButtonReleaseLiveCapture";
            this.BulbModeRadio.Size = new System.Drawing.Size(99, 17);
            this.BulbModeRadio.TabIndex = 11;
            this.BulbModeRadio.Text = "Live capture for";
            this.HelpToolTip.SetToolTip((Control)this.BulbModeRadio, "Capture images from live view");
            this.BulbModeRadio.UseVisualStyleBackColor = true;
            this.BulbModeRadio.CheckedChanged += new System.EventHandler(this.OnReleaseModeChanged);
            this.ManualModeRadio.AutoSize = true;
            this.ManualModeRadio.Location = new System.Drawing.Point(131, 100);
            this.ManualModeRadio.Name = "radioButtonReleaseHDR";
            this.ManualModeRadio.Size = new System.Drawing.Size(49, 17);
            this.ManualModeRadio.TabIndex = 10;
            this.ManualModeRadio.Text = "HDR";
            this.HelpToolTip.SetToolTip((Control)this.ManualModeRadio, "Custom high dynamic range bracketing, no bulb mode & no AutoRamp (Pro version)");
            this.ManualModeRadio.UseVisualStyleBackColor = true;
            this.ManualModeRadio.CheckedChanged += new System.EventHandler(this.OnReleaseModeChanged);
            this.AutoModeRadio.AutoSize = true;
            this.AutoModeRadio.Location = new System.Drawing.Point(6, 100);
            this.AutoModeRadio.Name = "radioButtonReleaseExpBracket";
            this.AutoModeRadio.Size = new System.Drawing.Size(82, 17);
            this.AutoModeRadio.TabIndex = 9;
            this.AutoModeRadio.Text = "Exp bracket";
            this.HelpToolTip.SetToolTip((Control)this.AutoModeRadio, "Custom exposure bracketing (Pro version)");
            this.AutoModeRadio.UseVisualStyleBackColor = true;
            this.AutoModeRadio.CheckedChanged += new System.EventHandler(this.OnReleaseModeChanged);
            this.ScriptOnceRadio.AutoSize = true;
            this.ScriptOnceRadio.Location = new System.Drawing.Point(111, 15);
            this.ScriptOnceRadio.Name = "radioButtonReleaseAutoBracket";
            this.ScriptOnceRadio.Size = new System.Drawing.Size(46, 17);
            this.ScriptOnceRadio.TabIndex = 7;
            this.ScriptOnceRadio.Text = "AEB";
            this.HelpToolTip.SetToolTip((Control)this.ScriptOnceRadio, "Camera Auto Exposure Bracketing");
            this.ScriptOnceRadio.UseVisualStyleBackColor = true;
            this.ScriptOnceRadio.CheckedChanged += new System.EventHandler(this.OnReleaseModeChanged);
            this.ScriptStepLabel.AutoSize = true;
            this.ScriptStepLabel.Location = new System.Drawing.Point(147, 58);
            this.ScriptStepLabel.Name = "label4";
            this.ScriptStepLabel.Size = new System.Drawing.Size(24, 13);
            this.ScriptStepLabel.TabIndex = 6;
            this.ScriptStepLabel.Text = "sec";
            this.ScriptStepInput.Location = new System.Drawing.Point(104, 56);
            this.ScriptStepInput.Maximum = new decimal(new int[]
            {
        300,
        0,
        0,
        0
            });
            this.ScriptStepInput.Minimum = new decimal(new int[]
            {
        1,
        0,
        0,
        0
            });
            this.ScriptStepInput.Name = "numericUpDownHoldDuration";
            this.ScriptStepInput.Size = new System.Drawing.Size(40, 20);
            this.ScriptStepInput.TabIndex = 5;
            this.ScriptStepInput.TabStop = false;
            this.ScriptStepInput.TextAlign = HorizontalAlignment.Right;
            this.ScriptStepInput.Value = new decimal(new int[]
            {
        30,
        0,
        0,
        0
            });
            this.ScriptStepInput.ValueChanged += new System.EventHandler(this.OnHoldDurationChanged);
            this.ScriptRandomRadio.AutoSize = true;
            this.ScriptRandomRadio.Location = new System.Drawing.Point(7, 56);
            this.ScriptRandomRadio.Name = "radioButtonReleaseContinuous";
            this.ScriptRandomRadio.Size = new System.Drawing.Size(96, 17);
            this.ScriptRandomRadio.TabIndex = 4;
            this.ScriptRandomRadio.Text = "Continuous for ";
            this.HelpToolTip.SetToolTip((Control)this.ScriptRandomRadio, "Camera continuous shooting");
            this.ScriptRandomRadio.UseVisualStyleBackColor = true;
            this.ScriptRandomRadio.CheckedChanged += new System.EventHandler(this.OnReleaseModeChanged);
            this.ScriptCountLabel.AutoSize = true;
            this.ScriptCountLabel.Location = new System.Drawing.Point(113, 36);
            this.ScriptCountLabel.Name = "label3";
            this.ScriptCountLabel.Size = new System.Drawing.Size(24, 13);
            this.ScriptCountLabel.TabIndex = 3;
            this.ScriptCountLabel.Text = "sec";
            this.ScriptCountInput.DecimalPlaces = 3;
            this.ScriptCountInput.Increment = new decimal(new int[]
            {
        1,
        0,
        0,
        65536
            });
            this.ScriptCountInput.Location = new System.Drawing.Point(50, 34);
            this.ScriptCountInput.Maximum = new decimal(new int[]
            {
        300,
        0,
        0,
        0
            });
            this.ScriptCountInput.Minimum = new decimal(new int[]
            {
        1,
        0,
        0,
        196608
            });
            this.ScriptCountInput.Name = "numericUpDownBulbDuration";
            this.ScriptCountInput.Size = new System.Drawing.Size(61, 20);
            this.ScriptCountInput.TabIndex = 4;
            this.ScriptCountInput.TextAlign = HorizontalAlignment.Right;
            this.ScriptCountInput.Value = new decimal(new int[]
            {
        5000,
        0,
        0,
        196608
            });
            this.ScriptCountInput.ValueChanged += new System.EventHandler(this.OnBulbDurationChanged);
            this.ScriptOnRadio.AutoSize = true;
            this.ScriptOnRadio.Location = new System.Drawing.Point(7, 34);
            this.ScriptOnRadio.Name = "radioButtonReleaseBulb";
            this.ScriptOnRadio.Size = new System.Drawing.Size(49, 17);
            this.ScriptOnRadio.TabIndex = 3;
            this.ScriptOnRadio.TabStop = true;
            this.ScriptOnRadio.Text = "Bulb ";
            this.HelpToolTip.SetToolTip((Control)this.ScriptOnRadio, "Hold shutter open");
            this.ScriptOnRadio.UseVisualStyleBackColor = true;
            this.ScriptOnRadio.CheckedChanged += new System.EventHandler(this.OnReleaseModeChanged);
            this.ScriptOffRadio.AutoSize = true;
            this.ScriptOffRadio.Checked = true;
            this.ScriptOffRadio.Location = new System.Drawing.Point(7, 15);
            this.ScriptOffRadio.Name = "radioButtonReleaseSingle";
            this.ScriptOffRadio.Size = new System.Drawing.Size(91, 17);
            this.ScriptOffRadio.TabIndex = 1;
            this.ScriptOffRadio.TabStop = true;
            this.ScriptOffRadio.Text = "Single release";
            this.HelpToolTip.SetToolTip((Control)this.ScriptOffRadio, "Single shutter press");
            this.ScriptOffRadio.UseVisualStyleBackColor = true;
            this.ScriptOffRadio.CheckedChanged += new System.EventHandler(this.OnReleaseModeChanged);
            this.ScriptRunButton.Location = new System.Drawing.Point(7, 58);
            this.ScriptRunButton.Name = "buttonReleaseStop";
            this.ScriptRunButton.Size = new System.Drawing.Size(75, 23);
            this.ScriptRunButton.TabIndex = 6;
            this.ScriptRunButton.Text = "Stop";
            this.ScriptRunButton.UseVisualStyleBackColor = true;
            this.ScriptRunButton.Click += new System.EventHandler(this.OnReleaseStopClick);
            this.ExposureLabel.AutoSize = true;
            this.ExposureLabel.BackColor = System.Drawing.Color.Transparent;
            this.ExposureLabel.Location = new System.Drawing.Point(202, 129);
            this.ExposureLabel.Name = "labelAvailableShots";
            this.ExposureLabel.Size = new System.Drawing.Size(79, 13);
            this.ExposureLabel.TabIndex = 13;
            this.ExposureLabel.Text = "Shots available";
            this.ScriptNameLabel.AutoSize = true;
            this.ScriptNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.ScriptNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.ScriptNameLabel.Location = new System.Drawing.Point(4, 129);
            this.ScriptNameLabel.Name = "labelBatteryStatus";
            this.ScriptNameLabel.Size = new System.Drawing.Size(71, 13);
            this.ScriptNameLabel.TabIndex = 9;
            this.ScriptNameLabel.Text = "Battery status";
            this.ScriptOutputLabel.AutoSize = true;
            this.ScriptOutputLabel.BackColor = System.Drawing.Color.Transparent;
            this.ScriptOutputLabel.Location = new System.Drawing.Point(4, 113);
            this.ScriptOutputLabel.Name = "captureTime";
            this.ScriptOutputLabel.Size = new System.Drawing.Size(66, 13);
            this.ScriptOutputLabel.TabIndex = 12;
            this.ScriptOutputLabel.Text = "Capture time";
            this.TrialOptionsTab.BackColor = System.Drawing.Color.White;
            this.TrialOptionsTab.Controls.Add((Control)this.AdvancedRightPanel);
            this.TrialOptionsTab.Location = new System.Drawing.Point(4, 22);
            this.TrialOptionsTab.Name = "tabPageTimelapse";
            this.TrialOptionsTab.Size = new System.Drawing.Size(284, 148);
            this.TrialOptionsTab.TabIndex = 3;
            this.TrialOptionsTab.Text = "Timelapse";
            this.TrialOptionsTab.UseVisualStyleBackColor = true;
            this.AdvancedRightPanel.BackColor = SystemColors.Window;
            this.AdvancedRightPanel.Controls.Add((Control)this.HistoryClearButton);
            this.AdvancedRightPanel.Controls.Add((Control)this.HistoryLabel);
            this.AdvancedRightPanel.Controls.Add((Control)this.IntervalLabel);
            this.AdvancedRightPanel.Controls.Add((Control)this.ScriptSettingsGroupBox);
            this.AdvancedRightPanel.Controls.Add((Control)this.ScriptPreviewGroupBox);
            this.AdvancedRightPanel.Controls.Add((Control)this.ScriptOutputGroupBox);
            this.AdvancedRightPanel.Dock = DockStyle.Fill;
            this.AdvancedRightPanel.Location = new System.Drawing.Point(0, 0);
            this.AdvancedRightPanel.Name = "panelCameraTimelapse";
            this.AdvancedRightPanel.Size = new System.Drawing.Size(284, 148);
            this.AdvancedRightPanel.TabIndex = 0;
            this.HistoryClearButton.Location = new System.Drawing.Point(157, 118);
            this.HistoryClearButton.Name = "buttonMasterSlave";
            this.HistoryClearButton.Size = new System.Drawing.Size(37, 23);
            this.HistoryClearButton.TabIndex = 33;
            this.HistoryClearButton.Text = "M/S";
            this.HelpToolTip.SetToolTip((Control)this.HistoryClearButton, "Master/Slave Intervalometer");
            this.HistoryClearButton.UseVisualStyleBackColor = true;
            this.HistoryClearButton.Click += new System.EventHandler(this.OnMasterSettingsClick);
            this.HistoryLabel.AutoSize = true;
            this.HistoryLabel.Location = new System.Drawing.Point(194, 123);
            this.HistoryLabel.Name = "labelMasterSlave";
            this.HistoryLabel.Size = new System.Drawing.Size(75, 13);
            this.HistoryLabel.TabIndex = 32;
            this.HistoryLabel.Text = "Slave/Phidget";
            this.IntervalLabel.AutoSize = true;
            this.IntervalLabel.Location = new System.Drawing.Point(1, 131);
            this.IntervalLabel.Name = "labelTimeLapseTiming";
            this.IntervalLabel.Size = new System.Drawing.Size(85, 13);
            this.IntervalLabel.TabIndex = 31;
            this.IntervalLabel.Text = "Timelapse timing";
            this.ScriptSettingsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.ScriptSettingsGroupBox.Controls.Add((Control)this.DefaultSettingsButton);
            this.ScriptSettingsGroupBox.Controls.Add((Control)this.ScriptLoadButton);
            this.ScriptSettingsGroupBox.Controls.Add((Control)this.ScriptSaveButton);
            this.ScriptSettingsGroupBox.Controls.Add((Control)this.ScriptClearButton);
            this.ScriptSettingsGroupBox.Location = new System.Drawing.Point(4, 4);
            this.ScriptSettingsGroupBox.Name = "groupBoxProgram";
            this.ScriptSettingsGroupBox.Size = new System.Drawing.Size(147, 75);
            this.ScriptSettingsGroupBox.TabIndex = 29;
            this.ScriptSettingsGroupBox.TabStop = false;
            this.ScriptSettingsGroupBox.Text = "Program";
            this.DefaultSettingsButton.Location = new System.Drawing.Point(67, 42);
            this.DefaultSettingsButton.Name = "buttonProgramResume";
            this.DefaultSettingsButton.Size = new System.Drawing.Size(63, 23);
            this.DefaultSettingsButton.TabIndex = 3;
            this.DefaultSettingsButton.Text = "Resume";
            this.DefaultSettingsButton.UseVisualStyleBackColor = true;
            this.DefaultSettingsButton.Click += new System.EventHandler(this.OnProgramResumeClick);
            this.ScriptLoadButton.Location = new System.Drawing.Point(7, 42);
            this.ScriptLoadButton.Name = "buttonProgramPause";
            this.ScriptLoadButton.Size = new System.Drawing.Size(54, 23);
            this.ScriptLoadButton.TabIndex = 2;
            this.ScriptLoadButton.Text = "Pause";
            this.ScriptLoadButton.UseVisualStyleBackColor = true;
            this.ScriptLoadButton.Click += new System.EventHandler(this.OnProgramPauseClick);
            this.ScriptSaveButton.Location = new System.Drawing.Point(78, 16);
            this.ScriptSaveButton.Name = "buttonProgramEnd";
            this.ScriptSaveButton.Size = new System.Drawing.Size(40, 23);
            this.ScriptSaveButton.TabIndex = 1;
            this.ScriptSaveButton.Text = "End";
            this.ScriptSaveButton.UseVisualStyleBackColor = true;
            this.ScriptSaveButton.Click += new System.EventHandler(this.OnProgramEndClick);
            this.ScriptClearButton.Location = new System.Drawing.Point(7, 16);
            this.ScriptClearButton.Name = "buttonProgramBegin";
            this.ScriptClearButton.Size = new System.Drawing.Size(54, 23);
            this.ScriptClearButton.TabIndex = 0;
            this.ScriptClearButton.Text = "Begin";
            this.ScriptClearButton.UseVisualStyleBackColor = true;
            this.ScriptClearButton.Click += new System.EventHandler(this.OnProgramBeginClick);
            this.ScriptPreviewGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.ScriptPreviewGroupBox.Controls.Add((Control)this.BrowseButton);
            this.ScriptPreviewGroupBox.Controls.Add((Control)this.ApplyButton);
            this.ScriptPreviewGroupBox.Location = new System.Drawing.Point(5, 82);
            this.ScriptPreviewGroupBox.Name = "groupBoxManual";
            this.ScriptPreviewGroupBox.Size = new System.Drawing.Size(146, 45);
            this.ScriptPreviewGroupBox.TabIndex = 30;
            this.ScriptPreviewGroupBox.TabStop = false;
            this.ScriptPreviewGroupBox.Text = "Manual";
            this.ScriptOutputGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.ScriptOutputGroupBox.Controls.Add((Control)this.CountLabel);
            this.ScriptOutputGroupBox.Controls.Add((Control)this.IntervalInput);
            this.ScriptOutputGroupBox.Controls.Add((Control)this.DurationLabel);
            this.ScriptOutputGroupBox.Controls.Add((Control)this.StartTimeLabel);
            this.ScriptOutputGroupBox.Controls.Add((Control)this.EndTimeLabel);
            this.ScriptOutputGroupBox.Controls.Add((Control)this.DelayInput);
            this.ScriptOutputGroupBox.Controls.Add((Control)this.CountInput);
            this.ScriptOutputGroupBox.Location = new System.Drawing.Point(157, 4);
            this.ScriptOutputGroupBox.Name = "groupBoxInterval";
            this.ScriptOutputGroupBox.Size = new System.Drawing.Size(99, 108);
            this.ScriptOutputGroupBox.TabIndex = 0;
            this.ScriptOutputGroupBox.TabStop = false;
            this.ScriptOutputGroupBox.Text = "Interval";
            this.CountLabel.AutoSize = true;
            this.CountLabel.Location = new System.Drawing.Point(6, 21);
            this.CountLabel.Name = "label7";
            this.CountLabel.Size = new System.Drawing.Size(23, 13);
            this.CountLabel.TabIndex = 23;
            this.CountLabel.Text = "HH";
            this.DurationLabel.AutoSize = true;
            this.DurationLabel.Location = new System.Drawing.Point(6, 44);
            this.DurationLabel.Name = "label6";
            this.DurationLabel.Size = new System.Drawing.Size(25, 13);
            this.DurationLabel.TabIndex = 22;
            this.DurationLabel.Text = "MM";
            this.StartTimeLabel.AutoSize = true;
            this.StartTimeLabel.Location = new System.Drawing.Point(8, 67);
            this.StartTimeLabel.Name = "label5";
            this.StartTimeLabel.Size = new System.Drawing.Size(21, 13);
            this.StartTimeLabel.TabIndex = 21;
            this.StartTimeLabel.Text = "SS";
            this.EndTimeLabel.AutoSize = true;
            this.EndTimeLabel.Location = new System.Drawing.Point(8, 89);
            this.EndTimeLabel.Name = "labelIntervalTimeSpan";
            this.EndTimeLabel.Size = new System.Drawing.Size(76, 13);
            this.EndTimeLabel.TabIndex = 20;
            this.EndTimeLabel.Text = "HH:MM:SS.00";
            this.DelayInput.Location = new System.Drawing.Point(34, 42);
            this.DelayInput.Maximum = new decimal(new int[]
            {
        60,
        0,
        0,
        0
            });
            this.DelayInput.Name = "numericUpDownIntervalMinutes";
            this.DelayInput.Size = new System.Drawing.Size(37, 20);
            this.DelayInput.TabIndex = 19;
            this.DelayInput.TextAlign = HorizontalAlignment.Right;
            this.DelayInput.ValueChanged += new System.EventHandler(this.OnTimerValueChanged);
            this.CountInput.Location = new System.Drawing.Point(34, 19);
            this.CountInput.Maximum = new decimal(new int[]
            {
        24,
        0,
        0,
        0
            });
            this.CountInput.Name = "numericUpDownIntervalHours";
            this.CountInput.Size = new System.Drawing.Size(37, 20);
            this.CountInput.TabIndex = 18;
            this.CountInput.TextAlign = HorizontalAlignment.Right;
            this.CountInput.ValueChanged += new System.EventHandler(this.OnTimerValueChanged);
            this.ConnectionOptionsTab.BackColor = System.Drawing.Color.White;
            this.ConnectionOptionsTab.Controls.Add((Control)this.AdvancedTopPanel);
            this.ConnectionOptionsTab.Location = new System.Drawing.Point(4, 22);
            this.ConnectionOptionsTab.Name = "tabPageConnected";
            this.ConnectionOptionsTab.Padding = new Padding(3);
            this.ConnectionOptionsTab.Size = new System.Drawing.Size(284, 148);
            this.ConnectionOptionsTab.TabIndex = 1;
            this.ConnectionOptionsTab.Text = "Connected";
            this.ConnectionOptionsTab.UseVisualStyleBackColor = true;
            this.ConnectionOptionsTab.Enter += new System.EventHandler(this.OnEmptyEvent);
            this.AdvancedTopPanel.BackColor = SystemColors.Window;
            this.AdvancedTopPanel.Controls.Add((Control)this.SaveSettingsButton);
            this.AdvancedTopPanel.Controls.Add((Control)this.CameraStatusList);
            this.AdvancedTopPanel.Controls.Add((Control)this.PauseButton);
            this.AdvancedTopPanel.Controls.Add((Control)this.LoadSettingsButton);
            this.AdvancedTopPanel.Controls.Add((Control)this.StartButton);
            this.AdvancedTopPanel.Dock = DockStyle.Fill;
            this.AdvancedTopPanel.Location = new System.Drawing.Point(3, 3);
            this.AdvancedTopPanel.Name = "panelCameraConnected";
            this.AdvancedTopPanel.Size = new System.Drawing.Size(278, 142);
            this.AdvancedTopPanel.TabIndex = 0;
            this.SaveSettingsButton.Location = new System.Drawing.Point(123, 116);
            this.SaveSettingsButton.Name = "buttonDisengage";
            this.SaveSettingsButton.Size = new System.Drawing.Size(71, 23);
            this.SaveSettingsButton.TabIndex = 8;
            this.SaveSettingsButton.Text = "Disengage";
            this.HelpToolTip.SetToolTip((Control)this.SaveSettingsButton, "Disengage from timelapse");
            this.SaveSettingsButton.UseVisualStyleBackColor = true;
            this.SaveSettingsButton.Click += new System.EventHandler(this.OnDisengageClick);
            this.LoadSettingsButton.Location = new System.Drawing.Point(63, 116);
            this.LoadSettingsButton.Name = "buttonEngage";
            this.LoadSettingsButton.Size = new System.Drawing.Size(54, 23);
            this.LoadSettingsButton.TabIndex = 7;
            this.LoadSettingsButton.Text = "Engage";
            this.HelpToolTip.SetToolTip((Control)this.LoadSettingsButton, "Engage in timelapse");
            this.LoadSettingsButton.UseVisualStyleBackColor = true;
            this.LoadSettingsButton.Click += new System.EventHandler(this.OnEngageClick);
            this.GeneralOptionsTab.BackColor = System.Drawing.Color.White;
            this.GeneralOptionsTab.Controls.Add((Control)this.AdvancedBottomPanel);
            this.GeneralOptionsTab.Location = new System.Drawing.Point(4, 22);
            this.GeneralOptionsTab.Name = "tabPageTethered";
            this.GeneralOptionsTab.Padding = new Padding(3);
            this.GeneralOptionsTab.Size = new System.Drawing.Size(284, 148);
            this.GeneralOptionsTab.TabIndex = 0;
            this.GeneralOptionsTab.Text = "Tethered";
            this.GeneralOptionsTab.UseVisualStyleBackColor = true;
            this.AdvancedBottomPanel.BackColor = SystemColors.Window;
            this.AdvancedBottomPanel.Controls.Add((Control)this.CameraSelector);
            this.AdvancedBottomPanel.Controls.Add((Control)this.ConnectButton);
            this.AdvancedBottomPanel.Controls.Add((Control)this.RefreshButton);
            this.AdvancedBottomPanel.Dock = DockStyle.Fill;
            this.AdvancedBottomPanel.Location = new System.Drawing.Point(3, 3);
            this.AdvancedBottomPanel.Name = "panelCameraTethered";
            this.AdvancedBottomPanel.Size = new System.Drawing.Size(278, 142);
            this.AdvancedBottomPanel.TabIndex = 0;
            this.OuterSplitter.BorderStyle = BorderStyle.FixedSingle;
            this.OuterSplitter.Dock = DockStyle.Fill;
            this.OuterSplitter.FixedPanel = FixedPanel.Panel1;
            this.OuterSplitter.Location = new System.Drawing.Point(0, 24);
            this.OuterSplitter.Name = "splitContainerMain";
            this.OuterSplitter.Panel1.Controls.Add((Control)this.InnerSplitter);
            this.OuterSplitter.Panel1MinSize = 300;
            this.OuterSplitter.Panel2.Controls.Add((Control)this.CameraGroupBox);
            this.OuterSplitter.Size = new System.Drawing.Size(1008, 514);
            this.OuterSplitter.SplitterDistance = 300;
            this.OuterSplitter.TabIndex = 26;
            this.InnerSplitter.BackColor = SystemColors.Window;
            this.InnerSplitter.Dock = DockStyle.Fill;
            this.InnerSplitter.FixedPanel = FixedPanel.Panel1;
            this.InnerSplitter.Location = new System.Drawing.Point(0, 0);
            this.InnerSplitter.Name = "splitContainerMainLeft";
            this.InnerSplitter.Orientation = Orientation.Horizontal;
            this.InnerSplitter.Panel1.Controls.Add((Control)this.LicenseGroupBox);
            this.InnerSplitter.Panel1MinSize = 190;
            this.InnerSplitter.Panel2.Controls.Add((Control)this.ScheduleGroupBox);
            this.InnerSplitter.Size = new System.Drawing.Size(298, 512);
            this.InnerSplitter.SplitterDistance = 194;
            this.InnerSplitter.TabIndex = 0;
            this.PlaybackTimer.Enabled = true;
            this.PlaybackTimer.Tick += new System.EventHandler(this.OnPlaybackTick);
            this.ExportWorker.WorkerSupportsCancellation = true;
            this.ExportWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnExportDoWork);
            this.ExportWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnExportCompleted);
            this.MonitorWorker.WorkerReportsProgress = true;
            this.MonitorWorker.WorkerSupportsCancellation = true;
            this.MonitorWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnMonitorDoWork);
            this.MonitorWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OnMonitorProgressChanged);
            this.MonitorWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnMonitorCompleted);
            this.HistoryWorker.WorkerSupportsCancellation = true;
            this.HistoryWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnShutterSyncDoWork);
            this.HistoryWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnShutterSyncCompleted);
            this.CleanupWorker.WorkerSupportsCancellation = true;
            this.CleanupWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnSessionSyncDoWork);
            this.CleanupWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnSessionSyncCompleted);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(1008, 562);
            base.Controls.Add(this.OuterSplitter);
            base.Controls.Add(this.BottomStatusStrip);
            base.Controls.Add(this.MainMenu);
            base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MinimumSize = new System.Drawing.Size(1024, 600);
            base.Name = "Form1";
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "Form1";
            base.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
            base.KeyDown += new KeyEventHandler(this.OnFormKeyDown);
            this.CameraGroupBox.ResumeLayout(false);
            this.CameraGroupBox.PerformLayout();
            this.SecondaryStatusStrip.ResumeLayout(false);
            this.SecondaryStatusStrip.PerformLayout();
            this.SecondaryTabs.ResumeLayout(false);
            this.CameraTab.ResumeLayout(false);
            this.ExportPanel.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            this.ShutterPanel.ResumeLayout(false);
            this.ShutterPanel.PerformLayout();
            this.RightPanel.ResumeLayout(false);
            this.RightPanel.PerformLayout();
            this.ApertureSettingsPanel.ResumeLayout(false);
            this.ApertureSettingsPanel.PerformLayout();
            this.IsoTab.ResumeLayout(false);
            this.ExportPreviewPanel.ResumeLayout(false);
            this.ExportOptionsPanel.ResumeLayout(false);
            this.MemoryGroupBox.ResumeLayout(false);
            this.MemoryGroupBox.PerformLayout();
            this.FirmwareGroupBox.ResumeLayout(false);
            this.FirmwareGroupBox.PerformLayout();
            this.ApertureValueInput.EndInit();
            this.BulbGroupBox.ResumeLayout(false);
            this.BulbGroupBox.PerformLayout();
            this.IsoValueInput.EndInit();
            this.BatteryGroupBox.ResumeLayout(false);
            this.BatteryGroupBox.PerformLayout();
            this.IsoPanel.ResumeLayout(false);
            this.IsoPanel.PerformLayout();
            this.ModePanel.ResumeLayout(false);
            this.ModePanel.PerformLayout();
            this.FocusPanel.ResumeLayout(false);
            this.FocusPanel.PerformLayout();
            this.DrivePanel.ResumeLayout(false);
            this.DrivePanel.PerformLayout();
            this.AdvancedTab.ResumeLayout(false);
            this.ReviewPreviewPanel.ResumeLayout(false);
            this.ReviewPreviewPanel.PerformLayout();
            this.TimelineTrackBar.EndInit();
            this.ReviewPanel.ResumeLayout(false);
            this.PlaybackPanel.ResumeLayout(false);
            this.PlaybackPanel.PerformLayout();
            this.PlaybackControlsPanel.ResumeLayout(false);
            this.PlaybackControlsPanel.PerformLayout();
            this.PlaybackTimelinePanel.ResumeLayout(false);
            this.PlaybackTimelinePanel.PerformLayout();
            this.ScriptTab.ResumeLayout(false);
            this.ScriptTab.PerformLayout();
            this.LogTab.ResumeLayout(false);
            this.LogTab.PerformLayout();
            this.LicenseTab.ResumeLayout(false);
            this.LicenseTab.PerformLayout();
            this.ExposureTab.ResumeLayout(false);
            this.MonitorPanelTop.ResumeLayout(false);
            this.MonitorPanelRight.ResumeLayout(false);
            this.MonitorPanelRight.PerformLayout();
            this.MonitorPanelCenter.ResumeLayout(false);
            this.MonitorPanelCenter.PerformLayout();
            this.MonitorPanelSide.ResumeLayout(false);
            this.MonitorAlertGroupBox.ResumeLayout(false);
            this.MonitorAlertGroupBox.PerformLayout();
            this.CleanupDaysInput.EndInit();
            this.CleanupCountInput.EndInit();
            this.MonitorLogSizeInput.EndInit();
            this.MonitorThresholdInput.EndInit();
            this.MonitorIntervalInput.EndInit();
            this.MonitorLogGroupBox.ResumeLayout(false);
            this.MonitorLogGroupBox.PerformLayout();
            this.MonitorLogCountInput.EndInit();
            this.MonitorGroupBox.ResumeLayout(false);
            this.MonitorGroupBox.PerformLayout();
            this.MonitorPanelBottom.ResumeLayout(false);
            this.MonitorPanelBottom.PerformLayout();
            this.ScheduleGroupBox.ResumeLayout(false);
            this.MainTabs.ResumeLayout(false);
            this.CaptureTab.ResumeLayout(false);
            this.CaptureTab.PerformLayout();
            this.CleanupLimitInput.EndInit();
            this.SetupTab.ResumeLayout(false);
            this.ViewTab.ResumeLayout(false);
            this.ViewTab.PerformLayout();
            this.MonitorTab.ResumeLayout(false);
            this.MonitorTab.PerformLayout();
            this.HistoryTab.ResumeLayout(false);
            this.HistoryTab.PerformLayout();
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.IntervalInput.EndInit();
            this.BottomStatusStrip.ResumeLayout(false);
            this.BottomStatusStrip.PerformLayout();
            this.LicenseGroupBox.ResumeLayout(false);
            this.OptionsTabs.ResumeLayout(false);
            this.ExposureOptionsTab.ResumeLayout(false);
            this.AdvancedLeftPanel.ResumeLayout(false);
            this.AdvancedLeftPanel.PerformLayout();
            this.ScriptGroupBox.ResumeLayout(false);
            this.ScriptGroupBox.PerformLayout();
            this.ExposureValueInput.EndInit();
            this.ScriptStepInput.EndInit();
            this.ScriptCountInput.EndInit();
            this.TrialOptionsTab.ResumeLayout(false);
            this.AdvancedRightPanel.ResumeLayout(false);
            this.AdvancedRightPanel.PerformLayout();
            this.ScriptSettingsGroupBox.ResumeLayout(false);
            this.ScriptPreviewGroupBox.ResumeLayout(false);
            this.ScriptOutputGroupBox.ResumeLayout(false);
            this.ScriptOutputGroupBox.PerformLayout();
            this.DelayInput.EndInit();
            this.CountInput.EndInit();
            this.ConnectionOptionsTab.ResumeLayout(false);
            this.AdvancedTopPanel.ResumeLayout(false);
            this.GeneralOptionsTab.ResumeLayout(false);
            this.AdvancedBottomPanel.ResumeLayout(false);
            this.OuterSplitter.Panel1.ResumeLayout(false);
            this.OuterSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.OuterSplitter).EndInit();
            this.OuterSplitter.ResumeLayout(false);
            this.InnerSplitter.Panel1.ResumeLayout(false);
            this.InnerSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.InnerSplitter).EndInit();
            this.InnerSplitter.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
