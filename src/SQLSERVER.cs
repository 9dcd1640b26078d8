/*
 * Wraps ADO.NET calls to SQL Server behind helpers that build parameters, prepare a command and
 * run it as a non-query, scalar, reader or adapter fill. Callers build SqlParameter objects with
 * PrepareParameter, then pass the text, the command type, the parameters, a connection and an
 * optional transaction to one of the Execute methods. Each Execute method creates its own
 * SqlCommand and hands it to the private PrepareCommand, which opens the connection and attaches
 * everything, and then runs it. The class holds no state, and connections and transactions belong
 * to the caller: nothing here closes, commits or rolls them back. Failures are caught and turned
 * into 0 or null results, and several of them are logged through GlobalClass.WriteError.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SeldaRix
{
    class SQLSERVER
    {

        public SQLSERVER()
        {
        }

        /// <summary>
        /// Builds a parameter with an explicit Size, which matters for variable-length types such
        /// as NVarChar or VarBinary. For those types Size caps how many characters or bytes are
        /// sent or, for output parameters, received.
        /// </summary>
        public SqlParameter PrepareParameter(string parameterName, SqlDbType type, int size, ParameterDirection direction, object parameterValue)
        {
            SqlParameter dbParameter = new SqlParameter
            {
                ParameterName = parameterName,
                SqlDbType = type,
                Size = size,
                Direction = direction,
                Value = parameterValue
            };
            return dbParameter;
        }

        /// <summary>
        /// Same as the sized overload but leaves Size at its default, so SqlClient infers the size
        /// from the value.
        /// </summary>
        public SqlParameter PrepareParameter(string parameterName, SqlDbType type, ParameterDirection direction, object parameterValue)
        {
            SqlParameter dbParameter = new SqlParameter
            {
                ParameterName = parameterName,
                SqlDbType = type,
                Direction = direction,
                Value = parameterValue
            };
            return dbParameter;
        }

        /// <summary>
        /// Leaves Value unset, so it is null. PrepareCommand adds only parameters whose Value is
        /// not null, so a parameter from this overload is left off the command unless a Value is
        /// assigned before the Execute call.
        /// </summary>
        public SqlParameter PrepareParameter(string parameterName, SqlDbType type, ParameterDirection direction)
        {
            SqlParameter dbParameter = new SqlParameter
            {
                ParameterName = parameterName,
                SqlDbType = type,
                Direction = direction
            };
            return dbParameter;
        }

        /// <summary>
        /// Binds the connection, command type, text, a fixed 180-second timeout and the optional
        /// transaction to the command. The connection is opened here if needed and stays open
        /// afterwards.
        /// </summary>
        private void PrepareCommand(SqlConnection connection, SqlTransaction transaction, SqlCommand command, CommandType commandType, string commandText, SqlParameter[] parameters)
        {
            // Any exception while preparing the command is rethrown here, so the caller's catch
            // sees the original failure and the execute call does not run.
            try
            {
                // Only the Open state is tested, so an already open connection is reused as is.
                // This lets several calls share one open connection and its transaction.
                if(connection.State != System.Data.ConnectionState.Open)
                {
                    connection.Open();
                }
                command.Connection = connection;
                command.CommandType = commandType;
                command.CommandText = commandText;
                // 180 seconds applies to every command. Overloads that take commandTimeout
                // overwrite it after this method returns, so their value wins.
                command.CommandTimeout = 180;
            // With a null transaction the command runs outside any transaction. SqlClient refuses
            // to execute such a command if the connection already has a pending local transaction.
            if (transaction != null)
            {
                command.Transaction = transaction;
            }

            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    // The test is for C# null, not DBNull. A parameter whose Value is DBNull.Value
                    // is still sent as SQL NULL, while one with a null Value is dropped, so the
                    // procedure's default applies or SQL Server reports the missing parameter.
                    if (parameter.Value != null)
                    {
                        command.Parameters.Add(parameter);
                    }
                }
            }

            }
            catch (Exception)
            {
                throw;
            }
            
        }

        /// <summary>
        /// Returns the affected-row count, or 0 on failure with the exception message in ErrMsg.
        /// ErrMsg is empty on success, and checking it is the only way to tell a failure from a
        /// statement that touched no rows.
        /// </summary>
        public int ExecuteNonQueryError(string commandText, 
                                         CommandType commandType,
                                         SqlParameter[] parameters,
                                                         SqlConnection sqlcon, SqlTransaction sqltran, out string ErrMsg)
        {
            try
            {
                // An out parameter must be assigned on every path, including the successful return
                // from inside the using block.
                ErrMsg = "";
                using (SqlCommand command = new SqlCommand())
{
                    PrepareCommand(sqlcon, sqltran, command, commandType, commandText, parameters);
                    // SqlCommand.ExecuteNonQuery returns -1 when no count applies, for example
                    // under SET NOCOUNT ON. Callers may therefore see -1, 0 or a real row count.
                    return command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                GlobalClass.WriteError(ex.Message, commandText);
                return 0;
            }
        }

        /// <summary>
        /// Same as the ErrMsg overload but without the message, so a return of 0 can mean no rows
        /// affected or a logged failure.
        /// </summary>
        public int ExecuteNonQuery(string commandText, CommandType commandType,
                                        SqlParameter[] parameters, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            try
            {
                using (SqlCommand command = new SqlCommand())
                {
                    PrepareCommand(sqlcon, sqltran, command, commandType, commandText, parameters);
                    return command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                GlobalClass.WriteError(ex.Message, commandText);
                return 0;
            }
        }

        /// <summary>
        /// Runs without a transaction and with a timeout in seconds chosen by the caller; 0 makes
        /// SqlCommand wait indefinitely.
        /// </summary>
        public int ExecuteNonQuery(string commandText, CommandType commandType,
        SqlParameter[] parameters, int commandTimeout, SqlConnection sqlcon)
        {
            try
            {
                using (SqlCommand command = new SqlCommand())
                {
                    PrepareCommand(sqlcon, null, command, commandType, commandText, parameters);
                    // Set after PrepareCommand because that method writes the fixed 180-second
                    // timeout. Swapping these two lines would discard the caller's value.
                    command.CommandTimeout = commandTimeout;
                    return command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                GlobalClass.WriteError(ex.Message, commandText);
                return 0;
            }
        }

        /// <summary>
        /// Transaction-aware form of the timeout overload above; passing a null sqltran makes it
        /// behave the same as that overload.
        /// </summary>
        public int ExecuteNonQuery(string commandText, CommandType commandType,
       SqlParameter[] parameters, int commandTimeout, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            try
            {
                using (SqlCommand command = new SqlCommand())
                {
                    PrepareCommand(sqlcon, sqltran, command, commandType, commandText, parameters);
                    command.CommandTimeout = commandTimeout;
                    return command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                GlobalClass.WriteError(ex.Message, commandText);
                return 0;
            }
        }

        /// <summary>
        /// Fills one DataTable per result set the command returns, so a procedure with two SELECTs
        /// yields Tables[0] and Tables[1]. On failure it returns null without logging the
        /// exception.
        /// </summary>
        public DataSet ExecuteDataSet(string commandText,
                                                CommandType commandType,
                                                SqlParameter[] parameters,SqlConnection sqlcon)
        {
            try
            {
                using (SqlCommand command = new SqlCommand(commandText))
                {
                    GlobalClass.WriteError("test", commandText);
                    PrepareCommand(sqlcon, null, command, commandType, commandText, parameters);
                    // The adapter uses the connection that PrepareCommand already opened and
                    // leaves it open after Fill, because an adapter closes only connections it
                    // opened itself.
                    using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(command))
                    {
                        DataSet dataset = new DataSet();
                        sqlDataAdapter.Fill(dataset);
                        GlobalClass.WriteError("test", commandText);
                        return dataset;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same as the overload above but enlists the command in sqltran, which SqlClient requires
        /// when that connection has an open transaction.
        /// </summary>
        public DataSet ExecuteDataSet(string commandText,
                                                CommandType commandType,
                                                SqlParameter[] parameters, SqlConnection sqlcon, SqlTransaction sqltran )
        {
            try
            {
                using (SqlCommand command = new SqlCommand(commandText))
                {
                    PrepareCommand(sqlcon, sqltran, command, commandType, commandText, parameters);
                    using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(command))
                    {
                        DataSet dataset = new DataSet();
                        sqlDataAdapter.Fill(dataset);
                        return dataset;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Loads only the first result set into a single table. On failure it returns null with no
        /// log entry.
        /// </summary>
        public DataTable ExecuteDataTable(string commandText,
                                                CommandType commandType,
                                                SqlParameter[] parameters, SqlConnection sqlcon)
        {
            try
            {
                using (SqlCommand command = new SqlCommand(commandText))
                {
                    PrepareCommand(sqlcon, null, command, commandType, commandText, parameters);
                    using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(command))
                    {
                        DataTable dataTable = new DataTable();
                        sqlDataAdapter.Fill(dataTable);
                        return dataTable;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Transaction-aware form of the overload above, with the same null-on-failure result.
        /// </summary>
        public DataTable ExecuteDataTable(string commandText,
                                       CommandType commandType,
                                       SqlParameter[] parameters, SqlConnection sqlcon,SqlTransaction sqltran)
        {
            try
            {
                using (SqlCommand command = new SqlCommand(commandText))
                {
                    PrepareCommand(sqlcon, sqltran, command, commandType, commandText, parameters);
                    using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(command))
                    {
                        DataTable dataTable = new DataTable();
                        sqlDataAdapter.Fill(dataTable);
                        return dataTable;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the first column of the first row, null when the query returns no rows, and
        /// DBNull.Value when that cell is NULL. A failure is logged and also returns null, so null
        /// alone does not separate a failure from an empty result.
        /// </summary>
        public object ExecuteScalar(string commandText,
                                             CommandType commandType,
                                             SqlParameter[] parameters, SqlConnection sqlcon)
        {
            try
            {
                using (SqlCommand command = new SqlCommand(commandText))
                {
                    PrepareCommand(sqlcon, null, command, commandType, commandText, parameters);
                    return command.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                GlobalClass.WriteError(ex.Message, commandText);
                return null;
            }
        }

        /// <summary>
        /// Transaction-aware form; unlike the overload above, a failure returns null without a log
        /// entry.
        /// </summary>
        public object ExecuteScalar(string commandText,
                                             CommandType commandType,
                                             SqlParameter[] parameters, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            try
            {
                using (SqlCommand command = new SqlCommand(commandText))
                {
                    PrepareCommand(sqlcon, sqltran, command, commandType, commandText, parameters);
                    return command.ExecuteScalar();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns an open reader on the caller's connection. The caller must dispose the reader
        /// before running another command on that connection, unless MARS is enabled, and the
        /// connection stays open afterwards.
        /// </summary>
        public SqlDataReader ExecuteReader(string commandText,
                                               CommandType commandType,
                                               SqlParameter[] parameters, SqlConnection sqlcon)
        {
            try
            {
                // Disposing the command at the end of this block does not close the reader it
                // produced, so the returned reader stays usable.
                using (SqlCommand command = new SqlCommand(commandText))
                {
                    PrepareCommand(sqlcon, null, command, commandType, commandText, parameters);
                    SqlDataReader rdr = command.ExecuteReader();
                    return rdr;
                }
            }
            catch (Exception ex)
            {
                GlobalClass.WriteError(ex.Message, commandText);
                return null;
            }
        }

        public SqlDataReader ExecuteReader(string commandText,
                                               CommandType commandType,
                                               SqlParameter[] parameters, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            try
            {
                using (SqlCommand command = new SqlCommand(commandText))
                {
                    command.CommandTimeout = 180;
                    
                    PrepareCommand(sqlcon, sqltran, command, commandType, commandText, parameters);
                    SqlDataReader rdr = command.ExecuteReader();
                    return rdr;
                }
            }
            catch (Exception ex)
            {
                GlobalClass.WriteError(ex.Message, commandText);
                return null;
            }
        }

        /// <summary>
        /// Runs plain text with no parameters and no transaction, so any values must already be
        /// part of commandText.
        /// </summary>
        public SqlDataReader ExecuteReader(string commandText, SqlConnection sqlcon)
        {
            try
            {
                using (SqlCommand command = new SqlCommand(commandText))
                {
                    PrepareCommand(sqlcon, null, command, CommandType.Text, commandText, null);
                    SqlDataReader rdr = command.ExecuteReader();
                    return rdr;
                }
            }
            catch (Exception ex)
            {
                GlobalClass.WriteError(ex.Message, commandText);
                return null;
            }
        }

        /// <summary>
        /// Text-only form that enlists the command in sqltran.
        /// </summary>
        public SqlDataReader ExecuteReader(string commandText, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            try
            {
                using (SqlCommand command = new SqlCommand(commandText))
                {
                    PrepareCommand(sqlcon, sqltran, command, CommandType.Text, commandText, null);
                    SqlDataReader rdr = command.ExecuteReader();
                    return rdr;
                }
            }
            catch (Exception ex)
            {
                GlobalClass.WriteError(ex.Message, commandText);
                return null;
            }
        }

    }

}
