namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// Which version of a mod an exported modpack names.
    /// </summary>
    enum VersionChoice
    {
        Latest,
        Factorio,
        Installed
    }
}
