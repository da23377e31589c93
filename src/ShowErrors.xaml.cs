/*
 * Modal window that lists error strings one per line. The constructor shows the window itself, so
 * creating one blocks the caller until it is closed.
 */
using MahApps.Metro.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Website_Plagiarism_Checker
{
	/// <summary>
	/// Interaction logic for ShowErrors.xaml
	/// </summary>
	public partial class ShowErrors : MetroWindow
	{
		public object _mainWindow;
		public ShowErrors(object mainWindow, List<string> ErrorsToShow)
		{
			InitializeComponent();

			// The owner is always taken from Application.Current.MainWindow, whatever value is
			// passed in.
			mainWindow = Application.Current.MainWindow as MainWindow;

			//convert validation errors to string
			ErrorToShowLabel.Text = string.Join(Environment.NewLine, ErrorsToShow);

			// Failures while setting the owner or showing the dialog are swallowed, so no window
			// appears and construction still returns normally.
			try
			{
				Owner = GetWindow((MainWindow)mainWindow);
				WindowStartupLocation = WindowStartupLocation.CenterOwner;
				ShowDialog();
			}
			catch 
			{
				
			}
		}

		private void button_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}
	}
}
