/*
 * Holds four search flags: whole-word matching, ignoring triggers, case sensitivity and showing
 * system databases. An instance gets its starting values from the default constructor, from
 * another instance through the copy constructor, or from SetWizardDefaults.
 */
namespace SelsaRen.Clean.Classes.Options
{
    public class SearchSettings
    {
        /// <summary>
        /// Copy constructor
        /// </summary>
        public SearchSettings(SearchSettings clone)
        {
            // The copy constructor reads clone directly, so callers must pass an instance.
            this.WholeWordSearch = clone.WholeWordSearch;
            this.IgnoreTrigger = clone.IgnoreTrigger;
            this.CaseSensitive = clone.CaseSensitive;
            this.ShowSystemDbs = clone.ShowSystemDbs;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SearchSettings()
        {
            // Default search matches whole words case-insensitively, includes triggers and lists
            // system databases.
            this.WholeWordSearch = true;
            this.IgnoreTrigger = false;
            this.CaseSensitive = false;
            this.ShowSystemDbs = true;
        }

        public bool CaseSensitive { get; set; }
        public bool IgnoreTrigger { get; set; }
        public bool ShowSystemDbs { get; set; }
        public bool WholeWordSearch { get; set; }

        /// <summary>
        /// Set the context menu options to the wizard startup state
        /// </summary>
        public void SetWizardDefaults()
        {
            this.WholeWordSearch = true;
            // Wizard defaults differ from the constructor defaults only here, with triggers
            // ignored.
            this.IgnoreTrigger = true;
            this.CaseSensitive = false;
            this.ShowSystemDbs = true;
        }
    }
}
