using System;

namespace App.Events.Core
{
	/// <summary>
	/// Wraps a special or private InParam as a CameraProperty. The base is always built with 0x9
	/// and false for its fourth argument, whatever the caller passes.
	/// </summary>
	public class NamedProperty : App.Events.Shutdown.CameraProperty
	{
        /// <summary>
        /// For creating special properties that submit a special or private InParam to the driver.
        /// </summary>
        /// <param name="_DPV"></param>
        /// <param name="_InParam"></param>
        /// <param name="_TrueFalse"></param>
        /// <param name="_Writeable"></param>
        /// <param name="_FType"></param>
        /// <param name="_Name"></param>
        public NamedProperty(PropertyContext _DPV,            // driver
                 uint _InParam, // special or private InParam to submit to driver
                 bool _TrueFalse,
                 bool _Writeable, // it is okay to write this property from the GUI
                 Type _FType,
                 string _Name) :
            base(_DPV, 0x9, _TrueFalse, false, _Writeable, _FType)
        {
            // These assignments run after the base constructor, so they replace any Name or
            // InParam the base set.
            Name = _Name;
            InParam = _InParam;
        }
    }
}
