/*
 * Holds the per-model camera description used by a shooting and download workflow: timing limits,
 * bulb-exposure thresholds, capability flags, an optional ISO correction table and five lists of
 * property specifications. ApplyModelDefaults is the central step. It sets capability flags from
 * the model, picks model-specific SDK enum types and flags, and rebuilds every property list, so
 * it must run before BuildCameraCommands or PrepareForSave. BuildCameraCommands then reads the
 * created property objects behind the control and setup specs and turns them into Verify or
 * SetProperty commands. BuildCfnReport checks custom-function values to decide whether fast bulb
 * bracketing may stay on. The public fields and properties are what XmlSerializer writes when a
 * profile is saved, after PrepareForSave has stamped the version and copied each spec's status.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Collections;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using static SOLDAFEN.EDSDK;
using TalmeVio.Props;
using SOLDAFEN;
using CameraSdk;
using App.Events.Shutdown;
using App.Events.Items;
using App.Events.Jobs;
using App.Events.Commands;
using App.Events.Core;
using App.Events.Capture;

namespace TalmeVio
{
    /// <summary>
    /// This class holds all of the camera specific information needed to perform the shoot and process operation.
    /// This info is composed of
    /// 1. Property Specifications
    /// 2. Custom Function Nodes, etc.
    /// Since there are many relationships between these parts, a particular CameraProfile is set up
    /// for each type of camera.
    /// </summary>
    
    [Serializable()]
    public class CameraProfile
    {
        /// <summary>
        /// Shared by every profile. ApplyModelDefaults turns it into the read-only flag of the "AF
        /// Mode" setup spec, so a change only affects specs built by later ApplyModelDefaults
        /// calls.
        /// </summary>
        public static bool AFModeIsWriteable = false;
        /// <summary>
        /// When true, BuildCameraCommands also emits a command for the "Save To" setup spec (id
        /// 11). Otherwise that spec is never turned into a command. The flag is static, so it
        /// applies to every profile at once.
        /// </summary>
        public static bool InitializeSaveTo = false;
        /// <summary>
        /// The constructor and UpdateVersion copy these static numbers into
        /// majorVersion/minorVersion, so a saved profile records the version that was current when
        /// it was built or saved.
        /// </summary>
        public static int MajorVersion = 1;
        public static int MinorVersion = 0;

        /// <summary>
        /// Global switch read by GetIsoStops. While it is false, every profile's ISOTable is
        /// ignored even if ApplyModelDefaults filled it, and plain logarithmic stops are used.
        /// </summary>
        public static bool UseISOTable = false;

        /// <summary>
        /// Persisted copies of the static version numbers, refreshed by UpdateVersion just before
        /// saving.
        /// </summary>
        public int majorVersion;
        public int minorVersion;
        public string description;
        public CameraStats stats;
        /// <summary>
        /// Private, but XmlSerializer still round-trips it through the public ImageNumber property.
        /// The same holds for previousFolderName through PreviousFolderName.
        /// </summary>
        private int imageNumber;
        private string previousFolderName;

        public Point evfImageSize;

        /// <summary>
        /// Starts at 1. ApplyModelDefaults sets 1.0, 1.3 or 1.6 depending on the model. The case
        /// that only sets crop and sensor size shows it is treated as model data and not computed.
        /// </summary>
        public double cropFactor;

        /// <summary>
        /// Defaults to 300. ClampSleepSettings keeps it between 50 and 1000, replacing anything
        /// below 50 with 100.
        /// </summary>
        public int liveViewDriveLensSleep;

        /// <summary>
        /// ClampSleepSettings keeps the busy sleep within 50..1000 and the busy count within
        /// 3..100. Out-of-range low values are replaced by 300 and 50 rather than by the bound. The
        /// download count defaults to 1 and is not clamped.
        /// </summary>
        public int propertyRWBusySleep;
        public int propertyRWMaxBusyCount;
        public int propertyRWMaxBusyCountDownload;

        // Some cameras download the image in segments.
        public bool downloadInBlocks;
        /// <summary>
        /// Defaults to 1024. ApplyModelDefaults uses 512 for the group that downloads in blocks and
        /// 1024 for some later cases. ClampSleepSettings resets any value outside 512..4096 to
        /// 1024.
        /// </summary>
        public int downloadBlockSizeInK;

        public string ftpFolder;

        /// <summary>
        /// ArrayList is untyped, so the attribute tells XmlSerializer that each element is a
        /// CameraCommand when reading and writing.
        /// </summary>
        [XmlArrayItem(typeof(CameraCommand))]
        public ArrayList lastCameraSettings;

        /// <summary>
        /// correctForAEMode starts false and is set true by only one model case in
        /// ApplyModelDefaults. Nothing else in this class reads either flag.
        /// </summary>
        public bool overrideDefaultSpecs;
        public bool correctForAEMode;

        /// <summary>
        /// Orientation override is off by default, with orientation value 1. The class itself never
        /// reads these, so they only carry persisted settings.
        /// </summary>
        public bool overrideCameraOrientation;
        public uint cameraOrientation;

        /// <summary>
        /// AE mode is written with the model-specific AEModeType only when canOverrideModeDial,
        /// overrideModeDial and hasModeDial are all true. BuildCameraCommands also sends AE mode as
        /// SetProperty only when both override flags are true, or when useAEModeSelect is set.
        /// </summary>
        public bool overrideModeDial;
        public bool canOverrideModeDial;
        /// <summary>
        /// One of the three flags that CanDoBulb ORs together. ApplyModelDefaults sets it true for
        /// many models but never back to false, so it keeps any earlier true value.
        /// </summary>
        public bool hasBulbMode;
        /// <summary>
        /// The constructor sets bulbMinimum to 0.5 and bulbSwitch to 0.8. Most model cases override
        /// both, for example 0.1 and 0.4, or 0.7 and 1.0.
        /// </summary>
        public double bulbMinimum;

        public double bulbSwitch;
        public double bulbCorrection;

        /// <summary>
        /// Defaults to 0.032. Several model cases replace it with their own value, such as 0.042 or
        /// 0.125.
        /// </summary>
        public double bulbMinimumMX2;

        /// <summary>
        /// Another input to CanDoBulb. It is set true by many consumer-body cases and explicitly
        /// false by two cases that instead set hasBulbMode.
        /// </summary>
        public bool hasTvBulbSetting;
        public bool hasModeDial;
        public bool useNonAFBulbMode;
        /// <summary>
        /// Lets BuildCameraCommands send AE mode as SetProperty even when the mode-dial override is
        /// off. Only the case that also clears hasModeDial turns it on.
        /// </summary>
        public bool useAEModeSelect;

        private double defaultLensTwistFStop;

        /// <summary>
        /// Public so that XmlSerializer persists it. DefaultLensTwistFStop is XmlIgnore and reads
        /// and writes through this field, so this is the saved form of the lens f-stop.
        /// </summary>
        public double SavedLensTwistFStop;
        /// <summary>
        /// Neither field is persisted, because both are private and RampedLensFStop is XmlIgnore. A
        /// reloaded profile therefore starts with ramping off until RampedLensFStop is set again.
        /// </summary>
        private double rampedLensFStop;
        private bool lensFStopIsRamped;

        /// <summary>
        /// Backing field for BulbBracketPauseISO. The constructor writes 801 straight into it, so
        /// the setter's range is not applied to that starting value.
        /// </summary>
        private double bulbBracketPauseISO;
        /// <summary>
        /// Setter limits the value to the range 100..12800. The getter returns whatever the field
        /// holds.
        /// </summary>
        public double BulbBracketPauseISO
        {
            get
            {
                return bulbBracketPauseISO;
            }
            set
            {
                // Clamp is Min then Max: 50 becomes 100, 20000 becomes 12800, and 1600 passes
                // through unchanged.
                bulbBracketPauseISO = Math.Max(Math.Min(value, 12800), 100);
            }
        }

        private int bulbBracketPauseNormal;
        /// <summary>
        /// Pause value kept within 50..2000. The constructor starts it at 200 by writing the field
        /// directly.
        /// </summary>
        public int BulbBracketPauseNormal
        {
            get
            {
                return bulbBracketPauseNormal;
            }
            set
            {
                // For example, 10 becomes 50, 5000 becomes 2000, and 200 is unchanged.
                bulbBracketPauseNormal = Math.Max(Math.Min(value, 2000), 50);
            }
        }
        private int bulbBracketPauseLong;
        /// <summary>
        /// Longer pause kept within 50..8000, starting at 2000. For example, 10000 is stored as
        /// 8000 and 0 as 50.
        /// </summary>
        public int BulbBracketPauseLong
        {
            get
            {
                return bulbBracketPauseLong;
            }
            set
            {
                bulbBracketPauseLong = Math.Max(Math.Min(value, 8000), 50);
            }
        }

        private bool useFastBulbBracketing;
        /// <summary>
        /// Starts false. BuildCfnReport sets it false whenever the custom-function check finds a
        /// problem, but nothing here sets it back to true.
        /// </summary>
        public bool UseFastBulbBracketing
        {
            get
            {
                return useFastBulbBracketing;
            }
            set
            {
                useFastBulbBracketing = value;
            }
        }

        /// <summary>
        /// Selects which value of custom function 514 BuildCfnReport accepts. With the flag set, 0
        /// is required, otherwise 3. The flag also selects the wording of the report lines. Only
        /// one model case sets it true.
        /// </summary>
        public bool cfn202OldVersion;

        /// <summary>
        /// Readable names for the boolean arguments of PropertySpec. The read-only argument
        /// receives WRITEABLE (false) or READONLY (true), so WRITEABLE means "not read-only" rather
        /// than a separate write flag.
        /// </summary>
        private const bool WRITEABLE = false;
        private const bool READONLY = true;
        private const bool HASPROPDESC = true;
        private const bool NOPROPDESC = false;
        private const bool ISSTATIC = true;
        private const bool NOTSTATIC = false;

        // this state variable lets me know what general type of EOS camera we are using.
        public uint cameraType;

        /// <summary>
        /// Set true by the model cases for the 1-series bodies and never cleared by
        /// ApplyModelDefaults, so a true value survives a later call for another model.
        /// </summary>
        public bool isEOS1Series;

        /// <summary>
        /// Bulb-end capability, set true by every group in the first switch except the
        /// block-download group and the default branch.
        /// </summary>
        public bool canBulbEnd;

        /// <summary>
        /// Capability flags filled by the first switch in ApplyModelDefaults. They only move from
        /// false to true there, and canLiveView also decides whether live-view specs and "Evf Mode"
        /// are added.
        /// </summary>
        public bool canClickWBEvf;
        public bool canDoAfEvf;
        public bool canDriveLensEvf;
        public bool canEvfAFMode;
        public bool canFocusInfo;
        public bool canLensName;
        public bool canLensStatus;
        public bool canLiveView;
        public bool canShutterButton;

        /// <summary>
        /// The block-download group sets requiresLocking true and usesJobStatusChanged false. Many
        /// consumer bodies set requiresLocking in the second switch, and one case sets it false.
        /// </summary>
        public bool usesJobStatusChanged;
        public bool requiresLocking;

        /// <summary>
        /// Defaults to 4000x3000. Cases that do not assign a size keep the earlier value, whether
        /// from the constructor, from a loaded profile or from a previous ApplyModelDefaults call.
        /// </summary>
        public Size sensorSize;
        /// <summary>
        /// Set true just before the second switch, so cases that do not mention it, such as the one
        /// with only crop and size, leave it true.
        /// </summary>
        public bool gatherCameraInfo;

        /// <summary>
        /// Default 2500..10000 in steps of 100, and 2800 for two model cases. The three values are
        /// passed straight into the "Color Temperature" RangeProperty when canDoColorTemperature
        /// holds.
        /// </summary>
        public uint minimumColorTemp;
        public uint maximumColorTemp;
        public uint incrementColorTemp;

        // This collection are properties that are part of the image variation approach we take
        // with cameras.
        [XmlArrayItem(typeof(PropertySpec))]
        public ArrayList controlProperties;

        // This collection are all dynamically updated properties we need to get the state of the
        // camera.
        [XmlArrayItem(typeof(PropertySpec))]
        public ArrayList statusProperties;

        // This collection are the properties that set up the camera before the shooting process
        [XmlArrayItem(typeof(PropertySpec))]
        public ArrayList setupProperties;

        // This collection are the body properties
        [XmlArrayItem(typeof(PropertySpec))]
        public ArrayList bodyProperties;

        // This collection are the other properties, besides the body
        [XmlArrayItem(typeof(PropertySpec))]
        public ArrayList otherProperties;

        /// <summary>
        /// These three string lists are created empty by the constructor and are not filled by
        /// anything in this class. The attribute only tells XmlSerializer their element type.
        /// </summary>
        [XmlArrayItem(typeof(String))]
        public ArrayList imageQualities;

        [XmlArrayItem(typeof(String))]
        public ArrayList driveModes;

        [XmlArrayItem(typeof(String))]
        public ArrayList cfnValues;

        // these are for internal use and not persisted.
        [XmlIgnore]
        private ArrayList allProperties;

        /// <summary>
        /// XmlIgnore keeps this public list out of saved XML. BuildCfnReport casts each element to
        /// PropertyBase, so only property objects may be added to it.
        /// </summary>
        [XmlIgnore]
        public ArrayList cfnImageProcessing;   // this is used for checking cfns so we can switch on/off fast bulb bracketing

        /// <summary>
        /// XmlElement writes each IsoEntry as a repeated element directly inside the profile, with
        /// no wrapper element. Reading it back needs IsoEntry's public parameterless constructor.
        /// </summary>
        [XmlElement(typeof(CameraProfile.IsoEntry))]
        public ArrayList ISOTable;

        /// <summary>
        /// Plain accessors. They exist so that XmlSerializer, which ignores private fields, still
        /// saves and restores the backing field.
        /// </summary>
        public string PreviousFolderName
        {
            get
            {
                return previousFolderName;
            }
            set
            {
                previousFolderName = value;
            }
        }

        public int ImageNumber
        {
            get
            {
                return imageNumber;
            }
            set
            {
                imageNumber = value;
            }
        }

        /// <summary>
        /// True when any one of the three bulb routes is available: a bulb mode, a shutter-button
        /// capability or a Tv bulb setting.
        /// </summary>
        public bool CanDoBulb
        {
            get
            {
                return hasBulbMode || canShutterButton || hasTvBulbSetting;
            }
        }
        
        /// <summary>
        /// Converts an ISO value to stops relative to ISO 100 as log2(e) - log2(100). For example,
        /// 400 gives 2, 100 gives 0 and 50 gives -1. Zero or negative input produces -Infinity or
        /// NaN, not an exception.
        /// </summary>
        public static double IsoToStops(double e)
        {
            return (Math.Log(e, 2) - Math.Log(100, 2));
        }

        /// <summary>
        /// Looks e up in ISOTable only when the static UseISOTable flag is on. A matching entry's
        /// ReferenceIso is converted instead of e, otherwise e itself is converted.
        /// </summary>
        public double GetIsoStops(double e)
        {

            if (UseISOTable)
            {
                
                // Linear scan, and the first entry whose IsoKey exactly equals e wins. With the
                // table from the case that adds 16 entries, 3200 maps to 2825, giving about 4.82
                // stops instead of 5.
                foreach (IsoEntry entry in ISOTable)
                {
                    if (entry.IsoKey == e) return IsoToStops(entry.ReferenceIso);
                }
            }
            
            // Reached when the table is off, empty or has no exact match. For example, 1600 always
            // gives 4 here.
            return IsoToStops(e);
        }

        /// <summary>
        /// XmlIgnore, so the value persists through the public SavedLensTwistFStop field instead.
        /// The getter prefers a non-zero ramped value while ramping is active and otherwise returns
        /// the saved value.
        /// </summary>
        [XmlIgnore]
        public double DefaultLensTwistFStop
        {
            get
            {
                // Both conditions are checked. A ramped value of 0 therefore falls back to the
                // saved f-stop even if the flag were somehow left set.
                if (lensFStopIsRamped && rampedLensFStop != 0)
                {
                    return rampedLensFStop;
                }
                else
                {
                    return SavedLensTwistFStop;
                }
            }
            set
            {
                // Writes the same value into the private field and into the public
                // SavedLensTwistFStop. The getter reads only the latter.
                defaultLensTwistFStop = value;
                SavedLensTwistFStop = (double)value;
            }
        }
        [XmlIgnore]
        public double RampedLensFStop
        {
            get
            {
                return rampedLensFStop;
            }
            set
            {
                if (value == 0)
                {
                    lensFStopIsRamped = false;
                }
                else
                {
                    lensFStopIsRamped = true;
                }
                rampedLensFStop = value;
            }
        }

        /// <summary>
        /// Gives every field a usable default so that a new profile works before ApplyModelDefaults
        /// runs. XmlSerializer also uses this constructor before overwriting the fields found in
        /// saved XML.
        /// </summary>
        public CameraProfile()
        {
            majorVersion = CameraProfile.MajorVersion;
            minorVersion = CameraProfile.MinorVersion;
            description = "";
            stats = new CameraStats();
            imageNumber = 0;
            previousFolderName = "";
            evfImageSize = new Point(0, 0);
            cropFactor = 1;
            // These timing defaults already lie inside the ranges ClampSleepSettings enforces: 300
            // for lens drive, 100 and 50 for busy handling, and 1024 for block size.
            liveViewDriveLensSleep = 300;
            propertyRWBusySleep = 100;
            propertyRWMaxBusyCount = 50;
            propertyRWMaxBusyCountDownload = 1;
            downloadInBlocks = false;
            downloadBlockSizeInK = 1024;
            ftpFolder = "";

            lastCameraSettings = new ArrayList();

            overrideDefaultSpecs = false;
            correctForAEMode = false;

            overrideCameraOrientation = false;
            cameraOrientation = 1;

            overrideModeDial = false;
            canOverrideModeDial = false;

            hasBulbMode = false;
            bulbCorrection = 0;
            bulbMinimum = 0.5;
            // Computed from bulbMinimum, so 0.5 + 0.3 = 0.8. ApplyModelDefaults later assigns both
            // values independently, so the 0.3 gap is not kept there.
            bulbSwitch = bulbMinimum + 0.3;
            bulbMinimumMX2 = 0.032;

            hasTvBulbSetting = false;
            hasModeDial = true;

            useNonAFBulbMode = false;

            SavedLensTwistFStop = 0;
            defaultLensTwistFStop = 0;

            rampedLensFStop = 0;
            lensFStopIsRamped = false;

            bulbBracketPauseISO = 801;


            bulbBracketPauseNormal = 200;
            bulbBracketPauseLong = 2000;
            useFastBulbBracketing = false;
            cfn202OldVersion = false;

            useAEModeSelect = false;

            // Starts as 2. ApplyModelDefaults sets 1 only for the block-download group, which in
            // turn chooses legacy image-quality types and exposure-step id 6.
            cameraType = 2;
            isEOS1Series = false;

            canBulbEnd = false;

            canClickWBEvf = false;
            canDoAfEvf = false;
            canDriveLensEvf = false;
            canEvfAFMode = false;
            canFocusInfo = false;
            canLensName = false;
            canLensStatus = false;
            canLiveView = false;
            canShutterButton = false;

            usesJobStatusChanged = false;
            requiresLocking = false;
            sensorSize = new Size(4000, 3000);

            // All lists start empty. allProperties stays empty until ApplyModelDefaults runs, so
            // PrepareForSave on a fresh profile copies nothing.
            controlProperties = new ArrayList();
            setupProperties = new ArrayList();
            bodyProperties = new ArrayList();
            otherProperties = new ArrayList();
            allProperties = new ArrayList();
            imageQualities = new ArrayList();
            driveModes = new ArrayList();
            cfnValues = new ArrayList();
            ISOTable = new ArrayList();

            cfnImageProcessing = new ArrayList();
        }


        /// <summary>
        /// Repairs timing values, for example ones loaded from a saved profile. Each value is
        /// checked against a low and a high bound. A low value is replaced by a fixed default
        /// rather than the bound, and a high value is capped at the bound, except block size, which
        /// is reset either way.
        /// </summary>
        public void ClampSleepSettings()
        {
            // For example, 20 becomes 100 (not 50), 1500 becomes 1000, and 400 is kept.
            if (liveViewDriveLensSleep < 50) liveViewDriveLensSleep = 100;
            if (liveViewDriveLensSleep > 1000) liveViewDriveLensSleep = 1000;
            // Below 50 resets to 300, so 10 becomes 300 while 60 stays 60. A busy count of 2
            // becomes 50 and 150 becomes 100.
            if (propertyRWBusySleep < 50) propertyRWBusySleep = 300;
            if (propertyRWBusySleep > 1000) propertyRWBusySleep = 1000;
            if (propertyRWMaxBusyCount < 3) propertyRWMaxBusyCount = 50;
            if (propertyRWMaxBusyCount > 100) propertyRWMaxBusyCount = 100;
            // Both out-of-range cases fall back to 1024. For example, 256 becomes 1024 and 8192
            // also becomes 1024.
            if (downloadBlockSizeInK < 512) downloadBlockSizeInK = 1024;
            if (downloadBlockSizeInK > 4096) downloadBlockSizeInK = 1024;
        }

        /// <summary>
        /// Runs in three stages: a capability switch, a per-model switch that sets fields and
        /// chooses local SDK types and flags, and a final stage that rebuilds all five spec lists
        /// from those choices. Fields a case does not assign keep their previous values, so calling
        /// this twice with different models can mix settings.
        /// </summary>
        public void ApplyModelDefaults(CameraModel.EOSModel model)
        {
            // First pass: groups models by capability. Models absent from every group, for example
            // two that appear only in the second switch, fall into the default branch.
            switch (model)
            {
                // These cameras are classic cameras, that require locking
                // and use the segmented download method.
                case CameraModel.EOSModel.EOS_20Da:
                case CameraModel.EOSModel.EOS_20D:
                case CameraModel.EOSModel.EOS_1D_Mark_II_N:
                case CameraModel.EOSModel.EOS_1D_Mark_II:
                case CameraModel.EOSModel.EOS_1Ds_Mark_II:
                case CameraModel.EOSModel.EOS_5D:
                case CameraModel.EOSModel.EOS_Kiss_N_REBEL_XT_350D:
                    // Group with cameraType 1: locking, no job-status events and 512K block
                    // downloads. cameraType 1 later picks the legacy image-quality type and
                    // exposure-step id 6 before the second switch.
                    requiresLocking = true;
                    cameraType = 1;
                    usesJobStatusChanged = false;
                    downloadInBlocks = true;
                    downloadBlockSizeInK = 512;
                    break;

                // These cameras are new cameras that use the JobStatusChanged event handling
                // and Bulb End updates.
                case CameraModel.EOSModel.EOS_Unknown:

                case CameraModel.EOSModel.EOS_1D_Mark_IV:
                case CameraModel.EOSModel.EOS_1D_X_Mark_II:
                case CameraModel.EOSModel.EOS_1D_X:

                case CameraModel.EOSModel.EOS_7D_Mark_II:
                case CameraModel.EOSModel.EOS_7D:

                case CameraModel.EOSModel.EOS_6D_Mark_II:
                case CameraModel.EOSModel.EOS_6D:

                case CameraModel.EOSModel.EOS_5DS_R:
                case CameraModel.EOSModel.EOS_5DS:
                case CameraModel.EOSModel.EOS_5D_Mark_III:
                case CameraModel.EOSModel.EOS_5D_Mark_II:
                case CameraModel.EOSModel.EOS_5D_Mark_IV:

                case CameraModel.EOSModel.EOS_50D:

                case CameraModel.EOSModel.EOS_60D:
                case CameraModel.EOSModel.EOS_70D:
                case CameraModel.EOSModel.EOS_77D:
                case CameraModel.EOSModel.EOS_80D:
                case CameraModel.EOSModel.EOS_REBEL_T1i:
                case CameraModel.EOSModel.EOS_REBEL_T2i:
                case CameraModel.EOSModel.EOS_REBEL_T3i:
                case CameraModel.EOSModel.EOS_REBEL_T4i:
                case CameraModel.EOSModel.EOS_REBEL_T5i:
                case CameraModel.EOSModel.EOS_REBEL_T6i:
                case CameraModel.EOSModel.EOS_REBEL_T6s:
                case CameraModel.EOSModel.EOS_REBEL_T7i:
                case CameraModel.EOSModel.EOS_REBEL_T3:
                case CameraModel.EOSModel.EOS_REBEL_T5:
                case CameraModel.EOSModel.EOS_REBEL_T6:
                case CameraModel.EOSModel.EOS_REBEL_T7:
                case CameraModel.EOSModel.EOS_REBEL_T100:

                case CameraModel.EOSModel.EOS_REBEL_SL1:
                case CameraModel.EOSModel.EOS_REBEL_SL2:

                case CameraModel.EOSModel.EOS_RP:
                case CameraModel.EOSModel.EOS_R:

                case CameraModel.EOSModel.EOS_M200:
                case CameraModel.EOSModel.EOS_NOT_FOUND:
                    // The widest capability set. Unknown and not-found models are included, so an
                    // unrecognised camera is treated as fully capable, with job-status events and
                    // live view.
                    canShutterButton = true;
                    canDoAfEvf = true;
                    canFocusInfo = true;
                    canLensStatus = true;
                    canEvfAFMode = true;
                    canBulbEnd = true;
                    canDriveLensEvf = true;
                    canClickWBEvf = true;
                    canLiveView = true;
                    canLensName = true;

                    cameraType = 2;
                    usesJobStatusChanged = true;
                    break;

                case CameraModel.EOSModel.EOS_DIGITAL_REBEL_XSi:
                    // Live view and lens name, but no shutter-button, AF or focus-info capability.
                    // It is the only group here with usesJobStatusChanged false besides the
                    // block-download group.
                    canBulbEnd = true;
                    canDriveLensEvf = true;
                    canClickWBEvf = true;
                    canLiveView = true;

                    canLensName = true;

                    cameraType = 2;

                    usesJobStatusChanged = false;
                    break;

                case CameraModel.EOSModel.EOS_1Ds_Mark_III:
                case CameraModel.EOSModel.EOS_1D_Mark_III:
                case CameraModel.EOSModel.EOS_40D:
                case CameraModel.EOSModel.EOS_DIGITAL_REBEL_XS:
                    // Live-view capable without shutter-button support. canShutterButton is set
                    // false explicitly, although it only ever starts false.
                    canShutterButton = false;
                    canBulbEnd = true;
                    canDriveLensEvf = true;
                    canClickWBEvf = true;
                    canLiveView = true;

                    canLensName = true;

                    cameraType = 2;
                    usesJobStatusChanged = true;
                    break;

                default:
                    // Models not listed above get only lens names and job-status events, so no
                    // live-view specs are added for them later.
                    canLensName = true;

                    cameraType = 2;
                    usesJobStatusChanged = true;
                    break;
            }

            // Set before the second switch so that cases which do not mention it default to
            // gathering camera information. Many cases override it to false.
            gatherCameraInfo = true;


            // By default these properties have these types, but below there are a bunch of exceptions
            Type AEModeType = typeof(EdsAEMode_Basic4);
            // Local defaults that the second switch may replace. They only decide which
            // PropertySpecs are built below and are not stored on the profile.
            Type driveModeType = typeof(EdsDriveMode);
            bool driveModeReadOnly = true;
            Type imageQualityPropertyType = typeof(CameraProperty);

            Type imageQualityType = typeof(EdsImageQuality);
            // cameraType was just set by the first switch, so block-download models start with the
            // legacy quality enum. Their second-switch cases then pick a more specific legacy
            // type.
            if (cameraType == 1) imageQualityType = typeof(EdsImageQualityLegacy);
            bool imageQualityReadOnly = true;

            // Derived from the static AFModeIsWriteable. With its default false, the "AF Mode"
            // spec is built read-only.
            bool afModeReadOnly = !AFModeIsWriteable;

            uint expStepsPropertyId = 257;
            // Same rule as the image quality type: cameraType 1 starts with id 6 and others with
            // 257. Several cases also assign the id explicitly.
            if (cameraType == 1) expStepsPropertyId = 6;

            // Ids used for the four named custom-function status specs. BuildCfnReport tests the
            // same numbers 513..516 on the InParam of its entries.
            uint longExpNoiseReductionId = 513;
            uint highIsoNoiseReductionId = 514;
            uint highlightTonePriorityId = 515;
            uint autoLightingOptimizerId = 516;

            // By default these properties have these flags, but below there are a bunch of exceptions
            bool canDoColorTemperature = true;
            // Defaults shared by most cases. Only two cases raise the minimum to 2800, and those
            // without colour temperature leave these values unused.
            minimumColorTemp = 2500;
            maximumColorTemp = 10000;
            incrementColorTemp = 100;
            bool canDoColorSpace = true;
            bool canDoBatteryQuality = true;
            bool canDoPictureStyle = true;
            bool canDoFlashExposureComp = false;

            // Second pass: per-model numbers and SDK enum types. Cases only assign what differs
            // from the defaults above, so any field or local they omit keeps its earlier value.
            switch (model)
            {
                // Spells out every default again and, unlike the default locals, enables flash
                // exposure compensation. Unknown cameras therefore get a "Flash Comp" setup spec.
                case CameraModel.EOSModel.EOS_Unknown:
                case CameraModel.EOSModel.EOS_NOT_FOUND:
                    gatherCameraInfo = true;
                    bulbMinimum = 0.5;
                    bulbSwitch = 0.8;
                    driveModeType = typeof(EdsDriveMode);
                    driveModeReadOnly = true;
                    imageQualityPropertyType = typeof(CameraProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    imageQualityReadOnly = true;
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;

                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = true;

                    cropFactor = 1;
                    break;

                case CameraModel.EOSModel.EOS_REBEL_T5:
                    gatherCameraInfo = true;
                    driveModeReadOnly = false;
                    imageQualityReadOnly = false;
                    bulbMinimum = 0.1;
                    bulbSwitch = 0.4;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic13);
                    driveModeType = typeof(EdsDriveMode_T1i);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = false;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.6;
                    sensorSize = new Size(5184, 3456);
                    hasTvBulbSetting = true;
                    requiresLocking = true;
                    break;

                case CameraModel.EOSModel.EOS_70D:
                    gatherCameraInfo = true;
                    driveModeReadOnly = false;
                    imageQualityReadOnly = false;
                    
                    bulbMinimum = 0.1;
                    bulbSwitch = 0.3;
                    
                    hasBulbMode = true;
                    driveModeType = typeof(EdsDriveMode_70D);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;
                    
                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;
                    
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;
                    
                    cropFactor = 1.6;
                    sensorSize = new Size(5472, 3648);
                    break;


                case CameraModel.EOSModel.EOS_77D:
                    gatherCameraInfo = true;
                    driveModeReadOnly = true;
                    imageQualityReadOnly = true;
                    
                    bulbMinimum = 0.1;
                    bulbSwitch = 0.3;
                    
                    hasBulbMode = true;
                    driveModeType = typeof(EdsDriveMode_70D);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;
                    
                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;
                    
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;
                    
                    cropFactor = 1.6;
                    sensorSize = new Size(5472, 3648);
                    break;

                case CameraModel.EOSModel.EOS_80D:
                    gatherCameraInfo = true;
                    driveModeReadOnly = false;
                    imageQualityReadOnly = false;
                    
                    bulbMinimum = 0.1;
                    bulbSwitch = 0.3;
                    
                    hasBulbMode = true;
                    driveModeType = typeof(EdsDriveMode_70D);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;
                    
                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;
                    
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;
                    
                    cropFactor = 1.6;
                    sensorSize = new Size(5472, 3648);
                    break;

                case CameraModel.EOSModel.EOS_REBEL_T6:
                    gatherCameraInfo = true;
                    driveModeReadOnly = false;
                    imageQualityReadOnly = false;
                    bulbMinimum = 0.1;
                    bulbSwitch = 0.4;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic17);
                    driveModeType = typeof(EdsDriveMode_T1i);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = false;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;
                    
                    cropFactor = 1.6;
                    sensorSize = new Size(5184, 3456);
                    hasTvBulbSetting = true;
                    requiresLocking = true;
                    break;

                case CameraModel.EOSModel.EOS_REBEL_T6i:
                case CameraModel.EOSModel.EOS_REBEL_T6s:
                    gatherCameraInfo = false;
                    driveModeReadOnly = false;
                    imageQualityReadOnly = false;
                    bulbMinimum = 0.1;
                    bulbSwitch = 0.4;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic17);
                    driveModeType = typeof(EdsDriveMode_SL1);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = false;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;
                    
                    cropFactor = 1.6;
                    sensorSize = new Size(5184, 3456);
                    hasTvBulbSetting = true;
                    requiresLocking = true;
                    break;

                case CameraModel.EOSModel.EOS_REBEL_T7:
                    gatherCameraInfo = true;
                    driveModeReadOnly = true;
                    imageQualityReadOnly = true;
                    bulbMinimum = 0.1;
                    bulbSwitch = 0.4;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic17);
                    driveModeType = typeof(EdsDriveMode_SL1);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = false;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;
                    
                    cropFactor = 1.6;
                    sensorSize = new Size(5184, 3456);
                    hasTvBulbSetting = true;
                    requiresLocking = true;
                    break;

                case CameraModel.EOSModel.EOS_REBEL_T100:
                    gatherCameraInfo = true;
                    driveModeReadOnly = true;
                    imageQualityReadOnly = true;
                    bulbMinimum = 0.1;
                    bulbSwitch = 0.4;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic17);
                    driveModeType = typeof(EdsDriveMode_SL1);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = false;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;
                    
                    cropFactor = 1.6;
                    sensorSize = new Size(5184, 3456);
                    hasTvBulbSetting = true;
                    requiresLocking = true;
                    break;

                case CameraModel.EOSModel.EOS_REBEL_T7i:
                    gatherCameraInfo = true;
                    driveModeReadOnly = true;
                    imageQualityReadOnly = true;
                    bulbMinimum = 0.1;
                    bulbSwitch = 0.4;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic17);
                    driveModeType = typeof(EdsDriveMode_SL1);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = false;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;
                    
                    cropFactor = 1.6;
                    sensorSize = new Size(5184, 3456);
                    hasTvBulbSetting = true;
                    requiresLocking = true;
                    break;

                case CameraModel.EOSModel.EOS_REBEL_T5i:
                    gatherCameraInfo = true;
                    driveModeReadOnly = true;
                    imageQualityReadOnly = true;
                    bulbMinimum = 0.1;
                    bulbSwitch = 0.4;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic17);
                    driveModeType = typeof(EdsDriveMode_T1i);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = false;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;
                    
                    cropFactor = 1.6;
                    sensorSize = new Size(5184, 3456);
                    hasTvBulbSetting = true;
                    requiresLocking = true;
                    break;


                case CameraModel.EOSModel.EOS_REBEL_SL1:
                    gatherCameraInfo = false;
                    driveModeReadOnly = false;
                    imageQualityReadOnly = false;
                    bulbMinimum = 0.1;
                    bulbSwitch = 0.4;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic17);
                    driveModeType = typeof(EdsDriveMode_SL1);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = false;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;
                    
                    cropFactor = 1.6;
                    sensorSize = new Size(5184, 3456);
                    hasTvBulbSetting = true;
                    requiresLocking = true;
                    break;


                case CameraModel.EOSModel.EOS_REBEL_SL2:
                    gatherCameraInfo = false;
                    driveModeReadOnly = false;
                    imageQualityReadOnly = false;
                    bulbMinimum = 0.1;
                    bulbSwitch = 0.4;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic17);
                    driveModeType = typeof(EdsDriveMode_SL1);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = false;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;
                    
                    cropFactor = 1.6;
                    sensorSize = new Size(5184, 3456);
                    hasTvBulbSetting = true;
                    requiresLocking = true;
                    break;

                case CameraModel.EOSModel.EOS_6D:
                    gatherCameraInfo = false;
                    driveModeReadOnly = false;
                    imageQualityReadOnly = false;
                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    bulbMinimum = 0.1;
                    bulbSwitch = 0.5;
 
                    AEModeType = typeof(EdsAEMode_Basic7);
                    hasBulbMode = true;

                    driveModeType = typeof(EdsDriveMode_6D);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;
                    
                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;
                    cropFactor = 1.0;
                    sensorSize = new Size(5472, 3648);
                    break;

                case CameraModel.EOSModel.EOS_6D_Mark_II:
                    gatherCameraInfo = true;
                    driveModeReadOnly = true;
                    imageQualityReadOnly = true;
                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    bulbMinimum = 0.1;
                    bulbSwitch = 0.5;
 
                    AEModeType = typeof(EdsAEMode_Basic7);
                    hasBulbMode = true;

                    driveModeType = typeof(EdsDriveMode_6D);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;
                    
                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;
                    cropFactor = 1.0;
                    sensorSize = new Size(5472, 3648);
                    break;

                case CameraModel.EOSModel.EOS_1D_X_Mark_II:
                    gatherCameraInfo = false;
                    driveModeReadOnly = false;
                    imageQualityReadOnly = false;
                    bulbMinimum = 0.2;
                    bulbSwitch = 0.6;

                    hasModeDial = false;
                    overrideModeDial = true;
                    canOverrideModeDial = true;
 
                    AEModeType = typeof(EdsAEMode_Basic17);

                    hasBulbMode = true;
                    driveModeType = typeof(EdsDriveMode_Basic8);
                    imageQualityPropertyType = typeof(CameraProperty);
                    imageQualityType = typeof(EdsImageQuality1Dx);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;
                    
                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = true;
                    cropFactor = 1.0;
                    sensorSize = new Size(5184, 3456);
                    break;
                    
                case CameraModel.EOSModel.EOS_1D_X:
                    gatherCameraInfo = false;
                    driveModeReadOnly = false;
                    imageQualityReadOnly = false;
                    bulbMinimum = 0.2;
                    bulbSwitch = 0.6;

                    hasModeDial = false;
                    overrideModeDial = true;
                    canOverrideModeDial = true;
 
                    AEModeType = typeof(EdsAEMode_Basic17);

                    hasBulbMode = true;
                    driveModeType = typeof(EdsDriveMode_Basic7);
                    imageQualityPropertyType = typeof(CameraProperty);
                    imageQualityType = typeof(EdsImageQuality1Dx);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;
                    
                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = true;
                    cropFactor = 1.0;
                    sensorSize = new Size(5184, 3456);
                    break;

                case CameraModel.EOSModel.EOS_REBEL_T4i:
                    gatherCameraInfo = false;
                    bulbMinimum = 0.1;
                    bulbSwitch = 0.4;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic17);
                    driveModeType = typeof(EdsDriveMode_T1i);
                    driveModeReadOnly = false;
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 257;
                    canDoColorTemperature = false;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.6;
                    sensorSize = new Size(5184, 3456);
                    hasTvBulbSetting = true;
                    requiresLocking = true;
                    break;

                case CameraModel.EOSModel.EOS_RP:
                    gatherCameraInfo = false;
                    driveModeReadOnly = false;
                    imageQualityReadOnly = false;
                    bulbMinimum = 0.1;
                    bulbSwitch = 0.4;

                    hasBulbMode = true;
                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic17);
                    driveModeType = typeof(EdsDriveMode_RP);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.0;
                    sensorSize = new Size(6240, 4160);
                    hasTvBulbSetting = false;
                    requiresLocking = true;
                    break;
                
                // Differs from its neighbours by having no mode dial, using AE mode select, not
                // requiring locking and allowing the highest busy count.
                case CameraModel.EOSModel.EOS_M200:
                    gatherCameraInfo = false;
                    driveModeReadOnly = false;
                    imageQualityReadOnly = false;
                    bulbMinimum = 0.1; 
                    bulbSwitch = 0.5;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    hasModeDial = false;
                    useAEModeSelect = true;
                    
                    AEModeType = typeof(EdsAEMode_Basic17);
                    driveModeType = typeof(EdsDriveMode_T1i);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.0;
                    sensorSize = new Size(6000, 4000);
                    
                    hasTvBulbSetting = true;
                    requiresLocking = false;
                    // 100 is the upper bound ClampSleepSettings allows, so the value survives a
                    // later clamp.
                    propertyRWMaxBusyCount = 100;
                    break;
                    
                case CameraModel.EOSModel.EOS_R:
                    gatherCameraInfo = true;
                    driveModeReadOnly = false;
                    imageQualityReadOnly = false;
                    bulbMinimum = 0.1;
                    bulbSwitch = 0.5;

                    hasBulbMode = true;
                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic17);
                    driveModeType = typeof(EdsDriveMode_RP);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.0;
                    sensorSize = new Size(6720, 4480);
                    hasTvBulbSetting = false;
                    requiresLocking = true;
                    break;

                case CameraModel.EOSModel.EOS_5D_Mark_III:
                    // Turns on block downloads at 1024K for a model that the first switch did not
                    // put in the block-download group.
                    downloadInBlocks = true;
                    downloadBlockSizeInK = 1024;
        
                    gatherCameraInfo = false;

                    bulbMinimum = 0.1;
                    bulbMinimumMX2 = 0.042;
                    bulbSwitch = 0.3;
                    bulbCorrection = 0.016;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic7);
                    hasBulbMode = true;

                    driveModeType = typeof(EdsDriveMode_Basic4);
                    driveModeReadOnly = false;
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.0;
                    sensorSize = new Size(5472, 3648);
                    break;

                case CameraModel.EOSModel.EOS_5D_Mark_IV:
                    gatherCameraInfo = true;
                    driveModeReadOnly = false;
                    imageQualityReadOnly = false;
                    downloadInBlocks = true;
                    downloadBlockSizeInK = 1024;

                    bulbMinimum = 0.1;
                    bulbMinimumMX2 = 0.042;
                    bulbSwitch = 0.3;
                    bulbCorrection = 0.016;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic7);
                    hasBulbMode = true;

                    driveModeType = typeof(EdsDriveMode_70D);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.0;
                    sensorSize = new Size(5472, 3648);
                    break;

                case CameraModel.EOSModel.EOS_5DS_R:
                case CameraModel.EOSModel.EOS_5DS:
                    gatherCameraInfo = false;
                    driveModeReadOnly = false;
                    imageQualityReadOnly = false;
                    downloadInBlocks = true;
                    downloadBlockSizeInK = 1024;

                    bulbMinimum = 0.1;
                    bulbMinimumMX2 = 0.042;
                    bulbSwitch = 0.5;
                    bulbCorrection = 0.016;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic7);
                    hasBulbMode = true;

                    driveModeType = typeof(EdsDriveMode_70D);
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.0;
                    sensorSize = new Size(5472, 3648);
                    break;

                case CameraModel.EOSModel.EOS_60D:
                    gatherCameraInfo = false;
                    
                    bulbMinimum = 0.1;
                    bulbSwitch = 0.3;

                    hasBulbMode = true;
                    driveModeType = typeof(EdsDriveMode_60D);
                    driveModeReadOnly = false;
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;
                    
                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;
                    cropFactor = 1.6;
                    sensorSize = new Size(5184, 3456);
                    break;

                case CameraModel.EOSModel.EOS_REBEL_T3:
                    gatherCameraInfo = false;
                    bulbMinimum = 0.2;
                    bulbSwitch = 0.5;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    expStepsPropertyId = 257;
                    canDoColorTemperature = false;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.6;
                    sensorSize = new Size(4272, 2848);

                    hasTvBulbSetting = true;
                    requiresLocking = true;
                    break;

                case CameraModel.EOSModel.EOS_REBEL_T3i:
                    gatherCameraInfo = false;
                    bulbMinimum = 0.1;
                    bulbMinimumMX2 = 0.035;
                    bulbSwitch = 0.2;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic14);
                    driveModeType = typeof(EdsDriveMode_T1i);
                    driveModeReadOnly = false;
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 257;
                    canDoColorTemperature = false;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.6;
                    sensorSize = new Size(5184, 3456);

                    hasTvBulbSetting = true;
                    requiresLocking = true;
                    break;

                case CameraModel.EOSModel.EOS_REBEL_T2i:
                    gatherCameraInfo = false;
                    bulbMinimum = 0.7;
                    bulbSwitch = 1.0;

                    overrideModeDial = true;
                    canOverrideModeDial = true;

                    AEModeType = typeof(EdsAEMode_Basic14);
                    driveModeType = typeof(EdsDriveMode_T1i);
                    driveModeReadOnly = false;
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 257;
                    canDoColorTemperature = false;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.6;
                    sensorSize = new Size(5184, 3456);

                    hasTvBulbSetting = true;
                    break;

                case CameraModel.EOSModel.EOS_1D_Mark_IV:
                    gatherCameraInfo = false;
                    bulbMinimum = 0.2;
                    bulbSwitch = 0.3;
                    bulbCorrection = 0.18;
                    bulbMinimumMX2 = 0.125;

                    overrideModeDial = true;
                    canOverrideModeDial = true;

                    AEModeType = typeof(EdsAEMode_Basic5);
                    driveModeType = typeof(EdsDriveMode_Basic6);
                    driveModeReadOnly = false;
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;

                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    isEOS1Series = true;

                    cropFactor = 1.3;
                    sensorSize = new Size(4896, 3264);
                    hasModeDial = false;
                    hasBulbMode = true;
                    hasTvBulbSetting = true;
                    break;

                case CameraModel.EOSModel.EOS_7D:
                    gatherCameraInfo = false;
                    bulbMinimum = 0.1;
                    bulbMinimumMX2 = 0.033;
                    bulbSwitch = 0.5;

                    overrideModeDial = true;
                    canOverrideModeDial = true;

                    AEModeType = typeof(EdsAEMode_Basic7);
                    hasBulbMode = true;

                    driveModeType = typeof(EdsDriveMode_60D);
                    driveModeReadOnly = false;
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;

                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.6;
                    sensorSize = new Size(5184, 3456);

                    // Replaces any existing table. Each entry maps a nominal ISO key to a
                    // reference ISO used by GetIsoStops when UseISOTable is on. For example, key
                    // 125 maps to 123.
                    ISOTable = new ArrayList();
                    ISOTable.Add(new CameraProfile.IsoEntry(100, 100));
                    ISOTable.Add(new CameraProfile.IsoEntry(125, 123));
                    ISOTable.Add(new CameraProfile.IsoEntry(160, 151));
                    ISOTable.Add(new CameraProfile.IsoEntry(200, 189));
                    ISOTable.Add(new CameraProfile.IsoEntry(250, 243));
                    ISOTable.Add(new CameraProfile.IsoEntry(320, 313));
                    ISOTable.Add(new CameraProfile.IsoEntry(400, 402));
                    ISOTable.Add(new CameraProfile.IsoEntry(500, 500));
                    ISOTable.Add(new CameraProfile.IsoEntry(640, 614));
                    ISOTable.Add(new CameraProfile.IsoEntry(800, 772));
                    ISOTable.Add(new CameraProfile.IsoEntry(1000, 997));
                    ISOTable.Add(new CameraProfile.IsoEntry(1250, 1261));
                    ISOTable.Add(new CameraProfile.IsoEntry(1600, 1575));
                    ISOTable.Add(new CameraProfile.IsoEntry(2000, 1983));
                    ISOTable.Add(new CameraProfile.IsoEntry(2500, 2271));
                    ISOTable.Add(new CameraProfile.IsoEntry(3200, 2825));
                    
                    break;

                case CameraModel.EOSModel.EOS_7D_Mark_II:
                    gatherCameraInfo = false;
                    bulbMinimum = 0.1;
                    bulbMinimumMX2 = 0.033;
                    bulbSwitch = 0.8;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic7);
                    hasBulbMode = true;

                    driveModeType = typeof(EdsDriveMode_70D);
                    driveModeReadOnly = false;
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;
                    
                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.6;
                    sensorSize = new Size(5472, 3648);
                    break;

                case CameraModel.EOSModel.EOS_REBEL_T1i:
                    gatherCameraInfo = false;
                    bulbMinimum = 0.5;
                    bulbSwitch = 0.8;

                    overrideModeDial = true;
                    canOverrideModeDial = true;

                    AEModeType = typeof(EdsAEMode_Basic14);
                    driveModeType = typeof(EdsDriveMode_T1i);
                    driveModeReadOnly = false;
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 257;
                    canDoColorTemperature = false;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.6;
                    sensorSize = new Size(4752, 3168);

                    hasTvBulbSetting = true;
                    break;

                case CameraModel.EOSModel.EOS_5D_Mark_II:
                    gatherCameraInfo = false;
                    bulbMinimum = 0.1;
                    bulbMinimumMX2 = 0.033;
                    bulbSwitch = 0.3;

                    overrideModeDial = true;
                    canOverrideModeDial = true;

                    AEModeType = typeof(EdsAEMode_Basic7);
                    hasBulbMode = true;

                    driveModeType = typeof(EdsDriveMode_Basic4);
                    driveModeReadOnly = false;
                    imageQualityPropertyType = typeof(CameraProperty);
                    imageQualityType = typeof(EdsImageQuality5D50D);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.0;
                    sensorSize = new Size(5616, 3744);

                    // Another correction table for one model. Models whose case does not assign
                    // ISOTable keep whatever table the profile already had, including one from an
                    // earlier call.
                    ISOTable = new ArrayList();
                    ISOTable.Add(new CameraProfile.IsoEntry(100, 100));
                    ISOTable.Add(new CameraProfile.IsoEntry(125, 126));
                    ISOTable.Add(new CameraProfile.IsoEntry(160, 159));
                    ISOTable.Add(new CameraProfile.IsoEntry(200, 198));
                    ISOTable.Add(new CameraProfile.IsoEntry(250, 250));
                    ISOTable.Add(new CameraProfile.IsoEntry(320, 326));
                    ISOTable.Add(new CameraProfile.IsoEntry(400, 408));
                    ISOTable.Add(new CameraProfile.IsoEntry(500, 514));
                    ISOTable.Add(new CameraProfile.IsoEntry(640, 644));
                    ISOTable.Add(new CameraProfile.IsoEntry(800, 798));
                    ISOTable.Add(new CameraProfile.IsoEntry(1000, 1007));
                    ISOTable.Add(new CameraProfile.IsoEntry(1250, 1238));
                    ISOTable.Add(new CameraProfile.IsoEntry(1600, 1538));
                    ISOTable.Add(new CameraProfile.IsoEntry(2000, 1934));
                    ISOTable.Add(new CameraProfile.IsoEntry(2500, 2425));
                    ISOTable.Add(new CameraProfile.IsoEntry(3200, 3075));

                    break;

                case CameraModel.EOSModel.EOS_50D:
                    // Only crop factor and sensor size change. Every local keeps its default, for
                    // example read-only drive mode and a CameraProperty image-quality spec.
                    cropFactor = 1.6;
                    sensorSize = new Size(4752, 3168);
                    break;

                case CameraModel.EOSModel.EOS_DIGITAL_REBEL_XS:
                    gatherCameraInfo = false;
                    bulbMinimum = 0.1;
                    bulbSwitch = 0.4;

                    overrideModeDial = true;
                    canOverrideModeDial = true;

                    AEModeType = typeof(EdsAEMode_Basic12);
                    driveModeType = typeof(EdsDriveMode_T1i);
                    driveModeReadOnly = false;
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 257;
                    canDoColorTemperature = false;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.6;
                    hasTvBulbSetting = true;
                    break;

                case CameraModel.EOSModel.EOS_DIGITAL_REBEL_XSi:
                    gatherCameraInfo = false;
                    bulbMinimum = 0.1;
                    bulbMinimumMX2 = 0.047;
                    bulbSwitch = 0.4;

                    overrideModeDial = true;
                    canOverrideModeDial = true;

                    AEModeType = typeof(EdsAEMode_Basic12);
                    driveModeType = typeof(EdsDriveMode_T1i);
                    driveModeReadOnly = false;
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 257;
                    canDoColorTemperature = false;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.6;
                    sensorSize = new Size(4272, 2848);

                    hasTvBulbSetting = true;

                    // Every key maps to itself, so GetIsoStops returns the same stops as without a
                    // table, but only for these five values.
                    ISOTable = new ArrayList();
                    ISOTable.Add(new CameraProfile.IsoEntry(100, 100));
                    ISOTable.Add(new CameraProfile.IsoEntry(200, 200));
                    ISOTable.Add(new CameraProfile.IsoEntry(400, 400));
                    ISOTable.Add(new CameraProfile.IsoEntry(800, 800));
                    ISOTable.Add(new CameraProfile.IsoEntry(1600, 1600));

                    break;

                case CameraModel.EOSModel.EOS_1Ds_Mark_III:
                    gatherCameraInfo = false;
                    bulbMinimum = 0.05;
                    bulbSwitch = 0.4;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic5);
                    hasBulbMode = true;

                    driveModeType = typeof(EdsDriveMode_Basic6);
                    driveModeReadOnly = false;
                    imageQualityType = typeof(EdsImageQuality1DsMkIII);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;

                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = false;
                    canDoBatteryQuality = false;
                    canDoPictureStyle = false;
                    canDoFlashExposureComp = false;

                    isEOS1Series = true;

                    cropFactor = 1.0;
                    hasModeDial = false;
                    sensorSize = new Size(5616, 3744);
                    break;

                case CameraModel.EOSModel.EOS_40D:
                    gatherCameraInfo = false;
                    bulbMinimum = 0.1;
                    bulbMinimumMX2 = 0.035;
                    bulbSwitch = 0.4;

                    overrideModeDial = true;
                    canOverrideModeDial = true;

                    AEModeType = typeof(EdsAEMode_Basic12);
                    driveModeType = typeof(EdsDriveMode_60D);
                    driveModeReadOnly = false;
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;

                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.6;
                    // The only case that sets correctForAEMode.
                    correctForAEMode = true;
                    sensorSize = new Size(3888, 2592);
                    hasTvBulbSetting = true;

                    // Makes BuildCfnReport require value 0 for function 514 instead of 3.
                    cfn202OldVersion = true;
                    break;

                case CameraModel.EOSModel.EOS_1D_Mark_III:
                    gatherCameraInfo = false;

                    driveModeType = typeof(EdsDriveMode_Basic6);
                    driveModeReadOnly = false;
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 257;
                    canDoColorTemperature = true;

                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    isEOS1Series = true;

                    cropFactor = 1.3;
                    sensorSize = new Size(3888, 2592);
                    hasModeDial = false;
                    break;

                // This model and the next are not listed in the first switch, so they take the
                // default capabilities: lens name, cameraType 2 and job-status events.
                case CameraModel.EOSModel.EOS_DIGITAL_REBEL_XTi:

                    bulbMinimumMX2 = 0.036;

                    gatherCameraInfo = false;

                    overrideModeDial = false;
                    canOverrideModeDial = false;

                    AEModeType = typeof(EdsAEMode_Basic12);

                    driveModeType = typeof(EdsDriveMode_Simple3);
                    driveModeReadOnly = false;
                    imageQualityPropertyType = typeof(EnumProperty);
                    imageQualityType = typeof(EdsImageQuality);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 257;
                    canDoColorTemperature = false;
                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.6;
                    break;

                // Uses exposure-step id 6 even though the default branch gave it cameraType 2,
                // because the id is assigned explicitly here.
                case CameraModel.EOSModel.EOS_30D:
                    gatherCameraInfo = false;

                    overrideModeDial = true;
                    canOverrideModeDial = true;

                    AEModeType = typeof(EdsAEMode_Basic12);
                    driveModeType = typeof(EdsDriveMode_Simple4);
                    driveModeReadOnly = false;
                    imageQualityPropertyType = typeof(CameraProperty);
                    imageQualityType = typeof(EdsImageQuality30D);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 6;
                    canDoColorTemperature = true;

                    minimumColorTemp = 2800;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = true;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.6;
                    break;

                case CameraModel.EOSModel.EOS_1D_Mark_II_N:
                    // In this and the remaining cases for the block-download group,
                    // driveModeReadOnly is left unassigned in some cases. It then keeps its
                    // default true.
                    gatherCameraInfo = false;
                    driveModeType = typeof(EdsDriveMode);
                    imageQualityPropertyType = typeof(CameraProperty);
                    imageQualityType = typeof(EdsImageQualityLegacy1DMkII);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 6;
                    canDoColorTemperature = true;

                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = false;
                    canDoBatteryQuality = false;
                    canDoPictureStyle = false;
                    canDoFlashExposureComp = false;

                    isEOS1Series = true;

                    cropFactor = 1.3;
                    hasModeDial = false;
                    break;

                case CameraModel.EOSModel.EOS_5D:
                    gatherCameraInfo = false;
                    hasBulbMode = true;
                    bulbMinimumMX2 = 0.067;

                    driveModeType = typeof(EdsDriveMode_Simple3);
                    imageQualityType = typeof(EdsImageQualityLegacy5D);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 6;
                    canDoColorTemperature = true;

                    minimumColorTemp = 2800;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = false;
                    canDoBatteryQuality = false;
                    canDoPictureStyle = true;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.0;
                    break;

                case CameraModel.EOSModel.EOS_Kiss_N_REBEL_XT_350D:
                    gatherCameraInfo = false;

                    driveModeType = typeof(EdsDriveMode_Simple3);
                    imageQualityPropertyType = typeof(CameraProperty);
                    imageQualityType = typeof(EdsImageQualityLegacy350D);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 6;
                    canDoColorTemperature = false;
                    canDoColorSpace = false;
                    canDoBatteryQuality = false;
                    canDoPictureStyle = false;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.6;
                    break;

                case CameraModel.EOSModel.EOS_1Ds_Mark_II:
                    gatherCameraInfo = false;
                    driveModeType = typeof(EdsDriveMode_1DMKII);
                    driveModeReadOnly = true;
                    imageQualityType = typeof(EdsImageQualityLegacy1DMkII);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 6;
                    canDoColorTemperature = true;

                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = false;
                    canDoBatteryQuality = false;
                    canDoPictureStyle = false;
                    canDoFlashExposureComp = false;

                    isEOS1Series = true;

                    cropFactor = 1.0;
                    hasModeDial = false;
                    break;

                case CameraModel.EOSModel.EOS_1D_Mark_II:
                    gatherCameraInfo = false;
                    driveModeType = typeof(EdsDriveMode);
                    imageQualityPropertyType = typeof(CameraProperty);
                    imageQualityType = typeof(EdsImageQualityLegacy1DMkII);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 6;
                    canDoColorTemperature = true;

                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = false;
                    canDoBatteryQuality = false;
                    canDoPictureStyle = false;
                    canDoFlashExposureComp = false;

                    isEOS1Series = true;

                    cropFactor = 1.3;
                    hasModeDial = false;
                    break;

                case CameraModel.EOSModel.EOS_20D:
                    gatherCameraInfo = false;
                    driveModeType = typeof(EdsDriveMode_Simple3);
                    driveModeReadOnly = false;
                    imageQualityPropertyType = typeof(CameraProperty);
                    imageQualityType = typeof(EdsImageQualityLegacy20D);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 6;
                    canDoColorTemperature = true;

                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = false;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = false;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.6;
                    break;

                case CameraModel.EOSModel.EOS_20Da:
                    gatherCameraInfo = false;
                    driveModeType = typeof(EdsDriveMode_Simple3);
                    driveModeReadOnly = false;
                    imageQualityPropertyType = typeof(CameraProperty);
                    imageQualityType = typeof(EdsImageQualityLegacy20D);
                    imageQualityReadOnly = false;
                    expStepsPropertyId = 6;
                    canDoColorTemperature = true;

                    minimumColorTemp = 2500;
                    maximumColorTemp = 10000;
                    incrementColorTemp = 100;

                    canDoColorSpace = false;
                    canDoBatteryQuality = true;
                    canDoPictureStyle = false;
                    canDoFlashExposureComp = false;

                    cropFactor = 1.6;
                    break;
            }

            // Rebuilds all five lists from scratch. Earlier spec objects and any properties
            // created from them are dropped on every call.
            ArrayList list;

            controlProperties = new ArrayList();
            list = controlProperties;

            // Only when the dial can be overridden, override is on and the body has a dial does AE
            // mode use the model-specific enum as a CameraProperty. Otherwise it is an
            // EnumProperty over the full AE mode enum.
            if (canOverrideModeDial && overrideModeDial && hasModeDial)
            {
                list.Add(new PropertySpec(typeof(CameraProperty), 1024, WRITEABLE, NOPROPDESC, ISSTATIC, AEModeType, "AEMode"));
            }
            else
            {
                list.Add(new PropertySpec(typeof(EnumProperty), 1024, WRITEABLE, NOPROPDESC, ISSTATIC, typeof(EdsAEMode), "AEMode"));
            }
            // AE mode is added first on purpose. BuildCameraCommands walks this list in order and
            // needs the AE mode value before deciding whether Tv, Av, ISO, compensation and
            // metering can be sent.
            list.Add(new PropertySpec(typeof(EnumProperty), 1030, WRITEABLE, NOPROPDESC, ISSTATIC, typeof(EdsTv), "Tv"));
            list.Add(new PropertySpec(typeof(EnumProperty), 1029, WRITEABLE, NOPROPDESC, ISSTATIC, typeof(EdsAv), "Av"));
            list.Add(new PropertySpec(typeof(EnumProperty), 1026, WRITEABLE, NOPROPDESC, ISSTATIC, typeof(EdsISO), "ISO"));
            list.Add(new PropertySpec(typeof(EnumProperty), 1031, WRITEABLE, NOPROPDESC, ISSTATIC, typeof(EdsExposureCompensation), "Exposure Compensation"));
            list.Add(new PropertySpec(typeof(CameraProperty), 1025, driveModeReadOnly, NOPROPDESC, ISSTATIC, driveModeType, "Drive Mode"));
            list.Add(new PropertySpec(typeof(EnumProperty), 1027, WRITEABLE, NOPROPDESC, ISSTATIC, typeof(EdsMeteringMode), "Metering Mode"));
            list.Add(new PropertySpec(typeof(EnumProperty), 262, WRITEABLE, NOPROPDESC, ISSTATIC, typeof(EdsWhiteBalance), "White Balance"));
            // Colour temperature is a RangeProperty built from the min/max/step fields set above,
            // for example 2500..10000 in steps of 100.
            if (canDoColorTemperature)
            {
                list.Add(new PropertySpec(typeof(RangeProperty), 263, WRITEABLE, NOPROPDESC, this.minimumColorTemp, this.maximumColorTemp, this.incrementColorTemp, "Color Temperature"));
            }

            // Specs applied before shooting. BuildCameraCommands only turns some of them into
            // commands, chosen by id.
            setupProperties = new ArrayList();
            list = setupProperties;

            // "Save To" is always present, but it becomes a command only when InitializeSaveTo is
            // on.
            list.Add(new PropertySpec(typeof(SaveToProperty), 11, WRITEABLE, NOPROPDESC, ISSTATIC, typeof(EdsSaveTo), "Save To"));
            // Both the property class and the enum come from the model choice. The read-only flag
            // decides between Verify and SetProperty commands later.
            list.Add(new PropertySpec(imageQualityPropertyType, 256, imageQualityReadOnly, NOPROPDESC, ISSTATIC, imageQualityType, "Image Quality"));
            list.Add(new PropertySpec(typeof(CameraProperty), 1028, afModeReadOnly, NOPROPDESC, ISSTATIC, typeof(EdsAFMode), "AF Mode"));
            if (canLiveView) list.Add(new PropertySpec(typeof(CameraProperty), 1281, WRITEABLE, NOPROPDESC, ISSTATIC, typeof(EdsEvfMode), "Evf Mode"));
            if (canDoColorSpace) list.Add(new PropertySpec(typeof(CameraProperty), 269, WRITEABLE, NOPROPDESC, ISSTATIC, typeof(EdsColorSpace), "Color Space"));
            if (canDoPictureStyle) list.Add(new PropertySpec(typeof(CameraProperty), 276, WRITEABLE, NOPROPDESC, ISSTATIC, typeof(EdsPictureStyle), "Picture Style"));
            // Added only when canDoFlashExposureComp is on, which just the unknown-model case and
            // the two cases near the end of the second switch enable. It is read-only and has no
            // id in the BuildCameraCommands filter.
            if (canDoFlashExposureComp) list.Add(new PropertySpec(typeof(EnumProperty), 1032, READONLY, NOPROPDESC, ISSTATIC, typeof(EdsExposureCompensation), "Flash Comp"));
            // Exposure steps are read from id 257 or 6 depending on the model. The spec is
            // read-only and never turned into a command.
            list.Add(new PropertySpec(typeof(NamedProperty), expStepsPropertyId, READONLY, NOPROPDESC, ISSTATIC, typeof(EdsCFExposureLevelIncrements), "CFnExpSteps"));
            list.Add(new PropertySpec(typeof(CameraProperty), 1035, READONLY, NOPROPDESC, ISSTATIC, typeof(EdsBracket), "AE Bracket"));

            // These properties are updated with new information on each camera and
            // property change event.
            statusProperties = new ArrayList();
            // Status specs. The ones built with NOTSTATIC, such as available shots, battery level,
            // storage, folder and date/time, have no enum type and pass null.
            list = statusProperties;

            list.Add(new PropertySpec(typeof(CameraProperty), 1034, READONLY, NOPROPDESC, NOTSTATIC, null, "Number of Available Shots"));
            // Battery quality is included only for models whose case leaves canDoBatteryQuality
            // true.
            if (canDoBatteryQuality) list.Add(new PropertySpec(typeof(CameraProperty), 16, READONLY, NOPROPDESC, ISSTATIC, typeof(EdsBatteryQuality), "Battery Quality"));
            list.Add(new PropertySpec(typeof(BatteryLevelProperty), 8, READONLY, NOPROPDESC, NOTSTATIC, null, "Battery Level"));
            list.Add(new PropertySpec(typeof(StringProperty), 12, READONLY, NOPROPDESC, NOTSTATIC, null, "Current Storage"));
            list.Add(new PropertySpec(typeof(StringProperty), 13, READONLY, NOPROPDESC, NOTSTATIC, null, "Current Folder"));
            list.Add(new PropertySpec(typeof(CameraProperty), 1046, READONLY, NOPROPDESC, ISSTATIC, typeof(EdsYesNo), "Lens Status"));
            // The only status spec marked both writeable and HASPROPDESC.
            list.Add(new PropertySpec(typeof(DateTimeProperty), 6, WRITEABLE, HASPROPDESC, NOTSTATIC, null, "Date Time"));
            // The four custom-function specs use the ids chosen earlier (513..516). They are
            // read-only NamedProperty entries with their own enum types.
            list.Add(new PropertySpec(typeof(NamedProperty), longExpNoiseReductionId, READONLY, NOPROPDESC, ISSTATIC, typeof(EdsCFLongExpNoiseReduction), "Long Exp Noise Reduction"));
            list.Add(new PropertySpec(typeof(NamedProperty), highIsoNoiseReductionId, READONLY, NOPROPDESC, ISSTATIC, typeof(EdsCFHighISONoiseReduction), "High ISO Noise Reduction"));
            list.Add(new PropertySpec(typeof(NamedProperty), highlightTonePriorityId, READONLY, NOPROPDESC, ISSTATIC, typeof(EdsCFHighlightTonePriority), "Highlight Tone Priority"));
            list.Add(new PropertySpec(typeof(NamedProperty), autoLightingOptimizerId, READONLY, NOPROPDESC, ISSTATIC, typeof(EdsCFAutoLightingOptimizer), "Auto Lighting Optimizer"));

            bodyProperties = new ArrayList();
            list = bodyProperties;
            list.Add(new PropertySpec(typeof(StringProperty), 2, READONLY, HASPROPDESC, NOTSTATIC, null, "Product Name"));
            // Two specs share the name "Body ID", one with id 3 as a CameraProperty and one with
            // id 21 as a StringProperty. Any lookup by name must allow for both.
            list.Add(new PropertySpec(typeof(CameraProperty), 3, READONLY, HASPROPDESC, NOTSTATIC, null, "Body ID"));
            list.Add(new PropertySpec(typeof(StringProperty), 21, READONLY, HASPROPDESC, NOTSTATIC, null, "Body ID"));
            list.Add(new PropertySpec(typeof(StringProperty), 7, READONLY, HASPROPDESC, NOTSTATIC, null, "Firmware Version"));
            list.Add(new PropertySpec(typeof(StringProperty), 4, WRITEABLE, NOPROPDESC, NOTSTATIC, null, "Owner Name"));
            list.Add(new PropertySpec(typeof(StringProperty), 1048, WRITEABLE, NOPROPDESC, NOTSTATIC, null, "Artist"));
            list.Add(new PropertySpec(typeof(StringProperty), 1049, WRITEABLE, NOPROPDESC, NOTSTATIC, null, "Copyright"));

            // One directory spec, plus live-view specs that depend on canLiveView from the first
            // switch.
            otherProperties = new ArrayList();
            list = otherProperties;
            list.Add(new PropertySpec(typeof(StringProperty), 32, READONLY, NOPROPDESC, NOTSTATIC, null, "HD Directory Structure"));

            // LiveView parameters
            if (canLiveView)
            {
                // Added only for live-view models. Focus info is the one NOTSTATIC entry, with a
                // null enum type.
                list.Add(new PropertySpec(typeof(CameraProperty), 1280, READONLY, NOPROPDESC, ISSTATIC, typeof(EdsEvfOutputDevice), "Evf Output Device"));
                list.Add(new PropertySpec(typeof(CameraProperty), 1292, WRITEABLE, NOPROPDESC, ISSTATIC, typeof(EdsEvfHistogramStatus), "Evf Histogram Status"));
                list.Add(new PropertySpec(typeof(CameraProperty), 1294, WRITEABLE, NOPROPDESC, ISSTATIC, typeof(EdsEvfAFMode), "Evf AFMode"));
                list.Add(new PropertySpec(typeof(FocusInfoProperty), 260, READONLY, NOPROPDESC, NOTSTATIC, null, "Focus Info"));
            }

            // Concatenates the five lists in a fixed order: control, status, setup, body, other.
            // The same spec objects are shared, not copied, so PrepareForSave touches each one
            // exactly once.
            allProperties = new ArrayList();

            foreach (PropertySpec pp in controlProperties) allProperties.Add(pp);
            foreach (PropertySpec pp in statusProperties) allProperties.Add(pp);
            foreach (PropertySpec pp in setupProperties) allProperties.Add(pp);
            foreach (PropertySpec pp in bodyProperties) allProperties.Add(pp);
            foreach (PropertySpec pp in otherProperties) allProperties.Add(pp);
        }

        /// <summary>
        /// Appends commands to the caller's list and never clears it. It reads CreatedProperty from
        /// every setup and control spec, so those property objects must exist before the call,
        /// otherwise the member access throws.
        /// </summary>
        public void BuildCameraCommands(ArrayList list)
        {
            // All start permissive. Only the AE mode value seen in the control loop can turn them
            // off.
            bool canSetTv = true;
            bool canSetAv = true;
            bool canSetIso = true;
            bool canSetExposureComp = true;
            bool canSetMetering = true;

            // First pass: setup specs, filtered by id. Their commands come before any control
            // commands in the output list.
            foreach (PropertySpec ps_local in setupProperties)
            {
                PropertyBase p_local = ps_local.CreatedProperty;
                // Accepted ids are 256, 9, 1035, 1281, 269 and 276, matching Image Quality, AE
                // Bracket, Evf Mode, Color Space and Picture Style among the specs built above,
                // plus id 11 (Save To) when InitializeSaveTo is on. AF Mode, exposure steps and
                // flash comp are never emitted.
                if ((p_local.ID == 256 ||
                     p_local.ID == 9 ||
                     p_local.ID == 1035 ||
                     p_local.ID == 1281 ||
                     p_local.ID == 269 ||
                     p_local.ID == 276)
                   ||
                    (InitializeSaveTo &&
                     p_local.ID == 11))
                {
                    // Values equal to "NS" or "NA", compared case-insensitively, produce no
                    // command at all.
                    if (String.Compare(p_local.StrValue, "NS", true) != 0 &&
                        String.Compare(p_local.StrValue, "NA", true) != 0)
                    {
                        // Read-only properties, or ones lacking a property description, are only
                        // verified. Anything else is set.
                        if (p_local.ReadOnly || !p_local.HasPropDesc)
                        {
                            list.Add(new CameraCommand(CameraCommand.Verb.Verify, p_local.Name, p_local.StrValue));
                        }
                        else
                        {
                            list.Add(new CameraCommand(CameraCommand.Verb.SetProperty, p_local.Name, p_local.StrValue));
                        }
                    }
                }
            }

            // Second pass. AE mode is first in controlProperties, so the can-set flags are final
            // before Tv, Av, ISO, compensation or metering is examined. Reordering that list would
            // let those commands slip through.
            foreach (PropertySpec ps_local in controlProperties)
            {
                PropertyBase p_local = ps_local.CreatedProperty;
                bool isAEMode = (p_local.ID == 1024);

                // Each AE mode value in 0..4 blocks a different set: 0 blocks Tv and Av, 1 blocks
                // Av, 2 blocks Tv, 3 blocks compensation, and 4 blocks Tv and compensation.
                if (isAEMode && p_local.IntValue == 0)
                {
                    canSetTv = false;
                    canSetAv = false;
                }
                else if (isAEMode && p_local.IntValue == 1)
                {
                    canSetAv = false;
                }
                else if (isAEMode && p_local.IntValue == 2)
                {
                    canSetTv = false;
                }
                else if (isAEMode && p_local.IntValue == 4)
                {
                    canSetTv = false;
                    canSetExposureComp = false;
                }
                else if (isAEMode && p_local.IntValue == 3)
                {
                    canSetExposureComp = false;
                }

                // Any other AE mode value blocks all five exposure settings. For example, value 8
                // leaves only AE mode, drive mode, white balance and colour temperature as
                // possible commands.
                if (isAEMode && (
                    p_local.IntValue != 0 &&
                    p_local.IntValue != 1 &&
                    p_local.IntValue != 2 &&
                    p_local.IntValue != 3 &&
                    p_local.IntValue != 4))
                {
                    canSetTv = false;
                    canSetAv = false;
                    canSetIso = false;
                    canSetExposureComp = false;
                    canSetMetering = false;
                }

                // Same "NS"/"NA" skip as for setup specs. A skipped AE mode still restricts the
                // other settings through the flags set above.
                if (String.Compare(p_local.StrValue, "NS", true) != 0 &&
                    String.Compare(p_local.StrValue, "NA", true) != 0)
                {
                    // A property is dropped only when its id matches a blocked setting. For
                    // example, with AE mode 2 the Tv property (id 1030) is skipped while Av (1029)
                    // and ISO (1026) are still sent.
                    bool settable = (p_local.ID != 1030 || canSetTv) &&
                                    (p_local.ID != 1029 || canSetAv) &&
                                    (p_local.ID != 1026 || canSetIso) &&
                                    (p_local.ID != 1031 || canSetExposureComp) &&
                                    (p_local.ID != 1027 || canSetMetering);
                    if (settable)
                    {
                        // Verify instead of set when the property is read-only, when it is exactly
                        // a CameraProperty (GetType equality, so subclasses are excluded) without
                        // a description, or when it is AE mode and neither the dial override nor
                        // AE mode select is in effect.
                        bool verifyOnly = p_local.ReadOnly ||
                                          (!p_local.HasPropDesc && p_local.GetType() == typeof(CameraProperty)) ||
                                          (isAEMode && (!canOverrideModeDial || !overrideModeDial) && !useAEModeSelect);
                        if (verifyOnly)
                        {
                            list.Add(new CameraCommand(CameraCommand.Verb.Verify, p_local.Name, p_local.StrValue));
                        }
                        else
                        {
                            list.Add(new CameraCommand(CameraCommand.Verb.SetProperty, p_local.Name, p_local.StrValue));
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Stamps the profile with the current static version numbers. It is only called from
        /// PrepareForSave.
        /// </summary>
        private void UpdateVersion()
        {
            majorVersion = CameraProfile.MajorVersion;
            minorVersion = CameraProfile.MinorVersion;
        }
    
        /// <summary>
        /// Call before serializing. It updates the version and lets each spec copy its current
        /// status. Because it walks allProperties, it does nothing to specs until
        /// ApplyModelDefaults has built them.
        /// </summary>
        public void PrepareForSave()
        {
            UpdateVersion();
            foreach (PropertySpec ps_local in allProperties)
            {
                ps_local.CopyStatus();
            }
        }
        
        // returns whether the custom function settings prevent fast bulb bracketing, and a report of them
        public bool BuildCfnReport(out string changes)
        {
            // Set by the first pass and then used to choose the report style in the second.
            // Unsupported entries never affect it.
            bool problem = false;

            // First pass: any supported entry whose value differs from the accepted one marks a
            // problem. 513 and 515 need 0, 516 needs 3, and 514 needs 0 or 3 depending on
            // cfn202OldVersion. Entries with other InParam values are ignored.
            foreach (PropertyBase cv in cfnImageProcessing)
            {
                if (!cv.NotSupported)
                {
                    switch (cv.InParam)
                    {
                        case 513:
                            if (cv.IntValue != 0) problem = true;
                            break;
                        case 514:
                            // The expected value for 514 depends on the flag set by
                            // ApplyModelDefaults. With the flag off, a value of 0 counts as a
                            // problem.
                            if (this.cfn202OldVersion && cv.IntValue != 0) problem = true;
                            else if (!this.cfn202OldVersion && cv.IntValue != 3) problem = true;
                            break;
                        case 515:
                            if (cv.IntValue != 0) problem = true;
                            break;
                        case 516:
                            if (cv.IntValue != 3) problem = true;
                            break;
                    }
                }
            }

            // Second pass builds the text. With a problem it starts with a heading and lists only
            // values that have a wording below. Without a problem it lists every supported entry
            // as off or disabled.
            StringBuilder sb = new StringBuilder();
            if (problem) sb.AppendLine("Can't use Fast Bulb Bracketing");
            foreach (PropertyBase cv in cfnImageProcessing)
            {
                // Uses non-short-circuit & on two booleans. Both sides are evaluated, but the
                // result matches &&, since neither side has side effects.
                if (!cv.NotSupported & problem)
                {
                    switch (cv.InParam)
                    {
                        case 513:
                            // For example, with 513 at 2 and the other entries at their accepted
                            // values, the report is the heading plus "name=On". The compliant
                            // entries add nothing in this branch.
                            if (cv.IntValue == 1) sb.AppendLine(String.Format("{0}=Auto", cv.Name));
                            else if (cv.IntValue == 2) sb.AppendLine(String.Format("{0}=On", cv.Name));
                            break;
                        case 514:
                            if (this.cfn202OldVersion)
                            {
                                if (cv.IntValue == 1) sb.AppendLine(String.Format("{0}=Enable", cv.Name));
                            }
                            else
                            {
                                // In the new-style case, 3 is the accepted value and has no
                                // wording, so a compliant 514 adds no line while a problem is
                                // being reported.
                                if (cv.IntValue == 0) sb.AppendLine(String.Format("{0}=Standard", cv.Name));
                                else if (cv.IntValue == 1) sb.AppendLine(String.Format("{0}=Low", cv.Name));
                                else if (cv.IntValue == 2) sb.AppendLine(String.Format("{0}=Strong", cv.Name));
                            }
                            break;
                        case 515:
                            if (cv.IntValue == 1) sb.AppendLine(String.Format("{0}=Enable", cv.Name));
                            break;
                        case 516:
                            if (cv.IntValue == 0) sb.AppendLine(String.Format("{0}=Standard", cv.Name));
                            else if (cv.IntValue == 1) sb.AppendLine(String.Format("{0}=Low", cv.Name));
                            else if (cv.IntValue == 2) sb.AppendLine(String.Format("{0}=Strong", cv.Name));
                            break;
                    }
                }
                else if (!cv.NotSupported && !problem)
                {
                    // No problem: every supported entry gets one line. 514 reads "Off" in the old
                    // style and "Disable" otherwise. The other three entries always read "Off" or
                    // "Disable".
                    switch (cv.InParam)
                    {
                        case 513:
                            sb.AppendLine(String.Format("{0}=Off", cv.Name));
                            break;
                        case 514:
                            if (cfn202OldVersion) sb.AppendLine(String.Format("{0}=Off", cv.Name));
                            else sb.AppendLine(String.Format("{0}=Disable", cv.Name));
                            break;
                        case 515:
                            sb.AppendLine(String.Format("{0}=Disable", cv.Name));
                            break;
                        case 516:
                            sb.AppendLine(String.Format("{0}=Disable", cv.Name));
                            break;
                    }
                }
            }

            // Empty when cfnImageProcessing has no supported entries, or when only unrecognised
            // InParam values are present.
            changes = sb.ToString();
            // A problem forces fast bulb bracketing off through the property. A clean report
            // leaves the current setting untouched rather than enabling it.
            if (problem) UseFastBulbBracketing = false;
            return problem;
        }
        /// <summary>
        /// One row of the ISO correction table: a nominal ISO key and the reference ISO that
        /// GetIsoStops converts instead.
        /// </summary>
        public class IsoEntry : IComparable
        {
            public double IsoKey;
            public double ReferenceIso;
            /// <summary>
            /// The parameterless constructor lets XmlSerializer create entries while reading
            /// ISOTable, and defaults both values to 100, an identity mapping.
            /// </summary>
            public IsoEntry()
            {
                IsoKey = 100;
                ReferenceIso = 100;
            }
            public IsoEntry(double isoKey, double referenceIso)
            {
                IsoKey = isoKey;
                ReferenceIso = referenceIso;
            }

            /// <summary>
            /// Orders entries by IsoKey ascending, so a sorted ISOTable runs from low to high ISO.
            /// The cast throws for objects that are not IsoEntry, and a null argument fails on the
            /// member access.
            /// </summary>
            int IComparable.CompareTo(Object o)
            {
                IsoEntry other = (IsoEntry)o;
                if (other.IsoKey > IsoKey) return -1;
                else if (other.IsoKey == IsoKey) return 0;
                else return 1;
            }
        }
    }
}
