/*
 * Avalonia user control with no logic of its own; all its visuals are defined in the matching XAML
 * file, loaded at construction.
 */
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace ModMyFactoryGUI.Controls.Icons
{
    /// <summary>
    /// Interaction logic for ModIcon.xaml
    /// </summary>
    internal class ModIcon : UserControl
    {
        [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
        public ModIcon()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
