// Stand-in for the maker's database library: one SQL Server connection built from a session.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace SelsaRen.Common.Db
{
    public class DBName
    {
        public DBName(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class Database
    {
        readonly CurrentSession m_info = new CurrentSession();
        readonly SqlConnection m_connection = new SqlConnection();

        public Database()
        {
        }

        public Database(CurrentSession session)
        {
            m_info.Clone(session);
            m_connection.ConnectionString = m_info.ConnectionString;
        }

        public CurrentSession DatabaseInfo
        {
            get { return m_info; }
        }

        public SqlConnection Connection
        {
            get { return m_connection; }
        }

        public bool Connected
        {
            get { return m_connection.State == ConnectionState.Open; }
        }

        // Server version as major * 10 (SQL Server 2005 = 90), read at Connect.
        public int ServerVersion { get; private set; }

        // Compatibility level of the database (80, 90, ... 130), read at Connect.
        public int DBVersion { get; private set; }

        public string DisplayServerName
        {
            get { return m_info.ServerName; }
        }

        public string DisplayName
        {
            get { return string.IsNullOrEmpty(m_info.DatabaseName) ? m_connection.Database : m_info.DatabaseName; }
        }

        public void Connect()
        {
            if (Connected)
                return;
            m_connection.ConnectionString = m_info.ConnectionString;
            m_connection.Open();

            string version = Convert.ToString(ExecuteScalar("SELECT SERVERPROPERTY('ProductVersion')"), CultureInfo.InvariantCulture);
            int major;
            int dot = version.IndexOf('.');
            if (int.TryParse(dot < 0 ? version : version.Substring(0, dot), NumberStyles.Integer, CultureInfo.InvariantCulture, out major))
                ServerVersion = major * 10;

            DataTable desc = ExecuteQuery("SELECT @@SERVERNAME AS server_name, DB_NAME() AS database_name, d.compatibility_level, d.collation_name FROM sys.databases d WHERE d.name = DB_NAME()");
            if (desc.Rows.Count > 0)
                DBVersion = Convert.ToInt32(desc.Rows[0]["compatibility_level"], CultureInfo.InvariantCulture);
        }

        public void CloseConnection()
        {
            if (m_connection.State != ConnectionState.Closed)
                m_connection.Close();
        }

        public object ExecuteScalar(string sql)
        {
            using (SqlCommand cmd = new SqlCommand(sql, m_connection))
                return cmd.ExecuteScalar();
        }

        public DataTable ExecuteQuery(string sql)
        {
            DataTable table = new DataTable();
            table.Locale = CultureInfo.InvariantCulture;
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, m_connection))
                adapter.Fill(table);
            return table;
        }

        public DBName[] GetDatabasesList(bool includeSystem)
        {
            List<DBName> list = new List<DBName>();
            DataTable table = ExecuteQuery("SELECT d.name, d.database_id, d.compatibility_level FROM sys.databases d ORDER BY d.name");
            foreach (DataRow row in table.Rows)
            {
                int id = Convert.ToInt32(row["database_id"], CultureInfo.InvariantCulture);
                if (!includeSystem && id <= 4)
                    continue;
                list.Add(new DBName((string)row["name"]));
            }
            return list.ToArray();
        }
    }
}
