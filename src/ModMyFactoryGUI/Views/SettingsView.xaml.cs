/*
 * Code-behind for the Settings tab, typed to SettingsViewModel; the constructor loads this
 * control's XAML markup through Avalonia's loader.
 */
using Avalonia.Markup.Xaml;
using ModMyFactoryGUI.ViewModels;

namespace ModMyFactoryGUI.Views
{
    /// <summary>
    /// The main window's Settings tab.
    /// </summary>
    class SettingsView : MainViewBase<SettingsViewModel>
    {
        public SettingsView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
