/*
 * Backs the "general" options page: the designer builds the controls, then the constructor binds
 * them through one shared binding source to a view model and swaps in localized tooltip texts.
 * Assigning Options wraps the given options in a new view model and points the binding source at
 * it, so the checkboxes and header text boxes show and edit that object. Bindings push each change
 * as it happens, so reading Options returns the edited values without an explicit save step.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.ViewModel;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Metro;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX.EditControls;

namespace SelsaRen.Clean.Controls.Options
{
    public partial class AxGeneral : UserControl
    {
        private SelsaRen.Clean.Classes.ViewModel.OptionsGeneralViewModel m_viewModel;

        //public

        public AxGeneral()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the bindings attach to controls it creates.
            InitializeComponentEx();
            // Replaces the placeholder tooltip texts set in the designer with the localized ones.
            ApplyUILanguage();
        }

        /// <summary>
        /// Gets or sets options filled on general page
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SelsaRen.Clean.Classes.CleanOptions Options
        {
            get
            {
                // Before the first non-null assignment there is no view model, so callers get
                // null.
                if (m_viewModel == null)
                {
                    return null;
                }

                return m_viewModel.Options;
            }

            set
            {
                // Null is ignored, so the previously bound view model and its values stay in
                // place.
                if (value != null)
                {
                    m_viewModel = new OptionsGeneralViewModel(value);

                    m_mainBindingSource.DataSource = m_viewModel;
                    // True tells the binding source the schema may have changed, so every bound
                    // control re-reads from the new view model.
                    m_mainBindingSource.ResetBindings(true);
                }
            }
        }

        //private

        private void InitializeComponentEx()
        {
            // Skipped in design mode, so the designer shows unbound controls; bindings target the
            // source before it has data and start working once Options is set.
            if (CleanCommon.RuntimeMode)
            {
                cbHighlight.DataBindings.Add("Checked", m_mainBindingSource, "HighlightRows", false, DataSourceUpdateMode.OnPropertyChanged);
                cbShowBlankCell.DataBindings.Add("Checked", m_mainBindingSource, "UseBlankCell", false, DataSourceUpdateMode.OnPropertyChanged);
                txtAuthor.DataBindings.Add("Text", m_mainBindingSource, "AuthorHeader", false, DataSourceUpdateMode.OnPropertyChanged);
                txtLegal.DataBindings.Add("Text", m_mainBindingSource, "LegalHeader", false, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        private void ApplyUILanguage()
        {
            tipShowBlank.TipBodyText = GuiStrings.TooltipBodyShowBlank;
            tipShowBlank.TipHeaderText = GuiStrings.TooltipHeaderShowBlank;

            tipHighlight.TipBodyText = GuiStrings.TooltipBodyHighlight;
            tipHighlight.TipHeaderText = GuiStrings.TooltipHeaderHighlight;

            tipScriptHeader.TipHeaderText = GuiStrings.ToolTipScriptHeaderHeader;
            tipScriptHeader.TipBodyText = GuiStrings.ToolTipScriptHeaderBody2;
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            m_viewModel.ClearRecentList();
        }
    }
}
