/*
 * Wraps one modpack for the Export tab: its name, a row for each of its mods, which are the
 * children that receive every option set on the pack, and the IsSelected flag that the tab watches
 * to decide which packs to export.
 */
using ModMyFactoryGUI.Mods;
using ReactiveUI;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// A modpack in the Export tab.
    /// </summary>
    class ModpackExportViewModel : ExportOptionsViewModel
    {
        /// <summary>
        /// Selection is kept apart from the export options and is never passed on to the mods; only
        /// the tab reads it.
        /// </summary>
        bool _isSelected;

        public ModpackExportViewModel(Modpack modpack)
        {
            DisplayName = modpack.Name;
            Mods = new ObservableCollection<ModExportViewModel>(modpack.Mods.Select(m => new ModExportViewModel(m)));
        }

        public bool IsSelected
        {
            get => _isSelected;
            set => this.RaiseAndSetIfChanged(ref _isSelected, value);
        }

        public string DisplayName { get; }

        public ObservableCollection<ModExportViewModel> Mods { get; }

        protected override IEnumerable<ExportOptionsViewModel> Children => Mods;
    }
}
