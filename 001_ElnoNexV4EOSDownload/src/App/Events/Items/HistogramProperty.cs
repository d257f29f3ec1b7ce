/*
 * Reads a histogram structure from the camera into the public Data field and dumps it as text.
 * ReadValue calls Session directly, with no lock step, and maps SDK error codes to PropertyResult
 * and status flags. ToString prints the Y, R, G and B values of entries 0 through 31.
 */
using System;
using System.Text;
using App.Events.Core;
using CameraSdk;

namespace App.Events.Items
{
    public class HistogramProperty : PropertyBase
    {
        /// <summary>
        /// Filled in place by the SDK through the out argument in ReadValue. ToString reads its
        /// first 32 line entries.
        /// </summary>
        public SOLDAFEN.EDSDK.EdsHistogram Data;

        public HistogramProperty(PropertyContext api, uint propID)
            : base(api, propID, true, false)
        {

        }

        private string PrintYRGB(SOLDAFEN.EDSDK.EdsYRGB yrgb)
        {
            // Order is Y, R, G, B; for example Y 10, R 3, G 4, B 5 prints as "10Y 3R 4G 5B".
            return string.Format("{0}Y {1}R {2}G {3}B", yrgb.Y,yrgb.R,yrgb.G,yrgb.B);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("{0}= {1}",
                this.Name,
                this.FlagsText()) + Environment.NewLine);
            // Fixed at 32 entries rather than taken from Data, so the line collection must hold at
            // least 32 items or the indexer throws.
            uint num = 32;
            for (int i = 0; i < num; i++)
            {
                SOLDAFEN.EDSDK.EdsYRGB line = Data.line[i];
                sb.Append(string.Format("line {0}= {1}",
                    i,
                    PrintYRGB(line)) + Environment.NewLine);
            }
            return sb.ToString();
        }

        public override string FormatValue()
        {
            // Always returns the text "256", independent of Data.
            return string.Format("{0}", 256);
        }

        public override PropertyResult ReadValue(IntPtr cameraref)
        {
            PropertyResult retVal = PropertyResult.Ok;
            uint ret = 0;
            uint time = 0;
            if (ret == 0)
            {
                // The SDK writes straight into Data; only the low 16 bits of its result are
                // compared below.
                ret = (uint)(0xFFFF & Session.GetPropertyData(cameraref, this.ID, (int)this.InParam, out Data));
                if (ret == 0)
                {
                    this.IntValue = time;
                    this.WasRead = true;
                }
                else
                {
                    // Known errors set one flag each. Unlisted codes give Unknown_error and set no
                    // flag.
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
