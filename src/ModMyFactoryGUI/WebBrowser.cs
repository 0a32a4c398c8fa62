using System;
using System.Diagnostics;

namespace ModMyFactoryGUI
{
    /// <summary>
    /// Opens URLs in the user's web browser; the one way the program does so.
    /// </summary>
    static class WebBrowser
    {
        /// <summary>
        /// Hands a URL to the web browser; tests put a recorder here.
        /// </summary>
        public static Action<string> Opener { get; set; } = Start;

        public static void Open(string url) => Opener(url);

        static void Start(string url)
        {
            if (OperatingSystem.IsLinux())
            {
                var info = new ProcessStartInfo("xdg-open") { UseShellExecute = false };
                info.ArgumentList.Add(url);
                Process.Start(info)?.Dispose();
            }
            else
            {
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true })?.Dispose();
            }
        }
    }
}
