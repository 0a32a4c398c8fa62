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
            AvailableCultures = LocaleManager.AvailableCultures.Select(culture =>
            {
                var languageName = LocaleManager.GetLanguageName(culture);
                return new MenuOptionViewModel(culture, () => languageName, SelectCulture);
            }).ToList();
            Tick(AvailableCultures, LocaleManager.CurrentCulture);
            AvailableThemes = App.Themes.Keys
                .Select(name => new MenuOptionViewModel(name, () => LocaleManager.GetText(name + "Theme"), SelectTheme)).ToList();
            Tick(AvailableThemes, ((App)Application.Current)?.CurrentTheme);
        }

        public IReadOnlyList<MenuOptionViewModel> AvailableCultures { get; }

        public IReadOnlyList<MenuOptionViewModel> AvailableThemes { get; }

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

        void SelectCulture(MenuOptionViewModel selected)
        {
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
            foreach (var option in options) option.Selected = option.Name == name;
        }

        public bool IsDownloading => false;

        public double DownloadProgress => 0;

        public string DownloadDescription => null;

        public bool ShowDownloadQueueLength => false;

        public int DownloadQueueLength => 0;

        public ICommand OpenAboutWindowCommand { get; } = ReactiveCommand.CreateFromTask(OpenAboutWindowAsync);

        public ICommand NavigateToUrlCommand { get; } = ReactiveCommand.Create<string>(WebBrowser.Open);

        static Task OpenAboutWindowAsync()
        {
            var owner = ((IClassicDesktopStyleApplicationLifetime)Application.Current.ApplicationLifetime).MainWindow;
            var window = new AboutWindow();
            window.DataContext = new AboutWindowViewModel(window.Close);
            return window.ShowDialog(owner);
        }
    }
}
