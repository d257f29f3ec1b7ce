using System;
using TalmeVio;

namespace GBOptions
{
    /// <summary>
    /// How a pan/tilt head is set up: speeds, power, directions and the motors on its iris and aux axes.
    /// </summary>
    [Serializable()]
    public class PanTiltSetup : ICloneable
    {
        public enum PanTiltHoldingPower { REGULAR, LOW, OFF }
        public enum PanTiltMovingPower { HIGH, REGULAR, LOW }

        public Position Speed = new Position(5, 5);
        public PanTiltHoldingPower PanHoldingPower = PanTiltHoldingPower.REGULAR;
        public PanTiltHoldingPower TiltHoldingPower = PanTiltHoldingPower.REGULAR;
        public PanTiltMovingPower PanMovingPower = PanTiltMovingPower.REGULAR;
        public PanTiltMovingPower TiltMovingPower = PanTiltMovingPower.HIGH;
        public bool CalibrateOnPowerUp = false;
        /// <summary>The pan axis counts counter-clockwise.</summary>
        public bool CCW = false;
        /// <summary>The tilt axis counts the other way.</summary>
        public bool Aux = false;
        /// <summary>The aux axis counts the other way.</summary>
        public bool AuxCCW = false;
        public bool ReversePan = false, ReverseTilt = false, ReverseAux = false;
        public IrisStepper IrisStepper = new IrisStepper("Berkey", 200, 16, 10.0, 58);
        public CineLens CineLens = new CineLens("Zeiss 15mm Duclos", 13.0, 2.8, 22);
        public AuxStepper AuxStepper = new AuxStepper();

        /// <summary>The counting direction of each axis, +1 or -1.</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Position Sense
        {
            get { return Signs(CCW, Aux, AuxCCW); }
            set { CCW = value.Pan < 0; Aux = value.Tilt < 0; AuxCCW = value.Aux < 0; }
        }

        /// <summary>The direction the user reversed each axis to, +1 or -1.</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Position ReverseDirection
        {
            get { return Signs(ReversePan, ReverseTilt, ReverseAux); }
            set { ReversePan = value.Pan < 0; ReverseTilt = value.Tilt < 0; ReverseAux = value.Aux < 0; }
        }

        private static Position Signs(bool pan, bool tilt, bool aux)
        {
            return new Position(pan ? -1 : 1, tilt ? -1 : 1, aux ? -1 : 1);
        }

        public object Clone()
        {
            PanTiltSetup setup = (PanTiltSetup)MemberwiseClone();
            setup.Speed = (Position)Speed.Clone();
            return setup;
        }
    }

    /// <summary>
    /// The stepper motor that turns a cine lens's iris ring.
    /// </summary>
    [Serializable()]
    public class IrisStepper
    {
        public string Name { get; set; }
        public int MotorSteps, MicroStepping, GearTeeth;
        public double GearRatio;

        public IrisStepper()
        {
        }

        public IrisStepper(string name, int motorSteps, int microStepping, double gearRatio, int gearTeeth)
        {
            Name = name;
            MotorSteps = motorSteps;
            MicroStepping = microStepping;
            GearRatio = gearRatio;
            GearTeeth = gearTeeth;
        }
    }

    /// <summary>
    /// A cine lens with a geared iris: its f-stop range, and as APEX Av values (log2 of the f-number squared).
    /// </summary>
    [Serializable()]
    public class CineLens
    {
        public string Name { get; set; }
        public double GearTeeth, MinFStop, MaxFStop;

        public double minAValue
        {
            get { return Math.Log(MinFStop * MinFStop, 2); }
        }

        public double maxAValue
        {
            get { return Math.Log(MaxFStop * MaxFStop, 2); }
        }

        public CineLens()
        {
            Name = "";
        }

        public CineLens(string name, double gearTeeth, double minFStop, double maxFStop)
        {
            Name = name;
            GearTeeth = gearTeeth;
            MinFStop = minFStop;
            MaxFStop = maxFStop;
        }
    }

    /// <summary>
    /// The stepper motor on the aux axis (a slider or dolly): steps, gearing and the pulley that turns it into distance.
    /// </summary>
    [Serializable()]
    public class AuxStepper
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public double MotorSteps, MicroStepping, GearRatio, GearDiameter;

        public AuxStepper()
        {
            Name = "";
            Description = "";
        }

        public AuxStepper(string name, double motorSteps, double microStepping, double gearRatio, double gearDiameter, string description)
        {
            Name = name;
            MotorSteps = motorSteps;
            MicroStepping = microStepping;
            GearRatio = gearRatio;
            GearDiameter = gearDiameter;
            Description = description;
        }
    }
}
