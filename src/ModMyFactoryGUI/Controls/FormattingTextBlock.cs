using Avalonia;
using Avalonia.Controls;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// Shows a Markdown text rendered.
    /// </summary>
    class FormattingTextBlock : UserControl
    {
        public static readonly StyledProperty<string> MarkdownTextProperty =
            AvaloniaProperty.Register<FormattingTextBlock, string>(nameof(MarkdownText));

        public string MarkdownText
        {
            get => GetValue(MarkdownTextProperty);
            set => SetValue(MarkdownTextProperty, value);
        }
    }
}
