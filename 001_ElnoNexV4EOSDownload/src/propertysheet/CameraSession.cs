/*
 * Manages one connected camera. It receives the SDK's property, state and object callbacks, raises
 * them again as .NET events, and drives every kind of capture through a CameraController: single,
 * bulb, continuous, AEB, HDR bulb brackets, custom sequences, timelapse and live view. Open must
 * run before anything else. It builds the CameraModel, creates the controller, registers the SDK
 * callbacks and wires the controller's result delegates to handlers here; Disconnect undoes that
 * wiring. Work in flight is tracked by DownloadsPendingCounter: each successful release adds
 * releasesPerShot and each finished download removes one. When the counter falls to zero, the
 * DownloadsPending setter either fires the next bracket, custom or HDR step, or raises the
 * capture-complete event. syncLock guards these counter changes, because timer ticks and SDK
 * callbacks may arrive off the UI thread.
 */
using System;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using SOLDAFEN;

using App.Camera;
using App.Events.Capture;
using App.Events.Core;
using App.Events.Items;
using App.Events.Jobs;
using App.Events.Results;
using App.Events.Shutdown;
using CameraSdk;
using TalmeVio;
using TalmeVio.Properties;

namespace App.Events.Commands
{
    public class CameraSession
    {
        /// <summary>
        /// Property-event codes as the SDK passes them to OnPropertyEvent; PropertyEventAll is the
        /// mask given when the handler is registered, so every property event reaches that method.
        /// </summary>
        private const uint PropertyEventAll = 0x100;
        private const uint PropertyEventPropertyChanged = 0x101;
        private const uint PropertyEventPropertyDescChanged = 0x102;

        /// <summary>
        /// Object-event codes dispatched in HandleObjectEvent; ObjectEventAll is the registration
        /// mask.
        /// </summary>
        private const uint ObjectEventAll = 0x200;
        private const uint ObjectEventVolumeUpdateItems = 0x202;
        private const uint ObjectEventFolderUpdateItems = 0x203;
        private const uint ObjectEventDirItemCreated = 0x204;
        private const uint ObjectEventDirItemRequestTransfer = 0x208;

        /// <summary>
        /// State-event codes dispatched in OnStateEvent; StateEventAll is the registration mask.
        /// </summary>
        private const uint StateEventAll = 0x300;
        private const uint StateEventShutdown = 0x301;
        private const uint StateEventJobStatusChanged = 0x302;
        private const uint StateEventWillSoonShutDown = 0x303;
        private const uint StateEventShutDownTimerUpdate = 0x304;
        private const uint StateEventCaptureError = 0x305;
        private const uint StateEventInternalError = 0x306;
        private const uint StateEventAfResult = 0x309;
        private const uint StateEventBulbExposureTime = 0x310;

        /// <summary>
        /// Property IDs passed to cameraModel.FindProperty; PropIdAll arrives in change events to
        /// mean that every property may have changed.
        /// </summary>
        private const uint PropIdSaveTo = 0x0B;
        private const uint PropIdAEMode = 0x400;
        private const uint PropIdDriveMode = 0x401;
        private const uint PropIdTv = 0x406;
        private const uint PropIdAvailableShots = 0x40A;
        private const uint PropIdBracket = 0x40B;
        private const uint PropIdEvfOutputDevice = 0x500;
        private const uint PropIdAll = 0xFFFF;

        /// <summary>
        /// Raw IntValue codes compared against the SaveTo, AEMode, Tv, DriveMode and Bracket
        /// properties.
        /// </summary>
        private const uint SaveToCamera = 1;
        private const uint SaveToHost = 2;
        private const uint AEModeManual = 3;
        private const uint AEModeBulb = 4;
        private const uint TvBulb = 0x0C;
        private const uint DriveModeContinuous = 1;
        private const uint DriveModeContinuousHigh = 4;
        private const uint DriveModeContinuousLow = 5;
        private const uint BracketNone = 0;

        /// <summary>
        /// Engaging also marks the session Initialized; disengaging leaves Initialized as it was.
        /// </summary>
        public bool Engaged
        {
            get { return engaged; }
            set
            {
                engaged = value;
                if (engaged)
                    Initialized = true;
            }
        }
        /// <summary>
        /// Native camera handle given to Open; it is also the context pointer registered with the
        /// property and state handlers.
        /// </summary>
        internal IntPtr CameraDevice
        {
            get { return cameraHandle; }
        }
        public bool Connected
        {
            get { return connected; }
            internal set { connected = value; }
        }

        public string DisplayName
        {
            get { return string.Format(PropertyContext.nm, cameraName, serialNumber); }
        }
        public bool Initialized
        {
            get { return initialized; }
            set
            {
                initialized = value;
            }
        }
        public bool HasShutdown
        {
            get { return hasShutdown; }
            set { hasShutdown = value; }
        }
        /// <summary>
        /// Kept in the camera profile, so it persists with the profile rather than with this
        /// session; a negative value is clamped to 0, so setting -3 stores 0.
        /// </summary>
        public int ImageNumber
        {
            get { return cameraModel.modelProfile.ImageNumber; }
            set
            {
                cameraModel.modelProfile.ImageNumber = value;
                if (cameraModel.modelProfile.ImageNumber < 0)
                    cameraModel.modelProfile.ImageNumber = 0;
            }
        }
        public string PreviousFolderName
        {
            get { return cameraModel.modelProfile.PreviousFolderName; }
            set { cameraModel.modelProfile.PreviousFolderName = value; }
        }
        public uint LastGroupID
        {
            get { return lastGroupId; }
            set { lastGroupId = value; }
        }
        public string Name
        {
            get { return cameraName; }
            internal set { cameraName = value; }
        }
        public string PortName
        {
            get { return portName; }
        }

        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        public int UiLockCount
        {
            get { return uiLockCount; }
            set
            {
                uiLockCount = value;
            }
        }

        /// <summary>
        /// Builds one line from every control property, in the form "Control:  Name =Value," with a
        /// trailing comma after each entry.
        /// </summary>
        public string BuildControlSummary()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Control: ");
            foreach (PropertyBase prop in cameraModel.controlProperties)
                sb.Append(string.Format(" {0} ={1},", prop.Name, prop.StrValue));

            return sb.ToString();
        }

        /// <summary>
        /// Same format as BuildControlSummary, but over the setup properties.
        /// </summary>
        public string BuildSetupSummary()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Setup: ");
            foreach (PropertyBase prop in cameraModel.setupProperties)
                sb.Append(string.Format(" {0} ={1},", prop.Name, prop.StrValue));

            return sb.ToString();
        }

        /// <summary>
        /// The count of images still expected from the camera. The setter clamps to zero and
        /// mirrors the count into DownloadsPending: going from 2 to 1 keeps it true, while going
        /// from 1 to 0 sets it false, which may fire the next step of a running sequence.
        /// </summary>
        public int DownloadsPendingCounter
        {
            get { return downloadsPendingCounter; }
            set
            {
                if(Logger != null)
                    Logger(string.Format(string.Format("CameraEOS DownloadsPendingCounter set to {0}", value)));
                downloadsPendingCounter = value;
                if (downloadsPendingCounter < 0)
                    downloadsPendingCounter = 0;
                if (downloadsPendingCounter > 0)
                {
                    DownloadsPending = true;
                }
                if (downloadsPendingCounter <= 0)
                {
                    DownloadsPending = false;
                }
                NotifyOnDownloadStatusChanged();
            }
        }


        /// <summary>
        /// Drives sequencing. A true-to-false change while a bracket, custom or slow HDR sequence
        /// is active triggers that sequence's next shot instead of finishing the capture. The
        /// sequence's own final call with false then reaches the plain branch, which records the
        /// capture end.
        /// </summary>
        public bool DownloadsPending
        {
            get { return downloadsPending; }
            set
            {
                bool prev = downloadsPending;

                // The branches are checked in order: AEB bracket, then custom shutter, then slow
                // HDR bracketing. In these branches the backing field is not updated, so pending
                // stays as it was until the sequence ends.
                if ((bracketRunning) && (!value))
                    AdvanceBracket();
                else if ((customShutterRunning) && (!value))
                    RunCustomStep();
                else if (cameraModel != null && !cameraModel.modelProfile.UseFastBulbBracketing && (bracketActive) && (!value))
                    ApplyBracketStep();
                else
                {
                    if (Logger != null)
                        Logger(string.Format(string.Format("CameraEOS DownloadsPending change from {0} to {1} counter = {2}", downloadsPending, value, downloadsPendingCounter)));

                    // A false request is ignored while the counter is still positive; with a
                    // counter of 1, setting false leaves downloadsPending true until the last
                    // download decrements the counter.
                    if ((value == false) && (downloadsPendingCounter > 0))
                        downloadsPending = true;
                    else
                        downloadsPending = value;

                    // On the falling edge, the time since the rising edge becomes
                    // lastShutterDuration, and the timelapse timer is told that one pending
                    // capture has finished.
                    if ((downloadsPending == false) && (prev == true))
                    {
                        pendingEndTime = DateTime.Now;
                        // Tick difference converted to milliseconds; for example 25,000,000 ticks
                        // (2.5 s) / 10,000 gives 2500.
                        lastShutterDuration = (pendingEndTime.Ticks - pendingStartTime.Ticks) / TimeSpan.TicksPerMillisecond;
                        timelapse.ChangeDownloadsPending(-1);
                        
                        NotifyOnCaptureComplete();
                    }

                    else if (downloadsPending&&(prev == false))
                    {
                        // On the rising edge the start time is stamped and the timelapse is told
                        // that a capture is pending; these increments pair with the -1 on the
                        // falling edge.
                        pendingStartTime = DateTime.Now;
                        timelapse.ChangeDownloadsPending(1);
                        
                    }
                    // Raised only on the plain path, not when a sequence step was fired instead.
                    NotifyOnDownloadsPendingEvent();
                }
                NotifyOnDownloadStatusChanged();

            }
        }

        public event SessionEventHandler OnDownloadsPendingEvent;
        private void NotifyOnDownloadsPendingEvent()
        {
            if (OnDownloadsPendingEvent != null)
            {
                OnDownloadsPendingEvent(this);
            }
        }

 
        /// <summary>
        /// Returns null when the camera can take a new job, otherwise a message prefixed with
        /// DisplayName. The checks run in a fixed order and the first match wins, so a running
        /// timelapse hides every other reason. AvailableShots dereferences cameraModel, so this
        /// needs an open session.
        /// </summary>
        public string GetBusyReason()
        {
            string reason = null;

            if (timelapse.Running)
                reason = string.Format("{0}:Timelapse is already running", DisplayName);
            else if (bulbRunning)
                reason = string.Format("{0}:Bulb shutter is running", DisplayName);
            else if (continuousRunning)
                reason = string.Format("{0}:Continuous shutter is running", DisplayName);
            else if (customShutterRunning)
                reason = string.Format("{0}:Custom shutter is running", DisplayName);
            else if (liveView.Running)
                reason = string.Format("{0}:Live view is is running", DisplayName);
            else if (AvailableShots == 0)
                reason = string.Format("{0}: Memory card is full or missing", DisplayName);
            return reason;
        }

        /// <summary>
        /// Resets all per-session state to defaults and is called by the constructor. cameraName
        /// must already be set, because label is copied from it. cameraModel stays null until Open.
        /// </summary>
        private void InitializeFields()
        {
            ownerForm = null;
            label = string.Copy(cameraName);
            connected = false;
            initialized = false;
            engaged = false;
            hasShutdown = false;
            cameraHandle = IntPtr.Zero;

            // A placeholder browser without a session; Open replaces it with one bound to this
            // session.
            stateTracker = new StorageBrowser();


            stateEventHandler = null;
            propertyEventHandler = null;
            objectEventHandler = null;
            cameraModel = null;
            shutterButtonState = EDSDK.EdsShutterButton.CameraCommand_ShutterButton_OFF;
            uiLockCount = 0;
            // The timelapse and live-view timers exist from construction, so GetBusyReason can
            // query them before Open.
            timelapse = new ShutterTimer();
            liveView = new IntervalTimer(this);
            bulbRunning = false;
            continuousRunning = false;
            bulbAborted = false;
            bulbEndOnRelease = false;
            timedBulb = false;
            elapsed = new TimeSpan(0);
            fullScale = 100;
            retryCount = 0;
            lastFileName = "";
            lastFolderName = "";
            lastTransferredBytes = 0;
            // Starting value for the shot-count cache; AvailableShots reads the camera property
            // rather than this field.
            availableShotsCache = 999;
            lastGroupId = 0;
            statusTextA = "";
            statusTextB = "";                              
            statusTextC = "";
            statusTextD = "";
            pendingStartTime = DateTime.Now;
            pendingEndTime = DateTime.Now;
            lastEventTime = DateTime.Now;
            lastStatusTime = DateTime.Now;
            lastShutterDuration = 0;
            shutter = new CameraShutter();
            pendingShutterCount = 0;

            featureFlags = new System.Collections.Generic.Dictionary<string, bool>();
            featureFlags.Add("test", true);
            downloadsPending = false;
            fallbackDecrement = 0;
            // Images expected per release until a capture routine recomputes it from the SaveTo
            // and image-quality release counts.
            releasesPerShot = 1;
            downloadsPendingCounter = 0;
            // Single lock shared by every counter update in this class.
            syncLock = new object();
            shutterController = null;

            shotSequence = 1;
            lastImage = null;

            TvValue = 0.01;
            fNumber = 16;
            isoSpeedValue = 100;
            exposureCompensation = 0;
            gainValue1 = 128;
            gainValue2 = 128;
            gainValue3 = 128;
            gainValue4 = 128;
            gainValue5 = 128;
            hasMeasurement = false;
            startPosition = new Position();
            mainPosition = new Position();
            tvLagMeasured = 0;
            tvValueMeasured = 0;
        }



        /// <summary>
        /// Copies only identity data from the camera info; no SDK contact happens until Open is
        /// given a handle.
        /// </summary>
        public CameraSession(PropertyContext appController, PropertyContext.CameraInfo camStruct)
        {
            host = appController;
            cameraName = camStruct.Name;
            portName = camStruct.b;
            serialNumber = camStruct.B;
            InitializeFields();
        }
 
        /// <summary>
        /// Drops the references to the SDK callback delegates when the session is finalized.
        /// </summary>
        ~CameraSession()
        {
            objectEventHandler = null;
            propertyEventHandler = null;
            stateEventHandler = null;
        }
        /// <summary>
        /// Registers the property, state and object callbacks with the SDK through host. On the
        /// first failure it throws CameraException with the SDK error code, and any handler
        /// registered before that point stays registered.
        /// </summary>
        private void RegisterEventHandlers()
        {

            // The delegate is stored in a field so that it stays reachable for as long as the SDK
            // may call it; a delegate referenced only by native code could be collected.
            propertyEventHandler = new EDSDK.EdsPropertyEventHandler(OnPropertyEvent);
            // The camera handle is passed as the callback context and comes back as the context
            // argument of OnPropertyEvent and OnStateEvent; the object handler is given a zero
            // context instead.
            uint edError = host.SetPropertyEventHandler(cameraHandle, PropertyEventAll, propertyEventHandler, cameraHandle);

            if (edError != EDSDK.EDS_ERR_OK)
            {
                throw new CameraException(Resources.EDSDK_CantRegisterPropEvents, edError);
            }


            stateEventHandler = new EDSDK.EdsStateEventHandler(OnStateEvent);
            edError = host.SetCameraStateEventHandler(cameraHandle, StateEventAll, stateEventHandler, cameraHandle);
            if (edError != EDSDK.EDS_ERR_OK)
            {
                throw new CameraException(Resources.EDSDK_CantRegisterStateEvents, edError);
            }

            objectEventHandler = new EDSDK.EdsObjectEventHandler(HandleObjectEvent);
            edError = host.SetObjectEventHandler(cameraHandle, ObjectEventAll, objectEventHandler, IntPtr.Zero);
            if (edError != EDSDK.EDS_ERR_OK)
            {
                throw new CameraException(Resources.EDSDK_CantRegisterObjEvent, edError);
            }


        }





        /// <summary>
        /// Binds the session to a camera handle; the steps must run in this order. The model comes
        /// first, because the property handlers dereference it. The controller comes next, because
        /// it may replace host. Callback registration follows, then result wiring, and connected is
        /// set last. If registration throws, connected stays false and the exception reaches the
        /// caller. Otherwise the method returns true.
        /// </summary>
        public bool Open(IntPtr handle, Form form, int controllerIndex)
        {
            bool returncode = true;


                cameraHandle = handle;
                cameraModel = new CameraModel(this);
                // Subscribes to this session's own change events so that a property change marks
                // the affected properties for re-reading.
                OnPropertyChanged += new PropertyChangeHandler(OnPropertyChangedEvent);
                OnPropertyDescChanged += new CameraEventHandler(OnPropertyDescChangedEvent);

                stateTracker = new StorageBrowser(this);

                ownerForm = form;
                // Both branches build the controller. In the second, host is switched to the
                // controller's Sdk, so RegisterEventHandlers below registers through it.
                if (PropertyContext.nk)
                {
                    shutterController = new CameraController(this, form, host);
                }
                else
                {
                    shutterController = new CameraController(this, form, controllerIndex);
                    host = shutterController.Sdk;
                }
                RegisterEventHandlers();

                // These public delegate fields carry the controller's results back here: bulb
                // start and end go to HandleBulbShutter, live-view changes to
                // HandleLiveViewChanged, release results to ShutterRelease and
                // ShutterReleaseTimelapse, image downloads to HandleImageDownloaded and live-view
                // frames to HandleDownloadResult.
                downloadCompletedHandler += new CameraController.ProgressHandler(SetShutterButtonState);
                dataReceivedHandler += new CameraController.StatusHandler(HandleBulbShutter);
                progressHandler += new CameraController.BoolUintHandler(HandleLiveViewChanged);
                errorHandler += new CameraController.ValueHandler(ShutterRelease);
                shutdownHandler += new CameraController.UintHandler(ShutterReleaseTimelapse);
                stateHandler += new CameraController.ResultHandler(HandleImageDownloaded);
                statusHandler += new CameraController.ResultHandler(HandleDownloadResult);


                 cameraModel.modelProfile.stats.OpenConnection();
                // label switches from the bare camera name to the model name plus serial, for
                // example "ModelX-SN123".
                label = cameraModel.ModelName + "-SN" + serialNumber;

                // Until this flag is set, the Read and Write property methods skip every SDK call.
                connected = true;


            return returncode;
        }

        /// <summary>
        /// Clears connected first, so property reads and writes become no-ops, then unwires the
        /// controller, shuts it down and optionally saves the profile. cameraModel is set to null
        /// at the end; the members that use it after this point are only safe where they check for
        /// null.
        /// </summary>
        public void Disconnect()
        {
            connected = false;
            if(shutterController!=null)
            { 
            // Removing freshly created delegates works because delegates compare equal when they
            // have the same target and method.
            downloadCompletedHandler -= new CameraController.ProgressHandler(SetShutterButtonState);
            dataReceivedHandler -= new CameraController.StatusHandler(HandleBulbShutter);
            progressHandler -= new CameraController.BoolUintHandler(HandleLiveViewChanged);
            errorHandler -= new CameraController.ValueHandler(ShutterRelease);
            shutdownHandler -= new CameraController.UintHandler(ShutterReleaseTimelapse);
            stateHandler -= new CameraController.ResultHandler(HandleImageDownloaded);
            statusHandler -= new CameraController.ResultHandler(HandleDownloadResult);
            shutterController.Shutdown();
            }
            cameraModel.modelProfile.stats.CloseConnection();
            // saveProfileOnClose is static, so the choice applies to every session.
            if(saveProfileOnClose)
            {
                cameraModel.modelProfile.PrepareForSave();
                cameraModel.SaveCameraProfile();
            }
            OnPropertyChanged -= new PropertyChangeHandler(OnPropertyChangedEvent);
            OnPropertyDescChanged -= new CameraEventHandler(OnPropertyDescChangedEvent);
            cameraModel = null;
        }

        /// <summary>
        /// Reacts to a property-change event by marking affected properties for re-reading and,
        /// while connected, reading the changed one at once. The session check returns early when
        /// another session's event arrives here.
        /// </summary>
        private void OnPropertyChangedEvent(CameraSession session, PropertyChangeEventArgs evt)
        {
            // This if ensures that only this cameraobj will get event check.
 
            if (session != this) return;
            // For camera type 1, a PropIdAll change flags every non-static property; they are read
            // later through ReadPendingProperties rather than here.
            if (session.cameraModel.CameraType == 1 && evt.PropertyId == PropIdAll)
            {
                foreach (object prop in session.cameraModel.allProperties)
                    if (!((PropertyBase)prop).IsStatic)
                        ((PropertyBase)prop).NeedsReading = true;
            }
            else
            {
                PropertyBase foundProperty = session.cameraModel.FindProperty(evt.PropertyId);
                if (foundProperty != null)
                {
                    // An exact type check, so a subclass of NamedProperty takes the other branch.
                    // A NamedProperty change flags the whole cfnImageProcessing group but reads
                    // none of it immediately.
                    if (foundProperty.GetType() == typeof(NamedProperty))
                    {
                        foreach (PropertyBase prop in session.cameraModel.modelProfile.cfnImageProcessing)
                            if (!prop.IsStatic)
                                prop.NeedsReading = true;
                    }
                    else
                    {
                        foundProperty.NeedsReading = true;
                        if (connected)
                            shutterController.ReadProperty(this, foundProperty);

                        switch (foundProperty.ID)
                        {
                            // A SaveTo change also re-reads the available-shots property, because
                            // AvailableShots reports a fixed 999 when saving to the host and the
                            // card count otherwise.
                            case PropIdSaveTo:
                                {
                                    PropertyBase shotsProperty = cameraModel.FindProperty(PropIdAvailableShots);
                                    if (shotsProperty != null)
                                    {
                                        shotsProperty.NeedsReading = true;
                                        if (connected) shutterController.ReadProperty(this, shotsProperty);
                                    }
                                }
                                break;
                            default:
                                break;
                        }


                    }
                }
            }
        }

        /// <summary>
        /// Like OnPropertyChangedEvent, but flags both the value and its description. For camera
        /// type 1 with PropIdAll, only properties whose description is readable are flagged.
        /// </summary>
        private void OnPropertyDescChangedEvent(CameraSession session, PropDescChangedEventArgs evt)
        {

            if (session.cameraModel.CameraType == 1 && evt.PropertyId == PropIdAll)
            {
                foreach (object prop in session.cameraModel.allProperties)
                    if (((PropertyBase)prop).ReadablePropDesc)
                    {
                        ((PropertyBase)prop).NeedsReading = true;
                        ((PropertyBase)prop).DescNeedsReading = true;
                    }
            }
            else
            {
                PropertyBase foundProperty = session.cameraModel.FindProperty(evt.PropertyId);
                if (foundProperty != null)
                {
                    foundProperty.NeedsReading = true;
                    foundProperty.DescNeedsReading = true;
                    if (connected)
                        shutterController.ReadProperty(this, foundProperty);
                }
            }
        }


        /// <summary>
        /// Sends every property flagged NeedsWriting to the controller; does nothing when
        /// disconnected.
        /// </summary>
        public void WriteDirtyProperties()
        {
            if (connected)
            {
                foreach (object p in cameraModel.allProperties)
                {
                    PropertyBase progProp = (PropertyBase)p;
                    if (progProp.NeedsWriting)
                    {
                        if (connected)
                            shutterController.WriteProperty(this, progProp);
                    }
                }
            }
        }
        /// <summary>
        /// Reads properties whose value or description is flagged and that are not marked
        /// unsupported; this is how flags set by the change handlers and MarkPropertiesForReading
        /// are serviced.
        /// </summary>
        public void ReadPendingProperties()
        {
            if (connected)
            {
                foreach (object p in cameraModel.allProperties)
                {
                    PropertyBase progProp = (PropertyBase)p;
                    if ((progProp.NeedsReading == true || progProp.DescNeedsReading == true) && !progProp.NotSupported)
                    {
                        if (connected)
                            shutterController.ReadProperty(this, progProp);
                    }
                }
            }
        }


        /// <summary>
        /// Reads every supported property, static ones included, unlike ReadNonStaticProperties.
        /// </summary>
        public void ReadAllProperties()
        {
            if (connected)
            {
                foreach (object p in cameraModel.allProperties)
                {
                    PropertyBase progProp = (PropertyBase)p;
                    if ((!progProp.NotSupported))
                    {
                        if (connected)
                            shutterController.ReadProperty(this, progProp);
                    }
                }
            }
        }


        public void ReadNonStaticProperties()
        {
            if (connected)
            {
                foreach (object p in cameraModel.allProperties)
                {
                    PropertyBase progProp = (PropertyBase)p;
                    if ((!progProp.IsStatic) && (!progProp.NotSupported))
 
                    {
                        if (connected)
                            shutterController.ReadProperty(this, progProp);
                    }
                }
            }
        }
        /// <summary>
        /// Only sets flags and needs no connection; the reads happen in a later
        /// ReadPendingProperties call.
        /// </summary>
        public void MarkPropertiesForReading()
        {
            foreach (object p in cameraModel.allProperties)
            {
                PropertyBase progProp = (PropertyBase)p;
                if ((!progProp.IsStatic)&& (!progProp.NotSupported))
                {
                    progProp.NeedsReading = true;
                }
            }
        }


        /// <summary>
        /// Reads every non-static, supported property with the given ID; an unknown or static ID
        /// reads nothing.
        /// </summary>
        public void ReloadProperty(uint propID)
        {
            if (connected)
            {
                foreach (object p in cameraModel.allProperties)
                {
                    PropertyBase progProp = (PropertyBase)p;
                    if ((progProp.ID == propID) && (!progProp.IsStatic) && (!progProp.NotSupported))
                    {
                        if (connected)
                            shutterController.ReadProperty(this, progProp);
                    }
                }
            }
        }


        public event SessionEventHandler OnCaptureCompleted;
        private void NotifyOnCaptureComplete()
        {
            if (OnCaptureCompleted != null)
            {
                OnCaptureCompleted(this);
            }

        }

        public event SessionEventHandler OnDownloadStatusChanged;
        private void NotifyOnDownloadStatusChanged()
        {
            if (OnDownloadStatusChanged != null)
            {
                OnDownloadStatusChanged(this);
            }

        }

        /// <summary>
        /// Handles SDK state callbacks and always returns OK to the SDK, whatever the event.
        /// Unknown events are ignored.
        /// </summary>
        private uint OnStateEvent(uint eventId, uint parameter, IntPtr context)
        {

            switch (eventId)
            {
                case StateEventShutdown:
                    // The null check allows a shutdown that arrives after Disconnect; HasShutdown
                    // and the event are still raised then.
                    if (cameraModel != null)
                        cameraModel.modelProfile.stats.AddShutDownCount(1);

                    HasShutdown =true;
                    NotifyOnShutdown(new ShutdownEventArgs(context));
                    break;
                case StateEventJobStatusChanged:
                    NotifyOnJobStatusChanged(new JobStatusChangedEventArgs(parameter, context));
                    break;
                case StateEventWillSoonShutDown:
                    NotifyOnWillSoonShutDown(new WillSoonShutDownEventArgs(parameter, context));
                    break;
                case StateEventShutDownTimerUpdate:
                    NotifyOnShutdownTimerUpdate(new ShutdownTimerUpdateEventArgs(context));
                    break;
                case StateEventCaptureError:
                    // A failed capture will produce no images, so the counter is lowered by the
                    // images expected from one release. When that exceeds what is still pending,
                    // fallbackDecrement is used instead; for example releasesPerShot 2 with a
                    // counter of 1 subtracts fallbackDecrement.
                    lock (syncLock)
                    {
                        int dpc = releasesPerShot;
                        if (dpc > DownloadsPendingCounter)
                            dpc = fallbackDecrement;
                        DownloadsPendingCounter -= dpc;
                    }
                    cameraModel.modelProfile.stats.AddErrors(1);
                    NotifyOnCaptureError(new CaptureErrorEventArgs(parameter, context));
                    break;
                case StateEventInternalError:
                    NotifyOnInternalError(new InternalErrorEventArgs(IntPtr.Zero, context, parameter.ToString("X")));
                    break;
                case StateEventBulbExposureTime:
                    // The parameter is compared as whole seconds against the planned bulb length;
                    // with a 30000 ms bulb, the exposure is ended once the reported time reaches
                    // 30, unless it was aborted or is not running.
                    if (bulbRunning && !bulbAborted && !(parameter < (shutter.BulbDurationMilliseconds / 1000)))
                        EndBulbExposure(false);
                    NotifyOnBulbExposureTime(new BulbExposureTimeEventArgs(parameter, context));
                    break;
                case StateEventAfResult:
                    NotifyOnAfResult(new AfResultEventArgs(parameter, context));
                    break;
                default:
                    break;
            }

            return EDSDK.EDS_ERR_OK;
        }

        public event ShutdownHandler OnShutdown;
        private void NotifyOnShutdown(ShutdownEventArgs args)
        {
            if (OnShutdown != null)
            {
                OnShutdown(this, args);
            }

        }

        public event JobStatusHandler OnJobStatusChanged;
        private void NotifyOnJobStatusChanged(JobStatusChangedEventArgs args)
        {
            if (OnJobStatusChanged != null)
            {
                OnJobStatusChanged(this, args);
            }

        }

        public event WillSoonShutDownHandler OnWillSoonShutDown;
        private void NotifyOnWillSoonShutDown(WillSoonShutDownEventArgs args)
        {
            if (OnWillSoonShutDown != null)
            {
                OnWillSoonShutDown(this, args);
            }

        }

        public event ShutdownTimerUpdateHandler OnShutdownTimerUpdate;
        private void NotifyOnShutdownTimerUpdate(ShutdownTimerUpdateEventArgs args)
        {
            if (OnShutdownTimerUpdate != null)
            {
                OnShutdownTimerUpdate(this, args);
            }

        }

        public event CaptureErrorHandler OnCaptureError;
        private void NotifyOnCaptureError(CaptureErrorEventArgs args)
        {
            if (OnCaptureError != null)
            {
                OnCaptureError(this, args);
            }

        }


        public event BulbExposureHandler OnControllerEvent;
        private void NotifyOnControllerEvent(App.Events.Results.ObjectEventArgs args)
        {
            if (OnControllerEvent != null)
            {
                OnControllerEvent(this, args);
            }

        }

        public event PropertyValueHandler OnBulbEvent;
        private void NotifyOnBulbEvent(BulbEventArgs args)
        {
            if (OnBulbEvent != null)
            {
                OnBulbEvent(this, args);
            }

        }

        public event VolumeHandler OnLiveViewEvent;
        private void NotifyOnLiveViewEvent(LiveViewEventArgs args)
        {
            if (OnLiveViewEvent != null)
            {
                OnLiveViewEvent(this, args);
            }

        }

        public event InternalErrorHandler OnInternalError;
        private void NotifyOnInternalError(InternalErrorEventArgs args)
        {
            if (OnInternalError != null)
            {
                OnInternalError(this, args);
            }

        }


        public event BulbTimeHandler OnBulbExposureTime;
        private void NotifyOnBulbExposureTime(BulbExposureTimeEventArgs args)
        {
            if (OnBulbExposureTime != null)
            {
                OnBulbExposureTime(this, args);
            }

        }


        public event AfResultHandler OnAfResult;
        private void NotifyOnAfResult(AfResultEventArgs args)
        {
            if (OnAfResult != null)
            {
                OnAfResult(this, args);
            }

        }

        public void StartTimelapse()
        {
            shutterController.ExtendShutdownTimer(this);
        }


        /// <summary>
        /// Forwards value and description changes as .NET events; any other property event code is
        /// only written to the console. Always returns OK.
        /// </summary>
        private uint OnPropertyEvent(uint eventId, uint propertyId, uint parameter, IntPtr context)
        {
            switch (eventId)
            {
                case PropertyEventPropertyChanged:
                    NotifyOnPropertyChanged(new PropertyChangeEventArgs(propertyId, parameter, context));
                    break;

                case PropertyEventPropertyDescChanged:
                    NotifyOnPropertyDescChanged(new PropDescChangedEventArgs(propertyId, parameter, context));
                    break;
                default:
                    Console.WriteLine(string.Format("PropertyEventHandler: event {0}, property {1}, parameter {2}, ",
                        eventId.ToString("X"), propertyId.ToString("X"), parameter.ToString("X")));
                    break;

            }

            return EDSDK.EDS_ERR_OK;
        }

        public event PropertyChangeHandler OnPropertyChanged;
        private void NotifyOnPropertyChanged(PropertyChangeEventArgs args)
        {
            if (OnPropertyChanged != null)
            {
                OnPropertyChanged(this, args);
            }

        }


        public event CameraEventHandler OnPropertyDescChanged;

        private void NotifyOnPropertyDescChanged(PropDescChangedEventArgs args)
        {
            if (OnPropertyDescChanged != null)

            {

                OnPropertyDescChanged(this, args);

            }

        }

        /// <summary>
        /// Handles SDK object events. Every accepted event is first raised as OnObjectEvent, then
        /// acted on: new items are downloaded, transfer requests use DownloadImage, and volume or
        /// folder updates trigger a search for the newest file. The only event dropped is a new
        /// item in the middle of a burst when skipDownloadDuringBurst is set.
        /// </summary>
        public uint HandleObjectEvent(uint eventId, IntPtr inRef, IntPtr context)
        {

            bool acceptEvent = true;
            bool continuousShooting = (shutter.Action == CameraShutter.ShutterAction.ContinuousRelease);
            bool continuousInBurstMode = false;
            // Burst mode here means continuous release while SaveTo is the camera card.
            if (cameraModel != null)
                continuousInBurstMode = (cameraModel.propertySaveTo.IntValue == SaveToCamera);
            // continuousCount is incremented below for each new burst item, so items after the
            // first are the ones that can be skipped.
            bool firstInBurst = (continuousCount <= 1);
            if (eventId == ObjectEventDirItemCreated)
            {
                if (Logger != null && continuousShooting && continuousInBurstMode)
                    Logger(string.Format(string.Format("CameraEOS continuousCount ={0}", continuousCount)));
                // When skipped, the item stays on the card and is not counted; OnObjectEvent is
                // not raised for it either.
                if (skipDownloadDuringBurst && continuousShooting && continuousInBurstMode && !firstInBurst)
                {
                    acceptEvent = false;
                    if (Logger != null)
                        Logger(string.Format(string.Format("CameraEOS skipping download inref={0:x}, {1}", inRef, continuousCount)));
                }
            }

            if (acceptEvent)
            {
                NotifyOnObjectEvent(new App.Events.Core.ObjectEventArgs(eventId, inRef, context));
                switch (eventId)
                {
                    case ObjectEventDirItemCreated:
                        if (Logger != null)
                            Logger(string.Format(string.Format("CameraEOS ObjectEvent_DirItemCreated inref={0:x}", inRef)));
                        // A zero item reference triggers a search for the newest file;
                        // DownloadCameraItem is still called with the zero reference afterwards.
                        if(inRef == IntPtr.Zero)
                        { 
                            shutterController.FindNewestFile(this, true);
                        }
                        // The image count is raised before the download is requested, so it counts
                        // items reported, not items received.
                        cameraModel.modelProfile.stats.AddImageCount(1);
                        shutterController.DownloadCameraItem(this, inRef);
                        if (continuousShooting && continuousInBurstMode)
                            continuousCount++;
                        break;
                    case ObjectEventDirItemRequestTransfer:
                        if (Logger != null)
                            Logger(string.Format(string.Format("CameraEOS ObjectEvent_DirItemRequestTransfer inref={0:x}", inRef)));
                        cameraModel.modelProfile.stats.AddImageCount(1);
                        shutterController.DownloadImage(this, inRef);
                        break;
                    case ObjectEventVolumeUpdateItems:
                        shutterController.FindNewestFile(this, true);
                        break;
                    case ObjectEventFolderUpdateItems:
                        shutterController.FindNewestFile(this, true);
                        break;
                    default:
                        break;
                }
            }
            return EDSDK.EDS_ERR_OK;
        }


        /// <summary>
        /// Completion handler for image downloads, wired to the controller in Open. In HDR
        /// auto-ramping it numbers the frames 1, 2, 3 through Interleave and shotSequence.
        /// Exceptions from subscribers are swallowed, and the pending counter is still lowered in
        /// the finally block.
        /// </summary>
        public void HandleImageDownloaded(ImageFile image)
        {
            try
            {
                if ((shutter.AutoRamper.Active) && (shutter.AutoRamper.UseHDR))
                {
                    hdrFrameCount++;
                    shotSequence = hdrFrameCount;
                    if (image != null) image.Interleave = hdrFrameCount;
                }
                if (Logger != null)
                {
                    if (image == null)
                        Logger("CameraEOS DownloadImageResult null camObj");
                    else
                        Logger(string.Format("CameraEOS DownloadImageResult {0}", image));

                }
                NotifyOnDownloadCompletedEvent(new ImageArgs(image));
            }
            catch
            {
            }
            finally 
            {

                // In fast bulb HDR bracketing the counter is not lowered here; that mode advances
                // from HandleBulbShutter instead of waiting for downloads.
                if ((cameraModel.modelProfile.UseFastBulbBracketing) && (shutter.AutoRamper.Active) && (shutter.AutoRamper.UseHDR))
                {
                    // NO reduction of counter here!
                }
                else
                {
                    lock (syncLock)
                    {
                        // Dropping the counter to zero drives the DownloadsPending setter, which
                        // either fires the next sequence step or completes the capture.
                        DownloadsPendingCounter -= 1;
                    }
                }
            }
        }





        public event ObjectEventHandler OnObjectEvent;

        private void NotifyOnObjectEvent(App.Events.Core.ObjectEventArgs args)
        {
            if (OnObjectEvent != null)
            {
                OnObjectEvent(this, args);
            }

        }

        public event ItemCreatedHandler OnNewItemCreated;

        private void NotifyOnDownloadCompletedEvent(ImageArgs args)
        {
            if (OnNewItemCreated != null)
            {
                OnNewItemCreated(this, args);
            }

        }

        public event ItemCreatedHandler OnNewEvfImage;
        
        private void NotifyOnNewEvfImage(ImageArgs args)
        {
            if (OnNewEvfImage != null)
            {
                OnNewEvfImage(this, args);
            }

        }

        public event CaptureHandler OnProgressMade;

        private void NotifyOnProgressMade(ProgressEventArgs args)
        {
            if (OnProgressMade != null)
            {
                // BeginInvoke posts the event to the owner form's thread and returns without
                // waiting; ownerForm is only set in Open.
                ownerForm.BeginInvoke(new CaptureHandler(OnProgressMade), new object[] { this, args });
            }

        }


        /// <summary>
        /// Release result from the controller. On success, the images the release will produce are
        /// added to the pending counter under the lock. On failure, the SDK error is reported
        /// through OnControllerEvent. releaseAttempts and releaseSuccesses are static, so they
        /// count across all sessions.
        /// </summary>
        private void ShutterRelease(uint shutterpErr)
        {

            releaseAttempts++;

            if (shutterpErr == EDSDK.EDS_ERR_OK)
            {
                cameraModel.modelProfile.stats.AddShutterCount(1);
                lock (syncLock)
                {
                    DownloadsPendingCounter += releasesPerShot;
                    releaseSuccesses++;
                }
            }

            else
            {
                string errmsg = string.Format("ShutterRelease failed {0}", EDSDK.RawErrorID(shutterpErr));
                NotifyOnControllerEvent(new App.Events.Results.ObjectEventArgs(new IntPtr(0), errmsg));
            }
        }

        /// <summary>
        /// Refuses while a timelapse is running and reports why through OnControllerEvent;
        /// otherwise it starts a release through the controller. The return value is always OK;
        /// release errors arrive later in ShutterRelease.
        /// </summary>
        public uint ReleaseShutter()
        {
            if (!timelapse.Running)
            {
                shotSequence = 1;
                shutterController.ReleaseShutter(this);
            }
            else
                NotifyOnControllerEvent(new App.Events.Results.ObjectEventArgs(new IntPtr(0), "Can't release shutter while timelapse is running"));

            return EDSDK.EDS_ERR_OK;
        }

        public EDSDK.EdsShutterButton ShutterButtonState
        {
            get {  return shutterButtonState; }
        }

        /// <summary>
        /// Updates the cached button state only when the command succeeded, so a failed press
        /// leaves the previous state. Only a successful full press counts as a shutter actuation.
        /// </summary>
        public void SetShutterButtonState(uint button, uint result)
        {
            switch (button)
            {
                case (uint)EDSDK.EdsShutterButton.CameraCommand_ShutterButton_Halfway:
                    if (result == EDSDK.EDS_ERR_OK)
                    {
                        shutterButtonState = EDSDK.EdsShutterButton.CameraCommand_ShutterButton_Halfway;
                    }

                    break;
                case (uint)EDSDK.EdsShutterButton.CameraCommand_ShutterButton_Completely:
                    if (result == EDSDK.EDS_ERR_OK)
                    {
                        shutterButtonState = EDSDK.EdsShutterButton.CameraCommand_ShutterButton_Completely;
                        cameraModel.modelProfile.stats.AddShutterCount(1);
                    }
                    break;
                case (uint)EDSDK.EdsShutterButton.CameraCommand_ShutterButton_OFF:
                    if (result == EDSDK.EDS_ERR_OK)
                    {
                        shutterButtonState = EDSDK.EdsShutterButton.CameraCommand_ShutterButton_OFF;
                    }
                    break;
            }
        }


		
        /// <summary>
        /// Half-presses the shutter through the controller; the flag argument is not used.
        /// </summary>
        public void PropertyChangedEventHandler(bool l)
        {
            shutterController.HalfPressShutter(this);
        }
		
		
		/// <summary>
		/// Full-presses the shutter and restarts shot numbering at 1; the flag argument is not
		/// used.
		/// </summary>
		public void StartShutter(bool l)
		{
 			shotSequence = 1;
            shutterController.CompleteShutterPress(this);			
		}
		
		
		/// <summary>
		/// Releases the shutter button through the controller; also used by CancelCapture.
		/// </summary>
		public void StopShutter(bool l)
        {
            shutterController.ReleaseShutterButton(this);
        }


        /// <summary>
        /// Undoes the changes made by EnsureBulbSettings, so that a normal single release can
        /// follow. It puts AEMode back from Bulb or Manual to the value saved earlier. For Tv set
        /// to Bulb, it restores the saved value, or writes 1/10 when none was saved and bulb cannot
        /// be ended by command. It returns a message when a property is missing or when Tv is Bulb
        /// on a camera that can end bulb by command; otherwise it returns null.
        /// </summary>
        public string CheckBulbSettings()
        {
            bool ok = false;
            string message = null;
            PropertyBase propertyAEMode = cameraModel.FindProperty(PropIdAEMode);
            if (propertyAEMode == null)
            {
                return "Can't find camera's AEMode setting";
            }
            PropertyBase propertyTv = cameraModel.FindProperty(PropIdTv);
            if (propertyTv == null)
            {
                return "Can't find camera's Tv setting";
            }
            if (cameraModel.modelProfile.hasBulbMode)
            {
                if (propertyAEMode.IntValue == AEModeBulb)
                {
                    if (!propertyAEMode.ReadOnly)
                    {
                        propertyAEMode.RestoreValue();
                        shutterController.WriteProperty(this, propertyAEMode);
                        // The pause follows each AEMode write before the next property is
                        // examined.
                        Thread.Sleep(200);
                    }
                }
            }
            else
            {
                if (propertyAEMode.IntValue == AEModeManual)
                {
                    if (!propertyAEMode.ReadOnly)
                    {
                        if (propertyAEMode.Saved != null)
                        {
                            // The comparison ignores case, so the restore is skipped when the
                            // saved text matches the current display text.
                            if (string.Compare(propertyAEMode.Saved, propertyAEMode.DisplayString, true) != 0)
                            {
                                propertyAEMode.RestoreValue();
                                shutterController.WriteProperty(this, propertyAEMode);
                                Thread.Sleep(200);
                            }
                        }
                    }
                }
                if (propertyTv.IntValue == TvBulb && propertyTv.Saved != null)
                {
                    if (string.Compare(propertyTv.Saved, propertyTv.DisplayString, true) != 0)
                    {
                        propertyTv.RestoreValue();
                        shutterController.WriteProperty(this, propertyTv);
                    }
                }
                else if (propertyTv.IntValue == TvBulb)
                {
                    if (!cameraModel.CanBulbEnd)
                    {
                        propertyTv.NewStrValue = "1/10";
                        shutterController.WriteProperty(this, propertyTv);
                        Thread.Sleep(200);
                    }
                    else
                        return "Single release Tv cannot be 'Bulb'";
                }
            }
            if (ok)
                return null;
            else
                return message;
        }




        /// <summary>
        /// Puts the camera into a bulb-capable state and returns null when it succeeded, or a
        /// message otherwise. Cameras with a Bulb AEMode get AEMode set to Bulb. Other cameras get
        /// AEMode set to Manual and Tv set to Bulb. The previous values are saved first, so
        /// CheckBulbSettings can restore them.
        /// </summary>
        public string EnsureBulbSettings()
        {
            bool ok = false;
            string message = "";
            PropertyBase propertyAEMode = cameraModel.FindProperty(PropIdAEMode);
            if (propertyAEMode == null)
            {
                return "Can't find camera's AEMode setting";
            }
            PropertyBase propertyTv = cameraModel.FindProperty(PropIdTv);
            if (propertyTv == null)
            {
                return "Can't find camera's Tv setting";
            }
            if (cameraModel.modelProfile.hasBulbMode)
            {
                if (propertyAEMode.IntValue == AEModeBulb)
                    ok = true;
                else if (!propertyAEMode.ReadOnly)
                {
                    propertyAEMode.SaveValue();
                    propertyAEMode.NewStrValue = "Bulb";
                    shutterController.WriteProperty(this, propertyAEMode);
                    // After each write and pause, IntValue is checked again to confirm that the
                    // camera took the value before success is reported.
                    Thread.Sleep(200);
                    if (propertyAEMode.IntValue == AEModeBulb)
                        ok = true;
                    else
                        message = "Please set AEMode to Bulb";
                }
                else
                    message = "Please set AEMode to Bulb";
            }
            else
            {
                if (propertyAEMode.IntValue == AEModeManual)
                    ok = true;
                else if (!propertyAEMode.ReadOnly)
                {
                    propertyAEMode.SaveValue();
                    propertyAEMode.NewStrValue = "Manual";
                    shutterController.WriteProperty(this, propertyAEMode);
                    Thread.Sleep(200);
                    if (propertyAEMode.IntValue == AEModeManual)
                        ok = true;
                    else
                        message = "Please set AEMode to Manual";
                }
                else
                    message = "Please set AEMode to Manual";
                // Tv is only examined once Manual mode is confirmed, so a failed AEMode change
                // returns its own message without touching Tv.
                if (ok)
                {
                    if (propertyTv.IntValue == TvBulb)
                        ok = true;
                    else
                    {
                        propertyTv.SaveValue();
                        propertyTv.NewStrValue = "Bulb";
                        shutterController.WriteProperty(this, propertyTv);
                        Thread.Sleep(200);
                        if (propertyTv.IntValue == TvBulb)
                        {
                            ok = true;
                            // Records in the profile that this camera accepted Tv set to Bulb.
                            cameraModel.modelProfile.hasTvBulbSetting = true;
                        }
                        else
                            message = "Please set Tv to Bulb";
                    }
                }
            }
            if (ok)
                return null;
            else
                return message;
        }

 
        /// <summary>
        /// Result of a bulb start (flag true) or end (flag false). A successful end during fast
        /// bulb bracketing pauses for bracketPauseMs, clears bulbRunning and then fires the next
        /// bracket step directly, without waiting for downloads. Failures are only reported through
        /// OnControllerEvent.
        /// </summary>
        public void HandleBulbShutter(bool l, uint result)
        {

            if (result == EDSDK.EDS_ERR_OK)
            {
                if (l)
                {
                    bulbRunning = true;
                    cameraModel.modelProfile.stats.AddShutterCount(1);
                    NotifyOnBulbEvent(new BulbEventArgs(cameraHandle, l));

                }
                else
                {
                    if ((bracketActive) && (cameraModel.modelProfile.UseFastBulbBracketing))
                    {

                        shutterController.PauseForMilliseconds(this, bracketPauseMs);

                    }
                    bulbRunning = false;

                    NotifyOnBulbEvent(new BulbEventArgs(cameraHandle, l));

                    if ((bracketActive) && (cameraModel.modelProfile.UseFastBulbBracketing))
                    {
                        ApplyBracketStep();
                    }
                }
            }
            else
            {
                if (l)
                    NotifyOnControllerEvent(new App.Events.Results.ObjectEventArgs(cameraHandle, "Can't bulbStart!"));
                else
                    NotifyOnControllerEvent(new App.Events.Results.ObjectEventArgs(cameraHandle, "Can't bulbEnd!"));
            }
        }





        /// <summary>
        /// Starts a bulb exposure of durationMs. With the flag set, the external bulb path runs on
        /// the controller's timing and the exposure is marked timed. Otherwise the camera's own
        /// bulb is used, ending on release when the camera can end bulb but has no shutter-button
        /// command. The planned length is stored on the Tv property in seconds, so 2500 ms is
        /// stored as 2.5.
        /// </summary>
        public void StartBulbExposure(uint durationMs, bool l)
        {
            bulbEndOnRelease = (cameraModel.CanBulbEnd) && (!cameraModel.CanShutterButton);
            shotSequence = 1;
            EnumProperty tvProperty = cameraModel.propertyTv;
            tvProperty.LastWrittenValueDble = durationMs / 1000.0;
            if (l == true)
            {
                timedBulb = true;
                CameraController.UseAlternateExternalBulb = shutter.UseTB3BulbControl;
                shutterController.StartExternalBulb(this, false, durationMs);
            }
            else
            {
                timedBulb = false;
                shutterController.StartBulb(this, bulbEndOnRelease, durationMs);
            }

            // The controller is told how many images to expect, the product of the SaveTo and
            // image-quality release counts; for example 2 × 1 gives 2.
            shutterController.DownloadsPending = cameraModel.propertySaveTo.ReleaseCount * cameraModel.propertyImageQuality.ReleaseCount;

        }

        /// <summary>
        /// A timed external bulb ends on its own, so with the flag set only the images expected
        /// from that release are removed from the counter, never taking it below 0. Every other
        /// case sends a bulb-end command to the controller.
        /// </summary>
        public void EndBulbExposure(bool l)
        {
            bulbEndOnRelease = (cameraModel.CanBulbEnd) && (!cameraModel.CanShutterButton);
            if ((l == true)&&(timedBulb))
            {
                int due = DownloadsPendingCounter - releasesPerShot;
                DownloadsPendingCounter = Math.Max(0, due);
            }
            else
                shutterController.EndBulb(this, bulbEndOnRelease);

        }

        /// <summary>
        /// Returns null when DriveMode is one of the three continuous codes and Tv is not Bulb;
        /// otherwise it returns the first problem found. The same local variable is reused for the
        /// Tv property.
        /// </summary>
        public string CheckContinuousSettings()
        {
            bool ok = false;
            string message = "";
            PropertyBase propertyDriveMode = cameraModel.FindProperty(PropIdDriveMode);
            if (propertyDriveMode == null)
                message = "Can't find camera's DriveMode setting";

            if (propertyDriveMode != null && (propertyDriveMode.IntValue == DriveModeContinuous ||
                propertyDriveMode.IntValue == DriveModeContinuousHigh ||
                propertyDriveMode.IntValue == DriveModeContinuousLow))
                ok = true;
            else
                message = "Please set DriveMode to Continuous";
            if (ok)
            {
                propertyDriveMode = cameraModel.FindProperty(PropIdTv);
                if (propertyDriveMode == null)
                    message = "Can't find camera's Tv setting";

                if (propertyDriveMode != null && propertyDriveMode.IntValue == TvBulb)
                {
                    ok = false;
                    message = "Tv setting cannot be bulb for continuous shooting";
                }

            }
            if (ok)
                return null;
            else
                return message;
        }

        /// <summary>
        /// Releasing the button ends the burst; continuousRunning is cleared whatever the
        /// controller does.
        /// </summary>
        public void StopContinuous()
        {
            shutterController.ReleaseShutterButton(this);
            continuousRunning = false;
        }




        /// <summary>
        /// Checks that AEB is enabled on the camera and sets bracketSteps from the bracket type: 3
        /// shots for each bracketed quantity, so AE alone gives 3, AE with ISO gives 6, and all
        /// four give 12. An unknown type falls back to 3. Returns a message when the property is
        /// missing or set to none.
        /// </summary>
        public string CheckAebSettings()
        {
            string errMsg1 = null;
            uint reqdPropID = PropIdBracket;
            PropertyBase reqdProp = cameraModel.FindProperty(reqdPropID);
            if (reqdPropID != 0)
            {
                if (reqdProp == null)
                    errMsg1 = string.Format("Can't find camera's {0} setting for {1}",
                        EDSDK.RawPropertyID(reqdPropID), "AEB bracketing");
                else if (reqdProp.IntValue == BracketNone)
                    errMsg1 = "Please set camera's AEB value for AEB bracketing";
            }

            // reqdProp is known to be non-null here, because a missing property sets errMsg1.
            if (errMsg1 == null)
            {
                switch ((EDSDK.EdsBracket)reqdProp.IntValue)
                {
                    case EDSDK.EdsBracket.AE:
                    case EDSDK.EdsBracket.ISO:
                    case EDSDK.EdsBracket.WB:
                    case EDSDK.EdsBracket.FE:
                        bracketSteps = 3;
                        break;
                    case EDSDK.EdsBracket.AE_ISO:
                    case EDSDK.EdsBracket.AE_WB:
                    case EDSDK.EdsBracket.ISO_WB:
                    case EDSDK.EdsBracket.AE_FE:
                    case EDSDK.EdsBracket.ISO_FE:
                    case EDSDK.EdsBracket.WB_FE:
                        bracketSteps = 6;
                        break;
                    case EDSDK.EdsBracket.AE_ISO_WB:
                    case EDSDK.EdsBracket.AE_ISO_FE:
                    case EDSDK.EdsBracket.AE_WB_FE:
                    case EDSDK.EdsBracket.ISO_WB_FE:
                        bracketSteps = 9;
                        break;
                    case EDSDK.EdsBracket.AE_ISO_WB_FE:
                        bracketSteps = 12;
                        break;
                    default:
                        bracketSteps = 3;
                        break;
                }
            }

            return errMsg1;
        }

        /// <summary>
        /// One AEB step. It counts down bracketStepsLeft and releases while the count stays at or
        /// above zero. With bracketSteps 3, the releases happen at 2, 1 and 0, and at -1 the
        /// bracket stops. A successful release sets DownloadsPending true, so the drop back to
        /// false after its downloads lands here again through the setter.
        /// </summary>
        public void AdvanceBracket()
        {
            bracketStepsLeft--;
            if (bracketStepsLeft >= 0)
            {
                bracketShots++;
                // The release result decides whether pending is raised; if the release fails,
                // nothing is pending and no further step is triggered.
                bool ImageCaptureResult = shutterController.ReleaseShutterWithDelay(this, 200);

                if (ImageCaptureResult == true)
                {   
                    releasesPerShot = cameraModel.propertySaveTo.ReleaseCount * cameraModel.propertyImageQuality.ReleaseCount;
                    lock (syncLock)
                    { 
                        DownloadsPending = true;
                    }
                }
            }
            else
            {
                StopBracket();
                lock (syncLock)
                {
                    DownloadsPending = false;
                }
            }

        }



        /// <summary>
        /// Starts an AEB run of bracketSteps releases, firing the first one immediately; every
        /// later release is fired from the DownloadsPending setter.
        /// </summary>
        public void StartBracket()
        {
            bracketRunning = true;
            bracketStepsLeft = bracketSteps;
            shotSequence = 1;
     
            bracketShots = 0;

            AdvanceBracket();

            // Tells the controller to expect three times the images of one release.
            shutterController.DownloadsPending = 3 * cameraModel.propertySaveTo.ReleaseCount * cameraModel.propertyImageQuality.ReleaseCount;


        }




        public void StopBracket()
        {
            bracketRunning = false;
        }


        public string CheckBulbReady()
        {
            string errMsg = EnsureBulbSettings();
            return errMsg;
        }

 
        /// <summary>
        /// One HDR bulb step, counting bracketPhase down from 3. Phase 2 exposes for a quarter of
        /// the base time, phase 1 uses highTv at highIso, and phase 0 uses the base time at the
        /// base ISO. Below zero, RestoreIso puts the ISO back and the sequence ends. Each step
        /// raises the pending counter by one release's images; in slow mode the drop to zero then
        /// calls this method again.
        /// </summary>
        public void ApplyBracketStep()
        {

            EnumProperty iso = cameraModel.propertyISO;
            // The ISO value already pending on the camera; writes are skipped when the target
            // equals it.
            double lowerIso = iso.GetPendingDouble();

            bracketPhase--;
            if (bracketPhase >= 0)
            {
                uint bulbDur;
                EnumProperty tv;

                if (bracketPhase == 2)
                {
                    // Integer division: a base of 1001 ms gives 250 ms.
                    bulbDur = bracketBaseTv / 4;
                }
                else if (bracketPhase == 1)
                {
                    bulbDur = highTv;
                    if (highIso != baseIso)
                    {
                        if (!(highIso == lowerIso))
                        {
                            // FindNearestName maps the computed ISO to the nearest value the
                            // camera lists, so the ISO actually used can differ from highIso.
                            string boostISO = iso.FindNearestName(highIso);
                            iso.NewStrValue = boostISO;
                            shutterController.WriteProperty(this, iso);
                        }

                    }
                }
                else
                {
                    bulbDur = bracketBaseTv;
                    if (baseIso != lowerIso)
                    {
                        string boostISO = iso.FindNearestName(baseIso);
                        iso.NewStrValue = boostISO;
                        shutterController.WriteProperty(this, iso);
                    }
                }

                tv = cameraModel.propertyTv;
                // Stored in seconds, so 250 ms becomes 0.25.
                tv.LastWrittenValueDble = (bulbDur / 1000.0);
                bracketCount++;

                // High ISO steps use the longer profile pause; HandleBulbShutter waits this long
                // after a fast-mode bulb ends before the next step.
                if (iso.GetPendingDouble() >= cameraModel.modelProfile.BulbBracketPauseISO)
                    bracketPauseMs = cameraModel.modelProfile.BulbBracketPauseLong;
                else
                    bracketPauseMs = cameraModel.modelProfile.BulbBracketPauseNormal;
                
                // dp is never cleared, so the counter is always raised after starting the bulb.
                bool dp = true;
                if (shutter.UseMX2BulbControl)
                {
                    CameraController.UseAlternateExternalBulb = shutter.UseTB3BulbControl;
                    shutterController.StartExternalBulb(this, false, bulbDur);
                } 
                else
                    shutterController.StartBulb(this, bulbEndOnRelease, bulbDur);

                if (dp == true)
                {
                    releasesPerShot = cameraModel.propertySaveTo.ReleaseCount * cameraModel.propertyImageQuality.ReleaseCount;
                    lock (syncLock)
                    { 
                        DownloadsPendingCounter += releasesPerShot;
                    }
                }

            }
            else
            {
                RestoreIso();
                // In fast mode, pending is not cleared here.
                if (!cameraModel.modelProfile.UseFastBulbBracketing)
                {
                    lock (syncLock)
                    { 
                        DownloadsPending = false; 
                    }
                }
            }
        }

        /// <summary>
        /// Plans and starts a three-shot HDR bulb bracket around tvMilliseconds, keeping ISO as
        /// high as AutoRamper.MaxISO allows. With base ISO 100 and a maximum of 1600, the high shot
        /// uses ISO 400 at the base time. At ISO 800 it uses 1600 for twice the time. When even
        /// doubling would exceed the maximum, it keeps the base ISO for four times the time.
        /// </summary>
        public void StartBracketing(uint tvMilliseconds)
        {
            bracketPauseMs = 200;
            hdrFrameCount = 0;

            EnumProperty iso = cameraModel.propertyISO;
            bulbEndOnRelease = (cameraModel.CanBulbEnd) && (!cameraModel.CanShutterButton);

            bracketBaseTv = tvMilliseconds;
            bracketActive = true;
            bracketPhase = 3;
            shotSequence = 1;

            bracketCount = 0;

            baseIso = iso.GetPendingDouble();
            halfTv = bracketBaseTv / 4;
            if (baseIso * 4 <= shutter.AutoRamper.MaxISO)
            {
                highIso = baseIso * 4;
                highTv = bracketBaseTv;
                
            }
            else if (baseIso * 2 <= shutter.AutoRamper.MaxISO)
            {
                highIso = baseIso * 2;
                highTv = bracketBaseTv * 2;
            }
            else
            {
                highIso = baseIso;
                highTv = bracketBaseTv * 4;
            }

            ApplyBracketStep();


            // As with StartBracket, the controller is told to expect three shots' worth of images.
            shutterController.DownloadsPending = 3 * cameraModel.propertySaveTo.ReleaseCount * cameraModel.propertyImageQuality.ReleaseCount;

        }


        /// <summary>
        /// Writes the base ISO back when the bracket changed it and the camera now differs from it,
        /// then marks bracketing inactive; this is what stops the DownloadsPending setter from
        /// calling ApplyBracketStep again.
        /// </summary>
        public void RestoreIso()
        {
            bulbEndOnRelease = ((cameraModel.CanBulbEnd) && (!cameraModel.CanShutterButton));
            EnumProperty iso = cameraModel.propertyISO;

            if ((highIso != baseIso) && (baseIso != iso.ToDouble()))
            {
                string boostISO = iso.FindNearestName(baseIso);
                iso.NewStrValue = boostISO;
                shutterController.WriteProperty(this, iso);
            }

            bracketActive = false;

        }



        /// <summary>
        /// Must run before StartCustomShutter, because it sets customStep and customStepCount. When
        /// the sequence names a required property, the camera must show the required value
        /// (case-insensitive) or a message is returned and nothing runs. Otherwise the sequence's
        /// initialization commands run and null is returned.
        /// </summary>
        public string PrepareCustomShutter()
        {

            string s1 = null;
            uint reqdPropID = shutter.customShutterSequence.ReqdPropertyID;
            if (reqdPropID != 0)
            {
                PropertyBase reqdProp = cameraModel.FindProperty(reqdPropID);
                if (reqdProp == null)
                    s1 = string.Format("Can't find camera's {0} setting for {1}", 
                        EDSDK.RawPropertyID(reqdPropID), shutter.customShutterSequence.Name);
                else if (string.Compare(reqdProp.DisplayString, shutter.customShutterSequence.ReqdPropertyStrValue, true) != 0)
                    s1 = string.Format("Please set {0} to {1} for {2}",
                        EDSDK.RawPropertyID(reqdPropID), shutter.customShutterSequence.ReqdPropertyStrValue, shutter.customShutterSequence.Name);
            }

            if (s1 == null)
            {
                foreach (CameraCommand cc in shutter.customShutterSequence.Init.Seqn)
                {
                    cc.ExecuteCommand(this, "initialize custom shutter sequence");
                }
                customStep = 1;
                customStepCount = shutter.customShutterSequence.Steps.Count;
            }
            return s1;
        }





        /// <summary>
        /// One custom-sequence step, using the same countdown as AdvanceBracket. With 4 steps,
        /// customStepsLeft runs 3, 2, 1, 0, executing Steps[0] to Steps[3] with a release after
        /// each. At -1 the finalization commands run and pending is cleared.
        /// </summary>
        public void RunCustomStep()
        {
            customStepsLeft--;
            if (customStepsLeft >= 0)
            {
                // customStep is 1-based, hence the -1 when indexing Steps.
                CameraCommandSequence step = (CameraCommandSequence)shutter.customShutterSequence.Steps[customStep-1];
                foreach (CameraCommand cc in step.Seqn)
                {
                    cc.ExecuteCommand(this, string.Format("custom step {0}", customStep));
                }


                // A failed release leaves pending untouched, so no later step is triggered,
                // although customStep still advances.
                bool dp = shutterController.ReleaseShutterWithDelay(this, 200);

                if (dp == true)
                {
                    releasesPerShot = cameraModel.propertySaveTo.ReleaseCount * cameraModel.propertyImageQuality.ReleaseCount;
                    lock (syncLock)
                    { 
                        DownloadsPending = true;
                    }
                }
                customStep++;
            }
            else
            {
                FinalizeCustomShutter();
                lock (syncLock)
                { 
                    DownloadsPending = false;
                }
            }
        }



        /// <summary>
        /// Runs the first step immediately; each later step is fired from the DownloadsPending
        /// setter when the previous step's downloads are done.
        /// </summary>
        public void StartCustomShutter()
        {
            customShutterRunning = true;
            customStepsLeft = customStepCount;
            shotSequence = 1;

            RunCustomStep();

            shutterController.DownloadsPending = 512;


        }




        /// <summary>
        /// Runs the sequence's finalization commands, then clears customShutterRunning, so the
        /// DownloadsPending setter stops routing to RunCustomStep.
        /// </summary>
        public void FinalizeCustomShutter()
        {
            foreach (CameraCommand cc in shutter.customShutterSequence.Fini.Seqn)
            {
                cc.ExecuteCommand(this, string.Format("finalize custom shutter sequence"));
            }
            customShutterRunning = false;
        }


        /// <summary>
        /// Same accounting as ShutterRelease for timelapse releases, but it leaves the static
        /// attempt and success counters alone.
        /// </summary>
        private void ShutterReleaseTimelapse(uint ae)
        {
            if (ae == EDSDK.EDS_ERR_OK)
            {
                cameraModel.modelProfile.stats.AddShutterCount(1);
                lock (syncLock)
                {
                    DownloadsPendingCounter += releasesPerShot;
                }
            }
            else
            {
                string errmsg = string.Format("ShutterReleaseTimelapse failed {0}", EDSDK.RawErrorID(ae));
                NotifyOnControllerEvent(new App.Events.Results.ObjectEventArgs(new IntPtr(0), errmsg));
            }

        }


        /// <summary>
        /// Timelapse tick: each interval resets shot numbering and presses the shutter through the
        /// shutter object. An exception is reported with DisplayName through OnControllerEvent
        /// instead of escaping the timer callback.
        /// </summary>
        public void OnTimelapseTick(object sender, ElapsedEventArgs e)
        {
            if (sender != null)
            {
                ShutterTimer timer = (ShutterTimer)sender;
                if (timer != null)
                {
                    try
                    {
                        shotSequence = 1;
                        shutter.ReleasePress(this);
                    }
                    catch (Exception ex)
                    {
                        string message = string.Format("{0} {1}", DisplayName, ex.Message);
                        NotifyOnControllerEvent(new App.Events.Results.ObjectEventArgs(new IntPtr(0), message));
                    }
                }
            }
        }


        /// <summary>
        /// Forwards the timer's values to bracketCallback on the owner form's thread; nothing
        /// happens when no callback is set.
        /// </summary>
        public void OnCustomTimerTick(object sender, ElapsedEventArgs e)
        {
            if (sender != null)
            {
                ShutterTimer timer = (ShutterTimer)sender;
                if (timer != null)
                {
                    if(bracketCallback!=null)
                        ownerForm.BeginInvoke(new BracketHandler(bracketCallback), new object[] { this, timer.hu, timelapse.hv });
                }
            }
        }

        /// <summary>
        /// Live-view frame result: it counts the frame and raises OnNewEvfImage. Exceptions from
        /// subscribers are swallowed. Downloading is cleared in the finally block, so a failed
        /// frame cannot block the next tick.
        /// </summary>
        public void HandleDownloadResult(ImageFile image)
        {

            try
            {
                cameraModel.modelProfile.stats.AddLiveViewImageCount(1);
                NotifyOnNewEvfImage(new ImageArgs(image));
            }
            catch
            {
            }
            finally
            {
                liveView.Downloading = false;
            }


        }

        /// <summary>
        /// Live-view tick: it marks a frame as downloading and requests one from the controller
        /// under liveViewLock. That lock object is created in StartMovieRecording before live view
        /// starts. Any exception is swallowed so that the timer keeps running.
        /// </summary>
        private void OnLiveViewTick(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    IntervalTimer timer = (IntervalTimer)sender;
                    if (timer != null)
                    {

                        CameraSession session = timer.Source;
                        if (session != null)
                        {
                            lock (liveViewLock)
                            {
                                timer.UpdateDelta();
                                liveView.Downloading = true;
                                shutterController.DownloadEvfImage(this);

                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }





        public void ForwardCommand(uint puncProp, uint value)
        {
            // The property code is cast to int for the controller call.
            shutterController.DriveLens(this, (int)puncProp, value);
        }




        public void HandleBurstMode(int mode)
        {
            // Only the values 1, 5 and 10 are passed to the controller; any other mode is ignored.
            if ((mode == 1) || (mode == 5)
                || (mode == 10))
                shutterController.SetLiveViewZoom(this, mode);
        }

        /// <summary>
        /// Result of a live-view start (flag true) or stop. A start subscribes the frame tick and
        /// forces an immediate first tick. A stop unsubscribes the tick and stops the timer,
        /// checking cameraModel for null because a stop can arrive after Disconnect. Failures are
        /// only reported.
        /// </summary>
        public void HandleLiveViewChanged(bool l, uint result)
        {
            if (result == EDSDK.EDS_ERR_OK)
            {
                if (l)
                {
                    liveView.Tick += new IntervalTimer.TickHandler(OnLiveViewTick);
                    liveView.ForceTick();
                    NotifyOnLiveViewEvent(new LiveViewEventArgs(cameraHandle, l));
                    cameraModel.modelProfile.stats.OpenLiveView();
                }
                else
                {
                    liveView.Tick -= new IntervalTimer.TickHandler(OnLiveViewTick);
                    liveView.Stop();

                    NotifyOnLiveViewEvent(new LiveViewEventArgs(cameraHandle, l));
                    if (cameraModel != null)
                        cameraModel.modelProfile.stats.CloseLiveView();
                }
            }
            else
            {
                if (l)
                    NotifyOnControllerEvent(new App.Events.Results.ObjectEventArgs(cameraHandle, string.Format("Can't liveviewStart! {0}", EDSDK.RawErrorID(result))));
                else
                    NotifyOnControllerEvent(new App.Events.Results.ObjectEventArgs(cameraHandle, "Can't liveviewEnd!"));
            }

        }

        /// <summary>
        /// Asks the controller to start live view, passing the EVF output-device property; it does
        /// nothing when disconnected or when the property is missing. A new liveViewLock is created
        /// here, before any frame tick can use it.
        /// </summary>
        public void StartMovieRecording()
        {
            if (cameraModel != null)
            {
                CameraProperty autoFocusProp = (CameraProperty)jdFindProperty(PropIdEvfOutputDevice);
                if (autoFocusProp != null)
                {
                    liveViewLock = new object();
                    shotSequence = 1;
                    shutterController.StartLiveView(this, autoFocusProp);
                }
            }
        }


        public void StopMovieRecording()
        {
            if (cameraModel != null)
            {
                CameraProperty autoFocusProp = (CameraProperty)jdFindProperty(PropIdEvfOutputDevice);
                if (autoFocusProp != null)
                {
                    shutterController.StopLiveView(this, autoFocusProp);
                }
            }
        }

        private object jdFindProperty(uint propertyId)
        {
            return cameraModel.FindProperty(propertyId);
        }

        public void RunLiveViewAf(bool l)
        {
            shutterController.DoLiveViewAf(this, l);
        }
        /// <summary>
        /// Copies the point's X and Y into the SDK point type for the controller's live-view zoom
        /// position.
        /// </summary>
        public void SetFocusPoint(System.Drawing.Point point)
        {
            EDSDK.EdsPoint s;
            s.x = point.X;
            s.y = point.Y;
            shutterController.SetLiveViewZoomPosition(this, s);
        }


        public string GetDefaultMessage()
        {
            return null;
        }

        /// <summary>
        /// Static fields shared by every session; Logger is checked for null before each use.
        /// </summary>
        public static LogHandler Logger = null;
        public static bool autoRetry = true;
        public static bool saveProfileOnClose = true;
        public static bool skipDownloadDuringBurst = false;

        // Statistics counters for camera functions

        private static int releaseAttempts = 0;
        /// <summary>
        /// Incremented in ShutterRelease together with the counter, inside syncLock.
        /// </summary>
        private static int releaseSuccesses = 0;
      
        public delegate void LogHandler(string msg);
        public delegate void BracketHandler(CameraSession session, double value1, double value2);
        public delegate void SessionEventHandler(CameraSession session);

        public PropertyContext host;
        private string cameraName;
        private string portName;
        private string serialNumber;
        private Form ownerForm;

        /// <summary>
        /// Starts as the camera name and becomes the model name plus serial in Open.
        /// </summary>
        public string label;

        private bool connected;
        private bool initialized;
        private bool engaged;
        private bool hasShutdown;

        public IntPtr cameraHandle;
        public StorageBrowser stateTracker;


        /// <summary>
        /// Held for as long as the callbacks are registered; the finalizer drops them.
        /// </summary>
        private EDSDK.EdsStateEventHandler stateEventHandler;
        private EDSDK.EdsPropertyEventHandler propertyEventHandler;
        private EDSDK.EdsObjectEventHandler objectEventHandler;

        public CameraModel cameraModel;

        private EDSDK.EdsShutterButton shutterButtonState;

        private int uiLockCount;

        public ShutterTimer timelapse;
        public IntervalTimer liveView;

        public bool bulbRunning;
        public bool continuousRunning;

        public int continuousCount;
        public bool bulbAborted;
        public bool bulbEndOnRelease;
        public bool timedBulb;

        public TimeSpan elapsed;
        public uint fullScale;
        public int retryCount;
        public string lastFileName;
        public string lastFolderName;
        public long lastTransferredBytes;

        private int availableShotsCache;
        private uint lastGroupId;

        public string statusTextA;       
        public string statusTextB;
        public string statusTextC;
        public string statusTextD;


        public double TvValueActual
        {
            get { return tvValueActual; }
            set { tvValueActual = value; }
        }
        public double TvValueMeasured
        {
            get { return tvValueMeasured; }
            set { tvValueMeasured = value; }
        }
        public double TvLagMeasured
        {
            get { return tvLagMeasured; }
            set { tvLagMeasured = value; }
        }
 

        public double TvValue
        {
            get { return tvValue; }
            set { tvValue = value; }
        }
        private double tvValue;
        private double tvValueActual;
        private double tvValueMeasured;
        private double tvLagMeasured;
 
        public double fNumber;
        public double isoSpeedValue;
        public double exposureCompensation;
        public double gainValue1;
        public double gainValue2;
        public double gainValue3;
        public double gainValue4;
        public double gainValue5;
        public bool hasMeasurement;

        private DateTime pendingStartTime;
        private DateTime pendingEndTime;
        public DateTime lastEventTime;
        public DateTime lastStatusTime;
        public double lastShutterDuration;
        public CameraShutter shutter;

        public int pendingShutterCount;

        public System.Collections.Generic.Dictionary<string, bool> featureFlags;

        /// <summary>
        /// Backing state for the pending logic: the counter counts expected images, the flag
        /// follows it, and releasesPerShot is the amount added per successful release.
        /// </summary>
        private bool downloadsPending;
        /// <summary>
        /// Used instead of releasesPerShot by a capture error when releasesPerShot exceeds the
        /// remaining count; nothing shown here changes it from 0.
        /// </summary>
        private int fallbackDecrement;
        public int releasesPerShot;
        private int downloadsPendingCounter;
        public object syncLock;
        public CameraController shutterController;

        public int shotSequence;
        public Bitmap lastImage;

        public Position mainPosition;
        public Position startPosition;

        public bool isReady;
        public bool isBusy;
        public CameraController.PropertyHandler propertyChangedHandler;
        public CameraController.ProgressHandler downloadCompletedHandler;
        public CameraController.StatusHandler dataReceivedHandler;
        public CameraController.BoolUintHandler progressHandler;
        public CameraController.ValueHandler errorHandler;
        public CameraController.UintHandler shutdownHandler;
        public CameraController.ResultHandler stateHandler;
        public CameraController.ResultHandler statusHandler;
        public CameraController.ReadCustomFunctionHandler commandHandler;

        /// <summary>
        /// AEB state: bracketSteps comes from CheckAebSettings and bracketStepsLeft counts down in
        /// AdvanceBracket.
        /// </summary>
        public bool bracketRunning;
        public int bracketStepsLeft;
        public int bracketSteps;
        public int bracketShots;
        /// <summary>
        /// HDR bulb state: bracketActive and bracketPhase drive ApplyBracketStep, and the Tv values
        /// are in milliseconds.
        /// </summary>
        public bool bracketActive;
        public int bracketPhase;
        public int bracketIndex;
        public int bracketCount;
        public uint bracketBaseTv;
        public int hdrFrameCount;
        public int bracketPauseMs;
        public double baseIso;
        public uint halfTv;
        public uint highTv;
        public double highIso;
        /// <summary>
        /// Custom-sequence state: customStep is the 1-based index of the next step and
        /// customStepsLeft counts down in RunCustomStep.
        /// </summary>
        public bool customShutterRunning;
        public int customStep;
        public int customStepsLeft;
        public int customStepCount;
        public BracketHandler bracketCallback;
        private object liveViewLock;

        /// <summary>
        /// The profile's minimum in seconds, converted to milliseconds; 0.5 gives 500.
        /// </summary>
        public uint MinMX2BulbDuration
        {
            get
            {
                return (uint)(1000 * cameraModel.modelProfile.bulbMinimumMX2);
            }
        }

        /// <summary>
        /// Number of images that can be fitted on the memory card.
        /// </summary>
        public uint AvailableShots
        {
            // A fixed 999 when images go to the host. Otherwise the camera's reported count, or 1
            // when the camera has no such property. GetBusyReason treats 0 as a full or missing
            // card.
            get
            {
                if (cameraModel.propertySaveTo.IntValue == SaveToHost)
                    return 999; // a lot!

                uint numShots = 1;
                PropertyBase  shots = cameraModel.FindProperty(PropIdAvailableShots);
                if (shots != null)
                    numShots = shots.IntValue;
                return numShots;
            }
        }
        /// <summary>
        /// In seconds: the MX2 minimum converted back from milliseconds when MX2 bulb control is
        /// used, otherwise the profile value.
        /// </summary>
        public double BulbSwitch
        {
            get
            {
                if (shutter.UseMX2BulbControl)
                    return MinMX2BulbDuration/1000.0;
                else
                    return cameraModel.modelProfile.bulbSwitch;
            }
        }
        /// <summary>
        /// When MX2 is not used and no model is loaded, it falls back to 0.1 seconds, so it can be
        /// read before Open or after Disconnect.
        /// </summary>
        public double BulbMinimum
        {
            get
            {
                if (shutter.UseMX2BulbControl)
                    return MinMX2BulbDuration/1000.0;
                else if (cameraModel == null)
                    return 0.1;
                else
                    return cameraModel.modelProfile.bulbMinimum;
            }
        }

        #region The main window's names
        public string GetName() { return DisplayName; }
        public string GetCameraId() { return DisplayName; }
        public string GetDescription() { return Name; }
        public bool IsConnected() { return Connected; }
        public bool IsInitialized() { return Initialized; }
        public bool IsEngaged() { return Engaged; }
        public void SetEngaged(bool engage) { Engaged = engage; }
        /// <summary>
        /// Capturing follows the raw counter, while downloading follows the flag, which can remain
        /// true during sequence steps even when the counter is zero.
        /// </summary>
        public bool IsCapturing() { return DownloadsPendingCounter > 0; }
        public bool IsDownloading() { return DownloadsPending; }
        public int GetImagesRemaining() { return DownloadsPendingCounter; }
        public uint GetFreeShots() { return AvailableShots; }
        public void CancelCapture(bool l) { StopShutter(l); }
        public string DiskStatusText { get { return statusTextA; } set { statusTextA = value; } }
        public string ErrorStatusText { get { return statusTextB; } set { statusTextB = value; } }
        public string JobStatusText { get { return statusTextC; } set { statusTextC = value; } }

        /// <summary>
        /// Scans the card through the state tracker and queues every file name it lists, using an
        /// empty filter, for download through the controller.
        /// </summary>
        public void DownloadFromCard(bool l)
        {
            stateTracker.Scan(l);
            foreach (string name in stateTracker.GetFileNames(""))
                shutterController.DownloadCameraStorageItem(this, stateTracker.FindFile(name));
        }

        /// <summary>
        /// The flag is ignored; this is a plain ReleaseShutter.
        /// </summary>
        public void Release(bool l) { ReleaseShutter(); }
        #endregion
    }
}
