/*
 * Describes one camera property in a form that can be serialized, and builds the live property
 * object from that description. Each constructor turns a property class and an optional SDK
 * descriptor type into the string tags propType and descType, and stores them with the id and
 * flags. CreateProperty later turns those tags back into types, creates the matching PropertyBase
 * subclass and keeps it in CreatedProperty. CopyStatus then copies that object's status flags back
 * into the spec, so it must run only after CreateProperty has produced a non-null property. A spec
 * survives a save and reload only because the constructor tables and the CreateProperty tables use
 * the same tag strings.
 */
using System;
using App.Events.Capture;
using App.Events.Commands;
using App.Events.Core;
using App.Events.Items;
using App.Events.Jobs;
using App.Events.Shutdown;
using CameraSdk;

using SOLDAFEN;

namespace TalmeVio.Props
{
    /// <summary>
    /// Marked serializable, so a saved spec holds only the tags, id, flags, range and status
    /// snapshot, since CreatedProperty is excluded below.
    /// </summary>
    [Serializable()]
    public class PropertySpec
    {
        /// <summary>
        /// Named values for the boolean flags. WRITEABLE and READONLY are the two values of
        /// readOnly, ISSTATIC and NOTSTATIC those of isStatic, and HASPROPDESC and NOPROPDESC those
        /// of hasPropDesc.
        /// </summary>
        private const bool WRITEABLE = false;
        private const bool READONLY = true;
        private const bool HASPROPDESC = true;
        private const bool NOPROPDESC = false;
        private const bool ISSTATIC = true;
        private const bool NOTSTATIC = false;

        /// <summary>
        /// Passed only to NamedProperty in CreateProperty; every other property kind ignores it.
        /// </summary>
        public string propName;
        public uint id;
        /// <summary>
        /// Tag naming which PropertyBase subclass CreateProperty builds, matched without regard to
        /// case. The constructors leave it null when the given class is none of the listed ones,
        /// and CreateProperty then returns null.
        /// </summary>
        public string propType;
        public bool readOnly;
        public bool isStatic;
        public bool hasPropDesc;
        /// <summary>
        /// Tag for the SDK type handed to the property as its descriptor. An empty tag means a null
        /// descriptor, and a non-empty tag that is missing from the CreateProperty table yields
        /// typeof(Object).
        /// </summary>
        public string descType;

        /// <summary>
        /// Status snapshot written only by CopyStatus from the created property. These are public
        /// fields, so the snapshot is saved with the spec.
        /// </summary>
        public bool notSupported;
        public bool notAvailable;
        public bool invalidParameter;

        /// <summary>
        /// Range used only by the PropertyNumeric kind. The descriptor constructor leaves all three
        /// at 0.
        /// </summary>
        public uint minimum;
        public uint maximum;
        public uint increment;

        /// <summary>
        /// Runtime-only link to the object built by the last CreateProperty call, and null until
        /// that call runs. XmlIgnore stops the XML serializer from trying to write it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public PropertyBase CreatedProperty;

        /// <summary>
        /// Parameterless constructor, which XmlSerializer needs, giving read-only, static and
        /// no-descriptor defaults. propType and descType stay null here, so they must be filled,
        /// for example by deserialization, before CreateProperty reads descType.Length.
        /// </summary>
        public PropertySpec()
        {
            propName = "";
            id = (uint)0;
            readOnly = READONLY;
            isStatic = ISSTATIC;
            hasPropDesc = NOPROPDESC;
        }

        /// <summary>
        /// Builds a spec for a property with an optional descriptor type: v picks the property
        /// kind, t the descriptor, r, s and d the read-only, static and has-descriptor flags, and n
        /// the name. Matching uses exact type equality, so a subclass of a listed type gets no tag,
        /// and minimum, maximum and increment stay 0.
        /// </summary>
        public PropertySpec(Type v, uint i, bool r, bool s, bool d, Type t, String n)
        {
            // Set first so that a null or unlisted t leaves an empty tag, which CreateProperty
            // reads as no descriptor.
            descType = "";
            if (v == typeof(EnumProperty))
                propType = "PropertyWithDesc";
            if (v == typeof(CameraProperty))
                propType = "PropertyUInt32";
            if (v == typeof(SaveToProperty))
                propType = "PropertySaveTo";
            if (v == typeof(StringProperty))
                propType = "PropertyString";
            if (v == typeof(DateTimeProperty))
                propType = "PropertyDateTime";
            if (v == typeof(BatteryLevelProperty))
                propType = "PropertyBatteryLevel";
            if (v == typeof(NamedProperty))
                propType = "PropertyCustomFunction";
            if (v == typeof(PointProperty))
                propType = "PropertyPoint";
            if (v == typeof(FocusInfoProperty))
                propType = "PropertyFocusInfo";
            if (v == typeof(RangeProperty))
                propType = "PropertyNumeric";


            //desctype reader
            if (t == typeof(EDSDK.EdsAEMode))
                descType = "EdsAEMode";
            if (t == typeof(EDSDK.EdsAEMode_Basic4))
                descType = "EdsAEMode_Basic4";
            if (t == typeof(EDSDK.EdsAEMode_Basic5))
                descType = "EdsAEMode_Basic5";
            if (t == typeof(EDSDK.EdsAEMode_Basic6))
                descType = "EdsAEMode_Basic6";
            if (t == typeof(EDSDK.EdsAEMode_Basic7))
                descType = "EdsAEMode_Basic7";
            if (t == typeof(EDSDK.EdsAEMode_Basic12))
                descType = "EdsAEMode_Basic12";
            if (t == typeof(EDSDK.EdsAEMode_Basic13))
                descType = "EdsAEMode_Basic13";
            if (t == typeof(EDSDK.EdsAEMode_Basic14))
                descType = "EdsAEMode_Basic14";
            if (t == typeof(EDSDK.EdsAEMode_Basic17))
                descType = "EdsAEMode_Basic17";

            if (t == typeof(EDSDK.EdsTv))
                descType = "EdsTv";
            if (t == typeof(EDSDK.EdsAv))
                descType = "EdsAv";
            if (t == typeof(EDSDK.EdsISO))
                descType = "EdsISO";
            if (t == typeof(EDSDK.EdsExposureCompensation))
                descType = "EdsExposureCompensation";
            if (t == typeof(EDSDK.EdsMeteringMode))
                descType = "EdsMeteringMode";
            if (t == typeof(EDSDK.EdsWhiteBalance))
                descType = "EdsWhiteBalance";
            if (t == typeof(EDSDK.EdsDriveMode))
                descType = "EdsDriveMode";

            // The drive-mode tags drop the underscore of the type name, so EdsDriveMode_60D
            // becomes "EdsDriveMode60D". CreateProperty compares against these same strings, so
            // the two tables must change together.
            if (t == typeof(EDSDK.EdsDriveMode_1DMKII))
                descType = "EdsDriveMode1DMKII";
            if (t == typeof(EDSDK.EdsDriveMode_T1i))
                descType = "EdsDriveModeT1i";
            if (t == typeof(EDSDK.EdsDriveMode_SL1))
                descType = "EdsDriveModeSL1";
            if (t == typeof(EDSDK.EdsDriveMode_Basic4))
                descType = "EdsDriveModeBasic4";
            if (t == typeof(EDSDK.EdsDriveMode_Simple3))
                descType = "EdsDriveModeSimple3";
            if (t == typeof(EDSDK.EdsDriveMode_Basic6))
                descType = "EdsDriveModeBasic6";
            if (t == typeof(EDSDK.EdsDriveMode_Basic7))
                descType = "EdsDriveModeBasic7";
            if (t == typeof(EDSDK.EdsDriveMode_Basic8))
                descType = "EdsDriveModeBasic8";
            if (t == typeof(EDSDK.EdsDriveMode_Simple4))
                descType = "EdsDriveModeSimple4";
            if (t == typeof(EDSDK.EdsDriveMode_60D))
                descType = "EdsDriveMode60D";
            if (t == typeof(EDSDK.EdsDriveMode_70D))
                descType = "EdsDriveMode70D";
            if (t == typeof(EDSDK.EdsDriveMode_6D))
                descType = "EdsDriveMode6D";
            if (t == typeof(EDSDK.EdsDriveMode_RP))
                descType = "EdsDriveModeRP";

            if (t == typeof(EDSDK.EdsAFMode))
                descType = "EdsAFMode";
            if (t == typeof(EDSDK.EdsColorSpace))
                descType = "EdsColorSpace";
            if (t == typeof(EDSDK.EdsPictureStyle))
                descType = "EdsPictureStyle";

            if (t == typeof(EDSDK.EdsBracket))
                descType = "EdsBracket";
            if (t == typeof(EDSDK.EdsImageQuality))
                descType = "EdsImageQuality";
            if (t == typeof(EDSDK.EdsImageQualityLegacy1DMkII))
                descType = "EdsImageQualityLegacy1DMkII";
            if (t == typeof(EDSDK.EdsImageQualityLegacy5D))
                descType = "EdsImageQualityLegacy5D";
            if (t == typeof(EDSDK.EdsImageQualityLegacy20D))
                descType = "EdsImageQualityLegacy20D";
            if (t == typeof(EDSDK.EdsImageQuality30D))
                descType = "EdsImageQuality30D";
            if (t == typeof(EDSDK.EdsImageQualityLegacy350D))
                descType = "EdsImageQualityLegacy350D";
            if (t == typeof(EDSDK.EdsImageQualityLegacy))
                descType = "EdsImageQualityLegacy";
            if (t == typeof(EDSDK.EdsImageQuality5D50D))
                descType = "EdsImageQuality5D50D";
            if (t == typeof(EDSDK.EdsImageQuality1Dx))
                descType = "EdsImageQuality1Dx";
            if (t == typeof(EDSDK.EdsImageQuality1DsMkIII))
                descType = "EdsImageQuality1DsMkIII";
            if (t == typeof(EDSDK.EdsBatteryQuality))
                descType = "EdsBatteryQuality";
            if (t == typeof(EDSDK.EdsYesNo))
                descType = "EdsYesNo";
            if (t == typeof(EDSDK.EdsCFExposureLevelIncrements))
                descType = "EdsCFExposureLevelIncrements";

            if (t == typeof(EDSDK.EdsPoint))
                descType = "EdsPoint";
            if (t == typeof(EDSDK.EdsEvfOutputDevice))
                descType = "EdsEvfOutputDevice";
            if (t == typeof(EDSDK.EdsEvfMode))
                descType = "EdsEvfMode";

            if (t == typeof(EDSDK.EdsOnOff))
                descType = "EdsOnOff";
            if (t == typeof(EDSDK.EdsEvfZoom))
                descType = "EdsEvfZoom";
            if (t == typeof(EDSDK.EdsEvfHistogramStatus))
                descType = "EdsEvfHistogramStatus";
            if (t == typeof(EDSDK.EdsEvfAFMode))
                descType = "EdsEvfAFMode";


            if (t == typeof(EDSDK.EdsFocusInfo))
                descType = "EdsFocusInfo";

            id = i;
            readOnly = r;
            isStatic = s;
            hasPropDesc = d;
            // String.Copy throws if n is null, and it gives the spec its own string instance.
            propName = String.Copy(n);
        }

        /// <summary>
        /// Builds a spec for a numeric range property. No descriptor type is accepted, so descType
        /// is empty and hasPropDesc is forced to false, and min, max and inc are stored for
        /// RangeProperty. The propType table repeats the one in the other constructor and must stay
        /// in step with it.
        /// </summary>
        public PropertySpec(Type v, uint i, bool r, bool s, uint min, uint max, uint inc, String n)
        {
            descType = "";
            if (v == typeof(EnumProperty))
                propType = "PropertyWithDesc";
            if (v == typeof(CameraProperty))
                propType = "PropertyUInt32";
            if (v == typeof(SaveToProperty))
                propType = "PropertySaveTo";
            if (v == typeof(StringProperty))
                propType = "PropertyString";
            if (v == typeof(DateTimeProperty))
                propType = "PropertyDateTime";
            if (v == typeof(BatteryLevelProperty))
                propType = "PropertyBatteryLevel";
            if (v == typeof(NamedProperty))
                propType = "PropertyCustomFunction";
            if (v == typeof(PointProperty))
                propType = "PropertyPoint";
            if (v == typeof(FocusInfoProperty))
                propType = "PropertyFocusInfo";
            if (v == typeof(RangeProperty))
                propType = "PropertyNumeric";

            id = i;
            descType = "";
            readOnly = r;
            isStatic = s;
            hasPropDesc = NOPROPDESC;
            propName = String.Copy(n);
            maximum = max;
            minimum = min;
            increment = inc;
        }

        /// <summary>
        /// Turns the stored tags back into a live property built against factory, keeps it in
        /// CreatedProperty and returns it. Every comparison ignores case, and every if runs in turn
        /// instead of stopping at a match. The tags differ as whole strings (for example,
        /// "EdsImageQualityLegacy" does not match "EdsImageQualityLegacy5D"), so at most one branch
        /// in each table fires.
        /// </summary>
        public PropertyBase CreateProperty(PropertyContext factory)
        {
            // Starts as typeof(Object), so a non-empty descType that matches nothing below, such
            // as "EdsFoo", passes Object as the descriptor, while an empty descType passes null.
            Type f = typeof(Object);
            PropertyBase propPointer = null;

            // descType must be non-null here, because its Length is read before any comparison.
            if (descType.Length == 0) f = null;
            if (String.Compare(descType, "EdsAEMode", true) == 0) f = typeof(EDSDK.EdsAEMode);
            if (String.Compare(descType, "EdsAEMode_Basic4", true) == 0) f = typeof(EDSDK.EdsAEMode_Basic4);
            if (String.Compare(descType, "EdsAEMode_Basic5", true) == 0) f = typeof(EDSDK.EdsAEMode_Basic5);
            if (String.Compare(descType, "EdsAEMode_Basic6", true) == 0) f = typeof(EDSDK.EdsAEMode_Basic6);
            if (String.Compare(descType, "EdsAEMode_Basic7", true) == 0) f = typeof(EDSDK.EdsAEMode_Basic7);
            if (String.Compare(descType, "EdsAEMode_Basic12", true) == 0) f = typeof(EDSDK.EdsAEMode_Basic12);
            if (String.Compare(descType, "EdsAEMode_Basic13", true) == 0) f = typeof(EDSDK.EdsAEMode_Basic13);
            if (String.Compare(descType, "EdsAEMode_Basic14", true) == 0) f = typeof(EDSDK.EdsAEMode_Basic14);
            if (String.Compare(descType, "EdsAEMode_Basic17", true) == 0) f = typeof(EDSDK.EdsAEMode_Basic17);

            if (String.Compare(descType, "EdsTv", true) == 0) f = typeof(EDSDK.EdsTv);
            if (String.Compare(descType, "EdsAv", true) == 0) f = typeof(EDSDK.EdsAv);
            if (String.Compare(descType, "EdsISO", true) == 0) f = typeof(EDSDK.EdsISO);
            if (String.Compare(descType, "EdsExposureCompensation", true) == 0) f = typeof(EDSDK.EdsExposureCompensation);
            if (String.Compare(descType, "EdsMeteringMode", true) == 0) f = typeof(EDSDK.EdsMeteringMode);
            if (String.Compare(descType, "EdsWhiteBalance", true) == 0) f = typeof(EDSDK.EdsWhiteBalance);
            if (String.Compare(descType, "EdsDriveMode", true) == 0) f = typeof(EDSDK.EdsDriveMode);

            // These tags have no underscore and match the strings the first constructor writes for
            // the drive-mode types, not the type names.
            if (String.Compare(descType, "EdsDriveMode1DMKII", true) == 0) f = typeof(EDSDK.EdsDriveMode_1DMKII);
            if (String.Compare(descType, "EdsDriveModeT1i", true) == 0) f = typeof(EDSDK.EdsDriveMode_T1i);
            if (String.Compare(descType, "EdsDriveModeSL1", true) == 0) f = typeof(EDSDK.EdsDriveMode_SL1);
            if (String.Compare(descType, "EdsDriveModeBasic4", true) == 0) f = typeof(EDSDK.EdsDriveMode_Basic4);
            if (String.Compare(descType, "EdsDriveModeSimple3", true) == 0) f = typeof(EDSDK.EdsDriveMode_Simple3);
            if (String.Compare(descType, "EdsDriveModeBasic6", true) == 0) f = typeof(EDSDK.EdsDriveMode_Basic6);
            if (String.Compare(descType, "EdsDriveModeBasic7", true) == 0) f = typeof(EDSDK.EdsDriveMode_Basic7);
            if (String.Compare(descType, "EdsDriveModeBasic8", true) == 0) f = typeof(EDSDK.EdsDriveMode_Basic8);
            if (String.Compare(descType, "EdsDriveModeSimple4", true) == 0) f = typeof(EDSDK.EdsDriveMode_Simple4);
            if (String.Compare(descType, "EdsDriveMode60D", true) == 0) f = typeof(EDSDK.EdsDriveMode_60D);
            if (String.Compare(descType, "EdsDriveMode70D", true) == 0) f = typeof(EDSDK.EdsDriveMode_70D);
            if (String.Compare(descType, "EdsDriveMode6D", true) == 0) f = typeof(EDSDK.EdsDriveMode_6D);
            if (String.Compare(descType, "EdsDriveModeRP", true) == 0) f = typeof(EDSDK.EdsDriveMode_RP);

            if (String.Compare(descType, "EdsAFMode", true) == 0) f = typeof(EDSDK.EdsAFMode);
            if (String.Compare(descType, "EdsColorSpace", true) == 0) f = typeof(EDSDK.EdsColorSpace);
            if (String.Compare(descType, "EdsPictureStyle", true) == 0) f = typeof(EDSDK.EdsPictureStyle);

            if (String.Compare(descType, "EdsBracket", true) == 0) f = typeof(EDSDK.EdsBracket);
            if (String.Compare(descType, "EdsImageQuality", true) == 0) f = typeof(EDSDK.EdsImageQuality);
            if (String.Compare(descType, "EdsImageQualityLegacy1DMkII", true) == 0) f = typeof(EDSDK.EdsImageQualityLegacy1DMkII);
            if (String.Compare(descType, "EdsImageQualityLegacy5D", true) == 0) f = typeof(EDSDK.EdsImageQualityLegacy5D);
            if (String.Compare(descType, "EdsImageQualityLegacy20D", true) == 0) f = typeof(EDSDK.EdsImageQualityLegacy20D);
            if (String.Compare(descType, "EdsImageQuality30D", true) == 0) f = typeof(EDSDK.EdsImageQuality30D);
            if (String.Compare(descType, "EdsImageQualityLegacy350D", true) == 0) f = typeof(EDSDK.EdsImageQualityLegacy350D);
            if (String.Compare(descType, "EdsImageQualityLegacy", true) == 0) f = typeof(EDSDK.EdsImageQualityLegacy);
            if (String.Compare(descType, "EdsImageQuality5D50D", true) == 0) f = typeof(EDSDK.EdsImageQuality5D50D);
            if (String.Compare(descType, "EdsImageQuality1Dx", true) == 0) f = typeof(EDSDK.EdsImageQuality1Dx);
            if (String.Compare(descType, "EdsImageQuality1DsMkIII", true) == 0) f = typeof(EDSDK.EdsImageQuality1DsMkIII);
            if (String.Compare(descType, "EdsBatteryQuality", true) == 0) f = typeof(EDSDK.EdsBatteryQuality);
            if (String.Compare(descType, "EdsYesNo", true) == 0) f = typeof(EDSDK.EdsYesNo);
            if (String.Compare(descType, "EdsCFExposureLevelIncrements", true) == 0) f = typeof(EDSDK.EdsCFExposureLevelIncrements);

            if (String.Compare(descType, "EdsPoint", true) == 0) f = typeof(EDSDK.EdsPoint);
            if (String.Compare(descType, "EdsEvfOutputDevice", true) == 0) f = typeof(EDSDK.EdsEvfOutputDevice);
            if (String.Compare(descType, "EdsEvfMode", true) == 0) f = typeof(EDSDK.EdsEvfMode);

            if (String.Compare(descType, "EdsOnOff", true) == 0) f = typeof(EDSDK.EdsOnOff);
            if (String.Compare(descType, "EdsEvfZoom", true) == 0) f = typeof(EDSDK.EdsEvfZoom);
            if (String.Compare(descType, "EdsEvfHistogramStatus", true) == 0) f = typeof(EDSDK.EdsEvfHistogramStatus);
            if (String.Compare(descType, "EdsEvfAFMode", true) == 0) f = typeof(EDSDK.EdsEvfAFMode);

            if (String.Compare(descType, "EdsFocusInfo", true) == 0) f = typeof(EDSDK.EdsFocusInfo);

            // Each kind gets only the fields its constructor takes. Only the numeric kind uses the
            // range, only the custom-function kind gets propName, and the DateTime, Point and
            // FocusInfo kinds receive just factory and id, so their flags have no effect. If
            // propType is null or unknown, String.Compare returns nonzero for every tag and
            // propPointer stays null.
            if (String.Compare(propType, "PropertyWithDesc", true) == 0) propPointer = new EnumProperty(factory, id, readOnly, isStatic, hasPropDesc, f);
            if (String.Compare(propType, "PropertyUInt32", true) == 0) propPointer = new CameraProperty(factory, id, readOnly, isStatic, hasPropDesc, f);
            if (String.Compare(propType, "PropertySaveTo", true) == 0) propPointer = new SaveToProperty(factory, id, readOnly, hasPropDesc);
            if (String.Compare(propType, "PropertyString", true) == 0) propPointer = new StringProperty(factory, id, readOnly, isStatic);
            if (String.Compare(propType, "PropertyDateTime", true) == 0) propPointer = new DateTimeProperty(factory, id);
            if (String.Compare(propType, "PropertyBatteryLevel", true) == 0) propPointer = new BatteryLevelProperty(factory, id, readOnly, isStatic, hasPropDesc);
            if (String.Compare(propType, "PropertyCustomFunction", true) == 0) propPointer = new NamedProperty(factory, id, readOnly, hasPropDesc, f, propName);
            if (String.Compare(propType, "PropertyPoint", true) == 0) propPointer = new PointProperty(factory, id);
            if (String.Compare(propType, "PropertyFocusInfo", true) == 0) propPointer = new FocusInfoProperty(factory, id);
            // Range values come from the range constructor or from deserialization. A spec from
            // the descriptor constructor passes 0, 0 and 0 here.
            if (String.Compare(propType, "PropertyNumeric", true) == 0) propPointer = new RangeProperty(factory, id, readOnly, isStatic, minimum, maximum, increment);
            // Replaces any earlier result, so after repeated calls only the newest object is
            // linked for CopyStatus.
            CreatedProperty = propPointer;

            return propPointer;
        }

        /// <summary>
        /// Copies the created property's status flags into the serializable fields so they are
        /// saved with the spec. CreateProperty must have returned a non-null property first,
        /// because CreatedProperty is read here without a check.
        /// </summary>
        public void CopyStatus()
        {

            notAvailable = CreatedProperty.NotAvailable;
            notSupported = CreatedProperty.NotSupported;
            invalidParameter = CreatedProperty.InvalidParam;

        }
    }
}
