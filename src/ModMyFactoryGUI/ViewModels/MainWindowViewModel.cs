/*
 * Builds and holds the main window's tab models together with the state they share. LoadLists
 * reads the library and the Factorio instances and replaces the Manager, Export and Factorio tab
 * models; it runs at construction, whenever the download queue invokes it, and when the Settings
 * tab changes a folder. Changes in the queue are relayed as this model's download status
 * properties. The language and theme menus tick only the current entry and save each new choice in
 * the settings.
 */
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using ModMyFactoryGUI.Factorio;
using ModMyFactoryGUI.Localization;
using ModMyFactoryGUI.Mods;
using ModMyFactoryGUI.Views;
using ReactiveUI;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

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

        ManagerViewModel _managerViewModel;
        ExportViewModel _exportViewModel;
        FactorioViewModel _factorioViewModel;
        FactorioInstanceViewModel _selectedFactorioInstance;
        object _selectedTab;

        public MainWindowViewModel()
        {
            // Fills the Manager, Export and Factorio tabs first; LoadLists uses none of the
            // members set later in this constructor, so it can run before them.
            LoadLists();
            // The queue is handed LoadLists to call back, and each such reload replaces the tab
            // models, dropping any export selections made so far.
            Downloads = new DownloadQueue(LoadLists);
            // Any change in the queue announces all five download properties again, since they
            // read the queue directly and the event does not say which value changed.
            Downloads.PropertyChanged += (_, _) =>
            {
                foreach (var name in new[] { nameof(IsDownloading), nameof(DownloadProgress), nameof(DownloadDescription),
                    nameof(ShowDownloadQueueLength), nameof(DownloadQueueLength) })
                    this.RaisePropertyChanged(name);
            };
            OnlineModsViewModel = new OnlineModsViewModel(Downloads);
            // A folder change reloads the lists; an address change clears the online mod list so
            // the list from the old portal is no longer shown.
            SettingsViewModel = new SettingsViewModel(LoadLists, () => OnlineModsViewModel.Mods = null);
            // The command can run only while an instance is chosen; it starts the game with the
            // mods folder and an empty argument list.
            StartGameCommand = ReactiveCommand.Create(
                () => SelectedFactorioInstance.Instance.Start(ModLibrary.ModsDirectory, []),
                this.WhenAnyValue(x => x.SelectedFactorioInstance).Select(i => i != null));
            AvailableCultures = LocaleManager.AvailableCultures.Select(culture =>
            {
                // The language name is read once here, so it stays fixed when the interface
                // language changes, whereas theme names below are looked up anew each time
                // DisplayName is read.
                var languageName = LocaleManager.GetLanguageName(culture);
                return new MenuOptionViewModel(culture, () => languageName, SelectCulture);
            }).ToList();
            // Names are compared exactly, so a current culture missing from the list leaves no
            // entry ticked.
            Tick(AvailableCultures, LocaleManager.CurrentCulture);
            AvailableThemes = App.Themes.Keys
                .Select(name => new MenuOptionViewModel(name, () => LocaleManager.GetText(name + "Theme"), SelectTheme)).ToList();
            // With no current App the name is null and no theme entry is ticked.
            Tick(AvailableThemes, ((App)Application.Current)?.CurrentTheme);
        }

        public IReadOnlyList<MenuOptionViewModel> AvailableCultures { get; }

        public IReadOnlyList<MenuOptionViewModel> AvailableThemes { get; }

        public ManagerViewModel ManagerViewModel
        {
            get => _managerViewModel;
            private set => this.RaiseAndSetIfChanged(ref _managerViewModel, value);
        }

        public OnlineModsViewModel OnlineModsViewModel { get; }

        public FactorioViewModel FactorioViewModel
        {
            get => _factorioViewModel;
            private set => this.RaiseAndSetIfChanged(ref _factorioViewModel, value);
        }

        public ExportViewModel ExportViewModel
        {
            get => _exportViewModel;
            private set => this.RaiseAndSetIfChanged(ref _exportViewModel, value);
        }

        public SettingsViewModel SettingsViewModel { get; }

        /// <summary>
        /// The mods being downloaded from the mod portal.
        /// </summary>
        public DownloadQueue Downloads { get; }

        public FactorioInstanceViewModel SelectedFactorioInstance
        {
            get => _selectedFactorioInstance;
            set
            {
                this.RaiseAndSetIfChanged(ref _selectedFactorioInstance, value);
                // The setting is written on every assignment, so when a reload cannot find the
                // saved name it stores null, and that name is not tried again.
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

        /// <summary>
        /// Reads the installed mods, the modpacks and the Factorio instances from the folders now set, and
        /// chooses the saved instance again.
        /// </summary>
        void LoadLists()
        {
            // The saved name is read before the tab models are replaced, since setting
            // SelectedFactorioInstance below overwrites it.
            var selected = Program.Settings.Get<string>(SelectedInstanceKey);
            var library = ModLibrary.Load();
            ManagerViewModel = new ManagerViewModel(library);
            ExportViewModel = new ExportViewModel(library.Modpacks);
            FactorioViewModel = new FactorioViewModel(FactorioInstance.FindAll(), library.Modpacks);
            // Instances are matched by name; no match gives null, and the game cannot be started
            // until an instance is chosen.
            SelectedFactorioInstance = FactorioViewModel.Instances.FirstOrDefault(i => i.Name == selected);
        }

        void SelectCulture(MenuOptionViewModel selected)
        {
            // Switches the culture, then saves its name and moves the tick to the chosen entry.
            LocaleManager.SetCulture(selected.Name);
            Program.Settings.Set(Program.CultureSetting, selected.Name);
            Tick(AvailableCultures, selected.Name);
        }

        void SelectTheme(MenuOptionViewModel selected)
        {
            ((App)Application.Current).SetTheme(selected.Name);
            Program.Settings.Set(App.ThemeSetting, selected.Name);
            Tick(AvailableThemes, selected.Name);
        }

        /// <summary>
        /// Ticks the named entry of a menu alone.
        /// </summary>
        static void Tick(IEnumerable<MenuOptionViewModel> options, string name)
        {
            // Exact comparison unticks every other entry, and a name not in the list unticks them
            // all.
            foreach (var option in options) option.Selected = option.Name == name;
        }

        public bool IsDownloading => Downloads.Current != null;

        public double DownloadProgress => Downloads.Progress;

        public string DownloadDescription => Downloads.Current?.Title;

        public bool ShowDownloadQueueLength => Downloads.Length > 0;

        public int DownloadQueueLength => Downloads.Length;

        /// <summary>
        /// Shows the About window as a dialog over the main window; the command finishes when that
        /// window closes.
        /// </summary>
        public ICommand OpenAboutWindowCommand { get; } = ReactiveCommand.CreateFromTask(OpenAboutWindowAsync);

        public ICommand NavigateToUrlCommand { get; } = ReactiveCommand.Create<string>(WebBrowser.Open);

        static Task OpenAboutWindowAsync()
        {
            var owner = ((IClassicDesktopStyleApplicationLifetime)Application.Current.ApplicationLifetime).MainWindow;
            var window = new AboutWindow();
            // The view model closes the window through the action it is handed, so it needs no
            // reference to the view.
            window.DataContext = new AboutWindowViewModel(window.Close);
            return window.ShowDialog(owner);
        }
    }
}
