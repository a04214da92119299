/*
 * Describes a directory to scan, whether its subdirectories are included, and which of its files
 * are selected. While AllFilesSelected is true, every file that passes the name patterns counts as
 * checked; adding a file, or setting a non-null list, switches to an explicit set of selected
 * files. RetreiveFileList lists files on disk through a virtual overload, filters them by file
 * name patterns and marks each one checked or not. LoadFromXml and SaveToXml read and write a
 * Directory element with Name, UseSubfolders and IsSolution attributes and a DirectorySelection
 * child, while the older Folder element carries only the path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Logging;
using SelsaRen.Common.Misc;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Clean.Classes.Options
{
    [Serializable()]
    public class SingleDirectory
    {
        #region Constants

        public const string DIRECTORY_XML = "Directory";
        /// <summary>
        /// Element name of the older format read by LoadFromOldXml, which holds just the directory
        /// path as inner text.
        /// </summary>
        public const string DIRECTORY_OLD_XML = "Folder";
        public const string DIRECTORY_SELECTION_XML = "DirectorySelection";
        public const string DIRECTORY_SELECTION_FILE_XML = "DirectorySelectionFile";

        #endregion

        #region Fields

        /// <summary>
        /// Selected files are keyed by the string they were added under. RetreiveFileList looks up
        /// the full paths returned by Directory.GetFiles here, so a key must have that form for its
        /// file to count as selected.
        /// </summary>
        private Dictionary<string, SingleFile> m_fileListSelected = new Dictionary<string, SingleFile>();

        #endregion

        #region Constructors

        // Constructor
        public SingleDirectory(string directory, bool includeSubdirectories)
        {
            Directory = directory;
            IncludeSubdirectories = includeSubdirectories;
            // A new directory starts with no explicit selection, so every file that passes the
            // patterns is treated as checked.
            AllFilesSelected = true;
        }

        public SingleDirectory(SingleDirectory clone)
        {
            Directory = clone.Directory;
            IncludeSubdirectories = clone.IncludeSubdirectories;

            // Keeps a reference to the source so a caller can find where this copy came from.
            ClonedOptionsSingleDirectory = clone;

            AllFilesSelected = clone.AllFilesSelected;
            // Copies the clone's selection, which resets AllFilesSelected, so the flag is copied
            // again after it.
            SetFileSelectedList(clone.FileSelectedList);
            AllFilesSelected = clone.AllFilesSelected;
        }

        /// <summary>
        /// Leaves Directory null and AllFilesSelected false until a caller sets them.
        /// </summary>
        public SingleDirectory()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Only AddSelectedFile and SetFileSelectedList change this once construction is done.
        /// </summary>
        public bool AllFilesSelected { get; private set; }
        public bool IncludeSubdirectories { get; set; }

        public string SelectFiles
        {
            get { return @"Select files"; }

        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so a caller that edits it changes this object's
        /// selection without touching AllFilesSelected.
        /// </summary>
        public Dictionary<string, SingleFile> FileSelectedList
        {
            get { return m_fileListSelected; }
        }

        public SingleDirectory ClonedOptionsSingleDirectory { get; set; }
        public string Directory { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Uses the argument's path, not this instance's. Path.GetFileName returns the last
        /// segment, so "C:\src\app" gives "app".
        /// </summary>
        public string GetDirectoryName(SingleDirectory directory)
        {
            string name = Path.GetFileName(directory.Directory);
            return name;
        }

        /// <summary>
        /// Returns null unless the node is named Folder; this format always includes subdirectories
        /// and leaves all files selected.
        /// </summary>
        public static SingleDirectory LoadFromOldXml(XmlNode node)
        {
            SingleDirectory singleDirectory = null;
            if (node.Name.Equals(DIRECTORY_OLD_XML))
            {
                string dir = node.InnerText;
                bool includeSubdirectories = true;
                singleDirectory = new SingleDirectory(dir, includeSubdirectories);
            }

            return singleDirectory;
        }

        /// <summary>
        /// Load from xml
        /// </summary>
        /// <param name="node">A single directory XML node</param>
        /// <returns>A single directory object</returns>
        public static SingleDirectory LoadFromXml(XmlNode node)
        {
            // Stays null for any other element name, which also skips reading the selection below.
            SingleDirectory resultDirectory = null;
            if (node.Name.Equals(DIRECTORY_XML))
            {
                string dir = node.Attributes["Name"].Value;
                bool includeSubdirectories = Convert.ToBoolean(node.Attributes["UseSubfolders"].Value);
                bool isSolution = Convert.ToBoolean(node.Attributes["IsSolution"].Value);

                // The IsSolution attribute picks the subclass, matching what SaveToXml writes from
                // IsSolution().
                resultDirectory = isSolution ? new SingleSolution(dir, includeSubdirectories) : new SingleDirectory(dir, includeSubdirectories);
            }

            if (resultDirectory != null)
            {
                // Each child of DirectorySelection adds one selected file by its Name attribute.
                // Any child at all switches AllFilesSelected off, while an empty
                // DirectorySelection leaves all files selected.
                XmlNode fiselect = node.SelectSingleNode(DIRECTORY_SELECTION_XML);
                foreach (XmlNode child1 in fiselect)
                {
                    // File name
                    string name = child1.Attributes["Name"].Value;
                    resultDirectory.AddSelectedFile(name);
                }
            }

            return resultDirectory;
        }

        /// <summary>
        /// Switches to an explicit selection before adding; Dictionary.Add throws ArgumentException
        /// if the same name is added twice.
        /// </summary>
        public void AddSelectedFile(string fileName)
        {
            AllFilesSelected = false;

            m_fileListSelected.Add(fileName, new SingleFile(fileName));
        }

        public virtual bool IsSolution()
        {
            return false;
        }

        /// <summary>
        /// With onlyChecked false, every file whose name passes the patterns is returned, with
        /// Checked set from the selection. With onlyChecked true, only the checked ones are
        /// returned.
        /// </summary>
        public List<SingleFile> RetreiveFileList(FileNamePatterns patterns, bool onlyChecked)
        {
            List<SingleFile> resultList = new List<SingleFile>();

            string[] dirAllFiles = RetreiveFileList();

            // Build a list of reg. expressions objects from the patterns
            List<RegExFinder> regExList = patterns.BuildRegExFinder();

            // Used for check if dirAllFiles contain duplicates 
            Dictionary<string, string> allFilesDictionary = new Dictionary<string, string>();

            // Check if there are files that match patterns
            for (int i = 0; i < dirAllFiles.Length; i++)
            {

                // Check if files pass patterns
                if (FileNamePatterns.MatchPatterns(regExList, Path.GetFileName(dirAllFiles[i])))
                {
                    // Write file to select or already selected files 
                    SingleFile file = new SingleFile(dirAllFiles[i]);
                    // Example: with AllFilesSelected false and only "C:\a\x.cs" selected, that
                    // file is checked and "C:\a\y.cs" is not.
                    if (AllFilesSelected || m_fileListSelected.ContainsKey(dirAllFiles[i]))
                    {
                        file.Checked = true;
                    }
                    else if (onlyChecked)
                    {
                        file.Checked = false;
                    }

                    // In onlyChecked mode, unchecked matches are dropped here.
                    if (onlyChecked && file.Checked)
                    {
                        // allFilesDictionary serves only as a set of paths already returned, so a
                        // path listed twice is returned once.
                        if (!allFilesDictionary.ContainsKey(dirAllFiles[i]))
                        {
                            resultList.Add(file);
                            allFilesDictionary.Add(dirAllFiles[i], string.Empty);
                        }
                    }
                    else if (!onlyChecked)
                    {
                        if (!allFilesDictionary.ContainsKey(dirAllFiles[i]))
                        {
                            resultList.Add(file);
                            allFilesDictionary.Add(dirAllFiles[i], string.Empty);
                        }
                    }
                }
            }

            return resultList;
        }

        /// <summary>
        /// Save to xml
        /// </summary>
        /// <param name="document">Parent xml document</param>
        /// <param name="parent">Parent xml node element</param>
        public void SaveToXml(XmlDocument document, XmlElement parent)
        {
            // Create `Directory` xml element 
            XmlElement directory = document.CreateElement(DIRECTORY_XML);
            // The bool attributes below are written with ToString as "True" or "False", which
            // LoadFromXml reads back with Convert.ToBoolean.
            directory.SetAttribute("Name", Directory);
            directory.SetAttribute("UseSubfolders", IncludeSubdirectories.ToString());
            directory.SetAttribute("IsSolution", IsSolution().ToString());

            // Add `Directory` element to parent
            parent.AppendChild(directory);

            // Create 'DirectorySelection' xml element
            XmlElement selection = document.CreateElement(DIRECTORY_SELECTION_XML);

            // Create `DirectorySelectionFile` xml element
            if (FileSelectedList != null)
            {
                // Writes each selected file's FullFileName rather than its key. An empty selection
                // gives an empty DirectorySelection, which loads back as all files selected.
                foreach (KeyValuePair<string, SingleFile> instance in FileSelectedList)
                {
                    XmlElement directorySelectionFile = document.CreateElement(DIRECTORY_SELECTION_FILE_XML);
                    directorySelectionFile.SetAttribute("Name", instance.Value.FullFileName);

                    // Add `DirectorySelectionFile` element to `DirectorySelection` element
                    selection.AppendChild(directorySelectionFile);
                }
            }

            // Add `DirectorySelection` element to `Directory`
            directory.AppendChild(selection);
        }

        /// <summary>
        /// Returns just the files that count as selected, through RetreiveFileList with onlyChecked
        /// set.
        /// </summary>
        public List<SingleFile> SelectedFileList(FileNamePatterns patterns)
        {
            return RetreiveFileList(patterns, true);
        }

        /// <summary>
        /// Replaces the selection with copies of the given files, so later edits to fileList or its
        /// entries do not reach this object. Passing null clears the selection and returns to all
        /// files selected.
        /// </summary>
        public void SetFileSelectedList(Dictionary<string, SingleFile> fileList)
        {
            AllFilesSelected = false;

            // Clear list of all selected files
            m_fileListSelected.Clear();
            if (fileList != null)
            {
                foreach (KeyValuePair<string, SingleFile> pair in fileList)
                {
                    m_fileListSelected.Add(pair.Key, new SingleFile(pair.Value));
                }
            }
            else
            {
                AllFilesSelected = true;
            }
        }

        /// <summary>
        /// Virtual so a subclass can supply its own file set. This version lists every file under
        /// Directory and recurses only when IncludeSubdirectories is set.
        /// </summary>
        protected virtual string[] RetreiveFileList()
        {
            // Get include subfolders value
            var searchOption = IncludeSubdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;

            // Stays empty if access is denied, after a warning box and a log entry. Other
            // exceptions from GetFiles, such as a missing directory, are not caught here.
            string[] dirAllFiles = new string[0];

            try
            {
                // Get all files in directory
                dirAllFiles = System.IO.Directory.GetFiles(Directory, @"*.*", searchOption);
            }
            catch (UnauthorizedAccessException e)
            {
                MetroMessage.Warning(GuiStrings.UnauthorizedAccessToFiles, MessageBoxButtons.OK);
                Logger.Exception(e);
            }

            return dirAllFiles;
        }

        #endregion
    }
}
