/*
 * Shows a search icon docked left, with a TextBox filling the rest; the TextBox's text and Text
 * are bound two-way in both directions.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using ModMyFactoryGUI.Controls.Icons;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// A text box beside the search icon.
    /// </summary>
    class SearchBox : UserControl
    {
        /// <summary>
        /// TwoWay by default, so typed text flows back to a bound view model.
        /// </summary>
        public static readonly StyledProperty<string> TextProperty =
            AvaloniaProperty.Register<SearchBox, string>(nameof(Text), defaultBindingMode: BindingMode.TwoWay);

        public SearchBox()
        {
            var icon = new SearchIcon();
            DockPanel.SetDock(icon, Dock.Left);
            Content = new DockPanel { Children = { icon, new TextBox { [!!TextBox.TextProperty] = this[!!TextProperty] } } };
        }

        public string Text
        {
            get => GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
    }
}
