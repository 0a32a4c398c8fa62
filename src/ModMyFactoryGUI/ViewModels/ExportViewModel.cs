using System.Collections.ObjectModel;
using System.Windows.Input;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// The view model of the main window's Export tab.
    /// </summary>
    class ExportViewModel : ViewModelBase
    {
        public string Filter { get; set; }

        public ObservableCollection<ModpackExportViewModel> Modpacks { get; } = new ObservableCollection<ModpackExportViewModel>();

        public bool UseLatestVersion { get; set; }

        public bool UseFactorioVersion { get; set; }

        public bool UseSpecificVersion { get; set; }

        public bool IncludeFile { get; set; }

        public bool DownloadNewer { get; set; }

        public ICommand ExportCommand { get; }

        public bool CanExport { get; }
    }
}
