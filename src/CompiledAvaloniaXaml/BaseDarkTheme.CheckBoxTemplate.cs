/*
 * Builds the visual tree of a check box template: a two-column Grid holding an 18 by 18 Border
 * with four stacked marks, next to a ContentPresenter for the label. Build makes one XamlIl
 * context for the whole tree. Each container is pushed onto the context's parent stack while its
 * properties and children are set, and popped afterwards. Named parts go into the context's name
 * scope, and every object is wrapped in BeginInit/EndInit so inner objects finish before their
 * containers. Colors and layout values come from TemplateBinding to the templated control or from
 * dynamic theme resources, and ComboBoxItemNamespaceInfo exposes one shared, fixed table of CLR
 * namespaces and assemblies.
 */
#pragma warning disable 1752,1584,1591,1573,0728
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Animation;
using Avalonia.Animation.Easings;
using Avalonia.Controls.Notifications;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
namespace CompiledAvaloniaXaml
{
    partial class BaseDarkTheme {
      /// <summary>
      /// Holds only the static Build entry point; it keeps no state, so each call returns a new,
      /// independent tree.
      /// </summary>
      class CheckBoxTemplate  {
        /// <summary>
        /// Returns the root Grid as object. Every call builds new controls and a new context, so
        /// templates applied to many check boxes never share elements. prov may be null, in which
        /// case the context simply has no root object.
        /// </summary>
        public static object Build(IServiceProvider prov)
        {
        // The context carries the service provider, the CheckBoxNamespaceInfo singleton used to
        // resolve XML namespaces, and the base URI of the CheckBox styles resource, against which
        // relative resource references are resolved.
        XamlIlContext.Context<Avalonia.Styling.Styles> ctx = new XamlIlContext.Context<Avalonia.Styling.Styles>(prov, new object[]{
          (object)CompiledAvaloniaXaml.BaseDarkTheme.CheckBoxNamespaceInfo.Singleton}, "avares://ModMyFactoryGUI/Assets/Styles/CheckBox.xaml");
        object rootObject;
        
        // Only a non-null provider is asked for IRootObjectProvider; with a null provider this
        // block is skipped and ctx.RootObject stays unset.
        if (prov != null)
        {
        
          // The "as" cast yields null when the provider offers no IRootObjectProvider, which the
          // next check handles.
          rootObject = (prov.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider)) as global::Avalonia.Markup.Xaml.IRootObjectProvider);
        
          if (rootObject != null) {                
            // The variable is reused: it first holds the provider and is then replaced by the
            // provider's RootObject.
            rootObject = (rootObject as global::Avalonia.Markup.Xaml.IRootObjectProvider).RootObject;                
            // This is a direct cast, so a root object that is not a Styles instance throws
            // InvalidCastException instead of being ignored.
            ctx.RootObject = (Avalonia.Styling.Styles)rootObject;
          }
        }        
        // The Grid is stored as IntermediateRoot before its children are built, so markup
        // extensions that ask the context for the root during construction can reach it.
        ctx.IntermediateRoot = new Avalonia.Controls.Grid();
        var obj0 = (Grid)(ctx.IntermediateRoot as Avalonia.Controls.Grid); 
        ((global::System.ComponentModel.ISupportInitialize)(obj0)).BeginInit();
        { var parent = obj0;
        // Auto,* makes column 0 exactly as wide as the Border (18 plus any margin) and gives the
        // remaining width to column 1, where the content presenter sits.
        ctx.PushParent(parent);    { var prop1 = ColumnDefinitions.Parse("Auto,*");
        obj0.ColumnDefinitions = prop1;
        } 
        }
        // The Border never sets a column, so it stays in column 0 by default.
        var objb = (Avalonia.Controls.Border)(new global::Avalonia.Controls.Border()); 
        ((global::System.ComponentModel.ISupportInitialize)(objb)).BeginInit();
        // It is added to the Grid's Children before its own properties are set; the parent link is
        // made first and the values follow inside the pushed scope.
        var obj1 = (Control)objb;
        ((Avalonia.Collections.AvaloniaList<Control>)(((Avalonia.Controls.Panel)obj0).Children)).Add(obj1);
        { var parent = objb;
        ctx.PushParent(parent);    { var prop2 = "border";
        objb.Name = prop2;
        var name = prop2;
        // Registering the name in the context's name scope lets the template find this part by
        // name once it is applied.
        ctx.AvaloniaNameScope.Register(name, (object)parent);
        } 
        { var prop3 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty).ProvideValue();
        // TemplateBinding ties the Border's Background to the templated check box's Background, so
        // setting Background on the check box restyles the box. BorderBrush and BorderThickness
        // below follow the same pattern.
        objb.Bind(Avalonia.Controls.Border.BackgroundProperty, prop3);
        } 
        { var prop4 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty).ProvideValue();
        objb.Bind(Avalonia.Controls.Border.BorderBrushProperty, prop4);
        } 
        { var prop5 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty).ProvideValue();
        objb.Bind(Avalonia.Controls.Border.BorderThicknessProperty, prop5);
        } 
        { var prop6 = 18;
        // Width and Height are fixed at 18, so the box keeps its size whatever the label size.
        // VerticalAlignment Center places it in the middle of the row when the content is taller.
        parent.Width = (double)prop6;
        } 
        { var prop7 = 18;
        parent.Height = (double)prop7;
        } 
        { var prop8 = global::Avalonia.Layout.VerticalAlignment.Center;
        parent.VerticalAlignment = prop8;
        } 
        { var parent0 = objb;        var prop9 = new global::Avalonia.Controls.Panel();
        var objc = (Avalonia.Controls.Panel)(prop9); 
        ((global::System.ComponentModel.ISupportInitialize)(objc)).BeginInit();
        var obj3 = (Control)objc;
        // The Panel is set as Child before it is pushed and filled, the same parent-first order
        // used for the Grid's children.
        parent0.Child = obj3;
        { var parent1 = objc;
        ctx.PushParent(parent1);
        var objd = (Avalonia.Controls.Shapes.Path)(new global::Avalonia.Controls.Shapes.Path()); 
        ((global::System.ComponentModel.ISupportInitialize)(objd)).BeginInit();
        var obj5 = (Control)objd;
        ((Avalonia.Collections.AvaloniaList<Control>)(((Avalonia.Controls.Panel)objc).Children)).Add(obj5);
        { var parent2 = objd;
        // The Path is pushed so that the dynamic resource lookup below resolves relative to this
        // element in the context's parent stack.
        ctx.PushParent(parent2);
        { var name = "checkMark";
        parent2.Name = name;
        ctx.AvaloniaNameScope.Register(name, (object)parent2);
        } 
        { var prop10 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension((object)"ThemeAccentBrush4");
        var prop11 = ctx;
        // ProvideTargetProperty tells the extension which property it is serving (Shape.Fill). It
        // is cleared right after the call, so a later ProvideValue call cannot see a stale target.
        ctx.ProvideTargetProperty = global::Avalonia.Controls.Shapes.Shape.FillProperty;
        var _11 = prop10.ProvideValue(prop11);
        ctx.ProvideTargetProperty = null;
        objd.Bind(global::Avalonia.Controls.Shapes.Shape.FillProperty, _11);
        } 
        { var prop12 = 11;
        // The mark is 11 wide and 10 tall inside the 18 by 18 box. Horizontal and vertical Center
        // keep it in the middle of the Panel.
        parent2.Width = (double)prop12;
        } 
        { var prop13 = 10;
        parent2.Height = (double)prop13;
        } 
        { var prop14 = global::Avalonia.Media.Stretch.Uniform;
        // Stretch.Uniform scales the geometry's bounds to fit the 11 by 10 size while keeping its
        // proportions. This is why the large absolute coordinates in the path data still draw
        // inside the box.
        parent2.Stretch = prop14;
        } 
        { var prop15 = global::Avalonia.Layout.HorizontalAlignment.Center;
        parent2.HorizontalAlignment = prop15;
        } 
        { var prop16 = global::Avalonia.Layout.VerticalAlignment.Center;
        parent2.VerticalAlignment = prop16;
        } 
        { var prop17 = Geometry.Parse("M 1145.607177734375,430 C1145.607177734375,430 1141.449951171875,435.0772705078125 1141.449951171875,435.0772705078125 1141.449951171875,435.0772705078125 1139.232177734375,433.0999755859375 1139.232177734375,433.0999755859375 1139.232177734375,433.0999755859375 1138,434.5538330078125 1138,434.5538330078125 1138,434.5538330078125 1141.482177734375,438 1141.482177734375,438 1141.482177734375,438 1141.96875,437.9375 1141.96875,437.9375 1141.96875,437.9375 1147,431.34619140625 1147,431.34619140625 1147,431.34619140625 1145.607177734375,430 1145.607177734375,430 z");
        parent2.Data = prop17;
        } 
        // Pops checkMark before EndInit, so the parent stack again has the Panel on top for the
        // next sibling.
        ctx.PopParent();
        }
        ((global::System.ComponentModel.ISupportInitialize)(objd)).EndInit();
        // checkMarkHover repeats checkMark's geometry, size and alignment, and differs only in
        // name and in its ThemeAccentBrush3 fill. Because it is added later, it is drawn over
        // checkMark wherever both are visible.
        var obje = (Avalonia.Controls.Shapes.Path)(new global::Avalonia.Controls.Shapes.Path()); 
        ((global::System.ComponentModel.ISupportInitialize)(obje)).BeginInit();
        var obj6 = (Control)obje;
        ((Avalonia.Collections.AvaloniaList<Control>)(((Avalonia.Controls.Panel)objc).Children)).Add(obj6);
        { var parent2 = obje;
        ctx.PushParent(parent2);
        { var name = "checkMarkHover";
        parent2.Name = name;
        ctx.AvaloniaNameScope.Register(name, (object)parent2);
        } 
        { var prop18 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension((object)"ThemeAccentBrush3");
        var prop19 = ctx;
        // Same set, provide and clear sequence as for checkMark. Skipping the clear would leave
        // Fill as the target for whatever extension runs next in this context.
        ctx.ProvideTargetProperty = global::Avalonia.Controls.Shapes.Shape.FillProperty;
        var _12 = prop18.ProvideValue(prop19);
        ctx.ProvideTargetProperty = null;
        obje.Bind(global::Avalonia.Controls.Shapes.Shape.FillProperty, _12);
        } 
        { var prop20 = 11;
        parent2.Width = (double)prop20;
        } 
        { var prop21 = 10;
        parent2.Height = (double)prop21;
        } 
        { var prop22 = global::Avalonia.Media.Stretch.Uniform;
        parent2.Stretch = prop22;
        } 
        { var prop23 = global::Avalonia.Layout.HorizontalAlignment.Center;
        parent2.HorizontalAlignment = prop23;
        } 
        { var prop24 = global::Avalonia.Layout.VerticalAlignment.Center;
        parent2.VerticalAlignment = prop24;
        } 
        { var prop25 = Geometry.Parse("M 1145.607177734375,430 C1145.607177734375,430 1141.449951171875,435.0772705078125 1141.449951171875,435.0772705078125 1141.449951171875,435.0772705078125 1139.232177734375,433.0999755859375 1139.232177734375,433.0999755859375 1139.232177734375,433.0999755859375 1138,434.5538330078125 1138,434.5538330078125 1138,434.5538330078125 1141.482177734375,438 1141.482177734375,438 1141.482177734375,438 1141.96875,437.9375 1141.96875,437.9375 1141.96875,437.9375 1147,431.34619140625 1147,431.34619140625 1147,431.34619140625 1145.607177734375,430 1145.607177734375,430 z");
        parent2.Data = prop25;
        } 
        ctx.PopParent();
        }
        ((global::System.ComponentModel.ISupportInitialize)(obje)).EndInit();
        // indeterminateMark is a 10 by 10 filled Rectangle in ThemeAccentBrush4, centered in the
        // same Panel as the check marks.
        var objf = (Avalonia.Controls.Shapes.Rectangle)(new global::Avalonia.Controls.Shapes.Rectangle()); 
        ((global::System.ComponentModel.ISupportInitialize)(objf)).BeginInit();
        var obj7 = (Control)objf;
        ((Avalonia.Collections.AvaloniaList<Control>)(((Avalonia.Controls.Panel)objc).Children)).Add(obj7);
        { var parent2 = objf;
        ctx.PushParent(parent2);
        { var name = "indeterminateMark";
        parent2.Name = name;
        ctx.AvaloniaNameScope.Register(name, (object)parent2);
        } 
        { var prop26 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension((object)"ThemeAccentBrush4");
        var prop27 = ctx;
        ctx.ProvideTargetProperty = global::Avalonia.Controls.Shapes.Shape.FillProperty;
        var _13 = prop26.ProvideValue(prop27);
        ctx.ProvideTargetProperty = null;
        objf.Bind(global::Avalonia.Controls.Shapes.Shape.FillProperty, _13);
        } 
        { var prop28 = global::Avalonia.Media.Stretch.Uniform;
        // Stretch is set on the Rectangle too, but the drawn size is fixed by the explicit 10 by
        // 10 Width and Height set below.
        parent2.Stretch = prop28;
        } 
        { var prop29 = global::Avalonia.Layout.HorizontalAlignment.Center;
        parent2.HorizontalAlignment = prop29;
        } 
        { var prop30 = global::Avalonia.Layout.VerticalAlignment.Center;
        parent2.VerticalAlignment = prop30;
        } 
        { var prop31 = 10;
        parent2.Width = (double)prop31;
        } 
        { var prop32 = 10;
        parent2.Height = (double)prop32;
        } 
        ctx.PopParent();
        }
        ((global::System.ComponentModel.ISupportInitialize)(objf)).EndInit();
        // indeterminateMarkHover matches indeterminateMark except for its name and its
        // ThemeAccentBrush3 fill. As the last child, it is drawn above all three earlier marks.
        var objg = (Avalonia.Controls.Shapes.Rectangle)(new global::Avalonia.Controls.Shapes.Rectangle()); 
        ((global::System.ComponentModel.ISupportInitialize)(objg)).BeginInit();
        var obj8 = (Control)objg;
        ((Avalonia.Collections.AvaloniaList<Control>)(((Avalonia.Controls.Panel)objc).Children)).Add(obj8);
        { var parent2 = objg;
        ctx.PushParent(parent2);
        { var name = "indeterminateMarkHover";
        parent2.Name = name;
        ctx.AvaloniaNameScope.Register(name, (object)parent2);
        } 
        { var prop33 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension((object)"ThemeAccentBrush3");
        var prop34 = ctx;
        ctx.ProvideTargetProperty = global::Avalonia.Controls.Shapes.Shape.FillProperty;
        var _14 = prop33.ProvideValue(prop34);
        ctx.ProvideTargetProperty = null;
        objg.Bind(global::Avalonia.Controls.Shapes.Shape.FillProperty, _14);
        } 
        { var prop35 = global::Avalonia.Media.Stretch.Uniform;
        parent2.Stretch = prop35;
        } 
        { var prop36 = global::Avalonia.Layout.HorizontalAlignment.Center;
        parent2.HorizontalAlignment = prop36;
        } 
        { var prop37 = global::Avalonia.Layout.VerticalAlignment.Center;
        parent2.VerticalAlignment = prop37;
        } 
        { var prop38 = 10;
        parent2.Width = (double)prop38;
        } 
        { var prop39 = 10;
        parent2.Height = (double)prop39;
        } 
        ctx.PopParent();
        }
        ((global::System.ComponentModel.ISupportInitialize)(objg)).EndInit();
        // Pops the Panel once all four children have been popped. The remaining pops close the
        // Border and, at the end of Build, the Grid, in reverse order of their pushes.
        ctx.PopParent();
        }
        ((global::System.ComponentModel.ISupportInitialize)(objc)).EndInit();
        } 
        ctx.PopParent();
        }
        ((global::System.ComponentModel.ISupportInitialize)(objb)).EndInit();
        // The ContentPresenter is never pushed onto the parent stack. None of its properties uses
        // a context-aware extension, so it does not need to be.
        var objh = (Avalonia.Controls.Presenters.ContentPresenter)(new global::Avalonia.Controls.Presenters.ContentPresenter()); 
        ((global::System.ComponentModel.ISupportInitialize)(objh)).BeginInit();
        var obj9 = (Control)objh;
        ((Avalonia.Collections.AvaloniaList<Control>)(((Avalonia.Controls.Panel)obj0).Children)).Add(obj9);
        { var parent0 = objh;
        { var name = "PART_ContentPresenter";
        parent0.Name = name;
        // PART_ContentPresenter is registered like the other named parts, making the presenter
        // reachable by this name after the template is applied.
        ctx.AvaloniaNameScope.Register(name, (object)parent0);
        } 
        { var prop40 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty).ProvideValue();
        // The check box's Foreground is bound onto TextBlock.ForegroundProperty on the presenter.
        objh.Bind(Avalonia.Controls.TextBlock.ForegroundProperty, prop40);
        } 
        { var prop41 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.ContentControl.ContentTemplateProperty).ProvideValue();
        objh.Bind(Avalonia.Controls.Presenters.ContentPresenter.ContentTemplateProperty, prop41);
        } 
        { var prop42 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.ContentControl.ContentProperty).ProvideValue();
        objh.Bind(Avalonia.Controls.Presenters.ContentPresenter.ContentProperty, prop42);
        } 
        { var prop43 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty).ProvideValue();
        // The templated control's Padding becomes the presenter's Margin, so padding shows up as
        // space around the label inside column 1.
        objh.Bind(Avalonia.Layout.Layoutable.MarginProperty, prop43);
        } 
        { var prop44 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.ContentControl.VerticalContentAlignmentProperty).ProvideValue();
        // The check box's VerticalContentAlignment and HorizontalContentAlignment drive the
        // presenter's own alignment, here and on the next binding.
        objh.Bind(Avalonia.Layout.Layoutable.VerticalAlignmentProperty, prop44);
        } 
        { var prop45 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.ContentControl.HorizontalContentAlignmentProperty).ProvideValue();
        objh.Bind(Avalonia.Layout.Layoutable.HorizontalAlignmentProperty, prop45);
        } 
        { var prop46 = new Avalonia.Data.TemplateBinding(Avalonia.Controls.ContentControl.ContentProperty) { Converter = Avalonia.Data.Converters.ObjectConverters.IsNotNull}.ProvideValue();
        // IsNotNull turns Content into a bool. A check box with Content = null hides the
        // presenter, and a hidden control takes no layout space, leaving only the box in column 0.
        objh.Bind(Visual.IsVisibleProperty, prop46);
        } 
        { var prop47 = 1;
        
        // Column 1 is the star column of the Auto,* definition, to the right of the box.
        Grid.SetColumn((Avalonia.Controls.Control)parent0, prop47);
        } 
        }
        ((global::System.ComponentModel.ISupportInitialize)(objh)).EndInit();
        // Pops the Grid pushed at the start, leaving the parent stack as it was before Build.
        ctx.PopParent();
        ((global::System.ComponentModel.ISupportInitialize)(obj0)).EndInit();
        // The Grid is returned after its EndInit, so every descendant has already finished its own
        // EndInit.
        return obj0;
      }
      }
            /// <summary>
            /// Supplies namespace mapping data through the XmlNamespaces property. Callers use the
            /// static Singleton rather than creating instances.
            /// </summary>
            public class ComboBoxItemNamespaceInfo : global::Avalonia.Markup.Xaml.XamlIl.Runtime.IAvaloniaXamlIlXmlNamespaceInfoProvider {
              /// <summary>
              /// Filled once in the constructor and returned as-is by XmlNamespaces.
              /// </summary>
              internal System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IReadOnlyList<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>> _services;
              /// <summary>
              /// Assigned in the static constructor, which runs before the class is first used, so
              /// readers through the class never see it unset.
              /// </summary>
              public static global::Avalonia.Markup.Xaml.XamlIl.Runtime.IAvaloniaXamlIlXmlNamespaceInfoProvider Singleton;
              public virtual System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IReadOnlyList<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces {
                get {
                  return _services;
                }
              }
              public ComboBoxItemNamespaceInfo() {
                // The concrete Dictionary is kept in dict0 so the constructor can still call Add
                // after assigning it to the read-only-typed field.
                var dict0 = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IReadOnlyList<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>> ();
                _services = dict0;
                // Each entry pairs a CLR namespace with the assembly that holds it. A namespace
                // can appear more than once with different assemblies, as Avalonia.Controls,
                // Avalonia.Animation and Avalonia do here, so the list holds pairs rather than
                // unique namespaces.
                var list0 = new System.Collections.Generic.List<global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo>();
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Animation", ClrAssemblyName = "Avalonia.Animation"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Animation.Easings", ClrAssemblyName = "Avalonia.Animation"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Animation.Animators", ClrAssemblyName = "Avalonia.Animation"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Data.Converters", ClrAssemblyName = "Avalonia.Base"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia", ClrAssemblyName = "Avalonia.Controls"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Controls", ClrAssemblyName = "Avalonia.Controls"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Controls.Embedding", ClrAssemblyName = "Avalonia.Controls"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Controls.Presenters", ClrAssemblyName = "Avalonia.Controls"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Controls.Primitives", ClrAssemblyName = "Avalonia.Controls"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Controls.Shapes", ClrAssemblyName = "Avalonia.Controls"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Controls.Templates", ClrAssemblyName = "Avalonia.Controls"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Controls.Notifications", ClrAssemblyName = "Avalonia.Controls"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Controls.Html", ClrAssemblyName = "Avalonia.HtmlRenderer"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Input", ClrAssemblyName = "Avalonia.Input"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Input.GestureRecognizers", ClrAssemblyName = "Avalonia.Input"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Layout", ClrAssemblyName = "Avalonia.Layout"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Data", ClrAssemblyName = "Avalonia.Markup"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Markup.Data", ClrAssemblyName = "Avalonia.Markup"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Markup.Xaml.MarkupExtensions", ClrAssemblyName = "Avalonia.Markup.Xaml"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Markup.Xaml.Styling", ClrAssemblyName = "Avalonia.Markup.Xaml"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Markup.Xaml.Templates", ClrAssemblyName = "Avalonia.Markup.Xaml"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Controls", ClrAssemblyName = "Avalonia.Styling"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.LogicalTree", ClrAssemblyName = "Avalonia.Styling"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Styling", ClrAssemblyName = "Avalonia.Styling"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Animation", ClrAssemblyName = "Avalonia.Visuals"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia.Media", ClrAssemblyName = "Avalonia.Visuals"});
                list0.Add(new global::Avalonia.Markup.Xaml.XamlIl.Runtime.AvaloniaXamlIlXmlNamespaceInfo() {ClrNamespace = "Avalonia", ClrAssemblyName = "Avalonia.Visuals"});
                // The whole list is stored under one key, so the dictionary has exactly one entry.
                dict0.Add("", list0);
              }
              /// <summary>
              /// Static constructor: builds the single shared instance exactly once per application
              /// domain, before the type is first used.
              /// </summary>
              static ComboBoxItemNamespaceInfo() {
            Singleton = new BaseDarkTheme.ComboBoxItemNamespaceInfo();
            }
          }
        }
    }
#pragma warning restore 1752,1584,1591,1573,0728
