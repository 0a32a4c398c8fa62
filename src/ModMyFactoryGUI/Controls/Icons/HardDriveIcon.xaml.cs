/*
 * A user control whose entire content and look come from its paired XAML, loaded on construction.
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
	internal class HardDriveIcon : UserControl
	{
		public HardDriveIcon()
		{
			// Skipping this call leaves the control with no content.
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
		}
	}
}
