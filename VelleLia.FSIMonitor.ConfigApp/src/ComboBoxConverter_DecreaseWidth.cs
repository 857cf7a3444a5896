/*
 * Converts a bound width into a slightly smaller width for a combo box so its toggle button keeps
 * 40 pixels of room. The conversion runs one way only.
 */
using System;
using System.Windows.Data;

namespace VelleLia.FSIMonitor.ConfigApp
{
    public class ComboBoxConverter_DecreaseWidth : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //give the ToggleButton 40 pixels white space.
            var returnValue = (double)value;

            // Widths of 40 or less pass through unchanged, so the result never goes negative. For
            // example, 100 becomes 60 and 40 stays 40.
            if (returnValue > 40)
            {
                returnValue-=40;
            }

            return returnValue;
        }

        public object ConvertBack(object value, Type targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException("ConvertBack should never be called");
        }

    }
}
