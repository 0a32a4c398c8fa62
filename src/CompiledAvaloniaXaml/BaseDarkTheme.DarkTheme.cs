/*
 * Fills an Avalonia Style's resource dictionary with a dark palette: first parsed Color values,
 * then SolidColorBrush resources whose Color is bound by dynamic lookup to one of those color
 * keys, then a few fixed semi-transparent brushes and plain numeric sizes. PopulateBaseDarkTheme
 * drives all of it through one XamlIlContext. AddDynamicBrush borrows that context's parent stack
 * and target-property slot for each brush and restores both before returning. Every entry goes in
 * with Add, so each key can be added only once.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    internal partial class BaseDarkTheme
    {
        /// <summary>
        /// Expects a style whose Resources does not already hold any of these keys, because
        /// IDictionary Add throws on a duplicate key instead of overwriting it.
        /// </summary>
        public static void PopulateBaseDarkTheme(IServiceProvider serviceProvider, Style style)
        {
            // This context is what DynamicResourceExtension.ProvideValue later receives as its
            // service provider in AddDynamicBrush.
            var context = new XamlIlContext.Context<Style>(serviceProvider, new object[] { BaseDarkNamespaceInfo.Singleton },
                "avares://ModMyFactoryGUI/themes/BaseDark.xaml");
            // The style serves as both the root and the first parent. The PushParent here is
            // matched by the PopParent near the end, so the parent stack returns to its starting
            // depth.
            context.RootObject = style;
            context.IntermediateRoot = style;
            context.PushParent(style);

            IResourceDictionary resources = style.Resources;

            // Color.Parse reads eight-digit strings as #AARRGGBB, so "#FF0073bf" gives alpha 0xFF
            // (fully opaque), red 0x00, green 0x73 and blue 0xBF.
            AddColor(resources, "ThemeAccentColor", "#FF0073bf");
            AddColor(resources, "ThemeAccentColor2", "#FF3e3e40");
            AddColor(resources, "ThemeAccentColor3", "#FF1c97ea");
            AddColor(resources, "ThemeAccentColor4", "#FF007acc");
            AddColor(resources, "ThemeBackgroundColor", "#FF1e1e1e");
            AddColor(resources, "ThemeBackgroundHighColor", "#FF2d2d30");
            AddColor(resources, "ThemeBackgroundLowColor", "#FF1b1b1c");
            AddColor(resources, "ThemeBorderLowColor", "#FF333337");
            AddColor(resources, "ThemeBorderMidColor", "#FF3f3f46");
            AddColor(resources, "ThemeBorderHighColor", "#FF8b8b8b");
            AddColor(resources, "ThemeControlLowColor", "#FF282828");
            AddColor(resources, "ThemeControlMidColor", "#FF505050");
            AddColor(resources, "ThemeControlMidHighColor", "#FF686868");
            AddColor(resources, "ThemeControlHighColor", "#FF808080");
            AddColor(resources, "ThemeControlVeryHighColor", "#FFEFEBEF");
            AddColor(resources, "ThemeControlHighlightLowColor", "#FFA8A8A8");
            AddColor(resources, "ThemeControlHighlightMidColor", "#FF828282");
            AddColor(resources, "ThemeControlHighlightHighColor", "#FF505050");
            AddColor(resources, "ThemeForegroundColor", "#FFf1f1f1");
            AddColor(resources, "ThemeForegroundLowColor", "#FF999999");
            AddColor(resources, "HighlightColor", "#FF119EDA");
            AddColor(resources, "HighlightForegroundColor", "#FFFFFFFF");
            AddColor(resources, "ErrorColor", "#FFc41b37");
            AddColor(resources, "HyperlinkColor", "#FF007acc");
            AddColor(resources, "HyperlinkHighlightColor", "#FF1c97ea");
            AddColor(resources, "IconBaseColor1", "#FFf1f1f1");
            AddColor(resources, "IconBaseColor2", "#FF2d2d30");
            AddColor(resources, "IconColor1", "#FF1ba1e2");
            AddColor(resources, "IconColor2", "#FF388a34");
            AddColor(resources, "IconColor3", "#FFDCB679");
            AddColor(resources, "IconColor4", "#FFf0ca94");
            AddColor(resources, "IconColor5", "#FFf38b76");
            AddColor(resources, "IconColor6", "#FFC27C19");
            AddColor(resources, "StartButtonLowColor", "#FF008000");
            AddColor(resources, "StartButtonMidColor", "#FF009900");
            AddColor(resources, "StartButtonHighColor", "#FF00B200");

            // Each brush has its own key, separate from its color's key. Its Color is bound by
            // dynamic lookup, so changing for example "ThemeBackgroundColor" in scope updates the
            // brush that uses it without replacing the brush object.
            AddDynamicBrush(context, resources, "ThemeBackgroundBrush", "ThemeBackgroundColor");
            AddDynamicBrush(context, resources, "ThemeBackgroundHighBrush", "ThemeBackgroundHighColor");
            AddDynamicBrush(context, resources, "ThemeBackgroundLowBrush", "ThemeBackgroundLowColor");
            AddDynamicBrush(context, resources, "ThemeBorderLowBrush", "ThemeBorderLowColor");
            AddDynamicBrush(context, resources, "ThemeBorderMidBrush", "ThemeBorderMidColor");
            AddDynamicBrush(context, resources, "ThemeBorderHighBrush", "ThemeBorderHighColor");
            AddDynamicBrush(context, resources, "ThemeControlLowBrush", "ThemeControlLowColor");
            AddDynamicBrush(context, resources, "ThemeControlMidBrush", "ThemeControlMidColor");
            AddDynamicBrush(context, resources, "ThemeControlMidHighBrush", "ThemeControlMidHighColor");
            AddDynamicBrush(context, resources, "ThemeControlHighBrush", "ThemeControlHighColor");
            AddDynamicBrush(context, resources, "ThemeControlVeryHighBrush", "ThemeControlVeryHighColor");
            AddDynamicBrush(context, resources, "ThemeControlHighlightLowBrush", "ThemeControlHighlightLowColor");
            AddDynamicBrush(context, resources, "ThemeControlHighlightMidBrush", "ThemeControlHighlightMidColor");
            AddDynamicBrush(context, resources, "ThemeControlHighlightHighBrush", "ThemeControlHighlightHighColor");
            AddDynamicBrush(context, resources, "ThemeForegroundBrush", "ThemeForegroundColor");
            AddDynamicBrush(context, resources, "ThemeForegroundLowBrush", "ThemeForegroundLowColor");
            AddDynamicBrush(context, resources, "HighlightBrush", "HighlightColor");
            AddDynamicBrush(context, resources, "HighlightForegroundBrush", "HighlightForegroundColor");
            AddDynamicBrush(context, resources, "ThemeAccentBrush", "ThemeAccentColor");
            AddDynamicBrush(context, resources, "ThemeAccentBrush2", "ThemeAccentColor2");
            AddDynamicBrush(context, resources, "ThemeAccentBrush3", "ThemeAccentColor3");
            AddDynamicBrush(context, resources, "ThemeAccentBrush4", "ThemeAccentColor4");
            AddDynamicBrush(context, resources, "ErrorBrush", "ErrorColor");
            AddDynamicBrush(context, resources, "HyperlinkBrush", "HyperlinkColor");
            AddDynamicBrush(context, resources, "HyperlinkHighlightBrush", "HyperlinkHighlightColor");
            AddDynamicBrush(context, resources, "IconBaseBrush1", "IconBaseColor1");
            AddDynamicBrush(context, resources, "IconBaseBrush2", "IconBaseColor2");
            AddDynamicBrush(context, resources, "IconBrush1", "IconColor1");
            AddDynamicBrush(context, resources, "IconBrush2", "IconColor2");
            AddDynamicBrush(context, resources, "IconBrush3", "IconColor3");
            AddDynamicBrush(context, resources, "IconBrush4", "IconColor4");
            AddDynamicBrush(context, resources, "IconBrush5", "IconColor5");
            AddDynamicBrush(context, resources, "IconBrush6", "IconColor6");

            // These brushes are not linked to any color key. The six-digit string parses as an
            // opaque color and the helper then lowers the brush opacity, so they do not follow
            // later changes to the palette.
            AddTranslucentBrush(resources, "NotificationCardBackgroundBrush", "#444444");
            AddTranslucentBrush(resources, "NotificationCardInformationBackgroundBrush", "#007ACC");
            AddTranslucentBrush(resources, "NotificationCardSuccessBackgroundBrush", "#1F9E45");
            AddTranslucentBrush(resources, "NotificationCardWarningBackgroundBrush", "#FDB328");
            AddTranslucentBrush(resources, "NotificationCardErrorBackgroundBrush", "#BD202C");

            // Follows the same dynamic pattern as the block above, bound to the StartButton colors
            // added earlier.
            AddDynamicBrush(context, resources, "StartButtonLowBrush", "StartButtonLowColor");
            AddDynamicBrush(context, resources, "StartButtonMidBrush", "StartButtonMidColor");
            AddDynamicBrush(context, resources, "StartButtonHighBrush", "StartButtonHighColor");

            // Thickness.Parse("1") yields a uniform thickness of 1 on all four sides.
            resources.Add("ThemeBorderThickness", Thickness.Parse("1"));
            // The remaining entries are plain double values rather than parsed Avalonia types.
            resources.Add("ThemeDisabledOpacity", 0.5d);
            resources.Add("FontSizeSmall", 11d);
            resources.Add("FontSizeNormal", 12.5d);
            resources.Add("FontSizeMedium", 14d);
            resources.Add("FontSizeLarge", 16d);
            resources.Add("ScrollBarThickness", 18d);
            resources.Add("ScrollBarThumbThickness", 8d);

            // Pops the style pushed at the start, then completes the context's name scope once
            // every resource is in place.
            context.PopParent();
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// If Color.Parse rejects the string it throws, so nothing is added under the key.
        /// </summary>
        private static void AddColor(IResourceDictionary resources, string key, string color)
        {
            resources.Add(key, Color.Parse(color));
        }

        /// <summary>
        /// Builds a brush whose Color is not fixed when it is created but bound to whatever
        /// resource currently holds colorKey, then stores the brush under key.
        /// </summary>
        private static void AddDynamicBrush(XamlIlContext.Context<Style> context, IResourceDictionary resources, string key, string colorKey)
        {
            var brush = new SolidColorBrush();
            // Keeps the brush as the current parent while the extension runs, and pops it before
            // the next brush is built so the stack stays balanced.
            context.PushParent(brush);
            var dynamicResource = new DynamicResourceExtension(colorKey);
            // Tells ProvideValue which property it is producing a value for. The slot is cleared
            // right after, so a later ProvideValue on the shared context does not see a stale
            // target.
            context.ProvideTargetProperty = SolidColorBrush.ColorProperty;
            IBinding binding = dynamicResource.ProvideValue(context);
            context.ProvideTargetProperty = null;
            // Binding ColorProperty instead of assigning a Color is what lets the brush follow
            // changes to the keyed color resource.
            AvaloniaObjectExtensions.Bind(brush, SolidColorBrush.ColorProperty, binding, null);
            context.PopParent();
            // Only the brush is stored in the dictionary; the binding is attached to the brush
            // itself.
            resources.Add(key, brush);
        }

        /// <summary>
        /// Produces a fixed-color brush. For example, "#444444" parses with alpha 0xFF, and the
        /// brush's Opacity then renders it at 75%.
        /// </summary>
        private static void AddTranslucentBrush(IResourceDictionary resources, string key, string color)
        {
            var brush = new SolidColorBrush { Color = Color.Parse(color) };
            brush.Opacity = 0.75d;
            resources.Add(key, brush);
        }
    }
}
