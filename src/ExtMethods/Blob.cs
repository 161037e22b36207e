/*
 * String helpers for building SQL text and parameters. The identifier helpers put square brackets
 * around a column name, or around each dot-separated part of one, unless that part is already
 * bracketed. The SafeLeft overloads cut strings to a maximum length, and TruncateParameters uses
 * them to shorten NVarChar parameter values to each parameter's declared Size.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.DB.ExtMethods
{
    public static class SqlColumnNameExtensions
    {
        public static string ToSqlColumnNamedFormat(this string columnName)
        {
            if (string.IsNullOrEmpty(columnName))
                return columnName;

            string[] splitParts = columnName.Split('.');
            var result = new List<string>();

            foreach (string part in splitParts)
            {
                // Trim is used only for this test, so a part that is kept or wrapped keeps its own
                // spaces; for example, "dbo.Name" becomes "[dbo].[Name]".
                bool wasWrappedInBrackets = part.Trim().StartsWith("[") && part.Trim().EndsWith("]");

                if (wasWrappedInBrackets)
                    result.Add(part);
                else
                    result.Add(string.Format("[{0}]", part));
            }

            columnName = string.Join(".", result);
            return columnName;
        }

        public static string ToFormattedSqlColumnTitle(this string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;

            // Unlike ToSqlColumnNamedFormat, the name is treated as a single identifier and is not
            // split on dots.
            bool alreadyHasBrackets = name.Trim().StartsWith("[") && name.Trim().EndsWith("]");

            if (alreadyHasBrackets)
                return name;
            else
                return string.Format("[{0}]", name);
        }
    }

    public static class SqlCommandExtension
    {
        public static string SafeLeft(this string str, int length)
        {
            // The length must not be negative, because Substring throws when given a negative
            // count.
            return str.Substring(0, Math.Min(str.Length, length));
        }

        /// <summary>
        /// Adds the continuation string at the end if the string is longer than the maxlength
        /// </summary>
        public static string SafeLeft(this string input, int maxLength, string continuationString)
        {
            if (string.IsNullOrEmpty(input))
                return string.Empty;
            if (input.Length <= maxLength)
                return input;
            // If there is no room for any text before the continuation, the input is cut hard and
            // no continuation is added.
            if (maxLength <= continuationString.Length)
                return input.Substring(0, maxLength);

            // For example, with "abcdefghij", maxLength 8 and "...", the text is cut to "abcde"
            // and then "..." is added, giving 8 characters in total.
            return SafeLeft(input, maxLength - continuationString.Length) + continuationString;
        }

        public static void TruncateParameters(this SqlCommand sqlCommand)
        {
            foreach(SqlParameter parm in sqlCommand.Parameters)
            {
                if(parm.SqlDbType == SqlDbType.NVarChar)
                {
                    // A null value becomes an empty string, and DBNull also becomes an empty
                    // string because its ToString returns one.
                    string safeStringValue = parm.Value == null ? String.Empty : parm.Value.ToString() ?? String.Empty;
                    // A Size of 0 or less (such as -1 for max) means no length limit is applied.
                    if (parm.Size > 0)
                        safeStringValue = SafeLeft(safeStringValue, parm.Size);
                    parm.Value = safeStringValue;
                }
            }
        }
    }
}
