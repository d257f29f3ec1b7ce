using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using App.Events.Commands;
using GBOptions;
using GBTimelapseEOS;
using TalmeVio;
using TordeVex;

namespace App.Capture
{
    /// <summary>
    /// Test shots in the Shutter tab's release mode, the camera's initial settings, and each new image: its name, display and copies.
    /// </summary>
    public partial class MainForm
    {
        private Timer releaseTimer;
        private MethodInvoker releaseEnd;
        private readonly Histogram imageHistogram = new Histogram();

        #region release

        /// <summary>
        /// Gives the camera's shutter the release mode, durations and bulb controller the Shutter tab and the project show.
        /// </summary>
        private void ApplyReleaseMode(CameraSession camera)
        {
            CameraShutter shutter = camera.shutter;
            shutter.BulbDurationMilliseconds = (uint)(ScriptCountInput.Value * 1000);
            // an external bulb: the MX's, or the TB3's as the alternate one
            shutter.UseMX2BulbControl = CurrentProject.MasterSettings.BulbController != MasterOptions.BulbControllers.Internal;
            shutter.UseTB3BulbControl = CurrentProject.MasterSettings.BulbController == MasterOptions.BulbControllers.TB3;
            shutter.Action = CameraShutter.ShutterAction.SingleRelease;
            if (ScriptOnRadio.Checked)
                shutter.Action = CameraShutter.ShutterAction.BulbRelease;
            else if (ScriptRandomRadio.Checked)
                shutter.Action = CameraShutter.ShutterAction.ContinuousRelease;
            else if (ScriptOnceRadio.Checked)
                shutter.Action = CameraShutter.ShutterAction.AEBRelease;
            else if (AutoModeRadio.Checked || ManualModeRadio.Checked || ScriptLoopRadio.Checked)
            {
                ShutterSettings bracketing = CurrentProject.ShutterSettings;
                shutter.Action = CameraShutter.ShutterAction.CustomRelease;
                shutter.customShutterSequence = AutoModeRadio.Checked ? bracketing.exposureBracketing
                    : ManualModeRadio.Checked ? bracketing.hdrBracketing : bracketing.whitebalanceBracketing;
            }
        }

        /// <summary>
        /// Releases the camera's shutter in the release mode; returns why it can't, or null.
        /// </summary>
        private string Release(CameraSession camera)
        {
            ApplyReleaseMode(camera);
            string problem = camera.GetBusyReason();
            if (problem != null)
                return problem;
            if (BulbModeRadio.Checked)
            {
                // live capture: the live view's frames for the duration
                camera.StartMovieRecording();
                EndReleaseAfter(ExposureValueInput.Value, camera.StopMovieRecording);
                return null;
            }
            switch (camera.shutter.Action)
            {
                case CameraShutter.ShutterAction.SingleRelease:
                    problem = camera.CheckBulbSettings();
                    break;
                case CameraShutter.ShutterAction.BulbRelease:
                    problem = camera.EnsureBulbSettings();
                    break;
                case CameraShutter.ShutterAction.ContinuousRelease:
                    problem = camera.CheckContinuousSettings();
                    break;
                case CameraShutter.ShutterAction.AEBRelease:
                    problem = camera.CheckAebSettings();
                    break;
                case CameraShutter.ShutterAction.CustomRelease:
                    problem = camera.PrepareCustomShutter();
                    break;
            }
            if (!string.IsNullOrEmpty(problem))
                return problem;
            camera.shutter.ReleasePress(camera);
            if (camera.shutter.Action == CameraShutter.ShutterAction.ContinuousRelease)
                EndReleaseAfter(ScriptStepInput.Value, camera.StopContinuous);
            return null;
        }

        private void EndReleaseAfter(decimal seconds, MethodInvoker end)
        {
            StopReleaseTimer();
            releaseEnd = end;
            releaseTimer = new Timer();
            releaseTimer.Interval = Math.Max(1, (int)(seconds * 1000));
            releaseTimer.Tick += delegate { EndRelease(); };
            releaseTimer.Start();
        }

        private void StopReleaseTimer()
        {
            if (releaseTimer != null)
                releaseTimer.Dispose();
            releaseTimer = null;
        }

        private void EndRelease()
        {
            StopReleaseTimer();
            if (releaseEnd != null)
                releaseEnd();
            releaseEnd = null;
        }

        private void PressShutter(CameraSession camera)
        {
            string problem = Release(camera);
            if (problem != null)
            {
                SetCameraStatus(camera, problem);
                MessageBox.Show(problem, camera.GetName());
            }
        }

        private void OnPressClick(object sender, EventArgs e)
        {
            if (ActiveCameraEntry == null)
                SetStatusTextSafe(CameraDropDownItem.Text);
            else
                PressShutter(ActiveCameraEntry.Camera);
        }

        private void OnPressAllClick(object sender, EventArgs e)
        {
            if (ActiveCameraEntry == null)
                SetStatusTextSafe(CameraDropDownItem.Text);
            foreach (CameraEntry entry in CameraEntries)
                if (entry.Camera.IsEngaged())
                    PressShutter(entry.Camera);
        }

        // the Half/Full Press button: pressed half way while the mouse is over it, fully while it is held down
        private void OnShutterMouseEnter(object sender, EventArgs e)
        {
            if (ActiveCameraEntry != null)
                ActiveCameraEntry.Camera.PropertyChangedEventHandler(true);
        }

        private void OnShutterMouseDown(object sender, MouseEventArgs e)
        {
            if (ActiveCameraEntry != null)
                ActiveCameraEntry.Camera.StartShutter(true);
        }

        private void OnShutterMouseUp(object sender, MouseEventArgs e)
        {
            if (ActiveCameraEntry != null)
                ActiveCameraEntry.Camera.StopShutter(true);
        }

        private void OnShutterMouseLeave(object sender, EventArgs e)
        {
            if (ActiveCameraEntry != null)
                ActiveCameraEntry.Camera.StopShutter(true);
        }

        /// <summary>
        /// Stops what a release started: a timed continuous or live capture, a bulb exposure, a bracket.
        /// </summary>
        private void OnReleaseStopClick(object sender, EventArgs e)
        {
            EndRelease();
            foreach (CameraEntry entry in CameraEntries)
            {
                CameraSession camera = entry.Camera;
                if (camera.bulbRunning)
                    camera.EndBulbExposure(true);
                if (camera.continuousRunning)
                    camera.StopContinuous();
                if (camera.bracketRunning)
                    camera.StopBracket();
                if (camera.customShutterRunning)
                    camera.FinalizeCustomShutter();
            }
        }

        /// <summary>
        /// Exposure, HDR and WB bracketing are Pro release modes: refused, back to a single release, while Pro is off.
        /// </summary>
        private void OnReleaseModeChanged(object sender, EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            if (!radio.Checked || IsRunningTimelapse)
                return;
            if ((radio == AutoModeRadio || radio == ManualModeRadio || radio == ScriptLoopRadio) && !CameraShutter.proShutterEnabled)
            {
                MessageBox.Show(string.Format("{0} needs the Pro version", radio.Text), "Release mode");
                ScriptOffRadio.Checked = true;
                return;
            }
            ApplyReleaseModeToCameras();
        }

        private void OnBulbDurationChanged(object sender, EventArgs e)
        {
            ApplyReleaseModeToCameras();
        }

        private void OnHoldDurationChanged(object sender, EventArgs e)
        {
            ApplyReleaseModeToCameras();
        }

        private void OnLiveDurationChanged(object sender, EventArgs e)
        {
            ApplyReleaseModeToCameras();
        }

        private void ApplyReleaseModeToCameras()
        {
            if (CurrentProject == null || CameraEntries == null)
                return;
            foreach (CameraEntry entry in CameraEntries)
                ApplyReleaseMode(entry.Camera);
        }

        /// <summary>
        /// The EXT box shows whether an external device times bulb exposures; the cameras' shutters use it.
        /// </summary>
        private void UpdateBulbControllerDisplay()
        {
            MasterOptions.BulbControllers controller = CurrentProject.MasterSettings.BulbController;
            bool external = controller != MasterOptions.BulbControllers.Internal;
            IsRunningTimelapse = true;
            ReportAutoCheck.Checked = external;
            IsRunningTimelapse = false;
            ReportAutoCheck.Text = external ? MasterOptions.BulbName(controller) : "EXT";
            ApplyReleaseModeToCameras();
        }

        /// <summary>
        /// A bulb exposure ended: its measured length shows for the active camera and is logged.
        /// </summary>
        private void HandleBulbClosed(CameraSession camera)
        {
            string text = string.Format("Bulb {0:n3} s", camera.shutter.BulbDurationMillisecondsActual / 1000.0);
            if (ActiveCameraEntry != null && camera == ActiveCameraEntry.Camera)
                BeginInvoke(new UiAction(SetFourthText), new object[] { text });
            QueueAppendLog(string.Format("{0} {1}", camera.GetName(), text));
        }

        private void OnManualLensFStopChanged(object sender, EventArgs e)
        {
            if (!IsRunningTimelapse && ActiveCameraEntry != null)
            {
                ActiveCameraEntry.Camera.cameraModel.modelProfile.DefaultLensTwistFStop = (double)CleanupLimitInput.Value;
                ActiveCameraEntry.Camera.fNumber = (double)CleanupLimitInput.Value;
            }
        }
        #endregion

        #region initial settings

        /// <summary>
        /// Asks whether the project's initial settings should be given to the camera.
        /// </summary>
        private bool PromptToLoadCameraSettings(CameraSession camera)
        {
            dlgQuestion dialog = new dlgQuestion();
            StringBuilder message = new StringBuilder();
            message.AppendLine(string.Format("Initial settings of the project for {0}:", camera.GetName()));
            message.AppendLine("");
            message.AppendLine(SetupSettings.SpecToString(CurrentProject.Setup.savedSpec));
            dialog.WarningMessage = message.ToString();
            dialog.DontShowAgain = AppOptions.mainOpts.DontShowLoadSettingsWarning;
            dialog.Prompt = "Give these settings to the camera?";
            dialog.ShowDialog();
            AppOptions.mainOpts.DontShowLoadSettingsWarning = dialog.DontShowAgain;
            return dialog.dialogResult;
        }

        /// <summary>
        /// Gives the camera the project's initial settings (its saved commands), each logged; then reads its settings again.
        /// </summary>
        private void LoadSettingsFromCamera(CameraSession camera, bool quiet)
        {
            foreach (CameraCommand command in CurrentProject.Setup.savedSpec)
            {
                command.ExecuteCommand(camera, "initial settings");
                if (!quiet)
                    AppendLog(string.Format("{0}: {1} {2} {3}", camera.GetName(), command.verb, command.propertyName, command.value));
            }
            camera.ReadAllProperties();
        }

        /// <summary>
        /// Logs the cameras' settings and the project's setup.
        /// </summary>
        private void ShowCaptureSetupLog()
        {
            foreach (CameraEntry entry in CameraEntries)
                AppendLog(entry.Camera.BuildSetupSummary());
            AppendLog(SetupSettings.SpecToString(CurrentProject.Setup.savedSpec));
        }
        #endregion

        #region new images

        /// <summary>
        /// A downloaded image: named and filed by the project's capture settings, shown, logged, mirrored, copied from the
        /// card where the options say so, and signalled to the monitor program.
        /// </summary>
        private void ProcessNewItem(CameraSession camera, App.Events.Results.ImageArgs item)
        {
            App.Events.Jobs.ImageFile image = item.Item;
            try
            {
                string path = CurrentProject.Capture.IssueNextImagePathName(Path.GetFileName(image.FullPathName), image.GroupID, camera);
                if (path != image.FullPathName)
                {
                    if (File.Exists(path))
                        File.Delete(path);
                    File.Move(image.FullPathName, path);
                    image.FullPathName = path;
                }
            }
            catch (Exception ex)
            {
                LogException(string.Format("Can't name {0}", image.FullPathName), ex);
            }

            ShowImage(camera, image);
            SessionHistory.ImageInfo info = new SessionHistory.ImageInfo();
            info.timeShutterReleaseSent = DateTime.Now;
            LogExposure(camera, image, info);
            if (camera.shutter.AutoRamper.Active && camera.lastImage != null)
                RampExposure(camera);
            AppendLog(string.Format("{0} {1}", camera.GetName(), image.FullPathName));
            AddToHistory(camera, image, info);

            if (CurrentProject.Capture.UseMirrorFolder)
                MirrorImageFile(image);
            if (AppOptions.mainOpts.CopyImagesFromCamera)
                CopyImagesFromMemoryCard();
            if (AppOptions.mainOpts.MonitorImageCapture)
                SignalCaptureEvent();
            NotifyNewImage(camera, image.FullPathName);

            SetCountText(string.Format("Shots available {0}", camera.GetFreeShots()));
            SetNinthText(string.Format("Capture time {0:T}", DateTime.Now));
            UpdateDownloadStatus(camera);
        }

        /// <summary>
        /// Keeps the image to draw and its histogram, and shows its lines.
        /// </summary>
        private void ShowImage(CameraSession camera, App.Events.Jobs.ImageFile image)
        {
            if (image.IsRawFile)
                return;
            try
            {
                using (Bitmap file = new Bitmap(image.FullPathName))
                    camera.lastImage = new Bitmap(file);
            }
            catch (Exception ex)
            {
                LogException(string.Format("Can't show {0}", image.FullPathName), ex);
                return;
            }
            if (ActiveCameraEntry == null || camera != ActiveCameraEntry.Camera)
            {
                FirstPanelView.RefreshAll();
                return;
            }
            imageHistogram.ComputeHistogram(camera.lastImage);
            CameraModel model = camera.cameraModel;
            ShutterLabel.Text = camera.GetName();
            ApertureLabel.Text = string.Format("Tv {0}  Av {1}  ISO {2}", model.propertyTv.StrValue, model.propertyAv.StrValue, model.propertyISO.StrValue);
            ImageInfoLine2Label.Text = string.Format("{0}x{1}, {2:n0} bytes", camera.lastImage.Width, camera.lastImage.Height, new FileInfo(image.FullPathName).Length);
            IsoLabel.Text = string.Format("Luminance {0:n1}", imageHistogram.MeanLuminance);
            FirmwareVersionLabel.Text = DateTime.Now.ToString("G");
            ElapsedLabel.Text = Path.GetFileName(image.FullPathName);
            CardLabel.Text = string.Format("Luminance = {0:N2}", imageHistogram.MeanLuminance);
            PreviewPanelOne.Invalidate();
            PreviewPanelThree.Invalidate();
            FirstPanelView.RefreshAll();
        }

        /// <summary>
        /// Draws a camera's last image, fitted into the canvas, with the project's guides; in a grid, the camera's name over it.
        /// </summary>
        private void DrawThumbnailImage(PaintEventArgs e, CameraEntry entry, ImageCanvas canvas, bool isCurrent)
        {
            DrawFittedImage(e.Graphics, entry.Camera.lastImage, canvas, canvas != PreviewPanelOne && CameraEntries.Count > 1 ? entry.Camera.GetName() : null, isCurrent);
        }

        /// <summary>
        /// Draws an image fitted into the canvas, with the project's guides; given a name, the name over it.
        /// </summary>
        private void DrawFittedImage(Graphics g, Bitmap image, ImageCanvas canvas, string name, bool isCurrent)
        {
            g.Clear(Color.Black);
            if (image == null)
                return;
            float ratio = Math.Min(canvas.Width / (float)image.Width, canvas.Height / (float)image.Height);
            if (ratio <= 0)
                return;
            RectangleF area = new RectangleF((canvas.Width - image.Width * ratio) / 2, (canvas.Height - image.Height * ratio) / 2,
                image.Width * ratio, image.Height * ratio);
            g.DrawImage(image, area);
            if (AppOptions.mainOpts.ShowImageGuides)
                DrawGuides(g, area, CurrentProject.Preview.ImageGuidelines);
            if (name != null)
                DrawSmallOverlayText(canvas, name, g, isCurrent ? Color.Yellow : Color.White);
        }

        private static void DrawGuides(Graphics g, RectangleF area, ImageGuidelines guides)
        {
            RectangleF crop = area;
            if (guides.showCrop || guides.showMask)
            {
                float scale = Math.Min(area.Width / guides.sizeCrop.Width, area.Height / guides.sizeCrop.Height);
                crop = new RectangleF(area.X + (area.Width - guides.sizeCrop.Width * scale) / 2, area.Y + (area.Height - guides.sizeCrop.Height * scale) / 2,
                    guides.sizeCrop.Width * scale, guides.sizeCrop.Height * scale);
            }
            if (guides.showMask)
                using (Region outside = new Region(area))
                {
                    outside.Exclude(crop);
                    g.FillRegion(new SolidBrush(Color.FromArgb(160, guides.ColorMask)), outside);
                }
            if (guides.showCrop)
                g.DrawRectangle(new Pen(guides.ColorCrop), crop.X, crop.Y, crop.Width, crop.Height);
            if (guides.showGrid)
            {
                Pen pen = new Pen(guides.ColorGrid);
                for (int i = 1; i < guides.gridX; i++)
                    g.DrawLine(pen, crop.X + crop.Width * i / guides.gridX, crop.Y, crop.X + crop.Width * i / guides.gridX, crop.Bottom);
                for (int i = 1; i < guides.gridY; i++)
                    g.DrawLine(pen, crop.X, crop.Y + crop.Height * i / guides.gridY, crop.Right, crop.Y + crop.Height * i / guides.gridY);
            }
        }

        /// <summary>
        /// Images tab: the active camera's last image.
        /// </summary>
        private void PaintImagePanel(object sender, PaintEventArgs e)
        {
            if (ActiveCameraEntry != null)
                DrawThumbnailImage(e, ActiveCameraEntry, PreviewPanelOne, true);
        }

        /// <summary>
        /// The histogram of the active camera's last image.
        /// </summary>
        private void PaintImageHistogram(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(Color.Black);
            if (ActiveCameraEntry != null && ActiveCameraEntry.Camera.lastImage != null)
                imageHistogram.DrawHistogram(e.Graphics, 0, 0, PreviewPanelThree.Width, PreviewPanelThree.Height);
        }

        private void OnLogScaleHistogramChanged(object sender, EventArgs e)
        {
            Histogram.UseLogScale = ShowOverlayCheck.Checked;
            PreviewPanelThree.Invalidate();
        }
        #endregion
    }
}
