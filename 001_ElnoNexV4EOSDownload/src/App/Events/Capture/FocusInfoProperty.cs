/*
 * Reads the camera's autofocus information into a public EdsFocusInfo and renders it as text.
 * ReadValue takes the camera lock and picks one of two SDK structure layouts based on IDAlternate.
 * It then maps error codes to PropertyResult and status flags in the same way as the other
 * property readers. ToString walks the focus points up to pointNumber, and nothing is written back
 * to the camera.
 */
using System;
using System.Text;
using App.Events.Core;
using CameraSdk;

namespace App.Events.Capture
{
    public class FocusInfoProperty : PropertyBase
    {
        /// <summary>
        /// Public so callers can inspect the focus points directly. In the IDAlternate 1 or 2 path
        /// its focusPoint array is allocated in ReadValue; otherwise the SDK's out parameter fills
        /// the whole struct.
        /// </summary>
        public SOLDAFEN.EDSDK.EdsFocusInfo FocusData;

        public FocusInfoProperty(PropertyContext api, uint propID) : base(api, propID, true, false)
        {
            
        }

        private string PrintRect(SOLDAFEN.EDSDK.EdsRect r)
        {
            // Same "x=,y=;w=,h=" layout as RectProperty, for example "x=10,y=20;w=30,h=40".
            return string.Format("x={0},y={1};w={2},h={3}", r.x, r.y, r.width, r.height);
        }

        public override string ToString()
        {
            // The output has two header lines (point count with flags, then the image rectangle)
            // followed by one line per focus point.
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("{0}= {1} points, {2}",
                this.Name,
                this.FocusData.pointNumber.ToString(),
                this.FlagsText()) + Environment.NewLine);
            sb.Append(string.Format("{0}= imageRect {1}",
                this.Name,
                PrintRect(FocusData.imageRect)) + Environment.NewLine);

            uint num = this.FocusData.pointNumber;
            // Reads focusPoint[0] through focusPoint[pointNumber-1]. If focusPoint is null or
            // shorter than pointNumber, the indexer throws.
            for (int i = 0; i < num; i++)
            {
                SOLDAFEN.EDSDK.EdsFocusPoint fp = FocusData.focusPoint[i];
                // Each point line shows valid, selected and justFocus in that order, then the
                // point's rectangle.
                sb.Append(string.Format("point {0}= {1} {2} {3}, rect={4}",
                    i,
                    fp.valid,
                    fp.selected,
                    fp.justFocus,
                    PrintRect(fp.rect)) + Environment.NewLine);
            }
            return sb.ToString();
        }

        public override string FormatValue()
        {
            // Only the number of points, for example "9" when pointNumber is 9; the points
            // themselves appear only in ToString.
            return string.Format("{0}", this.FocusData.pointNumber.ToString());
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
                    // IDAlternate 1 or 2 selects the EdsFocusInfo210 layout, which is read into a
                    // temporary and copied field by field into FocusData. Any other value reads
                    // EdsFocusInfo straight into FocusData.
                    if (this.IDAlternate == 1 || this.IDAlternate == 2)
                    {
                        SOLDAFEN.EDSDK.EdsFocusInfo210 fi_tmp = new SOLDAFEN.EDSDK.EdsFocusInfo210();
                        ret = (uint)(0xFFFF & Session.GetPropertyData(cameraref, this.ID, (int)this.InParam, out fi_tmp));
                        this.FocusData.imageRect = fi_tmp.imageRect;
                        this.FocusData.pointNumber = fi_tmp.pointNumber;
                        // A fresh 128-slot array is made on every read, and only the first
                        // pointNumber slots are filled, leaving the rest at default. A pointNumber
                        // above 128 makes the copy loop throw.
                        this.FocusData.focusPoint = new SOLDAFEN.EDSDK.EdsFocusPoint[128];
                        for (int i = 0; i < fi_tmp.pointNumber; i++)
                        {
                            SOLDAFEN.EDSDK.EdsFocusPoint fp = fi_tmp.focusPoint[i];
                            FocusData.focusPoint[i] = fp;
                        }
                        this.FocusData.executeMode = fi_tmp.executeMode;
                    }
                    else
                    {
                        ret = (uint)(0xFFFF & Session.GetPropertyData(cameraref, this.ID, (int)this.InParam, out FocusData));
                    }
                    if (ret == 0)
                    {
                        this.IntValue = time;
                        this.WasRead = true;
                    }
                    else
                    {
                        // Known SDK errors set their matching flag and result. Any other nonzero
                        // code gives Unknown_error with no flag.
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

    }
}
