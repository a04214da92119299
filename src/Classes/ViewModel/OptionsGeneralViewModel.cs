using System.ComponentModel;

namespace SelsaRen.Clean.Classes.ViewModel
{
    /// <summary>
    /// The general page of the program options; edits the options object it is given.
    /// </summary>
    public class OptionsGeneralViewModel : INotifyPropertyChanged
    {
        public OptionsGeneralViewModel(CleanOptions options)
        {
            Options = options;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public CleanOptions Options { get; private set; }

        public bool HighlightRows
        {
            get { return Options.HighlightRows; }
            set
            {
                if (Options.HighlightRows == value)
                    return;
                Options.HighlightRows = value;
                OnPropertyChanged("HighlightRows");
            }
        }

        /// <summary>
        /// Counts of zero show as blank cells in the main grid.
        /// </summary>
        public bool UseBlankCell
        {
            get { return Options.UseBlankCell; }
            set
            {
                if (Options.UseBlankCell == value)
                    return;
                Options.UseBlankCell = value;
                OnPropertyChanged("UseBlankCell");
            }
        }

        /// <summary>
        /// Author line of the report and script headers.
        /// </summary>
        public string AuthorHeader
        {
            get { return Options.AuthorHeader; }
            set
            {
                if (Options.AuthorHeader == value)
                    return;
                Options.AuthorHeader = value;
                OnPropertyChanged("AuthorHeader");
            }
        }

        /// <summary>
        /// Legal line of the report and script headers.
        /// </summary>
        public string LegalHeader
        {
            get { return Options.LegalHeader; }
            set
            {
                if (Options.LegalHeader == value)
                    return;
                Options.LegalHeader = value;
                OnPropertyChanged("LegalHeader");
            }
        }

        /// <summary>
        /// Forgets the recently opened projects.
        /// </summary>
        public void ClearRecentList()
        {
            Options.RecentFiles.Clear();
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
