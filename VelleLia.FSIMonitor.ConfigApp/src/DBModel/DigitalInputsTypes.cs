/*
 * Maps one row of the DigitalInputsTypes table to an Entity Framework entity and adds static
 * lookups plus instance Save and Delete. Each scalar setter reports changing and changed to the
 * base EntityObject, so a context that tracks the object records the edit. Every helper opens its
 * own FSIMonitorEntities context and disposes it before returning, so the objects it returns
 * belong to no open context. For that reason Save and Delete first reload the row by key in a
 * fresh context before writing. A key of zero or less marks an object that Save inserts rather
 * than updates.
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
    /// Entity type for the FSIMonitorModel DigitalInputsTypes set. IsReference makes data-contract
    /// serialization keep shared references and cycles intact, such as the links through the
    /// ConfigSetup collection.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="DigitalInputsTypes")]
    public class DigitalInputsTypes : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DigitalInputsTypes object.
        /// </summary>
        /// <param name="digitalInputTypeId">Initial value of the DigitalInputTypeId property.</param>
        public static DigitalInputsTypes CreateDigitalInputsTypes(global::System.Int64 digitalInputTypeId)
        {
            // The key goes through the property setter. An id of 0 equals the field's default, so
            // no change is reported, and Save later treats the object as a new row.
            DigitalInputsTypes digitalInputsTypes = new DigitalInputsTypes();
            digitalInputsTypes.DigitalInputTypeId = digitalInputTypeId;
            return digitalInputsTypes;
        }

        #endregion
        #region Primitive Properties
    
        private long _DigitalInputTypeId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long DigitalInputTypeId
        {
            get
            {
                return _DigitalInputTypeId;
            }
            set
            {
                // A change is reported only when the key actually differs, so reassigning the same
                // id raises no events. The other setters report on every assignment.
                if (_DigitalInputTypeId != value)
                {
                    ReportPropertyChanging("DigitalInputTypeId");
                    _DigitalInputTypeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DigitalInputTypeId");
                }
            }
        }
        #endregion

        #region Primitive Properties
    
        private string _DigitalInputTypeName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string DigitalInputTypeName
        {
            get
            {
                return _DigitalInputTypeName;
            }
            set
            {
                ReportPropertyChanging("DigitalInputTypeName");
                // The true argument allows null, which matches IsNullable=true on this column.
                _DigitalInputTypeName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DigitalInputTypeName");
            }
        }

        #endregion
        #region Primitive Properties
    
        private Nullable<bool> _DigitalInputTypeCombined;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> DigitalInputTypeCombined
        {
            get
            {
                return _DigitalInputTypeCombined;
            }
            set
            {
                ReportPropertyChanging("DigitalInputTypeCombined");
                _DigitalInputTypeCombined = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DigitalInputTypeCombined");
            }
        }

        #endregion
        #region Primitive Properties
    
        private Nullable<long> _DigitalInputTypeFSIBitCode;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> DigitalInputTypeFSIBitCode
        {
            get
            {
                return _DigitalInputTypeFSIBitCode;
            }
            set
            {
                ReportPropertyChanging("DigitalInputTypeFSIBitCode");
                _DigitalInputTypeFSIBitCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DigitalInputTypeFSIBitCode");
            }
        }

        #endregion
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_3", "ConfigSetup")]
        public EntityCollection<ConfigSetup> ConfigSetup
        {
            get
            {
                // The collection comes from the relationship manager under the FK_ConfigSetup_3
                // association, not from a field, so each call returns the entity's one related
                // collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_3", "ConfigSetup");
            }
            set
            {
                // Assigning null is ignored, and the existing related collection stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_3", "ConfigSetup", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// DisplayText has no EDM or DataMember attributes. It is not part of the model, its
        /// changes are not tracked, and Save does not write it.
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

        public static List<DigitalInputsTypes> GetAll()
        {
            List<DigitalInputsTypes> list;
            using (var entities = new FSIMonitorEntities())
            {
                // ToList runs the query inside the using block. Without it, the deferred query
                // would be enumerated after the context is disposed.
                list = entities.ExecuteStoreQuery<DigitalInputsTypes>("Select * from DigitalInputsTypes").ToList();
            }
            return list;
        }

        public static DigitalInputsTypes GetDataByDigitalInputTypeId(long digitalInputTypeId)
        {
            List<DigitalInputsTypes> list;
            using (var entities = new FSIMonitorEntities())
            {
                list = entities.ExecuteStoreQuery<DigitalInputsTypes>("Select * from DigitalInputsTypes Where DigitalInputTypeId=" + digitalInputTypeId).ToList();
            }
            // Zero matches and several matches both give null, so a caller cannot tell a missing
            // id from a duplicate one.
            if (list.Count != 1)
                return null;
            return list[0];
        }

        public static DigitalInputsTypes GetDataByName(string name)
        {
            List<DigitalInputsTypes> list;
            using (var entities = new FSIMonitorEntities())
            {
                // The {0} placeholder is passed as a command parameter. A null name is searched as
                // the empty string, and because SQL equality never matches NULL, a row without a
                // name is never returned.
                list = entities.ExecuteStoreQuery<DigitalInputsTypes>("Select * from DigitalInputsTypes Where DigitalInputTypeName={0}", name ?? string.Empty).ToList();
            }
            if (list.Count != 1)
                return null;
            return list[0];
        }

        public void Save()
        {
            using (var entities = new FSIMonitorEntities())
            {
                // An id of 0 or less, for example from CreateDigitalInputsTypes(0), is added as a
                // new row. Any positive id is treated as an existing row.
                if (this.DigitalInputTypeId <= 0)
                {
                    entities.DigitalInputsTypes.AddObject(this);
                }
                else if (this.DigitalInputTypeId > 0)
                {
                    // Loading the row attaches it to this context, which ApplyCurrentValues
                    // requires: it copies this object's scalar values onto the attached entity
                    // with the same key and throws if none is attached. Single throws if no row
                    // has this id.
                    DigitalInputsTypes temp = entities.DigitalInputsTypes.Single(p => p.DigitalInputTypeId == this.DigitalInputTypeId);
                    entities.DigitalInputsTypes.ApplyCurrentValues(this);
                }
                entities.SaveChanges();
            }
        }

        public void Delete()
        {
            using (var entities = new FSIMonitorEntities())
            {
                // The caller's object is not attached to this new context. The row is therefore
                // loaded here, and that attached copy is the one deleted. Single throws when the
                // id no longer exists.
                DigitalInputsTypes item = entities.DigitalInputsTypes.Single(p => p.DigitalInputTypeId == this.DigitalInputTypeId);
                entities.DigitalInputsTypes.DeleteObject(item);
                entities.SaveChanges();
            }
        }
    }
}
