/*
 * Holds a pan/tilt move: user-set start and end positions, the number of steps for the move,
 * ease-in/out settings and preview options, plus runtime position, velocity and step index that
 * XML serialization skips. DynamicPanTilt works out a single step of a move, either evenly or with
 * a velocity that ramps up, is capped and then tightens near the end. It keeps no state between
 * calls: the caller passes begin position, velocity and step index each time, and only the ease
 * fields are read from the object.
 */
using System;
using TalmeVio;
using System.Xml.Serialization;

namespace TordeVex
{
	/// <summary>
	/// Summary description for PanTiltSettings.
	/// </summary>
	[Serializable]
	public class PanTiltSettings : ICloneable {

		public static int MajorVersion = 1;
		public static int MinorVersion = 0;

		/// <summary>
		/// Instance copies of the static version numbers, set in the constructor; as public fields
		/// they are serialized with the settings.
		/// </summary>
		public int majorVersion;
		public int minorVersion;

		//calculated camera pan/tilt data
		private bool active;

		//Start and end positions chosen by user
		TalmeVio.Position startPosition;
		TalmeVio.Position endPosition;

		//Calculated position when using auto-ramp
		TalmeVio.Position currentPosition;
		TalmeVio.Position currentVelocity;

		int stepNext; //used only for state at runtime
		int stepCount;

		bool easeInOut;
		int easeInOutSteps;

		double previewFPS;
		bool previewing;

		[XmlIgnore] public bool Previewing { get { return previewing; } set { previewing = value; } } 				//Are we in preview mode?

		[XmlIgnore] public int StepNext { get { return stepNext; } set { stepNext = value; } }				//What number step to take next
		public int StepCount { get { return stepCount; } set { stepCount = value; } }				//How many total frames to cover this range
		public bool EaseInOut { get { return easeInOut; } set { easeInOut = value; } }	//Ramp pan/tilt moves slowly at beginning and end?
		public int  EaseInOutSteps { get { return easeInOutSteps; } set { easeInOutSteps = value; } }			//How many camera steps to take to accelerate and decelerate
		public double PreviewFPS { get { return previewFPS; } set { previewFPS = value; } }

		[XmlIgnore] public Position CurrentVelocity { get { return currentVelocity; } set { currentVelocity = value; } }
		[XmlIgnore] public Position CurrentPosition { get { return currentPosition; } set { currentPosition = value; } }
		public Position StartPosition { get { return startPosition; } set { startPosition = value; } }	//Starting pan and tilt
		public Position EndPosition { get { return endPosition; } set { endPosition = value; } }			//Finish pan and tilt
		public bool Active { get { return active; } set { active = value; } } //If pan/tilt values are calculated and usable, e.g. start and end are set.

		public PanTiltSettings() {
			majorVersion = MajorVersion;
			minorVersion = MinorVersion;

			active = false;
			startPosition = new TalmeVio.Position();
			endPosition = new TalmeVio.Position();
			currentVelocity = new TalmeVio.Position();
			currentPosition = new TalmeVio.Position();
			stepCount = 360;
			easeInOut = true;
			easeInOutSteps = 30;
			previewFPS = 4.0;
			previewing = false;
			ResetStepNext();
		}

		/// <summary>
		/// MemberwiseClone makes a shallow copy, so any reference-typed fields end up shared with
		/// the original.
		/// </summary>
		public object Clone() {
			PanTiltSettings ptSet = new PanTiltSettings();
			ptSet = (PanTiltSettings)this.MemberwiseClone();

			return ptSet;
		}

		public void ResetStepNext() { stepNext = 0; }

		/// <summary>
		/// Travel is start minus begin, so start is the target of the move; when no steps remain,
		/// the result snaps to start with zero motion.
		/// </summary>
		public void DynamicPanTilt( Position start, Position begin, Position velocity, int stepNextParm, int stepCountParm, out Position current, out Position motion ) {
			current = (Position)begin.Clone();
			motion = new Position( 0.0, 0.0 );

			Position travel = new Position( start.StepsPan - begin.StepsPan, start.StepsTilt - begin.StepsTilt );

			int stepsLeft = stepCountParm - stepNextParm;
			double motionPan = 1.0;
			double motionTilt = 0.0;

			if( stepsLeft <= 0 ) {
				current = (Position)start.Clone();
				motion = new Position( 0.0, 0.0 );
			} else if ( easeInOut == false ) {
				if( stepsLeft > 0 ) {
					// The remaining travel is split evenly over stepsLeft + 1 steps; 100 pan steps
					// to go with stepsLeft 9 move 10 per step.
					motionPan = travel.StepsPan / (double)( stepsLeft + 1 );
					motionTilt = travel.StepsTilt / (double)( stepsLeft + 1 );

					motion = new Position( motionPan, motionTilt );
					current = new Position( begin.StepsPan + motionPan, begin.StepsTilt + motionTilt );
				} else {
					motion = new Position( 0.0, 0.0 );
					current = new Position( start.StepsPan, start.StepsTilt );
				}
			} else {
				current = (Position)start.Clone();
				motion = new Position( 0.0, 0.0 );

				double deltaPan = 0;
				double deltaTilt = 0;

				// While a full ramp is still ahead, the cap is travel over (stepsLeft + 1 -
				// easeInOutSteps/2): travel 100, stepsLeft 49 and 30 ease steps give about 2.86
				// per step. Nearer the end, the cap is twice the remaining travel over stepsLeft +
				// 1.
				if( stepsLeft >= easeInOutSteps ) {
					deltaPan = travel.StepsPan / (stepsLeft + 1 - (double)easeInOutSteps/2.0);
					deltaTilt = travel.StepsTilt / (stepsLeft + 1 - (double)easeInOutSteps/2.0);
				} else {
					deltaPan = travel.StepsPan * 2.0 / Math.Min( easeInOutSteps, stepsLeft + 1);
					deltaTilt = travel.StepsTilt * 2.0 / Math.Min( easeInOutSteps, stepsLeft + 1);
				}

				// Velocity grows by the cap divided by the ramp length (2.86/30, about 0.095) and
				// is then clamped at the cap; the sign of the increment picks Min or Max, so
				// negative moves clamp the same way.
				double velPanInc = deltaPan/Math.Min( easeInOutSteps, stepsLeft );
				double velTiltInc = deltaTilt/Math.Min( easeInOutSteps, stepsLeft );


				if( velPanInc > 0 ) motionPan = Math.Min( deltaPan, velocity.StepsPan + velPanInc );
				else motionPan = Math.Max( deltaPan, velocity.StepsPan + velPanInc );

				if( velTiltInc > 0 ) motionTilt = Math.Min( deltaTilt, velocity.StepsTilt + velTiltInc );
				else motionTilt = Math.Max( deltaTilt, velocity.StepsTilt + velTiltInc );

				motion = new Position( motionPan, motionTilt );
				current = new Position( begin.StepsPan + motionPan, begin.StepsTilt + motionTilt );
			}
		}
	}
}
