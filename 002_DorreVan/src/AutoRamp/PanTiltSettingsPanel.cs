/*
 * Provides a Windows Forms panel that drives a pan/tilt head. It offers manual pan and tilt
 * through sliders and number boxes, and a start/end plan with a step count, ease steps and a timed
 * preview. It also has connection and calibration buttons, plus f-stop buttons that move the slide
 * axis. Device state comes from options.panTiltOpts and plan state from project.PanTiltSettings;
 * UpdateControls copies both into the controls, and UpdatePositionControls copies the current
 * position. The updating flag marks programmatic changes so that ValueChanged handlers do not echo
 * values back to the device or the project.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using App.PanTiltUi;

namespace AutoRamp
{
	public class PanTiltSettingsPanel : UserControl
	{
		private GBOptions.Options options;
		private TordeVex.Project project;
		private bool panTiltOn;
		private bool usingContinuousShutter;
		/// <summary>
		/// Used to marshal device events onto the window's thread and dereferenced by
		/// UpdateControls once both Opts and Project are non-null, so it must be assigned before
		/// the second of those two is set.
		/// </summary>
		public new Form ParentForm;
		/// <summary>
		/// Holds the pan and tilt speed captured by SaveSpeed before a synced preview changes it;
		/// RestoreSpeed writes it back and reapplies the setup.
		/// </summary>
		private TalmeVio.Position savedSpeed;
		private Panel panel1;
		private Label label4;
		private Label label3;
		private Button buttonSwapStartEnd;
		private Button buttonGoToEnd;
		private NumericUpDown numericUpDownEndTilt;
		private NumericUpDown numericUpDownEndPan;
		private Label label2;
		private Button buttonGoToStart;
		private NumericUpDown numericUpDownStartTilt;
		private NumericUpDown numericUpDownStartPan;
		private Label label1;
		private NumericUpDown numericUpDownTilt;
		private NumericUpDown numericUpDownPan;
		private Button buttonSetEnd;
		private Button buttonSetStart;
		private TrackBar trackBarPan;
		private Button buttonCalibrate;
		private Button buttonOpen;
		private GroupBox groupBoxRamp;
		private GroupBox groupBoxAdjust;
		private Button buttonStop;
		private TrackBar trackBarTilt;
		private Label labelPanTiltStatus;
		private CheckBox checkBoxEaseInOut;
		private Label label7;
		private NumericUpDown numericUpDownPreviewFPS;
		private Label label6;
		private NumericUpDown numericUpDownEaseInOutSteps;
		private Label labelStepCount;
		private NumericUpDown numericUpDownStepCount;
		private System.Windows.Forms.Timer timerPreview;
		private Button buttonClose;
		private ToolTip toolTip1;
		private Button buttonPreview;
		private Label labelPreviewDuration;
		private Button buttonResetStepCount;
		private Label labelTiltCommanded;
		private Label labelPanCommanded;
		private Button buttonHome;
		private Button buttonTest;
		private Button buttonMinusOneStop;
		private Button buttonPlusOneStop;
		private Button buttonfmin;
		private Button buttonfmax;
		private Label labelFStop;

		/// <summary>
		/// Changing this switches the panel between the normal step-based plan and the synced
		/// continuous mode, where the step count is shown as seconds.
		/// </summary>
		public bool UsingContinuousShutter
		{
			get { return usingContinuousShutter; }
			set 
			{
				usingContinuousShutter = value;
				UpdateControls();
			}
		}
		public bool PanTiltOn
		{
			get { return panTiltOn; }
			// Writes straight into project.PanTiltSettings.Active, so Project must already be set.
			set
			{
				panTiltOn = value;
				project.PanTiltSettings.Active = panTiltOn;
				UpdateControls();
			}
		}
		public TordeVex.Project Project
		{
			get { return project; }
			set
			{
				project = value;
				UpdateControls();
			}
		}
		public GBOptions.Options Opts
		{
			get { return options; }
			// Subscribes the panel to the device's position, limit and port events; every event
			// except position changes leads to a full control refresh through HandleLimitsChanged.
			set 
			{
				options = value;
				if (options != null) 
				{
					options.panTiltOpts.OnPositionChanged += new GBOptions.PanTiltOptions.SimpleEventHandler(HandlePositionChanged);
					options.panTiltOpts.OnLimitsChanged += new GBOptions.PanTiltOptions.SimpleEventHandler(HandleLimitsChanged);
					// raised on the port's reading thread, like the limits: the controls update on the window's thread
					options.panTiltOpts.OnQueryAllCompleted += new GBOptions.PanTiltOptions.SimpleEventHandler(HandleLimitsChanged);
					options.panTiltOpts.OnPortOpened += new GBOptions.PanTiltOptions.SimpleEventHandler(HandleLimitsChanged);
					options.panTiltOpts.OnPortClosed += new GBOptions.PanTiltOptions.SimpleEventHandler(HandleLimitsChanged);
				}
				UpdateControls();
			}
		}
		/// <summary>
		/// Starts true so that the UpdateControls call in the constructor runs as a programmatic
		/// update; while true, value-changed handlers leave the device and the project alone.
		/// </summary>
		private bool updating = true;
		/// <summary>
		/// Set while a slider drag is in progress so that the matching number box, which the slider
		/// updates, does not send its own absolute move.
		/// </summary>
		private bool panTrackBarChanged = false;
		private bool tiltTrackBarChanged = false;
		/// <summary>
		/// The slider position mapped back into device units, e.g. slider range -180..180 at 90
		/// with limits -90..90 gives 0.75 of the span, so 45.
		/// </summary>
		private double panTarget = 0;
		private double tiltTarget = 0;
		/// <summary>
		/// True between SaveSpeed and RestoreSpeed; every move-related handler checks it first so
		/// that a manual move never runs at the synced preview speed.
		/// </summary>
		private bool speedSaved = false;
		private IContainer components = null;

		public PanTiltSettingsPanel()
		{
			InitializeComponent();
			UpdateControls();
			updating = false;
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{
		}

		/// <summary>
		/// Refreshes every control from device and project state and does nothing to them until
		/// both options and project exist. The caller's updating value is saved and restored, so a
		/// nested call made inside another programmatic update does not clear the flag early.
		/// </summary>
		private void UpdateControls()
		{
			bool do_too_early_on_construction = updating;
			updating = true;

			if (options != null && project != null)
			{
				// Status checks run in priority order; only the first failing condition is shown,
				// and an empty text means ready.
				if (!options.panTiltOpts.IsConnected())
					labelPanTiltStatus.Text = "Not Open!";
				else if (!options.panTiltOpts.IsSupported)
					labelPanTiltStatus.Text = "Not Supported!";
				else if (!options.panTiltOpts.HasValidLimits())
					labelPanTiltStatus.Text = "Not Calibrated!";
				else if (Project.PanTiltSettings.Previewing)
					labelPanTiltStatus.Text = "Previewing...";
				else
					labelPanTiltStatus.Text = "";

				HandlePositionChanged();
				buttonOpen.Enabled = !options.panTiltOpts.IsConnected();
				buttonCalibrate.Enabled = options.panTiltOpts.IsConnected()
					&& options.panTiltOpts.IsSupported && !project.timelapseTimer.IsRunning() && !project.PanTiltSettings.Previewing && !project.PanTiltSettings.Active;
				// Manual positioning needs valid limits and is locked while the timelapse runs, a
				// preview plays or the plan is active.
				groupBoxAdjust.Enabled = options.panTiltOpts.IsSupported && options.panTiltOpts.HasValidLimits()
					&& !project.timelapseTimer.IsRunning() && !project.PanTiltSettings.Previewing && !project.PanTiltSettings.Active;
				groupBoxRamp.Enabled = options.panTiltOpts.IsSupported && options.panTiltOpts.HasValidLimits();

				buttonGoToStart.Enabled = options.panTiltOpts.IsSupported && !project.timelapseTimer.IsRunning() && !project.PanTiltSettings.Previewing && !project.PanTiltSettings.Active;
				buttonGoToEnd.Enabled = options.panTiltOpts.IsSupported && !project.timelapseTimer.IsRunning() && !project.PanTiltSettings.Previewing && !project.PanTiltSettings.Active;

				// Number box ranges follow the device limits, and each value is clamped into them
				// so that setting Value cannot throw when a saved position lies outside the
				// current limits.
				numericUpDownStartPan.Maximum = (decimal)options.panTiltOpts.Maximum.Pan;
				numericUpDownStartPan.Minimum = (decimal)options.panTiltOpts.Minimum.Pan;
				numericUpDownStartPan.Value = Clamp(numericUpDownStartPan, (decimal)Project.PanTiltSettings.StartPosition.Pan);

				numericUpDownStartTilt.Maximum = (decimal)options.panTiltOpts.Maximum.Tilt;
				numericUpDownStartTilt.Minimum = (decimal)options.panTiltOpts.Minimum.Tilt;
				numericUpDownStartTilt.Value = Clamp(numericUpDownStartTilt, (decimal)Project.PanTiltSettings.StartPosition.Tilt);

				numericUpDownEndPan.Maximum = (decimal)options.panTiltOpts.Maximum.Pan;
				numericUpDownEndPan.Minimum = (decimal)options.panTiltOpts.Minimum.Pan;
				numericUpDownEndPan.Value = Clamp(numericUpDownEndPan, (decimal)Project.PanTiltSettings.EndPosition.Pan);

				numericUpDownEndTilt.Maximum = (decimal)options.panTiltOpts.Maximum.Tilt;
				numericUpDownEndTilt.Minimum = (decimal)options.panTiltOpts.Minimum.Tilt;
				numericUpDownEndTilt.Value = Clamp(numericUpDownEndTilt, (decimal)Project.PanTiltSettings.EndPosition.Tilt);

				numericUpDownStepCount.Value = Clamp(numericUpDownStepCount, (decimal)Project.PanTiltSettings.StepCount);

				checkBoxEaseInOut.Checked = Project.PanTiltSettings.EaseInOut;
				numericUpDownEaseInOutSteps.Enabled = checkBoxEaseInOut.Checked;
				numericUpDownEaseInOutSteps.Value = Clamp(numericUpDownEaseInOutSteps, (decimal)Project.PanTiltSettings.EaseInOutSteps);

				buttonPreview.Enabled = options.panTiltOpts.IsSupported && options.panTiltOpts.HasValidLimits() 
					&& !project.timelapseTimer.IsRunning() && !project.PanTiltSettings.Active;
				buttonStop.Enabled = options.panTiltOpts.IsSupported && Project.PanTiltSettings.Previewing;
				labelPreviewDuration.Enabled = buttonPreview.Enabled;
				numericUpDownPreviewFPS.Enabled = buttonPreview.Enabled;
				numericUpDownPreviewFPS.Maximum = (decimal)Math.Min(30, GBOptions.PanTiltOptions.MaxPreviewFPS);
				numericUpDownPreviewFPS.Value = Clamp(numericUpDownPreviewFPS, (decimal)Project.PanTiltSettings.PreviewFPS);

				// The preview interval in milliseconds is derived from the frame rate, e.g. 4 fps
				// gives 250 ms; the duration label divides steps by fps, e.g. 100 steps at 4 fps
				// reads 25.0 sec.
				timerPreview.Interval = (int)(1000d / Project.PanTiltSettings.PreviewFPS);
				timerPreview.Enabled = Project.PanTiltSettings.Previewing;
				labelPreviewDuration.Text = string.Format("{0:n1} sec @",
					Project.PanTiltSettings.StepCount / Project.PanTiltSettings.PreviewFPS);

				// Runs after the enables above and overrides them: in synced continuous mode the
				// step count is read as seconds, so the step reset, fps and ease inputs are turned
				// off.
				if (options.featureOpts.SyncContinuousWithPanTilt && usingContinuousShutter)
				{
					buttonResetStepCount.Enabled = false;
					labelPreviewDuration.Text = string.Format("{0:n1} seconds", numericUpDownStepCount.Value.ToString());
					numericUpDownPreviewFPS.Enabled = false;
					checkBoxEaseInOut.Enabled = false;
					numericUpDownEaseInOutSteps.Enabled = false;
				}

				// The f-stop row is visible only when the device is connected, supported and doing
				// aperture control through the slide axis.
				if (options.panTiltOpts.IsConnected() && options.panTiltOpts.IsSupported && options.panTiltOpts.DoAvControl)
				{
					labelFStop.Visible = true;
					buttonfmax.Visible = true;
					buttonfmin.Visible = true;
					buttonMinusOneStop.Visible = true;
					buttonPlusOneStop.Visible = true;

					if (options.panTiltOpts.DoAvControl)
					{
						labelFStop.Enabled = true;
						buttonfmax.Enabled = true;
						buttonfmin.Enabled = true;
						buttonMinusOneStop.Enabled = true;
						buttonPlusOneStop.Enabled = true;
					}
					else
					{
						labelFStop.Enabled = false;
						buttonfmax.Enabled = false;
						buttonfmin.Enabled = false;
						buttonMinusOneStop.Enabled = false;
						buttonPlusOneStop.Enabled = false;
					}
				}
				else
				{
					labelFStop.Visible = false;
					buttonfmax.Visible = false;
					buttonfmin.Visible = false;
					buttonMinusOneStop.Visible = false;
					buttonPlusOneStop.Visible = false;
				}

				// The commanded position labels and the Test button stay hidden whatever the
				// device state.
				labelTiltCommanded.Visible = false;
				labelPanCommanded.Visible = false;
				buttonTest.Visible = false;
		
			}

			updating = do_too_early_on_construction;
		}

		/// <summary>
		/// Limits value to the control's range, e.g. range -90..90 with 120 gives 90 and with -120
		/// gives -90.
		/// </summary>
		private decimal Clamp(NumericUpDown control, decimal value)
		{
			return Math.Max(Math.Min(value, control.Maximum), control.Minimum);
		}

		private int Clamp(TrackBar control, int value)
		{
			return Math.Max(Math.Min(value, control.Maximum), control.Minimum);
		}

		/// <summary>
		/// Copies the current device position into the sliders and manual boxes under the updating
		/// flag, so that those writes do not come back as move commands. It does nothing until
		/// labelStepCount exists.
		/// </summary>
		private void UpdatePositionControls()
		{
			if (labelStepCount != null)
			{
				if (options.featureOpts.SyncContinuousWithPanTilt && usingContinuousShutter)
				{
					labelStepCount.Text = "Seconds";
				}
				else if (Project.PanTiltSettings.StepNext > 0)
					labelStepCount.Text = string.Format("Step({0})", Project.PanTiltSettings.StepNext);
				else
					labelStepCount.Text = "Steps ";

				bool do_not_send_updates_back_to_panTilt = updating;
				updating = true;
				labelPanCommanded.Text = string.Format("Pan {0:n3}", options.panTiltOpts.PositionCurrentCommanded.Pan);
				labelTiltCommanded.Text = string.Format("Tilt {0:n3}", options.panTiltOpts.PositionCurrentCommanded.Tilt);

				if (options.panTiltOpts.DoAvControl)
				{
					// The slide axis value is converted to an f-stop for display, and the lens
					// limits label the two end buttons.
					double u = options.panTiltOpts.PositionCurrentCommanded.Slide;
					double av = options.panTiltOpts.DegreesToFStop(u);
					labelFStop.Text = string.Format("f/{0:n2}", av);
					buttonfmax.Text = string.Format("f/{0:n1}", options.panTiltOpts.CurrentSetup.CineLens.MaxFStop);
					buttonfmin.Text = string.Format("f/{0:n1}", options.panTiltOpts.CurrentSetup.CineLens.MinFStop);
				}

				if (options.panTiltOpts.HasValidLimits())
				{
					trackBarPan.Minimum = (int)options.panTiltOpts.Minimum.Pan;
					trackBarPan.Maximum = (int)options.panTiltOpts.Maximum.Pan;
					trackBarTilt.Minimum = (int)options.panTiltOpts.Minimum.Tilt;
					trackBarTilt.Maximum = (int)options.panTiltOpts.Maximum.Tilt;
					numericUpDownPan.Maximum = (decimal)options.panTiltOpts.Maximum.Pan;
					numericUpDownPan.Minimum = (decimal)options.panTiltOpts.Minimum.Pan;
					numericUpDownTilt.Maximum = (decimal)options.panTiltOpts.Maximum.Tilt;
					numericUpDownTilt.Minimum = (decimal)options.panTiltOpts.Minimum.Tilt;

					// Maps the actual pan into slider units by its fraction of the limit span,
					// e.g. limits -180..180 and pan 90 give 0.75, so the slider becomes -180 + 270
					// = 90.
					double cnt = (options.panTiltOpts.PositionCurrentActual.Pan - options.panTiltOpts.Minimum.Pan) 
						/ (options.panTiltOpts.Maximum.Pan - options.panTiltOpts.Minimum.Pan);
					trackBarPan.Value = Clamp(trackBarPan, trackBarPan.Minimum + (int)(cnt * (trackBarPan.Maximum - trackBarPan.Minimum)));

					cnt = (options.panTiltOpts.PositionCurrentActual.Tilt - options.panTiltOpts.Minimum.Tilt) 
						/ (options.panTiltOpts.Maximum.Tilt - options.panTiltOpts.Minimum.Tilt);
					trackBarTilt.Value = Clamp(trackBarTilt, trackBarTilt.Minimum + (int)(cnt * (trackBarTilt.Maximum - trackBarTilt.Minimum)));

					numericUpDownPan.Value = Clamp(numericUpDownPan, (decimal)options.panTiltOpts.PositionCurrentActual.Pan);
					numericUpDownTilt.Value = Clamp(numericUpDownTilt, (decimal)options.panTiltOpts.PositionCurrentActual.Tilt);
				}

				updating = do_not_send_updates_back_to_panTilt;
			}
		}

		/// <summary>
		/// Position events may arrive off the window's thread; they are queued onto it with
		/// BeginInvoke, and nothing happens until the form's handle exists.
		/// </summary>
		private void HandlePositionChanged()
		{
			if (ParentForm.IsHandleCreated)
			{
				if (ParentForm.InvokeRequired)
					ParentForm.BeginInvoke(new GBOptions.PanTiltOptions.SimpleEventHandler(UpdatePositionControls));
				else
					UpdatePositionControls();
			}
		}

		private void RefreshControls()
		{
			UpdateControls();
		}

		private void HandleLimitsChanged()
		{
			if (ParentForm.IsHandleCreated)
			{
				if (ParentForm.InvokeRequired)
					ParentForm.BeginInvoke(new GBOptions.PanTiltOptions.SimpleEventHandler(RefreshControls));
				else
					RefreshControls();
			}
		}

		/// <summary>
		/// Captures the slider's current target at press time and clears updating so that the
		/// ValueChanged events of this drag act as user input.
		/// </summary>
		private void trackBarPan_MouseDown(object sender, MouseEventArgs e)
		{
			if (options.panTiltOpts.IsPortOpen()
				&& options.panTiltOpts.HasValidLimits())
			{
				if (speedSaved) RestoreSpeed();
				double cnt = (double)(trackBarPan.Value - trackBarPan.Minimum) / (double)(trackBarPan.Maximum - trackBarPan.Minimum);
				panTarget = options.panTiltOpts.Minimum.Pan + cnt * (options.panTiltOpts.Maximum.Pan - options.panTiltOpts.Minimum.Pan);
				panTrackBarChanged = true;
				updating = false;
			}
		}

		/// <summary>
		/// During a drag, the number box is kept in step, and devices other than the one flagged
		/// IsEmotimo get incremental moves as the slider changes.
		/// </summary>
		private void trackBarPan_ValueChanged(object sender, EventArgs e)
		{
			if (!updating 
				&& options.panTiltOpts.IsPortOpen()
				&& options.panTiltOpts.HasValidLimits())
			{
				if (speedSaved) RestoreSpeed();
				double cnt = (double)(trackBarPan.Value - trackBarPan.Minimum) / (double)(trackBarPan.Maximum - trackBarPan.Minimum);
				panTarget = options.panTiltOpts.Minimum.Pan + cnt * (options.panTiltOpts.Maximum.Pan - options.panTiltOpts.Minimum.Pan);
				panTrackBarChanged = true;
				numericUpDownPan.Value = (decimal)(panTarget);
				if (!options.panTiltOpts.IsEmotimo) options.panTiltOpts.SetPanIncrement(panTarget);
			}
		}

		/// <summary>
		/// On release after a drag, one absolute move goes to the final slider position. A press
		/// without a drag instead sends an empty command and refreshes. The drag flag is then
		/// cleared so that the number box can send moves again.
		/// </summary>
		private void trackBarPan_MouseUp(object sender, MouseEventArgs e)
		{
			if (panTrackBarChanged)
			{
				double cnt = (double)(trackBarPan.Value - trackBarPan.Minimum) / (double)(trackBarPan.Maximum - trackBarPan.Minimum);
				panTarget = options.panTiltOpts.Minimum.Pan + cnt * (options.panTiltOpts.Maximum.Pan - options.panTiltOpts.Minimum.Pan);
				options.panTiltOpts.SetPanPosition(panTarget);
			}
			else
			{
				options.panTiltOpts.SendEmptyCommand();
				UpdateControls();
			}
			panTrackBarChanged = false;
		}

		/// <summary>
		/// Typed pan values move the head only when the device is ready. Otherwise the box snaps
		/// back to the actual pan under the updating flag, so that the snap does not fire another
		/// move.
		/// </summary>
		private void numericUpDownPan_ValueChanged(object sender, EventArgs e)
		{
			if (!updating 
				&& options.panTiltOpts.IsPortOpen()
				&& options.panTiltOpts.HasValidLimits()
				&& !panTrackBarChanged)
			{
				if (speedSaved) RestoreSpeed();
				if (options.panTiltOpts.IsReadyForCommand())
				{
					double p_ = (double)numericUpDownPan.Value;
					options.panTiltOpts.SetPanPosition(p_);
				}
				else
				{
					bool do_not_retrigger = updating;
					updating = true;
					numericUpDownPan.Value = Clamp(numericUpDownPan, (decimal)options.panTiltOpts.PositionCurrentActual.Pan);
					updating = do_not_retrigger;
				}
			}
		}

		/// <summary>
		/// Same press handling as the pan slider, for the tilt axis.
		/// </summary>
		private void trackBarTilt_MouseDown(object sender, MouseEventArgs e)
		{
			if (options.panTiltOpts.IsPortOpen()
				&& options.panTiltOpts.HasValidLimits())
			{
				if (speedSaved) RestoreSpeed();

				double cnt = (double)(trackBarTilt.Value - trackBarTilt.Minimum) / (double)(trackBarTilt.Maximum - trackBarTilt.Minimum);
				tiltTarget = options.panTiltOpts.Minimum.Tilt + cnt * (options.panTiltOpts.Maximum.Tilt - options.panTiltOpts.Minimum.Tilt);
				tiltTrackBarChanged = true;
				updating = false;
			}
		}

		private void trackBarTilt_ValueChanged(object sender, EventArgs e)
		{
			if (!updating
				&& options.panTiltOpts.IsPortOpen()
				&& options.panTiltOpts.HasValidLimits())
			{
				if (speedSaved) RestoreSpeed();

				double cnt = (double)(trackBarTilt.Value - trackBarTilt.Minimum) / (double)(trackBarTilt.Maximum - trackBarTilt.Minimum);
				tiltTarget = options.panTiltOpts.Minimum.Tilt + cnt * (options.panTiltOpts.Maximum.Tilt - options.panTiltOpts.Minimum.Tilt);
				tiltTrackBarChanged = true;
				numericUpDownTilt.Value = (decimal)(tiltTarget);
				if (!options.panTiltOpts.IsEmotimo) options.panTiltOpts.SetTiltIncrement(tiltTarget);
			}
		}

		private void trackBarTilt_MouseUp(object sender, MouseEventArgs e)
		{
			if (tiltTrackBarChanged)
			{
				double cnt = (double)(trackBarTilt.Value - trackBarTilt.Minimum) / (double)(trackBarTilt.Maximum - trackBarTilt.Minimum);
				tiltTarget = options.panTiltOpts.Minimum.Tilt + cnt * (options.panTiltOpts.Maximum.Tilt - options.panTiltOpts.Minimum.Tilt);
				options.panTiltOpts.SetTiltPosition(tiltTarget);
			}
			else
			{
				options.panTiltOpts.SendEmptyCommand();
				UpdateControls();
			}
			tiltTrackBarChanged = false;
		}

		/// <summary>
		/// Mirrors the pan number box: the move is sent only when the device is ready, and
		/// otherwise the box snaps back to the actual tilt with updating set around the write.
		/// </summary>
		private void numericUpDownTilt_ValueChanged(object sender, EventArgs e)
		{
			if (!updating 
				&& options.panTiltOpts.IsPortOpen()
				&& options.panTiltOpts.HasValidLimits()
				&& !tiltTrackBarChanged)
			{
				if (speedSaved) RestoreSpeed();
				if (options.panTiltOpts.IsReadyForCommand())
				{
					double p_ = (double)numericUpDownTilt.Value;
					options.panTiltOpts.SetTiltPosition(p_);
				}
				else
				{
					updating = true;
					numericUpDownTilt.Value = Clamp(numericUpDownTilt, (decimal)options.panTiltOpts.PositionCurrentActual.Tilt);
					updating = false;
				}
			}
		}

		private void buttonOpen_Click(object sender, EventArgs e)
		{
			options.panTiltOpts.Connect();
			UpdateControls();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			options.panTiltOpts.Disconnect();
			UpdateControls();
		}

		/// <summary>
		/// On the device flagged IsEmotimo, Yes resets all axes and No resets only the Z axis, and
		/// the panel refreshes even on Cancel. Other devices reset all axes on OK only.
		/// </summary>
		private void buttonCalibrate_Click(object sender, EventArgs e)
		{
			if (speedSaved) RestoreSpeed();
			if (options.panTiltOpts.IsEmotimo)
			{
				DialogResult d = MessageBox.Show(options.panTiltOpts.BuildCalibrateMessage(), "Pan/Tilt Control", MessageBoxButtons.YesNoCancel);
				if (d == DialogResult.Yes)
				{
					options.panTiltOpts.ResetAxes();
				}
				else if (d == DialogResult.No)
				{
					options.panTiltOpts.ResetZAxis();
				}
				UpdateControls();
			}
			else
			{
				DialogResult d = MessageBox.Show(options.panTiltOpts.BuildCalibrateMessage(), "Pan/Tilt Control", MessageBoxButtons.OKCancel);
				if (d == DialogResult.OK)
				{
					options.panTiltOpts.ResetAxes();
					UpdateControls();
				}
			}
		}

		/// <summary>
		/// Halts the device and ends the preview, which stops the timer on the following
		/// UpdateControls.
		/// </summary>
		private void buttonStop_Click(object sender, EventArgs e)
		{
			if (Project.PanTiltSettings.Previewing)
			{
				options.panTiltOpts.SendHalt();
				Project.PanTiltSettings.Previewing = false;
				UpdateControls();
			}
		}

		/// <summary>
		/// Pan and tilt come from the manual number boxes, but the slide value comes from the
		/// device's actual position.
		/// </summary>
		private void buttonSetStart_Click(object sender, EventArgs e)
		{
			Project.PanTiltSettings.StartPosition.Pan = (double)numericUpDownPan.Value;
			Project.PanTiltSettings.StartPosition.Tilt = (double)numericUpDownTilt.Value;
			Project.PanTiltSettings.StartPosition.Slide = options.panTiltOpts.PositionCurrentActual.Slide;
			project.changed = true;
			UpdateControls();
		}

		private void numericUpDownStartPan_ValueChanged(object sender, EventArgs e)
		{
			if (!updating)
			{
				Project.PanTiltSettings.StartPosition.Pan = (double)numericUpDownStartPan.Value;
				project.changed = true;
				UpdateControls();
			}
		}

		private void numericUpDownStartTilt_ValueChanged(object sender, EventArgs e)
		{
			if (!updating)
			{
				Project.PanTiltSettings.StartPosition.Tilt = (double)numericUpDownStartTilt.Value;
				project.changed = true;
				UpdateControls();
			}
		}

		/// <summary>
		/// Going to the start also rewinds the preview step counter, so that a following preview
		/// begins at step zero.
		/// </summary>
		private void buttonGoToStart_Click(object sender, EventArgs e)
		{
			if (speedSaved) RestoreSpeed();
			options.panTiltOpts.MoveToPosition(project.PanTiltSettings.StartPosition);
			Project.PanTiltSettings.ResetStepNext();
			UpdateControls();
		}

		private void buttonSetEnd_Click(object sender, EventArgs e)
		{
			Project.PanTiltSettings.EndPosition.Pan = (double)numericUpDownPan.Value;
			Project.PanTiltSettings.EndPosition.Tilt = (double)numericUpDownTilt.Value;
			Project.PanTiltSettings.EndPosition.Slide = options.panTiltOpts.PositionCurrentActual.Slide;
			project.changed = true;
			UpdateControls();
		}

		private void numericUpDownEndPan_ValueChanged(object sender, EventArgs e)
		{
			if (!updating)
			{
				Project.PanTiltSettings.EndPosition.Pan = (double)numericUpDownEndPan.Value;
				project.changed = true;
				UpdateControls();
			}
		}

		private void numericUpDownEndTilt_ValueChanged(object sender, EventArgs e)
		{
			if (!updating)
			{
				Project.PanTiltSettings.EndPosition.Tilt = (double)numericUpDownEndTilt.Value;
				project.changed = true;
				UpdateControls();
			}
		}

		private void buttonGoToEnd_Click(object sender, EventArgs e)
		{
			if (speedSaved) RestoreSpeed();
			options.panTiltOpts.MoveToPosition(project.PanTiltSettings.EndPosition);
			UpdateControls();
		}

		/// <summary>
		/// The clone is taken before StartPosition is overwritten; without it both fields would end
		/// up referring to the same end position.
		/// </summary>
		private void buttonSwapStartEnd_Click(object sender, EventArgs e)
		{
			TalmeVio.Position newEndPosition = (TalmeVio.Position)project.PanTiltSettings.StartPosition.Clone();

			project.PanTiltSettings.StartPosition = project.PanTiltSettings.EndPosition;
			project.PanTiltSettings.EndPosition = newEndPosition;

			project.changed = true;
			UpdateControls();
		}

		/// <summary>
		/// Unlike the other inputs, the step count is written to the project even during
		/// programmatic updates; only the changed mark and refresh wait for user input.
		/// </summary>
		private void numericUpDownStepCount_ValueChanged(object sender, EventArgs e)
		{
			Project.PanTiltSettings.StepCount = (int)numericUpDownStepCount.Value;
			if (!updating)
			{
				project.changed = !updating;
				UpdateControls();
			}
		}

		private void checkBoxEaseInOut_CheckedChanged(object sender, EventArgs e)
		{
			if (!updating)
			{
				if (speedSaved) RestoreSpeed();
				Project.PanTiltSettings.EaseInOut = checkBoxEaseInOut.Checked;
				project.changed = true;
				UpdateControls();
			}
		}

		private void numericUpDownPreviewFPS_ValueChanged(object sender, EventArgs e)
		{
			if (!updating)
			{
				if (speedSaved) RestoreSpeed();
				Project.PanTiltSettings.PreviewFPS = (int)numericUpDownPreviewFPS.Value;
				project.changed = true;
				UpdateControls();
			}
		}

		/// <summary>
		/// Must be paired with RestoreSpeed: only pan and tilt are written back, and speedSaved
		/// guards against restoring twice.
		/// </summary>
		private void SaveSpeed()
		{
			speedSaved = true;
			savedSpeed = (TalmeVio.Position)options.panTiltOpts.CurrentSetup.Speed.Clone();
		}

		private void RestoreSpeed()
		{
			if (speedSaved)
			{
				options.panTiltOpts.CurrentSetup.Speed.Pan = savedSpeed.Pan;
				options.panTiltOpts.CurrentSetup.Speed.Tilt = savedSpeed.Tilt;
                options.panTiltOpts.ApplySetup(options.panTiltOpts.CurrentSetup);
                speedSaved = false;
			}
		}

		/// <summary>
		/// In synced continuous mode the head is sent directly to the end at a speed that covers
		/// the distance in the step count. For example, pan 10 to 30 with 20 steps gives a pan
		/// speed of 1. This path does not set Previewing, so the timer stays off. In the other
		/// mode, the timer is started from step zero at the actual position.
		/// </summary>
		private void buttonPreview_Click(object sender, EventArgs e)
		{
			if (!Project.PanTiltSettings.Previewing)
			{
				if (options.featureOpts.SyncContinuousWithPanTilt && usingContinuousShutter)
				{
					SaveSpeed();
					TalmeVio.Position startPosition = (TalmeVio.Position)options.panTiltOpts.PositionCurrentActual.Clone();
					TalmeVio.Position endPosition = project.PanTiltSettings.EndPosition;
					double panDistance = endPosition.Pan - startPosition.Pan;
					double tiltDistance = endPosition.Tilt - startPosition.Tilt;
					double stepcount = project.PanTiltSettings.StepCount;
					double panSpeed = Math.Abs(panDistance) / stepcount;
					double tiltSpeed = Math.Abs(tiltDistance) / stepcount;
					TalmeVio.Position velocity = new TalmeVio.Position(panSpeed, tiltSpeed);
					options.panTiltOpts.MoveToPositionWithSpeed(endPosition, velocity);
				}
				else
				{
					if (speedSaved) RestoreSpeed();
					Project.PanTiltSettings.ResetStepNext();
					Project.PanTiltSettings.CurrentPosition = (TalmeVio.Position)options.panTiltOpts.PositionCurrentActual.Clone();
					Project.PanTiltSettings.Previewing = true;
				}
			}
			UpdateControls();
		}

		private void numericUpDownEaseInOutSteps_ValueChanged(object sender, EventArgs e)
		{
			if (!updating)
			{
				Project.PanTiltSettings.EaseInOutSteps = (int)numericUpDownEaseInOutSteps.Value;
				project.changed = true;
				UpdateControls();
			}
		}

		/// <summary>
		/// Each tick advances StepNext up to StepCount and asks DynamicPanTilt for the next
		/// position and velocity. It starts from the last commanded position rather than the
		/// measured one, moves there and stores both results. When StepNext reaches StepCount, the
		/// preview ends and the timer is switched off by UpdateControls.
		/// </summary>
		private void timerPreview_Tick(object sender, EventArgs e)
		{
			if (Project.PanTiltSettings.Previewing
				&& options.panTiltOpts.HasValidLimits())
			{
				//move the camera and advance the step count
				if (Project.PanTiltSettings.StepNext < Project.PanTiltSettings.StepCount) 
					Project.PanTiltSettings.StepNext += 1;
				Project.PanTiltSettings.CurrentPosition = (TalmeVio.Position)options.panTiltOpts.PositionCurrentCommanded.Clone();

				TalmeVio.Position nextPosition, nextVelocity;
				Project.PanTiltSettings.DynamicPanTilt(Project.PanTiltSettings.EndPosition
					, Project.PanTiltSettings.CurrentPosition
					, Project.PanTiltSettings.CurrentVelocity
					, Project.PanTiltSettings.StepNext
					, Project.PanTiltSettings.StepCount
					, out nextPosition, out nextVelocity);

				options.panTiltOpts.MoveToPosition(nextPosition);
				Project.PanTiltSettings.CurrentPosition = (TalmeVio.Position)nextPosition.Clone();
				Project.PanTiltSettings.CurrentVelocity = (TalmeVio.Position)nextVelocity.Clone();
				if (Project.PanTiltSettings.StepNext >= Project.PanTiltSettings.StepCount)
				{
					Project.PanTiltSettings.Previewing = false;
					UpdateControls();
				}
			}
		}

		private void buttonResetStepCount_Click(object sender, EventArgs e)
		{
			Project.PanTiltSettings.ResetStepNext();
			Project.PanTiltSettings.CurrentPosition = (TalmeVio.Position)options.panTiltOpts.PositionCurrentActual.Clone();
			UpdateControls();
		}

		/// <summary>
		/// Goes to pan 0 and tilt 0 while keeping the current slide value.
		/// </summary>
		private void buttonHome_Click(object sender, EventArgs e)
		{
			if (speedSaved) RestoreSpeed();
			double zoom = options.panTiltOpts.PositionCurrentActual.Slide;
            options.panTiltOpts.MoveToPosition(new TalmeVio.Position(0, 0, zoom));
			UpdateControls();
		}

		private void buttonTest_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Converts the f-stop to a slide axis value and moves only that axis, keeping the actual
		/// pan and tilt.
		/// </summary>
		private void GoToFStop(double fStop)
		{
			double av_to_zoom;
			av_to_zoom = options.panTiltOpts.FStopToDegrees(fStop);
			TalmeVio.Position destination = (TalmeVio.Position)options.panTiltOpts.PositionCurrentActual.Clone();
			destination.Slide = av_to_zoom;
			options.panTiltOpts.MoveToPosition(destination);
		}

		private void buttonfmax_Click(object sender, EventArgs e)
		{
			double av = options.panTiltOpts.CurrentSetup.CineLens.MaxFStop;
			GoToFStop(av);
		}

		/// <summary>
		/// Scans FStops.FullStops downward from index 17 and takes the first entry lying more than
		/// 0.3 below the current f-stop, or entry 0 if none does. The 0.3 margin keeps a value
		/// sitting just above a listed stop from selecting that same stop.
		/// </summary>
		private void buttonPlusOneStop_Click(object sender, EventArgs e)
		{
			double zoom = options.panTiltOpts.PositionCurrentActual.Slide;
			double av = options.panTiltOpts.DegreesToFStop(zoom);
			int i_av = 18;
			while (i_av > 0 && av <= FStops.FullStops[i_av-1] + 0.3) i_av--;
			av = FStops.FullStops[Math.Max(i_av - 1, 0)];
			GoToFStop(av);
		}

		/// <summary>
		/// Scans FStops.FullStops upward from index 0 and takes the first entry lying more than 0.3
		/// above the current f-stop, or entry 17 if the scan reaches it.
		/// </summary>
		private void buttonMinusOneStop_Click(object sender, EventArgs e)
		{
			double zoom = options.panTiltOpts.PositionCurrentActual.Slide;
			double av = options.panTiltOpts.DegreesToFStop(zoom);
			int i_av = 0;
			while (i_av < 17 && av >= FStops.FullStops[i_av] - 0.3) i_av++;
			av = FStops.FullStops[i_av];
			GoToFStop(av);
		}

		private void buttonfmin_Click(object sender, EventArgs e)
		{
			double av = options.panTiltOpts.CurrentSetup.CineLens.MinFStop;
			GoToFStop(av);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The number box and slider ranges set here are replaced from the device limits by
		/// UpdateControls and UpdatePositionControls once limits are valid.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.buttonTest = new System.Windows.Forms.Button();
			this.labelTiltCommanded = new System.Windows.Forms.Label();
			this.labelPanCommanded = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.labelPanTiltStatus = new System.Windows.Forms.Label();
			this.groupBoxRamp = new System.Windows.Forms.GroupBox();
			this.buttonHome = new System.Windows.Forms.Button();
			this.labelPreviewDuration = new System.Windows.Forms.Label();
			this.buttonStop = new System.Windows.Forms.Button();
			this.buttonResetStepCount = new System.Windows.Forms.Button();
			this.checkBoxEaseInOut = new System.Windows.Forms.CheckBox();
			this.buttonPreview = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.numericUpDownEaseInOutSteps = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownPreviewFPS = new System.Windows.Forms.NumericUpDown();
			this.labelStepCount = new System.Windows.Forms.Label();
			this.numericUpDownStepCount = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownStartPan = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownStartTilt = new System.Windows.Forms.NumericUpDown();
			this.buttonGoToStart = new System.Windows.Forms.Button();
			this.numericUpDownEndPan = new System.Windows.Forms.NumericUpDown();
			this.buttonSwapStartEnd = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDownEndTilt = new System.Windows.Forms.NumericUpDown();
			this.buttonGoToEnd = new System.Windows.Forms.Button();
			this.groupBoxAdjust = new System.Windows.Forms.GroupBox();
			this.buttonSetStart = new System.Windows.Forms.Button();
			this.trackBarTilt = new System.Windows.Forms.TrackBar();
			this.trackBarPan = new System.Windows.Forms.TrackBar();
			this.numericUpDownPan = new System.Windows.Forms.NumericUpDown();
			this.buttonSetEnd = new System.Windows.Forms.Button();
			this.numericUpDownTilt = new System.Windows.Forms.NumericUpDown();
			this.buttonCalibrate = new System.Windows.Forms.Button();
			this.buttonOpen = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.timerPreview = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.buttonMinusOneStop = new System.Windows.Forms.Button();
			this.buttonPlusOneStop = new System.Windows.Forms.Button();
			this.buttonfmin = new System.Windows.Forms.Button();
			this.buttonfmax = new System.Windows.Forms.Button();
			this.labelFStop = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.groupBoxRamp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownEaseInOutSteps)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPreviewFPS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartPan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartTilt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndPan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndTilt)).BeginInit();
			this.groupBoxAdjust.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarTilt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTilt)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Window;
			this.panel1.Controls.Add(this.buttonMinusOneStop);
			this.panel1.Controls.Add(this.buttonPlusOneStop);
			this.panel1.Controls.Add(this.buttonfmin);
			this.panel1.Controls.Add(this.buttonfmax);
			this.panel1.Controls.Add(this.labelFStop);
			this.panel1.Controls.Add(this.buttonTest);
			this.panel1.Controls.Add(this.labelTiltCommanded);
			this.panel1.Controls.Add(this.labelPanCommanded);
			this.panel1.Controls.Add(this.buttonClose);
			this.panel1.Controls.Add(this.labelPanTiltStatus);
			this.panel1.Controls.Add(this.groupBoxRamp);
			this.panel1.Controls.Add(this.groupBoxAdjust);
			this.panel1.Controls.Add(this.buttonCalibrate);
			this.panel1.Controls.Add(this.buttonOpen);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(284, 304);
			this.panel1.TabIndex = 0;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// buttonTest
			// 
			this.buttonTest.Location = new System.Drawing.Point(11, 273);
			this.buttonTest.Name = "buttonTest";
			this.buttonTest.Size = new System.Drawing.Size(45, 23);
			this.buttonTest.TabIndex = 31;
			this.buttonTest.Text = "Test";
			this.buttonTest.UseVisualStyleBackColor = true;
			this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
			// 
			// labelTiltCommanded
			// 
			this.labelTiltCommanded.AutoSize = true;
			this.labelTiltCommanded.Location = new System.Drawing.Point(126, 232);
			this.labelTiltCommanded.Name = "labelTiltCommanded";
			this.labelTiltCommanded.Size = new System.Drawing.Size(14, 13);
			this.labelTiltCommanded.TabIndex = 30;
			this.labelTiltCommanded.Text = "T";
			// 
			// labelPanCommanded
			// 
			this.labelPanCommanded.AutoSize = true;
			this.labelPanCommanded.Location = new System.Drawing.Point(126, 219);
			this.labelPanCommanded.Name = "labelPanCommanded";
			this.labelPanCommanded.Size = new System.Drawing.Size(14, 13);
			this.labelPanCommanded.TabIndex = 29;
			this.labelPanCommanded.Text = "P";
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(227, 219);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(49, 23);
			this.buttonClose.TabIndex = 28;
			this.buttonClose.Text = "Close";
			this.toolTip1.SetToolTip(this.buttonClose, "Close the USB connection");
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// labelPanTiltStatus
			// 
			this.labelPanTiltStatus.AutoSize = true;
			this.labelPanTiltStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelPanTiltStatus.ForeColor = System.Drawing.Color.Firebrick;
			this.labelPanTiltStatus.Location = new System.Drawing.Point(176, 4);
			this.labelPanTiltStatus.Name = "labelPanTiltStatus";
			this.labelPanTiltStatus.Size = new System.Drawing.Size(43, 13);
			this.labelPanTiltStatus.TabIndex = 2;
			this.labelPanTiltStatus.Text = "Status";
			// 
			// groupBoxRamp
			// 
			this.groupBoxRamp.Controls.Add(this.buttonHome);
			this.groupBoxRamp.Controls.Add(this.labelPreviewDuration);
			this.groupBoxRamp.Controls.Add(this.buttonStop);
			this.groupBoxRamp.Controls.Add(this.buttonResetStepCount);
			this.groupBoxRamp.Controls.Add(this.checkBoxEaseInOut);
			this.groupBoxRamp.Controls.Add(this.buttonPreview);
			this.groupBoxRamp.Controls.Add(this.label6);
			this.groupBoxRamp.Controls.Add(this.label7);
			this.groupBoxRamp.Controls.Add(this.numericUpDownEaseInOutSteps);
			this.groupBoxRamp.Controls.Add(this.numericUpDownPreviewFPS);
			this.groupBoxRamp.Controls.Add(this.labelStepCount);
			this.groupBoxRamp.Controls.Add(this.numericUpDownStepCount);
			this.groupBoxRamp.Controls.Add(this.label1);
			this.groupBoxRamp.Controls.Add(this.numericUpDownStartPan);
			this.groupBoxRamp.Controls.Add(this.numericUpDownStartTilt);
			this.groupBoxRamp.Controls.Add(this.buttonGoToStart);
			this.groupBoxRamp.Controls.Add(this.numericUpDownEndPan);
			this.groupBoxRamp.Controls.Add(this.buttonSwapStartEnd);
			this.groupBoxRamp.Controls.Add(this.label2);
			this.groupBoxRamp.Controls.Add(this.numericUpDownEndTilt);
			this.groupBoxRamp.Controls.Add(this.buttonGoToEnd);
			this.groupBoxRamp.Location = new System.Drawing.Point(3, 92);
			this.groupBoxRamp.Name = "groupBoxRamp";
			this.groupBoxRamp.Size = new System.Drawing.Size(280, 124);
			this.groupBoxRamp.TabIndex = 27;
			this.groupBoxRamp.TabStop = false;
			this.groupBoxRamp.Text = "Automatic Plan";
			// 
			// buttonHome
			// 
			this.buttonHome.Location = new System.Drawing.Point(213, 39);
			this.buttonHome.Name = "buttonHome";
			this.buttonHome.Size = new System.Drawing.Size(55, 23);
			this.buttonHome.TabIndex = 32;
			this.buttonHome.Text = "Home";
			this.toolTip1.SetToolTip(this.buttonHome, "Go to 0,0");
			this.buttonHome.UseVisualStyleBackColor = true;
			this.buttonHome.Click += new System.EventHandler(this.buttonHome_Click);
			// 
			// labelPreviewDuration
			// 
			this.labelPreviewDuration.AutoSize = true;
			this.labelPreviewDuration.Location = new System.Drawing.Point(79, 98);
			this.labelPreviewDuration.Name = "labelPreviewDuration";
			this.labelPreviewDuration.Size = new System.Drawing.Size(70, 13);
			this.labelPreviewDuration.TabIndex = 30;
			this.labelPreviewDuration.Text = "0 seconds @";
			// 
			// buttonStop
			// 
			this.buttonStop.Location = new System.Drawing.Point(234, 93);
			this.buttonStop.Name = "buttonStop";
			this.buttonStop.Size = new System.Drawing.Size(37, 23);
			this.buttonStop.TabIndex = 24;
			this.buttonStop.Text = "Stop";
			this.toolTip1.SetToolTip(this.buttonStop, "Stop previewing");
			this.buttonStop.UseVisualStyleBackColor = true;
			this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
			// 
			// buttonResetStepCount
			// 
			this.buttonResetStepCount.Location = new System.Drawing.Point(110, 66);
			this.buttonResetStepCount.Name = "buttonResetStepCount";
			this.buttonResetStepCount.Size = new System.Drawing.Size(27, 23);
			this.buttonResetStepCount.TabIndex = 31;
			this.buttonResetStepCount.Text = "0";
			this.toolTip1.SetToolTip(this.buttonResetStepCount, "Set current step to 0");
			this.buttonResetStepCount.UseVisualStyleBackColor = true;
			this.buttonResetStepCount.Click += new System.EventHandler(this.buttonResetStepCount_Click);
			// 
			// checkBoxEaseInOut
			// 
			this.checkBoxEaseInOut.AutoSize = true;
			this.checkBoxEaseInOut.Location = new System.Drawing.Point(146, 69);
			this.checkBoxEaseInOut.Name = "checkBoxEaseInOut";
			this.checkBoxEaseInOut.Size = new System.Drawing.Size(15, 14);
			this.checkBoxEaseInOut.TabIndex = 22;
			this.toolTip1.SetToolTip(this.checkBoxEaseInOut, "Ease in and out");
			this.checkBoxEaseInOut.UseVisualStyleBackColor = true;
			this.checkBoxEaseInOut.CheckedChanged += new System.EventHandler(this.checkBoxEaseInOut_CheckedChanged);
			// 
			// buttonPreview
			// 
			this.buttonPreview.Location = new System.Drawing.Point(17, 92);
			this.buttonPreview.Name = "buttonPreview";
			this.buttonPreview.Size = new System.Drawing.Size(55, 23);
			this.buttonPreview.TabIndex = 29;
			this.buttonPreview.Text = "Preview";
			this.toolTip1.SetToolTip(this.buttonPreview, "Preview the plan");
			this.buttonPreview.UseVisualStyleBackColor = true;
			this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(209, 71);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(59, 13);
			this.label6.TabIndex = 19;
			this.label6.Text = "Ease steps";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(203, 98);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(21, 13);
			this.label7.TabIndex = 21;
			this.label7.Text = "fps";
			// 
			// numericUpDownEaseInOutSteps
			// 
			this.numericUpDownEaseInOutSteps.Location = new System.Drawing.Point(167, 67);
			this.numericUpDownEaseInOutSteps.Maximum = new decimal(new int[] {
			9999,
			0,
			0,
			0});
			this.numericUpDownEaseInOutSteps.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDownEaseInOutSteps.Name = "numericUpDownEaseInOutSteps";
			this.numericUpDownEaseInOutSteps.Size = new System.Drawing.Size(36, 20);
			this.numericUpDownEaseInOutSteps.TabIndex = 18;
			this.numericUpDownEaseInOutSteps.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.numericUpDownEaseInOutSteps, "Number of steps to ease in and out");
			this.numericUpDownEaseInOutSteps.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDownEaseInOutSteps.ValueChanged += new System.EventHandler(this.numericUpDownEaseInOutSteps_ValueChanged);
			// 
			// numericUpDownPreviewFPS
			// 
			this.numericUpDownPreviewFPS.DecimalPlaces = 1;
			this.numericUpDownPreviewFPS.Location = new System.Drawing.Point(154, 95);
			this.numericUpDownPreviewFPS.Maximum = new decimal(new int[] {
			30,
			0,
			0,
			0});
			this.numericUpDownPreviewFPS.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDownPreviewFPS.Name = "numericUpDownPreviewFPS";
			this.numericUpDownPreviewFPS.Size = new System.Drawing.Size(42, 20);
			this.numericUpDownPreviewFPS.TabIndex = 20;
			this.numericUpDownPreviewFPS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.numericUpDownPreviewFPS, "Preview speed in frames per second");
			this.numericUpDownPreviewFPS.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDownPreviewFPS.ValueChanged += new System.EventHandler(this.numericUpDownPreviewFPS_ValueChanged);
			// 
			// labelStepCount
			// 
			this.labelStepCount.AutoSize = true;
			this.labelStepCount.Location = new System.Drawing.Point(3, 70);
			this.labelStepCount.Name = "labelStepCount";
			this.labelStepCount.Size = new System.Drawing.Size(50, 13);
			this.labelStepCount.TabIndex = 17;
			this.labelStepCount.Text = "Step 0 of";
			// 
			// numericUpDownStepCount
			// 
			this.numericUpDownStepCount.Increment = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.numericUpDownStepCount.Location = new System.Drawing.Point(58, 68);
			this.numericUpDownStepCount.Maximum = new decimal(new int[] {
			9999,
			0,
			0,
			0});
			this.numericUpDownStepCount.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDownStepCount.Name = "numericUpDownStepCount";
			this.numericUpDownStepCount.Size = new System.Drawing.Size(46, 20);
			this.numericUpDownStepCount.TabIndex = 16;
			this.numericUpDownStepCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.numericUpDownStepCount, "Total steps from start to end ");
			this.numericUpDownStepCount.Value = new decimal(new int[] {
			9999,
			0,
			0,
			0});
			this.numericUpDownStepCount.ValueChanged += new System.EventHandler(this.numericUpDownStepCount_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(1, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Start";
			// 
			// numericUpDownStartPan
			// 
			this.numericUpDownStartPan.DecimalPlaces = 3;
			this.numericUpDownStartPan.Location = new System.Drawing.Point(78, 16);
			this.numericUpDownStartPan.Maximum = new decimal(new int[] {
			180000,
			0,
			0,
			196608});
			this.numericUpDownStartPan.Minimum = new decimal(new int[] {
			180000,
			0,
			0,
			-2147287040});
			this.numericUpDownStartPan.Name = "numericUpDownStartPan";
			this.numericUpDownStartPan.Size = new System.Drawing.Size(61, 20);
			this.numericUpDownStartPan.TabIndex = 5;
			this.numericUpDownStartPan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownStartPan.ValueChanged += new System.EventHandler(this.numericUpDownStartPan_ValueChanged);
			// 
			// numericUpDownStartTilt
			// 
			this.numericUpDownStartTilt.DecimalPlaces = 3;
			this.numericUpDownStartTilt.Location = new System.Drawing.Point(145, 16);
			this.numericUpDownStartTilt.Maximum = new decimal(new int[] {
			180000,
			0,
			0,
			196608});
			this.numericUpDownStartTilt.Minimum = new decimal(new int[] {
			180000,
			0,
			0,
			-2147287040});
			this.numericUpDownStartTilt.Name = "numericUpDownStartTilt";
			this.numericUpDownStartTilt.Size = new System.Drawing.Size(61, 20);
			this.numericUpDownStartTilt.TabIndex = 6;
			this.numericUpDownStartTilt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownStartTilt.ValueChanged += new System.EventHandler(this.numericUpDownStartTilt_ValueChanged);
			// 
			// buttonGoToStart
			// 
			this.buttonGoToStart.Location = new System.Drawing.Point(29, 14);
			this.buttonGoToStart.Name = "buttonGoToStart";
			this.buttonGoToStart.Size = new System.Drawing.Size(45, 23);
			this.buttonGoToStart.TabIndex = 7;
			this.buttonGoToStart.Text = "Go to";
			this.toolTip1.SetToolTip(this.buttonGoToStart, "Go to start position now");
			this.buttonGoToStart.UseVisualStyleBackColor = true;
			this.buttonGoToStart.Click += new System.EventHandler(this.buttonGoToStart_Click);
			// 
			// numericUpDownEndPan
			// 
			this.numericUpDownEndPan.DecimalPlaces = 3;
			this.numericUpDownEndPan.Location = new System.Drawing.Point(78, 42);
			this.numericUpDownEndPan.Maximum = new decimal(new int[] {
			180000,
			0,
			0,
			196608});
			this.numericUpDownEndPan.Minimum = new decimal(new int[] {
			180000,
			0,
			0,
			-2147287040});
			this.numericUpDownEndPan.Name = "numericUpDownEndPan";
			this.numericUpDownEndPan.Size = new System.Drawing.Size(61, 20);
			this.numericUpDownEndPan.TabIndex = 9;
			this.numericUpDownEndPan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownEndPan.ValueChanged += new System.EventHandler(this.numericUpDownEndPan_ValueChanged);
			// 
			// buttonSwapStartEnd
			// 
			this.buttonSwapStartEnd.Location = new System.Drawing.Point(213, 14);
			this.buttonSwapStartEnd.Name = "buttonSwapStartEnd";
			this.buttonSwapStartEnd.Size = new System.Drawing.Size(55, 23);
			this.buttonSwapStartEnd.TabIndex = 12;
			this.buttonSwapStartEnd.Text = "Swap";
			this.toolTip1.SetToolTip(this.buttonSwapStartEnd, "Swap start and end positions");
			this.buttonSwapStartEnd.UseVisualStyleBackColor = true;
			this.buttonSwapStartEnd.Click += new System.EventHandler(this.buttonSwapStartEnd_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(4, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(26, 13);
			this.label2.TabIndex = 8;
			this.label2.Text = "End";
			// 
			// numericUpDownEndTilt
			// 
			this.numericUpDownEndTilt.DecimalPlaces = 3;
			this.numericUpDownEndTilt.Location = new System.Drawing.Point(145, 42);
			this.numericUpDownEndTilt.Maximum = new decimal(new int[] {
			180000,
			0,
			0,
			196608});
			this.numericUpDownEndTilt.Minimum = new decimal(new int[] {
			180000,
			0,
			0,
			-2147287040});
			this.numericUpDownEndTilt.Name = "numericUpDownEndTilt";
			this.numericUpDownEndTilt.Size = new System.Drawing.Size(61, 20);
			this.numericUpDownEndTilt.TabIndex = 10;
			this.numericUpDownEndTilt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownEndTilt.ValueChanged += new System.EventHandler(this.numericUpDownEndTilt_ValueChanged);
			// 
			// buttonGoToEnd
			// 
			this.buttonGoToEnd.Location = new System.Drawing.Point(29, 41);
			this.buttonGoToEnd.Name = "buttonGoToEnd";
			this.buttonGoToEnd.Size = new System.Drawing.Size(45, 23);
			this.buttonGoToEnd.TabIndex = 11;
			this.buttonGoToEnd.Text = "Go to";
			this.toolTip1.SetToolTip(this.buttonGoToEnd, "Go to end position now");
			this.buttonGoToEnd.UseVisualStyleBackColor = true;
			this.buttonGoToEnd.Click += new System.EventHandler(this.buttonGoToEnd_Click);
			// 
			// groupBoxAdjust
			// 
			this.groupBoxAdjust.Controls.Add(this.buttonSetStart);
			this.groupBoxAdjust.Controls.Add(this.trackBarTilt);
			this.groupBoxAdjust.Controls.Add(this.trackBarPan);
			this.groupBoxAdjust.Controls.Add(this.numericUpDownPan);
			this.groupBoxAdjust.Controls.Add(this.buttonSetEnd);
			this.groupBoxAdjust.Controls.Add(this.numericUpDownTilt);
			this.groupBoxAdjust.Location = new System.Drawing.Point(3, 20);
			this.groupBoxAdjust.Name = "groupBoxAdjust";
			this.groupBoxAdjust.Size = new System.Drawing.Size(280, 72);
			this.groupBoxAdjust.TabIndex = 26;
			this.groupBoxAdjust.TabStop = false;
			this.groupBoxAdjust.Text = "Manual Position";
			// 
			// buttonSetStart
			// 
			this.buttonSetStart.Location = new System.Drawing.Point(8, 41);
			this.buttonSetStart.Name = "buttonSetStart";
			this.buttonSetStart.Size = new System.Drawing.Size(64, 23);
			this.buttonSetStart.TabIndex = 21;
			this.buttonSetStart.Text = "Set start";
			this.toolTip1.SetToolTip(this.buttonSetStart, "Set as plan start position");
			this.buttonSetStart.UseVisualStyleBackColor = true;
			this.buttonSetStart.Click += new System.EventHandler(this.buttonSetStart_Click);
			// 
			// trackBarTilt
			// 
			this.trackBarTilt.AutoSize = false;
			this.trackBarTilt.Location = new System.Drawing.Point(145, 14);
			this.trackBarTilt.Maximum = 180;
			this.trackBarTilt.Minimum = -180;
			this.trackBarTilt.Name = "trackBarTilt";
			this.trackBarTilt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.trackBarTilt.Size = new System.Drawing.Size(119, 21);
			this.trackBarTilt.TabIndex = 24;
			this.trackBarTilt.TickFrequency = 10;
			this.trackBarTilt.Value = -90;
			this.trackBarTilt.ValueChanged += new System.EventHandler(this.trackBarTilt_ValueChanged);
			this.trackBarTilt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackBarTilt_MouseDown);
			this.trackBarTilt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarTilt_MouseUp);
			// 
			// trackBarPan
			// 
			this.trackBarPan.AutoSize = false;
			this.trackBarPan.Location = new System.Drawing.Point(5, 14);
			this.trackBarPan.Maximum = 180;
			this.trackBarPan.Minimum = -180;
			this.trackBarPan.Name = "trackBarPan";
			this.trackBarPan.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.trackBarPan.Size = new System.Drawing.Size(134, 21);
			this.trackBarPan.SmallChange = 0;
			this.trackBarPan.TabIndex = 23;
			this.trackBarPan.TickFrequency = 30;
			this.trackBarPan.Value = -90;
			this.trackBarPan.ValueChanged += new System.EventHandler(this.trackBarPan_ValueChanged);
			this.trackBarPan.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackBarPan_MouseDown);
			this.trackBarPan.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarPan_MouseUp);
			// 
			// numericUpDownPan
			// 
			this.numericUpDownPan.DecimalPlaces = 3;
			this.numericUpDownPan.Location = new System.Drawing.Point(78, 43);
			this.numericUpDownPan.Maximum = new decimal(new int[] {
			180,
			0,
			0,
			0});
			this.numericUpDownPan.Minimum = new decimal(new int[] {
			180,
			0,
			0,
			-2147483648});
			this.numericUpDownPan.Name = "numericUpDownPan";
			this.numericUpDownPan.Size = new System.Drawing.Size(61, 20);
			this.numericUpDownPan.TabIndex = 1;
			this.numericUpDownPan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownPan.ValueChanged += new System.EventHandler(this.numericUpDownPan_ValueChanged);
			// 
			// buttonSetEnd
			// 
			this.buttonSetEnd.Location = new System.Drawing.Point(212, 41);
			this.buttonSetEnd.Name = "buttonSetEnd";
			this.buttonSetEnd.Size = new System.Drawing.Size(52, 23);
			this.buttonSetEnd.TabIndex = 20;
			this.buttonSetEnd.Text = "Set end";
			this.toolTip1.SetToolTip(this.buttonSetEnd, "Set as plan end position");
			this.buttonSetEnd.UseVisualStyleBackColor = true;
			this.buttonSetEnd.Click += new System.EventHandler(this.buttonSetEnd_Click);
			// 
			// numericUpDownTilt
			// 
			this.numericUpDownTilt.DecimalPlaces = 3;
			this.numericUpDownTilt.Location = new System.Drawing.Point(145, 43);
			this.numericUpDownTilt.Maximum = new decimal(new int[] {
			180000,
			0,
			0,
			196608});
			this.numericUpDownTilt.Minimum = new decimal(new int[] {
			180000,
			0,
			0,
			-2147287040});
			this.numericUpDownTilt.Name = "numericUpDownTilt";
			this.numericUpDownTilt.Size = new System.Drawing.Size(61, 20);
			this.numericUpDownTilt.TabIndex = 2;
			this.numericUpDownTilt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownTilt.ValueChanged += new System.EventHandler(this.numericUpDownTilt_ValueChanged);
			// 
			// buttonCalibrate
			// 
			this.buttonCalibrate.Location = new System.Drawing.Point(61, 219);
			this.buttonCalibrate.Name = "buttonCalibrate";
			this.buttonCalibrate.Size = new System.Drawing.Size(59, 23);
			this.buttonCalibrate.TabIndex = 25;
			this.buttonCalibrate.Text = "Calibrate";
			this.toolTip1.SetToolTip(this.buttonCalibrate, "Accurate movment requires calibration");
			this.buttonCalibrate.UseVisualStyleBackColor = true;
			this.buttonCalibrate.Click += new System.EventHandler(this.buttonCalibrate_Click);
			// 
			// buttonOpen
			// 
			this.buttonOpen.Location = new System.Drawing.Point(10, 219);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new System.Drawing.Size(45, 23);
			this.buttonOpen.TabIndex = 24;
			this.buttonOpen.Text = "Open";
			this.toolTip1.SetToolTip(this.buttonOpen, "Open the USB connection");
			this.buttonOpen.UseVisualStyleBackColor = true;
			this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(149, 4);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(21, 13);
			this.label4.TabIndex = 14;
			this.label4.Text = "Tilt";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(105, 4);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(26, 13);
			this.label3.TabIndex = 13;
			this.label3.Text = "Pan";
			// 
			// timerPreview
			// 
			this.timerPreview.Tick += new System.EventHandler(this.timerPreview_Tick);
			// 
			// buttonMinusOneStop
			// 
			this.buttonMinusOneStop.Location = new System.Drawing.Point(170, 244);
			this.buttonMinusOneStop.Name = "buttonMinusOneStop";
			this.buttonMinusOneStop.Size = new System.Drawing.Size(51, 23);
			this.buttonMinusOneStop.TabIndex = 55;
			this.buttonMinusOneStop.Text = "+1 stop";
			this.buttonMinusOneStop.UseVisualStyleBackColor = true;
			this.buttonMinusOneStop.Click += new System.EventHandler(this.buttonMinusOneStop_Click);
			// 
			// buttonPlusOneStop
			// 
			this.buttonPlusOneStop.Location = new System.Drawing.Point(113, 244);
			this.buttonPlusOneStop.Name = "buttonPlusOneStop";
			this.buttonPlusOneStop.Size = new System.Drawing.Size(51, 23);
			this.buttonPlusOneStop.TabIndex = 54;
			this.buttonPlusOneStop.Text = "-1 stop";
			this.buttonPlusOneStop.UseVisualStyleBackColor = true;
			this.buttonPlusOneStop.Click += new System.EventHandler(this.buttonPlusOneStop_Click);
			// 
			// buttonfmin
			// 
			this.buttonfmin.Location = new System.Drawing.Point(227, 244);
			this.buttonfmin.Name = "buttonfmin";
			this.buttonfmin.Size = new System.Drawing.Size(49, 23);
			this.buttonfmin.TabIndex = 53;
			this.buttonfmin.Text = "f/min";
			this.buttonfmin.UseVisualStyleBackColor = true;
			this.buttonfmin.Click += new System.EventHandler(this.buttonfmin_Click);
			// 
			// buttonfmax
			// 
			this.buttonfmax.Location = new System.Drawing.Point(61, 244);
			this.buttonfmax.Name = "buttonfmax";
			this.buttonfmax.Size = new System.Drawing.Size(46, 23);
			this.buttonfmax.TabIndex = 52;
			this.buttonfmax.Text = "f/max";
			this.buttonfmax.UseVisualStyleBackColor = true;
			this.buttonfmax.Click += new System.EventHandler(this.buttonfmax_Click);
			// 
			// labelFStop
			// 
			this.labelFStop.AutoSize = true;
			this.labelFStop.Location = new System.Drawing.Point(8, 249);
			this.labelFStop.Name = "labelFStop";
			this.labelFStop.Size = new System.Drawing.Size(36, 13);
			this.labelFStop.TabIndex = 51;
			this.labelFStop.Text = "f/??.?";
			// 
			// PanTiltSettingsPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Name = "PanTiltSettingsPanel";
			this.Size = new System.Drawing.Size(422, 353);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBoxRamp.ResumeLayout(false);
			this.groupBoxRamp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownEaseInOutSteps)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPreviewFPS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartPan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartTilt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndPan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndTilt)).EndInit();
			this.groupBoxAdjust.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarTilt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownTilt)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
