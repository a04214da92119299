// Stand-in for the maker's database library: small SQL helpers.
using System;
using System.Data.SqlClient;

namespace SelsaRen.Common.Db
{
    public static class SqlCommon
    {
        // Collation name of the connection's current database.
        public static string GetCollationInfo(SqlConnection connection)
        {
            using (SqlCommand cmd = new SqlCommand("SELECT DATABASEPROPERTYEX(DB_NAME(), 'Collation')", connection))
                return Convert.ToString(cmd.ExecuteScalar());
        }
    }
}
