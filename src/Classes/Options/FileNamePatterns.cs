using System;
using System.Collections.Generic;
using SelsaRen.Common.Misc;

namespace SelsaRen.Clean.Classes.Options
{
    /// <summary>
    /// File name patterns (e.g. "*.sql") that choose which files of the folders are searched.
    /// </summary>
    [Serializable()]
    public class FileNamePatterns : List<SingleFileNamePattern>
    {
        /// <summary>
        /// One finder per pattern in use.
        /// </summary>
        public List<RegExFinder> BuildRegExFinder()
        {
            List<RegExFinder> finders = new List<RegExFinder>();
            foreach (SingleFileNamePattern pattern in this)
            {
                if (pattern.Used && !string.IsNullOrEmpty(pattern.Pattern))
                    finders.Add(new RegExFinder(pattern.Pattern, false));
            }
            return finders;
        }

        /// <summary>
        /// Whether the file name matches one of the finders; with none, every file matches.
        /// </summary>
        public static bool MatchPatterns(List<RegExFinder> finders, string fileName)
        {
            if (finders.Count == 0)
                return true;
            foreach (RegExFinder finder in finders)
            {
                if (finder.HasMatches(fileName))
                    return true;
            }
            return false;
        }

        public bool ContainPattern(SingleFileNamePattern pattern)
        {
            return Exists(p => string.Equals(p.Pattern, pattern.Pattern, StringComparison.OrdinalIgnoreCase));
        }
    }
}
