/*
 * Public user control whose constructor loads all of its visual content from the paired XAML
 * markup.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace ModMyFactoryGUI.Controls.Icons.Large
{
    public class QuestionMessageIcon : UserControl
    {
        public QuestionMessageIcon()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
