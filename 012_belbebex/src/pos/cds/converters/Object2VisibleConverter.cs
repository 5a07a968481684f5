/*
 * Maps a bound value to Visibility. Lists are judged by their count. Otherwise a parameter, if
 * given, is compared for equality. Without one, null, strings, booleans and Visibility values are
 * judged by kind, and any other non-null value is shown.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Data;

namespace belbebex.pos.cds.converters
{
    public class Object2VisibleConverter : IValueConverter
    {

        /// <summary>
        /// List branch runs when the bound value is an IList; the parameter is then a
        /// minimum count, e.g. "2" shows lists of 3 or more.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Lists are checked before the parameter, so a list bound with a non-numeric parameter
            // still goes by count rather than by equality.
            if (value is IList)
            {
                var list = value as IList;
                if (list != null)
                {
                    int length;
                    if (null != parameter && int.TryParse(parameter.ToString(), out length))
                    {
                        return list.Count > length ? Visibility.Visible : Visibility.Collapsed;
                    }
                    else
                    {
                        // Reached when there is no parameter or it does not parse as an int, so
                        // any non-empty list is shown.
                        return list.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
                    }
                }
            }

            // 参数存在时，直接判断是否相等
            if (null != parameter)
            {
                // Equals is called on the parameter, so a string parameter "1" does not match an
                // int value 1; a ConverterParameter written as a XAML attribute arrives as a
                // string.
                return parameter.Equals(value) ? Visibility.Visible : Visibility.Collapsed;
            }

            if (null == value)
            {
                return Visibility.Collapsed;
            }
            else
            {
                var str = value as string;
                if (null != str)
                {
                    return string.IsNullOrWhiteSpace(str) ? Visibility.Collapsed : Visibility.Visible;
                }
                else if (value is bool)
                {
                    var b = (bool)value;
                    return true.Equals(b) ? Visibility.Visible : Visibility.Collapsed;
                }
                else if (value is Visibility)
                {
                    var v = (Visibility)value;
                    return v;
                }

            }

            // Any other non-null value, such as a number or an arbitrary object, is shown.
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
