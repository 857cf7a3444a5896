/*
 * Code-behind for the configuration entry of the menu: it switches the item between normal, hover
 * and active looks and raises a click event for its subscribers. Selected drives the active look,
 * and the mouse handlers change the look only while the item is not selected, so the active look
 * survives hovering. Clicks reach listeners through the UCEvents event with type
 * Menu_Configuration_Clicked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VelleLia.FSIMonitor.ConfigApp;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public partial class MenuConfiguration : MenuItemBase
    {
        /// <summary>
        /// Set by every constructor call, so GetInstance returns the most recently created item, or
        /// null before any has been created.
        /// </summary>
        private static MenuConfiguration instance;

        private bool selected;

        public MenuConfiguration()
        {
            instance = this;
            // InitializeComponent must run before SetAppearance, because SetAppearance writes to
            // the named elements gridConfiguration, TextBlockConfig and ImageConfig that it
            // creates.
            InitializeComponent();
            this.SetAppearance(MenuItemAppearance.Normal);
        }

        public static MenuConfiguration GetInstance()
        {
            return instance;
        }

        public bool Selected
        {
            get { return this.selected; }
            set
            {
                this.selected = value;
                if (this.selected == true)
                {
                    this.SetAppearance(MenuItemAppearance.Active);
                }
                else
                {
                    this.SetAppearance(MenuItemAppearance.Normal);
                }
            }
        }

        private void SetAppearance(MenuItemAppearance appearance)
        {
            // Colours come as strings from App settings and are converted into brushes. Normal and
            // Hover share the same icon and differ only in colour, while Active switches to a
            // separate icon.
            BrushConverter bc = new BrushConverter();
            switch (appearance)
            {
                case MenuItemAppearance.Normal:
                    this.gridConfiguration.Background = (Brush)bc.ConvertFrom(App.ColourMenuBg);
                    this.TextBlockConfig.Foreground = (Brush)bc.ConvertFrom(App.ColourMenuFg);
                    this.ImageConfig.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\i_Config.png", UriKind.Relative));
                    break;

                case MenuItemAppearance.Hover:
                    this.gridConfiguration.Background = (Brush)bc.ConvertFrom(App.ColourMenuBg_Hover);
                    this.TextBlockConfig.Foreground = (Brush)bc.ConvertFrom(App.ColourMenuFg_Hover);
                    this.ImageConfig.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\i_Config.png", UriKind.Relative));
                    break;

                case MenuItemAppearance.Active:
                    this.gridConfiguration.Background = (Brush)bc.ConvertFrom(App.ColourMenuBg_Active);
                    this.TextBlockConfig.Foreground = (Brush)bc.ConvertFrom(App.ColourMenuFg_Active);
                    this.ImageConfig.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\i_Config_Active.png", UriKind.Relative));
                    break;

                default:
                    break;
            }
        }

        public event UCEventHandler UCEvents;

        public delegate void UCEventHandler(object sender, UCEventArgs e);

        public class UCEventArgs : EventArgs
        {
            public UCEventsTypes Type = UCEventsTypes.NotDefined;

            public enum UCEventsTypes
            {
                Menu_Configuration_Clicked,
                NotDefined
            }

            public UCEventArgs(UCEventsTypes myType)
            {
                this.Type = myType;
            }
        }

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        private void RaiseUCEvent(object sender, UCEventArgs e)
        {
            if (UCEvents != null)
            {
                UCEvents(sender, e); // raise the event
            }
        }

        // Alle Menuitems (Hover, ...)
        private void item_MouseUp(object sender, System.EventArgs e)
        {
            // The menu item itself, not the inner element that was clicked, is passed as sender.
            UCEventArgs args = new UCEventArgs(UCEventArgs.UCEventsTypes.Menu_Configuration_Clicked);
            RaiseUCEvent(this, args);
        }

        private void item_MouseEnter(object sender, System.EventArgs e)
        {
            if (!this.selected)
            {
                this.SetAppearance(MenuItemAppearance.Hover);
            }
        }

        private void item_MouseLeave(object sender, System.EventArgs e)
        {
            if (!this.selected)
            {
                this.SetAppearance(MenuItemAppearance.Normal);
            }
        }
    }
}
