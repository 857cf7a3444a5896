/*
 * Maps one row of the ConfigSetup table onto an Entity Framework ObjectContext entity. Scalar
 * properties route every write through change notification and partial hooks, while navigation
 * properties reach related entities through the RelationshipManager by relationship name. The
 * static GetAll and GetDataByConfigurationId methods and the instance Save and Delete methods each
 * open their own FSIMonitorEntities context and dispose it before returning, so an instance is
 * never left tracked between calls. Save decides between insert and update only by whether
 * ConfigSetupId is positive, and Delete finds the stored row by that same key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "FSIMonitorModel", Name = "ConfigSetup")]
    public partial class ConfigSetup : EntityObject
    {
        /// <summary>
        /// Create a new ConfigSetup object.
        /// </summary>
        /// <param name="configSetupId">Initial value of the ConfigSetupId property.</param>
        /// <param name="configSetupConfigurationId">Initial value of the ConfigSetupConfigurationId property.</param>
        public static ConfigSetup CreateConfigSetup(global::System.Int64 configSetupId, global::System.Int64 configSetupConfigurationId)
        {
            // Only the two non-nullable scalars are set here, so every nullable property of the
            // new object starts as null. For example, CreateConfigSetup(0, 7) gives an object with
            // key 0 and configuration 7, which Save will insert because its key is not positive.
            ConfigSetup configSetup = new ConfigSetup();
            // The values go through the property setters, not the fields, so hooks and change
            // reports run. Passing 0 for the key skips the key setter's body, because the field
            // already holds the default 0 and the setter returns when the value is unchanged.
            configSetup.ConfigSetupId = configSetupId;
            configSetup.ConfigSetupConfigurationId = configSetupConfigurationId;
            // The object is not attached to any context at this point; it is attached only when
            // Save or another caller adds it to one.
            return configSetup;
        }

        /// <summary>
        /// This is the entity key (EntityKeyProperty = true). Save uses it to choose between insert
        /// and update, and both Save and Delete use it to find the stored row. Values of 0 or below
        /// mean the row has not been stored yet.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public global::System.Int64 ConfigSetupId
        {
            get
            {
                // Returns the backing field directly; reading the key never touches the context or
                // the database.
                return _ConfigSetupId;
            }
            set
            {
                // This is the only setter in the class that compares before writing. Entity
                // Framework refuses to change a key property of an entity its context tracks, so
                // this check lets code reassign the same number without reaching that refusal;
                // assigning a different key to a tracked instance will still fail at
                // ReportPropertyChanging.
                if (_ConfigSetupId != value)
                {
                    // The order is hook, change report, field write, change report, hook. The
                    // changing hook and ReportPropertyChanging therefore still see the old field
                    // value, so a tracking context records the right original value before the new
                    // one lands.
                    OnConfigSetupIdChanging(value);
                    ReportPropertyChanging("ConfigSetupId");
                    // For a non-nullable Int64, SetValidValue returns the value unchanged; the
                    // call keeps every setter in the same shape.
                    _ConfigSetupId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConfigSetupId");
                    OnConfigSetupIdChanged();
                }
            }
        }
        /// <summary>
        /// Starts at 0 on a new instance, which is the value that sends Save down the insert path.
        /// </summary>
        private global::System.Int64 _ConfigSetupId;
        /// <summary>
        /// A partial method declared without a body; the call in the setter does nothing unless
        /// another part of this partial class supplies one that validates or reacts to the incoming
        /// key.
        /// </summary>
        partial void OnConfigSetupIdChanging(global::System.Int64 value);
        partial void OnConfigSetupIdChanged();
    
        /// <summary>
        /// Required, non-nullable column that GetDataByConfigurationId filters on. A new instance
        /// holds 0 here until a value is assigned.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Int64 ConfigSetupConfigurationId
        {
            get
            {
                return _ConfigSetupConfigurationId;
            }
            set
            {
                // Unlike the key setter there is no equality check, so assigning the current value
                // again still runs both hooks and both change reports. In a context that tracks
                // this object, that report can mark the column as modified even though its value
                // did not change.
                OnConfigSetupConfigurationIdChanging(value);
                ReportPropertyChanging("ConfigSetupConfigurationId");
                // SetValidValue returns the Int64 as given; there is no range check, so any long
                // value, including negatives, is stored.
                _ConfigSetupConfigurationId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupConfigurationId");
                OnConfigSetupConfigurationIdChanged();
            }
        }
        /// <summary>
        /// Backing field for ConfigSetupConfigurationId; it defaults to 0 on a new object.
        /// </summary>
        private global::System.Int64 _ConfigSetupConfigurationId;
        partial void OnConfigSetupConfigurationIdChanging(global::System.Int64 value);
        partial void OnConfigSetupConfigurationIdChanged();
    
        /// <summary>
        /// Nullable Int64. A null value is stored as a database NULL, and IsNullable = true lets
        /// the model accept it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupUnitId
        {
            get
            {
                return _ConfigSetupUnitId;
            }
            set
            {
                // As with every nullable setter here, the hook receives the proposed value before
                // the field changes, so it can compare old and new.
                OnConfigSetupUnitIdChanging(value);
                ReportPropertyChanging("ConfigSetupUnitId");
                // The Nullable<Int64> overload of SetValidValue passes null and numbers through as
                // they are.
                _ConfigSetupUnitId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupUnitId");
                OnConfigSetupUnitIdChanged();
            }
        }
        /// <summary>
        /// Null on a new instance, because CreateConfigSetup does not set it.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _ConfigSetupUnitId;
        partial void OnConfigSetupUnitIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupUnitIdChanged();
    
        /// <summary>
        /// Free-text column that may be null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String ConfigSetupIdentification
        {
            get
            {
                return _ConfigSetupIdentification;
            }
            set
            {
                OnConfigSetupIdentificationChanging(value);
                ReportPropertyChanging("ConfigSetupIdentification");
                // The second argument, true, declares the value nullable, so a null string is
                // stored as null. With false, SetValidValue would throw a ConstraintException for
                // null. The text is not trimmed or otherwise changed.
                _ConfigSetupIdentification = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ConfigSetupIdentification");
                OnConfigSetupIdentificationChanged();
            }
        }
        /// <summary>
        /// Null until assigned, since no factory or query in this class sets a default.
        /// </summary>
        private global::System.String _ConfigSetupIdentification;
        partial void OnConfigSetupIdentificationChanging(global::System.String value);
        partial void OnConfigSetupIdentificationChanged();
    
        /// <summary>
        /// Nullable Int64 column. The setter follows the same hook-report-assign-report-hook order
        /// as the key, but without a change check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupFunction
        {
            get
            {
                return _ConfigSetupFunction;
            }
            set
            {
                OnConfigSetupFunctionChanging(value);
                ReportPropertyChanging("ConfigSetupFunction");
                // Null passes through unchanged; no range or lookup check is made against other
                // tables here.
                _ConfigSetupFunction = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupFunction");
                OnConfigSetupFunctionChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupFunction;
        partial void OnConfigSetupFunctionChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupFunctionChanged();
    
        /// <summary>
        /// Nullable Int64 column. Whether it corresponds to any of the navigation relationships
        /// below is not expressed in this class; the two are set independently.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupUnitStandstillId
        {
            get
            {
                return _ConfigSetupUnitStandstillId;
            }
            set
            {
                OnConfigSetupUnitStandstillIdChanging(value);
                ReportPropertyChanging("ConfigSetupUnitStandstillId");
                // Stores the value after ReportPropertyChanging, so a tracking context still sees
                // the old value when the change begins.
                _ConfigSetupUnitStandstillId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupUnitStandstillId");
                OnConfigSetupUnitStandstillIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupUnitStandstillId;
        partial void OnConfigSetupUnitStandstillIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupUnitStandstillIdChanged();
    
        /// <summary>
        /// Nullable Int64 column, handled exactly like the other nullable numeric properties.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupUnitSpeedId
        {
            get
            {
                return _ConfigSetupUnitSpeedId;
            }
            set
            {
                OnConfigSetupUnitSpeedIdChanging(value);
                ReportPropertyChanging("ConfigSetupUnitSpeedId");
                // Writes the field; the Changed hook that follows sees the new value.
                _ConfigSetupUnitSpeedId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupUnitSpeedId");
                OnConfigSetupUnitSpeedIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupUnitSpeedId;
        partial void OnConfigSetupUnitSpeedIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupUnitSpeedIdChanged();
    
        /// <summary>
        /// Nullable Int64 column; a null value means no value is stored.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupUnitAccelerationId
        {
            get
            {
                return _ConfigSetupUnitAccelerationId;
            }
            set
            {
                OnConfigSetupUnitAccelerationIdChanging(value);
                ReportPropertyChanging("ConfigSetupUnitAccelerationId");
                // Same pass-through SetValidValue as the other Nullable<Int64> setters.
                _ConfigSetupUnitAccelerationId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupUnitAccelerationId");
                OnConfigSetupUnitAccelerationIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupUnitAccelerationId;
        partial void OnConfigSetupUnitAccelerationIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupUnitAccelerationIdChanged();
    
        /// <summary>
        /// Nullable Int64 column holding a whole number; fractional values cannot be represented by
        /// this type.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupUnitRatio1
        {
            get
            {
                return _ConfigSetupUnitRatio1;
            }
            set
            {
                OnConfigSetupUnitRatio1Changing(value);
                ReportPropertyChanging("ConfigSetupUnitRatio1");
                // Stores the value without rounding or scaling; whatever long the caller assigns
                // is persisted by the next Save.
                _ConfigSetupUnitRatio1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupUnitRatio1");
                OnConfigSetupUnitRatio1Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupUnitRatio1;
        partial void OnConfigSetupUnitRatio1Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupUnitRatio1Changed();
    
        /// <summary>
        /// Nullable Int64 column; integer only, like ConfigSetupUnitRatio1.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupUnitCircumference
        {
            get
            {
                return _ConfigSetupUnitCircumference;
            }
            set
            {
                OnConfigSetupUnitCircumferenceChanging(value);
                ReportPropertyChanging("ConfigSetupUnitCircumference");
                // Assigns after the changing report, keeping the same notification order as every
                // other setter.
                _ConfigSetupUnitCircumference = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupUnitCircumference");
                OnConfigSetupUnitCircumferenceChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupUnitCircumference;
        partial void OnConfigSetupUnitCircumferenceChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupUnitCircumferenceChanged();
    
        /// <summary>
        /// Nullable Int64 column; the class applies no bounds, so negative values are kept.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupHysteresisPosition
        {
            get
            {
                return _ConfigSetupHysteresisPosition;
            }
            set
            {
                OnConfigSetupHysteresisPositionChanging(value);
                ReportPropertyChanging("ConfigSetupHysteresisPosition");
                // No validation beyond SetValidValue happens here; any constraints must come from
                // the hooks or the database.
                _ConfigSetupHysteresisPosition = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupHysteresisPosition");
                OnConfigSetupHysteresisPositionChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupHysteresisPosition;
        partial void OnConfigSetupHysteresisPositionChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupHysteresisPositionChanged();
    
        /// <summary>
        /// Nullable Int64 column handled like the other numeric settings.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupHysteresisSpeedAcc
        {
            get
            {
                return _ConfigSetupHysteresisSpeedAcc;
            }
            set
            {
                OnConfigSetupHysteresisSpeedAccChanging(value);
                ReportPropertyChanging("ConfigSetupHysteresisSpeedAcc");
                // Field write between the two change reports; it is the only place the field
                // changes apart from deserialization.
                _ConfigSetupHysteresisSpeedAcc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupHysteresisSpeedAcc");
                OnConfigSetupHysteresisSpeedAccChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupHysteresisSpeedAcc;
        partial void OnConfigSetupHysteresisSpeedAccChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupHysteresisSpeedAccChanged();
    
        /// <summary>
        /// Nullable Int64 column; null is allowed by the model attribute.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupUnitPercentId
        {
            get
            {
                return _ConfigSetupUnitPercentId;
            }
            set
            {
                OnConfigSetupUnitPercentIdChanging(value);
                ReportPropertyChanging("ConfigSetupUnitPercentId");
                // Passes the value through SetValidValue unchanged, null included.
                _ConfigSetupUnitPercentId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupUnitPercentId");
                OnConfigSetupUnitPercentIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupUnitPercentId;
        partial void OnConfigSetupUnitPercentIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupUnitPercentIdChanged();
    
        /// <summary>
        /// Nullable Int64 column with the same setter pattern and no equality check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupUnitPositionFixedId
        {
            get
            {
                return _ConfigSetupUnitPositionFixedId;
            }
            set
            {
                OnConfigSetupUnitPositionFixedIdChanging(value);
                ReportPropertyChanging("ConfigSetupUnitPositionFixedId");
                // Stores the value; listeners subscribed to property changes see the new value
                // after ReportPropertyChanged.
                _ConfigSetupUnitPositionFixedId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupUnitPositionFixedId");
                OnConfigSetupUnitPositionFixedIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupUnitPositionFixedId;
        partial void OnConfigSetupUnitPositionFixedIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupUnitPositionFixedIdChanged();
    
        /// <summary>
        /// Nullable Int64 column, handled like the other nullable numeric properties.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupUnitNoUnitId
        {
            get
            {
                return _ConfigSetupUnitNoUnitId;
            }
            set
            {
                OnConfigSetupUnitNoUnitIdChanging(value);
                ReportPropertyChanging("ConfigSetupUnitNoUnitId");
                // No cross-check against UnitsNoUnit is done here; the scalar and the navigation
                // reference are set separately.
                _ConfigSetupUnitNoUnitId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupUnitNoUnitId");
                OnConfigSetupUnitNoUnitIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupUnitNoUnitId;
        partial void OnConfigSetupUnitNoUnitIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupUnitNoUnitIdChanged();
    
        /// <summary>
        /// Nullable Int64 column, the second of the two ratio values; both are independent and
        /// unvalidated.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupUnitRatio2
        {
            get
            {
                return _ConfigSetupUnitRatio2;
            }
            set
            {
                OnConfigSetupUnitRatio2Changing(value);
                ReportPropertyChanging("ConfigSetupUnitRatio2");
                // Writes the value unchanged between the change reports.
                _ConfigSetupUnitRatio2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupUnitRatio2");
                OnConfigSetupUnitRatio2Changed();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupUnitRatio2;
        partial void OnConfigSetupUnitRatio2Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupUnitRatio2Changed();
    
        /// <summary>
        /// Nullable string column. The class does not fill it automatically on Save; the caller
        /// must assign it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String ConfigSetupUser
        {
            get
            {
                return _ConfigSetupUser;
            }
            set
            {
                OnConfigSetupUserChanging(value);
                ReportPropertyChanging("ConfigSetupUser");
                // Accepts null because isNullable is true; text is kept as given.
                _ConfigSetupUser = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ConfigSetupUser");
                OnConfigSetupUserChanged();
            }
        }
        private global::System.String _ConfigSetupUser;
        partial void OnConfigSetupUserChanging(global::System.String value);
        partial void OnConfigSetupUserChanged();
    
        /// <summary>
        /// Nullable string column, separate from ConfigSetupUser; the two are never synchronised by
        /// this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String ConfigSetupUserID
        {
            get
            {
                return _ConfigSetupUserID;
            }
            set
            {
                OnConfigSetupUserIDChanging(value);
                ReportPropertyChanging("ConfigSetupUserID");
                // Null allowed, as with the other string setters.
                _ConfigSetupUserID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ConfigSetupUserID");
                OnConfigSetupUserIDChanged();
            }
        }
        private global::System.String _ConfigSetupUserID;
        partial void OnConfigSetupUserIDChanging(global::System.String value);
        partial void OnConfigSetupUserIDChanged();
    
        /// <summary>
        /// Nullable string column.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String ConfigSetupDepartment
        {
            get
            {
                return _ConfigSetupDepartment;
            }
            set
            {
                OnConfigSetupDepartmentChanging(value);
                ReportPropertyChanging("ConfigSetupDepartment");
                // Same nullable-string handling as ConfigSetupUser and ConfigSetupUserID.
                _ConfigSetupDepartment = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ConfigSetupDepartment");
                OnConfigSetupDepartmentChanged();
            }
        }
        private global::System.String _ConfigSetupDepartment;
        partial void OnConfigSetupDepartmentChanging(global::System.String value);
        partial void OnConfigSetupDepartmentChanged();
    
        /// <summary>
        /// Nullable Int64 column. The DigitalInputs navigation property below is read through its
        /// own relationship, not through this value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupAlarmResetDigitalInputId
        {
            get
            {
                return _ConfigSetupAlarmResetDigitalInputId;
            }
            set
            {
                OnConfigSetupAlarmResetDigitalInputIdChanging(value);
                ReportPropertyChanging("ConfigSetupAlarmResetDigitalInputId");
                // Null passes through, leaving the column empty after the next Save.
                _ConfigSetupAlarmResetDigitalInputId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupAlarmResetDigitalInputId");
                OnConfigSetupAlarmResetDigitalInputIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupAlarmResetDigitalInputId;
        partial void OnConfigSetupAlarmResetDigitalInputIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupAlarmResetDigitalInputIdChanged();
    
        /// <summary>
        /// Nullable Int64 column, independent of the DigitalInputsTypes navigation reference in
        /// this class's code.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupAlarmResetDigitalInputTypeId
        {
            get
            {
                return _ConfigSetupAlarmResetDigitalInputTypeId;
            }
            set
            {
                OnConfigSetupAlarmResetDigitalInputTypeIdChanging(value);
                ReportPropertyChanging("ConfigSetupAlarmResetDigitalInputTypeId");
                // Stores the value without checking it against any list of types.
                _ConfigSetupAlarmResetDigitalInputTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupAlarmResetDigitalInputTypeId");
                OnConfigSetupAlarmResetDigitalInputTypeIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupAlarmResetDigitalInputTypeId;
        partial void OnConfigSetupAlarmResetDigitalInputTypeIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupAlarmResetDigitalInputTypeIdChanged();
    
        /// <summary>
        /// Nullable Boolean, so it has three states: true, false, and null when unset. Code that
        /// tests it must handle null, for example with GetValueOrDefault or a comparison with true.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> ConfigSetupAlarmResetAutomaticEndLimits
        {
            get
            {
                return _ConfigSetupAlarmResetAutomaticEndLimits;
            }
            set
            {
                OnConfigSetupAlarmResetAutomaticEndLimitsChanging(value);
                ReportPropertyChanging("ConfigSetupAlarmResetAutomaticEndLimits");
                // The Nullable<Boolean> overload of SetValidValue returns the value unchanged.
                _ConfigSetupAlarmResetAutomaticEndLimits = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupAlarmResetAutomaticEndLimits");
                OnConfigSetupAlarmResetAutomaticEndLimitsChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _ConfigSetupAlarmResetAutomaticEndLimits;
        partial void OnConfigSetupAlarmResetAutomaticEndLimitsChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnConfigSetupAlarmResetAutomaticEndLimitsChanged();
    
        /// <summary>
        /// Three-state Boolean column; a new object from CreateConfigSetup holds null, not false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> ConfigSetupAlarmResetPowerCycleOverspeed
        {
            get
            {
                return _ConfigSetupAlarmResetPowerCycleOverspeed;
            }
            set
            {
                OnConfigSetupAlarmResetPowerCycleOverspeedChanging(value);
                ReportPropertyChanging("ConfigSetupAlarmResetPowerCycleOverspeed");
                // Stores true, false or null exactly as assigned.
                _ConfigSetupAlarmResetPowerCycleOverspeed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupAlarmResetPowerCycleOverspeed");
                OnConfigSetupAlarmResetPowerCycleOverspeedChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _ConfigSetupAlarmResetPowerCycleOverspeed;
        partial void OnConfigSetupAlarmResetPowerCycleOverspeedChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnConfigSetupAlarmResetPowerCycleOverspeedChanged();
    
        /// <summary>
        /// Three-state Boolean column like the other alarm-reset flags.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> ConfigSetupAlarmResetPowerCycleAcceleration
        {
            get
            {
                return _ConfigSetupAlarmResetPowerCycleAcceleration;
            }
            set
            {
                OnConfigSetupAlarmResetPowerCycleAccelerationChanging(value);
                ReportPropertyChanging("ConfigSetupAlarmResetPowerCycleAcceleration");
                // Null is accepted; callers reading the flag must treat null separately from
                // false.
                _ConfigSetupAlarmResetPowerCycleAcceleration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupAlarmResetPowerCycleAcceleration");
                OnConfigSetupAlarmResetPowerCycleAccelerationChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _ConfigSetupAlarmResetPowerCycleAcceleration;
        partial void OnConfigSetupAlarmResetPowerCycleAccelerationChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnConfigSetupAlarmResetPowerCycleAccelerationChanged();
    
        /// <summary>
        /// Nullable Int64 column; the Directions navigation property is reached through
        /// relationship FK_ConfigSetup_2, separately from this scalar.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupDirectionId
        {
            get
            {
                return _ConfigSetupDirectionId;
            }
            set
            {
                OnConfigSetupDirectionIdChanging(value);
                ReportPropertyChanging("ConfigSetupDirectionId");
                // Pass-through write of the nullable value.
                _ConfigSetupDirectionId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupDirectionId");
                OnConfigSetupDirectionIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupDirectionId;
        partial void OnConfigSetupDirectionIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupDirectionIdChanged();
    
        /// <summary>
        /// Nullable Int64 column, set and read like the other numeric settings.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupStatusMonitoringTypeId
        {
            get
            {
                return _ConfigSetupStatusMonitoringTypeId;
            }
            set
            {
                OnConfigSetupStatusMonitoringTypeIdChanging(value);
                ReportPropertyChanging("ConfigSetupStatusMonitoringTypeId");
                // Stored without validation; any allowed range would have to come from a hook or
                // the database.
                _ConfigSetupStatusMonitoringTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupStatusMonitoringTypeId");
                OnConfigSetupStatusMonitoringTypeIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupStatusMonitoringTypeId;
        partial void OnConfigSetupStatusMonitoringTypeIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupStatusMonitoringTypeIdChanged();
    
        /// <summary>
        /// Three-state Boolean column; null means neither true nor false was recorded.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> ConfigSetupAlarmResetPowerCycleStandstill
        {
            get
            {
                return _ConfigSetupAlarmResetPowerCycleStandstill;
            }
            set
            {
                OnConfigSetupAlarmResetPowerCycleStandstillChanging(value);
                ReportPropertyChanging("ConfigSetupAlarmResetPowerCycleStandstill");
                // Writes the Boolean as given, including null.
                _ConfigSetupAlarmResetPowerCycleStandstill = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupAlarmResetPowerCycleStandstill");
                OnConfigSetupAlarmResetPowerCycleStandstillChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _ConfigSetupAlarmResetPowerCycleStandstill;
        partial void OnConfigSetupAlarmResetPowerCycleStandstillChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnConfigSetupAlarmResetPowerCycleStandstillChanged();
    
        /// <summary>
        /// Three-state Boolean column despite its name; a false and a null are stored differently.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> ConfigSetupZeroPosition
        {
            get
            {
                return _ConfigSetupZeroPosition;
            }
            set
            {
                OnConfigSetupZeroPositionChanging(value);
                ReportPropertyChanging("ConfigSetupZeroPosition");
                // Same pass-through write as the other Boolean flags.
                _ConfigSetupZeroPosition = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupZeroPosition");
                OnConfigSetupZeroPositionChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _ConfigSetupZeroPosition;
        partial void OnConfigSetupZeroPositionChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnConfigSetupZeroPositionChanged();
    
        /// <summary>
        /// Nullable Int64 column; the DigitalOutputsTypes navigation property uses relationship
        /// FK_ConfigSetup_1 independently of this value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupDigitalOutputTypeId
        {
            get
            {
                return _ConfigSetupDigitalOutputTypeId;
            }
            set
            {
                OnConfigSetupDigitalOutputTypeIdChanging(value);
                ReportPropertyChanging("ConfigSetupDigitalOutputTypeId");
                // Stores the value unchanged.
                _ConfigSetupDigitalOutputTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupDigitalOutputTypeId");
                OnConfigSetupDigitalOutputTypeIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupDigitalOutputTypeId;
        partial void OnConfigSetupDigitalOutputTypeIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupDigitalOutputTypeIdChanged();
    
        /// <summary>
        /// Nullable Int64 column handled like the other numeric settings.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupUnitEndLimitsId
        {
            get
            {
                return _ConfigSetupUnitEndLimitsId;
            }
            set
            {
                OnConfigSetupUnitEndLimitsIdChanging(value);
                ReportPropertyChanging("ConfigSetupUnitEndLimitsId");
                // Writes the field between the two change reports.
                _ConfigSetupUnitEndLimitsId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupUnitEndLimitsId");
                OnConfigSetupUnitEndLimitsIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupUnitEndLimitsId;
        partial void OnConfigSetupUnitEndLimitsIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupUnitEndLimitsIdChanged();
    
        /// <summary>
        /// Nullable Int64 column; only whole numbers fit this type.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupUnitPinionWheelModule
        {
            get
            {
                return _ConfigSetupUnitPinionWheelModule;
            }
            set
            {
                OnConfigSetupUnitPinionWheelModuleChanging(value);
                ReportPropertyChanging("ConfigSetupUnitPinionWheelModule");
                // Stores the value with no scaling.
                _ConfigSetupUnitPinionWheelModule = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupUnitPinionWheelModule");
                OnConfigSetupUnitPinionWheelModuleChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupUnitPinionWheelModule;
        partial void OnConfigSetupUnitPinionWheelModuleChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupUnitPinionWheelModuleChanged();
    
        /// <summary>
        /// Nullable Int64 column. Null and 0 are distinct values here; the class gives neither a
        /// special meaning.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigSetupMaxAcknowledges
        {
            get
            {
                return _ConfigSetupMaxAcknowledges;
            }
            set
            {
                OnConfigSetupMaxAcknowledgesChanging(value);
                ReportPropertyChanging("ConfigSetupMaxAcknowledges");
                // A negative count is not rejected here; SetValidValue only passes the value
                // through.
                _ConfigSetupMaxAcknowledges = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigSetupMaxAcknowledges");
                OnConfigSetupMaxAcknowledgesChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigSetupMaxAcknowledges;
        partial void OnConfigSetupMaxAcknowledgesChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigSetupMaxAcknowledgesChanged();
    
        /// <summary>
        /// Three-state Boolean column; unlike the other properties, its name lacks the ConfigSetup
        /// prefix, so code that searches for columns by that prefix will not find it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> ConfigExternalEndLimitReset
        {
            get
            {
                return _ConfigExternalEndLimitReset;
            }
            set
            {
                OnConfigExternalEndLimitResetChanging(value);
                ReportPropertyChanging("ConfigExternalEndLimitReset");
                // Stores true, false or null unchanged.
                _ConfigExternalEndLimitReset = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigExternalEndLimitReset");
                OnConfigExternalEndLimitResetChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _ConfigExternalEndLimitReset;
        partial void OnConfigExternalEndLimitResetChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnConfigExternalEndLimitResetChanged();

        #region Navigation Properties
    
        /// <summary>
        /// Excluded from XML and SOAP serialization but kept for DataContract serialization. The
        /// value is looked up each time by the relationship name FSIMonitorModel.FK_ConfigSetup_0
        /// and the role UnitsPosition, so these strings must match the model exactly.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_0", "UnitsPosition")]
        public UnitsPosition UnitsPosition
        {
            get
            {
                // Value is the related entity, or null when none is attached or loaded. Objects
                // returned by this class's queries come from an already disposed context, so this
                // is null unless the reference is loaded or set elsewhere.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsPosition>("FSIMonitorModel.FK_ConfigSetup_0", "UnitsPosition").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsPosition>("FSIMonitorModel.FK_ConfigSetup_0", "UnitsPosition").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for example to call Load or check IsLoaded. It is
        /// hidden from property grids but still serialized by DataContract.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UnitsPosition> UnitsPositionReference
        {
            get
            {
                // Returns the same EntityReference that the UnitsPosition property reads its Value
                // from, so changing one is seen through the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsPosition>("FSIMonitorModel.FK_ConfigSetup_0", "UnitsPosition");
            }
            set
            {
                // A null assignment is silently ignored. A non-null one goes to
                // InitializeRelatedReference, which attaches an existing reference object, as
                // DataContract deserialization does through this DataMember property.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UnitsPosition>("FSIMonitorModel.FK_ConfigSetup_0", "UnitsPosition", value);
                }
            }
        }
    
        /// <summary>
        /// Relationship FK_ConfigSetup_1 to DigitalOutputsTypes, read and written through the
        /// RelationshipManager like every navigation property here.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_1", "DigitalOutputsTypes")]
        public DigitalOutputsTypes DigitalOutputsTypes
        {
            get
            {
                // Null when no related DigitalOutputsTypes is loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputsTypes>("FSIMonitorModel.FK_ConfigSetup_1", "DigitalOutputsTypes").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputsTypes>("FSIMonitorModel.FK_ConfigSetup_1", "DigitalOutputsTypes").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for FK_ConfigSetup_1, used to load or inspect the related
        /// DigitalOutputsTypes.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DigitalOutputsTypes> DigitalOutputsTypesReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputsTypes>("FSIMonitorModel.FK_ConfigSetup_1", "DigitalOutputsTypes");
            }
            set
            {
                // Null is ignored, so this setter cannot detach the relationship; assign null to
                // DigitalOutputsTypes instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DigitalOutputsTypes>("FSIMonitorModel.FK_ConfigSetup_1", "DigitalOutputsTypes", value);
                }
            }
        }
    
        /// <summary>
        /// The second navigation to UnitsPosition, through relationship FK_ConfigSetup_10. It is
        /// independent of UnitsPosition and UnitsPosition2; only the relationship name string tells
        /// them apart, so that string must change when a getter or setter is copied.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_10", "UnitsPosition")]
        public UnitsPosition UnitsPosition1
        {
            get
            {
                // Reads the end of FK_ConfigSetup_10, not FK_ConfigSetup_0, even though the role
                // name is the same UnitsPosition.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsPosition>("FSIMonitorModel.FK_ConfigSetup_10", "UnitsPosition").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsPosition>("FSIMonitorModel.FK_ConfigSetup_10", "UnitsPosition").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for FK_ConfigSetup_10; loading it leaves the other two UnitsPosition
        /// references unloaded.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UnitsPosition> UnitsPosition1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsPosition>("FSIMonitorModel.FK_ConfigSetup_10", "UnitsPosition");
            }
            set
            {
                // Ignores null, like the other Reference setters.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UnitsPosition>("FSIMonitorModel.FK_ConfigSetup_10", "UnitsPosition", value);
                }
            }
        }
    
        /// <summary>
        /// Relationship FK_ConfigSetup_11 to Configurations. This class never assigns it from
        /// ConfigSetupConfigurationId; the two are kept separately.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_11", "Configurations")]
        public Configurations Configurations
        {
            get
            {
                // Null unless the related Configurations entity is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigSetup_11", "Configurations").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigSetup_11", "Configurations").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for FK_ConfigSetup_11.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Configurations> ConfigurationsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigSetup_11", "Configurations");
            }
            set
            {
                // Only non-null references are initialized; null leaves the current reference in
                // place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigSetup_11", "Configurations", value);
                }
            }
        }
    
        /// <summary>
        /// Relationship FK_ConfigSetup_2 to Directions.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_2", "Directions")]
        public Directions Directions
        {
            get
            {
                // Returns the attached Directions entity, or null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Directions>("FSIMonitorModel.FK_ConfigSetup_2", "Directions").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Directions>("FSIMonitorModel.FK_ConfigSetup_2", "Directions").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for FK_ConfigSetup_2, for loading or inspecting the related Directions
        /// entity.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Directions> DirectionsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Directions>("FSIMonitorModel.FK_ConfigSetup_2", "Directions");
            }
            set
            {
                // A null assignment does nothing.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Directions>("FSIMonitorModel.FK_ConfigSetup_2", "Directions", value);
                }
            }
        }
    
        /// <summary>
        /// Relationship FK_ConfigSetup_3 to DigitalInputsTypes.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_3", "DigitalInputsTypes")]
        public DigitalInputsTypes DigitalInputsTypes
        {
            get
            {
                // Null when the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputsTypes>("FSIMonitorModel.FK_ConfigSetup_3", "DigitalInputsTypes").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputsTypes>("FSIMonitorModel.FK_ConfigSetup_3", "DigitalInputsTypes").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for FK_ConfigSetup_3.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DigitalInputsTypes> DigitalInputsTypesReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputsTypes>("FSIMonitorModel.FK_ConfigSetup_3", "DigitalInputsTypes");
            }
            set
            {
                // Null is ignored, as in every Reference setter here.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DigitalInputsTypes>("FSIMonitorModel.FK_ConfigSetup_3", "DigitalInputsTypes", value);
                }
            }
        }
    
        /// <summary>
        /// Relationship FK_ConfigSetup_4 to DigitalInputs.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_4", "DigitalInputs")]
        public DigitalInputs DigitalInputs
        {
            get
            {
                // Returns the related DigitalInputs, or null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigSetup_4", "DigitalInputs").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigSetup_4", "DigitalInputs").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for FK_ConfigSetup_4.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DigitalInputs> DigitalInputsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigSetup_4", "DigitalInputs");
            }
            set
            {
                // Only a non-null reference is passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigSetup_4", "DigitalInputs", value);
                }
            }
        }
    
        /// <summary>
        /// Relationship FK_ConfigSetup_5 to UnitsNoUnit.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_5", "UnitsNoUnit")]
        public UnitsNoUnit UnitsNoUnit
        {
            get
            {
                // Null unless the UnitsNoUnit end is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsNoUnit>("FSIMonitorModel.FK_ConfigSetup_5", "UnitsNoUnit").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsNoUnit>("FSIMonitorModel.FK_ConfigSetup_5", "UnitsNoUnit").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for FK_ConfigSetup_5.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UnitsNoUnit> UnitsNoUnitReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsNoUnit>("FSIMonitorModel.FK_ConfigSetup_5", "UnitsNoUnit");
            }
            set
            {
                // Null assignments are dropped.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UnitsNoUnit>("FSIMonitorModel.FK_ConfigSetup_5", "UnitsNoUnit", value);
                }
            }
        }
    
        /// <summary>
        /// The third navigation to UnitsPosition, through FK_ConfigSetup_6; note that the suffix 2
        /// in the property name does not match the 6 in the relationship name.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_6", "UnitsPosition")]
        public UnitsPosition UnitsPosition2
        {
            get
            {
                // Reads FK_ConfigSetup_6, independent of the other two UnitsPosition ends.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsPosition>("FSIMonitorModel.FK_ConfigSetup_6", "UnitsPosition").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsPosition>("FSIMonitorModel.FK_ConfigSetup_6", "UnitsPosition").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for FK_ConfigSetup_6.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UnitsPosition> UnitsPosition2Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsPosition>("FSIMonitorModel.FK_ConfigSetup_6", "UnitsPosition");
            }
            set
            {
                // Null is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UnitsPosition>("FSIMonitorModel.FK_ConfigSetup_6", "UnitsPosition", value);
                }
            }
        }
    
        /// <summary>
        /// Relationship FK_ConfigSetup_7 to UnitsPercent.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_7", "UnitsPercent")]
        public UnitsPercent UnitsPercent
        {
            get
            {
                // Returns the related UnitsPercent entity, or null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsPercent>("FSIMonitorModel.FK_ConfigSetup_7", "UnitsPercent").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsPercent>("FSIMonitorModel.FK_ConfigSetup_7", "UnitsPercent").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for FK_ConfigSetup_7.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UnitsPercent> UnitsPercentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsPercent>("FSIMonitorModel.FK_ConfigSetup_7", "UnitsPercent");
            }
            set
            {
                // A null value leaves the reference unchanged.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UnitsPercent>("FSIMonitorModel.FK_ConfigSetup_7", "UnitsPercent", value);
                }
            }
        }
    
        /// <summary>
        /// Relationship FK_ConfigSetup_8 to UnitsAcceleration.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_8", "UnitsAcceleration")]
        public UnitsAcceleration UnitsAcceleration
        {
            get
            {
                // Null unless the related entity is loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsAcceleration>("FSIMonitorModel.FK_ConfigSetup_8", "UnitsAcceleration").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsAcceleration>("FSIMonitorModel.FK_ConfigSetup_8", "UnitsAcceleration").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for FK_ConfigSetup_8.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UnitsAcceleration> UnitsAccelerationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsAcceleration>("FSIMonitorModel.FK_ConfigSetup_8", "UnitsAcceleration");
            }
            set
            {
                // Null assignments are skipped.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UnitsAcceleration>("FSIMonitorModel.FK_ConfigSetup_8", "UnitsAcceleration", value);
                }
            }
        }
    
        /// <summary>
        /// Relationship FK_ConfigSetup_9 to UnitsSpeed.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_9", "UnitsSpeed")]
        public UnitsSpeed UnitsSpeed
        {
            get
            {
                // Returns the related UnitsSpeed entity, or null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsSpeed>("FSIMonitorModel.FK_ConfigSetup_9", "UnitsSpeed").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsSpeed>("FSIMonitorModel.FK_ConfigSetup_9", "UnitsSpeed").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for FK_ConfigSetup_9.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UnitsSpeed> UnitsSpeedReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsSpeed>("FSIMonitorModel.FK_ConfigSetup_9", "UnitsSpeed");
            }
            set
            {
                // Null is ignored, matching the other Reference setters.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UnitsSpeed>("FSIMonitorModel.FK_ConfigSetup_9", "UnitsSpeed", value);
                }
            }
        }

        #endregion
        #region My Class Code

        /// <summary>
        /// Return all the Entities from Class
        /// </summary>
        /// <returns></returns>
        public static List<ConfigSetup> GetAll()
        {
            // Reads every row with a fresh context that lives only for this call, so the returned
            // objects are detached from it.
            List<ConfigSetup> _ConfigSetupData;

            // The using block disposes the context even if the query throws, and the exception
            // then reaches the caller.
            using (FSIMonitorEntities DB = new FSIMonitorEntities())
            {
                // ExecuteStoreQuery maps result columns to ConfigSetup properties by name, so a
                // column renamed in the table without renaming the property leaves that property
                // unset. ToList runs the query now; enumerating after the context is disposed
                // would fail. No entity set is given, so the context does not track the results.
                _ConfigSetupData = DB.ExecuteStoreQuery<ConfigSetup>("Select * from ConfigSetup").ToList();
            }

            // An empty table yields an empty list, never null.
            return _ConfigSetupData;
        }

        /// <summary>
        /// Return the Entity for a Configuration
        /// </summary>
        /// <param name="configId"> Configuration ID Parameter</param>
        /// <returns>The single matching entry, or null</returns>
        public static ConfigSetup GetDataByConfigurationId(long configId)
        {
            // Returns the single row for one configuration, or null when there is not exactly one.
            List<ConfigSetup> _ConfigSetupData;

            // Each lookup opens and disposes its own context, so repeated calls each make a
            // separate round trip to the database.
            using (FSIMonitorEntities DB = new FSIMonitorEntities())
            {
                // The long is appended as digits, so configId 5 produces ...Where
                // ConfigSetupConfigurationId=5. ToList materializes every match before the context
                // is disposed, so the count check below can see duplicates.
                _ConfigSetupData = DB.ExecuteStoreQuery<ConfigSetup>("Select * from ConfigSetup Where ConfigSetupConfigurationId=" + configId.ToString()).ToList();
            }

            // Zero matches and several matches both return null, and callers cannot tell them
            // apart. For example, two rows with configuration 5 give null, just as no row does.
            if (_ConfigSetupData.Count != 1)
                return null;

            // Exactly one match, returned detached from the disposed context.
            return _ConfigSetupData[0];
        }

        /// <summary>
        /// Save the ConfigSetup in the Database
        /// </summary>
        public void Save()
        {
            // Uses a new context for each Save; this object is not expected to be attached to
            // another context when Save starts.
            using (FSIMonitorEntities DB = new FSIMonitorEntities())
            {
                // Any key of 0 or below counts as new. CreateConfigSetup(0, 7).Save() takes this
                // branch, and so would a key of -1.
                if (this.ConfigSetupId <= 0)
                {
                    // AddObject attaches this very instance in the Added state, so SaveChanges
                    // issues an INSERT using its current property values.
                    DB.ConfigSetup.AddObject(this);
                }
                else
                    if (this.ConfigSetupId > 0)
                    {
                        // Loading the stored row with the same key into this context is what lets
                        // ApplyCurrentValues work; without a tracked entity with that key,
                        // ApplyCurrentValues throws. Single throws InvalidOperationException when
                        // no row, or more than one, has this key.
                        ConfigSetup ConfigSetup = DB.ConfigSetup.Single(p => p.ConfigSetupId == this.ConfigSetupId);
                        // Copies this object's scalar values onto the tracked copy loaded above,
                        // so changed columns are written as an UPDATE. Navigation references set
                        // on this instance are not carried over by this call.
                        DB.ConfigSetup.ApplyCurrentValues(this);
                    }

                // Runs the pending INSERT or UPDATE. A database error propagates to the caller,
                // and the context is disposed either way.
                DB.SaveChanges();
            }
        }

        /// <summary>
        /// Delete the ConfigSetup
        /// </summary>
        public void Delete()
        {
            // Delete works on a freshly loaded copy, not on this instance, which remains a normal
            // object in memory afterwards.
            using (FSIMonitorEntities DB = new FSIMonitorEntities())
            {
                // Looks up the stored row by ConfigSetupId; if no row has that key, for example
                // for an object that was never saved, Single throws InvalidOperationException.
                ConfigSetup ConfigSetup = DB.ConfigSetup.Single(p => p.ConfigSetupId == this.ConfigSetupId);
                // Marks the loaded copy as Deleted; nothing reaches the database until SaveChanges
                // runs.
                DB.ConfigSetup.DeleteObject(ConfigSetup);
                // Issues the DELETE. Any failure from the database, such as another row still
                // referring to this one, propagates as an exception.
                DB.SaveChanges();
            }
        }

        #endregion
    }
}
