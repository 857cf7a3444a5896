/*
 * Keeps one end-limits record per configuration in the local database and moves those settings
 * between the database and the connected unit over the serial link. Each setter looks up the
 * record by configuration id, creates one if none exists, changes one field and saves right away.
 * Getters return a fixed fallback when the record or the field is missing, so callers never get
 * null. FetchFromUnit reads unit registers one at a time and stores each result through these
 * setters. SaveToUnit sends values from a separate ConfigUnit record, not from the end-limits
 * record. Both transfer methods keep going after a failed register and return an error code from a
 * later failing step, or zero.
 */
using System;
using System.Text;
using VelleLia.FSIMonitor.ConfigApp.DBModel;
using VelleLia.FSIMonitor.Common;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// All members are static and hold no state between calls. Each call loads the record again, so
    /// two setters in a row mean two loads and two saves.
    /// </summary>
    class ConfigEndLimitsHandler
    {

        // Write methods

        public static void SetCounts(long configId, long value)
        {
            // A null result means this configuration has no end-limits row yet, so the next branch
            // creates one.
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);
            if (myData == null)
            {
                // Only the configuration id and this one field are set on the new row. Every other
                // field is left as the model sets it, so the matching getters may return their
                // fallbacks until those fields are written.
                DBModel.ConfigEndLimits myNewData = new DBModel.ConfigEndLimits();
                // Every create path in this class sets Id to -1 before the first save.
                myNewData.ConfigEndLimitsId = -1;
                myNewData.ConfigEndLimitsConfigurationId = configId;
                myNewData.ConfigEndLimitsCounts = value;
                myNewData.Save();
            }
            else
            {
                // The row already exists, so only the count changes and the other stored fields
                // stay as they are.
                myData.ConfigEndLimitsCounts = value;
                myData.Save();
            }
        }

        /// <summary>
        /// Same find-or-create-then-save steps as SetCounts, here for the first name. The value is
        /// assigned as given, and Get1Name reads a null name back as an empty string.
        /// </summary>
        public static void Set1Name(long configId, string value)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);
            if (myData == null)
            {
                DBModel.ConfigEndLimits myNewData = new DBModel.ConfigEndLimits();
                myNewData.ConfigEndLimitsId = -1;
                myNewData.ConfigEndLimitsConfigurationId = configId;
                myNewData.ConfigEndLimitsName1 = value;
                myNewData.Save();
            }
            else
            {
                // Overwrites only the first name on the existing row.
                myData.ConfigEndLimitsName1 = value;
                myData.Save();
            }
        }

        /// <summary>
        /// Same steps for the second name. FetchFromUnit calls it only when all five name registers
        /// were read without a positive error code.
        /// </summary>
        public static void Set2Name(long configId, string value)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);
            if (myData == null)
            {
                DBModel.ConfigEndLimits myNewData = new DBModel.ConfigEndLimits();
                myNewData.ConfigEndLimitsId = -1;
                myNewData.ConfigEndLimitsConfigurationId = configId;
                myNewData.ConfigEndLimitsName2 = value;
                myNewData.Save();
            }
            else
            {
                myData.ConfigEndLimitsName2 = value;
                myData.Save();
            }
        }

        /// <summary>
        /// Stores the first value exactly as passed. FetchFromUnit passes the long built from
        /// registers 72 and 73, and sets the matching IsSet flag in a separate call.
        /// </summary>
        public static void Set1Value(long configId, long value)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);
            if (myData == null)
            {
                DBModel.ConfigEndLimits myNewData = new DBModel.ConfigEndLimits();
                myNewData.ConfigEndLimitsId = -1;
                myNewData.ConfigEndLimitsConfigurationId = configId;
                myNewData.ConfigEndLimits1Value = value;
                myNewData.Save();
            }
            else
            {
                myData.ConfigEndLimits1Value = value;
                myData.Save();
            }
        }

        /// <summary>
        /// Stores the second value as passed. FetchFromUnit fills it from registers 74 and 75.
        /// </summary>
        public static void Set2Value(long configId, long value)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);
            if (myData == null)
            {
                DBModel.ConfigEndLimits myNewData = new DBModel.ConfigEndLimits();
                myNewData.ConfigEndLimitsId = -1;
                myNewData.ConfigEndLimitsConfigurationId = configId;
                myNewData.ConfigEndLimits2Value = value;
                myNewData.Save();
            }
            else
            {
                myData.ConfigEndLimits2Value = value;
                myData.Save();
            }
        }

        /// <summary>
        /// Stores the operating-range value. FetchFromUnit fills it from register pair 76/77 or
        /// 78/79, depending on the zero-position flag.
        /// </summary>
        public static void SetOpRValue(long configId, long value)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);
            if (myData == null)
            {
                DBModel.ConfigEndLimits myNewData = new DBModel.ConfigEndLimits();
                myNewData.ConfigEndLimitsId = -1;
                myNewData.ConfigEndLimitsConfigurationId = configId;
                myNewData.ConfigEndLimitsOpRValue = value;
                myNewData.Save();
            }
            else
            {
                myData.ConfigEndLimitsOpRValue = value;
                myData.Save();
            }
        }

        /// <summary>
        /// The flag is stored separately from Set1Value, so each call does its own load and save.
        /// In FetchFromUnit it mirrors bit 31 of the first word.
        /// </summary>
        public static void Set1IsSet(long configId, bool value)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);
            if (myData == null)
            {
                DBModel.ConfigEndLimits myNewData = new DBModel.ConfigEndLimits();
                myNewData.ConfigEndLimitsId = -1;
                myNewData.ConfigEndLimitsConfigurationId = configId;
                myNewData.ConfigEndLimits1IsSet = value;
                myNewData.Save();
            }
            else
            {
                myData.ConfigEndLimits1IsSet = value;
                myData.Save();
            }
        }

        /// <summary>
        /// Same as Set1IsSet for the second limit; FetchFromUnit takes bit 31 of register 74.
        /// </summary>
        public static void Set2IsSet(long configId, bool value)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);
            if (myData == null)
            {
                DBModel.ConfigEndLimits myNewData = new DBModel.ConfigEndLimits();
                myNewData.ConfigEndLimitsId = -1;
                myNewData.ConfigEndLimitsConfigurationId = configId;
                myNewData.ConfigEndLimits2IsSet = value;
                myNewData.Save();
            }
            else
            {
                myData.ConfigEndLimits2IsSet = value;
                myData.Save();
            }
        }

        /// <summary>
        /// Operating-range flag; FetchFromUnit takes bit 31 of the first register of the chosen
        /// pair.
        /// </summary>
        public static void SetOpRIsSet(long configId, bool value)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);
            if (myData == null)
            {
                DBModel.ConfigEndLimits myNewData = new DBModel.ConfigEndLimits();
                myNewData.ConfigEndLimitsId = -1;
                myNewData.ConfigEndLimitsConfigurationId = configId;
                myNewData.ConfigEndLimitsOpRIsSet = value;
                myNewData.Save();
            }
            else
            {
                myData.ConfigEndLimitsOpRIsSet = value;
                myData.Save();
            }
        }

        /// <summary>
        /// FetchFromUnit calls this only when register 40 lies between the configured minimum and
        /// ConfigurationStepSetup.GetMaxZeroPosition(), inclusive. Callers outside that path are
        /// not range-checked here.
        /// </summary>
        public static void SetOpRZeroPosition(long configId, long value)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);
            if (myData == null)
            {
                DBModel.ConfigEndLimits myNewData = new DBModel.ConfigEndLimits();
                myNewData.ConfigEndLimitsId = -1;
                myNewData.ConfigEndLimitsConfigurationId = configId;
                myNewData.ConfigEndLimitsOpRZeroPosition = value;
                myNewData.Save();
            }
            else
            {
                myData.ConfigEndLimitsOpRZeroPosition = value;
                myData.Save();
            }
        }

        /// <summary>
        /// Stores the output id as passed, with no check that it exists. FetchFromUnit passes the
        /// id that DigitalOutputsHandler.GetIdByFSIBitCode returned for register 53.
        /// </summary>
        public static void SetDigitalOutput1Id(long configId, long outputId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);
            if (myData == null)
            {
                DBModel.ConfigEndLimits myNewData = new DBModel.ConfigEndLimits();
                myNewData.ConfigEndLimitsId = -1;
                myNewData.ConfigEndLimitsConfigurationId = configId;
                myNewData.ConfigEndLimitsDigitalOutput1Id = outputId;
                myNewData.Save();
            }
            else
            {
                myData.ConfigEndLimitsDigitalOutput1Id = outputId;
                myData.Save();
            }
        }

        /// <summary>
        /// FetchFromUnit passes -1 here when the fetched count is below 2, even if register 54 held
        /// a usable code.
        /// </summary>
        public static void SetDigitalOutput2Id(long configId, long outputId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);
            if (myData == null)
            {
                DBModel.ConfigEndLimits myNewData = new DBModel.ConfigEndLimits();
                myNewData.ConfigEndLimitsId = -1;
                myNewData.ConfigEndLimitsConfigurationId = configId;
                myNewData.ConfigEndLimitsDigitalOutput2Id = outputId;
                myNewData.Save();
            }
            else
            {
                myData.ConfigEndLimitsDigitalOutput2Id = outputId;
                myData.Save();
            }
        }

        // Read methods

        public static long GetCounts(long configId)
        {
            // Returns -1 when there is no row or no count, so a stored -1 looks the same as a
            // missing value to callers.
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || !myData.ConfigEndLimitsCounts.HasValue)
            {
                return -1;
            }
            return myData.ConfigEndLimitsCounts.Value;
        }

        /// <summary>
        /// A missing row, a null name and an empty stored name all return the same empty string.
        /// </summary>
        public static string Get1Name(long configId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || myData.ConfigEndLimitsName1 == null)
            {
                return "";
            }
            return myData.ConfigEndLimitsName1;
        }

        /// <summary>
        /// Same fallback as Get1Name, for the second name.
        /// </summary>
        public static string Get2Name(long configId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || myData.ConfigEndLimitsName2 == null)
            {
                return "";
            }
            return myData.ConfigEndLimitsName2;
        }

        /// <summary>
        /// Missing data returns Int64.MinValue, unlike the -1 used for counts and ids. The same
        /// fallback is used by Get2Value, GetOpRValue and GetOpRZeroPosition.
        /// </summary>
        public static long Get1Value(long configId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || !myData.ConfigEndLimits1Value.HasValue)
            {
                return Int64.MinValue;
            }
            return myData.ConfigEndLimits1Value.Value;
        }

        /// <summary>
        /// Int64.MinValue when no row or no second value is stored.
        /// </summary>
        public static long Get2Value(long configId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || !myData.ConfigEndLimits2Value.HasValue)
            {
                return Int64.MinValue;
            }
            return myData.ConfigEndLimits2Value.Value;
        }
        /// <summary>
        /// Int64.MinValue when no row or no operating-range value is stored. Which register pair
        /// filled it depends on the zero-position flag when it was fetched.
        /// </summary>
        public static long GetOpRValue(long configId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || !myData.ConfigEndLimitsOpRValue.HasValue)
            {
                return Int64.MinValue;
            }
            return myData.ConfigEndLimitsOpRValue.Value;
        }


        /// <summary>
        /// A missing row or missing flag returns false, the same as a stored false.
        /// </summary>
        public static bool Get1IsSet(long configId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || !myData.ConfigEndLimits1IsSet.HasValue)
            {
                return false;
            }
            return myData.ConfigEndLimits1IsSet.Value;
        }

        /// <summary>
        /// false when no row or no flag is stored.
        /// </summary>
        public static bool Get2IsSet(long configId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || !myData.ConfigEndLimits2IsSet.HasValue)
            {
                return false;
            }
            return myData.ConfigEndLimits2IsSet.Value;
        }

        /// <summary>
        /// false when no row or no flag is stored.
        /// </summary>
        public static bool GetOpRIsSet(long configId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || !myData.ConfigEndLimitsOpRIsSet.HasValue)
            {
                return false;
            }
            return myData.ConfigEndLimitsOpRIsSet.Value;
        }

        /// <summary>
        /// Int64.MinValue when no zero position is stored. This also holds when FetchFromUnit
        /// rejected an out-of-range register 40 and no earlier value exists.
        /// </summary>
        public static long GetOpRZeroPosition(long configId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || !myData.ConfigEndLimitsOpRZeroPosition.HasValue)
            {
                return Int64.MinValue;
            }
            return myData.ConfigEndLimitsOpRZeroPosition.Value;
        }

        /// <summary>
        /// -1 when no row or no output id is stored. FetchFromUnit may also store -1 on purpose for
        /// output 2.
        /// </summary>
        public static long GetDigitalOutput1Id(long configId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || !myData.ConfigEndLimitsDigitalOutput1Id.HasValue)
            {
                return -1;
            }
            return myData.ConfigEndLimitsDigitalOutput1Id.Value;
        }

        /// <summary>
        /// -1 covers both the unset case and the value forced by FetchFromUnit when the count is
        /// below 2.
        /// </summary>
        public static long GetDigitalOutput2Id(long configId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || !myData.ConfigEndLimitsDigitalOutput2Id.HasValue)
            {
                return -1;
            }
            return myData.ConfigEndLimitsDigitalOutput2Id.Value;
        }

        // Unit communication handling methods

        public static int FetchFromUnit(long configIdTo)
        {
            // Stays 0 only if every read succeeds. Each failing step overwrites it: most steps use
            // the serial code, while a failed name uses -1. A later failure replaces an earlier
            // one, and values already stored are not rolled back.
            int returnCode = 0;
            int receiveCode, subCode01, subCode02, subCode03, subCode04;
            byte receivedValue1 = 0, receivedValue2 = 0, receivedValue3 = 0, receivedValue4 = 0;
            int receivedValueSigned;
            int receivedValueUint;
            long value = 0;

            // Read once, before any register. Below 3, registers 32, 35, 37, 38 and 39 are also
            // requested; from 3 on they are skipped, and their stored values stay as they were.
            long dataFormatVersion = ConfigSetupHandler.GetDataFormatVersionFromEncoder();

            value = 0;
            // Register 31 is not stored raw. Its value is turned into a digital-input id by
            // DigitalInputsHandler.GetIdByFSIBitCode, and that id is saved as the zero-set input.
            receiveCode = MainWindow.Instance.CurrentSerialCom.GetValue(8, 31, out receivedValueSigned);
            if (receiveCode == 0)
            {
                long idTemp = DigitalInputsHandler.GetIdByFSIBitCode(receivedValueSigned);
                SetZeroSetDigitalInput(configIdTo, idTemp);
            }
            else
            {
                // A failed read stores nothing, so the database keeps the previous zero-set input
                // id.
                returnCode = receiveCode;
            }

            if (dataFormatVersion < 3)
            {
                value = 0;
                // Unlike register 31, this value is stored unchanged as the zero-set input type.
                receiveCode = MainWindow.Instance.CurrentSerialCom.GetValue(8, 32, out receivedValueSigned);
                if (receiveCode == 0)
                {
                    value = receivedValueSigned;
                    SetZeroSetDigitalInputTypeId(configIdTo, value);
                }
                else
                {
                    returnCode = receiveCode;
                }

                value = 0;
                // Stored unchanged as the single-pulse duration.
                receiveCode = MainWindow.Instance.CurrentSerialCom.GetValue(8, 35, out receivedValueSigned);
                if (receiveCode == 0)
                {
                    value = receivedValueSigned;
                    SetZeroSetSinglePulseDuration(configIdTo, value);
                }
                else
                {
                    returnCode = receiveCode;
                }
            }

            value = 0;
            // Register 36 is mapped to an input id the same way as register 31 and saved as the
            // zero-set enable input.
            receiveCode = MainWindow.Instance.CurrentSerialCom.GetValue(8, 36, out receivedValueSigned);
            if (receiveCode == 0)
            {
                long idTemp = DigitalInputsHandler.GetIdByFSIBitCode(receivedValueSigned);
                SetZeroSetEnableDigitalInput(configIdTo, idTemp);
            }
            else
            {
                returnCode = receiveCode;
            }

            if (dataFormatVersion < 3)
            {
                value = 0;
                // Stored unchanged as the enable method, then registers 38 and 39 follow in the
                // same way.
                receiveCode = MainWindow.Instance.CurrentSerialCom.GetValue(8, 37, out receivedValueSigned);
                if (receiveCode == 0)
                {
                    value = receivedValueSigned;
                    SetZeroSetEnableMethod(configIdTo, value);
                }
                else
                {
                    returnCode = receiveCode;
                }
                value = 0;
                // Stored unchanged as the enable inactive duration.
                receiveCode = MainWindow.Instance.CurrentSerialCom.GetValue(8, 38, out receivedValueSigned);
                if (receiveCode == 0)
                {
                    value = receivedValueSigned;
                    SetZeroSetEnableInactiveDuration(configIdTo, value);
                }
                else
                {
                    returnCode = receiveCode;
                }
                value = 0;
                // Stored unchanged as the enable pulse prolongation.
                receiveCode = MainWindow.Instance.CurrentSerialCom.GetValue(8, 39, out receivedValueSigned);
                if (receiveCode == 0)
                {
                    value = receivedValueSigned;
                    SetZeroSetEnablePulseProlognation(configIdTo, value);
                }
                else
                {
                    returnCode = receiveCode;
                }
            }

            // set external zero set value
            if (GetZeroSetDigitalInputId(configIdTo) > 0 && GetZeroSetEnableDigitalInputId(configIdTo) > 0)
            {
                // The flag comes from what is now in the database, not from this fetch alone. If
                // register 31 or 36 failed, the older stored ids decide. Both ids must be above 0,
                // and a missing id reads as -1 and clears the flag.
                SetExternalZeroSet(configIdTo, true);
            }
            else
            {
                SetExternalZeroSet(configIdTo, false);
            }

            // Upper bound for an accepted zero position, read once before register 40.
            long maxZeroPosition = ConfigurationStepSetup.GetMaxZeroPosition();

            value = 0;
            receiveCode = MainWindow.Instance.CurrentSerialCom.GetValue(8, 40, out receivedValueSigned);
            if (receiveCode == 0)
            {
                // Values outside the range are dropped without a trace: nothing is stored and
                // returnCode is unchanged. For example, with a minimum of 0 and maxZeroPosition
                // 1000, a read of 1200 keeps the old zero position. Register 41, which SaveToUnit
                // writes, is not read here.
                if (receivedValueSigned >= MinMaxHandler.GetMin(
                    "EndLimitsOperatingRangeZeroPosition", MinMaxHandler.Units.Position, App.CurrentUnitsEndLimitsId)
                    && receivedValueSigned <= maxZeroPosition)

                {
                    value = receivedValueSigned;
                    SetOpRZeroPosition(configIdTo, value);
                }
            }
            else
            {
                returnCode = receiveCode;
            }

            // Read words
            string receivedText1 = "";

            // Name 1 spans registers 42 to 46, four bytes each, so 20 characters in all.
            // Convert.ToChar turns each byte into the char with the same code, 0 to 255, with no
            // code-page decoding.
            receiveCode = MainWindow.Instance.CurrentSerialCom.GetValue(8, 42, out receivedValue1, out receivedValue2, out receivedValue3, out receivedValue4);
            receivedText1 = System.Convert.ToChar(receivedValue1).ToString() + System.Convert.ToChar(receivedValue2).ToString() + System.Convert.ToChar(receivedValue3).ToString() + System.Convert.ToChar(receivedValue4).ToString();

            // The text is built even when a read fails. The check below decides whether it is
            // kept.
            subCode01 = MainWindow.Instance.CurrentSerialCom.GetValue(8, 43, out receivedValue1, out receivedValue2, out receivedValue3, out receivedValue4);
            receivedText1 = receivedText1 + System.Convert.ToChar(receivedValue1).ToString() + System.Convert.ToChar(receivedValue2).ToString() + System.Convert.ToChar(receivedValue3).ToString() + System.Convert.ToChar(receivedValue4).ToString();

            subCode02 = MainWindow.Instance.CurrentSerialCom.GetValue(8, 44, out receivedValue1, out receivedValue2, out receivedValue3, out receivedValue4);
            receivedText1 = receivedText1 + System.Convert.ToChar(receivedValue1).ToString() + System.Convert.ToChar(receivedValue2).ToString() + System.Convert.ToChar(receivedValue3).ToString() + System.Convert.ToChar(receivedValue4).ToString();

            subCode03 = MainWindow.Instance.CurrentSerialCom.GetValue(8, 45, out receivedValue1, out receivedValue2, out receivedValue3, out receivedValue4);
            receivedText1 = receivedText1 + System.Convert.ToChar(receivedValue1).ToString() + System.Convert.ToChar(receivedValue2).ToString() + System.Convert.ToChar(receivedValue3).ToString() + System.Convert.ToChar(receivedValue4).ToString();

            subCode04 = MainWindow.Instance.CurrentSerialCom.GetValue(8, 46, out receivedValue1, out receivedValue2, out receivedValue3, out receivedValue4);
            receivedText1 = receivedText1 + System.Convert.ToChar(receivedValue1).ToString() + System.Convert.ToChar(receivedValue2).ToString() + System.Convert.ToChar(receivedValue3).ToString() + System.Convert.ToChar(receivedValue4).ToString();


            // NUL characters are removed anywhere in the text, then trailing spaces only. A name
            // that SaveToUnit space-padded to 20 characters reads back without the padding, while
            // leading spaces stay.
            receivedText1 = receivedText1.Replace(("\0"), "");
            receivedText1 = receivedText1.TrimEnd(' ');

            // Only positive codes count as failure here. Any positive code among the five discards
            // the whole name and sets returnCode to -1 rather than to that code. The name already
            // in the database stays unchanged.
            if (receiveCode > 0 || subCode01 > 0 || subCode02 > 0 || subCode03 > 0 || subCode04 > 0)
            {
                receivedText1 = "";
                returnCode = -1;
            }
            else
            {
                Set1Name(configIdTo, receivedText1);
            }

            // Read words
            String receivedText2 = "";

            // Name 2 uses registers 47 to 51, with the same byte-to-char, strip and trim steps as
            // name 1.
            receiveCode = MainWindow.Instance.CurrentSerialCom.GetValue(8, 47, out receivedValue1, out receivedValue2, out receivedValue3, out receivedValue4);
            receivedText2 = System.Convert.ToChar(receivedValue1).ToString() + System.Convert.ToChar(receivedValue2).ToString() + System.Convert.ToChar(receivedValue3).ToString() + System.Convert.ToChar(receivedValue4).ToString();

            subCode01 = MainWindow.Instance.CurrentSerialCom.GetValue(8, 48, out receivedValue1, out receivedValue2, out receivedValue3, out receivedValue4);
            receivedText2 = receivedText2 + System.Convert.ToChar(receivedValue1).ToString() + System.Convert.ToChar(receivedValue2).ToString() + System.Convert.ToChar(receivedValue3).ToString() + System.Convert.ToChar(receivedValue4).ToString();

            subCode02 = MainWindow.Instance.CurrentSerialCom.GetValue(8, 49, out receivedValue1, out receivedValue2, out receivedValue3, out receivedValue4);
            receivedText2 = receivedText2 + System.Convert.ToChar(receivedValue1).ToString() + System.Convert.ToChar(receivedValue2).ToString() + System.Convert.ToChar(receivedValue3).ToString() + System.Convert.ToChar(receivedValue4).ToString();

            subCode03 = MainWindow.Instance.CurrentSerialCom.GetValue(8, 50, out receivedValue1, out receivedValue2, out receivedValue3, out receivedValue4);
            receivedText2 = receivedText2 + System.Convert.ToChar(receivedValue1).ToString() + System.Convert.ToChar(receivedValue2).ToString() + System.Convert.ToChar(receivedValue3).ToString() + System.Convert.ToChar(receivedValue4).ToString();

            subCode04 = MainWindow.Instance.CurrentSerialCom.GetValue(8, 51, out receivedValue1, out receivedValue2, out receivedValue3, out receivedValue4);
            receivedText2 = receivedText2 + System.Convert.ToChar(receivedValue1).ToString() + System.Convert.ToChar(receivedValue2).ToString() + System.Convert.ToChar(receivedValue3).ToString() + System.Convert.ToChar(receivedValue4).ToString();


            receivedText2 = receivedText2.Replace(("\0"), "");
            receivedText2 = receivedText2.TrimEnd(' ');

            // Same rule as for name 1: one positive code from the five reads discards name 2 and
            // sets returnCode to -1.
            if (receiveCode > 0 || subCode01 > 0 || subCode02 > 0 || subCode03 > 0 || subCode04 > 0)
            {
                receivedText2 = "";
                returnCode = -1;
            }
            else
            {
                Set2Name(configIdTo, receivedText2);
            }


            long receivedLong;

            // Reset to 0 before the read and changed only on success, because the output 2 rule
            // below reuses it as the count.
            value = 0;
            receiveCode = MainWindow.Instance.CurrentSerialCom.GetValue(8, 52, out receivedValueSigned);
            if (receiveCode == 0)
            {
                value = receivedValueSigned;
                SetCounts(configIdTo, value);
            }
            else
            {
                returnCode = receiveCode;
            }

            long outputId = -1;
            receiveCode = MainWindow.Instance.CurrentSerialCom.GetValue(8, 53, out receivedValueSigned);
            if (receiveCode == 0)
            {
                // Register 53 is mapped to an output id through DigitalOutputsHandler and stored
                // as output 1, whatever the count is.
                outputId = DigitalOutputsHandler.GetIdByFSIBitCode(receivedValueSigned);
                SetDigitalOutput1Id(configIdTo, outputId);
            }
            else
            {
                returnCode = receiveCode;
            }

            outputId = -1;
            receiveCode = MainWindow.Instance.CurrentSerialCom.GetValue(8, 54, out receivedValueSigned);
            if (receiveCode == 0)
            {
                outputId = DigitalOutputsHandler.GetIdByFSIBitCode(receivedValueSigned);
                // With a count below 2, only output 1 is kept and output 2 is stored as -1. This
                // also happens when the count read failed, because value is then still 0. For
                // example, a count of 1 with register 54 mapping to id 7 stores -1.
                if (value < 2)
                {
                    outputId = -1;
                }
                SetDigitalOutput2Id(configIdTo, outputId);
            }
            else
            {
                returnCode = receiveCode;
            }


            // 1 Value
            receivedLong = Int64.MinValue;
            // Value 1 comes from two registers, 72 then 73. Both reads must succeed before
            // anything is stored. ConvertHandler.ConvertIntegers2Long joins the two words, and bit
            // 31 of the first word is also stored as the IsSet flag.
            receiveCode = MainWindow.Instance.CurrentSerialCom.GetValue(8, 72, out receivedValueSigned);
            subCode01 = MainWindow.Instance.CurrentSerialCom.GetValue(8, 73, out receivedValueUint);
            if (receiveCode == 0 && subCode01 == 0)
            {
                receivedLong = ConvertHandler.ConvertIntegers2Long((UInt32)receivedValueSigned, (UInt32)receivedValueUint);
                Set1Value(configIdTo, receivedLong);
                // The flag is taken from the same first word that went into the combined value, so
                // the value and the flag are always written together.
                if (ConvertHandler.IsBitSet(receivedValueSigned, 31))
                {
                    Set1IsSet(configIdTo, true);
                }
                else
                {
                    Set1IsSet(configIdTo, false);
                }
            }
            else
            {
                // The first register's error code wins. If that read succeeded, the second
                // register's code is used instead. The stored value and flag stay as they were.
                returnCode = receiveCode != 0 ? receiveCode : subCode01;
            }

            // 2 Value
            receivedLong = Int64.MinValue;
            // Value 2 is read the same way from registers 74 and 75.
            receiveCode = MainWindow.Instance.CurrentSerialCom.GetValue(8, 74, out receivedValueSigned);
            subCode01 = MainWindow.Instance.CurrentSerialCom.GetValue(8, 75, out receivedValueUint);
            if (receiveCode == 0 && subCode01 == 0)
            {
                receivedLong = ConvertHandler.ConvertIntegers2Long((UInt32)receivedValueSigned, (UInt32)receivedValueUint);
                Set2Value(configIdTo, receivedLong);
                if (ConvertHandler.IsBitSet(receivedValueSigned, 31))
                {
                    Set2IsSet(configIdTo, true);
                }
                else
                {
                    Set2IsSet(configIdTo, false);
                }
            }
            else
            {
                returnCode = receiveCode != 0 ? receiveCode : subCode01;
            }

            // Operating Range Reference Value
            receivedLong = Int64.MinValue;

            byte registerMsw;
            byte registerLsw;

            // The flag is read for App.ConfigurationEditId, not for configIdTo. True selects
            // registers 78/79 and false selects 76/77, and either result is stored as the OpR
            // value of configIdTo.
            bool isZeroPosition = ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId);

            if (isZeroPosition)
            {
                registerMsw = 78;
                registerLsw = 79;
            }
            else
            {
                registerMsw = 76;
                registerLsw = 77;
            }

            receiveCode = MainWindow.Instance.CurrentSerialCom.GetValue(8, registerMsw, out receivedValueSigned);
            subCode01 = MainWindow.Instance.CurrentSerialCom.GetValue(8, registerLsw, out receivedValueUint);
            if (receiveCode == 0 && subCode01 == 0)
            {
                // Same joining and bit-31 rule as values 1 and 2, applied to the chosen register
                // pair.
                receivedLong = ConvertHandler.ConvertIntegers2Long((UInt32)receivedValueSigned, (UInt32)receivedValueUint);
                SetOpRValue(configIdTo, receivedLong);
                if (ConvertHandler.IsBitSet(receivedValueSigned, 31))
                {
                    SetOpRIsSet(configIdTo, true);
                }
                else
                {
                    SetOpRIsSet(configIdTo, false);
                }
            }
            else
            {
                returnCode = receiveCode != 0 ? receiveCode : subCode01;
            }

            // 0 means every step succeeded. Otherwise the result is an error code from a later
            // failing step, or -1 for a failed name.
            return returnCode;
        }

        public static int SaveToUnit(long configIdFrom)
        {
            // Values come from DBModel.ConfigUnit for this configuration, a different model than
            // the end-limits record that the setters here write.
            DBModel.ConfigUnit configUnit = DBModel.ConfigUnit.GetDataByConfigurationId(configIdFrom);

            int returnCode = 0;
            int sendCode, subCode01, subCode02, subCode03, subCode04;
            String saveText1;
            String saveText2;

            // Every write is attempted no matter what happened before. A failed write overwrites
            // returnCode, so the last failure's code is returned. Fields are cast to UInt32, so
            // with the default unchecked arithmetic a field holding -1 goes out as 4294967295.
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 31, (UInt32)configUnit.ConfigUnitZeroSetDigitalInputId); if (sendCode != 0) { returnCode = sendCode; }
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 32, (UInt32)configUnit.ConfigUnitZeroSetDigitalInputTypeId); if (sendCode != 0) { returnCode = sendCode; }
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 35, (UInt32)configUnit.ConfigUnitZeroSetPulseDuration); if (sendCode != 0) { returnCode = sendCode; }
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 36, (UInt32)configUnit.ConfigUnitZeroSetEnableInput); if (sendCode != 0) { returnCode = sendCode; }
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 37, (UInt32)configUnit.ConfigUnitZeroSetEnableMethod); if (sendCode != 0) { returnCode = sendCode; }
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 38, (UInt32)configUnit.ConfigUnitZeroSetEnableInactiveDuration); if (sendCode != 0) { returnCode = sendCode; }
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 39, (UInt32)configUnit.ConfigUnitZeroSetEnablePulseProlongation); if (sendCode != 0) { returnCode = sendCode; }

            // Both 40 and 41 are written here, while FetchFromUnit reads only 40.
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 40, (UInt32)configUnit.ConfigUnitEndLimitsOperatingRangeZeroPositionPos); if (sendCode != 0) { returnCode = sendCode; }
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 41, (UInt32)configUnit.ConfigUnitEndLimitsOperatingRangeZeroPositionNeg); if (sendCode != 0) { returnCode = sendCode; }
            saveText1 = configUnit.ConfigUnitEndLimits1Name;
            // Padding to 20 characters makes sure indexes 0 to 19 exist for the writes below. A
            // longer name is sent cut to its first 20 bytes. Encoding.Default decides the bytes,
            // so 20 characters give 20 bytes only with a single-byte code page.
            saveText1 = saveText1.PadRight(20, ' ');
            var saveBytes = Encoding.Default.GetBytes(saveText1);
            // Bytes go out four per register, 42 to 46, the same layout that FetchFromUnit reads
            // back into name 1.
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 42, saveBytes[0], saveBytes[1], saveBytes[2], saveBytes[3]); if (sendCode != 0) { returnCode = sendCode; }
            subCode01 = MainWindow.Instance.CurrentSerialCom.SetValue(136, 43, saveBytes[4], saveBytes[5], saveBytes[6], saveBytes[7]); if (subCode01 != 0) { returnCode = subCode01; }
            subCode02 = MainWindow.Instance.CurrentSerialCom.SetValue(136, 44, saveBytes[8], saveBytes[9], saveBytes[10], saveBytes[11]); if (subCode02 != 0) { returnCode = subCode02; }
            subCode03 = MainWindow.Instance.CurrentSerialCom.SetValue(136, 45, saveBytes[12], saveBytes[13], saveBytes[14], saveBytes[15]); if (subCode03 != 0) { returnCode = subCode03; }
            subCode04 = MainWindow.Instance.CurrentSerialCom.SetValue(136, 46, saveBytes[16], saveBytes[17], saveBytes[18], saveBytes[19]); if (subCode04 != 0) { returnCode = subCode04; }

            saveText2 = configUnit.ConfigUnitEndLimits2Name;
            // Same padding and encoding for name 2, which goes to registers 47 to 51.
            saveText2 = saveText2.PadRight(20, ' ');
            saveBytes = Encoding.Default.GetBytes(saveText2);
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 47, saveBytes[0], saveBytes[1], saveBytes[2], saveBytes[3]); if (sendCode != 0) { returnCode = sendCode; }
            subCode01 = MainWindow.Instance.CurrentSerialCom.SetValue(136, 48, saveBytes[4], saveBytes[5], saveBytes[6], saveBytes[7]); if (subCode01 != 0) { returnCode = subCode01; }
            subCode02 = MainWindow.Instance.CurrentSerialCom.SetValue(136, 49, saveBytes[8], saveBytes[9], saveBytes[10], saveBytes[11]); if (subCode02 != 0) { returnCode = subCode02; }
            subCode03 = MainWindow.Instance.CurrentSerialCom.SetValue(136, 50, saveBytes[12], saveBytes[13], saveBytes[14], saveBytes[15]); if (subCode03 != 0) { returnCode = subCode03; }
            subCode04 = MainWindow.Instance.CurrentSerialCom.SetValue(136, 51, saveBytes[16], saveBytes[17], saveBytes[18], saveBytes[19]); if (subCode04 != 0) { returnCode = subCode04; }

            // Count, output 1 and output 2 are sent as stored. The count-below-2 rule that
            // FetchFromUnit applies to output 2 is not used on the way out.
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 52, (UInt32)configUnit.ConfigUnitEndLimitsCounts); if (sendCode != 0) { returnCode = sendCode; }
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 53, (UInt32)configUnit.ConfigUnitEndLimitsDigitalOutput1Id); if (sendCode != 0) { returnCode = sendCode; }
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 54, (UInt32)configUnit.ConfigUnitEndLimitsDigitalOutput2Id); if (sendCode != 0) { returnCode = sendCode; }

            // Each end-limit value goes out as two 32-bit words from separate ConfigUnit fields,
            // in the same register order that FetchFromUnit joins them back.
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 72, (UInt32)configUnit.ConfigUnitEndLimits1Value1); if (sendCode != 0) { returnCode = sendCode; }
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 73, (UInt32)configUnit.ConfigUnitEndLimits1Value2); if (sendCode != 0) { returnCode = sendCode; }
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 74, (UInt32)configUnit.ConfigUnitEndLimits2Value1); if (sendCode != 0) { returnCode = sendCode; }
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 75, (UInt32)configUnit.ConfigUnitEndLimits2Value2); if (sendCode != 0) { returnCode = sendCode; }
            // Both the 76/77 pair and the 78/79 zero-position pair are written, while
            // FetchFromUnit reads only one pair, chosen by the zero-position flag.
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 76, (UInt32)configUnit.ConfigUnitOperatingRangeValue1); if (sendCode != 0) { returnCode = sendCode; }
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 77, (UInt32)configUnit.ConfigUnitOperatingRangeValue2); if (sendCode != 0) { returnCode = sendCode; }
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 78, (UInt32)configUnit.ConfigUnitOperatingRangeZeroPositionValue1); if (sendCode != 0) { returnCode = sendCode; }
            sendCode = MainWindow.Instance.CurrentSerialCom.SetValue(136, 79, (UInt32)configUnit.ConfigUnitOperatingRangeZeroPositionValue2); if (sendCode != 0) { returnCode = sendCode; }

            // 0 only if all 31 writes returned 0.
            return returnCode;
        }

        /// <summary>
        /// -1 when there is no row or no enable input. FetchFromUnit treats any value of 0 or below
        /// as "not configured" when it derives the external zero-set flag.
        /// </summary>
        public static long GetZeroSetEnableDigitalInputId(long configId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || !myData.ConfigEndLimitsZeroSetEnableInput.HasValue)
            {
                return -1;
            }
            return myData.ConfigEndLimitsZeroSetEnableInput.Value;
        }

        /// <summary>
        /// -1 when there is no row or no zero-set input id, which clears the external zero-set flag
        /// during a fetch.
        /// </summary>
        public static long GetZeroSetDigitalInputId(long configId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || !myData.ConfigEndLimitsZeroSetInput.HasValue)
            {
                return -1;
            }
            return myData.ConfigEndLimitsZeroSetInput.Value;
        }

        /// <summary>
        /// -1 fallback. This and the following zero-set values are refreshed by FetchFromUnit only
        /// when the data format version is below 3.
        /// </summary>
        public static long GetZeroSetEnableInactiveDuration(long configId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || !myData.ConfigEndLimitsZeroSetEnableInactiveDuration.HasValue)
            {
                return -1;
            }
            return myData.ConfigEndLimitsZeroSetEnableInactiveDuration.Value;
        }

        public static long GetZeroSetEnablePulseProlognation(long configId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || !myData.ConfigEndLimitsZeroSetEnablePulseProlognation.HasValue)
            {
                return -1;
            }
            return myData.ConfigEndLimitsZeroSetEnablePulseProlognation.Value;
        }

        /// <summary>
        /// -1 when no single-pulse duration is stored.
        /// </summary>
        public static long GetZeroSetSinglePulseDuration(long configId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || !myData.ConfigEndLimitsZeroSetSinglePulseDuration.HasValue)
            {
                return -1;
            }
            return myData.ConfigEndLimitsZeroSetSinglePulseDuration.Value;
        }

        /// <summary>
        /// -1 when no zero-set input type is stored.
        /// </summary>
        public static long GetZeroSetInputType(long configId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || !myData.ConfigEndLimitsZeroSetInputType.HasValue)
            {
                return -1;
            }
            return myData.ConfigEndLimitsZeroSetInputType.Value;
        }

        /// <summary>
        /// Converts the stored bool to 1 or 0, and returns -1 when there is no row or no flag, so
        /// the result has three states.
        /// </summary>
        public static long GetExternalZeroSet(long configId)
        {
            DBModel.ConfigEndLimits myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);

            if (myData == null || !myData.ConfigEndLimitsExternalZeroSet.HasValue)
            {
                return -1;
            }
            return Convert.ToInt64(myData.ConfigEndLimitsExternalZeroSet);
        }

        // Write Methods

        public static void SetZeroSetEnableInactiveDuration(long configId, long value)
        {
            // From here on, the zero-set setters use GetOrCreateConfigEndLimits instead of
            // repeating the lookup, then set one field and save.
            VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigEndLimits myData;
            GetOrCreateConfigEndLimits(configId, out myData);
            myData.ConfigEndLimitsZeroSetEnableInactiveDuration = value;
            myData.Save();
        }

        public static void SetZeroSetEnableDigitalInput(long configId, long value)
        {
            VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigEndLimits myData;
            GetOrCreateConfigEndLimits(configId, out myData);
            // Stores the input id mapped from register 36. The external zero-set flag is not
            // updated here, only in FetchFromUnit.
            myData.ConfigEndLimitsZeroSetEnableInput = value;
            myData.Save();
        }

        public static void SetZeroSetDigitalInput(long configId, long value)
        {
            VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigEndLimits myData;
            GetOrCreateConfigEndLimits(configId, out myData);
            // Stores the input id mapped from register 31. As with the enable input, the external
            // zero-set flag is left unchanged.
            myData.ConfigEndLimitsZeroSetInput = value;
            myData.Save();
        }

        public static void SetZeroSetSinglePulseDuration(long configId, long value)
        {
            VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigEndLimits myData;
            GetOrCreateConfigEndLimits(configId, out myData);
            myData.ConfigEndLimitsZeroSetSinglePulseDuration = value;
            myData.Save();
        }

        public static void SetZeroSetEnablePulseProlognation(long configId, long value)
        {
            VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigEndLimits myData;
            GetOrCreateConfigEndLimits(configId, out myData);
            myData.ConfigEndLimitsZeroSetEnablePulseProlognation = value;
            myData.Save();
        }

        public static void SetZeroSetEnableMethod(long configId, long value)
        {
            VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigEndLimits myData;
            GetOrCreateConfigEndLimits(configId, out myData);
            myData.ConfigEndLimitsZeroSetEnableMethod = value;
            myData.Save();
        }

        public static void SetZeroSetDigitalInputTypeId(long configId, long value)
        {
            DBModel.ConfigEndLimits myData;
            GetOrCreateConfigEndLimits(configId, out myData);
            myData.ConfigEndLimitsZeroSetInputType = value;
            myData.Save();
        }

        public static void SetExternalZeroSet(long configId, bool value)
        {
            DBModel.ConfigEndLimits myData;
            GetOrCreateConfigEndLimits(configId, out myData);
            // FetchFromUnit sets this from the two stored zero-set ids, true only when both are
            // above 0.
            myData.ConfigEndLimitsExternalZeroSet = value;
            myData.Save();
        }

        /// <summary>
        /// Returns the stored record, or a new one with Id -1 and the configuration id set. The new
        /// record is not saved here, so the caller must call Save or it is lost.
        /// </summary>
        public static void GetOrCreateConfigEndLimits(long configId, out DBModel.ConfigEndLimits myData)
        {
            myData = DBModel.ConfigEndLimits.GetDataByConfigurationId(configId);
            if (myData == null)
            {
                DBModel.ConfigEndLimits myNewData = new DBModel.ConfigEndLimits();
                myNewData.ConfigEndLimitsId = -1;
                myNewData.ConfigEndLimitsConfigurationId = configId;
                myData = myNewData;
            }
        }
    }
}
