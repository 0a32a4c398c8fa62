/*
 * Fills a style's resource dictionary with the theme's named colors, brushes that draw from those
 * colors, translucent notification backgrounds, and size and opacity values. The color entries go
 * in first under keys ending in "Color". AddDynamicBrush then registers, for most of them, a
 * SolidColorBrush whose Color is bound to that color's resource, so replacing a color resource on
 * the style also changes its brush. Notification brushes instead get a fixed parsed color and
 * reduced opacity. Every entry goes through Add, so populating the same style twice fails on the
 * first duplicate key.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    internal partial class BaseDarkTheme
    {
        /// <summary>
        /// Writes every key into style.Resources, both directly and through the two helpers. The
        /// serviceProvider argument is not read here.
        /// </summary>
        public static void PopulateThemeResources(IServiceProvider serviceProvider, Style style)
        {
            // The helpers reach the same dictionary through style.Resources, so every entry ends
            // up side by side in one dictionary.
            IResourceDictionary resources = style.Resources;

            // Each string carries eight hex digits, alpha first. If a parse or an Add throws, the
            // method stops partway and the entries already added stay in the dictionary.
            resources.Add("ThemeAccentColor", Color.Parse("#FF0073bf"));
            resources.Add("ThemeAccentColor2", Color.Parse("#FF3e3e40"));
            resources.Add("ThemeAccentColor3", Color.Parse("#FF1c97ea"));
            resources.Add("ThemeAccentColor4", Color.Parse("#FF007acc"));
            resources.Add("ThemeBackgroundColor", Color.Parse("#FF1e1e1e"));
            resources.Add("ThemeBackgroundHighColor", Color.Parse("#FF2d2d30"));
            resources.Add("ThemeBackgroundLowColor", Color.Parse("#FF1b1b1c"));
            resources.Add("ThemeBorderLowColor", Color.Parse("#FF333337"));
            resources.Add("ThemeBorderMidColor", Color.Parse("#FF3f3f46"));
            resources.Add("ThemeBorderHighColor", Color.Parse("#FF8b8b8b"));
            resources.Add("ThemeControlLowColor", Color.Parse("#FF282828"));
            resources.Add("ThemeControlMidColor", Color.Parse("#FF505050"));
            resources.Add("ThemeControlMidHighColor", Color.Parse("#FF686868"));
            resources.Add("ThemeControlHighColor", Color.Parse("#FF808080"));
            resources.Add("ThemeControlVeryHighColor", Color.Parse("#FFEFEBEF"));
            resources.Add("ThemeControlHighlightLowColor", Color.Parse("#FFA8A8A8"));
            resources.Add("ThemeControlHighlightMidColor", Color.Parse("#FF828282"));
            resources.Add("ThemeControlHighlightHighColor", Color.Parse("#FF505050"));
            resources.Add("ThemeForegroundColor", Color.Parse("#FFf1f1f1"));
            resources.Add("ThemeForegroundLowColor", Color.Parse("#FF999999"));
            resources.Add("HighlightColor", Color.Parse("#FF119EDA"));
            resources.Add("HighlightForegroundColor", Color.Parse("#FFFFFFFF"));
            resources.Add("ErrorColor", Color.Parse("#FFc41b37"));
            resources.Add("HyperlinkColor", Color.Parse("#FF007acc"));
            resources.Add("HyperlinkHighlightColor", Color.Parse("#FF1c97ea"));
            resources.Add("IconBaseColor1", Color.Parse("#FFf1f1f1"));
            resources.Add("IconBaseColor2", Color.Parse("#FF2d2d30"));
            resources.Add("IconColor1", Color.Parse("#FF1ba1e2"));
            resources.Add("IconColor2", Color.Parse("#FF388a34"));
            resources.Add("IconColor3", Color.Parse("#FFDCB679"));
            resources.Add("IconColor4", Color.Parse("#FFf0ca94"));
            resources.Add("IconColor5", Color.Parse("#FFf38b76"));
            resources.Add("IconColor6", Color.Parse("#FFC27C19"));
            resources.Add("StartButtonLowColor", Color.Parse("#FF008000"));
            resources.Add("StartButtonMidColor", Color.Parse("#FF009900"));
            resources.Add("StartButtonHighColor", Color.Parse("#FF00B200"));

            // These come after all the color entries, so each binding finds its color key already
            // present when it subscribes. Each brush key maps to the color key with the same stem,
            // for example "ErrorBrush" reads "ErrorColor".
            AddDynamicBrush(style, "ThemeBackgroundBrush", "ThemeBackgroundColor");
            AddDynamicBrush(style, "ThemeBackgroundHighBrush", "ThemeBackgroundHighColor");
            AddDynamicBrush(style, "ThemeBackgroundLowBrush", "ThemeBackgroundLowColor");
            AddDynamicBrush(style, "ThemeBorderLowBrush", "ThemeBorderLowColor");
            AddDynamicBrush(style, "ThemeBorderMidBrush", "ThemeBorderMidColor");
            AddDynamicBrush(style, "ThemeBorderHighBrush", "ThemeBorderHighColor");
            AddDynamicBrush(style, "ThemeControlLowBrush", "ThemeControlLowColor");
            AddDynamicBrush(style, "ThemeControlMidBrush", "ThemeControlMidColor");
            AddDynamicBrush(style, "ThemeControlMidHighBrush", "ThemeControlMidHighColor");
            AddDynamicBrush(style, "ThemeControlHighBrush", "ThemeControlHighColor");
            AddDynamicBrush(style, "ThemeControlVeryHighBrush", "ThemeControlVeryHighColor");
            AddDynamicBrush(style, "ThemeControlHighlightLowBrush", "ThemeControlHighlightLowColor");
            AddDynamicBrush(style, "ThemeControlHighlightMidBrush", "ThemeControlHighlightMidColor");
            AddDynamicBrush(style, "ThemeControlHighlightHighBrush", "ThemeControlHighlightHighColor");
            AddDynamicBrush(style, "ThemeForegroundBrush", "ThemeForegroundColor");
            AddDynamicBrush(style, "ThemeForegroundLowBrush", "ThemeForegroundLowColor");
            AddDynamicBrush(style, "HighlightBrush", "HighlightColor");
            AddDynamicBrush(style, "HighlightForegroundBrush", "HighlightForegroundColor");
            AddDynamicBrush(style, "ThemeAccentBrush", "ThemeAccentColor");
            AddDynamicBrush(style, "ThemeAccentBrush2", "ThemeAccentColor2");
            AddDynamicBrush(style, "ThemeAccentBrush3", "ThemeAccentColor3");
            AddDynamicBrush(style, "ThemeAccentBrush4", "ThemeAccentColor4");
            AddDynamicBrush(style, "ErrorBrush", "ErrorColor");
            AddDynamicBrush(style, "HyperlinkBrush", "HyperlinkColor");
            AddDynamicBrush(style, "HyperlinkHighlightBrush", "HyperlinkHighlightColor");
            AddDynamicBrush(style, "IconBaseBrush1", "IconBaseColor1");
            AddDynamicBrush(style, "IconBaseBrush2", "IconBaseColor2");
            AddDynamicBrush(style, "IconBrush1", "IconColor1");
            AddDynamicBrush(style, "IconBrush2", "IconColor2");
            AddDynamicBrush(style, "IconBrush3", "IconColor3");
            AddDynamicBrush(style, "IconBrush4", "IconColor4");
            AddDynamicBrush(style, "IconBrush5", "IconColor5");
            AddDynamicBrush(style, "IconBrush6", "IconColor6");

            // These strings have six digits and no alpha part; their transparency comes from the
            // brush opacity set in AddTranslucentBrush. They are not bound, so changing a color
            // resource later leaves them unchanged.
            AddTranslucentBrush(style, "NotificationCardBackgroundBrush", "#444444");
            AddTranslucentBrush(style, "NotificationCardInformationBackgroundBrush", "#007ACC");
            AddTranslucentBrush(style, "NotificationCardSuccessBackgroundBrush", "#1F9E45");
            AddTranslucentBrush(style, "NotificationCardWarningBackgroundBrush", "#FDB328");
            AddTranslucentBrush(style, "NotificationCardErrorBackgroundBrush", "#BD202C");

            // Same bound pattern as above; their position after the notification brushes does not
            // affect key lookup.
            AddDynamicBrush(style, "StartButtonLowBrush", "StartButtonLowColor");
            AddDynamicBrush(style, "StartButtonMidBrush", "StartButtonMidColor");
            AddDynamicBrush(style, "StartButtonHighBrush", "StartButtonHighColor");

            // A single value gives a uniform thickness of 1 on all four sides.
            resources.Add("ThemeBorderThickness", Thickness.Parse("1"));
            // The d suffixes and decimal literals store boxed doubles, not ints, so lookups that
            // expect a double get the matching type.
            resources.Add("ThemeDisabledOpacity", 0.5);
            resources.Add("FontSizeSmall", 11d);
            resources.Add("FontSizeNormal", 12.5);
            resources.Add("FontSizeMedium", 14d);
            resources.Add("FontSizeLarge", 16d);
            resources.Add("ScrollBarThickness", 18d);
            resources.Add("ScrollBarThumbThickness", 8d);
        }

        /// <summary>
        /// Creates a brush with no color of its own; its color comes only from the binding to
        /// colorKey, resolved through the style's resources, and then brushKey stores it in the
        /// same dictionary.
        /// </summary>
        private static void AddDynamicBrush(Style style, string brushKey, string colorKey)
        {
            SolidColorBrush brush = new SolidColorBrush();
            // The observable reports the color resource's value and later replacements, so the
            // brush tracks any change to colorKey made on this style.
            brush.Bind(SolidColorBrush.ColorProperty, style.GetResourceObservable(colorKey));
            style.Resources.Add(brushKey, brush);
        }

        /// <summary>
        /// Parses color once and stores a brush with a fixed color; no binding is involved, unlike
        /// AddDynamicBrush.
        /// </summary>
        private static void AddTranslucentBrush(Style style, string brushKey, string color)
        {
            SolidColorBrush brush = new SolidColorBrush { Color = Color.Parse(color) };
            // Opacity scales the whole brush, on top of any alpha in the color; with the six-digit
            // colors above the result is 75 percent opaque.
            brush.Opacity = 0.75;
            style.Resources.Add(brushKey, brush);
        }
    }
}
