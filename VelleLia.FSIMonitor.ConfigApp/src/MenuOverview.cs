/*
 * Provides a menu entry that shows one of three looks (normal, hover, active) by changing its
 * background, text colour and icon, and reports clicks to subscribers of UCEvents. The Selected
 * property switches between the active and normal looks. The mouse enter and leave handlers apply
 * hover and normal only while the entry is not selected. A mouse-up raises Menu_Overview_Clicked
 * but leaves Selected unchanged, so a listener must set Selected itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public partial class MenuOverview : MenuItemBase
    {
        public class UCEventArgs : EventArgs
        {
            public enum UCEventsTypes
            {
                Menu_Overview_Clicked,
                NotDefined
            }

            /// <summary>
            /// Stays NotDefined unless the constructor is given another value.
            /// </summary>
            public UCEventsTypes Type = UCEventsTypes.NotDefined;

            public UCEventArgs(UCEventsTypes myType)
            {
                Type = myType;
            }
        }

        /// <summary>
        /// Each constructor call overwrites this, so GetInstance returns the most recently created
        /// entry, or null before any is created.
        /// </summary>
        private static MenuOverview instance = null;

        /// <summary>
        /// Also read by the mouse enter and leave handlers to keep the active look while the
        /// pointer moves over the entry.
        /// </summary>
        private bool selected = false;

        public MenuOverview()
        {
            instance = this;

            this.InitializeComponent();
            // Must follow InitializeComponent because SetAppearance writes to the named elements
            // gridOverview, TextBlockOverview and ImageOverview, which exist only after it.
            this.SetAppearance(MenuItemAppearance.Normal);
        }

        public static MenuOverview GetInstance()
        {
            return instance;
        }

        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                // Redraws on every assignment, even when the value does not change.
                selected = value;
                if (selected) { this.SetAppearance(MenuItemAppearance.Active); }
                else { this.SetAppearance(MenuItemAppearance.Normal); }
            }
        }

        /// <summary>
        /// Colours come from App colour strings parsed by BrushConverter. Normal and Hover share
        /// one icon and only Active swaps it. Any other enum value leaves the current look as it
        /// is.
        /// </summary>
        private void SetAppearance(MenuItemAppearance appearance)
        {
            System.Windows.Media.BrushConverter bc = new System.Windows.Media.BrushConverter();

            switch (appearance)
            {
                case MenuItemAppearance.Normal:
                    gridOverview.Background = (System.Windows.Media.Brush)bc.ConvertFrom(App.ColourMenuBg);
                    TextBlockOverview.Foreground = (System.Windows.Media.Brush)bc.ConvertFrom(App.ColourMenuFg);
                    ImageOverview.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("\\VelleLia.FSIMonitor.ConfigApp;component\\Images\\i_Overview.png", UriKind.Relative));
                    break;
                case MenuItemAppearance.Hover:
                    gridOverview.Background = (System.Windows.Media.Brush)bc.ConvertFrom(App.ColourMenuBg_Hover);
                    TextBlockOverview.Foreground = (System.Windows.Media.Brush)bc.ConvertFrom(App.ColourMenuFg_Hover);
                    ImageOverview.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("\\VelleLia.FSIMonitor.ConfigApp;component\\Images\\i_Overview.png", UriKind.Relative));
                    break;
                case MenuItemAppearance.Active:
                    gridOverview.Background = (System.Windows.Media.Brush)bc.ConvertFrom(App.ColourMenuBg_Active);
                    TextBlockOverview.Foreground = (System.Windows.Media.Brush)bc.ConvertFrom(App.ColourMenuFg_Active);
                    ImageOverview.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("\\VelleLia.FSIMonitor.ConfigApp;component\\Images\\i_Overview_Active.png", UriKind.Relative));
                    break;
                default:
                    break;
            }
        }

        #region Events

        #region UCEvents event/handler
        public delegate void UCEventHandler(object sender, UCEventArgs e);

        public event UCEventHandler UCEvents;

        private void RaiseUCEvent(object sender, UCEventArgs e)
        {
            // With no subscribers the click is silently dropped.
            if (UCEvents != null) { UCEvents(sender, e); }
        }
        #endregion
        
        private void item_MouseUp(object sender, EventArgs e)
        {
            UCEventArgs myEvent = new UCEventArgs(UCEventArgs.UCEventsTypes.Menu_Overview_Clicked);
            RaiseUCEvent(this, myEvent);
        }
        
        private void item_MouseEnter(object sender, EventArgs e)
        {
            // Without this check, hovering a selected entry would replace its active look until it
            // is reselected.
            if (!selected)
            {        
                this.SetAppearance(MenuItemAppearance.Hover);        
            }
        }

        private void item_MouseLeave(object sender, EventArgs e)
        {
            if (!selected)
            {
                this.SetAppearance(MenuItemAppearance.Normal);
            }
        }

        #endregion

    }
}
