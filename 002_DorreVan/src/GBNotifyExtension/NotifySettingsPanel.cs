/*
 * A settings panel for email notifications, FTP uploads and activity logging that maps a
 * NotifySettings object onto form controls and back. The host assigns Settings first, which stores
 * the object and fills the controls. It reads Settings later, which writes the control states back
 * into that same object and returns it. Folder and file-name text is stripped of characters that
 * Path.GetInvalidFileNameChars reports, both when the user leaves either text box and again on
 * read.
 */
using System;
using System.Drawing;
using System.IO;

using System.Windows.Forms;


namespace TordeVex
{
    /// <summary>
    /// notification settings
    /// </summary>
    public class NotifySettingsPanel : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Holds the object passed to the Settings setter; the getter changes this same instance
        /// and returns it, so it must be assigned before the getter runs.
        /// </summary>
        NotifySettings ns;

        /// <summary>
        /// returns notification settings (with new FTP settings added)
        /// so this needs to be called even if none of them have been changed
        /// or FTP info will be lost
        /// </summary>
        public NotifySettings Settings
        {

            // Copies every control into ns whether or not its group box is enabled, so values
            // behind a disabled group are still written back.
            get
            {
               
                // The camera-engaged check box is disabled in the designer, but its Checked state
                // is still copied here and restored by the setter.
                ns.OnCameraShutdown = checkBoxOnCameraShutdown.Checked;
                ns.OnCameraEngage = checkBoxOnCameraEngaged.Checked;
                ns.OnProgramBegin = checkBoxOnProgramBegin.Checked;
                ns.OnProgramEnd = checkBoxOnProgramEnd.Checked;
                ns.OnCameraError = checkBoxOnCameraError.Checked;
                ns.SendFirstPreviewImage = checkBoxSendFirstPreviewImage.Checked;
                ns.SendPreviewImage = checkBoxSendPreviewImage.Checked;
                // NumericUpDown values are decimals limited by their designer ranges: 1 to 1000
                // here, 5 to 600 for idle seconds, 0 to 1000 for session log lines.
                ns.SendPreviewImageInterval = (int)numericUpDownSendPreviewImageInterval.Value;
                ns.SaveLogsWhenIdle = checkBoxSaveLogsWhenIdle.Checked;
                ns.SaveLogsWhenIdleSeconds = (int)numericUpDownSaveLogsWhenIdleSeconds.Value;
                ns.IncludeSessionLog = checkBoxIncludeSessionLog.Checked;
                ns.SessionLogMaxLines = (int)numericUpDownSessionLogMaxLines.Value;
                // Only one radio of each pair is read: true means the newest-preview option, false
                // means the screen-shot option.
                ns.AttachNewestPreview = radioButtonAttachNewestPreview.Checked;

                ns.FtpFirstImage = checkBoxFtpFirstImage.Checked;
                ns.FtpImages = checkBoxFtpImages.Checked;
                ns.FtpUseConstantName = checkBoxUseConstantName.Checked;
                // Trim runs before invalid characters are removed, so "a ?" becomes "a " and keeps
                // its trailing space.
                ns.FtpConstantName = textBoxConstantName.Text.Trim();
                ns.FtpPreview = radioButtonPreviewImage.Checked;
                ns.FtpImageInterval = (int) numericUpDownImageInterval.Value;
                ns.FtpUploadToProjectFolder = checkBoxFtpUploadToProjectFolder.Checked;
                ns.FtpUploadProjectFolder = textBoxFtpUploadProjectFolder.Text.Trim();

                ns.FtpUploadAllCameras = checkBoxFtpUploadAllCameras.Checked;
                ns.FtpUseCameraFolder = checkBoxFtpUseCameraFolder.Checked;
                // strip invalid characters from folder and file names
                foreach (char c in System.IO.Path.GetInvalidFileNameChars())
                {
                    // For example, "cam:1" becomes "cam1", and "site/a" becomes "sitea", because
                    // path separators count as invalid file-name characters.
                    ns.FtpConstantName = ns.FtpConstantName.Replace(c.ToString(), "");
                    ns.FtpUploadProjectFolder = ns.FtpUploadProjectFolder.Replace(c.ToString(), "");
                }
                // The same instance the setter received is returned, so a caller holding that
                // reference already sees the changes.
                return ns;
                 
            }
            set
            {
                // Keeps the reference so the getter can update it in place rather than build a new
                // object.
                ns = value;
                 
                // NotificationEnabled gates both the email and FTP groups; the logging group is
                // never enabled or disabled here.
                this.groupBoxEmail.Enabled = ns.NotificationEnabled;

                this.checkBoxOnCameraShutdown.Checked=ns.OnCameraShutdown;
                this.checkBoxOnCameraEngaged.Checked=ns.OnCameraEngage;
                this.checkBoxOnProgramBegin.Checked=ns.OnProgramBegin;
                this.checkBoxOnProgramEnd.Checked=ns.OnProgramEnd;
                this.checkBoxOnCameraError.Checked = ns.OnCameraError;
                this.checkBoxSendFirstPreviewImage.Checked = ns.SendFirstPreviewImage;
                this.checkBoxSendPreviewImage.Checked = ns.SendPreviewImage;
                // NumericUpDown.Value throws ArgumentOutOfRangeException outside its Minimum and
                // Maximum, so stored values must fit the designer ranges.
                this.numericUpDownSendPreviewImageInterval.Value = ns.SendPreviewImageInterval;
                this.numericUpDownSaveLogsWhenIdleSeconds.Value = ns.SaveLogsWhenIdleSeconds;
                this.checkBoxSaveLogsWhenIdle.Checked = ns.SaveLogsWhenIdle;
                this.checkBoxIncludeSessionLog.Checked = ns.IncludeSessionLog;
                this.numericUpDownSessionLogMaxLines.Value = ns.SessionLogMaxLines;
                // Checking one radio button clears the other in the same group box, so exactly one
                // of the pair ends up selected.
                if (ns.AttachNewestPreview) radioButtonAttachNewestPreview.Checked = true;
                else radioButtonScreenShot.Checked = true;

                this.groupBoxFtp.Enabled = ns.NotificationEnabled;

                this.checkBoxFtpFirstImage.Checked = ns.FtpFirstImage;
                this.checkBoxFtpImages.Checked = ns.FtpImages;
                 
                this.numericUpDownImageInterval.Value = ns.FtpImageInterval;
                this.checkBoxUseConstantName.Checked = ns.FtpUseConstantName;
                this.textBoxConstantName.Text = ns.FtpConstantName;
                 
                // True selects the reduced-size upload, false the full-size one; the getter reads
                // back only radioButtonPreviewImage.
                if (ns.FtpPreview) radioButtonPreviewImage.Checked = true;
                else radioButtonFullsizeImage.Checked = true;
             
                checkBoxFtpUploadToProjectFolder.Checked = ns.FtpUploadToProjectFolder;
                textBoxFtpUploadProjectFolder.Text = ns.FtpUploadProjectFolder;

                checkBoxFtpUploadAllCameras.Checked = ns.FtpUploadAllCameras;
                checkBoxFtpUseCameraFolder.Checked = ns.FtpUseCameraFolder;
            }
        }

        /// <summary>
        /// Exposes the inner docked panel so a host can place its contents without using the
        /// UserControl itself.
        /// </summary>
        public Panel Panel
        {
            get { return panel1; }
        }



        #region Designer Panel
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBoxEmail;
        private System.Windows.Forms.CheckBox checkBoxFtpUseCameraFolder;
        private System.Windows.Forms.CheckBox checkBoxFtpUploadAllCameras;
        private System.Windows.Forms.TextBox textBoxFtpUploadProjectFolder;
        private System.Windows.Forms.CheckBox checkBoxFtpUploadToProjectFolder;
        private System.Windows.Forms.TextBox textBoxConstantName;
        private System.Windows.Forms.CheckBox checkBoxUseConstantName;
        private System.Windows.Forms.RadioButton radioButtonFullsizeImage;
        private System.Windows.Forms.RadioButton radioButtonPreviewImage;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownImageInterval;
        private System.Windows.Forms.CheckBox checkBoxFtpImages;
        private System.Windows.Forms.CheckBox checkBoxFtpFirstImage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBoxLogging;
        private System.Windows.Forms.NumericUpDown numericUpDownSaveLogsWhenIdleSeconds;
        private System.Windows.Forms.CheckBox checkBoxSaveLogsWhenIdle;
        private System.Windows.Forms.GroupBox groupBoxFtp;
        private System.Windows.Forms.CheckBox checkBoxOnCameraError;
        private System.Windows.Forms.RadioButton radioButtonScreenShot;
        private System.Windows.Forms.RadioButton radioButtonAttachNewestPreview;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownSessionLogMaxLines;
        private System.Windows.Forms.CheckBox checkBoxIncludeSessionLog;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxSendFirstPreviewImage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownSendPreviewImageInterval;
        private System.Windows.Forms.CheckBox checkBoxSendPreviewImage;
        private System.Windows.Forms.CheckBox checkBoxOnProgramEnd;
        private System.Windows.Forms.CheckBox checkBoxOnProgramBegin;
        private System.Windows.Forms.CheckBox checkBoxOnCameraEngaged;
        private System.Windows.Forms.CheckBox checkBoxOnCameraShutdown;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Owns the ToolTip created in InitializeComponent, so disposing it releases the tool tip.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///   constructor
        /// </summary>
        public NotifySettingsPanel()
        {
            // Creates and lays out all controls; ns stays null until Settings is assigned.
            InitializeComponent();
        }

        /// <summary>
        /// Re-entry guard for LeaveFolder; it is static, so it is shared by every instance of this
        /// panel.
        /// </summary>
        private static bool changingFolder = false;
        /// <summary>
        /// don't allow invalid chars in name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LeaveFolder(object sender, EventArgs e)
        {
            // Returns at once if a cleaning pass is already running.
            if (changingFolder) return;
            changingFolder = true;

            // Wired to Leave on both text boxes, so leaving either one cleans both, using the same
            // trim-then-strip order as the getter.
            string s = textBoxConstantName.Text.Trim();
            string s1 = textBoxFtpUploadProjectFolder.Text.Trim();

            foreach (char c in Path.GetInvalidFileNameChars())
            {
                s = s.Replace(c.ToString(), "");
                s1 = s1.Replace(c.ToString(), "");
            }
            // Writes both boxes even if only one changed; the flag is still set during these
            // assignments.
            textBoxConstantName.Text = s;
            textBoxFtpUploadProjectFolder.Text = s1;
            changingFolder = false;
        }

        /// <summary>
        /// releases resources
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed otherwise false</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only for explicit disposal, not for finalizer
            // calls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// 
        ///  Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxFtp = new System.Windows.Forms.GroupBox();
            this.checkBoxFtpUseCameraFolder = new System.Windows.Forms.CheckBox();
            this.checkBoxFtpUploadAllCameras = new System.Windows.Forms.CheckBox();
            this.textBoxFtpUploadProjectFolder = new System.Windows.Forms.TextBox();
            this.checkBoxFtpUploadToProjectFolder = new System.Windows.Forms.CheckBox();
            this.textBoxConstantName = new System.Windows.Forms.TextBox();
            this.checkBoxUseConstantName = new System.Windows.Forms.CheckBox();
            this.radioButtonFullsizeImage = new System.Windows.Forms.RadioButton();
            this.radioButtonPreviewImage = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownImageInterval = new System.Windows.Forms.NumericUpDown();
            this.checkBoxFtpImages = new System.Windows.Forms.CheckBox();
            this.checkBoxFtpFirstImage = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBoxLogging = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownSaveLogsWhenIdleSeconds = new System.Windows.Forms.NumericUpDown();
            this.checkBoxSaveLogsWhenIdle = new System.Windows.Forms.CheckBox();
            this.groupBoxEmail = new System.Windows.Forms.GroupBox();
            this.checkBoxOnCameraError = new System.Windows.Forms.CheckBox();
            this.radioButtonScreenShot = new System.Windows.Forms.RadioButton();
            this.radioButtonAttachNewestPreview = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownSessionLogMaxLines = new System.Windows.Forms.NumericUpDown();
            this.checkBoxIncludeSessionLog = new System.Windows.Forms.CheckBox();
            this.checkBoxSendFirstPreviewImage = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownSendPreviewImageInterval = new System.Windows.Forms.NumericUpDown();
            this.checkBoxSendPreviewImage = new System.Windows.Forms.CheckBox();
            this.checkBoxOnProgramEnd = new System.Windows.Forms.CheckBox();
            this.checkBoxOnProgramBegin = new System.Windows.Forms.CheckBox();
            this.checkBoxOnCameraEngaged = new System.Windows.Forms.CheckBox();
            this.checkBoxOnCameraShutdown = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.groupBoxFtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageInterval)).BeginInit();
            this.groupBoxLogging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSaveLogsWhenIdleSeconds)).BeginInit();
            this.groupBoxEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSessionLogMaxLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSendPreviewImageInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.groupBoxFtp);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.groupBoxLogging);
            this.panel1.Controls.Add(this.groupBoxEmail);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(509, 398);
            this.panel1.TabIndex = 0;
            // 
            // groupBoxFtp
            // 
            this.groupBoxFtp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFtp.Controls.Add(this.checkBoxFtpUseCameraFolder);
            this.groupBoxFtp.Controls.Add(this.checkBoxFtpUploadAllCameras);
            this.groupBoxFtp.Controls.Add(this.textBoxFtpUploadProjectFolder);
            this.groupBoxFtp.Controls.Add(this.checkBoxFtpUploadToProjectFolder);
            this.groupBoxFtp.Controls.Add(this.textBoxConstantName);
            this.groupBoxFtp.Controls.Add(this.checkBoxUseConstantName);
            this.groupBoxFtp.Controls.Add(this.radioButtonFullsizeImage);
            this.groupBoxFtp.Controls.Add(this.radioButtonPreviewImage);
            this.groupBoxFtp.Controls.Add(this.label5);
            this.groupBoxFtp.Controls.Add(this.numericUpDownImageInterval);
            this.groupBoxFtp.Controls.Add(this.checkBoxFtpImages);
            this.groupBoxFtp.Controls.Add(this.checkBoxFtpFirstImage);
            this.groupBoxFtp.Location = new System.Drawing.Point(6, 178);
            this.groupBoxFtp.Name = "groupBoxFtp";
            this.groupBoxFtp.Size = new System.Drawing.Size(499, 138);
            this.groupBoxFtp.TabIndex = 1;
            this.groupBoxFtp.TabStop = false;
            this.groupBoxFtp.Text = "FTP upload options";
            // 
            // checkBoxFtpUseCameraFolder
            // 
            this.checkBoxFtpUseCameraFolder.AutoSize = true;
            this.checkBoxFtpUseCameraFolder.Location = new System.Drawing.Point(7, 115);
            this.checkBoxFtpUseCameraFolder.Name = "checkBoxFtpUseCameraFolder";
            this.checkBoxFtpUseCameraFolder.Size = new System.Drawing.Size(154, 17);
            this.checkBoxFtpUseCameraFolder.TabIndex = 10;
            this.checkBoxFtpUseCameraFolder.Text = "Upload to camera ftp folder";
            this.toolTip.SetToolTip(this.checkBoxFtpUseCameraFolder, "A sub folder for each camera");
            this.checkBoxFtpUseCameraFolder.UseVisualStyleBackColor = true;
            // 
            // checkBoxFtpUploadAllCameras
            // 
            this.checkBoxFtpUploadAllCameras.AutoSize = true;
            this.checkBoxFtpUploadAllCameras.Location = new System.Drawing.Point(167, 115);
            this.checkBoxFtpUploadAllCameras.Name = "checkBoxFtpUploadAllCameras";
            this.checkBoxFtpUploadAllCameras.Size = new System.Drawing.Size(175, 17);
            this.checkBoxFtpUploadAllCameras.TabIndex = 11;
            this.checkBoxFtpUploadAllCameras.Text = "Upload images from all cameras";
            this.checkBoxFtpUploadAllCameras.UseVisualStyleBackColor = true;
            // 
            // textBoxFtpUploadProjectFolder
            // 
            this.textBoxFtpUploadProjectFolder.Location = new System.Drawing.Point(157, 89);
            this.textBoxFtpUploadProjectFolder.Name = "textBoxFtpUploadProjectFolder";
            this.textBoxFtpUploadProjectFolder.Size = new System.Drawing.Size(207, 20);
            this.textBoxFtpUploadProjectFolder.TabIndex = 9;
            this.textBoxFtpUploadProjectFolder.Leave += new System.EventHandler(this.LeaveFolder);
            // 
            // checkBoxFtpUploadToProjectFolder
            // 
            this.checkBoxFtpUploadToProjectFolder.AutoSize = true;
            this.checkBoxFtpUploadToProjectFolder.Location = new System.Drawing.Point(7, 92);
            this.checkBoxFtpUploadToProjectFolder.Name = "checkBoxFtpUploadToProjectFolder";
            this.checkBoxFtpUploadToProjectFolder.Size = new System.Drawing.Size(151, 17);
            this.checkBoxFtpUploadToProjectFolder.TabIndex = 8;
            this.checkBoxFtpUploadToProjectFolder.Text = "Upload to project ftp folder";
            this.toolTip.SetToolTip(this.checkBoxFtpUploadToProjectFolder, "A sub folder of the folder named in Tools/Options");
            this.checkBoxFtpUploadToProjectFolder.UseVisualStyleBackColor = true;
            // 
            // textBoxConstantName
            // 
            this.textBoxConstantName.Location = new System.Drawing.Point(121, 66);
            this.textBoxConstantName.Name = "textBoxConstantName";
            this.textBoxConstantName.Size = new System.Drawing.Size(207, 20);
            this.textBoxConstantName.TabIndex = 7;
            this.textBoxConstantName.Leave += new System.EventHandler(this.LeaveFolder);
            // 
            // checkBoxUseConstantName
            // 
            this.checkBoxUseConstantName.AutoSize = true;
            this.checkBoxUseConstantName.Location = new System.Drawing.Point(7, 68);
            this.checkBoxUseConstantName.Name = "checkBoxUseConstantName";
            this.checkBoxUseConstantName.Size = new System.Drawing.Size(118, 17);
            this.checkBoxUseConstantName.TabIndex = 6;
            this.checkBoxUseConstantName.Text = "Use same file name";
            this.toolTip.SetToolTip(this.checkBoxUseConstantName, "Every image will have the same name");
            this.checkBoxUseConstantName.UseVisualStyleBackColor = true;
            // 
            // radioButtonFullsizeImage
            // 
            this.radioButtonFullsizeImage.AutoSize = true;
            this.radioButtonFullsizeImage.Location = new System.Drawing.Point(234, 42);
            this.radioButtonFullsizeImage.Name = "radioButtonFullsizeImage";
            this.radioButtonFullsizeImage.Size = new System.Drawing.Size(124, 17);
            this.radioButtonFullsizeImage.TabIndex = 5;
            this.radioButtonFullsizeImage.TabStop = true;
            this.radioButtonFullsizeImage.Text = "Upload fullsize image";
            this.radioButtonFullsizeImage.UseVisualStyleBackColor = true;
            // 
            // radioButtonPreviewImage
            // 
            this.radioButtonPreviewImage.AutoSize = true;
            this.radioButtonPreviewImage.Location = new System.Drawing.Point(234, 19);
            this.radioButtonPreviewImage.Name = "radioButtonPreviewImage";
            this.radioButtonPreviewImage.Size = new System.Drawing.Size(153, 17);
            this.radioButtonPreviewImage.TabIndex = 1;
            this.radioButtonPreviewImage.TabStop = true;
            this.radioButtonPreviewImage.Text = "Upload reduced size image";
            this.radioButtonPreviewImage.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(167, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "steps";
            // 
            // numericUpDownImageInterval
            // 
            this.numericUpDownImageInterval.Location = new System.Drawing.Point(102, 44);
            this.numericUpDownImageInterval.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownImageInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownImageInterval.Name = "numericUpDownImageInterval";
            this.numericUpDownImageInterval.Size = new System.Drawing.Size(59, 20);
            this.numericUpDownImageInterval.TabIndex = 3;
            this.numericUpDownImageInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownImageInterval.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // checkBoxFtpImages
            // 
            this.checkBoxFtpImages.AutoSize = true;
            this.checkBoxFtpImages.Location = new System.Drawing.Point(7, 44);
            this.checkBoxFtpImages.Name = "checkBoxFtpImages";
            this.checkBoxFtpImages.Size = new System.Drawing.Size(93, 17);
            this.checkBoxFtpImages.TabIndex = 2;
            this.checkBoxFtpImages.Text = "Upload every*";
            this.checkBoxFtpImages.UseVisualStyleBackColor = true;
            // 
            // checkBoxFtpFirstImage
            // 
            this.checkBoxFtpFirstImage.AutoSize = true;
            this.checkBoxFtpFirstImage.Location = new System.Drawing.Point(7, 20);
            this.checkBoxFtpFirstImage.Name = "checkBoxFtpFirstImage";
            this.checkBoxFtpFirstImage.Size = new System.Drawing.Size(114, 17);
            this.checkBoxFtpFirstImage.TabIndex = 0;
            this.checkBoxFtpFirstImage.Text = "Upload first image*";
            this.checkBoxFtpFirstImage.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 376);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(229, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "* not recommended for short timelapse intervals";
            // 
            // groupBoxLogging
            // 
            this.groupBoxLogging.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxLogging.Controls.Add(this.label3);
            this.groupBoxLogging.Controls.Add(this.numericUpDownSaveLogsWhenIdleSeconds);
            this.groupBoxLogging.Controls.Add(this.checkBoxSaveLogsWhenIdle);
            this.groupBoxLogging.Location = new System.Drawing.Point(3, 322);
            this.groupBoxLogging.Name = "groupBoxLogging";
            this.groupBoxLogging.Size = new System.Drawing.Size(502, 51);
            this.groupBoxLogging.TabIndex = 2;
            this.groupBoxLogging.TabStop = false;
            this.groupBoxLogging.Text = "Activity log options";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(260, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "seconds";
            // 
            // numericUpDownSaveLogsWhenIdleSeconds
            // 
            this.numericUpDownSaveLogsWhenIdleSeconds.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownSaveLogsWhenIdleSeconds.Location = new System.Drawing.Point(205, 19);
            this.numericUpDownSaveLogsWhenIdleSeconds.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numericUpDownSaveLogsWhenIdleSeconds.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownSaveLogsWhenIdleSeconds.Name = "numericUpDownSaveLogsWhenIdleSeconds";
            this.numericUpDownSaveLogsWhenIdleSeconds.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownSaveLogsWhenIdleSeconds.TabIndex = 1;
            this.numericUpDownSaveLogsWhenIdleSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownSaveLogsWhenIdleSeconds.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // checkBoxSaveLogsWhenIdle
            // 
            this.checkBoxSaveLogsWhenIdle.AutoSize = true;
            this.checkBoxSaveLogsWhenIdle.Location = new System.Drawing.Point(7, 20);
            this.checkBoxSaveLogsWhenIdle.Name = "checkBoxSaveLogsWhenIdle";
            this.checkBoxSaveLogsWhenIdle.Size = new System.Drawing.Size(193, 17);
            this.checkBoxSaveLogsWhenIdle.TabIndex = 0;
            this.checkBoxSaveLogsWhenIdle.Text = "Save logs when idle for more than *";
            this.checkBoxSaveLogsWhenIdle.UseVisualStyleBackColor = true;
            // 
            // groupBoxEmail
            // 
            this.groupBoxEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxEmail.Controls.Add(this.checkBoxOnCameraError);
            this.groupBoxEmail.Controls.Add(this.radioButtonScreenShot);
            this.groupBoxEmail.Controls.Add(this.radioButtonAttachNewestPreview);
            this.groupBoxEmail.Controls.Add(this.label4);
            this.groupBoxEmail.Controls.Add(this.numericUpDownSessionLogMaxLines);
            this.groupBoxEmail.Controls.Add(this.checkBoxIncludeSessionLog);
            this.groupBoxEmail.Controls.Add(this.checkBoxSendFirstPreviewImage);
            this.groupBoxEmail.Controls.Add(this.label1);
            this.groupBoxEmail.Controls.Add(this.numericUpDownSendPreviewImageInterval);
            this.groupBoxEmail.Controls.Add(this.checkBoxSendPreviewImage);
            this.groupBoxEmail.Controls.Add(this.checkBoxOnProgramEnd);
            this.groupBoxEmail.Controls.Add(this.checkBoxOnProgramBegin);
            this.groupBoxEmail.Controls.Add(this.checkBoxOnCameraEngaged);
            this.groupBoxEmail.Controls.Add(this.checkBoxOnCameraShutdown);
            this.groupBoxEmail.Location = new System.Drawing.Point(4, 4);
            this.groupBoxEmail.Name = "groupBoxEmail";
            this.groupBoxEmail.Size = new System.Drawing.Size(502, 167);
            this.groupBoxEmail.TabIndex = 0;
            this.groupBoxEmail.TabStop = false;
            this.groupBoxEmail.Text = "Email notification options";
            // 
            // checkBoxOnCameraError
            // 
            this.checkBoxOnCameraError.AutoSize = true;
            this.checkBoxOnCameraError.Location = new System.Drawing.Point(236, 44);
            this.checkBoxOnCameraError.Name = "checkBoxOnCameraError";
            this.checkBoxOnCameraError.Size = new System.Drawing.Size(102, 17);
            this.checkBoxOnCameraError.TabIndex = 5;
            this.checkBoxOnCameraError.Text = "On camera error";
            this.checkBoxOnCameraError.UseVisualStyleBackColor = true;
            // 
            // radioButtonScreenShot
            // 
            this.radioButtonScreenShot.AutoSize = true;
            this.radioButtonScreenShot.Location = new System.Drawing.Point(236, 132);
            this.radioButtonScreenShot.Name = "radioButtonScreenShot";
            this.radioButtonScreenShot.Size = new System.Drawing.Size(213, 17);
            this.radioButtonScreenShot.TabIndex = 13;
            this.radioButtonScreenShot.TabStop = true;
            this.radioButtonScreenShot.Text = "Attachment is GBTimelapse screen shot";
            this.radioButtonScreenShot.UseVisualStyleBackColor = true;
            // 
            // radioButtonAttachNewestPreview
            // 
            this.radioButtonAttachNewestPreview.AutoSize = true;
            this.radioButtonAttachNewestPreview.Location = new System.Drawing.Point(236, 113);
            this.radioButtonAttachNewestPreview.Name = "radioButtonAttachNewestPreview";
            this.radioButtonAttachNewestPreview.Size = new System.Drawing.Size(183, 17);
            this.radioButtonAttachNewestPreview.TabIndex = 9;
            this.radioButtonAttachNewestPreview.TabStop = true;
            this.radioButtonAttachNewestPreview.Text = "Attachment is reduced size image";
            this.radioButtonAttachNewestPreview.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(402, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Max lines";
            // 
            // numericUpDownSessionLogMaxLines
            // 
            this.numericUpDownSessionLogMaxLines.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownSessionLogMaxLines.Location = new System.Drawing.Point(347, 20);
            this.numericUpDownSessionLogMaxLines.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownSessionLogMaxLines.Name = "numericUpDownSessionLogMaxLines";
            this.numericUpDownSessionLogMaxLines.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownSessionLogMaxLines.TabIndex = 2;
            this.numericUpDownSessionLogMaxLines.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownSessionLogMaxLines.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // checkBoxIncludeSessionLog
            // 
            this.checkBoxIncludeSessionLog.AutoSize = true;
            this.checkBoxIncludeSessionLog.Location = new System.Drawing.Point(236, 20);
            this.checkBoxIncludeSessionLog.Name = "checkBoxIncludeSessionLog";
            this.checkBoxIncludeSessionLog.Size = new System.Drawing.Size(116, 17);
            this.checkBoxIncludeSessionLog.TabIndex = 1;
            this.checkBoxIncludeSessionLog.Text = "Include session log";
            this.checkBoxIncludeSessionLog.UseVisualStyleBackColor = true;
            // 
            // checkBoxSendFirstPreviewImage
            // 
            this.checkBoxSendFirstPreviewImage.AutoSize = true;
            this.checkBoxSendFirstPreviewImage.Location = new System.Drawing.Point(7, 113);
            this.checkBoxSendFirstPreviewImage.Name = "checkBoxSendFirstPreviewImage";
            this.checkBoxSendFirstPreviewImage.Size = new System.Drawing.Size(111, 17);
            this.checkBoxSendFirstPreviewImage.TabIndex = 8;
            this.checkBoxSendFirstPreviewImage.Text = "Attach first image*";
            this.checkBoxSendFirstPreviewImage.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(198, 137);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "steps";
            // 
            // numericUpDownSendPreviewImageInterval
            // 
            this.numericUpDownSendPreviewImageInterval.Location = new System.Drawing.Point(131, 135);
            this.numericUpDownSendPreviewImageInterval.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownSendPreviewImageInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSendPreviewImageInterval.Name = "numericUpDownSendPreviewImageInterval";
            this.numericUpDownSendPreviewImageInterval.Size = new System.Drawing.Size(59, 20);
            this.numericUpDownSendPreviewImageInterval.TabIndex = 11;
            this.numericUpDownSendPreviewImageInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownSendPreviewImageInterval.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // checkBoxSendPreviewImage
            // 
            this.checkBoxSendPreviewImage.AutoSize = true;
            this.checkBoxSendPreviewImage.Location = new System.Drawing.Point(6, 136);
            this.checkBoxSendPreviewImage.Name = "checkBoxSendPreviewImage";
            this.checkBoxSendPreviewImage.Size = new System.Drawing.Size(121, 17);
            this.checkBoxSendPreviewImage.TabIndex = 10;
            this.checkBoxSendPreviewImage.Text = "Attach image every*";
            this.checkBoxSendPreviewImage.UseVisualStyleBackColor = true;
            // 
            // checkBoxOnProgramEnd
            // 
            this.checkBoxOnProgramEnd.AutoSize = true;
            this.checkBoxOnProgramEnd.Location = new System.Drawing.Point(7, 89);
            this.checkBoxOnProgramEnd.Name = "checkBoxOnProgramEnd";
            this.checkBoxOnProgramEnd.Size = new System.Drawing.Size(102, 17);
            this.checkBoxOnProgramEnd.TabIndex = 7;
            this.checkBoxOnProgramEnd.Text = "On program end";
            this.checkBoxOnProgramEnd.UseVisualStyleBackColor = true;
            // 
            // checkBoxOnProgramBegin
            // 
            this.checkBoxOnProgramBegin.AutoSize = true;
            this.checkBoxOnProgramBegin.Location = new System.Drawing.Point(7, 66);
            this.checkBoxOnProgramBegin.Name = "checkBoxOnProgramBegin";
            this.checkBoxOnProgramBegin.Size = new System.Drawing.Size(110, 17);
            this.checkBoxOnProgramBegin.TabIndex = 6;
            this.checkBoxOnProgramBegin.Text = "On program begin";
            this.checkBoxOnProgramBegin.UseVisualStyleBackColor = true;
            // 
            // checkBoxOnCameraEngaged
            // 
            this.checkBoxOnCameraEngaged.AutoSize = true;
            this.checkBoxOnCameraEngaged.Enabled = false;
            this.checkBoxOnCameraEngaged.Location = new System.Drawing.Point(7, 43);
            this.checkBoxOnCameraEngaged.Name = "checkBoxOnCameraEngaged";
            this.checkBoxOnCameraEngaged.Size = new System.Drawing.Size(123, 17);
            this.checkBoxOnCameraEngaged.TabIndex = 4;
            this.checkBoxOnCameraEngaged.Text = "On camera engaged";
            this.checkBoxOnCameraEngaged.UseVisualStyleBackColor = true;
            // 
            // checkBoxOnCameraShutdown
            // 
            this.checkBoxOnCameraShutdown.AutoSize = true;
            this.checkBoxOnCameraShutdown.Location = new System.Drawing.Point(7, 20);
            this.checkBoxOnCameraShutdown.Name = "checkBoxOnCameraShutdown";
            this.checkBoxOnCameraShutdown.Size = new System.Drawing.Size(127, 17);
            this.checkBoxOnCameraShutdown.TabIndex = 0;
            this.checkBoxOnCameraShutdown.Text = "On camera shutdown";
            this.checkBoxOnCameraShutdown.UseVisualStyleBackColor = true;
            // 
            // NotifySettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "NotifySettingsPanel";
            this.Size = new System.Drawing.Size(509, 398);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxFtp.ResumeLayout(false);
            this.groupBoxFtp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageInterval)).EndInit();
            this.groupBoxLogging.ResumeLayout(false);
            this.groupBoxLogging.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSaveLogsWhenIdleSeconds)).EndInit();
            this.groupBoxEmail.ResumeLayout(false);
            this.groupBoxEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSessionLogMaxLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSendPreviewImageInterval)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
