#pragma warning disable 1591

namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="ConfigStandstill")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ConfigStandstill : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new ConfigStandstill object.
        /// </summary>
        /// <param name="configStandstillId">Initial value of the ConfigStandstillId property.</param>
        /// <param name="configStandstillConfigurationId">Initial value of the ConfigStandstillConfigurationId property.</param>
        public static ConfigStandstill CreateConfigStandstill(global::System.Int64 configStandstillId, global::System.Int64 configStandstillConfigurationId)
        {
            ConfigStandstill configStandstill = new ConfigStandstill();
            configStandstill.ConfigStandstillId = configStandstillId;
            configStandstill.ConfigStandstillConfigurationId = configStandstillConfigurationId;
            return configStandstill;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ConfigStandstillId
        {
            get
            {
                return _ConfigStandstillId;
            }
            set
            {
                if (_ConfigStandstillId != value)
                {
                    OnConfigStandstillIdChanging(value);
                    ReportPropertyChanging("ConfigStandstillId");
                    _ConfigStandstillId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConfigStandstillId");
                    OnConfigStandstillIdChanged();
                }
            }
        }
        private global::System.Int64 _ConfigStandstillId;
        partial void OnConfigStandstillIdChanging(global::System.Int64 value);
        partial void OnConfigStandstillIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ConfigStandstillConfigurationId
        {
            get
            {
                return _ConfigStandstillConfigurationId;
            }
            set
            {
                OnConfigStandstillConfigurationIdChanging(value);
                ReportPropertyChanging("ConfigStandstillConfigurationId");
                _ConfigStandstillConfigurationId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigStandstillConfigurationId");
                OnConfigStandstillConfigurationIdChanged();
            }
        }
        private global::System.Int64 _ConfigStandstillConfigurationId;
        partial void OnConfigStandstillConfigurationIdChanging(global::System.Int64 value);
        partial void OnConfigStandstillConfigurationIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigStandstillMaximumMovement
        {
            get
            {
                return _ConfigStandstillMaximumMovement;
            }
            set
            {
                OnConfigStandstillMaximumMovementChanging(value);
                ReportPropertyChanging("ConfigStandstillMaximumMovement");
                _ConfigStandstillMaximumMovement = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigStandstillMaximumMovement");
                OnConfigStandstillMaximumMovementChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigStandstillMaximumMovement;
        partial void OnConfigStandstillMaximumMovementChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigStandstillMaximumMovementChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigStandstillMaximumTimeMovement
        {
            get
            {
                return _ConfigStandstillMaximumTimeMovement;
            }
            set
            {
                OnConfigStandstillMaximumTimeMovementChanging(value);
                ReportPropertyChanging("ConfigStandstillMaximumTimeMovement");
                _ConfigStandstillMaximumTimeMovement = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigStandstillMaximumTimeMovement");
                OnConfigStandstillMaximumTimeMovementChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigStandstillMaximumTimeMovement;
        partial void OnConfigStandstillMaximumTimeMovementChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigStandstillMaximumTimeMovementChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigStandstillDigitalOutputId
        {
            get
            {
                return _ConfigStandstillDigitalOutputId;
            }
            set
            {
                OnConfigStandstillDigitalOutputIdChanging(value);
                ReportPropertyChanging("ConfigStandstillDigitalOutputId");
                _ConfigStandstillDigitalOutputId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigStandstillDigitalOutputId");
                OnConfigStandstillDigitalOutputIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigStandstillDigitalOutputId;
        partial void OnConfigStandstillDigitalOutputIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigStandstillDigitalOutputIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigStandstillUnitTimeId
        {
            get
            {
                return _ConfigStandstillUnitTimeId;
            }
            set
            {
                OnConfigStandstillUnitTimeIdChanging(value);
                ReportPropertyChanging("ConfigStandstillUnitTimeId");
                _ConfigStandstillUnitTimeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigStandstillUnitTimeId");
                OnConfigStandstillUnitTimeIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigStandstillUnitTimeId;
        partial void OnConfigStandstillUnitTimeIdChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnConfigStandstillUnitTimeIdChanged();
    
        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigStandstill_0", "DigitalOutputs")]
        public DigitalOutputs DigitalOutputs
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigStandstill_0", "DigitalOutputs").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigStandstill_0", "DigitalOutputs").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DigitalOutputs> DigitalOutputsReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigStandstill_0", "DigitalOutputs");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigStandstill_0", "DigitalOutputs", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigStandstill_1", "Configurations")]
        public Configurations Configurations
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigStandstill_1", "Configurations").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigStandstill_1", "Configurations").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Configurations> ConfigurationsReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigStandstill_1", "Configurations");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigStandstill_1", "Configurations", value);
                }
            }
        }
    
        #endregion
    }
    
    #endregion
    
}

#pragma warning restore 1591
