using System;
using System.Windows.Forms;
using TalmeVio;

namespace App.PanTiltUi
{
    partial class CameraProfileDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.textBoxFtpFolder = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonResetImageNumber = new System.Windows.Forms.Button();
            this.labelImageNumber = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ucPropertyStringProductName = new App.Capture.UCPropertyString();
            this.ucPropertyStringBodyID = new App.Capture.UCPropertyString();
            this.ucPropertyStringFirmwareVersion = new App.Capture.UCPropertyString();
            this.ucPropertyStringCopyright = new App.Capture.UCPropertyString();
            this.ucPropertyStringArtist = new App.Capture.UCPropertyString();
            this.ucPropertyStringOwner = new App.Capture.UCPropertyString();
            this.labelModelName = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.tabPageStats = new System.Windows.Forms.TabPage();
            this.labelStats = new System.Windows.Forms.Label();
            this.tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxImageProcessing = new System.Windows.Forms.TextBox();
            this.checkBoxUseFastBulbBracketing = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDownBulbBracketPauseISO = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDownBulbBracketPauseLong = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDownBulbBracketPauseNormal = new System.Windows.Forms.NumericUpDown();
            this.checkBoxOverrideDefaultSpecs = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDownBulbMinimumMX2 = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDownDefaultLensTwistFStop = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownBulbSwitch = new System.Windows.Forms.NumericUpDown();
            this.checkBoxUseNonAFBulbMode = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.labelOverrideAEMode = new System.Windows.Forms.Label();
            this.checkBoxHasTvBulbSetting = new System.Windows.Forms.CheckBox();
            this.numericUpDownBulbMinimum = new System.Windows.Forms.NumericUpDown();
            this.checkBoxOverrideModeDial = new System.Windows.Forms.CheckBox();
            this.groupBoxOrientation = new System.Windows.Forms.GroupBox();
            this.radioButtonRight = new System.Windows.Forms.RadioButton();
            this.radioButtonUp = new System.Windows.Forms.RadioButton();
            this.radioButtonDown = new System.Windows.Forms.RadioButton();
            this.checkBoxOverrideCameraOrientation = new System.Windows.Forms.CheckBox();
            this.radioButtonLeft = new System.Windows.Forms.RadioButton();
            this.labelAdvancedInfo = new System.Windows.Forms.Label();
            this.groupBoxCameraBusy = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownPropertyRWMaxBusyCount = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownPropertyRWBusySleep = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownLiveViewDriveLensSleep = new System.Windows.Forms.NumericUpDown();
            this.tabPageDebug = new System.Windows.Forms.TabPage();
            this.groupBoxImageDownload = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownDownloadBlockSizeInK = new System.Windows.Forms.NumericUpDown();
            this.checkBoxDownloadInBlocks = new System.Windows.Forms.CheckBox();
            this.checkBoxUsesJobStatusChanged = new System.Windows.Forms.CheckBox();
            this.checkBoxCanShutterButton = new System.Windows.Forms.CheckBox();
            this.checkBoxCanLiveView = new System.Windows.Forms.CheckBox();
            this.checkBoxCanLensStatus = new System.Windows.Forms.CheckBox();
            this.checkBoxCanLensName = new System.Windows.Forms.CheckBox();
            this.checkBoxCanFocusInfo = new System.Windows.Forms.CheckBox();
            this.groupBoxLiveView = new System.Windows.Forms.GroupBox();
            this.checkBoxCanEvfAFMode = new System.Windows.Forms.CheckBox();
            this.checkBoxCanDriveLensEvf = new System.Windows.Forms.CheckBox();
            this.checkBoxCanClickWBEvf = new System.Windows.Forms.CheckBox();
            this.checkBoxCanDoAfEvf = new System.Windows.Forms.CheckBox();
            this.checkBoxCanBulbEnd = new System.Windows.Forms.CheckBox();
            this.groupBoxCameraType = new System.Windows.Forms.GroupBox();
            this.checkBoxIsEOS1Series = new System.Windows.Forms.CheckBox();
            this.radioButtonType2 = new System.Windows.Forms.RadioButton();
            this.radioButtonType1 = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageStats.SuspendLayout();
            this.tabPageAdvanced.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBulbBracketPauseISO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBulbBracketPauseLong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBulbBracketPauseNormal)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBulbMinimumMX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefaultLensTwistFStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBulbSwitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBulbMinimum)).BeginInit();
            this.groupBoxOrientation.SuspendLayout();
            this.groupBoxCameraBusy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPropertyRWMaxBusyCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPropertyRWBusySleep)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLiveViewDriveLensSleep)).BeginInit();
            this.tabPageDebug.SuspendLayout();
            this.groupBoxImageDownload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDownloadBlockSizeInK)).BeginInit();
            this.groupBoxLiveView.SuspendLayout();
            this.groupBoxCameraType.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonApply);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 390);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(708, 36);
            this.panel1.TabIndex = 0;
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(548, 10);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 2;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(467, 10);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(629, 10);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90.37037F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.62963F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(714, 429);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageGeneral);
            this.tabControl1.Controls.Add(this.tabPageStats);
            this.tabControl1.Controls.Add(this.tabPageAdvanced);
            this.tabControl1.Controls.Add(this.tabPageDebug);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(708, 381);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.textBoxFtpFolder);
            this.tabPageGeneral.Controls.Add(this.label7);
            this.tabPageGeneral.Controls.Add(this.buttonResetImageNumber);
            this.tabPageGeneral.Controls.Add(this.labelImageNumber);
            this.tabPageGeneral.Controls.Add(this.label6);
            this.tabPageGeneral.Controls.Add(this.label5);
            this.tabPageGeneral.Controls.Add(this.ucPropertyStringProductName);
            this.tabPageGeneral.Controls.Add(this.ucPropertyStringBodyID);
            this.tabPageGeneral.Controls.Add(this.ucPropertyStringFirmwareVersion);
            this.tabPageGeneral.Controls.Add(this.ucPropertyStringCopyright);
            this.tabPageGeneral.Controls.Add(this.ucPropertyStringArtist);
            this.tabPageGeneral.Controls.Add(this.ucPropertyStringOwner);
            this.tabPageGeneral.Controls.Add(this.labelModelName);
            this.tabPageGeneral.Controls.Add(this.labelDescription);
            this.tabPageGeneral.Controls.Add(this.textBoxDescription);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(700, 355);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // textBoxFtpFolder
            // 
            this.textBoxFtpFolder.Location = new System.Drawing.Point(92, 307);
            this.textBoxFtpFolder.Name = "textBoxFtpFolder";
            this.textBoxFtpFolder.Size = new System.Drawing.Size(177, 20);
            this.textBoxFtpFolder.TabIndex = 17;
            this.textBoxFtpFolder.TextChanged += new System.EventHandler(this.textBoxFtpFolder_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(25, 310);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Ftp folder";
            // 
            // buttonResetImageNumber
            // 
            this.buttonResetImageNumber.Location = new System.Drawing.Point(154, 182);
            this.buttonResetImageNumber.Name = "buttonResetImageNumber";
            this.buttonResetImageNumber.Size = new System.Drawing.Size(75, 23);
            this.buttonResetImageNumber.TabIndex = 15;
            this.buttonResetImageNumber.Text = "Reset";
            this.buttonResetImageNumber.UseVisualStyleBackColor = true;
            this.buttonResetImageNumber.Click += new System.EventHandler(this.buttonResetImageNumber_Click);
            // 
            // labelImageNumber
            // 
            this.labelImageNumber.AutoSize = true;
            this.labelImageNumber.Location = new System.Drawing.Point(91, 187);
            this.labelImageNumber.Name = "labelImageNumber";
            this.labelImageNumber.Size = new System.Drawing.Size(13, 13);
            this.labelImageNumber.TabIndex = 14;
            this.labelImageNumber.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(9, 187);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Next image #";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(48, 165);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Model";
            // 
            // ucPropertyStringProductName
            // 
            this.ucPropertyStringProductName.LabelFlags = "Flags";
            this.ucPropertyStringProductName.LabelName = "Name";
            this.ucPropertyStringProductName.Location = new System.Drawing.Point(3, 7);
            this.ucPropertyStringProductName.Name = "ucPropertyStringProductName";
            this.ucPropertyStringProductName.Size = new System.Drawing.Size(498, 20);
            this.ucPropertyStringProductName.TabIndex = 11;
            this.ucPropertyStringProductName.TextValue = "";
            // 
            // ucPropertyStringBodyID
            // 
            this.ucPropertyStringBodyID.LabelFlags = "Flags";
            this.ucPropertyStringBodyID.LabelName = "Name";
            this.ucPropertyStringBodyID.Location = new System.Drawing.Point(3, 33);
            this.ucPropertyStringBodyID.Name = "ucPropertyStringBodyID";
            this.ucPropertyStringBodyID.Size = new System.Drawing.Size(498, 20);
            this.ucPropertyStringBodyID.TabIndex = 10;
            this.ucPropertyStringBodyID.TextValue = "";
            // 
            // ucPropertyStringFirmwareVersion
            // 
            this.ucPropertyStringFirmwareVersion.LabelFlags = "Flags";
            this.ucPropertyStringFirmwareVersion.LabelName = "Name";
            this.ucPropertyStringFirmwareVersion.Location = new System.Drawing.Point(3, 59);
            this.ucPropertyStringFirmwareVersion.Name = "ucPropertyStringFirmwareVersion";
            this.ucPropertyStringFirmwareVersion.Size = new System.Drawing.Size(498, 20);
            this.ucPropertyStringFirmwareVersion.TabIndex = 9;
            this.ucPropertyStringFirmwareVersion.TextValue = "";
            // 
            // ucPropertyStringCopyright
            // 
            this.ucPropertyStringCopyright.LabelFlags = "Flags";
            this.ucPropertyStringCopyright.LabelName = "Name";
            this.ucPropertyStringCopyright.Location = new System.Drawing.Point(3, 137);
            this.ucPropertyStringCopyright.Name = "ucPropertyStringCopyright";
            this.ucPropertyStringCopyright.Size = new System.Drawing.Size(498, 20);
            this.ucPropertyStringCopyright.TabIndex = 8;
            this.ucPropertyStringCopyright.TextValue = "";
            // 
            // ucPropertyStringArtist
            // 
            this.ucPropertyStringArtist.LabelFlags = "Flags";
            this.ucPropertyStringArtist.LabelName = "Name";
            this.ucPropertyStringArtist.Location = new System.Drawing.Point(3, 111);
            this.ucPropertyStringArtist.Name = "ucPropertyStringArtist";
            this.ucPropertyStringArtist.Size = new System.Drawing.Size(498, 20);
            this.ucPropertyStringArtist.TabIndex = 7;
            this.ucPropertyStringArtist.TextValue = "";
            // 
            // ucPropertyStringOwner
            // 
            this.ucPropertyStringOwner.LabelFlags = "Flags";
            this.ucPropertyStringOwner.LabelName = "Name";
            this.ucPropertyStringOwner.Location = new System.Drawing.Point(3, 85);
            this.ucPropertyStringOwner.Name = "ucPropertyStringOwner";
            this.ucPropertyStringOwner.Size = new System.Drawing.Size(498, 20);
            this.ucPropertyStringOwner.TabIndex = 6;
            this.ucPropertyStringOwner.TextValue = "";
            // 
            // labelModelName
            // 
            this.labelModelName.AutoSize = true;
            this.labelModelName.Location = new System.Drawing.Point(90, 165);
            this.labelModelName.Name = "labelModelName";
            this.labelModelName.Size = new System.Drawing.Size(65, 13);
            this.labelModelName.TabIndex = 5;
            this.labelModelName.Text = "Model name";
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDescription.Location = new System.Drawing.Point(18, 216);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(71, 13);
            this.labelDescription.TabIndex = 1;
            this.labelDescription.Text = "Description";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(92, 216);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxDescription.Size = new System.Drawing.Size(332, 81);
            this.textBoxDescription.TabIndex = 0;
            // 
            // tabPageStats
            // 
            this.tabPageStats.Controls.Add(this.labelStats);
            this.tabPageStats.Location = new System.Drawing.Point(4, 22);
            this.tabPageStats.Name = "tabPageStats";
            this.tabPageStats.Size = new System.Drawing.Size(700, 355);
            this.tabPageStats.TabIndex = 3;
            this.tabPageStats.Text = "Stats";
            this.tabPageStats.UseVisualStyleBackColor = true;
            // 
            // labelStats
            // 
            this.labelStats.AutoSize = true;
            this.labelStats.Location = new System.Drawing.Point(6, 4);
            this.labelStats.Name = "labelStats";
            this.labelStats.Size = new System.Drawing.Size(53, 13);
            this.labelStats.TabIndex = 0;
            this.labelStats.Text = "labelStats";
            // 
            // tabPageAdvanced
            // 
            this.tabPageAdvanced.Controls.Add(this.groupBox3);
            this.tabPageAdvanced.Controls.Add(this.checkBoxOverrideDefaultSpecs);
            this.tabPageAdvanced.Controls.Add(this.groupBox2);
            this.tabPageAdvanced.Controls.Add(this.groupBoxOrientation);
            this.tabPageAdvanced.Controls.Add(this.labelAdvancedInfo);
            this.tabPageAdvanced.Controls.Add(this.groupBoxCameraBusy);
            this.tabPageAdvanced.Controls.Add(this.groupBox1);
            this.tabPageAdvanced.Location = new System.Drawing.Point(4, 22);
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.tabPageAdvanced.Size = new System.Drawing.Size(700, 355);
            this.tabPageAdvanced.TabIndex = 2;
            this.tabPageAdvanced.Text = "Advanced";
            this.tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.textBoxImageProcessing);
            this.groupBox3.Controls.Add(this.checkBoxUseFastBulbBracketing);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.numericUpDownBulbBracketPauseISO);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.numericUpDownBulbBracketPauseLong);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.numericUpDownBulbBracketPauseNormal);
            this.groupBox3.Location = new System.Drawing.Point(439, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(238, 265);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "AutoRamp HDR";
            // 
            // textBoxImageProcessing
            // 
            this.textBoxImageProcessing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxImageProcessing.Location = new System.Drawing.Point(7, 124);
            this.textBoxImageProcessing.Multiline = true;
            this.textBoxImageProcessing.Name = "textBoxImageProcessing";
            this.textBoxImageProcessing.ReadOnly = true;
            this.textBoxImageProcessing.Size = new System.Drawing.Size(223, 131);
            this.textBoxImageProcessing.TabIndex = 7;
            // 
            // checkBoxUseFastBulbBracketing
            // 
            this.checkBoxUseFastBulbBracketing.AutoSize = true;
            this.checkBoxUseFastBulbBracketing.Location = new System.Drawing.Point(7, 19);
            this.checkBoxUseFastBulbBracketing.Name = "checkBoxUseFastBulbBracketing";
            this.checkBoxUseFastBulbBracketing.Size = new System.Drawing.Size(141, 17);
            this.checkBoxUseFastBulbBracketing.TabIndex = 6;
            this.checkBoxUseFastBulbBracketing.Text = "Use fast bulb bracketing";
            this.checkBoxUseFastBulbBracketing.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(67, 99);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 13);
            this.label13.TabIndex = 5;
            this.label13.Text = "ISO use long pause";
            // 
            // numericUpDownBulbBracketPauseISO
            // 
            this.numericUpDownBulbBracketPauseISO.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownBulbBracketPauseISO.Location = new System.Drawing.Point(7, 97);
            this.numericUpDownBulbBracketPauseISO.Maximum = new decimal(new int[] {
            6400,
            0,
            0,
            0});
            this.numericUpDownBulbBracketPauseISO.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownBulbBracketPauseISO.Name = "numericUpDownBulbBracketPauseISO";
            this.numericUpDownBulbBracketPauseISO.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownBulbBracketPauseISO.TabIndex = 4;
            this.numericUpDownBulbBracketPauseISO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownBulbBracketPauseISO.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(67, 73);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(114, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "Millisecond long pause";
            // 
            // numericUpDownBulbBracketPauseLong
            // 
            this.numericUpDownBulbBracketPauseLong.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownBulbBracketPauseLong.Location = new System.Drawing.Point(7, 71);
            this.numericUpDownBulbBracketPauseLong.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDownBulbBracketPauseLong.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownBulbBracketPauseLong.Name = "numericUpDownBulbBracketPauseLong";
            this.numericUpDownBulbBracketPauseLong.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownBulbBracketPauseLong.TabIndex = 2;
            this.numericUpDownBulbBracketPauseLong.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownBulbBracketPauseLong.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(67, 47);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(125, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Millisecond normal pause";
            // 
            // numericUpDownBulbBracketPauseNormal
            // 
            this.numericUpDownBulbBracketPauseNormal.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownBulbBracketPauseNormal.Location = new System.Drawing.Point(7, 45);
            this.numericUpDownBulbBracketPauseNormal.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDownBulbBracketPauseNormal.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownBulbBracketPauseNormal.Name = "numericUpDownBulbBracketPauseNormal";
            this.numericUpDownBulbBracketPauseNormal.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownBulbBracketPauseNormal.TabIndex = 0;
            this.numericUpDownBulbBracketPauseNormal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownBulbBracketPauseNormal.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // checkBoxOverrideDefaultSpecs
            // 
            this.checkBoxOverrideDefaultSpecs.AutoSize = true;
            this.checkBoxOverrideDefaultSpecs.Location = new System.Drawing.Point(7, 21);
            this.checkBoxOverrideDefaultSpecs.Name = "checkBoxOverrideDefaultSpecs";
            this.checkBoxOverrideDefaultSpecs.Size = new System.Drawing.Size(196, 17);
            this.checkBoxOverrideDefaultSpecs.TabIndex = 9;
            this.checkBoxOverrideDefaultSpecs.Text = "Override defaults with these settings";
            this.checkBoxOverrideDefaultSpecs.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.numericUpDownBulbMinimumMX2);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.numericUpDownDefaultLensTwistFStop);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.numericUpDownBulbSwitch);
            this.groupBox2.Controls.Add(this.checkBoxUseNonAFBulbMode);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.labelOverrideAEMode);
            this.groupBox2.Controls.Add(this.checkBoxHasTvBulbSetting);
            this.groupBox2.Controls.Add(this.numericUpDownBulbMinimum);
            this.groupBox2.Controls.Add(this.checkBoxOverrideModeDial);
            this.groupBox2.Location = new System.Drawing.Point(211, 77);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(222, 200);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Bulb mode";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(65, 41);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(133, 13);
            this.label14.TabIndex = 11;
            this.label14.Text = "Minimum external bulb time";
            // 
            // numericUpDownBulbMinimumMX2
            // 
            this.numericUpDownBulbMinimumMX2.DecimalPlaces = 3;
            this.numericUpDownBulbMinimumMX2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numericUpDownBulbMinimumMX2.Location = new System.Drawing.Point(6, 39);
            this.numericUpDownBulbMinimumMX2.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownBulbMinimumMX2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numericUpDownBulbMinimumMX2.Name = "numericUpDownBulbMinimumMX2";
            this.numericUpDownBulbMinimumMX2.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownBulbMinimumMX2.TabIndex = 10;
            this.numericUpDownBulbMinimumMX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownBulbMinimumMX2.Value = new decimal(new int[] {
            99,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(65, 90);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(116, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "Default lens twist f-stop";
            // 
            // numericUpDownDefaultLensTwistFStop
            // 
            this.numericUpDownDefaultLensTwistFStop.DecimalPlaces = 1;
            this.numericUpDownDefaultLensTwistFStop.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownDefaultLensTwistFStop.Location = new System.Drawing.Point(6, 88);
            this.numericUpDownDefaultLensTwistFStop.Maximum = new decimal(new int[] {
            35,
            0,
            0,
            0});
            this.numericUpDownDefaultLensTwistFStop.Name = "numericUpDownDefaultLensTwistFStop";
            this.numericUpDownDefaultLensTwistFStop.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownDefaultLensTwistFStop.TabIndex = 8;
            this.numericUpDownDefaultLensTwistFStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(65, 64);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(119, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Default bulb switch time";
            // 
            // numericUpDownBulbSwitch
            // 
            this.numericUpDownBulbSwitch.DecimalPlaces = 3;
            this.numericUpDownBulbSwitch.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownBulbSwitch.Location = new System.Drawing.Point(6, 62);
            this.numericUpDownBulbSwitch.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownBulbSwitch.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownBulbSwitch.Name = "numericUpDownBulbSwitch";
            this.numericUpDownBulbSwitch.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownBulbSwitch.TabIndex = 6;
            this.numericUpDownBulbSwitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownBulbSwitch.Value = new decimal(new int[] {
            99,
            0,
            0,
            0});
            // 
            // checkBoxUseNonAFBulbMode
            // 
            this.checkBoxUseNonAFBulbMode.AutoSize = true;
            this.checkBoxUseNonAFBulbMode.Location = new System.Drawing.Point(7, 115);
            this.checkBoxUseNonAFBulbMode.Name = "checkBoxUseNonAFBulbMode";
            this.checkBoxUseNonAFBulbMode.Size = new System.Drawing.Size(119, 17);
            this.checkBoxUseNonAFBulbMode.TabIndex = 5;
            this.checkBoxUseNonAFBulbMode.Text = "No AF in bulb mode";
            this.checkBoxUseNonAFBulbMode.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(65, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(93, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Minimum bulb time";
            // 
            // labelOverrideAEMode
            // 
            this.labelOverrideAEMode.AutoSize = true;
            this.labelOverrideAEMode.Location = new System.Drawing.Point(4, 177);
            this.labelOverrideAEMode.Name = "labelOverrideAEMode";
            this.labelOverrideAEMode.Size = new System.Drawing.Size(210, 13);
            this.labelOverrideAEMode.TabIndex = 1;
            this.labelOverrideAEMode.Text = "* must disconnect/reconnect to take effect";
            this.labelOverrideAEMode.Visible = false;
            // 
            // checkBoxHasTvBulbSetting
            // 
            this.checkBoxHasTvBulbSetting.AutoSize = true;
            this.checkBoxHasTvBulbSetting.Location = new System.Drawing.Point(7, 137);
            this.checkBoxHasTvBulbSetting.Name = "checkBoxHasTvBulbSetting";
            this.checkBoxHasTvBulbSetting.Size = new System.Drawing.Size(119, 17);
            this.checkBoxHasTvBulbSetting.TabIndex = 2;
            this.checkBoxHasTvBulbSetting.Text = "Has Tv Bulb setting";
            this.checkBoxHasTvBulbSetting.UseVisualStyleBackColor = true;
            this.checkBoxHasTvBulbSetting.Visible = false;
            // 
            // numericUpDownBulbMinimum
            // 
            this.numericUpDownBulbMinimum.DecimalPlaces = 3;
            this.numericUpDownBulbMinimum.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownBulbMinimum.Location = new System.Drawing.Point(6, 16);
            this.numericUpDownBulbMinimum.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownBulbMinimum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numericUpDownBulbMinimum.Name = "numericUpDownBulbMinimum";
            this.numericUpDownBulbMinimum.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownBulbMinimum.TabIndex = 3;
            this.numericUpDownBulbMinimum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownBulbMinimum.Value = new decimal(new int[] {
            99,
            0,
            0,
            0});
            // 
            // checkBoxOverrideModeDial
            // 
            this.checkBoxOverrideModeDial.AutoSize = true;
            this.checkBoxOverrideModeDial.Location = new System.Drawing.Point(7, 157);
            this.checkBoxOverrideModeDial.Name = "checkBoxOverrideModeDial";
            this.checkBoxOverrideModeDial.Size = new System.Drawing.Size(171, 17);
            this.checkBoxOverrideModeDial.TabIndex = 0;
            this.checkBoxOverrideModeDial.Text = "Override camera AEMode dial*\r\n";
            this.checkBoxOverrideModeDial.UseVisualStyleBackColor = true;
            this.checkBoxOverrideModeDial.Visible = false;
            // 
            // groupBoxOrientation
            // 
            this.groupBoxOrientation.Controls.Add(this.radioButtonRight);
            this.groupBoxOrientation.Controls.Add(this.radioButtonUp);
            this.groupBoxOrientation.Controls.Add(this.radioButtonDown);
            this.groupBoxOrientation.Controls.Add(this.checkBoxOverrideCameraOrientation);
            this.groupBoxOrientation.Controls.Add(this.radioButtonLeft);
            this.groupBoxOrientation.Location = new System.Drawing.Point(5, 143);
            this.groupBoxOrientation.Name = "groupBoxOrientation";
            this.groupBoxOrientation.Size = new System.Drawing.Size(200, 134);
            this.groupBoxOrientation.TabIndex = 7;
            this.groupBoxOrientation.TabStop = false;
            this.groupBoxOrientation.Text = "Orientation";
            // 
            // radioButtonRight
            // 
            this.radioButtonRight.AutoSize = true;
            this.radioButtonRight.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.radioButtonRight.Location = new System.Drawing.Point(141, 44);
            this.radioButtonRight.Name = "radioButtonRight";
            this.radioButtonRight.Size = new System.Drawing.Size(42, 21);
            this.radioButtonRight.TabIndex = 10;
            this.radioButtonRight.TabStop = true;
            this.radioButtonRight.Text = "à";
            this.radioButtonRight.UseVisualStyleBackColor = true;
            // 
            // radioButtonUp
            // 
            this.radioButtonUp.AutoSize = true;
            this.radioButtonUp.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.radioButtonUp.Location = new System.Drawing.Point(7, 44);
            this.radioButtonUp.Name = "radioButtonUp";
            this.radioButtonUp.Size = new System.Drawing.Size(40, 21);
            this.radioButtonUp.TabIndex = 1;
            this.radioButtonUp.TabStop = true;
            this.radioButtonUp.Text = "á";
            this.radioButtonUp.UseVisualStyleBackColor = true;
            // 
            // radioButtonDown
            // 
            this.radioButtonDown.AutoSize = true;
            this.radioButtonDown.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.radioButtonDown.Location = new System.Drawing.Point(53, 44);
            this.radioButtonDown.Name = "radioButtonDown";
            this.radioButtonDown.Size = new System.Drawing.Size(40, 21);
            this.radioButtonDown.TabIndex = 9;
            this.radioButtonDown.TabStop = true;
            this.radioButtonDown.Text = "â";
            this.radioButtonDown.UseVisualStyleBackColor = true;
            // 
            // checkBoxOverrideCameraOrientation
            // 
            this.checkBoxOverrideCameraOrientation.AutoSize = true;
            this.checkBoxOverrideCameraOrientation.Location = new System.Drawing.Point(7, 20);
            this.checkBoxOverrideCameraOrientation.Name = "checkBoxOverrideCameraOrientation";
            this.checkBoxOverrideCameraOrientation.Size = new System.Drawing.Size(104, 17);
            this.checkBoxOverrideCameraOrientation.TabIndex = 0;
            this.checkBoxOverrideCameraOrientation.Text = "Override camera";
            this.checkBoxOverrideCameraOrientation.UseVisualStyleBackColor = true;
            // 
            // radioButtonLeft
            // 
            this.radioButtonLeft.AutoSize = true;
            this.radioButtonLeft.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.radioButtonLeft.Location = new System.Drawing.Point(93, 44);
            this.radioButtonLeft.Name = "radioButtonLeft";
            this.radioButtonLeft.Size = new System.Drawing.Size(42, 21);
            this.radioButtonLeft.TabIndex = 8;
            this.radioButtonLeft.TabStop = true;
            this.radioButtonLeft.Text = "ß";
            this.radioButtonLeft.UseVisualStyleBackColor = true;
            // 
            // labelAdvancedInfo
            // 
            this.labelAdvancedInfo.AutoSize = true;
            this.labelAdvancedInfo.Location = new System.Drawing.Point(5, 281);
            this.labelAdvancedInfo.Name = "labelAdvancedInfo";
            this.labelAdvancedInfo.Size = new System.Drawing.Size(79, 13);
            this.labelAdvancedInfo.TabIndex = 6;
            this.labelAdvancedInfo.Text = "Advanced info:";
            // 
            // groupBoxCameraBusy
            // 
            this.groupBoxCameraBusy.Controls.Add(this.label2);
            this.groupBoxCameraBusy.Controls.Add(this.numericUpDownPropertyRWMaxBusyCount);
            this.groupBoxCameraBusy.Controls.Add(this.label1);
            this.groupBoxCameraBusy.Controls.Add(this.numericUpDownPropertyRWBusySleep);
            this.groupBoxCameraBusy.Location = new System.Drawing.Point(5, 57);
            this.groupBoxCameraBusy.Name = "groupBoxCameraBusy";
            this.groupBoxCameraBusy.Size = new System.Drawing.Size(199, 79);
            this.groupBoxCameraBusy.TabIndex = 5;
            this.groupBoxCameraBusy.TabStop = false;
            this.groupBoxCameraBusy.Text = "If camera is busy";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(63, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Max # times to wait";
            // 
            // numericUpDownPropertyRWMaxBusyCount
            // 
            this.numericUpDownPropertyRWMaxBusyCount.Location = new System.Drawing.Point(6, 46);
            this.numericUpDownPropertyRWMaxBusyCount.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownPropertyRWMaxBusyCount.Name = "numericUpDownPropertyRWMaxBusyCount";
            this.numericUpDownPropertyRWMaxBusyCount.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownPropertyRWMaxBusyCount.TabIndex = 2;
            this.numericUpDownPropertyRWMaxBusyCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownPropertyRWMaxBusyCount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(63, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Milliseconds to wait";
            // 
            // numericUpDownPropertyRWBusySleep
            // 
            this.numericUpDownPropertyRWBusySleep.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownPropertyRWBusySleep.Location = new System.Drawing.Point(7, 20);
            this.numericUpDownPropertyRWBusySleep.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownPropertyRWBusySleep.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownPropertyRWBusySleep.Name = "numericUpDownPropertyRWBusySleep";
            this.numericUpDownPropertyRWBusySleep.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownPropertyRWBusySleep.TabIndex = 0;
            this.numericUpDownPropertyRWBusySleep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownPropertyRWBusySleep.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.numericUpDownLiveViewDriveLensSleep);
            this.groupBox1.Location = new System.Drawing.Point(210, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(223, 61);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Live view";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(65, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(134, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Millisecond wait after focus";
            // 
            // numericUpDownLiveViewDriveLensSleep
            // 
            this.numericUpDownLiveViewDriveLensSleep.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownLiveViewDriveLensSleep.Location = new System.Drawing.Point(6, 22);
            this.numericUpDownLiveViewDriveLensSleep.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownLiveViewDriveLensSleep.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownLiveViewDriveLensSleep.Name = "numericUpDownLiveViewDriveLensSleep";
            this.numericUpDownLiveViewDriveLensSleep.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownLiveViewDriveLensSleep.TabIndex = 1;
            this.numericUpDownLiveViewDriveLensSleep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownLiveViewDriveLensSleep.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // tabPageDebug
            // 
            this.tabPageDebug.Controls.Add(this.groupBoxImageDownload);
            this.tabPageDebug.Controls.Add(this.checkBoxUsesJobStatusChanged);
            this.tabPageDebug.Controls.Add(this.checkBoxCanShutterButton);
            this.tabPageDebug.Controls.Add(this.checkBoxCanLiveView);
            this.tabPageDebug.Controls.Add(this.checkBoxCanLensStatus);
            this.tabPageDebug.Controls.Add(this.checkBoxCanLensName);
            this.tabPageDebug.Controls.Add(this.checkBoxCanFocusInfo);
            this.tabPageDebug.Controls.Add(this.groupBoxLiveView);
            this.tabPageDebug.Controls.Add(this.checkBoxCanBulbEnd);
            this.tabPageDebug.Controls.Add(this.groupBoxCameraType);
            this.tabPageDebug.Location = new System.Drawing.Point(4, 22);
            this.tabPageDebug.Name = "tabPageDebug";
            this.tabPageDebug.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDebug.Size = new System.Drawing.Size(700, 355);
            this.tabPageDebug.TabIndex = 1;
            this.tabPageDebug.Text = "Debug";
            this.tabPageDebug.UseVisualStyleBackColor = true;
            // 
            // groupBoxImageDownload
            // 
            this.groupBoxImageDownload.Controls.Add(this.label4);
            this.groupBoxImageDownload.Controls.Add(this.numericUpDownDownloadBlockSizeInK);
            this.groupBoxImageDownload.Controls.Add(this.checkBoxDownloadInBlocks);
            this.groupBoxImageDownload.Location = new System.Drawing.Point(7, 220);
            this.groupBoxImageDownload.Name = "groupBoxImageDownload";
            this.groupBoxImageDownload.Size = new System.Drawing.Size(200, 100);
            this.groupBoxImageDownload.TabIndex = 11;
            this.groupBoxImageDownload.TabStop = false;
            this.groupBoxImageDownload.Text = "Image downloads";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(62, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Block size, K bytes";
            // 
            // numericUpDownDownloadBlockSizeInK
            // 
            this.numericUpDownDownloadBlockSizeInK.Increment = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDownDownloadBlockSizeInK.Location = new System.Drawing.Point(7, 44);
            this.numericUpDownDownloadBlockSizeInK.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            this.numericUpDownDownloadBlockSizeInK.Minimum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDownDownloadBlockSizeInK.Name = "numericUpDownDownloadBlockSizeInK";
            this.numericUpDownDownloadBlockSizeInK.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownDownloadBlockSizeInK.TabIndex = 1;
            this.numericUpDownDownloadBlockSizeInK.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDownloadBlockSizeInK.Value = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            // 
            // checkBoxDownloadInBlocks
            // 
            this.checkBoxDownloadInBlocks.AutoSize = true;
            this.checkBoxDownloadInBlocks.Location = new System.Drawing.Point(7, 20);
            this.checkBoxDownloadInBlocks.Name = "checkBoxDownloadInBlocks";
            this.checkBoxDownloadInBlocks.Size = new System.Drawing.Size(119, 17);
            this.checkBoxDownloadInBlocks.TabIndex = 0;
            this.checkBoxDownloadInBlocks.Text = "Download in blocks";
            this.checkBoxDownloadInBlocks.UseVisualStyleBackColor = true;
            // 
            // checkBoxUsesJobStatusChanged
            // 
            this.checkBoxUsesJobStatusChanged.AutoSize = true;
            this.checkBoxUsesJobStatusChanged.Location = new System.Drawing.Point(14, 197);
            this.checkBoxUsesJobStatusChanged.Name = "checkBoxUsesJobStatusChanged";
            this.checkBoxUsesJobStatusChanged.Size = new System.Drawing.Size(185, 17);
            this.checkBoxUsesJobStatusChanged.TabIndex = 10;
            this.checkBoxUsesJobStatusChanged.Text = "Uses Job Status Changed Events";
            this.checkBoxUsesJobStatusChanged.UseVisualStyleBackColor = true;
            // 
            // checkBoxCanShutterButton
            // 
            this.checkBoxCanShutterButton.AutoSize = true;
            this.checkBoxCanShutterButton.Location = new System.Drawing.Point(14, 81);
            this.checkBoxCanShutterButton.Name = "checkBoxCanShutterButton";
            this.checkBoxCanShutterButton.Size = new System.Drawing.Size(194, 17);
            this.checkBoxCanShutterButton.TabIndex = 9;
            this.checkBoxCanShutterButton.Text = "Supports Shutter Button Commands";
            this.checkBoxCanShutterButton.UseVisualStyleBackColor = true;
            // 
            // checkBoxCanLiveView
            // 
            this.checkBoxCanLiveView.AutoSize = true;
            this.checkBoxCanLiveView.Location = new System.Drawing.Point(304, 16);
            this.checkBoxCanLiveView.Name = "checkBoxCanLiveView";
            this.checkBoxCanLiveView.Size = new System.Drawing.Size(117, 17);
            this.checkBoxCanLiveView.TabIndex = 8;
            this.checkBoxCanLiveView.Text = "Supports Live View";
            this.checkBoxCanLiveView.UseVisualStyleBackColor = true;
            this.checkBoxCanLiveView.CheckedChanged += new System.EventHandler(this.checkBoxLiveViewEnable_CheckedChanged);
            // 
            // checkBoxCanLensStatus
            // 
            this.checkBoxCanLensStatus.AutoSize = true;
            this.checkBoxCanLensStatus.Location = new System.Drawing.Point(14, 173);
            this.checkBoxCanLensStatus.Name = "checkBoxCanLensStatus";
            this.checkBoxCanLensStatus.Size = new System.Drawing.Size(122, 17);
            this.checkBoxCanLensStatus.TabIndex = 7;
            this.checkBoxCanLensStatus.Text = "Returns Lens Status";
            this.checkBoxCanLensStatus.UseVisualStyleBackColor = true;
            // 
            // checkBoxCanLensName
            // 
            this.checkBoxCanLensName.AutoSize = true;
            this.checkBoxCanLensName.Location = new System.Drawing.Point(14, 150);
            this.checkBoxCanLensName.Name = "checkBoxCanLensName";
            this.checkBoxCanLensName.Size = new System.Drawing.Size(120, 17);
            this.checkBoxCanLensName.TabIndex = 6;
            this.checkBoxCanLensName.Text = "Returns Lens Name";
            this.checkBoxCanLensName.UseVisualStyleBackColor = true;
            // 
            // checkBoxCanFocusInfo
            // 
            this.checkBoxCanFocusInfo.AutoSize = true;
            this.checkBoxCanFocusInfo.Location = new System.Drawing.Point(14, 127);
            this.checkBoxCanFocusInfo.Name = "checkBoxCanFocusInfo";
            this.checkBoxCanFocusInfo.Size = new System.Drawing.Size(116, 17);
            this.checkBoxCanFocusInfo.TabIndex = 5;
            this.checkBoxCanFocusInfo.Text = "Returns Focus Info";
            this.checkBoxCanFocusInfo.UseVisualStyleBackColor = true;
            // 
            // groupBoxLiveView
            // 
            this.groupBoxLiveView.Controls.Add(this.checkBoxCanEvfAFMode);
            this.groupBoxLiveView.Controls.Add(this.checkBoxCanDriveLensEvf);
            this.groupBoxLiveView.Controls.Add(this.checkBoxCanClickWBEvf);
            this.groupBoxLiveView.Controls.Add(this.checkBoxCanDoAfEvf);
            this.groupBoxLiveView.Location = new System.Drawing.Point(298, 39);
            this.groupBoxLiveView.Name = "groupBoxLiveView";
            this.groupBoxLiveView.Size = new System.Drawing.Size(202, 114);
            this.groupBoxLiveView.TabIndex = 4;
            this.groupBoxLiveView.TabStop = false;
            this.groupBoxLiveView.Text = "Live View Options";
            // 
            // checkBoxCanEvfAFMode
            // 
            this.checkBoxCanEvfAFMode.AutoSize = true;
            this.checkBoxCanEvfAFMode.Location = new System.Drawing.Point(6, 89);
            this.checkBoxCanEvfAFMode.Name = "checkBoxCanEvfAFMode";
            this.checkBoxCanEvfAFMode.Size = new System.Drawing.Size(114, 17);
            this.checkBoxCanEvfAFMode.TabIndex = 6;
            this.checkBoxCanEvfAFMode.Text = "Supports AF Mode";
            this.checkBoxCanEvfAFMode.UseVisualStyleBackColor = true;
            // 
            // checkBoxCanDriveLensEvf
            // 
            this.checkBoxCanDriveLensEvf.AutoSize = true;
            this.checkBoxCanDriveLensEvf.Location = new System.Drawing.Point(6, 65);
            this.checkBoxCanDriveLensEvf.Name = "checkBoxCanDriveLensEvf";
            this.checkBoxCanDriveLensEvf.Size = new System.Drawing.Size(160, 17);
            this.checkBoxCanDriveLensEvf.TabIndex = 5;
            this.checkBoxCanDriveLensEvf.Text = "Supports Drive Lens (Focus)";
            this.checkBoxCanDriveLensEvf.UseVisualStyleBackColor = true;
            // 
            // checkBoxCanClickWBEvf
            // 
            this.checkBoxCanClickWBEvf.AutoSize = true;
            this.checkBoxCanClickWBEvf.Location = new System.Drawing.Point(6, 19);
            this.checkBoxCanClickWBEvf.Name = "checkBoxCanClickWBEvf";
            this.checkBoxCanClickWBEvf.Size = new System.Drawing.Size(167, 17);
            this.checkBoxCanClickWBEvf.TabIndex = 2;
            this.checkBoxCanClickWBEvf.Text = "Supports Click White Balance";
            this.checkBoxCanClickWBEvf.UseVisualStyleBackColor = true;
            // 
            // checkBoxCanDoAfEvf
            // 
            this.checkBoxCanDoAfEvf.AutoSize = true;
            this.checkBoxCanDoAfEvf.Location = new System.Drawing.Point(6, 42);
            this.checkBoxCanDoAfEvf.Name = "checkBoxCanDoAfEvf";
            this.checkBoxCanDoAfEvf.Size = new System.Drawing.Size(87, 17);
            this.checkBoxCanDoAfEvf.TabIndex = 3;
            this.checkBoxCanDoAfEvf.Text = "Supports AF ";
            this.checkBoxCanDoAfEvf.UseVisualStyleBackColor = true;
            // 
            // checkBoxCanBulbEnd
            // 
            this.checkBoxCanBulbEnd.AutoSize = true;
            this.checkBoxCanBulbEnd.Location = new System.Drawing.Point(14, 104);
            this.checkBoxCanBulbEnd.Name = "checkBoxCanBulbEnd";
            this.checkBoxCanBulbEnd.Size = new System.Drawing.Size(164, 17);
            this.checkBoxCanBulbEnd.TabIndex = 1;
            this.checkBoxCanBulbEnd.Text = "Supports Bulb End Command";
            this.checkBoxCanBulbEnd.UseVisualStyleBackColor = true;
            // 
            // groupBoxCameraType
            // 
            this.groupBoxCameraType.Controls.Add(this.checkBoxIsEOS1Series);
            this.groupBoxCameraType.Controls.Add(this.radioButtonType2);
            this.groupBoxCameraType.Controls.Add(this.radioButtonType1);
            this.groupBoxCameraType.Location = new System.Drawing.Point(7, 7);
            this.groupBoxCameraType.Name = "groupBoxCameraType";
            this.groupBoxCameraType.Size = new System.Drawing.Size(267, 68);
            this.groupBoxCameraType.TabIndex = 0;
            this.groupBoxCameraType.TabStop = false;
            this.groupBoxCameraType.Text = "Camera Type";
            // 
            // checkBoxIsEOS1Series
            // 
            this.checkBoxIsEOS1Series.AutoSize = true;
            this.checkBoxIsEOS1Series.Location = new System.Drawing.Point(7, 42);
            this.checkBoxIsEOS1Series.Name = "checkBoxIsEOS1Series";
            this.checkBoxIsEOS1Series.Size = new System.Drawing.Size(100, 17);
            this.checkBoxIsEOS1Series.TabIndex = 10;
            this.checkBoxIsEOS1Series.Text = "Is EOS 1 Series";
            this.checkBoxIsEOS1Series.UseVisualStyleBackColor = true;
            // 
            // radioButtonType2
            // 
            this.radioButtonType2.AutoSize = true;
            this.radioButtonType2.Location = new System.Drawing.Point(7, 19);
            this.radioButtonType2.Name = "radioButtonType2";
            this.radioButtonType2.Size = new System.Drawing.Size(58, 17);
            this.radioButtonType2.TabIndex = 1;
            this.radioButtonType2.TabStop = true;
            this.radioButtonType2.Text = "Type 2";
            this.radioButtonType2.UseVisualStyleBackColor = true;
            // 
            // radioButtonType1
            // 
            this.radioButtonType1.AutoSize = true;
            this.radioButtonType1.Location = new System.Drawing.Point(71, 19);
            this.radioButtonType1.Name = "radioButtonType1";
            this.radioButtonType1.Size = new System.Drawing.Size(105, 17);
            this.radioButtonType1.TabIndex = 0;
            this.radioButtonType1.TabStop = true;
            this.radioButtonType1.Text = "Type 1  (Legacy)";
            this.radioButtonType1.UseVisualStyleBackColor = true;
            // 
            // CameraProfileDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 429);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CameraProfileDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Camera Profile";
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabPageStats.ResumeLayout(false);
            this.tabPageStats.PerformLayout();
            this.tabPageAdvanced.ResumeLayout(false);
            this.tabPageAdvanced.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBulbBracketPauseISO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBulbBracketPauseLong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBulbBracketPauseNormal)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBulbMinimumMX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefaultLensTwistFStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBulbSwitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBulbMinimum)).EndInit();
            this.groupBoxOrientation.ResumeLayout(false);
            this.groupBoxOrientation.PerformLayout();
            this.groupBoxCameraBusy.ResumeLayout(false);
            this.groupBoxCameraBusy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPropertyRWMaxBusyCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPropertyRWBusySleep)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLiveViewDriveLensSleep)).EndInit();
            this.tabPageDebug.ResumeLayout(false);
            this.tabPageDebug.PerformLayout();
            this.groupBoxImageDownload.ResumeLayout(false);
            this.groupBoxImageDownload.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDownloadBlockSizeInK)).EndInit();
            this.groupBoxLiveView.ResumeLayout(false);
            this.groupBoxLiveView.PerformLayout();
            this.groupBoxCameraType.ResumeLayout(false);
            this.groupBoxCameraType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


        public TalmeVio.CameraProfile CameraProfile
        {
            /* Returns the current control state in the form of a configured 
             * CameraProfileobject.  */

            get
            {
                cameraProfile.overrideDefaultSpecs = checkBoxOverrideDefaultSpecs.Checked;
                cameraProfile.description = textBoxDescription.Text;
                cameraProfile.propertyRWBusySleep = (int)numericUpDownPropertyRWBusySleep.Value;
                cameraProfile.propertyRWMaxBusyCount = (int)numericUpDownPropertyRWMaxBusyCount.Value;
                cameraProfile.liveViewDriveLensSleep = (int)numericUpDownLiveViewDriveLensSleep.Value;
                if (radioButtonType1.Checked)
                    cameraProfile.cameraType = GPhotoCanonWrapper.CameraType.Type1;
                else if (radioButtonType2.Checked)
                    cameraProfile.cameraType = GPhotoCanonWrapper.CameraType.Type2;
                cameraProfile.canBulbEnd = checkBoxCanBulbEnd.Checked;
                cameraProfile.canClickWBEvf = checkBoxCanClickWBEvf.Checked;
                cameraProfile.canDoAfEvf = checkBoxCanDoAfEvf.Checked;
                cameraProfile.canDriveLensEvf = checkBoxCanDriveLensEvf.Checked;
                cameraProfile.canEvfAFMode = checkBoxCanEvfAFMode.Checked;
                cameraProfile.canFocusInfo = checkBoxCanFocusInfo.Checked;
                cameraProfile.canLensName = checkBoxCanLensName.Checked;
                cameraProfile.canLensStatus = checkBoxCanLensStatus.Checked;
                cameraProfile.canLiveView = checkBoxCanLiveView.Checked;
                cameraProfile.canShutterButton = checkBoxCanShutterButton.Checked;
                cameraProfile.isEOS1Series = checkBoxIsEOS1Series.Checked;
                cameraProfile.usesJobStatusChanged = checkBoxUsesJobStatusChanged.Checked;
                cameraProfile.downloadInBlocks = checkBoxDownloadInBlocks.Checked;
                cameraProfile.downloadBlockSizeInK = (int)numericUpDownDownloadBlockSizeInK.Value;
                cameraProfile.ImageNumber = int.Parse(labelImageNumber.Text) - 1;
                cameraProfile.ftpFolder = textBoxFtpFolder.Text.Trim();
                cameraProfile.overrideCameraOrientation = checkBoxOverrideCameraOrientation.Checked;
                if (radioButtonDown.Checked)
                    cameraProfile.cameraOrientation = EOS_CameraDeviceOrientation.InverseLandscape;
                else if (radioButtonLeft.Checked)
                    cameraProfile.cameraOrientation = EOS_CameraDeviceOrientation.RotateCCW_90;
                else if (radioButtonRight.Checked)
                    cameraProfile.cameraOrientation = EOS_CameraDeviceOrientation.RotateCW_90;
                else
                    cameraProfile.cameraOrientation = EOS_CameraDeviceOrientation.Normal;
                cameraProfile.overrideModeDial = checkBoxOverrideModeDial.Checked;
                cameraProfile.hasTvBulbSetting = checkBoxHasTvBulbSetting.Checked;
                cameraProfile.bulbMinimum = (double)(double)numericUpDownBulbMinimum.Value;
                cameraProfile.bulbMinimumMX2 = (double)(double)numericUpDownBulbMinimumMX2.Value;
                cameraProfile.bulbSwitch = (double)(double)numericUpDownBulbSwitch.Value;
                cameraProfile.useNonAFBulbMode = checkBoxUseNonAFBulbMode.Checked;
                cameraProfile.DefaultLensTwistFStop = (double)(double)numericUpDownDefaultLensTwistFStop.Value;
                cameraProfile.UseFastBulbBracketing = checkBoxUseFastBulbBracketing.Checked;
                cameraProfile.BulbBracketPauseISO = (double)(double)numericUpDownBulbBracketPauseISO.Value;
                cameraProfile.BulbBracketPauseNormal = (int)numericUpDownBulbBracketPauseNormal.Value;
                cameraProfile.BulbBracketPauseLong = (int)numericUpDownBulbBracketPauseLong.Value;

                return cameraProfile;
            }

            set
            {
                cameraProfile = value;
                checkBoxOverrideDefaultSpecs.Checked = cameraProfile.overrideDefaultSpecs;
                textBoxDescription.Text = cameraProfile.description;
                numericUpDownPropertyRWBusySleep.Value = cameraProfile.propertyRWBusySleep;
                numericUpDownPropertyRWMaxBusyCount.Value = cameraProfile.propertyRWMaxBusyCount;
                numericUpDownLiveViewDriveLensSleep.Value = cameraProfile.liveViewDriveLensSleep;
                radioButtonType1.Checked = (cameraProfile.cameraType == 
                    GPhotoCanonWrapper.CameraType.Type1);
                radioButtonType2.Checked = (cameraProfile.cameraType ==
                    GPhotoCanonWrapper.CameraType.Type2);
                checkBoxCanBulbEnd.Checked = cameraProfile.canBulbEnd;
                checkBoxCanClickWBEvf.Checked = cameraProfile.canClickWBEvf;
                checkBoxCanDoAfEvf.Checked = cameraProfile.canDoAfEvf ;
                checkBoxCanDriveLensEvf.Checked = cameraProfile.canDriveLensEvf;
                checkBoxCanEvfAFMode.Checked = cameraProfile.canEvfAFMode;
                checkBoxCanFocusInfo.Checked = cameraProfile.canFocusInfo ;
                checkBoxCanLensName.Checked = cameraProfile.canLensName ;
                checkBoxCanLensStatus.Checked = cameraProfile.canLensStatus ;
                checkBoxCanLiveView.Checked = cameraProfile.canLiveView ;
                groupBoxLiveView.Enabled = checkBoxCanLiveView.Checked;
                checkBoxCanShutterButton.Checked = cameraProfile.canShutterButton ;
                checkBoxIsEOS1Series.Checked = cameraProfile.isEOS1Series ;
                checkBoxUsesJobStatusChanged.Checked = cameraProfile.usesJobStatusChanged ;
                checkBoxDownloadInBlocks.Checked = cameraProfile.downloadInBlocks ;
                numericUpDownDownloadBlockSizeInK.Value = cameraProfile.downloadBlockSizeInK ;
                labelImageNumber.Text = (cameraProfile.ImageNumber + 1).ToString();
                textBoxFtpFolder.Text = cameraProfile.ftpFolder;
                checkBoxOverrideCameraOrientation.Checked = cameraProfile.overrideCameraOrientation ;
                switch (cameraProfile.cameraOrientation)
                {
                    case EOS_CameraDeviceOrientation.InverseLandscape:
                        radioButtonDown.Checked = true;
                        break;
                    case EOS_CameraDeviceOrientation.RotateCCW_90:
                        radioButtonLeft.Checked = true;
                        break;
                    case EOS_CameraDeviceOrientation.RotateCW_90:
                        radioButtonRight.Checked = true;
                        break;
                    default:
                        radioButtonUp.Checked = true;
                        break;
                }
                checkBoxUseNonAFBulbMode.Checked = cameraProfile.useNonAFBulbMode;
                checkBoxOverrideModeDial.Checked = cameraProfile.overrideModeDial;
                checkBoxOverrideModeDial.Enabled = cameraProfile.canOverrideModeDial;
                checkBoxHasTvBulbSetting.Checked = cameraProfile.hasTvBulbSetting;
                numericUpDownBulbMinimum.Value = GetValidUpDownValue(numericUpDownBulbMinimum,
                    (decimal) cameraProfile.bulbMinimum);
                numericUpDownBulbMinimumMX2.Value = GetValidUpDownValue(numericUpDownBulbMinimumMX2,
                    (decimal)cameraProfile.bulbMinimumMX2);
                numericUpDownBulbSwitch.Value = GetValidUpDownValue(numericUpDownBulbSwitch, 
                    (decimal) cameraProfile.bulbSwitch);
                numericUpDownDefaultLensTwistFStop.Value = GetValidUpDownValue(numericUpDownDefaultLensTwistFStop, 
                    (decimal) cameraProfile.DefaultLensTwistFStop);
                string reason = "";
                bool imageProcessingConfigured = cameraProfile.BuildCfnReport(out reason);
                textBoxImageProcessing.Text = reason;
                checkBoxUseFastBulbBracketing.Checked = cameraProfile.UseFastBulbBracketing;
                checkBoxUseFastBulbBracketing.Enabled = !imageProcessingConfigured;
                numericUpDownBulbBracketPauseNormal.Enabled = !imageProcessingConfigured;
                numericUpDownBulbBracketPauseISO.Enabled = !imageProcessingConfigured;
                numericUpDownBulbBracketPauseLong.Enabled = !imageProcessingConfigured;
                numericUpDownBulbBracketPauseNormal.Value = GetValidUpDownValue(numericUpDownBulbBracketPauseNormal,
                    cameraProfile.BulbBracketPauseNormal);
                numericUpDownBulbBracketPauseISO.Value = GetValidUpDownValue(numericUpDownBulbBracketPauseISO,
                    (int) cameraProfile.BulbBracketPauseISO);
                numericUpDownBulbBracketPauseLong.Value = GetValidUpDownValue(numericUpDownBulbBracketPauseLong,
                    cameraProfile.BulbBracketPauseLong);
            }
        }

        private decimal GetValidUpDownValue(NumericUpDown numericUpDown, decimal value)
        {
            return Math.Max(Math.Min(value, numericUpDown.Maximum), numericUpDown.Minimum);
        }

        #region CameraControls

        static bool inhere = false;  // guard against recursive name changes...

        public void ReleaseStateTags()
        {
            // release its reference to me...
            StatusCodes.ControlDelegator v = (StatusCodes.ControlDelegator)ucPropertyStringBodyID.Tag;
            if (v != null)
                v._Control = null;

            v = (StatusCodes.ControlDelegator)ucPropertyStringFirmwareVersion.Tag;
            if (v != null)
                v._Control = null;

            v = (StatusCodes.ControlDelegator)ucPropertyStringArtist.Tag;
            if (v != null)
                v._Control = null;

            v = (StatusCodes.ControlDelegator)ucPropertyStringProductName.Tag;
            if (v != null)
                v._Control = null;

            v = (StatusCodes.ControlDelegator)ucPropertyStringCopyright.Tag;
            if (v != null)
                v._Control = null;

            v = (StatusCodes.ControlDelegator)ucPropertyStringOwner.Tag;
            if (v != null)
                v._Control = null;
        }

        #endregion

        #region IDisposable

        ~CameraProfileDialog()
        {

        }

        #endregion

        #region EventHandlers

        private void checkBoxLiveViewEnable_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxLiveView.Enabled = checkBoxCanLiveView.Checked;
        }

        private void EnableCameraControllersForPropertyListening()
        {
            ucPropertyStringBodyID.ListeningForCameraPropertyChanges = false;
            ucPropertyStringFirmwareVersion.ListeningForCameraPropertyChanges = false;
            ucPropertyStringArtist.ListeningForCameraPropertyChanges = false;
            ucPropertyStringProductName.ListeningForCameraPropertyChanges = false;
            ucPropertyStringCopyright.ListeningForCameraPropertyChanges = false;
            ucPropertyStringOwner.ListeningForCameraPropertyChanges = false;

            cameraProfile.ImageNumber = int.Parse(this.labelImageNumber.Text) - 1;

            ucPropertyStringBodyID.PerformPropertyValueChanged();
            ucPropertyStringFirmwareVersion.PerformPropertyValueChanged();
            ucPropertyStringArtist.PerformPropertyValueChanged();
            ucPropertyStringProductName.PerformPropertyValueChanged();
            ucPropertyStringCopyright.PerformPropertyValueChanged();
            ucPropertyStringOwner.PerformPropertyValueChanged();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            EnableCameraControllersForPropertyListening();

            ucPropertyStringBodyID.ListeningForCameraPropertyChanges = true;
            ucPropertyStringFirmwareVersion.ListeningForCameraPropertyChanges = true;
            ucPropertyStringArtist.ListeningForCameraPropertyChanges = true;
            ucPropertyStringProductName.ListeningForCameraPropertyChanges = true;
            ucPropertyStringCopyright.ListeningForCameraPropertyChanges = true;
            ucPropertyStringOwner.ListeningForCameraPropertyChanges = true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            EnableCameraControllersForPropertyListening();
        }

        private void buttonResetImageNumber_Click(object sender, EventArgs e)
        {
            this.labelImageNumber.Text = "1";
        }

        private void textBoxFtpFolder_TextChanged(object sender, EventArgs e)
        {
            if (!inhere)
            {
                inhere = true;
                string s = textBoxFtpFolder.Text.Trim();
                foreach (char ch in System.IO.Path.GetInvalidFileNameChars())
                {
                    s = s.Replace(ch.ToString(), "");
                }

                textBoxFtpFolder.Text = s;

                inhere = false;
            }
        }

        #endregion


        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageDebug;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.CheckBox checkBoxCanLiveView;
        private System.Windows.Forms.CheckBox checkBoxCanShutterButton;
        private System.Windows.Forms.GroupBox groupBoxImageDownload;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownDownloadBlockSizeInK;
        private System.Windows.Forms.CheckBox checkBoxDownloadInBlocks;
        private System.Windows.Forms.CheckBox checkBoxUsesJobStatusChanged;
        private System.Windows.Forms.GroupBox groupBoxLiveView;
        private System.Windows.Forms.CheckBox checkBoxCanEvfAFMode;
        private System.Windows.Forms.CheckBox checkBoxCanDriveLensEvf;
        private System.Windows.Forms.CheckBox checkBoxCanClickWBEvf;
        private System.Windows.Forms.CheckBox checkBoxCanDoAfEvf;
        private System.Windows.Forms.CheckBox checkBoxCanBulbEnd;
        private System.Windows.Forms.GroupBox groupBoxCameraType;
        private System.Windows.Forms.CheckBox checkBoxIsEOS1Series;
        private System.Windows.Forms.RadioButton radioButtonType2;
        private System.Windows.Forms.RadioButton radioButtonType1;
        private System.Windows.Forms.CheckBox checkBoxCanFocusInfo;
        private System.Windows.Forms.GroupBox groupBoxCameraBusy;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownPropertyRWMaxBusyCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownPropertyRWBusySleep;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownLiveViewDriveLensSleep;
        private App.Capture.UCPropertyString ucPropertyStringProductName;
        private App.Capture.UCPropertyString ucPropertyStringBodyID;
        private App.Capture.UCPropertyString ucPropertyStringFirmwareVersion;
        private App.Capture.UCPropertyString ucPropertyStringOwner;
        private System.Windows.Forms.Label label5;
        private TalmeVio.CameraProfile cameraProfile;
        private System.Windows.Forms.CheckBox checkBoxCanLensName;
        private System.Windows.Forms.CheckBox checkBoxCanLensStatus;
        private App.Capture.UCPropertyString ucPropertyStringArtist;
        private App.Capture.UCPropertyString ucPropertyStringCopyright;
        private System.Windows.Forms.TabPage tabPageAdvanced;
        private System.Windows.Forms.Label labelAdvancedInfo;
        private System.Windows.Forms.GroupBox groupBoxOrientation;
        private System.Windows.Forms.RadioButton radioButtonRight;
        private System.Windows.Forms.RadioButton radioButtonUp;
        private System.Windows.Forms.RadioButton radioButtonDown;
        private System.Windows.Forms.CheckBox checkBoxOverrideCameraOrientation;
        private System.Windows.Forms.RadioButton radioButtonLeft;
        private System.Windows.Forms.CheckBox checkBoxOverrideModeDial;
        private System.Windows.Forms.CheckBox checkBoxHasTvBulbSetting;
        private System.Windows.Forms.Label labelOverrideAEMode;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown numericUpDownBulbMinimum;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBoxUseNonAFBulbMode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numericUpDownDefaultLensTwistFStop;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericUpDownBulbSwitch;
        private System.Windows.Forms.CheckBox checkBoxOverrideDefaultSpecs;
        private System.Windows.Forms.Label labelModelName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelImageNumber;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonResetImageNumber;
        private System.Windows.Forms.TextBox textBoxFtpFolder;
        private System.Windows.Forms.TabPage tabPageStats;
        private System.Windows.Forms.Label labelStats;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBoxImageProcessing;
        private System.Windows.Forms.CheckBox checkBoxUseFastBulbBracketing;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown numericUpDownBulbBracketPauseISO;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numericUpDownBulbBracketPauseLong;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numericUpDownBulbBracketPauseNormal;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numericUpDownBulbMinimumMX2;
    }
}
