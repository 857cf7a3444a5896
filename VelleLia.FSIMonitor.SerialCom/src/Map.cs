/*
 * Translates the configuration item names in ConfigurationData into the numbers used for them
 * under the currently selected data format, and holds the numbering of volatile items and FPGA
 * status bits as plain enums. A single static version value, 2 by default and set through
 * DataFormatVersion, is shared by every caller. GetConfigurationData reads it on each call and
 * passes the item to one of two private lookups. The version 2 lookup returns fixed hexadecimal
 * numbers, and the version 3 lookup returns the value of the matching ConfigurationDataVersion3
 * member. Callers must check for the negative results -1 and -2 before using the number.
 */
namespace VelleLia.FSIMonitor.SerialCom
{
    /// <summary>
    /// Maps the DataTypes to numbers, for further use in Communcation over serial port
    /// </summary>
    public class Map
    {
        /// <summary>
        /// What kind of contents is stored in the FPGA memory
        /// </summary>
        private static int dataFormatVersion = 2;

        /// <summary>
        /// Gets or sets the data format.
        /// </summary>
        /// <value>The data format.</value>
        public static int DataFormatVersion
        {
            // Returns the shared static value that GetConfigurationData consults on every call;
            // unless something has set it, this is 2, so lookups use the version 2 table.
            get
            {
                return dataFormatVersion;
            }
            // The setter accepts any int with no range check. Only 2 and 3 select a lookup table;
            // after storing any other value, such as 4 or 0, every later GetConfigurationData call
            // returns -1 for every item until 2 or 3 is set again.
            set
            {
                // The value is static, so this assignment changes the mapping for every caller in
                // the process, not just the one that set it. Nothing is cached: the very next
                // lookup uses the new version. For example, ConfigCRC gives 82 before switching
                // from 2 to 3 and 70 straight after.
                dataFormatVersion = value;
            }
        }

        /// <summary>
        /// Possible configuration item names
        /// </summary>
        public enum ConfigurationData
        {
            /// <summary>
            /// Declaration order here matches the version 2 numbering exactly: the version 2 table
            /// gives each member its own ordinal, from DataFormatVersion at 0x00 to ErrorLogSpeed
            /// at 0x7A (122). Both lookups match members by name, not by value. Inserting a member
            /// therefore moves no existing number, but the new member falls to the default case and
            /// yields -1 until a case is added to each table. Casting a member straight to int
            /// matches the version 2 number only, never the version 3 one for items after
            /// SetupAlarmResetPulseDuration.
            /// </summary>
            DataFormatVersion,
            SetupFunction,
            SetupUnitStandstillId,
            SetupUnitOperatingRangeId,
            SetupUnitEndLimitsId,
            SetupUnitSpeedId,
            SetupUnitAccelerationId,
            SetupUnitPositionFixedId,
            SetupUnitRatio1,
            SetupUnitRatio2,
            SetupUnitCircumference,
            SetupUnitPinionWheelModule,
            SetupDirectionId,
            SetupHysteresisPosition,
            SetupReturnHysteresisPosition,
            SetupMaxAcknowledgePosition,
            SetupHysteresisSpeedAcc,
            SetupDigitalOutputTypeId,
            SetupStatusMonitoringTypeId,
            SetupAlarmResetDigitalInputId,
            SetupAlarmResetDigitalInputTypeId,
            /// <summary>
            /// In version 3, SetupAlarmResetFrequency and SetupAlarmResetNumberOfPulses yield -2
            /// because ConfigurationDataVersion3 has no member for them.
            /// SetupAlarmResetPulseDuration is kept, but its number drops from 0x17 (23) to 21.
            /// </summary>
            SetupAlarmResetFrequency,
            SetupAlarmResetNumberOfPulses,
            SetupAlarmResetPulseDuration,
            /// <summary>
            /// These four reset items have numbers 0x18 to 0x1B in version 2. In version 3 all four
            /// resolve to the single SetupAutomaticOrPowerCycleReset value 22, so under version 3
            /// they cannot be told apart by their number.
            /// </summary>
            SetupAlarmResetAutomaticEndLimits,
            SetupAlarmResetPowerCycleStandstill,
            SetupAlarmResetPowerCycleOverspeed,
            SetupAlarmResetPowerCycleAcceleration,
            StandstillMaximumMovement,
            StandstillMaximumTimeMovement,
            StandstillDigitalOutputId,
            /// <summary>
            /// Of the zero-set group, only SetupZeroSetDigitalInputId and SetupZeroSetEnableInput
            /// have a version 3 number (26 and 27). The remaining seven zero-set items here yield
            /// -2 under version 3, while version 2 numbers them 0x20 to 0x27 alongside the others.
            /// </summary>
            SetupZeroSetDigitalInputId,
            SetupZeroSetDigitalInputTypeId,
            SetupZeroSetFrequency,
            SetupZeroSetNumberOfPulses,
            SetupZeroSetPulseDuration,
            SetupZeroSetEnableInput,
            SetupZeroSetEnableMethod, // Not present in V3
            SetupZeroSetEnableInactiveDuration, // Not present in V3
            SetupZeroSetEnablePulseProlongation, // Not present in V3
            EndLimitsOperatingRangeZeroPositionPos,
            EndLimitsOperatingRangeZeroPositionNeg,
            EndLimits1Name1,
            EndLimits1Name2,
            EndLimits1Name3,
            EndLimits1Name4,
            EndLimits1Name5,
            EndLimits2Name1,
            EndLimits2Name2,
            EndLimits2Name3,
            EndLimits2Name4,
            EndLimits2Name5,
            EndLimitsCounts,
            EndLimits0DigitalOutputId,
            EndLimits1DigitalOutputId,
            Overspeed0SpeedLimit1,
            Overspeed0SpeedLimit2,
            Overspeed0DigitalOutputId,
            Overspeed1SpeedLimit1,
            Overspeed1SpeedLimit2,
            Overspeed1DigitalInputId,
            Overspeed1SelectMethod,
            Overspeed1DigitalOutputId,
            Acceleration0SpeedLimit1,
            Acceleration0SpeedLimit2,
            Acceleration0DigitalOutputId,
            Acceleration1SpeedLimit1,
            Acceleration1SpeedLimit2,
            Acceleration1DigitalInputId,
            Acceleration1SelectMethod,
            Acceleration1DigitalOutputId,
            PSMserialnumberCommissioning,
            EndLimits1Value1,
            EndLimits1Value2,
            EndLimits2Value1,
            EndLimits2Value2,
            OperatingRangeValue1,
            OperatingRangeValue2,
            OperatingRangeZeroPositionValue1,
            OperatingRangeZeroPositionValue2,
            Direction1Set,
            Direction2Set,
            /// <summary>
            /// Worked example of the version shift: ConfigCRC is 0x52 (82) in version 2 and 70 in
            /// version 3. The difference of 12 equals the number of version 2 items before it that
            /// version 3 lacks: two alarm-reset items, three of the four reset flags folded into
            /// one, and seven zero-set items.
            /// </summary>
            ConfigCRC,
            PSMserialnumberZeroPosition,
            ZeroSetReferencePosition1,
            ZeroSetReferencePosition2,
            ZeroSetCRC,
            /// <summary>
            /// UnitSerialnumber is 0x57 (87) in version 2 and 83 in version 3. The version 3 gap
            /// comes from the explicit initialiser in ConfigurationDataVersion3, not from the shift
            /// of 12 seen for the earlier items.
            /// </summary>
            UnitSerialnumber,
            UnitProductionDate,
            UnitPartnumber,
            ProductCodeKey1,
            ProductCodeKey2,
            ProductCodeKey3,
            ProductCodeKey4,
            SetupIdentification1,
            SetupIdentification2,
            SetupIdentification3,
            SetupIdentification4,
            SetupIdentification5,
            UnitLastConfiguredDate,
            UnitLastConfiguredBy1,
            UnitLastConfiguredBy2,
            UnitLastConfiguredBy3,
            UnitLastConfiguredBy4,
            UnitLastConfiguredBy5,
            UserID1,
            UserID2,
            UserID3,
            UserID4,
            UserID5,
            Department1,
            Department2,
            Department3,
            Department4,
            Department5,
            UnitCommissioningDate,
            ErrorLogTime,
            ErrorLogStatus,
            ErrorLogIO,
            ErrorLogTemperature,
            ErrorLogPositionMsb,
            ErrorLogPositionLsb,
            /// <summary>
            /// As the last member, ErrorLogSpeed has ordinal 122, which is also the highest version
            /// 2 number (0x7A). Under version 3 it maps to 118.
            /// </summary>
            ErrorLogSpeed
        }

        /// <summary>
        /// Holds only the version 3 numbering. Its members are never used as enum values by
        /// callers: GetDataFormatVersion3 casts the member with the same name to int and returns
        /// that. Members run 0 to 74 without gaps, then jump to 83 and continue up to 118, so 75 to
        /// 82 have no name. Reordering, adding or removing a member before an explicit initialiser
        /// changes the number of every implicit member after it and so changes what version 3
        /// lookups return.
        /// </summary>
        private enum ConfigurationDataVersion3
        {
            DataFormatVersion,
            SetupFunction,
            SetupUnitStandstillId,
            SetupUnitOperatingRangeId,
            SetupUnitEndLimitsId,
            SetupUnitSpeedId,
            SetupUnitAccelerationId,
            SetupUnitPositionFixedId,
            SetupUnitRatio1,
            SetupUnitRatio2,
            SetupUnitCircumference,
            SetupUnitPinionWheelModule,
            SetupDirectionId,
            SetupHysteresisPosition,
            SetupReturnHysteresisPosition,
            SetupMaxAcknowledgePosition,
            SetupHysteresisSpeedAcc,
            SetupDigitalOutputTypeId,
            SetupStatusMonitoringTypeId,
            SetupAlarmResetDigitalInputId,
            SetupAlarmResetDigitalInputTypeId,
            /// <summary>
            /// Value 21. SetupAlarmResetFrequency and SetupAlarmResetNumberOfPulses from
            /// ConfigurationData have no counterpart before it, which is why it is two lower than
            /// the version 2 number 0x17.
            /// </summary>
            SetupAlarmResetPulseDuration,
            /// <summary>
            /// Value 22. This is the only version 3 member without a same-named ConfigurationData
            /// item. The version 3 lookup routes the four SetupAlarmReset automatic and power-cycle
            /// items here.
            /// </summary>
            SetupAutomaticOrPowerCycleReset,
            StandstillMaximumMovement,
            StandstillMaximumTimeMovement,
            StandstillDigitalOutputId,
            /// <summary>
            /// Value 26, immediately followed by SetupZeroSetEnableInput at 27. The other zero-set
            /// items sit between these two in ConfigurationData but are absent here.
            /// </summary>
            SetupZeroSetDigitalInputId,
            SetupZeroSetEnableInput,
            EndLimitsOperatingRangeZeroPositionPos,
            EndLimitsOperatingRangeZeroPositionNeg,
            EndLimits1Name1,
            EndLimits1Name2,
            EndLimits1Name3,
            EndLimits1Name4,
            EndLimits1Name5,
            EndLimits2Name1,
            EndLimits2Name2,
            EndLimits2Name3,
            EndLimits2Name4,
            EndLimits2Name5,
            EndLimitsCounts,
            EndLimits0DigitalOutputId,
            EndLimits1DigitalOutputId,
            Overspeed0SpeedLimit1,
            Overspeed0SpeedLimit2,
            Overspeed0DigitalOutputId,
            Overspeed1SpeedLimit1,
            Overspeed1SpeedLimit2,
            Overspeed1DigitalInputId,
            Overspeed1SelectMethod,
            Overspeed1DigitalOutputId,
            Acceleration0SpeedLimit1,
            Acceleration0SpeedLimit2,
            Acceleration0DigitalOutputId,
            Acceleration1SpeedLimit1,
            Acceleration1SpeedLimit2,
            Acceleration1DigitalInputId,
            Acceleration1SelectMethod,
            Acceleration1DigitalOutputId,
            PSMserialnumberCommissioning,
            EndLimits1Value1,
            EndLimits1Value2,
            EndLimits2Value1,
            EndLimits2Value2,
            OperatingRangeValue1,
            OperatingRangeValue2,
            OperatingRangeZeroPositionValue1,
            OperatingRangeZeroPositionValue2,
            Direction1Set,
            Direction2Set,
            /// <summary>
            /// Value 70, counted implicitly from DataFormatVersion at 0 with no explicit
            /// initialiser before it.
            /// </summary>
            ConfigCRC,
            PSMserialnumberZeroPosition,
            ZeroSetReferencePosition1,
            ZeroSetReferencePosition2,
            ZeroSetCRC,
            /// <summary>
            /// The explicit 83 restarts the count, leaving 75 to 82 unnamed after ZeroSetCRC at 74.
            /// Each following member is one higher than the previous one, so UnitProductionDate is
            /// 84, UnitCommissioningDate is 111 and ErrorLogSpeed is 118. Removing this initialiser
            /// would renumber every member below from 75.
            /// </summary>
            UnitSerialnumber = 83,
            UnitProductionDate,
            UnitPartnumber,
            ProductCodeKey1,
            ProductCodeKey2,
            ProductCodeKey3,
            ProductCodeKey4,
            SetupIdentification1,
            SetupIdentification2,
            SetupIdentification3,
            SetupIdentification4,
            SetupIdentification5,
            UnitLastConfiguredDate,
            UnitLastConfiguredBy1,
            UnitLastConfiguredBy2,
            UnitLastConfiguredBy3,
            UnitLastConfiguredBy4,
            UnitLastConfiguredBy5,
            UserID1,
            UserID2,
            UserID3,
            UserID4,
            UserID5,
            Department1,
            Department2,
            Department3,
            Department4,
            Department5,
            UnitCommissioningDate,
            ErrorLogTime,
            ErrorLogStatus,
            ErrorLogIO,
            ErrorLogTemperature,
            ErrorLogPositionMsb,
            ErrorLogPositionLsb,
            ErrorLogSpeed
        }

        /// <summary>
        /// Possible volatile data items
        /// </summary>
        public enum VolatileData
        {
            /// <summary>
            /// No method here translates these members, so their numbers are exactly the enum
            /// values. The list starts at 0 and counts up by one, except where an explicit
            /// initialiser jumps ahead. For example, values 0 to 11 are consecutive from
            /// DataFormatVersion to UnitResolutionSingleturnPos1, and 12 to 15 have no member.
            /// Adding a member before an initialiser shifts only the implicit members between it
            /// and that initialiser.
            /// </summary>
            DataFormatVersion,
            Alarm,
            AlarmReset,
            CommissioningEnable,
            CommissioningControlFailsafeDigitalOutputsFPGA1,
            CommissioningControlFailsafeRelayOutputsFPGA1,
            CommissioningControlFailsafeDigitalOutputsFPGA2,
            CommissioningControlFailsafeRelayOutputsFPGA2,
            CommissioningControlRegularDigitalOutputs,
            PSMserialnumber,
            UnitResolutionMultiturnPos1,
            UnitResolutionSingleturnPos1,
            /// <summary>
            /// Jumps to 16, so UnitTemperatureMMU becomes 17 and 18 to 21 are unnamed.
            /// </summary>
            UnitTemperatureEnDatCoder = 16,
            UnitTemperatureMMU,
            /// <summary>
            /// rawPositionDataMsb is 22 and rawPositionDataLsb is 23. 24 and 25 are unnamed before
            /// CurrentSpeed1 at 26.
            /// </summary>
            rawPositionDataMsb = 22,
            rawPositionDataLsb,
            /// <summary>
            /// The speed and acceleration pairs take 26 to 29. 30 has no member.
            /// </summary>
            CurrentSpeed1 = 26,
            CurrentSpeed2,
            CurrentAcceleration1,
            CurrentAcceleration2,
            /// <summary>
            /// FailsafeDigitalInputsFPGA1 is 31 and 32 is unnamed. The FPGA1 outputs are 33 and 34,
            /// 35 and 36 are unnamed, and the FPGA2 outputs are 37 and 38.
            /// </summary>
            FailsafeDigitalInputsFPGA1 = 31,
            FailsafeDigitalOutputsFPGA1 = 33,
            FailsafeRelayOutputsFPGA1,
            FailsafeDigitalOutputsFPGA2 = 37,
            FailsafeRelayOutputsFPGA2,
            /// <summary>
            /// RegularDigitalOutputs here is 41. It differs from
            /// CommissioningControlRegularDigitalOutputs, which is 8. The members after it run
            /// consecutively: StatusFPGA1 42, StatusFPGA2 43, SecondsToProofTest 44,
            /// ParameterErrorAddress 45.
            /// </summary>
            RegularDigitalOutputs = 41,
            StatusFPGA1,
            StatusFPGA2,
            SecondsToProofTest,
            ParameterErrorAddress,
            /// <summary>
            /// ProductTypeNumberLsb is 47, leaving 46 unnamed. 48 and 49 are unnamed before
            /// HistoryReadoutEnable at 50 and Recalibrate at 51.
            /// </summary>
            ProductTypeNumberLsb = 47,
            HistoryReadoutEnable = 50,
            Recalibrate
        }

        /// <summary>
        /// Possible FPGA statuses
        /// Equals bit number in the register
        /// </summary>
        public enum StatusFPGAData
        {
            /// <summary>
            /// Numbering starts at 1, so bit 0 has no name and the members run from 1 to 24. Used
            /// as bit numbers as the summary states, the mask for a member is 1 &lt;&lt; value. For
            /// example, PSM_Supply gives 0x2 and OperationalState_NonOperating gives 0x1000000.
            /// </summary>
            PSM_Supply = 1,
            TemperatureAlarm,
            F_DI_Verification,
            MemoryError,
            F_RO_F_DO_Error,
            PSM_TypeVerification,
            PSM_Memory,
            PSM_Transmission,
            InternalClockVerification,
            InternalInterfaceVerification,
            InternalSupply,
            ConfigurationFormat_Error,
            Parameter_Error,
            ConfigurationCRC_Error,
            Commissioning_Error,
            /// <summary>
            /// Standstill is 16, so as a bit number its mask is 1 &lt;&lt; 16 = 0x10000.
            /// </summary>
            Standstill,
            FPGA_NewConfigStatus_1,
            FPGA_NewConfigStatus_2,
            /// <summary>
            /// NotUsed still takes value 19. Removing it would move every OperationalState member
            /// down by one bit.
            /// </summary>
            NotUsed,
            /// <summary>
            /// The five OperationalState members take 20 to 24, each with its own bit number rather
            /// than a shared multi-bit field.
            /// </summary>
            OperationalState_Startup,
            OperationalState_Controlled,
            OperationalState_Operational,
            OperationalState_Commissioning,
            OperationalState_NonOperating
        }

        /// <summary>
        /// Gets the configuration data.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        public static int GetConfigurationData(Map.ConfigurationData input)
        {
            // Stays -1 when the shared version is neither 2 nor 3, because neither branch below
            // runs.
            int output = -1;

            // The static field is read fresh on each call, so a change through DataFormatVersion
            // between two calls can give the same item two different numbers.
            if (dataFormatVersion == 2)
            {
                // Version 2: the number is the item's fixed hexadecimal entry, which always equals
                // the item's position in ConfigurationData.
                output = Map.GetDataFormatVersion2(input);
            }
            else if (dataFormatVersion == 3)
            {
                // Version 3: the number may be -2 as well as -1 or a value of 0 or more, so this
                // is the only path that can yield -2.
                output = Map.GetDataFormatVersion3(input);
            }

            // Three kinds of result reach the caller: 0 or more is a usable number; -2 means
            // version 3 has no such item; -1 means the version is unsupported or the item is not a
            // defined ConfigurationData value.
            return output;            
        }

        /// <summary>
        /// Gets the data format version2.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        private static int GetDataFormatVersion2(Map.ConfigurationData input)
        {
            // The default case below also sets -1, so this starting value is only a placeholder.
            int output = -1;
            // Each defined member has its own case with a literal number, in declaration order
            // from 0x00 to 0x7A. Any new ConfigurationData member needs a case here, or it returns
            // -1.
            switch (input)
            {
                // Example: DataFormatVersion is 0x00 here and also 0 in version 3. It is the only
                // item whose number is the same in both formats.
                case Map.ConfigurationData.DataFormatVersion:
                    output = 0x00;
                    break;
                case Map.ConfigurationData.SetupFunction:
                    output = 0x01;
                    break;
                case Map.ConfigurationData.SetupUnitStandstillId:
                    output = 0x02;
                    break;
                case Map.ConfigurationData.SetupUnitOperatingRangeId:
                    output = 0x03;
                    break;
                case Map.ConfigurationData.SetupUnitEndLimitsId:
                    output = 0x04;
                    break;
                case Map.ConfigurationData.SetupUnitSpeedId:
                    output = 0x05;
                    break;
                case Map.ConfigurationData.SetupUnitAccelerationId:
                    output = 0x06;
                    break;
                case Map.ConfigurationData.SetupUnitPositionFixedId:
                    output = 0x07;
                    break;
                case Map.ConfigurationData.SetupUnitRatio1:
                    output = 0x08;
                    break;
                case Map.ConfigurationData.SetupUnitRatio2:
                    output = 0x09;
                    break;
                case Map.ConfigurationData.SetupUnitCircumference:
                    output = 0x0A;
                    break;
                case Map.ConfigurationData.SetupUnitPinionWheelModule:
                    output = 0x0B;
                    break;
                case Map.ConfigurationData.SetupDirectionId:
                    output = 0x0C;
                    break;
                case Map.ConfigurationData.SetupHysteresisPosition:
                    output = 0x0D;
                    break;
                case Map.ConfigurationData.SetupReturnHysteresisPosition:
                    output = 0x0E;
                    break;
                case Map.ConfigurationData.SetupMaxAcknowledgePosition:
                    output = 0x0F;
                    break;
                case Map.ConfigurationData.SetupHysteresisSpeedAcc:
                    output = 0x10;
                    break;
                case Map.ConfigurationData.SetupDigitalOutputTypeId:
                    output = 0x11;
                    break;
                case Map.ConfigurationData.SetupStatusMonitoringTypeId:
                    output = 0x12;
                    break;
                case Map.ConfigurationData.SetupAlarmResetDigitalInputId:
                    output = 0x13;
                    break;
                case Map.ConfigurationData.SetupAlarmResetDigitalInputTypeId:
                    output = 0x14;
                    break;
                case Map.ConfigurationData.SetupAlarmResetFrequency:
                    output = 0x15;
                    break;
                case Map.ConfigurationData.SetupAlarmResetNumberOfPulses:
                    output = 0x16;
                    break;
                // SetupAlarmResetPulseDuration is 0x17 (23) here but 21 in version 3, the first
                // item whose number differs between the formats.
                case Map.ConfigurationData.SetupAlarmResetPulseDuration:
                    output = 0x17;
                    break;
                // The four reset flags have separate numbers 0x18 to 0x1B here, while version 3
                // gives all four the same number.
                case Map.ConfigurationData.SetupAlarmResetAutomaticEndLimits:
                    output = 0x18;
                    break;
                case Map.ConfigurationData.SetupAlarmResetPowerCycleStandstill:
                    output = 0x19;
                    break;
                case Map.ConfigurationData.SetupAlarmResetPowerCycleOverspeed:
                    output = 0x1A;
                    break;
                case Map.ConfigurationData.SetupAlarmResetPowerCycleAcceleration:
                    output = 0x1B;
                    break;
                case Map.ConfigurationData.StandstillMaximumMovement:
                    output = 0x1C;
                    break;
                case Map.ConfigurationData.StandstillMaximumTimeMovement:
                    output = 0x1D;
                    break;
                case Map.ConfigurationData.StandstillDigitalOutputId:
                    output = 0x1E;
                    break;
                case Map.ConfigurationData.SetupZeroSetDigitalInputId:
                    output = 0x1F;
                    break;
                case Map.ConfigurationData.SetupZeroSetDigitalInputTypeId:
                    output = 0x20;
                    break;
                case Map.ConfigurationData.SetupZeroSetFrequency:
                    output = 0x21;
                    break;
                case Map.ConfigurationData.SetupZeroSetNumberOfPulses:
                    output = 0x22;
                    break;
                case Map.ConfigurationData.SetupZeroSetPulseDuration:
                    output = 0x23;
                    break;
                // SetupZeroSetEnableInput is 0x24 (36) here and 27 in version 3.
                case Map.ConfigurationData.SetupZeroSetEnableInput:
                    output = 0x24;
                    break;
                // 0x25 to 0x27 exist only under version 2. Under version 3 these three items yield
                // -2.
                case Map.ConfigurationData.SetupZeroSetEnableMethod:
                    output = 0x25;
                    break;
                case Map.ConfigurationData.SetupZeroSetEnableInactiveDuration:
                    output = 0x26;
                    break;
                case Map.ConfigurationData.SetupZeroSetEnablePulseProlongation:
                    output = 0x27;
                    break;
                case Map.ConfigurationData.EndLimitsOperatingRangeZeroPositionPos:
                    output = 0x28;
                    break;
                case Map.ConfigurationData.EndLimitsOperatingRangeZeroPositionNeg:
                    output = 0x29;
                    break;
                case Map.ConfigurationData.EndLimits1Name1:
                    output = 0x2A;
                    break;
                case Map.ConfigurationData.EndLimits1Name2:
                    output = 0x2B;
                    break;
                case Map.ConfigurationData.EndLimits1Name3:
                    output = 0x2C;
                    break;
                case Map.ConfigurationData.EndLimits1Name4:
                    output = 0x2D;
                    break;
                case Map.ConfigurationData.EndLimits1Name5:
                    output = 0x2E;
                    break;
                case Map.ConfigurationData.EndLimits2Name1:
                    output = 0x2F;
                    break;
                case Map.ConfigurationData.EndLimits2Name2:
                    output = 0x30;
                    break;
                case Map.ConfigurationData.EndLimits2Name3:
                    output = 0x31;
                    break;
                case Map.ConfigurationData.EndLimits2Name4:
                    output = 0x32;
                    break;
                case Map.ConfigurationData.EndLimits2Name5:
                    output = 0x33;
                    break;
                case Map.ConfigurationData.EndLimitsCounts:
                    output = 0x34;
                    break;
                case Map.ConfigurationData.EndLimits0DigitalOutputId:
                    output = 0x35;
                    break;
                case Map.ConfigurationData.EndLimits1DigitalOutputId:
                    output = 0x36;
                    break;
                case Map.ConfigurationData.Overspeed0SpeedLimit1:
                    output = 0x37;
                    break;
                case Map.ConfigurationData.Overspeed0SpeedLimit2:
                    output = 0x38;
                    break;
                case Map.ConfigurationData.Overspeed0DigitalOutputId:
                    output = 0x39;
                    break;
                case Map.ConfigurationData.Overspeed1SpeedLimit1:
                    output = 0x3A;
                    break;
                case Map.ConfigurationData.Overspeed1SpeedLimit2:
                    output = 0x3B;
                    break;
                case Map.ConfigurationData.Overspeed1DigitalInputId:
                    output = 0x3C;
                    break;
                case Map.ConfigurationData.Overspeed1SelectMethod:
                    output = 0x3D;
                    break;
                case Map.ConfigurationData.Overspeed1DigitalOutputId:
                    output = 0x3E;
                    break;
                case Map.ConfigurationData.Acceleration0SpeedLimit1:
                    output = 0x3F;
                    break;
                case Map.ConfigurationData.Acceleration0SpeedLimit2:
                    output = 0x40;
                    break;
                case Map.ConfigurationData.Acceleration0DigitalOutputId:
                    output = 0x41;
                    break;
                case Map.ConfigurationData.Acceleration1SpeedLimit1:
                    output = 0x42;
                    break;
                case Map.ConfigurationData.Acceleration1SpeedLimit2:
                    output = 0x43;
                    break;
                case Map.ConfigurationData.Acceleration1DigitalInputId:
                    output = 0x44;
                    break;
                case Map.ConfigurationData.Acceleration1SelectMethod:
                    output = 0x45;
                    break;
                case Map.ConfigurationData.Acceleration1DigitalOutputId:
                    output = 0x46;
                    break;
                case Map.ConfigurationData.PSMserialnumberCommissioning:
                    output = 0x47;
                    break;
                case Map.ConfigurationData.EndLimits1Value1:
                    output = 0x48;
                    break;
                case Map.ConfigurationData.EndLimits1Value2:
                    output = 0x49;
                    break;
                case Map.ConfigurationData.EndLimits2Value1:
                    output = 0x4A;
                    break;
                case Map.ConfigurationData.EndLimits2Value2:
                    output = 0x4B;
                    break;
                case Map.ConfigurationData.OperatingRangeValue1:
                    output = 0x4C;
                    break;
                case Map.ConfigurationData.OperatingRangeValue2:
                    output = 0x4D;
                    break;
                case Map.ConfigurationData.OperatingRangeZeroPositionValue1:
                    output = 0x4E;
                    break;
                case Map.ConfigurationData.OperatingRangeZeroPositionValue2:
                    output = 0x4F;
                    break;
                case Map.ConfigurationData.Direction1Set:
                    output = 0x50;
                    break;
                case Map.ConfigurationData.Direction2Set:
                    output = 0x51;
                    break;
                // 0x52 is 82. Version 3 gives 70 for the same item.
                case Map.ConfigurationData.ConfigCRC:
                    output = 0x52;
                    break;
                case Map.ConfigurationData.PSMserialnumberZeroPosition:
                    output = 0x53;
                    break;
                case Map.ConfigurationData.ZeroSetReferencePosition1:
                    output = 0x54;
                    break;
                case Map.ConfigurationData.ZeroSetReferencePosition2:
                    output = 0x55;
                    break;
                case Map.ConfigurationData.ZeroSetCRC:
                    output = 0x56;
                    break;
                // 0x57 is 87. Version 3 gives 83.
                case Map.ConfigurationData.UnitSerialnumber:
                    output = 0x57;
                    break;
                case Map.ConfigurationData.UnitProductionDate:
                    output = 0x58;
                    break;
                case Map.ConfigurationData.UnitPartnumber:
                    output = 0x59;
                    break;
                case Map.ConfigurationData.ProductCodeKey1:
                    output = 0x5A;
                    break;
                case Map.ConfigurationData.ProductCodeKey2:
                    output = 0x5B;
                    break;
                case Map.ConfigurationData.ProductCodeKey3:
                    output = 0x5C;
                    break;
                case Map.ConfigurationData.ProductCodeKey4:
                    output = 0x5D;
                    break;
                case Map.ConfigurationData.SetupIdentification1:
                    output = 0x5E;
                    break;
                case Map.ConfigurationData.SetupIdentification2:
                    output = 0x5F;
                    break;
                case Map.ConfigurationData.SetupIdentification3:
                    output = 0x60;
                    break;
                case Map.ConfigurationData.SetupIdentification4:
                    output = 0x61;
                    break;
                case Map.ConfigurationData.SetupIdentification5:
                    output = 0x62;
                    break;
                case Map.ConfigurationData.UnitLastConfiguredDate:
                    output = 0x63;
                    break;
                case Map.ConfigurationData.UnitLastConfiguredBy1:
                    output = 0x64;
                    break;
                case Map.ConfigurationData.UnitLastConfiguredBy2:
                    output = 0x65;
                    break;
                case Map.ConfigurationData.UnitLastConfiguredBy3:
                    output = 0x66;
                    break;
                case Map.ConfigurationData.UnitLastConfiguredBy4:
                    output = 0x67;
                    break;
                case Map.ConfigurationData.UnitLastConfiguredBy5:
                    output = 0x68;
                    break;
                case Map.ConfigurationData.UserID1:
                    output = 0x69;
                    break;
                case Map.ConfigurationData.UserID2:
                    output = 0x6A;
                    break;
                case Map.ConfigurationData.UserID3:
                    output = 0x6B;
                    break;
                case Map.ConfigurationData.UserID4:
                    output = 0x6C;
                    break;
                case Map.ConfigurationData.UserID5:
                    output = 0x6D;
                    break;
                case Map.ConfigurationData.Department1:
                    output = 0x6E;
                    break;
                case Map.ConfigurationData.Department2:
                    output = 0x6F;
                    break;
                case Map.ConfigurationData.Department3:
                    output = 0x70;
                    break;
                case Map.ConfigurationData.Department4:
                    output = 0x71;
                    break;
                case Map.ConfigurationData.Department5:
                    output = 0x72;
                    break;
                case Map.ConfigurationData.UnitCommissioningDate:
                    output = 0x73;
                    break;
                case Map.ConfigurationData.ErrorLogTime:
                    output = 0x74;
                    break;
                case Map.ConfigurationData.ErrorLogStatus:
                    output = 0x75;
                    break;
                case Map.ConfigurationData.ErrorLogIO:
                    output = 0x76;
                    break;
                case Map.ConfigurationData.ErrorLogTemperature:
                    output = 0x77;
                    break;
                case Map.ConfigurationData.ErrorLogPositionMsb:
                    output = 0x78;
                    break;
                case Map.ConfigurationData.ErrorLogPositionLsb:
                    output = 0x79;
                    break;
                // 0x7A (122) is the highest number this table returns.
                case Map.ConfigurationData.ErrorLogSpeed:
                    output = 0x7A;
                    break;
                // Every defined member has a case above, so this branch runs only for an undefined
                // value, for example (Map.ConfigurationData)200, which C# allows.
                default:
                    output = -1;
                    break;
            }
            // Always between 0 and 122, or -1 for an undefined input.
            return output;
        }

        /// <summary>
        /// Gets the data format version3.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        private static int GetDataFormatVersion3(Map.ConfigurationData input)
        {
            // The -2 and default cases below overwrite this, so it only holds a value until the
            // switch runs.
            int output = -1;
            // Each case returns the value of the same-named ConfigurationDataVersion3 member,
            // except for five cases. The four reset flags share one member. Nine items with no
            // version 3 member return -2.
            switch (input)
            {
                // DataFormatVersion is 0, matching version 2.
                case Map.ConfigurationData.DataFormatVersion:
                    output = (int)Map.ConfigurationDataVersion3.DataFormatVersion;
                    break;
                case Map.ConfigurationData.SetupFunction:
                    output = (int)Map.ConfigurationDataVersion3.SetupFunction;
                    break;
                case Map.ConfigurationData.SetupUnitStandstillId:
                    output = (int)Map.ConfigurationDataVersion3.SetupUnitStandstillId;
                    break;
                case Map.ConfigurationData.SetupUnitOperatingRangeId:
                    output = (int)Map.ConfigurationDataVersion3.SetupUnitOperatingRangeId;
                    break;
                case Map.ConfigurationData.SetupUnitEndLimitsId:
                    output = (int)Map.ConfigurationDataVersion3.SetupUnitEndLimitsId;
                    break;
                case Map.ConfigurationData.SetupUnitSpeedId:
                    output = (int)Map.ConfigurationDataVersion3.SetupUnitSpeedId;
                    break;
                case Map.ConfigurationData.SetupUnitAccelerationId:
                    output = (int)Map.ConfigurationDataVersion3.SetupUnitAccelerationId;
                    break;
                case Map.ConfigurationData.SetupUnitPositionFixedId:
                    output = (int)Map.ConfigurationDataVersion3.SetupUnitPositionFixedId;
                    break;
                case Map.ConfigurationData.SetupUnitRatio1:
                    output = (int)Map.ConfigurationDataVersion3.SetupUnitRatio1;
                    break;
                case Map.ConfigurationData.SetupUnitRatio2:
                    output = (int)Map.ConfigurationDataVersion3.SetupUnitRatio2;
                    break;
                case Map.ConfigurationData.SetupUnitCircumference:
                    output = (int)Map.ConfigurationDataVersion3.SetupUnitCircumference;
                    break;
                case Map.ConfigurationData.SetupUnitPinionWheelModule:
                    output = (int)Map.ConfigurationDataVersion3.SetupUnitPinionWheelModule;
                    break;
                case Map.ConfigurationData.SetupDirectionId:
                    output = (int)Map.ConfigurationDataVersion3.SetupDirectionId;
                    break;
                case Map.ConfigurationData.SetupHysteresisPosition:
                    output = (int)Map.ConfigurationDataVersion3.SetupHysteresisPosition;
                    break;
                case Map.ConfigurationData.SetupReturnHysteresisPosition:
                    output = (int)Map.ConfigurationDataVersion3.SetupReturnHysteresisPosition;
                    break;
                case Map.ConfigurationData.SetupMaxAcknowledgePosition:
                    output = (int)Map.ConfigurationDataVersion3.SetupMaxAcknowledgePosition;
                    break;
                case Map.ConfigurationData.SetupHysteresisSpeedAcc:
                    output = (int)Map.ConfigurationDataVersion3.SetupHysteresisSpeedAcc;
                    break;
                case Map.ConfigurationData.SetupDigitalOutputTypeId:
                    output = (int)Map.ConfigurationDataVersion3.SetupDigitalOutputTypeId;
                    break;
                case Map.ConfigurationData.SetupStatusMonitoringTypeId:
                    output = (int)Map.ConfigurationDataVersion3.SetupStatusMonitoringTypeId;
                    break;
                case Map.ConfigurationData.SetupAlarmResetDigitalInputId:
                    output = (int)Map.ConfigurationDataVersion3.SetupAlarmResetDigitalInputId;
                    break;
                case Map.ConfigurationData.SetupAlarmResetDigitalInputTypeId:
                    output = (int)Map.ConfigurationDataVersion3.SetupAlarmResetDigitalInputTypeId;
                    break;
                // Returns 21, two below version 2's 0x17.
                case Map.ConfigurationData.SetupAlarmResetPulseDuration:
                    output = (int)Map.ConfigurationDataVersion3.SetupAlarmResetPulseDuration;
                    break;
                // This case and the three after it all return 22. A caller that reads or writes
                // any of the four under version 3 uses the same number for each, so their results
                // cannot be told apart.
                case Map.ConfigurationData.SetupAlarmResetAutomaticEndLimits:
                    output = (int)Map.ConfigurationDataVersion3.SetupAutomaticOrPowerCycleReset;
                    break;
                case Map.ConfigurationData.SetupAlarmResetPowerCycleStandstill:
                    output = (int)Map.ConfigurationDataVersion3.SetupAutomaticOrPowerCycleReset;
                    break;
                case Map.ConfigurationData.SetupAlarmResetPowerCycleOverspeed:
                    output = (int)Map.ConfigurationDataVersion3.SetupAutomaticOrPowerCycleReset;
                    break;
                case Map.ConfigurationData.SetupAlarmResetPowerCycleAcceleration:
                    output = (int)Map.ConfigurationDataVersion3.SetupAutomaticOrPowerCycleReset;
                    break;
                case Map.ConfigurationData.StandstillMaximumMovement:
                    output = (int)Map.ConfigurationDataVersion3.StandstillMaximumMovement;
                    break;
                case Map.ConfigurationData.StandstillMaximumTimeMovement:
                    output = (int)Map.ConfigurationDataVersion3.StandstillMaximumTimeMovement;
                    break;
                case Map.ConfigurationData.StandstillDigitalOutputId:
                    output = (int)Map.ConfigurationDataVersion3.StandstillDigitalOutputId;
                    break;
                // Returns 26, and SetupZeroSetEnableInput just below returns 27, with no zero-set
                // numbers between them.
                case Map.ConfigurationData.SetupZeroSetDigitalInputId:
                    output = (int)Map.ConfigurationDataVersion3.SetupZeroSetDigitalInputId;
                    break;
                case Map.ConfigurationData.SetupZeroSetEnableInput:
                    output = (int)Map.ConfigurationDataVersion3.SetupZeroSetEnableInput;
                    break;
                case Map.ConfigurationData.EndLimitsOperatingRangeZeroPositionPos:
                    output = (int)Map.ConfigurationDataVersion3.EndLimitsOperatingRangeZeroPositionPos;
                    break;
                case Map.ConfigurationData.EndLimitsOperatingRangeZeroPositionNeg:
                    output = (int)Map.ConfigurationDataVersion3.EndLimitsOperatingRangeZeroPositionNeg;
                    break;
                case Map.ConfigurationData.EndLimits1Name1:
                    output = (int)Map.ConfigurationDataVersion3.EndLimits1Name1;
                    break;
                case Map.ConfigurationData.EndLimits1Name2:
                    output = (int)Map.ConfigurationDataVersion3.EndLimits1Name2;
                    break;
                case Map.ConfigurationData.EndLimits1Name3:
                    output = (int)Map.ConfigurationDataVersion3.EndLimits1Name3;
                    break;
                case Map.ConfigurationData.EndLimits1Name4:
                    output = (int)Map.ConfigurationDataVersion3.EndLimits1Name4;
                    break;
                case Map.ConfigurationData.EndLimits1Name5:
                    output = (int)Map.ConfigurationDataVersion3.EndLimits1Name5;
                    break;
                case Map.ConfigurationData.EndLimits2Name1:
                    output = (int)Map.ConfigurationDataVersion3.EndLimits2Name1;
                    break;
                case Map.ConfigurationData.EndLimits2Name2:
                    output = (int)Map.ConfigurationDataVersion3.EndLimits2Name2;
                    break;
                case Map.ConfigurationData.EndLimits2Name3:
                    output = (int)Map.ConfigurationDataVersion3.EndLimits2Name3;
                    break;
                case Map.ConfigurationData.EndLimits2Name4:
                    output = (int)Map.ConfigurationDataVersion3.EndLimits2Name4;
                    break;
                case Map.ConfigurationData.EndLimits2Name5:
                    output = (int)Map.ConfigurationDataVersion3.EndLimits2Name5;
                    break;
                case Map.ConfigurationData.EndLimitsCounts:
                    output = (int)Map.ConfigurationDataVersion3.EndLimitsCounts;
                    break;
                case Map.ConfigurationData.EndLimits0DigitalOutputId:
                    output = (int)Map.ConfigurationDataVersion3.EndLimits0DigitalOutputId;
                    break;
                case Map.ConfigurationData.EndLimits1DigitalOutputId:
                    output = (int)Map.ConfigurationDataVersion3.EndLimits1DigitalOutputId;
                    break;
                case Map.ConfigurationData.Overspeed0SpeedLimit1:
                    output = (int)Map.ConfigurationDataVersion3.Overspeed0SpeedLimit1;
                    break;
                case Map.ConfigurationData.Overspeed0SpeedLimit2:
                    output = (int)Map.ConfigurationDataVersion3.Overspeed0SpeedLimit2;
                    break;
                case Map.ConfigurationData.Overspeed0DigitalOutputId:
                    output = (int)Map.ConfigurationDataVersion3.Overspeed0DigitalOutputId;
                    break;
                case Map.ConfigurationData.Overspeed1SpeedLimit1:
                    output = (int)Map.ConfigurationDataVersion3.Overspeed1SpeedLimit1;
                    break;
                case Map.ConfigurationData.Overspeed1SpeedLimit2:
                    output = (int)Map.ConfigurationDataVersion3.Overspeed1SpeedLimit2;
                    break;
                case Map.ConfigurationData.Overspeed1DigitalInputId:
                    output = (int)Map.ConfigurationDataVersion3.Overspeed1DigitalInputId;
                    break;
                case Map.ConfigurationData.Overspeed1SelectMethod:
                    output = (int)Map.ConfigurationDataVersion3.Overspeed1SelectMethod;
                    break;
                case Map.ConfigurationData.Overspeed1DigitalOutputId:
                    output = (int)Map.ConfigurationDataVersion3.Overspeed1DigitalOutputId;
                    break;
                case Map.ConfigurationData.Acceleration0SpeedLimit1:
                    output = (int)Map.ConfigurationDataVersion3.Acceleration0SpeedLimit1;
                    break;
                case Map.ConfigurationData.Acceleration0SpeedLimit2:
                    output = (int)Map.ConfigurationDataVersion3.Acceleration0SpeedLimit2;
                    break;
                case Map.ConfigurationData.Acceleration0DigitalOutputId:
                    output = (int)Map.ConfigurationDataVersion3.Acceleration0DigitalOutputId;
                    break;
                case Map.ConfigurationData.Acceleration1SpeedLimit1:
                    output = (int)Map.ConfigurationDataVersion3.Acceleration1SpeedLimit1;
                    break;
                case Map.ConfigurationData.Acceleration1SpeedLimit2:
                    output = (int)Map.ConfigurationDataVersion3.Acceleration1SpeedLimit2;
                    break;
                case Map.ConfigurationData.Acceleration1DigitalInputId:
                    output = (int)Map.ConfigurationDataVersion3.Acceleration1DigitalInputId;
                    break;
                case Map.ConfigurationData.Acceleration1SelectMethod:
                    output = (int)Map.ConfigurationDataVersion3.Acceleration1SelectMethod;
                    break;
                case Map.ConfigurationData.Acceleration1DigitalOutputId:
                    output = (int)Map.ConfigurationDataVersion3.Acceleration1DigitalOutputId;
                    break;
                case Map.ConfigurationData.PSMserialnumberCommissioning:
                    output = (int)Map.ConfigurationDataVersion3.PSMserialnumberCommissioning;
                    break;
                case Map.ConfigurationData.EndLimits1Value1:
                    output = (int)Map.ConfigurationDataVersion3.EndLimits1Value1;
                    break;
                case Map.ConfigurationData.EndLimits1Value2:
                    output = (int)Map.ConfigurationDataVersion3.EndLimits1Value2;
                    break;
                case Map.ConfigurationData.EndLimits2Value1:
                    output = (int)Map.ConfigurationDataVersion3.EndLimits2Value1;
                    break;
                case Map.ConfigurationData.EndLimits2Value2:
                    output = (int)Map.ConfigurationDataVersion3.EndLimits2Value2;
                    break;
                case Map.ConfigurationData.OperatingRangeValue1:
                    output = (int)Map.ConfigurationDataVersion3.OperatingRangeValue1;
                    break;
                case Map.ConfigurationData.OperatingRangeValue2:
                    output = (int)Map.ConfigurationDataVersion3.OperatingRangeValue2;
                    break;
                case Map.ConfigurationData.OperatingRangeZeroPositionValue1:
                    output = (int)Map.ConfigurationDataVersion3.OperatingRangeZeroPositionValue1;
                    break;
                case Map.ConfigurationData.OperatingRangeZeroPositionValue2:
                    output = (int)Map.ConfigurationDataVersion3.OperatingRangeZeroPositionValue2;
                    break;
                case Map.ConfigurationData.Direction1Set:
                    output = (int)Map.ConfigurationDataVersion3.Direction1Set;
                    break;
                case Map.ConfigurationData.Direction2Set:
                    output = (int)Map.ConfigurationDataVersion3.Direction2Set;
                    break;
                // Returns 70, compared with 82 under version 2.
                case Map.ConfigurationData.ConfigCRC:
                    output = (int)Map.ConfigurationDataVersion3.ConfigCRC;
                    break;
                case Map.ConfigurationData.PSMserialnumberZeroPosition:
                    output = (int)Map.ConfigurationDataVersion3.PSMserialnumberZeroPosition;
                    break;
                case Map.ConfigurationData.ZeroSetReferencePosition1:
                    output = (int)Map.ConfigurationDataVersion3.ZeroSetReferencePosition1;
                    break;
                case Map.ConfigurationData.ZeroSetReferencePosition2:
                    output = (int)Map.ConfigurationDataVersion3.ZeroSetReferencePosition2;
                    break;
                case Map.ConfigurationData.ZeroSetCRC:
                    output = (int)Map.ConfigurationDataVersion3.ZeroSetCRC;
                    break;
                // Returns 83 because of the explicit initialiser in ConfigurationDataVersion3. The
                // numbers 75 to 82 are never returned.
                case Map.ConfigurationData.UnitSerialnumber:
                    output = (int)Map.ConfigurationDataVersion3.UnitSerialnumber;
                    break;
                case Map.ConfigurationData.UnitProductionDate:
                    output = (int)Map.ConfigurationDataVersion3.UnitProductionDate;
                    break;
                case Map.ConfigurationData.UnitPartnumber:
                    output = (int)Map.ConfigurationDataVersion3.UnitPartnumber;
                    break;
                case Map.ConfigurationData.ProductCodeKey1:
                    output = (int)Map.ConfigurationDataVersion3.ProductCodeKey1;
                    break;
                case Map.ConfigurationData.ProductCodeKey2:
                    output = (int)Map.ConfigurationDataVersion3.ProductCodeKey2;
                    break;
                case Map.ConfigurationData.ProductCodeKey3:
                    output = (int)Map.ConfigurationDataVersion3.ProductCodeKey3;
                    break;
                case Map.ConfigurationData.ProductCodeKey4:
                    output = (int)Map.ConfigurationDataVersion3.ProductCodeKey4;
                    break;
                case Map.ConfigurationData.SetupIdentification1:
                    output = (int)Map.ConfigurationDataVersion3.SetupIdentification1;
                    break;
                case Map.ConfigurationData.SetupIdentification2:
                    output = (int)Map.ConfigurationDataVersion3.SetupIdentification2;
                    break;
                case Map.ConfigurationData.SetupIdentification3:
                    output = (int)Map.ConfigurationDataVersion3.SetupIdentification3;
                    break;
                case Map.ConfigurationData.SetupIdentification4:
                    output = (int)Map.ConfigurationDataVersion3.SetupIdentification4;
                    break;
                case Map.ConfigurationData.SetupIdentification5:
                    output = (int)Map.ConfigurationDataVersion3.SetupIdentification5;
                    break;
                case Map.ConfigurationData.UnitLastConfiguredDate:
                    output = (int)Map.ConfigurationDataVersion3.UnitLastConfiguredDate;
                    break;
                case Map.ConfigurationData.UnitLastConfiguredBy1:
                    output = (int)Map.ConfigurationDataVersion3.UnitLastConfiguredBy1;
                    break;
                case Map.ConfigurationData.UnitLastConfiguredBy2:
                    output = (int)Map.ConfigurationDataVersion3.UnitLastConfiguredBy2;
                    break;
                case Map.ConfigurationData.UnitLastConfiguredBy3:
                    output = (int)Map.ConfigurationDataVersion3.UnitLastConfiguredBy3;
                    break;
                case Map.ConfigurationData.UnitLastConfiguredBy4:
                    output = (int)Map.ConfigurationDataVersion3.UnitLastConfiguredBy4;
                    break;
                case Map.ConfigurationData.UnitLastConfiguredBy5:
                    output = (int)Map.ConfigurationDataVersion3.UnitLastConfiguredBy5;
                    break;
                case Map.ConfigurationData.UserID1:
                    output = (int)Map.ConfigurationDataVersion3.UserID1;
                    break;
                case Map.ConfigurationData.UserID2:
                    output = (int)Map.ConfigurationDataVersion3.UserID2;
                    break;
                case Map.ConfigurationData.UserID3:
                    output = (int)Map.ConfigurationDataVersion3.UserID3;
                    break;
                case Map.ConfigurationData.UserID4:
                    output = (int)Map.ConfigurationDataVersion3.UserID4;
                    break;
                case Map.ConfigurationData.UserID5:
                    output = (int)Map.ConfigurationDataVersion3.UserID5;
                    break;
                case Map.ConfigurationData.Department1:
                    output = (int)Map.ConfigurationDataVersion3.Department1;
                    break;
                case Map.ConfigurationData.Department2:
                    output = (int)Map.ConfigurationDataVersion3.Department2;
                    break;
                case Map.ConfigurationData.Department3:
                    output = (int)Map.ConfigurationDataVersion3.Department3;
                    break;
                case Map.ConfigurationData.Department4:
                    output = (int)Map.ConfigurationDataVersion3.Department4;
                    break;
                case Map.ConfigurationData.Department5:
                    output = (int)Map.ConfigurationDataVersion3.Department5;
                    break;
                case Map.ConfigurationData.UnitCommissioningDate:
                    output = (int)Map.ConfigurationDataVersion3.UnitCommissioningDate;
                    break;
                case Map.ConfigurationData.ErrorLogTime:
                    output = (int)Map.ConfigurationDataVersion3.ErrorLogTime;
                    break;
                case Map.ConfigurationData.ErrorLogStatus:
                    output = (int)Map.ConfigurationDataVersion3.ErrorLogStatus;
                    break;
                case Map.ConfigurationData.ErrorLogIO:
                    output = (int)Map.ConfigurationDataVersion3.ErrorLogIO;
                    break;
                case Map.ConfigurationData.ErrorLogTemperature:
                    output = (int)Map.ConfigurationDataVersion3.ErrorLogTemperature;
                    break;
                case Map.ConfigurationData.ErrorLogPositionMsb:
                    output = (int)Map.ConfigurationDataVersion3.ErrorLogPositionMsb;
                    break;
                case Map.ConfigurationData.ErrorLogPositionLsb:
                    output = (int)Map.ConfigurationDataVersion3.ErrorLogPositionLsb;
                    break;
                // Returns 118, the highest number the version 3 lookup can produce.
                case Map.ConfigurationData.ErrorLogSpeed:
                    output = (int)Map.ConfigurationDataVersion3.ErrorLogSpeed;
                    break;
                // These nine items have no ConfigurationDataVersion3 member. Returning -2 lets a
                // caller tell an item that is absent in version 3 apart from the -1 given for an
                // undefined input or an unsupported version.
                case Map.ConfigurationData.SetupAlarmResetFrequency:
                case Map.ConfigurationData.SetupAlarmResetNumberOfPulses:
                case Map.ConfigurationData.SetupZeroSetDigitalInputTypeId:
                case Map.ConfigurationData.SetupZeroSetFrequency:
                case Map.ConfigurationData.SetupZeroSetNumberOfPulses:
                case Map.ConfigurationData.SetupZeroSetPulseDuration:
                case Map.ConfigurationData.SetupZeroSetEnableMethod:
                case Map.ConfigurationData.SetupZeroSetEnableInactiveDuration:
                case Map.ConfigurationData.SetupZeroSetEnablePulseProlongation:
                    output = -2; // Not used parameters version 3
                    break;
                // Only an undefined ConfigurationData value reaches this branch, since every
                // defined member is listed above.
                default:
                    output = -1;
                    break;
            }
            // One of 0 to 74, 83 to 118, -2 or -1.
            return output;
        }

    }
}
