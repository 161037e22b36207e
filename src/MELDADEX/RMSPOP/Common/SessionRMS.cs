using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Where the store database is: the hosting program builds it from its settings.
    /// </summary>
    public class dbConnection
    {
        public string Server { get; set; }
        public string Database { get; set; }
        public string User { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// The connection string for SqlClient.
        /// </summary>
        public override string ToString()
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = Server;
            builder.InitialCatalog = Database;
            builder.UserID = User;
            builder.Password = Password;
            return builder.ConnectionString;
        }
    }

    /// <summary>
    /// The working session: the store database and the store read from it (DataAccess.Build).
    /// </summary>
    public class SessionRMS
    {
        public SessionRMS(dbConnection connection)
        {
            ConnectionString = connection.ToString();
        }

        public string ConnectionString { get; private set; }
        public bool IsPOS2009 { get; set; }
        public recStore Store { get; } = new recStore();
    }
}
