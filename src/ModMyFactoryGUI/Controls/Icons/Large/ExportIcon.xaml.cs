/*
 * Backs an assembly-internal user control whose content is loaded from its XAML markup.
 */
using Avalonia.Markup.Xaml;
using Avalonia.Controls;
using Avalonia; 

namespace ModMyFactoryGUI.Controls.Icons.Large
{
    class ExportIcon : UserControl
    {        public ExportIcon()
        {
            InitializeComponent();
        }
    
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
