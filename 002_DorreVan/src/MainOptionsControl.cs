/*
 * Shows a MainOptions object as a page of check boxes, folder text boxes and a numeric spinner,
 * and writes the user's edits back to it. Assigning Options keeps the object reference, fills
 * every control from it and fixes which controls are visible. Reading Options copies each
 * control's state onto that same object and returns it. Options must therefore be set after
 * construction and before the getter or any browse or copy handler runs, since they all
 * dereference the stored object. The browse buttons share one FolderBrowserDialog and only change
 * text boxes.
 */
using GBOptions;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.PanTiltUi
{
    public class MainOptionsControl : UserControl
    {
        /// <summary>
        /// Holds the object last assigned through Options. The getter mutates and returns this same
        /// instance rather than a new one, and the handlers read it directly, so it is null until
        /// the setter runs.
        /// </summary>
        private MainOptions mainOptions;

        private Label labelNumberOfRecentProjects;

        private NumericUpDown numericUpDownNumberRecentProjectsMax;

        private Button buttonBrowseProjectFolder;

        private TextBox textBoxDefaultProjectDirectory;

        private Label labelDefaultProjectDirectory;

        private FolderBrowserDialog folderBrowserDialog;

        private Panel panel;

        private Label labelCaptureFolder;

        private Button buttonBrowseCaptureFolder;

        private TextBox textBoxCaptureFolder;

        private CheckBox checkBoxLoadMostRecentProject;

        private Button buttonResetWarnings;

        private CheckBox checkBoxProductWasActivated;

        private CheckBox checkBoxTrialWasActivated;

        private CheckBox checkBoxSetFileCreationTime;

        private ToolTip toolTip;

        private CheckBox checkBoxSaveJPGPreviewsOfRAW;

        private CheckBox checkBoxDontSaveImageLogs;

        private CheckBox checkBoxSaveProjectInSessionFolder;

        private CheckBox checkBoxLoadRAWThumbnailsOnly;

        private CheckBox checkBoxPromptToEndTimelapse;

        private CheckBox checkBoxCheckForHotkeys;

        private Label labelMirrorFolder;

        private Button buttonBrowseMirrorFolder;

        private TextBox textBoxMirrorFolder;

        private CheckBox checkBoxMonitorImageCapture;

        private CheckBox checkBoxSaveSessionLogCopy;

        private CheckBox checkBoxShowDebuggingPanels;

        private CheckBox checkBoxDontAllowMultipleInstances;

        private CheckBox checkBoxDontSaveSessionLogs;

        private CheckBox checkBoxSaveXMPFiles;

        private CheckBox checkBoxSaveProgramSummary;

        private CheckBox checkBoxCopyImagesFromCamera;

        private TextBox textBoxCopyImageFolder;

        private Button buttonCopyNow;

        private Button buttonBrowseCopyImageFolder;

        private Button buttonBrowseTempImageFolder;

        private TextBox textBoxTempImageFolder;

        private Label labelTempImageFolder;

        private CheckBox checkBoxSetCameraDateTime;

        private CheckBox checkBoxRunningLongTerm;

        /// <summary>
        /// Container that owns the ToolTip component; it is disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        public MainOptions Options
        {
            // Pushes every control's current value onto the stored object, overwriting what the
            // setter loaded. This includes controls the setter hid, such as the copy-from-camera
            // row and a hidden debugging checkbox.
            get
            {
                // NumericUpDown.Value is a decimal bounded by Maximum 20 and the default Minimum
                // 0, so the cast yields 0 to 20. For example, a value of 7 gives 7.
                mainOptions.NumberRecentProjectsMax = (int)numericUpDownNumberRecentProjectsMax.Value;
                mainOptions.DefaultProjectFolder = textBoxDefaultProjectDirectory.Text;
                mainOptions.DefaultCaptureFolder = textBoxCaptureFolder.Text;
                mainOptions.DefaultMirrorFolder = textBoxMirrorFolder.Text;
                mainOptions.LoadMostRecentProject = checkBoxLoadMostRecentProject.Checked;
                mainOptions.ProductWasActivated = checkBoxProductWasActivated.Checked;
                mainOptions.TrialWasActivated = checkBoxTrialWasActivated.Checked;
                mainOptions.SetFileCreationDateTime = checkBoxSetFileCreationTime.Checked;
                mainOptions.SaveJPGPreviewsOfRAW = checkBoxSaveJPGPreviewsOfRAW.Checked;
                mainOptions.DontSaveImageLogs = checkBoxDontSaveImageLogs.Checked;
                mainOptions.SaveProjectInSessionFolder = checkBoxSaveProjectInSessionFolder.Checked;
                mainOptions.LoadRAWThumbnailsOnly = checkBoxLoadRAWThumbnailsOnly.Checked;
                mainOptions.PromptToEndTimelapse = checkBoxPromptToEndTimelapse.Checked;
                mainOptions.CheckForHotkeys = checkBoxCheckForHotkeys.Checked;
                mainOptions.MonitorImageCapture = checkBoxMonitorImageCapture.Checked;
                mainOptions.SaveSessionLogCopy = checkBoxSaveSessionLogCopy.Checked;
                mainOptions.ShowDebuggingPanels = checkBoxShowDebuggingPanels.Checked;
                mainOptions.DontAllowMultipleInstances = checkBoxDontAllowMultipleInstances.Checked;
                mainOptions.DontSaveSessionLogs = checkBoxDontSaveSessionLogs.Checked;
                mainOptions.SaveXMPFiles = checkBoxSaveXMPFiles.Checked;
                mainOptions.SaveProgramSummary = checkBoxSaveProgramSummary.Checked;
                mainOptions.CopyImagesFromCamera = checkBoxCopyImagesFromCamera.Checked;
                // string.Copy makes a separate string instance; the text box Text is passed
                // straight in.
                mainOptions.CopyImageFolder = string.Copy(textBoxCopyImageFolder.Text);
                mainOptions.TempImageFolder = textBoxTempImageFolder.Text;
                mainOptions.SetCameraDateTime = checkBoxSetCameraDateTime.Checked;
                mainOptions.RunningLongTermUnattended = checkBoxRunningLongTerm.Checked;


                return mainOptions;
            }

            set
            {
                // The reference is stored first because every following line reads from it, and
                // the getter later writes back to this same object.
                mainOptions = value;
                // Assigning a Value outside the spinner's 0 to 20 range throws
                // ArgumentOutOfRangeException, so NumberRecentProjectsMax must lie in that range.
                numericUpDownNumberRecentProjectsMax.Value = mainOptions.NumberRecentProjectsMax;
                textBoxDefaultProjectDirectory.Text = mainOptions.DefaultProjectFolder;
                textBoxCaptureFolder.Text = mainOptions.DefaultCaptureFolder;
                textBoxMirrorFolder.Text = mainOptions.DefaultMirrorFolder;
                checkBoxLoadMostRecentProject.Checked = mainOptions.LoadMostRecentProject;
                checkBoxTrialWasActivated.Checked = mainOptions.TrialWasActivated;
                checkBoxProductWasActivated.Checked = mainOptions.ProductWasActivated;
                checkBoxSetFileCreationTime.Checked = mainOptions.SetFileCreationDateTime;
                checkBoxSaveJPGPreviewsOfRAW.Checked = mainOptions.SaveJPGPreviewsOfRAW;
                checkBoxDontSaveImageLogs.Checked = mainOptions.DontSaveImageLogs;
                checkBoxSaveProjectInSessionFolder.Checked = mainOptions.SaveProjectInSessionFolder;
                checkBoxLoadRAWThumbnailsOnly.Checked = mainOptions.LoadRAWThumbnailsOnly;
                checkBoxPromptToEndTimelapse.Checked = mainOptions.PromptToEndTimelapse;
                checkBoxCheckForHotkeys.Checked = mainOptions.CheckForHotkeys;
                checkBoxMonitorImageCapture.Checked = mainOptions.MonitorImageCapture;
                checkBoxSaveSessionLogCopy.Checked = mainOptions.SaveSessionLogCopy;
                checkBoxShowDebuggingPanels.Checked = mainOptions.ShowDebuggingPanels;
                // Visible if either flag is true. For example, ShowDebuggingPanels false and
                // ShowDebuggingPanelsOption false hides the box, though F1 on the Reset alerts
                // button can still toggle it.
                checkBoxShowDebuggingPanels.Visible = mainOptions.ShowDebuggingPanels || mainOptions.ShowDebuggingPanelsOption;
                checkBoxDontAllowMultipleInstances.Checked = mainOptions.DontAllowMultipleInstances;
                checkBoxDontSaveSessionLogs.Checked = mainOptions.DontSaveSessionLogs;
                checkBoxSaveXMPFiles.Checked = mainOptions.SaveXMPFiles;
                checkBoxSaveProgramSummary.Checked = mainOptions.SaveProgramSummary;
                checkBoxCopyImagesFromCamera.Checked = mainOptions.CopyImagesFromCamera;
                // string.Copy throws ArgumentNullException on null, so CopyImageFolder must be
                // non-null when options are assigned.
                textBoxCopyImageFolder.Text = string.Copy(mainOptions.CopyImageFolder);
                // The copy-from-camera controls are hidden on every assignment. Their values are
                // still loaded here and written back by the getter.
                checkBoxCopyImagesFromCamera.Visible = false;
                textBoxCopyImageFolder.Visible = false;
                buttonBrowseCopyImageFolder.Visible = false;
                buttonCopyNow.Visible = false;

                textBoxTempImageFolder.Text = mainOptions.TempImageFolder;
                // These visibilities are forced on each assignment regardless of the options'
                // contents.
                checkBoxMonitorImageCapture.Visible = true;
                labelTempImageFolder.Visible = true;
                textBoxTempImageFolder.Visible = true;
                buttonBrowseTempImageFolder.Visible = true;

                checkBoxSetCameraDateTime.Checked = mainOptions.SetCameraDateTime;
                checkBoxRunningLongTerm.Checked = mainOptions.RunningLongTermUnattended;

                // make the program summary rights checkbox visible only if we have pro permissions
                checkBoxSaveProgramSummary.Visible = mainOptions.ProVersionEnabled;
                // Repeats the Checked assignment made above, after visibility is set from
                // ProVersionEnabled.
                checkBoxSaveProgramSummary.Checked = mainOptions.SaveProgramSummary;

            }
        }

        /// <summary>
        /// Exposes the fill-docked panel that holds all the controls, so a host can place that
        /// panel itself.
        /// </summary>
        public Panel Panel => panel;

        public MainOptionsControl()
        {
            // Only builds the controls; no values are loaded until Options is assigned.
            InitializeComponent();
        }

        private void buttonBrowseProjectFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.Description = "Select the default project folder";
            // Starts from the stored value, not the text box, so a path typed but not yet read
            // back through the getter is not the starting folder.
            folderBrowserDialog.SelectedPath = mainOptions.DefaultProjectFolder;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxDefaultProjectDirectory.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void textBoxCaptureFolder_TextChanged(object sender, EventArgs e)
        {
        }

        private void buttonBrowseCaptureFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.Description = "Select the image capture folder";
            folderBrowserDialog.SelectedPath = mainOptions.DefaultCaptureFolder;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxCaptureFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void checkBoxLoadMostRecentProject_CheckedChanged(object sender, EventArgs e)
        {
            // Writes to the options object immediately instead of waiting for the getter, which
            // later writes the same value again. It would throw if the box changed before Options
            // was set.
            mainOptions.LoadMostRecentProject = checkBoxLoadMostRecentProject.Checked;
        }

        private void buttonResetWarnings_Click(object sender, EventArgs e)
        {
            // Acts on the stored options object directly; no control changes.
            mainOptions.ResetWarningSuppressions();
        }

        /// <summary>
        /// Builds a fixed three-line text and shows it in a message box.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            var exsb = new System.Text.StringBuilder();
            exsb.AppendLine("Allows synchronization with the MX2/MX3 motion control dolly");
            exsb.AppendLine("using a direct USB connnection or other dolly systems");
            exsb.AppendLine("using a USB relay.");
            MessageBox.Show(exsb.ToString());
        }

        private void buttonBrowseMirrorFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.Description = "Select the image mirror folder";
            folderBrowserDialog.SelectedPath = mainOptions.DefaultMirrorFolder;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxMirrorFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void buttonBrowseTempImageFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.Description = "Select the temporary image folder";
            // Unlike the other browse handlers, this one starts from an empty path instead of a
            // stored folder.
            folderBrowserDialog.SelectedPath = "";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxTempImageFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void buttonResetWarnings_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing F1 while the Reset alerts button has focus flips the debugging checkbox's
            // visibility. Its Checked state is copied by the getter either way.
            if (e.KeyData == Keys.F1)
            {
                checkBoxShowDebuggingPanels.Visible = !checkBoxShowDebuggingPanels.Visible;
            }
        }

        private void buttonBrowseCopyImageFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.Description = "Select the copy image folder";
            folderBrowserDialog.SelectedPath = mainOptions.CopyImageFolder;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxCopyImageFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void buttonCopyNow_Click(object sender, EventArgs e)
        {
            // imageCopier is a static member of MainOptions invoked with no arguments; if it is
            // unset, the button does nothing.
            if (MainOptions.imageCopier != null)
            {
                // Pushes the current text into the options before the copier runs, so it sees the
                // folder shown on screen rather than the last one read by the getter.
                mainOptions.CopyImageFolder = string.Copy(textBoxCopyImageFolder.Text);
                // Saves the last copied name so it can be restored afterwards; string.Copy throws
                // here if that name is null. If the copier throws, the restore below is skipped
                // and the name stays empty.
                string tempstr = string.Copy(mainOptions.LastImageNameCopiedFromCamera);
                mainOptions.LastImageNameCopiedFromCamera = ""; // fool it into thinking we didn't get a message that something was added.
                MainOptions.imageCopier();
                mainOptions.LastImageNameCopiedFromCamera = string.Copy(tempstr);
            }
        }

        private void checkBoxSaveProgramSummary_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the component container, which holds the ToolTip; the base call handles the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and adds them all to the single fill-docked panel, wiring the
        /// click, key and change handlers. Layout is suspended until the end, and the spinner is
        /// wrapped in BeginInit/EndInit so its Maximum of 20 is set as one initialization.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel = new System.Windows.Forms.Panel();
            this.checkBoxSaveProgramSummary = new System.Windows.Forms.CheckBox();
            this.buttonCopyNow = new System.Windows.Forms.Button();
            this.buttonBrowseCopyImageFolder = new System.Windows.Forms.Button();
            this.textBoxCopyImageFolder = new System.Windows.Forms.TextBox();
            this.checkBoxCopyImagesFromCamera = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveXMPFiles = new System.Windows.Forms.CheckBox();
            this.checkBoxRunningLongTerm = new System.Windows.Forms.CheckBox();
            this.checkBoxSetCameraDateTime = new System.Windows.Forms.CheckBox();
            this.labelTempImageFolder = new System.Windows.Forms.Label();
            this.buttonBrowseTempImageFolder = new System.Windows.Forms.Button();
            this.textBoxTempImageFolder = new System.Windows.Forms.TextBox();
            this.checkBoxDontSaveSessionLogs = new System.Windows.Forms.CheckBox();
            this.checkBoxDontAllowMultipleInstances = new System.Windows.Forms.CheckBox();
            this.checkBoxShowDebuggingPanels = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveSessionLogCopy = new System.Windows.Forms.CheckBox();
            this.checkBoxMonitorImageCapture = new System.Windows.Forms.CheckBox();
            this.labelMirrorFolder = new System.Windows.Forms.Label();
            this.buttonBrowseMirrorFolder = new System.Windows.Forms.Button();
            this.textBoxMirrorFolder = new System.Windows.Forms.TextBox();
            this.checkBoxCheckForHotkeys = new System.Windows.Forms.CheckBox();
            this.checkBoxPromptToEndTimelapse = new System.Windows.Forms.CheckBox();
            this.checkBoxLoadRAWThumbnailsOnly = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveProjectInSessionFolder = new System.Windows.Forms.CheckBox();
            this.checkBoxDontSaveImageLogs = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveJPGPreviewsOfRAW = new System.Windows.Forms.CheckBox();
            this.checkBoxSetFileCreationTime = new System.Windows.Forms.CheckBox();
            this.checkBoxProductWasActivated = new System.Windows.Forms.CheckBox();
            this.checkBoxTrialWasActivated = new System.Windows.Forms.CheckBox();
            this.buttonResetWarnings = new System.Windows.Forms.Button();
            this.checkBoxLoadMostRecentProject = new System.Windows.Forms.CheckBox();
            this.labelCaptureFolder = new System.Windows.Forms.Label();
            this.buttonBrowseCaptureFolder = new System.Windows.Forms.Button();
            this.textBoxCaptureFolder = new System.Windows.Forms.TextBox();
            this.labelDefaultProjectDirectory = new System.Windows.Forms.Label();
            this.labelNumberOfRecentProjects = new System.Windows.Forms.Label();
            this.buttonBrowseProjectFolder = new System.Windows.Forms.Button();
            this.numericUpDownNumberRecentProjectsMax = new System.Windows.Forms.NumericUpDown();
            this.textBoxDefaultProjectDirectory = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberRecentProjectsMax)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.checkBoxSaveProgramSummary);
            this.panel.Controls.Add(this.buttonCopyNow);
            this.panel.Controls.Add(this.buttonBrowseCopyImageFolder);
            this.panel.Controls.Add(this.textBoxCopyImageFolder);
            this.panel.Controls.Add(this.checkBoxCopyImagesFromCamera);
            this.panel.Controls.Add(this.checkBoxSaveXMPFiles);
            this.panel.Controls.Add(this.checkBoxRunningLongTerm);
            this.panel.Controls.Add(this.checkBoxSetCameraDateTime);
            this.panel.Controls.Add(this.labelTempImageFolder);
            this.panel.Controls.Add(this.buttonBrowseTempImageFolder);
            this.panel.Controls.Add(this.textBoxTempImageFolder);
            this.panel.Controls.Add(this.checkBoxDontSaveSessionLogs);
            this.panel.Controls.Add(this.checkBoxDontAllowMultipleInstances);
            this.panel.Controls.Add(this.checkBoxShowDebuggingPanels);
            this.panel.Controls.Add(this.checkBoxSaveSessionLogCopy);
            this.panel.Controls.Add(this.checkBoxMonitorImageCapture);
            this.panel.Controls.Add(this.labelMirrorFolder);
            this.panel.Controls.Add(this.buttonBrowseMirrorFolder);
            this.panel.Controls.Add(this.textBoxMirrorFolder);
            this.panel.Controls.Add(this.checkBoxCheckForHotkeys);
            this.panel.Controls.Add(this.checkBoxPromptToEndTimelapse);
            this.panel.Controls.Add(this.checkBoxLoadRAWThumbnailsOnly);
            this.panel.Controls.Add(this.checkBoxSaveProjectInSessionFolder);
            this.panel.Controls.Add(this.checkBoxDontSaveImageLogs);
            this.panel.Controls.Add(this.checkBoxSaveJPGPreviewsOfRAW);
            this.panel.Controls.Add(this.checkBoxSetFileCreationTime);
            this.panel.Controls.Add(this.checkBoxProductWasActivated);
            this.panel.Controls.Add(this.checkBoxTrialWasActivated);
            this.panel.Controls.Add(this.buttonResetWarnings);
            this.panel.Controls.Add(this.checkBoxLoadMostRecentProject);
            this.panel.Controls.Add(this.labelCaptureFolder);
            this.panel.Controls.Add(this.buttonBrowseCaptureFolder);
            this.panel.Controls.Add(this.textBoxCaptureFolder);
            this.panel.Controls.Add(this.labelDefaultProjectDirectory);
            this.panel.Controls.Add(this.labelNumberOfRecentProjects);
            this.panel.Controls.Add(this.buttonBrowseProjectFolder);
            this.panel.Controls.Add(this.numericUpDownNumberRecentProjectsMax);
            this.panel.Controls.Add(this.textBoxDefaultProjectDirectory);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel1";
            this.panel.Size = new System.Drawing.Size(627, 423);
            this.panel.TabIndex = 7;
            // 
            // checkBoxSaveProgramSummary
            // 
            this.checkBoxSaveProgramSummary.AutoSize = true;
            this.checkBoxSaveProgramSummary.Location = new System.Drawing.Point(367, 316);
            this.checkBoxSaveProgramSummary.Name = "checkBoxSaveProgramSummary";
            this.checkBoxSaveProgramSummary.Size = new System.Drawing.Size(162, 17);
            this.checkBoxSaveProgramSummary.TabIndex = 52;
            this.checkBoxSaveProgramSummary.Text = "Save GBTManager summary";
            this.toolTip.SetToolTip(this.checkBoxSaveProgramSummary, "Requires Pro features");
            this.checkBoxSaveProgramSummary.UseVisualStyleBackColor = true;
            this.checkBoxSaveProgramSummary.CheckedChanged += new System.EventHandler(this.checkBoxSaveProgramSummary_CheckedChanged);
            // 
            // buttonCopyNow
            // 
            this.buttonCopyNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCopyNow.Location = new System.Drawing.Point(472, 360);
            this.buttonCopyNow.Name = "buttonCopyNow";
            this.buttonCopyNow.Size = new System.Drawing.Size(75, 23);
            this.buttonCopyNow.TabIndex = 51;
            this.buttonCopyNow.Text = "Copy Now";
            this.buttonCopyNow.UseVisualStyleBackColor = true;
            this.buttonCopyNow.Click += new System.EventHandler(this.buttonCopyNow_Click);
            // 
            // buttonBrowseCopyImageFolder
            // 
            this.buttonBrowseCopyImageFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowseCopyImageFolder.Location = new System.Drawing.Point(553, 360);
            this.buttonBrowseCopyImageFolder.Name = "buttonBrowseCopyImageFolder";
            this.buttonBrowseCopyImageFolder.Size = new System.Drawing.Size(71, 23);
            this.buttonBrowseCopyImageFolder.TabIndex = 50;
            this.buttonBrowseCopyImageFolder.Text = "Browse...";
            this.buttonBrowseCopyImageFolder.UseVisualStyleBackColor = true;
            this.buttonBrowseCopyImageFolder.Click += new System.EventHandler(this.buttonBrowseCopyImageFolder_Click);
            // 
            // textBoxCopyImageFolder
            // 
            this.textBoxCopyImageFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCopyImageFolder.Location = new System.Drawing.Point(172, 361);
            this.textBoxCopyImageFolder.Name = "textBoxCopyImageFolder";
            this.textBoxCopyImageFolder.Size = new System.Drawing.Size(294, 20);
            this.textBoxCopyImageFolder.TabIndex = 49;
            // 
            // checkBoxCopyImagesFromCamera
            // 
            this.checkBoxCopyImagesFromCamera.AutoSize = true;
            this.checkBoxCopyImagesFromCamera.Location = new System.Drawing.Point(6, 363);
            this.checkBoxCopyImagesFromCamera.Name = "checkBoxCopyImagesFromCamera";
            this.checkBoxCopyImagesFromCamera.Size = new System.Drawing.Size(170, 17);
            this.checkBoxCopyImagesFromCamera.TabIndex = 47;
            this.checkBoxCopyImagesFromCamera.Text = "Copy images from mem card to";
            this.checkBoxCopyImagesFromCamera.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveXMPFiles
            // 
            this.checkBoxSaveXMPFiles.AutoSize = true;
            this.checkBoxSaveXMPFiles.Location = new System.Drawing.Point(203, 252);
            this.checkBoxSaveXMPFiles.Name = "checkBoxSaveXMPFiles";
            this.checkBoxSaveXMPFiles.Size = new System.Drawing.Size(98, 17);
            this.checkBoxSaveXMPFiles.TabIndex = 46;
            this.checkBoxSaveXMPFiles.Text = "Save XMP files";
            this.checkBoxSaveXMPFiles.UseVisualStyleBackColor = true;
            // 
            // checkBoxRunningLongTerm
            // 
            this.checkBoxRunningLongTerm.AutoSize = true;
            this.checkBoxRunningLongTerm.Location = new System.Drawing.Point(6, 316);
            this.checkBoxRunningLongTerm.Name = "checkBoxRunningLongTerm";
            this.checkBoxRunningLongTerm.Size = new System.Drawing.Size(169, 17);
            this.checkBoxRunningLongTerm.TabIndex = 45;
            this.checkBoxRunningLongTerm.Text = "Running long term unattended";
            this.checkBoxRunningLongTerm.UseVisualStyleBackColor = true;
            // 
            // checkBoxSetCameraDateTime
            // 
            this.checkBoxSetCameraDateTime.AutoSize = true;
            this.checkBoxSetCameraDateTime.Enabled = false;
            this.checkBoxSetCameraDateTime.Location = new System.Drawing.Point(6, 339);
            this.checkBoxSetCameraDateTime.Name = "checkBoxSetCameraDateTime";
            this.checkBoxSetCameraDateTime.Size = new System.Drawing.Size(211, 17);
            this.checkBoxSetCameraDateTime.TabIndex = 25;
            this.checkBoxSetCameraDateTime.Text = "Set camera date/time when connected";
            this.checkBoxSetCameraDateTime.UseVisualStyleBackColor = true;
            this.checkBoxSetCameraDateTime.Visible = false;
            // 
            // labelTempImageFolder
            // 
            this.labelTempImageFolder.AutoSize = true;
            this.labelTempImageFolder.Location = new System.Drawing.Point(3, 121);
            this.labelTempImageFolder.Name = "labelTempImageFolder";
            this.labelTempImageFolder.Size = new System.Drawing.Size(117, 13);
            this.labelTempImageFolder.TabIndex = 44;
            this.labelTempImageFolder.Text = "Temporary image folder";
            // 
            // buttonBrowseTempImageFolder
            // 
            this.buttonBrowseTempImageFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowseTempImageFolder.Location = new System.Drawing.Point(553, 137);
            this.buttonBrowseTempImageFolder.Name = "buttonBrowseTempImageFolder";
            this.buttonBrowseTempImageFolder.Size = new System.Drawing.Size(71, 23);
            this.buttonBrowseTempImageFolder.TabIndex = 7;
            this.buttonBrowseTempImageFolder.Text = "Browse...";
            this.buttonBrowseTempImageFolder.UseVisualStyleBackColor = true;
            this.buttonBrowseTempImageFolder.Click += new System.EventHandler(this.buttonBrowseTempImageFolder_Click);
            // 
            // textBoxTempImageFolder
            // 
            this.textBoxTempImageFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTempImageFolder.Location = new System.Drawing.Point(6, 137);
            this.textBoxTempImageFolder.Name = "textBoxTempImageFolder";
            this.textBoxTempImageFolder.Size = new System.Drawing.Size(541, 20);
            this.textBoxTempImageFolder.TabIndex = 6;
            // 
            // checkBoxDontSaveSessionLogs
            // 
            this.checkBoxDontSaveSessionLogs.AutoSize = true;
            this.checkBoxDontSaveSessionLogs.Location = new System.Drawing.Point(367, 205);
            this.checkBoxDontSaveSessionLogs.Name = "checkBoxDontSaveSessionLogs";
            this.checkBoxDontSaveSessionLogs.Size = new System.Drawing.Size(137, 17);
            this.checkBoxDontSaveSessionLogs.TabIndex = 15;
            this.checkBoxDontSaveSessionLogs.Text = "Don't save session logs";
            this.toolTip.SetToolTip(this.checkBoxDontSaveSessionLogs, "For use as an archive");
            this.checkBoxDontSaveSessionLogs.UseVisualStyleBackColor = true;
            // 
            // checkBoxDontAllowMultipleInstances
            // 
            this.checkBoxDontAllowMultipleInstances.AutoSize = true;
            this.checkBoxDontAllowMultipleInstances.Location = new System.Drawing.Point(6, 272);
            this.checkBoxDontAllowMultipleInstances.Name = "checkBoxDontAllowMultipleInstances";
            this.checkBoxDontAllowMultipleInstances.Size = new System.Drawing.Size(164, 17);
            this.checkBoxDontAllowMultipleInstances.TabIndex = 20;
            this.checkBoxDontAllowMultipleInstances.Text = "Don't allow multiple instances";
            this.checkBoxDontAllowMultipleInstances.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowDebuggingPanels
            // 
            this.checkBoxShowDebuggingPanels.AutoSize = true;
            this.checkBoxShowDebuggingPanels.Location = new System.Drawing.Point(367, 295);
            this.checkBoxShowDebuggingPanels.Name = "checkBoxShowDebuggingPanels";
            this.checkBoxShowDebuggingPanels.Size = new System.Drawing.Size(140, 17);
            this.checkBoxShowDebuggingPanels.TabIndex = 23;
            this.checkBoxShowDebuggingPanels.Text = "Show debugging panels";
            this.checkBoxShowDebuggingPanels.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveSessionLogCopy
            // 
            this.checkBoxSaveSessionLogCopy.AutoSize = true;
            this.checkBoxSaveSessionLogCopy.Location = new System.Drawing.Point(367, 228);
            this.checkBoxSaveSessionLogCopy.Name = "checkBoxSaveSessionLogCopy";
            this.checkBoxSaveSessionLogCopy.Size = new System.Drawing.Size(157, 17);
            this.checkBoxSaveSessionLogCopy.TabIndex = 17;
            this.checkBoxSaveSessionLogCopy.Text = "Save copies of session logs";
            this.toolTip.SetToolTip(this.checkBoxSaveSessionLogCopy, "For use as an archive");
            this.checkBoxSaveSessionLogCopy.UseVisualStyleBackColor = true;
            // 
            // checkBoxMonitorImageCapture
            // 
            this.checkBoxMonitorImageCapture.AutoSize = true;
            this.checkBoxMonitorImageCapture.Location = new System.Drawing.Point(6, 295);
            this.checkBoxMonitorImageCapture.Name = "checkBoxMonitorImageCapture";
            this.checkBoxMonitorImageCapture.Size = new System.Drawing.Size(277, 17);
            this.checkBoxMonitorImageCapture.TabIndex = 22;
            this.checkBoxMonitorImageCapture.Text = "Send \"image captured\" messages to monitor program";
            this.checkBoxMonitorImageCapture.UseVisualStyleBackColor = true;
            // 
            // labelMirrorFolder
            // 
            this.labelMirrorFolder.AutoSize = true;
            this.labelMirrorFolder.Location = new System.Drawing.Point(4, 82);
            this.labelMirrorFolder.Name = "label1";
            this.labelMirrorFolder.Size = new System.Drawing.Size(98, 13);
            this.labelMirrorFolder.TabIndex = 36;
            this.labelMirrorFolder.Text = "Default mirror folder";
            // 
            // buttonBrowseMirrorFolder
            // 
            this.buttonBrowseMirrorFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowseMirrorFolder.Location = new System.Drawing.Point(554, 98);
            this.buttonBrowseMirrorFolder.Name = "buttonBrowseMirrorFolder";
            this.buttonBrowseMirrorFolder.Size = new System.Drawing.Size(71, 23);
            this.buttonBrowseMirrorFolder.TabIndex = 5;
            this.buttonBrowseMirrorFolder.Text = "Browse...";
            this.buttonBrowseMirrorFolder.UseVisualStyleBackColor = true;
            this.buttonBrowseMirrorFolder.Click += new System.EventHandler(this.buttonBrowseMirrorFolder_Click);
            // 
            // textBoxMirrorFolder
            // 
            this.textBoxMirrorFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMirrorFolder.Location = new System.Drawing.Point(7, 98);
            this.textBoxMirrorFolder.Name = "textBoxMirrorFolder";
            this.textBoxMirrorFolder.Size = new System.Drawing.Size(541, 20);
            this.textBoxMirrorFolder.TabIndex = 4;
            // 
            // checkBoxCheckForHotkeys
            // 
            this.checkBoxCheckForHotkeys.AutoSize = true;
            this.checkBoxCheckForHotkeys.Location = new System.Drawing.Point(6, 251);
            this.checkBoxCheckForHotkeys.Name = "checkBoxCheckForHotkeys";
            this.checkBoxCheckForHotkeys.Size = new System.Drawing.Size(115, 17);
            this.checkBoxCheckForHotkeys.TabIndex = 18;
            this.checkBoxCheckForHotkeys.Text = "Check for hot keys";
            this.toolTip.SetToolTip(this.checkBoxCheckForHotkeys, "F1, etc. for shutter release");
            this.checkBoxCheckForHotkeys.UseVisualStyleBackColor = true;
            // 
            // checkBoxPromptToEndTimelapse
            // 
            this.checkBoxPromptToEndTimelapse.AutoSize = true;
            this.checkBoxPromptToEndTimelapse.Location = new System.Drawing.Point(6, 229);
            this.checkBoxPromptToEndTimelapse.Name = "checkBoxPromptToEndTimelapse";
            this.checkBoxPromptToEndTimelapse.Size = new System.Drawing.Size(207, 17);
            this.checkBoxPromptToEndTimelapse.TabIndex = 16;
            this.checkBoxPromptToEndTimelapse.Text = "Prompt to end time-lapse when closing";
            this.checkBoxPromptToEndTimelapse.UseVisualStyleBackColor = true;
            // 
            // checkBoxLoadRAWThumbnailsOnly
            // 
            this.checkBoxLoadRAWThumbnailsOnly.AutoSize = true;
            this.checkBoxLoadRAWThumbnailsOnly.Location = new System.Drawing.Point(203, 183);
            this.checkBoxLoadRAWThumbnailsOnly.Name = "checkBoxLoadRAWThumbnailOnly";
            this.checkBoxLoadRAWThumbnailsOnly.Size = new System.Drawing.Size(152, 17);
            this.checkBoxLoadRAWThumbnailsOnly.TabIndex = 12;
            this.checkBoxLoadRAWThumbnailsOnly.Text = "Show RAW thumbnail only";
            this.toolTip.SetToolTip(this.checkBoxLoadRAWThumbnailsOnly, "For faster operation during time-lapse");
            this.checkBoxLoadRAWThumbnailsOnly.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveProjectInSessionFolder
            // 
            this.checkBoxSaveProjectInSessionFolder.AutoSize = true;
            this.checkBoxSaveProjectInSessionFolder.Location = new System.Drawing.Point(367, 183);
            this.checkBoxSaveProjectInSessionFolder.Name = "checkBoxSaveProjectInSessionFolder";
            this.checkBoxSaveProjectInSessionFolder.Size = new System.Drawing.Size(190, 17);
            this.checkBoxSaveProjectInSessionFolder.TabIndex = 13;
            this.checkBoxSaveProjectInSessionFolder.Text = "Save project copy in session folder";
            this.toolTip.SetToolTip(this.checkBoxSaveProjectInSessionFolder, "For use as an archive");
            this.checkBoxSaveProjectInSessionFolder.UseVisualStyleBackColor = true;
            // 
            // checkBoxDontSaveImageLogs
            // 
            this.checkBoxDontSaveImageLogs.AutoSize = true;
            this.checkBoxDontSaveImageLogs.Location = new System.Drawing.Point(367, 160);
            this.checkBoxDontSaveImageLogs.Name = "checkBoxDontSaveImageLog";
            this.checkBoxDontSaveImageLogs.Size = new System.Drawing.Size(161, 17);
            this.checkBoxDontSaveImageLogs.TabIndex = 10;
            this.checkBoxDontSaveImageLogs.Text = "Don't save ImageLog.xml file";
            this.checkBoxDontSaveImageLogs.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveJPGPreviewsOfRAW
            // 
            this.checkBoxSaveJPGPreviewsOfRAW.AutoSize = true;
            this.checkBoxSaveJPGPreviewsOfRAW.Location = new System.Drawing.Point(7, 183);
            this.checkBoxSaveJPGPreviewsOfRAW.Name = "checkBoxSaveJPGPreviewsOfRAW";
            this.checkBoxSaveJPGPreviewsOfRAW.Size = new System.Drawing.Size(160, 17);
            this.checkBoxSaveJPGPreviewsOfRAW.TabIndex = 11;
            this.checkBoxSaveJPGPreviewsOfRAW.Text = "Save JPG previews of RAW";
            this.checkBoxSaveJPGPreviewsOfRAW.UseVisualStyleBackColor = true;
            // 
            // checkBoxSetFileCreationTime
            // 
            this.checkBoxSetFileCreationTime.AutoSize = true;
            this.checkBoxSetFileCreationTime.Location = new System.Drawing.Point(6, 206);
            this.checkBoxSetFileCreationTime.Name = "checkBoxSetFileCreationTime";
            this.checkBoxSetFileCreationTime.Size = new System.Drawing.Size(273, 17);
            this.checkBoxSetFileCreationTime.TabIndex = 14;
            this.checkBoxSetFileCreationTime.Text = "Set captured image date/time to computer date/time";
            this.checkBoxSetFileCreationTime.UseVisualStyleBackColor = true;
            // 
            // checkBoxProductWasActivated
            // 
            this.checkBoxProductWasActivated.AutoSize = true;
            this.checkBoxProductWasActivated.Location = new System.Drawing.Point(367, 273);
            this.checkBoxProductWasActivated.Name = "checkBoxProductWasActivated";
            this.checkBoxProductWasActivated.Size = new System.Drawing.Size(132, 17);
            this.checkBoxProductWasActivated.TabIndex = 21;
            this.checkBoxProductWasActivated.Text = "Product was activated";
            this.checkBoxProductWasActivated.UseVisualStyleBackColor = true;
            // 
            // checkBoxTrialWasActivated
            // 
            this.checkBoxTrialWasActivated.AutoSize = true;
            this.checkBoxTrialWasActivated.Location = new System.Drawing.Point(367, 251);
            this.checkBoxTrialWasActivated.Name = "checkBoxTrialWasActivated";
            this.checkBoxTrialWasActivated.Size = new System.Drawing.Size(115, 17);
            this.checkBoxTrialWasActivated.TabIndex = 19;
            this.checkBoxTrialWasActivated.Text = "Trial was activated";
            this.checkBoxTrialWasActivated.UseVisualStyleBackColor = true;
            // 
            // buttonResetWarnings
            // 
            this.buttonResetWarnings.Location = new System.Drawing.Point(367, 335);
            this.buttonResetWarnings.Name = "buttonResetWarnings";
            this.buttonResetWarnings.Size = new System.Drawing.Size(86, 23);
            this.buttonResetWarnings.TabIndex = 26;
            this.buttonResetWarnings.Text = "Reset alerts";
            this.buttonResetWarnings.UseVisualStyleBackColor = true;
            this.buttonResetWarnings.Click += new System.EventHandler(this.buttonResetWarnings_Click);
            this.buttonResetWarnings.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonResetWarnings_KeyDown);
            // 
            // checkBoxLoadMostRecentProject
            // 
            this.checkBoxLoadMostRecentProject.AutoSize = true;
            this.checkBoxLoadMostRecentProject.Location = new System.Drawing.Point(203, 160);
            this.checkBoxLoadMostRecentProject.Name = "checkBoxLoadMostRecentProject";
            this.checkBoxLoadMostRecentProject.Size = new System.Drawing.Size(143, 17);
            this.checkBoxLoadMostRecentProject.TabIndex = 9;
            this.checkBoxLoadMostRecentProject.Text = "Load most recent project";
            this.checkBoxLoadMostRecentProject.UseVisualStyleBackColor = true;
            this.checkBoxLoadMostRecentProject.CheckedChanged += new System.EventHandler(this.checkBoxLoadMostRecentProject_CheckedChanged);
            // 
            // labelCaptureFolder
            // 
            this.labelCaptureFolder.AutoSize = true;
            this.labelCaptureFolder.Location = new System.Drawing.Point(3, 43);
            this.labelCaptureFolder.Name = "labelCaptureFolder";
            this.labelCaptureFolder.Size = new System.Drawing.Size(109, 13);
            this.labelCaptureFolder.TabIndex = 9;
            this.labelCaptureFolder.Text = "Default capture folder";
            // 
            // buttonBrowseCaptureFolder
            // 
            this.buttonBrowseCaptureFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowseCaptureFolder.Location = new System.Drawing.Point(553, 59);
            this.buttonBrowseCaptureFolder.Name = "buttonBrowseCaptureFolder";
            this.buttonBrowseCaptureFolder.Size = new System.Drawing.Size(71, 23);
            this.buttonBrowseCaptureFolder.TabIndex = 3;
            this.buttonBrowseCaptureFolder.Text = "Browse...";
            this.buttonBrowseCaptureFolder.UseVisualStyleBackColor = true;
            this.buttonBrowseCaptureFolder.Click += new System.EventHandler(this.buttonBrowseCaptureFolder_Click);
            // 
            // textBoxCaptureFolder
            // 
            this.textBoxCaptureFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCaptureFolder.Location = new System.Drawing.Point(6, 59);
            this.textBoxCaptureFolder.Name = "textBoxCaptureFolder";
            this.textBoxCaptureFolder.Size = new System.Drawing.Size(541, 20);
            this.textBoxCaptureFolder.TabIndex = 2;
            this.textBoxCaptureFolder.TextChanged += new System.EventHandler(this.textBoxCaptureFolder_TextChanged);
            // 
            // labelDefaultProjectDirectory
            // 
            this.labelDefaultProjectDirectory.AutoSize = true;
            this.labelDefaultProjectDirectory.Location = new System.Drawing.Point(3, 4);
            this.labelDefaultProjectDirectory.Name = "labelDefaultProjectDirectory";
            this.labelDefaultProjectDirectory.Size = new System.Drawing.Size(119, 13);
            this.labelDefaultProjectDirectory.TabIndex = 4;
            this.labelDefaultProjectDirectory.Text = "Default project directory";
            // 
            // labelNumberOfRecentProjects
            // 
            this.labelNumberOfRecentProjects.AutoSize = true;
            this.labelNumberOfRecentProjects.Location = new System.Drawing.Point(59, 160);
            this.labelNumberOfRecentProjects.Name = "labelNumberOfRecentProjects";
            this.labelNumberOfRecentProjects.Size = new System.Drawing.Size(124, 13);
            this.labelNumberOfRecentProjects.TabIndex = 3;
            this.labelNumberOfRecentProjects.Text = "Maximum recent projects";
            // 
            // buttonBrowseProjectFolder
            // 
            this.buttonBrowseProjectFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowseProjectFolder.Location = new System.Drawing.Point(553, 17);
            this.buttonBrowseProjectFolder.Name = "buttonBrowseProjectFolder";
            this.buttonBrowseProjectFolder.Size = new System.Drawing.Size(71, 23);
            this.buttonBrowseProjectFolder.TabIndex = 1;
            this.buttonBrowseProjectFolder.Text = "Browse...";
            this.buttonBrowseProjectFolder.UseVisualStyleBackColor = true;
            this.buttonBrowseProjectFolder.Click += new System.EventHandler(this.buttonBrowseProjectFolder_Click);
            // 
            // numericUpDownNumberRecentProjectsMax
            // 
            this.numericUpDownNumberRecentProjectsMax.Location = new System.Drawing.Point(7, 158);
            this.numericUpDownNumberRecentProjectsMax.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownNumberRecentProjectsMax.Name = "numericUpDownNumberRecentProjectsMax";
            this.numericUpDownNumberRecentProjectsMax.Size = new System.Drawing.Size(46, 20);
            this.numericUpDownNumberRecentProjectsMax.TabIndex = 8;
            this.numericUpDownNumberRecentProjectsMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxDefaultProjectDirectory
            // 
            this.textBoxDefaultProjectDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDefaultProjectDirectory.Location = new System.Drawing.Point(6, 20);
            this.textBoxDefaultProjectDirectory.Name = "textBoxDefaultProjectDirectory";
            this.textBoxDefaultProjectDirectory.Size = new System.Drawing.Size(541, 20);
            this.textBoxDefaultProjectDirectory.TabIndex = 0;
            // 
            // MainOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Name = "MainOptionsControl";
            this.Size = new System.Drawing.Size(627, 423);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberRecentProjectsMax)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
