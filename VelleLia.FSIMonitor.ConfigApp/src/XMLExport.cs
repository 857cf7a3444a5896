/*
 * Exports the configuration being edited (App.ConfigurationEditId) to an XML file chosen by the
 * user. Export first shows a notice. It then calls GetDataFromDB, which fills an XMLData object
 * field by field from the per-area config handlers. Each value is appended to the shared
 * CRC8.ByteList as it is read, and the checksum is stored in the object too. A save dialog
 * proposes a name built from the identification and the current short date, and XmlSerializer
 * writes the object to the chosen file. Export reports the outcome as an int: 0 for success,
 * otherwise an ErrorMessage value.
 */
using System;
using VelleLia.FSIMonitor.Common;
using System.IO;
using System.Xml.Serialization;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public class XMLExport
    {
        /// <summary>
        /// The numbers are the non-zero codes Export returns; 0 means the file was written.
        /// </summary>
        public enum ErrorMessage
        {
            Read_Error = 1,
            Save_to_File_Error = 2,
            Canceled_by_user_Error = 3
        }

        /// <summary>
        /// Any exception not caught by an inner handler lands in the outer catch and returns
        /// Read_Error. That includes data reading, the dialog and the name building.
        /// </summary>
        public int Export()
        {
            int result = 0;

            // The notice is shown before any data is read, and its answer is not checked, so
            // export always goes on.
            MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok, CultureHandler.GetText("Please note that the end limit positions and movement direction not will be included in the exported configuration."));

            try
            {
                XMLData myConfiguration = new XMLData();

                myConfiguration = GetDataFromDB(myConfiguration);

                XmlSerializer myXmlSerializer = null;

                try
                {
                    // If construction throws, the error is swallowed and the serializer stays
                    // null. The Serialize call later throws inside the inner try, so the result is
                    // Save_to_File_Error, not Read_Error.
                    myXmlSerializer = new XmlSerializer(myConfiguration.GetType());
                }
                catch
                {
                }

                System.Windows.Forms.SaveFileDialog mySave = new System.Windows.Forms.SaveFileDialog();
                mySave.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                mySave.RestoreDirectory = false;
                // Windows Forms filter format: pairs of description|pattern. The first pair,
                // *.xml, is the one selected when the dialog opens.
                mySave.Filter = CultureHandler.GetText("Text file") + " (*.xml)|*.xml|" + CultureHandler.GetText("Show all files") + " (*.*)|*.*";
                
                string Identification = ConfigSetupHandler.GetIdentification(App.ConfigurationEditId);
                // Only trailing spaces are cut. A null identification would throw here and the
                // outer catch would return Read_Error.
                Identification = Identification.TrimEnd(' ');
                // For an empty identification the fallback already contains ".xml", so the
                // suggested name becomes "MyExport.xml" followed by a space and the date.
                if (Identification == "")
                    Identification = "MyExport.xml";

                mySave.FileName = Identification + " " + DateTime.Now.ToShortDateString();
                // Short date formats can contain separators such as '/', which are not valid in
                // file names. The whole proposed name is passed through the path-character filter.
                mySave.FileName = ConvertHandler.EliminateInvalidPathCharacters(mySave.FileName);

                mySave.Title = CultureHandler.GetText("Save as");

                if (mySave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        // File.CreateText creates the file or overwrites an existing one. The
                        // using block closes the writer even when Serialize throws.
                        using (StreamWriter myStream = File.CreateText(mySave.FileName))
                        {
                            myXmlSerializer.Serialize(myStream, myConfiguration);
                        }
                    }
                    catch
                    {
                        result = (int)ErrorMessage.Save_to_File_Error;
                    }
                }
                else
                {
                    // Any dialog result other than OK, such as Cancel, counts as a user cancel;
                    // nothing is written.
                    result = (int)ErrorMessage.Canceled_by_user_Error;
                }
            }
            catch
            {
                result = (int)ErrorMessage.Read_Error;
            }

            return result;
        }

        /// <summary>
        /// Fills myConfig in place and returns the same object. Every value becomes a string and is
        /// appended to CRC8.ByteList right after it is assigned. The checksum therefore covers
        /// exactly these strings in exactly this order, and adding, removing or moving a field
        /// changes ConfigCRC8.
        /// </summary>
        private XMLData GetDataFromDB(XMLData myConfig)
        {
            // ByteList is static and shared, so it must be cleared first or values from an earlier
            // export would enter the checksum.
            CRC8.ByteList.Clear();

            // The database version comes from preferences, not from the edited configuration, and
            // it is the first value in the checksum.
            myConfig.DBVersion = PreferenceHandler.GetPreference("DB.Version");
            CRC8.ByteList.Add(myConfig.DBVersion);

            myConfig.SetupFunction = ConfigSetupHandler.GetFunction(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupFunction);

            myConfig.SetupUnitId = ConfigSetupHandler.GetUnitId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupUnitId);

            myConfig.SetupUnitStandstillId = ConfigSetupHandler.GetUnitStandstillId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupUnitStandstillId);

            myConfig.SetupUnitEndLimitsId = ConfigSetupHandler.GetUnitEndLimitsId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupUnitEndLimitsId);

            myConfig.SetupUnitSpeedId = ConfigSetupHandler.GetUnitSpeedId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupUnitSpeedId);

            myConfig.SetupUnitAccelerationId = ConfigSetupHandler.GetUnitAccelerationId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupUnitAccelerationId);

            myConfig.SetupUnitPositionFixedId = ConfigSetupHandler.GetUnitPositionFixedId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupUnitPositionFixedId);

            myConfig.SetupUnitPercentId = ConfigSetupHandler.GetUnitPercentId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupUnitPercentId);

            myConfig.SetupUnitNoUnitId = ConfigSetupHandler.GetUnitNoUnitId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupUnitNoUnitId);

            myConfig.SetupUnitRatio1 = ConfigSetupHandler.GetUnitRatio1(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupUnitRatio1);

            myConfig.SetupUnitRatio2 = ConfigSetupHandler.GetUnitRatio2(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupUnitRatio2);

            myConfig.SetupUnitCircumference = ConfigSetupHandler.GetUnitCircumference(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupUnitCircumference);

            myConfig.SetupUnitPinionWheelModule = ConfigSetupHandler.GetUnitPinionWheelModule(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupUnitPinionWheelModule);

            myConfig.SetupDirectionId = ConfigSetupHandler.GetDirectionId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupDirectionId);

            myConfig.SetupHysteresisPosition = ConfigSetupHandler.GetHysteresisPosition(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupHysteresisPosition);

            myConfig.SetupMaxAcknowledges = ConfigSetupHandler.GetMaxAcknowledges(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupMaxAcknowledges);

            myConfig.SetupHysteresisSpeedAcc = ConfigSetupHandler.GetHysteresisSpeedAcc(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupHysteresisSpeedAcc);

            myConfig.SetupDigitalOutputTypeId = ConfigSetupHandler.GetDigitalOutputTypeId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupDigitalOutputTypeId);

            myConfig.SetupStatusMonitoringTypeId = ConfigSetupHandler.GetStatusMonitoringTypeId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupStatusMonitoringTypeId);

            myConfig.SetupAlarmResetDigitalInputId = ConfigSetupHandler.GetAlarmResetDigitalInputId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupAlarmResetDigitalInputId);

            myConfig.SetupAlarmResetDigitalInputTypeId = ConfigSetupHandler.GetAlarmResetDigitalInputTypeId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupAlarmResetDigitalInputTypeId);

            myConfig.SetupAlarmResetAutomaticEndLimits = ConfigSetupHandler.GetAlarmResetAutomaticEndLimits(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupAlarmResetAutomaticEndLimits);

            myConfig.SetupAlarmResetPowerCycleStandstill = ConfigSetupHandler.GetAlarmResetPowerCycleStandstill(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupAlarmResetPowerCycleStandstill);

            myConfig.SetupAlarmResetPowerCycleOverspeed = ConfigSetupHandler.GetAlarmResetPowerCycleOverspeed(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupAlarmResetPowerCycleOverspeed);

            myConfig.SetupAlarmResetPowerCycleAcceleration = ConfigSetupHandler.GetAlarmResetPowerCycleAcceleration(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupAlarmResetPowerCycleAcceleration);

            myConfig.StandstillUnitTimeId = ConfigStandstillHandler.GetUnitTimeId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.StandstillUnitTimeId);

            myConfig.StandstillMaximumMovement = ConfigStandstillHandler.GetMaximumMovement(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.StandstillMaximumMovement);

            myConfig.StandstillMaximumTimeMovement = ConfigStandstillHandler.GetMaximumTimeMovement(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.StandstillMaximumTimeMovement);

            myConfig.StandstillDigitalOutputId = ConfigStandstillHandler.GetDigitalOutputId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.StandstillDigitalOutputId);

            myConfig.SetupZeroPosition = ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupZeroPosition);

            myConfig.EndLimitsOperatingRangeZeroPositionPos = ConfigEndLimitsHandler.GetOpRZeroPosition(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.EndLimitsOperatingRangeZeroPositionPos);

            myConfig.EndLimitsOperatingRangeZeroPositionNeg = ConfigEndLimitsHandler.GetOpRZeroPosition(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.EndLimitsOperatingRangeZeroPositionNeg);

            // End limit names are already strings and are stored without ToString.
            myConfig.EndLimitsName1 = ConfigEndLimitsHandler.Get1Name(App.ConfigurationEditId);
            CRC8.ByteList.Add(myConfig.EndLimitsName1);

            myConfig.EndLimitsName2 = ConfigEndLimitsHandler.Get2Name(App.ConfigurationEditId);
            CRC8.ByteList.Add(myConfig.EndLimitsName2);

            myConfig.EndLimitsCounts = ConfigEndLimitsHandler.GetCounts(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.EndLimitsCounts);

            myConfig.EndLimits0DigitalOutputId = ConfigEndLimitsHandler.GetDigitalOutput1Id(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.EndLimits0DigitalOutputId);

            myConfig.EndLimits1DigitalOutputId = ConfigEndLimitsHandler.GetDigitalOutput2Id(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.EndLimits1DigitalOutputId);

            myConfig.OverspeedCounts = ConfigOverspeedHandler.GetCounts(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.OverspeedCounts);

            myConfig.Overspeed0SpeedLimit1 = ConfigOverspeedHandler.Get0SpeedLimit1(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.Overspeed0SpeedLimit1);

            myConfig.Overspeed0SpeedLimit2 = ConfigOverspeedHandler.Get0SpeedLimit2(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.Overspeed0SpeedLimit2);

            myConfig.Overspeed0DigitalOutputId = ConfigOverspeedHandler.Get0DigitalOutputId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.Overspeed0DigitalOutputId);

            myConfig.Overspeed1SpeedLimit1 = ConfigOverspeedHandler.Get1SpeedLimit1(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.Overspeed1SpeedLimit1);

            myConfig.Overspeed1SpeedLimit2 = ConfigOverspeedHandler.Get1SpeedLimit2(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.Overspeed1SpeedLimit2);

            myConfig.Overspeed1DigitalInputId = ConfigOverspeedHandler.Get1DigitalInputId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.Overspeed1DigitalInputId);

            myConfig.Overspeed1DigitalOutputId = ConfigOverspeedHandler.Get1DigitalOutputId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.Overspeed1DigitalOutputId);

            myConfig.AccelerationCounts = ConfigAccelerationHandler.GetCounts(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.AccelerationCounts);

            myConfig.Acceleration0AccelerationLimit1 = ConfigAccelerationHandler.Get0AccelerationLimit1(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.Acceleration0AccelerationLimit1);

            myConfig.Acceleration0AccelerationLimit2 = ConfigAccelerationHandler.Get0AccelerationLimit2(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.Acceleration0AccelerationLimit2);

            myConfig.Acceleration0DigitalOutputId = ConfigAccelerationHandler.Get0DigitalOutputId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.Acceleration0DigitalOutputId);

            myConfig.Acceleration1AccelerationLimit1 = ConfigAccelerationHandler.Get1AccelerationLimit1(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.Acceleration1AccelerationLimit1);

            myConfig.Acceleration1AccelerationLimit2 = ConfigAccelerationHandler.Get1AccelerationLimit2(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.Acceleration1AccelerationLimit2);

            myConfig.Acceleration1DigitalInputId = ConfigAccelerationHandler.Get1DigitalInputId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.Acceleration1DigitalInputId);

            myConfig.Acceleration1DigitalOutputId = ConfigAccelerationHandler.Get1DigitalOutputId(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.Acceleration1DigitalOutputId);

            // The identification is read again here, untrimmed, and is the last value added before
            // the checksum.
            myConfig.SetupIdentification = ConfigSetupHandler.GetIdentification(App.ConfigurationEditId).ToString();
            CRC8.ByteList.Add(myConfig.SetupIdentification);

            // Runs after every field has been added. The CRC value is not itself part of ByteList,
            // so ConfigCRC8 covers all the other exported fields.
            myConfig.ConfigCRC8 = CRC8.ByteList.Calculate().ToString();

            return myConfig;
        }
    }
}
