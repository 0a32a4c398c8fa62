using Avalonia;
using Avalonia.Headless;
using Avalonia.ReactiveUI;

[assembly: AvaloniaTestApplication(typeof(ModMyFactoryGUI.Tests.TestApp))]
// Tests set the program's static data folder, settings and process start.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ModMyFactoryGUI.Tests
{
    /// <summary>
    /// Starts the program's own App on Avalonia's headless platform for the tests.
    /// </summary>
    public static class TestApp
    {
        public static AppBuilder BuildAvaloniaApp()
            => AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions()).UseReactiveUI();
    }
}
