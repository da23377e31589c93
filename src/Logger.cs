/*
 * Shows a message in the main window's CurrentActionLabel when LoggerOn is set, invoking on the UI
 * dispatcher so worker threads can log.
 */
using System;
using System.Windows;

namespace Website_Plagiarism_Checker
{
	public static class Logger
	{
		public static bool LoggerOn = false;

		public static void AddToActivityLog(string Message)
		{
			if (LoggerOn)
			{
				ShowInCurrentActionLabel(Message);
			}
		}

		private static void ShowInCurrentActionLabel(string Message)
		{
			Application.Current.Dispatcher.Invoke(new Action(() =>
			{
				MainWindow mainWin = Application.Current.MainWindow as MainWindow;

				mainWin.CurrentActionLabel.Content = Message;
			}));
		}
	}
}
