using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// A text box holding a path, with a button that picks a folder.
    /// </summary>
    class FolderBrowserTextBox : UserControl
    {
        public static readonly StyledProperty<string> TextProperty =
            AvaloniaProperty.Register<FolderBrowserTextBox, string>(nameof(Text), defaultBindingMode: BindingMode.TwoWay);

        public string Text
        {
            get => GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
    }
}
