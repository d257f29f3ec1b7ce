using System;
using System.ComponentModel;
using System.Windows.Forms;
using App.Events.Commands;
using TordeVex;

namespace App.Capture
{
    // The window's handlers and methods that their later issues write; each issue replaces its region here.
    public partial class MainForm
    {
        #region issue "Live view, history playback and memory card"
        private void OnZoomFitChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnZoom5xChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnLiveViewRecordChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnLiveViewIntervalChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnLiveViewAfChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnLiveViewAllCamerasChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnShowHistoryGraphChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnHistoryClearAllClick(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnHistoryClearPriorClick(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnHistoryPlayModeChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnHistoryPositionChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnShowHistoryHistogramChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnShowHistoryInfoChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void PaintHistoryHistogram(object sender, PaintEventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnSavePropertiesDebugClick(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnDownloadImagesClick(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnTestLastClick(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnTestNewestClick(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnSaveStorageDebugClick(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnStorageRefreshClick(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnFindNewestFileClick(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnExportDoWork(object sender, DoWorkEventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnExportCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnMonitorDoWork(object sender, DoWorkEventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnMonitorProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void OnMonitorCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void StartLiveView()
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void DriveLens(uint step)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        private void DrawLiveViewImage(PaintEventArgs e, CameraEntry entry, ImageCanvas canvas, bool full, bool isCurrent)
        {
            throw new NotImplementedException("issue \"Live view, history playback and memory card\"");
        }
        #endregion

        #region issue "Motion control: pan/tilt head, dollies, Phidget and master/slave"
        private void OnDollyActiveChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Motion control: pan/tilt head, dollies, Phidget and master/slave\"");
        }
        private void OnShutterSyncDoWork(object sender, DoWorkEventArgs e)
        {
            throw new NotImplementedException("issue \"Motion control: pan/tilt head, dollies, Phidget and master/slave\"");
        }
        #endregion
    }
}
