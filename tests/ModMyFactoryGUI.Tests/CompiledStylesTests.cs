/*
 * Runs the App's compiled styles on Avalonia's headless platform. The main window must get its
 * templated title bar with a close button, the toolbar item's arrow and the dark theme colours.
 * Toolbar items must run their commands under simulated mouse clicks, both at the top level and
 * inside a drop-down.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.LogicalTree;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.Threading;
using Avalonia.VisualTree;
using ModMyFactoryGUI.Controls;
using ModMyFactoryGUI.ViewModels;
using ModMyFactoryGUI.Views;
using ReactiveUI;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ModMyFactoryGUI.Tests
{
    /// <summary>
    /// The styles of src/CompiledAvaloniaXaml as the App adds them.
    /// </summary>
    public class CompiledStylesTests
    {
        [AvaloniaFact]
        public void MainWindowWearsCompiledTemplatesAndDarkTheme()
        {
            var window = new MainWindow { DataContext = new MainWindowViewModel() };
            window.Show();
            window.UpdateLayout();

            var titleBar = window.GetVisualDescendants().OfType<DockPanel>().Single(d => d.Name == "titlebar");
            Assert.Contains(titleBar.GetVisualDescendants(), v => v is Button { Name: "closeButton" });
            var item = window.GetVisualDescendants().OfType<ToolbarItem>().First();
            Assert.Contains(item.GetVisualDescendants(), v => v is Avalonia.Controls.Shapes.Path { Name: "arrow" });

            // The theme's background resource and the window frame's border use different colours,
            // so both are checked.
            Assert.Equal(Color.Parse("#FF1e1e1e"), ((ISolidColorBrush)window.FindResource("ThemeBackgroundBrush")).Color);
            // Single and the cast make the test fail unless the window's template root is exactly
            // one Border.
            var frame = (Border)window.GetVisualChildren().Single();
            Assert.Equal(Color.Parse("#FF2d2d30"), ((ISolidColorBrush)frame.Background).Color);
            window.Close();
        }

        [AvaloniaFact]
        public void ClickingToolbarItemsRunsTheirCommands()
        {
            var ran = new List<object>();
            var command = ReactiveCommand.Create<object>(ran.Add);
            var top = new ToolbarItem { Header = "Top", Command = command, CommandParameter = "top" };
            var drop = new ToolbarItem { Header = "Drop", ItemsSource = new[] { "a", "b" } };
            // Every item inside drop gets the shared command, and the empty Binding passes the
            // item's data context as its parameter, so the item made for "b" passes "b".
            drop.Styles.Add(new Style(x => x.OfType<ToolbarItem>().Child().OfType<ToolbarItem>())
            {
                Setters = { new Setter(MenuItem.CommandProperty, command), new Setter(MenuItem.CommandParameterProperty, new Binding()) },
            });
            var window = new Window { Content = new Toolbar { Items = { top, drop } } };
            window.Show();
            window.UpdateLayout();

            Click(window, top);
            Click(window, drop);
            Assert.True(drop.IsSubMenuOpen);
            // Last picks the item generated for "b"; choosing it should run the command and close
            // the submenu.
            Click(window, drop.GetLogicalChildren().OfType<ToolbarItem>().Last());

            Assert.Equal(new object[] { "top", "b" }, ran);
            Assert.False(drop.IsSubMenuOpen);
            window.Close();
        }

        private static void Click(Window window, Visual target)
        {
            // The point lies 5,5 inside the target and is translated to window coordinates,
            // because the headless mouse events take positions in the window.
            var point = target.TranslatePoint(new Point(5, 5), window).Value;
            window.MouseDown(point, MouseButton.Left);
            window.MouseUp(point, MouseButton.Left);
            // RunJobs processes queued dispatcher work, such as opening the submenu, before the
            // next click or assertion.
            Dispatcher.UIThread.RunJobs();
            window.UpdateLayout();
        }
    }
}
