using System;
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Project;
using SelsaRen.Clean.Classes.ViewModel;
using SelsaRen.Clean.Controls.Classes;
using SelsaRen.Clean.Controls.ProjectSettings;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Metro;

namespace SelsaRen.Clean.Forms
{
    /// <summary>
    /// Edits the user's defaults ("my defaults") of the project options and the script file
    /// settings, which the project settings pages load with their "My defaults" button. OK stores
    /// them in the defaults file.
    /// </summary>
    public class ProjectDefaultsForm : MetroForm
    {
        private readonly CleanProject m_project = new CleanProject();
        private readonly WizardViewModel m_model;
        private readonly AxProjectOptions usrOptions = new AxProjectOptions();
        private readonly AxProjectFiles usrFiles = new AxProjectFiles();

        public ProjectDefaultsForm()
        {
            Text = "Project defaults";
            ClientSize = new Size(820, 640);
            Resizable = true;

            m_project.SetMyDefaults(LoadingPart.Options);
            m_project.SetMyDefaults(LoadingPart.FileSelection);
            m_model = new WizardViewModel(m_project);
            usrOptions.ControlInitialize(m_model, WizardStep.Options);
            usrFiles.ControlInitialize(m_model, WizardStep.Files);
            usrFiles.InitializeForDefaults();

            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            foreach (AxProjectSettingsBase page in new AxProjectSettingsBase[] { usrOptions, usrFiles })
            {
                TabPage tab = new TabPage(page.HeaderText);
                page.Dock = DockStyle.Fill;
                tab.Controls.Add(page);
                tabs.TabPages.Add(tab);
                page.LoadStep();
            }
            Controls.Add(tabs);
            tabs.BringToFront();

            CleanDialogHelper.AddOkCancel(this, usrBottomBar, btnOk_Click);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!usrOptions.CompleteStep() || !usrFiles.CompleteStep())
                return;
            m_project.SaveAsMyDefaults(LoadingPart.Options);
            m_project.SaveAsMyDefaults(LoadingPart.FileSelection);
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_model.Dispose();
            base.Dispose(disposing);
        }
    }
}
