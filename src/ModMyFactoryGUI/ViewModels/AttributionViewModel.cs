namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// The third-party software the program uses, as links.
    /// </summary>
    class AttributionViewModel : ViewModelBase
    {
    }
}
