/*
 * Reads and writes the setup settings of one configuration, both in the ConfigSetup record found
 * by configuration id and on the connected unit through MainWindow.Instance.CurrentSerialCom. The
 * getters and setters reload that record on every call with ConfigSetup.GetDataByConfigurationId.
 * When the record or field is null, getters fall back to -1, 0, an empty string or false. Five
 * setters create the record when it is missing, and the rest change nothing in that case.
 * FetchFromUnit reads the unit's group 8 parameters one by one, decodes them and stores each
 * through those setters, while publishing current unit and direction ids in App state that later
 * range checks in the same pass read. SaveToUnit goes the other way, sending a ConfigUnit record's
 * fields to group 128 + 8, with the alarm reset flags laid out by the data format version the unit
 * reports; both transfers keep going after a failure and return an error code.
 */
using VelleLia.FSIMonitor.ConfigApp.DBModel;
using VelleLia.FSIMonitor.Common;
using System;
using System.Linq;
using System.Text;
using System.Windows;


namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Holds no state of its own; every method looks the record up again by configuration id, so a
    /// run of setters costs one lookup and one Save per field, and nothing batches them.
    /// </summary>
    class ConfigSetupHandler 
    {

        /// <summary>
        /// set Identification
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="value"></param>
        public static void SetIdentification(long configId, string value)
        {
            // Upsert: an existing record gets the new identification and is saved; otherwise a
            // fresh ConfigSetup is built below holding only the configuration id and this field,
            // and any other field keeps whatever a new instance carries.
            ConfigSetup ls = ConfigSetup.GetDataByConfigurationId(configId);
            if (ls != null)
            {
                ls.ConfigSetupIdentification = value;
                ls.Save();
            }
            else
            {
                ls = new ConfigSetup();
                // The id -1 together with the configuration id is what each of the five creating
                // setters (identification, user, user id, department, direction) gives a new
                // record before saving it.
                ls.ConfigSetupId = -1;
                ls.ConfigSetupConfigurationId = configId;
                ls.ConfigSetupIdentification = value;
                ls.Save();
            }
        }

        /// <summary>
        /// Same upsert pattern as SetIdentification, applied to the user field: the existing record
        /// is updated, or one is created for configId.
        /// </summary>
        public static void SetUser(long configId, string value)
        {
            ConfigSetup ls = ConfigSetup.GetDataByConfigurationId(configId);
            if (ls != null)
            {
                ls.ConfigSetupUser = value;
                ls.Save();
            }
            else
            {
                ls = new ConfigSetup();
                ls.ConfigSetupId = -1;
                ls.ConfigSetupConfigurationId = configId;
                ls.ConfigSetupUser= value;
                ls.Save();
            }
        }

        /// <summary>
        /// Upsert of the user id field; like the other string setters it assigns value exactly as
        /// passed, with no trimming, length check or null check.
        /// </summary>
        public static void SetUserID(long configId, string value)
        {
            ConfigSetup ls = ConfigSetup.GetDataByConfigurationId(configId);
            if (ls != null)
            {
                ls.ConfigSetupUserID = value;
                ls.Save();
            }
            else
            {
                ls = new ConfigSetup();
                ls.ConfigSetupId = -1;
                ls.ConfigSetupConfigurationId = configId;
                ls.ConfigSetupUserID = value;
                ls.Save();
            }
        }

        /// <summary>
        /// Upsert of the department field, following the same create-if-missing path with
        /// ConfigSetupId -1.
        /// </summary>
        public static void SetDepartment(long configId, string value)
        {
            ConfigSetup ls = ConfigSetup.GetDataByConfigurationId(configId);
            if (ls != null)
            {
                ls.ConfigSetupDepartment = value;
                ls.Save();
            }
            else
            {
                ls = new ConfigSetup();
                ls.ConfigSetupId = -1;
                ls.ConfigSetupConfigurationId = configId;
                ls.ConfigSetupDepartment = value;
                ls.Save();
            }
        }


        /// <summary>
        /// set function
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="function"></param>
        public static void SetFunction(long configId, long function)
        {
            // Unlike the string setters, this updates only an existing record: with no record for
            // configId the call does nothing and reports nothing, so a function decoded by
            // FetchFromUnit is stored only if a record already exists.
            ConfigSetup ls = ConfigSetup.GetDataByConfigurationId(configId);
            if (ls != null)
            {
                ls.ConfigSetupFunction = function;
                ls.Save();
            }
        }


        /// <summary>
        /// clear function bits the unit does not support; fall back to the unit function if none is left
        /// </summary>
        /// <param name="function"></param>
        /// <param name="unitFunction"></param>
        /// <returns>adjusted function</returns>
        public static long AdjustFunctionToUnitFunction(long function, long unitFunction)
        {
            // Bits 2 to 5 of function survive only where the same bit is set in unitFunction;
            // other bits, such as 0, 1 and 6 that FetchFromUnit sets, pass through unchanged, and
            // both values are cast to int for the bit helpers. Example: function 52 (bits 2, 4, 5)
            // with unitFunction 12 (bits 2, 3) loses bits 4 and 5, leaving 4.
            if (!ConvertHandler.IsBitSet((int)unitFunction, 2))
            {
                function = ConvertHandler.ResetBit((int)function, 2);
            }
            if (!ConvertHandler.IsBitSet((int)unitFunction, 3))
            {
                function = ConvertHandler.ResetBit((int)function, 3);
            }
            if (!ConvertHandler.IsBitSet((int)unitFunction, 4))
            {
                function = ConvertHandler.ResetBit((int)function, 4);
            }
            if (!ConvertHandler.IsBitSet((int)unitFunction, 5))
            {
                function = ConvertHandler.ResetBit((int)function, 5);
            }

            // When none of bits 2 to 5 is left, the whole unitFunction replaces the result, so
            // function's other bits are dropped too. Example: function 52 with unitFunction 8 (bit
            // 3 only) has bits 2, 4 and 5 cleared, leaving 0, and 8 is returned.
            if (!ConvertHandler.IsBitSet((int)function, 2) && !ConvertHandler.IsBitSet((int)function, 3) && !ConvertHandler.IsBitSet((int)function, 4) && !ConvertHandler.IsBitSet((int)function, 5))
            {
                function = unitFunction;
            }
            return function;
        }


        /// <summary>
        /// get Data-Format-Version from Encoder-Parameter
        /// </summary>
        /// <returns>Data-Format-Version</returns>
        public static long GetDataFormatVersionFromEncoder()
        {
            int version;
            // Starts at 0 so the demo path, which does no serial read, never reaches the zero
            // fallback below.
            long intError = 0;

            // In demo mode no serial traffic happens and the version configured in
            // App.UnitDataFormatVersion is returned as is.
            if (App.VelleLiaDemoMode == true)
            {
                version = App.UnitDataFormatVersion;
            }
            else
            {
                // Reads group 9, index 0 from the unit; the return value is the serial error code,
                // 0 on success.
                intError = MainWindow.Instance.CurrentSerialCom.GetValue((byte)9, (byte)0, out version);

            }

            // Any failed read yields version 0, which SaveToUnit matches neither to 2 nor to 3, so
            // that call then sends none of the four alarm reset flags.
            if (intError != 0)
            {
                version = 0;
            }
            return version;
        }

        /// <summary>
        /// get Data-Format-Version
        /// </summary>
        /// <returns>Data-Format-Version</returns>
        public static int GetDataFormatVersion()
        {
            int version = 0;

            // The preference text is turned into an int by ConvertHandler.ConvertText2Int and
            // serves as the highest data format version this method lets through.
            int PreferenceDataFormatVersion = ConvertHandler.ConvertText2Int(PreferenceHandler.GetPreference("DataFormatVersion"));
            int unitVersion;

            // The error code of this read is not looked at; in demo mode the value read here is
            // replaced by App.UnitDataFormatVersion just below.
            MainWindow.Instance.CurrentSerialCom.GetValue((byte)9, (byte)0, out unitVersion);

            if (App.VelleLiaDemoMode == true)
            {
                unitVersion = App.UnitDataFormatVersion;
            }

            // The unit's version is returned only when the preference is at least as high,
            // otherwise 0: preference 3 with unit version 2 gives 2, preference 2 with unit
            // version 3 gives 0, and equal values return that value.
            if (PreferenceDataFormatVersion >= unitVersion)
            {
                version = unitVersion;
            }
            return version;
        }
        

        /// <summary>
        /// get Identification
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>Identification</returns>
        public static string GetIdentification(long configId)
        {
            // Returns an empty string both when no record exists and when the field is null, so
            // callers never receive null from this getter.
            ConfigSetup ls = ConfigSetup.GetDataByConfigurationId(configId);
            if (ls != null && ls.ConfigSetupIdentification != null)
            {
                return ls.ConfigSetupIdentification;
            }
            return "";
        }

        /// <summary>
        /// get User
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>User</returns>
        public static string GetUser(long configId)
        {
            // Same empty-string fallback as GetIdentification, for the user field.
            ConfigSetup ls = ConfigSetup.GetDataByConfigurationId(configId);
            if (ls != null && ls.ConfigSetupUser != null)
            {
                return ls.ConfigSetupUser;
            }
            return "";
        }


        /// <summary>
        /// get UserID
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>UserID</returns>
        public static string GetUserID(long configId)
        {
            // Same empty-string fallback, for the user id field.
            ConfigSetup ls = ConfigSetup.GetDataByConfigurationId(configId);
            if (ls != null && ls.ConfigSetupUserID != null)
            {
                return ls.ConfigSetupUserID;
            }
            return "";
        }

        /// <summary>
        /// get Department
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>Department</returns>
        public static string GetDepartment(long configId)
        {
            // Same empty-string fallback, for the department field.
            ConfigSetup ls = ConfigSetup.GetDataByConfigurationId(configId);
            if (ls != null && ls.ConfigSetupDepartment != null)
            {
                return ls.ConfigSetupDepartment;
            }
            return "";
        }

        /// <summary>
        /// get function
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>function</returns>
        public static long GetFunction(long configId)
        {
            // Returns -1 when the record or its function is missing, which lets callers tell an
            // absent value apart from a stored function of 0.
            ConfigSetup ls = ConfigSetup.GetDataByConfigurationId(configId);
            if (ls != null && ls.ConfigSetupFunction != null)
            {
                return (long)ls.ConfigSetupFunction;
            }
            return -1;
        }

        /// <summary>
        /// get unit id
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>unit id</returns>
        public static long GetUnitId(long configId)
        {
            // The unit, fixed position, standstill, end limits and direction id getters fall back
            // to -1; all other numeric getters in this class fall back to 0 instead.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupUnitId != null)
            {
                return (long)ou.ConfigSetupUnitId;
            }
            return -1;
        }

        /// <summary>
        /// get unit fixed position id
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>unit fixed position id</returns>
        public static long GetUnitPositionFixedId(long configId)
        {
            // Falls back to -1; FetchFromUnit stores the mm position unit here whenever its unit
            // read succeeds.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupUnitPositionFixedId != null)
            {
                return (long)ou.ConfigSetupUnitPositionFixedId;
            }
            return -1;
        }

        /// <summary>
        /// get unit standstill id
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>unit standstill id</returns>
        public static long GetUnitStandstillId(long configId)
        {
            // Falls back to -1; the stored id comes from GetUnitIdByFSIBitCode with the Position
            // unit kind.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupUnitStandstillId != null)
            {
                return (long)ou.ConfigSetupUnitStandstillId;
            }
            return -1;
        }

        /// <summary>
        /// get unit end limits id
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>unit end limits id</returns>
        public static long GetUnitEndLimitsId(long configId)
        {
            // Falls back to -1; this id is the same one FetchFromUnit publishes as
            // App.CurrentUnitsEndLimitsId.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupUnitEndLimitsId != null)
            {
                return (long)ou.ConfigSetupUnitEndLimitsId;
            }
            return -1;
        }

        /// <summary>
        /// get unit speed id
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>unit speed id</returns>
        public static long GetUnitSpeedId(long configId)
        {
            // Falls back to 0 rather than -1, so here a missing record and a stored id of 0 return
            // the same value.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupUnitSpeedId != null)
            {
                return (long)ou.ConfigSetupUnitSpeedId;
            }
            return 0;
        }

        /// <summary>
        /// get unit acceleration id
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>unit acceleration id</returns>
        public static long GetUnitAccelerationId(long configId)
        {
            // Falls back to 0, like the speed unit getter.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupUnitAccelerationId != null)
            {
                return (long)ou.ConfigSetupUnitAccelerationId;
            }
            return 0;
        }

        /// <summary>
        /// get unit ratio 1
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>unit ratio 1</returns>
        public static long GetUnitRatio1(long configId)
        {
            // FetchFromUnit stores this ratio only when the unit's value lies within the
            // SetupRatio1 bounds from MinMaxHandler.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupUnitRatio1 != null)
            {
                return (long)ou.ConfigSetupUnitRatio1;
            }
            return 0;
        }

        /// <summary>
        /// get unit ratio 2
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>unit ratio 2</returns>
        public static long GetUnitRatio2(long configId)
        {
            // Stored by FetchFromUnit only within the SetupRatio2 bounds; falls back to 0.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupUnitRatio2 != null)
            {
                return (long)ou.ConfigSetupUnitRatio2;
            }
            return 0;
        }

        /// <summary>
        /// get unit circumference
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>unit circumference</returns>
        public static long GetUnitCircumference(long configId)
        {
            // Stored by FetchFromUnit only within the SetupCircumference bounds, which depend on
            // the fixed position unit.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupUnitCircumference != null)
            {
                return (long)ou.ConfigSetupUnitCircumference;
            }
            return 0;
        }

        /// <summary>
        /// get unit pinion wheel module
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>unit pinion wheel module</returns>
        public static long GetUnitPinionWheelModule(long configId)
        {
            // Stored by FetchFromUnit only within the SetupPinionWheelModule bounds; falls back to
            // 0.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupUnitPinionWheelModule != null)
            {
                return (long)ou.ConfigSetupUnitPinionWheelModule;
            }
            return 0;
        }

        /// <summary>
        /// get direction id
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>direction id</returns>
        public static long GetDirectionId(long configId)
        {
            // Falls back to -1; SetDirectionId is the only numeric setter here that creates a
            // record, so this value can exist on a record that holds little else.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupDirectionId != null)
            {
                return (long)ou.ConfigSetupDirectionId;
            }
            return -1;
        }

        /// <summary>
        /// get hysteresis position
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>hysteresis position</returns>
        public static long GetHysteresisPosition(long configId)
        {
            // Stored by FetchFromUnit only between the SetupHysteresisPosition minimum and the
            // maximum position of the end limits unit.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupHysteresisPosition != null)
            {
                return (long)ou.ConfigSetupHysteresisPosition;
            }
            return 0;
        }

        /// <summary>
        /// get hysteresis speed acceleration
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>hysteresis speed acceleration</returns>
        public static long GetHysteresisSpeedAcc(long configId)
        {
            // Stored by FetchFromUnit only within the SetupHysteresisSpeedAcc bounds in the
            // percent unit.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupHysteresisSpeedAcc != null)
            {
                return (long)ou.ConfigSetupHysteresisSpeedAcc;
            }
            return 0;
        }

        /// <summary>
        /// get max acknowledges
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>max acknowledges</returns>
        public static long GetMaxAcknowledges(long configId)
        {
            // Stored by FetchFromUnit only within the SetupMaxAcknowledges bounds; falls back to
            // 0.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupMaxAcknowledges != null)
            {
                return (long)ou.ConfigSetupMaxAcknowledges;
            }
            return 0;
        }

        /// <summary>
        /// get unit percent id
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>unit percent id</returns>
        public static long GetUnitPercentId(long configId)
        {
            // Falls back to 0; FetchFromUnit never writes this field, it only sets
            // App.CurrentUnitsPercentId.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupUnitPercentId != null)
            {
                return (long)ou.ConfigSetupUnitPercentId;
            }
            return 0;
        }

        /// <summary>
        /// get unit no unit id
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>unit no unit id</returns>
        public static long GetUnitNoUnitId(long configId)
        {
            // Falls back to 0 when the record or field is missing.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupUnitNoUnitId != null)
            {
                return (long)ou.ConfigSetupUnitNoUnitId;
            }
            return 0;
        }

        /// <summary>
        /// set unit id
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="unitId"></param>
        public static void SetUnitId(long configId, long unitId)
        {
            // This setter and every other numeric or boolean setter below, except SetDirectionId,
            // update only an existing record; with no record for configId the value is silently
            // not stored.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupUnitId = unitId;
                ou.Save();
            }
        }

        /// <summary>
        /// set unit fixed position id
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="unitPositionFixedId"></param>
        public static void SetUnitPositionFixedId(long configId, long unitPositionFixedId)
        {
            // Updates an existing record only; FetchFromUnit passes the mm position unit id.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupUnitPositionFixedId = unitPositionFixedId;
                ou.Save();
            }
        }

        /// <summary>
        /// set unit standstill id
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="unitStandstillId"></param>
        public static void SetUnitStandstillId(long configId, long unitStandstillId)
        {
            // Updates an existing record only.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupUnitStandstillId = unitStandstillId;
                ou.Save();
            }
        }

        /// <summary>
        /// set unit end limits id
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="unitEndLimitsId"></param>
        public static void SetUnitEndLimitsId(long configId, long unitEndLimitsId)
        {
            // Updates an existing record only; the value does not change
            // App.CurrentUnitsEndLimitsId, which FetchFromUnit sets separately.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupUnitEndLimitsId = unitEndLimitsId;
                ou.Save();
            }
        }

        /// <summary>
        /// set unit speed id
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="unitSpeedId"></param>
        public static void SetUnitSpeedId(long configId, long unitSpeedId)
        {
            // Updates an existing record only.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupUnitSpeedId = unitSpeedId;
                ou.Save();
            }
        }

        /// <summary>
        /// set unit acceleration id
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="unitAccelerationId"></param>
        public static void SetUnitAccelerationId(long configId, long unitAccelerationId)
        {
            // Updates an existing record only.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupUnitAccelerationId = unitAccelerationId;
                ou.Save();
            }
        }

        /// <summary>
        /// set unit ratio 1
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="value"></param>
        public static void SetUnitRatio1(long configId, long value)
        {
            // Stores value without a range check; the bounds are applied by the caller, as
            // FetchFromUnit does.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupUnitRatio1 = value;
                ou.Save();
            }
        }

        /// <summary>
        /// set unit ratio 2
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="value"></param>
        public static void SetUnitRatio2(long configId, long value)
        {
            // Stores value without a range check, like SetUnitRatio1.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupUnitRatio2 = value;
                ou.Save();
            }
        }

        /// <summary>
        /// set unit circumference
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="value"></param>
        public static void SetUnitCircumference(long configId, long value)
        {
            // Stores value without a range check; an existing record is required.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupUnitCircumference = value;
                ou.Save();
            }
        }

        /// <summary>
        /// set unit pinion wheel module
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="value"></param>
        public static void SetUnitPinionWheelModule(long configId, long value)
        {
            // Stores value without a range check; an existing record is required.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupUnitPinionWheelModule = value;
                ou.Save();
            }
        }

        /// <summary>
        /// set direction id
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="directionId"></param>
        public static void SetDirectionId(long configId, long directionId)
        {
            // Unlike the other numeric setters, this creates the record with ConfigSetupId -1 when
            // it is missing. Within FetchFromUnit it is the first setter that can create the
            // record, so settings handled before the direction step are stored only if a record
            // already existed.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupDirectionId = directionId;
                ou.Save();
            }
            else
            {
                ou = new ConfigSetup();
                ou.ConfigSetupId = -1;
                ou.ConfigSetupConfigurationId = configId;
                ou.ConfigSetupDirectionId = directionId;
                ou.Save();
            }
        }

        /// <summary>
        /// set hysteresis position
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="value"></param>
        public static void SetHysteresisPosition(long configId, long value)
        {
            // Updates an existing record only, with no range check of its own.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupHysteresisPosition = value;
                ou.Save();
            }
        }

        /// <summary>
        /// set hysteresis speed acceleration
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="value"></param>
        public static void SetHysteresisSpeedAcc(long configId, long value)
        {
            // Updates an existing record only, with no range check of its own.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupHysteresisSpeedAcc = value;
                ou.Save();
            }
        }


        /// <summary>
        /// set max acknowledges
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="value"></param>
        public static void SetMaxAcknowledges(long configId, long value)
        {
            // Updates an existing record only.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupMaxAcknowledges = value;
                ou.Save();
            }
        }

        /// <summary>
        /// set unit percent id
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="unitPercentId"></param>
        public static void SetUnitPercentId(long configId, long unitPercentId)
        {
            // Updates an existing record only.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupUnitPercentId = unitPercentId;
                ou.Save();
            }
        }


        /// <summary>
        /// set unit no unit id
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="unitNoUnitId"></param>
        public static void SetUnitNoUnitId(long configId, long unitNoUnitId)
        {
            // Updates an existing record only.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupUnitNoUnitId = unitNoUnitId;
                ou.Save();
            }
        }


        /// <summary>
        /// get digital output type id
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>digital output type id</returns>
        public static long GetDigitalOutputTypeId(long configId)
        {
            // Falls back to 0, which FetchFromUnit also stores for the unit's "no output" value,
            // so the two cases read back alike.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupDigitalOutputTypeId != null)
            {
                return (long)ou.ConfigSetupDigitalOutputTypeId;
            }
            return 0;
        }

        /// <summary>
        /// set digital output type id
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="digitalOutputTypeId"></param>
        public static void SetDigitalOutputTypeId(long configId, long digitalOutputTypeId)
        {
            // Updates an existing record only; FetchFromUnit may pass -1 for an unrecognised
            // output value.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupDigitalOutputTypeId = digitalOutputTypeId;
                ou.Save();
            }
        }


        /// <summary>
        /// get status monitoring
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>status monitoring</returns>
        public static long GetStatusMonitoringTypeId(long configId)
        {
            // Falls back to 0, the same value stored when the unit reports monitoring as not
            // enabled.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupStatusMonitoringTypeId != null)
            {
                return (long)ou.ConfigSetupStatusMonitoringTypeId;
            }
            return 0;
        }

        /// <summary>
        /// set status monitoring
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="statusMonitoringTypeId"></param>
        public static void SetStatusMonitoringTypeId(long configId, long statusMonitoringTypeId)
        {
            // Updates an existing record only; FetchFromUnit passes 0, 1, 2 or -1.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupStatusMonitoringTypeId = statusMonitoringTypeId;
                ou.Save();
            }
        }


        /// <summary>
        /// get alarm reset digital input id
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>alarm reset digital input id</returns>
        public static long GetAlarmResetDigitalInputId(long configId)
        {
            // Falls back to 0 when the record or field is missing.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupAlarmResetDigitalInputId != null)
            {
                return (long)ou.ConfigSetupAlarmResetDigitalInputId;
            }
            return 0;
        }

        /// <summary>
        /// set alarm reset digital input id
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="alarmResetDigitalInputId"></param>
        public static void SetAlarmResetDigitalInputId(long configId, long alarmResetDigitalInputId)
        {
            // Updates an existing record only.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupAlarmResetDigitalInputId = alarmResetDigitalInputId;
                ou.Save();
            }
        }

        /// <summary>
        /// get alarm reset digital input type id
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>alarm reset digital input type id</returns>
        public static long GetAlarmResetDigitalInputTypeId(long configId)
        {
            // Falls back to 0 when the record or field is missing.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupAlarmResetDigitalInputTypeId != null)
            {
                return (long)ou.ConfigSetupAlarmResetDigitalInputTypeId;
            }
            return 0;
        }

        /// <summary>
        /// set alarm reset digital input type
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="alarmResetDigitalInputTypeId"></param>
        public static void SetAlarmResetDigitalInputTypeId(long configId, long alarmResetDigitalInputTypeId)
        {
            // Updates an existing record only; FetchFromUnit may pass -1 when the type could not
            // be resolved.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupAlarmResetDigitalInputTypeId = alarmResetDigitalInputTypeId;
                ou.Save();
            }
        }


        /// <summary>
        /// get alarm reset automatic end limits check
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>alarm reset automatic end limits check</returns>
        public static bool GetAlarmResetAutomaticEndLimits(long configId)
        {
            // A missing record or field reads as false, the same as a disabled flag.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupAlarmResetAutomaticEndLimits != null)
            {
                return (bool)ou.ConfigSetupAlarmResetAutomaticEndLimits;
            }
            return false;
        }

        /// <summary>
        /// set alarm reset automatic end limits check
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="check"></param>
        public static void SetAlarmResetAutomaticEndLimits(long configId, bool check)
        {
            // Updates an existing record only.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupAlarmResetAutomaticEndLimits = check;
                ou.Save();
            }
        }


        /// <summary>
        /// get alarm reset power cycle standstill check
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>alarm reset power cycle standstill check</returns>
        public static bool GetAlarmResetPowerCycleStandstill(long configId)
        {
            // A missing record or field reads as false.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupAlarmResetPowerCycleStandstill != null)
            {
                return (bool)ou.ConfigSetupAlarmResetPowerCycleStandstill;
            }
            return false;
        }

        /// <summary>
        /// set alarm reset power cycle standstill check
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="check"></param>
        public static void SetAlarmResetPowerCycleStandstill(long configId, bool check)
        {
            // Updates an existing record only.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupAlarmResetPowerCycleStandstill = check;
                ou.Save();
            }
        }


        /// <summary>
        /// get alarm reset power cycle overspeed check
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>alarm reset power cycle overspeed check</returns>
        public static bool GetAlarmResetPowerCycleOverspeed(long configId)
        {
            // A missing record or field reads as false.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupAlarmResetPowerCycleOverspeed != null)
            {
                return (bool)ou.ConfigSetupAlarmResetPowerCycleOverspeed;
            }
            return false;
        }

        /// <summary>
        /// set alarm reset power cycle overspeed check
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="check"></param>
        public static void SetAlarmResetPowerCycleOverspeed(long configId, bool check)
        {
            // Updates an existing record only.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupAlarmResetPowerCycleOverspeed = check;
                ou.Save();
            }
        }


        /// <summary>
        /// get alarm reset power cycle acceleration check
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>alarm reset power cycle acceleration check</returns>
        public static bool GetAlarmResetPowerCycleAcceleration(long configId)
        {
            // A missing record or field reads as false.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupAlarmResetPowerCycleAcceleration != null)
            {
                return (bool)ou.ConfigSetupAlarmResetPowerCycleAcceleration;
            }
            return false;
        }

        /// <summary>
        /// set alarm reset power cycle acceleration check
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="check"></param>
        public static void SetAlarmResetPowerCycleAcceleration(long configId, bool check)
        {
            // Updates an existing record only.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupAlarmResetPowerCycleAcceleration = check;
                ou.Save();
            }
        }



        /// <summary>
        /// get zero position
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>zero position</returns>
        public static bool GetZeroPosition(long configId)
        {
            // A missing record or field reads as false; FetchFromUnit sets this from bit 4 of the
            // unit's function word.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigSetupZeroPosition != null)
            {
                return (bool)ou.ConfigSetupZeroPosition;
            }
            return false;
        }


        /// <summary>
        /// set zero position
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="enabled"></param>
        public static void SetZeroPosition(long configId, bool enabled)
        {
            // Updates an existing record only.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigSetupZeroPosition = enabled;
                ou.Save();
            }
        }


        /// <summary>
        /// get external end limit reset
        /// </summary>
        /// <param name="configId"></param>
        /// <returns>external end limit reset</returns>
        public static bool GetExternalEndLimitReset(long configId)
        {
            // A missing record or field reads as false; FetchFromUnit sets this from bit 5 of the
            // unit's function word.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null && ou.ConfigExternalEndLimitReset != null)
            {
                return (bool)ou.ConfigExternalEndLimitReset;
            }
            return false;
        }


        /// <summary>
        /// set external end limit reset
        /// </summary>
        /// <param name="configId"></param>
        /// <param name="enabled"></param>
        public static void SetExternalEndLimitReset(long configId, bool enabled)
        {
            // Updates an existing record only.
            ConfigSetup ou = ConfigSetup.GetDataByConfigurationId(configId);
            if (ou != null)
            {
                ou.ConfigExternalEndLimitReset = enabled;
                ou.Save();
            }
        }





        /// <summary>
        /// get function from encoder
        /// </summary>
        /// <param name="configIdTo"></param>
        /// <param name="function"></param>
        /// <returns>error code</returns>
        public static int GetFunctionFromUnit(long configIdTo, out int function)
        {
            // Hands back the raw function word from group 8, index 1, without the decoding
            // FetchFromUnit applies, and returns the serial error code.
            return MainWindow.Instance.CurrentSerialCom.GetValue(8, 1, out function);
        }

        /// <summary>
        /// fetch values from encoder
        /// </summary>
        /// <param name="configIdTo"></param>
        /// <returns>error code</returns>
        public static int FetchFromUnit(long configIdTo)
        {
            // Stays 0 only if every read succeeds; each failed read overwrites it with that read's
            // code, so the last failure wins, and a failed identification step finally sets -1.
            int result = 0;
            int error, errorWord2, errorWord3, errorWord4, errorWord5;
            byte cb1 = 0, cb2 = 0, cb3 = 0, cb4 = 0;
            int value;
            int pulseDuration;

            string identification = "";

            long unitStandstillId;
            long unitEndLimitsId;
            long unitSpeedId;
            long unitAccelerationId;
            long unitPositionFixedId;
            long unitId;
            long directionId;

            long ratio1;
            long ratio2;
            long circumference;
            long pinionWheelModule;

            long hysteresisPosition;
            long maxAcknowledges;
            long hysteresisSpeedAcc;

            long digitalOutputTypeId;
            long statusMonitoringTypeId;
            long alarmResetDigitalInputId;
            long alarmResetDigitalInputTypeId;
            long function = long.MinValue;



            // Function
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 1, out value);
            // On success the raw word is decoded into the layout stored as ConfigSetupFunction; on
            // failure nothing about function, zero position or external end limit reset is stored.
            if (error == 0)
            {
                // Bit 5 has the value 32; subtracting 32 clears it, and this is correct only
                // because the bit was just seen to be set.
                if (ConvertHandler.IsBitSet(value, 5))
                {
                    ConfigSetupHandler.SetExternalEndLimitReset(configIdTo, true);
                    value -= 32;
                }
                else
                {
                    ConfigSetupHandler.SetExternalEndLimitReset(configIdTo, false);
                }
                // Bit 4 flags zero position and also turns on bit 1 of the word; bit 4 itself is
                // then removed by the 0x0F mask below.
                if (ConvertHandler.IsBitSet(value, 4))
                {
                    ConfigSetupHandler.SetZeroPosition(configIdTo, true);
                    value = ConvertHandler.SetBit(value, 1);
                }
                else
                {
                    ConfigSetupHandler.SetZeroPosition(configIdTo, false);
                }

                // Worked example: raw 53 (bits 0, 2, 4, 5) stores external end limit reset and
                // becomes 21, then stores zero position and becomes 23; the mask gives 7, the
                // shift gives 28, and setting bits 0, 1 and 6 gives 95 before adjustment.
                value = (value & 0x0F);

                // The four kept bits move to positions 2 to 5, the range
                // AdjustFunctionToUnitFunction filters against the unit's function.
                value = value << 2; // give 2 bits left space

                // Bits 0, 1 and 6 are set whatever the unit reports, and the adjustment keeps them
                // unless it falls back to App.UnitFunction.
                value = ConvertHandler.SetBit(value, 0); // position & speed
                value = ConvertHandler.SetBit(value, 1); // position & acceleration
                value = ConvertHandler.SetBit(value, 6); // position & speed & acceleration

                function = value;

                // App.UnitFunction must already hold the unit's function word; if no bit from 2 to
                // 5 remains, App.UnitFunction itself becomes the stored function.
                function = AdjustFunctionToUnitFunction(function, App.UnitFunction);                

                ConfigSetupHandler.SetFunction(configIdTo, function);
            }
            else
            {
                result = error;
            }


            // Unit StandStill
            unitStandstillId = -1;
            // Unit codes become database ids through GetUnitIdByFSIBitCode and are also published
            // in App state; on a failed read the App value is left as it was, not reset to -1.
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 2, out value);
            if (error == 0)
            {
                unitStandstillId = UnitsHandler.GetUnitIdByFSIBitCode(value, UnitsHandler.Units.Position);
                App.CurrentUnitsStandstillId = unitStandstillId;
                ConfigSetupHandler.SetUnitStandstillId(configIdTo, unitStandstillId);
            }
            else
            {
                result = error;
            }


            // Unit EndLimits
            unitEndLimitsId = -1;
            // The end limits unit id published here sets both bounds of the hysteresis position
            // check further down, so this read has to come before that check.
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 4, out value);
            if (error == 0)
            {
                unitEndLimitsId = UnitsHandler.GetUnitIdByFSIBitCode(value, UnitsHandler.Units.Position);
                App.CurrentUnitsEndLimitsId = unitEndLimitsId;
                ConfigSetupHandler.SetUnitEndLimitsId(configIdTo, unitEndLimitsId);
            }
            else
            {
                result = error;
            }


            // Unit Speed
            unitSpeedId = -1;
            // Converted with the Speed unit kind and published as App.CurrentUnitsSpeedId.
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 5, out value);
            if (error == 0)
            {
                unitSpeedId = UnitsHandler.GetUnitIdByFSIBitCode(value, UnitsHandler.Units.Speed);
                App.CurrentUnitsSpeedId = unitSpeedId;
                ConfigSetupHandler.SetUnitSpeedId(configIdTo, unitSpeedId);
            }
            else
            {
                result = error;
            }


            // Unit Acceleration
            unitAccelerationId = -1;
            // Converted with the Acceleration unit kind and published as
            // App.CurrentUnitsAccelerationId.
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 6, out value);
            if (error == 0)
            {
                unitAccelerationId = UnitsHandler.GetUnitIdByFSIBitCode(value, UnitsHandler.Units.Acceleration);
                App.CurrentUnitsAccelerationId = unitAccelerationId;
                ConfigSetupHandler.SetUnitAccelerationId(configIdTo, unitAccelerationId);
            }
            else
            {
                result = error;
            }


            // Unit
            unitId = -1;
            unitPositionFixedId = -1;
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 7, out value);
            if (error == 0)
            {
                // Every value, 1 or any other, maps to the mm position unit and the Metric unit
                // system, so only the success of the read decides whether these ids are set.
                switch (value)
                {
                    case 1:
                        unitPositionFixedId = UnitsHandler.GetUnitUnitIdByValue("mm", UnitsHandler.Units.Position);
                        unitId = UnitsHandler.GetUnitUnitIdByValue("Metric", UnitsHandler.Units.Unit);
                        break;
                    default:
                        unitPositionFixedId = UnitsHandler.GetUnitUnitIdByValue("mm", UnitsHandler.Units.Position);
                        unitId = UnitsHandler.GetUnitUnitIdByValue("Metric", UnitsHandler.Units.Unit);
                        break;

                }

                // App.CurrentUnitsPositionFixedId set here supplies the unit for the circumference
                // bounds below.
                App.CurrentUnitsPositionFixedId = unitPositionFixedId;
                App.CurrentUnitId = unitId;

                ConfigSetupHandler.SetUnitPositionFixedId(configIdTo, unitPositionFixedId);
                ConfigSetupHandler.SetUnitId(configIdTo, unitId);
            }
            else
            {
                result = error;
            }



            // Unit Time & Percent
            App.CurrentUnitsTimeId = UnitsHandler.GetUnitUnitIdByValue("ms", UnitsHandler.Units.Time);
            // Time and percent units are fixed to ms and % and set even when earlier reads failed;
            // the percent id supplies the unit for the hysteresis speed acceleration bounds.
            App.CurrentUnitsPercentId = UnitsHandler.GetUnitUnitIdByValue("%", UnitsHandler.Units.Percent);


            // Unit Gear Ratio
            ratio1 = long.MinValue;
            // A value outside the MinMaxHandler bounds is neither stored nor counted as an error,
            // so the record keeps its previous ratio; the bounds use App.CurrentUnitsNoUnitId,
            // which this method does not set.
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 8, out value);
            if (error == 0)
            {
                if (value >= MinMaxHandler.GetMin("SetupRatio1", MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId) && value <= MinMaxHandler.GetMax("SetupRatio1", MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId))
                {
                    ratio1 = value;
                    ConfigSetupHandler.SetUnitRatio1(configIdTo, ratio1);
                }
            }
            else
            {
                result = error;
            }


            // Unit Gear Ratio Follower
            ratio2 = long.MinValue;
            // Same bounded store as ratio 1, with the SetupRatio2 limits.
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 9, out value);
            if (error == 0)
            {
                if (value >= MinMaxHandler.GetMin("SetupRatio2", MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId) && value <= MinMaxHandler.GetMax("SetupRatio2", MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId))
                {
                    ratio2 = value;
                    ConfigSetupHandler.SetUnitRatio2(configIdTo, ratio2);
                }
            }
            else
            {
                result = error;
            }


            // Unit Circumference
            circumference = long.MinValue;
            // Bounded by SetupCircumference limits in the fixed position unit published in the
            // unit step above.
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 10, out value);
            if (error == 0)
            {
                if (value >= MinMaxHandler.GetMin("SetupCircumference", MinMaxHandler.Units.Position, App.CurrentUnitsPositionFixedId) && value <= MinMaxHandler.GetMax("SetupCircumference", MinMaxHandler.Units.Position, App.CurrentUnitsPositionFixedId))
                {
                    circumference = value;
                    ConfigSetupHandler.SetUnitCircumference(configIdTo, circumference);
                }
            }
            else
            {
                result = error;
            }


            // Unit Pinion Wheel Module
            pinionWheelModule = long.MinValue;
            // Bounded by SetupPinionWheelModule limits; an out-of-range value is dropped silently.
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 11, out value);
            if (error == 0)
            {
                if (value >= MinMaxHandler.GetMin("SetupPinionWheelModule", MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId) && value <= MinMaxHandler.GetMax("SetupPinionWheelModule", MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId))
                {
                    pinionWheelModule = value;
                    ConfigSetupHandler.SetUnitPinionWheelModule(configIdTo, pinionWheelModule);
                }
            }
            else
            {
                result = error;
            }


            // Direction
            directionId = -1;
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 12, out value);
            if (error == 0)
            {
                // Only App.CurrentDirectionId follows the value read; the two direction option ids
                // are fixed to 1 and 2.
                directionId = DirectionsHandler.GetIdByFSIBitCode(value);
                App.CurrentDirectionId = directionId;
                App.CurrentDirection1Id = 1;
                App.CurrentDirection2Id = 2;
                // Creates the ConfigSetup record when none exists yet.
                ConfigSetupHandler.SetDirectionId(configIdTo, directionId);
            }
            else
            {
                result = error;
            }


            // Hysteresis Position
            CultureHandler.Init();

            hysteresisPosition = long.MinValue;
            // The upper bound is computed before the read from App.CurrentUnitsEndLimitsId, which
            // is the value left from before if the end limits read failed.
            long maxPosition = ConfigurationStepSetup.GetMaxPosition(App.CurrentUnitsEndLimitsId);
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 13, out value);
            if (error == 0)
            {
                // The upper bound comes from ConfigurationStepSetup.GetMaxPosition rather than
                // MinMaxHandler.GetMax; out-of-range values are dropped silently.
                if (value >= MinMaxHandler.GetMin("SetupHysteresisPosition", MinMaxHandler.Units.Position, App.CurrentUnitsEndLimitsId) && value <= maxPosition)
                {
                    hysteresisPosition = value;
                    ConfigSetupHandler.SetHysteresisPosition(configIdTo, hysteresisPosition);
                }
            }
            else
            {
                result = error;
            }


            // Max Acknowledges
            maxAcknowledges = long.MinValue;
            // Bounded by SetupMaxAcknowledges limits; an out-of-range value leaves the stored
            // count unchanged.
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 15, out value);
            if (error == 0)
            {
                if (value >= MinMaxHandler.GetMin("SetupMaxAcknowledges", MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId) && value <= MinMaxHandler.GetMax("SetupMaxAcknowledges", MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId))
                {
                    maxAcknowledges = value;
                    ConfigSetupHandler.SetMaxAcknowledges(configIdTo, maxAcknowledges);
                }
            }
            else
            {
                result = error;
            }


            // Hysteresis Speed Acceleration
            hysteresisSpeedAcc = long.MinValue;
            // Bounded by SetupHysteresisSpeedAcc limits in the percent unit set earlier in this
            // method.
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 16, out value);
            if (error == 0)
            {
                if (value >= MinMaxHandler.GetMin("SetupHysteresisSpeedAcc", MinMaxHandler.Units.Percent, App.CurrentUnitsPercentId) && value <= MinMaxHandler.GetMax("SetupHysteresisSpeedAcc", MinMaxHandler.Units.Percent, App.CurrentUnitsPercentId))
                {
                    hysteresisSpeedAcc = value;
                    ConfigSetupHandler.SetHysteresisSpeedAcc(configIdTo, hysteresisSpeedAcc);
                }
            }
            else
            {
                result = error;
            }


            // Digital Output # 1
            digitalOutputTypeId = -1;
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 17, out value);
            if (error == 0)
            {
                // 0 is stored as 0 directly, 1 and 2 are looked up by type name, and any other
                // value stores the initial -1.
                switch (value)
                {
                    case 0: // No output
                        digitalOutputTypeId = 0;
                        break;
                    case 1: // End limits
                        digitalOutputTypeId = DigitalOutputsTypesHandler.GetId("End limits");
                        break;
                    case 2: // Overspeed & Acceleration
                        digitalOutputTypeId = DigitalOutputsTypesHandler.GetId("Overspeed, Acceleration");
                        break;
                }
                ConfigSetupHandler.SetDigitalOutputTypeId(configIdTo, digitalOutputTypeId);
            }
            else
            {
                result = error;
            }


            // Status Monitoring
            statusMonitoringTypeId = -1;
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 18, out value);
            if (error == 0)
            {
                // The unit's 0, 1 and 2 are stored unchanged; any other value stores -1.
                switch (value)
                {
                    case 0: // Not enabled
                        statusMonitoringTypeId = 0;
                        break;
                    case 1: // Event
                        statusMonitoringTypeId = 1;
                        break;
                    case 2: // State
                        statusMonitoringTypeId = 2;
                        break;
                }
                ConfigSetupHandler.SetStatusMonitoringTypeId(configIdTo, statusMonitoringTypeId);
            }
            else
            {
                result = error;
            }


            // Alarm Reset Digital Input
            alarmResetDigitalInputId = -1;
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 19, out value);
            if (error == 0)
            {
                // Translated by DigitalInputsHandler.GetIdByFSIBitCode and stored without a range
                // check.
                alarmResetDigitalInputId = DigitalInputsHandler.GetIdByFSIBitCode(value);
                ConfigSetupHandler.SetAlarmResetDigitalInputId(configIdTo, alarmResetDigitalInputId);
            }
            else
            {
                result = error;
            }


            // Alarm Reset Digital Input Type
            alarmResetDigitalInputTypeId = -1;
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 20, out value);
            if (error == 0)
            {
                // The pulse duration at index 23 is read only to build a type name; if this inner
                // read fails, -1 is stored as the type and result is left unchanged.
                error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 23, out pulseDuration);
                if (error == 0)
                {
                    // Only 1, 2 and 4 are mapped; 3 or any other value leaves -1 as the stored
                    // type.
                    switch (value)
                    {
                        case 1: // Level
                            alarmResetDigitalInputTypeId = DigitalInputsTypesHandler.GetId("Low to High transition");
                            break;
                        case 2: // Pulse
                            // The duration becomes part of the looked-up name, so a duration of
                            // 100 searches for "Single pulse, 100 ms".
                            alarmResetDigitalInputTypeId = DigitalInputsTypesHandler.GetId("Single pulse, " + pulseDuration.ToString() + " ms");
                            break;
                        case 4: // Train
                            alarmResetDigitalInputTypeId = DigitalInputsTypesHandler.GetId("Pulse train");
                            break;
                    }
                }
                ConfigSetupHandler.SetAlarmResetDigitalInputTypeId(configIdTo, alarmResetDigitalInputTypeId);
            }
            else
            {
                result = error;
            }


            // Alarm Reset - Automatic - End Limits
            bool automaticEndLimits = false;
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 24, out value);
            if (error == 0)
            {
                // Only exactly 1 counts as enabled; 0, 2 or any other value stores false.
                if (value == 1)
                {
                    automaticEndLimits = true;
                }
                ConfigSetupHandler.SetAlarmResetAutomaticEndLimits(configIdTo, automaticEndLimits);
            }
            else
            {
                result = error;
            }


            // Alarm Reset - Power Cycle - Standstill
            bool powerCycleStandstill = false;
            // Same exact-1 rule for the power cycle standstill flag.
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 25, out value);
            if (error == 0)
            {
                if (value == 1)
                {
                    powerCycleStandstill = true;
                }
                ConfigSetupHandler.SetAlarmResetPowerCycleStandstill(configIdTo, powerCycleStandstill);
            }
            else
            {
                result = error;
            }


            // Alarm Reset - Power Cycle - Overspeed
            bool powerCycleOverspeed = false;
            // Same exact-1 rule for the power cycle overspeed flag.
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 26, out value);
            if (error == 0)
            {
                if (value == 1)
                {
                    powerCycleOverspeed = true;
                }
                ConfigSetupHandler.SetAlarmResetPowerCycleOverspeed(configIdTo, powerCycleOverspeed);
            }
            else
            {
                result = error;
            }


            // Alarm Reset - Power Cycle - Acceleration
            bool powerCycleAcceleration = false;
            // Same exact-1 rule for the power cycle acceleration flag.
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 27, out value);
            if (error == 0)
            {
                if (value == 1)
                {
                    powerCycleAcceleration = true;
                }
                ConfigSetupHandler.SetAlarmResetPowerCycleAcceleration(configIdTo, powerCycleAcceleration);
            }
            else
            {
                result = error;
            }


            // Identification
            error = MainWindow.Instance.CurrentSerialCom.GetValue(8, 94, out cb1, out cb2, out cb3, out cb4);
            // Each of the five reads at indices 94 to 98 yields four bytes, each turned into the
            // char with the same code, giving 20 characters in read order.
            identification = Convert.ToChar(cb1).ToString() + Convert.ToChar(cb2) + Convert.ToChar(cb3) + Convert.ToChar(cb4);

            // Bytes are appended even after a failed read; the combined check below decides
            // whether the text is kept.
            errorWord2 = MainWindow.Instance.CurrentSerialCom.GetValue(8, 95, out cb1, out cb2, out cb3, out cb4);
            identification = identification + Convert.ToChar(cb1) + Convert.ToChar(cb2) + Convert.ToChar(cb3) + Convert.ToChar(cb4);

            errorWord3 = MainWindow.Instance.CurrentSerialCom.GetValue(8, 96, out cb1, out cb2, out cb3, out cb4);
            identification = identification + Convert.ToChar(cb1) + Convert.ToChar(cb2) + Convert.ToChar(cb3) + Convert.ToChar(cb4);

            errorWord4 = MainWindow.Instance.CurrentSerialCom.GetValue(8, 97, out cb1, out cb2, out cb3, out cb4);
            identification = identification + Convert.ToChar(cb1) + Convert.ToChar(cb2) + Convert.ToChar(cb3) + Convert.ToChar(cb4);

            errorWord5 = MainWindow.Instance.CurrentSerialCom.GetValue(8, 98, out cb1, out cb2, out cb3, out cb4);
            identification = identification + Convert.ToChar(cb1) + Convert.ToChar(cb2) + Convert.ToChar(cb3) + Convert.ToChar(cb4);
            // NUL characters are removed wherever they occur and trailing spaces are trimmed when
            // storing, so "MOTOR-12" padded with spaces and NULs is stored as "MOTOR-12"; leading
            // spaces stay.
            identification = identification.Replace("\0", "");

            // Only codes above 0 count as failure here; any such failure among the five reads
            // discards the identification and sets result to -1, replacing earlier codes.
            if (error > 0 || errorWord2 > 0 || errorWord3 > 0 || errorWord4 > 0 || errorWord5 > 0)
            {
                result = -1;
            }
            else
            {
                // SetIdentification creates the record when it is missing.
                ConfigSetupHandler.SetIdentification(configIdTo, identification.TrimEnd(' '));
            }

            return result;
        }






        /// <summary>
        /// save values to encoder
        /// </summary>
        /// <param name="configIdFrom"></param>
        /// <returns>error code</returns>
        public static int SaveToUnit(long configIdFrom)
        {
            // Keeps the code of the last failed write; all later writes are still attempted after
            // a failure.
            int result = 0;
            int error;
            // Values come from the ConfigUnit record, not ConfigSetup; a record must exist for
            // configIdFrom, since its fields are read without a null check.
            ConfigUnit cu = ConfigUnit.GetDataByConfigurationId(configIdFrom);
            // Writes go to group 128 + 8 using the indices FetchFromUnit reads from group 8,
            // starting with the data format version at index 0; a stored -1 cast to uint is sent
            // as 4294967295 in an unchecked context.
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 0, (uint)(long)cu.ConfigUnitDataFormatVersion);
            if (error != 0)
            {
                result = error;
            }
            // Index 1 receives the function word exactly as stored in ConfigUnit.
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 1, (uint)(long)cu.ConfigUnitFunction);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 2, (uint)(long)cu.ConfigUnitUnitStandstillId);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 3, (uint)(long)cu.ConfigUnitUnitOperatingRangeId);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 4, (uint)(long)cu.ConfigUnitUnitEndLimitsId);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 5, (uint)(long)cu.ConfigUnitUnitSpeedId);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 6, (uint)(long)cu.ConfigUnitUnitAccelerationId);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 7, (uint)(long)cu.ConfigUnitUnitPositionFixedId);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 8, (uint)(long)cu.ConfigUnitUnitRatio1);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 9, (uint)(long)cu.ConfigUnitUnitRatio2);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 10, (uint)(long)cu.ConfigUnitUnitCircumference);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 11, (uint)(long)cu.ConfigUnitUnitPinionWheelModule);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 12, (uint)(long)cu.ConfigUnitDirectionId);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 13, (uint)(long)cu.ConfigUnitHysteresisPosition);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 14, (uint)(long)cu.ConfigUnitReturnHysteresisPosition);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 15, (uint)(long)cu.ConfigUnitMaxAcknowledges);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 16, (uint)(long)cu.ConfigUnitHysteresisSpeedAcc);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 17, (uint)(long)cu.ConfigUnitSignalDigitalOutputTypeId);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 18, (uint)(long)cu.ConfigUnitStatusMonitoringTypeId);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 19, (uint)(long)cu.ConfigUnitAlarmResetDigitalInputId);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 20, (uint)(long)cu.ConfigUnitAlarmResetDigitalInputTypeId);
            if (error != 0)
            {
                result = error;
            }
            // Indices 21 to 23 carry alarm reset frequency, number of pulses and pulse duration;
            // FetchFromUnit reads index 23 back only to name the single pulse type.
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 21, (uint)(long)cu.ConfigUnitAlarmResetFrequency);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 22, (uint)(long)cu.ConfigUnitAlarmResetNumberOfPulses);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 23, (uint)(long)cu.ConfigUnitAlarmResetPulseDuration);
            if (error != 0)
            {
                result = error;
            }


            // Data Format Version
            long dataFormatVersion = GetDataFormatVersionFromEncoder();
            // The layout of the four alarm reset flags depends on the version the unit reports,
            // queried here with its own read or the demo value; a failed query gives 0 and none of
            // the four flags is sent.
            if (dataFormatVersion == 2L)
            {
                // Version 2: one flag per index, 24 to 27, each sent as its stored number.
                error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 24, (uint)(long)cu.ConfigUnitAlarmResetAutomaticEndLimits);
                if (error != 0)
                {
                    result = error;
                }
                error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 25, (uint)(long)cu.ConfigUnitAlarmResetPowerCycleStandstill);
                if (error != 0)
                {
                    result = error;
                }
                error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 26, (uint)(long)cu.ConfigUnitAlarmResetPowerCycleOverspeed);
                if (error != 0)
                {
                    result = error;
                }
                error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 27, (uint)(long)cu.ConfigUnitAlarmResetPowerCycleAcceleration);
                if (error != 0)
                {
                    result = error;
                }
            }
            else if (dataFormatVersion == 3L)
            {
                // Version 3: the flags are packed into one word, bit 0 automatic end limits, bit 1
                // standstill, bit 2 overspeed, bit 3 acceleration, each contributing only its
                // lowest bit; stored values 1, 0, 1, 1 give 1 + 0 + 4 + 8 = 13.
                uint b1 = 0;
                b1 = (uint)((long)cu.ConfigUnitAlarmResetAutomaticEndLimits & 0x1);
                b1 = b1 + ((uint)((long)cu.ConfigUnitAlarmResetPowerCycleStandstill & 0x1) << 1);
                b1 = b1 + ((uint)((long)cu.ConfigUnitAlarmResetPowerCycleOverspeed & 0x1) << 2);
                b1 = b1 + ((uint)((long)cu.ConfigUnitAlarmResetPowerCycleAcceleration & 0x1) << 3);
                // The packed word goes to index 27, and indices 24 to 26 are not written in this
                // version.
                error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 27, b1);
                if (error != 0)
                {
                    result = error;
                }
            }



            // The zero set parameters at indices 31 to 39 are sent for every data format version.
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 31, (uint)(long)cu.ConfigUnitZeroSetDigitalInputId);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 32, (uint)(long)cu.ConfigUnitZeroSetDigitalInputTypeId);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 33, (uint)(long)cu.ConfigUnitZeroSetFrequency);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 34, (uint)(long)cu.ConfigUnitZeroSetNumberOfPulses);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 35, (uint)(long)cu.ConfigUnitZeroSetPulseDuration);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 36, (uint)(long)cu.ConfigUnitZeroSetEnableInput);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 37, (uint)(long)cu.ConfigUnitZeroSetEnableMethod);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 38, (uint)(long)cu.ConfigUnitZeroSetEnableInactiveDuration);
            if (error != 0)
            {
                result = error;
            }
            error = MainWindow.Instance.CurrentSerialCom.SetValue(128 + 8, 39, (uint)(long)cu.ConfigUnitZeroSetEnablePulseProlongation);
            if (error != 0)
            {
                result = error;
            }
            // 0 only if every write succeeded, otherwise the code of the last failed write.
            return result;
        }
    }
}
