/*
 * Turns the name a connected camera reports into an EOSModel value, loads that camera's XML
 * profile (or built-in defaults), and builds the camera's property objects from the profile's
 * specs. The constructor runs the whole setup. It resolves the model, derives two profile paths,
 * fills modelProfile by a fixed fallback order, creates the grouped property lists, and then picks
 * specific properties out by numeric ID into the public property fields. Every tunable and
 * capability accessor reads and writes modelProfile, so the constructor must finish before any of
 * them is used. SaveCameraProfile writes modelProfile back to the per-camera file. The static
 * helpers answer compatibility-group and name questions from the camera name alone, and the
 * name-based helpers look up a property in allProperties and pass it to the session's
 * shutterController.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;
using TalmeVio.Props;
using App.Events.Commands;
using App.Events.Capture;
using App.Events.Jobs;
using App.Events.Shutdown;
using App.Events.Core;
using App.Events.Items;
using CameraSdk;

namespace TalmeVio
{
	//=====================================================================================
	/// <summary>
	/// Camera Model
	/// Handles getting/setting/saving/loading camera profiles
	/// </summary>
	public class CameraModel
	{
		/// <summary>
		/// Enum.GetValues returns these members in value order, and ModelFromSubstring takes the
		/// first member whose name occurs in the camera name. So a longer name that contains a
		/// shorter one must come earlier: EOS_5D_Mark_III, for instance, has to precede EOS_5D.
		/// Only the first three values are explicit; the rest number upward from 2. The member name
		/// also becomes modelName and the stem of the profile file names.
		/// </summary>
		public enum EOSModel : uint
		{
			EOS_Unknown = 0,
			EOS_1Ds_Mark_III = 1,
			EOS_1D_Mark_III = 2,
			EOS_1D_Mark_IV,
			EOS_1D_X_Mark_II,
			EOS_1D_X,
			EOS_7D_Mark_II,
			EOS_7D,
			EOS_6D_Mark_II,
			EOS_6D,
			EOS_5DS_R,
			EOS_5DS, 
			EOS_5D_Mark_III, 
			EOS_5D_Mark_II, 
			EOS_5D_Mark_IV, 
			EOS_30D, 
			EOS_40D, 
			EOS_50D, 
			EOS_60D, 
			EOS_70D, 
			EOS_77D, 
			EOS_80D, 
			EOS_DIGITAL_REBEL_XTi, 
			EOS_DIGITAL_REBEL_XSi, 
			EOS_REBEL_T1i, 
			EOS_REBEL_T2i, 
			EOS_REBEL_T3i, 
			EOS_REBEL_T4i, 
			EOS_REBEL_T5i, 
			EOS_REBEL_T6i, 
			EOS_REBEL_T6s, 
			EOS_REBEL_T7i, 
			EOS_REBEL_T3, 
			EOS_REBEL_T5, 
			EOS_REBEL_T6, 
			EOS_REBEL_T7, 
			EOS_REBEL_T100, 
			EOS_DIGITAL_REBEL_XS, 
			EOS_REBEL_SL1, 
			EOS_REBEL_SL2, 
			EOS_RP,
			EOS_R,
			EOS_M200,
			EOS_Type1_Cameras_Follow,
			EOS_20Da, 
			EOS_20D, 
			EOS_1D_Mark_II_N, 
			EOS_1D_Mark_II, 
			EOS_1Ds_Mark_II, 
			EOS_5D, 
			EOS_Kiss_N_REBEL_XT_350D,
			/// <summary>
			/// ModelFromSubstring returns EOS_Unknown, not this member, when nothing matches; this
			/// one comes back only for a name that contains "EOS_NOT_FOUND" itself.
			/// </summary>
			EOS_NOT_FOUND
		};

		/// <summary>
		/// Backing store for every capability flag and tunable below. The constructor replaces it
		/// with the deserialized profile when a file loads, and SaveCameraProfile serializes it.
		/// </summary>
		public CameraProfile modelProfile;

		/// <summary>
		/// Property objects created in the constructor, one per PropertySpec in the matching
		/// modelProfile list, in spec order.
		/// </summary>
		public ArrayList controlProperties;
		public ArrayList setupProperties;
		public ArrayList statusProperties;
		public ArrayList bodyProperties;
	    public ArrayList otherProperties;
		/// <summary>
		/// Holds setupProperties first, then controlProperties, so setup items come before control
		/// items when this list is walked in order.
		/// </summary>
		public ArrayList initialProperties;
		/// <summary>
		/// Concatenation in the order control, setup, status, body, other. The name lookups and the
		/// ID scan in the constructor walk this list.
		/// </summary>
		public ArrayList allProperties;

		private string fullCameraName;
		private string modelName;
		/// <summary>
		/// Resolved once from the session's name in the constructor; EOS_Unknown when no name rule
		/// matched.
		/// </summary>
		public EOSModel eosModel;
	    /// <summary>
	    /// Starts as the profile folder and then gets the file name appended, so after construction
	    /// it holds the full path of the per-camera XML file, which SaveCameraProfile rewrites.
	    /// </summary>
	    public string cameraSpecificProfilePathName;
	    /// <summary>
	    /// Shared per-model file; it is read only when the per-camera file can't be read, and
	    /// nothing here writes it.
	    /// </summary>
	    public string modelSpecificProfilePathName;

        //==============================================
        // properties that are used in our code logic
        public CameraProperty propertyAEMode;
		/// <summary>
		/// The property fields from here down are set by ID in the constructor. Any field whose ID
		/// is absent from the profile stays null.
		/// </summary>
		public EnumProperty propertyTv;
		public EnumProperty propertyAv;
		public EnumProperty propertyISO;
		public CameraProperty propertyAvailableShots;
		public CameraProperty propertyEvfMode;
		public CameraProperty propertyEvfAFMode;
		/// <summary>
		/// Declared as PropertyBase because the constructor assigns them from FindPropertyInList,
		/// which returns that type.
		/// </summary>
		public PropertyBase propertySaveTo;
		public PropertyBase propertyImageQuality;
		public CameraProperty propertyDriveMode;
		public FocusInfoProperty propertyFocusInfo;
		public RangeProperty propertyColorTemp;
		public EnumProperty propertyWhiteBalance;
		public NamedProperty propertyExposureSteps;
		
        /// <summary>
        /// Enum member name of eosModel, for example "EOS_60D", or "EOS_Unknown" when resolution
        /// failed.
        /// </summary>
        public string ModelName
	    {
	        get
	        {
	            return this.modelName;
	        }
	    }

	    /// <summary>
	    /// A value of 1 makes the constructor set RequiresLocking on every property.
	    /// </summary>
	    public uint CameraType
		{
			get
			{
				return modelProfile.cameraType;
			}
		}

		/// <summary>
		/// The Can* and flag properties pass straight through to modelProfile with no checks.
		/// Changes persist only if SaveCameraProfile is called afterwards.
		/// </summary>
		public bool CanBulbEnd
		{
			get
			{
				return modelProfile.canBulbEnd;
			}
			set
			{
			    modelProfile.canBulbEnd = value;
			}
		}

		public bool CanClickWBEvf
		{
			get
			{
				return modelProfile.canClickWBEvf;
			}
			set
			{
			    modelProfile.canClickWBEvf = value;
			}
		}

		public bool CanDoAfEvf
		{
			get
			{
				return modelProfile.canDoAfEvf;
			}
			set
			{
			    modelProfile.canDoAfEvf = value;
			}
		}

		public bool CanDriveLensEvf
		{
			get
			{
				return modelProfile.canDriveLensEvf;
			}
			set
			{
			    modelProfile.canDriveLensEvf = value;
			}
		}

		public bool CanEvfAFMode
		{
			get
			{
				return modelProfile.canEvfAFMode;
			}
			set
			{
			    modelProfile.canEvfAFMode = value;
			}
		}

		public bool CanFocusInfo
		{
			get
			{
				return modelProfile.canFocusInfo;
			}
			set
			{
			    modelProfile.canFocusInfo = value;
			}

		}

		public bool CanLensName
		{
			get
			{
				return modelProfile.canLensName;
			}
			set
			{
			    modelProfile.canLensName = value;
			}
		}

		public bool CanLensStatus
		{
			get
			{
				return modelProfile.canLensStatus;
			}
			set
			{
			    modelProfile.canLensStatus = value;
			}
		}

		public bool CanLiveView
		{
			get
			{
				return modelProfile.canLiveView;
			}
			set
			{
			    modelProfile.canLiveView = value;
			}
		}

		public bool CanShutterButton
		{
			get
			{
				return modelProfile.canShutterButton;
			}
			set
			{
			    modelProfile.canShutterButton = value;
			}
		}

		/// <summary>
		/// Maps to modelProfile.isEOS1Series despite the trailing 1 in its own name.
		/// </summary>
		public bool IsEOS1Series1
		{
			get
			{
				return modelProfile.isEOS1Series ;
			}
			set
			{
			    modelProfile.isEOS1Series = value;
			}
		}

		public bool RequiresLocking
		{
			get
			{
				return modelProfile.requiresLocking;
			}
			set
			{
			    modelProfile.requiresLocking = value;
			}
		}

		/// <summary>
		/// Clamps to 1000 at the top, but a value below 50 is replaced by 100 rather than 50. So 30
		/// becomes 100, 2000 becomes 1000, and 500 is kept.
		/// </summary>
		public int LiveViewDriveLensSleep
		{
			get
			{
				return modelProfile.liveViewDriveLensSleep;
			}
			set
			{
					if (value < 50) value = 100;
					if (value > 1000) value = 1000;
				modelProfile.liveViewDriveLensSleep = value; 
			}
		}
		/// <summary>
		/// Below 50 becomes 300 and above 1000 becomes 1000, so 10 is stored as 300 and 60 is kept.
		/// </summary>
		public int PropertyRWBusySleep
		{
			get
			{
				return modelProfile.propertyRWBusySleep;
			}
			set
			{
					if (value < 50) value = 300;
					if (value > 1000) value = 1000;
				modelProfile.propertyRWBusySleep = value;
			}
        }

		/// <summary>
		/// Below 3 becomes 30 and above 100 becomes 100, so 2 is stored as 30 while 3 is kept as
		/// is.
		/// </summary>
		public int PropertyRWMaxBusyCount
		{
			get
			{
				return modelProfile.propertyRWMaxBusyCount;
			}
			set
			{
					if (value < 3) value = 30;
					if (value > 100) value = 100;
				modelProfile.propertyRWMaxBusyCount = value;
			}
		}

		/// <summary>
		/// Plain clamp to 1..30: 0 becomes 1 and 45 becomes 30.
		/// </summary>
		public int PropertyRWMaxBusyCountDownload
		{
			get
			{
				return modelProfile.propertyRWMaxBusyCountDownload;
			}
			set
			{
					if (value < 1) value = 1;
					if (value > 30) value = 30;
				modelProfile.propertyRWMaxBusyCountDownload = value;
			}
		}

		/// <summary>
		/// Plain pass-through to modelProfile with no validation, unlike the block size.
		/// </summary>
		public bool DownloadInBlocks
		{
			get
			{
				return modelProfile.downloadInBlocks;
			}
			set
			{
			    modelProfile.downloadInBlocks = value;
			}
		}

		/// <summary>
		/// Clamped to 512..4096 K, so 256 becomes 512 and 8192 becomes 4096.
		/// </summary>
		public int DownloadBlockSizeInK
		{
			get
			{
				return modelProfile.downloadBlockSizeInK;
			}
			set
			{
					if (value < 512) value = 512;
					if (value > 4096) value = 4096;
				modelProfile.downloadBlockSizeInK = value;
			}
		}


		/// <summary>
		/// Convert an FULL camera name into an EOSModel
		/// </summary>
		/// <param name="subName">  match against our full names in our EOSCamreModel enum</param>
		private static EOSModel ModelFromSubstring(string subName)
		{
		    // Works in two passes. First every enum name is tried as a case-insensitive substring
		    // of the normalized name, in enum order, and the first hit wins. If none hits, an
		    // ordered list of alternate model numbers and nicknames is tried, and the first hit
		    // again wins. With no hit at all the result is EOS_Unknown. A null argument throws
		    // from string.Copy.
		    EOSModel value = EOSModel.EOS_Unknown;
		    // Hyphens and spaces become underscores so the camera's text lines up with enum member
		    // names. "Canon EOS 5D Mark II" becomes "Canon_EOS_5D_Mark_II".
		    string cameraNameFormat = string.Copy(subName).Replace("-", "_").Replace(" ", "_");

		    bool found = false;
		    // The loop keeps going after a match, but found stops later members from overwriting
		    // the first hit.
		    foreach (uint type in Enum.GetValues(typeof (EOSModel)))
		    {
		        if (!found)
		        {
		            // "CANON_EOS_5D_MARK_II" is not matched by EOS_5D_Mark_III, which comes first,
		            // but contains EOS_5D_MARK_II, so it resolves there before the shorter EOS_5D
		            // near the end of the enum is reached.
		            if (cameraNameFormat.ToUpper().Contains(Enum.GetName(typeof (EOSModel), type).ToUpper()))
		            {
		                value = (EOSModel) type;
		                found = true;
		            }
		        }
		    }

		    //===============================
		    // check for any expances
		    if (!found)
		    {
		        // in case we don't find anything prettier use these these
		        if (!found && cameraNameFormat.ToUpper().Contains("350D"))
		        {
		            value = EOSModel.EOS_Kiss_N_REBEL_XT_350D;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("400D"))
		        {
		            value = EOSModel.EOS_DIGITAL_REBEL_XTi;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("450D"))
		        {
		            value = EOSModel.EOS_DIGITAL_REBEL_XSi;
		            found = true;
		        }
		        // "1500D" contains "500D", so this test must stay above the 500D one; the same
		        // holds for 1100D before 100D and 1200D before 200D.
		        if (!found && cameraNameFormat.ToUpper().Contains("1500D"))
		        {
		            value = EOSModel.EOS_REBEL_T7;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("500D"))
		        {
		            value = EOSModel.EOS_REBEL_T1i;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("550D"))
		        {
		            value = EOSModel.EOS_REBEL_T2i;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("600D"))
		        {
		            value = EOSModel.EOS_REBEL_T3i;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("650D"))
		        {
		            value = EOSModel.EOS_REBEL_T4i;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("1000D"))
		        {
		            value = EOSModel.EOS_DIGITAL_REBEL_XS;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("1100D"))
		        {
		            value = EOSModel.EOS_REBEL_T3;
		            found = true;
		        }
		        // Only reached when the name does not contain "1100D". "1000D" does not contain
		        // "100D", so the 1000D test above does not affect it.
		        if (!found && cameraNameFormat.ToUpper().Contains("100D"))
		        {
		            value = EOSModel.EOS_REBEL_SL1;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("700D"))
		        {
		            value = EOSModel.EOS_REBEL_T5i;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("1200D"))
		        {
		            value = EOSModel.EOS_REBEL_T5;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("750D"))
		        {
		            value = EOSModel.EOS_REBEL_T6i;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("760D"))
		        {
		            value = EOSModel.EOS_REBEL_T6s;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("1300D"))
		        {
		            value = EOSModel.EOS_REBEL_T6;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("200D"))
		        {
		            value = EOSModel.EOS_REBEL_SL2;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("800D"))
		        {
		            value = EOSModel.EOS_REBEL_T7i;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("2000D"))
		        {
		            value = EOSModel.EOS_REBEL_T7;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("4000D"))
		        {
		            value = EOSModel.EOS_REBEL_T100;
		            found = true;
		        }

		        //=============================================
		        // try more esoteric names that cameras may respond with
		        if (!found && cameraNameFormat.ToUpper().Contains("SL7"))
		        {
		            value = EOSModel.EOS_REBEL_T7;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("KISS_N"))
		        {
		            value = EOSModel.EOS_Kiss_N_REBEL_XT_350D;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("X70"))
		        {
		            value = EOSModel.EOS_REBEL_T5;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("KISS_X7I"))
		        {
		            value = EOSModel.EOS_REBEL_T5i;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("KISS_X7"))
		        {
		            value = EOSModel.EOS_REBEL_SL1;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("KISS_X6I"))
		        {
		            value = EOSModel.EOS_REBEL_T4i;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("KISS_X50"))
		        {
		            value = EOSModel.EOS_REBEL_T3;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("KISS_X5"))
		        {
		            value = EOSModel.EOS_REBEL_T3i;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("KISS_X4"))
		        {
		            value = EOSModel.EOS_REBEL_T2i;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("KISS_X3"))
		        {
		            value = EOSModel.EOS_DIGITAL_REBEL_XSi;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("KISS_DIGITAL_X3"))
		        {
		            value = EOSModel.EOS_REBEL_T1i;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("KISS_F"))
		        {
		            value = EOSModel.EOS_DIGITAL_REBEL_XS;
		            found = true;
		        }

		        if (!found && cameraNameFormat.ToUpper().Contains("HI"))
		        {
		            value = EOSModel.EOS_REBEL_T5;
		            found = true;
		        }

		        if (!found && cameraNameFormat.ToUpper().Contains("KISS_X8I"))
		        {
		            value = EOSModel.EOS_REBEL_T6i;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("EOS_8000D"))
		        {
		            value = EOSModel.EOS_REBEL_T6s;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("KISS_X80"))
		        {
		            value = EOSModel.EOS_REBEL_T6;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("KISS_X9I"))
		        {
		            value = EOSModel.EOS_REBEL_T7i;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("KISS_X90"))
		        {
		            value = EOSModel.EOS_REBEL_T7;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("KISS_X9"))
		        {
		            value = EOSModel.EOS_REBEL_SL2;
		            found = true;
		        }
		        // Catch-all for any remaining "KISS_X" name, so it must stay below every more
		        // specific KISS_X test.
		        if (!found && cameraNameFormat.ToUpper().Contains("KISS_X"))
		        {
		            value = EOSModel.EOS_DIGITAL_REBEL_XTi;
		            found = true;
		        }
		        if (!found && cameraNameFormat.ToUpper().Contains("EOS_9000D"))
		        {
		            value = EOSModel.EOS_77D;
		            found = true;
		        }
		    }

		    // Only a no-match can reach here with found false, and value is already EOS_Unknown in
		    // that case.
		    if (!found)
		        value = EOSModel.EOS_Unknown;

		    return value;
		}



		/// <summary>
		///  whether a camera belongs to compatibility group 1, 2 or 3
		/// </summary>
		public static bool isGroupCompatible(string cameraName, int whichGroup)
		{
			// Resolves the name with ModelFromSubstring and looks the model up in one of three
			// hand-written tables. A group number other than 1, 2 or 3, and an unresolved name,
			// both give false. For example, "EOS 30D" is in group 1 but not in groups 2 or 3.
			bool value = false;
			EOSModel model = ModelFromSubstring(cameraName);

			// Each inner switch lists every model; a case with only break leaves value false.
			switch (whichGroup)
			{
				case 1:
					switch (model)
					{
						case EOSModel.EOS_Unknown:
							break; case EOSModel.EOS_1Ds_Mark_III:	value = true;
							break; case EOSModel.EOS_1D_Mark_III:	value = true;
							break; case EOSModel.EOS_1D_Mark_IV: value = true;
							break; case EOSModel.EOS_1D_X_Mark_II: break;
							break; case EOSModel.EOS_1D_X: break;
							break; case EOSModel.EOS_7D_Mark_II: break;
							break; case EOSModel.EOS_7D: value = true;
							break; case EOSModel.EOS_6D_Mark_II: break;
							break; case EOSModel.EOS_6D:	break;
							break; case EOSModel.EOS_5DS_R: break;
							break; case EOSModel.EOS_5DS: break;
							break; case EOSModel.EOS_5D_Mark_III: break;
							break; case EOSModel.EOS_5D_Mark_II: value = true;
							break; case EOSModel.EOS_5D_Mark_IV: break;
							break; case EOSModel.EOS_30D: value = true;
							break; case EOSModel.EOS_40D: value = true;
							break; case EOSModel.EOS_50D:	value = true;
							break; case EOSModel.EOS_60D: break;
							break; case EOSModel.EOS_70D: break;
							break; case EOSModel.EOS_77D: break;
							break; case EOSModel.EOS_80D: break;
							break; case EOSModel.EOS_REBEL_SL1: break;
							break; case EOSModel.EOS_REBEL_SL2: break;
							break; case EOSModel.EOS_RP: break;
							break; case EOSModel.EOS_R: break;
							break; case EOSModel.EOS_M200: break;
							break; case EOSModel.EOS_Type1_Cameras_Follow: break;
							break; case EOSModel.EOS_DIGITAL_REBEL_XTi:	value = true;
							break; case EOSModel.EOS_DIGITAL_REBEL_XSi:	value = true;
							break; case EOSModel.EOS_REBEL_T1i:	value = true;
							break; case EOSModel.EOS_REBEL_T2i: break;
							break; case EOSModel.EOS_REBEL_T3i: break;
							break; case EOSModel.EOS_REBEL_T4i: break;
							break; case EOSModel.EOS_REBEL_T5i: break;
							break; case EOSModel.EOS_REBEL_T6i: break;
							break; case EOSModel.EOS_REBEL_T6s: break;
							break; case EOSModel.EOS_REBEL_T7i: break;
							break; case EOSModel.EOS_REBEL_T3: break;
							break; case EOSModel.EOS_REBEL_T5: break;
							break; case EOSModel.EOS_REBEL_T6: break;
							break; case EOSModel.EOS_REBEL_T7: break;
							break; case EOSModel.EOS_REBEL_T100: break;
							break; case EOSModel.EOS_DIGITAL_REBEL_XS: value = true;
							break; case EOSModel.EOS_20Da: value = true;
							break; case EOSModel.EOS_20D: value = true;
							break; case EOSModel.EOS_1D_Mark_II_N: value = true;
							break; case EOSModel.EOS_1D_Mark_II: value = true;
							break; case EOSModel.EOS_1Ds_Mark_II: value = true;
							break; case EOSModel.EOS_5D: value = true;
							break; case EOSModel.EOS_Kiss_N_REBEL_XT_350D: value = true;
							break; case EOSModel.EOS_NOT_FOUND:	break;
					} // switch (model)
					break;
				//---------------------------------
				case 2:
					switch (model)
					{
						case EOSModel.EOS_Unknown:
							break; case EOSModel.EOS_1Ds_Mark_III:	value = true;
							break; case EOSModel.EOS_1D_Mark_III:	value = true;
							break; case EOSModel.EOS_1D_Mark_IV: value = true;
							break; case EOSModel.EOS_1D_X_Mark_II:	break;
							break; case EOSModel.EOS_1D_X: break;
							break; case EOSModel.EOS_7D_Mark_II: break;
							break; case EOSModel.EOS_7D: value = true;
							break; case EOSModel.EOS_6D_Mark_II: break;
							break; case EOSModel.EOS_6D:	break;
							break; case EOSModel.EOS_5DS_R: break;
							break; case EOSModel.EOS_5DS: break;
							break; case EOSModel.EOS_5D_Mark_III: break;
							break; case EOSModel.EOS_5D_Mark_II: value = true;
							break; case EOSModel.EOS_5D_Mark_IV: break;
							break; case EOSModel.EOS_30D: break;
							break; case EOSModel.EOS_40D: value = true;
							break; case EOSModel.EOS_50D: value = true;
							break; case EOSModel.EOS_60D: value = true;
							break; case EOSModel.EOS_70D: break;
							break; case EOSModel.EOS_77D: break;
							break; case EOSModel.EOS_80D: break;
							break; case EOSModel.EOS_DIGITAL_REBEL_XTi:	value = true;
							break; case EOSModel.EOS_DIGITAL_REBEL_XSi:	value = true;
							break; case EOSModel.EOS_REBEL_T1i:	value = true;
							break; case EOSModel.EOS_REBEL_T2i: value = true;
							break; case EOSModel.EOS_REBEL_T3i: value = true;
							break; case EOSModel.EOS_REBEL_T4i: break;
							break; case EOSModel.EOS_REBEL_T5i: break;
							break; case EOSModel.EOS_REBEL_T6i: break;
							break; case EOSModel.EOS_REBEL_T6s: break;
							break; case EOSModel.EOS_REBEL_T7i: break;
							break; case EOSModel.EOS_REBEL_T3: value = true;
							break; case EOSModel.EOS_REBEL_T5: break;
							break; case EOSModel.EOS_REBEL_T6: break;
							break; case EOSModel.EOS_REBEL_T7: break;
							break; case EOSModel.EOS_REBEL_T100: break;
							break; case EOSModel.EOS_DIGITAL_REBEL_XS: value = true;
							break; case EOSModel.EOS_REBEL_SL1: break;
							break; case EOSModel.EOS_REBEL_SL2: break;
							break; case EOSModel.EOS_RP: break;
							break; case EOSModel.EOS_R: break;
							break; case EOSModel.EOS_M200: break;
							break; case EOSModel.EOS_Type1_Cameras_Follow: break;
							break; case EOSModel.EOS_20Da: break;
							break; case EOSModel.EOS_20D: break;
							break; case EOSModel.EOS_1D_Mark_II_N: break;
							break; case EOSModel.EOS_1D_Mark_II: break;
							break; case EOSModel.EOS_1Ds_Mark_II: break;
							break; case EOSModel.EOS_5D: break;
							break; case EOSModel.EOS_Kiss_N_REBEL_XT_350D: break;
							break; case EOSModel.EOS_NOT_FOUND:	break;
					} // switch (model)
					break;
				//---------------------------------
				case 3:
					switch (model)
					{
						case EOSModel.EOS_Unknown:
							break; case EOSModel.EOS_1Ds_Mark_III:	value = true;
							break; case EOSModel.EOS_1D_Mark_III:	value = true;
							break; case EOSModel.EOS_1D_Mark_IV: value = true;
							break; case EOSModel.EOS_1D_X_Mark_II: value = true;
							break; case EOSModel.EOS_1D_X:	value = true;
							break; case EOSModel.EOS_7D_Mark_II: value = true;
							break; case EOSModel.EOS_7D: value = true;
							break; case EOSModel.EOS_6D_Mark_II: value = true;
							break; case EOSModel.EOS_6D:	value = true;
							break; case EOSModel.EOS_5DS_R: value = true;
							break; case EOSModel.EOS_5DS: value = true;
							break; case EOSModel.EOS_5D_Mark_III: value = true;
							break; case EOSModel.EOS_5D_Mark_II: value = true;
							break; case EOSModel.EOS_5D_Mark_IV: value = true;
							break; case EOSModel.EOS_30D:	break;
							break; case EOSModel.EOS_40D: value = true;
							break; case EOSModel.EOS_50D: value = true;
							break; case EOSModel.EOS_60D: value = true;
							break; case EOSModel.EOS_70D: value = true;
							break; case EOSModel.EOS_77D: value = true;
							break; case EOSModel.EOS_80D: value = true;
							break; case EOSModel.EOS_DIGITAL_REBEL_XTi:	break;
							break; case EOSModel.EOS_DIGITAL_REBEL_XSi:	value = true;
							break; case EOSModel.EOS_REBEL_T1i:	value = true;
							break; case EOSModel.EOS_REBEL_T2i: value = true;
							break; case EOSModel.EOS_REBEL_T3i: value = true;
							break; case EOSModel.EOS_REBEL_T4i: value = true;
							break; case EOSModel.EOS_REBEL_T5i: value = true;
							break; case EOSModel.EOS_REBEL_T6i: value = true;
							break; case EOSModel.EOS_REBEL_T6s: value = true;
							break; case EOSModel.EOS_REBEL_T7i: value = true;
							break; case EOSModel.EOS_REBEL_T3: value = true;
							break; case EOSModel.EOS_REBEL_T5: value = true;
							break; case EOSModel.EOS_REBEL_T6: value = true;
							break; case EOSModel.EOS_REBEL_T7: value = true;
							break; case EOSModel.EOS_REBEL_T100: value = true;
							break; case EOSModel.EOS_DIGITAL_REBEL_XS: value = true;
							break; case EOSModel.EOS_REBEL_SL1: value = true;
							break; case EOSModel.EOS_REBEL_SL2: value = true;
							break; case EOSModel.EOS_RP: value = true;
							break; case EOSModel.EOS_R: value = true;
							break; case EOSModel.EOS_M200: value = true;
							break; case EOSModel.EOS_Type1_Cameras_Follow: break;
							break; case EOSModel.EOS_20Da: break;
							break; case EOSModel.EOS_20D: break;
							break; case EOSModel.EOS_1D_Mark_II_N: break;
							break; case EOSModel.EOS_1D_Mark_II: break;
							break; case EOSModel.EOS_1Ds_Mark_II: break;
							break; case EOSModel.EOS_5D: break;
							break; case EOSModel.EOS_Kiss_N_REBEL_XT_350D: break;
							break; case EOSModel.EOS_NOT_FOUND: break;
					}
					break;
			} // compatiblegroup
			return value;
		}

		
		/// <summary>
		/// returns the prefered short name
		/// </summary>
		public static string FindModelName(string subName)
		{
			EOSModel model = ModelFromSubstring(subName);
			return Enum.GetName(typeof (EOSModel), model);
		}


		/// <summary>
		/// Compatibility groups in a List
		/// </summary>
		public static ArrayList GroupNames(int whichGroup)
		{
			// Feeds each enum member's own name back through isGroupCompatible. This only works
			// because each name resolves to its own member, which is what VerifyModelNameOrder
			// checks. The result keeps enum order.
			ArrayList value = new ArrayList();
			foreach (uint type in Enum.GetValues(typeof(EOSModel)))
			{
				string itemName = Enum.GetName(typeof(EOSModel), type);
				if (isGroupCompatible(itemName, whichGroup))
					value.Add(itemName);
			}
			return value;
		}


		/// <summary>
		/// make sure the enum list is in the same order as the enum item
		/// </summary>
		public static bool VerifyModelNameOrder()
		{
			// Returns false if any member's name fails to round-trip through ModelFromSubstring.
			// That happens when an earlier member's name is a substring of a later one, so a
			// reordering of the enum would show up here.
			bool value = true;
			foreach (uint type in Enum.GetValues(typeof(EOSModel)))
			{
				string itemName = Enum.GetName(typeof(EOSModel), type);
				// "EOS_1D_Mark_II" has to resolve to itself, not to EOS_1D_Mark_III or
				// EOS_1D_Mark_II_N; it does, because neither of those names is a substring of it.
				EOSModel c1 = ModelFromSubstring(itemName);
				EOSModel c2 = (EOSModel)type;
				if (c1 != c2)
					value = false;
			}
			return value;
		}


	    
		/// <summary>
		/// Save the profile to disk.  Save when the user has chosen to change any
		/// values.
		/// </summary>
		public bool SaveCameraProfile()
		{
			// Returns true only when the XML file is fully written. Any exception, including a
			// failed cast or I/O error, shows a message box and returns false.
			bool value = false;
			try
			{
				// Runs before anything is merged or serialized, so whatever it adjusts in
				// modelProfile is in place for both steps.
				modelProfile.PrepareForSave();

				// add new values to save List 
				if (modelProfile.gatherCameraInfo)
                {
	                // Throws InvalidCastException if the image-quality property is not a
	                // CameraProperty; the catch below reports it.
	                CameraProperty item = (CameraProperty) propertyImageQuality;
	                if (item.CacheEnabled)
	                {
		                foreach (KeyValuePair<string, int> pair in item.ValueCache)
		                {
			                // Each cached entry becomes "name,hexvalue". A key "RAW" with value
			                // 100 is stored as "RAW,64".
			                string name = string.Format("{0},{1:x}", pair.Key.ToString(), pair.Value);
			                // LOOK FOR MATCHES
			                bool match = false;
			                foreach (string value2 in modelProfile.imageQualities)
			                {
				                // The comparison ignores case, so "raw,64" already in the list
				                // blocks adding "RAW,64".
				                if (string.Compare(name, value2, true) == 0)
					                match = true;
							}

			                if (!match)
				                modelProfile.imageQualities.Add(name);
						} // imageQuality
					}

	                item = propertyDriveMode;
		            if (item.CacheEnabled)
		            {
			            foreach (KeyValuePair<string, int> pair in item.ValueCache)
			            {
				            string name = string.Format("{0},{1:x}", pair.Key.ToString(), pair.Value);
				            // LOOK FOR MATCHES
				            bool match = false;
				            foreach (string value2 in modelProfile.driveModes)
				            {
					            if (string.Compare(name, value2, true) == 0)
						            match = true;
								}

				            if (!match)
					            modelProfile.driveModes.Add(name);
							} // drivemode
				}
		        // The sorts run only when gatherCameraInfo is set, the same condition as the merge
		        // above.
		        modelProfile.imageQualities.Sort();
		        modelProfile.driveModes.Sort();
		        modelProfile.cfnValues.Sort();
			}

			//=============================================
			// save modelProfile
				
				File.Delete(cameraSpecificProfilePathName);
				// File.Delete does not throw for a missing file, so a first save simply creates
				// it. Only the per-camera path is written here.
				FileStream file = File.Create(cameraSpecificProfilePathName);
				// The namespace must match the one in _readCameraModel, or a saved file would not
				// deserialize there.
				var serializer = new XmlSerializer(typeof (CameraProfile), "http://www.camera-profiles.example");
			    serializer.Serialize(file, modelProfile);
				file.Close();
				value = true;

			}
			catch (Exception err)
			{
				MessageBox.Show(string.Format("Can't save camera profile err={0}", err.Message));
			}

			return value;
		}


		private bool _readCameraModel(string pathname)
		{
			// Returns false and leaves modelProfile untouched on any failure, such as a missing
			// file or bad XML. Deserialize must succeed before the assignment happens.
			bool value = false;
			try
			{
				//===================================================
				// Open all values for the current camera model.  The user can edit and
				// over-ride these values.

				FileStream file = File.OpenRead(pathname);
				var serializer = new XmlSerializer(typeof (CameraProfile), "http://www.camera-profiles.example");
				// Replaces the whole profile object, so defaults set on the previous instance do
				// not carry over.
				modelProfile = (CameraProfile) serializer.Deserialize(file);
				file.Close();
				value = true;
			}
			catch (Exception)
			{
				// just leave it
			}

			return value;
		}


		/// <summary>
		/// Constructor
		/// </summary>
		public CameraModel(CameraSession cameraModel)
		{
			// set the camera model specific stuff
			IntPtr cameraRef = cameraModel.CameraDevice;
			// The name and serial number the session reports drive both the model lookup and the
			// profile file names.
			string fullName = cameraModel.Name;
			ArrayList mlist;

			bool result1 = VerifyModelNameOrder();


			//====================================================
			// Some generic data

			fullCameraName = fullName;
			// An unrecognized camera becomes EOS_Unknown, and its profile files are then named
			// "EOS_Unknown...".
			eosModel = ModelFromSubstring(fullName);
			modelName = Enum.GetName(typeof(EOSModel), eosModel);

			//==============================================
			// data file for camera settings
			cameraSpecificProfilePathName = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
			       + "\\" + Assembly.GetEntryAssembly().GetName().Name + "\\EOSCameraProfiles\\";
			// create folder if missing
			if (!Directory.Exists(cameraSpecificProfilePathName))
			{
				try
				{ Directory.CreateDirectory(cameraSpecificProfilePathName); }
				catch (Exception err)
				{ MessageBox.Show(string.Format("Can't create cameraProfile folder err={0}", cameraSpecificProfilePathName, err.Message)); }
			}
			// The per-camera file is named modelName, a hyphen, the session's serial number and
			// ".xml" inside the user's Personal folder.
			cameraSpecificProfilePathName = cameraSpecificProfilePathName + modelName + "-" + cameraModel.SerialNumber + ".xml";


			// data file for model settings
			modelSpecificProfilePathName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
			       + "\\" + Assembly.GetEntryAssembly().GetName().Name + "\\EOSCameraProfiles\\" + modelName + ".xml";

			//=============================================================
			// read in any camera settings over-riding the default presets

			modelProfile = new CameraProfile();

			// With autoRetry off, no file is read and defaults are applied. Otherwise the
			// per-camera file is tried, then the per-model file, and defaults are applied only if
			// both reads fail.
			if (!CameraSession.autoRetry)
				modelProfile.ApplyModelDefaults(eosModel);
			else 
			if (!_readCameraModel(cameraSpecificProfilePathName))
			{
				if (!_readCameraModel(modelSpecificProfilePathName))
					modelProfile.ApplyModelDefaults(eosModel);
			}

			// A profile loaded from disk with a different major or minor version is overwritten by
			// model defaults, so stale files don't feed older specs into the lists below.
			if (
				modelProfile.majorVersion != CameraProfile.MajorVersion ||
				modelProfile.minorVersion != CameraProfile.MinorVersion)
			{
				modelProfile.ApplyModelDefaults(eosModel);
			}


			// Runs on whichever profile survived the steps above, before the lists are built.
			modelProfile.ClampSleepSettings();

			// Unless the profile says to override the default specs, defaults are applied again
			// here even after a successful file load.
			if (!modelProfile.overrideDefaultSpecs)
				modelProfile.ApplyModelDefaults(eosModel);

			//======================================
			// build all the properties

			controlProperties = new ArrayList();
			// mlist is only an alias, so each Add lands in the field just created.
			mlist = controlProperties;
			foreach (PropertySpec spec in modelProfile.controlProperties)
				mlist.Add(spec.CreateProperty(cameraModel.host));

			statusProperties = new ArrayList();
			mlist = statusProperties;
			foreach (PropertySpec spec in modelProfile.statusProperties)
				mlist.Add(spec.CreateProperty(cameraModel.host));

			setupProperties = new ArrayList();
			mlist = setupProperties;
			foreach (PropertySpec spec in modelProfile.setupProperties)
				mlist.Add(spec.CreateProperty(cameraModel.host));

			bodyProperties = new ArrayList();
			mlist = bodyProperties;
			foreach (PropertySpec spec in modelProfile.bodyProperties)
				mlist.Add(spec.CreateProperty(cameraModel.host));

			otherProperties = new ArrayList();
			mlist = otherProperties;
			foreach (PropertySpec spec in modelProfile.otherProperties)
				mlist.Add(spec.CreateProperty(cameraModel.host));




			//=============================================
			// a list of all properties

			allProperties = new ArrayList();
			// This order, control then setup then status then body then other, decides which
			// property the last-match scans below end up keeping.
			foreach (PropertyBase cfl in controlProperties)
				allProperties.Add(cfl);
			foreach (PropertyBase cfl in setupProperties)
				allProperties.Add(cfl);
			foreach (PropertyBase cfl in statusProperties)
				allProperties.Add(cfl);
			foreach (PropertyBase cfl in bodyProperties)
				allProperties.Add(cfl);
			foreach (PropertyBase cfl in otherProperties)
				allProperties.Add(cfl);


			//===============================================
			// some init properties which initialize in different areas

			initialProperties = new ArrayList();
			// pop these first
			foreach (PropertyBase cfl in setupProperties)
				initialProperties.Add(cfl);

			// then the rest of the properties
			foreach (PropertyBase cfl in controlProperties)
				initialProperties.Add(cfl);


			//=============================================================
			// just keep a list of properties that bulb imaging stuff as wll as stuff the
			// user wants to see during imaging

			modelProfile.cfnImageProcessing = new ArrayList();
			// GetType equality selects only exact NamedProperty instances from the status list;
			// subclasses are not collected.
			foreach (PropertyBase cfl in statusProperties)
			{
				if (cfl.GetType() == typeof (NamedProperty))
					modelProfile.cfnImageProcessing.Add(cfl);
			}


			// Reset before the scan so both stay null when the profile has no ID 263 or 262
			// property.
			propertyColorTemp = null;
			propertyWhiteBalance = null;



			//============================================================
			//=== find the properties in the list

			foreach (PropertyBase prop in allProperties)
			{
				// Each property is tested against the IDs in turn, and a later property with the
				// same ID overwrites an earlier assignment. A cast throws if the profile builds a
				// different property type for one of these IDs. Exposure steps needs both ID 9 and
				// InParam 257.
				if (prop.ID == 1030u)
					propertyTv = (EnumProperty)prop;

				else
					if (prop.ID == 1029u)
						propertyAv = (EnumProperty)prop;
					else
						if (prop.ID == 1026u)
							propertyISO = (EnumProperty)prop;

						else
							if (prop.ID == 256u)
								propertyImageQuality = (CameraProperty)prop;

							else
								if (prop.ID == 1281u)
									propertyEvfMode = (CameraProperty)prop;

								else
									if (prop.ID == 1294u)
										propertyEvfAFMode = (CameraProperty)prop;

									else
										if (prop.ID == 1034u)
											propertyAvailableShots = (CameraProperty)prop;

										else
											if (prop.ID == 1025u)
												propertyDriveMode = (CameraProperty)prop;

											else
												if (prop.ID == 1024u)
												{
													propertyAEMode = (CameraProperty)prop;
													// With useAEModeSelect on, the AE-mode property also
													// carries 1078 as its IDAlternate.
													if (modelProfile.useAEModeSelect)
														// attempt to override AEMode property
														propertyAEMode.IDAlternate = 1078u;
												}

												else
													if (prop.ID == 263u)
														propertyColorTemp = (RangeProperty)prop;

													else
														if (prop.ID == 262u)
															propertyWhiteBalance = (EnumProperty)prop;

														else
															if (prop.ID == 9u && 
																prop.InParam == 257u)
																propertyExposureSteps = (NamedProperty)prop;



			} // look for name

			// Applies to every property in allProperties, not only the named ones.
			if (CameraType == 1u)
			{
				foreach (PropertyBase prop in allProperties)
					prop.RequiresLocking = true;
			}




			// The literal 11 converts implicitly to the uint parameter.
			propertySaveTo = FindPropertyInList(11, allProperties);
			// Reassigns the image-quality field found in the scan. Both use the last ID 256 match
			// in allProperties, so the result is the same object.
			propertyImageQuality = FindPropertyInList(256u, allProperties);
			// The profile must supply ID 256 and ID 1025 properties, because both are dereferenced
			// here. Caching follows gatherCameraInfo, which SaveCameraProfile later uses to merge
			// the cached values.
			propertyImageQuality.CacheEnabled = modelProfile.gatherCameraInfo;
			propertyDriveMode.CacheEnabled = modelProfile.gatherCameraInfo;
			// A missing ID 260 leaves this null, since casting null succeeds.
			propertyFocusInfo = (FocusInfoProperty)FindPropertyInList(260u, allProperties);
		} // New CameraModel


		public PropertyBase FindPropertyInList(uint id, ArrayList list)
		{
			// Scans the whole list and keeps the last property with a matching ID, not the first,
			// and returns null when none matches.
			PropertyBase value = null;
			foreach (PropertyBase prop in list)
				if (prop.ID == id)
					value = prop;
			return value;
		}


		public PropertyBase FindProperty(uint id)
		{
			// Searches control, status, setup, other, then body, and stops at the first list that
			// has a match. This order differs from allProperties, so a duplicated ID can resolve
			// to a different object than the constructor picked.
			PropertyBase value = null;

			if (value == null)
				value = FindPropertyInList(id, controlProperties);
			if (value == null)
				value = FindPropertyInList(id, statusProperties);
			if (value == null)
				value = FindPropertyInList(id, setupProperties);
			if (value == null)
				value = FindPropertyInList(id, otherProperties);
			if (value == null)
				value = FindPropertyInList(id, bodyProperties);

			return value;
		}


		public void SetByNameAndValue(CameraSession cam, string name, string val)
		{
			PropertyBase item = null;
			// Names are compared ignoring case, and the last match in allProperties wins. An
			// unknown name does nothing.
			foreach (PropertyBase prop in allProperties)
				if (string.Compare(prop.Name, name, true) == 0)
					item = prop;

			if (item != null)
			{
				// The new value is staged as a string on the property, and the shutter controller
				// then writes it to the camera.
				item.NewStrValue = val;
				cam.shutterController.WriteProperty(cam, item);
			}

		} // SetByNameAndValue


		public void VerifyByNameAndValue(CameraSession cam, string name, string val, string desc)
		{
			// Blocks in a modal loop: the property is read from the camera, and while its string
			// differs from val the user is asked to change the setting. Each OK re-reads the
			// property, and Cancel ends the loop without any error. An unknown name returns at
			// once.
			PropertyBase item = null;
			foreach (PropertyBase prop in allProperties)
				if (string.Compare(prop.Name, name, true) == 0)
					item = prop;

			if (item != null)
			{
				DialogResult result = DialogResult.OK;
				string msg = string.Format("Please set the camera {0} to {1}", name, val);

				cam.shutterController.ReadProperty(cam, item);
				// The comparison is case-sensitive and exact, unlike the name lookup above it.
				while (result == DialogResult.OK && item.StrValue != val)
				{
					result = MessageBox.Show(msg, desc,
						MessageBoxButtons.OKCancel, MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button1);
					cam.shutterController.ReadProperty(cam, item);
				}
			}

		} // VerifyByNameAndValue


		public void DropAnchor(CameraSession cam, string name)
		{
			// Finds the property by case-insensitive name and calls its ApplyEdit; nothing is sent
			// to the camera here, and an unknown name does nothing.
			PropertyBase item = null;
			foreach (PropertyBase prop in allProperties)
				if (string.Compare(prop.Name, name, true) == 0)
					item = prop;

			if (item != null)
			{
				item.ApplyEdit();
			}

		} // DropAnchor


		/// <summary>
		/// Long exposure relative value
		/// </summary>
		public void SetByNameAndValueRelative(CameraSession cam, string name, string rval)
		{
			// Moves a property by a signed number of steps from its current value instead of
			// setting an absolute one, then writes it.
			PropertyBase item = null;
			foreach (PropertyBase prop in allProperties)
				if (string.Compare(prop.Name, name, true) == 0)
					item = prop;

			if (item != null)
			{
				// The parse runs only after a property matched, so an unknown name never parses. A
				// non-integer string such as "two" throws FormatException before anything is
				// written. "-2" steps the property back two positions.
				int rv = int.Parse(rval);
				item.StepValue(rv);
				cam.shutterController.WriteProperty(cam, item);
			}

		} // SetByNameAndValueRelative

	}
}
