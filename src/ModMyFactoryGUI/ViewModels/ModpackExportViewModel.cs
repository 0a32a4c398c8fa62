using System.Collections.ObjectModel;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// A modpack in the Export tab.
    /// </summary>
    class ModpackExportViewModel : ViewModelBase
    {
        public bool IsSelected { get; set; }

        public string DisplayName { get; set; }

        public bool UseLatestVersion { get; set; }

        public bool UseFactorioVersion { get; set; }

        public bool UseSpecificVersion { get; set; }

        public bool IncludeFile { get; set; }

        public bool DownloadNewer { get; set; }

        public ObservableCollection<ModExportViewModel> Mods { get; } = new ObservableCollection<ModExportViewModel>();
    }
}
