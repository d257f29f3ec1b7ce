/*
 * Shows a dialog that edits a MasterSettings object: five radio buttons pick exactly one
 * master/slave mode, and three check boxes choose which synchronisation signals a master sends.
 * Assigning Settings copies the object's values into the controls while doingLoad is set, so the
 * explanatory pop-ups in the CheckedChanged handlers stay silent. Reading Settings writes the
 * control states back into that same object and returns it, so Settings must be assigned before it
 * is read. OK and Cancel set DialogResult and close the form.
 */
using GBOptions;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TordeVex
{
    public class MasterSettingsDialog : Form
    {
        private MasterOptions opts = null;
        private MasterSettings settings;

        private Button buttonCancel;
        private Button buttonOK;
        private RadioButton radioButtonSlaveCapture;
        private RadioButton radioButtonAutonomous;
        private RadioButton radioButtonSlaveMX3;
        private RadioButton radioButtonSlaveTB3;
        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip;
        /// <summary>
        /// True only while the Settings setter is pushing values into controls; every onChecked
        /// handler tests it so that programmatic changes raise no message boxes.
        /// </summary>
        private bool doingLoad = false;
        private CheckBox checkBoxMasterCapture;
        private CheckBox checkBoxMasterPhidgetMoco;
        private RadioButton radioButtonSlavePhidget;
        private CheckBox checkBoxMasterPhidgetCapture;
        private GroupBox groupBox1;
        private GroupBox groupBox2;

        public MasterSettingsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// buttonCancel also carries DialogResult.Cancel from InitializeComponent; this handler
        /// sets the same value and closes the form.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// buttonOK has no DialogResult assigned in InitializeComponent, so this handler is what
        /// sets OK before closing.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        /// <summary>
        /// Shared by all five radio buttons. Selecting one raises CheckedChanged on both the newly
        /// checked button and the one being unchecked, so the Checked test limits the pop-up to the
        /// new selection. radioButtonAutonomous matches no branch, which leaves the builder empty,
        /// so nothing is shown.
        /// </summary>
        private void onChecked(object sender, EventArgs e)
        {
            if (!doingLoad && ((RadioButton)sender).Checked)
            {
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

                if (sender == radioButtonSlaveCapture) {
                    stringBuilder.AppendLine("This GBTimelapse Slave instance will capture an image");
                    stringBuilder.AppendLine("when signaled by another running GBTimelapse Master instance.");
                }
                else if (sender == radioButtonSlaveMX3)  {
                    stringBuilder.AppendLine("Requires an MX3 with GBTimelapse 1.09a firmware or newer.");
                    stringBuilder.AppendLine("GBTimelapse will act as a Slave to a MX3 Master");
                    stringBuilder.AppendLine("and capture an image when signaled by the MX3.");
                }
                else if (sender == radioButtonSlaveTB3)
                {
                    stringBuilder.AppendLine("Requires a TB3 with GBTimelapse 1.08d firmware or newer.");
                    stringBuilder.AppendLine("GBTimelapse will act as a Slave to a TB3 Master");
                    stringBuilder.AppendLine("and capture an image when signaled by the TB3.");
                }
                else if (sender == radioButtonSlavePhidget)
                {
                    stringBuilder.AppendLine("Requires a Phidget USB device");
                    stringBuilder.AppendLine("GBTimelapse will act as a Slave to the Phidget");
                    stringBuilder.AppendLine("and capture an image when Phidget input is closed.");
                }

                string preMessage = stringBuilder.ToString();
                if (preMessage.Length > 0)
                {
                    // CheckedChanged fires after the change, so the radio button already appears
                    // selected while this box waits to be dismissed.
                    MessageBox.Show(preMessage, "Master/Slave Intervalometer", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Each check box has its own handler, and each handler builds text only for its own box;
        /// clearing a check box shows nothing.
        /// </summary>
        private void onChecked2(object sender, EventArgs e)
        {
            if (!doingLoad && ((CheckBox)sender).Checked)
            {
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

                if (sender == checkBoxMasterCapture)
                {
                    stringBuilder.AppendLine("This GBTimelapse Master instance will signal all other");
                    stringBuilder.AppendLine("running GBTimelapse Slave instances when to capture an image.");
                }

                string preMessage = stringBuilder.ToString();
                if (preMessage.Length > 0)
                {
                    MessageBox.Show(preMessage, "Master/Slave Synchronization", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void onChecked3(object sender, EventArgs e)
        {
            if (!doingLoad && ((CheckBox)sender).Checked)
            {
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

                if (sender == checkBoxMasterPhidgetMoco)
                {
                    stringBuilder.AppendLine("This GBTimelapse Master instance will signal a Moco device");
                    stringBuilder.AppendLine("to move one step by closing a Phidget relay");
                }

                string preMessage = stringBuilder.ToString();
                if (preMessage.Length > 0)
                {
                    MessageBox.Show(preMessage, "Master/Slave Synchronization", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void onChecked4(object sender, EventArgs e)
        {
            if (!doingLoad && ((CheckBox)sender).Checked)
            {
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

                if (sender == checkBoxMasterPhidgetCapture)
                {
                    stringBuilder.AppendLine("This GBTimelapse Master instance will signal a GBTimelapse slave");
                    stringBuilder.AppendLine("running on another computer to capture an image by closing a Phidget relay");
                }

                string preMessage = stringBuilder.ToString();
                if (preMessage.Length > 0)
                {
                    MessageBox.Show(preMessage, "Master/Slave Synchronization", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
                                                       

        /// <summary>
        /// Releases the components container, which owns the tool tip, before the base form
        /// disposes the rest.
        /// </summary>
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
        /// Builds the layout. groupBox1 holds the five radio buttons, so WinForms treats them as
        /// one mutually exclusive group, while groupBox2 holds the three independent check boxes.
        /// AcceptButton and CancelButton bind Enter and Escape to OK and Cancel, and with
        /// ControlBox off the title bar offers no close button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();

            this.radioButtonSlaveCapture = new System.Windows.Forms.RadioButton();
            this.radioButtonAutonomous = new System.Windows.Forms.RadioButton();
            this.radioButtonSlaveMX3 = new System.Windows.Forms.RadioButton();
            this.radioButtonSlaveTB3 = new System.Windows.Forms.RadioButton();

            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.radioButtonSlavePhidget = new RadioButton();
            this.checkBoxMasterCapture = new CheckBox();
            this.checkBoxMasterPhidgetMoco = new CheckBox();
            this.checkBoxMasterPhidgetCapture = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(321, 259);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(240, 259);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.okButton_Click);
            // 
            // radioButtonSlaveCapture
            // 
            this.radioButtonSlaveCapture.AutoSize = true;
            this.radioButtonSlaveCapture.Location = new System.Drawing.Point(6, 42);
            this.radioButtonSlaveCapture.Name = "radioButtonSlaveCapture";
            this.radioButtonSlaveCapture.Size = new System.Drawing.Size(371, 17);
            this.radioButtonSlaveCapture.TabIndex = 4;
            this.radioButtonSlaveCapture.TabStop = true;
            this.radioButtonSlaveCapture.Text = "Slave/Capture: Capture images when triggered by a GBT master instance";
            this.toolTip.SetToolTip(this.radioButtonSlaveCapture, "Use intervalometer trigger from another GBT instance");
            this.radioButtonSlaveCapture.UseVisualStyleBackColor = true;
            this.radioButtonSlaveCapture.CheckedChanged += new System.EventHandler(this.onChecked);
            // 
            // radioButtonAutonomous
            // 
            this.radioButtonAutonomous.AutoSize = true;
            this.radioButtonAutonomous.Location = new System.Drawing.Point(6, 19);
            this.radioButtonAutonomous.Name = "radioButtonAutonomous";
            this.radioButtonAutonomous.Size = new System.Drawing.Size(121, 17);
            this.radioButtonAutonomous.TabIndex = 5;
            this.radioButtonAutonomous.TabStop = true;
            this.radioButtonAutonomous.Text = "Master/Autonomous";
            this.toolTip.SetToolTip(this.radioButtonAutonomous, "Use internal intervalometer and be Master to any connected moco device");
            this.radioButtonAutonomous.UseVisualStyleBackColor = true;
            this.radioButtonAutonomous.CheckedChanged += new System.EventHandler(this.onChecked);
            // 
            // radioButtonSlaveMX3
            // 
            this.radioButtonSlaveMX3.AutoSize = true;
            this.radioButtonSlaveMX3.Location = new System.Drawing.Point(6, 65);
            this.radioButtonSlaveMX3.Name = "radioButtonSlaveMX3";
            this.radioButtonSlaveMX3.Size = new System.Drawing.Size(334, 17);
            this.radioButtonSlaveMX3.TabIndex = 6;
            this.radioButtonSlaveMX3.TabStop = true;
            this.radioButtonSlaveMX3.Text = "Slave/MX3: Capture images when triggered by MX3 master (beta)";
            this.toolTip.SetToolTip(this.radioButtonSlaveMX3, "Use intervalometer trigger from an MX3 connected by USB");
            this.radioButtonSlaveMX3.UseVisualStyleBackColor = true;
            this.radioButtonSlaveMX3.CheckedChanged += new System.EventHandler(this.onChecked);
            // 
            // radioButtonSlaveTB3
            // 
            this.radioButtonSlaveTB3.AutoSize = true;
            this.radioButtonSlaveTB3.Location = new System.Drawing.Point(6, 88);
            this.radioButtonSlaveTB3.Name = "radioButtonSlaveTB3";
            this.radioButtonSlaveTB3.Size = new System.Drawing.Size(303, 17);
            this.radioButtonSlaveTB3.TabIndex = 7;
            this.radioButtonSlaveTB3.TabStop = true;
            this.radioButtonSlaveTB3.Text = "Slave/TB3: Capture images when triggered by TB3 master ";
            this.toolTip.SetToolTip(this.radioButtonSlaveTB3, "Use intervalometer trigger from an TB3 connected by USB");
            this.radioButtonSlaveTB3.UseVisualStyleBackColor = true;
            this.radioButtonSlaveTB3.CheckedChanged += new System.EventHandler(this.onChecked);
            // 
            // checkBoxMasterCapture
            // 
            this.checkBoxMasterCapture.AutoSize = true;
            this.checkBoxMasterCapture.Location = new System.Drawing.Point(6, 17);
            this.checkBoxMasterCapture.Name = "checkBoxMasterCapture";
            this.checkBoxMasterCapture.Size = new System.Drawing.Size(362, 17);
            this.checkBoxMasterCapture.TabIndex = 8;
            this.checkBoxMasterCapture.Text = "GBTimelapse/Capture: Trigger a GBT slave instance to capture images";
            this.toolTip.SetToolTip(this.checkBoxMasterCapture, "Send a image capture signal to another instance of GBT running on this computer");
            this.checkBoxMasterCapture.UseVisualStyleBackColor = true;
            this.checkBoxMasterCapture.CheckedChanged += new System.EventHandler(this.onChecked2);
            // 
            // checkBoxMasterPhidgetMoco
            // 
            this.checkBoxMasterPhidgetMoco.AutoSize = true;
            this.checkBoxMasterPhidgetMoco.Location = new System.Drawing.Point(6, 63);
            this.checkBoxMasterPhidgetMoco.Name = "checkBoxMasterPhidgetMoco";
            this.checkBoxMasterPhidgetMoco.Size = new System.Drawing.Size(280, 17);
            this.checkBoxMasterPhidgetMoco.TabIndex = 9;
            this.checkBoxMasterPhidgetMoco.Text = "Phidget/Moco: Trigger a Moco device to move a step";
            this.toolTip.SetToolTip(this.checkBoxMasterPhidgetMoco, "Send a motion control move signal by closing a Phidget relay");
            this.checkBoxMasterPhidgetMoco.UseVisualStyleBackColor = true;
            this.checkBoxMasterPhidgetMoco.CheckedChanged += new System.EventHandler(this.onChecked3);
            // 
            // radioButtonSlavePhidget
            // 
            this.radioButtonSlavePhidget.AutoSize = true;
            this.radioButtonSlavePhidget.Location = new System.Drawing.Point(6, 110);
            this.radioButtonSlavePhidget.Name = "radioButtonSlavePhidget";
            this.radioButtonSlavePhidget.Size = new System.Drawing.Size(333, 17);
            this.radioButtonSlavePhidget.TabIndex = 10;
            this.radioButtonSlavePhidget.TabStop = true;
            this.radioButtonSlavePhidget.Text = "Slave/Phidget: Capture images when triggered by a Phidget input";
            this.toolTip.SetToolTip(this.radioButtonSlavePhidget, "Use intervalometer trigger from a device connected by a USB Phidget");
            this.radioButtonSlavePhidget.UseVisualStyleBackColor = true;
            this.radioButtonSlavePhidget.CheckedChanged += new System.EventHandler(this.onChecked);
            // 
            // checkBoxMasterPhidgetCapture
            // 
            this.checkBoxMasterPhidgetCapture.AutoSize = true;
            this.checkBoxMasterPhidgetCapture.Location = new System.Drawing.Point(6, 40);
            this.checkBoxMasterPhidgetCapture.Name = "checkBoxMasterPhidgetCapture";
            this.checkBoxMasterPhidgetCapture.Size = new System.Drawing.Size(366, 17);
            this.checkBoxMasterPhidgetCapture.TabIndex = 11;
            this.checkBoxMasterPhidgetCapture.Text = "Phidget/Capture: Trigger GBT on another computer to capture an image";
            this.toolTip.SetToolTip(this.checkBoxMasterPhidgetCapture, "Send a image capture signal by closing a Phidget relay");
            this.checkBoxMasterPhidgetCapture.UseVisualStyleBackColor = true;
            this.checkBoxMasterPhidgetCapture.CheckedChanged += new System.EventHandler(this.onChecked4);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonSlaveTB3);
            this.groupBox1.Controls.Add(this.radioButtonSlaveCapture);
            this.groupBox1.Controls.Add(this.radioButtonSlavePhidget);
            this.groupBox1.Controls.Add(this.radioButtonAutonomous);
            this.groupBox1.Controls.Add(this.radioButtonSlaveMX3);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(384, 137);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Master/Slave Mode";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxMasterPhidgetMoco);
            this.groupBox2.Controls.Add(this.checkBoxMasterCapture);
            this.groupBox2.Controls.Add(this.checkBoxMasterPhidgetCapture);
            this.groupBox2.Location = new System.Drawing.Point(12, 155);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(384, 94);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Syncronization Signals";
            // 
            // MasterSettingsDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(408, 294);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Name = "MasterSettingsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Master/Slave Intervalometer";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The getter and setter share one MasterSettings reference. The getter overwrites that
        /// object's fields from the controls and returns the object itself, not a copy. Reading the
        /// property before any assignment dereferences null.
        /// </summary>
        public MasterSettings Settings
        {
            get 
            {
                this.settings.Master_Message        = this.checkBoxMasterCapture.Checked;
                this.settings.Master_PhidgetMoco    = this.checkBoxMasterPhidgetMoco.Checked;
                this.settings.Master_PhidgetCapture = this.checkBoxMasterPhidgetCapture.Checked;

                // The radio buttons are tested in a fixed order, and if none is checked the mode
                // falls back to Autonomous. For example, a loaded Slave_TB3 checks
                // radioButtonSlaveTB3 and reads back as Slave_TB3.
                if (this.radioButtonSlaveCapture.Checked)
                    this.settings.MasterSlaveMode = MasterOptions.MasterSlaveModes.Slave_Message;
                else if (this.radioButtonSlaveMX3.Checked)
                    this.settings.MasterSlaveMode = MasterOptions.MasterSlaveModes.Slave_MX3;
                else if (this.radioButtonSlaveTB3.Checked)
                    this.settings.MasterSlaveMode = MasterOptions.MasterSlaveModes.Slave_TB3;
                else if (this.radioButtonSlavePhidget.Checked)
                    this.settings.MasterSlaveMode = MasterOptions.MasterSlaveModes.Slave_Phidget;
                else
                    this.settings.MasterSlaveMode = MasterOptions.MasterSlaveModes.Autonomous;

                return settings; 
            }
            set 
            {
                // Setting Checked below raises CheckedChanged synchronously, so the flag must be
                // on before the first assignment and turned off only after the switch.
                doingLoad = true;
                settings = value;

                this.checkBoxMasterCapture.Checked    = settings.Master_Message;
                this.checkBoxMasterPhidgetMoco.Checked    = settings.Master_PhidgetMoco;
                this.checkBoxMasterPhidgetCapture.Checked = settings.Master_PhidgetCapture;

                switch (settings.MasterSlaveMode)
                {
                    case MasterOptions.MasterSlaveModes.Slave_Message:
                        this.radioButtonSlaveCapture.Checked = true;
                        break;

                    case MasterOptions.MasterSlaveModes.Slave_MX3:
                        this.radioButtonSlaveMX3.Checked = true;
                        break;

                    case MasterOptions.MasterSlaveModes.Slave_TB3:
                        this.radioButtonSlaveTB3.Checked = true;
                        break;

                    case MasterOptions.MasterSlaveModes.Slave_Phidget:
                        this.radioButtonSlavePhidget.Checked = true;
                        break;

                    case MasterOptions.MasterSlaveModes.Autonomous:
                    // Autonomous itself, and any mode value not listed above, selects
                    // radioButtonAutonomous, so the getter then reports Autonomous.
                    default:
                        this.radioButtonAutonomous.Checked = true;
                        break;
                }
                doingLoad = false;
            }
        }
        public MasterOptions Opts { get => opts; set => opts = value; }
    }
}
