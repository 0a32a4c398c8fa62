namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// A link: the text shown and the URL it opens.
    /// </summary>
    class LinkViewModel : ViewModelBase
    {
        public string LinkText { get; }

        public string Url { get; }

        public LinkViewModel(string linkText, string url)
        {
            LinkText = linkText;
            Url = url;
        }
    }
}
