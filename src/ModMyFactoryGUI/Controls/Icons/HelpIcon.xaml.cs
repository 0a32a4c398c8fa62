/*
 * Code-behind for a user control that adds no behaviour beyond loading its paired XAML.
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
	internal class HelpIcon : UserControl
	{
		public HelpIcon()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Fills this instance with the elements declared in its XAML.
		/// </summary>
		private void InitializeComponent()
		{
			global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
		}
	}
}
