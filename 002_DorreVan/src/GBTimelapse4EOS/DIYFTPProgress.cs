using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace StatusCodes
{
    public static class TimelapseStatus
    {
        static StatusForm statusForm = null;

        #region public members

        //---------------------------------------
        static public void Show()
        {
            if (statusForm == null)
            {
                statusForm = new StatusForm();
                statusForm.TopMost = true;
                if ( WindowSize.Width > 20 && WindowSize.Height > 20 ) statusForm.Size = WindowSize;
                statusForm.Location = WindowLocation;
                statusForm.DisplayAndRun();
            }
        }

        static public void Hide()
        {
            if (statusForm != null)
            {
                WindowLocation = statusForm.Location;
                WindowSize = statusForm.Size;
                statusForm.CloseWindow();
                statusForm = null;
            }
        }

        //---------------------------------------
        public static void SetMessage(string n)
        {
            if (statusForm != null) statusForm.SetMessageText(n);
        }

        static public void SetStatus(string n)
        {
            if (statusForm != null) statusForm.SetStatusText(n);

        }
        static public  void SetStatusWithSeverity(string n, OperationStatus e)
        {
            if (statusForm != null) statusForm.SetStatusTextWithSeverity(n, e);
        }

        static public void SetMessageWithSeverity(string n, OperationStatus e)
        {
            if (statusForm != null) statusForm.SetMessageTextWithSeverity(n, e);
        }

        static public void SetElapsed(TimeSpan n)
        {
            if (statusForm != null) statusForm.SetElapsedTime(n);
        }

        static public void UpdateStatus()
        {
            if (statusForm != null)
            {
                StringBuilder g = new StringBuilder();
                if (ActiveProject.Mode == TordeVex.Project.ProjectMode.Manual)
                {
                    TimelapseStatus.SetStatus("Manual timelapse running");
                }
                else if (ActiveProject.Mode == TordeVex.Project.ProjectMode.Program)
                {
                    TimelapseStatus.SetStatus("Project program running");
                    g.AppendLine(ActiveProject.Program.Frequency());
                    g.AppendLine(ActiveProject.Program.Start());
                    g.AppendLine(ActiveProject.Program.End());

                    switch (ActiveProject.Program.CurrentState)
                    {
                        case TordeVex.ProgramSettings.State.Idle:
                            statusForm.SetProgress(0);
                            g.AppendLine("Idle");
                            break;
                        case TordeVex.ProgramSettings.State.Waiting:
                            statusForm.SetProgress(0);
                            DateTime when = ActiveProject.Program.NextStartTime(CameraLocation, ActiveProject.Capture.timelapseInterval);
                            g.AppendLine(string.Format("Waiting until next start time: {0}", when.ToString()));
                            break;
                        case TordeVex.ProgramSettings.State.Beginning:
                            statusForm.SetProgress(0);
                            g.AppendLine("Beginning");
                            break;
                        case TordeVex.ProgramSettings.State.Running:
                            if (ActiveProject.Program.EndCondition == TordeVex.ProgramSettings.EndWhen.AtStep)
                            {
                                g.AppendLine("Running");
                                int percentage = (100 * ActiveProject.Program.CompletedStepCount) / ActiveProject.Program.EndStepCount;
                                percentage = Math.Min(100, percentage);
                                statusForm.SetProgress(percentage);
                            }
                            else
                            {
                                DateTime when2 = ActiveProject.Program.NextEndTime(ActiveProject.Program.TimeStarted, CameraLocation, ActiveProject.Capture.timelapseInterval);
                                g.AppendLine(string.Format("Running until next end time: {0}", when2.ToString()));

                                TimeSpan current = DateTime.Now.Subtract(ActiveProject.Program.TimeStarted);
                                TimeSpan whole = when2.Subtract(ActiveProject.Program.TimeStarted);
                                int percentage = (int)((100 * current.Ticks) / whole.Ticks);
                                percentage = Math.Min(100, percentage);
                                statusForm.SetProgress(percentage);
                            }
                            break;
                        case TordeVex.ProgramSettings.State.Paused:
                            g.AppendLine("Paused");
                            break;
                        case TordeVex.ProgramSettings.State.Ending:
                            g.AppendLine("Ending");
                            break;
                    }

                }

                g.AppendLine(string.Format("{0} steps completed", ActiveProject.Program.CompletedStepCount));
                statusForm.SetProjectInfo(g.ToString());
            }
        }

        static public void SetTimingText(string n)
        {
            if (statusForm != null) statusForm.SetTimingLabelText(n);
        }
        //---------------------------------------
        #endregion

        public static string WindowTitle;
        public static TordeVex.Project ActiveProject;
        public static GBOptions.CamLocation CameraLocation;
        public static System.Drawing.Point WindowLocation;
        public static System.Drawing.Size WindowSize;
    }

}
