/*
 * Hosts the safety page. Two alert controls start hidden and are shown or hidden by the public
 * status methods, and the status element is placed near the right edge on render. Clicks inside
 * the alerts become main-window orders raised through UCEvents.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaction logic for PageMain_Safety.xaml
    /// </summary>
    public partial class PageMain_Safety : UserControl
    {
        public event UCEventHandler UCEvents;
        public delegate void UCEventHandler(object sender, MainWindow.MainWindowEventArgs e);

        #region Constructor
        public PageMain_Safety()
        {
            BrushConverter bc = new BrushConverter();

            InitializeComponent();

            gridMain.Background = (Brush)bc.ConvertFrom(VelleLia.FSIMonitor.ConfigApp.App.ColourMainBg);

            //AlertLimitValue
            AlertLimitValue.Hide();
            // The internal-error alert starts hidden as well; callers show it through
            // AlertInternalErrorStatus.
            AlertInternalError.Hide();
        }
        #endregion

        #region AlertLimitValueStatus
        /// <summary>
        /// True shows the limit-value alert as an alarm with a link, passing empty text and 0 as
        /// its last argument; false hides it.
        /// </summary>
        public void AlertLimitValueStatus(bool show)
        {
            if (show)
                AlertLimitValue.Show(Alert.Types.AlarmWithLink, "", 0);
            else
                AlertLimitValue.Hide();
        }
        #endregion

        #region AlertInternalErrorStatus
        /// <summary>
        /// The error text is passed on only when showing; hiding ignores it.
        /// </summary>
        public void AlertInternalErrorStatus(bool show, string error)
        {
            // The fully qualified name reaches the AlertInternalError type's Types enum rather
            // than the member of the same name.
            if (show)
                this.AlertInternalError.Show(VelleLia.FSIMonitor.ConfigApp.AlertInternalError.Types.AlarmWithLink, error, 0);
            else
                this.AlertInternalError.Hide();
        }
        #endregion

        #region OnRender
        protected override void OnRender(DrawingContext drawingContext)
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Same placement as the overview page: width floored at 1024, minus 230, so the
                // margin never drops below 794.
                double position = gridMain.ActualWidth;
                double positionSizeChange = 230;
                if (position < 1024)
                {
                    position = 1024;
                }

                status.Margin = new Thickness(position - positionSizeChange, 17, 0, 0);

                base.OnRender(drawingContext);
            }
        }
        #endregion

        #region RaiseUCEvent
        private void RaiseUCEvent(object sender, MainWindow.MainWindowEventArgs e)
        {
            // Copy to a temporary variable to be thread-safe.
            UCEventHandler UCEvent = UCEvents;
            if (UCEvent != null)
            {
                UCEvent(this, e);
            }
        }
        #endregion

        #region AlertLimitValue_Event
        /// <summary>
        /// The limit-value alert's link leads back to the overview page; other event types are
        /// ignored.
        /// </summary>
        private void AlertLimitValue_Event(object sender, Alert.UCEventArgs e)
        {
            if (e.Type == Alert.UCEventArgs.UCEventsTypes.AlarmHyperLink_Click)
            {
                MainWindow.MainWindowEventArgs e2 = new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.Menu_Overview_Order);
                RaiseUCEvent(this, e2);
            }
        }
        #endregion

        #region AlertInternalError_Event
        private void AlertInternalError_Event(object sender, AlertInternalError.UCEventArgs e)
        {
            // Reset asks the main window to clear the internal error, while the link opens help;
            // any other type raises nothing.
            if (e.Type == AlertInternalError.UCEventArgs.UCEventsTypes.AlarmReset_Click)
            {
                MainWindow.MainWindowEventArgs e2 = new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.AlertInternalError_Reset);
                RaiseUCEvent(this, e2);
            }
            else if (e.Type == AlertInternalError.UCEventArgs.UCEventsTypes.AlarmHyperLink_Click)
            {
                MainWindow.MainWindowEventArgs e2 = new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.Menu_Help_Order);
                RaiseUCEvent(this, e2);
            }
        }
        #endregion
    }
}
