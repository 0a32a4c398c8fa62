using Avalonia.Data.Converters;
using System;
using System.Globalization;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// Converts a window's icon into an image source for the title bar.
    /// </summary>
    class IconImageConverter : IValueConverter
    {
        public static readonly IValueConverter Converter = new IconImageConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => null;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }
}
