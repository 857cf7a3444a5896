/*
 * Value converter that narrows a bound width by 40 units, leaving widths of 40 or less unchanged;
 * the value must be a boxed double or the cast throws, and conversion works one way only.
 */
using System;
using System.Windows.Data;

namespace VelleLia.FSIMonitor.CRCApp
{
    public class ComboBoxConverter_DecreaseWidth : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double width = (double)value;

            if (width > 40)
            {
                width = width - 40;
            }

            return width;
        }

        public object ConvertBack(object value, Type targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException("ConvertBack should never be called");
        }
    }
}
