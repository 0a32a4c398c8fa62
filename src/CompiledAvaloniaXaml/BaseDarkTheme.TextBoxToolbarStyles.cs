/*
 * Builds Avalonia style sheets in code for TextBox, Toolbar and ToolbarItem controls. Each
 * Populate method fills a caller-supplied Styles collection, and its Create counterpart wraps it
 * in a fresh one. A populate run creates a XamlIlContext and pushes each style and setter on its
 * parent stack while that object's values are produced, so markup extensions see the right target.
 * It pops them in reverse order and completes the name scope last. Theme-resource values go
 * through ProvideDynamicResource, and control templates go through CreateStyleTemplate, whose
 * Build delegate runs only when the template is applied.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Styling;
using ModMyFactoryGUI.Controls;

namespace CompiledAvaloniaXaml
{
    internal partial class BaseDarkTheme
    {
        /// <summary>
        /// Makes the extension resolve as if it were the Value of this setter by pushing the setter
        /// and naming "Value" as the target property. Both are undone afterwards so the next setter
        /// does not inherit this target. The returned binding is a dynamic resource reference, so
        /// controls pick up a new brush when the resource changes.
        /// </summary>
        private static IBinding ProvideDynamicResource(XamlIlContext.Context<Styles> context, Setter setter, string resourceKey)
        {
            context.PushParent(setter);
            context.ProvideTargetProperty = "Value";
            IBinding binding = new DynamicResourceExtension(resourceKey).ProvideValue(context);
            context.ProvideTargetProperty = null;
            context.PopParent();
            return binding;
        }

        /// <summary>
        /// The parent stack holds setter then template while the deferred factory is registered,
        /// and it is unwound in reverse. The build delegate is not called here; the factory invokes
        /// it later with the captured context when the template is instantiated.
        /// </summary>
        private static ControlTemplate CreateStyleTemplate(XamlIlContext.Context<Styles> context, Setter setter, Func<IServiceProvider, object> build)
        {
            context.PushParent(setter);
            var template = new ControlTemplate();
            context.PushParent(template);
            template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(build, context);
            context.PopParent();
            context.PopParent();
            return template;
        }

        public static void PopulateTextBoxStyles(IServiceProvider serviceProvider, Styles rootStyles)
        {
            // The object array carries the namespace info for this sheet, and the string is the
            // asset URI the context reports as its source.
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { TextBoxNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/TextBox.xaml");
            context.RootObject = rootStyles;
            context.IntermediateRoot = rootStyles;
            // rootStyles sits at the bottom of the parent stack for the whole method and is popped
            // just before the name scope is completed.
            context.PushParent(rootStyles);

            var textBoxStyle = new Style();
            context.PushParent(textBoxStyle);
            // OfType matches the exact TextBox type only, not subclasses; Selectors.Is would be
            // needed to include derived controls.
            textBoxStyle.Selector = Selectors.OfType(null, typeof(TextBox));

            var backgroundSetter = new Setter { Property = TemplatedControl.BackgroundProperty };
            backgroundSetter.Value = ProvideDynamicResource(context, backgroundSetter, "ThemeBackgroundLowBrush");
            textBoxStyle.Setters.Add(backgroundSetter);

            var borderBrushSetter = new Setter { Property = TemplatedControl.BorderBrushProperty };
            borderBrushSetter.Value = ProvideDynamicResource(context, borderBrushSetter, "ThemeBorderMidBrush");
            textBoxStyle.Setters.Add(borderBrushSetter);

            // A single value parses to a uniform thickness of 1 on all four sides.
            textBoxStyle.Setters.Add(new Setter { Property = TemplatedControl.BorderThicknessProperty, Value = Thickness.Parse("1") });

            var selectionBrushSetter = new Setter { Property = TextBox.SelectionBrushProperty };
            selectionBrushSetter.Value = ProvideDynamicResource(context, selectionBrushSetter, "HighlightBrush");
            textBoxStyle.Setters.Add(selectionBrushSetter);

            var selectionForegroundSetter = new Setter { Property = TextBox.SelectionForegroundBrushProperty };
            selectionForegroundSetter.Value = ProvideDynamicResource(context, selectionForegroundSetter, "HighlightForegroundBrush");
            textBoxStyle.Setters.Add(selectionForegroundSetter);

            // "4,1" parses as horizontal then vertical: 4 left and right, 1 top and bottom.
            textBoxStyle.Setters.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = Thickness.Parse("4,1") });

            var templateSetter = new Setter { Property = TemplatedControl.TemplateProperty };
            // The TextBox template comes from TextBoxTemplate.Build; the state styles below depend
            // on its Border named "border".
            templateSetter.Value = CreateStyleTemplate(context, templateSetter, TextBoxTemplate.Build);
            textBoxStyle.Setters.Add(templateSetter);

            // Popped before the style is added, so the parent stack again holds only rootStyles.
            context.PopParent();
            rootStyles.Add(textBoxStyle);

            var pointerOverStyle = new Style();
            context.PushParent(pointerOverStyle);
            // Targets the Border named "border" inside the text box template, so the template
            // built by TextBoxTemplate must contain a Border with exactly that name or
            // these state styles match nothing.
            pointerOverStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(TextBox)), ":pointerover")), typeof(Border)), "border");
            var pointerOverBorderSetter = new Setter { Property = Border.BorderBrushProperty };
            pointerOverBorderSetter.Value = ProvideDynamicResource(context, pointerOverBorderSetter, "ThemeBorderHighBrush");
            pointerOverStyle.Setters.Add(pointerOverBorderSetter);
            context.PopParent();
            rootStyles.Add(pointerOverStyle);

            var focusStyle = new Style();
            context.PushParent(focusStyle);
            // Same chain as the pointer-over selector but for the :focus pseudo-class; both states
            // use ThemeBorderHighBrush.
            focusStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(TextBox)), ":focus")), typeof(Border)), "border");
            var focusBorderSetter = new Setter { Property = Border.BorderBrushProperty };
            focusBorderSetter.Value = ProvideDynamicResource(context, focusBorderSetter, "ThemeBorderHighBrush");
            focusStyle.Setters.Add(focusBorderSetter);
            context.PopParent();
            rootStyles.Add(focusStyle);

            var errorStyle = new Style();
            context.PushParent(errorStyle);
            // Under the :error pseudo-class the template's border switches to ErrorBrush.
            errorStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(TextBox)), ":error")), typeof(Border)), "border");
            var errorBorderSetter = new Setter { Property = Border.BorderBrushProperty };
            errorBorderSetter.Value = ProvideDynamicResource(context, errorBorderSetter, "ErrorBrush");
            errorStyle.Setters.Add(errorBorderSetter);
            context.PopParent();
            rootStyles.Add(errorStyle);

            // No context push is needed here because both values are parsed literals and no markup
            // extension is evaluated. This style matches the same controls as the first TextBox
            // style but is a separate entry.
            var cursorStyle = new Style { Selector = Selectors.OfType(null, typeof(TextBox)) };
            // "IBeam" parses to the standard text-insertion cursor.
            cursorStyle.Setters.Add(new Setter { Property = InputElement.CursorProperty, Value = Cursor.Parse("IBeam") });
            rootStyles.Add(cursorStyle);

            var disabledStyle = new Style();
            context.PushParent(disabledStyle);
            // Only the template's border is faded, and the opacity value is a theme resource
            // rather than a literal.
            disabledStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(TextBox)), ":disabled")), typeof(Border)), "border");
            var opacitySetter = new Setter { Property = Visual.OpacityProperty };
            opacitySetter.Value = ProvideDynamicResource(context, opacitySetter, "ThemeDisabledOpacity");
            disabledStyle.Setters.Add(opacitySetter);
            context.PopParent();
            rootStyles.Add(disabledStyle);

            context.PopParent();
            // Completes the name scope only after every style is built and the stack is empty.
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Gives callers a new Styles instance filled by PopulateTextBoxStyles.
        /// </summary>
        public static Styles CreateTextBoxStyles(IServiceProvider serviceProvider)
        {
            var rootStyles = new Styles();
            PopulateTextBoxStyles(serviceProvider, rootStyles);
            return rootStyles;
        }

        public static void PopulateToolbarStyles(IServiceProvider serviceProvider, Styles rootStyles)
        {
            // Unlike the other two sheets, this one never pushes rootStyles or any setter. It
            // needs no matching pop, because no markup extension is evaluated here.
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { ToolbarNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/Toolbar.xaml");
            context.RootObject = rootStyles;
            context.IntermediateRoot = rootStyles;

            var toolbarStyle = new Style { Selector = Selectors.OfType(null, typeof(Toolbar)) };
            // The template is created inline and the deferred factory receives the context with an
            // empty parent stack.
            toolbarStyle.Setters.Add(new Setter
            {
                Property = TemplatedControl.TemplateProperty,
                Value = new ControlTemplate { Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(ToolbarTemplate.Build, context) }
            });
            rootStyles.Add(toolbarStyle);

            context.AvaloniaNameScope.Complete();
        }

        public static Styles CreateToolbarStyles(IServiceProvider serviceProvider)
        {
            var rootStyles = new Styles();
            PopulateToolbarStyles(serviceProvider, rootStyles);
            return rootStyles;
        }

        public static void PopulateToolbarItemStyles(IServiceProvider serviceProvider, Styles rootStyles)
        {
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { ToolbarItemNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/ToolbarItem.xaml");
            context.RootObject = rootStyles;
            context.IntermediateRoot = rootStyles;
            context.PushParent(rootStyles);

            var itemStyle = new Style();
            context.PushParent(itemStyle);
            itemStyle.Selector = Selectors.OfType(null, typeof(ToolbarItem));
            // Base look for every ToolbarItem: a transparent background and border, zero border
            // thickness, and 6 horizontal and 0 vertical padding from "6,0".
            itemStyle.Setters.Add(new Setter { Property = Layoutable.UseLayoutRoundingProperty, Value = true });
            itemStyle.Setters.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = Thickness.Parse("6,0") });
            itemStyle.Setters.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = Brush.Parse("Transparent") });
            itemStyle.Setters.Add(new Setter { Property = TemplatedControl.BorderBrushProperty, Value = Brush.Parse("Transparent") });
            itemStyle.Setters.Add(new Setter { Property = TemplatedControl.BorderThicknessProperty, Value = Thickness.Parse("0") });
            var itemTemplateSetter = new Setter { Property = TemplatedControl.TemplateProperty };
            // Any ToolbarItem gets ToolbarItemTemplate unless a later, narrower style replaces the
            // template, as the Toolbar child style below does.
            itemTemplateSetter.Value = CreateStyleTemplate(context, itemTemplateSetter, ToolbarItemTemplate.Build);
            itemStyle.Setters.Add(itemTemplateSetter);
            context.PopParent();
            rootStyles.Add(itemStyle);

            var toolbarChildStyle = new Style();
            context.PushParent(toolbarChildStyle);
            // Child builds "Toolbar > ToolbarItem", so this matches only items that are direct
            // children of a Toolbar.
            toolbarChildStyle.Selector = Selectors.OfType(Selectors.Child(Selectors.OfType(null, typeof(Toolbar))), typeof(ToolbarItem));
            toolbarChildStyle.Setters.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = Brush.Parse("Transparent") });
            var tipSetter = new Setter { Property = ToolTip.TipProperty };
            // This follows the same pattern as ProvideDynamicResource, but it evaluates a
            // reflection binding instead of a resource reference.
            context.PushParent(tipSetter);
            var headerBinding = new ReflectionBindingExtension("Header");
            // RelativeSource Self binds to the ToolbarItem itself, so each item's tooltip shows
            // its own Header.
            headerBinding.RelativeSource = new RelativeSource(RelativeSourceMode.Self);
            context.ProvideTargetProperty = "Value";
            tipSetter.Value = headerBinding.ProvideValue(context);
            context.ProvideTargetProperty = null;
            context.PopParent();
            toolbarChildStyle.Setters.Add(tipSetter);
            var childTemplateSetter = new Setter { Property = TemplatedControl.TemplateProperty };
            // Direct children of a Toolbar use ToolbarChildItemTemplate; its state styles below
            // target a Border named "root".
            childTemplateSetter.Value = CreateStyleTemplate(context, childTemplateSetter, ToolbarChildItemTemplate.Build);
            toolbarChildStyle.Setters.Add(childTemplateSetter);
            context.PopParent();
            rootStyles.Add(toolbarChildStyle);

            var pointerOverStyle = new Style();
            context.PushParent(pointerOverStyle);
            // This applies to any ToolbarItem in the pointer-over state and colours the Border
            // named "root" inside its template.
            pointerOverStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(ToolbarItem)), ":pointerover")), typeof(Border)), "root");
            var pointerOverSetter = new Setter { Property = Border.BackgroundProperty };
            pointerOverSetter.Value = ProvideDynamicResource(context, pointerOverSetter, "ThemeAccentBrush2");
            pointerOverStyle.Setters.Add(pointerOverSetter);
            context.PopParent();
            rootStyles.Add(pointerOverStyle);

            var selectedStyle = new Style();
            context.PushParent(selectedStyle);
            // The :selected highlight is only set for items that are direct children of a Toolbar.
            selectedStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(Selectors.Child(Selectors.OfType(null, typeof(Toolbar))), typeof(ToolbarItem)), ":selected")), typeof(Border)), "root");
            var selectedSetter = new Setter { Property = Border.BackgroundProperty };
            selectedSetter.Value = ProvideDynamicResource(context, selectedSetter, "ThemeAccentBrush4");
            selectedStyle.Setters.Add(selectedSetter);
            context.PopParent();
            rootStyles.Add(selectedStyle);

            var toolbarPointerOverStyle = new Style();
            context.PushParent(toolbarPointerOverStyle);
            // For a pointer-over item inside a Toolbar, both this selector and the general
            // pointer-over one match but set different brushes. Avalonia's style precedence
            // decides which one wins, so keep this order when editing.
            toolbarPointerOverStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(Selectors.Child(Selectors.OfType(null, typeof(Toolbar))), typeof(ToolbarItem)), ":pointerover")), typeof(Border)), "root");
            var toolbarPointerOverSetter = new Setter { Property = Border.BackgroundProperty };
            toolbarPointerOverSetter.Value = ProvideDynamicResource(context, toolbarPointerOverSetter, "ThemeAccentBrush3");
            toolbarPointerOverStyle.Setters.Add(toolbarPointerOverSetter);
            context.PopParent();
            rootStyles.Add(toolbarPointerOverStyle);

            // Under :empty the Path named "arrow" in the child-item template is hidden.
            var emptyStyle = new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(Selectors.Child(Selectors.OfType(null, typeof(Toolbar))), typeof(ToolbarItem)), ":empty")), typeof(Path)), "arrow")
            };
            emptyStyle.Setters.Add(new Setter { Property = Visual.IsVisibleProperty, Value = false });
            rootStyles.Add(emptyStyle);

            // Pops rootStyles, balancing the push at the top of this method.
            context.PopParent();
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Gives callers a new Styles instance filled by PopulateToolbarItemStyles.
        /// </summary>
        public static Styles CreateToolbarItemStyles(IServiceProvider serviceProvider)
        {
            var rootStyles = new Styles();
            PopulateToolbarItemStyles(serviceProvider, rootStyles);
            return rootStyles;
        }
    }
}
