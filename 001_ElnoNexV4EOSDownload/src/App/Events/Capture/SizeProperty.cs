/*
 * Reads a width and height pair from the camera into the public Size struct and prints it as
 * "w=…,h=…". ReadValue calls Session directly, with no lock step. It masks the SDK result to 16
 * bits and turns the known errors into PropertyResult values, setting the matching flag for each.
 */
using System;
using App.Events.Core;
using CameraSdk;

namespace App.Events.Capture
{
    public class SizeProperty : PropertyBase
    {
        /// <summary>
        /// Zero by default. Because it is passed as an out argument, every ReadValue call that
        /// returns normally assigns it, whatever result code comes back.
        /// </summary>
        public SOLDAFEN.EDSDK.EdsSize Size;

        public SizeProperty(PropertyContext api, uint propID) : base(api, propID, true, false) { }

        private string PrintSize(SOLDAFEN.EDSDK.EdsSize p)
        {
            // Example: a 6000 by 4000 size prints as "w=6000,h=4000".
            return string.Format("w={0},h={1}", p.width, p.height);
        }

        public override string ToString()
        {
            return string.Format("{0}= {1}, {2}",
                this.Name,
                PrintSize(this.Size),
                this.FlagsText());
        }
        
        public override string FormatValue()
        {
            return this.PrintSize(this.Size);
        }

        public override PropertyResult ReadValue(IntPtr cameraref)
        {
            PropertyResult retVal = PropertyResult.Ok;
            uint ret = 0;
            uint time = 0;

            if (ret == 0)
            {
                // Only the low 16 bits of the SDK result are kept, and the constants below are
                // compared against them.
                ret = (uint)(0xFFFF & Session.GetPropertyData(cameraref, this.ID, (int)this.InParam, out Size));
                if (ret == 0)
                {
                    this.IntValue = time;
                    this.WasRead = true;
                }
                else
                {
                    // Each known error sets one flag and its PropertyResult. Unlisted codes give
                    // Unknown_error and set no flag.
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
