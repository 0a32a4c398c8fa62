using Avalonia;
using Avalonia.Controls;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// A text that opens its URL in the web browser when clicked.
    /// </summary>
    class HyperLink : TextBlock
    {
        public static readonly StyledProperty<string> UrlProperty =
            AvaloniaProperty.Register<HyperLink, string>(nameof(Url));

        public string Url
        {
            get => GetValue(UrlProperty);
            set => SetValue(UrlProperty, value);
        }
    }
}
