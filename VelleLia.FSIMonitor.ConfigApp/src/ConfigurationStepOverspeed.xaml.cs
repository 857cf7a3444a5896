#pragma warning disable 1591

using System;
using VelleLia.FSIMonitor.Common;

namespace VelleLia.FSIMonitor.ConfigApp {
    
    
    /// <summary>
    /// ConfigurationStepOverspeed
    /// </summary>
    public partial class ConfigurationStepOverspeed : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {

        /// <summary>
        /// Guard flags. InitOverspeed sets each one to true while it assigns IsChecked, ItemsSource
        /// or SelectedIndex from stored data. While its flag is set, the matching event handler
        /// does nothing, so reloading the controls is not taken as a user edit that would set the
        /// Edit status or overwrite stored ids.
        /// </summary>
        private bool comboBoxOverspeedOutput0_Disabled = false;
        private bool comboBoxOverspeedOutput1_Disabled = false;
        private bool comboBoxOverspeed1Input_Disabled = false;
        private bool checkBoxAdditionalOverspeedLimit_Disabled = false;

        /// <summary>
        /// Commissioning state that chooses the styling branch at the end of InitOverspeed. It is
        /// set before each InitOverspeed call, and it is reset to Init by Preset, by a Back click
        /// and inside StartCommissioning.
        /// </summary>
        private Status currentStatus;

        /// <summary>
        /// One-shot 1000 ms timer used to poll App.UnitInStandstill during commissioning. The Start
        /// branch of InitOverspeed enables it, the Ended branch and Preset disable it, and
        /// OnTimerSimulate re-enables it after each tick.
        /// </summary>
        private System.Timers.Timer timerSimulate;

        /// <summary>
        /// Axis kinds. The values are cast to long and compared with App.CurrentDirectionId in
        /// InitDirection1 and InitDirection2. NotDefined (0), or any value not listed, matches no
        /// case, and nothing is stored for it.
        /// </summary>
        public enum Direction {
            NotDefined,
            Rotation, 
            Vertical, 
            Horizontal
        }

        /// <summary>
        /// Signature of UCEvents, through which this control passes configuration step button
        /// events on to its owner.
        /// </summary>
        public delegate void UCEventHandler(object sender, PageMain_Configuration.ConfigurationEventArgs e);


        /// <summary>
        /// Paints the main grid with App.ColourMainBg and prepares the commissioning timer
        /// disabled, with its Elapsed handler attached, before any data is loaded.
        /// </summary>
        public ConfigurationStepOverspeed()
        {
            // BrushConverter turns the colour value held in App.ColourMainBg into a Brush. It is
            // used only after InitializeComponent has created gridMain.
            System.Windows.Media.BrushConverter converter = new System.Windows.Media.BrushConverter();

            this.InitializeComponent();

            this.gridMain.Background = (System.Windows.Media.Brush)converter.ConvertFrom(App.ColourMainBg);

            this.timerSimulate = new System.Timers.Timer(1000);
            // With AutoReset false, setting Enabled to true produces a single Elapsed event.
            // OnTimerSimulate restarts the timer itself, so polling ends once the Ended state or
            // Preset turns it off.
            this.timerSimulate.AutoReset = false;
            this.timerSimulate.Enabled = false;
            this.timerSimulate.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerSimulate);

            // Loading from the configuration and database handlers is skipped in the designer and
            // runs only in the running application.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this)) {

                Init();
                Update();
            }
        }

        /// <summary>
        /// Rebuilds the page's starting view from the stored configuration: hides both alerts,
        /// returns to Status.Init, and refills the controls and help. It does not touch the timer,
        /// so a caller that must stop commissioning, such as Preset, disables the timer itself.
        /// </summary>
        public void Init() {

            AlertValidate.Hide();
            AlertCommunication.Hide();
            currentStatus = Status.Init;
            InitOverspeed();
            InitDirection1();
            InitDirection2();
            InitTextBoxes();
            InitHelp();
        }

        /// <summary>
        /// Commissioning progress. Start follows a successful StartCommissioning. Running and
        /// RunningStopped alternate on each timer tick according to App.UnitInStandstill.
        /// DirectionIsSet1 and DirectionIsSet2 follow a successful direction read, and Ended
        /// follows a successful end of commissioning.
        /// </summary>
        private enum Status {
            Init,
            Start,
            Running,
            RunningStopped,
            DirectionIsSet1,
            DirectionIsSet2,
            End,
            Ended
        }

        /// <summary>
        /// Reloads every overspeed control from ConfigOverspeedHandler, sets the matching
        /// validation flags, then applies the button styles for currentStatus. It is called after
        /// each state change, after the additional-limit checkbox toggles, and from every timer
        /// tick, so it must stay free of side effects beyond the redraw and the flags.
        /// </summary>
        private void InitOverspeed() {

            // Guards the checkbox while its IsChecked value is set from stored data.
            this.checkBoxAdditionalOverspeedLimit_Disabled = true;

            // A negative stored count means no value is stored. In that case the checkbox is
            // cleared and 0 is written back, so later reads see a defined count. A count of 0 or 1
            // sets the checkbox to match. Any larger count leaves both the checkbox and the panel
            // as they were.
            long count = ConfigOverspeedHandler.GetCounts(App.ConfigurationEditId);
            if (count > -1) {
                if (count == 0) {
                    this.CheckBoxAdditionalOverspeedLimit.IsChecked = false;
                } else if (count == 1) {
                    this.CheckBoxAdditionalOverspeedLimit.IsChecked = true;
                }
            } else {
                this.CheckBoxAdditionalOverspeedLimit.IsChecked = false;
                ConfigOverspeedHandler.SetCounts(App.ConfigurationEditId, 0);
                count = 0;
            }

            this.checkBoxAdditionalOverspeedLimit_Disabled = false;

            // With no additional limit, the four Overspeed1 flags are forced true so the hidden
            // fields cannot fail validation. Only the base output flag depends on data: it is true
            // when the stored output id is above 0.
            if (count == 0) {
                this.StackPanelAdditionalOverspeedLimit.Visibility = System.Windows.Visibility.Collapsed;
                ValidationsHandler.SetValueByName("Overspeed1Limit1", true);
                ValidationsHandler.SetValueByName("Overspeed1Limit2", true);
                ValidationsHandler.SetValueByName("Overspeed1Output", true);
                ValidationsHandler.SetValueByName("Overspeed1Input", true);
                if (ConfigOverspeedHandler.Get0DigitalOutputId(App.ConfigurationEditId) > 0) {
                    ValidationsHandler.SetValueByName("Overspeed0Output", true);
                } else {
                    ValidationsHandler.SetValueByName("Overspeed0Output", false);
                }
            } else if (count == 1) {
                this.StackPanelAdditionalOverspeedLimit.Visibility = System.Windows.Visibility.Visible;
                // With an additional limit, a stored id of -1 marks the output or input as
                // missing. Any other id leaves that flag as it was, and UpdateOverspeed later sets
                // it from the id.
                if (ConfigOverspeedHandler.Get1DigitalOutputId(App.ConfigurationEditId) == -1) {
                    ValidationsHandler.SetValueByName("Overspeed1Output", false);
                }
                if (ConfigOverspeedHandler.Get1DigitalInputId(App.ConfigurationEditId) == -1) {
                    ValidationsHandler.SetValueByName("Overspeed1Input", false);
                }
            }

            // Both output guards are raised before the lists are filled and the stored selections
            // applied, so the handlers ignore these programmatic changes.
            this.comboBoxOverspeedOutput0_Disabled = true;
            this.comboBoxOverspeedOutput1_Disabled = true;
            {
                // Both output combos share one list object, and each item's DisplayText is copied
                // from its name. If the list is null, the previous ItemsSource stays, and the
                // search below runs over the previous items.
                var outputs = DBModel.DigitalOutputs.GetDataByNotUsed(false, true, true);
                if (outputs != null) {
                    for (int i = 0; i < outputs.Count; i++) {
                        outputs[i].DisplayText = outputs[i].DigitalOutputName; 
                    }
                    this.ComboBoxOverspeedOutput0.ComboBox.ItemsSource = outputs;
                    this.ComboBoxOverspeedOutput1.ComboBox.ItemsSource = outputs;
                } 

                // Walks the combo items to find the stored output id and selects that position. If
                // no item matches, for example when the stored id is -1, SelectedIndex is left
                // unchanged.
                int index = 0;
                int id = (int)ConfigOverspeedHandler.Get0DigitalOutputId(App.ConfigurationEditId);
                foreach (DBModel.DigitalOutputs item in ComboBoxOverspeedOutput0.ComboBox.Items) {
                    if (item.DigitalOutputId == id) {
                        ComboBoxOverspeedOutput0.ComboBox.SelectedIndex = index;
                        break;
                    }
                    index++;
                }
            }
            this.comboBoxOverspeedOutput0_Disabled = false;

            {
                // Same search for the additional-limit output. Its guard stays raised until this
                // selection has been applied.
                int index = 0;
                int id = (int)ConfigOverspeedHandler.Get1DigitalOutputId(App.ConfigurationEditId);
                foreach (DBModel.DigitalOutputs item in ComboBoxOverspeedOutput1.ComboBox.Items) {
                    if (item.DigitalOutputId == id) {
                        ComboBoxOverspeedOutput1.ComboBox.SelectedIndex = index;
                        break;
                    }
                    index++;
                }
            }
            this.comboBoxOverspeedOutput1_Disabled = false;

            this.comboBoxOverspeed1Input_Disabled = true;
            {
                // Inputs are listed the same way, but the stored input is selected only when
                // App.ConfigurationEditId is above 0.
                var inputs = DBModel.DigitalInputs.GetDataByNotUsed(false, true, true, true);
                for (int i = 0; i < inputs.Count; i++) {
                    inputs[i].DisplayText = inputs[i].DigitalInputName;
                }
                this.ComboBoxOverspeed1Input.ComboBox.ItemsSource = inputs;
                if (App.ConfigurationEditId > 0) {
                    int index = 0;
                    int id = (int)ConfigOverspeedHandler.Get1DigitalInputId(App.ConfigurationEditId);
                    foreach (DBModel.DigitalInputs item in ComboBoxOverspeed1Input.ComboBox.Items) {
                        if (item.DigitalInputId == id) {
                            ComboBoxOverspeed1Input.ComboBox.SelectedIndex = index;
                            break;
                        }
                        index++;
                    }
                }
            }
            this.comboBoxOverspeed1Input_Disabled = false;
            
            // Button styling for each commissioning state. It runs after the data reload, so each
            // branch reads the current stored direction flags.
            switch (currentStatus) {
                case Status.Init: {
                        
                        // Both directions are already recorded, so commissioning is shown as
                        // complete. Every button except Start commissioning gets a no-hover done
                        // style, and all four direction validation flags are set true.
                        if (ConfigOverspeedHandler.Get1DirectionIsSet(App.ConfigurationEditId) &&
                            ConfigOverspeedHandler.Get2DirectionIsSet(App.ConfigurationEditId)) {
                            ButtonStartCommissioning.Type = CustomisedButton.Types.ButtonActiveDone;
                            ButtonEndCommissioning.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
                            ButtonDirection1.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
                            ButtonDirection2.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
                            ButtonDirection1.ButtonContent = CultureHandler.GetText("Direction is set");
                            ButtonDirection2.ButtonContent = CultureHandler.GetText("Direction is set");
                            ValidationsHandler.SetValueByName("OverspeedDirection1IsSet", true);
                            ValidationsHandler.SetValueByName("OverspeedDirection2IsSet", true);
                            ValidationsHandler.SetValueByName("OverspeedDirectionStarted", true);
                            ValidationsHandler.SetValueByName("OverspeedDirectionEnded", true);
                        } else {
                            // Otherwise Start and End are plain active buttons. Each direction
                            // button shows done if its direction is stored and disabled if not.
                            // The Started and Ended flags are false, so Validate marks those
                            // buttons.
                            ButtonStartCommissioning.Type = CustomisedButton.Types.ButtonActive;
                            ButtonEndCommissioning.Type = CustomisedButton.Types.ButtonActive;
                            if (ConfigOverspeedHandler.Get1DirectionIsSet(App.ConfigurationEditId)) {
                                ButtonDirection1.Type = CustomisedButton.Types.ButtonActiveDone;
                                ButtonDirection1.ButtonContent = CultureHandler.GetText("Direction is set");
                                ValidationsHandler.SetValueByName("OverspeedDirection1IsSet", true);
                            } else {
                                ButtonDirection1.Type = CustomisedButton.Types.ButtonActiveDisabled;
                                ButtonDirection1.ButtonContent = CultureHandler.GetText("Set direction ¤direction1¤");
                                ValidationsHandler.SetValueByName("OverspeedDirection1IsSet", false);
                            }
                            if (ConfigOverspeedHandler.Get2DirectionIsSet(App.ConfigurationEditId)) {
                                ButtonDirection2.Type = CustomisedButton.Types.ButtonActiveDone;
                                ButtonDirection2.ButtonContent = CultureHandler.GetText("Direction is set");
                                ValidationsHandler.SetValueByName("OverspeedDirection2IsSet", true);
                            } else {
                                ButtonDirection2.Type = CustomisedButton.Types.ButtonActiveDisabled;
                                ButtonDirection2.ButtonContent = CultureHandler.GetText("Set direction ¤direction2¤");
                                ValidationsHandler.SetValueByName("OverspeedDirection2IsSet", false);
                            }
                            ValidationsHandler.SetValueByName("OverspeedDirectionStarted", false);
                            ValidationsHandler.SetValueByName("OverspeedDirectionEnded", false);
                        }
                        break;
                    }
                // Entered from StartCommissioning. It marks commissioning as started, makes both
                // direction buttons active and starts the polling timer. The first tick, about
                // 1000 ms later, moves the state to Running or RunningStopped.
                case Status.Start: {
                        ValidationsHandler.SetValueByName("OverspeedDirectionStarted", true);
                        ValidationsHandler.ChangeStyleCustomisedButton(this, ButtonStartCommissioning, true, "Start commissioning");
                        ButtonStartCommissioning.Type = CustomisedButton.Types.ButtonActiveDone;
                        ButtonEndCommissioning.Type = CustomisedButton.Types.ButtonActive;
                        ButtonDirection1.Type = CustomisedButton.Types.ButtonActive;
                        ButtonDirection2.Type = CustomisedButton.Types.ButtonActive;
                        this.timerSimulate.Enabled = true;
                        break;
                    }
                // Machine moving: the direction buttons get animated styles, with the done variant
                // for a direction already recorded. Captions and flags are left as they were.
                case Status.Running: {
                        if (ConfigOverspeedHandler.Get1DirectionIsSet(App.ConfigurationEditId)) {
                            ButtonDirection1.Type = CustomisedButton.Types.ButtonActiveDoneAnimated;
                        } else {
                            ButtonDirection1.Type = CustomisedButton.Types.ButtonActiveAnimated;
                        }
                        if (ConfigOverspeedHandler.Get2DirectionIsSet(App.ConfigurationEditId)) {
                            ButtonDirection2.Type = CustomisedButton.Types.ButtonActiveDoneAnimated;
                        } else {
                            ButtonDirection2.Type = CustomisedButton.Types.ButtonActiveAnimated;
                        }
                        break;
                    }
                // Machine at standstill: each direction button gets the plain ButtonActive type
                // instead of the disabled type used in Init, with caption and flag taken from the
                // stored direction state. The timer keeps ticking, so a direction just recorded
                // passes from DirectionIsSet1/2 into this state on the next tick and still shows
                // as set.
                case Status.RunningStopped: {
                        if (ConfigOverspeedHandler.Get1DirectionIsSet(App.ConfigurationEditId)) {
                            ButtonDirection1.Type = CustomisedButton.Types.ButtonActiveDone;
                            ButtonDirection1.ButtonContent = CultureHandler.GetText("Direction is set");
                            ValidationsHandler.SetValueByName("OverspeedDirection1IsSet", true);
                        } else {
                            ButtonDirection1.Type = CustomisedButton.Types.ButtonActive;
                            ButtonDirection1.ButtonContent = CultureHandler.GetText("Set direction ¤direction1¤");
                            ValidationsHandler.SetValueByName("OverspeedDirection1IsSet", false);
                        }
                        if (ConfigOverspeedHandler.Get2DirectionIsSet(App.ConfigurationEditId)) {
                            ButtonDirection2.Type = CustomisedButton.Types.ButtonActiveDone;
                            ButtonDirection2.ButtonContent = CultureHandler.GetText("Direction is set");
                            ValidationsHandler.SetValueByName("OverspeedDirection2IsSet", true);
                        } else {
                            ButtonDirection2.Type = CustomisedButton.Types.ButtonActive;
                            ButtonDirection2.ButtonContent = CultureHandler.GetText("Set direction ¤direction2¤");
                            ValidationsHandler.SetValueByName("OverspeedDirection2IsSet", false);
                        }
                        break;
                    }
                // A direction has just been read. Caption, style and flag switch to done, and the
                // button's warning style is checked again.
                case Status.DirectionIsSet1: {
                        ButtonDirection1.ButtonContent = CultureHandler.GetText("Direction is set");
                        ButtonDirection1.Type = CustomisedButton.Types.ButtonActiveDone;
                        ValidationsHandler.SetValueByName("OverspeedDirection1IsSet", true);
                        ValidationsHandler.CheckStyleCustomisedButton(this, ButtonDirection1, "OverspeedDirection1IsSet", "");
                        break;
                    }
                case Status.DirectionIsSet2: {
                        ButtonDirection2.ButtonContent = CultureHandler.GetText("Direction is set");
                        ButtonDirection2.Type = CustomisedButton.Types.ButtonActiveDone;
                        ValidationsHandler.SetValueByName("OverspeedDirection2IsSet", true);
                        ValidationsHandler.CheckStyleCustomisedButton(this, ButtonDirection2, "OverspeedDirection2IsSet", "");
                        break;
                    }
                case Status.End: {
                        break;
                    }
                // Commissioning finished: the direction and End buttons get the no-hover done
                // style, the Ended flag is set, and the polling timer stops.
                case Status.Ended: {
                        ButtonDirection1.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
                        ButtonDirection2.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
                        ButtonEndCommissioning.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
                        ValidationsHandler.SetValueByName("OverspeedDirectionEnded", true);
                        ValidationsHandler.CheckStyleCustomisedButton(this, ButtonEndCommissioning, "OverspeedDirectionEnded", "");
                        this.timerSimulate.Enabled = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Gives direction 1 the id 1 in App.CurrentDirection1Id, sets its caption texts, and
        /// stores that id under the axis named by App.CurrentDirectionId. For example, with
        /// App.CurrentDirectionId equal to 2 (Vertical) it calls Set1DirectionVerticalId(editId,
        /// 1). The ids of the other two axes keep their current values, which StartCommissioning
        /// and Preset set to -1.
        /// </summary>
        private void InitDirection1() {

            App.CurrentDirection1Id = 1;

            this.TextBlockDirection1.Text = CultureHandler.GetText("Direction ¤direction1¤");
            this.TextBlockDirection1Comment.Text = CultureHandler.GetText("Run the machine in direction ¤direction1¤, stop, then press the button");

            switch (App.CurrentDirectionId) {
                case (long)Direction.Rotation: {
                        ConfigOverspeedHandler.Set1DirectionRotationId(App.ConfigurationEditId, App.CurrentDirection1Id);
                        break;
                    }
                case (long)Direction.Vertical: {
                        ConfigOverspeedHandler.Set1DirectionVerticalId(App.ConfigurationEditId, App.CurrentDirection1Id);
                        break;
                    }
                case (long)Direction.Horizontal: {
                        ConfigOverspeedHandler.Set1DirectionHorizontalId(App.ConfigurationEditId, App.CurrentDirection1Id);
                        break;
                    }
            }
        }

        /// <summary>
        /// Mirror of InitDirection1 for direction 2, using id 2 and the Set2Direction*Id setters.
        /// </summary>
        private void InitDirection2() {

            App.CurrentDirection2Id = 2;

            this.TextBlockDirection2.Text = CultureHandler.GetText("Direction ¤direction2¤");
            this.TextBlockDirection2Comment.Text = CultureHandler.GetText("Run the machine in direction ¤direction2¤, stop, then press the button");

            switch (App.CurrentDirectionId) {
                case (long)Direction.Rotation: {
                        ConfigOverspeedHandler.Set2DirectionRotationId(App.ConfigurationEditId, App.CurrentDirection2Id);
                        break;
                    }
                case (long)Direction.Vertical: {
                        ConfigOverspeedHandler.Set2DirectionVerticalId(App.ConfigurationEditId, App.CurrentDirection2Id);
                        break;
                    }
                case (long)Direction.Horizontal: {
                        ConfigOverspeedHandler.Set2DirectionHorizontalId(App.ConfigurationEditId, App.CurrentDirection2Id);
                        break;
                    }
            }
        }

        /// <summary>
        /// Shows the four stored limits in their text boxes. long.MinValue is the "not entered"
        /// value that Preset and the unticking of the additional limit write, and
        /// ConvertMinLong2EmptySpace converts each stored value, that marker included, into box
        /// text.
        /// </summary>
        private void InitTextBoxes() {

            this.TextBox0SpeedLimit1.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigOverspeedHandler.Get0SpeedLimit1(App.ConfigurationEditId));
            this.TextBox0SpeedLimit2.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigOverspeedHandler.Get0SpeedLimit2(App.ConfigurationEditId));
            this.TextBox1SpeedLimit1.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigOverspeedHandler.Get1SpeedLimit1(App.ConfigurationEditId));
            this.TextBox1SpeedLimit2.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigOverspeedHandler.Get1SpeedLimit2(App.ConfigurationEditId));
        }

        /// <summary>
        /// Fills the three help panels, clearing each first so that repeated calls from Init do not
        /// stack duplicate entries. The numbered headers 1 to 3 order the panels as direction, base
        /// limit and additional limit.
        /// </summary>
        private void InitHelp() {

            CustomisedDockPanelMovementDirection.Clear();
            CustomisedDockPanelMovementDirection.TextBlockHeader.Text = "1. " + CultureHandler.GetText("Movement direction");
            CustomisedDockPanelMovementDirection.AddTextCommon(CultureHandler.GetText("In order for the unit to know in which direction..."));
            CustomisedDockPanelMovementDirection.AddText(CultureHandler.GetText("Start commissioning"),
                CultureHandler.GetText("Before clicking ''Start commissioning''..."));
            CustomisedDockPanelMovementDirection.AddText(CultureHandler.GetText("Direction 1 and 2"),
                CultureHandler.GetText("Select direction of the movement and its denomination..."));
            CustomisedDockPanelMovementDirection.AddText(CultureHandler.GetText("Run the machine in direction 1/2..."),
                CultureHandler.GetText("In order to activate the button ''Set direction''..."));
            CustomisedDockPanelMovementDirection.AddText(CultureHandler.GetText("End commissioning"),
                CultureHandler.GetText("Before clicking on ''End commissioning''..."));
            
            CustomisedDockPanelSafeOverspeed.Clear();
            CustomisedDockPanelSafeOverspeed.TextBlockHeader.Text = "2. " + CultureHandler.GetText("Overspeed limit");
            CustomisedDockPanelSafeOverspeed.AddTextCommon(CultureHandler.GetText("This overspeed limit value..."));
            CustomisedDockPanelSafeOverspeed.AddText(CultureHandler.GetText("Speed limit ¤direction1¤ [#speed#]"),
                CultureHandler.GetText("Maximum allowed speed in ¤direction1¤-direction."));
            CustomisedDockPanelSafeOverspeed.AddText(CultureHandler.GetText("Speed limit ¤direction2¤ [#speed#]"),
                CultureHandler.GetText("Maximum allowed speed in ¤direction2¤-direction."));
            CustomisedDockPanelSafeOverspeed.AddText(CultureHandler.GetText("Overspeed output"),
                CultureHandler.GetText("Select output for Overspeed limit activation."));

            CustomisedDockPanelAdditionalOverspeedLimits.Clear();
            CustomisedDockPanelAdditionalOverspeedLimits.TextBlockHeader.Text = "3. " + CultureHandler.GetText("Additional overspeed limit");
            CustomisedDockPanelAdditionalOverspeedLimits.AddTextCommon(CultureHandler.GetText("The additional overspeed limit..."));
            CustomisedDockPanelAdditionalOverspeedLimits.AddText(CultureHandler.GetText("Additional overspeed limit"),
                CultureHandler.GetText("Check the box to enter values for the additional speed limit."));
            CustomisedDockPanelAdditionalOverspeedLimits.AddText(CultureHandler.GetText("Speed limit ¤direction1¤ [#speed#]"),
                CultureHandler.GetText("Maximum allowed speed in ¤direction1¤-direction."));
            CustomisedDockPanelAdditionalOverspeedLimits.AddText(CultureHandler.GetText("Speed limit ¤direction2¤ [#speed#]"),
                CultureHandler.GetText("Maximum allowed speed in ¤direction2¤-direction."));
            CustomisedDockPanelAdditionalOverspeedLimits.AddText(CultureHandler.GetText("Additional overspeed limit - input"),
                CultureHandler.GetText("Select input that will be activating the Additional overspeed limit."));
            CustomisedDockPanelAdditionalOverspeedLimits.AddText(CultureHandler.GetText("Additional overspeed limit - output"),
                CultureHandler.GetText("Select output to be activated by the Additional overspeed limit."));
        }

        /// <summary>
        /// Returns the step to a blank configuration. It clears texts and warnings, writes "not
        /// set" values to the store (long.MinValue for limits, -1 for ids, 0 for the count), clears
        /// every validation flag, stops the timer, reapplies culture texts, and calls Init last.
        /// Init must come last because InitOverspeed and InitTextBoxes read the values written
        /// here.
        /// </summary>
        public void Preset() {

            this.FindResource("Style_Button_Active");

            this.TextBox0SpeedLimit1.TextBoxText = "";
            this.TextBox0SpeedLimit1.Warning = false;
            this.TextBox0SpeedLimit2.TextBoxText = "";
            this.TextBox0SpeedLimit2.Warning = false;
            this.TextBox1SpeedLimit1.TextBoxText = "";
            this.TextBox1SpeedLimit1.Warning = false;
            this.TextBox1SpeedLimit2.TextBoxText = "";
            this.TextBox1SpeedLimit2.Warning = false;
            this.ComboBoxOverspeedOutput0.Warning = false; 
            this.ComboBoxOverspeedOutput1.Warning = false;
            this.ComboBoxOverspeed1Input.Warning = false;
            this.ButtonStartCommissioning.Warning = false;
            this.ButtonEndCommissioning.Warning = false;
            this.ButtonDirection1.Warning = false;
            this.ButtonDirection2.Warning = false;

            // long.MinValue is the no-limit marker that CheckIfUnitsSpeedDataIsEmpty and the
            // LostFocus handlers test for.
            ConfigOverspeedHandler.Set0SpeedLimit1(App.ConfigurationEditId, long.MinValue);
            ConfigOverspeedHandler.Set0SpeedLimit2(App.ConfigurationEditId, long.MinValue);
            ConfigOverspeedHandler.Set1SpeedLimit1(App.ConfigurationEditId, long.MinValue);
            ConfigOverspeedHandler.Set1SpeedLimit2(App.ConfigurationEditId, long.MinValue);
            ConfigOverspeedHandler.Set1DirectionHorizontalId(App.ConfigurationEditId, -1);
            ConfigOverspeedHandler.Set2DirectionHorizontalId(App.ConfigurationEditId, -1);
            ConfigOverspeedHandler.Set1DirectionVerticalId(App.ConfigurationEditId, -1);
            ConfigOverspeedHandler.Set2DirectionVerticalId(App.ConfigurationEditId, -1);
            ConfigOverspeedHandler.Set1DirectionRotationId(App.ConfigurationEditId, -1);
            ConfigOverspeedHandler.Set2DirectionRotationId(App.ConfigurationEditId, -1);
            // -1 marks "no output or input selected". InitOverspeed tests ids against -1, and
            // UpdateOverspeed treats only ids above 0 as set.
            ConfigOverspeedHandler.Set0DigitalOutputId(App.ConfigurationEditId, -1);
            ConfigOverspeedHandler.Set1DigitalOutputId(App.ConfigurationEditId, -1);
            ConfigOverspeedHandler.Set1DigitalInputId(App.ConfigurationEditId, -1);
            ConfigOverspeedHandler.SetCounts(App.ConfigurationEditId, 0);

            ValidationsHandler.SetValueByName("Overspeed0Limit1", false);
            ValidationsHandler.SetValueByName("Overspeed0Limit2", false);
            ValidationsHandler.SetValueByName("Overspeed1Limit1", false);
            ValidationsHandler.SetValueByName("Overspeed1Limit2", false);
            ValidationsHandler.SetValueByName("Overspeed0Output", false);
            ValidationsHandler.SetValueByName("Overspeed1Output", false);
            ValidationsHandler.SetValueByName("Overspeed1Input", false);
            PresetDirection();

            // Stopped before Init because Init does not touch the timer, and a pending tick would
            // otherwise switch the state back to Running or RunningStopped.
            this.timerSimulate.Enabled = false;
            currentStatus = Status.Init;

            CultureHandler.Init();
            CultureHandler.Apply(this);

            Init();
        }

        public void PresetDirection() {

            ConfigOverspeedHandler.Set1DirectionIsSet(App.ConfigurationEditId, false);
            ConfigOverspeedHandler.Set2DirectionIsSet(App.ConfigurationEditId, false);
            ConfigOverspeedHandler.Set1DirectionValue(App.ConfigurationEditId, long.MinValue);
            ConfigOverspeedHandler.Set2DirectionValue(App.ConfigurationEditId, long.MinValue);
            ValidationsHandler.SetValueByName("OverspeedDirectionStarted", false);
            ValidationsHandler.SetValueByName("OverspeedDirection1IsSet", false);
            ValidationsHandler.SetValueByName("OverspeedDirection2IsSet", false);
            ValidationsHandler.SetValueByName("OverspeedDirectionEnded", false);
        }

        /// <summary>
        /// Clears speed limits after the speed unit changes. The additional limits are cleared only
        /// when their checkbox is ticked. If the caller asks for warnings, or any limit box already
        /// shows one, the LostFocus handlers run again so the boxes show a fresh Min/Max hint.
        /// Otherwise the boxes are simply left empty.
        /// </summary>
        public void PresetIfUnitsSpeedIsChanged(bool warning) {

            this.TextBox0SpeedLimit1.TextBoxText = "";
            ConfigOverspeedHandler.Set0SpeedLimit1(App.ConfigurationEditId, long.MinValue);
            ValidationsHandler.SetValueByName("Overspeed0Limit1", false);
            this.TextBox0SpeedLimit2.TextBoxText = "";
            ConfigOverspeedHandler.Set0SpeedLimit2(App.ConfigurationEditId, long.MinValue);
            ValidationsHandler.SetValueByName("Overspeed0Limit2", false);
            if (this.CheckBoxAdditionalOverspeedLimit.IsChecked ?? false) {
                this.TextBox1SpeedLimit1.TextBoxText = "";
                ConfigOverspeedHandler.Set1SpeedLimit1(App.ConfigurationEditId, long.MinValue);
                ValidationsHandler.SetValueByName("Overspeed1Limit1", false);
                this.TextBox1SpeedLimit2.TextBoxText = "";
                ConfigOverspeedHandler.Set1SpeedLimit2(App.ConfigurationEditId, long.MinValue);
                ValidationsHandler.SetValueByName("Overspeed1Limit2", false);
            }
            if (warning || TextBox0SpeedLimit1.Warning || TextBox0SpeedLimit2.Warning || TextBox1SpeedLimit1.Warning || TextBox1SpeedLimit2.Warning) {
                this.TextBox0SpeedLimit1_LostFocus(this.TextBox0SpeedLimit1, null);
                this.TextBox0SpeedLimit2_LostFocus(this.TextBox0SpeedLimit2, null);
                if (this.CheckBoxAdditionalOverspeedLimit.IsChecked ?? false) {
                    this.TextBox1SpeedLimit1_LostFocus(this.TextBox1SpeedLimit1, null);
                    this.TextBox1SpeedLimit2_LostFocus(this.TextBox1SpeedLimit2, null);
                }
            }
        }

        /// <summary>
        /// Returns true when no relevant speed limit is stored: both base limits, and both
        /// additional limits when the checkbox is ticked, still hold long.MinValue. For example, a
        /// stored base limit 1 of 50 makes the result false, while an additional limit of 50 with
        /// the checkbox unticked does not.
        /// </summary>
        public bool CheckIfUnitsSpeedDataIsEmpty() {

            bool isEmpty = true;

            if (ConfigOverspeedHandler.Get0SpeedLimit1(App.ConfigurationEditId) != long.MinValue) {
                isEmpty = false;
            }
            if (ConfigOverspeedHandler.Get0SpeedLimit2(App.ConfigurationEditId) != long.MinValue) {
                isEmpty = false;
            }
            if (this.CheckBoxAdditionalOverspeedLimit.IsChecked ?? false) {
                if (ConfigOverspeedHandler.Get1SpeedLimit1(App.ConfigurationEditId) != long.MinValue) {
                    isEmpty = false;
                }
                if (ConfigOverspeedHandler.Get1SpeedLimit2(App.ConfigurationEditId) != long.MinValue) {
                    isEmpty = false;
                }
            }

            return isEmpty;
        }

        /// <summary>
        /// Forces validation of the whole step. The LostFocus handlers recompute the limit flags
        /// and warnings, with the additional limits included only when the stored count is 1. Each
        /// combo and commissioning button is then styled from its flag. Update runs last, so output
        /// and input flags it recomputes are only shown at the next style check.
        /// </summary>
        public void Validate() {

            long count = ConfigOverspeedHandler.GetCounts(App.ConfigurationEditId);

            this.TextBox0SpeedLimit1_LostFocus(this.TextBox0SpeedLimit1, null);
            this.TextBox0SpeedLimit2_LostFocus(this.TextBox0SpeedLimit2, null);
            if (count == 1) {
                this.TextBox1SpeedLimit1_LostFocus(this.TextBox1SpeedLimit1, null);
                this.TextBox1SpeedLimit2_LostFocus(this.TextBox1SpeedLimit2, null);
            }
            ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxOverspeedOutput0, "Overspeed0Output", "Select output");
            ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxOverspeedOutput1, "Overspeed1Output", "Select output");
            ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxOverspeed1Input, "Overspeed1Input", "Select input");
            ValidationsHandler.CheckStyleCustomisedButton(this, this.ButtonStartCommissioning, "OverspeedDirectionStarted", "");
            ValidationsHandler.CheckStyleCustomisedButton(this, this.ButtonEndCommissioning, "OverspeedDirectionEnded", "");
            ValidationsHandler.CheckStyleCustomisedButton(this, this.ButtonDirection1, "OverspeedDirection1IsSet", "");
            ValidationsHandler.CheckStyleCustomisedButton(this, this.ButtonDirection2, "OverspeedDirection2IsSet", "");
            Update();
        }

        /// <summary>
        /// Refreshes the limit labels and the output/input flags, then rebuilds the help text. The
        /// constructor and Validate call it.
        /// </summary>
        public void Update() {

            UpdateOverspeed();
            UpdateHelp();
        }

        /// <summary>
        /// Sets the four limit labels and recomputes the output and input flags from the stored
        /// ids, true when an id is above 0. The additional-limit flags are recomputed only when the
        /// stored count is above 0. With count 0 they keep the true values set by InitOverspeed.
        /// </summary>
        private void UpdateOverspeed() {
            this.TextBlock0SpeedLimit1.Text = CultureHandler.GetText("Speed limit 1");
            this.TextBlock0SpeedLimit2.Text = CultureHandler.GetText("Speed limit 2");
            this.TextBlock1SpeedLimit1.Text = CultureHandler.GetText("Speed limit 1");
            this.TextBlock1SpeedLimit2.Text = CultureHandler.GetText("Speed limit 2");
            if (ConfigOverspeedHandler.Get0DigitalOutputId(App.ConfigurationEditId) > 0) {
                ValidationsHandler.SetValueByName("Overspeed0Output", true);
            } else {
                ValidationsHandler.SetValueByName("Overspeed0Output", false);
            }
            long count = ConfigOverspeedHandler.GetCounts(App.ConfigurationEditId);
            if (count > 0) {
                if (ConfigOverspeedHandler.Get1DigitalOutputId(App.ConfigurationEditId) > 0) {
                    ValidationsHandler.SetValueByName("Overspeed1Output", true);
                } else {
                    ValidationsHandler.SetValueByName("Overspeed1Output", false);
                }
                if (ConfigOverspeedHandler.Get1DigitalInputId(App.ConfigurationEditId) > 0) {
                    ValidationsHandler.SetValueByName("Overspeed1Input", true);
                } else {
                    ValidationsHandler.SetValueByName("Overspeed1Input", false);
                }
            } 
        }

        /// <summary>
        /// Rebuilds the three help panels with the same texts as InitHelp, clearing each panel
        /// first.
        /// </summary>
        private void UpdateHelp() {

            CustomisedDockPanelMovementDirection.Clear();
            CustomisedDockPanelMovementDirection.TextBlockHeader.Text = "1. " + CultureHandler.GetText("Movement direction");
            CustomisedDockPanelMovementDirection.AddTextCommon(CultureHandler.GetText("In order for the unit to know in which direction..."));
            CustomisedDockPanelMovementDirection.AddText(CultureHandler.GetText("Start commissioning"),
                CultureHandler.GetText("Before clicking ''Start commissioning''..."));
            CustomisedDockPanelMovementDirection.AddText(CultureHandler.GetText("Direction 1 and 2"),
                CultureHandler.GetText("Select direction of the movement and its denomination..."));
            CustomisedDockPanelMovementDirection.AddText(CultureHandler.GetText("Run the machine in direction 1/2..."),
                CultureHandler.GetText("In order to activate the button ''Set direction''..."));
            CustomisedDockPanelMovementDirection.AddText(CultureHandler.GetText("End commissioning"),
                CultureHandler.GetText("Before clicking on ''End commissioning''..."));

            CustomisedDockPanelSafeOverspeed.Clear();
            CustomisedDockPanelSafeOverspeed.TextBlockHeader.Text = "2. " + CultureHandler.GetText("Overspeed limit");
            CustomisedDockPanelSafeOverspeed.AddTextCommon(CultureHandler.GetText("This overspeed limit value..."));
            CustomisedDockPanelSafeOverspeed.AddText(CultureHandler.GetText("Speed limit ¤direction1¤ [#speed#]"),
                CultureHandler.GetText("Maximum allowed speed in ¤direction1¤-direction."));
            CustomisedDockPanelSafeOverspeed.AddText(CultureHandler.GetText("Speed limit ¤direction2¤ [#speed#]"),
                CultureHandler.GetText("Maximum allowed speed in ¤direction2¤-direction."));
            CustomisedDockPanelSafeOverspeed.AddText(CultureHandler.GetText("Overspeed output"),
                CultureHandler.GetText("Select output for Overspeed limit activation."));

            CustomisedDockPanelAdditionalOverspeedLimits.Clear();
            CustomisedDockPanelAdditionalOverspeedLimits.TextBlockHeader.Text = "3. " + CultureHandler.GetText("Additional overspeed limit");
            CustomisedDockPanelAdditionalOverspeedLimits.AddTextCommon(CultureHandler.GetText("The additional overspeed limit..."));
            CustomisedDockPanelAdditionalOverspeedLimits.AddText(CultureHandler.GetText("Additional overspeed limit"),
                CultureHandler.GetText("Check the box to enter values for the additional speed limit."));
            CustomisedDockPanelAdditionalOverspeedLimits.AddText(CultureHandler.GetText("Speed limit ¤direction1¤ [#speed#]"),
                CultureHandler.GetText("Maximum allowed speed in ¤direction1¤-direction."));
            CustomisedDockPanelAdditionalOverspeedLimits.AddText(CultureHandler.GetText("Speed limit ¤direction2¤ [#speed#]"),
                CultureHandler.GetText("Maximum allowed speed in ¤direction2¤-direction."));
            CustomisedDockPanelAdditionalOverspeedLimits.AddText(CultureHandler.GetText("Additional overspeed limit - input"),
                CultureHandler.GetText("Select input that will be activating the Additional overspeed limit."));
            CustomisedDockPanelAdditionalOverspeedLimits.AddText(CultureHandler.GetText("Additional overspeed limit - output"),
                CultureHandler.GetText("Select output to be activated by the Additional overspeed limit."));
        }

        /// <summary>
        /// Closes the three help panels.
        /// </summary>
        public void CloseHelp() {
            CustomisedDockPanelMovementDirection.Close();
            CustomisedDockPanelSafeOverspeed.Close();
            CustomisedDockPanelAdditionalOverspeedLimits.Close();
        }

        /// <summary>
        /// Raised for each configuration step button event passed on by
        /// ConfigurationStepButton_Click. RaiseUCEvent does nothing when no handler is attached.
        /// </summary>
        public event UCEventHandler UCEvents;
        private void RaiseUCEvent(object sender, PageMain_Configuration.ConfigurationEventArgs e)
        {
            if (UCEvents != null) {
                UCEvents(sender, e);
            }
        }

        /// <summary>
        /// Timer tick. With no SynchronizingObject set, System.Timers.Timer raises Elapsed on a
        /// thread-pool thread, so all UI work is queued to the control's Dispatcher. The timer is
        /// stopped first and restarted at the end, which with AutoReset false gives roughly one
        /// tick every 1000 ms.
        /// </summary>
        private void OnTimerSimulate(Object source, System.Timers.ElapsedEventArgs e) {

            this.timerSimulate.Enabled = false;

            // App.UnitInStandstill decides the state: at standstill StopRun shows the direction
            // buttons in the non-disabled style, while moving StartRun animates them.
            if (App.UnitInStandstill) {
                this.Dispatcher.BeginInvoke((Action)(() => {
                    StopRun();
                }));
            } else {
                this.Dispatcher.BeginInvoke((Action)(() => {
                    StartRun();
                }));
            }
            this.timerSimulate.Enabled = true;
        }

        /// <summary>
        /// Switches to Running and redraws. It runs on the UI thread because the timer reaches it
        /// through the Dispatcher.
        /// </summary>
        private void StartRun() {
            currentStatus = Status.Running;
            InitOverspeed();
        }

        /// <summary>
        /// Switches to RunningStopped and redraws, again on the UI thread through the Dispatcher.
        /// </summary>
        private void StopRun() {
            currentStatus = Status.RunningStopped;
            InitOverspeed();
        }

        /// <summary>
        /// Passes every step button event on to the owner. A Back click first resets currentStatus
        /// to Init, so the next InitOverspeed styles the buttons from stored data instead of from
        /// an interrupted commissioning state.
        /// </summary>
        private void ConfigurationStepButton_Click(object sender, PageMain_Configuration.ConfigurationEventArgs e) {

            if (e.Type == PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.ButtonBack_Clicked) {
                this.currentStatus = Status.Init;
                RaiseUCEvent(this, e);
            } else {
                RaiseUCEvent(this, e);
            }
        }

        /// <summary>
        /// Starts commissioning only when a serial connection or demo mode is active; otherwise it
        /// only asks the user to connect. It sets the Configuration.Status preference to Edit. If
        /// App.Commissioning is false it asks a Yes/No question first; if it is already true it
        /// restarts without asking. Focus returns to the button whenever commissioning did not
        /// start.
        /// </summary>
        private void ButtonStartCommissioning_UCEvent(object sender, CustomisedButton.UCEventArgs e) {
            if (App.SerialComConnected || App.SerialComDemoMode) {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
                if (!App.Commissioning) {
                    string text = CultureHandler.GetText("During commissioning the machine will be in operating mode.");
                    text = text + " " + CultureHandler.GetText("Do you wish to continue?");
                    CustomisedMessageBox.Result result = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo,
                            text);
                    if (result == CustomisedMessageBox.Result.Yes) {
                        StartCommissioning();
                        if (!App.Commissioning) {
                            ButtonStartCommissioning.SetFocus = true;
                        }
                    } else {
                        ButtonStartCommissioning.SetFocus = true;
                    }
                } else {
                    StartCommissioning();
                    if (!App.Commissioning) {
                        ButtonStartCommissioning.SetFocus = true;
                    }
                }
            } else {
                MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok,
                    CultureHandler.GetText("Connect to the device."));
            }
        }

        /// <summary>
        /// Sends the current date, converted by ConvertDate2Dec, and a fixed value to the device
        /// through CurrentSerialCom.SetValue. Both writes are attempted before either result is
        /// checked. Only when both return 0 is commissioning marked active and the direction data
        /// reset.
        /// </summary>
        private void StartCommissioning() {

            int commissioningDate = ConvertHandler.ConvertDate2Dec(DateTime.Now);
            int errorDate = MainWindow.Instance.CurrentSerialCom.SetValue(136,
                    115, (uint)commissioningDate);
            int errorSettings = MainWindow.Instance.CurrentSerialCom.SetValue(137,
                3, 16896u);

            if (errorSettings == 0 && errorDate == 0) {
                App.Commissioning = true;

                // Previously recorded directions are discarded, so both must be read again during
                // this commissioning run.
                ConfigOverspeedHandler.Set1DirectionIsSet(App.ConfigurationEditId, false);
                ConfigOverspeedHandler.Set2DirectionIsSet(App.ConfigurationEditId, false);
                ConfigOverspeedHandler.Set1DirectionRotationId(App.ConfigurationEditId, -1);
                ConfigOverspeedHandler.Set2DirectionRotationId(App.ConfigurationEditId, -1);
                ConfigOverspeedHandler.Set1DirectionVerticalId(App.ConfigurationEditId, -1);
                ConfigOverspeedHandler.Set2DirectionVerticalId(App.ConfigurationEditId, -1);
                ConfigOverspeedHandler.Set1DirectionHorizontalId(App.ConfigurationEditId, -1);
                ConfigOverspeedHandler.Set2DirectionHorizontalId(App.ConfigurationEditId, -1);
                ValidationsHandler.SetValueByName("OverspeedDirection1IsSet", false);
                ValidationsHandler.SetValueByName("OverspeedDirection2IsSet", false);

                // Writes ids 1 and 2 again under the current axis, after the -1 resets just above.
                InitDirection1();
                InitDirection2();

                // Two passes. The Init pass first restyles buttons and captions from the now
                // cleared direction flags, leaving both direction buttons disabled and their flags
                // false. The Start pass then activates them and enables the polling timer.
                currentStatus = Status.Init;
                InitOverspeed();

                currentStatus = Status.Start;
                InitOverspeed();

            } else {
                // On any nonzero error App.Commissioning is set to false, which the click handler
                // reads to return focus to the button.
                App.Commissioning = false;
            }
        }

        /// <summary>
        /// Records direction 1. A SetValue call with fixed arguments is followed by a GetValue that
        /// reads into currentDirection. Only when both return 0 is the value stored as direction 1
        /// in both the overspeed and the acceleration configuration, and the DirectionIsSet1
        /// styling applied. A failed SetValue shows a communication warning; a failed GetValue
        /// stores nothing.
        /// </summary>
        private void ButtonDirection1_UCEvent(object sender, CustomisedButton.UCEventArgs e) {

            int error; 
            int currentDirection = 0; 

            error = MainWindow.Instance.CurrentSerialCom.SetValue(136,
                   80, 2147483648u);
            if (error == 0) {
                error = MainWindow.Instance.CurrentSerialCom.GetValue(8,
                        80, out currentDirection);
                if (error == 0) {
                    ConfigOverspeedHandler.Set1DirectionIsSet(App.ConfigurationEditId, true);
                    ConfigOverspeedHandler.Set1DirectionValue(App.ConfigurationEditId, currentDirection);
                    ConfigAccelerationHandler.Set1DirectionValue(App.ConfigurationEditId, currentDirection);
                    currentStatus = Status.DirectionIsSet1;
                    InitOverspeed();
                }
            } else {
                this.AlertCommunication.Show(Alert.Types.Warning, "Communication error", 4);
            }
        }

        /// <summary>
        /// Same sequence as ButtonDirection1_UCEvent with 81 instead of 80 as the second argument,
        /// storing the result as direction 2.
        /// </summary>
        private void ButtonDirection2_UCEvent(object sender, CustomisedButton.UCEventArgs e) {

            int error; 
            int currentDirection = 0; 

            error = MainWindow.Instance.CurrentSerialCom.SetValue(136,
                   81, 2147483648u);
            if (error == 0) {
                error = MainWindow.Instance.CurrentSerialCom.GetValue(8,
                        81, out currentDirection);
                if (error == 0) {
                    ConfigOverspeedHandler.Set2DirectionIsSet(App.ConfigurationEditId, true);
                    ConfigOverspeedHandler.Set2DirectionValue(App.ConfigurationEditId, currentDirection);
                    ConfigAccelerationHandler.Set2DirectionValue(App.ConfigurationEditId, currentDirection);
                    currentStatus = Status.DirectionIsSet2;
                    InitOverspeed();
                }
            } else {
                this.AlertCommunication.Show(Alert.Types.Warning, "Communication error", 4);
            }
        }

        /// <summary>
        /// Ends commissioning only after both directions are recorded; otherwise the click does
        /// nothing. After the user confirms, a SetValue with the same first two arguments as the
        /// second write in StartCommissioning, but value 0, is sent. On success commissioning is
        /// cleared, the Ended styling stops the timer, and focus moves to the first speed limit
        /// box. In every other case focus returns to the End button.
        /// </summary>
        private void ButtonEndCommissioning_UCEvent(object sender, CustomisedButton.UCEventArgs e) {

            if (ValidationsHandler.GetValueByName("OverspeedDirection1IsSet") &&
                ValidationsHandler.GetValueByName("OverspeedDirection2IsSet")) {

                string text = CultureHandler.GetText("By ending the commissioning the machine will enter ...");
                CustomisedMessageBox.Result result = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok,
                        text);
                if (result == CustomisedMessageBox.Result.Ok) {
                    int errorSettings = MainWindow.Instance.CurrentSerialCom.SetValue(137,
                        3,
                        0u);
                    if (errorSettings == 0) {
                        App.Commissioning = false;
                        currentStatus = Status.Ended;
                        InitOverspeed();
                        TextBox0SpeedLimit1.SetFocus = true;
                    } else {
                        ButtonEndCommissioning.SetFocus = true;
                    }
                } else {
                    ButtonEndCommissioning.SetFocus = true;
                }
            }
        }

        /// <summary>
        /// Ignored while InitOverspeed loads the combos. Every other event sets the Edit status. A
        /// selection with an id above 0 is stored as the base output and its flag set true. Closing
        /// the dropdown restyles the combo from the flag, so with no stored output it shows the
        /// "Select output" warning.
        /// </summary>
        private void ComboBoxOverspeedOutput0_UCEvent(object sender, CustomisedComboBox.UCEventArgs e) {
            if (!comboBoxOverspeedOutput0_Disabled) {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
                var customisedComboBox = sender as CustomisedComboBox;
                long id = -1;
                if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_Selected) {
                    var selectedDigitalOutput = customisedComboBox.ComboBox.SelectedItem as DBModel.DigitalOutputs;
                    if (selectedDigitalOutput != null) {
                        id = selectedDigitalOutput.DigitalOutputId;
                        if (id > 0) {
                            ConfigOverspeedHandler.Set0DigitalOutputId(App.ConfigurationEditId, id);
                            ValidationsHandler.SetValueByName("Overspeed0Output", true);
                        }
                    }
                } else if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_DropDownClosed) {
                    ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxOverspeedOutput0, "Overspeed0Output", "Select output");
                }
            }
        }

        /// <summary>
        /// Same handling for the additional-limit output, stored with Set1DigitalOutputId.
        /// </summary>
        private void ComboBoxOverspeedOutput1_UCEvent(object sender, CustomisedComboBox.UCEventArgs e) {
            if (!comboBoxOverspeedOutput1_Disabled) {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
                var customisedComboBox = sender as CustomisedComboBox;
                long id = -1;
                if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_Selected) {
                    var selectedDigitalOutput = customisedComboBox.ComboBox.SelectedItem as DBModel.DigitalOutputs;
                    if (selectedDigitalOutput != null) {
                        id = selectedDigitalOutput.DigitalOutputId;
                        if (id > 0) {
                            ConfigOverspeedHandler.Set1DigitalOutputId(App.ConfigurationEditId, id);
                            ValidationsHandler.SetValueByName("Overspeed1Output", true);
                        }
                    }
                } else if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_DropDownClosed) {
                    ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxOverspeedOutput1, "Overspeed1Output", "Select output");
                }
            }
        }

        /// <summary>
        /// Same handling for the additional-limit input. When the list is empty, the warning text
        /// says there are no free digital inputs instead of asking for a selection.
        /// </summary>
        private void ComboBoxOverspeed1Input_UCEvent(object sender, CustomisedComboBox.UCEventArgs e) {
            if (!comboBoxOverspeed1Input_Disabled) {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
                var customisedComboBox = sender as CustomisedComboBox;
                long id = -1;
                if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_Selected) {
                    var selectedDigitalInput = customisedComboBox.ComboBox.SelectedItem as DBModel.DigitalInputs;
                    if (selectedDigitalInput != null) {
                        id = selectedDigitalInput.DigitalInputId;
                        if (id > 0) {
                            ConfigOverspeedHandler.Set1DigitalInputId(App.ConfigurationEditId, id);
                            ValidationsHandler.SetValueByName("Overspeed1Input", true);
                        }
                    }
                } else if (e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_DropDownClosed) {
                    if (this.ComboBoxOverspeed1Input.ComboBox.Items.Count > 0) {
                        ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxOverspeed1Input, "Overspeed1Input", "Select input");
                    } else {
                        ValidationsHandler.CheckStyleCustomisedComboBox(this, this.ComboBoxOverspeed1Input, "Overspeed1Input", "No free digital inputs");
                    }
                }
            }
        }

        /// <summary>
        /// Validates and stores base speed limit 1. The upper bound is GetMaxSpeed(). With the
        /// additional limit ticked it is one lower, and it drops below the additional limit 1 when
        /// this value reaches it. Example with GetMaxSpeed() = 100: unticked, 1 to 100 is valid.
        /// Ticked with an additional 80, entering 90 sets max to 79 and shows "Max. 79", while
        /// entering 50 leaves max at 99 and is valid.
        /// </summary>
        public void TextBox0SpeedLimit1_LostFocus(object sender, System.Windows.RoutedEventArgs e) {

            bool dataChange = false;

            long maxSpeed;
            long currentValue = ConvertHandler.ConvertText2Long(TextBox0SpeedLimit1.TextBoxText);
            // The partner value is parsed from the additional box text rather than read from the
            // store, so an entry there counts even before its own LostFocus has run.
            long otherCurrentValue = ConvertHandler.ConvertText2Long(TextBox1SpeedLimit1.TextBoxText);

            // Compared before storing, so dataChange is true only on a real change. That flag
            // keeps the partner revalidation below to a single round.
            if (currentValue != ConfigOverspeedHandler.Get0SpeedLimit1(App.ConfigurationEditId)) {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
                dataChange = true;
            }
            ConfigOverspeedHandler.Set0SpeedLimit1(App.ConfigurationEditId, currentValue);
            maxSpeed = ConfigurationStepSetup.GetMaxSpeed();
            if (this.CheckBoxAdditionalOverspeedLimit.IsChecked ?? false) {
                maxSpeed--;
                // A partner value of long.MinValue is treated as not entered and leaves the bound
                // unchanged.
                if (currentValue >= otherCurrentValue && otherCurrentValue != long.MinValue) {
                    maxSpeed = otherCurrentValue - 1;
                }
            }
            if (currentValue > 0 && currentValue <= maxSpeed) {
                ValidationsHandler.SetValueByName("Overspeed0Limit1", true);
            } else {
                ValidationsHandler.SetValueByName("Overspeed0Limit1", false);
            }
            // The hint shows Min 1 and the computed Max. When maxSpeed is 0 or less there is no
            // range to show, and the hint asks for data instead.
            if (maxSpeed > 0) {
                string minSpeedText = CultureHandler.GetText("Min.") + " " + "1" + " " + CultureHandler.GetUnitText("#speed#");
                string maxSpeedText = CultureHandler.GetText("Max.") + " " + (maxSpeed).ToString() + " " + CultureHandler.GetUnitText("#speed#");

                ValidationsHandler.CheckStyleCustomisedTextBox(this, this.TextBox0SpeedLimit1, "Overspeed0Limit1",
                    minSpeedText + "\n" + maxSpeedText);
            } else {
                ValidationsHandler.CheckStyleCustomisedTextBox(this, this.TextBox0SpeedLimit1, "Overspeed0Limit1",
                    "Enter data");
            }
            // After a real change, additional limit 1 is revalidated later on the Dispatcher,
            // because this value is its lower bound. This happens only if that box has text or a
            // warning. Its own dataChange stays false while its text is unchanged, so it does not
            // queue this handler again.
            if (this.CheckBoxAdditionalOverspeedLimit.IsChecked ?? false) {
                if (this.TextBox1SpeedLimit1.TextBoxText != "" || this.TextBox1SpeedLimit1.Warning) {
                    if (dataChange) {
                        this.Dispatcher.BeginInvoke((Action)(() => {
                            TextBox1SpeedLimit1_LostFocus(null, null);
                        }));
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as TextBox0SpeedLimit1_LostFocus for base limit 2, paired with additional
        /// limit 2.
        /// </summary>
        public void TextBox0SpeedLimit2_LostFocus(object sender, System.Windows.RoutedEventArgs e) {

            bool dataChange = false;

            long maxSpeed;
            long currentValue = ConvertHandler.ConvertText2Long(TextBox0SpeedLimit2.TextBoxText);
            long otherCurrentValue = ConvertHandler.ConvertText2Long(TextBox1SpeedLimit2.TextBoxText);
            if (currentValue != ConfigOverspeedHandler.Get0SpeedLimit2(App.ConfigurationEditId)) {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
                dataChange = true;
            }
            ConfigOverspeedHandler.Set0SpeedLimit2(App.ConfigurationEditId, currentValue);
            maxSpeed = ConfigurationStepSetup.GetMaxSpeed();
            if (this.CheckBoxAdditionalOverspeedLimit.IsChecked ?? false) {
                maxSpeed--;
                if (currentValue >= otherCurrentValue && otherCurrentValue != long.MinValue) {
                    maxSpeed = otherCurrentValue - 1;
                }
            }
            if (currentValue > 0 && currentValue <= maxSpeed) {
                ValidationsHandler.SetValueByName("Overspeed0Limit2", true);
            } else {
                ValidationsHandler.SetValueByName("Overspeed0Limit2", false);
            }
            if (maxSpeed > 0) {
                string minSpeedText = CultureHandler.GetText("Min.") + " " + "1" + " " + CultureHandler.GetUnitText("#speed#");
                string maxSpeedText = CultureHandler.GetText("Max.") + " " + (maxSpeed).ToString() + " " + CultureHandler.GetUnitText("#speed#");

                ValidationsHandler.CheckStyleCustomisedTextBox(this, this.TextBox0SpeedLimit2, "Overspeed0Limit2",
                    minSpeedText + "\n" + maxSpeedText);
            } else {
                ValidationsHandler.CheckStyleCustomisedTextBox(this, this.TextBox0SpeedLimit2, "Overspeed0Limit2",
                    "Enter data");
            }
            if (this.CheckBoxAdditionalOverspeedLimit.IsChecked ?? false) {
                if (this.TextBox1SpeedLimit2.TextBoxText != "" || this.TextBox1SpeedLimit2.Warning) {
                    if (dataChange) {
                        this.Dispatcher.BeginInvoke((Action)(() => {
                            TextBox1SpeedLimit2_LostFocus(null, null);
                        }));
                    }
                }
            }
        }

        /// <summary>
        /// Validates additional speed limit 1, which must be above the stored base limit 1 and no
        /// more than GetMaxSpeed(). A value equal to the maximum is always accepted. Example with
        /// max 100: with base 60, 61 to 100 is valid and the hint reads Min. 61 / Max. 100. With
        /// base 100, only 100 is valid, and the hint is clamped to Min. 100 / Max. 100.
        /// </summary>
        public void TextBox1SpeedLimit1_LostFocus(object sender, System.Windows.RoutedEventArgs e) {

            bool dataChange = false;

            long maxSpeed;
            long currentValue = ConvertHandler.ConvertText2Long(TextBox1SpeedLimit1.TextBoxText);
            if (currentValue != ConfigOverspeedHandler.Get1SpeedLimit1(App.ConfigurationEditId)) {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
                dataChange = true;
            }
            ConfigOverspeedHandler.Set1SpeedLimit1(App.ConfigurationEditId, currentValue);
            maxSpeed = ConfigurationStepSetup.GetMaxSpeed();
            // The base limit is read from the store, which its own LostFocus updates, not parsed
            // from its box. A negative value, including long.MinValue for not set, counts as 0.
            long otherCurrentValue = ConfigOverspeedHandler.Get0SpeedLimit1(App.ConfigurationEditId);
            if (otherCurrentValue < 0) {
                otherCurrentValue = 0;
            }
            if (((currentValue > otherCurrentValue && currentValue <= maxSpeed) ||
                (currentValue == maxSpeed))) {
                ValidationsHandler.SetValueByName("Overspeed1Limit1", true);
            } else {
                ValidationsHandler.SetValueByName("Overspeed1Limit1", false);
            }
            // This clamp affects only the hint text; validity has already been decided above.
            if (otherCurrentValue >= maxSpeed)
            {
                otherCurrentValue = maxSpeed - 1;
            }
            string minSpeedText = CultureHandler.GetText("Min.") + " " + (otherCurrentValue + 1).ToString() + " " + CultureHandler.GetUnitText("#speed#");
            string maxSpeedText = CultureHandler.GetText("Max.") + " " + (maxSpeed).ToString() + " " + CultureHandler.GetUnitText("#speed#");
            // With no base limit (0 after the clamp above), the hint asks for data instead of
            // showing a range.
            if (otherCurrentValue > 0) {

                ValidationsHandler.CheckStyleCustomisedTextBox(this, this.TextBox1SpeedLimit1, "Overspeed1Limit1",
                    minSpeedText + "\n" + maxSpeedText);
            } else {
                ValidationsHandler.CheckStyleCustomisedTextBox(this, this.TextBox1SpeedLimit1, "Overspeed1Limit1",
                    "Enter data");
            }
            // A change here moves the upper bound of base limit 1, so that box is revalidated
            // later on the Dispatcher if it has text or a warning.
            if (this.TextBox0SpeedLimit1.TextBoxText != "" || this.TextBox0SpeedLimit1.Warning) {
                if (dataChange) {
                    this.Dispatcher.BeginInvoke((Action)(() => {
                        TextBox0SpeedLimit1_LostFocus(null, null);
                    }));
                }
            }

        }

        /// <summary>
        /// Same rules as TextBox1SpeedLimit1_LostFocus for additional limit 2, bounded below by the
        /// stored base limit 2.
        /// </summary>
        public void TextBox1SpeedLimit2_LostFocus(object sender, System.Windows.RoutedEventArgs e) {
            bool dataChange = false;

            long maxSpeed;
            long currentValue = ConvertHandler.ConvertText2Long(TextBox1SpeedLimit2.TextBoxText);
            if (currentValue != ConfigOverspeedHandler.Get1SpeedLimit2(App.ConfigurationEditId)) {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
                dataChange = true;
            }
            ConfigOverspeedHandler.Set1SpeedLimit2(App.ConfigurationEditId, currentValue);
            maxSpeed = ConfigurationStepSetup.GetMaxSpeed();
            long otherCurrentValue = ConfigOverspeedHandler.Get0SpeedLimit2(App.ConfigurationEditId);
            if (otherCurrentValue < 0) {
                otherCurrentValue = 0;
            }
            if (((currentValue > otherCurrentValue && currentValue <= maxSpeed) ||
                (currentValue == maxSpeed))) {
                ValidationsHandler.SetValueByName("Overspeed1Limit2", true);
            } else {
                ValidationsHandler.SetValueByName("Overspeed1Limit2", false);
            }
            if (otherCurrentValue >= maxSpeed)
            {
                otherCurrentValue = maxSpeed - 1;
            }
            string minSpeedText = CultureHandler.GetText("Min.") + " " + (otherCurrentValue + 1).ToString() + " " + CultureHandler.GetUnitText("#speed#");
            string maxSpeedText = CultureHandler.GetText("Max.") + " " + (maxSpeed).ToString() + " " + CultureHandler.GetUnitText("#speed#");
            if (otherCurrentValue > 0) {

                ValidationsHandler.CheckStyleCustomisedTextBox(this, this.TextBox1SpeedLimit2, "Overspeed1Limit2",
                    minSpeedText + "\n" + maxSpeedText);
            } else {
                ValidationsHandler.CheckStyleCustomisedTextBox(this, this.TextBox1SpeedLimit2, "Overspeed1Limit2",
                    "Enter data");
            }
            if (this.TextBox0SpeedLimit2.TextBoxText != "" || this.TextBox0SpeedLimit2.Warning) {
                if (dataChange) {
                    this.Dispatcher.BeginInvoke((Action)(() => {
                        TextBox0SpeedLimit2_LostFocus(null, null);
                    }));
                }
            }
        }

        /// <summary>
        /// Switches the additional limit on or off, unless InitOverspeed is setting the box.
        /// Ticking stores count 1 and redraws, which shows the panel and sets missing input/output
        /// flags false. Unticking clears the additional limits and ids and stores count 0. The
        /// redraw then forces the Overspeed1 flags true, and the boxes are refilled from the
        /// cleared values.
        /// </summary>
        private void CheckBoxAdditionalOverspeedLimit_Click(object sender, System.Windows.RoutedEventArgs e) {

            if (!checkBoxAdditionalOverspeedLimit_Disabled) {
                if (this.CheckBoxAdditionalOverspeedLimit.IsChecked ?? false) {
                    ConfigOverspeedHandler.SetCounts(App.ConfigurationEditId, 1);
                    InitOverspeed();
                } else {
                    ConfigOverspeedHandler.Set1SpeedLimit1(App.ConfigurationEditId, long.MinValue);
                    ConfigOverspeedHandler.Set1SpeedLimit2(App.ConfigurationEditId, long.MinValue);
                    ConfigOverspeedHandler.Set1DigitalOutputId(App.ConfigurationEditId, -1);
                    ConfigOverspeedHandler.Set1DigitalInputId(App.ConfigurationEditId, -1);
                    ConfigOverspeedHandler.SetCounts(App.ConfigurationEditId, 0);
                    InitOverspeed();
                    InitTextBoxes();
                }
                // The maximum for the base limits changes by one with the checkbox, so base boxes
                // that have text or a warning are revalidated on the Dispatcher. With
                // GetMaxSpeed() = 100, a base limit of 100 becomes invalid after ticking.
                if (this.TextBox0SpeedLimit1.TextBoxText != "" || this.TextBox0SpeedLimit1.Warning) {
                    this.Dispatcher.BeginInvoke((Action)(() => {
                        TextBox0SpeedLimit1_LostFocus(null, null);
                    }));
                }
                if (this.TextBox0SpeedLimit2.TextBoxText != "" || this.TextBox0SpeedLimit2.Warning) {
                    this.Dispatcher.BeginInvoke((Action)(() => {
                        TextBox0SpeedLimit2_LostFocus(null, null);
                    }));
                }
            }
        }
    }
}

#pragma warning restore 1591
