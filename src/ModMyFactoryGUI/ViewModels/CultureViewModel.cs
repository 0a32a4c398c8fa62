using ModMyFactoryGUI.Localization;
using ReactiveUI;
using System;
using System.Windows.Input;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// A language of the Language menu.
    /// </summary>
    class CultureViewModel : ViewModelBase
    {
        bool _selected;

        public CultureViewModel(string culture, Action<CultureViewModel> select)
        {
            Culture = culture;
            DisplayName = LocaleManager.GetLanguageName(culture);
            SelectCommand = ReactiveCommand.Create(() => select(this));
        }

        public string Culture { get; }

        public string DisplayName { get; }

        public object Icon => null;

        public bool Selected
        {
            get => _selected;
            set => this.RaiseAndSetIfChanged(ref _selected, value);
        }

        public ICommand SelectCommand { get; }
    }
}
