using System;
using System.ComponentModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    partial class BaseDarkTheme
    {
        /// <summary>
        /// The template puts an 18×18 ring with two overlaid marks in column 0 and the content in
        /// column 1.
        /// </summary>
        class RadioButtonTemplate {
            public static object Build(IServiceProvider rootServiceProvider)
            {
                // Resources and relative URIs in this template resolve against RadioButton.xaml.
                var context = new XamlIlContext.Context<Styles>(rootServiceProvider, new object[] { RadioButtonNamespaceInfo.Singleton }, "avares://ModMyFactoryGUI/Assets/Styles/RadioButton.xaml");
                // The root Styles is taken from the provider only when a provider is given and it
                // offers a root object.
                if (rootServiceProvider != null)
                {
                    var service = rootServiceProvider.GetService(typeof(IRootObjectProvider));
                    if (service != null)
                        context.RootObject = (Styles)((IRootObjectProvider)service).RootObject;
                }

                var grid = new Grid();
                context.IntermediateRoot = grid;
                ((ISupportInitialize)grid).BeginInit();
                // Each PushParent is matched by a PopParent in reverse order. A missing pop leaves
                // later resource lookups with the wrong parent.
                context.PushParent(grid);
                grid.ColumnDefinitions = ColumnDefinitions.Parse("Auto,*");
                grid.Bind(Panel.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty).ProvideValue());

                var panel = new Panel();
                ((ISupportInitialize)panel).BeginInit();
                grid.Children.Add(panel);
                context.PushParent(panel);
                // This leaves two units above and below the ring and none at the sides.
                panel.Margin = Thickness.Parse("0,2");
                // Top alignment keeps the ring level with the first line when the content is
                // taller than the ring.
                panel.VerticalAlignment = VerticalAlignment.Top;

                var border = new Ellipse();
                ((ISupportInitialize)border).BeginInit();
                panel.Children.Add(border);
                border.Name = "border";
                context.AvaloniaNameScope.Register("border", border);
                border.Bind(Shape.StrokeProperty, new TemplateBinding(TemplatedControl.BorderBrushProperty).ProvideValue());
                border.StrokeThickness = 1.25;
                border.Width = 18;
                border.Height = 18;
                border.VerticalAlignment = VerticalAlignment.Center;
                ((ISupportInitialize)border).EndInit();

                // The marks are added after the ring, so they draw on top of it. indeterminateMark
                // is added last and draws over checkMark.
                AddMark(context, panel, "checkMark", "ThemeAccentBrush4");
                AddMark(context, panel, "indeterminateMark", "ThemeAccentBrush2");

                context.PopParent();
                ((ISupportInitialize)panel).EndInit();

                var presenter = new ContentPresenter();
                ((ISupportInitialize)presenter).BeginInit();
                grid.Children.Add(presenter);
                presenter.Name = "PART_ContentPresenter";
                context.AvaloniaNameScope.Register("PART_ContentPresenter", presenter);
                presenter.Bind(ContentPresenter.ContentTemplateProperty, new TemplateBinding(ContentControl.ContentTemplateProperty).ProvideValue());
                presenter.Bind(ContentPresenter.ContentProperty, new TemplateBinding(ContentControl.ContentProperty).ProvideValue());
                presenter.Margin = Thickness.Parse("4,0,0,0");
                presenter.VerticalAlignment = VerticalAlignment.Center;
                // The content sits in the star column. The Auto column sizes to the panel, 18 wide
                // from the ring.
                Grid.SetColumn(presenter, 1);
                ((ISupportInitialize)presenter).EndInit();

                context.PopParent();
                ((ISupportInitialize)grid).EndInit();
                return grid;
            }

            private static void AddMark(XamlIlContext.Context<Styles> context, Panel panel, string name, string resourceKey)
            {
                var mark = new Ellipse();
                ((ISupportInitialize)mark).BeginInit();
                panel.Children.Add(mark);
                context.PushParent(mark);
                mark.Name = name;
                context.AvaloniaNameScope.Register(name, mark);

                var resource = new DynamicResourceExtension(resourceKey);
                // The target property is set only while the resource is provided and is cleared
                // after, so later extensions on this context do not see Fill.
                context.ProvideTargetProperty = Shape.FillProperty;
                var fill = resource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                mark.Bind(Shape.FillProperty, fill);

                // Centred in the 18×18 ring, a 10×10 mark leaves 4 on each side.
                mark.Width = 10;
                mark.Height = 10;
                mark.Stretch = Stretch.Uniform;
                // Layout rounding is off for the marks only, so their position is not snapped to
                // whole pixels.
                mark.UseLayoutRounding = false;
                mark.HorizontalAlignment = HorizontalAlignment.Center;
                mark.VerticalAlignment = VerticalAlignment.Center;
                context.PopParent();
                ((ISupportInitialize)mark).EndInit();
            }
        }
    }
}
