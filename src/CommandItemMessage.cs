/*
 * Wraps a fixed set of SQL Server commands for two tables, ItemMessage and ItemTax: reading one
 * row or a list, checking whether a title, code or description is already used by another row, and
 * inserting, updating and deleting rows. InitializeComponent builds every SqlCommand with its text
 * and typed parameters once. Each public method then points its command at the caller's connection
 * or transaction, copies the arguments or Hashtable entries into the parameters, and executes.
 * Reads take a SqlConnection and writes take a SqlTransaction, so the caller owns opening,
 * committing and rolling back. Commands and their parameter values live on the instance, so one
 * instance serves one call at a time.
 */
using System; 
using System.Collections;
using System.ComponentModel; 
using System.Data; 
using System.Data.SqlClient; 

 
namespace MELDADEX.RMSPOP.DB
{ 
	/// <summary>
	/// Derives from Component so it can be placed in a designer container and disposed along with
	/// it.
	/// </summary>
	public class CommandItemMessage : System.ComponentModel.Component 
	{
		/// <summary>
		/// Default connection that InitializeComponent gives every command; each public method
		/// replaces the command's Connection before running, and nothing here opens this one.
		/// </summary>
		private SqlConnection sqlConnection;
		private SqlCommand cmdSelectItemMessage;
		private SqlCommand cmdUpdateItemMessage;
		private SqlCommand cmdInsertItemMessage;
		private SqlCommand cmdSelectDuplicateTitle;
		private SqlCommand cmdSelectTax;
		private SqlCommand cmdSelectItemTax;
		private SqlCommand cmdUpdateItemTax;
		private SqlCommand cmdInsertItemTax;
		private SqlCommand cmdSelectDuplicateTaxCode;
		private SqlCommand cmdDeleteItemMessage;
		private SqlCommand cmdDeleteItemTax;
		private SqlCommand cmdSelectItemMessageList;
		private SqlCommand cmdSelectDuplicateTaxDescription;
		private SqlCommand cmdSelectAllItemTax;

		/// <summary>
		/// Shared result slot that every update, insert and delete overwrites: a row count for
		/// updates and deletes, and the value read back by ExecuteScalar for inserts.
		/// </summary>
		private Int32 rowsAffected = 0;
		private System.ComponentModel.IContainer components = null;

		public CommandItemMessage()
		{
		   InitializeComponent();

		}
		/// <summary>
		/// Adding this component to the container makes the container dispose it when the container
		/// itself is disposed.
		/// </summary>
		public CommandItemMessage(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
       }
		#region PublicMethods

		
        /// <summary>
        /// Fills a DataSet whose first table holds the ItemMessage row with this ID (HQID, ID,
        /// Title, AgeLimit, Message, DBTimeStamp), or no rows if none matches. SqlDataAdapter.Fill
        /// opens a closed connection and closes it again, so con may be either open or closed.
        /// </summary>
        public DataSet SelectItemMessage(SqlConnection con,int ID )
        {
		    cmdSelectItemMessage.Connection = con;
		    cmdSelectItemMessage.Parameters["@ID"].Value=ID;
		    DataSet ds = new DataSet();
		    SqlDataAdapter da = new SqlDataAdapter(cmdSelectItemMessage);
	        da.Fill(ds);

            return ds;
        }
        /// <summary>
        /// Returns every ItemMessage row with only ID, Message and Title, unfiltered and in
        /// whatever order the server returns them.
        /// </summary>
        public DataSet SelectItemMessageList(SqlConnection con)
        {
            cmdSelectItemMessageList.Connection = con;
	        DataSet ds = new DataSet();
	        SqlDataAdapter da = new SqlDataAdapter(cmdSelectItemMessageList);
	        da.Fill(ds);

	        return ds;
        }
        /// <summary>
        /// Overwrites Title, AgeLimit and Message of the row whose ID is hsMessage["ID"] and
        /// returns the number of rows changed, which is 0 when no row has that ID. The transaction
        /// must still be active, because tran.Connection is null after a commit or rollback. A key
        /// missing from the Hashtable gives a null parameter value, which SqlClient treats as not
        /// supplied rather than as SQL NULL; pass DBNull.Value to store NULL.
        /// </summary>
        public int UpdateItemMessage(SqlTransaction tran,Hashtable hsMessage  )
        {
	         
	        cmdUpdateItemMessage.Connection = tran.Connection;
	        cmdUpdateItemMessage.Transaction = tran;
	        cmdUpdateItemMessage.Parameters["@ID"].Value = hsMessage["ID"]; 
	        cmdUpdateItemMessage.Parameters["@Title"].Value = hsMessage["Title"];
	        cmdUpdateItemMessage.Parameters["@AgeLimit"].Value = hsMessage["AgeLimit"];
	        cmdUpdateItemMessage.Parameters["@Message"].Value = hsMessage["Message"];
	        rowsAffected = cmdUpdateItemMessage.ExecuteNonQuery();
	         
	        return rowsAffected;

        }
        public int InsertItemMessage(SqlTransaction tran,Hashtable hsMessage  )
        {
	        
	        cmdInsertItemMessage.Connection = tran.Connection;
	        cmdInsertItemMessage.Transaction = tran;
            
	        cmdInsertItemMessage.Parameters["@Title"].Value = hsMessage["Title"];
	        cmdInsertItemMessage.Parameters["@AgeLimit"].Value = hsMessage["AgeLimit"];
	        cmdInsertItemMessage.Parameters["@Message"].Value = hsMessage["Message"];
            
            // Scope_Identity comes back as a decimal, so Convert.ToInt32 is needed where a direct
            // (int) cast would throw. The value is the identity of the row just inserted, not a row
            // count, even though it is stored in rowsAffected.
            object result=Convert.ToInt32(cmdInsertItemMessage.ExecuteScalar());
	        rowsAffected=(int)result;
	        
	        return rowsAffected;			
        }	
        /// <summary>
        /// Reports whether some other ItemMessage row already uses this title. The query excludes
        /// the row with the given ID, so while editing row 5 titled "Beer" that row does not match
        /// itself, but a row 7 also titled "Beer" makes the result true. Unlike the adapter-based
        /// reads, ExecuteReader needs con to be open already.
        /// </summary>
        public Boolean SelectDuplicateTitle(SqlConnection con, int ID,string title)
        {
	        cmdSelectDuplicateTitle.Connection = con;
            cmdSelectDuplicateTitle.Parameters["@ID"].Value = ID;
            cmdSelectDuplicateTitle.Parameters["@Title"].Value = title;
            
	        SqlDataReader dr = cmdSelectDuplicateTitle.ExecuteReader();
	        Boolean hasRows = dr.HasRows;
	        Boolean duplicate = false;
			
	        if(hasRows)
	        {
		        dr.Read();
		        duplicate = true;
	        }
	        // An open reader occupies its connection, and without multiple active result sets no
	        // other command can run on that connection until the reader is closed.
	        dr.Close();
	        return duplicate;
        }
        public DataTable SelectTax(SqlConnection con)
        {
	        cmdSelectTax.Connection = con;
	        DataSet ds = new DataSet();
	        SqlDataAdapter da = new SqlDataAdapter(cmdSelectTax);
	        da.Fill(ds);
			
	        return ds.Tables[0];
        }
        public DataTable SelectAllItemTax(SqlConnection con)
        {
	        cmdSelectAllItemTax.Connection = con;
	        DataSet ds = new DataSet();
	        SqlDataAdapter da = new SqlDataAdapter(cmdSelectAllItemTax);
	        da.Fill(ds);

	        return ds.Tables[0];
        }      
        public DataSet SelectItemTax(SqlConnection con, int ID)
        {
	        cmdSelectItemTax.Connection = con;
            cmdSelectItemTax.Parameters["@ID"].Value = ID;
	        DataSet ds = new DataSet();
	        SqlDataAdapter da = new SqlDataAdapter(cmdSelectItemTax);
	        da.Fill(ds);

	        return ds;
        }
		/// <summary>
		/// Writes Code, Description, Options and ten TaxIDnn and ShowOnReceiptnn pairs to the
		/// ItemTax row identified by hsItemTax["ID"], using update text read from resources, and
		/// returns the count that ExecuteNonQuery reports. Keys must use the two-digit suffixes 01
		/// to 10. Code is declared up to 17 characters and Description up to 20, the TaxIDs as Int
		/// and the ShowOnReceipt flags as Bit.
		/// </summary>
		public int UpdateItemTax(SqlTransaction tran,Hashtable hsItemTax  )
        {
	        cmdUpdateItemTax.Connection = tran.Connection;
	        cmdUpdateItemTax.Transaction = tran;

	        cmdUpdateItemTax.Parameters["@ID"].Value = hsItemTax["ID"]; 
	        cmdUpdateItemTax.Parameters["@Code"].Value = hsItemTax["Code"];
	        cmdUpdateItemTax.Parameters["@Description"].Value = hsItemTax["Description"];
	        cmdUpdateItemTax.Parameters["@Options"].Value = hsItemTax["Options"];
	        cmdUpdateItemTax.Parameters["@TaxID01"].Value = hsItemTax["TaxID01"];
	        cmdUpdateItemTax.Parameters["@TaxID02"].Value = hsItemTax["TaxID02"];
	        cmdUpdateItemTax.Parameters["@TaxID03"].Value = hsItemTax["TaxID03"];
	        cmdUpdateItemTax.Parameters["@TaxID04"].Value = hsItemTax["TaxID04"];
	        cmdUpdateItemTax.Parameters["@TaxID05"].Value = hsItemTax["TaxID05"];
	        cmdUpdateItemTax.Parameters["@TaxID06"].Value = hsItemTax["TaxID06"];
	        cmdUpdateItemTax.Parameters["@TaxID07"].Value = hsItemTax["TaxID07"];
	        cmdUpdateItemTax.Parameters["@TaxID08"].Value = hsItemTax["TaxID08"];
	        cmdUpdateItemTax.Parameters["@TaxID09"].Value = hsItemTax["TaxID09"];
	        cmdUpdateItemTax.Parameters["@TaxID10"].Value = hsItemTax["TaxID10"];
	        cmdUpdateItemTax.Parameters["@ShowOnReceipt01"].Value = hsItemTax["ShowOnReceipt01"]; 
	        cmdUpdateItemTax.Parameters["@ShowOnReceipt02"].Value = hsItemTax["ShowOnReceipt02"];
	        cmdUpdateItemTax.Parameters["@ShowOnReceipt03"].Value = hsItemTax["ShowOnReceipt03"];
	        cmdUpdateItemTax.Parameters["@ShowOnReceipt04"].Value = hsItemTax["ShowOnReceipt04"];
	        cmdUpdateItemTax.Parameters["@ShowOnReceipt05"].Value = hsItemTax["ShowOnReceipt05"];
	        cmdUpdateItemTax.Parameters["@ShowOnReceipt06"].Value = hsItemTax["ShowOnReceipt06"];
	        cmdUpdateItemTax.Parameters["@ShowOnReceipt07"].Value = hsItemTax["ShowOnReceipt07"];
	        cmdUpdateItemTax.Parameters["@ShowOnReceipt08"].Value = hsItemTax["ShowOnReceipt08"];
	        cmdUpdateItemTax.Parameters["@ShowOnReceipt09"].Value = hsItemTax["ShowOnReceipt09"];
	        cmdUpdateItemTax.Parameters["@ShowOnReceipt10"].Value = hsItemTax["ShowOnReceipt10"];

	        rowsAffected = cmdUpdateItemTax.ExecuteNonQuery();
			
	        return rowsAffected;
        }
        public int InsertItemTax(SqlTransaction tran, Hashtable hsItemTax)
        {
	        cmdInsertItemTax.Connection = tran.Connection;
	        cmdInsertItemTax.Transaction = tran;
	        
	        cmdInsertItemTax.Parameters["@Code"].Value = hsItemTax["Code"];
	        cmdInsertItemTax.Parameters["@Description"].Value = hsItemTax["Description"];
	        cmdInsertItemTax.Parameters["@Options"].Value = hsItemTax["Options"];
	        cmdInsertItemTax.Parameters["@TaxID01"].Value = hsItemTax["TaxID01"];
	        cmdInsertItemTax.Parameters["@TaxID02"].Value = hsItemTax["TaxID02"];
	        cmdInsertItemTax.Parameters["@TaxID03"].Value = hsItemTax["TaxID03"];
	        cmdInsertItemTax.Parameters["@TaxID04"].Value = hsItemTax["TaxID04"];
	        cmdInsertItemTax.Parameters["@TaxID05"].Value = hsItemTax["TaxID05"];
	        cmdInsertItemTax.Parameters["@TaxID06"].Value = hsItemTax["TaxID06"];
	        cmdInsertItemTax.Parameters["@TaxID07"].Value = hsItemTax["TaxID07"];
	        cmdInsertItemTax.Parameters["@TaxID08"].Value = hsItemTax["TaxID08"];
	        cmdInsertItemTax.Parameters["@TaxID09"].Value = hsItemTax["TaxID09"];
	        cmdInsertItemTax.Parameters["@TaxID10"].Value = hsItemTax["TaxID10"];
	        cmdInsertItemTax.Parameters["@ShowOnReceipt01"].Value = hsItemTax["ShowOnReceipt01"]; 
	        cmdInsertItemTax.Parameters["@ShowOnReceipt02"].Value = hsItemTax["ShowOnReceipt02"];
	        cmdInsertItemTax.Parameters["@ShowOnReceipt03"].Value = hsItemTax["ShowOnReceipt03"];
	        cmdInsertItemTax.Parameters["@ShowOnReceipt04"].Value = hsItemTax["ShowOnReceipt04"];
	        cmdInsertItemTax.Parameters["@ShowOnReceipt05"].Value = hsItemTax["ShowOnReceipt05"];
	        cmdInsertItemTax.Parameters["@ShowOnReceipt06"].Value = hsItemTax["ShowOnReceipt06"];
	        cmdInsertItemTax.Parameters["@ShowOnReceipt07"].Value = hsItemTax["ShowOnReceipt07"];
	        cmdInsertItemTax.Parameters["@ShowOnReceipt08"].Value = hsItemTax["ShowOnReceipt08"];
	        cmdInsertItemTax.Parameters["@ShowOnReceipt09"].Value = hsItemTax["ShowOnReceipt09"];
	        cmdInsertItemTax.Parameters["@ShowOnReceipt10"].Value = hsItemTax["ShowOnReceipt10"];
            
	        // ExecuteScalar returns the first column of the first row produced by the stored
	        // insert text, or null when there is no row, which Convert.ToInt32 turns into 0. A
	        // DBNull value makes Convert.ToInt32 throw.
	        object result=Convert.ToInt32(cmdInsertItemTax.ExecuteScalar());

	        rowsAffected=(int)result;
	        
	        return rowsAffected;
        }	
        /// <summary>
        /// Applies the SelectDuplicateTitle pattern to ItemTax.Code: the result is true only when a
        /// row with a different ID already has this code.
        /// </summary>
        public Boolean SelectDuplicateTaxCode(SqlConnection con, int ID, string Code)
        {
	        cmdSelectDuplicateTaxCode.Connection = con;
            cmdSelectDuplicateTaxCode.Parameters["@ID"].Value = ID;
            cmdSelectDuplicateTaxCode.Parameters["@Code"].Value = Code;
            
	        SqlDataReader dr = cmdSelectDuplicateTaxCode.ExecuteReader();
	        Boolean hasRows = dr.HasRows;
	        Boolean duplicate = false;
			
	        if(hasRows)
	        {
		        dr.Read();
		        duplicate = true;
	        }
	        dr.Close();
	        return duplicate;
        }
        /// <summary>
        /// Applies the same check to ItemTax.Description; matching follows the column's collation,
        /// so the database decides whether a difference only in case counts as a duplicate.
        /// </summary>
        public Boolean SelectDuplicateTaxDescription(SqlConnection con, int ID, string Description)
        {
            cmdSelectDuplicateTaxDescription.Connection = con;
            cmdSelectDuplicateTaxDescription.Parameters["@ID"].Value = ID;
            cmdSelectDuplicateTaxDescription.Parameters["@Description"].Value = Description;
            
	        SqlDataReader dr = cmdSelectDuplicateTaxDescription.ExecuteReader();
	        Boolean hasRows = dr.HasRows;
	        Boolean duplicate = false;
			
	        if(hasRows)
	        {
		        dr.Read();
		        duplicate = true;
	        }
	        dr.Close();
	        return duplicate;
        }
        /// <summary>
        /// Deletes the ItemMessage row with this ID inside the caller's transaction and returns the
        /// number of rows removed, 0 if none has that ID; nothing is permanent until the caller
        /// commits.
        /// </summary>
        public int DeleteItemMessage(SqlTransaction tran,int ID  )
        {
	        
	        cmdDeleteItemMessage.Connection = tran.Connection;
	        cmdDeleteItemMessage.Transaction = tran;
	        cmdDeleteItemMessage.Parameters["@ID"].Value = (int)ID;
            rowsAffected = cmdDeleteItemMessage.ExecuteNonQuery();
			
	        return rowsAffected;
        }
        /// <summary>
        /// Mirrors DeleteItemMessage for ItemTax, with the same transaction and return-value rules.
        /// </summary>
        public int DeleteItemTax(SqlTransaction tran, int ID  )
        {
	        cmdDeleteItemTax.Connection = tran.Connection;
	        cmdDeleteItemTax.Transaction = tran;
	        cmdDeleteItemTax.Parameters["@ID"].Value = (int)ID;
            rowsAffected = cmdDeleteItemTax.ExecuteNonQuery();
			
	        return rowsAffected;
        }
       
		#endregion
        #region Component Designer generated code
		
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor. 
        /// </summary> 
        private void InitializeComponent() 
        { 
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandItemMessage));
			this.sqlConnection = new System.Data.SqlClient.SqlConnection();
			this.cmdSelectItemMessage = new System.Data.SqlClient.SqlCommand();
			this.cmdUpdateItemMessage = new System.Data.SqlClient.SqlCommand();
			this.cmdInsertItemMessage = new System.Data.SqlClient.SqlCommand();
			this.cmdSelectDuplicateTitle = new System.Data.SqlClient.SqlCommand();
			this.cmdSelectTax = new System.Data.SqlClient.SqlCommand();
			this.cmdSelectItemTax = new System.Data.SqlClient.SqlCommand();
			this.cmdUpdateItemTax = new System.Data.SqlClient.SqlCommand();
			this.cmdInsertItemTax = new System.Data.SqlClient.SqlCommand();
			this.cmdSelectDuplicateTaxCode = new System.Data.SqlClient.SqlCommand();
			this.cmdDeleteItemMessage = new System.Data.SqlClient.SqlCommand();
			this.cmdDeleteItemTax = new System.Data.SqlClient.SqlCommand();
			this.cmdSelectItemMessageList = new System.Data.SqlClient.SqlCommand();
			this.cmdSelectDuplicateTaxDescription = new System.Data.SqlClient.SqlCommand();
			this.cmdSelectAllItemTax = new System.Data.SqlClient.SqlCommand();
			// 
			// sqlConnection
			// 
			this.sqlConnection.ConnectionString = "Data Source=dbserver.example\\SQL2008;Initial Catalog=WAMV17;User ID=sa;Password=<password>";
			this.sqlConnection.FireInfoMessageEventOnUserErrors = false;
			// 
			// cmdSelectItemMessage
			// 
			this.cmdSelectItemMessage.CommandText = "SELECT     HQID, ID, Title, AgeLimit, Message, DBTimeStamp\r\nFROM         ItemMessag" +
    "e\r\nWHERE     (ID = @ID)";
			this.cmdSelectItemMessage.Connection = this.sqlConnection;
			this.cmdSelectItemMessage.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
			// 
			// cmdUpdateItemMessage
			// 
			this.cmdUpdateItemMessage.CommandText = "UPDATE    ItemMessage\r\nSET              Title = @Title, AgeLimit = @AgeLimit" +
    ", Message = @Message\r\nWHERE     (ID = @ID)";
			this.cmdUpdateItemMessage.Connection = this.sqlConnection;
			this.cmdUpdateItemMessage.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Title", System.Data.SqlDbType.NVarChar, 30, "Title"),
            new System.Data.SqlClient.SqlParameter("@AgeLimit", System.Data.SqlDbType.SmallInt, 2, "AgeLimit"),
            new System.Data.SqlClient.SqlParameter("@Message", System.Data.SqlDbType.NVarChar, 255, "Message"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdInsertItemMessage
			// 
			this.cmdInsertItemMessage.CommandText = "INSERT INTO ItemMessage\r\n                      (Title, AgeLimit, Message)\r\nVALUES " +
    "    (@Title,@AgeLimit,@Message)\r\nSelect Scope_Identity()";
			this.cmdInsertItemMessage.Connection = this.sqlConnection;
			this.cmdInsertItemMessage.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Title", System.Data.SqlDbType.NVarChar, 30, "Title"),
            new System.Data.SqlClient.SqlParameter("@AgeLimit", System.Data.SqlDbType.SmallInt, 2, "AgeLimit"),
            new System.Data.SqlClient.SqlParameter("@Message", System.Data.SqlDbType.NVarChar, 255, "Message")});
			// 
			// cmdSelectDuplicateTitle
			// 
			this.cmdSelectDuplicateTitle.CommandText = "SELECT     Title\r\nFROM         ItemMessage\r\nWHERE     (ID <> @ID) AND (Title" +
    " = @Title)";
			this.cmdSelectDuplicateTitle.Connection = this.sqlConnection;
			this.cmdSelectDuplicateTitle.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
            new System.Data.SqlClient.SqlParameter("@Title", System.Data.SqlDbType.NVarChar, 30, "Title")});
			// 
			// cmdSelectTax
			// 
			this.cmdSelectTax.CommandText = "SELECT     0 AS ID, \'<none>\' AS Description\r\nUNION ALL\r\nSELECT     ID, Descript" +
    "ion\r\nFROM         Tax";
			this.cmdSelectTax.Connection = this.sqlConnection;
			// 
			// cmdSelectItemTax
			// 
			this.cmdSelectItemTax.CommandText = resources.GetString("cmdSelectItemTax.CommandText");
			this.cmdSelectItemTax.Connection = this.sqlConnection;
			this.cmdSelectItemTax.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
			// 
			// cmdUpdateItemTax
			// 
			this.cmdUpdateItemTax.CommandText = resources.GetString("cmdUpdateItemTax.CommandText");
			this.cmdUpdateItemTax.Connection = this.sqlConnection;
			this.cmdUpdateItemTax.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 17, "Code"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 20, "Description"),
            new System.Data.SqlClient.SqlParameter("@Options", System.Data.SqlDbType.Int, 4, "Options"),
            new System.Data.SqlClient.SqlParameter("@TaxID01", System.Data.SqlDbType.Int, 4, "TaxID01"),
            new System.Data.SqlClient.SqlParameter("@TaxID02", System.Data.SqlDbType.Int, 4, "TaxID02"),
            new System.Data.SqlClient.SqlParameter("@TaxID03", System.Data.SqlDbType.Int, 4, "TaxID03"),
            new System.Data.SqlClient.SqlParameter("@TaxID04", System.Data.SqlDbType.Int, 4, "TaxID04"),
            new System.Data.SqlClient.SqlParameter("@TaxID05", System.Data.SqlDbType.Int, 4, "TaxID05"),
            new System.Data.SqlClient.SqlParameter("@TaxID06", System.Data.SqlDbType.Int, 4, "TaxID06"),
            new System.Data.SqlClient.SqlParameter("@TaxID07", System.Data.SqlDbType.Int, 4, "TaxID07"),
            new System.Data.SqlClient.SqlParameter("@TaxID08", System.Data.SqlDbType.Int, 4, "TaxID08"),
            new System.Data.SqlClient.SqlParameter("@TaxID09", System.Data.SqlDbType.Int, 4, "TaxID09"),
            new System.Data.SqlClient.SqlParameter("@TaxID10", System.Data.SqlDbType.Int, 4, "TaxID10"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt01", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt01"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt02", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt02"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt03", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt03"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt04", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt04"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt05", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt05"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt06", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt06"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt07", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt07"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt08", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt08"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt09", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt09"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt10", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt10"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdInsertItemTax
			// 
			this.cmdInsertItemTax.CommandText = resources.GetString("cmdInsertItemTax.CommandText");
			this.cmdInsertItemTax.Connection = this.sqlConnection;
			this.cmdInsertItemTax.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 17, "Code"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 20, "Description"),
            new System.Data.SqlClient.SqlParameter("@Options", System.Data.SqlDbType.Int, 4, "Options"),
            new System.Data.SqlClient.SqlParameter("@TaxID01", System.Data.SqlDbType.Int, 4, "TaxID01"),
            new System.Data.SqlClient.SqlParameter("@TaxID02", System.Data.SqlDbType.Int, 4, "TaxID02"),
            new System.Data.SqlClient.SqlParameter("@TaxID03", System.Data.SqlDbType.Int, 4, "TaxID03"),
            new System.Data.SqlClient.SqlParameter("@TaxID04", System.Data.SqlDbType.Int, 4, "TaxID04"),
            new System.Data.SqlClient.SqlParameter("@TaxID05", System.Data.SqlDbType.Int, 4, "TaxID05"),
            new System.Data.SqlClient.SqlParameter("@TaxID06", System.Data.SqlDbType.Int, 4, "TaxID06"),
            new System.Data.SqlClient.SqlParameter("@TaxID07", System.Data.SqlDbType.Int, 4, "TaxID07"),
            new System.Data.SqlClient.SqlParameter("@TaxID08", System.Data.SqlDbType.Int, 4, "TaxID08"),
            new System.Data.SqlClient.SqlParameter("@TaxID09", System.Data.SqlDbType.Int, 4, "TaxID09"),
            new System.Data.SqlClient.SqlParameter("@TaxID10", System.Data.SqlDbType.Int, 4, "TaxID10"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt01", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt01"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt02", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt02"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt03", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt03"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt04", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt04"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt05", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt05"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt06", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt06"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt07", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt07"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt08", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt08"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt09", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt09"),
            new System.Data.SqlClient.SqlParameter("@ShowOnReceipt10", System.Data.SqlDbType.Bit, 1, "ShowOnReceipt10")});
			// 
			// cmdSelectDuplicateTaxCode
			// 
			this.cmdSelectDuplicateTaxCode.CommandText = "SELECT        Code\r\nFROM            ItemTax\r\nWHERE        (ID <> @ID) AND (" +
    "Code = @Code)";
			this.cmdSelectDuplicateTaxCode.Connection = this.sqlConnection;
			this.cmdSelectDuplicateTaxCode.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 17, "Code")});
			// 
			// cmdDeleteItemMessage
			// 
			this.cmdDeleteItemMessage.CommandText = "DELETE FROM ItemMessage\r\nWHERE     (ID = @ID)";
			this.cmdDeleteItemMessage.Connection = this.sqlConnection;
			this.cmdDeleteItemMessage.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdDeleteItemTax
			// 
			this.cmdDeleteItemTax.CommandText = "DELETE FROM ItemTax\r\nWHERE     (ID = @ID)";
			this.cmdDeleteItemTax.Connection = this.sqlConnection;
			this.cmdDeleteItemTax.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdSelectItemMessageList
			// 
			this.cmdSelectItemMessageList.CommandText = "SELECT        ID, Message, Title\r\nFROM            ItemMessage";
			this.cmdSelectItemMessageList.Connection = this.sqlConnection;
			// 
			// cmdSelectDuplicateTaxDescription
			// 
			this.cmdSelectDuplicateTaxDescription.CommandText = "SELECT        Description\r\nFROM            ItemTax\r\nWHERE        (ID <> @ID) A" +
    "ND (Description = @Description)";
			this.cmdSelectDuplicateTaxDescription.Connection = this.sqlConnection;
			this.cmdSelectDuplicateTaxDescription.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 20, "Description")});
			// 
			// cmdSelectAllItemTax
			// 
			this.cmdSelectAllItemTax.CommandText = "SELECT        0 AS ID, \'<none>\' AS Description\r\nUNION ALL\r\nSELECT        ID, Desc" +
    "ription\r\nFROM            ItemTax";
			this.cmdSelectAllItemTax.Connection = this.sqlConnection;
		} 
		#endregion
        
		/// <summary>
		/// Disposes the designer container if one was assigned, then lets the base Component finish
		/// its own disposal, which includes leaving any container it was added to.
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{ 
			if(disposing && components != null) 
			{ 
				components.Dispose(); 
			} 
  
			base.Dispose( disposing ); 
		}
       
	}
} 
