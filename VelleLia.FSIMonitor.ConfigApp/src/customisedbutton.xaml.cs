/*
 * A WPF user control that wraps one inner Button. The Button's look is picked from named style
 * resources by the combination of Type and Warning, and its clicks are raised again to the host
 * through the UCEvents event. Setting Type or Warning reapplies the style at once through
 * SetStyle, while the other properties forward directly to the inner Button. Subscribers receive
 * this control as sender and a UCEventArgs carrying Button_Click.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VelleLia.FSIMonitor.ConfigApp
{
	/// <summary>
	/// Interaction logic for CustomisedButton.xaml
	/// </summary>
	public partial class CustomisedButton : UserControl
    {
        /// <summary>
        /// Event data for UCEvents. Type defaults to NotDefined, but the only constructor
        /// overwrites it, and Button_Click is the only value this class raises.
        /// </summary>
        public class UCEventArgs : EventArgs
        {
            public enum UCEventsTypes { Button_Click, NotDefined }

            public UCEventsTypes Type = UCEventsTypes.NotDefined;

            public UCEventArgs(UCEventsTypes myType)
            {
                Type = myType;
            }
        }
        /// <summary>
        /// Visual states; SetStyle maps each one to a style resource key.
        /// </summary>
        public enum Types { ButtonActive, ButtonActiveAnimated, ButtonActiveDoneAnimated, ButtonActiveDone, ButtonActiveDoneNoHover, ButtonActiveDisabled, ButtonActiveFailed }

        #region Public UCEvents

        public delegate void UCEventHandler(object sender, UCEventArgs e);

        /// <summary>
        /// Backing field for UCEvents; null means there are no subscribers.
        /// </summary>
        private UCEventHandler UCEventVar = null;

        public event UCEventHandler UCEvents
        {
            // Lock-free add: builds a combined delegate from the value last read and swaps it in
            // only if the field still holds that value. If another thread changed the field in
            // between, CompareExchange returns the newer value and the loop retries with it, so no
            // subscription is lost.
            add
            {
                UCEventHandler currentHandler = UCEventVar;
                UCEventHandler prevHandler;
                do
                {
                    prevHandler = currentHandler;
                    UCEventHandler newHandler = (UCEventHandler)System.Delegate.Combine(prevHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<UCEventHandler>(
                       ref UCEventVar, newHandler, prevHandler);
                } while (currentHandler != prevHandler);
            }
            // Uses the same retry loop as add, but with Delegate.Remove. Removing a handler that
            // was never added leaves the list unchanged.
            remove
            {
                UCEventHandler currentHandler = UCEventVar;
                UCEventHandler prevHandler;
                do
                {
                    prevHandler = currentHandler;
                    UCEventHandler newHandler = (UCEventHandler)System.Delegate.Remove(prevHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<UCEventHandler>(
                       ref UCEventVar, newHandler, prevHandler);
                } while (currentHandler != prevHandler);
            }
        }
        /// <summary>
        /// Skipped when nobody has subscribed, since invoking a null delegate would throw.
        /// </summary>
        private void RaiseUCEvent(Object sender, UCEventArgs e)
        {
            if (UCEventVar != null)
            {
                UCEventVar(sender, e);
            }
        }
        #endregion Public UCEvents

        /// <summary>
        /// Starts as ButtonActive with no warning. The constructor does not call SetStyle, so the
        /// style from the XAML stays until Type or Warning is set.
        /// </summary>
        private Types type = Types.ButtonActive;
        private bool setFocus = false;
        private bool warning = false;

        public CustomisedButton()
		{
            BrushConverter converter = new BrushConverter();

            this.InitializeComponent();
        }

        public Types Type
        {
            get { return type; }
            set
            {
                type = value;
                SetStyle();
            }
        }
        /// <summary>
        /// Write-only. It stores the flag and moves keyboard focus to the inner Button whatever
        /// value is assigned, including false.
        /// </summary>
        public bool SetFocus
        {
            set
            {
                setFocus = value;
                this.Button.Focus();
            }
        }
        /// <summary>
        /// Write-only pass-through: the content set here cannot be read back through this control.
        /// </summary>
        public String ButtonContent
        {
            set
            {
                this.Button.Content = value;
            }
        }
        public String ButtonTag
        {
            set
            {
                this.Button.Tag = value;
            }
        }
        /// <summary>
        /// The size properties read and write the inner Button directly, so they keep WPF behaviour
        /// such as NaN for a Width that was never set.
        /// </summary>
        public double ButtonWidth
        {
            get { return this.Button.Width; }
            set
            {
                this.Button.Width = value;
            }
        }
        public double ButtonMinWidth
        {
            get { return this.Button.MinWidth; }
            set
            {
                this.Button.MinWidth = value;
            }
        }
        public double ButtonMaxWidth
        {
            get { return this.Button.MaxWidth; }
            set
            {
                this.Button.MaxWidth = value;
            }
        }
        public double ButtonHeight
        {
            get { return this.Button.Height; }
            set
            {
                this.Button.Height = value;
            }
        }

        public bool Warning
        {
            get { return warning; }
            set
            {
                warning = value;
                SetStyle();
            }
        }

        /// <summary>
        /// Chooses the style from both flags. Only ButtonActive has a separate warning style; every
        /// other Type maps to the same key with or without a warning, and ButtonActiveFailed uses
        /// the alarm style. FindResource throws if a key is missing from the resources in scope.
        /// </summary>
        private void SetStyle()
        {
            if (warning)
            {
                if (type == Types.ButtonActive)
                {
                    this.Button.Style = this.FindResource("Style_Button_Active_Warning") as Style;
                }
                else if (type == Types.ButtonActiveAnimated)
                {
                    this.Button.Style = this.FindResource("Style_Button_Active_Animated") as Style;
                }
                else if (type == Types.ButtonActiveDone)
                {
                    this.Button.Style = this.FindResource("Style_Button_Active_Done") as Style;
                }
                else if (type == Types.ButtonActiveDoneNoHover)
                {
                    this.Button.Style = this.FindResource("Style_Button_Active_Done_NoHover") as Style;
                }
                else if (type == Types.ButtonActiveDoneAnimated)
                {
                    this.Button.Style = this.FindResource("Style_Button_Active_Done_Animated") as Style;
                }
                else if (type == Types.ButtonActiveDisabled)
                {
                    this.Button.Style = this.FindResource("Style_Button_Active_Disabled") as Style;
                }
                else if (type == Types.ButtonActiveFailed)
                {
                    this.Button.Style = this.FindResource("Style_Button_Alarm") as Style;
                }
            }
            else
            {
                if (type == Types.ButtonActive)
                {
                    this.Button.Style = this.FindResource("Style_Button_Active") as Style;
                }
                else if (type == Types.ButtonActiveAnimated)
                {
                    this.Button.Style = this.FindResource("Style_Button_Active_Animated") as Style;
                }
                else if (type == Types.ButtonActiveDone)
                {
                    this.Button.Style = this.FindResource("Style_Button_Active_Done") as Style;
                }
                else if (type == Types.ButtonActiveDoneNoHover)
                {
                    this.Button.Style = this.FindResource("Style_Button_Active_Done_NoHover") as Style;
                }
                else if (type == Types.ButtonActiveDoneAnimated)
                {
                    this.Button.Style = this.FindResource("Style_Button_Active_Done_Animated") as Style;
                }
                else if (type == Types.ButtonActiveDisabled)
                {
                    this.Button.Style = this.FindResource("Style_Button_Active_Disabled") as Style;
                }
                else if (type == Types.ButtonActiveFailed)
                {
                    this.Button.Style = this.FindResource("Style_Button_Alarm") as Style;
                }
            }
        }

        /// <summary>
        /// Passes the inner Button's click on to UCEvents subscribers, with this control rather
        /// than the inner Button as sender.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            UCEventArgs myArgs = new UCEventArgs(UCEventArgs.UCEventsTypes.Button_Click);
            RaiseUCEvent(this, myArgs);
        }
    }
}
