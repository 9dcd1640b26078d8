// Stand-in for SQL Server's client and server: this project has no SQL Server, so these classes
// hand every call on to PostgreSQL through Npgsql.
using Npgsql;

namespace System.Data.SqlClient
{
    public sealed class SqlTransaction : IDisposable
    {
        internal readonly NpgsqlTransaction Pg;

        internal SqlTransaction(SqlConnection connection, NpgsqlTransaction pg)
        {
            Connection = connection;
            Pg = pg;
        }

        /// <summary>The connection, or null once the transaction has ended (as in SqlClient).</summary>
        public SqlConnection Connection { get; private set; }

        public void Commit()
        {
            Pg.Commit();
            End();
        }

        public void Rollback()
        {
            Pg.Rollback();
            End();
        }

        public void Dispose()
        {
            Pg.Dispose(); // rolls back unless committed
            End();
        }

        void End()
        {
            if (Connection != null && Connection.OpenTransaction == this) Connection.OpenTransaction = null;
            Connection = null;
        }
    }
}
