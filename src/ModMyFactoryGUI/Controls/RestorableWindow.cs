/*
 * Records the window's last normal position and size: from PositionChanged events and ClientSize
 * changes while WindowState is Normal, seeded when the window opens. On closing, these are written
 * to RestoreState as a new object. A RestoreState that is assigned while the window is still
 * hidden is applied as a manual start position and size.
 */
using Avalonia;
using Avalonia.Controls;
using System;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// A window that remembers its position and size in <see cref="RestoreState"/>: it opens
    /// with them and writes its last normal (not maximised) bounds back when closing.
    /// </summary>
    class RestorableWindow : WindowBase
    {
        public static readonly StyledProperty<RestoreState> RestoreStateProperty =
            AvaloniaProperty.Register<RestorableWindow, RestoreState>(nameof(RestoreState));

        /// <summary>
        /// Maximised or minimised positions are never stored here, so closing while maximised still
        /// saves the normal bounds.
        /// </summary>
        PixelPoint _normalPosition;
        Size _normalSize;

        public RestorableWindow()
        {
            PositionChanged += (_, e) =>
            {
                if (WindowState == WindowState.Normal) _normalPosition = e.Point;
            };
        }

        public RestoreState RestoreState
        {
            get => GetValue(RestoreStateProperty);
            set => SetValue(RestoreStateProperty, value);
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            // Applied only while the window is hidden; a null value, or a value set while the
            // window is shown, moves nothing.
            if (change.Property == RestoreStateProperty && !IsVisible && RestoreState is RestoreState state)
            {
                // Manual keeps the startup placement from overriding Position.
                WindowStartupLocation = WindowStartupLocation.Manual;
                Position = new PixelPoint(state.X, state.Y);
                Width = state.Width;
                Height = state.Height;
            }
            else if (change.Property == ClientSizeProperty && WindowState == WindowState.Normal)
            {
                _normalSize = ClientSize;
            }
        }

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);
            // Seeded here so that a window closed without being moved or resized still reports its
            // opening bounds.
            _normalPosition = Position;
            _normalSize = ClientSize;
        }

        protected override void OnClosing(WindowClosingEventArgs e)
        {
            base.OnClosing(e);
            // A new object is assigned, so the property always changes and notifies; Width and
            // Height come from ClientSize.
            RestoreState = new RestoreState
            {
                X = _normalPosition.X,
                Y = _normalPosition.Y,
                Width = _normalSize.Width,
                Height = _normalSize.Height,
            };
        }
    }
}
