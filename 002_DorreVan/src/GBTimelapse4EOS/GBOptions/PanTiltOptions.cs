/*
 * Holds the saved options for a serial pan-tilt head and also drives it: move methods turn degrees
 * and inches into text commands, and HandleResponse turns reply lines back into positions, limits,
 * resolutions and master-mode settings. Connect opens the port and ResetConnectionState sends a
 * version query. The VERSION reply classifies the device, sets IsSupported and sends an
 * initialization batch; that batch's closing echo-disable reply applies InitialSetup once and
 * raises OnPortOpened. Replies are looked up in the static responses table, which is built by
 * index from responseKey to match ResponseCode. Most commands pass through SendCommandIfEnabled,
 * which refuses to send until a supported device has answered, while the TB3 helpers use
 * SendRawCommand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO.Ports;
using System.Text;
using System.Xml.Serialization;
using TalmeVio;

namespace GBOptions
{
    /// <summary>
    /// Option settings for the pan-tilt head controller
    /// </summary>
    [Serializable]
    public class PanTiltOptions
    {
        /// <summary>
        /// StringEventHandler carries a text payload, but several TB3 events are raised with an
        /// empty string, so their handlers cannot rely on the text.
        /// </summary>
        public delegate void StringEventHandler(string message);
        public delegate void SimpleEventHandler();

        /// <summary>
        /// Each member's numeric value is its index in responseKey, and the constructor pairs the
        /// two lists by index. Inserting or reordering an entry in either list shifts every later
        /// mapping. Both lists currently hold 49 entries, from VERSION at 0 to DIM_DISPLAY at 48.
        /// </summary>
        private enum ResponseCode : uint
        {
            VERSION, PAN_POSITION, TILT_POSITION, PAN_RESOLUTION, TILT_RESOLUTION,
            PAN_MAXIMUM, TILT_MAXIMUM, PAN_MINIMUM, TILT_MINIMUM,
            PAN_SPEED, TILT_SPEED, PAN_SPEED_MAXIMUM, TILT_SPEED_MAXIMUM,
            PAN_SPEED_MINIMUM, TILT_SPEED_MINIMUM, RESET_BOTH_AXES,
            ECHO_DISABLE, PAN_HOLD, PAN_MOVE, TILT_HOLD, TILT_MOVE, Z_RESOLUTION,
            Z_MAXIMUM, Z_MINIMUM, Z_POSITION, Z_OFFSET, ECHO_ENABLE, MASTER,
            WAIT, RUNNING, MAX_SHOTS, SHOTS_FIRED, INTERVAL, RAMP, LEAD_IN, LEAD_OUT, STATIC_TIME,
            PAN_0, PAN_1, PAN_2, TILT_0, TILT_1, TILT_2, Z_0, Z_1, Z_2, Z_ENGAGED, THREE_PTS,
            DIM_DISPLAY
        };

        /// <summary>
        /// Reply prefixes as they appear before the '*' separator, each with its trailing space.
        /// HandleResponse looks up message[0] verbatim, so an entry must match the device text
        /// exactly. The reset entry is a longer literal and is matched as a whole.
        /// </summary>
        static private string[] responseKey =
        {   "v ", // device version
            "pp ", "tp ", // actual position pan, tilt in motor steps
            "pr ", "tr ", // resolution of pan, tilt, units are arc seconds per motor step
            "px ", "tx ", // maximum travel distances for pan, tilt axes in motor steps
            "pn ", "tn ", // minimum travel distances for pan, tilt axes in motor steps
            "ps ", "ts ", // speeds of the pan and tilt axes in motor steps/s
            "pu ", "tu ", // maximum speeds of the pan, tilt axes in motor steps/s
            "pl ", "tl ", // minimum speeds of the pan, tilt axes motor steps/s
            "re !T!T!P!P", // reset both axes
            "ed ", // disable echo
            "ph ", "pm ", // pan hold, pan move power flags
            "th ", "tm ", // tilt hold, tilt move power flags
            "zr ", // Z-resolution
            "zx ", "zn ", // Z-maximum and minimum extents
            "zp ", // Z-position in encoder steps
            "zo ", // Z-offset
            "ee ", // enable echo
            "m ", "w ", "o ", "cx ", "cf ", "i ", "lr ", "li ", "lo ", "s ", // TB3 master settings
            "p0 ", "p1 ", "p2 ", "t0 ", "t1 ", "t2 ", "z0 ", "z1 ", "z2 ", "ze ", "n ", "d "
        };

        /// <summary>
        /// Sets the minimum spacing that IsReadyForCommand enforces between commands. The VERSION
        /// handler sets it to 30 for a device matching the directedPerceptionID strings and to 5
        /// for a slave-mode device matching emotimoID. Because it is static, the change applies to
        /// every instance.
        /// </summary>
        public static double MaxPreviewFPS = 30.0;
        /// <summary>
        /// The constructor copies these into the public instance fields majorVersion and
        /// minorVersion, which XmlSerializer writes, so a loaded object carries the values stored
        /// in its file.
        /// </summary>
        public static int MajorVersion = 1;
        public static int MinorVersion = 0;

        public int majorVersion;
        public int minorVersion;
        private bool debugging;
        private string directedPerceptionID;
        private string directedPerceptionID2;
        private string directedPerceptionID3;
        private string emotimoID;
        /// <summary>
        /// Seconds to wait before and after sending the slave initialization batch; the VERSION
        /// handler clamps the wait to 1 to 10 seconds.
        /// </summary>
        private int secondsDelayAfterInitialize;
        private bool enablePanTiltControl;
        private int baudRate;
        private string comPort;
        /// <summary>
        /// One-shot flags armed by ResetConnectionState. sendInitialize is cleared when the VERSION
        /// handler sends a batch, and sendInitialSetup when the first echo-disable reply applies
        /// initialSetup.
        /// </summary>
        private bool sendInitialMode;
        private bool sendInitialize;
        private bool sendInitialSetup;
        /// <summary>
        /// ResetConnectionState clones initialSetup into currentSetup, and the first completed
        /// batch applies it. defaultSetup is sent only through ApplyDefaultSetup, but the VERSION
        /// handler copies its Sense into the other two setups.
        /// </summary>
        private PanTiltSetup initialSetup;
        private PanTiltSetup defaultSetup;
        private bool isEmotimo;
        private bool isDirectedPerception;
        private bool enableTB3BulbControl;
        /// <summary>
        /// Bulb timing in milliseconds for SendBulbCommand. tb3BulbOffset is subtracted from
        /// compensated pulses and is also the floor reported as shutterOffset; the
        /// TB3MinBulbDuration setter keeps it equal to tb3MinBulbDuration.
        /// </summary>
        private uint tb3ShutterTimeout;
        private int tb3BulbOffset;
        private int tb3MinBulbDuration;
        private int tb3TestBulbDuration;
        /// <summary>
        /// Stamped by SendCommand, SendCommandIfEnabled and SendRawCommand after each write;
        /// IsReadyForCommand measures elapsed time from it.
        /// </summary>
        private DateTime timeLastCommandSent;
        private bool queryAllCompleted;
        /// <summary>
        /// Working setup. Its Sense and ReverseDirection enter every degree/step conversion, and
        /// speed and power replies are written into it.
        /// </summary>
        private PanTiltSetup currentSetup;
        /// <summary>
        /// Set when a pan/tilt move goes out and cleared by the tilt position reply. Move commands
        /// query pan before tilt, so that reply closes the move.
        /// </summary>
        private bool waitingForPanTiltResponse;
        private double testDegrees;
        private double testDistance;
        private bool openEMotimoTB3;
        private bool openDirectedPerception;
        /// <summary>
        /// HandleResponse writes master-mode replies (interval, shots, ramp, lead in/out, points)
        /// into this object field by field; the property exposes only Clone() results.
        /// </summary>
        private ValreNix.TB3MasterSettings tB3MasterSettings;
        /// <summary>
        /// enableAvControl adds Z extents and Z queries to ApplySetup for a device matching
        /// emotimoID. doAvControl adds a Z target to combined pan-tilt moves.
        /// </summary>
        private bool avIsAdjusted;
        private bool enableAvControl;
        private bool doAvControl;
        private double maxDegrees;

        /// <summary>
        /// The ComPort setter replaces this object rather than reconfiguring it. The constructor's
        /// ComPort assignment creates it, and the unchecked serialPort uses throughout the class
        /// depend on that.
        /// </summary>
        [XmlIgnore()]
        public SerialPort serialPort;

        /// <summary>
        /// version holds the raw version reply text; isSupported and isMasterSlaveCompatible are
        /// set from it in the VERSION case.
        /// </summary>
        private string version;
        private bool isSupported;
        private bool isMasterSlaveCompatible;

        [XmlIgnore()]
        public StringEventHandler OnConnectionChanged;
        [XmlIgnore()]
        public StringEventHandler OnResponseReceived;
        [XmlIgnore()]
        public StringEventHandler OnError;
        [XmlIgnore()]
        public StringEventHandler OnMessageSent;
        [XmlIgnore()]
        public StringEventHandler OnMissingResponse;
        [XmlIgnore()]
        public StringEventHandler OnTB3VersionReceived;
        [XmlIgnore()]
        public StringEventHandler OnTB3StatusChanged;
        [XmlIgnore()]
        public StringEventHandler OnTB3MasterStart;
        [XmlIgnore()]
        public StringEventHandler OnTB3MasterStop;
        [XmlIgnore()]
        public StringEventHandler OnTB3Capture;
        [XmlIgnore()]
        public SimpleEventHandler OnPositionChanged;
        [XmlIgnore()]
        public SimpleEventHandler OnResolutionChanged;
        [XmlIgnore()]
        public SimpleEventHandler OnLimitsChanged;
        [XmlIgnore()]
        public SimpleEventHandler OnPortOpened;
        [XmlIgnore()]
        public SimpleEventHandler OnPortClosed;
        [XmlIgnore()]
        public SimpleEventHandler OnQueryAllCompleted;
        [XmlIgnore()]
        public SimpleEventHandler OnZPositionChanged;
        [XmlIgnore()]
        public SimpleEventHandler OnAvRampingChanged;

        /// <summary>
        /// BuildInitializationStrings fills these from the constructor. Each one ends with "ed ee",
        /// so the echo-disable reply marks the end of its batch.
        /// </summary>
        private string initializationStringSlave;
        private string initializationStringSlaveDirectedPerception;
        private string zQueryStringSlave;
        private string initializationStringMaster;
        private string zQueryStringMaster;

        /// <summary>
        /// Pan and tilt are in degrees and Aux is in the aux axis unit. positionCurrentActual is
        /// written only from device replies, and positionCurrentCommanded by the move methods.
        /// </summary>
        private Position positionCurrentActual;
        private Position positionCurrentCommanded;
        private Position resolution;
        private Position maximum;
        private Position minimum;
        private Position speedMaximum;
        private Position speedMinimum;

        /// <summary>
        /// XmlArrayItem gives XmlSerializer the element type stored in each untyped ArrayList so
        /// the list round-trips. The AddUnique helpers keep names distinct apart from case.
        /// </summary>
        [XmlArrayItem(typeof(IrisStepper))]
        public ArrayList knownSteppers;

        [XmlArrayItem(typeof(AuxStepper))]
        public ArrayList knownAuxSteppers;

        [XmlArrayItem(typeof(CineLens))]
        public ArrayList knownLenses;

        /// <summary>
        /// Static and replaced by each constructor, so every instance shares the table built by the
        /// latest one. Dictionary.Add throws if responseKey ever holds a duplicate prefix.
        /// </summary>
        public static Dictionary<string, uint> responses;

        /// <summary>
        /// tB3_IsMaster changes only in the MASTER reply case. The TB3_IsMaster setter just sends a
        /// request.
        /// </summary>
        private bool tB3_IsMaster = false;
        private bool tB3_IsWaiting = false;
        private bool tB3_CanBeMaster = false;
        private bool tB3_Running = false;
        private bool versionIsRecognized = false;
        private bool openTB3AsMaster = false;
        private bool handlersAdded = false;

        #region PanTiltOptions constructor
        /// <summary>
        /// Option settings constructor
        /// </summary>
        public PanTiltOptions()
        {
            // Starting the clock at construction means IsReadyForCommand reports not ready for the
            // first interval.
            timeLastCommandSent = DateTime.Now;
            directedPerceptionID = "PAN-TILT CONTROLLER";
            directedPerceptionID2 = "DIRECTED PERCEPTION";
            directedPerceptionID3 = "FLIR COMMERCIAL SYSTEMS";
            emotimoID = "GBT/TB3 VER 1.";
            queryAllCompleted = true;
            majorVersion = MajorVersion;
            minorVersion = MinorVersion;

            version = "";
            positionCurrentActual = new Position();
            positionCurrentCommanded = new Position();
            resolution = new Position();
            maximum = new Position();
            minimum = new Position();
            speedMaximum = new Position();
            // Minimum speeds start at 1.0, the same floor the speed-minimum replies apply.
            speedMinimum = new Position(1.0, 1.0);

            initialSetup = new PanTiltSetup();
            enableTB3BulbControl = false;
            // tb3MinBulbDuration starts equal to the offset, the pairing the TB3MinBulbDuration
            // setter maintains.
            tb3BulbOffset = 33; // milliseconds
            tb3MinBulbDuration = tb3BulbOffset;
            tb3ShutterTimeout = 1000; // milliseconds
            tb3TestBulbDuration = 500; // milliseconds

            defaultSetup = new PanTiltSetup();
            defaultSetup.Speed = new Position(5, 5);
            defaultSetup.PanHoldingPower = PanTiltSetup.PanTiltHoldingPower.REGULAR;
            defaultSetup.PanMovingPower = PanTiltSetup.PanTiltMovingPower.REGULAR;
            defaultSetup.TiltHoldingPower = PanTiltSetup.PanTiltHoldingPower.REGULAR;
            defaultSetup.TiltMovingPower = PanTiltSetup.PanTiltMovingPower.HIGH;
            defaultSetup.CalibrateOnPowerUp = false;

            currentSetup = new PanTiltSetup();
            baudRate = 9600;
            // Assigning through the property builds a default SerialPort now. The BaudRate setter,
            // IsPortOpen and the destructor all use serialPort without a null check.
            ComPort = "";
            enablePanTiltControl = false;
            // Fallback of 0.05 degrees per step until the pr and tr replies arrive; commands built
            // before then convert with these values.
            resolution.Pan = 0.05;
            resolution.Tilt = 0.05;
            resolution.Aux = 1.0;
            // Index i of responseKey becomes ResponseCode i. The enum comment explains why the
            // order matters.
            responses = new Dictionary<string, uint>();
            for (uint i = 0; i < responseKey.Length; i++)
                responses.Add(responseKey[i], i);
            BuildInitializationStrings();
            sendInitialize = false;
            sendInitialSetup = false;
            secondsDelayAfterInitialize = 1;
            debugging = false;
            WaitingForPanTiltResponse = false;

            doAvControl = false;
            enableAvControl = false;
            avIsAdjusted = false;

            knownLenses = new ArrayList();
            knownSteppers = new ArrayList();
            knownAuxSteppers = new ArrayList();
            maxDegrees = 0.0;

            OnError = null;
            OnConnectionChanged = null;
            OnResponseReceived = null;
            OnError = null;
            OnMessageSent = null;
            OnMissingResponse = null;
            OnTB3VersionReceived = null;
            OnTB3StatusChanged = null;
            OnTB3MasterStart = null;
            OnTB3MasterStop = null;
            OnTB3Capture = null;
            OnQueryAllCompleted = null;

            tB3MasterSettings = new ValreNix.TB3MasterSettings();

            debugging = true;
            openDirectedPerception = false;
            openEMotimoTB3 = true;
            testDegrees = 10.0;
            testDistance = 1.0;
        }
        #endregion

        #region PanTiltOptions destructor
        /// <summary>
        /// Option settings destructor
        /// </summary>
        ~PanTiltOptions()
        {
            // Runs on the finalizer thread and closes the port if the object is collected while it
            // is still open.
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
        }
        #endregion

        #region Properties
        [XmlIgnore()]
        public bool HandlersAdded
        {
            get { return handlersAdded; }
            set { handlersAdded = value; }
        }
        public double TestDistance
        {
            get
            {
                return this.testDistance;
            }
            set
            {
                this.testDistance = value;
            }
        }
        public double TestDegrees
        {
            get
            {
                return this.testDegrees;
            }
            set
            {
                this.testDegrees = value;
            }
        }
        public bool WaitingForPanTiltResponse
        {
            get { return this.waitingForPanTiltResponse; }
            set { this.waitingForPanTiltResponse = value; }
        }
        /// <summary>
        /// Both accessors go through Clone() instead of handing out or storing the field's
        /// instance. HandleResponse updates the field, so callers see new replies only by reading
        /// the property again.
        /// </summary>
        [XmlIgnore()]
        public ValreNix.TB3MasterSettings TB3MasterSettings
        {
            get { return (ValreNix.TB3MasterSettings)this.tB3MasterSettings.Clone(); }
            set { this.tB3MasterSettings = (ValreNix.TB3MasterSettings)value.Clone(); }
        }
        [XmlIgnore()]
        public bool TB3_Running
        {
            get { return tB3_Running; }
            set { tB3_Running = value; }
        }
        public bool OpenEMotimoTB3
        {
            get { return this.openEMotimoTB3; }
            set { this.openEMotimoTB3 = value; }
        }
        public bool OpenDirectedPerception
        {
            get { return this.openDirectedPerception; }
            set { this.openDirectedPerception = value; }
        }
        /// <summary>
        /// Records the mode to request on the next connection. If a port is open and the device's
        /// reported state differs, it also requests the change through TB3_IsMaster.
        /// </summary>
        [XmlIgnore()]
        public bool OpenTB3AsMaster
        {
            get
            {
                return this.openTB3AsMaster;
            }
            set
            {
                this.openTB3AsMaster = value;
                if (openTB3AsMaster && IsConnected() && !this.tB3_IsMaster)
                    TB3_IsMaster = true;
                else if (!openTB3AsMaster && IsConnected() && this.tB3_IsMaster)
                    TB3_IsMaster = false;
            }
        }
        /// <summary>
        /// The setter only sends "m1 m " or "m0 m ", a value followed by its query. The field
        /// changes when the device's "m " reply reaches the MASTER case, so reading right after
        /// setting still returns the old state.
        /// </summary>
        [XmlIgnore()]
        public bool TB3_IsMaster
        {
            get
            {
                return this.tB3_IsMaster;
            }
            set
            {
                if (value)
                    SendRawCommand("m1 m ");
                else
                    SendRawCommand("m0 m ");
            }
        }
        [XmlIgnore()]
        public bool TB3_CanBeMaster
        {
            get
            {
                return this.tB3_CanBeMaster;
            }
        }
        [XmlIgnore()]
        public bool TB3_IsWaiting
        {
            get
            {
                return tB3_IsWaiting;
            }
        }
        [XmlIgnore()]
        public bool VersionIsRecognized
        {
            get
            {
                return versionIsRecognized;
            }
            set
            {
                versionIsRecognized = value;
            }
        }
        /// <summary>
        /// The getter recomputes from the current lens and iris stepper gear teeth through
        /// GetMaxDegrees.
        /// </summary>
        public double MaxDegrees
        {
            get
            {
                return GetMaxDegrees();
            }
            set
            {
                maxDegrees = value;
            }
        }
        /// <summary>
        /// Reads false while the device is master, whatever the stored flag. The move builders read
        /// the doAvControl field, not this property. OnAvRampingChanged fires only when the stored
        /// flag actually changes.
        /// </summary>
        public bool DoAvControl
        {
            get { return doAvControl && !TB3_IsMaster; }
            set
            {
                bool was = doAvControl;
                doAvControl = value;
                if (was != doAvControl && this.OnAvRampingChanged != null)
                    OnAvRampingChanged();
            }
        }
        public bool EnableAvControl
        {
            get { return this.enableAvControl; }
            set { this.enableAvControl = value; }
        }
        [XmlIgnore()]
        public bool AvIsAdjusted
        {
            get { return avIsAdjusted; }
            set { avIsAdjusted = value; }
        }
        /// <summary>
        /// Microsteps for one full turn of the lens gear: MotorSteps × MicroStepping × GearRatio ×
        /// lens teeth / stepper teeth, truncated by the int cast. With 200, 16 and 10 and a
        /// 29-tooth lens gear on a 58-tooth stepper gear this gives 16000. ApplySetup sends it as
        /// the Z extent.
        /// </summary>
        [XmlIgnore()]
        public int MaxSteps
        {
            get
            {
                IrisStepper s = this.currentSetup.IrisStepper;
                CineLens l = this.currentSetup.CineLens;
                return (int)(s.MotorSteps * s.MicroStepping * s.GearRatio * l.GearTeeth / s.GearTeeth);
            }
        }
        [XmlIgnore()]
        public bool Debugging
        {
            get { return debugging; }
            set { debugging = value; }
        }
        public string DirectedPerceptionID
        {
            get { return directedPerceptionID; }
            set { directedPerceptionID = value; }
        }
        public string DirectedPerceptionID2
        {
            get { return directedPerceptionID2; }
            set { directedPerceptionID2 = value; }
        }
        public string DirectedPerceptionID3
        {
            get { return directedPerceptionID3; }
            set { directedPerceptionID3 = value; }
        }
        public string EmotimoID
        {
            get { return emotimoID; }
            set { emotimoID = value; }
        }
        public bool EnableTB3BulbControl
        {
            get { return this.enableTB3BulbControl; }
            set { this.enableTB3BulbControl = value; }
        }
        public int SecondsDelayAfterInitialize
        {
            get { return secondsDelayAfterInitialize; }
            set { secondsDelayAfterInitialize = value; }
        }
        public PanTiltSetup InitialSetup
        {
            get { return initialSetup; }
            set { initialSetup = value; }
        }
        public PanTiltSetup DefaultSetup
        {
            get { return defaultSetup; }
            set { defaultSetup = value; }
        }
        [XmlIgnore()]
        public bool IsSupported
        {
            get { return isSupported; }
            set { isSupported = value; }
        }
        [XmlIgnore()]
        public bool IsMasterSlaveCompatible
        {
            get { return isMasterSlaveCompatible; }
            set { isMasterSlaveCompatible = value; }
        }
        [XmlIgnore()]
        public bool QueryAllCompleted
        {
            get { return queryAllCompleted; }
            set { queryAllCompleted = value; }
        }
        /// <summary>
        /// Setting it also moves tb3BulbOffset, so the offset subtracted in SendBulbCommand equals
        /// the minimum set here.
        /// </summary>
        public int TB3MinBulbDuration
        {
            get { return tb3MinBulbDuration; }
            set
            {
                tb3BulbOffset = value;
                tb3MinBulbDuration = value;
            }
        }
        public int TB3TestBulbDuration
        {
            get { return tb3TestBulbDuration; }
            set { tb3TestBulbDuration = value; }
        }
        [XmlIgnore()]
        public bool IsDirectedPerception
        {
            get { return isDirectedPerception; }
            set { isDirectedPerception = value; }
        }
        [XmlIgnore()]
        public bool IsEmotimo
        {
            get { return isEmotimo; }
            set { isEmotimo = value; }
        }
        [XmlIgnore()]
        public PanTiltSetup CurrentSetup
        {
            get { return currentSetup; }
            set { currentSetup = value; }
        }
        [XmlIgnore()]
        public string Version
        {
            get { return version; }
            set { version = value; }
        }
        /// <summary>
        /// Returns a Clone() of the reply-driven position. Resolution, below, returns its live
        /// object, so writing to that object changes every later conversion.
        /// </summary>
        [XmlIgnore()]
        public Position PositionCurrentActual
        {
            get { return (Position)positionCurrentActual.Clone(); }
        }
        [XmlIgnore()]
        public Position PositionCurrentCommanded
        {
            get { return positionCurrentCommanded; }
            set { positionCurrentCommanded = value; }
        }
        [XmlIgnore()]
        public Position Resolution
        {
            get { return resolution; }
        }
        [XmlIgnore()]
        public Position Maximum
        {
            get { return (Position)maximum.Clone(); }
        }
        [XmlIgnore()]
        public Position Minimum
        {
            get { return (Position)minimum.Clone(); }
        }
        [XmlIgnore()]
        public Position SpeedMaximum
        {
            get { return speedMaximum; }
            set { speedMaximum = value; }
        }
        [XmlIgnore()]
        public Position SpeedMinimum
        {
            get { return speedMinimum; }
            set { speedMinimum = value; }
        }
        public bool EnablePanTiltControl
        {
            get { return enablePanTiltControl; }
            set { enablePanTiltControl = value; }
        }

        /// <summary>
        /// Pushes the rate into the current serialPort immediately; ComPort also uses baudRate when
        /// it builds the next port.
        /// </summary>
        public int BaudRate
        {
            get { return baudRate; }
            set
            {
                baudRate = value;
                serialPort.BaudRate = baudRate;
            }
        }

        /// <summary>
        /// Keeps only letters and digits after upper-casing, so " com3: " becomes "COM3". Any open
        /// port is closed first, then a new SerialPort is built with 8 data bits, no parity, one
        /// stop bit, no handshake, ASCII encoding and DataEventHandler attached. An empty result,
        /// or a failure in that setup, leaves a default SerialPort with no DataReceived handler.
        /// </summary>
        public string ComPort
        {
            get { return comPort; }
            set
            {
                string s = value.ToUpper();
                string t = "";
                for (int i = 0; i < s.Length; i++)
                {
                    char c = s[i];
                    if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z'))
                        t += c;
                }
                comPort = t;
                try
                {
                    if (serialPort != null && serialPort.IsOpen)
                        serialPort.Close();
                }
                catch { }
                if (t != null && t.Length > 0)
                {
                    try
                    {
                        serialPort = new SerialPort(t, baudRate, Parity.None, 8, StopBits.One);
                        serialPort.Handshake = Handshake.None;
                        serialPort.Encoding = System.Text.Encoding.ASCII;
                        serialPort.ReadBufferSize = 4096;
                        serialPort.WriteBufferSize = 4096;
                        serialPort.WriteTimeout = 2000; // milliseconds to complete write commands
                        serialPort.DataReceived += new SerialDataReceivedEventHandler(DataEventHandler);
                    }
                    catch
                    {
                        serialPort = new SerialPort();
                    }
                }
                else
                    serialPort = new SerialPort();
            }
        }
        #endregion

        #region TB3 event callers
        /// <summary>
        /// Null-checked wrappers that let HandleResponse raise TB3 events without testing each
        /// delegate.
        /// </summary>
        void CallOnTB3VersionReceived(string message)
        {
            if (OnTB3VersionReceived != null)
                OnTB3VersionReceived(message);
        }

        void CallOnTB3StatusChanged()
        {
            if (OnTB3StatusChanged != null)
                OnTB3StatusChanged("");
        }

        /// <summary>
        /// Raises start or stop according to tB3_Running when called; the RUNNING case calls it
        /// only after that flag has changed.
        /// </summary>
        void CallOnTB3MasterStart()
        {
            if (this.tB3_Running && OnTB3MasterStart != null)
                OnTB3MasterStart("");
            else if (!this.tB3_Running && OnTB3MasterStop != null)
                OnTB3MasterStop("");
        }

        void CallOnTB3Capture()
        {
            if (OnTB3Capture != null)
                OnTB3Capture("");
        }
        #endregion

        #region BuildInitializationStrings
        /// <summary>
        /// Builds five query batches. Each starts with "ft " and ends with "ed ee", and
        /// HandleResponse treats the echo-disable reply as the end of a batch. Resolutions are
        /// queried before extents, positions, speeds and points so those replies convert with fresh
        /// values. The two slave strings differ only by the "m0 " mode command.
        /// </summary>
        public void BuildInitializationStrings()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("ft "); // flush the out and in stream buffers
            sb.Append("m0 "); // set the SLAVE mode to prevent accidental intra-board communications with MASTER
            sb.Append("v "); // then get the version
            sb.Append("pr "); // pan axis resolution
            sb.Append("tr "); // tilt axis resolution
            sb.Append("px "); // maximum pan axis extent
            sb.Append("tx "); // maximum tilt axis extent
            sb.Append("pn "); // minimum pan axis extent
            sb.Append("tn "); // minimum tilt axis extent
            sb.Append("pp "); // actual position pan axis
            sb.Append("tp "); // actual position tilt axis
            sb.Append("ps "); // actual pan axis speed
            sb.Append("ts "); // actual tilt axis speed
            sb.Append("pu "); // maximum pan axis speed
            sb.Append("tu "); // maximum tilt axis speed
            sb.Append("pl "); // minimum pan axis speed
            sb.Append("tl "); // minimum tilt axis speed
            sb.Append("ph "); // pan hold mode flags
            sb.Append("th ");// tilt hold mode flags
            sb.Append("pm ");//pan move mode flags
            sb.Append("tm ");// tilt move mode flags
            sb.Append("ed ");// disable echo, so messages do not run to the host
            // No trailing space here; SendCommand and SendCommandIfEnabled add one, and also '*'
            // when IsEmotimo.
            sb.Append("ee");

            initializationStringSlave = sb.ToString();

            sb = new StringBuilder();
            sb.Append("ft "); // flush the out and in stream buffers
            sb.Append("v "); // then get the version
            sb.Append("pr "); // pan axis resolution
            sb.Append("tr "); // tilt axis resolution
            sb.Append("px "); // maximum pan axis extent
            sb.Append("tx "); // maximum tilt axis extent
            sb.Append("pn "); // minimum pan axis extent
            sb.Append("tn "); // minimum tilt axis extent
            sb.Append("pp "); // actual position pan axis
            sb.Append("tp "); // actual position tilt axis
            sb.Append("ps "); // actual pan axis speed
            sb.Append("ts "); // actual tilt axis speed
            sb.Append("pu "); // maximum pan axis speed
            sb.Append("tu "); // maximum tilt axis speed
            sb.Append("pl "); // minimum pan axis speed
            sb.Append("tl "); // minimum tilt axis speed
            sb.Append("ph "); // pan hold mode flags
            sb.Append("th ");// tilt hold mode flags
            sb.Append("pm ");//pan move mode flags
            sb.Append("tm ");// tilt move mode flags
            sb.Append("ed ");// disable echo, so messages do not run to the host
            sb.Append("ee");

            initializationStringSlaveDirectedPerception = sb.ToString();

            sb = new StringBuilder();
            sb.Append("ft "); // flush the out and in stream buffers
            sb.Append("zr ");// the resolution of the Z axis
            sb.Append("zx ");// maximum Z extent
            sb.Append("zn ");// minimum Z extent
            sb.Append("zp ");// current Z position
            sb.Append("ed ");// disable echo, so messages do not run to the host
            sb.Append("ee");

            zQueryStringSlave = sb.ToString();

            sb = new StringBuilder();
            sb.Append("ft "); // flush the out and in stream buffers
            // The mode is set and then queried, so the MASTER reply, and with it TB3_IsMaster, is
            // updated before the Z resolution and position replies that branch on it.
            sb.Append("m1 m "); // set the MASTER mode to ensure intra-board communications
            sb.Append("v "); // then get the version
            sb.Append("w "); // get the wait flag
            sb.Append("i "); // get time between shots
            sb.Append("cx "); // get the maximum number of movement shots
            sb.Append("cf "); // get the number of shots so far
            sb.Append("lr "); // get ramp
            sb.Append("li "); // get lead in
            sb.Append("lo "); // get lead out
            sb.Append("s "); // get static time
            sb.Append("pr "); // pan axis resolution
            sb.Append("tr ");// tilt axis resolution
            sb.Append("zr ");// Z axis resolution
            sb.Append("pp "); // actual position pan axis
            sb.Append("tp "); // actual position tilt axis
            sb.Append("zp "); // actual position Z axis
            sb.Append("p0 p1 p2 t0 t1 t2 z0 z1 z2 "); // get the pan, tilt, and Z setting for three point motion
            sb.Append("ze "); // Z engaged flag
            sb.Append("n "); // get 3 point move flags
            sb.Append("ed "); // disable echo, so messages do not run to the host
            sb.Append("ee");

            initializationStringMaster = sb.ToString();

            sb = new StringBuilder();
            sb.Append("ft "); // flush the out and in stream buffers
            sb.Append("v "); // then get the version
            // Queries the master bit instead of setting it, so this batch leaves the device's mode
            // unchanged.
            sb.Append("m "); // get the master bit
            sb.Append("w "); // get the wait flag
            sb.Append("i "); // get time between shots
            sb.Append("cx "); // get the maximum number of movement shots
            sb.Append("cf "); // get the number of shots so far
            sb.Append("lr "); // get ramp
            sb.Append("li "); // get lead in
            sb.Append("lo "); // get lead out
            sb.Append("s "); // get static time
            sb.Append("pr "); // pan axis resolution
            sb.Append("tr ");// tilt axis resolution
            sb.Append("zr ");// Z axis resolution
            sb.Append("pp "); // actual position pan axis
            sb.Append("tp "); // actual position tilt axis
            sb.Append("zp "); // actual position Z axis
            sb.Append("p0 p1 p2 t0 t1 t2 z0 z1 z2 "); // get the pan, tilt, and Z setting for three point motion
            sb.Append("ze "); // Z engaged flag
            sb.Append("n "); // get 3 point move flags
            sb.Append("ed "); // disable echo, so messages do not run to the host
            sb.Append("ee");

            zQueryStringMaster = sb.ToString();
        }
        #endregion

        #region Known lenses and steppers
        /// <summary>
        /// Compares names with every stored lens, ignoring case, and stops at the first match,
        /// which drops the new entry. The first lens with a given name wins, and repeated calls add
        /// nothing. Trailing spaces count, so "A " and "A" are different names.
        /// </summary>
        private void AddUniqueLens(CineLens cl)
        {
            IEnumerator e = this.knownLenses.GetEnumerator();
            bool unique = true;
            while (e.MoveNext() && unique)
            {
                CineLens cl2 = (CineLens)(e.Current);
                if ((string.Compare(cl.Name, cl2.Name, true) == 0))
                {
                    unique = false;
                }
            }
            if (unique)
            {
                knownLenses.Add(cl);
            }
        }

        /// <summary>
        /// Adds the built-in entries only where no entry with the same name exists, so entries
        /// loaded from saved options keep their stored values.
        /// </summary>
        public void AddDefaultLenses()
        {
            AddUniqueLens(new CineLens("Zeiss 15mm Duclos", 13.0, 2.8, 22));
            AddUniqueLens(new CineLens("Samyang Cine 24mm", 14.5, 1.5, 22));
            AddUniqueLens(new CineLens("Rokinon Cine 24mm", 14.5, 1.5, 22));
        }

        private void AddUniqueStepper(IrisStepper s)
        {
            IEnumerator e = this.knownSteppers.GetEnumerator();
            bool unique = true;
            while (e.MoveNext() && unique)
            {
                IrisStepper s2 = (IrisStepper)(e.Current);
                if ((string.Compare(s.Name, s2.Name, true) == 0))
                {
                    unique = false;
                }
            }
            if (unique)
            {
                knownSteppers.Add(s);
            }
        }

        public void AddDefaultIrisSteppers()
        {
            // Only added if no saved stepper already uses this name.
            AddUniqueStepper(new IrisStepper("Berkey", 200, 16, 10.0, 58));
        }

        private void AddUniqueAuxStepper(AuxStepper s)
        {
            IEnumerator e = this.knownAuxSteppers.GetEnumerator();
            bool unique = true;
            while (e.MoveNext() && unique)
            {
                AuxStepper s2 = (AuxStepper)(e.Current);
                if ((string.Compare(s.Name, s2.Name, true) == 0))
                {
                    unique = false;
                }
            }
            if (unique)
            {
                knownAuxSteppers.Add(s);
            }
        }

        public void AddDefaultAuxSteppers()
        {
            // The entries form pairs that differ only in the fifth argument and the description
            // text, one entry per length unit. Names ending in a space do not match the same name
            // without one.
            AddUniqueAuxStepper(new AuxStepper("eMotimo/Rhino in inches", 200.0, 16.0, 26.85, 1.655212806254158, "eMotimo 17HS15-1684S-PG27 for Rhino, 26 tooth pulley, 0.2 inches per tooth"));
            AddUniqueAuxStepper(new AuxStepper("eMotimo/Rhino in centimeters ", 200.0, 16.0, 26.85, 4.042538969120732, "eMotimo 17HS15-1684S-PG27 for Rhino, 26 tooth pulley, 0.508 cm per tooth"));
            AddUniqueAuxStepper(new AuxStepper("eMotimo/Stage0 in inches ", 200.0, 16.0, 26.85, 1.08225452716618, "eMotimo 17HS15-1684S-PG27 for Dynamic Perception Stage0 dolly, 17 tooth pulley, 0.2 inches per tooth "));
            AddUniqueAuxStepper(new AuxStepper("eMotimo/Stage0 in centimeters ", 200.0, 16.0, 26.85, 2.7489264990020974, "eMotimo 17HS15-1684S-PG27 for Dynamic PerceptionStage 0 dolly, 17 tooth pulley, 0.508 inches per tooth "));
        }
        #endregion

        #region ToString()
        /// <summary>
        /// Overloaded operator that produces a string respresentation of the serial port settings.
        /// </summary>
        /// <returns>String respresentation of the serial port settings.</returns>
        public override string ToString()
        {
            // Reads every setting from serialPort. An exception stops the listing and the text
            // appended so far is returned. Byte counts appear only while the port is open.
            StringBuilder s = new StringBuilder();
            try
            {
                s.AppendLine(String.Format("Port:{0} Open:{1}", serialPort.PortName, serialPort.IsOpen));
                s.AppendLine(String.Format("Baud rate:{0}, DataBits:{1}, Parity:{2}, StopBits:{3}",
                    serialPort.BaudRate, serialPort.DataBits, serialPort.Parity, serialPort.StopBits));
                s.AppendLine(String.Format("Encoding:{0}, Handshake:{1}",
                    serialPort.Encoding.ToString(), serialPort.Handshake.ToString()));
                s.AppendLine(String.Format("DtrEnable: {0}, NewLine: {1}",
                    serialPort.DtrEnable.ToString(), serialPort.NewLine.ToString()));
                s.AppendLine(String.Format("ReadBufferSize: {0}, WriteBufferSize: {1}, WriteTimeout: {2}",
                    serialPort.ReadBufferSize, serialPort.WriteBufferSize, serialPort.WriteTimeout));
                if (serialPort.IsOpen)
                    s.AppendLine(String.Format("BytesToRead: {0}, BytesToWrite: {1}",
                        serialPort.BytesToRead, serialPort.BytesToWrite));
            }
            catch { }
            finally { }

            return s.ToString();
        }
        #endregion

        public bool IsPortOpen()
        {
            return this.serialPort.IsOpen;
        }

        #region ResetConnectionState
        public void ResetConnectionState()
        {
            // Starts the handshake: clears both positions, restores currentSetup from
            // initialSetup, marks the device unsupported and arms the one-shot flags, then sends
            // only a version query.
            positionCurrentActual = new Position();
            positionCurrentCommanded = new Position();
            version = "Unknown device";
            currentSetup = (PanTiltSetup)initialSetup.Clone();
            IsSupported = false;
            sendInitialMode = true;
            sendInitialize = true;
            sendInitialSetup = true;
            string command;
            // "v" alone for openDirectedPerception, "m1 v" for master, otherwise "m0 v".
            // SendCommand is used because SendCommandIfEnabled refuses while IsSupported is false,
            // and IsSupported becomes true only after the VERSION reply.
            if (openDirectedPerception)
                command = "v";
            else if (openTB3AsMaster)
                command = "m1 v";
            else
                command = "m0 v";
            SendCommand(command);
        }
        #endregion

        #region Connect
        /// <summary>
        /// Returns null when the port ends up open, otherwise the latest exception message. If the
        /// first Open fails, reassigning ComPort rebuilds the SerialPort before a second attempt,
        /// and success then clears the first error. If the port is already open, nothing is
        /// reopened, but DtrEnable is set and OnConnectionChanged is raised again.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public string Connect()
        {
            string message = null;
            if (!serialPort.IsOpen)
            {
                versionIsRecognized = false;
                // First try with the ComPort entered in the configure dialog.
                try
                {
                    serialPort.Open();
                    // The version query is written right after Open, before DtrEnable is set
                    // below.
                    ResetConnectionState();
                }
                catch (Exception ex)
                {
                    message = string.Copy(ex.Message);
                    // If the opening of the port fails first time, then 
                    // try re-setting the ComPort property
                    try
                    {
                        ComPort = comPort;
                        serialPort.Open();
                        ResetConnectionState();
                        message = null;
                    }
                    catch (Exception ex2)
                    {
                        message = string.Copy(ex2.Message);
                    }
                }
                finally { }
                // Mono raises no DataReceived on Unix: a thread reads the responses while the port is open
                if (serialPort.IsOpen && Environment.OSVersion.Platform == PlatformID.Unix)
                    new System.Threading.Thread(ReadResponses) { IsBackground = true }.Start();
            }
            if (serialPort.IsOpen)
            {
                serialPort.DtrEnable = true;
                if (serialPort.IsOpen)
                {
                    if (OnConnectionChanged != null)
                        OnConnectionChanged(String.Format("{0} Connected", this.ComPort));
                }
            }
            return message;
        }
        #endregion

        #region Disconnect
        /// <summary>
        /// In master mode on a device matching emotimoID, ClearCommand is sent and the calling
        /// thread waits one second before closing. Close errors are swallowed, and OnPortClosed and
        /// OnConnectionChanged are raised whether or not closing worked.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public void Disconnect()
        {
            try
            {
                if (serialPort.IsOpen && IsEmotimo && tB3_IsMaster)
                {
                    ClearCommand();
                    System.Threading.Thread.Sleep(1000);
                }
                serialPort.Close();
                versionIsRecognized = false;
            }
            catch { }
            if (OnPortClosed != null)
                OnPortClosed();
            if (OnConnectionChanged != null)
                OnConnectionChanged(String.Format("{0} Not Connected", this.ComPort));
        }
        #endregion

        #region SendCommand
        /// <summary>
        /// Sends a string down the com port if the port is open.
        /// </summary>
        /// <param name="s">string to send.</param>
        /// <returns>Null if correctly sent, otherwise the error message</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public string SendCommand(string s)
        {
            // Returns null on success and also when the port is closed, so null does not prove
            // anything was written. "m0 v" goes out as "m0 v " or, when IsEmotimo, "m0 v *". The
            // Write count is s.Length after these additions, which matches the byte array because
            // GetBytesFromString gives one byte per char.
            string result = null;
            try
            {
                if (IsPortOpen())
                {
                    if (!s.EndsWith(" "))
                        s += " ";
                    if (IsEmotimo)
                        s += "*"; // send intra-board communications
                    serialPort.Write(GetBytesFromString(s), 0, s.Length);
                    timeLastCommandSent = DateTime.Now;
                    if (OnMessageSent != null)
                        OnMessageSent(s);
                }
            }
            catch (Exception ex)
            {
                result = string.Copy(ex.Message);
            }
            finally { }
            return result;
        }
        #endregion

        #region SendCommandIfEnabled
        /// <summary>
        /// Sends a string if control is enabled and the device is supported,
        /// opening the port first when needed.
        /// </summary>
        /// <param name="s">string to send.</param>
        /// <returns>Null if correctly sent, otherwise the error message</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public string SendCommandIfEnabled(string s)
        {
            // Uses the same framing as SendCommand, but is gated on enablePanTiltControl and
            // IsSupported and calls Connect when the port is closed. If Connect fails, its message
            // is returned and nothing is written.
            string result = null;
            if (enablePanTiltControl && IsSupported)
            {
                try
                {
                    if (!IsPortOpen())
                        result = Connect();
                    if (IsPortOpen())
                    {
                        if (!s.EndsWith(" "))
                            s += " ";
                        if (IsEmotimo)
                            s += "*"; // send intra-board communications
                        serialPort.Write(GetBytesFromString(s), 0, s.Length);
                        timeLastCommandSent = DateTime.Now;
                        if (OnMessageSent != null)
                            OnMessageSent(s);
                    }
                }
                catch (Exception ex)
                {
                    result = string.Copy(ex.Message);
                }
                finally { }
            }
            // These checks sit outside the gate so every refused or failed call logs through
            // OnError. With control disabled the method still returns null; an unsupported device
            // yields its own message; any other error is logged and returned.
            if (!enablePanTiltControl)
                Log("Pan-Tilt control is not enabled in options");
            else if (!IsSupported && result == null)
            {
                result = "Not a supported Pan-Tilt Unit";
                Log(String.Format("'{0}' is not a supported Pan-Tilt Unit", this.version));
            }
            else if (result != null)
                Log(result);
            return result;
        }
        #endregion

        #region SendRawCommand
        /// <summary>
        /// Sends a string to the com port as it is, without appending
        /// separators or checking whether control is enabled.
        /// </summary>
        /// <param name="s">string to send.</param>
        /// <returns>Null if correctly sent, otherwise the error message</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public string SendRawCommand(string s)
        {
            // Writes the text exactly as given, with no trailing space, no '*' and no enable or
            // support check. The TB3 helpers and the TB3_IsMaster setter use it. It also returns
            // null when the port is closed.
            string result = null;
            try
            {
                if (IsPortOpen())
                {
                    serialPort.Write(GetBytesFromString(s), 0, s.Length);
                    timeLastCommandSent = DateTime.Now;
                    if (OnMessageSent != null)
                        OnMessageSent(s);
                }
            }
            catch (Exception ex)
            {
                result = string.Copy(ex.Message);
            }
            finally { }
            return result;
        }
        #endregion

        #region IsReadyForCommand
        public bool IsReadyForCommand()
        {
            bool result = false;
            // Spacing is 1000/MaxPreviewFPS milliseconds, truncated to whole milliseconds by the
            // long cast: 33 ms at 30 fps and 200 ms at 5 fps. Only writes that stamp
            // timeLastCommandSent count.
            TimeSpan maxPanTiltElapsedTime = new TimeSpan((long)(1000.0 / MaxPreviewFPS) * TimeSpan.TicksPerMillisecond);
            double elapsedTime = (DateTime.Now - timeLastCommandSent).TotalMilliseconds;
            result = elapsedTime > maxPanTiltElapsedTime.TotalMilliseconds;
            if (!result)
            {
                // A not-ready result is reported through OnMessageSent, with a leading '!', not
                // through OnError.
                string message = string.Format(
                    "! Pan/Tilt not ready, only {0} milliseconds since last command sent",
                    elapsedTime);
                if (OnMessageSent != null)
                    OnMessageSent(message);
            }
            return result;
        }
        #endregion

        #region GetBytesFromString
        /// <summary>
        /// Casts each char to one byte, so the array length equals s.Length, which every caller
        /// passes as the Write count.
        /// </summary>
        static private byte[] GetBytesFromString(string s)
        {
            byte[] bytes = new byte[s.Length];
            for (int i = 0; i < s.Length; i++)
                bytes[i] = (byte)s[i];
            return bytes;
        }
        #endregion

        #region HandleResponse
        /// <summary>
        /// Dispatches one reply line, such as "pp *1200": the part before '*', including its space,
        /// selects the ResponseCode, and message[1] holds the value. Most cases wrap parsing in
        /// their own try, which also absorbs a missing value. The point, Z-engaged and three-point
        /// cases have no try, so their exceptions reach DataEventHandler's catch. Unknown lines
        /// containing '!' are logged.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void HandleResponse(string response)
        {
            string[] message = response.Split(new char[] { '*' });
            if (0 == message.Length) return;
            uint t;

            if (responses.TryGetValue(message[0], out t))
            {
                switch ((ResponseCode)t)
                {
                    // Matching is by upper-cased substring: emotimoID first, and the three
                    // directedPerceptionID strings only if that fails. IsSupported is true when
                    // either matches. The matched type sets direction sense and preview rate, and
                    // then the initialization batch for the open mode is sent once per connection.
                    // Any exception abandons the rest without a message.
                    case ResponseCode.VERSION:
                        try
                        {
                            this.version = string.Copy(message[1]);
                            this.isEmotimo = version.ToUpper().Contains(emotimoID.ToUpper());

                            if (!isEmotimo)
                            {
                                this.isDirectedPerception = version.ToUpper().Contains(directedPerceptionID.ToUpper());
                                this.isDirectedPerception |= version.ToUpper().Contains(directedPerceptionID2.ToUpper());
                                this.isDirectedPerception |= version.ToUpper().Contains(directedPerceptionID3.ToUpper());
                            }
                            this.IsSupported = this.isDirectedPerception | isEmotimo;
                            this.IsMasterSlaveCompatible = true;

                            if (this.isDirectedPerception)
                            {
                                this.DefaultSetup.CCW = false;
                                this.InitialSetup.Sense = this.DefaultSetup.Sense;
                                this.CurrentSetup.Sense = this.DefaultSetup.Sense;
                                MaxPreviewFPS = 30.0;
                                this.versionIsRecognized = true;
                            }
                            else if (this.isEmotimo)
                            {
                                tB3_CanBeMaster = false;
                                // Master capability is read from the version text itself; only the
                                // word MASTER matters.
                                if (version.ToUpper().Contains("MASTER"))
                                {
                                    tB3_CanBeMaster = true;
                                }
                                CallOnTB3VersionReceived(version);

                                this.versionIsRecognized = true;
                                // In master mode the current sense and the preview rate keep their
                                // previous values.
                                if (!this.openTB3AsMaster)
                                {
                                    this.DefaultSetup.CCW = true;
                                    this.InitialSetup.Sense = this.DefaultSetup.Sense;
                                    this.CurrentSetup.Sense = this.DefaultSetup.Sense;
                                    MaxPreviewFPS = 5.0;
                                }
                            }

                            Ftp.DeviceLink.IsEmotimo = this.isEmotimo;

                            if (this.IsMasterSlaveCompatible)
                            {
                                if (sendInitialize)
                                {
                                    if (this.openTB3AsMaster)
                                    {
                                        // Cleared before sending, so a second version reply cannot
                                        // trigger the batch again.
                                        this.sendInitialize = false;
                                        SendCommand(this.initializationStringMaster);
                                    }
                                    else // must be slave
                                    {
                                        // Blocks the thread handling this reply. The delay is
                                        // secondsDelayAfterInitialize × 1000 clamped to 1000–10000
                                        // ms: 0 gives 1000, 3 gives 3000 and 30 gives 10000. The
                                        // second sleep delays this handler by the same amount
                                        // after the batch is sent.
                                        System.Threading.Thread.Sleep(Math.Min(Math.Max(this.secondsDelayAfterInitialize * 1000, 1000), 10000));
                                        this.sendInitialize = false;
                                        if (this.isDirectedPerception)
                                            SendCommand(this.initializationStringSlaveDirectedPerception);
                                        else
                                            SendCommand(this.initializationStringSlave);

                                        System.Threading.Thread.Sleep(Math.Min(Math.Max(this.secondsDelayAfterInitialize * 1000, 1000), 10000));
                                    }
                                }
                            }
                            else
                            {
                                this.Disconnect();
                                if (this.OnConnectionChanged != null)
                                    this.OnConnectionChanged("closed");
                            }
                        }
                        catch { }
                        break;
                    case ResponseCode.PAN_POSITION:
                        {
                            try
                            {
                                // Steps to degrees are steps × resolution × Sense ×
                                // ReverseDirection. At 0.05 with both factors 1, 200 steps give
                                // 10°, and -1 in either factor flips the sign. PanToCommand
                                // applies the inverse.
                                int steps = int.Parse(message[1]);
                                positionCurrentActual.Pan = (steps * resolution.Pan * currentSetup.Sense.Pan * currentSetup.ReverseDirection.Pan);
                                if (OnPositionChanged != null)
                                    OnPositionChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.TILT_POSITION:
                        {
                            try
                            {
                                int steps = int.Parse(message[1]);
                                positionCurrentActual.Tilt = (steps * Resolution.Tilt * currentSetup.Sense.Tilt * currentSetup.ReverseDirection.Tilt);
                                // Clears the pending-move flag because moves query pan before
                                // tilt, so this reply is the last one of a move.
                                WaitingForPanTiltResponse = false;
                                if (OnPositionChanged != null)
                                    OnPositionChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.PAN_RESOLUTION:
                        {
                            try
                            {
                                // Resolution replies are arc seconds per step, and dividing by
                                // 3600 gives degrees per step, so 180 becomes 0.05.
                                // Culture-invariant parsing keeps '.' as the decimal point on any
                                // locale.
                                resolution.Pan = double.Parse(message[1], System.Globalization.CultureInfo.InvariantCulture) / 3600.0;
                                if (OnResolutionChanged != null)
                                    OnResolutionChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.TILT_RESOLUTION:
                        {
                            try
                            {
                                resolution.Tilt = (double.Parse(message[1], System.Globalization.CultureInfo.InvariantCulture) / 3600.0);
                                if (OnResolutionChanged != null)
                                    OnResolutionChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.PAN_MAXIMUM:
                        {
                            try
                            {
                                // With currentSetup.CCW the device's positive extent becomes the
                                // negative minimum: "px *1000" at 0.05 gives minimum.Pan = -50.
                                // OnLimitsChanged waits for the minimum reply, which the batches
                                // request after the maximum.
                                int steps = int.Parse(message[1]);
                                if (currentSetup.CCW)
                                    this.minimum.Pan = -steps * resolution.Pan;
                                else
                                    this.maximum.Pan = steps * resolution.Pan;
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.PAN_MINIMUM:
                        {
                            try
                            {
                                // Mirror of the maximum case: with CCW, "pn *-1000" at 0.05 gives
                                // maximum.Pan = 50.
                                int steps = int.Parse(message[1]);
                                if (currentSetup.CCW)
                                    this.maximum.Pan = -steps * resolution.Pan;
                                else
                                    this.minimum.Pan = steps * resolution.Pan;
                                if (OnLimitsChanged != null)
                                    OnLimitsChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.TILT_MAXIMUM:
                        {
                            try
                            {
                                int steps = int.Parse(message[1]);
                                // The tilt extents are swapped when currentSetup.Aux is set, in
                                // the same way pan uses CCW.
                                if (currentSetup.Aux)
                                    this.minimum.Tilt = -steps * resolution.Tilt;
                                else
                                    this.maximum.Tilt = steps * resolution.Tilt;
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.TILT_MINIMUM:
                        {
                            try
                            {
                                int steps = int.Parse(message[1]);
                                if (currentSetup.Aux)
                                    this.maximum.Tilt = -steps * resolution.Tilt;
                                else
                                    this.minimum.Tilt = steps * resolution.Tilt;
                                if (OnLimitsChanged != null)
                                    OnLimitsChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.PAN_SPEED:
                        {
                            try
                            {
                                int steps = int.Parse(message[1]);
                                // Speeds arrive in steps per second and are stored in degrees per
                                // second. No sense or direction factor applies, matching the speed
                                // commands.
                                currentSetup.Speed.Pan = steps * resolution.Pan;
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.TILT_SPEED:
                        {
                            try
                            {
                                int steps = int.Parse(message[1]);
                                currentSetup.Speed.Tilt = steps * resolution.Tilt;
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.PAN_SPEED_MAXIMUM:
                        {
                            try
                            {
                                int steps = int.Parse(message[1]);
                                speedMaximum.Pan = (steps * resolution.Pan);
                                if (this.OnLimitsChanged != null)
                                    OnLimitsChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.TILT_SPEED_MAXIMUM:
                        {
                            try
                            {
                                int steps = int.Parse(message[1]);
                                speedMaximum.Tilt = (steps * resolution.Tilt);
                                if (this.OnLimitsChanged != null)
                                    OnLimitsChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.PAN_SPEED_MINIMUM:
                        {
                            try
                            {
                                int steps = int.Parse(message[1]);
                                // Floored at 1.0, the same value the constructor starts from, so a
                                // zero reply cannot give a lower minimum.
                                speedMinimum.Pan = Math.Max(1.0, steps * resolution.Pan);
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.TILT_SPEED_MINIMUM:
                        {
                            try
                            {
                                int steps = int.Parse(message[1]);
                                speedMinimum.Tilt = Math.Max(1.0, steps * resolution.Tilt);
                            }
                            catch { }
                        }
                        break;
                    // Recognized but ignored. Being in the table keeps these replies out of the
                    // '!' logging branch.
                    case ResponseCode.RESET_BOTH_AXES:
                        break;
                    case ResponseCode.ECHO_DISABLE:
                        {
                            try
                            {
                                // Every batch ends with "ed ", so this reply sets
                                // QueryAllCompleted. On the first one after ResetConnectionState
                                // it also applies initialSetup and raises OnPortOpened.
                                // ApplySetup's own batch ends the same way, but sendInitialSetup
                                // is false by then, so that reply only raises OnQueryAllCompleted.
                                queryAllCompleted = true;
                                if (OnQueryAllCompleted != null)
                                    OnQueryAllCompleted();
                                if (sendInitialSetup)
                                {
                                    sendInitialSetup = false;
                                    ApplySetup(this.initialSetup);
                                    if (OnPortOpened != null)
                                        OnPortOpened();
                                }
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.ECHO_ENABLE:
                        break;
                    case ResponseCode.PAN_HOLD:
                        {
                            try
                            {
                                // Substring tests run in order, and text that matches none keeps
                                // the previous setting. Moving power recognizes LOW, REGULAR and
                                // HIGH; holding power recognizes OFF, LOW and REGULAR.
                                if (message[1].Contains("OFF"))
                                    currentSetup.PanHoldingPower = PanTiltSetup.PanTiltHoldingPower.OFF;
                                else if (message[1].Contains("LOW"))
                                    currentSetup.PanHoldingPower = PanTiltSetup.PanTiltHoldingPower.LOW;
                                else if (message[1].Contains("REGULAR"))
                                    currentSetup.PanHoldingPower = PanTiltSetup.PanTiltHoldingPower.REGULAR;
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.PAN_MOVE:
                        {
                            try
                            {
                                if (message[1].Contains("LOW"))
                                    currentSetup.PanMovingPower = PanTiltSetup.PanTiltMovingPower.LOW;
                                else if (message[1].Contains("REGULAR"))
                                    currentSetup.PanMovingPower = PanTiltSetup.PanTiltMovingPower.REGULAR;
                                else if (message[1].Contains("HIGH"))
                                    currentSetup.PanMovingPower = PanTiltSetup.PanTiltMovingPower.HIGH;
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.TILT_HOLD:
                        {
                            try
                            {
                                if (message[1].Contains("OFF"))
                                    currentSetup.TiltHoldingPower = PanTiltSetup.PanTiltHoldingPower.OFF;
                                else if (message[1].Contains("LOW"))
                                    currentSetup.TiltHoldingPower = PanTiltSetup.PanTiltHoldingPower.LOW;
                                else if (message[1].Contains("REGULAR"))
                                    currentSetup.TiltHoldingPower = PanTiltSetup.PanTiltHoldingPower.REGULAR;
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.TILT_MOVE:
                        {
                            try
                            {
                                if (message[1].Contains("LOW"))
                                    currentSetup.TiltMovingPower = PanTiltSetup.PanTiltMovingPower.LOW;
                                else if (message[1].Contains("REGULAR"))
                                    currentSetup.TiltMovingPower = PanTiltSetup.PanTiltMovingPower.REGULAR;
                                else if (message[1].Contains("HIGH"))
                                    currentSetup.TiltMovingPower = PanTiltSetup.PanTiltMovingPower.HIGH;
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.Z_RESOLUTION:
                        {
                            try
                            {
                                // In master mode, Aux resolution is π × GearDiameter (the pulley
                                // circumference) divided by MotorSteps × MicroStepping ×
                                // GearRatio. A 5.2-unit circumference over 200 × 16 × 26.85 =
                                // 85920 steps gives about 0.0000605 per step.
                                if (TB3_IsMaster)
                                {
                                    double inches = double.Parse(message[1], System.Globalization.CultureInfo.InvariantCulture);
                                    AuxStepper s = CurrentSetup.AuxStepper;
                                    double stepsPerRevolution = s.MotorSteps * s.MicroStepping * s.GearRatio;
                                    resolution.Aux = 3.14159 * s.GearDiameter / stepsPerRevolution;
                                }
                                else
                                {
                                    // Otherwise the reply is read as arc seconds per step,
                                    // converted to degrees and rescaled from a 10:1, 200-step,
                                    // 16-microstep drive to the configured iris stepper. Setting
                                    // MicroStepping to 8 instead of 16 doubles the result.
                                    double arcSeconds = (double.Parse(message[1], System.Globalization.CultureInfo.InvariantCulture) / 3600.0);
                                    resolution.Aux = arcSeconds *
                                        (10.0 / currentSetup.IrisStepper.GearRatio) *
                                        (200.0 / currentSetup.IrisStepper.MotorSteps) *
                                        (16.0 / currentSetup.IrisStepper.MicroStepping);
                                }
                                if (OnResolutionChanged != null)
                                    OnResolutionChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.Z_MAXIMUM:
                        {
                            try
                            {
                                int steps = int.Parse(message[1]);
                                // The same CCW swap as pan, selected by AuxCCW. Both Z extent
                                // replies raise OnLimitsChanged.
                                if (currentSetup.AuxCCW)
                                    this.minimum.Aux = -steps * resolution.Aux;
                                else
                                    this.maximum.Aux = steps * resolution.Aux;
                                if (OnLimitsChanged != null)
                                    OnLimitsChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.Z_MINIMUM:
                        {
                            try
                            {
                                int steps = int.Parse(message[1]);
                                if (currentSetup.AuxCCW)
                                    this.maximum.Aux = -steps * resolution.Aux;
                                else
                                    this.minimum.Aux = steps * resolution.Aux;
                                if (OnLimitsChanged != null)
                                    OnLimitsChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.Z_POSITION:
                        {
                            try
                            {
                                int steps = int.Parse(message[1]);
                                // Master mode applies only the ReverseAux sign, matching
                                // PositionStepsFromInches. Otherwise Sense.Aux and
                                // ReverseDirection.Aux apply, matching ZStepsFromInches. The event
                                // raised also depends on the mode.
                                if (TB3_IsMaster)
                                {
                                    double sign = 1.0;
                                    if (currentSetup.ReverseAux)
                                        sign = -1.0;
                                    positionCurrentActual.Aux = (steps * resolution.Aux * sign);
                                }
                                else
                                    positionCurrentActual.Aux = (steps * resolution.Aux * currentSetup.Sense.Aux * currentSetup.ReverseDirection.Aux);
                                if (this.TB3_IsMaster && OnTB3StatusChanged != null)
                                    CallOnTB3StatusChanged();
                                else if (!this.TB3_IsMaster && OnZPositionChanged != null)
                                    OnZPositionChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.MASTER:
                        {
                            try
                            {
                                // Only 0 and 1 change the flag; any other number still raises the
                                // status event.
                                int state = int.Parse(message[1]);
                                if (state == 0)
                                {
                                    this.tB3_IsMaster = false;
                                }
                                else if (state == 1)
                                {
                                    this.tB3_IsMaster = true;
                                }
                                CallOnTB3StatusChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.WAIT:
                        {
                            try
                            {
                                // Entering the wait state raises OnTB3Capture before the status
                                // event; ResetWait's "w0 w " brings the reply that clears it.
                                int state = int.Parse(message[1]);
                                if (state == 0)
                                {
                                    this.tB3_IsWaiting = false;
                                }
                                else if (state == 1)
                                {
                                    this.tB3_IsWaiting = true;
                                    CallOnTB3Capture();
                                }
                                CallOnTB3StatusChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.RUNNING:
                        {
                            try
                            {
                                // Driven by the "o " reply. The start/stop event fires only on a
                                // real change of state, after the status event.
                                bool wasRunning = this.tB3_Running;
                                int state = int.Parse(message[1]);
                                if (state == 0)
                                    this.tB3_Running = false;
                                else if (state == 1)
                                    this.tB3_Running = true;
                                CallOnTB3StatusChanged();
                                if (this.TB3_Running != wasRunning)
                                    CallOnTB3MasterStart();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.MAX_SHOTS:
                        {
                            try
                            {
                                int state = int.Parse(message[1]);
                                this.tB3MasterSettings.TB3_MovingShots = state;
                                CallOnTB3StatusChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.SHOTS_FIRED:
                        {
                            try
                            {
                                int state = int.Parse(message[1]);
                                this.tB3MasterSettings.TB3_ShotsFired = state;
                                CallOnTB3StatusChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.INTERVAL:
                        {
                            try
                            {
                                int state = int.Parse(message[1]);
                                // The device reports tenths of a second, so 25 becomes 2.5 s, the
                                // inverse of BuildIntervalText.
                                this.tB3MasterSettings.TB3_Interval = state / 10.0;
                                CallOnTB3StatusChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.RAMP:
                        {
                            try
                            {
                                int state = int.Parse(message[1]);
                                this.tB3MasterSettings.TB3_Ramp = state;
                                CallOnTB3StatusChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.LEAD_IN:
                        {
                            try
                            {
                                int state = int.Parse(message[1]);
                                this.tB3MasterSettings.TB3_LeadIn = state;
                                CallOnTB3StatusChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.LEAD_OUT:
                        {
                            try
                            {
                                int state = int.Parse(message[1]);
                                this.tB3MasterSettings.TB3_LeadOut = state;
                                CallOnTB3StatusChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.STATIC_TIME:
                        {
                            try
                            {
                                int state = int.Parse(message[1]);
                                // Tenths of a second, as for the interval: 45 becomes 4.5 s.
                                this.tB3MasterSettings.TB3_StaticTime = state / 10.0;
                                CallOnTB3StatusChanged();
                            }
                            catch { }
                        }
                        break;
                    case ResponseCode.PAN_0:
                    case ResponseCode.PAN_1:
                    case ResponseCode.PAN_2:
                    case ResponseCode.TILT_0:
                    case ResponseCode.TILT_1:
                    case ResponseCode.TILT_2:
                    case ResponseCode.Z_0:
                    case ResponseCode.Z_1:
                    case ResponseCode.Z_2:
                        {
                            // Fills the 3×3 point grid: the row is the axis (0 pan, 1 tilt, 2 Z)
                            // and the column is the point number. Pan and tilt convert like
                            // position replies, and Z uses only the ReverseAux sign. "p2 *200.00"
                            // at 0.05 gives Axis[0].Motor_pt[2] = 10. Values parse as doubles
                            // because BuildAxisText sends two decimals.
                            int row = 0;
                            int column = 0;
                            double steps = double.Parse(message[1], System.Globalization.CultureInfo.InvariantCulture);
                            double stepsToDegrees = 1.0;
                            double sign = 1.0;
                            if (currentSetup.ReverseAux)
                                sign = -1.0;
                            switch ((ResponseCode)t)
                            {
                                case ResponseCode.PAN_0:
                                    row = 0;
                                    column = 0;
                                    stepsToDegrees = this.resolution.Pan * currentSetup.Sense.Pan * currentSetup.ReverseDirection.Pan;
                                    break;
                                case ResponseCode.PAN_1:
                                    row = 0;
                                    column = 1;
                                    stepsToDegrees = this.resolution.Pan * currentSetup.Sense.Pan * currentSetup.ReverseDirection.Pan;
                                    break;
                                case ResponseCode.PAN_2:
                                    row = 0;
                                    column = 2;
                                    stepsToDegrees = this.resolution.Pan * currentSetup.Sense.Pan * currentSetup.ReverseDirection.Pan;
                                    break;
                                case ResponseCode.TILT_0:
                                    row = 1;
                                    column = 0;
                                    stepsToDegrees = this.resolution.Tilt * currentSetup.Sense.Tilt * currentSetup.ReverseDirection.Tilt;
                                    break;
                                case ResponseCode.TILT_1:
                                    row = 1;
                                    column = 1;
                                    stepsToDegrees = this.resolution.Tilt * currentSetup.Sense.Tilt * currentSetup.ReverseDirection.Tilt;
                                    break;
                                case ResponseCode.TILT_2:
                                    row = 1;
                                    column = 2;
                                    stepsToDegrees = this.resolution.Tilt * currentSetup.Sense.Tilt * currentSetup.ReverseDirection.Tilt;
                                    break;
                                case ResponseCode.Z_0:
                                    row = 2;
                                    column = 0;
                                    stepsToDegrees = this.resolution.Aux * sign;
                                    break;
                                case ResponseCode.Z_1:
                                    row = 2;
                                    column = 1;
                                    stepsToDegrees = this.resolution.Aux * sign;
                                    break;
                                case ResponseCode.Z_2:
                                    row = 2;
                                    column = 2;
                                    stepsToDegrees = this.resolution.Aux * sign;
                                    break;
                            }
                            this.tB3MasterSettings.Axis[row].Motor_pt[column] = steps * stepsToDegrees;
                            CallOnTB3StatusChanged();
                        }
                        break;
                    case ResponseCode.Z_ENGAGED:
                        {
                            // Any value other than 1 reads as disengaged.
                            int state = int.Parse(message[1]);
                            if (state == 1)
                                this.tB3MasterSettings.TB3_ZEngaged = true;
                            else
                                this.tB3MasterSettings.TB3_ZEngaged = false;
                            CallOnTB3StatusChanged();
                        }
                        break;
                    case ResponseCode.THREE_PTS:
                        {
                            // The value parses as an integer, so leading zeros disappear: the tens
                            // digit is the three-point flag and the units digit the reverse-order
                            // flag. 11, 10, 1 and 0 match n11, n10, n01 and n00 from
                            // BuildPointMoveText; any other number clears both flags.
                            int state = int.Parse(message[1]);
                            if (state == 11)
                            {
                                this.tB3MasterSettings.TB3_3PointMove = true;
                                this.tB3MasterSettings.TB3_ReverseOrder = true;
                            }
                            else if (state == 10)
                            {
                                this.tB3MasterSettings.TB3_3PointMove = true;
                                this.tB3MasterSettings.TB3_ReverseOrder = false;
                            }
                            else if (state == 1)
                            {
                                this.tB3MasterSettings.TB3_3PointMove = false;
                                this.tB3MasterSettings.TB3_ReverseOrder = true;
                            }
                            else
                            {
                                this.tB3MasterSettings.TB3_3PointMove = false;
                                this.tB3MasterSettings.TB3_ReverseOrder = false;
                            }
                            CallOnTB3StatusChanged();
                        }
                        break;
                }
            }
            else if (response.Contains("!"))
            {
                // Logs the text between the first and second '!' of a line that has no known
                // prefix.
                message = response.Split(new char[] { '!' });
                if (message.Length > 1)
                {
                    Log(message[1]);
                }
            }
        }
        #endregion

        #region BuildCalibrateMessage
        public string BuildCalibrateMessage()
        {
            StringBuilder s = new StringBuilder();
            // The wording depends on the device type found by the last version reply.
            if (isEmotimo)
            {
                s.AppendLine("Use the Emotimo joystick to move the pan and tilt axes");
                s.AppendLine("to a central position, Pan=0° and Tilt = 0°.");
                s.AppendLine("");
                s.AppendLine("Make sure the camera and lens are clear of any");
                s.AppendLine("obstructions before proceeding!");
                s.AppendLine("");
                s.AppendLine("If a joystick is attached, click YES then using the joystick");
                s.AppendLine("   move to Pan=0° and Tilt=0° and press the joystick C-button.");
                s.AppendLine("Or, click NO to set the current position to Pan=0° and Tilt=0°");
            }
            else
            {
                s.AppendLine("Calibrate will move the unit through");
                s.AppendLine("it's full pan and tilt range of motion.");
                s.AppendLine("");
                s.AppendLine("Make sure the camera and lens are clear of any");
                s.AppendLine("obstructions before proceeding!");
            }

            return s.ToString();
        }
        #endregion

        #region BuildStartPositionMessage
        public string BuildStartPositionMessage()
        {
            StringBuilder s = new StringBuilder();
            s.AppendLine("Use the Emotimo joystick to move the pan and tilt axes");
            s.AppendLine("to a starting position, Pan=0°, Tilt = 0° and Aux = 0.");
            s.AppendLine("");
            s.AppendLine("Make sure the camera and lens are clear of any");
            s.AppendLine("obstructions before proceeding!");
            s.AppendLine("");
            s.AppendLine("If a joystick is attached, click YES then using the joystick");
            s.AppendLine("   move to Pan=0°, Tilt=0° and Aux = 0 and press the joystick C-button.");
            s.AppendLine("Or, click No if already at the starting position.");
            return s.ToString();
        }
        #endregion

        #region DataEventHandler
        /// <summary>
        /// Event handler for serial port data received events, dispatches each response line.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Data received</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        void DataEventHandler(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Reads one line per call and hands it to HandleResponse before
                // OnResponseReceived, so state is already updated when listeners see the raw text.
                // All exceptions, including ReadResponses' read timeouts, are swallowed; the event
                // arguments are not used.
                string response = serialPort.ReadLine();
                HandleResponse(response);
                if (OnResponseReceived != null)
                    OnResponseReceived(response);
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Reads and dispatches each response line while the port is open.
        /// </summary>
        void ReadResponses()
        {
            // Keeps its own reference to the port it was started for, so a ComPort assignment that
            // replaces serialPort does not redirect it; the loop ends when that port closes. The
            // 500 ms timeout makes ReadLine return regularly so IsOpen is rechecked.
            SerialPort port = serialPort;
            port.ReadTimeout = 500;
            while (port.IsOpen)
                DataEventHandler(port, null);
        }

        private void Log(string message)
        {
            // Every diagnostic goes through OnError, so messages are dropped when no handler is
            // attached.
            if (OnError != null)
                OnError(message);
        }

        #region Command strings
        private string PanToCommand(double panInDegrees)
        {
            // The inverse of the pan reply conversion: Sense × ReverseDirection × degrees /
            // resolution, truncated toward zero. 10° at 0.05 gives "pp200 a pp", while 0.07° gives
            // pp1. The trailing "pp" is the position query, so the reply refreshes
            // positionCurrentActual.
            string s = String.Format("pp{0} a pp", (int)(currentSetup.Sense.Pan * currentSetup.ReverseDirection.Pan * panInDegrees / resolution.Pan));
            return s;
        }
        private string PanSpeedCommand(double degreesPerSecond)
        {
            // Speeds skip Sense and ReverseDirection, and the command then queries both axis
            // speeds, so currentSetup.Speed is refreshed.
            string s = String.Format("ps{0} a ps ts", (int)(degreesPerSecond / resolution.Pan));
            return s;
        }
        private string PanIncrementCommand(double panInDegrees)
        {
            string s = String.Format("i pp{0}", (int)(currentSetup.Sense.Pan * currentSetup.ReverseDirection.Pan * panInDegrees / resolution.Pan));
            return s;
        }
        private string PanOffsetCommand(double panInDegrees)
        {
            // Offsets use the same step conversion under the "po" prefix and then query the
            // resulting position.
            string s = String.Format("po{0} a pp", (int)(currentSetup.Sense.Pan * currentSetup.ReverseDirection.Pan * panInDegrees / resolution.Pan));
            return s;
        }
        private string TiltSpeedCommand(double degreesPerSecond)
        {
            string s = String.Format("ts{0} a ps ts", (int)(degreesPerSecond / resolution.Tilt));
            return s;
        }
        private string TiltToCommand(double tiltInDegrees)
        {
            string s = String.Format("tp{0} a tp", (int)(currentSetup.Sense.Tilt * currentSetup.ReverseDirection.Tilt * tiltInDegrees / resolution.Tilt));
            return s;
        }
        private string TiltIncrementCommand(double tiltInDegrees)
        {
            string s = String.Format("i tp{0}", (int)(currentSetup.Sense.Tilt * currentSetup.ReverseDirection.Tilt * tiltInDegrees / resolution.Tilt));
            return s;
        }
        private string TiltOffsetCommand(double tiltInDegrees)
        {
            string s = String.Format("to{0} a tp", (int)(currentSetup.Sense.Tilt * currentSetup.ReverseDirection.Tilt * tiltInDegrees / resolution.Tilt));
            return s;
        }

        /// <summary>
        /// One command for both axes, ending with the pan query and then the tilt query; the tilt
        /// reply clears WaitingForPanTiltResponse. With doAvControl the Z target is added through
        /// ZStepsFromInches and queried last.
        /// </summary>
        private string PanTiltToCommand(Position positionInDegrees)
        {
            if (doAvControl)
                return String.Format("pp{0} tp{1} zp{2} a pp tp zp",
                    (int)(currentSetup.Sense.Pan * currentSetup.ReverseDirection.Pan * positionInDegrees.Pan / resolution.Pan),
                    (int)(currentSetup.Sense.Tilt * currentSetup.ReverseDirection.Tilt * positionInDegrees.Tilt / resolution.Tilt),
                    ZStepsFromInches(positionInDegrees.Aux));
            else
                return String.Format("pp{0} tp{1} a pp tp",
                    (int)(currentSetup.Sense.Pan * currentSetup.ReverseDirection.Pan * positionInDegrees.Pan / resolution.Pan),
                    (int)(currentSetup.Sense.Tilt * currentSetup.ReverseDirection.Tilt * positionInDegrees.Tilt / resolution.Tilt));
        }
        /// <summary>
        /// Like the overload above, but speeds are set first in steps per second: 5°/s at 0.05
        /// gives ps100.
        /// </summary>
        private string PanTiltToCommand(Position positionInDegrees, Position speedInDegreesPerSecond)
        {
            if (doAvControl)
                return String.Format("ps{0} ts{1} pp{2} tp{3} zp{4} a pp tp zp",
                    (int)(speedInDegreesPerSecond.Pan / resolution.Pan),
                    (int)(speedInDegreesPerSecond.Tilt / resolution.Tilt),
                    (int)(currentSetup.Sense.Pan * currentSetup.ReverseDirection.Pan * positionInDegrees.Pan / resolution.Pan),
                    (int)(currentSetup.Sense.Tilt * currentSetup.ReverseDirection.Tilt * positionInDegrees.Tilt / resolution.Tilt),
                    ZStepsFromInches(positionInDegrees.Aux));
            else
                return String.Format("ps{0} ts{1} pp{2} tp{3} a pp tp",
                    (int)(speedInDegreesPerSecond.Pan / resolution.Pan),
                    (int)(speedInDegreesPerSecond.Tilt / resolution.Tilt),
                    (int)(currentSetup.Sense.Pan * currentSetup.ReverseDirection.Pan * positionInDegrees.Pan / resolution.Pan),
                    (int)(currentSetup.Sense.Tilt * currentSetup.ReverseDirection.Tilt * positionInDegrees.Tilt / resolution.Tilt));
        }
        private string PanTiltOffsetCommand(Position positionInDegrees)
        {
            return String.Format("po{0} to{1} a pp tp", (int)(currentSetup.Sense.Pan * currentSetup.ReverseDirection.Pan * positionInDegrees.Pan / resolution.Pan),
                (int)(currentSetup.Sense.Tilt * currentSetup.ReverseDirection.Tilt * positionInDegrees.Tilt / resolution.Tilt));
        }
        /// <summary>
        /// Z convention using Sense.Aux and ReverseDirection.Aux, the same one slave-mode Z replies
        /// use.
        /// </summary>
        private int ZStepsFromInches(double aux)
        {
            return (int)(this.currentSetup.Sense.Aux * currentSetup.ReverseDirection.Aux * aux / resolution.Aux);
        }
        /// <summary>
        /// Z convention using only ReverseAux, the same one master-mode Z replies and points use:
        /// 1.5 at resolution 0.01 with ReverseAux set gives -150.
        /// </summary>
        private int PositionStepsFromInches(double position)
        {
            double sign = 1.0;
            if (this.currentSetup.ReverseAux)
                sign = -1.0;
            int steps = (int)(sign * position / resolution.Aux);
            return steps;
        }
        private string ZToCommand(double zInInches)
        {
            return String.Format("zp{0} zp zh0", this.PositionStepsFromInches(zInInches));
        }
        private string ZOffsetCommand(double zInInches)
        {
            return String.Format("zo{0} zp zh0", this.PositionStepsFromInches(zInInches));
        }
        private string ZStepsCommand(double zInInches)
        {
            return String.Format("zp{0} a zp", this.ZStepsFromInches(zInInches));
        }
        private string ZStepsOffsetCommand(double zInInches)
        {
            return String.Format("zo{0} a zp", this.ZStepsFromInches(zInInches));
        }
        #endregion

        #region Moves
        public void IncrementZPosition(double dz)
        {
            // Adds dz to the commanded Aux and sends dz as a "zo" offset in the ReverseAux
            // convention. OffsetZ does the same in the Sense/ReverseDirection convention.
            this.positionCurrentCommanded.Aux += dz;
            SendCommandIfEnabled(ZOffsetCommand(dz));
        }
        public void SetZPosition(double z)
        {
            this.positionCurrentCommanded.Aux = z;
            SendCommandIfEnabled(ZToCommand(z));
        }
        public void ResetZPosition()
        {
            // Clears the commanded Aux locally and sends an empty command, which goes out as a
            // single space plus '*' when IsEmotimo. The Z status is then queried again.
            this.positionCurrentCommanded.Aux = 0.0;
            SendCommandIfEnabled("");
            QueryStatus();
        }
        public void OffsetZ(double dz)
        {
            this.positionCurrentCommanded.Aux += dz;
            SendCommandIfEnabled(ZStepsOffsetCommand(dz));
        }
        public void SetZLimits(double max, double min)
        {
            // AuxCCW negates and swaps the limits: max 2, min -1 at resolution 0.01 sends "zx100
            // zn-200". The Z extent replies undo the same swap, giving back maximum 2 and minimum
            // -1.
            if (currentSetup.AuxCCW)
                SendCommandIfEnabled(String.Format("zx{0} zn{1}", (int)(-min / resolution.Aux), (int)(-max / resolution.Aux)));
            else
                SendCommandIfEnabled(String.Format("zx{0} zn{1}", (int)(max / resolution.Aux), (int)(min / resolution.Aux)));
            QueryStatus();
        }
        public void SetZPositionCommand(double z)
        {
            this.positionCurrentCommanded.Aux = z;
            SendCommandIfEnabled(ZStepsCommand(z));
        }
        public void MoveToPosition(Position position)
        {
            // The command is built first, so the degree/step conversion uses the setup as it
            // stands now.
            string message = PanTiltToCommand(position);
            if (this.WaitingForPanTiltResponse)
            {
                // Reports the previously commanded target, because positionCurrentCommanded has
                // not been updated yet.
                if (OnMissingResponse != null)
                {
                    string s = string.Format("Pan/Tilt no response from command to pan {0:0.000}, tilt {1:0.000}", this.positionCurrentCommanded.Pan, this.positionCurrentCommanded.Tilt);
                    this.OnMissingResponse(s);
                }
            }
            // With doAvControl, a move is skipped while the previous one is unanswered. Without
            // it, every call sends.
            if (!this.WaitingForPanTiltResponse || !doAvControl)
            {
                positionCurrentCommanded.Pan = position.Pan;
                positionCurrentCommanded.Tilt = position.Tilt;
                if (doAvControl)
                    positionCurrentCommanded.Aux = position.Aux;
                this.WaitingForPanTiltResponse = true;
                SendCommandIfEnabled(message);
            }
        }
        /// <summary>
        /// Unlike MoveToPosition, this sends even while a reply is pending.
        /// </summary>
        public void MoveToPositionWithSpeed(Position position, Position speed)
        {
            string message = PanTiltToCommand(position, speed);
            if (this.WaitingForPanTiltResponse)
            {
                if (OnMissingResponse != null)
                {
                    string s = string.Format("Pan/Tilt no response from command to pan {0:0.000}, tilt {1:0.000}",
                        this.positionCurrentCommanded.Pan, this.positionCurrentCommanded.Tilt);
                    this.OnMissingResponse(s);
                }
            }
            positionCurrentCommanded.Pan = position.Pan;
            positionCurrentCommanded.Tilt = position.Tilt;
            if (doAvControl)
                positionCurrentCommanded.Aux = position.Aux;
            this.WaitingForPanTiltResponse = true;
            SendCommandIfEnabled(message);
        }
        public void SetPanPosition(double degrees)
        {
            positionCurrentCommanded.Pan = degrees;
            SendCommandIfEnabled(PanToCommand(degrees));
        }
        public void SetPanSpeed(double degreesPerSecond)
        {
            SendCommandIfEnabled(PanSpeedCommand(degreesPerSecond));
        }
        public void SetPanIncrement(double degrees)
        {
            positionCurrentCommanded.Pan = degrees;
            SendCommandIfEnabled(PanIncrementCommand(degrees));
        }
        public void SetTiltPosition(double degrees)
        {
            positionCurrentCommanded.Tilt = degrees;
            SendCommandIfEnabled(TiltToCommand(degrees));
        }
        public void SetTiltIncrement(double degrees)
        {
            positionCurrentCommanded.Tilt = degrees;
            SendCommandIfEnabled(TiltIncrementCommand(degrees));
        }
        public void SetPanTiltPosition(Position position)
        {
            positionCurrentCommanded.Pan = position.Pan;
            positionCurrentCommanded.Tilt = position.Tilt;
            if (doAvControl)
                positionCurrentCommanded.Aux = position.Aux;
            SendCommandIfEnabled(PanTiltToCommand(position));
        }
        public void OffsetPan(double degrees)
        {
            // Adds to the commanded pan and sends the same amount as a relative offset.
            positionCurrentCommanded.Pan += degrees;
            SendCommandIfEnabled(PanOffsetCommand(degrees));
        }
        public void OffsetTilt(double degrees)
        {
            positionCurrentCommanded.Tilt += degrees;
            SendCommandIfEnabled(TiltOffsetCommand(degrees));
        }
        public void ZeroPosition()
        {
            positionCurrentCommanded.Pan = 0.0;
            positionCurrentCommanded.Tilt = 0.0;
            positionCurrentCommanded.Aux = 0.0;
            // With doAvControl the current actual Aux becomes the Z target, so Z stays where it is
            // while pan and tilt return to 0.
            if (doAvControl)
            {
                double aux = positionCurrentActual.Aux;
                positionCurrentCommanded.Aux = aux;
            }
            MoveToPosition((Position)positionCurrentCommanded.Clone());
        }
        #endregion

        #region Queries and resets
        public void ResetAxes()
        {
            // "re" is followed by a full initialization batch, so limits, speeds and positions are
            // read again.
            SendCommandIfEnabled("re");
            SendInitialization();
        }
        public void ResetZAxis()
        {
            SendCommandIfEnabled("rz");
            SendEmptyCommand();
        }
        public void SendInitialization()
        {
            // Cleared here and set again by the echo-disable reply that ends the batch. The batch
            // is chosen by master state first, then by device type.
            queryAllCompleted = false;
            if (TB3_IsMaster)
                SendCommandIfEnabled(initializationStringMaster);
            else if (isDirectedPerception)
                SendCommandIfEnabled(initializationStringSlaveDirectedPerception);
            else
                SendCommandIfEnabled(initializationStringSlave);
        }
        public void SendEmptyCommand()
        {
            SendCommandIfEnabled("");
        }
        public void QueryStatus()
        {
            // Sends the slave Z query batch in every mode.
            SendCommandIfEnabled(zQueryStringSlave);
        }
        public void ApplyZ()
        {
            SendCommandIfEnabled("a zp");
        }
        public void SendHalt()
        {
            SendCommandIfEnabled("h");
        }
        #endregion

        public bool HasValidLimits()
        {
            // Requires an open port and a maximum strictly above the minimum on both axes. The
            // all-zero limits present before any limit reply count as invalid.
            return IsConnected() && (Maximum.Pan > Minimum.Pan) && (Maximum.Tilt > Minimum.Tilt);
        }
        public bool IsConnected()
        {
            return serialPort.IsOpen;
        }
        public bool IsDeviceReady() { return IsConnected(); }
        public void CloseDevice() { Disconnect(); }

        /// <summary>
        /// The TB3 master, waiting for the shot it signalled, moves on.
        /// </summary>
        public void TB3Resume()
        {
            // The "w0 w " query brings a WAIT reply that clears tB3_IsWaiting.
            ResetWait();
        }

        #region Setup
        public void ApplyDefaultSetup()
        {
            ApplySetup(this.defaultSetup);
        }
        public void ApplySetup(PanTiltSetup pts)
        {
            // Only Sense, ReverseDirection and CalibrateOnPowerUp are copied into currentSetup.
            // Speeds and power modes reach currentSetup through the query replies this batch
            // requests.
            currentSetup.Sense = pts.Sense;
            currentSetup.ReverseDirection = pts.ReverseDirection;
            currentSetup.CalibrateOnPowerUp = pts.CalibrateOnPowerUp;
            StringBuilder sb = new StringBuilder();
            // Degrees per second become steps per second at the current resolution: 5°/s at 0.05
            // gives ps100.
            sb.Append(String.Format("ps{0} ", (int)(pts.Speed.Pan / resolution.Pan)));
            switch (pts.PanHoldingPower)
            {
                case PanTiltSetup.PanTiltHoldingPower.REGULAR:
                    sb.Append("phr ");
                    break;
                case PanTiltSetup.PanTiltHoldingPower.LOW:
                    sb.Append("phl ");
                    break;
                case PanTiltSetup.PanTiltHoldingPower.OFF:
                    sb.Append("pho ");
                    break;
            }
            switch (pts.PanMovingPower)
            {
                case PanTiltSetup.PanTiltMovingPower.HIGH:
                    sb.Append("pmh ");
                    break;
                case PanTiltSetup.PanTiltMovingPower.REGULAR:
                    sb.Append("pmr ");
                    break;
                case PanTiltSetup.PanTiltMovingPower.LOW:
                    sb.Append("pml ");
                    break;
            }
            // Tilt speed, tilt power and the calibrate choice are sent only when isEmotimo is
            // false.
            if (!isEmotimo)
            {
                sb.Append(String.Format("ts{0} ", (int)(pts.Speed.Tilt / resolution.Tilt)));
                switch (pts.TiltHoldingPower)
                {
                    case PanTiltSetup.PanTiltHoldingPower.REGULAR:
                        sb.Append("thr ");
                        break;
                    case PanTiltSetup.PanTiltHoldingPower.LOW:
                        sb.Append("thl ");
                        break;
                    case PanTiltSetup.PanTiltHoldingPower.OFF:
                        sb.Append("tho ");
                        break;
                }
                switch (pts.TiltMovingPower)
                {
                    case PanTiltSetup.PanTiltMovingPower.HIGH:
                        sb.Append("tmh ");
                        break;
                    case PanTiltSetup.PanTiltMovingPower.REGULAR:
                        sb.Append("tmr ");
                        break;
                    case PanTiltSetup.PanTiltMovingPower.LOW:
                        sb.Append("tml ");
                        break;
                }
                if (pts.CalibrateOnPowerUp)
                    sb.Append("re ");
                else
                    sb.Append("rd ");
            }
            // The Z extents cover MaxSteps on one side of zero, negative when AuxCCW: with
            // MaxSteps 16000 this gives "zx0 zn-16000 " or "zx16000 zn0 ".
            if (this.isEmotimo && enableAvControl) // Set up the Z axis too
            {
                if (pts.AuxCCW)
                    sb.Append(String.Format("zx0 zn-{0} ", this.MaxSteps));
                else
                    sb.Append(String.Format("zx{0} zn0 ", this.MaxSteps));
            }
            sb.Append("a ");
            sb.Append("ps ");
            sb.Append("ph ");
            sb.Append("pm ");
            sb.Append("ts ");
            sb.Append("th ");
            sb.Append("tm ");
            if (enableAvControl && isEmotimo) // refresh the Z axis too
            {
                sb.Append("zr ");
                sb.Append("zx ");
                sb.Append("zn ");
                sb.Append("zp ");
            }
            // Ending with "ed ee" makes this batch's completion raise OnQueryAllCompleted.
            sb.Append("ed "); // disable echo
            sb.Append("ee");

            SendCommandIfEnabled(sb.ToString());
        }
        #endregion

        #region SendBulbCommand
        public string SendBulbCommand(uint milliseconds, bool compensateForTB3Offset, out uint shutterOffset, out uint shutterTimeout)
        {
            string message = null;
            // shutterOffset and shutterTimeout are filled even when nothing is sent; the offset is
            // the larger of the request and tb3BulbOffset.
            shutterOffset = Math.Max(milliseconds, (uint)this.tb3BulbOffset);
            shutterTimeout = this.tb3ShutterTimeout;
            if (enablePanTiltControl && this.enableTB3BulbControl)
            {
                try
                {
                    // A closed port only triggers Connect and returns a message, a fixed one if
                    // Connect succeeded, so the caller must call again to fire the pulse.
                    if (!IsPortOpen())
                    {
                        message = Connect();
                        if (message == null)
                            message = "Pan/Tilt USB port wasn't open";
                    }
                    else
                    {
                        uint pulse;
                        // Compensation shortens the pulse by the offset: 500 ms gives b467, and 20
                        // ms gives 0, then 1 after the floor below. The pulse is written raw,
                        // without '*' or a trailing space.
                        if (compensateForTB3Offset)
                            pulse = (uint)Math.Max((int)milliseconds - this.tb3BulbOffset, 0);
                        else
                            pulse = milliseconds;
                        pulse = Math.Max(1, pulse);

                        string s = String.Format("b{0}", pulse.ToString());
                        serialPort.Write(GetBytesFromString(s), 0, s.Length);
                    }
                }
                catch (Exception ex)
                {
                    message = string.Copy(ex.Message);
                }
            }
            return message;
        }
        #endregion

        #region Iris operations
        private double GetMaxDegrees()
        {
            IrisStepper s = this.currentSetup.IrisStepper;
            CineLens l = this.currentSetup.CineLens;
            // Stepper degrees for one full turn of the lens gear: 29 lens teeth on a 58-tooth
            // stepper gear give 180.
            return 360.0 * l.GearTeeth / s.GearTeeth;
        }

        public double FStopToDegrees(double fStop)
        {
            double pos = 0.0;
            try
            {
                // The exponent is log2(f²). With minAValue 3, maxAValue 9 and MaxDegrees 90, f/4
                // gives exponent 4 and position (9-4)×90/6 = 75. Results are clamped to
                // 0..MaxDegrees, and an exception returns 0.
                double exponent = Math.Log(fStop * fStop, 2);
                CineLens l = currentSetup.CineLens;
                // Where along the travel path we are: full open is at one end,
                // full close at the other
                pos = (l.maxAValue - exponent) * MaxDegrees / (l.maxAValue - l.minAValue);
                pos = Math.Max(0.0, pos);
                pos = Math.Min(pos, MaxDegrees);
            }
            catch { }
            return pos;
        }

        public double DegreesToFStop(double pos)
        {
            double fStop = 22.0;
            try
            {
                // The ends come straight from the lens's MaxFStop and MinFStop; 22.0 is returned
                // only if an exception occurs.
                if (pos <= 0)
                    fStop = currentSetup.CineLens.MaxFStop;
                else if (pos >= MaxDegrees)
                    fStop = currentSetup.CineLens.MinFStop;
                else
                {
                    CineLens l = currentSetup.CineLens;
                    // Inverse of FStopToDegrees: with the same numbers, 75 gives exponent 4 and
                    // √(2⁴) = 4.
                    double exponent2 = l.maxAValue - (l.maxAValue - l.minAValue) * pos / MaxDegrees;
                    fStop = Math.Sqrt(Math.Pow(2, exponent2));
                }
            }
            catch { }
            return fStop;
        }
        #endregion

        #region TB3 master commands
        public void ResetWait()
        {
            // Each master helper sets a value and then queries it, so the matching reply case
            // updates tB3MasterSettings.
            SendRawCommand("w0 w ");
        }
        public void ClearCommand()
        {
            SendRawCommand("");
        }
        public void SendLensCalibration(bool set, int value)
        {
            if (set)
            {
                // Sets cx and zeroes cf, each followed by its query, then sends "d1" and "o1 o";
                // the reply to the last one is handled in the RUNNING case.
                string s = String.Format("cx{0} cx cf0 cf d1 o1 o", value);
                SendRawCommand(s);
            }
            else
                SendRawCommand("");
        }
        public void SendLensConfig(bool set, int value)
        {
            if (set)
            {
                string s = String.Format("i1 i cx{0} cx d1 o1 o", value);
                SendRawCommand(s);
            }
            else
                SendRawCommand("");
        }
        public string BuildIntervalText(double seconds)
        {
            // Seconds become tenths, truncated: 2.5 gives "i25 i ". Anything under 0.1 s only
            // queries the value.
            int tenths = (int)(seconds * 10.0);
            if (tenths > 0)
                return String.Format("i{0} i ", tenths);
            else
                return "i ";
        }
        public void SendInterval(double seconds)
        {
            SendRawCommand(BuildIntervalText(seconds));
        }
        public void SendNoOp(bool value)
        {
            if (value)
                SendRawCommand("");
            else
                SendRawCommand("");
        }
        public string BuildShotsText(int shots)
        {
            // A negative count only queries. Both forms also query the ramp.
            if (shots >= 0)
                return String.Format("cx{0} cx lr ", shots);
            else
                return "cx lr ";
        }
        public void SendShots(int shots)
        {
            SendRawCommand(BuildShotsText(shots));
        }
        public string BuildFocusText(int shots)
        {
            // "cf" is mapped to SHOTS_FIRED in the reply table, so the reply lands in
            // TB3_ShotsFired.
            if (shots >= 0)
                return String.Format("cf{0} cf ", shots);
            else
                return "cf ";
        }
        public void SendFocus(int shots)
        {
            SendRawCommand(BuildFocusText(shots));
        }
        public string BuildRampText(int ramp)
        {
            return String.Format("lr{0} lr ", ramp);
        }
        public void SendRamp(int ramp)
        {
            SendRawCommand(BuildRampText(ramp));
        }
        public string BuildLeadInText(int leadIn)
        {
            return String.Format("li{0} li ", leadIn);
        }
        public void SendLeadIn(int leadIn)
        {
            SendRawCommand(BuildLeadInText(leadIn));
        }
        public string BuildLeadOutText(int leadOut)
        {
            return String.Format("lo{0} lo ", leadOut);
        }
        public void SendLeadOut(int leadOut)
        {
            SendRawCommand(BuildLeadOutText(leadOut));
        }
        public string BuildStaticTimeText(double seconds)
        {
            // Same tenths encoding as the interval: 4.5 s gives "s45 s ".
            int tenths = (int)(seconds * 10.0);
            if (tenths > 0)
                return String.Format("s{0} s ", tenths);
            else
                return "s ";
        }
        public void SendStaticTime(double seconds)
        {
            SendRawCommand(BuildStaticTimeText(seconds));
        }
        public string BuildPointMoveText(bool threePointMove, bool reverseOrder)
        {
            // Tens digit is the three-point flag and units digit the reverse-order flag, decoded
            // the same way in the THREE_PTS case.
            if (threePointMove && reverseOrder)
                return "n11 n ";
            else if (threePointMove && !reverseOrder)
                return "n10 n ";
            else if (!threePointMove && reverseOrder)
                return "n01 n ";
            else
                return "n00 n ";
        }
        public void SendPointMove(bool threePointMove, bool reverseOrder)
        {
            SendRawCommand(BuildPointMoveText(threePointMove, reverseOrder));
        }
        public string BuildOrderText(bool value)
        {
            // "n1" parses as 1 in THREE_PTS, which reads back as reverse order without a
            // three-point move.
            if (value)
                return "n1 n ";
            else
                return "n0 n ";
        }
        public void SendReverseOrder(bool value)
        {
            SendRawCommand(BuildOrderText(value));
        }
        public string BuildZEngagedText(bool engaged)
        {
            if (engaged)
                return "ze1 ze ";
            else
                return "ze0 ze ";
        }
        public void SendZEngaged(bool engaged)
        {
            SendRawCommand(BuildZEngagedText(engaged));
        }
        public string BuildAxisText(int axis, int point, double degrees)
        {
            // Axis 0 is pan, axis 1 tilt, and any other value Z with the ReverseAux sign; this
            // matches the point replies' row mapping.
            char prefix = 'p';
            double degreesPerStep = 1.0;
            double sign = 1.0;
            if (currentSetup.ReverseAux)
                sign = -1.0;
            if (axis == 0)
            {
                degreesPerStep = resolution.Pan * currentSetup.ReverseDirection.Pan * currentSetup.Sense.Pan;
                prefix = 'p';
            }
            else if (axis == 1)
            {
                degreesPerStep = resolution.Tilt * currentSetup.ReverseDirection.Tilt * currentSetup.Sense.Tilt;
                prefix = 't';
            }
            else
            {
                degreesPerStep = resolution.Aux * sign;
                prefix = 'z';
            }
            // Invariant culture keeps '.' as the decimal separator, matching the reply parser.
            // Axis 0, point 2, 10° at 0.05 gives "p2200.00 p2 ".
            double steps = degrees / degreesPerStep;
            return String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}{1}{2:0.00} {0}{1} ", prefix, point, steps);
        }
        public void SendAxisPoint(int axis, int point, double degrees)
        {
            SendRawCommand(BuildAxisText(axis, point, degrees));
        }
        public string BuildResetText()
        {
            return "rs ";
        }
        public void SendReset()
        {
            SendRawCommand(BuildResetText());
        }
        public void SendEmpty()
        {
            SendRawCommand("");
        }
        public void SendMasterSettings(ValreNix.TB3MasterSettings settings)
        {
            StringBuilder s = new StringBuilder();
            // The settings are concatenated into one raw write, each followed by its query.
            s.Append(BuildIntervalText(settings.TB3_Interval));
            s.Append(BuildShotsText(settings.TB3_MovingShots));
            s.Append(BuildRampText(settings.TB3_Ramp));
            s.Append(BuildLeadInText(settings.TB3_LeadIn));
            s.Append(BuildLeadOutText(settings.TB3_LeadOut));
            s.Append(BuildStaticTimeText(settings.TB3_StaticTime));
            s.Append(BuildPointMoveText(settings.TB3_3PointMove, settings.TB3_ReverseOrder));
            s.Append(BuildZEngagedText(settings.TB3_ZEngaged));
            // SendAxisPoint writes at once, so the nine point commands reach the port before the
            // combined settings text.
            for (int row = 0; row < 3; row++)
            {
                for (int column = 0; column < 3; column++)
                {
                    SendAxisPoint(row, column, settings.Axis[row].Motor_pt[column]);
                }
            }

            SendRawCommand(s.ToString());
        }
        #endregion
    }
}
