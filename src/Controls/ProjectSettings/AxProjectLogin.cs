/*
 * Provides the project login step as a wrapper around one database connection control. LoadStep
 * fills the control from the project's session. CompleteStep tests a connection built from the
 * entered values and, only if it succeeds, stores them as the project session and as the last used
 * session. Server changes in the control are re-raised as LoginServerChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Common.Db;
using SelsaRen.Common.UI;
using SelsaRen.Common.UI.Controls;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Clean.Properties;
using SelsaRen.Common;

namespace SelsaRen.Clean.Controls.ProjectSettings
{
    /// <summary>
    /// Project login step
    /// </summary>
    public class AxProjectLogin : AxProjectSettingsBase
    {
        /// <summary>
        /// Occurs when login server is changed
        /// </summary>
        public event EventHandler LoginServerChanged;

        public AxProjectLogin()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes to the control created there and
            // replaces its designer captions.
            ApplyUILanguage();
        }

        #region Methods

        /// <summary>
        /// Applies language on all controls on the form
        /// </summary>
        protected override void ApplyUILanguage()
        {
            connectToDatabase.SQLAuthCaption = GuiStrings.SQLServerAuthenticationCaption;
            connectToDatabase.WinAuthCaption = GuiStrings.WindowsAuthenticationCaption;
        }
        public override void LoadStep()
        {
            using (new WaitingOperation(this))
            {
                connectToDatabase.LoadOptions(Model.Project.Session, true, true);
            }
        }

        /// <summary>
        /// Returns false and leaves the project session unchanged when the test connection fails,
        /// so the step cannot be completed with unusable settings.
        /// </summary>
        public override bool CompleteStep()
        {
            using (WaitingOperation wo = new WaitingOperation(this))
            {
                //check if connection is valid
                CurrentSession testSession = new CurrentSession(connectToDatabase);
                Database testDatabase = new Database(testSession);
                try
                {
                    testDatabase.Connect();
                    // Asks the server which database it actually connected to, so a blank database
                    // field resolves to a real name.
                    string connectedDatabase = testDatabase.ExecuteScalar(@"SELECT db_name()") as string;
                    // Writes the resolved name back, so the session saved below names a concrete
                    // database.
                    connectToDatabase.DatabaseName = connectedDatabase;
                }
                catch (Exception)
                {
                    string dbName = testDatabase.DatabaseInfo.DatabaseName;
                    // Gives the failure message a readable word when no database was named.
                    if (String.IsNullOrEmpty(dbName)) dbName = "default";
                    MetroMessage.Info(@"Connection to the " + dbName + @" database on the server " +
                        testSession.ServerName + " failed. Possible reasons are: \n" +
                        "• Connection parameters for the specified SQL Server are invalid, \n" +
                        "• SQL Server is not running, \n" +
                        "• Network connection is lost, \n" +
                        "• Selected database is offline");

                    // The finally block still closes the test connection before this return.
                    return false;
                }
                finally
                {
                    // Runs after success and after failure alike, so the test connection is always
                    // closed.
                    testDatabase.CloseConnection();
                }
            }
            // Reached only after a successful test connection.
            Model.Project.SetSession(connectToDatabase);
            // Builds a separate CurrentSession from the control for the root options rather than
            // reusing the project's.
            CleanCommon.RootOptions.LastUsedSession = new CurrentSession(connectToDatabase);
            if (!CleanCommon.RootOptions.LastUsedSession.StoreEncryptedPassword)
            {
                // Clears the password on the last used session only, and only when the user did
                // not choose to store it encrypted.
                CleanCommon.RootOptions.LastUsedSession.Password = String.Empty;
            }
            return true;
        }

        /// <summary>
        /// Saves parameters
        /// </summary>
        public void SaveOptions()
        {
            connectToDatabase.SaveOptions();
        }

        /// <summary>
        /// Handles ServerChanged of the connection control
        /// </summary>
        private void connectToDatabase_ServerChanged(object sender, EventArgs e)
        {
            // Re-raises the event with this step as sender instead of the inner control.
            OnLoginServerChanged();
        }

        /// <summary>
        /// Raises LoginServerChanged event
        /// </summary>
        private void OnLoginServerChanged()
        {
            // The event field is null when nothing has subscribed, so raising it unguarded would
            // throw.
            if (LoginServerChanged != null)
            {
                LoginServerChanged(this, new EventArgs());
            }
        }
        #endregion

        #region Designer generated code

        private System.ComponentModel.IContainer components = null;
        private AxConnectToDB connectToDatabase;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.connectToDatabase = new SelsaRen.Common.UI.Controls.
                AxConnectToDB();
            this.SuspendLayout();
            // 
            // connectToDatabase
            // 
            this.connectToDatabase.AuthenticationCaption = "Authentication:";
            this.connectToDatabase.AuthenticationFieldEnabled = true;
            this.connectToDatabase.AutoRefreshDatabases = false;
            this.connectToDatabase.AutoSizeMode = System.Windows.Forms.
                AutoSizeMode.GrowAndShrink;
            this.connectToDatabase.BackColor = System.Drawing.Color.Transparent;
            this.connectToDatabase.BackupFiles = new string[0];
            this.connectToDatabase.BackupInfo = null;
            this.connectToDatabase.DatabaseCaption = "Database:";
            this.connectToDatabase.DatabaseFieldEnabled = true;
            this.connectToDatabase.DatabaseName = "";
            this.connectToDatabase.DataMode = false;
            this.connectToDatabase.Dock = System.Windows.Forms.DockStyle.Left;
            this.connectToDatabase.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.connectToDatabase.HelpLinkOptions = "";
            this.connectToDatabase.HelpLinkSqlServerManager = "";
            this.connectToDatabase.IsDatabaseSource = true;
            this.connectToDatabase.IsServerOnly = false;
            this.connectToDatabase.IsSnapshotInfoVisible = false;
            this.connectToDatabase.IsSourceTypeVisible = false;
            this.connectToDatabase.Location = new System.Drawing.Point(0, 14);
            this.connectToDatabase.Login = "";
            this.connectToDatabase.LoginCaption = "User:";
            this.connectToDatabase.Margin = new System.Windows.Forms.Padding(0);
            this.connectToDatabase.Name = "connectToDatabase";
            this.connectToDatabase.PasswordCaption = "Password:";
            this.connectToDatabase.Pooling = false;
            this.connectToDatabase.PromptChooseDatabase = "Choose database please.";
            this.connectToDatabase.ServerCaption = "Server:";
            this.connectToDatabase.ServerFieldEnabled = true;
            this.connectToDatabase.ShowOptionsLink = true;
            this.connectToDatabase.ShowSystemDatabases = true;
            this.connectToDatabase.Size = new System.Drawing.Size(354, 271);
            this.connectToDatabase.SourceCaption = "Data source type:";
            this.connectToDatabase.SQLAuthCaption = "SQL Server";
            this.connectToDatabase.StoreEncryptedPassword = false;
            this.connectToDatabase.StorePasswordCaption = "Remember password";
            this.connectToDatabase.StorePasswordVisible = true;
            this.connectToDatabase.TabIndex = 0;
            this.connectToDatabase.TrustedConnection = true;
            this.connectToDatabase.WinAuthCaption = "Windows";
            this.connectToDatabase.ServerChanged += new System.
                EventHandler(connectToDatabase_ServerChanged);
            // 
            // AxProjectLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.connectToDatabase);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AxProjectLogin";
            this.Padding = new System.Windows.Forms.Padding(0, 14, 0, 0);
            this.ShowDefaults = true;
            this.Size = new System.Drawing.Size(507, 318);
            this.Controls.SetChildIndex(this.connectToDatabase, 0);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
