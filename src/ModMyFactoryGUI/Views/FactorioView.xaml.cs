using Avalonia.Markup.Xaml;
using ModMyFactoryGUI.ViewModels;

namespace ModMyFactoryGUI.Views
{
    /// <summary>
    /// The main window's Factorio tab.
    /// </summary>
    class FactorioView : MainViewBase<FactorioViewModel>
    {
        public FactorioView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
