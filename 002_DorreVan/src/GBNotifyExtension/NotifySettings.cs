/*
 * Holds one camera's notification, email and FTP upload choices as plain fields behind get/set
 * properties, with starting values filled in by the constructor. A new instance is stamped with
 * the class-wide version numbers, so a stored copy records the version it was made under. Clone
 * returns a field-by-field copy, so changes to the copy's value fields do not reach the original.
 */
using System;
using System.Xml.Serialization;  // for ignoring field

namespace TordeVex
{
    /// <summary>
    /// Notification / email settings per camera
    /// </summary>
    [Serializable()]       
    public class NotifySettings :  ICloneable
    {

        #region variables

        // version numbers for use in the future
        // if variables are added to the class this version number should increase
        public static int MajorVersion = 1;
        public static int MinorVersion = 0;
        
        /// <summary>
        /// Instance copies of the static version numbers, set by the constructor. Being public
        /// fields, they travel with each object, while the statics describe the current class.
        /// </summary>
        public int majorVersion;
        public int minorVersion;
      
        private bool onCameraShutdown;
        private bool onCameraEngage;
        private bool onProgramBegin;
        private bool onProgramEnd;
        private bool onCameraError;
        private bool sendFirstPreviewImage;
        private bool sendPreviewImage;
        private int sendPreviewImageInterval;
        private bool saveLogsWhenIdle;
        private int saveLogsWhenIdleSeconds;
        private bool includeSessionLog;
        private int sessionLogMaxLines;
        private bool attachNewestPreview;
        private bool ftpFirstImage;
        private bool ftpImages;
        private int ftpImageInterval;
        private bool ftpPreview;
        private bool ftpUseConstantName;
        private string ftpConstantName;
        private bool ftpUploadToProjectFolder;
        private string ftpUploadProjectFolder;
        private bool ftpUploadAllCameras;
        private bool ftpUseCameraFolder;

        #endregion



        #region properties

        public bool FtpUseCameraFolder
        {
            get { return ftpUseCameraFolder; }
            set { ftpUseCameraFolder = value; }
        }

        public bool FtpUploadAllCameras
        {
            get { return ftpUploadAllCameras; }
            set { ftpUploadAllCameras = value; }
        }
        public string FtpUploadProjectFolder
        {
            get { return ftpUploadProjectFolder; }
            set { ftpUploadProjectFolder = value; }
        }

        public bool FtpUploadToProjectFolder
        {
            get { return ftpUploadToProjectFolder; }
            set { ftpUploadToProjectFolder = value; }
        }
        public bool FtpUseConstantName
        {
            get { return ftpUseConstantName; }
            set { ftpUseConstantName = value; }
        }
        public string FtpConstantName
        {
            get { return ftpConstantName; }
            set { ftpConstantName = value; }
        }
        public bool FtpFirstImage
        {
            get { return ftpFirstImage; }
            set { ftpFirstImage = value; }
        }

        public bool FtpImages
        {
            get { return ftpImages; }
            set { ftpImages = value; }
        }
        /// <summary>
        /// Values below 1 are raised to 1, so 0 or -5 is stored as 1. The value is assigned first
        /// and then corrected. The constructor's default of 10 goes straight to the field without
        /// this check.
        /// </summary>
        public int FtpImageInterval
        {
            get { return ftpImageInterval; }
            set { ftpImageInterval = value;
                if (ftpImageInterval < 1) ftpImageInterval = 1;
            }
        }
        public bool FtpPreview
        {
            get { return ftpPreview; }
            set { ftpPreview = value; }
        }


        public bool IncludeSessionLog
        {
            get { return includeSessionLog; }
            set { includeSessionLog = value; }
        }
        /// <summary>
        /// Stored as given with no range check; the constructor starts it at 50.
        /// </summary>
        public int SessionLogMaxLines
        {
            get { return sessionLogMaxLines; }
            set { sessionLogMaxLines = value; }
        }
        public bool AttachNewestPreview
        {
            get { return attachNewestPreview; }
            set { attachNewestPreview = value; }
        }

        // not serialising to xml
        // master switch for notification emails
        [XmlIgnore]
        private bool notificationEnabled = false;
        /// <summary>
        /// The field initializer sets false, but the constructor runs after field initializers and
        /// sets true, so a newly constructed instance starts enabled.
        /// </summary>
        public bool NotificationEnabled
        {
            get { return notificationEnabled; }
            set { notificationEnabled = value; }
        }

        public bool OnCameraShutdown
        {
            get { return onCameraShutdown; }
            set { onCameraShutdown = value; }
        }
        public bool OnCameraEngage
        {
            get { return onCameraEngage; }
            set { onCameraEngage = value; }
        }
        public bool OnCameraError
        {
            get { return onCameraError; }
            set { onCameraError = value; }
        }
        public bool OnProgramBegin
        {
            get { return onProgramBegin; }
            set { onProgramBegin = value; }
        }
        public bool OnProgramEnd
        {
            get { return onProgramEnd; }
            set { onProgramEnd = value; }
        }
        public bool SaveLogsWhenIdle
        {
            get { return saveLogsWhenIdle; }
            set { saveLogsWhenIdle = value; }
        }
        public int SaveLogsWhenIdleSeconds
        {
            get { return saveLogsWhenIdleSeconds; }
            set { saveLogsWhenIdleSeconds = value; }
        }
        public bool SendFirstPreviewImage
        {
            get { return sendFirstPreviewImage; }
            set { sendFirstPreviewImage = value; }
        }
        public bool SendPreviewImage
        {
            get { return sendPreviewImage; }
            set { sendPreviewImage = value; }
        }
        /// <summary>
        /// Unlike FtpImageInterval, this setter keeps any value, including zero or negative ones;
        /// the constructor starts it at 100.
        /// </summary>
        public int SendPreviewImageInterval
        {
            get { return sendPreviewImageInterval; }
            set { sendPreviewImageInterval = value; }
        }
        #endregion
 

        #region constructor
         
        /// <summary>
        /// onCameraError and the four project-folder, all-cameras and camera-folder FTP fields are
        /// not assigned here. They keep the language defaults: false for the bools and null for
        /// ftpUploadProjectFolder.
        /// </summary>
        public NotifySettings ()
        {
            // Copies the statics as they stand at construction time; changing the statics later
            // does not alter instances that already exist.
            majorVersion = MajorVersion;
            minorVersion = MinorVersion;
            // set default values
            onCameraShutdown = false;
            onCameraEngage = false;
            onProgramBegin = false;
            onProgramEnd = false;
            sendFirstPreviewImage = false;
            sendPreviewImage = false;
            sendPreviewImageInterval = 100;
            saveLogsWhenIdle = false;
            saveLogsWhenIdleSeconds = 30;
            notificationEnabled = true;
            includeSessionLog = true;
            sessionLogMaxLines = 50;
            attachNewestPreview = false;

            ftpFirstImage = false;
            ftpImages = false;
            ftpImageInterval = 10;
            ftpUseConstantName = true;
            ftpConstantName = "NewestImage.jpg";
            ftpPreview = true;
        }
        #endregion
        #region public methods

        
        /// <summary>
        /// Returns a shallow copy made by MemberwiseClone, which copies each field value, version
        /// fields included, into a new object of the same type. Callers cast the Object result back
        /// to NotifySettings.
        /// </summary>
        public Object Clone()
        {
            NotifySettings ss = new NotifySettings();
            ss = (NotifySettings)this.MemberwiseClone();
            return ss;
        }


        #endregion


    }
}
