namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// The view model of the main window's Settings tab.
    /// </summary>
    class SettingsViewModel : ViewModelBase
    {
    }
}
