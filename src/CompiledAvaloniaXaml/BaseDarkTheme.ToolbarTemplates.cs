/*
 * Builds the control trees for the toolbar and toolbar item templates, and supplies the XML
 * namespace map that the item template's context uses to resolve type names. Each Build method
 * creates a context for its resource URI, takes the root `Styles` object from the service provider
 * when one is given, and then constructs its elements top-down. Each element is opened with
 * BeginInit and closed with EndInit only after its children and properties are set. Named parts
 * are registered in the context's name scope so the templated control can look them up. Most
 * visual properties come from template bindings, so the templated control, not the template, owns
 * those values.
 */
using System;
using System.Collections.Generic;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;
using ModMyFactoryGUI.Controls;

namespace CompiledAvaloniaXaml
{
    internal partial class BaseDarkTheme
    {
        /// <summary>
        /// Template for the toolbar itself: a single Border whose background, border and padding
        /// follow the templated control, wrapping the items presenter.
        /// </summary>
        private class ToolbarTemplate
        {
            public static object Build(IServiceProvider serviceProvider)
            {
                // The context carries the namespace info provider and the source URI; later steps
                // use it for name registration and as the intermediate root.
                var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { ToolbarNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/Toolbar.xaml");
                if (serviceProvider != null)
                {
                    // The provider may lack an `IRootObjectProvider`, in which case RootObject is
                    // left unset; when present, its root is expected to be a `Styles` instance, or
                    // the cast throws.
                    object rootObject = serviceProvider.GetService(typeof(IRootObjectProvider));
                    if (rootObject != null)
                        context.RootObject = (Styles)((IRootObjectProvider)rootObject).RootObject;
                }

                var root = new Border();
                // Set before any child is built so that lookups made during construction can see
                // the template root.
                context.IntermediateRoot = root;
                ((System.ComponentModel.ISupportInitialize)root).BeginInit();

                // Each TemplateBinding links one Border property to the matching property on the
                // control using this template, so restyling the control changes the border without
                // editing the template.
                root.Bind(Border.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty).ProvideValue());
                root.Bind(Border.BorderBrushProperty, new TemplateBinding(TemplatedControl.BorderBrushProperty).ProvideValue());
                root.Bind(Border.BorderThicknessProperty, new TemplateBinding(TemplatedControl.BorderThicknessProperty).ProvideValue());
                root.Bind(Decorator.PaddingProperty, new TemplateBinding(TemplatedControl.PaddingProperty).ProvideValue());

                // Items are shown through a presenter rather than a fixed panel, so the panel type
                // can be chosen per control through ItemsPanel.
                var itemsPresenter = new ItemsPresenter();
                ((System.ComponentModel.ISupportInitialize)itemsPresenter).BeginInit();
                root.Child = itemsPresenter;
                // The name is set on the element and also registered in the name scope, which is
                // where template part lookups are resolved.
                itemsPresenter.Name = "PART_ItemsPresenter";
                context.AvaloniaNameScope.Register("PART_ItemsPresenter", itemsPresenter);
                itemsPresenter.Bind(ItemsPresenter.ItemsPanelProperty, new TemplateBinding(ItemsControl.ItemsPanelProperty).ProvideValue());
                // With Continue, Tab moves on through the toolbar's items and past them instead of
                // wrapping inside the toolbar.
                KeyboardNavigation.SetTabNavigation(itemsPresenter, KeyboardNavigationMode.Continue);
                ((System.ComponentModel.ISupportInitialize)itemsPresenter).EndInit();

                ((System.ComponentModel.ISupportInitialize)root).EndInit();
                // The Border is returned as object, and the caller supplies whatever typing it
                // needs.
                return root;
            }
        }

        /// <summary>
        /// Maps each XML namespace prefix used by the toolbar item markup to the CLR namespaces and
        /// assemblies searched when resolving type names.
        /// </summary>
        public class ToolbarItemNamespaceInfo : IAvaloniaXamlIlXmlNamespaceInfoProvider
        {
            /// <summary>
            /// Keyed by prefix; filled once in the constructor and returned as-is by XmlNamespaces.
            /// </summary>
            internal IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> _services;
            /// <summary>
            /// Assigned once by the static constructor, so every template context shares the same
            /// instance.
            /// </summary>
            public static IAvaloniaXamlIlXmlNamespaceInfoProvider Singleton;

            public virtual IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces
            {
                get
                {
                    return _services;
                }
            }

            public ToolbarItemNamespaceInfo()
            {
                // The empty key is the default namespace and spans several Avalonia assemblies,
                // some of which list the same CLR namespace, such as Avalonia.Controls or
                // Avalonia.Animation. "x" maps to an empty list, and "controls" points only at
                // ModMyFactoryGUI.Controls, which is where ToolbarItem's properties come from.
                _services = new Dictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>>
                {
                    [""] = new List<AvaloniaXamlIlXmlNamespaceInfo>
                    {
                        Namespace("Avalonia.Animation", "Avalonia.Animation"),
                        Namespace("Avalonia.Animation.Easings", "Avalonia.Animation"),
                        Namespace("Avalonia.Animation.Animators", "Avalonia.Animation"),
                        Namespace("Avalonia.Data.Converters", "Avalonia.Base"),
                        Namespace("Avalonia", "Avalonia.Controls"),
                        Namespace("Avalonia.Controls", "Avalonia.Controls"),
                        Namespace("Avalonia.Controls.Embedding", "Avalonia.Controls"),
                        Namespace("Avalonia.Controls.Presenters", "Avalonia.Controls"),
                        Namespace("Avalonia.Controls.Primitives", "Avalonia.Controls"),
                        Namespace("Avalonia.Controls.Shapes", "Avalonia.Controls"),
                        Namespace("Avalonia.Controls.Templates", "Avalonia.Controls"),
                        Namespace("Avalonia.Controls.Notifications", "Avalonia.Controls"),
                        Namespace("Avalonia.Controls.Html", "Avalonia.HtmlRenderer"),
                        Namespace("Avalonia.Input", "Avalonia.Input"),
                        Namespace("Avalonia.Input.GestureRecognizers", "Avalonia.Input"),
                        Namespace("Avalonia.Layout", "Avalonia.Layout"),
                        Namespace("Avalonia.Data", "Avalonia.Markup"),
                        Namespace("Avalonia.Markup.Data", "Avalonia.Markup"),
                        Namespace("Avalonia.Markup.Xaml.MarkupExtensions", "Avalonia.Markup.Xaml"),
                        Namespace("Avalonia.Markup.Xaml.Styling", "Avalonia.Markup.Xaml"),
                        Namespace("Avalonia.Markup.Xaml.Templates", "Avalonia.Markup.Xaml"),
                        Namespace("Avalonia.Controls", "Avalonia.Styling"),
                        Namespace("Avalonia.LogicalTree", "Avalonia.Styling"),
                        Namespace("Avalonia.Styling", "Avalonia.Styling"),
                        Namespace("Avalonia.Animation", "Avalonia.Visuals"),
                        Namespace("Avalonia.Media", "Avalonia.Visuals"),
                        Namespace("Avalonia", "Avalonia.Visuals"),
                    },
                    ["x"] = new List<AvaloniaXamlIlXmlNamespaceInfo>(),
                    ["controls"] = new List<AvaloniaXamlIlXmlNamespaceInfo>
                    {
                        Namespace("ModMyFactoryGUI.Controls", "ModMyFactoryGUI"),
                    },
                };
            }

            /// <summary>
            /// Helper that pairs a CLR namespace with the assembly to search, keeping the
            /// dictionary initializer short.
            /// </summary>
            private static AvaloniaXamlIlXmlNamespaceInfo Namespace(string clrNamespace, string clrAssemblyName)
            {
                return new AvaloniaXamlIlXmlNamespaceInfo { ClrNamespace = clrNamespace, ClrAssemblyName = clrAssemblyName };
            }

            static ToolbarItemNamespaceInfo()
            {
                Singleton = new ToolbarItemNamespaceInfo();
            }
        }

        private partial class ToolbarItemTemplate
        {
            /// <summary>
            /// Builds a Border holding a four-column grid that contains an icon, a header and a
            /// popup with the submenu items. PushParent and PopParent calls are matched so that the
            /// context's parent stack is empty again on return.
            /// </summary>
            public static object Build(IServiceProvider serviceProvider)
            {
                var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { ToolbarItemNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/ToolbarItem.xaml");
                if (serviceProvider != null)
                {
                    object rootObject = serviceProvider.GetService(typeof(IRootObjectProvider));
                    if (rootObject != null)
                        context.RootObject = (Styles)((IRootObjectProvider)rootObject).RootObject;
                }

                var root = new Border();
                context.IntermediateRoot = root;
                ((System.ComponentModel.ISupportInitialize)root).BeginInit();
                // Pushed so that resources and markup extensions resolved further down see the
                // Border as an ancestor.
                context.PushParent(root);
                root.Name = "root";
                context.AvaloniaNameScope.Register("root", root);
                root.Bind(Border.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty).ProvideValue());
                root.Bind(Border.BorderBrushProperty, new TemplateBinding(TemplatedControl.BorderBrushProperty).ProvideValue());
                root.Bind(Border.BorderThicknessProperty, new TemplateBinding(TemplatedControl.BorderThicknessProperty).ProvideValue());

                var grid = new Grid();
                ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
                root.Child = grid;
                context.PushParent(grid);
                // A 1-pixel margin on all sides keeps the content inside the root border.
                grid.Margin = Thickness.Parse("1");
                // Columns are 20 px, a 5 px gap, the remaining width, and 20 px; the icon and
                // popup stay in column 0 because they set no column.
                grid.ColumnDefinitions = ColumnDefinitions.Parse("20,5,*,20");

                var icon = new ContentPresenter();
                ((System.ComponentModel.ISupportInitialize)icon).BeginInit();
                grid.Children.Add(icon);
                icon.Name = "icon";
                context.AvaloniaNameScope.Register("icon", icon);
                // The icon comes from ToolbarItem.Icon and is boxed to 16×16 with a 3 px margin,
                // which together fill the 20 px first column (3 + 16 + 3 is 22, so the margin
                // slightly overflows it).
                icon.Bind(ContentPresenter.ContentProperty, new TemplateBinding(ToolbarItem.IconProperty).ProvideValue());
                icon.Width = 16d;
                icon.Height = 16d;
                icon.Margin = Thickness.Parse("3");
                icon.HorizontalAlignment = HorizontalAlignment.Center;
                icon.VerticalAlignment = VerticalAlignment.Center;
                ((System.ComponentModel.ISupportInitialize)icon).EndInit();

                var header = new ContentPresenter();
                ((System.ComponentModel.ISupportInitialize)header).BeginInit();
                grid.Children.Add(header);
                context.PushParent(header);
                header.Name = "PART_HeaderPresenter";
                context.AvaloniaNameScope.Register("PART_HeaderPresenter", header);
                // The header content comes from the templated control's Header, and its margin
                // follows the control's Padding, so padding moves only the header and not the
                // icon.
                header.Bind(ContentPresenter.ContentProperty, new TemplateBinding(HeaderedSelectingItemsControl.HeaderProperty).ProvideValue());
                header.Bind(Layoutable.MarginProperty, new TemplateBinding(TemplatedControl.PaddingProperty).ProvideValue());
                header.VerticalAlignment = VerticalAlignment.Center;
                Grid.SetColumn(header, 2);

                // Applied only when the header is a string. The template content is a deferred
                // factory that calls AccessTextTemplate.Build with this context when the template
                // is used, instead of building it now.
                var headerTemplate = new DataTemplate();
                context.PushParent(headerTemplate);
                headerTemplate.DataType = typeof(string);
                headerTemplate.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(AccessTextTemplate.Build), context);
                // Pops the data template; the header is popped at 182, which balances the two
                // pushes before the popup is built.
                context.PopParent();
                header.DataTemplates.Add(headerTemplate);
                context.PopParent();
                ((System.ComponentModel.ISupportInitialize)header).EndInit();

                var popup = new Popup();
                ((System.ComponentModel.ISupportInitialize)popup).BeginInit();
                grid.Children.Add(popup);
                context.PushParent(popup);
                popup.Name = "PART_Popup";
                context.AvaloniaNameScope.Register("PART_Popup", popup);
                // The submenu opens to the right of the item rather than below it.
                popup.Placement = PlacementMode.Right;
                // Without light dismiss, a click outside does not close the submenu. Closing goes through
                // IsSubMenuOpen.
                popup.IsLightDismissEnabled = false;
                // TwoWay lets the popup write back when it closes itself, which keeps
                // IsSubMenuOpen in step with what is on screen.
                popup.Bind(Popup.IsOpenProperty, new TemplateBinding(ToolbarItem.IsSubMenuOpenProperty) { Mode = BindingMode.TwoWay }.ProvideValue());

                var popupBorder = new Border();
                ((System.ComponentModel.ISupportInitialize)popupBorder).BeginInit();
                popup.Child = popupBorder;
                context.PushParent(popupBorder);

                var backgroundResource = new DynamicResourceExtension("ThemeBackgroundLowBrush");
                // The target property is set just for the ProvideValue call and cleared right
                // after, so the next extension does not pick up a stale target.
                context.ProvideTargetProperty = Border.BackgroundProperty;
                // A dynamic resource yields a binding, so the popup background follows the brush
                // if ThemeBackgroundLowBrush is later replaced in the resources.
                IBinding background = backgroundResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                popupBorder.Bind(Border.BackgroundProperty, background);

                var borderBrushResource = new DynamicResourceExtension("ThemeBorderLowBrush");
                context.ProvideTargetProperty = Border.BorderBrushProperty;
                IBinding borderBrush = borderBrushResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                popupBorder.Bind(Border.BorderBrushProperty, borderBrush);

                popupBorder.BorderThickness = Thickness.Parse("1");

                // The scroll viewer lets a long submenu scroll inside the popup instead of growing
                // without limit.
                var scrollViewer = new ScrollViewer();
                ((System.ComponentModel.ISupportInitialize)scrollViewer).BeginInit();
                popupBorder.Child = scrollViewer;

                var itemsPresenter = new ItemsPresenter();
                ((System.ComponentModel.ISupportInitialize)itemsPresenter).BeginInit();
                scrollViewer.Content = itemsPresenter;
                // Same part name as in the toolbar template, so the items presenter is found the
                // same way in both.
                itemsPresenter.Name = "PART_ItemsPresenter";
                context.AvaloniaNameScope.Register("PART_ItemsPresenter", itemsPresenter);
                itemsPresenter.Bind(ItemsPresenter.ItemsPanelProperty, new TemplateBinding(ItemsControl.ItemsPanelProperty).ProvideValue());
                itemsPresenter.Margin = Thickness.Parse("2");
                ((System.ComponentModel.ISupportInitialize)itemsPresenter).EndInit();

                ((System.ComponentModel.ISupportInitialize)scrollViewer).EndInit();
                // Pops run in reverse order of the pushes: popupBorder, popup, grid, root. Each
                // pop comes before that element's EndInit.
                context.PopParent();
                ((System.ComponentModel.ISupportInitialize)popupBorder).EndInit();
                context.PopParent();
                ((System.ComponentModel.ISupportInitialize)popup).EndInit();
                context.PopParent();
                ((System.ComponentModel.ISupportInitialize)grid).EndInit();
                context.PopParent();
                ((System.ComponentModel.ISupportInitialize)root).EndInit();
                return root;
            }
        }
    }
}
