using System.Windows.Forms;
using SelsaRen.Common.Metro;

namespace SelsaRen.Clean.Controls.Project
{
    /// <summary>
    /// Base of the controls of the analysed project's view; they all show one ProjectViewModel.
    /// </summary>
    public class AxBaseProjectControl : UserControl
    {
        private ProjectViewModel m_model;

        public ProjectViewModel Model
        {
            get { return m_model; }
        }

        /// <summary>
        /// Binds the control to the model; overrides call this first.
        /// </summary>
        public virtual void ControlInitialize(ProjectViewModel model)
        {
            m_model = model;
        }

        public virtual void ApplyUIStyle()
        {
            MetroBase.SetTheme(this);
        }
    }
}
