/*
 * Gives the DirectionsRotation table an Entity Framework entity class, plus static loaders and
 * instance Save and Delete methods. Every scalar write goes through ReportPropertyChanging and
 * ReportPropertyChanged for change tracking, and the navigation properties reach
 * ConfigAcceleration, ConfigOverspeed and Directions rows through named associations on the
 * RelationshipManager. Each data method creates a fresh FSIMonitorEntities context and disposes it
 * on return, so nothing stays attached between calls. DirectionRotationId decides the write path:
 * zero or less inserts, and a positive key updates the row that already has that key.
 */
namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    [EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="DirectionsRotation")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DirectionsRotation : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new DirectionsRotation object.
        /// </summary>
        /// <param name="directionRotationId">Initial value of the DirectionRotationId property.</param>
        /// <param name="directionRotationDirectionId">Initial value of the DirectionRotationDirectionId property.</param>
        /// <param name="directionRotationOppositeId">Initial value of the DirectionRotationOppositeId property.</param>
        public static DirectionsRotation CreateDirectionsRotation(global::System.Int64 directionRotationId, global::System.Int64 directionRotationDirectionId, global::System.Int64 directionRotationOppositeId)
        {
            // Only the three non-nullable columns are set, and DirectionRotationValue keeps its
            // default null. Passing 0 as directionRotationId leaves the key unchanged and prepares
            // the object for an insert on Save.
            DirectionsRotation directionsRotation = new DirectionsRotation();
            directionsRotation.DirectionRotationId = directionRotationId;
            directionsRotation.DirectionRotationDirectionId = directionRotationDirectionId;
            directionsRotation.DirectionRotationOppositeId = directionRotationOppositeId;
            return directionsRotation;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 DirectionRotationId
        {
            get
            {
                return _DirectionRotationId;
            }
            set
            {
                // Because of the equality guard, an unchanged key triggers neither the
                // notifications nor the partial hooks. The non-key setters have no such guard.
                if (_DirectionRotationId != value)
                {
                    OnDirectionRotationIdChanging(value);
                    ReportPropertyChanging("DirectionRotationId");
                    // The Changing report must come before the field write and the Changed report
                    // after it, so the tracker can capture the old and new values around the
                    // assignment.
                    _DirectionRotationId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DirectionRotationId");
                    OnDirectionRotationIdChanged();
                }
            }
        }
        private global::System.Int64 _DirectionRotationId;
        partial void OnDirectionRotationIdChanging(global::System.Int64 value);
        partial void OnDirectionRotationIdChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DirectionRotationValue
        {
            get
            {
                return _DirectionRotationValue;
            }
            set
            {
                OnDirectionRotationValueChanging(value);
                ReportPropertyChanging("DirectionRotationValue");
                // The second argument marks the column nullable, so null is stored instead of
                // raising a ConstraintException.
                _DirectionRotationValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DirectionRotationValue");
                OnDirectionRotationValueChanged();
            }
        }
        private global::System.String _DirectionRotationValue;
        partial void OnDirectionRotationValueChanging(global::System.String value);
        partial void OnDirectionRotationValueChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 DirectionRotationDirectionId
        {
            get
            {
                return _DirectionRotationDirectionId;
            }
            set
            {
                OnDirectionRotationDirectionIdChanging(value);
                ReportPropertyChanging("DirectionRotationDirectionId");
                // SetValidValue for Int64 returns the value unchanged, so any number, including
                // zero or a negative one, is accepted here and in DirectionRotationOppositeId.
                _DirectionRotationDirectionId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DirectionRotationDirectionId");
                OnDirectionRotationDirectionIdChanged();
            }
        }
        private global::System.Int64 _DirectionRotationDirectionId;
        partial void OnDirectionRotationDirectionIdChanging(global::System.Int64 value);
        partial void OnDirectionRotationDirectionIdChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 DirectionRotationOppositeId
        {
            get
            {
                return _DirectionRotationOppositeId;
            }
            set
            {
                OnDirectionRotationOppositeIdChanging(value);
                ReportPropertyChanging("DirectionRotationOppositeId");
                _DirectionRotationOppositeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DirectionRotationOppositeId");
                OnDirectionRotationOppositeIdChanged();
            }
        }
        private global::System.Int64 _DirectionRotationOppositeId;
        partial void OnDirectionRotationOppositeIdChanging(global::System.Int64 value);
        partial void OnDirectionRotationOppositeIdChanged();

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// ConfigAcceleration and ConfigAcceleration1 both hold ConfigAcceleration rows, but
        /// through different associations, FK_ConfigAcceleration_4 and FK_ConfigAcceleration_5. A
        /// row can therefore appear in one, the other or both. ConfigOverspeed and ConfigOverspeed1
        /// pair FK_ConfigOverspeed_7 and FK_ConfigOverspeed_8 the same way.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_4", "ConfigAcceleration")]
        public EntityCollection<ConfigAcceleration> ConfigAcceleration
        {
            get
            {
                // Nothing here queries the database; the collection is whatever the
                // RelationshipManager holds, which is empty for objects materialized by GetAll or
                // GetData.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_4", "ConfigAcceleration");
            }
            set
            {
                // Null is ignored, so this setter cannot detach the collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_4", "ConfigAcceleration", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_5", "ConfigAcceleration")]
        public EntityCollection<ConfigAcceleration> ConfigAcceleration1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_5", "ConfigAcceleration");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_5", "ConfigAcceleration", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_7", "ConfigOverspeed")]
        public EntityCollection<ConfigOverspeed> ConfigOverspeed
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_7", "ConfigOverspeed");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_7", "ConfigOverspeed", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_8", "ConfigOverspeed")]
        public EntityCollection<ConfigOverspeed> ConfigOverspeed1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_8", "ConfigOverspeed");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_8", "ConfigOverspeed", value);
                }
            }
        }
        
        /// <summary>
        /// Reads and writes Value on the EntityReference for FK_DirectionsRotation_0. On a detached
        /// object that was never loaded, the getter returns null.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_DirectionsRotation_0", "Directions")]
        public Directions Directions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Directions>("FSIMonitorModel.FK_DirectionsRotation_0", "Directions").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Directions>("FSIMonitorModel.FK_DirectionsRotation_0", "Directions").Value = value;
            }
        }
        /// <summary>
        /// Exposes the same EntityReference that Directions uses, whole, for Load or EntityKey
        /// access. A null assignment is ignored, and Browsable(false) hides it from designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Directions> DirectionsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Directions>("FSIMonitorModel.FK_DirectionsRotation_0", "Directions");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Directions>("FSIMonitorModel.FK_DirectionsRotation_0", "Directions", value);
                }
            }
        }
        
        #endregion

        /// <summary>
        /// Not an EDM property and not a data member, so it is not tracked, not written by
        /// DataContract serialization and not saved. It exists only in memory.
        /// </summary>
        private String _displayText;
        public String DisplayText
        {
            get { return _displayText; }
            set { _displayText = value; }
        }

        /// <summary>
        /// Returns every row as a new DirectionsRotation; an empty table yields an empty list.
        /// </summary>
        public static List<DirectionsRotation> GetAll()
        {
            using (FSIMonitorEntities ctx = new FSIMonitorEntities())
            {
                // ToList must finish before the using block disposes the context, because the
                // ObjectResult from ExecuteStoreQuery is read from the store as it is enumerated.
                return ctx.ExecuteStoreQuery<DirectionsRotation>("Select * from DirectionsRotation").ToList();
            }
        }

        public static DirectionsRotation GetData(long directionRotationId)
        {
            using (FSIMonitorEntities ctx = new FSIMonitorEntities())
            {
                // The id travels as a store parameter built from the {0} placeholder, not as text
                // concatenated into the SQL.
                List<DirectionsRotation> data = ctx.ExecuteStoreQuery<DirectionsRotation>("Select * from DirectionsRotation Where DirectionRotationId={0}", directionRotationId).ToList();

                // A missing key returns null. For example, GetData(7) with no row 7 gives null,
                // and two rows sharing the id would also give null.
                if (data.Count != 1) return null;
                return data[0];
            }
        }

        public void Save()
        {
            using (FSIMonitorEntities ctx = new FSIMonitorEntities())
            {
                // A DirectionRotationId of 0 or -1 both mean new: AddObject puts this instance
                // into the Added state and SaveChanges inserts it.
                if (DirectionRotationId <= 0)
                {
                    ctx.DirectionsRotation.AddObject(this);
                }
                else if (DirectionRotationId > 0)
                {
                    // The unused item loads the existing row into ctx, which ApplyCurrentValues
                    // requires; without it there would be no tracked entity to update. A key with
                    // no stored row makes Single throw before anything is written.
                    DirectionsRotation item = ctx.DirectionsRotation.Single(p => p.DirectionRotationId == DirectionRotationId);
                    // The scalar values of this detached object are copied onto the tracked one,
                    // so only mapped columns are updated. Relationships and DisplayText are left
                    // as stored.
                    ctx.DirectionsRotation.ApplyCurrentValues(this);
                }
                // Both branches share this call, and until it runs neither the insert nor the
                // update reaches the database.
                ctx.SaveChanges();
            }
        }

        public void Delete()
        {
            using (FSIMonitorEntities ctx = new FSIMonitorEntities())
            {
                // DeleteObject needs an entity tracked by ctx, and this instance is not tracked,
                // so the row is fetched by key first. A key with no matching row makes Single
                // throw InvalidOperationException.
                DirectionsRotation item = ctx.DirectionsRotation.Single(p => p.DirectionRotationId == DirectionRotationId);
                ctx.DirectionsRotation.DeleteObject(item);
                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// Needed by ExecuteStoreQuery to materialize rows and by CreateDirectionsRotation.
        /// </summary>
        public DirectionsRotation()
        {

        }
    }
}
