/*
 * Modal dialog for editing the BingDelay setting, which ProxyManager and
 * SearchEngineConnectionManager both read as seconds between requests. The constructor fills the
 * text box from the saved value and then shows itself, blocking the caller until the dialog
 * closes.
 */
using MahApps.Metro.Controls;
using System.Collections.Generic;
using System.Windows;

namespace Website_Plagiarism_Checker
{
	/// <summary>
	/// Interaction logic for showBingSettings.xaml
	/// </summary>
	public partial class showBingSettings : MetroWindow
	{
		public MainWindow _mainWindow;
		public showBingSettings(MainWindow mainWindow)
		{
			InitializeComponent();
			_mainWindow = mainWindow;

			BingDelayTextbox.Text = Properties.Settings.Default.BingDelay.ToString();

			Owner = GetWindow(mainWindow);
			WindowStartupLocation = WindowStartupLocation.CenterOwner;
			ShowDialog();
		}

		private void SaveButton_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Only a parse failure is rejected: non-numeric text shows the error window and
				// keeps the old value. The dialog closes in either case.
				Properties.Settings.Default.BingDelay = int.Parse(BingDelayTextbox.Text);
				Properties.Settings.Default.Save();
			}
			catch(System.Exception)
			{
				new ShowErrors(_mainWindow, new List<string>() { "Please enter a valid seconds number 0-30" });
			}

			this.Close();
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}
	}
}
