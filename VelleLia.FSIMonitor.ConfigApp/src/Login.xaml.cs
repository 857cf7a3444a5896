/*
 * Shows a login overlay on the main window and blocks the calling code until the user confirms or
 * cancels, then records the entered name. GetAnswer makes the overlay visible, prefills the name,
 * and spins DoEvents until _resultStatus leaves NotDefined. The OK button handler, reached
 * directly or through Enter, sets Ok; Cancel or a failing dispatcher pump sets Cancel. On Ok the
 * name is stored and copied to each page's status control, and a one-shot timer then hides the
 * overlay on the UI thread. The OK handler also checks the name for fixed markers that switch
 * application modes and either set the unit function flags locally or start serial communication.
 */
using System;
using System.Linq;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Timers;
using VelleLia.FSIMonitor.Common;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public partial class Login : UserControl
    {
        /// <summary>
        /// Das Enum Result liefert die Antwort zur체ck,
        /// welcher Button vom Dialog gedr체ckt wurde
        /// </summary>
        public enum Result
        {
            /// <summary>
            /// Set by the OK button handler when a name was entered.
            /// </summary>
            Ok,
            /// <summary>
            /// Set by Cancel, by a failing dispatcher pump, or by GetAnswer when OK was chosen with
            /// an empty name.
            /// </summary>
            Cancel,
            /// <summary>
            /// Marks a pending dialog; GetAnswer keeps pumping while the status holds this value.
            /// </summary>
            NotDefined
        }

        /// <summary>
        /// One-shot timer armed once an answer arrives; its Elapsed handler hides the overlay.
        /// </summary>
        private Timer timerHide;
        private Result _resultStatus = Result.NotDefined;

        /// <summary>
        /// ResultStatus wird von Antworten der Buttons gesetzt
        /// </summary>
        public Result ResultStatus
        {
            get { return _resultStatus; }
            set { _resultStatus = value; }
        }

        #region Constructor

        /// <summary>
        /// Colours come from App settings as strings and are converted to brushes after
        /// InitializeComponent, because the named borders and panel do not exist before it runs.
        /// </summary>
        public Login()
        {
            BrushConverter bc = new BrushConverter();
            
            InitializeComponent();

            BorderOuter.BorderBrush = (Brush)bc.ConvertFrom(App.ColourLoginOuterBorder);
            BorderInner.BorderBrush = (Brush)bc.ConvertFrom(App.ColourLoginInnerBorder);
            StackPanelLogin.Background = (Brush)bc.ConvertFrom(App.ColourLoginBg);

            // A 1 ms interval with AutoReset off fires Elapsed once each time it is enabled; it
            // stays disabled until GetAnswer has an answer.
            timerHide = new System.Timers.Timer(1);
            timerHide.AutoReset = false;
            timerHide.Enabled = false;
            timerHide.Elapsed += new ElapsedEventHandler(OnTimerHide);
        }

        #endregion

        #region Validate

        /// <summary>
        /// Marks the name box as valid or invalid depending only on whether its text is empty.
        /// </summary>
        public void Validate()
        {
            // leere Textbox
            if (TextBoxUser.TextBoxText == "")
            {
                ValidationsHandler.ChangeStyleCustomisedTextBox(this, TextBoxUser, false, "Fill in your name");
            }
            else
            {
                ValidationsHandler.ChangeStyleCustomisedTextBox(this, TextBoxUser, true, "Fill in your name");
            }
        }

        #endregion

        #region MessageBox

        /// <summary>
        /// Liefert die Antwort zur체ck,
        /// welcher Button vom Dialog gedr체ckt wurde
        /// </summary>
        public Result GetAnswer()
        {
            // Einblenden
            MainWindow.Instance.gridLogin.Visibility = Visibility.Visible;
            MainWindow.Instance.login.Visibility = Visibility.Visible;
            MainWindow.Instance.InvalidateVisual();

            StackPanelOk.Visibility = Visibility.Visible;

            // reset answer
            _resultStatus = Result.NotDefined;
            // The stored user is prefilled with trailing whitespace removed, and the caret is then
            // placed after the last character.
            TextBoxUser.TextBoxText = ConfigSetupHandler.GetUser(App.ConfigurationEditId).TrimEnd();
            TextBoxUser.SetFocus = true;

            if (TextBoxUser.TextBoxText.Length > 0)
            {
                TextBoxUser.TextBox.SelectionStart = TextBoxUser.TextBoxText.Length;
                TextBoxUser.TextBox.SelectionLength = 0;
            }

            // wait for answer
            while (_resultStatus == Result.NotDefined) DoEvents();

            // Reached only after the wait loop sees a status other than NotDefined; enabling the
            // timer schedules Hide, so the overlay disappears shortly after any answer.
            timerHide.Enabled = true;

            // Set answer
            if (_resultStatus == Result.Ok && TextBoxUser.TextBoxText != "")
            {
                _resultStatus = Result.Ok;
                // An Ok with empty text is turned into Cancel below, so only a non-empty name is
                // saved and shown.
                ConfigSetupHandler.SetUser(App.ConfigurationEditId, TextBoxUser.TextBoxText);
                
                // MainWindows
                MainWindow.Instance.pageMain_OverView.status.Username = TextBoxUser.TextBoxText;
                // Each main page keeps its own status control, so the name is copied to every one
                // of them.
                MainWindow.Instance.pageMain_Configuration.status.Username = TextBoxUser.TextBoxText;
                MainWindow.Instance.pageMain_Support.status.Username = TextBoxUser.TextBoxText;
                MainWindow.Instance.pageMain_History.status.Username = TextBoxUser.TextBoxText;
                MainWindow.Instance.pageMain_Safety.status.Username = TextBoxUser.TextBoxText;
            }
            else
            {
                _resultStatus = Result.Cancel;
            }

            return _resultStatus;
        }

        public void DoEvents()
        {
            try
            {
                // Invoking an empty delegate at Background priority makes the dispatcher first
                // process pending work of higher priority, such as input and rendering, so the
                // wait loop in GetAnswer keeps the window responsive and lets the button handlers
                // run.
                System.Windows.Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(delegate { }));
            }
            catch
            {
                // If pumping fails, the status becomes Cancel so the wait loop ends instead of
                // spinning forever.
                _resultStatus = Result.Cancel;
            }
            // Short sleep so the wait loop does not occupy a core at full speed.
            System.Threading.Thread.Sleep(1);
        }

        public void Hide()
        {
            // Ausblenden
            MainWindow.Instance.gridLogin.Visibility = Visibility.Hidden;
            MainWindow.Instance.login.Visibility = Visibility.Hidden;
            MainWindow.Instance.InvalidateVisual();
        }

        /// <summary>
        /// Lets other code end a pending GetAnswer as cancelled.
        /// </summary>
        public void Cancel()
        {
            _resultStatus = Result.Cancel;
        }
        #endregion

        #region Timer

        private void OnTimerHide(Object source, ElapsedEventArgs e)
        {
            // Elapsed of a System.Timers.Timer runs on a thread-pool thread, so Hide, which
            // touches WPF elements, is posted to this control's dispatcher.
            timerHide.Enabled = false;

            // in MainThread legen
            this.Dispatcher.BeginInvoke(
                new Action(delegate
                {
                    Hide();
                }),
            null);
        }

        #endregion

        #region Events 

        /// <summary>
        /// Validierung abeschlossen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxUser_LostFocus(object sender, RoutedEventArgs e)
        {
            // Validation styling is skipped while the main window is closing.
            if (MainWindow.MainWindowClosing == false)
            {
                // leere Textbox
                if (TextBoxUser.TextBoxText == "")
                {
                    ValidationsHandler.ChangeStyleCustomisedTextBox(this, sender, false, "Fill in your name");
                }
                else
                {
                    ValidationsHandler.ChangeStyleCustomisedTextBox(this, sender, true, "Fill in your name");
                }
            }
        }

        /// <summary>
        /// OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            // Competence aktivieren
            this.Validate();

            // With an empty name nothing happens here and the status stays NotDefined, so
            // GetAnswer keeps waiting.
            if (TextBoxUser.TextBoxText != "")
            {
                if ((TextBoxUser.TextBox.Text.Contains("VelleLia99")) || (TextBoxUser.TextBox.Text.Contains("VelleLiaDemo99")))
                {
                    // Either marker anywhere in the name switches this mode on; nothing in this
                    // handler switches it back off.
                    App.VelleLiaMode = true;
                }

                // gibt funktion
                long function = 0;

                // gibt es Funktion
                if ((TextBoxUser.TextBox.Text.Contains("VelleLiaDemo")) && (TextBoxUser.TextBox.Text.Length == 16))
                {
                    // Demo mode needs the marker and a name of exactly 16 characters; the
                    // characters at index 14 and 15, the last two, are converted to the function
                    // number. For example a 16-character name ending in 85 yields 85.
                    App.VelleLiaDemoMode = true;
                    //Funktion
                    function = ConvertHandler.ConvertText2Long(TextBoxUser.TextBox.Text.Substring(14, 2));
                }
                else
                {
                    // Any other name clears demo mode and leaves function at 0, which falls
                    // outside the accepted codes and leads to serial communication.
                    App.VelleLiaDemoMode = false;
                }

                // Funktion gefunden
                if (((function >= 80) && (function <= 91)) || (function == 99))
                {
                    // spezial
                    if (function == 99)
                    {
                        // Code 99 is treated like 80, the value that sets all four optional bits.
                        function = 80;
                    }

                    // set
                    SetUnitFunction(function);
                    
                    // OK
                    App.UnitFunctionIsSupported = true;
                    // With a function code accepted, both support flags are forced true without
                    // contacting the unit.
                    App.UnitDataFormatVersionIsSupported = true;
                }
                else
                {
                    // jetzt kommunikation wegen Funktion starten
                    MainWindow.Instance.StartSerialCommunication();
                }

                // its ok 
                _resultStatus = Result.Ok;
            }
        }

        /// <summary>
        /// Builds a bit mask: each accepted code adds a fixed combination of the bits 4, 8, 16 and
        /// 32, and the base bits 1, 2 and 64 are always added. Each branch tests a distinct value,
        /// so at most one applies.
        /// </summary>
        private void SetUnitFunction(long function)
        {
            long unitfunction = 0;

            // alle
            if (function == 80)
            {
                unitfunction += 4;
                unitfunction += 8;
                unitfunction += 16;
                unitfunction += 32;
            }

            // 81
            if (function == 81)
            {
                unitfunction += 4;
            }

            // 82
            if (function == 82)
            {
                unitfunction += 8;
            }

            // 83
            if (function == 83)
            {
                unitfunction += 16;
            }

            // 84
            if (function == 84)
            {
                unitfunction += 32;
            }

            // 85
            if (function == 85)
            {
                // For example 85 adds 4 and 8, and with the base bits the mask becomes 1 + 2 + 4 +
                // 8 + 64 = 79.
                unitfunction += 4;
                unitfunction += 8;
            }

            // 86
            if (function == 86)
            {
                unitfunction += 4;
                unitfunction += 8;
                unitfunction += 16;
            }

            // 87
            if (function == 87)
            {
                unitfunction += 16;
                unitfunction += 32;
            }

            // 88
            if (function == 88)
            {
                unitfunction += 4;
                unitfunction += 16;
                unitfunction += 32;
            }

            // 89
            if (function == 89)
            {
                // Codes 89 and 90 produce the same bits as 80, giving 127 after the base bits.
                unitfunction += 4;
                unitfunction += 8;
                unitfunction += 16;
                unitfunction += 32;
            }

            // 90
            if (function == 90)
            {
                unitfunction += 4;
                unitfunction += 8;
                unitfunction += 16;
                unitfunction += 32;
            }

            // 91
            if (function == 91)
            {
                // Funktion
                unitfunction += 4;
                // Code 91 also sets the data format version to 2 on App and on the serial map
                // header and switches the special mode on.
                unitfunction += 8;
                unitfunction += 16;
                unitfunction += 32;

                // DataFormat komplett neu, DataFormatVersion = 2
                App.UnitDataFormatVersion = 2;

                // Nur im Header 채ndern, sonst wird Map nochmals ein zweites mal mit Version 2 neu aufgebaut.
                VelleLia.FSIMonitor.SerialCom.Map.DataFormatVersion = App.UnitDataFormatVersion;

                // Capicom ist angesteckt
                App.VelleLiaMode = true;
            }

            // Base
            unitfunction += 1;
            // Added for every code, so the mask ranges from 71 for code 81 up to 127 for codes 80,
            // 89, 90 and 91.
            unitfunction += 2;
            unitfunction += 64;

            App.UnitFunction = unitfunction;           
        }

        /// <summary>
        /// Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxUser_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the name box triggers the same path as the OK button.
            if (e.Key == Key.Enter)
            {
                // in MainThread legen
                this.Dispatcher.BeginInvoke(
                    new Action(delegate
                    {
                        // Posted rather than called directly, so OK runs after the current key
                        // event has been handled; the handler ignores its sender and arguments, so
                        // null is passed.
                        this.buttonOk_Click(null, null);
                    }),
                null);
            }
        }

        #endregion
    }
}
