/*
 * Holds a message text and a kill-switch string as plain settable properties.
 */
using MahApps.Metro.Controls;


using System.Windows;

namespace Website_Plagiarism_Checker
{
	public class ServerMessage
	{
		public string MessageToShow { get; set; }
		public string KillSwitch { get; set; }
	}
}
