/*
 * Builds the Export tab from the library's modpacks and writes the chosen ones into a zip archive.
 * Each modpack gets one row model kept for the tab's whole life; Filter only changes which of
 * those rows the visible collection holds, so selections and options survive filtering.
 * ExportAsync asks for a target path through PickArchivePath, then writes a JSON description of
 * each selected pack with its mods' options, followed by the files of the mods marked to include.
 */
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Platform.Storage;
using ModMyFactoryGUI.Localization;
using ModMyFactoryGUI.Mods;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reactive;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// The view model of the main window's Export tab.
    /// </summary>
    class ExportViewModel : ExportOptionsViewModel
    {
        readonly List<ModpackExportViewModel> _allModpacks;
        string _filter;

        public ExportViewModel(IEnumerable<Modpack> modpacks)
        {
            _allModpacks = modpacks.Select(p => new ModpackExportViewModel(p)).ToList();
            foreach (var pack in _allModpacks)
            {
                Modpacks.Add(pack);
                // IsSelected is watched on every row so that the computed CanExport is announced
                // again whenever any pack, shown or hidden, is ticked or unticked.
                pack.WhenAnyValue(p => p.IsSelected).Subscribe(_ => this.RaisePropertyChanged(nameof(CanExport)));
            }
            ExportCommand = ReactiveCommand.CreateFromTask(ExportAsync);
        }

        /// <summary>
        /// Shows only the modpacks whose name contains the text, case ignored.
        /// </summary>
        public string Filter
        {
            get => _filter;
            set
            {
                this.RaiseAndSetIfChanged(ref _filter, value);
                Modpacks.Clear();
                // A null filter matches like an empty one and shows every pack; the visible list
                // is rebuilt in the original order, e.g. the filter "base" keeps both "Base game"
                // and "My BASE".
                foreach (var pack in _allModpacks.Where(p => p.DisplayName.Contains(value ?? "", StringComparison.OrdinalIgnoreCase)))
                    Modpacks.Add(pack);
            }
        }

        public ObservableCollection<ModpackExportViewModel> Modpacks { get; } = new ObservableCollection<ModpackExportViewModel>();

        public ReactiveCommand<Unit, Unit> ExportCommand { get; }

        /// <summary>
        /// Looks at all packs, not just the visible ones, so a pack hidden by the filter can still
        /// be exported.
        /// </summary>
        public bool CanExport => _allModpacks.Any(p => p.IsSelected);

        /// <summary>
        /// Asks for the archive's path; null when none was chosen. A save-file picker over the main window.
        /// </summary>
        public Func<Task<string>> PickArchivePath { get; set; } = PickArchivePathAsync;

        /// <summary>
        /// The tab's options cascade to every modpack, hidden or shown, and through them to all
        /// their mods.
        /// </summary>
        protected override IEnumerable<ExportOptionsViewModel> Children => _allModpacks;

        static async Task<string> PickArchivePathAsync()
        {
            // Casts to the classic desktop lifetime, so the picker opens over the main window of a
            // desktop application.
            var window = ((IClassicDesktopStyleApplicationLifetime)Application.Current.ApplicationLifetime).MainWindow;
            var file = await window.StorageProvider.SaveFilePickerAsync(new FilePickerSaveOptions
            {
                Title = LocaleManager.GetText("ExportDialogTitle"),
                SuggestedFileName = "modpacks.zip",
                DefaultExtension = "zip"
            });
            // A cancelled picker, or a chosen file with no local path, gives null.
            return file?.TryGetLocalPath();
        }

        /// <summary>
        /// Writes the selected modpacks as <c>export.json</c>, and the file of every mod whose file is
        /// included under <c>mods/</c>, into one zip archive.
        /// </summary>
        async Task ExportAsync()
        {
            var path = await PickArchivePath();
            // No path means nothing is written and no file is created.
            if (path is null) return;
            // Only selected packs are exported, including any the filter currently hides.
            var packs = _allModpacks.Where(p => p.IsSelected).ToList();
            var document = new JsonObject
            {
                ["modpacks"] = new JsonArray(packs.Select(p => (JsonNode)new JsonObject
                {
                    ["name"] = p.DisplayName,
                    ["mods"] = new JsonArray(p.Mods.Select(m => (JsonNode)new JsonObject
                    {
                        // version_choice holds the enum name in lower case, e.g. "installed";
                        // version gets the Factorio version or the installed one for those choices
                        // and null for Latest.
                        ["name"] = m.Mod.Name,
                        ["version_choice"] = m.VersionChoice.ToString().ToLowerInvariant(),
                        ["version"] = m.VersionChoice switch
                        {
                            VersionChoice.Factorio => m.Mod.FactorioVersion,
                            VersionChoice.Installed => m.Mod.Version,
                            _ => null
                        },
                        ["include_file"] = m.IncludeFile,
                        ["download_newer"] = m.DownloadNewer
                    }).ToArray())
                }).ToArray())
            };

            // File.Create replaces any existing file at the path; disposing the archive when the
            // method ends finishes the zip and closes the file.
            using var archive = new ZipArchive(File.Create(path), ZipArchiveMode.Create);
            // The writer is disposed before the next entry is made, since in Create mode a zip
            // archive can write only one entry at a time.
            using (var writer = new StreamWriter(archive.CreateEntry("export.json").Open()))
                writer.Write(document.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
            // Distinct drops repeated paths, so a mod that appears in two selected packs is stored
            // once.
            var files = packs.SelectMany(p => p.Mods).Where(m => m.IncludeFile).Select(m => m.Mod.FilePath).Distinct();
            // Entries are placed under mods/ by file name alone, so the archive does not carry the
            // local folder layout.
            foreach (var file in files) archive.CreateEntryFromFile(file, "mods/" + Path.GetFileName(file));
        }
    }
}
