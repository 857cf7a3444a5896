/*
 * Shows an internal-error alarm banner that can hide itself after a delay and reports its two user
 * actions to listeners. Show first hides every alarm part, then reveals those for the chosen type,
 * sets colour and text, makes the control visible and, for a positive delay, starts a one-shot
 * timer. The timer fires on a worker thread, so OnTimerHide hands Hide to the UI dispatcher.
 * Clicks on the reset button and on the hyperlink each become a UCEvents call carrying the
 * matching UCEventsTypes value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Threading;
using System.Windows.Media;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public partial class AlertInternalError : UserControl
    {
        /// <summary>
        /// One-shot timer, since AutoReset is false. Hide does not stop it, so a pending timer
        /// still fires after a manual hide.
        /// </summary>
        private System.Timers.Timer timerHide;

        public AlertInternalError()
        {
            InitializeComponent();
            this.timerHide = new System.Timers.Timer();
            this.timerHide.AutoReset = false;
            this.timerHide.Enabled = false;
            this.timerHide.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimerHide);
            
        }
        public enum Types
        {
            AlarmWithLink
        }
        /// <summary>
        /// A seconds value of 0 or less arms no timer, but it does not stop one armed by an earlier
        /// call, so that earlier delay can still hide this new alert.
        /// </summary>
        public void Show(Types myType, string myText, long seconds = 0)
        {
            var converter = new BrushConverter();
            this.HideAll();
            switch (myType)
            {
                case Types.AlarmWithLink:
                    // The colour value goes through BrushConverter, so it must be in a form that
                    // converter accepts, such as a colour name or hex string; anything else throws
                    // here.
                    this.gridAlert.Background = (System.Windows.Media.Brush)converter.ConvertFrom(App.ColourAlertAlarmBg);
                    this.TypeAlarm.Visibility = Visibility.Visible;
                    this.TypeAlarmHeader.Visibility = Visibility.Visible;
                    this.TypeAlarmText.Visibility = Visibility.Visible;
                    this.TypeAlarmWithLinkText.Visibility = Visibility.Visible;
                    break;
            }
            // Empty text keeps whatever text an earlier call set. Other text goes through
            // CultureHandler.GetText before display, as the text and as the link.
            if (myText != "")
            {
                this.TypeAlarmText.Text = CultureHandler.GetText(myText);
                this.TypeAlarmLinkText.Text = CultureHandler.GetText(myText);
            }
            this.Visibility = Visibility.Visible;
            if (seconds > 0) // Auto Hide
            {
                // Interval is in milliseconds: seconds = 5 gives 5000.
                this.timerHide.Interval = seconds * 1000;
                this.timerHide.Enabled = true;
            }
        }
        public void Hide()
        {
            this.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// Resets the four alarm parts before Show picks which ones to reveal; TypeAlarmLinkText is
        /// not touched here.
        /// </summary>
        private void HideAll()
        {
            this.TypeAlarm.Visibility = Visibility.Hidden;
            this.TypeAlarmHeader.Visibility = Visibility.Hidden;
            this.TypeAlarmText.Visibility = Visibility.Hidden;
            this.TypeAlarmWithLinkText.Visibility = Visibility.Hidden;
        }

        ////////////////////////////////////////////////////
        // API for this User Control 

        // create UCEventHandler Delegate
        public delegate void UCEventHandler(object sender, UCEventArgs e);

        // define UCEventHandler Event
        public event UCEventHandler UCEvents;

        // create event to be raised to listeners 
        private void RaiseUCEvent(object sender, UCEventArgs e)
        {
            // With no subscribers UCEvents is null, and the click is silently dropped.
            if (UCEvents != null) UCEvents(sender, e);
        }

        public class UCEventArgs : EventArgs
        {
            public enum UCEventsTypes
            {
                AlarmReset_Click,
                AlarmHyperLink_Click,
                NotDefined
            }

            /// <summary>
            /// The only constructor overwrites this default, so NotDefined appears only if a caller
            /// passes it.
            /// </summary>
            public UCEventsTypes Type = UCEventsTypes.NotDefined;

            public UCEventArgs(UCEventsTypes myType)
            {
                this.Type = myType;
            }
        }

        private void OnTimerHide(object source, System.Timers.ElapsedEventArgs e)
        {
            // Disabled first so the timer stays off after firing. BeginInvoke is needed because
            // Elapsed runs off the UI thread, and Visibility may only be changed on the
            // dispatcher's thread.
            this.timerHide.Enabled = false;
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.Hide();
            }));
        }


        private void ButtonReset_Click(object sender, RoutedEventArgs e)
        {
            UCEventArgs args = new UCEventArgs(UCEventArgs.UCEventsTypes.AlarmReset_Click);
            this.RaiseUCEvent(this, args);
        }

        private void AlarmHyperLink_Click(object sender, RoutedEventArgs e)
        {
            UCEventArgs args = new UCEventArgs(UCEventArgs.UCEventsTypes.AlarmHyperLink_Click);
            this.RaiseUCEvent(this, args);
        }

    }
}
