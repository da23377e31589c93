/*
 * Process-wide list of URLs already checked for plagiarism, shared by every caller.
 */
using System.Collections.Generic;

namespace Website_Plagiarism_Checker
{
	public static class PlagiarismLinkCache
	{
		public static List<string> CheckedPlagiarismURLs = new List<string>();
	}
}
