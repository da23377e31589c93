// Stand-in for the dialogs of the MahApps.Metro package, which NuGet does not serve here:
// the message is shown in a plain MessageBox over the window, on the window's dispatcher.
using System.Threading.Tasks;
using System.Windows;

namespace MahApps.Metro.Controls.Dialogs
{
	public enum MetroDialogColorScheme
	{
		Accented
	}

	public class MetroDialogSettings
	{
		public MetroDialogColorScheme ColorScheme { get; set; }
	}

	public static class DialogManager
	{
		public static Task ShowMessageAsync(MetroWindow window, string title, string message)
		{
			return window.Dispatcher.InvokeAsync(() => MessageBox.Show(window, message, title)).Task;
		}
	}
}
