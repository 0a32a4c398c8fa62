/*
 * Code-behind for a user control whose visible content is declared entirely in its paired XAML.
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
	internal class DownloadCountIcon : UserControl
	{
		public DownloadCountIcon()
		{
			// Without this call, the control would render empty.
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
		}
	}
}
