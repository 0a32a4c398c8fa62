using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using Avalonia.Themes.Simple;
using ModMyFactoryGUI.ViewModels;
using ModMyFactoryGUI.Views;

namespace ModMyFactoryGUI
{
    /// <summary>
    /// The Avalonia application: its theme, styles and main window.
    /// </summary>
    class App : Application
    {
        public override void Initialize()
        {
            Styles.Add(new SimpleTheme());
        }

        public override void OnFrameworkInitializationCompleted()
        {
            if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
            {
                desktop.MainWindow = new MainWindow { DataContext = new MainWindowViewModel() };
            }
            base.OnFrameworkInitializationCompleted();
        }
    }
}
