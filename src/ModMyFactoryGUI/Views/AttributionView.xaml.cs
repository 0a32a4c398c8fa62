/*
 * Avalonia view typed to AttributionViewModel; its constructor loads the view's XAML markup into
 * itself.
 */
using Avalonia.Markup.Xaml;
using ModMyFactoryGUI.Controls;
using ModMyFactoryGUI.ViewModels;

namespace ModMyFactoryGUI.Views
{
    class AttributionView : ReactiveControlBase<AttributionViewModel>
    {
        public AttributionView()
        {
            // Runs during construction so the controls defined in the XAML exist before the view
            // is used.
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
