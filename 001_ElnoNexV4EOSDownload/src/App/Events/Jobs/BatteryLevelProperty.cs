/*
 * Reads a camera battery level from the driver and reports either that level or "AC Power". The
 * constructor sets a zero value and an empty enum table. ReadValue fills IntValue and the Slide
 * flag through Session.GetPropertyData inside a TryLock pair, and ToString and FormatValue read
 * Slide to choose their text. Driver error codes become a PropertyResult plus a matching status
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Events.Core;
using CameraSdk;

namespace App.Events.Jobs
{
    public class BatteryLevelProperty : App.Events.Shutdown.CameraProperty
    {
        public BatteryLevelProperty(PropertyContext _DPV,            // driver
			 uint _PropCode, // PTP property code
			 bool _TrueFalse,
			 bool readable,
			 bool writeable) : base (_DPV, _PropCode, _TrueFalse, false, writeable, null) // it is okay to write this property from the GUI
		{
			IntValue = 0;
			EnumValues = new Dictionary<string,int>();
		}

        /// <summary>
        /// Set by ReadValue when the driver reports uint.MaxValue as the level; while it is true,
        /// both text methods show "AC Power" in place of the number.
        /// </summary>
        private bool Slide;

        public override string ToString()
        {
            if (Slide)
                return string.Format("{0}='{1}'{2}", Name, "AC Power", FlagsText());
            else
                return string.Format("{0}='{1}'{2}", Name, this.IntValue, FlagsText());
        }

        public override string  FormatValue ()
		{
				if (Slide)
						return "AC Power";
				else
						return base.FormatValue();
		}

        public override PropertyBase.PropertyResult ReadValue(IntPtr h)
        {
            PropertyBase.PropertyResult result = PropertyBase.PropertyResult.Ok;
            uint err = 0;
            uint flag = 0;

            if (TryLock (Session, h, true))
            {
                if (err == 0)
                {
                	// Only the low 16 bits of the driver's return value are compared with the
                	// codes below; the level itself comes back in flag.
                	err = 0xFFFFu & Session.GetPropertyData (h, ID, (int) InParam, out flag);
                
                	// On success the level is stored and WasRead is set. Otherwise codes 7, 96, 80
                	// and 129 each set their own flag and result, and any other code gives
                	// Unknown_error with no flag set.
                	if (err == 0)
                	{
                		// An all-ones reading is stored as level 100 with Slide set, so IntValue
                		// reads 100 while the text shows AC Power.
                		if (flag == uint.MaxValue) {
                						Slide = true;
                						flag = 100;
                		}
                		else
                						Slide = false;
                
                	    IntValue = flag;
                
                		WasRead = true;
                	}
                    else
                        if (err == 7)
                        {
                            NotSupported = true;
                            result = PropertyBase.PropertyResult.Not_supported;
                        }
                        else
                            if (err == 96)
                            {
                                InvalidParam = true;
                                result = PropertyBase.PropertyResult.Invalid_Parameter;
                            }
                            else
                                if (err == 80)
                                {
                                    NotAvailable = true;
                                    result = PropertyBase.PropertyResult.Unavailable;
                                }
                    else
                        if (err == 129)
                        {
                            WasBusy = true;
                            result = PropertyBase.PropertyResult.Busy;
                        }
                        else
                        {
                            result = PropertyBase.PropertyResult.Unknown_error;
                        }
                }
                // Runs after the read whatever its outcome, releasing the lock taken above; a
                // failed TryLock skips the read and returns Locked_failed.
                TryLock (Session, h, false);
            }
            else
                result = PropertyBase.PropertyResult.Locked_failed;
            
            return result;
        }
	}
}
