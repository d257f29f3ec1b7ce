/*
 * Property description change data: a property ID, a parameter and a context handle, plus a name
 * looked up from the ID.
 */
using System;
using GBEDSDK;

namespace App.Events.Shutdown
{
	public class PropDescChangedEventArgs : EventArgs
    {
        public uint PropertyId;	//Property ID
        public uint ParamValue;	//Param
        public nint ContextHandle;	//Context
        public string PropertyName;

		public PropDescChangedEventArgs( uint propertyId, uint paramValue, nint contextHandle )
		{
            PropertyId = propertyId;
            ParamValue = paramValue;
            ContextHandle = contextHandle;
			// The name is computed only here, so assigning PropertyId later leaves PropertyName
			// unchanged.
			PropertyName = EDSDK.RawPropertyID( propertyId );
        }

        public override string ToString()
        {
            // PropertyId prints as unpadded hex, so 1024 gives 400, while ParamValue prints in
            // decimal.
            return ( String.Format( "EvPropDescChng: {0} {1:X}, param={2}, context={3}", PropertyName, PropertyId, ParamValue, ContextHandle.ToString( "X" ) ) );
        }
    }
}
