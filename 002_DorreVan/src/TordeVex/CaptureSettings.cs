/*
 * Holds the settings that decide where captured images are saved and how they are named, and turns
 * them into full paths. GetNextImagePathName is the main path: it calls BuildFolderName to compose
 * the folder and, when a new session is due, create it, then adjusts the counters in the passed
 * CameraSession and appends a name from BuildFileName. IssueNextImagePathName wraps it, taking the
 * extension from the camera's file name and deciding whether the number advances. The session
 * subfolder name, the session folder path, the BeginNewSession flag and incrementImageNumber are
 * state shared between these calls. Two delegates report new-session requests and newly created
 * session folders.
 */
using System;
using System.Text;

using TalmeVio;

namespace TordeVex
{
    /// <summary>
    /// An XmlSerializer writes the public fields and properties except those tagged XmlIgnore; when
    /// read back, the ignored ones keep their constructor values, so BeginNewSession is true again
    /// and the session names are empty.
    /// </summary>
    [Serializable()]
    public class CaptureSettings : ICloneable
    {
        /// <summary>
        /// The constructor copies these static values into majorVersion and minorVersion, which are
        /// stored with the other public members, so a saved copy records the version it was created
        /// with.
        /// </summary>
        public static int MajorVersion = 1, MinorVersion = 0;
        public int majorVersion, minorVersion;
        /// <summary>
        /// Signature shared by both session callbacks: the previous and the new session folder
        /// path. The request callback is always given two empty strings.
        /// </summary>
        public delegate void SimpleDelegate(string oldPath, string newPath);

        private string folderName;
        private int numberDigits;
        private int imageNumberMaximum;
        private bool incrementImageNumber;
        private bool useCameraSubfolder;
        private bool useProjectSubfolder;
        private bool useSessionSubfolder;
        private bool beginNewSessionWhenProgramBegins;
        private bool beginNewSessionEveryDay;
        private bool resetImageNumbersWithNewSession;
        private string sessionPrefix; // date_time format string
        private string sessionName; // session identifier
        private string filePrefix;
        private bool continuousNumbering;
        private string cameraSubfolderName;
        private string projectSubfolderName;
        private bool beginNewSession;
        private int startingNumber;
        private bool enableCameraSubfolderChoice;
        private bool useDateTimeFileNames;
        private string dateTimeFileNameFormat;
        private string mirrorFolder;
        private bool useMirrorFolder;
        private string fileSuffix;
        private bool useTextFileSuffix;
        private bool useFileNameDate; // 210714 Added to support having the current date in every file name.
        private string fileNameDateFormat; // 210714

        /// <summary>
        /// Static, so shared by every instance: when true, BuildFileName stamps dates from
        /// creationDateTime instead of the clock, and every name built meanwhile uses the same
        /// moment.
        /// </summary>
        public static bool useCreationTime;
        public static DateTime creationDateTime;
        public CameraShutter cameraShutter;

        public string FileNameDateFormat { get => fileNameDateFormat; set => fileNameDateFormat = value; }
        public bool UseFileNameDate { get => useFileNameDate; set => useFileNameDate = value; }
        public bool UseTextFileSuffix { get => useTextFileSuffix; set => useTextFileSuffix = value; }
        public string FileSuffix { get => fileSuffix; set => fileSuffix = value; }

        /// <summary>
        /// Text form of timelapseInterval written to XML in its place: the default six seconds is
        /// written as 00:00:06 and read back with TimeSpan.Parse, which throws FormatException on
        /// malformed text.
        /// </summary>
        [System.Xml.Serialization.XmlElement("TimelapseTimeSpan")]
        public string TimelapseTimeSpan { get { return timelapseInterval.ToString(); } set { timelapseInterval = TimeSpan.Parse(value); } }

        [System.Xml.Serialization.XmlIgnore()]
        public TimeSpan timelapseInterval;

        [System.Xml.Serialization.XmlIgnore()]
        public bool BeginNewSession { get { return beginNewSession; } set { if (value == true && value != beginNewSession) DeclareNewSessionRequested("", ""); beginNewSession = value; } }
        public bool BeginNewSessionEveryDay { get { return beginNewSessionEveryDay; } set { beginNewSessionEveryDay = value; } }
        public bool BeginNewSessionWhenProgramBegins { get { return beginNewSessionWhenProgramBegins; } set { beginNewSessionWhenProgramBegins = value; } }
        public string CameraSubfolderName { get { return cameraSubfolderName; } set { cameraSubfolderName = value; } }
        public bool ContinuousNumbering { get { return continuousNumbering; } set { continuousNumbering = value; } }
        public bool EnableCameraSubfolderChoice { get { return enableCameraSubfolderChoice; } set { enableCameraSubfolderChoice = value; } }
        public string FilePrefix { get { return filePrefix; } set { filePrefix = value; } }
        public string FolderName { get { return folderName; } set { folderName = value; } }
        public string MirrorFolder { get { return mirrorFolder; } set { mirrorFolder = value; } }
        /// <summary>
        /// Keeps imageNumberMaximum in step with the digit count: 6 digits gives 10^6 - 1 = 999999.
        /// The constructor sets NumberDigits through this property so the maximum is filled from
        /// the start.
        /// </summary>
        public int NumberDigits { get { return numberDigits; } set { numberDigits = value; imageNumberMaximum = (int)Math.Pow(10, numberDigits) - 1; } }
        public string ProjectSubfolderName { get { return projectSubfolderName; } set { projectSubfolderName = value; } }
        public bool ResetImageNumbersWithNewSession { get { return resetImageNumbersWithNewSession; } set { resetImageNumbersWithNewSession = value; } }
        public string SessionName { get { return sessionName; } set { sessionName = value; } }
        public string SessionPrefix { get { return sessionPrefix; } set { sessionPrefix = value; } }
        public int StartingNumber { get { return startingNumber; } set { startingNumber = value; } }
        public bool UseCameraSubfolder { get { return useCameraSubfolder; } set { useCameraSubfolder = value; } }
        public bool UseMirrorFolder { get { return useMirrorFolder; } set { useMirrorFolder = value; } }
        public bool UseProjectSubfolder { get { return useProjectSubfolder; } set { useProjectSubfolder = value; } }
        public bool UseSessionSubfolder { get { return useSessionSubfolder; } set { useSessionSubfolder = value; } }
        public string DateTimeFileNameFormat { get { return dateTimeFileNameFormat; } set { dateTimeFileNameFormat = value; } }

        public bool UseDateTimeFileNames { get { return useDateTimeFileNames; } set { useDateTimeFileNames = value; } }

        /// <summary>
        /// Current session subfolder name, including any _a, _b tag; assigned by BuildFolderName
        /// when it creates a session and empty until then.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string sessionSubfolderName;

        /// <summary>
        /// Session folder path ending in a backslash, or the project or root folder when no session
        /// subfolder is used. It never includes the camera subfolder and is rewritten by every
        /// BuildFolderName call.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string sessionFolderPathName;

        // Delegates
        [System.Xml.Serialization.XmlIgnore()]
        public SimpleDelegate OnBeginNewSession;

        [System.Xml.Serialization.XmlIgnore()]
        public SimpleDelegate OnBeginNewSessionRequested;

        [System.Xml.Serialization.XmlIgnore()]
        public bool userChangedCaptureFolder;

        public CaptureSettings()
        {
            majorVersion = MajorVersion; minorVersion = MinorVersion;
            // Defaults give paths like FolderName\ProjectName\<session>\ with six-digit names such
            // as IMG_000001, a new session at start-up, and numbering reset per session.
            folderName = ""; NumberDigits = 6; incrementImageNumber = true; useCameraSubfolder = false; useProjectSubfolder = true; useSessionSubfolder = true; beginNewSessionWhenProgramBegins = true; beginNewSessionEveryDay = false; resetImageNumbersWithNewSession = true; sessionPrefix = "yyMMdd_HHmm"; sessionName = ""; continuousNumbering = false; cameraSubfolderName = "CamerModel-SN"; projectSubfolderName = "ProjectName"; beginNewSession = true; startingNumber = 1; cameraShutter = new CameraShutter(); timelapseInterval = new TimeSpan(0, 0, 6); sessionSubfolderName = ""; sessionFolderPathName = ""; useDateTimeFileNames = false; dateTimeFileNameFormat = "yyyy-MM-dd_HH-mm-ss"; filePrefix = "IMG_"; useMirrorFolder = false; mirrorFolder = ""; useFileNameDate = false; useTextFileSuffix = false; fileSuffix = ""; fileNameDateFormat = "yyyy-MM-dd_HH-mm-ss";
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: the clone shares the same CameraShutter object and
        /// delegate subscribers, while value fields and strings are separate. The instance created
        /// on the first line is replaced at once.
        /// </summary>
        public object Clone()
        {
            CaptureSettings ret = new CaptureSettings();
            ret = (CaptureSettings)this.MemberwiseClone();

            return ret;
        }

        private void DeclareNewSession(string oldPath, string newPath)
        {
            if (OnBeginNewSession != null)
            {
                OnBeginNewSession(oldPath, newPath);
            }
        }

        private void DeclareNewSessionRequested(string oldPath, string newPath)
        {
            if (OnBeginNewSessionRequested != null)
            {
                OnBeginNewSessionRequested(oldPath, newPath);
            }
        }

        /// <summary>
        /// Builds folderName\[project\][session\][camera\] ending in a backslash. A new session
        /// name is the current time formatted with sessionPrefix followed by sessionName. With
        /// testingOnly true the candidate path is only computed: the stored name is kept and
        /// nothing is created, though sessionFolderPathName is still overwritten.
        /// </summary>
        public string BuildFolderName(bool PleaseCreateNewSessionFolder, bool testingOnly)
        {
            StringBuilder pathName = new StringBuilder(folderName + "\\");
            // Captured before sessionFolderPathName is rewritten below, so OnBeginNewSession can
            // receive the previous session path.
            string oldPath = string.Copy(sessionFolderPathName); // To check later whether the folder has changed
            if (this.useProjectSubfolder == true)
                pathName.Append(projectSubfolderName + "\\");
            String projectOrSessionFolderPathName = pathName.ToString();
            string s = string.Copy(projectOrSessionFolderPathName);
            sessionFolderPathName = string.Copy(s);

            if (useSessionSubfolder == true)
            {
                s = s + sessionSubfolderName + "\\";
                sessionFolderPathName = string.Copy(s);
                // An empty name counts as present; only null forces a fresh name when no new
                // session was asked for.
                if ((PleaseCreateNewSessionFolder == true) || (sessionSubfolderName == null))
                {
                    if (testingOnly == true)
                    {
                        string nextSessionSubfolderName = DateTime.Now.ToString(sessionPrefix) + this.sessionName;
                        s = projectOrSessionFolderPathName + nextSessionSubfolderName + "\\";
                    }
                    else
                    {
                        sessionSubfolderName = DateTime.Now.ToString(sessionPrefix) + this.sessionName;
                        s = projectOrSessionFolderPathName + sessionSubfolderName + "\\";
                    }
                    sessionFolderPathName = string.Copy(s);
                    if (this.useCameraSubfolder == true)
                        s = s + cameraSubfolderName + "\\";

                    if (testingOnly == false)
                    {
                        // Makes the name unique. While the target path exists, including the
                        // camera subfolder when used, tags from 'a' + next are tried: with session
                        // name S the candidates are S, S_a, S_b. The tag then becomes part of the
                        // stored session name.
                        string testName = "";
                        int next = 0;
                        while (System.IO.Directory.Exists(s))
                        {
                            testName = "_" + Char.ToString((char)('a' + next++));
                            s = projectOrSessionFolderPathName + sessionSubfolderName + testName + "\\";
                            if (this.useCameraSubfolder == true)
                                s = s + cameraSubfolderName + "\\";
                        }
                        // TestName is now either empty or contains a letter tag.
                        sessionSubfolderName = sessionSubfolderName + testName;
                        s = projectOrSessionFolderPathName + sessionSubfolderName + "\\";
                        sessionFolderPathName = string.Copy(s);
                        // OnBeginNewSession fires only if the session folder had to be created and
                        // creation succeeded. Reusing an existing session folder raises nothing.
                        if (!System.IO.Directory.Exists(s))
                        {
                            try
                            {
                                System.IO.Directory.CreateDirectory(s);
                                DeclareNewSession(oldPath, s);
                            }
                            catch (Exception e) // Possible exceptions include an invalid folder name (bearing in mind that letters can come from user entries) or a full disk
                            {
                                // Failures are swallowed and the path is still returned.
                                // GetNextImagePathName then tries once more to create it.
                                string failure = e.Message;
                            }
                        }
                        if (this.useCameraSubfolder == true)
                            s = s + cameraSubfolderName + "\\";
                        if (!System.IO.Directory.Exists(s))
                        {
                            try
                            {
                                System.IO.Directory.CreateDirectory(s);
                            }
                            catch (Exception e)
                            {
                                string failure = e.Message;
                            }
                        }
                    }
                }
                else if (this.useCameraSubfolder == true) // Find it without accompanying date
                    s = s + cameraSubfolderName + "\\";
            }
            else if (this.useCameraSubfolder == true)
                s = s + cameraSubfolderName + "\\";

            return s;
        }

        /// <summary>
        /// Returns a name without folder or extension. In date-time mode the whole name is a
        /// timestamp. Otherwise the prefix is followed by an optional date and then either the text
        /// suffix or the index padded with zeros to numberDigits. With prefix IMG_, 6 digits and
        /// index 42 the result is IMG_000042. The padding sets only a minimum width, so 1234567
        /// gives IMG_1234567.
        /// </summary>
        public string BuildFileName(int index)
        {
            if (this.useDateTimeFileNames == true)
            {
                if (useCreationTime) return creationDateTime.ToString(dateTimeFileNameFormat);
                else return DateTime.Now.ToString(dateTimeFileNameFormat);
            }
            else
            {
                if (this.useTextFileSuffix == false && this.useFileNameDate == false)
                {
                    // The format string, such as {0:d6}, is built on each call, so the current
                    // NumberDigits applies.
                    string ss = filePrefix + "{0:d" + numberDigits + "}";
                    string str = string.Format(ss, index);
                    return str;
                }
                else
                {
                    string str = filePrefix;
                    if (this.UseFileNameDate == true)
                    {
                        if (useCreationTime) str = str + creationDateTime.ToString(fileNameDateFormat);
                        else str = str + DateTime.Now.ToString(fileNameDateFormat);
                    }
                    // With a text suffix the index is left out of the name.
                    if (this.useTextFileSuffix == true)
                        str = str + fileSuffix;
                    else
                    {
                        string ss = "{0:d" + numberDigits + "}";
                        str = str + (string.Format(ss, index));
                    }
                    return str;
                }
            }
        }

        /// <summary>
        /// A null session falls back to index 1. Otherwise the session's current ImageNumber is
        /// read without being changed.
        /// </summary>
        public string BuildFileName(App.Events.Commands.CameraSession imageNumber)
        {
            int imageIndex;
            if (imageNumber == null)
                imageIndex = 1;
            else
                imageIndex = imageNumber.ImageNumber;
            return BuildFileName(imageIndex);
        }

        /// <summary>
        /// imageNumber must be non-null, since its fields are read and written directly. The folder
        /// comes first, creating a new session if BeginNewSession is set. Then the counter is
        /// adjusted and advanced, and the name is built from the updated number.
        /// </summary>
        public string GetNextImagePathName(App.Events.Commands.CameraSession imageNumber)
        {
            string newPathName = BuildFolderName(this.BeginNewSession, false);
            // Ensures the returned folder, including any camera subfolder, exists. Errors are
            // ignored and the path is used regardless.
            if (!System.IO.Directory.Exists(newPathName))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(newPathName);
                }
                catch (Exception)
                {
                }
            }
            // A restart is considered when a new session was requested, or when resetting is on
            // and the folder differs, ignoring case, from the one recorded by the previous call.
            bool newFolderChange = (this.BeginNewSession == true || (resetImageNumbersWithNewSession == true && String.Compare(imageNumber.PreviousFolderName, newPathName, true) != 0));
            if (newFolderChange == true)
            {
                BeginNewSession = false;
                // Worked cases with 6 digits. Not continuous and resetting: the number goes to 0
                // and is then incremented to 1. Continuous with StartingNumber 100 and the number
                // at most 999999: it becomes 99, then 100. Continuous with the number above
                // 999999: it goes to 0 if resetting, otherwise it is left as is.
                if ((continuousNumbering == false) || (imageNumber.ImageNumber > imageNumberMaximum)) // 210625 - In continuous numbering mode, this will only be reached after the specified subfolder has been full.
                {
                    if (resetImageNumbersWithNewSession == true)
                        imageNumber.ImageNumber = 0; // First image will be 1
                }
                else if (continuousNumbering == true)
                    imageNumber.ImageNumber = startingNumber - 1; // First image will be startingNumber, maybe because the user aborted camera capture while a new session folder and images were detected.
            }
            // Recorded so the next call can detect a change of folder.
            imageNumber.PreviousFolderName = newPathName;
            // Skipped when IssueNextImagePathName asked to reuse the previous number.
            if (incrementImageNumber == true)
                imageNumber.ImageNumber = imageNumber.ImageNumber + 1;

            return newPathName + BuildFileName(imageNumber);
        }

        /// <summary>
        /// The extension runs from the first dot to the end: IMG_1.CR2 gives .CR2, a.b.jpg gives
        /// .b.jpg, and a name with no dot gives .unk and leaves LastGroupID untouched. A nonzero
        /// cameraID that matches LastGroupID keeps the number, so consecutive files with that ID
        /// differ only by extension.
        /// </summary>
        public string IssueNextImagePathName(string oldFileName, uint cameraID, App.Events.Commands.CameraSession imageNumber)
        {
            bool useOldFileNumber = false;
            string sequentialFileSuffix = ".unk";
            int titleEnd = -1;
            titleEnd = oldFileName.IndexOf(".");
            if (titleEnd >= 0)
            {
                int length = oldFileName.Length - titleEnd;
                sequentialFileSuffix = oldFileName.Substring(titleEnd, length);
                if (cameraID != 0 && cameraID == imageNumber.LastGroupID)
                    useOldFileNumber = true;
                imageNumber.LastGroupID = cameraID;
            }
            // Stored on the instance, so it also governs any later direct call to
            // GetNextImagePathName until the next call here changes it.
            this.incrementImageNumber = !useOldFileNumber;
            String NextSequentialFileName = GetNextImagePathName(imageNumber);
            return NextSequentialFileName + sequentialFileSuffix;
        }
    }
}
