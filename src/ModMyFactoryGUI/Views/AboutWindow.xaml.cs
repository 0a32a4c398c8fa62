/*
 * Modal window whose content comes entirely from its XAML markup, loaded on construction.
 */
using Avalonia.Markup.Xaml;
using ModMyFactoryGUI.Controls;

namespace ModMyFactoryGUI.Views
{
    internal class AboutWindow : ModalWindowBase
    {
        public AboutWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds this instance's controls from the markup.
        /// </summary>
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
