/*
 * Wraps one Factorio installation for display, passing its name and version through and keeping
 * the instance so that the game can be started or a shortcut made for it.
 */
using ModMyFactoryGUI.Factorio;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// One Factorio installation.
    /// </summary>
    class FactorioInstanceViewModel : ViewModelBase
    {
        public FactorioInstanceViewModel(FactorioInstance instance)
        {
            Instance = instance;
        }

        public FactorioInstance Instance { get; }

        public string Name => Instance.Name;

        public string Version => Instance.Version;
    }
}
