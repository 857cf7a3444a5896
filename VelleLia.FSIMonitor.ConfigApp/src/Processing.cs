using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Threading;
using System.Timers;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public partial class Processing : UserControl
    {
        /// <summary>
        /// Timer zum automatischen UnSichtbarschalten.
        /// </summary>
        private System.Timers.Timer timerHide = null;

        private bool exit = false;

        public Processing()
        {
            System.Windows.Media.BrushConverter bc = new System.Windows.Media.BrushConverter();

            this.InitializeComponent();

            // The interval is overwritten before every start, and AutoReset false makes each start
            // fire once. Elapsed runs on a pool thread, so OnTimerHide sets fields and queues
            // the hide through the dispatcher instead of touching the UI.
            timerHide = new System.Timers.Timer(1);
            timerHide.AutoReset = false;
            timerHide.Enabled = false;
            timerHide.Elapsed += new ElapsedEventHandler(this.OnTimerHide);
        }

        public string Text
        {
            set
            {
                TextBlockProcesssing.Text = value;
            }
        }

        /// <summary>
        /// Runs a Background-priority empty call through the dispatcher so that pending
        /// higher-priority work such as input and rendering runs first, then sleeps.
        /// </summary>
        public void DoEvents(int milliSeconds)
        {
            if (Application.Current != null)
            {
                Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background,
                                                  new System.Windows.Threading.DispatcherOperationCallback(delegate { return null; }), null);
            }
            System.Threading.Thread.Sleep(milliSeconds);
        }

        public void Hide()
        {
            // The overlay grid and the control itself are both switched; Hidden keeps their layout
            // space. MainWindow.Instance must already exist.
            MainWindow.Instance.gridProcessing.Visibility = Visibility.Hidden;
            MainWindow.Instance.processing.Visibility = Visibility.Hidden;
            MainWindow.Instance.InvalidateVisual();
        }

        public void Show()
        {
            MainWindow.Instance.gridProcessing.Visibility = Visibility.Visible;
            MainWindow.Instance.processing.Visibility = Visibility.Visible;
            MainWindow.Instance.InvalidateVisual();
        }
        
        public void ShowDuringTime(double milliSeconds)
        {
            MainWindow.Instance.gridProcessing.Visibility = Visibility.Visible;
            MainWindow.Instance.processing.Visibility = Visibility.Visible;
            MainWindow.Instance.InvalidateVisual();

            timerHide.Interval = milliSeconds;
            timerHide.Enabled = true;
            
        }

        /// <summary>
        /// Blendet die Wartenoachricht fuer die die eingestellte Zeit ein. Es wird hierbei gewartet.
        /// </summary>
        /// <param name="milliSeconds">Anzeigezeit in ms.</param>
        /// <returns>0 success, otherwise error</returns>
        public int ShowDuringTimeAndWait(double milliSeconds)
        {
            MainWindow.Instance.gridProcessing.Visibility = Visibility.Visible;
            MainWindow.Instance.processing.Visibility = Visibility.Visible;
            MainWindow.Instance.InvalidateVisual();

            // Cleared before the timer starts, so a flag set by an earlier run cannot end this
            // wait at once.
            exit = false;
            timerHide.Interval = milliSeconds;
            timerHide.Enabled = true;

            // Blocks the calling thread until Elapsed sets exit, letting dispatcher work run
            // between short sleeps.
            while (!exit)
            {
                this.DoEvents(1);
            }

            // OnTimerHide has queued the Hide before setting exit; it runs only after dispatcher
            // work already pending.
            return 0;
        }

        private void OnTimerHide(Object source, ElapsedEventArgs e)
        {
            timerHide.Enabled = false;
            this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.Hide();
                }));
            exit = true;
        }
    }
}
