/*
 * Edits a CaptureSettings object through a WinForms user control that covers the capture and
 * mirror folders, session subfolder naming and image file naming. A caller assigns Settings, which
 * copies each value into the controls, takes a clone for later comparison and turns on write-back.
 * After that, nearly every control event calls UpdateLabels. It strips invalid file-name
 * characters, copies the panel values into the settings and rebuilds a preview of the resulting
 * path plus the drive's free space. Reading Settings copies the panel back once more and flags
 * whether any folder-naming field differs from the clone.
 */
namespace TordeVex {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public class CaptureSettingsPanel: UserControl {
        /// <summary>
        /// The object being edited. The setter stores the caller's instance, so edits are written
        /// into that instance rather than into a copy.
        /// </summary>
        CaptureSettings cSettings=null;
        /// <summary>
        /// Clone taken at the end of the Settings setter. The getter compares against it to decide
        /// userChangedCaptureFolder.
        /// </summary>
        CaptureSettings original=null;
        /// <summary>
        /// Stays false until the Settings setter has finished filling the controls. While it is
        /// false, UpdateSettingsWithPanelValues writes nothing, so change events raised during
        /// population cannot overwrite cSettings with half-loaded control values.
        /// </summary>
        bool loading=false;

        Panel panel1;
        GroupBox groupBoxHostLocation;
        TextBox textBoxCaptureFolder;
        Button buttonBrowseCaptureFolder;
        FolderBrowserDialog folderBrowserDialog;
        CheckBox checkBoxUseProjectSubfolder;
        CheckBox checkBoxUseSessionSubfolder;
        GroupBox groupBox2;
        GroupBox groupBox1;
        TextBox textBoxExample;
        TextBox textBoxSessionName;
        Label label1;
        Label label2;
        GroupBox groupBox3;
        NumericUpDown numericUpDownStartingNumber;
        Label label3;
        TextBox textBoxFileNamePrefix;
        RadioButton radioButtonContinuousNumbering;
        RadioButton radioButtonBeginSessionAt;
        CheckBox checkBoxUseFileNameDate;
        ComboBox comboBoxSessionPrefix;
        CheckBox checkBoxUseDateTimeFileNames;
        NumericUpDown numericUpDownNumberDigits;
        Label label4;
        TextBox textBoxFileNameSuffix;
        RadioButton radioButtonTextSuffix;
        /// <summary>
        /// Static re-entry guard for the two exclusive date checkboxes, shared by every instance of
        /// the panel. While one handler unchecks the other box, that box's handler sees the flag
        /// set and returns at once.
        /// </summary>
        static bool NameChanging=false;
        CheckBox checkBoxBeginNewSessionEveryDay;
        CheckBox checkBoxBeginNewSessionWhenProgramBegins;
        CheckBox checkBoxResetImageNumbersWithNewSession;
        CheckBox checkBoxUseCameraSubfolder;
        GroupBox groupBox4;
        CheckBox checkBoxUseMirrorFolder;
        Button buttonBrowseMirrorFolder;
        TextBox textBoxMirrorFolder;
        ComboBox comboBoxFileNameDate;
        ToolTip toolTip;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Paints a session option and the session-subfolder checkbox red when that option is
        /// checked while the session subfolder is off, and restores the window colour otherwise.
        /// The three checks run in order, and each one sets the session-subfolder box's colour
        /// again. Any exception is swallowed.
        /// </summary>
        private void SetAbandonBackgroundColors() {
            try {
                if(!checkBoxUseSessionSubfolder.Checked && checkBoxResetImageNumbersWithNewSession.Checked) {
                    checkBoxResetImageNumbersWithNewSession.BackColor = Color.Red;
                    checkBoxUseSessionSubfolder.BackColor = Color.Red;
                }
                else {
                    checkBoxResetImageNumbersWithNewSession.BackColor = SystemColors.Window;
                    checkBoxUseSessionSubfolder.BackColor = SystemColors.Window;
                }

                if(!checkBoxUseSessionSubfolder.Checked && checkBoxBeginNewSessionWhenProgramBegins.Checked) {
                    checkBoxBeginNewSessionWhenProgramBegins.BackColor = Color.Red;
                    checkBoxUseSessionSubfolder.BackColor = Color.Red;
                }
                else {
                    checkBoxBeginNewSessionWhenProgramBegins.BackColor = SystemColors.Window;
                    checkBoxUseSessionSubfolder.BackColor = SystemColors.Window;
                }

                if(!checkBoxUseSessionSubfolder.Checked && checkBoxBeginNewSessionEveryDay.Checked) {
                    checkBoxBeginNewSessionEveryDay.BackColor = Color.Red;
                    checkBoxUseSessionSubfolder.BackColor = Color.Red;
                }
                else {
                    checkBoxBeginNewSessionEveryDay.BackColor = SystemColors.Window;
                    checkBoxUseSessionSubfolder.BackColor = SystemColors.Window;
                }
            }
            catch { }
        }

        /// <summary>
        /// Copies every control value into cSettings, but only once loading is true.
        /// </summary>
        void UpdateSettingsWithPanelValues() {
            if(loading) {
                cSettings.FolderName = textBoxCaptureFolder.Text;

                cSettings.UseProjectSubfolder = checkBoxUseProjectSubfolder.Checked;
                cSettings.UseSessionSubfolder = checkBoxUseSessionSubfolder.Checked;
                cSettings.UseCameraSubfolder = checkBoxUseCameraSubfolder.Checked;

                cSettings.MirrorFolder = textBoxMirrorFolder.Text;
                cSettings.UseMirrorFolder = checkBoxUseMirrorFolder.Checked;

                // The session prefix combo is a drop-down list, and the setter always selects an
                // index in it before loading becomes true.
                cSettings.SessionPrefix = comboBoxSessionPrefix.SelectedItem.ToString();
                cSettings.SessionName = textBoxSessionName.Text;

                cSettings.BeginNewSessionEveryDay = checkBoxBeginNewSessionEveryDay.Checked;
                cSettings.BeginNewSessionWhenProgramBegins=checkBoxBeginNewSessionWhenProgramBegins.Checked;
                cSettings.ResetImageNumbersWithNewSession=checkBoxResetImageNumbersWithNewSession.Checked;

                cSettings.FileSuffix = textBoxFileNameSuffix.Text;
                cSettings.UseFileNameDate = checkBoxUseFileNameDate.Checked;

                cSettings.UseTextFileSuffix= radioButtonTextSuffix.Checked;

                cSettings.FilePrefix = textBoxFileNamePrefix.Text;

                cSettings.NumberDigits = (int)numericUpDownNumberDigits.Value;
                cSettings.ContinuousNumbering=radioButtonContinuousNumbering.Checked;
                cSettings.StartingNumber = (int)numericUpDownStartingNumber.Value;
                cSettings.UseDateTimeFileNames = checkBoxUseDateTimeFileNames.Checked;
                // A date in the file name and a date/time file name are exclusive; the date option
                // wins when both boxes are checked.
                if(cSettings.UseFileNameDate)
                    cSettings.UseDateTimeFileNames=false;

                cSettings.FileNameDateFormat = comboBoxFileNameDate.Text;
            }
        }
        /// <summary>
        /// Reading first syncs the panel values, then sets userChangedCaptureFolder when any field
        /// compared below differs from the clone. The string comparisons ignore case, so changing
        /// C:\Images to c:\images counts as unchanged. Numbering, mirror and date settings are not
        /// compared.
        /// </summary>
        public CaptureSettings Settings {
            get {
                UpdateSettingsWithPanelValues();
                bool userChanged=false;
                userChanged = userChanged || String.Compare(cSettings.FolderName, original.FolderName,true)!=0;
                userChanged = userChanged || cSettings.UseProjectSubfolder != original.UseProjectSubfolder;
                userChanged = userChanged || cSettings.UseSessionSubfolder != original.UseSessionSubfolder;
                userChanged = userChanged || cSettings.UseCameraSubfolder != original.UseCameraSubfolder;
                userChanged = userChanged || String.Compare(cSettings.SessionPrefix, original.SessionPrefix, true)!=0;
                userChanged = userChanged || String.Compare(cSettings.SessionName, original.SessionName,true)!=0;
                userChanged = userChanged || String.Compare(cSettings.FilePrefix, original.FilePrefix,true)!=0;
                cSettings.userChangedCaptureFolder=userChanged;
                return cSettings;
            }
            // Writing loads every field into its control. Events raised by these assignments run
            // UpdateLabels, which reads the new cSettings but, on the first load, skips write-back
            // because loading is still false.
            set {
                cSettings = value;
                textBoxCaptureFolder.Text = cSettings.FolderName;
                checkBoxUseProjectSubfolder.Checked=cSettings.UseProjectSubfolder;
                checkBoxUseSessionSubfolder.Checked=cSettings.UseSessionSubfolder;
                checkBoxUseCameraSubfolder.Checked=cSettings.UseCameraSubfolder;
                // The camera-subfolder box stays visible but is disabled when the settings do not
                // enable that choice.
                checkBoxUseCameraSubfolder.Enabled=cSettings.EnableCameraSubfolderChoice;

                textBoxMirrorFolder.Text = cSettings.MirrorFolder;
                checkBoxUseMirrorFolder.Checked=cSettings.UseMirrorFolder;

                // A stored prefix missing from the fixed list is appended, so the drop-down list,
                // which only shows listed items, can still select it.
                int i =comboBoxSessionPrefix.Items.IndexOf(cSettings.SessionPrefix);
                if(i < 0)
                    i = comboBoxSessionPrefix.Items.Add(cSettings.SessionPrefix);
                comboBoxSessionPrefix.SelectedIndex=i;

                textBoxSessionName.Text = cSettings.SessionName;
                checkBoxBeginNewSessionEveryDay.Checked=cSettings.BeginNewSessionEveryDay ;
                checkBoxBeginNewSessionWhenProgramBegins.Checked=cSettings.BeginNewSessionWhenProgramBegins;
                checkBoxResetImageNumbersWithNewSession.Checked=cSettings.ResetImageNumbersWithNewSession;
                
                textBoxFileNamePrefix.Text = cSettings.FilePrefix;
                
                // Clamp keeps the stored value inside the control's range, because NumericUpDown
                // throws when Value is set outside Minimum..Maximum. For example, 8 digits becomes
                // 6 and 1 becomes 3.
                numericUpDownNumberDigits.Value = Clamp(numericUpDownNumberDigits,cSettings.NumberDigits);
                // Text suffix takes precedence; ContinuousNumbering is consulted only when the
                // text suffix is off.
                if(cSettings.UseTextFileSuffix)
                    radioButtonTextSuffix.Checked = true;
                else if(!cSettings.ContinuousNumbering)
                    radioButtonBeginSessionAt.Checked = true;
                else
                    radioButtonContinuousNumbering.Checked = true;
                checkBoxUseFileNameDate.Checked = cSettings.UseFileNameDate;
                
                textBoxFileNameSuffix.Text = cSettings.FileSuffix;
                numericUpDownStartingNumber.Enabled = true;
                numericUpDownStartingNumber.Value = Clamp(numericUpDownStartingNumber, cSettings.StartingNumber);
                checkBoxUseDateTimeFileNames.Checked = cSettings.UseDateTimeFileNames;

                // Standard date formats are offered. A stored format not among them is appended so
                // that FindStringExact below can select it.
                comboBoxFileNameDate.Items.Add("yyyyMMddHHmmss");
                comboBoxFileNameDate.Items.Add("yyMMddHHmmss_");
                comboBoxFileNameDate.Items.Add("yyyy-MM-dd_HH-mm-ss");
                comboBoxFileNameDate.Items.Add("yy-MM-dd_HH-mm-ss");

                if(comboBoxFileNameDate.FindStringExact(cSettings.FileNameDateFormat) < 0)
                    comboBoxFileNameDate.Items.Add(cSettings.FileNameDateFormat);
                comboBoxFileNameDate.SelectedIndex = comboBoxFileNameDate.FindStringExact(cSettings.FileNameDateFormat);

                cSettings = value;
                // Write-back is enabled only now, after every control holds its loaded value. The
                // clone is taken after clearing the change flag, so later comparisons start from
                // the loaded state.
                loading = true;
                cSettings.userChangedCaptureFolder = false;
                original = (CaptureSettings)cSettings.Clone();

                SetAbandonBackgroundColors();
            }
        }
        /// <summary>
        /// Settings must be assigned before the user touches any control, since nearly every
        /// handler reads cSettings.
        /// </summary>
        public CaptureSettingsPanel() {
            InitializeComponent();
        }

        /// <summary>
        /// Gives callers the docked inner panel that holds all five group boxes.
        /// </summary>
        public Panel Panel => panel1;

        decimal Clamp(NumericUpDown n, decimal m) {
            return System.Math.Max(System.Math.Min(m,n.Maximum),n.Minimum);
        }

        /// <summary>
        /// Rebuilds the preview. It first removes each character reported by
        /// Path.GetInvalidFileNameChars from the prefix, session name, suffix and date format, and
        /// writes the cleaned text back, so a typed slash simply disappears. It then syncs
        /// cSettings and asks it to build the folder and file name shown in the preview.
        /// </summary>
        void UpdateLabels() {
            string s = textBoxFileNamePrefix.Text;
            string sname = textBoxSessionName.Text;
            string sf = textBoxFileNameSuffix.Text;
            string sd = comboBoxFileNameDate.Text;

            foreach(char c in Path.GetInvalidFileNameChars()) {
                s = s.Replace(c.ToString(), "");
                sname = sname.Replace(c.ToString(), "");
                sf = sf.Replace(c.ToString(), "");
                sd = sd.Replace(c.ToString(), "");
            }
            textBoxSessionName.Text=sname;
            textBoxFileNamePrefix.Text=s;
            textBoxFileNameSuffix.Text=sf;
            comboBoxFileNameDate.Text=sd;

            UpdateSettingsWithPanelValues();
            StringBuilder sb = new StringBuilder();

            sb.Append(cSettings.BuildFolderName(true, true));

            // Continuous numbering previews the configured starting number; otherwise the file
            // name is built with a null camera session.
            if(cSettings.ContinuousNumbering)
                sb.AppendLine(cSettings.BuildFileName(cSettings.StartingNumber));
            else
                sb.AppendLine(cSettings.BuildFileName((App.Events.Commands.CameraSession)null));

            // Shows the free space on the capture folder's drive in the largest unit it exceeds,
            // using integer division. For example, 5,000,000,000 bytes is over 1,073,741,824 but
            // not over 1,099,511,627,776, so it shows 4 GB. Comparisons are strict, so exactly
            // 1024 bytes shows as 1024 Bytes. An empty or invalid folder path makes DirectoryInfo
            // or DriveInfo throw, and the line ends with ? instead.
            try {
                sb.Append("Available space: ");
                DirectoryInfo d = new DirectoryInfo(textBoxCaptureFolder.Text);
                DriveInfo df = new DriveInfo(d.Root.FullName);
                long l = df.AvailableFreeSpace;
                long l1 = 1024;
                long l2 = l1*1024;
                long l3 = l2*1024;
                long l4 = l3*1024;
                if(l > l4)
                    sb.AppendLine(string.Format("{0} TB",l/l4));
                else if(l > l3)
                    sb.AppendLine(string.Format("{0} GB",l/l3));
                else if(l > l2)
                    sb.AppendLine(string.Format("{0} MB",l/l2));
                else if(l > l1)
                    sb.AppendLine(string.Format("{0} KB",l/l1));
                else
                    sb.AppendLine(string.Format("{0} Bytes",l));
            }
            catch {
                sb.AppendLine("?");
            }

            textBoxExample.Text = sb.ToString();

            SetAbandonBackgroundColors();
        }
        /// <summary>
        /// Opens the dialog at the folder currently stored in cSettings; only a confirmed choice
        /// updates the text box and preview.
        /// </summary>
        void buttonBrowseCaptureFolder_Click(object s, System.EventArgs e) {
            folderBrowserDialog.Description = "Select the image capture folder";
            folderBrowserDialog.SelectedPath = cSettings.FolderName;
            if(folderBrowserDialog.ShowDialog() == DialogResult.OK) {
                textBoxCaptureFolder.Text=folderBrowserDialog.SelectedPath;
                UpdateLabels();
            }
        }
        void checkBoxUseCameraSubfolder_CheckedChanged(object s, EventArgs e) {
            UpdateLabels();
        }
        void checkBoxUseSessionSubfolder_CheckedChanged(object s, EventArgs e) {
            UpdateLabels();
        }

        void comboBoxSessionPrefix_SelectedIndexChanged(object s, EventArgs e) {
            UpdateLabels();
        }

        void textBoxSessionName_TextChanged(object s, System.EventArgs e) {
            UpdateLabels();
        }

        void textBoxDirectory_TextChanged(object s, System.EventArgs e) {
        }

        void checkBoxUseProjectSubfolder_CheckedChanged(object s, EventArgs e) {
            UpdateLabels();
        }

        /// <summary>
        /// Checking date/time names unchecks the date-in-name box under the NameChanging guard, so
        /// that box's handler does not run and undo this change.
        /// </summary>
        void checkBoxUseDateTimeFileNames_CheckedChanged(object s, EventArgs e) {
            if(!NameChanging) {
                if(checkBoxUseDateTimeFileNames.Checked) {
                    NameChanging=true;
                    checkBoxUseFileNameDate.Checked=false;
                    NameChanging=false;
                }
                cSettings.UseDateTimeFileNames = checkBoxUseDateTimeFileNames.Checked;
                UpdateLabels();
            }
        }

        void checkBoxResetImageNumbersWithNewSession_CheckedChanged(object s, EventArgs e) {
            UpdateLabels();
        }

        void numericUpDownStartingNumber_ValueChanged(object s, EventArgs e) {
            UpdateLabels();
        }

        /// <summary>
        /// Shared by all three numbering radio buttons. Both the newly checked and the newly
        /// unchecked button raise it, so one click refreshes the preview twice.
        /// </summary>
        void radioButtonContinuousNumbering_CheckedChanged(object s, System.EventArgs e) {
            UpdateLabels();
        }

        void numericUpDownNumberDigits_ValueChanged(object s, EventArgs e) {
            UpdateLabels();
        }

        void textBoxFileNamePrefix_TextChanged(object s, EventArgs e) {
            UpdateLabels();
        }

        /// <summary>
        /// No explicit refresh is needed here: setting the text box raises TextChanged, and its
        /// handler refreshes the preview.
        /// </summary>
        void buttonBrowseMirrorFolder_Click(object s, System.EventArgs e) {
            folderBrowserDialog.Description = "Select the image mirror folder";
            folderBrowserDialog.SelectedPath = cSettings.MirrorFolder;
            if(folderBrowserDialog.ShowDialog() == DialogResult.OK) {
                textBoxMirrorFolder.Text=folderBrowserDialog.SelectedPath;
            }
        }

        void textBoxMirrorFolder_TextChanged(object s, EventArgs e) {
            UpdateLabels();
        }

        /// <summary>
        /// Toggling the mirror box also clears date/time file names, in both the control and
        /// cSettings, whenever a date in the name is selected.
        /// </summary>
        void checkBoxUseMirrorFolder_CheckedChanged(object s, EventArgs e) {
            if(checkBoxUseFileNameDate.Checked) {
                checkBoxUseDateTimeFileNames.Checked = false;
                cSettings.UseDateTimeFileNames = false;
            }
            UpdateLabels();
        }

        /// <summary>
        /// Checking the date-in-name box clears date/time names in both the control and cSettings.
        /// The guard stops the other handler from re-entering while its box is unchecked.
        /// </summary>
        void checkBoxUseFileNameDate_CheckedChanged(object s, System.EventArgs e) {
            if(!NameChanging) {
                if(checkBoxUseFileNameDate.Checked) {
                    NameChanging=true;
                    checkBoxUseDateTimeFileNames.Checked=false;
                    NameChanging=false;
                    cSettings.UseDateTimeFileNames = false;
                }
                UpdateLabels();
            }
        }

        void textBoxFileNameSuffix_TextChanged(object s, System.EventArgs e) {
            UpdateLabels();
        }

        void comboBoxFileNameDate_SelectedIndexChanged(object s, EventArgs e) {
            UpdateLabels();
        }

        void comboBoxFileNameDate_TextUpdate(object s, EventArgs e) {
            UpdateLabels();
        }

        /// <summary>
        /// These two session options only change the conflict colours, not the preview.
        /// </summary>
        void checkBoxBeginNewSessionEveryDay_CheckedChanged(object s, EventArgs e) {
            SetAbandonBackgroundColors();
        }

        void checkBoxBeginNewSessionWhenProgramBegins_CheckedChanged(object s, EventArgs e) {
            SetAbandonBackgroundColors();
        }

        /// <summary>
        /// Disposing the designer container also disposes the tooltip created with it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: five group boxes stacked in panel1. Each initial value here is assigned
        /// before its change handler is attached, so nothing calls UpdateLabels while cSettings is
        /// still null. The digit count ranges from 3 to 6 and the starting number goes up to
        /// 999999; these are the bounds Clamp enforces.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBoxUseMirrorFolder = new System.Windows.Forms.CheckBox();
            this.buttonBrowseMirrorFolder = new System.Windows.Forms.Button();
            this.textBoxMirrorFolder = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBoxFileNameDate = new System.Windows.Forms.ComboBox();
            this.textBoxFileNameSuffix = new System.Windows.Forms.TextBox();
            this.radioButtonTextSuffix = new System.Windows.Forms.RadioButton();
            this.checkBoxUseFileNameDate = new System.Windows.Forms.CheckBox();
            this.checkBoxUseDateTimeFileNames = new System.Windows.Forms.CheckBox();
            this.numericUpDownStartingNumber = new System.Windows.Forms.NumericUpDown();
            this.radioButtonContinuousNumbering = new System.Windows.Forms.RadioButton();
            this.radioButtonBeginSessionAt = new System.Windows.Forms.RadioButton();
            this.numericUpDownNumberDigits = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxFileNamePrefix = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxResetImageNumbersWithNewSession = new System.Windows.Forms.CheckBox();
            this.comboBoxSessionPrefix = new System.Windows.Forms.ComboBox();
            this.checkBoxBeginNewSessionEveryDay = new System.Windows.Forms.CheckBox();
            this.textBoxSessionName = new System.Windows.Forms.TextBox();
            this.checkBoxBeginNewSessionWhenProgramBegins = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxExample = new System.Windows.Forms.TextBox();
            this.groupBoxHostLocation = new System.Windows.Forms.GroupBox();
            this.checkBoxUseSessionSubfolder = new System.Windows.Forms.CheckBox();
            this.checkBoxUseProjectSubfolder = new System.Windows.Forms.CheckBox();
            this.checkBoxUseCameraSubfolder = new System.Windows.Forms.CheckBox();
            this.buttonBrowseCaptureFolder = new System.Windows.Forms.Button();
            this.textBoxCaptureFolder = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartingNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberDigits)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxHostLocation.SuspendLayout();
            this.SuspendLayout();
            //
            // panel1
            //
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBoxHostLocation);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(607, 453);
            this.panel1.TabIndex = 0;
            //
            // groupBox4
            //
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.checkBoxUseMirrorFolder);
            this.groupBox4.Controls.Add(this.buttonBrowseMirrorFolder);
            this.groupBox4.Controls.Add(this.textBoxMirrorFolder);
            this.groupBox4.Location = new System.Drawing.Point(4, 73);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(600, 70);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Mirror folder";
            //
            // checkBoxUseMirrorFolder
            //
            this.checkBoxUseMirrorFolder.AutoSize = true;
            this.checkBoxUseMirrorFolder.Location = new System.Drawing.Point(6, 45);
            this.checkBoxUseMirrorFolder.Name = "checkBoxUseMirrorFolder";
            this.checkBoxUseMirrorFolder.Size = new System.Drawing.Size(102, 17);
            this.checkBoxUseMirrorFolder.TabIndex = 2;
            this.checkBoxUseMirrorFolder.Text = "Use mirror folder";
            this.toolTip.SetToolTip(this.checkBoxUseMirrorFolder, "Save a separte copy of each image in a second folder");
            this.checkBoxUseMirrorFolder.UseVisualStyleBackColor = true;
            this.checkBoxUseMirrorFolder.CheckedChanged += new System.EventHandler(this.checkBoxUseMirrorFolder_CheckedChanged);
            //
            // buttonBrowseMirrorFolder
            //
            this.buttonBrowseMirrorFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowseMirrorFolder.Location = new System.Drawing.Point(523, 16);
            this.buttonBrowseMirrorFolder.Name = "buttonBrowseMirrorFolder";
            this.buttonBrowseMirrorFolder.Size = new System.Drawing.Size(71, 23);
            this.buttonBrowseMirrorFolder.TabIndex = 1;
            this.buttonBrowseMirrorFolder.Text = "Browse...";
            this.buttonBrowseMirrorFolder.UseVisualStyleBackColor = true;
            this.buttonBrowseMirrorFolder.Click += new System.EventHandler(this.buttonBrowseMirrorFolder_Click);
            //
            // textBoxMirrorFolder
            //
            this.textBoxMirrorFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMirrorFolder.Location = new System.Drawing.Point(6, 19);
            this.textBoxMirrorFolder.Name = "textBoxMirrorFolder";
            this.textBoxMirrorFolder.Size = new System.Drawing.Size(511, 20);
            this.textBoxMirrorFolder.TabIndex = 0;
            this.textBoxMirrorFolder.TextChanged += new System.EventHandler(this.textBoxMirrorFolder_TextChanged);
            //
            // groupBox3
            //
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.comboBoxFileNameDate);
            this.groupBox3.Controls.Add(this.textBoxFileNameSuffix);
            this.groupBox3.Controls.Add(this.radioButtonTextSuffix);
            this.groupBox3.Controls.Add(this.checkBoxUseFileNameDate);
            this.groupBox3.Controls.Add(this.checkBoxUseDateTimeFileNames);
            this.groupBox3.Controls.Add(this.numericUpDownStartingNumber);
            this.groupBox3.Controls.Add(this.radioButtonContinuousNumbering);
            this.groupBox3.Controls.Add(this.radioButtonBeginSessionAt);
            this.groupBox3.Controls.Add(this.numericUpDownNumberDigits);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.textBoxFileNamePrefix);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(3, 244);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(600, 111);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "File Name";
            //
            // comboBoxFileNameDate
            //
            this.comboBoxFileNameDate.FormattingEnabled = true;
            this.comboBoxFileNameDate.Location = new System.Drawing.Point(177, 37);
            this.comboBoxFileNameDate.Name = "comboBoxFileNameDate";
            this.comboBoxFileNameDate.Size = new System.Drawing.Size(134, 21);
            this.comboBoxFileNameDate.TabIndex = 2;
            this.comboBoxFileNameDate.SelectedIndexChanged += new System.EventHandler(this.comboBoxFileNameDate_SelectedIndexChanged);
            this.comboBoxFileNameDate.TextUpdate += new System.EventHandler(this.comboBoxFileNameDate_TextUpdate);
            //
            // textBoxFileNameSuffix
            //
            this.textBoxFileNameSuffix.Location = new System.Drawing.Point(400, 17);
            this.textBoxFileNameSuffix.MaxLength = 32;
            this.textBoxFileNameSuffix.Name = "textBoxFileNameSuffix";
            this.textBoxFileNameSuffix.Size = new System.Drawing.Size(69, 20);
            this.textBoxFileNameSuffix.TabIndex = 4;
            this.textBoxFileNameSuffix.Text = "AB";
            this.textBoxFileNameSuffix.TextChanged += new System.EventHandler(this.textBoxFileNameSuffix_TextChanged);
            //
            // radioButtonTextSuffix
            //
            this.radioButtonTextSuffix.AutoSize = true;
            this.radioButtonTextSuffix.Location = new System.Drawing.Point(321, 19);
            this.radioButtonTextSuffix.Name = "radioButtonTextSuffix";
            this.radioButtonTextSuffix.Size = new System.Drawing.Size(75, 17);
            this.radioButtonTextSuffix.TabIndex = 3;
            this.radioButtonTextSuffix.TabStop = true;
            this.radioButtonTextSuffix.Text = "Text Suffix";
            this.radioButtonTextSuffix.UseVisualStyleBackColor = true;
            this.radioButtonTextSuffix.CheckedChanged += new System.EventHandler(this.radioButtonContinuousNumbering_CheckedChanged);
            //
            // checkBoxUseFileNameDate
            //
            this.checkBoxUseFileNameDate.AutoSize = true;
            this.checkBoxUseFileNameDate.Location = new System.Drawing.Point(156, 40);
            this.checkBoxUseFileNameDate.Name = "checkBoxUseFileNameDate";
            this.checkBoxUseFileNameDate.Size = new System.Drawing.Size(15, 14);
            this.checkBoxUseFileNameDate.TabIndex = 1;
            this.checkBoxUseFileNameDate.UseVisualStyleBackColor = true;
            this.checkBoxUseFileNameDate.CheckedChanged += new System.EventHandler(this.checkBoxUseFileNameDate_CheckedChanged);
            //
            // checkBoxUseDateTimeFileNames
            //
            this.checkBoxUseDateTimeFileNames.AutoSize = true;
            this.checkBoxUseDateTimeFileNames.Location = new System.Drawing.Point(7, 78);
            this.checkBoxUseDateTimeFileNames.Name = "checkBoxUseDateTimeFileNames";
            this.checkBoxUseDateTimeFileNames.Size = new System.Drawing.Size(170, 17);
            this.checkBoxUseDateTimeFileNames.TabIndex = 9;
            this.checkBoxUseDateTimeFileNames.Text = "Use date/time as the file name";
            this.checkBoxUseDateTimeFileNames.UseVisualStyleBackColor = true;
            this.checkBoxUseDateTimeFileNames.CheckedChanged += new System.EventHandler(this.checkBoxUseDateTimeFileNames_CheckedChanged);
            //
            // numericUpDownStartingNumber
            //
            this.numericUpDownStartingNumber.Location = new System.Drawing.Point(428, 77);
            this.numericUpDownStartingNumber.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericUpDownStartingNumber.Name = "numericUpDownStartingNumber";
            this.numericUpDownStartingNumber.Size = new System.Drawing.Size(66, 20);
            this.numericUpDownStartingNumber.TabIndex = 7;
            this.numericUpDownStartingNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownStartingNumber.Value = new decimal(new int[] {
            123456,
            0,
            0,
            0});
            this.numericUpDownStartingNumber.ValueChanged += new System.EventHandler(this.numericUpDownStartingNumber_ValueChanged);
            //
            // radioButtonContinuousNumbering
            //
            this.radioButtonContinuousNumbering.AutoSize = true;
            this.radioButtonContinuousNumbering.Location = new System.Drawing.Point(321, 77);
            this.radioButtonContinuousNumbering.Name = "radioButtonContinuousNumbering";
            this.radioButtonContinuousNumbering.Size = new System.Drawing.Size(101, 17);
            this.radioButtonContinuousNumbering.TabIndex = 6;
            this.radioButtonContinuousNumbering.TabStop = true;
            this.radioButtonContinuousNumbering.Text = "Continuous from";
            this.toolTip.SetToolTip(this.radioButtonContinuousNumbering, "Numeric suffix starting from a specified value");
            this.radioButtonContinuousNumbering.UseVisualStyleBackColor = true;
            this.radioButtonContinuousNumbering.CheckedChanged += new System.EventHandler(this.radioButtonContinuousNumbering_CheckedChanged);
            //
            // radioButtonBeginSessionAt
            //
            this.radioButtonBeginSessionAt.AutoSize = true;
            this.radioButtonBeginSessionAt.Location = new System.Drawing.Point(321, 49);
            this.radioButtonBeginSessionAt.Name = "radioButtonBeginSessionAt";
            this.radioButtonBeginSessionAt.Size = new System.Drawing.Size(116, 17);
            this.radioButtonBeginSessionAt.TabIndex = 5;
            this.radioButtonBeginSessionAt.TabStop = true;
            this.radioButtonBeginSessionAt.Text = "Begin numbers at 1";
            this.toolTip.SetToolTip(this.radioButtonBeginSessionAt, "Numberic suffix starting at 1");
            this.radioButtonBeginSessionAt.UseVisualStyleBackColor = true;
            this.radioButtonBeginSessionAt.CheckedChanged += new System.EventHandler(this.radioButtonContinuousNumbering_CheckedChanged);
            //
            // numericUpDownNumberDigits
            //
            this.numericUpDownNumberDigits.Location = new System.Drawing.Point(505, 61);
            this.numericUpDownNumberDigits.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDownNumberDigits.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownNumberDigits.Name = "numericUpDownNumberDigits";
            this.numericUpDownNumberDigits.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numericUpDownNumberDigits.Size = new System.Drawing.Size(46, 20);
            this.numericUpDownNumberDigits.TabIndex = 8;
            this.numericUpDownNumberDigits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.numericUpDownNumberDigits, "Number of digits in a numeric suffix");
            this.numericUpDownNumberDigits.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownNumberDigits.ValueChanged += new System.EventHandler(this.numericUpDownNumberDigits_ValueChanged);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(555, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Digits";
            //
            // textBoxFileNamePrefix
            //
            this.textBoxFileNamePrefix.Location = new System.Drawing.Point(7, 37);
            this.textBoxFileNamePrefix.MaxLength = 32;
            this.textBoxFileNamePrefix.Name = "textBoxFileNamePrefix";
            this.textBoxFileNamePrefix.Size = new System.Drawing.Size(102, 20);
            this.textBoxFileNamePrefix.TabIndex = 0;
            this.textBoxFileNamePrefix.TextChanged += new System.EventHandler(this.textBoxFileNamePrefix_TextChanged);
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "File name prefix:";
            //
            // groupBox2
            //
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.checkBoxResetImageNumbersWithNewSession);
            this.groupBox2.Controls.Add(this.comboBoxSessionPrefix);
            this.groupBox2.Controls.Add(this.checkBoxBeginNewSessionEveryDay);
            this.groupBox2.Controls.Add(this.textBoxSessionName);
            this.groupBox2.Controls.Add(this.checkBoxBeginNewSessionWhenProgramBegins);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(3, 147);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(601, 96);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Session Subfolder";
            //
            // checkBoxResetImageNumbersWithNewSession
            //
            this.checkBoxResetImageNumbersWithNewSession.AutoSize = true;
            this.checkBoxResetImageNumbersWithNewSession.Location = new System.Drawing.Point(279, 66);
            this.checkBoxResetImageNumbersWithNewSession.Name = "checkBoxResetImageNumbersWithNewSession";
            this.checkBoxResetImageNumbersWithNewSession.Size = new System.Drawing.Size(202, 17);
            this.checkBoxResetImageNumbersWithNewSession.TabIndex = 4;
            this.checkBoxResetImageNumbersWithNewSession.Text = "Reset image numbers with new folder";
            this.checkBoxResetImageNumbersWithNewSession.UseVisualStyleBackColor = true;
            this.checkBoxResetImageNumbersWithNewSession.CheckedChanged += new System.EventHandler(this.checkBoxResetImageNumbersWithNewSession_CheckedChanged);
            //
            // comboBoxSessionPrefix
            //
            this.comboBoxSessionPrefix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSessionPrefix.FormattingEnabled = true;
            this.comboBoxSessionPrefix.Items.AddRange(new object[] {
            "yy-MM-dd-HHmm",
            "yy_MM_dd_HHmm",
            "yyMMdd_HHmm",
            "yyyy-MM-dd-HHmm",
            "yyyy_MM_dd_HHmm",
            "yyyyMMdd_HHmm",
            "yy-MM-dd",
            "yy_MM_dd",
            "yyMMdd",
            "yyyy-MM-dd",
            "yyyy_MM_dd",
            "yyyyMMdd"});
            this.comboBoxSessionPrefix.Location = new System.Drawing.Point(89, 16);
            this.comboBoxSessionPrefix.Name = "comboBoxSessionPrefix";
            this.comboBoxSessionPrefix.Size = new System.Drawing.Size(137, 21);
            this.comboBoxSessionPrefix.TabIndex = 0;
            this.comboBoxSessionPrefix.SelectedIndexChanged += new System.EventHandler(this.comboBoxSessionPrefix_SelectedIndexChanged);
            //
            // checkBoxBeginNewSessionEveryDay
            //
            this.checkBoxBeginNewSessionEveryDay.AutoSize = true;
            this.checkBoxBeginNewSessionEveryDay.Location = new System.Drawing.Point(7, 66);
            this.checkBoxBeginNewSessionEveryDay.Name = "checkBoxBeginNewSessionEveryDay";
            this.checkBoxBeginNewSessionEveryDay.Size = new System.Drawing.Size(210, 17);
            this.checkBoxBeginNewSessionEveryDay.TabIndex = 3;
            this.checkBoxBeginNewSessionEveryDay.Text = "Create new session subfolder everyday";
            this.checkBoxBeginNewSessionEveryDay.UseVisualStyleBackColor = true;
            this.checkBoxBeginNewSessionEveryDay.CheckedChanged += new System.EventHandler(this.checkBoxBeginNewSessionEveryDay_CheckedChanged);
            //
            // textBoxSessionName
            //
            this.textBoxSessionName.Location = new System.Drawing.Point(314, 17);
            this.textBoxSessionName.Name = "textBoxSessionName";
            this.textBoxSessionName.Size = new System.Drawing.Size(167, 20);
            this.textBoxSessionName.TabIndex = 1;
            this.textBoxSessionName.TextChanged += new System.EventHandler(this.textBoxSessionName_TextChanged);
            //
            // checkBoxBeginNewSessionWhenProgramBegins
            //
            this.checkBoxBeginNewSessionWhenProgramBegins.AutoSize = true;
            this.checkBoxBeginNewSessionWhenProgramBegins.Location = new System.Drawing.Point(7, 43);
            this.checkBoxBeginNewSessionWhenProgramBegins.Name = "checkBoxBeginNewSessionWhenProgramBegins";
            this.checkBoxBeginNewSessionWhenProgramBegins.Size = new System.Drawing.Size(269, 17);
            this.checkBoxBeginNewSessionWhenProgramBegins.TabIndex = 2;
            this.checkBoxBeginNewSessionWhenProgramBegins.Text = "Create new session subfolder when Program begins";
            this.checkBoxBeginNewSessionWhenProgramBegins.UseVisualStyleBackColor = true;
            this.checkBoxBeginNewSessionWhenProgramBegins.CheckedChanged += new System.EventHandler(this.checkBoxBeginNewSessionWhenProgramBegins_CheckedChanged);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(233, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Session Name:";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Session Prefix:";
            //
            // groupBox1
            //
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.textBoxExample);
            this.groupBox1.Location = new System.Drawing.Point(3, 361);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(600, 89);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Example";
            //
            // textBoxExample
            //
            this.textBoxExample.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExample.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxExample.Location = new System.Drawing.Point(7, 20);
            this.textBoxExample.Multiline = true;
            this.textBoxExample.Name = "textBoxExample";
            this.textBoxExample.ReadOnly = true;
            this.textBoxExample.Size = new System.Drawing.Size(587, 63);
            this.textBoxExample.TabIndex = 0;
            //
            // groupBoxHostLocation
            //
            this.groupBoxHostLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxHostLocation.Controls.Add(this.checkBoxUseSessionSubfolder);
            this.groupBoxHostLocation.Controls.Add(this.checkBoxUseProjectSubfolder);
            this.groupBoxHostLocation.Controls.Add(this.checkBoxUseCameraSubfolder);
            this.groupBoxHostLocation.Controls.Add(this.buttonBrowseCaptureFolder);
            this.groupBoxHostLocation.Controls.Add(this.textBoxCaptureFolder);
            this.groupBoxHostLocation.Location = new System.Drawing.Point(4, 4);
            this.groupBoxHostLocation.Name = "groupBoxHostLocation";
            this.groupBoxHostLocation.Size = new System.Drawing.Size(600, 68);
            this.groupBoxHostLocation.TabIndex = 0;
            this.groupBoxHostLocation.TabStop = false;
            this.groupBoxHostLocation.Text = "Capture folder";
            //
            // checkBoxUseSessionSubfolder
            //
            this.checkBoxUseSessionSubfolder.AutoSize = true;
            this.checkBoxUseSessionSubfolder.Checked = true;
            this.checkBoxUseSessionSubfolder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseSessionSubfolder.Location = new System.Drawing.Point(146, 45);
            this.checkBoxUseSessionSubfolder.Name = "checkBoxUseSessionSubfolder";
            this.checkBoxUseSessionSubfolder.Size = new System.Drawing.Size(129, 17);
            this.checkBoxUseSessionSubfolder.TabIndex = 3;
            this.checkBoxUseSessionSubfolder.Text = "Use session subfolder";
            this.checkBoxUseSessionSubfolder.UseVisualStyleBackColor = true;
            this.checkBoxUseSessionSubfolder.CheckedChanged += new System.EventHandler(this.checkBoxUseSessionSubfolder_CheckedChanged);
            //
            // checkBoxUseProjectSubfolder
            //
            this.checkBoxUseProjectSubfolder.AutoSize = true;
            this.checkBoxUseProjectSubfolder.Location = new System.Drawing.Point(6, 45);
            this.checkBoxUseProjectSubfolder.Name = "checkBoxUseProjectSubfolder";
            this.checkBoxUseProjectSubfolder.Size = new System.Drawing.Size(126, 17);
            this.checkBoxUseProjectSubfolder.TabIndex = 2;
            this.checkBoxUseProjectSubfolder.Text = "Use project subfolder";
            this.checkBoxUseProjectSubfolder.UseVisualStyleBackColor = true;
            this.checkBoxUseProjectSubfolder.CheckedChanged += new System.EventHandler(this.checkBoxUseProjectSubfolder_CheckedChanged);
            //
            // checkBoxUseCameraSubfolder
            //
            this.checkBoxUseCameraSubfolder.AutoSize = true;
            this.checkBoxUseCameraSubfolder.Location = new System.Drawing.Point(290, 45);
            this.checkBoxUseCameraSubfolder.Name = "checkBoxUseCameraSubfolder";
            this.checkBoxUseCameraSubfolder.Size = new System.Drawing.Size(129, 17);
            this.checkBoxUseCameraSubfolder.TabIndex = 4;
            this.checkBoxUseCameraSubfolder.Text = "Use camera subfolder";
            this.checkBoxUseCameraSubfolder.UseVisualStyleBackColor = true;
            this.checkBoxUseCameraSubfolder.CheckedChanged += new System.EventHandler(this.checkBoxUseCameraSubfolder_CheckedChanged);
            //
            // buttonBrowseCaptureFolder
            //
            this.buttonBrowseCaptureFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowseCaptureFolder.Location = new System.Drawing.Point(523, 16);
            this.buttonBrowseCaptureFolder.Name = "buttonBrowseCaptureFolder";
            this.buttonBrowseCaptureFolder.Size = new System.Drawing.Size(71, 23);
            this.buttonBrowseCaptureFolder.TabIndex = 1;
            this.buttonBrowseCaptureFolder.Text = "Browse...";
            this.buttonBrowseCaptureFolder.UseVisualStyleBackColor = true;
            this.buttonBrowseCaptureFolder.Click += new System.EventHandler(this.buttonBrowseCaptureFolder_Click);
            //
            // textBoxCaptureFolder
            //
            this.textBoxCaptureFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCaptureFolder.Location = new System.Drawing.Point(6, 19);
            this.textBoxCaptureFolder.Name = "textBoxCaptureFolder";
            this.textBoxCaptureFolder.Size = new System.Drawing.Size(511, 20);
            this.textBoxCaptureFolder.TabIndex = 0;
            this.textBoxCaptureFolder.TextChanged += new System.EventHandler(this.textBoxDirectory_TextChanged);
            //
            // CaptureSettingsPanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "CaptureSettingsPanel";
            this.Size = new System.Drawing.Size(607, 453);
            this.panel1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartingNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberDigits)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxHostLocation.ResumeLayout(false);
            this.groupBoxHostLocation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
