using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GBOptions
{
	[Serializable()]
	public class DebugOptions
	{
		private string flagString;

		#region Properties
		[XmlIgnoreAttribute()]
		public Dictionary<string, bool> debugFlags;
		private bool allAreFalse;
		#endregion

		#region Construction
		public DebugOptions()
		{
			flagString = ""; //FlagString maintains persistant state; however can be updated as part of a series of debugFlags updates.

			//Set up default, false flags
			debugFlags = new Dictionary<string, bool>();
			debugFlags.Add("traceImageQualityChanges", false);
			debugFlags.Add("traceDriveModeChanges", false);
			debugFlags.Add("traceCustomFunctionChanges", false);
			debugFlags.Add("tracePropertyChangedEvents", false);
			debugFlags.Add("tracePropertyDescChangedEvents", false);
			debugFlags.Add("traceCameraShutdownEvents", false);
			debugFlags.Add("traceJobStatusChangedEvents", false);
			debugFlags.Add("traceWillShutdownSoonEvents", false);
			debugFlags.Add("traceShutdownTimerUpdateEvents", false);
			debugFlags.Add("traceCaptureErrorEvents", false);
			debugFlags.Add("traceBulbExposureTimeEvents", false);
			debugFlags.Add("traceAfResultEvents", false);
			debugFlags.Add("traceObjectEvents", false);
			debugFlags.Add("traceNewItemCreatedEvents", false);
			debugFlags.Add("dontLoadCameraProfile", false);
			debugFlags.Add("dontSaveCameraProfile", false);
			debugFlags.Add("gatherCameraInfo", false);
			debugFlags.Add("traceAutoRamp", false);
			debugFlags.Add("traceAutoRampPlan", false);
			debugFlags.Add("traceTimelapseEvents", false);
			debugFlags.Add("showNDEVValues", false);
			debugFlags.Add("showNDEVTrend", false);
			debugFlags.Add("tracePanTiltMessages", false);
			debugFlags.Add("traceMX3Messages", false);
			debugFlags.Add("traceShutterSync", false);
			debugFlags.Add("traceSetAEMode", false);
			debugFlags.Add("traceStartup", true);  //Must be on, for now.  Trace prior to reading the likely debugFlags, so better to see too much, than too little trace info.
			allAreFalse = true;
			allowMultipleCameras = true;
			maximumNumberOfCameras = 4;
			shareCameraController = false;
			useProcessHighPriority = false;
			UseControllerHighestPriority = false;

		}

		public void Refresh()
		{
		}

		private void updateallAreFalse()
		{
			allAreFalse = true;
			foreach (KeyValuePair<string, bool> flag in debugFlags)
				allAreFalse = (allAreFalse && !flag.Value);
		}

		#endregion

		#region Properties
		public string FlagString
		{
			get
			{
				//Code to set allAreFalse flag.
				if (flagString.Length > 1)  //Will always contain 'trace Startup';  Testing for length of 1 here means all are false.
					allAreFalse = false;
				else
					allAreFalse = true;
				return flagString;
			}
			set
			{
				string workString = value;
				flagString = value;
				string[] flagSubStrings = workString.Split(',');
				foreach (string flag in flagSubStrings)
				{
					if (flag.Length == 0)
						continue;
					bool test;
					if (debugFlags.TryGetValue(flag, out test))
					{
						debugFlags[flag] = true;
					}
					else
						debugFlags.Add(flag, true);
				}
				//Code to set allAreFalse flag.
				if (flagString.Length > 1) //Will always contain 'trace Startup';  Testing for length of 1 here means all are false.
					allAreFalse = false;
				else
					allAreFalse = true;
			}
        }

        /// <summary>
        /// Set the state of the flag.  
        /// If the flag state is being turned on, mark all are false as false.
        /// If the flag state is being turned off, check state of all flags to see if all are false.
        /// This assumes that FlagString was already updated if needed.
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="newSetting"></param>
        public void SetFlag(string flag, bool newSetting)
		{  //Called when changing dynamically the state of a debug flag.
			debugFlags[flag] = newSetting;
			//Code to set allAreFalse flag.
			if (newSetting)
				allAreFalse = false;
			else
				updateallAreFalse();
		}

		public bool GetFlag(string flag)
		{
			bool test = false;
			if (!allAreFalse)
			{
				bool flag1 = debugFlags.TryGetValue(flag, out test);
				if (!flag1)
				{
					debugFlags.Add(String.Copy(flag), false);
				}
			}
			return test;
		}
		public bool IsEnabled(string flag) { return GetFlag(flag); }
		public bool IsTraceEnabled(string flag) { return GetFlag(flag); }
		public bool GetFlagWithOverride(string flag, bool bugTest)
		{
			bool test = false;
			if (bugTest || !allAreFalse)
			{
				bool flag1 = debugFlags.TryGetValue(flag, out test);
				if (!flag1)
				{
					debugFlags.Add(String.Copy(flag), false);
				}
			}
			return test;
		}

		Boolean allowMultipleCameras;
		public bool AllowMultipleCameras
		{
			get
			{
				return allowMultipleCameras;
			}
			set
			{
				allowMultipleCameras = value;
			}
		}

		int maximumNumberOfCameras;
		public int MaximumNumberOfCameras
		{
			get
			{
				return maximumNumberOfCameras;
			}
			set
			{
				maximumNumberOfCameras = value;
			}
		}

		Boolean shareCameraController;
		public bool ShareCameraController
		{
			get
			{
				return shareCameraController;
			}
			set
			{
				shareCameraController = value;
			}
		}

		Boolean useControllerHighestPriority;
		public bool UseControllerHighestPriority
		{
			get
			{
				return useControllerHighestPriority;
			}
			set
			{
				useControllerHighestPriority = value;
			}
		}

		Boolean useProcessHighPriority;
		public bool UseProcessHighPriority
		{
			get
			{
				return useProcessHighPriority;
			}
			set
			{
				useProcessHighPriority = value;
			}
		}

		#endregion
	}
}
