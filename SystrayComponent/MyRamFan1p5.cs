/*
 * Holds a flat record of settings values grouped by name prefix (CPU_, GPU_, FAN_, MEM_, BSOD_),
 * nearly all as strings that start as null, plus one boolean flag. The class has no methods, so
 * any parsing, range checking or pairing of a value with its Maximum or Minimum field is left to
 * the code that reads it.
 */
using Newtonsoft.Json;
using System.Timers;
using System.Windows.Forms;

namespace SystrayComponent
{
    public class MyRamFan1p5
    {
        public string OperatingMode = null;

        /// <summary>
        /// The profile indexes are kept as text, so callers must convert them before using them as
        /// numbers; null lets a reader tell an unset index from one assigned an empty string.
        /// </summary>
        public string GamingProfileIndex = null;
        public string OfficeProfileIndex = null;
        public string TurboProfileIndex = null;
        public string FanBoostEnable = null;
        public string FAN_FanSwitchSpeedEnabled = null;
        public string FAN_FanSwitchSpeed = null;
        public string FAN_SafetyProtectNotify = null;
        public string FAN_SafetyProtect = null;
        /// <summary>
        /// Each limit field here sits beside a matching Maximum field, but nothing in this class
        /// keeps the value at or below that maximum.
        /// </summary>
        public string CPU_PL1 = null;
        public string CPU_PL1Maximum = null;
        public string CPU_PL2 = null;
        public string CPU_PL2Maximum = null;
        public string CPU_PL4 = null;
        public string CPU_PL4Maximum = null;
        public string CPU_CoreVoltage = null;
        public string CPU_CoreVoltageMaximum = null;
        public string CPU_OffsetCoreVoltage = null;
        public string CPU_OffsetCoreVoltageMaximum = null;
        public string CPU_TccOffsetSwitch = null;
        public string CPU_TccOffsetMaximum = null;
        public string CPU_TccOffset = null;
        public string CPU_OfficePowerSettingMode = null;
        public string GPU_CoreClockOffset = null;
        public string GPU_CoreClockOffsetMaximum = null;
        public string GPU_MemoryClockOffset = null;
        public string GPU_MemoryClockOffsetMaximum = null;
        public string GPU_TargetTemperature = null;
        /// <summary>
        /// Target temperature is the one CPU/GPU value with both Maximum and Minimum bounds, and
        /// assigning either bound does not clamp GPU_TargetTemperature.
        /// </summary>
        public string GPU_TargetTemperatureMaximum = null;
        public string GPU_TargetTemperatureMinimum = null;
        public string GPU_ConfigurableTGPSwitch = null;
        public string GPU_ConfigurableTGPTarget = null;
        public string GPU_ConfigurableTGPMaximum = null;
        public string GPU_ConfigurableTGPMinimum = null;
        public string GPU_DynamicBoostSwitch = null;
        public string GPU_DynamicBoost = null;
        public string GPU_DynamicBoostMaximum = null;
        public string GPU_DynamicBoostMinimum = null;
        /// <summary>
        /// This is the only non-string field, so a new instance reports false until it is assigned.
        /// </summary>
        public bool GPU_WhisperModeSupport = false;
        public string GPU_WhisperModeSwitch = null;
        public string GPU_WhisperModeSetting = null;
        public string GPU_WhisperModeMinFps_QUIETER = null;
        public string GPU_WhisperModeMinFps_QUIET = null;
        public string GPU_WhisperModeMinFps_BALANCED = null;
        public string GPU_WhisperModeMinFpsMaximum = null;
        public string GPU_WhisperModeMinFpsMinimum = null;
        public string CPU_AmdSPL = null;
        public string CPU_AmdSPPT = null;
        public string CPU_AmdFPPT = null;
        /// <summary>
        /// The prefix here is spelled Cpu_ rather than CPU_, so code that matches fields by exact
        /// name must use it as written.
        /// </summary>
        public string Cpu_AmdTccTarget = null;
        public string CPU_AmdOverClockSupport = null;
        public string CPU_AmdCoreFreq = null;
        public string CPU_AmdCoreFreqMaximum = null;
        public string CPU_AmdCoreVoltage = null;
        public string CPU_AmdCoreVoltageMaximum = null;
        public string MEM_MemoryOverClockSwitch = null;
        public string BSOD_DefaultNotify = null;
        public string BSOD_TimestampRestored = null;
        public string MEM_MemoryOverClockSupport = null;
        public string PowerMode = null;
    }
}
