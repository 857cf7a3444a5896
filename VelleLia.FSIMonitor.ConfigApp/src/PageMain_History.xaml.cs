using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public partial class PageMain_History : UserControl
    {
        /// <summary>
        /// Eventklasse f체r die eigenen Events
        /// </summary>
        public delegate void UCEventHandler(Object sender, MainWindow.MainWindowEventArgs e);

        private UCEventHandler _UCEvents;

        /// <summary>
        /// Eigenes Event, f체r die MainWindows
        /// </summary>
        public event UCEventHandler UCEvents
        {
            add { this._UCEvents += value; }
            remove { this._UCEvents -= value; }
        }

        /// <summary>
        /// Alle Events werden 체ber dieses Event an MainWindow weitergeleitet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RaiseUCEvent(object sender, MainWindow.MainWindowEventArgs e)
        {
            if (this._UCEvents != null)
                this._UCEvents(sender, e);
        }

        #region Constructor

        public PageMain_History()
        {
            BrushConverter bc = new BrushConverter();

            InitializeComponent();

            this.gridMain.Background = (Brush)bc.ConvertFrom(App.ColourMainBg);

            AlertLimitValue.Hide();
            AlertInternalError.Hide();
        }

        #endregion

        #region Alert

        /// <summary>
        /// Einblenden
        /// </summary>
        public void AlertLimitValueStatus(Boolean show)
        {
            if (show == true)
            {
                AlertLimitValue.Show(Alert.Types.AlarmWithLink, "", 0);
            }
            else
            {
                AlertLimitValue.Hide();
            }
        }

        /// <summary>
        /// Einblenden
        /// </summary>
        public void AlertInternalErrorStatus(Boolean show, string error)
        {
            if (show == true)
            {
                AlertInternalError.Show(AlertInternalError.Types.AlarmWithLink, error, 0);
            }
            else
            {
                AlertInternalError.Hide();
            }
        }

        /// <summary>
        /// Event von Innen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlertLimitValue_Event(object sender, Alert.UCEventArgs e)
        {
            if (e.Type == Alert.UCEventArgs.UCEventsTypes.AlarmHyperLink_Click)
            {
                MainWindow.MainWindowEventArgs eventArgs = 
                    new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.Menu_Overview_Order);

                RaiseUCEvent(this, eventArgs);
            }
        }

        /// <summary>
        /// Event von Innen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlertInternalError_Event(object sender, AlertInternalError.UCEventArgs e)
        {
            if (e.Type == AlertInternalError.UCEventArgs.UCEventsTypes.AlarmReset_Click)
            {
                MainWindow.MainWindowEventArgs eventArgs =
                    new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.AlertInternalError_Reset);

                RaiseUCEvent(this, eventArgs);
            }
            else if(e.Type == AlertInternalError.UCEventArgs.UCEventsTypes.AlarmHyperLink_Click)
            {
                MainWindow.MainWindowEventArgs eventArgs =
                    new MainWindow.MainWindowEventArgs(MainWindow.MainWindowEventArgs.MainWindowEventsTypes.Menu_Help_Order);

                RaiseUCEvent(this, eventArgs);
            }
        }

        #endregion

        #region Render

        /// <summary>
        /// Wird aufgerufen, wenn:
        ///       das Programm zum ersten mal eine Seite anzeigt
        /// 
        /// Der m체ssen die Menus positioniert werden.
        /// 
        /// </summary>
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            if (DesignerProperties.GetIsInDesignMode(this) == false)
            {
                double width = gridMain.ActualWidth;
                double status_x = 230;

                // Die Menus sollen immer am rechten Rand sein
                if (width < 1024)
                {
                    width = 1024;
                }

                // Alarm am rechten aber etwas nach rechts versetzt positionieren
                status.Margin = new Thickness(width - status_x, 17, 0, 0);

                base.OnRender(drawingContext);
            }
        }

        #endregion
    }
}
