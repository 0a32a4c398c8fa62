using Avalonia;
using Avalonia.Controls;
using System;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// A window whose chrome (title bar, caption buttons and resize grips) is drawn by the
    /// program's Window style instead of the system.
    /// </summary>
    class WindowBase : Window
    {
        public static readonly StyledProperty<Control> TitleBarContentProperty =
            AvaloniaProperty.Register<WindowBase, Control>(nameof(TitleBarContent));

        public static readonly StyledProperty<bool> HasClientDecorationsProperty =
            AvaloniaProperty.Register<WindowBase, bool>(nameof(HasClientDecorations), true);

        public Control TitleBarContent
        {
            get => GetValue(TitleBarContentProperty);
            set => SetValue(TitleBarContentProperty, value);
        }

        public bool HasClientDecorations
        {
            get => GetValue(HasClientDecorationsProperty);
            set => SetValue(HasClientDecorationsProperty, value);
        }

        protected override Type StyleKeyOverride => typeof(WindowBase);
    }
}
