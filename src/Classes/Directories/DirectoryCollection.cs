using System;
using System.Collections.Generic;
using SelsaRen.Clean.Classes.Options;

namespace SelsaRen.Clean.Classes.Directories
{
    /// <summary>
    /// The folders and solutions whose script files are searched for references.
    /// </summary>
    public class DirectoryCollection : List<SingleDirectory>
    {
        private readonly FileNamePatterns m_patterns;

        /// <param name="patterns">The project's file name patterns, used by FileCount.</param>
        public DirectoryCollection(FileNamePatterns patterns)
        {
            m_patterns = patterns;
        }

        /// <summary>
        /// Full paths of the selected files that match the patterns, each once.
        /// </summary>
        public IEnumerable<string> SelectedFiles(FileNamePatterns patterns)
        {
            List<string> files = new List<string>();
            HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (SingleDirectory directory in this)
            {
                foreach (SingleFile file in directory.SelectedFileList(patterns))
                {
                    if (seen.Add(file.FullFileName))
                        files.Add(file.FullFileName);
                }
            }
            return files;
        }

        public int FileCount
        {
            get { return ((List<string>)SelectedFiles(m_patterns)).Count; }
        }

        public bool ContainFolder(string folder)
        {
            return Exists(d => string.Equals(d.Directory, folder, StringComparison.OrdinalIgnoreCase));
        }

        public void RemoveDirectory(string folder)
        {
            RemoveAll(d => string.Equals(d.Directory, folder, StringComparison.OrdinalIgnoreCase));
        }
    }
}
