namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// A mod of a modpack in the Export tab.
    /// </summary>
    class ModExportViewModel : ViewModelBase
    {
        public string DisplayName { get; set; }

        public bool UseLatestVersion { get; set; }

        public bool UseFactorioVersion { get; set; }

        public bool UseSpecificVersion { get; set; }

        public bool IncludeFile { get; set; }

        public bool DownloadNewer { get; set; }
    }
}
