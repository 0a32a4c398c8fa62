using Avalonia.Headless.XUnit;
using ModMyFactoryGUI.ViewModels;
using ModMyFactoryGUI.Views;
using Xunit;

namespace ModMyFactoryGUI.Tests
{
    /// <summary>
    /// The main window as the program opens it.
    /// </summary>
    public class MainWindowTests
    {
        [AvaloniaFact]
        public void MainWindowOpens()
        {
            var window = new MainWindow { DataContext = new MainWindowViewModel() };
            window.Show();
            Assert.True(window.IsVisible);
            window.Close();
        }
    }
}
