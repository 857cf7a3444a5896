/*
 * Runs the acceleration step of the configuration wizard as a WPF user control. It edits a primary
 * pair of acceleration limits (prefix 0), an optional additional pair (prefix 1) with its own
 * digital input and output, and a commissioning procedure that reads two movement directions from
 * the device over the serial link. Values are persisted through ConfigAccelerationHandler, keyed
 * by App.ConfigurationEditId, and completeness is tracked as named flags in ValidationsHandler.
 * InitAcceleration is the central redraw: button handlers and the one-second timer set
 * currentStatus and then call it to restyle the commissioning buttons. Int64.MinValue marks an
 * empty limit and -1 marks an unselected input, output or direction id.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using VelleLia.FSIMonitor.Common;
using VelleLia.FSIMonitor.ConfigApp.DBModel;
using System.Timers;                // Timer
using System.Windows;

namespace VelleLia.FSIMonitor.ConfigApp
{

    /// <summary>
    /// Interaktionslogik für ConfigurationStepAcceleration.xaml
    /// </summary>
    public partial class ConfigurationStepAcceleration : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Compared against App.CurrentDirectionId, cast to long, in InitDirection1 and
        /// InitDirection2. NotDefined (0) and any unknown value fall to the default branch, so no
        /// direction id is written for them.
        /// </summary>
        public enum Direction { NotDefined, Rotation, Vertical, Horizontal }
        /// <summary>
        /// While true, CheckBoxAdditionalAccelerationLimit_Click does nothing. InitAcceleration
        /// raises this flag around its own changes to IsChecked, so restoring the stored state is
        /// not treated as a user edit.
        /// </summary>
        bool checkBoxAdditionalAccelerationLimit_Disabled = false;
        /// <summary>
        /// While true, ComboBoxAcceleration1Input_UCEvent ignores events. InitAcceleration sets it
        /// while it fills the list and preselects the stored input, so that selection is not
        /// written back and does not mark the configuration as edited.
        /// </summary>
        bool comboBoxAcceleration1Input_Disabled = false;
        /// <summary>
        /// Guard for ComboBoxAccelerationOutput0_UCEvent. InitAcceleration holds it true while it
        /// sets ItemsSource and SelectedIndex from the stored output id.
        /// </summary>
        bool comboBoxAccelerationOutput0_Disabled = false;
        /// <summary>
        /// Guard for ComboBoxAccelerationOutput1_UCEvent, set and cleared together with the Output0
        /// guard in InitAcceleration.
        /// </summary>
        bool comboBoxAccelerationOutput1_Disabled = false;
        /// <summary>
        /// Commissioning stage that InitAcceleration switches on. StartCommissioning moves Init to
        /// Start, the timer alternates Running and RunningStopped, the direction buttons set
        /// DirectionIsSet1 and DirectionIsSet2, and the end button sets Ended. The End case has no
        /// effect.
        /// </summary>
        private enum Status { Init, Start, Running, RunningStopped, DirectionIsSet1, DirectionIsSet2, End, Ended };
        /// <summary>
        /// Read by InitAcceleration. Because handlers assign it and then call InitAcceleration, the
        /// assignment must come first or the old branch is drawn.
        /// </summary>
        Status currentStatus;
        /// <summary>
        /// One-shot one-second timer that OnTimerSimulate re-arms itself. Status.Start enables it;
        /// Status.Ended and Preset disable it.
        /// </summary>
        System.Timers.Timer timerSimulate;
        /// <summary>
        /// Signature used to pass configuration navigation events from this control to its host.
        /// </summary>
        public delegate void UCEventHandler(object sender, PageMain_Configuration.ConfigurationEventArgs e);
        /// <summary>
        /// Raised through RaiseUCEvent with this control as sender. ConfigurationStepButton_Click
        /// is the only caller shown.
        /// </summary>
        public event UCEventHandler UCEvents;

        /// <summary>
        /// Forwards e to subscribers. The null check skips the call when nothing has subscribed,
        /// avoiding a NullReferenceException.
        /// </summary>
        private void RaiseUCEvent(object sender, PageMain_Configuration.ConfigurationEventArgs e)
        {
            if (UCEvents != null)
            {
                UCEvents(sender, e);
            }
        }

        #region constructor

        /// <summary>
        /// constructor
        /// </summary>
        public ConfigurationStepAcceleration()
        {
            // BrushConverter turns App.ColourMainBg into a Brush. ConvertFrom returns object,
            // hence the cast further down.
            System.Windows.Media.BrushConverter bc = new BrushConverter();
            // Must run before gridMain or any other named element is used, because those fields
            // are only assigned while the XAML loads.
            InitializeComponent();
            gridMain.Background = (System.Windows.Media.Brush)bc.ConvertFrom(App.ColourMainBg);

            #region Timer
            // Interval in milliseconds: the unit's standstill state is sampled once per second
            // while commissioning runs.
            timerSimulate = new System.Timers.Timer(1000);
            // With AutoReset false, each Enabled = true gives exactly one Elapsed event.
            // OnTimerSimulate re-enables the timer to continue polling.
            timerSimulate.AutoReset = false;
            // Stays off until InitAcceleration reaches Status.Start.
            timerSimulate.Enabled = false;
            // Elapsed is raised on a thread-pool thread, so OnTimerSimulate must marshal UI
            // changes to the Dispatcher.
            timerSimulate.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerSimulate);
            #endregion
            // In the XAML designer, the calls that read the configuration store and the culture
            // texts are skipped.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                // Init loads state from the store; Update then applies labels, output and input
                // validation flags, and help texts on top of it.
                Init();
                Update(); ;
            }
        }
        // eof constructor

        #endregion

        #region Init();


        public void Init()
        {
            // Both alerts start hidden. AlertCommunication is shown again only when a direction
            // button's write to the device fails.
            AlertValidate.Hide();
            AlertCommunication.Hide();
            // Forces the Init branch in InitAcceleration, which derives button styles from the
            // stored direction flags instead of a running commissioning.
            currentStatus = Status.Init;

            // InitAcceleration runs before InitDirection1 and InitDirection2. With Status.Init it
            // does not depend on the direction ids those methods write.
            InitAcceleration();
            InitDirection1();
            InitDirection2();
            InitTextBoxes();
            InitHelp();
        }



        /// <summary>
        /// Rebuilds most of the panel from the store on every call. It sets the layout from
        /// function bit 4 and the additional-limit checkbox from the stored count, refills both
        /// output combo boxes and the input combo box, and then runs the currentStatus branch that
        /// styles the four commissioning buttons and sets their validation flags. Handlers call it
        /// after each state change, so the list queries run again each time.
        /// </summary>
        private void InitAcceleration()
        {
            // Hidden, unlike Collapsed, keeps the layout space of these second-limit panels.
            StackPanelAccelerationLimit2.Visibility = System.Windows.Visibility.Hidden;
            StackPanelAdditionalAccelerationLimit2.Visibility = System.Windows.Visibility.Hidden;
            
            // The stored function word for this configuration, reduced to int so
            // ConvertHandler.IsBitSet can test bit 4.
            int tmpFunction = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
            // First production type
            bool blnFirstType = ConvertHandler.IsBitSet(tmpFunction, 4);
            // Without bit 4 the direction section is shown and the help headers are numbered 1 to
            // 3. With it, the section is hidden, the acceleration panel is moved up 20 pixels into
            // its place, and the numbering runs 1 to 2.
            if (!blnFirstType)
            {
                StackPanelDirection.Visibility = System.Windows.Visibility.Visible;
                CustomisedDockPanelSafeAcceleration.Margin = new Thickness(0, 0, 0, 0);
                CustomisedDockPanelMovementDirection.TextBlockHeader.Text = "1. " + CultureHandler.GetText("Movement direction");
                CustomisedDockPanelSafeAcceleration.TextBlockHeader.Text = "2. " + CultureHandler.GetText("Acceleration limit");
                CustomisedDockPanelAdditionalAccelerationLimits.TextBlockHeader.Text = "3. " + CultureHandler.GetText("Additional acceleration limit");
            }
            else
            {
                StackPanelDirection.Visibility = System.Windows.Visibility.Hidden;
                CustomisedDockPanelSafeAcceleration.Margin = new Thickness(0, -20, 0, 0);
                CustomisedDockPanelSafeAcceleration.TextBlockHeader.Text = "1. " + CultureHandler.GetText("Acceleration limit");
                CustomisedDockPanelAdditionalAccelerationLimits.TextBlockHeader.Text = "2. " + CultureHandler.GetText("Additional acceleration limit");
            }

            // Raised before IsChecked is changed so the click handler ignores it; it is cleared
            // again once the stored count has been applied.
            checkBoxAdditionalAccelerationLimit_Disabled = true;
            // Number of additional limit sets. Only 0 and 1 drive the checkbox; any value of 2 or
            // more leaves IsChecked unchanged.
            long lngCounts = ConfigAccelerationHandler.GetCounts(App.ConfigurationEditId);
            
            // Any negative count is treated as unset. For example, a stored -1 unchecks the box,
            // writes 0 back to the store and continues with lngCounts = 0.
            if (lngCounts > -1)
            {
                if (lngCounts == 0)
                {
                    CheckBoxAdditionalAccelerationLimit.IsChecked = false;
                }
                else if (lngCounts == 1)
                {
                    CheckBoxAdditionalAccelerationLimit.IsChecked = true;
                }
            }
            else
            {
                CheckBoxAdditionalAccelerationLimit.IsChecked = false;
                ConfigAccelerationHandler.SetCounts(App.ConfigurationEditId, 0);
                lngCounts = 0;
            }
            checkBoxAdditionalAccelerationLimit_Disabled = false;

            // With no additional limit, its fields are not required, so their four flags are set
            // true to keep them from blocking the step. The primary output flag follows whether a
            // stored output id above 0 exists.
            if (lngCounts == 0)
            {
                StackPanelAdditionalAccelerationLimit.Visibility = System.Windows.Visibility.Hidden;
                ValidationsHandler.SetValueByName("Acceleration1Limit1", true);
                ValidationsHandler.SetValueByName("Acceleration1Limit2", true);
                ValidationsHandler.SetValueByName("Acceleration1Output", true);
                ValidationsHandler.SetValueByName("Acceleration1Input", true);

                if (ConfigAccelerationHandler.Get0DigitalOutputId(App.ConfigurationEditId) > 0)
                {
                    ValidationsHandler.SetValueByName("Acceleration0Output", true);
                }
                else
                {
                    ValidationsHandler.SetValueByName("Acceleration0Output", false);
                }
            }
            else if (lngCounts == 1)
            {
                // With one additional limit the panel is shown. The output and input flags are
                // cleared only when their id is exactly -1; any other id leaves the flag as it
                // was, and UpdateAcceleration later re-derives it with a greater-than-zero test.
                StackPanelAdditionalAccelerationLimit.Visibility = System.Windows.Visibility.Visible;
                if (ConfigAccelerationHandler.Get1DigitalOutputId(App.ConfigurationEditId) == -1)
                {
                    ValidationsHandler.SetValueByName("Acceleration1Output", false);
                }
                if (ConfigAccelerationHandler.Get1DigitalInputId(App.ConfigurationEditId) == -1)
                {
                    ValidationsHandler.SetValueByName("Acceleration1Input", false);
                }
            }

            // Both output guards stay raised until each output combo box has its stored selection.
            comboBoxAccelerationOutput0_Disabled = true;
            comboBoxAccelerationOutput1_Disabled = true;
            #region ComboBoxAccelerationOutput0
            // The type pattern only matches a non-null List<DigitalOutputs>. Otherwise neither
            // output combo box gets a new ItemsSource and the items from an earlier call stay. The
            // same list instance feeds both boxes, so DisplayText is set once for both.
            if (DigitalOutputs.GetDataByNotUsed(false, true, true) is System.Collections.Generic.List<DigitalOutputs> list)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // DigitalOutputName
                    list[i].DisplayText = list[i].DigitalOutputName;
                }
                ComboBoxAccelerationOutput0.ComboBox.ItemsSource = list;
                ComboBoxAccelerationOutput1.ComboBox.ItemsSource = list;
            }

            // Linear search for the item whose id equals the stored one. SelectedIndex becomes its
            // position; when nothing matches (for example a stored -1), the current selection is
            // left unchanged.
            int cnt = 0;
            // The stored id is a long, narrowed to int here to match the per-item id comparison.
            int id = (int)ConfigAccelerationHandler.Get0DigitalOutputId(App.ConfigurationEditId);
            foreach (DigitalOutputs _digitalOutputs in ComboBoxAccelerationOutput0.ComboBox.Items)
            {
                if (_digitalOutputs.DigitalOutputId == id)
                {
                    ComboBoxAccelerationOutput0.ComboBox.SelectedIndex = cnt;
                    break;
                }
                cnt++;
            }
            comboBoxAccelerationOutput0_Disabled = false;
            #endregion

            #region ComboBoxAccelerationOutput1

            // Same index search as for Output0, run against the second combo box with the
            // additional-limit output id.
            cnt = 0;
            id = (int)ConfigAccelerationHandler.Get1DigitalOutputId(App.ConfigurationEditId);
            foreach (DigitalOutputs _digitalOutputs in ComboBoxAccelerationOutput1.ComboBox.Items)
            {
                if (_digitalOutputs.DigitalOutputId == id)
                {
                    ComboBoxAccelerationOutput1.ComboBox.SelectedIndex = cnt;
                    break;
                }
                cnt++;
            }
            comboBoxAccelerationOutput1_Disabled = false;
            #endregion

            // Raised until the input list is loaded and preselected, so
            // ComboBoxAcceleration1Input_UCEvent does not store a value during the load.
            comboBoxAcceleration1Input_Disabled = true;
            #region ComboBoxAcceleration1Input
            // Input counterpart of the output query. Items get DisplayText from DigitalInputName,
            // and a null or non-list result leaves the existing items in place.
            if (DigitalInputs.GetDataByNotUsed(false, true, true, true) is System.Collections.Generic.List<DigitalInputs> listDigitalInputs)
            {
                for (int i = 0; i < listDigitalInputs.Count; i++)
                {
                    // DigitalInputName
                    listDigitalInputs[i].DisplayText = listDigitalInputs[i].DigitalInputName;
                }
                ComboBoxAcceleration1Input.ComboBox.ItemsSource = listDigitalInputs;

                #region Preselect
                // The stored input is preselected only when ConfigurationEditId is greater than 0;
                // otherwise the box keeps whatever selection it had.
                if (App.ConfigurationEditId > 0)
                {
                    cnt = 0;
                    id = (int)ConfigAccelerationHandler.Get1DigitalInputId(App.ConfigurationEditId);
                    foreach (DigitalInputs _digitalInputs in ComboBoxAcceleration1Input.ComboBox.Items)
                    {
                        if (_digitalInputs.DigitalInputId == id)
                        {
                            ComboBoxAcceleration1Input.ComboBox.SelectedIndex = cnt;
                            break;
                        }
                        cnt++;
                    }
                }
                #endregion
            }
            comboBoxAcceleration1Input_Disabled = false;
            #endregion



            // Each branch sets button types, button texts and direction validation flags for the
            // stage held in currentStatus. Start and Ended also turn the simulation timer on or
            // off.
            switch (currentStatus)
            {
                case (Status.Init):

                    #region Preselect
                    // Both directions already stored means commissioning was completed earlier.
                    // Every button shows the done style, and all four direction flags are set true
                    // without running commissioning again.
                    if (ConfigAccelerationHandler.Get1DirectionIsSet(App.ConfigurationEditId) && (ConfigAccelerationHandler.Get2DirectionIsSet(App.ConfigurationEditId)))
                    {
                        ButtonStartCommissioning.Type = CustomisedButton.Types.ButtonActiveDone;
                        ButtonEndCommissioning.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
                        ButtonDirection1.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
                        ButtonDirection2.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
                        ButtonDirection1.ButtonContent = CultureHandler.GetText("Direction is set");
                        ButtonDirection2.ButtonContent = CultureHandler.GetText("Direction is set");
                        ValidationsHandler.SetValueByName("AccelerationDirection1IsSet", true);
                        ValidationsHandler.SetValueByName("AccelerationDirection2IsSet", true);
                        ValidationsHandler.SetValueByName("AccelerationDirectionStarted", true);
                        ValidationsHandler.SetValueByName("AccelerationDirectionEnded", true);
                    }

                    else
                    {
                        // Partial or no stored directions: start and end stay active, and each
                        // direction button reflects only its own stored flag. Started and ended
                        // are reset to false, so commissioning must be run again before the step
                        // validates.
                        ButtonStartCommissioning.Type = CustomisedButton.Types.ButtonActive;
                        ButtonEndCommissioning.Type = CustomisedButton.Types.ButtonActive;

                        if (ConfigAccelerationHandler.Get1DirectionIsSet(App.ConfigurationEditId))
                        {
                            ButtonDirection1.Type = CustomisedButton.Types.ButtonActiveDone;
                            ButtonDirection1.ButtonContent = CultureHandler.GetText("Direction is set");
                            ValidationsHandler.SetValueByName("AccelerationDirection1IsSet", true);
                        }
                        else
                        {
                            ButtonDirection1.Type = CustomisedButton.Types.ButtonActiveDisabled;
                            ButtonDirection1.ButtonContent = CultureHandler.GetText("Set direction ¤direction1¤");
                            ValidationsHandler.SetValueByName("AccelerationDirection1IsSet", false);
                        }

                        if (ConfigAccelerationHandler.Get2DirectionIsSet(App.ConfigurationEditId))
                        {
                            ButtonDirection2.Type = CustomisedButton.Types.ButtonActiveDone;
                            ButtonDirection2.ButtonContent = CultureHandler.GetText("Direction is set");
                            ValidationsHandler.SetValueByName("AccelerationDirection2IsSet", true);
                        }
                        else
                        {
                            ButtonDirection2.Type = CustomisedButton.Types.ButtonActiveDisabled;
                            ButtonDirection2.ButtonContent = CultureHandler.GetText("Set direction ¤direction2¤");
                            ValidationsHandler.SetValueByName("AccelerationDirection2IsSet", false);
                        }

                        ValidationsHandler.SetValueByName("AccelerationDirectionStarted", false);
                        ValidationsHandler.SetValueByName("AccelerationDirectionEnded", false);
                    }
                    #endregion
                    // Runs after the branch above and overrides it. When bit 4 is set, the
                    // direction section is hidden, so all four direction flags are forced true and
                    // cannot block validation.
                    if (blnFirstType)
                    {
                        ValidationsHandler.SetValueByName("AccelerationDirectionStarted", true);
                        ValidationsHandler.SetValueByName("AccelerationDirection1IsSet", true);
                        ValidationsHandler.SetValueByName("AccelerationDirection2IsSet", true);
                        ValidationsHandler.SetValueByName("AccelerationDirectionEnded", true);
                    }
                    break;

                // Reached from StartCommissioning after the Init redraw. It marks commissioning
                // started, makes both direction buttons and the end button clickable, and starts
                // the timer that polls standstill.
                case (Status.Start):
                    ValidationsHandler.SetValueByName("AccelerationDirectionStarted", true);
                    // Restyles the start button as passed before its type is switched to the done
                    // appearance.
                    ValidationsHandler.ChangeStyleCustomisedButton(this, ButtonStartCommissioning, true, "Start commissioning");

                    ButtonStartCommissioning.Type = CustomisedButton.Types.ButtonActiveDone;
                    ButtonEndCommissioning.Type = CustomisedButton.Types.ButtonActive;
                    ButtonDirection1.Type = CustomisedButton.Types.ButtonActive;
                    ButtonDirection2.Type = CustomisedButton.Types.ButtonActive;

                    timerSimulate.Enabled = true;
                    break;

                // Set by the timer while the unit is moving. The direction buttons switch to
                // animated styles, with the done variant when that direction is already stored; no
                // validation flag changes here.
                case (Status.Running):

                    if (ConfigAccelerationHandler.Get1DirectionIsSet(App.ConfigurationEditId))
                    {
                        ButtonDirection1.Type = CustomisedButton.Types.ButtonActiveDoneAnimated;
                    }
                    else
                    {
                        ButtonDirection1.Type = CustomisedButton.Types.ButtonActiveAnimated;
                    }
                    if (ConfigAccelerationHandler.Get2DirectionIsSet(App.ConfigurationEditId))
                    {
                        ButtonDirection2.Type = CustomisedButton.Types.ButtonActiveDoneAnimated;
                    }
                    else
                    {
                        ButtonDirection2.Type = CustomisedButton.Types.ButtonActiveAnimated;
                    }

                    break;

                // Set by the timer while the unit is at standstill. Unlike the Init branch, unset
                // directions get ButtonActive rather than ButtonActiveDisabled, so they can be
                // pressed now.
                case (Status.RunningStopped):

                    #region Preselect
                    if (ConfigAccelerationHandler.Get1DirectionIsSet(App.ConfigurationEditId))
                    {
                        ButtonDirection1.Type = CustomisedButton.Types.ButtonActiveDone;
                        ButtonDirection1.ButtonContent = CultureHandler.GetText("Direction is set");
                        ValidationsHandler.SetValueByName("AccelerationDirection1IsSet", true);

                    }
                    else
                    {
                        ButtonDirection1.Type = CustomisedButton.Types.ButtonActive;
                        ButtonDirection1.ButtonContent = CultureHandler.GetText("Set direction ¤direction1¤");
                        ValidationsHandler.SetValueByName("AccelerationDirection1IsSet", false);
                    }

                    if (ConfigAccelerationHandler.Get2DirectionIsSet(App.ConfigurationEditId))
                    {
                        ButtonDirection2.Type = CustomisedButton.Types.ButtonActiveDone;
                        ButtonDirection2.ButtonContent = CultureHandler.GetText("Direction is set");
                        ValidationsHandler.SetValueByName("AccelerationDirection2IsSet", true);
                    }
                    else
                    {
                        ButtonDirection2.Type = CustomisedButton.Types.ButtonActive;
                        ButtonDirection2.ButtonContent = CultureHandler.GetText("Set direction ¤direction2¤");
                        ValidationsHandler.SetValueByName("AccelerationDirection2IsSet", false);
                    }

                    #endregion
                    break;

                // Entered right after ButtonDirection1_UCEvent has read and stored the first
                // direction. The button is marked done and its warning style is re-evaluated from
                // the new flag.
                case (Status.DirectionIsSet1):
                    ButtonDirection1.ButtonContent = CultureHandler.GetText("Direction is set");
                    ButtonDirection1.Type = CustomisedButton.Types.ButtonActiveDone;
                    ValidationsHandler.SetValueByName("AccelerationDirection1IsSet", true);
                    ValidationsHandler.CheckStyleCustomisedButton(this, ButtonDirection1, "AccelerationDirection1IsSet", "");
                    break;

                // Second-direction counterpart, entered from ButtonDirection2_UCEvent after a
                // successful read.
                case (Status.DirectionIsSet2):
                    ButtonDirection2.ButtonContent = CultureHandler.GetText("Direction is set");
                    ButtonDirection2.Type = CustomisedButton.Types.ButtonActiveDone;
                    ValidationsHandler.SetValueByName("AccelerationDirection2IsSet", true);
                    ValidationsHandler.CheckStyleCustomisedButton(this, ButtonDirection2, "AccelerationDirection2IsSet", "");
                    break;

                // Entered after the device has accepted the end of commissioning. The buttons are
                // frozen in the done style, the ended flag is set, and the timer stops polling.
                case (Status.Ended):
                    ButtonDirection1.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
                    ButtonDirection2.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
                    ButtonEndCommissioning.Type = CustomisedButton.Types.ButtonActiveDoneNoHover;
                    ValidationsHandler.SetValueByName("AccelerationDirectionEnded", true);
                    ValidationsHandler.CheckStyleCustomisedButton(this, ButtonEndCommissioning, "AccelerationDirectionEnded", "");
                    timerSimulate.Enabled = false;
                    break;

                case (Status.End):
                    break;

                default:
                    break;
            }
        }
        // eof InitAcceleration()


        private void InitDirection1()
        {
            // Direction 1 always gets id 1. The id is written only into the field matching
            // App.CurrentDirectionId; for example, Vertical (2) calls
            // Set1DirectionVerticalId(editId, 1) and leaves the rotation and horizontal ids
            // untouched.
            App.CurrentDirection1Id = 1;
            // The ¤direction1¤ placeholder is left in the key passed to CultureHandler.GetText.
            TextBlockDirection1.Text = CultureHandler.GetText("Direction ¤direction1¤");
            TextBlockDirection1Comment.Text = CultureHandler.GetText("Run the machine in direction ¤direction1¤, stop, then press the button");

            switch (App.CurrentDirectionId)
            {
                case (long)Direction.Rotation:
                    ConfigAccelerationHandler.Set1DirectionRotationId(App.ConfigurationEditId, App.CurrentDirection1Id);
                    break;
                case (long)Direction.Vertical:
                    ConfigAccelerationHandler.Set1DirectionVerticalId(App.ConfigurationEditId, App.CurrentDirection1Id);
                    break;
                case (long)Direction.Horizontal:
                    ConfigAccelerationHandler.Set1DirectionHorizontalId(App.ConfigurationEditId, App.CurrentDirection1Id);
                    break;
                default:
                    break;
            }
        }
        // eof InitDirection1().


        private void InitDirection2()
        {
            // Mirror of InitDirection1 with a fixed id of 2, written into the direction-2 field
            // that matches App.CurrentDirectionId.
            App.CurrentDirection2Id = 2;
            TextBlockDirection2.Text = CultureHandler.GetText("Direction ¤direction2¤");
            TextBlockDirection2Comment.Text = CultureHandler.GetText("Run the machine in direction ¤direction2¤, stop, then press the button");

            switch (App.CurrentDirectionId)
            {
                case (long)Direction.Rotation:
                    ConfigAccelerationHandler.Set2DirectionRotationId(App.ConfigurationEditId, App.CurrentDirection2Id);
                    break;
                case (long)Direction.Vertical:
                    ConfigAccelerationHandler.Set2DirectionVerticalId(App.ConfigurationEditId, App.CurrentDirection2Id);
                    break;
                case (long)Direction.Horizontal:
                    ConfigAccelerationHandler.Set2DirectionHorizontalId(App.ConfigurationEditId, App.CurrentDirection2Id);
                    break;
                default:
                    break;
            }
        }
        // eof InitDirection2().


        private void InitTextBoxes()
        {
            // Loads the four stored limits into the text boxes through ConvertMinLong2EmptySpace.
            // Preset stores Int64.MinValue for a limit that has not been entered.
            TextBox0AccelerationLimit1.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigAccelerationHandler.Get0AccelerationLimit1(App.ConfigurationEditId));
            TextBox0AccelerationLimit2.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigAccelerationHandler.Get0AccelerationLimit2(App.ConfigurationEditId));
            TextBox1AccelerationLimit1.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigAccelerationHandler.Get1AccelerationLimit1(App.ConfigurationEditId));
            TextBox1AccelerationLimit2.TextBoxText = ConvertHandler.ConvertMinLong2EmptySpace(ConfigAccelerationHandler.Get1AccelerationLimit2(App.ConfigurationEditId));
        }
        // eof InitTextBoxes().

        #region InitHelp()

        private void InitHelp()
        {
            #region UC Movement direction
            // Each help panel is cleared before its texts are added, so repeated calls rebuild the
            // entries rather than appending duplicates. UpdateHelp repeats the same content.
            CustomisedDockPanelMovementDirection.Clear();
            CustomisedDockPanelMovementDirection.AddTextCommon(CultureHandler.GetText("In order for the unit to know in which direction..."));
            CustomisedDockPanelMovementDirection.AddText(CultureHandler.GetText("Start commissioning"), CultureHandler.GetText("Before clicking ''Start commissioning''..."));
            CustomisedDockPanelMovementDirection.AddText(CultureHandler.GetText("Direction 1 and 2"), CultureHandler.GetText("Select direction of the movement and its denomination..."));
            CustomisedDockPanelMovementDirection.AddText(CultureHandler.GetText("Run the machine in direction 1/2..."), CultureHandler.GetText("In order to activate the button ''Set direction''..."));
            CustomisedDockPanelMovementDirection.AddText(CultureHandler.GetText("End commissioning"), CultureHandler.GetText("Before clicking on ''End commissioning''..."));
            #endregion

            #region UC Safe acceleration 
            CustomisedDockPanelSafeAcceleration.Clear();
            CustomisedDockPanelSafeAcceleration.AddTextCommon(CultureHandler.GetText("This Acceleration limit value..."));
            CustomisedDockPanelSafeAcceleration.AddText(CultureHandler.GetText("Acceleration limit ¤direction1¤ [#acceleration#]"), CultureHandler.GetText("Maximum allowed acceleration in ¤direction1¤-direction."));
            CustomisedDockPanelSafeAcceleration.AddText(CultureHandler.GetText("Acceleration limit ¤direction2¤ [#acceleration#]"), CultureHandler.GetText("Maximum allowed acceleration in ¤direction2¤-direction."));
            CustomisedDockPanelSafeAcceleration.AddText(CultureHandler.GetText("Acceleration limit output"), CultureHandler.GetText("Select an output for acceleration limit activation."));
            #endregion

            #region UC Additional safe acceleration
            CustomisedDockPanelAdditionalAccelerationLimits.Clear();
            CustomisedDockPanelAdditionalAccelerationLimits.AddTextCommon(CultureHandler.GetText("The additional acceleration limit..."));
            CustomisedDockPanelAdditionalAccelerationLimits.AddText(CultureHandler.GetText("Additional acceleration limit"), CultureHandler.GetText("Check the box to enter values for the additional acceleration limit."));
            CustomisedDockPanelAdditionalAccelerationLimits.AddText(CultureHandler.GetText("Acceleration limit ¤direction1¤ [#acceleration#]"), CultureHandler.GetText("Maximum allowed acceleration in ¤direction1¤-direction."));
            CustomisedDockPanelAdditionalAccelerationLimits.AddText(CultureHandler.GetText("Acceleration limit ¤direction2¤ [#acceleration#]"), CultureHandler.GetText("Maximum allowed acceleration in ¤direction2¤-direction."));
            CustomisedDockPanelAdditionalAccelerationLimits.AddText(CultureHandler.GetText("Additional acceleration limit - input"), CultureHandler.GetText("Select input that will be activating the Additional acceleration limit."));
            CustomisedDockPanelAdditionalAccelerationLimits.AddText(CultureHandler.GetText("Additional acceleration limit - output"), CultureHandler.GetText("Select output to be activated by the Additional acceleration limit."));
            #endregion
        }
        // eof InitHelp().

        #endregion
        // eof Init()
        #endregion

        #region Update();
        public void Update()
        {
            // Labels and flags are refreshed before the help texts are rebuilt; the two calls do
            // not depend on each other.
            UpdateAcceleration();
            UpdateHelp();
        }
        // eof Update().

        #endregion

        #region Preset()

        public void Preset()
        {
            this.FindResource("Style_Button_Active");
            // Empties every limit box and clears the warning state of all inputs and buttons
            // before the store itself is reset.
            TextBox0AccelerationLimit1.TextBoxText = "";
            TextBox0AccelerationLimit1.Warning = false;
            TextBox0AccelerationLimit2.TextBoxText = "";
            TextBox0AccelerationLimit2.Warning = false;
            TextBox1AccelerationLimit1.TextBoxText = "";
            TextBox1AccelerationLimit1.Warning = false;
            TextBox1AccelerationLimit2.TextBoxText = "";
            TextBox1AccelerationLimit2.Warning = false;
            ComboBoxAccelerationOutput0.Warning = false;
            ComboBoxAccelerationOutput1.Warning = false;
            ComboBoxAcceleration1Input.Warning = false;
            ButtonStartCommissioning.Warning = false;
            ButtonEndCommissioning.Warning = false;
            ButtonDirection1.Warning = false;
            ButtonDirection2.Warning = false;

            // Store reset: every limit goes to Int64.MinValue, all six direction ids and the three
            // input and output ids go to -1, and the additional count goes to 0. Init later reads
            // these cleared values.
            ConfigAccelerationHandler.Set0AccelerationLimit1(App.ConfigurationEditId, System.Int64.MinValue);
            ConfigAccelerationHandler.Set0AccelerationLimit2(App.ConfigurationEditId, System.Int64.MinValue);
            ConfigAccelerationHandler.Set1AccelerationLimit1(App.ConfigurationEditId, System.Int64.MinValue);
            ConfigAccelerationHandler.Set1AccelerationLimit2(App.ConfigurationEditId, System.Int64.MinValue);
            ConfigAccelerationHandler.Set1DirectionHorizontalId(App.ConfigurationEditId, -1);
            ConfigAccelerationHandler.Set2DirectionHorizontalId(App.ConfigurationEditId, -1);
            ConfigAccelerationHandler.Set1DirectionVerticalId(App.ConfigurationEditId, -1);
            ConfigAccelerationHandler.Set2DirectionVerticalId(App.ConfigurationEditId, -1);
            ConfigAccelerationHandler.Set1DirectionRotationId(App.ConfigurationEditId, -1);
            ConfigAccelerationHandler.Set2DirectionRotationId(App.ConfigurationEditId, -1);

            ConfigAccelerationHandler.Set0DigitalOutputId(App.ConfigurationEditId, -1);
            ConfigAccelerationHandler.Set1DigitalOutputId(App.ConfigurationEditId, -1);
            ConfigAccelerationHandler.Set1DigitalInputId(App.ConfigurationEditId, -1);
            ConfigAccelerationHandler.SetCounts(App.ConfigurationEditId, 0);

            // All limit, output and input flags become false, so the step stays incomplete until
            // the user enters data again.
            ValidationsHandler.SetValueByName("Acceleration0Limit1", false);
            ValidationsHandler.SetValueByName("Acceleration0Limit2", false);

            ValidationsHandler.SetValueByName("Acceleration1Limit1", false);
            ValidationsHandler.SetValueByName("Acceleration1Limit2", false);
            ValidationsHandler.SetValueByName("Acceleration0Output", false);
            ValidationsHandler.SetValueByName("Acceleration1Output", false);
            ValidationsHandler.SetValueByName("Acceleration1Input", false);

            // Also clears the two measured direction values and their flags.
            PresetDirection();

            // The timer is stopped and the status returned to Init before Init runs, so the redraw
            // does not take a commissioning branch.
            timerSimulate.Enabled = false;
            currentStatus = Status.Init;
            // Culture texts are re-initialised and applied to this control before Init sets its
            // own translated headers and help texts.
            CultureHandler.Init();
            CultureHandler.Apply(this);
            Init();
        }
        // eof Preset().

        public void PresetDirection()
        {
            // Forgets both measured directions. The values go back to Int64.MinValue and the four
            // commissioning flags to false, so the direction buttons return to their unset state
            // on the next Init-status redraw.
            ConfigAccelerationHandler.Set1DirectionIsSet(App.ConfigurationEditId, false);
            ConfigAccelerationHandler.Set2DirectionIsSet(App.ConfigurationEditId, false);
            ConfigAccelerationHandler.Set1DirectionValue(App.ConfigurationEditId, System.Int64.MinValue);
            ConfigAccelerationHandler.Set2DirectionValue(App.ConfigurationEditId, System.Int64.MinValue);

            ValidationsHandler.SetValueByName("AccelerationDirectionStarted", false);
            ValidationsHandler.SetValueByName("AccelerationDirection1IsSet", false);
            ValidationsHandler.SetValueByName("AccelerationDirection2IsSet", false);
            ValidationsHandler.SetValueByName("AccelerationDirectionEnded", false);
        }

        /// <summary>
        /// Empties the primary limits, and also the additional ones when the checkbox is checked,
        /// both in the store and on screen. If warning is true or any box already shows a warning,
        /// the validators run again so the cleared boxes display their required state; otherwise
        /// they stay quiet. Additional limits are kept while the checkbox is unchecked.
        /// </summary>
        public void PresetIfUnitsAccelerationIsChanged(bool warning)
        {
            TextBox0AccelerationLimit1.TextBoxText = "";
            ConfigAccelerationHandler.Set0AccelerationLimit1(App.ConfigurationEditId, System.Int64.MinValue);
            ValidationsHandler.SetValueByName("Acceleration0Limit1", false);
            TextBox0AccelerationLimit2.TextBoxText = "";
            ConfigAccelerationHandler.Set0AccelerationLimit2(App.ConfigurationEditId, System.Int64.MinValue);
            ValidationsHandler.SetValueByName("Acceleration0Limit2", false);
            if (CheckBoxAdditionalAccelerationLimit.IsChecked == true)
            {
                TextBox1AccelerationLimit1.TextBoxText = "";
                ConfigAccelerationHandler.Set1AccelerationLimit1(App.ConfigurationEditId, System.Int64.MinValue);
                ValidationsHandler.SetValueByName("Acceleration1Limit1", false);
                TextBox1AccelerationLimit2.TextBoxText = "";
                ConfigAccelerationHandler.Set1AccelerationLimit2(App.ConfigurationEditId, System.Int64.MinValue);
                ValidationsHandler.SetValueByName("Acceleration1Limit2", false);
            }

            // Each TextBox0 validator also re-validates its partner box. The additional pair is
            // re-validated only when it was cleared above.
            if (warning || TextBox0AccelerationLimit1.Warning || TextBox0AccelerationLimit2.Warning || TextBox1AccelerationLimit1.Warning || TextBox1AccelerationLimit2.Warning)
            {
                TextBox0AccelerationLimit1_LostFocus(TextBox0AccelerationLimit1, null);
                TextBox0AccelerationLimit2_LostFocus(TextBox0AccelerationLimit2, null);
                if (CheckBoxAdditionalAccelerationLimit.IsChecked == true)
                {

                    TextBox1AccelerationLimit1_LostFocus(TextBox1AccelerationLimit1, null);
                    TextBox1AccelerationLimit2_LostFocus(TextBox1AccelerationLimit2, null);
                }
            }
        }
        // eof PresetIfUnitsAccelerationIsChanged().

        public bool CheckIfUnitsAccelerationDataIsEmpty()
        {
            // Reports true when no stored limit differs from Int64.MinValue. Additional limits
            // count only while the checkbox is checked, so values left in the store for an
            // unchecked set are ignored.
            bool empty = true;
            if (ConfigAccelerationHandler.Get0AccelerationLimit1(App.ConfigurationEditId) != System.Int64.MinValue)
            {
                empty = false;
            }
            if (ConfigAccelerationHandler.Get0AccelerationLimit2(App.ConfigurationEditId) != System.Int64.MinValue)
            {
                empty = false;
            }
            if (CheckBoxAdditionalAccelerationLimit.IsChecked == true)
            {
                if (ConfigAccelerationHandler.Get1AccelerationLimit1(App.ConfigurationEditId) != System.Int64.MinValue)
                {
                    empty = false;
                }
                if (ConfigAccelerationHandler.Get1AccelerationLimit2(App.ConfigurationEditId) != System.Int64.MinValue)
                {
                    empty = false;
                }
            }
            return empty;
        }
        // eof CheckIfUnitsAccelerationDataIsEmpty().

        #endregion

        #region Validate()
        public void Validate()
        {
            // Full check of the step. It runs each relevant text-box validator as if focus had
            // been lost, restyles the combo boxes and buttons from their flags, and finally calls
            // Update. The additional limits are checked only when the stored count is exactly 1.
            long inCounts = ConfigAccelerationHandler.GetCounts(App.ConfigurationEditId);
            #region TextBoxes (Acceleration)
            TextBox0AccelerationLimit1_LostFocus(TextBox0AccelerationLimit1, null);
            TextBox0AccelerationLimit2_LostFocus(TextBox0AccelerationLimit2, null);
            if (inCounts == 1)
            {
                TextBox1AccelerationLimit1_LostFocus(TextBox1AccelerationLimit1, null);
                TextBox1AccelerationLimit2_LostFocus(TextBox1AccelerationLimit2, null);
            }

            #endregion

            #region ComboBoxes
            // All three combo boxes are styled, even with no additional limit. In that case
            // InitAcceleration has set Acceleration1Output and Acceleration1Input to true, so
            // those two pass.
            ValidationsHandler.CheckStyleCustomisedComboBox(this, ComboBoxAccelerationOutput0, "Acceleration0Output", "Select output");
            ValidationsHandler.CheckStyleCustomisedComboBox(this, ComboBoxAccelerationOutput1, "Acceleration1Output", "Select output");

            ValidationsHandler.CheckStyleCustomisedComboBox(this, ComboBoxAcceleration1Input, "Acceleration1Input", "Select input");
            #endregion

            #region Buttons
            // Button styles follow the four direction flags set by InitAcceleration, the
            // commissioning handlers or PresetDirection.
            ValidationsHandler.CheckStyleCustomisedButton(this, ButtonStartCommissioning, "AccelerationDirectionStarted", "");
            ValidationsHandler.CheckStyleCustomisedButton(this, ButtonEndCommissioning, "AccelerationDirectionEnded", "");
            ValidationsHandler.CheckStyleCustomisedButton(this, ButtonDirection1, "AccelerationDirection1IsSet", "");
            ValidationsHandler.CheckStyleCustomisedButton(this, ButtonDirection2, "AccelerationDirection2IsSet", "");
            #endregion

            // Update runs after the styling and re-derives the output and input flags from the
            // store with a greater-than-zero test.
            Update();
        }
        // eof Validate().
        #endregion

        private void UpdateAcceleration()
        {
            // Both the primary and the additional limits use the same two caption keys.
            TextBlock0AccelerationLimit1.Text = CultureHandler.GetText("Acceleration limit 1");
            TextBlock0AccelerationLimit2.Text = CultureHandler.GetText("Acceleration limit 2");
            TextBlock1AccelerationLimit1.Text = CultureHandler.GetText("Acceleration limit 1");
            TextBlock1AccelerationLimit2.Text = CultureHandler.GetText("Acceleration limit 2");

            // Only an id greater than 0 counts as selected, so both -1 and 0 clear the flag.
            if (ConfigAccelerationHandler.Get0DigitalOutputId(App.ConfigurationEditId) > 0)
            {
                ValidationsHandler.SetValueByName("Acceleration0Output", true);
            }
            else
            {
                ValidationsHandler.SetValueByName("Acceleration0Output", false);
            }

            long lngCounts = ConfigAccelerationHandler.GetCounts(App.ConfigurationEditId);

            // The additional output and input are checked only while at least one additional limit
            // exists. With a count of 0 their flags keep the true values set by InitAcceleration.
            if (lngCounts > 0)
            {
                if (ConfigAccelerationHandler.Get1DigitalOutputId(App.ConfigurationEditId) > 0)
                {
                    ValidationsHandler.SetValueByName("Acceleration1Output", true);
                }
                else
                {
                    ValidationsHandler.SetValueByName("Acceleration1Output", false);
                }

                if (ConfigAccelerationHandler.Get1DigitalInputId(App.ConfigurationEditId) > 0)
                {
                    ValidationsHandler.SetValueByName("Acceleration1Input", true);
                }
                else
                {
                    ValidationsHandler.SetValueByName("Acceleration1Input", false);
                }

            }
        }
        // eof UpdateAcceleration().

        private void UpdateHelp()
        {
            #region UC Movement direction
            // Same content as InitHelp. Each panel is cleared first, so calling Update repeatedly
            // does not stack help entries.
            CustomisedDockPanelMovementDirection.Clear();
            CustomisedDockPanelMovementDirection.AddTextCommon(CultureHandler.GetText("In order for the unit to know in which direction..."));
            CustomisedDockPanelMovementDirection.AddText(CultureHandler.GetText("Start commissioning"), CultureHandler.GetText("Before clicking ''Start commissioning''..."));
            CustomisedDockPanelMovementDirection.AddText(CultureHandler.GetText("Direction 1 and 2"), CultureHandler.GetText("Select direction of the movement and its denomination..."));
            CustomisedDockPanelMovementDirection.AddText(CultureHandler.GetText("Run the machine in direction 1/2..."), CultureHandler.GetText("In order to activate the button ''Set direction''..."));
            CustomisedDockPanelMovementDirection.AddText(CultureHandler.GetText("End commissioning"), CultureHandler.GetText("Before clicking on ''End commissioning''..."));
            #endregion

            #region UC Safe acceleration
            CustomisedDockPanelSafeAcceleration.Clear();
            CustomisedDockPanelSafeAcceleration.AddTextCommon(CultureHandler.GetText("This Acceleration limit value..."));
            CustomisedDockPanelSafeAcceleration.AddText(CultureHandler.GetText("Acceleration limit ¤direction1¤ [#acceleration#]"), CultureHandler.GetText("Maximum allowed acceleration in ¤direction1¤-direction."));
            CustomisedDockPanelSafeAcceleration.AddText(CultureHandler.GetText("Acceleration limit ¤direction2¤ [#acceleration#]"), CultureHandler.GetText("Maximum allowed acceleration in ¤direction2¤-direction."));
            CustomisedDockPanelSafeAcceleration.AddText(CultureHandler.GetText("Acceleration limit output"), CultureHandler.GetText("Select an output for acceleration limit activation."));
            #endregion

            #region UC Additional safe acceleration
            CustomisedDockPanelAdditionalAccelerationLimits.Clear();
            CustomisedDockPanelAdditionalAccelerationLimits.AddTextCommon(CultureHandler.GetText("The additional acceleration limit..."));
            CustomisedDockPanelAdditionalAccelerationLimits.AddText(CultureHandler.GetText("Additional acceleration limit"), CultureHandler.GetText("Check the box to enter values for the additional acceleration limit."));
            CustomisedDockPanelAdditionalAccelerationLimits.AddText(CultureHandler.GetText("Acceleration limit ¤direction1¤ [#acceleration#]"), CultureHandler.GetText("Maximum allowed acceleration in ¤direction1¤-direction."));
            CustomisedDockPanelAdditionalAccelerationLimits.AddText(CultureHandler.GetText("Acceleration limit ¤direction2¤ [#acceleration#]"), CultureHandler.GetText("Maximum allowed acceleration in ¤direction2¤-direction."));
            CustomisedDockPanelAdditionalAccelerationLimits.AddText(CultureHandler.GetText("Additional acceleration limit - input"), CultureHandler.GetText("Select input that will be activating the Additional acceleration limit."));
            CustomisedDockPanelAdditionalAccelerationLimits.AddText(CultureHandler.GetText("Additional acceleration limit - output"), CultureHandler.GetText("Select output to be activated by the Additional acceleration limit."));
            #endregion
        }
        // eof UpdateHelp().

        public void CloseHelp()
        {
            // Closes all three help panels; the content stays and is rebuilt by the next InitHelp
            // or UpdateHelp.
            CustomisedDockPanelMovementDirection.Close();
            CustomisedDockPanelSafeAcceleration.Close();
            CustomisedDockPanelAdditionalAccelerationLimits.Close();
        }


        /// <summary>
        /// Timer callback on a thread-pool thread. It samples App.UnitInStandstill and posts
        /// StopRun or StartRun to the UI thread, because WPF controls may only be touched on their
        /// Dispatcher thread. BeginInvoke returns without waiting, so the redraw happens after this
        /// method has finished.
        /// </summary>
        private void OnTimerSimulate(Object source, ElapsedEventArgs e)
        {
            // Stopping first and re-enabling at the end starts a fresh one-second interval, so
            // each sample is at least one second after the previous one.
            timerSimulate.Enabled = false;
            if (App.UnitInStandstill)
            {
                this.Dispatcher.BeginInvoke((Action)(() =>
                {
                    StopRun();
                }));
            }
            else
            {
                this.Dispatcher.BeginInvoke((Action)(() =>
                {
                    StartRun();
                }));
            }
            // AutoReset is false, so this re-arm is what keeps the standstill polling going after
            // each tick.
            timerSimulate.Enabled = true;
        }


        /// <summary>
        /// Switches the buttons to the animated style while the unit is moving. Only the Running
        /// branch of InitAcceleration changes anything visible.
        /// </summary>
        private void StartRun()
        {
            currentStatus = Status.Running;
            InitAcceleration();
        }


        /// <summary>
        /// Standstill: the RunningStopped branch makes unset direction buttons clickable so the
        /// current direction can be captured.
        /// </summary>
        private void StopRun()
        {
            currentStatus = Status.RunningStopped;
            InitAcceleration();
        }


        /// <summary>
        /// Forwards every navigation event to the host. For Back, the status is first returned to
        /// Init so the next InitAcceleration call does not continue in a commissioning branch.
        /// </summary>
        private void ConfigurationStepButton_Click(object sender, PageMain_Configuration.ConfigurationEventArgs e)
        {
            if (e.Type == PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.ButtonBack_Clicked)
            {
                currentStatus = Status.Init;
                RaiseUCEvent(this, e);
            }
            else
            {
                RaiseUCEvent(this, e);
            }
        }



        /// <summary>
        /// Needs a serial connection or demo mode; otherwise only an Ok message is shown. The
        /// configuration is marked as edited before anything else. A first start asks for Yes/No
        /// confirmation, while a restart during an active commissioning goes straight to
        /// StartCommissioning. Focus returns to the start button when commissioning did not start
        /// or the user declined.
        /// </summary>
        private void ButtonStartCommissioning_UCEvent(object sender, CustomisedButton.UCEventArgs e)
        {
            if (App.SerialComConnected || App.SerialComDemoMode)
            {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
                if (!App.Commissioning)
                {
                    string msg = CultureHandler.GetText("During commissioning the machine will be in operating mode.");
                    msg = msg + " " + CultureHandler.GetText("Do you wish to continue?");
                    CustomisedMessageBox.Result result;
                    result = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, msg);

                    if (result == CustomisedMessageBox.Result.Yes)
                    {
                        StartCommissioning();
                        // StartCommissioning leaves App.Commissioning false when the device
                        // rejected either write, which is the case this checks.
                        if (App.Commissioning == false)
                            ButtonStartCommissioning.SetFocus = true;
                    }
                    else
                        ButtonStartCommissioning.SetFocus = true;
                }
                else
                {
                    StartCommissioning();
                    if (App.Commissioning == false)
                        ButtonStartCommissioning.SetFocus = true;
                }
            }
            else
            {
                MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok, CultureHandler.GetText("Connect to the device."));
            }
        }


        /// <summary>
        /// Starts commissioning on the device and resets the local direction state. Both writes are
        /// sent in sequence and both must return 0. On success, the measured directions and all six
        /// direction ids are cleared and then re-initialised, and InitAcceleration runs twice:
        /// first with Init to redraw from the cleared store, then with Start to activate the
        /// buttons and the timer.
        /// </summary>
        private void StartCommissioning()
        {
            // The value sent is the current time from ConvertHandler.ConvertDate2Dec, cast to
            // uint.
            int errorCode1 = MainWindow.Instance.CurrentSerialCom.SetValue(136, 115,
                (uint)ConvertHandler.ConvertDate2Dec(DateTime.Now));
            int errorCode2 = MainWindow.Instance.CurrentSerialCom.SetValue(137, 3,
                0x4200u);
            // The second write is sent even when the first has already failed; the result of both
            // is evaluated only here.
            if (errorCode2 == 0 && errorCode1 == 0)
            {
                App.Commissioning = true;

                ConfigAccelerationHandler.Set1DirectionIsSet(App.ConfigurationEditId, false);
                ConfigAccelerationHandler.Set2DirectionIsSet(App.ConfigurationEditId, false);
                // All direction ids are cleared before InitDirection1 and InitDirection2 write ids
                // 1 and 2 again into the fields matching App.CurrentDirectionId.
                ConfigAccelerationHandler.Set1DirectionRotationId(App.ConfigurationEditId, -1);
                ConfigAccelerationHandler.Set2DirectionRotationId(App.ConfigurationEditId, -1);
                ConfigAccelerationHandler.Set1DirectionVerticalId(App.ConfigurationEditId, -1);
                ConfigAccelerationHandler.Set2DirectionVerticalId(App.ConfigurationEditId, -1);
                ConfigAccelerationHandler.Set1DirectionHorizontalId(App.ConfigurationEditId, -1);
                ConfigAccelerationHandler.Set2DirectionHorizontalId(App.ConfigurationEditId, -1);


                ValidationsHandler.SetValueByName("AccelerationDirection1IsSet", false);
                ValidationsHandler.SetValueByName("AccelerationDirection2IsSet", false);

                InitDirection1();
                InitDirection2();

                // The Init pass sets the direction buttons to "Set direction" and disabled, using
                // the cleared flags; the Start pass then turns on the start state and the timer.
                currentStatus = Status.Init;
                InitAcceleration();

                currentStatus = Status.Start;
                InitAcceleration();
            }
            else
            {
                // Marks commissioning as not started, which ButtonStartCommissioning_UCEvent
                // checks to return focus.
                App.Commissioning = false;
            }
        }


        /// <summary>
        /// Captures the first direction. It writes to the device, and after success reads back the
        /// current direction value. Only when both calls return 0 are the flag and the value
        /// stored, both here and in ConfigOverspeedHandler, and the button redrawn through
        /// Status.DirectionIsSet1.
        /// </summary>
        private void ButtonDirection1_UCEvent(object sender, CustomisedButton.UCEventArgs e)
        {
            int errorCode;
            int currentDirection = 0;
            errorCode = (MainWindow.Instance.CurrentSerialCom.SetValue(136, 80, 0x80000000)); // F Direction 0
            if (errorCode == 0)
            {
                // currentDirection keeps its initial 0 unless GetValue assigns it. When this read
                // fails, nothing is stored and no alert is shown.
                errorCode = (MainWindow.Instance.CurrentSerialCom.GetValue(8, 80, out currentDirection)); // F Direction 0
                if (errorCode == 0)
                {
                    ConfigAccelerationHandler.Set1DirectionIsSet(App.ConfigurationEditId, true);
                    // The same value is also stored in the overspeed configuration, so both steps
                    // share the measured direction.
                    ConfigAccelerationHandler.Set1DirectionValue(App.ConfigurationEditId, currentDirection);
                    ConfigOverspeedHandler.Set1DirectionValue(App.ConfigurationEditId, currentDirection);
                    currentStatus = Status.DirectionIsSet1;
                    InitAcceleration();
                }
            }
            else
            {
                // Shown only when the initial write fails.
                AlertCommunication.Show(Alert.Types.Warning, "Communication error", 4);
            }
        }


        /// <summary>
        /// Mirror of ButtonDirection1_UCEvent for the second direction. It stores through the Set2
        /// methods and redraws through Status.DirectionIsSet2.
        /// </summary>
        private void ButtonDirection2_UCEvent(object sender, CustomisedButton.UCEventArgs e)
        {
            int errorCode;
            int currentDirection = 0;
            errorCode = (MainWindow.Instance.CurrentSerialCom.SetValue(136, 81, 0x80000000)); // F Direction 1
            if (errorCode == 0)
            {
                errorCode = (MainWindow.Instance.CurrentSerialCom.GetValue(8, 81, out currentDirection)); // F Direction 1
                if (errorCode == 0)
                {
                    ConfigAccelerationHandler.Set2DirectionIsSet(App.ConfigurationEditId, true);
                    ConfigAccelerationHandler.Set2DirectionValue(App.ConfigurationEditId, currentDirection);
                    ConfigOverspeedHandler.Set2DirectionValue(App.ConfigurationEditId, currentDirection);
                    currentStatus = Status.DirectionIsSet2;
                    InitAcceleration();
                }
            }
            else
            {
                AlertCommunication.Show(Alert.Types.Warning, "Communication error", 4);
            }
        }


        /// <summary>
        /// Acts only when both direction flags are set; otherwise the click has no effect. After
        /// the user confirms the Ok message, a 0 is written to the device. On success commissioning
        /// ends, the Ended branch stops the timer, and focus moves to the first limit box. On
        /// failure or no confirmation, focus stays on the end button.
        /// </summary>
        private void ButtonEndCommissioning_UCEvent(object sender, CustomisedButton.UCEventArgs e)
        {
            if (ValidationsHandler.GetValueByName("AccelerationDirection1IsSet") && ValidationsHandler.GetValueByName("AccelerationDirection2IsSet"))
            {
                string msg = CultureHandler.GetText("By ending the commissioning the machine will enter ..."); ;

                CustomisedMessageBox.Result result;
                result = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok, msg);

                if (result == CustomisedMessageBox.Result.Ok)
                {
                    int errorCode = MainWindow.Instance.CurrentSerialCom.SetValue(137, 3, 0);
                    if (errorCode == 0)
                    {
                        App.Commissioning = false;
                        currentStatus = Status.Ended;
                        InitAcceleration();

                        TextBox0AccelerationLimit1.SetFocus = true; ;
                    }
                    else
                    {
                        ButtonEndCommissioning.SetFocus = true;
                    }

                }
                else
                {
                    ButtonEndCommissioning.SetFocus = true;
                }
            }
        }


        /// <summary>
        /// Ignored while InitAcceleration is loading the list. A selection is stored only when the
        /// chosen output id is greater than 0; choosing an item with id 0 or less leaves both the
        /// store and the flag unchanged. The warning style is re-evaluated when the drop-down
        /// closes, not on selection.
        /// </summary>
        private void ComboBoxAccelerationOutput0_UCEvent(object sender, CustomisedComboBox.UCEventArgs e)
        {
            if (!comboBoxAccelerationOutput0_Disabled)
            {
                // Any event that passes the guard marks the configuration as edited, including a
                // drop-down that closes without a change.
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
                CustomisedComboBox tmp = sender as CustomisedComboBox;
                long value = -1;
                switch (((CustomisedComboBox.UCEventArgs)e).Type)
                {
                    case (CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_Selected):
                        DigitalOutputs tmpDigitalOutputs = tmp.ComboBox.SelectedItem as DigitalOutputs;
                        if (tmpDigitalOutputs != null)
                        {
                            value = tmpDigitalOutputs.DigitalOutputId;
                            if (value > 0)
                            {
                                ConfigAccelerationHandler.Set0DigitalOutputId(App.ConfigurationEditId, value);
                                ValidationsHandler.SetValueByName("Acceleration0Output", true);
                            }
                        }
                        break;
                    case CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_DropDownClosed:
                        ValidationsHandler.CheckStyleCustomisedComboBox(this, ComboBoxAccelerationOutput0, "Acceleration0Output", "Select output");
                        break;
                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// Same rules as Output0 for the additional-limit output: only ids above 0 are stored, and
        /// styling happens on DropDownClosed.
        /// </summary>
        private void ComboBoxAccelerationOutput1_UCEvent(object sender, CustomisedComboBox.UCEventArgs e)
        {
            if (!comboBoxAccelerationOutput1_Disabled)
            {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");

                CustomisedComboBox tmp = sender as CustomisedComboBox;
                long value = -1;
                switch (((CustomisedComboBox.UCEventArgs)e).Type)
                {
                    case (CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_Selected):
                        DigitalOutputs tmpDigitalOutputs = tmp.ComboBox.SelectedItem as DigitalOutputs;
                        if (tmpDigitalOutputs != null)
                        {
                            value = tmpDigitalOutputs.DigitalOutputId;
                            if (value > 0)
                            {
                                ConfigAccelerationHandler.Set1DigitalOutputId(App.ConfigurationEditId, value);
                                ValidationsHandler.SetValueByName("Acceleration1Output", true);
                            }
                        }
                        break;
                    case CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_DropDownClosed:
                        ValidationsHandler.CheckStyleCustomisedComboBox(this, ComboBoxAccelerationOutput1, "Acceleration1Output", "Select output");
                        break;
                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// Same rules as the output handlers for the additional-limit input. When the list is
        /// empty, the warning text asks for no selection and reports that no digital inputs are
        /// available.
        /// </summary>
        private void ComboBoxAcceleration1Input_UCEvent(object sender, CustomisedComboBox.UCEventArgs e)
        {
            if (!comboBoxAcceleration1Input_Disabled)
            {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");

                CustomisedComboBox tmp = sender as CustomisedComboBox;
                long value = -1;
                switch (((CustomisedComboBox.UCEventArgs)e).Type)
                {
                    case (CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_Selected):
                        DigitalInputs tmpDigitalInput = tmp.ComboBox.SelectedItem as DigitalInputs;
                        if (tmpDigitalInput != null)
                        {
                            value = tmpDigitalInput.DigitalInputId;
                            if (value > 0)
                            {
                                ConfigAccelerationHandler.Set1DigitalInputId(App.ConfigurationEditId, value);
                                ValidationsHandler.SetValueByName("Acceleration1Input", true);
                            }

                        }
                        break;
                    case CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_DropDownClosed:

                        if (ComboBoxAcceleration1Input.ComboBox.Items.Count > 0)
                        {
                            ValidationsHandler.CheckStyleCustomisedComboBox(this, ComboBoxAcceleration1Input, "Acceleration1Input", "Select input");
                        }
                        else
                        {
                            ValidationsHandler.CheckStyleCustomisedComboBox(this, ComboBoxAcceleration1Input, "Acceleration1Input", "No digital inputs available");
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Validates the primary limit 1 and mirrors it into limit 2, so both directions share the
        /// entered value. The allowed maximum is the setup's maximum acceleration; with the
        /// additional limit enabled it is one less, or the secondary value minus one when the entry
        /// reaches it. Example: maximum 100, box checked, secondary 60. An entry of 70 gives a
        /// maximum of 59 and fails, while 50 gives a maximum of 99 and passes.
        /// </summary>
        public void TextBox0AccelerationLimit1_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            bool dataChanged = false;

            // The secondary value is read from the text box, not the store, so an unsaved entry in
            // the additional box already constrains this one.
            long tmp = ConvertHandler.ConvertText2Long(TextBox0AccelerationLimit1.TextBoxText);
            long secondaryAccelerationLimit =
                ConvertHandler.ConvertText2Long(TextBox1AccelerationLimit1.TextBoxText);
            // The copy happens before the comparison with the store, so limit 2 is validated and
            // stored using this same text.
            TextBox0AccelerationLimit2.TextBoxText = TextBox0AccelerationLimit1.TextBoxText;
            TextBox0AccelerationLimit2_LostFocus(sender, e);

            // Change detection compares against the stored value before it is overwritten. The
            // result controls both the edit mark and the deferred re-validation at the end.
            if (tmp != ConfigAccelerationHandler.Get0AccelerationLimit1(App.ConfigurationEditId))
            {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
                dataChanged = true;
            }
            ConfigAccelerationHandler.Set0AccelerationLimit1(App.ConfigurationEditId, tmp);
            long maxValue = ConfigurationStepSetup.GetMaxAcceleration();
            if (CheckBoxAdditionalAccelerationLimit.IsChecked == true)
            {
                maxValue -= 1;
                if (tmp >= secondaryAccelerationLimit && secondaryAccelerationLimit != System.Int64.MinValue)
                {
                    maxValue = secondaryAccelerationLimit - 1;
                }
            }

            // Valid range is 1 to maxValue. An empty box converts to some value that is checked
            // against this range like any other number.
            if (tmp > 0 && tmp <= maxValue)
            {
                ValidationsHandler.SetValueByName("Acceleration0Limit1", true);
            }
            else
            {
                ValidationsHandler.SetValueByName("Acceleration0Limit1", false);
            }
            // When the maximum has dropped to 0 or below (for example a setup maximum of 1 with
            // the checkbox on), no range can be shown and the hint falls back to "Enter data".
            if (maxValue > 0)
            {
                string minText = CultureHandler.GetText("Min.") + " 1 " + CultureHandler.GetUnitText("#acceleration#");
                string maxText = CultureHandler.GetText("Max.") + " " + maxValue.ToString() + " " + CultureHandler.GetUnitText("#acceleration#");
                ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBox0AccelerationLimit1, "Acceleration0Limit1", minText + "\n" + maxText);
            }
            else
            {
                ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBox0AccelerationLimit1, "Acceleration0Limit1", "Enter data");
            }

            if (CheckBoxAdditionalAccelerationLimit.IsChecked == true)
            {
                // ... and if both values are filled
                if (TextBox1AccelerationLimit1.TextBoxText != "" || TextBox1AccelerationLimit1.Warning)
                {
                    // if a change was made of the data the lost focus must be executed again
                    if (dataChanged)
                    {
                        // Re-validates the additional limit later on the Dispatcher, after this
                        // value is stored, so it sees the new primary. That call posts back here
                        // only if its own text changed, which a repeat run does not, so the
                        // exchange stops after one round.
                        this.Dispatcher.BeginInvoke((Action)(() => { TextBox1AccelerationLimit1_LostFocus(null, null); }));
                    }
                }
            }
        }
        // eof TextBox0AccelerationLimit1_LostFocus().




        public void TextBox0AccelerationLimit2_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same rules as TextBox0AccelerationLimit1_LostFocus for limit 2, without mirroring.
            // The secondary bound comes from the additional limit 2 text box.
            bool dataChanged = false;
            long tmp = ConvertHandler.ConvertText2Long(TextBox0AccelerationLimit2.TextBoxText);
            long secondaryDeclerationLimit =
                ConvertHandler.ConvertText2Long(TextBox1AccelerationLimit2.TextBoxText);
            if (tmp != ConfigAccelerationHandler.Get0AccelerationLimit2(App.ConfigurationEditId))
            {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
                dataChanged = true;
            }
            ConfigAccelerationHandler.Set0AccelerationLimit2(App.ConfigurationEditId, tmp);
            long maxValue = ConfigurationStepSetup.GetMaxAcceleration();
            if (CheckBoxAdditionalAccelerationLimit.IsChecked == true)
            {
                maxValue -= 1;
                if (tmp >= secondaryDeclerationLimit && secondaryDeclerationLimit != System.Int64.MinValue)
                {
                    maxValue = secondaryDeclerationLimit - 1;
                }
            }

            if (tmp > 0 && tmp <= maxValue)
            {
                ValidationsHandler.SetValueByName("Acceleration0Limit2", true);
            }
            else
            {
                ValidationsHandler.SetValueByName("Acceleration0Limit2", false);
            }
            if (maxValue > 0)
            {
                string minText = CultureHandler.GetText("Min.") + " 1 " + CultureHandler.GetUnitText("#acceleration#");
                string maxText = CultureHandler.GetText("Max.") + " " + maxValue.ToString() + " " + CultureHandler.GetUnitText("#acceleration#");
                ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBox0AccelerationLimit2, "Acceleration0Limit2", minText + "\n" + maxText);
            }
            else
            {
                ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBox0AccelerationLimit2, "Acceleration0Limit2", "Enter data");
            }

            if (CheckBoxAdditionalAccelerationLimit.IsChecked == true)
            {
                // ... and if both values are filled
                if (TextBox1AccelerationLimit2.TextBoxText != "" || TextBox1AccelerationLimit2.Warning)
                {
                    // if a change was made of the data the lost focus must be executed again
                    if (dataChanged)
                    {
                        this.Dispatcher.BeginInvoke((Action)(() => { TextBox1AccelerationLimit2_LostFocus(null, null); }));
                    }
                }
            }
        }
        // eof TextBox0AccelerationLimit2_LostFocus().






        public void TextBox1AccelerationLimit1_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // Validates the additional limit 1 against the stored primary limit 1 and mirrors it
            // into additional limit 2. A stored primary that is negative, including
            // Int64.MinValue, counts as 0. The value is valid when greater than the primary and at
            // most the maximum, or exactly the maximum. Example: primary 50, maximum 100 makes 51
            // to 100 valid, and the hint reads "Min. 51".
            bool dataChanged = false;
            long tmp = ConvertHandler.ConvertText2Long(TextBox1AccelerationLimit1.TextBoxText);
            TextBox1AccelerationLimit2.TextBoxText = TextBox1AccelerationLimit1.TextBoxText;
            TextBox1AccelerationLimit2_LostFocus(sender, e);

            if (tmp != ConfigAccelerationHandler.Get1AccelerationLimit1(App.ConfigurationEditId))
            {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
                dataChanged = true;
            }
            ConfigAccelerationHandler.Set1AccelerationLimit1(App.ConfigurationEditId, tmp);
            long maxValue = ConfigurationStepSetup.GetMaxAcceleration();
            long primaryLimitValue = ConfigAccelerationHandler.Get0AccelerationLimit1(App.ConfigurationEditId);
            if (primaryLimitValue < 0)
                primaryLimitValue = 0;
            // The equality branch lets the maximum pass even when the primary equals it. For
            // example, primary 100 and maximum 100 accept only 100.
            if ((tmp > primaryLimitValue && tmp <= maxValue) || (tmp == maxValue))
            {
                ValidationsHandler.SetValueByName("Acceleration1Limit1", true);
            }
            else
            {
                ValidationsHandler.SetValueByName("Acceleration1Limit1", false);
            }

            // Applied after the validity test and used only for the hint text. A primary of 100
            // with maximum 100 becomes 99, so the hint reads "Min. 100".
            if (primaryLimitValue >= maxValue)
            {
                primaryLimitValue = maxValue - 1;
            }

            string minText = CultureHandler.GetText("Min.") + " " + (primaryLimitValue + 1).ToString() + " " + CultureHandler.GetUnitText("#acceleration#");
            string maxText = CultureHandler.GetText("Max.") + " " + maxValue.ToString() + " " + CultureHandler.GetUnitText("#acceleration#");

            // A primary of 0 here means none has been stored, so the hint asks for data instead of
            // showing a range.
            if (primaryLimitValue > 0)
            {
                ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBox1AccelerationLimit1, "Acceleration1Limit1", minText + "\n" + maxText);
            }
            else
            {
                ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBox1AccelerationLimit1, "Acceleration1Limit1", "Enter data");
            }

            // ... and if both values are filled
            if (TextBox0AccelerationLimit1.TextBoxText != "" || TextBox0AccelerationLimit1.Warning)
            {
                // if a change was made of the data the lost focus must be executed again
                if (dataChanged)
                {
                    // Re-validates the primary limit 1 on the Dispatcher, because its allowed
                    // maximum depends on this secondary value; the deferred call stops after one
                    // round as described for the primary handler.
                    this.Dispatcher.BeginInvoke((Action)(() => { TextBox0AccelerationLimit1_LostFocus(null, null); }));
                }
            }
        }
        // eof TextBox1AccelerationLimit1_LostFocus().





        public void TextBox1AccelerationLimit2_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // Limit 2 counterpart of TextBox1AccelerationLimit1_LostFocus, without mirroring. It
            // is checked against the stored primary limit 2, with the same clamping and hint
            // rules.
            bool dataChanged = false;
            long tmp = ConvertHandler.ConvertText2Long(TextBox1AccelerationLimit2.TextBoxText);

            if (tmp != ConfigAccelerationHandler.Get1AccelerationLimit2(App.ConfigurationEditId))
            {
                PreferenceHandler.SetPreference("Configuration.Status", "Edit");
                dataChanged = true;
            }
            ConfigAccelerationHandler.Set1AccelerationLimit2(App.ConfigurationEditId, tmp);
            long maxValue = ConfigurationStepSetup.GetMaxAcceleration();
            long primaryLimitValue = ConfigAccelerationHandler.Get0AccelerationLimit2(App.ConfigurationEditId);
            if (primaryLimitValue < 0)
                primaryLimitValue = 0;
            if ((tmp > primaryLimitValue && tmp <= maxValue) || (tmp == maxValue))
            {
                ValidationsHandler.SetValueByName("Acceleration1Limit2", true);
            }
            else
            {
                ValidationsHandler.SetValueByName("Acceleration1Limit2", false);
            }

            if (primaryLimitValue >= maxValue)
            {
                primaryLimitValue = maxValue - 1;
            }

            string minText = CultureHandler.GetText("Min.") + " " + (primaryLimitValue + 1).ToString() + " " + CultureHandler.GetUnitText("#acceleration#");
            string maxText = CultureHandler.GetText("Max.") + " " + maxValue.ToString() + " " + CultureHandler.GetUnitText("#acceleration#");

            if (primaryLimitValue > 0)
            {
                ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBox1AccelerationLimit2, "Acceleration1Limit2", minText + "\n" + maxText);
            }
            else
            {
                ValidationsHandler.CheckStyleCustomisedTextBox(this, TextBox1AccelerationLimit2, "Acceleration1Limit2", "Enter data");
            }

            // ... and if both values are filled
            if (TextBox0AccelerationLimit2.TextBoxText != "" || TextBox0AccelerationLimit2.Warning)
            {
                // if a change was made of the data the lost focus must be executed again
                if (dataChanged)
                {
                    this.Dispatcher.BeginInvoke((Action)(() => { TextBox0AccelerationLimit2_LostFocus(null, null); }));
                }
            }
        }
        // eof TextBox1AccelerationLimit2_LostFocus().



        private void CheckBoxAdditionalAccelerationLimit_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Switches the additional limit on or off. Checking writes a count of 1 and redraws,
            // which shows the panel and clears the flags of a missing input or output. Unchecking
            // clears the additional limits and their input and output ids, writes a count of 0,
            // redraws, and reloads the text boxes, which then show the cleared limits. Either way
            // the primary boxes are re-validated later, because enabling the additional limit
            // lowers their maximum by one.
            if (!checkBoxAdditionalAccelerationLimit_Disabled)
            {
                if (CheckBoxAdditionalAccelerationLimit.IsChecked == true)
                {
                    ConfigAccelerationHandler.SetCounts(App.ConfigurationEditId, 1);
                    InitAcceleration();
                }
                else
                {
                    ConfigAccelerationHandler.Set1AccelerationLimit1(App.ConfigurationEditId, System.Int64.MinValue);
                    ConfigAccelerationHandler.Set1AccelerationLimit2(App.ConfigurationEditId, System.Int64.MinValue);

                    ConfigAccelerationHandler.Set1DigitalOutputId(App.ConfigurationEditId, -1);
                    ConfigAccelerationHandler.Set1DigitalInputId(App.ConfigurationEditId, -1);

                    ConfigAccelerationHandler.SetCounts(App.ConfigurationEditId, 0);
                    InitAcceleration();
                    InitTextBoxes();
                }
                // Only boxes that hold text or already show a warning are re-validated, so an
                // untouched empty box does not suddenly show an error.
                if (TextBox0AccelerationLimit1.TextBoxText != "" || TextBox0AccelerationLimit1.Warning)
                {
                    this.Dispatcher.BeginInvoke((Action)(() => { TextBox0AccelerationLimit1_LostFocus(null, null); }));
                }
                if (TextBox0AccelerationLimit2.TextBoxText != "" || TextBox0AccelerationLimit2.Warning)
                {
                    this.Dispatcher.BeginInvoke((Action)(() => { TextBox0AccelerationLimit2_LostFocus(null, null); }));
                }
            }
        }
        // eof CheckBoxAdditionalAccelerationLimit_Click().


    }
}
