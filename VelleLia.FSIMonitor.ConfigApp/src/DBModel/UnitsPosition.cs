/*
 * Maps the UnitsPosition table as an Entity Framework entity with fixed, end-limit and standstill
 * flags, and adds static queries plus instance Save and Delete methods. Each of these methods
 * opens its own FSIMonitorEntities context and disposes it before returning. Scalar setters report
 * changes through ReportPropertyChanging and ReportPropertyChanged so tracking sees them.
 * Navigation properties reach the related Units row, MinMax rows and three separate ConfigSetup
 * collections through the relationship manager. List queries return every matching row, while
 * single-row lookups return null unless exactly one row matches. Save and Delete locate the stored
 * row again by UnitPositionId in a fresh context, because returned objects have lost theirs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="UnitsPosition")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated Code" )]
    public class UnitsPosition : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UnitsPosition object.
        /// </summary>
        /// <param name="unitPositionId">Initial value of the UnitPositionId property.</param>
        /// <param name="unitPositionUnitId">Initial value of the UnitPositionUnitId property.</param>
        public static UnitsPosition CreateUnitsPosition(global::System.Int64 unitPositionId, global::System.Int64 unitPositionUnitId)
        {
            // Only the key and the required unit id are filled; the value, the code and the three
            // flags stay null.
            UnitsPosition unitsPosition = new UnitsPosition();
            unitsPosition.UnitPositionId = unitPositionId;
            unitsPosition.UnitPositionUnitId = unitPositionUnitId;
            return unitsPosition;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// Entity key; zero or below makes Save insert, and any positive value makes it update the
        /// stored row with this id.
        /// </summary>
        private global::System.Int64 _UnitPositionId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 UnitPositionId
        {
            get
            {
                return _UnitPositionId;
            }
            set
            {
                // Same-value assignments are skipped, so setting the key to what it already holds
                // raises no notifications.
                if (_UnitPositionId != value)
                {
                    ReportPropertyChanging("UnitPositionId");
                    _UnitPositionId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UnitPositionId");
                }
            }
        }
        
        /// <summary>
        /// Nullable text column, the value matched by GetDataByValue.
        /// </summary>
        private global::System.String _UnitPositionValue;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UnitPositionValue
        {
            get
            {
                return _UnitPositionValue;
            }
            set
            {
                ReportPropertyChanging("UnitPositionValue");
                // Passing true allows null, so clearing the text stores null instead of raising an
                // error.
                _UnitPositionValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UnitPositionValue");
            }
        }
        
        /// <summary>
        /// Non-nullable column, set at creation; GetFixedData filters on it together with
        /// UnitPositionFixed.
        /// </summary>
        private global::System.Int64 _UnitPositionUnitId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 UnitPositionUnitId
        {
            get
            {
                return _UnitPositionUnitId;
            }
            set
            {
                ReportPropertyChanging("UnitPositionUnitId");
                _UnitPositionUnitId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnitPositionUnitId");
            }
        }
        
        /// <summary>
        /// Null, false and true are distinct states; GetFixedData matches only rows stored as 1, so
        /// null and false both count as not fixed there.
        /// </summary>
        private Nullable<global::System.Boolean> _UnitPositionFixed;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> UnitPositionFixed
        {
            get
            {
                return _UnitPositionFixed;
            }
            set
            {
                ReportPropertyChanging("UnitPositionFixed");
                _UnitPositionFixed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnitPositionFixed");
            }
        }
        
        /// <summary>
        /// Optional code read by GetDataByFSIBitCode; a null code never satisfies that numeric
        /// comparison.
        /// </summary>
        private Nullable<global::System.Int64> _UnitPositionFSIBitCode;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UnitPositionFSIBitCode
        {
            get
            {
                return _UnitPositionFSIBitCode;
            }
            set
            {
                ReportPropertyChanging("UnitPositionFSIBitCode");
                _UnitPositionFSIBitCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnitPositionFSIBitCode");
            }
        }
        
        /// <summary>
        /// Tri-state flag read by GetDataByEndLimits, which picks only rows stored as 1.
        /// </summary>
        private Nullable<global::System.Boolean> _UnitPositionEndLimits;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> UnitPositionEndLimits
        {
            get
            {
                return _UnitPositionEndLimits;
            }
            set
            {
                ReportPropertyChanging("UnitPositionEndLimits");
                _UnitPositionEndLimits = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnitPositionEndLimits");
            }
        }
        
        /// <summary>
        /// Tri-state flag read by GetDataByStandstill; rows holding null or false are left out of
        /// that query.
        /// </summary>
        private Nullable<global::System.Boolean> _UnitPositionStandstill;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> UnitPositionStandstill
        {
            get
            {
                return _UnitPositionStandstill;
            }
            set
            {
                ReportPropertyChanging("UnitPositionStandstill");
                _UnitPositionStandstill = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnitPositionStandstill");
            }
        }

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_0", "ConfigSetup")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods" )]
        [DataMemberAttribute()]
        public EntityCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigSetup> ConfigSetup
        {
            get
            {
                // Collection over relationship FK_ConfigSetup_0. ConfigSetup1 and ConfigSetup2 use
                // FK_ConfigSetup_10 and FK_ConfigSetup_6 with the same target role, so ConfigSetup
                // rows can refer to a position through three different links, each listed
                // separately.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_0", "ConfigSetup");
            }
            set
            {
                // Null is ignored; only a non-null collection is passed to
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_0", "ConfigSetup", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_10", "ConfigSetup")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods" )]
        [DataMemberAttribute()]
        public EntityCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigSetup> ConfigSetup1
        {
            get
            {
                // Holds only the rows linked through FK_ConfigSetup_10, not those in ConfigSetup
                // or ConfigSetup2.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_10", "ConfigSetup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_10", "ConfigSetup", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_6", "ConfigSetup")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods" )]
        [DataMemberAttribute()]
        public EntityCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigSetup> ConfigSetup2
        {
            get
            {
                // Holds only the rows linked through FK_ConfigSetup_6.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_6", "ConfigSetup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_6", "ConfigSetup", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_MinMax_5", "MinMax")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods" )]
        [DataMemberAttribute()]
        public EntityCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.MinMax> MinMax
        {
            get
            {
                // MinMax rows related through FK_MinMax_5.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.MinMax>("FSIMonitorModel.FK_MinMax_5", "MinMax");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.MinMax>("FSIMonitorModel.FK_MinMax_5", "MinMax", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_UnitsPosition_0", "Units")]
        [DataMemberAttribute()]
        public global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units Units
        {
            get
            {
                // Value is null while the reference has been neither loaded nor assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units>("FSIMonitorModel.FK_UnitsPosition_0", "Units").Value;
            }
            // Assigning a Units object or null changes the link, not any Units data.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units>("FSIMonitorModel.FK_UnitsPosition_0", "Units").Value = value;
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
                // Returns the EntityReference so callers can Load it or read its EntityKey;
                // BrowsableAttribute(false) hides it from property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units>("FSIMonitorModel.FK_UnitsPosition_0", "Units");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units>("FSIMonitorModel.FK_UnitsPosition_0", "Units", value);
                }
            }
        }

        #endregion
        /// <summary>
        /// Caller-supplied text with no Edm mapping and no DataMember attribute, so it is not
        /// persisted and not part of data-contract serialization; objects returned by the queries
        /// start with it null.
        /// </summary>
        private string _displayText = null;
        public string DisplayText { get { return _displayText; } set { _displayText = value; } }
        
        public static List<UnitsPosition> GetAll( )
        {
            List<UnitsPosition> unitsPosition;
		    using (FSIMonitorEntities dbContext = new FSIMonitorEntities())
		    {
                // ToList completes the query before the using block disposes the context; deferred
                // enumeration after disposal would fail.
                unitsPosition = dbContext.ExecuteStoreQuery<UnitsPosition>("Select * from UnitsPosition").ToList();
            }
            return unitsPosition;
        }

        public static List<UnitsPosition> GetDataByStandstill()
        {
            List<UnitsPosition> unitsPosition;
		    using (FSIMonitorEntities dbContext = new FSIMonitorEntities())
		    {
                // Returns only rows whose standstill bit equals 1; the list is empty, not null,
                // when none match.
                unitsPosition = dbContext.ExecuteStoreQuery<UnitsPosition>("Select * from UnitsPosition Where UnitPositionStandstill=1").ToList();
            }
            return unitsPosition;
            
        }

        public static List<UnitsPosition> GetDataByEndLimits()
        {
            List<UnitsPosition> unitsPosition;
		    using (FSIMonitorEntities dbContext = new FSIMonitorEntities())
		    {
                // Returns only rows whose end-limits bit equals 1; the list is empty when none
                // match.
                unitsPosition = dbContext.ExecuteStoreQuery<UnitsPosition>("Select * from UnitsPosition Where UnitPositionEndLimits=1").ToList();
            }
            return unitsPosition;
            
        }

        public static UnitsPosition GetData(long unitPositionId)
        {
            List<UnitsPosition> unitsPosition;
		    using (FSIMonitorEntities dbContext = new FSIMonitorEntities())
		    {
                // Matches on the key, so at most one row is expected.
                unitsPosition = dbContext.ExecuteStoreQuery<UnitsPosition>("Select * from UnitsPosition Where UnitPositionId=" + unitPositionId.ToString()).ToList();
            }

            // A missing id yields null instead of an exception.
            if (unitsPosition.Count != 1) return null;

            return unitsPosition[0];
        }

        public static UnitsPosition GetDataByValue(string name)
        {
            List<UnitsPosition> unitsPosition;
		    using (FSIMonitorEntities dbContext = new FSIMonitorEntities())
		    {
                // ExecuteStoreQuery binds {0} as a parameter; a null name becomes an empty string,
                // so it matches empty values and never NULL ones.
                unitsPosition = dbContext.ExecuteStoreQuery<UnitsPosition>("Select * from UnitsPosition Where UnitPositionValue={0}", name ?? string.Empty).ToList();
            }

            // No match and duplicates both return null; for example, two rows both valued "x" make
            // GetDataByValue("x") return null.
            if (unitsPosition.Count != 1) return null;

            return unitsPosition[0];
        }

        public static UnitsPosition GetDataByFSIBitCode(long code)
        {
            List<UnitsPosition> unitsPosition;
		    using (FSIMonitorEntities dbContext = new FSIMonitorEntities())
		    {
                // Rows whose code is NULL cannot match this comparison.
                unitsPosition = dbContext.ExecuteStoreQuery<UnitsPosition>("Select * from UnitsPosition Where UnitPositionFSIBitCode=" + code.ToString()).ToList();
            }

            if (unitsPosition.Count != 1) return null;

            return unitsPosition[0];
        }

        public static UnitsPosition GetFixedData(long unitPositionUnitId) 
        {
            List<UnitsPosition> unitsPosition;
		    using (FSIMonitorEntities dbContext = new FSIMonitorEntities())
		    {
                // A row must have the fixed bit set to 1 and the given unit id to match.
                unitsPosition = dbContext.ExecuteStoreQuery<UnitsPosition>("Select * from UnitsPosition Where UnitPositionFixed=1 And UnitPositionUnitId=" + unitPositionUnitId.ToString()).ToList();
            }

            // A unit with no fixed position gives null, and so does a unit with two or more, so
            // callers cannot tell those cases apart.
            if (unitsPosition.Count != 1) return null;

            return unitsPosition[0];
        }

        public void Save()
        {
            using (FSIMonitorEntities dbContext = new FSIMonitorEntities())
            {
                // With a zero or negative key the object is added to the context and inserted by
                // SaveChanges.
                if (this.UnitPositionId <= 0)
                {
                    dbContext.UnitsPosition.AddObject(this);    
                }
                else if (this.UnitPositionId > 0)
                {
                    // Loading the row by key attaches a copy for ApplyCurrentValues to target;
                    // Single throws InvalidOperationException when no row has this id, and then
                    // nothing is saved.
                    UnitsPosition unitsPosition = dbContext.UnitsPosition.Single(p => p.UnitPositionId == this.UnitPositionId);   
                    // Copies this object's scalar values onto the attached copy with the matching
                    // entity key; relationships are not copied.
                    dbContext.UnitsPosition.ApplyCurrentValues(this);
                }
                // A single SaveChanges call writes either the insert or the update.
                dbContext.SaveChanges();                
            }
        }

        public void Delete()
        {
            using (FSIMonitorEntities dbContext = new FSIMonitorEntities())
            {
                // The row is loaded again by id because this instance is not attached to the new
                // context; Single throws if the row no longer exists.
                UnitsPosition unitsPosition = dbContext.UnitsPosition.Single(p=>p.UnitPositionId == this.UnitPositionId);
                // Marks the loaded copy as deleted; this instance itself is unchanged and still
                // holds its key.
                dbContext.UnitsPosition.DeleteObject(unitsPosition);
                dbContext.SaveChanges();                
            }
        }
    }
    
    #endregion
}
