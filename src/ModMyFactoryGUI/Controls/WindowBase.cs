/*
 * Gives a window its own chrome in place of the system's. The constructor turns system decorations
 * off, and turning HasClientDecorations off brings them back in full. When the template is
 * applied, the named parts it holds are wired to moving, resizing, minimising, maximising and
 * closing, and parts it lacks are skipped. While the window is open it listens for language
 * changes and refreshes the text of its TextBlocks.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Input;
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

        public WindowBase()
        {
            // Set here because HasClientDecorations starts as true without raising a change, so
            // OnPropertyChanged never runs for the default.
            SystemDecorations = SystemDecorations.None;
        }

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
            // The event is static, so it keeps the window reachable until OnClosed removes the
            // handler.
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
                // Re-runs each TextBlock's Text binding, converter included; a TextBlock without
                // such a binding is passed over by the null check.
                BindingOperations.GetBindingExpressionBase(text, TextBlock.TextProperty)?.UpdateTarget();
            }
        }

        protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
        {
            base.OnApplyTemplate(e);
            // BeginMoveDrag takes the pressed event, so it fits the action that OnPressed hands
            // on.
            OnPressed(e, "titlebar", BeginMoveDrag);
            OnClick(e, "minimiseButton", () => WindowState = WindowState.Minimized);
            // Maximised goes back to Normal; any other state, minimised included, goes to
            // maximised.
            OnClick(e, "restoreButton", () => WindowState = WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized);
            OnClick(e, "closeButton", Close);
            // Each grip resizes from its own edge or corner; for example, topLeftGrip drags the
            // north-west corner.
            OnPressed(e, "topHorizontalGrip", p => BeginResizeDrag(WindowEdge.North, p));
            OnPressed(e, "bottomHorizontalGrip", p => BeginResizeDrag(WindowEdge.South, p));
            OnPressed(e, "leftVerticalGrip", p => BeginResizeDrag(WindowEdge.West, p));
            OnPressed(e, "rightVerticalGrip", p => BeginResizeDrag(WindowEdge.East, p));
            OnPressed(e, "topLeftGrip", p => BeginResizeDrag(WindowEdge.NorthWest, p));
            OnPressed(e, "topRightGrip", p => BeginResizeDrag(WindowEdge.NorthEast, p));
            OnPressed(e, "bottomLeftGrip", p => BeginResizeDrag(WindowEdge.SouthWest, p));
            OnPressed(e, "bottomRightGrip", p => BeginResizeDrag(WindowEdge.SouthEast, p));
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            if (change.Property == WindowStateProperty)
                PseudoClasses.Set(":maximised", WindowState == WindowState.Maximized);
            else if (change.Property == HasClientDecorationsProperty)
                SystemDecorations = HasClientDecorations ? SystemDecorations.None : SystemDecorations.Full;
        }

        static void OnClick(TemplateAppliedEventArgs e, string name, Action action)
        {
            // A missing part, or one that is not a Button, gets no handler.
            if (e.NameScope.Find(name) is Button button) button.Click += (_, _) => action();
        }

        void OnPressed(TemplateAppliedEventArgs e, string name, Action<PointerPressedEventArgs> action)
        {
            if (e.NameScope.Find(name) is Control part)
            {
                part.PointerPressed += (_, p) =>
                {
                    // Only the left button starts a move or a resize, with the point taken
                    // relative to this window.
                    if (p.GetCurrentPoint(this).Properties.IsLeftButtonPressed) action(p);
                };
            }
        }
    }
}
