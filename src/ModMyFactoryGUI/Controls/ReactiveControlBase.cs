using Avalonia.ReactiveUI;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// A user control whose DataContext is a view model of type <typeparamref name="T"/>.
    /// </summary>
    class ReactiveControlBase<T> : ReactiveUserControl<T> where T : class
    {
    }
}
