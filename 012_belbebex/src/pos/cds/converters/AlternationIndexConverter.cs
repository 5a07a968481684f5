/*
 * Multi-binding converter that subtracts the second bound integer from the first and returns -1
 * when fewer than two values arrive; ConvertBack returns null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace belbebex.pos.cds.converters
{
    public class AlternationIndexConverter:IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if(values != null && values.Length > 1){
                // Both values are unboxed straight to int, so a non-int value throws; for example,
                // 5 and 2 give 3.
                return (int)values[0] - (int)values[1];
            }
            return -1;
        }

        public object[] ConvertBack(object value,Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
