using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using Avalonia.Styling;
using System;
using System.ComponentModel;

namespace CompiledAvaloniaXaml
{
    partial class BaseDarkTheme
    {
        private class ListBoxItemTemplate
        {
            public static object Build(IServiceProvider prov)
            {
                INameScope nameScope = prov?.GetService(typeof(INameScope)) as INameScope;

                Border border = new Border();
                ((ISupportInitialize)border).BeginInit();
                IBinding binding = new TemplateBinding(TemplatedControl.BackgroundProperty);
                border.Bind(Border.BackgroundProperty, binding);
                binding = new TemplateBinding(TemplatedControl.BorderBrushProperty);
                border.Bind(Border.BorderBrushProperty, binding);
                binding = new TemplateBinding(TemplatedControl.BorderThicknessProperty);
                border.Bind(Border.BorderThicknessProperty, binding);
                binding = new TemplateBinding(TemplatedControl.PaddingProperty);
                border.Bind(Decorator.PaddingProperty, binding);

                ContentPresenter contentPresenter = new ContentPresenter();
                ((ISupportInitialize)contentPresenter).BeginInit();
                border.Child = contentPresenter;
                contentPresenter.Name = "PART_ContentPresenter";
                nameScope?.Register("PART_ContentPresenter", contentPresenter);
                contentPresenter.Background = Brush.Parse("Transparent");
                binding = new TemplateBinding(ContentControl.ContentProperty);
                contentPresenter.Bind(ContentPresenter.ContentProperty, binding);
                binding = new TemplateBinding(ContentControl.ContentTemplateProperty);
                contentPresenter.Bind(ContentPresenter.ContentTemplateProperty, binding);
                binding = new TemplateBinding(ContentControl.VerticalContentAlignmentProperty);
                contentPresenter.Bind(ContentPresenter.VerticalContentAlignmentProperty, binding);
                binding = new TemplateBinding(ContentControl.HorizontalContentAlignmentProperty);
                contentPresenter.Bind(ContentPresenter.HorizontalContentAlignmentProperty, binding);
                ((ISupportInitialize)contentPresenter).EndInit();

                ((ISupportInitialize)border).EndInit();
                return border;
            }
        }

        private class LoadingAnimationTemplate
        {
            public static object Build(IServiceProvider prov)
            {
                INameScope nameScope = prov?.GetService(typeof(INameScope)) as INameScope;

                Canvas canvas = new Canvas();
                ((ISupportInitialize)canvas).BeginInit();
                canvas.Name = "PART_DotCanvas";
                nameScope?.Register("PART_DotCanvas", canvas);
                canvas.UseLayoutRounding = false;

                Style ellipseStyle = new Style();
                ellipseStyle.Selector = Selectors.OfType(null, typeof(Ellipse));
                Setter fillSetter = new Setter();
                fillSetter.Property = Shape.FillProperty;
                fillSetter.Value = new DynamicResourceExtension("ThemeBorderMidBrush");
                ellipseStyle.Setters.Add(fillSetter);
                canvas.Styles.Add(ellipseStyle);

                ((ISupportInitialize)canvas).EndInit();
                return canvas;
            }
        }
    }
}
