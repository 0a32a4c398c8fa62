/*
 * Turns a bound key into its text in the current language, one way only.
 */
using Avalonia.Data.Converters;
using System;
using System.Globalization;

namespace ModMyFactoryGUI.Localization
{
    /// <summary>
    /// Converts a key to its localized text.
    /// </summary>
    class LocalizeConverter : IValueConverter
    {
        /// <summary>
        /// A value that is not a string becomes null, and an unknown key comes back unchanged.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => LocaleManager.GetText(value as string);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }
}
