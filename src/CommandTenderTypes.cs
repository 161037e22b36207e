/*
 * Reads and writes tender types and their denominations in a SQL Server database through a
 * designer-style component that holds one prebuilt SqlCommand per operation. InitializeComponent
 * creates each command with its parameter list, and both constructors run it. Each public method
 * then points its command at the caller's connection or transaction, copies values into the named
 * parameters and executes. Reads take a plain connection, while inserts, updates and deletes take
 * a SqlTransaction, so the caller decides what commits together. SelectTenderDescription joins
 * tender settings with one batch's opening and closing totals.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace MELDADEX.RMSPOP.DB
{
    public class CommandTenderTypes : Component
    {
        /// <summary>
        /// Disposed in Dispose when not null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The three connections only hold default targets given at construction. Every public
        /// method overwrites its command's Connection before executing, so these defaults are not
        /// what the public methods run against.
        /// </summary>
        private SqlConnection sqlConnectionJN;
        /// <summary>
        /// Commands are instance fields reused on every call, and each call overwrites their
        /// Connection, Transaction and parameter values. Two calls on the same instance from
        /// different threads can therefore mix one call's values into the other's.
        /// </summary>
        private SqlCommand cmdSelectTenderTypes;
        private SqlCommand cmdInsertTenderTypes;
        private SqlConnection sqlConnection;
        private SqlCommand cmdUpdateTenderTypes;
        private SqlCommand cmdDeleteTenderTypes;
        private SqlCommand cmdSelectTenderDenomination;
        private SqlCommand cmdDeleteTenderDenominatio;
        private SqlCommand cmdInsertTenderDenomination;
        private SqlCommand cmdUpdateTenderDenominatio;
        private SqlCommand cmdSelectTenderDescription;
        private SqlConnection sqlConnMASTER;

        public CommandTenderTypes() => this.InitializeComponent();

        /// <summary>
        /// Adding the component to the container lets the container dispose it along with its other
        /// components.
        /// </summary>
        public CommandTenderTypes(IContainer container)
        {
            container.Add((IComponent)this);
            this.InitializeComponent();
        }

        /// <summary>
        /// Fill opens a closed connection and closes it again afterwards. No transaction is
        /// assigned, so if con has a pending local transaction SqlClient rejects the command.
        /// </summary>
        public DataSet SelectTenderTypes(SqlConnection con, int ID)
        {
            this.cmdSelectTenderTypes.Connection = con;
            this.cmdSelectTenderTypes.Parameters["@ID"].Value = (object)ID;
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(this.cmdSelectTenderTypes);
            DataSet dataSet = new DataSet();
            sqlDataAdapter.Fill(dataSet);
            return dataSet;
        }

        /// <summary>
        /// ID is the tender's ID and is matched against TenderDenominations.TenderID, so the result
        /// holds every denomination of that tender.
        /// </summary>
        public DataSet SelectTenderDennominations(SqlConnection con, int ID)
        {
            this.cmdSelectTenderDenomination.Connection = con;
            this.cmdSelectTenderDenomination.Parameters["@ID"].Value = (object)ID;
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(this.cmdSelectTenderDenomination);
            DataSet dataSet = new DataSet();
            sqlDataAdapter.Fill(dataSet);
            return dataSet;
        }

        /// <summary>
        /// Each parameter value is read from the hashtable by its name without the @ sign. A
        /// missing key reads as null, which is not DBNull.Value, so callers pass DBNull.Value to
        /// store SQL NULL.
        /// </summary>
        public int InsertTenderTypes(SqlTransaction tran, Hashtable hsTenderType)
        {
            // Both Connection and Transaction must be set, because SqlClient rejects a command on
            // a connection with a pending transaction unless that transaction is attached.
            this.cmdInsertTenderTypes.Connection = tran.Connection;
            this.cmdInsertTenderTypes.Transaction = tran;
            this.cmdInsertTenderTypes.Parameters["@PreventOverTendering"].Value = hsTenderType["PreventOverTendering"];
            this.cmdInsertTenderTypes.Parameters["@VerificationType"].Value = hsTenderType["VerificationType"];
            this.cmdInsertTenderTypes.Parameters["@VerifyViaEDC"].Value = hsTenderType["VerifyViaEDC"];
            this.cmdInsertTenderTypes.Parameters["@Description"].Value = hsTenderType["Description"];
            this.cmdInsertTenderTypes.Parameters["@AdditionalDetailType"].Value = hsTenderType["AdditionalDetailType"];
            this.cmdInsertTenderTypes.Parameters["@PrinterValidation"].Value = hsTenderType["PrinterValidation"];
            this.cmdInsertTenderTypes.Parameters["@ValidationLine1"].Value = hsTenderType["ValidationLine1"];
            this.cmdInsertTenderTypes.Parameters["@ValidationLine2"].Value = hsTenderType["ValidationLine2"];
            this.cmdInsertTenderTypes.Parameters["@ValidationLine3"].Value = hsTenderType["ValidationLine3"];
            this.cmdInsertTenderTypes.Parameters["@GLAccount"].Value = hsTenderType["GLAccount"];
            this.cmdInsertTenderTypes.Parameters["@ScanCode"].Value = hsTenderType["ScanCode"];
            this.cmdInsertTenderTypes.Parameters["@RoundToValue"].Value = hsTenderType["RoundToValue"];
            this.cmdInsertTenderTypes.Parameters["@Code"].Value = hsTenderType["Code"];
            this.cmdInsertTenderTypes.Parameters["@MaximumAmount"].Value = hsTenderType["MaximumAmount"];
            this.cmdInsertTenderTypes.Parameters["@DoNotPopCashDrawer"].Value = hsTenderType["DoNotPopCashDrawer"];
            this.cmdInsertTenderTypes.Parameters["@CurrencyID"].Value = hsTenderType["CurrencyID"];
            this.cmdInsertTenderTypes.Parameters["@DisplayOrder"].Value = hsTenderType["DisplayOrder"];
            this.cmdInsertTenderTypes.Parameters["@ValidationMask"].Value = hsTenderType["ValidationMask"];
            this.cmdInsertTenderTypes.Parameters["@SignatureRequired"].Value = hsTenderType["SignatureRequired"];
            this.cmdInsertTenderTypes.Parameters["@AllowMultipleEntries"].Value = hsTenderType["AllowMultipleEntries"];
            this.cmdInsertTenderTypes.Parameters["@DebitSurcharge"].Value = hsTenderType["DebitSurcharge"];
            this.cmdInsertTenderTypes.Parameters["@SupportCashBack"].Value = hsTenderType["SupportCashBack"];
            this.cmdInsertTenderTypes.Parameters["@CashBackLimit"].Value = hsTenderType["CashBackLimit"];
            this.cmdInsertTenderTypes.Parameters["@CashBackFee"].Value = hsTenderType["CashBackFee"];
            this.cmdInsertTenderTypes.Parameters["@Inactive"].Value = hsTenderType["Inactive"];
            // ExecuteScalar yields the first column of the first row the command text returns.
            // Convert.ToInt32 turns a null result into 0 and throws on DBNull.
            object obj = this.cmdInsertTenderTypes.ExecuteScalar();
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Takes the same hashtable pattern as InsertTenderTypes, with keys TenderID, Description
        /// and Value, and returns the scalar result converted as there.
        /// </summary>
        public int InsertTenderDenominations(SqlTransaction tran, Hashtable hsTenderDenomination)
        {
            this.cmdInsertTenderDenomination.Connection = tran.Connection;
            this.cmdInsertTenderDenomination.Transaction = tran;
            this.cmdInsertTenderDenomination.Parameters["@TenderID"].Value = hsTenderDenomination["TenderID"];
            this.cmdInsertTenderDenomination.Parameters["@Description"].Value = hsTenderDenomination["Description"];
            this.cmdInsertTenderDenomination.Parameters["@Value"].Value = hsTenderDenomination["Value"];
            object obj = this.cmdInsertTenderDenomination.ExecuteScalar();
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Sets the same fields as InsertTenderTypes plus ID, which selects the row. The return
        /// value is the count of affected rows, so 0 means no tender had that ID.
        /// </summary>
        public int UpdateTenderTypes(SqlTransaction tran, Hashtable hsTenderType)
        {
            this.cmdUpdateTenderTypes.Connection = tran.Connection;
            this.cmdUpdateTenderTypes.Transaction = tran;
            this.cmdUpdateTenderTypes.Parameters["@ID"].Value = hsTenderType["ID"];
            this.cmdUpdateTenderTypes.Parameters["@PreventOverTendering"].Value = hsTenderType["PreventOverTendering"];
            this.cmdUpdateTenderTypes.Parameters["@VerificationType"].Value = hsTenderType["VerificationType"];
            this.cmdUpdateTenderTypes.Parameters["@VerifyViaEDC"].Value = hsTenderType["VerifyViaEDC"];
            this.cmdUpdateTenderTypes.Parameters["@Description"].Value = hsTenderType["Description"];
            this.cmdUpdateTenderTypes.Parameters["@AdditionalDetailType"].Value = hsTenderType["AdditionalDetailType"];
            this.cmdUpdateTenderTypes.Parameters["@PrinterValidation"].Value = hsTenderType["PrinterValidation"];
            this.cmdUpdateTenderTypes.Parameters["@ValidationLine1"].Value = hsTenderType["ValidationLine1"];
            this.cmdUpdateTenderTypes.Parameters["@ValidationLine2"].Value = hsTenderType["ValidationLine2"];
            this.cmdUpdateTenderTypes.Parameters["@ValidationLine3"].Value = hsTenderType["ValidationLine3"];
            this.cmdUpdateTenderTypes.Parameters["@GLAccount"].Value = hsTenderType["GLAccount"];
            this.cmdUpdateTenderTypes.Parameters["@ScanCode"].Value = hsTenderType["ScanCode"];
            this.cmdUpdateTenderTypes.Parameters["@RoundToValue"].Value = hsTenderType["RoundToValue"];
            this.cmdUpdateTenderTypes.Parameters["@Code"].Value = hsTenderType["Code"];
            this.cmdUpdateTenderTypes.Parameters["@MaximumAmount"].Value = hsTenderType["MaximumAmount"];
            this.cmdUpdateTenderTypes.Parameters["@DoNotPopCashDrawer"].Value = hsTenderType["DoNotPopCashDrawer"];
            this.cmdUpdateTenderTypes.Parameters["@CurrencyID"].Value = hsTenderType["CurrencyID"];
            this.cmdUpdateTenderTypes.Parameters["@DisplayOrder"].Value = hsTenderType["DisplayOrder"];
            this.cmdUpdateTenderTypes.Parameters["@ValidationMask"].Value = hsTenderType["ValidationMask"];
            this.cmdUpdateTenderTypes.Parameters["@SignatureRequired"].Value = hsTenderType["SignatureRequired"];
            this.cmdUpdateTenderTypes.Parameters["@AllowMultipleEntries"].Value = hsTenderType["AllowMultipleEntries"];
            this.cmdUpdateTenderTypes.Parameters["@DebitSurcharge"].Value = hsTenderType["DebitSurcharge"];
            this.cmdUpdateTenderTypes.Parameters["@SupportCashBack"].Value = hsTenderType["SupportCashBack"];
            this.cmdUpdateTenderTypes.Parameters["@CashBackLimit"].Value = hsTenderType["CashBackLimit"];
            this.cmdUpdateTenderTypes.Parameters["@CashBackFee"].Value = hsTenderType["CashBackFee"];
            this.cmdUpdateTenderTypes.Parameters["@Inactive"].Value = hsTenderType["Inactive"];
            return this.cmdUpdateTenderTypes.ExecuteNonQuery();
        }

        /// <summary>
        /// Updates the denomination whose ID matches and may also move it to another tender through
        /// TenderID. The result is the affected-row count, 0 when the ID is unknown.
        /// </summary>
        public int UpdateTenderDenomination(SqlTransaction tran, Hashtable hsTenderDenomination)
        {
            this.cmdUpdateTenderDenominatio.Connection = tran.Connection;
            this.cmdUpdateTenderDenominatio.Transaction = tran;
            this.cmdUpdateTenderDenominatio.Parameters["@ID"].Value = hsTenderDenomination["ID"];
            this.cmdUpdateTenderDenominatio.Parameters["@TenderID"].Value = hsTenderDenomination["TenderID"];
            this.cmdUpdateTenderDenominatio.Parameters["@Description"].Value = hsTenderDenomination["Description"];
            this.cmdUpdateTenderDenominatio.Parameters["@Value"].Value = hsTenderDenomination["Value"];
            return this.cmdUpdateTenderDenominatio.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes only the Tender row with this ID. Within this class its TenderDenominations rows
        /// are removed only through DeleteTenderDenomination, so callers handle them separately.
        /// Returns the affected-row count.
        /// </summary>
        public int DeleteTenderTypes(SqlTransaction tran, int ID)
        {
            this.cmdDeleteTenderTypes.Connection = tran.Connection;
            this.cmdDeleteTenderTypes.Transaction = tran;
            this.cmdDeleteTenderTypes.Parameters["@ID"].Value = (object)ID;
            return this.cmdDeleteTenderTypes.ExecuteNonQuery();
        }

        public int DeleteTenderDenomination(SqlTransaction tran, int ID)
        {
            this.cmdDeleteTenderDenominatio.Connection = tran.Connection;
            this.cmdDeleteTenderDenominatio.Transaction = tran;
            this.cmdDeleteTenderDenominatio.Parameters["@ID"].Value = (object)ID;
            return this.cmdDeleteTenderDenominatio.ExecuteNonQuery();
        }

        /// <summary>
        /// Replaces the CommandText loaded from resources on every call. The inner UNION gives one
        /// row per TenderTotals row, tagged with its batch, plus every tender with
        /// AdditionalDetailType 4 tagged as batch 0. The outer filter keeps active tenders of the
        /// requested batch, ordered by DisplayOrder, and the total columns start as zero
        /// placeholders.
        /// </summary>
        public DataTable SelectTenderDescription(SqlConnection con, int BatchNumber)
        {
            // UNION removes rows that match in every column. A tender with two TenderTotals rows
            // in the same batch therefore appears once, since the placeholders make those rows
            // identical.
            this.cmdSelectTenderDescription.CommandText = "SELECT A.* FROM ( SELECT TenderTotals.BatchNumber, C.LocaleID, C.ExchangeRate, Tender.HQID, Tender.PreventOverTendering, Tender.VerificationType, Tender.VerifyViaEDC, Tender.ID, Tender.Description, Tender.AdditionalDetailType, Tender.PrinterValidation, \r\n            Tender.ValidationLine1, Tender.ValidationLine2, Tender.ValidationLine3, Tender.GLAccount, Tender.ScanCode, Tender.RoundToValue, Tender.Code, Tender.MaximumAmount, Tender.DBTimeStamp, \r\n            Tender.DoNotPopCashDrawer, Tender.CurrencyID, Tender.DisplayOrder, Tender.ValidationMask, Tender.SignatureRequired, Tender.AllowMultipleEntries, Tender.DebitSurcharge, Tender.SupportCashBack, \r\n            Tender.CashBackLimit, Tender.CashBackFee, Tender.Inactive, 0 AS TenderTotalId, 0.00 AS [Open], 0.00 AS [Close], 0.00 AS OpenForeign, 0.00 AS CloseForeign\r\n            FROM Tender INNER JOIN\r\n            TenderTotals ON TenderTotals.TenderID = Tender.ID LEFT OUTER JOIN\r\n            Currency AS C ON Tender.CurrencyID = C.ID\r\n            UNION\r\n            SELECT 0 AS [BatchNumber], C.LocaleID, C.ExchangeRate, T.HQID, T.PreventOverTendering, T.VerificationType, T.VerifyViaEDC, T.ID, T.Description, T.AdditionalDetailType, T.PrinterValidation, T.ValidationLine1, T.ValidationLine2, \r\n            T.ValidationLine3, T.GLAccount, T.ScanCode, T.RoundToValue, T.Code, T.MaximumAmount, T.DBTimeStamp, T.DoNotPopCashDrawer, T.CurrencyID, T.DisplayOrder, T.ValidationMask, T.SignatureRequired, \r\n            T.AllowMultipleEntries, T.DebitSurcharge, T.SupportCashBack, T.CashBackLimit, T.CashBackFee, T.Inactive, 0 AS TenderTotalId, 0.00 AS[Open], 0.00 AS[Close], 0.00 AS OpenForeign, 0.00 AS CloseForeign\r\n            FROM Tender AS T LEFT OUTER JOIN\r\n            Currency AS C ON T.CurrencyID = C.ID    \r\n            WHERE AdditionalDetailType = 4 ) A \r\n            WHERE  Inactive = 0 AND BatchNumber = @BatchNumber ORDER BY DisplayOrder ";
            this.cmdSelectTenderDescription.Connection = con;
            this.cmdSelectTenderDescription.Parameters["@BatchNumber"].Value = (object)BatchNumber;
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(this.cmdSelectTenderDescription);
            DataTable dataTable = new DataTable();
            sqlDataAdapter.Fill(dataTable);
            // Removes the AdditionalDetailType 4 rows from the table after the query. This also
            // drops the extra rows the second UNION branch adds when BatchNumber is 0, so the
            // result holds only tenders that have totals rows in the batch.
            DataRow[] dataRowArray = dataTable.Select("AdditionalDetailType=4");
            for (int index = 0; index < dataRowArray.Length; ++index)
            {
                DataRow row = dataRowArray[index];
                // Rows.Remove detaches the row entirely rather than marking it Deleted, so nothing
                // in the returned table records that it existed.
                dataTable.Rows.Remove(row);
            }
            SqlCommand sqlCommand = new SqlCommand("Select * from TENDERTOTALS WHERE BATCHNUMBER=@BATCHNUMBER", con);
            sqlCommand.Parameters.AddWithValue("@BATCHNUMBER", (object)BatchNumber);
            // ExecuteReader, unlike Fill, needs con to be open already and throws otherwise.
            using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
            {
                while (sqlDataReader.Read())
                {
                    int tenderTotalId = Convert.ToInt32(sqlDataReader["ID"]);
                    int tenderId = Convert.ToInt32(sqlDataReader["TenderId"]);
                    // Convert.ToDecimal throws on DBNull, so any NULL amount in a totals row stops
                    // the whole call.
                    Decimal dclOpen = Convert.ToDecimal(sqlDataReader["Open"]);
                    Decimal dclClose = Convert.ToDecimal(sqlDataReader["Close"]);
                    Decimal dclOpenForeign = Convert.ToDecimal(sqlDataReader["OpenForeign"]);
                    Decimal dclCloseForeign = Convert.ToDecimal(sqlDataReader["CloseForeign"]);
                    // Matches the totals row to its tender row by tender ID. Example: a totals row
                    // with ID 31, TenderId 2, Open 100 and Close 250 sets TenderTotalId 31, Open
                    // 100 and Close 250 on the tender with ID 2. A totals row for an inactive or
                    // removed tender finds no row and is skipped.
                    DataRow dataRow = dataTable.Select("ID=" + (object)tenderId).FirstOrDefault<DataRow>();
                    if (dataRow != null)
                    {
                        dataRow.BeginEdit();
                        dataRow["TenderTotalId"] = (object)tenderTotalId;
                        dataRow["Open"] = (object)dclOpen;
                        dataRow["Close"] = (object)dclClose;
                        dataRow["OpenForeign"] = (object)dclOpenForeign;
                        dataRow["CloseForeign"] = (object)dclCloseForeign;
                        dataRow.EndEdit();
                        // AcceptChanges leaves the row Unchanged, so the filled-in totals look
                        // like loaded data rather than pending edits to any adapter or GetChanges
                        // call.
                        dataRow.AcceptChanges();
                    }
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Disposes the owned container only on explicit disposal, not during finalization, then
        /// lets Component release its own state.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Must run before any public method, because those methods look up parameters by name and
        /// SqlParameterCollection throws IndexOutOfRangeException for a name that was never added.
        /// Several command texts come from the class's resource file under keys named after the
        /// field plus ".CommandText". Each parameter's size and SqlDbType, such as NVarChar 25 for
        /// Description or Money for amounts, set how the value is sent.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(CommandTenderTypes));
            this.sqlConnection = new SqlConnection();
            this.cmdSelectTenderTypes = new SqlCommand();
            this.cmdInsertTenderTypes = new SqlCommand();
            this.sqlConnectionJN = new SqlConnection();
            this.cmdUpdateTenderTypes = new SqlCommand();
            this.cmdDeleteTenderTypes = new SqlCommand();
            this.cmdSelectTenderDenomination = new SqlCommand();
            this.cmdDeleteTenderDenominatio = new SqlCommand();
            this.cmdInsertTenderDenomination = new SqlCommand();
            this.cmdUpdateTenderDenominatio = new SqlCommand();
            this.cmdSelectTenderDescription = new SqlCommand();
            this.sqlConnMASTER = new SqlConnection();
            this.sqlConnection.ConnectionString = "Data Source=devhost1.example\\SQL2016;Initial Catalog=rmhs1;Integrated Security=True";
            this.sqlConnection.FireInfoMessageEventOnUserErrors = false;
            this.cmdSelectTenderTypes.CommandText = componentResourceManager.GetString("cmdSelectTenderTypes.CommandText");
            this.cmdSelectTenderTypes.Connection = this.sqlConnection;
            this.cmdSelectTenderTypes.Parameters.AddRange(new SqlParameter[1]
            {
        new SqlParameter("@ID", SqlDbType.Int, 4, "ID")
            });
            this.cmdInsertTenderTypes.CommandText = componentResourceManager.GetString("cmdInsertTenderTypes.CommandText");
            this.cmdInsertTenderTypes.Connection = this.sqlConnectionJN;
            this.cmdInsertTenderTypes.Parameters.AddRange(new SqlParameter[25]
            {
        new SqlParameter("@PreventOverTendering", SqlDbType.Bit, 1, "PreventOverTendering"),
        new SqlParameter("@VerificationType", SqlDbType.Int, 4, "VerificationType"),
        new SqlParameter("@VerifyViaEDC", SqlDbType.Bit, 1, "VerifyViaEDC"),
        new SqlParameter("@Description", SqlDbType.NVarChar, 25, "Description"),
        new SqlParameter("@AdditionalDetailType", SqlDbType.SmallInt, 2, "AdditionalDetailType"),
        new SqlParameter("@PrinterValidation", SqlDbType.Bit, 1, "PrinterValidation"),
        new SqlParameter("@ValidationLine1", SqlDbType.NVarChar, 20, "ValidationLine1"),
        new SqlParameter("@ValidationLine2", SqlDbType.NVarChar, 20, "ValidationLine2"),
        new SqlParameter("@ValidationLine3", SqlDbType.NVarChar, 20, "ValidationLine3"),
        new SqlParameter("@GLAccount", SqlDbType.NVarChar, 20, "GLAccount"),
        new SqlParameter("@ScanCode", SqlDbType.SmallInt, 2, "ScanCode"),
        new SqlParameter("@RoundToValue", SqlDbType.Money, 8, "RoundToValue"),
        new SqlParameter("@Code", SqlDbType.NVarChar, 17, "Code"),
        new SqlParameter("@MaximumAmount", SqlDbType.Money, 8, "MaximumAmount"),
        new SqlParameter("@DoNotPopCashDrawer", SqlDbType.Bit, 1, "DoNotPopCashDrawer"),
        new SqlParameter("@CurrencyID", SqlDbType.Int, 4, "CurrencyID"),
        new SqlParameter("@DisplayOrder", SqlDbType.Int, 4, "DisplayOrder"),
        new SqlParameter("@ValidationMask", SqlDbType.NVarChar, 25, "ValidationMask"),
        new SqlParameter("@SignatureRequired", SqlDbType.Bit, 1, "SignatureRequired"),
        new SqlParameter("@AllowMultipleEntries", SqlDbType.Bit, 1, "AllowMultipleEntries"),
        new SqlParameter("@DebitSurcharge", SqlDbType.Money, 8, "DebitSurcharge"),
        new SqlParameter("@SupportCashBack", SqlDbType.Bit, 1, "SupportCashBack"),
        new SqlParameter("@CashBackLimit", SqlDbType.Money, 8, "CashBackLimit"),
        new SqlParameter("@CashBackFee", SqlDbType.Money, 8, "CashBackFee"),
        new SqlParameter("@Inactive", SqlDbType.Bit, 1, "Inactive")
            });
            this.sqlConnectionJN.ConnectionString = "Data Source=devhost2.example\\SQL2014;Initial Catalog=SampleStore;Integrated Security=True";
            this.sqlConnectionJN.FireInfoMessageEventOnUserErrors = false;
            this.cmdUpdateTenderTypes.CommandText = componentResourceManager.GetString("cmdUpdateTenderTypes.CommandText");
            this.cmdUpdateTenderTypes.Connection = this.sqlConnection;
            this.cmdUpdateTenderTypes.Parameters.AddRange(new SqlParameter[26]
            {
        new SqlParameter("@PreventOverTendering", SqlDbType.Bit, 1, "PreventOverTendering"),
        new SqlParameter("@VerificationType", SqlDbType.Int, 4, "VerificationType"),
        new SqlParameter("@VerifyViaEDC", SqlDbType.Bit, 1, "VerifyViaEDC"),
        new SqlParameter("@Description", SqlDbType.NVarChar, 25, "Description"),
        new SqlParameter("@AdditionalDetailType", SqlDbType.SmallInt, 2, "AdditionalDetailType"),
        new SqlParameter("@PrinterValidation", SqlDbType.Bit, 1, "PrinterValidation"),
        new SqlParameter("@ValidationLine1", SqlDbType.NVarChar, 20, "ValidationLine1"),
        new SqlParameter("@ValidationLine2", SqlDbType.NVarChar, 20, "ValidationLine2"),
        new SqlParameter("@ValidationLine3", SqlDbType.NVarChar, 20, "ValidationLine3"),
        new SqlParameter("@GLAccount", SqlDbType.NVarChar, 20, "GLAccount"),
        new SqlParameter("@ScanCode", SqlDbType.SmallInt, 2, "ScanCode"),
        new SqlParameter("@RoundToValue", SqlDbType.Money, 8, "RoundToValue"),
        new SqlParameter("@Code", SqlDbType.NVarChar, 17, "Code"),
        new SqlParameter("@MaximumAmount", SqlDbType.Money, 8, "MaximumAmount"),
        new SqlParameter("@DoNotPopCashDrawer", SqlDbType.Bit, 1, "DoNotPopCashDrawer"),
        new SqlParameter("@CurrencyID", SqlDbType.Int, 4, "CurrencyID"),
        new SqlParameter("@DisplayOrder", SqlDbType.Int, 4, "DisplayOrder"),
        new SqlParameter("@ValidationMask", SqlDbType.NVarChar, 25, "ValidationMask"),
        new SqlParameter("@SignatureRequired", SqlDbType.Bit, 1, "SignatureRequired"),
        new SqlParameter("@AllowMultipleEntries", SqlDbType.Bit, 1, "AllowMultipleEntries"),
        new SqlParameter("@DebitSurcharge", SqlDbType.Money, 8, "DebitSurcharge"),
        new SqlParameter("@SupportCashBack", SqlDbType.Bit, 1, "SupportCashBack"),
        new SqlParameter("@CashBackLimit", SqlDbType.Money, 8, "CashBackLimit"),
        new SqlParameter("@CashBackFee", SqlDbType.Money, 8, "CashBackFee"),
        new SqlParameter("@Inactive", SqlDbType.Bit, 1, "Inactive"),
        new SqlParameter("@ID", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte) 0, (byte) 0, "ID", DataRowVersion.Original, (object) null)
            });
            this.cmdDeleteTenderTypes.CommandText = "DELETE FROM Tender\r\nWHERE        (ID = @ID)";
            this.cmdDeleteTenderTypes.Connection = this.sqlConnection;
            this.cmdDeleteTenderTypes.Parameters.AddRange(new SqlParameter[1]
            {
        new SqlParameter("@ID", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte) 0, (byte) 0, "ID", DataRowVersion.Original, (object) null)
            });
            this.cmdSelectTenderDenomination.CommandText = "SELECT        TenderID, Description, Value, ID\r\nFROM            TenderDenominations\r\nWHERE        (TenderID = @ID)";
            this.cmdSelectTenderDenomination.Connection = this.sqlConnection;
            this.cmdSelectTenderDenomination.Parameters.AddRange(new SqlParameter[1]
            {
        new SqlParameter("@ID", SqlDbType.Int, 4, "TenderID")
            });
            this.cmdDeleteTenderDenominatio.CommandText = "DELETE FROM TenderDenominations\r\nWHERE        (ID = @ID)";
            this.cmdDeleteTenderDenominatio.Connection = this.sqlConnection;
            this.cmdDeleteTenderDenominatio.Parameters.AddRange(new SqlParameter[1]
            {
        new SqlParameter("@ID", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte) 0, (byte) 0, "ID", DataRowVersion.Original, (object) null)
            });
            this.cmdInsertTenderDenomination.CommandText = componentResourceManager.GetString("cmdInsertTenderDenomination.CommandText");
            this.cmdInsertTenderDenomination.Connection = this.sqlConnection;
            this.cmdInsertTenderDenomination.Parameters.AddRange(new SqlParameter[3]
            {
        new SqlParameter("@TenderID", SqlDbType.Int, 4, "TenderID"),
        new SqlParameter("@Description", SqlDbType.NVarChar, 50, "Description"),
        new SqlParameter("@Value", SqlDbType.Money, 8, "Value")
            });
            this.cmdUpdateTenderDenominatio.CommandText = "UPDATE       TenderDenominations\r\nSET                TenderID = @TenderID, Description = @Description, Value = @Value\r\nWHERE        (ID = @ID)";
            this.cmdUpdateTenderDenominatio.Connection = this.sqlConnection;
            this.cmdUpdateTenderDenominatio.Parameters.AddRange(new SqlParameter[4]
            {
        new SqlParameter("@TenderID", SqlDbType.Int, 4, "TenderID"),
        new SqlParameter("@Description", SqlDbType.NVarChar, 50, "Description"),
        new SqlParameter("@Value", SqlDbType.Money, 8, "Value"),
        new SqlParameter("@ID", SqlDbType.Int, 4, ParameterDirection.Input, false, (byte) 0, (byte) 0, "ID", DataRowVersion.Original, (object) null)
            });
            this.cmdSelectTenderDescription.CommandText = componentResourceManager.GetString("cmdSelectTenderDescription.CommandText");
            this.cmdSelectTenderDescription.Connection = this.sqlConnMASTER;
            this.cmdSelectTenderDescription.Parameters.AddRange(new SqlParameter[1]
            {
        new SqlParameter("@BatchNumber", SqlDbType.Int, 4, "BatchNumber")
            });
            this.sqlConnMASTER.ConnectionString = "Data Source=devhost2.example\\SQL2014;Initial Catalog=MELDADEX_Store1;Integrated Security=True";
            this.sqlConnMASTER.FireInfoMessageEventOnUserErrors = false;
        }
    }
}
