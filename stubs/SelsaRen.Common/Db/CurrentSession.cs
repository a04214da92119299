// Stand-in for the maker's database library: the connection settings of a session.
using System.Data.SqlClient;
using SelsaRen.Common.UI.Controls;

namespace SelsaRen.Common.Db
{
    public class CurrentSession
    {
        public CurrentSession()
        {
            ServerName = string.Empty;
            DatabaseName = string.Empty;
            Login = string.Empty;
            Password = string.Empty;
            TrustedConnection = true;
        }

        // The settings entered in a login control.
        public CurrentSession(AxConnectToDB control)
        {
            ServerName = control.ServerName;
            DatabaseName = control.DatabaseName;
            Login = control.Login;
            Password = control.Password;
            TrustedConnection = control.TrustedConnection;
            StoreEncryptedPassword = control.StoreEncryptedPassword;
        }

        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public bool TrustedConnection { get; set; }
        public bool StoreEncryptedPassword { get; set; }

        public string ConnectionString
        {
            get
            {
                SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
                b.DataSource = ServerName ?? string.Empty;
                if (!string.IsNullOrEmpty(DatabaseName))
                    b.InitialCatalog = DatabaseName;
                if (TrustedConnection)
                    b.IntegratedSecurity = true;
                else
                {
                    b.UserID = Login ?? string.Empty;
                    b.Password = Password ?? string.Empty;
                }
                return b.ConnectionString;
            }
        }

        public void Clone(CurrentSession src)
        {
            ServerName = src.ServerName;
            DatabaseName = src.DatabaseName;
            Login = src.Login;
            Password = src.Password;
            TrustedConnection = src.TrustedConnection;
            StoreEncryptedPassword = src.StoreEncryptedPassword;
        }
    }
}
