/*
 * Displays and edits a project's dolly settings (step count limit, step distance and travel limit)
 * next to the program's start and end times and step totals. Setting Project or Settings, calling
 * Recalculate, and the button and spinner handlers all end in RefreshDollyStatus. That method
 * clamps the stored settings into the spinners' ranges, writes the clamped values back and
 * rebuilds the labels. The edit handlers keep step count limit times step distance within the
 * travel limit, beeping when they must shrink a value. Until Recalculate runs, stepCount stays at
 * 1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Media;

namespace TordeVex {

	public class MX2DollySettingsPanel : UserControl {

		Project project;
		GBOptions.Options options;

		/// <summary>
		/// Step total chosen by the last Recalculate, either the 24p or the 30p figure; the
		/// set-limit button copies it into StepCountLimit.
		/// </summary>
		long stepCount;

		/// <summary>
		/// Raised while RefreshDollyStatus assigns spinner values so the ValueChanged handlers
		/// ignore those programmatic changes; being static, it is shared by every instance of the
		/// panel.
		/// </summary>
		static bool refreshing = false;

		MX2DollySettings mx2DollySettings;

		System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public GBOptions.Options Opts
		{
			get { return options; }
			set { options = value; }
		}

		public Project Project
		{
			get { return project; }
			// Takes the project's own dolly settings, or clears them for a null project, then
			// redraws so the labels match the new project.
			set {
				project = value;
				if( project == null)
					mx2DollySettings = null; 
				else {
					mx2DollySettings = project.Mx2DollySettings;
				}
				RefreshDollyStatus();
			}
		}

		public MX2DollySettings Settings
		{
			get { return mx2DollySettings; }
			set { 
				mx2DollySettings = value;
				RefreshDollyStatus(); 
			}
		}
		GroupBox groupBox2;
		Label labelTotalStepsDone;
		Label labelTotalSteps;
		Label labelDuration;
		Label labelStop;
		Label labelStart;
		Label labelStepCount;
		NumericUpDown numericUpDownStepCountLimit;
		Button buttonResetCount;
		Label labelCountAtLimit;
		Label label2;
		Label labelTravelLimitUnits;
		Label label1;
		NumericUpDown numericUpDownTravelLimit;
		Label labelStepDistanceUnits;
		Label label4;
		NumericUpDown numericUpDownStepDistance;
		Label statusStepCount;
		Label labelTotalDistance;
		Button buttonSetStepCountLimit;
		Button buttonStepDolly;

		public MX2DollySettingsPanel()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			stepCount = 1;
			RefreshDollyStatus();
		}

		/// <summary>
		/// Limits v to the control's Minimum..Maximum, since a NumericUpDown throws on an
		/// out-of-range Value; for a range of 1..50, 80 becomes 50 and 0 becomes 1.
		/// </summary>
		private decimal Clamp(NumericUpDown nudControl, decimal v )
		{
			return Math.Max( Math.Min( v, nudControl.Maximum ), nudControl.Minimum );
		}

		public void RefreshDollyStatus()
		{
			refreshing = true;

			// All three of project, settings and options are needed; if any is null, only the
			// zeroed counters are shown and the spinners keep their current values.
			if(project != null && mx2DollySettings != null && options != null )
			{
				statusStepCount.Text = string.Format("Steps completed: {0}", project.Program.CompletedStepCount );
				labelStepCount.Text = string.Format("Step count: {0}", options.dollyOpts.StepCount );

				numericUpDownStepCountLimit.Value = Clamp( numericUpDownStepCountLimit, (decimal)mx2DollySettings.StepCountLimit );
				mx2DollySettings.StepCountLimit = (int)numericUpDownStepCountLimit.Value;

				labelCountAtLimit.Visible = (options.dollyOpts.StepCount >= project.Mx2DollySettings.StepCountLimit);

				// The range is set from the dolly options before the value is clamped, so narrower
				// option limits also cut the stored step distance on this refresh.
				numericUpDownStepDistance.Maximum = (decimal)options.dollyOpts.MaximumStep;
				numericUpDownStepDistance.Minimum = (decimal)options.dollyOpts.MinimumStep;
				numericUpDownStepDistance.Value = Clamp( numericUpDownStepDistance, (decimal)mx2DollySettings.StepDistance);
				mx2DollySettings.StepDistance = (double)numericUpDownStepDistance.Value;

				if( options.dollyOpts.MetricUnits ) labelStepDistanceUnits.Text = "centimeters";
				else labelStepDistanceUnits.Text = "inches";

				numericUpDownTravelLimit.Maximum = (decimal)options.dollyOpts.MaximumTravel;
				numericUpDownTravelLimit.Value = Clamp( numericUpDownTravelLimit, (decimal)mx2DollySettings.TravelLimit);
				mx2DollySettings.TravelLimit = (double)numericUpDownTravelLimit.Value;

				if( options.dollyOpts.MetricUnits ) labelTravelLimitUnits.Text = "centimeters";
				else labelTravelLimitUnits.Text = "inches";

				double totalDistance = options.dollyOpts.StepCount * (double)numericUpDownStepDistance.Value;
				// Remaining distance is (limit minus steps taken) times step distance; a limit of
				// 400, 150 steps done and 0.5 per step give 125.
				double distanceRemaining = (project.Mx2DollySettings.StepCountLimit - options.dollyOpts.StepCount) * (double)numericUpDownStepDistance.Value;

				if( options.dollyOpts.MetricUnits )
					labelTotalDistance.Text = string.Format("Total travel = {0:n2} cm, {1:n2} done, {2:n2} to go", TotalDistance(), totalDistance, distanceRemaining);
				else 
					labelTotalDistance.Text = string.Format("Total travel = {0:n2} inches, {1:n2} done, {2:n2} to go", TotalDistance(), totalDistance, distanceRemaining);
			}
			else
			{
				statusStepCount.Text = string.Format( "Steps completed: 0" );
				labelStepCount.Text = string.Format( "Step count: 0" );
				labelCountAtLimit.Visible = false;
			}
			refreshing = false;
		}

		public void Recalculate( Project proj, GBOptions.Options opts, TalmeVio.CameraShutter.AutoRamp ramp ) {

			DateTime start = Project.Program.NextStartTime( opts.camLocationOpts.CurrentLocation, proj.timelapseTimer.GetInterval() );
			labelStart.Text = string.Format("Start: {0}", start.ToString("T"));

			DateTime stop = Project.Program.NextEndTime( start, opts.camLocationOpts.CurrentLocation, proj.timelapseTimer.GetInterval() );
			labelStop.Text = string.Format(" End: {0}", stop.ToString("T"));

			long steps30, steps24;
			string summary30, summary24;
			proj.CalculateSteps( opts, proj.Program, proj.Ramper, out steps30, out summary30, out steps24, out summary24 );

			// The runtime flag picks which summary is shown and stored; each step counts as one
			// frame, so 720 steps read 24.00 sec at 30fps and 30.00 sec at 24fps.
			if( global::AutoRamp.RuntimeFlags.nextIs24p )
			{
				labelTotalSteps.Text = string.Format("Total steps: {0}", summary24);
				labelDuration.Text = string.Format("Duration: {0:n2} sec @30fps, {1:n2} sec @24fps", (double)steps24 / 30.0, (double)steps24 / 24.0 );
				stepCount = steps24;
			}
			else
			{
				labelTotalSteps.Text = string.Format("Total steps: {0}", summary30);
				labelDuration.Text = string.Format("Duration: {0:n2} sec @30fps, {1:n2} sec @24fps", (double)steps30 / 30.0, (double)steps30 / 24.0 );
				stepCount = steps30;
			}
			RefreshDollyStatus();
		}

		/// <summary>
		/// Distance of the whole run: StepCountLimit times StepDistance, e.g. 400 steps of 0.5 give
		/// 200.
		/// </summary>
		private double TotalDistance()
		{
			double cnt = mx2DollySettings.StepCountLimit;
			double dist = mx2DollySettings.StepDistance;

			return dist * cnt;
		}

		private void panel1_MouseEnter(object sender, System.EventArgs e)
		{
		
		}

		private void numericUpDownStepCountLimit_ValueChanged(object sender, EventArgs e)
		{
			if( !refreshing )
			{
				// The new limit is stored first; if the run then exceeds the travel limit, the
				// limit drops one step at a time until it fits, e.g. 500 steps of 0.5 against 200
				// end at 400.
				mx2DollySettings.StepCountLimit = (int)numericUpDownStepCountLimit.Value;
				if( TotalDistance() > mx2DollySettings.TravelLimit) SystemSounds.Beep.Play();
				while( TotalDistance() > mx2DollySettings.TravelLimit )
					mx2DollySettings.StepCountLimit--;

				project.changed = true;
				RefreshDollyStatus();
			}
		}

		private void buttonResetCount_Click(object sender, EventArgs e)
		{
			// Zeroing the counter also hides the at-limit warning on the refresh that follows.
			options.dollyOpts.StepCount = 0;
			RefreshDollyStatus();
		}

		private void numericUpDownStepDistance_ValueChanged(object sender, EventArgs e)
		{
			if( !refreshing )
			{
				mx2DollySettings.StepDistance = (double)numericUpDownStepDistance.Value;
				if( TotalDistance() > mx2DollySettings.TravelLimit) SystemSounds.Beep.Play();
				// Step distance is lowered first, in 0.01 steps and not below the spinner minimum,
				// and only then the count: with 300 steps, a travel limit of 200 and a new
				// distance of 1.0, the distance ends near 0.66 and the count stays 300.
				while( TotalDistance() > mx2DollySettings.TravelLimit && mx2DollySettings.StepDistance - 0.01 >= (double)numericUpDownStepDistance.Minimum )
					mx2DollySettings.StepDistance -= 0.01;
				while( TotalDistance() > mx2DollySettings.TravelLimit )
					mx2DollySettings.StepCountLimit--;

				project.changed = true;
				RefreshDollyStatus();
			}
		}

		private void numericUpDownTravelLimit_ValueChanged(object sender, EventArgs e)
		{
			if( !refreshing )
			{
				mx2DollySettings.TravelLimit = (double)numericUpDownTravelLimit.Value;
				if( TotalDistance() > mx2DollySettings.TravelLimit) SystemSounds.Beep.Play();
				// A smaller travel limit is met only by cutting the step count limit; the step
				// distance is left unchanged.
				while( TotalDistance() > mx2DollySettings.TravelLimit )
					mx2DollySettings.StepCountLimit--;

				project.changed = true;
				RefreshDollyStatus();
			}
		}

		private void buttonSetStepCountLimit_Click(object sender, EventArgs e)
		{
			// Copies the step total from the last Recalculate into the limit, then trims it to the
			// travel limit as the spinner handlers do.
			mx2DollySettings.StepCountLimit = (int)stepCount;
			if( TotalDistance() > mx2DollySettings.TravelLimit) SystemSounds.Beep.Play();
			while( TotalDistance() > mx2DollySettings.TravelLimit )
				mx2DollySettings.StepCountLimit--;

			project.changed = true;
			RefreshDollyStatus();
		}

		private void buttonStepDolly_Click(object sender, EventArgs e)
		{
			// Text returned by Pulse is shown when not null; the refresh afterwards picks up any
			// change in the step count.
			string message = options.dollyOpts.Pulse();
			if (message != null)
				MessageBox.Show(message, "MX2 Dolly");
			RefreshDollyStatus();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonStepDolly = new System.Windows.Forms.Button();
            this.labelTotalDistance = new System.Windows.Forms.Label();
            this.labelStepDistanceUnits = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownStepDistance = new System.Windows.Forms.NumericUpDown();
            this.labelTravelLimitUnits = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownTravelLimit = new System.Windows.Forms.NumericUpDown();
            this.labelCountAtLimit = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonResetCount = new System.Windows.Forms.Button();
            this.numericUpDownStepCountLimit = new System.Windows.Forms.NumericUpDown();
            this.labelStepCount = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonSetStepCountLimit = new System.Windows.Forms.Button();
            this.statusStepCount = new System.Windows.Forms.Label();
            this.labelDuration = new System.Windows.Forms.Label();
            this.labelTotalSteps = new System.Windows.Forms.Label();
            this.labelStop = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTravelLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepCountLimit)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(291, 270);
            this.panel1.TabIndex = 0;
            this.panel1.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonStepDolly);
            this.groupBox2.Controls.Add(this.labelTotalDistance);
            this.groupBox2.Controls.Add(this.labelStepDistanceUnits);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.numericUpDownStepDistance);
            this.groupBox2.Controls.Add(this.labelTravelLimitUnits);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.numericUpDownTravelLimit);
            this.groupBox2.Controls.Add(this.labelCountAtLimit);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.buttonResetCount);
            this.groupBox2.Controls.Add(this.numericUpDownStepCountLimit);
            this.groupBox2.Controls.Add(this.labelStepCount);
            this.groupBox2.Location = new System.Drawing.Point(4, 100);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(280, 136);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Dolly";
            // 
            // buttonStepDolly
            // 
            this.buttonStepDolly.Location = new System.Drawing.Point(221, 102);
            this.buttonStepDolly.Name = "buttonStepDolly";
            this.buttonStepDolly.Size = new System.Drawing.Size(53, 23);
            this.buttonStepDolly.TabIndex = 12;
            this.buttonStepDolly.Text = "Step";
            this.buttonStepDolly.UseVisualStyleBackColor = true;
            this.buttonStepDolly.Click += new System.EventHandler(this.buttonStepDolly_Click);
            // 
            // labelTotalDistance
            // 
            this.labelTotalDistance.AutoSize = true;
            this.labelTotalDistance.Location = new System.Drawing.Point(6, 85);
            this.labelTotalDistance.Name = "labelTotalDistance";
            this.labelTotalDistance.Size = new System.Drawing.Size(60, 13);
            this.labelTotalDistance.TabIndex = 11;
            this.labelTotalDistance.Text = "Total travel";
            // 
            // labelStepDistanceUnits
            // 
            this.labelStepDistanceUnits.AutoSize = true;
            this.labelStepDistanceUnits.Location = new System.Drawing.Point(146, 63);
            this.labelStepDistanceUnits.Name = "labelStepDistanceUnits";
            this.labelStepDistanceUnits.Size = new System.Drawing.Size(38, 13);
            this.labelStepDistanceUnits.TabIndex = 10;
            this.labelStepDistanceUnits.Text = "inches";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Step distance";
            // 
            // numericUpDownStepDistance
            // 
            this.numericUpDownStepDistance.DecimalPlaces = 2;
            this.numericUpDownStepDistance.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownStepDistance.Location = new System.Drawing.Point(84, 61);
            this.numericUpDownStepDistance.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.numericUpDownStepDistance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownStepDistance.Name = "numericUpDownStepDistance";
            this.numericUpDownStepDistance.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownStepDistance.TabIndex = 8;
            this.numericUpDownStepDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownStepDistance.Value = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.numericUpDownStepDistance.ValueChanged += new System.EventHandler(this.numericUpDownStepDistance_ValueChanged);
            // 
            // labelTravelLimitUnits
            // 
            this.labelTravelLimitUnits.AutoSize = true;
            this.labelTravelLimitUnits.Location = new System.Drawing.Point(146, 107);
            this.labelTravelLimitUnits.Name = "labelTravelLimitUnits";
            this.labelTravelLimitUnits.Size = new System.Drawing.Size(38, 13);
            this.labelTravelLimitUnits.TabIndex = 7;
            this.labelTravelLimitUnits.Text = "inches";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Travel limit";
            // 
            // numericUpDownTravelLimit
            // 
            this.numericUpDownTravelLimit.DecimalPlaces = 2;
            this.numericUpDownTravelLimit.Location = new System.Drawing.Point(78, 105);
            this.numericUpDownTravelLimit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownTravelLimit.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownTravelLimit.Name = "numericUpDownTravelLimit";
            this.numericUpDownTravelLimit.Size = new System.Drawing.Size(62, 20);
            this.numericUpDownTravelLimit.TabIndex = 5;
            this.numericUpDownTravelLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownTravelLimit.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownTravelLimit.ValueChanged += new System.EventHandler(this.numericUpDownTravelLimit_ValueChanged);
            // 
            // labelCountAtLimit
            // 
            this.labelCountAtLimit.AutoSize = true;
            this.labelCountAtLimit.ForeColor = System.Drawing.Color.Red;
            this.labelCountAtLimit.Location = new System.Drawing.Point(146, 38);
            this.labelCountAtLimit.Name = "labelCountAtLimit";
            this.labelCountAtLimit.Size = new System.Drawing.Size(93, 13);
            this.labelCountAtLimit.TabIndex = 4;
            this.labelCountAtLimit.Text = "Dolly steps at limit!";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Step count limit";
            // 
            // buttonResetCount
            // 
            this.buttonResetCount.Location = new System.Drawing.Point(157, 12);
            this.buttonResetCount.Name = "buttonResetCount";
            this.buttonResetCount.Size = new System.Drawing.Size(117, 23);
            this.buttonResetCount.TabIndex = 2;
            this.buttonResetCount.Text = "Reset Count to Zero";
            this.buttonResetCount.UseVisualStyleBackColor = true;
            this.buttonResetCount.Click += new System.EventHandler(this.buttonResetCount_Click);
            // 
            // numericUpDownStepCountLimit
            // 
            this.numericUpDownStepCountLimit.Location = new System.Drawing.Point(91, 36);
            this.numericUpDownStepCountLimit.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownStepCountLimit.Name = "numericUpDownStepCountLimit";
            this.numericUpDownStepCountLimit.Size = new System.Drawing.Size(49, 20);
            this.numericUpDownStepCountLimit.TabIndex = 1;
            this.numericUpDownStepCountLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownStepCountLimit.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownStepCountLimit.ValueChanged += new System.EventHandler(this.numericUpDownStepCountLimit_ValueChanged);
            // 
            // labelStepCount
            // 
            this.labelStepCount.AutoSize = true;
            this.labelStepCount.Location = new System.Drawing.Point(6, 17);
            this.labelStepCount.Name = "labelStepCount";
            this.labelStepCount.Size = new System.Drawing.Size(64, 13);
            this.labelStepCount.TabIndex = 0;
            this.labelStepCount.Text = "Steps count";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.buttonSetStepCountLimit);
            this.groupBox1.Controls.Add(this.statusStepCount);
            this.groupBox1.Controls.Add(this.labelDuration);
            this.groupBox1.Controls.Add(this.labelTotalSteps);
            this.groupBox1.Controls.Add(this.labelStop);
            this.groupBox1.Controls.Add(this.labelStart);
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(280, 90);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Program";
            // 
            // buttonSetStepCountLimit
            // 
            this.buttonSetStepCountLimit.Location = new System.Drawing.Point(166, 11);
            this.buttonSetStepCountLimit.Name = "buttonSetStepCountLimit";
            this.buttonSetStepCountLimit.Size = new System.Drawing.Size(108, 23);
            this.buttonSetStepCountLimit.TabIndex = 12;
            this.buttonSetStepCountLimit.Text = "Set step count limit";
            this.buttonSetStepCountLimit.UseVisualStyleBackColor = true;
            this.buttonSetStepCountLimit.Click += new System.EventHandler(this.buttonSetStepCountLimit_Click);
            // 
            // statusStepCount
            // 
            this.statusStepCount.AutoSize = true;
            this.statusStepCount.Location = new System.Drawing.Point(6, 68);
            this.statusStepCount.Name = "labelStep";
            this.statusStepCount.Size = new System.Drawing.Size(29, 13);
            this.statusStepCount.TabIndex = 4;
            this.statusStepCount.Text = "Step";
            // 
            // labelDuration
            // 
            this.labelDuration.AutoSize = true;
            this.labelDuration.Location = new System.Drawing.Point(6, 55);
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Size = new System.Drawing.Size(47, 13);
            this.labelDuration.TabIndex = 3;
            this.labelDuration.Text = "Duration";
            // 
            // labelTotalSteps
            // 
            this.labelTotalSteps.AutoSize = true;
            this.labelTotalSteps.Location = new System.Drawing.Point(6, 42);
            this.labelTotalSteps.Name = "labelSteps";
            this.labelTotalSteps.Size = new System.Drawing.Size(59, 13);
            this.labelTotalSteps.TabIndex = 2;
            this.labelTotalSteps.Text = "Total steps";
            // 
            // labelStop
            // 
            this.labelStop.AutoSize = true;
            this.labelStop.Location = new System.Drawing.Point(6, 29);
            this.labelStop.Name = "labelEnd";
            this.labelStop.Size = new System.Drawing.Size(29, 13);
            this.labelStop.TabIndex = 1;
            this.labelStop.Text = "Stop";
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(6, 16);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(29, 13);
            this.labelStart.TabIndex = 0;
            this.labelStart.Text = "Start";
            // 
            // MX2DollySettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Name = "MX2DollySettingsPanel";
            this.Size = new System.Drawing.Size(436, 307);
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTravelLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepCountLimit)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
