namespace App.Capture
{
    public partial class MainForm
    {
        // Work handed to the window's thread with BeginInvoke.
        private delegate void UiAction(string line);
        private delegate void SessionEndHandler(string folder);
        private delegate void LogSaveHandler(bool verboseLogFilesEnabled);
        private delegate void NewItemHandler(App.Events.Commands.CameraSession camera, App.Events.Results.ImageArgs item);
        private delegate void UpdateDevicesPanelCallback();
    }
}
