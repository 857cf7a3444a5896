/*
 * Reads a device's safety configuration over the serial link, derives a CRC32 safety code and
 * shows the active functions as overview rows. Update_Delegate does every read, restores each
 * bitwise-negated value with ~, adds successful ones in a fixed order to the shared CRC32.ByteList
 * and stores decoded values in the private fields. It then queues a delegate on the main window's
 * dispatcher that runs the Update methods, which set row texts and visibilities from those fields.
 * With the start argument hidden=True, that delegate also calls CreatePDF, which fills a DOCX
 * template from the visible rows, saves a PDF and exits the application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Globalization;
using System.Linq;
using VelleLia.FSIMonitor.Common;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using Spire.Doc;
using VelleLia.FSIMonitor.SerialCom;
using Microsoft.Win32;

namespace VelleLia.FSIMonitor.CRCApp
{
    /// <summary>
    /// Interaction logic for overview.xaml
    /// </summary>
    public partial class Overview : UserControl
    {
        /// <summary>
        /// Builds the overview control. InitializeComponent has to run before Init, because it
        /// creates from the XAML the named StackPanel and Border elements that Init changes;
        /// calling Init first would touch elements that do not exist yet.
        /// </summary>
        public Overview()
        {
            System.Windows.Media.BrushConverter bc =
                new System.Windows.Media.BrushConverter();

            this.InitializeComponent();

            // In a visual designer Init is skipped, so the designer keeps every row as laid out in
            // the XAML. At run time all rows start hidden and only appear once Update_Delegate has
            // read data and its dispatched delegate has set their visibility.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.Init();
            }
        }

        /// <summary>
        /// Hides every function row, each of which is a StackPanel plus its Border, so nothing is
        /// shown before the first dispatched update from Update_Delegate. Hidden, unlike Collapsed,
        /// keeps the space each row takes, so the layout does not shift when rows appear later. A
        /// row added to the XAML needs its pair of lines here and an Update method that sets its
        /// visibility, or it is visible from the start with its XAML text.
        /// </summary>
        private void Init()
        {
            // The ratio row pair; UpdateRatio decides its final state. Each following pair is set
            // again by one of the Update methods called from the dispatched delegate in
            // Update_Delegate.
            this.StackPanelRatio.Visibility = Visibility.Hidden;
            this.BorderRatio.Visibility = Visibility.Hidden;
            this.StackPanelCircumference.Visibility = Visibility.Hidden;
            this.BorderCircumference.Visibility = Visibility.Hidden;
            this.StackPanelPinionWheelModule.Visibility = Visibility.Hidden;
            this.BorderPinionWheelModule.Visibility = Visibility.Hidden;
            this.StackPanelHysteresisPosition.Visibility = Visibility.Hidden;
            this.BorderHysteresisPosition.Visibility = Visibility.Hidden;
            this.StackPanelMaxAcknowledges.Visibility = Visibility.Hidden;
            this.BorderMaxAcknowledges.Visibility = Visibility.Hidden;
            this.StackPanelHysteresisSpeedAcc.Visibility = Visibility.Hidden;
            this.BorderHysteresisSpeedAcc.Visibility = Visibility.Hidden;
            this.StackPanelStandstill.Visibility = Visibility.Hidden;
            this.BorderStandstill.Visibility = Visibility.Hidden;
            this.StackPanelEndLimitsOperatingRange.Visibility = Visibility.Hidden;
            this.BorderEndLimitsOperatingRange.Visibility = Visibility.Hidden;
            this.StackPanelEndLimits1.Visibility = Visibility.Hidden;
            this.BorderEndLimits1.Visibility = Visibility.Hidden;
            this.StackPanelEndLimits2.Visibility = Visibility.Hidden;
            this.BorderEndLimits2.Visibility = Visibility.Hidden;
            this.StackPanelZeroSet.Visibility = Visibility.Hidden;
            this.BorderZeroSet.Visibility = Visibility.Hidden;
            this.StackPanelZeroSetEnable.Visibility = Visibility.Hidden;
            this.BorderZeroSetEnable.Visibility = Visibility.Hidden;
            this.StackPanelOverspeed1.Visibility = Visibility.Hidden;
            this.BorderOverspeed1.Visibility = Visibility.Hidden;
            this.StackPanelOverspeed2.Visibility = Visibility.Hidden;
            this.BorderOverspeed2.Visibility = Visibility.Hidden;
            this.StackPanelAcceleration1.Visibility = Visibility.Hidden;
            this.BorderAcceleration1.Visibility = Visibility.Hidden;
            this.StackPanelAcceleration2.Visibility = Visibility.Hidden;
            this.BorderAcceleration2.Visibility = Visibility.Hidden;
            this.StackPanelDigitalOutputSignalOutput.Visibility = Visibility.Hidden;
            this.BorderDigitalOutputSignalOutput.Visibility = Visibility.Hidden;
            this.StackPanelDigitalOutputSignalOutput2.Visibility = Visibility.Hidden;
            this.BorderDigitalOutputSignalOutput2.Visibility = Visibility.Hidden;
            this.StackPanelDigitalOutputStatusMonitoring.Visibility = Visibility.Hidden;
            this.BorderDigitalOutputStatusMonitoring.Visibility = Visibility.Hidden;
            this.StackPanelDigitalInputReset.Visibility = Visibility.Hidden;
            this.BorderDigitalInputReset.Visibility = Visibility.Hidden;
            this.StackPanelAutomaticReset.Visibility = Visibility.Hidden;
            this.BorderAutomaticReset.Visibility = Visibility.Hidden;
            this.StackPanelPowerCycleReset.Visibility = Visibility.Hidden;
            this.BorderPowerCycleReset.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Reads the whole configuration from the device, computes the safety code and queues the
        /// UI refresh. Every read uses Read_FSM_Configuration_BitwiseNegation, so each value
        /// arrives inverted and is restored with ~ before use. A value enters CRC32.ByteList only
        /// when its read returns error code 0, and the order of the Add calls defines the checksum,
        /// so moving, adding or dropping a read changes App.SafetyCode. Most fields are reset
        /// before their read, so a failed read leaves 0, false or an empty string.
        /// MainWindow.Instance.CurrentSerialCom must be set before calling.
        /// </summary>
        public void Update_Delegate()
        {
            //Check errors
            int errorcode, errorcode1, errorcode2, errorcode3, errorcode4;

            //Byte splits for duplicated reads
            byte b_1, b_2, b_3, b_4;

            // Empties the shared checksum list so the code is computed only from the values read
            // in this call; entries left from an earlier call would otherwise be hashed in front
            // of the new ones and give a different code.
            CRC32.ByteList.Clear();

            // The time and percentage units are fixed here and never read from the device;
            // UpdateStandstill appends the time unit to the standstill setting and
            // UpdateHysteresisSpeedAcc appends the percent sign to the hysteresis value.
            this.setupUnitTimeId = "ms";
            this.setupUnitPercentId = "%";

            // 00
            int result;
            // The data format version is read first because later steps branch on it: versions 2
            // and 3 differ in which alarm reset values exist, how the reset flags enter the
            // checksum and how the zero set rows look. Values other than 2 or 3 skip both
            // branches.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.DataFormatVersion, out result);
            // Undoes the device's bitwise negation of the transmitted word. Example: a received
            // value of 0xFFFFFFFD, which is -3 as an int, becomes 2 after ~, so the version is 2.
            result = ~result;
            this.dataFormatVersion = result;
            Map.DataFormatVersion = this.dataFormatVersion;
            // The version is stored in the field and published to Map.DataFormatVersion whether or
            // not the read succeeded; only this checksum entry depends on the error code being 0.
            if (errorcode == 0) CRC32.ByteList.Add((uint)result);
            
            // 01 Setup function
            this.setupFunction = default(int);
            // setupFunction was just reset, so if this read fails no function bit is set and every
            // function row that checks setupFunction stays hidden. setupZeroPosition and
            // externalFDIReset are only written inside the success branch, so a failed read keeps
            // their values from an earlier call.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupFunction, out result);
            result = ~result;
            // The raw function word is added to the checksum before it is reshaped below; the
            // checksum therefore always uses the device's value, not the shifted bit layout stored
            // in setupFunction.
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                // Bit 4 of the device word marks zero position setup. Setting bit 1 here makes
                // that bit land on the EndLimits position after the mask and shift below, so zero
                // position always enables the end limits function. Example: device word 0x11 (bits
                // 0 and 4) becomes 0x13, then 0x03 after masking, 0x0C after shifting (Standstill
                // and EndLimits), and 0x4F once Init, Setup and Acknowledge are added.
                if (ConvertHandler.IsBitSet(result, 4))
                {
                    this.setupZeroPosition = true;
                    result = ConvertHandler.SetBit(result, 1);
                }
                else
                {
                    this.setupZeroPosition = false;
                }

                // Bit 5 fills externalFDIReset, which UpdateEndLimits consults only for data
                // format version 3 to decide whether the zero set and end limit set rows are
                // shown.
                if (ConvertHandler.IsBitSet(result, 5))
                {
                    this.externalFDIReset = true;
                }
                else
                {
                    this.externalFDIReset = false;
                }

                //Bit 2, 3, 4, 5 (standstill, end limits, overspeed, acceleration)
                result &= 0x0F; //Clear all activated configuration functions
                // Only device bits 0 to 3 survive the mask; shifting by two places them on the
                // Standstill, EndLimits, Overspeed and Acceleration positions of
                // ConfigurationFunctionBitPos, leaving positions 0 and 1 free for Init and Setup.
                // Bits 4 and 5 were already copied into the two flags above and are dropped here.
                result <<= 2;
                // Init and Setup are set on every successful read, so after this point
                // setupFunction is non-zero; only a failed read leaves it at 0.
                result = ConvertHandler.SetBit(result, (int)ConfigurationFunctionBitPos.Init);
                result = ConvertHandler.SetBit(result, (int)ConfigurationFunctionBitPos.Setup);
                result = ConvertHandler.SetBit(result, (int)ConfigurationFunctionBitPos.Acknowledge); //Acknowledges alway be used if something has been configured

                // setupFunction now follows the ConfigurationFunctionBitPos layout, which every
                // Update method tests with ConvertHandler.IsBitSet; the device layout is not used
                // again after this point.
                this.setupFunction = result;
            }

            //17 Unit standstill
            this.setupUnitStandstillId = "";
            // Unit words are single-bit codes. 0x0003 is accepted but leaves the unit empty, as
            // does any unknown code or a failed read. UpdateRatio treats an empty unit as a
            // non-step unit, so with standstill enabled such a value makes the ratio row visible.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupUnitStandstillId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                // The labels "mm" and "steps" are compared as strings in UpdateRatio and
                // UpdateCircumference, so renaming a label here changes which rows those methods
                // show.
                switch (result)
                {
                    case 0x0003:
                        break;
                    case 0x0001:
                        this.setupUnitStandstillId = "mm";
                        break;
                    case 0x0002:
                        this.setupUnitStandstillId = "steps";
                        break;
                    case 0x0004:
                        this.setupUnitStandstillId = "revolutions";
                        break;
                    case 0x0008:
                        this.setupUnitStandstillId = "degrees";
                        break;
                }
            }

            // 18 Unit operating range
            this.setupUnitOperatingRangeId = "";
            // The operating range unit is only printed after the two operating range values that
            // UpdateEndLimits shows as end limit settings when zero position is active and two end
            // limits are configured.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupUnitOperatingRangeId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                switch (result)
                {
                    case 0x0003:
                        break;
                    case 0x0001:
                        this.setupUnitOperatingRangeId = "mm";
                        break;
                    case 0x0002:
                        this.setupUnitOperatingRangeId = "steps";
                        break;
                    case 0x0004:
                        this.setupUnitOperatingRangeId = "revolutions";
                        break;
                    case 0x0008:
                        this.setupUnitOperatingRangeId = "degrees";
                        break;
                }
            }



            //19 Unit (2): End limits
            this.setupUnitEndLimitsId = "";
            // Besides labelling the end limit functions, this unit follows the position hysteresis
            // value in UpdateHysteresisPosition, e.g. a hysteresis of 3 with code 0x0001 shows as
            // "3 mm".
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupUnitEndLimitsId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                switch (result)
                {
                    case 0x0003:
                        break;
                    case 0x0001:
                        this.setupUnitEndLimitsId = "mm";
                        break;
                    case 0x0002:
                        this.setupUnitEndLimitsId = "steps";
                        break;
                    case 0x0004:
                        this.setupUnitEndLimitsId = "revolutions";
                        break;
                    case 0x0008:
                        this.setupUnitEndLimitsId = "degrees";
                        break;
                }
            }

            // 20 Unit (3): Speed
            this.setupUnitSpeedId = "";
            // Speed labels are matched literally elsewhere: UpdateRatio hides the ratio for
            // "steps/s" and UpdateCircumference shows the circumference for "mm/s". The label also
            // appears in brackets after the overspeed row titles.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupUnitSpeedId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                switch (result)
                {
                    case 0x0003:
                        break;
                    case 0x0001:
                        this.setupUnitSpeedId = "mm/s";
                        break;
                    case 0x0002:
                        this.setupUnitSpeedId = "steps/s";
                        break;
                    case 0x0004:
                        this.setupUnitSpeedId = "rpm";
                        break;
                    case 0x0008:
                        this.setupUnitSpeedId = "inch/s";
                        break;
                }
            }

            // 21 Unit (4): Acceleration
            this.setupUnitAccelerationId = "";
            // Same code scheme as the other units, but here 0x0004 means "rad/s2" rather than
            // revolutions. UpdateRatio compares against "steps/s2" and UpdateCircumference against
            // "mm/s2", and the label follows the acceleration row titles.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupUnitAccelerationId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                switch (result)
                {
                    case 0x0003:
                        break;
                    case 0x0001:
                        this.setupUnitAccelerationId = "mm/s2";
                        break;
                    case 0x0002:
                        this.setupUnitAccelerationId = "steps/s2";
                        break;
                    case 0x0004:
                        this.setupUnitAccelerationId = "rad/s2";
                        break;
                    case 0x0008:
                        this.setupUnitAccelerationId = "inch/s2";
                        break;
                }
            }

            // 22 Unit (5): Position, Fixed
            this.setupUnitPositionFixedId = "";
            // Only code 0x0001 is known and gives "mm"; every other code leaves the unit empty.
            // The result follows the circumference value on screen and in the report's
            // [Circumference] placeholder.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupUnitPositionFixedId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                switch (result)
                {
                    case 0x0001:
                        this.setupUnitPositionFixedId = "mm";
                        break;
                }
            }

            // 23 Unit: Ratio 1
            this.setupUnitRatio1 = 0;
            // Ratio numerator and denominator are stored unchanged; UpdateRatio shows them as "a :
            // b" and CreatePDF fills [Ratio1] and [Ratio2], e.g. 5 and 2 give "5 : 2".
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupUnitRatio1, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.setupUnitRatio1 = result;
            }

            // 24 24 Unit: Ratio 2
            this.setupUnitRatio2 = 0;
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupUnitRatio2, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.setupUnitRatio2 = result;
            }

            // 25 Unit: Circumference
            this.setupUnitCircumference = 0;
            // The circumference is stored unchanged and shown with the fixed position unit, e.g.
            // 120 with "mm" gives "120 mm".
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupUnitCircumference, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.setupUnitCircumference = result;
            }

            // 26 Unit: Pinion wheel module
            this.setupUnitPinionWheelModule = 0;
            // The pinion wheel module is only displayed when end limits, zero position and the
            // transferToFile start argument all apply (see UpdatePinionWheelModule); it is
            // checksummed either way.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupUnitPinionWheelModule, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.setupUnitPinionWheelModule = result;
            }




            // 27 Unit: Direction
            this.setupDirection1Id = "";
            this.setupDirection2Id = "";
            // The direction code picks the pair of labels shown beside the two limits of each
            // overspeed and acceleration row and in their report settings. Codes other than 1, 2
            // or 4, or a failed read, leave both labels empty.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupDirectionId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                switch (result)
                {
                    case 1:
                        this.setupDirection1Id = "CW";
                        this.setupDirection2Id = "CCW";
                        break;
                    case 2:
                        this.setupDirection1Id = "up";
                        this.setupDirection2Id = "down";
                        break;
                    case 4:
                        this.setupDirection1Id = "forwards";
                        this.setupDirection2Id = "backwards";
                        break;
                }
            }

            // 28 Hysteresis Position
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupHysteresisPosition, out result);
            result = ~result;
            // setupHysteresisPosition is not reset before this read, so a failed read keeps the
            // value from an earlier call while its checksum entry is left out.
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.setupHysteresisPosition = result;
            }

            // 29 Unit: Safe not configured speed reduction
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupReturnHysteresisPosition, out result);
            // This value is only checksummed; no field stores it and nothing on screen shows it.
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
            }

            // 30 Max acknowledges
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupMaxAcknowledgePosition, out result);
            result = ~result;
            // Like the hysteresis position, setupMaxAcknowledges keeps its earlier value when this
            // read fails. UpdateMaxAcknowledges shows it whenever end limits are enabled.
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.setupMaxAcknowledges = result;
            }

            // 31 Hysteresis Speed and acceleration
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupHysteresisSpeedAcc, out result);
            // The speed and acceleration hysteresis is a percentage; UpdateHysteresisSpeedAcc
            // shows it with "%" whenever overspeed or acceleration is enabled.
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.setupHysteresisSpeedAcc = result;
            }

            // 32 Digital output, type
            this.setupDigitalOutputTypeId = 0;
            // The output type drives UpdateDigitalOutputSignalOutput: 0 (also the value after a
            // failed read) hides both signal output rows, 1 assigns them to the end limits, and
            // any other positive value assigns them to overspeed and acceleration.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupDigitalOutputTypeId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.setupDigitalOutputTypeId = result;
            }

            // 33 Digital output, status monitoring
            this.setupStatusMonitoringTypeId = "";
            // The stored English label is later passed to CultureHandler.GetText, so it also
            // serves as the lookup key. Code 0x00, an unknown code or a failed read leaves it
            // empty, which hides the status monitoring row.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupStatusMonitoringTypeId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                switch (result)
                {
                    case 0x00:
                        this.setupStatusMonitoringTypeId = "";
                        break;
                    case 0x01:
                        this.setupStatusMonitoringTypeId = "Device status output";
                        break;
                    case 0x02:
                        this.setupStatusMonitoringTypeId = "Pulse train signal";
                        break;
                }
            }

            // 34 Digital input: Alarm reset
            this.setupAlarmResetDigitalInputId = "";
            // Input codes are bit masks of the safe inputs: 0x01, 0x02 and 0x04 are single inputs
            // and 0x05 is bits 0 and 2 together, F-DI1 plus F-DI3. The same mapping appears for
            // the additional overspeed and acceleration inputs and in GetDigitalInputIdName.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupAlarmResetDigitalInputId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                switch (result)
                {
                    case 0x01:
                        this.setupAlarmResetDigitalInputId = "F-DI1";
                        break;
                    case 0x02:
                        this.setupAlarmResetDigitalInputId = "F-DI2";
                        break;
                    case 0x04:
                        this.setupAlarmResetDigitalInputId = "F-DI3";
                        break;
                    case 0x05:
                        this.setupAlarmResetDigitalInputId = "F-DI1 + F-DI3";
                        break;
                }
            }

            // 35 35 Digital input: Alarm reset type
            setupAlarmResetDigitalInputTypeId = "";
            // The reset type word is checksummed as soon as it is read, before the pulse duration
            // is fetched; the type text itself is only set when the duration read below also
            // succeeds.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupAlarmResetDigitalInputTypeId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                int pluseDuration = 0;
                // The pulse duration is read here only to build the "Single pulse" text and is not
                // checksummed at this point; step 38 below reads the same value again and adds it
                // to the checksum there.
                errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupAlarmResetPulseDuration, out pluseDuration);
                pluseDuration = ~pluseDuration;
                if (errorcode == 0)
                {
                    // Example: type 0x02 with a duration of 50 gives "Single pulse, 50 ms"; types
                    // 0x01 and 0x04 ignore the duration, and any other type leaves the text empty.
                    switch (result)
                    {
                        case 0x01:
                            this.setupAlarmResetDigitalInputTypeId = "Low to High transition";
                            break;
                        case 0x02:
                            this.setupAlarmResetDigitalInputTypeId = "Single pulse, " + pluseDuration.ToString() + " ms";
                            break;
                        case 0x04:
                            this.setupAlarmResetDigitalInputTypeId = "Pulse train";
                            break;
                    }
                }
            }

            //36 Frequency
            if (dataFormatVersion == 2)
            {
                // Frequency and number of pulses exist only in data format version 2. For any
                // other version they are neither read nor checksummed and keep whatever values
                // they had before.
                this.setupAlarmResetFrequency = 0;
                errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupAlarmResetFrequency, out result);
                result = ~result;
                if (errorcode == 0)
                {
                    CRC32.ByteList.Add((uint)result);
                    this.setupAlarmResetFrequency = result;
                }

                // 37 Number of pulses
                this.setupAlarmResetNumberOfPulses = 0;
                errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupAlarmResetNumberOfPulses, out result);
                result = ~result;
                if (errorcode == 0)
                {
                    CRC32.ByteList.Add((uint)result);
                    this.setupAlarmResetNumberOfPulses = result;
                }
            }


            //38 Duration
            this.setupAlarmResetPulseDuration = 0;
            // The pulse duration is read and checksummed for every format version; its position
            // here, after the version 2 values, is part of the checksum order.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupAlarmResetPulseDuration, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.setupAlarmResetPulseDuration = result;
            }

            // Collects the four reset flags into one word for format version 3: automatic end
            // limits reset in bit 0, power cycle standstill in bit 1, overspeed in bit 2 and
            // acceleration in bit 3. Example: flags 1, 0, 1, 1 give 1 + 0 + 4 + 8 = 13, added to
            // the checksum once after the last flag.
            int automaticOrPowerCycleReset = 0;

            // Automatic alarm reset
            // 39 Limits
            setupAlarmResetAutomaticEndLimits = false;

            // Only the lowest bit of each flag word counts, and the mask is applied before the
            // error check. Version 2 checksums each flag as its own entry, version 3 folds it into
            // automaticOrPowerCycleReset, and any other version sets the field without touching
            // the checksum.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupAlarmResetAutomaticEndLimits, out result);
            result = ~result;
            result &= 0x01;
            if (errorcode == 0)
            {
                if (dataFormatVersion == 2)
                {
                    CRC32.ByteList.Add((uint)result);
                }
                else if (dataFormatVersion == 3)
                {
                    automaticOrPowerCycleReset += (result << 0);
                }
                // The display flag is set for every format version; only the checksum handling
                // above differs between versions.
                if (result == 1) setupAlarmResetAutomaticEndLimits = true;
            }

            // Power cycle reset
            // 40 Standstill
            this.setupAlarmResetPowerCycleStandstill = false;
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupAlarmResetPowerCycleStandstill, out result);
            result = ~result;
            result &= 0x01;
            if (errorcode == 0)
            {
                if (dataFormatVersion == 2)
                {
                    CRC32.ByteList.Add((uint)result);
                }
                else if (dataFormatVersion == 3)
                {
                    // Power cycle standstill goes into bit 1 of the packed word, so a set flag
                    // adds 2.
                    automaticOrPowerCycleReset += (result << 1);
                }
                if (result == 1) this.setupAlarmResetPowerCycleStandstill = true;
            }

            // 41 Overspeed
            this.setupAlarmResetPowerCycleOverspeed = false;
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupAlarmResetPowerCycleOverspeed, out result);
            result = ~result;
            result &= 0x01;
            if (errorcode == 0)
            {
                if (dataFormatVersion == 2)
                {
                    CRC32.ByteList.Add((uint)result);
                }
                else if (dataFormatVersion == 3)
                {
                    // Power cycle overspeed goes into bit 2, so a set flag adds 4.
                    automaticOrPowerCycleReset += (result << 2);
                }
                if (result == 1) this.setupAlarmResetPowerCycleOverspeed = true;
            }

            // 42 Acceleration
            this.setupAlarmResetPowerCycleAcceleration = false;
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupAlarmResetPowerCycleAcceleration, out result);
            result = ~result;
            result &= 0x01;
            if (errorcode == 0)
            {
                if (dataFormatVersion == 2)
                {
                    CRC32.ByteList.Add((uint)result);
                }
                else if (dataFormatVersion == 3)
                {
                    automaticOrPowerCycleReset += (result << 3);
                    // The packed word is added only here, after the acceleration flag. If this
                    // last read fails, the packed word is not added at all, even when the three
                    // earlier flags were read successfully.
                    CRC32.ByteList.Add((uint)automaticOrPowerCycleReset);
                }
                if (result == 1) this.setupAlarmResetPowerCycleAcceleration = true;
            }

            //35 Maximum movement
            this.standstillMaximumMovement = 0;
            // Maximum standstill movement and maximum time are shown together by UpdateStandstill,
            // e.g. 5 and 200 with unit "mm" give "5 mm, 200 ms".
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.StandstillMaximumMovement, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.standstillMaximumMovement = result;
            }

            //36 Maximum time 
            this.standstillMaximumTimeMovement = 0;
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.StandstillMaximumTimeMovement, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.standstillMaximumTimeMovement = result;
            }

            //37 Digital output
            this.standstillDigitalOutputId = "";
            // Output codes are bit masks too: 0x0001 and 0x0002 are the two relay outputs, 0x0003
            // is both of them, and 0x1000 is the plain digital output. The same mapping is
            // repeated for the end limit, overspeed and acceleration outputs.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.StandstillDigitalOutputId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                switch (result)
                {
                    case 0x0001:
                        this.standstillDigitalOutputId = "F-RO1";
                        break;
                    case 0x0002:
                        this.standstillDigitalOutputId = "F-RO2";
                        break;
                    case 0x0003:
                        this.standstillDigitalOutputId = "F-RO1 + F-RO2";
                        break;
                    case 0x1000:
                        this.standstillDigitalOutputId = "DO";
                        break;
                }
            }

            //38 Zero set, input
            this.setupZeroSetDigitalInputId = 0;
            // The zero set input is kept as a raw code; UpdateEndLimits turns it into a label
            // through GetDigitalInputIdName only when zero position is active.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupZeroSetDigitalInputId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.setupZeroSetDigitalInputId = result;
            }

            //39 Zero set, type
            this.setupZeroSetDigitalInputTypeId = 0;
            // The zero set type, frequency and number of pulses are stored and checksummed; the
            // zero set row text is built from the input code and a duration instead.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupZeroSetDigitalInputTypeId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.setupZeroSetDigitalInputTypeId = result;
            }

            //40 Zero set, frequency
            this.setupZeroSetFrequency = 0;
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupZeroSetFrequency, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.setupZeroSetFrequency = result;
            }

            //41 Zero set, pulse duration/number of pulses
            this.setupZeroSetNumberOfPulses = 0;
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupZeroSetNumberOfPulses, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.setupZeroSetNumberOfPulses = result;
            }

            //42 Zero set, pulse duration/number of pulses
            this.setupZeroSetPulseDuration = 0;
            // In format version 2 this pulse duration becomes the zero set setting text, e.g. 300
            // gives "Zero set method 300 ms"; format version 3 shows a fixed 1000 ms instead.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupZeroSetPulseDuration, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.setupZeroSetPulseDuration = result;
            }

            //43 ZeroSet enable input
            this.setupZeroSetEnableInput = 0;
            // The zero set enable input is shown through GetDigitalInputIdName like the zero set
            // input, again only when zero position is active.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupZeroSetEnableInput, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.setupZeroSetEnableInput = result;
            }

            //44 ZeroSet enable type
            this.setupZeroSetEnableMethod = 0;
            // Enable method, inactive duration and pulse prolongation are stored and checksummed;
            // the enable row shows a fixed duration chosen by the format version.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupZeroSetEnableMethod, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.setupZeroSetEnableMethod = result;
            }

            //45 ZeroSet duration
            this.setupZeroSetEnableInactiveDuration = 0;
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupZeroSetEnableInactiveDuration, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.setupZeroSetEnableInactiveDuration = result;
            }

            //46 ZeroSet number of pulses
            this.setupZeroSetEnablePulseProlongation = 0;
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupZeroSetEnablePulseProlongation, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.setupZeroSetEnablePulseProlongation = result;
            }

            //47 End limits (3): Operating range (pos)
            this.endLimitsOperatingRangeZeroPositionPos = 0;
            // Positive and negative operating range limits around the zero position.
            // UpdateEndLimits shows them as the two end limit settings, followed by the operating
            // range unit, only with zero position and exactly two end limits.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimitsOperatingRangeZeroPositionPos, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.endLimitsOperatingRangeZeroPositionPos = result;
            }

            //48 End limits (4): Operating range (neg)
            this.endLimitsOperatingRangeZeroPositionNeg = 0;
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimitsOperatingRangeZeroPositionNeg, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.endLimitsOperatingRangeZeroPositionNeg = result;
            }

            //49 End limits(5): Name selection
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimits1Name1, out b_1, out b_2, out b_3, out b_4);
            // Each name is five 4-byte words, read as single bytes and inverted one by one, giving
            // at most 20 characters. Unlike the integer values, these bytes are added to the
            // checksum without checking the error code, so they count even when a read fails.
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            // The four inverted bytes are added in one call, in the order they arrive; swapping
            // them would change the safety code.
            CRC32.ByteList.Add(b_1, b_2, b_3, b_4);

            // Convert.ToChar turns each byte into the character with the same code (0 to 255).
            // Example: the bytes of "Door" followed by sixteen zero bytes give "Door" after the
            // NUL removal below.
            this.endLimitsName1 = System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            errorcode1 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimits1Name2, out b_1, out b_2, out b_3, out b_4);
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            CRC32.ByteList.Add(b_1, b_2, b_3, b_4);
            this.endLimitsName1 += System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            errorcode2 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimits1Name3, out b_1, out b_2, out b_3, out b_4);
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            CRC32.ByteList.Add(b_1, b_2, b_3, b_4);
            this.endLimitsName1 += System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            errorcode3 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimits1Name4, out b_1, out b_2, out b_3, out b_4);
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            CRC32.ByteList.Add(b_1, b_2, b_3, b_4);
            this.endLimitsName1 += System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            errorcode4 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimits1Name5, out b_1, out b_2, out b_3, out b_4);
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            CRC32.ByteList.Add(b_1, b_2, b_3, b_4);
            this.endLimitsName1 += System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            // NUL padding is removed anywhere in the name, not only at the end, so a NUL between
            // two words joins them.
            this.endLimitsName1 = this.endLimitsName1.Replace("\0", ""); //remove \0
            // Only spaces are trimmed, and only at the end; leading spaces and other trailing
            // whitespace stay.
            this.endLimitsName1 = this.endLimitsName1.TrimEnd(' '); //remove all trailing spaces
            // A positive error code from any of the five reads empties the whole name, so the end
            // limit row then shows without a name suffix; the bytes already added to the checksum
            // stay there.
            if (errorcode > 0 || errorcode1 > 0 || errorcode2 > 0 || errorcode3 > 0 || errorcode4 > 0) this.endLimitsName1 = ""; //Error

            //50 End limits(6): Name selection
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimits2Name1, out b_1, out b_2, out b_3, out b_4);
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            CRC32.ByteList.Add(b_1, b_2, b_3, b_4);

            this.endLimitsName2 = System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            errorcode1 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimits2Name2, out b_1, out b_2, out b_3, out b_4);
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            CRC32.ByteList.Add(b_1, b_2, b_3, b_4);
            this.endLimitsName2 += System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            errorcode2 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimits2Name3, out b_1, out b_2, out b_3, out b_4);
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            CRC32.ByteList.Add(b_1, b_2, b_3, b_4);
            this.endLimitsName2 += System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            errorcode3 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimits2Name4, out b_1, out b_2, out b_3, out b_4);
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            CRC32.ByteList.Add(b_1, b_2, b_3, b_4);
            this.endLimitsName2 += System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            errorcode4 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimits2Name5, out b_1, out b_2, out b_3, out b_4);
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            CRC32.ByteList.Add(b_1, b_2, b_3, b_4);
            this.endLimitsName2 += System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            this.endLimitsName2 = this.endLimitsName2.Replace("\0", ""); //remove \0
            this.endLimitsName2 = this.endLimitsName2.TrimEnd(' '); //remove all trailing spaces
            if (errorcode > 0 || errorcode1 > 0 || errorcode2 > 0 || errorcode3 > 0 || errorcode4 > 0) this.endLimitsName2 = ""; //Error

            //51 End limit counts
            this.endLimitsCounts = 0;
            // Used as 1 or 2. It decides whether the second end limit rows and the operating range
            // values appear, and whether EndLimits2Value1 and EndLimits2Value2 enter the checksum
            // with their stored value.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimitsCounts, out result);
            result = ~result;
            // A failed read leaves endLimitsCounts at 0, which hides the second end limit row,
            // clears both end limit setting texts and lets the stored second-limit values below
            // enter the checksum unchanged.
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.endLimitsCounts = result;
            }

            //52 End limits, digital output
            this.endLimitsDigitalOutput1Id = "";
            // Output of the first end limit, shown in its row and copied to the report's [Output8]
            // placeholder.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimits0DigitalOutputId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                switch (result)
                {
                    case 0x0001:
                        this.endLimitsDigitalOutput1Id = "F-RO1";
                        break;
                    case 0x0002:
                        this.endLimitsDigitalOutput1Id = "F-RO2";
                        break;
                    case 0x0003:
                        this.endLimitsDigitalOutput1Id = "F-RO1 + F-RO2";
                        break;
                    case 0x1000:
                        this.endLimitsDigitalOutput1Id = "DO";
                        break;
                }
            }

            //53 End limits, digital output 2
            this.endLimitsDigitalOutput2Id = "";
            // Output of the second end limit, shown only when endLimitsCounts is greater than 1.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimits1DigitalOutputId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                switch (result)
                {
                    case 0x0001:
                        this.endLimitsDigitalOutput2Id = "F-RO1";
                        break;
                    case 0x0002:
                        this.endLimitsDigitalOutput2Id = "F-RO2";
                        break;
                    case 0x0003:
                        this.endLimitsDigitalOutput2Id = "F-RO1 + F-RO2";
                        break;
                    case 0x1000:
                        this.endLimitsDigitalOutput2Id = "DO";
                        break;
                }
            }

            //54 Overspeed: Speed limit 1
            this.overspeed0SpeedLimit1 = 0;
            // The first overspeed's two limits belong to direction 1 and direction 2;
            // UpdateOverspeed pairs this one with setupDirection1Id, e.g. 120 with code 1 shows as
            // "120" beside "CW".
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.Overspeed0SpeedLimit1, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.overspeed0SpeedLimit1 = result;
            }

            //55 Overspeed: Speed limit 2
            this.overspeed0SpeedLimit2 = 0;
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.Overspeed0SpeedLimit2, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.overspeed0SpeedLimit2 = result;
            }

            //56 Overspeed: Output
            this.overspeed0DigitalOutputId = "";
            // Output of the first overspeed row; an unknown code leaves it empty but does not hide
            // the row, which depends only on the Overspeed bit.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.Overspeed0DigitalOutputId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                switch (result)
                {
                    case 0x0001:
                        this.overspeed0DigitalOutputId = "F-RO1";
                        break;
                    case 0x0002:
                        this.overspeed0DigitalOutputId = "F-RO2";
                        break;
                    case 0x0003:
                        this.overspeed0DigitalOutputId = "F-RO1 + F-RO2";
                        break;
                    case 0x1000:
                        this.overspeed0DigitalOutputId = "DO";
                        break;
                }
            }

            //57 Overspeed2: Speed limit 1
            this.overspeed1SpeedLimit1 = 0;
            // Limits of the additional overspeed function, shown only when its output below was
            // recognised.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.Overspeed1SpeedLimit1, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.overspeed1SpeedLimit1 = result;
            }

            //58 Overspeed2: Speed limit 2
            this.overspeed1SpeedLimit2 = 0;
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.Overspeed1SpeedLimit2, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.overspeed1SpeedLimit2 = result;
            }

            //59 Overspeed2: Input
            this.overspeed1DigitalInputId = "";
            // Input of the additional overspeed function, decoded with the same bit-mask scheme as
            // the alarm reset input.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.Overspeed1DigitalInputId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                switch (result)
                {
                    case 0x0001:
                        this.overspeed1DigitalInputId = "F-DI1";
                        break;
                    case 0x0002:
                        this.overspeed1DigitalInputId = "F-DI2";
                        break;
                    case 0x0004:
                        this.overspeed1DigitalInputId = "F-DI3";
                        break;
                    case 0x0005:
                        this.overspeed1DigitalInputId = "F-DI1 + F-DI3";
                        break;
                }
            }

            //60 Overspeed2: Overspeed input type
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.Overspeed1SelectMethod, out result);
            // The selection method is only checksummed; nothing on screen uses it.
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
            }

            //61 Overspeed2: Output
            this.overspeed1DigitalOutputId = "";
            // A recognised output code here is what makes UpdateOverspeed show the additional
            // overspeed row; an unknown code or a failed read leaves it empty and hides that row.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.Overspeed1DigitalOutputId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                switch (result)
                {
                    case 0x0001:
                        this.overspeed1DigitalOutputId = "F-RO1";
                        break;
                    case 0x0002:
                        this.overspeed1DigitalOutputId = "F-RO2";
                        break;
                    case 0x0003:
                        this.overspeed1DigitalOutputId = "F-RO1 + F-RO2";
                        break;
                    case 0x1000:
                        this.overspeed1DigitalOutputId = "DO";
                        break;
                }
            }

            //62 Acceleration: Speed limit 1
            this.acceleration0SpeedLimit1 = 0;
            // The first acceleration's two limits, paired with the two direction labels in
            // UpdateAcceleration just like the overspeed limits.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.Acceleration0SpeedLimit1, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.acceleration0SpeedLimit1 = result;
            }

            //63 Acceleration: Speed limit 2
            this.acceleration0SpeedLimit2 = 0;
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.Acceleration0SpeedLimit2, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.acceleration0SpeedLimit2 = result;
            }         

            //66 Acceleration: Output
            this.acceleration0DigitalOutputId = "";
            // Output of the first acceleration row; as with overspeed, the row's visibility
            // depends only on the Acceleration bit.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.Acceleration0DigitalOutputId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                switch (result)
                {
                    case 0x0001:
                        this.acceleration0DigitalOutputId = "F-RO1";
                        break;
                    case 0x0002:
                        this.acceleration0DigitalOutputId = "F-RO2";
                        break;
                    case 0x0003:
                        this.acceleration0DigitalOutputId = "F-RO1 + F-RO2";
                        break;
                    case 0x1000:
                        this.acceleration0DigitalOutputId = "DO";
                        break;
                }
            }

            //67 Acceleration2: Speed limit 1
            this.acceleration1SpeedLimit1 = 0;
            // Limits of the additional acceleration function, shown only when its output was
            // recognised.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.Acceleration1SpeedLimit1, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.acceleration1SpeedLimit1 = result;
            }

            //68 Acceleration2: Speed limit 2
            this.acceleration1SpeedLimit2 = 0;
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.Acceleration1SpeedLimit2, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
                this.acceleration1SpeedLimit2 = result;
            }

            //69 Acceleration2: Input
            this.acceleration1DigitalInputId = "";
            // Input of the additional acceleration function, same bit-mask scheme as the other
            // inputs.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.Acceleration1DigitalInputId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                switch (result)
                {
                    case 0x0001:
                        this.acceleration1DigitalInputId = "F-DI1";
                        break;
                    case 0x0002:
                        this.acceleration1DigitalInputId = "F-DI2";
                        break;
                    case 0x0004:
                        this.acceleration1DigitalInputId = "F-DI3";
                        break;
                    case 0x0005:
                        this.acceleration1DigitalInputId = "F-DI1 + F-DI3";
                        break;
                }
            }

            //70 Acceleration2: Overspeed input type
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.Acceleration1SelectMethod, out result);
            // Checksummed only, like the overspeed selection method.
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
            }

            //71 Acceleration2: Output
            this.acceleration1DigitalOutputId = "";
            // A recognised output code here is what makes UpdateAcceleration show the additional
            // acceleration row.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.Acceleration1DigitalOutputId, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);

                switch (result)
                {
                    case 0x0001:
                        this.acceleration1DigitalOutputId = "F-RO1";
                        break;
                    case 0x0002:
                        this.acceleration1DigitalOutputId = "F-RO2";
                        break;
                    case 0x0003:
                        this.acceleration1DigitalOutputId = "F-RO1 + F-RO2";
                        break;
                    case 0x1000:
                        this.acceleration1DigitalOutputId = "DO";
                        break;
                }
            }

            //Further configuration values, part of the CRC32 only
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.PSMserialnumberCommissioning, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
            }

            // First end limit values; each is added only when its read succeeds, so a failing read
            // shortens the list and shifts every later entry.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimits1Value1, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
            }

            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimits1Value2, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
            }

            //Only counted with two end limits
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimits2Value1, out result);
            result = ~result;
            if (errorcode == 0)
            {
                // With a single end limit the stored second-limit value is replaced by 0 before
                // hashing, so whatever remains in that device slot does not change the code; the
                // entry is still added, keeping the list length fixed. endLimitsCounts must
                // therefore be read before this point.
                if (this.endLimitsCounts == 1) result = 0;
                CRC32.ByteList.Add((uint)result);
            }

            //Only counted with two end limits
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.EndLimits2Value2, out result);
            result = ~result;
            if (errorcode == 0)
            {
                // Same zeroing for the second value of the second end limit; with a count of 0 or
                // 2 the stored value is hashed.
                if (this.endLimitsCounts == 1) result = 0;
                CRC32.ByteList.Add((uint)result);
            }

            // Operating range values are checksummed unconditionally, unlike the second end limit
            // values, regardless of zero position or end limit count.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.OperatingRangeValue1, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
            }

            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.OperatingRangeValue2, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
            }

            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.OperatingRangeZeroPositionValue1, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
            }

            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.OperatingRangeZeroPositionValue2, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
            }

            // The direction settings close the checksum list; values read after
            // CRC32.ByteList.Calculate are outside the safety code.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.Direction1Set, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
            }

            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.Direction2Set, out result);
            result = ~result;
            if (errorcode == 0)
            {
                CRC32.ByteList.Add((uint)result);
            }

            //CRC32 over all collected values
            uint computedCRC32 = CRC32.ByteList.Calculate();
            // X8 gives eight upper-case hex digits with leading zeros, e.g. 0x00A1B2C3 becomes
            // "00A1B2C3". The machine identification, date and user read below are not part of
            // this code.
            App.SafetyCode = computedCRC32.ToString("X8"); //Format as hex string

            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupIdentification1, out b_1, out b_2, out b_3, out b_4);
            // The machine identification is built like the end limit names, but its bytes are not
            // checksummed; trailing spaces are kept here and trimmed where it is shown or written
            // into the report.
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            this.machine = System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            errorcode1 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupIdentification2, out b_1, out b_2, out b_3, out b_4);
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            this.machine += System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            errorcode2 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupIdentification3, out b_1, out b_2, out b_3, out b_4);
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            this.machine += System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            errorcode3 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupIdentification4, out b_1, out b_2, out b_3, out b_4);
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            this.machine += System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            errorcode4 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.SetupIdentification5, out b_1, out b_2, out b_3, out b_4);
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            this.machine += System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            this.machine = this.machine.Replace("\0", ""); //remove \0
            // Any positive error code empties the identification, so the heading becomes
            // "Configuration of: , date" and the report's machine name and default file name lose
            // it.
            if (errorcode > 0 || errorcode1 > 0 || errorcode2 > 0 || errorcode3 > 0 || errorcode4 > 0) this.machine = ""; //Error

            //9977
            this.lastConfigured = "";
            // The date word is turned into text by ConvertHandler.ConvertDec2TextDate and stays
            // empty on a failed read; it fills the report's [Date] placeholder and is not shown on
            // the overview.
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.UnitLastConfiguredDate, out result);
            result = ~result;
            if (errorcode == 0)
            {
                // Only a successful read sets the text; lastConfigured was cleared above, so a
                // failure never shows an older date.
                this.lastConfigured = ConvertHandler.ConvertDec2TextDate(result);
            }

            //99 99
            errorcode = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.UnitLastConfiguredBy1, out b_1, out b_2, out b_3, out b_4);
            // The user who last configured the device, built like the identification and not
            // checksummed; it fills the report's [User] placeholder.
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            this.lastConfiguredBy = System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            errorcode1 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.UnitLastConfiguredBy2, out b_1, out b_2, out b_3, out b_4);
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            this.lastConfiguredBy += System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            errorcode2 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.UnitLastConfiguredBy3, out b_1, out b_2, out b_3, out b_4);
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            this.lastConfiguredBy += System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            errorcode3 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.UnitLastConfiguredBy4, out b_1, out b_2, out b_3, out b_4);
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            this.lastConfiguredBy += System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            errorcode4 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration_BitwiseNegation, (byte)Map.ConfigurationData.UnitLastConfiguredBy5, out b_1, out b_2, out b_3, out b_4);
            b_1 = (byte)~b_1; b_2 = (byte)~b_2; b_3 = (byte)~b_3; b_4 = (byte)~b_4;
            this.lastConfiguredBy += System.Convert.ToChar(b_1).ToString() + System.Convert.ToChar(b_2).ToString() + System.Convert.ToChar(b_3).ToString() + System.Convert.ToChar(b_4).ToString();
            this.lastConfiguredBy = this.lastConfiguredBy.Replace("\0", ""); //remove \0
            // As with the other strings, a positive error code from any of the five reads clears
            // the whole user name.
            if (errorcode > 0 || errorcode1 > 0 || errorcode2 > 0 || errorcode3 > 0 || errorcode4 > 0) this.lastConfiguredBy = ""; //Error

            // Everything below touches WPF elements, so it runs through the main window's
            // dispatcher. The Update methods run first because CreatePDF copies texts and
            // visibilities that they set; reversing the order would put stale rows into the
            // report.
            Action delegateUpdateAll = delegate ()
            {
                // Each Update method reads only the fields filled above and owns the visibility of
                // its rows, so the call order here only matters where two methods write the same
                // element, as UpdateRatio and UpdateCircumference do for the circumference text.
                this.UpdateRatio();
                this.UpdateCircumference();
                this.UpdatePinionWheelModule();
                this.UpdateHysteresisPosition();
                this.UpdateMaxAcknowledges();
                this.UpdateHysteresisSpeedAcc();
                this.UpdateStandstill();
                this.UpdateEndLimits();
                this.UpdateOverspeed();
                this.UpdateAcceleration();
                this.UpdateDigitalOutputSignalOutput();
                this.UpdateStatusMonitoringType();
                this.UpdateDigitalInputReset();
                this.UpdateAutomaticReset();
                this.UpdatePowerCycleReset();

                //Configuration of
                DateTime dt = DateTime.Now;
                // A new CultureInfo is built from the current culture's name; the date shown is
                // today's date in that culture's short date pattern, not the device's
                // last-configured date.
                var culture = new CultureInfo(CultureInfo.CurrentCulture.Name.ToString());
                string date = dt.ToString("d", culture);
                // The heading is set on the main window's own overview page instance, not on this
                // object, and uses the machine identification with trailing whitespace trimmed,
                // e.g. "Configuration of: Press 4, 12.03.2024" style output.
                MainWindow.Instance.pageMain_OverView.TextBlockConfigurationOfUnit.Text = CultureHandler.GetText("Configuration of:") + " " + this.machine.TrimEnd() + ", " + date;
                // The safety code checkbox panel appears only after the first read finishes, since
                // this delegate runs after App.SafetyCode has been set.
                MainWindow.Instance.pageMain_OverView.StackPanelCheckBoxSafetyCode.Visibility = Visibility.Visible;

                //Try to save file to PDF
                if (App.ApplicationArgs.Contains(new KeyValuePair<string, string>("hidden", "True")))
                {
                    // Report export runs only when the start arguments contain hidden=True; the
                    // mere presence of a validated key, whatever its value, selects the validated
                    // template. CreatePDF ends by shutting the application down.
                    CreatePDF(App.ApplicationArgs.ContainsKey("validated"));
                }

            };
            // BeginInvoke queues the delegate and returns at once, so Update_Delegate finishes
            // before the screen changes and the delegate reads the fields as they are when it
            // runs.
            MainWindow.Instance.Dispatcher.BeginInvoke(delegateUpdateAll);
        }

        /// <summary>
        /// Shows the ratio row when any enabled function uses a unit other than steps. Example:
        /// standstill enabled with "mm" shows it; only end limits enabled with "steps" hides it. An
        /// empty unit, from code 0x0003, an unknown code or a failed read, also counts as non-step.
        /// </summary>
        private void UpdateRatio()
        {
            // The ratio is shown as "numerator : denominator", e.g. 5 and 2 give "5 : 2"; it is
            // set even when the row ends up hidden, because CreatePDF reuses the label and the raw
            // fields.
            this.TextBlockRatio_Setting.Text = this.setupUnitRatio1.ToString() + " : " + this.setupUnitRatio2.ToString();
            bool visible = false;
            this.TextBlockCircumference_Setting.Text = this.setupUnitCircumference.ToString() + " " + this.setupUnitPositionFixedId;
            // Each function is tested separately, and one matching function is enough; none of the
            // tests can set visible back to false.
            if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.Standstill))
            {
                if (this.setupUnitStandstillId != "steps") visible = true;
            }
            if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.EndLimits))
            {
                if (this.setupUnitEndLimitsId != "steps") visible = true;
            }
            if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.Overspeed))
            {
                if (this.setupUnitSpeedId != "steps/s") visible = true;
            }
            if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.Acceleration))
            {
                if (this.setupUnitAccelerationId != "steps/s2") visible = true;
            }

            if (visible)
            {
                this.StackPanelRatio.Visibility = Visibility.Visible;
                this.BorderRatio.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelRatio.Visibility = Visibility.Hidden;
                this.BorderRatio.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Shows the circumference row only when an enabled function is configured in millimetres,
        /// i.e. "mm", "mm/s" or "mm/s2"; revolutions, degrees, steps or an empty unit never show
        /// it.
        /// </summary>
        private void UpdateCircumference()
        {
            bool visible = false;
            this.TextBlockCircumference_Setting.Text = this.setupUnitCircumference.ToString() + " " + this.setupUnitPositionFixedId;
            if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.Standstill))
            {
                if (this.setupUnitStandstillId == "mm") visible = true;
            }
            if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.EndLimits))
            {
                if (this.setupUnitEndLimitsId == "mm") visible = true;
            }
            if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.Overspeed))
            {
                if (this.setupUnitSpeedId == "mm/s") visible = true;
            }
            if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.Acceleration))
            {
                if (this.setupUnitAccelerationId == "mm/s2") visible = true;
            }

            if (visible)
            {
                this.StackPanelCircumference.Visibility = Visibility.Visible;
                this.BorderCircumference.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelCircumference.Visibility = Visibility.Hidden;
                this.BorderCircumference.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Shows the pinion wheel module only when end limits are enabled, zero position is active
        /// and the start arguments contain transferToFile=True. TryGetValue leaves the string null
        /// when the key is missing, and null is not equal to "True", so the row stays hidden.
        /// </summary>
        private void UpdatePinionWheelModule()
        {
            bool visible = false;
            this.TextBlockPinionWheelModule_Setting.Text = this.setupUnitPinionWheelModule.ToString();
            string transferToFile = "";
            App.ApplicationArgs.TryGetValue("transferToFile", out transferToFile);
            
            if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.EndLimits))
            {
                if (this.setupZeroPosition == true && transferToFile == "True") visible = true;
            }

            if (visible)
            {
                this.StackPanelPinionWheelModule.Visibility = Visibility.Visible;
                this.BorderPinionWheelModule.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelPinionWheelModule.Visibility = Visibility.Hidden;
                this.BorderPinionWheelModule.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// The title is built from two looked-up parts, giving e.g. "Hysteresis, End limits"; the
        /// value is followed by the end limits unit, and the row is visible only with the EndLimits
        /// bit.
        /// </summary>
        private void UpdateHysteresisPosition()
        {
            //Visibility
            bool visibility = false;
            this.TextBlockHysteresisPosition.Text = CultureHandler.GetText("Hysteresis") + ", " + CultureHandler.GetText("End limits");
            this.TextBlockHysteresisPosition_Setting.Text = this.setupHysteresisPosition.ToString() + " " + this.setupUnitEndLimitsId;

            if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.EndLimits))
            {
                visibility = true;
            }

            if (visibility)
            {
                this.StackPanelHysteresisPosition.Visibility = Visibility.Visible;
                this.BorderHysteresisPosition.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelHysteresisPosition.Visibility = Visibility.Hidden;
                this.BorderHysteresisPosition.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// The maximum number of acknowledges is shown only with the EndLimits bit; its text is set
        /// either way.
        /// </summary>
        private void UpdateMaxAcknowledges()
        {
            bool visible = false;
            this.TextBlockMaxAcknowledges_Setting.Text = this.setupMaxAcknowledges.ToString();

            if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.EndLimits))
            {
                visible = true;
            }

            if (visible)
            {
                this.StackPanelMaxAcknowledges.Visibility = Visibility.Visible;
                this.BorderMaxAcknowledges.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelMaxAcknowledges.Visibility = Visibility.Hidden;
                this.BorderMaxAcknowledges.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// The title is built from two looked-up parts and the value is followed by "%", e.g. 10
        /// gives "10 %". The row is visible when either overspeed or acceleration is enabled.
        /// </summary>
        private void UpdateHysteresisSpeedAcc()
        {
            //Visibility
            bool visibility = false;
            this.TextBlockHysteresisSpeedAcc.Text = CultureHandler.GetText("Hysteresis") + ", " + CultureHandler.GetText("Speed and acceleration");
            this.TextBlockHysteresisSpeedAcc_Setting.Text = this.setupHysteresisSpeedAcc.ToString() + " " + this.setupUnitPercentId;

            if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.Overspeed) || ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.Acceleration))
            {
                visibility = true;
            }


            if (visibility)
            {
                this.StackPanelHysteresisSpeedAcc.Visibility = Visibility.Visible;
                this.BorderHysteresisSpeedAcc.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelHysteresisSpeedAcc.Visibility = Visibility.Hidden;
                this.BorderHysteresisSpeedAcc.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// The setting text is only refreshed when standstill is enabled, so a hidden row keeps its
        /// earlier text; CreatePDF writes "Not configured" for hidden rows and never reads it.
        /// </summary>
        private void UpdateStandstill()
        {
            //Visibility
            if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.Standstill))
            {
                // Example: maximum movement 5, unit "mm" and time 200 give "5 mm, 200 ms"; with an
                // empty unit this reads "5 , 200 ms".
                this.TextBlockStandstill_Setting.Text = this.standstillMaximumMovement.ToString() + " " + this.setupUnitStandstillId + ", "
                    + this.standstillMaximumTimeMovement.ToString() + " " + this.setupUnitTimeId;

                this.TextBlockStandstill_Output.Text = this.standstillDigitalOutputId;

                this.StackPanelStandstill.Visibility = Visibility.Visible;
                this.BorderStandstill.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelStandstill.Visibility = Visibility.Hidden;
                this.BorderStandstill.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Sets the end limit rows, the position limitation row, the zero set and zero set enable
        /// rows and the two end limit setting texts. The outcome depends on the EndLimits bit,
        /// setupZeroPosition, endLimitsCounts, dataFormatVersion and externalFDIReset, checked in
        /// that order below.
        /// </summary>
        private void UpdateEndLimits()
        {
            //Visibility - General
            if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.EndLimits) || this.setupZeroPosition)
            {
                // The device's end limit name is appended only without zero position, e.g. "End
                // limit 1 - Door"; with zero position, or an empty name, the bare title is shown.
                if (this.setupZeroPosition == false)
                {
                    this.TextBlockEndLimits1.Text = CultureHandler.GetText("End limit 1");
                    if (this.endLimitsName1 != "") TextBlockEndLimits1.Text += " - " + this.endLimitsName1;
                }
                else
                {
                    this.TextBlockEndLimits1.Text = CultureHandler.GetText("End limit 1");
                }
                // The output text is set even when the output code was unknown, which leaves the
                // output cell empty while the row is visible.
                this.TextBlockEndLimits1_Output.Text = this.endLimitsDigitalOutput1Id;
                this.StackPanelEndLimits1.Visibility = Visibility.Visible;
                this.BorderEndLimits1.Visibility = Visibility.Visible;
                // The second end limit row needs a count above 1; a count of 0 from a failed read
                // hides it just like a count of 1.
                if (this.endLimitsCounts > 1)
                {
                    if (this.setupZeroPosition == false)
                    {
                        this.TextBlockEndLimits2.Text = CultureHandler.GetText("End limit 2");
                        if (this.endLimitsName2 != "") TextBlockEndLimits2.Text += " - " + this.endLimitsName2;
                    }
                    else
                    {
                        this.TextBlockEndLimits2.Text = CultureHandler.GetText("End limit 2");
                    }
                    this.TextBlockEndLimits2_Output.Text = this.endLimitsDigitalOutput2Id;
                    this.StackPanelEndLimits2.Visibility = Visibility.Visible;
                    this.BorderEndLimits2.Visibility = Visibility.Visible;

                }
                else
                {
                    this.StackPanelEndLimits2.Visibility = Visibility.Hidden;
                    this.BorderEndLimits2.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                this.StackPanelEndLimits1.Visibility = Visibility.Hidden;
                this.BorderEndLimits1.Visibility = Visibility.Hidden;
                this.StackPanelEndLimits2.Visibility = Visibility.Hidden;
                this.BorderEndLimits2.Visibility = Visibility.Hidden;
            }

            // The position limitation row says "Zero set" when end limits run with zero position
            // and "End limits" otherwise; without the EndLimits bit it is hidden even when
            // setupZeroPosition is set.
            if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.EndLimits) && this.setupZeroPosition)
            {
                this.TextBlockEndLimitsOperatingRange.Text = CultureHandler.GetText("Position limitation");
                this.TextBlockEndLimitsOperatingRange_Setting.Text = CultureHandler.GetText("Zero set");
                this.StackPanelEndLimitsOperatingRange.Visibility = Visibility.Visible;
                this.BorderEndLimitsOperatingRange.Visibility = Visibility.Visible;
            }
            else if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.EndLimits))
            {
                this.TextBlockEndLimitsOperatingRange.Text = CultureHandler.GetText("Position limitation");
                this.TextBlockEndLimitsOperatingRange_Setting.Text = CultureHandler.GetText("End limits");
                this.StackPanelEndLimitsOperatingRange.Visibility = Visibility.Visible;
                this.BorderEndLimitsOperatingRange.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelEndLimitsOperatingRange.Visibility = Visibility.Hidden;
                this.BorderEndLimitsOperatingRange.Visibility = Visibility.Hidden;
            }

            if (this.setupZeroPosition)
            {
                // With zero position, format version 3 shows the zero set rows only when
                // externalFDIReset is set, version 2 always shows them, and any other version
                // hides them.
                if (this.dataFormatVersion == 3 && this.externalFDIReset == false)
                {
                    this.StackPanelZeroSet.Visibility = Visibility.Hidden;
                    this.BorderZeroSet.Visibility = Visibility.Hidden;
                    this.StackPanelZeroSetEnable.Visibility = Visibility.Hidden;
                    this.BorderZeroSetEnable.Visibility = Visibility.Hidden;
                }
                else if (this.dataFormatVersion == 3 && this.externalFDIReset == true)
                {
                    this.StackPanelZeroSet.Visibility = Visibility.Visible;
                    this.BorderZeroSet.Visibility = Visibility.Visible;
                    this.StackPanelZeroSetEnable.Visibility = Visibility.Visible;
                    this.BorderZeroSetEnable.Visibility = Visibility.Visible;
                }
                else if (this.dataFormatVersion == 2)
                {
                    this.StackPanelZeroSet.Visibility = Visibility.Visible;
                    this.BorderZeroSet.Visibility = Visibility.Visible;
                    this.StackPanelZeroSetEnable.Visibility = Visibility.Visible;
                    this.BorderZeroSetEnable.Visibility = Visibility.Visible;
                }
                else
                {
                    this.StackPanelZeroSet.Visibility = Visibility.Hidden;
                    this.BorderZeroSet.Visibility = Visibility.Hidden;
                    this.StackPanelZeroSetEnable.Visibility = Visibility.Hidden;
                    this.BorderZeroSetEnable.Visibility = Visibility.Hidden;
                }

                // Input codes are turned into labels with the same mask scheme as the other
                // inputs; an unknown code gives an empty input cell.
                this.TextBlockZeroSet_Input.Text = GetDigitalInputIdName(this.setupZeroSetDigitalInputId);
                this.TextBlockZeroSetEnable_Input.Text = GetDigitalInputIdName(this.setupZeroSetEnableInput);

                string zeroSetDuration = "";
                string zeroSetEnableDuration = "";
                // Version 2 shows the device's zero set pulse duration and a fixed 1000 ms for
                // enable; version 3 shows fixed 1000 ms and 4000 ms. For other versions both are
                // empty and the texts end in " ms" with no number.
                if (this.dataFormatVersion == 2)
                {
                    zeroSetDuration = this.setupZeroSetPulseDuration.ToString();
                    zeroSetEnableDuration = "1000";
                }
                else if (this.dataFormatVersion == 3)
                {
                    zeroSetDuration = "1000";
                    zeroSetEnableDuration = "4000";
                }

                this.TextBlockZeroSet.Text = CultureHandler.GetText("Zero set");
                this.TextBlockZeroSetEnable.Text = CultureHandler.GetText("Zero set enable");
                // Example for version 2 with a pulse duration of 300: "Zero set method 300 ms" and
                // "Zero set enable method 1000 ms".
                this.TextBlockZeroSet_Setting.Text = CultureHandler.GetText("Zero set method") + " " + zeroSetDuration + " ms";
                this.TextBlockZeroSetEnable_Setting.Text = CultureHandler.GetText("Zero set enable method") + " " + zeroSetEnableDuration + " ms";
            }
            else
            {
                // Without zero position the same two rows are relabelled as end limit set rows,
                // with empty settings and inputs unless the version 3 case below fills them.
                this.TextBlockZeroSet.Text = CultureHandler.GetText("End limit set");
                this.TextBlockZeroSetEnable.Text = CultureHandler.GetText("End limit enable set");
                this.TextBlockZeroSet_Setting.Text = "";
                this.TextBlockZeroSetEnable_Setting.Text = "";
                this.TextBlockZeroSet_Input.Text = "";
                this.TextBlockZeroSetEnable_Input.Text = "";

                // Only format version 3 with externalFDIReset shows these rows, with fixed texts
                // naming F-DI2 for both and durations of "1/2/3 s" and "5 s"; the device's zero
                // set values are not used here.
                if (this.dataFormatVersion == 3 && this.externalFDIReset == true)
                {
                    this.TextBlockZeroSet_Setting.Text = CultureHandler.GetText("End limit set method") + " 1/2/3 s";
                    this.TextBlockZeroSet_Input.Text = "F-DI2";
                    this.TextBlockZeroSetEnable_Setting.Text = CultureHandler.GetText("End limit set method") + " 5 s";
                    this.TextBlockZeroSetEnable_Input.Text = "F-DI2";
                    this.StackPanelZeroSet.Visibility = Visibility.Visible;
                    this.BorderZeroSet.Visibility = Visibility.Visible;
                    this.StackPanelZeroSetEnable.Visibility = Visibility.Visible;
                    this.BorderZeroSetEnable.Visibility = Visibility.Visible;
                }
                else
                {
                    this.StackPanelZeroSet.Visibility = Visibility.Hidden;
                    this.BorderZeroSet.Visibility = Visibility.Hidden;
                    this.StackPanelZeroSetEnable.Visibility = Visibility.Hidden;
                    this.BorderZeroSetEnable.Visibility = Visibility.Hidden;
                }
            }

            //Visibility - End limit 1
            if (this.endLimitsCounts == 1)
            {
                // One end limit reads "In use" and clears the second setting; two end limits show
                // either the operating range limits (zero position) or "In use" twice; any other
                // count clears both settings.
                this.TextBlockEndLimits1_Setting.Text = CultureHandler.GetText("In use");
                this.TextBlockEndLimits2_Setting.Text = "";
            }
            else if (this.endLimitsCounts == 2)
            {
                if (this.setupZeroPosition)
                {
                    // Example: limits 500 and -500 with operating range unit "mm" give "500 mm"
                    // for end limit 1 and "-500 mm" for end limit 2.
                    string EL1 = this.endLimitsOperatingRangeZeroPositionPos + " " + this.setupUnitOperatingRangeId;
                    string EL2 = this.endLimitsOperatingRangeZeroPositionNeg + " " + this.setupUnitOperatingRangeId;
                    this.TextBlockEndLimits1_Setting.Text = EL1;
                    this.TextBlockEndLimits2_Setting.Text = EL2;
                }
                else
                {
                    this.TextBlockEndLimits1_Setting.Text = CultureHandler.GetText("In use");
                    this.TextBlockEndLimits2_Setting.Text = CultureHandler.GetText("In use");
                }
            }
            else
            {
                this.TextBlockEndLimits1_Setting.Text = "";
                this.TextBlockEndLimits2_Setting.Text = "";
            }
        }

        /// <summary>
        /// Fills the first overspeed row and, when an output for the additional overspeed was
        /// decoded, the second one. Each row's two limits are paired with the two direction labels.
        /// </summary>
        private void UpdateOverspeed()
        {
            //Visibility - Overspeed
            if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.Overspeed))
            {
                // The speed unit is put in brackets after the title, e.g. "Overspeed (rpm)"; an
                // empty unit gives "Overspeed ()".
                this.TextBlockOverspeed1.Text = CultureHandler.GetText("Overspeed") + " (" + this.setupUnitSpeedId + ")";
                this.TextBlockOverspeed1_1_Setting.TextBlockText = this.overspeed0SpeedLimit1.ToString();
                this.TextBlockOverspeed1_1_Setting.Direction = this.setupDirection1Id;
                this.TextBlockOverspeed1_2_Setting.TextBlockText = this.overspeed0SpeedLimit2.ToString();
                this.TextBlockOverspeed1_2_Setting.Direction = this.setupDirection2Id;
                this.TextBlockOverspeed1_Output.Text = this.overspeed0DigitalOutputId;
                this.StackPanelOverspeed1.Visibility = Visibility.Visible;
                this.BorderOverspeed1.Visibility = Visibility.Visible;
                // The additional row depends on its output label, not on a separate function bit;
                // an empty label from an unknown code or failed read hides it.
                if (this.overspeed1DigitalOutputId != "")
                {
                    this.TextBlockOverspeed2.Text = CultureHandler.GetText("Add. overspeed") + " (" + this.setupUnitSpeedId + ")";
                    this.TextBlockOverspeed2_1_Setting.TextBlockText = this.overspeed1SpeedLimit1.ToString();
                    this.TextBlockOverspeed2_1_Setting.Direction = this.setupDirection1Id;
                    this.TextBlockOverspeed2_2_Setting.TextBlockText = this.overspeed1SpeedLimit2.ToString();
                    this.TextBlockOverspeed2_2_Setting.Direction = this.setupDirection2Id;
                    this.TextBlockOverspeed2_Input.Text = this.overspeed1DigitalInputId;
                    this.TextBlockOverspeed2_Output.Text = this.overspeed1DigitalOutputId;
                    this.StackPanelOverspeed2.Visibility = Visibility.Visible;
                    this.BorderOverspeed2.Visibility = Visibility.Visible;
                }
                else
                {
                    this.StackPanelOverspeed2.Visibility = Visibility.Hidden;
                    this.BorderOverspeed2.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                // When overspeed is disabled the titles are reset without a unit, because
                // CreatePDF still copies the titles of hidden rows into the report's function
                // column.
                this.TextBlockOverspeed1.Text = CultureHandler.GetText("Overspeed");
                this.TextBlockOverspeed2.Text = CultureHandler.GetText("Add. overspeed");
                this.StackPanelOverspeed1.Visibility = Visibility.Hidden;
                this.BorderOverspeed1.Visibility = Visibility.Hidden;
                this.StackPanelOverspeed2.Visibility = Visibility.Hidden;
                this.BorderOverspeed2.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Same structure as UpdateOverspeed for the acceleration limits, titled with the
        /// acceleration unit and driven by the Acceleration bit and the additional acceleration
        /// output.
        /// </summary>
        private void UpdateAcceleration()
        {
            //Visibility - Acceleration
            if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.Acceleration))
            {
                this.TextBlockAcceleration1.Text = CultureHandler.GetText("Acceleration") + " (" + this.setupUnitAccelerationId + ")";
                this.TextBlockAcceleration1_1_Setting.TextBlockText = this.acceleration0SpeedLimit1.ToString();
                this.TextBlockAcceleration1_1_Setting.Direction = this.setupDirection1Id;
                this.TextBlockAcceleration1_2_Setting.TextBlockText = this.acceleration0SpeedLimit2.ToString();
                this.TextBlockAcceleration1_2_Setting.Direction = this.setupDirection2Id;
                this.TextBlockAcceleration1_Output.Text = this.acceleration0DigitalOutputId;
                this.StackPanelAcceleration1.Visibility = Visibility.Visible;
                this.BorderAcceleration1.Visibility = Visibility.Visible;
                // As with overspeed, the additional acceleration row appears only when its output
                // label is non-empty.
                if (this.acceleration1DigitalOutputId != "")
                {
                    this.TextBlockAcceleration2.Text = CultureHandler.GetText("Add. acceleration") + " (" + this.setupUnitAccelerationId + ")";
                    this.TextBlockAcceleration2_1_Setting.TextBlockText = this.acceleration1SpeedLimit1.ToString();
                    this.TextBlockAcceleration2_1_Setting.Direction = this.setupDirection1Id;
                    this.TextBlockAcceleration2_2_Setting.TextBlockText = this.acceleration1SpeedLimit2.ToString();
                    this.TextBlockAcceleration2_2_Setting.Direction = this.setupDirection2Id;
                    this.TextBlockAcceleration2_Input.Text = this.acceleration1DigitalInputId;
                    this.TextBlockAcceleration2_Output.Text = this.acceleration1DigitalOutputId;
                    this.StackPanelAcceleration2.Visibility = Visibility.Visible;
                    this.BorderAcceleration2.Visibility = Visibility.Visible;
                }
                else
                {
                    this.StackPanelAcceleration2.Visibility = Visibility.Hidden;
                    this.BorderAcceleration2.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                this.TextBlockAcceleration1.Text = CultureHandler.GetText("Acceleration");
                this.TextBlockAcceleration2.Text = CultureHandler.GetText("Add. acceleration");
                this.StackPanelAcceleration1.Visibility = Visibility.Hidden;
                this.BorderAcceleration1.Visibility = Visibility.Hidden;
                this.StackPanelAcceleration2.Visibility = Visibility.Hidden;
                this.BorderAcceleration2.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Assigns the two relay outputs RO1 and RO2 to functions from setupDigitalOutputTypeId and
        /// the function bits. A type of 0 or below hides both rows.
        /// </summary>
        private void UpdateDigitalOutputSignalOutput()
        {
            if (this.setupDigitalOutputTypeId > 0)
            {
                // Type 1 maps RO1 to end limit 1 and RO2 to end limit 2, the second row only when
                // exactly two end limits are configured.
                if (this.setupDigitalOutputTypeId == 1)
                {
                    this.TextDigitalOutputSignalOutput_Setting.Text = CultureHandler.GetText("End limit 1");
                    this.TextDigitalOutputSignalOutput_Output.Text = "RO1";
                    this.StackPanelDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                    this.BorderDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                    if (this.endLimitsCounts == 2)
                    {
                        this.TextDigitalOutputSignalOutput2_Setting.Text = CultureHandler.GetText("End limit 2");
                        this.TextDigitalOutputSignalOutput2_Output.Text = "RO2";
                        this.StackPanelDigitalOutputSignalOutput2.Visibility = Visibility.Visible;
                        this.BorderDigitalOutputSignalOutput2.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.StackPanelDigitalOutputSignalOutput2.Visibility = Visibility.Hidden;
                        this.BorderDigitalOutputSignalOutput2.Visibility = Visibility.Hidden;
                    }
                }
                else
                {
                    // Any other positive type maps by function bits: both bits give overspeed on
                    // RO1 and acceleration on RO2, overspeed alone gives RO1 only, and every other
                    // case, including neither bit, shows acceleration on RO2 in the first row.
                    if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.Overspeed)
                        && ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.Acceleration))
                    {
                        this.TextDigitalOutputSignalOutput_Setting.Text = CultureHandler.GetText("Overspeed");
                        this.TextDigitalOutputSignalOutput_Output.Text = "RO1";
                        this.TextDigitalOutputSignalOutput2_Setting.Text = CultureHandler.GetText("Acceleration");
                        this.TextDigitalOutputSignalOutput2_Output.Text = "RO2";
                        this.StackPanelDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                        this.BorderDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                        this.StackPanelDigitalOutputSignalOutput2.Visibility = Visibility.Visible;
                        this.BorderDigitalOutputSignalOutput2.Visibility = Visibility.Visible;
                    }
                    else if (ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.Overspeed)
                        && !ConvertHandler.IsBitSet(this.setupFunction, (int)ConfigurationFunctionBitPos.Acceleration))
                    {
                        this.TextDigitalOutputSignalOutput_Setting.Text = CultureHandler.GetText("Overspeed");
                        this.TextDigitalOutputSignalOutput_Output.Text = "RO1";
                        this.StackPanelDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                        this.BorderDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                        this.StackPanelDigitalOutputSignalOutput2.Visibility = Visibility.Hidden;
                        this.BorderDigitalOutputSignalOutput2.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        this.TextDigitalOutputSignalOutput_Setting.Text = CultureHandler.GetText("Acceleration");
                        this.TextDigitalOutputSignalOutput_Output.Text = "RO2";
                        this.StackPanelDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                        this.BorderDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                        this.StackPanelDigitalOutputSignalOutput2.Visibility = Visibility.Hidden;
                        this.BorderDigitalOutputSignalOutput2.Visibility = Visibility.Hidden;
                    }
                }
            }
            else
            {
                this.StackPanelDigitalOutputSignalOutput.Visibility = Visibility.Hidden;
                this.BorderDigitalOutputSignalOutput.Visibility = Visibility.Hidden;
                this.StackPanelDigitalOutputSignalOutput2.Visibility = Visibility.Hidden;
                this.BorderDigitalOutputSignalOutput2.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// The row is shown whenever the status monitoring label is non-empty; the label is looked
        /// up through CultureHandler.GetText and the output is always "DO".
        /// </summary>
        private void UpdateStatusMonitoringType()
        {
            if (this.setupStatusMonitoringTypeId != "")
            {
                this.TextDigitalOutputStatusMonitoring_Setting.Text = CultureHandler.GetText(this.setupStatusMonitoringTypeId);
                this.TextDigitalOutputStatusMonitoring_Output.Text = "DO";
                this.StackPanelDigitalOutputStatusMonitoring.Visibility = Visibility.Visible;
                this.BorderDigitalOutputStatusMonitoring.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelDigitalOutputStatusMonitoring.Visibility = Visibility.Hidden;
                this.BorderDigitalOutputStatusMonitoring.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// The alarm reset row appears when either the input or the reset type was decoded, so one
        /// of the two cells may be empty, e.g. a known input with an unknown type.
        /// </summary>
        private void UpdateDigitalInputReset()
        {
            //Visibility - Alarm reset
            if (this.setupAlarmResetDigitalInputId != "" || this.setupAlarmResetDigitalInputTypeId != "")
            {
                this.TextDigitalInputReset_Setting.Text = this.setupAlarmResetDigitalInputTypeId;
                this.TextDigitalInputReset_Input.Text = this.setupAlarmResetDigitalInputId;
                this.StackPanelDigitalInputReset.Visibility = Visibility.Visible;
                this.BorderDigitalInputReset.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelDigitalInputReset.Visibility = Visibility.Hidden;
                this.BorderDigitalInputReset.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// The automatic reset row shows only for the end limits flag, which
        /// UpdateDigitalInputReset does not consider.
        /// </summary>
        private void UpdateAutomaticReset()
        {
            //Visibility - Automatic reset
            if (this.setupAlarmResetAutomaticEndLimits == true)
            {
                this.TextAutomaticReset_Setting.Text = CultureHandler.GetText("End limits");
                this.StackPanelAutomaticReset.Visibility = Visibility.Visible;
                this.BorderAutomaticReset.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelAutomaticReset.Visibility = Visibility.Hidden;
                this.BorderAutomaticReset.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Joins the looked-up names of the set power cycle flags with ", ", e.g. standstill and
        /// acceleration give "Standstill, Acceleration". The text is cleared first so an earlier
        /// call leaves nothing behind.
        /// </summary>
        private void UpdatePowerCycleReset()
        {
            //Visibility - Power cycle reset (2)
            this.TextPowerCycleReset_Setting.Text = "";
            if (this.setupAlarmResetPowerCycleStandstill == true || this.setupAlarmResetPowerCycleOverspeed == true || this.setupAlarmResetPowerCycleAcceleration == true)
            {
                if (this.setupAlarmResetPowerCycleStandstill == true)
                {
                    this.TextPowerCycleReset_Setting.Text = CultureHandler.GetText("Standstill");
                }

                // A separator is needed only if standstill was already written, since standstill
                // is always the first entry.
                if (this.setupAlarmResetPowerCycleOverspeed == true)
                {
                    if (this.setupAlarmResetPowerCycleStandstill == true)
                    {
                        this.TextPowerCycleReset_Setting.Text += ", ";
                    }

                    this.TextPowerCycleReset_Setting.Text += CultureHandler.GetText("Overspeed");
                }

                if (this.setupAlarmResetPowerCycleAcceleration == true)
                {
                    // Acceleration is last and needs a separator if either earlier entry was
                    // written.
                    if (this.setupAlarmResetPowerCycleStandstill == true || this.setupAlarmResetPowerCycleOverspeed == true)
                    {
                        this.TextPowerCycleReset_Setting.Text += ", ";
                    }

                    this.TextPowerCycleReset_Setting.Text += CultureHandler.GetText("Acceleration");
                }

                this.StackPanelPowerCycleReset.Visibility = Visibility.Visible;
                this.BorderPowerCycleReset.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelPowerCycleReset.Visibility = Visibility.Hidden;
                this.BorderPowerCycleReset.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Builds the safety report from an embedded DOCX template: fills its placeholders from the
        /// fields and from the texts and visibilities the Update methods set, looks up the
        /// template's fixed words through CultureHandler.GetText, lets the user save it as PDF and
        /// then shuts the application down. It must run on the UI thread after the Update methods.
        /// </summary>
        private void CreatePDF(bool validated)
        {
            //Get the assembly holding the report templates
            var assembly = Assembly.GetExecutingAssembly();
            // The validated flag only chooses between two embedded templates; the placeholder
            // filling below is the same for both.
            string docName = "VelleLia.FSIMonitor.CRCApp.Templates.Safety_report_0.docx";
            if (validated) docName = "VelleLia.FSIMonitor.CRCApp.Templates.Safety_report_1.docx";
            
            //Load the resource as a stream
            Stream templateFile = assembly.GetManifestResourceStream(docName);
            // GetManifestResourceStream returns null when the name does not match an embedded
            // resource, and the StreamReader constructor then throws before a document exists, so
            // these names must match the embedded template names.
            StreamReader reader = new StreamReader(templateFile);
            Document doc = new Document();
            // The Spire.Doc Document is loaded from the same resource stream as a DOCX file.
            doc.LoadFromStream(templateFile, FileFormat.Docx);

            // The two true arguments of Spire.Doc's Replace request case-sensitive, whole-word
            // matching, and every occurrence in the document is replaced. The machine name is
            // trimmed of trailing spaces here because Update_Delegate keeps them.
            doc.Replace("[Machine name]", machine.TrimEnd(' '), true, true);
            doc.Replace("[Date]", lastConfigured, true, true);
            doc.Replace("[User]", lastConfiguredBy, true, true);
            doc.Replace("[Ratio1]", this.setupUnitRatio1.ToString(), true, true);
            doc.Replace("[Ratio2]", this.setupUnitRatio2.ToString(), true, true);
            // The circumference is filled from the raw field and unit, independent of whether its
            // row is visible, so the report always states it.
            doc.Replace("[Circumference]", this.setupUnitCircumference.ToString() + " " + this.setupUnitPositionFixedId, true, true);

            // Each of the 21 numbered rows follows one pattern: a visible row copies its title,
            // setting, input and output texts; a hidden row copies only its title and writes "Not
            // configured" with empty input and output.
            string not_configured = CultureHandler.GetText("Not configured");
            // Example: with the ratio row visible and ratio 5 : 2, [Function1] gets the ratio
            // title and [Setting1] gets "5 : 2"; hidden, [Setting1] gets the looked-up "Not
            // configured".
            if (StackPanelRatio.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function1]", TextBlockRatio.Text, true, true);
                doc.Replace("[Setting1]", this.TextBlockRatio_Setting.Text, true, true);
                doc.Replace("[Input1]", this.TextBlockRatio_Input.Text, true, true);
                doc.Replace("[Output1]", this.TextBlockRatio_Output.Text, true, true);
            }
            else
            {
                // The title is copied even for hidden rows, so the report lists every function
                // whether configured or not.
                doc.Replace("[Function1]", TextBlockRatio.Text, true, true);
                doc.Replace("[Setting1]", not_configured, true, true);
                doc.Replace("[Input1]", "", true, true);
                doc.Replace("[Output1]", "", true, true);
            }

            if (StackPanelCircumference.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function2]", TextBlockCircumference.Text, true, true);
                doc.Replace("[Setting2]", this.TextBlockCircumference_Setting.Text, true, true);
                doc.Replace("[Input2]", this.TextBlockCircumference_Input.Text, true, true);
                doc.Replace("[Output2]", this.TextBlockCircumference_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function2]", TextBlockCircumference.Text, true, true);
                doc.Replace("[Setting2]", not_configured, true, true);
                doc.Replace("[Input2]", "", true, true);
                doc.Replace("[Output2]", "", true, true);
            }

            if (StackPanelHysteresisPosition.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function3]", TextBlockHysteresisPosition.Text, true, true);
                doc.Replace("[Setting3]", this.TextBlockHysteresisPosition_Setting.Text, true, true);
                doc.Replace("[Input3]", this.TextBlockHysteresisPosition_Input.Text, true, true);
                doc.Replace("[Output3]", this.TextBlockHysteresisPosition_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function3]", TextBlockHysteresisPosition.Text, true, true);
                doc.Replace("[Setting3]", not_configured, true, true);
                doc.Replace("[Input3]", "", true, true);
                doc.Replace("[Output3]", "", true, true);
            }

            if (StackPanelMaxAcknowledges.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function4]", TextBlockMaxAcknowledges.Text, true, true);
                doc.Replace("[Setting4]", this.TextBlockMaxAcknowledges_Setting.Text, true, true);
                doc.Replace("[Input4]", this.TextBlockMaxAcknowledges_Input.Text, true, true);
                doc.Replace("[Output4]", this.TextBlockMaxAcknowledges_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function4]", TextBlockMaxAcknowledges.Text, true, true);
                doc.Replace("[Setting4]", not_configured, true, true);
                doc.Replace("[Input4]", "", true, true);
                doc.Replace("[Output4]", "", true, true);
            }

            if (StackPanelHysteresisSpeedAcc.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function5]", TextBlockHysteresisSpeedAcc.Text, true, true);
                doc.Replace("[Setting5]", this.TextBlockHysteresisSpeedAcc_Setting.Text, true, true);
                doc.Replace("[Input5]", this.TextBlockHysteresisSpeedAcc_Input.Text, true, true);
                doc.Replace("[Output5]", this.TextBlockHysteresisSpeedAcc_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function5]", TextBlockHysteresisSpeedAcc.Text, true, true);
                doc.Replace("[Setting5]", not_configured, true, true);
                doc.Replace("[Input5]", "", true, true);
                doc.Replace("[Output5]", "", true, true);
            }

            if (StackPanelStandstill.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function6]", TextBlockStandstill.Text, true, true);
                doc.Replace("[Setting6]", this.TextBlockStandstill_Setting.Text, true, true);
                doc.Replace("[Input6]", this.TextBlockStandstill_Input.Text, true, true);
                doc.Replace("[Output6]", this.TextBlockStandstill_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function6]", TextBlockStandstill.Text, true, true);
                doc.Replace("[Setting6]", not_configured, true, true);
                doc.Replace("[Input6]", "", true, true);
                doc.Replace("[Output6]", "", true, true);
            }

            if (StackPanelEndLimitsOperatingRange.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function7]", TextBlockEndLimitsOperatingRange.Text, true, true);
                doc.Replace("[Setting7]", this.TextBlockEndLimitsOperatingRange_Setting.Text, true, true);
                doc.Replace("[Input7]", this.TextBlockEndLimitsOperatingRange_Input.Text, true, true);
                doc.Replace("[Output7]", this.TextBlockEndLimitsOperatingRange_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function7]", TextBlockEndLimitsOperatingRange.Text, true, true);
                doc.Replace("[Setting7]", not_configured, true, true);
                doc.Replace("[Input7]", "", true, true);
                doc.Replace("[Output7]", "", true, true);
            }

            if (StackPanelEndLimits1.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function8]", TextBlockEndLimits1.Text, true, true);
                doc.Replace("[Setting8]", this.TextBlockEndLimits1_Setting.Text, true, true);
                doc.Replace("[Input8]", this.TextBlockEndLimits1_Input.Text, true, true);
                doc.Replace("[Output8]", this.TextBlockEndLimits1_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function8]", TextBlockEndLimits1.Text, true, true);
                doc.Replace("[Setting8]", not_configured, true, true);
                doc.Replace("[Input8]", "", true, true);
                doc.Replace("[Output8]", "", true, true);
            }

            if (StackPanelEndLimits2.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function9]", TextBlockEndLimits2.Text, true, true);
                doc.Replace("[Setting9]", this.TextBlockEndLimits2_Setting.Text, true, true);
                doc.Replace("[Input9]", this.TextBlockEndLimits2_Input.Text, true, true);
                doc.Replace("[Output9]", this.TextBlockEndLimits2_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function9]", TextBlockEndLimits2.Text, true, true);
                doc.Replace("[Setting9]", not_configured, true, true);
                doc.Replace("[Input9]", "", true, true);
                doc.Replace("[Output9]", "", true, true);
            }

            if (StackPanelOverspeed1.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function10]", TextBlockOverspeed1.Text, true, true);
                // Overspeed and acceleration settings are rebuilt from the limit texts and
                // direction labels, e.g. limits 120 and 100 with code 1 give "120 CW, 100 CCW".
                doc.Replace("[Setting10]", this.TextBlockOverspeed1_1_Setting.TextBlockText + " " + this.setupDirection1Id + ", "
                    + this.TextBlockOverspeed1_2_Setting.TextBlockText + " " + this.setupDirection2Id, true, true);
                doc.Replace("[Input10]", this.TextBlockOverspeed1_Input.Text, true, true);
                doc.Replace("[Output10]", this.TextBlockOverspeed1_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function10]", TextBlockOverspeed1.Text, true, true);
                doc.Replace("[Setting10]", not_configured, true, true);
                doc.Replace("[Input10]", "", true, true);
                doc.Replace("[Output10]", "", true, true);
            }

            if (StackPanelOverspeed2.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function11]", TextBlockOverspeed2.Text, true, true);
                doc.Replace("[Setting11]", this.TextBlockOverspeed2_1_Setting.TextBlockText + " " + this.setupDirection1Id + ", "
                    + this.TextBlockOverspeed2_2_Setting.TextBlockText + " " + this.setupDirection2Id, true, true);
                doc.Replace("[Input11]", this.TextBlockOverspeed2_Input.Text, true, true);
                doc.Replace("[Output11]", this.TextBlockOverspeed2_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function11]", TextBlockOverspeed2.Text, true, true);
                doc.Replace("[Setting11]", not_configured, true, true);
                doc.Replace("[Input11]", "", true, true);
                doc.Replace("[Output11]", "", true, true);
            }

            if (StackPanelAcceleration1.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function12]", TextBlockAcceleration1.Text, true, true);
                doc.Replace("[Setting12]", this.TextBlockAcceleration1_1_Setting.TextBlockText + " " + this.setupDirection1Id + ", "
                    + this.TextBlockAcceleration1_2_Setting.TextBlockText + " " + this.setupDirection2Id, true, true);
                doc.Replace("[Input12]", this.TextBlockAcceleration1_Input.Text, true, true);
                doc.Replace("[Output12]", this.TextBlockAcceleration1_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function12]", TextBlockAcceleration1.Text, true, true);
                doc.Replace("[Setting12]", not_configured, true, true);
                doc.Replace("[Input12]", "", true, true);
                doc.Replace("[Output12]", "", true, true);
            }

            if (StackPanelAcceleration2.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function13]", TextBlockAcceleration2.Text, true, true);
                doc.Replace("[Setting13]", this.TextBlockAcceleration2_1_Setting.TextBlockText + " " + this.setupDirection1Id + ", "
                    + this.TextBlockAcceleration2_2_Setting.TextBlockText + " " + this.setupDirection2Id, true, true);
                doc.Replace("[Input13]", this.TextBlockAcceleration2_Input.Text, true, true);
                doc.Replace("[Output13]", this.TextBlockAcceleration2_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function13]", TextBlockAcceleration2.Text, true, true);
                doc.Replace("[Setting13]", not_configured, true, true);
                doc.Replace("[Input13]", "", true, true);
                doc.Replace("[Output13]", "", true, true);
            }

            if (StackPanelDigitalOutputSignalOutput.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function14]", TextDigitalOutputSignalOutput.Text, true, true);
                doc.Replace("[Setting14]", this.TextDigitalOutputSignalOutput_Setting.Text, true, true);
                doc.Replace("[Input14]", this.TextDigitalOutputSignalOutput_Input.Text, true, true);
                doc.Replace("[Output14]", this.TextDigitalOutputSignalOutput_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function14]", TextDigitalOutputSignalOutput.Text, true, true);
                doc.Replace("[Setting14]", not_configured, true, true);
                doc.Replace("[Input14]", "", true, true);
                doc.Replace("[Output14]", "", true, true);
            }

            if (StackPanelDigitalOutputSignalOutput2.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function15]", TextDigitalOutputSignalOutput2.Text, true, true);
                doc.Replace("[Setting15]", this.TextDigitalOutputSignalOutput2_Setting.Text, true, true);
                doc.Replace("[Input15]", this.TextDigitalOutputSignalOutput2_Input.Text, true, true);
                doc.Replace("[Output15]", this.TextDigitalOutputSignalOutput2_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function15]", TextDigitalOutputSignalOutput2.Text, true, true);
                doc.Replace("[Setting15]", not_configured, true, true);
                doc.Replace("[Input15]", "", true, true);
                doc.Replace("[Output15]", "", true, true);
            }

            if (StackPanelDigitalOutputStatusMonitoring.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function16]", TextDigitalOutputStatusMonitoring.Text, true, true);
                doc.Replace("[Setting16]", this.TextDigitalOutputStatusMonitoring_Setting.Text, true, true);
                doc.Replace("[Input16]", this.TextDigitalOutputStatusMonitoring_Input.Text, true, true);
                doc.Replace("[Output16]", this.TextDigitalOutputStatusMonitoring_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function16]", TextDigitalOutputStatusMonitoring.Text, true, true);
                doc.Replace("[Setting16]", not_configured, true, true);
                doc.Replace("[Input16]", "", true, true);
                doc.Replace("[Output16]", "", true, true);
            }

             if (StackPanelDigitalInputReset.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function17]", TextDigitalInputReset.Text, true, true);
                doc.Replace("[Setting17]", this.TextDigitalInputReset_Setting.Text, true, true);
                doc.Replace("[Input17]", this.TextDigitalInputReset_Input.Text, true, true);
                doc.Replace("[Output17]", this.TextDigitalInputReset_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function17]", TextDigitalInputReset.Text, true, true);
                doc.Replace("[Setting17]", not_configured, true, true);
                doc.Replace("[Input17]", "", true, true);
                doc.Replace("[Output17]", "", true, true);
            }

            if (StackPanelAutomaticReset.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function18]", TextAutomaticReset.Text, true, true);
                doc.Replace("[Setting18]", this.TextAutomaticReset_Setting.Text, true, true);
                doc.Replace("[Input18]", this.TextAutomaticReset_Input.Text, true, true);
                doc.Replace("[Output18]", this.TextAutomaticReset_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function18]", TextAutomaticReset.Text, true, true);
                doc.Replace("[Setting18]", not_configured, true, true);
                doc.Replace("[Input18]", "", true, true);
                doc.Replace("[Output18]", "", true, true);
            }

            if (StackPanelPowerCycleReset.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function19]", TextPowerCycleReset.Text, true, true);
                doc.Replace("[Setting19]", this.TextPowerCycleReset_Setting.Text, true, true);
                doc.Replace("[Input19]", this.TextPowerCycleReset_Input.Text, true, true);
                doc.Replace("[Output19]", this.TextPowerCycleReset_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function19]", TextPowerCycleReset.Text, true, true);
                doc.Replace("[Setting19]", not_configured, true, true);
                doc.Replace("[Input19]", "", true, true);
                doc.Replace("[Output19]", "", true, true);
            }

            // The zero set rows come last in the template numbering; with zero position off they
            // carry the end limit set titles from UpdateEndLimits.
            if (StackPanelZeroSet.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function20]", TextBlockZeroSet.Text, true, true);
                doc.Replace("[Setting20]", this.TextBlockZeroSet_Setting.Text, true, true);
                doc.Replace("[Input20]", this.TextBlockZeroSet_Input.Text, true, true);
                doc.Replace("[Output20]", this.TextBlockZeroSet_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function20]", TextBlockZeroSet.Text, true, true);
                doc.Replace("[Setting20]", not_configured, true, true);
                doc.Replace("[Input20]", "", true, true);
                doc.Replace("[Output20]", "", true, true);
            }

             if (StackPanelZeroSetEnable.Visibility == Visibility.Visible)
            {
                doc.Replace("[Function21]", TextBlockZeroSetEnable.Text, true, true);
                doc.Replace("[Setting21]", this.TextBlockZeroSetEnable_Setting.Text, true, true);
                doc.Replace("[Input21]", this.TextBlockZeroSetEnable_Input.Text, true, true);
                doc.Replace("[Output21]", this.TextBlockZeroSetEnable_Output.Text, true, true);
            }
            else
            {
                doc.Replace("[Function21]", TextBlockZeroSetEnable.Text, true, true);
                doc.Replace("[Setting21]", not_configured, true, true);
                doc.Replace("[Input21]", "", true, true);
                doc.Replace("[Output21]", "", true, true);
            }

            // These fixed template words are replaced only after all placeholders are filled, so
            // the words Function, Setting, Input and Output inside the bracketed placeholders are
            // already gone when the plain template words are looked up.
            doc.Replace("Safety report", CultureHandler.GetText("Safety report"), true, true);
            doc.Replace("Data valid for", CultureHandler.GetText("Data valid for"), true, true);
            doc.Replace("Activated functionality", CultureHandler.GetText("Activated functionality"), true, true);
            // Whole-word matching keeps e.g. "Function" from matching inside a longer word, but
            // every standalone occurrence in the document is replaced.
            doc.Replace("Function", CultureHandler.GetText("Function"), true, true);
            doc.Replace("Setting", CultureHandler.GetText("Setting"), true, true);
            doc.Replace("Input", CultureHandler.GetText("Input"), true, true);
            doc.Replace("Output", CultureHandler.GetText("Output"), true, true);
            doc.Replace("All activated functions have been validated by", CultureHandler.GetText("All activated functions have been validated by"), true, true);
            doc.Replace("has stated a ratio of", CultureHandler.GetText("has stated a ratio of"), true, true);
            doc.Replace("and a circumference of", CultureHandler.GetText("and a circumference of"), true, true);
            doc.Replace("Resolution is", CultureHandler.GetText("Resolution is"), true, true);
            doc.Replace("Safety values", CultureHandler.GetText("Safety values"), true, true);
            doc.Replace("Performance level", CultureHandler.GetText("Performance level"), true, true);
            doc.Replace("years", CultureHandler.GetText("years"), true, true);
            doc.Replace("Architecture", CultureHandler.GetText("Architecture"), true, true);
            doc.Replace("Category", CultureHandler.GetText("Category"), true, true);

            // The dialog starts on the desktop; RestoreDirectory false leaves the process's
            // current directory changed to wherever the user saved.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            saveFileDialog.RestoreDirectory = false;
            // The filter offers PDF files first and all files second, with the looked-up labels in
            // front of the patterns.
            saveFileDialog.Filter = CultureHandler.GetText("PDF file") + " (*.pdf)|*.pdf|"
                + CultureHandler.GetText("Show all files") + " (*.*)|*.*";
            // The default file name is the looked-up "Safety report", the trimmed machine name and
            // today's short date, e.g. "Safety report Press 4 12.03.2024".
            string filename = CultureHandler.GetText("Safety report") + " " + machine.TrimEnd(' ');
            saveFileDialog.FileName = filename + " " + DateTime.Now.ToShortDateString();
            // Characters that are invalid in paths, such as the slashes of some short date
            // formats, are removed by ConvertHandler.EliminateInvalidPathCharacters.
            saveFileDialog.FileName = ConvertHandler.EliminateInvalidPathCharacters(saveFileDialog.FileName);
            saveFileDialog.Title = CultureHandler.GetText("Save as");

            // ShowDialog returns true only when the user confirms; cancelling skips saving but
            // still reaches the shutdown below.
            if (saveFileDialog.ShowDialog() == true)
            {
                try
                {
                    doc.SaveToFile(saveFileDialog.FileName, FileFormat.PDF);
                }
                catch (Exception ex)
                {
                    // A failed save is reported in a message box titled with the looked-up "Save
                    // as"; the application still shuts down afterwards without retrying.
                    MessageBox.Show(ex.Message, CultureHandler.GetText("Save as"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }

            // Shutdown is reached after every dialog outcome, so a hidden-mode run exits once the
            // report step ends, saved or not.
            App.Current.Shutdown();
        }

        /// <summary>
        /// Maps an input bit mask to its label: 0x0001, 0x0002 and 0x0004 are single inputs and
        /// 0x0005 is F-DI1 plus F-DI3. Any other value, including 0, gives an empty string, which
        /// leaves the input cell blank.
        /// </summary>
        private string GetDigitalInputIdName(long id)
        {
            string name = "";

            switch (id)
            {
                case 0x0001:
                    name = "F-DI1";
                    break;
                case 0x0002:
                    name = "F-DI2";
                    break;
                case 0x0004:
                    name = "F-DI3";
                    break;
                case 0x0005:
                    name = "F-DI1 + F-DI3";
                    break;
            }

            return name;
        }


        #region Eumerators

        /// <summary>
        /// Bit positions inside setupFunction as built by Update_Delegate: the four function bits
        /// come from device bits 0 to 3 shifted by two, and Init, Setup and Acknowledge are set on
        /// every successful read.
        /// </summary>
        public enum ConfigurationFunctionBitPos
        {
            /// <summary>
            /// Position 0; positions 0 and 1 are freed by the shift of the device bits and then set
            /// for every successful read.
            /// </summary>
            Init = 0,
            Setup,
            Standstill,
            EndLimits,
            Overspeed,
            Acceleration,
            /// <summary>
            /// Position 6, above the four shifted function bits, so it never collides with a device
            /// bit.
            /// </summary>
            Acknowledge
        }

        /// <summary>
        /// Names the monitored functions from standstill to power cycle reset, numbered from 0.
        /// </summary>
        public enum Function
        {
            Standstill = 0,
            EndLimits1,
            EndLimits2,
            Overspeed1,
            Overspeed2,
            Acceleration1,
            Acceleration2,
            DigitalOutputStatusMonitoring,
            DigitalInputReset,
            AutomaticReset,
            PowerCycleReset
        }

        #endregion

        #region Variables 
        //Members
        int dataFormatVersion = 0;
        /// <summary>
        /// Ratio numerator; shown as the left side of "a : b" and filled into [Ratio1] of the
        /// report.
        /// </summary>
        long setupUnitRatio1 = 0;
        long setupUnitRatio2 = 0;
        long setupUnitCircumference = 0;
        long setupUnitPinionWheelModule = 0;
        /// <summary>
        /// True when bit 4 of the device's function word was set; it switches end limit names off,
        /// the operating range values on and the zero set rows to their zero position texts.
        /// </summary>
        bool setupZeroPosition = false;
        /// <summary>
        /// True when bit 5 of the device's function word was set; only consulted for data format
        /// version 3.
        /// </summary>
        bool externalFDIReset = false;
        long setupHysteresisPosition = 0;
        long setupMaxAcknowledges = 0;
        long setupHysteresisSpeedAcc = 0;
        /// <summary>
        /// Function bits in the ConfigurationFunctionBitPos layout, not the device layout; 0 after
        /// a failed read, which hides every function row.
        /// </summary>
        int setupFunction = 0;
        /// <summary>
        /// Machine identification with NULs removed; trailing spaces are trimmed only where it is
        /// used.
        /// </summary>
        string machine = "";
        string lastConfigured = "";
        string lastConfiguredBy = "";
        string setupUnitPositionFixedId = "";
        string setupUnitStandstillId = "";
        string setupUnitOperatingRangeId = "";
        string setupUnitEndLimitsId = "";
        string setupUnitSpeedId = "";
        string setupUnitAccelerationId = "";
        /// <summary>
        /// Fixed to "ms" by Update_Delegate; not read from the device.
        /// </summary>
        string setupUnitTimeId = "";
        string setupUnitPercentId = "";
        /// <summary>
        /// Direction labels for the first and second limit of each overspeed and acceleration row;
        /// both empty for unknown direction codes.
        /// </summary>
        string setupDirection1Id = "";
        string setupDirection2Id = "";

        int standstillMaximumMovement = 0;
        int standstillMaximumTimeMovement = 0;
        string standstillDigitalOutputId = "";
        /// <summary>
        /// Operating range limits around the zero position, shown as end limit settings only with
        /// zero position and two end limits.
        /// </summary>
        long endLimitsOperatingRangeZeroPositionPos;
        long endLimitsOperatingRangeZeroPositionNeg;
        /// <summary>
        /// Number of configured end limits; only 1 and 2 lead to setting texts, and it also decides
        /// whether the second end limit values are zeroed before hashing.
        /// </summary>
        int endLimitsCounts = 0;
        string endLimitsDigitalOutput1Id = "";
        string endLimitsDigitalOutput2Id = "";
        /// <summary>
        /// End limit names of up to 20 characters; empty after a failed read, which drops the " -
        /// name" suffix from the row title.
        /// </summary>
        string endLimitsName1 = "";
        string endLimitsName2 = "";
        int overspeed0SpeedLimit1 = 0;
        int overspeed0SpeedLimit2 = 0;
        string overspeed0DigitalOutputId = "";
        int overspeed1SpeedLimit1 = 0;
        int overspeed1SpeedLimit2 = 0;
        string overspeed1DigitalInputId = "";
        string overspeed1DigitalOutputId = "";
        int acceleration0SpeedLimit1 = 0;
        int acceleration0SpeedLimit2 = 0;
        string acceleration0DigitalOutputId = "";
        int acceleration1SpeedLimit1 = 0;
        int acceleration1SpeedLimit2 = 0;
        string acceleration1DigitalInputId = "";
        string acceleration1DigitalOutputId = "";
        /// <summary>
        /// Chooses how RO1 and RO2 are assigned in UpdateDigitalOutputSignalOutput; 0 hides both
        /// signal output rows.
        /// </summary>
        int setupDigitalOutputTypeId = 0;
        /// <summary>
        /// English label used both for display lookup and as the visibility switch of the status
        /// monitoring row.
        /// </summary>
        string setupStatusMonitoringTypeId = "";
        string setupAlarmResetDigitalInputId = "";
        string setupAlarmResetDigitalInputTypeId = "";
        /// <summary>
        /// Alarm reset frequency and number of pulses are only read for data format version 2.
        /// </summary>
        long setupAlarmResetFrequency;
        long setupAlarmResetNumberOfPulses;
        long setupAlarmResetPulseDuration;        
        /// <summary>
        /// Reset flags taken from the lowest bit of their device words; in format version 3 they
        /// are also packed into one checksum entry.
        /// </summary>
        bool setupAlarmResetAutomaticEndLimits;
        bool setupAlarmResetPowerCycleStandstill;
        bool setupAlarmResetPowerCycleOverspeed;
        bool setupAlarmResetPowerCycleAcceleration;
        /// <summary>
        /// Zero set configuration codes and durations; only the two input codes and, for version 2,
        /// the pulse duration are shown on screen.
        /// </summary>
        long setupZeroSetDigitalInputId;
        long setupZeroSetDigitalInputTypeId;
        long setupZeroSetFrequency;
        long setupZeroSetNumberOfPulses;
        long setupZeroSetPulseDuration;
        long setupZeroSetEnableInput;
        long setupZeroSetEnableMethod;
        long setupZeroSetEnableInactiveDuration;
        long setupZeroSetEnablePulseProlongation;
        #endregion
    }
}
