using System.Text.Json.Nodes;

namespace ModMyFactoryGUI.Mods
{
    /// <summary>
    /// A mod on the mod portal and its latest release.
    /// </summary>
    class OnlineMod
    {
        public string Title { get; init; }

        public string Owner { get; init; }

        public int DownloadsCount { get; init; }

        /// <summary>
        /// The full address of the latest release's file.
        /// </summary>
        public string DownloadUrl { get; init; }

        public string FileName { get; init; }

        /// <summary>
        /// The mod of one entry of the portal's <c>results</c>; <paramref name="address"/> is the portal's.
        /// </summary>
        public static OnlineMod FromJson(JsonNode result, string address) => new OnlineMod
        {
            Title = (string)result["title"],
            Owner = (string)result["owner"],
            DownloadsCount = (int)result["downloads_count"],
            DownloadUrl = address + (string)result["latest_release"]["download_url"],
            FileName = (string)result["latest_release"]["file_name"]
        };
    }
}
