using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using App.Events.Commands;
using App.Events.Items;
using CameraSdk;
using GBTimelapseEOS;
using TalmeVio;

namespace App.Capture
{
    /// <summary>
    /// The LiveView tab: the cameras' live view, its zoom, focus drive, auto focus and recording; the History tab: the
    /// session's images played back; the StorageDebug and PropertiesDebug tabs: the camera's memory card and properties.
    /// </summary>
    public partial class MainForm
    {
        private readonly Histogram liveViewHistogram = new Histogram();

        #region live view

        /// <summary>
        /// Starts the live view of the active camera, or of every engaged camera while all cameras are shown, at the tab's interval.
        /// </summary>
        private void StartLiveView()
        {
            if (ActiveCameraEntry == null)
                SetStatusTextSafe(CameraDropDownItem.Text);
            foreach (CameraEntry entry in CameraEntries)
                if (entry == ActiveCameraEntry || OverwriteCheck.Checked && entry.Camera.IsEngaged())
                {
                    entry.Camera.liveView.Interval = (double)ApertureValueInput.Value;
                    entry.Camera.StartMovieRecording();
                }
        }

        private void OnLiveViewChanged(CameraSession camera, LiveViewEventArgs e)
        {
            if (e.IsStarted)
                OnLiveViewStarted();
            else
                OnLiveViewStopped();
        }

        /// <summary>
        /// A live view frame: kept to draw and, while recording, saved as the session's next image; the active camera's
        /// frame shows its lines and histogram.
        /// </summary>
        private void OnNewLiveViewImage(CameraSession camera, App.Events.Results.ImageArgs e)
        {
            App.Events.Jobs.ImageFile frame = e.Item;
            if (frame == null)
                return;
            CameraEntry entry = FindEntryFor(camera);
            entry.LiveViewImage = frame.Preview;
            if (camera.liveView.Recording)
            {
                string path = CurrentProject.Capture.IssueNextImagePathName("LiveView.JPG", 0, camera);
                frame.Preview.Save(path, ImageFormat.Jpeg);
                GainLabel.Text = Path.GetFileName(path);
            }
            SecondPanelView.RefreshAll();
            if (entry != ActiveCameraEntry)
                return;
            liveViewHistogram.ComputeHistogram(frame.Preview);
            CameraModel model = camera.cameraModel;
            DriveLabel.Text = camera.GetName();
            TemperatureLabel.Text = string.Format("Tv {0}  Av {1}  ISO {2}", model.propertyTv.StrValue, model.propertyAv.StrValue, model.propertyISO.StrValue);
            BatteryLabel.Text = string.Format("{0}x{1}, {2:n0} bytes", frame.Preview.Width, frame.Preview.Height, frame.Size);
            ModeLabel.Text = DateTime.Now.ToString("G");
            MemoryLabel.Text = string.Format("Luminance = {0:N2}", liveViewHistogram.MeanLuminance);
            PreviewPanelTwo.Invalidate();
            PreviewPanelFour.Invalidate();
        }

        /// <summary>
        /// Draws a camera's last live view frame, fitted into the canvas, with the project's guides; in the grid, the camera's name over it.
        /// </summary>
        private void DrawLiveViewImage(PaintEventArgs e, CameraEntry entry, ImageCanvas canvas, bool full, bool isCurrent)
        {
            DrawFittedImage(e.Graphics, entry.LiveViewImage, canvas, !full && CameraEntries.Count > 1 ? entry.Camera.GetName() : null, isCurrent);
        }

        private void PaintLiveViewPanel(object sender, PaintEventArgs e)
        {
            if (ActiveCameraEntry != null)
                DrawLiveViewImage(e, ActiveCameraEntry, PreviewPanelTwo, true, true);
        }

        private void PaintLiveViewHistogram(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(Color.Black);
            if (ActiveCameraEntry != null && ActiveCameraEntry.LiveViewImage != null)
                liveViewHistogram.DrawHistogram(e.Graphics, 0, 0, PreviewPanelFour.Width, PreviewPanelFour.Height);
        }

        private void OnLiveViewIntervalChanged(object sender, EventArgs e)
        {
            foreach (CameraEntry entry in CameraEntries)
                entry.Camera.liveView.Interval = (double)ApertureValueInput.Value;
        }

        private void OnZoomFitChanged(object sender, EventArgs e)
        {
            SetLiveViewZoom(BurstRadio, 1);
        }

        private void OnZoom5xChanged(object sender, EventArgs e)
        {
            SetLiveViewZoom(SingleShotRadio, 5);
        }

        private void SetLiveViewZoom(RadioButton radio, int zoom)
        {
            if (radio.Checked)
                foreach (CameraEntry entry in CameraEntries)
                    if (entry.Camera.liveView.Running)
                        entry.Camera.HandleBurstMode(zoom);
        }

        /// <summary>
        /// Drives the active camera's lens in live view: 1-3 nearer, 0x8001-0x8003 farther, from small to large steps;
        /// the step is repeated the tab's count of times when X is checked.
        /// </summary>
        private void DriveLens(uint step)
        {
            ActiveCameraEntry.Camera.ForwardCommand(step, AutoIsoCheck.Checked ? (uint)IsoValueInput.Value : 1u);
        }

        private void OnLiveViewAfChanged(object sender, EventArgs e)
        {
            foreach (CameraEntry entry in CameraEntries)
                if (entry.Camera.liveView.Running)
                    entry.Camera.RunLiveViewAf(BulbCheck.Checked);
        }

        private void OnLiveViewRecordChanged(object sender, EventArgs e)
        {
            foreach (CameraEntry entry in CameraEntries)
                entry.Camera.liveView.Recording = MirrorLockCheck.Checked;
        }

        /// <summary>
        /// LiveView tab: every camera's live view in a grid, or the active camera's with its histogram and info.
        /// </summary>
        private void OnLiveViewAllCamerasChanged(object sender, EventArgs e)
        {
            if (OverwriteCheck.Checked)
            {
                ExportPreviewPanel.Controls.Remove(IsoPanel);
                ExportPreviewPanel.Controls.Remove(FocusPanel);
                ExportPreviewPanel.Controls.Remove(ModePanel);
                ExportPreviewPanel.Controls.Add(SecondPanelView);
            }
            else
            {
                ExportPreviewPanel.Controls.Remove(SecondPanelView);
                ExportPreviewPanel.Controls.Add(IsoPanel);
                ExportPreviewPanel.Controls.Add(FocusPanel);
                ExportPreviewPanel.Controls.Add(ModePanel);
            }
        }
        #endregion

        #region history

        /// <summary>
        /// Logs a new image in its camera's history, with a copy as wide as the project's history images and its histogram.
        /// </summary>
        private void AddToHistory(CameraSession camera, App.Events.Jobs.ImageFile image, SessionHistory.ImageInfo info)
        {
            if (!image.IsRawFile && camera.lastImage != null)
            {
                int width = CurrentProject.Preview.WidthPreview;
                info.Preview = new Bitmap(camera.lastImage, width, camera.lastImage.Height * width / camera.lastImage.Width);
                info.Histogram = new Histogram();
                info.Histogram.ComputeHistogram(info.Preview);
            }
            LogHistory.Add(camera.GetCameraId(), info);
            ShowHistory();
        }

        /// <summary>
        /// The active camera's history; an empty one without a camera.
        /// </summary>
        private SessionHistory.ImageLog HistoryLog()
        {
            return ActiveCameraEntry == null ? new SessionHistory.ImageLog() : LogHistory.GetLog(ActiveCameraEntry.Camera.GetCameraId());
        }

        private static SessionHistory.ImageInfo HistoryImage(SessionHistory.ImageLog log)
        {
            return log.list.Count == 0 ? null : (SessionHistory.ImageInfo)log.list[log.current];
        }

        /// <summary>
        /// History tab: the trackbar runs over the active camera's images, one a step, at the one its history shows.
        /// </summary>
        private void ShowHistory()
        {
            SessionHistory.ImageLog log = HistoryLog();
            int current = log.current;
            TimelineTrackBar.Maximum = Math.Max(1, log.list.Count - 1);
            TimelineTrackBar.Value = current;
            ShowHistoryImage();
        }

        private void OnHistoryPositionChanged(object sender, EventArgs e)
        {
            if (ActiveCameraEntry != null)
                LogHistory.SetCurrentImage(ActiveCameraEntry.Camera.GetCameraId(), TimelineTrackBar.Value / (double)TimelineTrackBar.Maximum);
            ShowHistoryImage();
        }

        /// <summary>
        /// History tab: the image at the trackbar's position, its histogram and its line.
        /// </summary>
        private void ShowHistoryImage()
        {
            SessionHistory.ImageLog log = HistoryLog();
            SessionHistory.ImageInfo info = HistoryImage(log);
            PlaybackLabel.Text = info == null ? "" : string.Format("{0:T}  image {1} of {2}", info.timeShutterReleaseSent, log.current + 1, log.list.Count);
            PlaybackSpeedLabel.Text = info == null || info.Histogram == null ? "Luminance" : string.Format("Luminance = {0:N2}", info.Histogram.MeanLuminance);
            PreviewPanelFive.Invalidate();
            PlaybackSeekPanel.Invalidate();
        }

        /// <summary>
        /// History tab: the image shown; with Graph, the luminance of the history's images over it and where the image is.
        /// </summary>
        private void PaintHistoryImage(object sender, PaintEventArgs e)
        {
            SessionHistory.ImageLog log = HistoryLog();
            SessionHistory.ImageInfo info = HistoryImage(log);
            DrawFittedImage(e.Graphics, info == null ? null : info.Preview, PreviewPanelFive, null, true);
            if (!ShowFocusCheck.Checked || log.list.Count < 2)
                return;
            PointF[] points = new PointF[log.list.Count];
            float step = (PreviewPanelFive.Width - 1f) / (points.Length - 1);
            for (int i = 0; i < points.Length; i++)
            {
                Histogram histogram = ((SessionHistory.ImageInfo)log.list[i]).Histogram;
                points[i] = new PointF(i * step, (float)((PreviewPanelFive.Height - 1) * (1 - (histogram == null ? 0 : histogram.MeanLuminance) / 255)));
            }
            e.Graphics.DrawLines(Pens.Yellow, points);
            e.Graphics.DrawLine(Pens.White, log.current * step, 0, log.current * step, PreviewPanelFive.Height);
        }

        private void PaintHistoryHistogram(object sender, PaintEventArgs e)
        {
            SessionHistory.ImageInfo info = HistoryImage(HistoryLog());
            e.Graphics.Clear(Color.Black);
            if (info != null && info.Histogram != null)
                info.Histogram.DrawHistogram(e.Graphics, 0, 0, PlaybackSeekPanel.Width, PlaybackSeekPanel.Height);
        }

        /// <summary>
        /// History tab, play mode: Monitor keeps to the newest image, Play steps through the images, Pause stays.
        /// </summary>
        private void OnHistoryPlayModeChanged(object sender, EventArgs e)
        {
            IsConnecting = ReviewOffRadio.Checked;
            IsCapturing = FrameStepRadio.Checked;
            IsPaused = ReviewOnRadio.Checked;
        }

        private void OnShowHistoryGraphChanged(object sender, EventArgs e)
        {
            PreviewPanelFive.Invalidate();
        }

        private void OnShowHistoryHistogramChanged(object sender, EventArgs e)
        {
            ReviewPanel.PerformLayout();
        }

        private void OnShowHistoryInfoChanged(object sender, EventArgs e)
        {
            ReviewPanel.PerformLayout();
        }

        private void OnHistoryClearAllClick(object sender, EventArgs e)
        {
            ClearHistory(true);
        }

        private void OnHistoryClearPriorClick(object sender, EventArgs e)
        {
            ClearHistory(false);
        }

        /// <summary>
        /// History tab: removes the active camera's images before the one shown, or all of them.
        /// </summary>
        private void ClearHistory(bool all)
        {
            SessionHistory.ImageLog log = HistoryLog();
            log.list.RemoveRange(0, all ? log.list.Count : log.current);
            log.current = 0;
            ShowHistory();
        }
        #endregion

        #region memory card and properties

        /// <summary>
        /// StorageDebug tab: what the active camera's storage browser last found on its card.
        /// </summary>
        private void ShowCardContents(CameraSession camera)
        {
            NotesTextBox.Text = camera.stateTracker.ToString();
        }

        private void OnStorageRefreshClick(object sender, EventArgs e)
        {
            BrowseCard(false);
        }

        private void OnFindNewestFileClick(object sender, EventArgs e)
        {
            BrowseCard(true);
        }

        /// <summary>
        /// Lists the active camera's card again, comparing it with the last list to find the newest file when asked;
        /// the tab shows what the storage browser found.
        /// </summary>
        private void BrowseCard(bool newest)
        {
            CameraSession camera = ActiveCameraEntry.Camera;
            camera.shutterController.NewestFileCallback = ShowCardContents;
            camera.shutterController.FindNewestFile(camera, newest);
        }

        private void OnTestLastClick(object sender, EventArgs e)
        {
            DownloadCardFile(ActiveCameraEntry.Camera.stateTracker.CameraDeviceInfo);
        }

        private void OnTestNewestClick(object sender, EventArgs e)
        {
            DownloadCardFile(ActiveCameraEntry.Camera.stateTracker.newestName);
        }

        /// <summary>
        /// Downloads a file of the active camera's card by its name; it arrives as the camera's next image.
        /// </summary>
        private void DownloadCardFile(string name)
        {
            CameraSession camera = ActiveCameraEntry.Camera;
            camera.shutterController.DownloadCameraStorageItem(camera, camera.stateTracker.FindFile(name));
        }

        private void OnDownloadImagesClick(object sender, EventArgs e)
        {
            StartCardDownload(ActiveCameraEntry.Camera);
        }

        /// <summary>
        /// ExportWorker: lists the camera's card off the window's thread and queues the download of each of its images,
        /// which arrive as the camera's new images.
        /// </summary>
        private void OnExportDoWork(object sender, DoWorkEventArgs e)
        {
            ((CameraSession)e.Argument).DownloadFromCard(false);
            e.Result = e.Argument;
        }

        private void OnExportCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                LogException(e.Error.Message, null);
            else if (!MonitorWorker.IsBusy)
                MonitorWorker.RunWorkerAsync(e.Result);
        }

        /// <summary>
        /// MonitorWorker: follows the camera's queued downloads until they are done, reporting the share done.
        /// </summary>
        private void OnMonitorDoWork(object sender, DoWorkEventArgs e)
        {
            CameraController.CommandQueue queue = ((CameraSession)e.Argument).shutterController.Queue;
            int total = Math.Max(1, queue.NormalQueue.Count);
            for (int left = total; left > 0 && !MonitorWorker.CancellationPending; Thread.Sleep(100))
            {
                lock (queue.QueueLock)
                    left = Math.Min(total, queue.NormalQueue.Count);
                MonitorWorker.ReportProgress(100 * (total - left) / total);
            }
            e.Result = e.Argument;
        }

        private void OnMonitorProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ProgressBar.Value = e.ProgressPercentage;
        }

        private void OnMonitorCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
                SetStatusText(string.Format("{0} memory card downloaded", ((CameraSession)e.Result).GetName()));
        }

        private void OnSaveStorageDebugClick(object sender, EventArgs e)
        {
            SaveDebugText("StorageDebug", NotesTextBox.Text);
        }

        /// <summary>
        /// PropertiesDebug tab: lists the active camera's properties, each with its value and state, and saves the list.
        /// </summary>
        private void OnSavePropertiesDebugClick(object sender, EventArgs e)
        {
            StringBuilder text = new StringBuilder();
            foreach (PropertyBase property in ActiveCameraEntry.Camera.cameraModel.allProperties)
                text.AppendLine(property.ToString());
            DetailsTextBox.Text = text.ToString();
            SaveDebugText("PropertiesDebug", DetailsTextBox.Text);
        }

        private void SaveDebugText(string name, string text)
        {
            SaveProjectDialog.FileName = name;
            SaveProjectDialog.DefaultExt = ".txt";
            SaveProjectDialog.Filter = "Text documents (*.txt)|*.txt|All files (*.*)|*.*";
            if (SaveProjectDialog.ShowDialog(this) == DialogResult.OK)
                SaveLogFile(SaveProjectDialog.FileName, text);
        }
        #endregion
    }
}
