namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// One Factorio installation.
    /// </summary>
    class FactorioInstanceViewModel : ViewModelBase
    {
        public string Name { get; set; }

        public string Version { get; set; }
    }
}
