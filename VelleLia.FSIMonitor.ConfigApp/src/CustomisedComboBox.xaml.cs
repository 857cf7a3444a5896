/*
 * Wraps a ComboBox and a warning TextBlock in a user control. It passes selection changes and
 * drop-down closes to listeners as UCEvents tagged with a type. The Warning property swaps both
 * controls between normal and warning styles, and the warning text is visible only in the warning
 * state. Keyboard focus that reaches the inner combo box is passed on to the next element, or to
 * the previous one after Shift+Tab, using a flag that is shared by every instance.
 */
namespace VelleLia.FSIMonitor.ConfigApp
{
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	
	public partial class CustomisedComboBox : UserControl
	{
		public class UCEventArgs : EventArgs
		{
			public enum UCEventsTypes
			{
				ComboBox_Selected,
				ComboBox_DropDownClosed,

				NotDefined
			};

			public UCEventsTypes Type = UCEventsTypes.NotDefined;

			public UCEventArgs(UCEventsTypes myType)
			{
				Type = myType;
			}
		}

		public delegate void UCEventHandler(object sender, UCEventArgs e);

		/// <summary>
		/// This flag is static, so a Shift+Tab pressed in one instance's combo box decides the
		/// focus direction for whichever instance next receives focus.
		/// </summary>
		private static bool backTABEnabled = false;
		private bool setFocus = false;
		private bool warning = false;
		private bool enabled = false;
		
		public CustomisedComboBox()
		{
			new System.Windows.Media.BrushConverter();

			InitializeComponent();
		}

		#region Properties

		/// <summary>
		/// Assigning any value, true or false, calls Focus on the inner combo box.
		/// </summary>
		public bool SetFocus
		{
			set
			{
				setFocus = value;
				ComboBox.Focus();
			}
		}

		public double ComboBoxWidth
		{
			get
			{
				return ComboBox.Width;
			}
			set
			{
				ComboBox.Width = value;
			}
		}

		public double ComboBoxMinWidth
		{
			get
			{
				return ComboBox.MinWidth;
			}
			set
			{
				ComboBox.MinWidth = value;
			}
		}

		public double ComboBoxMaxWidth
		{
			get
			{
				return ComboBox.MaxWidth;
			}
			set
			{
				ComboBox.MaxWidth = value;
			}
		}

		public double ComboBoxHeight
		{
			get
			{
				return ComboBox.Height;
			}
			set
			{
				ComboBox.Height = value;
			}
		}

		public string TextBlockText
		{
			get
			{
				return TextBlock.Text;
			}
			set
			{
				TextBlock.Text = value;
			}
		}

		public bool Warning
		{
			get
			{
				return warning;
			}
			set
			{
				warning = value;

				SetStyle();
			}
		}

		/// <summary>
		/// The getter returns the last value assigned here, starting at false whatever the combo
		/// box's own IsEnabled is.
		/// </summary>
		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;

				ComboBox.IsEnabled = enabled;
			}
		}

		#endregion

		/// <summary>
		/// FindResource throws if a key cannot be found, so all four style keys must resolve from
		/// this control's resources or an ancestor's.
		/// </summary>
		private void SetStyle()
		{
			if (warning)
			{
				TextBlock.Visibility = Visibility.Visible;
				TextBlock.Style = FindResource("Style_TextBlock_Warning") as Style;
				ComboBox.Style = FindResource("Style_ComboBox_Warning") as Style;
			}
			else
			{
				TextBlock.Visibility = Visibility.Collapsed;
				TextBlock.Style = FindResource("Style_TextBlock") as Style;
				ComboBox.Style = FindResource("Style_ComboBox") as Style;
			}
		}

		public event UCEventHandler UCEvents;

		/// <summary>
		/// The event is always raised with this control as its sender, whatever sender is passed
		/// in.
		/// </summary>
		private void RaiseUCEvent(object sender, UCEventArgs e)
		{
			if (UCEvents != null)
			{
				UCEvents(this, e);
			}
		}

		private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			UCEventArgs myArgs = new UCEventArgs(UCEventArgs.UCEventsTypes.ComboBox_Selected);
			RaiseUCEvent(this, myArgs);
		}

		private void ComboBox_DropDownClosed(object sender, EventArgs e)
		{
			UCEventArgs myArgs = new UCEventArgs(UCEventArgs.UCEventsTypes.ComboBox_DropDownClosed);
			RaiseUCEvent(this, myArgs);
		}

		private void OnGotFocus(object sender, RoutedEventArgs e)
		{
			TraversalRequest tFocus = new TraversalRequest(FocusNavigationDirection.Next);
			TraversalRequest tFocusBack = new TraversalRequest(FocusNavigationDirection.Previous);
			UIElement el = Keyboard.FocusedElement as UIElement;

			// When the focused element is a ComboBox, focus moves past it in the direction chosen
			// by the last key press, and the flag is then reset so that the next move goes
			// forward.
			if (el != null)
			{
				if (el is ComboBox)
				{
					if (backTABEnabled == false)
					{
						el.MoveFocus(tFocus);
					}
					else
					{
						el.MoveFocus(tFocusBack);
						backTABEnabled = false;
					}
				}
			}
		}

		private void ComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Shift+Tab sets the flag, and any other key clears it, so the flag reflects only
			// the most recent key press.
			if (e.Key == Key.Tab && (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
			{
				backTABEnabled = true;
			}
			else
			{
				backTABEnabled = false;
			}
		}
	}
}
