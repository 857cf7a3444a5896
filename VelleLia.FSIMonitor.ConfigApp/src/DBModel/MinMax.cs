/*
 * Maps one row of the MinMax store table to an Entity Framework EntityObject: a key, a non-null
 * name, a pair of Int64 bounds and six optional unit ids, each id paired with a navigation
 * reference over one of the relationships FK_MinMax_0 to FK_MinMax_5. Every mapped setter reports
 * the change to the object's change tracker before and after storing the value. The static lookups
 * each open their own FSIMonitorEntities context, run raw SQL and return a materialized list or
 * single row once the context is disposed. Save and Delete also work through a fresh context, so
 * an instance must carry its MinMaxId between calls for updates and deletes to find its row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="MinMax")]
    public partial class MinMax : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MinMax object.
        /// </summary>
        /// <param name="minMaxId">Initial value of the MinMaxId </param>
        /// <param name="minMaxName">Initial value of the MinMaxName </param>
        /// <param name="minMaxMinValue">Initial value of the MinMaxMinValue </param>
        /// <param name="minMaxMaxValue">Initial value of the MinMaxMaxValue </param>
        public static MinMax CreateMinMax(global::System.Int64 minMaxId, global::System.String minMaxName, global::System.Int64 minMaxMinValue, global::System.Int64 minMaxMaxValue)
        {
            // Each value goes through its property setter, so construction follows the same
            // notification and validation path as later edits. A null minMaxName makes the
            // MinMaxName setter throw. The six unit ids are left null.
            MinMax minMax = new MinMax();
            minMax.MinMaxId = minMaxId;
            minMax.MinMaxName = minMaxName;
            minMax.MinMaxMinValue = minMaxMinValue;
            minMax.MinMaxMaxValue = minMaxMaxValue;
            return minMax;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 MinMaxId
        {
            // Reads the key. Save and Delete locate the stored row by this value alone.
            get
            {
                return _MinMaxId;
            }
            set
            {
                // Unlike the other setters, the key setter returns early when the value is
                // unchanged. Entity Framework refuses changes to the key of a tracked entity, so
                // reassigning the current id stays harmless instead of reporting a key change.
                if (_MinMaxId != value)
                {
                    // The partial hook runs before the tracker is told of the change. With no
                    // implementation, the C# compiler removes the call.
                    OnMinMaxIdChanging(value);
                    // The changing report must come before the store and the changed report after
                    // it, so the tracker sees the old value and then the new one. Entity Framework
                    // expects every changed report to follow a matching changing report.
                    ReportPropertyChanging("MinMaxId");
                    _MinMaxId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MinMaxId");
                    OnMinMaxIdChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to 0, which Save treats as a row not yet inserted.
        /// </summary>
        private global::System.Int64 _MinMaxId;
        partial void OnMinMaxIdChanging(global::System.Int64 value);
        partial void OnMinMaxIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MinMaxName
        {
            get
            {
                return _MinMaxName;
            }
            set
            {
                // This setter has no equality check. Assigning the current name still reports a
                // change, and a tracking context then marks the property modified.
                OnMinMaxNameChanging(value);
                ReportPropertyChanging("MinMaxName");
                // The false argument declares the column non-nullable, so SetValidValue throws on
                // null instead of storing it. An empty string is accepted.
                _MinMaxName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MinMaxName");
                OnMinMaxNameChanged();
            }
        }
        private global::System.String _MinMaxName;
        partial void OnMinMaxNameChanging(global::System.String value);
        partial void OnMinMaxNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 MinMaxMinValue
        {
            get
            {
                return _MinMaxMinValue;
            }
            set
            {
                // Each bound is stored on its own with no comparison against MinMaxMaxValue, so a
                // minimum above the maximum is accepted as given.
                OnMinMaxMinValueChanging(value);
                ReportPropertyChanging("MinMaxMinValue");
                _MinMaxMinValue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MinMaxMinValue");
                OnMinMaxMinValueChanged();
            }
        }
        private global::System.Int64 _MinMaxMinValue;
        partial void OnMinMaxMinValueChanging(global::System.Int64 value);
        partial void OnMinMaxMinValueChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 MinMaxMaxValue
        {
            get
            {
                return _MinMaxMaxValue;
            }
            set
            {
                // The same unchecked store as the minimum. For example, min 10 and max 5 are both
                // kept as set.
                OnMinMaxMaxValueChanging(value);
                ReportPropertyChanging("MinMaxMaxValue");
                _MinMaxMaxValue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MinMaxMaxValue");
                OnMinMaxMaxValueChanged();
            }
        }
        /// <summary>
        /// Backing value for the upper bound. It starts at 0 until CreateMinMax or the setter
        /// assigns it.
        /// </summary>
        private global::System.Int64 _MinMaxMaxValue;
        partial void OnMinMaxMaxValueChanging(global::System.Int64 value);
        partial void OnMinMaxMaxValueChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> MinMaxUnitsPositionId
        {
            get
            {
                return _MinMaxUnitsPositionId;
            }
            set
            {
                OnMinMaxUnitsPositionIdChanging(value);
                ReportPropertyChanging("MinMaxUnitsPositionId");
                // A null Nullable<long> passes through unchanged, so null clears this unit link
                // column for the row.
                _MinMaxUnitsPositionId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MinMaxUnitsPositionId");
                OnMinMaxUnitsPositionIdChanged();
            }
        }
        /// <summary>
        /// This column is compared against the id in GetDataByNameAndUnitsPositionId.
        /// </summary>
        private Nullable<global::System.Int64> _MinMaxUnitsPositionId;
        partial void OnMinMaxUnitsPositionIdChanging(Nullable<global::System.Int64> value);
        partial void OnMinMaxUnitsPositionIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> MinMaxUnitsSpeedId
        {
            get
            {
                return _MinMaxUnitsSpeedId;
            }
            set
            {
                OnMinMaxUnitsSpeedIdChanging(value);
                ReportPropertyChanging("MinMaxUnitsSpeedId");
                // Like the other unit ids, null is stored as is.
                _MinMaxUnitsSpeedId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MinMaxUnitsSpeedId");
                OnMinMaxUnitsSpeedIdChanged();
            }
        }
        /// <summary>
        /// This column is compared against the id in GetDataByNameAndUnitsSpeedId.
        /// </summary>
        private Nullable<global::System.Int64> _MinMaxUnitsSpeedId;
        partial void OnMinMaxUnitsSpeedIdChanging(Nullable<global::System.Int64> value);
        partial void OnMinMaxUnitsSpeedIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> MinMaxUnitsAccelerationId
        {
            get
            {
                return _MinMaxUnitsAccelerationId;
            }
            set
            {
                OnMinMaxUnitsAccelerationIdChanging(value);
                ReportPropertyChanging("MinMaxUnitsAccelerationId");
                _MinMaxUnitsAccelerationId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MinMaxUnitsAccelerationId");
                OnMinMaxUnitsAccelerationIdChanged();
            }
        }
        /// <summary>
        /// This column is compared against the id in GetDataByNameAndUnitsAccelerationId.
        /// </summary>
        private Nullable<global::System.Int64> _MinMaxUnitsAccelerationId;
        partial void OnMinMaxUnitsAccelerationIdChanging(Nullable<global::System.Int64> value);
        partial void OnMinMaxUnitsAccelerationIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> MinMaxUnitsTimeId
        {
            get
            {
                return _MinMaxUnitsTimeId;
            }
            set
            {
                OnMinMaxUnitsTimeIdChanging(value);
                ReportPropertyChanging("MinMaxUnitsTimeId");
                _MinMaxUnitsTimeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MinMaxUnitsTimeId");
                OnMinMaxUnitsTimeIdChanged();
            }
        }
        /// <summary>
        /// This column is compared against the id in GetDataByNameAndUnitsTimeId.
        /// </summary>
        private Nullable<global::System.Int64> _MinMaxUnitsTimeId;
        partial void OnMinMaxUnitsTimeIdChanging(Nullable<global::System.Int64> value);
        partial void OnMinMaxUnitsTimeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> MinMaxUnitsPercentId
        {
            get
            {
                return _MinMaxUnitsPercentId;
            }
            set
            {
                OnMinMaxUnitsPercentIdChanging(value);
                ReportPropertyChanging("MinMaxUnitsPercentId");
                _MinMaxUnitsPercentId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MinMaxUnitsPercentId");
                OnMinMaxUnitsPercentIdChanged();
            }
        }
        /// <summary>
        /// This column is compared against the id in GetDataByNameAndUnitsPercentId.
        /// </summary>
        private Nullable<global::System.Int64> _MinMaxUnitsPercentId;
        partial void OnMinMaxUnitsPercentIdChanging(Nullable<global::System.Int64> value);
        partial void OnMinMaxUnitsPercentIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> MinMaxUnitsNoUnitId
        {
            get
            {
                return _MinMaxUnitsNoUnitId;
            }
            set
            {
                OnMinMaxUnitsNoUnitIdChanging(value);
                ReportPropertyChanging("MinMaxUnitsNoUnitId");
                _MinMaxUnitsNoUnitId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MinMaxUnitsNoUnitId");
                OnMinMaxUnitsNoUnitIdChanged();
            }
        }
        /// <summary>
        /// This column is compared against the id in GetDataByNameAndUnitsNoUnitId.
        /// </summary>
        private Nullable<global::System.Int64> _MinMaxUnitsNoUnitId;
        partial void OnMinMaxUnitsNoUnitIdChanging(Nullable<global::System.Int64> value);
        partial void OnMinMaxUnitsNoUnitIdChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_MinMax_0", "UnitsNoUnit")]
        [DataMemberAttribute()]
        [SoapIgnore()]
        public UnitsNoUnit UnitsNoUnit
        {
            // Goes through the relationship manager's reference for the UnitsNoUnit end of
            // FK_MinMax_0 and returns its Value, which is the related entity or null when the
            // reference holds none.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsNoUnit>("FSIMonitorModel.FK_MinMax_0", "UnitsNoUnit").Value;
            }
            // Assigning Value changes the relationship on this object's side. Assigning null
            // removes the related entity from the reference.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsNoUnit>("FSIMonitorModel.FK_MinMax_0", "UnitsNoUnit").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UnitsNoUnit> UnitsNoUnitReference
        {
            // Returns the EntityReference object itself rather than its Value, which exposes Load,
            // IsLoaded and EntityKey for the FK_MinMax_0 end.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsNoUnit>("FSIMonitorModel.FK_MinMax_0", "UnitsNoUnit");
            }
            set
            {
                // A null assignment is ignored. A non-null reference is adopted through
                // InitializeRelatedReference, which is how a serialized reference is attached to
                // this object again after DataMember deserialization.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UnitsNoUnit>("FSIMonitorModel.FK_MinMax_0", "UnitsNoUnit", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_MinMax_1", "UnitsPercent")]
        [DataMemberAttribute()]
        [SoapIgnore()]
        public UnitsPercent UnitsPercent
        {
            get
            {
                // Same pattern as UnitsNoUnit, over FK_MinMax_1 with the UnitsPercent end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsPercent>("FSIMonitorModel.FK_MinMax_1", "UnitsPercent").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsPercent>("FSIMonitorModel.FK_MinMax_1", "UnitsPercent").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UnitsPercent> UnitsPercentReference
        {
            get
            {
                // Returns the EntityReference object for the FK_MinMax_1 end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsPercent>("FSIMonitorModel.FK_MinMax_1", "UnitsPercent");
            }
            set
            {
                // Null is ignored here too; only a non-null reference is initialized.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UnitsPercent>("FSIMonitorModel.FK_MinMax_1", "UnitsPercent", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_MinMax_2", "UnitsTime")]
        [DataMemberAttribute()]
        [SoapIgnore()]
        public UnitsTime UnitsTime
        {
            get
            {
                // Same pattern over FK_MinMax_2 with the UnitsTime end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsTime>("FSIMonitorModel.FK_MinMax_2", "UnitsTime").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsTime>("FSIMonitorModel.FK_MinMax_2", "UnitsTime").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UnitsTime> UnitsTimeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsTime>("FSIMonitorModel.FK_MinMax_2", "UnitsTime");
            }
            set
            {
                // A non-null reference is adopted; null leaves the current one in place.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UnitsTime>("FSIMonitorModel.FK_MinMax_2", "UnitsTime", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_MinMax_3", "UnitsAcceleration")]
        [DataMemberAttribute()]
        [SoapIgnore()]
        public UnitsAcceleration UnitsAcceleration
        {
            get
            {
                // Same pattern over FK_MinMax_3 with the UnitsAcceleration end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsAcceleration>("FSIMonitorModel.FK_MinMax_3", "UnitsAcceleration").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsAcceleration>("FSIMonitorModel.FK_MinMax_3", "UnitsAcceleration").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UnitsAcceleration> UnitsAccelerationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsAcceleration>("FSIMonitorModel.FK_MinMax_3", "UnitsAcceleration");
            }
            set
            {
                // Null is ignored; a non-null reference is initialized for FK_MinMax_3.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UnitsAcceleration>("FSIMonitorModel.FK_MinMax_3", "UnitsAcceleration", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_MinMax_4", "UnitsSpeed")]
        [DataMemberAttribute()]
        [SoapIgnore()]
        public UnitsSpeed UnitsSpeed
        {
            get
            {
                // Same pattern over FK_MinMax_4 with the UnitsSpeed end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsSpeed>("FSIMonitorModel.FK_MinMax_4", "UnitsSpeed").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsSpeed>("FSIMonitorModel.FK_MinMax_4", "UnitsSpeed").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UnitsSpeed> UnitsSpeedReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsSpeed>("FSIMonitorModel.FK_MinMax_4", "UnitsSpeed");
            }
            set
            {
                // Null is ignored; a non-null reference is initialized for FK_MinMax_4.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UnitsSpeed>("FSIMonitorModel.FK_MinMax_4", "UnitsSpeed", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_MinMax_5", "UnitsPosition")]
        [DataMemberAttribute()]
        [SoapIgnore()]
        public UnitsPosition UnitsPosition
        {
            get
            {
                // Same pattern over FK_MinMax_5 with the UnitsPosition end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsPosition>("FSIMonitorModel.FK_MinMax_5", "UnitsPosition").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsPosition>("FSIMonitorModel.FK_MinMax_5", "UnitsPosition").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UnitsPosition> UnitsPositionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UnitsPosition>("FSIMonitorModel.FK_MinMax_5", "UnitsPosition");
            }
            set
            {
                // Null is ignored; a non-null reference is initialized for FK_MinMax_5.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UnitsPosition>("FSIMonitorModel.FK_MinMax_5", "UnitsPosition", value);
                }
            }
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Returns every MinMax row, with store columns matched to properties by name. The rows
        /// come from a raw store query with no entity set named, so the returned objects are not
        /// tracked by any context.
        /// </summary>
        public static List<MinMax> GetAll()
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // ToList runs and reads the whole query inside the using block. A lazily
                // enumerated result would be read only after the context and its connection had
                // been disposed.
                return context.ExecuteStoreQuery<MinMax>("Select * from MinMax").ToList();
            }
        }

        public static MinMax GetDataByNameAndUnitsPositionId(string name, long id)
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {

                // The {0} placeholder becomes a command parameter holding the name, while the id
                // is written into the SQL as digits. For example, name "Speed" and id 4 give
                // "...MinMaxName=<param> And MinMaxUnitsPositionId=4". A null name is sent as an
                // empty string, and rows whose MinMaxUnitsPositionId is NULL never match, because
                // SQL equality with NULL is not true.
                List<MinMax> data = context.ExecuteStoreQuery<MinMax>("Select * from MinMax Where MinMaxName={0} And MinMaxUnitsPositionId=" + id.ToString(), name ?? string.Empty).ToList();
                // No match and several matches both give null. For example, two rows named "Speed"
                // with position id 4 return null, so a caller cannot tell a missing row from an
                // ambiguous one.
                if (data.Count != 1)
                    return null;

                return data[0];
            }
        }

        public static MinMax GetDataByNameAndUnitsSpeedId(string name, long id)
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // Same lookup as the position variant, compared against MinMaxUnitsSpeedId. For
                // example, id 7 appends "=7".
                List<MinMax> data = context.ExecuteStoreQuery<MinMax>("Select * from MinMax Where MinMaxName={0} And MinMaxUnitsSpeedId=" + id.ToString(), name ?? string.Empty).ToList();
                // Returns null unless exactly one row matched.
                if (data.Count != 1)
                    return null;

                return data[0];
            }
        }

        public static MinMax GetDataByNameAndUnitsAccelerationId(string name, long id)
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // Same lookup, compared against MinMaxUnitsAccelerationId. A null name is again
                // sent as an empty string.
                List<MinMax> data = context.ExecuteStoreQuery<MinMax>("Select * from MinMax Where MinMaxName={0} And MinMaxUnitsAccelerationId=" + id.ToString(), name ?? string.Empty).ToList();
                // Zero or more than one match gives null.
                if (data.Count != 1)
                    return null;

                return data[0];
            }
        }

        public static MinMax GetDataByNameAndUnitsTimeId(string name, long id)
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // Same lookup, compared against MinMaxUnitsTimeId.
                List<MinMax> data = context.ExecuteStoreQuery<MinMax>("Select * from MinMax Where MinMaxName={0} And MinMaxUnitsTimeId=" + id.ToString(), name ?? string.Empty).ToList();
                if (data.Count != 1)
                    return null;

                return data[0];
            }
        }

        public static MinMax GetDataByNameAndUnitsPercentId(string name, long id)
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // Same lookup, compared against MinMaxUnitsPercentId.
                List<MinMax> data = context.ExecuteStoreQuery<MinMax>("Select * from MinMax Where MinMaxName={0} And MinMaxUnitsPercentId=" + id.ToString(), name ?? string.Empty).ToList();
                if (data.Count != 1)
                    return null;

                return data[0];
            }
        }

        public static MinMax GetDataByNameAndUnitsNoUnitId(string name, long id)
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // Same lookup, compared against MinMaxUnitsNoUnitId.
                List<MinMax> data = context.ExecuteStoreQuery<MinMax>("Select * from MinMax Where MinMaxName={0} And MinMaxUnitsNoUnitId=" + id.ToString(), name ?? string.Empty).ToList();
                // As with the other five lookups, a single match is returned and anything else
                // gives null.
                if (data.Count != 1)
                    return null;

                return data[0];
            }
        }
        #endregion

        #region Instnace Methods
        public void Save()
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // An id at or below zero marks an object that has not been inserted. It is added
                // to this new context in the Added state, and SaveChanges inserts it. For example,
                // CreateMinMax(0, "X", 1, 9).Save() inserts a row.
                if (this.MinMaxId <= 0)
                {
                    context.MinMax.AddObject(this);
                }
                else if (this.MinMaxId > 0)
                {
                    // Loading the stored row makes the context track an entity with this key.
                    // ApplyCurrentValues needs that tracked entity and throws without it. Single
                    // itself throws if no row has this id.
                    MinMax temp = context.MinMax.Single(p => p.MinMaxId == this.MinMaxId);
                    // Copies this object's scalar values onto the tracked copy, which marks the
                    // differing properties modified. Navigation references are not copied.
                    context.MinMax.ApplyCurrentValues(this);
                }
                // Writes the pending insert or update. Nothing is written until this call.
                context.SaveChanges();
            }
        }

        public void Delete()
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // Loads the row by key, because this instance is not tracked by the new context
                // and so cannot be deleted directly. Single throws when no row has this id, for
                // example when the object was never saved or was already deleted.
                MinMax data = context.MinMax.Single(p => p.MinMaxId == this.MinMaxId);
                context.MinMax.DeleteObject(data);
                // The delete takes effect in the store only when SaveChanges runs.
                context.SaveChanges();
            }
        }
        #endregion
    }
    #endregion
    
}
