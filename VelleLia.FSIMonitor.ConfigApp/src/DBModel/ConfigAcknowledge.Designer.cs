namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="ConfigAcknowledge")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ConfigAcknowledge : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ConfigAcknowledge object.
        /// </summary>
        /// <param name="configAcknowledgeId">Initial value of the ConfigAcknowledgeId property.</param>
        /// <param name="configAcknowledgeConfigurationId">Initial value of the ConfigAcknowledgeConfigurationId property.</param>
        public static ConfigAcknowledge CreateConfigAcknowledge(global::System.Int64 configAcknowledgeId, global::System.Int64 configAcknowledgeConfigurationId)
        {
            ConfigAcknowledge configAcknowledge = new ConfigAcknowledge();
            configAcknowledge.ConfigAcknowledgeId = configAcknowledgeId;
            configAcknowledge.ConfigAcknowledgeConfigurationId = configAcknowledgeConfigurationId;
            return configAcknowledge;
        }
        
        #endregion

        #region Primitive Properties
        private global::System.Int64 _ConfigAcknowledgeId;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ConfigAcknowledgeId
        {
            get
            {
                return _ConfigAcknowledgeId;
            }
            set
            {
                if (_ConfigAcknowledgeId != value)
                {
                    OnConfigAcknowledgeIdChanging(value);
                    ReportPropertyChanging("ConfigAcknowledgeId");
                    _ConfigAcknowledgeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConfigAcknowledgeId");
                    OnConfigAcknowledgeIdChanged();
                }
            }
        }

        private global::System.Int64 _ConfigAcknowledgeConfigurationId;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ConfigAcknowledgeConfigurationId
        {
            get
            {
                return _ConfigAcknowledgeConfigurationId;
            }
            set
            {
                OnConfigAcknowledgeConfigurationIdChanging(value);
                ReportPropertyChanging("ConfigAcknowledgeConfigurationId");
                _ConfigAcknowledgeConfigurationId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigAcknowledgeConfigurationId");
                OnConfigAcknowledgeConfigurationIdChanged();
            }
        }

        private Nullable<global::System.Boolean> _ConfigAcknowledgeLimitsTested;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> ConfigAcknowledgeLimitsTested
        {
            get
            {
                return _ConfigAcknowledgeLimitsTested;
            }
            set
            {
                OnConfigAcknowledgeLimitsTestedChanging(value);
                ReportPropertyChanging("ConfigAcknowledgeLimitsTested");
                _ConfigAcknowledgeLimitsTested = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigAcknowledgeLimitsTested");
                OnConfigAcknowledgeLimitsTestedChanged();
            }
        }

        #endregion

        #region Extensibility Method Definitions

        partial void OnConfigAcknowledgeIdChanging(global::System.Int64 value);
        partial void OnConfigAcknowledgeIdChanged();
        partial void OnConfigAcknowledgeConfigurationIdChanging(global::System.Int64 value);
        partial void OnConfigAcknowledgeConfigurationIdChanged();
        partial void OnConfigAcknowledgeLimitsTestedChanging(Nullable<global::System.Boolean> value);
        partial void OnConfigAcknowledgeLimitsTestedChanged();

        #endregion

        #region Navigation Properties
        
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcknowledge_0", "Configurations")]
        public Configurations Configurations
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigAcknowledge_0", "Configurations").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigAcknowledge_0", "Configurations").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigAcknowledge_0", "Configurations");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigAcknowledge_0", "Configurations", value);
                }
            }
        }

        #endregion
    }
}
