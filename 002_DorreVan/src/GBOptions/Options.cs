using System;
using System.Net.Mail;

namespace GBOptions
{
    /// <summary>
    /// The program's options, as the options file keeps them: one group per part of the program.
    /// </summary>
    [Serializable()]
    public class Options
    {
        public static int MajorVersion = 1, MinorVersion = 1;
        public int majorVersion, minorVersion;

        public MainOptions mainOpts;
        public DebugOptions debugOpts;
        public MasterOptions masterOpts;
        public PanTiltOptions panTiltOpts;
        public AutoRampOptions autorampOpts;
        public CamLocationOptions camLocationOpts;
        public DollyOptions dollyOpts;
        public FeatureOptions featureOpts;
        public CommunicationOptions communicationOpts;
        public PhidgetOptions phidgetOpts;

        public Options()
        {
            Initialize();
        }

        /// <summary>
        /// Sets every group to its defaults.
        /// </summary>
        public void Initialize()
        {
            majorVersion = MajorVersion;
            minorVersion = MinorVersion;
            mainOpts = new MainOptions();
            debugOpts = new DebugOptions();
            masterOpts = new MasterOptions();
            panTiltOpts = new PanTiltOptions();
            autorampOpts = new AutoRampOptions();
            camLocationOpts = new CamLocationOptions();
            dollyOpts = new DollyOptions();
            featureOpts = new FeatureOptions();
            communicationOpts = new CommunicationOptions();
            phidgetOpts = new PhidgetOptions();
        }

        /// <summary>
        /// Brings options read from an older file up to this version: the auto-ramp and feature settings that
        /// version 1.0 kept with the main options move to their own groups.
        /// </summary>
        public void updateToVersion()
        {
            if (majorVersion < 1 || (majorVersion == 1 && minorVersion < 1))
            {
                autorampOpts.UseISOWithNDFilters = mainOpts.UseISOWithNDFilters;
                autorampOpts.UseISOSmallSteps = mainOpts.UseISOSmallSteps;
                autorampOpts.UseISOCalibrationTable = mainOpts.UseISOCalibrationTable;
                autorampOpts.ShowTEVScriptControls = mainOpts.ShowTEVScriptControls;
                autorampOpts.EnableAutoRampHDR = mainOpts.EnableAutoRampHDR;
                autorampOpts.SkipRawInCameraHDR = mainOpts.SkipRawInCameraHDR;
                featureOpts.ShowDollyControls = mainOpts.ShowDollyControls;
                featureOpts.ShowPanTiltControls = mainOpts.ShowPanTiltControls;
            }
            majorVersion = MajorVersion;
            minorVersion = MinorVersion;
        }

        /// <summary>
        /// Which bulb controller the enabled devices give: false when more than one could time bulb exposures and
        /// the user has to choose; forceInternal when the enabled one is not connected.
        /// </summary>
        public bool CheckBulbControllers(out string message, out bool warnIfChecked, out bool forceInternal, out MasterOptions.BulbControllers controller)
        {
            message = "";
            warnIfChecked = false;
            forceInternal = false;
            controller = MasterOptions.BulbControllers.Internal;
            bool mx = dollyOpts.EnableMX2BulbControl, tb3 = panTiltOpts.EnableTB3BulbControl;
            if (mx && tb3)
            {
                message = "Both the MX2 and the TB3 can control bulb exposures";
                warnIfChecked = true;
                return false;
            }
            if (mx)
            {
                controller = MasterOptions.BulbControllers.MX;
                forceInternal = !dollyOpts.PortIsOpen();
            }
            else if (tb3)
            {
                controller = MasterOptions.BulbControllers.TB3;
                forceInternal = !panTiltOpts.IsPortOpen();
            }
            if (forceInternal)
                message = string.Format("The {0} bulb controller is not connected: the camera times bulb exposures", MasterOptions.BulbName(controller));
            return true;
        }
    }

    /// <summary>
    /// Where the camera is, for the sun times.
    /// </summary>
    [Serializable()]
    public class CamLocationOptions
    {
        public CamLocation CurrentLocation = new CamLocation();
    }

    /// <summary>
    /// The MX2 dolly, stepped through a serial port: a pulse on the DTR line moves it one step.
    /// </summary>
    [Serializable()]
    public class DollyOptions
    {
        public string ComPort = "COM1";
        public bool MetricUnits = false;
        public double MinimumStep = 0.01, MaximumStep = 10.0, MaximumTravel = 200.0;
        public double DefaultStep = 1.0;
        public bool EnableMX2BulbControl = false;
        [System.Xml.Serialization.XmlIgnore()]
        public int StepCount;
        /// <summary>An MX3 dolly is the master, and whether it waits for this program.</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool MX3_IsMaster, MX3_IsWaiting;
        private System.IO.Ports.SerialPort serialPort;

        public bool PortIsOpen()
        {
            return serialPort != null && serialPort.IsOpen;
        }

        public void CloseSerialPort()
        {
            if (PortIsOpen())
                serialPort.Close();
        }

        public void MX3Resume()
        {
            MX3NotImplemented();
        }

        public void MX3Refresh()
        {
            MX3NotImplemented();
        }

        /// <summary>The MX3 dolly's commands: its protocol is not in the source tree.</summary>
        internal const string MX3ProtocolAbsent = "the MX3 dolly's protocol is not in the source tree";
        private static bool mx3NotImplementedShown;

        /// <summary>
        /// An MX3 command does nothing: the first one tells the user why, as Begin tells that the MX3's port is not open.
        /// </summary>
        internal static void MX3NotImplemented()
        {
            if (mx3NotImplementedShown)
                return;
            mx3NotImplementedShown = true;
            System.Windows.Forms.MessageBox.Show("Not implemented: " + MX3ProtocolAbsent, "Slave/MX3",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Moves the dolly one step and counts it; the port opens on the first step.
        /// </summary>
        /// <returns>Null if stepped, otherwise the port's error message</returns>
        public string Pulse()
        {
            if (!PortIsOpen())
            {
                serialPort = new System.IO.Ports.SerialPort(ComPort);
                try
                {
                    serialPort.Open();
                }
                catch (Exception ex)
                {
                    return string.Format("MX2 dolly port {0}: {1}", ComPort, ex.Message);
                }
            }
            serialPort.DtrEnable = true;
            System.Threading.Thread.Sleep(50);
            serialPort.DtrEnable = false;
            StepCount++;
            return null;
        }
    }

    /// <summary>
    /// Which of the program's features show.
    /// </summary>
    [Serializable()]
    public class FeatureOptions
    {
        public bool ShowApertureControls = false;
        public bool ShowDollyControls = false;
        public bool ShowPanTiltControls = false;
        public bool SyncContinuousWithPanTilt = false;
        public bool ShowMasterSlave = false;
        public bool StopLiveViewForTimelapse = true;
    }

    /// <summary>
    /// Whether notifications, and those by e-mail, are sent; the SMTP server the e-mails go through and the FTP server
    /// images are uploaded to.
    /// </summary>
    [Serializable()]
    public class CommunicationOptions
    {
        public bool NotificationEnabled = false;
        public bool EnableEmailNotification = false;
        public string SmtpServer = "", EmailFrom = "", EmailTo = "";
        public int SmtpPort = 25;
        public string FtpServer = "", FtpUserName = "anonymous", FtpPassword = "", FtpFolder = "";
        public int FtpPort = 21;

        /// <summary>
        /// Sends an e-mail, with the file attached if one is named, when notifications and those by e-mail are on.
        /// </summary>
        public void sendMessage(string subject, string body, string attachment)
        {
            // no sender or recipient in the options: e-mail is not set up
            if (!NotificationEnabled || !EnableEmailNotification || string.IsNullOrEmpty(EmailFrom) || string.IsNullOrEmpty(EmailTo))
                return;
            using (MailMessage message = new MailMessage(EmailFrom, EmailTo, subject, body))
            using (SmtpClient client = new SmtpClient(SmtpServer, SmtpPort))
            {
                message.IsBodyHtml = body.Contains("<br />");
                if (attachment != null)
                    message.Attachments.Add(new Attachment(attachment));
                client.Send(message);
            }
        }
    }

    /// <summary>
    /// The Phidget board that pulses motion-control outputs, and which of its outputs pulse.
    /// </summary>
    [Serializable()]
    public class PhidgetOptions
    {
        public bool Enabled = false;
        /// <summary>The outputs a pulse closes, one bit each.</summary>
        public int MocoOutputs = 1;
        [System.Xml.Serialization.XmlIgnore()]
        public bool IsOpen;
        /// <summary>Called, on the board's thread, when one of its inputs closes.</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public EventHandler OnInputClosed;
        private Phidgets.InterfaceKit board;

        public void Open()
        {
            board = new Phidgets.InterfaceKit();
            board.InputChange += delegate (object sender, Phidgets.InputChangeEventArgs e)
            {
                if (e.Value && OnInputClosed != null)
                    OnInputClosed(this, EventArgs.Empty);
            };
            board.open();
            IsOpen = true;
        }

        /// <summary>
        /// Closes the board, as the program closes.
        /// </summary>
        public void Close()
        {
            if (IsOpen)
                board.close();
            IsOpen = false;
        }

        /// <summary>
        /// Closes the outputs whose bits are set for 50 ms.
        /// </summary>
        public void Pulse(int outputs)
        {
            for (int i = 0; i < board.outputs.Count; i++)
                if ((outputs & (1 << i)) != 0)
                    board.outputs[i] = true;
            System.Threading.Thread.Sleep(50);
            for (int i = 0; i < board.outputs.Count; i++)
                if ((outputs & (1 << i)) != 0)
                    board.outputs[i] = false;
        }
    }
}
