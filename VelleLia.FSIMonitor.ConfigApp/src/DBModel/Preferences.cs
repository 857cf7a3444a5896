/*
 * Maps a name/value pair stored in the Preferences table to an Entity Framework EntityObject. Both
 * strings are required, and change reports surround every store. Lookups run raw SQL in a
 * short-lived context and return untracked objects, and GetPreference returns null unless the name
 * matches exactly one row. Save inserts or updates depending on whether PreferenceId is above
 * zero, and Delete removes the row by key. Each call opens its own context.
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
    [EdmEntityTypeAttribute(NamespaceName="FSIMonitorModel", Name="Preferences")]
    public partial class Preferences : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Preferences object.
        /// </summary>
        /// <param name="preferenceId">Initial value of the PreferenceId </param>
        /// <param name="preferenceName">Initial value of the PreferenceName </param>
        /// <param name="preferenceValue">Initial value of the PreferenceValue </param>
        public static Preferences CreatePreferences(global::System.Int64 preferenceId, global::System.String preferenceName, global::System.String preferenceValue)
        {
            // Both strings go through setters that reject null, so a null name or value makes this
            // factory throw.
            Preferences preferences = new Preferences();
            preferences.PreferenceId = preferenceId;
            preferences.PreferenceName = preferenceName;
            preferences.PreferenceValue = preferenceValue;
            return preferences;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 PreferenceId
        {
            get
            {
                return _PreferenceId;
            }
            set
            {
                // Skips the change reports when the id is unchanged, because a tracked entity's
                // key may not be reported as changed.
                if (_PreferenceId != value)
                {
                    OnPreferenceIdChanging(value);
                    ReportPropertyChanging("PreferenceId");
                    _PreferenceId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PreferenceId");
                    OnPreferenceIdChanged();
                }
            }
        }
        private global::System.Int64 _PreferenceId;
        partial void OnPreferenceIdChanging(global::System.Int64 value);
        partial void OnPreferenceIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PreferenceName
        {
            get
            {
                return _PreferenceName;
            }
            set
            {
                OnPreferenceNameChanging(value);
                ReportPropertyChanging("PreferenceName");
                // Non-nullable: SetValidValue throws on null. The setter reports a change even
                // when the name is the same.
                _PreferenceName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PreferenceName");
                OnPreferenceNameChanged();
            }
        }
        private global::System.String _PreferenceName;
        partial void OnPreferenceNameChanging(global::System.String value);
        partial void OnPreferenceNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PreferenceValue
        {
            get
            {
                return _PreferenceValue;
            }
            set
            {
                OnPreferenceValueChanging(value);
                ReportPropertyChanging("PreferenceValue");
                // Also non-nullable, so a preference can hold an empty string but not null.
                _PreferenceValue = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PreferenceValue");
                OnPreferenceValueChanged();
            }
        }
        private global::System.String _PreferenceValue;
        partial void OnPreferenceValueChanging(global::System.String value);
        partial void OnPreferenceValueChanged();

        #endregion

        #region Static Methods

        public static List<Preferences> GetAllPreferences()
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // Materialized with ToList before the context is disposed. The results are not
                // tracked.
                return context.ExecuteStoreQuery<Preferences>("Select * from Preferences").ToList();
            }
        }

        public static Preferences GetPreference(string name)
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // The name is sent as a parameter, and null becomes an empty string. For example,
                // GetPreference(null) matches only a row whose PreferenceName is empty.
                List<Preferences> temp = context.ExecuteStoreQuery<Preferences>("Select * from Preferences Where PreferenceName={0}", name ?? string.Empty).ToList();

                // A missing name and a duplicated name both give null.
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
                // An id of zero or below means insert. A positive id loads the stored row so that
                // ApplyCurrentValues has a tracked entity with this key, and that load throws if
                // no row has the id.
                if (this.PreferenceId <= 0)
                {
                    context.Preferences.AddObject(this);
                }
                else if (this.PreferenceId > 0)
                {
                    Preferences temp = context.Preferences.Single(p => p.PreferenceId == this.PreferenceId);
                    context.Preferences.ApplyCurrentValues(this);
                }
                context.SaveChanges();
            }
        }

        public void Delete()
        {
            using (FSIMonitorEntities context = new FSIMonitorEntities())
            {
                // Deletes the freshly loaded copy, not this instance. Single throws if no row has
                // this id.
                Preferences data = context.Preferences.Single(p => p.PreferenceId == this.PreferenceId);
                context.Preferences.DeleteObject(data);
                context.SaveChanges();
            }
        }
        #endregion
    }
    #endregion
    
}
