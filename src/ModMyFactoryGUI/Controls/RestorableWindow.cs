using Avalonia;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// A window that remembers its position and size in <see cref="RestoreState"/>.
    /// </summary>
    class RestorableWindow : WindowBase
    {
        public static readonly StyledProperty<RestoreState> RestoreStateProperty =
            AvaloniaProperty.Register<RestorableWindow, RestoreState>(nameof(RestoreState));

        public RestoreState RestoreState
        {
            get => GetValue(RestoreStateProperty);
            set => SetValue(RestoreStateProperty, value);
        }
    }
}
