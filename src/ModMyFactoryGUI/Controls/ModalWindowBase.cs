using Avalonia.Controls;
using CompiledAvaloniaXaml;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// A window shown modally over its owner, styled by the Dialog styles.
    /// </summary>
    class ModalWindowBase : WindowBase
    {
        public ModalWindowBase()
        {
            Styles.Add(BaseDarkTheme.CreateDialogStyles(null));
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }
    }
}
