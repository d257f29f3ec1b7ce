using System;
using System.Windows.Forms;
using System.Drawing;

namespace StatusCodes
{
    public class StatusForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelTimeLapseTiming;
        private System.Windows.Forms.Label labelProjectInfo;
        private System.Windows.Forms.Label labelMessage;
        private Panel panelCountDown;
        private bool canClose = true;

        delegate void StatusTextCallback(string n);
        delegate void ElapsedCallback(System.TimeSpan n);
        delegate void ProgressCallback(int p);
        delegate void SeverityCallback(string n, OperationStatus e);
        delegate void VoidCallback();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private TimeSpan timeRemaining;

        #region public members

        public StatusForm()
        {
            timeRemaining = new TimeSpan(0);

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            labelStatus.Parent = this;
            TopMost = true;
            labelStatus.ForeColor = System.Drawing.Color.Green;

            this.Text = TimelapseStatus.WindowTitle;
            this.BackColor = System.Drawing.Color.LightYellow;

            progressBar1.Show();
        }

        public void DisplayAndRun()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new VoidCallback(DisplayAndRun));
            }
            else
            {
                Show(Parent);
                canClose = false;
                // on Mono the window's own message loop serves it (a second loop on another thread deadlocks with the first)
                if (Environment.OSVersion.Platform != PlatformID.Unix)
                    Application.Run(this);
            }
        }

        public void CloseWindow()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new VoidCallback(CloseWindow));
            }
            else
            {
                canClose = true;
                Close();
            }
        }

        public void SetProjectName(string n)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new StatusTextCallback(SetProjectName), new object[] { n });
            }
            else this.labelStatus.Parent.Text = "Project: " + n;
        }
        
        public void SetStatusText(string n)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new StatusTextCallback(SetStatusText), new object[] { n });
            }
            else
            {
                this.labelStatus.ForeColor = System.Drawing.Color.Green;
                this.labelStatus.Text = n;
            }
        }

        public void SetStatusTextWithSeverity(string n, OperationStatus e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new SeverityCallback(SetStatusTextWithSeverity), new object[] { n, e });
            }
            else
            {
                switch (e)
                {
                    case OperationStatus.Error: labelStatus.ForeColor = System.Drawing.Color.Red; break;

                    case OperationStatus.Warning: labelStatus.ForeColor = System.Drawing.Color.Yellow; break;

                    case OperationStatus.Success: labelStatus.ForeColor = System.Drawing.Color.Green; break; 
                }

                labelStatus.Text = n;
            }
        }

        public void SetMessageText(string n)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new StatusTextCallback(SetMessageText), new object[] { n });
            }
            else
            {
                labelMessage.ForeColor = System.Drawing.Color.Green;
                labelMessage.Text = n;
            }
        }

        public void SetMessageTextWithSeverity(string n, OperationStatus e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new SeverityCallback(SetMessageTextWithSeverity), new object[] { n, e });
            }
            else
            {
                switch (e)
                {
                    case OperationStatus.Error: labelMessage.ForeColor = System.Drawing.Color.Red; break;

                    case OperationStatus.Warning: labelMessage.ForeColor = System.Drawing.Color.Yellow; break;

                    case OperationStatus.Success: labelMessage.ForeColor = System.Drawing.Color.Green; break;
                }

                labelMessage.Text = n;
            }
        }

        public void SetTimingLabelText(string n)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new StatusTextCallback(SetTimingLabelText), new object[] { n });
            }
            else labelTimeLapseTiming.Text = n;
        }

        private void panelCountDown_Paint(object n, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            string display;
            int days = timeRemaining.Days;
            int hours = timeRemaining.Hours;
            int minutes = timeRemaining.Minutes;
            int seconds = timeRemaining.Seconds;
            int msec = timeRemaining.Milliseconds / 10;

            if (timeRemaining.Ticks < 0) display =  "0:00";
            else if (days <= 0 && hours <= 0 && minutes <= 0) display = string.Format("{0}", seconds);
            else if (days <= 0 && hours <= 0 ) display = string.Format("{0}:{1:00}", minutes, seconds);
            else if (days <= 0) display = string.Format("{0}:{1:00}:{2:00}", hours, minutes, seconds);
            else display = string.Format("{0} days & {1}:{2:00}:{3:00} sec", days, hours, minutes, seconds);

            float size = 512;
            Font f;
            SizeF measure;
            bool MakeSmaller = false;
            do
            {
                size -= size * 0.05f;
                f = new Font("Tahoma", size);
                measure = g.MeasureString(display, f);
                MakeSmaller = size > 10 && ( measure.Width > panelCountDown.Width || measure.Height > panelCountDown.Height);
            }
            while (MakeSmaller);
                
            PointF pt = new PointF(0.0f, 0.0f);

            Color color = Color.White;
            if (timeRemaining.TotalSeconds <= 6.0) color = Color.Red;
            else if (timeRemaining.TotalSeconds <= 11.0) color = Color.Yellow;

            g.DrawString(display, f, new SolidBrush(color), pt);
            return;
        }

        public void SetElapsedTime(TimeSpan n)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ElapsedCallback(SetElapsedTime), new object[] { n });
            }
            else
            {
                timeRemaining = n;
                panelCountDown.Invalidate();
            }
        }

        public void SetProjectInfo(string n)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new StatusTextCallback(SetProjectInfo), new object[] { n });
            }
            else this.labelProjectInfo.Text = n;
        }


        public void SetProgress(int p)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ProgressCallback(SetProgress), new object[] { p });
            }
            else 
            {
                try { progressBar1.Value = p; }
                catch { };             
            }
        }

        private void StatusForm_FormClosing(object n, FormClosingEventArgs e)
        {
            if (!canClose) e.Cancel = true;
        }

        //---------------------------------------
        #endregion

#region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusForm));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelTimeLapseTiming = new System.Windows.Forms.Label();
            this.labelProjectInfo = new System.Windows.Forms.Label();
            this.labelMessage = new System.Windows.Forms.Label();
            this.panelCountDown = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 159);
            this.progressBar1.MarqueeAnimationSpeed = 10;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(235, 12);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 0;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.ForeColor = System.Drawing.Color.Green;
            this.labelStatus.Location = new System.Drawing.Point(-3, -1);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(42, 14);
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = "Status";
            // 
            // labelTimeLapseTiming
            // 
            this.labelTimeLapseTiming.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTimeLapseTiming.AutoSize = true;
            this.labelTimeLapseTiming.Location = new System.Drawing.Point(-3, 143);
            this.labelTimeLapseTiming.Name = "labelTimeLapseTiming";
            this.labelTimeLapseTiming.Size = new System.Drawing.Size(86, 13);
            this.labelTimeLapseTiming.TabIndex = 2;
            this.labelTimeLapseTiming.Text = "TimelapseTiming";
            // 
            // labelProjectInfo
            // 
            this.labelProjectInfo.AutoSize = true;
            this.labelProjectInfo.Location = new System.Drawing.Point(-3, 27);
            this.labelProjectInfo.Name = "labelProjectInfo";
            this.labelProjectInfo.Size = new System.Drawing.Size(58, 13);
            this.labelProjectInfo.TabIndex = 3;
            this.labelProjectInfo.Text = "ProjectInfo";
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.ForeColor = System.Drawing.Color.Green;
            this.labelMessage.Location = new System.Drawing.Point(-3, 13);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(53, 14);
            this.labelMessage.TabIndex = 4;
            this.labelMessage.Text = "Message";
            // 
            // panelCountDown
            // 
            this.panelCountDown.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCountDown.BackColor = System.Drawing.Color.Black;
            this.panelCountDown.Location = new System.Drawing.Point(0, 94);
            this.panelCountDown.Name = "panelCountDown";
            this.panelCountDown.Size = new System.Drawing.Size(235, 46);
            this.panelCountDown.TabIndex = 5;
            this.panelCountDown.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCountDown_Paint);
            // 
            // SplashScreenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(235, 171);
            this.ControlBox = false;
            this.Controls.Add(this.panelCountDown);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelProjectInfo);
            this.Controls.Add(this.labelTimeLapseTiming);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SplashScreenForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Project Status";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StatusForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
