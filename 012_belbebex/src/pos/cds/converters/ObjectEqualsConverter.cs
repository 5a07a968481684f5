/*
 * Returns a boolean telling whether the bound value equals the converter parameter, using static
 * object.Equals; ConvertBack returns UnsetValue, so bindings never write back.
 */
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
            // Value equality: boxed values and separate equal strings compare by value.
            return Equals(parameter, value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
