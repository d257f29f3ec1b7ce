/*
 * Camera action event arguments, adding nothing to CameraEventArgs.
 */
using App.Events.Results;

namespace App.Camera
{
	public class CameraActionEventArgs : CameraEventArgs
	{
		public CameraActionEventArgs() { }
	}
}
