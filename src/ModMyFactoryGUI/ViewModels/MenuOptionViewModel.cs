using ModMyFactoryGUI.Localization;
using ReactiveUI;
using System;
using System.Windows.Input;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// An entry of the Visual theme or Language menu: a check box with the entry's name, ticked while
    /// the entry is the one chosen.
    /// </summary>
    class MenuOptionViewModel : ViewModelBase
    {
        readonly Func<string> _displayName;
        bool _selected;

        public MenuOptionViewModel(string name, Func<string> displayName, Action<MenuOptionViewModel> select)
        {
            Name = name;
            _displayName = displayName;
            SelectCommand = ReactiveCommand.Create(() => select(this));
            LocaleManager.CultureChanged += (sender, e) => this.RaisePropertyChanged(nameof(DisplayName));
        }

        public string Name { get; }

        public string DisplayName => _displayName();

        public object Icon => null;

        public bool Selected
        {
            get => _selected;
            set => this.RaiseAndSetIfChanged(ref _selected, value);
        }

        public ICommand SelectCommand { get; }
    }
}
