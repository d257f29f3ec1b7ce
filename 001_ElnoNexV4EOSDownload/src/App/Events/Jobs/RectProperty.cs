/*
 * Reads a rectangle from the camera into the public Rectangle struct and prints it as a position
 * plus width and height. ReadValue calls Session directly, with no lock step. It masks the SDK
 * result to 16 bits and maps SDK errors to PropertyResult and flags. Only the unavailable case
 * also zeroes the rectangle.
 */
using System;
using App.Events.Core;
using CameraSdk;

namespace App.Events.Jobs
{
    public class RectProperty : PropertyBase
    {
        /// <summary>
        /// Assigned through the out argument by every ReadValue call that returns normally; zeroed
        /// again when the property is unavailable.
        /// </summary>
        public SOLDAFEN.EDSDK.EdsRect Rectangle;

        public RectProperty(PropertyContext api, uint propID) : base(api, propID, true, false) { }

        private string PrintRect(SOLDAFEN.EDSDK.EdsRect rect)
        {
            // Example: x 10, y 20, width 300 and height 200 print as "x=10,y=20;w=300,h=200".
            return string.Format("x={0},y={1};w={2},h={3}", rect.x, rect.y, rect.width, rect.height);
        }

        public override string ToString()
        {
            return string.Format("{0}= {1}, {2}",
                this.Name,
                this.PrintRect(this.Rectangle),
                this.FlagsText());
        }
        
        public override string FormatValue()
        {
            string tmp = this.PrintRect(this.Rectangle);
            return tmp;
        }

        public override PropertyResult ReadValue(IntPtr cameraref)
        {
            PropertyResult retVal = PropertyResult.Ok;
            uint ret = 0;
            uint time = 0;
            if (ret == 0)
            {
                // The SDK writes straight into Rectangle; only the low 16 bits of its result are
                // compared below.
                ret = (uint)(0xFFFF & Session.GetPropertyData(cameraref, this.ID, (int)this.InParam, out Rectangle));
                if (ret == 0)
                {
                    this.IntValue = time;
                    this.WasRead = true;
                }
                else
                {
                    // Known errors set one flag each. Unlisted codes give Unknown_error with no
                    // flag and leave Rectangle as the call left it.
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
                        // Resetting all four fields makes an unavailable area print as
                        // "x=0,y=0;w=0,h=0" instead of leftover values.
                        Rectangle.x = 0;Rectangle.y = 0;Rectangle.width = 0;Rectangle.height = 0;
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
