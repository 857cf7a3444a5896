/*
 * A WPF page that holds an IO test control and two alert banners, and passes their clicks up to
 * the host. The constructor localises the page, sets the background from the app colour and hides
 * both alerts. The host then shows or hides each alert through the two status methods. On each
 * render the status element is placed near the right edge of the grid. Clicks from the child and
 * alert controls become MainWindowEventArgs requests raised through UCEvents.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Net.Sockets;
using System.Windows.Threading;
using System.Data.SqlTypes;
using VelleLia.FSIMonitor.Common;
using System.ComponentModel;

namespace VelleLia.FSIMonitor.ConfigApp {
/// Interaction logic for PageMain_IOTest.xaml
public partial class PageMain_IOTest : UserControl {

    public PageMain_IOTest() {

        InitializeComponent();

        // Culture is applied after InitializeComponent, so the elements built from the XAML
        // already exist when they are localised.
        CultureActiveHandler.Init();
        CultureActiveHandler.Apply(this);

        // The app-wide colour value is turned into a brush here, and the cast expects ConvertFrom
        // to return a Brush.
        BrushConverter converter = new BrushConverter(); gridMain.Background = (Brush)converter.ConvertFrom(App.ColourMainBg);

        // Both alerts start hidden until the host calls the status methods below.
        AlertLimitValue.Hide();
        AlertInternalError.Hide();

    }
    
    public void Init() {
       
    }

    public void AlertLimitValueStatus(bool show) {

            if (show == true) {
                // The limit alert is shown with an empty message, while the internal error alert
                // shows the text it is given.
                AlertLimitValue.Show(Alert.Types.AlarmWithLink, "", 0L);
            }
            else {
                AlertLimitValue.Hide();
            }
    }

    public void AlertInternalErrorStatus(bool show, string error) {

            if (show == true) {
                AlertInternalError.Show(AlertInternalError.Types.AlarmWithLink, error, 0L);
            }
            else {
                AlertInternalError.Hide();
            }
    }

    protected override void OnRender(DrawingContext drawingContext)
    {
      
       if (DesignerProperties.GetIsInDesignMode(this) == false) {

            double width = gridMain.ActualWidth;
            // The status element is taken to be 230 units wide: 213 of content plus 17 of spacing.
            const double widthStatus = 213.0 + 17.0;

            // The width never goes below 1024, so on a narrow grid the status keeps a fixed spot
            // instead of sliding left.
            if (width < 1024.0) {
                width = 1024.0;
            }

            // The left margin is the width minus 230. For example, a width of 800 is clamped to
            // 1024, which gives a margin of 794, and a width of 1280 gives 1050.
            status.Margin = new Thickness((width - widthStatus), 17.0, 0.0, 0.0);

            base.OnRender(drawingContext);

        }
    }
    
    private void pageMain_IOTest_Loaded(object sender, RoutedEventArgs e) {
    }

    #region Events

        public event UCEventHandler UCEvents;
        public delegate void UCEventHandler(object sender, MainWindow.MainWindowEventArgs e);

        private void RaiseUCEvent(object sender, MainWindow.MainWindowEventArgs e) {
            // The null check avoids a NullReferenceException when nothing has subscribed to
            // UCEvents.
            if (UCEvents != null) {                
                UCEvents(sender, e);
            }
        }

        /// <summary>
        /// Only the information link click is forwarded, as a configuration order request. Other
        /// child event types are ignored.
        /// </summary>
        private void IOTest_Event(object sender, IOTest.UCEventArgs e) {
            switch (e.Type) {
                case IOTest.UCEventArgs.UCEventsTypes.InformationHyperLink_Click:
                    MainWindow.MainWindowEventArgs args = new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.Menu_Configuration_Order);
                    RaiseUCEvent(this, args);
                    break;
            }
        }

        private void AlertLimitValue_Event(object sender, Alert.UCEventArgs e) {

                switch (e.Type) {
                    // Clicking the limit alert's link asks the host for the overview menu.
                    case Alert.UCEventArgs.UCEventsTypes.AlarmHyperLink_Click:

                        MainWindow.MainWindowEventArgs args = new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.Menu_Overview_Order);
                        RaiseUCEvent(this, args);
						
                        break;
                }
        }

        private void AlertInternalError_Event(object sender, AlertInternalError.UCEventArgs e) {

                switch (e.Type) {
                    // A reset click asks the host to reset the internal error, while a link click
                    // asks for the help menu.
                    case AlertInternalError.UCEventArgs.UCEventsTypes.AlarmReset_Click:

                        MainWindow.MainWindowEventArgs args1 = new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.AlertInternalError_Reset);
                        RaiseUCEvent(this, args1);

                        break;
                    case AlertInternalError.UCEventArgs.UCEventsTypes.AlarmHyperLink_Click:

                        MainWindow.MainWindowEventArgs args2 = new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.Menu_Help_Order);
                        RaiseUCEvent(this, args2);

                        break;
                }
        }
        #endregion
    }
}
