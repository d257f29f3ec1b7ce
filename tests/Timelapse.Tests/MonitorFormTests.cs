using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using App.Monitoring;
using Xunit;

namespace Timelapse.Tests
{
    public class MonitorFormTests : IDisposable
    {
        readonly string settingsFile;
        readonly byte[] savedSettings;
        readonly string dir = Path.Combine(Path.GetTempPath(), "monitor-test-" + Guid.NewGuid().ToString("N"));
        readonly System.Collections.Generic.List<MonitorForm> forms = new System.Collections.Generic.List<MonitorForm>();

        // A monitor window as Program.Main opens it.
        MonitorForm Open(params string[] args)
        {
            var form = new MonitorForm(args);
            form.Show();
            forms.Add(form);
            return form;
        }

        public MonitorFormTests()
        {
            // the settings file is the user's own: keep it and put it back
            new MonitorForm.MonitorSettings();
            settingsFile = MonitorForm.MonitorSettings.optionsFilePath;
            savedSettings = File.Exists(settingsFile) ? File.ReadAllBytes(settingsFile) : null;
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            forms.ForEach(f => f.Dispose());
            if (savedSettings != null) File.WriteAllBytes(settingsFile, savedSettings);
            else File.Delete(settingsFile);
            Directory.Delete(dir, true);
        }

        // A launch string that exists here: a script that leaves a mark file.
        string Script(string mark)
        {
            string path = Path.Combine(dir, "launch.sh");
            File.WriteAllText(path, "#!/bin/sh\ntouch '" + mark + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + path).WaitForExit();
            return path;
        }

        static DateTimePicker Picker(MonitorForm f, string name) => Ui.Get<DateTimePicker>(f, name);

        [Fact]
        public void Arguments_show_in_the_pickers_and_label_and_a_bad_one_is_reported()
        {
            var form = Open("06:00:00", "20:00:00", "00:10:00");
            Assert.Equal(new TimeSpan(6, 0, 0), Picker(form, "dateTimePickerStart").Value.TimeOfDay);
            Assert.Equal(new TimeSpan(20, 0, 0), Picker(form, "dateTimePickerEnd").Value.TimeOfDay);
            Assert.Equal(new TimeSpan(0, 10, 0), Picker(form, "dateTimePickerLaunchTimeSpan").Value.TimeOfDay);
            Assert.Equal("Arguments:  06:00:00 20:00:00 00:10:00", Ui.Get<Label>(form, "labelArgs").Text);
            MonitorForm bad = null;
            var boxes = Ui.MessageBoxes(() => bad = Open("07:00:00", "late"));
            Assert.Single(boxes);
            Assert.Contains("Argument error", boxes[0]);
            Assert.Equal("Arguments:  07:00:00 late", Ui.Get<Label>(bad, "labelArgs").Text);
            Assert.Equal(new TimeSpan(7, 0, 0), Picker(bad, "dateTimePickerStart").Value.TimeOfDay);
            var none = Open();
            Assert.Equal("No Arguments", Ui.Get<Label>(none, "labelArgs").Text);
        }

        [Fact]
        public void The_image_captured_signal_updates_the_last_image_line()
        {
            // Mono keeps named events inside one process: the signal is set here, as GBTimelapse would set it.
            var form = Open();
            // The window's worker waits on the thread pool, whose threads the workers of the windows opened before
            // in this process hold for good, and the pool adds threads slowly: run its handler on a thread of its own.
            new Thread(() => Ui.Call(form, "backgroundWorker_DoWork", null, new DoWorkEventArgs(null))) { IsBackground = true }.Start();
            using (var signal = new EventWaitHandle(false, EventResetMode.AutoReset, "IXTELIOImageCapture"))
            {
                var label = Ui.Get<Label>(form, "labelLastImage");
                // those earlier workers wait on the same event: signal until it is this window's turn
                Assert.True(Ui.PumpUntil(() => { signal.Set(); return label.Text.StartsWith("Last image captured: " + DateTime.Now.ToShortDateString()); }, 10000), label.Text);
            }
        }

        [Fact]
        public void Watching_launches_after_the_span_and_quits_as_set()
        {
            string mark = Path.Combine(dir, "launched");
            var form = Open("00:00:00", "23:59:59", "00:00:10");
            Ui.Get<TextBox>(form, "textBoxLaunchString").Text = Script(mark);

            Ui.Click(form, "aTimer_Tick");
            Assert.StartsWith("Time since last message: 00:00:0", Ui.Get<Label>(form, "labelTimeSinceLastImage").Text);
            Assert.False(File.Exists(mark));

            Ui.Set(form, "_lastImageCaptureTime", DateTime.Now.AddSeconds(-11));
            Ui.Click(form, "aTimer_Tick");
            Assert.True(Ui.PumpUntil(() => File.Exists(mark)));
            Assert.True(DateTime.Now - Ui.Get<DateTime>(form, "_lastImageCaptureTime") < TimeSpan.FromSeconds(5));
            Assert.True(form.Visible);

            File.Delete(mark);
            Ui.Get<CheckBox>(form, "checkBoxQuitAfterLaunch").Checked = true;
            Ui.Set(form, "_lastImageCaptureTime", DateTime.Now.AddSeconds(-11));
            Ui.Click(form, "aTimer_Tick");
            Assert.True(Ui.PumpUntil(() => File.Exists(mark)));
            Assert.True(form.IsDisposed);

            var late = Open("00:00:00", "00:00:01", "01:00:00");
            Ui.Click(late, "aTimer_Tick");
            Assert.False(late.IsDisposed);
            Ui.Get<CheckBox>(late, "checkBoxQuitAfterEndTime").Checked = true;
            Ui.Click(late, "aTimer_Tick");
            Assert.True(late.IsDisposed);
        }

        [Fact]
        public void Edited_times_are_checked_and_saved_settings_load_on_the_next_start()
        {
            var form = Open("08:00:00", "18:00:00", "00:30:00");
            Picker(form, "dateTimePickerStart").Value = new DateTime(2014, 1, 1, 19, 0, 0);
            Assert.Equal(new TimeSpan(17, 59, 0), Picker(form, "dateTimePickerStart").Value.TimeOfDay);
            Picker(form, "dateTimePickerEnd").Value = new DateTime(2014, 1, 1, 17, 0, 0);
            Assert.Equal(new TimeSpan(18, 0, 0), Picker(form, "dateTimePickerEnd").Value.TimeOfDay);
            Picker(form, "dateTimePickerLaunchTimeSpan").Value = new DateTime(2014, 1, 1, 0, 0, 5);
            Assert.Equal(new TimeSpan(0, 0, 10), Picker(form, "dateTimePickerLaunchTimeSpan").Value.TimeOfDay);
            Ui.Get<TextBox>(form, "textBoxLaunchString").Text = "/bin/true";
            Ui.Get<CheckBox>(form, "checkBoxQuitAfterEndTime").Checked = true;
            Ui.Click(form, "buttonSaveSettings_Click");
            var next = Open();
            Assert.Equal(new TimeSpan(17, 59, 0), Picker(next, "dateTimePickerStart").Value.TimeOfDay);
            Assert.Equal(new TimeSpan(18, 0, 0), Picker(next, "dateTimePickerEnd").Value.TimeOfDay);
            Assert.Equal(new TimeSpan(0, 0, 10), Picker(next, "dateTimePickerLaunchTimeSpan").Value.TimeOfDay);
            Assert.Equal("/bin/true", Ui.Get<TextBox>(next, "textBoxLaunchString").Text);
            Assert.True(Ui.Get<CheckBox>(next, "checkBoxQuitAfterEndTime").Checked);
            Assert.False(Ui.Get<CheckBox>(next, "checkBoxQuitAfterLaunch").Checked);
        }

        [Fact]
        public void Test_launch_starts_the_launch_string_or_reports_the_error()
        {
            string mark = Path.Combine(dir, "launched");
            var form = Open();
            Ui.Get<TextBox>(form, "textBoxLaunchString").Text = Script(mark);
            Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "buttonTestLaunch_Click")));
            Assert.True(Ui.PumpUntil(() => File.Exists(mark)));

            Ui.Get<TextBox>(form, "textBoxLaunchString").Text = Path.Combine(dir, "no-such-program");
            var boxes = Ui.MessageBoxes(() => Ui.Click(form, "buttonTestLaunch_Click"));
            Assert.Single(boxes);
            Assert.StartsWith("Launch error: ", boxes[0]);
        }
    }
}
