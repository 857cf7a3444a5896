/*
 * Shows a live overview of a connected device. It reads the device's configuration and volatile
 * data through MainWindow.Instance.CurrentSerialCom, keeps the results in fields, and lays out one
 * table row per monitoring function with its current value, setting, input and output.
 * Update_Delegate, CheckConnection_Delegate and CheckAlarm_Delegate post their screen work to
 * MainWindow's dispatcher, so the Update methods run on the UI thread against whatever the fields
 * hold at that moment. CheckAlarm_Delegate drives SetAlarm, whose per-row Reset buttons in turn
 * keep rows listed by the Update methods. Results also go to App static properties and the other
 * main pages, and UCEvents asks the host to hide or show the header.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Threading;
using System.Windows.Controls.Primitives;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public partial class OverviewActive : UserControl
    {
        #region Vars

        /// <summary>
        /// Command byte passed as the first GetValue argument for every configuration item. The
        /// second argument picks the item from Map.ConfigurationData, and the result comes back
        /// either as one int or as four bytes for text items.
        /// </summary>
        const byte FunctionCodeSetting = (byte)FSIMonitor.SerialCom.SerialHandler.Command.Read_FSM_Configuration;
        /// <summary>
        /// Command byte for the volatile items, such as current speed and acceleration, the alarm
        /// bits, StatusFPGA1 and the seconds left to the proof test. It is always paired with a
        /// Map.VolatileData value.
        /// </summary>
        const byte FunctionCodeStatus = (byte)FSIMonitor.SerialCom.SerialHandler.Command.Read_Volatile_Data;

        /// <summary>
        /// True only after a pass in which StatusFPGA1 was read without error and none of its bits
        /// 12, 13 or 14 was set. Update_Delegate clears it before that read, so a failed read
        /// counts as an invalid configuration and shows the no-valid-configuration alert.
        /// </summary>
        bool validConfiguration;

        /// <summary>
        /// Unit ids of the active configuration. Update_Delegate sets each one to 0 before its
        /// read, so a failed read leaves 0. It then copies every value to the matching
        /// App.ActiveUnits property, including after a failure.
        /// </summary>
        long setupUnitId;
        long setupUnitPositionFixedId;
        long setupUnitStandstillId;
        long setupUnitEndLimitsId;
        long setupUnitSpeedId;
        long setupUnitAccelerationId;
        long setupDirectionId;
        /// <summary>
        /// Function mask rebuilt from the raw SetupFunction register on every pass. The Update
        /// methods test its positions 2 to 5 for the standstill, end-limit, overspeed and
        /// acceleration rows, and UpdateSignalOutput tests positions 4 and 5 again to split the
        /// signal outputs.
        /// </summary>
        long setupFunction;
        /// <summary>
        /// Taken from position 4 of the raw SetupFunction value. It switches the end-limit rows to
        /// zero-set labels, keeps them listed, and together with digitalZeroSetValid lets
        /// UpdateEndLimits fill the zero-set settings and inputs.
        /// </summary>
        bool setupZeroPosition;
        /// <summary>
        /// Taken from position 5 of the raw SetupFunction value. It shows the zero-set rows even
        /// without a valid zero setup, and with data format version 3 it also fills the fixed F-DI2
        /// texts in UpdateEndLimits.
        /// </summary>
        bool externalFDIReset;
        /// <summary>
        /// Raw standstill limits. They are shown unconverted, followed by the standstill position
        /// unit text and the time unit text.
        /// </summary>
        long standstillMaximumMovement;
        long standstillMaximumTimeMovement;
        /// <summary>
        /// Output ids rather than raw codes. Each register value is mapped through
        /// DigitalOutputsHandler.GetIdByFSIBitCode before it is stored here, and the Update methods
        /// pass the id to DigitalOutputsHandler.GetName for display.
        /// </summary>
        long standstillDigitalOutputId;
        long endLimits0DigitalOutputId;
        long endLimits1DigitalOutputId;
        /// <summary>
        /// End-limit names of up to 20 characters, built from five 4-byte reads. NUL characters are
        /// removed and trailing spaces trimmed. The name is emptied when any of its five reads
        /// fails, and an empty name leaves the plain row label.
        /// </summary>
        string endLimitsName1 = "";
        string endLimitsName2 = "";
        /// <summary>
        /// Number of end limits. Only the value 2 shows the second end-limit row and, for output
        /// type 1, the second signal output row. Every other value, including the 0 left by a
        /// failed read, shows a single end limit.
        /// </summary>
        long endLimitsCounts;
        /// <summary>
        /// Starts true, so a posted header update reports no configuration unless a read has proved
        /// otherwise. Update_Delegate sets it true again at the start of each pass before the three
        /// deciding reads.
        /// </summary>
        bool noConfiguration = true;
        /// <summary>
        /// -1 marks a zero-set value that has not been read. The data format version 2 values keep
        /// it until a pass with that version reads them.
        /// </summary>
        long SetupZeroSetDigitalInputId = -1;
        long SetupZeroSetDigitalInputTypeId = -1;
        long SetupZeroSetPulseDuration = -1;
        /// <summary>
        /// This value and SetupZeroSetDigitalInputId are read on every pass, not only with data
        /// format version 2. Each one therefore falls back to -1 whenever its own read fails,
        /// whatever the version.
        /// </summary>
        long SetupZeroSetEnableInput = -1;
        long SetupZeroSetEnableMethod = -1;
        long SetupZeroSetEnableInactiveDuration = -1;
        long SetupZeroSetEnablePulseProlongation = -1;
        /// <summary>
        /// Set true when any of the seven zero-set values is above zero. It starts false, and this
        /// class assigns it no other value, so the flag stays true for the life of the control once
        /// a pass has set it.
        /// </summary>
        bool digitalZeroSetValid;
        /// <summary>
        /// First overspeed set. In the first overspeed row Limit1 is shown with the direction 1
        /// label and Limit2 with the direction 2 label, next to the output named by
        /// overspeed0DigitalOutputId.
        /// </summary>
        long overspeed0SpeedLimit1;
        long overspeed0SpeedLimit2;
        long overspeed0DigitalOutputId;
        /// <summary>
        /// Second overspeed set. Its row shows only when overspeed1DigitalOutputId is above 0, and
        /// only this set carries an input id, which fills the row's input column.
        /// </summary>
        long overspeed1SpeedLimit1;
        long overspeed1SpeedLimit2;
        long overspeed1DigitalInputId;
        long overspeed1DigitalOutputId;
        /// <summary>
        /// Acceleration values, laid out like the overspeed sets. Set 0 fills the first
        /// acceleration row, and set 1 fills the additional row, which shows only when
        /// acceleration1DigitalOutputId is above 0.
        /// </summary>
        long acceleration0SpeedLimit1;
        long acceleration0SpeedLimit2;
        long acceleration0DigitalOutputId;
        long acceleration1SpeedLimit1;
        long acceleration1SpeedLimit2;
        long acceleration1DigitalInputId;
        long acceleration1DigitalOutputId;
        /// <summary>
        /// Holds -1 when the read fails or returns a value other than 0, 1 or 2, and 0 for the
        /// value 0. Otherwise it holds an id from DigitalOutputsTypesHandler. UpdateSignalOutput
        /// shows rows only for ids above 0 and treats id 1 as the end-limit case.
        /// </summary>
        long setupDigitalOutputTypeId;
        /// <summary>
        /// Raw type 0, 1 or 2 as read. Any other value, or a failed read, leaves 0, and the status
        /// monitoring row is then hidden.
        /// </summary>
        long setupStatusMonitoringTypeId;
        /// <summary>
        /// Input id and input type id for the alarm reset row. The row shows when either of them is
        /// above 0, and both are 0 after a failed read.
        /// </summary>
        long setupAlarmResetDigitalInputId;
        long setupAlarmResetDigitalInputTypeId;
        /// <summary>
        /// Each flag becomes true only when its register reads exactly 1. A read of 2, or a failed
        /// read, leaves it false.
        /// </summary>
        bool setupAlarmResetAutomaticEndLimits;
        bool setupAlarmResetPowerCycleStandstill;
        bool setupAlarmResetPowerCycleOverspeed;
        bool setupAlarmResetPowerCycleAcceleration;

        /// <summary>
        /// Signed values, each built from two volatile registers. The sign is flipped when bit 0 of
        /// Direction1Set is clear. The rows show the magnitude and pick the direction label from
        /// the sign.
        /// </summary>
        long currentSpeed;
        long currentAcceleration;

        /// <summary>
        /// Unit and direction ids from the previous pass. Starting at -1 makes the first comparison
        /// differ from the ids read, so CultureActiveHandler.Init runs on the first pass unless
        /// every lookup returns -1.
        /// </summary>
        long setupUnitStandstillId_Old = -1;
        long setupUnitEndLimitsId_Old = -1;
        long setupUnitSpeedId_Old = -1;
        long setupUnitAccelerationId_Old = -1;
        long setupDirectionId_Old = -1;
        /// <summary>
        /// Seconds left to the proof test, as read from volatile data. Update_Delegate sets 1
        /// before the read, so a failed read does not raise the proof test warning. The warning
        /// shows at 0 or below.
        /// </summary>
        long prooftest;

        #endregion

        #region Events

        /// <summary>
        /// Event data for UCEvents. Type keeps NotDefined unless the constructor is given another
        /// value, and every raise in this class passes an explicit type.
        /// </summary>
        public class UCEventArgs : EventArgs
        {
            /// <summary>
            /// The two header orders come from Update_Delegate and CheckAlarm_Delegate. The two
            /// hyperlink types are forwarded from the alert controls' own events.
            /// </summary>
            public enum UCEventsTypes { InformationHyperLink_Click, AlarmHyperLink_Click, HideHeader_Order, ShowHeader_Order, NotDefined }
            public UCEventsTypes Type = UCEventsTypes.NotDefined;
            public UCEventArgs(UCEventsTypes myType)
            {
                Type = myType;
            }
        }

        /// <summary>
        /// Assigned from the UnitProductionDate value before each use in CheckAlarm_Delegate.
        /// </summary>
        bool fromProduction = true;

        public delegate void UCEventHandler(object sender, UCEventArgs e);
        /// <summary>
        /// Subscribers receive the header orders and the hyperlink clicks. In every raise call in
        /// this class the sender is this control.
        /// </summary>
        public event UCEventHandler UCEvents;
        /// <summary>
        /// Does nothing when there are no subscribers. It is called from the posted dispatcher
        /// actions and from the alert handlers, so subscribers run on the UI thread.
        /// </summary>
        private void RaiseUCEvent(object sender, UCEventArgs e)
        {
            if (UCEvents != null)
                UCEvents(sender, e);
        }

        #endregion

        #region Initializations

        /// <summary>
        /// Outside the designer every alert is hidden and Init collapses all table rows, so nothing
        /// is on screen until the first Update_Delegate pass decides what to show. Inside the
        /// designer the XAML defaults stay as they are.
        /// </summary>
        public OverviewActive()
        {
            BrushConverter bc = new BrushConverter();
            InitializeComponent();
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                AlertLimitValue.Hide();
                AlertNoConfig.Hide();
                AlertNoCompatible.Hide();
                AlertNoDataFormatVersion.Hide();
                AlertCommunication.Hide();
                AlertProoftest.Hide();
                this.AlertInternalError.Hide();
                Init();
            }
        }

        /// <summary>
        /// Only sets fromProduction. The next CheckAlarm_Delegate pass that builds a non-empty
        /// diagnostic list replaces the value from the UnitProductionDate register before testing
        /// it.
        /// </summary>
        public void ReadIfProduction()
        {
            fromProduction = true;
        }

        /// <summary>
        /// Collapses the main border, the header columns and all six parts of each function row.
        /// The zero-set rows are left as they are, because UpdateEndLimits sets them. The Update
        /// methods only ever make the header columns visible, so once shown they stay until Init
        /// runs again.
        /// </summary>
        public void Init()
        {
            BorderMain.Visibility = Visibility.Collapsed;

            Border_Function.Visibility = Visibility.Collapsed;
            Border_Current.Visibility = Visibility.Collapsed;
            Border_Setting.Visibility = Visibility.Collapsed;
            Border_Input.Visibility = Visibility.Collapsed;
            Border_Output.Visibility = Visibility.Collapsed;
            Border_Border.Visibility = Visibility.Collapsed;

            BorderStandstill.Visibility = Visibility.Collapsed;
            BorderStandstill_Current.Visibility = Visibility.Collapsed;
            BorderStandstill_Setting.Visibility = Visibility.Collapsed;
            BorderStandstill_Input.Visibility = Visibility.Collapsed;
            BorderStandstill_Output.Visibility = Visibility.Collapsed;
            BorderStandstill_Separator.Visibility = Visibility.Collapsed;

            BorderEndLimits1.Visibility = Visibility.Collapsed;
            BorderEndLimits1_Current.Visibility = Visibility.Collapsed;
            BorderEndLimits1_Setting.Visibility = Visibility.Collapsed;
            BorderEndLimits1_Input.Visibility = Visibility.Collapsed;
            BorderEndLimits1_Output.Visibility = Visibility.Collapsed;
            BorderEndLimits1_Separator.Visibility = Visibility.Collapsed;

            BorderEndLimits2.Visibility = Visibility.Collapsed;
            BorderEndLimits2_Current.Visibility = Visibility.Collapsed;
            BorderEndLimits2_Setting.Visibility = Visibility.Collapsed;
            BorderEndLimits2_Input.Visibility = Visibility.Collapsed;
            BorderEndLimits2_Output.Visibility = Visibility.Collapsed;
            BorderEndLimits2_Separator.Visibility = Visibility.Collapsed;

            BorderOverspeed1.Visibility = Visibility.Collapsed;
            BorderOverspeed1_Current.Visibility = Visibility.Collapsed;
            BorderOverspeed1_Setting.Visibility = Visibility.Collapsed;
            BorderOverspeed1_Input.Visibility = Visibility.Collapsed;
            BorderOverspeed1_Output.Visibility = Visibility.Collapsed;
            BorderOverspeed1_Separator.Visibility = Visibility.Collapsed;

            BorderOverspeed2.Visibility = Visibility.Collapsed;
            BorderOverspeed2_Current.Visibility = Visibility.Collapsed;
            BorderOverspeed2_Setting.Visibility = Visibility.Collapsed;
            BorderOverspeed2_Input.Visibility = Visibility.Collapsed;
            BorderOverspeed2_Output.Visibility = Visibility.Collapsed;
            BorderOverspeed2_Separator.Visibility = Visibility.Collapsed;

            BorderAcceleration1.Visibility = Visibility.Collapsed;
            BorderAcceleration1_Current.Visibility = Visibility.Collapsed;
            BorderAcceleration1_Setting.Visibility = Visibility.Collapsed;
            BorderAcceleration1_Input.Visibility = Visibility.Collapsed;
            BorderAcceleration1_Output.Visibility = Visibility.Collapsed;
            BorderAcceleration1_Separator.Visibility = Visibility.Collapsed;

            BorderAcceleration2.Visibility = Visibility.Collapsed;
            BorderAcceleration2_Current.Visibility = Visibility.Collapsed;
            BorderAcceleration2_Setting.Visibility = Visibility.Collapsed;
            BorderAcceleration2_Input.Visibility = Visibility.Collapsed;
            BorderAcceleration2_Output.Visibility = Visibility.Collapsed;
            BorderAcceleration2_Separator.Visibility = Visibility.Collapsed;

            BorderDigitalOutputSignalOutput.Visibility = Visibility.Collapsed;
            BorderDigitalOutputSignalOutput_Current.Visibility = Visibility.Collapsed;
            BorderDigitalOutputSignalOutput_Setting.Visibility = Visibility.Collapsed;
            BorderDigitalOutputSignalOutput_Input.Visibility = Visibility.Collapsed;
            BorderDigitalOutputSignalOutput_Output.Visibility = Visibility.Collapsed;
            BorderDigitalOutputSignalOutput_Separator.Visibility = Visibility.Collapsed;

            BorderDigitalOutputSignalOutput2.Visibility = Visibility.Collapsed;
            BorderDigitalOutputSignalOutput2_Current.Visibility = Visibility.Collapsed;
            BorderDigitalOutputSignalOutput2_Setting.Visibility = Visibility.Collapsed;
            BorderDigitalOutputSignalOutput2_Input.Visibility = Visibility.Collapsed;
            BorderDigitalOutputSignalOutput2_Output.Visibility = Visibility.Collapsed;
            BorderDigitalOutputSignalOutput2_Separator.Visibility = Visibility.Collapsed;

            BorderDigitalOutputStatusMonitoring.Visibility = Visibility.Collapsed;
            BorderDigitalOutputStatusMonitoring_Current.Visibility = Visibility.Collapsed;
            BorderDigitalOutputStatusMonitoring_Setting.Visibility = Visibility.Collapsed;
            BorderDigitalOutputStatusMonitoring_Input.Visibility = Visibility.Collapsed;
            BorderDigitalOutputStatusMonitoring_Output.Visibility = Visibility.Collapsed;
            BorderDigitalOutputStatusMonitoring_Separator.Visibility = Visibility.Collapsed;

            BorderDigitalInputReset.Visibility = Visibility.Collapsed;
            BorderDigitalInputReset_Current.Visibility = Visibility.Collapsed;
            BorderDigitalInputReset_Setting.Visibility = Visibility.Collapsed;
            BorderDigitalInputReset_Input.Visibility = Visibility.Collapsed;
            BorderDigitalInputReset_Output.Visibility = Visibility.Collapsed;
            BorderDigitalInputReset_Separator.Visibility = Visibility.Collapsed;

            BorderAutomaticReset.Visibility = Visibility.Collapsed;
            BorderAutomaticReset_Current.Visibility = Visibility.Collapsed;
            BorderAutomaticReset_Setting.Visibility = Visibility.Collapsed;
            BorderAutomaticReset_Input.Visibility = Visibility.Collapsed;
            BorderAutomaticReset_Output.Visibility = Visibility.Collapsed;
            BorderAutomaticReset_Separator.Visibility = Visibility.Collapsed;

            BorderPowerCycleReset.Visibility = Visibility.Collapsed;
            BorderPowerCycleReset_Current.Visibility = Visibility.Collapsed;
            BorderPowerCycleReset_Setting.Visibility = Visibility.Collapsed;
            BorderPowerCycleReset_Input.Visibility = Visibility.Collapsed;
            BorderPowerCycleReset_Output.Visibility = Visibility.Collapsed;
            BorderPowerCycleReset_Separator.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region Read Functions

        /// <summary>
        /// Refreshes every field from the device in a fixed order, then posts one action that
        /// updates the header alerts, the rows and the proof test warning. Most items follow the
        /// same steps: reset the field to its default, read it, convert it on success, and
        /// otherwise post a communication warning. A failed read therefore shows as a default
        /// value, not as stale data. The reads run on the calling thread, and all screen work goes
        /// through MainWindow's dispatcher.
        /// </summary>
        public void Update_Delegate()
        {
            // errorReceive and value are reused by most reads and are always assigned before they
            // are tested.
            int errorReceive = 0;
            int value = 0;
            // Byte outputs for the text items, which arrive as four characters per read.
            byte u1 = 0, u2 = 0, u3 = 0, u4 = 0;

            // Coding 01
            int dataFormatVersion = 0;

            // Zero position
            noConfiguration = true;
            // Any one of these three settings being nonzero counts as a configuration. A failed
            // read neither clears noConfiguration nor raises the communication warning.
            // dataFormatVersion stays 0 when this read fails, which also skips the version 2
            // reads further down.
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.DataFormatVersion, out value);
            if ((errorReceive == 0) && (value != 0))
            {
                noConfiguration = false;
                dataFormatVersion = value;
            }

            // End limit set pulse duration or external input
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupZeroSetDigitalInputId, out value);
            // Read here only to decide whether any configuration exists. The same item is read
            // again further down for the zero-set values.
            if ((errorReceive == 0) && (value != 0))
            {
                noConfiguration = false;
            }

            // Digital input alarm reset
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupAlarmResetDigitalInputId, out value);
            // Read again further down for the alarm reset row. Here only a nonzero value matters.
            if ((errorReceive == 0) && (value != 0))
            {
                noConfiguration = false;
            }

            // CRC
            validConfiguration = false;
            // This status read uses the volatile command, unlike the configuration reads around
            // it. A failed read leaves validConfiguration false and posts no communication
            // warning.
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeStatus, (byte)FSIMonitor.SerialCom.Map.VolatileData.StatusFPGA1, out value);
            if ((errorReceive == 0) && 
                (!VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(value, 12)) && 
                (!VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(value, 13)) && 
                (!VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(value, 14)))
            {
                validConfiguration = true;
            }

            // Units
            setupUnitPositionFixedId = 0;
            setupUnitId = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupUnitPositionFixedId, out value);
            if (errorReceive == 0)
            {
                // Every value read, 1 or any other, maps to the mm position unit and the Metric
                // unit. Only a failed read leaves both ids at 0.
                switch (value)
                {
                    default:
                        setupUnitPositionFixedId = UnitsHandler.GetUnitUnitIdByValue("mm", UnitsHandler.Units.Position);
                        setupUnitId = UnitsHandler.GetUnitUnitIdByValue("Metric", UnitsHandler.Units.Unit);
                        break;
                    case 1:
                        setupUnitPositionFixedId = UnitsHandler.GetUnitUnitIdByValue("mm", UnitsHandler.Units.Position);
                        setupUnitId = UnitsHandler.GetUnitUnitIdByValue("Metric", UnitsHandler.Units.Unit);
                        break;
                }
            }
            else
            { ReceiveErrorAlert(); }
            // These are assigned even after a failed read, so other code then sees 0 for both ids.
            App.ActiveUnitsPositionFixedId = setupUnitPositionFixedId;
            App.ActiveUnitId = setupUnitId;

            setupUnitStandstillId = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupUnitStandstillId, out value);
            if (errorReceive == 0)
            {
                // Maps the raw unit code to an id within the position units. The end-limit unit
                // below uses the same group, and speed and acceleration use their own groups.
                setupUnitStandstillId = UnitsHandler.GetUnitIdByFSIBitCode(value, UnitsHandler.Units.Position);
            }
            else
            { ReceiveErrorAlert(); }
            App.ActiveUnitsStandstillId = setupUnitStandstillId;

            setupUnitEndLimitsId = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupUnitEndLimitsId, out value);
            if (errorReceive == 0)
            {
                setupUnitEndLimitsId = UnitsHandler.GetUnitIdByFSIBitCode(value, UnitsHandler.Units.Position);
            }
            else
            { ReceiveErrorAlert(); }
            App.ActiveUnitsEndLimitsId = setupUnitEndLimitsId;

            setupUnitSpeedId = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupUnitSpeedId, out value);
            if (errorReceive == 0)
            {
                setupUnitSpeedId = UnitsHandler.GetUnitIdByFSIBitCode(value, UnitsHandler.Units.Speed);
            }
            else
            { ReceiveErrorAlert(); }
            App.ActiveUnitsSpeedId = setupUnitSpeedId;

            setupUnitAccelerationId = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupUnitAccelerationId, out value);
            if (errorReceive == 0)
            {
                setupUnitAccelerationId = UnitsHandler.GetUnitIdByFSIBitCode(value, UnitsHandler.Units.Acceleration);
            }
            else
            { ReceiveErrorAlert(); }
            App.ActiveUnitsAccelerationId = setupUnitAccelerationId;

            // The time and percent units are fixed here and are not read from the device.
            App.ActiveUnitsTimeId = UnitsHandler.GetUnitUnitIdByValue("ms", UnitsHandler.Units.Time);

            App.ActiveUnitsPercentId = UnitsHandler.GetUnitUnitIdByValue("%", UnitsHandler.Units.Percent);

            // Direction
            setupDirectionId = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupDirectionId, out value);
            if (errorReceive == 0)
            {
                // Maps the raw direction code through DirectionsHandler. A failed read leaves 0,
                // which is still copied to App.ActiveDirectionId.
                setupDirectionId = DirectionsHandler.GetIdByFSIBitCode(value);
            }
            else
            { ReceiveErrorAlert(); }
            App.ActiveDirectionId = setupDirectionId;
            // The ids for direction 1 and direction 2 are fixed. The rows label positive current
            // values with direction 1 and negative ones with direction 2.
            App.ActiveDirection1Id = 1;
            App.ActiveDirection2Id = 2;

            // Re-initialises the active culture texts on the first pass and whenever any unit or
            // direction id has changed, after the App values above have been set. For example, if
            // the speed unit id was 3 on the last pass and is 4 now, Init runs. If all five ids
            // are unchanged, it is skipped.
            if ((setupUnitStandstillId_Old != setupUnitStandstillId) ||
                (setupUnitEndLimitsId_Old != setupUnitEndLimitsId) ||
                (setupUnitSpeedId_Old != setupUnitSpeedId) ||
                (setupUnitAccelerationId_Old != setupUnitAccelerationId) ||
                (setupDirectionId_Old != setupDirectionId))
            {
                CultureActiveHandler.Init();
            }
            // Stored even when a read failed. A pass that yields 0 and is followed by a good pass
            // therefore triggers Init on both passes.
            setupUnitStandstillId_Old = setupUnitStandstillId;
            setupUnitEndLimitsId_Old = setupUnitEndLimitsId;
            setupUnitSpeedId_Old = setupUnitSpeedId;
            setupUnitAccelerationId_Old = setupUnitAccelerationId;
            setupDirectionId_Old = setupDirectionId;

            // Setup function
            setupFunction = 0;
            // The raw value is decoded in three steps: position 4 and position 5 become the two
            // flags below, and the low four bits are then remapped into the mask the Update
            // methods test. A failed read leaves setupFunction at 0, which hides the standstill,
            // end-limit, overspeed and acceleration rows unless an alarm keeps them.
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupFunction, out value);
            if (errorReceive == 0)
            {
                if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(value, 4))
                {
                    setupZeroPosition = true;
                    // Marks raw position 1 before masking. After the shift below, the zero
                    // position option therefore also sets position 3, the position UpdateEndLimits
                    // tests for end limits.
                    value = VelleLia.FSIMonitor.Common.ConvertHandler.SetBit(value, 1);
                }
                else
                { setupZeroPosition = false; }
                // Raw position 5 is read here, before the mask below discards it.
                if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(value, 5))
                {
                    externalFDIReset = true;
                }
                else
                { externalFDIReset = false; }

                // Keeps raw bits 0 to 3 and moves them to positions 2 to 5. For example, raw low
                // bits 0101 (5) become 5 << 2 = 20, which is positions 2 and 4. The standstill and
                // overspeed rows are then enabled, while end limits and acceleration are not.
                value = value & 0x000f; value = (value << 2);

                //need to set to 1 as it is a internal
                //setting. if it is not set, it will toggle between internal, and the first external one, due to it is a hack,
                //that it works / allow one to configure it.
                value = VelleLia.FSIMonitor.Common.ConvertHandler.SetBit(value, 0);
                // Positions 1 and 6 are marked as well. None of the Update methods here test
                // positions 0, 1 or 6.
                value = VelleLia.FSIMonitor.Common.ConvertHandler.SetBit(value, 1);
                value = VelleLia.FSIMonitor.Common.ConvertHandler.SetBit(value, 6);
                setupFunction = value;
            }
            else
            { ReceiveErrorAlert(); }

            // Standstill
            standstillMaximumMovement = 0;
            // The standstill values are kept raw. UpdateStandstill adds the unit texts when it
            // shows them.
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.StandstillMaximumMovement, out value);
            if (errorReceive == 0)
            {
                standstillMaximumMovement = value;
            }
            else
            { ReceiveErrorAlert(); }

            standstillMaximumTimeMovement = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.StandstillMaximumTimeMovement, out value);
            if (errorReceive == 0)
            {
                standstillMaximumTimeMovement = value;
            }
            else
            { ReceiveErrorAlert(); }

            standstillDigitalOutputId = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.StandstillDigitalOutputId, out value);
            if (errorReceive == 0)
            {
                // Raw output codes are mapped to ids here so the Update methods can pass them
                // straight to DigitalOutputsHandler.GetName.
                standstillDigitalOutputId = DigitalOutputsHandler.GetIdByFSIBitCode(value);
            }
            else
            { ReceiveErrorAlert(); }

            // End limits
            endLimitsCounts = 0;
            // A failed read leaves 0, which shows a single end limit.
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.EndLimitsCounts, out value);
            if (errorReceive == 0)
            {
                endLimitsCounts = value;
            }
            else
            { ReceiveErrorAlert(); }

            endLimits0DigitalOutputId = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.EndLimits0DigitalOutputId, out value);
            if (errorReceive == 0)
            {
                endLimits0DigitalOutputId = DigitalOutputsHandler.GetIdByFSIBitCode(value);
            }
            else
            { ReceiveErrorAlert(); }

            endLimits1DigitalOutputId = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.EndLimits1DigitalOutputId, out value);
            if (errorReceive == 0)
            {
                endLimits1DigitalOutputId = DigitalOutputsHandler.GetIdByFSIBitCode(value);
            }
            else
            { ReceiveErrorAlert(); }

            // Each of the five reads returns four bytes, and Convert.ToChar turns each byte into
            // the character with that code, appended in order. For example, the bytes for G, a, t,
            // e followed by four zero bytes give "Gate" plus four NULs, which the Replace below
            // removes.
            endLimitsName1 = "";
            errorReceive =  MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.EndLimits1Name1, out u1, out u2, out u3, out u4);
            // The bytes of a read are appended even if that read failed. Any failure empties the
            // whole name afterwards.
            endLimitsName1 = Convert.ToChar(u1).ToString() + Convert.ToChar(u2).ToString() + Convert.ToChar(u3).ToString() + Convert.ToChar(u4).ToString();
            int errorReceive1 = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.EndLimits1Name2, out u1, out u2, out u3, out u4);
            endLimitsName1 = endLimitsName1 + Convert.ToChar(u1).ToString() + Convert.ToChar(u2).ToString() + Convert.ToChar(u3).ToString() + Convert.ToChar(u4).ToString();
            int errorReceive2 = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.EndLimits1Name3, out u1, out u2, out u3, out u4);
            endLimitsName1 = endLimitsName1 + Convert.ToChar(u1).ToString() + Convert.ToChar(u2).ToString() + Convert.ToChar(u3).ToString() + Convert.ToChar(u4).ToString();
            int errorReceive3 = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.EndLimits1Name4, out u1, out u2, out u3, out u4);
            endLimitsName1 = endLimitsName1 + Convert.ToChar(u1).ToString() + Convert.ToChar(u2).ToString() + Convert.ToChar(u3).ToString() + Convert.ToChar(u4).ToString();
            int errorReceive4 = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.EndLimits1Name5, out u1, out u2, out u3, out u4);
            endLimitsName1 = endLimitsName1 + Convert.ToChar(u1).ToString() + Convert.ToChar(u2).ToString() + Convert.ToChar(u3).ToString() + Convert.ToChar(u4).ToString();
            // NULs are removed anywhere in the name, not only at the end. Only trailing spaces are
            // trimmed, so leading spaces stay.
            endLimitsName1 = endLimitsName1.Replace("\0", "");
            endLimitsName1 = endLimitsName1.TrimEnd(' ');
            // The errors are checked only after all five parts are read. One warning is posted
            // however many parts failed.
            if ((errorReceive > 0) || (errorReceive1 > 0) || (errorReceive2 > 0) || (errorReceive3 > 0) || (errorReceive4 > 0))
            {
                endLimitsName1 = "";
                ReceiveErrorAlert();
            }

            endLimitsName2 = "";
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.EndLimits2Name1, out u1, out u2, out u3, out u4);
            endLimitsName2 = Convert.ToChar(u1).ToString() + Convert.ToChar(u2).ToString() + Convert.ToChar(u3).ToString() + Convert.ToChar(u4).ToString();
            // Reuses errorReceive1 to errorReceive4 from the first name. Each is reassigned before
            // the check below, so no result carries over.
            errorReceive1 = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.EndLimits2Name2, out u1, out u2, out u3, out u4);
            endLimitsName2 = endLimitsName2 + Convert.ToChar(u1).ToString() + Convert.ToChar(u2).ToString() + Convert.ToChar(u3).ToString() + Convert.ToChar(u4).ToString();
            errorReceive2 = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.EndLimits2Name3, out u1, out u2, out u3, out u4);
            endLimitsName2 = endLimitsName2 + Convert.ToChar(u1).ToString() + Convert.ToChar(u2).ToString() + Convert.ToChar(u3).ToString() + Convert.ToChar(u4).ToString();
            errorReceive3 = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.EndLimits2Name4, out u1, out u2, out u3, out u4);
            endLimitsName2 = endLimitsName2 + Convert.ToChar(u1).ToString() + Convert.ToChar(u2).ToString() + Convert.ToChar(u3).ToString() + Convert.ToChar(u4).ToString();
            errorReceive4 = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.EndLimits2Name5, out u1, out u2, out u3, out u4);
            endLimitsName2 = endLimitsName2 + Convert.ToChar(u1).ToString() + Convert.ToChar(u2).ToString() + Convert.ToChar(u3).ToString() + Convert.ToChar(u4).ToString();
            endLimitsName2 = endLimitsName2.Replace("\0", "");
            endLimitsName2 = endLimitsName2.TrimEnd(' ');
            if ((errorReceive > 0) || (errorReceive1 > 0) || (errorReceive2 > 0) || (errorReceive3 > 0) || (errorReceive4 > 0))
            {
                endLimitsName2 = "";
                ReceiveErrorAlert();
            }

            // Overspeed
            overspeed0DigitalOutputId = 0;
            // The output id of set 1 also decides whether the additional overspeed row is shown at
            // all.
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.Overspeed0DigitalOutputId, out value);
            if (errorReceive == 0)
            {
                overspeed0DigitalOutputId = DigitalOutputsHandler.GetIdByFSIBitCode(value);
            }
            else
            { ReceiveErrorAlert(); }
            
            overspeed1DigitalOutputId = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.Overspeed1DigitalOutputId, out value);
            if (errorReceive == 0)
            {
                overspeed1DigitalOutputId = DigitalOutputsHandler.GetIdByFSIBitCode(value);
            }
            else
            { ReceiveErrorAlert(); }
            
            overspeed1DigitalInputId = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.Overspeed1DigitalInputId, out value);
            if (errorReceive == 0)
            {
                // Input ids go through DigitalInputsHandler, not through the output mapping used
                // for the ids above.
                overspeed1DigitalInputId = DigitalInputsHandler.GetIdByFSIBitCode(value);
            }
            else
            { ReceiveErrorAlert(); }

            // The limits are stored raw and shown unchanged, in the speed unit chosen above.
            overspeed0SpeedLimit1 = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.Overspeed0SpeedLimit1, out value);
            if (errorReceive == 0)
            {
                overspeed0SpeedLimit1 = value;
            }
            else
            { ReceiveErrorAlert(); }

            overspeed0SpeedLimit2 = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.Overspeed0SpeedLimit2, out value);
            if (errorReceive == 0)
            {
                overspeed0SpeedLimit2 = value;
            }
            else
            { ReceiveErrorAlert(); }

            overspeed1SpeedLimit1 = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.Overspeed1SpeedLimit1, out value);
            if (errorReceive == 0)
            {
                overspeed1SpeedLimit1 = value;
            }
            else
            { ReceiveErrorAlert(); }

            overspeed1SpeedLimit2 = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.Overspeed1SpeedLimit2, out value);
            if (errorReceive == 0)
            {
                overspeed1SpeedLimit2 = value;
            }
            else
            { ReceiveErrorAlert(); }

            // Acceleration
            acceleration0DigitalOutputId = 0;
            // Mirrors the overspeed reads. The outputs and the input of set 1 are mapped the same
            // way.
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.Acceleration0DigitalOutputId, out value);
            if (errorReceive == 0)
            {
                acceleration0DigitalOutputId = DigitalOutputsHandler.GetIdByFSIBitCode(value);
            }
            else
            { ReceiveErrorAlert(); }

            acceleration1DigitalOutputId = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.Acceleration1DigitalOutputId, out value);
            if (errorReceive == 0)
            {
                acceleration1DigitalOutputId = DigitalOutputsHandler.GetIdByFSIBitCode(value);
            }
            else
            { ReceiveErrorAlert(); }

            acceleration1DigitalInputId = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.Acceleration1DigitalInputId, out value);
            if (errorReceive == 0)
            {
                acceleration1DigitalInputId = DigitalInputsHandler.GetIdByFSIBitCode(value);
            }
            else
            { ReceiveErrorAlert(); }

            // The acceleration limits are also stored raw and shown with the acceleration unit
            // text.
            acceleration0SpeedLimit1 = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.Acceleration0SpeedLimit1, out value);
            if (errorReceive == 0)
            {
                acceleration0SpeedLimit1 = value;
            }
            else
            { ReceiveErrorAlert(); }

            acceleration0SpeedLimit2 = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.Acceleration0SpeedLimit2, out value);
            if (errorReceive == 0)
            {
                acceleration0SpeedLimit2 = value;
            }
            else
            { ReceiveErrorAlert(); }

            acceleration1SpeedLimit1 = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.Acceleration1SpeedLimit1, out value);
            if (errorReceive == 0)
            {
                acceleration1SpeedLimit1 = value;
            }
            else
            { ReceiveErrorAlert(); }

            acceleration1SpeedLimit2 = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.Acceleration1SpeedLimit2, out value);
            if (errorReceive == 0)
            {
                acceleration1SpeedLimit2 = value;
            }
            else
            { ReceiveErrorAlert(); }

            // F-DIGITAL SIGNAL Output
            setupDigitalOutputTypeId = -1;
            // The switch has no default, so a value other than 0, 1 or 2 leaves -1 without a
            // warning. Only a failed read posts the warning.
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupDigitalOutputTypeId, out value);
            if (errorReceive == 0)
            {
                switch (value)
                {
                    case 0:
                        // 0 is kept as 0 and not looked up, so UpdateSignalOutput hides both
                        // signal output rows.
                        setupDigitalOutputTypeId = 0;
                        break;
                    case 1:
                        // These are ids looked up by name. UpdateSignalOutput takes id 1 as the
                        // end-limit case and any other positive id as the overspeed and
                        // acceleration case.
                        setupDigitalOutputTypeId = DigitalOutputsTypesHandler.GetId("End limits");
                        break;
                    case 2:
                        setupDigitalOutputTypeId = DigitalOutputsTypesHandler.GetId("Overspeed, Acceleration");
                        break;
                }
            }
            else
            { ReceiveErrorAlert(); }

            // F-Device status output
            setupStatusMonitoringTypeId = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupStatusMonitoringTypeId, out value);
            if (errorReceive == 0)
            {
                // Values outside 0 to 2 leave 0 without a warning.
                switch (value)
                {
                    case 0:
                        setupStatusMonitoringTypeId = 0;
                        break;
                    case 1:
                        setupStatusMonitoringTypeId = 1;
                        break;
                    case 2:
                        setupStatusMonitoringTypeId = 2;
                        break;
                }
            }
            else
            { ReceiveErrorAlert(); }

            // F-DI alarm reset
            setupAlarmResetDigitalInputId = 0;
            // A failed read leaves 0. Together with a type of 0, that hides the alarm reset row.
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupAlarmResetDigitalInputId, out value);
            if (errorReceive == 0)
            {
                setupAlarmResetDigitalInputId = DigitalInputsHandler.GetIdByFSIBitCode(value);
            }
            else
            { ReceiveErrorAlert(); }

            setupAlarmResetDigitalInputTypeId = 0;
            // The type name needs the pulse duration, so both reads must succeed. A failure of
            // either posts a warning and leaves 0. The duration is read for every type, although
            // only type 2 uses it.
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupAlarmResetDigitalInputTypeId, out value);
            if (errorReceive == 0)
            {
                int errorReceive2b = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupAlarmResetPulseDuration, out int value2b);
                if (errorReceive2b == 0)
                {
                    // Raw types 1, 2 and 4 map to named types. Any other value, including 3,
                    // leaves 0.
                    switch (value)
                    {
                        case 1:
                            setupAlarmResetDigitalInputTypeId = DigitalInputsTypesHandler.GetId("Low to High transition");
                            break;
                        case 2:
                            // The name includes the duration. For example, a duration of 250 looks
                            // up "Single pulse, 250 ms", so the lookup finds an id only if a type
                            // with that exact name exists.
                            setupAlarmResetDigitalInputTypeId = DigitalInputsTypesHandler.GetId("Single pulse, " + value2b.ToString() + " ms");
                            break;
                        case 4:
                            setupAlarmResetDigitalInputTypeId = DigitalInputsTypesHandler.GetId("Pulse train");
                            break;
                    }
                }
                else
                { ReceiveErrorAlert(); }
            }
            else
            { ReceiveErrorAlert(); }

            // F-DI automatic reset
            setupAlarmResetAutomaticEndLimits = false;
            // Only exactly 1 enables the automatic reset of end limits.
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupAlarmResetAutomaticEndLimits, out value);
            if (errorReceive == 0)
            {
                if(value == 1)
                {
                    setupAlarmResetAutomaticEndLimits = true;
                }
            }
            else
            { ReceiveErrorAlert(); }

            // F-DI power cycle reset
            setupAlarmResetPowerCycleStandstill = false;
            // Only exactly 1 enables each power cycle reset entry.
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupAlarmResetPowerCycleStandstill, out value);
            if (errorReceive == 0)
            {
                if (value == 1)
                {
                    setupAlarmResetPowerCycleStandstill = true;
                }
            }
            else
            { ReceiveErrorAlert(); }

            setupAlarmResetPowerCycleOverspeed = false;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupAlarmResetPowerCycleOverspeed, out value);
            if (errorReceive == 0)
            {
                if (value == 1)
                {
                    setupAlarmResetPowerCycleOverspeed = true;
                }
            }
            else
            { ReceiveErrorAlert(); }

            setupAlarmResetPowerCycleAcceleration = false;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupAlarmResetPowerCycleAcceleration, out value);
            if (errorReceive == 0)
            {
                if (value == 1)
                {
                    setupAlarmResetPowerCycleAcceleration = true;
                }
            }
            else
            { ReceiveErrorAlert(); }

            // Current speed
            currentSpeed = 0;
            // All three reads must succeed, or the speed stays 0 and a warning is posted.
            int errorReceiveA = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeStatus, (byte)FSIMonitor.SerialCom.Map.VolatileData.CurrentSpeed1, out int value2);
            int errorReceiveB = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeStatus, (byte)FSIMonitor.SerialCom.Map.VolatileData.CurrentSpeed2, out int value3);
            int errorReceiveC = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.Direction1Set, out int value4);
            if ((errorReceiveA == 0) && (errorReceiveB == 0) && (errorReceiveC == 0))
            {
                // ConvertIntegers2Long combines the two halves in the order given. For example, a
                // combined 1500 with bit 0 of Direction1Set clear becomes -1500, shown as 1500
                // with the direction 2 label.
                currentSpeed = VelleLia.FSIMonitor.Common.ConvertHandler.ConvertIntegers2Long(value2, value3);
                if (!VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(value4, 0))
                {
                    currentSpeed = -1 * currentSpeed;
                }
            }
            else
            { ReceiveErrorAlert(); }

            // Current acceleration
            currentAcceleration = 0;
            errorReceiveA = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeStatus, (byte)FSIMonitor.SerialCom.Map.VolatileData.CurrentAcceleration1, out value2);
            errorReceiveB = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeStatus, (byte)FSIMonitor.SerialCom.Map.VolatileData.CurrentAcceleration2, out value3);
            // Direction1Set is read again rather than reused from the speed block, so each sign
            // comes from its own read.
            errorReceiveC = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.Direction1Set, out value4);
            if ((errorReceiveA == 0) && (errorReceiveB == 0) && (errorReceiveC == 0))
            {
                currentAcceleration = VelleLia.FSIMonitor.Common.ConvertHandler.ConvertIntegers2Long(value2, value3);
                if (!VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(value4, 0))
                {
                    currentAcceleration = -1 * currentAcceleration;
                }
            }
            else
            { ReceiveErrorAlert(); }

            // Set zero digital input (2 & 3)
            SetupZeroSetDigitalInputId = -1;
            // Read on every pass, whatever the data format version. On failure the value stays -1.
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupZeroSetDigitalInputId, out value);
            if (errorReceive == 0)
            {
                SetupZeroSetDigitalInputId = value;
            }
            else
            { ReceiveErrorAlert(); }

            // These five zero-set values are read only with data format version 2. With any other
            // version they are not reset either. They keep their value from an earlier pass, or the
            // -1 they start with.
            if (dataFormatVersion == 2) // 1,2
            {
                // Inside the version 2 block each value follows the usual reset, read and warn
                // steps, starting from -1.
                SetupZeroSetDigitalInputTypeId = -1;
                errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupZeroSetDigitalInputTypeId, out value);
                if (errorReceive == 0)
                {
                    SetupZeroSetDigitalInputTypeId = value;
                }
                else
                { ReceiveErrorAlert(); }

                SetupZeroSetPulseDuration = -1;
                errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupZeroSetPulseDuration, out value);
                if (errorReceive == 0)
                {
                    SetupZeroSetPulseDuration = value;
                }
                else
                { ReceiveErrorAlert(); }
            }

            // Set zero digital input  enable (4)
            SetupZeroSetEnableInput = -1;
            // The enable input is read on every pass as well.
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupZeroSetEnableInput, out value);
            if (errorReceive == 0)
            {
                SetupZeroSetEnableInput = value;
            }
            else
            { ReceiveErrorAlert(); }

            if (dataFormatVersion == 2) // 1,2
            {
                // The remaining enable values, read only with data format version 2.
                SetupZeroSetEnableMethod = -1;
                errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupZeroSetEnableMethod, out value);
                if (errorReceive == 0)
                {
                    SetupZeroSetEnableMethod = value;
                }
                else
                { ReceiveErrorAlert(); }

                SetupZeroSetEnableInactiveDuration = -1;
                errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupZeroSetEnableInactiveDuration, out value);
                if (errorReceive == 0)
                {
                    SetupZeroSetEnableInactiveDuration = value;
                }
                else
                { ReceiveErrorAlert(); }

                SetupZeroSetEnablePulseProlongation = -1;
                errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.SetupZeroSetEnablePulseProlongation, out value);
                if (errorReceive == 0)
                {
                    SetupZeroSetEnablePulseProlongation = value;
                }
                else
                { ReceiveErrorAlert(); }
            }

            // Valid zero setup
            if ((SetupZeroSetDigitalInputId > 0) || (SetupZeroSetDigitalInputTypeId > 0) || (SetupZeroSetPulseDuration > 0) || (SetupZeroSetEnableInput > 0) || (SetupZeroSetEnableMethod > 0) || (SetupZeroSetEnableInactiveDuration > 0) || (SetupZeroSetEnablePulseProlongation > 0))
            {
                // Any one of the seven values above 0 counts, while the -1 defaults and 0 do not.
                // For example, if only SetupZeroSetEnableInput reads 3, the zero setup is valid.
                digitalZeroSetValid = true;
            }

            // Proof test
            prooftest = 1;
            // The posted action shows the proof test warning for a value of 0 or below, but only
            // while App.SerialComConnected is true.
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeStatus, (byte)FSIMonitor.SerialCom.Map.VolatileData.SecondsToProofTest, out value);
            if (errorReceive == 0)
            {
                prooftest = value;
            }
            else
            { ReceiveErrorAlert(); }

            // The posted action reads the fields when it runs, not when it is posted. Everything
            // inside it touches controls, which is why it goes through the dispatcher.
            MainWindow.Instance.Dispatcher.BeginInvoke(new Action(() =>
            {
                #region Header

                // noConfiguration is checked before validConfiguration. Both cases show the same
                // alert with a link, set App.FirstConfiguration, and ask the host to hide the
                // header.
                if (noConfiguration)
                {
                    AlertNoConfig.Show(Alert.Types.InformationWithLink, "No configuration has been made.");
                    App.FirstConfiguration = true;
                    UCEventArgs e1 = new UCEventArgs(UCEventArgs.UCEventsTypes.HideHeader_Order);
                    RaiseUCEvent(this, e1);
                }
                else if (!validConfiguration)
                {
                    // Reached when some configuration exists but StatusFPGA1 failed to read or has
                    // bit 12, 13 or 14 set.
                    AlertNoConfig.Show(Alert.Types.InformationWithLink, "No valid configuration has been made.");
                    App.FirstConfiguration = true;
                    UCEventArgs e1 = new UCEventArgs(UCEventArgs.UCEventsTypes.HideHeader_Order);
                    RaiseUCEvent(this, e1);
                }
                else
                {
                    // Hides the no-configuration alert and clears App.FirstConfiguration.
                    AlertNoConfig.Hide();
                    App.FirstConfiguration = false;

                    // The header is shown only if the compatibility and data format alerts, which
                    // CheckAlarm_Delegate sets, are hidden as well. All three alerts must be clear
                    // before either path shows the header.
                    if ((AlertNoCompatible.Visibility != Visibility.Visible) && (AlertNoDataFormatVersion.Visibility != Visibility.Visible))
                    {
                        UCEventArgs e2 = new UCEventArgs(UCEventArgs.UCEventsTypes.ShowHeader_Order);
                        RaiseUCEvent(this, e2);
                    }
                }

                #endregion

                #region Overview
                
                // Each Update method decides its rows from the fields and from the Reset button
                // visibility that SetAlarm left on the row. A row in alarm therefore stays listed
                // even after its function has been turned off.
                UpdateStandstill();
                UpdateEndLimits();
                UpdateOverspeed();
                UpdateAcceleration();
                UpdateSignalOutput();
                UpdateStatusMonitoringType();
                UpdateDigitalInputReset();
                UpdateAutomaticReset();
                UpdatePowerCycleReset();
                // The main border is hidden only when every listed row is collapsed. The zero-set
                // rows are not in the list, but UpdateEndLimits shows them only together with the
                // first end-limit row, which is.
                if (
                    (BorderStandstill.Visibility == Visibility.Collapsed) &&
                    (BorderEndLimits1.Visibility == Visibility.Collapsed) && 
                    (BorderEndLimits2.Visibility == Visibility.Collapsed) && 
                    (BorderOverspeed1.Visibility == Visibility.Collapsed) && 
                    (BorderOverspeed2.Visibility == Visibility.Collapsed) && 
                    (BorderAcceleration1.Visibility == Visibility.Collapsed) && 
                    (BorderAcceleration2.Visibility == Visibility.Collapsed) && 
                    (BorderDigitalOutputSignalOutput.Visibility == Visibility.Collapsed) && 
                    (BorderDigitalOutputSignalOutput2.Visibility == Visibility.Collapsed) && 
                    (BorderDigitalOutputStatusMonitoring.Visibility == Visibility.Collapsed) && 
                    (BorderDigitalInputReset.Visibility == Visibility.Collapsed) && 
                    (BorderAutomaticReset.Visibility == Visibility.Collapsed) && 
                    (BorderPowerCycleReset.Visibility == Visibility.Collapsed)
                   )
                {
                    // Hide
                    BorderMain.Visibility = Visibility.Collapsed;
                }
                else
                {
                    // Show
                    BorderMain.Visibility = Visibility.Visible;
                }

                #endregion

                #region Alert

                // While disconnected, the proof test alert keeps whatever state it had.
                if (App.SerialComConnected)
                {
                    // For example, 0 seconds left shows the warning, and 3600 hides it.
                    if (prooftest <= 0)
                    {
                        AlertProoftest.Show(Alert.Types.Warning, "Proof test intervall exceeded...");
                    }
                    else
                    {
                        AlertProoftest.Hide();
                    }
                }

                #endregion

            }));
        }

        /// <summary>
        /// Posts the communication warning at Background priority, so it runs after higher-priority
        /// dispatcher work. Each failed read posts its own call, so one bad pass may show the alert
        /// several times.
        /// </summary>
        void ReceiveErrorAlert()
        {
            MainWindow.Instance.Dispatcher.BeginInvoke(new Action(() =>
            {
                AlertCommunication.Show(Alert.Types.Warning, "Communication error", 4);
            })
            , System.Windows.Threading.DispatcherPriority.Background, null);
        }

        /// <summary>
        /// Lists the standstill row when function bit 2 is set or while its Reset button is
        /// visible. An active alarm therefore keeps the row on screen after the function is turned
        /// off. Setting valid true shows the row.
        /// </summary>
        void UpdateStandstill()
        {
            bool valid = false;

            if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(setupFunction, 2) || 
                (BorderStandstill_Alarm.Visibility == Visibility.Visible))
            {
                valid = true;
            }

            // When valid, the six standstill parts are shown and their texts filled. When not, the
            // parts are collapsed and their texts keep their last values while hidden.
            if (valid)
            {
                // Unit.
                Border_Function.Visibility = Visibility.Visible;
                Border_Current.Visibility = Visibility.Visible;
                Border_Setting.Visibility = Visibility.Visible;
                Border_Input.Visibility = Visibility.Visible;
                Border_Output.Visibility = Visibility.Visible;
                Border_Border.Visibility = Visibility.Visible;

                // Settings
                TextBlockStandstill_Setting.Text = standstillMaximumMovement.ToString() + CultureActiveHandler.GetUnitText(" #positionStandstill#") + ", " + 
                                                   standstillMaximumTimeMovement.ToString() + CultureActiveHandler.GetUnitText(" #time#");
                // The setting text joins the raw movement and time values with the unit texts
                // CultureActiveHandler.GetUnitText returns for the placeholders. For example, 5
                // and 200 give "5", the standstill position unit text, a comma, "200" and the time
                // unit text.
                TextBlockStandstill_Output.Text = DigitalOutputsHandler.GetName(standstillDigitalOutputId);

                // Show
                BorderStandstill.Visibility = Visibility.Visible;
                BorderStandstill_Current.Visibility = Visibility.Visible;
                BorderStandstill_Setting.Visibility = Visibility.Visible;
                BorderStandstill_Input.Visibility = Visibility.Visible;
                BorderStandstill_Output.Visibility = Visibility.Visible;
                BorderStandstill_Separator.Visibility = Visibility.Visible;
            }
            else
            {
                // Hide
                BorderStandstill.Visibility = Visibility.Collapsed;
                BorderStandstill_Current.Visibility = Visibility.Collapsed;
                BorderStandstill_Setting.Visibility = Visibility.Collapsed;
                BorderStandstill_Input.Visibility = Visibility.Collapsed;
                BorderStandstill_Output.Visibility = Visibility.Collapsed;
                BorderStandstill_Separator.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Shows the end-limit rows and the zero-set rows below them. The rows are listed when
        /// function position 3 is set, the zero position option is on, or either end-limit Reset
        /// button is visible. The labels depend on setupZeroPosition. The zero-set settings depend
        /// on the data format version ConfigSetupHandler reports from the encoder, which is
        /// separate from the version Update_Delegate read.
        /// </summary>
        void UpdateEndLimits()
        {
            bool valid = false;

            // Queried on every call, so the texts follow whatever version ConfigSetupHandler
            // reports at that moment.
            long dataFormatVersion = ConfigSetupHandler.GetDataFormatVersionFromEncoder();

            if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(setupFunction, 3) || setupZeroPosition || 
                (BorderEndLimits1_Alarm.Visibility == Visibility.Visible) || (BorderEndLimits2_Alarm.Visibility == Visibility.Visible))
            {
                valid = true;
                // The output names are refreshed only while the rows are listed.
                TextBlockEndLimits1_Output.Text = DigitalOutputsHandler.GetName(endLimits0DigitalOutputId);
                TextBlockEndLimits2_Output.Text = DigitalOutputsHandler.GetName(endLimits1DigitalOutputId);

                // Without the zero position option the rows read as end-limit set rows. Their
                // setting and input texts are cleared, then filled with fixed texts only for data
                // format version 3 with externalFDIReset.
                if (!setupZeroPosition)
                {
                    TextBlockZeroSet.Text = CultureHandler.GetText("End limit set");
                    TextBlockZeroSetEnable.Text = CultureHandler.GetText("End limit enable set");
                    TextBlockZeroSet_Setting.Text = "";
                    TextBlockZeroSetEnable_Setting.Text = "";
                    TextBlockZeroSet_Input.Text = "";
                    TextBlockZeroSetEnable_Input.Text = "";
                    if ((dataFormatVersion == 3) && (externalFDIReset))
                    {
                        // The translated method text is followed by fixed durations, and both rows
                        // name F-DI2 as their input.
                        TextBlockZeroSet_Setting.Text = CultureHandler.GetText("End limit set method") + " 1/2/3 s";
                        TextBlockZeroSet_Input.Text = "F-DI2";
                        TextBlockZeroSetEnable_Setting.Text = CultureHandler.GetText("End limit set method") + " 5 s";
                        TextBlockZeroSetEnable_Input.Text = "F-DI2";
                    }

                    TextBlockEndLimits1.Text = CultureActiveHandler.GetText("End limit 1");
                    // A stored name is appended after a dash, as in "End limit 1 - Gate". An empty
                    // name, including one cleared by a failed read, leaves the plain label.
                    if (endLimitsName1 != "")
                    {
                        TextBlockEndLimits1.Text = TextBlockEndLimits1.Text + " - " + endLimitsName1;
                    }
                    TextBlockEndLimits2.Text = CultureActiveHandler.GetText("End limit 2");
                    if (endLimitsName2 != "")
                    {
                        TextBlockEndLimits2.Text = TextBlockEndLimits2.Text + " - " + endLimitsName2;
                    }
                }
                else
                {
                    // With the zero position option the labels switch to zero set. The setting and
                    // input texts are left as they were unless the block below fills them.
                    TextBlockZeroSet.Text = CultureHandler.GetText("Zero set");
                    TextBlockZeroSetEnable.Text = CultureActiveHandler.GetText("Zero set enable");
                    TextBlockEndLimits1.Text = CultureActiveHandler.GetText("End limit 1");
                    TextBlockEndLimits2.Text = CultureActiveHandler.GetText("End limit 2");

                }
                // Fills the zero-set settings only when both the option and a valid zero setup are
                // present. Version 2 shows the device's pulse duration and a fixed 1000 ms enable
                // time. Version 3 shows fixed values of 1000 and 4000. Any other version leaves
                // both numbers empty, so only the method text and " ms" remain. For example,
                // version 2 with a pulse duration of 500 gives the method text, then "500 ms".
                if (digitalZeroSetValid && (setupZeroPosition))
                {
                    TextBlockZeroSet.Text = CultureActiveHandler.GetText("Zero set");
                    string zeroSetPulseDuration = "";
                    string zeroSetEnableInactiveDuration = "";
                    if (dataFormatVersion == 2)
                    {
                        zeroSetPulseDuration = SetupZeroSetPulseDuration.ToString();
                        zeroSetEnableInactiveDuration = "1000";
                    }
                    else if(dataFormatVersion == 3)
                    {
                        zeroSetPulseDuration = "1000";
                        zeroSetEnableInactiveDuration = "4000";
                    }
                    TextBlockZeroSet_Setting.Text = CultureActiveHandler.GetText("Zero set method") + " " + zeroSetPulseDuration + " ms";
                    // Raw input codes are mapped to ids, then to names. A -1 left by a failed read
                    // is passed to the mapping as it is.
                    TextBlockZeroSet_Input.Text = DigitalInputsHandler.GetName(DigitalInputsHandler.GetIdByFSIBitCode(SetupZeroSetDigitalInputId));
                    TextBlockZeroSetEnable_Setting.Text = CultureActiveHandler.GetText("Zero set enable method ") + zeroSetEnableInactiveDuration + " ms";
                    TextBlockZeroSetEnable_Input.Text = DigitalInputsHandler.GetName(DigitalInputsHandler.GetIdByFSIBitCode(SetupZeroSetEnableInput));
                }
            }

            // Listing the rows also shows the header columns, which nothing here collapses again.
            if (valid)
            {
                // Unit.
                Border_Function.Visibility = Visibility.Visible;
                Border_Current.Visibility = Visibility.Visible;
                Border_Setting.Visibility = Visibility.Visible;
                Border_Input.Visibility = Visibility.Visible;
                Border_Output.Visibility = Visibility.Visible;
                Border_Border.Visibility = Visibility.Visible;

                // Show
                if (endLimitsCounts == 2)
                {
                    // The first end-limit row always shows when listed. The second shows only with
                    // exactly two end limits.
                    BorderEndLimits1.Visibility = Visibility.Visible;
                    BorderEndLimits1_Current.Visibility = Visibility.Visible;
                    BorderEndLimits1_Setting.Visibility = Visibility.Visible;
                    BorderEndLimits1_Input.Visibility = Visibility.Visible;
                    BorderEndLimits1_Output.Visibility = Visibility.Visible;
                    BorderEndLimits1_Separator.Visibility = Visibility.Visible;

                    BorderEndLimits2.Visibility = Visibility.Visible;
                    BorderEndLimits2_Current.Visibility = Visibility.Visible;
                    BorderEndLimits2_Setting.Visibility = Visibility.Visible;
                    BorderEndLimits2_Input.Visibility = Visibility.Visible;
                    BorderEndLimits2_Output.Visibility = Visibility.Visible;
                    BorderEndLimits2_Separator.Visibility = Visibility.Visible;
                }
                else
                {
                    BorderEndLimits1.Visibility = Visibility.Visible;
                    BorderEndLimits1_Current.Visibility = Visibility.Visible;
                    BorderEndLimits1_Setting.Visibility = Visibility.Visible;
                    BorderEndLimits1_Input.Visibility = Visibility.Visible;
                    BorderEndLimits1_Output.Visibility = Visibility.Visible;
                    BorderEndLimits1_Separator.Visibility = Visibility.Visible;

                    BorderEndLimits2.Visibility = Visibility.Collapsed;
                    BorderEndLimits2_Current.Visibility = Visibility.Collapsed;
                    BorderEndLimits2_Setting.Visibility = Visibility.Collapsed;
                    BorderEndLimits2_Input.Visibility = Visibility.Collapsed;
                    BorderEndLimits2_Output.Visibility = Visibility.Collapsed;
                    BorderEndLimits2_Separator.Visibility = Visibility.Collapsed;
                }
                // The zero-set rows follow digitalZeroSetValid or externalFDIReset, independently
                // of setupZeroPosition, but only while the end-limit rows are listed.
                if (digitalZeroSetValid || externalFDIReset)
                {
                    BorderZeroSet.Visibility = Visibility.Visible;
                    BorderZeroSet_Current.Visibility = Visibility.Visible;
                    BorderZeroSet_Setting.Visibility = Visibility.Visible;
                    BorderZeroSet_Input.Visibility = Visibility.Visible;
                    BorderZeroSet_Output.Visibility = Visibility.Visible;
                    BorderZeroSet_Separator.Visibility = Visibility.Visible;
                    
                    BorderZeroSetEnable.Visibility = Visibility.Visible;
                    BorderZeroSetEnable_Current.Visibility = Visibility.Visible;
                    BorderZeroSetEnable_Setting.Visibility = Visibility.Visible;
                    BorderZeroSetEnable_Input.Visibility = Visibility.Visible;
                    BorderZeroSetEnable_Output.Visibility = Visibility.Visible;
                    BorderZeroSetEnable_Separator.Visibility = Visibility.Visible;
                }
                else
                {
                    BorderZeroSet.Visibility = Visibility.Collapsed;
                    BorderZeroSet_Current.Visibility = Visibility.Collapsed;
                    BorderZeroSet_Setting.Visibility = Visibility.Collapsed;
                    BorderZeroSet_Input.Visibility = Visibility.Collapsed;
                    BorderZeroSet_Output.Visibility = Visibility.Collapsed;
                    BorderZeroSet_Separator.Visibility = Visibility.Collapsed;

                    BorderZeroSetEnable.Visibility = Visibility.Collapsed;
                    BorderZeroSetEnable_Current.Visibility = Visibility.Collapsed;
                    BorderZeroSetEnable_Setting.Visibility = Visibility.Collapsed;
                    BorderZeroSetEnable_Input.Visibility = Visibility.Collapsed;
                    BorderZeroSetEnable_Output.Visibility = Visibility.Collapsed;
                    BorderZeroSetEnable_Separator.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                // Hide
                BorderEndLimits1.Visibility = Visibility.Collapsed;
                // When not listed, all four row groups are collapsed, the zero-set rows included.
                BorderEndLimits1_Current.Visibility = Visibility.Collapsed;
                BorderEndLimits1_Setting.Visibility = Visibility.Collapsed;
                BorderEndLimits1_Input.Visibility = Visibility.Collapsed;
                BorderEndLimits1_Output.Visibility = Visibility.Collapsed;
                BorderEndLimits1_Separator.Visibility = Visibility.Collapsed;

                BorderEndLimits2.Visibility = Visibility.Collapsed;
                BorderEndLimits2_Current.Visibility = Visibility.Collapsed;
                BorderEndLimits2_Setting.Visibility = Visibility.Collapsed;
                BorderEndLimits2_Input.Visibility = Visibility.Collapsed;
                BorderEndLimits2_Output.Visibility = Visibility.Collapsed;
                BorderEndLimits2_Separator.Visibility = Visibility.Collapsed;

                BorderZeroSet.Visibility = Visibility.Collapsed;
                BorderZeroSet_Current.Visibility = Visibility.Collapsed;
                BorderZeroSet_Setting.Visibility = Visibility.Collapsed;
                BorderZeroSet_Input.Visibility = Visibility.Collapsed;
                BorderZeroSet_Output.Visibility = Visibility.Collapsed;
                BorderZeroSet_Separator.Visibility = Visibility.Collapsed;

                BorderZeroSetEnable.Visibility = Visibility.Collapsed;
                BorderZeroSetEnable_Current.Visibility = Visibility.Collapsed;
                BorderZeroSetEnable_Setting.Visibility = Visibility.Collapsed;
                BorderZeroSetEnable_Input.Visibility = Visibility.Collapsed;
                BorderZeroSetEnable_Output.Visibility = Visibility.Collapsed;
                BorderZeroSetEnable_Separator.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Shows the overspeed row when function position 4 is set or either overspeed Reset button
        /// is visible. The additional row shows only when overspeed1DigitalOutputId is above 0 as
        /// well. The current speed is shown as a magnitude with a direction label taken from its
        /// sign, and the limits carry fixed direction labels.
        /// </summary>
        void UpdateOverspeed()
        {
            bool valid = false;
            bool output1 = false;

            if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(setupFunction, 4) || 
                (BorderOverspeed1_Alarm.Visibility == Visibility.Visible) || (BorderOverspeed2_Alarm.Visibility == Visibility.Visible))
            {
                valid = true;

                // Checked only when the function is listed, so output1 stays false whenever the
                // first row is hidden.
                if (overspeed1DigitalOutputId > 0)
                {
                    output1 = true;
                }
            }

            if (valid)
            {
                // Unit.
                Border_Function.Visibility = Visibility.Visible;
                Border_Current.Visibility = Visibility.Visible;
                Border_Setting.Visibility = Visibility.Visible;
                Border_Input.Visibility = Visibility.Visible;
                Border_Output.Visibility = Visibility.Visible;
                Border_Border.Visibility = Visibility.Visible;

                // Current
                TextBlockOverspeed1_Current.TextBlockText = Math.Abs(currentSpeed).ToString();
                // Zero speed shows no direction. A positive speed uses direction 1 and a negative
                // one direction 2. For example, -1500 shows "1500" with the direction 2 label.
                if (currentSpeed == 0)
                {
                    TextBlockOverspeed1_Current.Direction = "";
                }
                else if (currentSpeed > 0)
                {
                    TextBlockOverspeed1_Current.Direction = CultureActiveHandler.GetDirectionText("¤direction1¤");
                }
                else
                {
                    TextBlockOverspeed1_Current.Direction = CultureActiveHandler.GetDirectionText("¤direction2¤");
                }

                // Settings
                TextBlockOverspeed1_1_Setting.TextBlockText = overspeed0SpeedLimit1.ToString();
                // Limit 1 is labelled with direction 1 and limit 2 with direction 2, whatever the
                // sign of the current speed.
                TextBlockOverspeed1_1_Setting.Direction = CultureActiveHandler.GetDirectionText("¤direction1¤");
                TextBlockOverspeed1_2_Setting.TextBlockText = overspeed0SpeedLimit2.ToString();
                TextBlockOverspeed1_2_Setting.Direction = CultureActiveHandler.GetDirectionText("¤direction2¤");
                TextBlockOverspeed1_Output.Text = DigitalOutputsHandler.GetName(overspeed0DigitalOutputId);

                // Show
                BorderOverspeed1.Visibility = Visibility.Visible;
                BorderOverspeed1_Current.Visibility = Visibility.Visible;
                BorderOverspeed1_Setting.Visibility = Visibility.Visible;
                BorderOverspeed1_Input.Visibility = Visibility.Visible;
                BorderOverspeed1_Output.Visibility = Visibility.Visible;
                BorderOverspeed1_Separator.Visibility = Visibility.Visible;

                // The additional row repeats the same current speed with set 1's limits, input and
                // output.
                if (output1)
                {
                    // Current
                    TextBlockOverspeed2_Current.TextBlockText = Math.Abs(currentSpeed).ToString();
                    if (currentSpeed == 0)
                    {
                        TextBlockOverspeed2_Current.Direction = "";
                    }
                    else if (currentSpeed > 0)
                    {
                        TextBlockOverspeed2_Current.Direction = CultureActiveHandler.GetDirectionText("¤direction1¤");
                    }
                    else
                    {
                        TextBlockOverspeed2_Current.Direction = CultureActiveHandler.GetDirectionText("¤direction2¤");
                    }

                    // Settings
                    TextBlockOverspeed2_1_Setting.TextBlockText = overspeed1SpeedLimit1.ToString();
                    TextBlockOverspeed2_1_Setting.Direction = CultureActiveHandler.GetDirectionText("¤direction1¤");
                    TextBlockOverspeed2_2_Setting.TextBlockText = overspeed1SpeedLimit2.ToString();
                    TextBlockOverspeed2_2_Setting.Direction = CultureActiveHandler.GetDirectionText("¤direction2¤");
                    TextBlockOverspeed2_Input.Text = DigitalInputsHandler.GetName(overspeed1DigitalInputId);
                    TextBlockOverspeed2_Output.Text = DigitalOutputsHandler.GetName(overspeed1DigitalOutputId);

                    // Show
                    BorderOverspeed2.Visibility = Visibility.Visible;
                    BorderOverspeed2_Current.Visibility = Visibility.Visible;
                    BorderOverspeed2_Setting.Visibility = Visibility.Visible;
                    BorderOverspeed2_Input.Visibility = Visibility.Visible;
                    BorderOverspeed2_Output.Visibility = Visibility.Visible;
                    BorderOverspeed2_Separator.Visibility = Visibility.Visible;
                }
                else
                {
                    // Hide
                    BorderOverspeed2.Visibility = Visibility.Collapsed;
                    BorderOverspeed2_Current.Visibility = Visibility.Collapsed;
                    BorderOverspeed2_Setting.Visibility = Visibility.Collapsed;
                    BorderOverspeed2_Input.Visibility = Visibility.Collapsed;
                    BorderOverspeed2_Output.Visibility = Visibility.Collapsed;
                    BorderOverspeed2_Separator.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                // Hide
                BorderOverspeed1.Visibility = Visibility.Collapsed;
                BorderOverspeed1_Current.Visibility = Visibility.Collapsed;
                BorderOverspeed1_Setting.Visibility = Visibility.Collapsed;
                BorderOverspeed1_Input.Visibility = Visibility.Collapsed;
                BorderOverspeed1_Output.Visibility = Visibility.Collapsed;
                BorderOverspeed1_Separator.Visibility = Visibility.Collapsed;

                BorderOverspeed2.Visibility = Visibility.Collapsed;
                BorderOverspeed2_Current.Visibility = Visibility.Collapsed;
                BorderOverspeed2_Setting.Visibility = Visibility.Collapsed;
                BorderOverspeed2_Input.Visibility = Visibility.Collapsed;
                BorderOverspeed2_Output.Visibility = Visibility.Collapsed;
                BorderOverspeed2_Separator.Visibility = Visibility.Collapsed;
            }

            // The titles are set on every call, whether the rows are shown or not. The #speed#
            // placeholder is part of the text passed to CultureActiveHandler.GetText.
            TextBlockOverspeed1.Text = CultureActiveHandler.GetText("Overspeed (#speed#)");
            TextBlockOverspeed2.Text = CultureActiveHandler.GetText("Add. overspeed (#speed#)");
        }

        /// <summary>
        /// Mirrors UpdateOverspeed, using function position 5, the acceleration values and the
        /// acceleration Reset buttons. The additional row needs acceleration1DigitalOutputId above
        /// 0.
        /// </summary>
        void UpdateAcceleration()
        {
            bool valid = false;
            bool output1 = false;

            if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(setupFunction, 5) || 
                (BorderAcceleration1_Alarm.Visibility == Visibility.Visible) || (BorderAcceleration2_Alarm.Visibility == Visibility.Visible))
            {
                valid = true;

                // As for overspeed, this is evaluated only when the first row is listed.
                if (acceleration1DigitalOutputId > 0)
                {
                    output1 = true;
                }
            }

            if (valid)
            {
                // Unit.
                Border_Function.Visibility = Visibility.Visible;
                Border_Current.Visibility = Visibility.Visible;
                Border_Setting.Visibility = Visibility.Visible;
                Border_Input.Visibility = Visibility.Visible;
                Border_Output.Visibility = Visibility.Visible;
                Border_Border.Visibility = Visibility.Visible;

                // Current
                TextBlockAcceleration1_Current.TextBlockText = Math.Abs(currentAcceleration).ToString();
                // The same sign rule as for speed: 0 shows no direction, positive shows direction
                // 1, negative shows direction 2.
                if (currentAcceleration == 0)
                {
                    TextBlockAcceleration1_Current.Direction = "";
                }
                else if (currentAcceleration > 0)
                {
                    TextBlockAcceleration1_Current.Direction = CultureActiveHandler.GetDirectionText("¤direction1¤");
                }
                else
                {
                    TextBlockAcceleration1_Current.Direction = CultureActiveHandler.GetDirectionText("¤direction2¤");
                }

                // Settings
                TextBlockAcceleration1_1_Setting.TextBlockText = acceleration0SpeedLimit1.ToString();
                TextBlockAcceleration1_1_Setting.Direction = CultureActiveHandler.GetDirectionText("¤direction1¤");
                TextBlockAcceleration1_2_Setting.TextBlockText = acceleration0SpeedLimit2.ToString();
                TextBlockAcceleration1_2_Setting.Direction = CultureActiveHandler.GetDirectionText("¤direction2¤");
                TextBlockAcceleration1_Output.Text = DigitalOutputsHandler.GetName(acceleration0DigitalOutputId);

                // Show
                BorderAcceleration1.Visibility = Visibility.Visible;
                BorderAcceleration1_Current.Visibility = Visibility.Visible;
                BorderAcceleration1_Setting.Visibility = Visibility.Visible;
                BorderAcceleration1_Input.Visibility = Visibility.Visible;
                BorderAcceleration1_Output.Visibility = Visibility.Visible;
                BorderAcceleration1_Separator.Visibility = Visibility.Visible;

                // The additional row shows the same current acceleration with set 1's limits,
                // input and output.
                if (output1)
                {
                    // Current
                    TextBlockAcceleration2_Current.TextBlockText = Math.Abs(currentAcceleration).ToString();
                    if (currentAcceleration == 0)
                    {
                        TextBlockAcceleration2_Current.Direction = "";
                    }
                    else if (currentAcceleration > 0)
                    {
                        TextBlockAcceleration2_Current.Direction = CultureActiveHandler.GetDirectionText("¤direction1¤");
                    }
                    else
                    {
                        TextBlockAcceleration2_Current.Direction = CultureActiveHandler.GetDirectionText("¤direction2¤");
                    }

                    // Settings
                    TextBlockAcceleration2_1_Setting.TextBlockText = acceleration1SpeedLimit1.ToString();
                    TextBlockAcceleration2_1_Setting.Direction = CultureActiveHandler.GetDirectionText("¤direction1¤");
                    TextBlockAcceleration2_2_Setting.TextBlockText = acceleration1SpeedLimit2.ToString();
                    TextBlockAcceleration2_2_Setting.Direction = CultureActiveHandler.GetDirectionText("¤direction2¤");
                    TextBlockAcceleration2_Input.Text = DigitalInputsHandler.GetName(acceleration1DigitalInputId);
                    TextBlockAcceleration2_Output.Text = DigitalOutputsHandler.GetName(acceleration1DigitalOutputId);

                    // Show
                    BorderAcceleration2.Visibility = Visibility.Visible;
                    BorderAcceleration2_Current.Visibility = Visibility.Visible;
                    BorderAcceleration2_Setting.Visibility = Visibility.Visible;
                    BorderAcceleration2_Input.Visibility = Visibility.Visible;
                    BorderAcceleration2_Output.Visibility = Visibility.Visible;
                    BorderAcceleration2_Separator.Visibility = Visibility.Visible;
                }
                else
                {
                    // Hide
                    BorderAcceleration2.Visibility = Visibility.Collapsed;
                    BorderAcceleration2_Current.Visibility = Visibility.Collapsed;
                    BorderAcceleration2_Setting.Visibility = Visibility.Collapsed;
                    BorderAcceleration2_Input.Visibility = Visibility.Collapsed;
                    BorderAcceleration2_Output.Visibility = Visibility.Collapsed;
                    BorderAcceleration2_Separator.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                // Hide
                BorderAcceleration1.Visibility = Visibility.Collapsed;
                BorderAcceleration1_Current.Visibility = Visibility.Collapsed;
                BorderAcceleration1_Setting.Visibility = Visibility.Collapsed;
                BorderAcceleration1_Input.Visibility = Visibility.Collapsed;
                BorderAcceleration1_Output.Visibility = Visibility.Collapsed;
                BorderAcceleration1_Separator.Visibility = Visibility.Collapsed;

                BorderAcceleration2.Visibility = Visibility.Collapsed;
                BorderAcceleration2_Current.Visibility = Visibility.Collapsed;
                BorderAcceleration2_Setting.Visibility = Visibility.Collapsed;
                BorderAcceleration2_Input.Visibility = Visibility.Collapsed;
                BorderAcceleration2_Output.Visibility = Visibility.Collapsed;
                BorderAcceleration2_Separator.Visibility = Visibility.Collapsed;
            }

            // The titles are refreshed on every call. The #acceleration# placeholder is passed to
            // CultureActiveHandler.GetText as part of the text.
            TextBlockAcceleration1.Text = CultureActiveHandler.GetText("Acceleration (#acceleration#)");
            TextBlockAcceleration2.Text = CultureActiveHandler.GetText("Add. acceleration (#acceleration#)");
        }

        /// <summary>
        /// Fills the signal output rows from setupDigitalOutputTypeId and the function mask. Type 1
        /// assigns end limit 1 to output id 5 and, with two end limits, end limit 2 to output id 6.
        /// Any other positive type splits overspeed and acceleration over ids 5 and 6. This method
        /// leaves the header columns as they are, and a type of 0 or -1 hides both rows.
        /// </summary>
        void UpdateSignalOutput()
        {
            if (setupDigitalOutputTypeId > 0)
            {
                // Only id 1 selects the end-limit layout.
                if (setupDigitalOutputTypeId == 1)
                {
                    TextDigitalOutputSignalOutput_Setting.Text = CultureActiveHandler.GetText("End limit 1");
                    TextDigitalOutputSignalOutput_Output.Text = DigitalOutputsHandler.GetName(5);

                    BorderDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                    BorderDigitalOutputSignalOutput_Current.Visibility = Visibility.Visible;
                    BorderDigitalOutputSignalOutput_Setting.Visibility = Visibility.Visible;
                    BorderDigitalOutputSignalOutput_Input.Visibility = Visibility.Visible;
                    BorderDigitalOutputSignalOutput_Output.Visibility = Visibility.Visible;
                    BorderDigitalOutputSignalOutput_Separator.Visibility = Visibility.Visible;

                    // The second end-limit output row follows the same endLimitsCounts rule as the
                    // end-limit rows.
                    if (endLimitsCounts == 2)
                    {
                        TextDigitalOutputSignalOutput2_Setting.Text = CultureActiveHandler.GetText("End limit 2");
                        TextDigitalOutputSignalOutput2_Output.Text = DigitalOutputsHandler.GetName(6);

                        BorderDigitalOutputSignalOutput2.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_Current.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_Setting.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_Input.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_Output.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_Separator.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        BorderDigitalOutputSignalOutput2.Visibility = Visibility.Collapsed;
                        BorderDigitalOutputSignalOutput2_Current.Visibility = Visibility.Collapsed;
                        BorderDigitalOutputSignalOutput2_Setting.Visibility = Visibility.Collapsed;
                        BorderDigitalOutputSignalOutput2_Input.Visibility = Visibility.Collapsed;
                        BorderDigitalOutputSignalOutput2_Output.Visibility = Visibility.Collapsed;
                        BorderDigitalOutputSignalOutput2_Separator.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    // With both function positions 4 and 5 set, overspeed goes to id 5 and
                    // acceleration to id 6, and both rows show.
                    if(VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(setupFunction, 4) && VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(setupFunction, 5))
                    {
                        TextDigitalOutputSignalOutput_Setting.Text = CultureActiveHandler.GetText("Overspeed");
                        TextDigitalOutputSignalOutput_Output.Text = DigitalOutputsHandler.GetName(5);
                        TextDigitalOutputSignalOutput2_Setting.Text = CultureActiveHandler.GetText("Acceleration");
                        TextDigitalOutputSignalOutput2_Output.Text = DigitalOutputsHandler.GetName(6);

                        BorderDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Current.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Setting.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Input.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Output.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Separator.Visibility = Visibility.Visible;

                        BorderDigitalOutputSignalOutput2.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_Current.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_Setting.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_Input.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_Output.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2_Separator.Visibility = Visibility.Visible;
                    }
                    else if(VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(setupFunction, 4) && !VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(setupFunction, 5))
                    {
                        // Overspeed alone uses only id 5, and the second row is hidden.
                        TextDigitalOutputSignalOutput_Setting.Text = CultureActiveHandler.GetText("Overspeed");
                        TextDigitalOutputSignalOutput_Output.Text = DigitalOutputsHandler.GetName(5);

                        BorderDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Current.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Setting.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Input.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Output.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Separator.Visibility = Visibility.Visible;

                        BorderDigitalOutputSignalOutput2.Visibility = Visibility.Collapsed;
                        BorderDigitalOutputSignalOutput2_Current.Visibility = Visibility.Collapsed;
                        BorderDigitalOutputSignalOutput2_Setting.Visibility = Visibility.Collapsed;
                        BorderDigitalOutputSignalOutput2_Input.Visibility = Visibility.Collapsed;
                        BorderDigitalOutputSignalOutput2_Output.Visibility = Visibility.Collapsed;
                        BorderDigitalOutputSignalOutput2_Separator.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        // The remaining case, acceleration alone or neither function, shows a
                        // single acceleration row on id 6.
                        TextDigitalOutputSignalOutput_Setting.Text = CultureActiveHandler.GetText("Acceleration");
                        TextDigitalOutputSignalOutput_Output.Text = DigitalOutputsHandler.GetName(6);

                        BorderDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Current.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Setting.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Input.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Output.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput_Separator.Visibility = Visibility.Visible;

                        BorderDigitalOutputSignalOutput2.Visibility = Visibility.Collapsed;
                        BorderDigitalOutputSignalOutput2_Current.Visibility = Visibility.Collapsed;
                        BorderDigitalOutputSignalOutput2_Setting.Visibility = Visibility.Collapsed;
                        BorderDigitalOutputSignalOutput2_Input.Visibility = Visibility.Collapsed;
                        BorderDigitalOutputSignalOutput2_Output.Visibility = Visibility.Collapsed;
                        BorderDigitalOutputSignalOutput2_Separator.Visibility = Visibility.Collapsed;
                    }
                }
            }
            else
            {
                // Hide
                BorderDigitalOutputSignalOutput.Visibility = Visibility.Collapsed;
                BorderDigitalOutputSignalOutput_Current.Visibility = Visibility.Collapsed;
                BorderDigitalOutputSignalOutput_Setting.Visibility = Visibility.Collapsed;
                BorderDigitalOutputSignalOutput_Input.Visibility = Visibility.Collapsed;
                BorderDigitalOutputSignalOutput_Output.Visibility = Visibility.Collapsed;
                BorderDigitalOutputSignalOutput_Separator.Visibility = Visibility.Collapsed;

                BorderDigitalOutputSignalOutput2.Visibility = Visibility.Collapsed;
                BorderDigitalOutputSignalOutput2_Current.Visibility = Visibility.Collapsed;
                BorderDigitalOutputSignalOutput2_Setting.Visibility = Visibility.Collapsed;
                BorderDigitalOutputSignalOutput2_Input.Visibility = Visibility.Collapsed;
                BorderDigitalOutputSignalOutput2_Output.Visibility = Visibility.Collapsed;
                BorderDigitalOutputSignalOutput2_Separator.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Shows the status monitoring row when the type is 1 or 2, naming output id 4 and a
        /// translated type text.
        /// </summary>
        void UpdateStatusMonitoringType()
        {
            bool valid = false;

            if (setupStatusMonitoringTypeId > 0)
            {
                valid = true;
                
                // The output name is fixed to id 4 for both types.
                TextDigitalOutputStatusMonitoring_Output.Text = DigitalOutputsHandler.GetName(4);
                switch (setupStatusMonitoringTypeId)
                {
                    case 0:
                        TextDigitalOutputStatusMonitoring_Setting.Text = "";
                        break;
                    case 1:
                        TextDigitalOutputStatusMonitoring_Setting.Text = CultureActiveHandler.GetText("Device status output");
                        break;
                    case 2:
                        TextDigitalOutputStatusMonitoring_Setting.Text = CultureActiveHandler.GetText("Pulse train signal");
                        break;
                }
            }

            if (valid)
            {
                // Unit.
                Border_Function.Visibility = Visibility.Visible;
                Border_Current.Visibility = Visibility.Visible;
                Border_Setting.Visibility = Visibility.Visible;
                Border_Input.Visibility = Visibility.Visible;
                Border_Output.Visibility = Visibility.Visible;
                Border_Border.Visibility = Visibility.Visible;

                // Show
                BorderDigitalOutputStatusMonitoring.Visibility = Visibility.Visible;
                BorderDigitalOutputStatusMonitoring_Current.Visibility = Visibility.Visible;
                BorderDigitalOutputStatusMonitoring_Setting.Visibility = Visibility.Visible;
                BorderDigitalOutputStatusMonitoring_Input.Visibility = Visibility.Visible;
                BorderDigitalOutputStatusMonitoring_Output.Visibility = Visibility.Visible;
                BorderDigitalOutputStatusMonitoring_Separator.Visibility = Visibility.Visible;
            }
            else
            {
                // Hide
                BorderDigitalOutputStatusMonitoring.Visibility = Visibility.Collapsed;
                BorderDigitalOutputStatusMonitoring_Current.Visibility = Visibility.Collapsed;
                BorderDigitalOutputStatusMonitoring_Setting.Visibility = Visibility.Collapsed;
                BorderDigitalOutputStatusMonitoring_Input.Visibility = Visibility.Collapsed;
                BorderDigitalOutputStatusMonitoring_Output.Visibility = Visibility.Collapsed;
                BorderDigitalOutputStatusMonitoring_Separator.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Shows the alarm reset input row when the input id or the input type id is above 0.
        /// </summary>
        void UpdateDigitalInputReset()
        {
            bool valid = false;

            if ((setupAlarmResetDigitalInputId > 0) || (setupAlarmResetDigitalInputTypeId > 0))
            {
                valid = true;

                // The setting column shows the type's name and the input column the input's name.
                // Either may be 0 while the other makes the row valid.
                TextDigitalInputReset_Setting.Text = DigitalInputsTypesHandler.GetTypeName(setupAlarmResetDigitalInputTypeId);
                TextDigitalInputReset_Input.Text = DigitalInputsHandler.GetName(setupAlarmResetDigitalInputId);
            }

            if (valid)
            {
                // Unit.
                Border_Function.Visibility = Visibility.Visible;
                Border_Current.Visibility = Visibility.Visible;
                Border_Setting.Visibility = Visibility.Visible;
                Border_Input.Visibility = Visibility.Visible;
                Border_Output.Visibility = Visibility.Visible;
                Border_Border.Visibility = Visibility.Visible;

                // Show
                BorderDigitalInputReset.Visibility = Visibility.Visible;
                BorderDigitalInputReset_Current.Visibility = Visibility.Visible;
                BorderDigitalInputReset_Setting.Visibility = Visibility.Visible;
                BorderDigitalInputReset_Input.Visibility = Visibility.Visible;
                BorderDigitalInputReset_Output.Visibility = Visibility.Visible;
                BorderDigitalInputReset_Separator.Visibility = Visibility.Visible;
            }
            else
            {
                // Hide
                BorderDigitalInputReset.Visibility = Visibility.Collapsed;
                BorderDigitalInputReset_Current.Visibility = Visibility.Collapsed;
                BorderDigitalInputReset_Setting.Visibility = Visibility.Collapsed;
                BorderDigitalInputReset_Input.Visibility = Visibility.Collapsed;
                BorderDigitalInputReset_Output.Visibility = Visibility.Collapsed;
                BorderDigitalInputReset_Separator.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Shows one row with the translated End limits text when automatic reset of end limits is
        /// enabled, and collapses it otherwise.
        /// </summary>
        void UpdateAutomaticReset()
        {
            bool valid = false;

            if (setupAlarmResetAutomaticEndLimits)
            {
                valid = true;

                TextAutomaticReset_Setting.Text = CultureActiveHandler.GetText("End limits");
            }

            if (valid)
            {
                // Unit.
                Border_Function.Visibility = Visibility.Visible;
                Border_Current.Visibility = Visibility.Visible;
                Border_Setting.Visibility = Visibility.Visible;
                Border_Input.Visibility = Visibility.Visible;
                Border_Output.Visibility = Visibility.Visible;
                Border_Border.Visibility = Visibility.Visible;

                // Show
                BorderAutomaticReset.Visibility = Visibility.Visible;
                BorderAutomaticReset_Current.Visibility = Visibility.Visible;
                BorderAutomaticReset_Setting.Visibility = Visibility.Visible;
                BorderAutomaticReset_Input.Visibility = Visibility.Visible;
                BorderAutomaticReset_Output.Visibility = Visibility.Visible;
                BorderAutomaticReset_Separator.Visibility = Visibility.Visible;
            }
            else
            {
                // Hide
                BorderAutomaticReset.Visibility = Visibility.Collapsed;
                BorderAutomaticReset_Current.Visibility = Visibility.Collapsed;
                BorderAutomaticReset_Setting.Visibility = Visibility.Collapsed;
                BorderAutomaticReset_Input.Visibility = Visibility.Collapsed;
                BorderAutomaticReset_Output.Visibility = Visibility.Collapsed;
                BorderAutomaticReset_Separator.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Lists the functions reset by a power cycle, comma separated in a fixed order:
        /// standstill, overspeed, acceleration. For example, standstill and acceleration give their
        /// two translated names separated by ", ".
        /// </summary>
        void UpdatePowerCycleReset()
        {
            bool valid = false;

            // Cleared first, so a shorter list does not keep old entries.
            TextPowerCycleReset_Setting.Text = "";
            if (setupAlarmResetPowerCycleStandstill || setupAlarmResetPowerCycleOverspeed || setupAlarmResetPowerCycleAcceleration)
            {
                valid = true;

                if (setupAlarmResetPowerCycleStandstill)
                {
                    TextPowerCycleReset_Setting.Text = CultureActiveHandler.GetText("Standstill");
                }
                if (setupAlarmResetPowerCycleOverspeed)
                {
                    if (setupAlarmResetPowerCycleStandstill)
                    {
                        TextPowerCycleReset_Setting.Text = TextPowerCycleReset_Setting.Text + ", ";
                    }
                    TextPowerCycleReset_Setting.Text = TextPowerCycleReset_Setting.Text + CultureActiveHandler.GetText("Overspeed");
                }
                if (setupAlarmResetPowerCycleAcceleration)
                {
                    // A comma is added only if an earlier entry has been written.
                    if (setupAlarmResetPowerCycleStandstill || setupAlarmResetPowerCycleOverspeed)
                    {
                        TextPowerCycleReset_Setting.Text = TextPowerCycleReset_Setting.Text + ", ";
                    }
                    TextPowerCycleReset_Setting.Text = TextPowerCycleReset_Setting.Text + CultureActiveHandler.GetText("Acceleration");
                }
            }

            if (valid)
            {
                // Unit.
                Border_Function.Visibility = Visibility.Visible;
                Border_Current.Visibility = Visibility.Visible;
                Border_Setting.Visibility = Visibility.Visible;
                Border_Input.Visibility = Visibility.Visible;
                Border_Output.Visibility = Visibility.Visible;
                Border_Border.Visibility = Visibility.Visible;

                // Show
                BorderPowerCycleReset.Visibility = Visibility.Visible;
                BorderPowerCycleReset_Current.Visibility = Visibility.Visible;
                BorderPowerCycleReset_Setting.Visibility = Visibility.Visible;
                BorderPowerCycleReset_Input.Visibility = Visibility.Visible;
                BorderPowerCycleReset_Output.Visibility = Visibility.Visible;
                BorderPowerCycleReset_Separator.Visibility = Visibility.Visible;
            }
            else
            {
                // Hide
                BorderPowerCycleReset.Visibility = Visibility.Collapsed;
                BorderPowerCycleReset_Current.Visibility = Visibility.Collapsed;
                BorderPowerCycleReset_Setting.Visibility = Visibility.Collapsed;
                BorderPowerCycleReset_Input.Visibility = Visibility.Collapsed;
                BorderPowerCycleReset_Output.Visibility = Visibility.Collapsed;
                BorderPowerCycleReset_Separator.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Probes the link by reading UnitResolutionMultiturnPos1. On success the posted action
        /// sets App.SerialComConnected and stores the value as App.UnitMultiturnResolution. A
        /// failed read changes nothing, so this method never sets SerialComConnected to false.
        /// </summary>
        public void CheckConnection_Delegate()
        {
            int errorReceive = 0;
            int value = 0;
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeStatus, (byte)FSIMonitor.SerialCom.Map.VolatileData.UnitResolutionMultiturnPos1, out value);
            MainWindow.Instance.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (errorReceive == 0)
                {
                    App.SerialComConnected = true;
                    App.UnitMultiturnResolution = value;
                }
            }));
        }

        /// <summary>
        /// Reads the alarm register on the calling thread and does everything else inside a posted
        /// action, including further serial reads, which therefore run on the UI thread. A failed
        /// alarm read skips the whole update. Each function bit sets or clears its row's alarm
        /// look. The diagnostic bit drives the internal error alert, and the product code decides
        /// the supported functions, the model and the compatibility alerts.
        /// </summary>
        public void CheckAlarm_Delegate()
        {
            int errorReceive = 0, errorReceive1 = 0, errorReceive2 = 0, errorReceive3 = 0;
            int value = 0, value1 = 0, value2 = 0;
            byte byte0 = 0, byte1 = 0, byte2 = 0, byte3 = 0;

            // The posted action captures value and errorReceive. errorReceive is reassigned inside
            // the action for the product code, but only after it has been tested.
            errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeStatus, (byte)FSIMonitor.SerialCom.Map.VolatileData.Alarm, out value);
            MainWindow.Instance.Dispatcher.BeginInvoke(new Action(() =>
            {
                #region Standstill/End limit reached

                if (errorReceive == 0)
                {
                    // Standstill is reported when StatusFPGA1 bit 16 is set after a good read, or
                    // when alarm bit 31 is set even if the status read failed. Below, alarm bits
                    // 0, 1, 2, 11, 12, 21 and 22 each set or clear one row's alarm look through
                    // SetAlarm with reset false. Polling therefore clears a row's look once its
                    // bit drops, without writing to the device.
                    errorReceive1 = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeStatus, (byte)FSIMonitor.SerialCom.Map.VolatileData.StatusFPGA1, out value1);
                    if (((errorReceive1 == 0) && VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(value1, 16)) ||
                        VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(value, 31))
                    {
                        App.UnitInStandstill = true;
                    }
                    else
                    {
                        App.UnitInStandstill = false;
                    }

                    // Standstill Alarm
                    if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(value, 0))
                    {
                        // In alarm
                        SetAlarm(Function.Standstill, true, false);
                    }
                    else
                    {
                        // No alarm
                        SetAlarm(Function.Standstill, false, false);
                    }

                    // End limit 1 Alarm
                    if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(value, 1))
                    {
                        // In alarm
                        SetAlarm(Function.EndLimits1, true, false);
                    }
                    else
                    {
                        // No alarm
                        SetAlarm(Function.EndLimits1, false, false);
                    }

                    // End limit 2 Alarm
                    if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(value, 2))
                    {
                        // In alarm
                        SetAlarm(Function.EndLimits2, true, false);
                    }
                    else
                    {
                        // No alarm
                        SetAlarm(Function.EndLimits2, false, false);
                    }

                    // Overspeed Alarm
                    if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(value, 11))
                    {
                        // In alarm
                        SetAlarm(Function.Overspeed1, true, false);
                    }
                    else
                    {
                        // No alarm
                        SetAlarm(Function.Overspeed1, false, false);
                    }

                    // Add. overspeed Alarm
                    if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(value, 12))
                    {
                        // In alarm
                        SetAlarm(Function.Overspeed2, true, false);
                    }
                    else
                    {
                        // No alarm
                        SetAlarm(Function.Overspeed2, false, false);
                    }

                    // Acceleration Alarm
                    if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(value, 21))
                    {
                        // In alarm
                        SetAlarm(Function.Acceleration1, true, false);
                    }
                    else
                    {
                        // No alarm
                        SetAlarm(Function.Acceleration1, false, false);
                    }

                    // Add. acceleration Alarm
                    if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(value, 22))
                    {
                        // In alarm
                        SetAlarm(Function.Acceleration2, true, false);
                    }
                    else
                    {
                        // No alarm
                        SetAlarm(Function.Acceleration2, false, false);
                    }

                    // Diagnostic alarm
                    if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(value, 31) && ConfigSetupHandler.GetDataFormatVersion() != 0)
                    {
                        // With bit 31 set and a nonzero data format version, StatusFPGA1 is read
                        // again and its set bits 0 to 15 are listed as the numbers 1 to 16.
                        errorReceive1 = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeStatus, (byte)FSIMonitor.SerialCom.Map.VolatileData.StatusFPGA1, out value1);
                        string str = "";
                        if (errorReceive1 == 0)
                        {
                            for (int i = 0; i <= 15; i++)
                            {
                                if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(value1, i))
                                {
                                    if (str != "")
                                    {
                                        str = str + ", ";
                                    }
                                    str = str + Convert.ToString(i + 1);
                                    // For bit 13, the ParameterErrorAddress value is appended
                                    // after a colon. For example, bits 2 and 13 set with address
                                    // 57 give "3, 14:57".
                                    if (i == 13)
                                    {
                                        errorReceive1 = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeStatus, (byte)FSIMonitor.SerialCom.Map.VolatileData.ParameterErrorAddress, out value2);
                                        if (errorReceive1 == 0)
                                        {
                                            str = str + ":" + Convert.ToString(value2);
                                        }
                                    }
                                }
                            }
                        }
                        // An empty list, from a failed read or from no set low bits, leaves the
                        // internal error alert as it was.
                        if (str != "")
                        {
                            int errorReceivecm = 0;
                            int datacm = -1;
                            // A UnitProductionDate value of 0 sets fromProduction and clears the
                            // internal error alarm. Any other value raises the alarm with the bit
                            // list. GetValue translates the item to its register itself.
                            int addressCm = (int)FSIMonitor.SerialCom.Map.ConfigurationData.UnitProductionDate;
                            errorReceivecm = errorReceivecm + MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)addressCm, out datacm);
                            if (datacm == 0)
                            {
                                fromProduction = true;
                            }
                            else
                            {
                                fromProduction = false;
                            }
                            if (fromProduction == false) 
                            {
                                SetAlarmInternalError(str, true, false);
                            }
                            else
                            {
                                SetAlarmInternalError("", false, false);
                            }
                        }
                    }
                    else
                    {
                        // Cleared whenever bit 31 is clear or the data format version is 0.
                        SetAlarmInternalError("", false, false);
                    }

                    #endregion

                    // The product code is read as four 4-byte parts, giving up to 16 characters
                    // once NULs are removed.
                    string functions = "";

                    #region Available Functions

                    errorReceive = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.ProductCodeKey1, out byte0, out byte1, out byte2, out byte3);
                    functions = Convert.ToChar(byte0).ToString() + Convert.ToChar(byte1).ToString() + Convert.ToChar(byte2).ToString() + Convert.ToChar(byte3).ToString();

                    errorReceive1 = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.ProductCodeKey2, out byte0, out byte1, out byte2, out byte3);
                    functions = functions + Convert.ToChar(byte0).ToString() + Convert.ToChar(byte1).ToString() + Convert.ToChar(byte2).ToString() + Convert.ToChar(byte3).ToString();

                    errorReceive2 = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.ProductCodeKey3, out byte0, out byte1, out byte2, out byte3);
                    functions = functions + Convert.ToChar(byte0).ToString() + Convert.ToChar(byte1).ToString() + Convert.ToChar(byte2).ToString() + Convert.ToChar(byte3).ToString();

                    errorReceive3 = MainWindow.Instance.CurrentSerialCom.GetValue(FunctionCodeSetting, (byte)FSIMonitor.SerialCom.Map.ConfigurationData.ProductCodeKey4, out byte0, out byte1, out byte2, out byte3);
                    functions = functions + Convert.ToChar(byte0).ToString() + Convert.ToChar(byte1).ToString() + Convert.ToChar(byte2).ToString() + Convert.ToChar(byte3).ToString();
                    functions = functions.Replace("\0", "");

                    // Any failed part empties the code and marks the unit function unsupported.
                    // The length check below then skips the rest, so the alerts keep their last
                    // state.
                    if ((errorReceive > 0) || (errorReceive1 > 0) || (errorReceive2 > 0) || (errorReceive3 > 0))
                    {
                        functions = "";
                        App.UnitFunctionIsSupported = false;
                    }

                    #endregion

                    // At least seven characters are needed because the function code sits at
                    // indexes 5 and 6. IndexOf(x, 5) == 5 holds only when those two characters
                    // equal x, so at most one of the checks below can match.
                    if (functions.Length >= 7)
                    {
                        #region New

                        // The flags are summed. For example, code "80" gives 4+8+16+32 = 60, plus
                        // the always-present 1+2+64, for 127 in total. Code "81" gives 4+67 = 71,
                        // and no match gives 67.
                        long availableFunctions = 0;
                        // Only codes "89" and "90" clear this.
                        bool functionSupported = true;

                        // Available functions 1-4
                        if (functions.IndexOf("80", 5) == 5)
                        {
                            // "80"
                            availableFunctions = availableFunctions + 4; // Overspeed
                            availableFunctions = availableFunctions + 8; // Acceleration
                            availableFunctions = availableFunctions + 16; // Current speed
                            availableFunctions = availableFunctions + 32; // Safety status
                        }
                        else
                        {
                            if (functions.IndexOf("81", 5) == 5)
                            {
                                // "81"
                                availableFunctions = availableFunctions + 4; // Overspeed
                            }
                            if (functions.IndexOf("82", 5) == 5)
                            {
                                // "82"
                                availableFunctions = availableFunctions + 8; // Acceleration
                            }

                            if (functions.IndexOf("83", 5) == 5)
                            {
                                // "83"
                                availableFunctions = availableFunctions + 16; // Current speed
                            }
                            if (functions.IndexOf("84", 5) == 5)
                            {
                                // "84"
                                availableFunctions = availableFunctions + 32; // Safety status
                            }
                            if (functions.IndexOf("85", 5) == 5)
                            {
                                // "85"
                                availableFunctions = availableFunctions + 4; // Speed
                                availableFunctions = availableFunctions + 8; // Acceleration
                            }
                            if (functions.IndexOf("86", 5) == 5)
                            {
                                // "86"
                                availableFunctions = availableFunctions + 4; // Speed
                                availableFunctions = availableFunctions + 8; // Acceleration
                                availableFunctions = availableFunctions + 16; // Current speed
                            }
                            if (functions.IndexOf("87", 5) == 5)
                            {
                                // "87"
                                availableFunctions = availableFunctions + 16; // Current speed
                                availableFunctions = availableFunctions + 32; // Safety status
                            }
                            if (functions.IndexOf("88", 5) == 5)
                            {
                                // "88"
                                availableFunctions = availableFunctions + 4; // Speed
                                availableFunctions = availableFunctions + 16; // Current speed
                                availableFunctions = availableFunctions + 32; // Safety status
                            }
                            if (functions.IndexOf("89", 5) == 5)
                            {
                                // "89"
                                availableFunctions = availableFunctions + 4; // Speed
                                availableFunctions = availableFunctions + 8; // Acceleration
                                availableFunctions = availableFunctions + 16; // Current speed
                                availableFunctions = availableFunctions + 32; // Safety status
                                // Codes marked as unsupported still receive all four optional
                                // flags.
                                functionSupported = false;
                            }
                            if (functions.IndexOf("90", 5) == 5)
                            {
                                // "90"
                                availableFunctions = availableFunctions + 4; // Speed
                                availableFunctions = availableFunctions + 8; // Acceleration
                                availableFunctions = availableFunctions + 16; // Current speed
                                availableFunctions = availableFunctions + 32; // Safety status
                                functionSupported = false;
                            }
                        }

                        // Always available
                        availableFunctions = availableFunctions + 1; // Standstill
                        availableFunctions = availableFunctions + 2; // End limits
                        availableFunctions = availableFunctions + 64; // Diagnostic alarm

                        // A version above 0 hides the data format alert. The header is then shown
                        // only if the other two alerts are hidden as well.
                        if (ConfigSetupHandler.GetDataFormatVersion() > 0)
                        {
                            App.UnitDataFormatVersionIsSupported = true;
                            AlertNoDataFormatVersion.Hide();
                            if ((AlertNoConfig.Visibility != Visibility.Visible) && (AlertNoCompatible.Visibility != Visibility.Visible))
                            {
                                UCEventArgs e1 = new UCEventArgs(UCEventArgs.UCEventsTypes.ShowHeader_Order);
                                RaiseUCEvent(this, e1);
                            }
                        }
                        else
                        {
                            // Version 0 shows the alert and hides the header, whatever the other
                            // alerts show.
                            App.UnitDataFormatVersionIsSupported = false;
                            AlertNoDataFormatVersion.Show(Alert.Types.Information, "The device firmware is not compatible with the FSI Monitor software...");
                            UCEventArgs e1 = new UCEventArgs(UCEventArgs.UCEventsTypes.HideHeader_Order);
                            RaiseUCEvent(this, e1);
                        }

                        App.UnitFunction = availableFunctions;
                        App.UnitFunctionIsSupported = functionSupported;
                        // The model is the first three characters of the product code.
                        App.UnitModel = functions.Substring(0, 3);

                        // An unsupported code shows the compatibility alert and hides the header,
                        // regardless of the other alerts.
                        if (!App.UnitFunctionIsSupported)
                        {
                            AlertNoCompatible.Show(Alert.Types.Information, "The device is not compatible with the FSI Monitor software...");
                            UCEventArgs e1 = new UCEventArgs(UCEventArgs.UCEventsTypes.HideHeader_Order);
                            RaiseUCEvent(this, e1);
                        }
                        else
                        {
                            AlertNoCompatible.Hide();
                            if ((AlertNoConfig.Visibility != Visibility.Visible) && (AlertNoDataFormatVersion.Visibility != Visibility.Visible))
                            {
                                UCEventArgs e1 = new UCEventArgs(UCEventArgs.UCEventsTypes.ShowHeader_Order);
                                RaiseUCEvent(this, e1);
                            }
                        }
                        #endregion
                    }
                }
            }));
        }

        #endregion

        #region Functions

        public enum Function
        {
            Standstill, EndLimits1, EndLimits2, Overspeed1, Overspeed2, Acceleration1, Acceleration2, DigitalOutputSignalOutput1, DigitalOutputSignalOutput2, DigitalOutputStatusMonitoring, DigitalInputReset, AutomaticReset, PowerCycleReset
        }

        /// <summary>
        /// Sets one row's alarm look and Reset button, then the overall limit alert across all
        /// pages. With alarmOn true the alarm styles are applied, and the Reset button shows only
        /// while the header columns are visible. With alarmOn false and reset true, focus moves to
        /// buttonFirstFocus and AlarmReset is written to the device first. If that write returns
        /// nonzero, nothing is restyled and the row keeps its alarm look.
        /// </summary>
        public void SetAlarm(Function myFunction, bool alarmOn, bool reset)
        {
            // Stays 0 unless a reset write was made, so a plain clear always restyles.
            int error = 0;

            if (!alarmOn)
            {
                // Reset
                if (reset)
                {
                    // Set focus
                    buttonFirstFocus.Focus();

                    // Reset
                    error = MainWindow.Instance.CurrentSerialCom.SetValue((byte)FSIMonitor.SerialCom.SerialHandler.Command.Write_Volatile_Data, (byte)FSIMonitor.SerialCom.Map.VolatileData.AlarmReset, 1);
                }
            }

            // This reduces to alarmOn or error == 0.
            if (alarmOn || (!alarmOn && (error == 0)))
            {
                // Styles
                Style styleGrid = this.FindResource("Style_Overview") as Style;
                Style styleGridCurrent = this.FindResource("Style_Overview_Current") as Style;
                Style styleAlarm = this.FindResource("Style_Overview_Alarm") as Style;
                Style styleAlarmCurrent = this.FindResource("Style_Overview_Alarm_Current") as Style;
                // The Reset button stays collapsed unless the alarm is on and the header is
                // visible. Because the Update methods keep rows whose Reset button is visible,
                // collapsing it lets the next update hide the row of a function that is turned
                // off.
                Visibility visibility = Visibility.Collapsed;

                Style styleGrid_Write = styleGrid;
                Style styleGridCurrent_Write = styleGridCurrent;
                if (alarmOn)
                {
                    styleGrid_Write = styleAlarm;
                    styleGridCurrent_Write = styleAlarmCurrent;
                    if (Border_Function.Visibility != Visibility.Collapsed)
                    {
                        visibility = Visibility.Visible;
                    }
                }

                switch (myFunction)
                {
                    case Function.Standstill:
                        BorderStandstill.Style = styleGrid_Write;
                        BorderStandstill_Current.Style = styleGridCurrent_Write;
                        BorderStandstill_Setting.Style = styleGrid_Write;
                        BorderStandstill_Input.Style = styleGrid_Write;
                        BorderStandstill_Output.Style = styleGrid_Write;
                        BorderStandstill_Alarm.Visibility = visibility;
                        break;
                    case Function.EndLimits1:
                        BorderEndLimits1.Style = styleGrid_Write;
                        BorderEndLimits1_Current.Style = styleGridCurrent_Write;
                        BorderEndLimits1_Setting.Style = styleGrid_Write;
                        BorderEndLimits1_Input.Style = styleGrid_Write;
                        BorderEndLimits1_Output.Style = styleGrid_Write;
                        BorderEndLimits1_Alarm.Visibility = visibility;
                        break;
                    case Function.EndLimits2:
                        BorderEndLimits2.Style = styleGrid_Write;
                        BorderEndLimits2_Current.Style = styleGridCurrent_Write;
                        BorderEndLimits2_Setting.Style = styleGrid_Write;
                        BorderEndLimits2_Input.Style = styleGrid_Write;
                        BorderEndLimits2_Output.Style = styleGrid_Write;
                        BorderEndLimits2_Alarm.Visibility = visibility;
                        break;
                    case Function.Overspeed1:
                        BorderOverspeed1.Style = styleGrid_Write;
                        BorderOverspeed1_Current.Style = styleGridCurrent_Write;
                        BorderOverspeed1_Setting.Style = styleGrid_Write;
                        BorderOverspeed1_Input.Style = styleGrid_Write;
                        BorderOverspeed1_Output.Style = styleGrid_Write;
                        BorderOverspeed1_Alarm.Visibility = visibility;
                        break;
                    case Function.Overspeed2:
                        BorderOverspeed2.Style = styleGrid_Write;
                        BorderOverspeed2_Current.Style = styleGridCurrent_Write;
                        BorderOverspeed2_Setting.Style = styleGrid_Write;
                        BorderOverspeed2_Input.Style = styleGrid_Write;
                        BorderOverspeed2_Output.Style = styleGrid_Write;
                        BorderOverspeed2_Alarm.Visibility = visibility;
                        break;
                    case Function.Acceleration1:
                        BorderAcceleration1.Style = styleGrid_Write;
                        BorderAcceleration1_Current.Style = styleGridCurrent_Write;
                        BorderAcceleration1_Setting.Style = styleGrid_Write;
                        BorderAcceleration1_Input.Style = styleGrid_Write;
                        BorderAcceleration1_Output.Style = styleGrid_Write;
                        BorderAcceleration1_Alarm.Visibility = visibility;
                        break;
                    case Function.Acceleration2:
                        BorderAcceleration2.Style = styleGrid_Write;
                        BorderAcceleration2_Current.Style = styleGridCurrent_Write;
                        BorderAcceleration2_Setting.Style = styleGrid_Write;
                        BorderAcceleration2_Input.Style = styleGrid_Write;
                        BorderAcceleration2_Output.Style = styleGrid_Write;
                        BorderAcceleration2_Alarm.Visibility = visibility;
                        break;
                    case Function.DigitalOutputSignalOutput1:
                        BorderDigitalOutputSignalOutput.Style = styleGrid_Write;
                        BorderDigitalOutputSignalOutput_Current.Style = styleGridCurrent_Write;
                        BorderDigitalOutputSignalOutput_Setting.Style = styleGrid_Write;
                        BorderDigitalOutputSignalOutput_Input.Style = styleGrid_Write;
                        BorderDigitalOutputSignalOutput_Output.Style = styleGrid_Write;
                        BorderDigitalOutputSignalOutput_Alarm.Visibility = visibility;
                        break;
                    case Function.DigitalOutputSignalOutput2:
                        BorderDigitalOutputSignalOutput2.Style = styleGrid_Write;
                        BorderDigitalOutputSignalOutput2_Current.Style = styleGridCurrent_Write;
                        BorderDigitalOutputSignalOutput2_Setting.Style = styleGrid_Write;
                        BorderDigitalOutputSignalOutput2_Input.Style = styleGrid_Write;
                        BorderDigitalOutputSignalOutput2_Output.Style = styleGrid_Write;
                        BorderDigitalOutputSignalOutput2_Alarm.Visibility = visibility;
                        break;
                    case Function.DigitalOutputStatusMonitoring:
                        BorderDigitalOutputStatusMonitoring.Style = styleGrid_Write;
                        BorderDigitalOutputStatusMonitoring_Current.Style = styleGridCurrent_Write;
                        BorderDigitalOutputStatusMonitoring_Setting.Style = styleGrid_Write;
                        BorderDigitalOutputStatusMonitoring_Input.Style = styleGrid_Write;
                        BorderDigitalOutputStatusMonitoring_Output.Style = styleGrid_Write;
                        BorderDigitalOutputStatusMonitoring_Alarm.Visibility = visibility;
                        break;
                    case Function.DigitalInputReset:
                        BorderDigitalInputReset.Style = styleGrid_Write;
                        BorderDigitalInputReset_Current.Style = styleGridCurrent_Write;
                        BorderDigitalInputReset_Setting.Style = styleGrid_Write;
                        BorderDigitalInputReset_Input.Style = styleGrid_Write;
                        BorderDigitalInputReset_Output.Style = styleGrid_Write;
                        BorderDigitalInputReset_Alarm.Visibility = visibility;
                        break;
                    case Function.AutomaticReset:
                        BorderAutomaticReset.Style = styleGrid_Write;
                        BorderAutomaticReset_Current.Style = styleGridCurrent_Write;
                        BorderAutomaticReset_Setting.Style = styleGrid_Write;
                        BorderAutomaticReset_Input.Style = styleGrid_Write;
                        BorderAutomaticReset_Output.Style = styleGrid_Write;
                        BorderAutomaticReset_Alarm.Visibility = visibility;
                        break;
                    case Function.PowerCycleReset:
                        BorderPowerCycleReset.Style = styleGrid_Write;
                        BorderPowerCycleReset_Current.Style = styleGridCurrent_Write;
                        BorderPowerCycleReset_Setting.Style = styleGrid_Write;
                        BorderPowerCycleReset_Input.Style = styleGrid_Write;
                        BorderPowerCycleReset_Output.Style = styleGrid_Write;
                        BorderPowerCycleReset_Alarm.Visibility = visibility;
                        break;
                }

                // The limit alert depends on the styles of all listed rows, not only the one just
                // changed. Each Style is compared with the resource looked up above.
                if (
                    (BorderStandstill.Style == styleAlarm) ||
                    (BorderEndLimits1.Style == styleAlarm) ||
                    (BorderEndLimits2.Style == styleAlarm) ||
                    (BorderOverspeed1.Style == styleAlarm) ||
                    (BorderOverspeed2.Style == styleAlarm) ||
                    (BorderAcceleration1.Style == styleAlarm) ||
                    (BorderAcceleration2.Style == styleAlarm) ||
                    (BorderDigitalOutputSignalOutput.Style == styleAlarm) ||
                    (BorderDigitalOutputStatusMonitoring.Style == styleAlarm) ||
                    (BorderDigitalInputReset.Style == styleAlarm) ||
                    (BorderAutomaticReset.Style == styleAlarm) ||
                    (BorderPowerCycleReset.Style == styleAlarm)
                   )
                {
                    // The same state is passed to AlertLimitValueStatus on each of the five main
                    // pages.
                    AlertLimitValue.Show(VelleLia.FSIMonitor.ConfigApp.Alert.Types.Alarm, CultureHandler.GetText("Limit value exceeded. Reset to continue."));
                    MainWindow.Instance.pageMain_Configuration.AlertLimitValueStatus(true);
                    MainWindow.Instance.pageMain_IOTest.AlertLimitValueStatus(true);
                    MainWindow.Instance.pageMain_Safety.AlertLimitValueStatus(true);
                    MainWindow.Instance.pageMain_History.AlertLimitValueStatus(true);
                    MainWindow.Instance.pageMain_Support.AlertLimitValueStatus(true);
                }
                else
                {
                    // Shown only while at least one listed row still carries the alarm style.
                    AlertLimitValue.Hide();
                    MainWindow.Instance.pageMain_Configuration.AlertLimitValueStatus(false);
                    MainWindow.Instance.pageMain_IOTest.AlertLimitValueStatus(false);
                    MainWindow.Instance.pageMain_Safety.AlertLimitValueStatus(false);
                    MainWindow.Instance.pageMain_History.AlertLimitValueStatus(false);
                    MainWindow.Instance.pageMain_Support.AlertLimitValueStatus(false);
                }
            }
        }

        /// <summary>
        /// Shows or hides the internal error alert here and on the five main pages. With alarmOn
        /// false and reset true it first writes AlarmReset. Unlike SetAlarm, the hiding here does
        /// not depend on what that write returns.
        /// </summary>
        public void SetAlarmInternalError(string error, bool alarmOn, bool reset)
        {
            int error2 = 0;

            if (!alarmOn)
            {
                // Reset
                if (reset)
                {
                    // Reset
                    error2 = MainWindow.Instance.CurrentSerialCom.SetValue((byte)FSIMonitor.SerialCom.SerialHandler.Command.Write_Volatile_Data, (byte)FSIMonitor.SerialCom.Map.VolatileData.AlarmReset, 1);
                }
            }

            if (alarmOn)
            {
                // An empty list gives the translated "Internal error..." text. "3, 14:57" gives
                // the translated word followed by " (3, 14:57). ".
                if (error == "")
                {
                    error = CultureHandler.GetText("Internal error...");
                }
                else
                {
                    error = CultureHandler.GetText("Internal error") + " (" + error + "). ";
                }

                this.AlertInternalError.Show(VelleLia.FSIMonitor.ConfigApp.AlertInternalError.Types.AlarmWithLink, error);
                MainWindow.Instance.pageMain_Configuration.AlertInternalErrorStatus(true, error);
                MainWindow.Instance.pageMain_IOTest.AlertInternalErrorStatus(true, error);
                MainWindow.Instance.pageMain_Safety.AlertInternalErrorStatus(true, error);
                MainWindow.Instance.pageMain_History.AlertInternalErrorStatus(true, error);
                MainWindow.Instance.pageMain_Support.AlertInternalErrorStatus(true, error);
            }
            else
            {
                // Hiding also clears the message on every main page.
                this.AlertInternalError.Hide();
                MainWindow.Instance.pageMain_Configuration.AlertInternalErrorStatus(false, "");
                MainWindow.Instance.pageMain_IOTest.AlertInternalErrorStatus(false, "");
                MainWindow.Instance.pageMain_Safety.AlertInternalErrorStatus(false, "");
                MainWindow.Instance.pageMain_History.AlertInternalErrorStatus(false, "");
                MainWindow.Instance.pageMain_Support.AlertInternalErrorStatus(false, "");
            }
        }

        #endregion

        #region Click-events

        /// <summary>
        /// Each Reset button clears its row through SetAlarm with reset true, which writes the same
        /// AlarmReset register for every row. If the device still reports the alarm, the next
        /// CheckAlarm_Delegate pass sets the alarm look again.
        /// </summary>
        private void ButtonStandstill_Alarm_Click(object sender, RoutedEventArgs e)
        {
            SetAlarm(Function.Standstill, false, true);
        }
        private void ButtonEndLimits1_Alarm_Click(object sender, RoutedEventArgs e)
        {
            SetAlarm(Function.EndLimits1, false, true);
        }
        private void ButtonEndLimits2_Alarm_Click(object sender, RoutedEventArgs e)
        {
            SetAlarm(Function.EndLimits2, false, true);
        }
        private void ButtonOverspeed1_Alarm_Click(object sender, RoutedEventArgs e)
        {
            SetAlarm(Function.Overspeed1, false, true);
        }
        private void ButtonOverspeed2_Alarm_Click(object sender, RoutedEventArgs e)
        {
            SetAlarm(Function.Overspeed2, false, true);
        }
        private void ButtonAcceleration1_Alarm_Click(object sender, RoutedEventArgs e)
        {
            SetAlarm(Function.Acceleration1, false, true);
        }
        private void ButtonAcceleration2_Alarm_Click(object sender, RoutedEventArgs e)
        {
            SetAlarm(Function.Acceleration2, false, true);
        }
        private void ButtonDigitalInputReset_Alarm_Click(object sender, RoutedEventArgs e)
        {
            SetAlarm(Function.DigitalInputReset, false, true);
        }
        private void ButtonDigitalOutputSignalOutput_Alarm_Click(object sender, RoutedEventArgs e)
        {
            SetAlarm(Function.DigitalOutputSignalOutput1, false, true);
        }
        private void ButtonDigitalOutputSignalOutput2_Alarm_Click(object sender, RoutedEventArgs e)
        {
            SetAlarm(Function.DigitalOutputSignalOutput2, false, true);
        }
        private void ButtonDigitalOutputStatusMonitoring_Alarm_Click(object sender, RoutedEventArgs e)
        {
            SetAlarm(Function.DigitalOutputStatusMonitoring, false, true);
        }
        private void ButtonAutomaticReset_Alarm_Click(object sender, RoutedEventArgs e)
        {
            SetAlarm(Function.AutomaticReset, false, true);
        }
        private void ButtonPowerCycleReset_Alarm_Click(object sender, RoutedEventArgs e)
        {
            SetAlarm(Function.PowerCycleReset, false, true);
        }

        /// <summary>
        /// Only the information link click is forwarded. Other alert event types are ignored.
        /// </summary>
        private void AlertNoConfig_Event(object sender, Alert.UCEventArgs e)
        {
            if (e.Type == Alert.UCEventArgs.UCEventsTypes.InformationHyperLink_Click)
            {
                UCEventArgs e1 = new UCEventArgs(UCEventArgs.UCEventsTypes.InformationHyperLink_Click);
                RaiseUCEvent(this, e1);
            }
        }

        /// <summary>
        /// The reset click clears the internal error with a device write. The link click is
        /// forwarded to the host as AlarmHyperLink_Click.
        /// </summary>
        private void AlertInternalError_Event(object sender, AlertInternalError.UCEventArgs e)
        {
            if (e.Type == AlertInternalError.UCEventArgs.UCEventsTypes.AlarmReset_Click)
            {
                SetAlarmInternalError("", false, true);
            }
            else if (e.Type == AlertInternalError.UCEventArgs.UCEventsTypes.AlarmHyperLink_Click)
            {
                UCEventArgs e1 = new UCEventArgs(UCEventArgs.UCEventsTypes.AlarmHyperLink_Click);
                RaiseUCEvent(this, e1);
            }
        }

        #endregion
    }
}
