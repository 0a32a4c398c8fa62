/*
 * Main window that remembers being maximized: opening reads the "window_maximized" setting and
 * maximizes if set, and closing writes the current maximized state back.
 */
using Avalonia.Markup.Xaml;
using ModMyFactoryGUI.Controls;
using System;
using System.ComponentModel;

namespace ModMyFactoryGUI.Views
{
    class MainWindow : RestorableWindow
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);
            // Falls back to false when the setting is absent, so the window opens unmaximized.
            if (Program.Settings.Get("window_maximized", false)) WindowState = Avalonia.Controls.WindowState.Maximized;
        }

        protected override void OnClosing(Avalonia.Controls.WindowClosingEventArgs e)
        {
            base.OnClosing(e);
            Program.Settings.Set("window_maximized", WindowState == Avalonia.Controls.WindowState.Maximized);
        }
    }
}
