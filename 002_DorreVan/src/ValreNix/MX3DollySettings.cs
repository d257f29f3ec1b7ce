/*
 * Holds the settings for a three-axis motion-control run: shot interval, shot limit, a running
 * shot count, trigger and start options, and one MX3AxisSettings per axis. The class is
 * serializable and exposes public properties, so its values can be saved and restored, but the
 * shot count is kept out of XML. Clone builds an independent copy with fresh copies of each axis,
 * so editing the copy never changes the original.
 */
using System;

using System.Windows.Forms;
using System.IO.Ports;


namespace ValreNix
{
    [Serializable()]
    public class MX3DollySettings : ICloneable
    {
        /// <summary>
        /// These static values give the current settings format version, while the instance fields
        /// below record the version an object was created or loaded with.
        /// </summary>
        public static int MajorVersion = 1;
        public static int MinorVersion = 0;
        public int majorVersion;
        public int minorVersion;

        double mX3_Interval;
        bool   mX3_ShootMoveShoot;
        bool   mX3_External;
        bool   mX3_DelayStart;
        int    mX3_MaxShots;
        int    mX3_ShotsFired;

        /// <summary>
        /// The constructor fills this public field with three axes, and Clone relies on that count.
        /// </summary>
        public MX3AxisSettings[] Axis;

        #region Public Properties

        public bool MX3_DelayStart
        {
            get { return mX3_DelayStart; }
            set { mX3_DelayStart = value; }
        }
        public bool MX3_External
        {
            get { return mX3_External; }
            set { mX3_External = value; }
        }
        public double MX3_Interval
        {
            get { return mX3_Interval; }
            set { mX3_Interval = value; }
        }
        public int MX3_MaxShots
        {
            get { return mX3_MaxShots; }
            set { mX3_MaxShots = value; }
        }
        /// <summary>
        /// XmlSerializer skips this property, so a deserialized object keeps the constructor's
        /// count of 0 instead of a saved value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int MX3_ShotsFired
        {
            get { return mX3_ShotsFired; }
            set { mX3_ShotsFired = value; }
        }
        public bool MX3_ShootMoveShoot
        {
            get { return mX3_ShootMoveShoot; }
            set { mX3_ShootMoveShoot = value; }
        }

        #endregion Public propertiess

        #region Constructor Destructor

        public MX3DollySettings()
        {
            // Every new object is stamped with the current format version.
            majorVersion  = MajorVersion;
            minorVersion  = MinorVersion;
            mX3_Interval = 10;
            mX3_ShootMoveShoot  = true;
            mX3_External = false;
            mX3_DelayStart = false;
            mX3_MaxShots = 360;
            mX3_ShotsFired = 0;
            Axis = new MX3AxisSettings[3];
            Axis[0] = new MX3AxisSettings();
            Axis[1] = new MX3AxisSettings();
            Axis[2] = new MX3AxisSettings();
		}

        #endregion Constructor Destructor

        #region object override

        public object Clone()
        {
            // Starting from a fresh object gives the copy its own Axis array, so the copy and the
            // original never share it.
            MX3DollySettings ds = new MX3DollySettings();
            // The stored version is copied over the constructor's current one, so a copy of loaded
            // settings keeps its loaded version.
            ds.majorVersion = majorVersion;
            ds.minorVersion = minorVersion;
            ds.mX3_Interval = mX3_Interval;
            ds.mX3_ShootMoveShoot = mX3_ShootMoveShoot;
            ds.mX3_External = mX3_External;
            ds.mX3_DelayStart = mX3_DelayStart;
            ds.mX3_MaxShots = mX3_MaxShots;
            ds.mX3_ShotsFired = mX3_ShotsFired;
            // Exactly three axes are copied, matching the constructor, and each is cloned so that
            // changing a copied axis leaves this object's axis untouched.
            for (int i = 0; i < 3; i++)
                ds.Axis[i] = (MX3AxisSettings)Axis[i].Clone();
            return ds;
        }

        #endregion object override

        #region MX3AxisSettings

        [Serializable()]
        public class MX3AxisSettings : ICloneable
        {
            #region Member variables

            /// <summary>
            /// All fields are value types, which is what lets Clone rely on a shallow copy.
            /// </summary>
            private bool mDirection, mEngaged, mRotary;
            private long mStart, mRampIn, mRampOut;
            private double mVelocity;

            #endregion  // Member Variables

            #region Public Properties

            public bool Direction
            {
                get { return mDirection; }
                set { mDirection = value; }
            }
            public bool Engaged
            {
                get { return mEngaged; }
                set { mEngaged = value; }
            }
            /// <summary>
            /// This property exposes the mStart field under the name LeadInOut, so that is the name
            /// the XML output uses.
            /// </summary>
            public long LeadInOut
            {
                get { return mStart; }
                set { mStart = value; }
            }
            public double Speed
            {
                get { return mVelocity; }
                set { mVelocity = value; }
            }
            public long RampIn
            {
                get { return mRampIn; }
                set { mRampIn = value; }
            }
            public long RampOut
            {
                get { return mRampOut; }
                set { mRampOut = value; }
            }
            public bool Rotary
            {
                get { return mRotary; }
                set { mRotary = value; }
            }

            #endregion Public Properties

            #region Constructor Destructor

            /// <summary>
            /// A new axis starts disengaged, with Direction true, speed 0.125, zero lead and ramps,
            /// and not rotary.
            /// </summary>
            public MX3AxisSettings()
            {
                mEngaged = false;
                mDirection = true;
                mVelocity = 0.125;
                mStart = 0;
                mRampIn = 0;
                mRampOut = 0;
                mRotary = false;
            }

            #endregion Constructor Destructor

            #region object override

            public object Clone()
            {
                MX3AxisSettings xs = new MX3AxisSettings();
                // Member by member copy for value types and immutable objects
                xs = (MX3AxisSettings)this.MemberwiseClone();
                return xs;
            }

            #endregion
        }

        #endregion MX3AxisSettings
    }
}
