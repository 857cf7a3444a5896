/*
 * Maps one row of the ConfigAcceleration table onto an Entity Framework EntityObject and adds
 * helpers that read and write such rows. Scalar properties keep each column in a private backing
 * field and report every write to the change tracker, and navigation properties reach related
 * DirectionsHorizontal, DirectionsVertical, DirectionsRotation, DigitalInputs, DigitalOutputs and
 * Configurations rows through the RelationshipManager by relationship name. GetAll and
 * GetDataByConfigurationId read rows with raw SQL, and Save and Delete write them. Each of these
 * four methods opens its own FSIMonitorEntities context and disposes it before returning, so no
 * context outlives a call or is shared between calls. Save chooses insert or update from the sign
 * of ConfigAccId.
 */
using System.Collections.Generic;
using System.Linq;

namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    /// <summary>
    /// There are no comments for VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigAcceleration in the schema.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="ConfigAcceleration")]
    public class ConfigAcceleration : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new ConfigAcceleration object.
        /// </summary>
        /// <param name="configAccId">Initial value of the ConfigAccId property.</param>
        /// <param name="configAccConfigurationId">Initial value of the ConfigAccConfigurationId property.</param>
        public static ConfigAcceleration CreateConfigAcceleration(global::System.Int64 configAccId, global::System.Int64 configAccConfigurationId)
        {
            // The object comes from the parameterless constructor, so every nullable column starts
            // as null and only the two non-nullable columns get values. For example,
            // CreateConfigAcceleration(0, 5) gives ConfigAccId 0 and ConfigAccConfigurationId 5,
            // and Save then treats it as a new row because the id is not above zero.
            ConfigAcceleration configAcceleration = new ConfigAcceleration();
            // Goes through the property setter rather than the field. When configAccId is 0, the
            // setter's equality guard skips the write and the default 0 simply stays in place.
            configAcceleration.ConfigAccId = configAccId;
            // The order of these two assignments does not matter, because neither setter reads the
            // other property.
            configAcceleration.ConfigAccConfigurationId = configAccConfigurationId;
            // The returned instance is not attached to any context; it reaches the database only
            // when Save is called on it.
            return configAcceleration;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property ConfigAccId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ConfigAccId
        {
            // Returns the stored key without any database access; the value is whatever was last
            // assigned or materialised by a query.
            get
            {
                return this._ConfigAccId;
            }
            set
            {
                // With the equality guard, assigning the key it already holds raises no
                // notifications. Entity Framework rejects a real change to the key of a tracked
                // entity, so only a genuinely different value reaches the reporting calls below.
                if (this._ConfigAccId != value)
                {
                    // ReportPropertyChanging runs before the field is written so the tracker can
                    // capture the old value; the matching ReportPropertyChanged follows the write.
                    this.ReportPropertyChanging("ConfigAccId");
                    // SetValidValue checks the incoming value against the property's nullability
                    // before it is stored; a non-nullable Int64 accepts any long.
                    this._ConfigAccId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Raised after the write, so change listeners and the tracker see the new key.
                    this.ReportPropertyChanged("ConfigAccId");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key. It is 0 on a new instance, and Save reads it to choose
        /// between insert (0 or below, e.g. -1) and update (above 0, e.g. 7).
        /// </summary>
        private global::System.Int64 _ConfigAccId;
    
        /// <summary>
        /// There are no comments for Property ConfigAccConfigurationId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ConfigAccConfigurationId
        {
            // Returns the configuration id that GetDataByConfigurationId matches against in its
            // WHERE clause.
            get
            {
                return this._ConfigAccConfigurationId;
            }
            // This setter has no equality guard, unlike the key setter. Every assignment, even of
            // the value already held, is reported, so on a tracked entity the column counts as
            // modified.
            set
            {
                this.ReportPropertyChanging("ConfigAccConfigurationId");
                this._ConfigAccConfigurationId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAccConfigurationId");
            }
        }
        /// <summary>
        /// Non-nullable Int64, so it has no way to express a missing value. A new instance holds 0
        /// until assigned, and Save writes that 0 as it stands.
        /// </summary>
        private global::System.Int64 _ConfigAccConfigurationId;
    
        /// <summary>
        /// There are no comments for Property ConfigAccCounts in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigAccCounts
        {
            get
            {
                // Returns null when the column held NULL or the property was never assigned on a
                // new instance.
                return this._ConfigAccCounts;
            }
            set
            {
                // The two notifications bracket the write in this order; without them the change
                // tracker and property-change listeners would not learn of the new value.
                this.ReportPropertyChanging("ConfigAccCounts");
                this._ConfigAccCounts = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAccCounts");
            }
        }
        /// <summary>
        /// Nullable Int64, so null and 0 are distinct values and each is stored as such.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _ConfigAccCounts;
    
        /// <summary>
        /// There are no comments for Property ConfigAcc0AccelerationLimit1 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigAcc0AccelerationLimit1
        {
            get
            {
                // Returns the stored first limit for the 0 prefix, or null when none is set.
                return this._ConfigAcc0AccelerationLimit1;
            }
            // No range check is made here and nothing compares this value with
            // ConfigAcc0AccelerationLimit2; any long, negative included, or null is stored as
            // given.
            set
            {
                this.ReportPropertyChanging("ConfigAcc0AccelerationLimit1");
                this._ConfigAcc0AccelerationLimit1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAcc0AccelerationLimit1");
            }
        }
        /// <summary>
        /// Backing field for the first 0-prefix limit; null stands for a NULL column.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _ConfigAcc0AccelerationLimit1;
    
        /// <summary>
        /// There are no comments for Property ConfigAcc0AccelerationLimit2 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigAcc0AccelerationLimit2
        {
            get
            {
                return this._ConfigAcc0AccelerationLimit2;
            }
            // Changing this limit leaves ConfigAcc0AccelerationLimit1 untouched; the two are saved
            // as separate nullable columns.
            set
            {
                this.ReportPropertyChanging("ConfigAcc0AccelerationLimit2");
                this._ConfigAcc0AccelerationLimit2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAcc0AccelerationLimit2");
            }
        }
        /// <summary>
        /// Backing field for the second 0-prefix limit; it is independent of the first.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _ConfigAcc0AccelerationLimit2;
    
        /// <summary>
        /// There are no comments for Property ConfigAcc1AccelerationLimit1 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigAcc1AccelerationLimit1
        {
            get
            {
                return this._ConfigAcc1AccelerationLimit1;
            }
            // The 1-prefix limits mirror the 0-prefix pair as separate columns, and none of these
            // setters reads or adjusts a sibling value.
            set
            {
                this.ReportPropertyChanging("ConfigAcc1AccelerationLimit1");
                this._ConfigAcc1AccelerationLimit1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAcc1AccelerationLimit1");
            }
        }
        /// <summary>
        /// Backing field for the first 1-prefix limit; it starts as null on a new instance.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _ConfigAcc1AccelerationLimit1;
    
        /// <summary>
        /// There are no comments for Property ConfigAcc1AccelerationLimit2 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigAcc1AccelerationLimit2
        {
            get
            {
                return this._ConfigAcc1AccelerationLimit2;
            }
            // Stored without validation, the same as its 1-prefix sibling.
            set
            {
                this.ReportPropertyChanging("ConfigAcc1AccelerationLimit2");
                this._ConfigAcc1AccelerationLimit2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAcc1AccelerationLimit2");
            }
        }
        /// <summary>
        /// Backing field for the second 1-prefix limit.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _ConfigAcc1AccelerationLimit2;
    
        /// <summary>
        /// There are no comments for Property ConfigAcc0DigitalOutputId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigAcc0DigitalOutputId
        {
            get
            {
                return this._ConfigAcc0DigitalOutputId;
            }
            // Only this scalar column is written; the setter does not touch the DigitalOutputs or
            // DigitalOutputs1 navigation properties declared further down.
            set
            {
                this.ReportPropertyChanging("ConfigAcc0DigitalOutputId");
                this._ConfigAcc0DigitalOutputId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAcc0DigitalOutputId");
            }
        }
        /// <summary>
        /// Nullable id column; null is written back as NULL by Save.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _ConfigAcc0DigitalOutputId;
    
        /// <summary>
        /// There are no comments for Property ConfigAcc1DigitalOutputId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigAcc1DigitalOutputId
        {
            get
            {
                return this._ConfigAcc1DigitalOutputId;
            }
            // This setter is independent of ConfigAcc0DigitalOutputId, and the two can hold the
            // same id or different ids.
            set
            {
                this.ReportPropertyChanging("ConfigAcc1DigitalOutputId");
                this._ConfigAcc1DigitalOutputId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAcc1DigitalOutputId");
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigAcc1DigitalOutputId;
    
        /// <summary>
        /// There are no comments for Property ConfigAcc1DigitalInputId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigAcc1DigitalInputId
        {
            get
            {
                return this._ConfigAcc1DigitalInputId;
            }
            // The input ids use the 1 and 2 prefixes, while the output ids above use 0 and 1; each
            // is its own column with no cross-check.
            set
            {
                this.ReportPropertyChanging("ConfigAcc1DigitalInputId");
                this._ConfigAcc1DigitalInputId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAcc1DigitalInputId");
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigAcc1DigitalInputId;
    
        /// <summary>
        /// There are no comments for Property ConfigAcc2DigitalInputId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigAcc2DigitalInputId
        {
            get
            {
                return this._ConfigAcc2DigitalInputId;
            }
            // Stores the 2-prefix input id; any long or null is accepted.
            set
            {
                this.ReportPropertyChanging("ConfigAcc2DigitalInputId");
                this._ConfigAcc2DigitalInputId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAcc2DigitalInputId");
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigAcc2DigitalInputId;
    
        /// <summary>
        /// There are no comments for Property ConfigAcc1DirectionRotationId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigAcc1DirectionRotationId
        {
            get
            {
                return this._ConfigAcc1DirectionRotationId;
            }
            // ConfigAcc1DirectionRotationId and ConfigAcc2DirectionRotationId are independent
            // columns; nothing in this class keeps them consistent with each other or with the
            // IsSet flags below.
            set
            {
                this.ReportPropertyChanging("ConfigAcc1DirectionRotationId");
                this._ConfigAcc1DirectionRotationId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAcc1DirectionRotationId");
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigAcc1DirectionRotationId;
    
        /// <summary>
        /// There are no comments for Property ConfigAcc2DirectionRotationId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigAcc2DirectionRotationId
        {
            get
            {
                return this._ConfigAcc2DirectionRotationId;
            }
            // Writes only the 2-prefix rotation id; the DirectionsRotation navigation properties
            // are not updated by it.
            set
            {
                this.ReportPropertyChanging("ConfigAcc2DirectionRotationId");
                this._ConfigAcc2DirectionRotationId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAcc2DirectionRotationId");
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigAcc2DirectionRotationId;
    
        /// <summary>
        /// There are no comments for Property ConfigAcc1DirectionVerticalId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigAcc1DirectionVerticalId
        {
            get
            {
                return this._ConfigAcc1DirectionVerticalId;
            }
            // The vertical ids follow the same 1/2 pairing as the rotation ids and are stored
            // without checks.
            set
            {
                this.ReportPropertyChanging("ConfigAcc1DirectionVerticalId");
                this._ConfigAcc1DirectionVerticalId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAcc1DirectionVerticalId");
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigAcc1DirectionVerticalId;
    
        /// <summary>
        /// There are no comments for Property ConfigAcc2DirectionVerticalId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigAcc2DirectionVerticalId
        {
            get
            {
                return this._ConfigAcc2DirectionVerticalId;
            }
            // Stores the 2-prefix vertical id; null is allowed.
            set
            {
                this.ReportPropertyChanging("ConfigAcc2DirectionVerticalId");
                this._ConfigAcc2DirectionVerticalId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAcc2DirectionVerticalId");
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigAcc2DirectionVerticalId;
    
        /// <summary>
        /// There are no comments for Property ConfigAcc1DirectionHorizontalId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigAcc1DirectionHorizontalId
        {
            get
            {
                return this._ConfigAcc1DirectionHorizontalId;
            }
            // The horizontal ids complete the three direction pairs; each is written on its own
            // column.
            set
            {
                this.ReportPropertyChanging("ConfigAcc1DirectionHorizontalId");
                this._ConfigAcc1DirectionHorizontalId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAcc1DirectionHorizontalId");
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigAcc1DirectionHorizontalId;
    
        /// <summary>
        /// There are no comments for Property ConfigAcc2DirectionHorizontalId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigAcc2DirectionHorizontalId
        {
            get
            {
                return this._ConfigAcc2DirectionHorizontalId;
            }
            // Stores the 2-prefix horizontal id, and every assignment is reported as a change.
            set
            {
                this.ReportPropertyChanging("ConfigAcc2DirectionHorizontalId");
                this._ConfigAcc2DirectionHorizontalId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAcc2DirectionHorizontalId");
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigAcc2DirectionHorizontalId;
    
        /// <summary>
        /// There are no comments for Property ConfigAcc1DirectionIsSet in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> ConfigAcc1DirectionIsSet
        {
            get
            {
                // A nullable Boolean has three states: true, false and null. Reading .Value while
                // it is null throws InvalidOperationException, so a HasValue check or
                // GetValueOrDefault is needed where null should count as false.
                return this._ConfigAcc1DirectionIsSet;
            }
            // The setter does not change any direction id when this flag changes; the flag and the
            // ids are separate columns.
            set
            {
                this.ReportPropertyChanging("ConfigAcc1DirectionIsSet");
                this._ConfigAcc1DirectionIsSet = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAcc1DirectionIsSet");
            }
        }
        private global::System.Nullable<global::System.Boolean> _ConfigAcc1DirectionIsSet;
    
        /// <summary>
        /// There are no comments for Property ConfigAcc2DirectionIsSet in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> ConfigAcc2DirectionIsSet
        {
            get
            {
                return this._ConfigAcc2DirectionIsSet;
            }
            // This is the 2-prefix counterpart of ConfigAcc1DirectionIsSet and carries the same
            // three-state rule.
            set
            {
                this.ReportPropertyChanging("ConfigAcc2DirectionIsSet");
                this._ConfigAcc2DirectionIsSet = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAcc2DirectionIsSet");
            }
        }
        private global::System.Nullable<global::System.Boolean> _ConfigAcc2DirectionIsSet;
    
        /// <summary>
        /// There are no comments for Property ConfigAcc1DirectionValue in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigAcc1DirectionValue
        {
            get
            {
                return this._ConfigAcc1DirectionValue;
            }
            // A nullable Int64 with no conversion to or from the direction ids above; the class
            // stores it exactly as given.
            set
            {
                this.ReportPropertyChanging("ConfigAcc1DirectionValue");
                this._ConfigAcc1DirectionValue = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAcc1DirectionValue");
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigAcc1DirectionValue;
    
        /// <summary>
        /// There are no comments for Property ConfigAcc2DirectionValue in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> ConfigAcc2DirectionValue
        {
            get
            {
                return this._ConfigAcc2DirectionValue;
            }
            // This is the last scalar column; like the others, every write is reported to the
            // tracker before and after it is stored.
            set
            {
                this.ReportPropertyChanging("ConfigAcc2DirectionValue");
                this._ConfigAcc2DirectionValue = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigAcc2DirectionValue");
            }
        }
        private global::System.Nullable<global::System.Int64> _ConfigAcc2DirectionValue;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for DirectionsHorizontal in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_0", "DirectionsHorizontal")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DirectionsHorizontal DirectionsHorizontal
        {
            // Looks up the reference for relationship FK_ConfigAcceleration_0, role
            // DirectionsHorizontal, on every call and returns its Value, so nothing is cached
            // here. XmlIgnore and SoapIgnore keep it out of XML and SOAP serialization, while
            // DataMember includes it for data-contract serialization, where IsReference on the
            // class preserves shared objects and cycles.
            get
            {
                // The cast is needed because EntityObject implements IEntityWithRelationships
                // explicitly, and RelationshipManager is reachable only through the interface.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsHorizontal>("FSIMonitorModel.FK_ConfigAcceleration_0", "DirectionsHorizontal").Value;
            }
            // Assigning sets the reference's Value, which relates this entity to the given
            // DirectionsHorizontal; assigning null removes that relationship.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsHorizontal>("FSIMonitorModel.FK_ConfigAcceleration_0", "DirectionsHorizontal").Value = value;
            }
        }
        /// <summary>
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DirectionsHorizontal> DirectionsHorizontalReference
        {
            get
            {
                // Hands out the EntityReference object itself, so callers can call Load or check
                // IsLoaded rather than only reading the related entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsHorizontal>("FSIMonitorModel.FK_ConfigAcceleration_0", "DirectionsHorizontal");
            }
            set
            {
                // Null is ignored, so assigning null here never clears the relationship; the
                // DirectionsHorizontal property does that. A non-null reference is passed to
                // InitializeRelatedReference, which is how a deserializer restores the reference
                // through this DataMember setter.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DirectionsHorizontal>("FSIMonitorModel.FK_ConfigAcceleration_0", "DirectionsHorizontal", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for DirectionsHorizontal1 in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_1", "DirectionsHorizontal")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DirectionsHorizontal DirectionsHorizontal1
        {
            get
            {
                // DirectionsHorizontal1 has the same entity type as DirectionsHorizontal but goes
                // through FK_ConfigAcceleration_1, so the two are separate relationships and can
                // point at different rows.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsHorizontal>("FSIMonitorModel.FK_ConfigAcceleration_1", "DirectionsHorizontal").Value;
            }
            // Replaces only the FK_ConfigAcceleration_1 relationship and leaves the
            // FK_ConfigAcceleration_0 one as it was.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsHorizontal>("FSIMonitorModel.FK_ConfigAcceleration_1", "DirectionsHorizontal").Value = value;
            }
        }
        /// <summary>
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DirectionsHorizontal> DirectionsHorizontal1Reference
        {
            get
            {
                // The relationship name and role strings must match the model metadata exactly; a
                // typo shows up only at run time, as an exception from the RelationshipManager.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsHorizontal>("FSIMonitorModel.FK_ConfigAcceleration_1", "DirectionsHorizontal");
            }
            set
            {
                // The null guard here has the same effect as on DirectionsHorizontalReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DirectionsHorizontal>("FSIMonitorModel.FK_ConfigAcceleration_1", "DirectionsHorizontal", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for Configurations in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_10", "Configurations")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Configurations Configurations
        {
            get
            {
                // Reaches the related Configurations through FK_ConfigAcceleration_10. This class
                // never copies between this reference and the scalar ConfigAccConfigurationId.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigAcceleration_10", "Configurations").Value;
            }
            // Setting a new Configurations relates this row to it; on save, the tracked
            // relationship rather than this class decides what is written.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigAcceleration_10", "Configurations").Value = value;
            }
        }
        /// <summary>
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Configurations> ConfigurationsReference
        {
            get
            {
                // Returns the reference wrapper for the Configurations relationship;
                // BrowsableAttribute(false) hides it from property grids.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigAcceleration_10", "Configurations");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigAcceleration_10", "Configurations", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for DirectionsVertical in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_2", "DirectionsVertical")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DirectionsVertical DirectionsVertical
        {
            get
            {
                // Reads the DirectionsVertical related through FK_ConfigAcceleration_2; the result
                // is whatever the reference holds at that moment.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsVertical>("FSIMonitorModel.FK_ConfigAcceleration_2", "DirectionsVertical").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsVertical>("FSIMonitorModel.FK_ConfigAcceleration_2", "DirectionsVertical").Value = value;
            }
        }
        /// <summary>
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DirectionsVertical> DirectionsVerticalReference
        {
            get
            {
                // Exposes the FK_ConfigAcceleration_2 reference for explicit loading.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsVertical>("FSIMonitorModel.FK_ConfigAcceleration_2", "DirectionsVertical");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DirectionsVertical>("FSIMonitorModel.FK_ConfigAcceleration_2", "DirectionsVertical", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for DirectionsVertical1 in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_3", "DirectionsVertical")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DirectionsVertical DirectionsVertical1
        {
            get
            {
                // DirectionsVertical1 uses FK_ConfigAcceleration_3, a relationship separate from
                // DirectionsVertical even though both point at DirectionsVertical rows.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsVertical>("FSIMonitorModel.FK_ConfigAcceleration_3", "DirectionsVertical").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsVertical>("FSIMonitorModel.FK_ConfigAcceleration_3", "DirectionsVertical").Value = value;
            }
        }
        /// <summary>
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DirectionsVertical> DirectionsVertical1Reference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsVertical>("FSIMonitorModel.FK_ConfigAcceleration_3", "DirectionsVertical");
            }
            set
            {
                // A null reference is skipped; only a non-null reference is initialised.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DirectionsVertical>("FSIMonitorModel.FK_ConfigAcceleration_3", "DirectionsVertical", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for DirectionsRotation in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_4", "DirectionsRotation")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DirectionsRotation DirectionsRotation
        {
            get
            {
                // Reads the DirectionsRotation related through FK_ConfigAcceleration_4.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsRotation>("FSIMonitorModel.FK_ConfigAcceleration_4", "DirectionsRotation").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsRotation>("FSIMonitorModel.FK_ConfigAcceleration_4", "DirectionsRotation").Value = value;
            }
        }
        /// <summary>
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DirectionsRotation> DirectionsRotationReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsRotation>("FSIMonitorModel.FK_ConfigAcceleration_4", "DirectionsRotation");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DirectionsRotation>("FSIMonitorModel.FK_ConfigAcceleration_4", "DirectionsRotation", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for DirectionsRotation1 in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_5", "DirectionsRotation")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DirectionsRotation DirectionsRotation1
        {
            get
            {
                // DirectionsRotation1 goes through FK_ConfigAcceleration_5, so it and
                // DirectionsRotation are tracked and changed independently.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsRotation>("FSIMonitorModel.FK_ConfigAcceleration_5", "DirectionsRotation").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsRotation>("FSIMonitorModel.FK_ConfigAcceleration_5", "DirectionsRotation").Value = value;
            }
        }
        /// <summary>
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DirectionsRotation> DirectionsRotation1Reference
        {
            get
            {
                // Returns the FK_ConfigAcceleration_5 reference wrapper; the role string matches
                // the one used by the DirectionsRotation1 property so both work on the same
                // reference.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsRotation>("FSIMonitorModel.FK_ConfigAcceleration_5", "DirectionsRotation");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DirectionsRotation>("FSIMonitorModel.FK_ConfigAcceleration_5", "DirectionsRotation", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for DigitalInputs in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_6", "DigitalInputs")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DigitalInputs DigitalInputs
        {
            get
            {
                // Reads the DigitalInputs related through FK_ConfigAcceleration_6.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigAcceleration_6", "DigitalInputs").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigAcceleration_6", "DigitalInputs").Value = value;
            }
        }
        /// <summary>
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DigitalInputs> DigitalInputsReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigAcceleration_6", "DigitalInputs");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigAcceleration_6", "DigitalInputs", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for DigitalInputs1 in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_7", "DigitalInputs")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DigitalInputs DigitalInputs1
        {
            get
            {
                // DigitalInputs1 uses FK_ConfigAcceleration_7; assigning one input navigation
                // property leaves the other unchanged.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigAcceleration_7", "DigitalInputs").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigAcceleration_7", "DigitalInputs").Value = value;
            }
        }
        /// <summary>
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DigitalInputs> DigitalInputs1Reference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigAcceleration_7", "DigitalInputs");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigAcceleration_7", "DigitalInputs", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for DigitalOutputs in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_8", "DigitalOutputs")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DigitalOutputs DigitalOutputs
        {
            get
            {
                // Reads the DigitalOutputs related through FK_ConfigAcceleration_8.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigAcceleration_8", "DigitalOutputs").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigAcceleration_8", "DigitalOutputs").Value = value;
            }
        }
        /// <summary>
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DigitalOutputs> DigitalOutputsReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigAcceleration_8", "DigitalOutputs");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigAcceleration_8", "DigitalOutputs", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for DigitalOutputs1 in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_9", "DigitalOutputs")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DigitalOutputs DigitalOutputs1
        {
            get
            {
                // DigitalOutputs1 uses FK_ConfigAcceleration_9, the last of the paired
                // relationships to this class.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigAcceleration_9", "DigitalOutputs").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigAcceleration_9", "DigitalOutputs").Value = value;
            }
        }
        /// <summary>
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<DigitalOutputs> DigitalOutputs1Reference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigAcceleration_9", "DigitalOutputs");
            }
            set
            {
                // As with every other Reference setter in this class, null is dropped rather than
                // clearing the relationship.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigAcceleration_9", "DigitalOutputs", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Reads every ConfigAcceleration row with a raw SQL select and returns them as a list; an
        /// empty table gives an empty list, not null.
        /// </summary>
        public static List<ConfigAcceleration> GetAll()
        {
            List<ConfigAcceleration> lstConfigAcceleration;
            // The context is created for this call alone and disposed when the using block ends,
            // so the returned objects outlive the context that produced them.
            using (FSIMonitorEntities ctx = new FSIMonitorEntities())
            {
                // ExecuteStoreQuery maps result columns onto ConfigAcceleration properties by
                // name. ToList runs the deferred query while the context is still open, because
                // enumerating it after disposal would fail.
                lstConfigAcceleration = ctx.ExecuteStoreQuery<ConfigAcceleration>("Select * from ConfigAcceleration")
                        .ToList();
            }

            // The query selected columns of this one table only, so related rows were not fetched
            // along with these objects.
            return lstConfigAcceleration;
        }

        /// <summary>
        /// Returns the single row whose ConfigAccConfigurationId equals configId, or null when no
        /// row or more than one row matches.
        /// </summary>
        public static ConfigAcceleration GetDataByConfigurationId(long configId)
        {
            List<ConfigAcceleration> lstConfigAcceleration;
            using (FSIMonitorEntities ctx = new FSIMonitorEntities())
            {
                // configId is turned into text and appended, so 42 yields "...Where
                // ConfigAccConfigurationId=42" and -5 yields "=-5". ToList runs the query before
                // the context is disposed.
                lstConfigAcceleration = ctx.ExecuteStoreQuery<ConfigAcceleration>("Select * from ConfigAcceleration Where ConfigAccConfigurationId=" + configId.ToString())
                        .ToList();
            }
            // A count of 0 returns null, a count of 1 returns that row, and a count of 2 or more
            // returns null, so callers get null both for a missing row and for duplicates.
            return (lstConfigAcceleration.Count != 1) ? null : lstConfigAcceleration[0];
        }

        /// <summary>
        /// Persists this object through a fresh context: an id of 0 or below is inserted as a new
        /// row, and an id above 0 updates the stored row with the same key.
        /// </summary>
        public void Save()
        {
            using (FSIMonitorEntities ctx = new FSIMonitorEntities())
            {
                // This branch covers objects from new ConfigAcceleration() or
                // CreateConfigAcceleration(0, ...); ids 0 and -1 both lead to an insert.
                if (ConfigAccId <= 0)
                {
                    // AddObject attaches this very instance to the context in the Added state, so
                    // SaveChanges builds its INSERT from the instance's current property values.
                    ctx.ConfigAcceleration.AddObject(this);
                }
                else if (ConfigAccId > 0)
                {
                    // Loads the stored row with the same key into the context, and Single throws
                    // InvalidOperationException when no row or more than one row matches. Having
                    // that entity attached is what allows ApplyCurrentValues on the next line to
                    // find a target with this key.
                    var edits = ctx.ConfigAcceleration.Single(p => p.ConfigAccId == this.ConfigAccId);
                    // ApplyCurrentValues copies this object's scalar values onto the attached row
                    // loaded above and marks the differing ones as modified. Navigation references
                    // on this object are not copied, and this instance stays detached.
                    ctx.ConfigAcceleration.ApplyCurrentValues(this);
                }
                // Runs after either branch, so the pending insert or update is sent to the
                // database before the context is disposed.
                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// Removes the stored row whose key equals this object's ConfigAccId, using a fresh
        /// context.
        /// </summary>
        public void Delete()
        {
            using (FSIMonitorEntities ctx = new FSIMonitorEntities())
            {
                // Looks the row up by key instead of attaching this instance, so it works for an
                // object read by GetAll or built by hand. Single throws if no row has this key,
                // for example when the row was already deleted.
                var edits = ctx.ConfigAcceleration.Single(p => p.ConfigAccId == this.ConfigAccId);
                // Marks the loaded copy, not this instance, for deletion, so this object keeps all
                // its values in memory, ConfigAccId included, after the row is gone.
                ctx.ConfigAcceleration.DeleteObject(edits);
                // Sends the DELETE. Whether related rows block it or follow it is decided by the
                // database and the model, not by this method.
                ctx.SaveChanges();
            }
        }
    }
}
