using System;
using System.ComponentModel;
using System.Windows.Forms;

using SelsaRen.Clean.Classes.ViewModel;
using SelsaRen.Clean.Controls.Classes;

using SelsaRen.Common.Metro;

namespace SelsaRen.Clean.Controls.ProjectSettings
{
    /// <summary>
    /// Base control from which all other wizard steps controls are derived. Implements base functionalities like 
    /// Defaults, Complete step, Iin UI language apply.
    /// </summary>
    public partial class AxProjectSettingsBase : UserControl
    {
        #region Fields

        /// <summary>
        /// Both fields are set only by ControlInitialize, so Model stays null and Id keeps its
        /// default until a step is initialised.
        /// </summary>
        private WizardStep m_id;
        private WizardViewModel m_model;

        #endregion

        #region Constructors

        public AxProjectSettingsBase()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Group box representing Defaults panel
        /// </summary>
        public Janus.Windows.EditControls.UIGroupBox GbxDefaults
        {
            get
            {
                return gbxDefaults;
            }
        }

        /// <summary>
        /// Gets or sets flag indicating should Defaults be shown or not.
        /// </summary>
        [Description("Should defaults section be shown"), Browsable(true)]
        public bool ShowDefaults
        {
            get
            {
                // Control.Visible reads false while any parent is hidden, so this can return false
                // right after being set to true.
                return gbxDefaults.Visible;
            }
            set
            {
                gbxDefaults.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets header description
        /// </summary>
        public string HeaderDescription
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets header text
        /// </summary>
        public string HeaderText
        {
            get;
            set;
        }

        /// <summary>
        /// Wizard step id
        /// </summary>
        public WizardStep Id
        {
            get { return m_id; }
        }

        /// <summary>
        /// Project setting view model
        /// </summary>
        public WizardViewModel Model
        {
            get { return m_model; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called when [click] on next.
        /// </summary>
        /// <returns></returns>
        public virtual bool CompleteStep()
        {
            // Steps that don't override this always accept moving on.
            return true;
        }

        /// <summary>
        /// Called when [initialize] control
        /// </summary>
        public virtual void ControlInitialize(WizardViewModel model, WizardStep id)
        {
            // A null model throws before any field changes, so the previous Model and Id stay in
            // place.
            if (model == null)
            {
                throw new System.ArgumentNullException("model");
            }

            m_model = model;
            m_id = id;

            string headerText = string.Empty, headerDescription = string.Empty;

            Mappings.GetHeaderDescription(id, out headerText, out headerDescription);

            HeaderText = headerText;
            HeaderDescription = headerDescription;

            SetHeader(headerText);
        }

        /// <summary>
        /// Forces update data binded data stored in controls
        /// </summary>
        public virtual void ForceUpdateDataSource()
        {
            // Only the first binding of each control is re-read from its data source, and controls
            // without bindings are skipped.
            foreach (Control control in CleanCommon.GetAllControls(this.Controls))
            {
                if (control != null && control.DataBindings != null && control.DataBindings.Count > 0)
                {
                    control.DataBindings[0].ReadValue();
                }
            }

            if (Model != null)
            {
                // The model raises its change notification after the controls have re-read their
                // values.
                Model.ForcePropertyChange();
            }
        }

        /// <summary>
        /// Used to indicate that it's time to load objects and details for selected databases
        /// </summary>
        public virtual void LoadStep()
        {
        }

        /// <summary>
        /// Sets defaults, Apex or User defined -> depended on parameter
        /// </summary>
        /// <param name="useApexDefaults">The use apex defaults.</param>
        public virtual void SetDefaults(bool useApexDefaults)
        {
            // True applies the SelsaRen defaults and false the user's saved ones. Either way, only
            // the load part that Mappings gives for this step's Id is touched.
            if (useApexDefaults)
            {
                Model.Project.SetDefaults(Mappings.GetLoadPart(Id));
            }
            else
            {
                Model.Project.SetMyDefaults(Mappings.GetLoadPart(Id));
            }

            // The project now holds new values, but the bound controls still show the old ones
            // until they are re-read here.
            ForceUpdateDataSource();
        }

        /// <summary>
        /// Sets the header.
        /// </summary>
        /// <param name="headerText">The header text.</param>
        public void SetHeader(string headerText)
        {
            return;
        }

        /// <summary>
        /// Applies UI language
        /// </summary>
        protected virtual void ApplyUILanguage()
        {
            return;
        }

        /// <summary>
        /// Enables defaults box
        /// </summary>
        protected void EnableDefaults()
        {
            gbxDefaults.Visible = true;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.UserControl.Load"></see> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs on every Load, after base.OnLoad has raised the event to its handlers.
            ApplyUILanguage();
        }

        /// <summary>
        /// Saves the my defaults.
        /// </summary>
        private void SaveMyDefaults()
        {
            // Requires ControlInitialize first, since Model.Project is read without a null check.
            Model.Project.SaveAsMyDefaults(Mappings.GetLoadPart(Id));
        }

        /// <summary>
        /// Handles the Click event of the uiCommandManager1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Janus.Windows.UI.CommandBars.CommandEventArgs" /> instance containing the event data.</param>
        private void uiCommandManager1_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            string commandName = e.Command.Key;

            // Keys are matched ordinally and case-sensitively. The command key is "Mydefaults",
            // while the button tag is "MyDefaults", and each must keep its own spelling.
            if (string.Compare(commandName, "Mydefaults", StringComparison.Ordinal) == 0)
            {
                UseMyDefaults();

                return;
            }

            if (string.Compare(commandName, "SelsaRenDefaults", StringComparison.Ordinal) == 0)
            {
                UseSelsaRenDefaults();
            }
        }

        /// <summary>
        /// Uses selsaRen defaults.
        /// </summary>
        private void UseSelsaRenDefaults()
        {
            // Before ControlInitialize, Model is null and the click does nothing.
            if (Model != null)
            {
                SetDefaults(true);
            }
        }

        /// <summary>
        /// Uses the defaults.
        /// </summary>
        private void UseMyDefaults()
        {
            if (Model != null)
            {
                SetDefaults(false);
            }
        }

        /// <summary>
        /// Handles the Click event of the defaults buttons.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void btnApexDefaults_Click(object sender, EventArgs e)
        {
            // All three default buttons share this handler, and the Tag picks the action.
            var btn = sender as AxMetroButton;
            if (btn == null)
            {
                return;
            }

            // Tag must be non-null. Tags other than the three below are ignored.
            string tag = btn.Tag.ToString();

            switch (tag)
            {
                case "SelsaRenDefaults":
                    UseSelsaRenDefaults();
                    break;
                case "MyDefaults":
                    UseMyDefaults();
                    break;
                case "SaveAsMyDefaults":
                    SaveMyDefaults();
                    break;
                default:
                    break;
            }
        }

        #endregion
    }
}
