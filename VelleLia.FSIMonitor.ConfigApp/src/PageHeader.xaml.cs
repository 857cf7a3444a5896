/*
 * Runs the six-entry top menu: each entry's handler checks connection, unit support and
 * commissioning state, may ask the user and write to the unit over the current serial link, and
 * only then switches. The entries are singleton menu controls reached through GetInstance, and
 * their Selected flags are the shared state. Each private switch method leaves exactly one flag
 * true and raises UCEvents with the matching type, so the owner can show that page.
 * App.Commissioning is turned on only by entering IO test; leaving for another page clears it once
 * the unit accepts a zero write to CommissioningEnable.
 */
using System;
using System.Windows.Media;
using System.Windows.Controls;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaction logic for PageHeader.xaml
    /// </summary>
    public partial class PageHeader : UserControl
    {
        /// <summary>
        /// Subscribers get one event per completed page switch; a refused or cancelled switch
        /// raises nothing.
        /// </summary>
        public event UCEventHandler UCEvents;
        /// <summary>
        /// Handlers receive PageHeader's own UCEventArgs, not the per-menu argument types that the
        /// click handlers below take in.
        /// </summary>
        public delegate void UCEventHandler(object sender, UCEventArgs e);
        
        #region public class UCEventArgs
        /// <summary>
        /// Carries which menu entry the switch went to; whoever owns the header reads Type to pick
        /// the page to show.
        /// </summary>
        public class UCEventArgs : EventArgs
        {
            public enum UCEventsTypes
            {
                Menu_Overview_Clicked,
                Menu_Configuration_Clicked,
                Menu_IOTest_Clicked,
                Menu_Safety_Clicked,
                Menu_History_Clicked,
                Menu_Help_Clicked,
                NotDefined
            };
            /// <summary>
            /// Starts as NotDefined, but the constructor always overwrites it, and every event
            /// raised here passes one of the six menu types.
            /// </summary>
            public UCEventsTypes Type = UCEventsTypes.NotDefined;

            public UCEventArgs(UCEventsTypes myType)
            {
                Type = myType;
            }
        }
        #endregion

        #region RaiseUCEvent
        /// <summary>
        /// The sender argument is ignored and this control is always passed on; with no subscribers
        /// the call does nothing.
        /// </summary>
        private void RaiseUCEvent(object sender, UCEventArgs e)
        {
            // Copy to a temporary variable to be thread-safe.
            UCEventHandler UCEvent = UCEvents;
            if (UCEvent != null)
            {
                UCEvent(this, e);
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Marks the overview entry selected without raising UCEvents, so the owner has to show its
        /// start page by itself.
        /// </summary>
        public PageHeader()
        {
            BrushConverter bc = new BrushConverter();

            InitializeComponent();

            // InitializeComponent has to run first because gridRoot is created from the XAML;
            // ColourHeaderBg is parsed by BrushConverter into the background brush.
            gridRoot.Background = (Brush)bc.ConvertFrom(VelleLia.FSIMonitor.ConfigApp.App.ColourHeaderBg);

            // Only the overview flag is set here; the other entries keep whatever Selected value
            // they already have.
            MenuOverview menuOverview = MenuOverview.GetInstance();
            menuOverview.Selected = true;
        }
        #endregion

        #region Set_Menu_Overview
        /// <summary>
        /// Runs the same checks and dialogs as a click on the overview entry; null sender and args
        /// are passed because the handler reads neither. There are no such entry points for IO test
        /// or history.
        /// </summary>
        public void Set_Menu_Overview()
        {
            Menu_Overview_Clicked(null, null);
        }
        #endregion

        #region Set_Menu_Configuration
        /// <summary>
        /// Same path as a configuration click, including the connection and support checks and
        /// their messages.
        /// </summary>
        public void Set_Menu_Configuration()
        {
            Menu_Configuration_Clicked(null, null);
        }
        #endregion

        #region Set_Menu_SafetyDocument
        /// <summary>
        /// Goes through the safety handler, so the switch can still be refused or cancelled, and
        /// then no event is raised.
        /// </summary>
        public void Set_Menu_SafetyDocument()
        {
            Menu_Safety_Clicked(null, null);
        }
        #endregion

        #region Set_Menu_Help
        /// <summary>
        /// Same as a help click; while commissioning is on, the user is asked first.
        /// </summary>
        public void Set_Menu_Help()
        {
            Menu_Help_Clicked(null, null);
        }
        #endregion

        #region Menu_Overview_Clicked
        /// <summary>
        /// Leaving for the overview needs care only while commissioning is on or the IO test page
        /// is open; otherwise it switches at once. Example: commissioning on, connected, user
        /// answers Yes, the zero write returns 0, so Commissioning becomes false and the overview
        /// is selected; any other return code leaves both unchanged.
        /// </summary>
        private void Menu_Overview_Clicked(object sender, MenuOverview.UCEventArgs e)
        {
            // Runs on every click, before any check, even when the switch is then refused or
            // cancelled.
            VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.pageMain_OverView.overviewActive.ReadIfProduction();

            MenuIOTest menuIOTest = MenuIOTest.GetInstance();
            // Either condition alone sends the click into the guarded branch.
            if (VelleLia.FSIMonitor.ConfigApp.App.Commissioning ||
                menuIOTest.Selected)
            {
                // Demo mode counts as connected here; with neither, only the "Connect to the
                // device." message is shown and the selection stays.
                if (VelleLia.FSIMonitor.ConfigApp.App.SerialComConnected ||
                    VelleLia.FSIMonitor.ConfigApp.App.SerialComDemoMode)
                {
                    // With Commissioning false but IO test selected, there is nothing to switch
                    // off on the unit, so the else branch switches directly.
                    if (VelleLia.FSIMonitor.ConfigApp.App.Commissioning)
                    {
                        string msg = CultureHandler.GetText("Leaving online test will not change the status of the machine...");
                        msg += " " + CultureHandler.GetText("Do you wish to continue?");
                        CustomisedMessageBox.Result resultYesNo = 
                                VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                                                                CustomisedMessageBox.Type.YesNo, msg);

                        // Any answer other than Yes leaves the unit, the flag and the page
                        // untouched.
                        if (resultYesNo == CustomisedMessageBox.Result.Yes)
                        {
                            // Writing 0 to CommissioningEnable takes the unit out of the mode that
                            // entering IO test set.
                            int returnValue = 
                                VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.CurrentSerialCom.SetValue(
                                    (byte)VelleLia.FSIMonitor.SerialCom.SerialHandler.Command.Write_Volatile_Data, (byte)VelleLia.FSIMonitor.SerialCom.Map.VolatileData.CommissioningEnable, 0);

                            // A nonzero return keeps Commissioning true and the current page, with
                            // no message to the user.
                            if (returnValue == 0)
                            {
                                VelleLia.FSIMonitor.ConfigApp.App.Commissioning = false;
                                Menu_Overview();
                            }
                        }
                    }
                    else
                    {
                        Menu_Overview();
                    }
                }
                else
                    VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                                                    CustomisedMessageBox.Type.Ok, 
                                                    CultureHandler.GetText("Connect to the device."));
            }
            else
                Menu_Overview();
        }

        /// <summary>
        /// Sets the overview flag and clears the other five before raising the event, so
        /// subscribers already see the new selection when they handle it.
        /// </summary>
        private void Menu_Overview()
        {
            MenuOverview menuOverview = MenuOverview.GetInstance();
            menuOverview.Selected = true;
            MenuConfiguration menuConfiguration = MenuConfiguration.GetInstance();
            menuConfiguration.Selected = false;
            MenuIOTest menuIOTest = MenuIOTest.GetInstance();
            menuIOTest.Selected = false;
            MenuSafety menuSafety = MenuSafety.GetInstance();
            menuSafety.Selected = false;
            MenuHistory menuHistory = MenuHistory.GetInstance();
            menuHistory.Selected = false;
            MenuHelp menuHelp = MenuHelp.GetInstance();
            menuHelp.Selected = false;

            // Type Menu_Overview_Clicked tells the owner which page to show.
            UCEventArgs e2 = new UCEventArgs(UCEventArgs.UCEventsTypes.Menu_Overview_Clicked);
            RaiseUCEvent(this, e2);
        }
        #endregion

        #region Menu_Configuration_Clicked
        /// <summary>
        /// Once the gate passes, the flow matches the other pages: with Commissioning on, the user
        /// must confirm and the unit must accept the zero write before the switch happens.
        /// </summary>
        private void Menu_Configuration_Clicked(object sender, MenuConfiguration.UCEventArgs e)
        {
            // Needs a connected unit with a supported data format and either a supported function
            // or VelleLiaMode. Demo mode bypasses all of these.
            if ((VelleLia.FSIMonitor.ConfigApp.App.SerialComConnected && VelleLia.FSIMonitor.ConfigApp.App.UnitDataFormatVersionIsSupported &&
                (VelleLia.FSIMonitor.ConfigApp.App.UnitFunctionIsSupported || VelleLia.FSIMonitor.ConfigApp.App.VelleLiaMode)) ||
                VelleLia.FSIMonitor.ConfigApp.App.SerialComDemoMode)
            {
                if (VelleLia.FSIMonitor.ConfigApp.App.Commissioning)
                {
                    string msg = CultureHandler.GetText("Leaving online test will not change the status of the machine...");
                    msg += " " + CultureHandler.GetText("Do you wish to continue?");
                    CustomisedMessageBox.Result resultYesNo = 
                        VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                        CustomisedMessageBox.Type.YesNo, msg);

                    if (resultYesNo == CustomisedMessageBox.Result.Yes)
                    {
                        // Same command, register and zero value as every other leave path; the
                        // flag is cleared only after the unit accepts it.
                        int returnValue = 
                            VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.CurrentSerialCom.SetValue(
                            (byte)VelleLia.FSIMonitor.SerialCom.SerialHandler.Command.Write_Volatile_Data, (byte)VelleLia.FSIMonitor.SerialCom.Map.VolatileData.CommissioningEnable, 0);

                        if (returnValue == 0)
                        {
                            VelleLia.FSIMonitor.ConfigApp.App.Commissioning = false;
                            Menu_Configuration();
                        }
                    }
                }
                else
                {
                    Menu_Configuration();
                }
            }
            else
            {
                // Exactly one message is shown: a failed gate means not connected, or function
                // unsupported, or, with function supported, data format unsupported, and the
                // checks run in that order. Example: connected, function supported, format
                // unsupported gives the firmware message.
                if (!VelleLia.FSIMonitor.ConfigApp.App.SerialComConnected)
                {
                    VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                                                    CustomisedMessageBox.Type.Ok,
                                                    CultureHandler.GetText("Connect to the device."));
                }
                else if (!VelleLia.FSIMonitor.ConfigApp.App.UnitFunctionIsSupported)
                {
                    VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                                                    CustomisedMessageBox.Type.Ok,
                                                    CultureHandler.GetText("The device is not supported."));
                }
                else if (!VelleLia.FSIMonitor.ConfigApp.App.UnitDataFormatVersionIsSupported)
                {
                    VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                                                    CustomisedMessageBox.Type.Ok,
                                                    CultureHandler.GetText("The firmware in device is not supported."));
                }
            }
        }

        /// <summary>
        /// Same selection pattern as Menu_Overview, with configuration as the single selected
        /// entry.
        /// </summary>
        private void Menu_Configuration()
        {
            MenuOverview menuOverview = MenuOverview.GetInstance();
            menuOverview.Selected = false;
            MenuConfiguration menuConfiguration = MenuConfiguration.GetInstance();
            menuConfiguration.Selected = true;
            MenuIOTest menuIOTest = MenuIOTest.GetInstance();
            menuIOTest.Selected = false;
            MenuSafety menuSafety = MenuSafety.GetInstance();
            menuSafety.Selected = false;
            MenuHistory menuHistory = MenuHistory.GetInstance();
            menuHistory.Selected = false;
            MenuHelp menuHelp = MenuHelp.GetInstance();
            menuHelp.Selected = false;

            UCEventArgs e2 = new UCEventArgs(UCEventArgs.UCEventsTypes.Menu_Configuration_Clicked);
            RaiseUCEvent(this, e2);
        }
        #endregion

        #region Menu_IOTest_Clicked
        /// <summary>
        /// Entering IO test is the only path that turns commissioning on; it uses the same gate as
        /// configuration and safety.
        /// </summary>
        private void Menu_IOTest_Clicked(object sender, MenuIOTest.UCEventArgs e)
        {
            if ((VelleLia.FSIMonitor.ConfigApp.App.SerialComConnected && VelleLia.FSIMonitor.ConfigApp.App.UnitDataFormatVersionIsSupported &&
                (VelleLia.FSIMonitor.ConfigApp.App.UnitFunctionIsSupported || VelleLia.FSIMonitor.ConfigApp.App.VelleLiaMode)) ||
                VelleLia.FSIMonitor.ConfigApp.App.SerialComDemoMode)
            {
                // When Commissioning is already true, the unit is already in online test, so no
                // writes are sent and the page is simply selected.
                if (!VelleLia.FSIMonitor.ConfigApp.App.Commissioning)
                {
                    string msg = CultureHandler.GetText("The unit will be in operational mode for online test...");
                    msg += " " + CultureHandler.GetText("Do you wish to continue?");
                    CustomisedMessageBox.Result resultYesNo = 
                        VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                                                CustomisedMessageBox.Type.YesNo,
                                                msg);

                    // Declining leaves Commissioning false and the current page selected.
                    if (resultYesNo == CustomisedMessageBox.Result.Yes)
                    {
                        // The date write to 0x88/0x73 is sent first, then the mode write to
                        // 0x89/0x03. The mode value is 2*0x10^5 + 4*0x10^4 = 0x200000 + 0x40000 =
                        // 0x240000 (2359296). The mode write is only sent when the date write
                        // returned 0.
                        int date_DEC = VelleLia.FSIMonitor.Common.ConvertHandler.ConvertDate2Dec(DateTime.Now);

                        //date today
                        int ret =
                            VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.CurrentSerialCom.SetValue(
                                (byte)VelleLia.FSIMonitor.SerialCom.SerialHandler.Command.Write_FSM_Configuration, (byte)VelleLia.FSIMonitor.SerialCom.Map.ConfigurationData.UnitCommissioningDate, (uint)date_DEC);
                        
                        //start monitoring operational mode
                        int returnValue = ret != 0 ? ret :
                            VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.CurrentSerialCom.SetValue(
                                (byte)VelleLia.FSIMonitor.SerialCom.SerialHandler.Command.Write_Volatile_Data, (byte)VelleLia.FSIMonitor.SerialCom.Map.VolatileData.CommissioningEnable, (uint)((2 * (0x10 * 0x10 * 0x10 * 0x10 * 0x10) +
                                                           4 * (0x10 * 0x10 * 0x10 * 0x10))));

                        // Commissioning and the page switch need both writes to return 0;
                        // returnValue holds the date write's code when that one failed. If either
                        // fails, the flag stays false, the page stays and no message is shown.
                        if (returnValue == 0)
                        {
                            // The other pages read this flag to decide whether to ask before
                            // leaving and to send the zero write.
                            VelleLia.FSIMonitor.ConfigApp.App.Commissioning = true;
                            Menu_IOTest();
                        }
                    }
                }
                else
                {
                    Menu_IOTest();
                }
            }
            else
            {
                // Same message order as configuration: connection, then function, then firmware.
                if (!VelleLia.FSIMonitor.ConfigApp.App.SerialComConnected)
                {
                    VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                                                        CustomisedMessageBox.Type.Ok,
                                                        CultureHandler.GetText("Connect to the device."));
                }
                else if (!VelleLia.FSIMonitor.ConfigApp.App.UnitFunctionIsSupported)
                {
                    VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                                                        CustomisedMessageBox.Type.Ok,
                                                        CultureHandler.GetText("The device is not supported."));
                }
                else if (!VelleLia.FSIMonitor.ConfigApp.App.UnitDataFormatVersionIsSupported)
                {
                    VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                                                        CustomisedMessageBox.Type.Ok,
                                                        CultureHandler.GetText("The firmware in device is not supported."));
                }
            }
        }

        /// <summary>
        /// Raises Menu_IOTest_Clicked after only the IO test flag is left true.
        /// </summary>
        private void Menu_IOTest()
        {
            MenuOverview menuOverview = MenuOverview.GetInstance();
            menuOverview.Selected = false;
            MenuConfiguration menuConfiguration = MenuConfiguration.GetInstance();
            menuConfiguration.Selected = false;
            MenuIOTest menuIOTest = MenuIOTest.GetInstance();
            menuIOTest.Selected = true;
            MenuSafety menuSafety = MenuSafety.GetInstance();
            menuSafety.Selected = false;
            MenuHistory menuHistory = MenuHistory.GetInstance();
            menuHistory.Selected = false;
            MenuHelp menuHelp = MenuHelp.GetInstance();
            menuHelp.Selected = false;

            UCEventArgs e2 = new UCEventArgs(UCEventArgs.UCEventsTypes.Menu_IOTest_Clicked);
            RaiseUCEvent(this, e2);
        }
        #endregion

        #region Menu_Safety_Clicked
        /// <summary>
        /// Same gate, dialog and zero write as configuration, ending in Menu_Safety.
        /// </summary>
        private void Menu_Safety_Clicked(object sender, MenuSafety.UCEventArgs e)
        {
            if ((VelleLia.FSIMonitor.ConfigApp.App.SerialComConnected && VelleLia.FSIMonitor.ConfigApp.App.UnitDataFormatVersionIsSupported &&
                (VelleLia.FSIMonitor.ConfigApp.App.UnitFunctionIsSupported || VelleLia.FSIMonitor.ConfigApp.App.VelleLiaMode)) ||
                VelleLia.FSIMonitor.ConfigApp.App.SerialComDemoMode)
            {
                if (VelleLia.FSIMonitor.ConfigApp.App.Commissioning)
                {
                    string msg = CultureHandler.GetText("Leaving online test will not change the status of the machine...");
                    msg += " " + CultureHandler.GetText("Do you wish to continue?");
                    CustomisedMessageBox.Result resultYesNo = 
                        VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                            CustomisedMessageBox.Type.YesNo, msg);

                    if (resultYesNo == CustomisedMessageBox.Result.Yes)
                    {
                        int returnValue = 
                            VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.CurrentSerialCom.SetValue(
                                (byte)VelleLia.FSIMonitor.SerialCom.SerialHandler.Command.Write_Volatile_Data, (byte)VelleLia.FSIMonitor.SerialCom.Map.VolatileData.CommissioningEnable, 0);

                        if (returnValue == 0)
                        {
                            VelleLia.FSIMonitor.ConfigApp.App.Commissioning = false;
                            Menu_Safety();
                        }
                    }
                }
                else
                {
                    Menu_Safety();
                }
            }
            else
            {
                if (!VelleLia.FSIMonitor.ConfigApp.App.SerialComConnected)
                {
                    VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                                                CustomisedMessageBox.Type.Ok,
                                                CultureHandler.GetText("Connect to the device."));
                }
                else if (!VelleLia.FSIMonitor.ConfigApp.App.UnitFunctionIsSupported)
                {
                    VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                                                CustomisedMessageBox.Type.Ok,
                                                CultureHandler.GetText("The device is not supported."));
                }
                else if (!VelleLia.FSIMonitor.ConfigApp.App.UnitDataFormatVersionIsSupported)
                {
                    VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                                                CustomisedMessageBox.Type.Ok,
                                                CultureHandler.GetText("The firmware in device is not supported."));
                }
            }
        }

        /// <summary>
        /// Selects only the safety entry and raises Menu_Safety_Clicked.
        /// </summary>
        private void Menu_Safety()
        {
            MenuOverview menuOverview = MenuOverview.GetInstance();
            menuOverview.Selected = false;
            MenuConfiguration menuConfiguration = MenuConfiguration.GetInstance();
            menuConfiguration.Selected = false;
            MenuIOTest menuIOTest = MenuIOTest.GetInstance();
            menuIOTest.Selected = false;
            MenuSafety menuSafety = MenuSafety.GetInstance();
            menuSafety.Selected = true;
            MenuHistory menuHistory = MenuHistory.GetInstance();
            menuHistory.Selected = false;
            MenuHelp menuHelp = MenuHelp.GetInstance();
            menuHelp.Selected = false;

            UCEventArgs e2 = new UCEventArgs(UCEventArgs.UCEventsTypes.Menu_Safety_Clicked);
            RaiseUCEvent(this, e2);
        }
        #endregion

        #region Menu_History_Clicked
        /// <summary>
        /// History is gated more loosely: data format support is not required, only a connected
        /// unit with a supported function or VelleLiaMode, or demo mode.
        /// </summary>
        private void Menu_History_Clicked(object sender, MenuHistory.UCEventArgs e)
        {
            if ((VelleLia.FSIMonitor.ConfigApp.App.SerialComConnected && 
                (VelleLia.FSIMonitor.ConfigApp.App.UnitFunctionIsSupported || VelleLia.FSIMonitor.ConfigApp.App.VelleLiaMode)) ||
                VelleLia.FSIMonitor.ConfigApp.App.SerialComDemoMode)
            {
                if (VelleLia.FSIMonitor.ConfigApp.App.Commissioning)
                {
                    string msg = CultureHandler.GetText("Leaving online test will not change the status of the machine...");
                    msg += " " + CultureHandler.GetText("Do you wish to continue?");
                    CustomisedMessageBox.Result resultYesNo = 
                        VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                                                CustomisedMessageBox.Type.YesNo, msg);

                    if (resultYesNo == CustomisedMessageBox.Result.Yes)
                    {
                        int returnValue = 
                            VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.CurrentSerialCom.SetValue(
                                (byte)VelleLia.FSIMonitor.SerialCom.SerialHandler.Command.Write_Volatile_Data, (byte)VelleLia.FSIMonitor.SerialCom.Map.VolatileData.CommissioningEnable, 0);

                        // The history page opens only once the unit has accepted the zero write.
                        if (returnValue == 0)
                        {
                            VelleLia.FSIMonitor.ConfigApp.App.Commissioning = false;
                            Menu_History();
                        }
                    }
                }
                else
                {
                    Menu_History();
                }
            }
            else
            {
                // With the gate failed and the unit connected, the function must be unsupported
                // and VelleLiaMode off, hence the single "not supported" message; no firmware
                // message exists on this path.
                if (!VelleLia.FSIMonitor.ConfigApp.App.SerialComConnected)
                {
                    VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                            CustomisedMessageBox.Type.Ok,
                            CultureHandler.GetText("Connect to the device."));
                }
                else
                {
                    VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                            CustomisedMessageBox.Type.Ok,
                            CultureHandler.GetText("The device is not supported."));
                }
            }
        }

        /// <summary>
        /// Selects only the history entry and raises Menu_History_Clicked.
        /// </summary>
        private void Menu_History()
        {
            MenuOverview menuOverview = MenuOverview.GetInstance();
            menuOverview.Selected = false;
            MenuConfiguration menuConfiguration = MenuConfiguration.GetInstance();
            menuConfiguration.Selected = false;
            MenuIOTest menuIOTest = MenuIOTest.GetInstance();
            menuIOTest.Selected = false;
            MenuSafety menuSafety = MenuSafety.GetInstance();
            menuSafety.Selected = false;
            MenuHistory menuHistory = MenuHistory.GetInstance();
            menuHistory.Selected = true;
            MenuHelp menuHelp = MenuHelp.GetInstance();
            menuHelp.Selected = false;

            UCEventArgs e2 = new UCEventArgs(UCEventArgs.UCEventsTypes.Menu_History_Clicked);
            RaiseUCEvent(this, e2);
        }
        #endregion

        #region Menu_Help_Clicked
        /// <summary>
        /// Mirrors the overview handler without the ReadIfProduction call: help needs no unit
        /// unless commissioning is on or the IO test page is open.
        /// </summary>
        private void Menu_Help_Clicked(object sender, MenuHelp.UCEventArgs e)
        {
            // The singleton lets this header read the IO test selection that Menu_IOTest set
            // earlier.
            MenuIOTest menuIOTest = MenuIOTest.GetInstance();
            if (VelleLia.FSIMonitor.ConfigApp.App.Commissioning ||
                menuIOTest.Selected)
            {
                if (VelleLia.FSIMonitor.ConfigApp.App.SerialComConnected ||
                    VelleLia.FSIMonitor.ConfigApp.App.SerialComDemoMode)
                {
                    // IO test selected without commissioning switches straight to help.
                    if (VelleLia.FSIMonitor.ConfigApp.App.Commissioning)
                    {
                        string msg = CultureHandler.GetText("Leaving online test will not change the status of the machine...");
                        msg += " " + CultureHandler.GetText("Do you wish to continue?");
                        CustomisedMessageBox.Result resultYesNo = 
                            VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                                CustomisedMessageBox.Type.YesNo, msg);

                        if (resultYesNo == CustomisedMessageBox.Result.Yes)
                        {
                            int returnValue = 
                                VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.CurrentSerialCom.SetValue(
                                    (byte)VelleLia.FSIMonitor.SerialCom.SerialHandler.Command.Write_Volatile_Data, (byte)VelleLia.FSIMonitor.SerialCom.Map.VolatileData.CommissioningEnable, 0);

                            if (returnValue == 0)
                            {
                                VelleLia.FSIMonitor.ConfigApp.App.Commissioning = false;
                                Menu_Help();
                            }
                        }
                    }
                    else
                    {
                        Menu_Help();
                    }
                }
                else
                    VelleLia.FSIMonitor.ConfigApp.MainWindow.Instance.customisedMessageBox.GetAnswer(
                                                    CustomisedMessageBox.Type.Ok, 
                                                    CultureHandler.GetText("Connect to the device."));
            }
            else
                Menu_Help();
        }

        /// <summary>
        /// Selects only the help entry and raises Menu_Help_Clicked.
        /// </summary>
        private void Menu_Help()
        {
            MenuOverview menuOverview = MenuOverview.GetInstance();
            menuOverview.Selected = false;
            MenuConfiguration menuConfiguration = MenuConfiguration.GetInstance();
            menuConfiguration.Selected = false;
            MenuIOTest menuIOTest = MenuIOTest.GetInstance();
            menuIOTest.Selected = false;
            MenuSafety menuSafety = MenuSafety.GetInstance();
            menuSafety.Selected = false;
            MenuHistory menuHistory = MenuHistory.GetInstance();
            menuHistory.Selected = false;
            MenuHelp menuHelp = MenuHelp.GetInstance();
            menuHelp.Selected = true;

            UCEventArgs e2 = new UCEventArgs(UCEventArgs.UCEventsTypes.Menu_Help_Clicked);
            RaiseUCEvent(this, e2);
        }
        #endregion
    }
}
