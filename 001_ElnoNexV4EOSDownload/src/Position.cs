/*
 * Holds pan, tilt and slide values as doubles. The aliases Aux, StepsPan and StepsTilt read and
 * write the same fields and are XML-ignored, so XmlSerializer writes each value once, under Slide,
 * Pan and Tilt. The text methods format with a caller-given format and fall back to default
 * formatting if that format throws.
 */
using System;
using System.Xml.Serialization;

namespace TalmeVio
{
	[Serializable]
	public class Position : ICloneable
	{
		private double slide;
		private double pan;
		private double tilt;
		
		/// <summary>Z slider</summary>
		public double Slide
		{
			get { return slide; }
			set { this.slide = value; }
		}
		
		/// <summary>pan slider</summary>
		public double Pan
		{
			get { return this.pan; }
			set { this.pan = value; }
		}
		
		/// <summary>tilt slider</summary>
		public double Tilt
		{
			get { return this.tilt; }
			set { this.tilt = value; }
		}

		// the same values under the names the pan/tilt code uses
		[XmlIgnore] public double Aux { get { return slide; } set { slide = value; } }
		[XmlIgnore] public double StepsPan { get { return pan; } set { pan = value; } }
		[XmlIgnore] public double StepsTilt { get { return tilt; } set { tilt = value; } }
		
		public Position()
		{
			slide = 0.0;
			pan = 0.0;
			tilt = 0.0;
		}
		
		public Position(double pan, double tilt)
		{
			slide = 0.0;
			this.pan = pan;
			this.tilt = tilt;
		}
		
		/// <summary>
		/// The third argument goes to slide, which Slide and Aux also expose.
		/// </summary>
		public Position(double pan, double tilt, double Z)
		{
			slide = Z;
			this.pan = pan;
			this.tilt = tilt;
		}
		
		/// <summary>
		/// Every field is a double, so the memberwise copy is independent of the original.
		/// </summary>
		public object Clone()
		{
			Position pos = new Position();
			pos = (Position) this.MemberwiseClone();
			return pos;
		}
		
		public override string ToString() 
		{
			// Slide is labelled X here, while ToPanTiltZString labels it Z.
			return "X = " + Slide.ToString()

				+ ", Pan = " + Pan.ToString() + ", Tilt = " + Tilt.ToString();
		}

		public string ToPanTiltString (string fmt)
		{
			// An invalid format string makes double.ToString throw FormatException; the catch then
			// prints the values with default formatting.
			try 
			{
				return "Pan = " + Pan.ToString(fmt) + "°" 
				+ ", Tilt = " + Tilt.ToString(fmt) + "°";
			}
			catch 
			{
				return "Pan = " + Pan + "°" + ", Tilt = " + Tilt + "°";
			}
		}

		public string ToPanTiltZString (string fmt)
		{
			try 
			{
				return "Pan = " + Pan.ToString(fmt) + "°" 
					+ ", Tilt = " + Tilt.ToString(fmt) + "°"
					+ ", Z = " + Slide.ToString(fmt) + "°";
			}
			catch 
			{
				return "Pan = " + Pan + "°" + ", Tilt = " + Tilt + "°"
					+ ", Z = " + slide + "°";
			}
		}

		/// <summary>
		/// Aux gets its own format, fmt2, and unlike pan and tilt no degree sign.
		/// </summary>
		public string ToPanTiltAuxString (string fmt, string fmt2)
		{
			try 
			{
				return "Pan = " + Pan.ToString(fmt) + "°" 
					+ ", Tilt = " + Tilt.ToString(fmt) + "°"
					+ ", Aux = " + Slide.ToString(fmt2);
			}
			catch 
			{
				return "Pan = " + Pan + "°" + ", Tilt = " + Tilt + "°"
					+ ", Aux = " + slide;
			}
		}
	}
}
