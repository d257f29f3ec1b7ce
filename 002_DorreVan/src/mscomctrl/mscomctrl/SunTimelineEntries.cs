using System;
using System.Collections;
using System.Collections.Generic;

namespace App.Capture
{
    public partial class SunTimeline
    {
        /// <summary>
        /// The plan of the next run of the program: an entry a step, with the sun's elevation, the step's interval and
        /// the scene's EV, going from the ramper's daylight to its night EV across the twilight sun angles (its
        /// simulation values when simulating).
        /// </summary>
        private void ComputeEntries(GBOptions.Options options, TordeVex.Project project, TordeVex.ProgramSettings settings, TordeVex.RamperSettings ramper, App.Events.Commands.CameraSession camera, bool simulate, out ArrayList entries)
        {
            this.camera = camera;
            GBOptions.CamLocation location = options.camLocationOpts.CurrentLocation;
            double dayEV = simulate ? ramper.SceneEVDaylightSimulation : ramper.SceneEVDaylight;
            double nightEV = simulate ? ramper.SceneEVNightSimulation : ramper.SceneEVNight;
            DateTime finish;
            List<DateTime> times = project.StepTimes(options, settings, ramper, out finish);
            entries = new ArrayList();
            for (int i = 0; i < times.Count; i++)
            {
                TimelineEntry entry = new TimelineEntry(times[i]);
                entry.Sequence = i;
                entry.Image.bvo = times[i];
                entry.Image.SunElevationAngle = location.SunElevationAngle(times[i]);
                entry.Image.IntervalSeconds = ((i + 1 < times.Count ? times[i + 1] : finish) - times[i]).TotalSeconds;
                entry.Image.SceneEV = TordeVex.Project.Ramp(dayEV, nightEV, options.autorampOpts.RamperMaxTwilightSunAngle,
                    options.autorampOpts.RamperMinTwilightSunAngle, entry.Image.SunElevationAngle);
                entry.Image.TEV = entry.Image.SceneEV;
                entries.Add(entry);
            }
            if (times.Count > 0)
            {
                graphStart = times[0];
                graphEnd = finish;
            }
        }

        public void SetFollowPlan(App.Events.Commands.CameraSession camera, bool follow)
        {
            throw new NotImplementedException("issue \"Auto-ramp: exposure ramping, ramper and plan\"");
        }
    }
}
