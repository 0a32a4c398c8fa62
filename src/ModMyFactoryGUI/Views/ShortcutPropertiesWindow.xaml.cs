/*
 * Code-behind for a modal window whose layout comes entirely from its XAML markup, loaded at
 * construction.
 */
using Avalonia.Markup.Xaml;
using ModMyFactoryGUI.Controls;

namespace ModMyFactoryGUI.Views
{
    internal class ShortcutPropertiesWindow : ModalWindowBase
    {
        public ShortcutPropertiesWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Controls declared in the XAML exist only after this load runs.
        /// </summary>
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
