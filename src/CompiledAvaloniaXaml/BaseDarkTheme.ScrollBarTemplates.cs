namespace CompiledAvaloniaXaml {
    using System;
    using System.ComponentModel;
    using Avalonia;
    using Avalonia.Controls;
    using Avalonia.Controls.Primitives;
    using Avalonia.Controls.Shapes;
    using Avalonia.Data;
    using Avalonia.Layout;
    using Avalonia.Markup.Xaml;
    using Avalonia.Markup.Xaml.MarkupExtensions;
    using Avalonia.Markup.Xaml.Templates;
    using Avalonia.Media;
    using Avalonia.Media.Imaging;
    using Avalonia.Platform;
    using Avalonia.Styling;
    using ModMyFactoryGUI;
    using ModMyFactoryGUI.Views;

    internal partial class BaseDarkTheme {
        /// <summary>
        /// This is the base URI for every context made by CreateContext, including the context used
        /// by the separator styles.
        /// </summary>
        private const string ScrollBarUri = "avares://ModMyFactoryGUI/Assets/Styles/ScrollBar.xaml";

        /// <summary>
        /// The root Styles is copied from the provider when there is one. With a null provider the
        /// context has no RootObject.
        /// </summary>
        private static XamlIlContext.Context<Styles> CreateContext(IServiceProvider serviceProvider) {
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { ScrollBarNamespaceInfo.Singleton }, ScrollBarUri);
            if (serviceProvider != null) {
                object rootProvider = serviceProvider.GetService(typeof(IRootObjectProvider));
                if (rootProvider != null) {
                    context.RootObject = (Styles)((IRootObjectProvider)rootProvider).RootObject;
                }
            }
            return context;
        }

        /// <summary>
        /// The target property is set only for the ProvideValue call, so the extension knows what
        /// it feeds. It is then cleared so a later call on the same context does not inherit it.
        /// </summary>
        private static void BindResource(XamlIlContext.Context<Styles> context, AvaloniaObject target, AvaloniaProperty property, string key) {
            context.ProvideTargetProperty = property;
            IBinding binding = new DynamicResourceExtension((object)key).ProvideValue(context);
            context.ProvideTargetProperty = null;
            AvaloniaObjectExtensions.Bind(target, property, binding);
        }

        /// <summary>
        /// TemplateBinding reads from the templated parent, so this only takes effect once the
        /// element is part of an applied template.
        /// </summary>
        private static void BindTemplate(AvaloniaObject target, AvaloniaProperty targetProperty, AvaloniaProperty sourceProperty) {
            IBinding binding = new Avalonia.Data.TemplateBinding(sourceProperty).ProvideValue();
            AvaloniaObjectExtensions.Bind(target, targetProperty, binding);
        }

        /// <summary>
        /// Styles match on Name, while lookups through the name scope need the registration, so
        /// both are always done together.
        /// </summary>
        private static void RegisterName(XamlIlContext.Context<Styles> context, StyledElement element, string name) {
            element.Name = name;
            context.AvaloniaNameScope.Register(name, element);
        }

        /// <summary>
        /// Row 1 and column 1 are both set so that one helper serves both orientations. The
        /// vertical grid has only rows and the horizontal grid only columns, so the index for the
        /// missing axis has no effect.
        /// </summary>
        private static void BuildTrack(XamlIlContext.Context<Styles> context, Grid grid, bool isDirectionReversed) {
            var track = new Track();
            ((ISupportInitialize)track).BeginInit();
            grid.Children.Add(track);
            Grid.SetRow(track, 1);
            Grid.SetColumn(track, 1);
            BindTemplate(track, Track.MinimumProperty, RangeBase.MinimumProperty);
            BindTemplate(track, Track.MaximumProperty, RangeBase.MaximumProperty);
            // Only Value is two-way, so dragging the thumb writes the new value back to the
            // ScrollBar.
            IBinding valueBinding = new Avalonia.Data.TemplateBinding(RangeBase.ValueProperty) { Mode = BindingMode.TwoWay }.ProvideValue();
            AvaloniaObjectExtensions.Bind(track, Track.ValueProperty, valueBinding);
            BindTemplate(track, Track.ViewportSizeProperty, ScrollBar.ViewportSizeProperty);
            BindTemplate(track, Track.OrientationProperty, ScrollBar.OrientationProperty);
            // Only the vertical bar reverses the track, so its minimum sits at the top beside the
            // line-up button.
            if (isDirectionReversed) {
                track.IsDirectionReversed = true;
            }

            var pageUpButton = new RepeatButton();
            ((ISupportInitialize)pageUpButton).BeginInit();
            // The page buttons and thumb belong to the Track, not the grid, and the Track arranges
            // them on either side of the thumb.
            track.DecreaseButton = pageUpButton;
            RegisterName(context, pageUpButton, "PART_PageUpButton");
            // "repeattrack" makes the scroll bar styles give these buttons the plain border
            // template instead of the arrow-button look.
            pageUpButton.Classes.Add("repeattrack");
            // These buttons are not focusable, so clicking the bar does not take keyboard focus
            // away.
            pageUpButton.Focusable = false;
            ((ISupportInitialize)pageUpButton).EndInit();

            var pageDownButton = new RepeatButton();
            ((ISupportInitialize)pageDownButton).BeginInit();
            track.IncreaseButton = pageDownButton;
            RegisterName(context, pageDownButton, "PART_PageDownButton");
            pageDownButton.Classes.Add("repeattrack");
            pageDownButton.Focusable = false;
            ((ISupportInitialize)pageDownButton).EndInit();

            var thumb = new Thumb();
            ((ISupportInitialize)thumb).BeginInit();
            track.Thumb = thumb;
            // The scroll bar styles select the thumb by the name "thumb". Renaming it drops its
            // background, template, hover, press and size rules.
            RegisterName(context, thumb, "thumb");
            ((ISupportInitialize)thumb).EndInit();

            ((ISupportInitialize)track).EndInit();
        }

        /// <summary>
        /// In the vertical layout, rows Auto,*,Auto hold the line-up button, the track and the
        /// line-down button.
        /// </summary>
        private class VerticalScrollBarTemplate {
            public static object Build(IServiceProvider serviceProvider) {
                XamlIlContext.Context<Styles> ctx = CreateContext(serviceProvider);
                var root = new Border();
                ctx.IntermediateRoot = root;
                ((ISupportInitialize)root).BeginInit();
                ctx.PushParent(root);
                BindResource(ctx, root, Border.BackgroundProperty, "ThemeBackgroundLowBrush");

                var grid = new Grid();
                ((ISupportInitialize)grid).BeginInit();
                root.Child = grid;
                ctx.PushParent(grid);
                // Auto rows size to the buttons, whose MinHeight is ScrollBarThickness, and the
                // track takes the rest. For a 200-high bar with a thickness of 14, each arrow row
                // is 14 and the track gets 172.
                grid.RowDefinitions = RowDefinitions.Parse("Auto,*,Auto");

                var lineUpButton = new RepeatButton();
                ((ISupportInitialize)lineUpButton).BeginInit();
                grid.Children.Add(lineUpButton);
                ctx.PushParent(lineUpButton);
                RegisterName(ctx, lineUpButton, "PART_LineUpButton");
                lineUpButton.HorizontalAlignment = HorizontalAlignment.Center;
                lineUpButton.Classes.Add("repeat");
                Grid.SetRow(lineUpButton, 0);
                lineUpButton.Focusable = false;
                BindResource(ctx, lineUpButton, Layoutable.MinHeightProperty, "ScrollBarThickness");
                var upArrow = new Path();
                ((ISupportInitialize)upArrow).BeginInit();
                lineUpButton.Content = upArrow;
                // This triangle is 8 wide and 4 tall, with its apex at the top.
                upArrow.Data = Geometry.Parse("M 0 4 L 8 4 L 4 0 Z");
                ((ISupportInitialize)upArrow).EndInit();
                ctx.PopParent();
                ((ISupportInitialize)lineUpButton).EndInit();

                BuildTrack(ctx, grid, true);

                var lineDownButton = new RepeatButton();
                ((ISupportInitialize)lineDownButton).BeginInit();
                grid.Children.Add(lineDownButton);
                ctx.PushParent(lineDownButton);
                RegisterName(ctx, lineDownButton, "PART_LineDownButton");
                lineDownButton.HorizontalAlignment = HorizontalAlignment.Center;
                lineDownButton.Classes.Add("repeat");
                Grid.SetRow(lineDownButton, 2);
                Grid.SetColumn(lineDownButton, 2);
                lineDownButton.Focusable = false;
                BindResource(ctx, lineDownButton, Layoutable.MinHeightProperty, "ScrollBarThickness");
                var downArrow = new Path();
                ((ISupportInitialize)downArrow).BeginInit();
                lineDownButton.Content = downArrow;
                downArrow.Data = Geometry.Parse("M 0 0 L 4 4 L 8 0 Z");
                ((ISupportInitialize)downArrow).EndInit();
                ctx.PopParent();
                ((ISupportInitialize)lineDownButton).EndInit();

                ctx.PopParent();
                ((ISupportInitialize)grid).EndInit();
                ctx.PopParent();
                ((ISupportInitialize)root).EndInit();
                return root;
            }
        }

        /// <summary>
        /// This mirrors the vertical template on columns. The track is not reversed, so its minimum
        /// is at the left.
        /// </summary>
        private class HorizontalScrollBarTemplate {
            public static object Build(IServiceProvider serviceProvider) {
                XamlIlContext.Context<Styles> ctx = CreateContext(serviceProvider);
                var root = new Border();
                ctx.IntermediateRoot = root;
                ((ISupportInitialize)root).BeginInit();
                ctx.PushParent(root);
                BindResource(ctx, root, Border.BackgroundProperty, "ThemeBackgroundLowBrush");

                var grid = new Grid();
                ((ISupportInitialize)grid).BeginInit();
                root.Child = grid;
                ctx.PushParent(grid);
                grid.ColumnDefinitions = ColumnDefinitions.Parse("Auto,*,Auto");

                var lineUpButton = new RepeatButton();
                ((ISupportInitialize)lineUpButton).BeginInit();
                grid.Children.Add(lineUpButton);
                ctx.PushParent(lineUpButton);
                RegisterName(ctx, lineUpButton, "PART_LineUpButton");
                lineUpButton.VerticalAlignment = VerticalAlignment.Center;
                lineUpButton.Classes.Add("repeat");
                Grid.SetRow(lineUpButton, 0);
                Grid.SetColumn(lineUpButton, 0);
                lineUpButton.Focusable = false;
                BindResource(ctx, lineUpButton, Layoutable.MinWidthProperty, "ScrollBarThickness");
                var leftArrow = new Path();
                ((ISupportInitialize)leftArrow).BeginInit();
                lineUpButton.Content = leftArrow;
                // This triangle is 4 wide and 8 tall and points left.
                leftArrow.Data = Geometry.Parse("M 4 0 L 4 8 L 0 4 Z");
                ((ISupportInitialize)leftArrow).EndInit();
                ctx.PopParent();
                ((ISupportInitialize)lineUpButton).EndInit();

                BuildTrack(ctx, grid, false);

                var lineDownButton = new RepeatButton();
                ((ISupportInitialize)lineDownButton).BeginInit();
                grid.Children.Add(lineDownButton);
                ctx.PushParent(lineDownButton);
                RegisterName(ctx, lineDownButton, "PART_LineDownButton");
                lineDownButton.VerticalAlignment = VerticalAlignment.Center;
                lineDownButton.Classes.Add("repeat");
                Grid.SetRow(lineDownButton, 2);
                Grid.SetColumn(lineDownButton, 2);
                lineDownButton.Focusable = false;
                BindResource(ctx, lineDownButton, Layoutable.MinWidthProperty, "ScrollBarThickness");
                var rightArrow = new Path();
                ((ISupportInitialize)rightArrow).BeginInit();
                lineDownButton.Content = rightArrow;
                rightArrow.Data = Geometry.Parse("M 0 0 L 4 4 L 0 8 Z");
                ((ISupportInitialize)rightArrow).EndInit();
                ctx.PopParent();
                ((ISupportInitialize)lineDownButton).EndInit();

                ctx.PopParent();
                ((ISupportInitialize)grid).EndInit();
                ctx.PopParent();
                ((ISupportInitialize)root).EndInit();
                return root;
            }
        }

        /// <summary>
        /// The thumb template is a Border whose background follows the thumb's Background, which
        /// the thumb styles switch on hover and press.
        /// </summary>
        private class ScrollBarBackgroundTemplate {
            public static object Build(IServiceProvider serviceProvider) {
                XamlIlContext.Context<Styles> ctx = CreateContext(serviceProvider);
                var root = new Border();
                ctx.IntermediateRoot = root;
                ((ISupportInitialize)root).BeginInit();
                BindTemplate(root, Border.BackgroundProperty, TemplatedControl.BackgroundProperty);
                ((ISupportInitialize)root).EndInit();
                return root;
            }
        }

        /// <summary>
        /// The track button template is a plain border in the low background brush with no content,
        /// so track buttons show no arrow.
        /// </summary>
        private class ScrollBarBorderTemplate {
            public static object Build(IServiceProvider serviceProvider) {
                XamlIlContext.Context<Styles> ctx = CreateContext(serviceProvider);
                var root = new Border();
                ctx.IntermediateRoot = root;
                ((ISupportInitialize)root).BeginInit();
                ctx.PushParent(root);
                BindResource(ctx, root, Border.BackgroundProperty, "ThemeBackgroundLowBrush");
                ctx.PopParent();
                ((ISupportInitialize)root).EndInit();
                return root;
            }
        }
    }
}
