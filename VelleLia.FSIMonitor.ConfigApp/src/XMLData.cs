/*
 * A flat record of device configuration values. Every value is a string, so numbers, ids and flags
 * are stored as text and are not parsed or range-checked here. The trailing comments sort the
 * fields into sections: setup, standstill, end limits, overspeed, acceleration and identification.
 * It is a public class with public fields and an implicit parameterless constructor, which fits
 * XmlSerializer's defaults. Under those defaults, each field becomes a child element named after
 * the field and written in declaration order. Reordering or renaming fields therefore changes the
 * XML shape.
 */
using System.Xml.Serialization;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public class XMLData
    {
        /// <summary>
        /// DBVersion carries no section tag, unlike most fields that follow.
        /// </summary>
        public string DBVersion;
        public string SetupFunction; //setup
        public string SetupUnitId; //setup
        public string SetupUnitStandstillId; //setup
        public string SetupUnitEndLimitsId; //setup
        public string SetupUnitSpeedId; //setup
        public string SetupUnitAccelerationId; //setup
        public string SetupUnitPositionFixedId; //setup
        public string SetupUnitPercentId; //setup
        public string SetupUnitNoUnitId; //setup
        public string SetupUnitRatio1; //setup
        public string SetupUnitRatio2; //setup
        public string SetupUnitCircumference; //setup
        public string SetupUnitPinionWheelModule; //setup
        public string SetupDirectionId; //setup
        public string SetupHysteresisPosition; //setup
        public string SetupMaxAcknowledges; //setup
        public string SetupHysteresisSpeedAcc; //setup
        public string SetupDigitalOutputTypeId; //setup
        public string SetupStatusMonitoringTypeId; //setup
        public string SetupAlarmResetDigitalInputId; //setup
        public string SetupAlarmResetDigitalInputTypeId; //setup
        public string SetupAlarmResetAutomaticEndLimits; //setup
        public string SetupAlarmResetPowerCycleStandstill; //setup
        public string SetupAlarmResetPowerCycleOverspeed; //setup
        public string SetupAlarmResetPowerCycleAcceleration; //setup

        public string StandstillUnitTimeId; //standstill
        public string StandstillMaximumMovement; //standstill
        public string StandstillMaximumTimeMovement; //standstill
        public string StandstillDigitalOutputId; //standstill

        /// <summary>
        /// SetupZeroPosition is tagged special, not setup, and sits apart from the setup block
        /// despite its prefix.
        /// </summary>
        public string SetupZeroPosition; //special
        
        public string EndLimitsOperatingRangeZeroPositionPos; //endLimits
        public string EndLimitsOperatingRangeZeroPositionNeg; //endLimits
        public string EndLimitsName1; //endLimits
        public string EndLimitsName2; //endLimits
        /// <summary>
        /// Each of the end limits, overspeed and acceleration sections has a Counts field beside
        /// fields numbered 0 and 1. The layout therefore holds at most two entries per section,
        /// whatever value a Counts string carries.
        /// </summary>
        public string EndLimitsCounts; //endLimits
        public string EndLimits0DigitalOutputId; //endLimits
        public string EndLimits1DigitalOutputId; //endLimits

        public string OverspeedCounts; //overspeed
        public string Overspeed0SpeedLimit1; //overspeed
        public string Overspeed0SpeedLimit2; //overspeed
        public string Overspeed0DigitalOutputId; //overspeed
        public string Overspeed1SpeedLimit1; //overspeed
        public string Overspeed1SpeedLimit2; //overspeed
        /// <summary>
        /// Only entry 1 has a digital input id; entry 0 has an output id alone. The acceleration
        /// section below repeats this pattern.
        /// </summary>
        public string Overspeed1DigitalInputId; //overspeed
        public string Overspeed1DigitalOutputId; //overspeed

        public string AccelerationCounts; //acceleration
        public string Acceleration0AccelerationLimit1; //acceleration
        public string Acceleration0AccelerationLimit2; //acceleration
        public string Acceleration0DigitalOutputId; //acceleration
        public string Acceleration1AccelerationLimit1; //acceleration
        public string Acceleration1AccelerationLimit2; //acceleration
        public string Acceleration1DigitalInputId; //acceleration
        public string Acceleration1DigitalOutputId; //acceleration

        public string SetupIdentification; //identification
        /// <summary>
        /// ConfigCRC8 is the last field and carries no section tag. Under XmlSerializer's defaults,
        /// a null string field is left out of the written XML.
        /// </summary>
        public string ConfigCRC8;
    }
}
