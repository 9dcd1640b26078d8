// Stand-in for SQL Server's client and server: this project has no SQL Server, so these classes
// hand every call on to PostgreSQL through Npgsql. A SQL Server database (Initial Catalog) is a
// schema in the PostgreSQL database that belongs to the login role (see db/start.sh).
using Npgsql;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : IDisposable
    {
        readonly NpgsqlConnection pg;
        internal SqlTransaction OpenTransaction;

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString ?? "";
            string host = "127.0.0.1", user = "", password = "";
            int port = 5432, timeout = 15;
            foreach (string pair in (connectionString ?? "").Split(';'))
            {
                int eq = pair.IndexOf('=');
                if (eq < 0) continue;
                string key = pair.Substring(0, eq).Trim().ToLowerInvariant(), value = pair.Substring(eq + 1).Trim();
                switch (key)
                {
                    case "data source": host = value; break;
                    case "user id": user = value; break;
                    case "password": password = value; break;
                    case "initial catalog": Database = value; break;
                    case "connect timeout": case "connection timeout": int.TryParse(value, out timeout); break;
                }
            }
            int comma = host.IndexOf(',');
            if (comma >= 0) { int.TryParse(host.Substring(comma + 1), out port); host = host.Substring(0, comma); }
            var b = new NpgsqlConnectionStringBuilder
            {
                Host = host, Port = port, Username = user, Password = password, Database = user,
                Timeout = Math.Max(1, Math.Min(timeout, 1024)),
            };
            if (!string.IsNullOrEmpty(Database)) b.SearchPath = Database.ToLowerInvariant() + ", public";
            pg = new NpgsqlConnection(b.ToString());
        }

        internal NpgsqlConnection Pg => pg;

        public string ConnectionString { get; }

        /// <summary>The Initial Catalog as given in the connection string.</summary>
        public string Database { get; private set; } = "";

        public ConnectionState State => pg.State == ConnectionState.Open ? ConnectionState.Open : ConnectionState.Closed;

        public void Open() => pg.Open();

        public void Close()
        {
            OpenTransaction = null;
            pg.Close();
        }

        public void Dispose() => Close();

        public SqlTransaction BeginTransaction() => BeginTransaction(IsolationLevel.ReadCommitted);

        public SqlTransaction BeginTransaction(IsolationLevel level)
        {
            OpenTransaction = new SqlTransaction(this, pg.BeginTransaction(level));
            return OpenTransaction;
        }
    }
}
