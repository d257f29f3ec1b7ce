using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using TalmeVio;

namespace TordeVex
{
	/// <summary>
	/// Summary description for LuminanceSettings.
	/// </summary>
	[Serializable]
	public class LuminanceSettings
	{
		// 
		// Fields
		// 

		Histogram.HistSpecification histSpec;

		// 
		// Properties
		// 

		public Histogram.HistSpecification HistSpec
		{
			get	{ return histSpec;}
			set	{ histSpec = value;}
		}
		
		// Constructor

		public LuminanceSettings()
		{
			histSpec = (Histogram.HistSpecification) Histogram.DefaultHistSpec.Clone();
		}
	
		public object Clone()
		{
			LuminanceSettings newSettings = new LuminanceSettings();
			
			// clone the object
			newSettings = (LuminanceSettings) this.MemberwiseClone();
			
			// must separately clone all fields that are an object or array (reference, not value types)
			newSettings.histSpec = (Histogram.HistSpecification) this.HistSpec.Clone();

			return newSettings;
		}		
	} // LuminanceSettings
} // namespace TordeVex
