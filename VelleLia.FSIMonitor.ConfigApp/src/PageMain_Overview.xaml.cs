/*
 * Hosts the overview page. At construction it sets its background and applies culture text; when
 * loaded it refreshes the active overview. On render it keeps the status element placed near the
 * right edge, and it turns the overview control's link clicks into main-window navigation orders
 * raised through UCEvents.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.ComponentModel;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaction logic for PageMain_Overview.xaml
    /// </summary>
    public partial class PageMain_Overview : UserControl
    {
        public event UCEventHandler UCEvents;
        public delegate void UCEventHandler(object sender, MainWindow.MainWindowEventArgs e);

        #region Constructor
        public PageMain_Overview()
        {
            BrushConverter bc = new BrushConverter();

            InitializeComponent();

            // Init runs before Apply, and both run after InitializeComponent, so this control's
            // XAML content already exists when it is passed in.
            CultureActiveHandler.Init();
            CultureActiveHandler.Apply(this);

            gridMain.Background = (Brush)bc.ConvertFrom(VelleLia.FSIMonitor.ConfigApp.App.ColourMainBg);
        }
        #endregion
        #region Init
        public void Init()
        {
        }
        #endregion

        #region OnRender
        protected override void OnRender(DrawingContext drawingContext)
        {
            
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // The left margin is the grid width, floored at 1024, minus 230: an 800-wide grid
                // gives 794, a 1400-wide grid gives 1170.
                double position = gridMain.ActualWidth;
                double positionSizeChange = 230;
                if (position < 1024)
                {
                    position = 1024;
                }
                
                status.Margin = new Thickness(position - positionSizeChange, 17, 0, 0);

                
                // Base rendering is skipped in the designer, together with the margin update.
                base.OnRender(drawingContext);
                
            }
        }
        #endregion

        #region pageMain_Overview_Loaded
        /// <summary>
        /// Same ReadIfProduction call that the header makes on an overview click, here run once the
        /// page loads.
        /// </summary>
        private void pageMain_Overview_Loaded(object sender, RoutedEventArgs e)
        {
            overviewActive.ReadIfProduction();
        }
        #endregion

        #region RaiseUCEvent
        /// <summary>
        /// Always sends this control as the sender; without subscribers the navigation order is
        /// dropped.
        /// </summary>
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
        #region Overview_Event
        /// <summary>
        /// The no-configuration link leads to Configuration and the alarm link to Help through
        /// the main window. Header show and hide are handled locally.
        /// </summary>
        private void Overview_Event(object sender, OverviewActive.UCEventArgs e)
        {
            if (e.Type == OverviewActive.UCEventArgs.UCEventsTypes.InformationHyperLink_Click)
            {
                MainWindow.MainWindowEventArgs e2 = new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.Menu_Configuration_Order);
                RaiseUCEvent(this, e2);
            }
            else if (e.Type == OverviewActive.UCEventArgs.UCEventsTypes.AlarmHyperLink_Click)
            {
                MainWindow.MainWindowEventArgs e2 = new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.Menu_Help_Order);
                RaiseUCEvent(this, e2);
            }
            else if (e.Type == OverviewActive.UCEventArgs.UCEventsTypes.HideHeader_Order)
            {
                // Tag is set together with Text, to the same value in both header branches.
                overviewHeader.TextBlockHeader.Text = "";
                overviewHeader.TextBlockHeader.Tag = "";
            }
            else if (e.Type == OverviewActive.UCEventArgs.UCEventsTypes.ShowHeader_Order)
            {
                overviewHeader.TextBlockHeader.Text = CultureHandler.GetText("Overview of current status and settings");
                overviewHeader.TextBlockHeader.Tag = CultureHandler.GetText("Overview of current status and settings");
            }
        }
        #endregion

    }
}
