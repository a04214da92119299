/*
 * Describes one file by its full path, with a Checked flag for selection. DirectoryName and
 * FileName are worked out from FullFileName on each read, so "C:\a\b.cs" gives "C:\a" and "b.cs".
 */
using System.IO;

namespace SelsaRen.Clean.Classes.Options
{
    public class SingleFile
    {
        #region Constructors

        public SingleFile(string fullName)
        {
            FullFileName = fullName;
        }

        public SingleFile(SingleFile clone)
        {
            Checked = clone.Checked;
            FullFileName = clone.FullFileName;
        }

        #endregion

        #region Properties

        public bool Checked { get; set; }
        public string DirectoryName
        {
            get { return Path.GetDirectoryName(FullFileName); }
        }

        public string FileName
        {
            get { return Path.GetFileName(FullFileName); }
        }

        public string FullFileName { get; set; }

        #endregion
    }
}
