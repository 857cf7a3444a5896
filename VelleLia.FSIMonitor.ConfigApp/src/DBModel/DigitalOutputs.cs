/*
 * Maps one row of the DigitalOutputs table to an Entity Framework entity. It exposes the scalar
 * columns and seven navigation collections into ConfigAcceleration, ConfigEndLimits,
 * ConfigOverspeed and ConfigStandstill. Static queries filter outputs by the DigitalOutputSafety
 * flag, name, id, bit code or usage flags. Scalar setters report changing and changed to the base
 * EntityObject so a tracking context records edits. Each query opens and disposes its own
 * FSIMonitorEntities context, so Save and Delete reload the row by key in a new context before
 * writing, and an id of zero or less sends Save down the insert path.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;


namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    /// <summary>
    /// Entity type for the FSIMonitorModel DigitalOutputs set. IsReference preserves shared
    /// references when the object graph is serialized as a data contract.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="DigitalOutputs")]
    public class DigitalOutputs : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DigitalOutputs object.
        /// </summary>
        /// <param name="digitalOutputId">Initial value of the DigitalOutputId property.</param>
        /// <param name="digitalOutputUsedStandstill">Initial value of the DigitalOutputUsedStandstill property.</param>
        public static DigitalOutputs CreateDigitalOutputs(global::System.Int64 digitalOutputId, global::System.Boolean digitalOutputUsedStandstill)
        {
            DigitalOutputs digitalOutputs = new DigitalOutputs();
            // Both non-nullable columns are set here. The Nullable<bool> and Nullable<long>
            // columns stay null until assigned.
            digitalOutputs.DigitalOutputId = digitalOutputId;
            digitalOutputs.DigitalOutputUsedStandstill = digitalOutputUsedStandstill;
            return digitalOutputs;
        }

        #endregion
        #region Primitive Properties
    
        private long _DigitalOutputId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long DigitalOutputId
        {
            get
            {
                return _DigitalOutputId;
            }
            set
            {
                // Only a differing key raises change events. Every other setter reports on each
                // assignment, even when the value is the same.
                if (_DigitalOutputId != value)
                {
                    ReportPropertyChanging("DigitalOutputId");
                    _DigitalOutputId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DigitalOutputId");
                }
            }
        }

        #endregion
        #region Primitive Properties
    
        private string _DigitalOutputName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DigitalOutputName
        {
            get
            {
                return _DigitalOutputName;
            }
            set
            {
                ReportPropertyChanging("DigitalOutputName");
                // The true argument lets the name be null, as the column's IsNullable=true allows.
                _DigitalOutputName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DigitalOutputName");
            }
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// This flag is non-nullable in the model, so an object built without the factory carries
        /// false here, and that false is saved as is.
        /// </summary>
        private bool _DigitalOutputUsedStandstill;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool DigitalOutputUsedStandstill
        {
            get
            {
                return _DigitalOutputUsedStandstill;
            }
            set
            {
                ReportPropertyChanging("DigitalOutputUsedStandstill");
                _DigitalOutputUsedStandstill = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DigitalOutputUsedStandstill");
            }
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// A null here is stored as NULL, which never matches the DigitalOutputCombined=0 condition
        /// in GetDataByNotUsed.
        /// </summary>
        private Nullable<bool> _DigitalOutputCombined;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> DigitalOutputCombined
        {
            get
            {
                return _DigitalOutputCombined;
            }
            set
            {
                ReportPropertyChanging("DigitalOutputCombined");
                _DigitalOutputCombined = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DigitalOutputCombined");
            }
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// A null safety flag puts the output in neither GetAllSafety nor GetAllNotSafety, since
        /// SQL NULL matches neither =1 nor =0.
        /// </summary>
        private Nullable<bool> _DigitalOutputSafety;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> DigitalOutputSafety
        {
            get
            {
                return _DigitalOutputSafety;
            }
            set
            {
                ReportPropertyChanging("DigitalOutputSafety");
                _DigitalOutputSafety = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DigitalOutputSafety");
            }
        }

        #endregion
        #region Primitive Properties
    
        private Nullable<long> _DigitalOutputFSIBitCode;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> DigitalOutputFSIBitCode
        {
            get
            {
                return _DigitalOutputFSIBitCode;
            }
            set
            {
                ReportPropertyChanging("DigitalOutputFSIBitCode");
                _DigitalOutputFSIBitCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DigitalOutputFSIBitCode");
            }
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Like the other nullable flags, NULL here fails the DigitalOutputUsedSignalOutput=0
        /// filter, so such an output is left out when that filter is requested.
        /// </summary>
        private Nullable<bool> _DigitalOutputUsedSignalOutput;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> DigitalOutputUsedSignalOutput
        {
            get
            {
                return _DigitalOutputUsedSignalOutput;
            }
            set
            {
                ReportPropertyChanging("DigitalOutputUsedSignalOutput");
                _DigitalOutputUsedSignalOutput = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DigitalOutputUsedSignalOutput");
            }
        }

        #endregion
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_8", "ConfigAcceleration")]
        public EntityCollection<ConfigAcceleration> ConfigAcceleration
        {
            get
            {
                // The collection is resolved through the relationship manager by association and
                // role name, not stored in a field.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_8", "ConfigAcceleration");
            }
            set
            {
                // A null assignment is ignored, so the related collection cannot be cleared by
                // setting it to null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_8", "ConfigAcceleration", value);
                }
            }
        }

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// ConfigAcceleration and ConfigAcceleration1 use two separate associations,
        /// FK_ConfigAcceleration_8 and _9, to the same entity type. Each holds only the rows linked
        /// through its own foreign key.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_9", "ConfigAcceleration")]
        public EntityCollection<ConfigAcceleration> ConfigAcceleration1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_9", "ConfigAcceleration");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_9", "ConfigAcceleration", value);
                }
            }
        }

        #endregion
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigEndLimits_2", "ConfigEndLimits")]
        public EntityCollection<ConfigEndLimits> ConfigEndLimits
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigEndLimits>("FSIMonitorModel.FK_ConfigEndLimits_2", "ConfigEndLimits");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigEndLimits>("FSIMonitorModel.FK_ConfigEndLimits_2", "ConfigEndLimits", value);
                }
            }
        }

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// ConfigEndLimits1 follows FK_ConfigEndLimits_3, which is distinct from the
        /// FK_ConfigEndLimits_2 association behind ConfigEndLimits.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigEndLimits_3", "ConfigEndLimits")]
        public EntityCollection<ConfigEndLimits> ConfigEndLimits1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigEndLimits>("FSIMonitorModel.FK_ConfigEndLimits_3", "ConfigEndLimits");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigEndLimits>("FSIMonitorModel.FK_ConfigEndLimits_3", "ConfigEndLimits", value);
                }
            }
        }

        #endregion
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_1", "ConfigOverspeed")]
        public EntityCollection<ConfigOverspeed> ConfigOverspeed
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_1", "ConfigOverspeed");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_1", "ConfigOverspeed", value);
                }
            }
        }

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// ConfigOverspeed1 follows FK_ConfigOverspeed_2, separate from the FK_ConfigOverspeed_1
        /// association used by ConfigOverspeed.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_2", "ConfigOverspeed")]
        public EntityCollection<ConfigOverspeed> ConfigOverspeed1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_2", "ConfigOverspeed");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_2", "ConfigOverspeed", value);
                }
            }
        }

        #endregion
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigStandstill_0", "ConfigStandstill")]
        public EntityCollection<ConfigStandstill> ConfigStandstill
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigStandstill>("FSIMonitorModel.FK_ConfigStandstill_0", "ConfigStandstill");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigStandstill>("FSIMonitorModel.FK_ConfigStandstill_0", "ConfigStandstill", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// DisplayText carries no EDM or DataMember attributes. It is not mapped, its changes are
        /// not tracked, and Save never writes it.
        /// </summary>
        private string _displayText;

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

        public static List<DigitalOutputs> GetAllSafety()
        {
            List<DigitalOutputs> list;
            using (var entities = new FSIMonitorEntities())
            {
                // ToList forces the query while the context is still open. The using block
                // disposes the context right after.
                list = entities.ExecuteStoreQuery<DigitalOutputs>("Select * from DigitalOutputs Where DigitalOutputSafety=1").ToList();
            }
            return list;
        }

        public static DigitalOutputs GetDataByName(string name)
        {
            List<DigitalOutputs> list;
            using (var entities = new FSIMonitorEntities())
            {
                // The {0} placeholder becomes a command parameter. A null name is searched as the
                // empty string, so rows whose name is NULL are never found.
                list = entities.ExecuteStoreQuery<DigitalOutputs>("Select * from DigitalOutputs Where DigitalOutputName={0}", name ?? string.Empty).ToList();
            }
            // Null is returned unless exactly one row matches, so a duplicate name looks the same
            // as a missing one.
            if (list.Count != 1)
                return null;
            return list[0];
        }

        public static DigitalOutputs GetDataByDigitalOutputId(long digitalOutputId)
        {
            List<DigitalOutputs> list;
            using (var entities = new FSIMonitorEntities())
            {
                // The long id is appended to the SQL text as a number. A result that is not
                // exactly one row yields null.
                list = entities.ExecuteStoreQuery<DigitalOutputs>("Select * from DigitalOutputs Where DigitalOutputId=" + digitalOutputId).ToList();
            }
            if (list.Count != 1)
                return null;
            return list[0];
        }

        public static DigitalOutputs GetDataByFSIBitCode(long code)
        {
            List<DigitalOutputs> list;
            using (var entities = new FSIMonitorEntities())
            {
                // When several outputs share one bit code, the result is null, the same as when
                // none match.
                list = entities.ExecuteStoreQuery<DigitalOutputs>("Select * from DigitalOutputs Where DigitalOutputFSIBitCode=" + code).ToList();
            }
            if (list.Count != 1)
                return null;
            return list[0];
        }

        public static List<DigitalOutputs> GetAllNotSafety()
        {
            List<DigitalOutputs> list;
            using (var entities = new FSIMonitorEntities())
            {
                // Only rows with the flag stored as 0 are returned. Rows where DigitalOutputSafety
                // is NULL appear in neither this list nor GetAllSafety.
                list = entities.ExecuteStoreQuery<DigitalOutputs>("Select * from DigitalOutputs Where DigitalOutputSafety=0").ToList();
            }
            return list;
        }

        public static List<DigitalOutputs> GetDataByNotUsed(bool notCombined, bool notStandstill, bool notSignalOutput)
        {
            List<DigitalOutputs> list;
            using (var entities = new FSIMonitorEntities())
            {
                // Each true flag adds one "=0" condition, and " And " is inserted only when where
                // already holds a condition. Example: notCombined=true, notStandstill=false,
                // notSignalOutput=true gives where = "DigitalOutputCombined=0 And
                // DigitalOutputUsedSignalOutput=0".
                string where = "";
                if (notCombined)
                    where += "DigitalOutputCombined=0";
                if (notStandstill)
                {
                    if (where != "")
                        where += " And ";
                    where += "DigitalOutputUsedStandstill=0";
                }
                if (notSignalOutput)
                {
                    if (where != "")
                        where += " And ";
                    where += "DigitalOutputUsedSignalOutput=0";
                }
                // The built conditions follow the fixed DigitalOutputSafety=1 filter, so with all
                // three flags false the query returns every output whose safety flag is 1. With
                // the example above, the text ends "Where DigitalOutputSafety=1 And
                // DigitalOutputCombined=0 And DigitalOutputUsedSignalOutput=0".
                list = entities.ExecuteStoreQuery<DigitalOutputs>("Select * from DigitalOutputs Where DigitalOutputSafety=1" + (where != "" ? " And " + where : "")).ToList();
            }
            return list;
        }

        public void Save()
        {
            using (var entities = new FSIMonitorEntities())
            {
                // An id of 0 or less means a new row and is added. Any positive id is treated as a
                // row that already exists.
                if (this.DigitalOutputId <= 0)
                {
                    entities.DigitalOutputs.AddObject(this);
                }
                else if (this.DigitalOutputId > 0)
                {
                    // Loading the existing row attaches it to this context. ApplyCurrentValues
                    // then copies this object's scalar values onto that attached entity and would
                    // throw with nothing attached under the key. Single throws if the id is
                    // absent.
                    DigitalOutputs temp = entities.DigitalOutputs.Single(p => p.DigitalOutputId == this.DigitalOutputId);
                    entities.DigitalOutputs.ApplyCurrentValues(this);
                }
                // The insert and the update both commit through this single SaveChanges call.
                entities.SaveChanges();
            }
        }

        public void Delete()
        {
            using (var entities = new FSIMonitorEntities())
            {
                // The caller's object belongs to no open context, so the row is fetched here and
                // the attached copy is deleted. Single throws if the id is gone.
                DigitalOutputs item = entities.DigitalOutputs.Single(p => p.DigitalOutputId == this.DigitalOutputId);
                entities.DigitalOutputs.DeleteObject(item);
                entities.SaveChanges();
            }
        }
    }
}
