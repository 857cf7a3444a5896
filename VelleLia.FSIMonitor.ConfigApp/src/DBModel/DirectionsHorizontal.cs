/*
 * Maps rows of the DirectionsHorizontal table to an Entity Framework entity and adds helpers that
 * read and write that table. Scalar setters report each write to the change tracker, and
 * navigation properties resolve related ConfigAcceleration, ConfigOverspeed and Directions rows
 * through the RelationshipManager. GetAll, GetData, Save and Delete each open and dispose their
 * own FSIMonitorEntities context, so the objects they return are detached. The expected order is
 * to read with GetAll or GetData, or build with CreateDirectionsHorizontal, then change properties
 * and call Save or Delete. A key of zero or less makes Save insert instead of update.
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
    
    [EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="DirectionsHorizontal")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DirectionsHorizontal : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new DirectionsHorizontal object.
        /// </summary>
        /// <param name="directionHorizontalId">Initial value of the DirectionHorizontalId property.</param>
        /// <param name="directionHorizontalDirectionId">Initial value of the DirectionHorizontalDirectionId property.</param>
        /// <param name="directionHorizontalOppositeId">Initial value of the DirectionHorizontalOppositeId property.</param>
        public static DirectionsHorizontal CreateDirectionsHorizontal(global::System.Int64 directionHorizontalId, global::System.Int64 directionHorizontalDirectionId, global::System.Int64 directionHorizontalOppositeId)
        {
            // DirectionHorizontalValue stays null, which its nullable mapping allows. For example,
            // CreateDirectionsHorizontal(0, 3, 4) yields an object whose Save takes the insert
            // branch because its key is 0.
            DirectionsHorizontal directionsHorizontal = new DirectionsHorizontal();
            directionsHorizontal.DirectionHorizontalId = directionHorizontalId;
            directionsHorizontal.DirectionHorizontalDirectionId = directionHorizontalDirectionId;
            directionsHorizontal.DirectionHorizontalOppositeId = directionHorizontalOppositeId;
            return directionsHorizontal;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 DirectionHorizontalId
        {
            get
            {
                return _DirectionHorizontalId;
            }
            set
            {
                // Only the key setter skips equal values. Assigning the current key, such as 0 on
                // a new object, raises no notification and calls no hook, while the other setters
                // report every assignment.
                if (_DirectionHorizontalId != value)
                {
                    OnDirectionHorizontalIdChanging(value);
                    ReportPropertyChanging("DirectionHorizontalId");
                    // ReportPropertyChanging must precede the write and ReportPropertyChanged must
                    // follow it, so the tracker sees the old value before it is replaced. The
                    // partial hooks do nothing unless another part of this class implements them.
                    _DirectionHorizontalId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DirectionHorizontalId");
                    OnDirectionHorizontalIdChanged();
                }
            }
        }
        private global::System.Int64 _DirectionHorizontalId;
        partial void OnDirectionHorizontalIdChanging(global::System.Int64 value);
        partial void OnDirectionHorizontalIdChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DirectionHorizontalValue
        {
            get
            {
                return _DirectionHorizontalValue;
            }
            set
            {
                OnDirectionHorizontalValueChanging(value);
                ReportPropertyChanging("DirectionHorizontalValue");
                // The true argument permits null; with false, SetValidValue would throw on a null
                // string.
                _DirectionHorizontalValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DirectionHorizontalValue");
                OnDirectionHorizontalValueChanged();
            }
        }
        private global::System.String _DirectionHorizontalValue;
        partial void OnDirectionHorizontalValueChanging(global::System.String value);
        partial void OnDirectionHorizontalValueChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 DirectionHorizontalDirectionId
        {
            get
            {
                return _DirectionHorizontalDirectionId;
            }
            set
            {
                OnDirectionHorizontalDirectionIdChanging(value);
                ReportPropertyChanging("DirectionHorizontalDirectionId");
                _DirectionHorizontalDirectionId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DirectionHorizontalDirectionId");
                OnDirectionHorizontalDirectionIdChanged();
            }
        }
        private global::System.Int64 _DirectionHorizontalDirectionId;
        partial void OnDirectionHorizontalDirectionIdChanging(global::System.Int64 value);
        partial void OnDirectionHorizontalDirectionIdChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 DirectionHorizontalOppositeId
        {
            get
            {
                return _DirectionHorizontalOppositeId;
            }
            set
            {
                OnDirectionHorizontalOppositeIdChanging(value);
                ReportPropertyChanging("DirectionHorizontalOppositeId");
                _DirectionHorizontalOppositeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DirectionHorizontalOppositeId");
                OnDirectionHorizontalOppositeIdChanged();
            }
        }
        private global::System.Int64 _DirectionHorizontalOppositeId;
        partial void OnDirectionHorizontalOppositeIdChanging(global::System.Int64 value);
        partial void OnDirectionHorizontalOppositeIdChanged();

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// Each ConfigAcceleration collection follows its own foreign-key association:
        /// FK_ConfigAcceleration_0 here and FK_ConfigAcceleration_1 on ConfigAcceleration1, so the
        /// two hold different related rows. ConfigOverspeed and ConfigOverspeed1 split
        /// FK_ConfigOverspeed_3 and FK_ConfigOverspeed_4 the same way. XmlIgnore and SoapIgnore
        /// keep these collections out of XML and SOAP output.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_0", "ConfigAcceleration")]
        public EntityCollection<ConfigAcceleration> ConfigAcceleration
        {
            get
            {
                // Objects from GetAll or GetData come back with this collection unloaded, since
                // those queries read only this table.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_0", "ConfigAcceleration");
            }
            set
            {
                // A null assignment is ignored rather than clearing the relationship. The same
                // rule holds for the other collection setters and for DirectionsReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_0", "ConfigAcceleration", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_1", "ConfigAcceleration")]
        public EntityCollection<ConfigAcceleration> ConfigAcceleration1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_1", "ConfigAcceleration");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_1", "ConfigAcceleration", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_3", "ConfigOverspeed")]
        public EntityCollection<ConfigOverspeed> ConfigOverspeed
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_3", "ConfigOverspeed");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_3", "ConfigOverspeed", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_4", "ConfigOverspeed")]
        public EntityCollection<ConfigOverspeed> ConfigOverspeed1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_4", "ConfigOverspeed");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_4", "ConfigOverspeed", value);
                }
            }
        }
        
        /// <summary>
        /// Value is null when the reference is not loaded, which is the case for objects from
        /// GetAll or GetData. Assigning here and assigning through DirectionsReference change the
        /// same EntityReference.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_DirectionsHorizontal_0", "Directions")]
        public Directions Directions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Directions>("FSIMonitorModel.FK_DirectionsHorizontal_0", "Directions").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Directions>("FSIMonitorModel.FK_DirectionsHorizontal_0", "Directions").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for Load or EntityKey access; Browsable(false) hides
        /// it from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Directions> DirectionsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Directions>("FSIMonitorModel.FK_DirectionsHorizontal_0", "Directions");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Directions>("FSIMonitorModel.FK_DirectionsHorizontal_0", "Directions", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Carries no EdmScalarProperty or DataMember attribute, so it is not mapped, raises no
        /// change notification and is never written by Save. It lives only on the in-memory object.
        /// </summary>
        private String _displayText;
        public String DisplayText
        {
            get { return _displayText; }
            set { _displayText = value; }
        }

        public static List<DirectionsHorizontal> GetAll()
        {
            using (FSIMonitorEntities ctx = new FSIMonitorEntities())
            {
                // ToList reads all rows while the context is still open, because the ObjectResult
                // from ExecuteStoreQuery streams them and cannot be used after disposal. An empty
                // table gives an empty list.
                return ctx.ExecuteStoreQuery<DirectionsHorizontal>("Select * from DirectionsHorizontal").ToList();
            }
        }

        public static DirectionsHorizontal GetData(long directionHorizontalId)
        {
            using (FSIMonitorEntities ctx = new FSIMonitorEntities())
            {
                // ExecuteStoreQuery turns {0} into a store parameter holding directionHorizontalId
                // rather than splicing the number into the SQL text.
                List<DirectionsHorizontal> data = ctx.ExecuteStoreQuery<DirectionsHorizontal>("Select * from DirectionsHorizontal Where DirectionHorizontalId={0}", directionHorizontalId).ToList();

                // No match gives null instead of an exception, unlike Save and Delete. For
                // example, GetData(42) on a table without key 42 returns null, and more than one
                // row would also return null.
                if (data.Count != 1) return null;
                return data[0];
            }
        }

        public void Save()
        {
            using (FSIMonitorEntities ctx = new FSIMonitorEntities())
            {
                // Zero or a negative key marks a new object: AddObject attaches this instance as
                // Added and SaveChanges issues an INSERT.
                if (DirectionHorizontalId <= 0)
                {
                    ctx.DirectionsHorizontal.AddObject(this);
                }
                else if (DirectionHorizontalId > 0)
                {
                    // item is never read, but the query is needed because it attaches the stored
                    // row to ctx, giving ApplyCurrentValues a tracked entity with this key. Single
                    // throws InvalidOperationException if no row has the key.
                    DirectionsHorizontal item = ctx.DirectionsHorizontal.Single(p => p.DirectionHorizontalId == DirectionHorizontalId);
                    // Copies this object's scalar values onto that tracked entity so SaveChanges
                    // writes them as an UPDATE. Navigation properties and DisplayText are not
                    // copied.
                    ctx.DirectionsHorizontal.ApplyCurrentValues(this);
                }
                ctx.SaveChanges();
            }
        }

        public void Delete()
        {
            using (FSIMonitorEntities ctx = new FSIMonitorEntities())
            {
                // ctx is new, so it does not track this instance; the row is loaded and the loaded
                // copy is the one deleted. Single throws when the key is missing, so deleting an
                // unsaved or already deleted object raises an exception.
                DirectionsHorizontal item = ctx.DirectionsHorizontal.Single(p => p.DirectionHorizontalId == DirectionHorizontalId);
                ctx.DirectionsHorizontal.DeleteObject(item);
                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// ExecuteStoreQuery materialization in GetAll and GetData needs this public parameterless
        /// constructor, and the factory method uses it as well.
        /// </summary>
        public DirectionsHorizontal()
        {

        }
    }
}
