/*
 * Maps the Configurations table to an Entity Framework entity and adds static and instance helpers
 * that each open their own FSIMonitorEntities context for a single call. Scalar setters wrap each
 * assignment in ReportPropertyChanging and ReportPropertyChanged so the change tracker of any
 * context the object is attached to sees the edit. Navigation properties reach the related
 * ConfigAcceleration, ConfigAcknowledge, ConfigEndLimits, ConfigOverspeed, ConfigSetup,
 * ConfigStandstill and ConfigUnit rows through the RelationshipManager. GetAll reads rows with raw
 * SQL. Save inserts or updates depending on the key, and Delete removes the row with the current
 * key.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Data;
using System.Xml.Serialization;

namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    /// <summary>
    /// Entity type bound to the FSIMonitorModel "Configurations" type; IsReference=true makes the
    /// data contract serializer keep shared references and cycles as references instead of copying
    /// them.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="Configurations")]
    [DataContractAttribute(IsReference=true)]
    public class Configurations : EntityObject
    {
        /// <summary>
        /// Sets only the key, because ConfigurationName is nullable and may stay unset.
        /// </summary>
        public static Configurations CreateConfigurations(long configurationId)
        {
            return new Configurations { ConfigurationId = configurationId };
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long ConfigurationId
        {
            get
            {
                return _ConfigurationId;
            }
            // The setter does nothing when the key value is unchanged, so no change is reported
            // for the key property in that case.
            set
            {
                if (_ConfigurationId != value)
                {
                    ReportPropertyChanging("ConfigurationId");
                    _ConfigurationId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConfigurationId");
                }
            }
        }
        private long _ConfigurationId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ConfigurationName
        {
            get
            {
                return _ConfigurationName;
            }
            // This setter reports a change even when the new name equals the old one. The true
            // argument lets SetValidValue accept null, matching IsNullable=true.
            set
            {
                ReportPropertyChanging("ConfigurationName");
                _ConfigurationName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ConfigurationName");
            }
        }
        private string _ConfigurationName;

        #region Navigation Properties
    
        /// <summary>
        /// Every navigation property follows the same pattern: the getter asks the
        /// RelationshipManager for the collection on the named association and target role, and
        /// XmlIgnore and SoapIgnore keep the collection out of XML and SOAP serialization while
        /// DataMember keeps it in the data contract.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_10", "ConfigAcceleration")]
        [DataMemberAttribute()]
        public EntityCollection<ConfigAcceleration> ConfigAcceleration
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_10", "ConfigAcceleration");
            }
            set
            {
                // Assigning null is ignored, so the existing related collection stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_10", "ConfigAcceleration", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcknowledge_0", "ConfigAcknowledge")]
        [DataMemberAttribute()]
        public EntityCollection<ConfigAcknowledge> ConfigAcknowledge
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigAcknowledge>("FSIMonitorModel.FK_ConfigAcknowledge_0", "ConfigAcknowledge");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigAcknowledge>("FSIMonitorModel.FK_ConfigAcknowledge_0", "ConfigAcknowledge", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigEndLimits_4", "ConfigEndLimits")]
        [DataMemberAttribute()]
        public EntityCollection<ConfigEndLimits> ConfigEndLimits
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigEndLimits>("FSIMonitorModel.FK_ConfigEndLimits_4", "ConfigEndLimits");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigEndLimits>("FSIMonitorModel.FK_ConfigEndLimits_4", "ConfigEndLimits", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_9", "ConfigOverspeed")]
        [DataMemberAttribute()]
        public EntityCollection<ConfigOverspeed> ConfigOverspeed
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_9", "ConfigOverspeed");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_9", "ConfigOverspeed", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_11", "ConfigSetup")]
        [DataMemberAttribute()]
        public EntityCollection<ConfigSetup> ConfigSetup
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_11", "ConfigSetup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_11", "ConfigSetup", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigStandstill_1", "ConfigStandstill")]
        [DataMemberAttribute()]
        public EntityCollection<ConfigStandstill> ConfigStandstill
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigStandstill>("FSIMonitorModel.FK_ConfigStandstill_1", "ConfigStandstill");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigStandstill>("FSIMonitorModel.FK_ConfigStandstill_1", "ConfigStandstill", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigUnit_0", "ConfigUnit")]
        [DataMemberAttribute()]
        public EntityCollection<ConfigUnit> ConfigUnit
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigUnit>("FSIMonitorModel.FK_ConfigUnit_0", "ConfigUnit");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigUnit>("FSIMonitorModel.FK_ConfigUnit_0", "ConfigUnit", value);
                }
            }
        }

        #endregion
        /// <summary>
        /// Backing field for DisplayText; it has no mapping attribute and is not part of the data
        /// contract.
        /// </summary>
        private string _displayText;

        /// <summary>
        /// Plain property with no change reporting, so setting it does not mark the entity as
        /// modified.
        /// </summary>
        public string DisplayText
        {
            get
            {
                return _displayText;
            }

            set
            {
                _displayText = value;
            }
        }

        /// <summary>
        /// Runs "Select * from Configurations" through ExecuteStoreQuery, which fills properties
        /// from columns with the same names. The context is disposed before the list is returned,
        /// and the related collections are not loaded by this query.
        /// </summary>
        public static List<Configurations> GetAll()
        {
            List<Configurations> data;
            using (FSIMonitorEntities dc = new FSIMonitorEntities())
            {
                data = dc.ExecuteStoreQuery<Configurations>("Select * from Configurations").ToList();
            }
            return data;
        }

        /// <summary>
        /// Chooses between insert and update from the key value, then commits inside a fresh
        /// context that is disposed on exit.
        /// </summary>
        public void Save()
        {
            using (FSIMonitorEntities dc = new FSIMonitorEntities())
            {
                // A key of zero or less marks an unsaved object. For example, an object from
                // CreateConfigurations(0) takes this branch and is added as a new row.
                if ((ConfigurationId <= 0))
                {
                    dc.Configurations.AddObject(this);
                }
                else if ((ConfigurationId > 0))
                {
                    // Loads the stored row so that the context tracks an entity with this key.
                    // ApplyCurrentValues needs that tracked entity to copy this object's scalar
                    // values onto it. Single throws if no row, or more than one row, has the key.
                    var data = dc.Configurations.Where(p => p.ConfigurationId == ConfigurationId).Single();
                    dc.Configurations.ApplyCurrentValues(this);
                }
                // Writes the insert or the update gathered above in one call.
                dc.SaveChanges();
            }
        }

        /// <summary>
        /// Loads the row by key in a new context and deletes it. Single throws when the key matches
        /// no row, so nothing is deleted then.
        /// </summary>
        public void Delete()
        {
            using (FSIMonitorEntities dc = new FSIMonitorEntities())
            {
                var data = dc.Configurations.Where(p => p.ConfigurationId == ConfigurationId).Single();
                dc.Configurations.DeleteObject(data);
                dc.SaveChanges();
            }
        }

    }
}
