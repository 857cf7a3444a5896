-- Schema and first rows of the configuration database FSIMonitor.sqlite. App.Main runs this
-- script when the database file is missing. One table per entity set of DBModel.csdl, one column
-- per property. Declared types read back as the classes' types: INTEGER as Int64, bit as Boolean,
-- TEXT as String. Keys are INTEGER PRIMARY KEY AUTOINCREMENT: the code saves new rows with key -1
-- or 0 and takes the generated key. No foreign keys: the code writes -1 and 0 into id columns.
-- File paths and line numbers in the comments are those of the first commit under src/.
BEGIN;
CREATE TABLE ConfigAcceleration (
  ConfigAccId INTEGER PRIMARY KEY AUTOINCREMENT,
  ConfigAccConfigurationId INTEGER NOT NULL,
  ConfigAccCounts INTEGER,
  ConfigAcc0AccelerationLimit1 INTEGER,
  ConfigAcc0AccelerationLimit2 INTEGER,
  ConfigAcc1AccelerationLimit1 INTEGER,
  ConfigAcc1AccelerationLimit2 INTEGER,
  ConfigAcc0DigitalOutputId INTEGER,
  ConfigAcc1DigitalOutputId INTEGER,
  ConfigAcc1DigitalInputId INTEGER,
  ConfigAcc2DigitalInputId INTEGER,
  ConfigAcc1DirectionRotationId INTEGER,
  ConfigAcc2DirectionRotationId INTEGER,
  ConfigAcc1DirectionVerticalId INTEGER,
  ConfigAcc2DirectionVerticalId INTEGER,
  ConfigAcc1DirectionHorizontalId INTEGER,
  ConfigAcc2DirectionHorizontalId INTEGER,
  ConfigAcc1DirectionIsSet bit,
  ConfigAcc2DirectionIsSet bit,
  ConfigAcc1DirectionValue INTEGER,
  ConfigAcc2DirectionValue INTEGER
);
CREATE TABLE ConfigAcknowledge (
  ConfigAcknowledgeId INTEGER PRIMARY KEY AUTOINCREMENT,
  ConfigAcknowledgeConfigurationId INTEGER NOT NULL,
  ConfigAcknowledgeLimitsTested bit
);
CREATE TABLE ConfigEndLimits (
  ConfigEndLimitsId INTEGER PRIMARY KEY AUTOINCREMENT,
  ConfigEndLimitsConfigurationId INTEGER NOT NULL,
  ConfigEndLimitsCounts INTEGER,
  ConfigEndLimits1Value INTEGER,
  ConfigEndLimits2Value INTEGER,
  ConfigEndLimits1IsSet bit,
  ConfigEndLimits2IsSet bit,
  ConfigEndLimitsOpRValue INTEGER,
  ConfigEndLimitsOpRIsSet bit,
  ConfigEndLimitsDigitalOutput1Id INTEGER,
  ConfigEndLimitsName1 TEXT,
  ConfigEndLimitsName2 TEXT,
  ConfigEndLimitsOpRZeroPosition INTEGER,
  ConfigEndLimitsDigitalOutput2Id INTEGER,
  ConfigEndLimitsZeroSetInput INTEGER,
  ConfigEndLimitsZeroSetInputType INTEGER,
  ConfigEndLimitsZeroSetSinglePulseDuration INTEGER,
  ConfigEndLimitsZeroSetEnableInput INTEGER,
  ConfigEndLimitsZeroSetEnableMethod INTEGER,
  ConfigEndLimitsZeroSetEnablePulseProlognation INTEGER,
  ConfigEndLimitsZeroSetEnableInactiveDuration INTEGER,
  ConfigEndLimitsExternalZeroSet bit
);
CREATE TABLE ConfigOverspeed (
  ConfigOverspeedId INTEGER PRIMARY KEY AUTOINCREMENT,
  ConfigOverspeedConfigurationId INTEGER NOT NULL,
  ConfigOverspeedCounts INTEGER,
  ConfigOverspeed1DirectionRotationId INTEGER,
  ConfigOverspeed2DirectionRotationId INTEGER,
  ConfigOverspeed1DirectionVerticalId INTEGER,
  ConfigOverspeed2DirectionVerticalId INTEGER,
  ConfigOverspeed1DirectionHorizontalId INTEGER,
  ConfigOverspeed2DirectionHorizontalId INTEGER,
  ConfigOverspeed1DirectionIsSet bit,
  ConfigOverspeed2DirectionIsSet bit,
  ConfigOverspeed0SpeedLimit1 INTEGER,
  ConfigOverspeed0SpeedLimit2 INTEGER,
  ConfigOverspeed1SpeedLimit1 INTEGER,
  ConfigOverspeed1SpeedLimit2 INTEGER,
  ConfigOverspeed0DigitalOutputId INTEGER,
  ConfigOverspeed1DigitalOutputId INTEGER,
  ConfigOverspeed1DigitalInputId INTEGER,
  ConfigOverspeed1DirectionValue INTEGER,
  ConfigOverspeed2DirectionValue INTEGER
);
CREATE TABLE ConfigSetup (
  ConfigSetupId INTEGER PRIMARY KEY AUTOINCREMENT,
  ConfigSetupConfigurationId INTEGER NOT NULL,
  ConfigSetupUnitId INTEGER,
  ConfigSetupIdentification TEXT,
  ConfigSetupFunction INTEGER,
  ConfigSetupUnitStandstillId INTEGER,
  ConfigSetupUnitSpeedId INTEGER,
  ConfigSetupUnitAccelerationId INTEGER,
  ConfigSetupUnitRatio1 INTEGER,
  ConfigSetupUnitCircumference INTEGER,
  ConfigSetupHysteresisPosition INTEGER,
  ConfigSetupHysteresisSpeedAcc INTEGER,
  ConfigSetupUnitPercentId INTEGER,
  ConfigSetupUnitPositionFixedId INTEGER,
  ConfigSetupUnitNoUnitId INTEGER,
  ConfigSetupUnitRatio2 INTEGER,
  ConfigSetupUser TEXT,
  ConfigSetupUserID TEXT,
  ConfigSetupDepartment TEXT,
  ConfigSetupAlarmResetDigitalInputId INTEGER,
  ConfigSetupAlarmResetDigitalInputTypeId INTEGER,
  ConfigSetupAlarmResetAutomaticEndLimits bit,
  ConfigSetupAlarmResetPowerCycleOverspeed bit,
  ConfigSetupAlarmResetPowerCycleAcceleration bit,
  ConfigSetupDirectionId INTEGER,
  ConfigSetupStatusMonitoringTypeId INTEGER,
  ConfigSetupAlarmResetPowerCycleStandstill bit,
  ConfigSetupZeroPosition bit,
  ConfigSetupDigitalOutputTypeId INTEGER,
  ConfigSetupUnitEndLimitsId INTEGER,
  ConfigSetupUnitPinionWheelModule INTEGER,
  ConfigSetupMaxAcknowledges INTEGER,
  ConfigExternalEndLimitReset bit
);
CREATE TABLE ConfigStandstill (
  ConfigStandstillId INTEGER PRIMARY KEY AUTOINCREMENT,
  ConfigStandstillConfigurationId INTEGER NOT NULL,
  ConfigStandstillMaximumMovement INTEGER,
  ConfigStandstillMaximumTimeMovement INTEGER,
  ConfigStandstillDigitalOutputId INTEGER,
  ConfigStandstillUnitTimeId INTEGER
);
CREATE TABLE ConfigUnit (
  ConfigUnitId INTEGER PRIMARY KEY AUTOINCREMENT,
  ConfigUnitConfigurationId INTEGER NOT NULL,
  ConfigUnitDataFormatVersion INTEGER,
  ConfigUnitFunction INTEGER,
  ConfigUnitUnitStandstillId INTEGER,
  ConfigUnitUnitOperatingRangeId INTEGER,
  ConfigUnitUnitEndLimitsId INTEGER,
  ConfigUnitUnitSpeedId INTEGER,
  ConfigUnitUnitAccelerationId INTEGER,
  ConfigUnitUnitPositionFixedId INTEGER,
  ConfigUnitUnitRatio1 INTEGER,
  ConfigUnitUnitRatio2 INTEGER,
  ConfigUnitUnitCircumference INTEGER,
  ConfigUnitUnitPinionWheelModule INTEGER,
  ConfigUnitDirectionId INTEGER,
  ConfigUnitHysteresisPosition INTEGER,
  ConfigUnitReturnHysteresisPosition INTEGER,
  ConfigUnitMaxAcknowledges INTEGER,
  ConfigUnitHysteresisSpeedAcc INTEGER,
  ConfigUnitSignalDigitalOutputTypeId INTEGER,
  ConfigUnitStatusMonitoringTypeId INTEGER,
  ConfigUnitAlarmResetDigitalInputId INTEGER,
  ConfigUnitAlarmResetDigitalInputTypeId INTEGER,
  ConfigUnitAlarmResetFrequency INTEGER,
  ConfigUnitAlarmResetNumberOfPulses INTEGER,
  ConfigUnitAlarmResetPulseDuration INTEGER,
  ConfigUnitAlarmResetAutomaticEndLimits INTEGER,
  ConfigUnitAlarmResetPowerCycleStandstill INTEGER,
  ConfigUnitAlarmResetPowerCycleOverspeed INTEGER,
  ConfigUnitAlarmResetPowerCycleAcceleration INTEGER,
  ConfigUnitStandstillMaximumMovement INTEGER,
  ConfigUnitStandstillMaximumTimeMovement INTEGER,
  ConfigUnitStandstillDigitalOutputId INTEGER,
  ConfigUnitZeroSetDigitalInputId INTEGER,
  ConfigUnitZeroSetDigitalInputTypeId INTEGER,
  ConfigUnitZeroSetFrequency INTEGER,
  ConfigUnitZeroSetNumberOfPulses INTEGER,
  ConfigUnitZeroSetPulseDuration INTEGER,
  ConfigUnitZeroSetEnableInput INTEGER,
  ConfigUnitZeroSetEnableMethod INTEGER,
  ConfigUnitZeroSetEnableInactiveDuration INTEGER,
  ConfigUnitZeroSetEnablePulseProlongation INTEGER,
  ConfigUnitEndLimitsOperatingRangeZeroPositionPos INTEGER,
  ConfigUnitEndLimitsOperatingRangeZeroPositionNeg INTEGER,
  ConfigUnitEndLimits1Name TEXT,
  ConfigUnitEndLimits2Name TEXT,
  ConfigUnitEndLimitsCounts INTEGER,
  ConfigUnitEndLimitsDigitalOutput1Id INTEGER,
  ConfigUnitEndLimitsDigitalOutput2Id INTEGER,
  ConfigUnitOverspeed0SpeedLimit1 INTEGER,
  ConfigUnitOverspeed0SpeedLimit2 INTEGER,
  ConfigUnitOverspeed0DigitalOutputId INTEGER,
  ConfigUnitOverspeed1SpeedLimit1 INTEGER,
  ConfigUnitOverspeed1SpeedLimit2 INTEGER,
  ConfigUnitOverspeed1DigitalInputId INTEGER,
  ConfigUnitOverspeed1SelectMethod INTEGER,
  ConfigUnitOverspeed1DigitalOutputId INTEGER,
  ConfigUnitAcceleration0SpeedLimit1 INTEGER,
  ConfigUnitAcceleration0SpeedLimit2 INTEGER,
  ConfigUnitAcceleration0DigitalOutputId INTEGER,
  ConfigUnitAcceleration1SpeedLimit1 INTEGER,
  ConfigUnitAcceleration1SpeedLimit2 INTEGER,
  ConfigUnitAcceleration1DigitalInputId INTEGER,
  ConfigUnitAcceleration1SelectMethod INTEGER,
  ConfigUnitAcceleration1DigitalOutputId INTEGER,
  ConfigUnitPSMserialnumberCommissioning INTEGER,
  ConfigUnitEndLimits1Value1 INTEGER,
  ConfigUnitEndLimits1Value2 INTEGER,
  ConfigUnitEndLimits2Value1 INTEGER,
  ConfigUnitEndLimits2Value2 INTEGER,
  ConfigUnitOperatingRangeValue1 INTEGER,
  ConfigUnitOperatingRangeValue2 INTEGER,
  ConfigUnitOperatingRangeZeroPositionValue1 INTEGER,
  ConfigUnitOperatingRangeZeroPositionValue2 INTEGER,
  ConfigUnitDirection1Set INTEGER,
  ConfigUnitDirection2Set INTEGER
);
CREATE TABLE Configurations (
  ConfigurationId INTEGER PRIMARY KEY AUTOINCREMENT,
  ConfigurationName TEXT
);
CREATE TABLE Cultures (
  CultureId INTEGER PRIMARY KEY AUTOINCREMENT,
  CultureName TEXT NOT NULL,
  CultureCode TEXT NOT NULL,
  CultureFlagname TEXT NOT NULL,
  CultureManual bit NOT NULL
);
CREATE TABLE DigitalInputs (
  DigitalInputId INTEGER PRIMARY KEY AUTOINCREMENT,
  DigitalInputName TEXT,
  DigitalInputCombined bit,
  DigitalInputUsedAlarmReset bit,
  DigitalInputUsedMonitor bit,
  DigitalInputFSIBitCode INTEGER,
  DigitalInputUsedZeroPosition bit
);
CREATE TABLE DigitalInputsTypes (
  DigitalInputTypeId INTEGER PRIMARY KEY AUTOINCREMENT,
  DigitalInputTypeName TEXT,
  DigitalInputTypeCombined bit,
  DigitalInputTypeFSIBitCode INTEGER
);
CREATE TABLE DigitalOutputs (
  DigitalOutputId INTEGER PRIMARY KEY AUTOINCREMENT,
  DigitalOutputName TEXT,
  DigitalOutputUsedStandstill bit NOT NULL,
  DigitalOutputCombined bit,
  DigitalOutputSafety bit,
  DigitalOutputFSIBitCode INTEGER,
  DigitalOutputUsedSignalOutput bit
);
CREATE TABLE DigitalOutputsTypes (
  DigitalOutputTypeId INTEGER PRIMARY KEY AUTOINCREMENT,
  DigitalOutputTypeName TEXT,
  DigitalOutputTypeFSIBitCode INTEGER
);
CREATE TABLE Directions (
  DirectionId INTEGER PRIMARY KEY AUTOINCREMENT,
  DirectionValue TEXT,
  DirectionFSIBitCode INTEGER
);
CREATE TABLE DirectionsHorizontal (
  DirectionHorizontalId INTEGER PRIMARY KEY AUTOINCREMENT,
  DirectionHorizontalValue TEXT,
  DirectionHorizontalDirectionId INTEGER NOT NULL,
  DirectionHorizontalOppositeId INTEGER NOT NULL
);
CREATE TABLE DirectionsRotation (
  DirectionRotationId INTEGER PRIMARY KEY AUTOINCREMENT,
  DirectionRotationValue TEXT,
  DirectionRotationDirectionId INTEGER NOT NULL,
  DirectionRotationOppositeId INTEGER NOT NULL
);
CREATE TABLE DirectionsVertical (
  DirectionVerticalId INTEGER PRIMARY KEY AUTOINCREMENT,
  DirectionVerticalValue TEXT,
  DirectionVerticalDirectionId INTEGER NOT NULL,
  DirectionVerticalOppositeId INTEGER NOT NULL
);
CREATE TABLE MinMax (
  MinMaxId INTEGER PRIMARY KEY AUTOINCREMENT,
  MinMaxName TEXT NOT NULL,
  MinMaxMinValue INTEGER NOT NULL,
  MinMaxMaxValue INTEGER NOT NULL,
  MinMaxUnitsPositionId INTEGER,
  MinMaxUnitsSpeedId INTEGER,
  MinMaxUnitsAccelerationId INTEGER,
  MinMaxUnitsTimeId INTEGER,
  MinMaxUnitsPercentId INTEGER,
  MinMaxUnitsNoUnitId INTEGER
);
CREATE TABLE Preferences (
  PreferenceId INTEGER PRIMARY KEY AUTOINCREMENT,
  PreferenceName TEXT NOT NULL,
  PreferenceValue TEXT NOT NULL
);
CREATE TABLE StatusMonitoringTypes (
  StatusMonitoringTypeId INTEGER PRIMARY KEY AUTOINCREMENT,
  StatusMonitoringTypeName TEXT,
  StatusMonitoringTypeFSIBitCode INTEGER
);
CREATE TABLE Units (
  UnitId INTEGER PRIMARY KEY AUTOINCREMENT,
  UnitValue TEXT,
  UnitFSIBitCode INTEGER
);
CREATE TABLE UnitsAcceleration (
  UnitAccelerationId INTEGER PRIMARY KEY AUTOINCREMENT,
  UnitAccelerationValue TEXT,
  UnitAccelerationUnitId INTEGER NOT NULL,
  UnitAccelerationFSIBitCode INTEGER
);
CREATE TABLE UnitsNoUnit (
  UnitNoUnitId INTEGER PRIMARY KEY AUTOINCREMENT,
  UnitNoUnitValue TEXT,
  UnitNoUnitUnitId INTEGER NOT NULL,
  UnitNoUnitFSIBitCode INTEGER
);
CREATE TABLE UnitsPercent (
  UnitPercentId INTEGER PRIMARY KEY AUTOINCREMENT,
  UnitPercentValue TEXT,
  UnitPercentUnitId INTEGER NOT NULL,
  UnitPercentFSIBitCode INTEGER
);
CREATE TABLE UnitsPosition (
  UnitPositionId INTEGER PRIMARY KEY AUTOINCREMENT,
  UnitPositionValue TEXT,
  UnitPositionUnitId INTEGER NOT NULL,
  UnitPositionFixed bit,
  UnitPositionFSIBitCode INTEGER,
  UnitPositionEndLimits bit,
  UnitPositionStandstill bit
);
CREATE TABLE UnitsSpeed (
  UnitSpeedId INTEGER PRIMARY KEY AUTOINCREMENT,
  UnitSpeedValue TEXT,
  UnitSpeedUnitId INTEGER NOT NULL,
  UnitSpeedFSIBitCode INTEGER
);
CREATE TABLE UnitsTime (
  UnitTimeId INTEGER PRIMARY KEY AUTOINCREMENT,
  UnitTimeValue TEXT,
  UnitTimeUnitId INTEGER NOT NULL,
  UnitTimeFSIBitCode INTEGER
);
CREATE TABLE Validations (
  ValidationId INTEGER PRIMARY KEY AUTOINCREMENT,
  ValidationName TEXT,
  ValidationValue bit,
  ValidationTypeSetup bit,
  ValidationTypeStandstill bit,
  ValidationTypeEndlimits bit,
  ValidationTypeOverspeed bit,
  ValidationTypeAcceleration bit,
  ValidationTypeAcknowledge bit
);

-- Configuration 1 is the one edited (App.ConfigurationEditId = 1). Its ConfigSetup and
-- ConfigStandstill rows exist so that the setters, which change only a stored row, can work;
-- their values start unset (NULL), as the getters expect. Its ConfigUnit row is read without a
-- null check (ConfigUnitHandler.cs:26, TXTExport.cs:100) and holds what ConfigUnitHandler.Preset
-- leaves: every number 0, both names empty.
INSERT INTO Configurations VALUES (1, NULL);
INSERT INTO ConfigSetup (ConfigSetupId, ConfigSetupConfigurationId) VALUES (1, 1);
INSERT INTO ConfigStandstill (ConfigStandstillId, ConfigStandstillConfigurationId) VALUES (1, 1);
INSERT INTO ConfigUnit VALUES (1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', '', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);

-- Unit systems (DBModelClass.cs:56-61). The unit register reads 1 for Metric
-- (ConfigSetupHandler.cs:1300-1304); the code gives no code for the other two.
INSERT INTO Units VALUES (1, 'NoLength', 0), (2, 'Metric', 1), (3, 'Imperial', 2);

-- Position units with the unit's codes 1, 2, 4, 8 (iotest.xaml.cs:348-397). mm is Metric's fixed
-- position unit (GetFixedData), the others have no length (NoLength). GetMaxPosition knows no
-- maximum for revolutions, so revolutions is offered neither for standstill nor for end limits.
-- Columns: id, value, unit, fixed, code, end limits, standstill.
INSERT INTO UnitsPosition VALUES
(1, 'mm', 2, 1, 1, 1, 1),
(2, 'steps', 1, 0, 2, 1, 1),
(3, 'revolutions', 1, 0, 4, 0, 0),
(4, 'degrees', 1, 0, 8, 1, 1);

-- Speed and acceleration units share ids and order: one choice sets both, and the two lists are
-- paired by index (ConfigurationStepSetup.xaml.cs:370-390). Codes as the unit encodes them
-- (CRCApp's overview.xaml.cs:281-337): mm 1, steps 2, rpm and rad/s2 4.
INSERT INTO UnitsSpeed VALUES (1, 'rpm', 1, 4), (2, 'mm/s', 2, 1), (3, 'steps/s', 1, 2);
INSERT INTO UnitsAcceleration VALUES (1, 'rad/s2', 1, 4), (2, 'mm/s2', 2, 1), (3, 'steps/s2', 1, 2);

-- Time, percent and no-unit: one unit each, id 1 (ConfigurationStepSetup.xaml.cs:100-125,
-- ConfigurationStepStandstill.xaml.cs:37-45). The code reads no code for them; 1 is given.
INSERT INTO UnitsTime VALUES (1, 'ms', 1, 1);
INSERT INTO UnitsPercent VALUES (1, '%', 1, 1);
INSERT INTO UnitsNoUnit VALUES (1, '', 1, 1);

-- Directions (CultureHandler.cs:56-72) with the unit's direction codes 1, 2, 4 (CRCApp's
-- overview.xaml.cs:401-426), and their two senses, id 1 and 2, each the other's opposite. The
-- texts are those that CustomisedTextBlockDirection shows as images. Columns: id, value,
-- direction, opposite.
INSERT INTO Directions VALUES (1, 'Rotation', 1), (2, 'Vertical', 2), (3, 'Horizontal', 4);
INSERT INTO DirectionsRotation VALUES (1, 'CW', 1, 2), (2, 'CCW', 1, 1);
INSERT INTO DirectionsVertical VALUES (1, 'up', 2, 2), (2, 'down', 2, 1);
INSERT INTO DirectionsHorizontal VALUES (1, 'forwards', 3, 2), (2, 'backwards', 3, 1);

-- Status monitoring types; the unit's value is the id (ConfigSetupHandler.cs:1517-1530).
INSERT INTO StatusMonitoringTypes VALUES (0, 'Not enabled', 0), (1, 'Event', 1), (2, 'State', 2);

-- Signal output types with the unit's values 1 and 2 (ConfigSetupHandler.cs:1497-1504).
INSERT INTO DigitalOutputsTypes VALUES (1, 'End limits', 1), (2, 'Overspeed, Acceleration', 2);

-- Alarm reset input types, looked up by these names (ConfigSetupHandler.cs:1566-1578); ids 2 to 4
-- are the pulses of 500, 1000 and 1500 ms (ConfigUnitHandler.cs:389-399). Codes: level 1, pulse 2,
-- train 4. The code gives no type that takes the combined input, so none is flagged combined.
-- Columns: id, name, combined, code.
INSERT INTO DigitalInputsTypes VALUES
(1, 'Low to High transition', 0, 1),
(2, 'Single pulse, 500 ms', 0, 2),
(3, 'Single pulse, 1000 ms', 0, 2),
(4, 'Single pulse, 1500 ms', 0, 2),
(5, 'Pulse train', 0, 4);

-- Safe inputs 1 to 4 (DigitalInputsHandler.cs:81-137), codes 1, 2, 4 and 5 for the combined one
-- (ConfigurationStepSetup.xaml.cs:1972-1976). None is in use yet.
-- Columns: id, name, combined, used alarm reset, used monitor, code, used zero position.
INSERT INTO DigitalInputs VALUES
(1, 'F-DI1', 0, 0, 0, 1, 0),
(2, 'F-DI2', 0, 0, 0, 2, 0),
(3, 'F-DI3', 0, 0, 0, 4, 0),
(4, 'F-DI1 + F-DI3', 1, 0, 0, 5, 0);

-- Outputs: 1 to 3 the safe relays (DigitalOutputsHandler.cs:62-118) with the unit's codes 1, 2, 3;
-- 4 the status monitoring output DO (Overview.xaml.cs:879, iotest.xaml.cs:1907), code 0x1000
-- (CRCApp's overview.xaml.cs:726); 5 and 6 the signal outputs on RO1 and RO2 (iotest.xaml.cs:
-- 1269, 1350), which no code looks up by code. None is in use yet.
-- Columns: id, name, used standstill, combined, safety, code, used signal output.
INSERT INTO DigitalOutputs VALUES
(1, 'F-RO1', 0, 0, 1, 1, 0),
(2, 'F-RO2', 0, 0, 1, 2, 0),
(3, 'F-RO1 + F-RO2', 0, 1, 1, 3, 0),
(4, 'DO', 0, 0, 0, 4096, 0),
(5, 'RO1', 0, 0, 0, NULL, 0),
(6, 'RO2', 0, 0, 0, NULL, 0);

-- Limits per name and unit (MinMaxHandler; Configuration.cs:184/199, ConfigSetupHandler.cs:
-- 1343-1474, ConfigOverspeedHandler.cs:612-707, ConfigAccelerationHandler.cs:551-649,
-- ConfigEndLimitsHandler.cs:508, ConfigurationStepEndLimits.axaml.cs:1711-1713). Maxima from the
-- unit limits in App.xaml.cs: positions UnitMaxPosition*, zero positions UnitMaxZeroPosition*,
-- circumference up to UnitMaxPositionMm; speed and acceleration as GetMaxSpeed and
-- GetMaxAcceleration give them at ratio 1 : 1 and that largest circumference (the code checks
-- these values against those functions, not against the maxima here). Where App.xaml.cs has no
-- limit: percent 0 to 100, counts and times 0 to 2147483647; ratios and circumference from 1
-- (GetMaxPosition and the others take a ratio below 1 as 1 and a circumference not above 0 as
-- none), the pinion wheel module from 1 too; every other minimum 0.
-- Columns: id, name, min, max, position, speed, acceleration, time, percent, no-unit unit id.
INSERT INTO MinMax VALUES
(1, 'StandstillMaximumMovement', 0, 10000, 1, NULL, NULL, NULL, NULL, NULL),
(2, 'StandstillMaximumMovement', 0, 819200, 2, NULL, NULL, NULL, NULL, NULL),
(3, 'StandstillMaximumMovement', 0, 72000, 4, NULL, NULL, NULL, NULL, NULL),
(4, 'SetupHysteresisPosition', 0, 10000, 1, NULL, NULL, NULL, NULL, NULL),
(5, 'SetupHysteresisPosition', 0, 819200, 2, NULL, NULL, NULL, NULL, NULL),
(6, 'SetupHysteresisPosition', 0, 72000, 4, NULL, NULL, NULL, NULL, NULL),
(7, 'EndLimitsOperatingRangeZeroPosition', 0, 1536, 1, NULL, NULL, NULL, NULL, NULL),
(8, 'EndLimitsOperatingRangeZeroPosition', 0, 6291456, 2, NULL, NULL, NULL, NULL, NULL),
(9, 'EndLimitsOperatingRangeZeroPosition', 0, 552960, 4, NULL, NULL, NULL, NULL, NULL),
(10, 'SetupCircumference', 1, 10000, 1, NULL, NULL, NULL, NULL, NULL),
(11, 'OverspeedSpeedLimit1', 0, 5000, NULL, 1, NULL, NULL, NULL, NULL),
(12, 'OverspeedSpeedLimit1', 0, 833333, NULL, 2, NULL, NULL, NULL, NULL),
(13, 'OverspeedSpeedLimit1', 0, 341333, NULL, 3, NULL, NULL, NULL, NULL),
(14, 'OverspeedSpeedLimit2', 0, 5000, NULL, 1, NULL, NULL, NULL, NULL),
(15, 'OverspeedSpeedLimit2', 0, 833333, NULL, 2, NULL, NULL, NULL, NULL),
(16, 'OverspeedSpeedLimit2', 0, 341333, NULL, 3, NULL, NULL, NULL, NULL),
(17, 'AccelerationAccLimit1', 0, 1000, NULL, NULL, 1, NULL, NULL, NULL),
(18, 'AccelerationAccLimit1', 0, 1592356, NULL, NULL, 2, NULL, NULL, NULL),
(19, 'AccelerationAccLimit1', 0, 652229, NULL, NULL, 3, NULL, NULL, NULL),
(20, 'AccelerationAccLimit2', 0, 1000, NULL, NULL, 1, NULL, NULL, NULL),
(21, 'AccelerationAccLimit2', 0, 1592356, NULL, NULL, 2, NULL, NULL, NULL),
(22, 'AccelerationAccLimit2', 0, 652229, NULL, NULL, 3, NULL, NULL, NULL),
(23, 'StandstillTimeMovement', 0, 2147483647, NULL, NULL, NULL, 1, NULL, NULL),
(24, 'ZeroSetSinglePulseDuration', 0, 2147483647, NULL, NULL, NULL, 1, NULL, NULL),
(25, 'ZeroSetEnableInactiveDuration', 0, 2147483647, NULL, NULL, NULL, 1, NULL, NULL),
(26, 'ZeroSetEnablePulseProlognation', 0, 2147483647, NULL, NULL, NULL, 1, NULL, NULL),
(27, 'SetupHysteresisSpeedAcc', 0, 100, NULL, NULL, NULL, NULL, 1, NULL),
(28, 'SetupRatio1', 1, 2147483647, NULL, NULL, NULL, NULL, NULL, 1),
(29, 'SetupRatio2', 1, 2147483647, NULL, NULL, NULL, NULL, NULL, 1),
(30, 'SetupPinionWheelModule', 1, 2147483647, NULL, NULL, NULL, NULL, NULL, 1),
(31, 'SetupMaxAcknowledges', 0, 2147483647, NULL, NULL, NULL, NULL, NULL, 1);

-- One row per name that the code reads or sets through ValidationsHandler, in the step its name
-- starts with (Setup, Standstill, Endlimit and ZeroSet, Overspeed, Acceleration, Acknowledge),
-- not yet passed; SetupOutput starts passed, as Preset sets it (ConfigurationStepSetup.xaml.cs:
-- 1182). AcknowledgeUser, which the code only ever sets false, counts in no step, since it would
-- never pass. Columns: id, name, value, then the flags setup, standstill, end limits, overspeed,
-- acceleration, acknowledge.
INSERT INTO Validations VALUES
(1, 'SetupAlarmResetDigitalInput', 0, 1, 0, 0, 0, 0, 0),
(2, 'SetupAlarmResetDigitalInputType', 0, 1, 0, 0, 0, 0, 0),
(3, 'SetupCircumference', 0, 1, 0, 0, 0, 0, 0),
(4, 'SetupHysteresisPosition', 0, 1, 0, 0, 0, 0, 0),
(5, 'SetupHysteresisSpeedAcc', 0, 1, 0, 0, 0, 0, 0),
(6, 'SetupIdentification', 0, 1, 0, 0, 0, 0, 0),
(9, 'SetupMaxAcknowledges', 0, 1, 0, 0, 0, 0, 0),
(10, 'SetupOutput', 1, 1, 0, 0, 0, 0, 0),
(11, 'SetupPinionWheelModule', 0, 1, 0, 0, 0, 0, 0),
(12, 'SetupRatio1', 0, 1, 0, 0, 0, 0, 0),
(13, 'SetupRatio2', 0, 1, 0, 0, 0, 0, 0),
(14, 'SetupSignalDigitalOutputType', 0, 1, 0, 0, 0, 0, 0),
(15, 'SetupStatusMonitoringType', 0, 1, 0, 0, 0, 0, 0),
(16, 'SetupUnitEndLimits', 0, 1, 0, 0, 0, 0, 0),
(17, 'SetupUnitSpeed', 0, 1, 0, 0, 0, 0, 0),
(18, 'SetupUnitStandstill', 0, 1, 0, 0, 0, 0, 0),
(19, 'StandstillMaximumMovement', 0, 0, 1, 0, 0, 0, 0),
(20, 'StandstillOutput', 0, 0, 1, 0, 0, 0, 0),
(21, 'StandstillTimeMovement', 0, 0, 1, 0, 0, 0, 0),
(22, 'Endlimit1', 0, 0, 0, 1, 0, 0, 0),
(23, 'Endlimit2', 0, 0, 0, 1, 0, 0, 0),
(24, 'EndlimitOpRange', 0, 0, 0, 1, 0, 0, 0),
(25, 'EndlimitOpRangeRevolutions', 0, 0, 0, 1, 0, 0, 0),
(26, 'EndlimitsEnded', 0, 0, 0, 1, 0, 0, 0),
(27, 'EndlimitsOutput', 0, 0, 0, 1, 0, 0, 0),
(28, 'EndlimitsStarted', 0, 0, 0, 1, 0, 0, 0),
(29, 'ZeroSetEnableInactiveDuration', 0, 0, 0, 1, 0, 0, 0),
(30, 'ZeroSetEnableInput', 0, 0, 0, 1, 0, 0, 0),
(31, 'ZeroSetEnableMethod', 0, 0, 0, 1, 0, 0, 0),
(32, 'ZeroSetEnablePulseProlognation', 0, 0, 0, 1, 0, 0, 0),
(33, 'ZeroSetInput', 0, 0, 0, 1, 0, 0, 0),
(34, 'ZeroSetInputType', 0, 0, 0, 1, 0, 0, 0),
(35, 'ZeroSetSinglePulseDuration', 0, 0, 0, 1, 0, 0, 0),
(36, 'Overspeed0Limit1', 0, 0, 0, 0, 1, 0, 0),
(37, 'Overspeed0Limit2', 0, 0, 0, 0, 1, 0, 0),
(38, 'Overspeed0Output', 0, 0, 0, 0, 1, 0, 0),
(39, 'Overspeed1Input', 0, 0, 0, 0, 1, 0, 0),
(40, 'Overspeed1Limit1', 0, 0, 0, 0, 1, 0, 0),
(41, 'Overspeed1Limit2', 0, 0, 0, 0, 1, 0, 0),
(42, 'Overspeed1Output', 0, 0, 0, 0, 1, 0, 0),
(43, 'OverspeedDirection1IsSet', 0, 0, 0, 0, 1, 0, 0),
(44, 'OverspeedDirection2IsSet', 0, 0, 0, 0, 1, 0, 0),
(45, 'OverspeedDirectionEnded', 0, 0, 0, 0, 1, 0, 0),
(46, 'OverspeedDirectionStarted', 0, 0, 0, 0, 1, 0, 0),
(47, 'Acceleration0Limit1', 0, 0, 0, 0, 0, 1, 0),
(48, 'Acceleration0Limit2', 0, 0, 0, 0, 0, 1, 0),
(49, 'Acceleration0Output', 0, 0, 0, 0, 0, 1, 0),
(50, 'Acceleration1Input', 0, 0, 0, 0, 0, 1, 0),
(51, 'Acceleration1Limit1', 0, 0, 0, 0, 0, 1, 0),
(52, 'Acceleration1Limit2', 0, 0, 0, 0, 0, 1, 0),
(53, 'Acceleration1Output', 0, 0, 0, 0, 0, 1, 0),
(54, 'AccelerationDirection1IsSet', 0, 0, 0, 0, 0, 1, 0),
(55, 'AccelerationDirection2IsSet', 0, 0, 0, 0, 0, 1, 0),
(56, 'AccelerationDirectionEnded', 0, 0, 0, 0, 0, 1, 0),
(57, 'AccelerationDirectionStarted', 0, 0, 0, 0, 0, 1, 0),
(58, 'AcknowledgeDepartment', 0, 0, 0, 0, 0, 0, 1),
(59, 'AcknowledgeSafetyCode', 0, 0, 0, 0, 0, 0, 1),
(60, 'AcknowledgeUser', 0, 0, 0, 0, 0, 0, 0);

-- Preferences: the data format version the program supports (ConfigSetupHandler.cs:193); the
-- others are created when first set.
INSERT INTO Preferences VALUES (1, 'DataFormatVersion', '3');

-- The default culture (App.xaml.cs:44) with its flag image and its manual, Manual_en-UK.pdf.
INSERT INTO Cultures VALUES (1, 'English', 'en-UK', 'flag_en-UK.png', 1);
COMMIT;
