#region

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SelsaRen.Clean.Classes;
using SelsaRen.Common.Db;
using SelsaRen.Common.UI.Forms;
using Janus.Windows.GridEX;

#endregion

namespace SelsaRen.Clean.Controls.ProjectSettings
{
	/// <summary>
	/// Project settings step for choosing external databases.
	/// </summary>
	public class AxProjectExternalDatabase : AxProjectSettingsBase
	{
		/// <summary>
		/// The current database is left out of the list by name. The name is escaped before it is
		/// put inside the quotes.
		/// </summary>
		private const string QUERY_LIST_DBS = "select name as name,ISNULL(suser_sname(sid),' ') as owner, cmptlevel from master..sysdatabases where name != '{0}'";
		/// <summary>
		/// On Azure the owner comes from suser_sname() with no argument, so every row shows the
		/// same login rather than each database's owner.
		/// </summary>
		private const string QUERY_LIST_AZURE_DBS = "select name as name,ISNULL(suser_sname(),' ') as owner, compatibility_level from sys.databases where name != '{0}'";
		
		private IContainer components;
		private TableLayoutPanel tlpExternalDatabases;
		private GridEX gexExternalDatabase;

		/// <summary>
		/// Initializes a new instance of the <see cref="AxProjectExternalDatabase"/> class.
		/// </summary>
		public AxProjectExternalDatabase()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Determines whether the specified database name is a system database name.
		/// </summary>
		/// <param name="name">The database name.</param>
		/// <returns></returns>
		/// <exception cref="T:System.ArgumentNullException">
		///   <paramref name="name"/> <see cref="string"/> is invalid.</exception>
		public static bool IsSystemDatabase(string name)
		{
			// database is system database if is from this list.
			if (name == null) throw new ArgumentNullException("name");

			// The match ignores case, so "Master" and "TEMPDB" both count as system databases.
			switch (name.ToUpperInvariant())
			{
				case "MASTER":
				case "MODEL":
				case "MSDB":
				case "TEMPDB":
                case "RESOURCE":
					return true;
			}

			return false;
		}

		#region User Interface feedback

		/// <summary>
		/// Completes the step.
		/// </summary>
		/// <returns>True if success, otherwise false</returns>
		public override bool CompleteStep()
		{
			GridEXRow[] rows = gexExternalDatabase.GetCheckedRows();
			// The list is rebuilt from the ticked rows each time, so unticking a database removes
			// it from the project.
			Model.Project.ExternalDatabases.Clear();

			foreach (GridEXRow row in rows)
			{
			    // Only data rows are stored, so any ticked group or header rows are skipped.
			    if (row.RowType == RowType.Record)
			    {
                    Model.Project.ExternalDatabases.Add(row.Cells["Database"].Text);
			    }
			}
			return true;
		}

		/// <summary>
		/// Completes the step after step is loaded.
		/// </summary>
		public override void LoadStep()
		{
			// The list is queried again on every load, and the saved choices are then ticked again
			// by name.
			LoadDatabasesFromSession();

		    foreach (GridEXRow row in gexExternalDatabase.GetRows())
		    {
		        if (row.RowType == RowType.Record)
		        {
                    string name = row.Cells["Database"].Text;
                    bool found = false;
                    foreach (string str in Model.Project.ExternalDatabases)
                    {
                        // Names are compared without regard to case, so a saved "sales" ticks the
                        // row "Sales". A saved name that is no longer on the server is simply not
                        // shown.
                        if (name.ToUpperInvariant() == str.ToUpperInvariant())
                        {
                            found = true;
                            break;
                        }
                    }

                    if (found)
                    {
                        row.IsChecked = true;
                    }
                }
		    }
			
		}

		/// <summary>
		/// Handles the FormattingRow event of the gexExternalDatabase control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="RowLoadEventArgs"/> instance containing the event data.</param>
		private void gexExternalDatabase_FormattingRow(object sender, RowLoadEventArgs e)
		{
			if (e.Row.RowType == RowType.Record)
			{
				// depending on database is database system or not draw corresponding image 
				if (IsSystemDatabase(e.Row.Cells["Database"].Text))
				{
					e.Row.Cells["Database"].Image = Images.Instance[Png16.DATABASE_SYSTEM];
				}
				else
				{
					e.Row.Cells["Database"].Image = Images.Instance[Png16.DATABASE_LIVE];
				}
			}
		}

		/// <summary>
		/// Loads the databases into grid based on the database wherst project is created on
		/// </summary>
		private void LoadDatabasesFromSession()
		{
			Database db = new Database(Model.Project.Session);

			ReloadDatabaseList(db);
		}

		/// <summary>
		/// Reloads the database list.
		/// </summary>
		/// <param name="db">The database.</param>
		private void ReloadDatabaseList(Database db)
		{
			string query;
			DataTable dt;

			// Azure is queried through the master connection helper, while other servers use a
			// plain query on the session's database.
			if (Model.Project.MaxCompatibilityLevel == SqlVersion.SqlAzure)
			{
                query = string.Format(QUERY_LIST_AZURE_DBS, EscapeSqlLiteral(Model.Project.Session.DatabaseName));
				CleanCommon.ExecuteMasterQuery(db, query, out dt);
			}
			else
			{
                query = string.Format(QUERY_LIST_DBS, EscapeSqlLiteral(Model.Project.Session.DatabaseName));
				dt = db.ExecuteQuery(query);
			}

			gexExternalDatabase.DataSource = dt;
		}

		/// <summary>
		/// Escapes a value for use inside a quoted SQL string literal.
		/// </summary>
		private static string EscapeSqlLiteral(string value)
		{
			// Doubling single quotes keeps a name like O'Brien inside the literal: it becomes
			// O''Brien.
			return value == null ? null : value.Replace("'", "''");
		}

		#endregion

        #region Component designer generated code

        /// <summary>
        /// Disposes the resources used by the control.
        /// </summary>
        /// <param name="disposing">
        /// Specifies whether we are disposing or finalizing.  When set to <code>True</code>
        /// then we are dispoing.  When <code>False</code> we are finalizing.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes control designer components.
        /// </summary>
        /// <remarks>
        /// Note:  The following for this method was generated through
        /// Visual Studio's designer tools.
        /// 
        /// Do not manually update the following method.
        /// </remarks>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gexExternalDatabase_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxProjectExternalDatabase));
            this.tlpExternalDatabases = new System.Windows.Forms.TableLayoutPanel();
            this.gexExternalDatabase = new Janus.Windows.GridEX.GridEX();
            this.tlpExternalDatabases.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gexExternalDatabase)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpExternalDatabases
            // 
            this.tlpExternalDatabases.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpExternalDatabases.Controls.Add(this.gexExternalDatabase);
            this.tlpExternalDatabases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpExternalDatabases.Location = new System.Drawing.Point(8, 19);
            this.tlpExternalDatabases.Margin = new System.Windows.Forms.Padding(0);
            this.tlpExternalDatabases.Name = "tlpExternalDatabases";
            this.tlpExternalDatabases.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpExternalDatabases.Size = new System.Drawing.Size(556, 333);
            this.tlpExternalDatabases.TabIndex = 1;
            this.tlpExternalDatabases.Text = "External databases";
            // 
            // gexExternalDatabase
            // 
            this.gexExternalDatabase.ColumnAutoResize = true;
            gexExternalDatabase_DesignTimeLayout.LayoutString = resources.GetString("gexExternalDatabase_DesignTimeLayout.LayoutString");
            this.gexExternalDatabase.DesignTimeLayout = gexExternalDatabase_DesignTimeLayout;
            this.gexExternalDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gexExternalDatabase.FocusCellDisplayMode = Janus.Windows.GridEX.FocusCellDisplayMode.UseSelectedFormatStyle;
            this.gexExternalDatabase.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gexExternalDatabase.GroupByBoxVisible = false;
            this.gexExternalDatabase.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gexExternalDatabase.Location = new System.Drawing.Point(0, 0);
            this.gexExternalDatabase.Margin = new System.Windows.Forms.Padding(0);
            this.gexExternalDatabase.Name = "gexExternalDatabase";
            this.gexExternalDatabase.Size = new System.Drawing.Size(556, 333);
            this.gexExternalDatabase.TabIndex = 0;
            this.gexExternalDatabase.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gexExternalDatabase_FormattingRow);
            // 
            // AxProjectExternalDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpExternalDatabases);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AxProjectExternalDatabase";
            this.Padding = new System.Windows.Forms.Padding(8, 19, 0, 0);
            this.ShowDefaults = true;
            this.Size = new System.Drawing.Size(564, 385);
            this.Controls.SetChildIndex(this.tlpExternalDatabases, 0);
            this.tlpExternalDatabases.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gexExternalDatabase)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
	}
}
