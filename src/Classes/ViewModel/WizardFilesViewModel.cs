/*
 * Exposes a project's script file settings to the files page. Folder options, file name patterns
 * and comment options come straight from the project's properties. Two search flags are read from
 * and written to the project's SearchSettings. Only those two flags raise PropertyChanged, and
 * only when the new value differs; the lists give no notice of edits made through them.
 */
using System.Collections.Generic;
using SelsaRen.Clean.Classes.Directories;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Classes.Project;

namespace SelsaRen.Clean.Classes.ViewModel
{
    /// <summary>
    /// The script file settings of a project (folders, file name patterns, comments, search
    /// options), for the files page of the settings dialog.
    /// </summary>
    public class WizardFilesViewModel : WizardViewModelBase
    {
        public WizardFilesViewModel(CleanProject project)
            : base(project)
        {
        }

        public DirectoryCollection DirectoryOptions
        {
            get { return Project.DirectoryOptions; }
        }

        public FileNamePatterns FileNamePatterns
        {
            get { return Project.FileNamePatterns; }
        }

        public List<SingleComment> CommentOptions
        {
            get { return Project.CommentOptions; }
        }

        public bool MatchWholeWordsOnly
        {
            get { return Project.SearchSettings.WholeWordSearch; }
            set
            {
                // The notification uses the view model's name, not the WholeWordSearch setting it
                // stores into, so bindings must use MatchWholeWordsOnly.
                if (Project.SearchSettings.WholeWordSearch == value)
                    return;
                Project.SearchSettings.WholeWordSearch = value;
                OnPropertyChanged(this, "MatchWholeWordsOnly");
            }
        }

        public bool SearchSqlObjectsCaseSensitive
        {
            get { return Project.SearchSettings.CaseSensitive; }
            set
            {
                if (Project.SearchSettings.CaseSensitive == value)
                    return;
                Project.SearchSettings.CaseSensitive = value;
                OnPropertyChanged(this, "SearchSqlObjectsCaseSensitive");
            }
        }
    }
}
