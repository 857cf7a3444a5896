/*
 * Imports a configuration from an XML file the user picks into the configuration currently being
 * edited. Import shows a file dialog and deserialises the file into XMLData with DTD processing
 * prohibited. It then calls Preset(true) on the main window's configuration page and hands the
 * data to SaveDataToDB. SaveDataToDB rebuilds the shared static CRC8.ByteList from the file's
 * fields and compares the calculated value with the checksum stored in the file. Only when they
 * match does it write the fields through the Config*Handler setters under App.ConfigurationEditId,
 * and the outcome reaches the caller as an integer code rather than an exception.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using VelleLia.FSIMonitor.Common;
using System.Windows.Forms;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Holds no fields of its own; everything it reads or changes lives in the dialog,
    /// MainWindow.Instance, App and the static handler classes.
    /// </summary>
    public class XMLImport
    {
        /// <summary>
        /// Result codes that Import returns as int. Success is 0, which has no member here, so
        /// callers have to test for 0 rather than for an enum value.
        /// </summary>
        public enum ErrorMessage
        {
            Read_Error = 1,
            Save_to_DB_Error = 2,
            Canceled_by_user_Error= 3
        }

        /// <summary>
        /// Returns 0 on success and 3 if the dialog is closed without OK. It returns 1 if the file
        /// cannot be opened or deserialised, and 2 if presetting or saving throws or the checksum
        /// does not match. Exceptions are swallowed and become these codes, so the caller gets no
        /// details. It shows a modal WinForms dialog, so it has to run on an STA UI thread.
        /// </summary>
        public int Import()
        {
            // Stays 0 unless one of the failure branches below assigns a code.
            int myError = 0;
         
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Starts at the user's desktop on every call. With RestoreDirectory false, the dialog
            // does not put the process's current directory back after the user browses.
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            openFileDialog.RestoreDirectory = false;
            // Two filter entries, with XML files first so that it is the default. The labels are
            // localised through CultureHandler, but the patterns stay fixed.
            openFileDialog.Filter = CultureHandler.GetText("Text file") + " (*.xml)|*.xml|" + CultureHandler.GetText("Show all files") + " (*.*)|*.*";
            openFileDialog.Title = CultureHandler.GetText("Open");

            // Any result other than OK, including closing the window, counts as a user cancel.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // This outer try in effect catches only failures in opening and deserialising the
                // file, because the inner try handles everything after deserialisation.
                try
                {
                    TextReader tr = File.OpenText(openFileDialog.FileName);
                    XmlSerializer deserializer = new XmlSerializer(typeof(XMLData));
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // A file that contains a DTD makes the reader throw, and with no resolver no
                    // external resources are fetched. Either way a rejected file surfaces as
                    // Read_Error.
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    // XmlSerializer throws InvalidOperationException when the XML does not match
                    // the XMLData layout, and that lands in the outer catch as Read_Error.
                    XMLData myConfig = (XMLData)deserializer.Deserialize(XmlReader.Create(tr, readerSettings));

                    try
                    {
                        // Runs before the checksum is checked in SaveDataToDB. If it throws,
                        // nothing is saved and the result is Save_to_DB_Error.
                        MainWindow.Instance.pageMain_Configuration.Preset(true);

                        // A false return means the checksum in the file did not match. That case
                        // is reported with the same code as an exception during saving.
                        if(!SaveDataToDB(myConfig))
                        {
                            myError = (int)ErrorMessage.Save_to_DB_Error;
                        }
                    }
                    catch
                    {
                        myError = (int)ErrorMessage.Save_to_DB_Error;
                    }
                }
                catch
                {
                    myError = (int)ErrorMessage.Read_Error;
                }
            }
            else
            {
                myError = (int)ErrorMessage.Canceled_by_user_Error;
            }

            return myError;
        }

        /// <summary>
        /// Returns true only when the calculated checksum equals XMLData.ConfigCRC8; on a mismatch
        /// nothing is written. Fields are converted with ConvertHandler before each setter, except
        /// the two end-limit names, which are passed as they are.
        /// </summary>
        private bool SaveDataToDB(XMLData myConfig)
        {
            // ByteList is static, so it has to be cleared first, or values left over from an
            // earlier calculation would be included in this one.
            CRC8.ByteList.Clear();
            // Values are added in a fixed sequence. Adding, removing or reordering entries changes
            // what Calculate receives, so files whose stored checksum was produced from this
            // sequence could stop matching.
            CRC8.ByteList.Add(myConfig.DBVersion);
            CRC8.ByteList.Add(myConfig.SetupFunction);
            CRC8.ByteList.Add(myConfig.SetupUnitId);
            CRC8.ByteList.Add(myConfig.SetupUnitStandstillId);
            CRC8.ByteList.Add(myConfig.SetupUnitEndLimitsId);
            CRC8.ByteList.Add(myConfig.SetupUnitSpeedId);
            CRC8.ByteList.Add(myConfig.SetupUnitAccelerationId);
            CRC8.ByteList.Add(myConfig.SetupUnitPositionFixedId);
            CRC8.ByteList.Add(myConfig.SetupUnitPercentId);
            CRC8.ByteList.Add(myConfig.SetupUnitNoUnitId);
            CRC8.ByteList.Add(myConfig.SetupUnitRatio1);
            CRC8.ByteList.Add(myConfig.SetupUnitRatio2);
            CRC8.ByteList.Add(myConfig.SetupUnitCircumference);
            CRC8.ByteList.Add(myConfig.SetupUnitPinionWheelModule);
            CRC8.ByteList.Add(myConfig.SetupDirectionId);
            CRC8.ByteList.Add(myConfig.SetupHysteresisPosition);
            CRC8.ByteList.Add(myConfig.SetupMaxAcknowledges);
            CRC8.ByteList.Add(myConfig.SetupHysteresisSpeedAcc);
            CRC8.ByteList.Add(myConfig.SetupDigitalOutputTypeId);
            CRC8.ByteList.Add(myConfig.SetupStatusMonitoringTypeId);
            CRC8.ByteList.Add(myConfig.SetupAlarmResetDigitalInputId);
            CRC8.ByteList.Add(myConfig.SetupAlarmResetDigitalInputTypeId);
            CRC8.ByteList.Add(myConfig.SetupAlarmResetAutomaticEndLimits);
            CRC8.ByteList.Add(myConfig.SetupAlarmResetPowerCycleStandstill);
            CRC8.ByteList.Add(myConfig.SetupAlarmResetPowerCycleOverspeed);
            CRC8.ByteList.Add(myConfig.SetupAlarmResetPowerCycleAcceleration);

            CRC8.ByteList.Add(myConfig.StandstillUnitTimeId);
            CRC8.ByteList.Add(myConfig.StandstillMaximumMovement);
            CRC8.ByteList.Add(myConfig.StandstillMaximumTimeMovement);
            CRC8.ByteList.Add(myConfig.StandstillDigitalOutputId);

            CRC8.ByteList.Add(myConfig.SetupZeroPosition);
            CRC8.ByteList.Add(myConfig.EndLimitsOperatingRangeZeroPositionPos);
            CRC8.ByteList.Add(myConfig.EndLimitsOperatingRangeZeroPositionNeg);
            CRC8.ByteList.Add(myConfig.EndLimitsName1);
            CRC8.ByteList.Add(myConfig.EndLimitsName2);
            CRC8.ByteList.Add(myConfig.EndLimitsCounts);
            CRC8.ByteList.Add(myConfig.EndLimits0DigitalOutputId);
            CRC8.ByteList.Add(myConfig.EndLimits1DigitalOutputId);

            CRC8.ByteList.Add(myConfig.OverspeedCounts);
            CRC8.ByteList.Add(myConfig.Overspeed0SpeedLimit1);
            CRC8.ByteList.Add(myConfig.Overspeed0SpeedLimit2);
            CRC8.ByteList.Add(myConfig.Overspeed0DigitalOutputId);
            CRC8.ByteList.Add(myConfig.Overspeed1SpeedLimit1);
            CRC8.ByteList.Add(myConfig.Overspeed1SpeedLimit2);
            CRC8.ByteList.Add(myConfig.Overspeed1DigitalInputId);
            CRC8.ByteList.Add(myConfig.Overspeed1DigitalOutputId);

            CRC8.ByteList.Add(myConfig.AccelerationCounts);
            CRC8.ByteList.Add(myConfig.Acceleration0AccelerationLimit1);
            CRC8.ByteList.Add(myConfig.Acceleration0AccelerationLimit2);
            CRC8.ByteList.Add(myConfig.Acceleration0DigitalOutputId);
            CRC8.ByteList.Add(myConfig.Acceleration1AccelerationLimit1);
            CRC8.ByteList.Add(myConfig.Acceleration1AccelerationLimit2);
            CRC8.ByteList.Add(myConfig.Acceleration1DigitalInputId);
            CRC8.ByteList.Add(myConfig.Acceleration1DigitalOutputId);

            // Identification is added last, although it is the first value written below; the
            // checksum sequence and the write order are independent of each other.
            CRC8.ByteList.Add(myConfig.SetupIdentification);

            // The comparison is done on text. The file must hold exactly the ToString form of the
            // calculated value, so a match needs the same formatting, not just the same number.
            if (CRC8.ByteList.Calculate().ToString() == myConfig.ConfigCRC8)
            {
                // From here on each setter writes directly to the edited configuration with no
                // rollback. An exception part way through leaves the earlier values written, and
                // Import reports Save_to_DB_Error.
                ConfigSetupHandler.SetIdentification(App.ConfigurationEditId, myConfig.SetupIdentification);

                // The function from the file is not stored as it is. It first goes through
                // AdjustFunctionToUnitFunction together with App.UnitFunction, and only the result
                // is saved.
                long myFunction = ConvertHandler.ConvertText2Long(myConfig.SetupFunction);
                myFunction = ConfigSetupHandler.AdjustFunctionToUnitFunction(myFunction, App.UnitFunction);
                ConfigSetupHandler.SetFunction(App.ConfigurationEditId, myFunction);

                // Flag fields go through ConvertText2Boolean and numeric ones through
                // ConvertText2Long. The checksum above was taken over the raw field values before
                // any conversion.
                ConfigSetupHandler.SetZeroPosition(App.ConfigurationEditId, ConvertHandler.ConvertText2Boolean(myConfig.SetupZeroPosition));
                ConfigSetupHandler.SetUnitId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupUnitId));
                ConfigSetupHandler.SetUnitPercentId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupUnitPercentId));
                ConfigSetupHandler.SetUnitNoUnitId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupUnitNoUnitId));
                ConfigSetupHandler.SetUnitPositionFixedId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupUnitPositionFixedId));
                ConfigSetupHandler.SetUnitStandstillId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupUnitStandstillId));
                ConfigSetupHandler.SetUnitEndLimitsId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupUnitEndLimitsId));
                ConfigSetupHandler.SetUnitSpeedId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupUnitSpeedId));
                ConfigSetupHandler.SetUnitAccelerationId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupUnitAccelerationId));
                ConfigSetupHandler.SetUnitRatio1(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupUnitRatio1));
                ConfigSetupHandler.SetUnitRatio2(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupUnitRatio2));
                ConfigSetupHandler.SetUnitCircumference(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupUnitCircumference));
                ConfigSetupHandler.SetUnitPinionWheelModule(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupUnitPinionWheelModule));
                ConfigSetupHandler.SetDirectionId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupDirectionId));
                ConfigSetupHandler.SetHysteresisPosition(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupHysteresisPosition));
                ConfigSetupHandler.SetMaxAcknowledges(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupMaxAcknowledges));
                ConfigSetupHandler.SetHysteresisSpeedAcc(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupHysteresisSpeedAcc));
                ConfigSetupHandler.SetDigitalOutputTypeId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupDigitalOutputTypeId));
                ConfigSetupHandler.SetStatusMonitoringTypeId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupStatusMonitoringTypeId));
                ConfigSetupHandler.SetAlarmResetDigitalInputId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupAlarmResetDigitalInputId));
                ConfigSetupHandler.SetAlarmResetDigitalInputTypeId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.SetupAlarmResetDigitalInputTypeId));
                ConfigSetupHandler.SetAlarmResetAutomaticEndLimits(App.ConfigurationEditId, ConvertHandler.ConvertText2Boolean(myConfig.SetupAlarmResetAutomaticEndLimits));
                ConfigSetupHandler.SetAlarmResetPowerCycleStandstill(App.ConfigurationEditId, ConvertHandler.ConvertText2Boolean(myConfig.SetupAlarmResetPowerCycleStandstill));
                ConfigSetupHandler.SetAlarmResetPowerCycleOverspeed(App.ConfigurationEditId, ConvertHandler.ConvertText2Boolean(myConfig.SetupAlarmResetPowerCycleOverspeed));
                ConfigSetupHandler.SetAlarmResetPowerCycleAcceleration(App.ConfigurationEditId, ConvertHandler.ConvertText2Boolean(myConfig.SetupAlarmResetPowerCycleAcceleration));

                ConfigEndLimitsHandler.SetOpRZeroPosition(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.EndLimitsOperatingRangeZeroPositionPos));
                ConfigEndLimitsHandler.Set1Name(App.ConfigurationEditId, myConfig.EndLimitsName1);
                ConfigEndLimitsHandler.Set2Name(App.ConfigurationEditId, myConfig.EndLimitsName2);
                ConfigEndLimitsHandler.SetCounts(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.EndLimitsCounts));
                ConfigEndLimitsHandler.SetDigitalOutput1Id(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.EndLimits0DigitalOutputId));
                ConfigEndLimitsHandler.SetDigitalOutput2Id(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.EndLimits1DigitalOutputId));

                ConfigOverspeedHandler.SetCounts(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.OverspeedCounts));
                ConfigOverspeedHandler.Set0SpeedLimit1(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.Overspeed0SpeedLimit1));
                ConfigOverspeedHandler.Set0SpeedLimit2(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.Overspeed0SpeedLimit2));
                ConfigOverspeedHandler.Set0DigitalOutputId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.Overspeed0DigitalOutputId));
                ConfigOverspeedHandler.Set1SpeedLimit1(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.Overspeed1SpeedLimit1));
                ConfigOverspeedHandler.Set1SpeedLimit2(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.Overspeed1SpeedLimit2));
                ConfigOverspeedHandler.Set1DigitalInputId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.Overspeed1DigitalInputId));
                ConfigOverspeedHandler.Set1DigitalOutputId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.Overspeed1DigitalOutputId));

                ConfigAccelerationHandler.SetCounts(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.AccelerationCounts));
                ConfigAccelerationHandler.Set0AccelerationLimit1(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.Acceleration0AccelerationLimit1));
                ConfigAccelerationHandler.Set0AccelerationLimit2(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.Acceleration0AccelerationLimit2));
                ConfigAccelerationHandler.Set0DigitalOutputId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.Acceleration0DigitalOutputId));
                ConfigAccelerationHandler.Set1AccelerationLimit1(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.Acceleration1AccelerationLimit1));
                ConfigAccelerationHandler.Set1AccelerationLimit2(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.Acceleration1AccelerationLimit2));
                ConfigAccelerationHandler.Set1DigitalInputId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.Acceleration1DigitalInputId));
                ConfigAccelerationHandler.Set1DigitalOutputId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.Acceleration1DigitalOutputId));

                // Standstill values are written last, although they went into the checksum list
                // straight after the setup values.
                ConfigStandstillHandler.SetUnitTimeId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.StandstillUnitTimeId));
                ConfigStandstillHandler.SetMaximumMovement(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.StandstillMaximumMovement));
                ConfigStandstillHandler.SetMaximumTimeMovement(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.StandstillMaximumTimeMovement));
                ConfigStandstillHandler.SetDigitalOutputId(App.ConfigurationEditId, ConvertHandler.ConvertText2Long(myConfig.StandstillDigitalOutputId));

                return true;
            }
            else
            {
                // Checksum mismatch: no handler setter is called on this path.
                return false;
            }
        }
    }
}
