using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using App.Capture;
using App.Events.Commands;
using Xunit;

namespace Timelapse.Tests
{
    // The Shutter tab from the program's start: test shots in each release mode and what becomes of each image.
    public class ShutterTests : IDisposable
    {
        readonly MainForm form = MainFormTests.Start();
        readonly CameraSession camera;
        readonly TordeVex.Project project;
        readonly string folder = Path.Combine(Path.GetTempPath(), "shots-" + Guid.NewGuid().ToString("N"));
        readonly List<App.Events.Jobs.ImageFile> downloads = new List<App.Events.Jobs.ImageFile>();

        public ShutterTests()
        {
            camera = MainFormTests.Camera(form);
            project = Ui.Get<TordeVex.Project>(form, "CurrentProject");
            project.Capture.FolderName = folder;
            Directory.CreateDirectory(folder);
            camera.OnNewItemCreated += (sender, e) => downloads.Add(e.Item);
        }

        public void Dispose()
        {
            form.ProVersionEnabled = false;
            MainForm.AppOptions.mainOpts.recentProjects.Clear();
            MainFormTests.Quit(form);
            foreach (string entry in Directory.GetFileSystemEntries(Path.GetTempPath(), Path.GetFileName(folder) + "*"))
                if (Directory.Exists(entry)) Directory.Delete(entry, true); else File.Delete(entry);
        }

        List<string> Press(string handler = "OnPressClick")
        {
            return Ui.MessageBoxes(() => Ui.Click(form, handler));
        }

        // the images downloaded, once the window has filed them in the capture folder
        List<string> WaitForImages(int count, int ms = 10000)
        {
            Assert.True(Ui.PumpUntil(() => downloads.Count >= count && downloads.TrueForAll(image => image.FullPathName.StartsWith(folder)), ms),
                string.Format("{0} of {1} images", downloads.Count, count));
            return downloads.ConvertAll(image => image.FullPathName);
        }

        T Control<T>(string name)
        {
            return Ui.Get<T>(form, name);
        }

        [Fact]
        public void Press_takes_a_picture_that_is_named_filed_shown_and_logged()
        {
            Assert.Empty(Press());
            var images = WaitForImages(1);
            string session = folder + "\\ProjectName\\" + project.Capture.sessionSubfolderName + "\\";
            Assert.Equal(session + "IMG_000001.JPG", images[0]);
            Assert.True(File.Exists(images[0]));
            Assert.NotNull(camera.lastImage);
            Assert.Equal(Path.GetFileName(images[0]), Control<Label>("ElapsedLabel").Text);
            Assert.StartsWith("Tv 1/", Control<Label>("ApertureLabel").Text);
            Assert.StartsWith("Shots available ", Control<Label>("ExposureLabel").Text);
            Assert.Contains(images[0], Control<TextBox>("LogTextBox").Text);

            Assert.Empty(Press("OnPressAllClick"));
            images = WaitForImages(2);
            Assert.Equal(session + "IMG_000002.JPG", images[1]);

            // the Half/Full Press button: half way over it, a picture while it is held down
            Ui.Call(form, "OnShutterMouseEnter", form, EventArgs.Empty);
            Ui.Call(form, "OnShutterMouseDown", form, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            WaitForImages(3);
            Ui.Call(form, "OnShutterMouseUp", form, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Ui.Call(form, "OnShutterMouseLeave", form, EventArgs.Empty);
        }

        [Fact]
        public void Bulb_and_continuous_releases_last_as_long_as_set()
        {
            Control<RadioButton>("ScriptOnRadio").Checked = true;
            Control<NumericUpDown>("ScriptCountInput").Value = 1;
            Assert.Empty(Press());
            WaitForImages(1);
            Assert.InRange(camera.shutter.BulbDurationMillisecondsActual, 800u, 1500u);
            Assert.StartsWith("Bulb ", Control<ToolStripStatusLabel>("SpeedStatusLabel").Text);

            Set(camera.cameraModel.propertyAEMode, "Manual");
            Set(camera.cameraModel.propertyTv, "1/125");
            Set(camera.cameraModel.propertyDriveMode, "Continuous");
            Control<RadioButton>("ScriptRandomRadio").Checked = true;
            Control<NumericUpDown>("ScriptStepInput").Value = 1;
            Assert.Empty(Press());
            WaitForImages(3);
            Assert.False(camera.continuousRunning);
        }

        void Set(CameraSdk.PropertyBase property, string label)
        {
            property.NewStrValue = label;
            camera.shutterController.WriteProperty(camera, property);
            Assert.True(Ui.PumpUntil(() => property.StrValue == label && !property.NeedsWriting), property.Name + " = " + label);
        }

        [Fact]
        public void Bracketing_release_modes_are_Pro_and_run_their_sequence_behind_the_gate()
        {
            var single = Control<RadioButton>("ScriptOffRadio");
            Assert.Equal(new[] { "Release mode: HDR needs the Pro version" },
                Ui.MessageBoxes(() => Control<RadioButton>("ManualModeRadio").Checked = true));
            Assert.True(single.Checked);
            Assert.Equal(TalmeVio.CameraShutter.ShutterAction.SingleRelease, camera.shutter.Action);

            form.ProVersionEnabled = true;
            Set(camera.cameraModel.propertyAEMode, "Manual");
            Set(camera.cameraModel.propertyTv, "1/125");
            string tv = camera.cameraModel.propertyTv.StrValue;
            Control<RadioButton>("ManualModeRadio").Checked = true;
            Assert.Empty(Press());
            WaitForImages(project.ShutterSettings.hdrCount, 20000);
            Assert.True(Ui.PumpUntil(() => !camera.customShutterRunning));
            Assert.Equal(tv, camera.cameraModel.propertyTv.StrValue);
        }

        [Fact]
        public void AEB_takes_the_bracket_set_on_the_body_the_metered_picture_then_the_darker_and_the_brighter()
        {
            Environment.SetEnvironmentVariable("EDSDK_AEB", "1");
            try
            {
                // the body's setting is read again, as Refresh does
                Ui.Click(form, "OnRefreshSettingsClick");
                Assert.True(Ui.PumpUntil(() => camera.cameraModel.FindProperty(0x40B).IntValue == 1), "AE bracket");
                Control<RadioButton>("ScriptOnceRadio").Checked = true;
                Assert.Empty(Press());
                var luminance = WaitForImages(3).Select(path =>
                {
                    using (var image = new System.Drawing.Bitmap(path))
                    {
                        var meter = new TalmeVio.Histogram();
                        meter.ComputeHistogram(image);
                        return meter.MeanLuminance;
                    }
                }).ToList();
                Assert.True(luminance[1] < luminance[0] && luminance[0] < luminance[2], string.Join(", ", luminance));
            }
            finally
            {
                Environment.SetEnvironmentVariable("EDSDK_AEB", null);
            }
        }

        [Fact]
        public void Each_image_is_mirrored_and_signalled_to_the_monitor_program()
        {
            project.Capture.UseMirrorFolder = true;
            project.Capture.MirrorFolder = folder + "-mirror";
            MainForm.AppOptions.mainOpts.MonitorImageCapture = true;
            // the monitor program's window, waiting for "image captured" (Mono keeps the named event inside this process)
            var monitor = new App.Monitoring.MonitorForm(new string[0]);
            try
            {
                new Thread(() => Ui.Call(monitor, "backgroundWorker_DoWork", null, new System.ComponentModel.DoWorkEventArgs(null))) { IsBackground = true }.Start();
                var line = Ui.Get<Label>(monitor, "labelLastImage");
                // monitor windows opened before in this process wait on the same event: shoot until it is this one's turn
                for (int shots = 1; shots <= 30 && !line.Text.StartsWith("Last image captured: "); shots++)
                {
                    Assert.Empty(Press());
                    WaitForImages(shots);
                    Ui.PumpUntil(() => line.Text.StartsWith("Last image captured: "), 1000);
                }
                Assert.StartsWith("Last image captured: " + DateTime.Now.ToShortDateString(), line.Text);
                string image = WaitForImages(1)[0];
                string mirrored = project.Capture.MirrorFolder + image.Substring(folder.Length);
                Assert.True(File.Exists(mirrored), mirrored);
                Assert.Equal(new FileInfo(image).Length, new FileInfo(mirrored).Length);
            }
            finally
            {
                MainForm.AppOptions.mainOpts.MonitorImageCapture = false;
                monitor.Dispose();
            }
        }

        [Fact]
        public void Press_without_a_camera_says_so()
        {
            project.Setup.ConnectAutomatic = false;
            Ui.Click(form, "OnDisconnectClick");
            Assert.True(Ui.PumpUntil(() => Ui.Get<CameraEntry>(form, "ActiveCameraEntry") == null));
            Assert.False(Control<Button>("CloseButton").Enabled);
            Assert.Empty(Press());
            Assert.Equal("No cameras connected", Control<ToolStripStatusLabel>("CameraStatusLabel").Text);
        }

        [Fact]
        public void Initial_settings_are_saved_in_the_project_and_given_back_to_the_camera()
        {
            var tv = camera.cameraModel.propertyTv;
            Set(tv, "1/250");
            TordeVex.Project.Save(project, folder + "/initial.xml", true);
            Ui.Answer<dlgQuestion>(() => Ui.Click(form, "OnSaveSettingsClick"), dialog => MainFormTests.ClickButton(dialog, "Yes"));
            Assert.Contains(TordeVex.Project.Open(folder + "/initial.xml").Setup.savedSpec.Cast<TalmeVio.CameraCommand>(),
                command => command.value == "1/250");

            Set(tv, "1/30");
            Ui.Answer<dlgQuestion>(() => Ui.Click(form, "OnLoadSettingsClick"), dialog => MainFormTests.ClickButton(dialog, "Yes"));
            Assert.True(Ui.PumpUntil(() => tv.StrValue == "1/250"), tv.StrValue);
            Assert.Contains("1/250", Control<TextBox>("LogTextBox").Text);
        }

        [Fact]
        public void An_external_bulb_controller_is_chosen_with_its_warning()
        {
            MainForm.AppOptions.dollyOpts.EnableMX2BulbControl = true;
            MainForm.AppOptions.mainOpts.DontShowMX2BulbWarning = false;
            try
            {
                var ext = Control<CheckBox>("ReportAutoCheck");
                Ui.Answer<dlgQuestion>(() => ext.Checked = true, dialog => MainFormTests.ClickButton(dialog, "Yes"));
                Assert.Equal(GBOptions.MasterOptions.BulbControllers.MX, project.MasterSettings.BulbController);
                Assert.True(camera.shutter.UseMX2BulbControl);
                ext.Checked = false;
                Assert.Equal(GBOptions.MasterOptions.BulbControllers.Internal, project.MasterSettings.BulbController);
                Assert.False(camera.shutter.UseMX2BulbControl);
            }
            finally
            {
                MainForm.AppOptions.dollyOpts.EnableMX2BulbControl = false;
            }
        }

        [Fact]
        public void The_Control_tab_shows_the_cameras_settings_and_sets_the_one_picked()
        {
            var tv = camera.cameraModel.propertyTv;
            Set(tv, "1/125");
            var tvControl = (PropertyControl)tv.HostControl;
            Assert.Contains(tvControl, Control<FlowLayoutPanel>("StatusFlowPanel").Controls.Cast<Control>());
            var box = tvControl.Controls.OfType<ComboBox>().Single();
            Assert.True(Ui.PumpUntil(() => (string)box.SelectedItem == "1/125"));
            Assert.Contains("30\"", box.Items.Cast<string>());

            box.SelectedItem = "1/30";
            camera.ReloadProperty(tv.ID);
            Assert.True(Ui.PumpUntil(() => tv.StrValue == "1/30" && !tv.NeedsReading), tv.StrValue);

            Set(tv, "1/60");
            Assert.True(Ui.PumpUntil(() => (string)box.SelectedItem == "1/60"));
            Assert.False(((PropertyControl)camera.cameraModel.propertyAvailableShots.HostControl).Controls.OfType<ComboBox>().Single().Enabled);

            // a lens without electronic aperture: its f-stop for the camera
            Control<CheckBox>("CleanupAutoCheck").Checked = true;
            Control<NumericUpDown>("CleanupLimitInput").Value = 8;
            Assert.True(project.UsingManualLens);
            Assert.Equal(8, camera.cameraModel.modelProfile.DefaultLensTwistFStop);
        }
    }
}
