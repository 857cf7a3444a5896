/*
 * A WPF user control that shows a row of step buttons (Back, Next, Cancel, Export, Exit) and
 * relays their clicks to a host. Each Show* property stores a flag and shows or hides the matching
 * button. Each click handler wraps its button's event type in a ConfigurationEventArgs and raises
 * it through UCEvents, so the host handles all five buttons with one subscription.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace VelleLia.FSIMonitor.ConfigApp {
	/// <summary>
	/// Interaction logic for ConfigurationStepButtons.xaml
	/// </summary>
	public partial class ConfigurationStepButtons : UserControl {
		/// <summary>
		/// These initial values only back the getters. Until a setter runs, each button keeps the
		/// visibility set in its markup.
		/// </summary>
		private bool showNext = true;
		private bool showBack = true;
		private bool showCancel = true;
		private bool showExport = false;
		private bool showExit = false;

		public ConfigurationStepButtons() {
			this.InitializeComponent();
			DesignerProperties.GetIsInDesignMode(this);
		}

		#region Properties
		public bool ShowNext {
			get { return showNext; }
			set {
				showNext = value;

				// Hidden, unlike Collapsed, keeps the button's layout space, so the remaining
				// buttons stay in place when one is hidden.
				if (value == true) ButtonNext.Visibility = Visibility.Visible;
				else ButtonNext.Visibility = Visibility.Hidden;
			}
		}

		public bool ShowBack {
			get { return showBack; }
			set {
				showBack = value;

				if (value == true) ButtonBack.Visibility  = Visibility.Visible;
				else ButtonBack.Visibility  = Visibility.Hidden;
			}
		}

		public bool ShowCancel {
			get { return showCancel; }
			set {
				showCancel = value;

				if (value == true) ButtonCancel.Visibility  = Visibility.Visible;
				else ButtonCancel.Visibility  = Visibility.Hidden;
			}
		}

		public bool ShowExport {
			get { return showExport; }
			set {
				showExport = value;

				if (value == true) ButtonExport.Visibility  = Visibility.Visible;
				else ButtonExport.Visibility  = Visibility.Hidden;
			}
		}

		public bool ShowExit {
			get { return showExit; }
			set {
				showExit = value;

				if (value == true) ButtonExit.Visibility  = Visibility.Visible;
				else ButtonExit.Visibility  = Visibility.Hidden;
			}
		}

		#endregion

		#region Events
		public delegate void UCEventHandler(object sender, PageMain_Configuration.ConfigurationEventArgs e);
		public event UCEventHandler UCEvents;

		private void RaiseUCEvent(object sender, PageMain_Configuration.ConfigurationEventArgs e) {
			// When no handler is attached, a click does nothing.
			if (UCEvents != null) UCEvents(sender, e);
		}

		private void ButtonBack_Click(object sender, RoutedEventArgs e) {
			// The click handlers differ only in the event type they pass, and every one passes 0
			// as the second argument. The control, not the inner button, is passed as sender, so
			// subscribers see which step-button control fired.
			PageMain_Configuration.ConfigurationEventArgs args = new PageMain_Configuration.ConfigurationEventArgs(PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.ButtonBack_Clicked, 0);
			RaiseUCEvent(this, args);
		}

		private void ButtonNext_Click(object sender, RoutedEventArgs e) {
			PageMain_Configuration.ConfigurationEventArgs args = new PageMain_Configuration.ConfigurationEventArgs(PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.ButtonNext_Clicked, 0);
			RaiseUCEvent(this, args);
		}

		private void ButtonCancel_Click(object sender, RoutedEventArgs e) {
			PageMain_Configuration.ConfigurationEventArgs args = new PageMain_Configuration.ConfigurationEventArgs(PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.ButtonCancel_Clicked, 0);
			RaiseUCEvent(this, args);
		}

		private void ButtonExport_Click(object sender, RoutedEventArgs e) {
			PageMain_Configuration.ConfigurationEventArgs args = new PageMain_Configuration.ConfigurationEventArgs(PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.ButtonExport_Clicked, 0);
			RaiseUCEvent(this, args);
		}

		private void ButtonExit_Click(object sender, RoutedEventArgs e) {
			PageMain_Configuration.ConfigurationEventArgs args = new PageMain_Configuration.ConfigurationEventArgs(PageMain_Configuration.ConfigurationEventArgs.ConfigurationEventsTypes.ButtonExit_Clicked, 0);
			RaiseUCEvent(this, args);
		}
		#endregion
	}
}
