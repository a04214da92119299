using System;
using System.Text.RegularExpressions;

namespace SelsaRen.Clean
{
	/// <summary>
	/// Represent a set of methods for filtering list by the patern
	/// </summary>
	public class Wildcard : Regex
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Wildcard"/> class.
		/// </summary>
		/// <param name="pattern">The pattern for filtering.</param>
		/// <param name="options">The options.</param>
		public Wildcard(string pattern, RegexOptions options)
			: base(WildcardToRegex(pattern), options)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Wildcard"/> class.
		/// </summary>
		/// <param name="pattern">The pattern for filtering.</param>
		public Wildcard(string pattern)
			: base(WildcardToRegex(pattern))
		{
		}

		/// <summary>
		/// Converts the wildcards to regex.
		/// </summary>
		/// <param name="pattern">The pattern.</param>
		/// <returns></returns>
		public static string WildcardToRegex(string pattern)
		{
			// Escaping first leaves only the wildcard characters to translate: "*" becomes ".*"
			// and "_" becomes any single character. For example, "dbo_T*" becomes "dbo.T.*".
			return Regex.Escape(pattern).
				Replace("\\*", ".*").
				Replace("_", ".");
		}

		/// <summary>
		/// Whether the input exact match the filter
		/// </summary>
		/// <param name="s">String input</param>
		/// <returns>True whether the input exact match the filter. False otherwise</returns>
		internal bool FullMatch(string s)
		{
			Match(s);
			Match match = Match(s);
			// True only when the first match is as long as the input, so it covers the whole
			// string. For example, pattern "T.*" against "xT1" matches "T1" (length 2, not 3) and
			// gives false.
			return match.Length == s.Length;
		}

	}
}
