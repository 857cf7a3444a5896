/*
 * Maps rows of the Directions table to an Entity Framework entity and gives the configuration app
 * static lookups plus per-instance Save and Delete. Each lookup opens its own FSIMonitorEntities
 * context, runs raw SQL through ExecuteStoreQuery and reads the result before that context is
 * disposed. Callers therefore hold entities that no context is tracking. Save and Delete each open
 * a fresh context, find the stored row by DirectionId and write through SaveChanges. The scalar
 * properties report every change to the entity's change tracker. The navigation properties expose
 * related ConfigSetup rows and three other related collections through the relationship manager.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    [Serializable]
    [DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "FSIMonitorModel", Name = "Directions")]
    public partial class Directions : EntityObject
    {
        /// <summary>
        /// Display-only text with no EDM attribute, so it is not part of the mapped entity, setting
        /// it reports nothing to change tracking, and Save does not store it.
        /// </summary>
        private string _displayText;
        public string DisplayText
        {
            get { return _displayText; }
            set { _displayText = value; }
        }

       /// <summary>
       /// Returns every row whose DirectionId is positive, so rows with an id of zero or below are
       /// left out. An empty table gives an empty list, not null. ToList runs inside the using
       /// block so that the rows are read before the context is disposed.
       /// </summary>
       public static List<Directions> GetAll()
        {
            List<Directions> result;
            using (var model = new FSIMonitorEntities())
            {
                result = model.ExecuteStoreQuery<Directions>("Select * from Directions Where DirectionId > 0").ToList<Directions>();
            }
            return result;
        }

        /// <summary>
        /// Looks up one row by key and returns null unless exactly one row comes back. For example,
        /// id 7 runs "Select * from Directions Where DirectionId=7".
        /// </summary>
        public static Directions GetData(long id)
        {
            List<Directions> queryResult;
            using (var model = new FSIMonitorEntities())
            {
                queryResult = model.ExecuteStoreQuery<Directions>("Select * from Directions Where DirectionId=" + id.ToString()).ToList<Directions>();
            }
            if (queryResult.Count != 1)
                return null;
            else
                return queryResult[0];
        }

        /// <summary>
        /// Follows the same pattern as GetData but matches on DirectionFSIBitCode. That column is
        /// not the key, so several rows can share a code, and in that case null is returned, just
        /// as when nothing matches.
        /// </summary>
        public static Directions GetDataByFSIBitCode(long code)
        {
            List<Directions> queryResult;
            using (var model = new FSIMonitorEntities())
            {
                queryResult = model.ExecuteStoreQuery<Directions>("Select * from Directions Where DirectionFSIBitCode=" + code.ToString()).ToList<Directions>();
            }
            if (queryResult.Count != 1)
                return null;
            else
                return queryResult[0];
        }

       /// <summary>
       /// Inserts when DirectionId is zero or negative and otherwise updates the stored row with
       /// this object's mapped scalar values. Either way, one SaveChanges call commits the change.
       /// On insert, this object is added to a context that is disposed when the method returns.
       /// </summary>
       public void Save()
        {
            using (var model = new FSIMonitorEntities())
            {
                if (DirectionId <= 0)
                {
                    model.Directions.AddObject(this);
                }
                else if (DirectionId > 0)
                {
                    // The Single query loads the stored row into this context. ApplyCurrentValues
                    // needs that row, because it copies this object's values onto the tracked
                    // entity that has the same key. Single throws if no row, or more than one row,
                    // has this id.
                    Directions currentValues = model.Directions.Single(p => p.DirectionId == this.DirectionId);
                    model.Directions.ApplyCurrentValues(this);
                }
                model.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes by key. The stored row is loaded into a new context instead of attaching this
        /// object, so this instance can come from any earlier lookup. Single throws when the id is
        /// not found, and then nothing is deleted.
        /// </summary>
        public void Delete()
        {
            using (var model = new FSIMonitorEntities())
            {
                Directions entity = model.Directions.Single(p => p.DirectionId == this.DirectionId);
                model.Directions.DeleteObject(entity);
                model.SaveChanges();
            }
        }

        #region Factory Method
         /// <summary>
         /// Creates a detached instance with only the key set. Nothing is written until Save is
         /// called, and a key of zero or less makes Save insert a new row.
         /// </summary>
         public static Directions CreateDirections(long directionId)
        {
            return new Directions
            {
                DirectionId = directionId
            };
        }
        #endregion
        #region Primitive Properties
         
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public long DirectionId
        {
            get
            {
                return _DirectionId;
            }
            set
            {
                // Setting the same value skips the notifications, so no change is reported. The
                // other scalar setters report a change even when the value is unchanged.
                if (_DirectionId != value)
                {
                    OnDirectionIdChanging(value);
                    ReportPropertyChanging("DirectionId");
                    _DirectionId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DirectionId");
                    OnDirectionIdChanged();
                }
            }
        }
        private long _DirectionId;
        partial void OnDirectionIdChanging(long value);
        partial void OnDirectionIdChanged();
         
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string DirectionValue
        {
            get
            {
                return _DirectionValue;
            }
            set
            {
                OnDirectionValueChanging(value);
                ReportPropertyChanging("DirectionValue");
                // The true argument marks the property as nullable, so null is stored without a
                // validation error.
                _DirectionValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DirectionValue");
                OnDirectionValueChanged();
            }
        }
        private string _DirectionValue;
        partial void OnDirectionValueChanging(string value);
        partial void OnDirectionValueChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> DirectionFSIBitCode
        {
            get
            {
                return _DirectionFSIBitCode;
            }
            set
            {
                OnDirectionFSIBitCodeChanging(value);
                ReportPropertyChanging("DirectionFSIBitCode");
                _DirectionFSIBitCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DirectionFSIBitCode");
                OnDirectionFSIBitCodeChanged();
            }
        }
        private Nullable<long> _DirectionFSIBitCode;
        partial void OnDirectionFSIBitCodeChanging(Nullable<long> value);
        partial void OnDirectionFSIBitCodeChanged();

        #endregion

        #region Navigation Properties

        /// <summary>
        /// The getter returns the collection that the relationship manager keeps for the named
        /// association and target role. The setter ignores null, so assigning null leaves the
        /// current collection in place.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_2", "ConfigSetup")]
        public EntityCollection<ConfigSetup> ConfigSetup
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_2", "ConfigSetup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_2", "ConfigSetup", value);
                }
            }
        }
        
        /// <summary>
        /// Follows the same pattern as ConfigSetup over the FK_DirectionsHorizontal_0 association,
        /// and the Rotation and Vertical collections below follow it too.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_DirectionsHorizontal_0", "DirectionsHorizontal")]
        public EntityCollection<DirectionsHorizontal> DirectionsHorizontal
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DirectionsHorizontal>("FSIMonitorModel.FK_DirectionsHorizontal_0", "DirectionsHorizontal");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DirectionsHorizontal>("FSIMonitorModel.FK_DirectionsHorizontal_0", "DirectionsHorizontal", value);
                }
            }
        }
       
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_DirectionsRotation_0", "DirectionsRotation")]
        public EntityCollection<DirectionsRotation> DirectionsRotation
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DirectionsRotation>("FSIMonitorModel.FK_DirectionsRotation_0", "DirectionsRotation");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DirectionsRotation>("FSIMonitorModel.FK_DirectionsRotation_0", "DirectionsRotation", value);
                }
            }
        }

        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_DirectionsVertical_0", "DirectionsVertical")]
        public EntityCollection<DirectionsVertical> DirectionsVertical
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DirectionsVertical>("FSIMonitorModel.FK_DirectionsVertical_0", "DirectionsVertical");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DirectionsVertical>("FSIMonitorModel.FK_DirectionsVertical_0", "DirectionsVertical", value);
                }
            }
        }
        #endregion
    }
}
