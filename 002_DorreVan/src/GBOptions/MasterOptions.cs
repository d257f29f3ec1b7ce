/*
 * Holds master/slave settings as a serializable, cloneable options object. It has two enums: the
 * bulb controller and the master/slave mode. Static helpers map each mode to a display name and to
 * capability flags. The constructor calls Initialize, which enables master mode and creates a
 * fresh default MasterSettings.
 */
using System;
using System.Runtime.CompilerServices;
using System.Resources;
using System.Windows.Forms;

using TalmeVio;

namespace GBOptions
{
	[Serializable()]
	public class MasterOptions : System.ICloneable
	{
		public	enum	BulbControllers : uint
		{
			Internal	= 0,
			MX			= 1,
			TB3			= 2
		};

		public enum MasterSlaveModes : uint
		{
			Autonomous		= 0,
			Slave_Message	= 1,
			Slave_MX3		= 2,
			Slave_TB3		= 3,
			Slave_Phidget	= 4,
		}

		/// <summary>
		/// Any value other than Internal or MX, including an undefined cast value, yields "TB3".
		/// </summary>
		public static string BulbName(MasterOptions.BulbControllers e)
		{
			if 			(e == BulbControllers.Internal) return "EXT";
			else if (e == BulbControllers.MX)			return "MX";
			else /* e == BulbControllers.TB3 */			return "TB3";
		}

		/// <summary>
		/// An undefined mode value keeps the default "?".
		/// </summary>
		public static string MasterSlaveModeName(MasterOptions.MasterSlaveModes e)
		{
			string	s = "?";
			switch (e)
			{
			case MasterSlaveModes.Autonomous:	s = "Master";		break;
			case MasterSlaveModes.Slave_Message:s = "Slave/Capture";break;
			case MasterSlaveModes.Slave_MX3:	s = "Slave/MX3";	break;
			case MasterSlaveModes.Slave_TB3:	s = "Slave/TB3";	break;
			case MasterSlaveModes.Slave_Phidget:s = "Slave/Phidget";break;
			}
			return s;
		}
		/// <summary>
		/// Among defined modes only Slave_Message returns false; undefined values also return
		/// false.
		/// </summary>
		public static bool MasterSlaveModeCanTimelapse(MasterOptions.MasterSlaveModes e)
		{
			bool	f = false;
			switch (e)
			{
			case MasterSlaveModes.Autonomous:	f = true;			break;
			case MasterSlaveModes.Slave_Message:f = false;			break;
			case MasterSlaveModes.Slave_MX3:	f = true;			break;
			case MasterSlaveModes.Slave_TB3:	f = true;			break;
			case MasterSlaveModes.Slave_Phidget:f = true;			break;
			}
			return f;
		}
		/// <summary>
		/// Only Slave_MX3 and Slave_TB3 return true.
		/// </summary>
		public static bool MasterSlaveModeCanBeginProgram(MasterOptions.MasterSlaveModes e)
		{
			bool	f = false;
			switch (e)
			{
			case MasterSlaveModes.Autonomous:	f = false;			break;
			case MasterSlaveModes.Slave_Message:f = false;			break;
			case MasterSlaveModes.Slave_MX3:	f = true;			break;
			case MasterSlaveModes.Slave_TB3:	f = true;			break;
			case MasterSlaveModes.Slave_Phidget:f = false;			break;
			}
			return f;
		}

		/// <summary>
		/// The initializer says false, but the constructor runs Initialize, so a new instance
		/// starts enabled.
		/// </summary>
		private bool masterEnabled = false;

		public	int						majorVersion;
		public	int						minorVersion;

		static	public	int				MajorVersion = 1;
		static	public	int				MinorVersion = 0;
		
		//==============================================================================================
		// Constructor
		public	MasterOptions()
		{
			Initialize();
		}
		private	TordeVex.MasterSettings	defaultMasterSettings;
		public	TordeVex.MasterSettings	DefaultMasterSettings
		{
			get	{return defaultMasterSettings;}
			set	{	defaultMasterSettings = value;	}
		}

		public	bool				MasterEnabled
		{
			get	{return masterEnabled;}
			set	{	masterEnabled = value;	}
		}

		public void Initialize()
		{
			masterEnabled		= true;

			defaultMasterSettings = new TordeVex.MasterSettings();
		}
		
		//-------------------------------------------------------------------
		// Clone this object

		public object Clone()
		{
			// make the shallow copy
			MasterOptions x = new MasterOptions();
			// This is a shallow copy: fields are copied as-is, so if MasterSettings is a reference
			// type, the clone and the original share one settings instance.
			x = (MasterOptions)this.MemberwiseClone();
			return x;
		}

	}
}
