/*
 * Runs every camera SDK operation on a dedicated worker thread. Public CameraController methods
 * wrap each operation in a CommandRequest and hand it to CommandQueue, whose worker dequeues it
 * and runs it in Execute, then posts results and errors to the owner form with BeginInvoke. A
 * normal queue and a priority queue share one lock; the priority queue is always served first, and
 * it is the only one served while a bulb exposure is running. Bulb exposures are timed by a native
 * winmm timer. Its callback, OnBulbTimer, ends an SDK bulb; for an external bulb it acts as a
 * watchdog unless OnExternalBulbResponse arrives first. Shutdown kills the timer and stops the
 * worker by queuing fini sentinels.
 */
namespace App.Events.Items
{
    /// <summary>
    /// Owns one CommandQueue, the Sdk instance and the shared bulb-timing state. Each public
    /// callback field below is posted through BeginInvoke on the owner form, so handlers run on the
    /// UI thread rather than on the worker or the timer thread. The one exception is logHandler,
    /// which Log calls directly on the caller's thread.
    /// </summary>
    public class CameraController
    {
        /// <summary>
        /// Set through SetLogSink; while it is null, Log does nothing.
        /// </summary>
        private CameraController.LogHandler logHandler;
        /// <summary>
        /// Copy of the name given to Setup, also used as the worker thread's name. The camera
        /// constructors build it from DisplayName followed by SerialNumber; the others use
        /// "JalsaVo".
        /// </summary>
        public string ThreadName;
        /// <summary>
        /// Chosen by Setup from sdkKind, or overwritten by the constructors that take an sdk
        /// argument. Execute copies it into every request, so all queued work goes through this one
        /// instance.
        /// </summary>
        public global::App.Events.Core.PropertyContext Sdk;
        public CameraController.CommandQueue Queue;
        /// <summary>
        /// Highest NormalQueue count seen at the start of any Execute. Setup sets it to 0; after
        /// that it only grows, because each Execute takes the maximum with the current count.
        /// </summary>
        public int PeakQueueLength;
        /// <summary>
        /// Shared by the worker, the timer thread and the UI thread. While true, Run holds back the
        /// normal queue and Enqueue silently drops propertyRead requests. It is set by a successful
        /// bulbStart or externalBulb, and cleared by bulbEnd, OnBulbTimer or
        /// OnExternalBulbResponse.
        /// </summary>
        private bool bulbRunning;
        /// <summary>
        /// Marks an exposure driven by ExternalBulbCallback or AlternateExternalBulbCallback. It
        /// makes OnBulbTimer act as a response watchdog instead of sending a stop command, and it
        /// makes the bulbEnd case refuse to act.
        /// </summary>
        private bool externalBulbRunning;
        /// <summary>
        /// Backing field for DownloadsPending; the setter never lets it go below 0.
        /// </summary>
        private int downloadsPending;
        /// <summary>
        /// Restarted when a bulb begins and stopped when the timer or an external OK response ends
        /// it; its Elapsed value becomes the session's actual bulb duration.
        /// </summary>
        private System.Diagnostics.Stopwatch bulbStopwatch;
        /// <summary>
        /// Id returned by timeSetEvent; 0 means no native timer is armed.
        /// </summary>
        private uint timerId;
        /// <summary>
        /// Passed by reference to timeSetEvent. It is incremented before each arm and wraps from
        /// int.MaxValue back to 0 instead of overflowing.
        /// </summary>
        private int timerUserData;
        /// <summary>
        /// Holds the delegate given to timeSetEvent so a managed reference to it exists while the
        /// native timer may still call it. A delegate passed only to native code can be garbage
        /// collected.
        /// </summary>
        private CameraController.TimerEventHandler timerCallback;
        /// <summary>
        /// The camera whose bulb exposure is in progress. bulbStart and externalBulb set it;
        /// OnBulbTimer, SetTvMeasurements and OnExternalBulbResponse read and update it.
        /// </summary>
        private global::App.Events.Commands.CameraSession bulbSession;
        /// <summary>
        /// Target of BeginInvoke for DownloadsIdleCallback and for the timer and external-response
        /// notifications; it is assigned as the last step of Setup.
        /// </summary>
        private System.Windows.Forms.Form ownerForm;
        public CameraController.CameraHandler NewestFileCallback;
        /// <summary>
        /// Receives scan, connect and disconnect failures with a null or known camera, a short
        /// message, the exception text and the exception.
        /// </summary>
        public CameraController.ErrorHandler ErrorCallback;
        /// <summary>
        /// Despite its name, this is the sink for almost every worker error: ReportSdkError and
        /// ReportException both post to it, as do the propertyRead and propertyWrite catches and
        /// the external bulb OK=false path.
        /// </summary>
        public CameraController.ErrorHandler BulbErrorCallback;
        /// <summary>
        /// Fed by ReportMessage. propertyRead and propertyWrite post "Can't lock UI" on a lock
        /// failure and an empty message otherwise, which lets the handler clear an earlier notice.
        /// </summary>
        public CameraController.ErrorHandler ErrorMessageCallback;
        public CameraController.ReadCustomFunctionHandler ReadCustomFunctionCallback;
        public CameraController.WaitActionHandler WaitActionCallback;
        public CameraController.CameraListHandler CameraListCallback;
        public CameraController.ConnectHandler ConnectCallback;
        public CameraController.CameraEventHandler DisconnectCallback;
        /// <summary>
        /// Posted only when DownloadsPending drops from a positive value to 0.
        /// </summary>
        public CameraController.CompletionHandler DownloadsIdleCallback;
        /// <summary>
        /// Counter of pending downloads. Each Download* method lowers it by one as it queues the
        /// request.
        /// </summary>
        public int DownloadsPending
        {
            get
            {
                return downloadsPending;
            }

            set
            {
                // The idle state is taken before the new value is stored so that only a transition
                // from busy to idle fires the callback. For example, 2 to 1 fires nothing, 1 to 0
                // fires once, and 0 to -1 is clamped back to 0 with no callback because the
                // counter was already idle.
                bool wasIdle = downloadsPending == 0;
                downloadsPending = System.Math.Max(0, value);
                // The callback goes through ownerForm.BeginInvoke, so the setter needs ownerForm
                // only on a busy-to-idle step. Setup's initial 0 assignment happens while the
                // field is still 0, so that step is not reached there.
                if ((!wasIdle) && downloadsPending == 0 && (object)DownloadsIdleCallback != null)
                    ownerForm.BeginInvoke(DownloadsIdleCallback);
            }
        }

        public void StopBulbTimer()
        {
            // Only a non-zero id is passed to timeKillEvent. Resetting the id to 0 afterwards
            // makes a second call do nothing.
            if (timerId != 0U)
                TimeKillEvent(timerId);
            timerId = 0U;
        }

        public void StartTimer(uint milliseconds)
        {
            // Gives each arming a fresh user value; when it reaches int.MaxValue the next arm
            // resets it to 0 instead of overflowing.
            if (timerUserData < int.MaxValue)
            {
                timerUserData++;
            }
            else
            {
                timerUserData = 0;
            }

            // A new delegate is stored before arming so the field holds the exact instance the
            // native timer will call.
            timerCallback = new CameraController.TimerEventHandler(OnBulbTimer);
            // Arms a winmm timer with the given delay in milliseconds and 1 ms resolution;
            // OnBulbTimer is called on a timer thread when it fires. timeSetEvent returns 0 on
            // failure, which leaves timerId at 0, so StopBulbTimer and Shutdown then skip the
            // kill.
            timerId = TimeSetEvent((int)milliseconds, 1, timerCallback, ref timerUserData, 256);
        }

        private void Setup(System.Windows.Forms.Form form, int sdkKind, string threadName)
        {
            // Common constructor body. It creates the single-worker queue, resets bulb and
            // download state, selects the SDK implementation, and records the form used for all
            // later BeginInvoke calls.
            ThreadName = string.Copy(threadName);
            // One worker thread means every queued command runs strictly one after another on that
            // thread, with priority commands taken first.
            Queue = new CameraController.CommandQueue(1, threadName);
            Queue.UiForm = form;
            Queue.Owner = this;
            PeakQueueLength = 0;
            bulbRunning = false;
            externalBulbRunning = false;
            // Assigned while the backing field is already 0, so the setter's idle callback cannot
            // fire before ownerForm is known.
            DownloadsPending = 0;
            // With the static UseExistingInstance flag set, no instance is created here and Sdk
            // keeps whatever value it had. Otherwise sdkKind 1 selects PropertyContext, 2 selects
            // CanonSdk, and any other value selects CameraSdk2.
            if (!global::App.Events.Core.PropertyContext.UseExistingInstance)
            {
                if (sdkKind == 1)
                {
                    Sdk = new global::App.Events.Core.PropertyContext();
                }
                else if (sdkKind == 2)
                {
                    Sdk = new global::App.Events.Core.CanonSdk();
                }
                else
                {
                    Sdk = new CameraSdk2();
                }
            }

            // Publishes the form as the static owner on PropertyContext, which is shared by every
            // controller.
            global::App.Events.Core.PropertyContext.OwnerForm = form;
            global::App.Events.Core.PropertyContext.OwnerForm = form;
            // No timer is armed yet; StopBulbTimer and Shutdown test for 0 before calling
            // timeKillEvent.
            timerId = 0U;
            timerUserData = 0;
            bulbStopwatch = new System.Diagnostics.Stopwatch();
            ownerForm = form;
        }

        public void SetLogSink(CameraController.LogHandler handler)
        {
            logHandler = handler;
        }

        public void Log(string message)
        {
            // A newline is appended to each message, so a sink that concatenates text gets one
            // entry per line.
            if ((object)logHandler != null)
                logHandler(message + System.Environment.NewLine);
        }

        /// <summary>
        /// Log text for the running external exposure. The externalBulb case resets it to a start
        /// line; an OK=true response replaces it with the response text.
        /// </summary>
        private string externalBulbResponse = "";
        /// <summary>
        /// Cleared when an external bulb starts and set by any OnExternalBulbResponse call during
        /// an exposure. OnBulbTimer reads it to tell whether a response came in before the watchdog
        /// ran out.
        /// </summary>
        private bool externalBulbResponded = false;
        public CameraController(System.Windows.Forms.Form form, global::App.Events.Core.PropertyContext sdk)
        {
            // Setup may build its own PropertyContext, but the supplied sdk replaces it. This
            // constructor then initializes and starts the SDK synchronously on the caller's
            // thread, not through the queue.
            Setup(form, 1, "JalsaVo");
            Sdk = sdk;
            Sdk.Initialize();
            Sdk.Start();
        }

        public CameraController(global::App.Events.Commands.CameraSession camera, System.Windows.Forms.Form form, global::App.Events.Core.PropertyContext sdk)
        {
            // Names the worker after the camera but leaves SDK initialization to the caller; only
            // the supplied sdk is stored.
            Setup(form, 1, camera.DisplayName + camera.SerialNumber);
            Sdk = sdk;
        }

        public CameraController(System.Windows.Forms.Form form, int sdkKind)
        {
            // Uses the SDK instance Setup selected for sdkKind and initializes and starts it
            // synchronously on the caller's thread.
            Setup(form, sdkKind, "JalsaVo");
            Sdk.Initialize();
            Sdk.Start();
        }

        public CameraController(global::App.Events.Commands.CameraSession camera, System.Windows.Forms.Form form, int sdkKind)
        {
            // Initialization is queued rather than called directly, so it runs on the worker
            // thread before any command queued later.
            Setup(form, sdkKind, camera.DisplayName + camera.SerialNumber);
            InitializeSdk();
        }

        /// <summary>
        /// Native winmm entry points. timeSetEvent and timeKillEvent arm and cancel the one-shot
        /// bulb timer used by StartTimer, StopBulbTimer, OnBulbTimer and Shutdown.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Winmm.dll", EntryPoint = "timeGetTime")] 
        private static extern int TimeGetTime();
        [System.Runtime.InteropServices.DllImport("WinMM.dll", EntryPoint = "timeSetEvent", SetLastError = true)]
        private static extern uint TimeSetEvent(int delay, int resolution, CameraController.TimerEventHandler handler, ref int user, int eventType);
        [System.Runtime.InteropServices.DllImport("WinMM.dll", EntryPoint = "timeKillEvent", SetLastError = true)]
        private static extern uint TimeKillEvent(uint id);
        public void Shutdown()
        {
            // Stops exposure timing and cancels any armed timer before the queue is torn down, so
            // OnBulbTimer cannot fire into a controller without a worker.
            if (bulbStopwatch != null)
                bulbStopwatch.Stop();
            if (timerId != 0U)
                TimeKillEvent(timerId);
            // Blocks the caller for at least one second while the worker drains to its fini
            // sentinel and is joined.
            Queue.Dispose();
        }

        private void OnBulbTimer(
            uint id,
            uint message,
            ref int user,
            int reserved1,
            int reserved2
        )
        {
            // Runs on the winmm timer thread when the bulb delay expires. An SDK bulb is ended by
            // sending a stop command. For an external bulb this is a watchdog: without a response
            // it reports failure code 218 and withdraws the shot from DownloadsPendingCounter.
            uint error = 0U;
            try
            {
                // SDK bulb: bulbEndOnRelease selects command 3, otherwise command 4 with parameter
                // 0. These are the same command numbers the bulbEnd case in Execute sends.
                if (!externalBulbRunning)
                {
                    if (bulbSession.bulbEndOnRelease)
                        error = Sdk.SendCommand(bulbSession.cameraHandle, 3U, 0);
                    else
                        error = Sdk.SendCommand(bulbSession.cameraHandle, 4U, 0);
                }
                else
                {
                    // If OnExternalBulbResponse already ran, error stays 0 and the exposure is
                    // treated as finished. Otherwise the external device never answered within
                    // duration plus timeout.
                    if (!externalBulbResponded)
                    {
                        error = 218U;
                        // Lowers the camera's pending counter by releasesPerShot. For example, a
                        // counter of 4 with releasesPerShot 2 becomes 2.
                        bulbSession.DownloadsPendingCounter = bulbSession.DownloadsPendingCounter - bulbSession.releasesPerShot;
                        bulbRunning = false;
                        externalBulbRunning = false;
                    }
                }

                // Clearing the flag lets Run serve the normal queue again once a queue operation
                // wakes the worker.
                bulbRunning = false;
                // Actual duration is recorded only on success. It is the stopwatch's Elapsed value
                // truncated to whole milliseconds, so an Elapsed of 30012.7 ms becomes 30012.
                if (error == 0U)
                {
                    TimeKillEvent(timerId);
                    bulbStopwatch.Stop();
                    bulbSession.elapsed = bulbStopwatch.Elapsed;
                    bulbSession.shutter.BulbDurationMillisecondsActual = (uint)bulbSession.elapsed.TotalMilliseconds;
                }

                // Notifies the UI that the exposure ended: false marks an end rather than a start,
                // followed by the error code, 0 on success.
                if ((object)bulbSession.dataReceivedHandler != null)
                    ownerForm.BeginInvoke(bulbSession.dataReceivedHandler, new object[] { false, error });
            }
            catch (System.Exception)
            {
            }
        }

        public void SetTvMeasurements(bool valid, int tvValue, int tvLag)
        {
            if (valid)
            {
                // Inputs arrive in thousandths and are stored as whole units; for example, tvValue
                // 1500 becomes 1.5 and tvLag 40 becomes 0.04. Invalid measurements leave the
                // session values unchanged.
                bulbSession.TvValueMeasured = tvValue / 1000.0d;
                bulbSession.TvLagMeasured = tvLag / 1000.0d;
            }
        }

        public void OnExternalBulbResponse(string response)
        {
            // Responses arriving when no bulb is running are ignored. Any response during an
            // exposure marks it answered, even one containing neither OK=true nor OK=false, which
            // keeps OnBulbTimer from reporting a timeout.
            if (bulbRunning)
            {
                externalBulbResponded = true;
                // Success stops the native timer before OnBulbTimer can fire, so the exposure
                // length comes from the stopwatch as of this response.
                if (response.Contains("OK=true"))
                {
                    externalBulbResponse = string.Copy(response);
                    bulbRunning = false;
                    TimeKillEvent(timerId);
                    bulbStopwatch.Stop();
                    bulbSession.elapsed = bulbStopwatch.Elapsed;
                    bulbSession.shutter.BulbDurationMillisecondsActual = (uint)bulbSession.elapsed.TotalMilliseconds;
                    // If the exposure ran less than half of the requested length, fullScale
                    // shrinks to the actual value. For example, fullScale 10000 with an actual
                    // 4000 becomes 4000, while an actual 6000 leaves it at 10000.
                    if (bulbSession.shutter.BulbDurationMillisecondsActual < 0.5 * bulbSession.fullScale)
                    {
                        bulbSession.fullScale = bulbSession.shutter.BulbDurationMillisecondsActual;
                    }

                    if ((object)bulbSession.dataReceivedHandler != null)
                        ownerForm.BeginInvoke(bulbSession.dataReceivedHandler, new object[] { false, 0U });
                }
                else if (response.Contains("OK=false"))
                {
                    // Failure is reported with code 218, the same code OnBulbTimer uses when no
                    // response arrives, and dataReceivedHandler gets true instead of false.
                    uint error = 218U;
                    if ((object)bulbSession.dataReceivedHandler != null)
                        ownerForm.BeginInvoke(bulbSession.dataReceivedHandler, new object[] { true, error });
                    if ((object)BulbErrorCallback != null)
                        ownerForm.BeginInvoke(BulbErrorCallback, new object[] { bulbSession, "External bulb start error", string.Format("External Bulb error '{0}'", response), null });
                    // Withdraws the shot from the pending counter and tears down the bulb state,
                    // so the watchdog timer no longer fires and the normal queue is no longer
                    // blocked.
                    bulbSession.DownloadsPendingCounter = bulbSession.DownloadsPendingCounter - bulbSession.releasesPerShot;
                    StopBulbTimer();
                    bulbRunning = false;
                    externalBulbRunning = false;
                }
            }
        }

        public bool ReadProperty(global::App.Events.Commands.CameraSession camera, global::CameraSdk.PropertyBase property)
        {
            // Queues a read of the property. Like every queuing method here, it returns true at
            // once regardless of the eventual outcome; results arrive later through the camera's
            // propertyChangedHandler or the error callbacks.
            Queue.Enqueue(new CameraController.CommandRequest(camera, property, CameraController.CameraCommand2.propertyRead));
            return true;
        }

        public bool WriteProperty(global::App.Events.Commands.CameraSession camera, global::CameraSdk.PropertyBase property)
        {
            // Queues a write; the worker writes, then reads the property back and reports it
            // through propertyChangedHandler.
            Queue.Enqueue(new CameraController.CommandRequest(camera, property, CameraController.CameraCommand2.propertyWrite));
            return true;
        }

        public bool ReleaseShutter(global::App.Events.Commands.CameraSession camera)
        {
            // Delay 0 means the worker moves on as soon as the release command and its retries
            // finish.
            Queue.Enqueue(new CameraController.CommandRequest(camera, "releaseShutter", CameraController.CameraCommand2.releaseShutter, 0));
            return true;
        }

        public bool ReleaseShutterWithDelay(global::App.Events.Commands.CameraSession camera, int delay)
        {
            // After the release the worker sleeps delay milliseconds, which also postpones every
            // command queued behind this one.
            Queue.Enqueue(new CameraController.CommandRequest(camera, "releaseShutter", CameraController.CameraCommand2.releaseShutter, delay));
            return true;
        }

        public bool ReleaseShutterTimelapse(global::App.Events.Commands.CameraSession camera)
        {
            // Handled like a plain release, but the worker also requires the camera to be Engaged
            // and reports through shutdownHandler.
            Queue.Enqueue(new CameraController.CommandRequest(camera, "releaseShutterTimelapse", CameraController.CameraCommand2.releaseShutterTimelapse));
            return true;
        }

        public bool HalfPressShutter(global::App.Events.Commands.CameraSession camera)
        {
            Queue.Enqueue(new CameraController.CommandRequest(camera, "halfPress", CameraController.CameraCommand2.shutterButtonHalfway));
            return true;
        }

        public bool CompleteShutterPress(global::App.Events.Commands.CameraSession camera)
        {
            Queue.Enqueue(new CameraController.CommandRequest(camera, "fullPress", CameraController.CameraCommand2.shutterButtonCompletely));
            return true;
        }

        public bool ReleaseShutterButton(global::App.Events.Commands.CameraSession camera)
        {
            // Uses the priority queue so the button release is taken before any waiting normal
            // command and is served even while bulbRunning blocks the normal queue.
            Queue.EnqueuePriority(new CameraController.CommandRequest(camera, "fullPress", CameraController.CameraCommand2.shutterButtonOff));
            return true;
        }

        public bool StartBulb(global::App.Events.Commands.CameraSession camera, bool bulbMode, uint duration)
        {
            // The bool selects between command 2 and a shutter-button press in the worker, and
            // duration is the requested exposure in milliseconds that sets the timer.
            Queue.Enqueue(new CameraController.CommandRequest(camera, "bulbStart", CameraController.CameraCommand2.bulbStart, bulbMode, duration));
            return true;
        }

        public bool EndBulb(global::App.Events.Commands.CameraSession camera, bool bulbMode)
        {
            // Must go on the priority queue: while a bulb is running, Run serves only priority
            // requests, so a normally queued end would wait behind the block it is meant to lift.
            Queue.EnqueuePriority(new CameraController.CommandRequest(camera, "bulbEnd", CameraController.CameraCommand2.bulbEnd, bulbMode));
            return true;
        }

        public bool StartLiveView(global::App.Events.Commands.CameraSession camera, global::CameraSdk.PropertyBase property)
        {
            Queue.Enqueue(new CameraController.CommandRequest(camera, "liveViewStart", CameraController.CameraCommand2.liveViewStart, property));
            return true;
        }

        public bool StopLiveView(global::App.Events.Commands.CameraSession camera, global::CameraSdk.PropertyBase property)
        {
            // Priority placement lets live view be switched off even while normal commands are
            // waiting or held back by a bulb.
            Queue.EnqueuePriority(new CameraController.CommandRequest(camera, "liveViewStop", CameraController.CameraCommand2.liveViewStop, property));
            return true;
        }

        public bool DoLiveViewAf(global::App.Events.Commands.CameraSession camera, bool on)
        {
            int mode;
            // Turns the flag into the 1 or 0 argument the worker passes with command 0x102.
            if (on)
                mode = 1;
            else
                mode = 0;
            Queue.Enqueue(new CameraController.CommandRequest(camera, "liveViewAf", CameraController.CameraCommand2.liveViewDoAf, mode));
            return true;
        }

        public bool DriveLens(global::App.Events.Commands.CameraSession camera, int step, uint count)
        {
            // step is sent count times with command 0x103; a count of 0 queues a request that
            // sends nothing.
            Queue.Enqueue(new CameraController.CommandRequest(camera, "liveViewDriveLens", CameraController.CameraCommand2.liveViewDriveLens, step, count));
            return true;
        }

        public bool SetLiveViewZoom(global::App.Events.Commands.CameraSession camera, int zoom)
        {
            Queue.Enqueue(new CameraController.CommandRequest(camera, "liveViewZoom", CameraController.CameraCommand2.liveViewZoom, zoom));
            return true;
        }

        public bool SetLiveViewZoomPosition(global::App.Events.Commands.CameraSession camera, global::SOLDAFEN.EDSDK.EdsPoint position)
        {
            Queue.Enqueue(new CameraController.CommandRequest(camera, "liveZoomPosition", CameraController.CameraCommand2.liveViewZoomPosition, position));
            return true;
        }

        public bool ExtendShutdownTimer(global::App.Events.Commands.CameraSession camera)
        {
            Queue.Enqueue(new CameraController.CommandRequest(camera, "extendShutdownTimer", CameraController.CameraCommand2.extendShutdownTimer));
            return true;
        }

        public bool FindNewestFile(global::App.Events.Commands.CameraSession camera, bool flag)
        {
            Queue.Enqueue(new CameraController.CommandRequest(camera, "findNewestFile", CameraController.CameraCommand2.findNewestFile, flag));
            return true;
        }

        public bool DownloadImage(global::App.Events.Commands.CameraSession camera, nint item)
        {
            // The counter drops as each download is queued, and the setter fires
            // DownloadsIdleCallback when it reaches 0 from a positive value.
            DownloadsPending -= 1;
            Queue.Enqueue(new CameraController.CommandRequest(camera, item, CameraController.CameraCommand2.downloadImage));
            return true;
        }

        public bool DownloadCameraItem(global::App.Events.Commands.CameraSession camera, nint item)
        {
            DownloadsPending -= 1;
            Queue.Enqueue(new CameraController.CommandRequest(camera, item, CameraController.CameraCommand2.downloadCameraItem));
            return true;
        }

        public bool DownloadCameraStorageItem(global::App.Events.Commands.CameraSession camera, nint item)
        {
            DownloadsPending -= 1;
            Queue.Enqueue(new CameraController.CommandRequest(camera, item, CameraController.CameraCommand2.downloadCameraStorageItem));
            return true;
        }

        public bool DownloadEvfImage(global::App.Events.Commands.CameraSession camera)
        {
            // A zero pointer is used because the worker fetches the live-view frame through the
            // camera alone.
            Queue.Enqueue(new CameraController.CommandRequest(camera, System.IntPtr.Zero, CameraController.CameraCommand2.downloadEvfImage));
            return true;
        }

        public bool ReadCustomFunction(global::App.Events.Commands.CameraSession camera, int function)
        {
            Queue.Enqueue(new CameraController.CommandRequest(camera, "readCustomFunction", CameraController.CameraCommand2.readCustomFunction, function));
            return true;
        }

        public bool PauseForMilliseconds(global::App.Events.Commands.CameraSession camera, int milliseconds)
        {
            Queue.Enqueue(new CameraController.CommandRequest(camera, "pauseForMilliseconds", CameraController.CameraCommand2.pauseForMilliseconds, milliseconds));
            return true;
        }

        public bool InitializeSdk()
        {
            // Runs Sdk.Initialize on the worker; its return code is kept only inside Execute and
            // not reported.
            Queue.Enqueue(new CameraController.CommandRequest("initializeSDK", CameraController.CameraCommand2.initializeSDK));
            return true;
        }

        public bool TerminateSdk()
        {
            Queue.Enqueue(new CameraController.CommandRequest("terminateSDK", CameraController.CameraCommand2.terminateSDK));
            return true;
        }

        public bool ScanForCameras(global::App.Events.Core.PropertyContext sdk)
        {
            // The sdk argument is not stored in the request; Execute uses the controller's own Sdk
            // for the scan.
            Queue.Enqueue(new CameraController.CommandRequest(sdk, "scanForCameras", CameraController.CameraCommand2.scanForCameras));
            return true;
        }

        public bool ConnectCamera(global::App.Events.Core.PropertyContext sdk, global::App.Events.Core.PropertyContext.CameraDescriptor cameraInfo)
        {
            // The worker posts ConnectCallback only when Connect returns true; a false result
            // produces no callback and no error.
            Queue.Enqueue(new CameraController.CommandRequest(sdk, "connectCamera", cameraInfo, CameraController.CameraCommand2.connectCamera));
            return true;
        }

        public bool DisconnectCamera(global::App.Events.Commands.CameraSession camera)
        {
            Queue.Enqueue(new CameraController.CommandRequest(camera, "disconnectCamera", CameraController.CameraCommand2.disconnectCamera));
            return true;
        }

        public bool WaitForAction(global::App.Events.Commands.CameraSession camera, int action, uint value, object state)
        {
            // Serves as a marker: with one worker, WaitActionCallback is posted only after every
            // normal command queued before it has executed, and it carries action, value and state
            // back unchanged.
            Queue.Enqueue(new CameraController.CommandRequest(camera, "waitForAction", CameraController.CameraCommand2.waitForAction, action, value, state));
            return true;
        }

        public bool WaitForSdkAction(global::App.Events.Core.PropertyContext sdk, int action, uint value, object state)
        {
            // Same as WaitForAction but with no camera; the callback receives a null camera.
            Queue.Enqueue(new CameraController.CommandRequest(sdk, "waitForAction", CameraController.CameraCommand2.waitForAction, action, value, state));
            return true;
        }

        // external bulb exposure-controlled start
        public bool StartExternalBulb(global::App.Events.Commands.CameraSession camera, bool bulbMode, uint duration)
        {
            // duration is the requested exposure in milliseconds. The worker raises it to at least
            // 1 before calling the external delegate, and the timer then waits for the returned
            // duration plus the returned timeout.
            Queue.Enqueue(new CameraController.CommandRequest(camera, "externalBulb", CameraController.CameraCommand2.externalBulb, bulbMode, duration));
            return true;
        }

        public void DumpQueues()
        {
            // Diagnostic dump of both queues, the bulb flag and whether the queue lock is free.
            Log(string.Format("-----Controller taskQNormal count={0} -----", Queue.NormalQueue.Count));
            try
            {
                // The queues are enumerated without taking QueueLock. If the worker or an Enqueue
                // changes a queue mid-loop, the enumerator throws, and the catch logs the message
                // instead.
                foreach (object item in Queue.NormalQueue)
                {
                    CameraController.CommandRequest request = (CameraController.CommandRequest)item;
                    Log(request.ToString());
                }
            }
            catch (System.Exception ex)
            {
                Log(ex.Message);
            }

            Log(string.Format("-----Controller taskQPriority count={0} -----", Queue.PriorityQueue.Count));
            try
            {
                foreach (object item in Queue.PriorityQueue)
                {
                    CameraController.CommandRequest request = (CameraController.CommandRequest)item;
                    Log(request.ToString());
                }
            }
            catch (System.Exception ex)
            {
                Log(ex.Message);
            }

            Log(string.Format("parentController.bulbRunning = {0}", Queue.Owner.bulbRunning.ToString()));
            // TryEnter tests the lock without waiting and releases it immediately if taken, so the
            // dump never blocks behind the worker.
            if (System.Threading.Monitor.TryEnter(Queue.QueueLock))
            {
                Log("locker was available");
                System.Threading.Monitor.Exit(Queue.QueueLock);
            }
            else
            {
                Log("locker was NOT available");
            }

            Log("----------------------------------");
        }

        public static bool IsTracingEnabled = false;
        public static bool IsDebugLogEnabled = false;
        public static bool IsSimulated = false;
        public static bool IsSdkInitialized = false;
        public static bool IsBulbDebug = false;
        public static bool IsPollingEnabled = false;
        public static bool IsLoggingEnabled = false;
        public static bool IsCameraLocked = false;
        public static bool IsAlternateMode = false;
        /// <summary>
        /// Selects AlternateExternalBulbCallback instead of ExternalBulbCallback in the
        /// externalBulb case.
        /// </summary>
        public static bool UseAlternateExternalBulb = false;
        /// <summary>
        /// Static delegates shared by all controllers. They are called directly on the worker
        /// thread, return null on success or an error text, and output the actual duration and
        /// watchdog timeout.
        /// </summary>
        public static CameraController.ExternalBulbHandler ExternalBulbCallback = null;
        public static CameraController.ExternalBulbHandler AlternateExternalBulbCallback = null;
        /// <summary>
        /// Carries a command and its arguments from the public methods to Execute. Only the fields
        /// the command uses are set, and the rest keep their defaults.
        /// </summary>
        public class CommandRequest
        {
            /// <summary>
            /// Text shown by ToString and DumpQueues; for property and download requests it is
            /// built from the command name.
            /// </summary>
            public string Name;
            public CameraController.CameraCommand2 Command;
            public global::CameraSdk.PropertyBase Property;
            public nint ImagePointer;
            /// <summary>
            /// Holds the release delay, AF mode, lens step, zoom value, custom function number,
            /// pause length or wait action, depending on Command.
            /// </summary>
            public int IntArg;
            /// <summary>
            /// Holds the bulb duration, lens step count or wait value, depending on Command; the
            /// externalBulb case raises it to at least 1.
            /// </summary>
            public uint UintArg;
            /// <summary>
            /// Holds the bulb mode for bulbStart and bulbEnd and the flag passed to
            /// stateTracker.Scan for findNewestFile.
            /// </summary>
            public bool BoolArg;
            public global::SOLDAFEN.EDSDK.EdsPoint PointArg;
            public global::App.Events.Core.PropertyContext.CameraDescriptor CameraInfo;
            public global::App.Events.Commands.CameraSession Camera;
            public object ObjectArg;
            /// <summary>
            /// Filled by Execute from the controller's Sdk just before the command runs, not by the
            /// constructors.
            /// </summary>
            public global::App.Events.Core.PropertyContext Sdk;
            public CommandRequest()
            {
                // The default request is a noop that Execute accepts and skips.
                Name = "noop";
                Command = CameraController.CameraCommand2.noop;
                Property = null;
            }

            public CommandRequest(string name, CameraController.CameraCommand2 command)
            {
                Name = name;
                Command = command;
            }

            public CommandRequest(global::App.Events.Core.PropertyContext sdk, string name, CameraController.CameraCommand2 command)
            {
                Name = name;
                Command = command;
            }

            public CommandRequest(
                global::App.Events.Core.PropertyContext sdk,
                string name,
                global::App.Events.Core.PropertyContext.CameraDescriptor cameraInfo,
                CameraController.CameraCommand2 command
            )
            {
                Name = name;
                CameraInfo = cameraInfo;
                Command = command;
            }

            public CommandRequest(global::App.Events.Commands.CameraSession camera, global::CameraSdk.PropertyBase property, CameraController.CameraCommand2 command)
            {
                // Name is the command name, a space, then the property's Name. A propertyRead
                // request becomes "propertyRead " followed by that name.
                Name = string.Format("{0} {1}", System.Enum.GetName(typeof(CameraController.CameraCommand2), command), property.Name);
                Camera = camera;
                Command = command;
                Property = property;
            }

            public CommandRequest(global::App.Events.Commands.CameraSession camera, string name, CameraController.CameraCommand2 command)
            {
                Name = name;
                Camera = camera;
                Command = command;
            }

            public CommandRequest(global::App.Events.Commands.CameraSession camera, string name, CameraController.CameraCommand2 command, bool flag)
            {
                Name = name;
                Command = command;
                BoolArg = flag;
                Camera = camera;
            }

            public CommandRequest(
                global::App.Events.Commands.CameraSession camera,
                string name,
                CameraController.CameraCommand2 command,
                bool flag,
                uint value
            )
            {
                Name = name;
                Command = command;
                BoolArg = flag;
                Camera = camera;
                UintArg = value;
            }

            public CommandRequest(
                global::App.Events.Commands.CameraSession camera,
                string name,
                CameraController.CameraCommand2 command,
                global::CameraSdk.PropertyBase property
            )
            {
                Name = name;
                Command = command;
                Property = property;
                Camera = camera;
            }

            public CommandRequest(
                global::App.Events.Commands.CameraSession camera,
                string name,
                CameraController.CameraCommand2 command,
                int number
            )
            {
                Name = name;
                Command = command;
                IntArg = number;
                Camera = camera;
            }

            public CommandRequest(
                global::App.Events.Commands.CameraSession camera,
                string name,
                CameraController.CameraCommand2 command,
                int number,
                uint value
            )
            {
                Name = name;
                Command = command;
                IntArg = number;
                UintArg = value;
                Camera = camera;
            }

            public CommandRequest(
                global::App.Events.Commands.CameraSession camera,
                string name,
                CameraController.CameraCommand2 command,
                int number,
                uint value,
                object state
            )
            {
                Name = name;
                Command = command;
                IntArg = number;
                UintArg = value;
                Camera = camera;
                ObjectArg = state;
            }

            public CommandRequest(
                global::App.Events.Core.PropertyContext sdk,
                string name,
                CameraController.CameraCommand2 command,
                int number,
                uint value,
                object state
            )
            {
                Name = name;
                Command = command;
                IntArg = number;
                UintArg = value;
                // Camera is null for SDK-level waits, so the waitForAction callback receives no
                // camera.
                Camera = null;
                ObjectArg = state;
            }

            public CommandRequest(
                global::App.Events.Commands.CameraSession camera,
                string name,
                CameraController.CameraCommand2 command,
                global::SOLDAFEN.EDSDK.EdsPoint point
            )
            {
                Name = name;
                Command = command;
                PointArg = point;
                Camera = camera;
            }

            public CommandRequest(global::App.Events.Commands.CameraSession camera, nint item, CameraController.CameraCommand2 command)
            {
                // Name is the command name followed by the handle's numeric value, so different
                // downloads can be told apart in DumpQueues.
                Name = string.Format("{0} {1}", System.Enum.GetName(typeof(CameraController.CameraCommand2), command), item.ToString());
                Command = command;
                Camera = camera;
                ImagePointer = item;
            }

            public override string ToString()
            {
                return Name;
            }
        }
        // provide thread and queue for exclusive CanonSDKWrapper operations
        public class CommandQueue : System.IDisposable
        {
            /// <summary>
            /// Worker threads all run Run against the same two queues; CameraController creates
            /// just one.
            /// </summary>
            private System.Threading.Thread[] workers;
            public System.Windows.Forms.Form UiForm;
            public CameraController Owner;
            /// <summary>
            /// Guards both queues. Enqueue, EnqueuePriority and Run take it, and it is the monitor
            /// for Wait and PulseAll.
            /// </summary>
            public object QueueLock = new object();
            public System.Collections.Generic.Queue<CameraController.CommandRequest> NormalQueue =
           new System.Collections.Generic.Queue<CameraController.CommandRequest>();
            public System.Collections.Generic.Queue<CameraController.CommandRequest> PriorityQueue =
           new System.Collections.Generic.Queue<CameraController.CommandRequest>();
            public CommandQueue(int threadCount, string threadName)
            {
                // Threads are started inside this constructor, each named threadName.
                workers = new System.Threading.Thread[threadCount];
                for (int index = 0; index < threadCount; index++)
                {
                    workers[index] = new System.Threading.Thread(new System.Threading.ThreadStart(Run));
                    workers[index].Name = threadName;
                    // The static UseHighPriority flag raises workers to Highest; otherwise they
                    // run at AboveNormal.
                    if (global::App.Events.Core.PropertyContext.UseHighPriority)
                        workers[index].Priority = System.Threading.ThreadPriority.Highest;
                    else
                        workers[index].Priority = System.Threading.ThreadPriority.AboveNormal;
                    workers[index].Start();
                }
            }

            public void Dispose()
            {
                // One null per worker. Enqueue turns each null into a fini request on both queues,
                // and each worker returns when it takes one.
                foreach (System.Threading.Thread worker in workers)
                    Enqueue(null);
                // A fixed one-second pause precedes the joins, so Dispose always takes at least
                // that long.
                System.Threading.Thread.Sleep(1000);
                foreach (System.Threading.Thread worker in workers)
                    worker.Join();
            }

            public void Enqueue(CameraController.CommandRequest request)
            {
                lock (QueueLock)
                {
                    // A null request is the stop signal. fini goes on both queues so a worker
                    // meets it whichever queue it is serving.
                    if (request == null)
                    {
                        NormalQueue.Enqueue(new CameraController.CommandRequest("finiNormal", CameraController.CameraCommand2.fini));
                        PriorityQueue.Enqueue(new CameraController.CommandRequest("finiPriority", CameraController.CameraCommand2.fini));
                    }
                    else
                    {
                        bool duplicate = false;
                        // remove possible redundant PropertyRead operations
                        foreach (CameraController.CommandRequest queued in NormalQueue)
                        {
                            // Only propertyRead is de-duplicated: a read is dropped when a read
                            // for the same camera and the same property instance, compared by
                            // reference, is already waiting. Writes and other commands are always
                            // queued.
                            if (
                                queued.Command == request.Command
                                && (object)queued.Camera == (object)request.Camera
                                && (object)queued.Property == (object)request.Property
                                && request.Command == CameraController.CameraCommand2.propertyRead
                            )
                            {
                                duplicate = true;
                            }
                        }

                        if (!duplicate)
                        {
                            // Reads arriving while a bulb is running are discarded instead of
                            // being held for later.
                            if (!(Owner.bulbRunning && request.Command == CameraController.CameraCommand2.propertyRead))
                            {
                                NormalQueue.Enqueue(request);
                            }
                        }
                    }

                    // Every waiting worker is woken, even when nothing was added.
                    System.Threading.Monitor.PulseAll(QueueLock);
                }
            }

            public void EnqueuePriority(CameraController.CommandRequest request)
            {
                lock (QueueLock)
                {
                    if (request == null)
                    {
                        // Unlike Enqueue, a null here is stored as is.
                        PriorityQueue.Enqueue(null);
                    }
                    else
                    {
                        PriorityQueue.Enqueue(request);
                    }

                    System.Threading.Monitor.PulseAll(QueueLock);
                }
            }

            private void Run()
            {
                while (true)
                {
                    CameraController.CommandRequest request = null;
                    lock (QueueLock)
                    {
                        // The worker sleeps until there is a priority request, or a normal request
                        // while no bulb is running. Priority requests therefore always go first
                        // and are the only ones served during a bulb.
                        while (
                            (NormalQueue.Count == 0 || Owner.bulbRunning) && PriorityQueue.Count == 0
                        )
                        {
                            // Pulses before waiting so other threads blocked on the lock are woken
                            // before this one sleeps.
                            System.Threading.Monitor.PulseAll(QueueLock);
                            System.Threading.Monitor.Wait(QueueLock);
                        }
                        // After the wait, an empty priority queue implies a waiting normal
                        // request, because the loop exits only then.
                        if (PriorityQueue.Count > 0)
                            request = PriorityQueue.Dequeue();
                        if (request == null)
                            request = NormalQueue.Dequeue();
                    }
                    if (request != null)
                    {
                        // fini stops this worker; requests still queued behind it are never
                        // executed.
                        if (request.Command == CameraController.CameraCommand2.fini)
                            return;

                        // Runs outside the lock, so new requests can be queued while a slow SDK
                        // call is in progress.
                        Execute(request);
                    }
                }
            }

            private void Execute(CameraController.CommandRequest request)
            {
                uint error = 0U;
                global::CameraSdk.PropertyBase.PropertyResult result = global::CameraSdk.PropertyBase.PropertyResult.Ok;
                global::App.Events.Shutdown.CameraProperty liveViewProperty;
                global::App.Events.Jobs.ImageFile image = null;
                uint tries = 0U;
                // Records how long the normal queue was at the moment this command started.
                Owner.PeakQueueLength = System.Math.Max(Owner.PeakQueueLength, Owner.Queue.NormalQueue.Count);
                // Every command below uses the controller's current Sdk, whatever was passed when
                // the request was made.
                request.Sdk = Owner.Sdk;
                switch (request.Command)
                {
                    case CameraController.CameraCommand2.propertyRead:
                        // Per-camera commands are skipped without any callback when the camera is
                        // disconnected or has shut down.
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            try
                            {
                                // read any property
                                bool busyCounted = false;
                                // Busy results are retried after sleeping PropertyRWBusySleep. The
                                // loop ends on any other result, after PropertyRWMaxBusyCount
                                // tries, or when the camera disconnects or shuts down. Each retry
                                // adds to the retry total, but busyCounted makes the busy count
                                // rise at most once per request.
                                do
                                {
                                    result = request.Property.ReadValue(request.Camera.cameraHandle);
                                    tries++;
                                    if (result == global::CameraSdk.PropertyBase.PropertyResult.Locked_failed)
                                        ReportMessage(request.Camera, "Can't lock UI", "");
                                    else
                                        ReportMessage(request.Camera, "", "");
                                    if (result == global::CameraSdk.PropertyBase.PropertyResult.Busy)
                                    {
                                        System.Threading.Thread.Sleep(
                                            request.Camera.cameraModel.PropertyRWBusySleep
                                        );
                                        // count failed attempts
                                        request.Camera.cameraModel.modelProfile.stats.AddBusyRetries(
                                            1
                                        );
                                        if (!busyCounted)
                                            request.Camera.cameraModel.modelProfile.stats.AddBusyCount(
                                                1
                                            );
                                        busyCounted = true;
                                    }
                                } while (
                                    result == global::CameraSdk.PropertyBase.PropertyResult.Busy
                                    && tries < request.Camera.cameraModel.PropertyRWMaxBusyCount
                                    && request.Camera.Connected
                                    && !request.Camera.HasShutdown
                                );
                                // Overwritten with this request's try count, not kept as a
                                // maximum. With PropertyRWMaxBusyCount 5 and Busy every time,
                                // there are 5 reads, 5 retries counted, 1 busy count and a peak of
                                // 5.
                                request.Camera.cameraModel.modelProfile.stats.BusyRetriesPeak =
                                    (int)tries;
                                // Only a successful read is passed to propertyChangedHandler;
                                // other results end silently apart from the lock message.
                                if (result == global::CameraSdk.PropertyBase.PropertyResult.Ok)
                                {
                                    if ((object)request.Camera.propertyChangedHandler != null)
                                        UiForm.BeginInvoke(request.Camera.propertyChangedHandler, new object[] { request.Property });
                                }
                            }
                            catch (System.Exception ex)
                            {
                                // The nested try keeps a failing BeginInvoke, for example on a
                                // form whose handle is gone, from escaping Execute.
                                try
                                {
                                    if ((object)Owner.BulbErrorCallback != null)
                                        UiForm.BeginInvoke(
                                            Owner.BulbErrorCallback,
                                            new object[]
                                            {
                                                request.Camera,
                                                string.Format("Can't read {0}", request.Property.Name),
                                                ex.Message,
                                                ex
                                            }
                                        );
                                }
                                catch (System.Exception)
                                {
                                }
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.propertyWrite:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            try
                            {
                                // write any property
                                bool busyCounted = false;
                                do
                                {
                                    // Same retry rules as propertyRead, but it writes through the
                                    // request's Sdk.
                                    result = request.Property.WriteValue(request.Sdk, request.Camera.cameraHandle);
                                    tries++;
                                    if (result == global::CameraSdk.PropertyBase.PropertyResult.Locked_failed)
                                        ReportMessage(request.Camera, "Can't lock UI", "");
                                    else
                                        ReportMessage(request.Camera, "", "");
                                    if (result == global::CameraSdk.PropertyBase.PropertyResult.Busy)
                                    {
                                        System.Threading.Thread.Sleep(
                                            request.Camera.cameraModel.PropertyRWBusySleep
                                        );
                                        // count failed attempts
                                        request.Camera.cameraModel.modelProfile.stats.AddBusyRetries(
                                            1
                                        );
                                        if (!busyCounted)
                                            request.Camera.cameraModel.modelProfile.stats.AddBusyCount(
                                                1
                                            );
                                        busyCounted = true;
                                    }
                                } while (
                                    result == global::CameraSdk.PropertyBase.PropertyResult.Busy
                                    && tries < request.Camera.cameraModel.PropertyRWMaxBusyCount
                                    && request.Camera.Connected
                                    && !request.Camera.HasShutdown
                                );
                                request.Camera.cameraModel.modelProfile.stats.BusyRetriesPeak =
                                    (int)tries;

                                // need to read these to update the camera display
                                result = request.Property.ReadValue(request.Camera.cameraHandle);

                                // The property is read back and reported whatever the write result
                                // was, so the display shows the camera's actual value.
                                if ((object)request.Camera.propertyChangedHandler != null)
                                    UiForm.BeginInvoke(request.Camera.propertyChangedHandler, new object[] { request.Property });
                            }
                            catch (System.Exception ex)
                            {
                                try
                                {
                                    if ((object)Owner.BulbErrorCallback != null)
                                        UiForm.BeginInvoke(
                                            Owner.BulbErrorCallback,
                                            new object[]
                                            {
                                                request.Camera,
                                                string.Format("Can't set {0}", request.Property.Name),
                                                ex.Message,
                                                ex
                                            }
                                        );
                                }
                                catch (System.Exception)
                                {
                                }
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.extendShutdownTimer:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            try
                            {
                                // Sends command 1 with parameter 0. An exception is reported by
                                // the catch, while a non-zero return is reported by the finally;
                                // after an exception error is still 0, so only one report is made.
                                error = request.Sdk.SendCommand(
                                    request.Camera.cameraHandle,
                                    0x00000001,
                                    0
                                );
                            }
                            catch (System.Exception ex)
                            {
                                ReportException(request.Camera, "extendShutdownTimer exception", ex);
                            }
                            finally
                            {
                                if (error != 0)
                                    ReportSdkError(request.Camera, "extendShutdownTimer error", error);
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.readCustomFunction:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            try
                            {
                                // determine if csf is supported by this camera
                                global::SOLDAFEN.EDSDK.EdsDataType dataType;
                                int size = 0;
                                uint value = 0;
                                string status = "";
                                // Asks for the size of property 9 with the function number as
                                // parameter; a failure skips the value read and marks the status
                                // NO_PROP_SIZE.
                                error = request.Sdk.GetPropertySize(
                                    request.Camera.cameraHandle,
                                    0x00000009,
                                    request.IntArg,
                                    out dataType,
                                    out size
                                );
                                if (error == 0)
                                {
                                    error = request.Sdk.GetPropertyUInt(
                                        request.Camera.cameraHandle,
                                        0x00000009,
                                        request.IntArg,
                                        out value
                                    );
                                    // Errors 0x07, 0x60 and 0x50 map to the status strings NS,
                                    // INVP and NA; any other non-zero code leaves the status
                                    // empty.
                                    if (error == 0)
                                    {
                                        status = "ok";
                                    }
                                    else if (error == 0x07)
                                    {
                                        status = "NS";
                                    }
                                    else if (error == 0x60)
                                    {
                                        status = "INVP";
                                    }
                                    else if (error == 0x50)
                                    {
                                        status = "NA";
                                    }
                                }
                                else
                                    status = "NO_PROP_SIZE";
                                // The callback gets function, value, size, status and error even
                                // on failure. value and size stay 0 when they were not read, and a
                                // non-zero error is also reported by the finally.
                                if ((object)Owner.ReadCustomFunctionCallback != null)
                                    UiForm.BeginInvoke(
                                        Owner.ReadCustomFunctionCallback,
                                        new object[] { request.Camera, request.IntArg, value, size, status, error }
                                    );
                            }
                            catch (System.Exception ex)
                            {
                                ReportException(request.Camera, "readCustomFunction exception", ex);
                            }
                            finally
                            {
                                if (error != 0)
                                    ReportSdkError(request.Camera, "readCustomFunction error", error);
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.releaseShutter:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            try
                            {
                                bool busyCounted = false;
                                do
                                {
                                    // used to calculate bulb exposure endpoint
                                    request.Camera.lastEventTime = System.DateTime.Now;
                                    // Command 0 with parameter 0. lastEventTime is refreshed
                                    // before each attempt, so after retries it holds the time of
                                    // the last attempt.
                                    error = request.Sdk.SendCommand(
                                        request.Camera.cameraHandle,
                                        0x00000000,
                                        0
                                    );
                                    tries++;
                                    // Only error 0x81 is retried, with the same sleep, limit and
                                    // stats as property busy retries; any other code ends the loop
                                    // at once.
                                    if (error == 0x81)
                                    {
                                        System.Threading.Thread.Sleep(
                                            request.Camera.cameraModel.PropertyRWBusySleep
                                        );
                                        // count failed attempts
                                        request.Camera.cameraModel.modelProfile.stats.AddBusyRetries(
                                            1
                                        );
                                        if (!busyCounted)
                                            request.Camera.cameraModel.modelProfile.stats.AddBusyCount(
                                                1
                                            );
                                        busyCounted = true;
                                    }
                                } while (
                                    error == 0x81
                                    && tries < request.Camera.cameraModel.PropertyRWMaxBusyCount
                                    && request.Camera.Connected
                                    && !request.Camera.HasShutdown
                                );
                                // errorHandler gets the final code after the retries, including 0
                                // on success.
                                if ((object)request.Camera.errorHandler != null)
                                    UiForm.BeginInvoke(request.Camera.errorHandler, new object[] { error });
                                // Optional delay from ReleaseShutterWithDelay; the worker thread
                                // sleeps, so all later commands wait too.
                                if (request.IntArg > 0)
                                    System.Threading.Thread.Sleep(request.IntArg);
                            }
                            catch (System.Exception ex)
                            {
                                ReportException(request.Camera, "releaseShutter exception", ex);
                            }
                            finally
                            {
                                if (error != 0)
                                {
                                    ReportSdkError(request.Camera, "releaseShutter error", error);
                                    // A failed release lowers DownloadsPendingCounter by
                                    // releasesPerShot; for example, 3 with releasesPerShot 1
                                    // becomes 2.
                                    request.Camera.DownloadsPendingCounter = request.Camera.DownloadsPendingCounter - request.Camera.releasesPerShot;
                                }
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.releaseShutterTimelapse:
                        // Besides being connected and not shut down, the camera must be Engaged,
                        // or the request is skipped without any callback.
                        if (
                            request.Camera.Connected
                            && (!request.Camera.HasShutdown)
                            && request.Camera.Engaged
                        )
                        {
                            try
                            {
                                bool busyCounted = false;
                                do
                                {
                                    // used to calculate bulb exposure endpoint
                                    request.Camera.lastEventTime = System.DateTime.Now;
                                    error = request.Sdk.SendCommand(
                                        request.Camera.cameraHandle,
                                        0x00000000,
                                        0
                                    );
                                    tries++;
                                    if (error == 0x81)
                                    {
                                        System.Threading.Thread.Sleep(
                                            request.Camera.cameraModel.PropertyRWBusySleep
                                        );
                                        // count failed attempts
                                        request.Camera.cameraModel.modelProfile.stats.AddBusyRetries(
                                            1
                                        );
                                        if (!busyCounted)
                                            request.Camera.cameraModel.modelProfile.stats.AddBusyCount(
                                                1
                                            );
                                        busyCounted = true;
                                    }
                                } while (
                                    error == 0x81
                                    && tries < request.Camera.cameraModel.PropertyRWMaxBusyCount
                                    && request.Camera.Connected
                                    && !request.Camera.HasShutdown
                                );
                                // The final code goes to shutdownHandler here instead of
                                // errorHandler.
                                if ((object)request.Camera.shutdownHandler != null)
                                    UiForm.BeginInvoke(request.Camera.shutdownHandler, new object[] { error });
                            }
                            catch (System.Exception ex)
                            {
                                ReportException(request.Camera, "releaseShutterTimelapse exception", ex);
                            }
                            finally
                            {
                                if (error != 0)
                                {
                                    ReportSdkError(request.Camera, "releaseShutterTimelapse error", error);
                                    request.Camera.DownloadsPendingCounter = request.Camera.DownloadsPendingCounter - request.Camera.releasesPerShot;
                                }
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.shutterButtonHalfway:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            try
                            {
                                // Command 4 with the Halfway button value.
                                // downloadCompletedHandler gets the button state and the error
                                // code.
                                error = request.Sdk.SendCommand(
                                    request.Camera.cameraHandle,
                                    0x00000004,
                                    (int)
                                        global::SOLDAFEN.EDSDK.EdsShutterButton.CameraCommand_ShutterButton_Halfway
                                );
                                if ((object)request.Camera.downloadCompletedHandler != null)
                                    UiForm.BeginInvoke(
                                        request.Camera.downloadCompletedHandler,
                                        new object[]
                                        {
                                            global::SOLDAFEN.EDSDK.EdsShutterButton.CameraCommand_ShutterButton_Halfway,
                                            error
                                        }
                                    );
                            }
                            catch (System.Exception ex)
                            {
                                ReportException(request.Camera, "shutterButtonHalfway exception", ex);
                            }
                            finally
                            {
                                if (error != 0)
                                    ReportSdkError(request.Camera, "shutterButtonHalfway error", error);
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.shutterButtonCompletely:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            try
                            {
                                // Timestamped before sending, as in releaseShutter, so the full
                                // press marks the exposure start.
                                request.Camera.lastEventTime = System.DateTime.Now;
                                error = request.Sdk.SendCommand(
                                    request.Camera.cameraHandle,
                                    0x00000004,
                                    (int)
                                        global::SOLDAFEN.EDSDK.EdsShutterButton.CameraCommand_ShutterButton_Completely
                                );
                                if ((object)request.Camera.downloadCompletedHandler != null)
                                    UiForm.BeginInvoke(
                                        request.Camera.downloadCompletedHandler,
                                        new object[]
                                        {
                                            global::SOLDAFEN.EDSDK.EdsShutterButton.CameraCommand_ShutterButton_Completely,
                                            error
                                        }
                                    );
                            }
                            catch (System.Exception ex)
                            {
                                ReportException(
                                    request.Camera,
                                    "shutterButtonCompletely exception",
                                    ex
                                );
                            }
                            finally
                            {
                                if (error != 0)
                                    ReportSdkError(request.Camera, "shutterButtonCompletely error", error);
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.shutterButtonOff:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            try
                            {
                                error = request.Sdk.SendCommand(
                                    request.Camera.cameraHandle,
                                    0x00000004,
                                    (int)
                                        global::SOLDAFEN.EDSDK.EdsShutterButton.CameraCommand_ShutterButton_OFF
                                );
                                if ((object)request.Camera.downloadCompletedHandler != null)
                                    UiForm.BeginInvoke(
                                        request.Camera.downloadCompletedHandler,
                                        new object[]
                                        {
                                            global::SOLDAFEN.EDSDK.EdsShutterButton.CameraCommand_ShutterButton_OFF,
                                            error
                                        }
                                    );
                            }
                            catch (System.Exception ex)
                            {
                                ReportException(request.Camera, "shutterButtonOff exception", ex);
                            }
                            finally
                            {
                                if (error != 0)
                                    ReportSdkError(request.Camera, "shutterButtonOff error", error);
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.bulbStart:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            try
                            {
                                bool busyCounted = false;
                                do
                                {
                                    // used to calculate bulb exposure endpoint
                                    request.Camera.lastEventTime = System.DateTime.Now;
                                    // BoolArg true uses command 2. Otherwise command 4 is sent
                                    // with 0x00010003 when the model profile sets
                                    // useNonAFBulbMode, or with the Completely button value.
                                    if (request.BoolArg)
                                    {
                                        error = request.Sdk.SendCommand(
                                            request.Camera.cameraHandle,
                                            0x00000002,
                                            0
                                        );
                                    }
                                    else
                                    {
                                        if (request.Camera.cameraModel.modelProfile.useNonAFBulbMode)
                                            error = request.Sdk.SendCommand(
                                                request.Camera.cameraHandle,
                                                0x00000004,
                                                0x00010003
                                            );
                                        else
                                            error = request.Sdk.SendCommand(
                                                request.Camera.cameraHandle,
                                                0x00000004,
                                                (int)
                                                    global::SOLDAFEN.EDSDK.EdsShutterButton.CameraCommand_ShutterButton_Completely
                                            );
                                    }
                                    tries++;
                                    // Any non-zero code is retried, not only 0x81. Each failure is
                                    // reported, the matching stop is sent, and the worker waits a
                                    // full second, up to PropertyRWMaxBusyCount attempts.
                                    if (error != 0)
                                    {
                                        ReportSdkError(
                                            request.Camera,
                                            string.Format(
                                                "Bulb Start error '{0}'",
                                                global::SOLDAFEN.EDSDK.RawErrorID(error)
                                            ),
                                            error
                                        );
                                        // The stop mirrors the start: command 3 after command 2,
                                        // or the OFF button value after a button press.
                                        if (request.BoolArg)
                                            request.Sdk.SendCommand(
                                                request.Camera.cameraHandle,
                                                0x00000003,
                                                0
                                            );
                                        else
                                            request.Sdk.SendCommand(
                                                request.Camera.cameraHandle,
                                                0x00000004,
                                                (int)
                                                    global::SOLDAFEN.EDSDK.EdsShutterButton.CameraCommand_ShutterButton_OFF
                                            );
                                        System.Threading.Thread.Sleep(1000);
                                        // count failed attempts
                                        request.Camera.cameraModel.modelProfile.stats.AddBusyRetries(
                                            1
                                        );
                                        if (!busyCounted)
                                            request.Camera.cameraModel.modelProfile.stats.AddBusyCount(
                                                1
                                            );
                                        busyCounted = true;
                                    }
                                } while (
                                    error != 0
                                    && tries < request.Camera.cameraModel.PropertyRWMaxBusyCount
                                    && request.Camera.Connected
                                    && !request.Camera.HasShutdown
                                );
                                if (error == 0)
                                {
                                    // On success the controller takes this camera as bulbSession
                                    // and sets bulbRunning, which holds back the normal queue
                                    // until the timer, bulbEnd or an external response clears it.
                                    request.Camera.bulbAborted = true;
                                    Owner.bulbSession = request.Camera;
                                    Owner.bulbRunning = true;
                                    Owner.externalBulbRunning = false;
                                    Owner.bulbSession.fullScale = request.UintArg;
                                    // bulbCorrection is in seconds and becomes whole milliseconds
                                    // that shorten the timer. For example, a duration of 30000
                                    // with bulbCorrection 0.12 gives 30000 - 120 = 29880 ms.
                                    int correction =
                                        (int)(
                                            Owner.bulbSession.cameraModel.modelProfile.bulbCorrection
                                            * 1000.0d
                                        );
                                    int delay = (int)request.UintArg - correction;
                                    // A correction larger than the duration would give a zero or
                                    // negative delay; the floor is 10 ms. For example, 50 - 100 =
                                    // -50 becomes 10.
                                    delay = System.Math.Max(delay, 10);
                                    // The timer is armed before the stopwatch restarts, so the
                                    // measured time starts slightly after the timer.
                                    Owner.StartTimer((uint)delay);
                                    Owner.bulbStopwatch.Reset();
                                    Owner.bulbStopwatch.Start();
                                }
                                else
                                {
                                    // After the retries run out, the shot is withdrawn from
                                    // DownloadsPendingCounter by releasesPerShot.
                                    request.Camera.DownloadsPendingCounter = request.Camera.DownloadsPendingCounter - request.Camera.releasesPerShot;
                                }

                                if ((object)request.Camera.dataReceivedHandler != null)
                                    UiForm.BeginInvoke(
                                        request.Camera.dataReceivedHandler,
                                        new object[] { true, error }
                                    );
                            }
                            catch (System.Exception ex)
                            {
                                ReportException(request.Camera, "Bulb Start exception", ex);
                            }
                            finally
                            {
                                // A final failure is reported once more here with the hex code, on
                                // top of the reports inside the loop.
                                if (error != 0)
                                    ReportSdkError(
                                        request.Camera,
                                        string.Format(
                                            "Bulb Start error '{0}'({1:x})",
                                            global::SOLDAFEN.EDSDK.RawErrorID(error),
                                            error
                                        ),
                                        error
                                    );
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.bulbEnd:
                        // An external exposure cannot be ended from here. It is reported with a
                        // null exception, which ReportException turns into empty details, and
                        // bulbRunning stays set.
                        if (Owner.externalBulbRunning)
                        {
                            ReportException(request.Camera, "Can't stop external bulb", default(System.Exception));
                        }
                        else
                        {
                            // The timer is cancelled first so OnBulbTimer cannot send a second
                            // stop after this one.
                            Owner.StopBulbTimer();
                            if (request.Camera.Connected && (!request.Camera.HasShutdown))
                            {
                                try
                                {
                                    if (request.BoolArg)
                                        error = request.Sdk.SendCommand(
                                            request.Camera.cameraHandle,
                                            0x00000003,
                                            0
                                        );
                                    else
                                        error = request.Sdk.SendCommand(
                                            request.Camera.cameraHandle,
                                            0x00000004,
                                            (int)
                                                global::SOLDAFEN.EDSDK.EdsShutterButton.CameraCommand_ShutterButton_OFF
                                        );
                                    if ((object)request.Camera.dataReceivedHandler != null)
                                        UiForm.BeginInvoke(
                                            request.Camera.dataReceivedHandler,
                                            new object[] { false, error }
                                        );
                                }
                                catch (System.Exception ex)
                                {
                                    ReportException(request.Camera, "bulbEnd exception", ex);
                                }
                                finally
                                {
                                    // Cleared in the finally so that even a throwing stop command
                                    // reopens the normal queue.
                                    Owner.bulbRunning = false;
                                    if (error != 0)
                                        ReportSdkError(request.Camera, "bulbEnd error", error);
                                }
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.externalBulb:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            string bulbError = null;
                            // Keeps the requested duration for the start log line; the delegate
                            // then overwrites it with the duration it will actually use.
                            uint duration = request.UintArg;
                            // Default watchdog margin in milliseconds; the delegate's out value
                            // replaces it.
                            uint timeout = 128;
                            try
                            {
                                // used to calculate bulb exposure endpoint
                                request.Camera.lastEventTime = System.DateTime.Now;
                                // The delegate always gets at least 1 ms, so a requested 0 becomes
                                // 1.
                                request.UintArg = System.Math.Max(request.UintArg, 1U);
                                Owner.externalBulbResponse =
                                    string.Format(
                                        "Ext bulb start duration={0}, timeout={1}",
                                        duration,
                                        timeout
                                    ) + System.Environment.NewLine;
                                Owner.externalBulbResponded = false;
                                // UseAlternateExternalBulb selects which static delegate drives
                                // the device. A missing delegate becomes an error text, so the
                                // finally treats it like a refused start.
                                if (CameraController.UseAlternateExternalBulb)
                                {
                                    if ((object)CameraController.AlternateExternalBulbCallback != null)
                                        bulbError = CameraController.AlternateExternalBulbCallback(request.UintArg, true, out duration, out timeout);
                                    else
                                        bulbError = "External bulb delegate undefined";
                                }
                                else
                                {
                                    if ((object)CameraController.ExternalBulbCallback != null)
                                        bulbError = CameraController.ExternalBulbCallback(request.UintArg, true, out duration, out timeout);
                                    else
                                        bulbError = "External bulb delegate undefined";
                                }
                            }
                            catch (System.Exception ex)
                            {
                                ReportException(request.Camera, "externalBulb exception", ex);
                            }
                            finally
                            {
                                if ((object)bulbError != null)
                                {
                                    // Any error text from the delegate is reported under code 8,
                                    // and the shot is withdrawn from DownloadsPendingCounter.
                                    error = 0x00000008;
                                    ReportSdkError(
                                        request.Camera,
                                        string.Format(
                                            "External Bulb error '{0}'",
                                            bulbError
                                        ),
                                        error
                                    );
                                    request.Camera.DownloadsPendingCounter = request.Camera.DownloadsPendingCounter - request.Camera.releasesPerShot;
                                }
                                else
                                {
                                    request.Camera.bulbAborted = true;
                                    Owner.bulbSession = request.Camera;
                                    Owner.bulbRunning = true;
                                    Owner.externalBulbRunning = true;
                                    // fullScale and the timer both use the duration the delegate
                                    // returned, not the requested one.
                                    Owner.bulbSession.fullScale = duration;
                                    // The timer waits for the exposure plus the timeout; for
                                    // example, 5000 + 128 = 5128 ms. If no response arrives by
                                    // then, OnBulbTimer reports failure code 218.
                                    Owner.StartTimer(duration + timeout);
                                    Owner.bulbStopwatch.Reset();
                                    Owner.bulbStopwatch.Start();
                                }
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.liveViewStart:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            try
                            {
                                // The cast throws for any property that is not a CameraProperty,
                                // and the catch reports it as a liveViewStart exception.
                                liveViewProperty = (global::App.Events.Shutdown.CameraProperty)request.Property;
                                request.Property.NewStrValue =
                                    global::SOLDAFEN.EDSDK.EdsEvfOutputDevice.PC.ToString();
                                result = request.Property.WriteValue(request.Sdk, request.Camera.cameraHandle);
                                // A non-Ok write is turned into an SdkFailure and reported through
                                // the catch. error stays 0 on that path, so the finally adds no
                                // second report.
                                if (result == global::CameraSdk.PropertyBase.PropertyResult.Ok)
                                {
                                    if ((object)request.Camera.progressHandler != null)
                                        UiForm.BeginInvoke(
                                            request.Camera.progressHandler,
                                            new object[] { true, error }
                                        );
                                }
                                else
                                    throw new global::App.Events.Shutdown.SdkFailure(
                                        "LiveViewStart",
                                        error
                                    );
                            }
                            catch (System.Exception ex)
                            {
                                ReportException(request.Camera, "liveViewStart exception", ex);
                            }
                            finally
                            {
                                if (error != 0)
                                    ReportSdkError(request.Camera, "liveViewStart error", error);
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.liveViewStop:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            try
                            {
                                liveViewProperty = (global::App.Events.Shutdown.CameraProperty)request.Property;
                                request.Property.NewStrValue =
                                    global::SOLDAFEN.EDSDK.EdsEvfOutputDevice.None.ToString();
                                result = request.Property.WriteValue(request.Sdk, request.Camera.cameraHandle);
                                if (result == global::CameraSdk.PropertyBase.PropertyResult.Ok)
                                {
                                    if ((object)request.Camera.progressHandler != null)
                                        UiForm.BeginInvoke(
                                            request.Camera.progressHandler,
                                            new object[] { false, error }
                                        );
                                }
                                else
                                    throw new global::App.Events.Shutdown.SdkFailure("LiveViewStop", error);
                            }
                            catch (System.Exception ex)
                            {
                                ReportException(request.Camera, "liveViewStop exception", ex);
                            }
                            finally
                            {
                                if (error != 0)
                                    ReportSdkError(request.Camera, "liveViewStop error", error);
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.downloadEvfImage:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            // Whatever GetEvfImage returns goes to statusHandler on the UI thread.
                            image = request.Sdk.GetEvfImage(request.Camera);
                            if ((object)request.Camera.statusHandler != null)
                                UiForm.BeginInvoke(request.Camera.statusHandler, new object[] { image });
                        }

                        break;
                    case CameraController.CameraCommand2.liveViewDoAf:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            try
                            {
                                // Command 0x102 with 1 or 0 from DoLiveViewAf.
                                error = request.Sdk.SendCommand(
                                    request.Camera.cameraHandle,
                                    0x00000102,
                                    request.IntArg
                                );
                            }
                            catch (System.Exception ex)
                            {
                                ReportException(request.Camera, "liveViewDoAf exception", ex);
                            }
                            finally
                            {
                                if (error != 0)
                                    ReportSdkError(request.Camera, "liveViewDoAf error", error);
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.liveViewDriveLens:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            try
                            {
                                // Sends command 0x103 UintArg times with IntArg as its parameter,
                                // sleeping LiveViewDriveLensSleep after each success. A count of 3
                                // sends three commands with up to three sleeps.
                                for (uint step = 0; step < request.UintArg; step++)
                                {
                                    error = request.Sdk.SendCommand(
                                        request.Camera.cameraHandle,
                                        0x00000103,
                                        request.IntArg
                                    );
                                    if (error == 0)
                                    {
                                        System.Threading.Thread.Sleep(
                                            request.Camera.cameraModel.LiveViewDriveLensSleep
                                        );
                                    }
                                    else
                                    {
                                        // A failed step resets error to 0 and the loop continues
                                        // without sleeping, so step failures never reach the
                                        // finally's report.
                                        error = 0;
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                ReportException(request.Camera, "liveViewDriveLens exception", ex);
                            }
                            finally
                            {
                                if (error != 0)
                                    ReportSdkError(request.Camera, "liveViewDriveLens error", error);
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.liveViewZoom:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            try
                            {
                                // Writes property 0x507 with parameter 0 as a 4-byte int holding
                                // the zoom value.
                                error = request.Sdk.SetPropertyValue(
                                    request.Camera.cameraHandle,
                                    0x00000507,
                                    0,
                                    4,
                                    request.IntArg
                                );
                            }
                            catch (System.Exception ex)
                            {
                                ReportException(request.Camera, "liveViewZoom exception", ex);
                            }
                            finally
                            {
                                if (error != 0)
                                    ReportSdkError(request.Camera, "liveViewZoom error", error);
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.liveViewZoomPosition:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            try
                            {
                                // Writes property 0x508 with parameter 0, sized by the marshalled
                                // EdsPoint layout.
                                error = request.Sdk.SetPropertyValue(
                                    request.Camera.cameraHandle,
                                    0x00000508,
                                    0,
                                    System.Runtime.InteropServices.Marshal.SizeOf(
                                        typeof(
                                            global::SOLDAFEN.EDSDK.EdsPoint
                                        )
                                    ),
                                    request.PointArg
                                );
                            }
                            catch (System.Exception ex)
                            {
                                ReportException(
                                    request.Camera,
                                    "liveViewZoomPosition exception",
                                    ex
                                );
                            }
                            finally
                            {
                                if (error != 0)
                                    ReportSdkError(
                                        request.Camera,
                                        "liveViewZoomPosition error",
                                        error
                                    );
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.findNewestFile:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            try
                            {
                                request.Camera.stateTracker.Scan(request.BoolArg);
                            }
                            catch (System.Exception ex)
                            {
                                ReportException(request.Camera, "findNewestFile exception", ex);
                            }
                            finally
                            {
                                // NewestFileCallback is posted from the finally, so the UI hears
                                // back even when Scan throws.
                                if ((object)Owner.NewestFileCallback != null)
                                    UiForm.BeginInvoke(
                                        Owner.NewestFileCallback,
                                        new object[] { request.Camera }
                                    );
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.downloadImage:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            bool busyCounted = false;
                            bool retry;
                            do
                            {
                                try
                                {
                                    // tries counts attempts across the retry loop and is checked
                                    // against PropertyRWMaxBusyCountDownload.
                                    tries++;
                                    image = request.Sdk.DownloadImage(request.ImagePointer, request.Camera);
                                }
                                catch (System.Exception ex)
                                {
                                    // image still holds the previous attempt's result when the
                                    // call throws, so busy stats are counted only if that earlier
                                    // image had Rating 0x81.
                                    if (image != null && image.Rating == 0x81)
                                    {
                                        // count failed attempts
                                        request.Camera.cameraModel.modelProfile.stats.AddBusyRetriesDownload(
                                            1
                                        );
                                        if (!busyCounted)
                                            request.Camera.cameraModel.modelProfile.stats.AddBusyCountDownload(
                                                1
                                            );
                                        busyCounted = true;
                                    }
                                    ReportException(
                                        request.Camera,
                                        "Download image error",
                                        ex
                                    );
                                }
                                finally
                                {
                                    // A non-null image is delivered only if its Rating is not 0x81
                                    // or the try limit is reached. With a limit of 3 and two 0x81
                                    // results before a good one, only the third image is posted.
                                    if (
                                        image != null
                                        && (
                                            image.Rating != 0x81
                                            || tries
                                            >= request.Camera.cameraModel.PropertyRWMaxBusyCountDownload
                                        )
                                    )
                                    {
                                        if ((object)request.Camera.stateHandler != null)
                                        {
                                            UiForm.BeginInvoke(
                                                request.Camera.stateHandler,
                                                new object[] { image }
                                            );
                                        }
                                    }

                                    // A null image is still posted so the handler learns the
                                    // download failed; retry is then false and the loop ends.
                                    if (image == null && (object)request.Camera.stateHandler != null)
                                    {
                                        UiForm.BeginInvoke(
                                            request.Camera.stateHandler,
                                            new object[] { image }
                                        );
                                    }
                                }
                                // A repeat happens only for an image rated 0x81, below the try
                                // limit, with the camera still connected and not shut down.
                                retry =
                                    image != null
                                    && image.Rating == 0x81
                                    && tries < request.Camera.cameraModel.PropertyRWMaxBusyCountDownload
                                    && request.Camera.Connected
                                    && !request.Camera.HasShutdown;
                            } while (retry);

                            try
                            {
                                // After the loop, the peak is set to this download's try count and
                                // ReleaseRef is called on the item handle. Every exception in this
                                // block is swallowed.
                                request.Camera.cameraModel.modelProfile.stats.BusyRetriesDownloadPeak =
                                    (int)tries;
                                // freeIDImageRef
                                int releaseCount = (int)request.Sdk.ReleaseRef(request.ImagePointer);
                                // A negative release count is reported as a ReleaseCountException
                                // naming the command.
                                if (releaseCount < 0)
                                    ReportException(
                                        request.Camera,
                                        "negative release count",
                                        new global::CameraSdk.ReleaseCountException("downloadImage")
                                    );
                            }
                            catch (System.Exception) { }

                        }

                        break;
                    case CameraController.CameraCommand2.downloadCameraItem:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            bool busyCounted = false;
                            do
                            {
                                try
                                {
                                    tries++;
                                    // A zero handle means the newest file found by stateTracker is
                                    // fetched. The result is stored back in the request, so
                                    // retries and the final ReleaseRef use the same handle.
                                    if (request.ImagePointer == System.IntPtr.Zero)
                                        request.ImagePointer = request.Camera.stateTracker.FindFile(request.Camera.stateTracker.newestName);
                                    // If no file handle can be found, a NULL image pointer
                                    // SdkFailure is thrown and caught. image stays null, so the
                                    // handler receives null and the loop stops.
                                    if (request.ImagePointer != System.IntPtr.Zero)
                                    {
                                        image = request.Sdk.DownloadCameraItem(request.ImagePointer, request.Camera);
                                    }
                                    else
                                        throw new global::App.Events.Shutdown.SdkFailure(
                                            "NULL image pointer",
                                            error
                                        );
                                }
                                catch (System.Exception ex)
                                {
                                    if (image != null && image.Rating == 0x81)
                                    {
                                        // count failed attempts
                                        request.Camera.cameraModel.modelProfile.stats.AddBusyRetriesDownload(
                                            1
                                        );
                                        if (!busyCounted)
                                            request.Camera.cameraModel.modelProfile.stats.AddBusyCountDownload(
                                                1
                                            );
                                        busyCounted = true;
                                    }
                                    ReportException(request.Camera, ex.Message, ex);
                                }
                                finally
                                {
                                    if (
                                        image != null
                                        && (
                                            image.Rating != 0x81
                                            || tries
                                            >= request.Camera.cameraModel.PropertyRWMaxBusyCountDownload
                                        )
                                    )
                                    {
                                        if ((object)request.Camera.stateHandler != null)
                                        {
                                            UiForm.BeginInvoke(
                                                request.Camera.stateHandler,
                                                new object[] { image }
                                            );
                                        }
                                    }

                                    if (image == null && (object)request.Camera.stateHandler != null)
                                    {
                                        UiForm.BeginInvoke(
                                            request.Camera.stateHandler,
                                            new object[] { image }
                                        );
                                    }
                                }
                            } while (
                                image != null
                                && image.Rating == 0x81
                                && tries < request.Camera.cameraModel.PropertyRWMaxBusyCountDownload
                                && request.Camera.Connected
                                && !request.Camera.HasShutdown
                            );
                            try
                            {
                                request.Camera.cameraModel.modelProfile.stats.BusyRetriesDownloadPeak =
                                    (int)tries;
                                // freeIDImageRef
                                int releaseCount = (int)request.Sdk.ReleaseRef(request.ImagePointer);
                                if (releaseCount < 0)
                                    ReportException(request.Camera, "negative release count", new global::CameraSdk.ReleaseCountException("downloadCameraItem"));
                            }
                            catch (System.Exception)
                            {
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.downloadCameraStorageItem:
                        if (request.Camera.Connected && (!request.Camera.HasShutdown))
                        {
                            bool busyCounted = false;
                            do
                            {
                                try
                                {
                                    tries++;
                                    // Same lookup and retry rules as downloadCameraItem, but it
                                    // downloads through DownloadCameraStorageItem.
                                    if (request.ImagePointer == System.IntPtr.Zero)
                                        request.ImagePointer = request.Camera.stateTracker.FindFile(request.Camera.stateTracker.newestName);
                                    if (request.ImagePointer != System.IntPtr.Zero)
                                    {
                                        image = request.Sdk.DownloadCameraStorageItem(request.ImagePointer, request.Camera);
                                    }
                                    else
                                        throw new global::App.Events.Shutdown.SdkFailure(
                                            "NULL image pointer",
                                            error
                                        );
                                }
                                catch (System.Exception ex)
                                {
                                    if (image != null && image.Rating == 0x81)
                                    {
                                        // count failed attempts
                                        request.Camera.cameraModel.modelProfile.stats.AddBusyRetriesDownload(
                                            1
                                        );
                                        if (!busyCounted)
                                            request.Camera.cameraModel.modelProfile.stats.AddBusyCountDownload(
                                                1
                                            );
                                        busyCounted = true;
                                    }
                                    ReportException(request.Camera, ex.Message, ex);
                                }
                                finally
                                {
                                    if (
                                        image != null
                                        && (
                                            image.Rating != 0x81
                                            || tries
                                            >= request.Camera.cameraModel.PropertyRWMaxBusyCountDownload
                                        )
                                    )
                                    {
                                        if ((object)request.Camera.stateHandler != null)
                                        {
                                            UiForm.BeginInvoke(
                                                request.Camera.stateHandler,
                                                new object[] { image }
                                            );
                                        }
                                    }

                                    if (image == null && (object)request.Camera.stateHandler != null)
                                    {
                                        UiForm.BeginInvoke(
                                            request.Camera.stateHandler,
                                            new object[] { image }
                                        );
                                    }
                                }
                            } while (
                                image != null
                                && image.Rating == 0x81
                                && tries < request.Camera.cameraModel.PropertyRWMaxBusyCountDownload
                                && request.Camera.Connected
                                && !request.Camera.HasShutdown
                            );
                            try
                            {
                                request.Camera.cameraModel.modelProfile.stats.BusyRetriesDownloadPeak =
                                    (int)tries;
                                // freeIDImageRef
                                int releaseCount = (int)request.Sdk.ReleaseRef(request.ImagePointer);
                                if (releaseCount < 0)
                                    ReportException(
                                        request.Camera,
                                        "negative release count",
                                        new global::CameraSdk.ReleaseCountException("downloadCameraStrageItem")
                                    );
                            }
                            catch (System.Exception)
                            {
                            }
                        }

                        break;
                    case CameraController.CameraCommand2.initializeSDK:
                        // The initialization code is stored in error but not reported or passed to
                        // any callback.
                        error = Owner.Sdk.Initialize();
                        break;
                    case CameraController.CameraCommand2.terminateSDK:
                        // Stops the controller's Sdk; the worker thread itself keeps running until
                        // Shutdown queues fini.
                        Owner.Sdk.Stop();
                        break;
                    case CameraController.CameraCommand2.scanForCameras:
                        try
                        {
                            // After a successful scan, CameraListCallback gets the static
                            // PropertyContext.Cameras list rather than a per-call result.
                            request.Sdk.ScanForCameras();
                            if ((object)Owner.CameraListCallback != null)
                                UiForm.BeginInvoke(Owner.CameraListCallback, new object[] { global::App.Events.Core.PropertyContext.Cameras });
                        }
                        catch (System.Exception ex)
                        {
                            if ((object)Owner.ErrorCallback != null)
                                UiForm.BeginInvoke(
                                    Owner.ErrorCallback,
                                    new object[] { null, "No cameras detected", ex.Message, ex }
                                );
                        }

                        break;
                    case CameraController.CameraCommand2.connectCamera:
                        try
                        {
                            // ConnectCallback fires only when Connect returns true; a false return
                            // ends the command with no notification.
                            if (request.Sdk.Connect(request.CameraInfo))
                            {
                                if ((object)Owner.ConnectCallback != null)
                                    UiForm.BeginInvoke(Owner.ConnectCallback, new object[] { request.Sdk, request.CameraInfo });
                            }
                        }
                        catch (System.Exception ex)
                        {
                            if ((object)Owner.ErrorCallback != null)
                                UiForm.BeginInvoke(
                                    Owner.ErrorCallback,
                                    new object[]
                                    {
                                        null,
                                        string.Format("Can't connect {0}", request.CameraInfo.Name),
                                        ex.Message,
                                        ex
                                    }
                                );
                        }

                        break;
                    case CameraController.CameraCommand2.disconnectCamera:
                        try
                        {
                            // DisconnectCallback is posted only when Disconnect returns without
                            // throwing; failures go to ErrorCallback inside their own try.
                            request.Sdk.Disconnect(request.Camera);
                            if ((object)Owner.DisconnectCallback != null)
                            {
                                UiForm.BeginInvoke(Owner.DisconnectCallback, new object[] { request.Camera });
                            }
                        }
                        catch (System.Exception ex)
                        {
                            try
                            {
                                if ((object)Owner.ErrorCallback != null)
                                    UiForm.BeginInvoke(
                                        Owner.ErrorCallback,
                                        new object[]
                                        {
                                            request.Camera,
                                            string.Format("Can't disconnect {0}", request.Camera.Name),
                                            ex.Message,
                                            ex
                                        }
                                    );
                            }
                            catch (System.Exception) { }
                        }

                        break;
                    case CameraController.CameraCommand2.waitForAction:
                        // Posts only the callback; because the worker runs in queue order, the UI
                        // gets it after earlier normal commands have executed.
                        if ((object)Owner.WaitActionCallback != null)
                            UiForm.BeginInvoke(
                                Owner.WaitActionCallback,
                                new object[]
                                {
                                    request.Camera,
                                    request.IntArg,
                                    request.UintArg,
                                    request.ObjectArg
                                }
                            );
                        break;
                    case CameraController.CameraCommand2.pauseForMilliseconds:
                        // Blocks the worker for IntArg milliseconds, delaying every later command;
                        // zero or negative values do nothing.
                        if (request.IntArg > 0)
                            System.Threading.Thread.Sleep(request.IntArg);
                        break;
                    case CameraController.CameraCommand2.noop:
                        break;
                }
            }

            /// <summary>
            /// Sends the message to BulbErrorCallback with details built from RawErrorID and the
            /// code in hex; for example, code 129 appears as [81]. A code of 0 leaves the details
            /// empty.
            /// </summary>
            private void ReportSdkError(global::App.Events.Commands.CameraSession camera, string message, uint error)
            {
                string details = "";
                if (error != 0)
                    details = string.Format(
                        ", SDKError={0} [{1}]",
                        global::SOLDAFEN.EDSDK.RawErrorID(error),
                        error.ToString("X")
                    );
                if ((object)Owner.BulbErrorCallback != null)
                    UiForm.BeginInvoke(Owner.BulbErrorCallback, new object[] { camera, message, details, null });
            }

            private void ReportException(global::App.Events.Commands.CameraSession camera, string message, System.Exception ex)
            {
                // A null exception gives empty details, so callers can report a plain message
                // through the same path.
                if ((object)Owner.BulbErrorCallback != null)
                    UiForm.BeginInvoke(Owner.BulbErrorCallback, new object[] { camera, message, ex != null ? ex.Message : "", ex });
            }

            private void ReportMessage(global::App.Events.Commands.CameraSession camera, string message, string details)
            {
                // Goes to ErrorMessageCallback instead of BulbErrorCallback; the property cases
                // send an empty message to clear the notice after a successful lock.
                if ((object)Owner.ErrorMessageCallback != null)
                    UiForm.BeginInvoke(Owner.ErrorMessageCallback, new object[] { camera, message, details, null });
            }
        }

        public delegate void LogHandler(string message);
        public delegate void ProgressHandler(uint value, uint total);
        public delegate void BoolUintHandler(bool flag, uint value);
        public delegate void UintHandler(uint value);
        public delegate void CameraHandler(global::App.Events.Commands.CameraSession camera);
        /// <summary>
        /// Shared by ErrorCallback, BulbErrorCallback and ErrorMessageCallback: camera may be null,
        /// details holds exception text or SDK code text, and exception may be null.
        /// </summary>
        public delegate void ErrorHandler(global::App.Events.Commands.CameraSession camera, string message, string details, System.Exception exception);
        public delegate void WaitActionHandler(global::App.Events.Commands.CameraSession camera, int action, uint value, object state);
        public delegate void ConnectHandler(global::App.Events.Core.PropertyContext sdk, global::App.Events.Core.PropertyContext.CameraDescriptor cameraInfo);
        public delegate void CompletionHandler();
        /// <summary>
        /// Shaped for the winmm timer callback: timer id, message, the user value passed by
        /// reference, and two reserved words.
        /// </summary>
        public delegate void TimerEventHandler(
            uint id,
            uint message,
            ref int user,
            int reserved1,
            int reserved2
        );

        /// <summary>
        /// Commands handled by Execute, numbered from 0 in declaration order; fini is taken out in
        /// Run before Execute. Names come from Enum.GetName when requests are labelled.
        /// </summary>
        public enum CameraCommand2 : uint
        {
            noop,
            initializeSDK,
            terminateSDK,
            propertyRead,
            propertyWrite,
            releaseShutter,
            shutterButtonHalfway,
            shutterButtonCompletely,
            shutterButtonOff,
            bulbStart,
            bulbEnd,
            releaseShutterTimelapse,
            findNewestFile,
            downloadImage,
            downloadCameraItem,
            extendShutdownTimer,
            liveViewStart,
            liveViewStop,
            downloadEvfImage,
            liveViewDoAf,
            liveViewDriveLens,
            liveViewZoom,
            liveViewZoomPosition,
            scanForCameras,
            connectCamera,
            disconnectCamera,
            readCustomFunction,
            waitForAction,
            pauseForMilliseconds,
            externalBulb,
            downloadCameraStorageItem,
            /// <summary>
            /// Stop sentinel that Enqueue(null) puts on both queues; when Run takes it, the worker
            /// thread returns.
            /// </summary>
            fini
        }

        public delegate void PropertyHandler(global::CameraSdk.PropertyBase property);

        public delegate void StatusHandler(bool flag, uint value);
        public delegate void ValueHandler(uint value);
        public delegate void ResultHandler(global::App.Events.Jobs.ImageFile image);

        /// <summary>
        /// Returns null when the external device started, or an error text otherwise.
        /// actualDuration and timeout set fullScale and the watchdog delay of duration plus
        /// timeout.
        /// </summary>
        public delegate string ExternalBulbHandler(
            uint duration,
            bool start,
            out uint actualDuration,
            out uint timeout
        );

        /// <summary>
        /// Receives the function number, its value, its property size, a short status string and
        /// the raw error code from the readCustomFunction case.
        /// </summary>
        public delegate void ReadCustomFunctionHandler(
            global::App.Events.Commands.CameraSession camera,
            int function,
            uint value,
            int size,
            string status,
            uint error
        );

        /// <summary>
        /// Receives the static PropertyContext.Cameras list after a scan.
        /// </summary>
        public delegate void CameraListHandler(System.Collections.ArrayList cameras);
        public delegate void CameraEventHandler(global::App.Events.Commands.CameraSession camera);
    }
}
