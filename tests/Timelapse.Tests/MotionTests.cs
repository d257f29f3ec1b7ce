using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Capture;
using AutoRamp;
using GBOptions;
using TalmeVio;
using TordeVex;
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
            Ui.Click(form, "OnDownloadClick");
            Ui.Click(form, "OnTimelapseStop");
            Ui.Call(form, "ApplyMasterSettings", new MasterSettings());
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
            // Tools ▸ Pan/Tilt Settings: the pan speed set there goes to the head, which answers it when asked again
            Ui.Answer<App.PanTiltUi.PanTiltOptionsDialog>(() => Ui.Get<ToolStripMenuItem>(form, "EditMenu").DropDownItems.Cast<ToolStripItem>()
                .Single(i => i.Text == "Pan/Tilt Settings").PerformClick(), d => { Ui.Get<NumericUpDown>(d, "numericUpDownPanSpeed").Value = 20; d.Close(); });
            head.CurrentSetup.Speed.Pan = 0;
            head.SendInitialization();
            Assert.True(Ui.PumpUntil(() => Math.Abs(head.CurrentSetup.Speed.Pan - 20) < 0.06), head.CurrentSetup.Speed.Pan.ToString());
            head.CloseDevice();
            Assert.False(head.IsConnected());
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
        public void As_a_slave_to_the_Phidget_a_closed_input_shoots_and_pulses_the_boards_moco_output()
        {
            var program = Ui.Get<Project>(form, "CurrentProject").Program;
            program.StartCondition = ProgramSettings.RunWhen.Immediately;
            MainForm.AppOptions.featureOpts.ShowMasterSlave = MainForm.AppOptions.phidgetOpts.Enabled = true;
            Ui.Call(form, "ApplyMasterSettings", new MasterSettings { MasterSlaveMode = MasterOptions.MasterSlaveModes.Slave_Phidget, Master_PhidgetMoco = true });
            Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnStartClick")));
            Assert.True(MainForm.AppOptions.phidgetOpts.IsOpen);
            Assert.True(Ui.PumpUntil(() => program.CurrentState == ProgramSettings.State.Running, 5000), "running");
            var board = Phidgets.InterfaceKit.Attached;
            System.Threading.ThreadPool.QueueUserWorkItem(s => board.SetInput(2, true));
            Assert.True(Ui.PumpUntil(() => program.CompletedStepCount == 1, 5000));
            Assert.Equal(new[] { "0=on", "0=off" }, board.OutputChanges);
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
            // a TB3 head that can be a master, on a port of its own
            string program = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "pantilt");
            var tb3 = Process.Start(new ProcessStartInfo(program, port + "TB3 \"GBT/TB3 VER 1.08d MASTER\"") { UseShellExecute = false, RedirectStandardOutput = true });
            tb3.StandardOutput.ReadLine();
            try
            {
                var project = Ui.Get<Project>(form, "CurrentProject");
                project.Program.StartCondition = ProgramSettings.RunWhen.Immediately;
                project.Program.EndCondition = ProgramSettings.EndWhen.AtStep;
                project.Program.EndStepCount = 3;
                head.ComPort = port + "TB3";
                MainForm.AppOptions.featureOpts.ShowMasterSlave = true;
                Ui.Call(form, "ApplyMasterSettings", new MasterSettings { MasterSlaveMode = MasterOptions.MasterSlaveModes.Slave_TB3 });
                Assert.Null(head.Connect());
                Assert.True(Ui.PumpUntil(() => head.TB3_IsMaster, 10000), "master");
                Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnStartClick")));
                Assert.True(Ui.PumpUntil(() => head.TB3MasterSettings.TB3_MovingShots == 3, 10000), "shots");

                // the TB3's start button
                head.SendRawCommand("o1 o ");
                Assert.True(Ui.PumpUntil(() => project.Program.CompletedStepCount == 3 && head.TB3MasterSettings.TB3_ShotsFired == 3, 15000),
                    project.Program.CompletedStepCount + " " + head.TB3MasterSettings.TB3_ShotsFired + " " + head.TB3_Running);
                Assert.True(Ui.PumpUntil(() => !head.TB3_Running && !head.TB3_IsWaiting, 5000), "stopped");
                Ui.Click(form, "OnDownloadClick");
                Assert.Equal(ProgramSettings.State.Idle, project.Program.CurrentState);
            }
            finally
            {
                tb3.Kill();
                File.Delete(port + "TB3");
            }
        }
    }
}
