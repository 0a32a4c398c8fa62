/*
 * Builds two templates in code. One is an item template that shows each item as access text. The
 * other is a control template for a toolbar child item: a bordered grid holding a scaled icon, a
 * drop-down arrow and a popup that lists the sub-items. Each element is created between BeginInit
 * and EndInit. Children are finished before their parents. Named parts go into the name scope from
 * the service provider, so the templated control can look them up by name.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using ModMyFactoryGUI.Controls;

namespace CompiledAvaloniaXaml
{
    internal partial class BaseDarkTheme
    {
        private partial class ToolbarItemTemplate
        {
            internal class AccessTextTemplate
            {
                public static object Build(IServiceProvider serviceProvider)
                {
                    var accessText = new AccessText();
                    accessText.BeginInit();
                    // A Binding with no path binds to the data context itself, so the item object
                    // becomes the text; AccessText treats an underscore in it as an access-key
                    // marker.
                    accessText.Bind(TextBlock.TextProperty, new Binding());
                    accessText.EndInit();
                    return accessText;
                }
            }
        }

        private class ToolbarChildItemTemplate
        {
            public static object Build(IServiceProvider serviceProvider)
            {
                // If the provider is null or offers no name scope, this is null; the elements are
                // still built, but no names are registered.
                var nameScope = serviceProvider?.GetService(typeof(INameScope)) as INameScope;

                var root = new Border();
                root.BeginInit();
                root.Name = "root";
                nameScope?.Register("root", root);
                root.Margin = new Thickness(1, 0);
                // These template bindings make the templated control's background, border brush
                // and thickness drive the outer border.
                root.Bind(Border.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty).ProvideValue());
                root.Bind(Border.BorderBrushProperty, new TemplateBinding(TemplatedControl.BorderBrushProperty).ProvideValue());
                root.Bind(Border.BorderThicknessProperty, new TemplateBinding(TemplatedControl.BorderThicknessProperty).ProvideValue());

                var grid = new Grid();
                grid.BeginInit();
                root.Child = grid;
                // The star column takes the remaining width for the icon; the Auto column is sized
                // to the arrow.
                grid.ColumnDefinitions = ColumnDefinitions.Parse("*,Auto");

                var icon = new ContentPresenter();
                icon.BeginInit();
                grid.Children.Add(icon);
                icon.Name = "icon";
                nameScope?.Register("icon", icon);
                icon.Bind(ContentPresenter.ContentProperty, new TemplateBinding(ToolbarItem.IconProperty).ProvideValue());
                Grid.SetColumn(icon, 0);
                icon.Width = 16;
                icon.Height = 16;
                icon.Margin = new Thickness(9);
                icon.HorizontalAlignment = HorizontalAlignment.Center;
                icon.VerticalAlignment = VerticalAlignment.Center;
                // A render transform does not change layout size, so the 16x16 icon still measures
                // 16 but draws at 24x24. It grows 4 px on each side from its centre, which stays
                // inside the 9 px margin.
                icon.RenderTransform = new ScaleTransform(1.5, 1.5);
                icon.EndInit();

                var arrow = new Path();
                arrow.BeginInit();
                grid.Children.Add(arrow);
                arrow.Name = "arrow";
                nameScope?.Register("arrow", arrow);
                // Draws a downward triangle 7 units wide and 4 tall.
                arrow.Data = Geometry.Parse("M0,0L3.5,4 7,0z");
                arrow.Bind(Shape.FillProperty, new DynamicResourceExtension("ThemeForegroundBrush"));
                arrow.Margin = new Thickness(0, 0, 4, 0);
                arrow.VerticalAlignment = VerticalAlignment.Center;
                Grid.SetColumn(arrow, 1);
                arrow.EndInit();

                var popup = new Popup();
                popup.BeginInit();
                grid.Children.Add(popup);
                // Named with the PART_ prefix so the templated control can find the popup by this
                // exact name.
                popup.Name = "PART_Popup";
                nameScope?.Register("PART_Popup", popup);
                // The binding is two-way, so the popup and IsSubMenuOpen stay in step whichever
                // side changes first.
                popup.Bind(Popup.IsOpenProperty, new TemplateBinding(ToolbarItem.IsSubMenuOpenProperty) { Mode = BindingMode.TwoWay }.ProvideValue());
                // Without light dismiss, outside clicks do not close the popup; it then closes only
                // when IsSubMenuOpen is cleared.
                popup.IsLightDismissEnabled = false;

                var popupBorder = new Border();
                popupBorder.BeginInit();
                popup.Child = popupBorder;
                popupBorder.Bind(Border.BackgroundProperty, new DynamicResourceExtension("ThemeBackgroundLowBrush"));
                popupBorder.Bind(Border.BorderBrushProperty, new DynamicResourceExtension("ThemeBorderLowBrush"));
                popupBorder.BorderThickness = new Thickness(1);

                // The scroll viewer lets a long list of sub-items scroll inside the popup.
                var scrollViewer = new ScrollViewer();
                scrollViewer.BeginInit();
                popupBorder.Child = scrollViewer;

                var itemsPresenter = new ItemsPresenter();
                itemsPresenter.BeginInit();
                scrollViewer.Content = itemsPresenter;
                itemsPresenter.Name = "PART_ItemsPresenter";
                nameScope?.Register("PART_ItemsPresenter", itemsPresenter);
                // The presenter uses whatever items panel the templated control defines.
                itemsPresenter.Bind(ItemsPresenter.ItemsPanelProperty, new TemplateBinding(ItemsControl.ItemsPanelProperty).ProvideValue());
                itemsPresenter.Margin = new Thickness(2);
                itemsPresenter.EndInit();

                // The EndInit calls run from the innermost element outward, closing the nesting
                // opened by the BeginInit calls above.
                scrollViewer.EndInit();
                popupBorder.EndInit();
                popup.EndInit();
                grid.EndInit();
                root.EndInit();
                return root;
            }
        }
    }
}
