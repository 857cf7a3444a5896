/*
 * Drives the look of the Help menu entry and reports clicks on it. SetAppearance switches the
 * entry between normal, hover and active colours and icons. The Selected property pins the active
 * look, and while it is set the mouse enter and leave handlers leave the appearance alone. A
 * mouse-up raises UCEvents with Menu_Help_Clicked but does not change Selected itself, so the
 * event's handler decides whether to mark the entry selected. The most recently constructed
 * instance is kept in a static field for GetInstance.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using VelleLia.FSIMonitor.ConfigApp.DBModel;
using VelleLia.FSIMonitor.Common;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaction logic for menuHelp.xaml
    /// </summary>
    public partial class MenuHelp : MenuItemBase
    {
        private static MenuHelp instance = null;
        private bool selected = false;

        public MenuHelp()
        {
            // The instance is stored before InitializeComponent, so GetInstance returns this
            // object even while its content is still being built. Any later construction replaces
            // it.
            instance = this;
            InitializeComponent();
            this.SetAppearance(MenuItemAppearance.Normal);
        }

        public static MenuHelp GetInstance()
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
                selected = value;

                if (selected)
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
            // ConvertFrom parses the App colour strings into brushes and throws if a value cannot
            // be parsed.
            var bc = new BrushConverter();

            switch (appearance)
            {
                case MenuItemAppearance.Normal:
                    this.gridHelp.Background = (Brush)bc.ConvertFrom(App.ColourMenuBg);
                    this.TextBlockHelp.Foreground = (Brush)bc.ConvertFrom(App.ColourMenuFg);
                    this.ImageHelp.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\i_Help.png", UriKind.Relative));
                    break;
                // Hover changes only the colours and reuses the normal icon; only Active switches
                // to the _Active image.
                case MenuItemAppearance.Hover:
                    this.gridHelp.Background = (Brush)bc.ConvertFrom(App.ColourMenuBg_Hover);
                    this.TextBlockHelp.Foreground = (Brush)bc.ConvertFrom(App.ColourMenuFg_Hover);
                    this.ImageHelp.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\i_Help.png", UriKind.Relative));
                    break;
                case MenuItemAppearance.Active:
                    this.gridHelp.Background = (Brush)bc.ConvertFrom(App.ColourMenuBg_Active);
                    this.TextBlockHelp.Foreground = (Brush)bc.ConvertFrom(App.ColourMenuFg_Active);
                    this.ImageHelp.Source = new BitmapImage(new Uri(@"\VelleLia.FSIMonitor.ConfigApp;component\Images\i_Help_Active.png", UriKind.Relative));
                    break;
            }
        }

        public class UCEventArgs : EventArgs
        {
            public enum UCEventsTypes
            {
                Menu_Help_Clicked,
                NotDefined,
            }

            /// <summary>
            /// The constructor always replaces the NotDefined default with its argument.
            /// </summary>
            public UCEventsTypes Type = UCEventsTypes.NotDefined;

            public UCEventArgs(UCEventsTypes myType)
            {
                this.Type = myType;
            }
        }

        public delegate void UCEventHandler(object sender, UCEventArgs e);

        public event UCEventHandler UCEvents;

        private void RaiseUCEvent(object sender, UCEventArgs e)
        {
            // With no subscribers, the click is dropped silently.
            if (this.UCEvents != null)
            {
                UCEvents(sender, e);
            }
        }



        private void item_MouseUp(object sender, EventArgs e)
        {
            UCEventArgs myUCEventArgs = new UCEventArgs(UCEventArgs.UCEventsTypes.Menu_Help_Clicked);
            this.RaiseUCEvent(this, myUCEventArgs);
        }

        private void item_MouseEnter(object sender, EventArgs e)
        {
            // This is skipped while the entry is selected, so hovering does not overwrite the
            // active look. The leave handler restores Normal only under the same condition.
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
    }
}
