/*
 * Fills the ConfigUnit record that the device-side configuration is built from, then saves it.
 * Preset loads the record for configuration 1, blanks every field it lists to zero or an empty
 * name, and saves it again under id 1. PrepareData loads the record for a given configuration id
 * and fills each field from the setup, standstill, end-limit, overspeed and acceleration handlers.
 * Along the way it maps stored ids to FSI bit codes through the units, directions, inputs and
 * outputs handlers, then saves. The order of steps in PrepareData matters, because several fields
 * are derived from fields written earlier in the same record rather than from the source handlers.
 */
using System.Linq;



namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Has only static methods and no fields, so each call works solely through the record it loads
    /// and the Save it ends with.
    /// </summary>
    class ConfigUnitHandler
    {



        /// <summary>
        /// Writes a neutral baseline into configuration 1: numeric fields become 0 and the two
        /// end-limit names become empty strings, not null.
        /// </summary>
        public static void Preset()
        {

            // The id is fixed here, so Preset can only reset the record of configuration 1.
            long _ConfigId = 1;

            // The loaded record is updated in place and persisted by the Save at the end of the
            // method.
            DBModel.ConfigUnit _Config = DBModel.ConfigUnit.GetDataByConfigurationId(_ConfigId);

            _Config.ConfigUnitAcceleration0DigitalOutputId = 0;

            _Config.ConfigUnitAcceleration0SpeedLimit1 = 0;

            _Config.ConfigUnitAcceleration0SpeedLimit2 = 0;

            _Config.ConfigUnitAcceleration1DigitalInputId = 0;

            _Config.ConfigUnitAcceleration1DigitalOutputId = 0;

            _Config.ConfigUnitAcceleration1SelectMethod = 0;

            _Config.ConfigUnitAcceleration1SpeedLimit1 = 0;

            _Config.ConfigUnitAcceleration1SpeedLimit2 = 0;

            _Config.ConfigUnitAlarmResetAutomaticEndLimits = 0;

            _Config.ConfigUnitAlarmResetDigitalInputId = 0;

            _Config.ConfigUnitAlarmResetDigitalInputTypeId = 0;

            _Config.ConfigUnitAlarmResetFrequency = 0;

            _Config.ConfigUnitAlarmResetNumberOfPulses = 0;

            _Config.ConfigUnitAlarmResetPowerCycleAcceleration = 0;

            _Config.ConfigUnitAlarmResetPowerCycleOverspeed = 0;

            _Config.ConfigUnitAlarmResetPowerCycleStandstill = 0;

            _Config.ConfigUnitAlarmResetPulseDuration = 0;

            _Config.ConfigUnitDataFormatVersion = 0;

            _Config.ConfigUnitDirection1Set = 0;

            _Config.ConfigUnitDirection2Set = 0;

            _Config.ConfigUnitDirectionId = 0;

            // Names are set to empty strings, so anything reading them after Preset gets "" rather
            // than null.
            _Config.ConfigUnitEndLimits1Name = "";

            _Config.ConfigUnitEndLimits1Value1 = 0;

            _Config.ConfigUnitEndLimits1Value2 = 0;

            _Config.ConfigUnitEndLimits2Name = "";

            _Config.ConfigUnitEndLimits2Value1 = 0;

            _Config.ConfigUnitEndLimits2Value2 = 0;

            _Config.ConfigUnitEndLimitsCounts = 0;

            _Config.ConfigUnitEndLimitsDigitalOutput1Id = 0;

            _Config.ConfigUnitEndLimitsDigitalOutput2Id = 0;

            _Config.ConfigUnitEndLimitsOperatingRangeZeroPositionNeg = 0;

            _Config.ConfigUnitEndLimitsOperatingRangeZeroPositionPos = 0;

            _Config.ConfigUnitFunction = 0;

            _Config.ConfigUnitHysteresisPosition = 0;

            _Config.ConfigUnitHysteresisSpeedAcc = 0;

            // ConfigUnitId is zeroed together with everything else and then set back to 1 just
            // before Save.
            _Config.ConfigUnitId = 0;

            _Config.ConfigUnitMaxAcknowledges = 0;

            _Config.ConfigUnitOperatingRangeValue1 = 0;

            _Config.ConfigUnitOperatingRangeValue2 = 0;

            _Config.ConfigUnitOperatingRangeZeroPositionValue1 = 0;

            _Config.ConfigUnitOperatingRangeZeroPositionValue2 = 0;

            _Config.ConfigUnitOverspeed0DigitalOutputId = 0;

            _Config.ConfigUnitOverspeed0SpeedLimit1 = 0;

            _Config.ConfigUnitOverspeed0SpeedLimit2 = 0;

            _Config.ConfigUnitOverspeed1DigitalInputId = 0;

            _Config.ConfigUnitOverspeed1DigitalOutputId = 0;

            _Config.ConfigUnitOverspeed1SelectMethod = 0;

            _Config.ConfigUnitOverspeed1SpeedLimit1 = 0;

            _Config.ConfigUnitOverspeed1SpeedLimit2 = 0;

            _Config.ConfigUnitPSMserialnumberCommissioning = 0;

            _Config.ConfigUnitReturnHysteresisPosition = 0;

            _Config.ConfigUnitSignalDigitalOutputTypeId = 0;

            _Config.ConfigUnitStandstillDigitalOutputId = 0;

            _Config.ConfigUnitStandstillMaximumMovement = 0;

            _Config.ConfigUnitStandstillMaximumTimeMovement = 0;

            _Config.ConfigUnitStatusMonitoringTypeId = 0;

            _Config.ConfigUnitUnitAccelerationId = 0;

            _Config.ConfigUnitUnitCircumference = 0;

            _Config.ConfigUnitUnitEndLimitsId = 0;

            _Config.ConfigUnitUnitOperatingRangeId = 0;

            _Config.ConfigUnitUnitPinionWheelModule = 0;

            _Config.ConfigUnitUnitPositionFixedId = 0;

            _Config.ConfigUnitUnitRatio1 = 0;

            _Config.ConfigUnitUnitRatio2 = 0;

            _Config.ConfigUnitUnitSpeedId = 0;

            _Config.ConfigUnitUnitStandstillId = 0;

            _Config.ConfigUnitZeroSetDigitalInputId = 0;

            _Config.ConfigUnitZeroSetDigitalInputTypeId = 0;

            _Config.ConfigUnitZeroSetEnableInactiveDuration = 0;

            _Config.ConfigUnitZeroSetEnableInput = 0;

            _Config.ConfigUnitZeroSetEnableMethod = 0;

            _Config.ConfigUnitZeroSetEnablePulseProlongation = 0;

            _Config.ConfigUnitZeroSetFrequency = 0;

            _Config.ConfigUnitZeroSetNumberOfPulses = 0;

            _Config.ConfigUnitZeroSetPulseDuration = 0;


            // Restores the id after the blanket zeroing, so the record carries id 1 when saved
            // instead of the 0 written above.
            _Config.ConfigUnitId = _ConfigId;


            _Config.Save();
        }



        /// <summary>
        /// Reads the settings of configIdFrom, turns them into the codes the unit record stores,
        /// and writes them into the ConfigUnit record of the same id. Most blocks clamp the source
        /// value to at least 0, map it to a bit code, and clamp the bit code to at least 0 as well.
        /// A negative source or lookup result therefore ends up stored as 0.
        /// </summary>
        public static void PrepareData(long configIdFrom)
        {

            // Scratch value reused by every block; each block assigns it before use, so nothing
            // carries over between blocks unless stated.
            long _Value;

            // Holds the FSI bit code that a lookup handler returns for _Value.
            long _Bitcode;



            // The same id is used to read the source settings and to pick the record that is
            // written and saved.
            DBModel.ConfigUnit _Config = DBModel.ConfigUnit.GetDataByConfigurationId(configIdFrom);

            // Read once and compared only against 2 and 3 in the zero-set blocks; any other
            // version value leaves those version-dependent branches unused.
            long _DataFormatVersionFromEncoder = ConfigSetupHandler.GetDataFormatVersionFromEncoder();



            // dataformat version
            _Config.ConfigUnitDataFormatVersion = ConfigSetupHandler.GetDataFormatVersion();


            // function
            _Value = ConfigSetupHandler.GetFunction(configIdFrom);
            // Repacks the raw function setting: the shift by 2 and the mask of 15 keep only
            // original bits 2 to 5, moved down to bits 0 to 3. After the shift, original bit 3
            // lands on result bit 1, bits 0 and 1 drop off, and bit 6 lies outside the mask. For
            // example, raw 60 (bits 2 to 5) gives 60 >> 2 = 15 and 15 & 15 = 15.
            _Value = VelleLia.FSIMonitor.Common.ConvertHandler.ResetBit(_Value, 6);
            if (ConfigSetupHandler.GetZeroPosition(configIdFrom)) { _Value = VelleLia.FSIMonitor.Common.ConvertHandler.ResetBit(_Value, 3); }
            _Value = VelleLia.FSIMonitor.Common.ConvertHandler.ResetBit(_Value, 0);
            _Value = VelleLia.FSIMonitor.Common.ConvertHandler.ResetBit(_Value, 1);
            _Value = _Value >> 2;
            _Value = _Value & 15;
            // Because the mask leaves 0 to 15, adding 16 and 32 sets bits 4 and 5 without
            // carrying. For example, 15 with zero position and external end-limit reset becomes 15
            // + 16 + 32 = 63.
            if (ConfigSetupHandler.GetZeroPosition(configIdFrom)) { _Value = _Value + 16; }
            if (ConfigSetupHandler.GetExternalEndLimitReset(configIdFrom)) { _Value = _Value + 32; }
            if (_Value < 0) { _Value = 0; }
            // Bit 32 of this stored value is read again by the zero-set input and enable-input
            // blocks below, so this block must run before them.
            _Config.ConfigUnitFunction = _Value;


            // standstill unit
            _Value = ConfigSetupHandler.GetUnitStandstillId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            // Standstill, end-limit and fixed-position units are all mapped in the Position
            // category; speed and acceleration use their own categories.
            _Bitcode = UnitsHandler.GetFSIBitCodeByUnitId(_Value, UnitsHandler.Units.Position);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitUnitStandstillId = _Bitcode;


            // end limits operating range
            _Value = ConfigSetupHandler.GetUnitEndLimitsId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = UnitsHandler.GetFSIBitCodeByUnitId(_Value, UnitsHandler.Units.Position);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitUnitOperatingRangeId = _Bitcode;


            // end limits target
            _Value = ConfigSetupHandler.GetUnitEndLimitsId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = UnitsHandler.GetFSIBitCodeByUnitId(_Value, UnitsHandler.Units.Position);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitUnitEndLimitsId = _Bitcode;


            // unit speed
            _Value = ConfigSetupHandler.GetUnitSpeedId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = UnitsHandler.GetFSIBitCodeByUnitId(_Value, UnitsHandler.Units.Speed);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitUnitSpeedId = _Bitcode;


            // unit acceleration
            _Value = ConfigSetupHandler.GetUnitAccelerationId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = UnitsHandler.GetFSIBitCodeByUnitId(_Value, UnitsHandler.Units.Acceleration);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitUnitAccelerationId = _Bitcode;


            // unit position fixed
            _Value = ConfigSetupHandler.GetUnitPositionFixedId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = UnitsHandler.GetFSIBitCodeByUnitId(_Value, UnitsHandler.Units.Position);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitUnitPositionFixedId = _Bitcode;


            // unit ratio 1
            _Value = ConfigSetupHandler.GetUnitRatio1(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Config.ConfigUnitUnitRatio1 = _Value;


            // unit ratio 2
            _Value = ConfigSetupHandler.GetUnitRatio2(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Config.ConfigUnitUnitRatio2 = _Value;


            // unit circumference
            _Value = ConfigSetupHandler.GetUnitCircumference(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Config.ConfigUnitUnitCircumference = _Value;

            
            // unit pinion wheel module
            _Value = ConfigSetupHandler.GetUnitPinionWheelModule(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Config.ConfigUnitUnitPinionWheelModule = _Value;


            // direction
            _Value = ConfigSetupHandler.GetDirectionId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = DirectionsHandler.GetFSIBitCodeById(_Value);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitDirectionId = _Bitcode;


            // hysteresis position
            _Value = ConfigSetupHandler.GetHysteresisPosition(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Config.ConfigUnitHysteresisPosition = _Value;


            // return hysteresis position
            _Value = ConfigSetupHandler.GetHysteresisPosition(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Config.ConfigUnitReturnHysteresisPosition = _Value;


            // max acknowledges
            _Value = ConfigSetupHandler.GetMaxAcknowledges(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Config.ConfigUnitMaxAcknowledges = _Value;


            // hysteresis speed accelleration
            _Value = ConfigSetupHandler.GetHysteresisSpeedAcc(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Config.ConfigUnitHysteresisSpeedAcc = _Value;


            // signal digital output
            _Value = ConfigSetupHandler.GetDigitalOutputTypeId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = DigitalOutputsTypesHandler.GetFSIBitCodeById(_Value);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitSignalDigitalOutputTypeId = _Bitcode;


            // status digital output
            _Value = ConfigSetupHandler.GetStatusMonitoringTypeId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = StatusMonitoringTypesHandler.GetFSIBitCodeById(_Value);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitStatusMonitoringTypeId = _Bitcode;


            // alarm reset input
            _Value = ConfigSetupHandler.GetAlarmResetDigitalInputId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = DigitalInputsHandler.GetFSIBitCodeById(_Value);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitAlarmResetDigitalInputId = _Bitcode;


            // alarm reset input type
            _Value = ConfigSetupHandler.GetAlarmResetDigitalInputTypeId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = DigitalInputsTypesHandler.GetFSIBitCodeById(_Value);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitAlarmResetDigitalInputTypeId = _Bitcode;



            // alarm reset pvm
            _Value = 100;
            // Depends on the mapped alarm-reset input type stored just above: a type code of 0
            // turns frequency 100 and pulse count 20 into 0.
            if (_Config.ConfigUnitAlarmResetDigitalInputTypeId == 0) { _Value = 0; }
            _Config.ConfigUnitAlarmResetFrequency = _Value;


            // alarm reset pps
            _Value = 20;
            if (_Config.ConfigUnitAlarmResetDigitalInputTypeId == 0) { _Value = 0; }
            _Config.ConfigUnitAlarmResetNumberOfPulses = _Value;

            // alarm reset pulse duration
            switch (ConfigSetupHandler.GetAlarmResetDigitalInputTypeId(configIdFrom))
            {
                case 2:
                    _Value = 500;
                    break;
                case 3:
                    _Value = 1000;
                    break;
                case 4:
                    _Value = 1500;
                    break;
                default:
                    _Value = 0;
                    break;
            }
            _Config.ConfigUnitAlarmResetPulseDuration = _Value;


            // alarm reset automatic set
            _Value = 0;
            // Each boolean setting is stored as a 0 or 1 flag.
            if (ConfigSetupHandler.GetAlarmResetAutomaticEndLimits(configIdFrom)) { _Value = 1; }
            _Config.ConfigUnitAlarmResetAutomaticEndLimits = _Value;


            // alarm reset with standstill
            _Value = 0;
            if (ConfigSetupHandler.GetAlarmResetPowerCycleStandstill(configIdFrom)) { _Value = 1; }
            _Config.ConfigUnitAlarmResetPowerCycleStandstill = _Value;


            // alarm reset with speed
            _Value = 0;
            if (ConfigSetupHandler.GetAlarmResetPowerCycleOverspeed(configIdFrom)) { _Value = 1; }
            _Config.ConfigUnitAlarmResetPowerCycleOverspeed = _Value;


            // alarm reset with acceleration
            _Value = 0;
            if (ConfigSetupHandler.GetAlarmResetPowerCycleAcceleration(configIdFrom)) { _Value = 1; }
            _Config.ConfigUnitAlarmResetPowerCycleAcceleration = _Value;


            // standstill movement
            _Value = ConfigStandstillHandler.GetMaximumMovement(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Config.ConfigUnitStandstillMaximumMovement = _Value;


            // standstill time
            _Value = ConfigStandstillHandler.GetMaximumTimeMovement(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Config.ConfigUnitStandstillMaximumTimeMovement = _Value;


            // standstill digital output
            _Value = ConfigStandstillHandler.GetDigitalOutputId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            // The standstill output uses DigitalOutputsHandler, unlike the signal output above,
            // which is mapped by output type.
            _Bitcode = DigitalOutputsHandler.GetFSIBitCodeById(_Value);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitStandstillDigitalOutputId = _Bitcode;



            // ze digital input
            _Value = 0;
            // This flag drives every zero-set block, the end-limit offset, the end-limit count and
            // the zero-position operating-range value below.
            bool _WithExternalZeroSet = ConfigSetupHandler.GetZeroPosition(configIdFrom);
            // With zero position on, input 2 is chosen when the pinion wheel module is above 0, or
            // when the external zero set is above 0 with encoder format 2, or when external
            // end-limit reset is on with format 3. Otherwise the input is 0. With zero position
            // off, it is 2 only when function bit 32 is set and the format is 3. For example, zero
            // position off, end-limit reset on and format 2 gives 0.
            if (_WithExternalZeroSet)
            {
                if (ConfigSetupHandler.GetUnitPinionWheelModule(configIdFrom) > 0)
                { _Value = 2; }
                else if (ConfigEndLimitsHandler.GetExternalZeroSet(configIdFrom) > 0 && _DataFormatVersionFromEncoder == 2)
                { _Value = 2; }
                else if (ConfigSetupHandler.GetExternalEndLimitReset(configIdFrom) && _DataFormatVersionFromEncoder == 3)
                { _Value = 2; }
            }
            else
            {
                if ((_Config.ConfigUnitFunction & 32) == 32 && _DataFormatVersionFromEncoder == 3)
                { _Value = 2; }
            }
            _Config.ConfigUnitZeroSetDigitalInputId = _Value;


            // ze input type (valid with fsi3)
            _Value = 0;
            // Unlike the input id above, the input type does not depend on the encoder format: any
            // zero-position case with a pinion module or an external zero set gives 2.
            if (_WithExternalZeroSet && ConfigSetupHandler.GetUnitPinionWheelModule(configIdFrom) > 0)
            { _Value = 2; }
            else if (_WithExternalZeroSet && ConfigEndLimitsHandler.GetExternalZeroSet(configIdFrom) > 0)
            { _Value = 2; }
            _Config.ConfigUnitZeroSetDigitalInputTypeId = _Value;


            // ze frequency
            _Value = 0;
            // Zero-set frequency and pulse count are written as 0 in every case.
            _Config.ConfigUnitZeroSetFrequency = _Value;


            // ze pps
            _Value = 0;
            _Config.ConfigUnitZeroSetNumberOfPulses = _Value;


            // ze pulse duration
            _Value = 0;
            // In this block and the blocks below, the pinion wheel case is tested first and wins.
            // It uses fixed values, while the external zero-set case takes its value from the
            // end-limit handler without the negative clamp.
            if (_WithExternalZeroSet && ConfigSetupHandler.GetUnitPinionWheelModule(configIdFrom) > 0)
            { _Value = 1000; }
            else if (_WithExternalZeroSet && ConfigEndLimitsHandler.GetExternalZeroSet(configIdFrom) > 0)
            {
                _Value = ConfigEndLimitsHandler.GetZeroSetSinglePulseDuration(configIdFrom);
            }
            _Config.ConfigUnitZeroSetPulseDuration = _Value;


            // ze enable input
            _Value = 0;
            // The else branch also catches zero position on with neither earlier case matching.
            // For example, pinion 0, external zero set 1, format 3 and end-limit reset on fall
            // through here and give 2 through function bit 32.
            if (_WithExternalZeroSet && ConfigSetupHandler.GetUnitPinionWheelModule(configIdFrom) > 0)
            { _Value = 4; }
            else if (_WithExternalZeroSet && ConfigEndLimitsHandler.GetExternalZeroSet(configIdFrom) > 0 && _DataFormatVersionFromEncoder == 2)
            { _Value = 4; }
            else
            {
                if ((_Config.ConfigUnitFunction & 32) == 32 && _DataFormatVersionFromEncoder == 3)
                { _Value = 2; }
            }
            _Config.ConfigUnitZeroSetEnableInput = _Value;


            // ze enable method
            _Value = 0;
            // Method 8 is used for both zero-position cases; otherwise 0.
            if (_WithExternalZeroSet && ConfigSetupHandler.GetUnitPinionWheelModule(configIdFrom) > 0)
            { _Value = 8; }
            else if (_WithExternalZeroSet && ConfigEndLimitsHandler.GetExternalZeroSet(configIdFrom) > 0)
            { _Value = 8; }
            _Config.ConfigUnitZeroSetEnableMethod = _Value;


            // ze enable inactive duration
            _Value = 0;
            // Pinion case uses 500; external zero set copies the handler's inactive duration.
            if (_WithExternalZeroSet && ConfigSetupHandler.GetUnitPinionWheelModule(configIdFrom) > 0)
            { _Value = 500; }
            else if (_WithExternalZeroSet && ConfigEndLimitsHandler.GetExternalZeroSet(configIdFrom) > 0)
            {
                _Value = ConfigEndLimitsHandler.GetZeroSetEnableInactiveDuration(configIdFrom);
            }
            _Config.ConfigUnitZeroSetEnableInactiveDuration = _Value;


            // ze enable pulse prolongation
            _Value = 0;
            // Pinion case uses 30; external zero set copies the handler's pulse prolongation.
            if (_WithExternalZeroSet && ConfigSetupHandler.GetUnitPinionWheelModule(configIdFrom) > 0)
            { _Value = 30; }
            else if (_WithExternalZeroSet && ConfigEndLimitsHandler.GetExternalZeroSet(configIdFrom) > 0)
            {
                _Value = ConfigEndLimitsHandler.GetZeroSetEnablePulseProlognation(configIdFrom);
            }
            _Config.ConfigUnitZeroSetEnablePulseProlongation = _Value;



            // end limits operating range value
            _Value = 0;
            // The zero-position offset is written only with zero position on, and the same value
            // goes into both the positive and the negative field.
            if (_WithExternalZeroSet)
            {
                _Value = ConfigEndLimitsHandler.GetOpRZeroPosition(configIdFrom);
                if (_Value < 0) { _Value = 0; }
            }
            _Config.ConfigUnitEndLimitsOperatingRangeZeroPositionPos = _Value;
            _Config.ConfigUnitEndLimitsOperatingRangeZeroPositionNeg = _Value;


            // end limits 1 name
            _Config.ConfigUnitEndLimits1Name = ConfigEndLimitsHandler.Get1Name(configIdFrom);


            // end limits 2 name
            _Config.ConfigUnitEndLimits2Name = ConfigEndLimitsHandler.Get2Name(configIdFrom);


            // end limits counts
            _Value = ConfigEndLimitsHandler.GetCounts(configIdFrom);
            // Overrides are applied in order, so the last one wins. For example, a count of 1 with
            // no first output becomes 0, but with zero position on it is forced to 2 anyway.
            if (_Value < 0) { _Value = 0; }
            if (ConfigEndLimitsHandler.GetDigitalOutput1Id(configIdFrom) < 1) { _Value = 0; }
            if (_WithExternalZeroSet) { _Value = 2; }
            _Config.ConfigUnitEndLimitsCounts = _Value;


            // end limits 1 digital output
            _Value = ConfigEndLimitsHandler.GetDigitalOutput1Id(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = DigitalOutputsHandler.GetFSIBitCodeById(_Value);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitEndLimitsDigitalOutput1Id = _Bitcode;


            // end limits 2 digital output
            _Value = ConfigEndLimitsHandler.GetDigitalOutput2Id(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = DigitalOutputsHandler.GetFSIBitCodeById(_Value);
            // Depends on the count stored above: the second output code is kept only when the
            // count is at least 2.
            if (_Bitcode < 0 || _Config.ConfigUnitEndLimitsCounts < 2) { _Bitcode = 0; }
            _Config.ConfigUnitEndLimitsDigitalOutput2Id = _Bitcode;



            // prepare limits configs
            bool _OverspeedActive;
            bool _AccelerationActive;


            // limit values from unit
            _OverspeedActive = VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(unchecked((int)ConfigSetupHandler.GetFunction(configIdFrom)), 4);


            // overspeed limit 0 value
            _Value = ConfigOverspeedHandler.Get0SpeedLimit1(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            // When overspeed monitoring is off, every overspeed limit is replaced by GetMaxSpeed.
            if (!_OverspeedActive) { _Value = ConfigurationStepSetup.GetMaxSpeed(); }
            _Config.ConfigUnitOverspeed0SpeedLimit1 = _Value;


            // overspeed limit 1 value
            _Value = ConfigOverspeedHandler.Get0SpeedLimit2(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            if (!_OverspeedActive) { _Value = ConfigurationStepSetup.GetMaxSpeed(); }
            _Config.ConfigUnitOverspeed0SpeedLimit2 = _Value;


            // overspeed limit 0 digital output id
            _Value = ConfigOverspeedHandler.Get0DigitalOutputId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = DigitalOutputsHandler.GetFSIBitCodeById(_Value);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitOverspeed0DigitalOutputId = _Bitcode;


            // overspeed limit 1 value
            _Value = ConfigOverspeedHandler.Get1SpeedLimit1(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            // Without a select input, limit 1 copies the limit 0 value already stored in the
            // record, so this must follow the limit 0 blocks. The inactive check comes last and
            // overrides it. For example, input 0 and limit 0 of 120 give 120, or the maximum speed
            // when inactive.
            if (ConfigOverspeedHandler.Get1DigitalInputId(configIdFrom) <= 0) { _Value = _Config.ConfigUnitOverspeed0SpeedLimit1.Value; }
            if (!_OverspeedActive) { _Value = ConfigurationStepSetup.GetMaxSpeed(); }
            _Config.ConfigUnitOverspeed1SpeedLimit1 = _Value;


            // overspeed limit 1 value
            _Value = ConfigOverspeedHandler.Get1SpeedLimit2(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            if (ConfigOverspeedHandler.Get1DigitalInputId(configIdFrom) <= 0) { _Value = _Config.ConfigUnitOverspeed0SpeedLimit2.Value; }
            if (!_OverspeedActive) { _Value = ConfigurationStepSetup.GetMaxSpeed(); }
            _Config.ConfigUnitOverspeed1SpeedLimit2 = _Value;


            // overspeed limit 1 digital input select id
            _Value = ConfigOverspeedHandler.Get1DigitalInputId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = DigitalInputsHandler.GetFSIBitCodeById(_Value);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitOverspeed1DigitalInputId = _Bitcode;


            // overspeed limit 1 digital input select method
            _Value = ConfigOverspeedHandler.Get1DigitalInputId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = 0;
            // No select input gives method 0. Otherwise a mapped input code of 5 gives 8, and any
            // other code, including a failed lookup clamped to 0, gives 4.
            if (_Value > 0)
            {
                _Bitcode = DigitalInputsHandler.GetFSIBitCodeById(_Value);
                if (_Bitcode < 0) { _Bitcode = 0; }
                if (_Bitcode == 5)
                {
                    _Bitcode = 8;
                }
                else
                {
                    _Bitcode = 4;
                }

            }
            _Config.ConfigUnitOverspeed1SelectMethod = _Bitcode;


            // overspeed limit 1 digital output id
            _Value = ConfigOverspeedHandler.Get1DigitalOutputId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = DigitalOutputsHandler.GetFSIBitCodeById(_Value);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitOverspeed1DigitalOutputId = _Bitcode;


            // limit values from unit
            _AccelerationActive = VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(unchecked((int)ConfigSetupHandler.GetFunction(configIdFrom)), 5);

            // acceleration limit 0 value
            _Value = ConfigAccelerationHandler.Get0AccelerationLimit1(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            if (!_AccelerationActive) { _Value = ConfigurationStepSetup.GetMaxAcceleration(); }
            _Config.ConfigUnitAcceleration0SpeedLimit1 = _Value;


            // acceleration limit 1 value
            _Value = ConfigAccelerationHandler.Get0AccelerationLimit2(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            if (!_AccelerationActive) { _Value = ConfigurationStepSetup.GetMaxAcceleration(); }
            _Config.ConfigUnitAcceleration0SpeedLimit2 = _Value;


            // acceleration limit 0 digital output id
            _Value = ConfigAccelerationHandler.Get0DigitalOutputId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = DigitalOutputsHandler.GetFSIBitCodeById(_Value);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitAcceleration0DigitalOutputId = _Bitcode;


            // acceleration limit 1 value
            _Value = ConfigAccelerationHandler.Get1AccelerationLimit1(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            // Falls back to the acceleration limit 0 value already stored when no select input is
            // configured; the inactive check still overrides it.
            if (ConfigAccelerationHandler.Get1DigitalInputId(configIdFrom) <= 0) { _Value = _Config.ConfigUnitAcceleration0SpeedLimit1.Value; }
            if (!_AccelerationActive) { _Value = ConfigurationStepSetup.GetMaxAcceleration(); }
            _Config.ConfigUnitAcceleration1SpeedLimit1 = _Value;


            // acceleration limit 1 value
            _Value = ConfigAccelerationHandler.Get1AccelerationLimit2(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            if (ConfigAccelerationHandler.Get1DigitalInputId(configIdFrom) <= 0) { _Value = _Config.ConfigUnitAcceleration0SpeedLimit2.Value; }
            if (!_AccelerationActive) { _Value = ConfigurationStepSetup.GetMaxAcceleration(); }
            _Config.ConfigUnitAcceleration1SpeedLimit2 = _Value;


            // acceleration limit 1 digital input select id
            _Value = ConfigAccelerationHandler.Get1DigitalInputId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = DigitalInputsHandler.GetFSIBitCodeById(_Value);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitAcceleration1DigitalInputId = _Bitcode;


            // acceleration limit 1 digital input select method
            _Value = ConfigAccelerationHandler.Get1DigitalInputId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = 0;
            // Same mapping as the overspeed select method: no input gives 0, input code 5 gives 8,
            // and any other input gives 4.
            if (_Value > 0)
            {
                _Bitcode = DigitalInputsHandler.GetFSIBitCodeById(_Value);
                if (_Bitcode < 0) { _Bitcode = 0; }
                if (_Bitcode == 5)
                {
                    _Bitcode = 8;
                }
                else
                {
                    _Bitcode = 4;
                }

            }
            _Config.ConfigUnitAcceleration1SelectMethod = _Bitcode;


            // acceleration limit 1 digital output id
            _Value = ConfigAccelerationHandler.Get1DigitalOutputId(configIdFrom);
            if (_Value < 0) { _Value = 0; }
            _Bitcode = DigitalOutputsHandler.GetFSIBitCodeById(_Value);
            if (_Bitcode < 0) { _Bitcode = 0; }
            _Config.ConfigUnitAcceleration1DigitalOutputId = _Bitcode;



            // end limits 1 value
            _Value = ConfigEndLimitsHandler.Get1Value(configIdFrom);
            // There is no negative clamp here. The unchecked cast keeps the 64-bit pattern, so -1
            // becomes 0xFFFFFFFFFFFFFFFF before ConvertLong2Integers writes its two uint outputs
            // into Value1 and Value2.
            if (_Config.ConfigUnitEndLimitsCounts == 0) { _Value = 0; }
            VelleLia.FSIMonitor.Common.ConvertHandler.ConvertLong2Integers((unchecked((ulong)(_Value))), out uint _ValueMS, out uint _ValueLS);
            _Config.ConfigUnitEndLimits1Value1 = _ValueMS;
            _Config.ConfigUnitEndLimits1Value2 = _ValueLS;


            // end limits 2 value
            _Value = ConfigEndLimitsHandler.Get2Value(configIdFrom);
            // The second end-limit value is kept only when the stored count is exactly 2.
            if (_Config.ConfigUnitEndLimitsCounts != 2) { _Value = 0; }
            VelleLia.FSIMonitor.Common.ConvertHandler.ConvertLong2Integers((unchecked((ulong)(_Value))), out _ValueMS, out _ValueLS);
            _Config.ConfigUnitEndLimits2Value1 = _ValueMS;
            _Config.ConfigUnitEndLimits2Value2 = _ValueLS;


            // end limits operating range value
            _Value = ConfigEndLimitsHandler.GetOpRValue(configIdFrom);
            // The operating-range value is zeroed when no end limits are counted.
            if (_Config.ConfigUnitEndLimitsCounts == 0) { _Value = 0; }
            VelleLia.FSIMonitor.Common.ConvertHandler.ConvertLong2Integers((unchecked((ulong)(_Value))), out _ValueMS, out _ValueLS);
            _Config.ConfigUnitOperatingRangeValue1 = _ValueMS;
            _Config.ConfigUnitOperatingRangeValue2 = _ValueLS;


            // end limits operating range value zero position adjust
            _Value = ConfigEndLimitsHandler.GetOpRValue(configIdFrom);
            // The zero-position copy of the operating range also needs zero position on; otherwise
            // both halves are 0.
            if (_Config.ConfigUnitEndLimitsCounts == 0 || !_WithExternalZeroSet) { _Value = 0; }
            VelleLia.FSIMonitor.Common.ConvertHandler.ConvertLong2Integers((unchecked((ulong)(_Value))), out _ValueMS, out _ValueLS);
            _Config.ConfigUnitOperatingRangeZeroPositionValue1 = _ValueMS;
            _Config.ConfigUnitOperatingRangeZeroPositionValue2 = _ValueLS;


            // direction 1
            long _Direction1Set = 0;
            long _Direction2Set = 0;
            // Overspeed direction values take priority. Acceleration direction values are used
            // only when overspeed is off and acceleration is on, and with both off the two sets
            // stay 0.
            if (_OverspeedActive)
            {
                _Direction1Set = ConfigOverspeedHandler.Get1DirectionValue(configIdFrom);
                _Direction2Set = ConfigOverspeedHandler.Get2DirectionValue(configIdFrom);
            }
            else if (!_OverspeedActive)
            {
                if (_AccelerationActive)
                {
                    _Direction1Set = ConfigAccelerationHandler.Get1DirectionValue(configIdFrom);
                    _Direction2Set = ConfigAccelerationHandler.Get2DirectionValue(configIdFrom);
                }
            }
            _Config.ConfigUnitDirection1Set = _Direction1Set;
            _Config.ConfigUnitDirection2Set = _Direction2Set;






            // Writes the source id into the record just before saving, so the saved record carries
            // configIdFrom.
            _Config.ConfigUnitId = configIdFrom;


            // Persists every field set above in one call; nothing is saved earlier in the method.
            _Config.Save();
        }



    }



}
