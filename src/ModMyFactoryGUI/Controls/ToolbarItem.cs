using Avalonia.Controls;
using System;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// An item of a <see cref="Toolbar"/>: an icon, a header, a command and a drop-down of sub-items.
    /// </summary>
    class ToolbarItem : MenuItem
    {
        protected override Type StyleKeyOverride => typeof(ToolbarItem);

        // The items of ItemsSource become ToolbarItems too, so the toolbar's styles reach them.
        protected override Control CreateContainerForItemOverride(object item, int index, object recycleKey) => new ToolbarItem();
    }
}
