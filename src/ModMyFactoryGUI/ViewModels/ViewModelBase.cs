using ReactiveUI;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// The base of the program's view models.
    /// </summary>
    abstract class ViewModelBase : ReactiveObject
    {
    }
}
