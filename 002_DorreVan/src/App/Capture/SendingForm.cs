using System.Windows.Forms;
using System.ComponentModel;

namespace App.Capture
{
	/// <summary>
	/// This is a message box that does not block
	/// </summary>
	public class SendingForm : Form
	{
		private System.ComponentModel.IContainer components = null; // Required by designer, even if we don't use it yet.

		public SendingForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// GBSMessage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(161, 33);
			this.ControlBox = false;
			this.Cursor = System.Windows.Forms.Cursors.AppStarting;
			this.Name = "GBSMessage";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Sending...";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
