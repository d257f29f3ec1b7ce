using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace TordeVex
{
	/// <summary>
	/// Summary description for IntervalSettings.
	/// </summary>
	[System.Serializable()]
	public class IntervalSettings:ICloneable
	{
		//
		// Fields
		//

		// Xml serialization automatically serializes enums, bools, numbers, strings, TimeSpans
		// Xml serialization automatically serializes classes, structs, if they have XmlSerializable attributes
		// Xml serialization detects and handles arrays (fixed or resizeable)
		// Xml serialization detects and handles array lists if each element is XmlSerializable
		// Xml serialization ignores fields, properties with the XmlIgnore attribute
		
		private bool debug;

		private bool enableIntervalSchedule;
		private bool useIntervalSchedule;

		private bool useEvenIntervalTimes;
		private long minimumEvenIntervalMinutes;

		/// <summary>
		/// Tells XmlSerializer that the untyped ArrayList holds Interval items; without it the
		/// items cannot be serialized.
		/// </summary>
		[XmlArrayItem(typeof(Interval))]
		public ArrayList knownIntervals;

		// Properties

		public bool EnableIntervalSchedule
		{
			get	{ return enableIntervalSchedule;}
			set { enableIntervalSchedule = value;}
		}
		public long MinimumEvenIntervalMinutes
		{
			get { return minimumEvenIntervalMinutes;}
			set {minimumEvenIntervalMinutes = value;}
		}
		public bool UseEvenIntervalTimes
		{
			get	{ return useEvenIntervalTimes;}
			set { useEvenIntervalTimes = value;}
		}
		public bool UseIntervalSchedule
		{
			get	{ return useIntervalSchedule;}
			set { useIntervalSchedule = value;}
		}


		//
		// Constructor
		//

		public IntervalSettings()
		{
			enableIntervalSchedule = false;
			useIntervalSchedule = false;
			knownIntervals = new ArrayList();
			useEvenIntervalTimes = true;
			minimumEvenIntervalMinutes = 5;
		}

		public object Clone()
		{
			IntervalSettings newSettings = new IntervalSettings();

			// clone the basic stuff
			newSettings = (IntervalSettings) this.MemberwiseClone();

			return newSettings;
		}  

	    /// <summary>
	    /// Orders knownIntervals by ascending TimeStart. IntervalAtTime and
	    /// IntervalMillisecondsAtTime scan from the end and rely on this order.
	    /// </summary>
	    public void Sort()
	    {
		    knownIntervals.Sort(new IntervalSettingsCompare());
	    }

        /// <summary>
        /// Counts captures in one day, from 00:00 up to but not including 24:00, switching
        /// intervals as their start times are reached. Example: a single interval with a one-hour
        /// value gives 24.
        /// </summary>
        public int CalculateSteps()
        {
            int retVal = 0;

            // MemberwiseClone is shallow: the clone shares this instance's list and Interval
            // objects, so the sort below also reorders knownIntervals here.
            IntervalSettings copyOfSettings = (IntervalSettings)this.Clone();

            // Sort the copy by TimeStart for calculating steps
            copyOfSettings.knownIntervals.Sort(new IntervalSettingsCompare());

            int index = 0;
            // Throws if knownIntervals is empty; at least one interval is required.
            Interval startInterval = (Interval) copyOfSettings.knownIntervals[index];
            Interval finishInterval = null;
            if (index < copyOfSettings.knownIntervals.Count - 1)
                finishInterval = (Interval) copyOfSettings.knownIntervals[index+1];
            else
                finishInterval = null;

            TimeSpan currentTime = new TimeSpan(0,0,0); // midnight
            TimeSpan finishTime = new TimeSpan(24,0,0); // to midnight

            TimeSpan zeroTimeSpan = new TimeSpan(0,0,0);
            TimeSpan onesTimeSpan = new TimeSpan(0,0,1);

            // We know that there will be at least 1 step in the schedule since
            // GoInterval will not allow the start button to be pressed with fewer than
            // two intervals defined, and two intervals defined means at least one step.
            retVal = 1;

            // Ends because every IntervalValue is at least one second, so each counting pass
            // advances currentTime, and each switch moves index forward until finishInterval is
            // null.
            do
            {
                // Sometimes there are steps that are legal to use, but are going to
                // capture in less than a second so I'm thinking we should normalize the times to 1 second
                if (startInterval.IntervalValue.CompareTo(zeroTimeSpan) <= 0)
                    startInterval.IntervalValue.Add(onesTimeSpan);

                // figure out how long until the next step
                // see if we are between intervals
                if (finishInterval == null)
                {
                    // no more steps until the finish time
                    currentTime = currentTime.Add(startInterval.IntervalValue);
                    if (currentTime.CompareTo(finishTime) < 0)
                        retVal++;
                }
                else if (currentTime.CompareTo(finishInterval.TimeStart) < 0)
                {
                    // keep using this step
                    currentTime = currentTime.Add(startInterval.IntervalValue);
                    if (currentTime.CompareTo(finishTime) < 0)
                        retVal++;
                }
                else
                {
                    // need to use the next step
                    if (index <= copyOfSettings.knownIntervals.Count - 1)
                    {
                        // A switch adds no capture and does not advance time; the next pass counts
                        // with the new interval.
                        index++;
                        startInterval = finishInterval;
                        if (index < copyOfSettings.knownIntervals.Count - 1)
                            finishInterval = (Interval) copyOfSettings.knownIntervals[index+1];
                        else
                            finishInterval = null;
                    }
                }
            }
            while (currentTime.CompareTo(finishTime) < 0);

            return retVal;
        }

        // to get the value for the timer to be used next
        public int IntervalMillisecondsAtTime(DateTime now)
        {
            // Returned unchanged when knownIntervals is empty.
            const int defaultMilliseconds = 1000 * 60;

            int retVal = defaultMilliseconds;

            // Only the time of day counts, at whole-second resolution; the date and milliseconds
            // are dropped.
            TimeSpan nowTimeSpan = new TimeSpan(now.Hour,now.Minute,now.Second);

            int index = knownIntervals.Count - 1;

            if (index >= 0)
            {
                Interval nowInterval = (Interval) knownIntervals[index];

                // Walks back to the last interval whose TimeStart is not after now; before the
                // first TimeStart it stops at index 0 and uses the first interval.
                while (index > 0 && nowTimeSpan.CompareTo(nowInterval.TimeStart) < 0)
                {
                    index--;
                    nowInterval = (Interval) knownIntervals[index];
                }

                // Days and milliseconds of IntervalValue are ignored. Example: 01:30:05 gives 1000
                // * 5405 = 5,405,000 ms.
                retVal = 1000 * (nowInterval.IntervalValue.Hours * 60 * 60
                    + nowInterval.IntervalValue.Minutes * 60
                    + nowInterval.IntervalValue.Seconds);

                retVal = Math.Max(1000, retVal);		//  >= 1 second (to avoid overflow)
                retVal = Math.Min(1000*60*60*24, retVal);		// <= 1 day so we don't overload the timer

                // check for being past the next interval
                int nextIndex = index + 1;
                if (nextIndex < knownIntervals.Count)
                {
                    Interval nextInterval = (Interval) knownIntervals[nextIndex];

                    // Strictly greater, so landing exactly on the next start keeps the full
                    // interval. Example: now 09:58:00, value 5 minutes, next start 10:00:00 gives
                    // 120,000 ms.
                    if (nowTimeSpan.Add(new TimeSpan(retVal * TimeSpan.TicksPerMillisecond)).CompareTo(nextInterval.TimeStart) > 0)
                    {
                        // we will be past the next interval, so adjust to go off at the right time
                        retVal = (int)(nextInterval.TimeStart.TotalMilliseconds - nowTimeSpan.TotalMilliseconds);
                    }
                }
            } // index

		    return retVal;
	    }

        // called to get the interval for the current step
        public Interval IntervalAtTime(DateTime now)
        {
            // Mirrors IntervalMillisecondsAtTime; change both together so the timer period and the
            // chosen interval agree. Returns null when knownIntervals is empty.
            Interval nowInterval = null;
            const int defaultMilliseconds = 60000;
            int intervalMilliseconds = defaultMilliseconds;

            TimeSpan nowTimeSpan = new TimeSpan(now.Hour, now.Minute, now.Second);

            int index = knownIntervals.Count - 1;

            if (index >= 0)
            {
                nowInterval = (Interval)knownIntervals[index];

                while (index > 0 && nowTimeSpan.CompareTo(nowInterval.TimeStart) < 0)
                {
                    index--;
                    nowInterval = (Interval)knownIntervals[index];
                }

                intervalMilliseconds = 1000 * (nowInterval.IntervalValue.Hours * 60 * 60
                    + nowInterval.IntervalValue.Minutes * 60
                    + nowInterval.IntervalValue.Seconds);

                intervalMilliseconds = Math.Max(1000, intervalMilliseconds);		//  >= 1 second (to avoid overflow)
                intervalMilliseconds = Math.Min(1000*60*60*24, intervalMilliseconds);		// <= 1 day so we don't overload the timer

                // check for being past the next interval
                int nextIndex = index + 1;
                if (nextIndex < knownIntervals.Count)
                {
                    Interval nextInterval = (Interval)knownIntervals[nextIndex];

                    if (nowTimeSpan.Add(new TimeSpan(intervalMilliseconds * TimeSpan.TicksPerMillisecond)).
                        CompareTo(nextInterval.TimeStart) > 0)
                    {
                        // we will be past the next interval, so adjust to go off at the right time
                        intervalMilliseconds = (int)(nextInterval.TimeStart.TotalMilliseconds - nowTimeSpan.TotalMilliseconds);
                    }
                }

                // Stores the result on the list's own Interval object, which the caller receives,
                // so the value is overwritten on every call.
                nowInterval.IntervalMilliseconds = intervalMilliseconds;
            } // index

		    return nowInterval;
	    }

        //
        // Internal classes
        //
        public class Interval : ICloneable
        {
            /// <summary>
            /// XmlSerializer stores these by member name. UNKNOWN is 0, so it is the value of an
            /// aeMode never assigned.
            /// </summary>
            public enum AEMode_Kind
            {
                UNKNOWN = 0,
                MANUAL,
                BULB,
                AV,
                TV,
                P,
                NO_CHANGE
            };

            //
            // Fields
            //
            // Xml serialization automatically serializes enums, bools, numbers, strings, TimeSpans
            // Xml serialization automatically serializes classes, structs, if they have XmlSerializable attributes
            // Xml serialization detects and handles arrays (fixed or resizeable)
            // Xml serialization detects and handles array lists if each element is XmlSerializable
            // => Xml requires that string interval values be populated from private TimeSpans
            // Xml serialization ignores fields, properties with the XmlIgnore attribute

            private TimeSpan startTimeSpan;
            [XmlIgnore]
            public TimeSpan TimeStart
            {
                get { return startTimeSpan; }
                set { startTimeSpan = value; }
            }

            [XmlElement("TimeStartTimeSpan")]
            public string TimeStartTimeSpan
            {
                // TimeSpan.ToString writes forms like 01:30:00 that TimeSpan.Parse reads back;
                // malformed text in the XML throws FormatException during load.
                get { return TimeStart.ToString(); }
                set { TimeStart = TimeSpan.Parse(value); }
            }

            private TimeSpan intervalValue;
            [XmlIgnore]
            public TimeSpan IntervalValue
            {
                get { return intervalValue; }
                // Values under one second, including negative ones, become exactly one second; XML
                // loads pass through here, but the constructors write the field directly.
                set { intervalValue = value; if (intervalValue.TotalSeconds < 1)	// Don't like intervals of less than 1 second
                        intervalValue = new TimeSpan(0,0,1); }
            }
            [XmlElement("IntervalValueTimeSpan")]
            public string IntervalValueTimeSpan
            {
                get { return IntervalValue.ToString(); }
                set { IntervalValue = TimeSpan.Parse(value); }
            }

            private AEMode_Kind aeMode;
            public AEMode_Kind AEMode
            {
                get { return aeMode; }
                set { aeMode = value; }
            }

            private bool autoramp;
            public bool AutoRamp
            {
                get { return autoramp; }
                set { autoramp = value; }
            }

        //
        // Static Public
        //
        public static string AEModeName(AEMode_Kind aeMode)
        {
            switch (aeMode)
            {
                case AEMode_Kind.MANUAL:
                    return "Manual";
                case AEMode_Kind.BULB:
                    return "Bulb";
                case AEMode_Kind.AV:
                    return "Av";
                case AEMode_Kind.TV:
                    return "Tv";
                case AEMode_Kind.P:
                    return "Program";
                case AEMode_Kind.NO_CHANGE:
                    return "No Change";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Case-insensitive inverse of AEModeName: Parse(AEModeName(k)) returns k for every kind.
        /// Null or unmatched text gives UNKNOWN.
        /// </summary>
        public static AEMode_Kind Parse(string aeModeAsString)
        {
            if (String.Compare("Manual", aeModeAsString, true) == 0)
                return AEMode_Kind.MANUAL;
            else if (String.Compare("Bulb", aeModeAsString, true) == 0)
                return AEMode_Kind.BULB;
            else if (String.Compare("Av", aeModeAsString, true) == 0)
                return AEMode_Kind.AV;
            else if (String.Compare("Tv", aeModeAsString, true) == 0)
                return AEMode_Kind.TV;
            else if (String.Compare("Program", aeModeAsString, true) == 0)
                return AEMode_Kind.P;
            else if (String.Compare("No Change", aeModeAsString, true) == 0)
                return AEMode_Kind.NO_CHANGE;
            else
                return AEMode_Kind.UNKNOWN;
        }

        // Constructors
            public Interval()
            {
                startTimeSpan = new TimeSpan(0, 0, 0);
                intervalValue = new TimeSpan(0, 1, 0);
                aeMode = AEMode_Kind.NO_CHANGE;
                autoramp = false;
            }

            /// <summary>
            /// TimeStart is the whole hour only; minutes and seconds set the interval length, with
            /// both zero meaning 5 minutes. Example: (6, 0, 30) starts at 06:00:00 and repeats
            /// every 30 seconds. aeMode stays UNKNOWN here.
            /// </summary>
            public Interval(int hours, int minutes, int seconds)
            {
                startTimeSpan = new TimeSpan(hours, 0, 0);
                hours = Math.Max(0, hours);
                minutes = Math.Max(0, minutes);
                seconds = Math.Max(0, seconds);
                if (minutes == 0 && seconds == 0)
                    intervalValue = new TimeSpan(0, 5, 0);
                else
                    intervalValue = new TimeSpan(0, minutes, seconds);
            }

            /// <summary>
            /// Same start and length rules as the three-argument constructor; aeModeString goes
            /// through Parse, so unmatched text gives UNKNOWN.
            /// </summary>
            public Interval(int hours, int minutes, int seconds, string aeModeString, bool isAutoRamping)
            {
                startTimeSpan = new TimeSpan(hours, 0, 0);
                hours = Math.Max(0, hours);
                minutes = Math.Max(0, minutes);
                seconds = Math.Max(0, seconds);
                if (minutes == 0 && seconds == 0)
                    intervalValue = new TimeSpan(0, 5, 0);
                else
                    intervalValue = new TimeSpan(0, minutes, seconds);
                aeMode = Parse(aeModeString);
                autoramp = isAutoRamping;
            }

            public override string ToString()
            {
                return startTimeSpan.ToString();
            }

            [XmlIgnore]
            public string DisplayString
            {
                get
                {
                    string retval = startTimeSpan.ToString() + " / " + intervalValue.ToString();
                    // Mode and AutoRamp appear only for a real mode; AutoRamp alone is never
                    // shown. Example: 06:00:00 / 00:00:30 / Tv / AutoRamp.
                    if (aeMode != AEMode_Kind.NO_CHANGE && aeMode != AEMode_Kind.UNKNOWN)
                    {
                        retval = retval + " / " + AEModeName(aeMode);
                        if (autoramp)
                            retval += " / AutoRamp";
                    }

                    return retval;
                }
            }

            /// <summary>
            /// All fields are value types, so the memberwise copy is fully independent.
            /// </summary>
            public object Clone()
            {
                Interval newInterval = new Interval();
                newInterval = (Interval)this.MemberwiseClone();

                return newInterval;
            }

            /// <summary>
            /// Not serialized; set by IntervalAtTime for the step it returns.
            /// </summary>
            int millisecondsValue;
            [XmlIgnore]
            public int IntervalMilliseconds
            {
                get { return millisecondsValue; }
                set { millisecondsValue = value; }
            }

        } // Interval

        //
        // Non-static public
        //

        // sorts from lowest to highest TimeStart
        public class IntervalSettingsCompare: IComparer
        {
            /// <summary>
            /// Throws InvalidCastException for anything but Interval. ArrayList.Sort is not stable,
            /// so intervals with equal TimeStart may come out in either order.
            /// </summary>
            int IComparer.Compare( Object x, Object y )  
            {
  		        return TimeSpan.Compare(((Interval) x).TimeStart, ((Interval) y).TimeStart);

            }

        } // IntervalSettingsCompare

	} // IntervalSettings

} // namespace TordeVex
