/*
 * Result of a plagiarism check for one URL: its ID, its address, the number of links checked, and
 * one entry for each page pair where copied text was found.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using MahApps.Metro.Controls;

namespace Website_Plagiarism_Checker
{
	public class PlagiarismCheckResultObject
	{
		public int URLID { get; set; }
		public string URLAddress { get; set; }
		public int LinksChecked { get; set; }
		public List<PlagiarismPageChecks> PageChecks = new List<PlagiarismPageChecks>();
	}

	/// <summary>
	/// One match, pairing a source page and a destination page with the text they share.
	/// </summary>
	public class PlagiarismPageChecks
	{
		public int ID { get; set; }
		public string SourcePageURL { get; set; }
		public string DestinationPageURL { get; set; }
		public string TextCopied { get; set; }
	}
}
