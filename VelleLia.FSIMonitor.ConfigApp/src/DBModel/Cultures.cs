/*
 * Maps the Cultures table to an Entity Framework entity and adds query, existence check, save and
 * delete helpers, each opening a short-lived FSIMonitorEntities context. All scalar columns are
 * non-nullable, so every string setter rejects null through SetValidValue. Reads use raw SQL
 * through ExecuteStoreQuery. Save and Delete follow the same key-based insert, update and remove
 * flow as the other entities in this namespace.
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
    /// Entity bound to the FSIMonitorModel "Cultures" type, with reference-preserving data contract
    /// serialization.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "FSIMonitorModel", Name = "Cultures")]
    public class Cultures : EntityObject
    {

        /// <summary>
        /// Takes every property because none of the mapped columns is nullable.
        /// </summary>
        public static Cultures CreateCultures(long cultureId, string cultureName, string cultureCode, string cultureFlagname, bool cultureManual)
        {
            return new Cultures
            {
                CultureId = cultureId,
                CultureName = cultureName,
                CultureCode = cultureCode,
                CultureFlagname = cultureFlagname,
                CultureManual = cultureManual
            };
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public long CultureId
        {
            get
            {
                return _CultureId;
            }
            // The equality check keeps an unchanged key from being reported as changed.
            set
            {
                if (_CultureId != value)
                {
                    ReportPropertyChanging("CultureId");
                    _CultureId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CultureId");
                }
            }
        }
        private long _CultureId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public string CultureName
        {
            get
            {
                return _CultureName;
            }
            // Passing false makes SetValidValue throw a ConstraintException on null, which matches
            // IsNullable=false. The same holds for CultureCode and CultureFlagname.
            set
            {
                ReportPropertyChanging("CultureName");
                _CultureName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CultureName");
            }
        }
        private string _CultureName;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public string CultureCode
        {
            get
            {
                return _CultureCode;
            }
            set
            {
                ReportPropertyChanging("CultureCode");
                _CultureCode = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CultureCode");
            }
        }
        private string _CultureCode;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public string CultureFlagname
        {
            get
            {
                return _CultureFlagname;
            }
            set
            {
                ReportPropertyChanging("CultureFlagname");
                _CultureFlagname = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CultureFlagname");
            }
        }
        private string _CultureFlagname;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public bool CultureManual
        {
            get
            {
                return _CultureManual;
            }
            set
            {
                ReportPropertyChanging("CultureManual");
                _CultureManual = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CultureManual");
            }
        }
        private bool _CultureManual;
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
        /// Returns every row as objects filled by column name. The context is already disposed when
        /// the list is returned.
        /// </summary>
        public static List<Cultures> GetAllCultures()
        {
            List<Cultures> data;
            using (FSIMonitorEntities dc = new FSIMonitorEntities())
            {
                data = dc.ExecuteStoreQuery<Cultures>("Select * from Cultures").ToList();
            }
            return data;
        }

        /// <summary>
        /// Selects only the rows whose CultureManual bit column holds 1, which maps to true.
        /// </summary>
        public static List<Cultures> GetAllCulturesByManual()
        {
            List<Cultures> data;
            using (FSIMonitorEntities dc = new FSIMonitorEntities())
            {
                data = dc.ExecuteStoreQuery<Cultures>("Select * from Cultures Where CultureManual=1").ToList();
            }
            return data;
        }

        /// <summary>
        /// Returns true only when exactly one row has the given code: zero matches and duplicate
        /// codes both give false. A null code throws NullReferenceException at code.ToString().
        /// </summary>
        public static bool ExistCode(string code)
        {
            List<Cultures> data;
            using (FSIMonitorEntities dc = new FSIMonitorEntities())
            {
                // The {0} placeholder becomes a store parameter that carries the code value.
                data = dc.ExecuteStoreQuery<Cultures>("Select * from Cultures Where CultureCode={0}", code.ToString()).ToList();
            }
            if (data.Count != 1)
                return false;
            else
                return true;
        }

        /// <summary>
        /// A key of zero or less inserts this object. Otherwise the stored row is loaded so that
        /// ApplyCurrentValues has a tracked entity with the same key to copy onto, and Single
        /// throws if that row is missing.
        /// </summary>
        public void Save()
        {
            using (FSIMonitorEntities dc = new FSIMonitorEntities())
            {
                if ((CultureId <= 0))
                {
                    dc.Cultures.AddObject(this);
                }
                else if ((CultureId > 0))
                {
                    var data=dc.Cultures.Where(p => p.CultureId == CultureId).Single();
                    dc.Cultures.ApplyCurrentValues(this);
                }
                dc.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes the row with the current key. Single throws when no row, or more than one row,
        /// has that key.
        /// </summary>
        public void Delete()
        {
            using (FSIMonitorEntities dc = new FSIMonitorEntities())
            {
                var data = dc.Cultures.Where(p => p.CultureId == CultureId).Single();
                dc.Cultures.DeleteObject(data);
                dc.SaveChanges();
            }
        }

    }
}
