// Stand-in for SQL Server's client and server: this project has no SQL Server, so these classes
// hand every call on to PostgreSQL through Npgsql. Text commands go through TSqlRewriter; a
// stored procedure is a PL/pgSQL function of the same name, called with named arguments:
//   select * from proc("name" => @p0, ...)
// Output parameters are its OUT parameters, read back from the result row by name.
using System.Collections.Generic;
using System.Linq;
using Npgsql;

namespace System.Data.SqlClient
{
    public sealed class SqlCommand : IDisposable
    {
        const string Savepoint = "sqlclient_statement";
        const string RowsChanged = "select coalesce(sum(n_tup_ins + n_tup_upd + n_tup_del), 0)::bigint from pg_stat_xact_user_tables";

        public SqlCommand() { }
        public SqlCommand(string commandText) { CommandText = commandText; }
        public SqlCommand(string commandText, SqlConnection connection) : this(commandText) { Connection = connection; }
        public SqlCommand(string commandText, SqlConnection connection, SqlTransaction transaction) : this(commandText, connection) { Transaction = transaction; }

        public string CommandText { get; set; } = "";
        public CommandType CommandType { get; set; } = CommandType.Text;
        public SqlConnection Connection { get; set; }
        public SqlTransaction Transaction { get; set; }
        public int CommandTimeout { get; set; } = 30;
        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        /// <summary>Rows changed; for a procedure, the rows it inserted, updated or deleted.</summary>
        public int ExecuteNonQuery() => Run(true).RecordsChanged;

        public SqlDataReader ExecuteReader() => Run(false);

        public object ExecuteScalar()
        {
            var r = Run(false);
            return r.Read() && r.FieldCount > 0 ? r.GetValue(0) : null;
        }

        public void Dispose() { }

        SqlDataReader Run(bool countChanges)
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command needs an open connection.");
            var pg = Connection.Pg;
            var tx = (Transaction ?? Connection.OpenTransaction)?.Pg;
            bool procedure = CommandType == CommandType.StoredProcedure, count = procedure && countChanges;
            bool own = count && tx == null; // a procedure's changes are counted inside a transaction
            if (own) tx = pg.BeginTransaction();
            // Inside the caller's transaction a failed statement is undone alone, as in SQL
            // Server, instead of aborting the whole transaction.
            else tx?.Save(Savepoint);
            try
            {
                var locks = new List<string>();
                SqlDataReader result;
                using (var cmd = procedure ? Procedure() : Text(locks))
                {
                    cmd.Connection = pg;
                    cmd.Transaction = tx;
                    cmd.CommandTimeout = CommandTimeout;
                    if (tx != null)
                        foreach (string table in locks) Execute("lock table " + table + " in exclusive mode", pg, tx);
                    long before = count ? (long)Execute(RowsChanged, pg, tx) : 0;
                    using (var r = cmd.ExecuteReader())
                        result = new SqlDataReader(r, procedure ? new Dictionary<string, string>() : TSqlRewriter.Spellings(CommandText));
                    if (count) result.RecordsChanged = (int)((long)Execute(RowsChanged, pg, tx) - before);
                }
                if (own) tx.Commit();
                else tx?.Release(Savepoint);
                if (procedure) ReadOutputs(result);
                return result;
            }
            catch
            {
                try { if (own) tx.Rollback(); else tx?.Rollback(Savepoint); }
                catch (Exception) { } // a broken connection: the statement's own error tells more
                throw;
            }
        }

        static object Execute(string sql, NpgsqlConnection pg, NpgsqlTransaction tx)
        {
            using (var c = new NpgsqlCommand(sql, pg, tx)) return c.ExecuteScalar();
        }

        NpgsqlCommand Text(List<string> locks)
        {
            var cmd = new NpgsqlCommand(TSqlRewriter.Rewrite(CommandText, locks));
            foreach (var p in Parameters.Where(p => p.IsInput && p.Value != null))
                cmd.Parameters.Add(p.ToNpgsql(p.Name));
            return cmd;
        }

        NpgsqlCommand Procedure()
        {
            var cmd = new NpgsqlCommand();
            var args = new List<string>();
            foreach (var p in Parameters.Where(p => p.IsInput && p.Value != null)) // null: the function's default
            {
                string placeholder = "p" + args.Count;
                args.Add("\"" + p.Name + "\" => @" + placeholder);
                cmd.Parameters.Add(p.ToNpgsql(placeholder));
            }
            string name = CommandText.Trim().Replace("[", "").Replace("]", "");
            if (name.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) name = name.Substring(4);
            cmd.CommandText = "select * from " + name + "(" + string.Join(", ", args) + ")";
            return cmd;
        }

        void ReadOutputs(SqlDataReader result)
        {
            var row = result.FirstRow;
            if (row == null) return;
            foreach (var p in Parameters.Where(p => p.Direction != ParameterDirection.Input))
                for (int i = 0; i < result.FieldCount; i++)
                    if (string.Equals(result.GetName(i), p.Name, StringComparison.OrdinalIgnoreCase)) p.Value = row[i];
        }
    }
}
