using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SOLDAFEN
{
    /// <summary>
    ///     Canon EDSDK definitions: error codes, property IDs, callbacks, structures and the value tables
    ///     whose member names become the labels shown for camera settings (see PropertyContext.LabelOf).
    /// </summary>
    public class EDSDK
    {
        #region Errors

        public const uint EDS_ERR_OK = 0x00000000;
        public const uint EDS_ERR_NOT_SUPPORTED = 0x00000007;
        public const uint EDS_ERR_MISSING_SUBCOMPONENT = 0x0000000A;
        public const uint EDS_ERR_PROPERTIES_UNAVAILABLE = 0x00000050;
        public const uint EDS_ERR_PROPERTIES_MISMATCH = 0x00000051;
        public const uint EDS_ERR_INVALID_PARAMETER = 0x00000060;
        public const uint EDS_ERR_DEVICE_BUSY = 0x00000081;

        #endregion

        #region Property IDs

        public const uint PropID_SaveTo = 0x0000000B;
        public const uint PropID_ImageQuality = 0x00000100;
        public const uint PropID_Orientation = 0x00000102;
        public const uint PropID_WhiteBalance = 0x00000106;
        public const uint PropID_ColorSpace = 0x0000010D;
        public const uint PropID_PictureStyle = 0x00000114;
        public const uint PropID_AEMode = 0x00000400;
        public const uint PropID_ISOSpeed = 0x00000402;
        public const uint PropID_MeteringMode = 0x00000403;
        public const uint PropID_Av = 0x00000405;
        public const uint PropID_Tv = 0x00000406;
        public const uint PropID_ExposureCompensation = 0x00000407;
        public const uint PropID_Evf_Zoom = 0x00000507;

        #endregion

        #region Names for log text and property names

        private static readonly Dictionary<uint, string> propertyNames = new Dictionary<uint, string>
        {
            { 0x002, "ProductName" }, { 0x003, "BodyID" }, { 0x004, "OwnerName" }, { 0x005, "MakerName" },
            { 0x006, "DateTime" }, { 0x007, "FirmwareVersion" }, { 0x008, "BatteryLevel" }, { 0x009, "CFn" },
            { 0x00B, "SaveTo" }, { 0x00C, "CurrentStorage" }, { 0x00D, "CurrentFolder" }, { 0x010, "BatteryQuality" },
            { 0x015, "BodyIDEx" }, { 0x020, "HDDirectoryStructure" },
            { 0x100, "ImageQuality" }, { 0x102, "Orientation" }, { 0x104, "FocusInfo" }, { 0x106, "WhiteBalance" },
            { 0x107, "ColorTemperature" }, { 0x10D, "ColorSpace" }, { 0x114, "PictureStyle" },
            { 0x400, "AEMode" }, { 0x401, "DriveMode" }, { 0x402, "ISOSpeed" }, { 0x403, "MeteringMode" },
            { 0x404, "AFMode" }, { 0x405, "Av" }, { 0x406, "Tv" }, { 0x407, "ExposureCompensation" },
            { 0x408, "FlashCompensation" }, { 0x409, "FocalLength" }, { 0x40A, "AvailableShots" }, { 0x40B, "Bracket" },
            { 0x40D, "LensName" }, { 0x416, "LensStatus" }, { 0x418, "Artist" }, { 0x419, "Copyright" },
            { 0x436, "AEModeSelect" },
            { 0x500, "Evf_OutputDevice" }, { 0x501, "Evf_Mode" }, { 0x507, "Evf_Zoom" }, { 0x508, "Evf_ZoomPosition" },
            { 0x50A, "Evf_Histogram" }, { 0x50B, "Evf_ImagePosition" }, { 0x50C, "Evf_HistogramStatus" },
            { 0x50E, "Evf_AFMode" }, { 0x540, "Evf_CoordinateSystem" }, { 0x541, "Evf_ZoomRect" }
        };

        private static readonly Dictionary<uint, string> errorNames = new Dictionary<uint, string>
        {
            { EDS_ERR_OK, "EDS_ERR_OK" }, { 0x02, "EDS_ERR_INTERNAL_ERROR" }, { 0x03, "EDS_ERR_MEM_ALLOC_FAILED" },
            { EDS_ERR_NOT_SUPPORTED, "EDS_ERR_NOT_SUPPORTED" }, { EDS_ERR_MISSING_SUBCOMPONENT, "EDS_ERR_MISSING_SUBCOMPONENT" },
            { 0x21, "EDS_ERR_FILE_NOT_FOUND" }, { 0x23, "EDS_ERR_FILE_OPEN_ERROR" }, { 0x25, "EDS_ERR_FILE_WRITE_ERROR" },
            { EDS_ERR_PROPERTIES_UNAVAILABLE, "EDS_ERR_PROPERTIES_UNAVAILABLE" }, { EDS_ERR_PROPERTIES_MISMATCH, "EDS_ERR_PROPERTIES_MISMATCH" },
            { EDS_ERR_INVALID_PARAMETER, "EDS_ERR_INVALID_PARAMETER" }, { 0x61, "EDS_ERR_INVALID_HANDLE" },
            { EDS_ERR_DEVICE_BUSY, "EDS_ERR_DEVICE_BUSY" }, { 0x8D01, "EDS_ERR_TAKE_PICTURE_AF_NG" },
            { 0xA102, "EDS_ERR_OBJECT_NOTREADY" }
        };

        private static readonly Dictionary<uint, string> objectEventNames = new Dictionary<uint, string>
        {
            { 0x200, "ObjectEvent_All" }, { 0x201, "VolumeInfoChanged" }, { 0x202, "VolumeUpdateItems" },
            { 0x203, "FolderUpdateItems" }, { 0x204, "DirItemCreated" }, { 0x205, "DirItemRemoved" },
            { 0x206, "DirItemInfoChanged" }, { 0x207, "DirItemContentChanged" }, { 0x208, "DirItemRequestTransfer" },
            { 0x209, "DirItemRequestTransferDT" }, { 0x20A, "DirItemCancelTransferDT" }, { 0x20C, "VolumeAdded" },
            { 0x20D, "VolumeRemoved" }
        };

        private static string NameOrNumber(Dictionary<uint, string> names, uint id)
        {
            string name;
            return names.TryGetValue(id, out name) ? name : string.Format("0x{0:X}", id);
        }

        /// <summary>Name of a property ID; also the key that camera commands address a property by.</summary>
        public static string RawPropertyID(uint id)
        {
            return NameOrNumber(propertyNames, id);
        }

        public static string RawErrorID(uint error)
        {
            return NameOrNumber(errorNames, error);
        }

        public static string RawObjectEvent(uint objectEvent)
        {
            return NameOrNumber(objectEventNames, objectEvent);
        }

        #endregion

        #region Callbacks

        public delegate uint EdsProgressCallback(uint inPercent, IntPtr inContext, ref bool outCancel);
        public delegate uint EdsCameraAddedHandler(IntPtr inContext);
        public delegate uint EdsPropertyEventHandler(uint inEvent, uint inPropertyID, uint inParam, IntPtr inContext);
        public delegate uint EdsObjectEventHandler(uint inEvent, IntPtr inRef, IntPtr inContext);
        public delegate uint EdsStateEventHandler(uint inEvent, uint inParameter, IntPtr inContext);

        #endregion

        #region Structures

        [StructLayout(LayoutKind.Sequential)]
        public struct EdsPoint
        {
            public int x;
            public int y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct EdsRect
        {
            public int x;
            public int y;
            public int width;
            public int height;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct EdsSize
        {
            public int width;
            public int height;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct EdsRational
        {
            public int Numerator;
            public uint Denominator;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct EdsTime
        {
            public int Year;
            public int Month;
            public int Day;
            public int Hour;
            public int Minute;
            public int Second;
            public int Milliseconds;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct EdsDeviceInfo
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szPortName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szDeviceDescription;
            public uint DeviceSubType;
            public uint reserved;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct EdsVolumeInfo
        {
            public uint StorageType;
            public uint Access;
            public ulong MaxCapacity;
            public ulong FreeSpaceInBytes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szVolumeLabel;
        }

        /// <summary>Directory item as the facades hand it on; each facade fills it from its own native layout.</summary>
        public struct EdsDirectoryItemInfo
        {
            public uint Size;
            public int isFolder;
            public uint GroupID;
            public uint Option;
            public string szFileName;
        }

        /// <summary>Native directory item of EDSDK 3.x.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct EdsDirectoryItemInfo64
        {
            public ulong Size;
            public int isFolder;
            public uint GroupID;
            public uint Option;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szFileName;
            public uint format;
            public uint dateTime;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct EdsImageInfo
        {
            public uint Width;
            public uint Height;
            public uint NumOfComponents;
            public uint ComponentDepth;
            public EdsRect EffectiveRect;
            public uint reserved1;
            public uint reserved2;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct EdsPropertyDesc
        {
            public int Form;
            public uint Access;
            public int NumElements;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public int[] PropDesc;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct EdsFocusPoint
        {
            public uint valid;
            public uint selected;
            public uint justFocus;
            public EdsRect rect;
            public uint reserved;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct EdsFocusInfo
        {
            public EdsRect imageRect;
            public uint pointNumber;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1053)]
            public EdsFocusPoint[] focusPoint;
            public uint executeMode;
        }

        /// <summary>Focus information of EDSDK 2.10, with 128 focus points.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct EdsFocusInfo210
        {
            public EdsRect imageRect;
            public uint pointNumber;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public EdsFocusPoint[] focusPoint;
            public uint executeMode;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct EdsCapacity
        {
            public int NumberOfFreeClusters;
            public int BytesPerSector;
            public int Reset;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct EdsYRGB
        {
            public uint Y;
            public uint R;
            public uint G;
            public uint B;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct EdsHistogram
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public EdsYRGB[] line;
        }

        #endregion

        #region Interop enums

        public enum EdsDataType : uint
        {
            Unknown = 0, Bool = 1, String = 2, Int8 = 3, Int16 = 4, UInt8 = 6, UInt16 = 7, Int32 = 8, UInt32 = 9,
            Int64 = 10, UInt64 = 11, Float = 12, Double = 13, ByteBlock = 14, Rational = 20, Point = 21, Rect = 22,
            Time = 23, Int32_Array = 33, UInt32_Array = 36, FocusInfo = 101, PictureStyleDesc = 102
        }

        public enum EdsAccess : uint
        {
            Read = 0, Write = 1, ReadWrite = 2, Error = 0xFFFFFFFF
        }

        public enum EdsFileCreateDisposition : uint
        {
            CreateNew = 0, CreateAlways = 1, OpenExisting = 2, OpenAlways = 3, TruncateExsisting = 4
        }

        public enum EdsProgressOption : uint
        {
            NoReport = 0, Done = 1, Periodically = 2
        }

        public enum EdsImageSource : uint
        {
            FullView = 0, Thumbnail = 1, Preview = 2, RAWThumbnail = 3, RAWFullView = 4
        }

        public enum EdsTargetImageType : uint
        {
            Unknown = 0, Jpeg = 1, TIFF = 7, TIFF16 = 8, RGB = 9, RGB16 = 10, DIB = 11
        }

        public enum EdsShutterButton : uint
        {
            CameraCommand_ShutterButton_OFF = 0x00000000,
            CameraCommand_ShutterButton_Halfway = 0x00000001,
            CameraCommand_ShutterButton_Completely = 0x00000003
        }

        /// <summary>Capture errors reported by the camera state event; codes without a name are described by the caller.</summary>
        public enum EdsCaptureError : uint
        {
            SensorCleaning = 0x8D04, Silence = 0x8D05, NoCard = 0x8D06, CardError = 0x8D07, CardProtected = 0x8D08,
            FlashCharging = 0x8D0A, NoLens = 0x8D0B
        }

        #endregion

        #region Value tables: the member names become the labels of the settings
        // Tv: T prefix, _ for a fraction bar, s for the seconds mark (T0s3 = 0"3), a _1_2 suffix for the half-stop code.
        // Av: f prefix, _ for the decimal point. ISO: ISO_ prefix. Exposure compensation: P / M for the sign.

        public enum EdsAEMode : uint
        {
            Program = 0x00, Tv = 0x01, Av = 0x02, Manual = 0x03, Bulb = 0x04, A_DEP = 0x05, DEP = 0x06, Custom = 0x07,
            Lock = 0x08, Green = 0x09, NightPortrait = 0x0A, Sports = 0x0B, Portrait = 0x0C, Landscape = 0x0D,
            Closeup = 0x0E, FlashOff = 0x0F, Custom2 = 0x10, Custom3 = 0x11, CreativeAuto = 0x13, Movie = 0x14,
            PhotoInMovie = 0x15, SceneIntelligentAuto = 0x16, SCN = 0x19, Fv = 0x29, Unknown = 0xFFFFFFFF
        }

        public enum EdsAEMode_Basic4 : uint { Program = 0x00, Tv = 0x01, Av = 0x02, Manual = 0x03 }

        public enum EdsAEMode_Basic5 : uint { Program = 0x00, Tv = 0x01, Av = 0x02, Manual = 0x03, Bulb = 0x04 }

        public enum EdsAEMode_Basic6 : uint { Program = 0x00, Tv = 0x01, Av = 0x02, Manual = 0x03, Bulb = 0x04, Custom = 0x07 }

        public enum EdsAEMode_Basic7 : uint
        {
            Program = 0x00, Tv = 0x01, Av = 0x02, Manual = 0x03, Bulb = 0x04, Custom = 0x07, Custom2 = 0x10
        }

        public enum EdsAEMode_Basic12 : uint
        {
            Program = 0x00, Tv = 0x01, Av = 0x02, Manual = 0x03, Bulb = 0x04, A_DEP = 0x05, Green = 0x09,
            NightPortrait = 0x0A, Sports = 0x0B, Portrait = 0x0C, Landscape = 0x0D, Closeup = 0x0E
        }

        public enum EdsAEMode_Basic13 : uint
        {
            Program = 0x00, Tv = 0x01, Av = 0x02, Manual = 0x03, A_DEP = 0x05, Green = 0x09, NightPortrait = 0x0A,
            Sports = 0x0B, Portrait = 0x0C, Landscape = 0x0D, Closeup = 0x0E, FlashOff = 0x0F, CreativeAuto = 0x13
        }

        public enum EdsAEMode_Basic14 : uint
        {
            Program = 0x00, Tv = 0x01, Av = 0x02, Manual = 0x03, Bulb = 0x04, A_DEP = 0x05, Green = 0x09,
            NightPortrait = 0x0A, Sports = 0x0B, Portrait = 0x0C, Landscape = 0x0D, Closeup = 0x0E, FlashOff = 0x0F,
            CreativeAuto = 0x13
        }

        public enum EdsAEMode_Basic17 : uint
        {
            Program = 0x00, Tv = 0x01, Av = 0x02, Manual = 0x03, Bulb = 0x04, A_DEP = 0x05, Custom = 0x07,
            Green = 0x09, NightPortrait = 0x0A, Sports = 0x0B, Portrait = 0x0C, Landscape = 0x0D, Closeup = 0x0E,
            FlashOff = 0x0F, CreativeAuto = 0x13, Movie = 0x14, SceneIntelligentAuto = 0x16
        }

        public enum EdsTv : uint
        {
            Bulb = 0x0C, T30s = 0x10, T25s = 0x13, T20s_1_2 = 0x14, T20s = 0x15, T15s = 0x18, T13s = 0x1B,
            T10s_1_2 = 0x1C, T10s = 0x1D, T8s = 0x20, T6s = 0x23, T6s_1_2 = 0x24, T5s = 0x25, T4s = 0x28,
            T3s2 = 0x2B, T3s = 0x2C, T2s5 = 0x2D, T2s = 0x30, T1s6 = 0x33, T1s5 = 0x34, T1s3 = 0x35, T1s = 0x38,
            T0s8 = 0x3B, T0s7 = 0x3C, T0s6 = 0x3D, T0s5 = 0x40, T0s4 = 0x43, T0s3_1_2 = 0x44, T0s3 = 0x45,
            T1_4 = 0x48, T1_5 = 0x4B, T1_6_1_2 = 0x4C, T1_6 = 0x4D, T1_8 = 0x50, T1_10 = 0x53, T1_10_1_2 = 0x54,
            T1_13 = 0x55, T1_15 = 0x58, T1_20 = 0x5B, T1_20_1_2 = 0x5C, T1_25 = 0x5D, T1_30 = 0x60, T1_40 = 0x63,
            T1_45 = 0x64, T1_50 = 0x65, T1_60 = 0x68, T1_80 = 0x6B, T1_90 = 0x6C, T1_100 = 0x6D, T1_125 = 0x70,
            T1_160 = 0x73, T1_180 = 0x74, T1_200 = 0x75, T1_250 = 0x78, T1_320 = 0x7B, T1_350 = 0x7C, T1_400 = 0x7D,
            T1_500 = 0x80, T1_640 = 0x83, T1_750 = 0x84, T1_800 = 0x85, T1_1000 = 0x88, T1_1250 = 0x8B,
            T1_1500 = 0x8C, T1_1600 = 0x8D, T1_2000 = 0x90, T1_2500 = 0x93, T1_3000 = 0x94, T1_3200 = 0x95,
            T1_4000 = 0x98, T1_5000 = 0x9B, T1_6000 = 0x9C, T1_6400 = 0x9D, T1_8000 = 0xA0
        }

        public enum EdsAv : uint
        {
            f1 = 0x08, f1_1 = 0x0B, f1_2_1_2 = 0x0C, f1_2 = 0x0D, f1_4 = 0x10, f1_6 = 0x13, f1_8_1_2 = 0x14,
            f1_8 = 0x15, f2 = 0x18, f2_2 = 0x1B, f2_5_1_2 = 0x1C, f2_5 = 0x1D, f2_8 = 0x20, f3_2 = 0x23,
            f3_5_1_2 = 0x24, f3_5 = 0x25, f4 = 0x28, f4_5 = 0x2B, f4_5_1_2 = 0x2C, f5 = 0x2D, f5_6 = 0x30,
            f6_3 = 0x33, f6_7 = 0x34, f7_1 = 0x35, f8 = 0x38, f9 = 0x3B, f9_5 = 0x3C, f10 = 0x3D, f11 = 0x40,
            f13 = 0x43, f13_1_2 = 0x44, f14 = 0x45, f16 = 0x48, f18 = 0x4B, f19 = 0x4C, f20 = 0x4D, f22 = 0x50,
            f25 = 0x53, f27 = 0x54, f29 = 0x55, f32 = 0x58, f36 = 0x5B, f38 = 0x5C, f40 = 0x5D, f45 = 0x60,
            f51 = 0x63, f54 = 0x64, f57 = 0x65, f64 = 0x68, f72 = 0x6B, f76 = 0x6C, f80 = 0x6D, f91 = 0x70
        }

        public enum EdsISO : uint
        {
            Auto = 0x00, ISO_50 = 0x40, ISO_100 = 0x48, ISO_125 = 0x4B, ISO_160 = 0x4D, ISO_200 = 0x50,
            ISO_250 = 0x53, ISO_320 = 0x55, ISO_400 = 0x58, ISO_500 = 0x5B, ISO_640 = 0x5D, ISO_800 = 0x60,
            ISO_1000 = 0x63, ISO_1250 = 0x65, ISO_1600 = 0x68, ISO_2000 = 0x6B, ISO_2500 = 0x6D, ISO_3200 = 0x70,
            ISO_4000 = 0x73, ISO_5000 = 0x75, ISO_6400 = 0x78, ISO_8000 = 0x7B, ISO_10000 = 0x7D, ISO_12800 = 0x80,
            ISO_16000 = 0x83, ISO_20000 = 0x85, ISO_25600 = 0x88, ISO_51200 = 0x90, ISO_102400 = 0x98
        }

        public enum EdsExposureCompensation : uint
        {
            P3 = 0x18, P2_2_3 = 0x15, P2_1_2 = 0x14, P2_1_3 = 0x13, P2 = 0x10, P1_2_3 = 0x0D, P1_1_2 = 0x0C,
            P1_1_3 = 0x0B, P1 = 0x08, P2_3 = 0x05, P1_2 = 0x04, P1_3 = 0x03, Zero = 0x00, M1_3 = 0xFD, M1_2 = 0xFC,
            M2_3 = 0xFB, M1 = 0xF8, M1_1_3 = 0xF5, M1_1_2 = 0xF4, M1_2_3 = 0xF3, M2 = 0xF0, M2_1_3 = 0xED,
            M2_1_2 = 0xEC, M2_2_3 = 0xEB, M3 = 0xE8
        }

        public enum EdsMeteringMode : uint
        {
            Spot = 1, Evaluative = 3, Partial = 4, CenterWeightedAverage = 5, NotValid = 0xFFFFFFFF
        }

        public enum EdsWhiteBalance : uint
        {
            Auto = 0, Daylight = 1, Cloudy = 2, Tungsten = 3, Fluorescent = 4, Flash = 5, Manual = 6, Shade = 8,
            ColorTemperature = 9, PCSet1 = 10, PCSet2 = 11, PCSet3 = 12, AutoWhitePriority = 23
        }

        public enum EdsAFMode : uint
        {
            OneShot = 0, AIServo = 1, AIFocus = 2, ManualFocus = 3, NotValid = 0xFFFFFFFF
        }

        public enum EdsColorSpace : uint { sRGB = 1, AdobeRGB = 2, Unknown = 0xFFFFFFFF }

        public enum EdsPictureStyle : uint
        {
            User1 = 0x21, User2 = 0x22, User3 = 0x23, PC1 = 0x41, PC2 = 0x42, PC3 = 0x43, Standard = 0x81,
            Portrait = 0x82, Landscape = 0x83, Neutral = 0x84, Faithful = 0x85, Monochrome = 0x86, Auto = 0x87,
            FineDetail = 0x88
        }

        public enum EdsBatteryQuality : uint { NoDegradation = 0, LittleDegradation = 1, HalfDegradation = 2, Replace = 3 }

        public enum EdsYesNo : uint { No = 0, Yes = 1 }

        public enum EdsOnOff : uint { Off = 0, On = 1 }

        public enum EdsSaveTo : uint { Camera = 1, Host = 2, Both = 3 }

        public enum EdsOrientation : uint { Deg0 = 0, Deg90 = 90, Deg180 = 180, Deg270 = 270 }

        /// <summary>Bracketing modes of PropID_Bracket, as bit flags.</summary>
        public enum EdsBracket : uint
        {
            AE = 0x01, ISO = 0x02, AE_ISO = 0x03, WB = 0x04, AE_WB = 0x05, ISO_WB = 0x06, AE_ISO_WB = 0x07,
            FE = 0x08, AE_FE = 0x09, ISO_FE = 0x0A, AE_ISO_FE = 0x0B, WB_FE = 0x0C, AE_WB_FE = 0x0D,
            ISO_WB_FE = 0x0E, AE_ISO_WB_FE = 0x0F
        }

        public enum EdsDriveMode : uint
        {
            Single = 0x00, Continuous = 0x01, Video = 0x02, HighSpeedContinuous = 0x04, LowSpeedContinuous = 0x05,
            SilentSingle = 0x06, SelfTimerContinuous = 0x07, SelfTimer10 = 0x10, SelfTimer2 = 0x11,
            SuperHighSpeed14fps = 0x12, SilentSingleShooting = 0x13, SilentContinuous = 0x14,
            SilentHighSpeedContinuous = 0x15, SilentLowSpeedContinuous = 0x16
        }

        public enum EdsDriveMode_1DMKII : uint
        {
            Single = 0x00, HighSpeedContinuous = 0x04, LowSpeedContinuous = 0x05, SelfTimer10 = 0x10, SelfTimer2 = 0x11
        }

        public enum EdsDriveMode_60D : uint
        {
            Single = 0x00, HighSpeedContinuous = 0x04, LowSpeedContinuous = 0x05, SelfTimerContinuous = 0x07,
            SelfTimer10 = 0x10, SelfTimer2 = 0x11
        }

        public enum EdsDriveMode_6D : uint
        {
            Single = 0x00, Continuous = 0x01, SilentSingle = 0x06, SelfTimerContinuous = 0x07, SelfTimer10 = 0x10,
            SelfTimer2 = 0x11
        }

        public enum EdsDriveMode_70D : uint
        {
            Single = 0x00, HighSpeedContinuous = 0x04, LowSpeedContinuous = 0x05, SilentSingle = 0x06,
            SelfTimerContinuous = 0x07, SelfTimer10 = 0x10, SelfTimer2 = 0x11
        }

        public enum EdsDriveMode_Basic4 : uint { Single = 0x00, Continuous = 0x01, SelfTimer10 = 0x10, SelfTimer2 = 0x11 }

        public enum EdsDriveMode_Basic6 : uint
        {
            Single = 0x00, HighSpeedContinuous = 0x04, LowSpeedContinuous = 0x05, SilentSingle = 0x06,
            SelfTimer10 = 0x10, SelfTimer2 = 0x11
        }

        public enum EdsDriveMode_Basic7 : uint
        {
            Single = 0x00, HighSpeedContinuous = 0x04, LowSpeedContinuous = 0x05, SilentSingle = 0x06,
            SelfTimer10 = 0x10, SelfTimer2 = 0x11, SilentContinuous = 0x14
        }

        public enum EdsDriveMode_Basic8 : uint
        {
            Single = 0x00, HighSpeedContinuous = 0x04, LowSpeedContinuous = 0x05, SilentSingle = 0x06,
            SelfTimer10 = 0x10, SelfTimer2 = 0x11, SuperHighSpeed14fps = 0x12, SilentContinuous = 0x14
        }

        public enum EdsDriveMode_RP : uint
        {
            Single = 0x00, Continuous = 0x01, SelfTimerContinuous = 0x07, SelfTimer10 = 0x10, SelfTimer2 = 0x11
        }

        public enum EdsDriveMode_SL1 : uint
        {
            Single = 0x00, Continuous = 0x01, SilentSingle = 0x06, SelfTimerContinuous = 0x07, SelfTimer10 = 0x10,
            SelfTimer2 = 0x11
        }

        public enum EdsDriveMode_Simple3 : uint { Single = 0x00, Continuous = 0x01, SelfTimer10 = 0x10 }

        public enum EdsDriveMode_Simple4 : uint { Single = 0x00, Continuous = 0x01, SelfTimer10 = 0x10, SelfTimer2 = 0x11 }

        public enum EdsDriveMode_T1i : uint
        {
            Single = 0x00, Continuous = 0x01, SelfTimerContinuous = 0x07, SelfTimer10 = 0x10, SelfTimer2 = 0x11
        }

        // Image quality: size (L, M, M1, M2, S, S1, S2, S3), J = JPEG with F(ine) or N(ormal), R = RAW, MR / SR = mRAW / sRAW.
        public enum EdsImageQuality : uint
        {
            LR = 0x0064FF0F, LRLJF = 0x00640013, LRLJN = 0x00640012, LRMJF = 0x00640113, LRMJN = 0x00640112,
            LRSJF = 0x00640213, LRSJN = 0x00640212, LRS1JF = 0x00640E13, LRS1JN = 0x00640E12, LRS2JF = 0x00640F13,
            LRS3JF = 0x00641013, MR = 0x0164FF0F, MRLJF = 0x01640013, MRLJN = 0x01640012, SR = 0x0264FF0F,
            SRLJF = 0x02640013, SRLJN = 0x02640012, LJF = 0x0013FF0F, LJN = 0x0012FF0F, MJF = 0x0113FF0F,
            MJN = 0x0112FF0F, SJF = 0x0213FF0F, SJN = 0x0212FF0F, S1JF = 0x0E13FF0F, S1JN = 0x0E12FF0F,
            S2JF = 0x0F13FF0F, S3JF = 0x1013FF0F, Unknown = 0xFFFFFFFF
        }

        public enum EdsImageQuality30D : uint
        {
            LR = 0x0064FF0F, LRLJF = 0x00640013, LRLJN = 0x00640012, LRMJF = 0x00640113, LRMJN = 0x00640112,
            LRSJF = 0x00640213, LRSJN = 0x00640212, LJF = 0x0013FF0F, LJN = 0x0012FF0F, MJF = 0x0113FF0F,
            MJN = 0x0112FF0F, SJF = 0x0213FF0F, SJN = 0x0212FF0F
        }

        public enum EdsImageQuality5D50D : uint
        {
            LR = 0x0064FF0F, LRLJF = 0x00640013, LRLJN = 0x00640012, MR = 0x0164FF0F, MRLJF = 0x01640013,
            SR = 0x0264FF0F, SRLJF = 0x02640013, LJF = 0x0013FF0F, LJN = 0x0012FF0F, MJF = 0x0113FF0F,
            MJN = 0x0112FF0F, SJF = 0x0213FF0F, SJN = 0x0212FF0F
        }

        public enum EdsImageQuality1Dx : uint
        {
            LR = 0x0064FF0F, LRLJF = 0x00640013, LRMJF = 0x00640113, LRSJF = 0x00640213, MR = 0x0164FF0F,
            MRLJF = 0x01640013, SR = 0x0264FF0F, SRLJF = 0x02640013, LJF = 0x0013FF0F, LJN = 0x0012FF0F,
            MJF = 0x0113FF0F, MJN = 0x0112FF0F, SJF = 0x0213FF0F, SJN = 0x0212FF0F, S3JF = 0x1013FF0F
        }

        public enum EdsImageQuality1DsMkIII : uint
        {
            LR = 0x0064FF0F, LRLJF = 0x00640013, LRLJN = 0x00640012, SR = 0x0264FF0F, SRLJF = 0x02640013,
            LJF = 0x0013FF0F, LJN = 0x0012FF0F, MJF = 0x0113FF0F, MJN = 0x0112FF0F, SJF = 0x0213FF0F, SJN = 0x0212FF0F
        }

        /// <summary>Quality decoded from an image file's own header.</summary>
        public enum EdsImageQualityFromImage : uint
        {
            LR = 0x0064FF0F, LRLJF = 0x00640013, LRLJN = 0x00640012, LJF = 0x0013FF0F, LJN = 0x0012FF0F,
            MJF = 0x0113FF0F, MJN = 0x0112FF0F, SJF = 0x0213FF0F, SJN = 0x0212FF0F
        }

        // The codes of the cameras before EDSDK 2: RAW = 0x24 / 0x2F, JPEG = 0x12 / 0x13 / 0x1F in the upper word.
        public enum EdsImageQualityLegacy : uint
        {
            LJ = 0x001F000F, M1J = 0x051F000F, M2J = 0x061F000F, SJ = 0x021F000F, LJF = 0x00130000,
            LJN = 0x00120000, MJF = 0x01130000, MJN = 0x01120000, SJF = 0x02130000, SJN = 0x02120000,
            LR = 0x00240000, LRLJF = 0x00240013, LRLJN = 0x00240012, LRMJF = 0x00240113, LRMJN = 0x00240112,
            LRSJF = 0x00240213, LRSJN = 0x00240212, LR2 = 0x002F000F, LR2LJ = 0x002F001F, LR2M1J = 0x002F051F,
            LR2M2J = 0x002F061F, LR2SJ = 0x002F021F
        }

        public enum EdsImageQualityLegacy1DMkII : uint
        {
            LJ = 0x001F000F, M1J = 0x051F000F, M2J = 0x061F000F, SJ = 0x021F000F, LR2 = 0x002F000F,
            LR2LJ = 0x002F001F, LR2M1J = 0x002F051F, LR2M2J = 0x002F061F, LR2SJ = 0x002F021F
        }

        public enum EdsImageQualityLegacy20D : uint
        {
            LJF = 0x00130000, LJN = 0x00120000, MJF = 0x01130000, MJN = 0x01120000, SJF = 0x02130000,
            SJN = 0x02120000, LR = 0x00240000, LRLJF = 0x00240013, LRLJN = 0x00240012, LRMJF = 0x00240113,
            LRMJN = 0x00240112, LRSJF = 0x00240213, LRSJN = 0x00240212
        }

        public enum EdsImageQualityLegacy350D : uint
        {
            LJF = 0x00130000, LJN = 0x00120000, MJF = 0x01130000, MJN = 0x01120000, SJF = 0x02130000,
            SJN = 0x02120000, LR = 0x00240000, LRLJF = 0x00240013
        }

        public enum EdsImageQualityLegacy5D : uint
        {
            LJF = 0x00130000, LJN = 0x00120000, MJF = 0x01130000, MJN = 0x01120000, SJF = 0x02130000,
            SJN = 0x02120000, LR = 0x00240000, LRLJF = 0x00240013, LRLJN = 0x00240012
        }

        // What EDSDK 2.9 and later facades list instead of the tables above: the small-size S1-S3 JPEGs are not in them.
        public enum Eds29ImageQuality : uint
        {
            LR = 0x0064FF0F, LRLJF = 0x00640013, LRLJN = 0x00640012, LRMJF = 0x00640113, LRMJN = 0x00640112,
            LRSJF = 0x00640213, LRSJN = 0x00640212, MR = 0x0164FF0F, MRLJF = 0x01640013, MRLJN = 0x01640012,
            SR = 0x0264FF0F, SRLJF = 0x02640013, SRLJN = 0x02640012, LJF = 0x0013FF0F, LJN = 0x0012FF0F,
            MJF = 0x0113FF0F, MJN = 0x0112FF0F, SJF = 0x0213FF0F, SJN = 0x0212FF0F, Unknown = 0xFFFFFFFF
        }

        public enum Eds29ImageQuality5D50D : uint
        {
            LR = 0x0064FF0F, LRLJF = 0x00640013, MR = 0x0164FF0F, MRLJF = 0x01640013, SR = 0x0264FF0F,
            SRLJF = 0x02640013, LJF = 0x0013FF0F, LJN = 0x0012FF0F, MJF = 0x0113FF0F, MJN = 0x0112FF0F,
            SJF = 0x0213FF0F, SJN = 0x0212FF0F
        }

        public enum Eds29ImageQuality1Dx : uint
        {
            LR = 0x0064FF0F, LRLJF = 0x00640013, MR = 0x0164FF0F, MRLJF = 0x01640013, SR = 0x0264FF0F,
            SRLJF = 0x02640013, LJF = 0x0013FF0F, LJN = 0x0012FF0F, MJF = 0x0113FF0F, MJN = 0x0112FF0F,
            SJF = 0x0213FF0F, SJN = 0x0212FF0F
        }

        public enum Eds29ImageQuality1DsMkIII : uint
        {
            LR = 0x0064FF0F, LRLJF = 0x00640013, SR = 0x0264FF0F, SRLJF = 0x02640013, LJF = 0x0013FF0F,
            LJN = 0x0012FF0F, MJF = 0x0113FF0F, SJF = 0x0213FF0F
        }

        public enum EdsEvfOutputDevice : uint { None = 0, TFT = 1, PC = 2 }

        public enum EdsEvfMode : uint { Disable = 0, Enable = 1 }

        public enum EdsEvfZoom : uint { Fit = 1, x5 = 5, x10 = 10 }

        public enum EdsEvfHistogramStatus : uint { Hide = 0, Normal = 1, Grayout = 2 }

        public enum EdsEvfAFMode : uint { Quick = 0, Live = 1, LiveFace = 2, LiveMulti = 3 }

        public enum EdsCFExposureLevelIncrements : uint { OneThirdStop = 0, HalfStop = 1 }

        public enum EdsCFAutoLightingOptimizer : uint { Standard = 0, Low = 1, Strong = 2, Disable = 3 }

        public enum EdsCFHighISONoiseReduction : uint { Standard = 0, Low = 1, Strong = 2, Disable = 3 }

        public enum EdsCFHighlightTonePriority : uint { Disable = 0, Enable = 1 }

        public enum EdsCFLongExpNoiseReduction : uint { Off = 0, Auto = 1, On = 2 }

        #endregion
    }
}

namespace GBEDSDK
{
    /// <summary>The same EDSDK definitions under the name the property classes use.</summary>
    public class EDSDK : SOLDAFEN.EDSDK
    {
    }
}
