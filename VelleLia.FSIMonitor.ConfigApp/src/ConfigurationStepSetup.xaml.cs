/*
 * Loads the stored setup of the configuration App.ConfigurationEditId into this step's check
 * boxes, radio buttons, combo boxes and text boxes, and writes each user change straight back
 * through ConfigSetupHandler and the digital input and output handlers. Init fills the controls
 * from storage. Update then works out visibility, numbered help headings, combo lists and
 * validation flags from the current control state. Both run their parts in a fixed order because
 * later parts read what earlier ones set. The *_Disabled flags are raised while controls are
 * changed in code so the handlers ignore those events. Changes to the function check boxes are
 * folded into one bit mask, stored, and passed to the parent page through UCEvents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

using VelleLia.FSIMonitor.ConfigApp.DBModel;
using VelleLia.FSIMonitor.Common;
using System.Windows.Threading;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// this UC is used to configure the setup for the FSI Monitor.
    /// </summary>
    public partial class ConfigurationStepSetup : UserControl
    {
        /// <summary>
        /// Builds the control and paints the main grid with the brush parsed from App.ColourMainBg
        /// before loading any data, so the background is set even when loading is skipped.
        /// </summary>
        public ConfigurationStepSetup()
        {
            BrushConverter myBrushConverter = new BrushConverter();

            InitializeComponent();
            this.gridMain.Background = (Brush)myBrushConverter.ConvertFrom(App.ColourMainBg);

            // Init and Update read the database and App state, so when the designer hosts the
            // control only the painted grid is built.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                this.Init();
                this.Update();
            }
        }


        /// <summary>
        /// Loads every section from storage into its controls. The order is required: InitSetup
        /// sets App.CurrentUnitId before InitUnits uses it to fetch the speed and acceleration
        /// units. InitPresetConfigurationFunction sets the function check boxes and InitEndLimits
        /// the end-limit radio buttons, and InitUnits, InitSignalOutput, InitAlarmReset and
        /// InitHelp all read those. Init only fills controls; the constructor follows it with
        /// Update, which derives visibility and validation from what Init set.
        /// </summary>
        public void Init()
        {
            this.InitSetup();
            this.InitIdentification();
            this.InitPresetConfigurationFunction();
            this.InitEndLimits();
            this.InitUnits();
            this.InitDirection();
            this.InitHysteresis();
            this.InitMaxAcknowledges();
            this.InitSignalOutput();
            this.InitStatusMonitoring();
            this.InitAlarmReset();
            this.InitHelp();
        }

        /// <summary>
        /// Hides the temporary alerts and shows the finish-configuration hint only while the
        /// Configuration.Status preference is "Import". For an existing configuration (edit id
        /// above 0) it makes sure the unit, percent and no-unit ids are stored and copied into App.
        /// An id below 1 counts as missing and is replaced by a default, which is written back so
        /// later reads find it.
        /// </summary>
        private void InitSetup()
        {
            this.AlertValidate.Hide();
            this.AlertOnTop.Hide();

            // Every user edit in this class writes "Edit" to Configuration.Status, so the import
            // hint stays only until the first change.
            if (PreferenceHandler.GetPreference("Configuration.Status") == "Import")
            {
                this.AlertFinishConfig.Show(Alert.Types.Information, CultureHandler.GetText("Finish configuration by..."), 0);
            }
            else
            {
                this.AlertFinishConfig.Hide();
            }

            // A missing unit id falls back to the Configuration.Unit.Preset preference, with 2
            // when it is unset. The preference is rewritten with the chosen value and the id is
            // stored for the configuration.
            if (App.ConfigurationEditId > 0)
            {
                long unitId = ConfigSetupHandler.GetUnitId(App.ConfigurationEditId);
                if (unitId < 1)
                {
                    unitId = PreferenceHandler.GetPreferenceIx("Configuration.Unit.Preset", 2);
                    PreferenceHandler.SetPreference("Configuration.Unit.Preset", unitId.ToString());
                    ConfigSetupHandler.SetUnitId(App.ConfigurationEditId, unitId);

                }
                App.CurrentUnitId = unitId;

                // When no fixed position unit exists for the unit, App.CurrentUnitsPositionFixedId
                // keeps its previous value, and that value is stored either way.
                // TextBoxCircumference_LostFocus uses it to look up the circumference range.
                UnitsPosition unitsPosition = UnitsPosition.GetFixedData(App.CurrentUnitId);
                if (unitsPosition != null)
                {
                    App.CurrentUnitsPositionFixedId = unitsPosition.UnitPositionId;
                }
                ConfigSetupHandler.SetUnitPositionFixedId(App.ConfigurationEditId, App.CurrentUnitsPositionFixedId);

            }

            // Percent and no-unit ids default to 1 when missing. MinMaxHandler uses
            // App.CurrentUnitsPercentId for the speed and acceleration hysteresis range, and
            // App.CurrentUnitsNoUnitId for the ratio, pinion wheel module and max acknowledges
            // ranges.
            if (App.ConfigurationEditId > 0)
            {
                int unitPercentId = (int) ConfigSetupHandler.GetUnitPercentId(App.ConfigurationEditId);
                if (unitPercentId < 1)
                {
                    unitPercentId = 1;
                    ConfigSetupHandler.SetUnitPercentId(App.ConfigurationEditId, unitPercentId);

                }
                App.CurrentUnitsPercentId = unitPercentId;
            }

            if (App.ConfigurationEditId > 0)
            {
                int unitNoUnitId = (int)ConfigSetupHandler.GetUnitNoUnitId(App.ConfigurationEditId);
                if (unitNoUnitId < 1)
                {
                    unitNoUnitId = 1;
                    ConfigSetupHandler.SetUnitNoUnitId(App.ConfigurationEditId, unitNoUnitId);

                }
                App.CurrentUnitsNoUnitId = unitNoUnitId;
            }


        }


        #region Functions

        /// <summary>
        /// Set function by using data fro the connected unit.
        /// </summary>
        private void InitPresetConfigurationFunction()
        {
            // Enables each function check box only if the connected unit offers that function. It
            // removes bits from App.UnitFunction from the highest down: 64 first, then it tests
            // 32, 16, 8 and 4 in turn and subtracts each bit it finds, so every test sees only the
            // lower bits. For example 83 (64+16+2+1) leaves 19, so Acceleration is disabled,
            // Overspeed is enabled (19-16=3), and End limits and Standstill are disabled. The
            // leftover 3 is the Init and Setup bits, which have no check box.
            int function = (int)App.UnitFunction;

            // enable disable function by using unit function
            function = function - 64;  // ignore bit of acknowledge

            if (function >= 32)
            {
                this.CheckBoxAcceleration.IsEnabled = true;
                function = function - 32;
            }
            else
            {
                this.CheckBoxAcceleration.IsEnabled = false;
            }
            if (function >= 16)
            {
                this.CheckBoxOverspeed.IsEnabled = true;
                function = function - 16;
            }
            else
            {
                this.CheckBoxOverspeed.IsEnabled = false;
            }
            if (function >= 8)
            {
                this.CheckBoxEndLimits.IsEnabled = true;
                function = function - 8;
            }
            else
            {
                this.CheckBoxEndLimits.IsEnabled = false;
            }
            if (function >= 4)
            {
                this.CheckBoxStandstill.IsEnabled = true;
                function = function - 4;
            }
            else
            {
                this.CheckBoxStandstill.IsEnabled = false;
            }


            // The stored function mask is passed through AdjustFunctionToUnitFunction together
            // with the unit's mask before it sets the check states, so a function the unit lacks
            // is not ticked from old stored data.
            int functionConfig = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
            functionConfig = (int)ConfigSetupHandler.AdjustFunctionToUnitFunction(functionConfig, App.UnitFunction);

            this.SetCheckBoxFunction(functionConfig);

            // ensure that the database have the same data as what check boxes show
            ConfigSetupHandler.SetFunction(App.ConfigurationEditId, functionConfig);

        }



        /// <summary>
        /// Set check boxes by using database data from Configuration.Function which is indicated by using bit structure
        /// </summary>
        private void SetCheckBoxFunction(int function)
        {
            // Decodes the ConfigurationFunction bit layout into IsChecked states. The Acknowledge
            // bit is dropped when present, then 32, 16, 8 and 4 are tested and subtracted from the
            // top down. With 95 (64+16+8+4+2+1) the remainder is 31, which ticks Overspeed, End
            // limits and Standstill and unticks Acceleration; the Init and Setup bits are ignored.
            // Unlike the unit decoding above, a value below 64 is used as it is.
            if (function >= 64)
                function = function - 64;

            // set check boxes by using data
            if (function >= 32)
            {
                this.CheckBoxAcceleration.IsChecked = true;
                function = function - 32;
            }
            else
            {
                this.CheckBoxAcceleration.IsChecked = false;
            }
            if (function >= 16)
            {
                this.CheckBoxOverspeed.IsChecked = true;
                function = function - 16;
            }
            else
            {
                this.CheckBoxOverspeed.IsChecked = false;
            }
            if (function >= 8)
            {
                this.CheckBoxEndLimits.IsChecked = true;
                function = function - 8;
            }
            else
            {
                this.CheckBoxEndLimits.IsChecked = false;
            }
            if (function >= 4)
            {
                this.CheckBoxStandstill.IsChecked = true;
                function = function - 4;
            }
            else
            {
                this.CheckBoxStandstill.IsChecked = false;
            }
        }
        #endregion



        /// <summary>
        /// Bit values of the function mask stored through ConfigSetupHandler.SetFunction. Each
        /// value is 1 shifted left by the matching ConfigurationFunctionBitPos entry; for example
        /// Overspeed 16 = 1 &lt;&lt; 4. CheckBoxFunction_Common adds these values to build a mask,
        /// and the two decoders above subtract them.
        /// </summary>
        public enum ConfigurationFunction
        {
            Init = 1,
            Setup = 2,
            Standstill = 4,
            EndLimits = 8,
            Overspeed = 16,
            Acceleration = 32,
            Acknowledge = 64,
        }
        /// <summary>
        /// Bit positions of the same flags, used with ConvertHandler.IsBitSet in Preset. Each entry
        /// must stay equal to the log2 of its ConfigurationFunction value, or the standstill
        /// removal in Preset tests the wrong bit.
        /// </summary>
        public enum ConfigurationFunctionBitPos
        {
            Init = 0,
            Setup = 1,
            Standstill = 2,
            EndLimits = 3,
            Overspeed = 4,
            Acceleration = 5,
            Acknowledge = 6,
        }


        /// <summary>
        /// Only copies the stored identification into the text box. The check for non-empty text is
        /// in UpdateIdentification, and the character check is in TextBoxIdentification_LostFocus.
        /// </summary>
        public void InitIdentification()
        {
            TextBoxIdentification.TextBoxText = ConfigSetupHandler.GetIdentification(App.ConfigurationEditId);
        }



        #region Units

        /// <summary>
        /// Raised while InitUnits sets combo box sources and selections in code. The matching
        /// UCEvent handlers then ignore the selection events this causes: they do not mark the
        /// configuration as edited and do not ask the unit-change question.
        /// </summary>
        bool comboBoxUnitsStandstill_Disabled = false;
        bool comboBoxUnitsEndLimits_Disabled = false;

        /// <summary>
        /// Guard for the shared speed and acceleration unit combo. InitUnits keeps it raised
        /// through the pinion wheel section and lowers it only after that section.
        /// </summary>
        bool comboBoxUnitsSpeed_Disabled = false;


        /// <summary>
        /// Fills the standstill, end-limit and speed unit combo boxes, selects the stored unit in
        /// each, and then loads the pinion wheel module, ratio and circumference fields. Each
        /// selection is found by walking the items and counting until the stored id matches; if
        /// none matches, the selection is left as it was. The stored ids are also copied into
        /// App.CurrentUnits*Id, which the max-value helpers at the end of this class and the unit
        /// checks in UpdateUnits read.
        /// </summary>
        private void InitUnits()
        {
            // unit standstill
            comboBoxUnitsStandstill_Disabled = true;
            // Standstill and end limits each get their own query for position units, so the two
            // combos may offer different lists. DisplayText is the field the combo shows, and here
            // it is set to the unit value text.
            List<UnitsPosition> unitsPositionList = UnitsPosition.GetDataByStandstill();
            for (int x = 0; x < unitsPositionList.Count; x++)
            {
                unitsPositionList[x].DisplayText = unitsPositionList[x].UnitPositionValue;
            }
            this.ComboBoxUnitsStandstill.ComboBox.ItemsSource = unitsPositionList;
            if (App.ConfigurationEditId > 0)
            {
                int intCounter = 0;
                long unitPositionId = ConfigSetupHandler.GetUnitStandstillId(App.ConfigurationEditId);
                App.CurrentUnitsStandstillId = unitPositionId;
                foreach (UnitsPosition item in this.ComboBoxUnitsStandstill.ComboBox.Items)
                {
                    if (item.UnitPositionId == unitPositionId)
                    {
                        this.ComboBoxUnitsStandstill.ComboBox.SelectedIndex = intCounter;
                        break;
                    }
                    intCounter++;
                }
            }

            // Lowered only after the stored selection is made, so the events raised by setting
            // ItemsSource and SelectedIndex above are all ignored.
            comboBoxUnitsStandstill_Disabled = false;


            // unit end limits
            comboBoxUnitsEndLimits_Disabled = true;
            List<UnitsPosition> unitsPositionEndLimitsList = UnitsPosition.GetDataByEndLimits();
            for (int x = 0; x < unitsPositionEndLimitsList.Count; x++)
            {
                unitsPositionEndLimitsList[x].DisplayText = unitsPositionEndLimitsList[x].UnitPositionValue;
            }
            this.ComboBoxUnitsEndLimits.ComboBox.ItemsSource = unitsPositionEndLimitsList;
            if (App.ConfigurationEditId > 0)
            {
                int intCounter = 0;
                long unitPositionId = ConfigSetupHandler.GetUnitEndLimitsId(App.ConfigurationEditId);
                App.CurrentUnitsEndLimitsId = unitPositionId;
                foreach (UnitsPosition item in this.ComboBoxUnitsEndLimits.ComboBox.Items)
                {
                    if (item.UnitPositionId == unitPositionId)
                    {
                        this.ComboBoxUnitsEndLimits.ComboBox.SelectedIndex = intCounter;
                        break;
                    }
                    intCounter++;
                }
            }

            comboBoxUnitsEndLimits_Disabled = false;



            // unit speed
            comboBoxUnitsSpeed_Disabled = true;
            // Speed and acceleration units share one combo box. The entries of the two lists are
            // paired by index into one text, "<speed>, <acceleration>". Both queries must
            // therefore return matching units in the same order, and the acceleration list must be
            // at least as long as the speed list.
            List<UnitsSpeed> unitsSpeedList = UnitsSpeed.GetDataByUnitIdAndAlsoNoLengthData(App.CurrentUnitId);
            List<UnitsAcceleration> unitsAccelerationList = UnitsAcceleration.GetDataByUnitIdAndAlsoNoLengthData(App.CurrentUnitId);

            for (int x = 0; x < unitsSpeedList.Count; x++)
            {
                unitsSpeedList[x].DisplayText = unitsSpeedList[x].UnitSpeedValue + ", " + unitsAccelerationList[x].UnitAccelerationValue;
                // Only DisplayText gets the superscript square. The unit values compared
                // elsewhere, such as "rad/s2" in GetMaxAcceleration, keep their plain text.
                unitsSpeedList[x].DisplayText = unitsSpeedList[x].DisplayText.Replace("s2","s²");
            }


            this.ComboBoxUnitsSpeed.ComboBox.ItemsSource = unitsSpeedList;
            if (App.ConfigurationEditId > 0)
            {
                int intCounter = 0;
                long unitSpeedId = ConfigSetupHandler.GetUnitSpeedId(App.ConfigurationEditId);
                // One stored id drives both speed and acceleration, so
                // App.CurrentUnitsAccelerationId gets the speed id. ComboBoxUnitsSpeed_UCEvent
                // stores both from one selection in the same way.
                App.CurrentUnitsSpeedId = unitSpeedId;
                App.CurrentUnitsAccelerationId = unitSpeedId;
                
                foreach (UnitsSpeed item in this.ComboBoxUnitsSpeed.ComboBox.Items)
                {
                    if (item.UnitSpeedId == unitSpeedId)
                    {
                        this.ComboBoxUnitsSpeed.ComboBox.SelectedIndex = intCounter;
                        break;
                    }
                    intCounter++;
                }
                
            }


            // pinion wheel module only used for integraded versions
            if (App.VelleLiaMode == true &&  this.RadioButtonEndLimitsZeroPosition.IsChecked == true &&  this.CheckBoxEndLimits.IsChecked == true)
            {
                // The pinion wheel module applies only in VelleLiaMode with zero-position end
                // limits. This reads the radio button set by InitEndLimits, so InitEndLimits must
                // run before InitUnits.
                this.StackPanelUnitsPinionWheelModule.Visibility = Visibility.Visible;
                this.TextBoxPinionWheelModule.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigSetupHandler.GetUnitPinionWheelModule(App.ConfigurationEditId));

            }
            else
            {
                // Outside that case the field is hidden and its stored value is set to
                // long.MinValue. That is the marker this class uses for an empty numeric field, so
                // an earlier module value does not stay in the configuration.
                this.StackPanelUnitsPinionWheelModule.Visibility = Visibility.Collapsed;
                ConfigSetupHandler.SetUnitPinionWheelModule(App.ConfigurationEditId, long.MinValue);
                this.TextBoxPinionWheelModule.TextBoxText = "";
               
            }
            // The speed guard is lowered only here, after the pinion wheel section, so nothing run
            // above it can trigger the speed unit handler.
            comboBoxUnitsSpeed_Disabled = false;

            // ratio
            this.TextBoxRatio1.Hint = "100";
            // The ratio boxes get hints of 100 and 1. A stored ratio of long.MinValue is passed
            // through ConvertMinLong2EmptySpace before it becomes the box text.
            this.TextBoxRatio1.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigSetupHandler.GetUnitRatio1(App.ConfigurationEditId));
            this.TextBoxRatio2.Hint = "1";
            this.TextBoxRatio2.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigSetupHandler.GetUnitRatio2(App.ConfigurationEditId));

            // circumference
            this.TextBoxCircumference.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigSetupHandler.GetUnitCircumference(App.ConfigurationEditId));

        }


        #endregion


        #region End limits

        /// <summary>
        /// Raised while the end-limit radio buttons are set in code, in InitEndLimits and
        /// CheckBoxFunction_EndLimits_Click. Their Checked handlers then neither store a change nor
        /// queue a preset of the end-limits step.
        /// </summary>
        bool radioButtonEndLimits_Disabled = false;

        /// <summary>
        /// Set radio buttons by using data for the current unit 
        /// </summary>
        private void InitEndLimits()
        {
            // Selects the zero-position radio when the stored flag is true, and the operational
            // range radio otherwise, with the guard raised so the Checked handlers stay quiet. The
            // stored external end-limit reset flag is then copied both to
            // CheckBoxDigitalInputConfigure and to DigitalInputsHandler.SaveExternalReset, so the
            // digital input record matches the stored flag after loading.
            radioButtonEndLimits_Disabled = true;

            bool data = ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId);
            if (data == true)
            {
                this.RadioButtonEndLimitsZeroPosition.IsChecked = true;
            }
            else
            {
                this.RadioButtonEndLimitsOperationalRange.IsChecked = true;
            }

            radioButtonEndLimits_Disabled = false;

            if (this.RadioButtonEndLimitsZeroPosition.IsChecked == true || this.RadioButtonEndLimitsOperationalRange.IsChecked ==true)
            {
                // check value
                if (ConfigSetupHandler.GetExternalEndLimitReset(App.ConfigurationEditId) == true)
                {
                    this.CheckBoxDigitalInputConfigure.IsChecked = true;
                    DigitalInputsHandler.SaveExternalReset(true);

                }
                else
                {
                    this.CheckBoxDigitalInputConfigure.IsChecked = false;
                    DigitalInputsHandler.SaveExternalReset(false);
                }
            }
            // Only the warning text is set here. UpdateEndLimits and
            // CheckBoxDigitalInputConfigure_Click decide whether it is shown.
            this.CheckBoxDigitalInputConfigureWarning.Text = CultureHandler.GetText("End limit digital input used");
        }

        #endregion



        #region Rotating direction

        /// <summary>
        /// Guards the direction radio Checked handlers while InitDirection sets them. Otherwise
        /// loading would count as an edit and would queue a direction preset on the overspeed and
        /// acceleration steps.
        /// </summary>
        bool radioButtonDirection_Disabled = false;


        /// <summary>
        /// Set radio buttons by using data for the current unit 
        /// </summary>
        private void InitDirection()
        {
            // Loads the direction id. When the stored id is below 1, it falls back to the
            // Configuration.Direction.Preset preference (1 when unset) and stores that id. The id
            // is matched against DirectionsHandler.Directions; an id that matches none of the
            // three cases leaves every radio button as it was.
            radioButtonDirection_Disabled = true;

            long directionId = ConfigSetupHandler.GetDirectionId(App.ConfigurationEditId);
            if (directionId < 1)
            {
                directionId = PreferenceHandler.GetPreferenceIx("Configuration.Direction.Preset", 1);
                ConfigSetupHandler.SetDirectionId(App.ConfigurationEditId, directionId);

            }
            App.CurrentDirectionId = directionId;
            {
                // set check boxes
                switch (directionId)
                {
                    case (int)DirectionsHandler.Directions.Rotation:
                        this.RadioButtonDirectionRotation.IsChecked = true;
                        break;
                    case (int)DirectionsHandler.Directions.Vertical:
                        this.RadioButtonDirectionVertical.IsChecked = true;
                        break;
                    case (int)DirectionsHandler.Directions.Horizontal:
                        this.RadioButtonDirectionHorizontal.IsChecked = true;
                        break;
                }
            }
            radioButtonDirection_Disabled = false;
        }


        #endregion


        #region Hysteresys

        /// <summary>
        /// Set text boxes by using data for the current unit 
        /// </summary>
        private void InitHysteresis()
        {
            // Both hysteresis values are passed through ConvertMinLong2EmptySpace, so a value
            // cleared to long.MinValue by an unticked function is not shown as a number.
            this.TextBoxHysteresisPosition.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigSetupHandler.GetHysteresisPosition(App.ConfigurationEditId));
            this.TextBoxHysteresisSpeedAcc.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigSetupHandler.GetHysteresisSpeedAcc(App.ConfigurationEditId));
        }


        #endregion


        #region MaxAcknowledges

        /// <summary>
        /// Set text boxes by using data for the current unit 
        /// </summary>
        private void InitMaxAcknowledges()
        {
            this.TextBoxMaxAcknowledges.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigSetupHandler.GetMaxAcknowledges(App.ConfigurationEditId));
        }

        #endregion

        #region Signal output
        #region CheckBoxSignalOutput


        /// <summary>
        /// Guards for the signal-output check box and combo box. They are raised while
        /// InitSignalOutput and UpdateSignalOutput set these controls in code.
        /// </summary>
        bool checkBoxSignalOutput_Disabled = false;
        bool comboBoxSignalOutput_Disabled = false;


        /// <summary>
        /// Set checkbox and combobox by using data for the current unit 
        /// </summary>
        private void InitSignalOutput()
        {
            // The check box is ticked only when an output type is stored and standstill is off,
            // and it is never unticked here. The validation flag is set true before the list is
            // built; UpdateSignalOutput lowers it again when the box is ticked but no type is
            // selected.
            checkBoxSignalOutput_Disabled = true;

            long digitalOutputTypeId = ConfigSetupHandler.GetDigitalOutputTypeId(App.ConfigurationEditId);
            if (digitalOutputTypeId > 0)
            {
                if (CheckBoxStandstill.IsChecked == false) // no standstill, but digital input
                {
                    this.CheckBoxSignalOutput.IsChecked = true;
                }
            }
            ValidationsHandler.SetValueByName("SetupSignalDigitalOutputType", true);

            checkBoxSignalOutput_Disabled = false;

            comboBoxSignalOutput_Disabled = true;

            // set combo box by looping through all the available error types
            List<DigitalOutputsTypes> digitalOutputsTypesList = null;

            // The offered output types depend on the ticked functions. End limits plus overspeed
            // or acceleration gives all types; end limits alone gives only end-limit types;
            // overspeed or acceleration alone gives only their types. With none of these ticked
            // the list stays null and the combo keeps whatever source it had before.
            if (CheckBoxEndLimits.IsChecked == true && (CheckBoxOverspeed.IsChecked == true || CheckBoxAcceleration.IsChecked == true))
            {
                digitalOutputsTypesList = DigitalOutputsTypes.GetAll();
            }
            else if (CheckBoxEndLimits.IsChecked == true)
            {
                digitalOutputsTypesList = DigitalOutputsTypes.GetEndLimits();
            }
            else if (CheckBoxOverspeed.IsChecked == true || CheckBoxAcceleration.IsChecked == true)
            {
                    digitalOutputsTypesList = DigitalOutputsTypes.GetOverspeedAcceleration();
            }


            if (digitalOutputsTypesList != null)
            {
                for (int x = 0; x < digitalOutputsTypesList.Count; x++)
                {
                    digitalOutputsTypesList[x].DisplayText = digitalOutputsTypesList[x].DigitalOutputTypeName;
                }

                this.ComboBoxSignalOutput.ComboBox.ItemsSource = digitalOutputsTypesList;
            }


            // Matches the stored output type id by counting items. An id of -1, or one missing
            // from the current list, leaves the selection as it was.
            if (App.ConfigurationEditId > 0)
            {
                int intCounter = 0;
                foreach (DigitalOutputsTypes item in this.ComboBoxSignalOutput.ComboBox.Items)
                {
                    if (item.DigitalOutputTypeId == digitalOutputTypeId)
                    {
                        this.ComboBoxSignalOutput.ComboBox.SelectedIndex = intCounter;
                        break;
                    }
                    intCounter++;
                }
            }


            comboBoxSignalOutput_Disabled = false;
        }
        #endregion
        #endregion


        #region StatusMonitoring

        /// <summary>
        /// Guards for the status monitoring check box and type combo during InitStatusMonitoring
        /// and UpdateStatusMonitoring.
        /// </summary>
        bool checkBoxStatusMonitoring_Disabled = false;
        bool comboBoxStatusMonitoringType_Disabled = false;

        /// <summary>
        /// Set checkbox and combobox by using data for the current unit 
        /// </summary>
        private void InitStatusMonitoring()
        {
            // A stored type id above 0 means status monitoring is on: the box is ticked and its
            // panel shown. Otherwise the section is off, its validation is marked passed because
            // nothing needs choosing, and -1 is stored as the no-type value.
            long statusMonitoringTypeId = ConfigSetupHandler.GetStatusMonitoringTypeId(App.ConfigurationEditId);

            checkBoxStatusMonitoring_Disabled = true;
            if (statusMonitoringTypeId > 0)
            {
                this.CheckBoxStatusMonitoring.IsChecked = true;
                this.StackPanelStatusMonitoring.Visibility = Visibility.Visible;
            }
            else
            {
                this.CheckBoxStatusMonitoring.IsChecked = false;
                this.StackPanelStatusMonitoring.Visibility = Visibility.Collapsed;

                ValidationsHandler.SetValueByName("SetupStatusMonitoringType", true);
                ConfigSetupHandler.SetStatusMonitoringTypeId(App.ConfigurationEditId, -1);
            }
            checkBoxStatusMonitoring_Disabled = false;



            comboBoxStatusMonitoringType_Disabled = true;

            // set combo box by looping through all the available error types
            List<StatusMonitoringTypes> StatusMonitoringTypesList = StatusMonitoringTypes.GetAll();
            for (int x = 0; x < StatusMonitoringTypesList.Count; x++)
            {
                StatusMonitoringTypesList[x].DisplayText = StatusMonitoringTypesList[x].StatusMonitoringTypeName;
            }
            this.ComboBoxStatusMonitoringType.ComboBox.ItemsSource = StatusMonitoringTypesList;

            if (App.ConfigurationEditId > 0)
            {
                int intCounter = 0;
                foreach (StatusMonitoringTypes item in this.ComboBoxStatusMonitoringType.ComboBox.Items)
                {
                    if (item.StatusMonitoringTypeId == statusMonitoringTypeId)
                    {
                        this.ComboBoxStatusMonitoringType.ComboBox.SelectedIndex = intCounter;
                        break;
                    }
                    intCounter++;
                }
            }


            comboBoxStatusMonitoringType_Disabled = false;
        }

        #endregion


        #region AlarmReset

        /// <summary>
        /// Guards for the two alarm-reset combos. This matters because a type selection clears the
        /// stored input, and an input selection resets the overspeed and acceleration inputs.
        /// </summary>
        bool comboBoxAlarmResetDigitalInputType_Disabled = false;
        bool comboBoxAlarmResetDigitalInput_Disabled = false;

        /// <summary>
        /// Set checkboxes by using data for the current unit 
        /// </summary>
        private void InitAlarmReset()
        {
            // Loads the alarm-reset section. The digital-input check box is ticked when either an
            // input id or an input type id is stored, and is never unticked here. When the box is
            // off, both ids are stored as -1, both validations are marked passed and the reset
            // input is released through SaveAlarmResetInput(0, false). The type combo is filled
            // first because the selected type's DigitalInputTypeCombined flag decides which free
            // inputs the input combo lists.
            bool combinedInputType = false;
            long alarmResetDigitalInputId = ConfigSetupHandler.GetAlarmResetDigitalInputId(App.ConfigurationEditId);

            long alarmResetDigitalInputTypeId = ConfigSetupHandler.GetAlarmResetDigitalInputTypeId(App.ConfigurationEditId);
            if (alarmResetDigitalInputId > 0 || alarmResetDigitalInputTypeId > 0)
            {
                this.CheckBoxAlarmResetDigitalInput.IsChecked = true;
            }

            if (this.CheckBoxAlarmResetDigitalInput.IsChecked == true)
            {
                this.StackPanelAlarmResetInput.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelAlarmResetInput.Visibility = Visibility.Collapsed;

                ValidationsHandler.SetValueByName("SetupAlarmResetDigitalInput", true);
                ValidationsHandler.SetValueByName("SetupAlarmResetDigitalInputType", true);
                ConfigSetupHandler.SetAlarmResetDigitalInputId(App.ConfigurationEditId, -1);
                ConfigSetupHandler.SetAlarmResetDigitalInputTypeId(App.ConfigurationEditId, -1);

                DigitalInputsHandler.SaveAlarmResetInput(0, false);

            }


            #region  ComboBoxInputType

            // The type list is filled with its guard raised. Otherwise
            // ComboBoxAlarmResetDigitalInputType_UCEvent would take the restored selection as a
            // new choice and clear the stored input.
            comboBoxAlarmResetDigitalInputType_Disabled = true;

            // set combox box for AlarmResetDigitalInputType
            // set combo box by looping through all the available error types
            List<DigitalInputsTypes> digitalInputsTypesList = DigitalInputsTypes.GetAll();
            for (int x = 0; x < digitalInputsTypesList.Count; x++)
            {
                digitalInputsTypesList[x].DisplayText = digitalInputsTypesList[x].DigitalInputTypeName;
            }
            this.ComboBoxAlarmResetDigitalInputType.ComboBox.ItemsSource = digitalInputsTypesList;

            if (App.ConfigurationEditId > 0)
            {
                int intCounter = 0;
                foreach (DigitalInputsTypes item in this.ComboBoxAlarmResetDigitalInputType.ComboBox.Items)
                {
                    if (item.DigitalInputTypeId == alarmResetDigitalInputTypeId)
                    {
                        this.ComboBoxAlarmResetDigitalInputType.ComboBox.SelectedIndex = intCounter;
                        combinedInputType = item.DigitalInputTypeCombined.Value;
                        break;
                    }
                    intCounter++;
                }
            }
            comboBoxAlarmResetDigitalInputType_Disabled = false;


            #endregion
            #region ComboBoxInput

            // With this guard raised, restoring the selection does not go through
            // ComboBoxAlarmResetDigitalInput_UCEvent, which would reset the overspeed and
            // acceleration inputs to -1.
            comboBoxAlarmResetDigitalInput_Disabled = true;

            // set combo box line input
            List<DigitalInputs> dataList = null;

            // Combined and plain types ask GetDataByNotUsed for free inputs with a different first
            // argument; every other argument is the same.
            if (combinedInputType == true)
            {
                dataList = DigitalInputs.GetDataByNotUsed(false, false, true, true);
            }
            else
            {
                dataList = DigitalInputs.GetDataByNotUsed(true, false, true, true);
            }




            for (int x = 0; x < dataList.Count; x++)
            {
                dataList[x].DisplayText = dataList[x].DigitalInputName;
            }
            this.ComboBoxAlarmResetDigitalInput.ComboBox.ItemsSource = dataList;

            if (App.ConfigurationEditId > 0)
            {
                int intCounter = 0;
                foreach (DigitalInputs item in this.ComboBoxAlarmResetDigitalInput.ComboBox.Items)
                {
                    if (item.DigitalInputId == alarmResetDigitalInputId)
                    {
                        this.ComboBoxAlarmResetDigitalInput.ComboBox.SelectedIndex = intCounter;
                        // When the stored input is still in the free list, it is registered again
                        // as the alarm reset input, so DigitalInputsHandler's record follows the
                        // loaded configuration.
                        DigitalInputsHandler.SaveAlarmResetInput(alarmResetDigitalInputId, true);

                        break;
                    }
                    intCounter++;
                }
            }
            comboBoxAlarmResetDigitalInput_Disabled = false;

            #endregion


            //CheckBoxAlarmResetAutomaticEndLimits
             if (ConfigSetupHandler.GetAlarmResetAutomaticEndLimits(App.ConfigurationEditId) == true)
            {
                this.CheckBoxAlarmResetAutomaticEndLimits.IsChecked = true;
            }
            else
            {
                this.CheckBoxAlarmResetAutomaticEndLimits.IsChecked = false;
            }


            //StackPanelAlarmResetAutomaticEndLimits
            if (this.CheckBoxEndLimits.IsChecked == true)
            {
                // Automatic reset applies to end limits only, so its panel follows that check box.
                // The stored flag stays in place while the panel is hidden.
                this.StackPanelAlarmResetAutomaticEndLimits.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelAlarmResetAutomaticEndLimits.Visibility = Visibility.Collapsed;
            }

            {

                // CheckBoxAlarmResetPowerCycle

                bool AlarmResetPowerCycleStandstill = ConfigSetupHandler.GetAlarmResetPowerCycleStandstill(App.ConfigurationEditId);
                // The three power-cycle flags are copied to their boxes. Each box's panel is shown
                // only while its function (standstill, overspeed or acceleration) is ticked;
                // hiding a panel does not clear its stored flag here.
                bool AlarmResetPowerCycleOverspeed = ConfigSetupHandler.GetAlarmResetPowerCycleOverspeed(App.ConfigurationEditId);
                bool AlarmResetPowerCycleAcceleration = ConfigSetupHandler.GetAlarmResetPowerCycleAcceleration(App.ConfigurationEditId);

                if (AlarmResetPowerCycleStandstill == true)
                {
                    this.CheckBoxAlarmResetPowerCycleStandstill.IsChecked = true;
                }
                else
                {
                    this.CheckBoxAlarmResetPowerCycleStandstill.IsChecked = false;
                }

                if (AlarmResetPowerCycleOverspeed == true)
                {
                    this.CheckBoxAlarmResetPowerCycleOverspeed.IsChecked = true;
                }
                else
                {
                    this.CheckBoxAlarmResetPowerCycleOverspeed.IsChecked = false;
                }

                if (AlarmResetPowerCycleAcceleration == true)
                {
                    this.CheckBoxAlarmResetPowerCycleAcceleration.IsChecked = true;
                }
                else
                {
                    this.CheckBoxAlarmResetPowerCycleAcceleration.IsChecked = false;
                }
                //StackPanelAlarmResetPowerCycle
                if (this.CheckBoxStandstill.IsChecked == true)
                {
                    this.StackPanelAlarmResetPowerCycleStandstill.Visibility = Visibility.Visible;
                }
                else
                {
                    this.StackPanelAlarmResetPowerCycleStandstill.Visibility = Visibility.Collapsed;
                }
                if (this.CheckBoxOverspeed.IsChecked == true)
                {
                    this.StackPanelAlarmResetPowerCycleOverspeed.Visibility = Visibility.Visible;
                }
                else
                {
                    this.StackPanelAlarmResetPowerCycleOverspeed.Visibility = Visibility.Collapsed;
                }
                if (this.CheckBoxAcceleration.IsChecked == true)
                {
                    this.StackPanelAlarmResetPowerCycleAcceleration.Visibility = Visibility.Visible;
                }
                else
                {
                    this.StackPanelAlarmResetPowerCycleAcceleration.Visibility = Visibility.Collapsed;
                }
            }


        }

        #endregion


        #region Help

        /// <summary>
        /// Fills every help panel with all of its entries, whatever functions are ticked.
        /// UpdateHelp rebuilds the same panels with only the entries that apply, and the
        /// constructor runs it after Init. Each panel is cleared first so repeated calls do not add
        /// duplicate entries.
        /// </summary>
        private void InitHelp()
        {
            // identification
            this.CustomisedDockPanelIdentification.Clear();
            // Headings 1 to 3 are fixed numbers. The later sections get their numbers in the
            // Update* methods, because those numbers shift when panels are hidden.
            this.CustomisedDockPanelIdentification.TextBlockHeader.Text = "1. " + CultureHandler.GetText("Identification");
            this.CustomisedDockPanelIdentification.AddTextCommon(CultureHandler.GetText("Please enter the identification of the machine..."));


            // function
            this.CustomisedDockPanelFunction.Clear();
            this.CustomisedDockPanelFunction.TextBlockHeader.Text = "2. " + CultureHandler.GetText("Function");
            this.CustomisedDockPanelFunction.AddTextCommon(CultureHandler.GetText("Tick the boxes for the safety functions..."));
            this.CustomisedDockPanelFunction.AddText(CultureHandler.GetText("Standstill"), CultureHandler.GetText("Set maximum allowed movement of the machine during standstill..."));
            // The end-limits text under Function is chosen by the stored zero-position flag, not
            // by the radio button.
            if (ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId)== true)
            {
                this.CustomisedDockPanelFunction.AddText(CultureHandler.GetText("End limits"), CultureHandler.GetText("Establish the end limits by enter..."));
            }
            else
            {
                this.CustomisedDockPanelFunction.AddText(CultureHandler.GetText("End limits"), CultureHandler.GetText("Set end limits to ensure that no movement is allowed outside..."));
            }
            this.CustomisedDockPanelFunction.AddText(CultureHandler.GetText("Overspeed"), CultureHandler.GetText("To prevent the machine from running faster than permitted..."));
            this.CustomisedDockPanelFunction.AddText(CultureHandler.GetText("Acceleration"), CultureHandler.GetText("To prevent the machine from increasing its speed..."));


            // type of end limits
            this.CustomisedDockPanelEndLimits.Clear();
            this.CustomisedDockPanelEndLimits.TextBlockHeader.Text = "3. " + CultureHandler.GetText("Type of end limits");
            this.CustomisedDockPanelEndLimits.AddTextCommon(CultureHandler.GetText("There are two ways of configure the end limits..."));
            this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("End limits with operational range"), CultureHandler.GetText("To confirm the end limits, the machine will run..."));
            this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("End limits with zero position"), CultureHandler.GetText("To confirm the end limits, the machine is positioned..."));
            this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("End limit digital checkbox"), CultureHandler.GetText("End limit digital text"));


            // measuring unit
            this.CustomisedDockPanelMeasuringUnit.Clear();
            this.CustomisedDockPanelMeasuringUnit.AddTextCommon(CultureHandler.GetText("This data is required in order to get the right measurements..."));
            this.CustomisedDockPanelMeasuringUnit.AddText(CultureHandler.GetText("Unit for standstill"), CultureHandler.GetText("Length measure for the standstill function..."));
            this.CustomisedDockPanelMeasuringUnit.AddText(CultureHandler.GetText("Unit for end limits"), CultureHandler.GetText("The end limits can be set ..."));
            this.CustomisedDockPanelMeasuringUnit.AddText(CultureHandler.GetText("Unit for speed and acceleration"), CultureHandler.GetText("Speed measure for speed and acceleration functions..."));  
            this.CustomisedDockPanelMeasuringUnit.AddText(CultureHandler.GetText("Gear ratio"), CultureHandler.GetText("If the rotation of the encoder is higher than..."));    
            this.CustomisedDockPanelMeasuringUnit.AddText(CultureHandler.GetText("Circumference (#positionfixed#)"), CultureHandler.GetText("The circumference (in mm or mil) of where the speed..."));
            this.CustomisedDockPanelMeasuringUnit.AddText(CultureHandler.GetText("Pinion wheel module"), CultureHandler.GetText("Set the number of pinion wheel given by the manufacturer."));


            // rotation direction
            this.CustomisedDockPanelDirection.Clear();
            this.CustomisedDockPanelDirection.AddText_NoLine(CultureHandler.GetText("CW/CCW"), CultureHandler.GetText("Determine which direction is clockwise/counterclockwise..."));
            this.CustomisedDockPanelDirection.AddText(CultureHandler.GetText("Up/down"), CultureHandler.GetText("Determine which direction of movement in your machine is to be called up and down..."));
            this.CustomisedDockPanelDirection.AddText(CultureHandler.GetText("Forwards/backwards"), CultureHandler.GetText("Determine which direction of movement in your machine is to be called forwards and backwards..."));

            // hysteresis
            this.CustomisedDockPanelHysteresis.Clear();
            this.CustomisedDockPanelHysteresis.AddTextCommon(CultureHandler.GetText("In order to acknowledge alarms and deactivate alarms a hysteresis ..."));
            this.CustomisedDockPanelHysteresis.AddText(CultureHandler.GetText("End limits"), CultureHandler.GetText("Set the hysteresis in #positionEndLimits#."));
            this.CustomisedDockPanelHysteresis.AddText(CultureHandler.GetText("Max number of acknowledges"), CultureHandler.GetText("Set the number of allowed acknowledges..."));
            this.CustomisedDockPanelHysteresis.AddText(CultureHandler.GetText("Overspeed and acceleration"), CultureHandler.GetText("Set the hysteresis in a percentage value [%]."));

            // output signal
            this.CustomisedDockPanelSignalOutput.Clear();
            this.CustomisedDockPanelSignalOutput.AddText_NoLine(CultureHandler.GetText("Signal output"), CultureHandler.GetText("Use this signal output to set up..."));


            // statusInfo
            this.CustomisedDockPanelStatusMonitoring.Clear();
            this.CustomisedDockPanelStatusMonitoring.AddText_NoLine(CultureHandler.GetText("Status information"), CultureHandler.GetText("The digital output can be used as a status output..."));   


            // alarm reset
            this.CustomisedDockPanelAlarmReset.Clear();
            this.CustomisedDockPanelAlarmReset.AddTextCommon(CultureHandler.GetText("There are different ways for alarm reset..."));
            this.CustomisedDockPanelAlarmReset.AddText(CultureHandler.GetText("Digital input reset"), CultureHandler.GetText("The input will reset all active alarms..."));
            this.CustomisedDockPanelAlarmReset.AddText(CultureHandler.GetText("Automatic alarm reset"), CultureHandler.GetText("Only valid for end limits. Automatic reset permits..."));
            this.CustomisedDockPanelAlarmReset.AddText(CultureHandler.GetText("Power cycle reset for standstill"), CultureHandler.GetText("Only valid for standstill..."));
            this.CustomisedDockPanelAlarmReset.AddText(CultureHandler.GetText("Power cycle reset for overspeed"), CultureHandler.GetText("Only valid for overspeed..."));
            this.CustomisedDockPanelAlarmReset.AddText(CultureHandler.GetText("Power cycle reset for acceleration"), CultureHandler.GetText("Only valid for acceleration..."));
            
        }

        #endregion


        #region Preset, Validate, Update
        /// <summary>
        /// Update to the preset values.
        /// Used if a unit is changed and some configuration data isn't valid.
        /// </summary>
        public void Preset()
        {
            // text Boxes
            this.TextBoxIdentification.TextBoxText = "";
            // Preset clears every field and warning on this step, writes default values for the
            // whole setup to storage, resets the validation flags, and then runs Init to refill
            // the controls from those defaults. Clearing Warning removes any error styling left
            // from earlier validation.
            this.TextBoxIdentification.Warning = false;
            this.TextBoxRatio1.TextBoxText = "";
            this.TextBoxRatio1.Warning = false;
            this.TextBoxRatio2.TextBoxText = "";
            this.TextBoxRatio2.Warning = false;
            this.TextBoxCircumference.TextBoxText = "";
            this.TextBoxCircumference.Warning = false;
            this.TextBoxPinionWheelModule.TextBoxText = "";
            this.TextBoxPinionWheelModule.Warning = false;
            this.TextBoxHysteresisPosition.TextBoxText = "";
            this.TextBoxHysteresisPosition.Warning = false;
            this.TextBoxMaxAcknowledges.TextBoxText = "";
            this.TextBoxMaxAcknowledges.Warning = false;
            this.TextBoxHysteresisSpeedAcc.TextBoxText = "";
            this.TextBoxHysteresisSpeedAcc.Warning = false;


            // combo boxes
            this.ComboBoxUnitsStandstill.Warning = false;
            this.ComboBoxUnitsEndLimits.Warning = false;
            this.ComboBoxUnitsSpeed.Warning = false;
            this.ComboBoxSignalOutput.Warning = false;
            this.ComboBoxStatusMonitoringType.Warning = false;
            this.ComboBoxAlarmResetDigitalInputType.Warning = false;
            this.ComboBoxAlarmResetDigitalInput.Warning = false;

            // check boxes
            this.CheckBoxSignalOutput.IsChecked = false;
            this.CheckBoxStatusMonitoring.IsChecked = false;


            // Alarm reset

            // input
            this.CheckBoxAlarmResetDigitalInput.IsChecked = false;
            // automatic alarm reset
            this.CheckBoxAlarmResetAutomaticEndLimits.IsChecked = false;
            // Power cycle
            this.CheckBoxAlarmResetPowerCycleStandstill.IsChecked = false;
            this.CheckBoxAlarmResetPowerCycleOverspeed.IsChecked = false;
            this.CheckBoxAlarmResetPowerCycleAcceleration.IsChecked = false;


            //
            // set by connected unit. EXECUTE LAST
            //

            // Set function by using data fro the connected unit.
            ConfigSetupHandler.SetFunction(App.ConfigurationEditId, App.UnitFunction);

            // Remove standstill if the unit is NE986, NE987
            if (App.UnitModel == "986" || App.UnitModel == "987")
            {
                // For unit models "986" and "987" the standstill bit is removed from the unit mask
                // before it is stored. For example, unit mask 127 has bit 2 set, so 127 - 4 = 123
                // is stored, and Init then leaves standstill unticked.
                long func = App.UnitFunction;

                if (ConvertHandler.IsBitSet(func, (int)ConfigurationFunctionBitPos.Standstill) == true)  // Standstill is active
                {
                    func = func - (long)ConfigurationFunction.Standstill;

                    ConfigSetupHandler.SetFunction(App.ConfigurationEditId, func);
                }
            }


            // check boxes
            ConfigSetupHandler.SetZeroPosition(App.ConfigurationEditId, false);

            // text boxes
            ConfigSetupHandler.SetUserID(App.ConfigurationEditId, "");
            ConfigSetupHandler.SetDepartment(App.ConfigurationEditId, "");
            ConfigSetupHandler.SetIdentification(App.ConfigurationEditId, "");

            // combo boxes
            ConfigSetupHandler.SetUnitId(App.ConfigurationEditId, -1);
            // Ids are reset to -1 and numeric values to long.MinValue. These are the same unset
            // markers the Init and Update methods test for.
            ConfigSetupHandler.SetUnitPositionFixedId(App.ConfigurationEditId, -1);
            ConfigSetupHandler.SetUnitStandstillId(App.ConfigurationEditId, -1);
            ConfigSetupHandler.SetUnitEndLimitsId(App.ConfigurationEditId, -1);  
            ConfigSetupHandler.SetUnitSpeedId(App.ConfigurationEditId, -1);
            ConfigSetupHandler.SetUnitAccelerationId(App.ConfigurationEditId, -1);
            ConfigSetupHandler.SetUnitRatio1(App.ConfigurationEditId, long.MinValue);
            ConfigSetupHandler.SetUnitRatio2(App.ConfigurationEditId, long.MinValue);
            ConfigSetupHandler.SetUnitCircumference(App.ConfigurationEditId, long.MinValue);
            ConfigSetupHandler.SetUnitPinionWheelModule(App.ConfigurationEditId, long.MinValue);



            // Direction
            ConfigSetupHandler.SetDirectionId(App.ConfigurationEditId, -1);

            // Hysteresys
            ConfigSetupHandler.SetHysteresisPosition(App.ConfigurationEditId, long.MinValue);
            ConfigSetupHandler.SetMaxAcknowledges(App.ConfigurationEditId, long.MinValue);
            ConfigSetupHandler.SetHysteresisSpeedAcc(App.ConfigurationEditId, long.MinValue);

            // Signal output
            ConfigSetupHandler.SetDigitalOutputTypeId(App.ConfigurationEditId, -1);

            // Status monitoring
            ConfigSetupHandler.SetStatusMonitoringTypeId(App.ConfigurationEditId, -1);

            // Alarm reset
            ConfigSetupHandler.SetAlarmResetDigitalInputTypeId(App.ConfigurationEditId, -1);
            ConfigSetupHandler.SetAlarmResetDigitalInputId(App.ConfigurationEditId, -1);

            ConfigSetupHandler.SetAlarmResetAutomaticEndLimits(App.ConfigurationEditId, false);

            ConfigSetupHandler.SetAlarmResetPowerCycleStandstill(App.ConfigurationEditId, false);
            ConfigSetupHandler.SetAlarmResetPowerCycleOverspeed(App.ConfigurationEditId, false);
            ConfigSetupHandler.SetAlarmResetPowerCycleAcceleration(App.ConfigurationEditId, false);



            // Specials            
            // to set digital input for alarm reset to 0 use a function due to dependency of the input with external reset and zeroset in end limits
            DigitalInputsHandler.SaveAlarmResetInput(0, false);

            // zeroSet in default configuration not used
            DigitalInputsHandler.SaveZeroPositionInput(false);

            //Output signal in default configuration not used
            DigitalOutputsHandler.SaveSignalOutput(false);


            //
            // Reset validation status
            //


            ValidationsHandler.SetValueByName("SetupIdentification", false);

            // Every field that needs input is marked not valid, so the step stays incomplete until
            // the user fills it or a later Update marks a hidden section as passed.
            ValidationsHandler.SetValueByName("SetupUnitStandstill", false);
            ValidationsHandler.SetValueByName("SetupUnitEndLimits", false);
            ValidationsHandler.SetValueByName("SetupUnitSpeed", false);

            ValidationsHandler.SetValueByName("SetupRatio1", false);
            ValidationsHandler.SetValueByName("SetupRatio2", false);
            ValidationsHandler.SetValueByName("SetupCircumference", false);
            ValidationsHandler.SetValueByName("SetupPinionWheelModule", false);

            ValidationsHandler.SetValueByName("SetupHysteresisPosition", false);
            ValidationsHandler.SetValueByName("SetupMaxAcknowledges", false);
            ValidationsHandler.SetValueByName("SetupHysteresisSpeedAcc", false);

            ValidationsHandler.SetValueByName("SetupSignalDigitalOutputType", false); 

            ValidationsHandler.SetValueByName("SetupStatusMonitoringType", false);

            ValidationsHandler.SetValueByName("SetupAlarmResetDigitalInputType", false);
            ValidationsHandler.SetValueByName("SetupAlarmResetDigitalInput", false);

            ValidationsHandler.SetValueByName("SetupOutput", true);
            
            //
            // UpdateUI
            //
            CultureHandler.Init(); // Re-init culture to remove #text#, #position#, #speed#, #acceleration#, #percent# 
            // The culture is re-initialised and applied before Init, so Init refills the controls
            // and help texts from the stored defaults using that fresh culture state.
            CultureHandler.Apply(this);
            this.Init();


        }


        /// <summary>
        /// Update to the preset values if unittype is changed.
        /// </summary>
        public void PresetIfUnitsEndLimitsIsChanged(bool warning)
        {


            // text Boxes
            this.TextBoxHysteresisPosition.TextBoxText = "";
            // After an end-limit unit change the old position hysteresis no longer fits its range,
            // so it is cleared in both the box and storage and marked invalid. When warning is
            // true, the box is also styled at once with the "Enter data" hint.
            ConfigSetupHandler.SetHysteresisPosition(App.ConfigurationEditId, long.MinValue);

            ValidationsHandler.SetValueByName("SetupHysteresisPosition", false);

            if (warning == true)
            {
                ValidationsHandler.CheckStyleCustomisedTextBox(this, this.TextBoxHysteresisPosition,  "SetupHysteresisPosition", CultureHandler.GetText("Enter data"));
            }
        }

        /// <summary>
        /// Reports whether this step holds data tied to the end-limit unit. Only the position
        /// hysteresis is checked, and it counts as empty while it holds long.MinValue.
        /// ComboBoxUnitsEndLimits_UCEvent uses this to decide whether to ask before it changes the
        /// unit.
        /// </summary>
        public bool CheckIfUnitsEndLimitsDataIsEmpty()
        {
            bool isEmpty = true;

            if (ConfigSetupHandler.GetHysteresisPosition(App.ConfigurationEditId) != long.MinValue)
            {
                isEmpty = false;
            }


            return isEmpty;
        }



        /// <summary>
        /// Show alert box
        /// </summary>
        public void ShowAlert_UploadSuccess()
        {
            // Shows a success alert in the on-top alert area. InitSetup and UpdateSetup hide it
            // again on the next load or update.
            this.AlertOnTop.Show(Alert.Types.Success, "File uploaded successfully.", 4);
        }

        /// <summary>
        /// Validate all configuration data.
        /// Check styles in customised combo boxes and customised text boxes.
        /// </summary>
        public void Validate()
        {
            //
            // validate text boxes
            //

            // circumference, 
            if (this.StackPanelUnitsCircumference.Visibility == Visibility.Visible)
            {
                // Validate reruns each text box's LostFocus handler with null arguments; each one
                // re-reads, stores, checks and styles its field. It then checks the combo boxes
                // and finally calls Update. Circumference and ratio are checked only while their
                // panels are visible, because UpdateUnits clears hidden ones and marks them
                // passed.
                this.TextBoxCircumference_LostFocus(this.TextBoxCircumference, null);
            }

            // pinion wheel module
            this.TextBoxPinionWheelModule_LostFocus(this.TextBoxPinionWheelModule, null);

            // Hysteresys
            this.TextBoxHysteresisPosition_LostFocus(this.TextBoxHysteresisPosition, null);
            this.TextBoxMaxAcknowledges_LostFocus(this.TextBoxMaxAcknowledges, null);
            this.TextBoxHysteresisSpeedAcc_LostFocus(this.TextBoxHysteresisSpeedAcc, null);

            // Identification
            this.TextBoxIdentification_LostFocus(this.TextBoxIdentification, null);

            // ratio and circumference
            if (this.StackPanelUnitsRatio.Visibility == Visibility.Visible)
            {
                this.TextBoxRatio1_LostFocus(this.TextBoxRatio1, null);
                this.TextBoxRatio2_LostFocus(this.TextBoxRatio2, null);
            }

            //
            // Combo box validation
            //

            ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxUnitsStandstill, "SetupUnitStandstill", "Select unit");
            ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxUnitsEndLimits, "SetupUnitEndLimits", "Select unit");
            ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxUnitsSpeed, "SetupUnitSpeed", "Select unit");

            ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxSignalOutput, "SetupSignalDigitalOutputType", "Select function");

            ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxStatusMonitoringType, "SetupStatusMonitoringType", "Select signal type");

            ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxAlarmResetDigitalInput, "SetupAlarmResetDigitalInput", "Select input");
            ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxAlarmResetDigitalInputType, "SetupAlarmResetDigitalInputType", "Select signal type");




            // Update runs last so that visibility and validation flags reflect any values the
            // checks above stored.
            this.Update();

        }


        /// <summary>
        /// call this method from outside to update all controles
        /// </summary>
        public void Update()
        {
            // The order of these calls is required. UpdateEndLimits sets the end-limits help
            // visibility that UpdateUnits and every later heading count read. UpdateDirection and
            // UpdateHysteresis set visibilities that UpdateSignalOutput, UpdateStatusMonitoring
            // and UpdateAlarmReset count for their numbers. UpdateHelp reads the unit panel
            // visibilities that UpdateUnits sets.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                this.UpdateSetup();
                this.UpdateIdentification();
                this.UpdateEndLimits();
                this.UpdateUnits();
                this.UpdateDirection();
                this.UpdateHysteresis();
                this.UpdateMaxAcknowledges();
                this.UpdateSignalOutput();
                this.UpdateStatusMonitoring();
                this.UpdateAlarmReset();

                this.UpdateHelp();
            }
        }

        /// <summary>
        /// Repeats the alert handling of InitSetup but leaves the stored unit ids alone, so it is
        /// cheap to run on every Update.
        /// </summary>
        private void UpdateSetup()
        {
            this.AlertValidate.Hide();
            this.AlertOnTop.Hide();

            if (PreferenceHandler.GetPreference("Configuration.Status") == "Import")
            {
                this.AlertFinishConfig.Show(Alert.Types.Information, CultureHandler.GetText("Finish configuration by..."), 0);
            }
            else
            {
                this.AlertFinishConfig.Hide();
            }


        }

        private void UpdateIdentification()
        {
            // Here the identification counts as valid only by being non-empty. The stricter
            // character check runs in TextBoxIdentification_LostFocus.
            if (ConfigSetupHandler.GetIdentification(App.ConfigurationEditId) != "")
            {
                ValidationsHandler.SetValueByName("SetupIdentification", true);
            }
            else
            {
                ValidationsHandler.SetValueByName("SetupIdentification", false);
            }
        }

        /// <summary>
        /// The end-limit controls and their help panel follow the End limits check box. The
        /// digital-input option is offered only when the encoder's data format version is 3 or
        /// higher. Below that, the option is hidden (Hidden keeps its layout space) and the stored
        /// external end-limit reset is cleared, so a value from a newer format is not kept.
        /// </summary>
        private void UpdateEndLimits()
        {
            if (this.CheckBoxEndLimits.IsChecked == true)
            {
                this.CustomisedDockPanelEndLimits.Visibility = Visibility.Visible;
                this.StackPanelEndLimits.Visibility = Visibility.Visible;

            }
            else
            {
                this.CustomisedDockPanelEndLimits.Visibility = Visibility.Collapsed;
                this.StackPanelEndLimits.Visibility = Visibility.Collapsed;
            }

            if (ConfigSetupHandler.GetDataFormatVersionFromEncoder() >= 3)
            {
                this.CheckBoxDigitalInputConfigure.IsEnabled = true;
                this.CheckBoxDigitalInputConfigure.Visibility = Visibility.Visible;
            }
            else
            {
                this.CheckBoxDigitalInputConfigure.IsEnabled = false;
                this.CheckBoxDigitalInputConfigure.Visibility = Visibility.Hidden;
                ConfigSetupHandler.SetExternalEndLimitReset(App.ConfigurationEditId, false);
            }

            // The "input in use" warning starts hidden on every update.
            // CheckBoxDigitalInputConfigure_Click shows it when the input is taken.
            this.CheckBoxDigitalInputConfigureWarning.Visibility = Visibility.Hidden;
            this.CheckBoxDigitalInputConfigureWarning.Text = CultureHandler.GetText("End limit digital input used");
        }

        /// <summary>
        /// Works out which unit fields apply and keeps validation in step with that. A field shown
        /// for a ticked function is valid only if its id is stored. Hidden fields are marked
        /// passed, and for ratio and circumference their stored values are cleared to
        /// long.MinValue.
        /// </summary>
        private void UpdateUnits()
        {
            //
            // combo box visibility
            //

            // integrated versions: add pinion must be used for rack and pinion
            if (App.VelleLiaMode == true && this.RadioButtonEndLimitsZeroPosition.IsChecked == true && this.CheckBoxEndLimits.IsChecked == true)
            {
                this.StackPanelUnitsPinionWheelModule.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelUnitsPinionWheelModule.Visibility = Visibility.Collapsed;
                // A hidden pinion wheel module must not block the step, so its validation is
                // marked passed.
                ValidationsHandler.SetValueByName("SetupPinionWheelModule", true);
            }


            // Measuring unit is section 4 when the end-limits help panel is shown and 3 otherwise;
            // UpdateEndLimits set that visibility just before.
            if (this.CustomisedDockPanelEndLimits.Visibility == Visibility.Visible)
            {
                this.CustomisedDockPanelMeasuringUnit.TextBlockHeaderText = "4. " + CultureHandler.GetText("Measuring unit");

            }
            else
            {
                this.CustomisedDockPanelMeasuringUnit.TextBlockHeaderText = "3. " + CultureHandler.GetText("Measuring unit");
            }


            TextBlockCircumference.Text = CultureHandler.GetText("Circumference (#positionfixed#)");

            if (this.CheckBoxStandstill.IsChecked == true)
            {
                this.StackPanelUnitStandstill.Visibility = Visibility.Visible;
                if (ConfigSetupHandler.GetUnitStandstillId(App.ConfigurationEditId) > 0)
                {
                    ValidationsHandler.SetValueByName("SetupUnitStandstill", true);
                }
                else
                {
                    ValidationsHandler.SetValueByName("SetupUnitStandstill", false);

                }
            }
            else
            {
                this.StackPanelUnitStandstill.Visibility = Visibility.Collapsed;
                ValidationsHandler.SetValueByName("SetupUnitStandstill", true);

                // With standstill off, the standstill output is released through
                // SaveStandstillOutput(-1, false).
                DigitalOutputsHandler.SaveStandstillOutput(-1, false);
            }

            if (this.CheckBoxEndLimits.IsChecked == true)
            {
                this.StackPanelUnitEndLimits.Visibility = Visibility.Visible;
                if (ConfigSetupHandler.GetUnitEndLimitsId(App.ConfigurationEditId) > 0)
                {
                    ValidationsHandler.SetValueByName("SetupUnitEndLimits", true);
                }
                else
                {
                    ValidationsHandler.SetValueByName("SetupUnitEndLimits", false);

                }
            }
            else
            {
                this.StackPanelUnitEndLimits.Visibility = Visibility.Collapsed;
                ValidationsHandler.SetValueByName("SetupUnitEndLimits", true);
            }

            //
            // Speed, Ratio, Circumference
            //
            bool showRatio = false;
            // Ratio and circumference are shown if any ticked function needs them. For each
            // function, the unit record decides circumference (its UnitValue is not "NoLength")
            // and the unit text decides ratio (anything but "steps" or "steps/s"). Example: only
            // standstill ticked, in "steps" with a "NoLength" unit, leaves both hidden. Adding
            // overspeed in "mm/s" shows the ratio, and the circumference too if that unit's
            // UnitValue is not "NoLength".
            bool showCircumference = false;


            if (this.CheckBoxStandstill.IsChecked == true)
            {
                long unitId = UnitsHandler.GetUnitId(App.CurrentUnitsStandstillId, UnitsHandler.Units.Position); //mm
                Units dataUnits = Units.GetDataByUnitId(unitId);
                if (dataUnits != null)
                {
                    if (dataUnits.UnitValue != "NoLength")
                    {
                        showCircumference = true;
                    }
                }

                string value = UnitsHandler.GetValue(App.CurrentUnitsStandstillId, UnitsHandler.Units.Position);  //steps
                if (value != "steps")
                {
                    showRatio = true;
                }
            }

            if (this.CheckBoxEndLimits.IsChecked == true)
            {
                long unitId = UnitsHandler.GetUnitId(App.CurrentUnitsEndLimitsId, UnitsHandler.Units.Position); //mm
                Units dataUnits = Units.GetDataByUnitId(unitId);
                if (dataUnits != null)
                {
                    if (dataUnits.UnitValue != "NoLength")
                    {
                        showCircumference = true;
                    }
                }

                string value = UnitsHandler.GetValue(App.CurrentUnitsEndLimitsId, UnitsHandler.Units.Position); //mm
                if (value != "steps")
                {
                    showRatio = true;
                }
            }

            if (this.CheckBoxOverspeed.IsChecked == true || this.CheckBoxAcceleration.IsChecked == true)
            {

                long unitId = UnitsHandler.GetUnitId(App.CurrentUnitsSpeedId,UnitsHandler.Units.Speed); //mm/s
                Units dataUnits = Units.GetDataByUnitId(unitId);
                if (dataUnits != null)
                {
                    if (dataUnits.UnitValue != "NoLength")
                    {
                        showCircumference = true;
                    }
                }

                string value = UnitsHandler.GetValue(App.CurrentUnitsSpeedId, UnitsHandler.Units.Speed); //mm/s
                if (value != "steps/s")
                {
                    showRatio = true;
                }
            }


            // Hiding a field also clears its stored value, so a value from an earlier unit choice
            // is not carried into the configuration.
            if (showCircumference == true)
            {
                this.StackPanelUnitsCircumference.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelUnitsCircumference.Visibility = Visibility.Collapsed;
                ConfigSetupHandler.SetUnitCircumference(App.ConfigurationEditId, long.MinValue);
                ValidationsHandler.SetValueByName("SetupCircumference", true);
            }



            if (showRatio == true)
            {
                this.StackPanelUnitsRatio.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelUnitsRatio.Visibility = Visibility.Collapsed;
                ConfigSetupHandler.SetUnitRatio1(App.ConfigurationEditId, long.MinValue);
                ConfigSetupHandler.SetUnitRatio2(App.ConfigurationEditId, long.MinValue);
                ValidationsHandler.SetValueByName("SetupRatio1", true);
                ValidationsHandler.SetValueByName("SetupRatio2", true);
            }





            // Overspeed and acceleration share the speed unit, so the panel is hidden only when
            // both are unticked.
            if (this.CheckBoxOverspeed.IsChecked == false && this.CheckBoxAcceleration.IsChecked == false)
            {
                this.StackPanelUnitsSpeed.Visibility = Visibility.Collapsed;
                ValidationsHandler.SetValueByName("SetupUnitSpeed", true);
            }
            else
            {
                this.StackPanelUnitsSpeed.Visibility = Visibility.Visible;

                if (ConfigSetupHandler.GetUnitSpeedId(App.ConfigurationEditId) > 0)
                {
                    ValidationsHandler.SetValueByName("SetupUnitSpeed", true);
                }
                else
                {
                    ValidationsHandler.SetValueByName("SetupUnitSpeed", false);

                }
            }
        }

        /// <summary>
        /// Direction is numbered 5 when the end-limits help is shown and 4 otherwise. It is shown
        /// only while overspeed or acceleration is ticked, since only those steps get a direction
        /// preset.
        /// </summary>
        private void UpdateDirection()
        {

            if (this.CustomisedDockPanelEndLimits.Visibility == Visibility.Visible)
            {
                this.CustomisedDockPanelDirection.TextBlockHeaderText = "5. " + CultureHandler.GetText("Direction");
            }
            else
            {
                this.CustomisedDockPanelDirection.TextBlockHeaderText = "4. " + CultureHandler.GetText("Direction");
            }

            if (this.CheckBoxOverspeed.IsChecked == false && this.CheckBoxAcceleration.IsChecked == false)
            {
                this.CustomisedDockPanelDirection.Visibility = Visibility.Collapsed;
                this.StackPanelDirection.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.CustomisedDockPanelDirection.Visibility = Visibility.Visible;
                this.StackPanelDirection.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Numbers the Hysteresis heading by counting the sections shown before it: start at 4, add
        /// one for end-limits help and one for direction. With both shown it is 6; with neither it
        /// is 4. Position hysteresis and max acknowledges follow End limits, speed/acceleration
        /// hysteresis follows overspeed or acceleration, and the branches below show the matching
        /// sub-panels.
        /// </summary>
        private void UpdateHysteresis()
        {
            int chapter = 4;
            if (this.CustomisedDockPanelEndLimits.Visibility == Visibility.Visible)
            {
                chapter++;
            }
            if (this.CustomisedDockPanelDirection.Visibility == Visibility.Visible)
            {
                chapter++;
            }
            this.CustomisedDockPanelHysteresis.TextBlockHeaderText = chapter.ToString() + ". " + CultureHandler.GetText("Hysteresis");

            if (this.CheckBoxEndLimits.IsChecked == true)
            {
                this.StackPanelHysteresisPosition.Visibility = Visibility.Visible;
                this.TextBlockHysteresisPosition.Text = CultureHandler.GetText("End limits (#positionEndLimits#)");
                this.StackPanelMaxAcknowledges.Visibility = Visibility.Visible;
            }
            else
            {
                // if endlimts are not enabled Position and MaxAcknowledges are not used by the configxml file. Don't show hysteresis position.
                this.StackPanelHysteresisPosition.Visibility = Visibility.Collapsed;
                ValidationsHandler.SetValueByName("SetupHysteresisPosition", true);  // irrelevant test

                this.StackPanelMaxAcknowledges.Visibility = Visibility.Collapsed;
                ValidationsHandler.SetValueByName("SetupMaxAcknowledges", true);  // irrelevant test
            }

            if (this.CheckBoxOverspeed.IsChecked == true || this.CheckBoxAcceleration.IsChecked == true)
            {
                this.StackPanelHysteresisSpeedAcc.Visibility = Visibility.Visible;

                this.TextBlockHysteresisSpeedAcc.Text = CultureHandler.GetText("Overspeed and acceleration (#percent#)");
            }
            else
            {
                this.StackPanelHysteresisSpeedAcc.Visibility = Visibility.Collapsed;
                ValidationsHandler.SetValueByName("SetupHysteresisSpeedAcc", true);
            }
            // The four branches cover every combination of end limits on or off with
            // overspeed-or-acceleration on or off; the whole section is hidden only when all three
            // are off.
            if (this.CheckBoxEndLimits.IsChecked == false && this.CheckBoxOverspeed.IsChecked == false && this.CheckBoxAcceleration.IsChecked == false)
            {
                this.CustomisedDockPanelHysteresis.Visibility = Visibility.Collapsed;
                this.StackPanelHysteresis1.Visibility = Visibility.Collapsed;
                this.StackPanelHysteresis2.Visibility = Visibility.Collapsed;
                this.TextBlockHysteresis2.Visibility = Visibility.Collapsed;
            }
            else if (this.CheckBoxEndLimits.IsChecked == false && (this.CheckBoxOverspeed.IsChecked == true || this.CheckBoxAcceleration.IsChecked == true))
            {
                this.CustomisedDockPanelHysteresis.Visibility = Visibility.Visible;
                this.StackPanelHysteresis1.Visibility = Visibility.Collapsed;
                this.StackPanelHysteresis2.Visibility = Visibility.Visible;
                this.TextBlockHysteresis2.Visibility = Visibility.Visible;
            }
            else if (this.CheckBoxEndLimits.IsChecked == true && this.CheckBoxOverspeed.IsChecked == false && this.CheckBoxAcceleration.IsChecked == false)
            {
                this.CustomisedDockPanelHysteresis.Visibility = Visibility.Visible;
                this.StackPanelHysteresis1.Visibility = Visibility.Visible;
                this.StackPanelHysteresis2.Visibility = Visibility.Collapsed;
                this.TextBlockHysteresis2.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.CustomisedDockPanelHysteresis.Visibility = Visibility.Visible;
                this.StackPanelHysteresis1.Visibility = Visibility.Visible;
                this.StackPanelHysteresis2.Visibility = Visibility.Visible;
                this.TextBlockHysteresis2.Visibility = Visibility.Visible;
            }


            // The text boxes are reloaded from storage last, so a value cleared by an unticked
            // function is no longer shown.
            this.TextBoxHysteresisPosition.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigSetupHandler.GetHysteresisPosition(App.ConfigurationEditId));
            this.TextBoxHysteresisSpeedAcc.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigSetupHandler.GetHysteresisSpeedAcc(App.ConfigurationEditId));
        }

        private void UpdateMaxAcknowledges()
        {
            this.TextBoxMaxAcknowledges.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigSetupHandler.GetMaxAcknowledges(App.ConfigurationEditId));
        }

        /// <summary>
        /// The heading number adds hysteresis to the count used by UpdateHysteresis. For example,
        /// end limits, direction and hysteresis all shown give 4 + 3 = 7.
        /// </summary>
        private void UpdateSignalOutput()
        {
            int chapter = 4;
            if (this.CustomisedDockPanelEndLimits.Visibility == Visibility.Visible)
            {
                chapter++;
            }
            if (this.CustomisedDockPanelDirection.Visibility == Visibility.Visible)
            {
                chapter++;
            }
            if (this.CustomisedDockPanelHysteresis.Visibility == Visibility.Visible)
            {
                chapter++;
            }
            this.CustomisedDockPanelSignalOutput.TextBlockHeaderText = chapter.ToString() + ". " + CultureHandler.GetText("Signal output");

            // Only unit models "986" and "987" count as combined encoders here, and only they get
            // the signal output section, and only while standstill is off.
            bool combinedEncoder = false;
            if (App.UnitModel == "986" || App.UnitModel == "987")
            {
                combinedEncoder = true;
            }

            if (this.CheckBoxStandstill.IsChecked == false && combinedEncoder == true) // for standstill
            {
                this.CustomisedDockPanelSignalOutput.Visibility = Visibility.Visible;
                this.StackPanelSignalOutputMain.Visibility = Visibility.Visible;
                this.StackPanelSignalOutput.Visibility = Visibility.Visible;

            }
            else
            {
                this.CustomisedDockPanelSignalOutput.Visibility = Visibility.Collapsed;
                this.StackPanelSignalOutputMain.Visibility = Visibility.Collapsed;
                this.StackPanelSignalOutput.Visibility = Visibility.Collapsed;
            }




            // Decides the type panel again with the check box as an extra condition, replacing the
            // value set just above.
            if (this.CheckBoxStandstill.IsChecked == false && combinedEncoder == true && this.CheckBoxSignalOutput.IsChecked == true)
            {
                this.StackPanelSignalOutput.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelSignalOutput.Visibility = Visibility.Collapsed;
            }

            


            // The type list is rebuilt with the same function rules as InitSignalOutput, so the
            // offered types follow the current check boxes.
            comboBoxSignalOutput_Disabled = true;

            // set combo box by looping through all the available error types
            List<DigitalOutputsTypes> digitalOutputsTypesList = null;

            if (CheckBoxEndLimits.IsChecked == true && (CheckBoxOverspeed.IsChecked == true || CheckBoxAcceleration.IsChecked == true))
            {
                digitalOutputsTypesList = DigitalOutputsTypes.GetAll();
            }
            else if(CheckBoxEndLimits.IsChecked == true)
            {
                digitalOutputsTypesList = DigitalOutputsTypes.GetEndLimits();
            }
            else if (CheckBoxOverspeed.IsChecked == true || CheckBoxAcceleration.IsChecked == true)
            {
                digitalOutputsTypesList = DigitalOutputsTypes.GetOverspeedAcceleration();
            }


            
            if (digitalOutputsTypesList != null)
            {
                for (int x = 0; x < digitalOutputsTypesList.Count; x++)
                {
                    digitalOutputsTypesList[x].DisplayText = digitalOutputsTypesList[x].DigitalOutputTypeName;
                }

                this.ComboBoxSignalOutput.ComboBox.ItemsSource = digitalOutputsTypesList;
            }
            


            comboBoxSignalOutput_Disabled = false;


            // restore index
            comboBoxSignalOutput_Disabled = true;

            // SelectedIndex is cleared before the search, so a type that is no longer offered
            // leaves nothing selected. Because the guard is still raised, these changes do not
            // reach ComboBoxSignalOutput_UCEvent.
            if (App.ConfigurationEditId > 0)
            {
                long digitalOutputTypeId = ConfigSetupHandler.GetDigitalOutputTypeId(App.ConfigurationEditId);
                int intCounter = 0;
                this.ComboBoxSignalOutput.ComboBox.SelectedIndex = -1; // reset index
                foreach (DigitalOutputsTypes item in this.ComboBoxSignalOutput.ComboBox.Items)
                {
                    if (item.DigitalOutputTypeId == digitalOutputTypeId)
                    {
                        this.ComboBoxSignalOutput.ComboBox.SelectedIndex = intCounter;
                        break;
                    }
                    intCounter++;
                }
            }

            comboBoxSignalOutput_Disabled = false;

            // A ticked box with no selected type makes the step invalid. Only
            // ComboBoxSignalOutput_UCEvent sets the flag back to valid, when a type is chosen.
            if (CheckBoxSignalOutput.IsChecked == true && ComboBoxSignalOutput.ComboBox.SelectedIndex == -1)
            {
                ValidationsHandler.SetValueByName("SetupSignalDigitalOutputType", false);
            }

            // Special because it is dependet of digital output
            if (App.UnitModel == "986" || App.UnitModel == "987")  // always in digital input list
            {
                DigitalOutputsHandler.SaveSignalOutput(true);
            }
            else if (this.StackPanelSignalOutput.Visibility == Visibility.Visible)
            {
                DigitalOutputsHandler.SaveSignalOutput(true);
            }
            else
            {
                DigitalOutputsHandler.SaveSignalOutput(false);
            }
        }

        /// <summary>
        /// Numbers its heading after the signal-output section, shows the type panel while the box
        /// is ticked, and rebuilds the type list and stored selection with the combo guard raised.
        /// </summary>
        private void UpdateStatusMonitoring()
        {
            int chapter = 4;
            if (this.CustomisedDockPanelEndLimits.Visibility == Visibility.Visible)
            {
                chapter++;
            }
            if (this.CustomisedDockPanelDirection.Visibility == Visibility.Visible)
            {
                chapter++;
            }
            if (this.CustomisedDockPanelHysteresis.Visibility == Visibility.Visible)
            {
                chapter++;
            }
            if (this.CustomisedDockPanelSignalOutput.Visibility == Visibility.Visible)
            {
                chapter++;
            }
            this.CustomisedDockPanelStatusMonitoring.TextBlockHeaderText = chapter.ToString() + ". " + CultureHandler.GetText("Status monitoring");


            if (this.CheckBoxStatusMonitoring.IsChecked == true)
            {
                this.StackPanelStatusMonitoring.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelStatusMonitoring.Visibility = Visibility.Collapsed;
            }

            // combobox
            long statusMonitoringTypeId = ConfigSetupHandler.GetStatusMonitoringTypeId(App.ConfigurationEditId);

            comboBoxStatusMonitoringType_Disabled = true;

            // set combo box by looping through all the available error types
            List<StatusMonitoringTypes> StatusMonitoringTypesList = StatusMonitoringTypes.GetAll();
            for (int x = 0; x < StatusMonitoringTypesList.Count; x++)
            {
                StatusMonitoringTypesList[x].DisplayText = StatusMonitoringTypesList[x].StatusMonitoringTypeName;
            }
            this.ComboBoxStatusMonitoringType.ComboBox.ItemsSource = StatusMonitoringTypesList;

            if (App.ConfigurationEditId > 0)
            {
                int intCounter = 0;
                foreach (StatusMonitoringTypes item in this.ComboBoxStatusMonitoringType.ComboBox.Items)
                {
                    if (item.StatusMonitoringTypeId == statusMonitoringTypeId)
                    {
                        this.ComboBoxStatusMonitoringType.ComboBox.SelectedIndex = intCounter;
                        break;
                    }
                    intCounter++;
                }
            }


            comboBoxStatusMonitoringType_Disabled = false;
        }

        /// <summary>
        /// Numbered last, after every section that may be shown. The free-input list depends on the
        /// stored input type. For a plain or unknown type it is every input GetDataByNotUsed
        /// returns. For a combined type it shrinks to at most one entry, the input found by FSI bit
        /// code 5, and only while that input is used neither by the monitor nor for zero position.
        /// </summary>
        private void UpdateAlarmReset()
        {
            int chapter = 4;
            if (this.CustomisedDockPanelEndLimits.Visibility == Visibility.Visible)
            {
                chapter++;
            }
            if (this.CustomisedDockPanelDirection.Visibility == Visibility.Visible)
            {
                chapter++;
            }
            if (this.CustomisedDockPanelHysteresis.Visibility == Visibility.Visible)
            {
                chapter++;
            }
            if (this.CustomisedDockPanelSignalOutput.Visibility == Visibility.Visible)
            {
                chapter++;
            }
            if (this.CustomisedDockPanelStatusMonitoring.Visibility == Visibility.Visible)
            {
                chapter++;
            }
            this.CustomisedDockPanelAlarmReset.TextBlockHeaderText = chapter.ToString() + ". " + CultureHandler.GetText("Alarm reset");

            comboBoxAlarmResetDigitalInput_Disabled = true;

            long alarmResetDigitalInputTypeId = ConfigSetupHandler.GetAlarmResetDigitalInputTypeId(App.ConfigurationEditId);
            // An unset or unknown type id makes the lookup return null, which counts as not
            // combined.
            DigitalInputsTypes alarmResetInputType = DigitalInputsTypes.GetDataByDigitalInputTypeId(alarmResetDigitalInputTypeId);

            bool combinedInputType = false;
            if (alarmResetInputType != null)
            {
                combinedInputType = alarmResetInputType.DigitalInputTypeCombined.Value;
            }

            List<DigitalInputs> dataList = DigitalInputs.GetDataByNotUsed(true, false, true,true);

            // cannot systematically remove zero position from free input since enble or dis able zero position change the free digital input in <32 software
            if (combinedInputType == true)
            {
                List<DigitalInputs> dataListCorrect = new List<DigitalInputs>();

                DigitalInputs zeroPositionInput = DigitalInputs.GetDataByFSIBitCode(5); // zero position

                // If that input is taken the list stays empty. On drop-down close,
                // ComboBoxAlarmResetDigitalInput_UCEvent then styles the box with the
                // no-free-inputs hint.
                dataList.Clear();
                if (zeroPositionInput.DigitalInputUsedMonitor == false && zeroPositionInput.DigitalInputUsedZeroPosition == false)
                {
                    dataListCorrect.Add(zeroPositionInput);

                    dataList = dataListCorrect;
                }

            }


            for (int x = 0; x < dataList.Count; x++)
            {
                dataList[x].DisplayText = dataList[x].DigitalInputName;
            }
            this.ComboBoxAlarmResetDigitalInput.ComboBox.ItemsSource = dataList;

            if (App.ConfigurationEditId > 0)
            {
                // The stored input id is matched by counting items. An id of -1 or one no longer
                // free leaves the selection as it was.
                long index = 0;
                long DigitalInputId = ConfigSetupHandler.GetAlarmResetDigitalInputId(App.ConfigurationEditId);
                foreach (DigitalInputs item in this.ComboBoxAlarmResetDigitalInput.ComboBox.Items)
                {
                    if (item.DigitalInputId == DigitalInputId)
                    {
                        this.ComboBoxAlarmResetDigitalInput.ComboBox.SelectedIndex = (int)index;
                        break;
                    }
                    index++;
                }
            }
            comboBoxAlarmResetDigitalInput_Disabled = false;



            //CheckBoxAlarmResetAutomaticEndLimits
            if (ConfigSetupHandler.GetAlarmResetAutomaticEndLimits(App.ConfigurationEditId) == true)
            {
                this.CheckBoxAlarmResetAutomaticEndLimits.IsChecked = true;
            }
            else
            {
                this.CheckBoxAlarmResetAutomaticEndLimits.IsChecked = false;
            }


            //StackPanelAlarmResetAutomaticEndLimits
            if (this.CheckBoxEndLimits.IsChecked == true)
            {
                this.StackPanelAlarmResetAutomaticEndLimits.Visibility = Visibility.Visible;
            }
            else
            {
                this.StackPanelAlarmResetAutomaticEndLimits.Visibility = Visibility.Collapsed;
            }




            {
                // CheckBoxAlarmResetPowerCycle

                bool AlarmResetPowerCycleStandstill = ConfigSetupHandler.GetAlarmResetPowerCycleStandstill(App.ConfigurationEditId);
                bool AlarmResetPowerCycleOverspeed = ConfigSetupHandler.GetAlarmResetPowerCycleOverspeed(App.ConfigurationEditId);
                bool AlarmResetPowerCycleAcceleration = ConfigSetupHandler.GetAlarmResetPowerCycleAcceleration(App.ConfigurationEditId);

                if (AlarmResetPowerCycleStandstill == true)
                {
                    this.CheckBoxAlarmResetPowerCycleStandstill.IsChecked = true;
                }
                else
                {
                    this.CheckBoxAlarmResetPowerCycleStandstill.IsChecked = false;
                }

                if (AlarmResetPowerCycleOverspeed == true)
                {
                    this.CheckBoxAlarmResetPowerCycleOverspeed.IsChecked = true;
                }
                else
                {
                    this.CheckBoxAlarmResetPowerCycleOverspeed.IsChecked = false;
                }

                if (AlarmResetPowerCycleAcceleration == true)
                {
                    this.CheckBoxAlarmResetPowerCycleAcceleration.IsChecked = true;
                }
                else
                {
                    this.CheckBoxAlarmResetPowerCycleAcceleration.IsChecked = false;
                }
                //StackPanelAlarmResetPowerCycle
                if (this.CheckBoxStandstill.IsChecked == true)
                {
                    this.StackPanelAlarmResetPowerCycleStandstill.Visibility = Visibility.Visible;
                }
                else
                {
                    this.StackPanelAlarmResetPowerCycleStandstill.Visibility = Visibility.Collapsed;
                }
                if (this.CheckBoxOverspeed.IsChecked == true)
                {
                    this.StackPanelAlarmResetPowerCycleOverspeed.Visibility = Visibility.Visible;
                }
                else
                {
                    this.StackPanelAlarmResetPowerCycleOverspeed.Visibility = Visibility.Collapsed;
                }
                if (this.CheckBoxAcceleration.IsChecked == true)
                {
                    this.StackPanelAlarmResetPowerCycleAcceleration.Visibility = Visibility.Visible;
                }
                else
                {
                    this.StackPanelAlarmResetPowerCycleAcceleration.Visibility = Visibility.Collapsed;
                }
            }

        }


        /// <summary>
        /// Rebuilds the help panels from the current state, adding only entries for ticked
        /// functions and visible unit fields. It reads panel visibilities set by UpdateUnits, so it
        /// must run after it. The end-limit digital checkbox entry needs encoder data format 3 or
        /// higher, the same rule UpdateEndLimits uses for the checkbox itself.
        /// </summary>
        private void UpdateHelp()
        {
            // identification
            this.CustomisedDockPanelIdentification.Clear();
            this.CustomisedDockPanelIdentification.TextBlockHeader.Text = "1. " + CultureHandler.GetText("Identification");
            this.CustomisedDockPanelIdentification.AddTextCommon(CultureHandler.GetText("Please enter the identification of the machine..."));


            // function
            this.CustomisedDockPanelFunction.Clear();
            this.CustomisedDockPanelFunction.TextBlockHeader.Text = "2. " + CultureHandler.GetText("Function");
            this.CustomisedDockPanelFunction.AddTextCommon(CultureHandler.GetText("Tick the boxes for the safety functions..."));
            this.CustomisedDockPanelFunction.AddText(CultureHandler.GetText("Standstill"), CultureHandler.GetText("Set maximum allowed movement of the machine during standstill..."));
            if (ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId) == true)
            {
                this.CustomisedDockPanelFunction.AddText(CultureHandler.GetText("End limits"), CultureHandler.GetText("Establish the end limits by enter..."));
            }
            else
            {
                this.CustomisedDockPanelFunction.AddText(CultureHandler.GetText("End limits"), CultureHandler.GetText("Set end limits to ensure that no movement is allowed outside..."));
            }
            this.CustomisedDockPanelFunction.AddText(CultureHandler.GetText("Overspeed"), CultureHandler.GetText("To prevent the machine from running faster than permitted..."));
            this.CustomisedDockPanelFunction.AddText(CultureHandler.GetText("Acceleration"), CultureHandler.GetText("To prevent the machine from increasing its speed..."));


            // type of end limits
            this.CustomisedDockPanelEndLimits.Clear();
            this.CustomisedDockPanelEndLimits.TextBlockHeader.Text = "3. " + CultureHandler.GetText("Type of end limits");
            this.CustomisedDockPanelEndLimits.AddTextCommon(CultureHandler.GetText("There are two ways of configure the end limits..."));
            this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("End limits with operational range"), CultureHandler.GetText("To confirm the end limits, the machine will run..."));
            this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("End limits with zero position"), CultureHandler.GetText("To confirm the end limits, the machine is positioned..."));
            if (ConfigSetupHandler.GetDataFormatVersionFromEncoder() >= 3)
            {
                this.CustomisedDockPanelEndLimits.AddText(CultureHandler.GetText("End limit digital checkbox"), CultureHandler.GetText("End limit digital text"));
            }


            // measuring unit
            this.CustomisedDockPanelMeasuringUnit.Clear();
            this.CustomisedDockPanelMeasuringUnit.AddTextCommon(CultureHandler.GetText("This data is required in order to get the right measurements..."));
            if (this.CheckBoxStandstill.IsChecked == true)
            {
                this.CustomisedDockPanelMeasuringUnit.AddText(CultureHandler.GetText("Unit for standstill"), CultureHandler.GetText("Length measure for the standstill function..."));
            }
            if (this.CheckBoxEndLimits.IsChecked == true)
            {
                this.CustomisedDockPanelMeasuringUnit.AddText(CultureHandler.GetText("Unit for end limits"), CultureHandler.GetText("The end limits can be set ..."));
            }
            // The speed unit entry follows the speed panel's visibility, which UpdateUnits set
            // from the overspeed and acceleration boxes.
            if (this.StackPanelUnitsSpeed.Visibility == Visibility.Visible) // overspeed or acceleration
            {
                this.CustomisedDockPanelMeasuringUnit.AddText(CultureHandler.GetText("Unit for speed and acceleration"), CultureHandler.GetText("Speed measure for speed and acceleration functions..."));
                
            }
            if (this.StackPanelUnitsRatio.Visibility == Visibility.Visible)
            {
                this.CustomisedDockPanelMeasuringUnit.AddText(CultureHandler.GetText("Gear ratio"), CultureHandler.GetText("If the rotation of the encoder is higher than..."));
            }
            if (this.StackPanelUnitsCircumference.Visibility == Visibility.Visible)
            {
                this.CustomisedDockPanelMeasuringUnit.AddText(CultureHandler.GetText("Circumference (#positionfixed#)"), CultureHandler.GetText("The circumference (in mm or mil) of where the speed..."));
            }
            if (this.StackPanelUnitsPinionWheelModule.Visibility == Visibility.Visible)
            {
                this.CustomisedDockPanelMeasuringUnit.AddText(CultureHandler.GetText("Pinion wheel module"), CultureHandler.GetText("Set the number of pinion wheel given by the manufacturer."));
            }

            // rotation direction
            this.CustomisedDockPanelDirection.Clear();
            this.CustomisedDockPanelDirection.AddText_NoLine(CultureHandler.GetText("CW/CCW"), CultureHandler.GetText("Determine which direction is clockwise/counterclockwise..."));
            this.CustomisedDockPanelDirection.AddText(CultureHandler.GetText("Up/down"), CultureHandler.GetText("Determine which direction of movement in your machine is to be called up and down..."));
            this.CustomisedDockPanelDirection.AddText(CultureHandler.GetText("Forwards/backwards"), CultureHandler.GetText("Determine which direction of movement in your machine is to be called forwards and backwards..."));

            // hysteresis
            this.CustomisedDockPanelHysteresis.Clear();
            this.CustomisedDockPanelHysteresis.AddTextCommon(CultureHandler.GetText("In order to acknowledge alarms and deactivate alarms a hysteresis ..."));
            if (this.CheckBoxEndLimits.IsChecked == true)
            {
                this.CustomisedDockPanelHysteresis.AddText(CultureHandler.GetText("End limits"), CultureHandler.GetText("Set the hysteresis in #positionEndLimits#."));
                this.CustomisedDockPanelHysteresis.AddText(CultureHandler.GetText("Max number of acknowledges"), CultureHandler.GetText("Set the number of allowed acknowledges..."));
            }
            if (this.CheckBoxOverspeed.IsChecked == true || this.CheckBoxAcceleration.IsChecked == true)
            {
                this.CustomisedDockPanelHysteresis.AddText(CultureHandler.GetText("Overspeed and acceleration"), CultureHandler.GetText("Set the hysteresis in a percentage value [%]."));
            }

            // output signal
            this.CustomisedDockPanelSignalOutput.Clear();
            this.CustomisedDockPanelSignalOutput.AddText_NoLine(CultureHandler.GetText("Signal output"), CultureHandler.GetText("Use this signal output to set up..."));


            // statusInfo
            this.CustomisedDockPanelStatusMonitoring.Clear();
            this.CustomisedDockPanelStatusMonitoring.AddText_NoLine(CultureHandler.GetText("Status information"), CultureHandler.GetText("The digital output can be used as a status output..."));


            // alarm reset
            this.CustomisedDockPanelAlarmReset.Clear();
            this.CustomisedDockPanelAlarmReset.AddTextCommon(CultureHandler.GetText("There are different ways for alarm reset..."));
            this.CustomisedDockPanelAlarmReset.AddText(CultureHandler.GetText("Digital input reset"), CultureHandler.GetText("The input will reset all active alarms..."));
            if (this.CheckBoxEndLimits.IsChecked == true)
            {
                this.CustomisedDockPanelAlarmReset.AddText(CultureHandler.GetText("Automatic alarm reset"), CultureHandler.GetText("Only valid for end limits. Automatic reset permits..."));
            }
            if (this.CheckBoxStandstill.IsChecked == true)
            {
                this.CustomisedDockPanelAlarmReset.AddText(CultureHandler.GetText("Power cycle reset for standstill"), CultureHandler.GetText("Only valid for standstill..."));
            }
            if (this.CheckBoxOverspeed.IsChecked == true)
            {
                this.CustomisedDockPanelAlarmReset.AddText(CultureHandler.GetText("Power cycle reset for overspeed"), CultureHandler.GetText("Only valid for overspeed..."));
            }
            if (this.CheckBoxAcceleration.IsChecked == true)
            {
                this.CustomisedDockPanelAlarmReset.AddText(CultureHandler.GetText("Power cycle reset for acceleration"), CultureHandler.GetText("Only valid for acceleration..."));
            }
        }

        /// <summary>
        /// Help for configuration views: locks that can be closed by using click on textblock header
        /// </summary>
        public void CloseHelp()
        {
            // Closes the help panels one by one; the end-limits and signal-output panels are not
            // in this list.
            this.CustomisedDockPanelIdentification.Close();
            this.CustomisedDockPanelFunction.Close();
            this.CustomisedDockPanelMeasuringUnit.Close();
            this.CustomisedDockPanelDirection.Close();
            this.CustomisedDockPanelHysteresis.Close();
            this.CustomisedDockPanelStatusMonitoring.Close();
            this.CustomisedDockPanelAlarmReset.Close();
        }

        #endregion
        #region Events




        /// <summary>
        /// Raised with the new function mask after a function check box change, and forwarded for
        /// configuration step button clicks, so the parent page can react to both.
        /// </summary>
        public event UCEventHandler UCEvents;
        public delegate void UCEventHandler(object sender, PageMain_Configuration.ConfigurationEventArgs e);

        /// <summary>
        /// UCEvents is invoked only when a handler is attached, so raising it with no listener does
        /// nothing.
        /// </summary>
        private void RaiseUCEvent(object sender, PageMain_Configuration.ConfigurationEventArgs e)
        {
            if (UCEvents != null)
            {
                UCEvents(sender, e);
            }
        }

        #region TextBox events

        private void TextBoxIdentification_LostFocus(object sender, RoutedEventArgs e)
        {
            #region
            // Any difference from the stored identification marks the configuration as edited. The
            // text is stored before it is checked, so storage always holds what the box shows,
            // valid or not.
            if (this.TextBoxIdentification.TextBox.Text != ConfigSetupHandler.GetIdentification(App.ConfigurationEditId))
            {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
            }

            ConfigSetupHandler.SetIdentification(App.ConfigurationEditId, this.TextBoxIdentification.TextBoxText);

            //
            // special validation: only letters, digits and (space)-._ are allowed
            //

            string strTextBoxValue = this.TextBoxIdentification.TextBoxText;

            // Every character is ANDed through isValidCharacter, so one bad character fails the
            // whole string. For example "Press-01 A" passes and "Press#1" fails. An empty string
            // passes this loop but fails the length test below.
            bool boolIdentificationValid = true;
            foreach (char element in strTextBoxValue)
            {
                boolIdentificationValid &= isValidCharacter(element);
            }


            if (this.TextBoxIdentification.TextBoxText.Length > 0 && boolIdentificationValid != false)
            {
                ValidationsHandler.SetValueByName("SetupIdentification", true);
            }
            else
            {
                ValidationsHandler.SetValueByName("SetupIdentification", false);
            }


            // The tooltip names a missing value ahead of invalid characters, since empty text
            // contains no characters to reject.
            string validationToolTipText = "Identification contains invalid characters.";
            if (this.TextBoxIdentification.TextBoxText.Length <= 0)
            {
                validationToolTipText = "Missing identification";
            }

            ValidationsHandler.CheckStyleCustomisedTextBox(this, this.TextBoxIdentification, "SetupIdentification", validationToolTipText);
            #endregion
        }



        #endregion



        #region check box events

        #region check boxes: functions

        /// <summary>
        /// Keeps at least one function ticked: unticking standstill when nothing else is ticked
        /// ticks it again. Otherwise the standstill step is preset through the dispatcher and its
        /// power-cycle reset is cleared. Ticking standstill may ask two questions: one when a
        /// signal output is set, which UpdateSignalOutput offers only without standstill, and one
        /// on models "986" and "987", where standstill excludes the other functions. A No answer
        /// unticks standstill again.
        /// </summary>
        private void CheckBoxFunction_Standstill_Click(object sender, RoutedEventArgs e)
        {
            #region Separate function from standstill

            // Any click marks the configuration as edited, even one that is undone below.
            PreferenceHandler.SetPreference("Configuration.Status", "Edit");

            if (CheckBoxStandstill.IsChecked == false)  // standstill deselected
            {
                if (CheckBoxEndLimits.IsChecked == false && CheckBoxOverspeed.IsChecked == false && CheckBoxAcceleration.IsChecked == false) // no functions left: activate standstill again
                {
                    // Setting IsChecked in code raises Checked or Unchecked but not Click, so this
                    // does not re-enter the handler.
                    CheckBoxStandstill.IsChecked = true;
                }
                else // functions left: reset standstill configuration
                {
                    // BeginInvoke at Background priority runs the preset after this handler and
                    // any pending higher-priority work have finished, so it sees the check states
                    // settled here.
                    Dispatcher.BeginInvoke(new Action(() => MainWindow.Instance.pageMain_Configuration.configurationStepStandstill.Preset()), System.Windows.Threading.DispatcherPriority.Background);
                    // remove power cycle reset for standstill
                    ConfigSetupHandler.SetAlarmResetPowerCycleStandstill(App.ConfigurationEditId, false);
                }
            }
            else // standstill selected
            {
                if (CheckBoxSignalOutput.IsChecked == true)
                {
                    // message box: only used if a digital output is selected
                    string text = CultureHandler.GetText("By changing Standstill...");
                    CustomisedMessageBox.Result answer = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, text);
                    if (answer == CustomisedMessageBox.Result.Yes)
                    {
                        CheckBoxSignalOutput.IsChecked = false;

                        // The signal-output handler is queued rather than called. It then runs
                        // with the box already unticked, stores -1 as the output type and marks it
                        // not needed.
                        this.Dispatcher.BeginInvoke(new Action(() => CheckBoxSignalOutput_Click(null, null)), System.Windows.Threading.DispatcherPriority.Background);
                    }
                    else
                    {
                        CheckBoxStandstill.IsChecked = false;
                    }
                }

                if (CheckBoxStandstill.IsChecked == true)
                {
                    if (App.UnitModel == "986" || App.UnitModel == "987")
                    {
                        // message box
                        string text = CultureHandler.GetText("By changing Standstill 986/987...");
                        CustomisedMessageBox.Result answer = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, text);
                        if (answer == CustomisedMessageBox.Result.Yes)
                        {
                            CheckBoxEndLimits.IsChecked = false;
                            // Each queued handler runs with its box already unticked. Because
                            // standstill stays ticked, it takes the "functions left" branch, which
                            // presets that step and clears its stored data.
                            this.Dispatcher.BeginInvoke(new Action(() => CheckBoxFunction_EndLimits_Click(null, null)), System.Windows.Threading.DispatcherPriority.Background);

                            CheckBoxOverspeed.IsChecked = false;
                            this.Dispatcher.BeginInvoke(new Action(() => CheckBoxFunction_Overspeed_Click(null, null)), System.Windows.Threading.DispatcherPriority.Background);

                            CheckBoxAcceleration.IsChecked = false;
                            this.Dispatcher.BeginInvoke(new Action(() => CheckBoxFunction_Acceleration_Click(null, null)), System.Windows.Threading.DispatcherPriority.Background);

                        }
                        else
                        {
                            CheckBoxStandstill.IsChecked = false;
                        }
                    }
                }
            }

            #endregion

            // CheckBoxFunction_Common is queued after this handler's other work at the same
            // priority, so it builds the mask from the final check states.
            this.Dispatcher.BeginInvoke(new Action(() => CheckBoxFunction_Common()),  System.Windows.Threading.DispatcherPriority.Background);

        }

        /// <summary>
        /// Follows the same keep-one-ticked rule as standstill. Unticking end limits presets the
        /// end-limits step and clears the data only end limits use: automatic reset, position
        /// hysteresis, max acknowledges, an "End limits" output type, zero position and its input.
        /// The radio moves to operational range with its guard raised, so its Checked handler does
        /// not store the change or queue a second preset.
        /// </summary>
        private void CheckBoxFunction_EndLimits_Click(object sender, RoutedEventArgs e)
        {
            #region Separate function from endlimits

            PreferenceHandler.SetPreference("Configuration.Status", "Edit");

            if (CheckBoxEndLimits.IsChecked == false)  // end limits deselected
            {
                if (CheckBoxStandstill.IsChecked == false && CheckBoxOverspeed.IsChecked == false && CheckBoxAcceleration.IsChecked == false) // no functions left: activate end limits again
                {
                    CheckBoxEndLimits.IsChecked = true;
                }
                else // functions left: reset end limits configuration
                {
                    Dispatcher.BeginInvoke(new Action(() => MainWindow.Instance.pageMain_Configuration.configurationStepEndLimits.Preset()), System.Windows.Threading.DispatcherPriority.Background);


                    ConfigSetupHandler.SetAlarmResetAutomaticEndLimits(App.ConfigurationEditId, false);



                    // remove max acknowledge and position hyst
                    ConfigSetupHandler.SetHysteresisPosition(App.ConfigurationEditId, long.MinValue);
                    ConfigSetupHandler.SetMaxAcknowledges(App.ConfigurationEditId, long.MinValue);

                    // remove digital output select
                    long digitalOutputTypeIdEndLimit = DigitalOutputsTypesHandler.GetId("End limits");
                    // The output type is found by its name "End limits" and cleared only if it is
                    // the stored one. Its validation is set false so a ticked signal output asks
                    // for a new choice.
                    if (ConfigSetupHandler.GetDigitalOutputTypeId(App.ConfigurationEditId) == digitalOutputTypeIdEndLimit)
                    {
                        ConfigSetupHandler.SetDigitalOutputTypeId(App.ConfigurationEditId, -1);
                        ValidationsHandler.SetValueByName("SetupSignalDigitalOutputType", false);
                    }


                    // remove zeroposition
                    radioButtonEndLimits_Disabled = true;
                    this.RadioButtonEndLimitsOperationalRange.IsChecked = true;
                    radioButtonEndLimits_Disabled = false;
                    ConfigSetupHandler.SetZeroPosition(App.ConfigurationEditId, false);
                    DigitalInputsHandler.SaveZeroPositionInput(false);
                }
            }
            else // end limits selected: ask for deletion if the unit is integrated
            {
                // On models "986" and "987" end limits cannot be combined with standstill. Yes
                // unticks standstill and queues its handler, which then presets the standstill
                // step; No unticks end limits again.
                if (CheckBoxStandstill.IsChecked == true)
                {
                    // combined unit message box
                    if (App.UnitModel == "986" || App.UnitModel == "987")
                    {
                        // message box
                        string text = CultureHandler.GetText("By changing Function 986/987...");
                        CustomisedMessageBox.Result answer = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, text);
                        if (answer == CustomisedMessageBox.Result.Yes)
                        {
                            CheckBoxStandstill.IsChecked = false;
                            this.Dispatcher.BeginInvoke(new Action(() => CheckBoxFunction_Standstill_Click(null, null)), System.Windows.Threading.DispatcherPriority.Background);
                        }
                        else
                        {
                            CheckBoxEndLimits.IsChecked = false;
                        }
                    }
                }
            }

            #endregion

            if (ConfigSetupHandler.GetDataFormatVersionFromEncoder() >= 3)
            {
                this.CheckBoxDigitalInputConfigure.IsChecked = false;
            }
            else
            {
                this.CheckBoxDigitalInputConfigure.IsChecked = false;
            }

            // Any end-limits click clears the external end-limit reset in storage as well as on
            // its box, so the option must be chosen again after the function changes.
            ConfigSetupHandler.SetExternalEndLimitReset(App.ConfigurationEditId, false);

            this.Dispatcher.BeginInvoke(new Action(() => CheckBoxFunction_Common()),  System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// Unticking overspeed clears its power-cycle reset. The speed/acceleration hysteresis and
        /// an "Overspeed, Acceleration" output type are shared with acceleration, so they are
        /// cleared only when acceleration is also off.
        /// </summary>
        private void CheckBoxFunction_Overspeed_Click(object sender, RoutedEventArgs e)
        {
            #region Separate function from Overspeed

            PreferenceHandler.SetPreference("Configuration.Status", "Edit");

            if (CheckBoxOverspeed.IsChecked == false)  // overspeed deselected
            {
                if (CheckBoxStandstill.IsChecked == false && CheckBoxEndLimits.IsChecked == false && CheckBoxAcceleration.IsChecked == false) // no functions left: activate overspeed again
                {
                    CheckBoxOverspeed.IsChecked = true;
                }
                else // functions left: reset overspeed configuration
                {
                    Dispatcher.BeginInvoke(new Action(() => MainWindow.Instance.pageMain_Configuration.configurationStepOverspeed.Preset()), System.Windows.Threading.DispatcherPriority.Background);

                    ConfigSetupHandler.SetAlarmResetPowerCycleOverspeed(App.ConfigurationEditId, false);
                    if (this.CheckBoxAcceleration.IsChecked == false)
                    {
                        ConfigSetupHandler.SetHysteresisSpeedAcc(App.ConfigurationEditId, long.MinValue);
                    }
                    // remove digital output select
                    long digitalOutputTypeIdSpeedOrAcceleration = DigitalOutputsTypesHandler.GetId("Overspeed, Acceleration");
                    if (ConfigSetupHandler.GetDigitalOutputTypeId(App.ConfigurationEditId) == digitalOutputTypeIdSpeedOrAcceleration) // overspeed marked: but not removed when acceleration is on
                    {
                        if (this.CheckBoxAcceleration.IsChecked == false)  // only overspeed marked
                        {
                            ConfigSetupHandler.SetDigitalOutputTypeId(App.ConfigurationEditId, -1);
                            ValidationsHandler.SetValueByName("SetupSignalDigitalOutputType", false);
                        }
                    }
                }
            }
            else // overspeed selected: ask for deletion if the unit is integrated
            {
                if (CheckBoxStandstill.IsChecked == true)
                {
                    // combined unit message box
                    if (App.UnitModel == "986" || App.UnitModel == "987")
                    {
                        // message box
                        string text = CultureHandler.GetText("By changing Function 986/987...");
                        CustomisedMessageBox.Result answer = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, text);
                        if (answer == CustomisedMessageBox.Result.Yes)
                        {
                            CheckBoxStandstill.IsChecked = false;
                            this.Dispatcher.BeginInvoke(new Action(() => CheckBoxFunction_Standstill_Click(null, null)), System.Windows.Threading.DispatcherPriority.Background);
                        }
                        else
                        {
                            CheckBoxOverspeed.IsChecked = false;
                        }
                    }
                }
            }

            #endregion

            this.Dispatcher.BeginInvoke(new Action(() => CheckBoxFunction_Common()), System.Windows.Threading.DispatcherPriority.Background);
        }


        /// <summary>
        /// Ticking claims the external reset input only when
        /// DigitalInputsHandler.IsDigitalInputFree(2) reports it free, and then stores external
        /// zero set as true. If it is taken, the box is unticked again and the warning shown.
        /// Unticking releases the input only if external zero set was stored, queues an end-limits
        /// preset and stores false. The final check state is stored as the external end-limit
        /// reset, and UpdateAlarmReset rebuilds the reset input list because the set of free inputs
        /// may have changed.
        /// </summary>
        private void CheckBoxDigitalInputConfigure_Click(object sender, RoutedEventArgs e)
        {
                bool isDigitalInputFree = false;
                bool used = this.CheckBoxDigitalInputConfigure.IsChecked.Value;

                isDigitalInputFree = DigitalInputsHandler.IsDigitalInputFree(2);




                this.CheckBoxDigitalInputConfigureWarning.Visibility = Visibility.Hidden;
                if (used == true)
                {
                    if (isDigitalInputFree == true)
                    {
                        DigitalInputsHandler.SaveExternalReset(true);
                        ConfigEndLimitsHandler.SetExternalZeroSet(App.ConfigurationEditId, true);
                    }
                    else
                    {
                        ConfigEndLimitsHandler.SetExternalZeroSet(App.ConfigurationEditId, false);
                        this.CheckBoxDigitalInputConfigureWarning.Visibility = Visibility.Visible;
                        this.CheckBoxDigitalInputConfigure.IsChecked = false;

                    }
                }
                else
                {
                    // A stored external zero set of 0 means the input was not claimed through this
                    // option, so there is nothing to release.
                    if (ConfigEndLimitsHandler.GetExternalZeroSet(App.ConfigurationEditId) != 0)
                    {
                        DigitalInputsHandler.SaveExternalReset(false);
                    }

                    // The end-limits preset is queued, so it runs after this handler has stored
                    // the new flags.
                    this.Dispatcher.BeginInvoke(new Action(() => MainWindow.Instance.pageMain_Configuration.configurationStepEndLimits.Preset()), System.Windows.Threading.DispatcherPriority.Background);

                    ConfigEndLimitsHandler.SetExternalZeroSet(App.ConfigurationEditId, false);
                    this.CheckBoxDigitalInputConfigure.IsChecked = false;
                }

                // END Checkbox
                ConfigSetupHandler.SetExternalEndLimitReset(App.ConfigurationEditId, this.CheckBoxDigitalInputConfigure.IsChecked.Value);

                UpdateAlarmReset();

        }


        /// <summary>
        /// Mirrors the overspeed handler: the shared hysteresis and output type are cleared only
        /// when overspeed is also off, and the same combined-model question is asked when
        /// acceleration is ticked next to standstill.
        /// </summary>
        private void CheckBoxFunction_Acceleration_Click(object sender, RoutedEventArgs e)
        {
            #region Separate function from Acceleration

            PreferenceHandler.SetPreference("Configuration.Status", "Edit");

            if (CheckBoxAcceleration.IsChecked == false)  // acceleration deselected
            {
                if (CheckBoxStandstill.IsChecked == false && CheckBoxEndLimits.IsChecked == false && CheckBoxOverspeed.IsChecked == false) // no functions left: activate acceleration again
                {
                    CheckBoxAcceleration.IsChecked = true;
                }
                else // functions left: reset acceleration configuration
                {
                    Dispatcher.BeginInvoke(new Action(() => MainWindow.Instance.pageMain_Configuration.configurationStepAcceleration.Preset()), System.Windows.Threading.DispatcherPriority.Background);

                    ConfigSetupHandler.SetAlarmResetPowerCycleAcceleration(App.ConfigurationEditId, false);
                    if (this.CheckBoxOverspeed.IsChecked == false)
                    {
                        ConfigSetupHandler.SetHysteresisSpeedAcc(App.ConfigurationEditId, long.MinValue);
                    }
                    // remove digital output select
                    long digitalOutputTypeIdSpeedOrAcceleration = DigitalOutputsTypesHandler.GetId("Overspeed, Acceleration");
                    if (ConfigSetupHandler.GetDigitalOutputTypeId(App.ConfigurationEditId) == digitalOutputTypeIdSpeedOrAcceleration)
                    {
                        if (this.CheckBoxOverspeed.IsChecked == false)  // only acceleration marked
                        {
                            ConfigSetupHandler.SetDigitalOutputTypeId(App.ConfigurationEditId, -1);
                            ValidationsHandler.SetValueByName("SetupSignalDigitalOutputType", false);
                        }
                    }
                }
            }
            else // acceleration selected: ask for deletion if the unit is integrated
            {
                if (CheckBoxStandstill.IsChecked == true)
                {
                    // combined unit message box
                    if (App.UnitModel == "986" || App.UnitModel == "987")
                    {
                        // message box
                        string text = CultureHandler.GetText("By changing Function 986/987...");
                        CustomisedMessageBox.Result answer = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, text);
                        if (answer == CustomisedMessageBox.Result.Yes)
                        {
                            CheckBoxStandstill.IsChecked = false;
                            this.Dispatcher.BeginInvoke(new Action(() => CheckBoxFunction_Standstill_Click(null, null)), System.Windows.Threading.DispatcherPriority.Background);
                        }
                        else
                        {
                            CheckBoxAcceleration.IsChecked = false;
                        }
                    }
                }
            }

            #endregion

            this.Dispatcher.BeginInvoke(new Action(() => CheckBoxFunction_Common()), System.Windows.Threading.DispatcherPriority.Background);
        }


        /// <summary>
        /// Builds the function mask from the check boxes on top of a base of Init + Setup +
        /// Acknowledge = 1 + 2 + 64 = 67. For example, standstill and overspeed ticked give 67 + 4
        /// + 16 = 87. Only a mask above the base, meaning at least one function ticked, is stored;
        /// it is followed by Update and a CheckboxFunction_Clicked event carrying the mask. With
        /// nothing ticked, nothing is stored or raised.
        /// </summary>
        private void CheckBoxFunction_Common()
        {
            int functionBase = (int)ConfigurationFunction.Init + (int)ConfigurationFunction.Setup + (int)ConfigurationFunction.Acknowledge;
            int function = functionBase;

            if (CheckBoxStandstill.IsChecked == true)
            {
                function += (int)ConfigurationFunction.Standstill;
            }
            if (CheckBoxEndLimits.IsChecked == true)
            {
                function += (int)ConfigurationFunction.EndLimits;
            }
            if (CheckBoxOverspeed.IsChecked == true)
            {
                function += (int)ConfigurationFunction.Overspeed;
            }
            if (CheckBoxAcceleration.IsChecked == true)
            {
                function += (int)ConfigurationFunction.Acceleration;
            }

            if (function > functionBase)
            {
                ConfigSetupHandler.SetFunction(App.ConfigurationEditId, function);

                this.Update();

                PageMain_Configuration.ConfigurationEventArgs newUCEvent = new PageMain_Configuration.ConfigurationEventArgs(PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.CheckboxFunction_Clicked, function);
                RaiseUCEvent(this, newUCEvent);
            }
        }


        /// <summary>
        /// Passes a step button event from a child control on to this control's UCEvents listeners,
        /// with this control as sender.
        /// </summary>
        private void ConfigurationStepButton_Click(object sender, PageMain_Configuration.ConfigurationEventArgs e)
        {
            RaiseUCEvent(this, e);
        }

        #endregion

        #endregion



        #region Combo box events


        /// <summary>
        /// On a user selection (guard not raised) the configuration is marked edited. If the
        /// standstill step already holds data tied to the current position unit, the user is asked
        /// first. Yes stores the unit, re-inits culture, updates, and presets the standstill step
        /// with warnings. No runs Init, which selects the stored unit again. Without such data the
        /// unit is stored and the standstill step is preset without warnings.
        /// </summary>
        private void ComboBoxUnitsStandstill_UCEvent(object sender, CustomisedComboBox.UCEventArgs e)
        {
            CustomisedComboBox comboBoxTemp = sender as CustomisedComboBox;
            if (comboBoxUnitsStandstill_Disabled == false)
            {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");

                if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_Selected)
                {
                    UnitsPosition unitPositionToSet = comboBoxTemp.ComboBox.SelectedItem as UnitsPosition;
                    if (unitPositionToSet != null)
                    {
                        long unitPositionId = unitPositionToSet.UnitPositionId;


                        #region Standstill


                        if (MainWindow.Instance.pageMain_Configuration.configurationStepStandstill.CheckIfUnitsPositionDataIsEmpty() == false)
                        {
                            // The combo box is hidden while the question is asked and shown again
                            // afterwards, whatever the answer.
                            this.ComboBoxUnitsStandstill.Visibility = Visibility.Hidden;
                            string text = CultureHandler.GetText("By changing the unit...");
                            CustomisedMessageBox.Result answer = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, text);
                            if (answer == CustomisedMessageBox.Result.Yes)
                            {
                                App.CurrentUnitsStandstillId = unitPositionId;
                                ConfigSetupHandler.SetUnitStandstillId(App.ConfigurationEditId, unitPositionId);
                                ValidationsHandler.SetValueByName("SetupUnitStandstill", true);

                                CultureHandler.Init();  // culture must be re-initialised before PresetIfUnitsPositionIsChanged

                                this.Update();
                                MainWindow.Instance.pageMain_Configuration.configurationStepStandstill.PresetIfUnitsPositionIsChanged(true);

                            }
                            else
                            {
                                // Init reloads all sections from storage with the guards raised,
                                // which puts the previous unit back into the combo without another
                                // event.
                                Init();
                            }
                            this.ComboBoxUnitsStandstill.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            App.CurrentUnitsStandstillId = unitPositionId;
                            ConfigSetupHandler.SetUnitStandstillId(App.ConfigurationEditId, unitPositionId);
                            ValidationsHandler.SetValueByName("SetupUnitStandstill", true);

                            CultureHandler.Init();  // culture must be re-initialised before PresetIfUnitsPositionIsChanged
                            this.Update();
                            MainWindow.Instance.pageMain_Configuration.configurationStepStandstill.PresetIfUnitsPositionIsChanged(false);
                        }
                        

                        #endregion


                    }
                }
                else if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_DropDownClosed)
                {
                    ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxUnitsStandstill, "SetupUnitStandstill", "Select unit");
                }
            }
        }

        /// <summary>
        /// Handles two cases by end-limit type. With operational range, only this step's position
        /// hysteresis depends on the unit. With zero position, the end-limits step's data counts
        /// too, and after Yes each holder of data is preset on its own. No again falls back to
        /// Init. Afterwards the hysteresis box is checked again if it already showed a warning, so
        /// its range follows the new unit.
        /// </summary>
        private void ComboBoxUnitsEndLimits_UCEvent(object sender, CustomisedComboBox.UCEventArgs e)
        {
            CustomisedComboBox comboBoxTemp = sender as CustomisedComboBox;
            if (comboBoxUnitsEndLimits_Disabled == false)
            {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");

                if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_Selected)
                {
                    UnitsPosition unitPositionToSet = comboBoxTemp.ComboBox.SelectedItem as UnitsPosition;
                    if (unitPositionToSet != null)
                    {
                        long unitPositionId = unitPositionToSet.UnitPositionId;


                        #region EndLimits on EndLimits off

                        #region EndLimits on off/off on



                        if (this.RadioButtonEndLimitsOperationalRange.IsChecked == true)
                        {

                            if (CheckIfUnitsEndLimitsDataIsEmpty() == false)
                            {
                                this.ComboBoxUnitsEndLimits.Visibility = Visibility.Hidden;
                                string text = CultureHandler.GetText("By changing the unit...");
                                CustomisedMessageBox.Result answer = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, text);
                                if (answer == CustomisedMessageBox.Result.Yes)
                                {
                                    App.CurrentUnitsEndLimitsId = unitPositionId;
                                    ConfigSetupHandler.SetUnitEndLimitsId(App.ConfigurationEditId, unitPositionId);
                                    ValidationsHandler.SetValueByName("SetupUnitEndLimits", true);

                                    CultureHandler.Init();  // culture must be re-initialised before PresetIfUnitsEndLimitsIsChanged
                                    this.Update();
                                    PresetIfUnitsEndLimitsIsChanged(true);

                                }
                                else
                                {
                                    Init();
                                }
                                this.ComboBoxUnitsEndLimits.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                App.CurrentUnitsEndLimitsId = unitPositionId;
                                ConfigSetupHandler.SetUnitEndLimitsId(App.ConfigurationEditId, unitPositionId);
                                ValidationsHandler.SetValueByName("SetupUnitEndLimits", true);

                                CultureHandler.Init();  // culture must be re-initialised before PresetIfUnitsEndLimitsIsChanged
                                this.Update();
                                PresetIfUnitsEndLimitsIsChanged(false);


                            }
                            if (this.TextBoxHysteresisPosition.Warning == true)
                            {
                                this.TextBoxHysteresisPosition_LostFocus(this.TextBoxHysteresisPosition, null);
                            }
                        }

                        #endregion



                        #region endLimits on endLimits on



                        else
                        {
                            // Data in either this step or the end-limits step triggers the
                            // question. After Yes, only the steps that still hold data are preset
                            // with warnings.
                            if (CheckIfUnitsEndLimitsDataIsEmpty() == false || MainWindow.Instance.pageMain_Configuration.configurationStepEndLimits.CheckIfUnitsEndLimitsDataIsEmpty() == false)
                            {
                                this.ComboBoxUnitsEndLimits.Visibility = Visibility.Hidden;
                                string text = CultureHandler.GetText("By changing the unit...");
                                CustomisedMessageBox.Result answer = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, text);
                                if (answer == CustomisedMessageBox.Result.Yes)
                                {
                                    App.CurrentUnitsEndLimitsId = unitPositionId;
                                    ConfigSetupHandler.SetUnitEndLimitsId(App.ConfigurationEditId, unitPositionId);
                                    ValidationsHandler.SetValueByName("SetupUnitEndLimits", true);

                                    CultureHandler.Init();  // culture must be re-initialised before PresetIfUnitsEndLimitsIsChanged
                                    this.Update();

                                    if (CheckIfUnitsEndLimitsDataIsEmpty() == false)
                                    {
                                        PresetIfUnitsEndLimitsIsChanged(true);
                                    }
                                    if (MainWindow.Instance.pageMain_Configuration.configurationStepEndLimits.CheckIfUnitsEndLimitsDataIsEmpty() == false)
                                    {
                                        MainWindow.Instance.pageMain_Configuration.configurationStepEndLimits.PresetIfUnitsEndLimitsIsChanged(true);
                                    }


                                }
                                else
                                {
                                    Init();
                                }
                                this.ComboBoxUnitsEndLimits.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                App.CurrentUnitsEndLimitsId = unitPositionId;
                                ConfigSetupHandler.SetUnitEndLimitsId(App.ConfigurationEditId, unitPositionId);
                                ValidationsHandler.SetValueByName("SetupUnitEndLimits", true);

                                CultureHandler.Init();  // culture must be re-initialised before PresetIfUnitsEndLimitsIsChanged
                                this.Update();
                                PresetIfUnitsEndLimitsIsChanged(false);
                                MainWindow.Instance.pageMain_Configuration.configurationStepEndLimits.PresetIfUnitsEndLimitsIsChanged(false);
                            }
                            if (this.TextBoxHysteresisPosition.Warning == true)
                            {
                                this.TextBoxHysteresisPosition_LostFocus(this.TextBoxHysteresisPosition, null);
                            }



                        }

                        #endregion



                        #endregion
                    }
                }
                else if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_DropDownClosed)
                {
                    ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxUnitsEndLimits, "SetupUnitEndLimits", "Select unit");
                }
            }
        }

        /// <summary>
        /// One selection sets both the speed and the acceleration unit ids. The question is asked
        /// if either the overspeed or the acceleration step holds data for the current unit. Yes,
        /// or the no-data path, presets both steps; No restores the stored selection through Init.
        /// </summary>
        private void ComboBoxUnitsSpeed_UCEvent(object sender, CustomisedComboBox.UCEventArgs e)
        {
            CustomisedComboBox comboBoxTemp = sender as CustomisedComboBox;
            if (comboBoxUnitsSpeed_Disabled == false)
            {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");

                if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_Selected)
                {
                    UnitsSpeed unitSpeedToSet = comboBoxTemp.ComboBox.SelectedItem as UnitsSpeed;
                    if (unitSpeedToSet != null)
                    {
                        long unitSpeedId = unitSpeedToSet.UnitSpeedId;


                        #region Overspeed



                        if (MainWindow.Instance.pageMain_Configuration.configurationStepOverspeed.CheckIfUnitsSpeedDataIsEmpty() == false || MainWindow.Instance.pageMain_Configuration.configurationStepAcceleration.CheckIfUnitsAccelerationDataIsEmpty() == false)
                        {
                            this.ComboBoxUnitsSpeed.Visibility = Visibility.Hidden;
                            string text = CultureHandler.GetText("By changing the unit...");
                            CustomisedMessageBox.Result answer = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, text);
                            if (answer == CustomisedMessageBox.Result.Yes)
                            {
                                App.CurrentUnitsSpeedId = unitSpeedId;
                                App.CurrentUnitsAccelerationId = unitSpeedId;
                                ConfigSetupHandler.SetUnitSpeedId(App.ConfigurationEditId, unitSpeedId);
                                ConfigSetupHandler.SetUnitAccelerationId(App.ConfigurationEditId, unitSpeedId);
                                ValidationsHandler.SetValueByName("SetupUnitSpeed", true);

                                CultureHandler.Init();  // culture must be re-initialised before PresetIfUnitsSpeedIsChanged
                                this.Update();
                                MainWindow.Instance.pageMain_Configuration.configurationStepOverspeed.PresetIfUnitsSpeedIsChanged(true);
                                MainWindow.Instance.pageMain_Configuration.configurationStepAcceleration.PresetIfUnitsAccelerationIsChanged(true);

                            }
                            else
                            {
                                Init();
                            }
                            this.ComboBoxUnitsSpeed.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            App.CurrentUnitsSpeedId = unitSpeedId;
                            App.CurrentUnitsAccelerationId = unitSpeedId;
                            ConfigSetupHandler.SetUnitSpeedId(App.ConfigurationEditId, unitSpeedId);
                            ConfigSetupHandler.SetUnitAccelerationId(App.ConfigurationEditId, unitSpeedId);
                            ValidationsHandler.SetValueByName("SetupUnitSpeed", true);

                            CultureHandler.Init();  // culture must be re-initialised before PresetIfUnitsSpeedIsChanged
                            this.Update();
                            MainWindow.Instance.pageMain_Configuration.configurationStepOverspeed.PresetIfUnitsSpeedIsChanged(false);
                            MainWindow.Instance.pageMain_Configuration.configurationStepAcceleration.PresetIfUnitsAccelerationIsChanged(false);
                        }
                        

                        #endregion


                    }

                }
                else if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_DropDownClosed)
                {
                    ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxUnitsSpeed, "SetupUnitSpeed", "Select unit");
                }
            }
        }

        /// <summary>
        /// Stores the chosen output type and marks it valid; an item whose id is 0 or below is
        /// ignored. Unlike the unit combos, this handler does not mark the configuration as edited.
        /// </summary>
        private void ComboBoxSignalOutput_UCEvent(object sender, CustomisedComboBox.UCEventArgs e)
        {
            CustomisedComboBox comboBoxTemp = sender as CustomisedComboBox;
            if (comboBoxSignalOutput_Disabled == false)
            {
                if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_Selected)
                {
                    DigitalOutputsTypes digitalOutputTypeToSet = comboBoxTemp.ComboBox.SelectedItem as DigitalOutputsTypes;
                    if (digitalOutputTypeToSet != null)
                    {
                        long digitalOutputTypeId = digitalOutputTypeToSet.DigitalOutputTypeId;
                        if (digitalOutputTypeId > 0)
                        {
                            ConfigSetupHandler.SetDigitalOutputTypeId(App.ConfigurationEditId, digitalOutputTypeId);
                            ValidationsHandler.SetValueByName("SetupSignalDigitalOutputType", true);
                        }
                    }

                }
                else if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_DropDownClosed)
                {
                    ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxSignalOutput, "SetupSignalDigitalOutputType", "Select signal type");
                }
            }
        }

        /// <summary>
        /// Stores the chosen status monitoring type (ids above 0 only) and marks it valid. Closing
        /// the drop-down styles the box with the "Select signal type" hint when no valid type is
        /// set.
        /// </summary>
        private void ComboBoxStatusMonitoringType_UCEvent(object sender, CustomisedComboBox.UCEventArgs e)
        {
            CustomisedComboBox comboBoxTemp = sender as CustomisedComboBox;
            if (comboBoxStatusMonitoringType_Disabled == false)
            {
               
                if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_Selected)
                {
                    StatusMonitoringTypes statusMonitoringTypeToSet = comboBoxTemp.ComboBox.SelectedItem as StatusMonitoringTypes;
                    if (statusMonitoringTypeToSet != null)
                    {
                        long statusMonitoringTypeId = statusMonitoringTypeToSet.StatusMonitoringTypeId;
                        if (statusMonitoringTypeId > 0)
                        {
                            ConfigSetupHandler.SetStatusMonitoringTypeId(App.ConfigurationEditId, statusMonitoringTypeId);
                            ValidationsHandler.SetValueByName("SetupStatusMonitoringType", true);
                        }
                    }

                }
                else if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_DropDownClosed)
                {
                    ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxStatusMonitoringType, "SetupStatusMonitoringType", "Select signal type");
                }
            }
        }

        /// <summary>
        /// A chosen reset input is stored and registered with DigitalInputsHandler. The overspeed
        /// and acceleration inputs are then set to -1 and marked invalid, so they must be chosen
        /// again from the inputs still free.
        /// </summary>
        private void ComboBoxAlarmResetDigitalInput_UCEvent(object sender, CustomisedComboBox.UCEventArgs e)
        {
            CustomisedComboBox comboBoxTemp = sender as CustomisedComboBox;
            if (comboBoxAlarmResetDigitalInput_Disabled == false)
            {
                
                if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_Selected)
                {
                    DigitalInputs digitalInputToSet = comboBoxTemp.ComboBox.SelectedItem as DigitalInputs;
                    if (digitalInputToSet != null)
                    {
                        long digitalInputId = digitalInputToSet.DigitalInputId;
                        if (digitalInputId > 0)
                        {
                            ConfigSetupHandler.SetAlarmResetDigitalInputId(App.ConfigurationEditId, digitalInputId);
                            ValidationsHandler.SetValueByName("SetupAlarmResetDigitalInput", true);


                            // save reset input in configuration file
                            DigitalInputsHandler.SaveAlarmResetInput(digitalInputId, true);

                            // reset Overspeed digital input to zero
                            ConfigOverspeedHandler.Set1DigitalInputId(App.ConfigurationEditId, -1);
                            ValidationsHandler.SetValueByName("Overspeed1Input", false);

                            // reset Acceleration digital input to zero
                            ConfigAccelerationHandler.Set1DigitalInputId(App.ConfigurationEditId, -1);
                            ValidationsHandler.SetValueByName("Acceleration1Input", false);
                        }
                    }

                }
                else if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_DropDownClosed)
                {
                    // An empty list gets its own hint; this happens, for example, when a combined
                    // type leaves no free input.
                    if (this.ComboBoxAlarmResetDigitalInput.ComboBox.Items.Count == 0)
                    {
                        ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxAlarmResetDigitalInput, "SetupAlarmResetDigitalInput", "No free digital inputs available");
                    }
                    else
                    {
                        ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxAlarmResetDigitalInput, "SetupAlarmResetDigitalInput", "Select input");
                    }

                    // The end-limit input warning is hidden once IsDigitalInputFree(2) reports
                    // that input free again.
                    if (DigitalInputsHandler.IsDigitalInputFree(2) == true)
                    {
                        this.CheckBoxDigitalInputConfigureWarning.Visibility = Visibility.Hidden;
                    }
                }
            }

        }
        /// <summary>
        /// Changing the type clears the chosen input, because which inputs are offered depends on
        /// the type. It then rebuilds the input list through UpdateAlarmReset, with the warning on
        /// the input box reset.
        /// </summary>
        private void ComboBoxAlarmResetDigitalInputType_UCEvent(object sender, CustomisedComboBox.UCEventArgs e)
        {
            CustomisedComboBox comboBoxTemp = sender as CustomisedComboBox;
            if (comboBoxAlarmResetDigitalInputType_Disabled == false)
            {
                
                if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_Selected)
                {
                    DigitalInputsTypes digitalInputTypeToSet = comboBoxTemp.ComboBox.SelectedItem as DigitalInputsTypes;
                    if (digitalInputTypeToSet != null)
                    {
                        long digitalInputTypeId = digitalInputTypeToSet.DigitalInputTypeId;
                        if (digitalInputTypeId > 0)
                        {
                            ConfigSetupHandler.SetAlarmResetDigitalInputTypeId(App.ConfigurationEditId, digitalInputTypeId);
                            ValidationsHandler.SetValueByName("SetupAlarmResetDigitalInputType", true);

                            ConfigSetupHandler.SetAlarmResetDigitalInputId(App.ConfigurationEditId, -1);
                            ValidationsHandler.SetValueByName("SetupAlarmResetDigitalInput", false);


                            // reset input in configuration file
                            DigitalInputsHandler.SaveAlarmResetInput(0, false); // must not be digitalInputId due to dependensies of updating free input combo box

                            this.ComboBoxAlarmResetDigitalInput.Warning = false; // reset
                            this.UpdateAlarmReset();
                        }
                    }

                }
                else if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_DropDownClosed)
                {
                    ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxAlarmResetDigitalInputType, "SetupAlarmResetDigitalInputType", "Select signal type");
                }
            }
        }


        #endregion

        #region Text Box Methods


        /// <summary>
        /// Accepts letters and digits as Char.IsLetterOrDigit defines them, so non-ASCII letters
        /// pass, plus space, '-', '.' and '_'. For example 'ä' and '7' pass, while '#' and '/'
        /// fail.
        /// </summary>
        private bool isValidCharacter(char element)
        {
            bool isValidCharacter = false;
            if (Char.IsLetterOrDigit(element) || element == ' ' || element == '-' || element == '.' || element == '_')
            {
                isValidCharacter = true;
            }
            return isValidCharacter;
        }

        /// <summary>
        /// Re-entry guards for the two ratio handlers, which call each other so that editing one
        /// checks the other again. Trace: Ratio1 raises its guard and calls Ratio2. Ratio2 runs,
        /// raises its guard and calls Ratio1, which skips its body and lowers its own guard. Ratio2
        /// then lowers its guard, and Ratio1 lowers its own. Each body runs once per lost focus.
        /// </summary>
        bool textBoxRatio1_Disabled = false;
        bool textBoxRatio2_Disabled = false;


        /// <summary>
        /// Stores ratio 1, then checks it against its unit range and against the stored ratio 2,
        /// which it must not fall below. When it passes, ratio 2 is read from its box and checked
        /// again, and stored only if it passes too. Example: ratio 1 = 100 with stored ratio 2 = 1
        /// passes when the range allows both values; ratio 1 = 5 with stored ratio 2 = 10 fails.
        /// </summary>
        private void TextBoxRatio1_LostFocus(object sender, RoutedEventArgs e)
        {
            if (textBoxRatio1_Disabled == false)
            {
                // set value
                long ratio1 = ConvertHandler.ConvertText2Long(this.TextBoxRatio1.TextBoxText);
                if (ratio1 != ConfigSetupHandler.GetUnitRatio1(App.ConfigurationEditId))
                {
                    PreferenceHandler.SetPreference("Configuration.Status", "Edit");
                }
                ConfigSetupHandler.SetUnitRatio1(App.ConfigurationEditId, ratio1);


                // check value
                if (MinMaxHandler.IsValueBetweenMinMax("SetupRatio1", ratio1, MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId) == true) // unit specific min max
                {
                    if (ratio1 < ConfigSetupHandler.GetUnitRatio2(App.ConfigurationEditId)) // Ratio 1 must always be greater than or equal to Ratio 2
                    {
                        ValidationsHandler.SetValueByName("SetupRatio1", false);
                    }
                    else
                    {
                        ValidationsHandler.SetValueByName("SetupRatio1", true);

                        // check value: dependent on ratio1 value
                        long ratio2 = ConvertHandler.ConvertText2Long(this.TextBoxRatio2.TextBoxText);
                        if (MinMaxHandler.IsValueBetweenMinMax("SetupRatio2", ratio2, MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId) == true)
                        {
                            if (ratio2 > ConfigSetupHandler.GetUnitRatio1(App.ConfigurationEditId))
                            {
                                ValidationsHandler.SetValueByName("SetupRatio2", false);
                            }
                            else
                            {
                                ConfigSetupHandler.SetUnitRatio2(App.ConfigurationEditId, ratio2);
                                ValidationsHandler.SetValueByName("SetupRatio2", true);
                            }
                        }
                        else
                        {
                            ValidationsHandler.SetValueByName("SetupRatio2", false);
                        }

                    }
                }
                else
                {
                    ValidationsHandler.SetValueByName("SetupRatio1", false);
                }

                // The tooltip minimum is raised to the stored ratio 2 when that is larger. With a
                // range minimum of 1 and ratio 2 = 10 it shows "Min. 10".
                long min = MinMaxHandler.GetMin("SetupRatio1", MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId);
                long max = MinMaxHandler.GetMax("SetupRatio1", MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId);

                long valueRatio2 = ConfigSetupHandler.GetUnitRatio2(App.ConfigurationEditId);
                if (valueRatio2 > min)
                {
                    min = valueRatio2;
                }

                string ratio1min = CultureHandler.GetText("Min.") + " " + min.ToString();
                string ratio1max = CultureHandler.GetText("Max.") + " " + max.ToString();
                ValidationsHandler.CheckStyleCustomisedTextBox(this, this.TextBoxRatio1, "SetupRatio1", ratio1min + "\n" + ratio1max);


                // update text box
                textBoxRatio1_Disabled = true;
                this.TextBoxRatio2_LostFocus(null, null);
            }
            textBoxRatio1_Disabled = false;
        }

        /// <summary>
        /// Mirrors the ratio 1 handler: ratio 2 must be within its range and must not be above the
        /// stored ratio 1.
        /// </summary>
        private void TextBoxRatio2_LostFocus(object sender, RoutedEventArgs e)
        {
            if (textBoxRatio2_Disabled == false)
            {
                // set value
                long ratio2 = ConvertHandler.ConvertText2Long(this.TextBoxRatio2.TextBoxText);
                if (ratio2 != ConfigSetupHandler.GetUnitRatio2(App.ConfigurationEditId))
                {
                    PreferenceHandler.SetPreference("Configuration.Status", "Edit");
                }
                ConfigSetupHandler.SetUnitRatio2(App.ConfigurationEditId, ratio2);

                // check value
                if (MinMaxHandler.IsValueBetweenMinMax("SetupRatio2", ratio2, MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId) == true) // value is between min max
                {
                    if (ratio2 > ConfigSetupHandler.GetUnitRatio1(App.ConfigurationEditId)) // Ratio 2 must always be smaller than or equal to Ratio 1
                    {
                        ValidationsHandler.SetValueByName("SetupRatio2", false);
                    }
                    else
                    {
                        ValidationsHandler.SetValueByName("SetupRatio2", true);

                        // check value: dependent on ratio1 value
                        long ratio1 = ConvertHandler.ConvertText2Long(this.TextBoxRatio1.TextBoxText);
                        if (MinMaxHandler.IsValueBetweenMinMax("SetupRatio1", ratio1, MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId) == true)
                        {
                            if (ratio1 < ConfigSetupHandler.GetUnitRatio2(App.ConfigurationEditId))
                            {
                                ValidationsHandler.SetValueByName("SetupRatio1", false);
                            }
                            else
                            {
                                ConfigSetupHandler.SetUnitRatio1(App.ConfigurationEditId, ratio1);
                                ValidationsHandler.SetValueByName("SetupRatio1", true);
                            }
                        }
                        else
                        {
                            ValidationsHandler.SetValueByName("SetupRatio1", false);
                        }

                    }
                }
                else
                {
                    ValidationsHandler.SetValueByName("SetupRatio2", false);
                }



                long min = MinMaxHandler.GetMin("SetupRatio2", MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId);
                long max = MinMaxHandler.GetMax("SetupRatio2", MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId);

                // The tooltip maximum is lowered to ratio 1 only when ratio 1 is set (not
                // long.MinValue) and below the range maximum. For example, ratio 1 = 50 with a
                // range maximum of 1000 shows "Max. 50".
                long valueRatio1 = ConfigSetupHandler.GetUnitRatio1(App.ConfigurationEditId);
                if (valueRatio1 > long.MinValue && valueRatio1 < max)
                {
                    max = valueRatio1;
                }

                string ratio2min = CultureHandler.GetText("Min.") + " " + min.ToString();
                string ratio2max = CultureHandler.GetText("Max.") + " " + max.ToString();
                ValidationsHandler.CheckStyleCustomisedTextBox(this, this.TextBoxRatio2, "SetupRatio2", ratio2min + "\n" + ratio2max);

                // update text box
                textBoxRatio2_Disabled = true;
                this.TextBoxRatio1_LostFocus(null, null);
            }
            textBoxRatio2_Disabled = false;
        }

        /// <summary>
        /// Stores the circumference even when it is out of range, then checks it against the range
        /// for App.CurrentUnitsPositionFixedId. Only a valid value refreshes the unit panels. The
        /// tooltip shows min and max followed by the fixed position unit text.
        /// </summary>
        private void TextBoxCircumference_LostFocus(object sender, RoutedEventArgs e)
        {
            // set value
            long circumference = ConvertHandler.ConvertText2Long(this.TextBoxCircumference.TextBoxText);
            if (circumference != ConfigSetupHandler.GetUnitCircumference(App.ConfigurationEditId))
            {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
            }
            ConfigSetupHandler.SetUnitCircumference(App.ConfigurationEditId, circumference);

            // check value
            if (MinMaxHandler.IsValueBetweenMinMax("SetupCircumference", circumference, MinMaxHandler.Units.Position, App.CurrentUnitsPositionFixedId) == true) // unit specific min max
            {
                ValidationsHandler.SetValueByName("SetupCircumference", true);
                this.UpdateUnits();
            }
            else
            {
                ValidationsHandler.SetValueByName("SetupCircumference", false);
            }

            string min = CultureHandler.GetText("Min.") + " " + MinMaxHandler.GetMin("SetupCircumference", MinMaxHandler.Units.Position, App.CurrentUnitsPositionFixedId)+ " " +CultureHandler.GetUnitText("#positionfixed#");
            string max = CultureHandler.GetText("Max.") + " " + MinMaxHandler.GetMax("SetupCircumference", MinMaxHandler.Units.Position, App.CurrentUnitsPositionFixedId)+ " " + CultureHandler.GetUnitText("#positionfixed#");
            ValidationsHandler.CheckStyleCustomisedTextBox(this, this.TextBoxCircumference, "SetupCircumference", min + "\n" + max);

        }

        /// <summary>
        /// While the pinion wheel panel is shown, a non-empty module claims the zero-position input
        /// and sets external zero set. An empty module releases both and clears the three zero-set
        /// timing values (stored as long.MinValue and marked invalid). The range check follows, and
        /// a valid module refreshes the unit panels.
        /// </summary>
        private void TextBoxPinionWheelModule_LostFocus(object sender, RoutedEventArgs e)
        {
            // set value
            long pinionWheelModule = ConvertHandler.ConvertText2Long(this.TextBoxPinionWheelModule.TextBoxText);
            if (pinionWheelModule != ConfigSetupHandler.GetUnitPinionWheelModule(App.ConfigurationEditId))
            {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
            }
            ConfigSetupHandler.SetUnitPinionWheelModule(App.ConfigurationEditId, pinionWheelModule);

            if (this.StackPanelUnitsPinionWheelModule.Visibility == Visibility.Visible)  // pinion wheel module is used for the current connection
            {
                if (this.TextBoxPinionWheelModule.TextBoxText != "")
                {
                    DigitalInputsHandler.SaveZeroPositionInput(true);
                    ConfigEndLimitsHandler.SetExternalZeroSet(App.ConfigurationEditId, true);
                }
                else
                {
                    DigitalInputsHandler.SaveZeroPositionInput(false);
                    ConfigEndLimitsHandler.SetExternalZeroSet(App.ConfigurationEditId, false);

                    ValidationsHandler.SetValueByName("ZeroSetSinglePulseDuration", false);
                    ValidationsHandler.SetValueByName("ZeroSetEnablePulseProlognation", false);
                    ValidationsHandler.SetValueByName("ZeroSetEnableInactiveDuration", false);

                    ConfigEndLimitsHandler.SetZeroSetSinglePulseDuration(App.ConfigurationEditId, long.MinValue);
                    ConfigEndLimitsHandler.SetZeroSetEnablePulseProlognation(App.ConfigurationEditId, long.MinValue);
                    ConfigEndLimitsHandler.SetZeroSetEnableInactiveDuration(App.ConfigurationEditId, long.MinValue);
                }
            }


            // check value
            if (MinMaxHandler.IsValueBetweenMinMax("SetupPinionWheelModule", pinionWheelModule, MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId) == true) // unit specific min max
            {
                ValidationsHandler.SetValueByName("SetupPinionWheelModule", true);
                this.UpdateUnits();
            }
            else
            {
                ValidationsHandler.SetValueByName("SetupPinionWheelModule", false);
            }

            string min = CultureHandler.GetText("Min.") + " " + MinMaxHandler.GetMin("SetupPinionWheelModule", MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId);
            string max = CultureHandler.GetText("Max.") + " " + MinMaxHandler.GetMax("SetupPinionWheelModule", MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId);
            ValidationsHandler.CheckStyleCustomisedTextBox(this, this.TextBoxPinionWheelModule, "SetupPinionWheelModule", min + "\n" + max);

        }

        /// <summary>
        /// The upper bound is not the MinMaxHandler maximum but GetMaxPosition for the current
        /// end-limit unit, so it follows the ratio. For example, a unit maximum of 3600 degrees
        /// with ratio 1 = 10 and ratio 2 = 1 allows at most 3600 * 1 / 10 = 360.
        /// </summary>
        private void TextBoxHysteresisPosition_LostFocus(object sender, RoutedEventArgs e)
        {
            // set value
            long position = ConvertHandler.ConvertText2Long(this.TextBoxHysteresisPosition.TextBoxText);
            if (position != ConfigSetupHandler.GetHysteresisPosition(App.ConfigurationEditId))
            {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
            }
            ConfigSetupHandler.SetHysteresisPosition(App.ConfigurationEditId, position);

            long maxPosition = GetMaxPosition(App.CurrentUnitsEndLimitsId);

            // check value
            if (position >= MinMaxHandler.GetMin("SetupHysteresisPosition", MinMaxHandler.Units.Position, App.CurrentUnitsEndLimitsId) && position <= maxPosition) // unit specific min max
            {
                ValidationsHandler.SetValueByName("SetupHysteresisPosition", true);
                UpdateHysteresis();
            }
            else
            {
                ValidationsHandler.SetValueByName("SetupHysteresisPosition", false);
            }

            string min = CultureHandler.GetText("Min.") + " " + MinMaxHandler.GetMin("SetupHysteresisPosition", MinMaxHandler.Units.Position, App.CurrentUnitsEndLimitsId) + " " +CultureHandler.GetUnitText("#positionEndLimits#");
            string max = CultureHandler.GetText("Max.") + " " + maxPosition.ToString()+ " " + CultureHandler.GetUnitText("#positionEndLimits#");
            ValidationsHandler.CheckStyleCustomisedTextBox(this, this.TextBoxHysteresisPosition, "SetupHysteresisPosition", min + "\n" + max);
        }

        /// <summary>
        /// Checked against the no-unit range. Unlike the other hysteresis handlers, a valid value
        /// triggers no section refresh.
        /// </summary>
        private void TextBoxMaxAcknowledges_LostFocus(object sender, RoutedEventArgs e)
        {
            // set value
            long acknowledges = ConvertHandler.ConvertText2Long(this.TextBoxMaxAcknowledges.TextBoxText);
            if (acknowledges != ConfigSetupHandler.GetMaxAcknowledges(App.ConfigurationEditId))
            {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
            }
            ConfigSetupHandler.SetMaxAcknowledges(App.ConfigurationEditId, acknowledges);

            // check value
            if (MinMaxHandler.IsValueBetweenMinMax("SetupMaxAcknowledges", acknowledges, MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId) == true) // unit specific min max
            {
                ValidationsHandler.SetValueByName("SetupMaxAcknowledges", true);
            }
            else
            {
                ValidationsHandler.SetValueByName("SetupMaxAcknowledges", false);
            }

            string min = CultureHandler.GetText("Min.") + " " + MinMaxHandler.GetMin("SetupMaxAcknowledges", MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId);
            string max = CultureHandler.GetText("Max.") + " " + MinMaxHandler.GetMax("SetupMaxAcknowledges", MinMaxHandler.Units.NoUnit, App.CurrentUnitsNoUnitId);
            ValidationsHandler.CheckStyleCustomisedTextBox(this, this.TextBoxMaxAcknowledges, "SetupMaxAcknowledges", min + "\n" + max);
        }

        /// <summary>
        /// Checked against the percent range for App.CurrentUnitsPercentId. A valid value refreshes
        /// the hysteresis section, and the tooltip adds the percent unit text.
        /// </summary>
        private void TextBoxHysteresisSpeedAcc_LostFocus(object sender, RoutedEventArgs e)
        {
            // set value
            long speedAcc = ConvertHandler.ConvertText2Long(this.TextBoxHysteresisSpeedAcc.TextBoxText);
            if (speedAcc != ConfigSetupHandler.GetHysteresisSpeedAcc(App.ConfigurationEditId))
            {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
            }
            ConfigSetupHandler.SetHysteresisSpeedAcc(App.ConfigurationEditId, speedAcc);

            // check value
            if (MinMaxHandler.IsValueBetweenMinMax("SetupHysteresisSpeedAcc", speedAcc, MinMaxHandler.Units.Percent, App.CurrentUnitsPercentId) == true) // unit specific min max
            {
                ValidationsHandler.SetValueByName("SetupHysteresisSpeedAcc", true);
                this.UpdateHysteresis();
            }
            else
            {
                ValidationsHandler.SetValueByName("SetupHysteresisSpeedAcc", false);
            }

            string min = CultureHandler.GetText("Min.") + " " + MinMaxHandler.GetMin("SetupHysteresisSpeedAcc", MinMaxHandler.Units.Percent, App.CurrentUnitsPercentId) + " " +CultureHandler.GetUnitText("#percent#");
            string max = CultureHandler.GetText("Max.") + " " + MinMaxHandler.GetMax("SetupHysteresisSpeedAcc", MinMaxHandler.Units.Percent, App.CurrentUnitsPercentId) + " " + CultureHandler.GetUnitText("#percent#");
            ValidationsHandler.CheckStyleCustomisedTextBox(this, this.TextBoxHysteresisSpeedAcc, "SetupHysteresisSpeedAcc", min + "\n" + max);
        }

        #endregion

        #region SignalOutput

        /// <summary>
        /// Either way, the stored output type is cleared to -1. Ticking marks the type as required
        /// (invalid until chosen), and unticking marks it as not needed. UpdateSignalOutput then
        /// shows or hides the type panel.
        /// </summary>
        private void CheckBoxSignalOutput_Click(object sender, RoutedEventArgs e)
        {
            if (checkBoxSignalOutput_Disabled == false)
            {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");

                if (this.CheckBoxSignalOutput.IsChecked == true)
                {
                    ConfigSetupHandler.SetDigitalOutputTypeId(App.ConfigurationEditId, -1);
                    ValidationsHandler.SetValueByName("SetupSignalDigitalOutputType", false); // must be selected for valid configuration
                }
                else
                {
                    ConfigSetupHandler.SetDigitalOutputTypeId(App.ConfigurationEditId, -1);
                    ValidationsHandler.SetValueByName("SetupSignalDigitalOutputType", true); // not needed
                }


                UpdateSignalOutput();
            }
        }


        #endregion

        #region StatusMonitoring

        /// <summary>
        /// Ticking only marks the type as required; the type itself is stored when it is chosen in
        /// the combo. Unticking also clears the stored type.
        /// </summary>
        private void CheckBoxStatusMonitoring_Click(object sender, RoutedEventArgs e)
        {
            if (checkBoxStatusMonitoring_Disabled == false)
            {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");

                if (this.CheckBoxStatusMonitoring.IsChecked == true)
                {
                    ValidationsHandler.SetValueByName("SetupStatusMonitoringType", false); // must be selected for valid configuration
                }
                else
                {
                    ValidationsHandler.SetValueByName("SetupStatusMonitoringType", true); // not needed
                    ConfigSetupHandler.SetStatusMonitoringTypeId(App.ConfigurationEditId, -1);
                }


                UpdateStatusMonitoring();
            }
        }
        #endregion

        #region AlarmReset
        // CheckBoxAlarmResetDigitalInput
        private void CheckBoxAlarmResetDigitalInput_Click(object sender, RoutedEventArgs e)
        {

            // configuration log
            PreferenceHandler.SetPreference("Configuration.Status", "Edit");

            // checkbox
            if (this.CheckBoxAlarmResetDigitalInput.IsChecked == false)
            {
                // Unticking drops the reset input entirely: both validations pass, both ids become
                // -1 and the input is released. Ticking makes both choices required.
                // InitAlarmReset then syncs the panel and both lists again.
                ValidationsHandler.SetValueByName("SetupAlarmResetDigitalInput", true);
                ValidationsHandler.SetValueByName("SetupAlarmResetDigitalInputType", true);
                ConfigSetupHandler.SetAlarmResetDigitalInputId(App.ConfigurationEditId, -1);
                ConfigSetupHandler.SetAlarmResetDigitalInputTypeId(App.ConfigurationEditId, -1);

                DigitalInputsHandler.SaveAlarmResetInput(0, false);
            }
            else
            {
                ValidationsHandler.SetValueByName("SetupAlarmResetDigitalInput", false);
                ValidationsHandler.SetValueByName("SetupAlarmResetDigitalInputType", false);
            }
            this.InitAlarmReset();
        }
        // CheckBoxAlarmResetAutomaticEndLimits
        private void CheckBoxAlarmResetAutomaticEndLimits_Click(object sender, RoutedEventArgs e)
        {
            // configuration log
            PreferenceHandler.SetPreference("Configuration.Status", "Edit");

            // checkbox
            if (this.CheckBoxAlarmResetAutomaticEndLimits.IsChecked == true)
            {
                // checkbox database update
                ConfigSetupHandler.SetAlarmResetAutomaticEndLimits(App.ConfigurationEditId, true);
            }
            else
            {
                // checkbox database update
                ConfigSetupHandler.SetAlarmResetAutomaticEndLimits(App.ConfigurationEditId, false);
            }

            // InitAlarmReset reloads the section from storage, so the boxes and panels show
            // exactly what was just stored; the power-cycle handlers below end the same way.
            InitAlarmReset();
        }
        // CheckBoxAlarmResetPowerCycle
        private void CheckBoxAlarmResetPowerCycleStandstill_Click(object sender, RoutedEventArgs e)
        {
            // configuration log
            PreferenceHandler.SetPreference("Configuration.Status", "Edit");

            // checkbox
            if (this.CheckBoxAlarmResetPowerCycleStandstill.IsChecked == true)
            {
                // checkbox database update
                ConfigSetupHandler.SetAlarmResetPowerCycleStandstill(App.ConfigurationEditId, true);
            }
            else
            {
                // checkbox database update
                ConfigSetupHandler.SetAlarmResetPowerCycleStandstill(App.ConfigurationEditId, false);
            }

            InitAlarmReset();
        }
        private void CheckBoxAlarmResetPowerCycleOverspeed_Click(object sender, RoutedEventArgs e)
        {
            // configuration log
            PreferenceHandler.SetPreference("Configuration.Status", "Edit");

            // checkbox
            if (this.CheckBoxAlarmResetPowerCycleOverspeed.IsChecked == true)
            {
                // checkbox database update
                ConfigSetupHandler.SetAlarmResetPowerCycleOverspeed(App.ConfigurationEditId, true);
            }
            else
            {
                // checkbox database update
                ConfigSetupHandler.SetAlarmResetPowerCycleOverspeed(App.ConfigurationEditId, false);
            }

            InitAlarmReset();
        }
        private void CheckBoxAlarmResetPowerCycleAcceleration_Click(object sender, RoutedEventArgs e)
        {
            // configuration log
            PreferenceHandler.SetPreference("Configuration.Status", "Edit");

            // checkbox
            if (this.CheckBoxAlarmResetPowerCycleAcceleration.IsChecked == true)
            {
                // checkbox database update
                ConfigSetupHandler.SetAlarmResetPowerCycleAcceleration(App.ConfigurationEditId, true);
            }
            else
            {
                // checkbox database update
                ConfigSetupHandler.SetAlarmResetPowerCycleAcceleration(App.ConfigurationEditId, false);
            }

            InitAlarmReset();
        }

        #endregion

        #region endlimits

        /// <summary>
        /// Acts only on a real change away from zero position: it stores false, releases the
        /// zero-position input and queues an end-limits preset. The units, alarm reset and help
        /// sections are refreshed on every unguarded call, because the pinion wheel field and the
        /// help text depend on the end-limit type.
        /// </summary>
        private void RadioButtonEndLimitsOperationalRange_Checked(object sender, RoutedEventArgs e)
        {
            if (radioButtonEndLimits_Disabled == false)
            {
                // endLimits + zero position off
                if (ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId) == true)
                {
                    // configuration log
                    PreferenceHandler.SetPreference("Configuration.Status", "Edit");

                    // database update
                    ConfigSetupHandler.SetZeroPosition(App.ConfigurationEditId, false);

                    // if zero position was changed update input ports for external zero position setting
                    DigitalInputsHandler.SaveZeroPositionInput(false);


                    // update
                    this.Dispatcher.BeginInvoke(new Action(() => MainWindow.Instance.pageMain_Configuration.configurationStepEndLimits.Preset()), System.Windows.Threading.DispatcherPriority.Background);
                }
                UpdateUnits();
                UpdateAlarmReset();
                UpdateHelp();
            }
        }


        /// <summary>
        /// On a change to zero position the flag is stored. The zero-position input is claimed only
        /// when a pinion wheel module is already stored; TextBoxPinionWheelModule_LostFocus claims
        /// or releases it later as the module is entered or cleared.
        /// </summary>
        private void RadioButtonEndLimitsZeroPosition_Checked(object sender, RoutedEventArgs e)
        {
            if (radioButtonEndLimits_Disabled == false)
            {
                // endLimits + zero position on
                if (ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId) == false)
                {
                    // configuration log
                    PreferenceHandler.SetPreference("Configuration.Status", "Edit");

                    // database update
                    ConfigSetupHandler.SetZeroPosition(App.ConfigurationEditId, true);

                    // if zero position was changed update input ports for external zero position setting
                    if (ConfigSetupHandler.GetUnitPinionWheelModule(App.ConfigurationEditId) != long.MinValue)
                    {
                        DigitalInputsHandler.SaveZeroPositionInput(true);
                    }

                    // update
                    this.Dispatcher.BeginInvoke(new Action(() => MainWindow.Instance.pageMain_Configuration.configurationStepEndLimits.Preset()), System.Windows.Threading.DispatcherPriority.Background);
                }
                UpdateUnits();
                UpdateAlarmReset();
                UpdateHelp();
            }
        }

        #endregion

        #region Direction

        /// <summary>
        /// Stores the direction and copies it into App.CurrentDirectionId. It queues
        /// PresetDirection on the overspeed and acceleration steps, which run after this handler
        /// returns, while the culture is re-initialised at once.
        /// </summary>
        private void RadioButtonDirectionRotation_Checked(object sender, RoutedEventArgs e)
        {
            if (radioButtonDirection_Disabled == false)
            {
                // configuration log
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");

                // database update
                long directionId = (long)DirectionsHandler.Directions.Rotation;
                ConfigSetupHandler.SetDirectionId(App.ConfigurationEditId, directionId);                
                App.CurrentDirectionId = directionId;


                //  update
                this.Dispatcher.BeginInvoke(new Action(() => MainWindow.Instance.pageMain_Configuration.configurationStepOverspeed.PresetDirection()), System.Windows.Threading.DispatcherPriority.Background);

                this.Dispatcher.BeginInvoke(new Action(() => MainWindow.Instance.pageMain_Configuration.configurationStepAcceleration.PresetDirection()), System.Windows.Threading.DispatcherPriority.Background);

                CultureHandler.Init();
            }
        }

        /// <summary>
        /// Same steps as the rotation handler, with the vertical id; the horizontal handler below
        /// follows the same pattern.
        /// </summary>
        private void RadioButtonDirectionVertical_Checked(object sender, RoutedEventArgs e)
        {
            if (radioButtonDirection_Disabled == false)
            {
                // configuration log
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");

                // database update
                long directionId = (long)DirectionsHandler.Directions.Vertical;
                ConfigSetupHandler.SetDirectionId(App.ConfigurationEditId, directionId);
                App.CurrentDirectionId = directionId;

                // update
                this.Dispatcher.BeginInvoke(new Action(() => MainWindow.Instance.pageMain_Configuration.configurationStepOverspeed.PresetDirection()), System.Windows.Threading.DispatcherPriority.Background);

                this.Dispatcher.BeginInvoke(new Action(() => MainWindow.Instance.pageMain_Configuration.configurationStepAcceleration.PresetDirection()), System.Windows.Threading.DispatcherPriority.Background);

                CultureHandler.Init();
            }
        }
        private void RadioButtonDirectionHorizontal_Checked(object sender, RoutedEventArgs e)
        {
            if (radioButtonDirection_Disabled == false)
            {
                // configuration log
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");

                // database update
                long directionId = (long)DirectionsHandler.Directions.Horizontal;
                ConfigSetupHandler.SetDirectionId(App.ConfigurationEditId, directionId);
                App.CurrentDirectionId = directionId;

                // update
                this.Dispatcher.BeginInvoke(new Action(() => MainWindow.Instance.pageMain_Configuration.configurationStepOverspeed.PresetDirection()), System.Windows.Threading.DispatcherPriority.Background);

                this.Dispatcher.BeginInvoke(new Action(() => MainWindow.Instance.pageMain_Configuration.configurationStepAcceleration.PresetDirection()), System.Windows.Threading.DispatcherPriority.Background);

                CultureHandler.Init();
            }
        }

        #endregion

        #endregion


        #region Methods to calculate configuration data from the connected encoder

        /// <summary>
        /// Calculate max. position [mm] or [degrees] dependent on user unit
        /// </summary>
        public static long GetMaxPosition(long positionId)
        {
            // Scales the unit's maximum position in the chosen unit by ratio 2 / ratio 1. Ratios
            // below 1, including the empty marker long.MinValue, count as 1. For example, an mm
            // maximum of 10000 with ratio 1 = 100 and ratio 2 = 1 gives 10000 * 1 / 100 = 100.
            // Integer division truncates, and units other than degrees, mm and steps return 0.
            long position = 0;
            long ratio1 = ConfigSetupHandler.GetUnitRatio1(App.ConfigurationEditId);
            if (ratio1 < 1)
            {
                ratio1 = 1;
            }
            long ratio2 = ConfigSetupHandler.GetUnitRatio2(App.ConfigurationEditId);
            if (ratio2 < 1)
            {
                ratio2 = 1;
            }

            if (UnitsHandler.GetValue(positionId, UnitsHandler.Units.Position) == "degrees")
            {
                // Multiplying before dividing keeps precision with small ratios: 7 * 3 / 2 = 10,
                // whereas 7 * (3 / 2) would give 7.
                position = (App.UnitMaxPositionDegrees * ratio2) / ratio1;
            }
            else if (UnitsHandler.GetValue(positionId, UnitsHandler.Units.Position) == "mm")
            {
                position = (App.UnitMaxPositionMm * ratio2) / ratio1;
            }
            else if (UnitsHandler.GetValue(positionId, UnitsHandler.Units.Position) == "steps")
            {
                position = (App.UnitMaxPositionSteps * ratio2) / ratio1;
            }


            return position;
        }

        /// <summary>
        /// Calculate max zero position [mm] or [degrees] dependent on user unit
        /// </summary>
        public static long GetMaxZeroPosition()
        {
            // Applies the same scaling for the end-limit unit. For mm the maximum is also
            // multiplied by the stored circumference, and a circumference of 0 or below, including
            // unset, leaves the result at 0.
            long zeroPosition = 0;
            long ratio1 = ConfigSetupHandler.GetUnitRatio1(App.ConfigurationEditId);
            if (ratio1 < 1)
            {
                ratio1 = 1;
            }
            long ratio2 = ConfigSetupHandler.GetUnitRatio2(App.ConfigurationEditId);
            if (ratio2 < 1)
            {
                ratio2 = 1;
            }

            if (UnitsHandler.GetValue(App.CurrentUnitsEndLimitsId, UnitsHandler.Units.Position) == "degrees")
            {
                zeroPosition = (App.UnitMaxZeroPositionDegrees * ratio2) / ratio1;
            }
            else if (UnitsHandler.GetValue(App.CurrentUnitsEndLimitsId, UnitsHandler.Units.Position) == "mm")
            {
                long circumference = ConfigSetupHandler.GetUnitCircumference(App.ConfigurationEditId);
                if (circumference > 0)
                {
                    // For example, a maximum of 10 with circumference 200 and ratios 1 and 1 gives
                    // 10 * 200 * 1 / 1 = 2000.
                    zeroPosition = (App.UnitMaxZeroPositionMm * circumference * ratio2) / (ratio1);
                }
            }
            else if (UnitsHandler.GetValue(App.CurrentUnitsEndLimitsId, UnitsHandler.Units.Position) == "steps")
            {
                zeroPosition = (App.UnitMaxZeroPositionSteps * ratio2) / ratio1;
            }

            return zeroPosition;
        }

        /// <summary>
        /// Calculate max. speed [round per minute] or [mm/s] dependent on user unit
        /// </summary>
        public static long GetMaxSpeed()
        {
            // In rpm the value is scaled by the ratio. In mm/s the maximum goes from revolutions
            // per minute to length per second: rpm * circumference * ratio 2 / (60 * ratio 1). For
            // example, 3000 rpm with circumference 200 and ratios 1 and 1 gives 600000 / 60 =
            // 10000. In steps/s the value is rpm * multiturn resolution / 60, without the ratio.
            long speed = 0;
            long ratio1 = ConfigSetupHandler.GetUnitRatio1(App.ConfigurationEditId);
            if (ratio1 < 1)
            {
                ratio1 = 1;
            }
            long ratio2 = ConfigSetupHandler.GetUnitRatio2(App.ConfigurationEditId);
            if (ratio2 < 1)
            {
                ratio2 = 1;
            }

            if (UnitsHandler.GetValue(App.CurrentUnitsSpeedId, UnitsHandler.Units.Speed) == "rpm")
            {
                speed = (App.UnitMaxSpeedRPM * ratio2) / ratio1;
            }
            else if (UnitsHandler.GetValue(App.CurrentUnitsSpeedId, UnitsHandler.Units.Speed) == "mm/s")
            {
                long circumference = ConfigSetupHandler.GetUnitCircumference(App.ConfigurationEditId);
                if (circumference > 0)
                {
                     speed = (App.UnitMaxSpeedRPM * circumference * ratio2) / (60 * ratio1);
                }
            }
            else if (UnitsHandler.GetValue(App.CurrentUnitsSpeedId, UnitsHandler.Units.Speed) == "steps/s")
            {
                speed = (App.UnitMaxSpeedRPM * App.UnitMultiturnResolution ) / 60; 
            }

            return speed;
        }

        /// <summary>
        /// Calculate max. acceleration [rad/s2] dependent on user unit
        /// </summary>
        public static long GetMaxAcceleration()
        {
            // For rad/s2, a data format version below 2 gives a fixed result; otherwise the unit
            // maximum is scaled by the ratio. mm/s2 and steps/s2 divide by 6.28 in floating point
            // and truncate to long. For example, mm/s2 with maximum 1000, circumference 314 and
            // ratios 1 and 1 gives 314000 / 6.28 = 50000.
            long acceleration = 0;
            long ratio1 = ConfigSetupHandler.GetUnitRatio1(App.ConfigurationEditId);
            if (ratio1 < 1)
            {
                ratio1 = 1;
            }
            long ratio2 = ConfigSetupHandler.GetUnitRatio2(App.ConfigurationEditId);
            if (ratio2 < 1)
            {
                ratio2 = 1;
            }

            if (UnitsHandler.GetValue(App.CurrentUnitsAccelerationId, UnitsHandler.Units.Acceleration) == "rad/s2")
            {
                if (ConfigSetupHandler.GetDataFormatVersion() < 2)
                {
                    // This fixed value is returned as it is, without the ratio scaling the newer
                    // format gets.
                    acceleration = 629;
                }
                else
                {
                    acceleration = (App.UnitMaxAccelerationRADS2 * ratio2) / ratio1;
                }
            }
            else if (UnitsHandler.GetValue(App.CurrentUnitsAccelerationId, UnitsHandler.Units.Acceleration) == "mm/s2")
            {
                long circumference = ConfigSetupHandler.GetUnitCircumference(App.ConfigurationEditId);
                if (circumference > 0)
                {
                     acceleration = (long)((App.UnitMaxAccelerationRADS2 * circumference * ratio2) / (6.28 * ratio1));

                }
            }
            else if (UnitsHandler.GetValue(App.CurrentUnitsAccelerationId, UnitsHandler.Units.Acceleration) == "steps/s2")
            {
                // steps/s2 does not apply the ratio, like steps/s in GetMaxSpeed.
                acceleration = (long)((App.UnitMaxAccelerationRADS2 * App.UnitMultiturnResolution) / 6.28);
                
            }

            return acceleration;
        }

        #endregion

        private void AlertOnTop_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
