/*
 * One hyperlink: the page it sits on, its target and its anchor text.
 */
using System.Windows;
using System.Windows.Threading;
using MahApps.Metro.Controls;

namespace Website_Plagiarism_Checker
{
	public class LinkObject
	{
        public string sourceURL;
        public string destinationURL;
        public string anchorText;
	}
}
