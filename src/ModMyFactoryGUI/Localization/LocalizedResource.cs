using Avalonia;
using Avalonia.Markup.Xaml;
using System;
using System.Reactive.Linq;

namespace ModMyFactoryGUI.Localization
{
    /// <summary>
    /// Markup extension that gives the localized text of a key, following the current language.
    /// </summary>
    class LocalizedResource : MarkupExtension
    {
        public LocalizedResource(string key)
        {
            Key = key;
        }

        public string Key { get; set; }

        public string StringFormat { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var texts = LocaleManager.Observe(Key);
            if (StringFormat != null) texts = texts.Select(text => string.Format(StringFormat, text));
            return texts.ToBinding();
        }
    }
}
