using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;


using Microsoft.Win32;

using System.Runtime;

using System.Reflection;


using System.Security;
using System.Security.Permissions;
using VelleLia.FSIMonitor.Common;
using VelleLia.FSIMonitor.ConfigApp.DBModel;



namespace VelleLia.FSIMonitor.ConfigApp
{
	public partial class Support : UserControl
	{
		#region private properties

		/// <summary>
		/// Set while the code itself changes the manual combo box, so the SelectionChanged events
		/// that causes are ignored instead of opening a manual.
		/// </summary>
		private Boolean comboBoxManual_Disabled = false;

		#endregion private properties
		#region constructor
		/// <summary>
		/// Init reads assembly metadata and the culture list, so it only runs outside the designer.
		/// </summary>
		public Support()
		{
			BrushConverter myBrushConverter = new BrushConverter();
			InitializeComponent();

			if (!DesignerProperties.GetIsInDesignMode(this))
			{
				Init();
			}
		}
		#endregion constructor

		#region public methods

		// Set the version information and load the manuals
		public void Init()
		{
			// set the version number
			TextBlockVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			// set the identifier
			string myFileVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion;
			// Only the last dot-separated part of ProductVersion is shown. For example,
			// "1.2.3.4567" shows "4567", and a version without dots is shown whole.
			string[] myFileVersionArray = myFileVersion.Split('.');
			string myFileVersionIdentifier = myFileVersionArray.Last();
			TextBlockIdentifier.Text = myFileVersionIdentifier;

			NonEditableTextBlockIdentifier.Text = "Identifier";

			// load all manuals
			comboBoxManual_Disabled = true;

			List<Cultures> myCultures = Cultures.GetAllCulturesByManual();

			// Each entry is listed by its CultureName.
			for (int i = 0; i < myCultures.Count; i++)
			{
				myCultures[i].DisplayText = myCultures[i].CultureName;
			}

			// Setting ItemsSource can raise SelectionChanged, which is why the flag is set around
			// it.
			ComboBoxManual.ComboBox.ItemsSource = myCultures;

			comboBoxManual_Disabled = false;
		}


		/// <summary>
		/// Shows the number read from the device. Shows "N/A" when there is no serial connection or
		/// the read returns non-zero.
		/// </summary>
		public void ReadProductTypeNumber()
		{
			Int32 myReadValueInt32 = 0;

			Int32 readResult = 0;

			if (App.SerialComConnected)
			{
				// read the product type number
				readResult = MainWindow.Instance.CurrentSerialCom.GetValue((byte)VelleLia.FSIMonitor.SerialCom.SerialHandler.Command.Read_Volatile_Data, (byte)VelleLia.FSIMonitor.SerialCom.Map.VolatileData.ProductTypeNumberLsb, out myReadValueInt32);

				// Only a return of 0 counts as success, and only then is the out value shown.
				if (readResult == 0)
				{
					TextBlockProductTypeNumber.Text = myReadValueInt32.ToString();
				}
				else
				{
					TextBlockProductTypeNumber.Text = "N/A";
				}
			}
			else
			{
				TextBlockProductTypeNumber.Text = "N/A";
			}
		}

		#endregion public methods

		#region events

		public delegate void UCEventHandler(object sender, PageMain_Configuration.ConfigurationEventArgs e);

		public event UCEventHandler UCEvents;

		private void RaiseUCEvent(object sender, PageMain_Configuration.ConfigurationEventArgs e)
		{
			if (UCEvents != null)
			{
				UCEvents(sender, e);
			}
		}

		/// <summary>
		/// Event is raised when the ComboBoxManual events triggers
		/// </summary>
		/// <param name="sender">object which triggered this event</param>
		/// <param name="e">event data</param>
		private void ComboBoxManual_UCEvent(object sender, CustomisedComboBox.UCEventArgs e)
		{
			// Reacts only to selections made by the user. The flag blocks selection changes caused
			// by the reset below.
			if (!comboBoxManual_Disabled && e.Type == CustomisedComboBox.UCEventArgs.UCEventsTypes.ComboBox_Selected)
			{
				CustomisedComboBox myCustomisedComboBox = (sender as CustomisedComboBox);
				Cultures myCulture = myCustomisedComboBox.ComboBox.SelectedItem as Cultures;
				if (myCulture != null)
				{
					// get the language rom the combobox
					String myManualSelection = myCulture.CultureCode;

					// open the manual file with the operating system
					String myFile = "Manual_" + myManualSelection + ".pdf";

					// Clearing the selection lets the same language be picked again later. The
					// flag keeps the clear from being handled as a new choice.
					comboBoxManual_Disabled = true;
					myCustomisedComboBox.ComboBox.SelectedIndex = -1;
					myCustomisedComboBox.ComboBox.IsDropDownOpen = false;

					// Lets the drop-down close and repaint before the viewer starts. This blocks
					// the UI thread for about 100 ms.
					DoEvents(100);

					try
					{
						Process myProcess = new Process();
						// The file name is relative to the working directory. The shell opens it
						// with the program associated with PDF files.
						myProcess.StartInfo.FileName = myFile;
						myProcess.Start();

						// Waits at most 100 ms. The viewer keeps running on its own afterwards.
						myProcess.WaitForExit(100);
					}
					catch (Exception ex) { EventLogHandler.Send(EventLogEntryType.Error, "Exception: " + ex.Message + " at\n" + ex.StackTrace); }

				}
			}

			// Cleared on every exit, including when the event was ignored.
			comboBoxManual_Disabled = false;
		}

		/// <summary>
		/// Runs queued dispatcher work down to Background priority, then sleeps the given number of
		/// milliseconds on the calling thread.
		/// </summary>
		public void DoEvents(Int32 i)
		{
			Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(delegate { }));
			System.Threading.Thread.Sleep(i);
		}

		#endregion events
	}

	public partial class IOTestHeader : UserControl
	{
		#region constructor
		public IOTestHeader()
		{
			BrushConverter myBrushConverter = new BrushConverter();
			InitializeComponent();

			// App.ColourMainBg must be a string BrushConverter accepts, otherwise construction
			// throws.
			gridMain.Background = (Brush)myBrushConverter.ConvertFrom(App.ColourMainBg);

			if (!DesignerProperties.GetIsInDesignMode(this))
			{

			}
		}
		#endregion constructor
	}

	// Alert
	public partial class Alert : UserControl
	{
		#region private properties

		private System.Timers.Timer timerHide;

		#endregion private properties

		#region public enum
		public enum Types
		{
			Success,
			Information,
			InformationWithLink,
			Warning,
			Alarm,
			AlarmWithLink,
		}
		#endregion public enum
		#region constructor
		public Alert()
		{
			InitializeComponent();

			// Initializes timerHide
			timerHide = new System.Timers.Timer();
			// One-shot timer: each Show with seconds above zero arms it for a single hide.
			timerHide.AutoReset = false;
			timerHide.Enabled = false;
			timerHide.Elapsed += OnTimerHide;

			if (!DesignerProperties.GetIsInDesignMode(this))
			{
			}
		}
		#endregion constructor

		#region public methods

		/// <summary>
		/// Called when ch want to show an alert to the user.
		/// </summary>
		/// <param name="myType">set the type of information</param>
		/// <param name="myText">the text to display</param>
		/// <param name="seconds">the time in seconds after with the alert will be hidden automatically</param>
		public void Show(Types myType, string myText, Int64 seconds = 0)
		{
			BrushConverter myBrushConverter = new BrushConverter();

			// Only one alert type is visible at a time, so every part is hidden before the chosen
			// one is shown.
			HideAll();

			// Check which type should be displayed, and show it
			switch (myType)
			{
				case Types.Success:
					gridAlert.Background = (Brush)myBrushConverter.ConvertFrom(App.ColourAlertSuccessBg);

					TypeSuccess.Visibility = Visibility.Visible;
					TypeSuccessHeader.Visibility = Visibility.Visible;
					TypeSuccessText.Visibility = Visibility.Visible;
					break;
				case Types.Information:
					gridAlert.Background = (Brush)myBrushConverter.ConvertFrom(App.ColourAlertInformationBg);

					TypeInformation.Visibility = Visibility.Visible;
					TypeInformationHeader.Visibility = Visibility.Visible;
					TypeInformationText.Visibility = Visibility.Visible;
					break;
				case Types.InformationWithLink:
					gridAlert.Background = (Brush)myBrushConverter.ConvertFrom(App.ColourAlertInformationBg);

					TypeInformation.Visibility = Visibility.Visible;
					TypeInformationHeader.Visibility = Visibility.Visible;
					TypeInformationWithLinkText.Visibility = Visibility.Visible;
					break;
				case Types.Warning:
					gridAlert.Background = (Brush)myBrushConverter.ConvertFrom(App.ColourAlertWarningBg);

					TypeWarning.Visibility = Visibility.Visible;
					TypeWarningHeader.Visibility = Visibility.Visible;
					TypeWarningText.Visibility = Visibility.Visible;
					break;
				case Types.Alarm:
					gridAlert.Background = (Brush)myBrushConverter.ConvertFrom(App.ColourAlertAlarmBg);

					TypeAlarm.Visibility = Visibility.Visible;
					TypeAlarmHeader.Visibility = Visibility.Visible;
					TypeAlarmText.Visibility = Visibility.Visible;
					break;
				case Types.AlarmWithLink:
					gridAlert.Background = (Brush)myBrushConverter.ConvertFrom(App.ColourAlertAlarmBg);

					TypeAlarm.Visibility = Visibility.Visible;
					TypeAlarmHeader.Visibility = Visibility.Visible;
					TypeAlarmWithLinkText.Visibility = Visibility.Visible;
					break;
			}

			// If there is text to display, show it
			if (myText != "")
			{
				// The text is translated, and the untranslated key is kept in Tag. The link
				// variants show it as their link. With empty text, the previous text stays.
				TypeSuccessText.Text = CultureHandler.GetText(myText);
				TypeSuccessText.Tag = myText;
				TypeInformationText.Text = CultureHandler.GetText(myText);
				TypeInformationText.Tag = myText;
				TypeWarningText.Text = CultureHandler.GetText(myText);
				TypeWarningText.Tag = myText;
				TypeAlarmText.Text = CultureHandler.GetText(myText);
				TypeAlarmText.Tag = myText;
				TypeInformationLinkText.Text = CultureHandler.GetText(myText);
				TypeInformationLinkText.Tag = myText;
				TypeAlarmLinkText.Text = CultureHandler.GetText(myText);
				TypeAlarmLinkText.Tag = myText;
			}

			this.Visibility = Visibility.Visible;

			// If timer should be set, set it and start
			if (seconds > 0)
			{
				// Seconds are converted to milliseconds, so 5 gives 5000. With zero or less the
				// alert stays until hidden, but a timer armed by an earlier call still fires.
				timerHide.Interval = seconds * 1000;
				timerHide.Enabled = true;
			}
		}

		/// <summary>
		/// Hides the current alert
		/// </summary>
		public void Hide()
		{
			// Hidden rather than Collapsed, so the control keeps its layout space.
			this.Visibility = Visibility.Hidden;
		}

		#endregion public methods

		#region private methods

		/// <summary>
		/// Hides all types of visible alerts
		/// </summary>
		private void HideAll()
		{
			TypeSuccess.Visibility = Visibility.Hidden;
			TypeInformation.Visibility = Visibility.Hidden;
			TypeWarning.Visibility = Visibility.Hidden;
			TypeAlarm.Visibility = Visibility.Hidden;

			TypeSuccessHeader.Visibility = Visibility.Hidden;
			TypeInformationHeader.Visibility = Visibility.Hidden;
			TypeWarningHeader.Visibility = Visibility.Hidden;
			TypeAlarmHeader.Visibility = Visibility.Hidden;

			TypeSuccessText.Visibility = Visibility.Hidden;
			TypeInformationText.Visibility = Visibility.Hidden;
			TypeWarningText.Visibility = Visibility.Hidden;
			TypeAlarmText.Visibility = Visibility.Hidden;

			TypeInformationWithLinkText.Visibility = Visibility.Hidden;
			TypeAlarmWithLinkText.Visibility = Visibility.Hidden;
		}

		#endregion private methods

		#region events

		// Triggers when event should be sent to parent
		#region ch outgoing events

		public class UCEventArgs : EventArgs
		{
			public UCEventsTypes Type = UCEventsTypes.NotDefined;

			public UCEventArgs(UCEventsTypes myType)
			{
				Type = myType;
			}

			public enum UCEventsTypes
			{
				InformationHyperLink_Click,
				AlarmHyperLink_Click,
				NotDefined,
			}
		}

		public delegate void UCEventHandler(object sender, UCEventArgs e);

		public event UCEventHandler UCEvents;

		private void RaiseUCEvent(object sender, UCEventArgs e)
		{
			if (UCEvents != null)
			{
				UCEvents(sender, e);
			}
		}

		#endregion ch outgoing events

		/// <summary>
		/// Triggers when the time set by operator (timerHide.Interval) has elapsed
		/// </summary>
		/// <param name="source">object which triggered this event</param>
		/// <param name="e">event data</param>
		private void OnTimerHide(Object source, System.Timers.ElapsedEventArgs e)
		{
			// Stop timer and hide control
			timerHide.Enabled = false;

			// Elapsed fires on a thread-pool thread, so hiding is marshalled to the UI thread.
			this.Dispatcher.BeginInvoke((Action)(() =>
			{
				Hide();
			}));
		}

		/// <summary>
		/// Is called when text of information with link triggers a event
		/// </summary>
		/// <param name="sender">object which triggered this event</param>
		/// <param name="e">event data</param>
		private void InformationHyperLink_Click(object sender, RoutedEventArgs e)
		{
			// Parents tell the two links apart only by the event type.
			UCEventArgs myUCEventArgs = new UCEventArgs(UCEventArgs.UCEventsTypes.InformationHyperLink_Click);
			RaiseUCEvent(this, myUCEventArgs);


		}

		/// <summary>
		/// Is called when text of alarm with link triggers a event
		/// </summary>
		/// <param name="sender">object which triggered this event</param>
		/// <param name="e">event data</param>
		private void AlarmHyperLink_Click(object sender, RoutedEventArgs e)
		{
			UCEventArgs myUCEventArgs = new UCEventArgs(UCEventArgs.UCEventsTypes.AlarmHyperLink_Click);
			RaiseUCEvent(this, myUCEventArgs);
		}
		#endregion events
	}

}
