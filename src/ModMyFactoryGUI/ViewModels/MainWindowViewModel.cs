using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using ModMyFactoryGUI.Views;
using ReactiveUI;
using System.Threading.Tasks;
using System.Windows.Input;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// The view model of the main window.
    /// </summary>
    class MainWindowViewModel : ViewModelBase
    {
        FactorioInstanceViewModel _selectedFactorioInstance;
        object _selectedTab;

        public ManagerViewModel ManagerViewModel { get; } = new ManagerViewModel();

        public OnlineModsViewModel OnlineModsViewModel { get; } = new OnlineModsViewModel();

        public FactorioViewModel FactorioViewModel { get; } = new FactorioViewModel();

        public ExportViewModel ExportViewModel { get; } = new ExportViewModel();

        public SettingsViewModel SettingsViewModel { get; } = new SettingsViewModel();

        public FactorioInstanceViewModel SelectedFactorioInstance
        {
            get => _selectedFactorioInstance;
            set => this.RaiseAndSetIfChanged(ref _selectedFactorioInstance, value);
        }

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
