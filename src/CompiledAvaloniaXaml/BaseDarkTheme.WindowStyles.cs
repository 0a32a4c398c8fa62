/*
 * Builds the window theme in code as a fixed run of Avalonia styles for the window base type:
 * brushes and font size from dynamic resources, layout rounding, the control template, the icons
 * of the caption buttons and the border thickness. PopulateWindowStyles creates each Style, Setter
 * and template in turn and adds it to its owner. One context object carries a parent stack, the
 * target property name and a name scope across every step. Resource lookups and template bodies
 * are not resolved here; they become bindings and deferred factories that run later against this
 * context. CreateWindowStyles wraps the fill for callers that want a new collection.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Styling;
using System;

namespace CompiledAvaloniaXaml
{
    partial class BaseDarkTheme
    {
        /// <summary>
        /// Fills the collection with the window styles. The order the styles are added in matches the order
        /// they are declared in the markup. PushParent and PopParent calls must stay balanced,
        /// because markup extensions read the parent stack while they resolve resources.
        /// </summary>
        public static void PopulateWindowStyles(global::System.IServiceProvider sp, global::Avalonia.Styling.Styles styles)
        {
            // The context pairs the caller's service provider with the namespace info singleton
            // and the resource's base URI, so the markup extensions and deferred templates created
            // below can resolve types and relative references; every later step reads or writes
            // this one object.
            var context = new global::XamlIlContext.Context<global::Avalonia.Styling.Styles>(sp, new object[] { global::CompiledAvaloniaXaml.BaseDarkTheme.WindowNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/Window.xaml");
            // Both roots point at the collection being filled, so a service that asks for the root
            // object gets it even though the caller created it.
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            // This entry is closed by the PopParent just before the name scope is attached. Each
            // nested push below is popped before its object is added to its owner, so the stack is
            // back to this single entry after each style.
            context.PushParent(styles);
            {
                global::Avalonia.Styling.Style windowStyle = new global::Avalonia.Styling.Style();
                context.PushParent(windowStyle);
                // OfType matches controls whose type is exactly the window base type.
                windowStyle.Selector = global::Avalonia.Styling.Selectors.OfType(null, typeof(global::ModMyFactoryGUI.Controls.WindowBase));
                {
                    // The setter is pushed before its property and value are set, so the dynamic
                    // resource extension sees the setter, and the style above it, as its parents.
                    global::Avalonia.Styling.Setter backgroundSetter = new global::Avalonia.Styling.Setter();
                    context.PushParent(backgroundSetter);
                    backgroundSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
                    {
                        // Only the resource key is stored here; no brush is looked up yet.
                        var dynamicResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ThemeBackgroundBrush");
                        // The target property name is set only around the ProvideValue call and
                        // cleared right after, so the next extension does not see a stale target.
                        context.ProvideTargetProperty = "Value";
                        // The result is a binding rather than a brush; it resolves the key from
                        // the resources in scope once the style is applied to a window.
                        var binding = dynamicResource.ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        // The binding itself becomes the setter's value, so the window background
                        // follows whatever the theme resource holds.
                        backgroundSetter.Value = binding;
                    }
                    context.PopParent();
                    // Added to the style only after its own parent entry has been popped.
                    windowStyle.Setters.Add(backgroundSetter);
                }
                {
                    // Same steps as the background setter: push, set the property, turn a dynamic
                    // resource into a binding, pop, then add to the style.
                    global::Avalonia.Styling.Setter borderBrushSetter = new global::Avalonia.Styling.Setter();
                    context.PushParent(borderBrushSetter);
                    borderBrushSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty;
                    {
                        var dynamicResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ThemeBorderMidBrush");
                        context.ProvideTargetProperty = "Value";
                        var binding = dynamicResource.ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        borderBrushSetter.Value = binding;
                    }
                    context.PopParent();
                    windowStyle.Setters.Add(borderBrushSetter);
                }
                {
                    global::Avalonia.Styling.Setter foregroundSetter = new global::Avalonia.Styling.Setter();
                    context.PushParent(foregroundSetter);
                    foregroundSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty;
                    {
                        var dynamicResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ThemeForegroundBrush");
                        context.ProvideTargetProperty = "Value";
                        var binding = dynamicResource.ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        foregroundSetter.Value = binding;
                    }
                    context.PopParent();
                    windowStyle.Setters.Add(foregroundSetter);
                }
                {
                    global::Avalonia.Styling.Setter fontSizeSetter = new global::Avalonia.Styling.Setter();
                    context.PushParent(fontSizeSetter);
                    fontSizeSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.FontSizeProperty;
                    {
                        // The font size also comes from a resource, so a resource dictionary can
                        // change the size of all window text in one place.
                        var dynamicResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("FontSizeNormal");
                        context.ProvideTargetProperty = "Value";
                        var binding = dynamicResource.ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        fontSizeSetter.Value = binding;
                    }
                    context.PopParent();
                    windowStyle.Setters.Add(fontSizeSetter);
                }
                {
                    // A constant value needs no markup extension, so this setter is built inline
                    // without touching the parent stack.
                    windowStyle.Setters.Add(new global::Avalonia.Styling.Setter{Property=global::Avalonia.Layout.Layoutable.UseLayoutRoundingProperty, Value=true});
                }
                {
                    global::Avalonia.Styling.Setter templateSetter = new global::Avalonia.Styling.Setter();
                    context.PushParent(templateSetter);
                    templateSetter.Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
                    {
                        // The ControlTemplate is pushed as a parent while its content factory is
                        // created, so the deferred build captures the template in its context.
                        global::Avalonia.Markup.Xaml.Templates.ControlTemplate template = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
                        context.PushParent(template);
                        // The window's visual tree is not built here. The factory calls
                        // WindowTemplate.Build with a service provider based on this context when
                        // the template is applied to a window.
                        template.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new global::System.Func<global::System.IServiceProvider, object>(global::CompiledAvaloniaXaml.BaseDarkTheme.WindowTemplate.Build), context);
                        context.PopParent();
                        templateSetter.Value = template;
                    }
                    // Pops the template setter; the template's own entry was popped before the
                    // value was assigned.
                    context.PopParent();
                    windowStyle.Setters.Add(templateSetter);
                }
                context.PopParent();
                styles.Add(windowStyle);
            }
            {
                global::Avalonia.Styling.Style minimiseStyle = new global::Avalonia.Styling.Style();
                context.PushParent(minimiseStyle);
                // The selector reads from the inside out: the window base type, then into its
                // template, then a Button, then the one named minimiseButton. It only reaches
                // buttons inside the window's template, not buttons placed in the window's
                // content.
                minimiseStyle.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::ModMyFactoryGUI.Controls.WindowBase))), typeof(global::Avalonia.Controls.Button)), "minimiseButton");
                {
                    global::Avalonia.Styling.Setter contentSetter = new global::Avalonia.Styling.Setter();
                    context.PushParent(contentSetter);
                    // The button's content is set to a Template, so each matching button gets its
                    // own freshly built icon rather than sharing one visual.
                    contentSetter.Property = global::Avalonia.Controls.ContentControl.ContentProperty;
                    {
                        global::Avalonia.Markup.Xaml.Templates.Template iconTemplate = new global::Avalonia.Markup.Xaml.Templates.Template();
                        context.PushParent(iconTemplate);
                        // MinimiseIconTemplate.Build runs only when the template is built, not
                        // while the styles are populated.
                        iconTemplate.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new global::System.Func<global::System.IServiceProvider, object>(global::CompiledAvaloniaXaml.BaseDarkTheme.MinimiseIconTemplate.Build), context);
                        context.PopParent();
                        contentSetter.Value = iconTemplate;
                    }
                    context.PopParent();
                    minimiseStyle.Setters.Add(contentSetter);
                }
                context.PopParent();
                styles.Add(minimiseStyle);
            }
            {
                global::Avalonia.Styling.Style restoreStyle = new global::Avalonia.Styling.Style();
                context.PushParent(restoreStyle);
                // Same selector shape as the minimise style, aimed at the button named
                // restoreButton.
                restoreStyle.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::ModMyFactoryGUI.Controls.WindowBase))), typeof(global::Avalonia.Controls.Button)), "restoreButton");
                {
                    global::Avalonia.Styling.Setter contentSetter = new global::Avalonia.Styling.Setter();
                    context.PushParent(contentSetter);
                    contentSetter.Property = global::Avalonia.Controls.ContentControl.ContentProperty;
                    {
                        global::Avalonia.Markup.Xaml.Templates.Template iconTemplate = new global::Avalonia.Markup.Xaml.Templates.Template();
                        context.PushParent(iconTemplate);
                        // In the normal state the restore button shows the maximise icon; the next
                        // style swaps it while the window is maximised.
                        iconTemplate.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new global::System.Func<global::System.IServiceProvider, object>(global::CompiledAvaloniaXaml.BaseDarkTheme.MaximiseIconTemplate.Build), context);
                        context.PopParent();
                        contentSetter.Value = iconTemplate;
                    }
                    context.PopParent();
                    restoreStyle.Setters.Add(contentSetter);
                }
                context.PopParent();
                styles.Add(restoreStyle);
            }
            {
                global::Avalonia.Styling.Style maximisedRestoreStyle = new global::Avalonia.Styling.Style();
                context.PushParent(maximisedRestoreStyle);
                // A :maximised class check on the window comes before the step into its template,
                // so this style matches only while the window carries that class. It then gives
                // restoreButton the restore icon in place of the maximise icon set by the previous
                // style.
                maximisedRestoreStyle.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::ModMyFactoryGUI.Controls.WindowBase)), ":maximised")), typeof(global::Avalonia.Controls.Button)), "restoreButton");
                {
                    global::Avalonia.Styling.Setter contentSetter = new global::Avalonia.Styling.Setter();
                    context.PushParent(contentSetter);
                    contentSetter.Property = global::Avalonia.Controls.ContentControl.ContentProperty;
                    {
                        global::Avalonia.Markup.Xaml.Templates.Template iconTemplate = new global::Avalonia.Markup.Xaml.Templates.Template();
                        context.PushParent(iconTemplate);
                        iconTemplate.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new global::System.Func<global::System.IServiceProvider, object>(global::CompiledAvaloniaXaml.BaseDarkTheme.RestoreIconTemplate.Build), context);
                        context.PopParent();
                        contentSetter.Value = iconTemplate;
                    }
                    context.PopParent();
                    maximisedRestoreStyle.Setters.Add(contentSetter);
                }
                context.PopParent();
                styles.Add(maximisedRestoreStyle);
            }
            {
                global::Avalonia.Styling.Style closeStyle = new global::Avalonia.Styling.Style();
                context.PushParent(closeStyle);
                // Same selector shape again, aimed at the button named closeButton.
                closeStyle.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::ModMyFactoryGUI.Controls.WindowBase))), typeof(global::Avalonia.Controls.Button)), "closeButton");
                {
                    global::Avalonia.Styling.Setter contentSetter = new global::Avalonia.Styling.Setter();
                    context.PushParent(contentSetter);
                    contentSetter.Property = global::Avalonia.Controls.ContentControl.ContentProperty;
                    {
                        global::Avalonia.Markup.Xaml.Templates.Template iconTemplate = new global::Avalonia.Markup.Xaml.Templates.Template();
                        context.PushParent(iconTemplate);
                        iconTemplate.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new global::System.Func<global::System.IServiceProvider, object>(global::CompiledAvaloniaXaml.BaseDarkTheme.CloseIconTemplate.Build), context);
                        context.PopParent();
                        contentSetter.Value = iconTemplate;
                    }
                    context.PopParent();
                    closeStyle.Setters.Add(contentSetter);
                }
                context.PopParent();
                styles.Add(closeStyle);
            }
            {
                // No parent is pushed for this style or the next, because their setter values are
                // plain Thickness values with no markup extension that would read the stack.
                global::Avalonia.Styling.Style maximisedStyle = new global::Avalonia.Styling.Style();
                maximisedStyle.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::ModMyFactoryGUI.Controls.WindowBase)), ":maximised");
                // Thickness.Parse("0") gives zero on all four sides, so a window with the
                // :maximised class draws no border.
                maximisedStyle.Setters.Add(new global::Avalonia.Styling.Setter{Property=global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty, Value=global::Avalonia.Thickness.Parse("0")});
                styles.Add(maximisedStyle);
            }
            {
                global::Avalonia.Styling.Style borderStyle = new global::Avalonia.Styling.Style();
                // Both this style and the previous one set BorderThickness on the same windows,
                // this one always and that one only while :maximised. Their relative order in the
                // collection affects how Avalonia ranks them, so keep it when editing.
                borderStyle.Selector = global::Avalonia.Styling.Selectors.OfType(null, typeof(global::ModMyFactoryGUI.Controls.WindowBase));
                // Thickness.Parse("1") gives one unit on each of the four sides.
                borderStyle.Setters.Add(new global::Avalonia.Styling.Setter{Property=global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty, Value=global::Avalonia.Thickness.Parse("1")});
                styles.Add(borderStyle);
            }
            // Closes the root entry pushed before the first style, leaving the parent stack empty.
            context.PopParent();
            global::Avalonia.StyledElement styledElement;
            // The name scope is attached only if the root is a StyledElement; for any other root
            // the check fails and nothing is set.
            if ((styledElement = (object)styles as global::Avalonia.StyledElement) != null) {
                global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            }
            // Called in both cases, after every style has been added, to mark the name scope as
            // finished.
            context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Each call creates an empty collection and fills it, so callers get a separate Styles
        /// instance with its own Style and Setter objects rather than a shared one.
        /// </summary>
        public static global::Avalonia.Styling.Styles CreateWindowStyles(global::System.IServiceProvider sp)
        {
            var styles = new global::Avalonia.Styling.Styles();
            PopulateWindowStyles(sp, styles);
            return styles;
        }
    }
}
