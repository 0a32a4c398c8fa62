using System.Collections.Generic;
using Avalonia.Markup.Xaml.XamlIl.Runtime;

namespace CompiledAvaloniaXaml
{
    internal partial class BaseDarkTheme
    {
        /// <summary>
        /// An empty XML-namespace map. The styles name their types in code, so no prefix is ever
        /// looked up; each style file's holder below hands out this one instance as its Singleton.
        /// </summary>
        private class EmptyNamespaceInfo : IAvaloniaXamlIlXmlNamespaceInfoProvider
        {
            public static readonly IAvaloniaXamlIlXmlNamespaceInfoProvider Singleton = new EmptyNamespaceInfo();

            public IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces { get; }
                = new Dictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>>();
        }

        private class CheckBoxSingleton : EmptyNamespaceInfo { }
        private class DialogSingleton : EmptyNamespaceInfo { }
        private class ExpanderXamlScope : EmptyNamespaceInfo { }
        private class GridSplitterXamlScope : EmptyNamespaceInfo { }
        private class ListBoxItemXamlScope : EmptyNamespaceInfo { }
        private class LoadingAnimationResources : EmptyNamespaceInfo { }
        private class LoadingIndicatorResources : EmptyNamespaceInfo { }
        private class MenuItemResources : EmptyNamespaceInfo { }
        private class RadioButtonResources : EmptyNamespaceInfo { }
        private class TextBoxNamespaceInfo : EmptyNamespaceInfo { }
        private class ToolbarNamespaceInfo : EmptyNamespaceInfo { }
        private class ToolbarItemNamespaceInfo : EmptyNamespaceInfo { }
        private class SingletonValueHolder : EmptyNamespaceInfo { }
        private class SingletonHolder : EmptyNamespaceInfo { }
        private class SingletonHolder2 : EmptyNamespaceInfo { }
        private class AvaloniaXmlNamespaceProvider : EmptyNamespaceInfo { }
        private class hx : EmptyNamespaceInfo { }
    }
}
