namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// The name and version of one library assembly.
    /// </summary>
    class AssemblyVersionViewModel : ViewModelBase
    {
        public string AssemblyName { get; set; }

        public string AssemblyVersion { get; set; }
    }
}
