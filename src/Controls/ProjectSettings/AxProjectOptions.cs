/*
 * Provides a wizard options page with five check boxes. Once constructed, ControlInitialize must
 * be called to bind each box's Checked state through Helper.AddBinding to a matching property of
 * model.Options. After that it calls EnableDefaults. ApplyUILanguage fills the tooltip texts,
 * CompleteStep accepts unconditionally, and LoadStep does nothing.
 */
using System.Linq.Expressions;
using System.Windows.Forms;
using SelsaRen.Clean.Classes.ViewModel;
using SelsaRen.Clean.Controls.Classes;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Util;

namespace SelsaRen.Clean.Controls.ProjectSettings
{
	public partial class AxProjectOptions : AxProjectSettingsBase
	{
		#region Fields

		/// <summary>
		/// Reads the check box itself rather than the bound options object.
		/// </summary>
		public bool TransactionState { get { return cbIncludeTransactionHandling.Checked; } }

		public bool EditDatabase
		{
			get;
			set;
		}

		#endregion

		#region Constructor

		public AxProjectOptions()
		{
			InitializeComponent();
		}

		#endregion

		#region Protected Methods

		protected override void ApplyUILanguage()
		{
			// The designer leaves every tooltip's header and body empty; these calls fill each of
			// the five from the GuiStrings resources.
			tipIgnoreTriggerReference.SetTip(GuiStrings.ToolTipIgnoreTriggerRefernceHeader,
				GuiStrings.ToolTipIgnoreTriggerRefernceBody);
			tipIncludeTransactionHandling.SetTip(
				GuiStrings.ToolTipIncludeTransactionHandlingHeader, GuiStrings.ToolTipIncludeTransactionHandlingBody);
			tipScriptHeader.SetTip(GuiStrings.ToolTipScriptHeaderHeader, GuiStrings.ToolTipScriptHeaderBody);
			tipPrintStatement.SetTip(GuiStrings.ToolTipPrintHeader, GuiStrings.ToolTipPrintBody);
			tipComments.SetTip(GuiStrings.ToolTipCommentHeader, GuiStrings.ToolTipCommentBody);
		}

		#endregion

		#region IWizardStepUserControl Members

		public override bool CompleteStep()
		{
			// No validation is done, so this step never blocks moving on.
			return true;
		}

		public override void ControlInitialize(WizardViewModel model, WizardStep id)
		{
			base.ControlInitialize(model, id);

			// The model argument must not be null, since model.Options is read for each binding.
			Helper.AddBinding(cbIgnoreTriggerReferenceToParentTable, cbx => cbx.Checked, model.Options,
				options => options.IgnoreTriggerReference);

			Helper.AddBinding(cbComments, cbx => cbx.Checked, model.Options, options => options.Comments);

			Helper.AddBinding(cbPrintStatment, cbx => cbx.Checked, model.Options,
				options => options.PrintStatements);

			Helper.AddBinding(cbIncludeTransactionHandling, cbx => cbx.Checked, model.Options,
				options => options.IncludeTransactionHandling);

			Helper.AddBinding(cbScriptHeader, cbx => cbx.Checked, model.Options, options => options.ScriptHeader);

			// Runs only after all five bindings have been added.
			EnableDefaults();
		}

		public override void LoadStep()
		{
		}

		#endregion
	}
}
