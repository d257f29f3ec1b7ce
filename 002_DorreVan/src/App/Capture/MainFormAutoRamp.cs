using System;
using System.IO;
using System.Windows.Forms;
using App.Events.Commands;
using App.Events.Core;
using App.Events.Shutdown;
using GBTimelapseEOS;
using SOLDAFEN;
using TalmeVio;
using TordeVex;

namespace App.Capture
{
    /// <summary>
    /// Auto ramping: each image of a camera whose auto-ramp is on moves its exposure toward the target luminance.
    /// </summary>
    public partial class MainForm
    {
        private void OnAutoRampActiveChanged(object sender, EventArgs e)
        {
            foreach (CameraEntry entry in CameraEntries)
                entry.Camera.shutter.AutoRamper.Active = ShowHistogramCheck.Checked;
            if (ShowHistogramCheck.Checked && AppOptions.autorampOpts.ShowWizard)
                TrialCheck.ShowWizard();
        }

        /// <summary>
        /// Meters the camera's last image and moves its exposure toward the auto-ramp's target luminance (lowered at night
        /// to the ramper's night luminance when the sun angle is used), by no more than the ramper's largest step a shot
        /// and not for less than its sensitivity: Tv within its range, ISO and Av where their reciprocity shifts them
        /// within theirs, and a bulb exposure from the bulb switch time on. Following the plan, the target is the TEV script's.
        /// </summary>
        private void RampExposure(CameraSession camera)
        {
            CameraShutter.AutoRamp ramp = camera.shutter.AutoRamper;
            RamperSettings ramper = CurrentProject.Ramper;
            Histogram meter = new Histogram();
            meter.ComputeHistogram(camera.lastImage);
            double target = ramp.MaxLum;
            if (ramp.UseSunAngle && ramper.ReduceNightLuminance)
                target *= Project.Ramp(1, ramper.NightLuminancePercent / 100, ramper.RamperLuminanceMaxSunAngle,
                    ramper.RamperLuminanceMinSunAngle, AppOptions.camLocationOpts.CurrentLocation.SunElevationAngle(DateTime.Now));
            CameraModel model = camera.cameraModel;
            bool bulb = camera.shutter.Action == CameraShutter.ShutterAction.BulbRelease;
            double tv = bulb ? camera.shutter.BulbDurationMilliseconds / 1000.0 : PropertyContext.ValueOf(typeof(EDSDK.EdsTv), model.propertyTv.StrValue, 1 / 125.0);
            double iso = PropertyContext.ValueOf(typeof(EDSDK.EdsISO), model.propertyISO.StrValue, 100);
            double av = PropertyContext.ValueOf(typeof(EDSDK.EdsAv), model.propertyAv.StrValue, 8);
            // following the plan's TEV script, the exposure goes to the script's TEV for now
            double stops = ScheduleState.FollowPlan && ScheduleState.HasScript
                ? Math.Log(av * av / tv, 2) - Math.Log(iso / 100, 2) - ScheduleState.GetTevAt(DateTime.Now)
                : SessionHistory.ImageGamma * Math.Log(target / Math.Max(1, meter.MeanLuminance), 2);
            if (Math.Abs(stops) < ramper.RamperSensitivity)
                return;
            stops = Math.Max(-ramper.RamperMaxDeltaStop, Math.Min(ramper.RamperMaxDeltaStop, stops));
            double exposure = tv * iso / (av * av) * Math.Pow(2, stops);

            // ISO and Av take up what Tv would go beyond their reciprocity times
            double newTv = exposure * av * av / iso, newIso = iso, newAv = av;
            if (ramp.UseISOReciprocity)
            {
                double factor = newTv > ramp.MaxISOReciprocity ? Math.Min(newTv / ramp.MaxISOReciprocity, ramp.MaxISO / newIso)
                    : newTv < ramp.MinISOReciprocity ? 1 / Math.Min(ramp.MinISOReciprocity / newTv, newIso / ramp.MinISO) : 1;
                newIso = Nearest(model.propertyISO, typeof(EDSDK.EdsISO), newIso * factor);
            }
            if (ramp.UseAvReciprocity)
            {
                double tvAtIso = exposure * newAv * newAv / newIso;
                double factor = tvAtIso > ramp.MaxAvReciprocity ? Math.Min(tvAtIso / ramp.MaxAvReciprocity, Math.Pow(newAv / ramp.MinAv, 2))
                    : tvAtIso < ramp.MinAvReciprocity ? 1 / Math.Min(ramp.MinAvReciprocity / tvAtIso, Math.Pow(ramp.MaxAv / newAv, 2)) : 1;
                newAv = Nearest(model.propertyAv, typeof(EDSDK.EdsAv), newAv / Math.Sqrt(factor));
            }
            newTv = exposure * newAv * newAv / newIso;
            if (ramper.AddRemoveNDFilters)
                newTv /= Math.Pow(2, StepNDFilter(camera, newTv));
            newTv = Math.Max(ramp.MinTv, Math.Min(ramp.MaxTv, newTv));

            Write(camera, model.propertyISO, typeof(EDSDK.EdsISO), newIso);
            Write(camera, model.propertyAv, typeof(EDSDK.EdsAv), newAv);
            IsRunningTimelapse = true;
            if (newTv >= ramp.MinimumBulbTime)
            {
                ScriptCountInput.Value = Math.Max(ScriptCountInput.Minimum, Math.Min(ScriptCountInput.Maximum, (decimal)Math.Round(newTv, 1)));
                ScriptOnRadio.Checked = true;
            }
            else
            {
                ScriptOffRadio.Checked = true;
                Write(camera, model.propertyTv, typeof(EDSDK.EdsTv), newTv);
            }
            IsRunningTimelapse = false;
            ApplyReleaseMode(camera);
            QueueAppendLog(string.Format("{0} AutoRamp luminance {1:n1} target {2:n1}: {3:+0.00;-0.00} stops, Tv {4:0.####} s ISO {5:n0} f{6:n1}",
                camera.GetName(), meter.MeanLuminance, target, stops, newTv, newIso, newAv));
        }

        /// <summary>
        /// Takes the last ND filter on the lens off when Tv goes beyond the NDEV reference duration, or puts the next one
        /// (of those given stops) on when Tv with its stops stays within it; the timelapse is held while the user is asked
        /// to change the filter. Returns the stops of light the change lets in (negative when a filter goes on), else 0.
        /// </summary>
        private double StepNDFilter(CameraSession camera, double tv)
        {
            CameraShutter.AutoRamp ramp = camera.shutter.AutoRamper;
            bool[] on = { ramp.UseNDFilterA, ramp.UseNDFilterB, ramp.UseNDFilterC };
            double[] stops = { ramp.NDFilterStopsA, ramp.NDFilterStopsB, ramp.NDFilterStopsC };
            int filter = tv > AutoRamp.RuntimeFlags.Y ? Array.LastIndexOf(on, true) : Array.IndexOf(on, false);
            if (filter < 0 || stops[filter] <= 0 || (!on[filter] && tv * Math.Pow(2, stops[filter]) > AutoRamp.RuntimeFlags.Y))
                return 0;

            CurrentProject.timelapseTimer.Hold(true);
            MessageBox.Show(string.Format("When the shutter is closed,{0}{1} the {2} filter and press Return", Environment.NewLine,
                on[filter] ? "remove" : "add", new[] { "first", "second", "third" }[filter]), "Timelapse paused!", MessageBoxButtons.OK);
            CurrentProject.timelapseTimer.Hold(false);
            on[filter] = !on[filter];
            ramp.UseNDFilterA = on[0];
            ramp.UseNDFilterB = on[1];
            ramp.UseNDFilterC = on[2];
            if (TrialCheck.Camera == camera)
                TrialCheck.Shutter = camera.shutter;
            QueueAppendLog(string.Format("{0} AutoRamp ND filter {1} {2}", camera.GetName(), filter + 1, on[filter] ? "on" : "off"));
            return on[filter] ? -stops[filter] : stops[filter];
        }

        /// <summary>
        /// Keeps in the image's log entry the exposure it was taken with and its luminance, for the lens and ISO calibrations.
        /// </summary>
        private static void LogExposure(CameraSession camera, App.Events.Jobs.ImageFile image, SessionHistory.ImageInfo info)
        {
            CameraModel model = camera.cameraModel;
            info.Tv = camera.shutter.Action == CameraShutter.ShutterAction.BulbRelease ? camera.shutter.BulbDurationMilliseconds / 1000.0
                : PropertyContext.ValueOf(typeof(EDSDK.EdsTv), model.propertyTv.StrValue, 0);
            info.Av = PropertyContext.ValueOf(typeof(EDSDK.EdsAv), model.propertyAv.StrValue, 0);
            info.ISO = PropertyContext.ValueOf(typeof(EDSDK.EdsISO), model.propertyISO.StrValue, 0);
            if (!image.IsRawFile && camera.lastImage != null)
            {
                Histogram meter = new Histogram();
                meter.ComputeHistogram(camera.lastImage);
                info.Luminance = meter.MeanLuminance;
            }
        }

        /// <summary>
        /// Shows the lens calibration that ends a program which followed the f-stop script.
        /// </summary>
        private void ShowLensCalibrationResult(string result)
        {
            MessageBox.Show(this, result, "Lens calibration");
        }

        /// <summary>
        /// Shows the ISO calibration that ends a program which followed the ISO stop script.
        /// </summary>
        private void ShowIsoCalibrationResult(string result)
        {
            MessageBox.Show(this, result, "ISO calibration");
        }

        /// <summary>
        /// Tools ▸ AutoRampTest: ramps the selected camera's exposure from its last image, as its next image would.
        /// </summary>
        private void OnAutoRampTestClick(object sender, EventArgs e)
        {
            if (ActiveCameraEntry != null && ActiveCameraEntry.Camera.lastImage != null)
                RampExposure(ActiveCameraEntry.Camera);
        }

        /// <summary>
        /// Tools ▸ Resize: the window back to its smallest size, which shows all its controls.
        /// </summary>
        private void OnResizeClick(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Normal;
            Size = MinimumSize;
        }

        /// <summary>
        /// Tools ▸ ImageLog f-stops: the lens calibration of a saved image log.
        /// </summary>
        private void OnImageLogFStopsClick(object sender, EventArgs e)
        {
            SessionHistory.ImageLog log = OpenImageLog();
            if (log == null)
                return;
            SessionHistory history = new SessionHistory();
            foreach (SessionHistory.ImageInfo info in log.list)
                history.Add(Path.GetFileNameWithoutExtension(OpenProjectDialog.FileName), info);
            ShowLensCalibrationResult(history.Analyze());
        }

        /// <summary>
        /// Tools ▸ Load Historical Data from ImageLog: a saved image log's images into the AutoRamp plan.
        /// </summary>
        private void OnLoadImageLogClick(object sender, EventArgs e)
        {
            SessionHistory.ImageLog log = OpenImageLog();
            if (log == null)
                return;
            ScheduleState.LoadLog(log);
            ExposureGraph.Invalidate();
        }

        /// <summary>
        /// The image log the user picks in the image log folder, or null; a file that is not one is reported as a project file is.
        /// </summary>
        private SessionHistory.ImageLog OpenImageLog()
        {
            OpenProjectDialog.FileName = "";
            OpenProjectDialog.InitialDirectory = LogHistory.ImageLogFolder;
            OpenProjectDialog.Filter = "Image logs (*_ImageLog.xml)|*_ImageLog.xml|All files (*.*)|*.*";
            try
            {
                return OpenProjectDialog.ShowDialog(this) == DialogResult.OK ? SessionHistory.Load(OpenProjectDialog.FileName) : null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.InnerException == null ? ex.Message : ex.Message + Environment.NewLine + ex.InnerException.Message,
                    ValsaRo.Properties.Resources.ProjectFileIOError);
                return null;
            }
        }

        /// <summary>
        /// The camera's value of the setting nearest the one wanted.
        /// </summary>
        private static double Nearest(CameraProperty property, Type type, double wanted)
        {
            double nearest = PropertyContext.ValueOf(type, property.StrValue, wanted);
            lock (property.EnumValues)
                foreach (string label in property.EnumNames)
                {
                    double value = PropertyContext.ValueOf(type, label, -1);
                    if (value > 0 && Math.Abs(Math.Log(value / wanted)) < Math.Abs(Math.Log(nearest / wanted)))
                        nearest = value;
                }
            return nearest;
        }

        /// <summary>
        /// Sets the camera's setting to its value nearest the one given, when that differs from the setting's value.
        /// </summary>
        private static void Write(CameraSession camera, CameraProperty property, Type type, double value)
        {
            double wanted = Nearest(property, type, value);
            lock (property.EnumValues)
                foreach (string label in property.EnumNames)
                    if (PropertyContext.ValueOf(type, label, -1) == wanted && label != property.StrValue)
                    {
                        property.NewStrValue = label;
                        camera.shutterController.WriteProperty(camera, property);
                        return;
                    }
        }
    }
}
