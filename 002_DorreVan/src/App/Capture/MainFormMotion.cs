using System;
using TalmeVio;
using TordeVex;

namespace App.Capture
{
    /// <summary>
    /// Motion control during a timelapse: the MX2 dolly steps and the pan/tilt head moves from its start position to
    /// its end one, a step per shot.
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
        /// </summary>
        private void StepMotion()
        {
            StepDolly();
            StepPanTilt();
        }

        /// <summary>
        /// With dolly stepping on, the MX2 dolly moves a step until the project's step count limit is reached.
        /// </summary>
        private void StepDolly()
        {
            if (!CurrentProject.Mx2DollySettings.Active || AppOptions.dollyOpts.StepCount >= CurrentProject.Mx2DollySettings.StepCountLimit)
                return;
            AppOptions.dollyOpts.Pulse();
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
