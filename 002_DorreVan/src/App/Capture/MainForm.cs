/*
 * Implements part of the main window of a camera time-lapse controller: quitting and saving,
 * startup logging, pro-mode activation, warning dialogs, loading and saving program options as
 * XML, and the on-screen list of connected cameras. Program options live in the static AppOptions
 * field, which InitializeOptions creates and LoadOptions fills before the rest of the form reads
 * it. Many methods here read or write AppOptions.mainOpts. Quitting runs from QuitApplication to
 * RequestQuit, which saves options and then shuts down the camera session. Camera list methods
 * keep CameraEntries, the CameraStatusList combo box and the toolbar drop-down in step, and derive
 * the connected and engaged camera counts from them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;
using GBTimelapseEOS;
using Microsoft.VisualBasic.Devices;
using System.Reflection;
using TalmeVio;
using Microsoft.VisualBasic.CompilerServices;
using System.Xml.Serialization;
using TordeVex;

namespace App.Capture
{

    public partial class MainForm : Form
    {
        #region "Constants"

        /// <summary>
        /// Used as the XML namespace for serializing the options file. InitializeOptions copies it
        /// into OptionsXmlNamespace, and LoadOptions and SaveOptions both pass that value to
        /// XmlSerializer, so changing it stops previously saved options files from loading.
        /// </summary>
        private const string WebsiteUrl = "http://www.options-schema.example";
        #endregion

        #region "Fields"
        private string LastProjectPath;
        private string StatusText;
        private string ProjectName;
        private TordeVex.Project CurrentProject;
        private string ProjectFilePath;
        /// <summary>
        /// Static, so every MainForm instance shares one options object. InitializeOptions creates
        /// it only while it is still null.
        /// </summary>
        public static GBOptions.Options AppOptions;
        private global::App.Events.Items.CameraController SessionControl;
        public global::App.Events.Core.PropertyContext CameraHostSlot;
        private TabPage ProjectsTab;
        private global::App.PanTiltUi.TimelapseRunner RunnerState;
        private CameraShutter ShutterControl;
        /// <summary>
        /// Recomputed by RebuildCameraList as the number of connected cameras listed.
        /// QuitApplication checks it to decide whether cameras must be disconnected before
        /// quitting.
        /// </summary>
        private int ConnectedCameraCount;
        /// <summary>
        /// Counts connected cameras that also report IsEngaged. It is reset and recounted in
        /// RebuildCameraList.
        /// </summary>
        private int ActiveCameraCount;
        private int PendingRequestCount;
        private ImageCanvas PreviewPanelOne;
        private ImageCanvas PreviewPanelTwo;
        private ImageCanvas PreviewPanelThree;
        private ImageCanvas PreviewPanelFour;
        private ImageCanvas PreviewPanelFive;
        private ImageCanvas PreviewPanelSix;
        private ImageCanvas ExposureGraph;
        private ImageCanvas HistogramGraph;
        private SunTimeline ScheduleState;
        /// <summary>
        /// Guards ShowGroupTab so the exposure tab is added to SecondaryTabs at most once.
        /// </summary>
        private bool GroupTabAdded;
        private PreviewGrid FirstPanelView;
        private PreviewGrid SecondPanelView;
        private bool IsRunningTimelapse;
        /// <summary>
        /// When true, DisableShutterWarning, ShowUnverifiedCameraWarning and ShowLiveViewWarning do
        /// nothing. The AutoRamp and follow-plan warnings ignore it and check their own option
        /// flags.
        /// </summary>
        private bool SuppressWarnings;
        private global::StatusCodes.StatusForm ConnectionState;
        private OperatingSystem OsInfo;
        private SessionHistory LogHistory;
        private bool IsConnecting;
        private bool IsCapturing;
        private bool IsPaused;
        /// <summary>
        /// Backing field for ProVersionEnabled. Set it through the property so the value reaches
        /// the options and the shutter settings.
        /// </summary>
        private bool ProVersionActive;
        private global::AutoRamp.AutoRampSettingsPanel TrialCheck;
        private global::AutoRamp.AutoRampIntervalPanel ProductCheck;
        private TordeVex.MX2DollySettingsPanel DollyPanel;
        private global::b.DeviceManager DeviceRegistry;
        private global::AutoRamp.PanTiltSettingsPanel LicenseCheck;
        private global::b.ProgressReporter ProgressSink;
        private global::Ftp.FtpClient EventLogSink;
        private bool ReadyFlag;
        private EventWaitHandle ShutdownSignal;
        private EventWaitHandle StartupSignal;
        private Assembly ExecutingAssembly;
        private NameValueCollection CommandLineArgs;
        private bool ApplicationIsTrial;
        /// <summary>
        /// Holds the options folder path. OptionsFilePath holds the full path of the XML file
        /// inside that folder.
        /// </summary>
        private string OptionsFolderPath;
        private string OptionsFilePath;
        private string OptionsXmlNamespace;
        private ArrayList CameraList;
        /// <summary>
        /// Holds CameraEntry objects, each wrapping a camera session in Device.
        /// PruneDisconnectedCameras removes entries whose device is no longer connected.
        /// </summary>
        private ArrayList CameraEntries;
        /// <summary>
        /// The entry RebuildCameraList tries to reselect in CameraStatusList after rebuilding the
        /// list.
        /// </summary>
        private CameraEntry ActiveCameraEntry;
        private string ShutterSpeedText;
        private string ImageFormatText;
        private EventWaitHandle ExitSignal;
        private static DateTime LastWarningTime;
        private bool HasUnsavedChanges;
        private static bool DebugMode;
        private static bool SilentMode;
        private string CaptureFolder;
        private string CapturePrefix;
        private float ZoomLevel;
        private float PanX;
        private float PanY;
        private float ImageScale;
        private float Rotation;
        private Rectangle ClientBounds;
        private Rectangle ScreenBounds;
        private bool IsDragging;
        private Point DragStart;
        private Point DragCurrent;
        private Keys ShortcutPlay;
        private Keys ShortcutPause;
        private Keys ShortcutStop;
        private Keys ShortcutNextImage;
        private Keys ShortcutCapture;
        private Keys ShortcutFocus;
        private Keys ShortcutZoom;
        private Keys ShortcutMenu;
        private Keys ShortcutSave;
        private Keys ShortcutLoad;
        private Keys ShortcutExit;
        private string ThemeName;
        private string LanguageCode;
        private IContainer ComponentParts;
        private ComboBox CameraSelector;
        private Button ConnectButton;
        private GroupBox CameraGroupBox;
        private Button RefreshButton;
        private Button StartButton;
        private Button StopButton;
        private Button PauseButton;
        private GroupBox ScheduleGroupBox;
        private TabControl MainTabs;
        private TabPage SetupTab;
        private TabPage CaptureTab;
        private FlowLayoutPanel ExposureFlowPanel;
        private FlowLayoutPanel StatusFlowPanel;
        private ComboBox CameraStatusList;
        private Button ReconnectButton;
        private MenuStrip MainMenu;
        private ToolStripMenuItem FileMenu;
        private ToolStripMenuItem EditMenu;
        private ToolStripMenuItem ViewMenu;
        private ToolStripMenuItem ToolsMenu;
        private ToolStripMenuItem HelpMenu;
        private ToolStripMenuItem OptionsMenuItem;
        private TextBox NotesTextBox;
        private ToolStripMenuItem NewProjectMenuItem;
        private ToolStripMenuItem OpenProjectMenuItem;
        private ToolStripMenuItem SaveProjectMenuItem;
        private ToolStripSeparator FileMenuSeparator;
        private ToolStripMenuItem SaveAsMenuItem;
        private ToolStripMenuItem ExitMenuItem;
        private ToolStripSeparator ToolsSeparator;
        private ToolStripMenuItem AboutMenuItem;
        private ToolStripSeparator HelpSeparator;
        private ToolStripMenuItem UpdateMenuItem;
        private SaveFileDialog SaveProjectDialog;
        private OpenFileDialog OpenProjectDialog;
        private ToolStripMenuItem ExportMenuItem;
        private ToolStripSeparator ExportSeparator;
        private Button BrowseButton;
        private NumericUpDown IntervalInput;
        private Button ApplyButton;
        private StatusStrip BottomStatusStrip;
        private ToolStripStatusLabel StatusLabel;
        private System.Windows.Forms.Timer RefreshTimer;
        private Button CloseButton;
        private ToolStripProgressBar ProgressBar;
        private Button NextButton;
        private Button PreviousButton;
        private TextBox LogTextBox;
        private ContextMenuStrip TrayContextMenu;
        private ToolStripMenuItem TrayShowItem;
        private ToolStripMenuItem TrayExitItem;
        private TabControl SecondaryTabs;
        private TabPage LogTab;
        private TextBox DetailsTextBox;
        private TabPage CameraTab;
        private TabPage LicenseTab;
        private StatusStrip SecondaryStatusStrip;
        private GroupBox LicenseGroupBox;
        private TabControl OptionsTabs;
        private TabPage GeneralOptionsTab;
        private TabPage ConnectionOptionsTab;
        private TabPage ExposureOptionsTab;
        private TabPage TrialOptionsTab;
        private SplitContainer OuterSplitter;
        private SplitContainer InnerSplitter;
        private Panel LeftPanel;
        private Panel RightPanel;
        private Panel TopPanel;
        private Panel BottomPanel;
        private CheckBox ShowPreviewCheck;
        private Panel ShutterPanel;
        private CheckBox AutoFocusCheck;
        private Panel ApertureSettingsPanel;
        private Label ShutterLabel;
        private Label ApertureLabel;
        private Label IsoLabel;
        private Label AuxiliaryLabel;
        private TabPage IsoTab;
        private Panel IsoPanel;
        private Panel WhiteBalancePanel;
        private Panel FocusPanel;
        private Panel ZoomPanel;
        private Panel ModePanel;
        private Panel DrivePanel;
        private NumericUpDown IsoValueInput;
        private NumericUpDown ApertureValueInput;
        private Button ResetIsoButton;
        private CheckBox AutoIsoCheck;
        private Button ResetApertureButton;
        private Button ResetShutterButton;
        private Button ResetWhiteBalanceButton;
        private Button ResetFocusButton;
        private Button ResetZoomButton;
        private Button ResetModeButton;
        private Button ResetDriveButton;
        private Label DriveLabel;
        private CheckBox LockExposureCheck;
        private CheckBox LockFocusCheck;
        private RadioButton SingleShotRadio;
        private RadioButton BurstRadio;
        private CheckBox BulbCheck;
        private GroupBox BulbGroupBox;
        private ToolTip HelpToolTip;
        private CheckBox MirrorLockCheck;
        private Label ModeLabel;
        private Label BatteryLabel;
        private Label TemperatureLabel;
        private Label MemoryLabel;
        private Label CardLabel;
        private GroupBox MemoryGroupBox;
        private GroupBox BatteryGroupBox;
        private Label FirmwareLabel;
        private GroupBox FirmwareGroupBox;
        private Button UpdateFirmwareButton;
        private Button CheckFirmwareButton;
        private Label FirmwareVersionLabel;
        private TabPage ScriptTab;
        private GroupBox ScriptGroupBox;
        private RadioButton ScriptOnRadio;
        private RadioButton ScriptOffRadio;
        private RadioButton ScriptLoopRadio;
        private RadioButton ScriptOnceRadio;
        private Label ScriptStepLabel;
        private NumericUpDown ScriptStepInput;
        private RadioButton ScriptRandomRadio;
        private Label ScriptCountLabel;
        private NumericUpDown ScriptCountInput;
        private Button ScriptRunButton;
        private GroupBox ScriptSettingsGroupBox;
        private GroupBox ScriptPreviewGroupBox;
        private Button ScriptLoadButton;
        private Button ScriptSaveButton;
        private Button ScriptClearButton;
        private Label ScriptNameLabel;
        private GroupBox ScriptOutputGroupBox;
        private Label ScriptOutputLabel;
        private Button ScriptEditButton;
        private Button ScriptDeleteButton;
        private ToolStripStatusLabel ClockStatusLabel;
        private ToolStripStatusLabel CameraStatusLabel;
        private ToolStripStatusLabel FramesStatusLabel;
        private ToolStripStatusLabel ErrorStatusLabel;
        private ToolStripStatusLabel DiskStatusLabel;
        private Button StopAllButton;
        private Button StartAllButton;
        private Label ElapsedLabel;
        private ToolStripStatusLabel RemainingStatusLabel;
        private ToolStripDropDownButton CameraDropDown;
        private ToolStripMenuItem CameraDropDownItem;
        private Label IntervalLabel;
        private Label CountLabel;
        private Label DurationLabel;
        private Label StartTimeLabel;
        private Label EndTimeLabel;
        private NumericUpDown DelayInput;
        private NumericUpDown CountInput;
        private ToolStripStatusLabel ProgressStatusLabel;
        private ToolStripStatusLabel SpeedStatusLabel;
        private Label ExposureLabel;
        private Label GainLabel;
        private Button SaveSettingsButton;
        private Button LoadSettingsButton;
        private Button DefaultSettingsButton;
        private RadioButton ManualModeRadio;
        private RadioButton AutoModeRadio;
        private Label ExposureValueLabel;
        private NumericUpDown ExposureValueInput;
        private RadioButton BulbModeRadio;
        private TabPage AdvancedTab;
        private Panel AdvancedLeftPanel;
        private Panel AdvancedRightPanel;
        private Panel AdvancedTopPanel;
        private Panel AdvancedBottomPanel;
        private ToolStripMenuItem ToolsExportMenuItem;
        private CheckBox ExportCheck;
        private Panel ExportPanel;
        private Panel ExportPreviewPanel;
        private Panel ExportOptionsPanel;
        private CheckBox OverwriteCheck;
        private ToolStripStatusLabel ExportStatusLabel;
        private Panel ReviewPanel;
        private Panel ReviewOptionsPanel;
        private Panel ReviewPreviewPanel;
        private RadioButton ReviewOnRadio;
        private RadioButton ReviewOffRadio;
        private System.Windows.Forms.Timer PlaybackTimer;
        private CheckBox LoopCheck;
        private CheckBox ReverseCheck;
        private Panel PlaybackPanel;
        private Label PlaybackLabel;
        private Panel PlaybackControlsPanel;
        private Label PlaybackSpeedLabel;
        private Panel PlaybackSeekPanel;
        private Panel PlaybackTimelinePanel;
        private Label TimelineLabel;
        private TrackBar TimelineTrackBar;
        private RadioButton FrameStepRadio;
        private CheckBox AutoPlayCheck;
        private Button PlayButton;
        private BackgroundWorker ExportWorker;
        private ToolStripMenuItem ViewExportMenuItem;
        private ToolStripSeparator ViewSeparator;
        private Button ExitButton;
        private ToolStripMenuItem HelpAboutMenuItem;
        private ToolStripMenuItem HelpSupportMenuItem;
        private ToolStripSeparator HelpSeparatorTwo;
        private Button PreviousFrameButton;
        private Button NextFrameButton;
        private Button FirstFrameButton;
        private CheckBox ShowGridCheck;
        private TabPage ViewTab;
        private CheckBox ShowHistogramCheck;
        private CheckBox ShowFocusCheck;
        private ToolStripMenuItem ViewZoomMenuItem;
        private CheckBox ShowOverlayCheck;
        private ToolStripMenuItem ViewFullMenuItem;
        private Button LastFrameButton;
        private Label FrameCountLabel;
        private TabPage MonitorTab;
        private CheckBox MonitorEnabledCheck;
        private TabPage ExposureTab;
        private Panel MonitorPanelTop;
        private Panel MonitorPanelBottom;
        private Panel MonitorPanelLeft;
        private Panel MonitorPanelRight;
        private Panel MonitorPanelCenter;
        private Panel MonitorPanelSide;
        private Label MonitorLabel;
        private Panel MonitorStatusPanel;
        private Label MonitorTempLabel;
        private Label MonitorHumidityLabel;
        private Label MonitorPressureLabel;
        private Label MonitorLightLabel;
        private NumericUpDown MonitorIntervalInput;
        private GroupBox MonitorGroupBox;
        private RadioButton MonitorOnRadio;
        private RadioButton MonitorOffRadio;
        private RadioButton MonitorAutoRadio;
        private Button MonitorResetButton;
        private Label MonitorAlertLabel;
        private Label MonitorWarningLabel;
        private Label MonitorNoteLabel;
        private CheckBox MonitorAlertCheck;
        private Label MonitorCountLabel;
        private GroupBox MonitorAlertGroupBox;
        private Label MonitorThresholdLabel;
        private NumericUpDown MonitorThresholdInput;
        private GroupBox MonitorLogGroupBox;
        private Button MonitorClearLogButton;
        private RadioButton MonitorLogOnRadio;
        private CheckBox MonitorLogCheck;
        private Label MonitorLogLabel;
        private NumericUpDown MonitorLogCountInput;
        private Label MonitorLogSizeLabel;
        private NumericUpDown MonitorLogSizeInput;
        private Button MonitorSaveLogButton;
        private Button MonitorOpenLogButton;
        private ToolStripMenuItem MonitorMenuItem;
        private ToolStripMenuItem MonitorHelpMenuItem;
        private BackgroundWorker MonitorWorker;
        private TabPage ReportTab;
        private Button ReportSaveButton;
        private Button ReportPrintButton;
        private Label ReportLabel;
        private CheckBox ReportAutoCheck;
        private TabPage HistoryTab;
        private CheckBox HistoryEnabledCheck;
        private RadioButton HistoryOnRadio;
        private RadioButton HistoryOffRadio;
        private BackgroundWorker HistoryWorker;
        private Label HistoryLabel;
        private Button HistoryClearButton;
        private BackgroundWorker CleanupWorker;
        private Label CleanupLabel;
        private NumericUpDown CleanupDaysInput;
        private Label CleanupDaysLabel;
        private NumericUpDown CleanupCountInput;
        private ToolStripMenuItem CleanupMenuItem;
        private Button CleanupRunButton;
        private CheckBox CleanupAutoCheck;
        private NumericUpDown CleanupLimitInput;
        #endregion

        #region "Properties"
        //true if program should run as PRO version
        public bool ProVersionEnabled
        {
            // Returns the cached flag only. It does not recheck activation; RefreshProVersionState
            // does that.
            get => ProVersionActive;
            set
            {
                // The setter copies the flag into the main and communication options, the static
                // shutter flag and the open project's notification setting. A null CurrentProject
                // just skips the project step.
                ProVersionActive = value;
                AppOptions.mainOpts.ProVersionEnabled = ProVersionActive;
                CameraShutter.proShutterEnabled = ProVersionActive;
                AppOptions.communicationOpts.NotificationEnabled = ProVersionActive;
                if (CurrentProject != null) CurrentProject.Notify.NotificationEnabled = ProVersionActive;
                // Set to true whatever value is assigned, so custom shutter support is on in both
                // modes.
                CameraShutter.customShutterEnabled = true;
            }
        }
        #endregion
        
        # region "Functions"

        /// <summary>
        /// Returns the first process with the given name whose Id differs from the current process,
        /// or null when none is found. The current process also matches the name, so the Id
        /// comparison is needed to tell it apart.
        /// </summary>
        public static Process FindOtherInstance()
        {
            Process Our = Process.GetCurrentProcess();
            Process[] AppProcesses = Process.GetProcessesByName("GBTimelapseEOS");
            foreach (Process Inspect in AppProcesses)
            {
                if (Inspect.Id != Our.Id)
                {
                    return Inspect;
                }
            }
            return null;
        }

        /// <summary>
        /// Writes a startup message before options are loaded, so the log path is built directly
        /// from the shared application-data folder and the assembly name rather than from options.
        /// </summary>
        private void WriteStartupEntry(string msg)
        {
            // Module for debugging issues in GBTimelapse before options are loaded
            string DebugApp = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\" + Assembly.GetExecutingAssembly().GetName().Name;
            // Any failure to create the folder is swallowed, so startup continues. The message is
            // still passed to SaveLogFile.
            if (!Directory.Exists(DebugApp))
            {
                try { Directory.CreateDirectory(DebugApp); }
                catch (Exception) { }
            }
            // The file name is the assembly name followed by a fixed startup suffix, inside the
            // folder of the same name.
            DebugApp = DebugApp + @"\" + Assembly.GetExecutingAssembly().GetName().Name + "_Startup.txt";
            SaveLogFile(DebugApp, msg);
        }

        //This routine activates this version of the program to be a PRO version or not
        public bool RefreshProVersionState(bool activateTrial)
        {
            // Each stored activation flag is ORed with the current check, so once it becomes true
            // it stays true in the options, even if activation later reports false.
            AppOptions.mainOpts.TrialWasActivated = (TrialActivation.WasActivated() || AppOptions.mainOpts.TrialWasActivated); 
            AppOptions.mainOpts.ProductWasActivated = (ProductActivation.WasActivated() || AppOptions.mainOpts.ProductWasActivated);

            // Pro mode turns on if a trial is active, a product activation is active, or the
            // application is flagged as a trial. Otherwise it is turned off. Either way the
            // ProVersionEnabled setter passes the value on.
            if (TrialActivation.IsActive() || ProductActivation.IsActive() || ApplicationIsTrial)
                ProVersionEnabled = true;
            else
                ProVersionEnabled = false;

            return ProVersionEnabled;
        }

        

        /// <summary>
        /// Sets the static IsUnlicensed flag to the inverse of the product activation check. It
        /// returns true in every case.
        /// </summary>
        private bool SyncCameraStateFlag()
        {
            global::App.Events.Core.PropertyContext.IsUnlicensed = !ProductActivation.WasActivated();
            return true;
        }

        /// <summary>
        /// Returns No without showing a prompt when PromptToSaveProject is false, so the project is
        /// not saved, but the closing steps below still run. Yes saves the project first. Cancel
        /// skips everything and is returned to the caller.
        /// </summary>
        private DialogResult ConfirmSaveAndClose(System.Boolean PromptToSaveProject)
        {
            DialogResult result = DialogResult.No;

            if (PromptToSaveProject) result = ConfirmQuit();

            if (result == DialogResult.Yes)
            {
                AppendLog("Saving the project file");
                // Reads CurrentProject.PathName without a null check, so this runs only when a
                // project is open.
                SaveProject(CurrentProject.PathName);
            }

            if (result != DialogResult.Cancel)
            {
                AppendLog("GBTimelapseEOS closing");

                // Saves the session log into the current capture session folder before the image
                // logs.
                if (CurrentProject != null) SaveSessionLog(CurrentProject.Capture.sessionFolderPathName);
                // A null AppOptions is treated as "save the logs". Only an explicit
                // DontSaveImageLogs skips them.
                if (AppOptions == null || !AppOptions.mainOpts.DontSaveImageLogs)
                    LogHistory.SaveAllLogs(verboseLogFilesEnabled: true);

                // Clearing changed means later checks of CurrentProject.changed no longer see
                // unsaved edits.
                if (CurrentProject != null) CurrentProject.changed = false;
            }

            return result;
        }

        /// <summary>
        /// Picks one of three paths from the project state. With no project it returns OK. In Edit
        /// mode it stops the timer, disconnects any cameras and asks to quit. In any other mode a
        /// time-lapse is running, so it either refuses with Cancel or stops the time-lapse and
        /// returns Yes.
        /// </summary>
        private DialogResult QuitApplication(bool PromptToSaveProject, bool ignoreTimelapseWaring)
        {
            DialogResult result = DialogResult.OK;
            if (CurrentProject == null)
            {
                result = DialogResult.OK;
            }
            else if (CurrentProject.Mode == TordeVex.Project.ProjectMode.Edit)
            {
                AppendLog("Quitting");
                // Marks the form as shutting down before the timer is stopped and cameras are
                // disconnected.
                IsShuttingDown = true;
                CurrentProject.timelapseTimer.Stop();         
                
                // Both branches end in RequestQuit. The only difference is that connected cameras
                // are disconnected first.
                if (ConnectedCameraCount > 0)
                {  
                    AppendLog("Disconnecting all cameras");
                    DisconnectAllCameras();
                    result = RequestQuit();
                }
                else
                {
                    result = RequestQuit();
                }
            }
            else
            {
                // check if quiting during timelapse
                if (!ignoreTimelapseWaring && AppOptions.mainOpts.PromptToEndTimelapse)
                {
                    MessageBox.Show("Please end timelapse before quitting", "GBTimelapseEOS");
                    result = DialogResult.Cancel;
                }
                else
                {
                    result = DialogResult.Yes;
                    StopManualTimelapse();
                }
            }
            return result;
        }

        /// <summary>
        /// The unsaved-changes prompt is requested only when the project has changed and
        /// SkipUnsavedCheck is false.
        /// </summary>
        private DialogResult RequestQuit()
        {
            DialogResult result = DialogResult.OK;

            result = ConfirmCloseProject(CurrentProject.changed && !SkipUnsavedCheck, true);
            
            // Options are saved before the camera session shuts down. A Cancel from the prompt
            // leaves both untouched.
            if (result != DialogResult.Cancel)
            {
                SaveOptions();
                ShutdownSession();
            }
            
            return result;
        }
        
        private void ShutdownSession()
        {
            this.SessionControl.Shutdown();
        }

        /// <summary>
        /// Invalidate only schedules a repaint of the two graphs, so they redraw on the next paint
        /// cycle, not right away.
        /// </summary>
        private void RefreshViews()
        {
            this.ExposureGraph.Invalidate();
            this.HistogramGraph.Invalidate();

            // The script output group is usable only while IntervalhasChanged reports a change.
            ScriptOutputGroupBox.Enabled = this.IntervalhasChanged();
        }
        /// <summary>
        /// Passing false does not remove the tab. It only skips adding it. A second call with true
        /// is ignored because of GroupTabAdded.
        /// </summary>
        private void ShowGroupTab(bool setVisible)
        {
            if (setVisible && !GroupTabAdded)
            {                
                this.SecondaryTabs.Controls.Add(this.ExposureTab);                
                GroupTabAdded = true;               
            }
        }

        /// <summary>
        /// BeginInvoke queues UpdateDevicesPanel on the form's UI thread and returns without
        /// waiting. If queuing throws, for example because the window handle does not exist yet,
        /// the panel is updated directly on the calling thread.
        /// </summary>
        private void InvokeRefresh()
        {
            try
            {
                this.BeginInvoke(new MainForm.UpdateDevicesPanelCallback(this.UpdateDevicesPanel));
            }
            catch (Exception)
            {
                this.UpdateDevicesPanel();
            }
        }

        /// <summary>
        /// Limits number to the box's range without changing the box. Example: with Minimum 1 and
        /// Maximum 100, 150 becomes Min(150,100)=100 and then Max(100,1)=100, while -5 becomes
        /// Min(-5,100)=-5 and then Max(-5,1)=1.
        /// </summary>
        private decimal ClampToRange(NumericUpDown theBox, decimal number)
        {
            return Math.Max(Math.Min(number, theBox.Maximum), theBox.Minimum);
        }

        /// <summary>
        /// Clamps before assigning because NumericUpDown.Value throws ArgumentOutOfRangeException
        /// for values outside Minimum..Maximum. An out-of-range number sets the nearer bound.
        /// </summary>
        private static void SetClampedValue(NumericUpDown theBox, decimal number)
        {
            if (number < theBox.Minimum)
                theBox.Value = theBox.Minimum;
            else if (number > theBox.Maximum)
                theBox.Value = theBox.Maximum;
            else
                theBox.Value = number;
        }
        /// <summary>
        /// Shows the API group chooser with the names in groups 1 to 3 and stores the chosen group
        /// back in the options. The message tells the user either that the choice can be changed
        /// later or that a change will close and reopen the project, depending on messageYou.
        /// </summary>
        private void ShowApiGroupDialog(bool messageYou)
        {
            
            ApiGroupSelection apiGroupSelect = new ApiGroupSelection();
            // A stored group of 0 counts as unset, so group 2 is preselected.
            if (AppOptions.mainOpts.ApiGroup == 0)
            {
                AppOptions.mainOpts.ApiGroup = 2;
            }
            apiGroupSelect.ApiGroup = AppOptions.mainOpts.ApiGroup;
            if (messageYou)
                apiGroupSelect.Message = "You can change this later in the camera menu";
            else
                apiGroupSelect.Message = "If changed, project will be closed and opened";

            ArrayList group1Names = CameraModel.GroupNames(1);
            StringBuilder group1 = new StringBuilder();
            // Each name is followed by three spaces and a line break. Example: names A and B give
            // "A   \r\nB   \r\n".
            foreach (string item in group1Names)
                group1.AppendLine(item + "   ");
            apiGroupSelect.TextGroup1 = group1.ToString();

            ArrayList group2Names = CameraModel.GroupNames(2);
            StringBuilder group2 = new StringBuilder();
            foreach (string item in group2Names)
                group2.AppendLine(item + "   ");
            apiGroupSelect.TextGroup2 = group2.ToString();
            
            ArrayList group3Names = CameraModel.GroupNames(3);
            StringBuilder group3 = new StringBuilder();
            foreach (string item in group3Names)
                group3.AppendLine(item + "   ");
            apiGroupSelect.TextGroup3 = group3.ToString();

            apiGroupSelect.ShowDialog();
            
            // The dialog's value is copied back however the dialog was closed, so closing it
            // without a change keeps the preselected group.
            AppOptions.mainOpts.ApiGroup = apiGroupSelect.ApiGroup;
        }


        /// <summary>
        /// Only sets the option to hide the shutter warning. No dialog is shown, and nothing
        /// changes while SuppressWarnings is true.
        /// </summary>
        private void DisableShutterWarning()
        {
            if (!SuppressWarnings)
            {
                AppOptions.mainOpts.DontShowShutterWarning = true;               
            }
        }

        /// <summary>
        /// Shown whenever warnings are not suppressed. The stored DontShowUnknownCameraWarning only
        /// seeds the dialog's checkbox; this method does not check it before showing, and the
        /// checkbox state is saved back afterwards.
        /// </summary>
        private void ShowUnverifiedCameraWarning()
        {
            if (!SuppressWarnings)
            {
                WarningDialog warningForm = new WarningDialog();
                StringBuilder warningMessage = new StringBuilder();
                warningMessage.AppendLine("Unverified Camera:");
                warningMessage.AppendLine("The camera you are using has not been fully verified.");
                warningMessage.AppendLine("To avoid complications some controls have been changed to read/only.");
                warningMessage.AppendLine("You will not be able to change the ImageQuality or the Drive Mode from GBTimelapse.");
                warningMessage.AppendLine("Please use the on camera controls and menu to change these settings.");
                warningForm.WarningMessage = warningMessage.ToString();
                warningForm.DontShowAgain = AppOptions.mainOpts.DontShowUnknownCameraWarning;
                warningForm.ShowDialog();
                AppOptions.mainOpts.DontShowUnknownCameraWarning = warningForm.DontShowAgain;
            }
        }

        /// <summary>
        /// Works like the unverified-camera warning: gated only by SuppressWarnings, with
        /// DontShowLiveViewWarning passed in and read back through the dialog checkbox.
        /// </summary>
        private void ShowLiveViewWarning()
        {
            if (!SuppressWarnings)
            {
                WarningDialog warningForm = new WarningDialog();
                StringBuilder warningMessage = new StringBuilder();
                warningMessage.AppendLine("Live View Warning:");
                warningMessage.AppendLine("During Live View shooting, do not point the lens twoward the sun. The sun's heat can damage the camera's internal components.");
                warningMessage.AppendLine("If Live View shooting is used under direct sunlight or in other hot environments, the camera may develop a high internal temperature.");
                warningMessage.AppendLine("If Live View shooting continues with a high internal temperature, it may degrade image quality.");
                warningMessage.AppendLine("If the camera's internal temperature gets too high, Live View shooting will stop automatically. Live View shooting will be disabled until the camera's internal temperature decreases.");
                warningForm.WarningMessage = warningMessage.ToString();
                warningForm.DontShowAgain = AppOptions.mainOpts.DontShowLiveViewWarning;
                warningForm.ShowDialog();
                AppOptions.mainOpts.DontShowLiveViewWarning = warningForm.DontShowAgain;
            }
        }

        /// <summary>
        /// Unlike the two warnings above, this one is gated by its own DontShowAutoRampWarning
        /// option rather than by SuppressWarnings.
        /// </summary>
        private void ShowAutoRampWarning()
        {
            if (!AppOptions.mainOpts.DontShowAutoRampWarning)
            {
                WarningDialog warningForm = new WarningDialog();
                StringBuilder warningMessage = new StringBuilder();
                warningMessage.AppendLine("AutoRamp Operation:");
                warningMessage.AppendLine("1) Camera must be in either Manual or Bulb mode.");
                warningMessage.AppendLine("2) AutoRamp functions only in Program or Manual time-lapse mode.");
                warningMessage.AppendLine("3) For best results, establish a good exposure before beginning time-lapse.");
                warningMessage.AppendLine("4) Use Sunrise/Sunset compensation only after setting your GPS coordinates in the Location tab of the Tools/Options menu.");
                warningForm.WarningMessage = warningMessage.ToString();
                warningForm.DontShowAgain = AppOptions.mainOpts.DontShowAutoRampWarning;
                warningForm.ShowDialog();
                AppOptions.mainOpts.DontShowAutoRampWarning = warningForm.DontShowAgain;
            }
        }
        /// <summary>
        /// Returns whether the user confirmed the follow-plan option. When the warning has been
        /// turned off it returns true without asking, so the option is accepted.
        /// </summary>
        private bool ShowFollowPlanWarning()
        {
            if (!AppOptions.mainOpts.DontShowFollowPlanWarning)
            {
                FollowPlanWarning warningForm = new FollowPlanWarning();
                StringBuilder warningMessage = new StringBuilder();
                warningMessage.AppendLine("                        Follow AutoRamp Plan");
                warningMessage.AppendLine("");
                warningMessage.AppendLine("Checking this option turns off the Auto Exposure feature of AutoRamp.");
                warningMessage.AppendLine("");
                warningMessage.AppendLine("The exposure settings will be ramped according to AutoRamp plan as if it were a script.");
                warningMessage.AppendLine("There exposure settings will not be based on the measured luminance of the images captured.");
                warningMessage.AppendLine("");
                warningMessage.AppendLine("Use this option only if you are confident the plan will result in good exposures.");
                warningMessage.AppendLine("");
                warningMessage.AppendLine("Are you sure you want to select this option?");
                warningForm.WarningMessage = warningMessage.ToString();
                warningForm.DontShowAgain = AppOptions.mainOpts.DontShowFollowPlanWarning;
                warningForm.ShowDialog();
                AppOptions.mainOpts.DontShowFollowPlanWarning = warningForm.DontShowAgain;
                // ApplyChanges is read after ShowDialog returns, so it reflects the user's final
                // choice in the dialog.
                return warningForm.ApplyChanges;
            }
            else
                return true;
        }
        #endregion

        #region "File and Startup Functions"

        /// <summary>
        /// Runs only while the static AppOptions is null, so later calls and other instances reuse
        /// the options already loaded.
        /// </summary>
        private void InitializeOptions()
        {
            if (AppOptions == null)
            {
                AppOptions = new GBOptions.Options();
                // This reads the connection limit from a freshly constructed options object,
                // before LoadOptions replaces it, so the value comes from that object's defaults,
                // not from the file.
                TordeVex.Project.MaxiumNumberOfConnections = AppOptions.mainOpts.MaximumNumberOfCameras;
                // OptionsFilePath first holds the folder path. It is copied into OptionsFolderPath
                // and then extended to the full XML file path.
                OptionsFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                    + @"\" + Assembly.GetExecutingAssembly().GetName().Name;
                bool newOptionsFolder = false;
                if (!Directory.Exists(OptionsFilePath))
                {
                    newOptionsFolder = true;
                    try { Directory.CreateDirectory(OptionsFilePath); }
                    catch (Exception eError)
                    {
                        // A failed folder creation is reported but not fatal. LoadOptions then
                        // fails to open the file and keeps the initialized defaults.
                        MessageBox.Show(string.Format("Can't create options folder '{0}' err={1}", OptionsFilePath, eError.Message));
                    }
                }
                OptionsFolderPath = string.Copy(OptionsFilePath);
                OptionsFilePath = OptionsFilePath + @"\" + Assembly.GetExecutingAssembly().GetName().Name + "_Options.xml";
                OptionsXmlNamespace = WebsiteUrl;
                // Only for a newly created folder, it tries to copy an options file from a
                // fixed-name folder under the same application-data root. A missing file or a copy
                // error is ignored.
                if (newOptionsFolder)
                {
                    string previousOptionsFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\GBTimelapseEOS";
                    if (Directory.Exists(previousOptionsFile))
                    {
                        previousOptionsFile += @"\GBTimelapseEOS_Options.xml";
                        try { File.Copy(previousOptionsFile, OptionsFilePath); }
                        catch { }
                    }
                }
                LoadOptions();
                // After loading, activation flags are cleared for a new folder, so activation
                // state copied over with an older options file is not kept.
                if (newOptionsFolder)
                {
                    AppOptions.mainOpts.TrialWasActivated = false;
                    AppOptions.mainOpts.ProductWasActivated = false;
                }
            }
        }

        /// <summary>
        /// Returns true once the file has been deserialized. On any exception, such as a missing
        /// file or XML that does not match the namespace, it returns false and AppOptions keeps the
        /// state Initialize gave it.
        /// </summary>
        private bool LoadOptions()
        {
            bool success = false;
            FileStream inFile = null;

            try
            {
                SetStatusTextSafe("Loading program options");
                // Initialize runs before the file is opened, so the current object is reset even
                // when the file cannot be read.
                AppOptions.Initialize();

                inFile = File.OpenRead(this.OptionsFilePath);

                XmlSerializer inSerializer = new XmlSerializer(typeof(GBOptions.Options), OptionsXmlNamespace);
                // Deserialize replaces AppOptions with a new object, so any references to the old
                // options object held elsewhere keep the old values.
                AppOptions = (GBOptions.Options)inSerializer.Deserialize(inFile);
                success = true;

                AppOptions.updateToVersion();

                // Copies the loaded values into the form's own members. This happens only on the
                // success path.
                UpdateProgramOptionMembers();

            }
            catch (Exception)
            {
            }
            finally
            {
                // The finally block closes the stream whether deserialization succeeded or threw.
                if (inFile != null) inFile.Close();
            }

            return success;
        }

        /// <summary>
        /// File.Create truncates an existing options file or creates a new one. The serializer
        /// namespace must match the one LoadOptions uses, or the saved file will not load back.
        /// </summary>
        private bool SaveOptions()
        {
            bool success = false;
            try
            {
                SetStatusTextSafe("Saving program options");

                // Open the savefile.
                FileStream outFile = File.Create(OptionsFilePath);

                XmlSerializer outSerializer = new XmlSerializer(typeof(GBOptions.Options), OptionsXmlNamespace);
                outSerializer.Serialize(outFile, AppOptions);

                outFile.Close();
                success = true;
            }
            catch (Exception eError)
            {
                // A failure is shown to the user and false is returned. The caller keeps running.
                MessageBox.Show(string.Format("Can't save options file '{0}' err={1}", OptionsFilePath, eError.Message));
            }

            return success;
        }


        #endregion

        #region Control Manipulation
        /// <summary>
        /// Scans every entry and compares each Device to cd with ==, so the last match wins. It
        /// returns null when cd is not in CameraEntries.
        /// </summary>
        private CameraEntry FindEntryFor(App.Events.Commands.CameraSession cd)
        {
            CameraEntry cPanel = null;
            foreach (CameraEntry item in CameraEntries)
                if (item.Device == cd) cPanel = item;

            return cPanel;
        }

        /// <summary>
        /// Builds the display text from the name plus state suffixes. Example: a camera named X
        /// that is neither engaged nor initialized is listed as "X [Disengaged] [Not initialized]".
        /// </summary>
        private void AddCameraToList(App.Events.Commands.CameraSession cd)
        {
            string cs = cd.GetName();
            if (!cd.IsEngaged()) cs += " [Disengaged]";
            if (!cd.IsInitialized()) cs += " [Not initialized]";
            CameraStatusList.Items.Add(cs);
        }

        private void RemoveCameraFromList(App.Events.Commands.CameraSession cd)
        {          
            // Tries the plain name and then the name with the disengaged suffix, since either form
            // may be listed. Removing text that is not in the list leaves the combo box unchanged.
            CameraStatusList.Items.Remove(cd.GetName());
            string cs = cd.GetName();
            if (!cd.IsEngaged()) cs += " [Disengaged]";
            CameraStatusList.Items.Remove(cs);

        }

        /// <summary>
        /// Searches for the exact plain name first, then for the name with the disengaged suffix.
        /// If neither is listed, or cd is null, the current selection stays as it was.
        /// </summary>
        private void SelectCameraEntry(App.Events.Commands.CameraSession cd)
        {
            if (cd != null)
            {
                int index = CameraStatusList.FindStringExact(cd.GetName());
                if (index < 0)
                {
                    string cs = cd.GetName();
                    if (!cd.IsEngaged()) cs += " [Disengaged]";
                    index = CameraStatusList.FindStringExact(cs);
                }
                if (index >= 0)
                {
                    CameraStatusList.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Rebuilds both the combo box and the toolbar drop-down from scratch after pruning
        /// disconnected entries. Entries that are still disconnected are left out of both lists.
        /// </summary>
        private void RebuildCameraList()
        {
            this.PruneDisconnectedCameras();

            CameraStatusList.Items.Clear();
            CameraDropDown.DropDownItems.Clear();

            ConnectedCameraCount = 0;
            ActiveCameraCount = 0;

            foreach (CameraEntry item in CameraEntries)
            {
                if (item.Device.IsConnected())
                {
                    AddCameraToList(item.Device);
                    ToolStripButton TSbutton = new ToolStripButton();
                    TSbutton.Text = item.Device.GetName();
                    // Each rebuild creates new buttons, each wired to OnToolButtonClick. The old
                    // buttons were removed by the Clear above.
                    TSbutton.Click += new EventHandler(OnToolButtonClick);
                    CameraDropDown.DropDownItems.Add(TSbutton);
                    if (item.Device.IsEngaged()) ActiveCameraCount++;
                }
            }
            // Equals the number of connected entries just added. Example: with three entries of
            // which two are connected and one is engaged, ConnectedCameraCount becomes 2 and
            // ActiveCameraCount becomes 1.
            ConnectedCameraCount = CameraStatusList.Items.Count;

            if (ActiveCameraEntry != null)
                SelectCameraEntry(ActiveCameraEntry.Device);

            // Both preview grids are sized to show one panel per connected camera.
            FirstPanelView.NumPanels = ConnectedCameraCount;
            SecondPanelView.NumPanels = ConnectedCameraCount;
        }

        /// <summary>
        /// Removes one disconnected entry per pass and rescans until a pass finds none. An
        /// ArrayList cannot be changed while a foreach is running over it, so each removal happens
        /// outside the loop. With n disconnected entries this takes n+1 passes.
        /// </summary>
        private void PruneDisconnectedCameras()
        {
            bool completed = false;
            while (!completed)
            {
                CameraEntry Item = null;
                foreach (CameraEntry InspectItem in CameraEntries)
                    if (!InspectItem.Device.IsConnected()) Item = InspectItem;

                if (Item == null)
                    completed = true;
                else
                    CameraEntries.Remove(Item);
            }
        }

        /// <summary>
        /// Uses the same rescan pattern as PruneDisconnectedCameras. The loop ends only when every
        /// entry's device reports not connected, so each DisconnectCamera call must leave its
        /// device disconnected. A null CameraEntries is skipped.
        /// </summary>
        private void DisconnectAllCameras()
        {
            bool completed = false;
            if (CameraEntries != null)
            {
                while (!completed)
                {
                    CameraEntry Item = null;
                    foreach (CameraEntry InspectItem in CameraEntries)
                        if (InspectItem.Device.IsConnected()) Item = InspectItem;

                    if (Item == null)
                        completed = true;
                    else
                    {
                        SetStatusTextSafe(String.Format("Disconnecting {0}", Item.Device.GetDescription()));
                        AppendLog(String.Format("Begin disconnecting {0}", Item.Device.GetDescription()));
                        DisconnectCamera(Item.Device);
                    }
                }
            }
        }

        /// <summary>
        /// Picks the last connected entry whose name is a substring of cameraList and activates it
        /// through ActivateCameraEntry. Nothing happens when cameraList is null or no connected
        /// entry matches.
        /// </summary>
        private void DisconnectCameraByName(string cameraList)
        {

            if (cameraList != null)
            {
                CameraEntry Item = null;
                foreach (CameraEntry InspectItem in CameraEntries)
                {
                    if (cameraList.Contains(InspectItem.Device.GetName()))
                        if (InspectItem.Device.IsConnected()) Item = InspectItem;
                }
                if (Item != null) ActivateCameraEntry(Item);
            }
        }
        #endregion
    }
}
