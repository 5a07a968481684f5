/*
 * Turns a bound file path into a fully loaded BitmapImage. It returns null for non-string values,
 * blank or missing paths, and any failure while loading. ConvertBack is not supported.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace belbebex.pos.cds.converters
{
    public class FilePath2ImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var filePath = value as String;
            if (null != filePath)
            {
                if (string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath))
                {
                    return null;
                }

                // BitmapImage 对于图片尺寸大的会占用内存
                try
                {
                    var image = new BitmapImage();
                    image.BeginInit();
                    // OnLoad reads the whole image during EndInit, so the file is not held open
                    // after conversion.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    // new Uri needs an absolute path here; a relative path throws, and the catch
                    // turns that into the null result.
                    image.UriSource = new Uri(filePath);
                    image.EndInit();
                    return image.Clone();
                }
                catch (Exception) { }
            }

            // Reached for non-string values and whenever loading throws.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
