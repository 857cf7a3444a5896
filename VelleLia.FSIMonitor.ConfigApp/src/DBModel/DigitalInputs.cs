/*
 * Maps the DigitalInputs table to an Entity Framework entity and adds raw-SQL lookups, a filter
 * for inputs not yet assigned to a role, and save and delete helpers. Every helper opens its own
 * FSIMonitorEntities context and disposes it before returning, so the results are used outside any
 * context. The nullable flag columns record whether an input is combined or used for alarm reset,
 * monitoring or zero position. GetDataByNotUsed builds its WHERE clause from those flags. The
 * single-row lookups return null unless exactly one row matches. Navigation properties link each
 * input to ConfigAcceleration, ConfigEndLimits, ConfigOverspeed and ConfigSetup rows, with two
 * separate associations for acceleration and for end limits.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Data;
using System.Xml.Serialization;

namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    /// <summary>
    /// Entity bound to the FSIMonitorModel "DigitalInputs" type, with reference-preserving data
    /// contract serialization.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName = "FSIMonitorModel", Name = "DigitalInputs")]
    [DataContractAttribute(IsReference = true)]
    public class DigitalInputs : EntityObject
    {
        /// <summary>
        /// Sets only the key, because every other scalar column is nullable.
        /// </summary>
        public static DigitalInputs CreateDigitalInputs(long digitalInputId)
        {
            return new DigitalInputs { DigitalInputId = digitalInputId };
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public long DigitalInputId
        {
            get
            {
                return _DigitalInputId;
            }
            set
            {
                // The key setter reports a change only when the value differs. The non-key setters
                // below always report.
                if (_DigitalInputId != value)
                {
                    ReportPropertyChanging("DigitalInputId");
                    _DigitalInputId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DigitalInputId");
                }
            }
        }
        private long _DigitalInputId;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string DigitalInputName
        {
            get
            {
                return _DigitalInputName;
            }
            // The true argument lets SetValidValue accept null, as the column is nullable.
            set
            {
                ReportPropertyChanging("DigitalInputName");
                _DigitalInputName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DigitalInputName");
            }
        }
        private string _DigitalInputName;

        /// <summary>
        /// A null value means no value is stored. GetDataByNotUsed tests these columns with "=0",
        /// and in SQL a NULL column does not satisfy that test, so rows with NULL are excluded.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<bool> DigitalInputCombined
        {
            get
            {
                return _DigitalInputCombined;
            }
            set
            {
                ReportPropertyChanging("DigitalInputCombined");
                _DigitalInputCombined = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DigitalInputCombined");
            }
        }
        private Nullable<bool> _DigitalInputCombined;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<bool> DigitalInputUsedAlarmReset
        {
            get
            {
                return _DigitalInputUsedAlarmReset;
            }
            set
            {
                ReportPropertyChanging("DigitalInputUsedAlarmReset");
                _DigitalInputUsedAlarmReset = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DigitalInputUsedAlarmReset");
            }
        }
        private Nullable<bool> _DigitalInputUsedAlarmReset;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<bool> DigitalInputUsedMonitor
        {
            get
            {
                return _DigitalInputUsedMonitor;
            }
            set
            {
                ReportPropertyChanging("DigitalInputUsedMonitor");
                _DigitalInputUsedMonitor = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DigitalInputUsedMonitor");
            }
        }
        private Nullable<bool> _DigitalInputUsedMonitor;

        /// <summary>
        /// Nullable numeric code that GetDataByFSIBitCode matches by equality.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<long> DigitalInputFSIBitCode
        {
            get
            {
                return _DigitalInputFSIBitCode;
            }
            set
            {
                ReportPropertyChanging("DigitalInputFSIBitCode");
                _DigitalInputFSIBitCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DigitalInputFSIBitCode");
            }
        }
        private Nullable<long> _DigitalInputFSIBitCode;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<bool> DigitalInputUsedZeroPosition
        {
            get
            {
                return _DigitalInputUsedZeroPosition;
            }
            set
            {
                ReportPropertyChanging("DigitalInputUsedZeroPosition");
                _DigitalInputUsedZeroPosition = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DigitalInputUsedZeroPosition");
            }
        }
        private Nullable<bool> _DigitalInputUsedZeroPosition;

        /// <summary>
        /// Same RelationshipManager pattern as the other navigation properties: the getter resolves
        /// the collection by association and role name, and a null value in the setter is ignored.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_6", "ConfigAcceleration")]
        [DataMemberAttribute()]
        public EntityCollection<ConfigAcceleration> ConfigAcceleration
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_6", "ConfigAcceleration");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_6", "ConfigAcceleration", value);
                }
            }
        }

        /// <summary>
        /// Second association to ConfigAcceleration (FK_ConfigAcceleration_7). The suffix 1 tells
        /// it apart from the FK_ConfigAcceleration_6 collection above, and each holds different
        /// rows.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigAcceleration_7", "ConfigAcceleration")]
        [DataMemberAttribute()]
        public EntityCollection<ConfigAcceleration> ConfigAcceleration1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_7", "ConfigAcceleration");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigAcceleration>("FSIMonitorModel.FK_ConfigAcceleration_7", "ConfigAcceleration", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigEndLimits_0", "ConfigEndLimits")]
        [DataMemberAttribute()]
        public EntityCollection<ConfigEndLimits> ConfigEndLimits
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigEndLimits>("FSIMonitorModel.FK_ConfigEndLimits_0", "ConfigEndLimits");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigEndLimits>("FSIMonitorModel.FK_ConfigEndLimits_0", "ConfigEndLimits", value);
                }
            }
        }

        /// <summary>
        /// Second association to ConfigEndLimits through FK_ConfigEndLimits_1, separate from the
        /// FK_ConfigEndLimits_0 collection.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigEndLimits_1", "ConfigEndLimits")]
        [DataMemberAttribute()]
        public EntityCollection<ConfigEndLimits> ConfigEndLimits1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigEndLimits>("FSIMonitorModel.FK_ConfigEndLimits_1", "ConfigEndLimits");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigEndLimits>("FSIMonitorModel.FK_ConfigEndLimits_1", "ConfigEndLimits", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigOverspeed_0", "ConfigOverspeed")]
        [DataMemberAttribute()]
        public EntityCollection<ConfigOverspeed> ConfigOverspeed
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_0", "ConfigOverspeed");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigOverspeed>("FSIMonitorModel.FK_ConfigOverspeed_0", "ConfigOverspeed", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("FSIMonitorModel", "FK_ConfigSetup_4", "ConfigSetup")]
        [DataMemberAttribute()]
        public EntityCollection<ConfigSetup> ConfigSetup
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_4", "ConfigSetup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigSetup>("FSIMonitorModel.FK_ConfigSetup_4", "ConfigSetup", value);
                }
            }
        }
        /// <summary>
        /// Display-only value with no mapping attribute and no change reporting.
        /// </summary>
        private string _displayText;

        public string DisplayText
        {
            get
            {
                return _displayText;
            }

            set
            {
                _displayText = value;
            }
        }

        /// <summary>
        /// Returns all rows filled by column name, without their related collections.
        /// </summary>
        public static List<DigitalInputs> GetAll()
        {
            List<DigitalInputs> data;
            using (FSIMonitorEntities dc = new FSIMonitorEntities())
            {
                data = dc.ExecuteStoreQuery<DigitalInputs>("Select * from DigitalInputs").ToList();
            }
            return data;
        }

        /// <summary>
        /// Looks up an input by exact name and returns null unless exactly one row matches.
        /// </summary>
        public static DigitalInputs GetDataByName(string name)
        {
            List<DigitalInputs> data;
            using (FSIMonitorEntities dc = new FSIMonitorEntities())
            {
                // A null name is searched as the empty string, so it never matches a row whose
                // name is NULL. The {0} placeholder is passed as a store parameter.
                data = dc.ExecuteStoreQuery<DigitalInputs>("Select * from DigitalInputs Where DigitalInputName={0}", name ?? "").ToList();
            }
            // Both zero matches and duplicate names give null, so the caller cannot tell a missing
            // name from an ambiguous one.
            if (data.Count != 1)
                return null;
            else
                return data[0];
        }

        /// <summary>
        /// The id is put straight into the SQL text. For example, id 5 gives "Select * from
        /// DigitalInputs Where DigitalInputId=5".
        /// </summary>
        public static DigitalInputs GetDataByDigitalInputId(long digitalInputId)
        {
            List<DigitalInputs> data;
            using (FSIMonitorEntities dc = new FSIMonitorEntities())
            {
                data = dc.ExecuteStoreQuery<DigitalInputs>("Select * from DigitalInputs Where DigitalInputId=" + digitalInputId.ToString()).ToList();
            }
            if (data.Count != 1)
                return null;
            else
                return data[0];
        }

        /// <summary>
        /// Returns the one input with this bit code, or null when no row or several rows share the
        /// code. For example, code 8 produces "...Where DigitalInputFSIBitCode=8".
        /// </summary>
        public static DigitalInputs GetDataByFSIBitCode(long code)
        {
            List<DigitalInputs> data;
            using (FSIMonitorEntities dc = new FSIMonitorEntities())
            {
                data = dc.ExecuteStoreQuery<DigitalInputs>("Select * from DigitalInputs Where DigitalInputFSIBitCode=" + code.ToString()).ToList();
            }
            if (data.Count != 1)
                return null;
            else
                return data[0];
        }

        /// <summary>
        /// Each true argument adds a condition requiring that flag column to equal 0. A false
        /// argument adds no condition, which means it does not filter on that flag at all rather
        /// than requiring the flag to be 1.
        /// </summary>
        public static List<DigitalInputs> GetDataByNotUsed(bool notCombined,bool notAlarmReset,bool notMonitor,bool notZeroPosition)
        {
            List<DigitalInputs> data;
            using (FSIMonitorEntities dc = new FSIMonitorEntities())
            {
                // The clause starts empty, and " And " is placed only before a condition that
                // follows an earlier one, so the text never begins with "And".
                string where="";
                if(notCombined)
                    where+="DigitalInputCombined=0";
                if (notAlarmReset)
                {
                    if(where!="") where+=" And ";
                    where+="DigitalInputUsedAlarmReset=0";
                }
                if (notMonitor)
                {
                    if (where != "") where += " And ";
                    where+="DigitalInputUsedMonitor=0";
                }
                if (notZeroPosition)
                {
                    if (where != "") where += " And ";
                    where+="DigitalInputUsedZeroPosition=0";
                }
                // Example: (false, true, true, false) gives "Select * from DigitalInputs Where
                // DigitalInputUsedAlarmReset=0 And DigitalInputUsedMonitor=0". With all four
                // arguments false the WHERE is left out and every row is returned.
                data = dc.ExecuteStoreQuery<DigitalInputs>("Select * from DigitalInputs" + (where != "" ? " Where " + where : "")).ToList();
            }
            return data;

        }

        /// <summary>
        /// A key of zero or less inserts this object as a new row. A positive key updates the
        /// stored row with the same key.
        /// </summary>
        public void Save()
        {
            using (FSIMonitorEntities dc = new FSIMonitorEntities())
            {
                if ((DigitalInputId <= 0))
                {
                    dc.DigitalInputs.AddObject(this);
                }
                else if ((DigitalInputId > 0))
                {
                    // Loading the row makes the context track an entity with this key, which
                    // ApplyCurrentValues needs before it can copy this object's scalar values onto
                    // it. Single throws when the key is missing or duplicated.
                    var data=dc.DigitalInputs.Where(p => p.DigitalInputId == DigitalInputId).Single();
                    dc.DigitalInputs.ApplyCurrentValues(this);
                }
                dc.SaveChanges();
            }
        }

        /// <summary>
        /// Removes the row with the current key within a new context and commits at once.
        /// </summary>
        public void Delete()
        {
            using (FSIMonitorEntities dc = new FSIMonitorEntities())
            {
                // The entity must be loaded into this context before DeleteObject can mark it, and
                // Single throws if no row has the key.
                var data = dc.DigitalInputs.Where(p => p.DigitalInputId == DigitalInputId).Single();
                dc.DigitalInputs.DeleteObject(data);
                dc.SaveChanges();
            }
        }

    }
}
