/*
 * Lets the user type a path or pick one: the button opens the platform folder picker and writes
 * the first chosen folder's local path into Text, which is kept two-way in step with the inner
 * TextBox.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Platform.Storage;
using ModMyFactoryGUI.Controls.Icons;

namespace ModMyFactoryGUI.Controls
{
    /// <summary>
    /// A text box holding a path, with a button that picks a folder.
    /// </summary>
    class FolderBrowserTextBox : UserControl
    {
        /// <summary>
        /// Two-way by default, so a binding on Text in markup carries a picked or typed path back
        /// to its source.
        /// </summary>
        public static readonly StyledProperty<string> TextProperty =
            AvaloniaProperty.Register<FolderBrowserTextBox, string>(nameof(Text), defaultBindingMode: BindingMode.TwoWay);

        public FolderBrowserTextBox()
        {
            var button = new Button { Content = new OpenFolderIcon() };
            button.Click += async (_, _) =>
            {
                var folders = await TopLevel.GetTopLevel(this).StorageProvider.OpenFolderPickerAsync(new FolderPickerOpenOptions());
                // A cancelled picker returns no folders, and Text then stays as it was.
                if (folders.Count > 0) Text = folders[0].TryGetLocalPath();
            };
            DockPanel.SetDock(button, Dock.Right);
            // The button is docked right and added first, so the TextBox, as the last child, fills
            // the remaining width; !! binds both Text properties two-way.
            Content = new DockPanel { Children = { button, new TextBox { [!!TextBox.TextProperty] = this[!!TextProperty] } } };
        }

        public string Text
        {
            get => GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
    }
}
