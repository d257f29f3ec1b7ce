/*
 * Lets the user pick how luminance is measured on a sample image and, for the rectangle modes,
 * drag the measuring rectangle on a scaled preview. Setting CamObj loads the image file, and
 * Settings selects the matching radio button. ApplyChanges then gives the settings' HistSpec to a
 * Histogram analyzer, recomputes it on the image and repaints both canvases. The image paint
 * handler stores the corner handle boxes and displayed size in static fields. The mouse handlers
 * use these to hit-test clicks and turn pixel drags into fractional rectangle changes, and
 * releasing a handle runs ApplyChanges again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;		// DLLImport

using System.ComponentModel.Design;

using TalmeVio;
using App.Capture;

namespace TordeVex
{
	/// <summary>
	/// Summary description for LuminanceSettingsPanel.
	/// </summary>
	public class LuminanceSettingsPanel : System.Windows.Forms.UserControl
	{
		// Fields
		private LuminanceSettings luminanceSettings;
		private App.Events.Jobs.ImageFile cameraObj;
		private ImageCanvas imageGBControl;
		private ImageCanvas histogramGBControl;
		private System.Drawing.Bitmap imageBitmap;
		private System.Drawing.Bitmap originalImageBitmap;

		Histogram histAnalyzer;

		// Subrect controls
		bool grabSubrect = false;
		bool grabSubrectLowerRight = false;
		/// <summary>
		/// These fields are static, so every instance of the panel shares them. The image paint
		/// handler writes them and the mouse handlers read them, so grabbing a handle needs a paint
		/// with a visible rectangle first.
		/// </summary>
		static float scaleFactor;
		static float width;
		static float height;
		static Rectangle SubRectTopLeft;
		static Rectangle SubRectBottomRight;
		Point lastPoint;						// where did the mouse last go

		/// <summary>
		/// Set while the Settings setter checks a radio button in code, so RadioButtonChanged
		/// neither writes the method back nor runs ApplyChanges during that update.
		/// </summary>
		bool ignoreRadioButtonChanges = false;

		private System.Windows.Forms.Panel p_ViewRegionControls;
		private System.Windows.Forms.RadioButton EvalMode_Within;
		private System.Windows.Forms.Panel panelHistogram;
		private System.Windows.Forms.RadioButton EvalMode_Weighted;
		private System.Windows.Forms.RadioButton EvalMode_Single;
		private System.Windows.Forms.Panel panelImage;
		private System.Windows.Forms.Label label_HistogramTitle;
		private System.ComponentModel.IContainer components = null;

		public App.Events.Jobs.ImageFile CamObj
		{
			get { return cameraObj;}
			set
			{
				// the picture to meter
				cameraObj = value;
				// Assigning CamObj reads the file at FullPathName and runs ApplyChanges at once,
				// so Settings must already be set.
				originalImageBitmap = new Bitmap(cameraObj.FullPathName);
				imageBitmap = originalImageBitmap.Clone(new Rectangle(0, 0, originalImageBitmap.Width, originalImageBitmap.Height), System.Drawing.Imaging.PixelFormat.Format24bppRgb);
				ApplyChanges();
			}
		}
	
		public LuminanceSettings Settings
		{
			get {return luminanceSettings;}
			set
			{ 
				luminanceSettings = value;
				ignoreRadioButtonChanges = true;
					if (luminanceSettings.HistSpec.HistMethod == Histogram.HistSpecification.HistMethods.EvalModeUniform)
						EvalMode_Single.Checked = true;
					else if (luminanceSettings.HistSpec.HistMethod == Histogram.HistSpecification.HistMethods.EvalModeWeighted)
						EvalMode_Weighted.Checked = true;
					else if (luminanceSettings.HistSpec.HistMethod == Histogram.HistSpecification.HistMethods.EvalModeSubrect)
						EvalMode_Within.Checked = true;
				ignoreRadioButtonChanges = false;
			} 
		}

		public Panel Panel
		{
			get { return p_ViewRegionControls;}
		}

		public LuminanceSettingsPanel()
		{
			// for design time
			InitializeComponent();
			
            histAnalyzer = new Histogram();

			imageBitmap = null;
			originalImageBitmap = null;

			imageGBControl = new ImageCanvas(panelImage, p_ViewRegionControls);
			imageGBControl.Paint += new System.Windows.Forms.PaintEventHandler(this.imageGBControl_Paint);
			imageGBControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imageGBControl_MouseDown);
			imageGBControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imageGBControl_MouseMove);
			imageGBControl.MouseLeave += new System.EventHandler(this.imageGBControl_MouseLeave);
			imageGBControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.imageGBControl_MouseUp);

			histogramGBControl = new ImageCanvas(panelHistogram, p_ViewRegionControls);
			histogramGBControl.Paint += new System.Windows.Forms.PaintEventHandler(this.histogramGBControl_Paint);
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

		private void imageGBControl_Paint(object sender, PaintEventArgs e)
		{
			ImageCanvas gbc = (ImageCanvas) sender;
			Graphics g = e.Graphics;

			g.Clear(Color.Black);
			
			if (originalImageBitmap != null)
			{
				// Each paint works on a fresh copy of the original and recomputes the histogram on
				// it.
				using (Bitmap bm = new Bitmap(originalImageBitmap))
				{
					histAnalyzer.ComputeHistogram(bm);

					float outerWidth = gbc.Width;
					float outerHeight = gbc.Height;

					float innerWidth = bm.Width;
					float innerHeight = bm.Height;

					float xRatio = outerWidth / innerWidth;
					float yRatio = outerHeight / innerHeight;

					// The smaller scale factor fits the whole image while keeping its aspect
					// ratio, and the spare space is split evenly. For example, a 4000x3000 image
					// on a 444x330 canvas gives ratio 0.110 and is drawn 440x330 at left 2, top 0.
					float ratio = Math.Min(xRatio, yRatio);

					float centeredLeft = (outerWidth - innerWidth * ratio) / 2;
					float centeredTop = (outerHeight - innerHeight * ratio) / 2;

					float newWidth = innerWidth * ratio;
					float newHeight = innerHeight * ratio;

					if (ratio <= 0)
						return;

					g.DrawImage(bm, centeredLeft, centeredTop, newWidth, newHeight);

					// The rectangle and handles are drawn only in the rectangle modes and only
					// when SubRectF is not empty.
					if (histAnalyzer.HistSpec.HistMethod != Histogram.HistSpecification.HistMethods.EvalModeUniform
						&& !histAnalyzer.HistSpec.SubRectF.IsEmpty)
					{
						scaleFactor = ratio;
						width = ratio * bm.Width;
						height = ratio * bm.Height;

						// SubRectF holds fractions of the image size, so each value is scaled by
						// image size and ratio, then offset by the centering margin. In the
						// example above, Left 0.25 and Width 0.5 land at x 112 with width 220
						// pixels.
						float subWidth = ratio * histAnalyzer.HistSpec.SubRectF.Width * bm.Width;
						float subHeight = ratio * histAnalyzer.HistSpec.SubRectF.Height * bm.Height;
						float subLeft = centeredLeft + ratio * histAnalyzer.HistSpec.SubRectF.Left * bm.Width;
						float subTop = centeredTop + ratio * histAnalyzer.HistSpec.SubRectF.Top * bm.Height;

						SubRectTopLeft = new Rectangle((int)subLeft - 5, (int)subTop - 5, 10, 10);
						SubRectBottomRight = new Rectangle((int)(subLeft + subWidth) - 5, (int)(subTop + subHeight) - 5, 10, 10);

						// upper left corner red
						g.DrawRectangle(new Pen(Brushes.Red), subLeft - 5, subTop - 5, 10, 10);

						// bottom right corner red
						g.DrawRectangle(new Pen(Brushes.Red), subLeft + subWidth - 5, subTop + subHeight - 5, 10, 10);

						// draw rest of rectangle (so it's on top of other ROI rectangles)
						g.DrawRectangle(new Pen(Brushes.Yellow), subLeft, subTop, subWidth, subHeight);
					}
				}
			}
		}

		private void histogramGBControl_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			ImageCanvas gbc = (ImageCanvas) sender;
			try
			{
				if (histAnalyzer == null)
				{
					g.Clear(Color.Black);
					label_HistogramTitle.Text = "";
				}
				else
				{
					// N2 gives two decimals, so a mean of 123.456 shows as Luminance = 123.46,
					// followed by the method's suffix.
					label_HistogramTitle.Text = string.Format("Luminance = {0:N2}{1}", histAnalyzer.MeanLuminance, histAnalyzer.HistSpec.HistMethodSuffix());
					
					histAnalyzer.DrawHistogram(g, 0, 0, gbc.Width, gbc.Height);
				}
			}
			catch (Exception exc)
			{
				string sz = exc.Message;
			}
		}
				
		/// <summary>
		/// Copies the settings' HistSpec into the analyzer, recomputes the histogram on imageBitmap
		/// and invalidates both canvases. CamObj must have loaded imageBitmap first.
		/// </summary>
		private void ApplyChanges()
		{
			// apply changes as the radio buttons are changing around
			histAnalyzer.HistSpec = luminanceSettings.HistSpec;
			histAnalyzer.ComputeHistogram(imageBitmap);

			imageGBControl.Invalidate();
			histogramGBControl.Invalidate();
		}

		private void imageGBControl_MouseDown(object sender, MouseEventArgs e)
		{
			lastPoint = e.Location;

			// Handles can be grabbed only in the rectangle modes. The top-left box is tested
			// first, so it wins if the two boxes overlap.
			if (histAnalyzer.HistSpec.HistMethod != Histogram.HistSpecification.HistMethods.EvalModeUniform)
			{
				if(e.Button == System.Windows.Forms.MouseButtons.Left 
					&& SubRectTopLeft.Contains(lastPoint))
				{
					grabSubrect = true;
				}
				else if(e.Button == System.Windows.Forms.MouseButtons.Left 
					&& SubRectBottomRight.Contains(lastPoint))
				{
					grabSubrectLowerRight = true;
				}
			}

		}
	
		private void imageGBControl_MouseMove(object sender, MouseEventArgs e)
		{
			var thisPoint = e.Location;

			if (grabSubrect || grabSubrectLowerRight)
			{

				// Dividing by the displayed image size turns pixel motion into a fraction of the
				// image. On an image shown 440 pixels wide, a 44-pixel drag moves an edge by 0.1.
				var changeX = (thisPoint.X - lastPoint.X) / width;
				var changeY = (thisPoint.Y - lastPoint.Y) / height;

				if (grabSubrect)
				{
					float newLeft = histAnalyzer.HistSpec.SubRectF.Left + changeX;
					float newTop = histAnalyzer.HistSpec.SubRectF.Top + changeY;

					// The corner stays inside the image and at least 0.1 short of the right and
					// bottom edges. The change is recomputed from the clamped position so the
					// opposite corner stays fixed. With Left 0.2, Right 0.8 and a drag of -0.3,
					// newLeft clamps to 0, changeX becomes -0.2 and the width grows from 0.6 to
					// 0.8.
					newLeft = Math.Min(Math.Max(0.0f, newLeft), histAnalyzer.HistSpec.SubRectF.Right - 0.1f);
					newTop = Math.Min(Math.Max(0.0f, newTop), histAnalyzer.HistSpec.SubRectF.Bottom - 0.1f);

					changeX = newLeft - histAnalyzer.HistSpec.SubRectF.Left;
					changeY = newTop - histAnalyzer.HistSpec.SubRectF.Top;

					histAnalyzer.HistSpec.SubRectF = new RectangleF(newLeft, newTop,
						histAnalyzer.HistSpec.SubRectF.Width - changeX, histAnalyzer.HistSpec.SubRectF.Height - changeY);

				}
				else
				{
					float newRight  = histAnalyzer.HistSpec.SubRectF.Right  + changeX;
					float newBottom = histAnalyzer.HistSpec.SubRectF.Bottom + changeY;

					// The corner stays at or below 1.0 and at least 0.1 past the left and top
					// edges. Here changeX is old minus new, so subtracting it grows the width.
					// With Right 0.8, Width 0.6 and a drag of +0.3, changeX is -0.2 and the width
					// becomes 0.8.
					newRight = Math.Min(Math.Max(histAnalyzer.HistSpec.SubRectF.Left + 0.1f, newRight), 1.0f);
					newBottom = Math.Min(Math.Max(histAnalyzer.HistSpec.SubRectF.Top + 0.1f, newBottom), 1.0f);

					changeX = histAnalyzer.HistSpec.SubRectF.Right - newRight;
					changeY = histAnalyzer.HistSpec.SubRectF.Bottom - newBottom;

					histAnalyzer.HistSpec.SubRectF = new RectangleF(histAnalyzer.HistSpec.SubRectF.Left, histAnalyzer.HistSpec.SubRectF.Top,
						histAnalyzer.HistSpec.SubRectF.Width - changeX, histAnalyzer.HistSpec.SubRectF.Height - changeY);
				}
					
		
				// Only the image canvas repaints while dragging; the histogram and label wait for
				// MouseUp.
				lastPoint = thisPoint;
				imageGBControl.Invalidate();
			}			
		}

		private void imageGBControl_MouseLeave(object sender, EventArgs e)
		{
			grabSubrect = false;
			grabSubrectLowerRight = false;
		}

		
		private void imageGBControl_MouseUp(object sender, MouseEventArgs e)
		{
			var thisPoint = e.Location;

			// The histogram is recomputed only when a handle drag was in progress; a plain click
			// just clears the flags.
			if (grabSubrect || grabSubrectLowerRight)
			{
				ApplyChanges();
			}

			grabSubrect = false;
			grabSubrectLowerRight = false;
		}

		private void RadioButtonChanged(object sender, EventArgs e)
		{
			if (!ignoreRadioButtonChanges)
			{
				// CheckedChanged fires both for the button being unchecked and for the one being
				// checked. The Checked tests let only the newly checked button set HistMethod,
				// while ApplyChanges runs on every event.
				if (sender == EvalMode_Within && EvalMode_Within.Checked)
					luminanceSettings.HistSpec.HistMethod = Histogram.HistSpecification.HistMethods.EvalModeSubrect;
				else if (sender == EvalMode_Single && EvalMode_Single.Checked)
					luminanceSettings.HistSpec.HistMethod = Histogram.HistSpecification.HistMethods.EvalModeUniform;
				else if (sender == EvalMode_Weighted && EvalMode_Weighted.Checked)
					luminanceSettings.HistSpec.HistMethod = Histogram.HistSpecification.HistMethods.EvalModeWeighted;

				ApplyChanges();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.p_ViewRegionControls = new System.Windows.Forms.Panel();
            this.panelImage = new System.Windows.Forms.Panel();
            this.EvalMode_Within = new System.Windows.Forms.RadioButton();
            this.panelHistogram = new System.Windows.Forms.Panel();
            this.label_HistogramTitle = new System.Windows.Forms.Label();
            this.EvalMode_Weighted = new System.Windows.Forms.RadioButton();
            this.EvalMode_Single = new System.Windows.Forms.RadioButton();
            this.p_ViewRegionControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_ViewRegionControls
            // 
            this.p_ViewRegionControls.Controls.Add(this.label_HistogramTitle);
            this.p_ViewRegionControls.Controls.Add(this.panelImage);
            this.p_ViewRegionControls.Controls.Add(this.EvalMode_Within);
            this.p_ViewRegionControls.Controls.Add(this.panelHistogram);
            this.p_ViewRegionControls.Controls.Add(this.EvalMode_Weighted);
            this.p_ViewRegionControls.Controls.Add(this.EvalMode_Single);
            this.p_ViewRegionControls.Location = new System.Drawing.Point(3, 3);
            this.p_ViewRegionControls.Name = "panel1";
            this.p_ViewRegionControls.Size = new System.Drawing.Size(638, 355);
            this.p_ViewRegionControls.TabIndex = 0;
            // 
            // panelImage
            // 
            this.panelImage.BackColor = System.Drawing.Color.Black;
            this.panelImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelImage.Location = new System.Drawing.Point(172, 10);
            this.panelImage.Name = "panelImage";
            this.panelImage.Size = new System.Drawing.Size(444, 330);
            this.panelImage.TabIndex = 5;
            // 
            // EvalMode_Within
            // 
            this.EvalMode_Within.AutoSize = true;
            this.EvalMode_Within.Location = new System.Drawing.Point(3, 26);
            this.EvalMode_Within.Name = "radioButtonSubrect";
            this.EvalMode_Within.Size = new System.Drawing.Size(111, 17);
            this.EvalMode_Within.TabIndex = 1;
            this.EvalMode_Within.TabStop = true;
            this.EvalMode_Within.Text = "Within a rectangle";
            this.EvalMode_Within.UseVisualStyleBackColor = true;
            this.EvalMode_Within.CheckedChanged += new System.EventHandler(this.RadioButtonChanged);
            // 
            // panelHistogram
            // 
            this.panelHistogram.BackColor = System.Drawing.Color.Gray;
            this.panelHistogram.Location = new System.Drawing.Point(6, 97);
            this.panelHistogram.Name = "panelHistogram";
            this.panelHistogram.Size = new System.Drawing.Size(160, 243);
            this.panelHistogram.TabIndex = 4;
            // 
            // label_HistogramTitle
            // 
            this.label_HistogramTitle.AutoSize = true;
            this.label_HistogramTitle.Location = new System.Drawing.Point(3, 81);
            this.label_HistogramTitle.Name = "labelHistogramTitle";
            this.label_HistogramTitle.Size = new System.Drawing.Size(59, 13);
            this.label_HistogramTitle.TabIndex = 3;
            this.label_HistogramTitle.Text = "Luminance";
            // 
            // EvalMode_Weighted
            // 
            this.EvalMode_Weighted.AutoSize = true;
            this.EvalMode_Weighted.Location = new System.Drawing.Point(3, 49);
            this.EvalMode_Weighted.Name = "radioButtonWeighted";
            this.EvalMode_Weighted.Size = new System.Drawing.Size(159, 17);
            this.EvalMode_Weighted.TabIndex = 2;
            this.EvalMode_Weighted.TabStop = true;
            this.EvalMode_Weighted.Text = "Within a feathered rectangle";
            this.EvalMode_Weighted.UseVisualStyleBackColor = true;
            this.EvalMode_Weighted.CheckedChanged += new System.EventHandler(this.RadioButtonChanged);
            // 
            // EvalMode_Single
            // 
            this.EvalMode_Single.AutoSize = true;
            this.EvalMode_Single.Location = new System.Drawing.Point(3, 3);
            this.EvalMode_Single.Name = "radioButtonUniform";
            this.EvalMode_Single.Size = new System.Drawing.Size(148, 17);
            this.EvalMode_Single.TabIndex = 0;
            this.EvalMode_Single.TabStop = true;
            this.EvalMode_Single.Text = "Uniform over the full frame";
            this.EvalMode_Single.UseVisualStyleBackColor = true;
            this.EvalMode_Single.CheckedChanged += new System.EventHandler(this.RadioButtonChanged);
            // 
            // LuminanceSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.p_ViewRegionControls);
            this.Name = "LuminanceSettingsPanel";
            this.Size = new System.Drawing.Size(675, 396);
            this.p_ViewRegionControls.ResumeLayout(false);
            this.p_ViewRegionControls.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	} // LuminanceSettingsPanel
} // TordeVex
