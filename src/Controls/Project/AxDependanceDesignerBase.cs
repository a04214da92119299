/*
 * A base control for dependence designer views: initialization passes the model to the base class,
 * then calls the style and language hooks, which are both empty here.
 */
using System.Windows.Forms;
using Crainiate.Diagramming;

namespace SelsaRen.Clean.Controls.Project
{
    public partial class AxDependanceDesignerBase : AxBaseProjectControl
    {
        public AxDependanceDesignerBase()
        {
            InitializeComponent();
        }

        #region functions

        public override void ControlInitialize(ProjectViewModel model)
        {
            base.ControlInitialize(model);

            ApplyUIStyle();
            ApplyUILanguage();
        }

        private void ApplyUILanguage()
        {

        }

        public override void ApplyUIStyle()
        {

        }
        #endregion

    }
}
