namespace VelleLia.FSIMonitor.ConfigApp.DBModel {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="ConfigUnit")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ConfigUnit : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new ConfigUnit object.
        /// </summary>
        /// <param name="configUnitId">Initial value of the ConfigUnitId property.</param>
        /// <param name="configUnitConfigurationId">Initial value of the ConfigUnitConfigurationId property.</param>
        public static ConfigUnit CreateConfigUnit(long configUnitId, long configUnitConfigurationId) {
            ConfigUnit configUnit = new ConfigUnit();
            configUnit.ConfigUnitId = configUnitId;
            configUnit.ConfigUnitConfigurationId = configUnitConfigurationId;
            return configUnit;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long ConfigUnitId {
            get {
                return _ConfigUnitId;
            }
            set {
                if (_ConfigUnitId != value) {
                    OnConfigUnitIdChanging(value);
                    ReportPropertyChanging("ConfigUnitId");
                    _ConfigUnitId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConfigUnitId");
                    OnConfigUnitIdChanged();
                }
            }
        }
        private long _ConfigUnitId;
        partial void OnConfigUnitIdChanging(long value);
        partial void OnConfigUnitIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long ConfigUnitConfigurationId {
            get {
                return _ConfigUnitConfigurationId;
            }
            set {
                OnConfigUnitConfigurationIdChanging(value);
                ReportPropertyChanging("ConfigUnitConfigurationId");
                _ConfigUnitConfigurationId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitConfigurationId");
                OnConfigUnitConfigurationIdChanged();
            }
        }
        private long _ConfigUnitConfigurationId;
        partial void OnConfigUnitConfigurationIdChanging(long value);
        partial void OnConfigUnitConfigurationIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitDataFormatVersion {
            get {
                return _ConfigUnitDataFormatVersion;
            }
            set {
                OnConfigUnitDataFormatVersionChanging(value);
                ReportPropertyChanging("ConfigUnitDataFormatVersion");
                _ConfigUnitDataFormatVersion = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitDataFormatVersion");
                OnConfigUnitDataFormatVersionChanged();
            }
        }
        private Nullable<long> _ConfigUnitDataFormatVersion;
        partial void OnConfigUnitDataFormatVersionChanging(Nullable<long> value);
        partial void OnConfigUnitDataFormatVersionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitFunction {
            get {
                return _ConfigUnitFunction;
            }
            set {
                OnConfigUnitFunctionChanging(value);
                ReportPropertyChanging("ConfigUnitFunction");
                _ConfigUnitFunction = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitFunction");
                OnConfigUnitFunctionChanged();
            }
        }
        private Nullable<long> _ConfigUnitFunction;
        partial void OnConfigUnitFunctionChanging(Nullable<long> value);
        partial void OnConfigUnitFunctionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitUnitStandstillId {
            get {
                return _ConfigUnitUnitStandstillId;
            }
            set {
                OnConfigUnitUnitStandstillIdChanging(value);
                ReportPropertyChanging("ConfigUnitUnitStandstillId");
                _ConfigUnitUnitStandstillId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitUnitStandstillId");
                OnConfigUnitUnitStandstillIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitUnitStandstillId;
        partial void OnConfigUnitUnitStandstillIdChanging(Nullable<long> value);
        partial void OnConfigUnitUnitStandstillIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitUnitOperatingRangeId {
            get {
                return _ConfigUnitUnitOperatingRangeId;
            }
            set {
                OnConfigUnitUnitOperatingRangeIdChanging(value);
                ReportPropertyChanging("ConfigUnitUnitOperatingRangeId");
                _ConfigUnitUnitOperatingRangeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitUnitOperatingRangeId");
                OnConfigUnitUnitOperatingRangeIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitUnitOperatingRangeId;
        partial void OnConfigUnitUnitOperatingRangeIdChanging(Nullable<long> value);
        partial void OnConfigUnitUnitOperatingRangeIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitUnitEndLimitsId {
            get {
                return _ConfigUnitUnitEndLimitsId;
            }
            set {
                OnConfigUnitUnitEndLimitsIdChanging(value);
                ReportPropertyChanging("ConfigUnitUnitEndLimitsId");
                _ConfigUnitUnitEndLimitsId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitUnitEndLimitsId");
                OnConfigUnitUnitEndLimitsIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitUnitEndLimitsId;
        partial void OnConfigUnitUnitEndLimitsIdChanging(Nullable<long> value);
        partial void OnConfigUnitUnitEndLimitsIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitUnitSpeedId {
            get {
                return _ConfigUnitUnitSpeedId;
            }
            set {
                OnConfigUnitUnitSpeedIdChanging(value);
                ReportPropertyChanging("ConfigUnitUnitSpeedId");
                _ConfigUnitUnitSpeedId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitUnitSpeedId");
                OnConfigUnitUnitSpeedIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitUnitSpeedId;
        partial void OnConfigUnitUnitSpeedIdChanging(Nullable<long> value);
        partial void OnConfigUnitUnitSpeedIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitUnitAccelerationId {
            get {
                return _ConfigUnitUnitAccelerationId;
            }
            set {
                OnConfigUnitUnitAccelerationIdChanging(value);
                ReportPropertyChanging("ConfigUnitUnitAccelerationId");
                _ConfigUnitUnitAccelerationId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitUnitAccelerationId");
                OnConfigUnitUnitAccelerationIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitUnitAccelerationId;
        partial void OnConfigUnitUnitAccelerationIdChanging(Nullable<long> value);
        partial void OnConfigUnitUnitAccelerationIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitUnitPositionFixedId {
            get {
                return _ConfigUnitUnitPositionFixedId;
            }
            set {
                OnConfigUnitUnitPositionFixedIdChanging(value);
                ReportPropertyChanging("ConfigUnitUnitPositionFixedId");
                _ConfigUnitUnitPositionFixedId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitUnitPositionFixedId");
                OnConfigUnitUnitPositionFixedIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitUnitPositionFixedId;
        partial void OnConfigUnitUnitPositionFixedIdChanging(Nullable<long> value);
        partial void OnConfigUnitUnitPositionFixedIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitUnitRatio1 {
            get {
                return _ConfigUnitUnitRatio1;
            }
            set {
                OnConfigUnitUnitRatio1Changing(value);
                ReportPropertyChanging("ConfigUnitUnitRatio1");
                _ConfigUnitUnitRatio1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitUnitRatio1");
                OnConfigUnitUnitRatio1Changed();
            }
        }
        private Nullable<long> _ConfigUnitUnitRatio1;
        partial void OnConfigUnitUnitRatio1Changing(Nullable<long> value);
        partial void OnConfigUnitUnitRatio1Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitUnitRatio2 {
            get {
                return _ConfigUnitUnitRatio2;
            }
            set {
                OnConfigUnitUnitRatio2Changing(value);
                ReportPropertyChanging("ConfigUnitUnitRatio2");
                _ConfigUnitUnitRatio2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitUnitRatio2");
                OnConfigUnitUnitRatio2Changed();
            }
        }
        private Nullable<long> _ConfigUnitUnitRatio2;
        partial void OnConfigUnitUnitRatio2Changing(Nullable<long> value);
        partial void OnConfigUnitUnitRatio2Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitUnitCircumference {
            get {
                return _ConfigUnitUnitCircumference;
            }
            set {
                OnConfigUnitUnitCircumferenceChanging(value);
                ReportPropertyChanging("ConfigUnitUnitCircumference");
                _ConfigUnitUnitCircumference = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitUnitCircumference");
                OnConfigUnitUnitCircumferenceChanged();
            }
        }
        private Nullable<long> _ConfigUnitUnitCircumference;
        partial void OnConfigUnitUnitCircumferenceChanging(Nullable<long> value);
        partial void OnConfigUnitUnitCircumferenceChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitUnitPinionWheelModule {
            get {
                return _ConfigUnitUnitPinionWheelModule;
            }
            set {
                OnConfigUnitUnitPinionWheelModuleChanging(value);
                ReportPropertyChanging("ConfigUnitUnitPinionWheelModule");
                _ConfigUnitUnitPinionWheelModule = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitUnitPinionWheelModule");
                OnConfigUnitUnitPinionWheelModuleChanged();
            }
        }
        private Nullable<long> _ConfigUnitUnitPinionWheelModule;
        partial void OnConfigUnitUnitPinionWheelModuleChanging(Nullable<long> value);
        partial void OnConfigUnitUnitPinionWheelModuleChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitDirectionId {
            get {
                return _ConfigUnitDirectionId;
            }
            set {
                OnConfigUnitDirectionIdChanging(value);
                ReportPropertyChanging("ConfigUnitDirectionId");
                _ConfigUnitDirectionId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitDirectionId");
                OnConfigUnitDirectionIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitDirectionId;
        partial void OnConfigUnitDirectionIdChanging(Nullable<long> value);
        partial void OnConfigUnitDirectionIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitHysteresisPosition {
            get {
                return _ConfigUnitHysteresisPosition;
            }
            set {
                OnConfigUnitHysteresisPositionChanging(value);
                ReportPropertyChanging("ConfigUnitHysteresisPosition");
                _ConfigUnitHysteresisPosition = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitHysteresisPosition");
                OnConfigUnitHysteresisPositionChanged();
            }
        }
        private Nullable<long> _ConfigUnitHysteresisPosition;
        partial void OnConfigUnitHysteresisPositionChanging(Nullable<long> value);
        partial void OnConfigUnitHysteresisPositionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitReturnHysteresisPosition {
            get {
                return _ConfigUnitReturnHysteresisPosition;
            }
            set {
                OnConfigUnitReturnHysteresisPositionChanging(value);
                ReportPropertyChanging("ConfigUnitReturnHysteresisPosition");
                _ConfigUnitReturnHysteresisPosition = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitReturnHysteresisPosition");
                OnConfigUnitReturnHysteresisPositionChanged();
            }
        }
        private Nullable<long> _ConfigUnitReturnHysteresisPosition;
        partial void OnConfigUnitReturnHysteresisPositionChanging(Nullable<long> value);
        partial void OnConfigUnitReturnHysteresisPositionChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitMaxAcknowledges
        {
            get
            {
                return _ConfigUnitMaxAcknowledges;
            }
            set
            {
                OnConfigUnitMaxAcknowledgesChanging(value);
                ReportPropertyChanging("ConfigUnitMaxAcknowledges");
                _ConfigUnitMaxAcknowledges = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitMaxAcknowledges");
                OnConfigUnitMaxAcknowledgesChanged();
            }
        }
        private Nullable<long> _ConfigUnitMaxAcknowledges;
        partial void OnConfigUnitMaxAcknowledgesChanging(Nullable<long> value);
        partial void OnConfigUnitMaxAcknowledgesChanged();
  
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitHysteresisSpeedAcc {
            get {
                return _ConfigUnitHysteresisSpeedAcc;
            }
            set {
                OnConfigUnitHysteresisSpeedAccChanging(value);
                ReportPropertyChanging("ConfigUnitHysteresisSpeedAcc");
                _ConfigUnitHysteresisSpeedAcc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitHysteresisSpeedAcc");
                OnConfigUnitHysteresisSpeedAccChanged();
            }
        }
        private Nullable<long> _ConfigUnitHysteresisSpeedAcc;
        partial void OnConfigUnitHysteresisSpeedAccChanging(Nullable<long> value);
        partial void OnConfigUnitHysteresisSpeedAccChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitSignalDigitalOutputTypeId {
            get {
                return _ConfigUnitSignalDigitalOutputTypeId;
            }
            set {
                OnConfigUnitSignalDigitalOutputTypeIdChanging(value);
                ReportPropertyChanging("ConfigUnitSignalDigitalOutputTypeId");
                _ConfigUnitSignalDigitalOutputTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitSignalDigitalOutputTypeId");
                OnConfigUnitSignalDigitalOutputTypeIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitSignalDigitalOutputTypeId;
        partial void OnConfigUnitSignalDigitalOutputTypeIdChanging(Nullable<long> value);
        partial void OnConfigUnitSignalDigitalOutputTypeIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitStatusMonitoringTypeId {
            get {
                return _ConfigUnitStatusMonitoringTypeId;
            }
            set {
                OnConfigUnitStatusMonitoringTypeIdChanging(value);
                ReportPropertyChanging("ConfigUnitStatusMonitoringTypeId");
                _ConfigUnitStatusMonitoringTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitStatusMonitoringTypeId");
                OnConfigUnitStatusMonitoringTypeIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitStatusMonitoringTypeId;
        partial void OnConfigUnitStatusMonitoringTypeIdChanging(Nullable<long> value);
        partial void OnConfigUnitStatusMonitoringTypeIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitAlarmResetDigitalInputId {
            get {
                return _ConfigUnitAlarmResetDigitalInputId;
            }
            set {
                OnConfigUnitAlarmResetDigitalInputIdChanging(value);
                ReportPropertyChanging("ConfigUnitAlarmResetDigitalInputId");
                _ConfigUnitAlarmResetDigitalInputId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitAlarmResetDigitalInputId");
                OnConfigUnitAlarmResetDigitalInputIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitAlarmResetDigitalInputId;
        partial void OnConfigUnitAlarmResetDigitalInputIdChanging(Nullable<long> value);
        partial void OnConfigUnitAlarmResetDigitalInputIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitAlarmResetDigitalInputTypeId {
            get {
                return _ConfigUnitAlarmResetDigitalInputTypeId;
            }
            set {
                OnConfigUnitAlarmResetDigitalInputTypeIdChanging(value);
                ReportPropertyChanging("ConfigUnitAlarmResetDigitalInputTypeId");
                _ConfigUnitAlarmResetDigitalInputTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitAlarmResetDigitalInputTypeId");
                OnConfigUnitAlarmResetDigitalInputTypeIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitAlarmResetDigitalInputTypeId;
        partial void OnConfigUnitAlarmResetDigitalInputTypeIdChanging(Nullable<long> value);
        partial void OnConfigUnitAlarmResetDigitalInputTypeIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitAlarmResetFrequency {
            get {
                return _ConfigUnitAlarmResetFrequency;
            }
            set {
                OnConfigUnitAlarmResetFrequencyChanging(value);
                ReportPropertyChanging("ConfigUnitAlarmResetFrequency");
                _ConfigUnitAlarmResetFrequency = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitAlarmResetFrequency");
                OnConfigUnitAlarmResetFrequencyChanged();
            }
        }
        private Nullable<long> _ConfigUnitAlarmResetFrequency;
        partial void OnConfigUnitAlarmResetFrequencyChanging(Nullable<long> value);
        partial void OnConfigUnitAlarmResetFrequencyChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitAlarmResetNumberOfPulses {
            get {
                return _ConfigUnitAlarmResetNumberOfPulses;
            }
            set {
                OnConfigUnitAlarmResetNumberOfPulsesChanging(value);
                ReportPropertyChanging("ConfigUnitAlarmResetNumberOfPulses");
                _ConfigUnitAlarmResetNumberOfPulses = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitAlarmResetNumberOfPulses");
                OnConfigUnitAlarmResetNumberOfPulsesChanged();
            }
        }
        private Nullable<long> _ConfigUnitAlarmResetNumberOfPulses;
        partial void OnConfigUnitAlarmResetNumberOfPulsesChanging(Nullable<long> value);
        partial void OnConfigUnitAlarmResetNumberOfPulsesChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitAlarmResetPulseDuration {
            get {
                return _ConfigUnitAlarmResetPulseDuration;
            }
            set {
                OnConfigUnitAlarmResetPulseDurationChanging(value);
                ReportPropertyChanging("ConfigUnitAlarmResetPulseDuration");
                _ConfigUnitAlarmResetPulseDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitAlarmResetPulseDuration");
                OnConfigUnitAlarmResetPulseDurationChanged();
            }
        }
        private Nullable<long> _ConfigUnitAlarmResetPulseDuration;
        partial void OnConfigUnitAlarmResetPulseDurationChanging(Nullable<long> value);
        partial void OnConfigUnitAlarmResetPulseDurationChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitAlarmResetAutomaticEndLimits {
            get {
                return _ConfigUnitAlarmResetAutomaticEndLimits;
            }
            set {
                OnConfigUnitAlarmResetAutomaticEndLimitsChanging(value);
                ReportPropertyChanging("ConfigUnitAlarmResetAutomaticEndLimits");
                _ConfigUnitAlarmResetAutomaticEndLimits = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitAlarmResetAutomaticEndLimits");
                OnConfigUnitAlarmResetAutomaticEndLimitsChanged();
            }
        }
        private Nullable<long> _ConfigUnitAlarmResetAutomaticEndLimits;
        partial void OnConfigUnitAlarmResetAutomaticEndLimitsChanging(Nullable<long> value);
        partial void OnConfigUnitAlarmResetAutomaticEndLimitsChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitAlarmResetPowerCycleStandstill {
            get {
                return _ConfigUnitAlarmResetPowerCycleStandstill;
            }
            set {
                OnConfigUnitAlarmResetPowerCycleStandstillChanging(value);
                ReportPropertyChanging("ConfigUnitAlarmResetPowerCycleStandstill");
                _ConfigUnitAlarmResetPowerCycleStandstill = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitAlarmResetPowerCycleStandstill");
                OnConfigUnitAlarmResetPowerCycleStandstillChanged();
            }
        }
        private Nullable<long> _ConfigUnitAlarmResetPowerCycleStandstill;
        partial void OnConfigUnitAlarmResetPowerCycleStandstillChanging(Nullable<long> value);
        partial void OnConfigUnitAlarmResetPowerCycleStandstillChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitAlarmResetPowerCycleOverspeed {
            get {
                return _ConfigUnitAlarmResetPowerCycleOverspeed;
            }
            set {
                OnConfigUnitAlarmResetPowerCycleOverspeedChanging(value);
                ReportPropertyChanging("ConfigUnitAlarmResetPowerCycleOverspeed");
                _ConfigUnitAlarmResetPowerCycleOverspeed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitAlarmResetPowerCycleOverspeed");
                OnConfigUnitAlarmResetPowerCycleOverspeedChanged();
            }
        }
        private Nullable<long> _ConfigUnitAlarmResetPowerCycleOverspeed;
        partial void OnConfigUnitAlarmResetPowerCycleOverspeedChanging(Nullable<long> value);
        partial void OnConfigUnitAlarmResetPowerCycleOverspeedChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitAlarmResetPowerCycleAcceleration {
            get {
                return _ConfigUnitAlarmResetPowerCycleAcceleration;
            }
            set {
                OnConfigUnitAlarmResetPowerCycleAccelerationChanging(value);
                ReportPropertyChanging("ConfigUnitAlarmResetPowerCycleAcceleration");
                _ConfigUnitAlarmResetPowerCycleAcceleration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitAlarmResetPowerCycleAcceleration");
                OnConfigUnitAlarmResetPowerCycleAccelerationChanged();
            }
        }
        private Nullable<long> _ConfigUnitAlarmResetPowerCycleAcceleration;
        partial void OnConfigUnitAlarmResetPowerCycleAccelerationChanging(Nullable<long> value);
        partial void OnConfigUnitAlarmResetPowerCycleAccelerationChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitStandstillMaximumMovement {
            get {
                return _ConfigUnitStandstillMaximumMovement;
            }
            set {
                OnConfigUnitStandstillMaximumMovementChanging(value);
                ReportPropertyChanging("ConfigUnitStandstillMaximumMovement");
                _ConfigUnitStandstillMaximumMovement = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitStandstillMaximumMovement");
                OnConfigUnitStandstillMaximumMovementChanged();
            }
        }
        private Nullable<long> _ConfigUnitStandstillMaximumMovement;
        partial void OnConfigUnitStandstillMaximumMovementChanging(Nullable<long> value);
        partial void OnConfigUnitStandstillMaximumMovementChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitStandstillMaximumTimeMovement {
            get {
                return _ConfigUnitStandstillMaximumTimeMovement;
            }
            set {
                OnConfigUnitStandstillMaximumTimeMovementChanging(value);
                ReportPropertyChanging("ConfigUnitStandstillMaximumTimeMovement");
                _ConfigUnitStandstillMaximumTimeMovement = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitStandstillMaximumTimeMovement");
                OnConfigUnitStandstillMaximumTimeMovementChanged();
            }
        }
        private Nullable<long> _ConfigUnitStandstillMaximumTimeMovement;
        partial void OnConfigUnitStandstillMaximumTimeMovementChanging(Nullable<long> value);
        partial void OnConfigUnitStandstillMaximumTimeMovementChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitStandstillDigitalOutputId {
            get {
                return _ConfigUnitStandstillDigitalOutputId;
            }
            set {
                OnConfigUnitStandstillDigitalOutputIdChanging(value);
                ReportPropertyChanging("ConfigUnitStandstillDigitalOutputId");
                _ConfigUnitStandstillDigitalOutputId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitStandstillDigitalOutputId");
                OnConfigUnitStandstillDigitalOutputIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitStandstillDigitalOutputId;
        partial void OnConfigUnitStandstillDigitalOutputIdChanging(Nullable<long> value);
        partial void OnConfigUnitStandstillDigitalOutputIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitZeroSetDigitalInputId {
            get {
                return _ConfigUnitZeroSetDigitalInputId;
            }
            set {
                OnConfigUnitZeroSetDigitalInputIdChanging(value);
                ReportPropertyChanging("ConfigUnitZeroSetDigitalInputId");
                _ConfigUnitZeroSetDigitalInputId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitZeroSetDigitalInputId");
                OnConfigUnitZeroSetDigitalInputIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitZeroSetDigitalInputId;
        partial void OnConfigUnitZeroSetDigitalInputIdChanging(Nullable<long> value);
        partial void OnConfigUnitZeroSetDigitalInputIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitZeroSetDigitalInputTypeId {
            get {
                return _ConfigUnitZeroSetDigitalInputTypeId;
            }
            set {
                OnConfigUnitZeroSetDigitalInputTypeIdChanging(value);
                ReportPropertyChanging("ConfigUnitZeroSetDigitalInputTypeId");
                _ConfigUnitZeroSetDigitalInputTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitZeroSetDigitalInputTypeId");
                OnConfigUnitZeroSetDigitalInputTypeIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitZeroSetDigitalInputTypeId;
        partial void OnConfigUnitZeroSetDigitalInputTypeIdChanging(Nullable<long> value);
        partial void OnConfigUnitZeroSetDigitalInputTypeIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitZeroSetFrequency {
            get {
                return _ConfigUnitZeroSetFrequency;
            }
            set {
                OnConfigUnitZeroSetFrequencyChanging(value);
                ReportPropertyChanging("ConfigUnitZeroSetFrequency");
                _ConfigUnitZeroSetFrequency = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitZeroSetFrequency");
                OnConfigUnitZeroSetFrequencyChanged();
            }
        }
        private Nullable<long> _ConfigUnitZeroSetFrequency;
        partial void OnConfigUnitZeroSetFrequencyChanging(Nullable<long> value);
        partial void OnConfigUnitZeroSetFrequencyChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitZeroSetNumberOfPulses {
            get {
                return _ConfigUnitZeroSetNumberOfPulses;
            }
            set {
                OnConfigUnitZeroSetNumberOfPulsesChanging(value);
                ReportPropertyChanging("ConfigUnitZeroSetNumberOfPulses");
                _ConfigUnitZeroSetNumberOfPulses = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitZeroSetNumberOfPulses");
                OnConfigUnitZeroSetNumberOfPulsesChanged();
            }
        }
        private Nullable<long> _ConfigUnitZeroSetNumberOfPulses;
        partial void OnConfigUnitZeroSetNumberOfPulsesChanging(Nullable<long> value);
        partial void OnConfigUnitZeroSetNumberOfPulsesChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitZeroSetPulseDuration {
            get {
                return _ConfigUnitZeroSetPulseDuration;
            }
            set {
                OnConfigUnitZeroSetPulseDurationChanging(value);
                ReportPropertyChanging("ConfigUnitZeroSetPulseDuration");
                _ConfigUnitZeroSetPulseDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitZeroSetPulseDuration");
                OnConfigUnitZeroSetPulseDurationChanged();
            }
        }
        private Nullable<long> _ConfigUnitZeroSetPulseDuration;
        partial void OnConfigUnitZeroSetPulseDurationChanging(Nullable<long> value);
        partial void OnConfigUnitZeroSetPulseDurationChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitZeroSetEnableInput {
            get {
                return _ConfigUnitZeroSetEnableInput;
            }
            set {
                OnConfigUnitZeroSetEnableInputChanging(value);
                ReportPropertyChanging("ConfigUnitZeroSetEnableInput");
                _ConfigUnitZeroSetEnableInput = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitZeroSetEnableInput");
                OnConfigUnitZeroSetEnableInputChanged();
            }
        }
        private Nullable<long> _ConfigUnitZeroSetEnableInput;
        partial void OnConfigUnitZeroSetEnableInputChanging(Nullable<long> value);
        partial void OnConfigUnitZeroSetEnableInputChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitZeroSetEnableMethod {
            get {
                return _ConfigUnitZeroSetEnableMethod;
            }
            set {
                OnConfigUnitZeroSetEnableMethodChanging(value);
                ReportPropertyChanging("ConfigUnitZeroSetEnableMethod");
                _ConfigUnitZeroSetEnableMethod = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitZeroSetEnableMethod");
                OnConfigUnitZeroSetEnableMethodChanged();
            }
        }
        private Nullable<long> _ConfigUnitZeroSetEnableMethod;
        partial void OnConfigUnitZeroSetEnableMethodChanging(Nullable<long> value);
        partial void OnConfigUnitZeroSetEnableMethodChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitZeroSetEnableInactiveDuration {
            get {
                return _ConfigUnitZeroSetEnableInactiveDuration;
            }
            set {
                OnConfigUnitZeroSetEnableInactiveDurationChanging(value);
                ReportPropertyChanging("ConfigUnitZeroSetEnableInactiveDuration");
                _ConfigUnitZeroSetEnableInactiveDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitZeroSetEnableInactiveDuration");
                OnConfigUnitZeroSetEnableInactiveDurationChanged();
            }
        }
        private Nullable<long> _ConfigUnitZeroSetEnableInactiveDuration;
        partial void OnConfigUnitZeroSetEnableInactiveDurationChanging(Nullable<long> value);
        partial void OnConfigUnitZeroSetEnableInactiveDurationChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitZeroSetEnablePulseProlongation {
            get {
                return _ConfigUnitZeroSetEnablePulseProlongation;
            }
            set {
                OnConfigUnitZeroSetEnablePulseProlongationChanging(value);
                ReportPropertyChanging("ConfigUnitZeroSetEnablePulseProlongation");
                _ConfigUnitZeroSetEnablePulseProlongation = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitZeroSetEnablePulseProlongation");
                OnConfigUnitZeroSetEnablePulseProlongationChanged();
            }
        }
        private Nullable<long> _ConfigUnitZeroSetEnablePulseProlongation;
        partial void OnConfigUnitZeroSetEnablePulseProlongationChanging(Nullable<long> value);
        partial void OnConfigUnitZeroSetEnablePulseProlongationChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitEndLimitsOperatingRangeZeroPositionPos {
            get {
                return _ConfigUnitEndLimitsOperatingRangeZeroPositionPos;
            }
            set {
                OnConfigUnitEndLimitsOperatingRangeZeroPositionPosChanging(value);
                ReportPropertyChanging("ConfigUnitEndLimitsOperatingRangeZeroPositionPos");
                _ConfigUnitEndLimitsOperatingRangeZeroPositionPos = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitEndLimitsOperatingRangeZeroPositionPos");
                OnConfigUnitEndLimitsOperatingRangeZeroPositionPosChanged();
            }
        }
        private Nullable<long> _ConfigUnitEndLimitsOperatingRangeZeroPositionPos;
        partial void OnConfigUnitEndLimitsOperatingRangeZeroPositionPosChanging(Nullable<long> value);
        partial void OnConfigUnitEndLimitsOperatingRangeZeroPositionPosChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitEndLimitsOperatingRangeZeroPositionNeg {
            get {
                return _ConfigUnitEndLimitsOperatingRangeZeroPositionNeg;
            }
            set {
                OnConfigUnitEndLimitsOperatingRangeZeroPositionNegChanging(value);
                ReportPropertyChanging("ConfigUnitEndLimitsOperatingRangeZeroPositionNeg");
                _ConfigUnitEndLimitsOperatingRangeZeroPositionNeg = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitEndLimitsOperatingRangeZeroPositionNeg");
                OnConfigUnitEndLimitsOperatingRangeZeroPositionNegChanged();
            }
        }
        private Nullable<long> _ConfigUnitEndLimitsOperatingRangeZeroPositionNeg;
        partial void OnConfigUnitEndLimitsOperatingRangeZeroPositionNegChanging(Nullable<long> value);
        partial void OnConfigUnitEndLimitsOperatingRangeZeroPositionNegChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string ConfigUnitEndLimits1Name {
            get {
                return _ConfigUnitEndLimits1Name;
            }
            set {
                OnConfigUnitEndLimits1NameChanging(value);
                ReportPropertyChanging("ConfigUnitEndLimits1Name");
                _ConfigUnitEndLimits1Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ConfigUnitEndLimits1Name");
                OnConfigUnitEndLimits1NameChanged();
            }
        }
        private string _ConfigUnitEndLimits1Name;
        partial void OnConfigUnitEndLimits1NameChanging(string value);
        partial void OnConfigUnitEndLimits1NameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string ConfigUnitEndLimits2Name {
            get {
                return _ConfigUnitEndLimits2Name;
            }
            set {
                OnConfigUnitEndLimits2NameChanging(value);
                ReportPropertyChanging("ConfigUnitEndLimits2Name");
                _ConfigUnitEndLimits2Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ConfigUnitEndLimits2Name");
                OnConfigUnitEndLimits2NameChanged();
            }
        }
        private string _ConfigUnitEndLimits2Name;
        partial void OnConfigUnitEndLimits2NameChanging(string value);
        partial void OnConfigUnitEndLimits2NameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitEndLimitsCounts {
            get {
                return _ConfigUnitEndLimitsCounts;
            }
            set {
                OnConfigUnitEndLimitsCountsChanging(value);
                ReportPropertyChanging("ConfigUnitEndLimitsCounts");
                _ConfigUnitEndLimitsCounts = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitEndLimitsCounts");
                OnConfigUnitEndLimitsCountsChanged();
            }
        }
        private Nullable<long> _ConfigUnitEndLimitsCounts;
        partial void OnConfigUnitEndLimitsCountsChanging(Nullable<long> value);
        partial void OnConfigUnitEndLimitsCountsChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitEndLimitsDigitalOutput1Id {
            get {
                return _ConfigUnitEndLimitsDigitalOutput1Id;
            }
            set {
                OnConfigUnitEndLimitsDigitalOutput1IdChanging(value);
                ReportPropertyChanging("ConfigUnitEndLimitsDigitalOutput1Id");
                _ConfigUnitEndLimitsDigitalOutput1Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitEndLimitsDigitalOutput1Id");
                OnConfigUnitEndLimitsDigitalOutput1IdChanged();
            }
        }
        private Nullable<long> _ConfigUnitEndLimitsDigitalOutput1Id;
        partial void OnConfigUnitEndLimitsDigitalOutput1IdChanging(Nullable<long> value);
        partial void OnConfigUnitEndLimitsDigitalOutput1IdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitEndLimitsDigitalOutput2Id {
            get {
                return _ConfigUnitEndLimitsDigitalOutput2Id;
            }
            set {
                OnConfigUnitEndLimitsDigitalOutput2IdChanging(value);
                ReportPropertyChanging("ConfigUnitEndLimitsDigitalOutput2Id");
                _ConfigUnitEndLimitsDigitalOutput2Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitEndLimitsDigitalOutput2Id");
                OnConfigUnitEndLimitsDigitalOutput2IdChanged();
            }
        }
        private Nullable<long> _ConfigUnitEndLimitsDigitalOutput2Id;
        partial void OnConfigUnitEndLimitsDigitalOutput2IdChanging(Nullable<long> value);
        partial void OnConfigUnitEndLimitsDigitalOutput2IdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitOverspeed0SpeedLimit1 {
            get {
                return _ConfigUnitOverspeed0SpeedLimit1;
            }
            set {
                OnConfigUnitOverspeed0SpeedLimit1Changing(value);
                ReportPropertyChanging("ConfigUnitOverspeed0SpeedLimit1");
                _ConfigUnitOverspeed0SpeedLimit1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitOverspeed0SpeedLimit1");
                OnConfigUnitOverspeed0SpeedLimit1Changed();
            }
        }
        private Nullable<long> _ConfigUnitOverspeed0SpeedLimit1;
        partial void OnConfigUnitOverspeed0SpeedLimit1Changing(Nullable<long> value);
        partial void OnConfigUnitOverspeed0SpeedLimit1Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitOverspeed0SpeedLimit2 {
            get {
                return _ConfigUnitOverspeed0SpeedLimit2;
            }
            set {
                OnConfigUnitOverspeed0SpeedLimit2Changing(value);
                ReportPropertyChanging("ConfigUnitOverspeed0SpeedLimit2");
                _ConfigUnitOverspeed0SpeedLimit2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitOverspeed0SpeedLimit2");
                OnConfigUnitOverspeed0SpeedLimit2Changed();
            }
        }
        private Nullable<long> _ConfigUnitOverspeed0SpeedLimit2;
        partial void OnConfigUnitOverspeed0SpeedLimit2Changing(Nullable<long> value);
        partial void OnConfigUnitOverspeed0SpeedLimit2Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitOverspeed0DigitalOutputId {
            get {
                return _ConfigUnitOverspeed0DigitalOutputId;
            }
            set {
                OnConfigUnitOverspeed0DigitalOutputIdChanging(value);
                ReportPropertyChanging("ConfigUnitOverspeed0DigitalOutputId");
                _ConfigUnitOverspeed0DigitalOutputId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitOverspeed0DigitalOutputId");
                OnConfigUnitOverspeed0DigitalOutputIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitOverspeed0DigitalOutputId;
        partial void OnConfigUnitOverspeed0DigitalOutputIdChanging(Nullable<long> value);
        partial void OnConfigUnitOverspeed0DigitalOutputIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitOverspeed1SpeedLimit1 {
            get {
                return _ConfigUnitOverspeed1SpeedLimit1;
            }
            set {
                OnConfigUnitOverspeed1SpeedLimit1Changing(value);
                ReportPropertyChanging("ConfigUnitOverspeed1SpeedLimit1");
                _ConfigUnitOverspeed1SpeedLimit1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitOverspeed1SpeedLimit1");
                OnConfigUnitOverspeed1SpeedLimit1Changed();
            }
        }
        private Nullable<long> _ConfigUnitOverspeed1SpeedLimit1;
        partial void OnConfigUnitOverspeed1SpeedLimit1Changing(Nullable<long> value);
        partial void OnConfigUnitOverspeed1SpeedLimit1Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitOverspeed1SpeedLimit2 {
            get {
                return _ConfigUnitOverspeed1SpeedLimit2;
            }
            set {
                OnConfigUnitOverspeed1SpeedLimit2Changing(value);
                ReportPropertyChanging("ConfigUnitOverspeed1SpeedLimit2");
                _ConfigUnitOverspeed1SpeedLimit2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitOverspeed1SpeedLimit2");
                OnConfigUnitOverspeed1SpeedLimit2Changed();
            }
        }
        private Nullable<long> _ConfigUnitOverspeed1SpeedLimit2;
        partial void OnConfigUnitOverspeed1SpeedLimit2Changing(Nullable<long> value);
        partial void OnConfigUnitOverspeed1SpeedLimit2Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitOverspeed1DigitalInputId {
            get {
                return _ConfigUnitOverspeed1DigitalInputId;
            }
            set {
                OnConfigUnitOverspeed1DigitalInputIdChanging(value);
                ReportPropertyChanging("ConfigUnitOverspeed1DigitalInputId");
                _ConfigUnitOverspeed1DigitalInputId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitOverspeed1DigitalInputId");
                OnConfigUnitOverspeed1DigitalInputIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitOverspeed1DigitalInputId;
        partial void OnConfigUnitOverspeed1DigitalInputIdChanging(Nullable<long> value);
        partial void OnConfigUnitOverspeed1DigitalInputIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitOverspeed1SelectMethod {
            get {
                return _ConfigUnitOverspeed1SelectMethod;
            }
            set {
                OnConfigUnitOverspeed1SelectMethodChanging(value);
                ReportPropertyChanging("ConfigUnitOverspeed1SelectMethod");
                _ConfigUnitOverspeed1SelectMethod = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitOverspeed1SelectMethod");
                OnConfigUnitOverspeed1SelectMethodChanged();
            }
        }
        private Nullable<long> _ConfigUnitOverspeed1SelectMethod;
        partial void OnConfigUnitOverspeed1SelectMethodChanging(Nullable<long> value);
        partial void OnConfigUnitOverspeed1SelectMethodChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitOverspeed1DigitalOutputId {
            get {
                return _ConfigUnitOverspeed1DigitalOutputId;
            }
            set {
                OnConfigUnitOverspeed1DigitalOutputIdChanging(value);
                ReportPropertyChanging("ConfigUnitOverspeed1DigitalOutputId");
                _ConfigUnitOverspeed1DigitalOutputId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitOverspeed1DigitalOutputId");
                OnConfigUnitOverspeed1DigitalOutputIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitOverspeed1DigitalOutputId;
        partial void OnConfigUnitOverspeed1DigitalOutputIdChanging(Nullable<long> value);
        partial void OnConfigUnitOverspeed1DigitalOutputIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitAcceleration0SpeedLimit1 {
            get {
                return _ConfigUnitAcceleration0SpeedLimit1;
            }
            set {
                OnConfigUnitAcceleration0SpeedLimit1Changing(value);
                ReportPropertyChanging("ConfigUnitAcceleration0SpeedLimit1");
                _ConfigUnitAcceleration0SpeedLimit1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitAcceleration0SpeedLimit1");
                OnConfigUnitAcceleration0SpeedLimit1Changed();
            }
        }
        private Nullable<long> _ConfigUnitAcceleration0SpeedLimit1;
        partial void OnConfigUnitAcceleration0SpeedLimit1Changing(Nullable<long> value);
        partial void OnConfigUnitAcceleration0SpeedLimit1Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitAcceleration0SpeedLimit2 {
            get {
                return _ConfigUnitAcceleration0SpeedLimit2;
            }
            set {
                OnConfigUnitAcceleration0SpeedLimit2Changing(value);
                ReportPropertyChanging("ConfigUnitAcceleration0SpeedLimit2");
                _ConfigUnitAcceleration0SpeedLimit2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitAcceleration0SpeedLimit2");
                OnConfigUnitAcceleration0SpeedLimit2Changed();
            }
        }
        private Nullable<long> _ConfigUnitAcceleration0SpeedLimit2;
        partial void OnConfigUnitAcceleration0SpeedLimit2Changing(Nullable<long> value);
        partial void OnConfigUnitAcceleration0SpeedLimit2Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitAcceleration0DigitalOutputId {
            get {
                return _ConfigUnitAcceleration0DigitalOutputId;
            }
            set {
                OnConfigUnitAcceleration0DigitalOutputIdChanging(value);
                ReportPropertyChanging("ConfigUnitAcceleration0DigitalOutputId");
                _ConfigUnitAcceleration0DigitalOutputId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitAcceleration0DigitalOutputId");
                OnConfigUnitAcceleration0DigitalOutputIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitAcceleration0DigitalOutputId;
        partial void OnConfigUnitAcceleration0DigitalOutputIdChanging(Nullable<long> value);
        partial void OnConfigUnitAcceleration0DigitalOutputIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitAcceleration1SpeedLimit1 {
            get {
                return _ConfigUnitAcceleration1SpeedLimit1;
            }
            set {
                OnConfigUnitAcceleration1SpeedLimit1Changing(value);
                ReportPropertyChanging("ConfigUnitAcceleration1SpeedLimit1");
                _ConfigUnitAcceleration1SpeedLimit1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitAcceleration1SpeedLimit1");
                OnConfigUnitAcceleration1SpeedLimit1Changed();
            }
        }
        private Nullable<long> _ConfigUnitAcceleration1SpeedLimit1;
        partial void OnConfigUnitAcceleration1SpeedLimit1Changing(Nullable<long> value);
        partial void OnConfigUnitAcceleration1SpeedLimit1Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitAcceleration1SpeedLimit2 {
            get {
                return _ConfigUnitAcceleration1SpeedLimit2;
            }
            set {
                OnConfigUnitAcceleration1SpeedLimit2Changing(value);
                ReportPropertyChanging("ConfigUnitAcceleration1SpeedLimit2");
                _ConfigUnitAcceleration1SpeedLimit2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitAcceleration1SpeedLimit2");
                OnConfigUnitAcceleration1SpeedLimit2Changed();
            }
        }
        private Nullable<long> _ConfigUnitAcceleration1SpeedLimit2;
        partial void OnConfigUnitAcceleration1SpeedLimit2Changing(Nullable<long> value);
        partial void OnConfigUnitAcceleration1SpeedLimit2Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitAcceleration1DigitalInputId {
            get {
                return _ConfigUnitAcceleration1DigitalInputId;
            }
            set {
                OnConfigUnitAcceleration1DigitalInputIdChanging(value);
                ReportPropertyChanging("ConfigUnitAcceleration1DigitalInputId");
                _ConfigUnitAcceleration1DigitalInputId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitAcceleration1DigitalInputId");
                OnConfigUnitAcceleration1DigitalInputIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitAcceleration1DigitalInputId;
        partial void OnConfigUnitAcceleration1DigitalInputIdChanging(Nullable<long> value);
        partial void OnConfigUnitAcceleration1DigitalInputIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitAcceleration1SelectMethod {
            get {
                return _ConfigUnitAcceleration1SelectMethod;
            }
            set {
                OnConfigUnitAcceleration1SelectMethodChanging(value);
                ReportPropertyChanging("ConfigUnitAcceleration1SelectMethod");
                _ConfigUnitAcceleration1SelectMethod = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitAcceleration1SelectMethod");
                OnConfigUnitAcceleration1SelectMethodChanged();
            }
        }
        private Nullable<long> _ConfigUnitAcceleration1SelectMethod;
        partial void OnConfigUnitAcceleration1SelectMethodChanging(Nullable<long> value);
        partial void OnConfigUnitAcceleration1SelectMethodChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitAcceleration1DigitalOutputId {
            get {
                return _ConfigUnitAcceleration1DigitalOutputId;
            }
            set {
                OnConfigUnitAcceleration1DigitalOutputIdChanging(value);
                ReportPropertyChanging("ConfigUnitAcceleration1DigitalOutputId");
                _ConfigUnitAcceleration1DigitalOutputId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitAcceleration1DigitalOutputId");
                OnConfigUnitAcceleration1DigitalOutputIdChanged();
            }
        }
        private Nullable<long> _ConfigUnitAcceleration1DigitalOutputId;
        partial void OnConfigUnitAcceleration1DigitalOutputIdChanging(Nullable<long> value);
        partial void OnConfigUnitAcceleration1DigitalOutputIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitPSMserialnumberCommissioning {
            get {
                return _ConfigUnitPSMserialnumberCommissioning;
            }
            set {
                OnConfigUnitPSMserialnumberCommissioningChanging(value);
                ReportPropertyChanging("ConfigUnitPSMserialnumberCommissioning");
                _ConfigUnitPSMserialnumberCommissioning = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitPSMserialnumberCommissioning");
                OnConfigUnitPSMserialnumberCommissioningChanged();
            }
        }
        private Nullable<long> _ConfigUnitPSMserialnumberCommissioning;
        partial void OnConfigUnitPSMserialnumberCommissioningChanging(Nullable<long> value);
        partial void OnConfigUnitPSMserialnumberCommissioningChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitEndLimits1Value1 {
            get {
                return _ConfigUnitEndLimits1Value1;
            }
            set {
                OnConfigUnitEndLimits1Value1Changing(value);
                ReportPropertyChanging("ConfigUnitEndLimits1Value1");
                _ConfigUnitEndLimits1Value1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitEndLimits1Value1");
                OnConfigUnitEndLimits1Value1Changed();
            }
        }
        private Nullable<long> _ConfigUnitEndLimits1Value1;
        partial void OnConfigUnitEndLimits1Value1Changing(Nullable<long> value);
        partial void OnConfigUnitEndLimits1Value1Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitEndLimits1Value2 {
            get {
                return _ConfigUnitEndLimits1Value2;
            }
            set {
                OnConfigUnitEndLimits1Value2Changing(value);
                ReportPropertyChanging("ConfigUnitEndLimits1Value2");
                _ConfigUnitEndLimits1Value2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitEndLimits1Value2");
                OnConfigUnitEndLimits1Value2Changed();
            }
        }
        private Nullable<long> _ConfigUnitEndLimits1Value2;
        partial void OnConfigUnitEndLimits1Value2Changing(Nullable<long> value);
        partial void OnConfigUnitEndLimits1Value2Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitEndLimits2Value1 {
            get {
                return _ConfigUnitEndLimits2Value1;
            }
            set {
                OnConfigUnitEndLimits2Value1Changing(value);
                ReportPropertyChanging("ConfigUnitEndLimits2Value1");
                _ConfigUnitEndLimits2Value1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitEndLimits2Value1");
                OnConfigUnitEndLimits2Value1Changed();
            }
        }
        private Nullable<long> _ConfigUnitEndLimits2Value1;
        partial void OnConfigUnitEndLimits2Value1Changing(Nullable<long> value);
        partial void OnConfigUnitEndLimits2Value1Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitEndLimits2Value2 {
            get {
                return _ConfigUnitEndLimits2Value2;
            }
            set {
                OnConfigUnitEndLimits2Value2Changing(value);
                ReportPropertyChanging("ConfigUnitEndLimits2Value2");
                _ConfigUnitEndLimits2Value2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitEndLimits2Value2");
                OnConfigUnitEndLimits2Value2Changed();
            }
        }
        private Nullable<long> _ConfigUnitEndLimits2Value2;
        partial void OnConfigUnitEndLimits2Value2Changing(Nullable<long> value);
        partial void OnConfigUnitEndLimits2Value2Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitOperatingRangeValue1 {
            get {
                return _ConfigUnitOperatingRangeValue1;
            }
            set {
                OnConfigUnitOperatingRangeValue1Changing(value);
                ReportPropertyChanging("ConfigUnitOperatingRangeValue1");
                _ConfigUnitOperatingRangeValue1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitOperatingRangeValue1");
                OnConfigUnitOperatingRangeValue1Changed();
            }
        }
        private Nullable<long> _ConfigUnitOperatingRangeValue1;
        partial void OnConfigUnitOperatingRangeValue1Changing(Nullable<long> value);
        partial void OnConfigUnitOperatingRangeValue1Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitOperatingRangeValue2 {
            get {
                return _ConfigUnitOperatingRangeValue2;
            }
            set {
                OnConfigUnitOperatingRangeValue2Changing(value);
                ReportPropertyChanging("ConfigUnitOperatingRangeValue2");
                _ConfigUnitOperatingRangeValue2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitOperatingRangeValue2");
                OnConfigUnitOperatingRangeValue2Changed();
            }
        }
        private Nullable<long> _ConfigUnitOperatingRangeValue2;
        partial void OnConfigUnitOperatingRangeValue2Changing(Nullable<long> value);
        partial void OnConfigUnitOperatingRangeValue2Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitOperatingRangeZeroPositionValue1 {
            get {
                return _ConfigUnitOperatingRangeZeroPositionValue1;
            }
            set {
                OnConfigUnitOperatingRangeZeroPositionValue1Changing(value);
                ReportPropertyChanging("ConfigUnitOperatingRangeZeroPositionValue1");
                _ConfigUnitOperatingRangeZeroPositionValue1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitOperatingRangeZeroPositionValue1");
                OnConfigUnitOperatingRangeZeroPositionValue1Changed();
            }
        }
        private Nullable<long> _ConfigUnitOperatingRangeZeroPositionValue1;
        partial void OnConfigUnitOperatingRangeZeroPositionValue1Changing(Nullable<long> value);
        partial void OnConfigUnitOperatingRangeZeroPositionValue1Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitOperatingRangeZeroPositionValue2 {
            get {
                return _ConfigUnitOperatingRangeZeroPositionValue2;
            }
            set {
                OnConfigUnitOperatingRangeZeroPositionValue2Changing(value);
                ReportPropertyChanging("ConfigUnitOperatingRangeZeroPositionValue2");
                _ConfigUnitOperatingRangeZeroPositionValue2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitOperatingRangeZeroPositionValue2");
                OnConfigUnitOperatingRangeZeroPositionValue2Changed();
            }
        }
        private Nullable<long> _ConfigUnitOperatingRangeZeroPositionValue2;
        partial void OnConfigUnitOperatingRangeZeroPositionValue2Changing(Nullable<long> value);
        partial void OnConfigUnitOperatingRangeZeroPositionValue2Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitDirection1Set {
            get {
                return _ConfigUnitDirection1Set;
            }
            set {
                OnConfigUnitDirection1SetChanging(value);
                ReportPropertyChanging("ConfigUnitDirection1Set");
                _ConfigUnitDirection1Set = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitDirection1Set");
                OnConfigUnitDirection1SetChanged();
            }
        }
        private Nullable<long> _ConfigUnitDirection1Set;
        partial void OnConfigUnitDirection1SetChanging(Nullable<long> value);
        partial void OnConfigUnitDirection1SetChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigUnitDirection2Set {
            get {
                return _ConfigUnitDirection2Set;
            }
            set {
                OnConfigUnitDirection2SetChanging(value);
                ReportPropertyChanging("ConfigUnitDirection2Set");
                _ConfigUnitDirection2Set = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigUnitDirection2Set");
                OnConfigUnitDirection2SetChanged();
            }
        }
        private Nullable<long> _ConfigUnitDirection2Set;
        partial void OnConfigUnitDirection2SetChanging(Nullable<long> value);
        partial void OnConfigUnitDirection2SetChanged();

        #endregion

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigUnit_0", "Configurations")]
        public Configurations Configurations {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigUnit_0", "Configurations").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigUnit_0", "Configurations").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Configurations> ConfigurationsReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigUnit_0", "Configurations");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigUnit_0", "Configurations", value);
                }
            }
        }
        #endregion
        #region VIRTUALS
        public static List<ConfigUnit> GetAll()
        {
            List<ConfigUnit> cfgs;
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                cfgs = db.ExecuteStoreQuery<ConfigUnit>("Select * from ConfigUnit").ToList();
            }
            return cfgs;
        }

        public static ConfigUnit GetDataByConfigurationId(long configId)
        {
            List<ConfigUnit> retVal;
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                retVal=db.ExecuteStoreQuery<ConfigUnit>("Select * from ConfigUnit Where ConfigUnitConfigurationId={0}", configId).ToList();
            }
            if (retVal.Count != 1)
            {
                return null;
            }
            else
            {
                return retVal[0];
            }
        }

        public void Save()
        {
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                if (ConfigUnitId <= 0)
                {
                    db.ConfigUnit.AddObject(this);
                }

                //bestehender Datensatz
                if (ConfigUnitId > 0)
                {
                    var myItem = db.ConfigUnit.Single(p => p.ConfigUnitId == ConfigUnitId);
                    db.ConfigUnit.ApplyCurrentValues(this);
                }
                db.SaveChanges();
            }
        }

        public void Delete()
        {
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                ConfigUnit tmpPL = db.ConfigUnit.Single(p => p.ConfigUnitId == ConfigUnitId);
                db.ConfigUnit.DeleteObject(tmpPL);
                db.SaveChanges();
            }
        }

        #endregion VIRTUALS
    }
}
