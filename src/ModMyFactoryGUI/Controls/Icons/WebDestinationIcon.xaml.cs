/*
 * Loads this control's compiled markup into itself when constructed; the class holds no other
 * logic.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace ModMyFactoryGUI.Controls.Icons
{
    /// <summary>
    /// A blank 16x16 placeholder icon.
    /// </summary>
    class WebDestinationIcon : UserControl
    {
        public WebDestinationIcon()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
