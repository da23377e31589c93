/*
 * Holds an article date, whether a valid date was found, and a velocity value.
 */
using System;

namespace Website_Plagiarism_Checker
{
	public class VelocityDataObject
	{
		public Boolean foundValidDate;
		public DateTime DateOfArticle;
		public double Velocity;
	}
}
