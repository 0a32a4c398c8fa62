namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// A window shown modally over its owner, styled by the Dialog styles.
    /// </summary>
    class ModalWindowBase : WindowBase
    {
    }
}
