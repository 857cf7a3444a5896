/*
 * Base window that turns layout rounding on only at 96 DPI or below, reading the system DPI
 * through the non-public SystemParameters.DpiX property, and moves keyboard focus to the first
 * focusable element once the window has loaded.
 */
using VelleLia.FSIMonitor.Common;
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;


namespace VelleLia.FSIMonitor.ConfigApp
{
    public class WindowBase : System.Windows.Window
    {
        public WindowBase()
        {
            PropertyInfo info = typeof(SystemParameters).GetProperty("DpiX", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            int dpiValue = (int)info.GetValue(null, null);

            if (dpiValue <= 96)
            {
                this.UseLayoutRounding = true;
            }
            else
            {
                this.UseLayoutRounding = false;
            }

            this.Loaded += new RoutedEventHandler(OnLoaded);
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
        }
        
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Moving Next from the window itself selects the first element in tab order.
            this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
        }
    }
}
