/*
 * Builds the visual tree of a window template for a dark theme in which the window draws its own
 * decorations. The tree has a root border bound to the window's border and background, a title bar
 * with icon, custom title content, caption buttons and title text, a presenter for the window's
 * content, and thin transparent resize grips around the edges. Build creates each element, places
 * it in grid cells and binds properties to the templated window through TemplateBinding, so they
 * track the window's values. Elements that need to be found by name are registered through Named
 * in the name scope taken from the service provider. Decoration visibility follows
 * HasClientDecorations, and whether the grips take pointer input follows CanResize.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using Avalonia.Styling;
using ModMyFactoryGUI.Controls;
using WindowBase = ModMyFactoryGUI.Controls.WindowBase;

namespace CompiledAvaloniaXaml
{
    internal partial class BaseDarkTheme
    {
        /// <summary>
        /// Keeps no fields, so each call to Build returns a new, separate tree of elements.
        /// </summary>
        private class WindowTemplate
        {
            /// <summary>
            /// Sets the element's Name and, only when a scope exists, registers it under that same
            /// name. It returns the element so a call can wrap a constructor inline, as with the
            /// title bar. All fourteen names used in Build are distinct, so no name is registered
            /// twice in one scope.
            /// </summary>
            private static T Named<T>(T element, string name, INameScope nameScope) where T : StyledElement
            {
                element.Name = name;
                nameScope?.Register(name, element);
                return element;
            }

            public static object Build(IServiceProvider serviceProvider)
            {
                // The as-cast and null-conditional call give a null scope when the provider is
                // null or offers no INameScope; Named then sets names without registering them.
                var nameScope = serviceProvider?.GetService(typeof(INameScope)) as INameScope;

                // This border is the root that Build returns, and every other element hangs below
                // it.
                var border = new Border();
                border.Bind(Border.BorderThicknessProperty, new TemplateBinding(TemplatedControl.BorderThicknessProperty).ProvideValue());
                border.Bind(Border.BorderBrushProperty, new TemplateBinding(TemplatedControl.BorderBrushProperty).ProvideValue());
                border.Bind(Border.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty).ProvideValue());
                border.Padding = new Thickness(0);

                // Sits between the border and the layout grid to provide the adorner and overlay
                // layers for everything inside the window.
                var layerManager = new VisualLayerManager();
                border.Child = layerManager;

                // The three columns hold the left grips (0), the central inner grid (1) and the
                // right grips (2), and the Auto columns size to the 4-wide grips. In the rows, the
                // top corners use row 0, the side grips span rows 1–2 and the bottom corners use
                // row 4.
                var outerGrid = new Grid
                {
                    ColumnDefinitions = ColumnDefinitions.Parse("Auto, *, Auto"),
                    RowDefinitions = RowDefinitions.Parse("Auto,Auto,*,Auto,Auto"),
                    Background = Brushes.Transparent,
                };
                layerManager.Child = outerGrid;

                // Central column holding the title bar, content and top/bottom grips
                var innerGrid = new Grid
                {
                    Margin = new Thickness(-4),
                    RowDefinitions = RowDefinitions.Parse("Auto * Auto"),
                    ColumnDefinitions = ColumnDefinitions.Parse("Auto,Auto,*,Auto,Auto"),
                };
                // Spanning all five rows of column 1 lets the central grid fill the full height
                // between the left and right grip columns. Its -4 margin extends it 4 units past
                // that cell on every side.
                Grid.SetRow(innerGrid, 0);
                Grid.SetRowSpan(innerGrid, 5);
                Grid.SetColumn(innerGrid, 1);
                outerGrid.Children.Add(innerGrid);

                // Occupies the star row (1) of the inner grid, between the top and bottom grip
                // rows, and spans all five of its columns. Its background is bound again to the
                // window's background, so the content area is painted even where the inner grid's
                // margin reaches past the border.
                var backgroundGrid = new Grid { Margin = new Thickness(0) };
                Grid.SetRow(backgroundGrid, 1);
                Grid.SetColumn(backgroundGrid, 0);
                Grid.SetColumnSpan(backgroundGrid, 5);
                backgroundGrid.Bind(Panel.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty).ProvideValue());
                innerGrid.Children.Add(backgroundGrid);

                // The Auto row sizes to the title bar, and the star row gives the remaining height
                // to the window content.
                var layoutGrid = new Grid { RowDefinitions = RowDefinitions.Parse("Auto, *") };
                backgroundGrid.Children.Add(layoutGrid);

                // Title bar
                var titlebar = Named(new DockPanel(), "titlebar", nameScope);
                // The title bar takes row 0 of the layout grid by default. Its transparent
                // background lets the empty parts of the bar still receive pointer input.
                titlebar.Margin = new Thickness(0);
                titlebar.Background = Brushes.Transparent;
                layoutGrid.Children.Add(titlebar);

                var icon = new Image();
                titlebar.Children.Add(icon);
                // The converter turns the window's Icon value into something Image can show as its
                // Source, and the 24×24 size with UniformToFill crops rather than distorts it.
                icon.Bind(Image.SourceProperty, new TemplateBinding(Window.IconProperty)
                {
                    Converter = IconImageConverter.Converter
                }.ProvideValue());
                Named(icon, "icon", nameScope);
                icon.Height = 24d;
                icon.Width = 24d;
                icon.Margin = new Thickness(7, 5);
                icon.Stretch = Stretch.UniformToFill;
                DockPanel.SetDock(icon, Dock.Left);
                // Hides the icon when the window is not drawing its own decorations.
                icon.Bind(Visual.IsVisibleProperty, new TemplateBinding(WindowBase.HasClientDecorationsProperty).ProvideValue());

                var titleBarContent = new ContentControl();
                titlebar.Children.Add(titleBarContent);
                Grid.SetColumnSpan(titleBarContent, 1);
                // Shows whatever the window supplies as TitleBarContent, docked left just after
                // the icon.
                titleBarContent.Bind(ContentControl.ContentProperty, new TemplateBinding(WindowBase.TitleBarContentProperty).ProvideValue());
                titleBarContent.Margin = new Thickness(0);
                DockPanel.SetDock(titleBarContent, Dock.Left);
                // Using a dynamic resource means the background updates when the
                // ThemeBackgroundBrush resource is replaced at runtime.
                titleBarContent.Bind(TemplatedControl.BackgroundProperty, new DynamicResourceExtension("ThemeBackgroundBrush"));

                var buttonArea = new Grid();
                titlebar.Children.Add(buttonArea);
                DockPanel.SetDock(buttonArea, Dock.Right);
                buttonArea.HorizontalAlignment = HorizontalAlignment.Right;
                buttonArea.Margin = new Thickness(0);
                // Hides the caption buttons unless the window draws its own decorations.
                buttonArea.Bind(Visual.IsVisibleProperty, new TemplateBinding(WindowBase.HasClientDecorationsProperty)
                {
                    Mode = BindingMode.TwoWay,
                }.ProvideValue());

                // Styles added to buttonArea apply only to buttons inside it. They make the
                // buttons flat and borderless, and the MinWidth of 1 lets a caption button shrink
                // to its content.
                var buttonStyle = new Style
                {
                    Selector = Selectors.OfType(null, typeof(Button)),
                };
                buttonStyle.Setters.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(0)));
                buttonStyle.Setters.Add(new Setter(TemplatedControl.BackgroundProperty, Brushes.Transparent));
                buttonStyle.Setters.Add(new Setter(TemplatedControl.FontWeightProperty, FontWeight.SemiBold));
                buttonStyle.Setters.Add(new Setter(Layoutable.MinWidthProperty, 1d));
                buttonArea.Styles.Add(buttonStyle);

                // The selector reaches into each hovered button's template and targets its
                // ContentPresenter. The accent brush therefore replaces the background that the
                // presenter paints, not the Button's own Background, which stays transparent.
                var pointerOverStyle = new Style
                {
                    Selector = Selectors.OfType(null, typeof(Button)).Class(":pointerover").Template().OfType(typeof(ContentPresenter)),
                };
                pointerOverStyle.Setters.Add(new Setter(ContentPresenter.BackgroundProperty, new DynamicResourceExtension("ThemeAccentBrush2")));
                pointerOverStyle.Setters.Add(new Setter(ContentPresenter.BorderThicknessProperty, new Thickness(0)));
                buttonArea.Styles.Add(pointerOverStyle);

                // Added after the pointer-over style, so while a button is both hovered and
                // pressed, this style takes precedence and shows ThemeAccentBrush4.
                var pressedStyle = new Style
                {
                    Selector = Selectors.OfType(null, typeof(Button)).Class(":pressed").Template().OfType(typeof(ContentPresenter)),
                };
                pressedStyle.Setters.Add(new Setter(ContentPresenter.BackgroundProperty, new DynamicResourceExtension("ThemeAccentBrush4")));
                pressedStyle.Setters.Add(new Setter(ContentPresenter.BorderThicknessProperty, new Thickness(0)));
                buttonArea.Styles.Add(pressedStyle);

                var buttonPanel = new StackPanel { Orientation = Orientation.Horizontal };
                buttonArea.Children.Add(buttonPanel);

                // The caption buttons get no content or handlers here; they are named so they can
                // be found through the name scope.
                var minimiseButton = new Button();
                buttonPanel.Children.Add(minimiseButton);
                minimiseButton.Background = Brushes.Transparent;
                minimiseButton.BorderThickness = new Thickness(0);
                Named(minimiseButton, "minimiseButton", nameScope);

                var restoreButton = new Button();
                buttonPanel.Children.Add(restoreButton);
                restoreButton.Background = Brushes.Transparent;
                restoreButton.BorderThickness = new Thickness(0);
                Named(restoreButton, "restoreButton", nameScope);
                // The restore button shows only while the window can be resized; the minimise and
                // close buttons have no such binding.
                restoreButton.Bind(Visual.IsVisibleProperty, new TemplateBinding(Window.CanResizeProperty).ProvideValue());

                var closeButton = new Button();
                buttonPanel.Children.Add(closeButton);
                closeButton.Background = Brushes.Transparent;
                closeButton.BorderThickness = new Thickness(0);
                Named(closeButton, "closeButton", nameScope);

                // As the last child of the DockPanel, the title fills whatever space is left after
                // the icon, custom content and buttons have docked, because LastChildFill defaults
                // to true. Children dock in the order they are added, so moving this earlier would
                // change the layout.
                var title = new TextBlock();
                titlebar.Children.Add(title);
                title.Bind(TextBlock.TextProperty, new TemplateBinding(Window.TitleProperty).ProvideValue());
                title.Bind(TextBlock.ForegroundProperty, new TemplateBinding(TemplatedControl.ForegroundProperty).ProvideValue());
                // The -1 top margin nudges the text up by one unit, and the right margin of 10
                // keeps it clear of the caption buttons.
                title.Margin = new Thickness(3, -1, 10, 0);
                DockPanel.SetDock(title, Dock.Top);
                title.VerticalAlignment = VerticalAlignment.Center;
                title.HorizontalAlignment = HorizontalAlignment.Left;
                title.Bind(Visual.IsVisibleProperty, new TemplateBinding(WindowBase.HasClientDecorationsProperty).ProvideValue());
                title.Bind(TextBlock.FontSizeProperty, new DynamicResourceExtension("FontSizeMedium"));

                // Window content
                var contentGrid = new Grid();
                // Row 1 is the star row of the layout grid, so the content takes all the height
                // below the title bar.
                layoutGrid.Children.Add(contentGrid);
                Grid.SetRow(contentGrid, 1);

                var contentPresenter = new ContentPresenter();
                contentGrid.Children.Add(contentPresenter);
                // PART_ContentPresenter is the name Avalonia's content controls look for in their
                // template to host their Content, so renaming it would leave the window content
                // unhosted.
                Named(contentPresenter, "PART_ContentPresenter", nameScope);
                contentPresenter.Bind(ContentPresenter.ContentProperty, new TemplateBinding(ContentControl.ContentProperty).ProvideValue());
                contentPresenter.Margin = new Thickness(0);

                // Top and bottom resize grips
                var topLeftSpacer = new Grid
                {
                    Background = Brushes.Transparent,
                    Width = 10d,
                    Height = 4d,
                };
                // The corner spacers (10×4) fill the inner grid's outer columns beside the top and
                // bottom grips. They have no cursor or name, so they only reserve space.
                innerGrid.Children.Add(topLeftSpacer);

                // Transparent rather than null backgrounds make these otherwise empty grids
                // hit-testable, which a grip needs to catch the pointer.
                var topHorizontalGrip = new Grid { Background = Brushes.Transparent };
                innerGrid.Children.Add(topHorizontalGrip);
                Grid.SetColumn(topHorizontalGrip, 1);
                topHorizontalGrip.Height = 4d;
                // Spans inner columns 1–2 and sits in row 0, so it runs along the top edge between
                // the corner spacers.
                Grid.SetColumnSpan(topHorizontalGrip, 2);
                topHorizontalGrip.Cursor = Cursor.Parse("SizeNorthSouth");
                Named(topHorizontalGrip, "topHorizontalGrip", nameScope);
                // When CanResize is false, the grip stops taking pointer input and presses pass
                // through to whatever lies beneath.
                topHorizontalGrip.Bind(InputElement.IsHitTestVisibleProperty, new TemplateBinding(Window.CanResizeProperty).ProvideValue());

                var topRightSpacer = new Grid
                {
                    Background = Brushes.Transparent,
                    Width = 10d,
                    Height = 4d,
                };
                innerGrid.Children.Add(topRightSpacer);
                Grid.SetColumn(topRightSpacer, 4);

                var bottomLeftSpacer = new Grid
                {
                    Background = Brushes.Transparent,
                    Width = 10d,
                    Height = 4d,
                };
                innerGrid.Children.Add(bottomLeftSpacer);
                Grid.SetRow(bottomLeftSpacer, 2);

                var bottomHorizontalGrip = new Grid { Background = Brushes.Transparent };
                innerGrid.Children.Add(bottomHorizontalGrip);
                Grid.SetColumn(bottomHorizontalGrip, 1);
                bottomHorizontalGrip.Height = 4d;
                Grid.SetColumnSpan(bottomHorizontalGrip, 2);
                // Row 2 is the inner grid's bottom Auto row, which mirrors the top grip along the
                // bottom edge.
                Grid.SetRow(bottomHorizontalGrip, 2);
                bottomHorizontalGrip.Cursor = Cursor.Parse("SizeNorthSouth");
                Named(bottomHorizontalGrip, "bottomHorizontalGrip", nameScope);
                bottomHorizontalGrip.Bind(InputElement.IsHitTestVisibleProperty, new TemplateBinding(Window.CanResizeProperty).ProvideValue());

                var bottomRightSpacer = new Grid
                {
                    Background = Brushes.Transparent,
                    Width = 10d,
                    Height = 4d,
                };
                innerGrid.Children.Add(bottomRightSpacer);
                Grid.SetColumn(bottomRightSpacer, 4);
                Grid.SetRow(bottomRightSpacer, 2);

                // Side and corner resize grips
                var topLeftGrip = new Grid
                {
                    Background = Brushes.Transparent,
                    Width = 4d,
                    Height = 10d,
                };
                // The corner grips are 4 wide and 10 tall, so they fit the 4-wide Auto grip
                // columns. With no row or column set, this one sits at row 0, column 0 of the
                // outer grid.
                outerGrid.Children.Add(topLeftGrip);
                topLeftGrip.Cursor = Cursor.Parse("TopLeftCorner");
                Named(topLeftGrip, "topLeftGrip", nameScope);
                topLeftGrip.Bind(InputElement.IsHitTestVisibleProperty, new TemplateBinding(Window.CanResizeProperty).ProvideValue());

                var leftVerticalGrip = new Grid
                {
                    Background = Brushes.Transparent,
                    Width = 4d,
                };
                outerGrid.Children.Add(leftVerticalGrip);
                Grid.SetRow(leftVerticalGrip, 1);
                // Spans outer rows 1–2 on the left edge, between the two left corner grips.
                Grid.SetRowSpan(leftVerticalGrip, 2);
                leftVerticalGrip.Cursor = Cursor.Parse("SizeWestEast");
                Named(leftVerticalGrip, "leftVerticalGrip", nameScope);
                leftVerticalGrip.Bind(InputElement.IsHitTestVisibleProperty, new TemplateBinding(Window.CanResizeProperty).ProvideValue());

                var bottomLeftGrip = new Grid
                {
                    Background = Brushes.Transparent,
                    Width = 4d,
                    Height = 10d,
                };
                outerGrid.Children.Add(bottomLeftGrip);
                // Row 4 is the last outer row, which puts this grip at the bottom-left corner.
                Grid.SetRow(bottomLeftGrip, 4);
                bottomLeftGrip.Cursor = Cursor.Parse("BottomLeftCorner");
                Named(bottomLeftGrip, "bottomLeftGrip", nameScope);
                bottomLeftGrip.Bind(InputElement.IsHitTestVisibleProperty, new TemplateBinding(Window.CanResizeProperty).ProvideValue());

                var topRightGrip = new Grid
                {
                    Background = Brushes.Transparent,
                    Width = 4d,
                    Height = 10d,
                };
                outerGrid.Children.Add(topRightGrip);
                // Column 2 is the right grip column of the outer grid.
                Grid.SetColumn(topRightGrip, 2);
                topRightGrip.Cursor = Cursor.Parse("TopRightCorner");
                Named(topRightGrip, "topRightGrip", nameScope);
                topRightGrip.Bind(InputElement.IsHitTestVisibleProperty, new TemplateBinding(Window.CanResizeProperty).ProvideValue());

                var rightVerticalGrip = new Grid
                {
                    Background = Brushes.Transparent,
                    Width = 4d,
                };
                outerGrid.Children.Add(rightVerticalGrip);
                Grid.SetRow(rightVerticalGrip, 1);
                Grid.SetRowSpan(rightVerticalGrip, 2);
                // Mirrors the left vertical grip in column 2, with an east–west cursor.
                Grid.SetColumn(rightVerticalGrip, 2);
                rightVerticalGrip.Cursor = Cursor.Parse("SizeWestEast");
                Named(rightVerticalGrip, "rightVerticalGrip", nameScope);
                rightVerticalGrip.Bind(InputElement.IsHitTestVisibleProperty, new TemplateBinding(Window.CanResizeProperty).ProvideValue());

                var bottomRightGrip = new Grid
                {
                    Background = Brushes.Transparent,
                    Width = 4d,
                    Height = 10d,
                };
                outerGrid.Children.Add(bottomRightGrip);
                Grid.SetRow(bottomRightGrip, 4);
                Grid.SetColumn(bottomRightGrip, 2);
                // Row 4 and column 2 place this grip in the bottom-right corner, with its diagonal
                // cursor.
                bottomRightGrip.Cursor = Cursor.Parse("BottomRightCorner");
                Named(bottomRightGrip, "bottomRightGrip", nameScope);
                bottomRightGrip.Bind(InputElement.IsHitTestVisibleProperty, new TemplateBinding(Window.CanResizeProperty).ProvideValue());

                // Returns only the root border; the named parts can be reached through the name
                // scope when one was provided.
                return border;
            }
        }
    }
}
