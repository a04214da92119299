using System.Windows.Forms;

using SelsaRen.Clean.Properties;

namespace SelsaRen.Clean.Controls.ProjectSettings
{
    /// <summary>
    /// Control used to display Loading objects.. control for SqlClean GUI
    /// </summary>
    public partial class AxLoadingObjects : UserControl
    {
        /// <summary>
        /// AX loading objects control constructor
        /// </summary>
        public AxLoadingObjects()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On load event of AX loading object
        /// </summary>
        /// <param name="e">Event args</param>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // The progress image is assigned on each load, after base.OnLoad has raised Load,
            // because the designer leaves imgProgress without an image.
            imgProgress.Image = Resources.Progress;
        }
    }
}
