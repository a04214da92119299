using System;
using System.ComponentModel;
using SelsaRen.Clean.Classes.Project;

namespace SelsaRen.Clean.Classes.ViewModel
{
    /// <summary>
    /// The model of the project settings dialog: the project, its options and its script files
    /// pages. Changes of the project (a new session) are passed on.
    /// </summary>
    public class WizardViewModel : WizardViewModelBase, IDisposable
    {
        public WizardViewModel(CleanProject project)
            : base(project)
        {
            Options = new WizardOptionsViewModel(project);
            Files = new WizardFilesViewModel(project);
            Project.PropertyChanged += Project_PropertyChanged;
        }

        public WizardOptionsViewModel Options { get; private set; }

        public WizardFilesViewModel Files { get; private set; }

        /// <summary>
        /// Compatibility level of the project's server (e.g. 90 for SQL Server 2005).
        /// </summary>
        public int MaxCompatibilityLevel
        {
            get { return (int)Project.MaxCompatibilityLevel; }
        }

        /// <summary>
        /// Tells listeners that any value may have changed (e.g. after defaults were loaded).
        /// </summary>
        public void ForcePropertyChange()
        {
            OnPropertyChanged(this, string.Empty);
        }

        public void Dispose()
        {
            Project.PropertyChanged -= Project_PropertyChanged;
        }

        private void Project_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(this, e.PropertyName);
        }
    }
}
