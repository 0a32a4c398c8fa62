using ModMyFactoryGUI.Controls;

namespace ModMyFactoryGUI.Views
{
    /// <summary>
    /// The base of the views shown in the main window's tabs.
    /// </summary>
    class MainViewBase<T> : ReactiveControlBase<T> where T : class
    {
    }
}
