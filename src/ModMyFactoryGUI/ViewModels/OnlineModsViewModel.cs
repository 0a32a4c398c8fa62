using ModMyFactoryGUI.Mods;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reactive;
using System.Text.Json;
using System.Threading.Tasks;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// The view model of the main window's OnlineMods tab.
    /// </summary>
    class OnlineModsViewModel : ViewModelBase
    {
        IReadOnlyList<OnlineMod> _mods;
        bool _isLoading;
        bool _loadFailed;

        public OnlineModsViewModel(DownloadQueue downloads)
        {
            DownloadCommand = ReactiveCommand.Create<OnlineMod>(downloads.Add);
        }

        /// <summary>
        /// The mods on the portal; null until they are loaded, and again when the portal's address changed.
        /// </summary>
        public IReadOnlyList<OnlineMod> Mods
        {
            get => _mods;
            set => this.RaiseAndSetIfChanged(ref _mods, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            private set => this.RaiseAndSetIfChanged(ref _isLoading, value);
        }

        /// <summary>
        /// Whether the portal could not be reached or gave no readable list.
        /// </summary>
        public bool LoadFailed
        {
            get => _loadFailed;
            private set => this.RaiseAndSetIfChanged(ref _loadFailed, value);
        }

        /// <summary>
        /// Queues the latest release of a mod for download.
        /// </summary>
        public ReactiveCommand<OnlineMod, Unit> DownloadCommand { get; }

        /// <summary>
        /// Reads the mod list from the portal.
        /// </summary>
        public async Task LoadAsync()
        {
            IsLoading = true;
            LoadFailed = false;
            try
            {
                Mods = await ModPortal.GetModsAsync();
            }
            catch (Exception e) when (e is HttpRequestException or TaskCanceledException or JsonException
                or InvalidOperationException or UriFormatException or NullReferenceException)
            {
                LoadFailed = true;
            }
            IsLoading = false;
        }
    }
}
