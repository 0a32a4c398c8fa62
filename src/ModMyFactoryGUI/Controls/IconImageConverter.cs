/*
 * Turns a WindowIcon into a Bitmap by saving the icon to a memory stream and decoding it; any
 * other value, null included, becomes null. Conversion works one way only.
 */
using Avalonia.Controls;
using Avalonia.Data.Converters;
using Avalonia.Media.Imaging;
using System;
using System.Globalization;
using System.IO;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// Converts a window's icon into an image source for the title bar.
    /// </summary>
    class IconImageConverter : IValueConverter
    {
        public static readonly IValueConverter Converter = new IconImageConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not WindowIcon icon) return null;
            using var stream = new MemoryStream();
            icon.Save(stream);
            // Save leaves the position at the end, so the stream must be rewound for Bitmap to
            // read the image.
            stream.Position = 0;
            return new Bitmap(stream);
        }

        /// <summary>
        /// Converting back is not supported and throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }
}
