/*
 * Loads the light theme into a Style's resource dictionary. It adds fixed colors, brushes that
 * look up those colors by key through dynamic resource bindings, a few fixed translucent
 * notification brushes, and numeric sizes. A XAML context is created first and keeps a stack of
 * parent objects; the style stays on that stack while loading, and each brush is pushed on top
 * while its binding is made. When loading ends, the style is popped, a name scope is attached if
 * the root is a StyledElement, and the scope is then completed.
 */
using System;
using System.ComponentModel;
using Avalonia;
using Avalonia.Data;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    internal partial class BaseDarkTheme
    {
        public static void PopulateBaseLightTheme(IServiceProvider serviceProvider, Style rootOfLoad)
        {
            // The context carries the caller's service provider, the namespace info and a base
            // URI, so markup extensions run here can resolve services and relative resources.
            var context = new XamlIlContext.Context<Style>(serviceProvider, new object[] { BaseLightNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/themes/BaseLight.xaml");
            // RootObject and IntermediateRoot both point at the style being filled, so lookups
            // made during loading see this style as the document root.
            context.RootObject = rootOfLoad;
            context.IntermediateRoot = rootOfLoad;
            // The style becomes the ambient parent for markup extensions; the matching PopParent
            // comes after every resource has been added.
            context.PushParent(rootOfLoad);

            // Builds a brush whose Color follows the resource named by colorKey rather than
            // holding a copied value. Replacing that color resource later therefore changes every
            // brush built from it.
            SolidColorBrush CreateDynamicBrush(string colorKey)
            {
                var brush = new SolidColorBrush();
                // The brush is pushed so the extension sees it, not the style, as its target
                // object; PopParent below keeps the stack balanced for the next call.
                context.PushParent(brush);
                var extension = new DynamicResourceExtension(colorKey);
                // Tells the extension which property the value is for; it is cleared straight
                // after so a stale target property can't leak into a later ProvideValue call.
                context.ProvideTargetProperty = SolidColorBrush.ColorProperty;
                // A dynamic resource yields a binding, not a color, so nothing is looked up yet
                // and an unknown key is not caught at this point.
                IBinding binding = extension.ProvideValue((IServiceProvider)context);
                context.ProvideTargetProperty = null;
                AvaloniaObjectExtensions.Bind(brush, SolidColorBrush.ColorProperty, binding, null);
                context.PopParent();
                return brush;
            }

            // Color.Parse throws FormatException on a malformed string, which would abort the
            // whole load. Add, not the indexer, is used, so a key repeated anywhere in this method
            // throws instead of overwriting.
            rootOfLoad.Resources.Add("ThemeAccentColor", Color.Parse("#FF8ebced"));
            rootOfLoad.Resources.Add("ThemeAccentColor2", Color.Parse("#FFc9def5"));
            rootOfLoad.Resources.Add("ThemeAccentColor3", Color.Parse("#FF99ceff"));
            rootOfLoad.Resources.Add("ThemeAccentColor4", Color.Parse("#FF96c6fa"));
            rootOfLoad.Resources.Add("ThemeBackgroundColor", Color.Parse("#FFFFFFFF"));
            rootOfLoad.Resources.Add("ThemeBackgroundHighColor", Color.Parse("#FFeeeef2"));
            rootOfLoad.Resources.Add("ThemeBackgroundLowColor", Color.Parse("#FFf6f6f6"));
            rootOfLoad.Resources.Add("ThemeBorderLowColor", Color.Parse("#FFe1e1e5"));
            rootOfLoad.Resources.Add("ThemeBorderMidColor", Color.Parse("#FFcccedb"));
            rootOfLoad.Resources.Add("ThemeBorderHighColor", Color.Parse("#FFb4b6c2"));
            rootOfLoad.Resources.Add("ThemeControlLowColor", Color.Parse("#FF868999"));
            rootOfLoad.Resources.Add("ThemeControlMidColor", Color.Parse("#FFF5F5F5"));
            rootOfLoad.Resources.Add("ThemeControlMidHighColor", Color.Parse("#FFC2C3C9"));
            rootOfLoad.Resources.Add("ThemeControlHighColor", Color.Parse("#FF686868"));
            rootOfLoad.Resources.Add("ThemeControlVeryHighColor", Color.Parse("#FF5B5B5B"));
            rootOfLoad.Resources.Add("ThemeControlHighlightLowColor", Color.Parse("#FFF0F0F0"));
            rootOfLoad.Resources.Add("ThemeControlHighlightMidColor", Color.Parse("#FFD0D0D0"));
            rootOfLoad.Resources.Add("ThemeControlHighlightHighColor", Color.Parse("#FF808080"));
            rootOfLoad.Resources.Add("ThemeForegroundColor", Color.Parse("#FF1e1e1e"));
            rootOfLoad.Resources.Add("ThemeForegroundLowColor", Color.Parse("#FF717171"));
            rootOfLoad.Resources.Add("HighlightColor", Color.Parse("#FF086F9E"));
            rootOfLoad.Resources.Add("HighlightForegroundColor", Color.Parse("#FFFFFFFF"));
            rootOfLoad.Resources.Add("ErrorColor", Color.Parse("#FFff2a14"));
            rootOfLoad.Resources.Add("HyperlinkColor", Color.Parse("#FF007acc"));
            rootOfLoad.Resources.Add("HyperlinkHighlightColor", Color.Parse("#FF1c97ea"));
            rootOfLoad.Resources.Add("IconBaseColor1", Color.Parse("#FFFFFFFF"));
            rootOfLoad.Resources.Add("IconBaseColor2", Color.Parse("#FF414141"));
            rootOfLoad.Resources.Add("IconColor1", Color.Parse("#FF1ba1e2"));
            rootOfLoad.Resources.Add("IconColor2", Color.Parse("#FF388a34"));
            rootOfLoad.Resources.Add("IconColor3", Color.Parse("#FFDCB679"));
            rootOfLoad.Resources.Add("IconColor4", Color.Parse("#FFf0ca94"));
            rootOfLoad.Resources.Add("IconColor5", Color.Parse("#FFf38b76"));
            rootOfLoad.Resources.Add("IconColor6", Color.Parse("#FFC27C19"));
            rootOfLoad.Resources.Add("StartButtonLowColor", Color.Parse("#FF7bd17b"));
            rootOfLoad.Resources.Add("StartButtonMidColor", Color.Parse("#FF84e084"));
            rootOfLoad.Resources.Add("StartButtonHighColor", Color.Parse("#FF8aeb8a"));

            // Each brush names its color only by a string key. The key must match one of the color
            // entries above exactly, since a misspelling is not detected during loading.
            rootOfLoad.Resources.Add("ThemeBackgroundBrush", CreateDynamicBrush("ThemeBackgroundColor"));
            rootOfLoad.Resources.Add("ThemeBackgroundHighBrush", CreateDynamicBrush("ThemeBackgroundHighColor"));
            rootOfLoad.Resources.Add("ThemeBackgroundLowBrush", CreateDynamicBrush("ThemeBackgroundLowColor"));
            rootOfLoad.Resources.Add("ThemeBorderLowBrush", CreateDynamicBrush("ThemeBorderLowColor"));
            rootOfLoad.Resources.Add("ThemeBorderMidBrush", CreateDynamicBrush("ThemeBorderMidColor"));
            rootOfLoad.Resources.Add("ThemeBorderHighBrush", CreateDynamicBrush("ThemeBorderHighColor"));
            rootOfLoad.Resources.Add("ThemeControlLowBrush", CreateDynamicBrush("ThemeControlLowColor"));
            rootOfLoad.Resources.Add("ThemeControlMidBrush", CreateDynamicBrush("ThemeControlMidColor"));
            rootOfLoad.Resources.Add("ThemeControlMidHighBrush", CreateDynamicBrush("ThemeControlMidHighColor"));
            rootOfLoad.Resources.Add("ThemeControlHighBrush", CreateDynamicBrush("ThemeControlHighColor"));
            rootOfLoad.Resources.Add("ThemeControlVeryHighBrush", CreateDynamicBrush("ThemeControlVeryHighColor"));
            rootOfLoad.Resources.Add("ThemeControlHighlightLowBrush", CreateDynamicBrush("ThemeControlHighlightLowColor"));
            rootOfLoad.Resources.Add("ThemeControlHighlightMidBrush", CreateDynamicBrush("ThemeControlHighlightMidColor"));
            rootOfLoad.Resources.Add("ThemeControlHighlightHighBrush", CreateDynamicBrush("ThemeControlHighlightHighColor"));
            rootOfLoad.Resources.Add("ThemeForegroundBrush", CreateDynamicBrush("ThemeForegroundColor"));
            rootOfLoad.Resources.Add("ThemeForegroundLowBrush", CreateDynamicBrush("ThemeForegroundLowColor"));
            rootOfLoad.Resources.Add("HighlightBrush", CreateDynamicBrush("HighlightColor"));
            rootOfLoad.Resources.Add("HighlightForegroundBrush", CreateDynamicBrush("HighlightForegroundColor"));
            rootOfLoad.Resources.Add("ThemeAccentBrush", CreateDynamicBrush("ThemeAccentColor"));
            rootOfLoad.Resources.Add("ThemeAccentBrush2", CreateDynamicBrush("ThemeAccentColor2"));
            rootOfLoad.Resources.Add("ThemeAccentBrush3", CreateDynamicBrush("ThemeAccentColor3"));
            rootOfLoad.Resources.Add("ThemeAccentBrush4", CreateDynamicBrush("ThemeAccentColor4"));
            rootOfLoad.Resources.Add("ErrorBrush", CreateDynamicBrush("ErrorColor"));
            rootOfLoad.Resources.Add("HyperlinkBrush", CreateDynamicBrush("HyperlinkColor"));
            rootOfLoad.Resources.Add("HyperlinkHighlightBrush", CreateDynamicBrush("HyperlinkHighlightColor"));
            rootOfLoad.Resources.Add("IconBaseBrush1", CreateDynamicBrush("IconBaseColor1"));
            rootOfLoad.Resources.Add("IconBaseBrush2", CreateDynamicBrush("IconBaseColor2"));
            rootOfLoad.Resources.Add("IconBrush1", CreateDynamicBrush("IconColor1"));
            rootOfLoad.Resources.Add("IconBrush2", CreateDynamicBrush("IconColor2"));
            rootOfLoad.Resources.Add("IconBrush3", CreateDynamicBrush("IconColor3"));
            rootOfLoad.Resources.Add("IconBrush4", CreateDynamicBrush("IconColor4"));
            rootOfLoad.Resources.Add("IconBrush5", CreateDynamicBrush("IconColor5"));
            rootOfLoad.Resources.Add("IconBrush6", CreateDynamicBrush("IconColor6"));

            // These brushes are fixed, not tied to any color resource, so changing the theme
            // colors leaves them as they are. Six-digit hex parses as fully opaque, and the brush
            // Opacity of 0.75 is what makes them translucent.
            rootOfLoad.Resources.Add("NotificationCardBackgroundBrush", new SolidColorBrush { Color = Color.Parse("#444444"), Opacity = 0.75 });
            rootOfLoad.Resources.Add("NotificationCardInformationBackgroundBrush", new SolidColorBrush { Color = Color.Parse("#007ACC"), Opacity = 0.75 });
            rootOfLoad.Resources.Add("NotificationCardSuccessBackgroundBrush", new SolidColorBrush { Color = Color.Parse("#1F9E45"), Opacity = 0.75 });
            rootOfLoad.Resources.Add("NotificationCardWarningBackgroundBrush", new SolidColorBrush { Color = Color.Parse("#FDB328"), Opacity = 0.75 });
            rootOfLoad.Resources.Add("NotificationCardErrorBackgroundBrush", new SolidColorBrush { Color = Color.Parse("#BD202C"), Opacity = 0.75 });

            // Order among these Add calls doesn't matter for the brushes, because each color is
            // looked up through a binding and not read while the brush is created.
            rootOfLoad.Resources.Add("StartButtonLowBrush", CreateDynamicBrush("StartButtonLowColor"));
            rootOfLoad.Resources.Add("StartButtonMidBrush", CreateDynamicBrush("StartButtonMidColor"));
            rootOfLoad.Resources.Add("StartButtonHighBrush", CreateDynamicBrush("StartButtonHighColor"));

            // A single number gives a uniform thickness of 1 on all four sides.
            rootOfLoad.Resources.Add("ThemeBorderThickness", Thickness.Parse("1"));
            // The d suffix stores each value as a boxed double rather than an int, matching the
            // double type of properties such as Opacity and FontSize that consume them.
            rootOfLoad.Resources.Add("ThemeDisabledOpacity", 0.5d);
            rootOfLoad.Resources.Add("FontSizeSmall", 11d);
            rootOfLoad.Resources.Add("FontSizeNormal", 12.5d);
            rootOfLoad.Resources.Add("FontSizeMedium", 14d);
            rootOfLoad.Resources.Add("FontSizeLarge", 16d);
            rootOfLoad.Resources.Add("ScrollBarThickness", 18d);
            rootOfLoad.Resources.Add("ScrollBarThumbThickness", 8d);
            // Pops the style pushed before loading began, leaving the parent stack empty.
            context.PopParent();
            // The name scope is attached only when the root is a StyledElement; otherwise this
            // step is skipped.
            if ((object)rootOfLoad is StyledElement styledElement)
            {
                Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            }
            // Runs whether or not the name scope was attached above, marking the scope complete
            // once every resource has been added.
            context.AvaloniaNameScope.Complete();
        }
    }
}
