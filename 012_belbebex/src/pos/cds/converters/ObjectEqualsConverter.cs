using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace belbebex.pos.cds.converters
{
    public class ObjectEqualsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Reference equality: boxed values or separate equal strings compare false.
            return parameter == value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
