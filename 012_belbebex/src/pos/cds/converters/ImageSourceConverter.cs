/*
 * Converts an existing file path into a thumbnail through the string extension GetThumbnailImage
 * and otherwise returns null; ConvertBack returns UnsetValue, so nothing is written back.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;
using belbebex.pos.cds.utils;

namespace belbebex.pos.cds.converters
{
    public class ImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var filepath = value as string;
            if (filepath != null && File.Exists(filepath))
            {
                // The default rate of 100 applies, so each side of the image is divided by 100.
                return filepath.GetThumbnailImage();
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
