using Avalonia;
using Avalonia.ReactiveUI;
using ModMyFactoryGUI.Localization;
using System;
using System.IO;

namespace ModMyFactoryGUI
{
    /// <summary>
    /// The program's entry point.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The folder that holds the settings and the program's data.
        /// </summary>
        public static string DataDirectory { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "ModMyFactoryGUI");

        public const string CultureSetting = "Culture";

        public static SettingManager Settings { get; set; } = new SettingManager(null);

        [STAThread]
        public static int Main(string[] args)
        {
            Settings = new SettingManager(Path.Combine(DataDirectory, "settings.json"));
            // Started by a desktop launcher: start Factorio without a window.
            if (args.Length > 0 && args[0] == Factorio.Shortcut.InstanceOption) return Factorio.Shortcut.Run(args);
            LocaleManager.SetCulture(Settings.Get(CultureSetting, LocaleManager.DefaultCulture));
            int result = BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);
            Settings.Save();
            return result;
        }

        public static AppBuilder BuildAvaloniaApp()
            => AppBuilder.Configure<App>().UsePlatformDetect().LogToTrace().UseReactiveUI();
    }
}
