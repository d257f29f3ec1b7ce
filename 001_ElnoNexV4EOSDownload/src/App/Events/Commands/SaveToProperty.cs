/*
 * Wraps a camera property whose value is of the EdsSaveTo enum type and changes how the base class
 * reads and writes it. A Not_supported read is turned into Busy, with the value cleared, so the
 * property is read again later. A write is only tried when NeedsWriting is set, and it runs
 * between TryLock(true) and TryLock(false). A successful write also sends a capacity record to the
 * camera.
 */
using System;
using App.Events.Core;
using App.Events.Shutdown;
using CameraSdk;

namespace App.Events.Commands
{
    public class SaveToProperty : CameraProperty
    {
        /// <summary>
        /// Passes false as the base constructor's fourth argument, and passes the EdsSaveTo enum as
        /// the value type.
        /// </summary>
        public SaveToProperty(PropertyContext api, uint propID, bool option1, bool option2)
            : base(api, propID, option1, false, option2, typeof(SOLDAFEN.EDSDK.EdsSaveTo))
        {
        }

        public override PropertyResult ReadValue(IntPtr cameraref)
        {
            PropertyResult retVal = base.ReadValue(cameraref);
            if (retVal == PropertyResult.Not_supported)
            {
                // report as busy so the value is read again later
                this.NotSupported = false;
                this.WasRead = false;
                this.StrValue = "?";
                retVal = PropertyResult.Busy;
            }
            return retVal;
        }

        public override PropertyResult WriteValue(PropertyContext api, IntPtr cameraref)
        {
            PropertyResult retVal = PropertyResult.Ok;
            if (this.NeedsWriting)
            {
                if (this.TryLock(api, cameraref, true))
                {
                    uint ret = 0;
                    WasBusy = false;
                    // Sends the 4-byte NewIntValue with InParam as the parameter.
                    ret = (uint)api.SetPropertyData(cameraref, this.ID, (int)this.InParam, 4, this.NewIntValue);
                    if (ret == SOLDAFEN.EDSDK.EDS_ERR_OK)
                    {
                        // IntValue takes the new value only on success, so it keeps the old one
                        // after a busy or failed write.
                        this.IntValue = this.NewIntValue;
                        this.WasWritten = true;

                        // tell the camera that the host has room for the images
                        SOLDAFEN.EDSDK.EdsCapacity capacity = new SOLDAFEN.EDSDK.EdsCapacity();
                        // Reports the largest cluster count an int can hold, at 4096 bytes per
                        // sector.
                        capacity.NumberOfFreeClusters = int.MaxValue;
                        capacity.BytesPerSector = 4096;
                        capacity.Reset = 1;
                        api.SetCapacity(cameraref, capacity);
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
                    // Releases the lock after each of the three outcomes.
                    this.TryLock(api, cameraref, false);
                }
                else
                {
                    retVal = PropertyResult.Locked_failed;
                }
            }
            // Returns Ok when NeedsWriting was false and nothing was sent.
            return retVal;
        }
    }
}
