/*
 * Maps rows of the ConfigEndLimits store table onto an Entity Framework ObjectContext entity and
 * wraps the basic reads and writes for it. Scalar setters report each assignment to the change
 * tracker through ReportPropertyChanging and ReportPropertyChanged. Five navigation properties
 * reach related DigitalInputs, DigitalOutputs and Configurations rows through named relationships
 * of FSIMonitorModel. GetAll and GetDataByConfigurationId run raw SQL whose table and column names
 * are built from the class name, so the class name, table name and column prefix must stay
 * identical. Save and Delete each open a fresh FSIMonitorEntities context, load the stored row by
 * ConfigEndLimitsId where the operation needs it, and commit with SaveChanges before that context
 * is disposed.
 */
namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;


    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "FSIMonitorModel", Name = "ConfigEndLimits")]
    public class ConfigEndLimits : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ConfigEndLimits object.
        /// </summary>
        /// <param name="configEndLimitsId">Initial value of the ConfigEndLimitsId property.</param>
        /// <param name="configEndLimitsConfigurationId">Initial value of the ConfigEndLimitsConfigurationId property.</param>
        public static ConfigEndLimits CreateConfigEndLimits(global::System.Int64 configEndLimitsId, global::System.Int64 configEndLimitsConfigurationId)
        {
            // Only the key and the required configuration id are set; every nullable column and
            // both name strings start as null. Passing a configEndLimitsId of 0 or less makes a
            // later Save insert the object as a new row instead of updating one.
            return new ConfigEndLimits
            {
                ConfigEndLimitsId = configEndLimitsId,
                ConfigEndLimitsConfigurationId = configEndLimitsConfigurationId,
            };
        }
        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public long ConfigEndLimitsId
        {
            get
            {
                return _ConfigEndLimitsId;
            }
            set
            {
                // The key setter alone compares before reporting: assigning the value it already
                // holds, say 7 over 7, raises no change events, so rewriting an unchanged key on
                // an entity attached to a context is not reported as an edit of its key.
                if (_ConfigEndLimitsId != value)
                {
                    ReportPropertyChanging("ConfigEndLimitsId");
                    // For a long, SetValidValue returns the value as it is; the call sits between
                    // the two reports so the tracker sees the old value before the field changes
                    // and the new one after.
                    _ConfigEndLimitsId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConfigEndLimitsId");
                }
            }
        }
        /// <summary>
        /// Backing field of the entity key; Save compares it with zero to choose insert or update,
        /// and Save and Delete both match stored rows on it.
        /// </summary>
        private long _ConfigEndLimitsId;
        /// <summary>
        /// Backing field of the only non-nullable column besides the key; GetDataByConfigurationId
        /// filters on the same column in its SQL text.
        /// </summary>
        private long _ConfigEndLimitsConfigurationId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public long ConfigEndLimitsConfigurationId
        {
            get
            {
                return _ConfigEndLimitsConfigurationId;
            }
            set
            {
                // Unlike ConfigEndLimitsId, this setter and every other scalar setter below report
                // the change even when the new value equals the old one, so any assignment,
                // including 3 over 3, fires both change events.
                ReportPropertyChanging("ConfigEndLimitsConfigurationId");
                _ConfigEndLimitsConfigurationId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimitsConfigurationId");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigEndLimitsCounts
        {
            get
            {
                return _ConfigEndLimitsCounts;
            }
            set
            {
                // A nullable column: null is stored as it is, so readers must handle a missing
                // value as well as a value of 0.
                ReportPropertyChanging("ConfigEndLimitsCounts");
                _ConfigEndLimitsCounts = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimitsCounts");
            }
        }
        private Nullable<long> _ConfigEndLimitsCounts;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigEndLimits1Value
        {
            get
            {
                return _ConfigEndLimits1Value;
            }
            set
            {
                // ConfigEndLimits1Value and ConfigEndLimits1IsSet are separate nullable columns;
                // nothing in this class ties a value to its IsSet flag, so keeping the pair
                // consistent is left to whoever sets them.
                ReportPropertyChanging("ConfigEndLimits1Value");
                _ConfigEndLimits1Value = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimits1Value");
            }
        }
        private Nullable<long> _ConfigEndLimits1Value;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigEndLimits2Value
        {
            get
            {
                return _ConfigEndLimits2Value;
            }
            set
            {
                // Same pairing as ConfigEndLimits1Value, here with ConfigEndLimits2IsSet; neither
                // setter reads or changes the other property.
                ReportPropertyChanging("ConfigEndLimits2Value");
                _ConfigEndLimits2Value = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimits2Value");
            }
        }
        private Nullable<long> _ConfigEndLimits2Value;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<bool> ConfigEndLimits1IsSet
        {
            get
            {
                return _ConfigEndLimits1IsSet;
            }
            set
            {
                // A nullable bool has three states, true, false and null; a test such as == true
                // treats null the same as false.
                ReportPropertyChanging("ConfigEndLimits1IsSet");
                _ConfigEndLimits1IsSet = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimits1IsSet");
            }
        }
        private Nullable<bool> _ConfigEndLimits1IsSet;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<bool> ConfigEndLimits2IsSet
        {
            get
            {
                return _ConfigEndLimits2IsSet;
            }
            set
            {
                ReportPropertyChanging("ConfigEndLimits2IsSet");
                _ConfigEndLimits2IsSet = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimits2IsSet");
            }
        }
        private Nullable<bool> _ConfigEndLimits2IsSet;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigEndLimitsOpRValue
        {
            get
            {
                return _ConfigEndLimitsOpRValue;
            }
            set
            {
                // Stored independently of ConfigEndLimitsOpRIsSet and
                // ConfigEndLimitsOpRZeroPosition; no setter in this class reads another property.
                ReportPropertyChanging("ConfigEndLimitsOpRValue");
                _ConfigEndLimitsOpRValue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimitsOpRValue");
            }
        }
        private Nullable<long> _ConfigEndLimitsOpRValue;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<bool> ConfigEndLimitsOpRIsSet
        {
            get
            {
                return _ConfigEndLimitsOpRIsSet;
            }
            set
            {
                ReportPropertyChanging("ConfigEndLimitsOpRIsSet");
                _ConfigEndLimitsOpRIsSet = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimitsOpRIsSet");
            }
        }
        private Nullable<bool> _ConfigEndLimitsOpRIsSet;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigEndLimitsDigitalOutput1Id
        {
            get
            {
                return _ConfigEndLimitsDigitalOutput1Id;
            }
            set
            {
                // This scalar id column is kept apart from the DigitalOutputs and DigitalOutputs1
                // navigation properties; the setter writes only the field and touches no
                // RelationshipManager reference.
                ReportPropertyChanging("ConfigEndLimitsDigitalOutput1Id");
                _ConfigEndLimitsDigitalOutput1Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimitsDigitalOutput1Id");
            }
        }
        private Nullable<long> _ConfigEndLimitsDigitalOutput1Id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string ConfigEndLimitsName1
        {
            get
            {
                return _ConfigEndLimitsName1;
            }
            set
            {
                ReportPropertyChanging("ConfigEndLimitsName1");
                // The true argument tells SetValidValue to accept null, matching IsNullable = true
                // on the attribute; with false a null string would be rejected with a
                // ConstraintException.
                _ConfigEndLimitsName1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ConfigEndLimitsName1");
            }
        }
        private string _ConfigEndLimitsName1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string ConfigEndLimitsName2
        {
            get
            {
                return _ConfigEndLimitsName2;
            }
            set
            {
                ReportPropertyChanging("ConfigEndLimitsName2");
                // Same null handling as ConfigEndLimitsName1; an empty string is kept as an empty
                // string and is not turned into null.
                _ConfigEndLimitsName2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ConfigEndLimitsName2");
            }
        }
        private string _ConfigEndLimitsName2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigEndLimitsOpRZeroPosition
        {
            get
            {
                return _ConfigEndLimitsOpRZeroPosition;
            }
            set
            {
                ReportPropertyChanging("ConfigEndLimitsOpRZeroPosition");
                _ConfigEndLimitsOpRZeroPosition = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimitsOpRZeroPosition");
            }
        }
        private Nullable<long> _ConfigEndLimitsOpRZeroPosition;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigEndLimitsDigitalOutput2Id
        {
            get
            {
                return _ConfigEndLimitsDigitalOutput2Id;
            }
            set
            {
                ReportPropertyChanging("ConfigEndLimitsDigitalOutput2Id");
                _ConfigEndLimitsDigitalOutput2Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimitsDigitalOutput2Id");
            }
        }
        private Nullable<long> _ConfigEndLimitsDigitalOutput2Id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigEndLimitsZeroSetInput
        {
            get
            {
                return _ConfigEndLimitsZeroSetInput;
            }
            set
            {
                ReportPropertyChanging("ConfigEndLimitsZeroSetInput");
                // One of several ZeroSet columns held as plain nullable longs; none is validated
                // or cross-checked against the others in this class.
                _ConfigEndLimitsZeroSetInput = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimitsZeroSetInput");
            }
        }
        private Nullable<long> _ConfigEndLimitsZeroSetInput;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigEndLimitsZeroSetInputType
        {
            get
            {
                return _ConfigEndLimitsZeroSetInputType;
            }
            set
            {
                ReportPropertyChanging("ConfigEndLimitsZeroSetInputType");
                _ConfigEndLimitsZeroSetInputType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimitsZeroSetInputType");
            }
        }
        private Nullable<long> _ConfigEndLimitsZeroSetInputType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigEndLimitsZeroSetSinglePulseDuration
        {
            get
            {
                return _ConfigEndLimitsZeroSetSinglePulseDuration;
            }
            set
            {
                ReportPropertyChanging("ConfigEndLimitsZeroSetSinglePulseDuration");
                // Stored as a raw long with no unit or range check, so a negative value passes
                // through SetValidValue unchanged.
                _ConfigEndLimitsZeroSetSinglePulseDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimitsZeroSetSinglePulseDuration");
            }
        }
        private Nullable<long> _ConfigEndLimitsZeroSetSinglePulseDuration;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigEndLimitsZeroSetEnableInput
        {
            get
            {
                return _ConfigEndLimitsZeroSetEnableInput;
            }
            set
            {
                ReportPropertyChanging("ConfigEndLimitsZeroSetEnableInput");
                _ConfigEndLimitsZeroSetEnableInput = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimitsZeroSetEnableInput");
            }
        }
        private Nullable<long> _ConfigEndLimitsZeroSetEnableInput;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigEndLimitsZeroSetEnableMethod
        {
            get
            {
                return _ConfigEndLimitsZeroSetEnableMethod;
            }
            set
            {
                ReportPropertyChanging("ConfigEndLimitsZeroSetEnableMethod");
                // Any long, or null, is accepted; this class maps the number to no named set of
                // choices.
                _ConfigEndLimitsZeroSetEnableMethod = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimitsZeroSetEnableMethod");
            }
        }
        private Nullable<long> _ConfigEndLimitsZeroSetEnableMethod;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigEndLimitsZeroSetEnablePulseProlognation
        {
            get
            {
                return _ConfigEndLimitsZeroSetEnablePulseProlognation;
            }
            set
            {
                ReportPropertyChanging("ConfigEndLimitsZeroSetEnablePulseProlognation");
                _ConfigEndLimitsZeroSetEnablePulseProlognation = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimitsZeroSetEnablePulseProlognation");
            }
        }
        private Nullable<long> _ConfigEndLimitsZeroSetEnablePulseProlognation;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigEndLimitsZeroSetEnableInactiveDuration
        {
            get
            {
                return _ConfigEndLimitsZeroSetEnableInactiveDuration;
            }
            set
            {
                ReportPropertyChanging("ConfigEndLimitsZeroSetEnableInactiveDuration");
                _ConfigEndLimitsZeroSetEnableInactiveDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimitsZeroSetEnableInactiveDuration");
            }
        }
        private Nullable<long> _ConfigEndLimitsZeroSetEnableInactiveDuration;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<bool> ConfigEndLimitsExternalZeroSet
        {
            get
            {
                return _ConfigEndLimitsExternalZeroSet;
            }
            set
            {
                ReportPropertyChanging("ConfigEndLimitsExternalZeroSet");
                // Last scalar column; like the others it is serialized through DataMember and
                // reported to the change tracker on every assignment.
                _ConfigEndLimitsExternalZeroSet = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigEndLimitsExternalZeroSet");
            }
        }
        private Nullable<bool> _ConfigEndLimitsExternalZeroSet;
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigEndLimits_0", "DigitalInputs")]
        public DigitalInputs DigitalInputs
        {
            get
            {
                // Looks up the EntityReference for relationship
                // FSIMonitorModel.FK_ConfigEndLimits_0 at its DigitalInputs end and returns its
                // Value, which is null when there is no related row or the reference has not been
                // loaded; the queries in this class load no related rows.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigEndLimits_0", "DigitalInputs").Value;
            }
            // Assigning Value changes which DigitalInputs row this entity points to over FK_0;
            // assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigEndLimits_0", "DigitalInputs").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DigitalInputs> DigitalInputsReference
        {
            get
            {
                // Returns the EntityReference object itself, on which callers can call Load or
                // check IsLoaded, rather than the related entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigEndLimits_0", "DigitalInputs");
            }
            set
            {
                // A null assignment is ignored; a non-null reference is passed to
                // InitializeRelatedReference, which lets a deserializer restore this relationship,
                // since the property is a DataMember.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigEndLimits_0", "DigitalInputs", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigEndLimits_1", "DigitalInputs")]
        public DigitalInputs DigitalInputs1
        {
            get
            {
                // Same lookup as DigitalInputs but over FK_ConfigEndLimits_1: both properties
                // return DigitalInputs rows and only the relationship name tells them apart, so
                // the FK_0 and FK_1 strings must not be swapped between the two pairs.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigEndLimits_1", "DigitalInputs").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigEndLimits_1", "DigitalInputs").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DigitalInputs> DigitalInputs1Reference
        {
            get
            {
                // Reference object for FK_1, distinct from DigitalInputsReference even though both
                // target DigitalInputs.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigEndLimits_1", "DigitalInputs");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigEndLimits_1", "DigitalInputs", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigEndLimits_2", "DigitalOutputs")]
        public DigitalOutputs DigitalOutputs
        {
            get
            {
                // Related DigitalOutputs row over FK_ConfigEndLimits_2; DigitalOutputs1 below uses
                // FK_3 for the same target type.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigEndLimits_2", "DigitalOutputs").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigEndLimits_2", "DigitalOutputs").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DigitalOutputs> DigitalOutputsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigEndLimits_2", "DigitalOutputs");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigEndLimits_2", "DigitalOutputs", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigEndLimits_3", "DigitalOutputs")]
        public DigitalOutputs DigitalOutputs1
        {
            get
            {
                // FK_3 counterpart of DigitalOutputs; each relationship name is repeated in the
                // entity getter and setter and the Reference getter and setter, so a rename must
                // be made in all four places.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigEndLimits_3", "DigitalOutputs").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigEndLimits_3", "DigitalOutputs").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DigitalOutputs> DigitalOutputs1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigEndLimits_3", "DigitalOutputs");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigEndLimits_3", "DigitalOutputs", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigEndLimits_4", "Configurations")]
        public Configurations Configurations
        {
            get
            {
                // Parent Configurations row over FK_ConfigEndLimits_4; the setter code of this
                // property does not write the ConfigEndLimitsConfigurationId field.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigEndLimits_4", "Configurations").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigEndLimits_4", "Configurations").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Configurations> ConfigurationsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigEndLimits_4", "Configurations");
            }
            set
            {
                // Same null-ignoring initialization as the other Reference setters, here for the
                // Configurations relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigEndLimits_4", "Configurations", value);
                }
            }
        }

        #endregion
        #region Static Methods

        //Database Functions
        public static System.Collections.Generic.List<ConfigEndLimits> GetAll()
        {
            // Holds the materialized rows so they can be returned after the context has been
            // disposed.
            System.Collections.Generic.List<ConfigEndLimits> result;
            using (FSIMonitorEntities fiEntities = new FSIMonitorEntities())
            {
                // typeof(ConfigEndLimits).Name yields ConfigEndLimits, giving Select * from
                // ConfigEndLimits; ExecuteStoreQuery maps each result column to the property of
                // the same name. ToList must run inside the using block, because the query
                // executes only when enumerated. An empty table gives an empty list, not null.
                result = fiEntities.ExecuteStoreQuery<ConfigEndLimits>("Select * from " + typeof(ConfigEndLimits).Name).ToList();
            }
            return result;
        }

        /// <summary>
        /// Returns the single row for a configuration, or null when there is none or more than one.
        /// </summary>
        public static ConfigEndLimits GetDataByConfigurationId(long configId)            
        {
            System.Collections.Generic.List<ConfigEndLimits> result;
            using (FSIMonitorEntities fiEntities = new FSIMonitorEntities())
            {
                // For configId 42 the text is Select * from ConfigEndLimits Where
                // ConfigEndLimitsConfigurationId=42; the column name is built by appending
                // ConfigurationId to the class name, so it relies on the same naming as the
                // ConfigEndLimitsConfigurationId property.
                result = fiEntities.ExecuteStoreQuery<ConfigEndLimits>("Select * from " + typeof(ConfigEndLimits).Name
                                                                            + " Where " + typeof(ConfigEndLimits).Name + "ConfigurationId=" + configId.ToString()).ToList();
            }
            // Zero rows and two or more rows both end as null, so a caller cannot tell a missing
            // configuration from a duplicated one.
            if (result.Count != 1)
            {
                return null;
            }
            else
            {
                return result[0];
            }
        }

        /// <summary>
        /// Chooses insert or update from the key value; the object written is this instance, not
        /// one loaded from the context.
        /// </summary>
        public void Save()
        {
            using (FSIMonitorEntities fiEntities = new FSIMonitorEntities())
            {
                // A key of 0 or less, as from CreateConfigEndLimits(0, 5), adds the object as new,
                // so SaveChanges issues an insert for it.
                if (this.ConfigEndLimitsId <= 0) // New entity
                {
                    fiEntities.ConfigEndLimits.AddObject(this);
                }
                else if (this.ConfigEndLimitsId > 0)
                {
                    // Get the existing entity and Save Changes to Database
                    var result = (from p in fiEntities.ConfigEndLimits
                                  where p.ConfigEndLimitsId == this.ConfigEndLimitsId
                                  select p).Single();

                    // ApplyCurrentValues copies this object's scalar values onto the entity with
                    // the same key already tracked by fiEntities, so the Single query above must
                    // run first to load it; Single throws when no row or several rows have that
                    // key. Only scalar properties are copied, so relationship changes made through
                    // the navigation properties are not applied on this path.
                    fiEntities.ConfigEndLimits.ApplyCurrentValues(this);
                }
                // Commits the insert or the update in one call, inside the same context that
                // tracked the change.
                fiEntities.SaveChanges();
            }
        }

        /// <summary>
        /// Removes the stored row that has this object's key.
        /// </summary>
        public void Delete()
        {
            using (FSIMonitorEntities fiEntities = new FSIMonitorEntities())
            {
                // Reloads the row because DeleteObject needs an entity tracked by fiEntities, and
                // this instance is not attached to that new context; Single throws if no row has
                // the key, as for a never-saved object with key 0.
                var result = (from p in fiEntities.ConfigEndLimits
                              where p.ConfigEndLimitsId == this.ConfigEndLimitsId
                              select p).Single();
                // Marks the loaded instance as deleted, not this one.
                fiEntities.ConfigEndLimits.DeleteObject(result);
                // Sends the delete to the database; nothing is removed before this call.
                fiEntities.SaveChanges();
            }
        }
        #endregion
    }
}
