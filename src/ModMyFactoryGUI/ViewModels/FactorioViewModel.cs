using ModMyFactoryGUI.Factorio;
using ModMyFactoryGUI.Mods;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// The view model of the main window's Factorio tab: the Factorio installations.
    /// </summary>
    class FactorioViewModel : ViewModelBase
    {
        public FactorioViewModel(IEnumerable<FactorioInstance> instances, IReadOnlyList<Modpack> modpacks)
        {
            Instances = new ObservableCollection<FactorioInstanceViewModel>(instances.Select(i => new FactorioInstanceViewModel(i)));
            Modpacks = modpacks;
        }

        public ObservableCollection<FactorioInstanceViewModel> Instances { get; }

        /// <summary>
        /// The modpacks a shortcut can enable.
        /// </summary>
        public IReadOnlyList<Modpack> Modpacks { get; }
    }
}
