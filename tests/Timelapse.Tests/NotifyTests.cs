using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using App.Capture;
using TordeVex;
using Xunit;

namespace Timelapse.Tests
{
    // Notifications and FTP uploads from the program's start, against Debian's SMTP and FTP servers on this machine.
    public class NotifyTests : IDisposable
    {
        readonly MainForm form = MainFormTests.Start();
        // the options the tests change; Dispose puts them back for the tests after
        readonly GBOptions.CommunicationOptions communication = MainForm.AppOptions.communicationOpts;
        readonly Project project;
        readonly string folder = Path.Combine(Path.GetTempPath(), "notify-" + Guid.NewGuid().ToString("N"));
        Process server;

        public NotifyTests()
        {
            project = Ui.Get<Project>(form, "CurrentProject");
            MainForm.AppOptions.communicationOpts = new GBOptions.CommunicationOptions();
            project.Capture.FolderName = folder;
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            form.ProVersionEnabled = false;
            MainForm.AppOptions.communicationOpts = communication;
            MainFormTests.Quit(form);
            if (server != null && !server.HasExited)
                server.Kill();
            foreach (string entry in Directory.GetFileSystemEntries(Path.GetTempPath(), Path.GetFileName(folder) + "*"))
                if (Directory.Exists(entry)) Directory.Delete(entry, true); else File.Delete(entry);
        }

        // starts a Python server module of Debian's on a free port of this machine
        int Serve(string arguments)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            server = Process.Start(new ProcessStartInfo("/usr/bin/python3", string.Format(arguments, port)) { UseShellExecute = false });
            Assert.True(Ui.PumpUntil(() => { try { new TcpClient("localhost", port).Close(); return true; } catch (SocketException) { return false; } }, 10000));
            return port;
        }

        [Fact]
        public void Program_begin_and_end_and_a_preview_image_are_mailed_only_with_Pro()
        {
            string mailbox = folder + "-mail";
            var options = MainForm.AppOptions.communicationOpts;
            options.SmtpServer = "localhost";
            options.SmtpPort = Serve("-m aiosmtpd -n -l localhost:{0} -c aiosmtpd.handlers.Mailbox " + mailbox);
            options.EmailFrom = "timelapse@example.org";
            options.EmailTo = "photographer@example.org";
            options.EnableEmailNotification = true;
            project.Notify.OnProgramBegin = project.Notify.OnProgramEnd = project.Notify.SendFirstPreviewImage = true;
            project.Program.StartCondition = ProgramSettings.RunWhen.Immediately;
            project.Program.EndCondition = ProgramSettings.EndWhen.AtStep;
            project.Program.EndStepCount = 1;
            Ui.Get<System.Windows.Forms.NumericUpDown>(form, "IntervalInput").Value = 1;
            try
            {
                // Pro off: no mail
                Ui.Click(form, "OnProgramBeginClick");
                Assert.True(Ui.PumpUntil(() => project.Program.CurrentState == ProgramSettings.State.Idle && project.Program.CompletedStepCount == 1, 15000));
                Ui.PumpUntil(() => false, 2000);
                Assert.False(Directory.Exists(mailbox + "/new") && Directory.GetFiles(mailbox + "/new").Length > 0);

                form.ProVersionEnabled = true;
                Ui.Click(form, "OnProgramBeginClick");
                Assert.True(Ui.PumpUntil(() => Directory.Exists(mailbox + "/new") && Directory.GetFiles(mailbox + "/new").Length == 3, 20000));
                var mails = Directory.GetFiles(mailbox + "/new").Select(File.ReadAllText).ToList();
                Assert.Contains(mails, mail => mail.Contains("Subject: Untitled.xml begin program"));
                Assert.Contains(mails, mail => mail.Contains("Subject: Untitled.xml end program"));
                Assert.Contains(mails, mail => mail.Contains("Subject: Untitled.xml preview image") && mail.Contains("IMG_000001.JPG"));
            }
            finally
            {
                options.EnableEmailNotification = false;
            }
        }

        [Fact]
        public void The_first_image_is_uploaded_by_FTP_under_the_constant_name()
        {
            string site = folder + "-ftp";
            Directory.CreateDirectory(site);
            var options = MainForm.AppOptions.communicationOpts;
            options.FtpServer = "localhost";
            options.FtpPort = Serve("-m pyftpdlib -i localhost -p {0} -w -d " + site);
            project.Notify.FtpFirstImage = true;
            form.ProVersionEnabled = true;
            Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnPressClick")));
            string uploaded = Path.Combine(site, "NewestImage.jpg");
            Assert.True(Ui.PumpUntil(() => File.Exists(uploaded) && Ui.Get<System.Windows.Forms.TextBox>(form, "LogTextBox").Text.Contains("Uploaded"), 15000));
            string image = Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(folder) + "*IMG_000001.JPG").Single();
            Assert.Equal(new FileInfo(image).Length, new FileInfo(uploaded).Length);
        }
    }
}
