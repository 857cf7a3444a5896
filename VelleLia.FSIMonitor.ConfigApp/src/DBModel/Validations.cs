/*
 * Maps one row of the Validations table as an Entity Framework entity with a key, a name, a
 * nullable ValidationValue flag and six nullable flags for the validation types setup, standstill,
 * endlimits, overspeed, acceleration and acknowledge. The static methods each open a short-lived
 * FSIMonitorEntities context, run a raw SQL query and return the materialized rows after the
 * context is disposed. Each GetAllNotConfigured method selects the rows where its type flag is 1
 * and ValidationValue is 0. Save stores an object in its own context, using the same key
 * convention as the other entities: a key of zero or less inserts, and a positive key updates.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    /// <summary>
    /// These attributes tie the class to the Validations type of the FSIMonitorModel model;
    /// IsReference makes the data contract serializer keep shared object references.
    /// </summary>
    [EdmEntityType(NamespaceName = "FSIMonitorModel", Name = "Validations")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class Validations : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Sets only the key; the name and all flags start as null.
        /// </summary>
        public static Validations CreateValidations(Int64 validationId)
        {
            return new Validations { ValidationId = validationId };
        }

        #endregion Factory Method

        #region Primitive Properties

        private Int64 _ValidationId;
        [DataMemberAttribute()]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public Int64 ValidationId
        {
            get
            {
                return _ValidationId;
            }
            set
            {
                // Unlike the other setters, the key setter raises no notifications when the
                // assigned value equals the current one.
                if (_ValidationId != value)
                {
                    ReportPropertyChanging("ValidationId");
                    _ValidationId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidationId");
                }
            }
        }

        private String _ValidationName;
        [DataMemberAttribute()]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public String ValidationName
        {
            get
            {
                return _ValidationName;
            }
            set
            {
                ReportPropertyChanging("ValidationName");
                // The true argument lets the name be null, which matches IsNullable = true.
                _ValidationName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ValidationName");
            }
        }

        /// <summary>
        /// The queries below treat a ValidationValue of 0 (false) as not configured; a NULL value
        /// matches neither 0 nor 1 in SQL, so such rows appear in none of the GetAllNotConfigured
        /// results.
        /// </summary>
        private Boolean? _ValidationValue;
        [DataMemberAttribute()]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Boolean? ValidationValue
        {
            get
            {
                return _ValidationValue;
            }
            set
            {
                ReportPropertyChanging("ValidationValue");
                _ValidationValue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ValidationValue");
            }
        }

        /// <summary>
        /// Each type flag is tested with =1 by its query, so a row is selected only when the flag
        /// is explicitly true; false or NULL leaves the row out.
        /// </summary>
        private Boolean? _ValidationTypeSetup;
        [DataMemberAttribute()]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Boolean? ValidationTypeSetup
        {
            get
            {
                return _ValidationTypeSetup;
            }
            set
            {
                ReportPropertyChanging("ValidationTypeSetup");
                _ValidationTypeSetup = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ValidationTypeSetup");
            }
        }

        private Boolean? _ValidationTypeStandstill;
        [DataMemberAttribute()]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Boolean? ValidationTypeStandstill
        {
            get
            {
                return _ValidationTypeStandstill;
            }
            set
            {
                ReportPropertyChanging("ValidationTypeStandstill");
                _ValidationTypeStandstill = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ValidationTypeStandstill");
            }
        }

        private Boolean? _ValidationTypeEndlimits;
        [DataMemberAttribute()]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Boolean? ValidationTypeEndlimits
        {
            get
            {
                return _ValidationTypeEndlimits;
            }
            set
            {
                ReportPropertyChanging("ValidationTypeEndlimits");
                _ValidationTypeEndlimits = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ValidationTypeEndlimits");
            }
        }

        private Boolean? _ValidationTypeOverspeed;
        [DataMemberAttribute()]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Boolean? ValidationTypeOverspeed
        {
            get
            {
                return _ValidationTypeOverspeed;
            }
            set
            {
                ReportPropertyChanging("ValidationTypeOverspeed");
                _ValidationTypeOverspeed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ValidationTypeOverspeed");
            }
        }

        private Boolean? _ValidationTypeAcceleration;
        [DataMemberAttribute()]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Boolean? ValidationTypeAcceleration
        {
            get
            {
                return _ValidationTypeAcceleration;
            }
            set
            {
                ReportPropertyChanging("ValidationTypeAcceleration");
                _ValidationTypeAcceleration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ValidationTypeAcceleration");
            }
        }

        private Boolean? _ValidationTypeAcknowledge;
        [DataMemberAttribute()]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Boolean? ValidationTypeAcknowledge
        {
            get
            {
                return _ValidationTypeAcknowledge;
            }
            set
            {
                ReportPropertyChanging("ValidationTypeAcknowledge");
                _ValidationTypeAcknowledge = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ValidationTypeAcknowledge");
            }
        }


        #endregion Primitive Properties

        #region Static Methods

        /// <summary>
        /// Gibt alle Einträge zurück
        /// </summary>
        public static List<Validations> GetAll()
        {
            List<Validations> allItems;

            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {

                // Returns every row without filtering or ordering, so row order depends on the
                // database.
                allItems = context.ExecuteStoreQuery<Validations>("Select * from Validations").ToList();

            }
            return allItems;
        }

        /// <summary>
        /// Gibt alle Einträge zurück, die noch nicht konfiguriert wurden.
        /// </summary>
        public static List<Validations> GetAllNotConfiguredSetupData()
        {
            List<Validations> allItems;

            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {

                // For example, a row with ValidationTypeSetup true and ValidationValue false is
                // returned, while the same row with ValidationValue true or NULL is not.
                allItems = context.ExecuteStoreQuery<Validations>("Select * from Validations Where ValidationTypeSetup=1 And ValidationValue=0").ToList();

            }
            return allItems;
        }

        /// <summary>
        /// Gibt alle Einträge zurück, die noch nicht konfiguriert wurden.
        /// </summary>
        public static List<Validations> GetAllNotConfiguredStandstillData()
        {
            List<Validations> allItems;

            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {

                // Same filter shape as the setup query, applied to the standstill flag; a row with
                // several type flags set can appear in more than one of these lists.
                allItems = context.ExecuteStoreQuery<Validations>("Select * from Validations Where ValidationTypeStandstill=1 And ValidationValue=0").ToList();

            }
            return allItems;
        }

        /// <summary>
        /// Gibt alle Einträge zurück, die noch nicht konfiguriert wurden.
        /// </summary>
        public static List<Validations> GetAllNotConfiguredEndlimitsData()
        {
            List<Validations> allItems;

            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {

                // Selects rows flagged for endlimits whose ValidationValue is still 0.
                allItems = context.ExecuteStoreQuery<Validations>("Select * from Validations Where ValidationTypeEndlimits=1 And ValidationValue=0").ToList();

            }
            return allItems;
        }

        /// <summary>
        /// Gibt alle Einträge zurück, die noch nicht konfiguriert wurden.
        /// </summary>
        public static List<Validations> GetAllNotConfiguredOverspeedData()
        {
            List<Validations> allItems;

            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {

                // Selects rows flagged for overspeed whose ValidationValue is still 0.
                allItems = context.ExecuteStoreQuery<Validations>("Select * from Validations Where ValidationTypeOverspeed=1 And ValidationValue=0").ToList();

            }
            return allItems;
        }

        /// <summary>
        /// Gibt alle Einträge zurück, die noch nicht konfiguriert wurden.
        /// </summary>
        public static List<Validations> GetAllNotConfiguredAccelerationData()
        {
            List<Validations> allItems;

            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {

                // Selects rows flagged for acceleration whose ValidationValue is still 0.
                allItems = context.ExecuteStoreQuery<Validations>("Select * from Validations Where ValidationTypeAcceleration=1 And ValidationValue=0").ToList();

            }
            return allItems;
        }

        /// <summary>
        /// Gibt alle Einträge zurück, die noch nicht konfiguriert wurden.
        /// </summary>
        public static List<Validations> GetAllNotConfiguredAcknowledgeData()
        {
            List<Validations> allItems;

            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {

                // Selects rows flagged for acknowledge whose ValidationValue is still 0.
                allItems = context.ExecuteStoreQuery<Validations>("Select * from Validations Where ValidationTypeAcknowledge=1 And ValidationValue=0").ToList();

            }
            return allItems;
        }


        /// <summary>
        /// Gibt einen einzelnen Eintrag zurück
        /// </summary>
        /// <param name="name">Name der Entität</param>
        public static Validations GetDataByName(string name)
        {
            List<Validations> allItems;
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {

                // The name is sent as a parameter through the {0} placeholder; a null name is
                // replaced by an empty string, so rows whose ValidationName is NULL are never
                // found.
                allItems = context.ExecuteStoreQuery<Validations>("Select * from Validations Where ValidationName={0}", name ?? string.Empty).ToList();

            }
            // Duplicate names are treated like a missing name: with zero rows or two or more, the
            // result is null.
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
                // A key of zero or less marks a new object, which AddObject queues for insertion.
                if (this.ValidationId <= 0)
                {
                    context.Validations.AddObject(this);
                }
                else if (this.ValidationId > 0)
                {
                    // Loading the stored row attaches an entity with the same key to this context
                    // so that ApplyCurrentValues has a target; Single throws when the id matches
                    // no row.
                    Validations item = context.Validations.Single(p => p.ValidationId == ValidationId);

                    context.Validations.ApplyCurrentValues(this);
                }

                // SaveChanges sends either the insert or the update of changed columns, and the
                // using block disposes the context afterwards.
                context.SaveChanges();
            }
        }

        #endregion
    }
}
