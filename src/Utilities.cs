using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SelsaRen.Clean.Classes.Options;

namespace SelsaRen.Clean
{
    /// <summary>
    /// Name, location, search and folder helpers shared by the analysis and the windows.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Folder of the program's own data (options, log) under the user's application data.
        /// </summary>
        public static string ApexCleanDataFolder
        {
            get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SelsaRen"), "ZalbeTro"); }
        }

        public static string ApexCleanLogFolder
        {
            get { return Path.Combine(ApexCleanDataFolder, "Logs"); }
        }

        public static string ApexCleanLogFile
        {
            get { return "ZalbeTro.log"; }
        }

        /// <summary>
        /// Joins the non-empty parts with dots, e.g. ("", "", "dbo", "T") gives "dbo.T".
        /// </summary>
        public static string GetFullName(string server, string database, string owner, string name)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string part in new string[] { server, database, owner, name })
            {
                if (string.IsNullOrEmpty(part))
                    continue;
                if (sb.Length > 0)
                    sb.Append('.');
                sb.Append(part);
            }
            return sb.ToString();
        }

        /// <summary>
        /// "server.database" of an object in another database; empty for the analysed database.
        /// </summary>
        public static string GetLocation(string server, string database)
        {
            return GetFullName(server, database, null, null);
        }

        public static bool IsEqualName(string a, string b, bool caseInsensitive)
        {
            return string.Compare(a ?? string.Empty, b ?? string.Empty,
                caseInsensitive ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal) == 0;
        }

        public static bool IsListEmpty<T>(IEnumerable<T> list)
        {
            if (list == null)
                return true;
            using (IEnumerator<T> e = list.GetEnumerator())
            {
                return !e.MoveNext();
            }
        }

        /// <summary>
        /// Whether word occurs in text outside the given comments, with the search settings' case
        /// and whole-word rules.
        /// </summary>
        public static bool FindInStringWithOptions(string text, string word, List<SingleComment> comments, SearchSettings settings)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(word))
                return false;

            int start = 0;
            while (start < text.Length)
            {
                int pos = DbInfo.FindInStrWithOptions(text, word, start, settings);
                if (pos == -1)
                    return false;

                if (!InAnyComment(text, word, pos, comments))
                    return true;
                start = pos + word.Length;
            }
            return false;
        }

        private static bool InAnyComment(string text, string word, int pos, List<SingleComment> comments)
        {
            if (comments == null)
                return false;
            foreach (SingleComment comment in comments)
            {
                if (string.IsNullOrEmpty(comment.StartComment))
                    continue;
                if (comment.MultilineComment && string.IsNullOrEmpty(comment.EndComment))
                    continue;
                if (comment.InComment(text, word, pos))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Removes every comment from text: a single-line comment up to the end of its line, a
        /// multiline one up to and including its end delimiter (or to the end of the text).
        /// </summary>
        public static string RemoveComments(string text, List<SingleComment> comments)
        {
            if (string.IsNullOrEmpty(text) || comments == null || comments.Count == 0)
                return text;

            StringBuilder sb = new StringBuilder(text.Length);
            int i = 0;
            while (i < text.Length)
            {
                SingleComment found = null;
                foreach (SingleComment comment in comments)
                {
                    if (!string.IsNullOrEmpty(comment.StartComment) &&
                        string.CompareOrdinal(text, i, comment.StartComment, 0, comment.StartComment.Length) == 0)
                    {
                        found = comment;
                        break;
                    }
                }

                if (found == null)
                {
                    sb.Append(text[i]);
                    i++;
                    continue;
                }

                int from = i + found.StartComment.Length;
                if (found.MultilineComment && !string.IsNullOrEmpty(found.EndComment))
                {
                    int end = text.IndexOf(found.EndComment, from, StringComparison.Ordinal);
                    i = end == -1 ? text.Length : end + found.EndComment.Length;
                }
                else
                {
                    int end = text.IndexOf('\n', from);
                    i = end == -1 ? text.Length : end;
                }
                sb.Append(' ');
            }
            return sb.ToString();
        }
    }
}
