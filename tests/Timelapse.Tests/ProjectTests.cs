using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Capture;
using TordeVex;
using Xunit;

namespace Timelapse.Tests
{
    // The Project menu, the project's settings dialog and the options dialog, from the program's start.
    public class ProjectTests : IDisposable
    {
        readonly MainForm form = MainFormTests.Start();
        readonly string folder = Path.Combine(Path.GetTempPath(), "project-" + Guid.NewGuid().ToString("N"));

        public ProjectTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            MainForm.AppOptions.mainOpts.recentProjects.Clear();
            MainFormTests.Quit(form);
            Directory.Delete(folder, true);
        }

        Project Current => Ui.Get<Project>(form, "CurrentProject");

        T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        [Fact]
        public void The_project_menu_saves_loads_closes_and_reopens_recent_projects()
        {
            string path = Path.Combine(folder, "dusk.xml");
            Current.Capture.FilePrefix = "DUSK_";
            Current.changed = true;
            Assert.Empty(Ui.MessageBoxes(() => Ui.AnswerFile(Ui.Get<SaveFileDialog>(form, "SaveProjectDialog"), path, () => Ui.Click(form, "OnSaveProjectAsClick"))));
            Assert.Equal("GBTimelapseEOS - dusk.xml", form.Text);
            Assert.Equal("DUSK_", Project.Open(path).Capture.FilePrefix);

            Current.Capture.FilePrefix = "DAWN_";
            Ui.Click(form, "OnSaveProjectClick");
            Assert.Equal("DAWN_", Project.Open(path).Capture.FilePrefix);

            // New with unsaved changes asks first; Cancel keeps the project
            Current.changed = true;
            Assert.Equal(new[] { "GBTimelapseEOS: Do you want to save the changes to the project " + path + "?" },
                Ui.MessageBoxes(() => Ui.Click(form, "OnNewProjectClick")));
            Assert.Equal(path, Current.PathName);
            Current.changed = false;
            Ui.Click(form, "OnNewProjectClick");
            Assert.Equal("Untitled.xml", Current.FileName);

            // Recent Projects lists it; picking it loads it and connects the camera again
            Ui.Call(form, "OnProjectMenuOpening", form, EventArgs.Empty);
            var recent = Ui.Get<ToolStripMenuItem>(form, "AboutMenuItem");
            Assert.True(recent.Enabled);
            recent.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == path).PerformClick();
            Assert.Equal("DAWN_", Current.Capture.FilePrefix);
            Assert.True(Ui.PumpUntil(() => Ui.Get<CameraEntry>(form, "ActiveCameraEntry") != null, 15000));

            Ui.Click(form, "OnCloseProjectClick");
            Assert.Equal("Untitled.xml", Current.FileName);
            Assert.Empty(Ui.MessageBoxes(() => Ui.AnswerFile(Ui.Get<OpenFileDialog>(form, "OpenProjectDialog"), path, () => Ui.Click(form, "OnLoadProjectClick"))));
            Assert.Equal(path, Current.PathName);

            // a file that is not a project: the error, and the project stays
            string bad = Path.Combine(folder, "notes.xml");
            File.WriteAllText(bad, "not a project");
            var boxes = Ui.MessageBoxes(() => Ui.AnswerFile(Ui.Get<OpenFileDialog>(form, "OpenProjectDialog"), bad, () => Ui.Click(form, "OnLoadProjectClick")));
            Assert.StartsWith("Project file error: ", boxes.Single());
            Assert.Equal(path, Current.PathName);
            // the camera comes back before the window closes
            Assert.True(Ui.PumpUntil(() => Ui.Get<CameraEntry>(form, "ActiveCameraEntry") != null, 15000));
        }

        [Fact]
        public void Project_settings_apply_on_OK_and_leave_the_project_on_Cancel()
        {
            Current.Capture.FolderName = folder;
            Ui.Answer<SettingsDialog>(() => Ui.Click(form, "OnProjectSettingsClick"), dialog =>
            {
                Find<TextBox>(dialog, "textBoxFileNamePrefix").Text = "NIGHT_";
                MainFormTests.ClickButton(dialog, "Cancel");
            });
            Assert.Equal("IMG_", Current.Capture.FilePrefix);

            Ui.Answer<SettingsDialog>(() => Ui.Click(form, "OnProjectSettingsClick"), dialog =>
            {
                // the interval schedule is Pro
                Assert.False(Find<CheckBox>(dialog, "checkBoxUseVariableInterval").Enabled);
                Find<TextBox>(dialog, "textBoxFileNamePrefix").Text = "NIGHT_";
                Find<RadioButton>(dialog, "radioButtonEndAtStep").Checked = true;
                MainFormTests.ClickButton(dialog, "OK");
            });
            Assert.Equal("NIGHT_", Current.Capture.FilePrefix);
            Assert.Equal(ProgramSettings.EndWhen.AtStep, Current.Program.EndCondition);
            Assert.True(Current.changed);
            // behind the gate, the schedule's even interval times stay as set when an interval is edited after them
            form.ProVersionEnabled = true;
            Ui.Answer<SettingsDialog>(() => Ui.Click(form, "OnProjectSettingsClick"), dialog =>
            {
                Find<CheckBox>(dialog, "checkBoxUseVariableInterval").Checked = true;
                Find<NumericUpDown>(dialog, "numericUpDownMinimumEvenIntervalMinutes").Value = 15;
                Find<CheckBox>(dialog, "checkBoxUseEvenIntervalTimes").Checked = false;
                Find<NumericUpDown>(dialog, "numericUpDownMinutes").Value = 5;
                MainFormTests.ClickButton(dialog, "OK");
            });
            form.ProVersionEnabled = false;
            Assert.False(Current.IntervalSettings.UseEvenIntervalTimes);
            Assert.Equal(15, Current.IntervalSettings.MinimumEvenIntervalMinutes);
            // the copies' folder preview began no session: saving the logs makes no session folder
            Ui.Click(form, "OnFormCloseSaveLogs");
            Assert.DoesNotContain(Directory.GetFileSystemEntries(Path.GetTempPath()), entry => entry.StartsWith(folder + "\\"));
        }

        [Fact]
        public void Cancel_in_the_options_dialog_keeps_the_options()
        {
            MainForm.AppOptions.mainOpts.LoadMostRecentProject = true;
            try
            {
                Ui.Answer<SettingsDialog>(() => Ui.Click(form, "OnOptionsClick"), dialog =>
                {
                    Find<CheckBox>(dialog, "checkBoxLoadMostRecentProject").Checked = false;
                    MainFormTests.ClickButton(dialog, "Cancel");
                });
                Assert.True(MainForm.AppOptions.mainOpts.LoadMostRecentProject);
            }
            finally
            {
                MainForm.AppOptions.mainOpts.LoadMostRecentProject = true;
            }
        }

        [Fact]
        public void The_options_dialog_saves_the_options_file()
        {
            string file = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\GBTimelapseEOS\GBTimelapseEOS_Options.xml";
            // the options are loaded once a process: a later window knows their file only from the first one
            Ui.Set(form, "OptionsFilePath", file);
            try
            {
                Assert.Empty(Ui.MessageBoxes(() => Ui.Answer<SettingsDialog>(() => Ui.Click(form, "OnOptionsClick"), dialog =>
                {
                    Find<CheckBox>(dialog, "checkBoxMonitorImageCapture").Checked = true;
                    Find<CheckBox>(dialog, "checkBoxUseISOSmallSteps").Checked = true;
                    MainFormTests.ClickButton(dialog, "OK");
                })));
                Assert.True(MainForm.AppOptions.mainOpts.MonitorImageCapture);
                string saved = File.ReadAllText(file);
                Assert.Contains("<MonitorImageCapture>true</MonitorImageCapture>", saved);
                Assert.Contains("<UseISOSmallSteps>true</UseISOSmallSteps>", saved);
            }
            finally
            {
                MainForm.AppOptions.mainOpts.MonitorImageCapture = false;
                MainForm.AppOptions.autorampOpts.UseISOSmallSteps = false;
            }
        }
    }
}
