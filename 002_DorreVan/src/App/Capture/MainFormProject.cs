using System;
using System.Collections;
using System.Windows.Forms;
using App.PanTiltUi;
using TordeVex;

namespace App.Capture
{
    /// <summary>
    /// The Project menu, the project's settings dialog and the options dialog.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// The project can be replaced or its settings edited only while no timelapse runs.
        /// </summary>
        private void OnProjectMenuOpening(object sender, EventArgs e)
        {
            bool idle = CurrentProject == null || CurrentProject.Mode == Project.ProjectMode.Edit;
            NewProjectMenuItem.Enabled = idle;
            OpenProjectMenuItem.Enabled = idle;
            SaveProjectMenuItem.Enabled = idle;
            ExportMenuItem.Enabled = idle;
            AboutMenuItem.Enabled = idle && AppOptions.mainOpts.GetRecentProjectCount() > 0;
            OnRecentProjectsOpening(sender, e);
        }

        private void OnNewProjectClick(object sender, EventArgs e)
        {
            ConfirmCloseProject(true, false);
        }

        private void OnCloseProjectClick(object sender, EventArgs e)
        {
            ConfirmCloseProject(true, true);
        }

        private void OnLoadProjectClick(object sender, EventArgs e)
        {
            OpenProjectDialog.FileName = "";
            OpenProjectDialog.Filter = "Project files (*.xml)|*.xml|All files (*.*)|*.*";
            if (OpenProjectDialog.ShowDialog(this) == DialogResult.OK)
                LoadProject(OpenProjectDialog.FileName);
        }

        /// <summary>
        /// Opens a project in place of the current one, once a changed current one is saved or let go.
        /// </summary>
        private void LoadProject(string path)
        {
            DialogResult answer = ConfirmQuit();
            if (answer == DialogResult.Cancel)
                return;
            if (answer == DialogResult.Yes)
                SaveProject(CurrentProject.PathName);
            int connected = ConnectedCameraCount;
            OpenProject(path);
            // a camera that the open disconnects is scanned for again once it is gone (OnCameraDisconnected)
            if (connected == 0)
                ScanForCameras(true);
        }

        private void OnSaveProjectClick(object sender, EventArgs e)
        {
            SaveProject(CurrentProject.PathName);
        }

        private void OnSaveProjectAsClick(object sender, EventArgs e)
        {
            SaveProject(null);
        }

        /// <summary>
        /// Lists the recent projects, the latest first; picking one loads it.
        /// </summary>
        private void OnRecentProjectsOpening(object sender, EventArgs e)
        {
            AboutMenuItem.DropDownItems.Clear();
            for (int i = 0; i < AppOptions.mainOpts.GetRecentProjectCount(); i++)
            {
                string path = AppOptions.mainOpts.GetRecentProject(i);
                AboutMenuItem.DropDownItems.Add(path, null, delegate { LoadProject(path); });
            }
        }

        /// <summary>
        /// The project's settings panels on the pages of a dialog, each given a copy; OK puts the copies in the project.
        /// </summary>
        private void OnProjectSettingsClick(object sender, EventArgs e)
        {
            Project project = CurrentProject;
            CaptureSettingsPanel capture = new CaptureSettingsPanel();
            capture.Settings = (CaptureSettings)project.Capture.Clone();
            IntervalSettings intervals = (IntervalSettings)project.IntervalSettings.Clone();
            intervals.knownIntervals = (ArrayList)intervals.knownIntervals.Clone();
            intervals.EnableIntervalSchedule = ProVersionEnabled;
            IntervalSettingsPanel interval = new IntervalSettingsPanel();
            interval.Settings = intervals;
            ProgramSettingsPanel program = new ProgramSettingsPanel();
            program.opts = AppOptions;
            program.project = project;
            program.ramperSettings = project.Ramper;
            program.Settings = (ProgramSettings)project.Program.Clone();
            SetupSettingsPanel setup = new SetupSettingsPanel();
            setup.Settings = project.Setup;
            PreviewSettingsPanel preview = new PreviewSettingsPanel();
            preview.Settings = (PreviewSettings)project.Preview.Clone();
            NotifySettingsPanel notify = new NotifySettingsPanel();
            notify.Settings = (NotifySettings)project.Notify.Clone();
            ShutterSettingsPanel shutter = new ShutterSettingsPanel();
            shutter.Settings = (ShutterSettings)project.ShutterSettings.Clone();
            RamperSettingsPanel ramper = new RamperSettingsPanel();
            ramper.opts = AppOptions;
            ramper.project = project;
            ramper.programSettings = project.Program;
            ramper.Settings = (RamperSettings)project.Ramper.Clone();

            SettingsDialog dialog = new SettingsDialog("Project Settings");
            dialog.AddPage("Capture", capture.Panel);
            dialog.AddPage("Interval", interval.Panel);
            dialog.AddPage("Program", program.Panel);
            dialog.AddPage("Setup", setup.Panel);
            dialog.AddPage("Preview", preview.Panel);
            dialog.AddPage("Notify", notify.Panel);
            dialog.AddPage("Shutter", shutter.Panel);
            dialog.AddPage("Ramper", ramper.Panel);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // the copy's folder preview names a session folder: the project stays in its own session
                capture.Settings.sessionFolderPathName = project.Capture.sessionFolderPathName;
                project.Capture = capture.Settings;
                project.IntervalSettings = interval.Settings;
                project.Program = program.Settings;
                project.Setup = setup.Settings;
                project.Preview = preview.Settings;
                project.Notify = notify.Settings;
                project.ShutterSettings = shutter.Settings;
                project.Ramper = ramper.Settings;
                project.changed = true;
                UpdateProjectControls();
            }
            dialog.Dispose();
        }

        /// <summary>
        /// The main and auto-ramp options on the pages of a dialog, the main ones a copy; OK saves them in the options file.
        /// </summary>
        private void OnOptionsClick(object sender, EventArgs e)
        {
            MainOptionsControl main = new MainOptionsControl();
            main.Options = (GBOptions.MainOptions)AppOptions.mainOpts.Clone();
            AutoRampOptionsControl autoRamp = new AutoRampOptionsControl();
            autoRamp.Options = AppOptions.autorampOpts;

            SettingsDialog dialog = new SettingsDialog("Options");
            dialog.AddPage("Main", main.Panel);
            dialog.AddPage("AutoRamp", autoRamp.Panel);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                AppOptions.mainOpts = main.Options;
                AppOptions.autorampOpts = autoRamp.Options;
                SaveOptions();
                UpdateProgramOptionMembers();
            }
            dialog.Dispose();
        }
    }
}
