/*
 * Shows underlined text with a hand cursor, coloured through the HyperlinkBrush resource and
 * switched to HyperlinkHighlightBrush while the pointer is over it. Releasing a left-button press
 * opens Url with WebBrowser.Open and marks the event handled.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Markup.Xaml.MarkupExtensions;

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

        public HyperLink()
        {
            Cursor = new Cursor(StandardCursorType.Hand);
            TextDecorations = Avalonia.Media.TextDecorations.Underline;
            // This is a dynamic resource binding rather than a fixed brush, so swapping the theme
            // recolours the link.
            this[!ForegroundProperty] = new DynamicResourceExtension("HyperlinkBrush");
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            // Each change replaces the earlier binding, so only one resource drives Foreground at
            // a time.
            if (change.Property == IsPointerOverProperty)
                this[!ForegroundProperty] = new DynamicResourceExtension(IsPointerOver ? "HyperlinkHighlightBrush" : "HyperlinkBrush");
        }

        protected override void OnPointerReleased(PointerReleasedEventArgs e)
        {
            base.OnPointerReleased(e);
            // An empty or null Url is ignored, and the event is then left unhandled.
            if (e.InitialPressMouseButton == MouseButton.Left && !string.IsNullOrEmpty(Url))
            {
                e.Handled = true;
                WebBrowser.Open(Url);
            }
        }
    }
}
