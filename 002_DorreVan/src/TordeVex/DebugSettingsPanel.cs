/*
 * Edits a DebugSettings through two check boxes and a read-only folder box that a Browse dialog
 * fills. The Settings setter copies a settings object into the controls. The getter copies the
 * controls into the panel's own DebugSettings and returns it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;		// for arraylist
using Microsoft.Win32;
using System.IO;				// for file stuff

namespace TordeVex
{
	/// <summary>
	/// Summary description for DebugSettingsPanel.
	/// </summary>
	public class DebugSettingsPanel : System.Windows.Forms.UserControl
	{
		private DebugSettings debugSettings;

        private System.Windows.Forms.Panel backgroundPanel;
        private System.Windows.Forms.GroupBox groupBoxAutoRamp;
        private System.Windows.Forms.CheckBox cb_SimulateAutoRamp;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkBoxUseSimulationFolder;
		private System.Windows.Forms.Button btn_SimulationFolder;
		private System.Windows.Forms.TextBox TB_SimulationFolder;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.ComponentModel.IContainer components = null;

		public DebugSettingsPanel()
		{
			InitializeComponent();
		}

		public DebugSettings Settings
		{
			// Reading refreshes debugSettings from the controls first. This needs the setter to
			// have run once, because the setter creates that object.
			get
			{
				debugSettings.UseSimulationFolder = checkBoxUseSimulationFolder.Checked;
				debugSettings.SimulationFolder = String.Copy(TB_SimulationFolder.Text);
                debugSettings.SimulateAutoRamp = cb_SimulateAutoRamp.Checked;

				return debugSettings;
			} 
			set
			{ 
				DebugSettings DebugSettings = (DebugSettings) value;
				// The value passed in is only read. Later reads of Settings fill and return this
				// new instance instead.
				debugSettings = new DebugSettings();

				// LAST updated debug settings, set the user interface elements
				checkBoxUseSimulationFolder.Checked = DebugSettings.UseSimulationFolder;
				TB_SimulationFolder.Text = String.Copy(DebugSettings.SimulationFolder);
                cb_SimulateAutoRamp.Checked = DebugSettings.SimulateAutoRamp;
            }
		}

		/// <summary>
		/// Exposes the docked background panel that holds every control.
		/// </summary>
		public Panel Panel
		{
			get { return backgroundPanel;}
		}

		/// <summary>
		/// The chosen path only goes into the text box and reaches the settings object the next
		/// time Settings is read. Cancel leaves the box unchanged.
		/// </summary>
		private void btn_SimulationFolder_Click(object sender, System.EventArgs e)
		{
			this.folderBrowserDialog.Description = "Select the image folder of images to use in the simulation";
			this.folderBrowserDialog.SelectedPath = debugSettings.SimulationFolder;
			if(folderBrowserDialog.ShowDialog() ==DialogResult.OK)
			{
				TB_SimulationFolder.Text = folderBrowserDialog.SelectedPath;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.backgroundPanel = new System.Windows.Forms.Panel();
            this.groupBoxAutoRamp = new System.Windows.Forms.GroupBox();
            this.cb_SimulateAutoRamp = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxUseSimulationFolder = new System.Windows.Forms.CheckBox();
            this.btn_SimulationFolder = new System.Windows.Forms.Button();
            this.TB_SimulationFolder = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.backgroundPanel.SuspendLayout();
            this.groupBoxAutoRamp.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // backgroundPanel
            // 
            this.backgroundPanel.BackColor = System.Drawing.SystemColors.Window;
            this.backgroundPanel.Controls.Add(this.groupBoxAutoRamp);
            this.backgroundPanel.Controls.Add(this.groupBox1);
            this.backgroundPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgroundPanel.Location = new System.Drawing.Point(0, 0);
            this.backgroundPanel.Name = "panel1";
            this.backgroundPanel.Size = new System.Drawing.Size(532, 366);
            this.backgroundPanel.TabIndex = 0;
            // 
            // groupBoxAutoRamp
            // 
            this.groupBoxAutoRamp.Controls.Add(this.cb_SimulateAutoRamp);
            this.groupBoxAutoRamp.Location = new System.Drawing.Point(13, 119);
            this.groupBoxAutoRamp.Name = "groupBoxAutoRamp";
            this.groupBoxAutoRamp.Size = new System.Drawing.Size(187, 100);
            this.groupBoxAutoRamp.TabIndex = 26;
            this.groupBoxAutoRamp.TabStop = false;
            this.groupBoxAutoRamp.Text = "AutoRamp";
            // 
            // cb_SimulateAutoRamp
            // 
            this.cb_SimulateAutoRamp.AutoSize = true;
            this.cb_SimulateAutoRamp.Location = new System.Drawing.Point(6, 19);
            this.cb_SimulateAutoRamp.Name = "checkBoxSimulateAutoRamp";
            this.cb_SimulateAutoRamp.Size = new System.Drawing.Size(119, 17);
            this.cb_SimulateAutoRamp.TabIndex = 24;
            this.cb_SimulateAutoRamp.Text = "Simulate AutoRamp";
            this.cb_SimulateAutoRamp.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.checkBoxUseSimulationFolder);
            this.groupBox1.Controls.Add(this.btn_SimulationFolder);
            this.groupBox1.Controls.Add(this.TB_SimulationFolder);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(504, 100);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Simulation";
            // 
            // checkBoxUseSimulationFolder
            // 
            this.checkBoxUseSimulationFolder.AutoSize = true;
            this.checkBoxUseSimulationFolder.Location = new System.Drawing.Point(6, 19);
            this.checkBoxUseSimulationFolder.Name = "checkBoxUseSimulationFolder";
            this.checkBoxUseSimulationFolder.Size = new System.Drawing.Size(123, 17);
            this.checkBoxUseSimulationFolder.TabIndex = 21;
            this.checkBoxUseSimulationFolder.Text = "Use simulation folder";
            this.checkBoxUseSimulationFolder.UseVisualStyleBackColor = true;
            // 
            // btn_SimulationFolder
            // 
            this.btn_SimulationFolder.Location = new System.Drawing.Point(135, 15);
            this.btn_SimulationFolder.Name = "buttonBrowseSimulationFolder";
            this.btn_SimulationFolder.Size = new System.Drawing.Size(52, 23);
            this.btn_SimulationFolder.TabIndex = 22;
            this.btn_SimulationFolder.Text = "Browse";
            this.btn_SimulationFolder.UseVisualStyleBackColor = true;
            this.btn_SimulationFolder.Click += new System.EventHandler(this.btn_SimulationFolder_Click);
            // 
            // TB_SimulationFolder
            // 
            this.TB_SimulationFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_SimulationFolder.Location = new System.Drawing.Point(6, 41);
            this.TB_SimulationFolder.Multiline = true;
            this.TB_SimulationFolder.Name = "textBoxSimulationFolder";
            this.TB_SimulationFolder.ReadOnly = true;
            this.TB_SimulationFolder.Size = new System.Drawing.Size(492, 53);
            this.TB_SimulationFolder.TabIndex = 23;
            // 
            // DebugSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.backgroundPanel);
            this.Name = "DebugSettingsPanel";
            this.Size = new System.Drawing.Size(532, 366);
            this.backgroundPanel.ResumeLayout(false);
            this.groupBoxAutoRamp.ResumeLayout(false);
            this.groupBoxAutoRamp.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

	} // DebugSettingsPannel
} // TordeVex
