/*
 * Holds the export options of one row: a version choice, shown as three radio flags that exclude
 * each other, whether the mod file is included, and whether newer versions are downloaded. Every
 * change is pushed down to the rows returned by Children. The tab's children are all its modpacks
 * and a modpack's children are its mods, so an option set on the tab cascades through every pack
 * to each mod. A child can still be changed alone afterward, and its parent then keeps showing its
 * own last value.
 */
using ReactiveUI;
using System.Collections.Generic;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// A row of the Export tab with the five export options; setting an option sets it on the row's
    /// children too.
    /// </summary>
    abstract class ExportOptionsViewModel : ViewModelBase
    {
        VersionChoice _versionChoice;
        bool _includeFile;
        bool _downloadNewer;

        /// <summary>
        /// The rows that receive every option set here; a mod row returns none, which ends the
        /// cascade.
        /// </summary>
        protected abstract IEnumerable<ExportOptionsViewModel> Children { get; }

        public VersionChoice VersionChoice
        {
            get => _versionChoice;
            set
            {
                this.RaiseAndSetIfChanged(ref _versionChoice, value);
                // The three flags are computed from VersionChoice, so each one needs its own
                // notification for the radio buttons to follow.
                this.RaisePropertyChanged(nameof(UseLatestVersion));
                this.RaisePropertyChanged(nameof(UseFactorioVersion));
                this.RaisePropertyChanged(nameof(UseSpecificVersion));
                // The value is pushed to the children even when this row's value did not change,
                // so choosing the same option again resets any child that was set differently.
                foreach (var child in Children) child.VersionChoice = value;
            }
        }

        // The radio button that loses its check writes false: the choice stays with the checked one.
        public bool UseLatestVersion
        {
            get => VersionChoice == VersionChoice.Latest;
            set { if (value) VersionChoice = VersionChoice.Latest; }
        }

        public bool UseFactorioVersion
        {
            get => VersionChoice == VersionChoice.Factorio;
            set { if (value) VersionChoice = VersionChoice.Factorio; }
        }

        public bool UseSpecificVersion
        {
            get => VersionChoice == VersionChoice.Installed;
            set { if (value) VersionChoice = VersionChoice.Installed; }
        }

        public bool IncludeFile
        {
            get => _includeFile;
            set
            {
                this.RaiseAndSetIfChanged(ref _includeFile, value);
                // Like VersionChoice, the flag is passed down unconditionally, overriding any
                // child's own setting.
                foreach (var child in Children) child.IncludeFile = value;
            }
        }

        public bool DownloadNewer
        {
            get => _downloadNewer;
            set
            {
                this.RaiseAndSetIfChanged(ref _downloadNewer, value);
                foreach (var child in Children) child.DownloadNewer = value;
            }
        }
    }
}
