using ModMyFactoryGUI.Factorio;
using ModMyFactoryGUI.Mods;
using ReactiveUI;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// The view model of the main window.
    /// </summary>
    class MainWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// The setting that holds the name of the chosen Factorio instance.
        /// </summary>
        public const string SelectedInstanceKey = "selected_factorio_instance";

        FactorioInstanceViewModel _selectedFactorioInstance;
        object _selectedTab;

        public MainWindowViewModel()
        {
            Library = ModLibrary.Load();
            ManagerViewModel = new ManagerViewModel(Library);
            ExportViewModel = new ExportViewModel(Library.Modpacks);
            FactorioViewModel = new FactorioViewModel(FactorioInstance.FindAll(), Library.Modpacks);
            SelectedFactorioInstance = FactorioViewModel.Instances
                .FirstOrDefault(i => i.Name == Program.Settings.Get<string>(SelectedInstanceKey));
            StartGameCommand = ReactiveCommand.Create(
                () => SelectedFactorioInstance.Instance.Start(ModLibrary.ModsDirectory, []),
                this.WhenAnyValue(x => x.SelectedFactorioInstance).Select(i => i != null));
        }

        /// <summary>
        /// The installed mods and the modpacks, read at start.
        /// </summary>
        public ModLibrary Library { get; }

        public ManagerViewModel ManagerViewModel { get; }

        public OnlineModsViewModel OnlineModsViewModel { get; } = new OnlineModsViewModel();

        public FactorioViewModel FactorioViewModel { get; }

        public ExportViewModel ExportViewModel { get; }

        public SettingsViewModel SettingsViewModel { get; } = new SettingsViewModel();

        public FactorioInstanceViewModel SelectedFactorioInstance
        {
            get => _selectedFactorioInstance;
            set
            {
                this.RaiseAndSetIfChanged(ref _selectedFactorioInstance, value);
                Program.Settings.Set(SelectedInstanceKey, value?.Name);
            }
        }

        /// <summary>
        /// Starts the chosen instance with the mods folder; it cannot run while none is chosen.
        /// </summary>
        public ReactiveCommand<Unit, Unit> StartGameCommand { get; }

        public object SelectedTab
        {
            get => _selectedTab;
            set => this.RaiseAndSetIfChanged(ref _selectedTab, value);
        }

        public bool IsDownloading => false;

        public double DownloadProgress => 0;

        public string DownloadDescription => null;

        public bool ShowDownloadQueueLength => false;

        public int DownloadQueueLength => 0;
    }
}
