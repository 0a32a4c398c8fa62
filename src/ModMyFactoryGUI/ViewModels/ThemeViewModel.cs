using ModMyFactoryGUI.Localization;
using ReactiveUI;
using System;
using System.Windows.Input;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// A colour theme of the Visual theme menu.
    /// </summary>
    class ThemeViewModel : ViewModelBase
    {
        bool _selected;

        public ThemeViewModel(string name, Action<ThemeViewModel> select)
        {
            Name = name;
            SelectCommand = ReactiveCommand.Create(() => select(this));
            LocaleManager.CultureChanged += (sender, e) => this.RaisePropertyChanged(nameof(DisplayName));
        }

        public string Name { get; }

        public string DisplayName => LocaleManager.GetText(Name + "Theme");

        public object Icon => null;

        public bool Selected
        {
            get => _selected;
            set => this.RaiseAndSetIfChanged(ref _selected, value);
        }

        public ICommand SelectCommand { get; }
    }
}
