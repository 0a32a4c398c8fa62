/*
 * Internal user control with no logic of its own; its visuals are loaded from XAML during
 * construction.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace ModMyFactoryGUI.Controls.Icons.Large
{
    internal class MissingIcon : UserControl
    {
        public MissingIcon()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
