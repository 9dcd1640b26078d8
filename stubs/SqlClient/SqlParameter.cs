// Stand-in for SQL Server's client and server: this project has no SQL Server, so these classes
// hand every call on to PostgreSQL through Npgsql. Parameters are bound the way SQL Server would
// convert them: text goes untyped so PostgreSQL casts it to the column's type.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Npgsql;
using NpgsqlTypes;

namespace System.Data.SqlClient
{
    public sealed class SqlParameter
    {
        public SqlParameter() { }

        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public SqlParameter(string parameterName, SqlDbType dbType, int size)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
            Size = size;
        }

        public string ParameterName { get; set; }
        public SqlDbType SqlDbType { get; set; } = SqlDbType.NVarChar;
        public int Size { get; set; }
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public object Value { get; set; }

        /// <summary>The name without '@', lower case: PostgreSQL folds unquoted names.</summary>
        internal string Name => (ParameterName ?? "").TrimStart('@').ToLowerInvariant();

        internal bool IsInput => Direction == ParameterDirection.Input || Direction == ParameterDirection.InputOutput;

        internal NpgsqlParameter ToNpgsql(string name)
        {
            var p = new NpgsqlParameter { ParameterName = name };
            switch (Value)
            {
                case string s:
                    // SQL Server ignores trailing spaces when it compares text; PostgreSQL does not.
                    p.NpgsqlDbType = NpgsqlDbType.Unknown;
                    p.Value = s.TrimEnd(' ');
                    break;
                case bool b: p.Value = b ? 1 : 0; break;            // bit columns are integer
                case DataTable t:                                    // table-valued: json rows
                    p.NpgsqlDbType = NpgsqlDbType.Unknown;
                    p.Value = Json(t);
                    break;
                case byte[] bytes: p.NpgsqlDbType = NpgsqlDbType.Bytea; p.Value = bytes; break;
                case DBNull _: p.NpgsqlDbType = NpgsqlDbType.Unknown; p.Value = DBNull.Value; break;
                default: p.Value = Value; break;
            }
            return p;
        }

        /// <summary>[{"Column": "value as text", ...}, ...]</summary>
        static string Json(DataTable t)
        {
            var rows = t.Rows.Cast<DataRow>().Select(r => t.Columns.Cast<DataColumn>().ToDictionary(
                c => c.ColumnName,
                c => r[c] is DBNull ? null : r[c] is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                    : System.Convert.ToString(r[c], CultureInfo.InvariantCulture)));
            return JsonConvert.SerializeObject(rows);
        }
    }

    public sealed class SqlParameterCollection : IEnumerable<SqlParameter>
    {
        readonly List<SqlParameter> list = new List<SqlParameter>();

        public SqlParameter this[int index] => list[index];

        public SqlParameter this[string parameterName] =>
            list.FirstOrDefault(p => string.Equals(p.Name, parameterName.TrimStart('@'), StringComparison.OrdinalIgnoreCase))
            ?? throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");

        public SqlParameter Add(SqlParameter value)
        {
            list.Add(value);
            return value;
        }

        public SqlParameter AddWithValue(string parameterName, object value) => Add(new SqlParameter(parameterName, value));

        public IEnumerator<SqlParameter> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}
