namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// The view model of the main window's OnlineMods tab.
    /// </summary>
    class OnlineModsViewModel : ViewModelBase
    {
    }
}
