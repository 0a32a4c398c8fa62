using System.Collections.ObjectModel;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// The view model of the main window's Factorio tab: the Factorio installations.
    /// </summary>
    class FactorioViewModel : ViewModelBase
    {
        public ObservableCollection<FactorioInstanceViewModel> Instances { get; } = new ObservableCollection<FactorioInstanceViewModel>();
    }
}
