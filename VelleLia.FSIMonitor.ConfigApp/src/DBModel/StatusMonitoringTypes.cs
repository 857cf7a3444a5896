/*
 * Maps a row of the StatusMonitoringTypes table to an Entity Framework EntityObject with a key, an
 * optional name and an optional Int64 bit code, plus DisplayText, an unmapped property for
 * display. Static lookups by id or name run raw SQL in a fresh context and return null unless
 * exactly one row matches. Save inserts when the id is zero or below and otherwise copies values
 * onto the stored row. Delete reloads the row by id and removes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="StatusMonitoringTypes")]
    public partial class StatusMonitoringTypes : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new StatusMonitoringTypes object.
        /// </summary>
        /// <param name="statusMonitoringTypeId">Initial value of the StatusMonitoringTypeId </param>
        public static StatusMonitoringTypes CreateStatusMonitoringTypes(global::System.Int64 statusMonitoringTypeId)
        {
            // Only the key is required. The name and the bit code stay null until set.
            StatusMonitoringTypes statusMonitoringTypes = new StatusMonitoringTypes();
            statusMonitoringTypes.StatusMonitoringTypeId = statusMonitoringTypeId;
            return statusMonitoringTypes;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 StatusMonitoringTypeId
        {
            get
            {
                return _StatusMonitoringTypeId;
            }
            set
            {
                // Equal values skip the change reports, so a tracked entity never reports a change
                // to its key.
                if (_StatusMonitoringTypeId != value)
                {
                    OnStatusMonitoringTypeIdChanging(value);
                    ReportPropertyChanging("StatusMonitoringTypeId");
                    _StatusMonitoringTypeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StatusMonitoringTypeId");
                    OnStatusMonitoringTypeIdChanged();
                }
            }
        }
        private global::System.Int64 _StatusMonitoringTypeId;
        partial void OnStatusMonitoringTypeIdChanging(global::System.Int64 value);
        partial void OnStatusMonitoringTypeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String StatusMonitoringTypeName
        {
            get
            {
                return _StatusMonitoringTypeName;
            }
            set
            {
                OnStatusMonitoringTypeNameChanging(value);
                ReportPropertyChanging("StatusMonitoringTypeName");
                // The true argument allows null, so the name can be cleared. This differs from the
                // required names in MinMax and Preferences.
                _StatusMonitoringTypeName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StatusMonitoringTypeName");
                OnStatusMonitoringTypeNameChanged();
            }
        }
        private global::System.String _StatusMonitoringTypeName;
        partial void OnStatusMonitoringTypeNameChanging(global::System.String value);
        partial void OnStatusMonitoringTypeNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> StatusMonitoringTypeFSIBitCode
        {
            get
            {
                return _StatusMonitoringTypeFSIBitCode;
            }
            set
            {
                OnStatusMonitoringTypeFSIBitCodeChanging(value);
                ReportPropertyChanging("StatusMonitoringTypeFSIBitCode");
                // A nullable Int64: null passes through, and the row then has no bit code.
                _StatusMonitoringTypeFSIBitCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StatusMonitoringTypeFSIBitCode");
                OnStatusMonitoringTypeFSIBitCodeChanged();
            }
        }
        private Nullable<global::System.Int64> _StatusMonitoringTypeFSIBitCode;
        partial void OnStatusMonitoringTypeFSIBitCodeChanging(Nullable<global::System.Int64> value);
        partial void OnStatusMonitoringTypeFSIBitCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public string DisplayText 
        {
            // This property has no Edm or DataMember attribute, so it is not mapped to a column,
            // raises no change reports and is skipped by DataContract serialization. Objects
            // returned by the lookups have it null, and Save does not persist it.
            get { return _displayText;}
            set { _displayText = value;}
        }

        private string _displayText;

        #endregion

        #region Static Methods

        public static List<StatusMonitoringTypes> GetAll()
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // ToList reads all rows before the context is disposed. The objects are not
                // tracked.
                return context.ExecuteStoreQuery<StatusMonitoringTypes>("Select * from StatusMonitoringTypes").ToList();
            }
        }

        public static StatusMonitoringTypes GetDataByStatusMonitoringTypeId(long statusMonitoringTypeId)
        {
            using(FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // The id is written into the SQL as digits. For example, 3 gives
                // "...StatusMonitoringTypeId=3", and a negative id such as -1 is written as "=-1".
                List<StatusMonitoringTypes> temp = context.ExecuteStoreQuery<StatusMonitoringTypes>("Select * from StatusMonitoringTypes Where StatusMonitoringTypeId=" + statusMonitoringTypeId.ToString()).ToList();
                // Since the id is the key, more than one match cannot normally occur. No match
                // gives null.
                if(temp.Count != 1)
                    return null;

                return temp[0];
            }
        }

        public static StatusMonitoringTypes GetDataByName(string name)
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // A null name is sent as an empty string. Rows whose name is NULL, which this
                // column allows, never match.
                List<StatusMonitoringTypes> temp = context.ExecuteStoreQuery<StatusMonitoringTypes>("Select * from StatusMonitoringTypes Where StatusMonitoringTypeName={0}", name ?? string.Empty).ToList();
                // Zero matches or a name shared by several rows both give null.
                if (temp.Count != 1)
                    return null;

                return temp[0];
            }
        }

        #endregion
        #region Instance methods
        public void Save()
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // A key of zero or below inserts. A positive key goes through the update path.
                if (this.StatusMonitoringTypeId <= 0)
                {
                    context.StatusMonitoringTypes.AddObject(this);
                }
                else if (this.StatusMonitoringTypeId > 0)
                {
                    // The stored row is loaded so that ApplyCurrentValues has a tracked entity
                    // with this key. Single throws when the id has no row.
                    StatusMonitoringTypes temp = context.StatusMonitoringTypes.Single(p => p.StatusMonitoringTypeId == this.StatusMonitoringTypeId);
                    context.StatusMonitoringTypes.ApplyCurrentValues(this);
                }
                context.SaveChanges();
            }
        }

        public void Delete()
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // Reloads the row by key because this instance is not tracked here, and throws if
                // the row is gone.
                StatusMonitoringTypes data = context.StatusMonitoringTypes.Single(p => p.StatusMonitoringTypeId == this.StatusMonitoringTypeId);
                context.StatusMonitoringTypes.DeleteObject(data);
                // The removal reaches the store only through SaveChanges.
                context.SaveChanges();
            }

        }
        #endregion
    }
    #endregion
    
}
