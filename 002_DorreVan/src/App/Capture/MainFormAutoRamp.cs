using System;
using App.Events.Commands;
using App.Events.Core;
using App.Events.Shutdown;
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
        /// <summary>The images are gamma encoded: a stop of exposure changes their luminance by 2^(1/ImageGamma).</summary>
        private const double ImageGamma = 2.2;

        private void OnAutoRampActiveChanged(object sender, EventArgs e)
        {
            foreach (CameraEntry entry in CameraEntries)
                entry.Camera.shutter.AutoRamper.Active = ShowHistogramCheck.Checked;
        }

        /// <summary>
        /// Meters the camera's last image and moves its exposure toward the auto-ramp's target luminance (lowered at night
        /// to the ramper's night luminance when the sun angle is used), by no more than the ramper's largest step a shot
        /// and not for less than its sensitivity: Tv within its range, ISO and Av where their reciprocity shifts them
        /// within theirs, and a bulb exposure from the bulb switch time on.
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
            double stops = ImageGamma * Math.Log(target / Math.Max(1, meter.MeanLuminance), 2);
            if (Math.Abs(stops) < ramper.RamperSensitivity)
                return;
            stops = Math.Max(-ramper.RamperMaxDeltaStop, Math.Min(ramper.RamperMaxDeltaStop, stops));

            CameraModel model = camera.cameraModel;
            bool bulb = camera.shutter.Action == CameraShutter.ShutterAction.BulbRelease;
            double tv = bulb ? camera.shutter.BulbDurationMilliseconds / 1000.0 : PropertyContext.Z(typeof(EDSDK.EdsTv), model.propertyTv.StrValue, 1 / 125.0);
            double iso = PropertyContext.Z(typeof(EDSDK.EdsISO), model.propertyISO.StrValue, 100);
            double av = PropertyContext.Z(typeof(EDSDK.EdsAv), model.propertyAv.StrValue, 8);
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
            newTv = Math.Max(ramp.MinTv, Math.Min(ramp.MaxTv, exposure * newAv * newAv / newIso));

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
        /// The camera's value of the setting nearest the one wanted.
        /// </summary>
        private static double Nearest(CameraProperty property, Type type, double wanted)
        {
            double nearest = PropertyContext.Z(type, property.StrValue, wanted);
            lock (property.EnumValues)
                foreach (string label in property.EnumNames)
                {
                    double value = PropertyContext.Z(type, label, -1);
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
                    if (PropertyContext.Z(type, label, -1) == wanted && label != property.StrValue)
                    {
                        property.NewStrValue = label;
                        camera.shutterController.WriteProperty(camera, property);
                        return;
                    }
        }
    }
}
