/*
 * Runs a step-by-step configuration wizard on one WPF page, with Init, Setup, Standstill,
 * EndLimits, Overspeed, Acceleration and Acknowledge panels plus an overview panel and a step
 * line. Configuration_Changed branches on the Type of a ConfigurationEventArgs. The active step is
 * kept in the preference "Configuration.Function.Active": navigation reads it, asks the step line
 * for the neighbouring step, writes that step back, then rebuilds the line, collapses every panel
 * and shows the target. Moving forward requires every earlier step to pass ValidationsHandler.
 * Requests for other pages leave through UCEvents.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaction Logic
    /// </summary>
    public partial class PageMain_Configuration : UserControl
    {
        /// <summary>
        /// Builds the page: loads the XAML, paints the main grid, starts with both alerts hidden
        /// and, at run time only, makes "1" the active step value.
        /// </summary>
        public PageMain_Configuration()
        {
            // The converter is used once below, to turn App.ColourMainBg into a Brush for the grid
            // background.
            System.Windows.Media.BrushConverter converter = new System.Windows.Media.BrushConverter();

            // Named elements such as gridMain, AlertLimitValue and AlertInternalError exist only
            // after this call, so every access to them must come after it.
            InitializeComponent();

            // ConvertFrom returns object, so the result is cast to Brush. A colour value the
            // converter cannot parse throws here and stops the page from being built.
            gridMain.Background = (Brush)converter.ConvertFrom(App.ColourMainBg);
            // Both alerts start hidden. They are shown later only through AlertLimitValueStatus
            // and AlertInternalErrorStatus.
            AlertLimitValue.Hide();
            AlertInternalError.Hide();

            // The XAML designer builds this control too. The check keeps the preference store from
            // being written during design.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Cancel, Exit and the safety-document link also write "1" to this preference, and
                // each of them then shows the Init panel.
                PreferenceHandler.SetPreference("Configuration.Function.Active", "1");
            }
        }

        /// <summary>
        /// Puts the wizard back on its first panel. The step line is hidden rather than collapsed,
        /// so it keeps its space in the layout while it is not visible.
        /// </summary>
        public void Init()
        {
            HideAllConfigurations();
            // Only the Init panel is made visible after HideAllConfigurations, so no other step
            // remains on screen.
            configurationStepInit.Visibility = Visibility.Visible;
            // Setting Height to Double.NaN gives the panel automatic height, so it sizes to its
            // content again.
            configurationStepInit.Height = Double.NaN;
            configurationStepLine.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Places the status element near the right edge on every render. The width used is never
        /// below 1024, so the element never moves further left than 1024 - 240 = 784.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // ActualWidth is the laid-out width of the grid. Before the first layout pass it
                // is 0, and the clamp below then lifts it to 1024.
                double width = gridMain.ActualWidth;
                double marg = 240;

                // Example: a width of 1280 gives a left margin of 1280 - 240 = 1040. A width of
                // 900 is raised to 1024, which gives 784.
                if (width < 1024)
                {
                    width = 1024;
                }

                // The Thickness arguments are left, top, right and bottom, so only the left offset
                // follows the window width. The top stays at 17.
                status.Margin = new Thickness(width - marg, 17, 0, 0);

                base.OnRender(drawingContext);
            }
        }

        //  Set safe values for current configuration. Do not overload, avoid dividings by zero !!!
        public void Preset(bool all)
        {
            // While the steps are preset, the processing overlay shows the localized "Processing"
            // text. DoEvents is called once with 500 before the overlay appears and once with 1
            // after each step below.
            MainWindow.Instance.processing.DoEvents(500);
            MainWindow.Instance.processing.Text = CultureHandler.GetText("Processing");
            MainWindow.Instance.processing.Show();
            MainWindow.Instance.processing.DoEvents(1);

            // The panels are preset in wizard order, Setup through Acceleration. The Acknowledge
            // panel and the unit handler are preset only when all is true.
            configurationStepSetup.Preset();
            MainWindow.Instance.processing.DoEvents(1);
            configurationStepStandstill.Preset();
            MainWindow.Instance.processing.DoEvents(1);
            configurationStepEndLimits.Preset();
            MainWindow.Instance.processing.DoEvents(1);
            configurationStepOverspeed.Preset();
            MainWindow.Instance.processing.DoEvents(1);
            configurationStepAcceleration.Preset();
            MainWindow.Instance.processing.DoEvents(1);
            //  Alway do this one last
            if (all)    //  But do not fail if preset
            {
                // The Preset event passes true, so this branch runs for it.
                // ConfigUnitHandler.Preset is the only preset here that goes to a handler instead
                // of a panel.
                configurationStepAcknowledge.Preset();
                MainWindow.Instance.processing.DoEvents(1);
                ConfigUnitHandler.Preset();
                MainWindow.Instance.processing.DoEvents(1);
            }
            // The overlay is hidden only after every preset has run. An exception from any Preset
            // call leaves the overlay on screen.
            MainWindow.Instance.processing.Hide();
        }

        /// <summary>
        /// Shows or hides the limit-value alarm. It is shown with an empty message, and its
        /// hyperlink click is handled in AlertLimitValue_Event, which asks for the overview page.
        /// </summary>
        public void AlertLimitValueStatus(bool show)
        {
            if (show)
            {
                AlertLimitValue.Show(Alert.Types.AlarmWithLink, "");
            }
            else
            {
                AlertLimitValue.Hide();
            }
        }

        /// <summary>
        /// Shows or hides the internal-error alarm with the given error text. The error string is
        /// used only when show is true.
        /// </summary>
        public void AlertInternalErrorStatus(bool show, string error)
        {
            if (show)
            {
                AlertInternalError.Show(AlertInternalError.Types.AlarmWithLink, error);
            }
            else
            {
                AlertInternalError.Hide();
            }
        }

        /// <summary>
        /// Handles every ConfigurationEventArgs the wizard raises. The first three types return at
        /// once. The remaining types go through one if/else-if chain, and NotDefined matches no
        /// branch, so it has no effect.
        /// </summary>
        private void Configuration_Changed(object sender, ConfigurationEventArgs e)
        {
            // The step line is rebuilt from the StepCode carried in the event. Every other branch
            // takes the function from ConfigSetupHandler instead.
            if (e.Type == ConfigurationEventArgs.ConfigurationEventsTypes.CheckboxFunction_Clicked)
            {
                configurationStepLine.CreateStepLine(e.StepCode);
                return;
            }

            if (e.Type == ConfigurationEventArgs.ConfigurationEventsTypes.Preset)
            {
                // Passes true, so the Acknowledge panel and the unit handler are preset too.
                Preset(true);
                return;
            }

            //  Return into configuration, clicked on status bar configuration lines, complete or remaining step
            if (e.Type == ConfigurationEventArgs.ConfigurationEventsTypes.StepLineInit)
            {
                // Only the step line is re-initialised. The active step preference and the visible
                // panel stay as they are.
                configurationStepLine.Init();
                return;
            }

            // Action performed atfer button Back clicked
            if (e.Type == ConfigurationEventArgs.ConfigurationEventsTypes.ButtonBack_Clicked)
            {
                // In commissioning, Back must first end commissioning. Only if that succeeds does
                // the navigation block below run.
                if (App.Commissioning)
                {
                    //  Commissioning confirm cancel
                    string question = "";
                    // The confirmation text depends on App.FirstConfiguration. Both texts are
                    // looked up through CultureHandler for the current culture.
                    if (App.FirstConfiguration)
                    {
                        question = CultureHandler.GetText("By ending the commissioning the machine will enter ...");
                    }
                    else
                    {
                        question = CultureHandler.GetText("Do you want to end commissioning?");
                    }
                    
                    // Only a Yes answer goes on to talk to the device. Any other answer leaves
                    // App.Commissioning true, so nothing below changes.
                    CustomisedMessageBox.Result msgBoxResult = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, question);

                    if (msgBoxResult == CustomisedMessageBox.Result.Yes)
                    {
                        // Writes 0 to the CommissioningEnable volatile data entry over the serial
                        // link. Only a return of 0 clears App.Commissioning. Any other value keeps
                        // it set, so the back navigation below is skipped.
                        int result = MainWindow.Instance.CurrentSerialCom.SetValue((byte)VelleLia.FSIMonitor.SerialCom.SerialHandler.Command.Write_Volatile_Data, (byte)VelleLia.FSIMonitor.SerialCom.Map.VolatileData.CommissioningEnable, 0);
                        if (result == 0)
                        {
                            App.Commissioning = false;
                        }
                        // These resets run after every Yes, even when the device call above
                        // returned non-zero. When the active step is EndLimits, Overspeed or
                        // Acceleration, the set flags of that step are cleared and the step is
                        // re-initialised, so partly set values are not carried on.
                        if (PreferenceHandler.GetPreferenceIx("Configuration.Function.Active") == (int)ConfigurationStepSetup.ConfigurationFunction.EndLimits)
                        {
                            ConfigEndLimitsHandler.Set1IsSet(App.ConfigurationEditId, false);
                            ConfigEndLimitsHandler.Set2IsSet(App.ConfigurationEditId, false);
                            ConfigEndLimitsHandler.SetOpRIsSet(App.ConfigurationEditId, false);
                            configurationStepEndLimits.Init();
                        }
                        // The preference holds a single value, so at most one of these three reset
                        // blocks runs.
                        if (PreferenceHandler.GetPreferenceIx("Configuration.Function.Active") == (int)ConfigurationStepSetup.ConfigurationFunction.Overspeed)
                        {
                            ConfigOverspeedHandler.Set1DirectionIsSet(App.ConfigurationEditId, false);
                            ConfigOverspeedHandler.Set2DirectionIsSet(App.ConfigurationEditId, false);
                            configurationStepOverspeed.Init();
                        }
                        if (PreferenceHandler.GetPreferenceIx("Configuration.Function.Active") == (int)ConfigurationStepSetup.ConfigurationFunction.Acceleration)
                        {
                            ConfigAccelerationHandler.Set1DirectionIsSet(App.ConfigurationEditId, false);
                            ConfigAccelerationHandler.Set2DirectionIsSet(App.ConfigurationEditId, false);
                            configurationStepAcceleration.Init();
                        }
                    }
                }

                // Bugfix, skip back one step in a function, not from initial setup
                if (!App.Commissioning)
                {
                    // Reached when commissioning was never active or has just ended above.
                    // stepBack stays 0 unless the step line supplies a step.
                    int stepBack = 0;
                    // The configured function of the edited configuration. It is passed to
                    // CreateStepLine in each branch, so the line is rebuilt for that function.
                    int step = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
                    // A negative index means no usable active step. The whole back navigation is
                    // then skipped and only the scroll below runs.
                    int stepIx = PreferenceHandler.GetPreferenceIx("Configuration.Function.Active");
                    if (stepIx > -1)
                    {
                        // The step line decides which step lies before the active one. A result
                        // below 1 leaves the wizard where it is.
                        stepBack = configurationStepLine.GetBackStepLine(stepIx);
                        if (stepBack >= 1)
                        {
                            // Select step back from active step
                            if (stepBack == (int)ConfigurationStepSetup.ConfigurationFunction.Init)
                            {
                                PreferenceHandler.SetPreference("Configuration.Function.Active", stepBack.ToString());
                                configurationStepLine.CreateStepLine(step);
                                configurationStepLine.Visibility = Visibility.Hidden;
                                // HideAllConfigurations must run before the target is shown,
                                // because it collapses every panel, the overview included.
                                HideAllConfigurations();
                                configurationStepInit.Init();
                                configurationStepInit.Visibility = Visibility.Visible;
                                configurationStepInit.Height = Double.NaN;      // Set initial hight after remove
                                // The overview is brought up to date for Init but stays collapsed.
                                // It is shown only for the Standstill through Acceleration steps.
                                configurationStepOverview.Init(ConfigurationStepSetup.ConfigurationFunction.Init);
                                configurationStepOverview.Update();
                                configurationStepOverview.Visibility = Visibility.Collapsed;
                                configurationStepOverview.Height = Double.NaN;      // Set initial hight after remove
                            }
                            else if (stepBack == (int)ConfigurationStepSetup.ConfigurationFunction.Setup)
                            {
                                PreferenceHandler.SetPreference("Configuration.Function.Active", stepBack.ToString());
                                configurationStepLine.CreateStepLine(step);
                                HideAllConfigurations();
                                // Going back calls Update on the earlier panel but not Init,
                                // unlike the Next branches, so the values already entered on that
                                // panel are shown again.
                                configurationStepSetup.Update();
                                configurationStepSetup.Visibility = Visibility.Visible;
                                configurationStepSetup.Height = Double.NaN;      // Set initial hight after remove
                                configurationStepOverview.Init(ConfigurationStepSetup.ConfigurationFunction.Setup);
                                configurationStepOverview.Update();
                                configurationStepOverview.Visibility = Visibility.Collapsed;
                                configurationStepOverview.Height = Double.NaN;      // Set initial hight after remove
                            }
                            else if (stepBack == (int)ConfigurationStepSetup.ConfigurationFunction.Standstill)
                            {
                                PreferenceHandler.SetPreference("Configuration.Function.Active", stepBack.ToString());
                                configurationStepLine.CreateStepLine(step);
                                HideAllConfigurations();
                                configurationStepStandstill.Update();
                                configurationStepStandstill.Visibility = Visibility.Visible;
                                configurationStepStandstill.Height = Double.NaN;      // Set initial hight after remove
                                configurationStepOverview.Init(ConfigurationStepSetup.ConfigurationFunction.Standstill);
                                configurationStepOverview.Update();
                                // From Standstill onward the overview is visible next to the step
                                // panel.
                                configurationStepOverview.Visibility = Visibility.Visible;
                                configurationStepOverview.Height = Double.NaN;      // Set initial hight after remove
                            }
                            else if (stepBack == (int)ConfigurationStepSetup.ConfigurationFunction.EndLimits)
                            {
                                PreferenceHandler.SetPreference("Configuration.Function.Active", stepBack.ToString());
                                configurationStepLine.CreateStepLine(step);
                                HideAllConfigurations();
                                configurationStepEndLimits.Update();
                                configurationStepEndLimits.Visibility = Visibility.Visible;
                                configurationStepEndLimits.Height = Double.NaN;      // Set initial hight after remove
                                configurationStepOverview.Init(ConfigurationStepSetup.ConfigurationFunction.EndLimits);
                                configurationStepOverview.Update();
                                configurationStepOverview.Visibility = Visibility.Visible;
                                configurationStepOverview.Height = Double.NaN;      // Set initial hight after remove
                            }
                            else if (stepBack == (int)ConfigurationStepSetup.ConfigurationFunction.Overspeed)
                            {
                                PreferenceHandler.SetPreference("Configuration.Function.Active", stepBack.ToString());
                                configurationStepLine.CreateStepLine(step);
                                HideAllConfigurations();
                                configurationStepOverspeed.Update();
                                configurationStepOverspeed.Visibility = Visibility.Visible;
                                configurationStepOverspeed.Height = Double.NaN;      // Set initial hight after remove
                                configurationStepOverview.Init(ConfigurationStepSetup.ConfigurationFunction.Overspeed);
                                configurationStepOverview.Update();
                                configurationStepOverview.Visibility = Visibility.Visible;
                                configurationStepOverview.Height = Double.NaN;      // Set initial hight after remove
                            }
                            else if (stepBack == (int)ConfigurationStepSetup.ConfigurationFunction.Acceleration)
                            {
                                PreferenceHandler.SetPreference("Configuration.Function.Active", stepBack.ToString());
                                configurationStepLine.CreateStepLine(step);
                                HideAllConfigurations();
                                configurationStepAcceleration.Update();
                                configurationStepAcceleration.Visibility = Visibility.Visible;
                                configurationStepAcceleration.Height = Double.NaN;      // Set initial hight after remove
                                configurationStepOverview.Init(ConfigurationStepSetup.ConfigurationFunction.Acceleration);
                                configurationStepOverview.Update();
                                configurationStepOverview.Visibility = Visibility.Visible;
                                configurationStepOverview.Height = Double.NaN;      // Set initial hight after remove
                            }
                            else if (stepBack == (int)ConfigurationStepSetup.ConfigurationFunction.Acknowledge)
                            {
                                // Going back to Acknowledge does not touch the overview, so it
                                // stays collapsed from HideAllConfigurations.
                                PreferenceHandler.SetPreference("Configuration.Function.Active", stepBack.ToString());
                                configurationStepLine.CreateStepLine(step);
                                HideAllConfigurations();
                                configurationStepAcknowledge.Update();
                                configurationStepAcknowledge.Visibility = Visibility.Visible;
                                configurationStepAcknowledge.Height = Double.NaN;      // Set initial hight after remove
                            }
                        }
                    }
                    // Runs after every non-commissioning Back, including when no step changed, so
                    // the page always returns to the top.
                    pageMain_Configuration_ScrollViewer.ScrollToHome();
                }
            }

            // Action performed atfer button Next clicked
            else if (e.Type == ConfigurationEventArgs.ConfigurationEventsTypes.ButtonNext_Clicked)
            {
                // Next first validates the panel being left, then asks the step line for the
                // following step, and moves only if every earlier step is configured.
                int stepNext = 0;
                int step = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
                // With a negative index, neither validation nor navigation happens and only the
                // scroll at the end runs.
                int stepIx = PreferenceHandler.GetPreferenceIx("Configuration.Function.Active");

                if (stepIx > -1)
                {
                    // Validate selection before go to next step

                    if (stepIx == (int)ConfigurationStepSetup.ConfigurationFunction.Init)
                    {
                        // Leaving Init reloads and applies the culture to the main window, so the
                        // following panels appear in the chosen language.
                        CultureHandler.Init();
                        CultureHandler.Apply(MainWindow.Instance);
                    }

                    // Setup applies the culture again before validating, so the values it
                    // validates are seen in the current culture.
                    if (stepIx == (int)ConfigurationStepSetup.ConfigurationFunction.Setup)
                    {
                        // Finnish validate commun info master software
                        CultureHandler.Init();
                        CultureHandler.Apply(MainWindow.Instance);
                        // Validate runs on the current panel whether or not the gate below then
                        // lets the wizard move on.
                        configurationStepSetup.Validate();
                    }

                    else if (stepIx == (int)ConfigurationStepSetup.ConfigurationFunction.Standstill)
                    {
                        // Finnish validate standstill function
                        configurationStepStandstill.Validate();
                    }

                    else if (stepIx == (int)ConfigurationStepSetup.ConfigurationFunction.EndLimits)
                    {
                        // Finnish validate endlimit function
                        configurationStepEndLimits.Validate();
                    }

                    else if (stepIx == (int)ConfigurationStepSetup.ConfigurationFunction.Overspeed)
                    {
                        // Finnish validate overspeed function
                        configurationStepOverspeed.Validate();
                    }

                    else if (stepIx == (int)ConfigurationStepSetup.ConfigurationFunction.Acceleration)
                    {
                        // Finnish validate acceleration function
                        configurationStepAcceleration.Validate();
                    }

                    // A result below 1 means there is no following step. The validation above has
                    // then still run.
                    stepNext = configurationStepLine.GetNextStepLine(stepIx);
                    if (stepNext >= 1)
                    {
                        // Select step ahead from active step
                        if (stepNext == (int)ConfigurationStepSetup.ConfigurationFunction.Setup)
                        {
                            PreferenceHandler.SetPreference("Configuration.Function.Active", stepNext.ToString());
                            configurationStepLine.CreateStepLine(step);
                            // Init hid the step line, so entering Setup makes it visible again.
                            configurationStepLine.Visibility = Visibility.Visible;
                            HideAllConfigurations();
                            // Moving forward calls Init and then Update on the target panel. Going
                            // back calls only Update.
                            configurationStepSetup.Init();
                            configurationStepSetup.Update();
                            configurationStepSetup.Visibility = Visibility.Visible;
                            configurationStepSetup.Height = Double.NaN;      // Set initial hight after remove
                            configurationStepOverview.Init(ConfigurationStepSetup.ConfigurationFunction.Setup);
                            configurationStepOverview.Update();
                            configurationStepOverview.Visibility = Visibility.Collapsed;
                            configurationStepOverview.Height = Double.NaN;      // Set initial hight after remove
                            
                            // To be able to change over to safety state.
                            MainWindow.Instance.pageMain_Safety.safety.Init();
                        }
                        else if (stepNext == (int)ConfigurationStepSetup.ConfigurationFunction.Standstill)
                        {
                            // Each forward target requires all earlier steps to be configured. If
                            // the check fails, the preference is not changed and the user stays on
                            // the current panel.
                            if (ValidationsHandler.IsSetupConfigured() == true)
                            {
                                PreferenceHandler.SetPreference("Configuration.Function.Active", stepNext.ToString());
                                configurationStepLine.CreateStepLine(step);
                                // On success, the warnings of earlier panels are hidden so none
                                // are left over from a previous failed attempt.
                                configurationStepSetup.AlertValidate.Hide();
                                HideAllConfigurations();
                                configurationStepStandstill.Init();
                                configurationStepStandstill.Update();
                                configurationStepStandstill.Visibility = Visibility.Visible;
                                configurationStepStandstill.Height = Double.NaN;      // Set initial hight after remove
                                configurationStepOverview.Init(ConfigurationStepSetup.ConfigurationFunction.Standstill);
                                configurationStepOverview.Update();
                                configurationStepOverview.Visibility = Visibility.Visible;
                                configurationStepOverview.Height = Double.NaN;      // Set initial hight after remove
                            }
                            else
                            {
                                configurationStepSetup.AlertValidate.Show(Alert.Types.Warning, "Missing data. Fill in required information to continue.");
                            }
                        }
                        else if (stepNext == (int)ConfigurationStepSetup.ConfigurationFunction.EndLimits)
                        {
                            // Example: going to EndLimits with Setup complete and Standstill not.
                            // The condition is false, so the else block shows the warning only on
                            // the Standstill panel.
                            if ((ValidationsHandler.IsSetupConfigured() == true) && (ValidationsHandler.IsStandstillConfigured() == true))
                            {
                                PreferenceHandler.SetPreference("Configuration.Function.Active", stepNext.ToString());
                                configurationStepLine.CreateStepLine(step);
                                configurationStepSetup.AlertValidate.Hide();
                                configurationStepStandstill.AlertValidate.Hide();
                                HideAllConfigurations();
                                configurationStepEndLimits.Init();
                                configurationStepEndLimits.Update();
                                configurationStepEndLimits.Visibility = Visibility.Visible;
                                configurationStepEndLimits.Height = Double.NaN;                 // Set initial hight after remove
                                configurationStepOverview.Init(ConfigurationStepSetup.ConfigurationFunction.EndLimits);
                                configurationStepOverview.Update();
                                configurationStepOverview.Visibility = Visibility.Visible;
                                configurationStepOverview.Height = Double.NaN;                  // Set initial hight after remove
                            }
                            else
                            {
                                // Every failed check gets its own warning, so several earlier
                                // panels can show warnings at once.
                                if (ValidationsHandler.IsSetupConfigured() == false)
                                {
                                    configurationStepSetup.AlertValidate.Show(Alert.Types.Warning, "Missing data. Fill in required information to continue.");
                                }
                                if (ValidationsHandler.IsStandstillConfigured() == false)
                                {
                                    configurationStepStandstill.AlertValidate.Show(Alert.Types.Warning, "Missing data. Fill in required information to continue.");
                                }
                            }
                        }
                        else if (stepNext == (int)ConfigurationStepSetup.ConfigurationFunction.Overspeed)
                        {
                            // Overspeed additionally requires EndLimits. Each further step adds
                            // the previous one to the chain of checks.
                            if ((ValidationsHandler.IsSetupConfigured() == true) && (ValidationsHandler.IsStandstillConfigured() == true) && (ValidationsHandler.IsEndlimitsConfigured() == true))
                            {
                                PreferenceHandler.SetPreference("Configuration.Function.Active", stepNext.ToString());
                                configurationStepLine.CreateStepLine(step);
                                configurationStepSetup.AlertValidate.Hide();
                                configurationStepStandstill.AlertValidate.Hide();
                                configurationStepEndLimits.AlertValidate.Hide();
                                HideAllConfigurations();
                                configurationStepOverspeed.Init();
                                configurationStepOverspeed.Update();
                                configurationStepOverspeed.Visibility = Visibility.Visible;
                                configurationStepOverspeed.Height = Double.NaN;                 // Set initial hight after remove
                                configurationStepOverview.Init(ConfigurationStepSetup.ConfigurationFunction.Overspeed);
                                configurationStepOverview.Update();
                                configurationStepOverview.Visibility = Visibility.Visible;
                                configurationStepOverview.Height = Double.NaN;                  // Set initial hight after remove
                            }
                            else
                            {
                                if (ValidationsHandler.IsSetupConfigured() == false)
                                {
                                    configurationStepSetup.AlertValidate.Show(Alert.Types.Warning, "Missing data. Fill in required information to continue.");
                                }
                                if (ValidationsHandler.IsStandstillConfigured() == false)
                                {
                                    configurationStepStandstill.AlertValidate.Show(Alert.Types.Warning, "Missing data. Fill in required information to continue.");
                                }
                                if (ValidationsHandler.IsEndlimitsConfigured() == false)
                                {
                                    configurationStepEndLimits.AlertValidate.Show(Alert.Types.Warning, "Missing data. Fill in required information to continue.");
                                }
                            }
                        }
                        else if (stepNext == (int)ConfigurationStepSetup.ConfigurationFunction.Acceleration)
                        {
                            // Acceleration requires Setup, Standstill, EndLimits and Overspeed all
                            // to be configured.
                            if ((ValidationsHandler.IsSetupConfigured() == true) && (ValidationsHandler.IsStandstillConfigured() == true) && (ValidationsHandler.IsEndlimitsConfigured() == true) && (ValidationsHandler.IsOverspeedConfigured() == true))
                            {
                                PreferenceHandler.SetPreference("Configuration.Function.Active", stepNext.ToString());
                                configurationStepLine.CreateStepLine(step);
                                configurationStepSetup.AlertValidate.Hide();
                                configurationStepStandstill.AlertValidate.Hide();
                                configurationStepEndLimits.AlertValidate.Hide();
                                configurationStepOverspeed.AlertValidate.Hide();
                                HideAllConfigurations();
                                configurationStepAcceleration.Init();
                                configurationStepAcceleration.Update();
                                configurationStepAcceleration.Visibility = Visibility.Visible;
                                configurationStepAcceleration.Height = Double.NaN;                 // Set initial hight after remove
                                configurationStepOverview.Init(ConfigurationStepSetup.ConfigurationFunction.Acceleration);
                                configurationStepOverview.Update();
                                configurationStepOverview.Visibility = Visibility.Visible;
                                configurationStepOverview.Height = Double.NaN;                  // Set initial hight after remove
                            }
                            else
                            {
                                if (ValidationsHandler.IsSetupConfigured() == false)
                                {
                                    configurationStepSetup.AlertValidate.Show(Alert.Types.Warning, "Missing data. Fill in required information to continue.");
                                }
                                if (ValidationsHandler.IsStandstillConfigured() == false)
                                {
                                    configurationStepStandstill.AlertValidate.Show(Alert.Types.Warning, "Missing data. Fill in required information to continue.");
                                }
                                if (ValidationsHandler.IsEndlimitsConfigured() == false)
                                {
                                    configurationStepEndLimits.AlertValidate.Show(Alert.Types.Warning, "Missing data. Fill in required information to continue.");
                                }
                                if (ValidationsHandler.IsOverspeedConfigured() == false)
                                {
                                    configurationStepOverspeed.AlertValidate.Show(Alert.Types.Warning, "Missing data. Fill in required information to continue.");
                                }
                            }
                        }
                        else if (stepNext == (int)ConfigurationStepSetup.ConfigurationFunction.Acknowledge)
                        {
                            // Acknowledge requires all five function steps to be configured.
                            if ((ValidationsHandler.IsSetupConfigured() == true) && (ValidationsHandler.IsStandstillConfigured() == true) && (ValidationsHandler.IsEndlimitsConfigured() == true) && (ValidationsHandler.IsOverspeedConfigured() == true) && (ValidationsHandler.IsAccelerationConfigured() == true))
                            {
                                PreferenceHandler.SetPreference("Configuration.Function.Active", stepNext.ToString());
                                configurationStepLine.CreateStepLine(step);
                                configurationStepSetup.AlertValidate.Hide();
                                configurationStepStandstill.AlertValidate.Hide();
                                configurationStepEndLimits.AlertValidate.Hide();
                                configurationStepOverspeed.AlertValidate.Hide();
                                configurationStepAcceleration.AlertValidate.Hide();
                                HideAllConfigurations();
                                // The Acknowledge panel is preset before Init and Update on each
                                // forward entry. Its values are therefore set anew every time it
                                // is reached from the previous step.
                                configurationStepAcknowledge.Preset();
                                configurationStepAcknowledge.Init();
                                configurationStepAcknowledge.Update();
                                configurationStepAcknowledge.Visibility = Visibility.Visible;
                                configurationStepAcknowledge.Height = Double.NaN;                 // Set initial hight after remove
                                configurationStepOverview.Init(ConfigurationStepSetup.ConfigurationFunction.Acknowledge);
                                configurationStepOverview.Update();
                                configurationStepOverview.Visibility = Visibility.Visible;
                                configurationStepOverview.Height = Double.NaN;                  // Set initial hight after remove
                            }
                            else
                            {
                                if (ValidationsHandler.IsSetupConfigured() == false)
                                {
                                    configurationStepSetup.AlertValidate.Show(Alert.Types.Warning, "Missing data. Fill in required information to continue.");
                                }
                                if (ValidationsHandler.IsStandstillConfigured() == false)
                                {
                                    configurationStepStandstill.AlertValidate.Show(Alert.Types.Warning, "Missing data. Fill in required information to continue.");
                                }
                                if (ValidationsHandler.IsEndlimitsConfigured() == false)
                                {
                                    configurationStepEndLimits.AlertValidate.Show(Alert.Types.Warning, "Missing data. Fill in required information to continue.");
                                }
                                if (ValidationsHandler.IsOverspeedConfigured() == false)
                                {
                                    configurationStepOverspeed.AlertValidate.Show(Alert.Types.Warning, "Missing data. Fill in required information to continue.");
                                }
                                if (ValidationsHandler.IsAccelerationConfigured() == false)
                                {
                                    configurationStepAcceleration.AlertValidate.Show(Alert.Types.Warning, "Missing data. Fill in required information to continue.");
                                }
                            }
                        }
                    }
                }
                // Runs after every Next, including a blocked move, so the warnings shown above
                // come into view at the top of the page.
                pageMain_Configuration_ScrollViewer.ScrollToHome();
            }

            // Action performed atfer button Cancel clicked
            else if (e.Type == ConfigurationEventArgs.ConfigurationEventsTypes.ButtonCancel_Clicked)
            {
                // Uses the same confirmation and device write as Back. Unlike Back, it does not
                // clear any step flags.
                if (App.Commissioning)
                {
                    //  Commissioning confirm cancel
                    string question = "";
                    if (App.FirstConfiguration)
                    {
                        question = CultureHandler.GetText("By ending the commissioning the machine will enter ...");
                    }
                    else
                    {
                        question = CultureHandler.GetText("Do you want to end commissioning?");
                    }

                   CustomisedMessageBox.Result msgBoxResult = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, question);

                    if (msgBoxResult == CustomisedMessageBox.Result.Yes)
                    {
                        // Only a return of 0 clears App.Commissioning and lets the cancel below
                        // run.
                        int result = MainWindow.Instance.CurrentSerialCom.SetValue((byte)VelleLia.FSIMonitor.SerialCom.SerialHandler.Command.Write_Volatile_Data, (byte)VelleLia.FSIMonitor.SerialCom.Map.VolatileData.CommissioningEnable, 0);
                        
                        if (result == 0)
                        {
                            App.Commissioning = false;
                        }
                    }
                }

                if (!App.Commissioning)
                {
                    // Cancel returns the wizard to its first panel and records "Cancel" as the
                    // configuration status.
                    PreferenceHandler.SetPreference("Configuration.Function.Active", "1");
                    // Exit writes "Exit" to this preference, so readers of the status can tell how
                    // the wizard was left.
                    PreferenceHandler.SetPreference("Configuration.Status", "Cancel");
                    int step = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
                    configurationStepLine.CreateStepLine(step);
                    // The Init panel is re-initialised before the panels are hidden and then shown
                    // again.
                    configurationStepInit.Init();
                    HideAllConfigurations();
                    configurationStepInit.Visibility = Visibility.Visible;
                    configurationStepInit.Height = Double.NaN;              // Set initial hight after remove
                    // The page cannot switch pages by itself. It asks whoever subscribes to
                    // UCEvents for the overview page.
                    MainWindow.MainWindowEventArgs args1 = new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.Menu_Overview_Order);
                    RaiseUCEvent(this, args1);

                    // The page is scrolled to the top, so the next time it is shown it starts
                    // there.
                    pageMain_Configuration_ScrollViewer.ScrollToHome();
                }
            }

            // Action performed atfer button Export wiring clicked
            else if (e.Type == ConfigurationEventArgs.ConfigurationEventsTypes.ButtonExport_Clicked)
            {
                // Both alerts are cleared first, so only the result of this export is shown.
                configurationStepAcknowledge.AlertValidate.Hide();
                configurationStepAcknowledge.AlertCommon.Hide();
                XMLExport xmlExport = new XMLExport();
                // A return of 0 is success. Canceled_by_user_Error shows nothing. Any other value
                // shows the failure warning.
                int iExport = xmlExport.Export();
                if (iExport == 0)
                {
                    // The success alert is shown with a third argument of 4, which the failure
                    // warning does not take.
                    configurationStepAcknowledge.AlertCommon.Show(Alert.Types.Success, "Configuration succesfully exported.", 4);
                }
                else if (iExport != (int)XMLExport.ErrorMessage.Canceled_by_user_Error)
                {
                    configurationStepAcknowledge.AlertValidate.Show(Alert.Types.Warning, "Failed to export configuration.");
                }
            }

            // Action performed atfer button Exit clicked
            else if (e.Type == ConfigurationEventArgs.ConfigurationEventsTypes.ButtonExit_Clicked)
            {
                // Uses the same confirmation and device write as Cancel.
                if (App.Commissioning)
                {
					string question = "";
                    //  Commissioning confirm cancel
                    if (App.FirstConfiguration)
                    {
                        question = CultureHandler.GetText("By ending the commissioning the machine will enter ...");
                    }
                    else
                    {
                        question = CultureHandler.GetText("Do you want to end commissioning?");
                    }
                    CustomisedMessageBox.Result msgBoxResult = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, question);

                    if (msgBoxResult == CustomisedMessageBox.Result.Yes)
                    {
                        int result = MainWindow.Instance.CurrentSerialCom.SetValue((byte)VelleLia.FSIMonitor.SerialCom.SerialHandler.Command.Write_Volatile_Data, (byte)VelleLia.FSIMonitor.SerialCom.Map.VolatileData.CommissioningEnable, 0);
                        
                        if (result == 0)
                        {
                            App.Commissioning = false;
                        }
                    }
                }

                // The step line is hidden and the Acknowledge alerts are cleared, so a later visit
                // to the wizard starts clean.
                if (!App.Commissioning)
                {
                    configurationStepAcknowledge.AlertValidate.Hide();
                    configurationStepAcknowledge.AlertCommon.Hide();
                    PreferenceHandler.SetPreference("Configuration.Function.Active", "1");
                    PreferenceHandler.SetPreference("Configuration.Status", "Exit");
                    int step = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
                    configurationStepLine.CreateStepLine(step);
                    configurationStepLine.Visibility = Visibility.Hidden;
                    configurationStepInit.Init();
                    HideAllConfigurations();
                    configurationStepInit.Visibility = Visibility.Visible;
                    configurationStepInit.Height = Double.NaN;              // Set initial hight after remove
                    MainWindow.MainWindowEventArgs args1 = new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.Menu_Overview_Order);
                    // Like Cancel, Exit asks the main window for the overview page and records
                    // "Exit" as the status.
                    RaiseUCEvent(this, args1);

                    pageMain_Configuration_ScrollViewer.ScrollToHome();
                }
            }
            
            // Action performed atfer hyperlink to safety document clicked
            else if (e.Type == ConfigurationEventArgs.ConfigurationEventsTypes.HyperlinkSafetyDocument_Clicked)
            {
                // The safety-document link needs no commissioning check. It resets the wizard to
                // the Init panel and asks the main window for the safety document page.
                configurationStepAcknowledge.AlertValidate.Hide();
                configurationStepAcknowledge.AlertCommon.Hide();
                PreferenceHandler.SetPreference("Configuration.Function.Active", "1");
                int step = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
                configurationStepLine.CreateStepLine(step);
                HideAllConfigurations();
                configurationStepInit.Visibility = Visibility.Visible;
                configurationStepInit.Height = Double.NaN;              // Set initial hight after remove
                // The request goes out as Menu_SafetyDocument_Order instead of the overview order
                // used by Cancel and Exit.
                MainWindow.MainWindowEventArgs args1 = new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.Menu_SafetyDocument_Order);
                RaiseUCEvent(this, args1);

                pageMain_Configuration_ScrollViewer.ScrollToHome();
            }
        }

        /// <summary>
        /// Collapses every wizard panel so that the caller can show exactly one. Collapsed, unlike
        /// Hidden, frees the panel's layout space. The step line is not changed here.
        /// </summary>
        private void HideAllConfigurations()
        {
            configurationStepInit.Visibility = Visibility.Collapsed;

            configurationStepSetup.Visibility = Visibility.Collapsed;
            // Each step panel with help also has its help closed, so help never stays open for a
            // panel that is not shown. Init and the overview have no CloseHelp call.
            configurationStepSetup.CloseHelp();

            configurationStepStandstill.Visibility = Visibility.Collapsed;
            configurationStepStandstill.CloseHelp();

            configurationStepEndLimits.Visibility = Visibility.Collapsed;
            configurationStepEndLimits.CloseHelp();

            configurationStepOverspeed.Visibility = Visibility.Collapsed;
            configurationStepOverspeed.CloseHelp();

            configurationStepAcceleration.Visibility = Visibility.Collapsed;
            configurationStepAcceleration.CloseHelp();

            configurationStepAcknowledge.Visibility = Visibility.Collapsed;
            configurationStepAcknowledge.CloseHelp();

            configurationStepOverview.Visibility = Visibility.Collapsed;
        }


        // Configuration event class
        public class ConfigurationEventArgs : EventArgs
        {
            /// <summary>
            /// NotDefined is the default Type, and Configuration_Changed handles it in none of its
            /// branches.
            /// </summary>
            public enum ConfigurationEventsTypes { CheckboxFunction_Clicked, ButtonBack_Clicked, ButtonNext_Clicked, ButtonCancel_Clicked, ButtonExport_Clicked, ButtonExit_Clicked, HyperlinkSafetyDocument_Clicked, Preset, StepLineInit, NotDefined }
            /// <summary>
            /// The constructor always overwrites this default, so NotDefined appears only if it is
            /// passed in explicitly.
            /// </summary>
            public ConfigurationEventsTypes Type = ConfigurationEventsTypes.NotDefined;

            /// <summary>
            /// Within this page, StepCode is read only for CheckboxFunction_Clicked.
            /// </summary>
            public int StepCode = 0;

            /// <summary>
            /// Both values are stored as given. Nothing checks the step code.
            /// </summary>
            public ConfigurationEventArgs(ConfigurationEventsTypes myType, int stepCode)
            {
                Type = myType;
                StepCode = stepCode;
            }
        }

        /// <summary>
        /// The page's outgoing event. Its MainWindowEventArgs carry page requests such as
        /// Menu_Overview_Order, Menu_Help_Order and Menu_SafetyDocument_Order.
        /// </summary>
        public delegate void UCEventHandler(object sender, MainWindow.MainWindowEventArgs e);
        public event UCEventHandler UCEvents;
        private void RaiseUCEvent(object sender, MainWindow.MainWindowEventArgs e)
        {
            // When no handler is subscribed, the event is dropped and nothing happens.
            if (UCEvents != null) UCEvents(sender, e);
        }

        /// <summary>
        /// Only the alarm's hyperlink click is acted on, and it asks for the overview page. Other
        /// alert events are ignored.
        /// </summary>
        private void AlertLimitValue_Event(object sender, Alert.UCEventArgs e)
        {
            if (e.Type == Alert.UCEventArgs.UCEventsTypes.AlarmHyperLink_Click)
            {
                MainWindow.MainWindowEventArgs args1 = new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.Menu_Overview_Order);
                RaiseUCEvent(this, args1);
            }
        }

        /// <summary>
        /// A reset click is passed on as AlertInternalError_Reset, and a hyperlink click as a
        /// request for the help page. Any other type is ignored.
        /// </summary>
        private void AlertInternalError_Event(object sender, AlertInternalError.UCEventArgs e)
        {
            if (e.Type == AlertInternalError.UCEventArgs.UCEventsTypes.AlarmReset_Click)
            {
                MainWindow.MainWindowEventArgs args1 = new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.AlertInternalError_Reset);
                RaiseUCEvent(this, args1);
            }
            if (e.Type == AlertInternalError.UCEventArgs.UCEventsTypes.AlarmHyperLink_Click)
            {
                MainWindow.MainWindowEventArgs args1 = new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.Menu_Help_Order);
                RaiseUCEvent(this, args1);
            }
        }

        private void configurationStepInit_Loaded(object sender, RoutedEventArgs e)
        {

        }

    }
}
