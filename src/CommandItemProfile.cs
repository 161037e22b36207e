/*
 * Wraps a set of reusable SqlCommand objects for reading, inserting, updating and deleting item
 * profile rows, and for looking up dimension titles. The commands, their SQL text and their typed
 * parameters are built once in InitializeComponent, which every constructor calls. Each public
 * method then points one command at the caller's connection or transaction, fills its parameters
 * and runs it. Because the command objects are instance fields, the connection, transaction and
 * parameter values set by one call stay on the command until the next call replaces them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.ComponentModel;

namespace MELDADEX.RMSPOP.DB
{
	/// <summary>
	/// Summary description for CommandItemProfile.
	/// </summary>
	public class CommandItemProfile : System.ComponentModel.Component 
	{
		/// <summary>
		/// Default connection given to every command during setup; each public method replaces it
		/// with the connection or transaction passed in by the caller.
		/// </summary>
		private System.Data.SqlClient.SqlConnection m_cn;
		/// <summary>
		/// Each command is created once and reused, so a change to its CommandText or Parameters
		/// persists for later calls on this instance.
		/// </summary>
		private System.Data.SqlClient.SqlCommand cmdSelectItemProfile;
		private System.Data.SqlClient.SqlCommand cmdUpdateItemProfile;
		private System.Data.SqlClient.SqlCommand cmdInsertItemProfile;
		private System.Data.SqlClient.SqlCommand cmdGetItemProfile;
		private System.Data.SqlClient.SqlCommand cmdTitleDisplay;
		private System.Data.SqlClient.SqlCommand cmdDeleteItemProfile;
		
		/// <summary>
		/// Holds the row count from the most recent DeleteItemProfile call; nothing else writes it.
		/// </summary>
		private int irow=0;
		
		/// <summary>
		/// Stays null unless designer-added components are placed here; Dispose checks for that.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CommandItemProfile()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		
		/// <summary>
		/// Adding the instance to the container means disposing the container also disposes this
		/// component.
		/// </summary>
		public CommandItemProfile(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}
		
		/// <summary>
		/// Reads exactly the first three IDs: a shorter array throws IndexOutOfRangeException and
		/// extra entries are ignored. For example, {4, 7, 9} appends " Where ID in (4,7,9)" to the
		/// base SELECT on ICW_Dimension.
		/// </summary>
		public DataSet SelectTitle(SqlConnection con,int[] TitleID)
		{
			string strTitleID="";
			string orgSql="";
			DataSet ds = new DataSet();
			cmdTitleDisplay.Connection = con;
			// The unfiltered text is saved so the appended WHERE clause can be removed afterwards;
			// without this, each call would add another clause to the previous one.
			orgSql=cmdTitleDisplay.CommandText;
			// The int values are concatenated with commas, so the list holds only digits, commas
			// and any minus signs.
			strTitleID = Convert.ToString(TitleID[0] + "," + TitleID[1] + "," + TitleID[2]);
			cmdTitleDisplay.CommandText = cmdTitleDisplay.CommandText + " Where ID in (" + strTitleID + ")";
			try
			{
				// If the connection is closed, Fill opens it and closes it again; an open
				// connection is left open.
				SqlDataAdapter da = new SqlDataAdapter(cmdTitleDisplay);
				da.Fill(ds);
			}
			finally
			{
				// This runs even when Fill throws, so the command always returns to its base text.
				cmdTitleDisplay.CommandText = orgSql;
			}
			return ds;
		}

		/// <summary>
		/// Runs the parameterless query loaded from resources and returns its result sets in a new
		/// DataSet.
		/// </summary>
		public DataSet getItemProfileList(SqlConnection con)
		{
			DataSet ds = new DataSet();
			cmdGetItemProfile.Connection = con;
			cmdGetItemProfile.CommandText= cmdGetItemProfile.CommandText;
			SqlDataAdapter da = new SqlDataAdapter(cmdGetItemProfile);
			da.Fill(ds);
			return ds;
		}

		public DataSet SelectItemProfile(SqlConnection con,int ID)
		{
			DataSet ds = new DataSet();
			cmdSelectItemProfile.Connection = con;
			cmdSelectItemProfile.Parameters["@ID"].Value = ID;
			SqlDataAdapter da = new SqlDataAdapter(cmdSelectItemProfile);
			da.Fill(ds);
			return ds;
		}

		/// <summary>
		/// The transaction must still be active, because both the connection and the transaction
		/// are taken from it. Hashtable keys are the parameter names without the "@", and a missing
		/// key reads as null. Returns the count reported by ExecuteNonQuery.
		/// </summary>
		public int UpdateItemProfile(SqlTransaction tran,Hashtable hsItemProfile)
		{
			int iRet=0;
			cmdUpdateItemProfile.Connection = tran.Connection;
			cmdUpdateItemProfile.Transaction=tran;
			cmdUpdateItemProfile.Parameters["@Code"].Value = hsItemProfile["Code"];
			cmdUpdateItemProfile.Parameters["@Description"].Value = hsItemProfile["Description"];
			cmdUpdateItemProfile.Parameters["@UserFields"].Value = hsItemProfile["UserFields"];
			cmdUpdateItemProfile.Parameters["@UseAttributes"].Value = hsItemProfile["UseAttributes"];
			cmdUpdateItemProfile.Parameters["@ID"].Value = hsItemProfile["ID"];
			cmdUpdateItemProfile.Parameters["@CreateMode"].Value = hsItemProfile["CreateMode"];
			cmdUpdateItemProfile.Parameters["@CreateQty"].Value = hsItemProfile["CreateQty"];
			cmdUpdateItemProfile.Parameters["@MatrixTitleID1"].Value = hsItemProfile["MatrixTitleID1"];
			cmdUpdateItemProfile.Parameters["@MatrixTitleID2"].Value = hsItemProfile["MatrixTitleID2"];
			cmdUpdateItemProfile.Parameters["@MatrixTitleID3"].Value = hsItemProfile["MatrixTitleID3"];
			cmdUpdateItemProfile.Parameters["@SeqNoInMatrix"].Value = hsItemProfile["SeqNoInMatrix"];
			cmdUpdateItemProfile.Parameters["@ItemLookupCodeMask"].Value = hsItemProfile["ItemLookupCodeMask"];
			cmdUpdateItemProfile.Parameters["@DescriptionMask"].Value = hsItemProfile["DescriptionMask"];
			cmdUpdateItemProfile.Parameters["@ExtendedDescriptionMask"].Value = hsItemProfile["ExtendedDescriptionMask"];
			cmdUpdateItemProfile.Parameters["@BinLocationMask"].Value = hsItemProfile["BinLocationMask"];
			cmdUpdateItemProfile.Parameters["@SubDescription1Mask"].Value = hsItemProfile["SubDescription1Mask"];
			cmdUpdateItemProfile.Parameters["@SubDescription2Mask"].Value = hsItemProfile["SubDescription2Mask"];
			cmdUpdateItemProfile.Parameters["@SubDescription3Mask"].Value = hsItemProfile["SubDescription3Mask"];
			cmdUpdateItemProfile.Parameters["@LinkedDescriptionMask"].Value = hsItemProfile["LinkedDescriptionMask"];
			cmdUpdateItemProfile.Parameters["@LinkedLookupCodeMask"].Value = hsItemProfile["LinkedLookupCodeMask"];
			cmdUpdateItemProfile.Parameters["@CostFormula"].Value = hsItemProfile["CostFormula"];
			cmdUpdateItemProfile.Parameters["@ReplacementCostFormula"].Value = hsItemProfile["ReplacementCostFormula"];
			cmdUpdateItemProfile.Parameters["@PriceFormula"].Value = hsItemProfile["PriceFormula"];
			cmdUpdateItemProfile.Parameters["@PriceAFormula"].Value = hsItemProfile["PriceAFormula"];
			cmdUpdateItemProfile.Parameters["@PriceBFormula"].Value = hsItemProfile["PriceBFormula"];
			cmdUpdateItemProfile.Parameters["@PriceCFormula"].Value = hsItemProfile["PriceCFormula"];
			cmdUpdateItemProfile.Parameters["@FormulaOrder"].Value = hsItemProfile["FormulaOrder"];
			cmdUpdateItemProfile.Parameters["@ItemTaxID"].Value = hsItemProfile["ItemTaxID"];
			cmdUpdateItemProfile.Parameters["@ItemBarcodeFormat"].Value = hsItemProfile["ItemBarcodeFormat"];
			cmdUpdateItemProfile.Parameters["@SupplierTaxRate"].Value = hsItemProfile["SupplierTaxRate"];
			iRet = cmdUpdateItemProfile.ExecuteNonQuery();
			return iRet;
		}

		/// <summary>
		/// Uses the same Hashtable keys as UpdateItemProfile except "ID". Returns the first column
		/// of the first row produced by the insert command's SQL, converted to int.
		/// </summary>
		public int InsertItemProfile(SqlTransaction tran,Hashtable hsItemProfile)
		{
			int iRet=0;
			cmdInsertItemProfile.Connection = tran.Connection;
			cmdInsertItemProfile.Transaction=tran;
			cmdInsertItemProfile.Parameters["@Code"].Value = hsItemProfile["Code"];
			cmdInsertItemProfile.Parameters["@Description"].Value = hsItemProfile["Description"];
			cmdInsertItemProfile.Parameters["@UserFields"].Value = hsItemProfile["UserFields"];
			cmdInsertItemProfile.Parameters["@UseAttributes"].Value = hsItemProfile["UseAttributes"];
			cmdInsertItemProfile.Parameters["@CreateMode"].Value = hsItemProfile["CreateMode"];
			cmdInsertItemProfile.Parameters["@CreateQty"].Value = hsItemProfile["CreateQty"];
			cmdInsertItemProfile.Parameters["@MatrixTitleID1"].Value = hsItemProfile["MatrixTitleID1"];
			cmdInsertItemProfile.Parameters["@MatrixTitleID2"].Value = hsItemProfile["MatrixTitleID2"];
			cmdInsertItemProfile.Parameters["@MatrixTitleID3"].Value = hsItemProfile["MatrixTitleID3"];
			cmdInsertItemProfile.Parameters["@SeqNoInMatrix"].Value = hsItemProfile["SeqNoInMatrix"];
			cmdInsertItemProfile.Parameters["@ItemLookupCodeMask"].Value = hsItemProfile["ItemLookupCodeMask"];
			cmdInsertItemProfile.Parameters["@DescriptionMask"].Value = hsItemProfile["DescriptionMask"];
			cmdInsertItemProfile.Parameters["@ExtendedDescriptionMask"].Value = hsItemProfile["ExtendedDescriptionMask"];
			cmdInsertItemProfile.Parameters["@BinLocationMask"].Value = hsItemProfile["BinLocationMask"];
			cmdInsertItemProfile.Parameters["@SubDescription1Mask"].Value = hsItemProfile["SubDescription1Mask"];
			cmdInsertItemProfile.Parameters["@SubDescription2Mask"].Value = hsItemProfile["SubDescription2Mask"];
			cmdInsertItemProfile.Parameters["@SubDescription3Mask"].Value = hsItemProfile["SubDescription3Mask"];
			cmdInsertItemProfile.Parameters["@LinkedDescriptionMask"].Value = hsItemProfile["LinkedDescriptionMask"];
			cmdInsertItemProfile.Parameters["@LinkedLookupCodeMask"].Value = hsItemProfile["LinkedLookupCodeMask"];
			cmdInsertItemProfile.Parameters["@CostFormula"].Value = hsItemProfile["CostFormula"];
			cmdInsertItemProfile.Parameters["@ReplacementCostFormula"].Value = hsItemProfile["ReplacementCostFormula"];
			cmdInsertItemProfile.Parameters["@PriceFormula"].Value = hsItemProfile["PriceFormula"];
			cmdInsertItemProfile.Parameters["@PriceAFormula"].Value = hsItemProfile["PriceAFormula"];
			cmdInsertItemProfile.Parameters["@PriceBFormula"].Value = hsItemProfile["PriceBFormula"];
			cmdInsertItemProfile.Parameters["@PriceCFormula"].Value = hsItemProfile["PriceCFormula"];
			cmdInsertItemProfile.Parameters["@FormulaOrder"].Value = hsItemProfile["FormulaOrder"];
			cmdInsertItemProfile.Parameters["@ItemTaxID"].Value = hsItemProfile["ItemTaxID"];
			cmdInsertItemProfile.Parameters["@ItemBarcodeFormat"].Value = hsItemProfile["ItemBarcodeFormat"];
			cmdInsertItemProfile.Parameters["@SupplierTaxRate"].Value = hsItemProfile["SupplierTaxRate"];
			
			// Convert.ToInt32 turns a null scalar, which means no result row, into 0; a DBNull
			// scalar makes it throw InvalidCastException.
			Object obj=Convert.ToInt32(cmdInsertItemProfile.ExecuteScalar());
			iRet=(int)obj;
			
			return iRet;
		}

		public int DeleteItemProfile(SqlTransaction tran, int ID)
		{
			int iRet=0;
			cmdDeleteItemProfile.Connection = tran.Connection;
			cmdDeleteItemProfile.Transaction=tran;
			cmdDeleteItemProfile.Parameters["@ID"].Value = ID;
			irow=cmdDeleteItemProfile.ExecuteNonQuery();
			iRet=irow;
			return iRet;
		}
	
		/// <summary>
		/// Component Designer generated code
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandItemProfile));
			this.m_cn = new System.Data.SqlClient.SqlConnection();
			this.cmdSelectItemProfile = new System.Data.SqlClient.SqlCommand();
			this.cmdUpdateItemProfile = new System.Data.SqlClient.SqlCommand();
			this.cmdInsertItemProfile = new System.Data.SqlClient.SqlCommand();
			this.cmdGetItemProfile = new System.Data.SqlClient.SqlCommand();
			this.cmdTitleDisplay = new System.Data.SqlClient.SqlCommand();
			this.cmdDeleteItemProfile = new System.Data.SqlClient.SqlCommand();
			// 
			// m_cn
			// 
			this.m_cn.ConnectionString = "Data Source=dbserver.example\\SQL2008;Initial Catalog=WAMV17;User ID=sa";
			this.m_cn.FireInfoMessageEventOnUserErrors = false;
			// 
			// cmdSelectItemProfile
			// 
			this.cmdSelectItemProfile.CommandText = resources.GetString("cmdSelectItemProfile.CommandText");
			this.cmdSelectItemProfile.Connection = this.m_cn;
			this.cmdSelectItemProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                        new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
			// 
			// cmdUpdateItemProfile
			// 
			this.cmdUpdateItemProfile.CommandText = resources.GetString("cmdUpdateItemProfile.CommandText");
			this.cmdUpdateItemProfile.Connection = this.m_cn;
			this.cmdUpdateItemProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                      new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 20, "Code"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 30, "Description"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@SeqNoInMatrix", System.Data.SqlDbType.Bit, 1, "SeqNoInMatrix"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@UseAttributes", System.Data.SqlDbType.Bit, 1, "UseAttributes"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@UserFields", System.Data.SqlDbType.Bit, 1, "UserFields"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@CreateMode", System.Data.SqlDbType.SmallInt, 2, "CreateMode"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@CreateQty", System.Data.SqlDbType.SmallInt, 2, "CreateQty"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@MatrixTitleID1", System.Data.SqlDbType.Int, 4, "MatrixTitleID1"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@MatrixTitleID2", System.Data.SqlDbType.Int, 4, "MatrixTitleID2"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@MatrixTitleID3", System.Data.SqlDbType.Int, 4, "MatrixTitleID3"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@ItemLookupCodeMask", System.Data.SqlDbType.NVarChar, 50, "ItemLookupCodeMask"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@DescriptionMask", System.Data.SqlDbType.NVarChar, 50, "DescriptionMask"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@ExtendedDescriptionMask", System.Data.SqlDbType.NVarChar, 50, "ExtendedDescriptionMask"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@BinLocationMask", System.Data.SqlDbType.NVarChar, 50, "BinLocationMask"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@SubDescription1Mask", System.Data.SqlDbType.NVarChar, 50, "SubDescription1Mask"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@SubDescription2Mask", System.Data.SqlDbType.NVarChar, 50, "SubDescription2Mask"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@SubDescription3Mask", System.Data.SqlDbType.NVarChar, 50, "SubDescription3Mask"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@LinkedLookupCodeMask", System.Data.SqlDbType.NVarChar, 50, "LinkedLookupCodeMask"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@LinkedDescriptionMask", System.Data.SqlDbType.NVarChar, 50, "LinkedDescriptionMask"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@FormulaOrder", System.Data.SqlDbType.NVarChar, 50, "FormulaOrder"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@CostFormula", System.Data.SqlDbType.NVarChar, 50, "CostFormula"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@ReplacementCostFormula", System.Data.SqlDbType.NVarChar, 50, "ReplacementCostFormula"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@PriceFormula", System.Data.SqlDbType.NVarChar, 50, "PriceFormula"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@PriceAFormula", System.Data.SqlDbType.NVarChar, 50, "PriceAFormula"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@PriceBFormula", System.Data.SqlDbType.NVarChar, 50, "PriceBFormula"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@PriceCFormula", System.Data.SqlDbType.NVarChar, 50, "PriceCFormula"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@ItemTaxID", System.Data.SqlDbType.Int, 4, "ItemTaxID"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@ItemBarcodeFormat", System.Data.SqlDbType.SmallInt, 2, "ItemBarcodeFormat"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@SupplierTaxRate", System.Data.SqlDbType.Float, 8, "SupplierTaxRate"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
			// 
			// cmdInsertItemProfile
			// 
			this.cmdInsertItemProfile.CommandText = resources.GetString("cmdInsertItemProfile.CommandText");
			this.cmdInsertItemProfile.Connection = this.m_cn;
			this.cmdInsertItemProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                      new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 20, "Code"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 30, "Description"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@SeqNoInMatrix", System.Data.SqlDbType.Bit, 1, "SeqNoInMatrix"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@UseAttributes", System.Data.SqlDbType.Bit, 1, "UseAttributes"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@UserFields", System.Data.SqlDbType.Bit, 1, "UserFields"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@CreateMode", System.Data.SqlDbType.SmallInt, 2, "CreateMode"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@CreateQty", System.Data.SqlDbType.SmallInt, 2, "CreateQty"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@MatrixTitleID1", System.Data.SqlDbType.Int, 4, "MatrixTitleID1"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@MatrixTitleID2", System.Data.SqlDbType.Int, 4, "MatrixTitleID2"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@MatrixTitleID3", System.Data.SqlDbType.Int, 4, "MatrixTitleID3"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@ItemLookupCodeMask", System.Data.SqlDbType.NVarChar, 50, "ItemLookupCodeMask"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@DescriptionMask", System.Data.SqlDbType.NVarChar, 50, "DescriptionMask"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@ExtendedDescriptionMask", System.Data.SqlDbType.NVarChar, 50, "ExtendedDescriptionMask"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@BinLocationMask", System.Data.SqlDbType.NVarChar, 50, "BinLocationMask"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@SubDescription1Mask", System.Data.SqlDbType.NVarChar, 50, "SubDescription1Mask"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@SubDescription2Mask", System.Data.SqlDbType.NVarChar, 50, "SubDescription2Mask"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@SubDescription3Mask", System.Data.SqlDbType.NVarChar, 50, "SubDescription3Mask"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@LinkedLookupCodeMask", System.Data.SqlDbType.NVarChar, 50, "LinkedLookupCodeMask"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@LinkedDescriptionMask", System.Data.SqlDbType.NVarChar, 50, "LinkedDescriptionMask"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@FormulaOrder", System.Data.SqlDbType.NVarChar, 50, "FormulaOrder"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@CostFormula", System.Data.SqlDbType.NVarChar, 50, "CostFormula"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@ReplacementCostFormula", System.Data.SqlDbType.NVarChar, 50, "ReplacementCostFormula"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@PriceFormula", System.Data.SqlDbType.NVarChar, 50, "PriceFormula"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@PriceAFormula", System.Data.SqlDbType.NVarChar, 50, "PriceAFormula"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@PriceBFormula", System.Data.SqlDbType.NVarChar, 50, "PriceBFormula"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@PriceCFormula", System.Data.SqlDbType.NVarChar, 50, "PriceCFormula"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@ItemTaxID", System.Data.SqlDbType.Int, 4, "ItemTaxID"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@ItemBarcodeFormat", System.Data.SqlDbType.SmallInt, 2, "ItemBarcodeFormat"),
                                                                                                      new System.Data.SqlClient.SqlParameter("@SupplierTaxRate", System.Data.SqlDbType.Float, 8, "SupplierTaxRate")});
			// 
			// cmdGetItemProfile
			// 
			this.cmdGetItemProfile.CommandText = resources.GetString("getItemProfile.CommandText");
			this.cmdGetItemProfile.Connection = this.m_cn;
			// 
			// cmdTitleDisplay
			// 
			this.cmdTitleDisplay.CommandText = "SELECT        ID, Title\r\nFROM            ICW_Dimension";
			this.cmdTitleDisplay.Connection = this.m_cn;
			// 
			// cmdDeleteItemProfile
			// 
			this.cmdDeleteItemProfile.CommandText = "DELETE FROM ICW_Profile\r\nWHERE        (ID = @ID)";
			this.cmdDeleteItemProfile.Connection = this.m_cn;
			this.cmdDeleteItemProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                       new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
		}
		#endregion
		
		/// <summary>
		/// Disposes the designer container only when it exists and disposal is explicit, then lets
		/// Component finish its own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose (disposing);
		}

	}
}
