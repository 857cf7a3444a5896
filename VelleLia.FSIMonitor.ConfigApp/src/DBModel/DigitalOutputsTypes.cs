/*
 * Maps one row of the DigitalOutputsTypes table to an Entity Framework entity with a key, a name,
 * a bit code and a ConfigSetup collection, plus static queries and instance Save and Delete. The
 * queries each open and dispose their own FSIMonitorEntities context and return objects whose
 * context is already closed. GetEndLimits and GetOverspeedAcceleration are fixed lookups on key
 * values 1 and 2, returned as lists. Save inserts when the key is zero or less; otherwise it
 * reloads the row by key and copies this object's values onto it. Delete also reloads the row
 * before deleting it.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;


namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="DigitalOutputsTypes")]
    public class DigitalOutputsTypes : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DigitalOutputsTypes object.
        /// </summary>
        /// <param name="digitalOutputTypeId">Initial value of the DigitalOutputTypeId property.</param>
        public static DigitalOutputsTypes CreateDigitalOutputsTypes(global::System.Int64 digitalOutputTypeId)
        {
            // The key is assigned through the setter. With an id of 0 the value equals the
            // default, no change is reported, and Save later adds the object as new.
            DigitalOutputsTypes digitalOutputsTypes = new DigitalOutputsTypes();
            digitalOutputsTypes.DigitalOutputTypeId = digitalOutputTypeId;
            return digitalOutputsTypes;
        }

        #endregion
        #region Primitive Properties
    
        private long _DigitalOutputTypeId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long DigitalOutputTypeId
        {
            get
            {
                return _DigitalOutputTypeId;
            }
            set
            {
                // Only a real change of key is reported to the change tracker. Reassigning the
                // current id is silent.
                if (_DigitalOutputTypeId != value)
                {
                    ReportPropertyChanging("DigitalOutputTypeId");
                    _DigitalOutputTypeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DigitalOutputTypeId");
                }
            }
        }

        #endregion
        #region Primitive Properties
    
        private string _DigitalOutputTypeName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DigitalOutputTypeName
        {
            get
            {
                return _DigitalOutputTypeName;
            }
            set
            {
                ReportPropertyChanging("DigitalOutputTypeName");
                // The true argument accepts null, matching the nullable column.
                _DigitalOutputTypeName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DigitalOutputTypeName");
            }
        }

        #endregion
        #region Primitive Properties
    
        private Nullable<long> _DigitalOutputTypeFSIBitCode;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> DigitalOutputTypeFSIBitCode
        {
            get
            {
                return _DigitalOutputTypeFSIBitCode;
            }
            set
            {
                ReportPropertyChanging("DigitalOutputTypeFSIBitCode");
                // Nullable<long> allows the bit code to be left unset and stored as NULL.
                _DigitalOutputTypeFSIBitCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DigitalOutputTypeFSIBitCode");
            }
        }

        #endregion
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_1", "ConfigSetup")]
        public EntityCollection<ConfigSetup> ConfigSetup
        {
            get
            {
                // The related ConfigSetup rows come from the relationship manager under
                // FK_ConfigSetup_1, a different association from the one DigitalInputsTypes uses.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_1", "ConfigSetup");
            }
            set
            {
                // Setting the collection to null does nothing, and the current collection remains.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_1", "ConfigSetup", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// DisplayText is outside the entity model, so it is neither tracked nor persisted by Save.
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

        public static List<DigitalOutputsTypes> GetAll()
        {
            List<DigitalOutputsTypes> list;
            using (var entities = new FSIMonitorEntities())
            {
                // ToList reads every row before the using block disposes the context.
                list = entities.ExecuteStoreQuery<DigitalOutputsTypes>("Select * from DigitalOutputsTypes").ToList();
            }
            return list;
        }

        public static List<DigitalOutputsTypes> GetEndLimits()
        {
            List<DigitalOutputsTypes> list;
            using (var entities = new FSIMonitorEntities())
            {
                // This filters on key value 1 and returns a list, which is empty when no such row
                // exists.
                list = entities.ExecuteStoreQuery<DigitalOutputsTypes>("Select * from DigitalOutputsTypes Where DigitalOutputTypeId=1").ToList();
            }
            return list;
        }

        public static List<DigitalOutputsTypes> GetOverspeedAcceleration()
        {
            List<DigitalOutputsTypes> list;
            using (var entities = new FSIMonitorEntities())
            {
                // The same pattern as GetEndLimits, but on key value 2.
                list = entities.ExecuteStoreQuery<DigitalOutputsTypes>("Select * from DigitalOutputsTypes Where DigitalOutputTypeId=2").ToList();
            }
            return list;
        }

        public static DigitalOutputsTypes GetDataByDigitalOutputTypeId(long digitalOutputTypeId)
        {
            List<DigitalOutputsTypes> list;
            using (var entities = new FSIMonitorEntities())
            {
                list = entities.ExecuteStoreQuery<DigitalOutputsTypes>("Select * from DigitalOutputsTypes Where DigitalOutputTypeId=" + digitalOutputTypeId).ToList();
            }
            // Zero or several rows both give null, so callers must handle a null result.
            if (list.Count != 1)
                return null;
            return list[0];
        }

        public static DigitalOutputsTypes GetDataByName(string name)
        {
            List<DigitalOutputsTypes> list;
            using (var entities = new FSIMonitorEntities())
            {
                // The name is sent as a parameter, and null is searched as the empty string. A
                // NULL name in the table never matches.
                list = entities.ExecuteStoreQuery<DigitalOutputsTypes>("Select * from DigitalOutputsTypes Where DigitalOutputTypeName={0}", name ?? string.Empty).ToList();
            }
            if (list.Count != 1)
                return null;
            return list[0];
        }

        public void Save()
        {
            using (var entities = new FSIMonitorEntities())
            {
                // A key of 0 or less is inserted as a new row. A positive key updates the existing
                // row.
                if (this.DigitalOutputTypeId <= 0)
                {
                    entities.DigitalOutputsTypes.AddObject(this);
                }
                else if (this.DigitalOutputTypeId > 0)
                {
                    // The load attaches the stored row so that ApplyCurrentValues can copy this
                    // object's values onto it. Single throws when no row has the key.
                    DigitalOutputsTypes temp = entities.DigitalOutputsTypes.Single(p => p.DigitalOutputTypeId == this.DigitalOutputTypeId);
                    entities.DigitalOutputsTypes.ApplyCurrentValues(this);
                }
                entities.SaveChanges();
            }
        }

        public void Delete()
        {
            using (var entities = new FSIMonitorEntities())
            {
                // The row is reloaded into this context because the caller's object is not
                // attached here. Only the attached copy can be passed to DeleteObject.
                DigitalOutputsTypes item = entities.DigitalOutputsTypes.Single(p => p.DigitalOutputTypeId == this.DigitalOutputTypeId);
                entities.DigitalOutputsTypes.DeleteObject(item);
                entities.SaveChanges();
            }
        }
    }
}
