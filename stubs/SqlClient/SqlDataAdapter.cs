// Stand-in for SQL Server's client and server: this project has no SQL Server, so these classes
// hand every call on to PostgreSQL through Npgsql.
namespace System.Data.SqlClient
{
    public sealed class SqlDataAdapter : IDisposable
    {
        public SqlDataAdapter(SqlCommand selectCommand) { SelectCommand = selectCommand; }
        public SqlDataAdapter(string selectCommandText, SqlConnection connection) : this(new SqlCommand(selectCommandText, connection)) { }

        public SqlCommand SelectCommand { get; set; }

        /// <summary>Fills the table named "Table", as SqlClient names the first result.</summary>
        public int Fill(DataSet dataSet) => Fill(dataSet.Tables.Contains("Table") ? dataSet.Tables["Table"] : dataSet.Tables.Add("Table"));

        /// <summary>Adds the rows of the result; opens and closes the connection if it was closed.</summary>
        public int Fill(DataTable dataTable)
        {
            var connection = SelectCommand.Connection;
            bool open = connection != null && connection.State == ConnectionState.Closed;
            if (open) connection.Open();
            try
            {
                int before = dataTable.Rows.Count;
                using (var reader = SelectCommand.ExecuteReader()) dataTable.Load(reader);
                return dataTable.Rows.Count - before;
            }
            finally
            {
                if (open) connection.Close();
            }
        }

        public void Dispose() { }
    }
}
