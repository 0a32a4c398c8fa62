using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Text.Json;

namespace ModMyFactoryGUI.Localization
{
    /// <summary>
    /// Reads the language files in lang/ beside the executable and hands out their texts.
    /// </summary>
    static class LocaleManager
    {
        public const string DefaultCulture = "en";

        static readonly Dictionary<string, string> _default = Load(DefaultCulture);
        static Dictionary<string, string> _current = _default;

        /// <summary>
        /// Raised after the current language changed.
        /// </summary>
        public static event EventHandler CultureChanged;

        public static string LanguageDirectory => Path.Combine(AppContext.BaseDirectory, "lang");

        public static string CurrentCulture { get; private set; } = DefaultCulture;

        /// <summary>
        /// The names of the languages that have a file in lang/, English first.
        /// </summary>
        public static IReadOnlyList<string> AvailableCultures
            => Directory.EnumerateFiles(LanguageDirectory, "*.json")
                .Select(Path.GetFileNameWithoutExtension)
                .OrderBy(culture => culture != DefaultCulture)
                .ThenBy(culture => culture)
                .ToList();

        /// <summary>
        /// The language's own name, as its file gives it.
        /// </summary>
        public static string GetLanguageName(string culture)
            => Load(culture).TryGetValue("LanguageName", out var name) ? name : culture;

        static Dictionary<string, string> Load(string culture)
        {
            var path = Path.Combine(LanguageDirectory, culture + ".json");
            if (!File.Exists(path)) return new Dictionary<string, string>();
            return JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path));
        }

        /// <summary>
        /// The text of a key in the current language, else in English, else the key itself.
        /// </summary>
        public static string GetText(string key)
        {
            if (key is null) return null;
            if (_current.TryGetValue(key, out var text) || _default.TryGetValue(key, out text)) return text;
            return key;
        }

        public static void SetCulture(string culture)
        {
            _current = culture == DefaultCulture ? _default : Load(culture);
            CurrentCulture = culture;
            CultureChanged?.Invoke(null, EventArgs.Empty);
        }

        /// <summary>
        /// The text of a key, anew each time the language changes.
        /// </summary>
        public static IObservable<string> Observe(string key)
            => Observable.FromEventPattern(h => CultureChanged += h, h => CultureChanged -= h)
                .Select(_ => GetText(key))
                .StartWith(GetText(key));
    }
}
