/*
 * Shows a message box inside MainWindow's overlay and blocks the caller until it is answered.
 * GetAnswer makes the overlay visible, shows either the Yes/No or the Ok buttons, then loops on
 * DoEvents, which pumps the dispatcher, until a button handler or Cancel replaces the NotDefined
 * result. On return it arms a one-shot timer whose handler hides the overlay on the UI thread. The
 * second overload also fills the combo box from a semicolon-separated list and reports the entry
 * chosen through the combo box's ComboBox_Selected event.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaction logic for CustomisedMessageBox.xaml
    /// </summary>
    public partial class CustomisedMessageBox : UserControl
    {
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why OnTimerHide
        /// hands the hiding to the Dispatcher.
        /// </summary>
        private System.Timers.Timer timerHide;

        public enum Result { Yes, No, Ok, Cancel, NotDefined };
        public enum Type { YesNo, Ok };

        public CustomisedMessageBox.Result ResultStatus
        {
            get { return _resultStatus; }
            set { _resultStatus = value; }
        }
        private CustomisedMessageBox.Result _resultStatus = CustomisedMessageBox.Result.NotDefined;

        private string resultComboBox = "";



        public CustomisedMessageBox()
        {
            BrushConverter bc = new BrushConverter();

            InitializeComponent();

            this.ComboBoxOptions.UCEvents += ComboBoxOptions_UCEvent;

            this.BorderOuter.BorderBrush = (System.Windows.Media.Brush)bc.ConvertFrom(App.ColourMessageBoxOuterBorder);
            this.BorderInner.BorderBrush = (System.Windows.Media.Brush)bc.ConvertFrom(App.ColourMessageBoxInnerBorder);
            this.StackPanelMessageBox.Background = (System.Windows.Media.Brush)bc.ConvertFrom(App.ColourMessageBoxBg);

            // The interval is one millisecond with no AutoReset, so each Enabled = true fires
            // OnTimerHide once.
            this.timerHide = new System.Timers.Timer(1d);
            this.timerHide.AutoReset = false;
            this.timerHide.Enabled = false;
            this.timerHide.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerHide);
        }

        /// <summary>
        /// Both properties get the same string; only Text is read back when the combo box reports a
        /// selection.
        /// </summary>
        private class ComboBoxContent
        {
            private string _displayText;

            public string DisplayText
            {
                set { _displayText = value; }
                get { return _displayText; }
            }

            private string _Text;

            public string Text
            {
                set { _Text = value; }
                get { return _Text; }
            }
        }

        public Result GetAnswer(CustomisedMessageBox.Type messageBoxStyle, string messageText)
        {
            // These lines set WPF properties, so GetAnswer has to run on the UI thread; the wait
            // loop below then keeps that thread busy while pumping the dispatcher itself.
            MainWindow.Instance.gridCustomisedMessageBox.Visibility = System.Windows.Visibility.Visible;
            MainWindow.Instance.customisedMessageBox.Visibility = System.Windows.Visibility.Visible;
            MainWindow.Instance.InvalidateVisual();

            this.ComboBoxOptions.Visibility = System.Windows.Visibility.Hidden;


            if (messageBoxStyle == CustomisedMessageBox.Type.YesNo)
            {
                this.StackPanelYesNo.Visibility = System.Windows.Visibility.Visible;
                this.StackPanelOk.Visibility = System.Windows.Visibility.Hidden;
                this.buttonFirstFocus.Focus();
            }
            else
            {
                this.StackPanelOk.Visibility = System.Windows.Visibility.Visible;
                this.StackPanelYesNo.Visibility = System.Windows.Visibility.Hidden;
                this.buttonFirstFocus.Focus();
            }

            this.TextBlockMessage.Text = messageText;
            // The result is reset here so that a result left from an earlier box does not end this
            // wait at once.
            _resultStatus = Result.NotDefined;

            // There is no timeout: only a button click, Cancel or the ResultStatus setter ends the
            // loop.
            while (_resultStatus == Result.NotDefined)
            {
                DoEvents();
            }

            // The box stays visible on return until the timer hides it.
            this.timerHide.Enabled = true;

            return _resultStatus;
        }

        public Result GetAnswer(CustomisedMessageBox.Type messageBoxStyle, string messageText, string comboItems, out string comboItem)
        {
            MainWindow.Instance.gridCustomisedMessageBox.Visibility = System.Windows.Visibility.Visible;
            MainWindow.Instance.customisedMessageBox.Visibility = System.Windows.Visibility.Visible;
            MainWindow.Instance.InvalidateVisual();

            this.ComboBoxOptions.Visibility = System.Windows.Visibility.Visible;

            if (messageBoxStyle == CustomisedMessageBox.Type.YesNo)
            {
                this.StackPanelYesNo.Visibility = System.Windows.Visibility.Visible;
                this.StackPanelOk.Visibility = System.Windows.Visibility.Hidden;
                this.buttonFirstFocus.Focus();
            }
            else
            {
                this.StackPanelOk.Visibility = System.Windows.Visibility.Visible;
                this.StackPanelYesNo.Visibility = System.Windows.Visibility.Hidden;
                this.buttonFirstFocus.Focus();
            }

            this.TextBlockMessage.Text = messageText;



            // For example "A;B;C" gives three entries and an empty string gives one empty entry;
            // comboItem takes the first entry here but is overwritten after the wait.
            string[] comboItemsList = comboItems.Split(';');
            comboItem = comboItemsList[0];

            List<ComboBoxContent> items = new List<ComboBoxContent>();

            for (int i = 0; i < comboItemsList.Length; i++)
            {
                ComboBoxContent item = new ComboBoxContent();
                item.Text = comboItemsList[i];
                item.DisplayText = comboItemsList[i];
                items.Add(item);
            }

            this.ComboBoxOptions.ComboBox.ItemsSource = items;

            resultComboBox = "";
            _resultStatus = Result.NotDefined;


            
            

            while (_resultStatus == Result.NotDefined)
            {
                DoEvents();
            }
            // A button press with no selection, or with an empty entry selected, turns the result
            // into Cancel, whichever button was pressed.
            comboItem = resultComboBox;
            if (comboItem == "")
                _resultStatus = Result.Cancel;
            this.timerHide.Enabled = true;

            return _resultStatus;
        }

        public void DoEvents()
        {
            // The empty operation at Background priority completes only after the dispatcher has
            // run queued work of higher priority, such as input and rendering, so button clicks
            // are handled inside the wait loops; the 1 ms sleep keeps the loop from using a full
            // core.
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(delegate { }));
            System.Threading.Thread.Sleep(1);
        }

        public void Hide()
        {
            MainWindow.Instance.gridCustomisedMessageBox.Visibility = System.Windows.Visibility.Hidden;
            MainWindow.Instance.customisedMessageBox.Visibility = System.Windows.Visibility.Hidden;
            MainWindow.Instance.InvalidateVisual();
        }

        public bool Hided()
        {
            // Only Hidden counts; a Collapsed box would keep WaitForHide looping.
            if (MainWindow.Instance.customisedMessageBox.Visibility == System.Windows.Visibility.Hidden)
                return true;
            return false;
        }

        public void WaitForHide()
        {
            // This spins like GetAnswer, pumping the dispatcher, until the timer's delayed Hide
            // has run.
            while (Hided() == false)
            {
                DoEvents();
            }
        }

        public void Cancel()
        {
            _resultStatus = CustomisedMessageBox.Result.Cancel;
        }

        private void OnTimerHide(Object source, System.Timers.ElapsedEventArgs e)
        {
            this.timerHide.Enabled = false;
            // The hide is skipped when the result is NotDefined again, meaning a new GetAnswer
            // started before the dispatcher ran this, so the new box stays on screen.
            this.Dispatcher.BeginInvoke(new Action(() => { if (_resultStatus != Result.NotDefined) this.Hide(); }));
        }

        private void buttonYes_Click(object sender, RoutedEventArgs e)
        {
            _resultStatus = Result.Yes;
        }

        private void buttonNo_Click(object sender, RoutedEventArgs e)
        {
            _resultStatus = Result.No;
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            _resultStatus = Result.Ok;
        }

        private void ComboBoxOptions_UCEvent(object sender, CustomisedComboBox.UCEventArgs e)
        {
            CustomisedComboBox customisedComboBox = sender as CustomisedComboBox;

            switch (e.Type)
            {
                case CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_Selected:
                    ComboBoxContent v = customisedComboBox.ComboBox.SelectedItem as ComboBoxContent;
                    if (v != null)
                    {
                        // Only ComboBox_Selected is handled; a later selection replaces the kept
                        // text until the wait ends.
                        resultComboBox = v.Text;
                    }

                    break;
            }
        }
    }
}
