using Avalonia.Markup.Xaml;
using ModMyFactoryGUI.ViewModels;

namespace ModMyFactoryGUI.Views
{
    /// <summary>
    /// The main window's OnlineMods tab.
    /// </summary>
    class OnlineModsView : MainViewBase<OnlineModsViewModel>
    {
        public OnlineModsView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
