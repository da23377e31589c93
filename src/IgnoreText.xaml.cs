/*
 * Modal dialog that edits the IgnoreText setting Checker reads, one phrase per line. Save stores
 * and persists the text, while Cancel closes without changing it.
 */
using MahApps.Metro.Controls;
using System.Windows;

namespace Website_Plagiarism_Checker
{
	/// <summary>
	/// Interaction logic for IgnoreText.xaml
	/// </summary>
	public partial class IgnoreText : MetroWindow
	{
		public MainWindow _mainWindow;
		public IgnoreText(MainWindow mainWindow)
		{
			InitializeComponent();
			_mainWindow = mainWindow;

			IgnoreTextTextbox.Text = Properties.Settings.Default.IgnoreText;

			Owner = GetWindow(mainWindow);
			WindowStartupLocation = WindowStartupLocation.CenterOwner;
			// ShowDialog blocks, so the constructor returns only after the window has closed.
			ShowDialog();
		}

		private void SaveButton_Click(object sender, RoutedEventArgs e)
		{
			Properties.Settings.Default.IgnoreText = IgnoreTextTextbox.Text;
			Properties.Settings.Default.Save();

			this.Close();
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}
	}
}
