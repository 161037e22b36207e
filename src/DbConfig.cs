/*
 * Keeps a key/value configuration table for one application ID in the database and in memory. Read
 * loads the rows into a dsConfig. Callers change them there with the Get/Set methods, which all
 * work through one shared row cursor. Update then writes the added, changed and deleted rows back
 * through the caller's transaction. The per-key methods (ReadKey, ReadData, UpdateKey, DeleteKey)
 * skip the in-memory table and run single statements on their own connections.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
	public class DbConfig
	{
		private int _appid;
		private SessionRMS mSession;

		private const string SELECT_ALL = "SELECT ID, Text, Data FROM RR_Application ";
		/// <summary>
		/// The query constants are shared by the adapter-based Update and by the single-key
		/// methods, so a change to a parameter name here must match both call sites.
		/// </summary>
		private const string m_InsertCmdText = "INSERT INTO RR_Application (AppID, ID, Data, Text) VALUES (@AppID, @ID, @Data, @Text) ";
		private const string m_UpdateCmdText = "UPDATE RR_Application SET Text = @Text, Data = @Data WHERE (AppID = @AppID AND ID = @ID) ";
		private const string m_DeleteCmdText = "DELETE FROM RR_Application WHERE (AppID = @AppID AND ID = @ID) ";
		private const string SELECT_TEXT = "SELECT Text FROM RR_Application WHERE (AppID = @AppID AND ID = @ID) ";
		private const string SELECT_DATA = "SELECT Data FROM RR_Application WHERE (AppID = @AppID AND ID = @ID) ";
		private const string SELECT_ID = "SELECT ID FROM RR_Application WHERE (AppID = @AppID AND ID = @ID) ";

		public DbConfig(SessionRMS session, int appid)
		{
			mSession = session;
			_appid = appid;
		}

#region  CRUD Methods
		// Read config from database
		public dsConfig Read()
		{
			dsConfig dsRes;
			var ds = new dsConfig();

			// Only rows with ID above 1000 are loaded, so lower IDs can be reached only through
			// the single-key methods.
			SqlHelper.FillDataset(mSession.ConnectionString, CommandType.Text, SELECT_ALL + "WHERE AppID = @AppID AND ID > 1000 ", ds.Config, new[] {ds.Config.TableName}, new SqlParameter("@AppID", _appid));
			dsRes = ds;

			return dsRes;
		}

		// Update config database
		public void Update(dsConfig ds, SqlTransaction tran)
		{
			var UpdateCmd = new SqlCommand();
			UpdateCmd.CommandText = m_UpdateCmdText;
			UpdateCmd.Parameters.Add(new SqlParameter("@AppID", _appid));
			// The last argument maps each parameter to a DataRow column, so the adapter fills it
			// from each row it sends; Text is sent as at most 50 characters.
			UpdateCmd.Parameters.Add(new SqlParameter("@ID", SqlDbType.Int, 4, "ID"));
			UpdateCmd.Parameters.Add(new SqlParameter("@Text", SqlDbType.NVarChar, 50, "Text"));
			UpdateCmd.Parameters.Add(new SqlParameter("@Data", SqlDbType.NText, 1073741823, "Data"));

			var InsertCmd = new SqlCommand();
			InsertCmd.CommandText = m_InsertCmdText;
			InsertCmd.Parameters.Add(new SqlParameter("@AppID", _appid));
			InsertCmd.Parameters.Add(new SqlParameter("@ID", SqlDbType.Int, 4, "ID"));
			InsertCmd.Parameters.Add(new SqlParameter("@Text", SqlDbType.NVarChar, 50, "Text"));
			InsertCmd.Parameters.Add(new SqlParameter("@Data", SqlDbType.NText, 1073741823, "Data"));

			var DeleteCmd = new SqlCommand();
			DeleteCmd.CommandText = m_DeleteCmdText;
			DeleteCmd.Parameters.Add(new SqlParameter("@AppID", _appid));
			// The ID comes from the row's original version, because a row marked deleted no longer
			// exposes current values.
			DeleteCmd.Parameters.Add(new SqlParameter("@ID", SqlDbType.Int, 4, ParameterDirection.Input, false, 0, 0, "ID", DataRowVersion.Original, null));

			// tran must not be null: all three commands take its connection and transaction, so
			// the caller commits or rolls back the whole batch.
			InsertCmd.Connection = DeleteCmd.Connection = UpdateCmd.Connection = tran.Connection;
			InsertCmd.Transaction = DeleteCmd.Transaction = UpdateCmd.Transaction = tran;

			try
			{
				using (var da = new SqlDataAdapter())
				{
					da.UpdateCommand = UpdateCmd;
					da.InsertCommand = InsertCmd;
					da.DeleteCommand = DeleteCmd;
					// The adapter runs InsertCmd for added rows, UpdateCmd for modified rows and
					// DeleteCmd for deleted rows in the Config table.
					da.Update(ds.ConfigSet, ds.Config.TableName);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
#endregion

        // Read specific key entry for config table
        public string ReadKey(int ID)
        {
            // Convert.ToString turns a missing row (null) or a NULL column into an empty string,
            // so callers cannot tell the two apart from "".
            return Convert.ToString(SqlHelper.ExecuteScalar(mSession.ConnectionString, CommandType.Text, SELECT_TEXT, new SqlParameter("@ID", ID),
                new SqlParameter("@AppID", _appid)));
        }

        // Read specific data entry for config table
        public string ReadData(int ID)
        {
            return Convert.ToString(SqlHelper.ExecuteScalar(mSession.ConnectionString, CommandType.Text, SELECT_DATA, new SqlParameter("@ID", ID),
                new SqlParameter("@AppID", _appid)));
        }

        // Update specific key entry for config table
        public void UpdateKey(int ID, string Text, string Data)
        {
            using (var con = new SqlConnection(mSession.ConnectionString))
            {
                con.Open();

                // The row counts as present only when the selected ID equals the requested one;
                // otherwise the key is inserted with both values.
                var found = Convert.ToInt32(SqlHelper.ExecuteScalar(con, CommandType.Text, SELECT_ID, new SqlParameter("@ID", ID),
                    new SqlParameter("@AppID", _appid))) == ID;
                if (found)
                {
                    SqlHelper.ExecuteNonQuery(con, CommandType.Text, m_UpdateCmdText, new SqlParameter("@ID", ID), new SqlParameter("@Text", Text),
                        new SqlParameter("@Data", Data), new SqlParameter("@AppID", _appid));
                }
                else
                {
                    SqlHelper.ExecuteNonQuery(con, CommandType.Text, m_InsertCmdText, new SqlParameter("@ID", ID), new SqlParameter("@Text", Text),
                        new SqlParameter("@Data", Data), new SqlParameter("@AppID", _appid));
                }
            }
        }

        // Delete specific key entry for config table
        public void DeleteKey(int ID)
        {
            SqlHelper.ExecuteNonQuery(mSession.ConnectionString, CommandType.Text, m_DeleteCmdText, new SqlParameter("@ID", ID),
                new SqlParameter("@AppID", _appid));
        }
	}
}

namespace MELDADEX.RMSPOP.DB
{
	/// <summary>
	///     Represents a strongly typed in-memory cache of data.
	/// </summary>
	public class dsConfig
	{
		/// <summary>
		/// Holds a single table named Config whose ID column is its primary key.
		/// </summary>
		private DataSet _dataSet;
		/// <summary>
		/// A single cursor that every Get and Set call moves with Fill, so it points only at the
		/// row of the most recent call.
		/// </summary>
		private ConfigKey _rowConfig;

		internal dsConfig()
		{
			_dataSet = CreateDataSet();
			_rowConfig = new ConfigKey();
		}

		internal DataSet ConfigSet
		{
			get
			{
				return _dataSet;
			}
		}

		internal DataTable Config
		{
			get
			{
				return _dataSet.Tables[0];
			}
		}

		private ConfigKey KeyRow
		{
			get
			{
				return _rowConfig;
			}
		}

// Create our DataSet structure
		private DataSet CreateDataSet()
		{
			DataColumn dtColumn;

			var ds = new DataSet("DataSet");
			var dT = new DataTable("Config");

			var dCol = new DataColumn("ID", typeof (int));
			dT.Columns.Add(dCol);
			// Passing true makes ID the primary key, which Rows.Find in Fill needs.
			dT.Constraints.Add(new UniqueConstraint("ConfigKey", new[] {dCol}, true));

			dCol.AllowDBNull = false;
			dCol.Unique = true;

			dtColumn = new DataColumn("Text", typeof(string));
			dtColumn.AllowDBNull = false;
			// Text defaults to empty, so a row created by SetData still passes the not-null rule
			// on Text.
			dtColumn.DefaultValue = string.Empty;
			dT.Columns.Add(dtColumn);

			dtColumn = new DataColumn("Data", typeof (string));
			dT.Columns.Add(dtColumn);

			ds.Tables.Add(dT);

			return ds;
		}

// Get text where ID = ...
		public string GetText(int ID, string val)
		{
			string sRes;

			// Returns the fallback val when the ID is absent. For example, GetText(1500, "none")
			// on an empty table gives "none".
			if (Fill(ID)) sRes = KeyRow.Text;
			else sRes = val;

			return sRes;
		}

// Set Key row where ID = ...
		public void SetText(int ID, string val)
		{
			// Null becomes empty, so SetText never stores a null value.
			if (val == null) val = string.Empty;
			//try edit existing key
			if (Fill(ID)) KeyRow.Text = val;
			else
			{
				// For a new key the row is filled in first and only then added. Its Data stays
				// DBNull until SetData is called.
				KeyRow.SetRow(Config.NewRow());
				if (!KeyRow.Found) //  no new row ...
				{
					return;
				}
				KeyRow.ID = ID;
				KeyRow.Text = val;
				Config.Rows.Add(KeyRow.Row);
			}
		}

// Set Data row where ID = ...
		public void SetData(int ID, string val)
		{
			// Because null becomes empty here, Data can be DBNull only in rows that were loaded
			// that way or created by SetText.
			if (val == null) val = string.Empty;
			//try edit existing key
			if (Fill(ID)) KeyRow.Data = val;
			else
			{
				KeyRow.SetRow(Config.NewRow());
				if (!KeyRow.Found) //  no new row ...
				{
					return;
				}
				KeyRow.ID = ID;
				KeyRow.Data = val;
				Config.Rows.Add(KeyRow.Row);
			}
		}

// Get Data row where ID = ...
		public string GetData(int ID, string val)
		{
			string sRes;

			// A found row whose Data is NULL returns null, not the fallback.
			if (Fill(ID))
			{
				sRes = KeyRow.Data;
			}
			else sRes = val;

			return sRes;
		}

		private bool Fill(int ID)
		{
			// Rows.Find returns null for an absent ID, which leaves Found false.
			KeyRow.SetRow(Config.Rows.Find(ID));
			return KeyRow.Found;
		}

// table row - methods
		private class ConfigKey
		{
			private DataRow m_row;

			public virtual void Delete()
			{
				m_row.Delete();
				// Clearing the reference after marking the row deleted makes Found false until the
				// cursor is set again.
				m_row = null;
			}

			public virtual void SetRow(DataRow row)
			{
				m_row = row;
			}

			public DataRow Row
			{
				get
				{
					return m_row;
				}
			}

			public bool Found
			{
				get
				{
					return m_row != null;
				}
			}

			/// <summary>
			/// True only when a row is selected, its Data is NULL and its Text is empty.
			/// </summary>
			public bool IsDescSetToNull
			{
				get
				{
					bool bRes;
					if (Found)
					{
						if (m_row.IsNull("Data")) return (string) m_row["Text"] == string.Empty;
						bRes = false;
					}
					else bRes = false;

					return bRes;
				}
			}

			public int ID
			{
				get
				{
					// ID, Text and Data read m_row directly, so each one needs a row to be
					// selected (Found true) first.
					return (int) m_row["ID"];
				}
				set
				{
					m_row["ID"] = value;
				}
			}

			public string Text
			{
				get
				{
					return (string) m_row["Text"];
				}
				set
				{
					m_row["Text"] = value;
				}
			}

			public string Data
			{
				get
				{
					string sRes;
					if (m_row.IsNull("Data")) sRes = null;

					else sRes = (string) m_row["Data"];

					return sRes;
				}
				set
				{
					// Null is stored as DBNull, which matches the nullable Data column.
					m_row["Data"] = (value == null) ? Convert.DBNull : value;
				}
			}
		}
	}
}
