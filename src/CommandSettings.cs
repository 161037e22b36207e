/*
 * Reads, upserts and deletes setting rows (Type, Number, Text, Data) kept per login and form name
 * in a SQL Server table, which is RR_LoginData when the session's IsPOS2009 flag is true and
 * RRPOP_LoginData otherwise. Each public method opens its own connection from the session's
 * connection string. Each method builds its SqlCommand on its first call and reuses it afterwards,
 * changing only the parameter values and the connection. The table name is fixed into the command
 * text when the command is built, so the IsPOS2009 value seen on each method's first call decides
 * the table for every later call on the same instance. GetList falls back to the rows stored under
 * login 0 for the update-item wizard form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    public class CommandSettings
    {
        /// <summary>
        /// Provides the connection string and the IsPOS2009 flag that picks the table.
        /// </summary>
        private SessionRMS _session;
        /// <summary>
        /// These commands are built on first use and kept for the life of the instance, so every
        /// call on one instance shares the same command objects and their parameter collections.
        /// </summary>
        private SqlCommand _cmdGetList = null;
        private SqlCommand _cmdInsert = null;
        private SqlCommand _cmdDelete = null;
        private const string loginDataName = "RR_LoginData";
        private const string loginDataNameRRP = "RRPOP_LoginData";
        /// <summary>
        /// Compared by exact, case-sensitive string equality in GetList to decide whether the
        /// login-0 fallback applies.
        /// </summary>
        private const string frmUpdateItemWizard = "MELDADEX.POP.frmUpdateItemWizard";

        public CommandSettings(SessionRMS session)
        {
            _session = session;
        }

        /// <summary>
        /// Get list of records from database
        /// </summary>
        /// <param name="LoginID">User ID</param>
        /// <param name="formName">Assembly.frmName</param>
        public recSysLoginData[] GetList(int LoginID, string formName)
        {
            List<recSysLoginData> list = null;
            recSysLoginData rec = null;
            using (SqlConnection conn = new SqlConnection(_session.ConnectionString))
            {
                conn.Open();

                // Parameters are added only while building the command, so later calls just
                // overwrite the existing @LoginID and @FormName values.
                if (_cmdGetList == null)
                {
                    _cmdGetList = new SqlCommand();
                    _cmdGetList.CommandType = CommandType.Text;

                    if (!_session.IsPOS2009)
                    {
                        _cmdGetList.CommandText = "SELECT Type, Number, Text, Data FROM " + loginDataNameRRP +
                            " WHERE (LoginID = @LoginID) AND (FormName = @FormName)" +
                            " ORDER BY Type, Number";
                    }
                    else
                    {
                        // This table's query filters on LoginID and FormName, so only rows for
                        // the requested form of the login come back.
                        _cmdGetList.CommandText = "SELECT Type, Number, Text, Data FROM " + loginDataName +
                            " WHERE (LoginID = @LoginID) AND (FormName = @FormName)" +
                            " ORDER BY Type, Number";
                    }

                    _cmdGetList.Parameters.AddRange(new SqlParameter[]{
                                                        new SqlParameter("@LoginID", SqlDbType.Int),
                                                        new SqlParameter("@FormName", SqlDbType.NVarChar, 500)});
                }

                _cmdGetList.Parameters["@LoginID"].Value = LoginID;
                _cmdGetList.Parameters["@FormName"].Value = formName;
                // Reassigned on every call because the connection from the previous call was
                // disposed at the end of its using block.
                _cmdGetList.Connection = conn;
                list = new List<recSysLoginData>();

                using (SqlDataReader reader = _cmdGetList.ExecuteReader())
                {
                    // The fallback below is considered only when the login has no rows at all for
                    // this form. One matching row is enough to skip it.
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            rec = new recSysLoginData();
                            // GetByte expects tinyint columns, and GetString throws on a NULL Text
                            // or Data, so a row with NULL in either column makes the whole call
                            // fail.
                            rec.Type = reader.GetByte(0);
                            rec.Number = reader.GetByte(1);
                            rec.Text = reader.GetString(2);
                            rec.Data = reader.GetString(3);
                            list.Add(rec);
                        }
                    }
                    else
                    {
                        // Any other form name with no rows yields an empty result and no fallback.
                        bool updateWizard = (formName.Equals(frmUpdateItemWizard));
                        if (updateWizard)
                        {
                            //SPECIAL CASE
                            reader.Close();
                            // Login 0 rows serve as defaults. For example, if login 7 has no rows
                            // for the wizard form, it receives login 0's rows for that form. The
                            // first reader was closed just before this so that a second reader can
                            // open on the same connection. @LoginID stays 0 only until the next
                            // call sets it again.
                            _cmdGetList.Parameters["@LoginID"].Value = 0;

                            using (SqlDataReader readerDefault = _cmdGetList.ExecuteReader())
                            {
                                if (readerDefault.HasRows)
                                {
                                    while (readerDefault.Read())
                                    {
                                        rec = new recSysLoginData();
                                        rec.Type = readerDefault.GetByte(0);
                                        rec.Number = readerDefault.GetByte(1);
                                        rec.Text = readerDefault.GetString(2);
                                        rec.Data = readerDefault.GetString(3);
                                        list.Add(rec);
                                    }
                                }
                            }
                        }
                    }
                }
                conn.Close();
            }

            // Returns an empty array, never null, when nothing matched.
            return list.ToArray();
        }

        /// <summary>
        /// Insert settings into database
        /// </summary>
        /// <param name="LoginID">User ID</param>
        /// <param name="FormName">Assembly.frmName</param>
        public void Insert(int LoginID, string FormName, recSysLoginData rec)
        {
            using (SqlConnection conn = new SqlConnection(_session.ConnectionString))
            {
                conn.Open();

                if (_cmdInsert == null)
                {
                    if (!_session.IsPOS2009)
                    {
                        // The existence check makes (LoginID, FormName, Type, Number) act as the
                        // row key. A matching row has its Text and Data overwritten; otherwise a
                        // new row is inserted with all six columns.
                        _cmdInsert = new SqlCommand("if exists (SELECT * FROM " + loginDataNameRRP +
                            " WHERE (LoginID = @LoginID) AND (FormName = @FormName) AND (Type = @Type) AND (Number = @Number)) " +
                            "UPDATE " + loginDataNameRRP +
                            " SET Text = @Text, Data = @Data " +
                            "WHERE (LoginID = @LoginID) AND (FormName = @FormName) AND (Type = @Type) AND (Number = @Number) " +
                            "else INSERT INTO " + loginDataNameRRP +
                            " (LoginID, FormName, Type, Number, Text, Data) " +
                            "VALUES (@LoginID, @FormName, @Type, @Number, @Text, @Data) ");
                    }
                    else
                    {
                        _cmdInsert = new SqlCommand("if exists (SELECT * FROM " + loginDataName +
                            " WHERE (LoginID = @LoginID) AND (FormName = @FormName) AND (Type = @Type) AND (Number = @Number)) " +
                            "UPDATE " + loginDataName +
                            " SET Text = @Text, Data = @Data " +
                            "WHERE (LoginID = @LoginID) AND (FormName = @FormName) AND (Type = @Type) AND (Number = @Number) " +
                            "else INSERT INTO " + loginDataName +
                            " (LoginID, FormName, Type, Number, Text, Data) " +
                            "VALUES (@LoginID, @FormName, @Type, @Number, @Text, @Data) ");
                    }
                    _cmdInsert.CommandType = CommandType.Text;
                    // The sizes limit what is sent. For example, a Text longer than 50 characters
                    // is cut to 50, and FormName is cut to 500.
                    _cmdInsert.Parameters.AddRange(new SqlParameter[]{
                                                        new SqlParameter("@LoginID", SqlDbType.Int),
                                                        new SqlParameter("@FormName", SqlDbType.NVarChar, 500),
                                                        new SqlParameter("@Type", SqlDbType.TinyInt),
                                                        new SqlParameter("@Number", SqlDbType.TinyInt),
                                                        new SqlParameter("@Text", SqlDbType.NVarChar, 50),
                                                        new SqlParameter("@Data", SqlDbType.NText)});
                }

                _cmdInsert.Parameters["@LoginID"].Value = LoginID;
                _cmdInsert.Parameters["@FormName"].Value = FormName;
                // rec must not be null, since its fields are read directly here.
                _cmdInsert.Parameters["@Type"].Value = rec.Type;
                _cmdInsert.Parameters["@Number"].Value = rec.Number;
                // Null Text or Data is stored as an empty string, so rows written here never hold
                // NULL in the columns that GetList reads with GetString.
                _cmdInsert.Parameters["@Text"].Value = rec.Text ?? "";
                _cmdInsert.Parameters["@Data"].Value = rec.Data ?? "";
                _cmdInsert.Connection = conn;
                _cmdInsert.ExecuteNonQuery();
                conn.Close();
            }
        }

        /// <summary>
        /// Delete settings from database
        /// </summary>
        /// <param name="LoginID">User ID</param>
        /// <param name="FormName">Assembly.frmName</param>
        public void Delete(int LoginID, string FormName, recSysLoginData rec)
        {
            using (SqlConnection conn = new SqlConnection(_session.ConnectionString))
            {
                conn.Open();

                if (_cmdDelete == null)
                {
                    if (!_session.IsPOS2009)
                    {
                        // Matches the same four-column key as the upsert. The Text and Data of rec
                        // are ignored, and a key with no stored row simply deletes nothing.
                        _cmdDelete = new SqlCommand("DELETE FROM " + loginDataNameRRP +
                            " WHERE (LoginID = @LoginID) AND (FormName = @FormName) AND (Type = @Type) " +
                            "AND (Number = @Number)");
                    }
                    else
                    {
                        _cmdDelete = new SqlCommand("DELETE FROM " + loginDataName +
                            " WHERE (LoginID = @LoginID) AND (FormName = @FormName) AND (Type = @Type) " +
                            "AND (Number = @Number)");
                    }
                    _cmdDelete.CommandType = CommandType.Text;
                    _cmdDelete.Parameters.AddRange(new SqlParameter[]{
                                                        new SqlParameter("@LoginID", SqlDbType.Int),
                                                        new SqlParameter("@FormName", SqlDbType.NVarChar, 500),
                                                        new SqlParameter("@Type", SqlDbType.TinyInt),
                                                        new SqlParameter("@Number", SqlDbType.TinyInt)});
                }

                _cmdDelete.Parameters["@LoginID"].Value = LoginID;
                _cmdDelete.Parameters["@FormName"].Value = FormName;
                _cmdDelete.Parameters["@Type"].Value = rec.Type;
                _cmdDelete.Parameters["@Number"].Value = rec.Number;
                _cmdDelete.Connection = conn;
                // The affected-row count is discarded, so callers cannot tell whether a row was
                // actually removed.
                _cmdDelete.ExecuteNonQuery();
                conn.Close();
            }
        }
    }
}
