/*
 * Public user control with no logic of its own; its constructor loads the visuals from XAML.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace ModMyFactoryGUI.Controls.Icons.Large
{
    public class ManagerIcon : UserControl
    {
        public ManagerIcon()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
