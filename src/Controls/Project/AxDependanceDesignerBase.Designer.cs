namespace SelsaRen.Clean.Controls.Project
{
    partial class AxDependanceDesignerBase
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "AxDependanceDesignerBase";
            this.Size = new System.Drawing.Size(400, 300);
            this.ResumeLayout(false);
        }
    }
}
