using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// A text box beside the search icon.
    /// </summary>
    class SearchBox : UserControl
    {
        public static readonly StyledProperty<string> TextProperty =
            AvaloniaProperty.Register<SearchBox, string>(nameof(Text), defaultBindingMode: BindingMode.TwoWay);

        public string Text
        {
            get => GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
    }
}
