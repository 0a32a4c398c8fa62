using Avalonia.Data.Converters;
using System;
using System.Globalization;

namespace ModMyFactoryGUI.Localization
{
    /// <summary>
    /// Formats the bound value with the localized text of the key given as converter parameter.
    /// </summary>
    class LocalizedFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => string.Format(LocaleManager.GetText(parameter as string) ?? "{0}", value);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }
}
