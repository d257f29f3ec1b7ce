using System;

namespace TordeVex
{
	/// <summary>
	/// Summary description for DebugSettings.
	/// </summary>
    public class DebugSettings : ICloneable
	{
		//
		// Fields
		//

		// Xml serialization automatically serializes enums, bools, numbers, strings, TimeSpans
		// Xml serialization automatically serializes classes, structs, if they have XmlSerializable attributes
		// Xml serialization detects and handles arrays (fixed or resizeable)
		// Xml serialization detects and handles array lists if each element is XmlSerializable
		// Xml serialization ignores fields, properties with the XmlIgnore attribute
		
		public int majorVersion;
		public int minorVersion;

		/// <summary>
		/// Current format version; the constructor stamps it into majorVersion and minorVersion, so
		/// every new instance records the version it was created under.
		/// </summary>
		static public int MajorVersion = 1;
		static public int MinorVersion = 0;

		bool useSimulationFolder;
		string simulationFolder;

		bool simulateAutoRamp;

    // Properties

    public bool SimulateAutoRamp
		{
			get	{ return simulateAutoRamp;}
			set { simulateAutoRamp = value;}
		}

    public string SimulationFolder
    {
      get	{ return simulationFolder; }
      set { simulationFolder = value; }
    }

    public bool UseSimulationFolder
    {
      get	{ return useSimulationFolder; }
      set { useSimulationFolder = value; }
    }
		// Constructor

		public DebugSettings()
		{
			majorVersion = MajorVersion;
			minorVersion = MinorVersion;

      simulateAutoRamp = false;

			useSimulationFolder = false;
			simulationFolder = "";
		}
	
		// implementation of iCloneable interface
		public object Clone()
		{
			// MemberwiseClone below copies every field; all are value types or immutable strings,
			// so the copy shares nothing changeable with the original.
			DebugSettings newSettings = new DebugSettings();
			
			// clone the object
			newSettings = (DebugSettings) this.MemberwiseClone();
			
			return newSettings;
		}		

    } // DebugSettings

} // namespace TordeVex
