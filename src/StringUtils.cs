using System;

namespace SelsaRen.Clean
{
    /// <summary>
    /// Small string tests.
    /// </summary>
    public static class StringUtils
    {
        public static bool HasLength(string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Equal ignoring case, as SQL Server names usually are.
        /// </summary>
        public static bool AreEqual(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
