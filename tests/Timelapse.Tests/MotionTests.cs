using System;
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
            head.Disconnect();
            head.ComPort = "";
            head.EnablePanTiltControl = false;
            MainForm.AppOptions.dollyOpts.CloseSerialPort();
            MainForm.AppOptions.featureOpts.ShowPanTiltControls = MainForm.AppOptions.featureOpts.ShowDollyControls = false;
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
            Assert.True(Ui.PumpUntil(() => head.HasValidLimits() && Ui.Get<NumericUpDown>(panel, "numericUpDownStartPan").Minimum < -20, 10000));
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
    }
}
