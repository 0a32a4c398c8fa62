/*
 * Builds two dark-theme control templates in code, each as a tree of Avalonia controls.
 * ExpanderContentTemplate.Build stacks a ToggleButton above a ContentPresenter in a two-row Grid.
 * The toggle's checked state is tied two-way to IsExpanded, and the presenter's visibility follows
 * IsExpanded, so toggling shows or hides the content. ExpanderToggleTemplate.Build places bound
 * content beside a round glyph with a triangular arrow. Each Build takes its name scope from the
 * service provider or creates one, registers its named parts there, and returns the outer Border.
 */
using System;
using Avalonia;
using Avalonia.Media;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Layout;
namespace CompiledAvaloniaXaml {
    partial class BaseDarkTheme {
        /// <summary>
        /// Template for the expander body: header toggle on top, expandable content below.
        /// </summary>
        private class ExpanderContentTemplate {
            public static object Build(global::System.IServiceProvider prov)
            {
                // With a null provider, or one that offers no INameScope, a fresh NameScope is
                // used, so registered parts are held only by that local scope.
                var nameScope = prov?.GetService(typeof(global::Avalonia.Controls.INameScope)) as global::Avalonia.Controls.INameScope ?? new global::Avalonia.Controls.NameScope();
                var toggle = new global::Avalonia.Controls.Primitives.ToggleButton
                {
                    // Row 0 is the Auto row, so the toggle takes its natural height. It shows the
                    // expander's Header as its content. The TwoWay binding writes a click back to
                    // IsExpanded, and an IsExpanded change set elsewhere moves the toggle.
                    Name = "PART_toggle",
                    [global::Avalonia.Controls.Grid.RowProperty]=0,
                    HorizontalContentAlignment = global::Avalonia.Layout.HorizontalAlignment.Stretch,
                    [!global::Avalonia.Controls.ContentControl.ContentProperty]=new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.HeaderedContentControl.HeaderProperty).ProvideValue(),
                    [!global::Avalonia.Controls.Primitives.ToggleButton.IsCheckedProperty]=new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Expander.IsExpandedProperty){Mode = global::Avalonia.Data.BindingMode.TwoWay,}.ProvideValue(),
                };
                // The name is registered as well as set, so lookups through this scope can find
                // the part.
                nameScope.Register("PART_toggle", toggle);
                var presenter = new global::Avalonia.Controls.Presenters.ContentPresenter
                {
                    // Row 1 is the star row below the toggle. IsVisible follows IsExpanded one
                    // way, so collapsing hides the content. The remaining bindings forward the
                    // templated parent's content, content template, alignments and padding to the
                    // presenter.
                    Name = "PART_ContentPresenter",
                    [global::Avalonia.Controls.Grid.RowProperty]=1,
                    [!global::Avalonia.Visual.IsVisibleProperty]=new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Expander.IsExpandedProperty).ProvideValue(),
                    [!global::Avalonia.Controls.Presenters.ContentPresenter.ContentTemplateProperty]=new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ContentControl.ContentTemplateProperty).ProvideValue(),
                    [!global::Avalonia.Controls.Presenters.ContentPresenter.ContentProperty]=new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ContentControl.ContentProperty).ProvideValue(),
                    [!global::Avalonia.Controls.Presenters.ContentPresenter.HorizontalContentAlignmentProperty]=new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ContentControl.HorizontalContentAlignmentProperty).ProvideValue(),
                    [!global::Avalonia.Controls.Presenters.ContentPresenter.VerticalContentAlignmentProperty]=new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ContentControl.VerticalContentAlignmentProperty).ProvideValue(),
                    [!global::Avalonia.Controls.Presenters.ContentPresenter.PaddingProperty]=new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty).ProvideValue(),
                };
                nameScope.Register("PART_ContentPresenter", presenter);
                global::Avalonia.Controls.Border instance1 = new global::Avalonia.Controls.Border
                {
                    // The background comes from the templated parent. Both parts are added to the
                    // Grid as children after they are built and registered.
                    [!global::Avalonia.Controls.Border.BackgroundProperty]=new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty).ProvideValue(),
                    Child = new global::Avalonia.Controls.Grid
                    {
                        // "Auto,*" sizes the first row to the toggle and gives the second row
                        // whatever height remains.
                        RowDefinitions = global::Avalonia.Controls.RowDefinitions.Parse("Auto,*"),
                        Children = 
                        {
                            toggle,
                            presenter,
                        },
                    },
                };
                // Returned as object; the caller gets the root Border.
                return instance1;
            }
        }
        /// <summary>
        /// Template laying out bound content on the left and a round arrow glyph on the right.
        /// </summary>
        private class ExpanderToggleTemplate {
            public static object Build(global::System.IServiceProvider prov)
            {
                // Same fallback as the body template: provider scope if present, otherwise a new
                // NameScope.
                var nameScope = prov?.GetService(typeof(global::Avalonia.Controls.INameScope)) as global::Avalonia.Controls.INameScope ?? new global::Avalonia.Controls.NameScope();
                var presenter = new global::Avalonia.Controls.Presenters.ContentPresenter
                {
                    // Column 0 is the star column, so the content fills the width the glyph leaves
                    // over. Its background is cleared, it is centred vertically, and content,
                    // alignments and padding come from the templated parent.
                    Name = "PART_ContentPresenter",
                    [global::Avalonia.Controls.Grid.ColumnProperty]=0,
                    Background = null,
                    [!global::Avalonia.Controls.Presenters.ContentPresenter.ContentProperty]=new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ContentControl.ContentProperty).ProvideValue(),
                    VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                    [!global::Avalonia.Controls.Presenters.ContentPresenter.HorizontalContentAlignmentProperty]=new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ContentControl.HorizontalContentAlignmentProperty).ProvideValue(),
                    [!global::Avalonia.Controls.Presenters.ContentPresenter.VerticalContentAlignmentProperty]=new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ContentControl.VerticalContentAlignmentProperty).ProvideValue(),
                    [!global::Avalonia.Controls.Presenters.ContentPresenter.PaddingProperty]=new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty).ProvideValue(),
                };
                nameScope.Register("PART_ContentPresenter", presenter);
                var ellipse = new global::Avalonia.Controls.Shapes.Ellipse
                {
                    // One-pixel outline with a transparent interior.
                    StrokeThickness = 1,
                    Fill = global::Avalonia.Media.Brushes.Transparent,
                };
                // The stroke is bound to a resource observable rather than set once, so it picks
                // up ThemeBorderHighBrush when the resource resolves or changes.
                ellipse.Bind(global::Avalonia.Controls.Shapes.Shape.StrokeProperty, ellipse.GetResourceObservable("ThemeBorderHighBrush"));
                var arrow = new global::Avalonia.Controls.Shapes.Path
                {
                    // The geometry is a closed triangle through (1,0), (6,4) and (1,8). It spans 5
                    // units across and 8 down and points right. Centring keeps it in the middle of
                    // the circle.
                    HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                    VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                    Data = global::Avalonia.Media.Geometry.Parse("M 1 0 L 6 4 L 1 8 Z"),
                };
                // The arrow fill tracks ThemeForegroundBrush the same way the ellipse stroke
                // tracks its brush.
                arrow.Bind(global::Avalonia.Controls.Shapes.Shape.FillProperty, arrow.GetResourceObservable("ThemeForegroundBrush"));
                global::Avalonia.Controls.Border instance1 = new global::Avalonia.Controls.Border
                {
                    Child = new global::Avalonia.Controls.Grid
                    {
                        // "*,Auto" lets the content column stretch while the glyph column takes
                        // only its own width.
                        ColumnDefinitions = global::Avalonia.Controls.ColumnDefinitions.Parse("*,Auto"),
                        Children = 
                        {
                            presenter,
                            new global::Avalonia.Controls.Border
                            {
                                // A 24 by 24 box plus a uniform margin of 6 takes 36 by 36 in
                                // column 1.
                                [global::Avalonia.Controls.Grid.ColumnProperty]=1,
                                Width = 24,
                                Height = 24,
                                Margin = global::Avalonia.Thickness.Parse("6"),
                                HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                                VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                                Child = new global::Avalonia.Controls.Panel
                                {
                                    // A Panel stacks its children in the same space. The ellipse
                                    // is added first, so the arrow draws on top of it.
                                    Children = 
                                    {
                                        ellipse,
                                        arrow,
                                    },
                                },
                            },
                        },
                    },
                };
                // The outer Border is the root handed back to the caller.
                return instance1;
            }
        }
    }
}
