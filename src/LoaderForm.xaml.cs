/*
 * Metro-styled window that only loads its XAML layout when constructed.
 */
using MahApps.Metro.Controls;
using System.Windows;

namespace Website_Plagiarism_Checker
{
	/// <summary>
	/// Interaction logic for LoaderForm.xaml
	/// </summary>
	public partial class LoaderForm : MetroWindow
	{
		public MainWindow _mainWindow;
		public LoaderForm(MainWindow mainWindow)
		{
			this.InitializeComponent();

		}
	}
}
