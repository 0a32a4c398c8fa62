/*
 * Serves a fake mod portal on a free loopback port with HttpListener and points the program's
 * portal address setting at it. The online mods view model and the download queue are then driven
 * against it. The server answers the mod list and per-mod downloads, and it sends half of each
 * file before the rest. It aborts "broken" halfway, and it holds alpha until _release is set, so a
 * test can queue a second download while the first is still running. _active and _mostActive count
 * overlapping downloads, so a test can check that the queue runs only one at a time.
 */
using ModMyFactoryGUI.Mods;
using ModMyFactoryGUI.ViewModels;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace ModMyFactoryGUI.Tests
{
    /// <summary>
    /// The Download Mods tab and the download queue, against a mod portal served here on 127.0.0.1.
    /// </summary>
    public class OnlineModsTests : IDisposable
    {
        readonly string _dir = Directory.CreateTempSubdirectory().FullName;
        readonly HttpListener _portal = new HttpListener();
        // Holds back the first file until the test has queued the second.
        readonly TaskCompletionSource _release = new TaskCompletionSource();
        /// <summary>
        /// Downloads started but not yet past their first half; _mostActive keeps the highest count
        /// seen.
        /// </summary>
        int _active;
        int _mostActive;

        public OnlineModsTests()
        {
            Program.DataDirectory = _dir;
            Program.Settings = new SettingManager(null);
            // FreePort picks an unused port each run, so the portal does not clash with other
            // listeners.
            var address = $"http://127.0.0.1:{FreePort()}";
            Program.Settings.Set(ModPortal.AddressKey, address);
            _portal.Prefixes.Add(address + "/");
            _portal.Start();
            // Serving runs in the background for the test's whole life; closing the listener in
            // Dispose makes GetContextAsync throw, which ends the loop.
            _ = ServeAsync();
        }

        public void Dispose()
        {
            _portal.Close();
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// A mod file holding <c>&lt;name&gt;_1.0.0/info.json</c>.
        /// </summary>
        internal static byte[] ModZip(string name)
        {
            // The zip is disposed before ToArray, so its central directory is already written into
            // the stream.
            var bytes = new MemoryStream();
            using (var zip = new ZipArchive(bytes, ZipArchiveMode.Create))
            using (var info = new StreamWriter(zip.CreateEntry($"{name}_1.0.0/info.json").Open()))
                info.Write($$"""{"name":"{{name}}","version":"1.0.0","title":"{{name}} title"}""");
            return bytes.ToArray();
        }

        static int FreePort()
        {
            // Port 0 lets the OS choose a free port, which is read back and then released for a
            // later listener to bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        async Task ServeAsync()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = await _portal.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                // Each request is answered on its own task, so a held download does not block the
                // next request.
                _ = Task.Run(() => AnswerAsync(context.Request.Url.PathAndQuery, context.Response));
            }
        }

        async Task AnswerAsync(string path, HttpListenerResponse response)
        {
            // The list holds three mods with download counts 12, 3 and 0 in that order; each
            // latest release points back at this server's /download/name path.
            if (path == "/api/mods?page_size=max")
            {
                var results = string.Join(",", new[] { ("alpha", 12), ("broken", 3), ("beta", 0) }.Select(mod => $$$"""
                    {"name":"{{{mod.Item1}}}","title":"{{{mod.Item1}}} title","owner":"ann","downloads_count":{{{mod.Item2}}},
                     "latest_release":{"version":"1.0.0","download_url":"/download/{{{mod.Item1}}}","file_name":"{{{mod.Item1}}}_1.0.0.zip"}}
                    """));
                var body = System.Text.Encoding.UTF8.GetBytes($$"""{"results":[{{results}}]}""");
                await response.OutputStream.WriteAsync(body);
                response.Close();
                return;
            }
            // Any other path is a download; the mod name is whatever follows "/download/".
            var name = path["/download/".Length..];
            var file = ModZip(name);
            // Raises _mostActive to the new active count when that is higher.
            Interlocked.Exchange(ref _mostActive, Math.Max(_mostActive, Interlocked.Increment(ref _active)));
            response.ContentLength64 = file.Length;
            // Alpha waits here after its download has started, so it stays current while the test
            // queues beta.
            if (name == "alpha") await _release.Task;
            // Sending half and flushing lets the client report progress between 0 and 1.
            await response.OutputStream.WriteAsync(file.AsMemory(0, file.Length / 2));
            await response.OutputStream.FlushAsync();
            Interlocked.Decrement(ref _active);
            // Broken stops after half its bytes, so the client sees a failed download.
            if (name == "broken")
            {
                response.Abort();
                return;
            }
            await response.OutputStream.WriteAsync(file.AsMemory(file.Length / 2));
            response.Close();
        }

        /// <summary>
        /// Waits until the queue is idle. It polls: the queue sets Current on a worker thread, and a
        /// change between reading Current and subscribing to it would be missed.
        /// </summary>
        static async Task Idle(MainWindowViewModel window)
        {
            // Checks every 10 ms and gives up with TimeoutException after about 20 seconds.
            for (var waited = 0; window.Downloads.Current is not null; waited += 10)
            {
                if (waited > 20000) throw new TimeoutException();
                await Task.Delay(10);
            }
        }

        [Fact]
        public async Task ListLoadsAndQueuedDownloadsRunOneAfterTheOther()
        {
            var window = new MainWindowViewModel();
            await window.OnlineModsViewModel.LoadAsync();
            var mods = window.OnlineModsViewModel.Mods;
            // Mods keep the portal's order and are not sorted by download count.
            Assert.Equal(new[] { "alpha title ann 12", "broken title ann 3", "beta title ann 0" },
                mods.Select(m => $"{m.Title} {m.Owner} {m.DownloadsCount}"));
            // No mods are installed yet.
            Assert.Empty(window.ManagerViewModel.Mods);
            var states = new List<string>();
            var progress = new List<double>();
            window.PropertyChanged += (_, e) =>
            {
                // Records each new progress value and each new state string made of the busy flag,
                // description, queue-length visibility and queue length.
                if (progress.LastOrDefault(-1) != window.DownloadProgress) progress.Add(window.DownloadProgress);
                var state = $"{window.IsDownloading} {window.DownloadDescription} {window.ShowDownloadQueueLength} {window.DownloadQueueLength}";
                if (states.LastOrDefault() != state) states.Add(state);
            };

            // Executing the command only queues the download; alpha then waits on _release, so
            // beta joins the queue behind it.
            await window.OnlineModsViewModel.DownloadCommand.Execute(mods[0]);
            await window.OnlineModsViewModel.DownloadCommand.Execute(mods[2]);
            _release.SetResult();
            await Idle(window);

            Assert.Equal(1, _mostActive);
            // The states read: alpha queued, alpha running with an empty queue, beta waiting
            // behind alpha, beta running, then idle. A _mostActive of 1 shows the two downloads
            // never overlapped.
            Assert.Equal(new[] { "False  True 1", "True alpha title False 0", "True alpha title True 1", "True beta title False 0", "False  False 0" },
                states);
            // Progress starts at 0 and reaches 1 once for each file.
            Assert.Equal(new[] { 0.0, 1, 0, 1 }, progress.Where(p => p is 0 or 1));
            Assert.Equal(new[] { "alpha_1.0.0.zip", "beta_1.0.0.zip" },
                Directory.GetFiles(Path.Combine(_dir, "mods")).Select(Path.GetFileName).Order());
            // Finished downloads appear among the Manager tab's mods.
            Assert.Equal(new[] { "alpha", "beta" }, window.ManagerViewModel.Mods.Select(m => m.Name));
        }

        [Fact]
        public async Task FailedDownloadLeavesNoFileAndQueueGoesOn()
        {
            var window = new MainWindowViewModel();
            await window.OnlineModsViewModel.LoadAsync();
            // Released at once, so alpha is not held in this test.
            _release.SetResult();

            // Broken fails halfway; the queue still goes on to alpha, and no partial file for
            // broken may remain.
            await window.OnlineModsViewModel.DownloadCommand.Execute(window.OnlineModsViewModel.Mods[1]);
            await window.OnlineModsViewModel.DownloadCommand.Execute(window.OnlineModsViewModel.Mods[0]);
            await Idle(window);

            Assert.Equal(new[] { "alpha_1.0.0.zip" }, Directory.GetFiles(Path.Combine(_dir, "mods")).Select(Path.GetFileName));
        }

        [Fact]
        public async Task UnreachablePortalGivesMessage()
        {
            // A fresh free port with no listener, so the list request cannot connect.
            Program.Settings.Set(ModPortal.AddressKey, $"http://127.0.0.1:{FreePort()}");
            var onlineMods = new MainWindowViewModel().OnlineModsViewModel;

            await onlineMods.LoadAsync();

            Assert.True(onlineMods.LoadFailed);
            Assert.False(onlineMods.IsLoading);
            Assert.Null(onlineMods.Mods);
        }
    }
}
