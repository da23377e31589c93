/*
 * Result of checking one URL: its host, a counter, an error flag, newly found links to queue and
 * the attached plagiarism result.
 */
using System.Collections.Generic;

namespace Website_Plagiarism_Checker
{
	public class URLCheckResultObject
	{
		public string Host;
		public int Checkcounter;
		public bool didErrorOccur;

		public List<LinkObject> NewListOFURLSToCheck = new List<LinkObject>();

		public int URLID { get; set; }
		public string URLAddress { get; set; }
		public PlagiarismCheckResultObject PlagiarismCheckResult;
	}
}
