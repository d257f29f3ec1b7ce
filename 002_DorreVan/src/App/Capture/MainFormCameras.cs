/*
 * Partial MainForm code that ties camera discovery, connection and selection to the window, and
 * routes status and log text to labels and the log box from any thread. A camera list handed to
 * ReloadCameraList is bound to CameraSelector. AutoConnectCamera then picks a descriptor by the
 * project's connect rules and asks SessionControl to connect it. Most cross-thread output is
 * queued with BeginInvoke and a UiAction delegate, and the target is called directly when
 * BeginInvoke throws. Per-camera status strings are stored on the camera object and reach the
 * labels only when that camera belongs to the active entry. Project handlers disconnect cameras
 * before replacing CurrentProject, and button handlers forward into these routines.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Media;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using GBOptions;
using TordeVex;
using ValsaRo.Properties;

using ActiveCameraHost = App.Events.Core.PropertyContext;
using App.Events.Core;
using StatusCodes;

namespace App.Capture
{
    using Camera = App.Events.Commands.CameraSession;

    public partial class MainForm : Form
    {
        #region camera selection code

        /// <summary>
        /// Activate the camera entry next to or before the active one
        ///</summary> 
        private void SelectAdjacentCamera(bool next)
        {
            // With zero or one entry there is no other camera to move to, so nothing is activated.
            int entryCount = CameraEntries.Count;
            if (entryCount > 1)
            {
                // Both neighbours are worked out on every call, although only one of them is
                // activated at the end.
                CameraEntry previousEntry = null;
                CameraEntry nextEntry = null;
                CameraEntry firstEntry = (CameraEntry)CameraEntries[0];
                CameraEntry lastEntry = (CameraEntry)CameraEntries[entryCount - 1];
                // If the active entry is not in the list, IndexOf gives -1: index < count-1 then
                // picks entry 0 as next, and index > 0 fails so the last entry becomes previous.
                int index = CameraEntries.IndexOf(ActiveCameraEntry);

                // Forward wraps around. With 3 entries and index 2, next becomes entry 0.
                if (index < entryCount - 1)
                    nextEntry = (CameraEntry)CameraEntries[index + 1];
                else
                    nextEntry = firstEntry;

                // Backward wraps around. With index 0, previous becomes the last entry; with index
                // 2 of 3, it becomes entry 1.
                if (index > 0)
                    previousEntry = (CameraEntry)CameraEntries[index - 1];
                else
                    previousEntry = lastEntry;

                if (next)
                    ActivateCameraEntry(nextEntry);
                else
                    ActivateCameraEntry(previousEntry);
            }
        }

        /// <summary>
        /// Reload the list of detected cameras and keep the current selection
        ///</summary> 
        public void ReloadCameraList(ArrayList cameraItems)
        {
            // The selected camera's name is saved before the combo is rebound, so the same camera
            // can be selected again afterwards.
            string selectedName = null;

            // The cast assumes every combo item is a CameraDescriptor. A selection whose camera is
            // not available is not carried over.
            if (CameraSelector.Items.Count > 0)
            {
                ActiveCameraHost.CameraDescriptor selectedItem = (ActiveCameraHost.CameraDescriptor)CameraSelector.SelectedItem;
                if (selectedItem.IsAvailable)
                    selectedName = string.Copy(selectedItem.GetName());
            }

            // A new ArrayList is filled from the caller's items, so adding or removing items in
            // cameraItems later does not change the bound list.
            CameraList = new ArrayList();
            foreach (ActiveCameraHost.CameraDescriptor item in cameraItems)
                CameraList.Add(item);

            // PendingRequestCount takes the number of cameras found. A count of zero makes the
            // status read "No cameras detected".
            PendingRequestCount = CameraList.Count;

            if (PendingRequestCount > 0)
                SetStatusTextSafe("");
            else
                SetStatusTextSafe("No cameras detected");

            // Items show their "Displayname" property. FindStringExact below searches this display
            // text, so the old selection comes back only when GetName() and Displayname give the
            // same string.
            CameraSelector.DataSource = CameraList;
            CameraSelector.DisplayMember = "Displayname";
            CameraSelector.Enabled = true;

            if (selectedName != null)
            {
                // FindStringExact ignores case and returns -1 when the name is missing; the
                // selection made by rebinding is then left as it is.
                int index = CameraSelector.FindStringExact(selectedName);
                if (index >= 0)
                    CameraSelector.SelectedIndex = index;
            }

            // Passing null lets AutoConnectCamera search CameraList by the project's automatic
            // connect rules.
            AutoConnectCamera(null);
            RefreshControls();
        }

        /// <summary>
        /// Request a scan for cameras
        ///</summary> 
        private void ScanForCameras(bool force)
        {
            // Nothing is scanned while the form is shutting down or when SyncCameraStateFlag
            // returns false.
            if (!IsShuttingDown && SyncCameraStateFlag())
            {
                // While a timelapse mode is active (Mode not 0) and the project already has all
                // its cameras, an unforced scan is refused. Example: NumberOfCameras 2, 2
                // connected, force false, so "Too busy" is shown and no scan runs.
                if (CurrentProject.Mode != 0 && ConnectedCameraCount >= CurrentProject.Setup.NumberOfCameras && !force)
                {
                    SetStatusTextSafe("Too busy to scan for cameras now");
                }
                else
                {
                    SetStatusTextSafe("Scanning for cameras");
                    // The status text is set before the request goes to SessionControl for this
                    // form's CameraHostSlot.
                    SessionControl.ScanForCameras(CameraHostSlot);
                }
            }
        }

        /// <summary>
        /// Connect the given camera or pick one according to the project setup
        ///</summary> 
        private void AutoConnectCamera(ActiveCameraHost.CameraDescriptor cameraItem)
        {
            // Stays true unless the project's camera count has been reached. A connect still also
            // needs a chosen cameraItem.
            bool connectAllowed = true;

            // An explicit camera in manual mode is checked only against the global
            // MaximumNumberOfCameras, not the project's NumberOfCameras. Example: NumberOfCameras
            // 1, maximum 4, 1 connected: the selected camera is still connected.
            if (cameraItem != null && !CurrentProject.Setup.ConnectAutomatic
                && ConnectedCameraCount < AppOptions.mainOpts.MaximumNumberOfCameras)
            {
                connectAllowed = true;
            }
            else if (ConnectedCameraCount >= CurrentProject.Setup.NumberOfCameras)
            {
                // At or above the project's count, nothing connects. This also holds for an
                // explicit item when ConnectAutomatic is on.
                connectAllowed = false;
            }
            else if (CurrentProject.Setup.ConnectAutomatic && cameraItem == null && CameraList != null)
            {
                // These flags only hold the result of the most recent comparison and are not read
                // after the search.
                bool modelMatches = false;
                bool nameMatches = false;

                #region connect any camera
                // The three modes are tested in order and the first one set decides: any camera,
                // then model, then name.
                if (CurrentProject.Setup.ConnectAnyCamera)
                {
                    // Any-camera mode only connects when FindOtherInstance returns null.
                    if (FindOtherInstance() == null)
                    {
                        // Exceptions inside the search are swallowed. cameraItem keeps whatever it
                        // held when the throw happened, which may be null, and then no connect is
                        // requested.
                        try
                        {
                            // The camera shown in the selector is preferred while it is available.
                            // Otherwise the first available entry of CameraList is used.
                            cameraItem = (ActiveCameraHost.CameraDescriptor)CameraSelector.SelectedItem;
                            if (cameraItem != null && !cameraItem.IsAvailable)
                                cameraItem = null;

                            if (cameraItem == null)
                            {
                                IEnumerator items = CameraList.GetEnumerator();
                                // The loop ends at the first available camera, because cameraItem
                                // is then non-null.
                                while (items.MoveNext() && cameraItem == null)
                                {
                                    ActiveCameraHost.CameraDescriptor item = (ActiveCameraHost.CameraDescriptor)items.Current;
                                    if (item.IsAvailable)
                                        cameraItem = item;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                #endregion
                #region connect only the configured model
                else if (CurrentProject.Setup.ConnectOnlyModel)
                {
                    try
                    {
                        string modelName;
                        // Model mode takes the first available camera whose model name, as derived
                        // by FindModelName from the camera's name, equals ConnectModelName,
                        // ignoring case.
                        IEnumerator items = CameraList.GetEnumerator();
                        while (items.MoveNext() && cameraItem == null)
                        {
                            ActiveCameraHost.CameraDescriptor item = (ActiveCameraHost.CameraDescriptor)items.Current;
                            if (item.IsAvailable)
                            {
                                modelName = TalmeVio.CameraModel.FindModelName(item.GetName());
                                // string.Compare with ignoreCase true, so "abc" and "ABC" count as
                                // the same model.
                                modelMatches = string.Compare(CurrentProject.Setup.ConnectModelName, modelName, true) == 0;
                                if (modelMatches)
                                    cameraItem = item;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                #endregion
                #region connect only the configured names
                else if (CurrentProject.Setup.ConnectOnlyName)
                {
                    try
                    {
                        // Name mode goes through the cameras in list order and, for each available
                        // one, through every configured name. The first match on either test below
                        // ends both loops.
                        IEnumerator items = CameraList.GetEnumerator();
                        while (items.MoveNext() && cameraItem == null)
                        {
                            ActiveCameraHost.CameraDescriptor item = (ActiveCameraHost.CameraDescriptor)items.Current;
                            if (item.IsAvailable)
                            {
                                IEnumerator names = CurrentProject.Setup.ConnectCameraNameList.GetEnumerator();
                                while (names.MoveNext() && cameraItem == null)
                                {
                                    string name = (string)names.Current;
                                    // Exact name match ignoring case against each entry of
                                    // ConnectCameraNameList.
                                    nameMatches = string.Compare(name, item.GetName(), true) == 0;
                                    if (nameMatches)
                                        cameraItem = item;
                                    else if (item.HasGenericName())
                                    {
                                        // For cameras with a generic name, the project's model
                                        // name, with underscores turned to spaces and upper-cased,
                                        // is looked for in the upper-cased description. Example:
                                        // "Abc_12" becomes "ABC 12". This test does not depend on
                                        // the configured name being checked.
                                        string currentModel = CurrentProject.Setup.CurrentModelName.Replace('_', ' ').ToUpper();
                                        modelMatches = item.GetDescription().ToUpper().Contains(currentModel);
                                        if (modelMatches)
                                            cameraItem = item;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                #endregion
            }

            // Only an allowed and chosen camera is connected. Its name is shown in the status
            // before the request goes out.
            if (connectAllowed && cameraItem != null)
            {
                SetStatusTextSafe(string.Format("Connecting {0}", cameraItem.GetName()));
                SessionControl.ConnectCamera(CameraHostSlot, cameraItem);
            }
        }

        #endregion

        #region log code

        /// <summary>
        /// Clear the log lines
        /// </summary>
        public void ClearLogText(string line)
        {
            // The line parameter is not used. It lets the method be wrapped in a UiAction for
            // BeginInvoke.
            LogTextBox.Text = "";
        }

        /// <summary>
        /// Clear the log lines from any thread
        /// </summary>
        public void QueueClearLog()
        {
            // BeginInvoke queues the clear on the UI thread. If it throws, for example before the
            // window handle exists, the box is cleared on the calling thread.
            try
            {
                BeginInvoke(new UiAction(this.ClearLogText), new object[] { "" });
            }
            catch (Exception)
            {
                this.ClearLogText("");
            }
        }

        // ********************************************************************
        /// <summary>
        /// Append message to the log lines
        /// </summary>
        /// <param name="line">line to be appended</param>
        /// *************************************************************
        public void AppendLog(string line)
        {
            // Every log line is prefixed with the current time, formatted with ImageFormatText in
            // invariant culture, and a dash.
            line = DateTime.Now.ToString(ImageFormatText, DateTimeFormatInfo.InvariantInfo) + "-" + line;

            //dont let the log text box grow too large
            if (LogTextBox.Text.Length > (32000 - line.Length))
            {
                LogTextBox.Text = LogTextBox.Text.Remove(0, line.Length);
            }

            // AppendText adds at the end and the newline keeps one entry per line.
            LogTextBox.AppendText(line + Environment.NewLine);
        }

        // ********************************************************************
        /// <summary>
        /// Append message with a second time stamp to the log lines
        /// </summary>
        /// <param name="line">line to be appended</param>
        /// *************************************************************
        public void AppendTimestampedLog(string line)
        {
            // Two time stamps result. The inner one uses ShutterSpeedText and AppendLog then adds
            // the ImageFormatText one, giving "outer-inner-line".
            AppendLog(
                DateTime.Now.ToString(ShutterSpeedText, DateTimeFormatInfo.InvariantInfo)
                + "-" + line);
        }

        // ********************************************************************
        /// <summary>
        /// Append message to the log lines from any thread
        /// </summary>
        /// <param name="line">line to be appended</param>
        /// *************************************************************
        private void QueueAppendLog(string line)
        {
            try
            {
                // Queued onto the UI thread. When BeginInvoke throws, the line is appended
                // directly on the calling thread.
                BeginInvoke(new UiAction(this.AppendLog), new object[] { line });
            }
            catch (Exception)
            {
                this.AppendLog(line);
            }
        }

        private void QueueServiceLog(string line)
        {
            try
            {
                // The line reaches RunnerState unchanged, with no time stamp, unlike
                // QueueServiceWrite which goes through WriteServiceLog.
                BeginInvoke(new UiAction(RunnerState.AppendLine), new object[] { line });
            }
            catch (Exception)
            {
                RunnerState.AppendLine(line);
            }
        }

        /// <summary>
        /// Append message only when it differs from the previous one
        /// </summary>
        private void QueueChangedStatusLog(string line)
        {
            // Case-insensitive comparison with the previous line. On the first call lastQueuedLine
            // is null, which never equals a non-null line, so the first line is always logged.
            if (string.Compare(lastQueuedLine, line, true) != 0)
            {
                try
                {
                    BeginInvoke(new UiAction(this.AppendLog), new object[] { line });
                }
                catch (Exception)
                {
                    this.AppendLog(line);
                }
            }
            // Updated on every call, including suppressed ones, so only consecutive repeats are
            // dropped. Example: "A", "a", "B", "A" logs A, B, A.
            lastQueuedLine = string.Copy(line);
        }

        private void QueueTimestampedLog(string line)
        {
            try
            {
                // Same queue-or-direct pattern, but through AppendTimestampedLog, so the line gets
                // both time stamps.
                BeginInvoke(new UiAction(this.AppendTimestampedLog), new object[] { line });
            }
            catch (Exception)
            {
                this.AppendTimestampedLog(line);
            }
        }

        /// ********************************************************************
        /// <summary>
        /// Save the log lines to a file
        /// </summary>
        /// <param name="path">path to save the log</param>
        /// *************************************************************    
        private void SaveLogFile(string path, string lines)
        {
            try
            {
                // CreateText creates the file or overwrites an existing one. Any failure is
                // reported in the log with the path and the exception message, and nothing is
                // thrown to the caller.
                FileInfo file = new FileInfo(path);
                StreamWriter writer = file.CreateText();
                writer.Write(lines);
                writer.Close();
            }
            catch (Exception e)
            {
                QueueAppendLog("Error saving log '" + path + "' " + e.Message);
            }
        }

        /// ********************************************************************
        /// <summary>
        /// Save session log to file
        /// </summary>
        /// <param name="path">path to save the log</param>
        /// *************************************************************  
        private void SaveSessionLog(string path)
        {
            StringBuilder logFileName = new StringBuilder(path);

            // An empty path means no session log is written, not even the mirror copy.
            if (logFileName.ToString().Length > 0)
            {
                #region ensure log path directory exists
                // The path is treated as a folder and created when missing. Creation errors are
                // ignored here, and the later write failure is then reported by SaveLogFile.
                if (!Directory.Exists(logFileName.ToString()))
                {
                    try
                    {
                        Directory.CreateDirectory(logFileName.ToString());
                    }
                    catch
                    {
                    }
                }
                #endregion

                #region compose unique name for session log file

                // The file name starts with "SessionLog" and takes on folder names from the path
                // so logs of different capture folders do not overwrite each other.
                StringBuilder suffixBuilder = new StringBuilder("SessionLog");
                // Only backslash separates segments, so a path written with forward slashes is one
                // segment.
                string[] splits = path.Split(new char[] { '\\' });
                bool foundProjectFolder = false;
                string suffix, fileName;

                // append the project folder and everything after it
                for (int i = 0; i < splits.Length; i++)
                {
                    // From the first segment equal to ProjectSubfolderName (ignoring case), that
                    // segment and every later non-empty segment are added with "_". Example:
                    // "D:\Shots\Proj\Day1\" with subfolder "Proj" gives
                    // "SessionLog_Proj_Day1.txt". If no segment matches, the name is just
                    // "SessionLog.txt".
                    if (!foundProjectFolder)
                    {
                        if (string.Compare(splits[i], CurrentProject.Capture.ProjectSubfolderName, true) == 0)
                        {
                            foundProjectFolder = true;
                            suffixBuilder.Append("_");
                            suffixBuilder.Append(splits[i]);
                        }
                    }
                    else if (splits[i].Length > 0)
                    {
                        suffixBuilder.Append("_");
                        suffixBuilder.Append(splits[i]);
                    }
                }
                suffixBuilder.Append(".txt");

                suffix = suffixBuilder.ToString();

                // Path and name are joined directly, so the file lands inside the folder only when
                // path ends with a backslash. Example:
                // "D:\Shots\Proj\Day1\SessionLog_Proj_Day1.txt".
                fileName = path + suffix;

                #endregion

                // DontSaveSessionLogs only suppresses this main copy. The mirror copy below is
                // controlled by SaveSessionLogCopy alone.
                if (!AppOptions.mainOpts.DontSaveSessionLogs)
                    SaveLogFile(fileName, LogTextBox.Text);

                // save a copy in mirror directory 
                if (AppOptions.mainOpts.SaveSessionLogCopy)
                {
                    logFileName = new StringBuilder();
                    logFileName.Append(AppOptions.mainOpts.SessionLogCopyFolder);

                    // An empty SessionLogCopyFolder means no mirror copy is written.
                    if (logFileName.ToString().Length > 0)
                    {
                        if (!Directory.Exists(logFileName.ToString()))
                        {
                            try
                            {
                                Directory.CreateDirectory(logFileName.ToString());
                            }
                            catch
                            {
                            }
                        }

                        // "\SessionLog" is added before a suffix that itself begins with
                        // "SessionLog". Example: "E:\Logs\SessionLogSessionLog_Proj_Day1.txt".
                        logFileName.Append("\\SessionLog");
                        logFileName.Append(suffix);

                        fileName = logFileName.ToString();

                        SaveLogFile(fileName, LogTextBox.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Let the user save the log lines to a chosen file
        /// </summary>
        private void ShowSaveLogDialog()
        {
            // The dialog component is shared with project saving, so the name, extension and
            // filter are set again on every call.
            SaveProjectDialog.FileName = "SessionLog";
            SaveProjectDialog.DefaultExt = ".txt";
            SaveProjectDialog.Filter = "Text documents (*.txt)|*.txt|All files (*.*)|*.*";

            // The dialog opens in a SessionLogs folder under ProjectFilePath, created when
            // missing, with creation errors ignored.
            SaveProjectDialog.InitialDirectory = ProjectFilePath + "\\SessionLogs\\";

            if (!Directory.Exists(SaveProjectDialog.InitialDirectory))
            {
                try
                {
                    Directory.CreateDirectory(SaveProjectDialog.InitialDirectory);
                }
                catch
                {
                }
            }
            SaveProjectDialog.AddExtension = true;
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            SaveProjectDialog.RestoreDirectory = true;

            if (SaveProjectDialog.ShowDialog() == DialogResult.OK)
            {
                // The log is only written when the user confirms with OK.
                SaveLogFile(SaveProjectDialog.FileName, LogTextBox.Text);
            }
        }

        /// ********************************************************************
        /// <summary>
        /// Append time stamped message to the service log
        /// </summary>
        /// *************************************************************************
        public void WriteServiceLog(string line)
        {
            // Uses the same time stamp format as AppendLog, so the session log and the service log
            // can be matched line by line.
            line = DateTime.Now.ToString(ImageFormatText, DateTimeFormatInfo.InvariantInfo) + "-" + line;
            RunnerState.AppendLine(line);
        }

        private void QueueServiceWrite(string line)
        {
            try
            {
                // Queued through WriteServiceLog so the time stamp is added on the UI thread.
                // Direct call when BeginInvoke throws.
                BeginInvoke(new UiAction(WriteServiceLog), new object[] { line });
            }
            catch (Exception)
            {
                WriteServiceLog(line);
            }
        }

        #endregion

        #region camera handlers

        /// ********************************************************************
        /// <summary>
        /// Copy the images from the memory card of the active camera
        /// into the copy folder when one is configured
        ///</summary> 
        public void CopyImagesFromMemoryCard()
        {
            // ActiveCameraEntry must not be null, because only its Camera is checked.
            if (ActiveCameraEntry.Camera != null)
            {
                Camera camera = ActiveCameraEntry.Camera;

                // save the project folder
                string localFolderName = string.Copy(CurrentProject.FolderName);
                // Folder, path and capture folder are saved as copies so they can be put back once
                // the copy has redirected them.
                string localProjectPath = string.Copy(ProjectFilePath);
                // save the capture folder
                string localCaptureFolder = string.Copy(CurrentProject.Capture.FolderName);

                // When a copy folder is configured, all three locations point to it during the
                // copy and a new capture session is flagged.
                if (AppOptions.mainOpts.CopyImageFolder.Length > 0)
                {
                    CurrentProject.FolderName = string.Copy(AppOptions.mainOpts.CopyImageFolder);
                    ProjectFilePath = string.Copy(AppOptions.mainOpts.CopyImageFolder);
                    CurrentProject.Capture.FolderName = string.Copy(AppOptions.mainOpts.CopyImageFolder);
                    CurrentProject.Capture.BeginNewSession = true;
                }
                // Lines written through MainOptions.lineWriter now go to the status label via
                // SetStatusTextSafe, from any thread.
                MainOptions.lineWriter = new MainOptions.LogLineHandler(this.SetStatusTextSafe);

                AppendLog(string.Format("previously {0} was last file copied from memory card", AppOptions.mainOpts.LastImageNameCopiedFromCamera));

                // CopyCameraFolder does the copying for this camera and project and returns one
                // summary line, which is logged.
                string line = AppOptions.mainOpts.CopyCameraFolder(camera, CurrentProject);

                Thread.Sleep(1000);

                AppendLog(line);

                SaveOptions();

                Thread.Sleep(1000);

                // The report, log lines and notification happen only when at least one image was
                // copied. The counter and names are read from mainOpts after the copy.
                if (AppOptions.mainOpts.NumberImagesCopiedFromCamera > 0)
                {
                    string report;

                    // Two report forms: with a first image name the range is shown, otherwise only
                    // the last name. Example: "12 images copied from memory card from A to B".
                    if (AppOptions.mainOpts.FirstImageNameCopiedFromCamera.Length > 0)
                        report = string.Format("{0} images copied from memory card from {1} to {2}",
                            AppOptions.mainOpts.NumberImagesCopiedFromCamera, AppOptions.mainOpts.FirstImageNameCopiedFromCamera,
                            AppOptions.mainOpts.LastImageNameCopiedFromCamera);
                    else
                        report = string.Format("{0} images copied from memory card up to {1}",
                            AppOptions.mainOpts.NumberImagesCopiedFromCamera, AppOptions.mainOpts.LastImageNameCopiedFromCamera);

                    SetStatusTextSafe(report);
                    AppendLog(report);
                    AppendLog(string.Format("{0} was last file copied from memory card", AppOptions.mainOpts.LastImageNameCopiedFromCamera));

                    // Both notification switches are saved and forced on so this message goes out
                    // whatever the user has set, then restored right after sendMessage.
                    bool notificationState = AppOptions.communicationOpts.NotificationEnabled;
                    bool emailState = AppOptions.communicationOpts.EnableEmailNotification;

                    AppOptions.communicationOpts.NotificationEnabled = true;
                    AppOptions.communicationOpts.EnableEmailNotification = true;

                    string msg;

                    if (CurrentProject != null)
                        msg = string.Format("{0} {1} images were copied from camera card",
                                CurrentProject.FileName, AppOptions.mainOpts.NumberImagesCopiedFromCamera);
                    else
                        msg = string.Format("{0} images were copied from camera card",
                                AppOptions.mainOpts.NumberImagesCopiedFromCamera);

                    AppOptions.communicationOpts.sendMessage(msg, report.ToString(), null);

                    AppOptions.communicationOpts.NotificationEnabled = notificationState;
                    AppOptions.communicationOpts.EnableEmailNotification = emailState;
                }

                // The saved locations are put back only when they were redirected above, and a new
                // capture session is flagged again.
                if (AppOptions.mainOpts.CopyImageFolder.Length > 0)
                {
                    CurrentProject.FolderName = string.Copy(localFolderName);
                    ProjectFilePath = string.Copy(localProjectPath);
                    CurrentProject.Capture.FolderName = string.Copy(localCaptureFolder);
                    CurrentProject.Capture.BeginNewSession = true;
                }
            }
        }

        /// ********************************************************************
        /// <summary>
        /// Handler for when a camera is disconnected
        /// </summary> 
        public void OnCameraDisconnected(Camera caller)
        {
            // The disconnect shows in both the status label and the log, using the camera's own
            // name.
            SetStatusTextSafe(string.Format("{0} disconnected", caller.GetName()));
            AppendLog(string.Format("{0} disconnected", caller.GetName()));

            // A forced scan skips the "too busy" refusal in ScanForCameras, so a replacement
            // camera can be found while a timelapse runs.
            if (!IsShuttingDown)
                ScanForCameras(true);
        }

        /// ********************************************************************
        /// <summary>
        /// Handler for explicit disengage camera button
        /// </summary> 
        private void DisengageCamera(Camera caller)
        {
            if (caller != null)
            {
                AppendLog(string.Format("{0} disengaged", caller.GetName()));
                // The camera is marked not engaged first, so the rebuilt list and the refreshed
                // controls reflect the new state.
                caller.SetEngaged(false);
                RebuildCameraList();
                RefreshControls();
            }
        }

        /// ********************************************************************
        /// <summary>
        /// Start downloading the images of the camera memory card
        /// </summary> 
        private void StartCardDownload(Camera caller)
        {
            if (caller != null)
            {
                // Zero free shots is taken to mean a full or missing card: the user is told and no
                // download starts.
                if (caller.GetFreeShots() == 0u)
                {
                    MessageBox.Show(string.Format("{0} memory card is full or missing\r\nWse Setup:SaveTo Computer instead", caller.GetName()));
                }
                else if (!ExportWorker.IsBusy)
                {
                    ExportWorker.RunWorkerAsync(caller);
                }
            }
        }

        private void CancelCameraCapture(Camera caller)
        {
            if (caller != null)
            {
                try
                {
                    // A CameraException from cancelling is swallowed without logging or beep.
                    caller.CancelCapture(false);
                }
                catch (CameraException)
                {
                }
            }
        }

        private void ReleaseCamera(Camera caller)
        {
            if (caller != null)
            {
                try
                {
                    // Unlike cancelling, a failed release is reported through LogException, which
                    // beeps and shows the message.
                    caller.Release(false);
                }
                catch (CameraException ex)
                {
                    LogException(ex.Message, null);
                }
            }
        }

        /// <summary>
        /// Does nothing; OnBulbStateChanged calls it when a bulb exposure starts.
        /// </summary>
        private void OnCameraIdle(Camera caller)
        {
        }

        /// ********************************************************************
        /// <summary>
        /// Play the system beep
        /// </summary>
        private void PlayBeep(string reason)
        {
            // The reason is only logged when debugging panels are enabled; the beep always plays.
            if (AppOptions.mainOpts.ShowDebuggingPanels)
                QueueAppendLog(string.Format("Beep '{0}'", reason));
            SystemSounds.Beep.Play();
        }

        #endregion

        #region display routines

        /// ********************************************************************
        /// <summary>
        /// Display the status string for operator
        /// </summary>
        private void SetStatusText(string line)
        {
            CameraStatusLabel.Text = line;
        }

        /// ********************************************************************
        /// <summary>
        /// Display the status string for operator from any thread
        /// </summary>
        private void SetStatusTextSafe(string line)
        {
            try
            {
                // Off the UI thread the update is queued with BeginInvoke, on it the label is set
                // directly. Any exception is dropped, so the text is lost if the form cannot take
                // it.
                if (this.InvokeRequired)
                    this.BeginInvoke(new UiAction(this.SetStatusText), new object[] { line });
                else
                    SetStatusText(line);
            }
            catch (Exception)
            {
            }
        }

        private void SetSecondaryText(string line)
        {
            FramesStatusLabel.Text = line;
        }

        /// ********************************************************************
        /// <summary>
        /// Display the secondary string for operator from any thread
        /// </summary>
        /// <param name="line">line to be displayed</param>
        private void SetSecondaryTextSafe(string line)
        {
            try
            {
                // Same pattern as SetStatusTextSafe, for the secondary label.
                if (this.InvokeRequired)
                    this.BeginInvoke(new UiAction(this.SetSecondaryText), new object[] { line });
                else
                    SetSecondaryText(line);
            }
            catch (Exception)
            {
            }
        }

        /// ********************************************************************
        /// <summary>
        /// Display the count, shown in red when it is "(0)"
        /// </summary>   
        private void SetCountText(string line)
        {
            ExposureLabel.Text = line;

            // Only the exact text "(0)" turns the label red; every other text, including an empty
            // one, sets black.
            if (string.Compare(line, "(0)", true) == 0)
                ExposureLabel.ForeColor = Color.Red;
            else
                ExposureLabel.ForeColor = Color.Black;
        }

        private void SetThirdText(string line)
        {
            ScriptNameLabel.Text = line;
        }

        private void SetFourthText(string line)
        {
            SpeedStatusLabel.Text = line;
        }

        private void QueueDummyUpdate()
        {
            try
            {
                // ProcessUpdateRequest is run on the UI thread with the argument "dummy", or
                // directly when BeginInvoke throws.
                this.BeginInvoke(new UiAction(this.ProcessUpdateRequest), new object[] { "dummy" });
            }
            catch (Exception)
            {
                this.ProcessUpdateRequest("dummy");
            }
        }

        private void SetFifthText(string line)
        {
            DiskStatusLabel.Text = line;
        }

        /// ********************************************************************
        /// <summary>
        /// Keep the text on the camera and show it when the camera is active
        /// </summary>   
        private void SetCameraLabel(Camera caller, string status)
        {
            try
            {
                // The text is stored on the camera whatever camera is active; the label only
                // changes when the caller is the active camera. Exceptions, such as a null caller
                // or active entry, are dropped.
                caller.DiskStatusText = status;

                if (caller == ActiveCameraEntry.Camera)
                {
                    if (this.InvokeRequired)
                        this.BeginInvoke(new UiAction(this.SetFifthText), new object[] { status });
                    else
                        SetFifthText(status);
                }
            }
            catch (Exception)
            {
            }
        }

        private void SetSixthText(string line)
        {
            ErrorStatusLabel.Text = line;
        }

        /// ********************************************************************
        /// <summary>
        /// Keep the status on the camera and show it when the camera is active
        /// </summary>
        private void SetCameraStatus(Camera caller, string status)
        {
            try
            {
                // Same store-then-show rule as SetCameraLabel, for the error label.
                caller.ErrorStatusText = status;

                if (caller == ActiveCameraEntry.Camera)
                {
                    if (this.InvokeRequired)
                        this.BeginInvoke(new UiAction(this.SetSixthText), new object[] { status });
                    else
                        SetSixthText(status);
                }
            }
            catch (Exception)
            {
            }
        }

        private void SetSeventhText(string line)
        {
            ClockStatusLabel.Text = line;
        }

        private void SetEighthText(string line)
        {
            ExportStatusLabel.Text = line;
        }

        /// ********************************************************************
        /// <summary>
        /// Show how many cameras are busy and downloading
        /// </summary> 
        private void UpdateBusyStatus(Camera camera)
        {
            int activeFileTransferCount = 0;
            // Adds up GetImagesRemaining over every entry whose camera is capturing. Each entry
            // must hold a camera, since there is no null check.
            foreach (CameraEntry entry in CameraEntries)
            {
                if (entry.Camera.IsCapturing())
                {
                    activeFileTransferCount += entry.Camera.GetImagesRemaining();
                }
            }

            // Example: interval 00:00:10, this camera 3 remaining, total 5 gives "00:00:10 Busy,
            // 3/5 Downloading".
            string baseText = string.Format("{0} Busy, {1}/{2} Downloading",
                    CurrentProject.timelapseTimer.GetInterval(),
                    camera.GetImagesRemaining(),
                    activeFileTransferCount);

            try
            {
                // Always queued with BeginInvoke, even on the UI thread; the label is set directly
                // when that throws.
                this.BeginInvoke(new UiAction(SetSeventhText), new object[] { baseText });
            }
            catch (Exception)
            {
                SetSeventhText(baseText);
            }
        }

        private void UpdateDownloadStatus(Camera caller)
        {
            string s;
            // Three states: downloading with count, remaining count when not downloading, or empty
            // when nothing remains.
            if (caller.IsDownloading())
                s = string.Format("Downloading {0}", caller.GetImagesRemaining());
            else if (caller.GetImagesRemaining() != 0)
                s = string.Format("Remaining {0}", caller.GetImagesRemaining());
            else
                s = "";

            // Stored on the camera whatever camera is active.
            caller.JobStatusText = s;

            // Only the active camera updates the label, through BeginInvoke with no direct
            // fallback.
            if (caller == ActiveCameraEntry.Camera)
                BeginInvoke(new UiAction(SetEighthText), new object[] { s });
        }

        private void SetNinthText(string line)
        {
            ScriptOutputLabel.Text = line;
        }

        /// ********************************************************************
        /// <summary>
        /// Show the exception and display same to user
        /// </summary>
        /// <param name="text">context</param>
        /// <param name="e">exception</param>
        /// *************************************************************    
        private void LogException(string text, Exception e)
        {
            // Every call beeps. Non-empty text is shown prefixed with "EX" and logged; null or
            // empty text clears the shown error.
            PlayBeep("ShowException");
            if (text != null && text.Length > 0)
            {
                ShowErrorMessage("EX" + text);
                QueueAppendLog(text);
            }
            else ShowErrorMessage("");
        }

        /// ********************************************************************
        /// <summary>
        /// Show a camera error on its status and to the user
        /// </summary>
        /// *************************************************************    
        private void LogCameraError(Camera camera, string text, string importance, Exception e)
        {
            // Without an active entry the error is dropped without any output.
            if (ActiveCameraEntry == null)
                return;

            try
            {
                // The camera's stored status gets a short time prefix. Example: "10:15 Lens
                // error".
                SetCameraStatus(camera, string.Format("{0} {1}", DateTime.Now.ToShortTimeString(), text));

                string message = "";
                // Messages about the active camera leave out its name; others are prefixed with
                // the camera name so the user can tell them apart.
                if (camera == ActiveCameraEntry.Camera)
                    message = text;
                else
                    message = string.Format("{0} {1}", camera.GetName(), text);

                LogException(message, e);
            }
            catch
            {
            }
        }

        /// ********************************************************************
        /// <summary>
        /// Keep a camera status and show it when the camera is active
        /// </summary>
        /// *************************************************************    
        private void LogCameraStatus(Camera camera, string text, string importance, Exception e)
        {
            if (ActiveCameraEntry == null)
                return;

            try
            {
                // Stored directly on the camera. SetCameraStatus is then only used for the active
                // camera, where it stores the same text and updates the label.
                camera.ErrorStatusText = text;

                if (camera == ActiveCameraEntry.Camera)
                    SetCameraStatus(camera, text);
            }
            catch
            {
            }
        }

        /// ********************************************************************
        /// <summary>
        /// Show a camera control error to the user
        /// </summary>
        /// *************************************************************    
        private void LogCamCtrlError(Camera camera, string text, string importance, Exception e)
        {
            try
            {
                string message = "";
                // Without a camera the message gets a time and "CamCtrl:" tag. The secondary label
                // adds a second time in front, for example "10:15 10:15 CamCtrl:busy".
                if (camera != null)
                    message = string.Format("{0} {1}", camera.GetName(), text);
                else
                    message = string.Format("{0} CamCtrl:{1}", DateTime.Now.ToShortTimeString(), text);

                this.SetSecondaryTextSafe(string.Format("{0} {1}", DateTime.Now.ToShortTimeString(), message));
                LogException(message, e);
            }
            catch
            {
            }
        }

        private void SetTenthText(string line)
        {
            ElapsedLabel.Text = line;
        }

        private void QueueTenthText(string line)
        {
            try
            {
                // Queued onto the UI thread, or set directly when BeginInvoke throws.
                this.BeginInvoke(new UiAction(SetTenthText), new object[] { line });
            }
            catch (Exception)
            {
                SetTenthText(line);
            }
        }

        private void SetEleventhText(string line)
        {
            GainLabel.Text = line;
        }

        private void QueueEleventhText(string line)
        {
            try
            {
                // Same queue-or-direct pattern for the gain label.
                this.BeginInvoke(new UiAction(SetEleventhText), new object[] { line });
            }
            catch (Exception)
            {
                SetEleventhText(line);
            }
        }

        private void SetTwelfthText(string line)
        {
            ProgressStatusLabel.Text = line;
        }

        #endregion

        #region camera event handlers

        private void OnJobStatusChanged(Camera camera, App.Events.Jobs.JobStatusChangedEventArgs js)
        {
            // Every job status change refreshes the busy summary for that camera. The event text
            // is logged only when the named trace flag is on.
            UpdateBusyStatus(camera);

            if (AppOptions.debugOpts.IsTraceEnabled("traceJobStatusChangedEvents"))
                QueueAppendLog(string.Concat(js.ToString(), "->", camera.GetName()));
        }

        private void OnShutdownTimerUpdated(Camera caller, App.Events.Commands.ShutdownTimerUpdateEventArgs timer)
        {
            if (AppOptions.debugOpts.IsTraceEnabled("traceShutdownTimerUpdateEvents"))
                QueueAppendLog(string.Concat(timer.ToString(), "->", caller.GetName()));
        }

        private void OnBulbStateChanged(Camera caller, App.Events.Results.BulbEventArgs state)
        {
            if (AppOptions.debugOpts.IsTraceEnabled("traceBulbEvents"))
                QueueAppendLog(string.Concat(state.ToString(), "->", caller.GetName()));

            // Bulb start routes to OnCameraIdle, which does nothing; every other state counts as
            // closed and goes to HandleBulbClosed.
            if (state.IsStarted)
                OnCameraIdle(caller);
            else
            {
                HandleBulbClosed(caller);
            }
        }

        private void OnAfResultChanged(Camera caller, App.Events.Results.AfResultEventArgs result)
        {
            if (AppOptions.debugOpts.IsTraceEnabled("traceAfResultEvents"))
                QueueAppendLog(string.Concat(result.ToString(), "->", caller.GetName()));
        }

        private void OnComponentEvent(Camera caller, App.Events.Core.ObjectEventArgs componentEvent)
        {
        }

        /// <summary>
        /// Copy a captured image into the mirror folder
        /// </summary>
        private void MirrorImageFile(App.Events.Jobs.ImageFile photo)
        {
            string imageFile = string.Copy(photo.FullPathName);
            // Capture folder and image path are both upper-cased for the test, so the match
            // ignores case.
            string projectFolder = string.Copy(CurrentProject.Capture.FolderName).ToUpper();
            string localPath = string.Copy(CurrentProject.Capture.MirrorFolder);

            // The test is Contains, but the next line cuts projectFolder.Length characters from
            // the front, so the part kept is correct when the image path starts with the capture
            // folder.
            if (imageFile.ToUpper().Contains(projectFolder))
            {
                // Example: folder "C:\CAP", file "C:\Cap\Day1\img.jpg", mirror "E:\M": the rest is
                // "\Day1\img.jpg" and the target is "E:\M\Day1\img.jpg".
                string mirroredFile = string.Concat(localPath, imageFile.Substring(projectFolder.Length));

                char[] delimiters = { '\\' };
                string[] fields = string.Copy(imageFile.Substring(projectFolder.Length)).Split(delimiters);
                // Every field except the last, which is the file name, is added to the mirror
                // folder. Empty fields from leading or doubled backslashes are skipped, giving
                // "E:\M\Day1".
                for (int i = 0; i < (fields.Length - 1); i++)
                {
                    if (fields[i].Length > 0)
                        localPath = string.Concat(localPath, "\\", fields[i]);
                }

                try
                {
                    if (!Directory.Exists(localPath))
                        Directory.CreateDirectory(localPath);

                    // File.Copy without an overwrite flag throws when the target exists, and that
                    // lands in the catch like any other failure.
                    File.Copy(imageFile, mirroredFile);

                    // A success clears the flag, so the next failure after it is reported again.
                    mirrorErrorReported = false;
                }
                catch (Exception e)
                {
                    // report once, thereafter it makes everything very slow
                    if (!mirrorErrorReported)
                    {
                        LogException("Error writing mirror file", e);
                    }
                    mirrorErrorReported = true;
                }
            }
        }

        private void SignalCaptureEvent()
        {
            // The named, auto-reset wait handle is created once and kept in ExitSignal. Each Set
            // releases one waiter, and the name lets another process open the same event.
            if (ExitSignal == null)
                ExitSignal = new EventWaitHandle(false, EventResetMode.AutoReset, "IXTELIOImageCapture");
            ExitSignal.Set();
        }

        private void OnNewItemCreated(Camera caller, App.Events.Results.ImageArgs item)
        {
            if (AppOptions.debugOpts.IsTraceEnabled("traceNewItemCreatedEvents"))
                QueueAppendLog(string.Concat(item.ToString(), "->", caller.GetName()));

            // Items without a path are ignored. Others go to ProcessNewItem on the UI thread with
            // no direct fallback.
            if (item.Item.FullPathName != null)
            {
                BeginInvoke(new NewItemHandler(this.ProcessNewItem), new object[] { caller, item });
            }
        }

        private void OnProgressValueChanged(Camera caller, App.Events.Commands.ProgressEventArgs value)
        {
            try
            {
                // ProgressBar.Value throws when the percentage is outside the bar's range; that
                // exception, like any other here, is dropped.
                ProgressBar.Value = value.PercentComplete;
            }
            catch
            {
            }
        }

        private void BindCameraEvents()
        {
            if (ActiveCameraEntry != null)
            {
                // The active entry's status and exposure controls are moved into the form's flow
                // panels; UnbindCameraEvents takes the same lists out again.
                AddControlsToPanel(ActiveCameraEntry.StatusControls, StatusFlowPanel);
                AddControlsToPanel(ActiveCameraEntry.ExposureControls, ExposureFlowPanel);
            }
        }

        private void UnbindCameraEvents()
        {
            if (ActiveCameraEntry != null)
            {
                RemoveControlsFromPanel(ActiveCameraEntry.StatusControls, StatusFlowPanel);
                RemoveControlsFromPanel(ActiveCameraEntry.ExposureControls, ExposureFlowPanel);
            }
        }

        public void AddUserControls(ArrayList controls)
        {
            if (controls != null)
            {
                // Each element is cast to UserControl, so any other type in the list throws.
                foreach (UserControl control in controls)
                {
                    AddUserControl(control);
                }
            }
        }

        #endregion

        #region project handling

        /// ********************************************************************
        /// <summary>
        /// Start a new project with default settings
        /// </summary> 
        private void NewProject()
        {
            // Master settings are reset and all cameras disconnected before CurrentProject is
            // replaced.
            appliedMasterSettings = new MasterSettings();
            this.DisconnectAllCameras();

            CurrentProject = new Project();

            this.ApplyMasterSettings(appliedMasterSettings);
            // Capture folder and file name format come from the application defaults, not from the
            // new Project.
            CurrentProject.Capture.FolderName = AppOptions.mainOpts.DefaultCaptureFolder;

            CurrentProject.Capture.DateTimeFileNameFormat = AppOptions.mainOpts.DefaultDateTimeFileNameFormat;

            // Session history size and playback speed follow the new project's preview settings.
            GBTimelapseEOS.SessionHistory.MaximumImageCount = CurrentProject.Preview.MaximumImageCount;
            PlaybackTimer.Interval = CurrentProject.Preview.FrameInterval;
            CurrentProject.Mx2DollySettings.TravelLimit = AppOptions.dollyOpts.MaximumTravel;
            CurrentProject.Mx2DollySettings.StepDistance = AppOptions.dollyOpts.DefaultStep;

            QueueAppendLog(string.Format("New project {0}", CurrentProject.FileName));
            // The change counter is increased before the project controls are refreshed.
            projectChangeCount++;
            UpdateProjectControls();
        }

        /// ********************************************************************
        /// <summary>
        /// Process project file 
        /// </summary>
        /// <param name="path">path and name of file to be opened</param>
        /// <returns>true if file was opened, exceptions are dealt with here</returns> 
        private bool OpenProject(string path)
        {
            bool openedOK = false;

            // When SyncCameraStateFlag returns false, or the path is null or empty, nothing
            // happens and false is returned.
            if (SyncCameraStateFlag())
            {
                if (!string.IsNullOrEmpty(path))
                {
                    try
                    {
                        // Cameras are disconnected before loading, so they stay disconnected even
                        // when the open fails.
                        DisconnectAllCameras();

                        // If Open throws, the assignment does not happen and the previous
                        // CurrentProject is kept.
                        CurrentProject = Project.Open(path);
                        openedOK = true;
                    }
                    catch (Exception e1)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(e1.Message);

                        Exception e2 = e1.InnerException;

                        // At most six inner messages follow the outer one, so the box shows up to
                        // seven lines.
                        int n = 0;

                        while (e2 != null && n < 6) { sb.AppendLine(e2.Message); e2 = e2.InnerException; n++; }
                        MessageBox.Show(sb.ToString(), Resources.ProjectFileIOError);
                    }

                    if (openedOK)
                    {
                        QueueAppendLog(string.Format("Open project {0}", CurrentProject.FileName));

                        // remember the project for next use
                        AppOptions.mainOpts.AddRecentProject(CurrentProject.PathName);

                        // prevent multiple camera selection if not configured
                        if (!AppOptions.mainOpts.AllowMultipleCameras)
                            CurrentProject.Setup.NumberOfCameras = 1;

                        GBTimelapseEOS.SessionHistory.MaximumImageCount = CurrentProject.Preview.MaximumImageCount;
                        PlaybackTimer.Interval = CurrentProject.Preview.FrameInterval;
                        // CleanupAutoCheck mirrors the project's UsingManualLens flag.
                        CleanupAutoCheck.Checked = CurrentProject.UsingManualLens;

                        UpdateProjectControls();
                    }
                    else if (CurrentProject == null)
                        NewProject();
                }
            }

            return openedOK;
        }

        /// ********************************************************************
        /// <summary>
        /// Ask whether the changed project should be saved
        /// </summary> 
        private DialogResult ConfirmQuit()
        {
            DialogResult lastResult = DialogResult.No;

            // A running timelapse (Mode not 0) blocks quitting with Cancel when the prompt option
            // is on. Otherwise it is stopped and No is returned, so no save is offered.
            if (CurrentProject != null && CurrentProject.Mode != 0)
            {
                if (AppOptions.mainOpts.PromptToEndTimelapse)
                {
                    MessageBox.Show("Please end timelapse before quitting", "ValsaRo");
                    lastResult = DialogResult.Cancel;
                }
                else
                {
                    lastResult = DialogResult.No;
                    StopManualTimelapse();
                }
            }
            else if (CurrentProject != null && CurrentProject.changed)
            {
                // With no timelapse running and unsaved changes, the user picks Yes, No or Cancel;
                // an unchanged project gives No.
                lastResult = MessageBox.Show(string.Format(Resources.SaveProjectPromptMessage, CurrentProject.PathName),
                        string.Format(Resources.SaveProjectPromptTitle, Assembly.GetExecutingAssembly().GetName().Name), MessageBoxButtons.YesNoCancel);
            }

            return lastResult;
        }

        /// ********************************************************************
        /// <summary>
        /// Save the changed project if wanted and start a new one
        /// </summary> 
        private DialogResult ConfirmCloseProject(bool prompt, bool userQuit)
        {
            DialogResult lastResult = DialogResult.No;

            // Without prompt a changed project counts as Yes and is saved without asking; an
            // unchanged project gives No.
            if (CurrentProject != null && CurrentProject.changed)
            {
                if (prompt)
                    lastResult = ConfirmQuit();
                else
                    lastResult = DialogResult.Yes;
            }

            // Cancel leaves the current project untouched.
            if (lastResult != DialogResult.Cancel)
            {
                // save the current project if it has changed
                if (lastResult == DialogResult.Yes)
                {
                    AppendLog("Saving the project file");
                    SaveProject(CurrentProject.PathName);
                }

                // ensure a new project will be started
                if (!IsShuttingDown)
                {
                    NewProject();
                }
            }
            return lastResult;
        }

        #endregion

        #region handlers

        /// ********************************************************************
        /// <summary>
        /// Handler for start button 
        /// </summary>   
        private void OnProgramBeginClick(object sender, EventArgs e)
        {
            // PreflightCheck(true) must pass before anything starts.
            if (PreflightCheck(true))
            {
                if (AppOptions.featureOpts.StopLiveViewForTimelapse)
                    StopLiveView();

                #region MX and TB3 devices to be verified
                // In the MX3 or TB3 slave modes the run is only scheduled when the device
                // connection is open; otherwise the user is warned and nothing starts.
                if (CurrentProject.MasterSettings.MasterSlaveMode == MasterOptions.MasterSlaveModes.Slave_MX3)
                {
                    if (AppOptions.dollyOpts.PortIsOpen())
                        ScheduleNextRun();
                    else
                        MessageBox.Show("MX3 USB connection is not open", "Slave/MX3", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (CurrentProject.MasterSettings.MasterSlaveMode == MasterOptions.MasterSlaveModes.Slave_TB3)
                {
                    if (AppOptions.panTiltOpts.IsDeviceReady())
                        ScheduleNextRun();
                    else
                        MessageBox.Show("TB3 USB connection is not open", "Slave/TB3", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                #endregion
                #region Phidget device to be verified
                else if (CurrentProject.MasterSettings.MasterSlaveMode == MasterOptions.MasterSlaveModes.Slave_Phidget)
                {
                    // In Phidget slave mode the device must be enabled. It is opened when needed
                    // before the run is scheduled.
                    if (!AppOptions.phidgetOpts.Enabled)
                    {
                        MessageBox.Show("Phidget connection is not enabled", "Slave/Phidget", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        if (!AppOptions.phidgetOpts.IsOpen)
                            AppOptions.phidgetOpts.Open();
                        ScheduleNextRun();
                    }
                }
                #endregion
                else
                {
                    // Modes other than these three slave modes schedule the run with no device
                    // check.
                    ScheduleNextRun();
                }
            }
        }

        private void OnProgramEndClick(object sender, EventArgs e)
        {
            EndProgramByRequest(true);
        }

        private void OnProgramPauseClick(object sender, EventArgs e)
        {
            PauseProgram();
        }

        private void OnProgramResumeClick(object sender, EventArgs e)
        {
            ResumeProgram();
        }

        /// ********************************************************************
        /// <summary>
        /// Handler for Scan button
        /// </summary>   
        private void OnScanClick(object sender, EventArgs e)
        {
            ScanForCameras(true);
        }

        /// ********************************************************************
        /// <summary>
        /// Handler for Connect button, for the camera the camera selector shows
        /// </summary>   
        private void OnConnectClick(object sender, EventArgs e)
        {
            // The selected item is cast to CameraDescriptor; a null selection connects nothing.
            ActiveCameraHost.CameraDescriptor selectedItem = (ActiveCameraHost.CameraDescriptor)CameraSelector.SelectedItem;

            if (selectedItem != null)
            {
                // With one camera connected and the project full, Connect swaps cameras: the
                // active one is disconnected first. In automatic mode the selected camera is then
                // not connected by this handler.
                if (CurrentProject != null && ConnectedCameraCount == 1 && ActiveCameraEntry != null
                    && ConnectedCameraCount >= CurrentProject.Setup.NumberOfCameras)
                {
                    Camera activeCamera = ActiveCameraEntry.Camera;
                    DisconnectCamera(activeCamera);
                    if (!CurrentProject.Setup.ConnectAutomatic)
                    {
                        AutoConnectCamera(selectedItem);
                    }
                }
                else
                    AutoConnectCamera(selectedItem);
            }
        }

        private void OnDisconnectClick(object sender, EventArgs e)
        {
            if (ActiveCameraEntry != null)
            {
                Camera camera = ActiveCameraEntry.Camera;
                DisconnectCamera(camera);
            }
        }

        private void OnRefreshSettingsClick(object sender, EventArgs e)
        {
            if (ActiveCameraEntry != null)
            {
                // The active camera is closed and a ProcessUpdateRequest is queued to refresh the
                // display.
                CloseCamera(ActiveCameraEntry.Camera);
                QueueDummyUpdate();
            }
        }

        private void OnEngageClick(object sender, EventArgs e)
        {
            // Engage releases the shutter of the active camera.
            if (ActiveCameraEntry != null)
                ReleaseShutter(ActiveCameraEntry.Camera);
        }

        /// ********************************************************************
        /// <summary>
        /// Handler for explicit disengage camera button
        /// </summary> 
        private void OnDisengageClick(object sender, EventArgs e)
        {
            if (ActiveCameraEntry != null)
                DisengageCamera(ActiveCameraEntry.Camera);
        }

        private void OnComboChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            // The combo's selected item is cast to string and the camera with that name is
            // disconnected.
            string cameraName = (string)comboBox.SelectedItem;
            DisconnectCameraByName(cameraName);
            RefreshControls();
        }

        private void OnToolButtonClick(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            // The button's text is used as the camera name to disconnect.
            string cameraName = button.Text;
            DisconnectCameraByName(cameraName);
        }

        private void OnClearSessionLogClick(object sender, EventArgs e)
        {
            QueueClearLog();
        }

        private void OnSaveSessionLogClick(object sender, EventArgs e)
        {
            ShowSaveLogDialog();
        }

        private void OnLiveViewOn(object sender, EventArgs e)
        {
            StartLiveView();
        }

        private void OnLiveViewOff(object sender, EventArgs e)
        {
            StopLiveView();
        }

        #region focus drive handlers
        private void OnFocusNearestClick(object sender, EventArgs e)
        {
            // Each focus button passes its own fixed code to DriveLens.
            DriveLens(3u);
        }

        private void OnFocusNearerClick(object sender, EventArgs e)
        {
            DriveLens(2u);
        }

        private void OnFocusNearClick(object sender, EventArgs e)
        {
            DriveLens(1u);
        }

        private void OnFocusFarClick(object sender, EventArgs e)
        {
            DriveLens(32769u);
        }

        private void OnFocusFartherClick(object sender, EventArgs e)
        {
            DriveLens(32770u);
        }

        private void OnFocusFarthestClick(object sender, EventArgs e)
        {
            DriveLens(32771u);
        }
        #endregion

        #region start and end timelapse callback handlers
        /// ********************************************************************
        /// <summary>
        /// Handler for Start Timelapse toolstrip button click
        /// </summary>   
        private void OnTimelapseStart(object sender, EventArgs e)
        {
            if (PreflightCheck(false))
            {
                if (AppOptions.featureOpts.StopLiveViewForTimelapse)
                    StopLiveView();

                // A non-null return from BeginTimelapse is shown to the user as a start error.
                string startMessage = BeginTimelapse();
                if (startMessage != null)
                    MessageBox.Show(startMessage, "Timelapse Start Error");
            }
        }

        /// ********************************************************************
        /// <summary>
        /// Handler for End Timelapse toolstrip button click
        /// </summary>   
        private void OnTimelapseStop(object sender, EventArgs e)
        {
            StopManualTimelapse();
        }
        #endregion

        /// ********************************************************************
        /// <summary>
        /// Show the project interval in the time inputs
        /// </summary>   
        private void UpdateTimerDisplay()
        {
            try
            {
                // The interval is split across the inputs: hours to CountInput, minutes to
                // DelayInput, seconds with milliseconds as a fraction to IntervalInput. Example:
                // 1:02:03.500 gives 1, 2 and 3.5.
                double hours = Convert.ToDouble(CurrentProject.timelapseTimer.GetInterval().Hours);
                double minutes = Convert.ToDouble(CurrentProject.timelapseTimer.GetInterval().Minutes);
                double seconds = Convert.ToDouble(CurrentProject.timelapseTimer.GetInterval().Seconds) +
                    Convert.ToDouble(CurrentProject.timelapseTimer.GetInterval().Milliseconds) / 1000;

                // IsRunningTimelapse is raised while the inputs are written, so the ValueChanged
                // events they fire are ignored by OnTimerValueChanged.
                IsRunningTimelapse = true;
                IntervalInput.Value = Convert.ToDecimal(seconds);
                DelayInput.Value = Convert.ToDecimal(minutes);
                CountInput.Value = Convert.ToDecimal(hours);
                IsRunningTimelapse = false;
            }
            catch (Exception)
            {
            }
        }

        /// ********************************************************************
        /// <summary>
        /// Handler for time inputs changed event 
        /// </summary>   
        private void OnTimerValueChanged(object sender, EventArgs e)
        {
            // Ignored while the inputs are written from code; any user change marks the project as
            // changed.
            if (CurrentProject != null && !IsRunningTimelapse)
            {
                CurrentProject.changed = true;

                double hours = Convert.ToDouble(CountInput.Value);
                double minutes = Convert.ToDouble(DelayInput.Value);
                double seconds = Convert.ToDouble(IntervalInput.Value);
                // The millisecond part is taken from the seconds input's fraction before any
                // carry. Example: 61.5 gives 500.
                double msPart = seconds % 1 * 1000;

                // Seconds and minutes each carry at most once. Example: 1 h, 59 min, 61.5 s
                // becomes 60 min and 1.5 s, then 2 h and 0 min.
                if (seconds >= 60)
                {
                    minutes = minutes + 1;
                    seconds = seconds - 60;
                }

                if (minutes >= 60)
                {
                    hours = hours + 1;
                    minutes = minutes - 60;
                }

                // Hours are capped at 24.
                if (hours > 24)
                    hours = 24;

                // The casts drop fractions, so the example above becomes 2:00:01.500.
                CurrentProject.timelapseTimer.SetInterval(
                    new TimeSpan(0, (int)hours, (int)minutes, (int)seconds, (int)msPart));
                // The capture settings keep a copy of the same interval.
                CurrentProject.Capture.timelapseInterval = CurrentProject.timelapseTimer.GetInterval();

                // Writing back shows the carried values in the inputs.
                UpdateTimerDisplay();

                RefreshControls();
            }
        }

        /// ********************************************************************
        /// <summary>
        /// Handler for follow plan check changed event 
        /// </summary>   
        private void OnFollowPlanChanged(object sender, EventArgs e)
        {
            if (ActiveCameraEntry != null && !IsRunningTimelapse)
            {
                bool showThis = true;
                // The warning is only shown when the box becomes checked and has not been turned
                // off. If it returns false, the schedule is not changed.
                if (!AppOptions.mainOpts.DontShowFollowPlanWarning && MonitorLogCheck.Checked)
                    showThis = ShowFollowPlanWarning();

                if (showThis && ScheduleState != null)
                    ScheduleState.SetFollowPlan(ActiveCameraEntry.Camera, MonitorLogCheck.Checked);

                RefreshControls();
            }
        }

        /// ********************************************************************
        /// <summary>
        /// Handler for form closing event
        /// </summary>  
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            AppendLog(e.ToString());

            // When Task Manager or Windows shutdown closes the form, ConfirmSaveAndClose gets
            // false, so the user is not asked.
            bool systemShuttingDown = e.CloseReason == CloseReason.TaskManagerClosing
                    || e.CloseReason == CloseReason.WindowsShutDown;

            // Cancel from either the save step or QuitApplication cancels the close and skips all
            // cleanup below.
            DialogResult lastResult = ConfirmSaveAndClose(!systemShuttingDown);
            if (lastResult != DialogResult.Cancel)
                lastResult = QuitApplication(false, systemShuttingDown);
            if (lastResult == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            // Each device is closed in its own try, so one failing device does not stop the others
            // from closing.
            UnlinkEventHandlers();

            try
            {
                AppOptions.panTiltOpts.CloseDevice();
            }
            catch
            {
            }

            try
            {
                AppOptions.dollyOpts.CloseSerialPort();
            }
            catch
            {
            }

            try
            {
                AppOptions.phidgetOpts.Close();
            }
            catch
            {
            }

            try
            {
                // All three workers share one try, so an exception from one CancelAsync skips the
                // workers after it.
                HistoryWorker.CancelAsync();
                CleanupWorker.CancelAsync();
                MonitorWorker.CancelAsync();
            }
            catch (Exception)
            {
            }
        }

        private void OnEmptyEvent(object sender, EventArgs e)
        {
        }

        /// ********************************************************************
        /// <summary>
        /// Handler for starting a new capture session
        /// </summary>    
        private void OnNewSessionChecked(object sender, EventArgs e)
        {
            // A new session is flagged on every change of the check, whether it was checked or
            // unchecked.
            if (CurrentProject != null) CurrentProject.Capture.BeginNewSession = true;
        }

        private void OnPauseClick(object sender, EventArgs e)
        {
            // Sets the connecting flag and clears the capturing and paused flags, then refreshes
            // the controls.
            IsConnecting = true;
            IsCapturing = false;
            IsPaused = false;
            RefreshControls();
        }

        #endregion
    }
}
