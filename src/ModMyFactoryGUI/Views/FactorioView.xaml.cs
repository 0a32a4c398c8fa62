/*
 * Holds the code of the Factorio tab. Its row button handler opens the shortcut window for that
 * row's instance, offering the modpacks of the tab's view model.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using ModMyFactoryGUI.ViewModels;
using System;
using System.Reactive.Linq;

namespace ModMyFactoryGUI.Views
{
    /// <summary>
    /// The main window's Factorio tab.
    /// </summary>
    class FactorioView : MainViewBase<FactorioViewModel>
    {
        public FactorioView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        /// <summary>
        /// Opens the shortcut window modally for the instance of the clicked row.
        /// </summary>
        void CreateShortcut(object sender, RoutedEventArgs e)
        {
            // The clicked control takes its data context from the row, which has to be a
            // FactorioInstanceViewModel.
            var instance = (FactorioInstanceViewModel)((Control)sender).DataContext;
            var viewModel = new ShortcutPropertiesViewModel(instance.Instance, ViewModel.Modpacks);
            var window = new ShortcutPropertiesWindow { DataContext = viewModel };
            // Merging both commands gives one close path, so finishing either of them closes the
            // window.
            viewModel.CreateCommand.Merge(viewModel.CancelCommand).Subscribe(_ => window.Close());
            // The dialog is not awaited, so the handler returns while the window is still open;
            // its owner is the window that holds this view.
            window.ShowDialog((Window)TopLevel.GetTopLevel(this));
        }
    }
}
