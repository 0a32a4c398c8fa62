/*
 * Supplies the XML-namespace information the compiled styles are built with, as a map that has no
 * entries. One base class creates that map, and fifteen nested classes derive from it without
 * adding anything, so each has its own name but behaves exactly like the base.
 */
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
            /// <summary>
            /// A static field belongs to the declaring class alone, so naming Singleton through any
            /// subclass below reaches this same field and object.
            /// </summary>
            public static readonly IAvaloniaXamlIlXmlNamespaceInfoProvider Singleton = new EmptyNamespaceInfo();

            /// <summary>
            /// A new, empty Dictionary is created for each instance; since nothing adds to it,
            /// every lookup of a namespace prefix finds nothing.
            /// </summary>
            public IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces { get; }
                = new Dictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>>();
        }

        /// <summary>
        /// These classes add no members, so an instance of any of them answers exactly as
        /// EmptyNamespaceInfo does.
        /// </summary>
        private class CheckBoxNamespaceInfo : EmptyNamespaceInfo { }
        private class DialogNamespaceInfo : EmptyNamespaceInfo { }
        private class ExpanderNamespaceInfo : EmptyNamespaceInfo { }
        private class GridSplitterNamespaceInfo : EmptyNamespaceInfo { }
        private class ListBoxItemNamespaceInfo : EmptyNamespaceInfo { }
        private class LoadingAnimationNamespaceInfo : EmptyNamespaceInfo { }
        private class LoadingIndicatorNamespaceInfo : EmptyNamespaceInfo { }
        private class MenuItemNamespaceInfo : EmptyNamespaceInfo { }
        private class RadioButtonNamespaceInfo : EmptyNamespaceInfo { }
        private class TextBoxNamespaceInfo : EmptyNamespaceInfo { }
        private class ToolbarNamespaceInfo : EmptyNamespaceInfo { }
        private class WindowNamespaceInfo : EmptyNamespaceInfo { }
        private class BaseDarkNamespaceInfo : EmptyNamespaceInfo { }
        private class BaseLightNamespaceInfo : EmptyNamespaceInfo { }
        private class ScrollBarNamespaceInfo : EmptyNamespaceInfo { }
    }
}
