/*
 * Opens a modal dialog whose checkboxes are data-bound to a clone of a ReportOptions object, and
 * copies the edits back to the caller's object only when the dialog returns OK. The private
 * constructor binds the form to the clone. The form's saved layout is restored on load and stored
 * on close.
 */
using System;
using System.Windows.Forms;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Misc;

namespace SelsaRen.Clean.Forms
{
    public partial class ReportOptionsForm : SelsaRen.Common.Metro.MetroForm
    {
        private ReportOptions m_options;

        public ReportOptionsForm()
        {
            InitializeComponent();
        }

        private ReportOptionsForm(ReportOptions options)
        {
            InitializeComponent();

            // The binding source now holds this instance, so each checkbox reads from and writes
            // to its properties.
            bindingSource.DataSource = options;
            m_options = options;

            this.Text = m_options.ReportName;
        }

        public static DialogResult ShowDialog(ReportOptions options)
        {
            // Bindings write into the clone, so Cancel leaves the caller's options unchanged.
            ReportOptions tmp = options.Clone();
            ReportOptionsForm frm = new ReportOptionsForm(tmp);

            DialogResult res = frm.ShowDialog();

            if (res == DialogResult.OK)
            {
                // CopyTo updates the caller's existing instance in place rather than replacing its
                // reference.
                tmp.CopyTo(options);
            }

            return res;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void ReportOptions_Load(object sender, System.EventArgs e)
        {
            LayoutStorage.Instance.LoadForm(this);
            this.Text = GuiStrings.ReportTitle;
        }

        private void ReportOptions_Closed(object sender, System.EventArgs e)
        {
            LayoutStorage.Instance.SaveForm(this);
        }

        private void ReportOptions_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            
        }
    }
}
