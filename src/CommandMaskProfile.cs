/*
 * Reads and writes mask profiles in GARROTIA_MaskProfile. InitializeComponent builds the commands
 * once; each public method then points one of them at the caller's connection or transaction,
 * copies its arguments into the parameters and runs it. Reads fill a new DataSet, the duplicate
 * check reports whether another live row uses a code, and writes return an affected-row count or,
 * for an insert, a scalar. Deletion sets Deleted = 1 rather than removing rows, and both the
 * duplicate check and the default reset skip such rows.
 */
namespace MELDADEX.RMSPOP.DB
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Holds one SqlCommand per operation on GARROTIA_MaskProfile. Each call rebinds the connection
    /// and parameter values on these shared commands, so one instance must not serve two calls at
    /// once.
    /// </summary>
    public class CommandMaskProfile : Component
    {
        private IContainer components = null;
        /// <summary>
        /// Row count from the most recent UpdateDefaultMask, UpdateMaskProfile or DeleteMaskProfile
        /// call. Each of those methods overwrites it and also returns it.
        /// </summary>
        private int iNoOfRecs = 0;
        /// <summary>
        /// Connection given to every command at build time. Each public method replaces it with the
        /// caller's connection before running.
        /// </summary>
        private SqlConnection sqlConnection1;
        private SqlCommand sqlCmdSelectProfileFromID;
        private SqlCommand sqlCmdUpdateMaskProfile;
        private SqlCommand sqlCmdInsertMaskProfile;
        private SqlCommand sqlCmdSelectDuplicateCode;
        private SqlCommand sqlCmdDeleteMaskProfile;
        private SqlCommand sqlCmdUpdateDefaultMask;
        private SqlCommand sqlCmdSelectDefaultProfile;

        public CommandMaskProfile()
        {
            this.InitializeComponent();
        }

        public CommandMaskProfile(IContainer container)
        {
            // Adding to the container lets the container dispose this component along with its
            // other members.
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// SqlDataAdapter.Fill opens a closed connection and closes it again, so con may be open or
        /// closed here. An ID with no row yields a DataSet whose table has no rows, not null.
        /// </summary>
        public DataSet SelectMaskProfileFromID(SqlConnection con, int ID)
        {
            DataSet dsProfile = new DataSet();
            this.sqlCmdSelectProfileFromID.Connection = con;
            this.sqlCmdSelectProfileFromID.Parameters["@ID"].Value = ID;
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(this.sqlCmdSelectProfileFromID);
            sqlDataAdapter.Fill(dsProfile);
            return dsProfile;
        }

        /// <summary>
        /// Same pattern as SelectMaskProfileFromID, filtered by CreateMode. The query text is
        /// loaded from resources.
        /// </summary>
        public DataSet SelectDefaultProfile(SqlConnection con, short CreateMode)
        {
            DataSet dsDefault = new DataSet();
            this.sqlCmdSelectDefaultProfile.Connection = con;
            this.sqlCmdSelectDefaultProfile.Parameters["@CreateMode"].Value = CreateMode;

            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(this.sqlCmdSelectDefaultProfile);
            sqlDataAdapter.Fill(dsDefault);
            return dsDefault;
        }

        /// <summary>
        /// tran must not be null, since its Connection is read first. A key missing from hsMask
        /// gives a null parameter value, which ADO.NET does not send as SQL NULL, so callers should
        /// store DBNull.Value instead. The barcode value is read under the key "ItembarcodeFormat"
        /// with a lowercase b, and Hashtable keys are case-sensitive.
        /// </summary>
        public int InsertMaskProfile(SqlTransaction tran, Hashtable hsMask)
        {
            int intTranRowID = 0;
            this.sqlCmdInsertMaskProfile.Connection = tran.Connection;
            this.sqlCmdInsertMaskProfile.Transaction = tran;
            this.sqlCmdInsertMaskProfile.Parameters["@Code"].Value = hsMask["Code"];
            this.sqlCmdInsertMaskProfile.Parameters["@Description"].Value = hsMask["Description"];
            this.sqlCmdInsertMaskProfile.Parameters["@CreateMode"].Value = hsMask["CreateMode"];
            this.sqlCmdInsertMaskProfile.Parameters["@MatrixDimension1"].Value = hsMask["MatrixDimension1"];
            this.sqlCmdInsertMaskProfile.Parameters["@MatrixDimension2"].Value = hsMask["MatrixDimension2"];
            this.sqlCmdInsertMaskProfile.Parameters["@MatrixDimension3"].Value = hsMask["MatrixDimension3"];
            this.sqlCmdInsertMaskProfile.Parameters["@ItemLookupCodeMask"].Value = hsMask["ItemLookupCodeMask"];
            this.sqlCmdInsertMaskProfile.Parameters["@DescriptionMask"].Value = hsMask["DescriptionMask"];
            this.sqlCmdInsertMaskProfile.Parameters["@BinLocationMask"].Value = hsMask["BinLocationMask"];
            this.sqlCmdInsertMaskProfile.Parameters["@ExtendedDescriptionMask"].Value = hsMask["ExtendedDescriptionMask"];
            this.sqlCmdInsertMaskProfile.Parameters["@SubDescription1Mask"].Value = hsMask["SubDescription1Mask"];
            this.sqlCmdInsertMaskProfile.Parameters["@SubDescription2Mask"].Value = hsMask["SubDescription2Mask"];
            this.sqlCmdInsertMaskProfile.Parameters["@SubDescription3Mask"].Value = hsMask["SubDescription3Mask"];
            this.sqlCmdInsertMaskProfile.Parameters["@MatrixLookupCodeMask"].Value = hsMask["MatrixLookupCodeMask"];
            this.sqlCmdInsertMaskProfile.Parameters["@MatrixDescriptionMask"].Value = hsMask["MatrixDescriptionMask"];
            this.sqlCmdInsertMaskProfile.Parameters["@ItemTaxID"].Value = hsMask["ItemTaxID"];
            this.sqlCmdInsertMaskProfile.Parameters["@ItemBarcodeFormat"].Value = hsMask["ItembarcodeFormat"];
            this.sqlCmdInsertMaskProfile.Parameters["@IsDefault"].Value = hsMask["IsDefault"];
            // Converts the first column of the first returned row to int. When no row comes back,
            // ExecuteScalar gives null and Convert.ToInt32 turns it into 0. A DBNull value throws
            // instead.
            object objTranRowID = Convert.ToInt32(this.sqlCmdInsertMaskProfile.ExecuteScalar());
            intTranRowID = (int)objTranRowID;
            return intTranRowID;
        }

        /// <summary>
        /// Clears IsDefault on every live profile with this CreateMode and returns how many rows
        /// changed. The WHERE clause excludes no ID, so running it after saving a profile with
        /// IsDefault set would clear that profile too. Within one transaction it belongs before the
        /// insert or update.
        /// </summary>
        public int UpdateDefaultMask(SqlTransaction tran, short CreateMode)
        {
            this.sqlCmdUpdateDefaultMask.Connection = tran.Connection;
            this.sqlCmdUpdateDefaultMask.Transaction = tran;
            this.sqlCmdUpdateDefaultMask.Parameters["@CreateMode"].Value = CreateMode;
            this.iNoOfRecs = this.sqlCmdUpdateDefaultMask.ExecuteNonQuery();
            return this.iNoOfRecs;
        }

        /// <summary>
        /// Takes the same hsMask keys as InsertMaskProfile plus "ID". ID is bound by its Value
        /// here, so its Original row-version setting has no effect. Returns the affected-row count
        /// reported by the update.
        /// </summary>
        public int UpdateMaskProfile(SqlTransaction tran, Hashtable hsMask)
        {
            this.sqlCmdUpdateMaskProfile.Connection = tran.Connection;
            this.sqlCmdUpdateMaskProfile.Transaction = tran;
            this.sqlCmdUpdateMaskProfile.Parameters["@ID"].Value = hsMask["ID"];
            this.sqlCmdUpdateMaskProfile.Parameters["@Code"].Value = hsMask["Code"];
            this.sqlCmdUpdateMaskProfile.Parameters["@Description"].Value = hsMask["Description"];
            this.sqlCmdUpdateMaskProfile.Parameters["@CreateMode"].Value = hsMask["CreateMode"];
            this.sqlCmdUpdateMaskProfile.Parameters["@MatrixDimension1"].Value = hsMask["MatrixDimension1"];
            this.sqlCmdUpdateMaskProfile.Parameters["@MatrixDimension2"].Value = hsMask["MatrixDimension2"];
            this.sqlCmdUpdateMaskProfile.Parameters["@MatrixDimension3"].Value = hsMask["MatrixDimension3"];
            this.sqlCmdUpdateMaskProfile.Parameters["@ItemLookupCodeMask"].Value = hsMask["ItemLookupCodeMask"];
            this.sqlCmdUpdateMaskProfile.Parameters["@DescriptionMask"].Value = hsMask["DescriptionMask"];
            this.sqlCmdUpdateMaskProfile.Parameters["@BinLocationMask"].Value = hsMask["BinLocationMask"];
            this.sqlCmdUpdateMaskProfile.Parameters["@ExtendedDescriptionMask"].Value = hsMask["ExtendedDescriptionMask"];
            this.sqlCmdUpdateMaskProfile.Parameters["@SubDescription1Mask"].Value = hsMask["SubDescription1Mask"];
            this.sqlCmdUpdateMaskProfile.Parameters["@SubDescription2Mask"].Value = hsMask["SubDescription2Mask"];
            this.sqlCmdUpdateMaskProfile.Parameters["@SubDescription3Mask"].Value = hsMask["SubDescription3Mask"];
            this.sqlCmdUpdateMaskProfile.Parameters["@MatrixLookupCodeMask"].Value = hsMask["MatrixLookupCodeMask"];
            this.sqlCmdUpdateMaskProfile.Parameters["@MatrixDescriptionMask"].Value = hsMask["MatrixDescriptionMask"];
            this.sqlCmdUpdateMaskProfile.Parameters["@ItemTaxID"].Value = hsMask["ItemTaxID"];
            this.sqlCmdUpdateMaskProfile.Parameters["@ItemBarcodeFormat"].Value = hsMask["ItembarcodeFormat"];
            this.sqlCmdUpdateMaskProfile.Parameters["@IsDefault"].Value = hsMask["IsDefault"];
            this.iNoOfRecs = this.sqlCmdUpdateMaskProfile.ExecuteNonQuery();
            return this.iNoOfRecs;
        }

        /// <summary>
        /// True when a live row has this Code under a different ID. Example: if row 5 has Code "A",
        /// then (5, "A") gives false because row 5 itself is excluded, while (7, "A") gives true.
        /// ExecuteReader does not open the connection, so con must already be open.
        /// </summary>
        public bool SelectDuplicateCode(SqlConnection con, int ID, string Code)
        {
            bool ExistCode = false;
            this.sqlCmdSelectDuplicateCode.Connection = con;
            this.sqlCmdSelectDuplicateCode.Parameters["@ID"].Value = ID;
            this.sqlCmdSelectDuplicateCode.Parameters["@Code"].Value = Code;
            SqlDataReader sqlDataReaderProfile = this.sqlCmdSelectDuplicateCode.ExecuteReader();
            if (sqlDataReaderProfile.HasRows)
            {
                sqlDataReaderProfile.Read();
                ExistCode = true;
            }
            sqlDataReaderProfile.Close();
            return ExistCode;
        }

        /// <summary>
        /// Soft delete: sets Deleted and LastUpdated and returns 0 when no row has this ID. The
        /// command runs outside any transaction, on an open connection.
        /// </summary>
        public int DeleteMaskProfile(SqlConnection con, int ID)
        {
            this.sqlCmdDeleteMaskProfile.Connection = con;
            this.sqlCmdDeleteMaskProfile.Parameters["@ID"].Value = ID;
            this.iNoOfRecs = this.sqlCmdDeleteMaskProfile.ExecuteNonQuery();
            return this.iNoOfRecs;
        }

        /// <summary>
        /// Follows the standard Component dispose pattern.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The select-by-ID, update, insert and select-default statements come from the resource
        /// file; the other three are inline. Parameter sizes bound the values: Code 20 characters,
        /// Description 30, and each mask 50.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandMaskProfile));
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlCmdSelectProfileFromID = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdUpdateMaskProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdInsertMaskProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdSelectDuplicateCode = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdDeleteMaskProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdUpdateDefaultMask = new System.Data.SqlClient.SqlCommand();
            this.sqlCmdSelectDefaultProfile = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1.ConnectionString = "Data Source=sqlhost.example;Initial Catalog=Opt;Persist Security Info=True;User ID=sa;P" +
                "assword=<password>";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            this.sqlCmdSelectProfileFromID.CommandText = resources.GetString("cmdSelectProfileFromID.CommandText");
            this.sqlCmdSelectProfileFromID.Connection = this.sqlConnection1;
            this.sqlCmdSelectProfileFromID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            this.sqlCmdUpdateMaskProfile.CommandText = resources.GetString("cmdUpdateMaskProfile.CommandText");
            this.sqlCmdUpdateMaskProfile.Connection = this.sqlConnection1;
            this.sqlCmdUpdateMaskProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 20, "Code"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 30, "Description"),
            new System.Data.SqlClient.SqlParameter("@CreateMode", System.Data.SqlDbType.SmallInt, 2, "CreateMode"),
            new System.Data.SqlClient.SqlParameter("@MatrixDimension1", System.Data.SqlDbType.Int, 4, "MatrixDimension1"),
            new System.Data.SqlClient.SqlParameter("@MatrixDimension2", System.Data.SqlDbType.Int, 4, "MatrixDimension2"),
            new System.Data.SqlClient.SqlParameter("@MatrixDimension3", System.Data.SqlDbType.Int, 4, "MatrixDimension3"),
            new System.Data.SqlClient.SqlParameter("@ItemLookupCodeMask", System.Data.SqlDbType.NVarChar, 50, "ItemLookupCodeMask"),
            new System.Data.SqlClient.SqlParameter("@BinLocationMask", System.Data.SqlDbType.NVarChar, 50, "BinLocationMask"),
            new System.Data.SqlClient.SqlParameter("@DescriptionMask", System.Data.SqlDbType.NVarChar, 50, "DescriptionMask"),
            new System.Data.SqlClient.SqlParameter("@ExtendedDescriptionMask", System.Data.SqlDbType.NVarChar, 50, "ExtendedDescriptionMask"),
            new System.Data.SqlClient.SqlParameter("@SubDescription1Mask", System.Data.SqlDbType.NVarChar, 50, "SubDescription1Mask"),
            new System.Data.SqlClient.SqlParameter("@SubDescription2Mask", System.Data.SqlDbType.NVarChar, 50, "SubDescription2Mask"),
            new System.Data.SqlClient.SqlParameter("@SubDescription3Mask", System.Data.SqlDbType.NVarChar, 50, "SubDescription3Mask"),
            new System.Data.SqlClient.SqlParameter("@MatrixLookupCodeMask", System.Data.SqlDbType.NVarChar, 50, "MatrixLookupCodeMask"),
            new System.Data.SqlClient.SqlParameter("@MatrixDescriptionMask", System.Data.SqlDbType.NVarChar, 50, "MatrixDescriptionMask"),
            new System.Data.SqlClient.SqlParameter("@ItemTaxID", System.Data.SqlDbType.Int, 4, "ItemTaxID"),
            new System.Data.SqlClient.SqlParameter("@ItemBarcodeFormat", System.Data.SqlDbType.SmallInt, 2, "ItemBarcodeFormat"),
            new System.Data.SqlClient.SqlParameter("@IsDefault", System.Data.SqlDbType.SmallInt, 2, "IsDefault"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            this.sqlCmdInsertMaskProfile.CommandText = resources.GetString("cmdInsertMaskProfile.CommandText");
            this.sqlCmdInsertMaskProfile.Connection = this.sqlConnection1;
            this.sqlCmdInsertMaskProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 20, "Code"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 30, "Description"),
            new System.Data.SqlClient.SqlParameter("@CreateMode", System.Data.SqlDbType.SmallInt, 2, "CreateMode"),
            new System.Data.SqlClient.SqlParameter("@MatrixDimension1", System.Data.SqlDbType.Int, 4, "MatrixDimension1"),
            new System.Data.SqlClient.SqlParameter("@MatrixDimension2", System.Data.SqlDbType.Int, 4, "MatrixDimension2"),
            new System.Data.SqlClient.SqlParameter("@MatrixDimension3", System.Data.SqlDbType.Int, 4, "MatrixDimension3"),
            new System.Data.SqlClient.SqlParameter("@ItemLookupCodeMask", System.Data.SqlDbType.NVarChar, 50, "ItemLookupCodeMask"),
            new System.Data.SqlClient.SqlParameter("@DescriptionMask", System.Data.SqlDbType.NVarChar, 50, "DescriptionMask"),
            new System.Data.SqlClient.SqlParameter("@ExtendedDescriptionMask", System.Data.SqlDbType.NVarChar, 50, "ExtendedDescriptionMask"),
            new System.Data.SqlClient.SqlParameter("@BinLocationMask", System.Data.SqlDbType.NVarChar, 50, "BinLocationMask"),
            new System.Data.SqlClient.SqlParameter("@SubDescription1Mask", System.Data.SqlDbType.NVarChar, 50, "SubDescription1Mask"),
            new System.Data.SqlClient.SqlParameter("@SubDescription2Mask", System.Data.SqlDbType.NVarChar, 50, "SubDescription2Mask"),
            new System.Data.SqlClient.SqlParameter("@SubDescription3Mask", System.Data.SqlDbType.NVarChar, 50, "SubDescription3Mask"),
            new System.Data.SqlClient.SqlParameter("@MatrixLookupCodeMask", System.Data.SqlDbType.NVarChar, 50, "MatrixLookupCodeMask"),
            new System.Data.SqlClient.SqlParameter("@MatrixDescriptionMask", System.Data.SqlDbType.NVarChar, 50, "MatrixDescriptionMask"),
            new System.Data.SqlClient.SqlParameter("@ItemTaxID", System.Data.SqlDbType.Int, 4, "ItemTaxID"),
            new System.Data.SqlClient.SqlParameter("@IsDefault", System.Data.SqlDbType.SmallInt, 2, "IsDefault"),
            new System.Data.SqlClient.SqlParameter("@ItemBarcodeFormat", System.Data.SqlDbType.SmallInt, 2, "ItemBarcodeFormat")});
            this.sqlCmdSelectDuplicateCode.CommandText = "SELECT     Code, ID\r\nFROM         GARROTIA_MaskProfile\r\nWHERE     (Code = @Code) AND (" +
                "ID <> @ID) AND (Deleted = 0)";
            this.sqlCmdSelectDuplicateCode.Connection = this.sqlConnection1;
            this.sqlCmdSelectDuplicateCode.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 20, "Code"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            this.sqlCmdDeleteMaskProfile.CommandText = "UPDATE    GARROTIA_MaskProfile\r\nSET              Deleted = 1, LastUpdated = GETD" +
                "ATE()\r\nWHERE     (ID = @ID)";
            this.sqlCmdDeleteMaskProfile.Connection = this.sqlConnection1;
            this.sqlCmdDeleteMaskProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            this.sqlCmdUpdateDefaultMask.CommandText = "UPDATE    GARROTIA_MaskProfile\r\nSET              IsDefault = 0\r\nWHERE     (Crea" +
                "teMode = @CreateMode) AND (Deleted = 0)";
            this.sqlCmdUpdateDefaultMask.Connection = this.sqlConnection1;
            this.sqlCmdUpdateDefaultMask.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CreateMode", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CreateMode", System.Data.DataRowVersion.Original, null)});
            this.sqlCmdSelectDefaultProfile.CommandText = resources.GetString("cmdSelectDefaultProfile.CommandText");
            this.sqlCmdSelectDefaultProfile.Connection = this.sqlConnection1;
            this.sqlCmdSelectDefaultProfile.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CreateMode", System.Data.SqlDbType.SmallInt, 2, "CreateMode")});
        }
    }
}
