extern alias backend;
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using SeldaRix;
using Xunit;
using SqlCommand = backend::System.Data.SqlClient.SqlCommand;
using SqlConnection = backend::System.Data.SqlClient.SqlConnection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    /// <summary>
    /// The tests' own schema (loaded by db/start.sh) and a way to read back the rows a job wrote.
    /// </summary>
    public static class Db
    {
        public static readonly string Name = Environment.GetEnvironmentVariable("BACKEND_TEST_SCHEMA") ?? "backendtest";

        static Db()
        {
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-GB");
        }

        /// <summary>Points GlobalClass at the test schema, for the classes that take no database.</summary>
        public static string Use()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            GlobalClass.AC_DATABASE = Name;
            return Name;
        }

        /// <summary>A key no other test run has used: the prefix and eight hex digits.</summary>
        public static string Key(string strPrefix)
        {
            return strPrefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        }

        public static DataTable Rows(string strSql)
        {
            Use();
            return GlobalClass.selectDataTable(strSql);
        }

        /// <summary>Runs a call while the login's password is wrong, so no connection opens.</summary>
        public static void WithWrongPassword(Action call)
        {
            string strPassword = GlobalClass.SQLPWD;
            GlobalClass.SQLPWD = "wrong";
            try { call(); }
            finally { GlobalClass.SQLPWD = strPassword; }
        }

        /// <summary>Runs set-up SQL on the test schema; answers the rows changed.</summary>
        public static int Exec(string strSql)
        {
            Use();
            SqlConnection sqlcon = null;
            ConnectionDAL.openConnection(ref sqlcon);
            try { return new SqlCommand(strSql, sqlcon).ExecuteNonQuery(); }
            finally { ConnectionDAL.closeConnection(ref sqlcon); }
        }
    }
}
