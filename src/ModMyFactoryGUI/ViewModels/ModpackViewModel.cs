using ModMyFactoryGUI.Mods;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// A modpack to choose in a list.
    /// </summary>
    class ModpackViewModel : ViewModelBase
    {
        public ModpackViewModel(Modpack modpack)
        {
            Modpack = modpack;
        }

        public Modpack Modpack { get; }

        public string DisplayName => Modpack.Name;
    }
}
