/*
 * Drives the look of the I/O test menu entry and reports clicks on it. The three appearances
 * (normal, hover, active) each set a background, a foreground and an icon. The Selected property
 * chooses between active and normal. Mouse enter and leave switch to hover and back only while the
 * entry is not selected. A mouse-up raises Menu_IOTest_Clicked through UCEvents. Setting Selected
 * is left to whoever handles that event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public partial class MenuIOTest : MenuItemBase
    {
        public delegate void UCEventHandler(object sender, UCEventArgs e);

        /// <summary>
        /// Holds the most recently constructed instance; GetInstance returns null until one has
        /// been built.
        /// </summary>
        private static MenuIOTest instance;

        public MenuIOTest() : base()
        {
            instance = this;

            InitializeComponent();

            // Needs InitializeComponent to run first, because SetAppearance writes to the named
            // grid, text block and image.
            SetAppearance(MenuItemAppearance.Normal);
        }

        public static MenuIOTest GetInstance()
        {
            return instance;
        }

        bool selected = false;

        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
                // Assigning Selected always redraws, even when the value has not changed.
                if (selected) { SetAppearance(MenuItemAppearance.Active); }
                else { SetAppearance(MenuItemAppearance.Normal); }
            }
        }

        /// <summary>
        /// Turns the App colour values into brushes with BrushConverter and loads a fresh
        /// BitmapImage on each call. Normal and Hover use the same i_Test icon; only Active uses
        /// the _Active icon.
        /// </summary>
        private void SetAppearance(MenuItemAppearance appearance)
        {
            BrushConverter converter = new BrushConverter();

            switch (appearance)
            {
                case MenuItemAppearance.Normal:
                    this.gridConfiguration.Background = (Brush)converter.ConvertFrom(App.ColourMenuBg);
                    this.TextBlockConfig.Foreground = (Brush)converter.ConvertFrom(App.ColourMenuFg);
                    // A relative pack-style URI, so the image is read from this assembly's
                    // resources.
                    this.ImageConfig.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\i_Test.png", UriKind.Relative));
                    break;

                case MenuItemAppearance.Hover:
                    this.gridConfiguration.Background = (Brush)converter.ConvertFrom(App.ColourMenuBg_Hover);
                    this.TextBlockConfig.Foreground = (Brush)converter.ConvertFrom(App.ColourMenuFg_Hover);
                    this.ImageConfig.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\i_Test.png", UriKind.Relative));
                    break;

                case MenuItemAppearance.Active:
                    this.gridConfiguration.Background = (Brush)converter.ConvertFrom(App.ColourMenuBg_Active);
                    this.TextBlockConfig.Foreground = (Brush)converter.ConvertFrom(App.ColourMenuFg_Active);
                    this.ImageConfig.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\i_Test_Active.png", UriKind.Relative));
                    break;
            }
        }


        // UCEvents
        public event UCEventHandler UCEvents;

        private void RaiseUCEvent(object sender, UCEventArgs e)
        {
            if (UCEvents != null)
                UCEvents(sender, e);
        }

        public class UCEventArgs : EventArgs
        {
            public enum UCEventsTypes
            {
                Menu_IOTest_Clicked = 0,
                NotDefined = 1
            }

            public UCEventsTypes Type = UCEventsTypes.NotDefined;

            public UCEventArgs(UCEventsTypes myType)
            {
                this.Type = myType;
            }
        }

        /// <summary>
        /// Only raises the event; the highlighted state changes only when a handler sets Selected.
        /// </summary>
        private void item_MouseUp(object sender, EventArgs e)
        {
            MenuIOTest.UCEventArgs myUCEventArgs = new MenuIOTest.UCEventArgs(MenuIOTest.UCEventArgs.UCEventsTypes.Menu_IOTest_Clicked);
            RaiseUCEvent(this, myUCEventArgs);
        }

        private void item_MouseEnter(object sender, EventArgs e)
        {
            // The selected check keeps hover from replacing the active look, and keeps mouse leave
            // from resetting a selected entry to normal.
            if (!selected)
            {
                SetAppearance(MenuItemAppearance.Hover);
            }
        }

        private void item_MouseLeave(object sender, EventArgs e)
        {
            if (!selected)
            {
                SetAppearance(MenuItemAppearance.Normal);
            }
        }
    }
}
