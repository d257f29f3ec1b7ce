using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;

namespace TordeVex
{
    public class SetupSettingsPanel : System.Windows.Forms.UserControl
    {
        SetupSettings ess;

        #region Public methods
        public SetupSettings Settings
        {
            get
            {
                // connection setting
                if (this.radioButtonAutomatic.Checked == true) ess.ConnectAutomatic = true;
                else ess.ConnectAutomatic = false;
                ess.AutoEngageCameras = this.checkBoxAutoEngageCameras.Checked;
                ess.AutoBeginProgram = checkBoxAutoBeginProgram.Checked;
                ess.AutoExitOnProgramEnd = this.checkBoxAutoExitOnProgramEnd.Checked;

                // camera filtering
                ess.ConnectOnlyModel = false;
                ess.ConnectOnlyName = false;
                ess.ConnectAnyCamera = false;

                if (this.radioButtonAnyCamera.Checked)
                    ess.ConnectAnyCamera = true;
                else if (this.radioButtonOnlyModel.Checked)
                    ess.ConnectOnlyModel = true;
                else if (this.radioButtonOnlyCamera.Checked)
                    ess.ConnectOnlyName = true;

                ess.NumberOfCameras = (int)this.numericUpDownNumberOfCameras.Value;

                // initialize settings
                ess.FromLastSession = false;
                ess.DontInitialize = false;
                ess.FromList = false;

                if (this.radioButtonDontInitialize.Checked == true)
                    ess.DontInitialize = true;
                else if (this.radioButtonFromLastSession.Checked == true)
                    ess.FromLastSession = true;
                else ess.FromList = true;

                // description
                ess.Description = this.textBoxDescription.Text;

                return ess;
            }
            set
            {
                ess = value;

                // connection setting
                if (ess.ConnectAutomatic) radioButtonAutomatic.Checked = true; else radioButtonManual.Checked = true;
                checkBoxAutoEngageCameras.Checked = ess.AutoEngageCameras;
                checkBoxAutoExitOnProgramEnd.Checked = ess.AutoExitOnProgramEnd;
                checkBoxAutoBeginProgram.Checked = ess.AutoBeginProgram;

                // camera filtering
                if (ess.ConnectAnyCamera)
                    radioButtonAnyCamera.Checked = true;
                else if (ess.ConnectOnlyModel)
                    radioButtonOnlyModel.Checked = true;
                else if (ess.ConnectOnlyName)
                    radioButtonOnlyCamera.Checked = true;

                if (ess.allowMultipleCameras == true)
                {
                    numericUpDownNumberOfCameras.Value = (decimal)ess.NumberOfCameras;
                    numericUpDownNumberOfCameras.Maximum = Project.MaxiumNumberOfConnections;
                    numericUpDownNumberOfCameras.Visible = true;
                    labelNumberOfCameras.Visible = true;
                }
                else
                {
                    numericUpDownNumberOfCameras.Value = 1;
                    numericUpDownNumberOfCameras.Enabled = false;
                    numericUpDownNumberOfCameras.Visible = false;
                    labelNumberOfCameras.Visible = false;
                }


                RefreshDisplay();

                // initialize settings
                if (ess.DontInitialize == true)
                    radioButtonDontInitialize.Checked = true;
                else if (ess.FromLastSession == true)
                    radioButtonFromLastSession.Checked = true;
                else if (ess.FromList == true) radioButtonFromList.Checked = true;

                textBoxSettingsList.Text = SetupSettings.SpecToString(ess.savedSpec);

                // summary
                textBoxDescription.Text = ess.Description;
            }
        }
        #endregion
        private IContainer components = null;

        public SetupSettingsPanel()
        {
            InitializeComponent();
        }

        public Panel Panel { get { return panel1; } }


        // refresh the model and camera name fields
        private void RefreshDisplay()
        {
            this.textBoxModelName.Text = ess.ConnectModelName;
            this.textBoxCameraNames.Text = "";
            if (ess.CurrentCameraNameList != null)
            {
                foreach (Object c in ess.CurrentCameraNameList)
                {
                    String s = (String)c;
                    textBoxCameraNames.AppendText(s + Environment.NewLine);
                }
            }
        }


        // use camera current parameters
        private void buttonSetList_Click(object sender, EventArgs e)
        {
            ess.savedSpec = (System.Collections.ArrayList)ess.currentSpec.Clone();
            // Populate the init list
            textBoxSettingsList.Text = SetupSettings.SpecToString(ess.currentSpec);

            // update the number of cameras
            if (ess.savedSpec.Count > 0)
            {
                numericUpDownNumberOfCameras.Value = (decimal)ess.savedSpec.Count;
                numericUpDownNumberOfCameras.Value = (decimal)ess.CurrentCameraNameList.Count;
            }

            // update the connect camera list
            ess.ConnectCameraNameList = ess.CurrentCameraNameList;
            RefreshDisplay();
        }

        // clear the settings list when not initializing
        private void radioButtonDontInitialize_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDontInitialize.Checked == true)
                textBoxSettingsList.Text = "";
        }

        // Dummy
        private void radioButtonFromLastSession_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Initialize settings list enable
        /// </summary>
        private void radioButtonFromList_CheckedChanged(object sender, EventArgs e)
        {
            buttonSetList.Enabled = radioButtonFromList.Checked;
        }

        /// <summary>
        /// Connection setupEnable
        /// </summary>
        private void radioButtonConnection_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonAutomatic.Checked == true)
            {
                groupBoxAutomaticConnection.Enabled = true;
            }
            else groupBoxAutomaticConnection.Enabled = false;
        }

        /// <summary>
        /// Automatic connection setup
        /// </summary>
        private void radioButtonConnectFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonAnyCamera.Checked)
            {
                numericUpDownNumberOfCameras.Enabled = true;
                buttonSetCertainCameras.Enabled = false;
                radioButtonFromList.Enabled = false;
            }
            else if (radioButtonOnlyModel.Checked)
            {
                numericUpDownNumberOfCameras.Enabled = false;
                buttonSetCertainCameras.Enabled = false;
                radioButtonFromList.Enabled = true;
            }
            else
            {
                numericUpDownNumberOfCameras.Enabled = false;
                buttonSetCertainCameras.Enabled = true;
                radioButtonFromList.Enabled = true;
            }
            if (radioButtonOnlyModel.Checked) buttonSetModel.Enabled = true; else buttonSetModel.Enabled = false;
            if (radioButtonAnyCamera.Checked && radioButtonFromList.Checked) radioButtonDontInitialize.Checked = true;
       
            
        }

        /// <summary>
        /// set camera model config
        /// </summary>
        private void buttonSetModel_Click(object sender, EventArgs e)
        {
            // only connect model = current model
            ess.ConnectModelName = ess.CurrentModelName;
            this.RefreshDisplay();
        }

        /// <summary>
        /// Set only cameras config
        /// </summary>
        private void buttonSetCertainCameras_Click(object sender, EventArgs e)
        {
            // set current number and names of camera   
            try
            {
                if (ess.CurrentCameraNameList.Count > 0)
                {
                    numericUpDownNumberOfCameras.Value = (decimal)ess.CurrentCameraNameList.Count;
                }
                ess.ConnectCameraNameList = ess.CurrentCameraNameList;
                this.RefreshDisplay();
            }
            catch { }
        }

        private void textBoxModelName_TextChanged(object sender, EventArgs e)
        {

        }

        #region Component Designer generated code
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxAutomaticConnection = new System.Windows.Forms.GroupBox();
            this.buttonSetModel = new System.Windows.Forms.Button();
            this.textBoxCameraNames = new System.Windows.Forms.TextBox();
            this.labelNumberOfCameras = new System.Windows.Forms.Label();
            this.textBoxModelName = new System.Windows.Forms.TextBox();
            this.numericUpDownNumberOfCameras = new System.Windows.Forms.NumericUpDown();
            this.buttonSetCertainCameras = new System.Windows.Forms.Button();
            this.radioButtonAnyCamera = new System.Windows.Forms.RadioButton();
            this.radioButtonOnlyModel = new System.Windows.Forms.RadioButton();
            this.radioButtonOnlyCamera = new System.Windows.Forms.RadioButton();
            this.groupBoxInitializeSettings = new System.Windows.Forms.GroupBox();
            this.buttonSetList = new System.Windows.Forms.Button();
            this.textBoxSettingsList = new System.Windows.Forms.TextBox();
            this.radioButtonFromList = new System.Windows.Forms.RadioButton();
            this.radioButtonFromLastSession = new System.Windows.Forms.RadioButton();
            this.radioButtonDontInitialize = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxAutoExitOnProgramEnd = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoBeginProgram = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoEngageCameras = new System.Windows.Forms.CheckBox();
            this.radioButtonAutomatic = new System.Windows.Forms.RadioButton();
            this.radioButtonManual = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBoxAutomaticConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberOfCameras)).BeginInit();
            this.groupBoxInitializeSettings.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBoxAutomaticConnection);
            this.panel1.Controls.Add(this.groupBoxInitializeSettings);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(578, 463);
            this.panel1.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.textBoxDescription);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(6, 297);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(569, 100);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "General";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDescription.Location = new System.Drawing.Point(73, 13);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxDescription.Size = new System.Drawing.Size(488, 76);
            this.textBoxDescription.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Description";
            // 
            // groupBoxAutomaticConnection
            // 
            this.groupBoxAutomaticConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAutomaticConnection.Controls.Add(this.buttonSetModel);
            this.groupBoxAutomaticConnection.Controls.Add(this.textBoxCameraNames);
            this.groupBoxAutomaticConnection.Controls.Add(this.labelNumberOfCameras);
            this.groupBoxAutomaticConnection.Controls.Add(this.textBoxModelName);
            this.groupBoxAutomaticConnection.Controls.Add(this.numericUpDownNumberOfCameras);
            this.groupBoxAutomaticConnection.Controls.Add(this.buttonSetCertainCameras);
            this.groupBoxAutomaticConnection.Controls.Add(this.radioButtonAnyCamera);
            this.groupBoxAutomaticConnection.Controls.Add(this.radioButtonOnlyModel);
            this.groupBoxAutomaticConnection.Controls.Add(this.radioButtonOnlyCamera);
            this.groupBoxAutomaticConnection.Location = new System.Drawing.Point(6, 57);
            this.groupBoxAutomaticConnection.Name = "groupBoxAutomaticConnection";
            this.groupBoxAutomaticConnection.Size = new System.Drawing.Size(569, 133);
            this.groupBoxAutomaticConnection.TabIndex = 1;
            this.groupBoxAutomaticConnection.TabStop = false;
            this.groupBoxAutomaticConnection.Text = "Automatic Connection";
            // 
            // buttonSetModel
            // 
            this.buttonSetModel.Location = new System.Drawing.Point(110, 39);
            this.buttonSetModel.Name = "buttonSetModel";
            this.buttonSetModel.Size = new System.Drawing.Size(36, 23);
            this.buttonSetModel.TabIndex = 2;
            this.buttonSetModel.Text = "Set";
            this.toolTip1.SetToolTip(this.buttonSetModel, "Set model to match\r\n the currently connected cameras\r\n");
            this.buttonSetModel.UseVisualStyleBackColor = true;
            this.buttonSetModel.Click += new System.EventHandler(this.buttonSetModel_Click);
            // 
            // textBoxCameraNames
            // 
            this.textBoxCameraNames.Location = new System.Drawing.Point(151, 67);
            this.textBoxCameraNames.Multiline = true;
            this.textBoxCameraNames.Name = "textBoxCameraNames";
            this.textBoxCameraNames.ReadOnly = true;
            this.textBoxCameraNames.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxCameraNames.Size = new System.Drawing.Size(284, 59);
            this.textBoxCameraNames.TabIndex = 6;
            this.textBoxCameraNames.Text = "1\r\n2\r\n3\r\n4";
            // 
            // labelNumberOfCameras
            // 
            this.labelNumberOfCameras.AutoSize = true;
            this.labelNumberOfCameras.Location = new System.Drawing.Point(157, 18);
            this.labelNumberOfCameras.Name = "labelNumberOfCameras";
            this.labelNumberOfCameras.Size = new System.Drawing.Size(99, 13);
            this.labelNumberOfCameras.TabIndex = 6;
            this.labelNumberOfCameras.Text = "Number of cameras";
            // 
            // textBoxModelName
            // 
            this.textBoxModelName.Location = new System.Drawing.Point(152, 41);
            this.textBoxModelName.Name = "textBoxModelName";
            this.textBoxModelName.ReadOnly = true;
            this.textBoxModelName.Size = new System.Drawing.Size(283, 20);
            this.textBoxModelName.TabIndex = 5;
            this.textBoxModelName.TextChanged += new System.EventHandler(this.textBoxModelName_TextChanged);
            // 
            // numericUpDownNumberOfCameras
            // 
            this.numericUpDownNumberOfCameras.Location = new System.Drawing.Point(110, 16);
            this.numericUpDownNumberOfCameras.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDownNumberOfCameras.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNumberOfCameras.Name = "numericUpDownNumberOfCameras";
            this.numericUpDownNumberOfCameras.Size = new System.Drawing.Size(41, 20);
            this.numericUpDownNumberOfCameras.TabIndex = 5;
            this.numericUpDownNumberOfCameras.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownNumberOfCameras.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // buttonSetCertainCameras
            // 
            this.buttonSetCertainCameras.Location = new System.Drawing.Point(110, 76);
            this.buttonSetCertainCameras.Name = "buttonSetCertainCameras";
            this.buttonSetCertainCameras.Size = new System.Drawing.Size(37, 23);
            this.buttonSetCertainCameras.TabIndex = 4;
            this.buttonSetCertainCameras.Text = "Set";
            this.toolTip1.SetToolTip(this.buttonSetCertainCameras, "Set certain cameras to match\r\n the currently connected cameras\r\n");
            this.buttonSetCertainCameras.UseVisualStyleBackColor = true;
            this.buttonSetCertainCameras.Click += new System.EventHandler(this.buttonSetCertainCameras_Click);
            // 
            // radioButtonAnyCamera
            // 
            this.radioButtonAnyCamera.AutoSize = true;
            this.radioButtonAnyCamera.Location = new System.Drawing.Point(6, 16);
            this.radioButtonAnyCamera.Name = "radioButtonAnyCamera";
            this.radioButtonAnyCamera.Size = new System.Drawing.Size(92, 17);
            this.radioButtonAnyCamera.TabIndex = 0;
            this.radioButtonAnyCamera.TabStop = true;
            this.radioButtonAnyCamera.Text = "Any camera(s)";
            this.radioButtonAnyCamera.UseVisualStyleBackColor = true;
            this.radioButtonAnyCamera.CheckedChanged += new System.EventHandler(this.radioButtonConnectFilter_CheckedChanged);
            // 
            // radioButtonOnlyModel
            // 
            this.radioButtonOnlyModel.AutoSize = true;
            this.radioButtonOnlyModel.Location = new System.Drawing.Point(6, 42);
            this.radioButtonOnlyModel.Name = "radioButtonOnlyModel";
            this.radioButtonOnlyModel.Size = new System.Drawing.Size(98, 17);
            this.radioButtonOnlyModel.TabIndex = 1;
            this.radioButtonOnlyModel.TabStop = true;
            this.radioButtonOnlyModel.Text = "Only one model";
            this.toolTip1.SetToolTip(this.radioButtonOnlyModel, "Connect a specific model of camera");
            this.radioButtonOnlyModel.UseVisualStyleBackColor = true;
            this.radioButtonOnlyModel.CheckedChanged += new System.EventHandler(this.radioButtonConnectFilter_CheckedChanged);
            // 
            // radioButtonOnlyCamera
            // 
            this.radioButtonOnlyCamera.AutoSize = true;
            this.radioButtonOnlyCamera.Location = new System.Drawing.Point(6, 72);
            this.radioButtonOnlyCamera.Name = "radioButtonOnlyCamera";
            this.radioButtonOnlyCamera.Size = new System.Drawing.Size(81, 30);
            this.radioButtonOnlyCamera.TabIndex = 3;
            this.radioButtonOnlyCamera.TabStop = true;
            this.radioButtonOnlyCamera.Text = "Only certain\r\ncamera(s)\r\n";
            this.toolTip1.SetToolTip(this.radioButtonOnlyCamera, "Connect a camera with a specific serial number");
            this.radioButtonOnlyCamera.UseVisualStyleBackColor = true;
            this.radioButtonOnlyCamera.CheckedChanged += new System.EventHandler(this.radioButtonConnectFilter_CheckedChanged);
            // 
            // groupBoxInitializeSettings
            // 
            this.groupBoxInitializeSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxInitializeSettings.Controls.Add(this.buttonSetList);
            this.groupBoxInitializeSettings.Controls.Add(this.textBoxSettingsList);
            this.groupBoxInitializeSettings.Controls.Add(this.radioButtonFromList);
            this.groupBoxInitializeSettings.Controls.Add(this.radioButtonFromLastSession);
            this.groupBoxInitializeSettings.Controls.Add(this.radioButtonDontInitialize);
            this.groupBoxInitializeSettings.Location = new System.Drawing.Point(6, 196);
            this.groupBoxInitializeSettings.Name = "groupBoxInitializeSettings";
            this.groupBoxInitializeSettings.Size = new System.Drawing.Size(569, 95);
            this.groupBoxInitializeSettings.TabIndex = 2;
            this.groupBoxInitializeSettings.TabStop = false;
            this.groupBoxInitializeSettings.Text = "Initialize Camera Settings";
            // 
            // buttonSetList
            // 
            this.buttonSetList.Location = new System.Drawing.Point(110, 18);
            this.buttonSetList.Name = "buttonSetList";
            this.buttonSetList.Size = new System.Drawing.Size(41, 23);
            this.buttonSetList.TabIndex = 1;
            this.buttonSetList.Text = "Set";
            this.toolTip1.SetToolTip(this.buttonSetList, "Set the list to match the\r\ncurrent camera control settings");
            this.buttonSetList.UseVisualStyleBackColor = true;
            this.buttonSetList.Click += new System.EventHandler(this.buttonSetList_Click);
            // 
            // textBoxSettingsList
            // 
            this.textBoxSettingsList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSettingsList.Location = new System.Drawing.Point(152, 13);
            this.textBoxSettingsList.Multiline = true;
            this.textBoxSettingsList.Name = "textBoxSettingsList";
            this.textBoxSettingsList.ReadOnly = true;
            this.textBoxSettingsList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxSettingsList.Size = new System.Drawing.Size(406, 71);
            this.textBoxSettingsList.TabIndex = 3;
            // 
            // radioButtonFromList
            // 
            this.radioButtonFromList.AutoSize = true;
            this.radioButtonFromList.Location = new System.Drawing.Point(8, 21);
            this.radioButtonFromList.Name = "radioButtonFromList";
            this.radioButtonFromList.Size = new System.Drawing.Size(95, 17);
            this.radioButtonFromList.TabIndex = 0;
            this.radioButtonFromList.TabStop = true;
            this.radioButtonFromList.Text = "From saved list";
            this.toolTip1.SetToolTip(this.radioButtonFromList, "Use camera settings saved \r\nwith this project");
            this.radioButtonFromList.UseVisualStyleBackColor = true;
            this.radioButtonFromList.CheckedChanged += new System.EventHandler(this.radioButtonFromList_CheckedChanged);
            // 
            // radioButtonFromLastSession
            // 
            this.radioButtonFromLastSession.AutoSize = true;
            this.radioButtonFromLastSession.Location = new System.Drawing.Point(8, 44);
            this.radioButtonFromLastSession.Name = "radioButtonFromLastSession";
            this.radioButtonFromLastSession.Size = new System.Drawing.Size(105, 17);
            this.radioButtonFromLastSession.TabIndex = 2;
            this.radioButtonFromLastSession.TabStop = true;
            this.radioButtonFromLastSession.Text = "From last session";
            this.toolTip1.SetToolTip(this.radioButtonFromLastSession, "[TBD] should be saved with the camera file!\r\nUse camera settings from when \r\nthi" +
        "s camera was last used");
            this.radioButtonFromLastSession.UseVisualStyleBackColor = true;
            this.radioButtonFromLastSession.CheckedChanged += new System.EventHandler(this.radioButtonFromLastSession_CheckedChanged);
            // 
            // radioButtonDontInitialize
            // 
            this.radioButtonDontInitialize.AutoSize = true;
            this.radioButtonDontInitialize.Location = new System.Drawing.Point(8, 67);
            this.radioButtonDontInitialize.Name = "radioButtonDontInitialize";
            this.radioButtonDontInitialize.Size = new System.Drawing.Size(89, 17);
            this.radioButtonDontInitialize.TabIndex = 3;
            this.radioButtonDontInitialize.TabStop = true;
            this.radioButtonDontInitialize.Text = "Don\'t initialize";
            this.toolTip1.SetToolTip(this.radioButtonDontInitialize, "Don\'t change the camera settings when\r\nthis project is opened");
            this.radioButtonDontInitialize.UseVisualStyleBackColor = true;
            this.radioButtonDontInitialize.CheckedChanged += new System.EventHandler(this.radioButtonDontInitialize_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.checkBoxAutoExitOnProgramEnd);
            this.groupBox1.Controls.Add(this.checkBoxAutoBeginProgram);
            this.groupBox1.Controls.Add(this.checkBoxAutoEngageCameras);
            this.groupBox1.Controls.Add(this.radioButtonAutomatic);
            this.groupBox1.Controls.Add(this.radioButtonManual);
            this.groupBox1.Location = new System.Drawing.Point(6, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(569, 44);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Camera Connection";
            // 
            // checkBoxAutoExitOnProgramEnd
            // 
            this.checkBoxAutoExitOnProgramEnd.AutoSize = true;
            this.checkBoxAutoExitOnProgramEnd.Location = new System.Drawing.Point(412, 21);
            this.checkBoxAutoExitOnProgramEnd.Name = "checkBoxAutoExitOnProgramEnd";
            this.checkBoxAutoExitOnProgramEnd.Size = new System.Drawing.Size(145, 17);
            this.checkBoxAutoExitOnProgramEnd.TabIndex = 4;
            this.checkBoxAutoExitOnProgramEnd.Text = "Auto Exit on program end";
            this.checkBoxAutoExitOnProgramEnd.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoBeginProgram
            // 
            this.checkBoxAutoBeginProgram.AutoSize = true;
            this.checkBoxAutoBeginProgram.Location = new System.Drawing.Point(288, 21);
            this.checkBoxAutoBeginProgram.Name = "checkBoxAutoBeginProgram";
            this.checkBoxAutoBeginProgram.Size = new System.Drawing.Size(118, 17);
            this.checkBoxAutoBeginProgram.TabIndex = 3;
            this.checkBoxAutoBeginProgram.Text = "Auto begin program";
            this.checkBoxAutoBeginProgram.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoEngageCameras
            // 
            this.checkBoxAutoEngageCameras.AutoSize = true;
            this.checkBoxAutoEngageCameras.Location = new System.Drawing.Point(152, 21);
            this.checkBoxAutoEngageCameras.Name = "checkBoxAutoEngageCameras";
            this.checkBoxAutoEngageCameras.Size = new System.Drawing.Size(130, 17);
            this.checkBoxAutoEngageCameras.TabIndex = 2;
            this.checkBoxAutoEngageCameras.Text = "Auto engage cameras";
            this.checkBoxAutoEngageCameras.UseVisualStyleBackColor = true;
            // 
            // radioButtonAutomatic
            // 
            this.radioButtonAutomatic.AutoSize = true;
            this.radioButtonAutomatic.Location = new System.Drawing.Point(73, 20);
            this.radioButtonAutomatic.Name = "radioButtonAutomatic";
            this.radioButtonAutomatic.Size = new System.Drawing.Size(72, 17);
            this.radioButtonAutomatic.TabIndex = 1;
            this.radioButtonAutomatic.TabStop = true;
            this.radioButtonAutomatic.Text = "Automatic";
            this.toolTip1.SetToolTip(this.radioButtonAutomatic, "Connect any camera");
            this.radioButtonAutomatic.UseVisualStyleBackColor = true;
            this.radioButtonAutomatic.CheckedChanged += new System.EventHandler(this.radioButtonConnection_CheckedChanged);
            // 
            // radioButtonManual
            // 
            this.radioButtonManual.AutoSize = true;
            this.radioButtonManual.Location = new System.Drawing.Point(7, 20);
            this.radioButtonManual.Name = "radioButtonManual";
            this.radioButtonManual.Size = new System.Drawing.Size(60, 17);
            this.radioButtonManual.TabIndex = 0;
            this.radioButtonManual.TabStop = true;
            this.radioButtonManual.Text = "Manual";
            this.toolTip1.SetToolTip(this.radioButtonManual, "Manually connect a camera");
            this.radioButtonManual.UseVisualStyleBackColor = true;
            this.radioButtonManual.CheckedChanged += new System.EventHandler(this.radioButtonConnection_CheckedChanged);
            // 
            // SetupSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "SetupSettingsPanel";
            this.Size = new System.Drawing.Size(578, 463);
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBoxAutomaticConnection.ResumeLayout(false);
            this.groupBoxAutomaticConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberOfCameras)).EndInit();
            this.groupBoxInitializeSettings.ResumeLayout(false);
            this.groupBoxInitializeSettings.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonOnlyCamera;
        private System.Windows.Forms.RadioButton radioButtonOnlyModel;
        private System.Windows.Forms.RadioButton radioButtonAutomatic;
        private System.Windows.Forms.RadioButton radioButtonManual;
        private System.Windows.Forms.Button buttonSetCertainCameras;
        private System.Windows.Forms.GroupBox groupBoxInitializeSettings;
        private System.Windows.Forms.RadioButton radioButtonFromList;
        private System.Windows.Forms.RadioButton radioButtonFromLastSession;
        private System.Windows.Forms.RadioButton radioButtonDontInitialize;
        private System.Windows.Forms.Button buttonSetList;
        private System.Windows.Forms.TextBox textBoxSettingsList;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labelNumberOfCameras;
        private System.Windows.Forms.NumericUpDown numericUpDownNumberOfCameras;
        private System.Windows.Forms.GroupBox groupBoxAutomaticConnection;
        private System.Windows.Forms.RadioButton radioButtonAnyCamera;
        private System.Windows.Forms.TextBox textBoxCameraNames;
        private System.Windows.Forms.TextBox textBoxModelName;
        private System.Windows.Forms.Button buttonSetModel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBoxAutoEngageCameras;
        private System.Windows.Forms.CheckBox checkBoxAutoBeginProgram;
        private System.Windows.Forms.CheckBox checkBoxAutoExitOnProgramEnd;
        #endregion
    }
}
