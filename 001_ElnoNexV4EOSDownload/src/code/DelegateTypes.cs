/*
 * Declares the callback signatures that camera session events are raised through, spread across
 * several namespaces so a subscriber must import the one holding each delegate. Every delegate
 * except SessionHandler takes the CameraSession as sender plus its own EventArgs type.
 */
using App.Events.Commands;

namespace App.Camera{
	public delegate void CameraEventHandler(CameraSession sender,App.Events.Shutdown.PropDescChangedEventArgs e);  
	public delegate void InternalErrorHandler(CameraSession sender,App.Camera.InternalErrorEventArgs e);
}

namespace App.Events.Commands{
	public delegate void ShutdownTimerUpdateHandler(CameraSession sender,App.Events.Commands.ShutdownTimerUpdateEventArgs e);
	public delegate void ObjectEventHandler(CameraSession sender, App.Events.Core.ObjectEventArgs e);  

	/// <summary>
	/// Backed by uint with values 0 to 3, so a raw uint can be cast straight in; numbers outside
	/// that range still cast but match no name.
	/// </summary>
	internal enum StorageKind : uint{
		Camera = 0,
		Volume = 1,
		Folder = 2,
		File = 3
	}

	public delegate void AfResultHandler(CameraSession sender,App.Events.Results.AfResultEventArgs e);
	/// <summary>
	/// Its argument is App.Events.Results.ObjectEventArgs, a separate type from the Core
	/// ObjectEventArgs that ObjectEventHandler receives.
	/// </summary>
	public delegate void BulbExposureHandler(CameraSession sender,App.Events.Results.ObjectEventArgs e);
}

namespace App.Events.Capture{
	/// <summary>
	/// Has no sender parameter, so handlers receive only the event arguments.
	/// </summary>
	public delegate void SessionHandler(App.Camera.CameraActionEventArgs e);
}

namespace App.Events.Results{
	public delegate void JobStatusHandler(CameraSession sender,App.Events.Jobs.JobStatusChangedEventArgs e);
	public delegate void VolumeHandler(CameraSession sender,CameraSdk.LiveViewEventArgs e);
}

namespace App.Events.Shutdown{
	public delegate void CaptureHandler(CameraSession sender,App.Events.Commands.ProgressEventArgs e);
	public delegate void ShutdownHandler(CameraSession sender,CameraSdk.ShutdownEventArgs e);
	public delegate void CaptureErrorHandler(CameraSession sender,App.Events.Capture.CaptureErrorEventArgs e);
}

namespace App.Events.Core{
	public delegate void WillSoonShutDownHandler(CameraSession sender,App.Events.Shutdown.WillSoonShutDownEventArgs e);
	public delegate void PropertyChangeHandler(CameraSession sender,App.Events.Core.PropertyChangeEventArgs e);
}

namespace CameraSdk{
	public delegate void BulbTimeHandler(CameraSession sender,App.Camera.BulbExposureTimeEventArgs e);
	public delegate void PropertyValueHandler(CameraSession sender,App.Events.Results.BulbEventArgs e);
}

namespace App.Events.Items{
	public delegate void ItemCreatedHandler(CameraSession sender,App.Events.Results.ImageArgs e);
}
