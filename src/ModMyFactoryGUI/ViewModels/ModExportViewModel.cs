using ModMyFactoryGUI.Mods;
using System.Collections.Generic;
using System.Linq;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// A mod of a modpack in the Export tab.
    /// </summary>
    class ModExportViewModel : ExportOptionsViewModel
    {
        public ModExportViewModel(Mod mod)
        {
            Mod = mod;
        }

        public Mod Mod { get; }

        public string DisplayName => Mod.Title;

        protected override IEnumerable<ExportOptionsViewModel> Children => Enumerable.Empty<ExportOptionsViewModel>();
    }
}
