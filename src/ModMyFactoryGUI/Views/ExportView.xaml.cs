/*
 * Backs the export screen for ExportViewModel; the constructor loads the matching XAML markup so
 * its declared controls exist.
 */
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Markup.Xaml;
using ModMyFactoryGUI.Controls;
using ModMyFactoryGUI.Localization;
using ModMyFactoryGUI.ViewModels;

namespace ModMyFactoryGUI.Views
{
    class ExportView : MainViewBase<ExportViewModel>
    {
        public ExportView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
        }
    }
}
