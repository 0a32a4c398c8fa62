/*
 * Fills a Style's resource dictionary with the dark theme's named values: opaque colors, brushes
 * that follow those colors, fixed semi-transparent notification brushes, and a few sizes and
 * opacities. PopulateBaseDarkTheme2 adds every entry directly, and CreateBaseDarkBrush gives each
 * themed brush a live binding to a color key instead of a copied color value. Colors are added
 * before the brushes that reference them, and each key is added once. Warning 1591 (missing XML
 * documentation on public members) is switched off for the file and restored at its end.
 */
#pragma warning disable 1591

using System;
using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    internal partial class BaseDarkTheme
    {
        public static void PopulateBaseDarkTheme2(IServiceProvider serviceProvider, Style rootObject)
        {
            // The dictionary is read once, and every entry below goes into this same instance.
            // Because Add is used rather than an indexer set, a key that is already present makes
            // the call fail, so running this twice on one Style does not work.
            var resources = rootObject.Resources;

            // Each string is eight hex digits with alpha first; the leading FF makes every one of
            // these colors fully opaque.
            resources.Add("ThemeAccentColor", Color.Parse("#FF0073bf"));
            resources.Add("ThemeAccentColor2", Color.Parse("#FF3e3e40"));
            resources.Add("ThemeAccentColor3", Color.Parse("#FF1c97ea"));
            // ThemeAccentColor4 and HyperlinkColor parse to the same value, #FF007acc, but remain
            // separate keys. Overriding one later leaves the other and its brush unchanged. The
            // same holds for ThemeControlMidColor and ThemeControlHighlightHighColor, which are
            // both #FF505050.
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

            // The brushes are added after all the colors, so each binding's first lookup can
            // already find its color key in this dictionary. Each brush key maps to the color key
            // with "Color" replaced by "Brush", for example ThemeAccentColor2 to
            // ThemeAccentBrush2.
            resources.Add("ThemeBackgroundBrush", CreateBaseDarkBrush(rootObject, "ThemeBackgroundColor"));
            resources.Add("ThemeBackgroundHighBrush", CreateBaseDarkBrush(rootObject, "ThemeBackgroundHighColor"));
            resources.Add("ThemeBackgroundLowBrush", CreateBaseDarkBrush(rootObject, "ThemeBackgroundLowColor"));
            resources.Add("ThemeBorderLowBrush", CreateBaseDarkBrush(rootObject, "ThemeBorderLowColor"));
            resources.Add("ThemeBorderMidBrush", CreateBaseDarkBrush(rootObject, "ThemeBorderMidColor"));
            resources.Add("ThemeBorderHighBrush", CreateBaseDarkBrush(rootObject, "ThemeBorderHighColor"));
            resources.Add("ThemeControlLowBrush", CreateBaseDarkBrush(rootObject, "ThemeControlLowColor"));
            resources.Add("ThemeControlMidBrush", CreateBaseDarkBrush(rootObject, "ThemeControlMidColor"));
            resources.Add("ThemeControlMidHighBrush", CreateBaseDarkBrush(rootObject, "ThemeControlMidHighColor"));
            resources.Add("ThemeControlHighBrush", CreateBaseDarkBrush(rootObject, "ThemeControlHighColor"));
            resources.Add("ThemeControlVeryHighBrush", CreateBaseDarkBrush(rootObject, "ThemeControlVeryHighColor"));
            resources.Add("ThemeControlHighlightLowBrush", CreateBaseDarkBrush(rootObject, "ThemeControlHighlightLowColor"));
            resources.Add("ThemeControlHighlightMidBrush", CreateBaseDarkBrush(rootObject, "ThemeControlHighlightMidColor"));
            resources.Add("ThemeControlHighlightHighBrush", CreateBaseDarkBrush(rootObject, "ThemeControlHighlightHighColor"));
            resources.Add("ThemeForegroundBrush", CreateBaseDarkBrush(rootObject, "ThemeForegroundColor"));
            resources.Add("ThemeForegroundLowBrush", CreateBaseDarkBrush(rootObject, "ThemeForegroundLowColor"));
            resources.Add("HighlightBrush", CreateBaseDarkBrush(rootObject, "HighlightColor"));
            resources.Add("HighlightForegroundBrush", CreateBaseDarkBrush(rootObject, "HighlightForegroundColor"));
            resources.Add("ThemeAccentBrush", CreateBaseDarkBrush(rootObject, "ThemeAccentColor"));
            resources.Add("ThemeAccentBrush2", CreateBaseDarkBrush(rootObject, "ThemeAccentColor2"));
            resources.Add("ThemeAccentBrush3", CreateBaseDarkBrush(rootObject, "ThemeAccentColor3"));
            resources.Add("ThemeAccentBrush4", CreateBaseDarkBrush(rootObject, "ThemeAccentColor4"));
            resources.Add("ErrorBrush", CreateBaseDarkBrush(rootObject, "ErrorColor"));
            resources.Add("HyperlinkBrush", CreateBaseDarkBrush(rootObject, "HyperlinkColor"));
            resources.Add("HyperlinkHighlightBrush", CreateBaseDarkBrush(rootObject, "HyperlinkHighlightColor"));
            resources.Add("IconBaseBrush1", CreateBaseDarkBrush(rootObject, "IconBaseColor1"));
            resources.Add("IconBaseBrush2", CreateBaseDarkBrush(rootObject, "IconBaseColor2"));
            resources.Add("IconBrush1", CreateBaseDarkBrush(rootObject, "IconColor1"));
            resources.Add("IconBrush2", CreateBaseDarkBrush(rootObject, "IconColor2"));
            resources.Add("IconBrush3", CreateBaseDarkBrush(rootObject, "IconColor3"));
            resources.Add("IconBrush4", CreateBaseDarkBrush(rootObject, "IconColor4"));
            resources.Add("IconBrush5", CreateBaseDarkBrush(rootObject, "IconColor5"));
            resources.Add("IconBrush6", CreateBaseDarkBrush(rootObject, "IconColor6"));

            // These brushes take literal colors and are not bound, so changing any color resource
            // does not affect them. The six-digit form has no alpha and parses as opaque, while
            // Opacity 0.75 on the brush makes the painted result three-quarters opaque.
            resources.Add("NotificationCardBackgroundBrush", new SolidColorBrush { Color = Color.Parse("#444444"), Opacity = 0.75 });
            resources.Add("NotificationCardInformationBackgroundBrush", new SolidColorBrush { Color = Color.Parse("#007ACC"), Opacity = 0.75 });
            resources.Add("NotificationCardSuccessBackgroundBrush", new SolidColorBrush { Color = Color.Parse("#1F9E45"), Opacity = 0.75 });
            resources.Add("NotificationCardWarningBackgroundBrush", new SolidColorBrush { Color = Color.Parse("#FDB328"), Opacity = 0.75 });
            resources.Add("NotificationCardErrorBackgroundBrush", new SolidColorBrush { Color = Color.Parse("#BD202C"), Opacity = 0.75 });

            // These follow the same bound pattern as the brushes above, tied to the StartButton
            // colors added at the end of the color block.
            resources.Add("StartButtonLowBrush", CreateBaseDarkBrush(rootObject, "StartButtonLowColor"));
            resources.Add("StartButtonMidBrush", CreateBaseDarkBrush(rootObject, "StartButtonMidColor"));
            resources.Add("StartButtonHighBrush", CreateBaseDarkBrush(rootObject, "StartButtonHighColor"));

            // Parsing the single value "1" gives a uniform thickness of 1 on all four sides.
            resources.Add("ThemeBorderThickness", global::Avalonia.Thickness.Parse("1"));
            resources.Add("ThemeDisabledOpacity", 0.5);
            // The d suffix boxes these values as double rather than int, matching the 12.5 entry,
            // which is already a double literal.
            resources.Add("FontSizeSmall", 11d);
            resources.Add("FontSizeNormal", 12.5);
            resources.Add("FontSizeMedium", 14d);
            resources.Add("FontSizeLarge", 16d);
            resources.Add("ScrollBarThickness", 18d);
            resources.Add("ScrollBarThumbThickness", 8d);
        }

        /// <summary>
        /// Builds a brush whose Color comes from a resource lookup on anchor rather than from a
        /// fixed value. Here anchor is the Style being populated. Because GetResourceObservable
        /// pushes a new value when the resource under colorKey changes, replacing that color later
        /// repaints every brush built from it.
        /// </summary>
        private static SolidColorBrush CreateBaseDarkBrush(IResourceProvider anchor, string colorKey)
        {
            var brush = new SolidColorBrush();
            // The binding is made before the brush is added to the dictionary, so the brush that
            // callers receive already tracks the key.
            brush.Bind(SolidColorBrush.ColorProperty, anchor.GetResourceObservable(colorKey));
            return brush;
        }
    }
}
#pragma warning restore 1591
