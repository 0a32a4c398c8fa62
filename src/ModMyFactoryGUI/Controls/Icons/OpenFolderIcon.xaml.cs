/*
 * Avalonia user control whose constructor loads the associated XAML markup to build its visuals.
 */
namespace ModMyFactoryGUI.Controls.Icons
{
    class OpenFolderIcon : Avalonia.Controls.UserControl
    {
        public OpenFolderIcon()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
        }
    }
}
