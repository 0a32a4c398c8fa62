/*
 * Avalonia user control whose visuals come from XAML markup loaded during construction.
 */
namespace ModMyFactoryGUI.Controls.Icons
{
    class RemoveIcon : Avalonia.Controls.UserControl
    {
        public RemoveIcon()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
        }
    }
}
