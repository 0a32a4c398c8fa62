/*
 * Builds the visual trees for two grid splitter templates, one per orientation, each made fresh on
 * every Build call. Both roots are a Border whose background follows the templated control's
 * Background, wrapping a centered StackPanel of three small dots. A style on the panel gives every
 * dot the same size, fill and margin. The two builders differ only in the stacking direction and
 * in which axis each dot is centered on.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    internal partial class BaseDarkTheme
    {
        // Template of a splitter that separates columns: dots stacked vertically.
        private class GridSplitterVerticalTemplate
        {
            /// <summary>
            /// Returns the Border as the template root.
            /// </summary>
            public static object Build(System.IServiceProvider serviceProvider)
            {
                var border = new Border();
                // A TemplateBinding ties the border's background to the splitter's own Background,
                // so setting Background on the splitter recolors the whole strip.
                IBinding background = new TemplateBinding(TemplatedControl.BackgroundProperty);
                AvaloniaObjectExtensions.Bind(border, Border.BackgroundProperty, background);

                var panel = new StackPanel
                {
                    Orientation = Orientation.Vertical,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center
                };
                border.Child = panel;

                // This style lives in the panel's Styles, so it reaches only Ellipses inside this
                // panel and keeps the three dots identical. Each dot takes 4 plus a 1 margin on
                // both sides, so 6 pixels, and three dots span 18 pixels along the stack.
                var dotStyle = new Style(x => x.OfType<Ellipse>());
                dotStyle.Setters.Add(new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center));
                dotStyle.Setters.Add(new Setter(Layoutable.WidthProperty, 4d));
                dotStyle.Setters.Add(new Setter(Layoutable.HeightProperty, 4d));
                // The fill is looked up by resource key at run time, so a theme change updates the
                // dots.
                dotStyle.Setters.Add(new Setter(Shape.FillProperty, new DynamicResourceExtension("ThemeBorderMidBrush")));
                dotStyle.Setters.Add(new Setter(Layoutable.MarginProperty, new Thickness(1)));
                panel.Styles.Add(dotStyle);

                // Three dots form the grip.
                panel.Children.Add(new Ellipse());
                panel.Children.Add(new Ellipse());
                panel.Children.Add(new Ellipse());

                return border;
            }
        }

        // Template of a splitter that separates rows: dots laid out horizontally.
        private class GridSplitterHorizontalTemplate
        {
            public static object Build(System.IServiceProvider serviceProvider)
            {
                var border = new Border();
                IBinding background = new TemplateBinding(TemplatedControl.BackgroundProperty);
                AvaloniaObjectExtensions.Bind(border, Border.BackgroundProperty, background);

                var panel = new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center
                };
                border.Child = panel;

                var dotStyle = new Style(x => x.OfType<Ellipse>());
                // Centers each dot across the horizontal stack, mirroring the horizontal centering
                // of the vertical template.
                dotStyle.Setters.Add(new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center));
                dotStyle.Setters.Add(new Setter(Layoutable.WidthProperty, 4d));
                dotStyle.Setters.Add(new Setter(Layoutable.HeightProperty, 4d));
                dotStyle.Setters.Add(new Setter(Shape.FillProperty, new DynamicResourceExtension("ThemeBorderMidBrush")));
                dotStyle.Setters.Add(new Setter(Layoutable.MarginProperty, new Thickness(1)));
                panel.Styles.Add(dotStyle);

                panel.Children.Add(new Ellipse());
                panel.Children.Add(new Ellipse());
                panel.Children.Add(new Ellipse());

                return border;
            }
        }
    }
}
