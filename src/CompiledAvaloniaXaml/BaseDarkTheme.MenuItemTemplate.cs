using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;

namespace CompiledAvaloniaXaml
{
    internal partial class BaseDarkTheme
    {
        /// <summary>
        /// Builds the submenu item. The header and its popup share one Panel.
        /// </summary>
        private class MenuItemSubmenuTemplate
        {
            public static object Build(IServiceProvider serviceProvider)
            {
                // Without a provider, or with no scope offered, a fresh NameScope is used, and the
                // names registered below stay local to this call.
                var nameScope = serviceProvider?.GetService(typeof(INameScope)) as INameScope ?? new NameScope();

                var root = new Border();
                root.Name = "root";
                nameScope.Register("root", root);
                AvaloniaObjectExtensions.Bind(root, Border.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty));
                AvaloniaObjectExtensions.Bind(root, Border.BorderBrushProperty, new TemplateBinding(TemplatedControl.BorderBrushProperty));
                AvaloniaObjectExtensions.Bind(root, Border.BorderThicknessProperty, new TemplateBinding(TemplatedControl.BorderThicknessProperty));

                var panel = new Panel();
                root.Child = panel;

                var headerPresenter = new ContentPresenter();
                panel.Children.Add(headerPresenter);
                // MenuItem finds its parts by these PART_ names, so the name and the registration
                // must match.
                headerPresenter.Name = "PART_HeaderPresenter";
                nameScope.Register("PART_HeaderPresenter", headerPresenter);
                AvaloniaObjectExtensions.Bind(headerPresenter, ContentPresenter.ContentProperty, new TemplateBinding(HeaderedSelectingItemsControl.HeaderProperty).ProvideValue());
                // The MenuItem's Padding becomes the header's margin.
                AvaloniaObjectExtensions.Bind(headerPresenter, Layoutable.MarginProperty, new TemplateBinding(TemplatedControl.PaddingProperty));
                // String headers go through AccessText, so an underscore in the text marks the
                // access key.
                headerPresenter.DataTemplates.Add(new DataTemplate
                {
                    DataType = typeof(string),
                    Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(AccessTextTemplate.Build, serviceProvider)
                });

                var popup = new Popup();
                panel.Children.Add(popup);
                popup.Name = "PART_Popup";
                nameScope.Register("PART_Popup", popup);
                // This is two-way, so when the popup closes itself, IsSubMenuOpen turns false
                // again.
                AvaloniaObjectExtensions.Bind(popup, Popup.IsOpenProperty, new TemplateBinding(MenuItem.IsSubMenuOpenProperty) { Mode = BindingMode.TwoWay });
                // With light dismiss off, a click outside does not close the popup; closing is
                // left to IsSubMenuOpen.
                popup.IsLightDismissEnabled = false;

                var popupBorder = new Border();
                popup.Child = popupBorder;
                popupBorder.Bind(Border.BackgroundProperty, new DynamicResourceExtension("ThemeBackgroundLowBrush"));
                popupBorder.Bind(Border.BorderBrushProperty, new DynamicResourceExtension("ThemeBorderLowBrush"));
                popupBorder.BorderThickness = Thickness.Parse("1");

                var scrollViewer = new ScrollViewer();
                popupBorder.Child = scrollViewer;

                var itemsPresenter = new ItemsPresenter();
                scrollViewer.Content = itemsPresenter;
                itemsPresenter.Name = "PART_ItemsPresenter";
                nameScope.Register("PART_ItemsPresenter", itemsPresenter);
                AvaloniaObjectExtensions.Bind(itemsPresenter, ItemsPresenter.ItemsPanelProperty, new TemplateBinding(ItemsControl.ItemsPanelProperty));
                itemsPresenter.Margin = Thickness.Parse("2");

                return root;
            }

            internal class AccessTextTemplate
            {
                /// <summary>
                /// Binding() with no path binds Text to the DataContext, which here is the string
                /// header itself.
                /// </summary>
                public static object Build(IServiceProvider serviceProvider)
                {
                    var accessText = new AccessText();
                    accessText.Bind(TextBlock.TextProperty, new Binding());
                    return accessText;
                }
            }
        }
    }
}
