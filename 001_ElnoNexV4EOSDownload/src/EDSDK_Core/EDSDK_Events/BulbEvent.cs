/*
 * Bulb event data: a context handle and a started flag, both stored unchecked by the constructor.
 */
using System;

namespace App.Events.Results
{
	public class BulbEventArgs : EventArgs
    {
		public nint ContextHandle;	//Context pointer
		public bool IsStarted;	//Bulb in progress (true) or not (false)

		public BulbEventArgs( nint contextHandle, bool isStarted )
		{
			ContextHandle = contextHandle;
			IsStarted = isStarted;
		}
		
		public override string ToString()
		{
			// The handle prints as unpadded hex with no prefix, so 255 gives FF.
			return ( String.Format( "BulbEvent: started={0}, context={1}", IsStarted.ToString(), ContextHandle.ToString( "X" ) ) );
		}
	}
}
