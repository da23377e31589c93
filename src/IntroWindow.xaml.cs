/*
 * Shows an intro window whose button closes it. Closing it by any means shows the application's
 * main window, so the main window must already exist but need not be visible yet.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using MahApps.Metro.Controls;
using System.Web;
using HtmlAgilityPack;
using Website_Plagiarism_Checker.Properties;


namespace Website_Plagiarism_Checker
{
	/// <summary>
	/// Interaction logic for IntroWindow.xaml
	/// </summary>
	public partial class IntroWindow : Window
	{
		public IntroWindow()
		{
			InitializeComponent();
		}

		private void Window_Closed(object sender, EventArgs e)
		{
			Application.Current.MainWindow.Show();
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}
	}
}
