/*
 * Loads this control's compiled markup into itself on construction; the class has no further
 * logic.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace ModMyFactoryGUI.Controls.Icons
{
    /// <summary>
    /// A blank 16x16 placeholder icon.
    /// </summary>
    class UpdateIcon : UserControl
    {
        public UpdateIcon()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
