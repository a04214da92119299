/*
 * Hosts the AxGeneral page, which edits the shared CleanCommon.RootOptions object in place. The
 * constructor takes a snapshot of five values before the page receives the options. OK saves the
 * options through CleanCommon.SaveOptions. OnFormClosed puts the snapshot back on any result other
 * than OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Controls.Options;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Metro;

namespace SelsaRen.Clean.Forms
{
    /// <summary>
    /// The program options (general page). The page edits CleanCommon.RootOptions directly; OK
    /// saves them, any other close puts the values back as they were.
    /// </summary>
    public class OptionsForm : MetroForm
    {
        private readonly CleanOptions m_options = CleanCommon.RootOptions;
        private readonly bool m_highlightRows;
        private readonly bool m_useBlankCell;
        private readonly string m_authorHeader;
        private readonly string m_legalHeader;
        private readonly List<string> m_recentFiles;

        public OptionsForm()
        {
            Text = "Options";
            ClientSize = new Size(720, 400);

            // The snapshot is taken before usrGeneral.Options is set below, so it holds the values
            // from before any edit.
            m_highlightRows = m_options.HighlightRows;
            m_useBlankCell = m_options.UseBlankCell;
            m_authorHeader = m_options.AuthorHeader;
            m_legalHeader = m_options.LegalHeader;
            // The list is copied because the Clear below would otherwise empty the saved entries
            // along with the live ones.
            m_recentFiles = new List<string>(m_options.RecentFiles);

            AxOptionHeader header = new AxOptionHeader();
            header.Description = "General";
            header.Dock = DockStyle.Fill;
            AxGeneral usrGeneral = new AxGeneral();
            usrGeneral.Dock = DockStyle.Fill;
            header.Controls.Add(usrGeneral);
            Controls.Add(header);
            header.BringToFront();
            usrGeneral.Options = m_options;

            AcceptButton = CleanDialogHelper.AddOkCancel(this, usrBottomBar, btnOk_Click);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            CleanCommon.SaveOptions();
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Cancel, the close box and any other non-OK result all restore. Only these five
            // values are put back.
            if (DialogResult != DialogResult.OK)
            {
                m_options.HighlightRows = m_highlightRows;
                m_options.UseBlankCell = m_useBlankCell;
                m_options.AuthorHeader = m_authorHeader;
                m_options.LegalHeader = m_legalHeader;
                // Clear and AddRange keep the same list object, so anything holding
                // m_options.RecentFiles sees the restored entries.
                m_options.RecentFiles.Clear();
                m_options.RecentFiles.AddRange(m_recentFiles);
            }
            base.OnFormClosed(e);
        }
    }
}
