using ReactiveUI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Input;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// The About window: the program's version and author, the versions of its libraries,
    /// its changelog and the third-party software it uses.
    /// </summary>
    class AboutWindowViewModel : ViewModelBase
    {
        static readonly Assembly GUIAssembly = typeof(AboutWindowViewModel).Assembly;

        public string GUIVersion { get; } = GUIAssembly.GetName().Version.ToString(3);

        public string Author { get; } = GUIAssembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company;

        /// <summary>
        /// The library assemblies the program references, as loaded; framework assemblies are left out.
        /// </summary>
        public IReadOnlyList<AssemblyVersionViewModel> AssemblyVersions { get; } =
            GUIAssembly.GetReferencedAssemblies().Select(Assembly.Load)
            .Where(assembly => Path.GetDirectoryName(assembly.Location) != Path.GetDirectoryName(typeof(object).Assembly.Location))
            .Select(assembly => assembly.GetName())
            .OrderBy(name => name.Name)
            .Select(name => new AssemblyVersionViewModel { AssemblyName = name.Name, AssemblyVersion = name.Version.ToString(3) })
            .ToList();

        public string Changelog { get; } = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Changelog.md"));

        public AttributionViewModel Attributions { get; } = new AttributionViewModel();

        public ICommand CloseCommand { get; }

        /// <param name="close">Closes the window.</param>
        public AboutWindowViewModel(Action close)
        {
            CloseCommand = ReactiveCommand.Create(close);
        }
    }
}
