/*
 * Carries Facebook like, share and comment counts plus an error flag.
 */
namespace Website_Plagiarism_Checker
{
	public class FacebookDataObject
	{
		public bool errorOccured;
		public int FBLikes { get; set; }
		public int FBShares { get; set; }
		public int FBComments { get; set; }
	}
}
