/*
 * Carries a single Google Plus count and an error flag.
 */
namespace Website_Plagiarism_Checker
{
	public class GPlusDataObject
	{
		public bool errorOccured;
		public int GPluscount { get; set; }
	}
}
