/*
 * Reads an x/y point from the camera into the public Point struct and prints it as "x=…,y=…".
 * ReadValue calls Session directly, with no lock step. It masks the SDK result to its low 16 bits
 * and converts the known errors into PropertyResult values, setting the matching flag for each.
 */
using System;
using CameraSdk;

namespace App.Events.Core
{
    public class PointProperty : PropertyBase
    {
        /// <summary>
        /// Zero until the first read. As an out argument, it is assigned by every ReadValue call
        /// that returns normally.
        /// </summary>
        public SOLDAFEN.EDSDK.EdsPoint Point;

        public PointProperty(PropertyContext api, uint propID) : base(api, propID, true, false) { }

        private string PrintPoint(SOLDAFEN.EDSDK.EdsPoint p)
        {
            // Example: x 100 and y 40 print as "x=100,y=40".
            return string.Format("x={0},y={1}", p.x, p.y);
        }

        public override string ToString()
        {
            return string.Format("{0}= {1}, {2}",
                this.Name,
                PrintPoint(this.Point),
                this.FlagsText());
        }
        
        public override string FormatValue()
        {
            return PrintPoint(this.Point);
        }

        public override PropertyResult ReadValue(IntPtr cameraref)
        {
            PropertyResult retVal = PropertyResult.Ok;
            uint ret = 0;
            uint time = 0;
            if (ret == 0)
            {
                // The SDK writes straight into Point; masking keeps the low 16 bits for the
                // comparisons below.
                ret = (uint)(0xFFFF & Session.GetPropertyData(cameraref, this.ID, (int)this.InParam, out Point));
                if (ret == 0)
                {
                    this.IntValue = time;
                    this.WasRead = true;
                }
                else
                {
                    // Known errors set one flag each. Unlisted codes return Unknown_error and
                    // leave all flags untouched.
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
            return retVal;
        }
    }
}
