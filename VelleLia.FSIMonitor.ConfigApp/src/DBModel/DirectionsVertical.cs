/*
 * Maps one row of the DirectionsVertical table in the FSIMonitorModel entity model to an Entity
 * Framework EntityObject, with change-reported scalar properties and navigation properties
 * resolved through the relationship manager. The static GetAll and GetData methods read rows with
 * raw SQL, while Save and Delete write through the context's DirectionsVertical object set. Each
 * data method opens and disposes its own FSIMonitorEntities context, so no context is shared
 * between calls. Save chooses between insert and update from the sign of DirectionVerticalId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="DirectionsVertical")]
    public class DirectionsVertical : EntityObject
    {
        /// <summary>
        /// Sets only the three non-nullable columns; DirectionVerticalValue stays null until
        /// assigned.
        /// </summary>
        public static DirectionsVertical CreateDirectionsVertical(global::System.Int64 directionVerticalId, global::System.Int64 directionVerticalDirectionId, global::System.Int64 directionVerticalOppositeId)
        {
            return new DirectionsVertical
            {
                DirectionVerticalId = directionVerticalId, 
                DirectionVerticalDirectionId = directionVerticalDirectionId, 
                DirectionVerticalOppositeId = directionVerticalOppositeId
            };
        }

        private global::System.Int64 _DirectionVerticalId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 DirectionVerticalId
        {
            get
            {
                return _DirectionVerticalId;
            }
            set
            {
                // Only the key property skips notification when the value is unchanged, so
                // assigning the same key again raises no changing or changed events; the other
                // setters report on every assignment.
                if (_DirectionVerticalId != value)
                {
                    // The changing and changed reports must bracket the field write so the
                    // object's tracking sees the old and new values in order.
                    ReportPropertyChanging("DirectionVerticalId");
                    _DirectionVerticalId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DirectionVerticalId");
                }
            }
        }
    
        private global::System.String _DirectionVerticalValue;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String DirectionVerticalValue
        {
            get
            {
                return _DirectionVerticalValue;
            }
            set
            {
                ReportPropertyChanging("DirectionVerticalValue");
                // The second argument lets SetValidValue accept null, matching IsNullable=true on
                // this column.
                _DirectionVerticalValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DirectionVerticalValue");
            }
        }
    
        private global::System.Int64 _DirectionVerticalDirectionId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 DirectionVerticalDirectionId
        {
            get
            {
                return _DirectionVerticalDirectionId;
            }
            set
            {
                ReportPropertyChanging("DirectionVerticalDirectionId");
                _DirectionVerticalDirectionId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DirectionVerticalDirectionId");
            }
        }
    
        private global::System.Int64 _DirectionVerticalOppositeId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 DirectionVerticalOppositeId
        {
            get
            {
                return _DirectionVerticalOppositeId;
            }
            set
            {
                ReportPropertyChanging("DirectionVerticalOppositeId");
                _DirectionVerticalOppositeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DirectionVerticalOppositeId");
            }
        }

        /// <summary>
        /// DirectionsVertical takes part in two separate relationships to ConfigAcceleration
        /// (FK_ConfigAcceleration_2 here and FK_ConfigAcceleration_3 below), so the two collections
        /// hold different related rows.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_2", "ConfigAcceleration")]
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<ConfigAcceleration> ConfigAcceleration
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_2", "ConfigAcceleration");
            }
            set
            {
                // A null assignment is ignored and leaves the current collection in place; a
                // non-null collection is handed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_2", "ConfigAcceleration", value);
                }
            }
        }
    
        /// <summary>
        /// Same target entity as ConfigAcceleration, but resolved through the
        /// FK_ConfigAcceleration_3 relationship.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_3", "ConfigAcceleration")]
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<ConfigAcceleration> ConfigAcceleration1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_3", "ConfigAcceleration");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_3", "ConfigAcceleration", value);
                }
            }
        }

        /// <summary>
        /// As with ConfigAcceleration, ConfigOverspeed and ConfigOverspeed1 follow two different
        /// relationships, FK_ConfigOverspeed_5 and FK_ConfigOverspeed_6.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_5", "ConfigOverspeed")]
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<ConfigOverspeed> ConfigOverspeed
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_5", "ConfigOverspeed");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_5", "ConfigOverspeed", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_6", "ConfigOverspeed")]
        [DataMember()]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<ConfigOverspeed> ConfigOverspeed1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_6", "ConfigOverspeed");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_6", "ConfigOverspeed", value);
                }
            }
        }

        /// <summary>
        /// Reads and writes the single Directions end of FK_DirectionsVertical_0 through the
        /// EntityReference also exposed by DirectionsReference; the getter returns null when the
        /// reference holds no entity.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_DirectionsVertical_0", "Directions")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        public Directions Directions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Directions>("FSIMonitorModel.FK_DirectionsVertical_0", "Directions").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Directions>("FSIMonitorModel.FK_DirectionsVertical_0", "Directions").Value = value;
            }
        }
        /// <summary>
        /// Hidden from property grids by Browsable(false); assigning null is ignored, like the
        /// collection setters.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Directions> DirectionsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Directions>("FSIMonitorModel.FK_DirectionsVertical_0", "Directions");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Directions>("FSIMonitorModel.FK_DirectionsVertical_0", "Directions", value);
                }
            }
        }

        /// <summary>
        /// Carries no Edm or DataMember attribute, so it is not mapped to a column and is not part
        /// of the data contract; it only holds text the caller sets.
        /// </summary>
        private string _displayText;
        public string DisplayText
        {
            get { return _displayText; }
            set { _displayText = value; }
        }


        public static List<DirectionsVertical> GetAll()
        {
            List<DirectionsVertical> l;

            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // ToList runs inside the using block so the rows are materialized before the
                // context is disposed; the query selects every column so the results can be mapped
                // onto DirectionsVertical.
                l = context.ExecuteStoreQuery<DirectionsVertical>("Select * from DirectionsVertical", new object[] { }).ToList<DirectionsVertical>();
            }

            return l;
        }
        public static DirectionsVertical GetData(long directionVerticalId)
        {
            List<DirectionsVertical> l;

            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // The id is appended as text, so for id 5 the query becomes "Select * from
                // DirectionsVertical Where DirectionVerticalId=5".
                l = context.ExecuteStoreQuery<DirectionsVertical>("Select * from DirectionsVertical Where DirectionVerticalId=" + directionVerticalId.ToString(), new object[] { }).ToList<DirectionsVertical>();
            }

            // Zero matches, and also more than one, both give null rather than an exception.
            if (l.Count != 1) return null;
            return l[0];
        }

        public void Save()
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // A key of zero or below is treated as a new row and added; any positive key is
                // treated as an existing row and updated.
                if (this.DirectionVerticalId <= 0)
                {
                    context.DirectionsVertical.AddObject(this);
                }
                else if (this.DirectionVerticalId > 0)
                {
                    // Loads the stored row into this context by key; ApplyCurrentValues needs an
                    // entity with the same key already attached. Single throws if no row, or more
                    // than one, has this id.
                    var a = context.DirectionsVertical.Single(p => p.DirectionVerticalId == DirectionVerticalId);
                    // Copies this object's scalar values onto the loaded entity, so the context
                    // records them as changes to that row.
                    context.DirectionsVertical.ApplyCurrentValues(this);
                }
                // Writes the insert or update in one call; nothing reaches the database until this
                // point.
                context.SaveChanges();
            }
        }
        public void Delete()
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // The row is reloaded in this method's own context rather than deleting this
                // instance; Single throws if the id matches no row or several rows.
                DirectionsVertical o = context.DirectionsVertical.Single(p => p.DirectionVerticalId == DirectionVerticalId);
                // Only marks the loaded entity as deleted; the delete is sent to the database by
                // SaveChanges on the next line.
                context.DirectionsVertical.DeleteObject(o);
                context.SaveChanges();
            }
        }
    }
}
