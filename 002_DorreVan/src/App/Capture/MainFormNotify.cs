using System;
using System.IO;
using System.Threading;
using GBOptions;
using TordeVex;

namespace App.Capture
{
    /// <summary>
    /// Notifications by e-mail of the events the project's notify settings name, and images uploaded by FTP.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// Queues a notification of the project's when it asks for it; the clock's tick sends it.
        /// </summary>
        private void QueueNotification(bool wanted, string subject, string attachment)
        {
            if (wanted && CurrentProject.Notify.NotificationEnabled)
            {
                subject = string.Format("{0} {1}", CurrentProject.FileName, subject);
                pendingNotifications.Add(new LogEntry(subject, subject, attachment));
            }
        }

        /// <summary>
        /// Sends the queued notifications from a worker thread; one that fails is logged.
        /// </summary>
        private void SendPendingNotifications()
        {
            if (pendingNotifications.Count == 0)
                return;
            LogEntry[] entries = pendingNotifications.ToArray();
            pendingNotifications.Clear();
            ThreadPool.QueueUserWorkItem(delegate
            {
                foreach (LogEntry entry in entries)
                    try
                    {
                        AppOptions.communicationOpts.sendMessage(entry.Subject, entry.Body, entry.Attachment);
                    }
                    catch (Exception ex)
                    {
                        QueueAppendLog(string.Format("Can't send \"{0}\": {1}", entry.Subject, ex.Message));
                    }
            });
        }

        /// <summary>
        /// A new image: sent as a preview when the first or every Nth is asked for, and uploaded by FTP when the first or
        /// every Nth is, from the active camera or all, under the constant name or its own, into the project's folder if set.
        /// </summary>
        private void NotifyNewImage(App.Events.Commands.CameraSession camera, string path)
        {
            NotifySettings notify = CurrentProject.Notify;
            QueueNotification(notify.SendFirstPreviewImage && previewImageCount == 0
                || notify.SendPreviewImage && previewImageCount % Math.Max(1, notify.SendPreviewImageInterval) == 0,
                string.Format("preview image {0}", Path.GetFileName(path)), path);
            previewImageCount++;

            bool upload = notify.FtpFirstImage && ftpImageCount == 0 || notify.FtpImages && ftpImageCount % Math.Max(1, notify.FtpImageInterval) == 0;
            ftpImageCount++;
            CommunicationOptions options = AppOptions.communicationOpts;
            if (!upload || !notify.NotificationEnabled || !options.NotificationEnabled || !(notify.FtpUploadAllCameras || camera == ActiveCameraEntry.Camera))
                return;
            Ftp.FtpClient client = new Ftp.FtpClient(options.FtpUserName, options.FtpPassword, options.FtpPort, options.FtpServer);
            client.HostFolder = options.FtpFolder + (notify.FtpUploadToProjectFolder ? "/" + notify.FtpUploadProjectFolder : "")
                + (notify.FtpUseCameraFolder ? "/" + camera.GetName() : "");
            string name = notify.FtpUseConstantName ? notify.FtpConstantName : Path.GetFileName(path);
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    client.UploadFile(name, path);
                    QueueAppendLog(string.Format("Uploaded {0} as {1}", path, name));
                }
                catch (Exception ex)
                {
                    QueueAppendLog(string.Format("Can't upload {0}: {1}", path, ex.Message));
                }
            });
        }
    }
}
