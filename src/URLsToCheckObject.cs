/*
 * A URL queued for checking, together with its host name.
 */
using System.Windows;
using MahApps.Metro.Controls;
using Website_Plagiarism_Checker.Properties;

namespace Website_Plagiarism_Checker
{
	public class URLsToCheckObject
	{
		public string URLAddress;
		public string Host;
	}
}
