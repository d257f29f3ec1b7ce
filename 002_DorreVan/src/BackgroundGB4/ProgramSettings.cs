/*
 * Holds the schedule of one program run (how often it runs, when it starts and ends) plus its
 * run-time status, and turns that schedule into concrete start and end moments. The TimeSpan
 * fields are hidden from XML serialization and travel through string properties that use
 * TimeSpan.ToString and TimeSpan.Parse. RelativeStartTime first picks the run day from the
 * frequency and then the start moment from the start condition, using the two RiseOrSet times of a
 * camera location. NextEndTime derives the end from a begin time. NextStartTime and
 * CLIDontRunToday chain the two for today and compare the result with the clock, while Frequency,
 * Start and End render the settings as short text.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace TordeVex {
	[Serializable()]
	public class ProgramSettings : System.ICloneable {
		/// <summary>
		/// The constructor copies the static MajorVersion and MinorVersion into these public
		/// instance fields, so a serialized object carries the numbers it was written with.
		/// </summary>
		public int majorVersion;
		public int minorVersion;
		public static int MajorVersion = 1;
		public static int MinorVersion = 0;

		/// <summary>
		/// Once is 0 and the others follow in order, so the stored numbers are 0 to 3.
		/// </summary>
		public enum RunHowOften : uint { Once=0, EveryDay, DaysOfTheWeek, SpecificDates }
		public enum RunWhen : uint { Immediately, AtSpecificTime, AtRelativeTime }
		public enum RelativeOffset : uint { BeforeSunrise, AfterSunrise, BeforeSunset, AfterSunset }	// the latitude and longitude is needed for these to work
		public enum EndWhen : uint { Manually, AtStep, AtSpecificTime, AtElapsedTime, AtRelativeTime }	// same as above
		public enum State : uint { Idle, Waiting, Beginning, Running, Paused, Ending }	// what the program is doing
	
		/// <summary>
		/// The initializers below are repeated in the constructor, so a default must be changed in
		/// both places to stay consistent.
		/// </summary>
		private RunHowOften runFrequency = RunHowOften.Once;
		/// <summary>
		/// Indexed by (int)DayOfWeek, where Sunday is 0 and Saturday is 6, so the array must keep
		/// exactly seven entries.
		/// </summary>
		private bool[] runDaysOfWeek = new bool[7]{true,true,true,true,true,true,true};
		[XmlArrayItem(typeof(System.DateTime))]
		private ArrayList runSpecificDates = new ArrayList();

		private RunWhen startCondition = RunWhen.Immediately;
		/// <summary>
		/// XmlSerializer cannot write a TimeSpan as readable text, so each TimeSpan field is
		/// ignored here and saved through a matching string property such as
		/// StartTimeOfDayTimeSpan.
		/// </summary>
		[XmlIgnore]
		public TimeSpan startTimeOfDay = new System.TimeSpan(8, 0, 0);

		private RelativeOffset startOffset = RelativeOffset.BeforeSunset;
		[XmlIgnore]
		public TimeSpan startTimeOffset = new TimeSpan(1, 0, 0);
		public bool waitForCameraToEngage = false;

		private EndWhen endCondition = EndWhen.Manually;
		private int endStepCount = 300;
		[XmlIgnore]
		public TimeSpan endDuration = new TimeSpan(0, 30, 0);
		[XmlIgnore]
		public TimeSpan endTimeOfDay = new TimeSpan(17, 0, 0);

		private RelativeOffset endOffset = RelativeOffset.AfterSunset;
		[XmlIgnore]
		public TimeSpan endTimeOffset = new TimeSpan (2,0,0);
	
		/// <summary>
		/// Run-time status that is reset by the constructor and not part of the saved schedule.
		/// </summary>
		[XmlIgnore]
		private State currentState = State.Idle;
		[XmlIgnore]
		private int completedStepCount = 0;
		[XmlIgnore]
		private DateTime timeStarted = DateTime.Now;

		/// <summary>
		/// Starts as null and is shared by reference with any clone.
		/// </summary>
		private IntervalSettings.Interval interval=null;

		[XmlIgnore]
		public int CompletedStepCount {
			get { return this.completedStepCount; }
			set { this.completedStepCount = value;}
		}
		
		[XmlIgnore]
		public State CurrentState {
			get { return this.currentState; }
			set { this.currentState = value;}
		}
		/// <summary>
		/// Round trip example: a 30-minute duration is written as "00:30:00" and parsed back by
		/// TimeSpan.Parse, which throws a FormatException on malformed text.
		/// </summary>
		[XmlElement("EndDurationTimeSpan")]
		public string EndDurationTimeSpan {
			get {return this.endDuration.ToString(); } 
			set { this.endDuration = TimeSpan.Parse(value);}
		}
		public RelativeOffset EndOffset {
			get {return this.endOffset; }
			set { this.endOffset = value; }
		}

		public int EndStepCount {
			get {return this.endStepCount; }
			set { this.endStepCount = value;}
		}
		[XmlElement("EndTimeOffsetTimeSpan")]
		public string EndTimeOffsetTimeSpan {
			get {return this.endTimeOffset.ToString(); } 
			set { this.endTimeOffset = TimeSpan.Parse(value);}
		}
		[XmlElement("EndTimeOfDayTimeSpan")]
		public string EndTimeOfDayTimeSpan {
			get {return this.endTimeOfDay.ToString(); } 
			set { this.endTimeOfDay = TimeSpan.Parse(value);}
		}
		public EndWhen EndCondition {
			get {return this.endCondition; }
			set { this.endCondition = value;}
		}
		public IntervalSettings.Interval Interval {
			get {return this.interval; }
			set { this.interval = value;}
		}
		/// <summary>
		/// The setter stores the caller's array itself, so later edits to that array change this
		/// schedule.
		/// </summary>
		public bool[] RunDaysOfWeek {
			get {return this.runDaysOfWeek; }
			set { this.runDaysOfWeek = value;}
		}
		public RunHowOften RunFrequency {
			get { return this.runFrequency;}
			set { this.runFrequency = value;}
		}

		/// <summary>
		/// Elements are expected to be boxed DateTime values, because Clone and RelativeStartTime
		/// cast each one to DateTime.
		/// </summary>
		public ArrayList RunSpecificDates {
			get {return this.runSpecificDates; }
			set { this.runSpecificDates = value; }
		}
		public RunWhen StartCondition {
			get { return this.startCondition;}
			set { this.startCondition = value; }
		}
		public RelativeOffset StartOffset {
			get {return this.startOffset; }
			set { this.startOffset = value; }
		}
		[XmlElement("StartOffsetTimeSpan")]
		public string StartOffsetTimeSpan {
			get {return this.startTimeOffset.ToString(); } 
			set { this.startTimeOffset = TimeSpan.Parse(value);}
		}

		[XmlElement("StartTimeOfDayTimeSpan")]
		public string StartTimeOfDayTimeSpan {
			get { return this.startTimeOfDay.ToString();}
			set { this.startTimeOfDay = TimeSpan.Parse(value); }
		}
		public DateTime TimeStarted {
			get { return this.timeStarted;}
			set { this.timeStarted = value; }
		}

		/// <summary>
		/// Resets every field to the same defaults as the initializers, and also stamps the object
		/// with the current versions and the current time.
		/// </summary>
		public ProgramSettings() {
			this.majorVersion = MajorVersion;
			this.minorVersion = MinorVersion;
			this.runFrequency = RunHowOften.Once;
			this.runDaysOfWeek = new bool[7]{true,true,true,true,true,true,true};
			this.runSpecificDates = new ArrayList();

			this.startCondition = RunWhen.Immediately;
			this.startTimeOfDay = new System.TimeSpan(8, 0, 0);

			this.startOffset = RelativeOffset.BeforeSunset;
			this.startTimeOffset = new TimeSpan(1, 0, 0);

			this.endCondition = EndWhen.Manually;
			this.endStepCount = 300;
			this.endDuration = new TimeSpan(0, 30,0);
			this.endTimeOfDay = new System.TimeSpan(17,0,0);

			this.endOffset = RelativeOffset.AfterSunset;
			this.endTimeOffset = new TimeSpan (2,0,0);
			
			this.currentState = State.Idle;
			this.completedStepCount = 0;
			this.timeStarted = DateTime.Now;
			this.waitForCameraToEngage = false;
			this.interval = null;

		}
		/// <summary>
		/// MemberwiseClone copies every field, then the day array and the date list are replaced
		/// with copies so that edits to the clone's days or dates leave this object unchanged. The
		/// interval reference stays shared.
		/// </summary>
		public object Clone() {
			ProgramSettings settings = new ProgramSettings();
			settings = (ProgramSettings)this.MemberwiseClone();
			settings.runDaysOfWeek = (bool[])this.runDaysOfWeek.Clone();
			settings.runSpecificDates = new ArrayList();
			foreach(DateTime date in this.runSpecificDates) {
				settings.runSpecificDates.Add(date);
			}
			// copy all the datetimes in the array
			return settings;
		}
		/// <summary>
		/// offsetdays shifts the search start from today, with 0 for today and 1 for tomorrow. A
		/// null location is replaced by a default CamLocation, so RiseOrSet is always called on an
		/// object.
		/// </summary>
		public DateTime RelativeStartTime(GBOptions.CamLocation camLocation, int offsetdays) {
			DateTime dateResult;
			DateTime baseday = DateTime.Today.AddDays(offsetdays);
			if(camLocation==null) camLocation=new GBOptions.CamLocation();
	
			switch(runFrequency) {
				case RunHowOften.Once:
					break;
				case RunHowOften.EveryDay:
					break;
				// Checks at most seven days starting at baseday. Example: today is Saturday and
				// only Monday is true, so Saturday and Sunday fail and baseday lands on Monday,
				// two days ahead. If no day is true, baseday ends up seven days later.
				case RunHowOften.DaysOfTheWeek:
					// find todays day or next day of the week that is true
					int dayswitched=0;
					bool found = false;
					while(!found && dayswitched<7) {
						if(runDaysOfWeek[((int)baseday.DayOfWeek)])
							found = true;
						else {
							// keep adding a day until one is found
							baseday = baseday.AddDays(1);
							dayswitched++;
						}
					}
					break;
				// Takes the first date in list order that is on or after baseday, so the list
				// order decides the result. The time of day is dropped, and if no date qualifies,
				// baseday stays unchanged.
				case RunHowOften.SpecificDates:
					bool dateFound = false;

					IEnumerator selectedDates = this.runSpecificDates.GetEnumerator();
					while(selectedDates.MoveNext() && !dateFound) {
						DateTime checkdate = (DateTime)selectedDates.Current;
						if(DateTime.Compare(baseday, checkdate)<=0) {
							baseday = new DateTime(checkdate.Year, checkdate.Month, checkdate.Day);
							dateFound=true;
						}
					}
					break;

			}

			// calculate absolutetimes based on the day now
			DateTime sunriseT = camLocation.RiseOrSet(baseday, true);
			DateTime sunsetT = camLocation.RiseOrSet(baseday, false);
			
			// Both rise and set are computed for baseday before the switch because only the chosen
			// offset uses one of them. For AtSpecificTime only the hours, minutes and seconds of
			// startTimeOfDay are used, so 08:00 gives baseday at 08:00:00.
			switch(startCondition) {
					case RunWhen.AtSpecificTime:
					dateResult = new DateTime (baseday.Year, baseday.Month, baseday.Day, this.startTimeOfDay.Hours, this.startTimeOfDay.Minutes, this.startTimeOfDay.Seconds);
					break;
				case RunWhen.AtRelativeTime:
					switch(startOffset) {
						case RelativeOffset.AfterSunrise:
							dateResult = sunriseT.Add(this.startTimeOffset);
							break;
						case RelativeOffset.BeforeSunrise:
							dateResult = sunriseT.Subtract(this.startTimeOffset);
							break;
						case RelativeOffset.AfterSunset:
							dateResult = sunsetT.Add(this.startTimeOffset);
							break;
						case RelativeOffset.BeforeSunset:
							dateResult = sunsetT.Subtract(this.startTimeOffset);
							break;
						default:
							dateResult = sunriseT;
							break;
					}
					break;
					
				// The Ticks comparison works because baseday is always a midnight value here. On
				// today the result is the current moment, and on a later day it is that day's
				// midnight.
				case RunWhen.Immediately:
					// if today then use now
					if(DateTime.Today.Ticks==baseday.Ticks)
						dateResult = DateTime.Now;
					else
						dateResult = new DateTime(baseday.Year, baseday.Month, baseday.Day, 0,0, 0);
					break;
				default:
					dateResult = DateTime.Now;
					break;
			}
	
			return dateResult;

		}
		/// <summary>
		/// With a null location every end condition is skipped and the end equals timeBegin.
		/// Example for AtStep: 300 steps times a 10-second interval gives 3000 seconds, so the end
		/// is 50 minutes after timeBegin. Manually yields now plus one day. Any result earlier than
		/// timeBegin is pushed forward by exactly one day, so a 17:00 end with a 22:00 begin
		/// becomes 17:00 the next day.
		/// </summary>
		public DateTime NextEndTime(DateTime timeBegin, GBOptions.CamLocation camLocation, TimeSpan interval) {
			// need to get the abosolute sunset/rise time for the given day
			DateTime dateResult;
			// The rise, set and specific-time cases take their day from this copy of timeBegin,
			// not from today.
			DateTime baseday = new DateTime(timeBegin.Ticks);
			if(camLocation != null ) {
				// calculate absolutetimes based on the day now
				DateTime sunriseT = camLocation.RiseOrSet(baseday, true);
				DateTime sunsetT = camLocation.RiseOrSet(baseday, false);
			
				switch(endCondition) {
						case EndWhen.Manually:
						dateResult = new DateTime(DateTime.Now.Ticks+(long)(TimeSpan.TicksPerDay));
						break;
					case EndWhen.AtStep:
						// the number of steps in the day times the time interval
						dateResult = new DateTime(timeBegin.Ticks + endStepCount*interval.Ticks); 
						break;
					case EndWhen.AtSpecificTime:
						dateResult = new DateTime (baseday.Year, baseday.Month, baseday.Day, this.endTimeOfDay.Hours, this.endTimeOfDay.Minutes, this.endTimeOfDay.Seconds);
						break;
					case EndWhen.AtElapsedTime:
						dateResult = new DateTime(timeBegin.Ticks+this.endDuration.Ticks);
						break;
					case EndWhen.AtRelativeTime:
						switch(endOffset) {
							case RelativeOffset.AfterSunrise:
								dateResult = sunriseT.Add(this.endTimeOffset);
								break;
							case RelativeOffset.BeforeSunrise:
								dateResult = sunriseT.Subtract(this.endTimeOffset);
								break;
							case RelativeOffset.AfterSunset:
								dateResult = sunsetT.Add(this.endTimeOffset);
								break;
							case RelativeOffset.BeforeSunset:
								dateResult = sunsetT.Subtract(this.endTimeOffset);
								break;
							default:
								dateResult = sunriseT;
								break;
						}
						break;
					default: dateResult = new DateTime(timeBegin.Ticks);
						break;
				}
			} else 
				// no location set
				dateResult = new DateTime(timeBegin.Ticks);
			// if the end comes before the begin move it to the next day
			if(DateTime.Compare(dateResult, timeBegin)<0)
				dateResult = new DateTime(dateResult.Ticks +(long) (TimeSpan.TicksPerDay));
			return dateResult;
		}
		
		/// <summary>
		/// The parameter is passed to NextEndTime as the step interval, so it only matters for
		/// AtStep.
		/// </summary>
		public DateTime NextStartTime(GBOptions.CamLocation camLocation, TimeSpan duration)
		{
			DateTime tBegin = RelativeStartTime(camLocation,0);
			DateTime tEnd = NextEndTime(tBegin, camLocation, duration);
			// If today's run has already ended, the start is recomputed from tomorrow. Only the
			// begin time is returned.
			if(DateTime.Compare(DateTime.Now, tEnd)>0) {
				// since it has already finished use the next day
				tBegin = RelativeStartTime(camLocation, 1);
					tEnd = NextEndTime(tBegin, camLocation, duration);
			}
			return tBegin;

		}
		/// <summary>
		/// Returns true only when AutoExitOnProgramEnd is set and either today is not a selected
		/// weekday under DaysOfTheWeek or today's computed end has already passed. In every other
		/// case it returns false.
		/// </summary>
		public bool CLIDontRunToday(Project proj, GBOptions.CamLocation camLocation,TimeSpan duration) {
			// special case , command line says run only until program ends if its once whether by forever or specific date
			bool gotoNextday = true;
			DateTime dateNow = DateTime.Now;
			int day = (int)dateNow.DayOfWeek;
			if(proj.Setup.AutoExitOnProgramEnd) {
				// if days of the week are required today has to be one of them to run
				if(runFrequency==RunHowOften.DaysOfTheWeek) {
					if(!runDaysOfWeek[day]) {
						gotoNextday = false;
					}
				}

				// if the end time comes before now it was already missed today
				DateTime timeBegin = RelativeStartTime(camLocation,0);
				DateTime timeEnd = NextEndTime(timeBegin, camLocation, duration);
				if(DateTime.Compare(DateTime.Now, timeEnd)>0) {
					gotoNextday=false;
				}
			}

			// The flag is cleared when today is ruled out, so it is negated here to mean "don't
			// run today".
			return !gotoNextday;
			}

		/// <summary>
		/// Builds text such as "Frequency: Monday Friday" when only those two days are true, always
		/// listing days from Sunday to Saturday.
		/// </summary>
		public string Frequency() {

			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("Frequency: ");
			switch(this.runFrequency) {
				case RunHowOften.Once:
					buf.Append("Once");
					break;
				case RunHowOften.EveryDay:
					buf.Append("EveryDay");
					break;
				case RunHowOften.DaysOfTheWeek:
					// which days
					if(runDaysOfWeek[(int)DayOfWeek.Sunday]) buf.Append(" " + DayOfWeek.Sunday.ToString());
					if(runDaysOfWeek[(int)DayOfWeek.Monday]) buf.Append(" " + DayOfWeek.Monday.ToString());
					if(runDaysOfWeek[(int)DayOfWeek.Tuesday]) buf.Append(" " + DayOfWeek.Tuesday.ToString());
					if(runDaysOfWeek[(int)DayOfWeek.Wednesday]) buf.Append(" " + DayOfWeek.Wednesday.ToString());
					if(runDaysOfWeek[(int)DayOfWeek.Thursday]) buf.Append(" " + DayOfWeek.Thursday.ToString());
					if(runDaysOfWeek[(int)DayOfWeek.Friday]) buf.Append( " "+DayOfWeek.Friday.ToString());
					if(runDaysOfWeek[(int)DayOfWeek.Saturday]) buf.Append( " "+ DayOfWeek.Saturday.ToString());
					break;
				case RunHowOften.SpecificDates:
					buf.Append(" specific dates");
					break;
			}
			return buf.ToString();
		}
		/// <summary>
		/// An AtRelativeTime start of one hour before sunset reads "Start: 01:00:00 before sunset".
		/// Any start condition other than the two explicit cases prints as Immediately.
		/// </summary>
		public string Start() {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("Start: ");
			switch(this.startCondition) {
				case RunWhen.AtSpecificTime:
					buf.Append(this.startTimeOfDay.ToString());
					break;
				case RunWhen.AtRelativeTime:
					buf.Append(this.startTimeOffset.ToString());
					switch(this.startOffset) {
						case RelativeOffset.AfterSunrise:
							buf.Append(" after sunrise");
							break;
						case RelativeOffset.BeforeSunrise:
							buf.Append(" before sunrise");
							break;
						case RelativeOffset.AfterSunset:
							buf.Append(" after sunset");
							break;
						case RelativeOffset.BeforeSunset:
							buf.Append(" before sunset");
							break;
					}
				break;
				case RunWhen.Immediately:
				default:
					buf.Append(" Immediately");
					break;

			}
			return buf.ToString();
		}
		/// <summary>
		/// AtStep with 300 steps reads "End:  after 300 steps", with two spaces because the label
		/// and the phrase both add one. An undefined end condition leaves only the label.
		/// </summary>
		public string End() {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("End: ");
			switch(this.endCondition) {
				case EndWhen.Manually:
					buf.Append(" Manually");
					break;
				case EndWhen.AtStep:
					buf.Append(String.Format(" after {0} steps" ,this.endStepCount));
					break;
				case EndWhen.AtSpecificTime:
					buf.Append(this.endTimeOfDay.ToString());
					break;
				case EndWhen.AtElapsedTime:
					buf.Append(String.Format(" after {0} ", this.endDuration.ToString()));
					break;
				case EndWhen.AtRelativeTime:
					buf.Append(this.endTimeOffset.ToString());
					switch(this.endOffset) {
						case RelativeOffset.AfterSunrise:
							buf.Append(" after sunrise");
							break;
						case RelativeOffset.BeforeSunrise:
							buf.Append(" before sunrise");
							break;
						case RelativeOffset.AfterSunset:
							buf.Append(" after sunset");
							break;
						case RelativeOffset.BeforeSunset:
							buf.Append(" before sunset");
							break;
					}
					break;

			}
			return buf.ToString();
		}
}
}
