using System;

namespace GBOptions
{
    /// <summary>
    /// How the auto-ramp works: ISO and Av steps, HDR, switching the AE mode, Av ramping, the wizard,
    /// twilight and diurnal ramping.
    /// </summary>
    [Serializable()]
    public class AutoRampOptions
    {
        /// <summary>The range of sun angles twilight ramping may be set within.</summary>
        public static double MaxTwilightSunAngle = 20.0, MinTwilightSunAngle = -20.0;

        public bool UseISOWithNDFilters = false;
        public bool UseISOSmallSteps = false;
        public bool UseAvSmallSteps = false;
        public bool UseISOCalibrationTable = false;
        public bool ShowTEVScriptControls = false;
        public bool EnableAutoRampHDR = false;
        public bool SkipRawInCameraHDR = false;
        public bool ManuallySwitchAEMode = false;
        public bool ExternallySwitchAEMode = false;
        public bool ExplainManuallySwitchAEMode = true;
        public bool ExplainExternallySwitchAEMode = true;
        public string SwitchToBulb = "";
        public string SwitchToManual = "";
        public bool RunAEModeProgram = true;
        public bool SetAEModeRegistry = false;
        public bool EnableAvRamping = false;
        public bool EnableAvRampingExplained = true;
        public bool UseLogAvRamp = false;
        public bool UseCosineAvRamp = false;
        public bool ShowWizard = true;
        public bool UseTwilightSensitivity = false;
        public double MinimumTwilightIntervalSeconds = 2.0, MinimumTwilightIntervalSecondsFloor = 1.0;
        public double RamperMaxSunAngle = 0.0, RamperMinSunAngle = -10.0;
        public double RamperMaxTwilightSunAngle = 6.0, RamperMinTwilightSunAngle = -18.0;
        public double RamperMaxInterval = 600.0, RamperMinInterval = 1.0;
        public bool DiurnalMode = false;
        public int MinimumDiurnalChangeIntervalMinutes = 30;
        public double NonDiurnalDeltaStops = 1.0;
        public bool RecalcProgramPlanOnBegin = false;
    }
}
