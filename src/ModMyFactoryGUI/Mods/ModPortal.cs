using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace ModMyFactoryGUI.Mods
{
    /// <summary>
    /// The online mod portal whose address is a setting: its list of mods and their files.
    /// </summary>
    static class ModPortal
    {
        /// <summary>
        /// The setting that holds the portal's address.
        /// </summary>
        public const string AddressKey = "mod_portal_address";

        public const string DefaultAddress = "https://mods.factorio.com";

        static readonly HttpClient Client = new HttpClient();

        public static string Address => Program.Settings.Get(AddressKey, DefaultAddress).TrimEnd('/');

        /// <summary>
        /// The mods of <c>GET &lt;address&gt;/api/mods?page_size=max</c>.
        /// </summary>
        public static async Task<IReadOnlyList<OnlineMod>> GetModsAsync()
        {
            var address = Address;
            var document = JsonNode.Parse(await Client.GetStringAsync(address + "/api/mods?page_size=max"));
            return document["results"].AsArray().Select(result => OnlineMod.FromJson(result, address)).ToList();
        }

        /// <summary>
        /// Writes the file at <paramref name="url"/> to <paramref name="path"/>, reporting the share received
        /// when the server gives the file's length.
        /// </summary>
        public static async Task DownloadAsync(string url, string path, Action<double> progress)
        {
            using var response = await Client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead);
            response.EnsureSuccessStatusCode();
            var length = response.Content.Headers.ContentLength ?? 0;
            using var source = await response.Content.ReadAsStreamAsync();
            using var target = File.Create(path);
            var buffer = new byte[81920];
            long received = 0;
            int read;
            while ((read = await source.ReadAsync(buffer)) > 0)
            {
                await target.WriteAsync(buffer.AsMemory(0, read));
                received += read;
                if (length > 0) progress((double)received / length);
            }
        }
    }
}
