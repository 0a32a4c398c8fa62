namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// The position and size a window returns to when it is restored.
    /// </summary>
    public class RestoreState
    {
        public int X { get; set; }

        public int Y { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }
    }
}
