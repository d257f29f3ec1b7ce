/*
 * Base event arguments for camera results, carrying no data.
 */
using System;

namespace App.Events.Results
{
	public class CameraEventArgs : EventArgs
	{
		public CameraEventArgs() { }
	}
}
