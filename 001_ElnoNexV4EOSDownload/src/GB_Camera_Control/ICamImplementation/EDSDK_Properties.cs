/*
 * Base for camera property wrappers: it holds a property's ID, name, raw and string values,
 * pending edits and a set of status flags whose setters keep one another consistent, such as
 * WasRead clearing the error flags and NotSupported stopping further reads. The virtual read,
 * write, conversion and editing methods are stubs that return Not_implemented, null, an empty
 * string or the raw value, and subclasses override them. TryLock brackets device access with lock
 * and unlock status commands when RequiresLocking is set, and FlagsText renders the flags for
 * ToString.
 */
using System;
using System.Windows.Forms;
using App.Events.Core;
using GBEDSDK;

namespace CameraSdk
{
    /// <summary>
    /// Base class for camera properties.
    /// </summary>
    public class PropertyBase
    {
        // Fields
        private uint id;
        /// <summary>
        /// When nonzero, CameraProperty reads, writes and loads the description through this ID
        /// instead of ID; Initialize sets it to 0.
        /// </summary>
        private uint idAlternate;
        /// <summary>
        /// Passed as the parameter argument of the property get and set calls in StringProperty and
        /// CameraProperty.
        /// </summary>
        private uint inParam;
        private string name;
        private bool readOnly;
        private string strValue;
        private uint intValue;
        /// <summary>
        /// Pending string for a write; EnumProperty assigns it directly, which bypasses the base
        /// NewStrValue setter.
        /// </summary>
        protected string NewStringBuffer;
        private bool changePending;
        private string pendingStrValue;
        /// <summary>
        /// Starts at 1; FlagsText shows it as " RC=n" only when it differs from 1.
        /// </summary>
        private int releaseCount;
        private bool isStatic;
        private bool notSupported;
        private bool notAvailable;
        private bool invalidParam;
        private bool wasRead;
        private bool wasWritten;
        private bool needsReading;
        private bool needsWriting;
        private bool readablePropDesc;
        private bool hasPropDesc;
        private bool descNeedsReading;
        private bool wasBusy;
        /// <summary>
        /// When true, CameraProperty adds each successfully read display string that is not already
        /// in its ValueCache.
        /// </summary>
        public bool CacheEnabled;
        /// <summary>
        /// When false, TryLock does nothing and reports success.
        /// </summary>
        private bool requiresLocking;
        private bool isLocked;
        /// <summary>
        /// Selection that StepValue in CameraProperty looks up in EnumNames; it starts as an empty
        /// string.
        /// </summary>
        protected string CurrentDisplay;
        private string saved;
        private DateTime lastWrittenTime;
        private double lastWrittenValue;
        public bool IsEnabled;
        public UserControl HostControl;
        /// <summary>
        /// Context given at construction; ReadValue receives only a handle, so subclasses reach the
        /// session through this field.
        /// </summary>
        protected PropertyContext Session;

        // Properties
        public string Saved
        {
            get
            {
                return saved;
            }
            set
            {
                saved = value;
            }
        }

        public bool DescNeedsReading
        {
            get
            {
                return descNeedsReading;
            }
            set
            {
                descNeedsReading = value;
                // Assigning true has no effect unless ReadablePropDesc is already true, so set
                // ReadablePropDesc first.
                if (descNeedsReading && !ReadablePropDesc)
                    descNeedsReading = false;
            }
        }

        public virtual string DisplayString
        {
            get
            {
                // Returns the stored text directly, without the "NA" substitution that StrValue
                // applies while NotAvailable is set.
                return strValue;
            }
        }

        public bool HasPropDesc
        {
            get
            {
                return hasPropDesc;
            }
            set
            {
                hasPropDesc = value;
            }
        }

        public uint ID
        {
            get
            {
                return id;
            }
            // ID, IDAlternate and Name can be changed only from inside this assembly.
            internal set
            {
                id = value;
            }
        }

        public uint IDAlternate
        {
            get
            {
                return idAlternate;
            }
            internal set
            {
                idAlternate = value;
            }
        }

        public uint InParam
        {
            get
            {
                return inParam;
            }
            set
            {
                inParam = value;
            }
        }

        public virtual uint IntValue
        {
            get
            {
                return intValue;
            }
            set
            {
                intValue = value;
            }
        }

        public bool InvalidParam
        {
            get
            {
                return invalidParam;
            }
            set
            {
                invalidParam = value;
            }
        }

        public bool IsLocked
        {
            get
            {
                return isLocked;
            }
            set
            {
                isLocked = value;
            }
        }

        public virtual double LastWrittenValueDble
        {
            get
            {
                return lastWrittenValue;
            }
            set
            {
                lastWrittenValue = value;
            }
        }

        public virtual DateTime LastWrittenTime
        {
            get
            {
                return lastWrittenTime;
            }
            set
            {
                lastWrittenTime = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            internal set
            {
                name = value;
            }
        }

        public bool NeedsReading
        {
            get
            {
                return needsReading;
            }
            set
            {
                needsReading = value;
                // A request to read is refused for a static property that has already been read
                // and for any property marked not supported; for example, after NotSupported =
                // true, assigning NeedsReading = true leaves it false.
                if (needsReading && WasRead && IsStatic)
                    needsReading = false;
                if (notSupported)
                    needsReading = false;
            }
        }

        public bool NeedsWriting
        {
            get
            {
                return needsWriting;
            }
            set
            {
                needsWriting = value;
            }
        }

        public virtual string NewStrValue
        {
            get
            {
                return NewStringBuffer;
            }
            set
            {
                NewStringBuffer = value;
                NewStringBuffer.Trim();
                // The comparison ignores case, so "auto" against a stored "Auto" flags no write
                // unless a read is pending; NeedsWriting is never cleared here.
                if (NeedsReading || String.Compare(strValue, NewStringBuffer, true) != 0)
                    NeedsWriting = true;
            }
        }

        public virtual string PendingStrValue
        {
            get
            {
                // Until a change is pending, or while the pending string is null, the current
                // display string is returned.
                if (!changePending || pendingStrValue == null)
                    return DisplayString;
                else
                    return pendingStrValue;
            }
            set
            {
                // Apart from Initialize, only the ChangePending setter resets this flag to false.
                changePending = true;
                pendingStrValue = value;
            }
        }

        public bool ChangePending
        {
            get
            {
                return changePending;
            }
            set
            {
                changePending = value;
            }
        }

        public virtual void ApplyEdit()
        {
            return;
        }

        /// <summary>
        /// The base editing hooks do nothing or return null; CameraProperty uses StepValue to move
        /// through EnumNames, clamped at both ends.
        /// </summary>
        public virtual string StepValue(int m) // Increment
        {
            return null;
        }

        public virtual void SaveValue() // Save
        {
            return;
        }

        public virtual string RestoreValue() // Label
        {
            return null;
        }

        public bool NotAvailable
        {
            get
            {
                return notAvailable;
            }
            set
            {
                notAvailable = value;
                // Writes the fields directly, because the WasRead setter assigns NotAvailable and
                // NotSupported and would re-enter these setters.
                wasRead = true;
                needsReading = false;
            }
        }

        public bool NotSupported
        {
            get
            {
                return notSupported;
            }
            set
            {
                notSupported = value;
                wasRead = true;
                needsReading = false;
            }
        }

        public bool IsStatic
        {
            get
            {
                return isStatic;
            }
            set
            {
                isStatic = value;
            }
        }

        public bool ReadablePropDesc
        {
            get
            {
                return readablePropDesc;
            }
            set
            {
                readablePropDesc = value;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            set
            {
                readOnly = value;
            }
        }

        public int ReleaseCount
        {
            get
            {
                return releaseCount;
            }
            set
            {
                releaseCount = value;
            }
        }

        public bool RequiresLocking
        {
            get
            {
                return requiresLocking;
            }
            set
            {
                requiresLocking = value;
            }
        }

        public string StrValue
        {
            get
            {
                // While NotAvailable is set this reports "NA", whatever text is stored.
                if (NotAvailable)
                    return "NA";
                else
                    return strValue;
            }
            set
            {
                strValue = value;
            }
        }

        public bool WasBusy
        {
            get
            {
                return wasBusy;
            }
            set
            {
                wasBusy = value;
            }
        }

        protected bool WasRead
        {
            get
            {
                return wasRead;
            }
            set
            {
                wasRead = value;
                if (wasRead)
                {
                    // A successful read clears the three error flags and any pending read request.
                    NotSupported = false;
                    NotAvailable = false;
                    InvalidParam = false;
                    NeedsReading = false;
                }
            }
        }

        public bool WasWritten
        {
            get
            {
                return wasWritten;
            }
            set
            {
                wasWritten = value;
                if (wasWritten)
                {
                    NotSupported = false;
                    // A successful write also drops the read-only mark and the pending write.
                    ReadOnly = false;
                    NeedsWriting = false;
                }
            }
        }

        // Methods
        private void Initialize( PropertyContext context, uint propertyId, bool isReadOnly, bool isStaticValue )
        {
            Session = context;
            id = propertyId;
            idAlternate = 0;
            // The display name is derived from the numeric ID by EDSDK.RawPropertyID.
            name = EDSDK.RawPropertyID( propertyId );

            readOnly = isReadOnly;
            // Fields are set directly here, so the NeedsReading setter's refusals do not apply,
            // and every new property starts out needing a read.
            needsReading = true;
            releaseCount = 1;
            isStatic = isStaticValue;
            CurrentDisplay = "";
            lastWrittenTime = DateTime.Now;
            lastWrittenValue = 0.0;
            changePending = false;
            pendingStrValue = null;
        }

        internal PropertyBase()
        {
            Initialize( null, 0xFFFF, false, false );
        }

        internal PropertyBase( PropertyContext context, uint propertyId, bool isReadOnly, bool isStaticValue )
        {
            Initialize( context, propertyId, isReadOnly, isStaticValue );
        }

        /// <summary>
        /// Builds a string of space-prefixed status tokens; for example, a new writable, non-static
        /// property with an ID other than 0x100 gives " RW !R !W R?".
        /// </summary>
        public string FlagsText()
        {
            System.Text.StringBuilder flags = new System.Text.StringBuilder();

            if ( readOnly )
                flags.Append( " RO" );
            else
                flags.Append( " RW" );

            if ( isStatic )
                flags.Append( " ST" );

            if ( notSupported )
                flags.Append( " NS" );

            if ( notAvailable )
                flags.Append( " NA" );

            if ( invalidParam )
                flags.Append( " INVP" );

            if ( !wasRead )
                flags.Append( " !R" );

            // "!W" is only reported for properties that are not read-only.
            if ( !readOnly && !wasWritten )
                flags.Append( " !W" );

            if ( hasPropDesc )
                flags.Append( " D" );

            if ( needsReading )
                flags.Append( " R?" );

            if ( needsWriting )
                flags.Append( " W?" );

            if ( descNeedsReading )
                flags.Append( " D?" );

            if (wasBusy)
                flags.Append(" BSY");

            if ( isLocked )
                flags.Append( " LK" );

            if ( releaseCount != 1 )
                flags.Append( " RC=" + releaseCount.ToString() );

            if ( id == 0x100 )
                flags.Append( " " + intValue.ToString( "X" ) );

            return ( flags.ToString() );
        }

        public override string ToString()
        {
            return String.Format( "{0}{1}", name, FlagsText() );
        }

        public virtual string FormatValue()
        {
            return StrValue;
        }

        public virtual string RawToString()
        {
            return ( intValue.ToString() );
        }

        /// <summary>
        /// These base conversions return the raw integer unchanged; CameraProperty maps it through
        /// its enum tables instead.
        /// </summary>
        public virtual double ToDouble()
        {
            return ( intValue );
        }

        public virtual double GetFirstScaled()
        {
            return ( intValue );
        }

        public virtual double GetLastScaled()
        {
            return ( intValue );
        }

        public virtual double GetPendingDouble()
        {
            return ( intValue );
        }

        /// <summary>
        /// With RequiresLocking set, doLock true sends status command 0 and false sends 1; IsLocked
        /// changes only on success, and a failed command returns false. The read and write methods
        /// unlock only after a lock succeeded.
        /// </summary>
        public bool TryLock( PropertyContext context, nint handle, bool doLock )
        {
            bool succeeded = true;

            // Locking only done if RequiresLocking is TRUE, to avoid multiple lock/unlock calls within these functions.
            if ( RequiresLocking )
            {
                if ( doLock )
                {
                    uint lockError = context.SendStatusCommand( handle, 0, 0 );
                    if ( lockError == 0 )
                    {
                        IsLocked = true;
                    }
                    else
                        succeeded = false;
                }
                else
                {
                    uint unlockError = context.SendStatusCommand( handle, 1, 0 );
                    if ( unlockError == 0 )
                    {
                        IsLocked = false;
                    }
                    else
                        succeeded = false;
                }
            }
            return ( succeeded );
        }

        /// <summary>
        /// The read and write stubs report Not_implemented; the typed subclasses replace them.
        /// </summary>
        public virtual PropertyResult ReadValue( nint m ) // Obtain current status from device
        {
            return PropertyResult.Not_implemented;	//NOP
        }

        public virtual PropertyResult WriteValue( PropertyContext m, nint o ) // Send request to Set current status to device
        {
            return PropertyResult.Not_implemented;	//NOP
        }

        /// <summary>
        /// The base returns an empty string; CameraProperty returns the label nearest to the given
        /// value for Tv, Av and ISO.
        /// </summary>
        public virtual string FindNearestName( double m ) // ToLabel( exposure )
        {
            return ( "" );
        }

        public enum PropertyResult : uint
        {
            Ok = 0,
            Busy = 1,
            Locked_failed = 2,  // Lock/Unlock failed
            Not_supported = 3,
            Not_available = 4,
            Invalid_Parameter = 5,
            Unavailable = 6,
            Unknown_error = 7,
            Not_implemented = 8, // Not implemented by this property type
            Properties_Mismatch = 9,
        }
    }
}
