using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace VelleLia.FSIMonitor.ConfigApp
{
    /// <summary>
    /// Interaction logic for DatePickers.xaml
    /// </summary>
    public partial class DatePickers : ResourceDictionary
    {
        /// <summary>
        /// Runs on any mouse button pressed anywhere on a DatePicker using this style, so clicking
        /// the text part also opens the calendar.
        /// </summary>
        private void DatePicker_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // open the drop down of the clicked date picker
            DatePicker datePicker = (DatePicker)sender;
            datePicker.IsDropDownOpen = true;
        }
    }
}
