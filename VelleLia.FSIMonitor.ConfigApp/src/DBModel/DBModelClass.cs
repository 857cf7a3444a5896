/*
 * Maps three Entity Framework entity types onto an FSIMonitorEntities object context: a Units row
 * and two tables whose rows each point at one unit. Each type also gets static lookup methods and
 * instance Save and Delete methods. Every data method opens its own context, runs one query or one
 * change, and disposes the context before returning. Objects handed back are therefore not held by
 * any live context, and calls share no state. Reads send raw SQL through ExecuteStoreQuery, while
 * Save and Delete first load the stored row by key with LINQ to Entities and then act on that
 * loaded copy. UnitsAcceleration and UnitsNoUnit reach their unit through a required id property
 * and a Units navigation reference, and Units exposes the matching collections from the other end
 * of the same associations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;

namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    /// <summary>
    /// Entity for the Units table; its UnitId is the value that
    /// UnitsAcceleration.UnitAccelerationUnitId and UnitsNoUnit.UnitNoUnitUnitId hold, and its
    /// lookups filter on UnitId, UnitValue or UnitFSIBitCode.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="Units")]
    [DataContractAttribute(IsReference=true)]
    public class Units : EntityObject
    {
        /// <summary>
        /// Builds a Units with only its key set; UnitValue, UnitFSIBitCode and DisplayText stay
        /// null until assigned.
        /// </summary>
        public static Units CreateUnits(global::System.Int64 unitId)
        {
            Units units = new Units();
            units.UnitId = unitId;
            return units;
        }
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int64 UnitId
        {
            get
            {
                return _UnitId;
            }
            set
            {
                // The equality check means assigning the current key again raises no
                // notifications; the key setters are the only ones here with this check, and every
                // other scalar setter in this file reports a change on each assignment.
                if (_UnitId != value)
                {
                    // Changing must be reported before the field is written and Changed after it,
                    // so the change tracker sees the old value and then the new one; Entity
                    // Framework throws if the key of an attached, tracked entity is changed this
                    // way.
                    ReportPropertyChanging("UnitId");
                    _UnitId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UnitId");
                }
            }
        }
        private global::System.Int64 _UnitId;
        /// <summary>
        /// Private to Units; with NoLength fixed at 1 the others follow as Metric = 2 and Imperial
        /// = 3. The value 1 is also the UnitId that GetAll leaves out and the unit id that
        /// UnitsAcceleration.GetDataByUnitIdAndAlsoNoLengthData always adds.
        /// </summary>
        private enum Types
        {
            NoLength = 1,
            Metric,
            Imperial
        }

        #region Simple Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String UnitValue
        {
            get
            {
                return _UnitValue;
            }
            set
            {
                ReportPropertyChanging("UnitValue");
                // Passing true lets SetValidValue accept null, matching IsNullable = true; a unit
                // whose UnitValue is null can never be found by GetDataByUnitValue, which compares
                // with = against a non-null parameter.
                _UnitValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UnitValue");
            }
        }
        private global::System.String _UnitValue;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UnitFSIBitCode
        {
            get
            {
                return _UnitFSIBitCode;
            }
            set
            {
                ReportPropertyChanging("UnitFSIBitCode");
                // Null is allowed here as well; a unit with no bit code cannot be reached through
                // GetDataByFSIBitCode, whose parameter is a plain long.
                _UnitFSIBitCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnitFSIBitCode");
            }
        }
        private Nullable<global::System.Int64> _UnitFSIBitCode;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_UnitsAcceleration_0", "UnitsAcceleration")]
        public EntityCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.UnitsAcceleration> UnitsAcceleration
        {
            get
            {
                // Returns the UnitsAcceleration rows tied to this unit through
                // FK_UnitsAcceleration_0, the same association that UnitsAcceleration.Units and
                // UnitsReference read from the other end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.UnitsAcceleration>("FSIMonitorModel.FK_UnitsAcceleration_0", "UnitsAcceleration");
            }
            set
            {
                // Assigning null is ignored and the current collection stays; a non-null
                // collection is hooked in with InitializeRelatedCollection. The other collection
                // setters below follow the same rule.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.UnitsAcceleration>("FSIMonitorModel.FK_UnitsAcceleration_0", "UnitsAcceleration", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_UnitsNoUnit_0", "UnitsNoUnit")]
        public EntityCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.UnitsNoUnit> UnitsNoUnit
        {
            get
            {
                // UnitsNoUnit rows for this unit through FK_UnitsNoUnit_0, the association that
                // UnitsNoUnit.Units uses from its side.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.UnitsNoUnit>("FSIMonitorModel.FK_UnitsNoUnit_0", "UnitsNoUnit");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.UnitsNoUnit>("FSIMonitorModel.FK_UnitsNoUnit_0", "UnitsNoUnit", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_UnitsPercent_0", "UnitsPercent")]
        public EntityCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.UnitsPercent> UnitsPercent
        {
            get
            {
                // Related UnitsPercent rows through FK_UnitsPercent_0.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.UnitsPercent>("FSIMonitorModel.FK_UnitsPercent_0", "UnitsPercent");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.UnitsPercent>("FSIMonitorModel.FK_UnitsPercent_0", "UnitsPercent", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_UnitsPosition_0", "UnitsPosition")]
        public EntityCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.UnitsPosition> UnitsPosition
        {
            get
            {
                // Related UnitsPosition rows through FK_UnitsPosition_0.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.UnitsPosition>("FSIMonitorModel.FK_UnitsPosition_0", "UnitsPosition");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.UnitsPosition>("FSIMonitorModel.FK_UnitsPosition_0", "UnitsPosition", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_UnitsSpeed_0", "UnitsSpeed")]
        public EntityCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.UnitsSpeed> UnitsSpeed
        {
            get
            {
                // Related UnitsSpeed rows through FK_UnitsSpeed_0.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.UnitsSpeed>("FSIMonitorModel.FK_UnitsSpeed_0", "UnitsSpeed");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.UnitsSpeed>("FSIMonitorModel.FK_UnitsSpeed_0", "UnitsSpeed", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_UnitsTime_0", "UnitsTime")]
        public EntityCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.UnitsTime> UnitsTime
        {
            get
            {
                // Related UnitsTime rows through FK_UnitsTime_0.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.UnitsTime>("FSIMonitorModel.FK_UnitsTime_0", "UnitsTime");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.UnitsTime>("FSIMonitorModel.FK_UnitsTime_0", "UnitsTime", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Backing field for DisplayText; it carries no EDM or DataMember attribute, so it is
        /// neither a column of the Units table nor part of the data contract, and it holds whatever
        /// the caller last put there.
        /// </summary>
        private String _displayText;

        public string DisplayText
        {
            get { return _displayText; }
            set { _displayText = value; }
        }

        public static List<Units> GetAll()
        {
            List<Units> lstData;
            // ToList runs inside the using block so the rows are read before the context is
            // disposed; enumerating the deferred query after disposal would fail.
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                // UnitId > 1 leaves out the row with id 1, and any ids of 0 or below, from the
                // returned list.
                lstData = db.ExecuteStoreQuery<Units>("Select * from Units Where UnitId > 1").ToList<Units>();
            }
            return lstData;
        }
        /// <summary>
        /// Returns the one unit with this id, or null when no row or more than one row matches.
        /// </summary>
        public static Units GetDataByUnitId(long unitId)
        {
            List<Units> lstData;
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                // The id is written into the SQL text as decimal digits, so 7 gives "Where UnitId
                // =7" and -3 gives "Where UnitId =-3".
                lstData = db.ExecuteStoreQuery<Units>("Select * from Units Where UnitId =" + unitId.ToString()).ToList<Units>();
            }
            // Zero rows and several rows both give null, so a caller cannot tell a missing unit
            // from a duplicated one; the other single-row lookups in this file use the same rule.
            if (lstData.Count != 1)
                return null;
            return lstData[0];
        }
        public static Units GetDataByUnitValue(string value)
        {
            List<Units> lstData;
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                // The {0} placeholder becomes a command parameter; null is sent as an empty
                // string, which matches only rows whose UnitValue is empty and never rows where it
                // is NULL.
                lstData = db.ExecuteStoreQuery<Units>("Select * from Units Where UnitValue = {0}", value ?? string.Empty).ToList<Units>();
            }
            if (lstData.Count != 1)
                return null;
            return lstData[0];
        }
        public static Units GetDataByFSIBitCode(long code)
        {
            List<Units> lstData;
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                // Only an exact, non-null bit code can match; two units sharing a code make this
                // return null.
                lstData = db.ExecuteStoreQuery<Units>("Select * from Units Where UnitFSIBitCode = " + code.ToString()).ToList<Units>();
            }
            if (lstData.Count != 1)
                return null;
            return lstData[0];
        }
        /// <summary>
        /// Inserts or updates this unit in a fresh context, choosing by key: 0 or a negative id
        /// inserts, a positive id updates the stored row with that id.
        /// </summary>
        public void Save()
        {
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                if (this.UnitId <= 0)
                {
                    // AddObject attaches this very instance to the new context as an added entity,
                    // and SaveChanges below writes the insert.
                    db.Units.AddObject(this);
                }
                else if (this.UnitId > 0)
                {
                    // Loading the stored row puts an entity with this key into the context, which
                    // ApplyCurrentValues needs as its target. Single throws
                    // InvalidOperationException when no row or more than one row has the key, so a
                    // positive id that is not in the table fails here instead of inserting.
                    Units query =
                        (from p in db.Units where p.UnitId == UnitId select p).Single<Units>();
                    // Copies this object's scalar property values onto the loaded entity so that
                    // only values that differ are sent as the update; related collections and
                    // DisplayText are not copied.
                    db.Units.ApplyCurrentValues(this);
                }
                // Nothing reaches the database before this call; the context is disposed right
                // after it.
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Deletes by key: the row is loaded into a new context and that loaded copy is removed, so
        /// this instance only supplies UnitId. Single throws when the key is absent, so deleting a
        /// unit twice raises an exception on the second call.
        /// </summary>
        public void Delete()
        {
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                Units query =
                    (from p in db.Units where p.UnitId == this.UnitId select p).Single<Units>();
                // DeleteObject only marks the loaded entity; SaveChanges on the next line sends
                // the delete.
                db.Units.DeleteObject(query);
                db.SaveChanges();
            }
        }
    }

    /// <summary>
    /// Entity for UnitsAcceleration rows; each belongs to one Units row through
    /// UnitAccelerationUnitId and links to ConfigSetup and MinMax collections.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="UnitsAcceleration")]
    public class UnitsAcceleration : EntityObject
    {
        /// <summary>
        /// Sets the key and the unit id, the two non-nullable scalar properties; the value text and
        /// bit code stay null.
        /// </summary>
        public static UnitsAcceleration CreateUnitsAcceleration(global::System.Int64 unitAccelerationId, global::System.Int64 unitAccelerationUnitId)
        {
            UnitsAcceleration unitsAcceleration = new UnitsAcceleration();
            unitsAcceleration.UnitAccelerationId = unitAccelerationId;
            unitsAcceleration.UnitAccelerationUnitId = unitAccelerationUnitId;
            return unitsAcceleration;
        }
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int64 UnitAccelerationId
        {
            get
            {
                return _UnitAccelerationId;
            }
            set
            {
                // Same unchanged-key check as Units.UnitId: reassigning the current id reports
                // nothing.
                if (_UnitAccelerationId != value)
                {
                    ReportPropertyChanging("UnitAccelerationId");
                    _UnitAccelerationId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UnitAccelerationId");
                }
            }
        }
        private global::System.Int64 _UnitAccelerationId;

        #region Simple Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String UnitAccelerationValue
        {
            get
            {
                return _UnitAccelerationValue;
            }
            set
            {
                ReportPropertyChanging("UnitAccelerationValue");
                // true permits null, so a row may exist without value text; such a row is never
                // found by GetDataByValue.
                _UnitAccelerationValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UnitAccelerationValue");
            }
        }
        private global::System.String _UnitAccelerationValue;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 UnitAccelerationUnitId
        {
            get
            {
                return _UnitAccelerationUnitId;
            }
            set
            {
                // Reports a change on every assignment, even of the same id, so the tracker may
                // list the property as modified without a real change.
                ReportPropertyChanging("UnitAccelerationUnitId");
                _UnitAccelerationUnitId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnitAccelerationUnitId");
            }
        }
        private global::System.Int64 _UnitAccelerationUnitId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UnitAccelerationFSIBitCode
        {
            get
            {
                return _UnitAccelerationFSIBitCode;
            }
            set
            {
                ReportPropertyChanging("UnitAccelerationFSIBitCode");
                _UnitAccelerationFSIBitCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnitAccelerationFSIBitCode");
            }
        }
        private Nullable<global::System.Int64> _UnitAccelerationFSIBitCode;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_8", "ConfigSetup")]
        public EntityCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigSetup> ConfigSetup
        {
            get
            {
                // ConfigSetup rows linked through FK_ConfigSetup_8; a null assignment in the
                // setter is ignored.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_8", "ConfigSetup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_8", "ConfigSetup", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_MinMax_3", "MinMax")]
        public EntityCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.MinMax> MinMax
        {
            get
            {
                // MinMax rows linked through FK_MinMax_3; a null assignment in the setter is
                // ignored.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.MinMax>("FSIMonitorModel.FK_MinMax_3", "MinMax");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.MinMax>("FSIMonitorModel.FK_MinMax_3", "MinMax", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_UnitsAcceleration_0", "Units")]
        public global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units Units
        {
            get
            {
                // Reads the unit held by the FK_UnitsAcceleration_0 reference through its Value;
                // the result is null when that reference holds no unit.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units>("FSIMonitorModel.FK_UnitsAcceleration_0", "Units").Value;
            }
            // This setter has no null check, unlike the collection setters: assigning null sets
            // the reference's Value to null and drops the link to the unit.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units>("FSIMonitorModel.FK_UnitsAcceleration_0", "Units").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units> UnitsReference
        {
            get
            {
                // Returns the EntityReference object itself, the same one Units reads through
                // Value; BrowsableAttribute(false) keeps it out of property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units>("FSIMonitorModel.FK_UnitsAcceleration_0", "Units");
            }
            set
            {
                // A null reference object is ignored; a non-null one is hooked in with
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units>("FSIMonitorModel.FK_UnitsAcceleration_0", "Units", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Not mapped and not in the data contract, as in Units; only callers set it.
        /// </summary>
        private String _displayText;

        public string DisplayText
        {
            get { return _displayText; }
            set { _displayText = value; }
        }

        public static List<UnitsAcceleration> GetAll()
        {
            List<UnitsAcceleration> lstData;
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                // No rows are filtered out here, unlike Units.GetAll, which skips id 1.
                lstData = db.ExecuteStoreQuery<UnitsAcceleration>("Select * from UnitsAcceleration").ToList<UnitsAcceleration>();
            }
            return lstData;
        }
        /// <summary>
        /// Returns the rows for the given unit id together with the rows for unit id 1 in one OR
        /// query; unitId 3 yields "Where UnitAccelerationUnitId=3 Or UnitAccelerationUnitId=1".
        /// Passing 1 returns the unit-1 rows once, since each row matches the condition only once.
        /// </summary>
        public static List<UnitsAcceleration> GetDataByUnitIdAndAlsoNoLengthData(long unitId)
        {
            List<UnitsAcceleration> lstData;
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                lstData = db.ExecuteStoreQuery<UnitsAcceleration>("Select * from UnitsAcceleration Where UnitAccelerationUnitId=" + unitId.ToString() + " Or UnitAccelerationUnitId=1").ToList<UnitsAcceleration>();
            }
            return lstData;
        }
        public static UnitsAcceleration GetData(long unitAccelerationId)
        {
            List<UnitsAcceleration> lstData;
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                // Looks up by the row's own key, not by unit id; no match or several matches give
                // null.
                lstData = db.ExecuteStoreQuery<UnitsAcceleration>("Select * from UnitsAcceleration Where UnitAccelerationId=" + unitAccelerationId.ToString()).ToList<UnitsAcceleration>();
            }
            if (lstData.Count != 1)
                return null;
            return lstData[0];
        }
        public static UnitsAcceleration GetDataByValue(string name)
        {
            List<UnitsAcceleration> lstData;
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                // The name goes in as a parameter, with null replaced by an empty string, so rows
                // whose value is NULL are never returned.
                lstData = db.ExecuteStoreQuery<UnitsAcceleration>("Select * from UnitsAcceleration Where UnitAccelerationValue={0}", name ?? string.Empty).ToList<UnitsAcceleration>();
            }
            if (lstData.Count != 1)
                return null;
            return lstData[0];
        }
        public static UnitsAcceleration GetDataByFSIBitCode(long code)
        {
            List<UnitsAcceleration> lstData;
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                // The code is written into the SQL text as digits; rows with a NULL code cannot
                // match, and two rows sharing a code make the method return null.
                lstData = db.ExecuteStoreQuery<UnitsAcceleration>("Select * from UnitsAcceleration Where UnitAccelerationFSIBitCode=" + code.ToString()).ToList<UnitsAcceleration>();
            }
            if (lstData.Count != 1)
                return null;
            return lstData[0];
        }
        /// <summary>
        /// Same insert-or-update rule as Units.Save: an id of 0 or below adds this instance, a
        /// positive id updates the stored row and needs exactly one row with that key.
        /// </summary>
        public void Save()
        {
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                if (this.UnitAccelerationId <= 0)
                {
                    db.UnitsAcceleration.AddObject(this);
                }
                else if (this.UnitAccelerationId > 0)
                {
                    // Single throws when the key is missing or duplicated, and SaveChanges is then
                    // never reached.
                    UnitsAcceleration query =
                        (from p in db.UnitsAcceleration where p.UnitAccelerationId == UnitAccelerationId select p).Single<UnitsAcceleration>();
                    // Only scalar values are copied onto the loaded row, so changes made to this
                    // object's ConfigSetup, MinMax or Units links are not saved this way.
                    db.UnitsAcceleration.ApplyCurrentValues(this);
                }
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Removes the stored copy loaded by key; this instance only supplies the id, and a missing
        /// id throws from Single.
        /// </summary>
        public void Delete()
        {
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                UnitsAcceleration query =
                    (from p in db.UnitsAcceleration where p.UnitAccelerationId == this.UnitAccelerationId select p).Single<UnitsAcceleration>();
                db.UnitsAcceleration.DeleteObject(query);
                db.SaveChanges();
            }
        }
    }

    /// <summary>
    /// Entity for UnitsNoUnit rows, shaped like UnitsAcceleration: one owning Units row through
    /// UnitNoUnitUnitId, plus ConfigSetup through FK_ConfigSetup_5 and MinMax through FK_MinMax_0.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="UnitsNoUnit")]
    public class UnitsNoUnit : EntityObject
    {
        /// <summary>
        /// Sets the key and the required unit id; value text and bit code stay null.
        /// </summary>
        public static UnitsNoUnit CreateUnitsNoUnit(global::System.Int64 unitNoUnitId, global::System.Int64 unitNoUnitUnitId)
        {
            UnitsNoUnit unitsNoUnit = new UnitsNoUnit();
            unitsNoUnit.UnitNoUnitId = unitNoUnitId;
            unitsNoUnit.UnitNoUnitUnitId = unitNoUnitUnitId;
            return unitsNoUnit;
        }
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int64 UnitNoUnitId
        {
            get
            {
                return _UnitNoUnitId;
            }
            set
            {
                // Reassigning the current key reports nothing; any other key change is reported to
                // the tracker.
                if (_UnitNoUnitId != value)
                {
                    ReportPropertyChanging("UnitNoUnitId");
                    _UnitNoUnitId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UnitNoUnitId");
                }
            }
        }
        private global::System.Int64 _UnitNoUnitId;

        #region Simple Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String UnitNoUnitValue
        {
            get
            {
                return _UnitNoUnitValue;
            }
            set
            {
                ReportPropertyChanging("UnitNoUnitValue");
                // Null is accepted, and a null value can never be found by GetDataByValue.
                _UnitNoUnitValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UnitNoUnitValue");
            }
        }
        private global::System.String _UnitNoUnitValue;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 UnitNoUnitUnitId
        {
            get
            {
                return _UnitNoUnitUnitId;
            }
            set
            {
                // Reports a change on every assignment, including the same id.
                ReportPropertyChanging("UnitNoUnitUnitId");
                _UnitNoUnitUnitId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnitNoUnitUnitId");
            }
        }
        private global::System.Int64 _UnitNoUnitUnitId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UnitNoUnitFSIBitCode
        {
            get
            {
                return _UnitNoUnitFSIBitCode;
            }
            set
            {
                ReportPropertyChanging("UnitNoUnitFSIBitCode");
                _UnitNoUnitFSIBitCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnitNoUnitFSIBitCode");
            }
        }
        private Nullable<global::System.Int64> _UnitNoUnitFSIBitCode;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_5", "ConfigSetup")]
        public EntityCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigSetup> ConfigSetup
        {
            get
            {
                // ConfigSetup rows linked through FK_ConfigSetup_5; a null assignment is ignored.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_5", "ConfigSetup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_5", "ConfigSetup", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_MinMax_0", "MinMax")]
        public EntityCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.MinMax> MinMax
        {
            get
            {
                // MinMax rows linked through FK_MinMax_0; a null assignment is ignored.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.MinMax>("FSIMonitorModel.FK_MinMax_0", "MinMax");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.MinMax>("FSIMonitorModel.FK_MinMax_0", "MinMax", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_UnitsNoUnit_0", "Units")]
        public global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units Units
        {
            get
            {
                // The unit at the other end of FK_UnitsNoUnit_0, or null when the reference holds
                // none.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units>("FSIMonitorModel.FK_UnitsNoUnit_0", "Units").Value;
            }
            // No null check: assigning null clears the link to the unit.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units>("FSIMonitorModel.FK_UnitsNoUnit_0", "Units").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units> UnitsReference
        {
            get
            {
                // The EntityReference behind Units, hidden from property grids by
                // BrowsableAttribute(false).
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units>("FSIMonitorModel.FK_UnitsNoUnit_0", "Units");
            }
            set
            {
                // A null reference object is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units>("FSIMonitorModel.FK_UnitsNoUnit_0", "Units", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Not mapped and not in the data contract; only callers set it.
        /// </summary>
        private String _displayText;

        public string DisplayText
        {
            get { return _displayText; }
            set { _displayText = value; }
        }
        public static List<UnitsNoUnit> GetAll()
        {
            List<UnitsNoUnit> lstData;
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                // Returns every row, with no unit filter and none of the unit-1 handling used by
                // UnitsAcceleration.
                lstData = db.ExecuteStoreQuery<UnitsNoUnit>("Select * from UnitsNoUnit").ToList<UnitsNoUnit>();
            }
            return lstData;
        }
        public static UnitsNoUnit GetData(long UnitNoUnitid)
        {
            List<UnitsNoUnit> lstData;
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                // The parameter name is used as it stands; its digits are written into the SQL
                // text, and zero or several matches give null.
                lstData = db.ExecuteStoreQuery<UnitsNoUnit>("Select * from UnitsNoUnit Where UnitNoUnitId=" + UnitNoUnitid.ToString()).ToList<UnitsNoUnit>();
            }
            if (lstData.Count != 1)
                return null;
            return lstData[0];
        }
        public static UnitsNoUnit GetDataByValue(string name)
        {
            List<UnitsNoUnit> lstData;
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                // Parameterised like the other value lookups; null becomes an empty string, so
                // NULL values never match.
                lstData = db.ExecuteStoreQuery<UnitsNoUnit>("Select * from UnitsNoUnit Where UnitNoUnitValue={0}", name ?? string.Empty).ToList<UnitsNoUnit>();
            }
            if (lstData.Count != 1)
                return null;
            return lstData[0];
        }
        public static UnitsNoUnit GetDataByFSIBitCode(long code)
        {
            List<UnitsNoUnit> lstData;
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                // A row with a NULL bit code cannot match; a shared code returns null.
                lstData = db.ExecuteStoreQuery<UnitsNoUnit>("Select * from UnitsNoUnit Where UnitNoUnitFSIBitCode=" + code.ToString()).ToList<UnitsNoUnit>();
            }
            if (lstData.Count != 1)
                return null;
            return lstData[0];
        }
        /// <summary>
        /// Inserts when the key is 0 or below, otherwise updates the stored row with the same key,
        /// in a context created and disposed inside this call.
        /// </summary>
        public void Save()
        {
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                if (this.UnitNoUnitId <= 0)
                {
                    db.UnitsNoUnit.AddObject(this);
                }
                else if (this.UnitNoUnitId > 0)
                {
                    // The loaded row is the target ApplyCurrentValues needs; Single throws if the
                    // key is absent or duplicated, so a positive id never turns into an insert.
                    UnitsNoUnit query =
                        (from p in db.UnitsNoUnit where p.UnitNoUnitId == UnitNoUnitId select p).Single<UnitsNoUnit>();
                    // Copies only scalar values from this object onto the loaded row; relationship
                    // changes and DisplayText are left out.
                    db.UnitsNoUnit.ApplyCurrentValues(this);
                }
                db.SaveChanges();
            }
        }
        /// <summary>
        /// Loads the stored row by this object's key and deletes that copy; a missing key throws
        /// from Single before anything is deleted.
        /// </summary>
        public void Delete()
        {
            using (FSIMonitorEntities db = new FSIMonitorEntities())
            {
                UnitsNoUnit query =
                    (from p in db.UnitsNoUnit where p.UnitNoUnitId == this.UnitNoUnitId select p).Single<UnitsNoUnit>();
                // Marks the loaded row for deletion; the delete is sent by SaveChanges on the next
                // line.
                db.UnitsNoUnit.DeleteObject(query);
                db.SaveChanges();
            }
        }
    }
}
