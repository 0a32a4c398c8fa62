/*
 * Builds the vector icons for window caption buttons: minimise, maximise, restore and close. Each
 * nested class has a static Build that returns a new shape tree on every call, so instances are
 * not shared between buttons. Every brush is bound through DynamicResourceExtension, so icons
 * repaint when the theme's foreground or background brush resource changes.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    internal partial class BaseDarkTheme
    {
        private class MinimiseIconTemplate
        {
            public static object Build(IServiceProvider serviceProvider)
            {
                // A 10x1 bar; its 15 and 14 side margins make the laid-out slot 39 wide, against
                // 38 for the 10-wide square icons with 14 on each side.
                var rectangle = new Rectangle
                {
                    Height = 1,
                    Width = 10,
                    Margin = Thickness.Parse("15,0,14,0")
                };
                // Binding to the resource key rather than assigning a brush keeps the bar in step
                // with later theme changes.
                rectangle.Bind(Shape.FillProperty, new DynamicResourceExtension("ThemeForegroundBrush"));
                return rectangle;
            }
        }

        private class MaximiseIconTemplate
        {
            public static object Build(IServiceProvider serviceProvider)
            {
                var panel = new Panel
                {
                    Margin = Thickness.Parse("14,0"),
                    Height = 10,
                    Width = 10
                };

                // No size is set, so the rectangle stretches to the panel's 10x10 and draws as an
                // outlined square.
                var rectangle = new Rectangle
                {
                    StrokeThickness = 1
                };
                rectangle.Bind(Shape.StrokeProperty, new DynamicResourceExtension("ThemeForegroundBrush"));
                panel.Children.Add(rectangle);

                return panel;
            }
        }

        private class RestoreIconTemplate
        {
            public static object Build(IServiceProvider serviceProvider)
            {
                var panel = new Panel
                {
                    Margin = Thickness.Parse("14,0"),
                    Height = 10,
                    Width = 10
                };

                // The back rectangle loses 2 on the left and bottom, placing an 8x8 box in the
                // top-right corner.
                var backRectangle = new Rectangle
                {
                    StrokeThickness = 1,
                    Margin = Thickness.Parse("2,0,0,2")
                };
                backRectangle.Bind(Shape.StrokeProperty, new DynamicResourceExtension("ThemeForegroundBrush"));
                panel.Children.Add(backRectangle);

                // The front box sits bottom-left. It is added after the back box, so it draws on
                // top, and its background fill hides the back box's overlapping strokes. Reversing
                // the order would show both outlines crossing.
                var frontRectangle = new Rectangle
                {
                    StrokeThickness = 1,
                    Margin = Thickness.Parse("0,2,2,0")
                };
                frontRectangle.Bind(Shape.StrokeProperty, new DynamicResourceExtension("ThemeForegroundBrush"));
                frontRectangle.Bind(Shape.FillProperty, new DynamicResourceExtension("ThemeBackgroundBrush"));
                panel.Children.Add(frontRectangle);

                return panel;
            }
        }

        private class CloseIconTemplate
        {
            public static object Build(IServiceProvider serviceProvider)
            {
                // Unlike the other icons, this panel has no size; each path sets its own 10x10.
                var panel = new Panel
                {
                    Margin = Thickness.Parse("14,0")
                };

                // The relative move and implicit line give one segment of about 3.14 by 3.24 going
                // down-right. UniformToFill scales it to the 10x10 box, so the large 244.77 offset
                // does not matter.
                var firstPath = new Path
                {
                    Stretch = Stretch.UniformToFill,
                    UseLayoutRounding = true,
                    StrokeThickness = 1.1,
                    Height = 10,
                    Width = 10,
                    Data = Geometry.Parse("m 0.66221333 244.76984 3.14041897 3.24064")
                };
                firstPath.Bind(Shape.StrokeProperty, new DynamicResourceExtension("ThemeForegroundBrush"));
                panel.Children.Add(firstPath);

                // The negative x step makes this segment run down-left, crossing the first to form
                // an X.
                var secondPath = new Path
                {
                    Stretch = Stretch.UniformToFill,
                    UseLayoutRounding = true,
                    StrokeThickness = 1.1,
                    Height = 10,
                    Width = 10,
                    Data = Geometry.Parse("m 3.8360394 244.76984 -3.20723507 3.24064")
                };
                secondPath.Bind(Shape.StrokeProperty, new DynamicResourceExtension("ThemeForegroundBrush"));
                panel.Children.Add(secondPath);

                return panel;
            }
        }
    }
}
