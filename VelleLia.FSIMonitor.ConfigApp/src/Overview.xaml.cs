/*
 * Builds a read-only summary of the configuration selected by App.ConfigurationEditId. Init
 * records the configuration step being shown and then runs a fixed series of Init helpers. Each
 * helper reads its values through the config handlers, writes them into the row texts, and
 * switches that row's StackPanel and Border to Visible or Collapsed together. Most rows depend on
 * the id being positive and on bits of the stored function value. The standstill, end-limit,
 * overspeed and acceleration rows also depend on currentFunction, so later steps show more of the
 * earlier sections. Update only rebuilds language-dependent captions and leaves values and
 * visibility alone, so Init must run again when the configuration or step changes.
 */
using System.Windows;
using VelleLia.FSIMonitor.ConfigApp.DBModel;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaktionslogik für Overview.xaml
    /// </summary>
    public partial class Overview
    {
        /// <summary>
        /// Step the overview is shown for. Init assigns it before any helper runs. InitStandstill,
        /// InitEndLimits, InitOverspeed and InitAcceleration compare it against fixed lists of
        /// steps to decide whether their rows appear.
        /// </summary>
        private ConfigurationStepSetup.ConfigurationFunction currentFunction;

        /// <summary>
        /// At runtime the view starts at the Init step. None of the step lists checked by the
        /// standstill, end-limit, overspeed and acceleration helpers include that step, so all of
        /// those sections start collapsed.
        /// </summary>
        public Overview()
        {
            InitializeComponent();

            // In the designer, the App state and handlers are not queried, so the designer can
            // render the XAML without a configuration.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                // Uses the same entry point a caller uses later, so the first display and later
                // refreshes go through identical logic.
                Init(ConfigurationStepSetup.ConfigurationFunction.Init);
            }
        }

        /// <summary>
        /// Entry point for showing the overview at a given step. Calling it again re-reads all
        /// stored values and recomputes row visibility for the new step.
        /// </summary>
        public void Init(ConfigurationStepSetup.ConfigurationFunction myFunction)
        {
            // Must come before the helper calls, because the step-dependent helpers read this
            // field rather than taking the step as a parameter.
            currentFunction = myFunction;
            // The ratio and circumference rows come first. Both depend on the unit choices in App,
            // not on the current step.
            InitRatio();
            InitCircumference();
            InitPinionWheelModule();
            InitHysteresisPosition();
            InitMaxAcknowledges();
            InitHysteresisSpeedAcc();
            InitStandstill();
            InitEndLimits();
            InitOverspeed();
            InitAcceleration();
            InitSignalOutput();
            InitStatusMonitoringType();
            InitDigitalInputReset();
            InitAutomaticReset();
            InitPowerCycleReset();
        }

        /// <summary>
        /// Shows the stored ratio and decides whether the row is relevant. The row shows when at
        /// least one enabled function uses a unit other than the step-based one. Example: only bit
        /// 3 set with the end-limit unit "steps" keeps it collapsed. Bit 3 set with any other
        /// end-limit unit makes it visible.
        /// </summary>
        private void InitRatio()
        {
            // Starts hidden. Each of the three checks below can only turn it on, never off, so the
            // result is an OR over the enabled functions.
            var visibility = false;
            // A zero or negative id skips every lookup. The texts keep their previous content and
            // the row ends up collapsed.
            if (App.ConfigurationEditId > 0)
            {
                // Both ratio parts are read by id before visibility is known, so the texts are
                // filled even when the row stays hidden.
                long myUnitRatio1 = ConfigSetupHandler.GetUnitRatio1(App.ConfigurationEditId);
                long myUnitRatio2 = ConfigSetupHandler.GetUnitRatio2(App.ConfigurationEditId);
                // The two converted parts are joined with " : ". When the converter returns an
                // empty string for a part, that side of the colon is blank.
                TextBlockRatio_Setting.Text =
                    VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(myUnitRatio1) + " : " +
                    VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(myUnitRatio2);

                //visibility
                var function = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
                // Bit 2 is the standstill function. Its position unit comes from
                // App.CurrentUnitsStandstillId.
                if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 2))
                {
                    //standstill
                    var standstillUnit = UnitsHandler.GetValue(App.CurrentUnitsStandstillId, UnitsHandler.Units.Position);
                    // Exact string comparison against the unit value returned by
                    // UnitsHandler.GetValue.
                    if (standstillUnit != "steps")
                    {
                        visibility = true;
                    }
                }
                // Bit 3 is the end-limit function. It uses its own unit selection,
                // App.CurrentUnitsEndLimitsId.
                if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 3))
                {
                    //end limits
                    var endLimitsUnit = UnitsHandler.GetValue(App.CurrentUnitsEndLimitsId, UnitsHandler.Units.Position);
                    if (endLimitsUnit != "steps")
                    {
                        visibility = true;
                    }
                }
                // Speed and acceleration share one unit selection, so either bit triggers the same
                // check.
                if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 4) || VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 5))
                {
                    //speed and acceleration
                    var speedUnit = UnitsHandler.GetValue(App.CurrentUnitsSpeedId, UnitsHandler.Units.Speed);
                    // Compared against "steps/s" rather than "steps" because this lookup asks for
                    // the Speed unit kind.
                    if (speedUnit != "steps/s")
                    {
                        visibility = true;
                    }
                }
            }

            if (visibility)
            {
                StackPanelRatio.Visibility = Visibility.Visible;
                BorderRatio.Visibility = Visibility.Visible;
            }
            else
            {
                StackPanelRatio.Visibility = Visibility.Collapsed;
                BorderRatio.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Same structure as InitRatio, but the unit is resolved to a Units record through
        /// GetUnitId and GetDataByUnitId. The row shows when an enabled function's unit record has
        /// a UnitValue other than "NoLength". The value gets the unit suffix produced by
        /// CultureHandler.GetUnitText for " #positionfixed#".
        /// </summary>
        private void InitCircumference()
        {
            var visibility = false;
            if (App.ConfigurationEditId > 0)
            {
                // Read and formatted before visibility is decided, so the text is current whenever
                // the row does appear.
                long myCircumference = ConfigSetupHandler.GetUnitCircumference(App.ConfigurationEditId);
                TextBlockCircumference_Setting.Text =
                    VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(myCircumference) + CultureHandler.GetUnitText(" #positionfixed#");

                //visibility
                var function = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
                // Bit 2 (standstill) is checked against its position unit record.
                if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 2))
                {
                    //standstill
                    long standstillUnitId = UnitsHandler.GetUnitId(App.CurrentUnitsStandstillId, UnitsHandler.Units.Position);
                    // The id may not match any record. That case is handled by the null test on
                    // the next line.
                    Units standstillUnit = Units.GetDataByUnitId(standstillUnitId);
                    // A null record never enables the row. The && short-circuit also keeps
                    // UnitValue from being read on null.
                    if (standstillUnit != null && standstillUnit.UnitValue != "NoLength")
                    {
                        visibility = true;
                    }
                }
                // Bit 3 (end limits) uses the end-limit unit selection.
                if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 3))
                {
                    //end limits
                    long endLimitsUnitId = UnitsHandler.GetUnitId(App.CurrentUnitsEndLimitsId, UnitsHandler.Units.Position);
                    Units endLimitsUnit = Units.GetDataByUnitId(endLimitsUnitId);
                    if (endLimitsUnit != null && endLimitsUnit.UnitValue != "NoLength")
                    {
                        visibility = true;
                    }
                }
                // Speed and acceleration share one unit check. Either bit is enough.
                if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 4) || VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 5))
                {
                    //speed and acceleration
                    long speedUnitId = UnitsHandler.GetUnitId(App.CurrentUnitsSpeedId, UnitsHandler.Units.Speed);
                    Units speedUnit = Units.GetDataByUnitId(speedUnitId);
                    // The same null-safe test, applied to the speed unit record.
                    if (speedUnit != null && speedUnit.UnitValue != "NoLength")
                    {
                        visibility = true;
                    }
                }
            }

            // Panel and border are always switched together, so the separator line never shows
            // without its row.
            if (visibility)
            {
                StackPanelCircumference.Visibility = Visibility.Visible;
                BorderCircumference.Visibility = Visibility.Visible;
            }
            else
            {
                StackPanelCircumference.Visibility = Visibility.Collapsed;
                BorderCircumference.Visibility = Visibility.Collapsed;
            }
        }


        /// <summary>
        /// The pinion wheel module row requires all three conditions: VelleLia mode, zero position,
        /// and end limits enabled.
        /// </summary>
        private void InitPinionWheelModule()
        {
            // Stays false when the id is not positive. In that case the stored module is never
            // read.
            var visibility = false;
            if (App.ConfigurationEditId > 0)
            {
                // The value is formatted and written even when the row ends up collapsed.
                long myPinionWheelModule = ConfigSetupHandler.GetUnitPinionWheelModule(App.ConfigurationEditId);
                TextBlockPinionWheelModule_Setting.Text =
                    VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(myPinionWheelModule);

                //visibility
                var function = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
                // App.VelleLiaMode is tested first. When it is false, the && short-circuit skips
                // the GetZeroPosition query and the bit test.
                if (App.VelleLiaMode &&
                    ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId) &&
                    VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 3))
                {
                    visibility = true;
                }
            }

            if (visibility)
            {
                StackPanelPinionWheelModule.Visibility = Visibility.Visible;
                BorderPinionWheelModule.Visibility = Visibility.Visible;
            }
            else
            {
                StackPanelPinionWheelModule.Visibility = Visibility.Collapsed;
                BorderPinionWheelModule.Visibility = Visibility.Collapsed;
            }
        }


        /// <summary>
        /// Shows the end-limit hysteresis with its position unit suffix. The row is visible only
        /// when function bit 3 (end limits) is set.
        /// </summary>
        private void InitHysteresisPosition()
        {
            var visibility = false;
            if (App.ConfigurationEditId > 0)
            {
                // The caption is built from two localized parts. Update rebuilds it with the same
                // expression, so a language change keeps the same format.
                TextBlockHysteresisPosition.Text = CultureHandler.GetText("Hysteresis") + ", " + CultureHandler.GetText("End limits");
                long myHysteresisPosition = ConfigSetupHandler.GetHysteresisPosition(App.ConfigurationEditId);
                // The unit suffix token " #positionEndLimits#" is the same one the operating-range
                // row uses, so both rows show the same unit.
                TextBlockHysteresisPosition_Setting.Text =
                    VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(myHysteresisPosition) + CultureHandler.GetUnitText(" #positionEndLimits#");

                //visibility
                var function = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
                // No step check here. Once end limits are enabled, the hysteresis row shows at
                // every step.
                if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 3))
                {
                    //end limits
                    visibility = true;
                }
            }

            if (visibility)
            {
                StackPanelHysteresisPosition.Visibility = Visibility.Visible;
                BorderHysteresisPosition.Visibility = Visibility.Visible;
            }
            else
            {
                StackPanelHysteresisPosition.Visibility = Visibility.Collapsed;
                BorderHysteresisPosition.Visibility = Visibility.Collapsed;
            }
        }


        /// <summary>
        /// Shows the stored maximum number of acknowledges. Like the end-limit hysteresis row, it
        /// depends only on function bit 3 and not on the step.
        /// </summary>
        private void InitMaxAcknowledges()
        {
            var visibility = false;
            if (App.ConfigurationEditId > 0)
            {
                // Formatted through the same converter as the other numeric rows. No unit suffix
                // is appended.
                long myMaxAcknowledges = ConfigSetupHandler.GetMaxAcknowledges(App.ConfigurationEditId);
                TextBlockMaxAcknowledges_Setting.Text =
                    VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(myMaxAcknowledges);

                //visibility
                var function = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
                if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 3))
                {
                    //end limits
                    visibility = true;
                }
            }

            if (visibility)
            {
                StackPanelMaxAcknowledges.Visibility = Visibility.Visible;
                BorderMaxAcknowledges.Visibility = Visibility.Visible;
            }
            else
            {
                StackPanelMaxAcknowledges.Visibility = Visibility.Collapsed;
                BorderMaxAcknowledges.Visibility = Visibility.Collapsed;
            }
        }


        /// <summary>
        /// Shows the speed/acceleration hysteresis with a percent suffix. The row is visible when
        /// either bit 4 or bit 5 is set.
        /// </summary>
        private void InitHysteresisSpeedAcc()
        {
            var visibility = false;
            if (App.ConfigurationEditId > 0)
            {
                // Caption built the same way as in Update, which refreshes it after a language
                // change.
                TextBlockHysteresisSpeedAcc.Text = CultureHandler.GetText("Hysteresis") + ", " + CultureHandler.GetText("Speed and acceleration");
                long myHysteresisSpeedAcc = ConfigSetupHandler.GetHysteresisSpeedAcc(App.ConfigurationEditId);
                // The suffix is produced from the " #percent#" token by
                // CultureHandler.GetUnitText.
                TextBlockHysteresisSpeedAcc_Setting.Text =
                    VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(myHysteresisSpeedAcc) + CultureHandler.GetUnitText(" #percent#");

                //visibility
                var function = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
                // Either speed or acceleration monitoring needs this hysteresis, so the row is an
                // OR of the two bits.
                if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 4) ||
                    VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 5))
                {
                    //speed and acceleration
                    visibility = true;
                }
            }

            if (visibility)
            {
                StackPanelHysteresisSpeedAcc.Visibility = Visibility.Visible;
                BorderHysteresisSpeedAcc.Visibility = Visibility.Visible;
            }
            else
            {
                StackPanelHysteresisSpeedAcc.Visibility = Visibility.Collapsed;
                BorderHysteresisSpeedAcc.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Shows the standstill limits and their output. Two gates apply: function bit 2 must be
        /// set, and the step must be one of those listed below. Stored values are read only when
        /// bit 2 is set. Otherwise the texts keep their previous content while the row is
        /// collapsed.
        /// </summary>
        private void InitStandstill()
        {
            var visibility = false;
            if (App.ConfigurationEditId > 0)
            {
                // The function bits are fetched inside the id guard. Without a positive id the row
                // stays collapsed.
                var function = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
                if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 2))
                {
                    visibility = true;

                    // Three stored values are read per call: the maximum movement, the maximum
                    // movement time, and the output id whose name is shown.
                    long myMaximumMovement = ConfigStandstillHandler.GetMaximumMovement(App.ConfigurationEditId);
                    long myMaximumTimeMovement = ConfigStandstillHandler.GetMaximumTimeMovement(App.ConfigurationEditId);
                    long myDigitalOutputId = ConfigStandstillHandler.GetDigitalOutputId(App.ConfigurationEditId);
                    // The movement is always written first. The time is appended after it only
                    // when the converter gives it non-empty text.
                    TextBlockStandstill_Setting.Text = VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(myMaximumMovement) + CultureHandler.GetUnitText(" #positionStandstill#");
                    // Example: movement converts to text but time converts to "" gives only the
                    // movement and its unit. When both convert to text, the result is movement, ",
                    // ", then time with its unit.
                    if (VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(myMaximumTimeMovement) != "")
                    {
                        TextBlockStandstill_Setting.Text += ", " + VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(myMaximumTimeMovement) + CultureHandler.GetUnitText(" #time#");
                    }
                    // The name is resolved from the output id through
                    // DigitalOutputsHandler.GetName.
                    TextBlockStandstill_Output.Text = DigitalOutputsHandler.GetName(myDigitalOutputId);
                }
            }

            if (visibility)
            {
                // The standstill summary is listed for the EndLimits step and every step after it
                // in this list. It stays collapsed at all other steps, including Init.
                if (currentFunction == ConfigurationStepSetup.ConfigurationFunction.EndLimits ||
                    currentFunction == ConfigurationStepSetup.ConfigurationFunction.Overspeed ||
                    currentFunction == ConfigurationStepSetup.ConfigurationFunction.Acceleration ||
                    currentFunction == ConfigurationStepSetup.ConfigurationFunction.Acknowledge)
                {
                    StackPanelStandstill.Visibility = Visibility.Visible;
                    BorderStandstill.Visibility = Visibility.Visible;
                }
                else
                {
                    StackPanelStandstill.Visibility = Visibility.Collapsed;
                    BorderStandstill.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                StackPanelStandstill.Visibility = Visibility.Collapsed;
                BorderStandstill.Visibility = Visibility.Collapsed;
            }
        }


        /// <summary>
        /// Shows the end-limit outputs, the zero-set inputs and the operating range. The section is
        /// relevant when bit 3 is set or zero position is on. The captions differ between end-limit
        /// mode and zero-position mode. The zero-set details depend on the encoder's data format
        /// version: version 2 uses stored values, version 3 uses fixed texts. The rows are shown
        /// only at the Overspeed, Acceleration and Acknowledge steps.
        /// </summary>
        private void InitEndLimits()
        {
            // Stays false when neither bit 3 nor zero position applies, and also when the id is
            // not positive.
            var visibility = false;
            // Declared outside the id guard because the later visibility block compares it again.
            // With no positive id it stays 0, which matches neither version.
            long myDataFormatVersion = 0;
            if (App.ConfigurationEditId > 0)
            {
                var function = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
                // Taken from the encoder without an id. Update instead calls GetDataFormatVersion,
                // so the two methods may see the version from different sources.
                myDataFormatVersion = ConfigSetupHandler.GetDataFormatVersionFromEncoder();
                var zeroPosition = ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId);
                // Either condition alone enables the section. Example: bit 3 clear but zero
                // position on still fills and can show the end-limit rows.
                if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 3) || zeroPosition)
                {
                    visibility = true;
                    // Both output ids are read even when only one end limit is configured. The row
                    // count is decided later from GetCounts.
                    long myDigitalOutput1Id = ConfigEndLimitsHandler.GetDigitalOutput1Id(App.ConfigurationEditId);
                    long myDigitalOutput2Id = ConfigEndLimitsHandler.GetDigitalOutput2Id(App.ConfigurationEditId);
                    long myZeroSetDigitalInputId = ConfigEndLimitsHandler.GetZeroSetDigitalInputId(App.ConfigurationEditId);
                    long myZeroSetEnableDigitalInputId = ConfigEndLimitsHandler.GetZeroSetEnableDigitalInputId(App.ConfigurationEditId);
                    string my1Name = ConfigEndLimitsHandler.Get1Name(App.ConfigurationEditId);
                    string my2Name = ConfigEndLimitsHandler.Get2Name(App.ConfigurationEditId);

                    // Output names are filled here. The zero-set input texts written just below
                    // are replaced in both branches further down.
                    TextBlockEndLimits1_Output.Text = DigitalOutputsHandler.GetName(myDigitalOutput1Id);
                    TextBlockEndLimits2_Output.Text = DigitalOutputsHandler.GetName(myDigitalOutput2Id);

                    TextBlockZeroSet_Input.Text = DigitalInputsHandler.GetName(myZeroSetDigitalInputId);
                    TextBlockZeroSetEnable_Input.Text = DigitalInputsHandler.GetName(myZeroSetEnableDigitalInputId);

                    // In end-limit mode the stored names are appended. Example: a first-limit name
                    // of "Left" gives the localized "End limit 1" caption, then " - Left". An
                    // empty name leaves just the caption.
                    if (!zeroPosition)
                    {
                        TextBlockEndLimits1.Text = CultureHandler.GetText("End limit 1");
                        if (my1Name != "")
                        {
                            TextBlockEndLimits1.Text += " - " + my1Name;
                        }
                        TextBlockEndLimits2.Text = CultureHandler.GetText("End limit 2");
                        if (my2Name != "")
                        {
                            TextBlockEndLimits2.Text += " - " + my2Name;
                        }
                    }
                    else
                    {
                        // In zero-position mode the stored names are not shown. Only the bare
                        // captions are used.
                        TextBlockEndLimits1.Text = CultureHandler.GetText("End limit 1");
                        TextBlockEndLimits2.Text = CultureHandler.GetText("End limit 2");
                    }

                    // These stay empty for any data format version other than 2 or 3. The
                    // zero-position texts below then read as the caption, a blank value and " ms".
                    var zeroSetSinglePulseDuration = "";
                    var zeroSetMaximumPulseDuration = "";
                    var zeroSetDigitalInput = "";
                    var zeroSetEnableDigitalInput = "";
                    //zero set method
                    if (myDataFormatVersion == 2)
                    {
                        // Version 2 reads the single-pulse duration from the stored configuration.
                        // The maximum duration is the literal "1000". The input names come from
                        // the stored input ids.
                        long myZeroSetSinglePulseDuration = ConfigEndLimitsHandler.GetZeroSetSinglePulseDuration(App.ConfigurationEditId);
                        zeroSetSinglePulseDuration = myZeroSetSinglePulseDuration.ToString();
                        zeroSetMaximumPulseDuration = "1000";
                        zeroSetEnableDigitalInput = DigitalInputsHandler.GetName(ConfigEndLimitsHandler.GetZeroSetEnableDigitalInputId(App.ConfigurationEditId));
                        zeroSetDigitalInput = DigitalInputsHandler.GetName(ConfigEndLimitsHandler.GetZeroSetDigitalInputId(App.ConfigurationEditId));
                    }
                    else if (myDataFormatVersion == 3)
                    {
                        //if external zero set active, zeroset should be set, or better activated with timeout
                        zeroSetSinglePulseDuration = "1000";
                        // In version 3 no stored zero-set value is read. Both durations and both
                        // input names are literals, so stored zero-set settings do not affect
                        // these texts.
                        zeroSetMaximumPulseDuration = "4000";
                        zeroSetEnableDigitalInput = "F-DI2";
                        zeroSetDigitalInput = "F-DI2";
                    }

                    // End-limit mode relabels the two zero-set rows as end-limit set/enable rows.
                    // It uses fixed method texts and the literal input "F-DI2", and ignores the
                    // version-dependent strings built above.
                    if (!zeroPosition)
                    {
                        TextBlockZeroSet.Text = CultureHandler.GetText("End limit set");
                        TextBlockZeroSet_Setting.Text = CultureHandler.GetText("End limit set method") + " 1/2/3 s";
                        TextBlockZeroSetEnable.Text = CultureHandler.GetText("End limit enable set");
                        TextBlockZeroSetEnable_Setting.Text = CultureHandler.GetText("End limit set method") + " 5 s";

                        TextBlockZeroSet_Input.Text = "F-DI2";
                        TextBlockZeroSetEnable_Input.Text = "F-DI2";
                    }
                    else
                    {
                        // Zero-position mode uses the version-dependent strings. Example: version
                        // 2 with a stored single pulse of 500 gives the localized method text, "
                        // 500", then " ms". The enable row shows " 1000 ms".
                        TextBlockZeroSet_Setting.Text = CultureHandler.GetText("Zero set method") + " " + zeroSetSinglePulseDuration + " ms";
                        TextBlockZeroSetEnable_Setting.Text = CultureHandler.GetText("Zero set enable method") + " " + zeroSetMaximumPulseDuration + " ms";
                        TextBlockZeroSet_Input.Text = zeroSetDigitalInput;
                        TextBlockZeroSetEnable_Input.Text = zeroSetEnableDigitalInput;
                    }
                }


                // The operating-range row needs bit 3, zero position, and one of three steps. Zero
                // position alone, without bit 3, never shows it.
                if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 3))
                {
                    //end limits
                    if (zeroPosition &&
                        (currentFunction == ConfigurationStepSetup.ConfigurationFunction.Overspeed ||
                         currentFunction == ConfigurationStepSetup.ConfigurationFunction.Acceleration ||
                         currentFunction == ConfigurationStepSetup.ConfigurationFunction.Acknowledge)
                    )
                    {
                        // The value is printed with ToString directly, not through
                        // ConvertMinLong2EmptySpace as the other numeric rows are.
                        TextBlockEndLimitsOperatingRange_Setting.Text = ConfigEndLimitsHandler.GetOpRZeroPosition(App.ConfigurationEditId).ToString() + CultureHandler.GetUnitText(" #positionEndLimits#");

                        // The caption is set only when the row is about to be shown. Update does
                        // not refresh it.
                        TextBlockEndLimitsOperatingRange.Text = CultureHandler.GetText("End limits, operating range");

                        StackPanelEndLimitsOperatingRange.Visibility = Visibility.Visible;
                        BorderEndLimitsOperatingRange.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        StackPanelEndLimitsOperatingRange.Visibility = Visibility.Collapsed;
                        BorderEndLimitsOperatingRange.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    StackPanelEndLimitsOperatingRange.Visibility = Visibility.Collapsed;
                    BorderEndLimitsOperatingRange.Visibility = Visibility.Collapsed;
                }
            }

            // The end-limit rows are not shown at the EndLimits step itself, only at the three
            // later steps. The standstill rows, by contrast, already appear at EndLimits.
            if (visibility)
            {
                if (currentFunction == ConfigurationStepSetup.ConfigurationFunction.Overspeed ||
                    currentFunction == ConfigurationStepSetup.ConfigurationFunction.Acceleration ||
                    currentFunction == ConfigurationStepSetup.ConfigurationFunction.Acknowledge)
                {

                    // A count of exactly 2 shows both limit rows. Any other count shows only the
                    // first. Example: a count of 1 collapses the second row and its border.
                    if (ConfigEndLimitsHandler.GetCounts(App.ConfigurationEditId) == 2)
                    {
                        StackPanelEndLimits1.Visibility = Visibility.Visible;
                        BorderEndLimits1.Visibility = Visibility.Visible;
                        StackPanelEndLimits2.Visibility = Visibility.Visible;
                        BorderEndLimits2.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        StackPanelEndLimits1.Visibility = Visibility.Visible;
                        BorderEndLimits1.Visibility = Visibility.Visible;
                        StackPanelEndLimits2.Visibility = Visibility.Collapsed;
                        BorderEndLimits2.Visibility = Visibility.Collapsed;
                    }

                    // The zero-set rows need a version-specific flag. Version 2 reads the external
                    // zero set from ConfigEndLimitsHandler and requires it to equal 1. Version 3
                    // reads the external end-limit reset from ConfigSetupHandler. Any other
                    // version keeps these rows collapsed.
                    if (ConfigEndLimitsHandler.GetExternalZeroSet(App.ConfigurationEditId) == 1 && myDataFormatVersion == 2)
                    {
                        StackPanelZeroSet.Visibility = Visibility.Visible;
                        BorderZeroSet.Visibility = Visibility.Visible;
                        StackPanelZeroSetEnable.Visibility = Visibility.Visible;
                        BorderZeroSetEnable.Visibility = Visibility.Visible;
                    }
                    else if (ConfigSetupHandler.GetExternalEndLimitReset(App.ConfigurationEditId) && myDataFormatVersion == 3)
                    {
                        // Same four elements as the version 2 branch. Only the condition that
                        // selects them differs.
                        StackPanelZeroSet.Visibility = Visibility.Visible;
                        BorderZeroSet.Visibility = Visibility.Visible;
                        StackPanelZeroSetEnable.Visibility = Visibility.Visible;
                        BorderZeroSetEnable.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        // Reached when neither version-specific flag applies, including any
                        // version other than 2 or 3.
                        StackPanelZeroSet.Visibility = Visibility.Collapsed;
                        BorderZeroSet.Visibility = Visibility.Collapsed;
                        StackPanelZeroSetEnable.Visibility = Visibility.Collapsed;
                        BorderZeroSetEnable.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    // Earlier steps collapse all eight elements of the section, even though their
                    // texts were filled above.
                    StackPanelEndLimits1.Visibility = Visibility.Collapsed;
                    BorderEndLimits1.Visibility = Visibility.Collapsed;
                    StackPanelEndLimits2.Visibility = Visibility.Collapsed;
                    BorderEndLimits2.Visibility = Visibility.Collapsed;
                    StackPanelZeroSet.Visibility = Visibility.Collapsed;
                    BorderZeroSet.Visibility = Visibility.Collapsed;
                    StackPanelZeroSetEnable.Visibility = Visibility.Collapsed;
                    BorderZeroSetEnable.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                // The section is not relevant, so every end-limit and zero-set element is
                // collapsed. The operating-range row is handled separately above.
                StackPanelEndLimits1.Visibility = Visibility.Collapsed;
                BorderEndLimits1.Visibility = Visibility.Collapsed;
                StackPanelEndLimits2.Visibility = Visibility.Collapsed;
                BorderEndLimits2.Visibility = Visibility.Collapsed;
                StackPanelZeroSet.Visibility = Visibility.Collapsed;
                BorderZeroSet.Visibility = Visibility.Collapsed;
                StackPanelZeroSetEnable.Visibility = Visibility.Collapsed;
                BorderZeroSetEnable.Visibility = Visibility.Collapsed;

            }
        }


        /// <summary>
        /// Shows up to two overspeed rows. The first needs function bit 4. The second also needs an
        /// overspeed count of exactly 1. Example: count 1 shows both rows, while count 0 or 2 shows
        /// only the first. Both rows appear only at the Acceleration and Acknowledge steps. The
        /// captions are refreshed on every call.
        /// </summary>
        private void InitOverspeed()
        {
            var visibility = false;
            // Separate flag for the additional overspeed row. It can only be true when the main
            // flag is true.
            var visibility1 = false;
            if (App.ConfigurationEditId > 0)
            {
                var function = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
                if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 4))
                {
                    visibility = true;
                    // The count is read only when bit 4 is set, so a disabled overspeed function
                    // never queries it.
                    var myCounts = ConfigOverspeedHandler.GetCounts(App.ConfigurationEditId);
                    if (myCounts == 1)
                    {
                        visibility1 = true;
                    }
                }
            }

            if (visibility)
            {
                // Overspeed details are listed for the steps after Overspeed. At the Overspeed
                // step itself and earlier, both rows are collapsed.
                if (currentFunction == ConfigurationStepSetup.ConfigurationFunction.Acceleration ||
                    currentFunction == ConfigurationStepSetup.ConfigurationFunction.Acknowledge)
                {
                    // Stored limits and the output are read only here, once the row is known to be
                    // shown.
                    long my0SpeedLimit1 = ConfigOverspeedHandler.Get0SpeedLimit1(App.ConfigurationEditId);
                    long my0SpeedLimit2 = ConfigOverspeedHandler.Get0SpeedLimit2(App.ConfigurationEditId);
                    long my0DigitalOutputId = ConfigOverspeedHandler.Get0DigitalOutputId(App.ConfigurationEditId);
                    // Each limit line takes a value text and a direction text separately. The
                    // first direction is always filled.
                    TextBlockOverspeed1_1_Setting.TextBlockText = VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(my0SpeedLimit1);
                    TextBlockOverspeed1_1_Setting.Direction = CultureHandler.GetDirectionText("¤direction1¤");
                    // The second direction line is filled when its converted limit text is not
                    // empty, and cleared otherwise.
                    if (VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(my0SpeedLimit2) != "")
                    {
                        TextBlockOverspeed1_2_Setting.TextBlockText = VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(my0SpeedLimit2);
                        TextBlockOverspeed1_2_Setting.Direction = CultureHandler.GetDirectionText("¤direction2¤");
                    }
                    else
                    {
                        TextBlockOverspeed1_2_Setting.TextBlockText = "";
                        TextBlockOverspeed1_2_Setting.Direction = "";
                    }
                    // The first overspeed row shows only an output. The additional row below also
                    // shows an input.
                    TextBlockOverspeed1_Output.Text = DigitalOutputsHandler.GetName(my0DigitalOutputId);

                    StackPanelOverspeed1.Visibility = Visibility.Visible;
                    BorderOverspeed1.Visibility = Visibility.Visible;

                    // Set at the top only when the stored count is 1. Otherwise the additional row
                    // is collapsed.
                    if (visibility1)
                    {
                        // The additional row reads its own limits, plus an input id and an output
                        // id.
                        long my1SpeedLimit1 = ConfigOverspeedHandler.Get1SpeedLimit1(App.ConfigurationEditId);
                        long my1SpeedLimit2 = ConfigOverspeedHandler.Get1SpeedLimit2(App.ConfigurationEditId);
                        long my1DigitalInputId = ConfigOverspeedHandler.Get1DigitalInputId(App.ConfigurationEditId);
                        long my1DigitalOutputId = ConfigOverspeedHandler.Get1DigitalOutputId(App.ConfigurationEditId);
                        TextBlockOverspeed2_1_Setting.TextBlockText = VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(my1SpeedLimit1);
                        TextBlockOverspeed2_1_Setting.Direction = CultureHandler.GetDirectionText("¤direction1¤");
                        // Same empty-text rule as the first row's second direction line.
                        if (VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(my1SpeedLimit2) != "")
                        {
                            TextBlockOverspeed2_2_Setting.TextBlockText = VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(my1SpeedLimit2);
                            TextBlockOverspeed2_2_Setting.Direction = CultureHandler.GetDirectionText("¤direction2¤");
                        }
                        else
                        {
                            TextBlockOverspeed2_2_Setting.TextBlockText = "";
                            TextBlockOverspeed2_2_Setting.Direction = "";
                        }
                        // The input and output names are resolved through separate handlers for
                        // inputs and outputs.
                        TextBlockOverspeed2_Input.Text = DigitalInputsHandler.GetName(my1DigitalInputId);
                        TextBlockOverspeed2_Output.Text = DigitalOutputsHandler.GetName(my1DigitalOutputId);

                        StackPanelOverspeed2.Visibility = Visibility.Visible;
                        BorderOverspeed2.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        StackPanelOverspeed2.Visibility = Visibility.Collapsed;
                        BorderOverspeed2.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    StackPanelOverspeed1.Visibility = Visibility.Collapsed;
                    BorderOverspeed1.Visibility = Visibility.Collapsed;
                    StackPanelOverspeed2.Visibility = Visibility.Collapsed;
                    BorderOverspeed2.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                // Bit 4 is clear or the id is not positive, so both overspeed rows are collapsed.
                StackPanelOverspeed1.Visibility = Visibility.Collapsed;
                BorderOverspeed1.Visibility = Visibility.Collapsed;
                StackPanelOverspeed2.Visibility = Visibility.Collapsed;
                BorderOverspeed2.Visibility = Visibility.Collapsed;
            }

            // Runs outside every guard, so the captions are refreshed even when the rows are
            // collapsed or no configuration is loaded. Update sets the same texts.
            TextBlockOverspeed1.Text = CultureHandler.GetText("Overspeed (#speed#)");
            TextBlockOverspeed2.Text = CultureHandler.GetText("Add. overspeed (#speed#)");

        }

        /// <summary>
        /// Same pattern as InitOverspeed, for function bit 5 and the acceleration limits. The
        /// additional row depends on an acceleration count of exactly 1. The section is shown only
        /// at the Acknowledge step.
        /// </summary>
        private void InitAcceleration()
        {
            var visibility = false;
            // Flag for the additional acceleration row. It can be true only together with the main
            // flag.
            var visibility1 = false;
            if (App.ConfigurationEditId > 0)
            {
                var function = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
                if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 5))
                {
                    visibility = true;
                    // The count comes from ConfigAccelerationHandler, independent of the overspeed
                    // count.
                    var myCounts = ConfigAccelerationHandler.GetCounts(App.ConfigurationEditId);
                    if (myCounts == 1)
                    {
                        visibility1 = true;
                    }
                }
            }

            // The step gate is folded into this condition. At any step other than Acknowledge,
            // both acceleration rows are collapsed by the else branch.
            if (visibility && currentFunction == ConfigurationStepSetup.ConfigurationFunction.Acknowledge)
            {
                // Limits and output are read only when the rows are about to be shown.
                long my0AccelerationLimit1 = ConfigAccelerationHandler.Get0AccelerationLimit1(App.ConfigurationEditId);
                long my0AccelerationLimit2 = ConfigAccelerationHandler.Get0AccelerationLimit2(App.ConfigurationEditId);
                long my0DigitalOutputId = ConfigAccelerationHandler.Get0DigitalOutputId(App.ConfigurationEditId);
                TextBlockAcceleration1_1_Setting.TextBlockText = VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(my0AccelerationLimit1);
                TextBlockAcceleration1_1_Setting.Direction = CultureHandler.GetDirectionText("¤direction1¤");
                // A second direction line appears only when its limit converts to non-empty text.
                // Otherwise both of its parts are cleared.
                if (VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(my0AccelerationLimit2) != "")
                {
                    TextBlockAcceleration1_2_Setting.TextBlockText = VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(my0AccelerationLimit2);
                    TextBlockAcceleration1_2_Setting.Direction = CultureHandler.GetDirectionText("¤direction2¤");
                }
                else
                {
                    TextBlockAcceleration1_2_Setting.TextBlockText = "";
                    TextBlockAcceleration1_2_Setting.Direction = "";
                }
                TextBlockAcceleration1_Output.Text = DigitalOutputsHandler.GetName(my0DigitalOutputId);

                StackPanelAcceleration1.Visibility = Visibility.Visible;
                BorderAcceleration1.Visibility = Visibility.Visible;

                // Example: an acceleration count of 1 shows the additional row. Count 0 or 2
                // collapses it.
                if (visibility1)
                {
                    // The additional row reads its own two limits, an input id and an output id.
                    long my1AccelerationLimit1 = ConfigAccelerationHandler.Get1AccelerationLimit1(App.ConfigurationEditId);
                    long my1AccelerationLimit2 = ConfigAccelerationHandler.Get1AccelerationLimit2(App.ConfigurationEditId);
                    long my1DigitalInputId = ConfigAccelerationHandler.Get1DigitalInputId(App.ConfigurationEditId);
                    long my1DigitalOutputId = ConfigAccelerationHandler.Get1DigitalOutputId(App.ConfigurationEditId);

                    TextBlockAcceleration2_1_Setting.TextBlockText = VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(my1AccelerationLimit1);
                    TextBlockAcceleration2_1_Setting.Direction = CultureHandler.GetDirectionText("¤direction1¤");
                    // Same empty-text rule for the additional row's second direction.
                    if (VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(my1AccelerationLimit2) != "")
                    {
                        TextBlockAcceleration2_2_Setting.TextBlockText = VelleLia.FSIMonitor.Common.ConvertHandler.ConvertMinLong2EmptySpace(my1AccelerationLimit2);
                        TextBlockAcceleration2_2_Setting.Direction = CultureHandler.GetDirectionText("¤direction2¤");
                    }
                    else
                    {
                        TextBlockAcceleration2_2_Setting.TextBlockText = "";
                        TextBlockAcceleration2_2_Setting.Direction = "";
                    }
                    // The additional row is the only acceleration row that shows an input name.
                    TextBlockAcceleration2_Input.Text = DigitalInputsHandler.GetName(my1DigitalInputId);
                    TextBlockAcceleration2_Output.Text = DigitalOutputsHandler.GetName(my1DigitalOutputId);

                    StackPanelAcceleration2.Visibility = Visibility.Visible;
                    BorderAcceleration2.Visibility = Visibility.Visible;
                }
                else
                {
                    StackPanelAcceleration2.Visibility = Visibility.Collapsed;
                    BorderAcceleration2.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                // Covers a cleared bit 5, a non-positive id, and every step other than
                // Acknowledge.
                StackPanelAcceleration1.Visibility = Visibility.Collapsed;
                BorderAcceleration1.Visibility = Visibility.Collapsed;
                StackPanelAcceleration2.Visibility = Visibility.Collapsed;
                BorderAcceleration2.Visibility = Visibility.Collapsed;
            }

            // Set regardless of visibility. Update sets the same two captions after a language
            // change.
            TextBlockAcceleration1.Text = CultureHandler.GetText("Acceleration (#acceleration#)");
            TextBlockAcceleration2.Text = CultureHandler.GetText("Add. acceleration (#acceleration#)");
        }


        /// <summary>
        /// Unlike most helpers, this one queries with App.ConfigurationEditId without first
        /// checking that it is positive. A type id of zero or less collapses both signal-output
        /// rows. Type 1 labels the outputs as end limits. Any other positive type labels them from
        /// function bits 4 and 5.
        /// </summary>
        private void InitSignalOutput()
        {
            // The output type decides both the labels and which fixed output ids are shown.
            long myDigitalOutputTypeId = ConfigSetupHandler.GetDigitalOutputTypeId(App.ConfigurationEditId);
            if (myDigitalOutputTypeId > 0)
            {
                //only end limits
                if (myDigitalOutputTypeId == 1)
                {
                    TextDigitalOutputSignalOutput_Setting.Text = CultureHandler.GetText("End limit 1");
                    // The output name is looked up for the fixed id 5, not for an id read from the
                    // configuration.
                    TextDigitalOutputSignalOutput_Output.Text = DigitalOutputsHandler.GetName(5);

                    StackPanelDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                    BorderDigitalOutputSignalOutput.Visibility = Visibility.Visible;

                    // The second end-limit signal row shows only when exactly two end limits are
                    // configured. It uses the fixed output id 6.
                    if (ConfigEndLimitsHandler.GetCounts(App.ConfigurationEditId) == 2)
                    {
                        TextDigitalOutputSignalOutput2_Setting.Text = CultureHandler.GetText("End limit 2");
                        TextDigitalOutputSignalOutput2_Output.Text = DigitalOutputsHandler.GetName(6);

                        StackPanelDigitalOutputSignalOutput2.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        StackPanelDigitalOutputSignalOutput2.Visibility = Visibility.Collapsed;
                        BorderDigitalOutputSignalOutput2.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    // For the non-end-limit types, the labels are chosen from the overspeed and
                    // acceleration bits.
                    var function = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
                    //overspeed and/or acceleration
                    if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 4) && VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 5))
                    {

                        TextDigitalOutputSignalOutput_Setting.Text = CultureHandler.GetText("Overspeed");
                        TextDigitalOutputSignalOutput_Output.Text = DigitalOutputsHandler.GetName(5);

                        TextDigitalOutputSignalOutput2_Setting.Text = CultureHandler.GetText("Acceleration");
                        TextDigitalOutputSignalOutput2_Output.Text = DigitalOutputsHandler.GetName(6);

                        StackPanelDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                        StackPanelDigitalOutputSignalOutput2.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput2.Visibility = Visibility.Visible;
                    }
                    else if (VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 4) && !VelleLia.FSIMonitor.Common.ConvertHandler.IsBitSet(function, 5))
                    {
                        TextDigitalOutputSignalOutput_Setting.Text = CultureHandler.GetText("Overspeed");
                        TextDigitalOutputSignalOutput_Output.Text = DigitalOutputsHandler.GetName(5);

                        StackPanelDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                        StackPanelDigitalOutputSignalOutput2.Visibility = Visibility.Collapsed;
                        BorderDigitalOutputSignalOutput2.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        // This branch also runs when neither bit 4 nor bit 5 is set. In that case
                        // the first row still shows the acceleration label with output id 6.
                        TextDigitalOutputSignalOutput_Setting.Text = CultureHandler.GetText("Acceleration");
                        TextDigitalOutputSignalOutput_Output.Text = DigitalOutputsHandler.GetName(6);

                        StackPanelDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                        BorderDigitalOutputSignalOutput.Visibility = Visibility.Visible;
                        StackPanelDigitalOutputSignalOutput2.Visibility = Visibility.Collapsed;
                        BorderDigitalOutputSignalOutput2.Visibility = Visibility.Collapsed;
                    }
                }
            }
            else
            {
                // Type id zero or negative: no signal-output row is shown.
                StackPanelDigitalOutputSignalOutput.Visibility = Visibility.Collapsed;
                BorderDigitalOutputSignalOutput.Visibility = Visibility.Collapsed;
                StackPanelDigitalOutputSignalOutput2.Visibility = Visibility.Collapsed;
                BorderDigitalOutputSignalOutput2.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Shows the status-monitoring row with the output name for the fixed id 4. Like
        /// InitSignalOutput, it queries without checking that the id is positive. Only a type id
        /// above zero shows the row.
        /// </summary>
        private void InitStatusMonitoringType()
        {
            var visibility = false;
            long myStatusMonitoringTypeId = ConfigSetupHandler.GetStatusMonitoringTypeId(App.ConfigurationEditId);
            if (myStatusMonitoringTypeId > 0)
            {
                visibility = true;

                // The output name is written before the setting text, for every positive type id.
                TextDigitalOutputStatusMonitoring_Output.Text = DigitalOutputsHandler.GetName(4);
                
                // Only 1 and 2 set a label. For any other positive type id, no case matches: the
                // row is shown and the setting text keeps whatever it held before.
                switch (myStatusMonitoringTypeId)
                {
                    case 0:
                        //off
                        TextDigitalOutputStatusMonitoring_Setting.Text = "";
                        break;
                    case 1:
                        //device status output
                        TextDigitalOutputStatusMonitoring_Setting.Text = CultureHandler.GetText("Device status output");
                        break;
                    case 2:
                        //pulse train
                        TextDigitalOutputStatusMonitoring_Setting.Text = CultureHandler.GetText("Pulse train signal");
                        break;
                }
            }

            if (visibility)
            {
                StackPanelDigitalOutputStatusMonitoring.Visibility = Visibility.Visible;
                BorderDigitalOutputStatusMonitoring.Visibility = Visibility.Visible;
            }
            else
            {
                StackPanelDigitalOutputStatusMonitoring.Visibility = Visibility.Collapsed;
                BorderDigitalOutputStatusMonitoring.Visibility = Visibility.Collapsed;
            }
        }



        /// <summary>
        /// Shows the alarm-reset input row. The row is visible when either the input id or the
        /// input type id is positive.
        /// </summary>
        private void InitDigitalInputReset()
        {
            var visibility = false;
            if (App.ConfigurationEditId > 0)
            {
                // Both ids are read together so either one alone can make the row visible.
                long myAlarmResetDigitalInputId = ConfigSetupHandler.GetAlarmResetDigitalInputId(App.ConfigurationEditId);
                long myAlarmResetDigitalInputTypeId = ConfigSetupHandler.GetAlarmResetDigitalInputTypeId(App.ConfigurationEditId);
                // Example: input id 0 with type id 3 still shows the row. The input name is then
                // looked up for id 0.
                if (myAlarmResetDigitalInputId > 0 || myAlarmResetDigitalInputTypeId > 0)
                {
                    visibility = true;
                    // The type text comes from DigitalInputsTypesHandler. The input text comes
                    // from DigitalInputsHandler.
                    TextDigitalInputReset_Setting.Text = DigitalInputsTypesHandler.GetTypeName(myAlarmResetDigitalInputTypeId);
                    TextDigitalInputReset_Input.Text = DigitalInputsHandler.GetName(myAlarmResetDigitalInputId);
                }
            }

            if (visibility)
            {
                StackPanelDigitalInputReset.Visibility = Visibility.Visible;
                BorderDigitalInputReset.Visibility = Visibility.Visible;
            }
            else
            {
                StackPanelDigitalInputReset.Visibility = Visibility.Collapsed;
                BorderDigitalInputReset.Visibility = Visibility.Collapsed;
            }
        }



        /// <summary>
        /// Shows the automatic-reset row only when the stored automatic end-limit reset flag is
        /// true. The setting text is then the localized "End limits".
        /// </summary>
        private void InitAutomaticReset()
        {
            var visibility = false;
            if (App.ConfigurationEditId > 0)
            {
                var automaticResetEndLimits = ConfigSetupHandler.GetAlarmResetAutomaticEndLimits(App.ConfigurationEditId);
                var zeroPosition = ConfigSetupHandler.GetZeroPosition(App.ConfigurationEditId);

                // When the flag is false, the text is not cleared. The row is simply collapsed.
                if (automaticResetEndLimits)
                {
                    visibility = true;
                    TextAutomaticReset_Setting.Text = CultureHandler.GetText("End limits");
                }
            }

            if (visibility)
            {
                StackPanelAutomaticReset.Visibility = Visibility.Visible;
                BorderAutomaticReset.Visibility = Visibility.Visible;
            }
            else
            {
                StackPanelAutomaticReset.Visibility = Visibility.Collapsed;
                BorderAutomaticReset.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Lists which alarms are reset by a power cycle. The list is comma-separated in the fixed
        /// order standstill, overspeed, acceleration. The texts come from CultureActiveHandler
        /// rather than CultureHandler. The row is visible when at least one of the three flags is
        /// true.
        /// </summary>
        private void InitPowerCycleReset()
        {
            var visibility = false;
            if (App.ConfigurationEditId > 0)
            {
                // The three flags are read independently. Each one adds one entry to the list.
                var resetPowerCycleStandstill = ConfigSetupHandler.GetAlarmResetPowerCycleStandstill(App.ConfigurationEditId);
                var resetPowerCycleOverspeed = ConfigSetupHandler.GetAlarmResetPowerCycleOverspeed(App.ConfigurationEditId);
                var resetPowerCycleAcceleration = ConfigSetupHandler.GetAlarmResetPowerCycleAcceleration(App.ConfigurationEditId);

                // Cleared first because the entries below are appended with +=. Without this,
                // calling Init again would repeat entries.
                TextPowerCycleReset_Setting.Text = "";
                if (resetPowerCycleStandstill || resetPowerCycleOverspeed || resetPowerCycleAcceleration)
                {
                    visibility = true;

                    // Standstill is first and is assigned, not appended, so it never needs a
                    // leading separator.
                    if (resetPowerCycleStandstill)
                    {
                        TextPowerCycleReset_Setting.Text = CultureActiveHandler.GetText("Standstill");
                    }
                    if (resetPowerCycleOverspeed)
                    {
                        // A separator goes before overspeed only when standstill was already
                        // written.
                        if (resetPowerCycleStandstill)
                        {
                            TextPowerCycleReset_Setting.Text += ", ";
                        }
                        TextPowerCycleReset_Setting.Text += CultureActiveHandler.GetText("Overspeed");
                    }
                    if (resetPowerCycleAcceleration)
                    {
                        // Example: only overspeed and acceleration set gives the localized
                        // "Overspeed", then ", ", then "Acceleration". Only acceleration set gives
                        // it alone with no comma.
                        if (resetPowerCycleStandstill || resetPowerCycleOverspeed)
                        {
                            TextPowerCycleReset_Setting.Text += ", ";
                        }
                        TextPowerCycleReset_Setting.Text += CultureActiveHandler.GetText("Acceleration");
                    }


                }
            }

            // Shown as soon as any of the three flags is true.
            if (visibility)
            {
                StackPanelPowerCycleReset.Visibility = Visibility.Visible;
                BorderPowerCycleReset.Visibility = Visibility.Visible;
            }
            else
            {
                StackPanelPowerCycleReset.Visibility = Visibility.Collapsed;
                BorderPowerCycleReset.Visibility = Visibility.Collapsed;
            }
        }



        /// <summary>
        /// Refreshes the captions that Init builds from localized text. It is meant to follow a
        /// language change without re-reading visibility or stored values. The unit-suffixed value
        /// texts and the end-limit captions are not rebuilt here.
        /// </summary>
        public void Update()
        {
            //check language change
            TextBlockHysteresisPosition.Text = CultureHandler.GetText("Hysteresis") + ", " + CultureHandler.GetText("End limits");
            // Uses the same composition as InitHysteresisSpeedAcc, so the caption format does not
            // change between Init and Update.
            TextBlockHysteresisSpeedAcc.Text = CultureHandler.GetText("Hysteresis") + ", " + CultureHandler.GetText("Speed and acceleration");
            // The overspeed and acceleration captions are reset to the same keys their Init
            // helpers use.
            TextBlockOverspeed1.Text = CultureHandler.GetText("Overspeed (#speed#)");
            TextBlockOverspeed2.Text = CultureHandler.GetText("Add. overspeed (#speed#)");
            TextBlockAcceleration1.Text = CultureHandler.GetText("Acceleration (#acceleration#)");
            TextBlockAcceleration2.Text = CultureHandler.GetText("Add. acceleration (#acceleration#)");

            // Reads the version through GetDataFormatVersion rather than the encoder-based call
            // used in InitEndLimits.
            long myDataFormatVersion = ConfigSetupHandler.GetDataFormatVersion();
            if (myDataFormatVersion == 2)
            {
                // Reads the stored single-pulse duration for version 2 through the same handler
                // call as InitEndLimits.
                long myZeroSetSinglePulseDuration = ConfigEndLimitsHandler.GetZeroSetSinglePulseDuration(App.ConfigurationEditId);
                var zeroSetSinglePulseDuration = myZeroSetSinglePulseDuration.ToString();
            }
        }
    }
}
