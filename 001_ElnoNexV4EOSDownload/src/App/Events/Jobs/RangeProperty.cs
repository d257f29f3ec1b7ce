/*
 * Holds an unsigned integer camera setting kept within a minimum-to-maximum range, with StrValue
 * as a text mirror for display and editing. The IntValue, NewIntValue and NewStrValue setters
 * silently ignore anything outside Minimum to Maximum. An accepted NewIntValue raises NeedsWriting
 * when it differs from IntValue or a reread is pending. ReadValue takes the camera lock and
 * fetches a 32-bit value, and error reads put markers such as "NS", "INV" or "NA" into StrValue.
 * WriteValue sends newIntValue only when NeedsWriting is set and requests a reread after success.
 */
using System;
using App.Events.Core;
using CameraSdk;

namespace App.Events.Jobs
{
    public class RangeProperty : StringProperty
    {
        /// <summary>
        /// Inclusive bounds checked by all three setters. If minimum is greater than maximum, every
        /// value is rejected.
        /// </summary>
        private uint minimum;
        private uint maximum;
        /// <summary>
        /// Shown in ToString only. Values that fall between steps are not rejected by any setter.
        /// </summary>
        private uint increment;
        /// <summary>
        /// Set when the last successful read returned uint.MaxValue, and cleared by any other
        /// successful read.
        /// </summary>
        private bool b_TruncSizeOne;

        // constructor for editable property..
        public RangeProperty(PropertyContext api, uint propID, bool option1, bool option2, uint min, uint max, uint interval) : base(api, propID, option1, option2)
        {
            this.maximum = max;
            this.minimum = min;
            this.increment = interval;
        }

        public uint Increment
        {
            get { return increment; }
            set { increment = value; }
        }

        public uint Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }

        public uint Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }

        public override string ToString()
        {
            // Example: value 400, range 100 to 6400 with step 100 prints as "Name='400'[100-6400
            // in 100 steps] " followed by the flags.
            return string.Format("{0}='{1}'[{2}-{3} in {4} steps] {5}", this.Name, this.StrValue, this.Minimum, this.Maximum, this.Increment, this.FlagsText());
        }

        // new value can be clamped by properties sent to constructor.. only 'writable' variables need this for UI
        public override uint IntValue
        {
            get
            {
                return base.IntValue;
            }
            set
            {
                // A value outside the range is dropped without notice. After ReadValue fetches
                // such a value, IntValue and StrValue keep their old contents even though WasRead
                // becomes true.
                if (value >= this.Minimum && value <= this.Maximum)
                {
                    base.IntValue = value;
                    this.StrValue = this.IntValue.ToString(); // sync stringvalue with intvalue
                }
            }
        }

        /// <summary>
        /// NewStrValue writes this field directly, so that path bypasses the NeedsWriting logic of
        /// the NewIntValue setter.
        /// </summary>
        protected uint newIntValue;

        // new value can be clamped by properties sent to constructor
        public uint NewIntValue
        {
            get
            {
                return newIntValue;
            }
            set
            {
                if (value >= this.Minimum && value <= this.Maximum) 
                {
                    newIntValue = value;
                    // Example: with IntValue 200, setting 400 raises NeedsWriting. Setting 200
                    // with no reread pending leaves the flag as it was, because this setter never
                    // clears it.
                    if (NeedsReading || (this.newIntValue != this.IntValue))
                        NeedsWriting = true; // nee to force cam rewrite for new value
                }
            }
        }

        public override string NewStrValue { 
            get { return base.NewStrValue; } 
            set {
                bool doit = true;
                // "NA" in any letter case is skipped, so the unavailable marker that ReadValue
                // puts in StrValue does not turn into a pending value.
                if (string.Compare(value, "NA", true) == 0)
                    doit = false;
                if (doit)
                {
                    try
                    {
                        // The text is parsed as int and then cast, so "-1" becomes 4294967295 and
                        // is accepted only if Maximum allows it. Non-numeric or overflowing text
                        // throws, the exception is swallowed, and the old value stays.
                        uint v = (uint)int.Parse(value);
                        if (v >= this.Minimum && v <= this.Maximum) // only if value is within range, set it..
                        {
                            // Updates both the pending text and newIntValue. Unlike the
                            // NewIntValue setter, it does not raise NeedsWriting.
                            base.NewStrValue = value;
                            this.newIntValue = v; // sync intvalue with stringvalue
                        }
                    }
                    catch (Exception) { }
                }
            } 
        }

        public override PropertyResult ReadValue(IntPtr cameraref)
        {
            PropertyResult retVal = PropertyResult.Ok;
            uint ret = 0;
            uint time = 0;
            // The lock must be taken before reading; the call with false below ends it, on both
            // the success and the error path.
            if (this.TryLock(Session, cameraref, true))
            {
                this.WasBusy = false;
                // Fetches a 4-byte uint into time, keeping only the low 16 bits of the SDK result
                // for the comparisons.
                ret = (uint)(0xFFFF & Session.GetPropertyData(cameraref, this.ID, (int)this.InParam, out time));
                if (ret == 0)
                {
                    if (time == uint.MaxValue)
                        this.b_TruncSizeOne = true;
                    else
                        this.b_TruncSizeOne = false;

                    // Goes through the range-checked setter above, which also refreshes StrValue.
                    this.IntValue = time;
                    this.WasRead = true;
                }
                else
                {
                    if (ret == SOLDAFEN.EDSDK.EDS_ERR_NOT_SUPPORTED)
                    {
                        this.NotSupported = true;
                        // Static properties count even a failed read as read, while dynamic ones
                        // stay unread.
                        if (this.IsStatic) this.WasRead = true;
                        this.StrValue = "NS";
                        retVal = PropertyResult.Not_supported;
                    }
                    else if (ret == SOLDAFEN.EDSDK.EDS_ERR_INVALID_PARAMETER)
                    {
                        this.NotSupported = true; // treat invalid param as a not supported..
                        if (this.IsStatic) this.WasRead = true;
                        this.StrValue = "INV";
                        retVal = PropertyResult.Invalid_Parameter;
                    }
                    else if (ret == SOLDAFEN.EDSDK.EDS_ERR_PROPERTIES_UNAVAILABLE)
                    {
                        this.NotAvailable = true;
                        if (this.IsStatic) this.WasRead = true;
                        this.StrValue = "NA";
                        retVal = PropertyResult.Unavailable;
                    }
                    else if (ret == SOLDAFEN.EDSDK.EDS_ERR_DEVICE_BUSY)
                    {
                        // A busy read leaves StrValue and the other flags untouched.
                        this.WasBusy = true;
                        retVal = PropertyResult.Busy;
                    }
                    else
                    {
                        retVal = PropertyResult.Unknown_error;
                    }
                }
                this.TryLock(Session, cameraref, false);
            }
            else
            {
                retVal = PropertyResult.Locked_failed;
            }
            return retVal;
        }

        // write
        public override PropertyResult WriteValue(PropertyContext api, IntPtr cameraref)
        {
            PropertyResult retVal = PropertyResult.Ok;
            bool retval = false;
            if (this.NeedsWriting)
            {
                uint ret = 0;
                WasBusy = false;
                // Sends the pending value as 4 bytes. It was range-checked when set, so the
                // IntValue assignment below accepts it.
                ret = (uint)api.SetPropertyData(cameraref, this.ID, (int)this.InParam, 4, this.newIntValue);
                if (ret == SOLDAFEN.EDSDK.EDS_ERR_OK)
                {
                    // ask for reread to make sure what changes are reflected on the true hardware
                    this.NeedsReading = true;
                    this.IntValue = newIntValue;
                    this.WasWritten = true;
                    // Only non-static properties report a state change after a successful write.
                    if (!this.IsStatic) base.SetStateChanged();
                    retval = true;
                }
                else if (ret == SOLDAFEN.EDSDK.EDS_ERR_PROPERTIES_MISMATCH)
                {
                    retval = false;
                }
                else if (ret == SOLDAFEN.EDSDK.EDS_ERR_NOT_SUPPORTED)
                {
                    retVal = PropertyResult.Not_supported;
                }
                else if (ret == SOLDAFEN.EDSDK.EDS_ERR_INVALID_PARAMETER)
                {
                    retVal = PropertyResult.Invalid_Parameter;
                }
                else if (ret == SOLDAFEN.EDSDK.EDS_ERR_PROPERTIES_UNAVAILABLE)
                {
                    retVal = PropertyResult.Unavailable;
                }
                else if (ret == SOLDAFEN.EDSDK.EDS_ERR_DEVICE_BUSY)
                {
                    this.WasBusy = true;
                    retVal = PropertyResult.Busy;
                }
                else
                {
                    retVal = PropertyResult.Unknown_error;
                }
            }
            else
                retval = true;
            
            // Non-static properties get WasWritten here whether or not a write was attempted or
            // succeeded.
            if (!this.IsStatic) this.WasWritten = true;
            return retVal;
        }
    }
}
