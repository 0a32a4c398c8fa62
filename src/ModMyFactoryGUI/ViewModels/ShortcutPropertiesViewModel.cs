/*
 * Collects the options of a desktop launcher for one Factorio instance and writes it through
 * Shortcut. Each of its three options, a modpack, a savegame and custom arguments, has a tick and
 * a value. CanCreate demands a value for every ticked option and is announced again whenever any
 * of the six inputs changes. The create command passes values only for ticked options and null for
 * the rest, and both commands just complete so the window can close on either.
 */
using ModMyFactoryGUI.Factorio;
using ModMyFactoryGUI.Mods;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// The view model of the shortcut window: the options of a desktop launcher for a Factorio instance.
    /// </summary>
    class ShortcutPropertiesViewModel : ViewModelBase
    {
        readonly FactorioInstance _instance;
        /// <summary>
        /// Unticking an option keeps its value, so ticking it again brings that value back; only
        /// the create command leaves unticked values out.
        /// </summary>
        bool _useModpack, _useSavegame, _useCustomArgs;
        ModpackViewModel _selectedModpack;
        string _savegamePath, _customArgs;

        public ShortcutPropertiesViewModel(FactorioInstance instance, IEnumerable<Modpack> modpacks)
        {
            _instance = instance;
            // The modpack entries are built once per window, and SelectedModpack holds one of
            // these same objects.
            Modpacks = modpacks.Select(p => new ModpackViewModel(p)).ToList();
            // CanCreate is computed, so it has to be raised by hand; WhenAnyValue also fires once
            // when subscribed, which simply announces it at the start.
            this.WhenAnyValue(x => x.UseModpack, x => x.SelectedModpack, x => x.UseSavegame, x => x.SavegamePath,
                    x => x.UseCustomArgs, x => x.CustomArgs, (_, _, _, _, _, _) => Unit.Default)
                .Subscribe(_ => this.RaisePropertyChanged(nameof(CanCreate)));
            // The values are read when the command runs, e.g. a ticked savegame with an unticked
            // modpack passes the instance name, null, the savegame path and null.
            CreateCommand = ReactiveCommand.Create(() => Shortcut.WriteDesktopFile(_instance.Name,
                UseModpack ? SelectedModpack.Modpack.Name : null,
                UseSavegame ? SavegamePath : null,
                UseCustomArgs ? CustomArgs : null));
            // Does nothing itself; its completion is what the view watches to close the window.
            CancelCommand = ReactiveCommand.Create(() => { });
        }

        public IReadOnlyList<ModpackViewModel> Modpacks { get; }

        public bool UseModpack
        {
            get => _useModpack;
            set => this.RaiseAndSetIfChanged(ref _useModpack, value);
        }

        public ModpackViewModel SelectedModpack
        {
            get => _selectedModpack;
            set => this.RaiseAndSetIfChanged(ref _selectedModpack, value);
        }

        public bool UseSavegame
        {
            get => _useSavegame;
            set => this.RaiseAndSetIfChanged(ref _useSavegame, value);
        }

        public string SavegamePath
        {
            get => _savegamePath;
            set => this.RaiseAndSetIfChanged(ref _savegamePath, value);
        }

        public bool UseCustomArgs
        {
            get => _useCustomArgs;
            set => this.RaiseAndSetIfChanged(ref _useCustomArgs, value);
        }

        public string CustomArgs
        {
            get => _customArgs;
            set => this.RaiseAndSetIfChanged(ref _customArgs, value);
        }

        /// <summary>
        /// False while a ticked option has no value.
        /// </summary>
        public bool CanCreate => (!UseModpack || SelectedModpack != null)
            && (!UseSavegame || !string.IsNullOrWhiteSpace(SavegamePath))
            && (!UseCustomArgs || !string.IsNullOrWhiteSpace(CustomArgs));

        /// <summary>
        /// Writes the desktop launcher; the window closes after it.
        /// </summary>
        public ReactiveCommand<Unit, Unit> CreateCommand { get; }

        /// <summary>
        /// Writes nothing; the window closes after it.
        /// </summary>
        public ReactiveCommand<Unit, Unit> CancelCommand { get; }
    }
}
