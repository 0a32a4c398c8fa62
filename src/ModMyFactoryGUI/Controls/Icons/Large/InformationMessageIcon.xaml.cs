/*
 * Backs a user control whose content is loaded from its XAML markup.
 */
using Avalonia.Markup.Xaml;
using Avalonia.Controls;
using Avalonia; 

namespace ModMyFactoryGUI.Controls.Icons.Large
{
    public class InformationMessageIcon : UserControl
    {        public InformationMessageIcon()
        {
            InitializeComponent();
        }
    
        /// <summary>
        /// Fills this instance from its matching XAML during construction.
        /// </summary>
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
