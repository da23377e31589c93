namespace Website_Plagiarism_Checker
{
    public static class StringExtension
    {
        #region GetLast

        /// <summary>
        /// Gets the last few characters of a string.
        /// </summary>
        /// <param name="source">The source string.</param>
        /// <param name="tail_length">Length of the tail.</param>
        /// <returns>The last few characters of a string.</returns>
        public static string GetLast(this string source, int tail_length)
        {
            // A length at or above the string's length returns it whole, e.g. GetLast("abc", 5)
            // gives "abc". A null source or negative length throws.
            if (tail_length >= source.Length)
            {
                return source;
            }

            return source.Substring(
                source.Length - tail_length);
        }

        #endregion //! GetLast
    }
}
