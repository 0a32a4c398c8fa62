/*
 * Builds the visual tree for a text box template in code and returns its root `Border`. The tree
 * is a `DockPanel` holding a floating watermark on top and, below it, a validation-error host that
 * wraps a scroll viewer over an inner `Panel` stacking a watermark and the text presenter. Almost
 * every element property comes from the templated parent through `BindTemplate`. Named parts are
 * registered in the name scope taken from the service provider, when one is available.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Data.Converters;

namespace CompiledAvaloniaXaml
{
    internal partial class BaseDarkTheme
    {
        private class TextBoxTemplate
        {
            /// <summary>
            /// Elements are created and attached parent-first, and the root is returned only after
            /// all child bindings are set up.
            /// </summary>
            public static object Build(IServiceProvider serviceProvider)
            {
                // A null provider or a missing scope leaves `nameScope` null, so the `Register`
                // calls are skipped but the tree is still built.
                var nameScope = serviceProvider?.GetService(typeof(INameScope)) as INameScope;

                var border = new Border { Name = "border" };
                nameScope?.Register("border", border);
                // These three lines carry the templated control's background and border settings
                // onto the root border.
                BindTemplate(border, Border.BackgroundProperty, TemplatedControl.BackgroundProperty);
                BindTemplate(border, Border.BorderBrushProperty, TemplatedControl.BorderBrushProperty);
                BindTemplate(border, Border.BorderThicknessProperty, TemplatedControl.BorderThicknessProperty);

                var dockPanel = new DockPanel();
                border.Child = dockPanel;
                // The control's `Padding` becomes the dock panel's `Margin`, insetting all content
                // inside the border.
                BindTemplate(dockPanel, Avalonia.Layout.Layoutable.MarginProperty, TemplatedControl.PaddingProperty);

                var floatingWatermark = new TextBlock { Name = "floatingWatermark" };
                dockPanel.Children.Add(floatingWatermark);
                nameScope?.Register("floatingWatermark", floatingWatermark);
                floatingWatermark.Margin = Thickness.Parse("0,0,0,2");
                // Resource observables keep the foreground and font size in step when those
                // resources change.
                floatingWatermark.Bind(TextBlock.ForegroundProperty, floatingWatermark.GetResourceObservable("IconBrush1"));
                floatingWatermark.Bind(TextBlock.FontSizeProperty, floatingWatermark.GetResourceObservable("FontSizeSmall"));
                BindTemplate(floatingWatermark, TextBlock.TextProperty, TextBox.WatermarkProperty);
                // Docking to the top puts this line above the next child, which, as the panel's
                // last child, fills the remaining space.
                DockPanel.SetDock(floatingWatermark, Dock.Top);
                BindTemplate(floatingWatermark, Visual.IsVisibleProperty, TextBox.UseFloatingWatermarkProperty);

                var dataValidationErrors = new DataValidationErrors();
                dockPanel.Children.Add(dataValidationErrors);

                var scrollViewer = new ScrollViewer();
                dataValidationErrors.Content = scrollViewer;
                // Each scroll bar visibility is read from the templated parent's property of the
                // same name.
                BindTemplate(scrollViewer, ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollViewer.HorizontalScrollBarVisibilityProperty);
                BindTemplate(scrollViewer, ScrollViewer.VerticalScrollBarVisibilityProperty, ScrollViewer.VerticalScrollBarVisibilityProperty);

                // A plain `Panel` overlays its children in one area, so the watermark and the
                // presenter share the same space and the later presenter draws over the watermark.
                var panel = new Panel();
                scrollViewer.Content = panel;

                var watermark = new TextBlock { Name = "watermark" };
                panel.Children.Add(watermark);
                nameScope?.Register("watermark", watermark);
                watermark.Opacity = 0.5;
                BindTemplate(watermark, TextBlock.TextProperty, TextBox.WatermarkProperty);

                // Both inputs must be true. For example, with `UseFloatingWatermark` false and
                // `Text` empty the watermark shows, but once `Text` is "a" it hides.
                var watermarkVisibility = new MultiBinding { Converter = BoolConverters.And };
                watermarkVisibility.Bindings.Add(new Binding("!UseFloatingWatermark")
                {
                    RelativeSource = new RelativeSource(RelativeSourceMode.TemplatedParent)
                });
                watermarkVisibility.Bindings.Add(new Binding("Text")
                {
                    RelativeSource = new RelativeSource(RelativeSourceMode.TemplatedParent),
                    Converter = StringConverters.IsNullOrEmpty
                });
                watermark.Bind(Visual.IsVisibleProperty, watermarkVisibility);

                var textPresenter = new TextPresenter { Name = "PART_TextPresenter" };
                panel.Children.Add(textPresenter);
                nameScope?.Register("PART_TextPresenter", textPresenter);
                // `TwoWay` mode lets typed text flow back into the control's `Text`. The other
                // template bindings keep the default mode.
                textPresenter.Bind(TextBlock.TextProperty, new TemplateBinding(TextBox.TextProperty) { Mode = BindingMode.TwoWay }.ProvideValue());
                BindTemplate(textPresenter, TextPresenter.CaretIndexProperty, TextBox.CaretIndexProperty);
                BindTemplate(textPresenter, TextPresenter.SelectionStartProperty, TextBox.SelectionStartProperty);
                BindTemplate(textPresenter, TextPresenter.SelectionEndProperty, TextBox.SelectionEndProperty);
                BindTemplate(textPresenter, TextBlock.TextAlignmentProperty, TextBox.TextAlignmentProperty);
                BindTemplate(textPresenter, TextBlock.TextWrappingProperty, TextBox.TextWrappingProperty);
                BindTemplate(textPresenter, TextPresenter.PasswordCharProperty, TextBox.PasswordCharProperty);
                BindTemplate(textPresenter, TextPresenter.SelectionBrushProperty, TextBox.SelectionBrushProperty);
                BindTemplate(textPresenter, TextPresenter.SelectionForegroundBrushProperty, TextBox.SelectionForegroundBrushProperty);
                BindTemplate(textPresenter, TextPresenter.CaretBrushProperty, TextBox.CaretBrushProperty);

                return border;
            }

            /// <summary>
            /// Binds `property` on `target` to `source` on the templated parent through a
            /// `TemplateBinding`.
            /// </summary>
            private static void BindTemplate(AvaloniaObject target, AvaloniaProperty property, AvaloniaProperty source)
            {
                target.Bind(property, new TemplateBinding(source).ProvideValue());
            }
        }
    }
}
