using ModMyFactoryGUI.Mods;
using System.Collections.Generic;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// The view model of the main window's Manager tab: the installed mods and the modpacks.
    /// </summary>
    class ManagerViewModel : ViewModelBase
    {
        public ManagerViewModel(ModLibrary library)
        {
            Mods = library.Mods;
            Modpacks = library.Modpacks;
        }

        public IReadOnlyList<Mod> Mods { get; }

        public IReadOnlyList<Modpack> Modpacks { get; }
    }
}
