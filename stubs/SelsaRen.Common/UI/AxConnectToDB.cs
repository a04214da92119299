// Stand-in for the maker's UI library: the server / authentication / login / database picker; databases are listed from the server.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelsaRen.Common.Db;
using SelsaRen.Common.Misc;

namespace SelsaRen.Common.UI.Controls
{
    public class AxConnectToDB : UserControl
    {
        private readonly Label m_serverLabel = new Label();
        private readonly Label m_authLabel = new Label();
        private readonly Label m_loginLabel = new Label();
        private readonly Label m_passwordLabel = new Label();
        private readonly Label m_databaseLabel = new Label();
        private readonly ComboBox m_server = new ComboBox();
        private readonly ComboBox m_auth = new ComboBox();
        private readonly TextBox m_login = new TextBox();
        private readonly TextBox m_password = new TextBox();
        private readonly CheckBox m_storePassword = new CheckBox();
        private readonly ComboBox m_database = new ComboBox();
        private readonly Label m_hint = new Label();
        private readonly LinkLabel m_optionsLink = new LinkLabel();
        private string m_winAuthCaption = "Windows";
        private string m_sqlAuthCaption = "SQL Server";
        private string m_promptChooseDatabase;
        private string m_helpLinkOptions;
        private bool m_showOptionsLink;
        private bool m_listedDatabases;

        public event EventHandler ServerChanged;

        public AxConnectToDB()
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(table, m_serverLabel, m_server);
            AddRow(table, m_authLabel, m_auth);
            AddRow(table, m_loginLabel, m_login);
            AddRow(table, m_passwordLabel, m_password);
            AddRow(table, null, m_storePassword);
            AddRow(table, m_databaseLabel, m_database);
            AddRow(table, null, m_hint);
            AddRow(table, null, m_optionsLink);
            Controls.Add(table);

            ServerCaption = "Server:";
            AuthenticationCaption = "Authentication:";
            LoginCaption = "User:";
            PasswordCaption = "Password:";
            DatabaseCaption = "Database:";
            StorePasswordCaption = "Remember password";
            m_auth.DropDownStyle = ComboBoxStyle.DropDownList;
            m_auth.Items.AddRange(new object[] { m_winAuthCaption, m_sqlAuthCaption });
            m_auth.SelectedIndex = 0;
            m_password.UseSystemPasswordChar = true;
            m_storePassword.AutoSize = true;
            m_hint.ForeColor = SystemColors.GrayText;
            m_hint.AutoSize = true;
            m_optionsLink.Text = "Connection help";
            m_optionsLink.AutoSize = true;
            m_optionsLink.Visible = false;
            ShowSystemDatabases = true;
            Pooling = true;
            UpdateLoginFields();

            m_server.TextChanged += delegate
            {
                m_listedDatabases = false;
                if (ServerChanged != null)
                    ServerChanged(this, EventArgs.Empty);
            };
            m_server.Validated += delegate { if (AutoRefreshDatabases) RefreshDatabases(); };
            m_auth.SelectedIndexChanged += delegate { m_listedDatabases = false; UpdateLoginFields(); };
            m_login.TextChanged += delegate { m_listedDatabases = false; };
            m_password.TextChanged += delegate { m_listedDatabases = false; };
            m_database.DropDown += delegate { if (!m_listedDatabases) RefreshDatabases(); };
            m_database.TextChanged += delegate { UpdateHint(null); };
            m_optionsLink.LinkClicked += delegate { Help.ShowHelp(this, m_helpLinkOptions); };
        }

        private static void AddRow(TableLayoutPanel table, Label label, Control field)
        {
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            if (label != null)
            {
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;
                table.Controls.Add(label, 0, table.RowStyles.Count - 1);
            }
            field.Dock = DockStyle.Fill;
            table.Controls.Add(field, 1, table.RowStyles.Count - 1);
        }

        #region Captions

        public string ServerCaption { get { return m_serverLabel.Text; } set { m_serverLabel.Text = value; } }
        public string AuthenticationCaption { get { return m_authLabel.Text; } set { m_authLabel.Text = value; } }
        public string LoginCaption { get { return m_loginLabel.Text; } set { m_loginLabel.Text = value; } }
        public string PasswordCaption { get { return m_passwordLabel.Text; } set { m_passwordLabel.Text = value; } }
        public string DatabaseCaption { get { return m_databaseLabel.Text; } set { m_databaseLabel.Text = value; } }
        public string StorePasswordCaption { get { return m_storePassword.Text; } set { m_storePassword.Text = value; } }

        public string WinAuthCaption
        {
            get { return m_winAuthCaption; }
            set { m_winAuthCaption = value; m_auth.Items[0] = value; }
        }

        public string SQLAuthCaption
        {
            get { return m_sqlAuthCaption; }
            set { m_sqlAuthCaption = value; m_auth.Items[1] = value; }
        }

        // Shown under the database field while no database is chosen.
        public string PromptChooseDatabase
        {
            get { return m_promptChooseDatabase; }
            set { m_promptChooseDatabase = value; UpdateHint(null); }
        }

        #endregion

        #region Connection values

        public string ServerName { get { return m_server.Text; } set { m_server.Text = value ?? string.Empty; } }
        public string Login { get { return m_login.Text; } set { m_login.Text = value ?? string.Empty; } }
        public string Password { get { return m_password.Text; } set { m_password.Text = value ?? string.Empty; } }
        public string DatabaseName { get { return m_database.Text; } set { m_database.Text = value ?? string.Empty; } }

        public bool TrustedConnection
        {
            get { return m_auth.SelectedIndex == 0; }
            set { m_auth.SelectedIndex = value ? 0 : 1; }
        }

        public bool StoreEncryptedPassword
        {
            get { return m_storePassword.Checked; }
            set { m_storePassword.Checked = value; }
        }

        #endregion

        #region Behaviour

        public bool ServerFieldEnabled { get { return m_server.Enabled; } set { m_server.Enabled = value; } }
        public bool AuthenticationFieldEnabled { get { return m_auth.Enabled; } set { m_auth.Enabled = value; } }
        public bool DatabaseFieldEnabled { get { return m_database.Enabled; } set { m_database.Enabled = value; } }
        public bool StorePasswordVisible { get { return m_storePassword.Visible; } set { m_storePassword.Visible = value; } }

        // Only the server is asked for; the database row is hidden.
        public bool IsServerOnly
        {
            get { return !m_database.Visible; }
            set { m_database.Visible = !value; m_databaseLabel.Visible = !value; m_hint.Visible = !value; }
        }

        // The database list is read again as soon as the server field is left.
        public bool AutoRefreshDatabases { get; set; }

        // System databases (master, model, msdb, tempdb) are listed too.
        public bool ShowSystemDatabases { get; set; }

        // When off, the pooled connection used to list databases is released after the listing.
        public bool Pooling { get; set; }

        public bool ShowOptionsLink
        {
            get { return m_showOptionsLink; }
            set { m_showOptionsLink = value; UpdateOptionsLink(); }
        }

        public string HelpLinkOptions
        {
            get { return m_helpLinkOptions; }
            set { m_helpLinkOptions = value; UpdateOptionsLink(); }
        }

        // Settings of the maker's backup and snapshot sources, which this stand-in does not offer.
        public string SourceCaption { get; set; }
        public bool IsSourceTypeVisible { get; set; }
        public bool IsDatabaseSource { get; set; }
        public bool IsSnapshotInfoVisible { get; set; }
        public bool DataMode { get; set; }
        public string[] BackupFiles { get; set; }
        public object BackupInfo { get; set; }
        public string HelpLinkSqlServerManager { get; set; }

        #endregion

        // Fills the fields from the session; the server history and the database list are loaded on request.
        public void LoadOptions(CurrentSession session, bool loadServerHistory, bool listDatabases)
        {
            if (loadServerHistory)
            {
                m_server.Items.Clear();
                if (File.Exists(HistoryFile))
                    foreach (string server in File.ReadAllLines(HistoryFile))
                        if (server.Length > 0 && !m_server.Items.Contains(server))
                            m_server.Items.Add(server);
            }
            if (session != null)
            {
                ServerName = session.ServerName;
                TrustedConnection = session.TrustedConnection;
                Login = session.Login;
                Password = session.Password;
                StoreEncryptedPassword = session.StoreEncryptedPassword;
                DatabaseName = session.DatabaseName;
            }
            if (listDatabases && ServerName.Length > 0)
                RefreshDatabases();
        }

        // Keeps the current server at the top of the server history.
        public void SaveOptions()
        {
            List<string> servers = new List<string>();
            if (ServerName.Length > 0)
                servers.Add(ServerName);
            foreach (object item in m_server.Items)
                if (!servers.Contains((string)item))
                    servers.Add((string)item);
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(HistoryFile));
                File.WriteAllLines(HistoryFile, servers.GetRange(0, Math.Min(10, servers.Count)).ToArray());
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private static string HistoryFile
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                                 ProductInfo.Instance.ProductName), "Servers.txt");
            }
        }

        private void RefreshDatabases()
        {
            string current = DatabaseName;
            CurrentSession session = new CurrentSession();
            session.ServerName = ServerName;
            session.TrustedConnection = TrustedConnection;
            session.Login = Login;
            session.Password = Password;
            Database database = new Database(session);
            Cursor previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                database.Connect();
                m_database.BeginUpdate();
                m_database.Items.Clear();
                foreach (DBName name in database.GetDatabasesList(ShowSystemDatabases))
                    m_database.Items.Add(name.Name);
                m_database.EndUpdate();
                m_listedDatabases = true;
                UpdateHint(null);
            }
            catch (Exception ex)
            {
                m_database.Items.Clear();
                UpdateHint(ex.Message);
            }
            finally
            {
                database.CloseConnection();
                if (!Pooling && !string.IsNullOrEmpty(database.Connection.ConnectionString))
                    SqlConnection.ClearPool(database.Connection);
                Cursor.Current = previous;
            }
            DatabaseName = current;
        }

        private void UpdateLoginFields()
        {
            bool sql = m_auth.SelectedIndex == 1;
            m_login.Enabled = sql;
            m_password.Enabled = sql;
        }

        private void UpdateHint(string error)
        {
            m_hint.Text = error ?? (DatabaseName.Length == 0 ? m_promptChooseDatabase : string.Empty);
        }

        private void UpdateOptionsLink()
        {
            m_optionsLink.Visible = m_showOptionsLink && !string.IsNullOrEmpty(m_helpLinkOptions);
        }
    }
}
