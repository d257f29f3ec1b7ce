/*
 * Holds a camera value as an SDK rational (numerator over denominator) and offers it as text, as a
 * double, or through a one-decimal setter. ReadValue takes the camera lock, fetches the
 * EdsRational straight into the public Value and translates SDK error codes into PropertyResult
 * and flags. ShutterSpeedProperty, FractionProperty and MillimetreProperty inherit this reading
 * and change only the text formatting.
 */
using System;
using App.Events.Core;
using CameraSdk;

namespace App.Events.Capture
{
    public class RationalProperty : PropertyBase
    {
        /// <summary>
        /// Public mutable struct that every reader and formatter works on. The SDK overwrites it in
        /// place through the out argument in ReadValue.
        /// </summary>
        public SOLDAFEN.EDSDK.EdsRational Value;

        public RationalProperty(PropertyContext api, uint propID) : base(api, propID, true, false)
        {
            // Starting at 1/1 keeps the divisions below meaningful before the first read.
            this.Value.Denominator = 1;
            this.Value.Numerator = 1;
        }

        public override string ToString()
        {
            return string.Format("{0}={1}/{2} {3}",
                this.Name,
                this.Value.Numerator.ToString(),
                this.Value.Denominator.ToString(),
                this.FlagsText());
        }

        public override string FormatValue()
        {
            return string.Format("{0}/{1}", this.Value.Numerator.ToString(), this.Value.Denominator.ToString());
        }

        public override string RawToString()
        {
            // Uses double division, so a zero denominator gives Infinity or NaN instead of an
            // exception: 1/0 is Infinity and 0/0 is NaN.
            return ((double)this.Value.Numerator / (double)this.Value.Denominator).ToString();
        }

        public override double ToDouble()
        {
            // Example: 1/250 gives 0.004, and 56/10 gives 5.6.
            double result = (double)this.Value.Numerator / (double)this.Value.Denominator;
            return result;
        }

        // stores the value with one decimal place
        public void SetFromDouble(double value)
        {
            // The cast truncates toward zero: 2.57 becomes 25/10, read back as 2.5, and -0.35
            // becomes -3/10.
            this.Value.Numerator = (int)(value * 10d);
            this.Value.Denominator = 10;
        }

        public override PropertyResult ReadValue(IntPtr cameraref)
        {
            PropertyResult retVal = PropertyResult.Ok;
            uint ret = 0;
            uint time = 0;
            if (this.TryLock(Session, cameraref, true))
            {
                if (ret == 0)
                {
                    // The SDK fills Value directly. The result is masked to its low 16 bits before
                    // it is compared with the error constants.
                    ret = (uint)(0xFFFF & Session.GetPropertyData(cameraref, this.ID, (int)this.InParam, out Value));
                    if (ret == 0)
                    {
                        this.IntValue = time;
                        this.WasRead = true;
                    }
                    else
                    {
                        if (ret == SOLDAFEN.EDSDK.EDS_ERR_NOT_SUPPORTED)
                        {
                            this.NotSupported = true;
                            retVal = PropertyResult.Not_supported;
                        }
                        else if (ret == SOLDAFEN.EDSDK.EDS_ERR_MISSING_SUBCOMPONENT)
                        {
                            this.NotSupported = true;
                            retVal = PropertyResult.Invalid_Parameter;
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
                // Ends the lock taken above, on both the success and the error path of the fetch.
                this.TryLock(Session, cameraref, false);
            }
            else
            {
                retVal = PropertyResult.Locked_failed;
            }

            return retVal;
        }
    }
}
