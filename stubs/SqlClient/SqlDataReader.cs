// Stand-in for SQL Server's client and server: this project has no SQL Server, so these classes
// hand every call on to PostgreSQL through Npgsql. The reader holds the whole result in memory
// and closes Npgsql's reader at once, so readers the code leaves open never block the connection.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Npgsql;

namespace System.Data.SqlClient
{
    public sealed class SqlDataReader : DbDataReader
    {
        readonly string[] names = new string[0];
        readonly Type[] types = new Type[0];
        readonly int[] sizes = new int[0];
        readonly List<object[]> rows = new List<object[]>();
        int position = -1;
        bool closed;

        /// <summary>Reads all of the first result that has columns, and the rows changed.</summary>
        internal SqlDataReader(NpgsqlDataReader r, IDictionary<string, string> spellings)
        {
            do
            {
                // Only the first result set that has columns is kept and later ones are skipped,
                // unlike SqlClient, where NextResult moves to each result set in turn.
                if (r.FieldCount == 0 || names.Length > 0) continue;
                var schema = r.GetColumnSchema(); // from the row description only: no query
                names = Enumerable.Range(0, r.FieldCount).Select(i => Spell(r.GetName(i), spellings)).ToArray();
                types = Enumerable.Range(0, r.FieldCount).Select(i => r.GetFieldType(i) == typeof(DBNull) ? typeof(object) : r.GetFieldType(i)).ToArray(); // void
                sizes = Enumerable.Range(0, r.FieldCount).Select(i => schema[i].ColumnSize > 0 ? schema[i].ColumnSize.Value : types[i] == typeof(string) ? int.MaxValue : -1).ToArray();
                while (r.Read())
                {
                    var row = new object[r.FieldCount];
                    r.GetValues(row);
                    rows.Add(row);
                }
            } while (r.NextResult());
            RecordsChanged = r.RecordsAffected;
        }

        // PostgreSQL folds unquoted names to lower case: take the spelling the command text used.
        static string Spell(string name, IDictionary<string, string> spellings) =>
            name == name.ToLowerInvariant() && spellings.TryGetValue(name, out string s) ? s : name;

        /// <summary>The first row, for reading output parameters.</summary>
        internal object[] FirstRow => rows.FirstOrDefault();

        /// <summary>
        /// Once closed, Read returns false here, whereas SqlClient throws
        /// InvalidOperationException.
        /// </summary>
        public override bool Read() => !closed && ++position < rows.Count;
        public override bool HasRows => rows.Count > 0;
        public override int FieldCount => names.Length;
        public override int RecordsAffected => RecordsChanged;
        internal int RecordsChanged;
        public override bool IsClosed => closed;
        public override int Depth => 0;
        public override bool NextResult() => false;
        public override void Close() => closed = true;

        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));

        public override string GetName(int ordinal) => names[ordinal];
        public override Type GetFieldType(int ordinal) => types[ordinal];
        /// <summary>
        /// Gives the .NET type name, such as Int32, whereas SqlClient gives the server's type name,
        /// such as int.
        /// </summary>
        public override string GetDataTypeName(int ordinal) => types[ordinal].Name;

        public override int GetOrdinal(string name)
        {
            int i = Array.IndexOf(names, name);
            if (i < 0) i = Array.FindIndex(names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new IndexOutOfRangeException(name);
            return i;
        }

        public override object GetValue(int ordinal)
        {
            if (position < 0 || position >= rows.Count) throw new InvalidOperationException("Invalid attempt to read when no data is present.");
            return rows[position][ordinal];
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override bool IsDBNull(int ordinal) => GetValue(ordinal) is DBNull;
        /// <summary>
        /// Each typed getter converts whatever value is stored through Convert, whereas SqlClient
        /// throws InvalidCastException unless the column already holds that type.
        /// </summary>
        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(GetValue(ordinal));
        public override byte GetByte(int ordinal) => Convert.ToByte(GetValue(ordinal));
        public override char GetChar(int ordinal) => Convert.ToChar(GetValue(ordinal));
        public override DateTime GetDateTime(int ordinal) => Convert.ToDateTime(GetValue(ordinal));
        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(GetValue(ordinal));
        public override double GetDouble(int ordinal) => Convert.ToDouble(GetValue(ordinal));
        public override float GetFloat(int ordinal) => Convert.ToSingle(GetValue(ordinal));
        public override Guid GetGuid(int ordinal) => (Guid)GetValue(ordinal);
        public override short GetInt16(int ordinal) => Convert.ToInt16(GetValue(ordinal));
        public override int GetInt32(int ordinal) => Convert.ToInt32(GetValue(ordinal));
        public override long GetInt64(int ordinal) => Convert.ToInt64(GetValue(ordinal));
        public override string GetString(int ordinal) => (string)GetValue(ordinal);

        public override long GetBytes(int ordinal, long offset, byte[] buffer, int bufferOffset, int length) =>
            Copy((byte[])GetValue(ordinal), offset, buffer, bufferOffset, length);

        public override long GetChars(int ordinal, long offset, char[] buffer, int bufferOffset, int length) =>
            Copy(GetString(ordinal).ToCharArray(), offset, buffer, bufferOffset, length);

        static long Copy<T>(T[] source, long offset, T[] buffer, int bufferOffset, int length)
        {
            if (buffer == null) return source.Length;
            int n = (int)Math.Max(0, Math.Min(length, source.Length - offset));
            Array.Copy(source, offset, buffer, bufferOffset, n);
            return n;
        }

        public override IEnumerator GetEnumerator() => new DbEnumerator(this);

        /// <summary>ColumnName, ColumnOrdinal, ColumnSize (declared length; text has no limit),
        /// DataType (.NET type) and AllowDBNull, one row a column.</summary>
        public override DataTable GetSchemaTable()
        {
            var t = new DataTable("SchemaTable");
            t.Columns.Add("ColumnName", typeof(string));
            t.Columns.Add("ColumnOrdinal", typeof(int));
            t.Columns.Add("ColumnSize", typeof(int));
            t.Columns.Add("DataType", typeof(Type));
            t.Columns.Add("AllowDBNull", typeof(bool));
            // AllowDBNull is true for every column, whereas SqlClient reports whether the column
            // accepts nulls.
            for (int i = 0; i < FieldCount; i++) t.Rows.Add(names[i], i, sizes[i], types[i], true);
            return t;
        }
    }
}
