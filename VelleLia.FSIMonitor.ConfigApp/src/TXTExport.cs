/*
 * Exports the configuration being edited (App.ConfigurationEditId) to a text file of hex
 * register/value pairs. Export first builds the whole text through GetDataFromDB, then asks for a
 * target path with a save dialog, writes the text there and returns 0 or an ErrorMessage code.
 * GetDataFromDB reads one ConfigUnit row and emits a "[Data]" header followed by one
 * "RRRR=VVVVVVVV" line per setting. It also copies every register and value into CRC8.ByteList,
 * whose checksum becomes the last line. Hex formats every number as uppercase hex, and the unit's
 * data format version decides which lines appear.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Forms;

using VelleLia.FSIMonitor.ConfigApp.DBModel;
using VelleLia.FSIMonitor.SerialCom;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// The class has no fields. The checksum input lives in CRC8.ByteList, which is reached through
    /// the type rather than an instance, so each export clears and refills that one list.
    /// </summary>
    public class TXTExport
    {
        /// <summary>
        /// Returns 0 when the file was written. On failure it returns an ErrorMessage value:
        /// Save_to_File_Error when the write fails, Canceled_by_user_Error when the dialog ends
        /// with anything but OK, and Read_Error for any other exception, including ones from
        /// building the data, looking up the identification or showing the dialog. Both catches are
        /// untyped, so no exception leaves the method.
        /// </summary>
        public int Export()
        {
            // Stays 0 only when the dialog returns OK and neither catch runs. ErrorMessage has no
            // member for 0, so callers can test for zero as success.
            int ret = 0;

            try
            {
                // The text is built before the dialog opens. A database or formatting failure
                // therefore ends in Read_Error without any dialog being shown. A later cancel
                // still has done the full read and has refilled CRC8.ByteList.
                string myDataToPutInTheFile = GetDataFromDB();
                SaveFileDialog dlg = new SaveFileDialog();
                // The dialog starts in the user's desktop folder. With RestoreDirectory false, the
                // process's current directory is left wherever the user navigated in the dialog.
                dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                dlg.RestoreDirectory = false;
                // Two localized filter entries: *.txt comes first, so it is the one selected by
                // default, and all files comes second.
                dlg.Filter = CultureHandler.GetText("Text file") + " (*.txt)|*.txt|" + CultureHandler.GetText("Show all files") + " (*.*)|*.*";
                // The suggested file name starts from the configuration's identification text.
                string set = ConfigSetupHandler.GetIdentification(App.ConfigurationEditId);
                // Only trailing spaces are removed; leading blanks and other whitespace stay. A
                // null identification throws here, and the outer catch turns that into Read_Error.
                set = set.TrimEnd(' ');
                // An empty identification is replaced by a fixed base name. The date below is
                // still appended after it, so the suggestion becomes that name, a space and the
                // date.
                if (set == "")
                    set = "MyExport.txt";
                // The short date follows the current culture's pattern and may contain characters
                // such as '/' that are not allowed in a file name. The combined name is passed
                // through EliminateInvalidPathCharacters on the next line before the dialog shows
                // it.
                dlg.FileName = set + " " + DateTime.Now.ToShortDateString();
                // The dialog shows this cleaned name as its initial value.
                dlg.FileName = Common.ConvertHandler.EliminateInvalidPathCharacters(dlg.FileName);
                dlg.Title = CultureHandler.GetText("Save as");
                // Only an OK result writes the file. Cancel or closing the dialog gives
                // Canceled_by_user_Error, and nothing is written.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // At this point FileName holds the path the user picked, not the suggested
                        // name. WriteAllText creates the file or replaces the content of an
                        // existing one.
                        File.WriteAllText(dlg.FileName, myDataToPutInTheFile);
                    }
                    catch
                    {
                        // Every write failure, such as a denied, locked or too-long path, maps to
                        // this one code, and the exception details are discarded.
                        ret = (int)ErrorMessage.Save_to_File_Error;
                    }
                }
                else
                    ret = (int)ErrorMessage.Canceled_by_user_Error;
            }
            catch
            {
                // Catches everything the inner catch does not cover: building the text, the
                // identification lookup, setting up the dialog and ShowDialog itself.
                ret = (int)ErrorMessage.Read_Error;
            }

            return ret;
        }

        /// <summary>
        /// Builds the export text for App.ConfigurationEditId. Each entry is one line with the
        /// register number from Map.GetConfigurationData as 4 hex digits, then '=', then the value
        /// as 8 hex digits. For example, a register numbered 16 holding value 2 gives
        /// "0010=00000002". Every register and value is appended, key first, to CRC8.ByteList. The
        /// byte from Calculate over that list becomes the final ConfigCRC line.
        /// </summary>
        private string GetDataFromDB()
        {
            // Grows by concatenation, one line per entry. Each line ends in Environment.NewLine,
            // so the line endings follow the platform.
            string retval = "";
            // Holds each entry's value. It is a long so the name packing below can shift and add
            // before the value is narrowed to 32 bits by Hex and by the uint casts.
            long lw;
            // Holds each end limits name after padding; s takes its 4-character slices.
            string str;
            long dataFormatVersion;

            // Reads the row for the configuration being edited. If cu is null, the first member
            // access throws, and Export reports Read_Error.
            ConfigUnit cu = ConfigUnit.GetDataByConfigurationId(App.ConfigurationEditId);

            // CRC8.ByteList outlives this call, so it must be emptied before the first entry.
            // Without this, the checksum would also cover items left by an earlier export.
            CRC8.ByteList.Clear();
            // The "[Data]" header line is not added to the checksum list; only keys and values
            // are.
            retval = "[Data]" + Environment.NewLine;
            // dataFormatVersion keeps the version for the version checks below, while lw is reused for
            // every entry's value. The version itself is the first entry written.
            dataFormatVersion = lw = (long)cu.ConfigUnitDataFormatVersion;

            // This is the pattern for every entry: 4-digit key, '=', 8-digit value. Hex parses the
            // value's decimal text as UInt32, so a negative value or one above 0xFFFFFFFF throws
            // and the export ends in Read_Error.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.DataFormatVersion), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            // Key and value go into the checksum list as two separate uint items. The (uint) cast
            // on the long keeps its low 32 bits.
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.DataFormatVersion));
            CRC8.ByteList.Add((uint)lw);

            //Function
            lw = (long)cu.ConfigUnitFunction;
            // From here, most entries read one ConfigUnit field, cast it to long and emit it as
            // above. The order of these blocks fixes both the line order in the file and the order
            // of items in CRC8.ByteList, so moving, adding or removing an entry changes what
            // Calculate receives.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupFunction), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupFunction));
            CRC8.ByteList.Add((uint)lw);

            //StAndStillUnitId
            lw = (long)cu.ConfigUnitUnitStandstillId;
            // The next six entries carry the unit ids for standstill, operating range, end limits,
            // speed, acceleration and fixed position. Each depends only on its own field.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupUnitStandstillId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupUnitStandstillId));
            CRC8.ByteList.Add((uint)lw);

            //OperatingrangeUnitId
            lw = (long)cu.ConfigUnitUnitOperatingRangeId;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupUnitOperatingRangeId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupUnitOperatingRangeId));
            CRC8.ByteList.Add((uint)lw);

            //EndLimitsUnitId
            lw = (long)cu.ConfigUnitUnitEndLimitsId;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupUnitEndLimitsId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupUnitEndLimitsId));
            CRC8.ByteList.Add((uint)lw);

            //SpeedUnitId
            lw = (long)cu.ConfigUnitUnitSpeedId;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupUnitSpeedId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupUnitSpeedId));
            CRC8.ByteList.Add((uint)lw);

            //AccelerationUnitId
            lw = (long)cu.ConfigUnitUnitAccelerationId;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupUnitAccelerationId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupUnitAccelerationId));
            CRC8.ByteList.Add((uint)lw);

            //PositionFixedId
            lw = (long)cu.ConfigUnitUnitPositionFixedId;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupUnitPositionFixedId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupUnitPositionFixedId));
            CRC8.ByteList.Add((uint)lw);

            //Ratio1
            lw = (long)cu.ConfigUnitUnitRatio1;
            // Ratio1, Ratio2, circumference and pinion wheel module are exported as integers with
            // no scaling in this method. If a field is non-integral, the (long) cast drops its
            // fraction before formatting.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupUnitRatio1), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupUnitRatio1));
            CRC8.ByteList.Add((uint)lw);

            //Ratio2
            lw = (long)cu.ConfigUnitUnitRatio2;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupUnitRatio2), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupUnitRatio2));
            CRC8.ByteList.Add((uint)lw);

            //Circumference
            lw = (long)cu.ConfigUnitUnitCircumference;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupUnitCircumference), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupUnitCircumference));
            CRC8.ByteList.Add((uint)lw);

            //ModulePinionWheel
            lw = (long)cu.ConfigUnitUnitPinionWheelModule;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupUnitPinionWheelModule), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupUnitPinionWheelModule));
            CRC8.ByteList.Add((uint)lw);

            //OperatingDirectionStatus1
            lw = (long)cu.ConfigUnitDirectionId;
            // The value comes from ConfigUnitDirectionId and is written under the SetupDirectionId
            // register.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupDirectionId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupDirectionId));
            CRC8.ByteList.Add((uint)lw);

            //HysteresisPosition
            lw = (long)cu.ConfigUnitHysteresisPosition;
            // The hysteresis and return hysteresis values are written exactly as stored.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupHysteresisPosition), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupHysteresisPosition));
            CRC8.ByteList.Add((uint)lw);

            //ReturnHysteresisPosition
            lw = (long)cu.ConfigUnitReturnHysteresisPosition;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupReturnHysteresisPosition), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupReturnHysteresisPosition));
            CRC8.ByteList.Add((uint)lw);

            //TolerancePositionCounting
            lw = (long)cu.ConfigUnitMaxAcknowledges;
            // Written under the SetupMaxAcknowledgePosition register, with its value read from
            // ConfigUnitMaxAcknowledges.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupMaxAcknowledgePosition), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupMaxAcknowledgePosition));
            CRC8.ByteList.Add((uint)lw);

            //HysteresisSpeedAcc
            lw = (long)cu.ConfigUnitHysteresisSpeedAcc;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupHysteresisSpeedAcc), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupHysteresisSpeedAcc));
            CRC8.ByteList.Add((uint)lw);

            //SignalDigitalOutputTypeId
            lw = (long)cu.ConfigUnitSignalDigitalOutputTypeId;
            // The digital output type and status monitoring type entries are written for every
            // format version.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupDigitalOutputTypeId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupDigitalOutputTypeId));
            CRC8.ByteList.Add((uint)lw);

            //StatusMonitoringTypeId
            lw = (long)cu.ConfigUnitStatusMonitoringTypeId;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupStatusMonitoringTypeId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupStatusMonitoringTypeId));
            CRC8.ByteList.Add((uint)lw);

            //AlarmResetDigitalInputId
            lw = (long)cu.ConfigUnitAlarmResetDigitalInputId;
            // The alarm reset input id and input type are written for every format version. The
            // version tests only start after them.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetDigitalInputId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetDigitalInputId));
            CRC8.ByteList.Add((uint)lw);

            //AlarmResetDigitalInputType
            lw = (long)cu.ConfigUnitAlarmResetDigitalInputTypeId;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetDigitalInputTypeId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetDigitalInputTypeId));
            CRC8.ByteList.Add((uint)lw);

            // These two entries, frequency and number of pulses, are written only for version 2.
            // Any other version leaves out both lines and their four checksum items.
            if (dataFormatVersion == 2)
            {
                //AlarmResetDigitalInputFrequency
                lw = (long)cu.ConfigUnitAlarmResetFrequency;
                retval =
                retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetFrequency), 4) + "=" +
                         Hex(lw, 8) + Environment.NewLine;
                CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetFrequency));
                CRC8.ByteList.Add((uint)lw);

                //AlarmResetNumberOfPulses
                lw = (long)cu.ConfigUnitAlarmResetNumberOfPulses;
                retval =
                retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetNumberOfPulses), 4) + "=" +
                         Hex(lw, 8) + Environment.NewLine;
                CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetNumberOfPulses));
                CRC8.ByteList.Add((uint)lw);
            }

            //AlarmResetPulseDuration
            lw = (long)cu.ConfigUnitAlarmResetPulseDuration;
            // The pulse duration is written for every format version, between the two version 2
            // blocks.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetPulseDuration), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetPulseDuration));
            CRC8.ByteList.Add((uint)lw);

            //AlarmResetEndLimits
            if (dataFormatVersion == 2)
            {
                // Version 2 writes the four alarm reset settings as four entries, each under its
                // own register.
                lw = (long)cu.ConfigUnitAlarmResetAutomaticEndLimits;
                retval =
                retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetAutomaticEndLimits), 4) + "=" +
                         Hex(lw, 8) + Environment.NewLine;
                CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetAutomaticEndLimits));
                CRC8.ByteList.Add((uint)lw);

                //AlarmResetPowerCycleStandstill
                lw = (long)cu.ConfigUnitAlarmResetPowerCycleStandstill;
                retval =
                retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetPowerCycleStandstill), 4) + "=" +
                         Hex(lw, 8) + Environment.NewLine;
                CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetPowerCycleStandstill));
                CRC8.ByteList.Add((uint)lw);

                //AlarmResetPowerCycleOverspeed
                lw = (long)cu.ConfigUnitAlarmResetPowerCycleOverspeed;
                retval =
                retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetPowerCycleOverspeed), 4) + "=" +
                         Hex(lw, 8) + Environment.NewLine;
                CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetPowerCycleOverspeed));
                CRC8.ByteList.Add((uint)lw);

                //AlarmResetPowerCycleAcceleration
                lw = (long)cu.ConfigUnitAlarmResetPowerCycleAcceleration;
                retval =
                retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetPowerCycleAcceleration), 4) + "=" +
                         Hex(lw, 8) + Environment.NewLine;
                CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetPowerCycleAcceleration));
                CRC8.ByteList.Add((uint)lw);
            }
            else if (dataFormatVersion == 3)
            {
                // Version 3 packs the four settings into one value: automatic end limits in bit 0,
                // power cycle standstill in bit 1, overspeed in bit 2 and acceleration in bit 3.
                // With values 1, 0, 1 and 1 the sum is 1 + 0 + 4 + 8 = 13, written as "0000000D".
                // The bits stay separate only while each field is 0 or 1, because they are added
                // rather than ORed.
                lw = (long)cu.ConfigUnitAlarmResetAutomaticEndLimits;
                lw = lw + ((long)cu.ConfigUnitAlarmResetPowerCycleStandstill << 1);
                lw = lw + ((long)cu.ConfigUnitAlarmResetPowerCycleOverspeed << 2);
                lw = lw + ((long)cu.ConfigUnitAlarmResetPowerCycleAcceleration << 3);
                // The packed value is written under the register of
                // SetupAlarmResetPowerCycleAcceleration, and the other three registers get no line
                // in version 3. A version other than 2 or 3 writes none of these four settings.
                retval =
                retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetPowerCycleAcceleration), 4) + "=" +
                         Hex(lw, 8) + Environment.NewLine;
                CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupAlarmResetPowerCycleAcceleration));
                CRC8.ByteList.Add((uint)lw);
            }

            //StandstillMaximumMovement
            lw = (long)cu.ConfigUnitStandstillMaximumMovement;
            // Standstill maximum movement, maximum time and digital output are written for every
            // version.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.StandstillMaximumMovement), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.StandstillMaximumMovement));
            CRC8.ByteList.Add((uint)lw);

            //StandstillMaximumTime
            lw = (long)cu.ConfigUnitStandstillMaximumTimeMovement;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.StandstillMaximumTimeMovement), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.StandstillMaximumTimeMovement));
            CRC8.ByteList.Add((uint)lw);

            //DigitalOutputStandstillMonitoringId
            lw = (long)cu.ConfigUnitStandstillDigitalOutputId;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.StandstillDigitalOutputId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.StandstillDigitalOutputId));
            CRC8.ByteList.Add((uint)lw);

            //ZeroSetTypeInputId
            lw = (long)cu.ConfigUnitZeroSetDigitalInputId;
            // The zero set input id is written for every version; its type and pulse settings
            // follow only for version 2.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetDigitalInputId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetDigitalInputId));
            CRC8.ByteList.Add((uint)lw);

            // For version 2 only, this block writes the zero set input type, frequency, number of
            // pulses and pulse duration, in that order.
            if (dataFormatVersion == 2)
            {
                //ZeroSetInputType
                lw = (long)cu.ConfigUnitZeroSetDigitalInputTypeId;
                retval =
                retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetDigitalInputTypeId), 4) + "=" +
                         Hex(lw, 8) + Environment.NewLine;
                CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetDigitalInputTypeId));
                CRC8.ByteList.Add((uint)lw);

                //ZeroSetInputFrequency
                lw = (long)cu.ConfigUnitZeroSetFrequency;
                retval =
                retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetFrequency), 4) + "=" +
                         Hex(lw, 8) + Environment.NewLine;
                CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetFrequency));
                CRC8.ByteList.Add((uint)lw);

                //ZeroSetInputCounts
                lw = (long)cu.ConfigUnitZeroSetNumberOfPulses;
                retval =
                retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetNumberOfPulses), 4) + "=" +
                         Hex(lw, 8) + Environment.NewLine;
                CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetNumberOfPulses));
                CRC8.ByteList.Add((uint)lw);

                //ZeroSetInputPulseDuration
                lw = (long)cu.ConfigUnitZeroSetPulseDuration;
                retval =
                retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetPulseDuration), 4) + "=" +
                         Hex(lw, 8) + Environment.NewLine;
                CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetPulseDuration));
                CRC8.ByteList.Add((uint)lw);
            }

            //ZeroSetInputEnable
            lw = (long)cu.ConfigUnitZeroSetEnableInput;
            // The zero set enable input is written for every version, between the two version 2
            // blocks.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetEnableInput), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetEnableInput));
            CRC8.ByteList.Add((uint)lw);

            // For version 2 only, this block writes the zero set enable method, inactive duration
            // and pulse prolongation.
            if (dataFormatVersion == 2)
            {
                //ZeroSetInputEnableMethod
                lw = (long)cu.ConfigUnitZeroSetEnableMethod;
                retval =
                retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetEnableMethod), 4) + "=" +
                         Hex(lw, 8) + Environment.NewLine;
                CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetEnableMethod));
                CRC8.ByteList.Add((uint)lw);

                //ZeroSetInputEnableInactiveDuration
                lw = (long)cu.ConfigUnitZeroSetEnableInactiveDuration;
                retval =
                retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetEnableInactiveDuration), 4) + "=" +
                         Hex(lw, 8) + Environment.NewLine;
                CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetEnableInactiveDuration));
                CRC8.ByteList.Add((uint)lw);

                //ZeroSetInputPulseProlongation
                lw = (long)cu.ConfigUnitZeroSetEnablePulseProlongation;
                retval =
                retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetEnablePulseProlongation), 4) + "=" +
                         Hex(lw, 8) + Environment.NewLine;
                CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.SetupZeroSetEnablePulseProlongation));
                CRC8.ByteList.Add((uint)lw);
            }

            //EndLimitsOperatingRangeZeroPosition
            lw = (long)cu.ConfigUnitEndLimitsOperatingRangeZeroPositionPos;
            // The positive and negative zero position of the end limits operating range are
            // written as stored.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.EndLimitsOperatingRangeZeroPositionPos), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.EndLimitsOperatingRangeZeroPositionPos));
            CRC8.ByteList.Add((uint)lw);

            //EndLimitsOperatingRangeZeroPositionNeg
            lw = (long)cu.ConfigUnitEndLimitsOperatingRangeZeroPositionNeg;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.EndLimitsOperatingRangeZeroPositionNeg), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.EndLimitsOperatingRangeZeroPositionNeg));
            CRC8.ByteList.Add((uint)lw);

            // Holds the current 4-character slice of a name.
            string s;
            //EndLimitsSet1Name
            str = cu.ConfigUnitEndLimits1Name;
            // Padding to 20 characters makes every Substring below valid for short names. A longer
            // name is not cut, but only its first 20 characters are exported. A null name throws
            // here and ends the export in Read_Error.
            str = str.PadRight(20, ' ');
            // lw still holds the previous entry's value, so it is reset here. Without the reset,
            // the shifts would carry earlier bits into this chunk.
            lw = 0;
            s = str.Substring(0, 4);
            // Packs four characters big-endian: each step shifts the earlier ones up 8 bits and
            // adds the next character's code. For "AB  " this gives 0x41, then 0x4142, 0x414220
            // and finally 0x41422020, written as "41422020". Four codes below 0x100 fill exactly
            // 32 bits.
            foreach (char c in s)
            {
                lw <<= 8;
                lw += Convert.ToInt64(c);
            }
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.EndLimits1Name1), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.EndLimits1Name1));
            CRC8.ByteList.Add((uint)lw);
            lw = 0;
            // Characters 4 to 7 are packed the same way, under the second name register.
            s = str.Substring(4, 4);
            foreach (char c in s)
            {
                lw <<= 8;
                lw += Convert.ToInt64(c);
            }
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.EndLimits1Name2), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.EndLimits1Name2));
            CRC8.ByteList.Add((uint)lw);
            lw = 0;
            // Characters 8 to 11 go under the third name register.
            s = str.Substring(8, 4);
            foreach (char c in s)
            {
                lw <<= 8;
                lw += Convert.ToInt64(c);
            }
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.EndLimits1Name3), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.EndLimits1Name3));
            CRC8.ByteList.Add((uint)lw);
            lw = 0;
            // Characters 12 to 15 go under the fourth name register.
            s = str.Substring(12, 4);
            foreach (char c in s)
            {
                lw <<= 8;
                lw += Convert.ToInt64(c);
            }
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.EndLimits1Name4), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.EndLimits1Name4));
            CRC8.ByteList.Add((uint)lw);
            lw = 0;
            // Characters 16 to 19 go under the last name register. A name of 16 characters or
            // fewer leaves this chunk all padding, "20202020".
            s = str.Substring(16, 4);
            foreach (char c in s)
            {
                lw <<= 8;
                lw += Convert.ToInt64(c);
            }
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.EndLimits1Name5), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.EndLimits1Name5));
            CRC8.ByteList.Add((uint)lw);

            //EndLimitSet2Name
            str = cu.ConfigUnitEndLimits2Name;
            // The second end limits name uses the same 20-character padding and 4-character
            // big-endian packing, under the EndLimits2Name registers 1 to 5.
            str = str.PadRight(20, ' ');
            // Reset so the first name's last chunk does not leak into this one.
            lw = 0;
            s = str.Substring(0, 4);
            foreach (char c in s)
            {
                lw <<= 8;
                lw += Convert.ToInt64(c);
            }
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.EndLimits2Name1), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.EndLimits2Name1));
            CRC8.ByteList.Add((uint)lw);
            lw = 0;
            s = str.Substring(4, 4);
            foreach (char c in s)
            {
                lw <<= 8;
                lw += Convert.ToInt64(c);
            }
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.EndLimits2Name2), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.EndLimits2Name2));
            CRC8.ByteList.Add((uint)lw);
            lw = 0;
            s = str.Substring(8, 4);
            foreach (char c in s)
            {
                lw <<= 8;
                lw += Convert.ToInt64(c);
            }
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.EndLimits2Name3), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.EndLimits2Name3));
            CRC8.ByteList.Add((uint)lw);
            lw = 0;
            s = str.Substring(12, 4);
            foreach (char c in s)
            {
                lw <<= 8;
                lw += Convert.ToInt64(c);
            }
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.EndLimits2Name4), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.EndLimits2Name4));
            CRC8.ByteList.Add((uint)lw);
            lw = 0;
            s = str.Substring(16, 4);
            foreach (char c in s)
            {
                lw <<= 8;
                lw += Convert.ToInt64(c);
            }
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.EndLimits2Name5), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.EndLimits2Name5));
            CRC8.ByteList.Add((uint)lw);

            //EndLimitsCounts
            lw = (long)cu.ConfigUnitEndLimitsCounts;
            // The end limits counts are written as stored, after both names.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.EndLimitsCounts), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.EndLimitsCounts));
            CRC8.ByteList.Add((uint)lw);

            //EndLimitsDigitalOutputId1
            lw = (long)cu.ConfigUnitEndLimitsDigitalOutput1Id;
            // ConfigUnit numbers these outputs from 1, while the Map registers count from 0.
            // Output 1 therefore goes under EndLimits0DigitalOutputId, and output 2 under
            // EndLimits1DigitalOutputId.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.EndLimits0DigitalOutputId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.EndLimits0DigitalOutputId));
            CRC8.ByteList.Add((uint)lw);

            //EndLimitsDigitalOutputId2
            lw = (long)cu.ConfigUnitEndLimitsDigitalOutput2Id;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.EndLimits1DigitalOutputId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.EndLimits1DigitalOutputId));
            CRC8.ByteList.Add((uint)lw);

            //Overspeed0SpeedLimit1
            lw = (long)cu.ConfigUnitOverspeed0SpeedLimit1;
            // Overspeed set 0 has two speed limits and a digital output.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.Overspeed0SpeedLimit1), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.Overspeed0SpeedLimit1));
            CRC8.ByteList.Add((uint)lw);

            //Overspeed0SpeedLimit2
            lw = (long)cu.ConfigUnitOverspeed0SpeedLimit2;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.Overspeed0SpeedLimit2), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.Overspeed0SpeedLimit2));
            CRC8.ByteList.Add((uint)lw);

            //Overspeed0DigitalOutputId
            lw = (long)cu.ConfigUnitOverspeed0DigitalOutputId;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.Overspeed0DigitalOutputId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.Overspeed0DigitalOutputId));
            CRC8.ByteList.Add((uint)lw);

            //Overspeed1SpeedLimit1
            lw = (long)cu.ConfigUnitOverspeed1SpeedLimit1;
            // Overspeed set 1 has the same two limits, plus a digital input and a select method,
            // ahead of its output.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.Overspeed1SpeedLimit1), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.Overspeed1SpeedLimit1));
            CRC8.ByteList.Add((uint)lw);

            //Overspeed1SpeedLimit2
            lw = (long)cu.ConfigUnitOverspeed1SpeedLimit2;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.Overspeed1SpeedLimit2), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.Overspeed1SpeedLimit2));
            CRC8.ByteList.Add((uint)lw);

            //Overspeed1DigitalInputId
            lw = (long)cu.ConfigUnitOverspeed1DigitalInputId;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.Overspeed1DigitalInputId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.Overspeed1DigitalInputId));
            CRC8.ByteList.Add((uint)lw);

            //Overspeed1SelectMethod
            lw = (long)cu.ConfigUnitOverspeed1SelectMethod;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.Overspeed1SelectMethod), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.Overspeed1SelectMethod));
            CRC8.ByteList.Add((uint)lw);

            //Overspeed1DigitalOutputId
            lw = (long)cu.ConfigUnitOverspeed1DigitalOutputId;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.Overspeed1DigitalOutputId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.Overspeed1DigitalOutputId));
            CRC8.ByteList.Add((uint)lw);

            //Acceleration0SpeedLimit1
            lw = (long)cu.ConfigUnitAcceleration0SpeedLimit1;
            // The acceleration sets follow the overspeed layout: set 0 has two limits and an
            // output, and set 1 adds an input and a select method.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.Acceleration0SpeedLimit1), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.Acceleration0SpeedLimit1));
            CRC8.ByteList.Add((uint)lw);

            //Acceleration0SpeedLimit2
            lw = (long)cu.ConfigUnitAcceleration0SpeedLimit2;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.Acceleration0SpeedLimit2), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.Acceleration0SpeedLimit2));
            CRC8.ByteList.Add((uint)lw);

            //Acceleration0DigitalOutputId
            lw = (long)cu.ConfigUnitAcceleration0DigitalOutputId;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.Acceleration0DigitalOutputId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.Acceleration0DigitalOutputId));
            CRC8.ByteList.Add((uint)lw);

            //Acceleration1SpeedLimit1
            lw = (long)cu.ConfigUnitAcceleration1SpeedLimit1;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.Acceleration1SpeedLimit1), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.Acceleration1SpeedLimit1));
            CRC8.ByteList.Add((uint)lw);

            //Acceleration1SpeedLimit2
            lw = (long)cu.ConfigUnitAcceleration1SpeedLimit2;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.Acceleration1SpeedLimit2), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.Acceleration1SpeedLimit2));
            CRC8.ByteList.Add((uint)lw);

            //Acceleration1DigitalInputId
            lw = (long)cu.ConfigUnitAcceleration1DigitalInputId;
            // The input and select method exist only for set 1, as with overspeed.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.Acceleration1DigitalInputId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.Acceleration1DigitalInputId));
            CRC8.ByteList.Add((uint)lw);

            //Acceleration1SelectMethod
            lw = (long)cu.ConfigUnitAcceleration1SelectMethod;
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.Acceleration1SelectMethod), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.Acceleration1SelectMethod));
            CRC8.ByteList.Add((uint)lw);

            //Acceleration1DigitalOutputId
            lw = (long)cu.ConfigUnitAcceleration1DigitalOutputId;
            // This is the last entry that feeds the checksum list.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.Acceleration1DigitalOutputId), 4) + "=" +
                     Hex(lw, 8) + Environment.NewLine;
            CRC8.ByteList.Add((uint)Map.GetConfigurationData(Map.ConfigurationData.Acceleration1DigitalOutputId));
            CRC8.ByteList.Add((uint)lw);

            // Configuration generation and the ten Log assignment entries, which always exported
            // 0, are left out: Map holds no item, so no register, for any of them.

            //Checksum
            byte crc = CRC8.ByteList.Calculate();
            // The checksum is Calculate's byte over every key and value added since the Clear,
            // written as 8 hex digits; for example, 0xA5 becomes "000000A5". It is never added to
            // the list, so it does not cover itself.
            retval =
            retval + Hex(Map.GetConfigurationData(Map.ConfigurationData.ConfigCRC), 4) + "=" +
                     Hex(crc, 8) + Environment.NewLine;

            // The text ends with the newline after the checksum line.
            return retval;
        }

        /// <summary>
        /// Formats value as uppercase hex with at least the given number of digits: 8 and 4 are
        /// handled, and any other figures gives 2. For example, Hex(255, 4) gives "00FF". The value
        /// goes through its decimal string into Convert.ToUInt32, so negatives and values above
        /// 4294967295 throw OverflowException instead of wrapping. The width is a minimum:
        /// Hex(0x12345, 4) gives "12345".
        /// </summary>
        private string Hex(long value, int figures)
        {
            // Each format pads with leading zeros up to the width, and ToUpper turns the digits a
            // to f into A to F.
            if (figures == 8)
                return (string.Format("{0:x8}", Convert.ToUInt32(value.ToString()))).ToUpper();
            else if (figures == 4)
                return (string.Format("{0:x4}", Convert.ToUInt32(value.ToString()))).ToUpper();
            else
                return (string.Format("{0:x2}", Convert.ToUInt32(value.ToString()))).ToUpper();
        }

        /// <summary>
        /// These are the codes Export returns on failure; success is 0 and has no member here.
        /// </summary>
        public enum ErrorMessage
        {
            /// <summary>
            /// Any exception outside the file write, including reading the configuration, building
            /// the text and the dialog.
            /// </summary>
            Read_Error = 1,
            /// <summary>
            /// The write to the chosen path failed after the user confirmed the dialog.
            /// </summary>
            Save_to_File_Error = 2,
            /// <summary>
            /// The dialog did not return OK, so no file was written.
            /// </summary>
            Canceled_by_user_Error = 3
        }
    }
}
