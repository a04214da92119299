/*
 * Lists the files to search from a Visual Studio solution or project rather than from a folder.
 * RetreiveFileList treats the path stored in Directory as a file. For a .sln it takes each project
 * path from the Project lines and reads that project; for any other extension it reads the path
 * itself as a project. AddProjectItems adds each existing file named by an Include attribute, once
 * per full path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace SelsaRen.Clean.Classes.Options
{
    /// <summary>
    /// A Visual Studio solution or project file whose files are searched: the items of its
    /// projects instead of a folder's files.
    /// </summary>
    [Serializable()]
    public class SingleSolution : SingleDirectory
    {
        /// <summary>
        /// The group captures the third quoted value of a Project line, the project path relative
        /// to the solution's folder.
        /// </summary>
        private static readonly Regex s_projectLine = new Regex("^Project\\(\"[^\"]*\"\\)\\s*=\\s*\"[^\"]*\"\\s*,\\s*\"([^\"]+)\"", RegexOptions.Multiline);

        public SingleSolution(string file, bool includeSubdirectories)
            : base(file, includeSubdirectories)
        {
        }

        public override bool IsSolution()
        {
            return true;
        }

        protected override string[] RetreiveFileList()
        {
            List<string> files = new List<string>();
            if (Path.GetExtension(Directory).Equals(".sln", StringComparison.OrdinalIgnoreCase))
            {
                string folder = Path.GetDirectoryName(Directory);
                foreach (Match m in s_projectLine.Matches(File.ReadAllText(Directory)))
                {
                    // Backslashes become the platform's separator before the path is combined with
                    // the solution folder.
                    string project = Path.Combine(folder, m.Groups[1].Value.Replace('\\', Path.DirectorySeparatorChar));
                    // Project lines whose path is no existing file are skipped.
                    if (File.Exists(project))
                        AddProjectItems(project, files);
                }
            }
            else
            {
                AddProjectItems(Directory, files);
            }
            return files.ToArray();
        }

        private static void AddProjectItems(string project, List<string> files)
        {
            string folder = Path.GetDirectoryName(project);
            XmlDocument doc = new XmlDocument();
            doc.Load(project);
            foreach (XmlElement item in doc.SelectNodes("//*[@Include]"))
            {
                string include = item.GetAttribute("Include");
                // Wildcards, MSBuild properties and semicolon lists name no single file, so they
                // are skipped.
                if (include.IndexOfAny(new char[] { '*', '?', '$', ';' }) != -1)
                    continue;
                // GetFullPath folds "..", so the same file reached from two projects compares
                // equal. For example, folder C:\S\P with "..\Lib\a.sql" gives C:\S\Lib\a.sql.
                string path = Path.GetFullPath(Path.Combine(folder, include.Replace('\\', Path.DirectorySeparatorChar)));
                if (File.Exists(path) && !files.Contains(path))
                    files.Add(path);
            }
        }
    }
}
