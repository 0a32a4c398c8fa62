/*
 * Builds the visual tree of a window's control template for the dark theme's dialog style. The
 * tree is a Border whose thickness, brush and background follow the templated window, then a
 * layered Grid. The Grid holds a title bar (icon, title-bar content, a hidden strip of caption
 * buttons, title text), a content presenter and transparent edge and corner grips. Each call to
 * Build makes a fresh tree around one XamlIlContext. A container is pushed as parent while its
 * children, bindings and resources are set, and popped afterwards. Each named part is registered
 * in the context's name scope, and each BeginInit gets its matching EndInit once that element's
 * subtree is complete.
 */
namespace CompiledAvaloniaXaml
{
	internal partial class BaseDarkTheme
	{
		/// <summary>
		/// Holds only the static Build factory and keeps no state between calls, so every call
		/// returns a new, independent tree.
		/// </summary>
		private class DialogTemplate
		{
			/// <summary>
			/// Returns the root Border typed as object. serviceProvider may be null. When it
			/// supplies an IRootObjectProvider, that provider's RootObject must be a Styles
			/// instance, because the cast below throws InvalidCastException for any other type.
			/// </summary>
			public static object Build(global::System.IServiceProvider serviceProvider)
			{
				// The context wraps the caller's service provider, the namespace info singleton
				// and the style resource's base URI. It is later handed to the dynamic resource
				// extensions as their IServiceProvider and to BrushConverter as its
				// ITypeDescriptorContext, so it must exist before any element is built.
				var ctx = new XamlIlContext.Context<global::Avalonia.Styling.Styles>(serviceProvider, new object[1] { BaseDarkTheme.DialogNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/Dialog.xaml");
				// rootObject first holds the provider's root. From the name registrations onward
				// it is reused as a scratch slot for the element being registered.
				object rootObject;
				// With a null provider the lookup is skipped and ctx.RootObject is left at
				// whatever the context set, not the Styles root.
				if (serviceProvider != null)
				{
					// GetService yields null when the provider has no IRootObjectProvider, which
					// the next check handles by skipping the assignment.
					rootObject = serviceProvider.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
					if (rootObject != null)
					{
                        rootObject = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootObject).RootObject;
                        // Storing the Styles root lets code that reads the context reach the
                        // object this template belongs to.
                        ctx.RootObject = (global::Avalonia.Styling.Styles)rootObject;
					}
				}
                // The Border is recorded as the context's intermediate root and is also the object
                // returned at the end. The Border therefore owns the whole tree built below it.
                ctx.IntermediateRoot = new global::Avalonia.Controls.Border();
                var vb1 = ctx.IntermediateRoot;
                ((global::System.ComponentModel.ISupportInitialize)vb1).BeginInit();
                var obj1 = (global::Avalonia.Controls.Border)vb1;
				// Pushing the Border makes it the current parent seen through the context. The 17
				// PushParent calls in this method are matched by 17 PopParent calls in reverse
				// order, ending with the Border's pop just before the return.
				ctx.PushParent(obj1);
				var vb2 = vb1;
				var vl1 = obj1;
				var vl2 = obj1;
                // A TemplateBinding ties the Border's BorderThickness to the templated window's
                // BorderThickness. Changing it on the window therefore reshapes this frame without
                // touching the template. The next two pairs do the same for BorderBrush and
                // Background.
                var bind3 = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BorderThicknessProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.AvaloniaObject)vl2, global::Avalonia.Controls.Border.BorderThicknessProperty, bind3, (object)null);
                var vl3 = vl1;
                var bind4 = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.AvaloniaObject)vl3, global::Avalonia.Controls.Border.BorderBrushProperty, bind4, (object)null);
                var vl4 = vl1;
                var bind5 = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.AvaloniaObject)vl4, global::Avalonia.Controls.Border.BackgroundProperty, bind5, (object)null);
                ((global::Avalonia.Controls.Decorator)vb1).Padding = global::Avalonia.Thickness.Parse("0");
                // Padding was set to 0 just above, so the Border adds no inner space around its
                // child. The fill then comes only from the bound Background.
                var vb3 = vb1;
                // The VisualLayerManager becomes the Border's single child through
                // Decorator.Child. It is pushed as parent while the main Grid is built inside it.
                var vb4 = new global::Avalonia.Controls.Primitives.VisualLayerManager();
                var obj2 = (global::Avalonia.Controls.Primitives.VisualLayerManager)vb4;
                ((global::System.ComponentModel.ISupportInitialize)vb4).BeginInit();
                ((global::Avalonia.Controls.Decorator)vb3).Child = (global::Avalonia.Controls.Control)vb4;
                var vb5 = obj2;
                var obj3 = vb5;
                ctx.PushParent(obj3);
                var vb7 = obj3;
                var vb8 = obj3;
                // The outer layout Grid is attached as the VisualLayerManager's only child via the
                // Decorator.Child setter. A Decorator holds one element, so all further structure
                // goes inside this Grid.
                var vb9 = new global::Avalonia.Controls.Grid();
                var obj4 = (global::Avalonia.Controls.Grid)vb9;
                ((global::System.ComponentModel.ISupportInitialize)vb9).BeginInit();
                ((global::Avalonia.Controls.Decorator)vb8).Child = (global::Avalonia.Controls.Control)vb9;
                var vb10 = obj4;
                var obj5 = (global::Avalonia.Controls.Grid)vb10;
                ctx.PushParent(obj5);
                // The three columns put the left grips in column 0, the inner grid in column 1 and
                // the right grips in column 2. For a 400-wide grid, the Auto columns size to the
                // 4-wide grips, giving widths 4, 392 and 4.
                obj5.ColumnDefinitions = global::Avalonia.Controls.ColumnDefinitions.Parse("Auto, *, Auto");
                // Five rows indexed 0 to 4. The corner grips use rows 0 and 4, the side grips span
                // rows 1 and 2, and the inner grid spans all five rows.
                obj5.RowDefinitions = global::Avalonia.Controls.RowDefinitions.Parse("Auto,Auto,*,Auto,Auto");
                ((global::Avalonia.Controls.Panel)obj5).Background = (global::Avalonia.Media.IBrush)(object)new global::Avalonia.Media.BrushConverter().ConvertFrom((global::System.ComponentModel.ITypeDescriptorContext)ctx, (global::System.Globalization.CultureInfo)global::System.Globalization.CultureInfo.InvariantCulture, (object)"Transparent");
                // vb11 keeps a handle on the outer grid. The six corner and side grips are added
                // to it only after the inner grid's subtree has been closed and popped.
                var vb11 = obj5;
                var vl5 = obj5;
                var vl6 = obj5;
                // The inner grid holds the content host plus the top and bottom grips.
                var vb12 = new global::Avalonia.Controls.Grid();
                var obj6 = (global::Avalonia.Controls.Grid)vb12;
                ((global::System.ComponentModel.ISupportInitialize)vb12).BeginInit();
                // item1 is a scratch variable reassigned to each new child just before it is added
                // to its parent's Children list.
                global::Avalonia.Controls.Control item1 = vb12;
                var Child1 = ((global::Avalonia.Controls.Panel)vl6).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child1).Add(item1);
                var vb13 = obj6;
                var obj7 = (global::Avalonia.Controls.Grid)vb13;
                ctx.PushParent(obj7);
                // Row 0 with a span of 5 makes the inner grid cover every row of the outer grid,
                // while it stays in column 1 between the side grips.
                global::Avalonia.Controls.Grid.SetRow((global::Avalonia.Controls.Control)obj7, 0);
                global::Avalonia.Controls.Grid.SetRowSpan((global::Avalonia.Controls.Control)obj7, 5);
                ((global::Avalonia.Layout.Layoutable)obj7).Margin = global::Avalonia.Thickness.Parse("-4");
                // The -4 margin set just above lets the inner grid spill 4 units past its cell on
                // every side. With the 400-wide example, column 1 starts at x=4 and is 392 wide,
                // so the inner grid is arranged from x=0 at 400 wide, overlapping the side grip
                // columns.
                global::Avalonia.Controls.Grid.SetColumn((global::Avalonia.Controls.Control)obj7, 1);
                // Three rows: row 0 holds topHorizontalGrip (height 4), row 1 holds the content
                // host and row 2 holds bottomHorizontalGrip (height 4).
                obj7.RowDefinitions = global::Avalonia.Controls.RowDefinitions.Parse("Auto * Auto");
                // Five columns. The content host spans all of them, and the horizontal grips span
                // columns 1 and 2.
                obj7.ColumnDefinitions = global::Avalonia.Controls.ColumnDefinitions.Parse("Auto,Auto,*,Auto,Auto");
                var vb14 = obj7;
                var vl7 = obj7;
                var vl8 = obj7;
                // This grid hosts the title bar and the page content, and is pushed as parent
                // while they are built.
                var vb15 = new global::Avalonia.Controls.Grid();
                var obj8 = (global::Avalonia.Controls.Grid)vb15;
                ((global::System.ComponentModel.ISupportInitialize)vb15).BeginInit();
                item1 = vb15;
                var Child2 = ((global::Avalonia.Controls.Panel)vl8).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child2).Add(item1);
                var vb16 = obj8;
                var obj9 = (global::Avalonia.Controls.Grid)vb16;
                ctx.PushParent(obj9);
                // Row 1 of the inner grid, column 0 with span 5, places the content host between
                // the two horizontal grips across the full width.
                global::Avalonia.Controls.Grid.SetRow((global::Avalonia.Controls.Control)obj9, 1);
                ((global::Avalonia.Layout.Layoutable)obj9).Margin = global::Avalonia.Thickness.Parse("0");
                global::Avalonia.Controls.Grid.SetColumn((global::Avalonia.Controls.Control)obj9, 0);
                global::Avalonia.Controls.Grid.SetColumnSpan((global::Avalonia.Controls.Control)obj9, 5);
                var vb17 = obj9;
                var vl9 = obj9;
                // The content host's Background is also bound to the window's Background, so the
                // area under the title bar and content matches the Border fill.
                var bind6 = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.AvaloniaObject)vl9, global::Avalonia.Controls.Panel.BackgroundProperty, bind6, (object)null);
                var vb18 = obj9;
                // The host's only child is a two-row grid that stacks the title bar over the
                // content.
                var vb19 = new global::Avalonia.Controls.Grid();
                var obj10 = (global::Avalonia.Controls.Grid)vb19;
                ((global::System.ComponentModel.ISupportInitialize)vb19).BeginInit();
                item1 = vb19;
                var Child3 = ((global::Avalonia.Controls.Panel)vb18).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child3).Add(item1);
                var vb20 = obj10;
                var obj11 = (global::Avalonia.Controls.Grid)vb20;
                ctx.PushParent(obj11);
                // Row 0 (Auto) takes the title bar DockPanel, which gets no Grid.Row and so stays
                // in row 0. Row 1 (star) takes the content grid and fills the remaining height.
                obj11.RowDefinitions = global::Avalonia.Controls.RowDefinitions.Parse("Auto, *");
                var vb21 = obj11;
                var vl10 = obj11;
                var vl11 = obj11;
                // The title bar DockPanel. Its children dock in the order they are added: icon
                // left, title-bar content left, button strip right, then the title text last.
                var vb22 = new global::Avalonia.Controls.DockPanel();
                var obj12 = (global::Avalonia.Controls.DockPanel)vb22;
                ((global::System.ComponentModel.ISupportInitialize)vb22).BeginInit();
                item1 = vb22;
                var Child4 = ((global::Avalonia.Controls.Panel)vl11).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child4).Add(item1);
                var vb23 = obj12;
                var obj13 = (global::Avalonia.Controls.DockPanel)vb23;
                ctx.PushParent(obj13);
                var vl12 = obj13;
                ((global::Avalonia.StyledElement)obj13).Name = "titlebar";
				// The element is registered under "titlebar" in the context's name scope so it can
				// be found by name within the template. The same assign-then-register pair repeats
				// for each named part below, each with its own name.
				rootObject = obj13;
				ctx.AvaloniaNameScope.Register("titlebar", rootObject);
                ((global::Avalonia.Layout.Layoutable)vl12).Margin = global::Avalonia.Thickness.Parse("0");
                ((global::Avalonia.Controls.Panel)vl12).Background = (global::Avalonia.Media.IBrush)(object)new global::Avalonia.Media.BrushConverter().ConvertFrom((global::System.ComponentModel.ITypeDescriptorContext)ctx, (global::System.Globalization.CultureInfo)global::System.Globalization.CultureInfo.InvariantCulture, (object)"Transparent");
                var vb24 = vl12;
                // The Image is not pushed as parent because it needs no markup extension. Its
                // EndInit follows as soon as its properties are set.
                var vb25 = new global::Avalonia.Controls.Image();
                var obj14 = (global::Avalonia.Controls.Image)vb25;
                ((global::System.ComponentModel.ISupportInitialize)vb25).BeginInit();
                item1 = vb25;
                var Child5 = ((global::Avalonia.Controls.Panel)vb24).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child5).Add(item1);
                var vb26 = obj14;
                var vl13 = obj14;
                ((global::Avalonia.StyledElement)vl13).Name = "icon";
				rootObject = vl13;
				ctx.AvaloniaNameScope.Register("icon", rootObject);
                // The Image's Source comes from the window's Icon, passed through
                // IconImageConverter.Converter before it reaches the property.
                var bind14 = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Window.IconProperty) { Converter = global::ModMyFactoryGUI.Controls.IconImageConverter.Converter }.ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.AvaloniaObject)vl13, global::Avalonia.Controls.Image.SourceProperty, bind14, (object)null);
                ((global::Avalonia.Layout.Layoutable)vl13).Height = 24.0;
                ((global::Avalonia.Layout.Layoutable)vl13).Width = 24.0;
                ((global::Avalonia.Layout.Layoutable)vl13).Margin = global::Avalonia.Thickness.Parse("5");
                // Docked left as the first child, so the 24 by 24 icon with a margin of 5 on every
                // side sits at the far left of the title bar.
                global::Avalonia.Controls.DockPanel.SetDock((global::Avalonia.Controls.Control)vl13, global::Avalonia.Controls.Dock.Left);
                ((global::System.ComponentModel.ISupportInitialize)vb26).EndInit();
                var vb27 = vl12;
                // The ContentControl shows the window's title-bar content. It is pushed as parent
                // because its Background comes from a dynamic resource.
                var vb28 = new global::Avalonia.Controls.ContentControl();
                var obj15 = (global::Avalonia.Controls.ContentControl)vb28;
                ((global::System.ComponentModel.ISupportInitialize)vb28).BeginInit();
                item1 = vb28;
                var Child6 = ((global::Avalonia.Controls.Panel)vb27).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child6).Add(item1);
                var vb29 = obj15;
                var obj16 = (global::Avalonia.Controls.ContentControl)vb29;
                ctx.PushParent(obj16);
                global::Avalonia.Controls.Grid.SetColumnSpan((global::Avalonia.Controls.Control)obj16, 1);
                var vb30 = obj16;
                var vl14 = obj16;
                // Content is bound to WindowBase.TitleBarContentProperty on the templated window.
                var bind7 = new global::Avalonia.Data.TemplateBinding(global::ModMyFactoryGUI.Controls.WindowBase.TitleBarContentProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.AvaloniaObject)vl14, global::Avalonia.Controls.ContentControl.ContentProperty, bind7, (object)null);
                ((global::Avalonia.Layout.Layoutable)vb30).Margin = global::Avalonia.Thickness.Parse("0");
                // Docked left after the icon, so the ContentControl sits immediately to the icon's
                // right.
                global::Avalonia.Controls.DockPanel.SetDock((global::Avalonia.Controls.Control)vb30, global::Avalonia.Controls.Dock.Left);
                // The dynamic resource lookup for ThemeBackgroundBrush needs the target property
                // during ProvideValue. ProvideTargetProperty is therefore set only for that call
                // and cleared right after, so no later extension sees a stale target.
                var set1 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension((object)"ThemeBackgroundBrush");
                var set2 = ctx;
                ctx.ProvideTargetProperty = global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty;
                var val1 = set1.ProvideValue((global::System.IServiceProvider)set2);
                ctx.ProvideTargetProperty = null;
                var bind8 = val1;
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.AvaloniaObject)vb30, global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty, bind8, (object)null);
                // Popping the ContentControl before its EndInit returns the current parent to the
                // DockPanel for the next children.
                ctx.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)vb29).EndInit();
                var vb31 = vl12;
                // The button strip grid is docked right and aligned right. It starts with
                // IsVisible false, so in this tree the strip takes no space until something shows
                // it.
                var vb32 = new global::Avalonia.Controls.Grid();
                var obj17 = (global::Avalonia.Controls.Grid)vb32;
                ((global::System.ComponentModel.ISupportInitialize)vb32).BeginInit();
                item1 = vb32;
                var Child7 = ((global::Avalonia.Controls.Panel)vb31).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child7).Add(item1);
                var vb33 = obj17;
                var obj18 = (global::Avalonia.Controls.Grid)vb33;
                global::Avalonia.Controls.DockPanel.SetDock((global::Avalonia.Controls.Control)obj18, global::Avalonia.Controls.Dock.Right);
                ((global::Avalonia.Layout.Layoutable)obj18).HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Right;
                ((global::Avalonia.Visual)obj18).IsVisible = false;
                var vb34 = obj18;
                var vl15 = obj18;
                var vl16 = obj18;
                // A horizontal StackPanel lines up the minimise, restore and close buttons from
                // left to right.
                var vb35 = new global::Avalonia.Controls.StackPanel();
                var obj19 = (global::Avalonia.Controls.StackPanel)vb35;
                ((global::System.ComponentModel.ISupportInitialize)vb35).BeginInit();
                item1 = vb35;
                var Child8 = ((global::Avalonia.Controls.Panel)vl16).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child8).Add(item1);
                var vl17 = obj19;
                obj19.Orientation = global::Avalonia.Layout.Orientation.Horizontal;
                var vb36 = vl17;
                var vl18 = vl17;
                var vl19 = vl17;
                // Only a name is set on this button here. Content and behaviour have to be
                // attached to it by name, and the restore and close buttons below follow the same
                // pattern.
                var vb37 = new global::Avalonia.Controls.Button();
                var obj20 = (global::Avalonia.Controls.Button)vb37;
                ((global::System.ComponentModel.ISupportInitialize)vb37).BeginInit();
                item1 = vb37;
                var Child9 = ((global::Avalonia.Controls.Panel)vl19).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child9).Add(item1);
                var vb38 = obj20;
                var vl20 = obj20;
                ((global::Avalonia.StyledElement)vl20).Name = "minimiseButton";
				rootObject = vl20;
				ctx.AvaloniaNameScope.Register("minimiseButton", rootObject);
                ((global::System.ComponentModel.ISupportInitialize)vb38).EndInit();
                var vb39 = vb36;
                var vb40 = new global::Avalonia.Controls.Button();
                var obj21 = (global::Avalonia.Controls.Button)vb40;
                ((global::System.ComponentModel.ISupportInitialize)vb40).BeginInit();
                item1 = vb40;
                var Child10 = ((global::Avalonia.Controls.Panel)vb39).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child10).Add(item1);
                var vb41 = obj21;
                var vl21 = obj21;
                ((global::Avalonia.StyledElement)vl21).Name = "restoreButton";
				rootObject = vl21;
				ctx.AvaloniaNameScope.Register("restoreButton", rootObject);
                ((global::System.ComponentModel.ISupportInitialize)vb41).EndInit();
                var vb42 = vb36;
                var vb43 = new global::Avalonia.Controls.Button();
                var obj22 = (global::Avalonia.Controls.Button)vb43;
                ((global::System.ComponentModel.ISupportInitialize)vb43).BeginInit();
                item1 = vb43;
                var Child11 = ((global::Avalonia.Controls.Panel)vb42).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child11).Add(item1);
                var vb44 = obj22;
                var vl22 = obj22;
                ((global::Avalonia.StyledElement)vl22).Name = "closeButton";
				rootObject = vl22;
				ctx.AvaloniaNameScope.Register("closeButton", rootObject);
                ((global::System.ComponentModel.ISupportInitialize)vb44).EndInit();
                ((global::System.ComponentModel.ISupportInitialize)vl17).EndInit();
                ((global::System.ComponentModel.ISupportInitialize)vl15).EndInit();
                // The StackPanel and button grid were closed just above, innermost first. The
                // title TextBlock is added as the DockPanel's last child.
                var vb45 = vl12;
                // Being the last child, the TextBlock takes the space left over under DockPanel's
                // default last-child fill. Its left and center alignment keep the text at the
                // start of that space.
                var vb46 = new global::Avalonia.Controls.TextBlock();
                var obj23 = (global::Avalonia.Controls.TextBlock)vb46;
                ((global::System.ComponentModel.ISupportInitialize)vb46).BeginInit();
                item1 = vb46;
                var Child12 = ((global::Avalonia.Controls.Panel)vb45).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child12).Add(item1);
                var vb47 = obj23;
                var obj24 = (global::Avalonia.Controls.TextBlock)vb47;
                ctx.PushParent(obj24);
                var vl23 = obj24;
                var vl24 = obj24;
                // The text follows the window's Title, and the next binding makes its Foreground
                // follow the window's Foreground.
                var bind9 = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Window.TitleProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.AvaloniaObject)vl24, global::Avalonia.Controls.TextBlock.TextProperty, bind9, (object)null);
                var vl25 = vl23;
                var bind10 = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.AvaloniaObject)vl25, global::Avalonia.Controls.TextBlock.ForegroundProperty, bind10, (object)null);
                ((global::Avalonia.Layout.Layoutable)vl23).Margin = global::Avalonia.Thickness.Parse("3,-1,10,0");
                // The margin set just above is left 3, top -1, right 10, bottom 0, nudging the
                // text one unit up and keeping 10 units clear before the buttons.
                global::Avalonia.Controls.DockPanel.SetDock((global::Avalonia.Controls.Control)vl23, global::Avalonia.Controls.Dock.Top);
                ((global::Avalonia.Layout.Layoutable)vl23).VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center;
                ((global::Avalonia.Layout.Layoutable)vl23).HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Left;
                var vl26 = vl23;
                // IsVisible is bound to HasClientDecorations, so the title text shows only while
                // that window property is true.
                var bind11 = new global::Avalonia.Data.TemplateBinding(global::ModMyFactoryGUI.Controls.WindowBase.HasClientDecorationsProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.AvaloniaObject)vl26, global::Avalonia.Visual.IsVisibleProperty, bind11, (object)null);
                // FontSizeMedium is resolved through the same set, provide, clear sequence as the
                // background resource above, with FontSizeProperty as the target.
                var set3 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension((object)"FontSizeMedium");
                var set4 = ctx;
                ctx.ProvideTargetProperty = global::Avalonia.Controls.TextBlock.FontSizeProperty;
                var val2 = set3.ProvideValue((global::System.IServiceProvider)set4);
                ctx.ProvideTargetProperty = null;
                var bind12 = val2;
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.AvaloniaObject)vl23, global::Avalonia.Controls.TextBlock.FontSizeProperty, bind12, (object)null);
                // The first pop closes the TextBlock. The second, after the TextBlock's EndInit,
                // closes the title bar DockPanel.
                ctx.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)vb47).EndInit();
                ctx.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)vb23).EndInit();
                // vb21 is the two-row grid again, so the content grid is added beside the title
                // bar and placed in row 1.
                var vb48 = vb21;
                // The content grid is not pushed as parent because nothing inside it uses the
                // context.
                var vb49 = new global::Avalonia.Controls.Grid();
                var obj25 = (global::Avalonia.Controls.Grid)vb49;
                ((global::System.ComponentModel.ISupportInitialize)vb49).BeginInit();
                item1 = vb49;
                var Child13 = ((global::Avalonia.Controls.Panel)vb48).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child13).Add(item1);
                var vb50 = obj25;
                var obj26 = (global::Avalonia.Controls.Grid)vb50;
                global::Avalonia.Controls.Grid.SetRow((global::Avalonia.Controls.Control)obj26, 1);
                var vb51 = obj26;
                var vl27 = obj26;
                // The presenter that shows the window's content.
                var vb52 = new global::Avalonia.Controls.Presenters.ContentPresenter();
                var obj27 = (global::Avalonia.Controls.Presenters.ContentPresenter)vb52;
                ((global::System.ComponentModel.ISupportInitialize)vb52).BeginInit();
                item1 = vb52;
                var Child14 = ((global::Avalonia.Controls.Panel)vl27).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child14).Add(item1);
                var vb53 = obj27;
                var vb54 = vb53;
                var vl28 = obj27;
                ((global::Avalonia.StyledElement)vl28).Name = "PART_ContentPresenter";
				rootObject = vl28;
				// The PART_ prefix follows the Avalonia naming convention for template parts a
				// control looks up by name. Renaming this part would break that lookup.
				ctx.AvaloniaNameScope.Register("PART_ContentPresenter", rootObject);
                // The presenter's Content is bound to the templated control's
                // ContentControl.Content, which carries the dialog's page into the template.
                var bind13 = new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.ContentControl.ContentProperty).ProvideValue();
                global::Avalonia.AvaloniaObjectExtensions.Bind((global::Avalonia.AvaloniaObject)vb54, global::Avalonia.Controls.Presenters.ContentPresenter.ContentProperty, bind13, (object)null);
                ((global::Avalonia.Layout.Layoutable)vb54).Margin = global::Avalonia.Thickness.Parse("0");
                ((global::System.ComponentModel.ISupportInitialize)vl28).EndInit();
                ((global::System.ComponentModel.ISupportInitialize)vb51).EndInit();
                // Pops the two-row grid, then the content host, each followed by its EndInit. The
                // current parent then returns to the inner grid for the horizontal grips.
                ctx.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)vb20).EndInit();
                ctx.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)vb16).EndInit();
                // vb14 is the inner grid, so the two horizontal grips sit in its rows 0 and 2
                // rather than in the outer grid.
                var vb55 = vb14;
                // The top grip is 4 high in column 1, spanning columns 1 and 2, and stays in row 0
                // by default. A Transparent background, unlike a null one, lets a panel be
                // hit-tested wherever it has no children.
                var vb56 = new global::Avalonia.Controls.Grid();
                var obj28 = (global::Avalonia.Controls.Grid)vb56;
                ((global::System.ComponentModel.ISupportInitialize)vb56).BeginInit();
                item1 = vb56;
                var Child15 = ((global::Avalonia.Controls.Panel)vb55).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child15).Add(item1);
                var vb57 = obj28;
                var obj29 = (global::Avalonia.Controls.Grid)vb57;
                ctx.PushParent(obj29);
                ((global::Avalonia.Controls.Panel)obj29).Background = (global::Avalonia.Media.IBrush)(object)new global::Avalonia.Media.BrushConverter().ConvertFrom((global::System.ComponentModel.ITypeDescriptorContext)ctx, (global::System.Globalization.CultureInfo)global::System.Globalization.CultureInfo.InvariantCulture, (object)"Transparent");
                global::Avalonia.Controls.Grid.SetColumn((global::Avalonia.Controls.Control)obj29, 1);
                ((global::Avalonia.Layout.Layoutable)obj29).Height = 4.0;
                global::Avalonia.Controls.Grid.SetColumnSpan((global::Avalonia.Controls.Control)obj29, 2);
                var vl29 = obj29;
                ((global::Avalonia.StyledElement)vl29).Name = "topHorizontalGrip";
				rootObject = vl29;
				ctx.AvaloniaNameScope.Register("topHorizontalGrip", rootObject);
                ((global::Avalonia.Input.InputElement)vl29).IsHitTestVisible = false;
                // IsHitTestVisible was set false just above, so the grip takes no pointer input as
                // built. The same false value is applied to every grip in this method.
                ctx.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)vb57)
                .EndInit();
                // The bottom grip matches the top grip except that it is placed in row 2 of the
                // inner grid.
                var vb58 = vb14;
                var vb59 = new global::Avalonia.Controls.Grid();
                var obj30 = (global::Avalonia.Controls.Grid)vb59;
                ((global::System.ComponentModel.ISupportInitialize)vb59).BeginInit();
                item1 = vb59;
                var Child16 = ((global::Avalonia.Controls.Panel)vb58).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child16).Add(item1);
                var vb60 = obj30;
                var obj31 = (global::Avalonia.Controls.Grid)vb60;
                ctx.PushParent(obj31);
                ((global::Avalonia.Controls.Panel)obj31).Background = (global::Avalonia.Media.IBrush)(object)new global::Avalonia.Media.BrushConverter().ConvertFrom((global::System.ComponentModel.ITypeDescriptorContext)ctx, (global::System.Globalization.CultureInfo)global::System.Globalization.CultureInfo.InvariantCulture, (object)"Transparent");
                global::Avalonia.Controls.Grid.SetColumn((global::Avalonia.Controls.Control)obj31, 1);
                ((global::Avalonia.Layout.Layoutable)obj31).Height = 4.0;
                global::Avalonia.Controls.Grid.SetColumnSpan((global::Avalonia.Controls.Control)obj31, 2);
                global::Avalonia.Controls.Grid.SetRow((global::Avalonia.Controls.Control)obj31, 2);
                var vl30 = obj31;
                ((global::Avalonia.StyledElement)vl30).Name = "bottomHorizontalGrip";
				rootObject = vl30;
				ctx.AvaloniaNameScope.Register("bottomHorizontalGrip", rootObject);
                ((global::Avalonia.Input.InputElement)vl30).IsHitTestVisible = false;
                ctx.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)vb60).EndInit();
                // Popping the inner grid and closing it with EndInit makes the outer grid the
                // current parent again. The corner and side grips that follow are added through
                // vb11.
                ctx.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)vb13).EndInit();
                // The corner grips are 4 wide and 10 high. Top-left goes in row 0, column 0, where
                // the Auto row and column size around it.
                var vb61 = vb11;
                var vb62 = new global::Avalonia.Controls.Grid();
                var obj32 = (global::Avalonia.Controls.Grid)vb62;
                ((global::System.ComponentModel.ISupportInitialize)vb62).BeginInit();
                item1 = vb62;
                var Child17 = ((global::Avalonia.Controls.Panel)vb61).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child17).Add(item1);
                var vb63 = obj32;
                var obj33 = (global::Avalonia.Controls.Grid)vb63;
                ctx.PushParent(obj33);
                ((global::Avalonia.Controls.Panel)obj33).Background = (global::Avalonia.Media.IBrush)(object)new global::Avalonia.Media.BrushConverter().ConvertFrom((global::System.ComponentModel.ITypeDescriptorContext)ctx, (global::System.Globalization.CultureInfo)global::System.Globalization.CultureInfo.InvariantCulture, (object)"Transparent");
                ((global::Avalonia.Layout.Layoutable)obj33).Width = 4.0;
                ((global::Avalonia.Layout.Layoutable)obj33).Height = 10.0;
                var vl31 = obj33;
                ((global::Avalonia.StyledElement)vl31).Name = "topLeftGrip";
				rootObject = vl31;
				ctx.AvaloniaNameScope.Register("topLeftGrip", rootObject);
                ((global::Avalonia.Input.InputElement)vl31).IsHitTestVisible = false;
                ctx.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)vb63)
                .EndInit();
                // The left side grip spans outer rows 1 and 2 in column 0, filling the height
                // between the corner grips and taking the star row's share.
                var vb64 = vb11;
                var vb65 = new global::Avalonia.Controls.Grid();
                var obj34 = (global::Avalonia.Controls.Grid)vb65;
                ((global::System.ComponentModel.ISupportInitialize)vb65).BeginInit();
                item1 = vb65;
                var Child18 = ((global::Avalonia.Controls.Panel)vb64).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child18).Add(item1);
                var vb66 = obj34;
                var obj35 = (global::Avalonia.Controls.Grid)vb66;
                ctx.PushParent(obj35);
                ((global::Avalonia.Controls.Panel)obj35).Background = (global::Avalonia.Media.IBrush)(object)new global::Avalonia.Media.BrushConverter().ConvertFrom((global::System.ComponentModel.ITypeDescriptorContext)ctx, (global::System.Globalization.CultureInfo)global::System.Globalization.CultureInfo.InvariantCulture, (object)"Transparent");
                ((global::Avalonia.Layout.Layoutable)obj35).Width = 4.0;
                global::Avalonia.Controls.Grid.SetRow((global::Avalonia.Controls.Control)obj35, 1);
                global::Avalonia.Controls.Grid.SetRowSpan((global::Avalonia.Controls.Control)obj35, 2);
                var vl32 = obj35;
                ((global::Avalonia.StyledElement)vl32).Name = "leftVerticalGrip";
				rootObject = vl32;
				ctx.AvaloniaNameScope.Register("leftVerticalGrip", rootObject);
                ((global::Avalonia.Input.InputElement)vl32).IsHitTestVisible = false;
                ctx.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)vb66)
                .EndInit();
                // The bottom-left corner grip sits in row 4, the last Auto row, in column 0.
                var vb67 = vb11;
                var vb68 = new global::Avalonia.Controls.Grid();
                var obj36 = (global::Avalonia.Controls.Grid)vb68;
                ((global::System.ComponentModel.ISupportInitialize)vb68).BeginInit();
                item1 = vb68;
                var Child19 = ((global::Avalonia.Controls.Panel)vb67).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child19).Add(item1);
                var vb69 = obj36;
                var obj37 = (global::Avalonia.Controls.Grid)vb69;
                ctx.PushParent(obj37);
                ((global::Avalonia.Controls.Panel)obj37).Background = (global::Avalonia.Media.IBrush)(object)new global::Avalonia.Media.BrushConverter().ConvertFrom((global::System.ComponentModel.ITypeDescriptorContext)ctx, (global::System.Globalization.CultureInfo)global::System.Globalization.CultureInfo.InvariantCulture, (object)"Transparent");
                ((global::Avalonia.Layout.Layoutable)obj37).Width = 4.0;
                ((global::Avalonia.Layout.Layoutable)obj37).Height = 10.0;
                global::Avalonia.Controls.Grid.SetRow((global::Avalonia.Controls.Control)obj37, 4);
                var vl33 = obj37;
                ((global::Avalonia.StyledElement)vl33).Name = "bottomLeftGrip";
				rootObject = vl33;
				ctx.AvaloniaNameScope.Register("bottomLeftGrip", rootObject);
                ((global::Avalonia.Input.InputElement)vl33).IsHitTestVisible = false;
                ctx.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)vb69)
                .EndInit();
                // The top-right corner grip mirrors top-left in column 2 of row 0.
                var vb70 = vb11;
                var vb71 = new global::Avalonia.Controls.Grid();
                var obj38 = (global::Avalonia.Controls.Grid)vb71;
                ((global::System.ComponentModel.ISupportInitialize)vb71).BeginInit();
                item1 = vb71;
                var Child20 = ((global::Avalonia.Controls.Panel)vb70).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child20).Add(item1);
                var vb72 = obj38;
                var obj39 = (global::Avalonia.Controls.Grid)vb72;
                ctx.PushParent(obj39);
                ((global::Avalonia.Controls.Panel)obj39).Background = (global::Avalonia.Media.IBrush)(object)new global::Avalonia.Media.BrushConverter().ConvertFrom((global::System.ComponentModel.ITypeDescriptorContext)ctx, (global::System.Globalization.CultureInfo)global::System.Globalization.CultureInfo.InvariantCulture, (object)"Transparent");
                ((global::Avalonia.Layout.Layoutable)obj39).Width = 4.0;
                ((global::Avalonia.Layout.Layoutable)obj39).Height = 10.0;
                global::Avalonia.Controls.Grid.SetColumn((global::Avalonia.Controls.Control)obj39, 2);
                var vl34 = obj39;
                ((global::Avalonia.StyledElement)vl34).Name = "topRightGrip";
				rootObject = vl34;
				ctx.AvaloniaNameScope.Register("topRightGrip", rootObject);
                ((global::Avalonia.Input.InputElement)vl34).IsHitTestVisible = false;
                ctx.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)vb72)
                .EndInit();
                // The right side grip spans rows 1 and 2 in column 2, mirroring the left side
                // grip.
                var vb73 = vb11;
                var vb74 = new global::Avalonia.Controls.Grid();
                var obj40 = (global::Avalonia.Controls.Grid)vb74;
                ((global::System.ComponentModel.ISupportInitialize)vb74).BeginInit();
                item1 = vb74;
                var Child21 = ((global::Avalonia.Controls.Panel)vb73).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child21).Add(item1);
                var vb75 = obj40;
                var obj41 = (global::Avalonia.Controls.Grid)vb75;
                ctx.PushParent(obj41);
                ((global::Avalonia.Controls.Panel)obj41).Background = (global::Avalonia.Media.IBrush)(object)new global::Avalonia.Media.BrushConverter().ConvertFrom((global::System.ComponentModel.ITypeDescriptorContext)ctx, (global::System.Globalization.CultureInfo)global::System.Globalization.CultureInfo.InvariantCulture, (object)"Transparent");
                ((global::Avalonia.Layout.Layoutable)obj41).Width = 4.0;
                global::Avalonia.Controls.Grid.SetRow((global::Avalonia.Controls.Control)obj41, 1);
                global::Avalonia.Controls.Grid.SetRowSpan((global::Avalonia.Controls.Control)obj41, 2);
                global::Avalonia.Controls.Grid.SetColumn((global::Avalonia.Controls.Control)obj41, 2);
                var vl35 = obj41;
                ((global::Avalonia.StyledElement)vl35).Name = "rightVerticalGrip";
				rootObject = vl35;
				ctx.AvaloniaNameScope.Register("rightVerticalGrip", rootObject);
                ((global::Avalonia.Input.InputElement)vl35).IsHitTestVisible = false;
                ctx.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)vb75)
                .EndInit();
                // The bottom-right corner grip sits in row 4, column 2, completing the six grips
                // in the outer grid.
                var vb76 = vb11;
                var vb77 = new global::Avalonia.Controls.Grid();
                var obj42 = (global::Avalonia.Controls.Grid)vb77;
                ((global::System.ComponentModel.ISupportInitialize)vb77).BeginInit();
                item1 = vb77;
                var Child22 = ((global::Avalonia.Controls.Panel)vb76).Children;
                ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(object)Child22).Add(item1);
                var vb78 = obj42;
                var obj43 = (global::Avalonia.Controls.Grid)vb78;
                ctx.PushParent(obj43);
                ((global::Avalonia.Controls.Panel)obj43).Background = (global::Avalonia.Media.IBrush)(object)new global::Avalonia.Media.BrushConverter().ConvertFrom((global::System.ComponentModel.ITypeDescriptorContext)ctx, (global::System.Globalization.CultureInfo)global::System.Globalization.CultureInfo.InvariantCulture, (object)"Transparent");
                ((global::Avalonia.Layout.Layoutable)obj43).Width = 4.0;
                ((global::Avalonia.Layout.Layoutable)obj43).Height = 10.0;
                global::Avalonia.Controls.Grid.SetRow((global::Avalonia.Controls.Control)obj43, 4);
                global::Avalonia.Controls.Grid.SetColumn((global::Avalonia.Controls.Control)obj43, 2);
                var vl36 = obj43;
                ((global::Avalonia.StyledElement)vl36).Name = "bottomRightGrip";
				rootObject = vl36;
				ctx.AvaloniaNameScope.Register("bottomRightGrip", rootObject);
                ((global::Avalonia.Input.InputElement)vl36).IsHitTestVisible = false;
                ctx.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)vb78)
                .EndInit();
                // The last three pops unwind the outer grid, the VisualLayerManager and the
                // Border, each followed by its EndInit. This closes initialization from the inside
                // out.
                ctx.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)vb10).EndInit();
                ctx.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)vb5).EndInit();
                ctx.PopParent();
                ((global::System.ComponentModel.ISupportInitialize)vb2).EndInit();
                // The Border is returned only after every EndInit has run, so the caller receives
                // a fully initialized tree.
                return vb1;
			}
		}
	}
}
