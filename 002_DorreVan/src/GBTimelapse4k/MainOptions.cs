/*
 * Holds the program-wide options as one serializable object: the constructor fills in defaults,
 * and most properties simply read and write a backing field. A few setters enforce rules: multiple
 * cameras require the pro flag, the display height has a floor, the recent-project list is trimmed
 * to its maximum, and the ISO table choice is pushed into a static camera-profile setting. Clone
 * produces an independent copy for editing, with its own recent-project list. CopyCameraFolder
 * pulls new pictures from the camera's card into the project's capture folder, updates the
 * copy-tracking fields, and reports each file through the static lineWriter hook.
 */
using System;

namespace GBOptions {

	/// <summary>
	/// Static members below are shared by every instance and by every clone, and are not part of
	/// the serialized instance state; they must be assigned again after each start.
	/// </summary>
	[Serializable()]
	public class MainOptions
	{

		// Dialog event handlers for creating an image summary and copying images
		// This bit of inversion of control is used so this class doesn't have to be dependent on the ProgramSummary and ImageCopier classes
		public delegate void LogLineHandler(string line);

		/// <summary>
		/// Both hooks start out null; callers must test for null before invoking, as
		/// CopyCameraFolder does with lineWriter.
		/// </summary>
		public delegate void ImageCopyHandler();
		static public LogLineHandler lineWriter = null;
		static public ImageCopyHandler imageCopier = null;

		// Non-serializable members
		[System.Xml.Serialization.XmlIgnore] private const int numberRecentProjectsDefault = 4;
		private const int maximumNumberOfCamerasDefault = 4;

		/// <summary>
		/// Upper bound on recentProjects.Count, kept by AddRecentProject and the
		/// NumberRecentProjectsMax setter; it must not be negative, because trimming would then
		/// reach RemoveAt(-1) and throw.
		/// </summary>
		private int numberRecentProjectsMax;
		/// <summary>
		/// Project paths as strings, most recent first; GetRecentProject casts each entry to
		/// string, so anything else stored here throws InvalidCastException when read.
		/// </summary>
		public System.Collections.ArrayList recentProjects;

		// Serializable members
		private string defaultProjectFolder;
		private string defaultCaptureFolder;
        private string defaultMirrorFolder;
        private string defaultLensFolder;
		private string tempImageFolder;
		private bool loadMostRecentProject;
        private bool allowMultipleCameras;
        private int maximumNumberOfCameras;
        private int apiGroup;
        private bool shareCameraController;
        private bool useProcessHighPriority;
        private bool useControllerHighestPriority;
        private bool trialWasActivated;
        private bool productWasActivated;
        private bool showDebuggingPanels;
        private bool showDebuggingPanelsOption;
        private bool showImageGuides;
        private bool enableCameraSubfolderChoice;
        private string defaultDateTimeFileNameFormat;
        private bool setFileCreationDateTime;
        private int maximumLiveViewIntervalMilliseconds;
        private bool saveJPGPreviewsOfRAW;
        private bool dontSaveImageLogs;
        private bool saveProjectInSessionFolder;
        private bool loadRAWThumbnailsOnly;
        private bool promptToEndTimelapse;
        private int historyImageCountDefault;
        private bool useEvenIntervalTimes;
        private long minimumEvenIntervalMinutes;
        private int minimumDisplayHeight;
        private bool monitorImageCapture;
		private bool saveSessionLogCopy;
		private string sessionLogCopyFolder;
		private bool dontAllowMultipleInstances;
		private bool dontSaveSessionLogs;
        private bool proVersionEnabled = false;
        private bool setCameraDateTime;
        private bool runningLongTermUnattended;
        private int secondsWaitForWindowsOnStartup;
        private bool saveXMPFiles;
        private bool saveProgramSummary;
        private bool copyImagesFromCamera;
        private int numberImagesCopiedFromCamera;
        private string firstImageNameCopiedFromCamera;
        private string lastImageNameCopiedFromCamera;
        private string copyImageFolder;
        private bool checkForHotkeys;
        private bool superUser;
        private bool showDollyControls;
        private bool showPanTiltControls;
        private bool dollyStepWithNoCamera;
        private bool enableAutoRampHDR;
        private bool showTEVScriptControls;
		private bool skipRawInCameraHDR;
		private bool testISOCalibration;
		private bool useISOCalibrationTable;
		private bool useISOSmallSteps;
		private bool useISOWithNDFilters;
        public TalmeVio.CameraShutter.AutoRamp autoRampDefault;     // This should be an ISO and a shutter speed
        private bool dontShowShutterWarning;
        private bool dontShowLiveViewWarning;
        private bool dontShowUnknownCameraWarning;
        private bool dontShowAutoRampWarning;
        private bool dontShowFollowPlanWarning;
        private bool dontShowSaveSettingsWarning;
        private bool dontShowLoadSettingsWarning;
        private bool dontShowMX2BulbWarning;

		// Constructor
		public MainOptions()
		{
			// The constructor assigns fields directly and so bypasses every setter rule:
			// allowMultipleCameras starts true while proVersionEnabled is false, and the
			// MinimumDisplayHeight floor is not applied here.
			dontAllowMultipleInstances = false;
			dontSaveSessionLogs = false;
			allowMultipleCameras = true;
			maximumNumberOfCameras = maximumNumberOfCamerasDefault;
			loadMostRecentProject = true;
			numberRecentProjectsMax = numberRecentProjectsDefault;
			shareCameraController = true;
			useControllerHighestPriority = true;
			useProcessHighPriority = true;
			// The default project, mirror, capture and session-log folders all sit in the user's
			// Personal folder, under a folder named after the running assembly; for example, an
			// assembly named X gives Personal\X\Projects.
			defaultProjectFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal)
				+ @"\" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + @"\Projects";
            defaultMirrorFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                + @"\" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + @"\Mirror";
            // The argument is only the list's starting capacity, not a limit; the size limit is
            // kept by AddRecentProject and the NumberRecentProjectsMax setter.
            recentProjects = new System.Collections.ArrayList(numberRecentProjectsMax);
			defaultCaptureFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal)
				+ @"\" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + @"\Capture";
            // Lenses are looked up beside the executable rather than in the Personal folder.
            defaultLensFolder = System.Windows.Forms.Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "Lenses";
			sessionLogCopyFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal)
				+ @"\" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + @"\SessionLogs";
            apiGroup = 0;   // The default is the first group of PTP commands
            // A .NET custom date-time format that uses dashes and an underscore instead of colons
            // and spaces, so the formatted text can appear in a file name and sorts in time order.
            defaultDateTimeFileNameFormat = "yyyy-MM-dd_HH-mm-ss";
            setFileCreationDateTime = false;
            // 3000 milliseconds, that is three seconds.
            maximumLiveViewIntervalMilliseconds = 3000;
            saveJPGPreviewsOfRAW = false;
            dontSaveImageLogs = false;
            loadRAWThumbnailsOnly = false;
            promptToEndTimelapse = true;
            historyImageCountDefault = 100;
            saveXMPFiles = true;
            showPanTiltControls = false;
            superUser = false;
            autoRampDefault = new TalmeVio.CameraShutter.AutoRamp();
            enableAutoRampHDR = false;
            showTEVScriptControls = false;
            skipRawInCameraHDR = false;
            testISOCalibration = false;
            useISOCalibrationTable = false;
            useISOSmallSteps = false;
            useISOWithNDFilters = false;
            useEvenIntervalTimes = false;
            minimumEvenIntervalMinutes = 5;
            // Equal to the floor that the MinimumDisplayHeight setter enforces, so the default
            // already satisfies that rule.
            minimumDisplayHeight = 1024;
            monitorImageCapture = false;
            setCameraDateTime = false;
            copyImagesFromCamera = false;
            copyImageFolder = "";
            numberImagesCopiedFromCamera = 0;
            firstImageNameCopiedFromCamera = "";
            lastImageNameCopiedFromCamera = "";
            showDebuggingPanels = false;
            showDebuggingPanelsOption = false;
            checkForHotkeys = false;
            // Stays null until something assigns it; readers of TempImageFolder must handle null.
            tempImageFolder = null;
            runningLongTermUnattended = false;
            // Sixty seconds.
            secondsWaitForWindowsOnStartup = 60;
            saveProgramSummary = true;
		}

        // Reset all of the warning flags
        public void ResetWarningSuppressions()
        {
            // Goes through the properties rather than the fields; DontShowUnknownCameraWarning is
            // not in this set and keeps its value.
            DontShowShutterWarning = false;
            DontShowLiveViewWarning = false;
            DontShowAutoRampWarning = false;
            DontShowFollowPlanWarning = false;
            DontShowSaveSettingsWarning = false;
            DontShowLoadSettingsWarning = false;
            DontShowMX2BulbWarning = false;
        }

		// a copy to edit, kept only when the edit is confirmed
		public object Clone()
		{
			// MemberwiseClone copies every field as it stands, so value fields and strings are
			// independent in the copy, while any reference-type member is shared with the original
			// unless it is replaced, as the next line does.
			MainOptions copy = (MainOptions)this.MemberwiseClone();
			// Gives the copy its own list, so adding or clearing recent projects in an edit that
			// is cancelled leaves the original's list untouched.
			copy.recentProjects = (System.Collections.ArrayList)recentProjects.Clone();
			return copy;
		}

		public void ClearRecentProjects()
		{
			// Removes from the end one item at a time until the list is empty; an already-empty
			// list is left as it is.
			while (recentProjects.Count > 0) {
				recentProjects.RemoveAt(recentProjects.Count - 1);
			}
		}

		public void AddRecentProject(string newProject)
		{
			// Remove any existing instance of the project
			int i = 0;
			// The index advances only when nothing was removed, because RemoveAt shifts the later
			// entries down into position i.
			while (i < recentProjects.Count)
			{
				// Comparison ignores case, so "C:\P" and "c:\p" count as the same project and only
				// one survives.
				if (string.Compare(newProject, (string)recentProjects[i], true) == 0)
					recentProjects.RemoveAt(i);
				else
					i++;
			}

			// Add the newProject to the list
			recentProjects.Insert(0, newProject);

			// Remove any newProject's that go past the maximum
			if (recentProjects.Count > numberRecentProjectsMax)
				recentProjects.RemoveAt(numberRecentProjectsMax);
		}

		public int GetRecentProjectCount()
		{
			return recentProjects.Count;
		}

		public int NumberRecentProjectsMax
		{
			get { return numberRecentProjectsMax; }
			set
			{
				// Lowering the maximum drops the oldest entries from the end. For example, going
				// from 4 to 2 turns [A,B,C,D] into [A,B]; raising the maximum adds nothing back.
				numberRecentProjectsMax = value;
				while (numberRecentProjectsMax < recentProjects.Count)
				{
					recentProjects.RemoveAt(recentProjects.Count - 1);
				}
			}
		}

		public string GetRecentProject(int i)
		{
			// An index outside the list returns an empty string instead of throwing, so callers
			// can ask for a fixed number of slots regardless of Count.
			if (i >= 0 && i < recentProjects.Count)
			{
				return (string)recentProjects[i];
			}
			else
				return "";
		}

		public bool DontAllowMultipleInstances
		{
			get { return dontAllowMultipleInstances; }
			set { dontAllowMultipleInstances = value; }
		}

		public bool DontSaveSessionLogs
		{
			get { return dontSaveSessionLogs; }
			set { dontSaveSessionLogs = value; }
		}

        public bool AllowMultipleCameras
        {
            get { return allowMultipleCameras; }
            set 
            { 
                // Stores true only when both the pro flag and the new value are true; any other
                // combination stores false, so with the pro flag off, setting true still reads
                // back false.
                if ( ProVersionEnabled & value )
                    allowMultipleCameras = value;
                else
                    allowMultipleCameras = false;
            }
        }

        public int ApiGroup
        {
            get { return apiGroup; }
            set { apiGroup = value; }
        }

        public bool CheckForHotkeys
        {
            get { return checkForHotkeys; }
            set { checkForHotkeys = value; }
        }

        public bool CopyImagesFromCamera
        {
            get { return copyImagesFromCamera; }
            set { copyImagesFromCamera = value; }
        }

        public string CopyImageFolder
        {
            get { return copyImageFolder; }
            set { copyImageFolder = value; }
        }
		
		public string DefaultCaptureFolder
		{
			get { return defaultCaptureFolder; }
			set { defaultCaptureFolder = value; }
		}

        public string DefaultMirrorFolder
        {
            get { return defaultMirrorFolder; }
            set { defaultMirrorFolder = value; }
        }

        public string DefaultDateTimeFileNameFormat
        {
            get { return defaultDateTimeFileNameFormat; }
            set { defaultDateTimeFileNameFormat = value; }
        }

		public string DefaultProjectFolder
		{
			get { return defaultProjectFolder; }
			set { defaultProjectFolder = value; }
		}

        public string DefaultLensFolder
        {
            get { return defaultLensFolder; }
            set { defaultLensFolder = value; }
        }

        public bool DontSaveImageLogs
        {
            get { return dontSaveImageLogs; }
            set { dontSaveImageLogs = value; }
        }

        public bool EnableCameraSubfolderChoice
        {
            get { return enableCameraSubfolderChoice; }
            set { enableCameraSubfolderChoice = value; }
        }

        public string FirstImageNameCopiedFromCamera
        {
            get { return firstImageNameCopiedFromCamera; }
            set { firstImageNameCopiedFromCamera = value; }
        }

        public int HistoryImageCountDefault
        {
			get { return historyImageCountDefault; }
			set { historyImageCountDefault = value; }
        }

		public string LastImageNameCopiedFromCamera
		{
			// string.Copy throws ArgumentNullException for null, so the setter rejects null. The
			// copy-tracking code in CopyCameraFolder writes the field directly and skips this.
			get { return string.Copy(lastImageNameCopiedFromCamera); }
			set { lastImageNameCopiedFromCamera = string.Copy(value); }
		}

		public bool LoadMostRecentProject
		{
			get { return loadMostRecentProject; }
			set { loadMostRecentProject = value; }
		}

        public bool LoadRAWThumbnailsOnly
        {
            get { return loadRAWThumbnailsOnly; }
            set { loadRAWThumbnailsOnly = value; }
        }

        public int MaximumNumberOfCameras
        {
            get { return maximumNumberOfCameras; }
            set { maximumNumberOfCameras = value; }
        }

        public int MaximumLiveViewIntervalMilliseconds
        {
            get { return maximumLiveViewIntervalMilliseconds; }
            set { maximumLiveViewIntervalMilliseconds = value; }
        }

        public int MinimumDisplayHeight
        {
			get { return minimumDisplayHeight; }
			// Values below 1024 are raised to 1024, so setting 800 stores 1024 and setting 1200
			// stores 1200.
			set { minimumDisplayHeight = Math.Max(value, 1024); }
        }

        public bool MonitorImageCapture
        {
            get { return monitorImageCapture; }
            set { monitorImageCapture = value; }
        }

        public int NumberImagesCopiedFromCamera
        {
            get { return numberImagesCopiedFromCamera; }
            set { numberImagesCopiedFromCamera = value; }
        }

        public bool ProductWasActivated
        {
            get { return productWasActivated; }
            set { productWasActivated = value; }
        }

        public bool PromptToEndTimelapse
        {
            get { return promptToEndTimelapse; }
            set { promptToEndTimelapse = value; }
        }

        public bool ProVersionEnabled
        {
            get { return proVersionEnabled; }
            set
            {
                // The field is stored first because the AllowMultipleCameras setter reads
                // ProVersionEnabled. Turning pro on therefore also switches multiple cameras on,
                // and turning it off forces them off. When both properties are set, the one set
                // last decides: pro true then AllowMultipleCameras false leaves false.
                proVersionEnabled = value;
                AllowMultipleCameras = proVersionEnabled;     // Because of the interdependence of this variable with these two
            }
        }

        public bool RunningLongTermUnattended
        {
            get { return runningLongTermUnattended; }
            set { runningLongTermUnattended = value; }
        }

        public bool SaveJPGPreviewsOfRAW
        {
            get { return saveJPGPreviewsOfRAW; }
            set { saveJPGPreviewsOfRAW = value; }
        }

        public bool SaveProjectInSessionFolder
        {
            get { return saveProjectInSessionFolder; }
            set { saveProjectInSessionFolder = value; }
        }

		public bool SaveSessionLogCopy
		{
			get { return saveSessionLogCopy; }
			set { saveSessionLogCopy = value; }
		}

        public int SecondsWaitForWindowsOnStartup
        {
            get { return secondsWaitForWindowsOnStartup; }
            set { secondsWaitForWindowsOnStartup = value; }
        }

        public bool SaveXMPFiles
        {
            get { return saveXMPFiles; }
            set { saveXMPFiles = value; }
        }

        public bool SaveProgramSummary
        {
            get { return saveProgramSummary; }
            set { saveProgramSummary = value; }
        }

		public string SessionLogCopyFolder
		{
			get { return sessionLogCopyFolder; }
			set { sessionLogCopyFolder = value; }
		}

        public bool SetCameraDateTime
        {
            get { return setCameraDateTime; }
            set { setCameraDateTime = false; }
        }

        public bool SetFileCreationDateTime
        {
            get { return setFileCreationDateTime; }
            set { setFileCreationDateTime = value; }
        }

        public bool ShareCameraController
        {
			get { return false; }
            set { shareCameraController = false; }
        }

        public bool ShowDebuggingPanels
        {
            get { return showDebuggingPanels; }
            set { showDebuggingPanels = value; }
        }

		public bool ShowDebuggingPanelsOption
		{
			get { return showDebuggingPanelsOption; }
			set { showDebuggingPanelsOption = value; }
		}

        public bool ShowImageGuides
        {
            get { return showImageGuides; }
            set { showImageGuides = value; }
        }

		public bool SkipRawInCameraHDR
		{
			get { return skipRawInCameraHDR; }
			set { skipRawInCameraHDR = value; }
		}
		
		public string TempImageFolder
		{
            get { return tempImageFolder;  }
            set { tempImageFolder = value; }
        }

        public bool TrialWasActivated
        {
            get { return trialWasActivated; }
            set { trialWasActivated = value; }
        }

		public bool UseControllerHighestPriority
		{
			get { return useControllerHighestPriority; }
			set { useControllerHighestPriority = value; }
		}

        public bool UseProcessHighPriority
        {
            get { return useProcessHighPriority; }
            set { useProcessHighPriority = value; }
        }

        public long MinimumEvenIntervalMinutes
        {
            get { return minimumEvenIntervalMinutes; }
            set { minimumEvenIntervalMinutes = value; }
        }

        public bool UseEvenIntervalTimes
        {
            get { return useEvenIntervalTimes; }
            set { useEvenIntervalTimes = value; }
        }

        public bool DontShowAutoRampWarning
        {
            get { return dontShowAutoRampWarning; }
            set { dontShowAutoRampWarning = value; }
        }

        public bool DontShowFollowPlanWarning
        {
            get { return dontShowFollowPlanWarning; }
            set { dontShowFollowPlanWarning = value; }
        }

        public bool DontShowLiveViewWarning
        {
            get { return dontShowLiveViewWarning; }
            set { dontShowLiveViewWarning = value; }
        }

        public bool DontShowLoadSettingsWarning
        {
            get { return dontShowLoadSettingsWarning; }
            set { dontShowLoadSettingsWarning = value; }
        }

        public bool DontShowMX2BulbWarning
        {
            get { return dontShowMX2BulbWarning; }
            set { dontShowMX2BulbWarning = value; }
        }

        public bool DontShowSaveSettingsWarning
        {
            get { return dontShowSaveSettingsWarning; }
            set { dontShowSaveSettingsWarning = value; }
        }

        public bool DontShowShutterWarning
        {
            get { return dontShowShutterWarning; }
            set { dontShowShutterWarning = value; }
        }

        public bool DontShowUnknownCameraWarning
        {
            get { return dontShowUnknownCameraWarning; }
            set { dontShowUnknownCameraWarning = value; }
        }

        public bool ShowDollyControls
        {
            get { return showDollyControls; }
            set { showDollyControls = value; }
        }

        public bool ShowPanTiltControls
        {
            get { return showPanTiltControls; }
            set { showPanTiltControls = value; }
        }

        public bool SuperUser
        {
            get { return superUser; }
            set { superUser = value; }
        }

        public bool EnableAutoRampHDR
        {
            get { return enableAutoRampHDR; }
            set { enableAutoRampHDR = value; }
        }

        public bool ShowTEVScriptControls
        {
            get { return showTEVScriptControls; }
            set { showTEVScriptControls = value; }
        }

		public bool TestISOCalibration
		{
			get { return testISOCalibration; }
			set { testISOCalibration = value; }
		}

		public bool UseISOCalibrationTable
		{
			get { return useISOCalibrationTable; }
			set
			{
				useISOCalibrationTable = value;
				// Also writes a static setting on TalmeVio.CameraProfile, which every instance
				// shares; setting it on a clone being edited changes that shared setting at once,
				// whether or not the edit is kept.
				TalmeVio.CameraProfile.UseISOTable = useISOCalibrationTable;
			}
		}

		public bool UseISOSmallSteps
		{
			get { return useISOSmallSteps; }
			set { useISOSmallSteps = value; }
		}

		public bool UseISOWithNDFilters
		{
			get { return useISOWithNDFilters; }
			set { useISOWithNDFilters = value; }
		}

        public bool DollyStepWithNoCamera
        {
            get { return dollyStepWithNoCamera; }
            set { dollyStepWithNoCamera = value; }
        }

        /// <summary>
        /// Copies the pictures on the camera's card that came after the last one copied into the project's capture folder,
        /// a line for each through lineWriter; returns what was copied.
        /// </summary>
        public string CopyCameraFolder(App.Events.Commands.CameraSession camera, TordeVex.Project project)
        {
            // The starting point for the list of names is the last name recorded by the previous
            // call; the first call starts from an empty string.
            App.Events.Results.StorageBrowser card = new App.Events.Results.StorageBrowser(camera);
            System.Collections.ArrayList names = card.GetFileNames(lastImageNameCopiedFromCamera);
            // The camera's current folder is saved so it can be restored once the copy is done.
            string sessionFolder = camera.lastFolderName;
            // While the downloads run, camera.lastFolderName points at the project's capture
            // folder.
            camera.lastFolderName = project.Capture.FolderName;
            // The count and first name are reset on every call, while the last name carries over
            // and serves as the starting point next time.
            numberImagesCopiedFromCamera = 0;
            firstImageNameCopiedFromCamera = "";
            try
            {
                foreach (string name in names)
                {
                    camera.host.DownloadCameraStorageItem(card.FindFile(name), camera);
                    // Post-increment tests the count before adding one, so only the first name
                    // copied is recorded as first. Example: names a, b, c give a count of 3, first
                    // a and last c. An empty list gives a count of 0, first "" and an unchanged
                    // last name.
                    if (numberImagesCopiedFromCamera++ == 0)
                        firstImageNameCopiedFromCamera = name;
                    // Updated after each successful download, so if a later download throws, the
                    // next call resumes after the last file that actually came across.
                    lastImageNameCopiedFromCamera = name;
                    // lineWriter is static and may be null, so each line is sent only when a
                    // handler has been assigned.
                    if (lineWriter != null)
                        lineWriter(string.Format("{0} copied from memory card", name));
                }
            }
            finally
            {
                // Runs even when a download throws, so the camera always gets its session folder
                // back; the exception then propagates, and no summary string is returned.
                camera.lastFolderName = sessionFolder;
            }
            // The count reported is the number of downloads that completed in this call.
            return string.Format("{0} images copied from memory card to {1}", numberImagesCopiedFromCamera, project.Capture.FolderName);
        }
	}
}
