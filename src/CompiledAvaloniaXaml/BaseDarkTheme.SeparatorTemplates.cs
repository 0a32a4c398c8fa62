using System;
using Avalonia;
using Avalonia.Controls.Shapes;
using Avalonia.Markup.Xaml.MarkupExtensions;

namespace CompiledAvaloniaXaml
{
    internal partial class BaseDarkTheme
    {
        /// <summary>
        /// A separator in a menu: a horizontal line one pixel high.
        /// </summary>
        private class MenuSeparatorTemplate
        {
            public static object Build(IServiceProvider serviceProvider)
            {
                var rectangle = new Rectangle { Margin = Thickness.Parse("2,1"), Height = 1 };
                rectangle.Bind(Shape.FillProperty, new DynamicResourceExtension("ThemeBorderLowBrush"));
                return rectangle;
            }
        }

        /// <summary>
        /// A separator in a toolbar: a vertical line one pixel wide.
        /// </summary>
        private class ToolbarSeparatorTemplate
        {
            public static object Build(IServiceProvider serviceProvider)
            {
                var rectangle = new Rectangle { Margin = Thickness.Parse("4,2"), Width = 1 };
                rectangle.Bind(Shape.FillProperty, new DynamicResourceExtension("ThemeBorderMidBrush"));
                return rectangle;
            }
        }
    }
}
