/*
 * Gives the configuration app typed access to an Entity Framework object context whose default
 * container is FSIMonitorEntities. It has one ObjectSet property per entity set and one AddTo
 * method per set that queues a new entity for insertion. Every constructor turns on lazy loading
 * and then calls OnContextCreated, which overwrites the connection string with
 * App.ConnectionString. Whatever connection string the caller passes, or the configuration entry
 * names, is therefore replaced before the context is used. Each ObjectSet is created on first read
 * and cached for the life of the context. Entities added through the AddTo methods are written
 * only when SaveChanges is called on the context.
 */
using System.Data.Objects;
using System.Data.EntityClient;
using System.Xml.Serialization;

namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    /// <summary>
    /// The container name passed to every base constructor becomes the default container name. That
    /// is how the bare entity set names used by CreateObjectSet and AddObject below are resolved
    /// without a container prefix.
    /// </summary>
    public class FSIMonitorEntities : ObjectContext
    {
        #region Construction

        /// <summary>
        /// The name= prefix makes the base class read the connection string stored under
        /// FSIMonitorEntities in the application configuration file, rather than parse the text
        /// itself as a connection string.
        /// </summary>
        public FSIMonitorEntities()
            : base("name=FSIMonitorEntities", "FSIMonitorEntities")
        {
            // With lazy loading on, navigation properties of tracked entities load their related
            // rows on first access, which issues extra queries at that moment.
            ContextOptions.LazyLoadingEnabled = true;
            // Must come after the base constructor has run, because OnContextCreated writes to the
            // connection that the base constructor built.
            OnContextCreated();
        }

        /// <summary>
        /// The argument must be accepted by the base constructor, but OnContextCreated then
        /// replaces the whole string, so the value in effect afterwards is App.ConnectionString.
        /// </summary>
        public FSIMonitorEntities(string connectionString)
            : base(connectionString, "FSIMonitorEntities")
        {
            ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        /// <summary>
        /// Uses a connection the caller already built; OnContextCreated still rewrites that
        /// connection's ConnectionString, so the caller's own EntityConnection object is changed
        /// too.
        /// </summary>
        public FSIMonitorEntities(EntityConnection connection)
            : base(connection, "FSIMonitorEntities")
        {
            // Same order as the other constructors: lazy loading first, then the connection string
            // override.
            ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        #endregion

        #region ObjectSet Properties
        /// <summary>
        /// Backing caches for the ObjectSet properties below. Each stays null until its property is
        /// first read and is then reused, so repeated reads of one property on one context return
        /// the same ObjectSet instance.
        /// </summary>
        ObjectSet<ConfigAcceleration> _ConfigAcceleration;
        ObjectSet<ConfigAcknowledge> _ConfigAcknowledge;
        ObjectSet<ConfigEndLimits> _ConfigEndLimits;
        ObjectSet<ConfigOverspeed> _ConfigOverspeed;
        ObjectSet<ConfigSetup> _ConfigSetup;
        ObjectSet<ConfigStandstill> _ConfigStandstill;
        ObjectSet<ConfigUnit> _ConfigUnit;
        ObjectSet<Configurations> _Configurations;
        ObjectSet<Cultures> _Cultures;
        ObjectSet<DigitalInputs> _DigitalInputs;
        ObjectSet<DigitalInputsTypes> _DigitalInputsTypes;
        ObjectSet<DigitalOutputs> _DigitalOutputs;
        ObjectSet<DigitalOutputsTypes> _DigitalOutputsTypes;
        ObjectSet<Directions> _Directions;
        ObjectSet<DirectionsHorizontal> _DirectionsHorizontal;
        ObjectSet<DirectionsRotation> _DirectionsRotation;
        ObjectSet<DirectionsVertical> _DirectionsVertical;
        ObjectSet<MinMax> _MinMax;
        ObjectSet<Preferences> _Preferences;
        ObjectSet<StatusMonitoringTypes> _StatusMonitoringTypes;
        ObjectSet<Units> _Units;
        ObjectSet<UnitsAcceleration> _UnitsAcceleration;
        ObjectSet<UnitsNoUnit> _UnitsNoUnit;
        ObjectSet<UnitsPercent> _UnitsPercent;
        ObjectSet<UnitsPosition> _UnitsPosition;
        ObjectSet<UnitsSpeed> _UnitsSpeed;
        ObjectSet<UnitsTime> _UnitsTime;
        ObjectSet<Validations> _Validations;

        /// <summary>
        /// The string passed to CreateObjectSet must match an entity set name in the
        /// FSIMonitorEntities container exactly. Renaming a set in the model means changing the
        /// string both here and in the matching AddTo method.
        /// </summary>
        public ObjectSet<ConfigAcceleration> ConfigAcceleration
        {
            get
            {
                // The null check makes creation happen on first read. Queries built on the
                // returned set reach the database only when they are enumerated.
                if (_ConfigAcceleration == null)
                {
                    _ConfigAcceleration = base.CreateObjectSet<ConfigAcceleration>("ConfigAcceleration");
                }
                return _ConfigAcceleration;
            }
        }

        public ObjectSet<ConfigAcknowledge> ConfigAcknowledge
        {
            get
            {
                if (_ConfigAcknowledge == null)
                {
                    _ConfigAcknowledge = base.CreateObjectSet<ConfigAcknowledge>("ConfigAcknowledge");
                }
                return _ConfigAcknowledge;
            }
        }

        public ObjectSet<ConfigEndLimits> ConfigEndLimits
        {
            get
            {
                if (_ConfigEndLimits == null)
                {
                    _ConfigEndLimits = base.CreateObjectSet<ConfigEndLimits>("ConfigEndLimits");
                }
                return _ConfigEndLimits;
            }
        }

        public ObjectSet<ConfigOverspeed> ConfigOverspeed
        {
            get
            {
                if (_ConfigOverspeed == null)
                {
                    _ConfigOverspeed = base.CreateObjectSet<ConfigOverspeed>("ConfigOverspeed");
                }
                return _ConfigOverspeed;
            }
        }

        public ObjectSet<ConfigSetup> ConfigSetup
        {
            get
            {
                if (_ConfigSetup == null)
                {
                    _ConfigSetup = base.CreateObjectSet<ConfigSetup>("ConfigSetup");
                }
                return _ConfigSetup;
            }
        }

        public ObjectSet<ConfigStandstill> ConfigStandstill
        {
            get
            {
                if (_ConfigStandstill == null)
                {
                    _ConfigStandstill = base.CreateObjectSet<ConfigStandstill>("ConfigStandstill");
                }
                return _ConfigStandstill;
            }
        }

        public ObjectSet<ConfigUnit> ConfigUnit
        {
            get
            {
                if (_ConfigUnit == null)
                {
                    _ConfigUnit = base.CreateObjectSet<ConfigUnit>("ConfigUnit");
                }
                return _ConfigUnit;
            }
        }

        /// <summary>
        /// Follows the same create-on-first-read pattern. The ObjectSet it returns can be queried
        /// with LINQ and also exposes AddObject and DeleteObject for this one set.
        /// </summary>
        public ObjectSet<Configurations> Configurations
        {
            get
            {
                if (_Configurations == null)
                {
                    _Configurations = base.CreateObjectSet<Configurations>("Configurations");
                }
                return _Configurations;
            }
        }

        public ObjectSet<Cultures> Cultures
        {
            get
            {
                if (_Cultures == null)
                {
                    _Cultures = base.CreateObjectSet<Cultures>("Cultures");
                }
                return _Cultures;
            }
        }

        /// <summary>
        /// Each property caches its own ObjectSet, so reading one set never creates the others.
        /// </summary>
        public ObjectSet<DigitalInputs> DigitalInputs
        {
            get
            {
                if (_DigitalInputs == null)
                {
                    _DigitalInputs = base.CreateObjectSet<DigitalInputs>("DigitalInputs");
                }
                return _DigitalInputs;
            }
        }

        public ObjectSet<DigitalInputsTypes> DigitalInputsTypes
        {
            get
            {
                if (_DigitalInputsTypes == null)
                {
                    _DigitalInputsTypes = base.CreateObjectSet<DigitalInputsTypes>("DigitalInputsTypes");
                }
                return _DigitalInputsTypes;
            }
        }

        public ObjectSet<DigitalOutputs> DigitalOutputs
        {
            get
            {
                if (_DigitalOutputs == null)
                {
                    _DigitalOutputs = base.CreateObjectSet<DigitalOutputs>("DigitalOutputs");
                }
                return _DigitalOutputs;
            }
        }

        public ObjectSet<DigitalOutputsTypes> DigitalOutputsTypes
        {
            get
            {
                if (_DigitalOutputsTypes == null)
                {
                    _DigitalOutputsTypes = base.CreateObjectSet<DigitalOutputsTypes>("DigitalOutputsTypes");
                }
                return _DigitalOutputsTypes;
            }
        }

        /// <summary>
        /// Directions and the three DirectionsHorizontal, DirectionsRotation and DirectionsVertical
        /// properties after it are separate entity sets in this context, each with its own backing
        /// field and set name string.
        /// </summary>
        public ObjectSet<Directions> Directions
        {
            get
            {
                if (_Directions == null)
                {
                    _Directions = base.CreateObjectSet<Directions>("Directions");
                }
                return _Directions;
            }
        }

        public ObjectSet<DirectionsHorizontal> DirectionsHorizontal
        {
            get
            {
                if (_DirectionsHorizontal == null)
                {
                    _DirectionsHorizontal = base.CreateObjectSet<DirectionsHorizontal>("DirectionsHorizontal");
                }
                return _DirectionsHorizontal;
            }
        }

        public ObjectSet<DirectionsRotation> DirectionsRotation
        {
            get
            {
                if (_DirectionsRotation == null)
                {
                    _DirectionsRotation = base.CreateObjectSet<DirectionsRotation>("DirectionsRotation");
                }
                return _DirectionsRotation;
            }
        }

        public ObjectSet<DirectionsVertical> DirectionsVertical
        {
            get
            {
                if (_DirectionsVertical == null)
                {
                    _DirectionsVertical = base.CreateObjectSet<DirectionsVertical>("DirectionsVertical");
                }
                return _DirectionsVertical;
            }
        }

        public ObjectSet<MinMax> MinMax
        {
            get
            {
                if (_MinMax == null)
                {
                    _MinMax = base.CreateObjectSet<MinMax>("MinMax");
                }
                return _MinMax;
            }
        }

        public ObjectSet<Preferences> Preferences
        {
            get
            {
                if (_Preferences == null)
                {
                    _Preferences = base.CreateObjectSet<Preferences>("Preferences");
                }
                return _Preferences;
            }
        }

        public ObjectSet<StatusMonitoringTypes> StatusMonitoringTypes
        {
            get
            {
                if (_StatusMonitoringTypes == null)
                {
                    _StatusMonitoringTypes = base.CreateObjectSet<StatusMonitoringTypes>("StatusMonitoringTypes");
                }
                return _StatusMonitoringTypes;
            }
        }

        /// <summary>
        /// Units and the UnitsAcceleration to UnitsTime properties after it are likewise separate
        /// entity sets, each created from its own name string on first read.
        /// </summary>
        public ObjectSet<Units> Units
        {
            get
            {
                if (_Units == null)
                {
                    _Units = base.CreateObjectSet<Units>("Units");
                }
                return _Units;
            }
        }

        public ObjectSet<UnitsAcceleration> UnitsAcceleration
        {
            get
            {
                if (_UnitsAcceleration == null)
                {
                    _UnitsAcceleration = base.CreateObjectSet<UnitsAcceleration>("UnitsAcceleration");
                }
                return _UnitsAcceleration;
            }
        }

        public ObjectSet<UnitsNoUnit> UnitsNoUnit
        {
            get
            {
                if (_UnitsNoUnit == null)
                {
                    _UnitsNoUnit = base.CreateObjectSet<UnitsNoUnit>("UnitsNoUnit");
                }
                return _UnitsNoUnit;
            }
        }

        public ObjectSet<UnitsPercent> UnitsPercent
        {
            get
            {
                if (_UnitsPercent == null)
                {
                    _UnitsPercent = base.CreateObjectSet<UnitsPercent>("UnitsPercent");
                }
                return _UnitsPercent;
            }
        }

        public ObjectSet<UnitsPosition> UnitsPosition
        {
            get
            {
                if (_UnitsPosition == null)
                {
                    _UnitsPosition = base.CreateObjectSet<UnitsPosition>("UnitsPosition");
                }
                return _UnitsPosition;
            }
        }

        public ObjectSet<UnitsSpeed> UnitsSpeed
        {
            get
            {
                if (_UnitsSpeed == null)
                {
                    _UnitsSpeed = base.CreateObjectSet<UnitsSpeed>("UnitsSpeed");
                }
                return _UnitsSpeed;
            }
        }

        public ObjectSet<UnitsTime> UnitsTime
        {
            get
            {
                if (_UnitsTime == null)
                {
                    _UnitsTime = base.CreateObjectSet<UnitsTime>("UnitsTime");
                }
                return _UnitsTime;
            }
        }

        /// <summary>
        /// Last of the ObjectSet properties. A new entity set added to the model needs a backing
        /// field, a property like this one and an AddTo method, all using the same set name string.
        /// </summary>
        public ObjectSet<Validations> Validations
        {
            get
            {
                if (_Validations == null)
                {
                    _Validations = base.CreateObjectSet<Validations>("Validations");
                }
                return _Validations;
            }
        }

        /// <summary>
        /// Puts the entity into the context's change tracker in the Added state under the
        /// ConfigAcceleration set. It is inserted into the database only when SaveChanges runs on
        /// this context.
        /// </summary>
        public void AddToConfigAcceleration(ConfigAcceleration configAcceleration)
        {
            // The typed parameter makes sure the entity's type matches the named set at compile
            // time.
            base.AddObject("ConfigAcceleration", configAcceleration);
        }

        public void AddToConfigAcknowledge(ConfigAcknowledge configAcknowledge)
        {
            base.AddObject("ConfigAcknowledge", configAcknowledge);
        }

        public void AddToConfigEndLimits(ConfigEndLimits configEndLimits)
        {
            base.AddObject("ConfigEndLimits", configEndLimits);
        }

        public void AddToConfigOverspeed(ConfigOverspeed configOverspeed)
        {
            base.AddObject("ConfigOverspeed", configOverspeed);
        }

        public void AddToConfigSetup(ConfigSetup configSetup)
        {
            base.AddObject("ConfigSetup", configSetup);
        }

        public void AddToConfigStandstill(ConfigStandstill configStandstill)
        {
            base.AddObject("ConfigStandstill", configStandstill);
        }

        public void AddToConfigUnit(ConfigUnit configUnit)
        {
            base.AddObject("ConfigUnit", configUnit);
        }

        /// <summary>
        /// Works like calling Configurations.AddObject, but names the set by string, so it does not
        /// need the cached ObjectSet to have been created first.
        /// </summary>
        public void AddToConfigurations(Configurations configurations)
        {
            base.AddObject("Configurations", configurations);
        }

        public void AddToCultures(Cultures cultures)
        {
            base.AddObject("Cultures", cultures);
        }

        public void AddToDigitalInputs(DigitalInputs digitalInputs)
        {
            base.AddObject("DigitalInputs", digitalInputs);
        }

        public void AddToDigitalInputsTypes(DigitalInputsTypes digitalInputsTypes)
        {
            base.AddObject("DigitalInputsTypes", digitalInputsTypes);
        }

        public void AddToDigitalOutputs(DigitalOutputs digitalOutputs)
        {
            base.AddObject("DigitalOutputs", digitalOutputs);
        }

        public void AddToDigitalOutputsTypes(DigitalOutputsTypes digitalOutputsTypes)
        {
            base.AddObject("DigitalOutputsTypes", digitalOutputsTypes);
        }

        public void AddToDirections(Directions directions)
        {
            base.AddObject("Directions", directions);
        }

        public void AddToDirectionsHorizontal(DirectionsHorizontal directionsHorizontal)
        {
            base.AddObject("DirectionsHorizontal", directionsHorizontal);
        }

        public void AddToDirectionsRotation(DirectionsRotation directionsRotation)
        {
            base.AddObject("DirectionsRotation", directionsRotation);
        }

        public void AddToDirectionsVertical(DirectionsVertical directionsVertical)
        {
            base.AddObject("DirectionsVertical", directionsVertical);
        }

        public void AddToMinMax(MinMax minMax)
        {
            base.AddObject("MinMax", minMax);
        }

        /// <summary>
        /// The set name string here must stay in step with the one in the Preferences property, or
        /// the entity would be sent to a different set than the one queried.
        /// </summary>
        public void AddToPreferences(Preferences preferences)
        {
            base.AddObject("Preferences", preferences);
        }

        public void AddToStatusMonitoringTypes(StatusMonitoringTypes statusMonitoringTypes)
        {
            base.AddObject("StatusMonitoringTypes", statusMonitoringTypes);
        }

        public void AddToUnits(Units units)
        {
            base.AddObject("Units", units);
        }

        public void AddToUnitsAcceleration(UnitsAcceleration unitsAcceleration)
        {
            base.AddObject("UnitsAcceleration", unitsAcceleration);
        }

        public void AddToUnitsNoUnit(UnitsNoUnit unitsNoUnit)
        {
            base.AddObject("UnitsNoUnit", unitsNoUnit);
        }

        public void AddToUnitsPercent(UnitsPercent unitsPercent)
        {
            base.AddObject("UnitsPercent", unitsPercent);
        }

        public void AddToUnitsPosition(UnitsPosition unitsPosition)
        {
            base.AddObject("UnitsPosition", unitsPosition);
        }

        public void AddToUnitsSpeed(UnitsSpeed unitsSpeed)
        {
            base.AddObject("UnitsSpeed", unitsSpeed);
        }

        public void AddToUnitsTime(UnitsTime unitsTime)
        {
            base.AddObject("UnitsTime", unitsTime);
        }

        /// <summary>
        /// Like the other AddTo methods, calling this twice with the same object does not insert
        /// two rows, because the context tracks the one instance.
        /// </summary>
        public void AddToValidations(Validations validations)
        {
            base.AddObject("Validations", validations);
        }

        #endregion

        #region ObjectContext Partial Methods

        /// <summary>
        /// Runs at the end of every constructor and replaces the entire entity connection string,
        /// including its metadata and provider parts. App.ConnectionString therefore has to hold a
        /// full entity connection string, not a bare database connection string.
        /// </summary>
        private void OnContextCreated()
        {
            base.Connection.ConnectionString = App.ConnectionString;
        }

        #endregion
    }
}
