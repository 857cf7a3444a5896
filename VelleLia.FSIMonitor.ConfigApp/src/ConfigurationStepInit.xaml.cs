/*
 * Runs the first configuration step as a WPF user control, with buttons to continue editing, open
 * the active configuration from the unit, create a new one, import, export and recalibrate. Every
 * action except recalibrate first requires App.SerialComConnected or App.SerialComDemoMode;
 * without either it only shows "Connect to the device.". Navigation is left to the subscriber of
 * UCEvents, which receives Preset, StepLineInit and ButtonNext_Clicked events in a fixed order,
 * while the Configuration.Status preference records which path was taken. Export reuses the
 * open-active read by calling its handler with a null sender and then checks openActiveReadOk, the
 * only state shared between handlers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;     // For DesignerProperties

using System.Windows.Media;


using System.Windows.Threading;

using VelleLia.FSIMonitor.Common;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public partial class ConfigurationStepInit : UserControl
    {
        /// <summary>
        /// Builds the control, paints its background from App.ColourMainBg and, outside the
        /// designer, hides both alerts and fills in the step's help and panel state through Init.
        /// </summary>
        public ConfigurationStepInit()
        {
            BrushConverter converter = new BrushConverter();

            InitializeComponent();

            // Must follow InitializeComponent, because gridMain only exists once the XAML has been
            // loaded; the colour string is turned into a Brush by the BrushConverter created
            // above.
            this.gridMain.Background = (Brush)converter.ConvertFromString(App.ColourMainBg);

            // In the designer the alerts are left as they are and Init is skipped, so the
            // preference and text lookups it makes never run there.
            if (!DesignerProperties.GetIsInDesignMode(this)) // Will be true if we're in the designer
            {
                AlertCommon.Hide();
                AlertCommunication.Hide();

                Init();
            }
        }
        /// <summary>
        /// Only delegates to InitSupport, which writes the active-function preference and rebuilds
        /// the help panel.
        /// </summary>
        public void Init()
        {
            InitSupport();
        }
        /// <summary>
        /// Signature of the events this step sends to its subscriber, always carrying a
        /// ConfigurationEventArgs whose second argument is 0 in this control.
        /// </summary>
        public delegate void UCEventHandler(object sender, PageMain_Configuration.ConfigurationEventArgs e);
        public event UCEventHandler UCEvents;

        // Set by ButtonOpenActive_Click: true only when the last unit read completed without error.
        private bool openActiveReadOk;
        
        #region Event Raisers
        /// <summary>
        /// Forwards an event to the UCEvents subscribers; with none attached the call does nothing,
        /// so the buttons then change preferences but trigger no navigation.
        /// </summary>
        private void RaiseUCEvent(object sender, PageMain_Configuration.ConfigurationEventArgs e)
        {
            if (UCEvents != null)
                UCEvents(sender, e);
        }
        #endregion

        #region Support
        /// <summary>
        /// Stores the active function, shows or hides the Continue editing panel and fills the help
        /// panel with localised texts.
        /// </summary>
        private void InitSupport()
        {
            
                int activeFunction = 1;
                // The value is stored as the string "1", built by interpolating the integer.
                PreferenceHandler.SetPreference("Configuration.Function.Active", $"{activeFunction}");

                // Only the exact status "Edit" shows the Continue editing panel; "Active", "New",
                // "Import" or any other value collapses it.
                if (PreferenceHandler.GetPreference("Configuration.Status") == "Edit")
                {
                    this.DockPanelContinueEditing.Visibility = Visibility.Visible;
                }
                else
                {
                    this.DockPanelContinueEditing.Visibility = Visibility.Collapsed;
                }
            

            #region Configuration Help

            this.CustomisedDockPanelStartConfiguration.TextBlockHeader.Text = "1. " + CultureHandler.GetText("Start configuration");
            // Clearing before adding keeps the help entries from piling up when this panel is
            // filled again, as Update also does.
            this.CustomisedDockPanelStartConfiguration.Clear();
            this.CustomisedDockPanelStartConfiguration.AddTextCommon(CultureHandler.GetText("By choosing one of the options stated in this view, the user will be directed to start configure."));
            this.CustomisedDockPanelStartConfiguration.AddText(CultureHandler.GetText("Continue editing"), CultureHandler.GetText("A configuration was initiated without being activated..."));
            this.CustomisedDockPanelStartConfiguration.AddText(CultureHandler.GetText("Open active"), CultureHandler.GetText("A configuration is active and currently running..."));
            this.CustomisedDockPanelStartConfiguration.AddText(CultureHandler.GetText("Create new"), CultureHandler.GetText("Click to create a new configuration..."));
            this.CustomisedDockPanelStartConfiguration.AddText(CultureHandler.GetText("Import"), CultureHandler.GetText("If a configuration is stored in the computer..."));
            this.CustomisedDockPanelStartConfiguration.AddText(CultureHandler.GetText("Export"), CultureHandler.GetText("The active configuration can be exported..."));
            this.CustomisedDockPanelStartConfiguration.AddText(CultureHandler.GetText("Recalibrate"), CultureHandler.GetText("Recalibration of position sensor"));

            #endregion
        }

        /// <summary>
        /// Rebuilds the same help panel by fetching every text again through
        /// CultureHandler.GetText; unlike InitSupport it leaves the preferences and the Continue
        /// editing panel alone.
        /// </summary>
        public void Update()
        {
            #region Configuration Help

            this.CustomisedDockPanelStartConfiguration.TextBlockHeader.Text = "1. " + CultureHandler.GetText("Start configuration");
            this.CustomisedDockPanelStartConfiguration.Clear();
            this.CustomisedDockPanelStartConfiguration.AddTextCommon(CultureHandler.GetText("By choosing one of the options stated in this view, the user will be directed to start configure."));
            this.CustomisedDockPanelStartConfiguration.AddText(CultureHandler.GetText("Continue editing"), CultureHandler.GetText("A configuration was initiated without being activated..."));
            this.CustomisedDockPanelStartConfiguration.AddText(CultureHandler.GetText("Open active"), CultureHandler.GetText("A configuration is active and currently running..."));
            this.CustomisedDockPanelStartConfiguration.AddText(CultureHandler.GetText("Create new"), CultureHandler.GetText("Click to create a new configuration..."));
            this.CustomisedDockPanelStartConfiguration.AddText(CultureHandler.GetText("Import"), CultureHandler.GetText("If a configuration is stored in the computer..."));
            this.CustomisedDockPanelStartConfiguration.AddText(CultureHandler.GetText("Export"), CultureHandler.GetText("The active configuration can be exported..."));
            this.CustomisedDockPanelStartConfiguration.AddText(CultureHandler.GetText("Recalibrate"), CultureHandler.GetText("Recalibration of position sensor"));

            #endregion
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Moves to the next step without reading the unit or changing Configuration.Status, so the
        /// settings already held by the application are edited as they are.
        /// </summary>
        private void ButtonContinueEditing_Click(object sender, RoutedEventArgs e)
        {
            if (App.SerialComConnected || App.SerialComDemoMode)
            {
                this.AlertCommon.Hide();

                PageMain_Configuration.ConfigurationEventArgs 
                    UCEventArgs = new PageMain_Configuration.ConfigurationEventArgs(PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.ButtonNext_Clicked, 0);
                RaiseUCEvent(this, UCEventArgs);
            }
            else
            {
                MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok, CultureHandler.GetText("Connect to the device."));
            }
        }
        /// <summary>
        /// Reads the active configuration from the unit for App.ConfigurationEditId and, when
        /// called from the button, moves on with the status set to "Active". The function word is
        /// read first and decides which function settings are fetched, and openActiveReadOk reports
        /// whether every read returned 0.
        /// </summary>
        private void ButtonOpenActive_Click(object sender, RoutedEventArgs e)
        {
            if (App.SerialComConnected || App.SerialComDemoMode)
            {
                this.AlertCommon.Hide();

                MainWindow.Instance.pageMain_Configuration.Preset(true);

                MainWindow.Instance.processing.Text = CultureHandler.GetText("Processing");
                MainWindow.Instance.processing.Show();
                // Cleared before any read so that a true value left by an earlier call cannot let
                // Export go ahead after this read fails.
                openActiveReadOk = false;
                int readResult = 0, functionsActivatedTmp;
                // readResult keeps the last nonzero code returned by any read; 0 means every read
                // succeeded so far.
                int functionsActivatedResult = ConfigSetupHandler.GetFunctionFromUnit(App.ConfigurationEditId, out functionsActivatedTmp);
                if (functionsActivatedResult != 0)
                    readResult = functionsActivatedResult;

                // Only function words from 1 to 63, the first six bits, count as valid; 0 or
                // anything outside that range skips all further reads.
                if (readResult == 0 && functionsActivatedTmp > 0 && functionsActivatedTmp < 64)
                {                    
                    // Reads the user stored for the edited configuration and writes it back
                    // through SetUser.
                    string userTmp = ConfigSetupHandler.GetUser(App.ConfigurationEditId);
                    ConfigSetupHandler.SetUser(App.ConfigurationEditId, userTmp);

                    // Setup
                    functionsActivatedResult = ConfigSetupHandler.FetchFromUnit(App.ConfigurationEditId);
                    // A failed fetch only records its code, and the later fetches still run, so
                    // the reported code is that of the last read that failed.
                    if (functionsActivatedResult != 0)
                        readResult = functionsActivatedResult;

                    // Bits of the raw function word: 0 standstill, 1 end limits, 2 overspeed,
                    // 3 acceleration, 4 zero position (fetched with the end limits).
                    // Standstill
                    if (ConvertHandler.IsBitSet(functionsActivatedTmp, 0))
                    {
                        // For example, a function word of 13 (binary 1101) has bits 0, 2 and 3
                        // set, so standstill, overspeed and acceleration are fetched and the end
                        // limits are skipped.
                        functionsActivatedResult = ConfigStandstillHandler.FetchFromUnit(App.ConfigurationEditId);
                        if (functionsActivatedResult != 0)
                            readResult = functionsActivatedResult;
                    }

                    // Limits
                    if (ConvertHandler.IsBitSet(functionsActivatedTmp, 1) ||
                        ConvertHandler.IsBitSet(functionsActivatedTmp, 4))
                    {
                        // Either bit 1 or bit 4 triggers this single fetch, so a word with both
                        // set still reads the end limits only once.
                        functionsActivatedResult = ConfigEndLimitsHandler.FetchFromUnit(App.ConfigurationEditId);
                        if (functionsActivatedResult != 0)
                            readResult = functionsActivatedResult;
                    }

                    // Overspeed
                    if (ConvertHandler.IsBitSet(functionsActivatedTmp, 2))
                    {
                        functionsActivatedResult = ConfigOverspeedHandler.FetchFromUnit(App.ConfigurationEditId);
                        if (functionsActivatedResult != 0)
                            readResult = functionsActivatedResult;
                    }

                    // Acceleration
                    if (ConvertHandler.IsBitSet(functionsActivatedTmp, 3))
                    {
                        functionsActivatedResult = ConfigAccelerationHandler.FetchFromUnit(App.ConfigurationEditId);
                        if (functionsActivatedResult != 0)
                            readResult = functionsActivatedResult;
                    }

                    // True only when the function word and every fetch above returned 0.
                    openActiveReadOk = readResult == 0;
                    if (readResult != 0)
                    {
                        // A communication warning is shown whether the read was started from the
                        // button or from Export.
                        this.AlertCommunication.Show(Alert.Types.Warning, "Communication error", 4);
                    }
                    else if(sender != null)                        
                    {
                        // Push the data to settings pages
                        PageMain_Configuration.ConfigurationEventArgs
                        UCEventArgs = new PageMain_Configuration.ConfigurationEventArgs(PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.StepLineInit, 0);
                        // StepLineInit goes out before the status change and the next-step event,
                        // so the step line is built from the fetched data before navigation.
                        RaiseUCEvent(this, UCEventArgs);

                        PreferenceHandler.SetPreference("Configuration.Status", "Active");

                        UCEventArgs = new PageMain_Configuration.ConfigurationEventArgs(PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.ButtonNext_Clicked, 0);
                        RaiseUCEvent(this, UCEventArgs);
                    }
                }
                else
                {
                    // When the function word read succeeds but falls outside 1 to 63, no alert is
                    // shown and openActiveReadOk stays false.
                    if (readResult != 0)
                        this.AlertCommunication.Show(Alert.Types.Warning, "Communication error", 4);
                }

                // The processing indicator is hidden on both the valid and the invalid
                // function-word paths.
                MainWindow.Instance.processing.Hide();
            }
            else
            {
                MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok, CultureHandler.GetText("Connect to the device."));
            }
        }
        /// <summary>
        /// Starts a fresh configuration: Preset, then StepLineInit, then status "New", then the
        /// next-step event, with no read from the unit.
        /// </summary>
        private void ButtonCreateNew_Click(object sender, RoutedEventArgs e)
        {
            if (App.SerialComConnected || App.SerialComDemoMode)
            {
                this.AlertCommon.Hide();

                // Preset "Create new"
                PageMain_Configuration.ConfigurationEventArgs
                    UCEventArgs = new PageMain_Configuration.ConfigurationEventArgs(PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.Preset, 0);
                RaiseUCEvent(this, UCEventArgs);

                // Push the data to settings pages
                UCEventArgs = new PageMain_Configuration.ConfigurationEventArgs(PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.StepLineInit, 0);
                RaiseUCEvent(this, UCEventArgs);

                PreferenceHandler.SetPreference("Configuration.Status", "New");

                UCEventArgs = new PageMain_Configuration.ConfigurationEventArgs(PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.ButtonNext_Clicked, 0);
                RaiseUCEvent(this, UCEventArgs);
            }
            else
            {
                MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok, CultureHandler.GetText("Connect to the device."));
            }
        }
        /// <summary>
        /// Imports a configuration from an XML file; Import returns 0 on success, 3 on cancel and
        /// any other value on failure.
        /// </summary>
        private void ButtonImport_Click(object sender, RoutedEventArgs e)
        {
            if (App.SerialComConnected || App.SerialComDemoMode)
            {
                this.AlertCommon.Hide();
                XMLImport XMLImport = new XMLImport();
                int processResult = XMLImport.Import();
                if (processResult == 0)
                {
                    // The step line is built from the function the import has stored
                    RaiseUCEvent(this, new PageMain_Configuration.ConfigurationEventArgs(PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.StepLineInit, 0));
                    // The status becomes "Import" only after a successful import, so a cancelled
                    // or failed import leaves the earlier status in place.
                    PreferenceHandler.SetPreference("Configuration.Status", "Import");
                    // Queued at Background priority, so the upload-success alert on the setup step
                    // runs only after higher-priority dispatcher work, including the
                    // Normal-priority navigation queued below.
                    this.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                    {
                        MainWindow.Instance.pageMain_Configuration.configurationStepSetup.ShowAlert_UploadSuccess();
                    }));                    

                    PageMain_Configuration.ConfigurationEventArgs UCEventArgs2 = new PageMain_Configuration.ConfigurationEventArgs(PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.ButtonNext_Clicked, 0);
                    // Raising the next-step event through the dispatcher lets this click handler
                    // return before the step changes; at the default Normal priority it runs ahead
                    // of the Background-priority alert above.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        RaiseUCEvent(this, UCEventArgs2);
                    }));
                }
                else if (processResult == 3)
                {
                    // Operation canceled...
                }
                else
                {
                    this.AlertCommon.Show(Alert.Types.Warning, "The file you are trying to import is incorrect, please check it and try again.");
                }
            }
            else
            {
                MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok, CultureHandler.GetText("Connect to the device."));
            }
        }
        /// <summary>
        /// Exports the active configuration as XML after refreshing it from the unit; the export
        /// result codes match Import, with 3 meaning cancelled.
        /// </summary>
        private void ButtonExport_Click(object sender, RoutedEventArgs e)
        {
            if (App.SerialComConnected || App.SerialComDemoMode)
            {
                this.AlertCommon.Hide();

                // Passing a null sender reloads the unit's data without raising navigation events
                // or changing Configuration.Status. Export runs only if that read succeeds.
                ButtonOpenActive_Click(null, null);
                // A read failure, or a function word outside 1 to 63, stops the export with a
                // failure alert before any file dialog or export step runs.
                if (!openActiveReadOk)
                {
                    this.AlertCommon.Show(Alert.Types.Warning, "Failed to export configuration.");
                    return;
                }
                XMLExport XMLExport = new XMLExport();
                int processResult = XMLExport.Export();
                if (processResult == 0)
                {
                    this.AlertCommon.Show(Alert.Types.Success, "Configuration succesfully exported.", 4);
                }
                else if (processResult == 3)
                {
                    // Operation canceled...
                }
                else
                {
                    this.AlertCommon.Show(Alert.Types.Warning, "Failed to export configuration.");
                }
            }
            else
            {
                MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok, CultureHandler.GetText("Connect to the device."));
            }
        }

        /// <summary>
        /// Asks for confirmation, then reads one unit value, toggles it and writes two values back;
        /// unlike the other buttons it does not check the connection or demo-mode flags first.
        /// </summary>
        private void ButtonRecalibrate_Click(object sender, RoutedEventArgs e)
        {
            int result = 0;
            UInt32 recalibrateBlock = 195;
            int positionInverting;

            String sRecalibrate = @"After recalibration, the unit needs to be configured again. Do you want to proceed?";

            CustomisedMessageBox.Result answer = MainWindow.Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, sRecalibrate);
            // Waits until the message box is hidden before acting on the answer, so nothing is
            // sent to the unit while the prompt is still showing.
            MainWindow.Instance.customisedMessageBox.WaitForHide();
            if (answer == CustomisedMessageBox.Result.Yes)
            {
                // Reads the current position-inverting value; if this read fails, the writes below
                // are skipped and the nonzero result leads to the failure alert.
                result = MainWindow.Instance.CurrentSerialCom.GetValue((byte)8, 82, out positionInverting);
                if (result == 0)
                {
                    // Toggles the value: 0 becomes 13 and any nonzero value becomes 0, so a read
                    // of 13 writes back 0.
                    if (positionInverting == 0)
                        positionInverting = 13;
                    else
                        positionInverting = 0;

                    // Both write results are added into result, which is then compared with 0
                    // (success) below.
                    result += MainWindow.Instance.CurrentSerialCom.SetValue(137, 51, recalibrateBlock);
                    // Writes the toggled value back through the same serial connection used for
                    // the read above.
                    result += MainWindow.Instance.CurrentSerialCom.SetValue(136, 82, Convert.ToUInt32(positionInverting));
                }                

                if (result != 0)
                {
                    this.AlertCommon.Show(Alert.Types.Warning, "Failed to recalibrate, try again.", 4);
                }
                else
                {
                    // The success message tells the user that the configuration is now invalid and
                    // asks for a power cycle of the device.
                    this.AlertCommon.Show(Alert.Types.Success, "Recalibration performed! Configuration is now invalid." 
                        + "\n\n" + "IMPORTANT: Power cycle the device by disconnect USB and power cable and then connect them again.", 4);
                }
            }
        }        
        #endregion
    }
}
