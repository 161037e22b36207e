/*
 * Reads the SyncGuid of one row, picked by table name, column name and value, on a plain
 * connection or inside an open transaction. Both overloads run the same query. Table and column
 * names are joined into the SQL text after CheckIdentifier vets them, and the value is sent as a
 * parameter.
 */
using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Core.Shared.Contracts;

namespace MELDADEX.RMSPOP.DB
{
    public class HelperCommand
    {
        public static Guid GetSyncGuidFromID(SqlConnection con,string tableName, string fieldName, object value)
        {
            Guid SyncGuid = new Guid();
            // Reads a single scalar. If no row matches, the null result converts to a string
            // Guid.Parse cannot read, so it throws FormatException.
            var cmd = new SqlCommand("Select SyncGuid From " + CheckIdentifier(tableName) + " where " + CheckIdentifier(fieldName) + "=@value", con);
            {
                cmd.Parameters.AddWithValue("@value", value);
                SyncGuid = Guid.Parse(Convert.ToString(cmd.ExecuteScalar()));
            }
            return SyncGuid;
            
        }
        public static Guid GetSyncGuidFromID(SqlTransaction tran, string tableName, string fieldName, object value)
        {
            Guid SyncGuid = new Guid();
            var cmd = new SqlCommand("Select SyncGuid From " + CheckIdentifier(tableName) + " where " + CheckIdentifier(fieldName) + "=@value", tran.Connection);
            {
                // A command on a connection with an open transaction must be enlisted in that
                // transaction, or ExecuteScalar throws InvalidOperationException.
                cmd.Transaction = tran;
                cmd.Parameters.AddWithValue("@value", value);
                SyncGuid = Guid.Parse(Convert.ToString(cmd.ExecuteScalar()));
            }
            return SyncGuid;
           
        }

        private static string CheckIdentifier(string name)
        {
            // Allows only letters, digits, underscores, dots and square brackets, so "dbo.[Item]"
            // passes and "Item Name" throws. Null or empty names skip the check and are returned
            // as given.
            if (!string.IsNullOrEmpty(name) && !Regex.IsMatch(name, @"^[A-Za-z0-9_\.\[\]]+$"))
                throw new ArgumentException("Invalid identifier: " + name);
            return name;
        }
    }
}
