using ModMyFactoryGUI.Factorio;
using ModMyFactoryGUI.Mods;
using System;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// The view model of the main window's Settings tab: the mods folder, the Factorio folder and the
    /// mod portal's address, each saved in the settings when changed.
    /// </summary>
    class SettingsViewModel : ViewModelBase
    {
        readonly Action _foldersChanged;
        readonly Action _addressChanged;

        public SettingsViewModel(Action foldersChanged, Action addressChanged)
        {
            _foldersChanged = foldersChanged;
            _addressChanged = addressChanged;
        }

        public string ModsDirectory
        {
            get => ModLibrary.ModsDirectory;
            set => Set(ModLibrary.ModsDirectoryKey, value, _foldersChanged);
        }

        public string FactorioDirectory
        {
            get => FactorioInstance.FactorioDirectory;
            set => Set(FactorioInstance.FactorioDirectoryKey, value, _foldersChanged);
        }

        public string ModPortalAddress
        {
            get => ModPortal.Address;
            set => Set(ModPortal.AddressKey, value, _addressChanged);
        }

        void Set(string key, string value, Action changed)
        {
            Program.Settings.Set(key, value);
            changed();
        }
    }
}
