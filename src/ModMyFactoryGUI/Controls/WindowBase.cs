using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.VisualTree;
using ModMyFactoryGUI.Localization;
using System;
using System.Linq;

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

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);
            LocaleManager.CultureChanged += OnCultureChanged;
        }

        protected override void OnClosed(EventArgs e)
        {
            LocaleManager.CultureChanged -= OnCultureChanged;
            base.OnClosed(e);
        }

        /// <summary>
        /// Texts bound through a localizing converter are converted anew in the new language.
        /// </summary>
        void OnCultureChanged(object sender, EventArgs e)
        {
            foreach (var text in this.GetVisualDescendants().OfType<TextBlock>())
            {
                BindingOperations.GetBindingExpressionBase(text, TextBlock.TextProperty)?.UpdateTarget();
            }
        }
    }
}
