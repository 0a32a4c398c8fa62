/*
 * Builds the dark theme's style rules for scroll bars and separators and adds them to a Styles
 * collection. Each Populate method makes one context from the given service provider, then appends
 * its styles in a fixed order; each Create method runs its Populate on a fresh collection.
 * Templates are passed as deferred factories, so their Build methods run when a control applies
 * the template, not here. Brushes and sizes use dynamic resource keys, so they are looked up in
 * the resources in scope at runtime and follow changes to them.
 */
namespace CompiledAvaloniaXaml {
    using System;
    using Avalonia;
    using Avalonia.Controls;
    using Avalonia.Controls.Primitives;
    using Avalonia.Controls.Shapes;
    using Avalonia.Input;
    using Avalonia.Layout;
    using Avalonia.Markup.Xaml.MarkupExtensions;
    using Avalonia.Markup.Xaml.Templates;
    using Avalonia.Markup.Xaml.XamlIl.Runtime;
    using Avalonia.Styling;

    partial class BaseDarkTheme {
        /// <summary>
        /// Order matters here: when several styles match the same control, later ones in the
        /// collection override earlier setters for the same property. This lets the orientation
        /// styles replace the plain template and lets each state style override its base.
        /// </summary>
        public static void PopulateScrollBarStyles(global::System.IServiceProvider isp, global::Avalonia.Styling.Styles rootInstance) {
            // One context is shared by every deferred template created in this call.
            var context = CreateContext(isp);
            // Base rule for every ScrollBar; its vertical template stays in effect only when no
            // later orientation style supplies another.
            rootInstance.Add(new Style(x => x.OfType<ScrollBar>())
            {
                Setters =
                {
                    new Setter(InputElement.CursorProperty, Cursor.Parse("Arrow")),
                    new Setter(TemplatedControl.TemplateProperty, new ControlTemplate { Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(VerticalScrollBarTemplate.Build), context) }),
                },
            });
            // Only the height is fixed for a horizontal bar, so its length is left to layout.
            rootInstance.Add(new Style(x => x.OfType<ScrollBar>().Class(":horizontal"))
            {
                Setters =
                {
                    new Setter(Layoutable.HeightProperty, new DynamicResourceExtension("ScrollBarThickness")),
                    new Setter(TemplatedControl.TemplateProperty, new ControlTemplate { Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(HorizontalScrollBarTemplate.Build), context) }),
                },
            });
            // Template() limits the match to the thumb inside the scroll bar's own template, so a
            // Thumb named "thumb" elsewhere is not affected.
            rootInstance.Add(new Style(x => x.OfType<ScrollBar>().Template().OfType<Thumb>().Name("thumb"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("ThemeControlMidHighBrush")),
                    new Setter(TemplatedControl.TemplateProperty, new ControlTemplate { Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(ScrollBarBackgroundTemplate.Build), context) }),
                },
            });
            rootInstance.Add(new Style(x => x.OfType<ScrollBar>().Template().OfType<Thumb>().Name("thumb").Class(":pointerover"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("ThemeControlHighBrush")),
                },
            });
            // This comes after the :pointerover rule, so a thumb that is hovered and pressed at
            // once shows the pressed brush.
            rootInstance.Add(new Style(x => x.OfType<ScrollBar>().Template().OfType<Thumb>().Name("thumb").Class(":pressed"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("ThemeControlVeryHighBrush")),
                },
            });
            // Along the track the thumb is at least one bar thickness long, so a very large scroll
            // range cannot shrink it below that; across the track it uses the thumb thickness.
            rootInstance.Add(new Style(x => x.OfType<ScrollBar>().Class(":horizontal").Template().OfType<Thumb>().Name("thumb"))
            {
                Setters =
                {
                    new Setter(Layoutable.MinWidthProperty, new DynamicResourceExtension("ScrollBarThickness")),
                    new Setter(Layoutable.HeightProperty, new DynamicResourceExtension("ScrollBarThumbThickness")),
                },
            });
            // Mirrors the horizontal rule: the width is fixed and the height is left to layout.
            rootInstance.Add(new Style(x => x.OfType<ScrollBar>().Class(":vertical"))
            {
                Setters =
                {
                    new Setter(Layoutable.WidthProperty, new DynamicResourceExtension("ScrollBarThickness")),
                    // The Simple theme sets its own template on :vertical, which outranks the plain ScrollBar style above.
                    new Setter(TemplatedControl.TemplateProperty, new ControlTemplate { Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(VerticalScrollBarTemplate.Build), context) }),
                },
            });
            // Same sizing as the horizontal thumb with the axes swapped: the minimum height
            // follows the bar thickness, and the width follows the thumb thickness.
            rootInstance.Add(new Style(x => x.OfType<ScrollBar>().Class(":vertical").Template().OfType<Thumb>().Name("thumb"))
            {
                Setters =
                {
                    new Setter(Layoutable.MinHeightProperty, new DynamicResourceExtension("ScrollBarThickness")),
                    new Setter(Layoutable.WidthProperty, new DynamicResourceExtension("ScrollBarThumbThickness")),
                },
            });
            // Thickness.Parse("2") gives a uniform 2 on all four sides, and "0" removes the border
            // entirely.
            rootInstance.Add(new Style(x => x.OfType<ScrollBar>().Template().OfType<RepeatButton>().Class("repeat"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.PaddingProperty, Thickness.Parse("2")),
                    new Setter(TemplatedControl.BorderThicknessProperty, Thickness.Parse("0")),
                    new Setter(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("ThemeBackgroundLowBrush")),
                },
            });
            // Buttons with the "repeattrack" class get a border-based template and none of the
            // padding or background set for the "repeat" class.
            rootInstance.Add(new Style(x => x.OfType<ScrollBar>().Template().OfType<RepeatButton>().Class("repeattrack"))
            {
                Setters =
                {
                    new Setter(TemplatedControl.TemplateProperty, new ControlTemplate { Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(ScrollBarBorderTemplate.Build), context) }),
                },
            });
            // Matches a Path that is a direct child of a template RepeatButton, so deeper paths
            // keep their own fill.
            rootInstance.Add(new Style(x => x.OfType<ScrollBar>().Template().OfType<RepeatButton>().Child().OfType<Path>())
            {
                Setters =
                {
                    new Setter(Shape.FillProperty, new DynamicResourceExtension("ThemeForegroundLowBrush")),
                },
            });
            // Placed after the base Path rule so the accent fill wins while the pointer is over
            // the button.
            rootInstance.Add(new Style(x => x.OfType<ScrollBar>().Template().OfType<RepeatButton>().Class(":pointerover").Child().OfType<Path>())
            {
                Setters =
                {
                    new Setter(Shape.FillProperty, new DynamicResourceExtension("ThemeAccentBrush")),
                },
            });
        }

        /// <summary>
        /// Returns a new collection holding only the scroll bar styles; Populate can instead append
        /// them to an existing collection after its current entries.
        /// </summary>
        public static global::Avalonia.Styling.Styles CreateScrollBarStyles(global::System.IServiceProvider isp)
        {
            var rootInstance = new global::Avalonia.Styling.Styles();
            PopulateScrollBarStyles(isp, rootInstance);
            return rootInstance;
        }

        /// <summary>
        /// Holds the separator rules, which follow the same pattern as the scroll bar styles: one
        /// shared context and deferred templates.
        /// </summary>
        public static void PopulateSeparatorStyles(global::System.IServiceProvider isp, global::Avalonia.Styling.Styles rootInstance) {
            var context = CreateContext(isp);
            // Descendant() matches separators at any depth under a Menu, including nested items,
            // and gives each one a fixed height of 3.
            rootInstance.Add(new Style(x => x.OfType<Menu>().Descendant().OfType<Separator>())
            {
                Setters =
                {
                    new Setter(Layoutable.HeightProperty, 3d),
                    new Setter(TemplatedControl.TemplateProperty, new ControlTemplate { Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(MenuSeparatorTemplate.Build), context) }),
                },
            });
            // Toolbar separators get a fixed width of 9, and a height of NaN lets layout size them
            // instead of using a fixed value.
            rootInstance.Add(new Style(x => x.OfType<global::ModMyFactoryGUI.Controls.Toolbar>().Descendant().OfType<Separator>())
            {
                Setters =
                {
                    new Setter(Layoutable.WidthProperty, 9d),
                    // The Simple theme gives a separator a height of 1; here it spans the toolbar's height.
                    new Setter(Layoutable.HeightProperty, double.NaN),
                    new Setter(TemplatedControl.TemplateProperty, new ControlTemplate { Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(ToolbarSeparatorTemplate.Build), context) }),
                },
            });
        }

        /// <summary>
        /// Returns a new collection holding only the separator styles, built the same way as
        /// CreateScrollBarStyles.
        /// </summary>
        public static global::Avalonia.Styling.Styles CreateSeparatorStyles(global::System.IServiceProvider isp)
        {
            var rootInstance = new global::Avalonia.Styling.Styles();
            PopulateSeparatorStyles(isp, rootInstance);
            return rootInstance;
        }
    }
}
