/*
 * Wraps one camera date-time setting as a DateTime that can be read from the camera, formatted
 * three ways and sent back. ReadValue takes the camera lock through Session, fetches an EdsTime,
 * converts it into the private time field and turns SDK error codes into PropertyResult values
 * plus status flags. WriteValue copies the field back into an EdsTime and sends it without taking
 * the lock. SetDateTime changes only the local field, so a caller must follow it with WriteValue
 * before the camera sees the new time.
 */
using System;
using System.Runtime.InteropServices;
using App.Events.Core;
using CameraSdk;

namespace App.Events.Capture
{
    public class DateTimeProperty : PropertyBase
    {
        /// <summary>
        /// Value that is shown and written. It starts as local time at construction and is replaced
        /// by each successful read.
        /// </summary>
        private DateTime time;

        public DateTimeProperty(PropertyContext api, uint propID) : base(api, propID, true, false)
        {
            // Gives the formatters a current local time before any read, instead of DateTime's
            // default value.
            this.time = DateTime.Now;
        }

        /// <summary>
        /// Changes only the cached value; nothing reaches the camera until WriteValue runs.
        /// </summary>
        public void SetDateTime(DateTime time)
        {
            this.time = time;
        }

        public override string ToString()
        {
            // Uses DateTime's default ToString, which depends on the machine's culture, so this
            // text varies between machines while FormatValue does not.
            return string.Format("{0}='{1}'{2}",
                this.Name,
                time.ToString(),
                this.FlagsText());
        }

        // ISO Time XSD format
        public override string FormatValue()
        {
            // Values built in ReadValue have Kind Unspecified, so K adds no offset there and the
            // text ends in the seven fraction digits. The construction-time value from
            // DateTime.Now is Local, so K appends an offset such as "+01:00".
            return time.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss.fffffffK");
        }

        public string FormatDateTime()
        {
            // The quoted separators keep '-' and ':' literal whatever the culture; there is no
            // 'T', no fraction and no offset.
            return time.ToString("yyyy'-'MM'-'dd' 'HH':'mm':'ss");
        }

        public string FormatTime()
        {
            // Time of day only, on a 24-hour clock.
            return time.ToString("HH':'mm':'ss");
        }

        public override PropertyResult ReadValue(IntPtr cameraref)
        {
            PropertyResult retVal = PropertyResult.Ok;
            uint ret = 0;
            uint time = 0;
            // The call with true must succeed before anything is read; the matching call with
            // false further down ends the lock. If it fails, Locked_failed is returned and time
            // keeps its old value.
            if (this.TryLock(Session, cameraref, true))
            {
                if (ret == 0)
                {
                    SOLDAFEN.EDSDK.EdsTime T;
                    // Masking with 0xFFFF keeps only the low 16 bits of the SDK result, so error
                    // codes are compared on those bits alone.
                    ret = (uint)(0xFFFF & Session.GetPropertyData(cameraref, this.ID, (int)this.InParam, out T));
                    if (ret == 0)
                    {
                        // The DateTime constructor throws ArgumentOutOfRangeException when the
                        // camera reports an impossible field, such as month 0 or second 60.
                        this.time = new DateTime(T.Year, T.Month, T.Day, T.Hour, T.Minute, T.Second, T.Milliseconds);
                        this.IntValue = time;
                        this.WasRead = true;
                    }
                    else
                    {
                        // Each known SDK error sets its own flag and result. Any other code
                        // returns Unknown_error with no flag, and time is left as it was.
                        if (ret == SOLDAFEN.EDSDK.EDS_ERR_NOT_SUPPORTED)
                        {
                            this.NotSupported = true;
                            retVal = PropertyResult.Not_supported;
                        }
                        else if (ret == SOLDAFEN.EDSDK.EDS_ERR_INVALID_PARAMETER)
                        {
                            this.InvalidParam = true;
                            retVal = PropertyResult.Invalid_Parameter;
                        }
                        else if (ret == SOLDAFEN.EDSDK.EDS_ERR_PROPERTIES_UNAVAILABLE)
                        {
                            this.NotAvailable = true;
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
                }
                this.TryLock(Session, cameraref, false);
            }
            else
            {
                retVal = PropertyResult.Locked_failed;
            }

            return retVal;
        }

        /// <summary>
        /// Sends the cached time on every call; it does not check NeedsWriting or take the lock.
        /// </summary>
        public override PropertyResult WriteValue(PropertyContext api, IntPtr cameraref)
        {
            PropertyResult retVal = PropertyResult.Ok;
            bool retval = false;

            SOLDAFEN.EDSDK.EdsTime T = new SOLDAFEN.EDSDK.EdsTime();

            T.Day = this.time.Day;
            T.Year = this.time.Year;
            T.Month = this.time.Month;
            T.Hour = this.time.Hour;
            T.Minute = this.time.Minute;
            T.Second = this.time.Second;
            // DateTime.Millisecond is always within 0 to 999, so every field copied here stays
            // within calendar ranges.
            T.Milliseconds = this.time.Millisecond;

            uint ret = 0;
            WasBusy = false;

            // we do the write regardless of Locking.. we just don't mess with the state
            ret = (uint)api.SetPropertyData(cameraref, this.ID, (int)this.InParam, System.Runtime.InteropServices.Marshal.SizeOf(T), T);
            if (ret == SOLDAFEN.EDSDK.EDS_ERR_OK)
            {
                // ask for reread to make sure what changes are reflected on the true hardware
                this.NeedsReading = true;
                this.WasWritten = true;
                this.LastWrittenTime = DateTime.Now;
                retval = true;
            }
            else if (ret == SOLDAFEN.EDSDK.EDS_ERR_PROPERTIES_MISMATCH)
            {
                retval = false;
            }
            else if (ret == SOLDAFEN.EDSDK.EDS_ERR_NOT_SUPPORTED)
            {
                // Write errors set no NotSupported, InvalidParam or NotAvailable flag; only the
                // busy case updates WasBusy.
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

            return retVal;
        }
    }
}
