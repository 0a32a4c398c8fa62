using Avalonia;
using Avalonia.Controls;
using Avalonia.Styling;
using System;

namespace CompiledAvaloniaXaml
{
    partial class BaseDarkTheme
    {
        /// <summary>
        /// Fills obj with the window styles. The order the styles are added in matches the order
        /// they are declared in the markup. PushParent and PopParent calls must stay balanced,
        /// because markup extensions read the parent stack while they resolve resources.
        /// </summary>
        public static void PopulateWindowStyles(global::System.IServiceProvider sp, global::Avalonia.Styling.Styles obj)
        {
            // The context carries the service provider, the root object and the resource URI.
            // Markup extensions use it to find resources and parents while the styles are built.
            var context = new global::XamlIlContext.Context<global::Avalonia.Styling.Styles>(sp, new object[] { global::CompiledAvaloniaXaml.BaseDarkTheme.WindowNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/Window.xaml");
            context.RootObject = obj;
            context.IntermediateRoot = obj;
            var objCast30 = obj;
            var objCast31 = objCast30;
            // The Styles collection is the outermost parent and is popped last, after every style
            // has been added.
            context.PushParent(objCast31);
            var objCast33 = objCast31;
            {
                global::Avalonia.Styling.Style obj35 = new global::Avalonia.Styling.Style();
                var objCast34 = obj35;
                context.PushParent(objCast34);
                // This applies to every WindowBase and its subclasses, so all application windows
                // share this look.
                objCast34.Selector = global::Avalonia.Styling.Selectors.OfType(null, typeof(global::ModMyFactoryGUI.Controls.WindowBase));
                var objCast37 = objCast34;
                {
                    global::Avalonia.Styling.Setter obj39 = new global::Avalonia.Styling.Setter();
                    var objCast38 = obj39;
                    context.PushParent(objCast38);
                    objCast38.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
                    {
                        // A dynamic resource keeps following the theme brush, so swapping the
                        // theme resources restyles open windows without rebuilding this style.
                        var dynamicResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ThemeBackgroundBrush");
                        // The target property is set only while ProvideValue runs. It is cleared
                        // straight afterwards so a later extension never sees a stale target.
                        context.ProvideTargetProperty = "Value";
                        var binding = dynamicResource.ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        objCast38.Value = binding;
                    }
                    context.PopParent();
                    global::Avalonia.Styling.SetterBase objCast42 = obj39;
                    objCast37.Setters.Add(objCast42);
                }
                {
                    global::Avalonia.Styling.Setter obj46 = new global::Avalonia.Styling.Setter();
                    var objCast45 = obj46;
                    context.PushParent(objCast45);
                    objCast45.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty;
                    {
                        var dynamicResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ThemeBorderMidBrush");
                        context.ProvideTargetProperty = "Value";
                        var binding = dynamicResource.ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        objCast45.Value = binding;
                    }
                    context.PopParent();
                    global::Avalonia.Styling.SetterBase objCast49 = obj46;
                    objCast37.Setters.Add(objCast49);
                }
                {
                    global::Avalonia.Styling.Setter obj53 = new global::Avalonia.Styling.Setter();
                    var objCast52 = obj53;
                    context.PushParent(objCast52);
                    objCast52.Property = global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty;
                    {
                        var dynamicResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ThemeForegroundBrush");
                        context.ProvideTargetProperty = "Value";
                        var binding = dynamicResource.ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        objCast52.Value = binding;
                    }
                    context.PopParent();
                    global::Avalonia.Styling.SetterBase objCast56 = obj53;
                    objCast37.Setters.Add(objCast56);
                }
                {
                    global::Avalonia.Styling.Setter obj60 = new global::Avalonia.Styling.Setter();
                    var objCast59 = obj60;
                    context.PushParent(objCast59);
                    objCast59.Property = global::Avalonia.Controls.Primitives.TemplatedControl.FontSizeProperty;
                    {
                        var dynamicResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("FontSizeNormal");
                        context.ProvideTargetProperty = "Value";
                        var binding = dynamicResource.ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        objCast59.Value = binding;
                    }
                    context.PopParent();
                    global::Avalonia.Styling.SetterBase objCast63 = obj60;
                    objCast37.Setters.Add(objCast63);
                }
                {
                    // Layout rounding snaps sizes and positions to whole device pixels, which
                    // keeps the one-pixel border and the button icons sharp rather than blurred
                    // across two pixels.
                    objCast37.Setters.Add(new global::Avalonia.Styling.Setter{Property=global::Avalonia.Layout.Layoutable.UseLayoutRoundingProperty, Value=true});
                }
                {
                    global::Avalonia.Styling.Setter obj69 = new global::Avalonia.Styling.Setter();
                    var objCast68 = obj69;
                    context.PushParent(objCast68);
                    objCast68.Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
                    {
                        // The frame template is built lazily by the deferred factory, and a fresh
                        // visual tree is created for each window that applies it.
                        global::Avalonia.Markup.Xaml.Templates.ControlTemplate obj73 = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
                        var objCast72 = obj73;
                        context.PushParent(objCast72);
                        objCast72.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new global::System.Func<global::System.IServiceProvider, object>(global::CompiledAvaloniaXaml.BaseDarkTheme.WindowTemplate.Build), context);
                        context.PopParent();
                        global::Avalonia.Markup.Xaml.Templates.ControlTemplate objCast75 = obj73;
                        objCast68.Value = objCast75;
                    }
                    context.PopParent();
                    global::Avalonia.Styling.SetterBase objCast69 = obj69;
                    objCast37.Setters.Add(objCast69);
                }
                context.PopParent();
                var objCast76 = obj35;
                objCast33.Add(objCast76);
            }
            {
                global::Avalonia.Styling.Style obj78 = new global::Avalonia.Styling.Style();
                var objCast77 = obj78;
                context.PushParent(objCast77);
                // The Template step limits the match to a Button named minimiseButton inside the
                // WindowBase control template. A button with the same name in a window's own
                // content does not match.
                objCast77.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::ModMyFactoryGUI.Controls.WindowBase))), typeof(global::Avalonia.Controls.Button)), "minimiseButton");
                var objCast80 = objCast77;
                {
                    global::Avalonia.Styling.Setter obj82 = new global::Avalonia.Styling.Setter();
                    var objCast81 = obj82;
                    context.PushParent(objCast81);
                    objCast81.Property = global::Avalonia.Controls.ContentControl.ContentProperty;
                    {
                        // Content is given a Template rather than a control. A control can have
                        // only one visual parent, so every window must get its own icon instance,
                        // and the deferred factory builds one per use.
                        global::Avalonia.Markup.Xaml.Templates.Template obj86 = new global::Avalonia.Markup.Xaml.Templates.Template();
                        var objCast85 = obj86;
                        context.PushParent(objCast85);
                        objCast85.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new global::System.Func<global::System.IServiceProvider, object>(global::CompiledAvaloniaXaml.BaseDarkTheme.MinimiseIconTemplate.Build), context);
                        context.PopParent();
                        global::Avalonia.Markup.Xaml.Templates.Template objCast88 = obj86;
                        objCast81.Value = objCast88;
                    }
                    context.PopParent();
                    global::Avalonia.Styling.SetterBase objCast82 = obj82;
                    objCast80.Setters.Add(objCast82);
                }
                context.PopParent();
                var objCast89 = obj78;
                objCast33.Add(objCast89);
            }
            {
                global::Avalonia.Styling.Style obj91 = new global::Avalonia.Styling.Style();
                var objCast90 = obj91;
                context.PushParent(objCast90);
                // This is the restore/maximise icon for a window that is not maximised. The
                // :maximised style below replaces it while that pseudo-class is set.
                objCast90.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::ModMyFactoryGUI.Controls.WindowBase))), typeof(global::Avalonia.Controls.Button)), "restoreButton");
                var objCast93 = objCast90;
                {
                    global::Avalonia.Styling.Setter obj95 = new global::Avalonia.Styling.Setter();
                    var objCast94 = obj95;
                    context.PushParent(objCast94);
                    objCast94.Property = global::Avalonia.Controls.ContentControl.ContentProperty;
                    {
                        global::Avalonia.Markup.Xaml.Templates.Template obj99 = new global::Avalonia.Markup.Xaml.Templates.Template();
                        var objCast98 = obj99;
                        context.PushParent(objCast98);
                        objCast98.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new global::System.Func<global::System.IServiceProvider, object>(global::CompiledAvaloniaXaml.BaseDarkTheme.MaximiseIconTemplate.Build), context);
                        context.PopParent();
                        global::Avalonia.Markup.Xaml.Templates.Template objCast101 = obj99;
                        objCast94.Value = objCast101;
                    }
                    context.PopParent();
                    global::Avalonia.Styling.SetterBase objCast95 = obj95;
                    objCast93.Setters.Add(objCast95);
                }
                context.PopParent();
                var objCast102 = obj91;
                objCast33.Add(objCast102);
            }
            {
                global::Avalonia.Styling.Style obj104 = new global::Avalonia.Styling.Style();
                var objCast103 = obj104;
                context.PushParent(objCast103);
                // Because this style has a :maximised condition, it is applied at trigger
                // priority. That means it wins over the unconditional restoreButton style above
                // while the window is maximised, and the earlier icon returns when the class
                // clears.
                objCast103.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::ModMyFactoryGUI.Controls.WindowBase)), ":maximised")), typeof(global::Avalonia.Controls.Button)), "restoreButton");
                var objCast106 = objCast103;
                {
                    global::Avalonia.Styling.Setter obj108 = new global::Avalonia.Styling.Setter();
                    var objCast107 = obj108;
                    context.PushParent(objCast107);
                    objCast107.Property = global::Avalonia.Controls.ContentControl.ContentProperty;
                    {
                        global::Avalonia.Markup.Xaml.Templates.Template obj112 = new global::Avalonia.Markup.Xaml.Templates.Template();
                        var objCast111 = obj112;
                        context.PushParent(objCast111);
                        objCast111.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new global::System.Func<global::System.IServiceProvider, object>(global::CompiledAvaloniaXaml.BaseDarkTheme.RestoreIconTemplate.Build), context);
                        context.PopParent();
                        global::Avalonia.Markup.Xaml.Templates.Template objCast114 = obj112;
                        objCast107.Value = objCast114;
                    }
                    context.PopParent();
                    global::Avalonia.Styling.SetterBase objCast108 = obj108;
                    objCast106.Setters.Add(objCast108);
                }
                context.PopParent();
                var objCast115 = obj104;
                objCast33.Add(objCast115);
            }
            {
                global::Avalonia.Styling.Style obj117 = new global::Avalonia.Styling.Style();
                var objCast116 = obj117;
                context.PushParent(objCast116);
                // The close button is matched the same way, only inside the WindowBase template.
                objCast116.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::ModMyFactoryGUI.Controls.WindowBase))), typeof(global::Avalonia.Controls.Button)), "closeButton");
                var objCast119 = objCast116;
                {
                    global::Avalonia.Styling.Setter obj121 = new global::Avalonia.Styling.Setter();
                    var objCast120 = obj121;
                    context.PushParent(objCast120);
                    objCast120.Property = global::Avalonia.Controls.ContentControl.ContentProperty;
                    {
                        global::Avalonia.Markup.Xaml.Templates.Template obj125 = new global::Avalonia.Markup.Xaml.Templates.Template();
                        var objCast124 = obj125;
                        context.PushParent(objCast124);
                        objCast124.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new global::System.Func<global::System.IServiceProvider, object>(global::CompiledAvaloniaXaml.BaseDarkTheme.CloseIconTemplate.Build), context);
                        context.PopParent();
                        global::Avalonia.Markup.Xaml.Templates.Template objCast127 = obj125;
                        objCast120.Value = objCast127;
                    }
                    context.PopParent();
                    global::Avalonia.Styling.SetterBase objCast121 = obj121;
                    objCast119.Setters.Add(objCast121);
                }
                context.PopParent();
                var objCast128 = obj117;
                objCast33.Add(objCast128);
            }
            {
                global::Avalonia.Styling.Style obj130 = new global::Avalonia.Styling.Style();
                var objCast129 = obj130;
                // Because of its :maximised condition, this setter is applied at trigger priority,
                // so a maximised window shows no border even though the unconditional one-pixel
                // style is added after it. When the pseudo-class clears, the one-pixel border
                // applies again.
                objCast129.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::ModMyFactoryGUI.Controls.WindowBase)), ":maximised");
                // Zero is applied to all four sides, so a maximised window uses the full screen
                // area with no frame line.
                objCast129.Setters.Add(new global::Avalonia.Styling.Setter{Property=global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty, Value=global::Avalonia.Thickness.Parse("0")});
                objCast33.Add(obj130);
            }
            {
                global::Avalonia.Styling.Style obj135 = new global::Avalonia.Styling.Style();
                var objCast134 = obj135;
                // The unconditional border style is added last. Swapping it with the :maximised
                // style leaves the result the same, because priority, not order, decides between
                // them.
                objCast134.Selector = global::Avalonia.Styling.Selectors.OfType(null, typeof(global::ModMyFactoryGUI.Controls.WindowBase));
                // A single value gives a uniform one-pixel border on all four sides.
                objCast134.Setters.Add(new global::Avalonia.Styling.Setter{Property=global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty, Value=global::Avalonia.Thickness.Parse("1")});
                objCast33.Add(obj135);
            }
            // This pops the root Styles pushed at the start, which leaves the parent stack empty.
            context.PopParent();
            global::Avalonia.StyledElement styledElement;
            // A name scope is attached only when the root is a StyledElement. For a plain Styles
            // collection this step is skipped.
            if ((styledElement = (object)objCast30 as global::Avalonia.StyledElement) != null) {
                global::Avalonia.Controls.NameScope.SetNameScope(styledElement, context.AvaloniaNameScope);
            }
            // Completing the name scope seals it, so later name lookups resolve against the
            // finished set of registered names.
            context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Builds a new, independent Styles collection each time it is called. Callers that need a
        /// shared instance must cache the result themselves.
        /// </summary>
        public static global::Avalonia.Styling.Styles CreateWindowStyles(global::System.IServiceProvider sp)
        {
            var ob = new global::Avalonia.Styling.Styles();
            PopulateWindowStyles(sp, ob);
            return ob;
        }
    }
}
