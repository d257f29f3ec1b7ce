using System;
using System.ComponentModel;
using GBOptions;
using TalmeVio;
using TordeVex;

namespace App.Capture
{
    /// <summary>
    /// Motion control during a timelapse: the MX2 dolly steps and the pan/tilt head moves from its start position to
    /// its end one, a step per shot; as a master this program signals its slaves, as a slave it shoots when signalled.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// "Dolly stepping on" turns the project's MX2 dolly stepping on or off.
        /// </summary>
        private void OnDollyActiveChanged(object sender, EventArgs e)
        {
            if (CurrentProject != null)
            {
                CurrentProject.Mx2DollySettings.Active = MonitorEnabledCheck.Checked;
                CurrentProject.changed = true;
            }
        }

        /// <summary>
        /// After the shot of a timelapse step the motion devices that are on move to the next shot's place.
        /// A master in the message mode signals its slaves to shoot; with Phidget/Capture or Phidget/Moco it
        /// pulses the Phidget board's outputs, wired to a slave's input or a moco device.
        /// </summary>
        private void StepMotion()
        {
            StepDolly();
            StepPanTilt();
            if (appliedMasterSettings.Master_Message)
                ShutdownSignal.Set();
            if ((appliedMasterSettings.Master_PhidgetCapture || appliedMasterSettings.Master_PhidgetMoco) && AppOptions.phidgetOpts.Enabled)
            {
                if (!AppOptions.phidgetOpts.IsOpen)
                    AppOptions.phidgetOpts.Open();
                AppOptions.phidgetOpts.Pulse(AppOptions.phidgetOpts.MocoOutputs);
            }
        }

        /// <summary>
        /// The slave's worker in the message mode: each capture signal of a master ("GBTCaptureImage1") makes the
        /// cameras shoot. Under Mono a named event is known only in the process that made it, so there a master and
        /// its slaves have to be one process.
        /// </summary>
        private void OnShutterSyncDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            while (!worker.CancellationPending)
            {
                if (AppOptions.debugOpts.IsEnabled("traceShutterSync"))
                    QueueAppendLog("backgroundWorkerShutterSync_DoWork waiting ");
                ShutdownSignal.WaitOne();
                if (!worker.CancellationPending)
                    ApplyExternalSettings();
            }
            e.Cancel = true;
        }

        /// <summary>
        /// Slave to the TB3: its program, waiting at a step, has the cameras shoot and goes on (ApplyExternalSettings
        /// resumes it).
        /// </summary>
        private void OnTB3Capture(string message)
        {
            if (appliedMasterSettings.MasterSlaveMode == MasterOptions.MasterSlaveModes.Slave_TB3)
                ApplyExternalSettings();
        }

        /// <summary>
        /// Slave to the Phidget: a closed input of the board makes the cameras shoot.
        /// </summary>
        private void OnPhidgetInputClosed(object sender, EventArgs e)
        {
            if (appliedMasterSettings.MasterSlaveMode == MasterOptions.MasterSlaveModes.Slave_Phidget)
                ApplyExternalSettings();
        }

        /// <summary>
        /// The pan/tilt head's answers, on its port's thread: the TB3's answer to a bulb ends the active camera's
        /// external bulb.
        /// </summary>
        private void OnPanTiltResponse(string response)
        {
            CameraEntry entry = ActiveCameraEntry;
            if (entry != null)
                entry.Camera.shutterController.OnExternalBulbResponse(response);
        }

        /// <summary>
        /// With dolly stepping on, the MX2 dolly moves a step until the project's step count limit is reached.
        /// </summary>
        private void StepDolly()
        {
            if (!CurrentProject.Mx2DollySettings.Active || AppOptions.dollyOpts.StepCount >= CurrentProject.Mx2DollySettings.StepCountLimit)
                return;
            string message = AppOptions.dollyOpts.Pulse();
            if (message != null)
                QueueAppendLog(message);
            DollyPanel.RefreshDollyStatus();
        }

        /// <summary>
        /// With Pan/Tilt on, the head moves its next step towards the end position, as the Pan/Tilt tab's preview
        /// does, until the project's step count is reached.
        /// </summary>
        private void StepPanTilt()
        {
            PanTiltSettings settings = CurrentProject.PanTiltSettings;
            if (!settings.Active || !AppOptions.panTiltOpts.HasValidLimits() || settings.StepNext >= settings.StepCount)
                return;
            settings.StepNext += 1;
            settings.CurrentPosition = (Position)AppOptions.panTiltOpts.PositionCurrentCommanded.Clone();
            Position nextPosition, nextVelocity;
            settings.DynamicPanTilt(settings.EndPosition, settings.CurrentPosition, settings.CurrentVelocity,
                settings.StepNext, settings.StepCount, out nextPosition, out nextVelocity);
            AppOptions.panTiltOpts.MoveToPosition(nextPosition);
            settings.CurrentPosition = (Position)nextPosition.Clone();
            settings.CurrentVelocity = (Position)nextVelocity.Clone();
        }
    }
}
