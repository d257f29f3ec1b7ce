using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Capture;
using AutoRamp;
using GBOptions;
using TalmeVio;
using TordeVex;
using ValreNix;
using Xunit;

namespace Timelapse.Tests
{
    // The motion devices from the program's start, against the stand-ins in stubs/serial: the pan/tilt head is a
    // program on a pseudo-terminal, which the test host's SerialPort opens through the preloaded modem-control
    // stand-in (the run settings of Timelapse.Tests.csproj).
    public class MotionTests : IDisposable
    {
        readonly MainForm form = MainFormTests.Start();
        readonly PanTiltOptions head = MainForm.AppOptions.panTiltOpts;
        // the port option keeps letters and digits only: the stand-in makes a link of that name in the current folder
        readonly string port = "PANTILT" + Process.GetCurrentProcess().Id;
        readonly Process device;
        readonly string terminal;

        public MotionTests()
        {
            string program = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "pantilt");
            device = Process.Start(new ProcessStartInfo(program, port) { UseShellExecute = false, RedirectStandardOutput = true });
            terminal = device.StandardOutput.ReadLine();
            Assert.StartsWith("/dev/", terminal);
            head.EnablePanTiltControl = true;
            head.ComPort = port;
        }

        public void Dispose()
        {
            // as a user before closing: stop the program or timelapse and leave slave mode, else the window stays open
            // ("Please end timelapse before quitting") with the camera and its slave mode into the next test
            Ui.Click(form, "OnProgramEndClick");
            Ui.Click(form, "OnTimelapseStop");
            Ui.Call(form, "ApplyMasterSettings", new MasterSettings());
            // the camera stand-in keeps its settings for the tests after this one: a bulb leaves it in Bulb
            var camera = MainFormTests.Camera(form);
            camera.cameraModel.propertyAEMode.NewStrValue = "Manual";
            camera.shutterController.WriteProperty(camera, camera.cameraModel.propertyAEMode);
            Ui.PumpUntil(() => camera.cameraModel.propertyAEMode.StrValue == "Manual" && !camera.cameraModel.propertyAEMode.NeedsWriting);
            head.Disconnect();
            head.ComPort = "";
            head.EnablePanTiltControl = head.DoAvControl = false;
            MainForm.AppOptions.dollyOpts.CloseSerialPort();
            MainForm.AppOptions.featureOpts.ShowPanTiltControls = MainForm.AppOptions.featureOpts.ShowDollyControls = false;
            MainForm.AppOptions.featureOpts.ShowMasterSlave = MainForm.AppOptions.phidgetOpts.Enabled = false;
            device.Kill();
            device.WaitForExit();
            File.Delete(port);
            MainFormTests.Quit(form);
        }

        // the head's actual position, in degrees, within a motor step
        bool At(double pan, double tilt) => Ui.PumpUntil(() =>
            Math.Abs(head.PositionCurrentActual.Pan - pan) < 0.06 && Math.Abs(head.PositionCurrentActual.Tilt - tilt) < 0.06, 5000);

        // a TB3 head that can be a master, on a port of its own, which the options name
        Process StartTB3()
        {
            string program = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "pantilt");
            var tb3 = Process.Start(new ProcessStartInfo(program, port + "TB3 \"GBT/TB3 VER 1.08d MASTER\"") { UseShellExecute = false, RedirectStandardOutput = true });
            tb3.StandardOutput.ReadLine();
            head.ComPort = port + "TB3";
            return tb3;
        }

        ToolStripItem Tool(string text) => Ui.Get<ToolStripMenuItem>(form, "EditMenu").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text);

        [Fact]
        public void The_pan_tilt_head_opens_on_its_port_and_answers_its_limits_and_positions()
        {
            Assert.Null(head.Connect());
            Assert.True(Ui.PumpUntil(() => head.IsSupported && head.HasValidLimits(), 10000));
            Assert.True(head.IsDeviceReady());
            Assert.Equal(3090 * 185.1428 / 3600, head.Maximum.Pan, 3);
            Assert.Equal(-907 * 185.1428 / 3600, head.Minimum.Tilt, 3);
            head.MoveToPosition(new Position(12, -8));
            Assert.True(At(12, -8));
            head.OffsetPan(-2);
            Assert.True(At(10, -8));
            head.SetPanTiltPosition(new Position(12, -8));
            Assert.True(At(12, -8));
            // Tools ▸ Pan/Tilt Settings: the pan speed set there goes to the head, which answers it when asked again
            Ui.Answer<App.PanTiltUi.PanTiltOptionsDialog>(() => Tool("Pan/Tilt Settings").PerformClick(),
                d => { Ui.Get<NumericUpDown>(d, "numericUpDownPanSpeed").Value = 20; d.Close(); });
            head.CurrentSetup.Speed.Pan = 0;
            head.SendInitialization();
            Assert.True(Ui.PumpUntil(() => Math.Abs(head.CurrentSetup.Speed.Pan - 20) < 0.06), head.CurrentSetup.Speed.Pan.ToString());
            // its Reset to defaults sends the options' default speed, which the head answers
            Ui.Answer<App.PanTiltUi.PanTiltOptionsDialog>(() => Tool("Pan/Tilt Settings").PerformClick(), d => MainFormTests.ClickButton(d, "Reset to defaults"));
            Assert.True(Ui.PumpUntil(() => Math.Abs(head.CurrentSetup.Speed.Pan - 5) < 0.06), head.CurrentSetup.Speed.Pan.ToString());
            head.CloseDevice();
            Assert.False(head.IsConnected());
        }

        [Fact]
        public void Tools_Cine_Lens_keeps_each_field_edited_in_the_lens_shown()
        {
            CineLens lens = null;
            decimal teeth = 0;
            Ui.Answer<App.PanTiltUi.CineLensDialog>(() => Tool("Cine Lens").PerformClick(), d =>
            {
                Ui.Get<NumericUpDown>(d, "numericUpDownGearTeeth").Value = 20;
                Ui.Get<NumericUpDown>(d, "numericUpDownMinFStop").Value = 4;
                teeth = Ui.Get<NumericUpDown>(d, "numericUpDownGearTeeth").Value;
                lens = (CineLens)Ui.Get<ComboBox>(d, "comboBoxKnownLenses").SelectedItem;
                d.Close();
            });
            Assert.Equal(20, teeth);
            Assert.Same(lens, head.CurrentSetup.CineLens);
            Assert.Equal(new[] { 20, 4.0 }, new[] { lens.GearTeeth, lens.MinFStop });
            lens.GearTeeth = 13;
            lens.MinFStop = 2.8;

            // New twice: the second new lens is the one shown and set up
            CineLens first = head.CurrentSetup.CineLens;
            Ui.Answer<App.PanTiltUi.CineLensDialog>(() => Tool("Cine Lens").PerformClick(), d =>
            {
                MainFormTests.ClickButton(d, "New");
                MainFormTests.ClickButton(d, "New");
                lens = (CineLens)Ui.Get<ComboBox>(d, "comboBoxKnownLenses").SelectedItem;
                d.Close();
            });
            Assert.Same(head.knownLenses[head.knownLenses.Count - 1], lens);
            Assert.Same(lens, head.CurrentSetup.CineLens);
            head.knownLenses.RemoveRange(head.knownLenses.Count - 2, 2);
            head.CurrentSetup.CineLens = first;
        }

        [Fact]
        public void The_pan_tilt_tab_opens_calibrates_sets_start_and_end_previews_and_steps_the_head_per_shot()
        {
            var panel = Ui.Get<PanTiltSettingsPanel>(form, "LicenseCheck");
            var settings = Ui.Get<Project>(form, "CurrentProject").PanTiltSettings;
            // a project with Pan/Tilt on shows the tab
            settings.Active = true;
            form.InvokeControlUpdate("");
            settings.Active = false;
            Assert.Contains(Ui.Get<TabPage>(form, "HistoryTab"), Ui.Get<TabControl>(form, "MainTabs").TabPages.Cast<TabPage>());
            Assert.Contains(panel, Ui.Get<TabPage>(form, "HistoryTab").Controls.Cast<Control>());
            var status = Ui.Get<Label>(panel, "labelPanTiltStatus");
            Assert.Equal("Not Open!", status.Text);

            Ui.Click(panel, "buttonOpen_Click");
            // ready once the head has answered its version and limits (limits of an earlier connection stay until then)
            Assert.True(Ui.PumpUntil(() => status.Text == "", 10000), status.Text);
            head.MoveToPosition(new Position(5, 5));
            Assert.True(At(5, 5));
            // Calibrate, answered OK, brings both axes back to 0
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = DialogResult.OK);
            timer.Start();
            Ui.Click(panel, "buttonCalibrate_Click");
            timer.Dispose();
            Assert.True(At(0, 0));

            // start and end positions, 4 steps between them without easing, go to start and preview the move
            Ui.Get<NumericUpDown>(panel, "numericUpDownStartPan").Value = -20;
            Ui.Get<NumericUpDown>(panel, "numericUpDownEndPan").Value = 20;
            Ui.Get<NumericUpDown>(panel, "numericUpDownEndTilt").Value = 10;
            Ui.Get<NumericUpDown>(panel, "numericUpDownStepCount").Value = 4;
            Ui.Get<CheckBox>(panel, "checkBoxEaseInOut").Checked = false;
            Assert.Equal(20, settings.EndPosition.Pan);
            Ui.Click(panel, "buttonGoToStart_Click");
            Assert.True(At(-20, 0));
            Ui.Click(panel, "buttonPreview_Click");
            Assert.True(settings.Previewing);
            Assert.True(Ui.PumpUntil(() => !settings.Previewing, 5000));
            Assert.True(At(20, 10));
            Ui.Click(panel, "buttonHome_Click");
            Assert.True(At(0, 0));
            // the iris: f/min turns the aux axis to the cine lens's smallest f-stop
            head.DoAvControl = true;
            Ui.Click(panel, "buttonfmin_Click");
            Assert.True(Ui.PumpUntil(() => Math.Abs(head.DegreesToFStop(head.PositionCurrentActual.Aux) - head.CurrentSetup.CineLens.MinFStop) < 0.1, 5000),
                head.PositionCurrentActual.Aux.ToString());
            head.DoAvControl = false;

            // Pan/Tilt on: the timelapse moves the head a step per shot from the start to the end
            Ui.Click(panel, "buttonGoToStart_Click");
            Assert.True(At(-20, 0));
            Ui.Get<CheckBox>(form, "HistoryEnabledCheck").Checked = true;
            Assert.True(settings.Active);
            Ui.Get<NumericUpDown>(form, "IntervalInput").Value = 1;
            Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnTimelapseStart")));
            Assert.True(At(-10, 2.5));
            Assert.True(At(0, 5));
            Ui.Click(form, "OnTimelapseStop");
            Assert.Equal(2, settings.StepNext);
        }

        [Fact]
        public void The_dolly_tab_steps_the_dolly_on_its_port_per_shot_up_to_its_limit_and_resets_its_count()
        {
            // the MX2 dolly's port is the stand-in's pseudo-terminal: a pulse on its DTR line is a step
            var dolly = MainForm.AppOptions.dollyOpts;
            dolly.ComPort = terminal;
            var panel = Ui.Get<MX2DollySettingsPanel>(form, "DollyPanel");
            var settings = Ui.Get<Project>(form, "CurrentProject").Mx2DollySettings;
            Ui.Get<CheckBox>(form, "MonitorEnabledCheck").Checked = true;
            Assert.True(settings.Active);
            form.InvokeControlUpdate("");
            var tab = Ui.Get<TabPage>(form, "MonitorTab");
            Assert.Contains(tab, Ui.Get<TabControl>(form, "MainTabs").TabPages.Cast<TabPage>());
            Assert.Contains(panel, tab.Controls.Cast<Control>());

            Ui.Click(panel, "buttonStepDolly_Click");
            Assert.True(dolly.PortIsOpen());
            Assert.Equal(1, dolly.StepCount);
            Ui.Get<NumericUpDown>(panel, "numericUpDownStepCountLimit").Value = 3;
            Assert.Equal(3, settings.StepCountLimit);

            // a step per shot until the limit
            Ui.Get<NumericUpDown>(form, "IntervalInput").Value = 1;
            Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnTimelapseStart")));
            Assert.True(Ui.PumpUntil(() => dolly.StepCount == 3, 8000));
            Ui.PumpUntil(() => false, 2500);
            Ui.Click(form, "OnTimelapseStop");
            Assert.Equal(3, dolly.StepCount);
            Assert.Equal("Step count: 3", Ui.Get<Label>(panel, "labelStepCount").Text);

            Ui.Click(panel, "buttonResetCount_Click");
            Assert.Equal(0, dolly.StepCount);
            Assert.Equal("Step count: 0", Ui.Get<Label>(panel, "labelStepCount").Text);
        }

        [Fact]
        public void Without_a_dolly_on_its_port_Step_and_a_dolly_timelapse_say_the_ports_error_and_go_on()
        {
            var dolly = MainForm.AppOptions.dollyOpts;
            dolly.ComPort = "COM1";
            int steps = dolly.StepCount;
            var boxes = Ui.MessageBoxes(() => Ui.Click(Ui.Get<MX2DollySettingsPanel>(form, "DollyPanel"), "buttonStepDolly_Click"));
            Assert.Single(boxes);
            Assert.StartsWith("MX2 Dolly: MX2 dolly port COM1: ", boxes[0]);

            // with dolly stepping on, each step of the timelapse logs it
            Ui.Get<CheckBox>(form, "MonitorEnabledCheck").Checked = true;
            Ui.Get<NumericUpDown>(form, "IntervalInput").Value = 1;
            Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnTimelapseStart")));
            var program = Ui.Get<Project>(form, "CurrentProject").Program;
            Assert.True(Ui.PumpUntil(() => program.CompletedStepCount == 2, 8000));
            Ui.Click(form, "OnTimelapseStop");
            Assert.Contains(boxes[0].Substring(11), Ui.Get<TextBox>(form, "LogTextBox").Text);
            Assert.Equal(steps, dolly.StepCount);
        }

        [Fact]
        public void As_a_slave_to_an_MX3_Begin_says_once_that_its_protocol_is_missing_and_the_program_goes_on()
        {
            var dolly = MainForm.AppOptions.dollyOpts;
            dolly.ComPort = terminal;
            Ui.Click(Ui.Get<MX2DollySettingsPanel>(form, "DollyPanel"), "buttonStepDolly_Click");
            Assert.True(dolly.PortIsOpen());
            var program = Ui.Get<Project>(form, "CurrentProject").Program;
            program.StartCondition = ProgramSettings.RunWhen.Immediately;
            MainForm.AppOptions.featureOpts.ShowMasterSlave = true;
            Ui.Call(form, "ApplyMasterSettings", new MasterSettings { MasterSlaveMode = MasterOptions.MasterSlaveModes.Slave_MX3 });
            var boxes = Ui.MessageBoxes(() =>
            {
                Ui.Click(form, "OnProgramBeginClick");
                Assert.True(Ui.PumpUntil(() => program.CurrentState == ProgramSettings.State.Running, 5000), "running");
                Ui.Click(form, "OnProgramEndClick");
                Assert.Equal(ProgramSettings.State.Idle, program.CurrentState);
            });
            Assert.Equal(new[] { "Slave/MX3: Not implemented: the MX3 dolly's protocol is not in the source tree" }, boxes);
            Assert.Equal(0, program.CompletedStepCount);
        }

        [Fact]
        public void As_a_slave_to_the_Phidget_a_closed_input_shoots_and_pulses_the_boards_moco_output()
        {
            var program = Ui.Get<Project>(form, "CurrentProject").Program;
            program.StartCondition = ProgramSettings.RunWhen.Immediately;
            MainForm.AppOptions.featureOpts.ShowMasterSlave = MainForm.AppOptions.phidgetOpts.Enabled = true;
            Ui.Call(form, "ApplyMasterSettings", new MasterSettings { MasterSlaveMode = MasterOptions.MasterSlaveModes.Slave_Phidget, Master_PhidgetMoco = true });
            Ui.Get<NumericUpDown>(form, "IntervalInput").Value = 1;
            Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnProgramBeginClick")));
            Assert.True(MainForm.AppOptions.phidgetOpts.IsOpen);
            Assert.True(Ui.PumpUntil(() => program.CurrentState == ProgramSettings.State.Running, 5000), "running");
            // no shot of its own interval, only its master's
            Assert.False(Ui.PumpUntil(() => program.CompletedStepCount > 0, 2500), "a shot of its own");
            var board = Phidgets.InterfaceKit.Attached;
            System.Threading.ThreadPool.QueueUserWorkItem(s => board.SetInput(2, true));
            Assert.True(Ui.PumpUntil(() => program.CompletedStepCount == 1, 5000));
            Assert.Equal(new[] { "0=on", "0=off" }, board.OutputChanges);
            Ui.Click(form, "OnProgramEndClick");
            Assert.False(Ui.PumpUntil(() => program.CompletedStepCount > 1, 2500), "a shot after End");
        }

        [Fact]
        public void A_master_with_Phidget_capture_pulses_the_boards_outputs_at_each_step()
        {
            MainForm.AppOptions.phidgetOpts.Enabled = true;
            Ui.Call(form, "ApplyMasterSettings", new MasterSettings { Master_PhidgetCapture = true });
            Ui.Get<NumericUpDown>(form, "IntervalInput").Value = 1;
            Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnTimelapseStart")));
            Assert.True(Ui.PumpUntil(() => Phidgets.InterfaceKit.Attached != null && Phidgets.InterfaceKit.Attached.OutputChanges.Count == 4, 8000));
            Ui.Click(form, "OnTimelapseStop");
            Assert.Equal(new[] { "0=on", "0=off", "0=on", "0=off" }, Phidgets.InterfaceKit.Attached.OutputChanges);
            Assert.Equal(2, Ui.Get<Project>(form, "CurrentProject").Program.CompletedStepCount);
        }

        [Fact]
        public void As_a_slave_in_the_message_mode_each_capture_signal_of_its_master_shoots()
        {
            // Mono keeps named events inside one process: the test, in the slave's process, signals as its master
            var program = Ui.Get<Project>(form, "CurrentProject").Program;
            MainForm.AppOptions.featureOpts.ShowMasterSlave = true;
            Ui.Call(form, "ApplyMasterSettings", new MasterSettings { MasterSlaveMode = MasterOptions.MasterSlaveModes.Slave_Message });
            Assert.Equal(ProgramSettings.State.Running, program.CurrentState);
            using (var capture = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset, "GBTCaptureImage1"))
                for (int shot = 1; shot <= 2; shot++)
                {
                    capture.Set();
                    Assert.True(Ui.PumpUntil(() => program.CompletedStepCount == shot, 5000));
                }
            // leaving the mode ends its workers, which the test's end waits for (they are operations of its context)
            Ui.Call(form, "ApplyMasterSettings", new MasterSettings());
            Assert.True(Ui.PumpUntil(() => !Ui.Get<BackgroundWorker>(form, "HistoryWorker").IsBusy && !Ui.Get<BackgroundWorker>(form, "CleanupWorker").IsBusy));
        }

        [Fact]
        public void As_a_slave_to_the_TB3_its_program_gets_the_shots_and_each_wait_of_it_shoots_and_resumes_it()
        {
            var tb3 = StartTB3();
            try
            {
                var project = Ui.Get<Project>(form, "CurrentProject");
                project.Program.StartCondition = ProgramSettings.RunWhen.Immediately;
                project.Program.EndCondition = ProgramSettings.EndWhen.AtStep;
                project.Program.EndStepCount = 3;
                Ui.Get<NumericUpDown>(form, "IntervalInput").Value = 1;
                // the head open before the program becomes its slave, as on the Pan/Tilt tab
                Assert.Null(head.Connect());
                Assert.True(Ui.PumpUntil(() => head.IsEmotimo && head.HasValidLimits(), 10000), "open");
                MainForm.AppOptions.featureOpts.ShowMasterSlave = true;
                Ui.Call(form, "ApplyMasterSettings", new MasterSettings { MasterSlaveMode = MasterOptions.MasterSlaveModes.Slave_TB3 });
                Assert.True(Ui.PumpUntil(() => head.TB3_IsMaster, 10000), "master");
                Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnProgramBeginClick")));
                Assert.True(Ui.PumpUntil(() => head.TB3MasterSettings.TB3_MovingShots == 3, 10000), "shots");

                // the TB3's start button
                head.SendRawCommand("o1 o ");
                Assert.True(Ui.PumpUntil(() => project.Program.CompletedStepCount == 3 && head.TB3MasterSettings.TB3_ShotsFired == 3, 15000),
                    project.Program.CompletedStepCount + " " + head.TB3MasterSettings.TB3_ShotsFired + " " + head.TB3_Running);
                Assert.True(Ui.PumpUntil(() => !head.TB3_Running && !head.TB3_IsWaiting, 5000), "stopped");
                Ui.Click(form, "OnProgramEndClick");
                Assert.Equal(ProgramSettings.State.Idle, project.Program.CurrentState);
                Assert.False(Ui.PumpUntil(() => project.Program.CompletedStepCount > 3, 2500), "a shot after End");
            }
            finally
            {
                tb3.Kill();
                File.Delete(port + "TB3");
            }
        }

        [Fact]
        public void The_TB3_gets_its_aux_limits_and_three_point_move_as_sent()
        {
            var tb3 = StartTB3();
            var culture = CultureInfo.CurrentCulture;
            try
            {
                bool opened = false;
                head.OnPortOpened += () => opened = true;
                head.EnableAvControl = true;
                Assert.Null(head.Connect());
                Assert.True(Ui.PumpUntil(() => head.IsEmotimo && opened, 10000), "open");
                // with the aux axis, its setup sets the axis's limits again: 0 at the bottom
                head.SetZLimits(1, -1);
                Assert.True(Ui.PumpUntil(() => head.Minimum.Aux < 0), "limits");
                head.ApplyDefaultSetup();
                Assert.True(Ui.PumpUntil(() => head.Minimum.Aux == 0), head.Minimum.Aux.ToString());
                // a three-point move, on a system with a decimal comma: the head reads and answers its points as numbers
                CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
                var move = new TB3MasterSettings { TB3_3PointMove = true };
                move.Axis[0].Motor_pt[1] = 10;
                head.SendMasterSettings(move);
                Assert.True(Ui.PumpUntil(() => head.TB3MasterSettings.TB3_3PointMove && !head.TB3MasterSettings.TB3_ReverseOrder
                    && Math.Abs(head.TB3MasterSettings.Axis[0].Motor_pt[1] - 10) < 0.01), head.TB3MasterSettings.Axis[0].Motor_pt[1].ToString());
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
                CultureInfo.DefaultThreadCurrentCulture = null;
                head.EnableAvControl = false;
                tb3.Kill();
                File.Delete(port + "TB3");
            }
        }

        [Fact]
        public void An_external_bulb_the_TB3_times_gives_a_picture_as_bright_as_its_time()
        {
            var tb3 = StartTB3();
            var camera = MainFormTests.Camera(form);
            try
            {
                // a dim scene, which 1 s at f/8 and ISO 100 exposes to mid gray
                Environment.SetEnvironmentVariable("EDSDK_SCENE_EV", "6");
                head.EnableTB3BulbControl = MainForm.AppOptions.mainOpts.DontShowMX2BulbWarning = true;
                Assert.Null(head.Connect());
                Assert.True(Ui.PumpUntil(() => head.IsEmotimo && head.HasValidLimits(), 10000), "open");
                // Shutter tab: Bulb for 2 s, EXT, which the TB3 times
                Ui.Get<RadioButton>(form, "ScriptOnRadio").Checked = true;
                Ui.Get<NumericUpDown>(form, "ScriptCountInput").Value = 2;
                Ui.Get<CheckBox>(form, "ReportAutoCheck").Checked = true;
                Assert.Equal("TB3", Ui.Get<CheckBox>(form, "ReportAutoCheck").Text);
                Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnPressClick")));
                var luminance = Ui.Get<Label>(form, "CardLabel");
                Assert.True(Ui.PumpUntil(() => luminance.Text.StartsWith("Luminance = "), 10000), luminance.Text);
                // ended by the head's answer; twice the time, a stop above mid gray
                Assert.Contains("OK=true", Ui.Get<string>(camera.shutterController, "externalBulbResponse"));
                Assert.InRange(camera.shutter.BulbDurationMillisecondsActual, 1800u, 2600u);
                Assert.InRange(double.Parse(luminance.Text.Substring(12)), 145, 178);
            }
            finally
            {
                Environment.SetEnvironmentVariable("EDSDK_SCENE_EV", null);
                head.EnableTB3BulbControl = MainForm.AppOptions.mainOpts.DontShowMX2BulbWarning = false;
                tb3.Kill();
                File.Delete(port + "TB3");
            }
        }

        [Fact]
        public void An_external_bulb_the_MX_would_time_says_that_it_has_no_controller()
        {
            var dolly = MainForm.AppOptions.dollyOpts;
            dolly.ComPort = terminal;
            dolly.EnableMX2BulbControl = MainForm.AppOptions.mainOpts.DontShowMX2BulbWarning = true;
            try
            {
                Ui.Click(Ui.Get<MX2DollySettingsPanel>(form, "DollyPanel"), "buttonStepDolly_Click");
                Ui.Get<RadioButton>(form, "ScriptOnRadio").Checked = true;
                Ui.Get<CheckBox>(form, "ReportAutoCheck").Checked = true;
                Assert.Equal("MX", Ui.Get<CheckBox>(form, "ReportAutoCheck").Text);
                Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnPressClick")));
                Assert.True(Ui.PumpUntil(() => Ui.Get<TextBox>(form, "LogTextBox").Text.Contains("External Bulb error 'External bulb delegate undefined'")));
            }
            finally
            {
                dolly.EnableMX2BulbControl = MainForm.AppOptions.mainOpts.DontShowMX2BulbWarning = false;
            }
        }
    }
}
