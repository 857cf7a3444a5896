/*
 * Maps the UnitsPercent table as an Entity Framework entity and adds static lookups plus instance
 * Save and Delete methods. Each of these methods opens its own short-lived FSIMonitorEntities
 * context and disposes it before returning. Scalar setters report changes through
 * ReportPropertyChanging and ReportPropertyChanged so the change tracker records them. Navigation
 * properties reach the related Units row and the ConfigSetup and MinMax rows through the
 * relationship manager, by relationship and role name. Lookups hand back objects whose context is
 * already disposed, so Save and Delete find the stored row again by UnitPercentId in a fresh
 * context.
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
    [EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="UnitsPercent")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated Code" )]
    public class UnitsPercent : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UnitsPercent object.
        /// </summary>
        /// <param name="unitPercentId">Initial value of the UnitPercentId property.</param>
        /// <param name="unitPercentUnitId">Initial value of the UnitPercentUnitId property.</param>
        public static UnitsPercent CreateUnitsPercent(global::System.Int64 unitPercentId, global::System.Int64 unitPercentUnitId)
        {
            // Only the key and the required unit id are set here; UnitPercentValue,
            // UnitPercentFSIBitCode and DisplayText stay null until assigned.
            UnitsPercent unitsPercent = new UnitsPercent();
            unitsPercent.UnitPercentId = unitPercentId;
            unitsPercent.UnitPercentUnitId = unitPercentUnitId;
            return unitsPercent;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// Entity key; Save treats zero or a negative value as a new row to insert and any positive
        /// value as an existing row to update.
        /// </summary>
        private global::System.Int64 _UnitPercentId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 UnitPercentId
        {
            get
            {
                return _UnitPercentId;
            }
            set
            {
                // Change notifications are raised only when the key actually differs, so assigning
                // the same key again is silent.
                if (_UnitPercentId != value)
                {
                    ReportPropertyChanging("UnitPercentId");
                    _UnitPercentId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UnitPercentId");
                }
            }
        }
        
        /// <summary>
        /// Nullable text column, the value matched by GetDataByValue.
        /// </summary>
        private global::System.String _UnitPercentValue;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UnitPercentValue
        {
            get
            {
                return _UnitPercentValue;
            }
            set
            {
                ReportPropertyChanging("UnitPercentValue");
                // The second argument marks the property as nullable, so null is stored as is
                // instead of being rejected.
                _UnitPercentValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UnitPercentValue");
            }
        }
        
        /// <summary>
        /// Non-nullable column, filled at creation by CreateUnitsPercent.
        /// </summary>
        private global::System.Int64 _UnitPercentUnitId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 UnitPercentUnitId
        {
            get
            {
                return _UnitPercentUnitId;
            }
            set
            {
                ReportPropertyChanging("UnitPercentUnitId");
                _UnitPercentUnitId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnitPercentUnitId");
            }
        }
        
        /// <summary>
        /// Optional code looked up by GetDataByFSIBitCode; rows where it is null are never found by
        /// that lookup, since the SQL compares it with a number.
        /// </summary>
        private Nullable<global::System.Int64> _UnitPercentFSIBitCode;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UnitPercentFSIBitCode
        {
            get
            {
                return _UnitPercentFSIBitCode;
            }
            set
            {
                ReportPropertyChanging("UnitPercentFSIBitCode");
                _UnitPercentFSIBitCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UnitPercentFSIBitCode");
            }
        }

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_7", "ConfigSetup")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods" )]
        [DataMemberAttribute()]
        public EntityCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigSetup> ConfigSetup
        {
            get
            {
                // Resolves the collection by relationship FK_ConfigSetup_7 and target role
                // ConfigSetup.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_7", "ConfigSetup");
            }
            set
            {
                // A null assignment is ignored and leaves the current collection in place; a
                // non-null one is passed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_7", "ConfigSetup", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_MinMax_1", "MinMax")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods" )]
        [DataMemberAttribute()]
        public EntityCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.MinMax> MinMax
        {
            get
            {
                // MinMax rows related through FK_MinMax_1.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.MinMax>("FSIMonitorModel.FK_MinMax_1", "MinMax");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::VelleLia.FSIMonitor.ConfigApp.DBModel.MinMax>("FSIMonitorModel.FK_MinMax_1", "MinMax", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_UnitsPercent_0", "Units")]
        [DataMemberAttribute()]
        public global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units Units
        {
            get
            {
                // Returns null while the reference has been neither loaded nor assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units>("FSIMonitorModel.FK_UnitsPercent_0", "Units").Value;
            }
            // Assigning through Value changes the relationship itself; assigning null removes the
            // link to Units.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units>("FSIMonitorModel.FK_UnitsPercent_0", "Units").Value = value;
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
                // Exposes the EntityReference so callers can Load it or read its EntityKey;
                // BrowsableAttribute(false) keeps it out of property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units>("FSIMonitorModel.FK_UnitsPercent_0", "Units");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::VelleLia.FSIMonitor.ConfigApp.DBModel.Units>("FSIMonitorModel.FK_UnitsPercent_0", "Units", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Holds caller-supplied display text; with no Edm mapping and no DataMember attribute, it
        /// is neither stored in the table nor written by data-contract serialization.
        /// </summary>
        private string _displayText = null;
        public string DisplayText { get { return _displayText; } set { _displayText = value; } }

        public static List<UnitsPercent> GetAll( )
        {
            List<UnitsPercent> units;
		    using (FSIMonitorEntities dbContext = new FSIMonitorEntities())
		    {
                // ToList runs the query while the context is still open; enumerating the results
                // after the using block would fail because the context is disposed.
                units = dbContext.ExecuteStoreQuery<UnitsPercent>("Select * from UnitsPercent").ToList();
            }
            return units;
        }

        public static UnitsPercent GetData(long UnitPercentid)
        {
            List<UnitsPercent> unitsPercent;
		    using (FSIMonitorEntities dbContext = new FSIMonitorEntities())
		    {
                unitsPercent = dbContext.ExecuteStoreQuery<UnitsPercent>("Select * from UnitsPercent Where UnitPercentId=" + UnitPercentid.ToString()).ToList();
            }

            // Both no match and more than one match yield null, so an id with no row returns null
            // rather than throwing.
            if (unitsPercent.Count != 1) return null;

            return unitsPercent[0];
        }

        public static UnitsPercent GetDataByValue(string name)
        {
            List<UnitsPercent> unitsPercent;
		    using (FSIMonitorEntities dbContext = new FSIMonitorEntities())
		    {
                // ExecuteStoreQuery binds {0} as a store parameter; a null name becomes an empty
                // string, so a null lookup finds rows holding an empty value, never rows whose
                // value is NULL.
                unitsPercent = dbContext.ExecuteStoreQuery<UnitsPercent>("Select * from UnitsPercent Where UnitPercentValue={0}", name ?? string.Empty).ToList();
            }

            // Duplicates also give null: if two rows share the text "x", GetDataByValue("x")
            // returns null.
            if (unitsPercent.Count != 1) return null;

            return unitsPercent[0];
        }

        public static UnitsPercent GetDataByFSIBitCode(long code)
        {
            List<UnitsPercent> unitsPercent;
		    using (FSIMonitorEntities dbContext = new FSIMonitorEntities())
		    {
                // Rows whose code is NULL cannot match this comparison.
                unitsPercent = dbContext.ExecuteStoreQuery<UnitsPercent>("Select * from UnitsPercent Where UnitPercentFSIBitCode=" + code.ToString()).ToList();
            }

            if (unitsPercent.Count != 1) return null;

            return unitsPercent[0];
        }

        public void Save()
        {
            using (FSIMonitorEntities dbContext = new FSIMonitorEntities())
            {
                // A key of zero or less, as left by new UnitsPercent() or CreateUnitsPercent(0,
                // ...), is taken as a new row and added for insertion.
                if (this.UnitPercentId <= 0)
                {
                    dbContext.UnitsPercent.AddObject(this);    
                }
                else if (this.UnitPercentId > 0)
                {
                    // Loading the stored row attaches an entity with this key to the context,
                    // which ApplyCurrentValues needs as its target; if no row has this id, Single
                    // throws InvalidOperationException and nothing is saved.
                    UnitsPercent unitsPercent = dbContext.UnitsPercent.Single(p => p.UnitPercentId == this.UnitPercentId);    
                    // Copies this object's scalar values onto the attached copy with the same key;
                    // relationships are not copied.
                    dbContext.UnitsPercent.ApplyCurrentValues(this);
                }
                // One SaveChanges call covers either branch; nothing reaches the database before
                // it.
                dbContext.SaveChanges();                
            }
        }

        public void Delete()
        {
            using (FSIMonitorEntities dbContext = new FSIMonitorEntities())
            {
                // The row is loaded again because this instance is not attached to the new
                // context; Single throws if no row has the id, so deleting a missing row raises an
                // exception instead of doing nothing.
                UnitsPercent unitsPercent = dbContext.UnitsPercent.Single(p=>p.UnitPercentId == this.UnitPercentId);
                // Marks the loaded copy as deleted; this instance itself keeps its values and key.
                dbContext.UnitsPercent.DeleteObject(unitsPercent);
                dbContext.SaveChanges();                
            }
        }
    }
    
    #endregion
}
