/*
 * Event data pairing a context handle with a text detail; the constructor stores both exactly as
 * given, null included.
 */
using System;

namespace App.Events.Results
{
	public class ObjectEventArgs : EventArgs
    {
        public nint ContextHandle;	//Context pointer
        public string Detail; //Camera string name

		public ObjectEventArgs( nint contextHandle, string detail )
		{
            ContextHandle = contextHandle;
            Detail = detail;
		}
	}
}
