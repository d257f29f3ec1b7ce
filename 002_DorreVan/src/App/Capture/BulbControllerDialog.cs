/*
 * Shows a small dialog where the user picks the bulb controller: internal control, MX, or TB3,
 * each with its own radio button. The caller sets BulbController to preselect a button and can
 * disable the MX or TB3 choice through EnableMX and EnableTB3. After the form closes, the caller
 * reads BulbController, which is rebuilt from whichever button is checked.
 */
using System;
using System.Windows.Forms;
using GBOptions;
using System.ComponentModel;

namespace App.Capture
{
	public class BulbControllerDialog : Form
	{
		/// <summary>
		/// Allow MX toggle
		/// </summary>
		public bool EnableMX
		{
			get
			{
				return enableMX;
			}
			set
			{
				enableMX = value;
				// This only enables or disables the button; if it is already checked, it stays
				// checked.
				radioButtonMX.Enabled = EnableMX;
			}
		}

		/// <summary>
		/// Allow TB3 toggle
		/// </summary>
		public bool EnableTB3
		{
			get
			{
				return enableTB3;
			}
			set
			{
				enableTB3 = value;
				EmotimoLink.Enabled = EnableTB3;
			}
		}

		/// <summary>
		/// Get the chosen controller for get, set for set
		/// </summary>
		public MasterOptions.BulbControllers BulbController
		{
			get
			{
				// This reads the radio buttons rather than the stored field, so it returns the
				// latest click; if no button is checked, the result is Internal.
				if (radioButtonMX.Checked)
					bulbController = MasterOptions.BulbControllers.MX;
				else if (EmotimoLink.Checked)
					bulbController = MasterOptions.BulbControllers.TB3;
				else
					bulbController = MasterOptions.BulbControllers.Internal;
				return bulbController;
			}
			set
			{
				bulbController = value;
				// Any value other than MX or TB3 selects the internal button; checking one button
				// clears the others because they share a container.
				if (bulbController == MasterOptions.BulbControllers.MX)
					radioButtonMX.Checked = true;
				else if (bulbController == MasterOptions.BulbControllers.TB3)
					EmotimoLink.Checked = true;
				else
					radioButtonInternal.Checked = true;
			}
		}
		private GBOptions.MasterOptions.BulbControllers bulbController;
		private System.Windows.Forms.Button buttonOK;
		private bool enableMX = true;
		private System.Windows.Forms.RadioButton radioButtonInternal;
		private System.Windows.Forms.RadioButton radioButtonMX;
		private System.Windows.Forms.RadioButton EmotimoLink;
		private bool enableTB3 = true;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOK = new System.Windows.Forms.Button();
			this.radioButtonInternal = new System.Windows.Forms.RadioButton();
			this.radioButtonMX = new System.Windows.Forms.RadioButton();
			this.EmotimoLink = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(248, 109);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// radioButtonInternal
			// 
			this.radioButtonInternal.AutoSize = true;
			this.radioButtonInternal.Location = new System.Drawing.Point(13, 13);
			this.radioButtonInternal.Name = "radioButtonInternal";
			this.radioButtonInternal.Size = new System.Drawing.Size(169, 17);
			this.radioButtonInternal.TabIndex = 2;
			this.radioButtonInternal.TabStop = true;
			this.radioButtonInternal.Text = "None, use internal bulb control";
			this.radioButtonInternal.UseVisualStyleBackColor = true;
			// 
			// radioButtonMX
			// 
			this.radioButtonMX.AutoSize = true;
			this.radioButtonMX.Location = new System.Drawing.Point(13, 37);
			this.radioButtonMX.Name = "radioButtonMX";
			this.radioButtonMX.Size = new System.Drawing.Size(106, 17);
			this.radioButtonMX.TabIndex = 3;
			this.radioButtonMX.TabStop = true;
			this.radioButtonMX.Text = "Use MX2 or MX3";
			this.radioButtonMX.UseVisualStyleBackColor = true;
			// 
			// radioButtonTB3
			// 
			this.EmotimoLink.AutoSize = true;
			this.EmotimoLink.Location = new System.Drawing.Point(13, 61);
			this.EmotimoLink.Name = "radioButtonTB3";
			this.EmotimoLink.Size = new System.Drawing.Size(67, 17);
			this.EmotimoLink.TabIndex = 4;
			this.EmotimoLink.TabStop = true;
			this.EmotimoLink.Text = "Use TB3";
			this.EmotimoLink.UseVisualStyleBackColor = true;
			// 
			// MasterBulbControllerDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(335, 144);
			this.ControlBox = false;
			this.Controls.Add(this.EmotimoLink);
			this.Controls.Add(this.radioButtonMX);
			this.Controls.Add(this.radioButtonInternal);
			this.Controls.Add(this.buttonOK);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MasterBulbControllerDialog";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Choose External Bulb Controller";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components = null; // Required by designer, even if we don't use it yet

		public BulbControllerDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void buttonOK_Click(object n, EventArgs m)
		{
			// This closes without setting a DialogResult, so the choice is held only in the radio
			// buttons.
			Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool m)
		{
			if (m)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(m);
		}
	}
}
