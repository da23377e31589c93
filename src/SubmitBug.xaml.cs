/*
 * Modal dialog that turns a bug description into a mailto address with no recipient, opened
 * through Process.Start. A blank description shows an error instead and keeps the dialog open.
 */
using MahApps.Metro.Controls;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;

namespace Website_Plagiarism_Checker
{
	/// <summary>
	/// Interaction logic for SubmitBug.xaml
	/// </summary>
	public partial class SubmitBug : MetroWindow
	{
		public MainWindow _mainWindow;
		public SubmitBug(MainWindow mainWindow)
		{
			InitializeComponent();
			_mainWindow = mainWindow;

			Owner = GetWindow(mainWindow);
			WindowStartupLocation = WindowStartupLocation.CenterOwner;
			ShowDialog();
		}

		private void SendButton_Click(object sender, RoutedEventArgs e)
		{
			if (BugDescriptionTextbox.Text.Trim().Length == 0)
			{
				new ShowErrors(_mainWindow, new List<string>() { "Please describe the bug" });
				return;
			}

			// EscapeDataString percent-encodes the text, so spaces, ampersands and line breaks
			// stay inside the body parameter.
			Process.Start("mailto:?subject=" + Uri.EscapeDataString("Website Plagiarism Checker bug") + "&body=" + Uri.EscapeDataString(BugDescriptionTextbox.Text));

			this.Close();
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}
	}
}
