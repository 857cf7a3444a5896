/*
 * An Entity Framework entity for the UnitsSpeed table, with static lookups and instance Save and
 * Delete used by the configuration app. Every lookup runs SQL with ExecuteStoreQuery in a
 * short-lived FSIMonitorEntities context and returns objects that no context tracks. The
 * single-row lookups give null unless exactly one row matches. Save and Delete work in their own
 * context, keyed on UnitSpeedId. Each row belongs to one Units row through UnitSpeedUnitId, which
 * is exposed both as the Units property and as its EntityReference, and each row is also linked to
 * ConfigSetup and MinMax rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    [Serializable]
    [DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "FSIMonitorModel", Name = "UnitsSpeed")]
    public partial class UnitsSpeed : EntityObject
    {
        /// <summary>
        /// Kept only in memory. It has no EDM attribute, so it is not mapped or change-tracked, and
        /// Save does not write it.
        /// </summary>
        private string _displayText;
        public string DisplayText
        {
            get { return _displayText; }
            set { _displayText = value; }
        }

        /// <summary>
        /// Unlike Directions.GetAll, this query has no filter, so every row is returned whatever
        /// its id. An empty table gives an empty list.
        /// </summary>
        public static List<UnitsSpeed> GetAll()
        {
            List<UnitsSpeed> result;
            using (var model = new FSIMonitorEntities())
            {
                result = model.ExecuteStoreQuery<UnitsSpeed>("Select * from UnitsSpeed").ToList<UnitsSpeed>();
            }
            return result;
        }

        /// <summary>
        /// Returns the rows of the given unit together with every row whose UnitSpeedUnitId is 1.
        /// For unitId 3 the text is "Select * from UnitsSpeed Where UnitSpeedUnitId=3 Or
        /// UnitSpeedUnitId=1". For unitId 1 both conditions are the same, so each row still appears
        /// once.
        /// </summary>
        public static List<UnitsSpeed> GetDataByUnitIdAndAlsoNoLengthData(long unitId)
        {
            List<UnitsSpeed> result;
            using (var model = new FSIMonitorEntities())
            {
                result = model.ExecuteStoreQuery<UnitsSpeed>("Select * from UnitsSpeed Where UnitSpeedUnitId=" + unitId.ToString() + " Or UnitSpeedUnitId=" + 1).ToList<UnitsSpeed>();
            }
            return result;
        }

        /// <summary>
        /// Key lookup that returns null when the id has no row.
        /// </summary>
        public static UnitsSpeed GetData(long unitSpeedid)
        {
            List<UnitsSpeed> queryResult;
            using (var model = new FSIMonitorEntities())
            {
                queryResult = model.ExecuteStoreQuery<UnitsSpeed>("Select * from UnitsSpeed Where UnitSpeedId=" + unitSpeedid.ToString()).ToList<UnitsSpeed>();
            }
            if (queryResult.Count != 1)
                return null;
            else
                return queryResult[0];
        }

        /// <summary>
        /// Sends the name as a command parameter through the {0} placeholder, and a null name is
        /// sent as an empty string. The database does the comparison, so its collation decides
        /// whether case matters. More than one match gives null.
        /// </summary>
        public static UnitsSpeed GetDataByValue(string name)
        {
            List<UnitsSpeed> queryResult;
            using (var model = new FSIMonitorEntities())
            {
                queryResult = model.ExecuteStoreQuery<UnitsSpeed>("Select * from UnitsSpeed Where UnitSpeedValue={0}", name ?? string.Empty).ToList<UnitsSpeed>();
            }
            if (queryResult.Count != 1)
                return null;
            else
                return queryResult[0];
        }

        /// <summary>
        /// Works like GetData but is keyed on UnitSpeedFSIBitCode. That column is nullable and not
        /// unique in the model, so duplicate codes give null just as a missing code does.
        /// </summary>
        public static UnitsSpeed GetDataByFSIBitCode(long code)
        {
            List<UnitsSpeed> queryResult;
            using (var model = new FSIMonitorEntities())
            {
                queryResult = model.ExecuteStoreQuery<UnitsSpeed>("Select * from UnitsSpeed Where UnitSpeedFSIBitCode=" + code.ToString()).ToList<UnitsSpeed>();
            }
            if (queryResult.Count != 1)
                return null;
            else
                return queryResult[0];
        }

        /// <summary>
        /// A UnitSpeedId of zero or less means a new row, which goes through AddObject. A positive
        /// id is treated as an existing row and updated in place.
        /// </summary>
        public void Save()
        {
            using (var model = new FSIMonitorEntities())
            {
                if (UnitSpeedId <= 0)
                {
                    model.UnitsSpeed.AddObject(this);
                }
                else if (UnitSpeedId > 0)
                {
                    // The query attaches the stored row to this context, and ApplyCurrentValues
                    // needs a tracked entity with the same key to copy this object's values onto.
                    // Single throws when the id is missing, and then nothing is saved.
                    UnitsSpeed currentValues = model.UnitsSpeed.Single(p => p.UnitSpeedId == this.UnitSpeedId);
                    model.UnitsSpeed.ApplyCurrentValues(this);
                }
                model.SaveChanges();
            }
        }

        /// <summary>
        /// Loads the stored row by id in a fresh context, deletes that copy and commits. If the id
        /// has no row, Single throws before anything is deleted.
        /// </summary>
        public void Delete()
        {
            using (var model = new FSIMonitorEntities())
            {
                UnitsSpeed entity = model.UnitsSpeed.Single(p => p.UnitSpeedId == this.UnitSpeedId);
                model.UnitsSpeed.DeleteObject(entity);
                model.SaveChanges();
            }
        }

         #region Factory Method


        /// <summary>
        /// Sets both non-nullable columns. UnitSpeedValue and UnitSpeedFSIBitCode stay null until
        /// they are assigned.
        /// </summary>
        public static UnitsSpeed CreateUnitsSpeed(long unitSpeedId, long unitSpeedUnitId)
        {
            return new UnitsSpeed
            {
                UnitSpeedId = unitSpeedId,
                UnitSpeedUnitId = unitSpeedUnitId
            };
        }
        #endregion
        #region Primitive Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public long UnitSpeedId
        {
            get
            {
                return _UnitSpeedId;
            }
            set
            {
                // Only a real change of the key is reported, so assigning the current id does
                // nothing.
                if (_UnitSpeedId != value)
                {
                    OnUnitSpeedIdChanging(value);
                    ReportPropertyChanging("UnitSpeedId");
                    _UnitSpeedId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UnitSpeedId");
                    OnUnitSpeedIdChanged();
                }
            }
        }
        private long _UnitSpeedId;
        partial void OnUnitSpeedIdChanging(long value);
        partial void OnUnitSpeedIdChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string UnitSpeedValue
        {
            get
            {
                return _UnitSpeedValue;
            }
            set
            {
                OnUnitSpeedValueChanging(value);
                ReportPropertyChanging("UnitSpeedValue");
                _UnitSpeedValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UnitSpeedValue");
                OnUnitSpeedValueChanged();
            }
        }
        private string _UnitSpeedValue;
        partial void OnUnitSpeedValueChanging(string value);
        partial void OnUnitSpeedValueChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public long UnitSpeedUnitId
        {
            get
            {
                return _UnitSpeedUnitId;
            }
            set
            {
                OnUnitSpeedUnitIdChanging(value);
                ReportPropertyChanging("UnitSpeedUnitId");
                // This setter has no equality check, unlike the key setter, so assigning the
                // current unit id still raises the changing and changed notifications.
                _UnitSpeedUnitId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnitSpeedUnitId");
                OnUnitSpeedUnitIdChanged();
            }
        }
        private long _UnitSpeedUnitId;
        partial void OnUnitSpeedUnitIdChanging(long value);
        partial void OnUnitSpeedUnitIdChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> UnitSpeedFSIBitCode
        {
            get
            {
                return _UnitSpeedFSIBitCode;
            }
            set
            {
                OnUnitSpeedFSIBitCodeChanging(value);
                ReportPropertyChanging("UnitSpeedFSIBitCode");
                _UnitSpeedFSIBitCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnitSpeedFSIBitCode");
                OnUnitSpeedFSIBitCodeChanged();
            }
        }
        private Nullable<long> _UnitSpeedFSIBitCode;
        partial void OnUnitSpeedFSIBitCodeChanging(Nullable<long> value);
        partial void OnUnitSpeedFSIBitCodeChanged();

        #endregion

        #region Navigation Properties

        /// <summary>
        /// The collection of ConfigSetup rows linked through FK_ConfigSetup_9. Assigning null is
        /// ignored.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_9", "ConfigSetup")]
        public EntityCollection<ConfigSetup> ConfigSetup
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_9", "ConfigSetup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_9", "ConfigSetup", value);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern for MinMax rows over FK_MinMax_4.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_MinMax_4", "MinMax")]
        public EntityCollection<MinMax> MinMax
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MinMax>("FSIMonitorModel.FK_MinMax_4", "MinMax");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MinMax>("FSIMonitorModel.FK_MinMax_4", "MinMax", value);
                }
            }
        }

        /// <summary>
        /// Reads and writes the single Units row at the other end of FK_UnitsSpeed_0 through its
        /// EntityReference. The getter gives null while the reference is not loaded, and assigning
        /// null clears the relationship.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_UnitsSpeed_0", "Units")]
        public Units Units
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Units>("FSIMonitorModel.FK_UnitsSpeed_0", "Units").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Units>("FSIMonitorModel.FK_UnitsSpeed_0", "Units").Value = value;
            }
        }

        /// <summary>
        /// The reference object itself, which exposes Load and EntityKey. Browsable(false) hides it
        /// from designers, and assigning null is ignored.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Units> UnitsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Units>("FSIMonitorModel.FK_UnitsSpeed_0", "Units");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Units>("FSIMonitorModel.FK_UnitsSpeed_0", "Units", value);
                }
            }
        }

        #endregion

    }
}
