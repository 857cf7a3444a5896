/*
 * A WPF page shows two alert panels, one for a limit value and one for internal errors, and places
 * a status element near the right edge. Both panels start hidden, and callers show or hide them
 * through the two status methods. Clicks inside the panels become MainWindowEventArgs requests,
 * which are passed on through the UCEvents event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System.Resources;
using VelleLia.FSIMonitor.SerialCom;
using VelleLia.FSIMonitor.Common;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaction logic for PageMain_Support.xaml
    /// </summary>
    public partial class PageMain_Support : UserControl
    {
        public delegate void UCEventHandler(object sender, MainWindow.MainWindowEventArgs e);
        public event UCEventHandler UCEvents;

        void RaiseUCEvent(object sender, MainWindow.MainWindowEventArgs e)
        {
            // With no subscribers the event is null, so it is only invoked when a handler is
            // attached.
            if (UCEvents != null)
                UCEvents(sender, e);
        }
        //=====================================================================
        public PageMain_Support()
        {
            System.Windows.Media.BrushConverter brush = new System.Windows.Media.BrushConverter();
            InitializeComponent();

            // This runs after InitializeComponent because gridMain is created there; the converter
            // turns the App.ColourMainBg value into a Brush.
            gridMain.Background = (Brush)brush.ConvertFrom(App.ColourMainBg);
            // Both alerts stay hidden until a caller asks for them.
            AlertLimitValue.Hide();
            AlertInternalError.Hide();

        }
        //=====================================================================
        public void AlertLimitValueStatus(Boolean show)
        {
            if (show == true) {
                // The limit alert is shown with empty message text.
                AlertLimitValue.Show(Alert.Types.AlarmWithLink, "", 0L);
            }
            else {
                AlertLimitValue.Hide();
            }

        }
        //=====================================================================
        public void AlertInternalErrorStatus(Boolean show, String error)
        {
            if (show == true) {
                // Unlike the limit alert, this one shows the caller's error text.
                AlertInternalError.Show(AlertInternalError.Types.AlarmWithLink, error, 0L);
            }
            else {
                AlertInternalError.Hide();
            }

        }
        //=====================================================================
        protected override void OnRender(DrawingContext drawingContext)
        {
            // In the designer this method does nothing, not even the base render.
            if (DesignerProperties.GetIsInDesignMode(this) == false) {
                double gridWidth = gridMain.ActualWidth;
                double statusWidth = 230;

                // The width is never taken as less than 1024. A grid 800 wide gives a left margin
                // of 1024 - 230 = 794, and a grid 1280 wide gives 1050.
                if (gridWidth < 1024) {
                    gridWidth = 1024;
                }

                status.Margin = new Thickness(gridWidth - statusWidth, 17, 0, 0);

                base.OnRender(drawingContext);
            }
        }

        //=====================================================================
        private void AlertLimitValue_Event(object sender, Alert.UCEventArgs e)
        {
            // Only a hyperlink click is handled, and it asks the main window for the overview
            // menu; other alert events are ignored.
            if (e.Type == Alert.UCEventArgs.UCEventsTypes.AlarmHyperLink_Click) {
                MainWindow.MainWindowEventArgs eventUC = new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.Menu_Overview_Order);
                RaiseUCEvent(this, eventUC);
            }
        }
        //=====================================================================
        private void AlertInternalError_Event(object sender, AlertInternalError.UCEventArgs e)
        {
            // A reset click asks for an internal-error reset and a hyperlink click asks for help;
            // any other event type is ignored.
            if (e.Type == AlertInternalError.UCEventArgs.UCEventsTypes.AlarmReset_Click) {
                MainWindow.MainWindowEventArgs eventUC = new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.AlertInternalError_Reset);
                RaiseUCEvent(this, eventUC);
            }
            else
                if (e.Type == AlertInternalError.UCEventArgs.UCEventsTypes.AlarmHyperLink_Click) {
                    MainWindow.MainWindowEventArgs eventUC = new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.Menu_Help_Order);
                    RaiseUCEvent(this, eventUC);
                }
        }
    }
}
