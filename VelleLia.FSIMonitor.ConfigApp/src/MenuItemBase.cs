/*
 * Provides an empty UserControl base for menu items, plus a protected enum of normal, active and
 * hover looks.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public class MenuItemBase : UserControl
    {
        public MenuItemBase()
        {

        }

        protected enum MenuItemAppearance
        {
            Normal,
            Active,
            Hover,
        }
    }
}
