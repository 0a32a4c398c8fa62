/*
 * Builds the Avalonia style sets for check boxes, combo box items and dialog windows, each as an
 * ordered list of styles added to a caller-supplied Styles collection. Each Populate method
 * creates a XamlIl context rooted at that collection and pushes every object it is building onto
 * the context's parent stack, popping it when done. Template setters hand a build delegate to the
 * runtime so template content is created later rather than at population time. Each Create method
 * wraps its Populate method with a fresh collection.
 */
using System;
using System.ComponentModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Styling;
using ModMyFactoryGUI.Controls;
using WindowBase = ModMyFactoryGUI.Controls.WindowBase;

namespace CompiledAvaloniaXaml
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal partial class BaseDarkTheme
    {
        /// <summary>
        /// The value is a DynamicResourceExtension rather than a resolved brush or number, so the
        /// property follows the resource found under the key at runtime and changes when that
        /// resource is replaced, for example on a theme switch.
        /// </summary>
        private static Setter CreateResourceSetter(AvaloniaProperty property, string resourceKey)
        {
            return new Setter { Property = property, Value = new DynamicResourceExtension(resourceKey) };
        }

        /// <summary>
        /// The setter is pushed before the template and popped after it, so while the deferred
        /// factory is made the parent stack reads collection, style, setter, template. The factory
        /// can only capture that chain if the calls stay in this order.
        /// </summary>
        private static Setter CreateTemplateSetter(XamlIlContext.Context<Styles> context, Func<IServiceProvider, object> build)
        {
            var setter = new Setter { Property = TemplatedControl.TemplateProperty };
            context.PushParent(setter);
            var template = new ControlTemplate();
            context.PushParent(template);
            // The build delegate is not run here; it is wrapped so each templated control gets its
            // own content tree when the template is applied.
            template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(build, context);
            context.PopParent();
            // The value is assigned only after the template's content is set and the template is
            // popped, leaving the stack as the caller pushed it.
            setter.Value = template;
            context.PopParent();
            return setter;
        }

        /// <summary>
        /// Gives a style a single setter toggling IsVisible. Pairs of these, one hiding and one
        /// showing, make a template part appear only in certain pseudo-class states.
        /// </summary>
        private static Style CreateVisibilityStyle(Selector selector, bool isVisible)
        {
            var style = new Style { Selector = selector };
            style.Setters.Add(new Setter { Property = Visual.IsVisibleProperty, Value = isVisible });
            return style;
        }

        public static void PopulateCheckBoxStyles(IServiceProvider serviceProvider, Styles styles)
        {
            // The namespace info and the source document's asset path let the runtime resolve type
            // names and relative resources as if the styles had been loaded from that file.
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { CheckBoxNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/CheckBox.xaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            // The collection is the bottom of the parent stack. The pop at the end of the method
            // must match it so the context is left balanced.
            context.PushParent(styles);

            // A null previous selector makes this match the CheckBox type itself with no ancestor
            // or template part.
            var checkBoxStyle = new Style { Selector = Selectors.OfType(null, typeof(CheckBox)) };
            context.PushParent(checkBoxStyle);
            checkBoxStyle.Setters.Add(CreateResourceSetter(TemplatedControl.ForegroundProperty, "ThemeForegroundBrush"));
            checkBoxStyle.Setters.Add(CreateResourceSetter(TemplatedControl.BackgroundProperty, "ThemeBackgroundLowBrush"));
            checkBoxStyle.Setters.Add(CreateResourceSetter(TemplatedControl.BorderBrushProperty, "ThemeBorderMidBrush"));
            checkBoxStyle.Setters.Add(CreateResourceSetter(TemplatedControl.BorderThicknessProperty, "ThemeBorderThickness"));
            checkBoxStyle.Setters.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = Thickness.Parse("4,0,0,0") });
            checkBoxStyle.Setters.Add(new Setter { Property = ContentControl.VerticalContentAlignmentProperty, Value = VerticalAlignment.Center });
            checkBoxStyle.Setters.Add(new Setter { Property = ContentControl.HorizontalContentAlignmentProperty, Value = HorizontalAlignment.Left });
            checkBoxStyle.Setters.Add(CreateTemplateSetter(context, CheckBoxTemplate.Build));
            context.PopParent();
            styles.Add(checkBoxStyle);

            // Read inside out, the selector is CheckBox:pointerover /template/ Border#border.
            // Hovering swaps only the frame's border brush, not the control's own BorderBrush.
            var borderHoverStyle = new Style
            {
                Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(CheckBox)), ":pointerover")), typeof(Border)), "border")
            };
            borderHoverStyle.Setters.Add(CreateResourceSetter(Border.BorderBrushProperty, "ThemeBorderHighBrush"));
            styles.Add(borderHoverStyle);

            // The default hides the named template parts. The later, more specific styles re-show
            // them, and they win because styles added later take precedence when both match. For
            // example, a checked check box matches this style and the ":checked" one below, so its
            // checkMark ends up visible.
            styles.Add(CreateVisibilityStyle(
                Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.OfType(null, typeof(CheckBox))), typeof(Path)), "checkMark"),
                false));
            styles.Add(CreateVisibilityStyle(
                Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.OfType(null, typeof(CheckBox))), typeof(Rectangle)), "indeterminateMark"),
                false));
            styles.Add(CreateVisibilityStyle(
                Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(CheckBox)), ":checked")), typeof(Path)), "checkMark"),
                true));
            styles.Add(CreateVisibilityStyle(
                Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(CheckBox)), ":indeterminate")), typeof(Rectangle)), "indeterminateMark"),
                true));
            // The hover marks stay hidden unless the box is both checked or indeterminate and
            // under the pointer. A check box that is unchecked and hovered shows neither hover
            // mark.
            styles.Add(CreateVisibilityStyle(
                Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.OfType(null, typeof(CheckBox))), typeof(Path)), "checkMarkHover"),
                false));
            styles.Add(CreateVisibilityStyle(
                Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(CheckBox)), ":checked"), ":pointerover")), typeof(Path)), "checkMarkHover"),
                true));
            styles.Add(CreateVisibilityStyle(
                Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.OfType(null, typeof(CheckBox))), typeof(Rectangle)), "indeterminateMarkHover"),
                false));
            styles.Add(CreateVisibilityStyle(
                Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(CheckBox)), ":indeterminate"), ":pointerover")), typeof(Rectangle)), "indeterminateMarkHover"),
                true));

            context.PopParent();
        }

        /// <summary>
        /// Returns a new collection holding only the check box styles; use the Populate method to
        /// add them to an existing collection instead.
        /// </summary>
        public static Styles CreateCheckBoxStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateCheckBoxStyles(serviceProvider, styles);
            return styles;
        }

        public static void PopulateComboBoxItemStyles(IServiceProvider serviceProvider, Styles styles)
        {
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { ComboBoxItemNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/ComboBoxItem.xaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            var itemStyle = new Style { Selector = Selectors.OfType(null, typeof(ComboBoxItem)) };
            context.PushParent(itemStyle);
            // A transparent base background lets the list behind show through until a hover or
            // selection style colours the presenter.
            itemStyle.Setters.Add(new Setter { Property = TemplatedControl.BackgroundProperty, Value = Brush.Parse("Transparent") });
            itemStyle.Setters.Add(new Setter { Property = TemplatedControl.PaddingProperty, Value = Thickness.Parse("2") });
            itemStyle.Setters.Add(new Setter { Property = Layoutable.HorizontalAlignmentProperty, Value = HorizontalAlignment.Stretch });
            itemStyle.Setters.Add(new Setter { Property = ContentControl.HorizontalContentAlignmentProperty, Value = HorizontalAlignment.Left });
            itemStyle.Setters.Add(CreateTemplateSetter(context, ComboBoxItemTemplate.Build));
            context.PopParent();
            styles.Add(itemStyle);

            // The template's ContentPresenter gets the highlight, not the item itself, so the
            // item's own Background setting above is left untouched.
            var hoverStyle = new Style
            {
                Selector = Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(ComboBoxItem)), ":pointerover")), typeof(ContentPresenter))
            };
            hoverStyle.Setters.Add(CreateResourceSetter(ContentPresenter.BackgroundProperty, "ThemeAccentBrush2"));
            styles.Add(hoverStyle);

            var selectedStyle = new Style
            {
                Selector = Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.OfType(null, typeof(ComboBoxItem)), ":selected")), typeof(ContentPresenter))
            };
            selectedStyle.Setters.Add(CreateResourceSetter(ContentPresenter.BackgroundProperty, "ThemeAccentBrush4"));
            styles.Add(selectedStyle);

            // This style is added after both the hover and the selected styles. A selected item
            // under the pointer therefore takes ThemeAccentBrush3 rather than ThemeAccentBrush4 or
            // ThemeAccentBrush2.
            var selectedHoverStyle = new Style
            {
                Selector = Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Class(Selectors.OfType(null, typeof(ComboBoxItem)), ":selected"), ":pointerover")), typeof(ContentPresenter))
            };
            selectedHoverStyle.Setters.Add(CreateResourceSetter(ContentPresenter.BackgroundProperty, "ThemeAccentBrush3"));
            styles.Add(selectedHoverStyle);

            context.PopParent();
        }

        /// <summary>
        /// Returns a new collection holding only the combo box item styles.
        /// </summary>
        public static Styles CreateComboBoxItemStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateComboBoxItemStyles(serviceProvider, styles);
            return styles;
        }

        public static void PopulateDialogStyles(IServiceProvider serviceProvider, Styles styles)
        {
            var context = new XamlIlContext.Context<Styles>(serviceProvider, new object[] { DialogNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/Dialog.xaml");
            context.RootObject = styles;
            context.IntermediateRoot = styles;
            context.PushParent(styles);

            // WindowBase is the alias declared at the top for the application's own window base
            // class, not Avalonia's type of the same name.
            var windowStyle = new Style { Selector = Selectors.OfType(null, typeof(WindowBase)) };
            context.PushParent(windowStyle);
            windowStyle.Setters.Add(CreateResourceSetter(TemplatedControl.BackgroundProperty, "ThemeBackgroundBrush"));
            windowStyle.Setters.Add(CreateResourceSetter(TemplatedControl.BorderBrushProperty, "ThemeBorderMidBrush"));
            windowStyle.Setters.Add(CreateResourceSetter(TemplatedControl.ForegroundProperty, "ThemeForegroundBrush"));
            windowStyle.Setters.Add(CreateResourceSetter(TemplatedControl.FontSizeProperty, "FontSizeNormal"));
            // Layout rounding snaps sizes and positions to whole device pixels, which keeps
            // borders drawn by the dialog template crisp.
            windowStyle.Setters.Add(new Setter { Property = Layoutable.UseLayoutRoundingProperty, Value = true });
            windowStyle.Setters.Add(CreateTemplateSetter(context, DialogTemplate.Build));
            context.PopParent();
            styles.Add(windowStyle);

            // This pops the collection pushed at the start, the only item left after the window
            // style was popped.
            context.PopParent();
        }

        /// <summary>
        /// Returns a new collection holding only the dialog window style.
        /// </summary>
        public static Styles CreateDialogStyles(IServiceProvider serviceProvider)
        {
            var styles = new Styles();
            PopulateDialogStyles(serviceProvider, styles);
            return styles;
        }
    }
}
