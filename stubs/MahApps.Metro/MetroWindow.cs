// Stand-in for MetroWindow of the MahApps.Metro package, which NuGet does not serve here:
// a plain WPF Window that carries the dialog settings Website Plagiarism Checker sets.
using System.Windows;
using System.Windows.Markup;
using MahApps.Metro.Controls.Dialogs;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]

namespace MahApps.Metro.Controls
{
	public class MetroWindow : Window
	{
		public MetroDialogSettings MetroDialogOptions { get; } = new MetroDialogSettings();
	}
}
