/*
 * Maps one row of the UnitsTime table as an Entity Framework entity and gives it its own static
 * read helpers and instance Save and Delete methods. The scalar setters report each change so an
 * attached context can track it, and the navigation properties reach related Units and MinMax
 * objects through the relationship manager. Every helper opens its own FSIMonitorEntities context,
 * runs its query, and disposes the context before returning. Objects handed out therefore outlive
 * the context that read them, so Save and Delete open a fresh context and find the stored row
 * again by UnitTimeId.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    /// <summary>
    /// These attributes tie the class to the UnitsTime type of the FSIMonitorModel conceptual
    /// model; IsReference makes the data contract serializer keep shared object references instead
    /// of duplicating them.
    /// </summary>
    [EdmEntityType(NamespaceName = "FSIMonitorModel", Name = "UnitsTime")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class UnitsTime : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Sets only the two properties mapped as non-nullable, the key and UnitTimeUnitId; all
        /// other properties keep their defaults.
        /// </summary>
        public static UnitsTime CreateUnitsTime(Int64 unitTimeId, Int64 unitTimeUnitId)
        {
            return new UnitsTime { UnitTimeId = unitTimeId, UnitTimeUnitId = unitTimeUnitId };
        }

        #endregion Factory Method

        #region Primitive Properties

        private Int64 _UnitTimeId;
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public Int64 UnitTimeId
        {
            get
            {
                return _UnitTimeId;
            }
            set
            {
                // Only the key setter skips notification when the value is unchanged; the other
                // setters report a change even when the same value is assigned again.
                if (_UnitTimeId != value)
                {
                    ReportPropertyChanging("UnitTimeId");
                    _UnitTimeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UnitTimeId");
                }
            }
        }

        private String _UnitTimeValue;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public String UnitTimeValue
        {
            get
            {
                return _UnitTimeValue;
            }
            set
            {
                ReportPropertyChanging("UnitTimeValue");
                // The true argument allows null, which matches IsNullable = true on this property.
                _UnitTimeValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UnitTimeValue");
            }
        }

        private Int64 _UnitTimeUnitId;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public Int64 UnitTimeUnitId
        {
            get
            {
                return _UnitTimeUnitId;
            }
            set
            {
                ReportPropertyChanging("UnitTimeUnitId");
                _UnitTimeUnitId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnitTimeUnitId");
            }
        }

        private Int64? _UnitTimeFSIBitCode;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Int64? UnitTimeFSIBitCode
        {
            get
            {
                return _UnitTimeFSIBitCode;
            }
            set
            {
                ReportPropertyChanging("UnitTimeFSIBitCode");
                _UnitTimeFSIBitCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnitTimeFSIBitCode");
            }
        }

        #endregion Primitive Properties

        #region Navigation Properties

        /// <summary>
        /// The setter only initializes the collection when a value is given; assigning null is
        /// ignored and leaves the current collection as it is.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("FSIMonitorModel", "FK_MinMax_2", "MinMax")]
        public EntityCollection<MinMax> MinMax
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MinMax>("FSIMonitorModel.FK_MinMax_2", "MinMax");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MinMax>("FSIMonitorModel.FK_MinMax_2", "MinMax", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("FSIMonitorModel", "FK_UnitsTime_0", "Units")]
        public Units Units
        {
            get
            {
                // Reads and writes the Value of the same EntityReference that UnitsReference
                // returns, so both properties act on one end of the FK_UnitsTime_0 relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Units>("FSIMonitorModel.FK_UnitsTime_0", "Units").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Units>("FSIMonitorModel.FK_UnitsTime_0", "Units").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Units> UnitsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Units>("FSIMonitorModel.FK_UnitsTime_0", "Units");
            }
            set
            {
                // As with MinMax, a null assignment is ignored rather than clearing the reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Units>("FSIMonitorModel.FK_UnitsTime_0", "Units", value);
                }
            }
        }

        #endregion

        #region Helpfunction

        /// <summary>
        /// DisplayText is a plain field with no mapping or DataMember attribute, so it is not
        /// stored, not change-tracked and not serialized by the data contract serializer.
        /// </summary>
        private string _displayText;
        public string DisplayText
        {
            get { return _displayText; }
            set { _displayText = value; }
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Gibt alle Einträge zurück
        /// </summary>
        public static List<UnitsTime> GetAll()
        {
            List<UnitsTime> allItems;

            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {

                // The store query maps result columns onto UnitsTime properties by name, so the
                // table's column names must match the property names.
                allItems = context.ExecuteStoreQuery<UnitsTime>("Select * from UnitsTime").ToList();

            }
            return allItems;
        }

        /// <summary>
        /// Gibt einen einzelnen Eintrag zurück
        /// </summary>
        /// <param name="UnitTimeid">Id der Entität</param>
        public static UnitsTime GetData(Int64 UnitTimeid)
        {
            List<UnitsTime> allItems;
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {

                // The id is written into the SQL text as decimal digits, so an id of 42 produces
                // "Select * from UnitsTime Where UnitTimeId=42".
                allItems = context.ExecuteStoreQuery<UnitsTime>("Select * from UnitsTime Where UnitTimeId=" + UnitTimeid.ToString()).ToList();

            }
            // Returns null both when no row matches and when more than one row matches.
            if (allItems.Count != 1)
            {
                return null;
            }

            return allItems[0];
        }

        /// <summary>
        /// Gibt einen einzelnen Eintrag zurück
        /// </summary>
        /// <param name="name">Name der Entität</param>
        public static UnitsTime GetDataByValue(string name)
        {
            List<UnitsTime> allItems;
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {

                // The name is passed as a query parameter through the {0} placeholder; a null name
                // becomes an empty string, so the query never matches rows whose UnitTimeValue is
                // NULL.
                allItems = context.ExecuteStoreQuery<UnitsTime>("Select * from UnitsTime Where UnitTimeValue={0}", name ?? string.Empty).ToList();

            }
            if (allItems.Count != 1)
            {
                return null;
            }

            return allItems[0];
        }

        /// <summary>
        /// Gibt einen einzelnen Eintrag zurück
        /// </summary>
        /// <param name="code">Code der Entität</param>
        public static UnitsTime GetDataByFSIBitCode(Int64 code)
        {
            List<UnitsTime> allItems;
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {

                // Same pattern as GetData: a code of 7 yields "Where UnitTimeFSIBitCode=7", and
                // rows with a NULL code never match.
                allItems = context.ExecuteStoreQuery<UnitsTime>("Select * from UnitsTime Where UnitTimeFSIBitCode=" + code.ToString()).ToList();

            }
            if (allItems.Count != 1)
            {
                return null;
            }

            return allItems[0];
        }

        #endregion

        #region Helpfunctions DB

        /// <summary>
        /// Speichert die Klasse im Context
        /// </summary>
        public void Save()
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // A key of zero or less marks an object that has not been stored yet, so it is
                // added and inserted on SaveChanges.
                if (this.UnitTimeId <= 0)
                {
                    context.UnitsTime.AddObject(this);
                }
                else if (this.UnitTimeId > 0)
                {
                    // Loading the stored row attaches an entity with the same key to this context,
                    // which ApplyCurrentValues needs as its target; Single throws if there is no
                    // such row or more than one.
                    UnitsTime item = context.UnitsTime.Single(p => p.UnitTimeId == UnitTimeId);

                    // Copies this object's scalar values onto the attached entity, so only changed
                    // columns are marked modified.
                    context.UnitsTime.ApplyCurrentValues(this);
                }

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Löscht die Klasse aus dem Context
        /// </summary>
        public void Delete()
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // The row is loaded into this context first because DeleteObject works only on an
                // attached entity; a missing id makes Single throw before anything is deleted.
                UnitsTime item = context.UnitsTime.Single(p => p.UnitTimeId == UnitTimeId);

                context.UnitsTime.DeleteObject(item);

                context.SaveChanges();
            }
        }

        #endregion


    }
}
