using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace App.Capture
{
	/// <summary>
	/// Splash screen that fades in and out.
	/// </summary>
	internal sealed class SplashScreen : Form
	{
		internal static SplashScreen Instance = null;
		internal static Thread SplashThread = null;
		private System.Windows.Forms.Timer fadeTimer = null;

		private System.ComponentModel.IContainer components = null;

		public SplashScreen()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			StartPosition = FormStartPosition.CenterScreen;
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			// Magic pink will be transparent
			BackColor = Color.Fuchsia;
			TransparencyKey = Color.Fuchsia;
			// Create timer
			if (components == null)
				components = new System.ComponentModel.Container();
			fadeTimer = new System.Windows.Forms.Timer(components);
		}

		/// <summary>
		/// Show splash immediately
		/// </summary>
		public static new void Show()
		{
			Show(0);
		}

		/// <summary>
		/// Show for a given time in milliseconds.
		/// Show actually acts modal, so this is for a child
		/// thread to call.
		/// </summary>
		public static void Show(int m)
		{
			if (Instance == null)
			{
				Instance = new SplashScreen();
				Instance.Opacity = 0.0;
				((Form)Instance).Show();
				// Lets the form paint before the fade loop blocks this thread.
				Application.DoEvents();
				if (m > 0)
				{
					// Twenty steps of 0.05 opacity spread over m ms; m = 1000 gives op = 50. The
					// minimum of 1 keeps the loop advancing, and op is reused as the fade-out step
					// time.
					int op = Math.Max(1, (int)Math.Round((double)m / 20.0));
					Instance.fadeTimer.Interval = op;
					for (int i = 0; i <= m; i += op)
					{
						Thread.Sleep(op);
						Instance.Opacity += 0.05;
					}
				}
				else
				{
					Instance.fadeTimer.Interval = 1;
				}
				Instance.Opacity = 1.0;
			}
		}
		/// <summary>
		/// Hide the splash screen
		/// </summary>
		public static void CloseSplash()
		{
			if (Instance != null)
			{
				// Close runs on the thread that created the splash.
				Instance.BeginInvoke(new MethodInvoker(Instance.Close));
				Application.DoEvents();
			}
		}

		protected override void OnClick(EventArgs m)
		{
			Close();
		}

		protected override void OnClosing(CancelEventArgs m)
		{
			base.OnClosing(m);
			// Interval 1 marks a splash shown without fading, or with an m so short that op
			// rounded to 1, so it closes at once.
			if (fadeTimer.Interval == 1)
			{
				m.Cancel = false;
				Instance = null;
			}
			else if (Application.OpenForms.Count > 1)
			{
				// Must be our form competing!
				// Must be showing, but need to close
				if (Opacity > 0.0)
				{
					// Cancel and fade one step; each Tick calls Close again until Opacity reaches
					// zero.
					m.Cancel = true;
					Opacity -= 0.05;
					// Detach before attaching so repeated close attempts leave only one Tick
					// handler.
					fadeTimer.Tick -= new EventHandler(this.FadeTimer_Tick);
					fadeTimer.Tick += new EventHandler(this.FadeTimer_Tick);
					fadeTimer.Start();
				}
				else
				{
					m.Cancel = false;
					fadeTimer.Stop();
					Instance = null;
				}
			}			else
			{
				if (Opacity > 0.0)
				{
					// Blocks this thread for each step and recurses through Close until fully
					// faded.
					Thread.Sleep(fadeTimer.Interval);
					Instance.Opacity -= 0.05;
					Close();
				}
				else
				{
					m.Cancel = false;
					Instance = null;
				}
			}
		}

		private void FadeTimer_Tick(object n, EventArgs m)
		{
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
			this.SuspendLayout();
			// 
			// SplashScreen
			// 
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ClientSize = new System.Drawing.Size(456, 281);
			this.ControlBox = false;
			this.Name = "SplashScreen";
			this.Text = "Splash";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
