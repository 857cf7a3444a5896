/*
 * A reusable combo box with a label, built as a user control around an inner ComboBox and
 * TextBlock. It passes size and label text straight through to those inner controls, and its
 * Warning flag swaps both controls between normal and warning styles. Selection changes and
 * drop-down closes are re-raised through the one UCEvents event, tagged with a type, and the
 * control itself is the sender. Subscribers such as CustomisedMessageBox cast the sender back to
 * reach the inner ComboBox.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace VelleLia.FSIMonitor.CRCApp
{
    /// <summary>
    /// Interaction logic for CustomisedComboBox.xaml
    /// </summary>
    public partial class CustomisedComboBox : UserControl
    {
        /// <summary>
        /// Tells subscribers which inner ComboBox notification happened; Type stays NotDefined
        /// unless the constructor is given a value.
        /// </summary>
        public class UCEventArgs : EventArgs
        {
            // TYPES
            public enum UCEventsTypes { ComboBox_Selected, ComboBox_DropDownClosed, NotDefined };
            public UCEventsTypes Type = UCEventsTypes.NotDefined;
            public UCEventArgs(UCEventsTypes myType) { Type = myType; }
        }
        public delegate void UCEventHandler(object sender, UCEventArgs e);

        private bool setFocus = false;
        private bool warning = false;
        private bool enabled = false;

        public CustomisedComboBox()
        {
            BrushConverter bc = new BrushConverter();
            InitializeComponent();
        }

        /// <summary>
        /// Both true and false are stored, and focus moves to the inner ComboBox for either value.
        /// </summary>
        public bool SetFocus
        {
            set {
                setFocus = value;
                ComboBox.Focus();
            }
        }

        public double ComboBoxWidth
        {
            set { ComboBox.Width = value; }
            get { return ComboBox.Width; }
        }

        public double ComboBoxMinWidth
        {
            set { ComboBox.MinWidth = value; }
            get { return ComboBox.MinWidth; }
        }

        public double ComboBoxMaxWidth
        {
            set { ComboBox.MaxWidth = value; }
            get { return ComboBox.MaxWidth; }
        }

        public double ComboBoxHeight
        {
            set { ComboBox.Height = value; }
            get { return ComboBox.Height; }
        }

        public String TextBlockText
        {
            set { TextBlock.Text = value; }
            get { return TextBlock.Text; }
        }

        /// <summary>
        /// Setting this calls SetStyle straight away, so the label and combo styles always follow
        /// the stored flag.
        /// </summary>
        public Boolean Warning
        {
            set { warning = value; SetStyle();}
            get { return warning; }
        }

        /// <summary>
        /// Sets the inner ComboBox's IsEnabled; the getter returns the stored copy, not the
        /// ComboBox's own state.
        /// </summary>
        public Boolean Enabled
        {
            set { enabled = value; this.ComboBox.IsEnabled = enabled; }
            get { return enabled; }
        }

        /// <summary>
        /// Hidden, unlike Collapsed, keeps the label's layout space, so the control does not change
        /// size when a warning comes or goes. WPF's FindResource throws if a style key cannot be
        /// found from this control.
        /// </summary>
        private void SetStyle()
        {
            if (warning)
            {
                TextBlock.Visibility = System.Windows.Visibility.Visible;
                TextBlock.Style = this.FindResource("Style_TextBlock_Warning") as Style;
                ComboBox.Style = this.FindResource("Style_ComboBox_Warning") as Style;

            }
            else
            {
                TextBlock.Visibility = System.Windows.Visibility.Hidden;
                TextBlock.Style = this.FindResource("Style_TextBlock") as Style;
                ComboBox.Style = this.FindResource("Style_ComboBox") as Style;
            }
        }

        public event UCEventHandler UCEvents;
        /// <summary>
        /// The null check stops a NullReferenceException from being raised when nothing has
        /// subscribed.
        /// </summary>
        private void RaiseUCEvent(object sender, UCEventArgs e)
        {
            if (UCEvents != null)
                UCEvents(sender, e);
        }


        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UCEventArgs uc_e = new UCEventArgs(UCEventArgs.UCEventsTypes.ComboBox_Selected);
            // Passing this rather than the inner sender lets handlers cast to CustomisedComboBox
            // and read its ComboBox property.
            RaiseUCEvent((this), uc_e);
        }

        private void ComboBox_DropDownClosed(object sender, EventArgs e)
        {
            UCEventArgs uc_e = new UCEventArgs(UCEventArgs.UCEventsTypes.ComboBox_DropDownClosed);
            RaiseUCEvent((this), uc_e);
        }

        /// <summary>
        /// When keyboard focus lands on a ComboBox, it is sent on to the next element in tab order.
        /// </summary>
        private void OnGotFocus(object sender, RoutedEventArgs e)
        {
            TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
            UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;

            if (keyboardFocus != null && keyboardFocus is ComboBox)
            {
                keyboardFocus.MoveFocus(tRequest);
            }
        }

    }
}
