/*
 * Wraps a text box with a warning label and a hint, and keeps their look in step with two
 * settings: the input kind (Types) and the Warning flag. Setting either one runs SetStyle, which
 * takes a named Style from the resource lookup for the label and for the box. Size and text
 * properties pass straight through to the inner controls. Each text change in the inner box is
 * raised again as a UCEvents notification, with this control as sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public partial class CustomisedTextBox : UserControl
    {
        public delegate void UCEventHandler(object sender, UCEventArgs e);

        /// <summary>
        /// Picks which style set SetStyle applies; an unset field is AlfaNum, the value 0.
        /// </summary>
        public enum Types
        {
            AlfaNum = 0,
            Num = 1,
            HEX = 2
        }
        private Types type;
        private bool enabled;
        private bool setFocus;
        private bool warning;

        public CustomisedTextBox()
        {
            BrushConverter converter = new BrushConverter();
            
            InitializeComponent();    
        }

        public Types Type
        {
            get { return type; }
            set { type = value; SetStyle(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            // Sets IsEnabled and IsReadOnly together, so a disabled box is also read-only.
            set { enabled = value; TextBox.IsEnabled = enabled; TextBox.IsReadOnly = !enabled; }
        }

        public bool SetFocus
        {
            // Focus is requested on every assignment, whether the value is true or false.
            set { setFocus = value; TextBox.Focus(); }
        }

        public string TextBoxText
        {
            get { return TextBox.Text; }
            set { TextBox.Text = value; }
        }

        public double TextBoxWidth
        {
            get { return TextBox.Width; }
            // Width, MinWidth and MaxWidth are copied to the warning TextBlock too, so the label
            // lines up with the box; height and max length affect only the box.
            set { TextBox.Width = value; TextBlock.Width = value; }
        }

        public double TextBoxMinWidth
        {
            get { return TextBox.MinWidth; }
            set { TextBox.MinWidth = value; TextBlock.MinWidth = value; }
        }

        public double TextBoxMaxWidth
        {
            get { return TextBox.MaxWidth; }
            set { TextBox.MaxWidth = value; TextBlock.MaxWidth = value; }
        }

        public double TextBoxHeight
        {
            get { return TextBox.Height; }
            set { TextBox.Height = value; }
        }

        public int TextBoxMaxLength
        {
            get { return TextBox.MaxLength; }
            set { TextBox.MaxLength = value; }
        }

        public string TextBlockText
        {
            get { return TextBlock.Text; }
            set { TextBlock.Text = value; }
        }

        public string Hint
        {
            get { return TextBlockHint.Text; }
            set { TextBlockHint.Text = value; }
        }

        public bool Warning
        {
            get { return warning; }
            set { warning = value; SetStyle(); }
        }

        /// <summary>
        /// Runs only when Type or Warning is assigned, so until then the controls keep the style
        /// they were created with. FindResource throws if a key cannot be found.
        /// </summary>
        private void SetStyle()
        {
            // With Warning true the label is shown and each input kind gets its _Warning style;
            // for example Num with a warning uses Style_TextBox_OnlyFigures_Warning.
            if (warning)
            {
                TextBlock.Visibility = System.Windows.Visibility.Visible;

                TextBlock.Style = this.FindResource("Style_TextBlock_Warning") as Style;

                // A Types value outside the three listed leaves the box's style as it was, though
                // the label style still changes.
                if (type == Types.AlfaNum)
                { 
                    TextBox.Style = this.FindResource("Style_TextBox_Warning") as Style;
                }
                else if (type == Types.Num)
                { 
                    TextBox.Style = this.FindResource("Style_TextBox_OnlyFigures_Warning") as Style;
                }
                else if (type == Types.HEX)
                {
                    TextBox.Style = this.FindResource("Style_TextBox_OnlyHEX_Warning") as Style;
                }
            }
            else
            {
                // Collapsed, not Hidden, so the label takes no layout space when there is no
                // warning.
                TextBlock.Visibility = System.Windows.Visibility.Collapsed;

                TextBlock.Style = this.FindResource("Style_TextBlock") as Style;

                if (type == Types.AlfaNum)
                {
                    TextBox.Style = this.FindResource("Style_TextBox") as Style;
                }
                else if (type == Types.Num)
                {
                    TextBox.Style = this.FindResource("Style_TextBox_OnlyFigures") as Style;
                }
                else if (type == Types.HEX)
                {
                    TextBox.Style = this.FindResource("Style_TextBox_OnlyHEX") as Style;
                }
            }
        }

        // UCEvents
        public event UCEventHandler UCEvents;

        private void RaiseUCEvent(object sender, UCEventArgs e)
        {
            // With no subscribers the event is null, and the notification is dropped.
            if (UCEvents != null)
                UCEvents(sender, e);
        }

        public class UCEventArgs : EventArgs
        {
            public enum UCEventsTypes
            {
                TextChanged = 0,
                NotDefined = 1
            }

            /// <summary>
            /// Stays NotDefined unless the constructor is given another value.
            /// </summary>
            public UCEventsTypes Type = UCEventsTypes.NotDefined;

            public UCEventArgs(UCEventsTypes myType)
            {
                this.Type = myType;
            }
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The sender passed on is this control, not the inner TextBox, so handlers see the
            // composite control.
            CustomisedTextBox.UCEventArgs myUCEventArgs = new CustomisedTextBox.UCEventArgs(CustomisedTextBox.UCEventArgs.UCEventsTypes.TextChanged);
            RaiseUCEvent(this, myUCEventArgs);
        }
    }
}
