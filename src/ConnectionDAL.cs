/*
 * Builds, opens and closes SqlConnection objects using the server, database and SQL login values
 * held in GlobalClass. Each method takes the connection by ref so it can put a new object into the
 * caller's variable. openConnection builds a connection through createConnection when it is handed
 * null, and releaseConnection rolls back a pending transaction before handing off to
 * closeConnection. The shared connectionString is rebuilt on every create call, so the database
 * name set in GlobalClass just before that call decides the catalog.
 */
using System;
using System.Data.SqlClient;
using System.Web;

namespace SeldaRix
    {
    public static class ConnectionDAL
        {
        /// <summary>
        /// Rewritten by each create method just before use, so it only reflects the most recent
        /// create call.
        /// </summary>
        private static string connectionString ;
        public static bool createCompConnection(ref SqlConnection sqlcon)
            {
            bool result = true;
            // Connect Timeout=300 lets the login attempt wait up to 300 seconds before
            // SqlConnection gives up.
            connectionString = "Data Source=" + GlobalClass.ServerName + ";Initial Catalog=" + GlobalClass.CompanyDB + ";Persist Security Info=True;User ID=" + GlobalClass.SQLUSERNAME + ";Password=" + GlobalClass.SQLPWD + ";Connect Timeout=300";
            
            try
                {
                if (sqlcon == null)
                    {
                    sqlcon = new SqlConnection(connectionString);
                    }
                else
                    {
                    // An existing connection is always disposed and replaced here, whatever
                    // catalog it points at.
                    sqlcon.Dispose();
                    sqlcon = new SqlConnection(connectionString);
                    }
                return result;
                }
            catch (Exception)
                {
                return false;
                }
            }
        /// <summary>
        /// Targets GlobalClass.AC_DATABASE, so callers set that value before calling, directly or
        /// through openConnection.
        /// </summary>
        public static bool createConnection(ref SqlConnection sqlcon)
            {
            bool result = true;           
            connectionString = "Data Source=" + GlobalClass.ServerName + ";Initial Catalog=" + GlobalClass.AC_DATABASE + ";Persist Security Info=True;User ID=" + GlobalClass.SQLUSERNAME + ";Password=" + GlobalClass.SQLPWD + ";Connect Timeout=300";

            try
                {
                if (sqlcon == null)
                    {
                    sqlcon = new SqlConnection(connectionString);
                    }
                else if (sqlcon.Database != GlobalClass.AC_DATABASE)
                    {
                    // Only a connection pointed at a catalog other than AC_DATABASE is replaced;
                    // one already on that catalog is kept as it is, open or not.
                    sqlcon.Close();
                    sqlcon.Dispose();
                    sqlcon = new SqlConnection(connectionString);
                    }
                return result;
                }
            catch (Exception)
                {
                return false;
                }
            }
        /// <summary>
        /// Reports true when the connection exists and was either opened here or already in a state
        /// other than Closed.
        /// </summary>
        public static bool openConnection(ref SqlConnection sqlcon)
            {
            bool result = false;
            try
                {

                if (sqlcon == null)
                    {
                    if (createConnection(ref sqlcon))
                        {
                        result = true;
                        }
                    }
                // If createConnection failed, sqlcon is still null here; reading State throws, and
                // the catch turns that into false.
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                    sqlcon.Open();
                result = true;
                return result;
                }
            catch (Exception)
                {
                return false;
                }
            }
        /// <summary>
        /// A transaction whose Connection is still set has not been committed or rolled back.
        /// Rollback errors are swallowed so the close below still runs.
        /// </summary>
        public static void releaseConnection(ref SqlConnection sqlcon, SqlTransaction sqltran)
            {
            try
                {
                if (sqltran != null && sqltran.Connection != null)
                    sqltran.Rollback();
                }
            catch (Exception)
                {

                }
            closeConnection(ref sqlcon);
            }
        /// <summary>
        /// Closes only an Open connection and swallows errors; the object is neither disposed nor
        /// set to null, so it can be reopened.
        /// </summary>
        public static void closeConnection(ref SqlConnection sqlcon)
            {
            try
                {
                if (sqlcon != null)
                    if (sqlcon.State == System.Data.ConnectionState.Open)
                        sqlcon.Close();
                }
            catch (Exception)
                {

                }
            }
        }


    }
