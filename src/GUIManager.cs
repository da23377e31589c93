/*
 * Switches the main window's controls between a running state and an idle state, and runs every
 * change on the UI thread through the application dispatcher. DisableUnusedGUIForRun locks the
 * menu, the check button and the URL box, enables Stop, resets both counters and turns logging on.
 * EnableGUIForRun restores the controls but leaves the counters and logging as they are. Both
 * methods assume the application's main window is a MainWindow.
 */
using System;
using System.Windows;

using System.Windows.Media.Effects;

namespace Website_Plagiarism_Checker
{
	public static class GUIManager
	{
		public static object LockGUI = new object();

		public static void DisableUnusedGUIForRun()
		{

			Application.Current.Dispatcher.Invoke(new Action(() =>
			{
			MainWindow mainWin = Application.Current.MainWindow as MainWindow;

				mainWin.MainMenu.IsEnabled = false;
				mainWin.CheckSEOButton.IsEnabled = false;
				mainWin.StopCheckButton.IsEnabled = true;
				mainWin.WebsiteURLTextBox.IsEnabled = false;
				mainWin.PagesCrawled.Content = "Pages crawled: 0";
				mainWin.RunDuration.Content = "Run Duration: 0";
				Logger.LoggerOn = true;

				Logger.AddToActivityLog("Starting checks...");
			}));
		}

		public static void EnableGUIForRun()
		{
			Application.Current.Dispatcher.Invoke(new Action(() =>
			{
				MainWindow mainWin = Application.Current.MainWindow as MainWindow;

				mainWin.MainMenu.IsEnabled = true;
				mainWin.CheckSEOButton.IsEnabled = true;
				mainWin.StopCheckButton.IsEnabled = false;
				mainWin.WebsiteURLTextBox.IsEnabled = true;
			}));

		}
	}
}
