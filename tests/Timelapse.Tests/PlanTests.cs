using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Capture;
using TordeVex;
using Xunit;

namespace Timelapse.Tests
{
    // The AutoRamp Plan tab: the plan of a program at Greenwich, its graph, its script and following it.
    public class PlanTests : IDisposable
    {
        readonly MainForm form = MainFormTests.Start();
        readonly Project project;
        readonly string script = Path.Combine(Path.GetTempPath(), "plan-" + Guid.NewGuid().ToString("N") + ".csv");

        public PlanTests()
        {
            project = Ui.Get<Project>(form, "CurrentProject");
        }

        public void Dispose()
        {
            MainForm.AppOptions.mainOpts.DontShowFollowPlanWarning = false;
            MainFormTests.Quit(form);
            File.Delete(script);
        }

        SunTimeline Timeline => Ui.Get<SunTimeline>(form, "ScheduleState");

        // the heights of the plan's yellow line near the graph's left and right ends, as the window paints it
        int[] YellowLine()
        {
            var canvas = Ui.Get<ImageCanvas>(form, "ExposureGraph");
            using (var bitmap = new Bitmap(canvas.Width, canvas.Height))
            {
                using (var g = Graphics.FromImage(bitmap))
                    Ui.Call(form, "PaintPlan", canvas, new PaintEventArgs(g, canvas.ClientRectangle));
                return new[] { canvas.Width / 10, canvas.Width * 9 / 10 }.Select(x =>
                    Enumerable.Range(0, canvas.Height).First(y => bitmap.GetPixel(x, y).ToArgb() == Color.Yellow.ToArgb())).ToArray();
            }
        }

        [Fact]
        public void The_plan_ramps_the_scene_EV_at_sunset_draws_the_chosen_graph_and_is_followed_as_a_script()
        {
            // a winter evening at Greenwich, from two hours before sunset to three after, a step a minute
            var day = new DateTime(2027, 1, 15);
            project.Program.RunFrequency = ProgramSettings.RunHowOften.SpecificDates;
            project.Program.RunSpecificDates.Add(day);
            project.Program.StartCondition = ProgramSettings.RunWhen.AtRelativeTime;
            project.Program.startTimeOffset = TimeSpan.FromHours(2);
            project.Program.EndCondition = ProgramSettings.EndWhen.AtRelativeTime;
            project.Program.endTimeOffset = TimeSpan.FromHours(3);
            project.Capture.timelapseInterval = TimeSpan.FromMinutes(1);
            Ui.Click(form, "OnRecalcPlanClick");
            Ui.Get<NumericUpDown>(form, "MonitorIntervalInput").Value = 3;
            Ui.Get<NumericUpDown>(form, "MonitorThresholdInput").Value = 18;
            Assert.Equal(3.0, project.Ramper.SceneEVDaylight);
            Assert.True(project.changed);

            var plan = Timeline.Images.Cast<SunTimeline.TimelineEntry>().ToList();
            DateTime sunset = MainForm.AppOptions.camLocationOpts.CurrentLocation.RiseOrSet(day, false);
            Assert.Equal(300, plan.Count);
            Assert.Equal(sunset.AddHours(-2), plan[0].Time);
            Assert.Equal(3.0, plan[0].Image.SceneEV);
            Assert.Equal(18.0, plan.Last().Image.SceneEV);
            // the scene darkens halfway in civil twilight, within the hour after sunset
            DateTime halfway = plan.First(entry => entry.Image.SceneEV >= 10.5).Time;
            Assert.InRange(halfway, sunset, sunset.AddHours(1));

            // Exposure: the planned TEV rises into the night; Tv/Interval: the interval stays a minute
            int[] exposure = YellowLine();
            Assert.True(exposure[0] > exposure[1], string.Join(",", exposure));
            Ui.Get<RadioButton>(form, "MonitorAutoRadio").Checked = true;
            Assert.Equal(SunTimeline.GraphDataKind.INTERVAL, Timeline.GraphData);
            Assert.Equal("Interval", Ui.Get<Label>(form, "MonitorNoteLabel").Text);
            int[] interval = YellowLine();
            Assert.Equal(interval[0], interval[1]);

            // Make Script: the plan becomes the TEV script, saved as the scene luminance series a Script reads
            Ui.AnswerFile(Ui.Get<SaveFileDialog>(form, "SaveProjectDialog"), script, () => Ui.Click(form, "OnMakeScriptClick"));
            Assert.True(Timeline.HasScript);
            var series = new Script();
            Assert.True(series.ReadSeries(script));
            Assert.Equal(300, series.SimSceneLum.Count);
            // a series followed sets the camera setting it is of: the shutter series' 2nd step 1/4 s, the aperture left
            var camera = MainFormTests.Camera(form);
            string aperture = camera.cameraModel.propertyAv.StrValue;
            series.LookupValue(camera, series.TvSeries, 1, DateTime.Now, DateTime.Now, new StatusCodes.CameraLUM(camera), true);
            Assert.True(Ui.PumpUntil(() => camera.cameraModel.propertyTv.StrValue == "1/4"), camera.cameraModel.propertyTv.StrValue);
            Assert.Equal(aperture, camera.cameraModel.propertyAv.StrValue);

            // following the script asks first; No leaves the auto-ramp to the images' luminance
            var follow = Ui.Get<CheckBox>(form, "MonitorLogCheck");
            Ui.Answer<FollowPlanWarning>(() => follow.Checked = true, dialog => MainFormTests.ClickButton(dialog, "No"));
            Assert.False(Timeline.FollowPlan);
            follow.Checked = false;
            Ui.Answer<FollowPlanWarning>(() => follow.Checked = true, dialog => MainFormTests.ClickButton(dialog, "Yes"));
            Assert.True(Timeline.FollowPlan);
        }

        [Fact]
        public void An_image_log_loaded_into_the_plan_keeps_its_images_exposure_and_scene_EV()
        {
            // an image at f8, 1/125 s, ISO 100 (EV 12.97), a stop brighter than mid-grey
            string id = Path.GetFileNameWithoutExtension(script), log = Path.Combine(Path.GetTempPath(), id + "_ImageLog.xml");
            var history = new GBTimelapseEOS.SessionHistory { ImageLogFolder = Path.GetTempPath() };
            // the dialog opens in the window's image log folder
            Ui.Get<GBTimelapseEOS.SessionHistory>(form, "LogHistory").ImageLogFolder = Path.GetTempPath();
            history.Add(id, new GBTimelapseEOS.SessionHistory.ImageInfo { timeShutterReleaseSent = DateTime.Now, Tv = 1 / 125.0, Av = 8, ISO = 100, Luminance = 118 * Math.Pow(2, 1 / 2.2) });
            history.SaveAllLogs(false);
            try
            {
                Ui.AnswerFile(Ui.Get<OpenFileDialog>(form, "OpenProjectDialog"), log, () => Ui.Click(form, "OnLoadImageLogClick"));
                var image = Assert.IsType<SunTimeline.TimelineEntry>(Assert.Single(Timeline.SessionEntries)).Image;
                Assert.Equal(12.97, image.TEV, 2);
                Assert.Equal(14.0, image.SceneEV, 1);
            }
            finally
            {
                File.Delete(log);
            }
        }
    }
}
