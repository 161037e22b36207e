/*
 * Reads and writes rows of the ICW_Dimension and ICW_DimDetail tables through a fixed set of
 * SqlCommand objects that InitializeComponent builds once. The same commands are reused on every
 * call, so each public method first rebinds the command's Connection (and Transaction for writes)
 * and its parameter values before running it. The select methods fill a new DataSet through a
 * SqlDataAdapter using the caller's connection. The insert, update and delete methods run inside
 * the caller's SqlTransaction and return either a new identity or an affected-row count. The
 * filtered selects add a WHERE clause to the shared command text for one call and restore it
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace MELDADEX.RMSPOP.DB
{
        public class CommandMatrixDimension : System.ComponentModel.Component
        {
                #region Constructors and Destructors

                /// <summary>
                /// Builds every command and its parameters; without a container, disposal is left
                /// to the caller.
                /// </summary>
                public CommandMatrixDimension()
                {
                        this.InitializeComponent();
                }

                /// <summary>
                /// Registers the component with the designer's container so that disposing the
                /// container also disposes this instance.
                /// </summary>
                public CommandMatrixDimension(System.ComponentModel.IContainer container)
                {
                        ///
                        /// Required for Windows.Forms Class Composition Designer support
                        ///
                        container.Add(this);

                        this.InitializeComponent();
                }

                #endregion

                #region Methods and Functions

                /// <summary>
                /// Passing 0 selects every dimension: the clause becomes "ID &lt;&gt; 0". Any other
                /// value narrows the result, so an ID of 5 yields at most the single row 5. The
                /// rows land in the DataSet's first table, which Fill names "Table".
                /// </summary>
                public DataSet SelectDimension(SqlConnection con, int ID)
                {
                        DataSet ds = new DataSet();
                        this.cmdSelectMatrixDimensionByFilter.Connection = con;
                        // The command object lives for the whole instance, so its base text must
                        // be saved. Without the restore below, a second call would append a second
                        // WHERE clause and produce invalid SQL.
                        string cmdTextBackup = this.cmdSelectMatrixDimensionByFilter.CommandText;
                        this.cmdSelectMatrixDimensionByFilter.Parameters["@ID"].Value = ID;
                        if (ID != 0)
                        {
                                this.cmdSelectMatrixDimensionByFilter.CommandText += " Where ID = @ID";

                        }
                        else
                        {
                                this.cmdSelectMatrixDimensionByFilter.CommandText += " Where ID <> @ID";
                        }

                        SqlDataAdapter da = new SqlDataAdapter(this.cmdSelectMatrixDimensionByFilter);
                        try
                        {
                                da.Fill(ds);
                        }
                        finally
                        {
                                // This runs in finally so that a failed Fill still leaves the base
                                // text intact for the next call.
                                this.cmdSelectMatrixDimensionByFilter.CommandText = cmdTextBackup;
                        }
                        return ds;
                }

                /// <summary>
                /// The query text comes from the class resources and is never changed, so unlike
                /// the filtered selects no backup or restore is needed.
                /// </summary>
                public DataSet SelectDimDetailByID(SqlConnection con, int ID)
                {
                        DataSet ds = new DataSet();
                        this.cmdSelectDimDimensionByID.Connection = con;
                        this.cmdSelectDimDimensionByID.Parameters["@ID"].Value = ID;
                        SqlDataAdapter da = new SqlDataAdapter(this.cmdSelectDimDimensionByID);
                        da.Fill(ds);
                        return ds;
                }

                /// <summary>
                /// Uses the same zero-means-all pattern, applied to DimID: 0 returns every detail
                /// row, and 3 returns only the details of dimension 3.
                /// </summary>
                public DataSet SelectDimDetail(SqlConnection con, int ID)
                {
                        DataSet ds = new DataSet();
                        this.cmdSelectDimDetailByFilter.Connection = con;
                        string cmdTextBackup = this.cmdSelectDimDetailByFilter.CommandText;
                        this.cmdSelectDimDetailByFilter.Parameters["@ID"].Value = ID;

                        if (ID != 0)
                        {
                                this.cmdSelectDimDetailByFilter.CommandText += " WHERE DimID = @ID";

                        }
                        else
                        {
                                this.cmdSelectDimDetailByFilter.CommandText += " WHERE DimID <> @ID";

                        }
                        SqlDataAdapter da = new SqlDataAdapter(this.cmdSelectDimDetailByFilter);
                        try
                        {
                                da.Fill(ds);
                        }
                        finally
                        {
                                this.cmdSelectDimDetailByFilter.CommandText = cmdTextBackup;
                        }
                        return ds;
                }

                /// <summary>
                /// The Hashtable must hold the keys HQID, Title and Type. The command is bound to
                /// the transaction's own connection so the insert and the identity read run in the
                /// same scope.
                /// </summary>
                public int InsertMDimesion(SqlTransaction tran, System.Collections.Hashtable hsMDim)
                {
                        this.cmdInsertMatrixDimension.Connection = tran.Connection;
                        this.cmdInsertMatrixDimension.Transaction = tran;
                        this.cmdInsertMatrixDimension.Parameters["@HQID"].Value = hsMDim["HQID"];
                        this.cmdInsertMatrixDimension.Parameters["@Title"].Value = hsMDim["Title"];
                        this.cmdInsertMatrixDimension.Parameters["@Type"].Value = hsMDim["Type"];

                        // SCOPE_IDENTITY returns a numeric value, so it is converted first; for
                        // example, a decimal 42 becomes the int 42 returned as the new row's ID.
                        object scalarResult = System.Convert.ToInt32(this.cmdInsertMatrixDimension.ExecuteScalar());
                        int paramID = (int)scalarResult;
                        return paramID;

                }

                /// <summary>
                /// Expects the keys DimID, Code, Detail, Sequence and Description. It returns the
                /// first value the resource-defined insert statement selects, converted to int.
                /// </summary>
                public int InsertDimDetail(SqlTransaction tran, System.Collections.Hashtable hsDimDetail)
                {
                        this.cmdInsertDimDetail.Connection = tran.Connection;
                        this.cmdInsertDimDetail.Transaction = tran;
                        this.cmdInsertDimDetail.Parameters["@DimID"].Value = hsDimDetail["DimID"];
                        this.cmdInsertDimDetail.Parameters["@Code"].Value = hsDimDetail["Code"];
                        this.cmdInsertDimDetail.Parameters["@Detail"].Value = hsDimDetail["Detail"];
                        this.cmdInsertDimDetail.Parameters["@Sequence"].Value = hsDimDetail["Sequence"];
                        this.cmdInsertDimDetail.Parameters["@Description"].Value = hsDimDetail["Description"];

                        object scalarResult = System.Convert.ToInt32(this.cmdInsertDimDetail.ExecuteScalar());
                        int paramID = (int)scalarResult;
                        return paramID;
                }

                /// <summary>
                /// Updates by the key in hsMDim["ID"]. It returns the number of rows changed, which
                /// is 0 when no row has that ID.
                /// </summary>
                public int UpdateMatrixDimension(SqlTransaction tran, System.Collections.Hashtable hsMDim)
                {
                        this.cmdUpdateMatrixDimension.Connection = tran.Connection;
                        this.cmdUpdateMatrixDimension.Transaction = tran;
                        this.cmdUpdateMatrixDimension.Parameters["@ID"].Value = hsMDim["ID"];
                        this.cmdUpdateMatrixDimension.Parameters["@HQID"].Value = hsMDim["HQID"];
                        this.cmdUpdateMatrixDimension.Parameters["@Title"].Value = hsMDim["Title"];
                        this.cmdUpdateMatrixDimension.Parameters["@Type"].Value = hsMDim["Type"];
                        // rowAffected only holds the most recent count. Each method reads it back
                        // straight away, so its value between calls has no meaning.
                        this.rowAffected = this.cmdUpdateMatrixDimension.ExecuteNonQuery();

                        int returnRowAffected = this.rowAffected;
                        return returnRowAffected;
                }

                /// <summary>
                /// Rewrites every column of one detail row, chosen by hsDimDetail["ID"]. The DimID
                /// value may move the row to another dimension.
                /// </summary>
                public int UpdateDimDetail(SqlTransaction tran, System.Collections.Hashtable hsDimDetail)
                {
                        this.cmdUpdateDimDetail.Connection = tran.Connection;
                        this.cmdUpdateDimDetail.Transaction = tran;
                        this.cmdUpdateDimDetail.Parameters["@ID"].Value = hsDimDetail["ID"];
                        this.cmdUpdateDimDetail.Parameters["@DimID"].Value = hsDimDetail["DimID"];
                        this.cmdUpdateDimDetail.Parameters["@Code"].Value = hsDimDetail["Code"];
                        this.cmdUpdateDimDetail.Parameters["@Detail"].Value = hsDimDetail["Detail"];
                        this.cmdUpdateDimDetail.Parameters["@Sequence"].Value = hsDimDetail["Sequence"];
                        this.cmdUpdateDimDetail.Parameters["@Description"].Value = hsDimDetail["Description"];
                        this.rowAffected = this.cmdUpdateDimDetail.ExecuteNonQuery();

                        int returnRowAffected = this.rowAffected;
                        return returnRowAffected;
                }

                /// <summary>
                /// The SQL also requires ID &lt;&gt; 1, so a request to delete dimension 1 removes
                /// nothing and returns 0. Detail rows in ICW_DimDetail are not touched;
                /// DeleteAllDimDetail removes them by DimID.
                /// </summary>
                public int DeleteMDimension(SqlTransaction tran, int ID)
                {
                        this.cmdDeleteMatrixDimension.Connection = tran.Connection;
                        this.cmdDeleteMatrixDimension.Transaction = tran;
                        this.cmdDeleteMatrixDimension.Parameters["@ID"].Value = ID;
                        this.rowAffected = this.cmdDeleteMatrixDimension.ExecuteNonQuery();

                        int returnRowAffected = this.rowAffected;
                        return returnRowAffected;
                }

                /// <summary>
                /// Removes one detail row by its own ID and returns 0 or 1.
                /// </summary>
                public int DeleteDimDetail(SqlTransaction tran, int ID)
                {
                        this.cmdDeleteDimDetail.Connection = tran.Connection;
                        this.cmdDeleteDimDetail.Transaction = tran;
                        this.cmdDeleteDimDetail.Parameters["@ID"].Value = ID;
                        this.rowAffected = this.cmdDeleteDimDetail.ExecuteNonQuery();

                        int returnRowAffected = this.rowAffected;
                        return returnRowAffected;
                }

                /// <summary>
                /// Removes every detail row that belongs to the given dimension and returns how
                /// many were deleted.
                /// </summary>
                public int DeleteAllDimDetail(SqlTransaction tran, int DimID)
                {
                        this.cmdDeleteAllDimDetail.Connection = tran.Connection;
                        this.cmdDeleteAllDimDetail.Transaction = tran;
                        this.cmdDeleteAllDimDetail.Parameters["@DimID"].Value = DimID;
                        this.rowAffected = this.cmdDeleteAllDimDetail.ExecuteNonQuery();

                        int returnRowAffected = this.rowAffected;
                        return returnRowAffected;
                }
                #endregion

                #region Component Designer generated code
                /// <summary>
                /// Required designer variable.
                /// </summary>
                private System.Data.SqlClient.SqlCommand cmdSelectMatrixDimensionByFilter;

                /// <summary>
                /// This is only the default connection given to each command at construction. Every
                /// public method overwrites Connection with the caller's connection before
                /// executing.
                /// </summary>
                private System.Data.SqlClient.SqlConnection conMELDADEX;

                private System.Data.SqlClient.SqlCommand cmdInsertMatrixDimension;

                private System.Data.SqlClient.SqlCommand cmdDeleteMatrixDimension;

                private System.Data.SqlClient.SqlCommand cmdSelectDimDetailByFilter;

                private System.Data.SqlClient.SqlCommand cmdUpdateMatrixDimension;

                private System.Data.SqlClient.SqlCommand cmdInsertDimDetail;

                private System.Data.SqlClient.SqlCommand cmdUpdateDimDetail;

                private System.Data.SqlClient.SqlCommand cmdDeleteDimDetail;

                private System.Data.SqlClient.SqlCommand cmdDeleteAllDimDetail;

                private System.Data.SqlClient.SqlCommand cmdSelectDimDimensionByID;

                private int rowAffected = 0;

                /// <summary>
                /// Stays null unless designer-added components are placed here, which is why
                /// Dispose checks it.
                /// </summary>
                private System.ComponentModel.IContainer components = null;

                /// <summary>
                /// clean up any resources being used.
                /// </summary>
                protected override void Dispose(bool disposing)
                {
                        // The contained components are released only on an explicit dispose, not
                        // during finalization.
                        if (disposing && components != null)
                        {
                                components.Dispose();
                        }
                        base.Dispose(disposing);
                }

                #region Private Methods

                /// <summary>
                /// Creates the ten commands with their texts and typed parameters. Two of the texts
                /// are loaded from the class resources through ComponentResourceManager. The
                /// Original source version on the key parameters matters only when a data adapter
                /// maps them, since the public methods set the values directly.
                /// </summary>
                private void InitializeComponent()
                {
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandMatrixDimension));
                        this.cmdSelectMatrixDimensionByFilter = new System.Data.SqlClient.SqlCommand();
                        this.conMELDADEX = new System.Data.SqlClient.SqlConnection();
                        this.cmdInsertMatrixDimension = new System.Data.SqlClient.SqlCommand();
                        this.cmdDeleteMatrixDimension = new System.Data.SqlClient.SqlCommand();
                        this.cmdSelectDimDetailByFilter = new System.Data.SqlClient.SqlCommand();
                        this.cmdUpdateMatrixDimension = new System.Data.SqlClient.SqlCommand();
                        this.cmdInsertDimDetail = new System.Data.SqlClient.SqlCommand();
                        this.cmdUpdateDimDetail = new System.Data.SqlClient.SqlCommand();
                        this.cmdDeleteDimDetail = new System.Data.SqlClient.SqlCommand();
                        this.cmdDeleteAllDimDetail = new System.Data.SqlClient.SqlCommand();
                        this.cmdSelectDimDimensionByID = new System.Data.SqlClient.SqlCommand();
                        // 
                        // cmdSelectMatrixDimensionByFilter  
                        // 
                        this.cmdSelectMatrixDimensionByFilter.CommandText = "SELECT        ID, Title, Type, CASE Type WHEN 0 THEN '' WHEN 1 THEN '' WHEN 2 THEN 'A' END AS DisType\r\nFROM            ICW_Dimension";
                        this.cmdSelectMatrixDimensionByFilter.Connection = this.conMELDADEX;
                        this.cmdSelectMatrixDimensionByFilter.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.NVarChar) });
                        // 
                        // conMELDADEX
                        // 
                        this.conMELDADEX.ConnectionString = "Data Source=dbserver.example\\SQL2008;Initial Catalog=WAMV17;User ID=sa;Password=<password>";
                        this.conMELDADEX.FireInfoMessageEventOnUserErrors = false;
                        // 
                        // cmdInsertMatrixDimension
                        // 
                        this.cmdInsertMatrixDimension.CommandText = "INSERT INTO ICW_Dimension\r\n                         (Title, Type, HQID)\r\nVALUES        (@Title,@Type,@HQID);  \r\nSELECT     SCOPE_IDENTITY();     \r\n";
                        this.cmdInsertMatrixDimension.Connection = this.conMELDADEX;
                        this.cmdInsertMatrixDimension.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@Title", System.Data.SqlDbType.NVarChar, 20, "Title"), new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.Int, 4, "Type"), new System.Data.SqlClient.SqlParameter("@HQID", System.Data.SqlDbType.Int, 4, "HQID") });
                        // 
                        // cmdDeleteMatrixDimension
                        // 
                        this.cmdDeleteMatrixDimension.CommandText = "DELETE FROM ICW_Dimension\r\nWHERE        (ID <> 1) AND (ID = @ID)";
                        this.cmdDeleteMatrixDimension.Connection = this.conMELDADEX;
                        this.cmdDeleteMatrixDimension.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
                        // 
                        // cmdSelectDimDetailByFilter
                        // 
                        this.cmdSelectDimDetailByFilter.CommandText = "SELECT        ID, DimID, Detail, Sequence, Code, Description\r\nFROM            ICW_DimDetail";
                        this.cmdSelectDimDetailByFilter.Connection = this.conMELDADEX;
                        this.cmdSelectDimDetailByFilter.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.NVarChar) });
                        // 
                        // cmdUpdateMatrixDimension
                        // 
                        this.cmdUpdateMatrixDimension.CommandText = "UPDATE       ICW_Dimension\r\nSET                Title = @Title, Type = @Type, HQID = @HQID\r\nWHERE        (ID = @ID)";
                        this.cmdUpdateMatrixDimension.Connection = this.conMELDADEX;
                        this.cmdUpdateMatrixDimension.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Title", System.Data.SqlDbType.NVarChar, 20, "Title"),
            new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.Int, 4, "Type"),
            new System.Data.SqlClient.SqlParameter("@HQID", System.Data.SqlDbType.Int, 4, "HQID"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
                        // 
                        // cmdInsertDimDetail
                        // 
                        this.cmdInsertDimDetail.CommandText = resources.GetString("cmdInsertDimDetail.CommandText");
                        this.cmdInsertDimDetail.Connection = this.conMELDADEX;
                        this.cmdInsertDimDetail.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@DimID", System.Data.SqlDbType.Int, 4, "DimID"), new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 10, "Code"), new System.Data.SqlClient.SqlParameter("@Detail", System.Data.SqlDbType.NVarChar, 30, "Detail"), new System.Data.SqlClient.SqlParameter("@Sequence", System.Data.SqlDbType.Int, 4, "Sequence"), new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 30, "Description") });
                        // 
                        // cmdUpdateDimDetail
                        // 
                        this.cmdUpdateDimDetail.CommandText = "UPDATE       ICW_DimDetail\r\nSET                DimID = @DimID, Code = @Code, Detail = @Detail, Sequence = @Sequence, Description = @Description\r\nWHERE        (ID = @ID)";
                        this.cmdUpdateDimDetail.Connection = this.conMELDADEX;
                        this.cmdUpdateDimDetail.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@DimID", System.Data.SqlDbType.Int, 4, "DimID"),
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 10, "Code"),
            new System.Data.SqlClient.SqlParameter("@Detail", System.Data.SqlDbType.NVarChar, 30, "Detail"),
            new System.Data.SqlClient.SqlParameter("@Sequence", System.Data.SqlDbType.Int, 4, "Sequence"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 30, "Description"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
                        // 
                        // cmdDeleteDimDetail
                        // 
                        this.cmdDeleteDimDetail.CommandText = "DELETE FROM ICW_DimDetail\r\nWHERE        (ID = @ID)";
                        this.cmdDeleteDimDetail.Connection = this.conMELDADEX;
                        this.cmdDeleteDimDetail.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
                        // 
                        // cmdDeleteAllDimDetail
                        // 
                        this.cmdDeleteAllDimDetail.CommandText = "DELETE FROM ICW_DimDetail\r\nWHERE        (DimID = @DimID)";
                        this.cmdDeleteAllDimDetail.Connection = this.conMELDADEX;
                        this.cmdDeleteAllDimDetail.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@DimID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DimID", System.Data.DataRowVersion.Original, null)});
                        // 
                        // cmdSelectDimDimensionByID
                        // 
                        this.cmdSelectDimDimensionByID.CommandText = resources.GetString("cmdSelectDimDimensionByID.CommandText");
                        this.cmdSelectDimDimensionByID.Connection = this.conMELDADEX;
                        this.cmdSelectDimDimensionByID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID") });

                }
                #endregion
                #endregion
        }
}
