/*
 * Reads, checks, inserts, updates and deletes rows of the Tax table through five SqlCommand
 * objects that are created once and reused on each call. A tax row carries up to eleven money
 * brackets, @Bracket00 to @Bracket10. InsertTax and UpdateTax fill these in order from the
 * PartialTable list in the hashtable. SelectDuplicateTax reports whether a different row already
 * uses a given code or description. Insert and update run inside the caller's transaction, while
 * the select, the duplicate check and the delete use a plain connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.DB
{
	/// <summary>
	/// Summary description for CommandSalesTax.
	/// </summary>
	public class CommandSalesTax : System.ComponentModel.Component
	{
		private SqlConnection connection;
		private SqlCommand cmdSelectSalesTax;
		private SqlCommand cmdInsertTax;
		private SqlCommand cmdUpdateTax;
		private SqlCommand cmdSelectDuplicateTax;
		private SqlCommand cmdDeleteFromTax;
		/// <summary>
		/// Holds the last row count from UpdateTax or DeleteFromTax.
		/// </summary>
		int rowsAffected = 0;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CommandSalesTax()
		{
			InitializeComponent();
		}

		public CommandSalesTax(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		public DataSet SelectSalesTax(SqlConnection con, int ID)
		{
			this.cmdSelectSalesTax.Connection = con;
			this.cmdSelectSalesTax.Parameters["@ID"].Value = ID;

			DataSet myDS = new DataSet();
			SqlDataAdapter myDA = new SqlDataAdapter(cmdSelectSalesTax);
			myDA.Fill(myDS);

			return myDS;
		}

		public int InsertTax(SqlTransaction tran,System.Collections.Hashtable hsTax)
		{
			int newID = 0;
			cmdInsertTax.Connection = tran.Connection;
			this.cmdInsertTax.Transaction = tran;

			cmdInsertTax.Parameters["@Code"].Value = hsTax["Code"];
			cmdInsertTax.Parameters["@Description"].Value = hsTax["Description"];
			cmdInsertTax.Parameters["@ItemMaximum"].Value = hsTax["ItemMaximum"];
			cmdInsertTax.Parameters["@ItemMinimum"].Value = hsTax["ItemMinimum"];
			cmdInsertTax.Parameters["@Percentage"].Value = hsTax["Percentage"];
			cmdInsertTax.Parameters["@FixedAmount"].Value = hsTax["FixedAmount"];
			cmdInsertTax.Parameters["@ApplyOverMinimum"].Value = hsTax["ApplyOverMinimum"];
			cmdInsertTax.Parameters["@IncludePreviousTax"].Value = hsTax["IncludePreviousTax"];			
			cmdInsertTax.Parameters["@UsePartialDollar"].Value = hsTax["UsePartialDollar"];			
			string zeroPrefix="0";
			int bracketIndex=-1;
			string bracketSuffix="";

			// The PartialTable entry must be a List<PartialTaxTable>. Brackets past the end of the
			// list are saved as 0, so an empty list saves none.
			for(int i=0;i<=10;i++) cmdInsertTax.Parameters["@Bracket"+i.ToString("00")].Value=0m;
			// Zeroing first matters because the command is reused. Without it, brackets left by an
			// earlier call with a longer list would be saved again.
			foreach(PartialTaxTable myPartialTaxTable in (System.Collections.Generic.List<PartialTaxTable>)hsTax["PartialTable"])
			{
				bracketIndex=bracketIndex+1;
				// For a list of three entries, this sets @Bracket00, @Bracket01 and @Bracket02 and
				// leaves @Bracket03 to @Bracket10 at 0. The eleventh entry, index 10, needs no
				// prefix. A twelfth entry would build @Bracket011, which names no parameter, so
				// the indexer throws; the list must hold at most 11 entries.
				bool isTwoDigit=bracketIndex==10;
				if(isTwoDigit)
				{
					bracketSuffix=System.Convert.ToString(bracketIndex);
				}
				else
				{
					bracketSuffix=zeroPrefix+System.Convert.ToString(bracketIndex);
				}
				cmdInsertTax.Parameters["@Bracket"+bracketSuffix].Value =Convert.ToDecimal(myPartialTaxTable.UpperBracket);				

			}
			// Convert.ToInt32 maps a null scalar to 0 and throws on DBNull.
			Object scalar=System.Convert.ToInt32(cmdInsertTax.ExecuteScalar());
			newID=(int)scalar;
			return(newID);
		}

		public int UpdateTax(SqlTransaction tran,System.Collections.Hashtable hsTax)
		{
			this.cmdUpdateTax.Connection = tran.Connection;
			this.cmdUpdateTax.Transaction = tran;

			
			// ID picks the row to change, and the other keys map as in InsertTax.
			cmdUpdateTax.Parameters["@ID"].Value = hsTax["ID"];
			cmdUpdateTax.Parameters["@Code"].Value = hsTax["Code"];
			cmdUpdateTax.Parameters["@Description"].Value = hsTax["Description"];
			cmdUpdateTax.Parameters["@ItemMaximum"].Value = hsTax["ItemMaximum"];
			cmdUpdateTax.Parameters["@ItemMinimum"].Value = hsTax["ItemMinimum"];
			cmdUpdateTax.Parameters["@Percentage"].Value = hsTax["Percentage"];
			cmdUpdateTax.Parameters["@FixedAmount"].Value = hsTax["FixedAmount"];
			cmdUpdateTax.Parameters["@ApplyOverMinimum"].Value = hsTax["ApplyOverMinimum"];
			cmdUpdateTax.Parameters["@IncludePreviousTax"].Value = hsTax["IncludePreviousTax"];			
			cmdUpdateTax.Parameters["@UsePartialDollar"].Value = hsTax["UsePartialDollar"];
			string zeroPrefix="0";
			int bracketIndex=-1;
			string bracketSuffix="";

			// Same naming rule as InsertTax: list entries fill @Bracket00 onward in order, the rest are 0.
			for(int i=0;i<=10;i++) cmdUpdateTax.Parameters["@Bracket"+i.ToString("00")].Value=0m;
			foreach(PartialTaxTable myPartialTaxTable in (System.Collections.Generic.List<PartialTaxTable>)hsTax["PartialTable"])
			{
				bracketIndex=bracketIndex+1;
				bool isTwoDigit=bracketIndex==10;
				if(isTwoDigit)
				{
					bracketSuffix=System.Convert.ToString(bracketIndex);
				}
				else
				{
					bracketSuffix=zeroPrefix+System.Convert.ToString(bracketIndex);
				}
				cmdUpdateTax.Parameters["@Bracket"+bracketSuffix].Value =Convert.ToDecimal(myPartialTaxTable.UpperBracket);				

			}
			// Returns the rows changed, so 0 means no Tax row had that ID.
			rowsAffected = this.cmdUpdateTax.ExecuteNonQuery();
			return rowsAffected;
		}

		/// <summary>
		/// Returns true when some row other than ID has the same Code or the same Description. AND
		/// binds tighter than OR, so both branches exclude ID. Passing the ID of the row being
		/// edited keeps it from matching itself. The connection must already be open, because
		/// ExecuteReader does not open it.
		/// </summary>
		public bool SelectDuplicateTax(SqlConnection con, int ID,string Code,string Description)
		{
			this.cmdSelectDuplicateTax.Connection = con;
		
			cmdSelectDuplicateTax.Parameters["@ID"].Value = ID;
			cmdSelectDuplicateTax.Parameters["@Code"].Value = Code;
			cmdSelectDuplicateTax.Parameters["@Description"].Value = Description;
			bool isDuplicate = false;

			SqlDataReader myReader  = this.cmdSelectDuplicateTax.ExecuteReader(CommandBehavior.Default);

			bool hasRows = myReader.HasRows;
			if(hasRows) 
			{
				myReader.Read();
				isDuplicate = true;
			}
			else
			{
				isDuplicate = false;
			}
			// Closing the reader frees the connection for the next command.
			myReader.Close();

			return isDuplicate;
		}

		/// <summary>
		/// Unlike DeleteSalesRep, this runs outside any transaction on an open connection, and it
		/// returns the number of rows deleted.
		/// </summary>
		public int DeleteFromTax(SqlConnection con, int ID)
		{
			this.cmdDeleteFromTax.Connection = con;
			this.cmdDeleteFromTax.Parameters["@ID"].Value = ID;
			rowsAffected = this.cmdDeleteFromTax.ExecuteNonQuery();
			return rowsAffected;

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandSalesTax));
			this.connection = new SqlConnection();
			this.cmdSelectSalesTax = new SqlCommand();
			this.cmdInsertTax = new SqlCommand();
			this.cmdUpdateTax = new SqlCommand();
			this.cmdSelectDuplicateTax = new SqlCommand();
			this.cmdDeleteFromTax = new SqlCommand();
			// 
			// connection
			// 
			this.connection.ConnectionString = "Data Source=dbserver.example;Initial Catalog=Opt;Persist Security Info=True;User ID=sa;Password=<password>";
			this.connection.FireInfoMessageEventOnUserErrors = false;
			// 
			// cmdSelectSalesTax
			// 
			this.cmdSelectSalesTax.CommandText = resources.GetString("cmdSelectSalesTax.CommandText");
			this.cmdSelectSalesTax.Connection = this.connection;
			this.cmdSelectSalesTax.Parameters.AddRange(new SqlParameter[] {
				new SqlParameter("@ID", SqlDbType.Int, 4, "ID")});
			// 
			// cmdInsertTax
			// 
			this.cmdInsertTax.CommandText = resources.GetString("cmdInsertTax.CommandText");
			this.cmdInsertTax.Connection = this.connection;
			this.cmdInsertTax.Parameters.AddRange(new SqlParameter[] {
				new SqlParameter("@Code", SqlDbType.NVarChar, 17, "Code"),
				new SqlParameter("@Description", SqlDbType.NVarChar, 25, "Description"),
				new SqlParameter("@ItemMinimum", SqlDbType.Money, 8, "ItemMinimum"),
				new SqlParameter("@ItemMaximum", SqlDbType.Money, 8, "ItemMaximum"),
				new SqlParameter("@Percentage", SqlDbType.Real, 4, "Percentage"),
				new SqlParameter("@FixedAmount", SqlDbType.Money, 8, "FixedAmount"),
				new SqlParameter("@ApplyOverMinimum", SqlDbType.Bit, 1, "ApplyOverMinimum"),
				new SqlParameter("@IncludePreviousTax", SqlDbType.Bit, 1, "IncludePreviousTax"),
				new SqlParameter("@UsePartialDollar", SqlDbType.Bit, 1, "UsePartialDollar"),
				new SqlParameter("@Bracket00", SqlDbType.Money, 8, "Bracket00"),
				new SqlParameter("@Bracket01", SqlDbType.Money, 8, "Bracket01"),
				new SqlParameter("@Bracket02", SqlDbType.Money, 8, "Bracket02"),
				new SqlParameter("@Bracket03", SqlDbType.Money, 8, "Bracket03"),
				new SqlParameter("@Bracket04", SqlDbType.Money, 8, "Bracket04"),
				new SqlParameter("@Bracket05", SqlDbType.Money, 8, "Bracket05"),
				new SqlParameter("@Bracket06", SqlDbType.Money, 8, "Bracket06"),
				new SqlParameter("@Bracket07", SqlDbType.Money, 8, "Bracket07"),
				new SqlParameter("@Bracket08", SqlDbType.Money, 8, "Bracket08"),
				new SqlParameter("@Bracket09", SqlDbType.Money, 8, "Bracket09"),
				new SqlParameter("@Bracket10", SqlDbType.Money, 8, "Bracket10")});
			// 
			// cmdUpdateTax
			// 
			this.cmdUpdateTax.CommandText = resources.GetString("cmdUpdateTax.CommandText");
			this.cmdUpdateTax.Connection = this.connection;
			this.cmdUpdateTax.Parameters.AddRange(new SqlParameter[] {
				new SqlParameter("@Code", SqlDbType.NVarChar, 17, "Code"),
				new SqlParameter("@Description", SqlDbType.NVarChar, 25, "Description"),
				new SqlParameter("@ItemMinimum", SqlDbType.Money, 8, "ItemMinimum"),
				new SqlParameter("@ItemMaximum", SqlDbType.Money, 8, "ItemMaximum"),
				new SqlParameter("@Percentage", SqlDbType.Real, 4, "Percentage"),
				new SqlParameter("@FixedAmount", SqlDbType.Money, 8, "FixedAmount"),
				new SqlParameter("@ApplyOverMinimum", SqlDbType.Bit, 1, "ApplyOverMinimum"),
				new SqlParameter("@IncludePreviousTax", SqlDbType.Bit, 1, "IncludePreviousTax"),
				new SqlParameter("@UsePartialDollar", SqlDbType.Bit, 1, "UsePartialDollar"),
				new SqlParameter("@Bracket00", SqlDbType.Money, 8, "Bracket00"),
				new SqlParameter("@Bracket01", SqlDbType.Money, 8, "Bracket01"),
				new SqlParameter("@Bracket02", SqlDbType.Money, 8, "Bracket02"),
				new SqlParameter("@Bracket03", SqlDbType.Money, 8, "Bracket03"),
				new SqlParameter("@Bracket04", SqlDbType.Money, 8, "Bracket04"),
				new SqlParameter("@Bracket05", SqlDbType.Money, 8, "Bracket05"),
				new SqlParameter("@Bracket06", SqlDbType.Money, 8, "Bracket06"),
				new SqlParameter("@Bracket07", SqlDbType.Money, 8, "Bracket07"),
				new SqlParameter("@Bracket08", SqlDbType.Money, 8, "Bracket08"),
				new SqlParameter("@Bracket09", SqlDbType.Money, 8, "Bracket09"),
				new SqlParameter("@Bracket10", SqlDbType.Money, 8, "Bracket10"),
				new SqlParameter("@ID", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Original, null)});
			// 
			// cmdSelectDuplicateTax
			// 
			this.cmdSelectDuplicateTax.CommandText = "SELECT     Code, Description\r\nFROM         Tax\r\nWHERE     (ID <> @ID) AND (Code = @Code) OR\r\n                      (ID <> @ID) AND (Description = @Description)";
			this.cmdSelectDuplicateTax.Connection = this.connection;
			this.cmdSelectDuplicateTax.Parameters.AddRange(new SqlParameter[] {
				new SqlParameter("@ID", SqlDbType.Int, 4, "ID"),
				new SqlParameter("@Code", SqlDbType.NVarChar, 17, "Code"),
				new SqlParameter("@Description", SqlDbType.NVarChar, 25, "Description")});
			// 
			// cmdDeleteFromTax
			// 
			this.cmdDeleteFromTax.CommandText = "DELETE FROM Tax\r\nWHERE     (ID = @ID)";
			this.cmdDeleteFromTax.Connection = this.connection;
			this.cmdDeleteFromTax.Parameters.AddRange(new SqlParameter[] {
				new SqlParameter("@ID", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", DataRowVersion.Original, null)});
		}
	}
}
