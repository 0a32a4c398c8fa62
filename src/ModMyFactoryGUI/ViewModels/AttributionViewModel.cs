/*
 * Supplies a fixed list of the third-party libraries the About window credits, each a display name
 * paired with the address its link opens.
 */
using System.Collections.Generic;

namespace ModMyFactoryGUI.ViewModels
{
    /// <summary>
    /// The third-party software the program uses, as links.
    /// </summary>
    class AttributionViewModel : ViewModelBase
    {
        /// <summary>
        /// An array behind the read-only list, built with the view model and never changed
        /// afterward; crediting another library means adding an entry here.
        /// </summary>
        public IReadOnlyList<LinkViewModel> Links { get; } = new[]
        {
            new LinkViewModel("Avalonia", "https://avaloniaui.net/"),
            new LinkViewModel("SkiaSharp", "https://github.com/mono/SkiaSharp"),
            new LinkViewModel("ReactiveUI", "https://reactiveui.net/"),
            new LinkViewModel("Reactive Extensions", "https://github.com/dotnet/reactive"),
            new LinkViewModel("DynamicData", "https://github.com/reactivemarbles/DynamicData"),
            new LinkViewModel("Splat", "https://github.com/reactiveui/splat"),
            new LinkViewModel("Markdig", "https://github.com/xoofx/markdig"),
        };
    }
}
