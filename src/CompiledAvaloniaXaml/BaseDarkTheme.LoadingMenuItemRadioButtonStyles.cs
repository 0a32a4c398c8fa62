/*
 * Builds four Avalonia style sets in code: one for LoadingAnimation, one for LoadingIndicator, one
 * for MenuItem and one for RadioButton. Each Build method takes a service provider and a Styles
 * collection, creates a XamlIlContext rooted at that collection, and appends Style objects whose
 * selectors and setters are put together by hand. Each Create method only allocates a new Styles
 * and passes it to its Build method. Within a Build method every PushParent has a matching
 * PopParent, so the context's parent stack ends where it started before the name scope is attached
 * and completed. Template content is not built here; each template holds a deferred factory that
 * calls the named template Build method later. Within each collection the order of Add calls
 * matters, because a later matching style takes precedence over an earlier one.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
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
        /// Appends one style to the given collection. Calling it twice on the same collection adds
        /// a second, identical style, because nothing here checks what the collection already
        /// holds.
        /// </summary>
        public static void BuildLoadingAnimationStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // The context carries the service provider, the namespace info and the resource path
            // of the markup these styles stand for. Setting RootObject and IntermediateRoot to the
            // collection makes later context-based conversions and resource lookups resolve
            // against it.
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { LoadingAnimationNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/LoadingAnimation.xaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            // The collection is pushed first and popped last, so it stays the bottom parent while
            // every nested style, setter and template is pushed and popped above it.
            context.PushParent(styles);

            var animationStyle = new Style();
            context.PushParent(animationStyle);
            // A null previous selector gives a bare type selector that matches LoadingAnimation
            // controls. Because this is OfType and not Is, derived controls are not matched.
            animationStyle.Selector = Selectors.OfType(null, typeof(LoadingAnimation));

            var templateSetter = new Setter();
            context.PushParent(templateSetter);
            templateSetter.Property = TemplatedControl.TemplateProperty;
            var template = new ControlTemplate();
            context.PushParent(template);
            template.TargetType = typeof(LoadingAnimation);
            // LoadingAnimationTemplate.Build is wrapped rather than called, so the template's
            // visual tree is built only when the factory runs, using this context, and not while
            // the style is being set up.
            template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(LoadingAnimationTemplate.Build), context);
            context.PopParent();
            templateSetter.Value = template;
            context.PopParent();
            animationStyle.Setters.Add(templateSetter);
            context.PopParent();
            // The style is added only after its template setter is complete and the template
            // parent has been popped, so the collection never holds a half-built style.
            styles.Add(animationStyle);

            context.PopParent();
            // The name scope is attached only when the root is a StyledElement. Complete runs in
            // either case, so the scope is closed once all styles are in place.
            if ((object)styles is StyledElement rootElement)
            {
                NameScope.SetNameScope(rootElement, context.AvaloniaNameScope);
            }
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Returns a new, filled collection. Callers that need the styles added to a collection
        /// they already own call BuildLoadingAnimationStyles directly.
        /// </summary>
        public static Styles CreateLoadingAnimationStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            BuildLoadingAnimationStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Follows the same push, build, pop sequence as the animation styles, but first sets the
        /// indicator's numeric properties, so any LoadingIndicator without local values gets these
        /// defaults.
        /// </summary>
        public static void BuildLoadingIndicatorStyles(IServiceProvider serviceProvider, Styles styles)
        {
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { LoadingIndicatorNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/LoadingIndicator.xaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            var indicatorStyle = new Style();
            context.PushParent(indicatorStyle);
            indicatorStyle.Selector = Selectors.OfType(null, typeof(LoadingIndicator));
            // 12 is boxed as an int and the sizes below as doubles through the d suffix, so each
            // setter value keeps the numeric type written here.
            indicatorStyle.Setters.Add(new Setter { Property = LoadingIndicator.DotCountProperty, Value = 12 });
            indicatorStyle.Setters.Add(new Setter { Property = LoadingIndicator.DotSizeProperty, Value = 13d });
            indicatorStyle.Setters.Add(new Setter { Property = LoadingIndicator.RadiusProperty, Value = 32d });
            indicatorStyle.Setters.Add(new Setter { Property = LoadingIndicator.AnimationSizeProperty, Value = 80d });
            // Invariant culture keeps the '.' in "0:0:1.2" as the decimal separator whatever the
            // user's locale is, so the value is always 1.2 seconds: 0 hours, 0 minutes, 1.2
            // seconds.
            indicatorStyle.Setters.Add(new Setter { Property = LoadingIndicator.RevolutionDurationProperty, Value = TimeSpan.Parse("0:0:1.2", CultureInfo.InvariantCulture) });

            var templateSetter = new Setter();
            context.PushParent(templateSetter);
            templateSetter.Property = TemplatedControl.TemplateProperty;
            var template = new ControlTemplate();
            context.PushParent(template);
            template.TargetType = typeof(LoadingIndicator);
            // As with the animation, LoadingIndicatorTemplate.Build runs only when the deferred
            // factory is invoked.
            template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(LoadingIndicatorTemplate.Build), context);
            context.PopParent();
            templateSetter.Value = template;
            context.PopParent();
            indicatorStyle.Setters.Add(templateSetter);
            context.PopParent();
            styles.Add(indicatorStyle);

            context.PopParent();
            if ((object)styles is StyledElement rootElement)
            {
                NameScope.SetNameScope(rootElement, context.AvaloniaNameScope);
            }
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Same pattern as CreateLoadingAnimationStyles: a fresh collection filled by
        /// BuildLoadingIndicatorStyles.
        /// </summary>
        public static Styles CreateLoadingIndicatorStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            BuildLoadingIndicatorStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Adds five MenuItem styles in a fixed order: general items, direct children of a Menu,
        /// and then three state styles for the template's Border named root. The top-level styles
        /// come after the general ones so they override them where both match.
        /// </summary>
        public static void BuildMenuItemStyles(IServiceProvider serviceProvider, Styles styles)
        {
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { MenuItemNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/MenuItem.xaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            // MenuItem
            var menuItemStyle = new Style();
            context.PushParent(menuItemStyle);
            menuItemStyle.Selector = Selectors.OfType(null, typeof(MenuItem));
            menuItemStyle.Setters.Add(new Setter { Property = Layoutable.UseLayoutRoundingProperty, Value = true });
            // Thickness.Parse("6,0") sets 6 on the left and right and 0 on the top and bottom.
            menuItemStyle.Setters.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = Thickness.Parse("6,0") });

            var borderBrushSetter = new Setter();
            context.PushParent(borderBrushSetter);
            borderBrushSetter.Property = TemplatedControl.BorderBrushProperty;
            // The brush is converted through the context, so the converter gets the same
            // type-descriptor context as other values here; "Transparent" gives a brush that draws
            // nothing.
            borderBrushSetter.Value = (IBrush)new BrushConverter().ConvertFrom((ITypeDescriptorContext)context, CultureInfo.InvariantCulture, "Transparent");
            context.PopParent();
            menuItemStyle.Setters.Add(borderBrushSetter);

            // "0" gives a Thickness of 0 on all four sides, so no border is drawn even though a
            // border brush is set.
            menuItemStyle.Setters.Add(new Setter { Property = TemplatedControl.BorderThicknessProperty, Value = Thickness.Parse("0") });

            var menuItemTemplateSetter = new Setter();
            context.PushParent(menuItemTemplateSetter);
            menuItemTemplateSetter.Property = TemplatedControl.TemplateProperty;
            var menuItemTemplate = new ControlTemplate();
            context.PushParent(menuItemTemplate);
            // Every MenuItem starts with the ToolbarItemTemplate content. Items directly under a
            // Menu are switched to a different template by the next style.
            menuItemTemplate.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(ToolbarItemTemplate.Build), context);
            context.PopParent();
            menuItemTemplateSetter.Value = menuItemTemplate;
            context.PopParent();
            menuItemStyle.Setters.Add(menuItemTemplateSetter);
            context.PopParent();
            styles.Add(menuItemStyle);

            // Menu > MenuItem
            var topLevelStyle = new Style();
            context.PushParent(topLevelStyle);
            // Read from the inside out: OfType Menu, then Child, then OfType MenuItem, which gives
            // "Menu > MenuItem". It matches only items whose direct parent is a Menu, so nested
            // submenu items keep the general style.
            topLevelStyle.Selector = Selectors.OfType(Selectors.Child(Selectors.OfType(null, typeof(Menu))), typeof(MenuItem));
            // For a top-level item both MenuItem styles match. This style was added later, so its
            // 8,3 padding (8 horizontal, 3 vertical) replaces 6,0, and its template replaces the
            // one set by the general style.
            topLevelStyle.Setters.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = Thickness.Parse("8,3") });

            var topLevelTemplateSetter = new Setter();
            context.PushParent(topLevelTemplateSetter);
            topLevelTemplateSetter.Property = TemplatedControl.TemplateProperty;
            var topLevelTemplate = new ControlTemplate();
            context.PushParent(topLevelTemplate);
            // Top-level items get MenuItemSubmenuTemplate. Items further down keep
            // ToolbarItemTemplate.
            topLevelTemplate.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(MenuItemSubmenuTemplate.Build), context);
            context.PopParent();
            topLevelTemplateSetter.Value = topLevelTemplate;
            context.PopParent();
            topLevelStyle.Setters.Add(topLevelTemplateSetter);
            context.PopParent();
            styles.Add(topLevelStyle);

            // MenuItem:selected /template/ Border#root
            var selectedStyle = new Style();
            context.PushParent(selectedStyle);
            // The nesting gives "MenuItem:selected /template/ Border#root". Template moves the
            // match into the item's template, so the Border named root inside that template has to
            // exist for this style to have any effect.
            selectedStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(MenuItem)), ":selected")), typeof(Border)), "root");

            var selectedBackgroundSetter = new Setter();
            context.PushParent(selectedBackgroundSetter);
            selectedBackgroundSetter.Property = Border.BackgroundProperty;
            var selectedBackground = new DynamicResourceExtension("ThemeAccentBrush2");
            // ProvideTargetProperty is set to "Value" only while ProvideValue runs, so the
            // extension sees the Setter's Value as its target. It is reset to null right after, so
            // later values do not see a stale target.
            context.ProvideTargetProperty = "Value";
            IBinding selectedBackgroundBinding = selectedBackground.ProvideValue(context);
            // The setter stores a binding, not a brush, so the background follows
            // ThemeAccentBrush2 if that resource changes later.
            context.ProvideTargetProperty = null;
            selectedBackgroundSetter.Value = selectedBackgroundBinding;
            context.PopParent();
            selectedStyle.Setters.Add(selectedBackgroundSetter);
            context.PopParent();
            styles.Add(selectedStyle);

            // Menu > MenuItem:selected /template/ Border#root
            var topLevelSelectedStyle = new Style();
            context.PushParent(topLevelSelectedStyle);
            // The selected state for top-level items. It is added after the general selected
            // style, so a selected item directly under a Menu gets ThemeAccentBrush4 instead of
            // ThemeAccentBrush2.
            topLevelSelectedStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(Selectors.Child(Selectors.OfType(null, typeof(Menu))), typeof(MenuItem)), ":selected")), typeof(Border)), "root");

            var topLevelSelectedBackgroundSetter = new Setter();
            context.PushParent(topLevelSelectedBackgroundSetter);
            topLevelSelectedBackgroundSetter.Property = Border.BackgroundProperty;
            var topLevelSelectedBackground = new DynamicResourceExtension("ThemeAccentBrush4");
            context.ProvideTargetProperty = "Value";
            IBinding topLevelSelectedBackgroundBinding = topLevelSelectedBackground.ProvideValue(context);
            context.ProvideTargetProperty = null;
            topLevelSelectedBackgroundSetter.Value = topLevelSelectedBackgroundBinding;
            context.PopParent();
            topLevelSelectedStyle.Setters.Add(topLevelSelectedBackgroundSetter);
            context.PopParent();
            styles.Add(topLevelSelectedStyle);

            // Menu > MenuItem:pointerover /template/ Border#root
            var topLevelPointerOverStyle = new Style();
            context.PushParent(topLevelPointerOverStyle);
            // For a top-level item that is both selected and under the pointer, this style is the
            // last one to match, so ThemeAccentBrush3 wins over ThemeAccentBrush4.
            topLevelPointerOverStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(Selectors.Child(Selectors.OfType(null, typeof(Menu))), typeof(MenuItem)), ":pointerover")), typeof(Border)), "root");

            var topLevelPointerOverBackgroundSetter = new Setter();
            context.PushParent(topLevelPointerOverBackgroundSetter);
            topLevelPointerOverBackgroundSetter.Property = Border.BackgroundProperty;
            var topLevelPointerOverBackground = new DynamicResourceExtension("ThemeAccentBrush3");
            context.ProvideTargetProperty = "Value";
            IBinding topLevelPointerOverBackgroundBinding = topLevelPointerOverBackground.ProvideValue(context);
            context.ProvideTargetProperty = null;
            topLevelPointerOverBackgroundSetter.Value = topLevelPointerOverBackgroundBinding;
            context.PopParent();
            topLevelPointerOverStyle.Setters.Add(topLevelPointerOverBackgroundSetter);
            context.PopParent();
            styles.Add(topLevelPointerOverStyle);

            context.PopParent();
            if ((object)styles is StyledElement rootElement)
            {
                NameScope.SetNameScope(rootElement, context.AvaloniaNameScope);
            }
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Same pattern as the other Create methods: a fresh collection filled by
        /// BuildMenuItemStyles.
        /// </summary>
        public static Styles CreateMenuItemStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            BuildMenuItemStyles(serviceProvider, styles);
            return styles;
        }

        /// <summary>
        /// Adds six RadioButton styles. The base style sets the brushes, thickness and template.
        /// The rest target Ellipse elements named border, checkMark and indeterminateMark inside
        /// that template, so those names must exist there.
        /// </summary>
        public static void BuildRadioButtonStyles(IServiceProvider serviceProvider, Styles styles)
        {
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { RadioButtonNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/RadioButton.xaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            // RadioButton
            var radioButtonStyle = new Style();
            context.PushParent(radioButtonStyle);
            radioButtonStyle.Selector = Selectors.OfType(null, typeof(RadioButton));

            var backgroundSetter = new Setter();
            context.PushParent(backgroundSetter);
            backgroundSetter.Property = TemplatedControl.BackgroundProperty;
            // The background is a converted Transparent brush, while the border brush below is
            // bound to a resource.
            backgroundSetter.Value = (IBrush)new BrushConverter().ConvertFrom((ITypeDescriptorContext)context, CultureInfo.InvariantCulture, "Transparent");
            context.PopParent();
            radioButtonStyle.Setters.Add(backgroundSetter);

            var borderBrushSetter = new Setter();
            context.PushParent(borderBrushSetter);
            borderBrushSetter.Property = TemplatedControl.BorderBrushProperty;
            // ThemeBorderMidBrush is resolved as a dynamic resource binding, so the border follows
            // the theme if the resource is replaced.
            var borderBrush = new DynamicResourceExtension("ThemeBorderMidBrush");
            context.ProvideTargetProperty = "Value";
            IBinding borderBrushBinding = borderBrush.ProvideValue(context);
            context.ProvideTargetProperty = null;
            borderBrushSetter.Value = borderBrushBinding;
            context.PopParent();
            radioButtonStyle.Setters.Add(borderBrushSetter);

            radioButtonStyle.Setters.Add(new Setter { Property = TemplatedControl.BorderThicknessProperty, Value = Thickness.Parse("1") });

            var templateSetter = new Setter();
            context.PushParent(templateSetter);
            templateSetter.Property = TemplatedControl.TemplateProperty;
            var template = new ControlTemplate();
            context.PushParent(template);
            template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(new Func<IServiceProvider, object>(RadioButtonTemplate.Build), context);
            context.PopParent();
            templateSetter.Value = template;
            context.PopParent();
            radioButtonStyle.Setters.Add(templateSetter);
            context.PopParent();
            styles.Add(radioButtonStyle);

            // RadioButton:pointerover /template/ Ellipse#border
            var pointerOverStyle = new Style();
            context.PushParent(pointerOverStyle);
            // Reads as "RadioButton:pointerover /template/ Ellipse#border". Only the Ellipse's
            // Stroke changes under the pointer, to ThemeBorderHighBrush.
            pointerOverStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(RadioButton)), ":pointerover")), typeof(Ellipse)), "border");

            var strokeSetter = new Setter();
            context.PushParent(strokeSetter);
            strokeSetter.Property = Shape.StrokeProperty;
            var stroke = new DynamicResourceExtension("ThemeBorderHighBrush");
            context.ProvideTargetProperty = "Value";
            IBinding strokeBinding = stroke.ProvideValue(context);
            context.ProvideTargetProperty = null;
            strokeSetter.Value = strokeBinding;
            context.PopParent();
            pointerOverStyle.Setters.Add(strokeSetter);
            context.PopParent();
            styles.Add(pointerOverStyle);

            // RadioButton /template/ Ellipse#checkMark
            var checkMarkStyle = new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.OfType(null, typeof(RadioButton))), typeof(Ellipse)), "checkMark")
            };
            // The three styles without PushParent need no context, because their only values are
            // plain booleans. Both marks start hidden, and the checked and indeterminate styles
            // below must come after these two to show them again.
            checkMarkStyle.Setters.Add(new Setter { Property = Visual.IsVisibleProperty, Value = false });
            styles.Add(checkMarkStyle);

            // RadioButton /template/ Ellipse#indeterminateMark
            var indeterminateMarkStyle = new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.OfType(null, typeof(RadioButton))), typeof(Ellipse)), "indeterminateMark")
            };
            indeterminateMarkStyle.Setters.Add(new Setter { Property = Visual.IsVisibleProperty, Value = false });
            styles.Add(indeterminateMarkStyle);

            // RadioButton:checked /template/ Ellipse#checkMark
            var checkedStyle = new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(RadioButton)), ":checked")), typeof(Ellipse)), "checkMark")
            };
            // When a button is checked, this style and the hide style both match the checkMark.
            // This one was added later, so IsVisible becomes true.
            checkedStyle.Setters.Add(new Setter { Property = Visual.IsVisibleProperty, Value = true });
            styles.Add(checkedStyle);

            // RadioButton:indeterminate /template/ Ellipse#indeterminateMark
            var indeterminateStyle = new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(RadioButton)), ":indeterminate")), typeof(Ellipse)), "indeterminateMark")
            };
            // Works the same way for the indeterminate state: it overrides the earlier hide style
            // for indeterminateMark only while the :indeterminate class is set.
            indeterminateStyle.Setters.Add(new Setter { Property = Visual.IsVisibleProperty, Value = true });
            styles.Add(indeterminateStyle);

            // RadioButton:disabled /template/ Ellipse#border
            var disabledStyle = new Style();
            context.PushParent(disabledStyle);
            // Only the border Ellipse is dimmed when the button is disabled; the marks keep their
            // opacity.
            disabledStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(RadioButton)), ":disabled")), typeof(Ellipse)), "border");

            var opacitySetter = new Setter();
            context.PushParent(opacitySetter);
            opacitySetter.Property = Visual.OpacityProperty;
            // The opacity comes from the ThemeDisabledOpacity resource through a dynamic binding
            // rather than from a fixed number.
            var opacity = new DynamicResourceExtension("ThemeDisabledOpacity");
            context.ProvideTargetProperty = "Value";
            IBinding opacityBinding = opacity.ProvideValue(context);
            context.ProvideTargetProperty = null;
            opacitySetter.Value = opacityBinding;
            context.PopParent();
            disabledStyle.Setters.Add(opacitySetter);
            context.PopParent();
            styles.Add(disabledStyle);

            context.PopParent();
            if ((object)styles is StyledElement rootElement)
            {
                NameScope.SetNameScope(rootElement, context.AvaloniaNameScope);
            }
            context.AvaloniaNameScope.Complete();
        }

        /// <summary>
        /// Same pattern as the other Create methods: a fresh collection filled by
        /// BuildRadioButtonStyles.
        /// </summary>
        public static Styles CreateRadioButtonStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            BuildRadioButtonStyles(serviceProvider, styles);
            return styles;
        }
    }
}
#pragma warning restore 1591
