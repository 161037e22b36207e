/*
 * Runs SQL commands for the data layer from a connection string, an open connection or a
 * transaction. The string overloads open a connection with Run and hand it to the connection
 * overloads. Those build the command with CreateCommand and run it through Execute or a data
 * adapter; the transaction overloads reuse the transaction's connection. The shared Execute and
 * FillDataset paths clear the command's parameters after running, so the caller's SqlParameter
 * objects can be passed again.
 */
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.DB
{
    /// <summary>
    /// Runs a command on a connection string, an open connection or a transaction. A connection
    /// that the caller passes stays open; one opened from a connection string is closed when the
    /// call ends, or, for a reader, when the reader is closed.
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// A null parameter array adds nothing, and null entries in it are skipped, so callers can
        /// pass optional parameters as null.
        /// </summary>
        private static SqlCommand CreateCommand(SqlConnection connection, SqlTransaction transaction, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            SqlCommand command = new SqlCommand(commandText, connection, transaction);
            command.CommandType = commandType;
            if (commandParameters != null)
            {
                foreach (SqlParameter p in commandParameters)
                {
                    if (p != null) command.Parameters.Add(p);
                }
            }
            return command;
        }

        private static T Execute<T>(SqlConnection connection, SqlTransaction transaction, CommandType commandType, string commandText, SqlParameter[] commandParameters, System.Func<SqlCommand, T> call)
        {
            using (SqlCommand command = CreateCommand(connection, transaction, commandType, commandText, commandParameters))
            {
                T result = call(command);
                // A SqlParameter can belong to only one command's collection at a time; clearing
                // detaches them so the same objects can be added to the next command.
                command.Parameters.Clear();
                return result;
            }
        }

        /// <summary>
        /// The connection is opened before the call and disposed when the call returns or throws,
        /// so the result must not depend on the connection staying open, which is why ExecuteReader
        /// does not go through here.
        /// </summary>
        private static T Run<T>(string connectionString, System.Func<SqlConnection, T> call)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                return call(connection);
            }
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Run(connectionString, cn => ExecuteScalar(cn, commandType, commandText, commandParameters));
        }

        public static object ExecuteScalar(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Execute(connection, null, commandType, commandText, commandParameters, c => c.ExecuteScalar());
        }

        public static object ExecuteScalar(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Execute(transaction.Connection, transaction, commandType, commandText, commandParameters, c => c.ExecuteScalar());
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Run(connectionString, cn => ExecuteNonQuery(cn, commandType, commandText, commandParameters));
        }

        public static int ExecuteNonQuery(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Execute(connection, null, commandType, commandText, commandParameters, c => c.ExecuteNonQuery());
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Run(connectionString, cn => ExecuteDataset(cn, commandType, commandText, commandParameters));
        }

        public static DataSet ExecuteDataset(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            DataSet dataSet = new DataSet();
            // Passing no table names leaves the tables named Table, Table1 and so on.
            FillDataset(connection, commandType, commandText, dataSet, null, commandParameters);
            return dataSet;
        }

        public static SqlDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            SqlConnection connection = new SqlConnection(connectionString);
            try
            {
                connection.Open();
                SqlCommand command = CreateCommand(connection, null, commandType, commandText, commandParameters);
                // CloseConnection ties the connection's life to the reader: closing or disposing
                // the reader closes the connection this method opened.
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // If Open, command building or ExecuteReader throws, no reader exists to close the
                // connection, so it is closed here before the exception goes on.
                connection.Close();
                throw;
            }
        }

        public static SqlDataReader ExecuteReader(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            SqlCommand command = CreateCommand(connection, null, commandType, commandText, commandParameters);
            // The connection must already be open and stays open after the reader closes; while
            // the reader is open the connection cannot run another command unless it allows
            // multiple active result sets.
            return command.ExecuteReader();
        }

        public static void FillDataset(string connectionString, CommandType commandType, string commandText, DataSet dataSet, string[] tableNames, params SqlParameter[] commandParameters)
        {
            // Returns 0 only to fit Run's Func signature; the data lands in the caller's data set.
            Run(connectionString, cn => { FillDataset(cn, commandType, commandText, dataSet, tableNames, commandParameters); return 0; });
        }

        /// <summary>
        /// Fills one table with the command's first result set.
        /// </summary>
        public static void FillDataset(string connectionString, CommandType commandType, string commandText, DataTable dataTable, string[] tableNames, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = CreateCommand(connection, null, commandType, commandText, commandParameters))
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                // The connection is never opened explicitly: Fill opens a closed connection and
                // closes it again when it is done.
                adapter.Fill(dataTable);
                command.Parameters.Clear();
            }
        }

        /// <summary>
        /// Fills the data set; result set i goes to the table named tableNames[i].
        /// </summary>
        public static void FillDataset(SqlConnection connection, CommandType commandType, string commandText, DataSet dataSet, string[] tableNames, params SqlParameter[] commandParameters)
        {
            using (SqlCommand command = CreateCommand(connection, null, commandType, commandText, commandParameters))
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                if (tableNames != null)
                {
                    for (int i = 0; i < tableNames.Length; i++)
                    {
                        // The adapter names result sets Table, Table1, Table2 and so on; with
                        // tableNames {"Item", "Dept"}, Table maps to Item and Table1 to Dept, and
                        // any further result set keeps its default name.
                        adapter.TableMappings.Add(i == 0 ? "Table" : "Table" + i, tableNames[i]);
                    }
                }
                adapter.Fill(dataSet);
                command.Parameters.Clear();
            }
        }
    }
}
