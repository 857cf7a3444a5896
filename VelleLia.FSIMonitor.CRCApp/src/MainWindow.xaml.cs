using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Timers;
using VelleLia.FSIMonitor.SerialCom;

namespace VelleLia.FSIMonitor.CRCApp
{
    /// <summary>
    /// Window/Form of Application
    /// </summary>
    public partial class MainWindow : Window
    {
        private static volatile MainWindow windowInstance;
        private static object syncRoot = new Object();

        private System.Timers.Timer serialUpdateTimer;
        private System.Threading.AutoResetEvent WaitEvent = new System.Threading.AutoResetEvent(true);

        /// <summary>
        /// Object f SerialHandler class
        /// </summary>
        public SerialHandler CurrentSerialCom = new SerialHandler();

        /// <summary>
        /// COM port from argument
        /// </summary>
        public string ComPort = "";

        /// <summary>
        /// COM port Demo from argument
        /// </summary>
        public string ComDemo = "";
        /// <summary>
        /// Constructor of MainWindow class
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialized method of the window|form
        /// </summary>
        /// <param name="sender">initialized object</param>
        /// <param name="e">EvnetArggs</param>
        private void OnInitialized(object sender, EventArgs e)
        {
            // get app arguments
            string[] arguments = Environment.GetCommandLineArgs();
            App.ApplicationArgs.Clear();
            if (arguments.Length > 0)
            {
                for (int i = 0; i < arguments.Length; i++)
                {
                    // Only "key=value" arguments are kept. An argument with no '=' or with several
                    // is dropped, e.g. "comPort=COM3" gives key "comPort", value "COM3".
                    string[] setting = arguments[i].Split('=');
                    if (setting.Length == 2)
                    {
                        App.ApplicationArgs.Add(setting[0], setting[1]);
                    }
                }
            }

            if (App.ApplicationArgs.Contains(new KeyValuePair<string, string>("hidden", "True")))
            {
                WindowState = WindowState.Minimized;
                Visibility = Visibility.Hidden;
            }

            //init the serial port
            serialUpdateTimer = new System.Timers.Timer(1000);
            // Elapsed fires once per arming. The timer only runs again where Enabled is set back
            // to true, so polling stops once the link is confirmed or in demo mode.
            serialUpdateTimer.AutoReset = false;
            serialUpdateTimer.Elapsed += new ElapsedEventHandler(OnSerialUpdateTimer);
            serialUpdateTimer.Enabled = false;
            App.ApplicationArgs.TryGetValue("comDemo", out ComDemo);
            // The comparison is exact, so "comDemo=true" leaves demo mode off. A missing key
            // leaves ComDemo null, which also means no demo.
            if (ComDemo == "True")
            {
                App.SerialComDemoMode = true;
                ComPort = "";
            }
            else
            {
                App.SerialComDemoMode = false;
                App.ApplicationArgs.TryGetValue("comPort", out ComPort);
            }

            if (App.SerialCom && CurrentSerialCom != null)
            {
                CurrentSerialCom.Init(ComPort, App.SerialComDemoMode);
            }
            // The timer is started only after the first Init, so the first tick sees its result.
            serialUpdateTimer.Enabled = true;

            // The ConfigApp passes its culture; without the argument the default stays.
            if (App.ApplicationArgs.ContainsKey("culture"))
            {
                App.CurrentCulture = App.ApplicationArgs["culture"];
            }
            CultureHandler.Init();
            CultureHandler.Apply(this);
        }

        /// <summary>
        /// Render the drawing context
        /// </summary>
        /// <param name="drawingContext">drawing context of the window</param>
        protected override void OnRender(DrawingContext drawingContext)
        {      
            if (DesignerProperties.GetIsInDesignMode(this))
                return;
            base.OnRender(drawingContext);
       }

        /// <summary>
        /// Content rendered method
        /// </summary>
        /// <param name="sender">rendered sender</param>
        /// <param name="e">EventArgs</param>
        private void OnContentRendered(object sender, EventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;
        }

        /// <summary>
        /// Static instance of MainWindow class for SerialHandler
        /// </summary>
        public static MainWindow Instance
        {
            get
            {
                if (windowInstance == null)
                {
                    lock (syncRoot)
                    {
                        if (windowInstance == null)
                            windowInstance = new MainWindow();
                    }
                }

                return windowInstance;
            }
        }

        private void OnClosing(object sender, CancelEventArgs e)
        {
            // stop serial
            App.SerialCom = false;
            do
            {
                // wait while serial loop
            } while (App.SerialComConnected);
        }

        /// <summary>
        /// Timer handler for the serial communication
        /// </summary>
        /// <param name="source">timer</param>
        /// <param name="e">ElapsedEventArgs</param>
        private void OnSerialUpdateTimer(Object source, ElapsedEventArgs e)
        {
            // suspend timer trigger event to avoid re-enter this function!
            serialUpdateTimer.Enabled = false;

            if (App.SerialCom && CurrentSerialCom != null)
            {
                if (!CurrentSerialCom.Enabled)
                {
                    // serial is not connected
                    App.SerialComConnected = false;
                    // re-init the serial port
                    Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            // Re-init runs on the UI thread at Background priority, and the timer
                            // thread does not wait for it.
                            CurrentSerialCom.Init(ComPort, App.SerialComDemoMode);
                        }),
                        System.Windows.Threading.DispatcherPriority.Background, null);

                    if (!App.SerialComDemoMode)
                    {
                        // A failed link is retried every 2000 ms. In demo mode the interval stays
                        // as it was.
                        serialUpdateTimer.Interval = 2000;
                    }
                }
                else if (!App.SerialComDemoMode)
                {
                    // serial is connected
                    // service/sent alarm info
                    CheckAlarm_Delegate();
                    // While connected, the alarm register is polled every 1000 ms.
                    serialUpdateTimer.Interval = 1000;
                }
            }
            else
            {
                // default is not connected
                App.SerialComConnected = false;
            }


            // The port is released once serial communication has been switched off, as OnClosing
            // does.
            if (!App.SerialCom && CurrentSerialCom != null)
            {
                CurrentSerialCom.Dispose();
            }

            // WaitEvent starts signalled, so the first tick passes straight through. Each pass
            // re-signals it at the end, so only one timer callback at a time runs the
            // update-and-rearm part below.
            WaitEvent.WaitOne();

            // A confirmed link refreshes the overview once and clears both flags without re-arming
            // the timer. Clearing SerialComConnected also ends the wait loop in OnClosing.
            if (App.SerialCom && App.SerialComConnected)
            {
                // update page data
                pageMain_OverView.overview.Update_Delegate();
                App.SerialCom = false;
                App.SerialComConnected = false;
            }
            else if (!App.SerialComDemoMode)
            {
                serialUpdateTimer.Enabled = true;
            }
            else if (App.SerialComDemoMode)
            {
                // Demo mode refreshes the overview on its first tick without any alarm check, then
                // stops the timer the same way.
                pageMain_OverView.overview.Update_Delegate();
                App.SerialCom = false;
                App.SerialComConnected = false;
            }

            WaitEvent.Set();
        }


        /// <summary>
        /// Check the alarm delegate
        /// </summary>
        public void CheckAlarm_Delegate()
        {
            int errorReceive0 = 0;
            int value = 0;
            // Only a return of 0 from GetValue counts as an established link.
            errorReceive0 = CurrentSerialCom.GetValue(
                (byte)SerialHandler.Command.Read_Volatile_Data,
                (byte)Map.VolatileData.Alarm,
                out value);

            Action a = new Action(() =>
            {
                if (errorReceive0 == 0)
                {
                    // communication is established
                    App.SerialComConnected = true;
                }
            });
            // The link flag is set on the UI thread after this returns, so it may still be false
            // when this same tick checks it below. In that case the timer is re-armed, and a later
            // tick takes the connected branch.
            Instance.Dispatcher.BeginInvoke(a);
        }


        /// <summary>
        /// Mouse down control in the customized message box
        /// </summary>
        /// <param name="sender">sender of the message box</param>
        /// <param name="e">EventArgs</param>
        private void gridCustomisedMessageBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // This is the message box origin in window coordinates, the same space as the mouse
            // position.
            Point p1 = customisedMessageBox.TransformToAncestor(mainWindow).Transform(new Point(0, 0));
            Point p2 = e.GetPosition(mainWindow);

            double msgor_X = p1.X;
            double msgor_Y = p1.Y;
            double mouse_x = p2.X;
            double mouse_y = p2.Y;
            double msg_width = customisedMessageBox.ActualWidth;
            double msg_height = customisedMessageBox.ActualHeight;

            // Points on the edge count as inside. Example: a box at (100,50) sized 200x100 is
            // cancelled by a click at (320,80), since 320 > 300.
            if (mouse_x < msgor_X || mouse_x > msgor_X + msg_width || mouse_y < msgor_Y || mouse_y > msgor_Y + msg_height)
            {
                // click outside of msg
                Instance.customisedMessageBox.Cancel();
            }
        }
    }
}
