/*
 * Holds the project that the derived view models edit and gives them one shared way to raise
 * PropertyChanged.
 */
using System.ComponentModel;
using SelsaRen.Clean.Classes.Project;

namespace SelsaRen.Clean.Classes.ViewModel
{
    /// <summary>
    /// Base of the view models that edit a project's settings.
    /// </summary>
    public class WizardViewModelBase : INotifyPropertyChanged
    {
        public WizardViewModelBase(CleanProject project)
        {
            Project = project;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public CleanProject Project { get; private set; }

        /// <summary>
        /// Takes the sender explicitly, so callers choose the object the event reports; with no
        /// subscribers nothing is raised.
        /// </summary>
        protected void OnPropertyChanged(object sender, string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
        }
    }
}
