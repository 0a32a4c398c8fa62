/*
 * Avalonia user control that loads its XAML-defined content when constructed, with no other
 * behaviour.
 */
namespace ModMyFactoryGUI.Controls.Icons
{
    class SearchIcon : Avalonia.Controls.UserControl
    {
        public SearchIcon()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
        }
    }
}
