namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// The view model of the main window's Manager tab.
    /// </summary>
    class ManagerViewModel : ViewModelBase
    {
    }
}
