using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using App.Capture;
using App.Events.Commands;
using TalmeVio;
using Xunit;

namespace Timelapse.Tests
{
    // The auto-ramp from the program's start, against the stand-in camera's scene brightness.
    public class AutoRampTests : IDisposable
    {
        readonly MainForm form = MainFormTests.Start();
        readonly CameraSession camera;
        readonly string folder = Path.Combine(Path.GetTempPath(), "ramp-" + Guid.NewGuid().ToString("N"));
        readonly List<App.Events.Jobs.ImageFile> downloads = new List<App.Events.Jobs.ImageFile>();

        public AutoRampTests()
        {
            camera = MainFormTests.Camera(form);
            Ui.Get<TordeVex.Project>(form, "CurrentProject").Capture.FolderName = folder;
            camera.OnNewItemCreated += (sender, e) => downloads.Add(e.Item);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("EDSDK_SCENE_EV", null);
            // the stand-in keeps its settings for the tests after this one
            Set(camera.cameraModel.propertyISO, "100");
            Set(camera.cameraModel.propertyTv, "1/125");
            MainFormTests.Quit(form);
            foreach (string entry in Directory.GetFileSystemEntries(Path.GetTempPath(), Path.GetFileName(folder) + "*"))
                if (Directory.Exists(entry)) Directory.Delete(entry, true); else File.Delete(entry);
        }

        void Set(CameraSdk.PropertyBase property, string label)
        {
            property.NewStrValue = label;
            camera.shutterController.WriteProperty(camera, property);
            Assert.True(Ui.PumpUntil(() => property.StrValue == label && !property.NeedsWriting), property.Name + " = " + label);
        }

        // the camera in Manual at Tv, f8, ISO 100; the ramp aiming at a mid-grey image with Tv from 1/4000 s to 30 s
        CameraShutter.AutoRamp Manual(string tv)
        {
            var model = camera.cameraModel;
            Set(model.propertyAEMode, "Manual");
            Set(model.propertyTv, tv);
            Set(model.propertyAv, "f8");
            Set(model.propertyISO, "100");
            // the Setting Wizard it opens is cancelled
            Ui.Answer<AutoRamp.AutoRampWizard>(() => Ui.Get<CheckBox>(form, "ShowHistogramCheck").Checked = true, wizard => MainFormTests.ClickButton(wizard, "Cancel"));
            var ramp = camera.shutter.AutoRamper;
            ramp.MaxLum = 118;
            ramp.MinTv = 1 / 4000.0;
            ramp.MaxTv = ramp.MinimumBulbTime = 30;
            return ramp;
        }

        [Fact]
        public void A_falling_scene_moves_Tv_then_ISO_within_their_limits()
        {
            var model = camera.cameraModel;
            var ramp = Manual("1/125");
            ramp.UseISOReciprocity = true;
            ramp.MinISOReciprocity = 1 / 1000.0;
            ramp.MaxISOReciprocity = 1 / 30.0;
            ramp.MinISO = 100;
            ramp.MaxISO = 800;
            Assert.True(ramp.Active);

            // the scene darkens from EV 13 to 7.5 over twelve shots
            for (int shot = 0; shot < 12; shot++)
            {
                Environment.SetEnvironmentVariable("EDSDK_SCENE_EV", (13 - shot * 0.5).ToString(System.Globalization.CultureInfo.InvariantCulture));
                Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnPressClick")));
                Assert.True(Ui.PumpUntil(() => downloads.Count > shot && Ui.Get<TextBox>(form, "LogTextBox").Text.Contains(downloads[shot].FullPathName), 10000));
                Ui.PumpUntil(() => false, 300);
            }
            // Tv opened to the ISO shift at 1/30, ISO took over up to its limit, then Tv again
            string log = Ui.Get<TextBox>(form, "LogTextBox").Text;
            Assert.True(log.IndexOf("ISO 125 ") > log.IndexOf("Tv 0.03"), log);
            Assert.Equal("800", model.propertyISO.StrValue);
            Assert.InRange(App.Events.Core.PropertyContext.ValueOf(typeof(SOLDAFEN.EDSDK.EdsTv), model.propertyTv.StrValue, 0), 1 / 30.0, 1 / 10.0);
            Assert.Equal("f8", model.propertyAv.StrValue);
        }
        [Fact]
        public void A_darkening_scene_past_the_NDEV_duration_takes_the_filter_off_with_a_prompt()
        {
            var model = camera.cameraModel;
            var ramp = Manual("1/4");
            ramp.UseNDFilterA = true;
            ramp.NDFilterStopsA = 3;

            // EV 4 wants 4 s: Tv opens a stop a shot, and past 1 s the filter comes off and Tv closes by its 3 stops
            Environment.SetEnvironmentVariable("EDSDK_SCENE_EV", "4");
            var prompts = new List<string>();
            for (int shot = 0; shot < 3; shot++)
            {
                prompts.AddRange(Ui.MessageBoxes(() =>
                {
                    Ui.Click(form, "OnPressClick");
                    Assert.True(Ui.PumpUntil(() => downloads.Count > shot && Ui.Get<TextBox>(form, "LogTextBox").Text.Contains(downloads[shot].FullPathName), 10000));
                    Ui.PumpUntil(() => false, 300);
                }));
            }
            Assert.Equal(new[] { "Timelapse paused!: When the shutter is closed," + Environment.NewLine + "remove the first filter and press Return" }, prompts);
            Assert.False(ramp.UseNDFilterA);
            Assert.False(Ui.Get<CheckBox>(Ui.Get<AutoRamp.AutoRampSettingsPanel>(form, "TrialCheck"), "checkBoxUseNDFilterA").Checked);
            Assert.Equal("1/4", model.propertyTv.StrValue);
        }

        [Fact]
        public void The_Ramper_tab_ramps_the_interval_by_day_and_night_and_counts_the_steps()
        {
            var project = Ui.Get<TordeVex.Project>(form, "CurrentProject");
            project.Program.EndCondition = TordeVex.ProgramSettings.EndWhen.AtElapsedTime;
            project.Program.endDuration = TimeSpan.FromDays(1);
            var panel = Ui.Get<AutoRamp.AutoRampIntervalPanel>(form, "ProductCheck");
            panel.RefreshAllControls();
            var steps = Ui.Get<Label>(panel, "labelSteps");
            string constant = steps.Text;

            Ui.Get<CheckBox>(panel, "checkBoxRampInterval").Checked = true;
            Assert.True(project.Ramper.RampInterval);
            string ramped = steps.Text;
            Assert.StartsWith("Steps: ", ramped);
            Assert.NotEqual(constant, ramped);
            Ui.Get<NumericUpDown>(panel, "numericUpDownNightTimelapseInterval").Value = 60;
            Assert.Equal(60, project.Ramper.NightTimelapseInterval);
            Assert.NotEqual(ramped, steps.Text);
        }

        [Fact]
        public void Auto_ramping_on_opens_the_Setting_Wizard_as_the_options_ask()
        {
            bool opened = false;
            MainForm.AppOptions.autorampOpts.ShowWizard = true;
            Ui.Answer<AutoRamp.AutoRampWizard>(() => Ui.Get<CheckBox>(form, "ShowHistogramCheck").Checked = true, wizard =>
            {
                opened = true;
                MainFormTests.ClickButton(wizard, "Cancel");
            });
            Assert.True(opened);
            Assert.True(camera.shutter.AutoRamper.Active);
        }

        [Fact]
        public void The_AutoRamp_tab_checks_its_settings_and_its_wizard_applies_a_preset()
        {
            var panel = Ui.Get<AutoRamp.AutoRampSettingsPanel>(form, "TrialCheck");
            var ramp = camera.shutter.AutoRamper;
            Ui.Get<CheckBox>(panel, "checkBoxUseISOReciprocity").Checked = true;
            Ui.Get<NumericUpDown>(panel, "numericUpDownMinimumISO").Value = 1600;
            Ui.Get<NumericUpDown>(panel, "numericUpDownMaximumISO").Value = 400;
            var boxes = Ui.MessageBoxes(() => Ui.Click(panel, "buttonCheck_Click"));
            Assert.Single(boxes);
            Assert.StartsWith("AutoRamp Settings Conflict: 'Adjust ISO between' Max and 'Adjust ISO between' Min conflict", boxes[0]);
            Assert.Equal(System.Drawing.Color.Yellow, Ui.Get<NumericUpDown>(panel, "numericUpDownMinimumISO").BackColor);

            // sunset with Av locked at f11
            Ui.Answer<AutoRamp.AutoRampWizard>(() => Ui.Click(panel, "buttonWizard_Click"), wizard =>
            {
                Ui.Get<RadioButton>(wizard, "radioButtonSunset").Checked = true;
                Ui.Get<CheckBox>(wizard, "checkBoxLockAv").Checked = true;
                Ui.Get<NumericUpDown>(wizard, "numericUpDownAvValue").Value = 11;
                Ui.Get<Button>(wizard, "buttonOk").PerformClick();
            });
            Assert.True(ramp.UseSunAngle);
            Assert.False(ramp.UseAvReciprocity);
            Assert.Equal(11, ramp.MinAv);
            Assert.Equal(11, ramp.MaxAv);
            Assert.True(Ui.Get<CheckBox>(panel, "checkBoxUseSunAngle").Checked);
        }

        [Fact]
        public void A_calibration_program_ends_with_its_lens_and_ISO_calibrations_and_the_Tools_read_its_image_log()
        {
            var model = camera.cameraModel;
            Set(model.propertyAEMode, "Manual");
            Set(model.propertyTv, "1/125");
            Environment.SetEnvironmentVariable("EDSDK_SCENE_EV", "12");
            // the scripts' steps: f8 and f5.6 at ISO 100, then ISO 200 at f8
            foreach (var step in new[] { new[] { "f8", "100" }, new[] { "f5.6", "100" }, new[] { "f8", "200" } })
            {
                Set(model.propertyAv, step[0]);
                Set(model.propertyISO, step[1]);
                int shot = downloads.Count;
                Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnPressClick")));
                Assert.True(Ui.PumpUntil(() => downloads.Count > shot && Ui.Get<TextBox>(form, "LogTextBox").Text.Contains(downloads[shot].FullPathName), 10000));
            }
            var project = Ui.Get<TordeVex.Project>(form, "CurrentProject");
            project.Ramper.FollowFStopScript = project.Ramper.FollowISOStopScript = true;
            Ui.Get<GBTimelapseEOS.SessionHistory>(form, "LogHistory").ImageLogFolder = Directory.CreateDirectory(folder).FullName;
            var results = Ui.MessageBoxes(() => Ui.Call(form, "EndProgram"));
            // the stand-in's f5.6 lets in the light of f5.66 (2^2.5); its ISO is about as named
            string id = camera.GetCameraId(), nl = Environment.NewLine;
            Assert.StartsWith("Lens calibration: " + id + nl + "8.0, 8.000" + nl + "5.6, 5.65", results[0]);
            Assert.StartsWith("ISO calibration: " + id + nl + "100, 100.0" + nl + "200, 20", results[1]);

            // Tools: the lens calibration of the session's saved image log, and its images into the plan
            string log = Path.Combine(folder, id + "_ImageLog.xml");
            File.Copy(Path.Combine(project.Capture.sessionFolderPathName, id + "_ImageLog.xml"), log);
            var dialog = Ui.Get<OpenFileDialog>(form, "OpenProjectDialog");
            List<string> fstops = null;
            Ui.AnswerFile(dialog, log, () => fstops = Ui.MessageBoxes(() => Ui.Click(form, "OnImageLogFStopsClick")));
            Assert.Equal(results[0].Replace(id, id + "_ImageLog"), Assert.Single(fstops));
            Ui.AnswerFile(dialog, log, () => Ui.Click(form, "OnLoadImageLogClick"));
            Assert.Equal(3, Ui.Get<SunTimeline>(form, "ScheduleState").SessionEntries.Count);
            Ui.Click(form, "OnAutoRampTestClick");
            Assert.True(Ui.PumpUntil(() => Ui.Get<TextBox>(form, "LogTextBox").Text.Contains(" AutoRamp luminance ")));
            form.Size = form.MinimumSize + new System.Drawing.Size(100, 100);
            Ui.Click(form, "OnResizeClick");
            Assert.Equal(form.MinimumSize, form.Size);
        }

        [Fact]
        public void A_file_that_is_not_an_image_log_is_reported_and_the_program_goes_on()
        {
            Ui.Get<GBTimelapseEOS.SessionHistory>(form, "LogHistory").ImageLogFolder = Directory.CreateDirectory(folder).FullName;
            string bad = Path.Combine(folder, "notes_ImageLog.xml");
            File.WriteAllText(bad, "not an image log");
            List<string> boxes = null;
            Ui.AnswerFile(Ui.Get<OpenFileDialog>(form, "OpenProjectDialog"), bad, () => boxes = Ui.MessageBoxes(() => Ui.Click(form, "OnLoadImageLogClick")));
            Assert.StartsWith("Project file error: There is an error in XML document (1, 1).", Assert.Single(boxes));
            Assert.Empty(Ui.Get<SunTimeline>(form, "ScheduleState").SessionEntries);
        }
    }
}
