/*
 * Builds the visual tree of a loading indicator's control template: a vertically stacked panel
 * with a centered LoadingAnimation above a centered caption. Each shown visual setting of the two
 * children is a TemplateBinding to the matching LoadingIndicator property, so values set on the
 * templated control flow into these parts.
 */
using System;
using System.ComponentModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using ModMyFactoryGUI.Controls;

namespace CompiledAvaloniaXaml
{
    internal partial class BaseDarkTheme
    {
        private class LoadingIndicatorTemplate
        {
            public static object Build(IServiceProvider serviceProvider)
            {
                var panel = new StackPanel();

                var animation = new LoadingAnimation
                {
                    HorizontalAlignment = HorizontalAlignment.Center
                };
                panel.Children.Add(animation);
                animation[!LoadingAnimation.RadiusProperty] = new TemplateBinding(LoadingIndicator.RadiusProperty);
                // Width and height both follow AnimationSize, so the animation always gets a
                // square area.
                animation[!Layoutable.WidthProperty] = new TemplateBinding(LoadingIndicator.AnimationSizeProperty);
                animation[!Layoutable.HeightProperty] = new TemplateBinding(LoadingIndicator.AnimationSizeProperty);
                animation[!LoadingAnimation.DotCountProperty] = new TemplateBinding(LoadingIndicator.DotCountProperty);
                animation[!LoadingAnimation.DotSizeProperty] = new TemplateBinding(LoadingIndicator.DotSizeProperty);
                animation[!LoadingAnimation.RevolutionDurationProperty] = new TemplateBinding(LoadingIndicator.RevolutionDurationProperty);

                var text = new TextBlock();
                panel.Children.Add(text);
                text.Margin = new Thickness(4);
                // The "muted" class lets theme styles that select it restyle the caption.
                text.Classes.Add("muted");
                text[!TextBlock.TextProperty] = new TemplateBinding(LoadingIndicator.TextProperty);
                // A dynamic resource rather than a fixed number, so the caption's font size tracks
                // the "FontSizeMedium" resource when resources change.
                text[!TextBlock.FontSizeProperty] = new DynamicResourceExtension("FontSizeMedium");
                text.HorizontalAlignment = HorizontalAlignment.Center;
                text.TextAlignment = TextAlignment.Center;

                // The panel is the template's root, holding both children.
                return panel;
            }
        }
    }
}
