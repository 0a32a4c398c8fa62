/*
 * A user control with no logic of its own: its content comes only from its paired XAML.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Avalonia.Input;

namespace ModMyFactoryGUI.Controls.Icons
{
	internal class EditIcon : UserControl
	{
		public EditIcon()
		{
			// The XAML must be loaded during construction, or the control stays blank.
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
		}
	}
}
