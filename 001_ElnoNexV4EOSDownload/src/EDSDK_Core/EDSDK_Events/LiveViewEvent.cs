using System;

namespace CameraSdk
{
	public class LiveViewEventArgs : EventArgs
    {
		public nint ContextHandle;	//Context pointer
		public bool IsStarted;	//Live view in progress (true) or not (false)

		public LiveViewEventArgs( nint contextHandle, bool isStarted )
		{
			ContextHandle = contextHandle;
			IsStarted = isStarted;
		}
		
		public override string ToString()
		{
			return ( String.Format( "LiveViewEvent: started={0}, context={1}", IsStarted.ToString(), ContextHandle.ToString( "X" ) ) );
		}
	}
}
