/*
 * Builds and draws four-band luminance and RGB histograms from a bitmap or from a camera-supplied
 * histogram. ComputeHistogram fills either the integer count arrays (Uniform) or the weighted
 * double arrays (any other method), and DrawHistogram must run under the same method so it reads
 * the arrays just filled. Each compute call runs HistClear, which replaces both sets with zeroed
 * arrays. LoadEdsHistogram fills only the integer arrays, so its data shows only under Uniform.
 * The nested HistSpecification picks the method and a fractional sub-rectangle, which GetSubRect
 * maps to pixels and FeatherMask or a rectangle test turns into per-pixel weights that
 * ApplySpecification can also write back into the image.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Drawing=System.Drawing;

using GBEDSDK;

namespace TalmeVio
{
	public class Histogram : ICloneable
	{
		/// <summary>
		/// Works on a copy of the shared default spec, so later edits to DefaultHistSpec and to
		/// this histogram's spec do not reach each other.
		/// </summary>
		public Histogram()
		{
			HistClear();
			histSpec = (HistSpecification)DefaultHistSpec.Clone();
		}

		/// <summary>
		/// Keeps its own copy of h; h must not be null, since Clone is called on it.
		/// </summary>
		public Histogram  (HistSpecification h)
		{
			HistClear();
			histSpec = (HistSpecification)h.Clone();
		}

		/// <summary>
		/// Counts start at 0, but every maximum and pixel total starts at 1, so the divisions in
		/// the Draw methods never divide by zero on a fresh histogram. New arrays are allocated, so
		/// a clone made earlier keeps the old ones.
		/// </summary>
		private void HistClear() 
		{
			line = new ulong[256];
			red = new ulong[256];
			green = new ulong[256];
			blue = new ulong[256];
			maxtot = 1;
			max = 1;
			okPixels = 1;

			vecY = new double[256];
			vecR = new double[256];
			vecG = new double[256];
			vecB = new double[256];
			maxTotD = 1.0;
			maxD = 1.0;
			totalSampledPixels = 1.0;
			meanLuminance = 0d;
			MaxIndex = 0;
			MaxRed = 0;
			MaxBlue = 0;
			MaxGreen = 0;
			ClippedRed = 0;
			ClippedGreen = 0;
			ClippedBlue = 0;
		}
		/// <summary>
		/// MemberwiseClone is shallow: the copy shares the count arrays and the HistSpecification
		/// object with this one until either side runs HistClear and gets new arrays.
		/// </summary>
		public object Clone()
		{
			Histogram h = new Histogram();
			h = (Histogram) this.MemberwiseClone();
			return h;
		}

		public HistSpecification HistSpec
		{
			get { return histSpec; }
			set { histSpec = value; }
		}

		public double MeanLuminance
		{
			get { return meanLuminance; }
			set { meanLuminance = value; }
		}

		/// <summary>
		/// Static, so switching it changes the vertical scale of every histogram's next draw.
		/// </summary>
		public static bool UseLogScale = false;
		public static HistSpecification DefaultHistSpec = new HistSpecification();

		[Serializable]
		public class HistSpecification : ICloneable
		{
			/// <summary>
			/// The EvalMode names are aliases with the same values, so a test against either name
			/// matches.
			/// </summary>
			public enum HistMethods : uint
			{
				Uniform = 0,		// Take the whole image, all pixels have weight = 1
				FeatheredSubrect,
				Subrect,			// pixels off the rect have weight = 0
				// the same methods as the luminance settings name them
				EvalModeUniform = Uniform,
				EvalModeWeighted = FeatheredSubrect,
				EvalModeSubrect = Subrect,
			}

			private HistMethods histMethod;
			private RectangleF subRect;

			public HistMethods HistMethod
			{
				get { return histMethod; }
				set { histMethod = value; }
			}

			public RectangleF SubRectF
			{
				get { return subRect; }
				set { subRect = value; }
			}

			public HistSpecification()
			{
				histMethod = HistMethods.Uniform;
				// Fractions of the image; on a 4000x3000 image this centered region is (1000, 750,
				// 2000, 1500).
				subRect = new RectangleF(.25f, .25f, .5f, .5f);
			}

			/// <summary>
			/// Both fields are value types, so the memberwise copy is fully independent of the
			/// original.
			/// </summary>
			public object Clone()
			{
				HistSpecification h = new HistSpecification();
				h = (HistSpecification) MemberwiseClone();
				return h;
			}

			public string HistMethodSuffix ()
			{
				if (histMethod == HistMethods.FeatheredSubrect)
					return "f";
				else if (histMethod == HistMethods.Subrect)
					return "r";
				else
					return "";
			}

		}


		/// <summary>
		/// Pixel rectangle and its center read by FeatherMask; ComputeWeighted and
		/// ApplySpecification set both before any pixel is weighted.
		/// </summary>
		private Rectangle curFPRect;
		private Point fpCenter;
		private HistSpecification histSpec;
		private ulong[] line;
		private ulong[] red;
		private ulong[] green;
		private ulong[] blue;
		private ulong okPixels;
		private double[] vecY;
		private double[] vecR;
		private double[] vecG;
		private double[] vecB;
		private double totalSampledPixels;
		private double meanLuminance;
		/// <summary>
		/// Largest luminance bin and largest bin over all three colour channels; the colour bands
		/// share max, so their heights compare directly.
		/// </summary>
		private ulong maxtot = 1;
		private ulong max = 1;
		private double maxTotD = 1.0;
		private double maxD = 1.0;

		/// <summary>
		/// From a bitmap, the brightest channel value seen (0..255); from LoadEdsHistogram, the
		/// last bin index with a nonzero count.
		/// </summary>
		public double MaxIndex;
		public double MaxRed;
		public double MaxBlue;
		public double MaxGreen;
		/// <summary>
		/// Pixels with a channel at exactly 255; in weighted mode, the rounded sum of those pixels'
		/// weights.
		/// </summary>
		public ulong ClippedRed;
		public ulong ClippedGreen;
		public ulong ClippedBlue;

		/// <summary>
		/// Copies the 256 camera bins into the integer arrays and recomputes the maxima and the
		/// mean. The clipped counts and okPixels keep the values from the last bitmap computed, and
		/// a later DrawUniform uses them for its labels.
		/// </summary>
		public void LoadEdsHistogram (EDSDK.EdsHistogram hist)
		{
			ulong sum = 0;
			ulong count = 0;

			max = 1;
			maxtot = 1;
			MaxIndex = 0;
			MaxRed = 0;
			MaxGreen = 0;
			MaxBlue = 0;

			for (int i = 0; i < 256; i++)
			{
				EDSDK.EdsYRGB yrgb = hist.line[i];
				line[i] = yrgb.Y;
				red[i] = yrgb.R;
				green[i] = yrgb.G;
				blue[i] = yrgb.B;

				if (yrgb.Y > maxtot)
					maxtot = yrgb.Y;
				if (yrgb.R > max)
					max = yrgb.R;
				if (yrgb.G > max)
					max = yrgb.G;
				if (yrgb.B > max)
					max = yrgb.B;

				// Mean luminance is the count-weighted bin index; 10 pixels in bin 100 and 30 in
				// bin 200 give (1000+6000)/40 = 175.
				sum += yrgb.Y * (ulong)i;
				count += yrgb.Y;

				// Bins are scanned upward, so each Max field ends as the highest bin with any
				// count.
				if (yrgb.R != 0)
					MaxRed = i;
				if (yrgb.G != 0)
					MaxGreen = i;
				if (yrgb.B != 0)
					MaxBlue = i;
				if (yrgb.R + yrgb.G + yrgb.B != 0)
					MaxIndex = i;
			}

			// If every Y bin is zero, this is 0.0/0.0 and yields NaN.
			meanLuminance = (double)sum / (double)count;
		}

		/// <summary>
		/// Maps a fractional rectangle onto pixels, truncating toward zero. A null image gives an
		/// empty rectangle; an empty subRect or any edge or size above 1 gives the whole image.
		/// </summary>
		public static Rectangle GetSubRect (Bitmap image, RectangleF subRect)
		{
			Rectangle rect;

			if (image == null)
				rect = new Rectangle (0, 0, 0, 0);
			else if (subRect.IsEmpty)
				rect = new Rectangle (0, 0, image.Width, image.Height);
			else if (subRect.Width > 1d || subRect.Height > 1d || subRect.Top > 1d || subRect.Bottom > 1d || subRect.Left > 1d || subRect.Right > 1d)
				rect = new Rectangle (0, 0, image.Width, image.Height);
			else
			{
				// For example, .25,.25,.5,.5 on 1001x801 gives left 250 (250.25), top 200, width
				// 500 (500.5) and height 400 (400.5).
				float w = image.Width * subRect.Width;
				float h = image.Height * subRect.Height;
				float left = image.Width * subRect.Left;
				float top = image.Height * subRect.Top;
				rect = new Rectangle ((int)left, (int)top, (int)w, (int)h);
			}
			return rect;
		}

		/// <summary>
		/// Uses the same test as ComputeHistogram: Uniform draws the integer arrays, every other
		/// method the weighted ones.
		/// </summary>
		public unsafe void DrawHistogram (Graphics g, int offsetX, int offsetY, int width, int height)
		{
			if (histSpec.HistMethod == HistSpecification.HistMethods.Uniform)
				DrawUniform (g, offsetX, offsetY, width, height);
			else
				DrawWeighted(g, offsetX, offsetY, width, height);
		}

		public unsafe void ComputeHistogram (Bitmap image)
		{
			if (histSpec.HistMethod == HistSpecification.HistMethods.Uniform)
				ComputeUniform (image);
			else
				ComputeWeighted(image);
		}

		/// <summary>
		/// Draws four stacked bands, each height/4 tall, from the Graphics origin: luminance in
		/// white, then red, green and blue. Each band is scaled so its tallest bin reaches the
		/// band's top.
		/// </summary>
		public void DrawUniform (Graphics g, int offsetX, int offsetY, int width, int height)
		{
			Brush bluegreybrush  = new SolidBrush (Color.FromArgb(0x45,0x45,0x45));
			Brush redbrush       = new SolidBrush (Color.FromArgb(0xAA,0x45,0x45));
			Brush lightredbrush   = new SolidBrush (Color.FromArgb(0xFF,0x80,0x80));
			Brush greenbrush     = new SolidBrush (Color.FromArgb(0x45,0xAA,0x45));
			Brush lightgreenbrush = new SolidBrush (Color.FromArgb(0x80,0xFF,0x80));
			Brush bluebrush      = new SolidBrush (Color.FromArgb(0x50,0x50,0xAA));
			Brush lightbluebrush  = new SolidBrush (Color.FromArgb(0x80,0x80,0xFF));
			Point[] pnts = new Point[258];

			g.FillRectangle(bluegreybrush, 0,0, width, height);

			int smallheight = height/4;
			int yoffset = 0 ;

			// Rectangles from the origin leave vertical grid lines at 1/4, 1/2 and 3/4 of the
			// width.
			g.DrawRectangle(Pens.DimGray, 0, 0, width/4, height);
			g.DrawRectangle(Pens.DimGray, 0, 0, width/2, height);
			g.DrawRectangle(Pens.DimGray, 0, 0, 3*width/4, height);
			g.DrawRectangle(Pens.DimGray, 0, 0, width - 3, yoffset + smallheight);

			for (int i = 0; i < 256; i++)
			{
				// X is set only in this loop; the red, green and blue loops reuse these 256 X
				// values, so this loop must run first.
				pnts[i].X = i * width / 256;

				// Linear case: with smallheight 50 and maxtot 400, a bin of 200 gives 50 -
				// 200*50/400 = 25, the band's middle; screen Y grows downward. The log case uses
				// log10(count)/log10(maxtot), and Math.Max(...,1) sends empty bins to the band
				// bottom.
				if (UseLogScale)
					pnts[i].Y = yoffset + (int) ((ulong) smallheight - (Math.Log(Math.Max(line[i], 1), 10) * (ulong)smallheight) / Math.Log(Math.Max(maxtot, 1), 10));
				else
                    pnts[i].Y = yoffset + (int) (smallheight - (long) ((line[i] * (ulong) smallheight) / maxtot));
			}
			// Points 256 and 257 run along the band's bottom edge back to x = 0, closing the
			// polygon under the curve.
			pnts[256].X = width;
			pnts[256].Y = yoffset + smallheight;

			pnts[257].X = 0; 
			pnts[257].Y = yoffset + smallheight;

			g.FillPolygon(Brushes.White, pnts, System.Drawing.Drawing2D.FillMode.Winding);

			yoffset = smallheight;
			g.DrawRectangle(Pens.DimGray, 0, 0, width - 3, yoffset + smallheight);

			/// Red:

			for (int i = 0; i < 256; i++)
			{
				if (UseLogScale)
					pnts[i].Y = yoffset + (int) ((ulong) smallheight - (Math.Log(Math.Max(red[i], 1), 10) * (ulong)smallheight) / Math.Log(Math.Max(max, 1), 10));
				else
                    pnts[i].Y = yoffset + 
						(int) (smallheight - (long) ((red[i] * (ulong) smallheight) / max));
			}
			pnts[256].X = width;
			pnts[256].Y = yoffset + smallheight;

			pnts[257].X = 0; 
			pnts[257].Y = yoffset + smallheight;
			
			g.FillPolygon(redbrush, pnts, System.Drawing.Drawing2D.FillMode.Winding);

			float fsize = 8f;
			Font f = new Font ("Tahoma", fsize);
			string sdomain = "";
			double pctWhite;

			// Labels only when some pixel clipped; 500 clipped out of 200000 pixels prints "0.25%
			// clipped" at the band's top left.
			if (ClippedRed != 0)
			{
				pctWhite = ClippedRed * 100d / okPixels;
				sdomain = string.Format ("{0:n2}% clipped", pctWhite);
				g.DrawString (sdomain, f, lightredbrush, new PointF(0, yoffset));
			}

			yoffset = 2 * smallheight;
			g.DrawRectangle(Pens.DimGray, 0, 0, width - 3, yoffset + smallheight);

			/// Green:

			for (int i = 0; i < 256; i++)
			{
				if (UseLogScale)
					pnts[i].Y = yoffset + (int) ((ulong) smallheight - (Math.Log(Math.Max(green[i], 1), 10) * (ulong)smallheight) / Math.Log(Math.Max(max, 1), 10));
				else
                    pnts[i].Y = yoffset + 
						(int) (smallheight - (long) ((green[i] * (ulong) smallheight) / max));
			}
			pnts[256].X = width;
			pnts[256].Y = yoffset + smallheight;

			pnts[257].X = 0; 
			pnts[257].Y = yoffset + smallheight;
			
			g.FillPolygon(greenbrush, pnts, System.Drawing.Drawing2D.FillMode.Winding);

			if (ClippedGreen != 0)
			{
				pctWhite = ClippedGreen * 100d / okPixels;
				sdomain = string.Format ("{0:n2}% clipped", pctWhite);
				g.DrawString (sdomain, f, lightgreenbrush, new PointF(0, yoffset));
			}

			yoffset = 3*smallheight;
			g.DrawRectangle(Pens.DimGray, 0, 0, width - 3, yoffset + smallheight);

			/// Blue:

			for (int i = 0; i < 256; i++)
			{
				if (UseLogScale)
					pnts[i].Y = yoffset + (int) ((ulong) smallheight - (Math.Log(Math.Max(blue[i], 1), 10) * (ulong)smallheight) / Math.Log(Math.Max(max, 1), 10));
				else
                    pnts[i].Y = yoffset + 
						(int) (smallheight - (long) ((blue[i] * (ulong) smallheight) / max));
			}
			pnts[256].X = width;
			pnts[256].Y = yoffset + smallheight;

			pnts[257].X = 0; 
			pnts[257].Y = yoffset + smallheight;
			
			g.FillPolygon(bluebrush, pnts, System.Drawing.Drawing2D.FillMode.Winding);

			if (ClippedBlue != 0)
			{
				pctWhite = ClippedBlue * 100d / okPixels;
				sdomain = string.Format ("{0:n2}% clipped", pctWhite);
				g.DrawString (sdomain, f, lightbluebrush, new PointF(0, yoffset));
			}
		}

		/// <summary>
		/// Same layout as DrawUniform, but reads the weighted arrays and their maxima. The clipped
		/// percentage is divided by totalSampledPixels, the summed weights.
		/// </summary>
		public unsafe void DrawWeighted (Graphics g, int offsetX, int offsetY, int width, int height)
		{
			Brush bluegreybrush  = new SolidBrush (Color.FromArgb(0x45,0x45,0x45));
			Brush redbrush       = new SolidBrush (Color.FromArgb(0xAA,0x45,0x45));
			Brush lightredbrush   = new SolidBrush (Color.FromArgb(0xFF,0x80,0x80));
			Brush greenbrush     = new SolidBrush (Color.FromArgb(0x45,0xAA,0x45));
			Brush lightgreenbrush = new SolidBrush (Color.FromArgb(0x80,0xFF,0x80));
			Brush bluebrush      = new SolidBrush (Color.FromArgb(0x50,0x50,0xAA));
			Brush lightbluebrush  = new SolidBrush (Color.FromArgb(0x80,0x80,0xFF));
			Point[] pnts = new Point[258];

			g.FillRectangle(bluegreybrush, 0,0, width, height);

			int smallheight = height/4;
			int yoffset = 0 ;

			g.DrawRectangle(Pens.DimGray, 0, 0, width/4, height);
			g.DrawRectangle(Pens.DimGray, 0, 0, width/2, height);
			g.DrawRectangle(Pens.DimGray, 0, 0, 3*width/4, height);
			g.DrawRectangle(Pens.DimGray, 0, 0, width - 3, yoffset + smallheight);

			for (int i = 0; i < 256; i++)
			{
				pnts[i].X = i * width / 256;

				if (UseLogScale)
					pnts[i].Y = yoffset + (int) ((ulong) smallheight - (Math.Log(Math.Max(vecY[i], 1), 10) * (ulong)smallheight) / Math.Log(Math.Max(maxTotD, 1), 10));
				else
					pnts[i].Y = yoffset + (int) ((ulong) smallheight - vecY[i] * (ulong)smallheight / maxTotD);
			}
			pnts[256].X = width;
			pnts[256].Y = yoffset + smallheight;

			pnts[257].X = 0; 
			pnts[257].Y = yoffset + smallheight;

			g.FillPolygon(Brushes.White, pnts, System.Drawing.Drawing2D.FillMode.Winding);

			yoffset = smallheight;
			g.DrawRectangle(Pens.DimGray, 0, 0, width - 3, yoffset + smallheight);

			/// Red:

			for (int i = 0; i < 256; i++)
			{
				if (UseLogScale)
					pnts[i].Y = yoffset + (int) ((ulong) smallheight - (Math.Log(Math.Max(vecR[i], 1), 10) * (ulong)smallheight) / Math.Log(Math.Max(maxD, 1), 10));
				else
                    pnts[i].Y = yoffset + 
						(int) ((ulong) smallheight - vecR[i] * (ulong) smallheight / maxD);
			}
			pnts[256].X = width;
			pnts[256].Y = yoffset + smallheight;

			pnts[257].X = 0; 
			pnts[257].Y = yoffset + smallheight;
			
			g.FillPolygon(redbrush, pnts, System.Drawing.Drawing2D.FillMode.Winding);

			float fsize = 8f;
			Font f = new Font ("Tahoma", fsize);
			string sdomain = "";
			double pctWhite;

			if (ClippedRed != 0)
			{
				pctWhite = ClippedRed * 100d / totalSampledPixels;
				sdomain = string.Format ("{0:n2}% clipped", pctWhite);
				g.DrawString (sdomain, f, lightredbrush, new PointF(0, yoffset));
			}

			yoffset = 2 * smallheight;
			g.DrawRectangle(Pens.DimGray, 0, 0, width - 3, yoffset + smallheight);

			/// Green:

			for (int i = 0; i < 256; i++)
			{
				if (UseLogScale)
					pnts[i].Y = yoffset + (int) ((ulong) smallheight - (Math.Log(Math.Max(vecG[i], 1), 10) * (ulong)smallheight) / Math.Log(Math.Max(maxD, 1), 10));
				else
                    pnts[i].Y = yoffset + 
						(int) ((ulong) smallheight - vecG[i] * (ulong) smallheight / maxD);
			}
			pnts[256].X = width;
			pnts[256].Y = yoffset + smallheight;

			pnts[257].X = 0; 
			pnts[257].Y = yoffset + smallheight;
			
			g.FillPolygon(greenbrush, pnts, System.Drawing.Drawing2D.FillMode.Winding);

			if (ClippedGreen != 0)
			{
				pctWhite = ClippedGreen * 100d / totalSampledPixels;
				sdomain = string.Format ("{0:n2}% clipped", pctWhite);
				g.DrawString (sdomain, f, lightgreenbrush, new PointF(0, yoffset));
			}

			yoffset = 3*smallheight;
			g.DrawRectangle(Pens.DimGray, 0, 0, width - 3, yoffset + smallheight);

			/// Blue:

			for (int i = 0; i < 256; i++)
			{
				if (UseLogScale)
					pnts[i].Y = yoffset + (int) ((ulong) smallheight - (Math.Log(Math.Max(vecB[i], 1), 10) * (ulong)smallheight) / Math.Log(Math.Max(maxD, 1), 10));
				else
                    pnts[i].Y = yoffset + 
						(int) ((ulong) smallheight - vecB[i] * (ulong) smallheight / maxD);
			}
			pnts[256].X = width;
			pnts[256].Y = yoffset + smallheight;

			pnts[257].X = 0; 
			pnts[257].Y = yoffset + smallheight;
			
			g.FillPolygon(bluebrush, pnts, System.Drawing.Drawing2D.FillMode.Winding);

			if (ClippedBlue != 0)
			{
				pctWhite = ClippedBlue * 100d / totalSampledPixels;
				sdomain = string.Format ("{0:n2}% clipped", pctWhite);
				g.DrawString (sdomain, f, lightbluebrush, new PointF(0, yoffset));
			}
		}
		
		/// <summary>
		/// Counts every pixel with weight 1. With a null image only the Max fields change, reset to
		/// 0.
		/// </summary>
		public unsafe void ComputeUniform (Bitmap image)
		{
			ulong g1;
			double gry;

			MaxIndex = 0;
			MaxRed = 0;
			MaxGreen = 0;
			MaxBlue = 0;

			if (image != null)
			{
				int i;
				ulong tmpimgval;
				ulong imgval;
				ulong imgpuck;
				ulong tonal_value, tonal_total;

				Rectangle r = new Rectangle (0, 0, image.Width, image.Height);
				Drawing.Imaging.BitmapData bmData = image.LockBits(r, Drawing.Imaging.ImageLockMode.ReadOnly, Drawing.Imaging.PixelFormat.Format24bppRgb);

				tonal_total = 0;
				tonal_value = 0;
				for (i = 0; i < 256; i++)
				{
					red[i] = 0;
					green[i] = 0;
					blue[i] = 0;
					line[i] = 0;
				}

				maxtot = 1;
				max = 1;

				// Allocates new zeroed arrays for both the integer and the weighted sets, so
				// results from an earlier ComputeWeighted are discarded.
				HistClear();

				okPixels = 0;
				ClippedRed = 0;
				ClippedGreen = 0;
				ClippedBlue = 0;

				// Each row starts at row*Stride because rows are padded; in Format24bppRgb memory
				// order a pixel's bytes are blue, green, red.
				byte *img = (byte *)(void *)(IntPtr) (bmData.Scan0);
				for (int row = 0; row < image.Height; row++)
				{
					g1 = (ulong) (row) * (ulong)(bmData.Stride);
					for (int column = 0; column < image.Width; column++)
					{
						imgpuck = *(img + g1++)& 0xffUL;
						imgval  = *(img + g1++)& 0xffUL;
						tmpimgval = *(img + g1++)& 0xffUL;

						// The 0.5 rounds the weighted sum; R200 G100 B50 gives 60+59+5.5+0.5 =
						// 125. All channels at 255 give 255.5, so the bin never passes 255.
						gry = tmpimgval * 0.30 + imgval * 0.59 + imgpuck * 0.11 + 0.5; 

						MaxIndex = Math.Min(Math.Max(MaxIndex, (double)Math.Max(tmpimgval, Math.Max(imgval, imgpuck))), 255d);
						MaxRed = Math.Min(Math.Max(MaxRed, (double)tmpimgval), 255d);
						MaxGreen = Math.Min(Math.Max(MaxGreen, (double)imgval), 255d);
						MaxBlue = Math.Min(Math.Max(MaxBlue, (double)imgpuck), 255d);

						i = (int)gry & 255;

						// Black pixels (bin 0) and zero channel values are not counted, so bin 0
						// of each array stays 0 and the mean covers only non-black pixels;
						// okPixels still counts them.
						if (i != 0)
						{
							line[i]++;
							++tonal_total;
						}
						if (line[i] > maxtot)
							maxtot = line[i];

						if (tmpimgval != 0)
							red[tmpimgval]++;
						if (imgval != 0)
							green[imgval]++;
						if (imgpuck != 0)
							blue[imgpuck]++;

						if (red[tmpimgval] > max)
							max = red[tmpimgval];
						if (green[imgval] > max)
							max = green[imgval];
						if (blue[imgpuck] > max)
							max = blue[imgpuck];

						tonal_value += (ulong)i;
						okPixels++;

						if (tmpimgval == 255)
							ClippedRed++;
						if (imgval == 255)
							ClippedGreen++;
						if (imgpuck == 255)
							ClippedBlue++;
					}
				}

				image.UnlockBits(bmData);

				// For an all-black image tonal_total is zero, and the mean is set to 0.
				if (tonal_total != 0)
					meanLuminance = (double) tonal_value / (double) tonal_total;
				else
					meanLuminance = 0;
			}
		}

		/// <summary>
		/// Raised-cosine weight, the product of an x factor and a y factor. Each factor is 1 at
		/// fpCenter and falls to near 0 at a distance of the full width or height, where the
		/// distance is capped. With w 2000 and dx 1000 (the rectangle's edge), kx = 0.5 +
		/// 0.5*cos(pi/2) = 0.5.
		/// </summary>
		private double FeatherMask (int x, int y)
		{
			double	w = this.curFPRect.Width;
			double	h = this.curFPRect.Height;
			double	dx = Math.Min (Math.Abs(x - this.fpCenter.X), w);
			double	dy = Math.Min (Math.Abs(y - this.fpCenter.Y), h);
			double	kx, ky;

			kx = 0.5 + .5*Math.Cos(3.14159 * dx / w);
			ky = 0.5 + .5*Math.Cos(3.14159 * dy / h);
			return kx * ky;
		}

		public unsafe void ComputeWeighted (Bitmap image)
		{
			// myimage and curFPRect hold the same pixel rectangle: the first for the Subrect test,
			// the second for FeatherMask.
			Rectangle myimage = GetSubRect (image, histSpec.SubRectF);
			ulong g1;
			double gry;

			MaxIndex = 0;
			MaxRed = 0;
			MaxGreen = 0;
			MaxBlue = 0;

			this.curFPRect = GetSubRect (image, histSpec.SubRectF);
			this.fpCenter = new Point ((this.curFPRect.Left + this.curFPRect.Right)/2, (this.curFPRect.Top + this.curFPRect.Bottom)/2);

			int i;
			ulong tmpimgval;
			ulong imgval;
			ulong imgpuck;
			double tonal_value, tonal_total;

			if (image != null)
			{
				Rectangle rect = new Rectangle (0, 0, image.Width, image.Height);
				Drawing.Imaging.BitmapData bmData = image.LockBits(rect, Drawing.Imaging.ImageLockMode.ReadOnly, Drawing.Imaging.PixelFormat.Format24bppRgb);

				tonal_total = 0;
				tonal_value = 0;
				for (i = 0; i < 256; i++)
				{
					vecR[i] = 0;
					vecG[i] = 0;
					vecB[i] = 0;
					vecY[i] = 0;
				}
				maxTotD = 1.0;
				maxD = 1.0;

				HistClear();

				totalSampledPixels = 0;
				double clipR = 0, clipG = 0, clipB = 0;
				ClippedRed = 0;
				ClippedGreen = 0;
				ClippedBlue = 0;

				byte *img = (byte *)(void *)(IntPtr) (bmData.Scan0);
				for (int row = 0; row < image.Height; row++)
				{
					g1 = (ulong) (row) * (ulong)(bmData.Stride); 
					for (int column = 0; column < image.Width; column++)
					{
						double tmpweight = 1.0;

						// Uniform is handled here too, so a direct call under Uniform weights
						// every pixel 1 in the double arrays.
						if (histSpec.HistMethod == HistSpecification.HistMethods.Uniform)
							tmpweight = 1.0;
						else if (histSpec.HistMethod == HistSpecification.HistMethods.FeatheredSubrect)
						{
							tmpweight = FeatherMask (column, row);
						}
						else if (histSpec.HistMethod == HistSpecification.HistMethods.Subrect)
						{
							if (column >= myimage.Left && column <= myimage.Right && row >= myimage.Top && row <= myimage.Bottom)
								tmpweight = 1.0;
							else
								tmpweight = 0.0;
						}

						imgpuck = *(img + g1++)& 0xffUL;
						imgval  = *(img + g1++)& 0xffUL;
						tmpimgval = *(img + g1++)& 0xffUL;

						gry = tmpimgval * 0.30 + imgval * 0.59 + imgpuck * 0.11 + 0.5; 

						MaxIndex = Math.Min(Math.Max(MaxIndex, (double)Math.Max(tmpimgval, Math.Max(imgval, imgpuck))), 255d);
						MaxRed = Math.Min(Math.Max(MaxRed, (double)tmpimgval), 255d);
						MaxGreen = Math.Min(Math.Max(MaxGreen, (double)imgval), 255d);
						MaxBlue = Math.Min(Math.Max(MaxBlue, (double)imgpuck), 255d);

						i = (int)gry & 255;

						// As in ComputeUniform, bin 0 and zero channel values add nothing, but
						// each count here adds the pixel's weight instead of 1.
						if (i != 0)
						{
							vecY[i] += tmpweight;
							tonal_total += tmpweight;
						}

						if (vecY[i] > maxTotD)
							maxTotD = vecY[i];

						if (tmpimgval != 0)
							vecR[tmpimgval] += tmpweight;
						if (imgval != 0)
							vecG[imgval] += tmpweight;
						if (imgpuck != 0)
							vecB[imgpuck] += tmpweight;

						if (vecR[tmpimgval] > maxD) maxD = vecR[tmpimgval];
						if (vecG[imgval] > maxD) maxD = vecG[imgval];
						if (vecB[imgpuck] > maxD) maxD = vecB[imgpuck];

						// The mean sums unrounded luminance times weight, then divides by the
						// weight of non-black pixels only.
						tonal_value += gry * tmpweight;
						totalSampledPixels += tmpweight;

						if (tmpimgval == 255)
							clipR += tmpweight;
						if (imgval == 255)
							clipG += tmpweight;
						if (imgpuck == 255)
							clipB += tmpweight;
					}
				}

				// The weighted clip sums are rounded for the ulong fields; 12.6 becomes 13.
				ClippedRed = (ulong)Math.Round(clipR);
				ClippedGreen = (ulong)Math.Round(clipG);
				ClippedBlue = (ulong)Math.Round(clipB);

				image.UnlockBits(bmData);

				if (tonal_total > 0)
					meanLuminance = tonal_value / tonal_total;
				else
					meanLuminance = 0;
			}
		}

		/// <summary>
		/// Multiplies each pixel's channels by its weight and writes them back through a ReadWrite
		/// lock, so the bitmap shows the mask. Under Subrect, pixels outside the rectangle turn
		/// black; under FeatheredSubrect they fade. Weight 0.5 turns R200 G100 B50 into 100, 50,
		/// 25.
		/// </summary>
		public unsafe void ApplySpecification (Bitmap image)
		{
			Rectangle myimage = GetSubRect (image, histSpec.SubRectF);
			this.curFPRect = GetSubRect (image, histSpec.SubRectF);
			this.fpCenter = new Point ((this.curFPRect.Left + this.curFPRect.Right)/2, (this.curFPRect.Top + this.curFPRect.Bottom)/2);

			ulong g1, pixelStart;
			ulong tmpimgval, imgval, imgpuck;
			Rectangle wholeImageRect = new Rectangle (0, 0, image.Width, image.Height);

			if (image != null)
			{
				Drawing.Imaging.BitmapData bmData = image.LockBits(new Rectangle (0, 0, image.Width, image.Height), Drawing.Imaging.ImageLockMode.ReadWrite, Drawing.Imaging.PixelFormat.Format24bppRgb);

				byte *img = (byte *)(void *)(IntPtr) (bmData.Scan0);
				for (int row = wholeImageRect.Top; row <= wholeImageRect.Bottom - 1; row++)
				{
					g1 = (ulong) (row) * (ulong)(bmData.Stride);
					g1 += (ulong) wholeImageRect.Left * 4UL;
					for (int column = wholeImageRect.Left; column <= wholeImageRect.Right - 1; column++)
					{
						// pixelStart keeps the offset so the three bytes can be rewritten in the
						// same blue, green, red order after the reads have advanced g1.
						pixelStart = g1;
						imgpuck = *(img + g1++)& 0xffUL;
						imgval  = *(img + g1++)& 0xffUL;
						tmpimgval = *(img + g1++)& 0xffUL;

						float weight = 1f;

						if (histSpec.HistMethod == HistSpecification.HistMethods.Uniform)
							weight = 1f;
						else if (histSpec.HistMethod == HistSpecification.HistMethods.FeatheredSubrect)
						{
							weight = (float) FeatherMask (column, row);
						}
						else if (histSpec.HistMethod == HistSpecification.HistMethods.Subrect)
						{
							if (column >= myimage.Left && column <= myimage.Right && row >= myimage.Top && row <= myimage.Bottom)
								weight = 1f;
							else
								weight = 0f;
						}

						float fred = (float) tmpimgval;
						float fgreen = (float) imgval;
						float fblue = (float) imgpuck;

						fred = weight * fred;
						fgreen = weight * fgreen;
						fblue = weight * fblue;

						if (fred > 255f) fred = 255f;
						if (fgreen > 255f) fgreen = 255f;
						if (fblue > 255f) fblue = 255f;

						// The float cast truncates; 127.9 becomes 127.
						tmpimgval = (ulong) fred & 0xffUL;
						imgval = (ulong) fgreen & 0xffUL;
						imgpuck = (ulong) fblue & 0xffUL;

						g1 = pixelStart;
						*(img + g1++) = (byte) (imgpuck & 0xffUL);
						*(img + g1++) = (byte) (imgval & 0xffUL);
						*(img + g1++) = (byte) (tmpimgval & 0xffUL);
					}
				}

				image.UnlockBits(bmData);
			}
		}
	}
}
