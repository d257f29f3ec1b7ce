using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Capture;
using App.Events.Commands;
using Xunit;

namespace Timelapse.Tests
{
    // The timelapse program from its start: the main window as Main creates it, against the camera stand-in.
    public class MainFormTests
    {
        internal static MainForm Start()
        {
            // each test run starts from the default options: the file the program keeps them in goes
            string options = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\GBTimelapseEOS\GBTimelapseEOS_Options.xml";
            if (MainForm.AppOptions == null && File.Exists(options))
                File.Delete(options);
            var form = new MainForm();
            form.Show();
            Assert.True(Ui.PumpUntil(() => Ui.Get<CameraEntry>(form, "ActiveCameraEntry") != null, 15000), "no camera connected");
            return form;
        }

        // closes the window without saving the project
        internal static void Quit(MainForm form)
        {
            var project = Ui.Get<TordeVex.Project>(form, "CurrentProject");
            if (project != null)
                project.changed = false;
            Ui.MessageBoxes(() => form.Close());
            Ui.PumpUntil(() => form.IsDisposed, 5000);
        }

        internal static CameraSession Camera(MainForm form)
        {
            return Ui.Get<CameraEntry>(form, "ActiveCameraEntry").Camera;
        }

        internal static void ClickButton(Form dialog, string text)
        {
            foreach (var button in Descendants(dialog).OfType<Button>())
                if (button.Text == text)
                {
                    button.PerformClick();
                    return;
                }
            throw new InvalidOperationException("no button " + text);
        }

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (var grandchild in Descendants(child))
                    yield return grandchild;
            }
        }

        [Fact]
        public void The_program_starts_connects_the_stand_in_camera_and_quits()
        {
            var form = Start();
            var camera = Camera(form);
            try
            {
                Assert.Equal("GBTimelapseEOS - Untitled.xml", form.Text);
                Assert.Equal("Canon EOS 5D Mark III SN083021002345", Ui.Get<ToolStripStatusLabel>(form, "RemainingStatusLabel").Text);
                Assert.Equal(new object[] { "Canon EOS 5D Mark III SN083021002345" }, Ui.Get<ComboBox>(form, "CameraStatusList").Items.Cast<object>());
                Assert.True(Ui.Get<Button>(form, "CloseButton").Enabled);
                Assert.False(form.ProVersionEnabled);
                Assert.Equal(new[] { "Product License: This copy has no product licence: the Pro features are off" },
                    Ui.MessageBoxes(() => Ui.Click(form, "OnProductLicenseClick")));
                Assert.Contains("Standard version", Ui.MessageBoxes(() => Ui.Click(form, "OnAboutClick"))[0]);
                Ui.Click(form, "OnClockTick");
                Assert.Equal(DateTime.Now.ToLongTimeString(), Ui.Get<ToolStripStatusLabel>(form, "StatusLabel").Text);

                // a changed project asks to be saved; Cancel keeps the window open and the camera connected
                Ui.Get<TordeVex.Project>(form, "CurrentProject").changed = true;
                var prompts = Ui.MessageBoxes(() => form.Close());
                Assert.Equal(new[] { "GBTimelapseEOS: Do you want to save the changes to the project ?" }, prompts);
                Assert.False(form.IsDisposed);
                Assert.True(camera.IsConnected());
                Assert.NotNull(Ui.Get<App.Events.Items.CameraController>(form, "SessionControl").ConnectCallback);
                Ui.Get<TordeVex.Project>(form, "CurrentProject").changed = false;

                // Ctrl+Q quits, once the options let hotkeys work
                MainForm.AppOptions.mainOpts.CheckForHotkeys = false;
                Ui.Call(form, "OnFormKeyDown", form, new KeyEventArgs(Keys.Control | Keys.Q));
                Assert.False(form.IsDisposed);
                MainForm.AppOptions.mainOpts.CheckForHotkeys = true;
                Ui.MessageBoxes(() => Ui.Call(form, "OnFormKeyDown", form, new KeyEventArgs(Keys.Control | Keys.Q)));
                Assert.True(Ui.PumpUntil(() => form.IsDisposed));
            }
            finally
            {
                MainForm.AppOptions.mainOpts.CheckForHotkeys = false;
                Quit(form);
            }
            Assert.True(form.IsDisposed);
            Assert.False(camera.IsConnected());
        }

        [Fact]
        public void Started_with_the_most_recent_project_it_shoots_a_manual_timelapse_and_applies_master_slave_settings()
        {
            string path = Path.Combine(Path.GetTempPath(), "recent-" + Guid.NewGuid().ToString("N") + ".xml");
            var first = Start();
            TordeVex.Project.Save(Ui.Get<TordeVex.Project>(first, "CurrentProject"), path, false);
            MainForm.AppOptions.mainOpts.AddRecentProject(path);
            Quit(first);
            var form = Start();
            try
            {
                // "Load most recent project" is on by default; the label shows the mode applied, as with a new project
                Assert.Equal("GBTimelapseEOS - " + Path.GetFileName(path), form.Text);
                Assert.Equal("Master", Ui.Get<Label>(form, "HistoryLabel").Text);
                var project = Ui.Get<TordeVex.Project>(form, "CurrentProject");
                Ui.Get<NumericUpDown>(form, "IntervalInput").Value = 1;
                Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnTimelapseStart")));
                Assert.True(Ui.PumpUntil(() => project.Program.CompletedStepCount >= 2, 10000));
                Ui.Click(form, "OnTimelapseStop");
                Ui.Answer<TordeVex.MasterSettingsDialog>(() => Ui.Click(form, "OnMasterSettingsClick"), dialog => ClickButton(dialog, "OK"));
                Assert.False(form.IsDisposed);
                Assert.Equal("Master", Ui.Get<Label>(form, "HistoryLabel").Text);
            }
            finally
            {
                MainForm.AppOptions.mainOpts.recentProjects.Clear();
                Quit(form);
                File.Delete(path);
            }
        }

        [Fact]
        public void Disengage_engage_refresh_and_disconnect_the_active_camera()
        {
            var form = Start();
            try
            {
                var list = Ui.Get<ComboBox>(form, "CameraStatusList");
                Ui.Click(form, "OnDisengageClick");
                Assert.False(Camera(form).IsEngaged());
                Assert.Equal("Canon EOS 5D Mark III SN083021002345 [Disengaged]", list.Items[0]);
                Assert.False(Ui.Get<Button>(form, "CloseButton").Enabled);
                Ui.Click(form, "OnEngageClick");
                Assert.True(Camera(form).IsEngaged());
                Assert.True(Ui.Get<Button>(form, "CloseButton").Enabled);

                var tv = Camera(form).cameraModel.propertyTv;
                uint value = tv.IntValue;
                tv.IntValue = 0;
                Ui.Click(form, "OnRefreshSettingsClick");
                Assert.True(Ui.PumpUntil(() => tv.IntValue == value), "settings read again");

                // disconnected, the camera is found by the scan that follows and connected again, as the project asks
                var first = Camera(form);
                Ui.Click(form, "OnDisconnectClick");
                Assert.True(Ui.PumpUntil(() => Ui.Get<CameraEntry>(form, "ActiveCameraEntry") != null && Camera(form) != first, 15000));
                Assert.False(first.IsConnected());
                Assert.True(Camera(form).IsConnected());
                Assert.Single(list.Items);
            }
            finally
            {
                Quit(form);
            }
        }

        [Fact]
        public void Exit_after_a_reconnect_leaves_no_camera_thread_running()
        {
            var form = Start();
            var first = Camera(form);
            Ui.Click(form, "OnDisconnectClick");
            Assert.True(Ui.PumpUntil(() => Ui.Get<CameraEntry>(form, "ActiveCameraEntry") != null && Camera(form) != first, 15000));
            var controllers = new[] { Ui.Get<App.Events.Items.CameraController>(form, "SessionControl"), first.shutterController, Camera(form).shutterController };
            Ui.MessageBoxes(() => Ui.Click(form, "OnExitClick"));
            Assert.True(form.IsDisposed);
            // the process ends once no foreground thread is left: each queue's thread has ended
            foreach (var controller in controllers)
                Assert.All(Ui.Get<System.Threading.Thread[]>(controller.Queue, "workers"), worker => Assert.False(worker.IsAlive));
        }

        [Fact]
        public void Loading_a_project_disconnects_the_camera_once_and_connects_it_once()
        {
            var form = Start();
            string path = Path.Combine(Path.GetTempPath(), "load-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                TordeVex.Project.Save(Ui.Get<TordeVex.Project>(form, "CurrentProject"), path, false);
                var first = Camera(form);
                Ui.AnswerFile(Ui.Get<OpenFileDialog>(form, "OpenProjectDialog"), path, () => Ui.Click(form, "OnLoadProjectClick"));
                Assert.True(Ui.PumpUntil(() => Ui.Get<CameraEntry>(form, "ActiveCameraEntry") != null && Camera(form) != first, 15000));
                Ui.PumpUntil(() => false, 1000);
                string log = Ui.Get<TextBox>(form, "LogTextBox").Text;
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(log, "Begin disconnecting"));
                Assert.DoesNotContain("Can't disconnect", log);
                Assert.Single(Ui.Get<System.Collections.ArrayList>(form, "CameraEntries"));
            }
            finally
            {
                MainForm.AppOptions.mainOpts.recentProjects.Clear();
                Quit(form);
                File.Delete(path);
            }
        }

        [Fact]
        public void The_camera_group_dialog_reconnects_through_the_chosen_sdk_and_keeps_the_project()
        {
            var form = Start();
            int group = MainForm.AppOptions.mainOpts.ApiGroup;
            string path = Path.Combine(Path.GetTempPath(), "group-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                Ui.AnswerFile(Ui.Get<SaveFileDialog>(form, "SaveProjectDialog"), path, () => Ui.Click(form, "OnSaveProjectAsClick"));
                var first = Camera(form);
                Ui.Answer<ApiGroupSelection>(() => Ui.Click(form, "OnCameraGroupClick"), dialog =>
                {
                    dialog.ApiGroup = 3;
                    ClickButton(dialog, "OK");
                });
                Assert.Equal(3, MainForm.AppOptions.mainOpts.ApiGroup);
                Assert.True(Ui.PumpUntil(() => Ui.Get<CameraEntry>(form, "ActiveCameraEntry") != null && Camera(form) != first, 15000));
                Assert.IsType<App.Events.Items.CameraSdk2>(Ui.Get<App.Events.Core.PropertyContext>(form, "CameraHostSlot"));
                Assert.True(Camera(form).IsConnected());
                Assert.Equal(path, Ui.Get<TordeVex.Project>(form, "CurrentProject").PathName);
            }
            finally
            {
                MainForm.AppOptions.mainOpts.ApiGroup = group;
                MainForm.AppOptions.mainOpts.recentProjects.Clear();
                Quit(form);
                File.Delete(path);
            }
        }

        [Fact]
        public void The_camera_profile_dialog_edits_the_connected_cameras_profile()
        {
            var form = Start();
            try
            {
                Ui.Answer<App.PanTiltUi.CameraProfileDialog>(() => Ui.Click(form, "OnCameraProfileClick"), dialog =>
                {
                    Ui.Get<TextBox>(dialog, "textBoxDescription").Text = "Rooftop body";
                    ClickButton(dialog, "OK");
                });
                Assert.Equal("Rooftop body", Camera(form).cameraModel.modelProfile.description);
                Assert.Contains("Rooftop body", File.ReadAllText(Camera(form).cameraModel.cameraSpecificProfilePathName));
            }
            finally
            {
                Quit(form);
            }
        }

        [Fact]
        public void The_camera_profile_dialog_shows_the_cameras_model_text_settings_and_stats_and_writes_an_edited_one()
        {
            var form = Start();
            try
            {
                string shown = null;
                Ui.Answer<App.PanTiltUi.CameraProfileDialog>(() => Ui.Click(form, "OnCameraProfileClick"), dialog =>
                {
                    var artist = Ui.Get<App.Capture.UCPropertyString>(dialog, "ucPropertyStringArtist");
                    shown = Ui.Get<Label>(dialog, "labelModelName").Text + "|" + artist.LabelName + "|"
                        + Ui.Get<App.Capture.UCPropertyString>(dialog, "ucPropertyStringFirmwareVersion").TextValue + "|" + Ui.Get<Label>(dialog, "labelStats").Text;
                    artist.TextValue = "Jane Doe";
                    ClickButton(dialog, "OK");
                });
                Assert.StartsWith(Camera(form).cameraModel.ModelName + "|Artist|1.3.5|Stats summary", shown);
                Assert.True(Ui.PumpUntil(() => Camera(form).cameraModel.FindProperty(0x418).StrValue == "Jane Doe"), "artist written");
            }
            finally
            {
                Quit(form);
            }
        }
    }
}
