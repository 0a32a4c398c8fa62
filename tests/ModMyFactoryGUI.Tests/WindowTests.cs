/*
 * Checks that the main window's position, size and maximized state are saved to a settings file
 * and restored by a new window. It also checks that typing into the SearchBox's inner text box
 * updates the bound Filter.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using ModMyFactoryGUI.Controls;
using ModMyFactoryGUI.ViewModels;
using ModMyFactoryGUI.Views;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ModMyFactoryGUI.Tests
{
    /// <summary>
    /// The main window's bounds across a restart, and the search box's text.
    /// </summary>
    public class WindowTests
    {
        [AvaloniaFact]
        public void MainWindowComesBackAsItWas()
        {
            // A settings file in a new random temp folder, which is deleted at the end.
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "settings.json");
            Program.Settings = new SettingManager(path);
            var window = new MainWindow { DataContext = new MainWindowViewModel() };
            window.Show();
            window.Position = new PixelPoint(120, 80);
            window.Width = 900;
            window.Height = 700;
            // RunJobs applies the queued position and size changes before the window is maximized.
            Dispatcher.UIThread.RunJobs();
            window.WindowState = WindowState.Maximized;
            GC.Collect(); // as a long-running program does before it closes
            window.Close();
            // Saving after close writes what the window stored, and the next SettingManager reads
            // it back from the same path.
            Program.Settings.Save();

            Program.Settings = new SettingManager(path);
            window = new MainWindow { DataContext = new MainWindowViewModel() };
            window.Show();
            Assert.Equal(new PixelPoint(120, 80), window.Position);
            Assert.Equal(new Size(900, 700), new Size(window.Width, window.Height));
            Assert.Equal(WindowState.Maximized, window.WindowState);
            window.Close();
            Directory.Delete(Path.GetDirectoryName(path), true);
        }

        [AvaloniaFact]
        public void SearchBoxTextReachesItsBinding()
        {
            var model = new ExportViewModel(new Mods.Modpack[0]);
            var window = new Window { Content = new ExportView { DataContext = model } };
            window.Show();
            // Focus goes to the text box inside the SearchBox template, because headless text
            // input reaches the focused control.
            window.GetVisualDescendants().OfType<SearchBox>().Single()
                .GetVisualDescendants().OfType<TextBox>().Single().Focus();
            window.KeyTextInput("mods");
            Assert.Equal("mods", model.Filter);
        }
    }
}
