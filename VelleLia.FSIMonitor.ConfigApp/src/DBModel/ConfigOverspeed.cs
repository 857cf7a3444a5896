/*
 * Maps one row of the ConfigOverspeed table as an Entity Framework entity and adds static and
 * instance helpers that load, save and delete such rows. Each scalar property keeps a private
 * backing field, and its setter reports the assignment to the change tracker through
 * ReportPropertyChanging and ReportPropertyChanged, with partial hooks around the write.
 * Navigation properties reach related entities through the RelationshipManager, keyed by the
 * relationship names FK_ConfigOverspeed_0 to FK_ConfigOverspeed_9. Each data-access helper opens
 * its own FSIMonitorEntities context and disposes it before returning, so Save and Delete always
 * look the stored row up again by ConfigOverspeedId instead of relying on an earlier context.
 */
namespace VelleLia.FSIMonitor.ConfigApp.DBModel {
    using System;
    using System.Data.Metadata.Edm;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;
    
    [EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="ConfigOverspeed")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ConfigOverspeed : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Erstellen Sie ein neues ConfigOverspeed-Objekt.
        /// </summary>
        /// <param name="configOverspeedId">Anfänglicher Wert der Eigenschaft 'ConfigOverspeedId'.</param>
        /// <param name="configOverspeedConfigurationId">Anfänglicher Wert der Eigenschaft 'ConfigOverspeedConfigurationId'.</param>
        public static ConfigOverspeed CreateConfigOverspeed(long configOverspeedId, long configOverspeedConfigurationId) {
            // Sets only the two non-nullable scalars; every nullable column starts as null and no
            // related entity is attached. The object initializer goes through the property
            // setters, so both assignments run the change-report sequence, but the instance is not
            // yet in any context. A key of 0 or less makes Save insert rather than update:
            // CreateConfigOverspeed(0, 5) followed by Save adds a new row for configuration 5.
            return new ConfigOverspeed() { ConfigOverspeedId = configOverspeedId, ConfigOverspeedConfigurationId = configOverspeedConfigurationId };
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Entity key: EntityKeyProperty=true marks this value as the row identity in the model
        /// metadata, and Save and Delete both compare against it to find the stored entity.
        /// IsNullable=false matches the plain long type. DataMember includes it in the
        /// data-contract serialization that the class opts into with IsReference=true, which
        /// preserves shared object references instead of duplicating them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long ConfigOverspeedId {
            get {
                return _ConfigOverspeedId;
            }
            set {
                // Only the key setter returns early when the value is unchanged, so assigning the
                // same id raises no Changing or Changed notifications; every other setter in this
                // class runs the full sequence even for an equal value.
                if (_ConfigOverspeedId != value) {
                    // The partial hooks bracket the write: the Changing hook sees the incoming
                    // value while the field still holds the old one, and the Changed hook runs
                    // after the field has been updated. If no other part of this partial class
                    // implements a hook, the call does nothing.
                    OnConfigOverspeedIdChanging(value);
                    // ReportPropertyChanging has to come before the field write and
                    // ReportPropertyChanged after it, so that the change tracker of an attached
                    // entity can capture the old and new states and PropertyChanging and
                    // PropertyChanged listeners see the before and after values. The string has to
                    // name the property as the model declares it.
                    ReportPropertyChanging("ConfigOverspeedId");
                    _ConfigOverspeedId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConfigOverspeedId");
                    OnConfigOverspeedIdChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key; a newly constructed object holds 0 here, which Save treats as
        /// a row that is not yet stored.
        /// </summary>
        private long _ConfigOverspeedId;
        /// <summary>
        /// Declared without a body here; another part of the partial class can implement it to
        /// validate or react. An exception thrown from the Changing hook stops the setter before
        /// the change is reported and before the field is written.
        /// </summary>
        partial void OnConfigOverspeedIdChanging(long value);
        partial void OnConfigOverspeedIdChanged();

        /// <summary>
        /// Required scalar that GetDataByConfigurationId filters on. Because it is a non-nullable
        /// long, an entity built without the factory method holds 0 here until a value is assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long ConfigOverspeedConfigurationId {
            get {
                return _ConfigOverspeedConfigurationId;
            }
            set {
                // Unlike the key setter, there is no equality check, so assigning the current
                // value still goes through the full change report and raises both events.
                OnConfigOverspeedConfigurationIdChanging(value);
                ReportPropertyChanging("ConfigOverspeedConfigurationId");
                _ConfigOverspeedConfigurationId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeedConfigurationId");
                OnConfigOverspeedConfigurationIdChanged();
            }
        }
        private long _ConfigOverspeedConfigurationId;
        partial void OnConfigOverspeedConfigurationIdChanging(long value);
        partial void OnConfigOverspeedConfigurationIdChanged();

        /// <summary>
        /// Nullable column: null is a valid state here and is what a freshly created object holds,
        /// so code reading the count has to handle HasValue being false separately from a count of
        /// 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigOverspeedCounts {
            get {
                return _ConfigOverspeedCounts;
            }
            set {
                OnConfigOverspeedCountsChanging(value);
                ReportPropertyChanging("ConfigOverspeedCounts");
                _ConfigOverspeedCounts = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeedCounts");
                OnConfigOverspeedCountsChanged();
            }
        }
        /// <summary>
        /// Starts as null on a new instance; SetValidValue passes a null Nullable&lt;long&gt;
        /// through to this field.
        /// </summary>
        private Nullable<long> _ConfigOverspeedCounts;
        partial void OnConfigOverspeedCountsChanging(Nullable<long> value);
        partial void OnConfigOverspeedCountsChanged();

        /// <summary>
        /// The 1 and 2 variants of the direction columns come in matching sets (rotation, vertical,
        /// horizontal, IsSet and Value), each an independent nullable column; nothing in this class
        /// keeps the two sets consistent or checks one against the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigOverspeed1DirectionRotationId {
            get {
                return _ConfigOverspeed1DirectionRotationId;
            }
            set {
                OnConfigOverspeed1DirectionRotationIdChanging(value);
                ReportPropertyChanging("ConfigOverspeed1DirectionRotationId");
                _ConfigOverspeed1DirectionRotationId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeed1DirectionRotationId");
                OnConfigOverspeed1DirectionRotationIdChanged();
            }
        }
        private Nullable<long> _ConfigOverspeed1DirectionRotationId;
        partial void OnConfigOverspeed1DirectionRotationIdChanging(Nullable<long> value);
        partial void OnConfigOverspeed1DirectionRotationIdChanged();

        /// <summary>
        /// Second rotation id column; it is set and reported exactly like the first, so changing
        /// one leaves the other untouched.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigOverspeed2DirectionRotationId {
            get {
                return _ConfigOverspeed2DirectionRotationId;
            }
            set {
                OnConfigOverspeed2DirectionRotationIdChanging(value);
                ReportPropertyChanging("ConfigOverspeed2DirectionRotationId");
                _ConfigOverspeed2DirectionRotationId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeed2DirectionRotationId");
                OnConfigOverspeed2DirectionRotationIdChanged();
            }
        }
        private Nullable<long> _ConfigOverspeed2DirectionRotationId;
        partial void OnConfigOverspeed2DirectionRotationIdChanging(Nullable<long> value);
        partial void OnConfigOverspeed2DirectionRotationIdChanged();

        /// <summary>
        /// Like every other Id column in this class it is a nullable long, so null stands for no
        /// value chosen rather than for an id of 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigOverspeed1DirectionVerticalId {
            get {
                return _ConfigOverspeed1DirectionVerticalId;
            }
            set {
                OnConfigOverspeed1DirectionVerticalIdChanging(value);
                ReportPropertyChanging("ConfigOverspeed1DirectionVerticalId");
                _ConfigOverspeed1DirectionVerticalId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeed1DirectionVerticalId");
                OnConfigOverspeed1DirectionVerticalIdChanged();
            }
        }
        private Nullable<long> _ConfigOverspeed1DirectionVerticalId;
        partial void OnConfigOverspeed1DirectionVerticalIdChanging(Nullable<long> value);
        partial void OnConfigOverspeed1DirectionVerticalIdChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigOverspeed2DirectionVerticalId {
            get {
                return _ConfigOverspeed2DirectionVerticalId;
            }
            set {
                OnConfigOverspeed2DirectionVerticalIdChanging(value);
                ReportPropertyChanging("ConfigOverspeed2DirectionVerticalId");
                _ConfigOverspeed2DirectionVerticalId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeed2DirectionVerticalId");
                OnConfigOverspeed2DirectionVerticalIdChanged();
            }
        }
        private Nullable<long> _ConfigOverspeed2DirectionVerticalId;
        partial void OnConfigOverspeed2DirectionVerticalIdChanging(Nullable<long> value);
        partial void OnConfigOverspeed2DirectionVerticalIdChanged();

        /// <summary>
        /// Horizontal counterpart of the vertical and rotation id columns; the setter accepts any
        /// long or null without a range check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigOverspeed1DirectionHorizontalId {
            get {
                return _ConfigOverspeed1DirectionHorizontalId;
            }
            set {
                OnConfigOverspeed1DirectionHorizontalIdChanging(value);
                ReportPropertyChanging("ConfigOverspeed1DirectionHorizontalId");
                _ConfigOverspeed1DirectionHorizontalId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeed1DirectionHorizontalId");
                OnConfigOverspeed1DirectionHorizontalIdChanged();
            }
        }
        private Nullable<long> _ConfigOverspeed1DirectionHorizontalId;
        partial void OnConfigOverspeed1DirectionHorizontalIdChanging(Nullable<long> value);
        partial void OnConfigOverspeed1DirectionHorizontalIdChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigOverspeed2DirectionHorizontalId {
            get {
                return _ConfigOverspeed2DirectionHorizontalId;
            }
            set {
                OnConfigOverspeed2DirectionHorizontalIdChanging(value);
                ReportPropertyChanging("ConfigOverspeed2DirectionHorizontalId");
                _ConfigOverspeed2DirectionHorizontalId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeed2DirectionHorizontalId");
                OnConfigOverspeed2DirectionHorizontalIdChanged();
            }
        }
        private Nullable<long> _ConfigOverspeed2DirectionHorizontalId;
        partial void OnConfigOverspeed2DirectionHorizontalIdChanging(Nullable<long> value);
        partial void OnConfigOverspeed2DirectionHorizontalIdChanged();

        /// <summary>
        /// A Nullable&lt;bool&gt; has three states, so code reading it must treat null separately
        /// from false, for example by comparing with true or by calling GetValueOrDefault.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> ConfigOverspeed1DirectionIsSet {
            get {
                return _ConfigOverspeed1DirectionIsSet;
            }
            set {
                OnConfigOverspeed1DirectionIsSetChanging(value);
                ReportPropertyChanging("ConfigOverspeed1DirectionIsSet");
                _ConfigOverspeed1DirectionIsSet = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeed1DirectionIsSet");
                OnConfigOverspeed1DirectionIsSetChanged();
            }
        }
        private Nullable<bool> _ConfigOverspeed1DirectionIsSet;
        partial void OnConfigOverspeed1DirectionIsSetChanging(Nullable<bool> value);
        partial void OnConfigOverspeed1DirectionIsSetChanged();

        /// <summary>
        /// Second IsSet flag; it is stored independently of the first, so one can be true while the
        /// other is false or null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> ConfigOverspeed2DirectionIsSet {
            get {
                return _ConfigOverspeed2DirectionIsSet;
            }
            set {
                OnConfigOverspeed2DirectionIsSetChanging(value);
                ReportPropertyChanging("ConfigOverspeed2DirectionIsSet");
                _ConfigOverspeed2DirectionIsSet = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeed2DirectionIsSet");
                OnConfigOverspeed2DirectionIsSetChanged();
            }
        }
        private Nullable<bool> _ConfigOverspeed2DirectionIsSet;
        partial void OnConfigOverspeed2DirectionIsSetChanging(Nullable<bool> value);
        partial void OnConfigOverspeed2DirectionIsSetChanged();

        /// <summary>
        /// The speed limits are stored as whole numbers in nullable long columns; no range or
        /// ordering between Limit1 and Limit2 is enforced by these setters, so a caller may store
        /// Limit1 above Limit2, a negative value, or leave either one null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigOverspeed0SpeedLimit1 {
            get {
                return _ConfigOverspeed0SpeedLimit1;
            }
            set {
                OnConfigOverspeed0SpeedLimit1Changing(value);
                ReportPropertyChanging("ConfigOverspeed0SpeedLimit1");
                _ConfigOverspeed0SpeedLimit1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeed0SpeedLimit1");
                OnConfigOverspeed0SpeedLimit1Changed();
            }
        }
        private Nullable<long> _ConfigOverspeed0SpeedLimit1;
        partial void OnConfigOverspeed0SpeedLimit1Changing(Nullable<long> value);
        partial void OnConfigOverspeed0SpeedLimit1Changed();

        /// <summary>
        /// Second limit for the 0 prefix; like the other limits it passes through the setter
        /// unchanged, whatever value or null it holds.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigOverspeed0SpeedLimit2 {
            get {
                return _ConfigOverspeed0SpeedLimit2;
            }
            set {
                OnConfigOverspeed0SpeedLimit2Changing(value);
                ReportPropertyChanging("ConfigOverspeed0SpeedLimit2");
                _ConfigOverspeed0SpeedLimit2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeed0SpeedLimit2");
                OnConfigOverspeed0SpeedLimit2Changed();
            }
        }
        private Nullable<long> _ConfigOverspeed0SpeedLimit2;
        partial void OnConfigOverspeed0SpeedLimit2Changing(Nullable<long> value);
        partial void OnConfigOverspeed0SpeedLimit2Changed();

        /// <summary>
        /// The 1-prefixed limits mirror the 0-prefixed pair and are likewise unrelated to each
        /// other in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigOverspeed1SpeedLimit1 {
            get {
                return _ConfigOverspeed1SpeedLimit1;
            }
            set {
                OnConfigOverspeed1SpeedLimit1Changing(value);
                ReportPropertyChanging("ConfigOverspeed1SpeedLimit1");
                _ConfigOverspeed1SpeedLimit1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeed1SpeedLimit1");
                OnConfigOverspeed1SpeedLimit1Changed();
            }
        }
        private Nullable<long> _ConfigOverspeed1SpeedLimit1;
        partial void OnConfigOverspeed1SpeedLimit1Changing(Nullable<long> value);
        partial void OnConfigOverspeed1SpeedLimit1Changed();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigOverspeed1SpeedLimit2 {
            get {
                return _ConfigOverspeed1SpeedLimit2;
            }
            set {
                OnConfigOverspeed1SpeedLimit2Changing(value);
                ReportPropertyChanging("ConfigOverspeed1SpeedLimit2");
                _ConfigOverspeed1SpeedLimit2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeed1SpeedLimit2");
                OnConfigOverspeed1SpeedLimit2Changed();
            }
        }
        private Nullable<long> _ConfigOverspeed1SpeedLimit2;
        partial void OnConfigOverspeed1SpeedLimit2Changing(Nullable<long> value);
        partial void OnConfigOverspeed1SpeedLimit2Changed();

        /// <summary>
        /// There are two output id columns (0 and 1 prefixes) but only a 1-prefixed input id
        /// column; each is a nullable long written as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigOverspeed0DigitalOutputId {
            get {
                return _ConfigOverspeed0DigitalOutputId;
            }
            set {
                OnConfigOverspeed0DigitalOutputIdChanging(value);
                ReportPropertyChanging("ConfigOverspeed0DigitalOutputId");
                _ConfigOverspeed0DigitalOutputId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeed0DigitalOutputId");
                OnConfigOverspeed0DigitalOutputIdChanged();
            }
        }
        private Nullable<long> _ConfigOverspeed0DigitalOutputId;
        partial void OnConfigOverspeed0DigitalOutputIdChanging(Nullable<long> value);
        partial void OnConfigOverspeed0DigitalOutputIdChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigOverspeed1DigitalOutputId {
            get {
                return _ConfigOverspeed1DigitalOutputId;
            }
            set {
                OnConfigOverspeed1DigitalOutputIdChanging(value);
                ReportPropertyChanging("ConfigOverspeed1DigitalOutputId");
                _ConfigOverspeed1DigitalOutputId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeed1DigitalOutputId");
                OnConfigOverspeed1DigitalOutputIdChanged();
            }
        }
        private Nullable<long> _ConfigOverspeed1DigitalOutputId;
        partial void OnConfigOverspeed1DigitalOutputIdChanging(Nullable<long> value);
        partial void OnConfigOverspeed1DigitalOutputIdChanged();

        /// <summary>
        /// Only one input id column exists; separately, the DigitalInputs navigation property below
        /// is reached through the single relationship FK_ConfigOverspeed_0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigOverspeed1DigitalInputId {
            get {
                return _ConfigOverspeed1DigitalInputId;
            }
            set {
                OnConfigOverspeed1DigitalInputIdChanging(value);
                ReportPropertyChanging("ConfigOverspeed1DigitalInputId");
                _ConfigOverspeed1DigitalInputId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeed1DigitalInputId");
                OnConfigOverspeed1DigitalInputIdChanged();
            }
        }
        private Nullable<long> _ConfigOverspeed1DigitalInputId;
        partial void OnConfigOverspeed1DigitalInputIdChanging(Nullable<long> value);
        partial void OnConfigOverspeed1DigitalInputIdChanged();

        /// <summary>
        /// The DirectionValue columns are distinct from the direction id columns; the class stores
        /// each as given and derives neither one from the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigOverspeed1DirectionValue {
            get {
                return _ConfigOverspeed1DirectionValue;
            }
            set {
                OnConfigOverspeed1DirectionValueChanging(value);
                ReportPropertyChanging("ConfigOverspeed1DirectionValue");
                _ConfigOverspeed1DirectionValue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeed1DirectionValue");
                OnConfigOverspeed1DirectionValueChanged();
            }
        }
        private Nullable<long> _ConfigOverspeed1DirectionValue;
        partial void OnConfigOverspeed1DirectionValueChanging(Nullable<long> value);
        partial void OnConfigOverspeed1DirectionValueChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> ConfigOverspeed2DirectionValue {
            get {
                return _ConfigOverspeed2DirectionValue;
            }
            set {
                OnConfigOverspeed2DirectionValueChanging(value);
                ReportPropertyChanging("ConfigOverspeed2DirectionValue");
                _ConfigOverspeed2DirectionValue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfigOverspeed2DirectionValue");
                OnConfigOverspeed2DirectionValueChanged();
            }
        }
        private Nullable<long> _ConfigOverspeed2DirectionValue;
        partial void OnConfigOverspeed2DirectionValueChanging(Nullable<long> value);
        partial void OnConfigOverspeed2DirectionValueChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// Navigation to a DigitalInputs entity at the DigitalInputs end of FK_ConfigOverspeed_0.
        /// The getter looks up the EntityReference by relationship and role name on every call and
        /// returns its Value, which is null when the reference holds no entity. XmlIgnore and
        /// SoapIgnore keep the related object out of XML and SOAP serialization, while DataMember
        /// still includes it in data-contract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_0", "DigitalInputs")]
        public DigitalInputs DigitalInputs 
        {
            get
            {
                // The relationship name is qualified with the model namespace FSIMonitorModel and
                // the second argument is the target role; both strings have to match the model
                // metadata for the lookup to succeed at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigOverspeed_0", "DigitalInputs").Value;
            }
            // Assigning sets the Value of the same EntityReference; on an entity attached to a
            // context this changes the relationship that the next SaveChanges writes, and
            // assigning null clears it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigOverspeed_0", "DigitalInputs").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference object itself rather than the related entity, for callers
        /// that need members such as Load, IsLoaded or EntityKey. Browsable(false) hides it from
        /// property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DigitalInputs> DigitalInputsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigOverspeed_0", "DigitalInputs");
            }
            set
            {
                // A null reference is ignored and the existing one is kept; a non-null reference
                // is installed with InitializeRelatedReference, which lets data-contract
                // deserialization restore the reference because the getter cannot replace it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DigitalInputs>("FSIMonitorModel.FK_ConfigOverspeed_0", "DigitalInputs", value);
                }
            }
        }
    
        /// <summary>
        /// DigitalOutputs and DigitalOutputs1 both lead to DigitalOutputs entities but through
        /// different relationships, FK_ConfigOverspeed_1 and FK_ConfigOverspeed_2, so they are
        /// independent links that can name different rows. Which scalar column each relationship
        /// corresponds to is defined in the model metadata, not in this class.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_1", "DigitalOutputs")]
        public DigitalOutputs DigitalOutputs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigOverspeed_1", "DigitalOutputs").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigOverspeed_1", "DigitalOutputs").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DigitalOutputs> DigitalOutputsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigOverspeed_1", "DigitalOutputs");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigOverspeed_1", "DigitalOutputs", value);
                }
            }
        }
    
        /// <summary>
        /// Second DigitalOutputs link; the 1 suffix only distinguishes the property name, and the
        /// role passed to GetRelatedReference is still DigitalOutputs while the relationship is
        /// FK_ConfigOverspeed_2.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_2", "DigitalOutputs")]
        public DigitalOutputs DigitalOutputs1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigOverspeed_2", "DigitalOutputs").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigOverspeed_2", "DigitalOutputs").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DigitalOutputs> DigitalOutputs1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigOverspeed_2", "DigitalOutputs");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DigitalOutputs>("FSIMonitorModel.FK_ConfigOverspeed_2", "DigitalOutputs", value);
                }
            }
        }
    
        /// <summary>
        /// DirectionsHorizontal and DirectionsHorizontal1 form a pair over FK_ConfigOverspeed_3 and
        /// FK_ConfigOverspeed_4; setting one does not affect the other.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_3", "DirectionsHorizontal")]
        public DirectionsHorizontal DirectionsHorizontal
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsHorizontal>("FSIMonitorModel.FK_ConfigOverspeed_3", "DirectionsHorizontal").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsHorizontal>("FSIMonitorModel.FK_ConfigOverspeed_3", "DirectionsHorizontal").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DirectionsHorizontal> DirectionsHorizontalReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsHorizontal>("FSIMonitorModel.FK_ConfigOverspeed_3", "DirectionsHorizontal");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DirectionsHorizontal>("FSIMonitorModel.FK_ConfigOverspeed_3", "DirectionsHorizontal", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_4", "DirectionsHorizontal")]
        public DirectionsHorizontal DirectionsHorizontal1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsHorizontal>("FSIMonitorModel.FK_ConfigOverspeed_4", "DirectionsHorizontal").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsHorizontal>("FSIMonitorModel.FK_ConfigOverspeed_4", "DirectionsHorizontal").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DirectionsHorizontal> DirectionsHorizontal1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsHorizontal>("FSIMonitorModel.FK_ConfigOverspeed_4", "DirectionsHorizontal");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DirectionsHorizontal>("FSIMonitorModel.FK_ConfigOverspeed_4", "DirectionsHorizontal", value);
                }
            }
        }
    
        /// <summary>
        /// Vertical pair over FK_ConfigOverspeed_5 and FK_ConfigOverspeed_6, built in the same way
        /// as the horizontal pair.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_5", "DirectionsVertical")]
        public DirectionsVertical DirectionsVertical
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsVertical>("FSIMonitorModel.FK_ConfigOverspeed_5", "DirectionsVertical").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsVertical>("FSIMonitorModel.FK_ConfigOverspeed_5", "DirectionsVertical").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DirectionsVertical> DirectionsVerticalReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsVertical>("FSIMonitorModel.FK_ConfigOverspeed_5", "DirectionsVertical");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DirectionsVertical>("FSIMonitorModel.FK_ConfigOverspeed_5", "DirectionsVertical", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_6", "DirectionsVertical")]
        public DirectionsVertical DirectionsVertical1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsVertical>("FSIMonitorModel.FK_ConfigOverspeed_6", "DirectionsVertical").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsVertical>("FSIMonitorModel.FK_ConfigOverspeed_6", "DirectionsVertical").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DirectionsVertical> DirectionsVertical1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsVertical>("FSIMonitorModel.FK_ConfigOverspeed_6", "DirectionsVertical");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DirectionsVertical>("FSIMonitorModel.FK_ConfigOverspeed_6", "DirectionsVertical", value);
                }
            }
        }
    
        /// <summary>
        /// Rotation pair over FK_ConfigOverspeed_7 and FK_ConfigOverspeed_8, built in the same way
        /// as the other direction pairs.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_7", "DirectionsRotation")]
        public DirectionsRotation DirectionsRotation
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsRotation>("FSIMonitorModel.FK_ConfigOverspeed_7", "DirectionsRotation").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsRotation>("FSIMonitorModel.FK_ConfigOverspeed_7", "DirectionsRotation").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DirectionsRotation> DirectionsRotationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsRotation>("FSIMonitorModel.FK_ConfigOverspeed_7", "DirectionsRotation");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DirectionsRotation>("FSIMonitorModel.FK_ConfigOverspeed_7", "DirectionsRotation", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_8", "DirectionsRotation")]
        public DirectionsRotation DirectionsRotation1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsRotation>("FSIMonitorModel.FK_ConfigOverspeed_8", "DirectionsRotation").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsRotation>("FSIMonitorModel.FK_ConfigOverspeed_8", "DirectionsRotation").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DirectionsRotation> DirectionsRotation1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DirectionsRotation>("FSIMonitorModel.FK_ConfigOverspeed_8", "DirectionsRotation");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DirectionsRotation>("FSIMonitorModel.FK_ConfigOverspeed_8", "DirectionsRotation", value);
                }
            }
        }
    
        /// <summary>
        /// Link to the owning Configurations entity through FK_ConfigOverspeed_9. Objects returned
        /// by the helpers below come from a context that is already disposed, so this property on
        /// them yields a related entity only if it was set after loading.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_9", "Configurations")]
        public Configurations Configurations
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigOverspeed_9", "Configurations").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigOverspeed_9", "Configurations").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Configurations> ConfigurationsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigOverspeed_9", "Configurations");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Configurations>("FSIMonitorModel.FK_ConfigOverspeed_9", "Configurations", value);
                }
            }
        }
        #endregion
    
        /// <summary>
        /// Returns every ConfigOverspeed row as a list, which is empty when the table has no rows.
        /// The context lives only inside the using block, so the list has to be filled before the
        /// block ends.
        /// </summary>
        public static List<ConfigOverspeed> GetAll()
        {
            using (var context = new FSIMonitorEntities())
            {
                // ExecuteStoreQuery sends the SQL text as written and maps result columns onto
                // properties of the same name. This overload takes no entity set name, so the
                // materialized objects are not tracked by the context. ToList reads all rows into
                // memory while the context is still open.
                return context.ExecuteStoreQuery<ConfigOverspeed>("Select * from ConfigOverspeed").ToList();
            }
        }
        
        /// <summary>
        /// Returns the row whose ConfigOverspeedConfigurationId equals configId, or null; callers
        /// have to check for null before use.
        /// </summary>
        public static ConfigOverspeed GetDataByConfigurationId(long configId)
        {
            using (var context = new FSIMonitorEntities())
            {
                // The id is appended as its decimal text, so configId 12 produces the condition
                // ConfigOverspeedConfigurationId=12; ToList reads the matches before the context
                // is disposed so they can be counted.
                var configs = context.ExecuteStoreQuery<ConfigOverspeed>("Select * from ConfigOverspeed Where ConfigOverspeedConfigurationId=" + configId.ToString()).ToList();
                // Exactly one match is required. With two rows for configuration 12, Count is 2
                // and null is returned, just as for zero rows, so a caller cannot tell a missing
                // configuration from a duplicated one.
                if(configs.Count != 1)
                {
                    return null;
                }
                
                return configs[0];
            }
        }
        
        /// <summary>
        /// Writes this instance through a fresh context, choosing insert or update by the key: a
        /// ConfigOverspeedId of 0 or less means a new row, any positive value means an existing row
        /// with that key.
        /// </summary>
        public void Save()
        {
            // The context is created per call, so changes pending in any other context are neither
            // seen nor saved here.
            using (var context = new FSIMonitorEntities())
            {
                // For example, an object made with CreateConfigOverspeed(0, 3) takes the insert
                // branch, while one loaded by GetAll with key 8 takes the update branch.
                if (ConfigOverspeedId <= 0)
                {
                    // AddObject puts this very instance into the context in the Added state, and
                    // SaveChanges then inserts it; how the new key value is produced is decided by
                    // the model and database.
                    context.ConfigOverspeed.AddObject(this);
                }
                else if (ConfigOverspeedId > 0)
                {
                    // The stored row is loaded first because ApplyCurrentValues copies values onto
                    // an entity the context already tracks with the same key; obj itself is never
                    // read. Single throws InvalidOperationException when no row or more than one
                    // row has this key, so saving an object whose positive id is absent from the
                    // table fails here instead of inserting.
                    var obj =
                        context.ConfigOverspeed.Single(p => p.ConfigOverspeedId == ConfigOverspeedId);
                    // ApplyCurrentValues copies the scalar property values of this detached
                    // instance onto the tracked entity with the same key; relationships are not
                    // copied, so only column values of this entity reach the update.
                    context.ConfigOverspeed.ApplyCurrentValues(this);
                    
                }
                // Sends the insert or the update; an exception from the database is not caught and
                // reaches the caller after the using block disposes the context.
                context.SaveChanges();
            }
        }
        

        /// <summary>
        /// Deletes the stored row that has this instance's ConfigOverspeedId; no other property of
        /// this object is consulted.
        /// </summary>
        public void Delete()
        {
            using (var context = new FSIMonitorEntities())
            {
                // This instance is not attached to the new context, so the row is loaded by key to
                // get a tracked entity that DeleteObject accepts. Single throws if the row is
                // missing, for example for an unsaved instance with key 0 when the table has no
                // row with key 0.
                var configOverspeed =
                    context.ConfigOverspeed.Single(p => p.ConfigOverspeedId == ConfigOverspeedId);
                // DeleteObject only marks the tracked entity as Deleted; nothing is sent to the
                // database until SaveChanges.
                context.ConfigOverspeed.DeleteObject(configOverspeed);
                // Issues the delete; whether related rows block it or are removed with it depends
                // on the database constraints, and any resulting exception reaches the caller.
                context.SaveChanges();
            }
        }
    }
}
