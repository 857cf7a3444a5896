using VelleLia.FSIMonitor.Common;
using VelleLia.FSIMonitor.SerialCom;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaction logic for iotest.xaml
    /// </summary>
    public partial class IOTest : UserControl, IComponentConnector
    {
        #region Enum
        public enum Function { Standstill, EndLimits1, EndLimits2, Overspeed1, Overspeed2, Acceleration1, Acceleration2, DigitalOutputSignalOutput, DigitalOutputStatusMonitoring, DigitalInputReset, AutomaticReset, PowerCycleReset }
        #endregion

        #region private
        long setupUnitId = 0, setupUnitPositionFixedId = 0, setupUnitStandstillId = 0, setupUnitEndLimitsId = 0, setupUnitSpeedId = 0, setupUnitAccelerationId = 0, setupDirectionId = 0, setupFunction;
        /// <summary>
        /// These start at -1 so the first Update_Delegate normally runs
        /// CultureActiveHandler.Init(). A failed read resets an id to 0, never to -1.
        /// </summary>
        long setupUnitStandstillId_Old = -1, setupUnitEndLimitsId_Old = -1, setupUnitSpeedId_Old = -1, setupUnitAccelerationId_Old = -1, setupDirectionId_Old = -1;
        bool setupZeroPosition;
        string endLimitsName1 = "", endLimitsName2 = "";
        long standstillMaximumMovement, standstillMaximumTimeMovement, standstillDigitalOutputId;
        long endLimits0DigitalOutputId, endLimits1DigitalOutputId, endLimitsCounts;
        long overspeed0SpeedLimit1, overspeed0SpeedLimit2, overspeed0DigitalOutputId;
        long overspeed1SpeedLimit1, overspeed1SpeedLimit2, overspeed1DigitalInputId, overspeed1DigitalOutputId;
        long acceleration0SpeedLimit1, acceleration0SpeedLimit2, acceleration0DigitalOutputId;
        long acceleration1SpeedLimit1, acceleration1SpeedLimit2, acceleration1DigitalInputId, acceleration1DigitalOutputId;
        long setupDigitalOutputTypeId, setupStatusMonitoringTypeId;
        long setupAlarmResetDigitalInputId, setupAlarmResetDigitalInputTypeId;
        /// <summary>
        /// The FDI flags are true when their bit is set. The DO, FRO and RO flags are true when
        /// their bit is clear. A failed read leaves any of them false.
        /// </summary>
        bool signalFDI1, signalFDI2, signalFDI3, signalDO1, signalFRO1, signalFRO2, signalRO1, signalRO2;
        #endregion

        #region Event
        public delegate void UCEventHandler(object sender, UCEventArgs e);
        public event UCEventHandler UCEvents;
        private void RaiseUCEvent(object sender, UCEventArgs e)
        {
            // Copying to a local keeps a handler removed between the test and the call from
            // turning into a null call.
            UCEventHandler rEvent = this.UCEvents;
            if (rEvent != null)
                rEvent(sender, e);
        }

        public class UCEventArgs : EventArgs
        {
            public enum UCEventsTypes { InformationHyperLink_Click, NotDefined };
            public UCEventArgs(UCEventsTypes myType)
            {
                this.Type = myType;
            }
            public UCEventsTypes Type = UCEventsTypes.NotDefined;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// In the designer, Init and the alert hide are skipped, so the design surface shows every
        /// row and touches no serial state.
        /// </summary>
        public IOTest()
        {
            BrushConverter bc = new BrushConverter();

            InitializeComponent();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                AlertCommunication.Hide();

                Init();
            }
        }
        #endregion

        #region Button_Click
        /// <summary>
        /// The row's output text decides which bits SetFDOSetReset flips. An empty text (function
        /// off) matches no branch, so no bit is flipped, but both registers are still written.
        /// </summary>
        private void ButtonStandstill_OutputStatus_Click(object sender, RoutedEventArgs e)
        {
            SetFDOSetReset(TextBlockStandstill_Output.Text);
        }

        private void ButtonEndLimits1_OutputStatus_Click(object sender, RoutedEventArgs e)
        {
            SetFDOSetReset(TextBlockEndLimits1_Output.Text);
        }

        private void ButtonEndLimits2_OutputStatus_Click(object sender, RoutedEventArgs e)
        {
            SetFDOSetReset(TextBlockEndLimits2_Output.Text);
        }

        private void ButtonOverspeed1_OutputStatus_Click(object sender, RoutedEventArgs e)
        {
            SetFDOSetReset(TextBlockOverspeed1_Output.Text);
        }

        private void ButtonOverspeed2_OutputStatus_Click(object sender, RoutedEventArgs e)
        {
            SetFDOSetReset(TextBlockOverspeed2_Output.Text);
        }

        private void ButtonAcceleration1_OutputStatus_Click(object sender, RoutedEventArgs e)
        {
            SetFDOSetReset(TextBlockAcceleration1_Output.Text);
        }

        private void ButtonAcceleration2_OutputStatus_Click(object sender, RoutedEventArgs e)
        {
            SetFDOSetReset(TextBlockAcceleration2_Output.Text);
        }

        /// <summary>
        /// The handler follows the row text, not the row position. This row shows RO2 when only
        /// acceleration is configured.
        /// </summary>
        private void ButtonDigitalOutputSignalOutput_OutputStatus_Click(object sender, RoutedEventArgs e)
        {
            SetROSetReset(TextDigitalOutputSignalOutput_Output.Text);
        }

        private void ButtonDigitalOutputSignalOutput2_OutputStatus_Click(object sender, RoutedEventArgs e)
        {
            SetROSetReset(TextDigitalOutputSignalOutput2_Output.Text);
        }

        /// <summary>
        /// The status monitoring row drives the plain DO bit through SetDOSetReset, not a safe
        /// output.
        /// </summary>
        private void ButtonDigitalOutputStatusMonitoring_OutputStatus_Click(object sender, RoutedEventArgs e)
        {
            SetDOSetReset(TextDigitalOutputStatusMonitoring_Output.Text);
        }

        private void ButtonOutputDO_OutputStatus_Click(object sender, RoutedEventArgs e)
        {
            SetDOSetReset(TextBlockOutputDO_Output.Text);
        }

        /// <summary>
        /// The row text is always "F-RO1" when visible, which selects bit 0.
        /// </summary>
        private void ButtonOutput1_OutputStatus_Click(object sender, RoutedEventArgs e)
        {
            SetFDOSetReset(TextBlockOutput1_Output.Text);
        }

        /// <summary>
        /// The row text is always "F-RO2" when visible, which selects bit 1.
        /// </summary>
        private void ButtonOutput2_OutputStatus_Click(object sender, RoutedEventArgs e)
        {
            SetFDOSetReset(TextBlockOutput2_Output.Text);
        }

        #endregion

        /// <summary>
        /// Hides every row until the first refresh decides which ones to show. Hidden, unlike
        /// Collapsed, keeps the layout space, so the Auto rows keep their height and leave gaps.
        /// </summary>
        public void Init()
        {
            BorderStandstill.Visibility = Visibility.Hidden;
            BorderStandstill_Input.Visibility = Visibility.Hidden;
            BorderStandstill_InputStatus.Visibility = Visibility.Hidden;
            BorderStandstill_Output.Visibility = Visibility.Hidden;
            BorderStandstill_OutputStatus.Visibility = Visibility.Hidden;
            BorderStandstill_Separator.Visibility = Visibility.Hidden;

            BorderEndLimits1.Visibility = Visibility.Hidden;
            BorderEndLimits1_Input.Visibility = Visibility.Hidden;
            BorderEndLimits1_InputStatus.Visibility = Visibility.Hidden;
            BorderEndLimits1_Output.Visibility = Visibility.Hidden;
            BorderEndLimits1_OutputStatus.Visibility = Visibility.Hidden;
            BorderEndLimits1_Separator.Visibility = Visibility.Hidden;
            BorderEndLimits2.Visibility = Visibility.Hidden;
            BorderEndLimits2_Input.Visibility = Visibility.Hidden;
            BorderEndLimits2_InputStatus.Visibility = Visibility.Hidden;
            BorderEndLimits2_Output.Visibility = Visibility.Hidden;
            BorderEndLimits2_OutputStatus.Visibility = Visibility.Hidden;
            BorderEndLimits2_Separator.Visibility = Visibility.Hidden;

            BorderOverspeed1.Visibility = Visibility.Hidden;
            BorderOverspeed1_Input.Visibility = Visibility.Hidden;
            BorderOverspeed1_InputStatus.Visibility = Visibility.Hidden;
            BorderOverspeed1_Output.Visibility = Visibility.Hidden;
            BorderOverspeed1_OutputStatus.Visibility = Visibility.Hidden;
            BorderOverspeed1_Separator.Visibility = Visibility.Hidden;
            BorderOverspeed2.Visibility = Visibility.Hidden;
            BorderOverspeed2_Input.Visibility = Visibility.Hidden;
            BorderOverspeed2_InputStatus.Visibility = Visibility.Hidden;
            BorderOverspeed2_Output.Visibility = Visibility.Hidden;
            BorderOverspeed2_OutputStatus.Visibility = Visibility.Hidden;
            BorderOverspeed2_Separator.Visibility = Visibility.Hidden;

            BorderAcceleration1.Visibility = Visibility.Hidden;
            BorderAcceleration1_Input.Visibility = Visibility.Hidden;
            BorderAcceleration1_InputStatus.Visibility = Visibility.Hidden;
            BorderAcceleration1_Output.Visibility = Visibility.Hidden;
            BorderAcceleration1_OutputStatus.Visibility = Visibility.Hidden;
            BorderAcceleration1_Separator.Visibility = Visibility.Hidden;
            BorderAcceleration2.Visibility = Visibility.Hidden;
            BorderAcceleration2_Input.Visibility = Visibility.Hidden;
            BorderAcceleration2_InputStatus.Visibility = Visibility.Hidden;
            BorderAcceleration2_Output.Visibility = Visibility.Hidden;
            BorderAcceleration2_OutputStatus.Visibility = Visibility.Hidden;
            BorderAcceleration2_Separator.Visibility = Visibility.Hidden;

            BorderDigitalOutputSignalOutput.Visibility = Visibility.Hidden;
            BorderDigitalOutputSignalOutput_Input.Visibility = Visibility.Hidden;
            BorderDigitalOutputSignalOutput_InputStatus.Visibility = Visibility.Hidden;
            BorderDigitalOutputSignalOutput_Output.Visibility = Visibility.Hidden;
            BorderDigitalOutputSignalOutput_OutputStatus.Visibility = Visibility.Hidden;
            BorderDigitalOutputSignalOutput_Separator.Visibility = Visibility.Hidden;
            BorderDigitalOutputSignalOutput2.Visibility = Visibility.Hidden;
            BorderDigitalOutputSignalOutput2_Input.Visibility = Visibility.Hidden;
            BorderDigitalOutputSignalOutput2_InputStatus.Visibility = Visibility.Hidden;
            BorderDigitalOutputSignalOutput2_Output.Visibility = Visibility.Hidden;
            BorderDigitalOutputSignalOutput2_OutputStatus.Visibility = Visibility.Hidden;
            BorderDigitalOutputSignalOutput2_Separator.Visibility = Visibility.Hidden;

            BorderDigitalOutputStatusMonitoring.Visibility = Visibility.Hidden;
            BorderDigitalOutputStatusMonitoring_Input.Visibility = Visibility.Hidden;
            BorderDigitalOutputStatusMonitoring_InputStatus.Visibility = Visibility.Hidden;
            BorderDigitalOutputStatusMonitoring_Output.Visibility = Visibility.Hidden;
            BorderDigitalOutputStatusMonitoring_OutputStatus.Visibility = Visibility.Hidden;
            BorderDigitalOutputStatusMonitoring_Separator.Visibility = Visibility.Hidden;

            BorderDigitalInputReset.Visibility = Visibility.Hidden;
            BorderDigitalInputReset_Input.Visibility = Visibility.Hidden;
            BorderDigitalInputReset_InputStatus.Visibility = Visibility.Hidden;
            BorderDigitalInputReset_Output.Visibility = Visibility.Hidden;
            BorderDigitalInputReset_OutputStatus.Visibility = Visibility.Hidden;
            BorderDigitalInputReset_Separator.Visibility = Visibility.Hidden;

            BorderInput1.Visibility = Visibility.Hidden;
            BorderInput1_Input.Visibility = Visibility.Hidden;
            BorderInput1_InputStatus.Visibility = Visibility.Hidden;
            BorderInput1_Output.Visibility = Visibility.Hidden;
            BorderInput1_OutputStatus.Visibility = Visibility.Hidden;
            BorderInput1_Separator.Visibility = Visibility.Hidden;

            BorderInput2.Visibility = Visibility.Hidden;
            BorderInput2_Input.Visibility = Visibility.Hidden;
            BorderInput2_InputStatus.Visibility = Visibility.Hidden;
            BorderInput2_Output.Visibility = Visibility.Hidden;
            BorderInput2_OutputStatus.Visibility = Visibility.Hidden;
            BorderInput2_Separator.Visibility = Visibility.Hidden;

            BorderInput3.Visibility = Visibility.Hidden;
            BorderInput3_Input.Visibility = Visibility.Hidden;
            BorderInput3_InputStatus.Visibility = Visibility.Hidden;
            BorderInput3_Output.Visibility = Visibility.Hidden;
            BorderInput3_OutputStatus.Visibility = Visibility.Hidden;
            BorderInput3_Separator.Visibility = Visibility.Hidden;

            BorderOutputDO.Visibility = Visibility.Hidden;
            BorderOutputDO_Input.Visibility = Visibility.Hidden;
            BorderOutputDO_InputStatus.Visibility = Visibility.Hidden;
            BorderOutputDO_Output.Visibility = Visibility.Hidden;
            BorderOutputDO_OutputStatus.Visibility = Visibility.Hidden;
            BorderOutputDO_Separator.Visibility = Visibility.Hidden;

            BorderOutput1.Visibility = Visibility.Hidden;
            BorderOutput1_Input.Visibility = Visibility.Hidden;
            BorderOutput1_InputStatus.Visibility = Visibility.Hidden;
            BorderOutput1_Output.Visibility = Visibility.Hidden;
            BorderOutput1_OutputStatus.Visibility = Visibility.Hidden;
            BorderOutput1_Separator.Visibility = Visibility.Hidden;

            BorderOutput2.Visibility = Visibility.Hidden;
            BorderOutput2_Input.Visibility = Visibility.Hidden;
            BorderOutput2_InputStatus.Visibility = Visibility.Hidden;
            BorderOutput2_Output.Visibility = Visibility.Hidden;
            BorderOutput2_OutputStatus.Visibility = Visibility.Hidden;
            BorderOutput2_Separator.Visibility = Visibility.Hidden;
        }

        #region Update
        /// <summary>
        /// Reads the setup and the live signals over serial, one value at a time. Each failed setup
        /// read resets its field to a default and posts an alert, and the remaining reads still
        /// run. One UI refresh is queued at the end.
        /// </summary>
        public void Update_Delegate()
        {
            int ret;
            int ret1, ret2, ret3, ret4;
            int value;

            byte byte0 = 0, byte1 = 0, byte2 = 0, byte3 = 0;

            #region Unit
            setupUnitPositionFixedId = 0;
            setupUnitId = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupUnitPositionFixedId, out value);
            if (ret == 0)
            {
                // Both branches give mm and Metric, so any successful read yields the same ids. A
                // failed read leaves both at 0.
                switch (value)
                {
                    case 1:     //mm
                        setupUnitPositionFixedId = UnitsHandler.GetUnitUnitIdByValue("mm", UnitsHandler.Units.Position);
                        setupUnitId = UnitsHandler.GetUnitUnitIdByValue("Metric", UnitsHandler.Units.Unit);
                        break;

                    default:
                        setupUnitPositionFixedId = UnitsHandler.GetUnitUnitIdByValue("mm", UnitsHandler.Units.Position);
                        setupUnitId = UnitsHandler.GetUnitUnitIdByValue("Metric", UnitsHandler.Units.Unit);
                        break;
                }
            }
            else
            {
                ReceiveErrorAlert();
            }
            // These are assigned even after a failed read, so App then holds 0.
            App.ActiveUnitsPositionFixedId = setupUnitPositionFixedId;
            App.ActiveUnitId = setupUnitId;
            #endregion

            #region SetupUnits
            setupUnitStandstillId = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupUnitStandstillId, out value);
            if (ret == 0)
            {
                // Codes are single bits 1, 2, 4 and 8. Any other value, including combined bits,
                // leaves the id at 0 without an alert.
                switch (value)
                {
                    case 1:     //mm
                        setupUnitStandstillId = UnitsHandler.GetUnitUnitIdByValue("mm", UnitsHandler.Units.Position);
                        break;

                    case 2:     //steps
                        setupUnitStandstillId = UnitsHandler.GetUnitUnitIdByValue("steps", UnitsHandler.Units.Position);
                        break;

                    case 4:     //revolutions
                        setupUnitStandstillId = UnitsHandler.GetUnitUnitIdByValue("revolutions", UnitsHandler.Units.Position);
                        break;

                    case 8:     //degrees
                        setupUnitStandstillId = UnitsHandler.GetUnitUnitIdByValue("degrees", UnitsHandler.Units.Position);
                        break;
                }
            }
            else
            {
                ReceiveErrorAlert();
            }
            App.ActiveUnitsStandstillId = setupUnitStandstillId;

            setupUnitEndLimitsId = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupUnitEndLimitsId, out value);
            if (ret == 0)
            {
                switch (value)
                {
                    case 1:     //mm
                        setupUnitEndLimitsId = UnitsHandler.GetUnitUnitIdByValue("mm", UnitsHandler.Units.Position);
                        break;

                    case 2:     //steps
                        setupUnitEndLimitsId = UnitsHandler.GetUnitUnitIdByValue("steps", UnitsHandler.Units.Position);
                        break;

                    case 4:     //revolutions
                        setupUnitEndLimitsId = UnitsHandler.GetUnitUnitIdByValue("revolutions", UnitsHandler.Units.Position);
                        break;

                    case 8:     //degrees
                        setupUnitEndLimitsId = UnitsHandler.GetUnitUnitIdByValue("degrees", UnitsHandler.Units.Position);
                        break;
                }
            }
            else
            {
                ReceiveErrorAlert();
            }
            App.ActiveUnitsEndLimitsId = setupUnitEndLimitsId;

            setupUnitSpeedId = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupUnitSpeedId, out value);
            if (ret == 0)
            {
                setupUnitSpeedId = UnitsHandler.GetUnitIdByFSIBitCode(value, UnitsHandler.Units.Speed);
            }
            else
            {
                ReceiveErrorAlert();
            }
            App.ActiveUnitsSpeedId = setupUnitSpeedId;

            setupUnitAccelerationId = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupUnitAccelerationId, out value);
            if (ret == 0)
            {
                setupUnitAccelerationId = UnitsHandler.GetUnitIdByFSIBitCode(value, UnitsHandler.Units.Acceleration);
            }
            else
            {
                ReceiveErrorAlert();
            }
            App.ActiveUnitsAccelerationId = setupUnitAccelerationId;

            // Time and percent units are fixed here and not read from the unit.
            App.ActiveUnitsTimeId = UnitsHandler.GetUnitUnitIdByValue("ms", UnitsHandler.Units.Time);

            App.ActiveUnitsPercentId = UnitsHandler.GetUnitUnitIdByValue("%", UnitsHandler.Units.Percent);

            setupDirectionId = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupDirectionId, out value);
            if (ret == 0)
            {
                setupDirectionId = DirectionsHandler.GetIdByFSIBitCode(value);
            }
            else
            {
                ReceiveErrorAlert();
            }
            App.ActiveDirectionId = setupDirectionId;

            App.ActiveDirection1Id = 1;
            App.ActiveDirection2Id = 2;

            // Only a change in the standstill, end-limit, speed or acceleration unit, or in the
            // direction, triggers a re-init. Position, time and percent units are not part of the
            // check.
            if (setupUnitStandstillId_Old != setupUnitStandstillId ||
                setupUnitEndLimitsId_Old != setupUnitEndLimitsId ||
                setupUnitSpeedId_Old != setupUnitSpeedId ||
                setupUnitAccelerationId_Old != setupUnitAccelerationId ||
                setupDirectionId_Old != setupDirectionId)
            {
                // This runs after every App.Active* value above has been assigned. Moving it
                // earlier would re-init before the new values are in place.
                CultureActiveHandler.Init();
            }

            setupUnitStandstillId_Old = setupUnitStandstillId;
            setupUnitEndLimitsId_Old = setupUnitEndLimitsId;
            setupUnitSpeedId_Old = setupUnitSpeedId;
            setupUnitAccelerationId_Old = setupUnitAccelerationId;
            setupDirectionId_Old = setupDirectionId;
            #endregion

            // On a failed read, setupFunction stays 0, so every row gated on it is hidden at the
            // next refresh.
            setupFunction = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupFunction, out value);
            if (ret == 0)
            {
                if (ConvertHandler.IsBitSet(value, 4))
                {
                    setupZeroPosition = true;
                    // Raw bit 1 is set here, before the mask and shift, so zero position always
                    // turns on the end-limit rows through bit 3 of setupFunction. Setting it after
                    // the shift would land on a different bit. The mask below removes bit 4
                    // itself, so setupZeroPosition is the only record of it. Example: raw 0x10
                    // becomes 0x12, then 0x02, then 0x08, then 0x4B.
                    value = ConvertHandler.SetBit(value, 1);
                }
                else
                {
                    setupZeroPosition = false;
                }
                // Only the low four bits of the raw word survive, and the shift moves raw bit n to
                // bit n+2 of setupFunction. So raw bit 0 becomes bit 2 (Standstill), raw bit 1
                // becomes bit 3 (End limits), raw bit 2 becomes bit 4 (Overspeed) and raw bit 3
                // becomes bit 5 (Acceleration). Example: raw 0x13 has bit 4 set, and bit 1 is
                // already set. The mask gives 0x03 and the shift gives 0x0C. Bits 0, 1 and 6 then
                // make 0x4F (79), which turns on standstill and end limits.
                value = value & 0x0F;   //&15
                value = value << 2;     //*4
                // Bits 0, 1 and 6 are set after every successful read. The row updates test only
                // bits 2 to 5.
                value = ConvertHandler.SetBit(value, 0);
                value = ConvertHandler.SetBit(value, 1);
                value = ConvertHandler.SetBit(value, 6);
                setupFunction = (long)value;
            }
            else
            {
                ReceiveErrorAlert();
            }

            standstillMaximumMovement = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.StandstillMaximumMovement, out value);
            if (ret == 0)
            {
                standstillMaximumMovement = (long)value;
            }
            else
            {
                ReceiveErrorAlert();
            }

            standstillMaximumTimeMovement = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.StandstillMaximumTimeMovement, out value);
            if (ret == 0)
            {
                standstillMaximumTimeMovement = (long)value;
            }
            else
            {
                ReceiveErrorAlert();
            }

            standstillDigitalOutputId = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.StandstillDigitalOutputId, out value);
            if (ret == 0)
            {
                standstillDigitalOutputId = DigitalOutputsHandler.GetIdByFSIBitCode(value);
            }
            else
            {
                ReceiveErrorAlert();
            }

            endLimitsCounts = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.EndLimitsCounts, out value);
            if (ret == 0)
            {
                endLimitsCounts = (long)value;
            }
            else
            {
                ReceiveErrorAlert();
            }

            endLimits0DigitalOutputId = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.EndLimits0DigitalOutputId, out value);
            if (ret == 0)
            {
                endLimits0DigitalOutputId = DigitalOutputsHandler.GetIdByFSIBitCode(value);
            }
            else
            {
                ReceiveErrorAlert();
            }

            endLimits1DigitalOutputId = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.EndLimits1DigitalOutputId, out value);
            if (ret == 0)
            {
                endLimits1DigitalOutputId = DigitalOutputsHandler.GetIdByFSIBitCode(value);
            }
            else
            {
                ReceiveErrorAlert();
            }

            endLimitsName1 = "";
            // Five 4-byte reads give a name of at most 20 characters, with each byte turned into
            // one char by its code. NUL bytes are dropped wherever they occur and trailing spaces
            // are trimmed. Example: "AB\0\0" + "CD  " followed by three all-NUL blocks gives
            // "ABCD". If any of the five reads fails, the whole name is cleared and a single alert
            // is raised.
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.EndLimits1Name1, out byte0, out byte1, out byte2, out byte3);
            endLimitsName1 = Convert.ToChar(byte0).ToString() + Convert.ToChar(byte1) + Convert.ToChar(byte2) + Convert.ToChar(byte3);
            ret1 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.EndLimits1Name2, out byte0, out byte1, out byte2, out byte3);
            endLimitsName1 += Convert.ToChar(byte0).ToString() + Convert.ToChar(byte1) + Convert.ToChar(byte2) + Convert.ToChar(byte3);
            ret2 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.EndLimits1Name3, out byte0, out byte1, out byte2, out byte3);
            endLimitsName1 += Convert.ToChar(byte0).ToString() + Convert.ToChar(byte1) + Convert.ToChar(byte2) + Convert.ToChar(byte3);
            ret3 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.EndLimits1Name4, out byte0, out byte1, out byte2, out byte3);
            endLimitsName1 += Convert.ToChar(byte0).ToString() + Convert.ToChar(byte1) + Convert.ToChar(byte2) + Convert.ToChar(byte3);
            ret4 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.EndLimits1Name5, out byte0, out byte1, out byte2, out byte3);
            endLimitsName1 += Convert.ToChar(byte0).ToString() + Convert.ToChar(byte1) + Convert.ToChar(byte2) + Convert.ToChar(byte3);
            endLimitsName1 = endLimitsName1.Replace("\0", "");
            endLimitsName1 = endLimitsName1.TrimEnd(' ');
            if (ret > 0 || ret1 > 0 || ret2 > 0 || ret3 > 0 || ret4 > 0)
            {
                endLimitsName1 = "";
                ReceiveErrorAlert();
            }

            endLimitsName2 = "";
            // This is the same layout as the first name, taken from the next five indexes.
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.EndLimits2Name1, out byte0, out byte1, out byte2, out byte3);
            endLimitsName2 = Convert.ToChar(byte0).ToString() + Convert.ToChar(byte1) + Convert.ToChar(byte2) + Convert.ToChar(byte3);
            ret1 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.EndLimits2Name2, out byte0, out byte1, out byte2, out byte3);
            endLimitsName2 += Convert.ToChar(byte0).ToString() + Convert.ToChar(byte1) + Convert.ToChar(byte2) + Convert.ToChar(byte3);
            ret2 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.EndLimits2Name3, out byte0, out byte1, out byte2, out byte3);
            endLimitsName2 += Convert.ToChar(byte0).ToString() + Convert.ToChar(byte1) + Convert.ToChar(byte2) + Convert.ToChar(byte3);
            ret3 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.EndLimits2Name4, out byte0, out byte1, out byte2, out byte3);
            endLimitsName2 += Convert.ToChar(byte0).ToString() + Convert.ToChar(byte1) + Convert.ToChar(byte2) + Convert.ToChar(byte3);
            ret4 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.EndLimits2Name5, out byte0, out byte1, out byte2, out byte3);
            endLimitsName2 += Convert.ToChar(byte0).ToString() + Convert.ToChar(byte1) + Convert.ToChar(byte2) + Convert.ToChar(byte3);
            endLimitsName2 = endLimitsName2.Replace("\0", "");
            endLimitsName2 = endLimitsName2.TrimEnd(' ');
            if (ret > 0 || ret1 > 0 || ret2 > 0 || ret3 > 0 || ret4 > 0)
            {
                endLimitsName2 = "";
                ReceiveErrorAlert();
            }

            overspeed0DigitalOutputId = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Overspeed0DigitalOutputId, out value);
            if (ret == 0)
            {
                overspeed0DigitalOutputId = DigitalOutputsHandler.GetIdByFSIBitCode(value);
            }
            else
            {
                ReceiveErrorAlert();
            }

            overspeed1DigitalOutputId = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Overspeed1DigitalOutputId, out value);
            if (ret == 0)
            {
                overspeed1DigitalOutputId = DigitalOutputsHandler.GetIdByFSIBitCode(value);
            }
            else
            {
                ReceiveErrorAlert();
            }

            overspeed1DigitalInputId = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Overspeed1DigitalInputId, out value);
            if (ret == 0)
            {
                overspeed1DigitalInputId = DigitalInputsHandler.GetIdByFSIBitCode(value);
            }
            else
            {
                ReceiveErrorAlert();
            }

            overspeed0SpeedLimit1 = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Overspeed0SpeedLimit1, out value);
            if (ret == 0)
            {
                overspeed0SpeedLimit1 = (long)value;
            }
            else
            {
                ReceiveErrorAlert();
            }

            overspeed0SpeedLimit2 = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Overspeed0SpeedLimit2, out value);
            if (ret == 0)
            {
                overspeed0SpeedLimit2 = (long)value;
            }
            else
            {
                ReceiveErrorAlert();
            }

            overspeed1SpeedLimit1 = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Overspeed1SpeedLimit1, out value);
            if (ret == 0)
            {
                overspeed1SpeedLimit1 = (long)value;
            }
            else
            {
                ReceiveErrorAlert();
            }

            overspeed1SpeedLimit2 = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Overspeed1SpeedLimit2, out value);
            if (ret == 0)
            {
                overspeed1SpeedLimit2 = (long)value;
            }
            else
            {
                ReceiveErrorAlert();
            }

            acceleration0DigitalOutputId = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Acceleration0DigitalOutputId, out value);
            if (ret == 0)
            {
                acceleration0DigitalOutputId = DigitalOutputsHandler.GetIdByFSIBitCode(value);
            }
            else
            {
                ReceiveErrorAlert();
            }

            acceleration1DigitalOutputId = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Acceleration1DigitalOutputId, out value);
            if (ret == 0)
            {
                acceleration1DigitalOutputId = DigitalOutputsHandler.GetIdByFSIBitCode(value);
            }
            else
            {
                ReceiveErrorAlert();
            }

            acceleration1DigitalInputId = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Acceleration1DigitalInputId, out value);
            if (ret == 0)
            {
                acceleration1DigitalInputId = DigitalInputsHandler.GetIdByFSIBitCode(value);
            }
            else
            {
                ReceiveErrorAlert();
            }

            acceleration0SpeedLimit1 = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Acceleration0SpeedLimit1, out value);
            if (ret == 0)
            {
                acceleration0SpeedLimit1 = (long)value;
            }
            else
            {
                ReceiveErrorAlert();
            }

            acceleration0SpeedLimit2 = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Acceleration0SpeedLimit2, out value);
            if (ret == 0)
            {
                acceleration0SpeedLimit2 = (long)value;
            }
            else
            {
                ReceiveErrorAlert();
            }

            acceleration1SpeedLimit1 = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Acceleration1SpeedLimit1, out value);
            if (ret == 0)
            {
                acceleration1SpeedLimit1 = (long)value;
            }
            else
            {
                ReceiveErrorAlert();
            }

            acceleration1SpeedLimit2 = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.Acceleration1SpeedLimit2, out value);
            if (ret == 0)
            {
                acceleration1SpeedLimit2 = (long)value;
            }
            else
            {
                ReceiveErrorAlert();
            }

            // -1 marks an unread or unknown code. UpdateSignalOutput and UpdateOutputSignal both
            // test > 0, so -1 behaves like 0 there: no signal output rows, and the F-RO2 row may
            // show.
            setupDigitalOutputTypeId = -1;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupDigitalOutputTypeId, out value);
            if (ret == 0)
            {
                switch (value)
                {
                    case 0:
                        setupDigitalOutputTypeId = 0;
                        break;

                    case 1:
                        setupDigitalOutputTypeId = DigitalOutputsTypesHandler.GetId("End limits");
                        break;

                    case 2:
                        setupDigitalOutputTypeId = DigitalOutputsTypesHandler.GetId("Overspeed, Acceleration");
                        break;
                }
            }
            else
            {
                ReceiveErrorAlert();
            }

            // Only codes 1 and 2 enable the status monitoring row. Other codes and failed reads
            // leave 0, which hides it.
            setupStatusMonitoringTypeId = 0;  //Disable
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupStatusMonitoringTypeId, out value);
            if (ret == 0)
            {
                switch (value)
                {
                    case 0:
                        setupStatusMonitoringTypeId = 0;
                        break;

                    case 1:
                        setupStatusMonitoringTypeId = 1; //Standard
                        break;

                    case 2:
                        setupStatusMonitoringTypeId = 2; //Advanced
                        break;
                }
            }
            else
            {
                ReceiveErrorAlert();
            }

            setupAlarmResetDigitalInputId = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupAlarmResetDigitalInputId, out value);
            if (ret == 0)
            {
                setupAlarmResetDigitalInputId = DigitalInputsHandler.GetIdByFSIBitCode(value);
            }
            else
            {
                ReceiveErrorAlert();
            }

            setupAlarmResetDigitalInputTypeId = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupAlarmResetDigitalInputTypeId, out value);
            if (ret == 0)
            {
                // The level is read for every type, but only the pulse type uses it. Example: a
                // level of 50 looks up "Single pulse, 50 ms". If the level read fails, the type id
                // stays 0 even for edge or pulse-train types.
                int setupAlarmResetPulseDuration;
                ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)Map.ConfigurationData.SetupAlarmResetPulseDuration, out setupAlarmResetPulseDuration);
                if (ret == 0)
                {
                    // Codes are single bits (1, 2, 4). Any other code leaves the type id at 0.
                    switch (value)
                    {
                        case 1:     //Edge, low to high transition
                            setupAlarmResetDigitalInputTypeId = DigitalInputsTypesHandler.GetId("Low to High transition");
                            break;

                        case 2:     //Pulse
                            setupAlarmResetDigitalInputTypeId = DigitalInputsTypesHandler.GetId("Single pulse, " + setupAlarmResetPulseDuration.ToString() + " ms");
                            break;

                        case 4:     //Pulse train
                            setupAlarmResetDigitalInputTypeId = DigitalInputsTypesHandler.GetId("Pulse train");
                            break;
                    }
                }
                else
                {
                    ReceiveErrorAlert();
                }
            }
            else
            {
                ReceiveErrorAlert();
            }

            // signalDO1 is true when bit 0 is clear, as with the safe outputs. A failed signal
            // read leaves its flags false and raises no alert. This holds for all four signal
            // reads.
            signalDO1 = false;  //High
            value = 0;
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, (byte)Map.VolatileData.CommissioningControlRegularDigitalOutputs, out value);
            if ((ret == 0) && !ConvertHandler.IsBitSet(value, 0))
            {
                signalDO1 = true;
            }

            signalFDI1 = false;
            signalFDI2 = false;
            signalFDI3 = false;
            value = 0;
            // Input flags use positive logic: a set bit means the input is on.
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, (byte)Map.VolatileData.FailsafeDigitalInputsFPGA1, out value);
            if (ret == 0)
            {
                if (ConvertHandler.IsBitSet(value, 0))
                {
                    signalFDI1 = true;
                }
                if (ConvertHandler.IsBitSet(value, 1))
                {
                    signalFDI2 = true;
                }
                if (ConvertHandler.IsBitSet(value, 2))
                {
                    signalFDI3 = true;
                }
            }

            signalFRO1 = false;
            signalFRO2 = false;
            signalRO1 = false;
            value = 0;
            // A flag is set when its bit is clear. Bit 1 feeds both signalFRO2 and signalRO1, so
            // those two always show the same state.
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, (byte)Map.VolatileData.FailsafeDigitalOutputsFPGA1, out value);      //negative logic 1=Low, 0=High
            if (ret == 0)
            {
                if (!ConvertHandler.IsBitSet(value, 0))
                {
                    signalFRO1 = true;
                }
                if (!ConvertHandler.IsBitSet(value, 1))
                {
                    signalFRO2 = true;
                    signalRO1 = true;
                }
            }

            signalRO2 = false;
            value = 0;
            // This flag comes from bit 1 of its own index, not bit 0.
            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, (byte)Map.VolatileData.FailsafeDigitalOutputsFPGA2, out value);
            if ((ret == 0) && !ConvertHandler.IsBitSet(value, 1))
            {
                signalRO2 = true;
            }

            // UpdateInputSignal and UpdateOutputSignal must stay last. ExistInputSignal and
            // ExistOutputSignal read the texts that the earlier updates have just written. Run
            // earlier, they would compare against the texts left from the previous refresh.
            System.Action d = delegate ()
            {
                UpdateStandstill();
                UpdateEndLimits();
                UpdateOverspeed();
                UpdateAcceleration();
                UpdateSignalOutput();
                UpdateStatusMonitoringType();
                UpdateDigitalInputReset();
                UpdateInputSignal();
                UpdateOutputSignal();
            };
            // Above this point only fields and App values are written. Controls are touched only
            // inside this delegate, on the dispatcher thread. The delegate reads the fields when
            // it runs, not when it is queued.
            MainWindow.Instance.Dispatcher.BeginInvoke(d);
        }

        private void ReceiveErrorAlert()
        {
            System.Action d = delegate ()
            {
                AlertCommunication.Show(Alert.Types.Warning, "Communication error", 4);
            };
            // Background is below the Normal priority of the refresh posted at the end of
            // Update_Delegate, so queued alerts show after that refresh. Each failed read posts an
            // alert of its own.
            MainWindow.Instance.Dispatcher.BeginInvoke(d, DispatcherPriority.Background);
        }
        #endregion

        #region UpdateFunction
        private void UpdateStandstill()
        {
            bool Enable = false;

            // Bit 2 comes from raw function bit 0. Output texts are cleared when the function is
            // off, so ExistOutputSignal no longer finds them.
            if (ConvertHandler.IsBitSet(setupFunction, 2))      //0110
            {
                Enable = true;
                TextBlockStandstill_Output.Text = DigitalOutputsHandler.GetName(standstillDigitalOutputId);
                // Both F-RO flags are passed. The output name chooses which one applies.
                ButtonStandstill_OutputStatus.Content = GetFDOSetReset(TextBlockStandstill_Output.Text, signalFRO1, signalFRO2);
            }
            else
            {
                TextBlockStandstill_Output.Text = "";
                ButtonStandstill_OutputStatus.Content = "";
            }

            if (Enable)
            {
                BorderStandstill.Visibility = Visibility.Visible;
                BorderStandstill_Input.Visibility = Visibility.Visible;
                BorderStandstill_InputStatus.Visibility = Visibility.Visible;
                BorderStandstill_Output.Visibility = Visibility.Visible;
                BorderStandstill_OutputStatus.Visibility = Visibility.Visible;
                BorderStandstill_Separator.Visibility = Visibility.Visible;
            }
            else
            {
                BorderStandstill.Visibility = Visibility.Hidden;
                BorderStandstill_Input.Visibility = Visibility.Hidden;
                BorderStandstill_InputStatus.Visibility = Visibility.Hidden;
                BorderStandstill_Output.Visibility = Visibility.Hidden;
                BorderStandstill_OutputStatus.Visibility = Visibility.Hidden;
                BorderStandstill_Separator.Visibility = Visibility.Hidden;
            }
        }

        private void UpdateEndLimits()
        {
            bool Enable = false;

            // After a successful read, zero position already implies bit 3. setupZeroPosition is
            // not reset when the function read fails, though, so in that case it alone keeps these
            // rows on.
            if (ConvertHandler.IsBitSet(setupFunction, 3) || setupZeroPosition)    //1111 or 4points
            {
                Enable = true;
                TextBlockEndLimits1_Output.Text = DigitalOutputsHandler.GetName(endLimits0DigitalOutputId);
                ButtonEndLimits1_OutputStatus.Content = GetFDOSetReset(TextBlockEndLimits1_Output.Text, signalFRO1, signalFRO2);
                TextBlockEndLimits2_Output.Text = DigitalOutputsHandler.GetName(endLimits1DigitalOutputId);
                ButtonEndLimits2_OutputStatus.Content = GetFDOSetReset(TextBlockEndLimits2_Output.Text, signalFRO1, signalFRO2);

                // With zero position, the end-limit names read from the unit are not appended to
                // the labels.
                if (!setupZeroPosition)
                {
                    TextBlockEndLimits1.Text = CultureActiveHandler.GetText("End limit 1");
                    if (endLimitsName1 != "")
                    {
                        TextBlockEndLimits1.Text += " - " + endLimitsName1;
                    }
                    TextBlockEndLimits2.Text = CultureActiveHandler.GetText("End limit 2");
                    if (endLimitsName2 != "")
                    {
                        TextBlockEndLimits2.Text += " - " + endLimitsName2;
                    }
                }
                else
                {
                    TextBlockEndLimits1.Text = CultureActiveHandler.GetText("End limit 1");
                    TextBlockEndLimits2.Text = CultureActiveHandler.GetText("End limit 2");
                }
            }
            else
            {
                TextBlockEndLimits1_Output.Text = "";
                TextBlockEndLimits2_Output.Text = "";
            }

            if (Enable)
            {
                // Only a count of exactly 2 shows the second row. A count of 0, 1 or anything else
                // shows the first row alone.
                if (endLimitsCounts == 2)
                {
                    BorderEndLimits1.Visibility = Visibility.Visible;
                    BorderEndLimits1_Input.Visibility = Visibility.Visible;
                    BorderEndLimits1_InputStatus.Visibility = Visibility.Visible;
                    BorderEndLimits1_Output.Visibility = Visibility.Visible;
                    BorderEndLimits1_OutputStatus.Visibility = Visibility.Visible;
                    BorderEndLimits1_Separator.Visibility = Visibility.Visible;
                    BorderEndLimits2.Visibility = Visibility.Visible;
                    BorderEndLimits2_Input.Visibility = Visibility.Visible;
                    BorderEndLimits2_InputStatus.Visibility = Visibility.Visible;
                    BorderEndLimits2_Output.Visibility = Visibility.Visible;
                    BorderEndLimits2_OutputStatus.Visibility = Visibility.Visible;
                    BorderEndLimits2_Separator.Visibility = Visibility.Visible;
                }
                else
                {
                    BorderEndLimits1.Visibility = Visibility.Visible;
                    BorderEndLimits1_Input.Visibility = Visibility.Visible;
                    BorderEndLimits1_InputStatus.Visibility = Visibility.Visible;
                    BorderEndLimits1_Output.Visibility = Visibility.Visible;
                    BorderEndLimits1_OutputStatus.Visibility = Visibility.Visible;
                    BorderEndLimits1_Separator.Visibility = Visibility.Visible;
                    BorderEndLimits2.Visibility = Visibility.Hidden;
                    BorderEndLimits2_Input.Visibility = Visibility.Hidden;
                    BorderEndLimits2_InputStatus.Visibility = Visibility.Hidden;
                    BorderEndLimits2_Output.Visibility = Visibility.Hidden;
                    BorderEndLimits2_OutputStatus.Visibility = Visibility.Hidden;
                    BorderEndLimits2_Separator.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                BorderEndLimits1.Visibility = Visibility.Hidden;
                BorderEndLimits1_Input.Visibility = Visibility.Hidden;
                BorderEndLimits1_InputStatus.Visibility = Visibility.Hidden;
                BorderEndLimits1_Output.Visibility = Visibility.Hidden;
                BorderEndLimits1_OutputStatus.Visibility = Visibility.Hidden;
                BorderEndLimits1_Separator.Visibility = Visibility.Hidden;
                BorderEndLimits2.Visibility = Visibility.Hidden;
                BorderEndLimits2_Input.Visibility = Visibility.Hidden;
                BorderEndLimits2_InputStatus.Visibility = Visibility.Hidden;
                BorderEndLimits2_Output.Visibility = Visibility.Hidden;
                BorderEndLimits2_OutputStatus.Visibility = Visibility.Hidden;
                BorderEndLimits2_Separator.Visibility = Visibility.Hidden;
            }
        }

        private void UpdateOverspeed()
        {
            bool Enable = false;
            bool InputVisible = false;

            if (ConvertHandler.IsBitSet(setupFunction, 4))      //1100 (Overspeed)
            {
                Enable = true;
                // The second row appears only when the second set has an output configured. A
                // configured input on its own does not show it.
                if (overspeed1DigitalOutputId > 0)  //Set 2
                {
                    InputVisible = true;
                }
            }

            if (Enable)
            {
                TextBlockOverspeed1_Output.Text = DigitalOutputsHandler.GetName(overspeed0DigitalOutputId);
                ButtonOverspeed1_OutputStatus.Content = GetFDOSetReset(TextBlockOverspeed1_Output.Text, signalFRO1, signalFRO2);
                BorderOverspeed1.Visibility = Visibility.Visible;
                BorderOverspeed1_Input.Visibility = Visibility.Visible;
                BorderOverspeed1_InputStatus.Visibility = Visibility.Visible;
                BorderOverspeed1_Output.Visibility = Visibility.Visible;
                BorderOverspeed1_OutputStatus.Visibility = Visibility.Visible;
                BorderOverspeed1_Separator.Visibility = Visibility.Visible;
                if (InputVisible)
                {
                    TextBlockOverspeed2_Input.Text = DigitalInputsHandler.GetName(overspeed1DigitalInputId);
                    // The input name chooses which F-DI flag gives the status.
                    TextBlockOverspeed2_InputStatus.Text = GetFDIOnOff(TextBlockOverspeed2_Input.Text, signalFDI1, signalFDI2, signalFDI3);
                    TextBlockOverspeed2_Output.Text = DigitalOutputsHandler.GetName(overspeed1DigitalOutputId);
                    ButtonOverspeed2_OutputStatus.Content = GetFDOSetReset(TextBlockOverspeed2_Output.Text, signalFRO1, signalFRO2);
                    BorderOverspeed2.Visibility = Visibility.Visible;
                    BorderOverspeed2_Input.Visibility = Visibility.Visible;
                    BorderOverspeed2_InputStatus.Visibility = Visibility.Visible;
                    BorderOverspeed2_Output.Visibility = Visibility.Visible;
                    BorderOverspeed2_OutputStatus.Visibility = Visibility.Visible;
                    BorderOverspeed2_Separator.Visibility = Visibility.Visible;
                }
                else
                {
                    TextBlockOverspeed2_Input.Text = "";
                    TextBlockOverspeed2_InputStatus.Text = "";
                    TextBlockOverspeed2_Output.Text = "";
                    ButtonOverspeed2_OutputStatus.Content = "";
                    BorderOverspeed2.Visibility = Visibility.Hidden;
                    BorderOverspeed2_Input.Visibility = Visibility.Hidden;
                    BorderOverspeed2_InputStatus.Visibility = Visibility.Hidden;
                    BorderOverspeed2_Output.Visibility = Visibility.Hidden;
                    BorderOverspeed2_OutputStatus.Visibility = Visibility.Hidden;
                    BorderOverspeed2_Separator.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                TextBlockOverspeed1_Output.Text = "";
                TextBlockOverspeed2_Input.Text = "";
                TextBlockOverspeed2_InputStatus.Text = "";
                TextBlockOverspeed2_Output.Text = "";
                ButtonOverspeed2_OutputStatus.Content = "";
                BorderOverspeed1.Visibility = Visibility.Hidden;
                BorderOverspeed1_Input.Visibility = Visibility.Hidden;
                BorderOverspeed1_InputStatus.Visibility = Visibility.Hidden;
                BorderOverspeed1_Output.Visibility = Visibility.Hidden;
                BorderOverspeed1_OutputStatus.Visibility = Visibility.Hidden;
                BorderOverspeed1_Separator.Visibility = Visibility.Hidden;
                BorderOverspeed2.Visibility = Visibility.Hidden;
                BorderOverspeed2_Input.Visibility = Visibility.Hidden;
                BorderOverspeed2_InputStatus.Visibility = Visibility.Hidden;
                BorderOverspeed2_Output.Visibility = Visibility.Hidden;
                BorderOverspeed2_OutputStatus.Visibility = Visibility.Hidden;
                BorderOverspeed2_Separator.Visibility = Visibility.Hidden;
            }

            // Labels are set on every refresh, whether or not the rows are visible.
            TextBlockOverspeed1.Text = CultureActiveHandler.GetText("Overspeed (#speed#)");
            TextBlockOverspeed2.Text = CultureActiveHandler.GetText("Add. overspeed (#speed#)");
        }

        private void UpdateAcceleration()
        {
            bool Enable = false;
            bool InputVisible = false;

            if (ConvertHandler.IsBitSet(setupFunction, 5))      //1101 (Acceleration)
            {
                Enable = true;
                // As for overspeed, the second row depends only on the second set's output id.
                if (acceleration1DigitalOutputId > 0)   //Set 2
                {
                    InputVisible = true;
                }
            }

            if (Enable)
            {
                TextBlockAcceleration1_Output.Text = DigitalOutputsHandler.GetName(acceleration0DigitalOutputId);
                ButtonAcceleration1_OutputStatus.Content = GetFDOSetReset(TextBlockAcceleration1_Output.Text, signalFRO1, signalFRO2);
                BorderAcceleration1.Visibility = Visibility.Visible;
                BorderAcceleration1_Input.Visibility = Visibility.Visible;
                BorderAcceleration1_InputStatus.Visibility = Visibility.Visible;
                BorderAcceleration1_Output.Visibility = Visibility.Visible;
                BorderAcceleration1_OutputStatus.Visibility = Visibility.Visible;
                BorderAcceleration1_Separator.Visibility = Visibility.Visible;
                if (InputVisible)
                {
                    TextBlockAcceleration2_Input.Text = DigitalInputsHandler.GetName(acceleration1DigitalInputId);
                    TextBlockAcceleration2_InputStatus.Text = GetFDIOnOff(TextBlockAcceleration2_Input.Text, signalFDI1, signalFDI2, signalFDI3);
                    TextBlockAcceleration2_Output.Text = DigitalOutputsHandler.GetName(acceleration1DigitalOutputId);
                    ButtonAcceleration2_OutputStatus.Content = GetFDOSetReset(TextBlockAcceleration2_Output.Text, signalFRO1, signalFRO2);
                    BorderAcceleration2.Visibility = Visibility.Visible;
                    BorderAcceleration2_Input.Visibility = Visibility.Visible;
                    BorderAcceleration2_InputStatus.Visibility = Visibility.Visible;
                    BorderAcceleration2_Output.Visibility = Visibility.Visible;
                    BorderAcceleration2_OutputStatus.Visibility = Visibility.Visible;
                    BorderAcceleration2_Separator.Visibility = Visibility.Visible;
                }
                else
                {
                    TextBlockAcceleration2_Input.Text = "";
                    TextBlockAcceleration2_InputStatus.Text = "";
                    TextBlockAcceleration2_Output.Text = "";
                    ButtonAcceleration2_OutputStatus.Content = "";
                    BorderAcceleration2.Visibility = Visibility.Hidden;
                    BorderAcceleration2_Input.Visibility = Visibility.Hidden;
                    BorderAcceleration2_InputStatus.Visibility = Visibility.Hidden;
                    BorderAcceleration2_Output.Visibility = Visibility.Hidden;
                    BorderAcceleration2_OutputStatus.Visibility = Visibility.Hidden;
                    BorderAcceleration2_Separator.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                TextBlockAcceleration1_Output.Text = "";
                TextBlockAcceleration2_Input.Text = "";
                TextBlockAcceleration2_InputStatus.Text = "";
                TextBlockAcceleration2_Output.Text = "";
                ButtonAcceleration2_OutputStatus.Content = "";
                BorderAcceleration1.Visibility = Visibility.Hidden;
                BorderAcceleration1_Input.Visibility = Visibility.Hidden;
                BorderAcceleration1_InputStatus.Visibility = Visibility.Hidden;
                BorderAcceleration1_Output.Visibility = Visibility.Hidden;
                BorderAcceleration1_OutputStatus.Visibility = Visibility.Hidden;
                BorderAcceleration1_Separator.Visibility = Visibility.Hidden;
                BorderAcceleration2.Visibility = Visibility.Hidden;
                BorderAcceleration2_Input.Visibility = Visibility.Hidden;
                BorderAcceleration2_InputStatus.Visibility = Visibility.Hidden;
                BorderAcceleration2_Output.Visibility = Visibility.Hidden;
                BorderAcceleration2_OutputStatus.Visibility = Visibility.Hidden;
                BorderAcceleration2_Separator.Visibility = Visibility.Hidden;
            }

            // Labels are set on every refresh, whether or not the rows are visible.
            TextBlockAcceleration1.Text = CultureActiveHandler.GetText("Acceleration (#acceleration#)");
            TextBlockAcceleration2.Text = CultureActiveHandler.GetText("Add. acceleration (#acceleration#)");
        }

        private void UpdateSignalOutput()
        {
            if (setupDigitalOutputTypeId > 0)
            {
                // Type code 1 is stored as DigitalOutputsTypesHandler.GetId("End limits"). This
                // branch matches that code only while the lookup returns 1. Any other positive id
                // goes to the overspeed/acceleration branch.
                if (setupDigitalOutputTypeId == 1)
                {
                    TextDigitalOutputSignalOutput.Text = CultureActiveHandler.GetText("Signal output") + " (" + CultureActiveHandler.GetText("End limit 1") + ")";
                    TextDigitalOutputSignalOutput_Output.Text = DigitalOutputsHandler.GetName(5);     //RO1
                    ButtonDigitalOutputSignalOutput_OutputStatus.Content = GetROSetReset(TextDigitalOutputSignalOutput_Output.Text, signalRO1, signalRO2);
                    BorderDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                    BorderDigitalOutputSignalOutput_Input.Visibility = Visibility.Visible;
                    BorderDigitalOutputSignalOutput_InputStatus.Visibility = Visibility.Visible;
                    BorderDigitalOutputSignalOutput_Output.Visibility = Visibility.Visible;
                    BorderDigitalOutputSignalOutput_OutputStatus.Visibility = Visibility.Visible;
                    BorderDigitalOutputSignalOutput_Separator.Visibility = Visibility.Visible;
                    // The second signal output (RO2) is offered for end limits only when two end
                    // limits are counted.
                    if (endLimitsCounts == 2)
                    {
                        TextDigitalOutputSignalOutput2.Text = CultureActiveHandler.GetText("Signal output") + " (" + CultureActiveHandler.GetText("End limit 2") + ")";
                        TextDigitalOutputSignalOutput2_Output.Text = DigitalOutputsHandler.GetName(6); //RO2
                        ButtonDigitalOutputSignalOutput2_OutputStatus.Content = GetROSetReset(TextDigitalOutputSignalOutput2_Output.Text, signalRO1, signalRO2);
                        BorderDigitalOutputSignalOutput2.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_Input.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_InputStatus.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_Output.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_OutputStatus.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_Separator.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        BorderDigitalOutputSignalOutput2.Visibility = Visibility.Hidden;
                        BorderDigitalOutputSignalOutput2_Input.Visibility = Visibility.Hidden;
                        BorderDigitalOutputSignalOutput2_InputStatus.Visibility = Visibility.Hidden;
                        BorderDigitalOutputSignalOutput2_Output.Visibility = Visibility.Hidden;
                        BorderDigitalOutputSignalOutput2_OutputStatus.Visibility = Visibility.Hidden;
                        BorderDigitalOutputSignalOutput2_Separator.Visibility = Visibility.Hidden;
                    }
                }
                else
                {
                    // With both functions, RO1 serves overspeed and RO2 serves acceleration, each
                    // in its own row.
                    if (ConvertHandler.IsBitSet(setupFunction, 4) && ConvertHandler.IsBitSet(setupFunction, 5))   //Overspeed and Acceleration
                    {
                        TextDigitalOutputSignalOutput.Text = CultureActiveHandler.GetText("Signal output") + " (" + CultureActiveHandler.GetText("Overspeed") + ")";
                        TextDigitalOutputSignalOutput_Output.Text = DigitalOutputsHandler.GetName(5);     //RO1
                        ButtonDigitalOutputSignalOutput_OutputStatus.Content = GetROSetReset(TextDigitalOutputSignalOutput_Output.Text, signalRO1, signalRO2);
                        TextDigitalOutputSignalOutput2.Text = CultureActiveHandler.GetText("Signal output") + " (" + CultureActiveHandler.GetText("Acceleration") + ")";
                        TextDigitalOutputSignalOutput2_Output.Text = DigitalOutputsHandler.GetName(6); //RO2
                        ButtonDigitalOutputSignalOutput2_OutputStatus.Content = GetROSetReset(TextDigitalOutputSignalOutput2_Output.Text, signalRO1, signalRO2);
                        BorderDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Input.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_InputStatus.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Output.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_OutputStatus.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Separator.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_Input.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_InputStatus.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_Output.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_OutputStatus.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_Separator.Visibility = Visibility.Visible;
                    }
                    else if (ConvertHandler.IsBitSet(setupFunction, 4) && !ConvertHandler.IsBitSet(setupFunction, 5))
                    {
                        TextDigitalOutputSignalOutput.Text = CultureActiveHandler.GetText("Signal output") + " (" + CultureActiveHandler.GetText("Overspeed") + ")";
                        TextDigitalOutputSignalOutput_Output.Text = DigitalOutputsHandler.GetName(5);     //RO1
                        ButtonDigitalOutputSignalOutput_OutputStatus.Content = GetROSetReset(TextDigitalOutputSignalOutput_Output.Text, signalRO1, signalRO2);
                        BorderDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Input.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_InputStatus.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Output.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_OutputStatus.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Separator.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2.Visibility = Visibility.Hidden;
                        BorderDigitalOutputSignalOutput2_Input.Visibility = Visibility.Hidden;
                        BorderDigitalOutputSignalOutput2_InputStatus.Visibility = Visibility.Hidden;
                        BorderDigitalOutputSignalOutput2_Output.Visibility = Visibility.Hidden;
                        BorderDigitalOutputSignalOutput2_OutputStatus.Visibility = Visibility.Hidden;
                        BorderDigitalOutputSignalOutput2_Separator.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        // This branch is reached with acceleration alone and also with neither bit
                        // set. In both cases the single row shows RO2 under the Acceleration
                        // label.
                        TextDigitalOutputSignalOutput.Text = CultureActiveHandler.GetText("Signal output") + " (" + CultureActiveHandler.GetText("Acceleration") + ")";
                        TextDigitalOutputSignalOutput_Output.Text = DigitalOutputsHandler.GetName(6);     //RO2
                        ButtonDigitalOutputSignalOutput_OutputStatus.Content = GetROSetReset(TextDigitalOutputSignalOutput_Output.Text, signalRO1, signalRO2);
                        BorderDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Input.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_InputStatus.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Output.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_OutputStatus.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Separator.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2.Visibility = Visibility.Hidden;
                        BorderDigitalOutputSignalOutput2_Input.Visibility = Visibility.Hidden;
                        BorderDigitalOutputSignalOutput2_InputStatus.Visibility = Visibility.Hidden;
                        BorderDigitalOutputSignalOutput2_Output.Visibility = Visibility.Hidden;
                        BorderDigitalOutputSignalOutput2_OutputStatus.Visibility = Visibility.Hidden;
                        BorderDigitalOutputSignalOutput2_Separator.Visibility = Visibility.Hidden;
                    }
                }
            }
            else
            {
                BorderDigitalOutputSignalOutput.Visibility = Visibility.Hidden;
                BorderDigitalOutputSignalOutput_Input.Visibility = Visibility.Hidden;
                BorderDigitalOutputSignalOutput_InputStatus.Visibility = Visibility.Hidden;
                BorderDigitalOutputSignalOutput_Output.Visibility = Visibility.Hidden;
                BorderDigitalOutputSignalOutput_OutputStatus.Visibility = Visibility.Hidden;
                BorderDigitalOutputSignalOutput_Separator.Visibility = Visibility.Hidden;
                BorderDigitalOutputSignalOutput2.Visibility = Visibility.Hidden;
                BorderDigitalOutputSignalOutput2_Input.Visibility = Visibility.Hidden;
                BorderDigitalOutputSignalOutput2_InputStatus.Visibility = Visibility.Hidden;
                BorderDigitalOutputSignalOutput2_Output.Visibility = Visibility.Hidden;
                BorderDigitalOutputSignalOutput2_OutputStatus.Visibility = Visibility.Hidden;
                BorderDigitalOutputSignalOutput2_Separator.Visibility = Visibility.Hidden;
            }
        }

        private void UpdateStatusMonitoringType()
        {
            bool Enable = false;

            if (setupStatusMonitoringTypeId > 0)
            {
                Enable = true;
                TextDigitalOutputStatusMonitoring_Output.Text = DigitalOutputsHandler.GetName(4);     //DO
                // The DO button uses signalDO1, which is true when bit 0 of
                // CommissioningControlRegularDigitalOutputs is clear.
                ButtonDigitalOutputStatusMonitoring_OutputStatus.Content = GetDOSetReset(TextDigitalOutputStatusMonitoring_Output.Text, signalDO1);
            }
            else
            {
                TextDigitalOutputStatusMonitoring_Output.Text = "";
                ButtonDigitalOutputStatusMonitoring_OutputStatus.Content = "";
            }

            if (Enable)
            {
                BorderDigitalOutputStatusMonitoring.Visibility = Visibility.Visible;
                BorderDigitalOutputStatusMonitoring_Input.Visibility = Visibility.Visible;
                BorderDigitalOutputStatusMonitoring_InputStatus.Visibility = Visibility.Visible;
                BorderDigitalOutputStatusMonitoring_Output.Visibility = Visibility.Visible;
                BorderDigitalOutputStatusMonitoring_OutputStatus.Visibility = Visibility.Visible;
                BorderDigitalOutputStatusMonitoring_Separator.Visibility = Visibility.Visible;
            }
            else
            {
                BorderDigitalOutputStatusMonitoring.Visibility = Visibility.Hidden;
                BorderDigitalOutputStatusMonitoring_Input.Visibility = Visibility.Hidden;
                BorderDigitalOutputStatusMonitoring_InputStatus.Visibility = Visibility.Hidden;
                BorderDigitalOutputStatusMonitoring_Output.Visibility = Visibility.Hidden;
                BorderDigitalOutputStatusMonitoring_OutputStatus.Visibility = Visibility.Hidden;
                BorderDigitalOutputStatusMonitoring_Separator.Visibility = Visibility.Hidden;
            }
        }

        private void UpdateDigitalInputReset()
        {
            bool Enable = false;

            // The row shows when either the input or its type is known.
            if ((setupAlarmResetDigitalInputId > 0) || (setupAlarmResetDigitalInputTypeId > 0))
            {
                Enable = true;
                TextDigitalInputReset_Input.Text = DigitalInputsHandler.GetName(setupAlarmResetDigitalInputId);
                // The input name chooses which F-DI flag gives the status.
                TextDigitalInputReset_InputStatus.Text = GetFDIOnOff(TextDigitalInputReset_Input.Text, signalFDI1, signalFDI2, signalFDI3);
            }
            else
            {
                TextDigitalInputReset_Input.Text = "";
                TextDigitalInputReset_InputStatus.Text = "";
            }

            if (Enable)
            {
                BorderDigitalInputReset.Visibility = Visibility.Visible;
                BorderDigitalInputReset_Input.Visibility = Visibility.Visible;
                BorderDigitalInputReset_InputStatus.Visibility = Visibility.Visible;
                BorderDigitalInputReset_Output.Visibility = Visibility.Visible;
                BorderDigitalInputReset_OutputStatus.Visibility = Visibility.Visible;
                BorderDigitalInputReset_Separator.Visibility = Visibility.Visible;
            }
            else
            {
                BorderDigitalInputReset.Visibility = Visibility.Hidden;
                BorderDigitalInputReset_Input.Visibility = Visibility.Hidden;
                BorderDigitalInputReset_InputStatus.Visibility = Visibility.Hidden;
                BorderDigitalInputReset_Output.Visibility = Visibility.Hidden;
                BorderDigitalInputReset_OutputStatus.Visibility = Visibility.Hidden;
                BorderDigitalInputReset_Separator.Visibility = Visibility.Hidden;
            }
        }

        private void UpdateInputSignal()
        {
            // The status text is refreshed even while the row is hidden.
            if (signalFDI1)
            {
                TextBlockInput1_InputStatus.Text = CultureHandler.GetText("On");
            }
            else
            {
                TextBlockInput1_InputStatus.Text = CultureHandler.GetText("Off");
            }
            // A generic F-DI row appears only when no function row already lists that input.
            if (ExistInputSignal("F-DI1"))
            {
                BorderInput1.Visibility = Visibility.Hidden;
                BorderInput1_Input.Visibility = Visibility.Hidden;
                BorderInput1_InputStatus.Visibility = Visibility.Hidden;
                BorderInput1_Output.Visibility = Visibility.Hidden;
                BorderInput1_OutputStatus.Visibility = Visibility.Hidden;
                BorderInput1_Separator.Visibility = Visibility.Hidden;
            }
            else
            {
                TextBlockInput1_Input.Text = "F-DI1";
                BorderInput1.Visibility = Visibility.Visible;
                BorderInput1_Input.Visibility = Visibility.Visible;
                BorderInput1_InputStatus.Visibility = Visibility.Visible;
                BorderInput1_Output.Visibility = Visibility.Visible;
                BorderInput1_OutputStatus.Visibility = Visibility.Visible;
                BorderInput1_Separator.Visibility = Visibility.Visible;
            }

            if (signalFDI2)
            {
                TextBlockInput2_InputStatus.Text = CultureHandler.GetText("On");
            }
            else
            {
                TextBlockInput2_InputStatus.Text = CultureHandler.GetText("Off");
            }
            if (ExistInputSignal("F-DI2"))
            {
                BorderInput2.Visibility = Visibility.Hidden;
                BorderInput2_Input.Visibility = Visibility.Hidden;
                BorderInput2_InputStatus.Visibility = Visibility.Hidden;
                BorderInput2_Output.Visibility = Visibility.Hidden;
                BorderInput2_OutputStatus.Visibility = Visibility.Hidden;
                BorderInput2_Separator.Visibility = Visibility.Hidden;
            }
            else
            {
                TextBlockInput2_Input.Text = "F-DI2";
                BorderInput2.Visibility = Visibility.Visible;
                BorderInput2_Input.Visibility = Visibility.Visible;
                BorderInput2_InputStatus.Visibility = Visibility.Visible;
                BorderInput2_Output.Visibility = Visibility.Visible;
                BorderInput2_OutputStatus.Visibility = Visibility.Visible;
                BorderInput2_Separator.Visibility = Visibility.Visible;
            }

            if (signalFDI3)
            {
                TextBlockInput3_InputStatus.Text = CultureHandler.GetText("On");
            }
            else
            {
                TextBlockInput3_InputStatus.Text = CultureHandler.GetText("Off");
            }
            if (ExistInputSignal("F-DI3"))
            {
                BorderInput3.Visibility = Visibility.Hidden;
                BorderInput3_Input.Visibility = Visibility.Hidden;
                BorderInput3_InputStatus.Visibility = Visibility.Hidden;
                BorderInput3_Output.Visibility = Visibility.Hidden;
                BorderInput3_OutputStatus.Visibility = Visibility.Hidden;
                BorderInput3_Separator.Visibility = Visibility.Hidden;
            }
            else
            {
                TextBlockInput3_Input.Text = "F-DI3";
                BorderInput3.Visibility = Visibility.Visible;
                BorderInput3_Input.Visibility = Visibility.Visible;
                BorderInput3_InputStatus.Visibility = Visibility.Visible;
                BorderInput3_Output.Visibility = Visibility.Visible;
                BorderInput3_OutputStatus.Visibility = Visibility.Visible;
                BorderInput3_Separator.Visibility = Visibility.Visible;
            }
        }

        private void UpdateOutputSignal()
        {
            // A true flag (bit 0 read as clear) shows Reset, and a false one shows Set.
            if (signalDO1)
            {
                ButtonOutputDO_OutputStatus.Content = CultureHandler.GetText("Reset");
            }
            else
            {
                ButtonOutputDO_OutputStatus.Content = CultureHandler.GetText("Set");
            }
            // A generic output row appears only when no function row already lists that output.
            if (ExistOutputSignal("DO"))
            {
                BorderOutputDO.Visibility = Visibility.Hidden;
                BorderOutputDO_Input.Visibility = Visibility.Hidden;
                BorderOutputDO_InputStatus.Visibility = Visibility.Hidden;
                BorderOutputDO_Output.Visibility = Visibility.Hidden;
                BorderOutputDO_OutputStatus.Visibility = Visibility.Hidden;
                BorderOutputDO_Separator.Visibility = Visibility.Hidden;
            }
            else
            {
                TextBlockOutputDO_Output.Text = "DO";
                BorderOutputDO.Visibility = Visibility.Visible;
                BorderOutputDO_Input.Visibility = Visibility.Visible;
                BorderOutputDO_InputStatus.Visibility = Visibility.Visible;
                BorderOutputDO_Output.Visibility = Visibility.Visible;
                BorderOutputDO_OutputStatus.Visibility = Visibility.Visible;
                BorderOutputDO_Separator.Visibility = Visibility.Visible;
            }

            if (signalFRO1)
            {
                ButtonOutput1_OutputStatus.Content = CultureHandler.GetText("Reset");
            }
            else
            {
                ButtonOutput1_OutputStatus.Content = CultureHandler.GetText("Set");
            }
            if (ExistOutputSignal("F-RO1"))
            {
                BorderOutput1.Visibility = Visibility.Hidden;
                BorderOutput1_Input.Visibility = Visibility.Hidden;
                BorderOutput1_InputStatus.Visibility = Visibility.Hidden;
                BorderOutput1_Output.Visibility = Visibility.Hidden;
                BorderOutput1_OutputStatus.Visibility = Visibility.Hidden;
                BorderOutput1_Separator.Visibility = Visibility.Hidden;
            }
            else
            {
                TextBlockOutput1_Output.Text = "F-RO1";
                BorderOutput1.Visibility = Visibility.Visible;
                BorderOutput1_Input.Visibility = Visibility.Visible;
                BorderOutput1_InputStatus.Visibility = Visibility.Visible;
                BorderOutput1_Output.Visibility = Visibility.Visible;
                BorderOutput1_OutputStatus.Visibility = Visibility.Visible;
                BorderOutput1_Separator.Visibility = Visibility.Visible;
            }

            if (signalFRO2)
            {
                ButtonOutput2_OutputStatus.Content = CultureHandler.GetText("Reset");
            }
            else
            {
                ButtonOutput2_OutputStatus.Content = CultureHandler.GetText("Set");
            }
            // The F-RO2 row is hidden whenever any signal output type is configured. The RO1 row
            // then toggles bit 1 of CommissioningControlFailsafeDigitalOutputsFPGA1, which is the
            // F-RO2 bit (see SetROSetReset).
            if (ExistOutputSignal("F-RO2") || (setupDigitalOutputTypeId > 0))
            {
                BorderOutput2.Visibility = Visibility.Hidden;
                BorderOutput2_Input.Visibility = Visibility.Hidden;
                BorderOutput2_InputStatus.Visibility = Visibility.Hidden;
                BorderOutput2_Output.Visibility = Visibility.Hidden;
                BorderOutput2_OutputStatus.Visibility = Visibility.Hidden;
                BorderOutput2_Separator.Visibility = Visibility.Hidden;
            }
            else
            {
                TextBlockOutput2_Output.Text = "F-RO2";
                BorderOutput2.Visibility = Visibility.Visible;
                BorderOutput2_Input.Visibility = Visibility.Visible;
                BorderOutput2_InputStatus.Visibility = Visibility.Visible;
                BorderOutput2_Output.Visibility = Visibility.Visible;
                BorderOutput2_OutputStatus.Visibility = Visibility.Visible;
                BorderOutput2_Separator.Visibility = Visibility.Visible;
            }

        }
        #endregion

        private bool ExistInputSignal(string name)
        {
            bool Enable = false;
            // The check looks at the text only, not at whether the row is visible. It is also a
            // substring match, so a combined name such as "F-DI1 + F-DI3" counts for both F-DI1
            // and F-DI3 and hides both generic rows.
            if (TextBlockStandstill_Input.Text.Contains(name))
            {
                Enable = true;
            }
            else if (TextBlockEndLimits1_Input.Text.Contains(name))
            {
                Enable = true;
            }
            else if (TextBlockEndLimits2_Input.Text.Contains(name))
            {
                Enable = true;
            }
            else if (TextBlockOverspeed1_Input.Text.Contains(name))
            {
                Enable = true;
            }
            else if (TextBlockOverspeed2_Input.Text.Contains(name))
            {
                Enable = true;
            }
            else if (TextBlockAcceleration1_Input.Text.Contains(name))
            {
                Enable = true;
            }
            else if (TextBlockAcceleration2_Input.Text.Contains(name))
            {
                Enable = true;
            }
            else if (TextDigitalOutputSignalOutput_Input.Text.Contains(name))
            {
                Enable = true;
            }
            else if (TextDigitalOutputStatusMonitoring_Input.Text.Contains(name))
            {
                Enable = true;
            }
            else if (TextDigitalInputReset_Input.Text.Contains(name))
            {
                Enable = true;
            }
            return Enable;
        }

        private bool ExistOutputSignal(string name)
        {
            bool Enable = false;
            // The same rules apply as in ExistInputSignal. "DO" matches any output name containing
            // those two letters, and "F-RO1" and "F-RO2" both match a combined "F-RO1 + F-RO2".
            if (TextBlockStandstill_Output.Text.Contains(name))
            {
                Enable = true;
            }
            else if (TextBlockEndLimits1_Output.Text.Contains(name))
            {
                Enable = true;
            }
            else if (TextBlockEndLimits2_Output.Text.Contains(name))
            {
                Enable = true;
            }
            else if (TextBlockOverspeed1_Output.Text.Contains(name))
            {
                Enable = true;
            }
            else if (TextBlockOverspeed2_Output.Text.Contains(name))
            {
                Enable = true;
            }
            else if (TextBlockAcceleration1_Output.Text.Contains(name))
            {
                Enable = true;
            }
            else if (TextBlockAcceleration2_Output.Text.Contains(name))
            {
                Enable = true;
            }
            else if (TextDigitalOutputSignalOutput_Output.Text.Contains(name))
            {
                Enable = true;
            }
            else if (TextDigitalOutputStatusMonitoring_Output.Text.Contains(name))
            {
                Enable = true;
            }
            return Enable;
        }

        /// <summary>
        /// Returns Off unless the named input's flag is true. A name matching none of the inputs
        /// gives Off.
        /// </summary>
        private string GetFDIOnOff(string text, bool FDI1, bool FDI2, bool FDI3)
        {
            string Text = CultureHandler.GetText("Off");

            // The combined input is tested first for the same substring reason. It shows On only
            // when both F-DI1 and F-DI3 are on.
            if (text.Contains("F-DI1 + F-DI3"))
            {
                if (FDI1)
                {
                    if (FDI3)
                    {
                        Text = CultureHandler.GetText("On");
                    }
                }
            }
            else if (text.Contains("F-DI1"))
            {
                if (FDI1)
                {
                    Text = CultureHandler.GetText("On");
                }
            }
            else if (text.Contains("F-DI2"))
            {
                if (FDI2)
                {
                    Text = CultureHandler.GetText("On");
                }
            }
            else if (text.Contains("F-DI3"))
            {
                if (FDI3)
                {
                    Text = CultureHandler.GetText("On");
                }
            }

            return Text;
        }

        /// <summary>
        /// Returns Set unless the text contains "DO" and the flag is true.
        /// </summary>
        private string GetDOSetReset(string text, bool DO1)
        {
            string Text = CultureHandler.GetText("Set");

            if (text.Contains("DO"))
            {
                if (DO1)
                {
                    Text = CultureHandler.GetText("Reset");
                }
            }

            return Text;
        }

        /// <summary>
        /// Returns Set unless every relay the name lists has its flag true.
        /// </summary>
        private string GetFDOSetReset(string text, bool FDO1, bool FDO2)
        {
            string Text = CultureHandler.GetText("Set");

            // The combined name must be tested before "F-RO1" and "F-RO2", because both of those
            // substrings also occur in it. Reordering would send a combined output into a
            // single-relay branch. The combined output shows Reset only when both flags are true.
            if (text.Contains("F-RO1 + F-RO2"))
            {
                if (FDO1)
                {
                    if (FDO2)
                    {
                        Text = CultureHandler.GetText("Reset");
                    }
                }
            }
            else if (text.Contains("F-RO1"))
            {
                if (FDO1)
                {
                    Text = CultureHandler.GetText("Reset");
                }
            }
            else if (text.Contains("F-RO2"))
            {
                if (FDO2)
                {
                    Text = CultureHandler.GetText("Reset");
                }
            }

            return Text;
        }

        /// <summary>
        /// Returns Set unless the named relay's flag is true.
        /// </summary>
        private string GetROSetReset(string text, bool RO1, bool RO2)
        {
            string Text = CultureHandler.GetText("Set");

            // Contains is a substring test. Any text holding "RO1", including one holding "F-RO1",
            // takes this branch before "RO2" is tried.
            if (text.Contains("RO1"))
            {
                if (RO1)
                {
                    Text = CultureHandler.GetText("Reset");
                }
            }
            else if (text.Contains("RO2"))
            {
                if (RO2)
                {
                    Text = CultureHandler.GetText("Reset");
                }
            }

            return Text;
        }

        /// <summary>
        /// Puts the unit in online test mode if needed, after the operator confirms, then flips bit
        /// 0 of CommissioningControlRegularDigitalOutputs when the text names DO.
        /// </summary>
        private void SetDOSetReset(string text)
        {
            int ret = 0;
            int value = 0;
            bool operationalMode = true;

            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, (byte)Map.VolatileData.CommissioningEnable, out value);
            if (ret == 0)
            {
                // The test is an exact match on the whole word, so any other value, including
                // extra bits, brings up the prompt. A failed read of CommissioningEnable skips
                // the toggle without prompting.
                if (value != 0x00240000)  //Device mode online test
                {
                    operationalMode = false;
                    string s = CultureHandler.GetText("The unit will be in operational mode for online test...");
                    s = s + " " + CultureHandler.GetText("Do you wish to continue?");
                    // If the operator answers No, or the mode write fails, operationalMode stays
                    // false and no output register is written.
                    var answer = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, s);
                    if (answer == CustomisedMessageBox.Result.Yes)
                    {
                        ret = MainWindow.Instance.CurrentSerialCom.SetValue((byte)SerialHandler.Command.Write_Volatile_Data, (byte)Map.VolatileData.CommissioningEnable, 0x00240000);
                        if (ret == 0)
                        {
                            operationalMode = true;
                        }
                    }
                }
            }
            else
            {
                operationalMode = false;
            }

            if (operationalMode)
            {
                ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, (byte)Map.VolatileData.CommissioningControlRegularDigitalOutputs, out value);
                // The bit is flipped only when the text contains "DO" and the read succeeded.
                if (text.Contains("DO"))
                {
                    if (ret == 0)
                    {
                        if (ConvertHandler.IsBitSet(value, 0))
                        {
                            value = ConvertHandler.ResetBit(value, 0);
                        }
                        else
                        {
                            value = ConvertHandler.SetBit(value, 0);
                        }
                    }
                }

                ret = MainWindow.Instance.CurrentSerialCom.SetValue((byte)SerialHandler.Command.Write_Volatile_Data, (byte)Map.VolatileData.CommissioningControlRegularDigitalOutputs, (uint)value);
            }
        }

        /// <summary>
        /// Puts the unit in online test mode if needed, after the operator confirms, then flips the
        /// F-RO bits that the text names (F-RO1 is bit 0, F-RO2 is bit 1).
        /// </summary>
        private void SetFDOSetReset(string text)
        {
            int ret = 0;
            int value = 0;
            bool operationalMode = true;

            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, (byte)Map.VolatileData.CommissioningEnable, out value);
            if (ret == 0)
            {
                // The same mode check and prompt are used as in SetDOSetReset, so every click
                // outside online test mode asks first.
                if (value != 0x00240000)  //Device mode online test
                {
                    operationalMode = false;

                    string s = CultureHandler.GetText("The unit will be in operational mode for online test...");
                    s = s + " " + CultureHandler.GetText("Do you wish to continue?");
                    var answer = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, s);
                    if (answer == CustomisedMessageBox.Result.Yes)
                    {
                        ret = MainWindow.Instance.CurrentSerialCom.SetValue((byte)SerialHandler.Command.Write_Volatile_Data, (byte)Map.VolatileData.CommissioningEnable, 0x00240000);
                        if (ret == 0)
                        {
                            operationalMode = true;
                        }
                    }
                }
            }
            else
            {
                operationalMode = false;
            }

            if (operationalMode)
            {
                ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, (byte)Map.VolatileData.CommissioningControlFailsafeDigitalOutputsFPGA1, out value);       //F-RO2:DO2 F-RO1:DO1
                // The same ordering rule applies as in GetFDOSetReset. For the combined name, bits
                // 0 and 1 are each flipped on their own, so a mixed state stays mixed: 0b01
                // becomes 0b10.
                if (text.Contains("F-RO1 + F-RO2"))
                {
                    if (ret == 0)
                    {
                        if (ConvertHandler.IsBitSet(value, 0))
                        {
                            value = ConvertHandler.ResetBit(value, 0);
                        }
                        else
                        {
                            value = ConvertHandler.SetBit(value, 0);
                        }
                        if (ConvertHandler.IsBitSet(value, 1))
                        {
                            value = ConvertHandler.ResetBit(value, 1);
                        }
                        else
                        {
                            value = ConvertHandler.SetBit(value, 1);
                        }
                    }
                }
                else if (text.Contains("F-RO1"))
                {
                    // A single F-RO1 flips bit 0 only, and F-RO2 below flips bit 1 only.
                    if (ret == 0)
                    {
                        if (ConvertHandler.IsBitSet(value, 0))
                        {
                            value = ConvertHandler.ResetBit(value, 0);
                        }
                        else
                        {
                            value = ConvertHandler.SetBit(value, 0);
                        }
                    }
                }
                else if (text.Contains("F-RO2"))
                {
                    if (ret == 0)
                    {
                        if (ConvertHandler.IsBitSet(value, 1))
                        {
                            value = ConvertHandler.ResetBit(value, 1);
                        }
                        else
                        {
                            value = ConvertHandler.SetBit(value, 1);
                        }
                    }
                }

                ret = MainWindow.Instance.CurrentSerialCom.SetValue((byte)SerialHandler.Command.Write_Volatile_Data, (byte)Map.VolatileData.CommissioningControlFailsafeDigitalOutputsFPGA1, (uint)value);       //F-RO2:DO2 F-RO1:DO1
                // Both registers receive the same word. After any F-RO toggle the second register
                // holds the first register's bits, so the RO2 state that SetROSetReset wrote to
                // bit 1 there is replaced by the F-RO2 bit.
                ret = MainWindow.Instance.CurrentSerialCom.SetValue((byte)SerialHandler.Command.Write_Volatile_Data, (byte)Map.VolatileData.CommissioningControlFailsafeDigitalOutputsFPGA2, (uint)value);       //RO2:F-RO2 RO1:F-RO1
            }
        }

        /// <summary>
        /// Puts the unit in online test mode if needed, after the operator confirms, then flips bit
        /// 1 of the first safe-output register for RO1, or bit 1 of the second register for RO2.
        /// </summary>
        private void SetROSetReset(string text)
        {
            int ret = 0;
            int ret2 = 0;
            int value = 0;
            int value2 = 0;
            bool operationalMode = true;

            ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, (byte)Map.VolatileData.CommissioningEnable, out value);
            if (ret == 0)
            {
                // The same mode check and prompt are used as in SetDOSetReset.
                if (value != 0x00240000)  //Device mode online test
                {
                    operationalMode = false;

                    string s = CultureHandler.GetText("The unit will be in operational mode for online test...");
                    s = s + " " + CultureHandler.GetText("Do you wish to continue?");
                    var answer = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, s);
                    if (answer == CustomisedMessageBox.Result.Yes)
                    {
                        ret = MainWindow.Instance.CurrentSerialCom.SetValue((byte)SerialHandler.Command.Write_Volatile_Data, (byte)Map.VolatileData.CommissioningEnable, 0x00240000);
                        if (ret == 0)
                        {
                            operationalMode = true;
                        }
                    }
                }
            }
            else
            {
                operationalMode = false;
            }

            if (operationalMode)
            {
                ret = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, (byte)Map.VolatileData.CommissioningControlFailsafeDigitalOutputsFPGA1, out value);
                // Both registers are read and both are written back below, even though at most one
                // is toggled. The other one is written back with the bits just read.
                ret2 = MainWindow.Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_Volatile_Data, (byte)Map.VolatileData.CommissioningControlFailsafeDigitalOutputsFPGA2, out value2);       //RO2:F-RO2 RO1:F-RO1
                if (text.Contains("RO1"))
                {
                    if (ret == 0)
                    {
                        // RO1 is bit 1 of the first safe-output register, the same bit that the
                        // other rows show as F-RO2.
                        if (ConvertHandler.IsBitSet(value, 1))
                        {
                            value = ConvertHandler.ResetBit(value, 1);
                        }
                        else
                        {
                            value = ConvertHandler.SetBit(value, 1);
                        }
                    }
                }
                else if (text.Contains("RO2"))
                {
                    // RO2 is bit 1 of the second safe-output register.
                    if (ret2 == 0)
                    {
                        if (ConvertHandler.IsBitSet(value2, 1))
                        {
                            value2 = ConvertHandler.ResetBit(value2, 1);
                        }
                        else
                        {
                            value2 = ConvertHandler.SetBit(value2, 1);
                        }
                    }
                }

                ret = MainWindow.Instance.CurrentSerialCom.SetValue((byte)SerialHandler.Command.Write_Volatile_Data, (byte)Map.VolatileData.CommissioningControlFailsafeDigitalOutputsFPGA1, (uint)value);
                ret2 = MainWindow.Instance.CurrentSerialCom.SetValue((byte)SerialHandler.Command.Write_Volatile_Data, (byte)Map.VolatileData.CommissioningControlFailsafeDigitalOutputsFPGA2, (uint)value2);       //RO2:F-RO2 RO1:F-RO1
            }
        }
    }
}
