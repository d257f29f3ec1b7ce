using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Capture;
using App.Events.Commands;
using GBTimelapseEOS;
using TordeVex;
using Xunit;

namespace Timelapse.Tests
{
    // The Timelapse tab from the program's start: the manual timelapse, the program and its status window, the session log.
    public class TimelapseTests : IDisposable
    {
        readonly MainForm form = MainFormTests.Start();
        readonly CameraSession camera;
        readonly Project project;
        readonly string folder = Path.Combine(Path.GetTempPath(), "lapse-" + Guid.NewGuid().ToString("N"));
        readonly List<App.Events.Jobs.ImageFile> downloads = new List<App.Events.Jobs.ImageFile>();

        public TimelapseTests()
        {
            camera = MainFormTests.Camera(form);
            project = Ui.Get<Project>(form, "CurrentProject");
            project.Capture.FolderName = folder;
            camera.OnNewItemCreated += (sender, e) => downloads.Add(e.Item);
            // a step every second
            Ui.Get<NumericUpDown>(form, "IntervalInput").Value = 1;
        }

        public void Dispose()
        {
            form.ProVersionEnabled = false;
            MainFormTests.Quit(form);
            foreach (string entry in Directory.GetFileSystemEntries(Path.GetTempPath(), Path.GetFileName(folder) + "*"))
                if (Directory.Exists(entry)) Directory.Delete(entry, true); else File.Delete(entry);
        }

        string Log => Ui.Get<TextBox>(form, "LogTextBox").Text;

        static Form StatusWindow => (Form)typeof(StatusCodes.TimelapseStatus).GetField("statusForm", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        // no image comes for a while
        void AssertNoNewImages()
        {
            Ui.PumpUntil(() => false, 1200);
            int count = downloads.Count;
            Ui.PumpUntil(() => false, 2500);
            Assert.Equal(count, downloads.Count);
        }

        [Fact]
        public void Manual_timelapse_shoots_every_interval_until_stopped_and_follows_the_interval_schedule()
        {
            Assert.Equal(TimeSpan.FromSeconds(1), project.Capture.timelapseInterval);
            // the Session Log shown: on Mono a status window on a thread of its own freezes the program as the log scrolls
            Ui.Get<TabControl>(form, "SecondaryTabs").SelectedTab = Ui.Get<TabPage>(form, "ScriptTab");
            Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnTimelapseStart")));
            Assert.Equal(Project.ProjectMode.Manual, project.Mode);
            Assert.True(Ui.Get<Button>(form, "ApplyButton").Enabled);
            Assert.True(Ui.PumpUntil(() => downloads.Count >= 3, 15000), downloads.Count + " images");
            Assert.True(Ui.PumpUntil(() => StatusWindow != null), "no status window");
            Assert.False(StatusWindow.InvokeRequired);
            Assert.Contains("Starting manual timelapse", Log);

            Ui.Click(form, "OnTimelapseStop");
            Assert.Equal(Project.ProjectMode.Edit, project.Mode);
            AssertNoNewImages();
            Assert.True(Ui.PumpUntil(() => Log.Contains("Stopping manual timelapse")));
            Assert.Null(StatusWindow);

            // the schedule is Pro: a project file's schedule leaves the plain interval while Pro is off
            project.IntervalSettings.UseIntervalSchedule = true;
            project.IntervalSettings.knownIntervals.Add(new IntervalSettings.Interval(0, 0, 2, "Bulb", false));
            int before = downloads.Count;
            Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnTimelapseStart")));
            Assert.True(Ui.PumpUntil(() => downloads.Count > before, 10000));
            Assert.Equal(TimeSpan.FromSeconds(1), project.timelapseTimer.GetInterval());
            Ui.Click(form, "OnTimelapseStop");

            // behind the gate, the schedule's interval from midnight: 2 s, switching the AE mode dial to Bulb through the registry
            form.ProVersionEnabled = true;
            MainForm.AppOptions.autorampOpts.ExternallySwitchAEMode = true;
            AutoRamp.RuntimeFlags.SetAEModeRegistry = true;
            try
            {
                int count = downloads.Count;
                Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnTimelapseStart")));
                Assert.Equal(TimeSpan.FromSeconds(2), project.timelapseTimer.GetInterval());
                var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Panterra\AEMode");
                Assert.Equal("Bulb", key.GetValue("DesiredMode"));
                Assert.True(Ui.PumpUntil(() => downloads.Count > count, 10000));
                Ui.Click(form, "OnTimelapseStop");
            }
            finally
            {
                MainForm.AppOptions.autorampOpts.ExternallySwitchAEMode = false;
                AutoRamp.RuntimeFlags.SetAEModeRegistry = false;
            }
        }

        [Fact]
        public void Program_waits_runs_pauses_resumes_and_ends_at_its_step_count_or_time()
        {
            project.Program.StartCondition = ProgramSettings.RunWhen.Immediately;
            project.Program.EndCondition = ProgramSettings.EndWhen.AtStep;
            project.Program.EndStepCount = 3;
            MainForm.AppOptions.mainOpts.SaveProgramSummary = true;

            Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnProgramBeginClick")));
            Assert.Equal(Project.ProjectMode.Program, project.Mode);
            Assert.True(Ui.PumpUntil(() => project.Program.CurrentState == ProgramSettings.State.Running, 5000));
            Assert.True(Ui.PumpUntil(() => StatusWindow != null && StatusWindow.Controls.Find("labelProjectInfo", true)[0].Text.Contains("Running"), 5000),
                "the status window shows the program running");
            Assert.True(Ui.PumpUntil(() => downloads.Count >= 1, 10000));

            Ui.Click(form, "OnProgramPauseClick");
            Assert.Equal(ProgramSettings.State.Paused, project.Program.CurrentState);
            AssertNoNewImages();
            Ui.Click(form, "OnProgramResumeClick");
            // the clock ticks while the last step's picture is coming in
            Assert.True(Ui.PumpUntil(() => project.Program.CompletedStepCount == 3 && camera.IsCapturing(), 15000));
            Ui.Click(form, "OnClockTick");
            Assert.True(Ui.PumpUntil(() => project.Program.CurrentState == ProgramSettings.State.Idle, 15000), project.Program.CurrentState.ToString());
            Assert.Equal(3, project.Program.CompletedStepCount);
            Assert.True(Ui.PumpUntil(() => downloads.Count == 3 && Log.Contains("Program idle")));
            Assert.Equal(Project.ProjectMode.Edit, project.Mode);
            Assert.Contains("Program end step count 3 reached", Log);
            string session = project.Capture.sessionFolderPathName;
            Assert.Contains("Begin new session in " + session, Log);
            // both logs are saved with the last picture in them
            Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(
                session + "SessionLog_ProjectName_" + project.Capture.sessionSubfolderName + ".txt"), @"IMG_\d+\.JPG").Count);
            Assert.Equal(3, SessionHistory.Load(Path.Combine(session, camera.GetCameraId() + "_ImageLog.xml")).list.Count);
            // the program summary is Pro
            Assert.False(Directory.Exists(folder + "\\Sessions"));

            // behind the gate, a program that ends at its time writes its summary
            form.ProVersionEnabled = true;
            int first = downloads.Count;
            project.Program.EndCondition = ProgramSettings.EndWhen.AtElapsedTime;
            project.Program.endDuration = TimeSpan.FromSeconds(2);
            Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnProgramBeginClick")));
            Assert.True(Ui.PumpUntil(() => Log.Contains("Program end time"), 15000));
            Assert.True(Ui.PumpUntil(() => project.Program.CurrentState == ProgramSettings.State.Idle));
            Assert.True(File.Exists(folder + "\\Sessions\\ProjectName" + project.Capture.sessionSubfolderName + ".xml"));
            // a new session's image log holds its own pictures only
            string next = project.Capture.sessionFolderPathName;
            Assert.NotEqual(session, next);
            Assert.Equal(downloads.Count - first, SessionHistory.Load(Path.Combine(next, camera.GetCameraId() + "_ImageLog.xml")).list.Count);
        }

        [Fact]
        public void A_program_with_the_interval_schedule_and_the_AE_mode_options_keeps_the_plain_interval_while_Pro_is_off()
        {
            project.Program.StartCondition = ProgramSettings.RunWhen.Immediately;
            project.Program.EndCondition = ProgramSettings.EndWhen.Manually;
            project.IntervalSettings.UseIntervalSchedule = true;
            project.IntervalSettings.knownIntervals.Add(new IntervalSettings.Interval(0, 0, 2, "Bulb", false));
            MainForm.AppOptions.autorampOpts.ExternallySwitchAEMode = MainForm.AppOptions.autorampOpts.SetAEModeRegistry = true;
            try
            {
                Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnProgramBeginClick")));
                Assert.True(Ui.PumpUntil(() => downloads.Count >= 1, 10000));
                Assert.Equal(TimeSpan.FromSeconds(1), project.timelapseTimer.GetInterval());
                Assert.DoesNotContain("Interval schedule", Log);
                Ui.Click(form, "OnProgramEndClick");
            }
            finally
            {
                MainForm.AppOptions.autorampOpts.ExternallySwitchAEMode = MainForm.AppOptions.autorampOpts.SetAEModeRegistry = false;
            }
        }

        [Fact]
        public void The_program_can_be_ended_and_its_session_log_cleared_and_saved()
        {
            project.Program.StartCondition = ProgramSettings.RunWhen.Immediately;
            project.Program.EndCondition = ProgramSettings.EndWhen.Manually;
            Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnProgramBeginClick")));
            Assert.True(Ui.PumpUntil(() => downloads.Count >= 1, 10000));
            Ui.Click(form, "OnProgramEndClick");
            Assert.Equal(ProgramSettings.State.Idle, project.Program.CurrentState);
            Assert.True(Ui.PumpUntil(() => Log.Contains("Program ending manually")));
            AssertNoNewImages();

            // Session Log tab: Clear, then Tools > Save Log Files
            Ui.Click(form, "OnClearSessionLogClick");
            Assert.True(Ui.PumpUntil(() => Log.Length == 0));
            ((MainForm)form).AppendLog("after clearing");
            Ui.Click(form, "OnFormCloseSaveLogs");
            string session = project.Capture.sessionFolderPathName;
            string log = session + "SessionLog_ProjectName_" + project.Capture.sessionSubfolderName + ".txt";
            string saved = File.ReadAllText(log);
            Assert.Contains("after clearing", saved);
            Assert.DoesNotContain("Program ending", saved);

            // a new session saves the session log of the one before, also while the image logs are not saved
            File.Delete(log);
            MainForm.AppOptions.mainOpts.DontSaveImageLogs = true;
            try
            {
                Ui.Call(form, "BeginNewSession", session, session + "next\\");
                Assert.True(Ui.PumpUntil(() => File.Exists(log)));
            }
            finally
            {
                MainForm.AppOptions.mainOpts.DontSaveImageLogs = false;
            }
        }

        [Fact]
        public void Begin_without_a_camera_with_the_end_before_the_start_or_at_interval_0_says_so()
        {
            project.Program.EndCondition = ProgramSettings.EndWhen.AtElapsedTime;
            project.Program.endDuration = TimeSpan.Zero;
            Assert.Equal("Program: End time: ", Ui.MessageBoxes(() => Ui.Click(form, "OnProgramBeginClick")).Single().Substring(0, 19));
            Assert.Equal(Project.ProjectMode.Edit, project.Mode);

            // the program runs the manual timelapse's timer, which takes no interval under a second
            project.Program.EndCondition = ProgramSettings.EndWhen.Manually;
            Ui.Get<NumericUpDown>(form, "IntervalInput").Value = 0;
            Assert.Equal(new[] { "Program: The interval must be at least 1 second" }, Ui.MessageBoxes(() => Ui.Click(form, "OnProgramBeginClick")));
            Assert.Equal(Project.ProjectMode.Edit, project.Mode);

            Ui.Click(form, "OnDisengageClick");
            Assert.Equal(new[] { "Program: No cameras connected" }, Ui.MessageBoxes(() => Ui.Click(form, "OnProgramBeginClick")));
            Assert.Equal(new[] { "Timelapse: No cameras connected" }, Ui.MessageBoxes(() => Ui.Click(form, "OnTimelapseStart")));
            Assert.Equal(Project.ProjectMode.Edit, project.Mode);
        }
    }
}
