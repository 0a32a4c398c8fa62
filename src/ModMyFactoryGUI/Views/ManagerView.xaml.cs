/*
 * Code-behind for the Manager tab, typed to ManagerViewModel; the constructor loads this control's
 * XAML markup through Avalonia's loader.
 */
using Avalonia.Markup.Xaml;
using ModMyFactoryGUI.ViewModels;

namespace ModMyFactoryGUI.Views
{
    /// <summary>
    /// The main window's Manager tab.
    /// </summary>
    class ManagerView : MainViewBase<ManagerViewModel>
    {
        public ManagerView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
