/*
 * Fills Avalonia Styles collections with the dark theme's rules for Expander, GridSplitter and
 * ListBoxItem controls. Each Build method takes the caller's Styles and wraps it in a
 * XamlIlContext.Context as the root object. It then composes each rule's selector and setters in
 * code and adds the rule to that same collection. Each matching Create method only allocates a new
 * Styles and passes it to Build. While building, the context keeps a parent stack: an object is
 * pushed before the children that may need it are made, and popped afterward, so markup extensions
 * and deferred templates see the right ancestors. Rules are added in source order, and that order
 * decides which setter wins when several selectors match one control.
 */
namespace CompiledAvaloniaXaml
{
    internal partial class BaseDarkTheme
    {
        /// <summary>
        /// Appends seven Expander rules to rootStyles in place, so a caller can fill a collection
        /// it already holds. The context built from sp is also handed to the deferred template
        /// factories below, so sp stays reachable when those templates are built later.
        /// </summary>
        public static void BuildExpanderStyles(global::System.IServiceProvider sp, global::Avalonia.Styling.Styles rootStyles)
        {
            // The context carries sp, a one-element array holding the Expander namespace info
            // object, and the URI of the styles file these rules describe.
            XamlIlContext.Context<global::Avalonia.Styling.Styles> @__avalonia_xaml_context = new XamlIlContext.Context<global::Avalonia.Styling.Styles>(sp, new object[]{ ExpanderNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/Expander.xaml");
            // Root and intermediate root are both the caller's collection, so anything that asks
            // the context for its root gets rootStyles rather than a new object.
            @__avalonia_xaml_context.RootObject = rootStyles; @__avalonia_xaml_context.IntermediateRoot = rootStyles;
            // styles, obj0, styles1, obj1 and the later styles2 through styles7 all hold the same
            // reference as rootStyles, so every Add below lands in the caller's collection.
            var styles = rootStyles;
            var obj0 = styles;
            // Pushed first and popped at the end of the method, so the collection stays the
            // outermost parent for every object built in between.
            @__avalonia_xaml_context.PushParent(obj0);
            var styles1 = obj0;
            var obj1 = obj0;
            // Matches any Expander. The CrossFade duration of 00:00:00.01 is 10 milliseconds, so
            // swapped content still goes through the transition but appears almost at once.
            var avaloniastyle0 = new global::Avalonia.Styling.Style() { Selector = global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.Expander)) };
            avaloniastyle0.Setters.Add(new global::Avalonia.Styling.Setter() { Property = global::Avalonia.Controls.Expander.ContentTransitionProperty, Value = new global::Avalonia.Animation.CrossFade() { Duration = global::System.TimeSpan.Parse("00:00:00.01", global::System.Globalization.CultureInfo.InvariantCulture) } });
            // Added before the direction-specific rules, which would win on any property they
            // share with it; here they set different properties.
            obj1.Add(avaloniastyle0);
            var styles2 = styles1;
            // Only Expanders whose ExpandDirection equals Down get this template; this rule
            // supplies no template for the other directions.
            var avaloniastyle1 = new global::Avalonia.Styling.Style() { Selector = global::Avalonia.Styling.Selectors.PropertyEquals(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.Expander)), global::Avalonia.Controls.Expander.ExpandDirectionProperty, global::Avalonia.Controls.ExpandDirection.Down) };
            // DeferredTransformationFactoryV1 captures the builder and the context. The template's
            // visual tree is then built from that builder when the template is applied, not here.
            avaloniastyle1.Setters.Add(new global::Avalonia.Styling.Setter() { Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty, Value = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate() { Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(ExpanderContentTemplate.Build, @__avalonia_xaml_context) } });
            styles2.Add(avaloniastyle1);
            var styles3 = styles1;
            var avaloniastyle2 = new global::Avalonia.Styling.Style();
            // This rule is built step by step rather than with an initializer so that the style,
            // the setter and the template can each be pushed as parents while the deferred factory
            // captures the context.
            @__avalonia_xaml_context.PushParent(avaloniastyle2);
            // The selector reads as Expander /template/ ToggleButton#PART_toggle. It matches only
            // the toggle button named PART_toggle inside an Expander's template, not a
            // ToggleButton placed in the Expander's content.
            avaloniastyle2.Selector = global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.Expander))), typeof(global::Avalonia.Controls.Primitives.ToggleButton)), "PART_toggle");
            var avaloniastyle3 = avaloniastyle2;
            var avaloniasetter0 = new global::Avalonia.Styling.Setter();
            @__avalonia_xaml_context.PushParent(avaloniasetter0);
            avaloniasetter0.Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
            var avaloniasetter1 = avaloniasetter0;
            var controltemplate1 = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
            @__avalonia_xaml_context.PushParent(controltemplate1);
            controltemplate1.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(ExpanderToggleTemplate.Build, @__avalonia_xaml_context);
            // The pops undo the pushes in reverse order (template, then setter, then style),
            // leaving the collection on top again before the next rule.
            @__avalonia_xaml_context.PopParent();
            // Value is assigned after the template's content is set and the template is popped, so
            // the setter receives the finished ControlTemplate.
            avaloniasetter1.Value = controltemplate1;
            @__avalonia_xaml_context.PopParent();
            avaloniastyle3.Setters.Add(avaloniasetter0);
            @__avalonia_xaml_context.PopParent();
            // The toggle rule joins the collection only after its setter and template are complete
            // and all of its pushes are undone.
            styles3.Add(avaloniastyle2);
            var styles4 = styles1;
            // Reaches one template level deeper: the Border inside the PART_toggle button's own
            // template, which itself sits inside the Expander's template.
            var avaloniastyle4 = new global::Avalonia.Styling.Style() { Selector = global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.Expander))), typeof(global::Avalonia.Controls.Primitives.ToggleButton)), "PART_toggle")), typeof(global::Avalonia.Controls.Border)) };
            // A null BorderBrush gives that Border no brush to draw its edge with.
            avaloniastyle4.Setters.Add(new global::Avalonia.Styling.Setter() { Property = global::Avalonia.Controls.Border.BorderBrushProperty, Value = null });
            styles4.Add(avaloniastyle4);
            var styles5 = styles1;
            // Targets the same Border as the previous rule, narrowed to when PART_toggle has the
            // :pointerover class. It also sets the brush to null, so hovering gives the same value
            // as the resting state.
            var avaloniastyle5 = new global::Avalonia.Styling.Style() { Selector = global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.Expander))), typeof(global::Avalonia.Controls.Primitives.ToggleButton)), "PART_toggle"), ":pointerover")), typeof(global::Avalonia.Controls.Border)) };
            avaloniastyle5.Setters.Add(new global::Avalonia.Styling.Setter() { Property = global::Avalonia.Controls.Border.BorderBrushProperty, Value = null });
            styles5.Add(avaloniastyle5);
            var styles6 = styles1;
            // The :down class is tested on the Expander itself, before the first /template/ step.
            // For such Expanders, the Path in the toggle's template is turned 180 degrees.
            var avaloniastyle6 = new global::Avalonia.Styling.Style() { Selector = global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.Expander)), ":down")), typeof(global::Avalonia.Controls.Primitives.ToggleButton)), "PART_toggle")), typeof(global::Avalonia.Controls.Shapes.Path)) };
            avaloniastyle6.Setters.Add(new global::Avalonia.Styling.Setter() { Property = global::Avalonia.Visual.RenderTransformProperty, Value = new global::Avalonia.Media.RotateTransform() { Angle = 180 } });
            styles6.Add(avaloniastyle6);
            var styles7 = styles1;
            // Adds :expanded to the same chain. An expanded downward Expander matches both this
            // rule and the previous one. Because this rule is added later it wins, so the Path
            // sits at 90 degrees when expanded and at 180 when collapsed.
            var avaloniastyle7 = new global::Avalonia.Styling.Style() { Selector = global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Name(global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.Expander)), ":down"), ":expanded")), typeof(global::Avalonia.Controls.Primitives.ToggleButton)), "PART_toggle")), typeof(global::Avalonia.Controls.Shapes.Path)) };
            avaloniastyle7.Setters.Add(new global::Avalonia.Styling.Setter() { Property = global::Avalonia.Visual.RenderTransformProperty, Value = new global::Avalonia.Media.RotateTransform() { Angle = 90 } });
            styles7.Add(avaloniastyle7);
            // Balances the push of the collection at the start of the method.
            @__avalonia_xaml_context.PopParent();
            // Called once, after every object is built, to complete the context's name scope, so
            // it must stay the last step.
            @__avalonia_xaml_context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Starts BuildExpanderStyles from a fresh, empty Styles. Two calls give two separate
        /// collections, each with its own Style objects.
        /// </summary>
        public static global::Avalonia.Styling.Styles CreateExpanderStyles(global::System.IServiceProvider sp)
        {
            var ret = new global::Avalonia.Styling.Styles();
            BuildExpanderStyles(sp, ret);
            return ret;
        }
        /// <summary>
        /// Adds two GridSplitter rules to rootStyles, one for the :vertical class and one for
        /// :horizontal, using the same context setup and parent stack as BuildExpanderStyles.
        /// </summary>
        public static void BuildGridSplitterStyles(global::System.IServiceProvider sp, global::Avalonia.Styling.Styles rootStyles)
        {
            XamlIlContext.Context<global::Avalonia.Styling.Styles> @__avalonia_xaml_context = new XamlIlContext.Context<global::Avalonia.Styling.Styles>(sp, new object[]{ GridSplitterNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/GridSplitter.xaml");
            @__avalonia_xaml_context.RootObject = rootStyles; @__avalonia_xaml_context.IntermediateRoot = rootStyles;
            var styles = rootStyles;
            var obj0 = styles;
            @__avalonia_xaml_context.PushParent(obj0);
            var styles1 = obj0;
            var obj1 = obj0;
            var avaloniastyle0 = new global::Avalonia.Styling.Style();
            @__avalonia_xaml_context.PushParent(avaloniastyle0);
            // Matches GridSplitter:vertical. The Width of 6 is a double, giving a bar 6 units
            // wide; horizontal splitters get the same number as Height below.
            avaloniastyle0.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.GridSplitter)), ":vertical");
            // avaloniastyle1 and avaloniastyle2 are the same object as avaloniastyle0, so every
            // setter below goes into the one vertical rule.
            var avaloniastyle1 = avaloniastyle0;
            var avaloniastyle2 = avaloniastyle0;
            avaloniastyle2.Setters.Add(new global::Avalonia.Styling.Setter() { Property = global::Avalonia.Layout.Layoutable.WidthProperty, Value = 6d });
            var avaloniasetter0 = new global::Avalonia.Styling.Setter();
            @__avalonia_xaml_context.PushParent(avaloniasetter0);
            avaloniasetter0.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
            var avaloniasetter1 = avaloniasetter0;
            // ProvideTargetProperty is set to "Value" only around the ProvideValue call, telling
            // the extension which property it fills. It is reset to null right after, so later
            // objects are not treated as targets of that property.
            @__avalonia_xaml_context.ProvideTargetProperty = "Value";
            // DynamicResourceExtension does not fetch the brush now. The key ThemeBackgroundBrush
            // is resolved when the style applies and follows later changes to that resource, which
            // is why the setter sits on the parent stack during this call.
            avaloniasetter1.Value = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ThemeBackgroundBrush").ProvideValue(@__avalonia_xaml_context);
            @__avalonia_xaml_context.ProvideTargetProperty = null;
            @__avalonia_xaml_context.PopParent();
            avaloniastyle1.Setters.Add(avaloniasetter0);
            var avaloniasetter2 = new global::Avalonia.Styling.Setter();
            @__avalonia_xaml_context.PushParent(avaloniasetter2);
            avaloniasetter2.Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
            var avaloniasetter3 = avaloniasetter2;
            var controltemplate1 = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
            @__avalonia_xaml_context.PushParent(controltemplate1);
            // The vertical splitter's template is deferred to GridSplitterVerticalTemplate.Build;
            // only the :vertical rule uses that builder.
            controltemplate1.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(GridSplitterVerticalTemplate.Build, @__avalonia_xaml_context);
            @__avalonia_xaml_context.PopParent();
            avaloniasetter3.Value = controltemplate1;
            @__avalonia_xaml_context.PopParent();
            avaloniastyle1.Setters.Add(avaloniasetter2);
            @__avalonia_xaml_context.PopParent();
            obj1.Add(avaloniastyle0);
            var styles2 = styles1;
            var avaloniastyle3 = new global::Avalonia.Styling.Style();
            @__avalonia_xaml_context.PushParent(avaloniastyle3);
            // Mirrors the vertical rule for GridSplitter:horizontal, with Height 6 in place of
            // Width 6 and its own template builder.
            avaloniastyle3.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.GridSplitter)), ":horizontal");
            var avaloniastyle4 = avaloniastyle3;
            var avaloniastyle5 = avaloniastyle3;
            avaloniastyle5.Setters.Add(new global::Avalonia.Styling.Setter() { Property = global::Avalonia.Layout.Layoutable.HeightProperty, Value = 6d });
            var avaloniasetter4 = new global::Avalonia.Styling.Setter();
            @__avalonia_xaml_context.PushParent(avaloniasetter4);
            avaloniasetter4.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
            var avaloniasetter5 = avaloniasetter4;
            @__avalonia_xaml_context.ProvideTargetProperty = "Value";
            avaloniasetter5.Value = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ThemeBackgroundBrush").ProvideValue(@__avalonia_xaml_context);
            @__avalonia_xaml_context.ProvideTargetProperty = null;
            @__avalonia_xaml_context.PopParent();
            avaloniastyle4.Setters.Add(avaloniasetter4);
            var avaloniasetter6 = new global::Avalonia.Styling.Setter();
            @__avalonia_xaml_context.PushParent(avaloniasetter6);
            avaloniasetter6.Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
            var avaloniasetter7 = avaloniasetter6;
            var controltemplate2 = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
            @__avalonia_xaml_context.PushParent(controltemplate2);
            controltemplate2.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(GridSplitterHorizontalTemplate.Build, @__avalonia_xaml_context);
            @__avalonia_xaml_context.PopParent();
            avaloniasetter7.Value = controltemplate2;
            @__avalonia_xaml_context.PopParent();
            avaloniastyle4.Setters.Add(avaloniasetter6);
            @__avalonia_xaml_context.PopParent();
            // Added after the vertical rule, so a splitter carrying both classes would take this
            // rule's background and template, plus Width and Height from each rule.
            styles2.Add(avaloniastyle3);
            // Balances the first push in this method before the name scope is completed.
            @__avalonia_xaml_context.PopParent();
            @__avalonia_xaml_context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Returns a new collection filled by BuildGridSplitterStyles; sp is passed through
        /// unchanged.
        /// </summary>
        public static global::Avalonia.Styling.Styles CreateGridSplitterStyles(global::System.IServiceProvider sp)
        {
            var ret = new global::Avalonia.Styling.Styles();
            BuildGridSplitterStyles(sp, ret);
            return ret;
        }
        /// <summary>
        /// Adds seven ListBoxItem rules to rootStyles. Four apply to the item itself: the base
        /// state, :pointerover, :selected, and :selected with :pointerover. Three apply to the
        /// ContentPresenter in the item's template for the same three non-base states.
        /// </summary>
        public static void BuildListBoxItemStyles(global::System.IServiceProvider sp, global::Avalonia.Styling.Styles rootStyles)
        {
            // Same context setup as the other two Build methods, with the ListBoxItem namespace
            // info and the URI of its styles file.
            XamlIlContext.Context<global::Avalonia.Styling.Styles> @__avalonia_xaml_context = new XamlIlContext.Context<global::Avalonia.Styling.Styles>(sp, new object[]{ ListBoxItemNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/ListBoxItem.xaml");
            @__avalonia_xaml_context.RootObject = rootStyles; @__avalonia_xaml_context.IntermediateRoot = rootStyles;
            var styles = rootStyles;
            var obj0 = styles;
            @__avalonia_xaml_context.PushParent(obj0);
            var styles1 = obj0;
            var obj1 = obj0;
            var avaloniastyle0 = new global::Avalonia.Styling.Style();
            @__avalonia_xaml_context.PushParent(avaloniastyle0);
            // Base rule for every ListBoxItem. The state rules added after it override its
            // Background and BorderBrush whenever their classes are present.
            avaloniastyle0.Selector = global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.ListBoxItem));
            var avaloniastyle1 = avaloniastyle0;
            var avaloniastyle2 = avaloniastyle0;
            var avaloniasetter0 = new global::Avalonia.Styling.Setter();
            @__avalonia_xaml_context.PushParent(avaloniasetter0);
            avaloniasetter0.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
            // BrushConverter parses the text "Transparent" as a named color once, here, giving a
            // fixed brush rather than a resource lookup.
            avaloniasetter0.Value = (global::Avalonia.Media.IBrush)(new global::Avalonia.Media.BrushConverter().ConvertFrom(@__avalonia_xaml_context, global::System.Globalization.CultureInfo.InvariantCulture, "Transparent"));
            @__avalonia_xaml_context.PopParent();
            avaloniastyle2.Setters.Add(avaloniasetter0);
            var avaloniastyle3 = avaloniastyle0;
            var avaloniasetter1 = new global::Avalonia.Styling.Setter();
            @__avalonia_xaml_context.PushParent(avaloniasetter1);
            avaloniasetter1.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty;
            // A transparent border brush by default. The thickness below still reserves border
            // space, but nothing visible is drawn there until a state rule supplies another brush.
            avaloniasetter1.Value = (global::Avalonia.Media.IBrush)(new global::Avalonia.Media.BrushConverter().ConvertFrom(@__avalonia_xaml_context, global::System.Globalization.CultureInfo.InvariantCulture, "Transparent"));
            @__avalonia_xaml_context.PopParent();
            avaloniastyle3.Setters.Add(avaloniasetter1);
            var avaloniastyle4 = avaloniastyle0;
            // With four numbers, Thickness.Parse reads left, top, right, bottom: 6 on the left and
            // right, 2 on the top and bottom.
            avaloniastyle4.Setters.Add(new global::Avalonia.Styling.Setter() { Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty, Value = global::Avalonia.Thickness.Parse("6,2,6,2") });
            var avaloniastyle5 = avaloniastyle0;
            // A single number applies to all four sides, giving a margin of 1 around each item.
            avaloniastyle5.Setters.Add(new global::Avalonia.Styling.Setter() { Property = global::Avalonia.Layout.Layoutable.MarginProperty, Value = global::Avalonia.Thickness.Parse("1") });
            var avaloniastyle6 = avaloniastyle0;
            // Two numbers mean horizontal then vertical: padding of 2 on the left and right, 1 on
            // the top and bottom.
            avaloniastyle6.Setters.Add(new global::Avalonia.Styling.Setter() { Property = global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty, Value = global::Avalonia.Thickness.Parse("2,1") });
            var avaloniasetter2 = new global::Avalonia.Styling.Setter();
            @__avalonia_xaml_context.PushParent(avaloniasetter2);
            avaloniasetter2.Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
            var avaloniasetter3 = avaloniasetter2;
            var controltemplate1 = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
            @__avalonia_xaml_context.PushParent(controltemplate1);
            // The base rule alone supplies the item's template; every later rule in this method
            // only changes brushes.
            controltemplate1.Content = global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV1(ListBoxItemTemplate.Build, @__avalonia_xaml_context);
            @__avalonia_xaml_context.PopParent();
            avaloniasetter3.Value = controltemplate1;
            @__avalonia_xaml_context.PopParent();
            avaloniastyle1.Setters.Add(avaloniasetter2);
            @__avalonia_xaml_context.PopParent();
            obj1.Add(avaloniastyle0);
            var styles2 = styles1;
            var avaloniastyle7 = new global::Avalonia.Styling.Style();
            @__avalonia_xaml_context.PushParent(avaloniastyle7);
            // Hovered items take ThemeAccentBrush2 as their background, resolved dynamically like
            // the other resource keys here.
            avaloniastyle7.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.ListBoxItem)), ":pointerover");
            var avaloniastyle8 = avaloniastyle7;
            var avaloniasetter4 = new global::Avalonia.Styling.Setter();
            @__avalonia_xaml_context.PushParent(avaloniasetter4);
            avaloniasetter4.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
            var avaloniasetter5 = avaloniasetter4;
            @__avalonia_xaml_context.ProvideTargetProperty = "Value";
            avaloniasetter5.Value = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ThemeAccentBrush2").ProvideValue(@__avalonia_xaml_context);
            @__avalonia_xaml_context.ProvideTargetProperty = null;
            @__avalonia_xaml_context.PopParent();
            avaloniastyle8.Setters.Add(avaloniasetter4);
            @__avalonia_xaml_context.PopParent();
            styles2.Add(avaloniastyle7);
            var styles3 = styles1;
            var avaloniastyle9 = new global::Avalonia.Styling.Style();
            @__avalonia_xaml_context.PushParent(avaloniastyle9);
            // Selected items take their background from a resource lookup keyed "Transparent",
            // unlike the BrushConverter parse used in the base rule, and their border from
            // ThemeAccentBrush4.
            avaloniastyle9.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.ListBoxItem)), ":selected");
            // avaloniastyle10 and avaloniastyle11 both refer to avaloniastyle9, so both setters
            // below join the one :selected rule.
            var avaloniastyle10 = avaloniastyle9;
            var avaloniastyle11 = avaloniastyle9;
            var avaloniasetter6 = new global::Avalonia.Styling.Setter();
            @__avalonia_xaml_context.PushParent(avaloniasetter6);
            avaloniasetter6.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
            var avaloniasetter7 = avaloniasetter6;
            @__avalonia_xaml_context.ProvideTargetProperty = "Value";
            avaloniasetter7.Value = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("Transparent").ProvideValue(@__avalonia_xaml_context);
            @__avalonia_xaml_context.ProvideTargetProperty = null;
            @__avalonia_xaml_context.PopParent();
            avaloniastyle11.Setters.Add(avaloniasetter6);
            var avaloniasetter8 = new global::Avalonia.Styling.Setter();
            @__avalonia_xaml_context.PushParent(avaloniasetter8);
            avaloniasetter8.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty;
            var avaloniasetter9 = avaloniasetter8;
            @__avalonia_xaml_context.ProvideTargetProperty = "Value";
            avaloniasetter9.Value = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ThemeAccentBrush4").ProvideValue(@__avalonia_xaml_context);
            @__avalonia_xaml_context.ProvideTargetProperty = null;
            @__avalonia_xaml_context.PopParent();
            avaloniastyle10.Setters.Add(avaloniasetter8);
            @__avalonia_xaml_context.PopParent();
            styles3.Add(avaloniastyle9);
            var styles4 = styles1;
            var avaloniastyle12 = new global::Avalonia.Styling.Style();
            @__avalonia_xaml_context.PushParent(avaloniastyle12);
            // Matches items that are both selected and hovered, giving background
            // ThemeAccentBrush2 and border ThemeAccentBrush3. Because it is added after the
            // :selected and :pointerover rules, its values win when both classes are present.
            // Placed before them, the :selected values would show while hovering instead.
            avaloniastyle12.Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.ListBoxItem)), ":selected"), ":pointerover");
            var avaloniastyle13 = avaloniastyle12;
            var avaloniastyle14 = avaloniastyle12;
            var avaloniasetter10 = new global::Avalonia.Styling.Setter();
            @__avalonia_xaml_context.PushParent(avaloniasetter10);
            avaloniasetter10.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
            var avaloniasetter11 = avaloniasetter10;
            @__avalonia_xaml_context.ProvideTargetProperty = "Value";
            avaloniasetter11.Value = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ThemeAccentBrush2").ProvideValue(@__avalonia_xaml_context);
            @__avalonia_xaml_context.ProvideTargetProperty = null;
            @__avalonia_xaml_context.PopParent();
            avaloniastyle14.Setters.Add(avaloniasetter10);
            var avaloniasetter12 = new global::Avalonia.Styling.Setter();
            @__avalonia_xaml_context.PushParent(avaloniasetter12);
            avaloniasetter12.Property = global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty;
            var avaloniasetter13 = avaloniasetter12;
            @__avalonia_xaml_context.ProvideTargetProperty = "Value";
            avaloniasetter13.Value = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension("ThemeAccentBrush3").ProvideValue(@__avalonia_xaml_context);
            @__avalonia_xaml_context.ProvideTargetProperty = null;
            @__avalonia_xaml_context.PopParent();
            avaloniastyle13.Setters.Add(avaloniasetter12);
            @__avalonia_xaml_context.PopParent();
            styles4.Add(avaloniastyle12);
            var styles5 = styles1;
            var avaloniastyle15 = new global::Avalonia.Styling.Style();
            @__avalonia_xaml_context.PushParent(avaloniastyle15);
            // Reaches into a hovered item's template and sets that template's ContentPresenter
            // Background to a parsed transparent brush, so the presenter paints no fill of its own
            // in that state.
            avaloniastyle15.Selector = global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.ListBoxItem)), ":pointerover")), typeof(global::Avalonia.Controls.Presenters.ContentPresenter));
            var avaloniastyle16 = avaloniastyle15;
            var avaloniasetter14 = new global::Avalonia.Styling.Setter();
            @__avalonia_xaml_context.PushParent(avaloniasetter14);
            avaloniasetter14.Property = global::Avalonia.Controls.Presenters.ContentPresenter.BackgroundProperty;
            avaloniasetter14.Value = (global::Avalonia.Media.IBrush)(new global::Avalonia.Media.BrushConverter().ConvertFrom(@__avalonia_xaml_context, global::System.Globalization.CultureInfo.InvariantCulture, "Transparent"));
            @__avalonia_xaml_context.PopParent();
            avaloniastyle16.Setters.Add(avaloniasetter14);
            @__avalonia_xaml_context.PopParent();
            styles5.Add(avaloniastyle15);
            var styles6 = styles1;
            var avaloniastyle17 = new global::Avalonia.Styling.Style();
            @__avalonia_xaml_context.PushParent(avaloniastyle17);
            // Applies the same transparent presenter background for selected items.
            avaloniastyle17.Selector = global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.ListBoxItem)), ":selected")), typeof(global::Avalonia.Controls.Presenters.ContentPresenter));
            var avaloniastyle18 = avaloniastyle17;
            var avaloniasetter15 = new global::Avalonia.Styling.Setter();
            @__avalonia_xaml_context.PushParent(avaloniasetter15);
            avaloniasetter15.Property = global::Avalonia.Controls.Presenters.ContentPresenter.BackgroundProperty;
            avaloniasetter15.Value = (global::Avalonia.Media.IBrush)(new global::Avalonia.Media.BrushConverter().ConvertFrom(@__avalonia_xaml_context, global::System.Globalization.CultureInfo.InvariantCulture, "Transparent"));
            @__avalonia_xaml_context.PopParent();
            avaloniastyle18.Setters.Add(avaloniasetter15);
            @__avalonia_xaml_context.PopParent();
            styles6.Add(avaloniastyle17);
            var styles7 = styles1;
            var avaloniastyle19 = new global::Avalonia.Styling.Style();
            @__avalonia_xaml_context.PushParent(avaloniastyle19);
            // Applies the same value again for items that are both selected and hovered. All three
            // presenter rules set one identical value, so their order among themselves does not
            // change the result.
            avaloniastyle19.Selector = global::Avalonia.Styling.Selectors.OfType(global::Avalonia.Styling.Selectors.Template(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.OfType(null, typeof(global::Avalonia.Controls.ListBoxItem)), ":selected"), ":pointerover")), typeof(global::Avalonia.Controls.Presenters.ContentPresenter));
            var avaloniastyle20 = avaloniastyle19;
            var avaloniastyle21 = avaloniastyle19;
            var avaloniasetter16 = new global::Avalonia.Styling.Setter();
            @__avalonia_xaml_context.PushParent(avaloniasetter16);
            avaloniasetter16.Property = global::Avalonia.Controls.Presenters.ContentPresenter.BackgroundProperty;
            avaloniasetter16.Value = (global::Avalonia.Media.IBrush)(new global::Avalonia.Media.BrushConverter().ConvertFrom(@__avalonia_xaml_context, global::System.Globalization.CultureInfo.InvariantCulture, "Transparent"));
            @__avalonia_xaml_context.PopParent();
            avaloniastyle20.Setters.Add(avaloniasetter16);
            @__avalonia_xaml_context.PopParent();
            styles7.Add(avaloniastyle19);
            // Balances the first push in this method before the name scope is completed.
            @__avalonia_xaml_context.PopParent();
            @__avalonia_xaml_context.AvaloniaNameScope.Complete();
        }
        /// <summary>
        /// Returns a new collection filled by BuildListBoxItemStyles, with sp passed through
        /// unchanged.
        /// </summary>
        public static global::Avalonia.Styling.Styles CreateListBoxItemStyles(global::System.IServiceProvider sp)
        {
            var ret = new global::Avalonia.Styling.Styles();
            BuildListBoxItemStyles(sp, ret);
            return ret;
        }
    }
}
