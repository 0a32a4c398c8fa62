using Avalonia.Interactivity;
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

        /// <summary>
        /// Loads the mod list when the tab is shown and none is loaded.
        /// </summary>
        protected override void OnLoaded(RoutedEventArgs e)
        {
            base.OnLoaded(e);
            if (ViewModel is { Mods: null, IsLoading: false }) _ = ViewModel.LoadAsync();
        }
    }
}
