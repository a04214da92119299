// Stand-in for the maker's pattern matcher (SelsaRen.Common.Misc.RegExFinder).
using System;
using System.Text.RegularExpressions;

namespace SelsaRen.Common.Misc
{
    /// <summary>
    /// Finds a regular expression in a text. A pattern that is no valid regular expression but a plain file
    /// mask (only '*' and '?' special, e.g. "*.sql") matches whole texts as a mask; any other bad pattern
    /// throws ArgumentException.
    /// </summary>
    public class RegExFinder
    {
        private readonly Regex m_regex;

        public RegExFinder(string pattern, bool caseSensitive)
        {
            RegexOptions options = RegexOptions.CultureInvariant | (caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
            try
            {
                m_regex = new Regex(pattern, options);
            }
            catch (ArgumentException)
            {
                if (pattern.IndexOfAny(@"\^$|+()[]{}".ToCharArray()) >= 0)
                    throw;
                m_regex = new Regex("^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", options);
            }
        }

        public bool HasMatches(string text)
        {
            return text != null && m_regex.IsMatch(text);
        }
    }
}
