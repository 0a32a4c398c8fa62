/*
 * Loads this control's compiled markup into itself when constructed; the class holds no other
 * logic.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace ModMyFactoryGUI.Controls.Icons.Large
{
    /// <summary>
    /// A blank 64x64 placeholder icon.
    /// </summary>
    class DownloadModsIcon : UserControl
    {
        public DownloadModsIcon()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
