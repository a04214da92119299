/*
 * Exposes five of a project's drop script flags to the options page, each passed straight through
 * to a project or SearchSettings value. Every setter returns early on an unchanged value, so
 * assigning the current value again neither touches the project nor raises PropertyChanged. A real
 * change is stored first and then announced under the view model's own property name.
 */
using SelsaRen.Clean.Classes.Project;

namespace SelsaRen.Clean.Classes.ViewModel
{
    /// <summary>
    /// The drop script options of a project, for the options page of the settings dialog.
    /// </summary>
    public class WizardOptionsViewModel : WizardViewModelBase
    {
        public WizardOptionsViewModel(CleanProject project)
            : base(project)
        {
        }

        /// <summary>
        /// A trigger's reference to its own table or view does not count.
        /// </summary>
        public bool IgnoreTriggerReference
        {
            // Read from and stored in SearchSettings.IgnoreTrigger, though the notification names
            // IgnoreTriggerReference.
            get { return Project.SearchSettings.IgnoreTrigger; }
            set
            {
                if (Project.SearchSettings.IgnoreTrigger == value)
                    return;
                Project.SearchSettings.IgnoreTrigger = value;
                OnPropertyChanged(this, "IgnoreTriggerReference");
            }
        }

        public bool Comments
        {
            // The project keeps this flag as UseComments; only the event name is Comments.
            get { return Project.UseComments; }
            set
            {
                if (Project.UseComments == value)
                    return;
                Project.UseComments = value;
                OnPropertyChanged(this, "Comments");
            }
        }

        /// <summary>
        /// This flag and the two after it keep the same names as the project properties they store.
        /// </summary>
        public bool PrintStatements
        {
            get { return Project.PrintStatements; }
            set
            {
                if (Project.PrintStatements == value)
                    return;
                Project.PrintStatements = value;
                OnPropertyChanged(this, "PrintStatements");
            }
        }

        public bool IncludeTransactionHandling
        {
            get { return Project.IncludeTransactionHandling; }
            set
            {
                if (Project.IncludeTransactionHandling == value)
                    return;
                Project.IncludeTransactionHandling = value;
                OnPropertyChanged(this, "IncludeTransactionHandling");
            }
        }

        public bool ScriptHeader
        {
            get { return Project.ScriptHeader; }
            set
            {
                if (Project.ScriptHeader == value)
                    return;
                Project.ScriptHeader = value;
                OnPropertyChanged(this, "ScriptHeader");
            }
        }
    }
}
