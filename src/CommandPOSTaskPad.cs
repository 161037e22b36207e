/*
 * Wraps a fixed set of SQL commands over task pad records and their buttons. InitializeComponent
 * builds each command once, and every call reuses it. Read methods take a connection and return a
 * table, a data set, a flag or a live reader. Write methods take a transaction and bind values
 * from a Hashtable keyed by column name. Every method rewires a shared command field before
 * running it, so overlapping calls on one instance would overwrite each other's connection and
 * parameter values.
 */
#pragma warning disable 1591, 1574
namespace MELDADEX.RMSPOP.DB
{
	public class CommandPOSTaskPad : System.ComponentModel.Component
	{

		#region Constructor
		/// <summary>
		/// Builds all commands; no container owns this instance.
		/// </summary>
		public CommandPOSTaskPad()
		{
		 	InitializeComponent();
		}

		public CommandPOSTaskPad(System.ComponentModel.IContainer container)
		{
			// Registering with the container lets it dispose this component along with its other
			// members; the commands are built after that.
			container.Add(this);
			InitializeComponent();
		}

		#endregion
		
		#region +Methods

		#region +Load

		/// <summary>
		/// Returns the Taskpad row with this ID as a table of ID, TaskpadName and Layout, or an
		/// empty table for an unknown ID. Fill opens a closed connection and closes it again
		/// afterwards.
		/// </summary>
		public System.Data.DataTable Load_SelectTaskPad(System.Data.SqlClient.SqlConnection con, int ID) 
		{
			System.Data.DataTable resultTable = new System.Data.DataTable();

			this.cmdSelectTaskPad.Connection =	con;
			this.cmdSelectTaskPad.Parameters["@ID"].Value	=	ID;
			 		
			using (System.Data.SqlClient.SqlDataAdapter reader = new System.Data.SqlClient.SqlDataAdapter(cmdSelectTaskPad))
			 {
				 reader.Fill(resultTable);
			 }
			cmdSelectTaskPad.Dispose();
			 return resultTable;
		}

		/// <summary>
		/// Runs the button query for one task pad and returns the open reader. The connection must
		/// already be open, and the caller owns the reader and must close it before running another
		/// command on this connection.
		/// </summary>
		public System.Data.SqlClient.SqlDataReader Load_SelectTaskPadButton(System.Data.SqlClient.SqlConnection con,
		                                                                     int TaskPadID)
		{
			cmdSelectTaskPadButton.Connection				= con;
			cmdSelectTaskPadButton.Parameters["@TaskPadID"].Value	=	TaskPadID;

			System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmdSelectTaskPadButton);

			System.Data.SqlClient.SqlDataReader dataReader = cmdSelectTaskPadButton.ExecuteReader();
			return dataReader;
		}

		/// <summary>
		/// Lists layouts with an ID greater than 1, so the row with ID 1 never appears.
		/// </summary>
		public System.Data.DataTable SelectTaskPadLayout(System.Data.SqlClient.SqlConnection con)
		{

			System.Data.DataTable resultTable = new System.Data.DataTable();
			this.cmdSelectTaskPadLayout.Connection = con;

			
			using (System.Data.SqlClient.SqlDataAdapter reader = new System.Data.SqlClient.SqlDataAdapter(cmdSelectTaskPadLayout))
			 {
				 reader.Fill(resultTable);
			 }
			 return resultTable;
		}

		/// <summary>
		/// Returns every task pad as one table in the set, which the adapter names "Table".
		/// </summary>
		public System.Data.DataSet SelectAllTaskPad(System.Data.SqlClient.SqlConnection con)
		{
			System.Data.DataSet resultDataSet = new System.Data.DataSet();
			this.cmdSelectAllTaskPad.Connection =	con;		
			using (System.Data.SqlClient.SqlDataAdapter reader = new System.Data.SqlClient.SqlDataAdapter(cmdSelectAllTaskPad))
			 {
				 reader.Fill(resultDataSet);
			 }
			 return resultDataSet;
		}

		/// <summary>
		/// Returns true when a task pad with a different ID already has this name, so keeping a
		/// record's own current name is not reported. For example, with rows (1,"Bar") and
		/// (2,"Kitchen"), ID 2 with "Bar" gives true and ID 1 with "Bar" gives false. The
		/// connection must be open.
		/// </summary>
		public bool SelectDuplicateTaskPadName(System.Data.SqlClient.SqlConnection con, int ID, string TaskPadName)
		{
			bool b = false;
			this.cmdSelectDuplicateTaskPadName.Connection = con;
			this.cmdSelectDuplicateTaskPadName.Parameters["@ID"].Value				= ID;
			this.cmdSelectDuplicateTaskPadName.Parameters["@TaskPadName"].Value		= TaskPadName;

			System.Data.SqlClient.SqlDataReader dataReader = cmdSelectDuplicateTaskPadName.ExecuteReader(System.Data.CommandBehavior.SingleResult);

			// Only the presence of a row matters; Read just moves onto it and its values are not
			// used.
			if(dataReader.HasRows)
			{
				dataReader.Read();
				b = true;
			}
			dataReader.Close();
			return b;
		}
		#endregion

		#region +Save

		#region +TASKPAD

		/// <summary>
		/// Rewrites the name and layout of the row keyed by hsTaskPad["ID"] inside the caller's
		/// transaction. Returns the number of rows affected, which is 0 when no row has that ID.
		/// </summary>
		public int UpdateTaskPad(System.Data.SqlClient.SqlTransaction tran, System.Collections.Hashtable hsTaskPad)
		{		
			// A SqlCommand's Transaction must belong to its Connection, so both are taken from the
			// same transaction.
			this.cmdUpdateTaskPad.Connection = tran.Connection;		
			this.cmdUpdateTaskPad.Transaction = tran;
			this.cmdUpdateTaskPad.Parameters["@ID"].Value = hsTaskPad["ID"];
			this.cmdUpdateTaskPad.Parameters["@TaskPadName"].Value	 = hsTaskPad["TaskPadName"];
			this.cmdUpdateTaskPad.Parameters["@Layout"].Value = hsTaskPad["Layout"];
			
			rowCnt = cmdUpdateTaskPad.ExecuteNonQuery();

			return rowCnt;
		}

		/// <summary>
		/// Inserts a task pad and returns the scalar result as an int. Convert.ToInt32 gives 0 for
		/// a null result and throws for DBNull.
		/// </summary>
		public int InsertTaskPad(System.Data.SqlClient.SqlTransaction tran, System.Collections.Hashtable hsTaskPad)
		{
			object WorkAreaID;
			this.cmdInsertTaskPad.Connection = tran.Connection;
			this.cmdInsertTaskPad.Transaction = tran;
			this.cmdInsertTaskPad.Parameters["@TaskPadName"].Value = hsTaskPad["TaskPadName"];

			this.cmdInsertTaskPad.Parameters["@Layout"].Value = hsTaskPad["Layout"];
			WorkAreaID = System.Convert.ToInt32(this.cmdInsertTaskPad.ExecuteScalar());
			int WorkAreaID1 = (int) WorkAreaID;
			return WorkAreaID1;		
			
		}

		#endregion

		#region +TASKPAD BUTTONS

		/// <summary>
		/// Updates one button row keyed by hsTaskPadButtons["ID"]. Text values that are missing,
		/// null or empty are stored as DBNull, except Command, which becomes an empty string. The
		/// numeric fields pass through unchanged.
		/// </summary>
		public int UpdateTaskPadButtons(System.Data.SqlClient.SqlTransaction tran, System.Collections.Hashtable hsTaskPadButtons)
		{		
			this.cmdUpdateTaskPadButtons.Connection = tran.Connection;		
			this.cmdUpdateTaskPadButtons.Transaction = tran;
			this.cmdUpdateTaskPadButtons.Parameters["@ID"].Value = hsTaskPadButtons["ID"];
			this.cmdUpdateTaskPadButtons.Parameters["@TaskpadID"].Value	 = hsTaskPadButtons["TaskpadID"];
			this.cmdUpdateTaskPadButtons.Parameters["@Type"].Value = hsTaskPadButtons["Type"];
			this.cmdUpdateTaskPadButtons.Parameters["@FontSize"].Value = hsTaskPadButtons["FontSize"];
			// Convert.ToString returns an empty string for null and for DBNull, so a missing key,
			// null, DBNull and "" all end up as DBNull.
			this.cmdUpdateTaskPadButtons.Parameters["@FontName"].Value	= (string.IsNullOrEmpty(System.Convert.ToString(hsTaskPadButtons["FontName"]))) ? System.DBNull.Value : hsTaskPadButtons["FontName"];
			this.cmdUpdateTaskPadButtons.Parameters["@Color"].Value = (string.IsNullOrEmpty(System.Convert.ToString(hsTaskPadButtons["Color"]))) ? System.DBNull.Value : hsTaskPadButtons["Color"];
			this.cmdUpdateTaskPadButtons.Parameters["@CaptionCustom"].Value = (string.IsNullOrEmpty(System.Convert.ToString(hsTaskPadButtons["CaptionCustom"]))) ? System.DBNull.Value : hsTaskPadButtons["CaptionCustom"];
			// A byte array converts to the non-empty text "System.Byte[]", so image bytes pass
			// through as they are; only a missing or null image becomes DBNull.
			this.cmdUpdateTaskPadButtons.Parameters["@Image"].Value	 = (string.IsNullOrEmpty(System.Convert.ToString(hsTaskPadButtons["Image"]))) ? System.DBNull.Value : hsTaskPadButtons["Image"];
			this.cmdUpdateTaskPadButtons.Parameters["@ButtonIndex"].Value	= hsTaskPadButtons["ButtonIndex"];
			this.cmdUpdateTaskPadButtons.Parameters["@Command"].Value = (string.IsNullOrEmpty(System.Convert.ToString(hsTaskPadButtons["Command"]))) ? "" : hsTaskPadButtons["Command"];
			this.cmdUpdateTaskPadButtons.Parameters["@ImageAlignment"].Value = hsTaskPadButtons["ImageAlignment"];
			this.cmdUpdateTaskPadButtons.Parameters["@FontColor"].Value	= (string.IsNullOrEmpty(System.Convert.ToString(hsTaskPadButtons["FontColor"]))) ? System.DBNull.Value : hsTaskPadButtons["FontColor"];
						
			rowCnt = cmdUpdateTaskPadButtons.ExecuteNonQuery();

			return rowCnt;
		}

		/// <summary>
		/// Binds the same fields as the update except ID. Here an empty Command and an empty
		/// ButtonIndex both become DBNull. Returns the scalar result converted as in InsertTaskPad.
		/// </summary>
		public int InsertTaskPadButtons(System.Data.SqlClient.SqlTransaction tran, System.Collections.Hashtable hsTaskPadButtons)
		{
			object WorkAreaID;
			this.cmdInsertTaskPadButtons.Connection = tran.Connection;
			this.cmdInsertTaskPadButtons.Transaction = tran;
			this.cmdInsertTaskPadButtons.Parameters["@TaskpadID"].Value = hsTaskPadButtons["TaskpadID"];
			this.cmdInsertTaskPadButtons.Parameters["@Type"].Value = hsTaskPadButtons["Type"];
			this.cmdInsertTaskPadButtons.Parameters["@FontSize"].Value = hsTaskPadButtons["FontSize"];
			this.cmdInsertTaskPadButtons.Parameters["@FontName"].Value = (string.IsNullOrEmpty(System.Convert.ToString(hsTaskPadButtons["FontName"]))) ? System.DBNull.Value : hsTaskPadButtons["FontName"];
			this.cmdInsertTaskPadButtons.Parameters["@Color"].Value = (string.IsNullOrEmpty(System.Convert.ToString(hsTaskPadButtons["Color"]))) ? System.DBNull.Value : hsTaskPadButtons["Color"];
			this.cmdInsertTaskPadButtons.Parameters["@CaptionCustom"].Value = (string.IsNullOrEmpty(System.Convert.ToString(hsTaskPadButtons["CaptionCustom"]))) ? System.DBNull.Value : hsTaskPadButtons["CaptionCustom"];
			this.cmdInsertTaskPadButtons.Parameters["@Image"].Value = (string.IsNullOrEmpty(System.Convert.ToString(hsTaskPadButtons["Image"]))) ? System.DBNull.Value : hsTaskPadButtons["Image"];
			// An index of 0 converts to "0", which is not empty, so it stays 0.
			this.cmdInsertTaskPadButtons.Parameters["@ButtonIndex"].Value = (string.IsNullOrEmpty(System.Convert.ToString(hsTaskPadButtons["ButtonIndex"]))) ? System.DBNull.Value : hsTaskPadButtons["ButtonIndex"];
			this.cmdInsertTaskPadButtons.Parameters["@Command"].Value = (string.IsNullOrEmpty(System.Convert.ToString(hsTaskPadButtons["Command"]))) ? System.DBNull.Value : hsTaskPadButtons["Command"];
			this.cmdInsertTaskPadButtons.Parameters["@ImageAlignment"].Value = hsTaskPadButtons["ImageAlignment"];
			this.cmdInsertTaskPadButtons.Parameters["@FontColor"].Value = (string.IsNullOrEmpty(System.Convert.ToString(hsTaskPadButtons["FontColor"]))) ? System.DBNull.Value : hsTaskPadButtons["FontColor"];
						
			WorkAreaID = System.Convert.ToInt32(this.cmdInsertTaskPadButtons.ExecuteScalar());
			int WorkAreaID1 = (int) WorkAreaID;
			return WorkAreaID1;		
			
		}


		#endregion
		#endregion

		#region +Delete

		/// <summary>
		/// Deletes a record from the Taskpad table
		/// by calling cmdDeleteTaskPad						
		/// </summary>
		public int DeleteTaskPad(System.Data.SqlClient.SqlTransaction tran, int ID)    
		{
			this.cmdDeleteTaskPad.Connection = tran.Connection;
			this.cmdDeleteTaskPad.Transaction = tran;
			this.cmdDeleteTaskPad.Parameters["@ID"].Value = ID;
			// Returns the number of rows removed, which is 0 for an unknown ID.
			rowCnt = cmdDeleteTaskPad.ExecuteNonQuery();
			return rowCnt;
		}

		/// <summary>
		/// Deletes a record (or many records) from the Taskpad Buttons  table
		/// by calling cmdDeleteTaskPadButton						
		/// </summary>
		public int DeleteTaskPadButton(System.Data.SqlClient.SqlTransaction tran, int TaskPadID)    
		{
			this.cmdDeleteTaskPadButton.Connection = tran.Connection;
			this.cmdDeleteTaskPadButton.Transaction = tran;
			this.cmdDeleteTaskPadButton.Parameters["@TaskPadID"].Value = TaskPadID;
			// Removes every button of the task pad in one statement; the count is the number of
			// buttons removed, or 0 when the task pad had none.
			rowCnt = cmdDeleteTaskPadButton.ExecuteNonQuery();
			return rowCnt;
		}



		#endregion
		#endregion

		#region  Windows Form Designer generated code 

		/// <summary>
		/// Disposes the components container only on explicit disposal. The base call then removes
		/// this component from its site's container.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing) 
				if(components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		private System.Data.SqlClient.SqlConnection SqlDBConnection;
		/// <summary>
		/// Each method replaces these commands' Connection, Transaction and parameter values before
		/// executing them.
		/// </summary>
		private System.Data.SqlClient.SqlCommand cmdSelectTaskPadLayout;
		private System.Data.SqlClient.SqlCommand cmdUpdateTaskPad;
		private System.Data.SqlClient.SqlCommand cmdInsertTaskPad;
		private System.Data.SqlClient.SqlCommand cmdUpdateTaskPadButtons;
		private System.Data.SqlClient.SqlCommand cmdInsertTaskPadButtons;
		private System.Data.SqlClient.SqlCommand cmdSelectDuplicateTaskPadName;
		private System.Data.SqlClient.SqlCommand cmdDeleteTaskPad;
		private System.Data.SqlClient.SqlCommand cmdDeleteTaskPadButton;
		private System.Data.SqlClient.SqlCommand cmdSelectTaskPad;
		private System.Data.SqlClient.SqlCommand cmdSelectTaskPadButton;
		private System.Data.SqlClient.SqlCommand cmdSelectAllTaskPad;

		/// <summary>
		/// Holds the row count of the latest update or delete; callers receive the same value as
		/// the return value.
		/// </summary>
		private int rowCnt = 0;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Creates every command, points each at the default SqlDBConnection, and declares
		/// parameter types and sizes. Callers replace that connection on each call. Some command
		/// texts are loaded from the component's resources.
		/// </summary>
		private void InitializeComponent() 
		{
			System.ComponentModel.ComponentResourceManager resources =  new System.ComponentModel.ComponentResourceManager(typeof(CommandPOSTaskPad));
			this.SqlDBConnection = new System.Data.SqlClient.SqlConnection();
			this.cmdSelectTaskPadLayout = new System.Data.SqlClient.SqlCommand();
			this.cmdUpdateTaskPad = new System.Data.SqlClient.SqlCommand();
			this.cmdInsertTaskPad = new System.Data.SqlClient.SqlCommand();
			this.cmdUpdateTaskPadButtons = new System.Data.SqlClient.SqlCommand();
			this.cmdInsertTaskPadButtons = new System.Data.SqlClient.SqlCommand();
			this.cmdSelectDuplicateTaskPadName = new System.Data.SqlClient.SqlCommand();
			this.cmdDeleteTaskPad = new System.Data.SqlClient.SqlCommand();
			this.cmdDeleteTaskPadButton = new System.Data.SqlClient.SqlCommand();
			this.cmdSelectTaskPad = new System.Data.SqlClient.SqlCommand();
			this.cmdSelectTaskPadButton = new System.Data.SqlClient.SqlCommand();
			this.cmdSelectAllTaskPad = new System.Data.SqlClient.SqlCommand();
			// 
			// SqlDBConnection
			// 
			this.SqlDBConnection.ConnectionString = "Data Source=dbhost.example\\SQL2014;Initial Catalog=EFT_MELDADEX;Integrated Security=True";
			this.SqlDBConnection.FireInfoMessageEventOnUserErrors = false;
			// 
			// cmdSelectTaskPadLayout
			// 
			this.cmdSelectTaskPadLayout.CommandText = "SELECT        ID, Name\r\nFROM            TaskpadLayout\r\nWHERE        (ID > 1)";
			this.cmdSelectTaskPadLayout.Connection = this.SqlDBConnection;
			// 
			// cmdUpdateTaskPad
			// 
			this.cmdUpdateTaskPad.CommandText = "UPDATE       Taskpad\r\nSET                TaskpadName = @TaskpadName, Layout = @Layout\r\nWHERE        (ID = @ID)";
			this.cmdUpdateTaskPad.Connection = this.SqlDBConnection;
			this.cmdUpdateTaskPad.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
			new System.Data.SqlClient.SqlParameter("@TaskpadName", System.Data.SqlDbType.NVarChar, 50, "TaskpadName"),
			new System.Data.SqlClient.SqlParameter("@Layout", System.Data.SqlDbType.Int, 4, "Layout"),
			new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdInsertTaskPad
			// 
			this.cmdInsertTaskPad.CommandText = resources.GetString("cmdInsertTaskPad.CommandText");
			this.cmdInsertTaskPad.Connection = this.SqlDBConnection;
			this.cmdInsertTaskPad.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
			new System.Data.SqlClient.SqlParameter("@TaskpadName", System.Data.SqlDbType.NVarChar, 50, "TaskpadName"),
			new System.Data.SqlClient.SqlParameter("@Layout", System.Data.SqlDbType.Int, 4, "Layout")});
			// 
			// cmdUpdateTaskPadButtons
			// 
			this.cmdUpdateTaskPadButtons.CommandText = resources.GetString("cmdUpdateTaskPadButtons.CommandText");
			this.cmdUpdateTaskPadButtons.Connection = this.SqlDBConnection;
			this.cmdUpdateTaskPadButtons.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
			new System.Data.SqlClient.SqlParameter("@TaskpadID", System.Data.SqlDbType.Int, 4, "TaskpadID"),
			new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.Int, 4, "Type"),
			new System.Data.SqlClient.SqlParameter("@FontSize", System.Data.SqlDbType.Int, 4, "FontSize"),
			new System.Data.SqlClient.SqlParameter("@FontName", System.Data.SqlDbType.NVarChar, 50, "FontName"),
			new System.Data.SqlClient.SqlParameter("@Color", System.Data.SqlDbType.NVarChar, 50, "Color"),
			new System.Data.SqlClient.SqlParameter("@CaptionCustom", System.Data.SqlDbType.NVarChar, 50, "CaptionCustom"),
			new System.Data.SqlClient.SqlParameter("@Image", System.Data.SqlDbType.Image, 2147483647, "Image"),
			new System.Data.SqlClient.SqlParameter("@ButtonIndex", System.Data.SqlDbType.Int, 4, "ButtonIndex"),
			new System.Data.SqlClient.SqlParameter("@ImageAlignment", System.Data.SqlDbType.Int, 4, "ImageAlignment"),
			new System.Data.SqlClient.SqlParameter("@FontColor", System.Data.SqlDbType.NVarChar, 50, "FontColor"),
			new System.Data.SqlClient.SqlParameter("@Command", System.Data.SqlDbType.NVarChar, 2147483647, "Command"),
			new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdInsertTaskPadButtons
			// 
			this.cmdInsertTaskPadButtons.CommandText = resources.GetString("cmdInsertTaskPadButtons.CommandText");
			this.cmdInsertTaskPadButtons.Connection = this.SqlDBConnection;
			this.cmdInsertTaskPadButtons.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
			new System.Data.SqlClient.SqlParameter("@TaskpadID", System.Data.SqlDbType.Int, 4, "TaskpadID"),
			new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.Int, 4, "Type"),
			new System.Data.SqlClient.SqlParameter("@FontSize", System.Data.SqlDbType.Int, 4, "FontSize"),
			new System.Data.SqlClient.SqlParameter("@FontName", System.Data.SqlDbType.NVarChar, 50, "FontName"),
			new System.Data.SqlClient.SqlParameter("@Color", System.Data.SqlDbType.NVarChar, 50, "Color"),
			new System.Data.SqlClient.SqlParameter("@CaptionCustom", System.Data.SqlDbType.NVarChar, 50, "CaptionCustom"),
			new System.Data.SqlClient.SqlParameter("@Image", System.Data.SqlDbType.Image, 2147483647, "Image"),
			new System.Data.SqlClient.SqlParameter("@ButtonIndex", System.Data.SqlDbType.Int, 4, "ButtonIndex"),
			new System.Data.SqlClient.SqlParameter("@ImageAlignment", System.Data.SqlDbType.Int, 4, "ImageAlignment"),
			new System.Data.SqlClient.SqlParameter("@FontColor", System.Data.SqlDbType.NVarChar, 50, "FontColor"),
			new System.Data.SqlClient.SqlParameter("@Command", System.Data.SqlDbType.NVarChar, 2147483647, "Command")});
			// 
			// cmdSelectDuplicateTaskPadName
			// 
			this.cmdSelectDuplicateTaskPadName.CommandText = "SELECT        ID, TaskpadName\r\nFROM            Taskpad\r\nWHERE        (ID <> @ID) AND (Ta" +
				"skpadName = @TaskpadName)";
			this.cmdSelectDuplicateTaskPadName.Connection = this.SqlDBConnection;
			this.cmdSelectDuplicateTaskPadName.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
			new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
			new System.Data.SqlClient.SqlParameter("@TaskpadName", System.Data.SqlDbType.NVarChar, 50, "TaskpadName")});
			// 
			// cmdDeleteTaskPad
			// 
			this.cmdDeleteTaskPad.CommandText = "DELETE FROM Taskpad\r\nWHERE        (ID = @ID)";
			this.cmdDeleteTaskPad.Connection = this.SqlDBConnection;
			this.cmdDeleteTaskPad.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
			new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdDeleteTaskPadButton
			// 
			this.cmdDeleteTaskPadButton.CommandText = "DELETE FROM TaskpadButtons\r\nWHERE        (TaskpadID = @TaskPadID)";
			this.cmdDeleteTaskPadButton.Connection = this.SqlDBConnection;
			this.cmdDeleteTaskPadButton.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
			new System.Data.SqlClient.SqlParameter("@TaskPadID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TaskpadID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdSelectTaskPad
			// 
			this.cmdSelectTaskPad.CommandText = "SELECT        ID, TaskpadName, Layout\r\nFROM            Taskpad\r\nWHERE        (ID = @ID)";
			this.cmdSelectTaskPad.Connection = this.SqlDBConnection;
			this.cmdSelectTaskPad.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
			new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
			// 
			// cmdSelectTaskPadButton
			// 
			this.cmdSelectTaskPadButton.CommandText = resources.GetString("cmdSelectTaskPadButton.CommandText");
			this.cmdSelectTaskPadButton.Connection = this.SqlDBConnection;
			this.cmdSelectTaskPadButton.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
			new System.Data.SqlClient.SqlParameter("@TaskPadID", System.Data.SqlDbType.Int, 4, "TaskpadID")});
			// 
			// cmdSelectAllTaskPad
			// 
			this.cmdSelectAllTaskPad.CommandText = "SELECT        ID, TaskpadName, Layout\r\nFROM            Taskpad";
			this.cmdSelectAllTaskPad.Connection = this.SqlDBConnection;

		}
		#endregion
	}
}
