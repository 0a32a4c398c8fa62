using Avalonia.Controls;
using System;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// A horizontal bar of <see cref="ToolbarItem"/>s.
    /// </summary>
    class Toolbar : Menu
    {
        protected override Type StyleKeyOverride => typeof(Toolbar);

        protected override Control CreateContainerForItemOverride(object item, int index, object recycleKey) => new ToolbarItem();
    }
}
