/*
 * Stores the overspeed settings of one configuration in a ConfigOverspeed record and moves
 * overspeed values between a connected unit and the database over the serial link. Every Set
 * method looks up the record by configuration id, creates one carrying just that field when none
 * exists, and saves it. Every Get method reads one field back and turns a missing record or null
 * field into a sentinel value. FetchFromUnit reads registers 55 to 60, 62, 80 and 81, filters and
 * converts their values, and stores them through the Set methods in a fixed order. SaveToUnit
 * instead reads a ConfigUnit record and writes its fields to the unit, and both serial methods
 * keep going after a failed register and return 0 or the last nonzero serial result.
 */
using System.Linq;
using VelleLia.FSIMonitor.ConfigApp.DBModel;
using VelleLia.FSIMonitor.Common;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Holds no state of its own. Every method is static and looks the record up again from the
    /// database, so each call works on whatever the database holds at that moment.
    /// </summary>
    class ConfigOverspeedHandler
    {


        #region save to database

        /// <summary>
        /// Saves the count field with the create-or-update pattern that every Set method below
        /// repeats: load by configuration id, change one field, then Save. FetchFromUnit calls it
        /// with 1 or 0, depending on the second digital output id.
        /// </summary>
        public static void SetCounts(long configId, long value)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);

            // No record exists yet for this configuration. The new one carries only the
            // configuration id and this field, and its other fields keep the defaults of a fresh
            // ConfigOverspeed.
            if (data == null)
            {
                ConfigOverspeed newData = new ConfigOverspeed();
                // A new record gets id -1 before its first Save. The existing record in the else
                // branch keeps its own id.
                newData.ConfigOverspeedId = -1;
                newData.ConfigOverspeedConfigurationId = configId;
                newData.ConfigOverspeedCounts = value;
                newData.Save();
            }
            else
            {
                // Only this field changes. The other fields loaded with the record are saved back
                // unchanged.
                data.ConfigOverspeedCounts = value;
                data.Save();
            }
        }
        /// <summary>
        /// Same create-or-update pattern as SetCounts, for the first direction's rotation id.
        /// Get1DirectionRotationId reads it back and returns -1 when it is unset.
        /// </summary>
        public static void Set1DirectionRotationId(long configId, long rotationId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);

            if (data == null)
            {
                ConfigOverspeed newData = new ConfigOverspeed();
                newData.ConfigOverspeedId = -1;
                newData.ConfigOverspeedConfigurationId = configId;
                newData.ConfigOverspeed1DirectionRotationId = rotationId;
                newData.Save();
            }
            else
            {
                data.ConfigOverspeed1DirectionRotationId = rotationId;
                data.Save();
            }
        }
        /// <summary>
        /// Counterpart of Set1DirectionRotationId for the second direction.
        /// </summary>
        public static void Set2DirectionRotationId(long configId, long rotationId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);

            if (data == null)
            {
                ConfigOverspeed newData = new ConfigOverspeed();
                newData.ConfigOverspeedId = -1;
                newData.ConfigOverspeedConfigurationId = configId;
                newData.ConfigOverspeed2DirectionRotationId = rotationId;
                newData.Save();
            }
            else
            {
                data.ConfigOverspeed2DirectionRotationId = rotationId;
                data.Save();
            }
        }
        /// <summary>
        /// Same pattern for the first direction's vertical id, which reads back as -1 when unset.
        /// </summary>
        public static void Set1DirectionVerticalId(long configId, long verticalId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);

            if (data == null)
            {
                ConfigOverspeed newData = new ConfigOverspeed();
                newData.ConfigOverspeedId = -1;
                newData.ConfigOverspeedConfigurationId = configId;
                newData.ConfigOverspeed1DirectionVerticalId = verticalId;
                newData.Save();
            }
            else
            {
                data.ConfigOverspeed1DirectionVerticalId = verticalId;
                data.Save();
            }
        }
        /// <summary>
        /// Counterpart of Set1DirectionVerticalId for the second direction.
        /// </summary>
        public static void Set2DirectionVerticalId(long configId, long verticalId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);

            if (data == null)
            {
                ConfigOverspeed newData = new ConfigOverspeed();
                newData.ConfigOverspeedId = -1;
                newData.ConfigOverspeedConfigurationId = configId;
                newData.ConfigOverspeed2DirectionVerticalId = verticalId;
                newData.Save();
            }
            else
            {
                data.ConfigOverspeed2DirectionVerticalId = verticalId;
                data.Save();
            }
        }
        /// <summary>
        /// Same pattern for the first direction's horizontal id, which reads back as -1 when unset.
        /// </summary>
        public static void Set1DirectionHorizontalId(long configId, long horizontalId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);

            if (data == null)
            {
                ConfigOverspeed newData = new ConfigOverspeed();
                newData.ConfigOverspeedId = -1;
                newData.ConfigOverspeedConfigurationId = configId;
                newData.ConfigOverspeed1DirectionHorizontalId = horizontalId;
                newData.Save();
            }
            else
            {
                data.ConfigOverspeed1DirectionHorizontalId = horizontalId;
                data.Save();
            }
        }
        /// <summary>
        /// Counterpart of Set1DirectionHorizontalId for the second direction.
        /// </summary>
        public static void Set2DirectionHorizontalId(long configId, long horizontalId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);

            if (data == null)
            {
                ConfigOverspeed newData = new ConfigOverspeed();
                newData.ConfigOverspeedId = -1;
                newData.ConfigOverspeedConfigurationId = configId;
                newData.ConfigOverspeed2DirectionHorizontalId = horizontalId;
                newData.Save();
            }
            else
            {
                data.ConfigOverspeed2DirectionHorizontalId = horizontalId;
                data.Save();
            }
        }
        /// <summary>
        /// Stores the flag that FetchFromUnit takes from bit 31 of register 80. Get1DirectionIsSet
        /// returns false both for a missing record and for a stored false.
        /// </summary>
        public static void Set1DirectionIsSet(long configId, bool value)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);

            if (data == null)
            {
                ConfigOverspeed newData = new ConfigOverspeed();
                newData.ConfigOverspeedId = -1;
                newData.ConfigOverspeedConfigurationId = configId;
                newData.ConfigOverspeed1DirectionIsSet = value;
                newData.Save();
            }
            else
            {
                data.ConfigOverspeed1DirectionIsSet = value;
                data.Save();
            }
        }
        /// <summary>
        /// Stores the flag that FetchFromUnit takes from bit 31 of register 81.
        /// </summary>
        public static void Set2DirectionIsSet(long configId, bool value)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);

            if (data == null)
            {
                ConfigOverspeed newData = new ConfigOverspeed();
                newData.ConfigOverspeedId = -1;
                newData.ConfigOverspeedConfigurationId = configId;
                newData.ConfigOverspeed2DirectionIsSet = value;
                newData.Save();
            }
            else
            {
                data.ConfigOverspeed2DirectionIsSet = value;
                data.Save();
            }
        }
        /// <summary>
        /// Receives the raw register 80 word with its flag bit included. The int is widened to
        /// long, so a word with bit 31 set is stored as a negative number.
        /// </summary>
        public static void Set1DirectionValue(long configId, long value)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);

            if (data == null)
            {
                ConfigOverspeed newData = new ConfigOverspeed();
                newData.ConfigOverspeedId = -1;
                newData.ConfigOverspeedConfigurationId = configId;
                newData.ConfigOverspeed1DirectionValue = value;
                newData.Save();
            }
            else
            {
                data.ConfigOverspeed1DirectionValue = value;
                data.Save();
            }
        }
        /// <summary>
        /// Counterpart of Set1DirectionValue, fed from register 81.
        /// </summary>
        public static void Set2DirectionValue(long configId, long value)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);

            if (data == null)
            {
                ConfigOverspeed newData = new ConfigOverspeed();
                newData.ConfigOverspeedId = -1;
                newData.ConfigOverspeedConfigurationId = configId;
                newData.ConfigOverspeed2DirectionValue = value;
                newData.Save();
            }
            else
            {
                data.ConfigOverspeed2DirectionValue = value;
                data.Save();
            }
        }
        /// <summary>
        /// FetchFromUnit may call this twice in a row for register 55, first with a valid read
        /// value and then with 0 when overspeed is inactive. The last Save is what remains.
        /// </summary>
        public static void Set0SpeedLimit1(long configId, long value)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);

            if (data == null)
            {
                ConfigOverspeed newData = new ConfigOverspeed();
                newData.ConfigOverspeedId = -1;
                newData.ConfigOverspeedConfigurationId = configId;
                newData.ConfigOverspeed0SpeedLimit1 = value;
                newData.Save();
            }
            else
            {
                data.ConfigOverspeed0SpeedLimit1 = value;
                data.Save();
            }
        }
        /// <summary>
        /// Fed from register 56 under the same rules as Set0SpeedLimit1.
        /// </summary>
        public static void Set0SpeedLimit2(long configId, long value)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);

            if (data == null)
            {
                ConfigOverspeed newData = new ConfigOverspeed();
                newData.ConfigOverspeedId = -1;
                newData.ConfigOverspeedConfigurationId = configId;
                newData.ConfigOverspeed0SpeedLimit2 = value;
                newData.Save();
            }
            else
            {
                data.ConfigOverspeed0SpeedLimit2 = value;
                data.Save();
            }
        }
        /// <summary>
        /// Fed from register 58. FetchFromUnit also zeroes it when the first digital input id is 0
        /// or less.
        /// </summary>
        public static void Set1SpeedLimit1(long configId, long value)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);

            if (data == null)
            {
                ConfigOverspeed newData = new ConfigOverspeed();
                newData.ConfigOverspeedId = -1;
                newData.ConfigOverspeedConfigurationId = configId;
                newData.ConfigOverspeed1SpeedLimit1 = value;
                newData.Save();
            }
            else
            {
                data.ConfigOverspeed1SpeedLimit1 = value;
                data.Save();
            }
        }
        /// <summary>
        /// Fed from register 59 under the same zeroing rule as Set1SpeedLimit1.
        /// </summary>
        public static void Set1SpeedLimit2(long configId, long value)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);

            if (data == null)
            {
                ConfigOverspeed newData = new ConfigOverspeed();
                newData.ConfigOverspeedId = -1;
                newData.ConfigOverspeedConfigurationId = configId;
                newData.ConfigOverspeed1SpeedLimit2 = value;
                newData.Save();
            }
            else
            {
                data.ConfigOverspeed1SpeedLimit2 = value;
                data.Save();
            }
        }
        /// <summary>
        /// Fed from register 57 after its bit code is mapped to an output id.
        /// </summary>
        public static void Set0DigitalOutputId(long configId, long outputId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);

            if (data == null)
            {
                ConfigOverspeed newData = new ConfigOverspeed();
                newData.ConfigOverspeedId = -1;
                newData.ConfigOverspeedConfigurationId = configId;
                newData.ConfigOverspeed0DigitalOutputId = outputId;
                newData.Save();
            }
            else
            {
                data.ConfigOverspeed0DigitalOutputId = outputId;
                data.Save();
            }
        }
        /// <summary>
        /// Fed from register 62. The same id also decides the value that FetchFromUnit passes to
        /// SetCounts.
        /// </summary>
        public static void Set1DigitalOutputId(long configId, long outputId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);

            if (data == null)
            {
                ConfigOverspeed newData = new ConfigOverspeed();
                newData.ConfigOverspeedId = -1;
                newData.ConfigOverspeedConfigurationId = configId;
                newData.ConfigOverspeed1DigitalOutputId = outputId;
                newData.Save();
            }
            else
            {
                data.ConfigOverspeed1DigitalOutputId = outputId;
                data.Save();
            }
        }
        /// <summary>
        /// Fed from register 60. The stored id is the same one that FetchFromUnit uses to decide
        /// whether the second pair of limits is zeroed.
        /// </summary>
        public static void Set1DigitalInputId(long configId, long inputId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);

            if (data == null)
            {
                ConfigOverspeed newData = new ConfigOverspeed();
                newData.ConfigOverspeedId = -1;
                newData.ConfigOverspeedConfigurationId = configId;
                newData.ConfigOverspeed1DigitalInputId = inputId;
                newData.Save();
            }
            else
            {
                data.ConfigOverspeed1DigitalInputId = inputId;
                data.Save();
            }
        }
        #endregion

        #region load from database
        /// <summary>
        /// The cast unwraps the nullable field. -1 is returned both when the record is missing and
        /// when the field is null, so callers cannot tell those two cases apart.
        /// </summary>
        public static long GetCounts(long configId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);
            if ((data != null) && (data.ConfigOverspeedCounts != null))
            {
                return (long)data.ConfigOverspeedCounts;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Returns the stored first-direction rotation id, or -1 when the record or field is
        /// missing.
        /// </summary>
        public static long Get1DirectionRotationId(long configId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);
            if ((data != null) && (data.ConfigOverspeed1DirectionRotationId != null))
            {
                return (long)data.ConfigOverspeed1DirectionRotationId;
            }
            else
            {
                return -1;
            }
        }
        public static long Get2DirectionRotationId(long configId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);
            if ((data != null) && (data.ConfigOverspeed2DirectionRotationId != null))
            {
                return (long)data.ConfigOverspeed2DirectionRotationId;
            }
            else
            {
                return -1;
            }
        }
        public static long Get1DirectionVerticalId(long configId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);
            if ((data != null) && (data.ConfigOverspeed1DirectionVerticalId != null))
            {
                return (long)data.ConfigOverspeed1DirectionVerticalId;
            }
            else
            {
                return -1;
            }
        }
        public static long Get2DirectionVerticalId(long configId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);
            if ((data != null) && (data.ConfigOverspeed2DirectionVerticalId != null))
            {
                return (long)data.ConfigOverspeed2DirectionVerticalId;
            }
            else
            {
                return -1;
            }
        }
        public static long Get1DirectionHorizontalId(long configId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);
            if ((data != null) && (data.ConfigOverspeed1DirectionHorizontalId != null))
            {
                return (long)data.ConfigOverspeed1DirectionHorizontalId;
            }
            else
            {
                return -1;
            }
        }
        public static long Get2DirectionHorizontalId(long configId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);
            if ((data != null) && (data.ConfigOverspeed2DirectionHorizontalId != null))
            {
                return (long)data.ConfigOverspeed2DirectionHorizontalId;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Returns false for a missing record, a null field and a stored false alike.
        /// </summary>
        public static bool Get1DirectionIsSet(long configId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);
            if ((data != null) && (data.ConfigOverspeed1DirectionIsSet != null))
            {
                return (bool)data.ConfigOverspeed1DirectionIsSet;
            }
            else
            {
                return false;
            }
        }
        public static bool Get2DirectionIsSet(long configId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);
            if ((data != null) && (data.ConfigOverspeed2DirectionIsSet != null))
            {
                return (bool)data.ConfigOverspeed2DirectionIsSet;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Unset is marked with long.MinValue rather than -1, because the stored direction value
        /// can be negative (see Set1DirectionValue). long.MinValue lies outside the int range that
        /// FetchFromUnit stores from, so it cannot collide with a read value.
        /// </summary>
        public static long Get1DirectionValue(long configId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);
            if ((data != null) && (data.ConfigOverspeed1DirectionValue != null))
            {
                return (long)data.ConfigOverspeed1DirectionValue;
            }
            else
            {
                return long.MinValue;
            }
        }
        /// <summary>
        /// Same sentinel as Get1DirectionValue, for the register 81 value.
        /// </summary>
        public static long Get2DirectionValue(long configId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);
            if ((data != null) && (data.ConfigOverspeed2DirectionValue != null))
            {
                return (long)data.ConfigOverspeed2DirectionValue;
            }
            else
            {
                return long.MinValue;
            }
        }
        /// <summary>
        /// Speed limits also use long.MinValue for unset. A stored 0, which FetchFromUnit writes
        /// when overspeed is inactive, therefore comes back as 0 and is not mistaken for unset.
        /// </summary>
        public static long Get0SpeedLimit1(long configId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);
            if ((data != null) && (data.ConfigOverspeed0SpeedLimit1 != null))
            {
                return (long)data.ConfigOverspeed0SpeedLimit1;
            }
            else
            {
                return long.MinValue;
            }
        }
        public static long Get0SpeedLimit2(long configId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);
            if ((data != null) && (data.ConfigOverspeed0SpeedLimit2 != null))
            {
                return (long)data.ConfigOverspeed0SpeedLimit2;
            }
            else
            {
                return long.MinValue;
            }
        }
        public static long Get1SpeedLimit1(long configId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);
            if ((data != null) && (data.ConfigOverspeed1SpeedLimit1 != null))
            {
                return (long)data.ConfigOverspeed1SpeedLimit1;
            }
            else
            {
                return long.MinValue;
            }
        }
        /// <summary>
        /// Returns the register 59 limit, or long.MinValue when the record or field is missing.
        /// </summary>
        public static long Get1SpeedLimit2(long configId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);
            if ((data != null) && (data.ConfigOverspeed1SpeedLimit2 != null))
            {
                return (long)data.ConfigOverspeed1SpeedLimit2;
            }
            else
            {
                return long.MinValue;
            }
        }
        /// <summary>
        /// Output and input ids use -1 for unset, the same value at which FetchFromUnit starts its
        /// id temporaries.
        /// </summary>
        public static long Get0DigitalOutputId(long configId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);
            if ((data != null) && (data.ConfigOverspeed0DigitalOutputId != null))
            {
                return (long)data.ConfigOverspeed0DigitalOutputId;
            }
            else
            {
                return -1;
            }
        }
        public static long Get1DigitalOutputId(long configId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);
            if ((data != null) && (data.ConfigOverspeed1DigitalOutputId != null))
            {
                return (long)data.ConfigOverspeed1DigitalOutputId;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Returns the stored input id, or -1 when the record or field is missing. FetchFromUnit
        /// applies its zeroing rule to the id it read, not to this stored value.
        /// </summary>
        public static long Get1DigitalInputId(long configId)
        {
            ConfigOverspeed data = ConfigOverspeed.GetDataByConfigurationId(configId);
            if ((data != null) && (data.ConfigOverspeed1DigitalInputId != null))
            {
                return (long)data.ConfigOverspeed1DigitalInputId;
            }
            else
            {
                return -1;
            }
        }
        #endregion

        #region serial communication

        /// <summary>
        /// Reads the overspeed registers from the unit into the ConfigOverspeed record of
        /// configIdTo. Each register is handled independently: on a nonzero serial result nothing
        /// is stored for it and the code is kept in result. A later failure overwrites an earlier
        /// one, and a later success does not clear it. Example: if register 56 fails with 3 and
        /// register 62 fails with 5, the method returns 5 and every other register is still stored.
        /// </summary>
        public static int FetchFromUnit(long configIdTo)
        {
            int result = 0;
            int serRes;
            int ser;
            // Overspeed counts as active when bit 4 of the configuration's function value is set.
            // When that bit is clear, every speed limit read below ends as 0.
            bool isOverspeedActive = ConvertHandler.IsBitSet((int)ConfigSetupHandler.GetFunction(configIdTo), 4);
            // Upper bound for accepted speed limits. The lower bound comes from MinMaxHandler for
            // each limit, in the current speed units.
            long curMax = ConfigurationStepSetup.GetMaxSpeed();
            long speedLimitTemp = long.MinValue;
            long digitalOutputIdTemp = -1;
            long digitalInputIdTemp = -1;


            // The code below treats a return of 0 from GetValue as success. The register content
            // comes back through ser.
            serRes = MainWindow.Instance.CurrentSerialCom.GetValue(8, 55, out ser);
            if (serRes == 0)
            {
                // A value outside the range from the minimum to curMax is not stored, and the
                // record keeps its previous limit. Example: with a minimum of 10 and curMax 3000,
                // a read of 5000 leaves the old value in place, while a read of 1200 is saved.
                if ((ser >= MinMaxHandler.GetMin("OverspeedSpeedLimit1", MinMaxHandler.Units.Speed, App.CurrentUnitsSpeedId)) && (ser <= curMax))
                {
                    speedLimitTemp = ser;
                    Set0SpeedLimit1(configIdTo, speedLimitTemp);
                }
                // This runs after the range check, so when overspeed is inactive the limit ends as
                // 0 even if a valid value was saved a moment earlier.
                if (!isOverspeedActive)
                {
                    speedLimitTemp = 0;
                    Set0SpeedLimit1(configIdTo, speedLimitTemp);
                }
            }
            else
            {
                // No value is stored for this register. The failure code is kept to be returned at
                // the end.
                result = serRes;
            }

            // Resets the value before each limit register. The variable only carries the value
            // that is passed to the Set call.
            speedLimitTemp = long.MinValue;
            serRes = MainWindow.Instance.CurrentSerialCom.GetValue(8, 56, out ser);
            if (serRes == 0)
            {
                // Same range check as for register 55, using the OverspeedSpeedLimit2 minimum.
                if ((ser >= MinMaxHandler.GetMin("OverspeedSpeedLimit2", MinMaxHandler.Units.Speed, App.CurrentUnitsSpeedId)) && (ser <= curMax))
                {
                    speedLimitTemp = ser;
                    Set0SpeedLimit2(configIdTo, speedLimitTemp);
                }
                if (!isOverspeedActive)
                {
                    speedLimitTemp = 0;
                    Set0SpeedLimit2(configIdTo, speedLimitTemp);
                }
            }
            else
            {
                result = serRes;
            }

            // Starts from the -1 unset id before the register is read.
            digitalOutputIdTemp = -1;
            serRes = MainWindow.Instance.CurrentSerialCom.GetValue(8, 57, out ser);
            if (serRes == 0)
            {
                // Converts the unit's bit code to an output id and stores whatever the lookup
                // returns, with no range check.
                digitalOutputIdTemp = DigitalOutputsHandler.GetIdByFSIBitCode(ser);
                Set0DigitalOutputId(configIdTo, digitalOutputIdTemp);
            }
            else
            {
                result = serRes;
            }

            // Register 60 is read before registers 58 and 59 because their zeroing below depends
            // on the input id found here. If this read fails, the id stays -1.
            digitalInputIdTemp = -1;
            serRes = MainWindow.Instance.CurrentSerialCom.GetValue(8, 60, out ser);
            if (serRes == 0)
            {
                digitalInputIdTemp = DigitalInputsHandler.GetIdByFSIBitCode(ser);
                Set1DigitalInputId(configIdTo, digitalInputIdTemp);
            }
            else
            {
                result = serRes;
            }

            speedLimitTemp = long.MinValue;
            serRes = MainWindow.Instance.CurrentSerialCom.GetValue(8, 58, out ser);
            if (serRes == 0)
            {
                // Register 58 is checked against the same OverspeedSpeedLimit1 minimum as register
                // 55.
                if ((ser >= MinMaxHandler.GetMin("OverspeedSpeedLimit1", MinMaxHandler.Units.Speed, App.CurrentUnitsSpeedId)) && (ser <= curMax))
                {
                    speedLimitTemp = ser;
                    Set1SpeedLimit1(configIdTo, speedLimitTemp);
                }
                // Besides an inactive overspeed function, an input id of 0 or less forces this
                // limit to 0. That includes the -1 left by a failed read of register 60.
                if ((!isOverspeedActive) || (digitalInputIdTemp <= 0))
                {
                    speedLimitTemp = 0;
                    Set1SpeedLimit1(configIdTo, speedLimitTemp);
                }
            }
            else
            {
                result = serRes;
            }

            speedLimitTemp = long.MinValue;
            serRes = MainWindow.Instance.CurrentSerialCom.GetValue(8, 59, out ser);
            if (serRes == 0)
            {
                // Register 59 is checked against the OverspeedSpeedLimit2 minimum, as register 56
                // is.
                if ((ser >= MinMaxHandler.GetMin("OverspeedSpeedLimit2", MinMaxHandler.Units.Speed, App.CurrentUnitsSpeedId)) && (ser <= curMax))
                {
                    speedLimitTemp = ser;
                    Set1SpeedLimit2(configIdTo, speedLimitTemp);
                }
                // Same zeroing rule as for register 58.
                if ((!isOverspeedActive) || (digitalInputIdTemp <= 0))
                {
                    speedLimitTemp = 0;
                    Set1SpeedLimit2(configIdTo, speedLimitTemp);
                }
            }
            else
            {
                result = serRes;
            }

            digitalOutputIdTemp = -1;
            serRes = MainWindow.Instance.CurrentSerialCom.GetValue(8, 62, out ser);
            if (serRes == 0)
            {
                digitalOutputIdTemp = DigitalOutputsHandler.GetIdByFSIBitCode(ser);
                Set1DigitalOutputId(configIdTo, digitalOutputIdTemp);
                // The count follows the second output id: a positive id stores 1, and an id of 0
                // or -1 stores 0. If register 62 fails, the count is left as it was.
                if (digitalOutputIdTemp > 0)
                {
                    SetCounts(configIdTo, 1);
                }
                else
                {
                    SetCounts(configIdTo, 0);
                }
            }
            else
            {
                result = serRes;
            }

            serRes = MainWindow.Instance.CurrentSerialCom.GetValue(8, 80, out ser);
            if (serRes == 0)
            {
                // The whole word is stored as the direction value, and bit 31 of that same word is
                // stored separately as the flag.
                Set1DirectionValue(configIdTo, ser);
                if (ConvertHandler.IsBitSet(ser, 31))
                {
                    Set1DirectionIsSet(configIdTo, true);
                }
                else
                {
                    Set1DirectionIsSet(configIdTo, false);
                }
            }
            else
            {
                result = serRes;
            }

            // Register 81 is handled the same way as register 80, for the second direction.
            serRes = MainWindow.Instance.CurrentSerialCom.GetValue(8, 81, out ser);
            if (serRes == 0)
            {
                Set2DirectionValue(configIdTo, ser);
                if (ConvertHandler.IsBitSet(ser, 31))
                {
                    Set2DirectionIsSet(configIdTo, true);
                }
                else
                {
                    Set2DirectionIsSet(configIdTo, false);
                }
            }
            else
            {
                result = serRes;
            }


            // Returns 0 when every read succeeded, otherwise the last failing serial result.
            return result;
        }
        /// <summary>
        /// Writes overspeed and direction values for configIdFrom to the unit. The values come from
        /// the ConfigUnit record, not from the ConfigOverspeed fields this class sets. SetValue
        /// takes 136 as its first argument, where FetchFromUnit passes 8 to GetValue, and the
        /// register numbers match those that FetchFromUnit reads, plus register 61.
        /// </summary>
        public static int SaveToUnit(long configIdFrom)
        {
            int result = 0;
            int serRes;
            // A ConfigUnit record must exist for configIdFrom, because td is dereferenced below
            // without a null check.
            ConfigUnit td = ConfigUnit.GetDataByConfigurationId(configIdFrom);

            // Each field is cast to uint before it is sent. A failed write is recorded, and the
            // next register is still written.
            serRes = MainWindow.Instance.CurrentSerialCom.SetValue(136, 55, (uint)td.ConfigUnitOverspeed0SpeedLimit1);
            if (serRes != 0)
            {
                result = serRes;
            }
            serRes = MainWindow.Instance.CurrentSerialCom.SetValue(136, 56, (uint)td.ConfigUnitOverspeed0SpeedLimit2);
            if (serRes != 0)
            {
                result = serRes;
            }
            serRes = MainWindow.Instance.CurrentSerialCom.SetValue(136, 57, (uint)td.ConfigUnitOverspeed0DigitalOutputId);
            if (serRes != 0)
            {
                result = serRes;
            }

            // The second group is written in register order: two limits, the input id, register
            // 61, and the output id.
            serRes = MainWindow.Instance.CurrentSerialCom.SetValue(136, 58, (uint)td.ConfigUnitOverspeed1SpeedLimit1);
            if (serRes != 0)
            {
                result = serRes;
            }
            serRes = MainWindow.Instance.CurrentSerialCom.SetValue(136, 59, (uint)td.ConfigUnitOverspeed1SpeedLimit2);
            if (serRes != 0)
            {
                result = serRes;
            }
            serRes = MainWindow.Instance.CurrentSerialCom.SetValue(136, 60, (uint)td.ConfigUnitOverspeed1DigitalInputId);
            if (serRes != 0)
            {
                result = serRes;
            }
            // Register 61 takes the select-method field, and FetchFromUnit has no read for this
            // register.
            serRes = MainWindow.Instance.CurrentSerialCom.SetValue(136, 61, (uint)td.ConfigUnitOverspeed1SelectMethod);
            if (serRes != 0)
            {
                result = serRes;
            }
            serRes = MainWindow.Instance.CurrentSerialCom.SetValue(136, 62, (uint)td.ConfigUnitOverspeed1DigitalOutputId);
            if (serRes != 0)
            {
                result = serRes;
            }

            // The direction fields go to registers 80 and 81. On reading, FetchFromUnit splits
            // those registers into a value and a bit-31 flag.
            serRes = MainWindow.Instance.CurrentSerialCom.SetValue(136, 80, (uint)td.ConfigUnitDirection1Set);
            if (serRes != 0)
            {
                result = serRes;
            }

            serRes = MainWindow.Instance.CurrentSerialCom.SetValue(136, 81, (uint)td.ConfigUnitDirection2Set);
            if (serRes != 0)
            {
                result = serRes;
            }

            // Returns 0 if all ten writes succeeded, otherwise the last nonzero serial result.
            return result;
        }
        #endregion
    }
}
