/*
 * Main window of the configuration app, created once through Instance. It shows one of six pages
 * chosen from the header menu and runs the serial link with three one-shot System.Timers timers
 * whose handlers run on thread-pool threads. The init timer (3 s) picks a COM port, initializes
 * the serial handler and the overview and I/O test pages, then hands over to the update timer (500
 * ms). The update timer refreshes the visible pages and alarms, and hands back to the init timer
 * when the link stays down. The driver timer (10 s) looks for the USB driver once the login is
 * hidden. Both serial handlers end in UpdateStatus, which pushes the connection mode to every
 * page's status line and reads the unit's data format version; OnClosing confirms the exit, stops
 * the timers and disposes the handler.
 */
using System;
using System.Linq;
using System.Windows;
using System.Data;
using System.Windows.Interop;
using System.Windows.Controls;
using VelleLia.FSIMonitor.SerialCom;
using VelleLia.FSIMonitor.Common;
using System.Diagnostics;
using System.Threading;
using System.Timers;
using System.Windows.Input;
using System.Windows.Media;
using System.IO;


namespace VelleLia.FSIMonitor.ConfigApp
{
    public partial class MainWindow : WindowBase
    {
        /// <summary>
        /// Backing field for Instance. It is volatile so the unlocked null check in Instance sees a
        /// fully published window from any thread.
        /// </summary>
        private static volatile MainWindow windowInstance;
        /// <summary>
        /// Lock object for the second null check in Instance, so that two threads racing on first
        /// access create only one MainWindow.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// The switch takes its on/off setting from the application configuration under the name
        /// "MainWindow.Verbose" and is off when that entry is missing.
        /// </summary>
        private static BooleanSwitch verbose = new BooleanSwitch("MainWindow.Verbose", "Tjoho");

        /// <summary>
        /// Private so the window can only be created through Instance. The body builds the UI,
        /// applies colours and sets up the three timers, none of which fires before it returns.
        /// </summary>
        private MainWindow()
        {
            // Turns the colour strings held on App into brushes for the four backgrounds below.
            var bc = new BrushConverter();

            // The header's MenuCulture falls back to Cultures["1"] while InitializeComponent builds
            // it, so Common's culture list is filled first.
            VelleLia.FSIMonitor.Common.CultureHandler.InitDictionary();
            InitializeComponent();
            // Runs after InitializeComponent because Apply(this) translates elements of this
            // window, and those exist only once the XAML has been loaded.
            CultureHandler.Init();
            CultureHandler.Apply(this);

            // The mask behind the product area uses the same colour as the main grid.
            gridMainWindow.Background = (Brush)bc.ConvertFrom(App.ColourBg);
            gridHeaderBackground.Background = (Brush)bc.ConvertFrom(App.ColourHeaderBg);
            myProductMask.Background = (Brush)bc.ConvertFrom(App.ColourBg);
            gridFooterBackground.Background = (Brush)bc.ConvertFrom(App.ColourFooterBg);

            //init timer
            serialInitTimer = new System.Timers.Timer(3000.0);
            // One-shot: each handler turns its own timer back on when it wants another tick. A
            // slow tick therefore never overlaps with the next tick of the same timer.
            serialInitTimer.AutoReset = false;
            serialInitTimer.Elapsed += OnSerialInitTimer;
            // With a real unit, the first port search starts 3 s after construction. In demo mode
            // the timer stays off and the handler is initialized at once with an empty port name.
            if (!App.SerialComDemoMode)
            {
                serialInitTimer.Enabled = true;
            }
            else
            {
                serialInitTimer.Enabled = false;
                // CurrentSerialCom is already set here because instance field initializers run
                // before the constructor body.
                CurrentSerialCom.Init("", App.SerialComDemoMode);
            }

            //init timer
            serialDriverTimer = new System.Timers.Timer(10000.0);
            // One-shot 10 s delay before the first USB driver check. OnSerialDriverTimer turns it
            // back on while the login is still showing.
            serialDriverTimer.AutoReset = false;
            serialDriverTimer.Elapsed += OnSerialDriverTimer;
            serialDriverTimer.Enabled = true;

            //serial communication timer
            serialUpdateTimer = new System.Timers.Timer(500.0);
            // Stays off until OnSerialInitTimer enables it after starting a connection.
            serialUpdateTimer.AutoReset = false;
            serialUpdateTimer.Elapsed += OnSerialUpdateTimer;
            serialUpdateTimer.Enabled = false;

            // Starts the map with the app's configured data format version. UpdateStatus
            // overwrites it later with the unit's value, or resets it to this one when
            // disconnected.
            SerialCom.Map.DataFormatVersion = App.UnitDataFormatVersion;
        }

        /// <summary>
        /// Handler shared by the timers, the pages (through Instance) and OnClosing. It can be
        /// disposed and initialized again during the window's life.
        /// </summary>
        public SerialHandler CurrentSerialCom = new SerialHandler();

        /// <summary>
        /// Switches from demo mode to a real connection: with both flags set, the next init tick
        /// searches for a port and no longer disposes the handler.
        /// </summary>
        public void StartSerialCommunication()
        {
            App.SerialCom = true;
            App.SerialComDemoMode = false;
            this.serialInitTimer.Enabled = true;
        }

        /// <summary>
        /// Runs on every render pass. It fits the window to the primary screen and centres the
        /// product page. In design mode it skips all of this, including base.OnRender.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                //check when resize of MainWindow    
                Instance.SizeChanged -= UpdateStepLine;
                // Removing the handler before adding it keeps exactly one subscription, even
                // though OnRender runs many times.
                Instance.SizeChanged += UpdateStepLine;

                double myLeftMargin = 0;
                //Keep OverView and its selections in the middle of mainwindow (while behind is stretched) and ensure that top menu is top of overview (do not need bottom offset), when mainwindow width is confirmed as 1024
                double myWidth = this.ActualWidth;
                double myScreenWidth = System.Windows.SystemParameters.PrimaryScreenWidth;
                // Worked example of the clamp: on a 1366-wide screen, a 1500-wide window becomes
                // 1346 wide (1366 - 20) and is centred. If screen width minus 20 is 1024 or less,
                // the width becomes 1024 and the window may extend past the screen.
                if (myWidth > myScreenWidth)
                {
                    if ((myScreenWidth - 20) > 1024)
                    {
                        this.Width = myScreenWidth - 20;
                        myWidth = this.ActualWidth;
                        this.Left = (myScreenWidth - myWidth) / 2;
                    }
                    else
                    {
                        this.Width = 1024;
                        myWidth = this.ActualWidth;
                        this.Left = (myScreenWidth - myWidth) / 2;
                    }
                }

                double myHeight = this.ActualHeight;
                double myScreenHeight = System.Windows.SystemParameters.PrimaryScreenHeight;
                // The height is clamped the same way but with no minimum: the window height
                // becomes screen height minus 20 and it is centred vertically.
                if (myHeight > myScreenHeight)
                {
                    this.Height = myScreenHeight - 20;
                    myHeight = this.ActualHeight;
                    this.Top = (myScreenHeight - myHeight) / 2;
                }

                // Below a width of 1400 the margin stays 0. At 1600 it is (1600 - 1366) / 2 = 117,
                // which centres a 1366-wide content area.
                if (myWidth >= 1400)
                {
                    myLeftMargin = (myWidth - 1366) / 2;
                }

                pageMain_MyProduct.LeftMargin = myLeftMargin;
                // The mask sits 268 to the left of the product page's margin, 40 down. With margin
                // 117 its left margin is -151, and with margin 0 it is -268.
                myProductMask.Margin = new Thickness(myLeftMargin - 268, 40, 0, 0);

                base.OnRender(drawingContext);
            }
        }

        
        /// <summary>
        /// Redraws the configuration step line after a resize, for the function of the
        /// configuration currently being edited. A value below 0 from GetFunction means no
        /// function, and nothing is drawn.
        /// </summary>
        protected void UpdateStepLine(object sender, EventArgs e)
        {
            int myFunction = (int)ConfigSetupHandler.GetFunction(App.ConfigurationEditId);
            if (myFunction > -1)
            {
                Instance.pageMain_Configuration.configurationStepLine.CreateStepLine(myFunction);
            }
        }


        /// <summary>
        /// Set once the configuration page has been initialized on its first display. It is never
        /// reset, so Init runs only once per window.
        /// </summary>
        private bool configurationInit = false;

        /// <summary>
        /// Once the window content has rendered, it reads the login result. Cancel shuts the
        /// application down; any other result leaves the window running. Application.Current is
        /// checked for null before Shutdown is called on it.
        /// </summary>
        private void OnContentRendered(object sender, EventArgs e)
        {
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                Login.Result myResult = Instance.login.GetAnswer();
                if (myResult == Login.Result.Cancel)
                {
                    if (Application.Current != null)
                    {
                        Application.Current.Shutdown();
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// Double-checked locking: the lock is taken only while no instance exists yet. Every later
        /// access returns the same window without locking.
        /// </summary>
        public static MainWindow Instance
        {
            get
            {
                if (windowInstance == null)
                {
                    lock (syncRoot)
                    {
                        if (windowInstance == null) windowInstance = new MainWindow();
                    }
                }

                return windowInstance;
            }
        }

        /// <summary>
        /// Handles the header menu. Each case makes exactly one of the six pages visible and
        /// collapses the other five. Unknown event types return without changing any page.
        /// </summary>
        void Menu_Clicked(object sender, PageHeader.UCEventArgs e)
        {
            switch (e.Type)
            {
                case PageHeader.UCEventArgs.UCEventsTypes.Menu_Overview_Clicked:
                    {
                        pageMain_OverView.Visibility = Visibility.Visible;
                        pageMain_Configuration.Visibility = Visibility.Collapsed;
                        pageMain_IOTest.Visibility = Visibility.Collapsed;
                        pageMain_Safety.Visibility = Visibility.Collapsed;
                        pageMain_History.Visibility = Visibility.Collapsed;
                        pageMain_Support.Visibility = Visibility.Collapsed;
                        break;
                    }
                case PageHeader.UCEventArgs.UCEventsTypes.Menu_Configuration_Clicked:
                    {
                        pageMain_OverView.Visibility = Visibility.Collapsed;

                        // The configuration page and its init step are set up only on the first
                        // visit, and configurationInit guards later visits.
                        if (!configurationInit)
                        {
                            pageMain_Configuration.Init();
                            pageMain_Configuration.configurationStepInit.Init();
                            configurationInit = true;
                        }
                        pageMain_Configuration.Visibility = Visibility.Visible;

                        pageMain_IOTest.Visibility = Visibility.Collapsed;
                        pageMain_Safety.Visibility = Visibility.Collapsed;
                        pageMain_History.Visibility = Visibility.Collapsed;
                        pageMain_Support.Visibility = Visibility.Collapsed;
                        break;
                    }
                case PageHeader.UCEventArgs.UCEventsTypes.Menu_IOTest_Clicked:
                    {
                        pageMain_OverView.Visibility = Visibility.Collapsed;
                        pageMain_Configuration.Visibility = Visibility.Collapsed;

                        pageMain_IOTest.Visibility = Visibility.Visible;

                        pageMain_Safety.Visibility = Visibility.Collapsed;
                        pageMain_History.Visibility = Visibility.Collapsed;
                        pageMain_Support.Visibility = Visibility.Collapsed;
                        break;
                    }
                case PageHeader.UCEventArgs.UCEventsTypes.Menu_Safety_Clicked:
                    {
                        pageMain_OverView.Visibility = Visibility.Collapsed;
                        pageMain_Configuration.Visibility = Visibility.Collapsed;
                        pageMain_IOTest.Visibility = Visibility.Collapsed;

                        pageMain_Safety.Visibility = Visibility.Visible;

                        pageMain_History.Visibility = Visibility.Collapsed;
                        pageMain_Support.Visibility = Visibility.Collapsed;
                        break;
                    }
                case PageHeader.UCEventArgs.UCEventsTypes.Menu_History_Clicked:
                    {
                        pageMain_OverView.Visibility = Visibility.Collapsed;
                        pageMain_Configuration.Visibility = Visibility.Collapsed;
                        pageMain_IOTest.Visibility = Visibility.Collapsed;
                        pageMain_Safety.Visibility = Visibility.Collapsed;

                        pageMain_History.Visibility = Visibility.Visible;

                        pageMain_Support.Visibility = Visibility.Collapsed;
                        break;
                    }
                case PageHeader.UCEventArgs.UCEventsTypes.Menu_Help_Clicked:
                    {
                        pageMain_OverView.Visibility = Visibility.Collapsed;
                        pageMain_Configuration.Visibility = Visibility.Collapsed;
                        pageMain_IOTest.Visibility = Visibility.Collapsed;
                        pageMain_Safety.Visibility = Visibility.Collapsed;
                        pageMain_History.Visibility = Visibility.Collapsed;

                        //Always allow to read ProductTypeNumber
                        pageMain_Support.Visibility = Visibility.Visible;
                        // Each time Help is chosen, the product type number is read again so the
                        // support page shows the current value.
                        pageMain_Support.support.ReadProductTypeNumber();

                        break;
                    }
                default:
                    {
                        return;
                    }
            }

        }
        
        /// <summary>
        /// Event data pages use to ask the main window for a menu change or an alarm reset. The
        /// constructor always sets Type, so NotDefined appears only if Type is assigned later.
        /// </summary>
        public class MainWindowEventArgs : EventArgs
        {
            public enum MainWindowEventsTypes
            {
                Menu_Overview_Order,
                Menu_Configuration_Order,
                Menu_SafetyDocument_Order,
                Menu_Help_Order,
                AlertInternalError_Reset,
                NotDefined
            }
            public MainWindowEventsTypes Type = MainWindowEventsTypes.NotDefined;

            public MainWindowEventArgs(MainWindowEventsTypes myType)
            {
                Type = myType;
            }
        }

        /// <summary>
        /// Routes page requests to the header, which selects the matching menu entry. The alarm
        /// reset goes straight to the overview page. Unknown types do nothing.
        /// </summary>
        void PageMain_Order(object sender, MainWindowEventArgs e)
        {
            switch (e.Type)
            {
                case MainWindowEventArgs.MainWindowEventsTypes.Menu_Overview_Order:
                    {
                        pageHeader.Set_Menu_Overview();
                        break;
                    }
                case MainWindowEventArgs.MainWindowEventsTypes.Menu_Configuration_Order:
                    {
                        pageHeader.Set_Menu_Configuration();
                        break;
                    }
                case MainWindowEventArgs.MainWindowEventsTypes.Menu_SafetyDocument_Order:
                    {
                        pageHeader.Set_Menu_SafetyDocument();
                        break;
                    }
                case MainWindowEventArgs.MainWindowEventsTypes.Menu_Help_Order:
                    {
                        pageHeader.Set_Menu_Help();
                        break;
                    }
                case MainWindowEventArgs.MainWindowEventsTypes.AlertInternalError_Reset:
                    {
                        pageMain_OverView.overviewActive.SetAlarmInternalError("", false, true);
                        break;
                    }
                default:
                    {
                        return;
                    }
            }
        }

        /// <summary>
        /// Closes the message box when the user clicks anywhere outside it. The box's top-left
        /// corner is converted to window coordinates and the click is tested against its rectangle,
        /// edges included.
        /// </summary>
        private void gridCustomisedMessageBox_MouseDown(object sender, MouseButtonEventArgs e)
        {

            Point myPnt = customisedMessageBox.TransformToAncestor(this.mainWindow).Transform(new Point(0, 0));
            Point myPoint = e.GetPosition(this.mainWindow);

            double myCustomisedMessageBoxLeftMargin = myPnt.X;
            double myCustomisedMessageBoxTopMargin = myPnt.Y;
            double myClickX = myPoint.X;
            double myClickY = myPoint.Y;
            double myGridCustomisedMessageBoxWidth = customisedMessageBox.ActualWidth;
            double myGridCustomisedMessageBoxHeight = customisedMessageBox.ActualHeight;

            // Example: a box at (200, 100) sized 400 × 300 covers x 200–600 and y 100–400. A click
            // at (650, 150) fails the right-edge test and cancels the box, while a click at (300,
            // 200) returns early.
            if (myClickX >= myCustomisedMessageBoxLeftMargin)
            {
                if (myClickX <= (myCustomisedMessageBoxLeftMargin + myGridCustomisedMessageBoxWidth))
                {
                    if (myClickY >= myCustomisedMessageBoxTopMargin)
                    {
                        if (myClickY <= (myCustomisedMessageBoxTopMargin + myGridCustomisedMessageBoxHeight))
                        {
                            return;
                        }
                    }
                }
            }

            Instance.customisedMessageBox.Cancel();
        }

        /// <summary>
        /// Set true as soon as a close starts. Only a confirmed exit that finishes its cleanup sets
        /// it back to false; a declined close leaves it true.
        /// </summary>
        public static bool MainWindowClosing = false;

        /// <summary>
        /// Three paths. If the login is showing, it only stops updates and disposes the handler,
        /// without asking. If a unit is connected or in demo mode during commissioning, it asks
        /// whether to end commissioning. Otherwise it asks a plain exit question.
        /// </summary>
        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MainWindowClosing = true;

            if (login.Visibility != Visibility.Visible)
            //if window was hide because login then it is not needed to close serial com. It is mostly done by main bacause a login event.
            {
                if (App.SerialComConnected || App.SerialComDemoMode)
                {
                    if (App.Commissioning)
                    {
                        string myMessage = CultureHandler.GetText("If you exit the software during commissioning...");
                        CustomisedMessageBox.Result myResultOption = Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, myMessage);
                        // The commissioning question is fully hidden before the serial write below
                        // runs.
                        Instance.customisedMessageBox.WaitForHide();     

                        switch (myResultOption)
                        {
                            case CustomisedMessageBox.Result.Yes:
                                {
                                    //Set finish
                                    uint myValue = 0;  //Finish - this as the last output with indication of active Commission mode
                                    // Writes 0 to the volatile commissioning flag. The cleanup
                                    // steps below run only when this write returns 0.
                                    int myResult = Instance.CurrentSerialCom.SetValue((byte)SerialHandler.Command.Write_Volatile_Data, (byte)SerialCom.Map.VolatileData.CommissioningEnable, myValue);
                                    if (myResult == 0)
                                    {

                                        // The timers are disabled before Dispose so they start no
                                        // new ticks against a disposed handler.
                                        serialInitTimer.Enabled = false;
                                        serialUpdateTimer.Enabled = false;
                                        if ((App.SerialCom) && (CurrentSerialCom != null))
                                        {
                                            CurrentSerialCom.Dispose();
                                        }
                                        Instance.pageMain_Configuration.configurationStepAcknowledge.CloseCRCApp();
                                        // Clears the stored configuration status so the next start
                                        // does not see it.
                                        PreferenceHandler.SetPreference("Configuration.Status", "");

                                        MainWindowClosing = false;
                                    }
                                    break;
                                }
                            default:
                                {
                                    // Any answer other than Yes keeps the window open.
                                    e.Cancel = true;
                                    break;
                                }
                        }
                    }
                    else
                    {
                        // Any answer other than No (the default case) lets the window close after
                        // the same cleanup as the commissioning path.
                        CustomisedMessageBox.Result myResult = Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, CultureHandler.GetText("Do you want to exit?"));
                        switch (myResult)
                        {
                            case CustomisedMessageBox.Result.No:
                                {
                                    e.Cancel = true;
                                    break;
                                }
                            default:
                                {
                                    serialInitTimer.Enabled = false;
                                    serialUpdateTimer.Enabled = false;
                                    if ((App.SerialCom) && (CurrentSerialCom != null))
                                    {
                                        CurrentSerialCom.Dispose();
                                    }
                                    Instance.pageMain_Configuration.configurationStepAcknowledge.CloseCRCApp();
                                    PreferenceHandler.SetPreference("Configuration.Status", "");

                                    MainWindowClosing = false;
                                    break;
                                }
                        }
                    }
                }
                else
                {
                    CustomisedMessageBox.Result myResult = Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, CultureHandler.GetText("Do you want to exit?"));
                    switch (myResult)
                    {
                        case CustomisedMessageBox.Result.No:
                            {
                                e.Cancel = true;
                                break;
                            }
                        default:
                            {
                                serialInitTimer.Enabled = false;
                                serialUpdateTimer.Enabled = false;
                                if ((App.SerialCom) && (CurrentSerialCom != null))
                                {
                                    CurrentSerialCom.Dispose();
                                }
                                Instance.pageMain_Configuration.configurationStepAcknowledge.CloseCRCApp();
                                PreferenceHandler.SetPreference("Configuration.Status", "");

                                MainWindowClosing = false;
                                break;
                            }
                    }
                }
            }
            else
            {
                // The init timer is left running here. The timer handlers skip reconnection while
                // the login is visible.
                serialUpdateTimer.Enabled = false;
                if ((App.SerialCom) && (CurrentSerialCom != null))
                {
                    CurrentSerialCom.Dispose();
                }
            }
        }

        /// <summary>
        /// Each handler waits on its own event at entry and sets it at exit, so overlapping Elapsed
        /// calls for the same timer run one at a time. They start signalled so the first tick
        /// passes at once.
        /// </summary>
        AutoResetEvent WaitEventInit = new AutoResetEvent(true);
        AutoResetEvent WaitEventUpdate = new AutoResetEvent(true);

        System.Timers.Timer serialInitTimer = null;
        System.Timers.Timer serialUpdateTimer = null;
        System.Timers.Timer serialDriverTimer = null;

        /// <summary>
        /// Counts update ticks without a working handler while no message box is shown. When it
        /// exceeds 1, the update loop hands back to the init timer.
        /// </summary>
        int serialInitTimerTimeout;

        /// <summary>
        /// Runs on a thread-pool thread. It clears SerialComConnected, then starts the handler if
        /// needed, re-arms the init or update timer, and updates the status lines. If SerialCom is
        /// off, or the handler is null, it just re-arms itself and keeps polling every 3 s.
        /// </summary>
        private void OnSerialInitTimer(Object source, ElapsedEventArgs e)
        {
            WaitEventInit.WaitOne();
            serialInitTimer.Enabled = false;

            App.SerialComConnected = false;

            if ((App.SerialCom) && (CurrentSerialCom != null))
            {
                if (!CurrentSerialCom.Enabled)
                {
                    // Reloads the active function from preferences before a new connection, with
                    // -1 when none is stored.
                    App.UnitFunction = PreferenceHandler.GetPreferenceIx("Configuration.Function.Preset", -1);     //active configuration.function!

                    // UI properties can only be read on the dispatcher thread, so the login
                    // visibility is fetched synchronously through Invoke.
                    if (Dispatcher.Invoke(() => login.Visibility) != Visibility.Visible)
                    //if window was hide because login then it is not needed to close serial com. It is mostly done by main bacause a login event.
                    {
                        Action myStartFound = new Action(() =>
                        {
                            // The first time, the handler is asked for the ports. After a
                            // connection has succeeded once (SerialComConnectedFlag), the
                            // remembered App.SerialComPort is reused without asking.
                            if (!App.SerialComConnectedFlag)
                            {
                                string myResponse = CurrentSerialCom.GetComPort();
                                // Several ports come back separated by ';', and the user picks
                                // one. If the user does not answer Ok, the handler is not
                                // initialized, and the update loop later hands back to this timer.
                                if (myResponse.Contains(';')) //more than one response here
                                {
                                    CustomisedMessageBox.Result myResult = Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok, CultureHandler.GetText("Select ComPort:"), myResponse, out myResponse);
                                    if (myResult == CustomisedMessageBox.Result.Ok)
                                    {
                                        App.SerialComPort = myResponse;
                                        CurrentSerialCom.Init(myResponse, App.SerialComDemoMode);
                                    }
                                }
                                else
                                {
                                    App.SerialComPort = myResponse;
                                    CurrentSerialCom.Init(myResponse, App.SerialComDemoMode);
                                }
                            }
                            else
                            {
                                CurrentSerialCom.Init(App.SerialComPort, App.SerialComDemoMode);
                            }
                        });
                        // Queued at the default Normal priority. The two page Init calls below are
                        // queued at Background, which is lower, so port selection and handler Init
                        // run before them.
                        Instance.Dispatcher.BeginInvoke(myStartFound);

                        this.Dispatcher.BeginInvoke((Action)delegate()
                        {
                            Instance.pageMain_OverView.overviewActive.Init();
                        }, System.Windows.Threading.DispatcherPriority.Background);

                        this.Dispatcher.BeginInvoke((Action)delegate()
                        {
                            Instance.pageMain_IOTest.ioTest.Init();
                        }, System.Windows.Threading.DispatcherPriority.Background);

                        // Starts the update loop with a fresh failure count.
                        serialInitTimerTimeout = 0;
                        serialUpdateTimer.Enabled = true;
                    }
                    else
                    {
                        this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_OverView.overviewActive.Init(); }, System.Windows.Threading.DispatcherPriority.Background);
                        this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_IOTest.ioTest.Init(); }, System.Windows.Threading.DispatcherPriority.Background);

                        // The login is still up, so the pages are reset and the port search is
                        // tried again 3 s later.
                        serialInitTimer.Enabled = true;
                    }
                }
                else
                {
                    // The handler is already running, so the code goes straight to the update
                    // loop.
                    serialInitTimerTimeout = 0;
                    serialUpdateTimer.Enabled = true;
                }
            }
            else
            {
                serialInitTimer.Enabled = true;
            }

            // Serial communication switched off: the handler is disposed, the pages are reset, and
            // only the init timer stays armed to poll for it being switched back on.
            if ((!App.SerialCom) && (CurrentSerialCom != null))
            {
                CurrentSerialCom.Dispose();
                this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_OverView.overviewActive.Init(); }, System.Windows.Threading.DispatcherPriority.Background);
                this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_IOTest.ioTest.Init(); }, System.Windows.Threading.DispatcherPriority.Background);

                serialInitTimer.Enabled = true;
                serialUpdateTimer.Enabled = false;
            }

            // Status lines are refreshed after every init tick, whatever path was taken.
            UpdateStatus();
            WaitEventInit.Set();
        }

        /// <summary>
        /// Runs every 500 ms while connected. It checks the connection, refreshes the product view
        /// and the visible overview or I/O test page, and checks alarms. If the handler is not
        /// enabled, it counts the failure and may hand back to the init timer.
        /// </summary>
        private void OnSerialUpdateTimer(Object source, ElapsedEventArgs e)
        {
            WaitEventUpdate.WaitOne();
            serialUpdateTimer.Enabled = false;

            if ((App.SerialCom) && (CurrentSerialCom.Enabled))
            {
                // The connection check runs before App.SerialComConnected is read below.
                Instance.pageMain_OverView.overviewActive.CheckConnection_Delegate();

                if (App.SerialComConnected)
                {
                    // Remembers that a connection has succeeded once, so later init ticks reuse
                    // App.SerialComPort instead of asking for a port again.
                    App.SerialComConnectedFlag = true; 

                    // The product view is updated only while its imageHide element is visible.
                    if (Dispatcher.Invoke(() => pageMain_MyProduct.imageHide.Visibility) == Visibility.Visible)
                    {  
                        Instance.pageMain_MyProduct.Update_Delegate();
                    }

                    // Only visible pages are refreshed, and only when the unit's function is
                    // supported (or VelleLia mode is set) and its data format version is
                    // supported.
                    if (Dispatcher.Invoke(() => pageMain_OverView.Visibility) == Visibility.Visible)
                    {
                        if ((App.UnitFunctionIsSupported) || App.VelleLiaMode)
                        {
                            if (App.UnitDataFormatVersionIsSupported)
                            {
                                Instance.pageMain_OverView.overviewActive.Update_Delegate();
                            }
                        }
                    }

                    if (Dispatcher.Invoke(() => pageMain_IOTest.Visibility) == Visibility.Visible)
                    {
                        if ((App.UnitFunctionIsSupported) || App.VelleLiaMode)
                        {
                            if (App.UnitDataFormatVersionIsSupported)
                            {
                                Instance.pageMain_IOTest.ioTest.Update_Delegate();
                            }
                        }
                    }
                }

                // Alarms are checked on every tick with an enabled handler, whether or not the
                // connection check succeeded.
                Instance.pageMain_OverView.overviewActive.CheckAlarm_Delegate();


                serialUpdateTimer.Enabled = true;
            }
            else
            {
                if (App.SerialCom)                                                                      //Ready to reconnect
                {
                    //Only if extra error handling is not shown!
                    if (Dispatcher.Invoke(() => Instance.customisedMessageBox.Visibility) != Visibility.Visible)
                    {
                        // Failures are not counted while a message box is visible. Worked count:
                        // the first failed tick gives 1 and re-arms the update timer. The second
                        // gives 2, which resets the count to 0 and switches to the init timer,
                        // leaving the update timer off.
                        serialInitTimerTimeout++;
                    }
                
                    if (serialInitTimerTimeout > 1)
                    {
                        serialInitTimerTimeout = 0;
                        serialInitTimer.Enabled = true;
                    }
                    else
                    {
                        serialUpdateTimer.Enabled = true;
                    }
                }
                else
                {
                    // With serial off this only re-arms the update timer. The block below then
                    // disposes the handler and turns the update timer off again.
                    serialUpdateTimer.Enabled = true;
                }
            }

            // Same shutdown as in the init handler. SerialComConnected is also cleared so the
            // status shows not connected.
            if ((!App.SerialCom) && (CurrentSerialCom != null))
            {
                CurrentSerialCom.Dispose();
                App.SerialComConnected = false;
                this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_OverView.overviewActive.Init(); }, System.Windows.Threading.DispatcherPriority.Background);
                this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_IOTest.ioTest.Init(); }, System.Windows.Threading.DispatcherPriority.Background);

                serialInitTimer.Enabled = true;
                serialUpdateTimer.Enabled = false;
            }

            UpdateStatus();
            WaitEventUpdate.Set();
        }

        /// <summary>
        /// Checks for the USB serial driver once the login is hidden. Until then it re-arms itself
        /// every 10 s. After the check it stays off.
        /// </summary>
        private void OnSerialDriverTimer(Object source, ElapsedEventArgs e)
        {
            if (Dispatcher.Invoke(() => login.Visibility) != Visibility.Visible)
            {
                serialDriverTimer.Enabled = false;

                string driverFile = System.IO.Path.Combine(Environment.SystemDirectory, "ftcserco.dll");
                // The SysNative alias lets a 32-bit process reach the native system folder instead
                // of the redirected one. String.Replace is case-sensitive, so only a lowercase
                // "system32" segment is changed.
                driverFile = driverFile.Replace("system32", "SysNative");

                if (!File.Exists(driverFile))
                {
                    this.Dispatcher.BeginInvoke((Action)delegate()
                    {
                        String myMessage = CultureHandler.GetText("It seems that no driver for USB is installed. Do you want to install it now? Installation needs login in Windows as Administrator.");
                        CustomisedMessageBox.Result myResult = Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.YesNo, myMessage);
                        if (myResult == CustomisedMessageBox.Result.Yes)
                        {
                            var driverExe = "FTDI.exe";

                            // Launches the installer by file name alone. WaitForExit(100) waits at
                            // most 100 ms, and the installer keeps running after that.
                            var p = new Process();
                            p.StartInfo.FileName = driverExe;
                            p.Start();
                            p.WaitForExit(100);
                        }
                        //If not installed then no software update - do not lett user down by doubting.
                    }, System.Windows.Threading.DispatcherPriority.Background);
                }
            }
            else
            {
                serialDriverTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Called from the timer threads after each tick. Every status change is posted to the six
        /// pages through BeginInvoke at Background priority. Each branch captures its own local
        /// mode for those posts.
        /// </summary>
        private void UpdateStatus()
        {
            //This method should only update Statusline of mainpages
            if (!App.SerialCom || !CurrentSerialCom.Enabled)
            {
                Status.Mode myMode = Status.Mode.NotConnected; 
                // Without a link, the status shows safety verification when that mode is on, and
                // not connected otherwise.
                if (App.SafetyVerification)
                {
                    myMode = Status.Mode.SafetyVerification;
                }
                this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_OverView.status.Connection = myMode; }, System.Windows.Threading.DispatcherPriority.Background);
                this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_Configuration.status.Connection = myMode; }, System.Windows.Threading.DispatcherPriority.Background);
                this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_IOTest.status.Connection = myMode; }, System.Windows.Threading.DispatcherPriority.Background);
                this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_Safety.status.Connection = myMode; }, System.Windows.Threading.DispatcherPriority.Background);
                this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_History.status.Connection = myMode; }, System.Windows.Threading.DispatcherPriority.Background);
                this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_Support.status.Connection = myMode; }, System.Windows.Threading.DispatcherPriority.Background);
                //For developing "Simulered version"
                SerialCom.Map.DataFormatVersion = App.UnitDataFormatVersion;
            }
            else
            {
                if (App.SerialComConnected)
                {

                    // Connected case: the unit's data format version is read up to three times and
                    // the loop stops at the first result of 0. Example: the first attempt fails,
                    // the second returns 0, and the loop ends with myLoop = 2.
                    int myResult = -1;
                    int myLoop = 0;

                    Status.Mode myMode = Status.Mode.Connected;
                    this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_OverView.status.Connection = myMode; }, System.Windows.Threading.DispatcherPriority.Background);
                    this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_Configuration.status.Connection = myMode; }, System.Windows.Threading.DispatcherPriority.Background);
                    this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_IOTest.status.Connection = myMode; }, System.Windows.Threading.DispatcherPriority.Background);
                    this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_Safety.status.Connection = myMode; }, System.Windows.Threading.DispatcherPriority.Background);
                    this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_History.status.Connection = myMode; }, System.Windows.Threading.DispatcherPriority.Background);
                    this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_Support.status.Connection = myMode; }, System.Windows.Threading.DispatcherPriority.Background);
                    
                    int myDataFormatVersion = 0;

                    //Try a few times to avoid occational error
                    while ((myLoop < 3) && (myResult != 0))
                    {
                        myLoop++;

                        myResult = Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)SerialCom.Map.ConfigurationData.DataFormatVersion, out myDataFormatVersion);
                        //if myDataFormatVersion == 0 then it indicate that it needs to be updated. Start forced update by sending a value that need update
                        if (myResult == 0)
                        {
                            // A version of 0 from the unit triggers a write of 2 to the same field
                            // followed by a fresh read. The map below then takes the value from
                            // that second read.
                            if (myDataFormatVersion == 0)
                            {
                                UInt32 myDataToWrite = 2;  //Asking to force update
                                myResult = Instance.CurrentSerialCom.SetValue((byte)SerialHandler.Command.Write_FSM_Configuration, (byte)SerialCom.Map.ConfigurationData.DataFormatVersion, myDataToWrite);
                                myResult = Instance.CurrentSerialCom.GetValue((byte)SerialHandler.Command.Read_FSM_Configuration, (byte)SerialCom.Map.ConfigurationData.DataFormatVersion, out myDataFormatVersion);
                            }

                        }
                        if (myResult == 0)
                        {
                            SerialCom.Map.DataFormatVersion = myDataFormatVersion;
                        }
                    }

                    // If all three attempts fail, a message box asks the user to reconnect the USB
                    // cable. This check repeats on every update tick while connected.
                    if (myResult != 0)
                    {

                        this.Dispatcher.BeginInvoke((Action)delegate()
                        {
                            String myMessage = CultureHandler.GetText("Connection problem with encoder. Try to disconnect and reconnect USB cable.");
                            Instance.customisedMessageBox.GetAnswer(CustomisedMessageBox.Type.Ok, myMessage);
                        }, System.Windows.Threading.DispatcherPriority.Background);
                    }
                }
                else
                {
                    // Handler running but no link yet: every page shows connecting, and the map
                    // falls back to the app's data format version.
                    Status.Mode myMode = Status.Mode.Connecting;
                    this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_OverView.status.Connection = myMode; }, System.Windows.Threading.DispatcherPriority.Background);
                    this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_Configuration.status.Connection = myMode; }, System.Windows.Threading.DispatcherPriority.Background);
                    this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_IOTest.status.Connection = myMode; }, System.Windows.Threading.DispatcherPriority.Background);
                    this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_Safety.status.Connection = myMode; }, System.Windows.Threading.DispatcherPriority.Background);
                    this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_History.status.Connection = myMode; }, System.Windows.Threading.DispatcherPriority.Background);
                    this.Dispatcher.BeginInvoke((Action)delegate() { Instance.pageMain_Support.status.Connection = myMode; }, System.Windows.Threading.DispatcherPriority.Background);

                    //For developing "Simulered version"
                    SerialCom.Map.DataFormatVersion = App.UnitDataFormatVersion;
                }
            }
        }
    }
}
