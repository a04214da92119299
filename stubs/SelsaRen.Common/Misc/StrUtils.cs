// Stand-in for the maker's string and file-name helpers (SelsaRen.Common.Misc.StrUtils).
using System.IO;
using System.Text;

namespace SelsaRen.Common.Misc
{
    public static class StrUtils
    {
        /// <summary>
        /// Ends a T-SQL batch (no braces: callers pass it as a format string).
        /// </summary>
        public const string SqlDelimiter = "\r\nGO\r\n";

        /// <summary>
        /// Writes the text as a UTF-16 file with a byte order mark, replacing the file.
        /// </summary>
        public static void WriteFileUnicodeString(string path, string text)
        {
            File.WriteAllText(path, text, Encoding.Unicode);
        }

        /// <summary>
        /// The part after the last '\' or '/'.
        /// </summary>
        public static string ExtractFileName(string path)
        {
            return path.Substring(LastSeparator(path) + 1);
        }

        /// <summary>
        /// The part before the last '\' or '/' ("" when there is none).
        /// </summary>
        public static string ExtractFilePath(string path)
        {
            int index = LastSeparator(path);
            return index < 0 ? string.Empty : path.Substring(0, index);
        }

        /// <summary>
        /// The name as a T-SQL quoted identifier: [name], with ']' doubled.
        /// </summary>
        public static string EncloseInBrackets(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        private static int LastSeparator(string path)
        {
            return path.LastIndexOfAny(new[] { '\\', '/' });
        }
    }
}
