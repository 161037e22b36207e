/*
 * Wraps the customer, receivables-account, account-link and alias tables in SqlCommand objects
 * that InitializeComponent builds once and every call reuses. Each public method points its
 * command at the connection or transaction the caller passes in and fills the named parameters
 * from arguments or from a Hashtable of field values. It then either fills a DataSet or DataTable
 * through a SqlDataAdapter, or executes the statement and returns a scalar or an affected-row
 * count. Methods that take a SqlTransaction run on tran.Connection, so a caller can group
 * customer, account, link and alias writes and commit or roll them back together. Parameter values
 * and affectedRows are fields shared by all calls, so calls on one instance must not overlap.
 */
#pragma warning disable 1591

namespace MELDADEX.RMSPOP.DB
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.ComponentModel;
    using System.Collections;
    using System.Configuration;
    using System.Text;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using ExtMethods;

    /// <summary>
    ///Represents a class to performs CUSTOMER transactions in the database and returns the data
    ///</summary>
    public class CommandCustomer : Component
    {
        /// <summary>
        /// Design-time connection that InitializeComponent assigns to most commands. Every public
        /// method replaces the command's Connection with the caller's connection or tran.Connection
        /// before running it, and no shown code opens this connection.
        /// </summary>
        private SqlConnection sqlConnection1;
        private SqlCommand cmdSelectCustomer;
        private SqlCommand cmdSelectCustomerByNumber;
        /// <summary>
        /// The short customer insert: cmdInsertCustomer carries only the flag, pricing, tax, staff
        /// and shipping-service fields. sqlInsertCustomerDetails carries the full name, address,
        /// contact and custom-field set.
        /// </summary>
        private SqlCommand cmdInsertCustomer;
        private SqlCommand cmdDeleteCustomer;
        private SqlCommand cmdUpdateCustomer;
        private SqlCommand sqlInsertCustomerDetails;
        private SqlCommand sqlSelectPurchaseHis;
        private SqlCommand sqlUpdateCustomerDetails;
        /// <summary>
        /// Takes no parameters and is run only inside a transaction by SelectCustomerMaxAccNum.
        /// </summary>
        private SqlCommand sqlSelectMaxCustAccNumber;
        private SqlCommand sqlUpdateAccountDetails;
        private SqlCommand sqlInsertAccountDetails;
        /// <summary>
        /// Maps an AR_Account Number to its ID. SelectARAccountID fills a DataSet from it, so a
        /// number with no account gives a table with zero rows rather than an error.
        /// </summary>
        private SqlCommand cmdSelectARAccountID;
        /// <summary>
        /// Inserts one AR_AccountLink row joining a link id to an AR_Account ID.
        /// InsertAccountLinkDetails fixes the link type.
        /// </summary>
        private SqlCommand cmdInsertAccLinkDetails;
        private SqlCommand cmdSelectShippingSerCar;
        private SqlCommand cmdAdditionalLabelTab;
        private SqlCommand cmdCheckAccNumDuplicate;
        private SqlCommand cmdUpdateCustomerPrimaryShipToID;
        private SqlCommand cmdAccountNumberDuplicate;
        private SqlCommand cmdCheckAccountLink;
        private SqlCommand cmdGetCustIDFromAccID;
        private SqlCommand cmdGetCustIDFromCustID;
        /// <summary>
        /// Repoints an existing AR_AccountLink row at another account, matching on LinkID.
        /// </summary>
        private SqlCommand cmdUpdateForARLink;
        private SqlCommand cmdDeleteAccLink;
        private SqlCommand cmdSelectItemTax;
        private SqlCommand sqlSelectJournalReceipt;
        /// <summary>
        /// Has no parameters and no design-time connection; SelectBatch supplies the connection on
        /// every call.
        /// </summary>
        private SqlCommand cmdBatchInformation;
        private SqlCommand sqlSelectReceiptList;
        private SqlCommand sqlSelectReceiptTenders;
        /// <summary>
        /// Query text with a fixed row ID and no parameters, so every call returns the same row
        /// set.
        /// </summary>
        private SqlCommand cmdTextFromRR_APPDATA;
        private SqlCommand cmdSelectAR_AccGroup;
        private SqlCommand cmdDuplicateAlias;
        /// <summary>
        /// A further design-time connection created and configured in InitializeComponent but not
        /// assigned to any command there.
        /// </summary>
        private SqlConnection SqlConnection3;
        private SqlCommand cmdSelectAlias;
        private SqlCommand cmdInsertAlias;
        /// <summary>
        /// cmdSelectAlias is bound to this connection at design time, but selectCustomerAlias
        /// replaces it with the caller's connection before running.
        /// </summary>
        private SqlConnection SqlConnection4;
        private SqlCommand cmdUpdateAlias;
        private SqlCommand cmdDeleteAliasById;
        private SqlCommand cmdDeleteAliasByAccountNum;
        private SqlCommand cmdDeleteExt;
        private SqlCommand cmdUpdateARAccountName;
        /// <summary>
        /// InitializeComponent does not build this command. SelectCustAccNumAliasSearch stores a
        /// newly created command here on each call, so the field stays null until the first search.
        /// </summary>
        private SqlCommand cmdSelectCustAccNumSearch;

        /// <summary>
        /// Represents the instance variable used to indicate the number of database rows affected by a query.
        /// </summary>
        private int affectedRows = 0;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        protected IContainer components = null;

        /// <summary>
        ///Represents the constructor of the CommandCustomer class.
        ///</summary>
        public CommandCustomer()
        {
            //This call is required by the Component Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the CommandCustomer class and adds it to the given container.
        /// </summary>
        public CommandCustomer(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            // InitializeComponent creates every command and its parameter list. It must run before
            // any method, because the methods look parameters up by name and an unknown name makes
            // the collection indexer throw IndexOutOfRangeException.
            InitializeComponent();
        }

        /// <summary>
        ///Returns the value indicating if the customer with the given account number exists in the system.
        /// </summary>
        public bool IsDuplicateAccountNumber(SqlTransaction tran, string AccNum, int id)
        {
            // Runs the check on tran.Connection inside tran, so it also sees customer rows the
            // same transaction has inserted or changed but not yet committed.
            return IsDuplicateAccountNumber(tran.Connection, tran, AccNum, id);
        }

        /// <summary>
        ///Returns a value indicating if a CUSTOMER with the given account number exists in the database or not.
        ///</summary>
        static bool IsDuplicateAccountNumber(SqlConnection con, SqlTransaction tran, string AccNum, int CustID)
        {
            bool dup = false;
            // Builds its own command rather than using a field, so this static overload touches no
            // instance state. The ID<>@CustID filter leaves out the customer being edited, so
            // saving a customer under its own number does not count as a duplicate.
            SqlCommand cmd = new SqlCommand("SELECT ID FROM [Customer] WHERE [AccountNumber]=@AccNumber AND [ID]<>@CustID", con);
            cmd.Transaction = tran;
            // AddWithValue infers the SQL type from the .NET value: the string becomes NVarChar
            // and the int becomes Int.
            cmd.Parameters.AddWithValue("@AccNumber", AccNum);
            cmd.Parameters.AddWithValue("@CustID", CustID);
            // ExecuteScalar gives the ID of the first matching row, or null when none matches, and
            // Convert.ToInt32(null) is 0. Example: number 1001 held by customer 7 gives false when
            // CustID is 7 (row excluded) and true when CustID is 0 (scalar 7 > 0).
            dup = (Convert.ToInt32(cmd.ExecuteScalar()) > 0 ? true : false);
            return dup;
        }

        /// <summary>
        ///Returns the text of the application data record from the RR_APPDATA table.
        ///</summary>
        public DataTable GetTextFromRR_APPDATA(SqlConnection con)
        {
            // Only the Connection is set; the query has no parameters.
            this.cmdTextFromRR_APPDATA.Connection = con;
            // SqlDataAdapter.Fill opens a closed connection and closes it again afterwards, and
            // leaves an already open one open. The Fill-based methods below therefore accept
            // either state.
            SqlDataAdapter da = new SqlDataAdapter(this.cmdTextFromRR_APPDATA);
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        ///Returns the details of a account using the given account group id. 
        ///</summary>
        public DataTable GetAR_AccGroupDetails(SqlConnection con, int AccountGrID)
        {
            this.cmdSelectAR_AccGroup.Connection = con;
            // The key must match the name given in InitializeComponent exactly; a misspelt name
            // throws when the indexer runs, before any database call.
            this.cmdSelectAR_AccGroup.Parameters["@AccountGrID"].Value = AccountGrID;
            SqlDataAdapter da = new SqlDataAdapter(this.cmdSelectAR_AccGroup);
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        ///Returns the Customer Alias entries with the given Account Number
        ///</summary>
        public DataTable selectCustomerAlias(SqlConnection con, string AccNumber)
        {
            // Replaces the SqlConnection4 binding set at design time. The query returns ID,
            // AccountNumber and AccountAlias for each alias of the account, or no rows.
            this.cmdSelectAlias.Connection = con;
            this.cmdSelectAlias.Parameters["@AccNumber"].Value = AccNumber;
            SqlDataAdapter da = new SqlDataAdapter(this.cmdSelectAlias);
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        ///Returns the result of the duplicate account number check for the given account number and id.
        /// </summary>
        public DataTable AccountNumDuplication(SqlConnection con, int ID, string AccNum)
        {
            this.cmdCheckAccNumDuplicate.Connection = con;
            // Both parameters are declared NVarChar without a size, so the value's length decides
            // the size.
            this.cmdCheckAccNumDuplicate.Parameters["@AccNo"].Value = AccNum;
            // The int ID is assigned to a parameter declared NVarChar, so it is converted to its
            // text form when the command runs.
            this.cmdCheckAccNumDuplicate.Parameters["@AccID"].Value = ID;
            SqlDataAdapter da = new SqlDataAdapter(this.cmdCheckAccNumDuplicate);
            DataSet ds = new DataSet();
            da.Fill(ds);
            // Returns the first result set that Fill put into the DataSet; any further result sets
            // are dropped.
            return ds.Tables[0];
        }

        /// <summary>
        ///Returns a list of additional customer fields to display on the Customer form.
        /// </summary>
        public DataTable AdditionalTabLabel(SqlConnection con)
        {
            // Reads CustomCaption rows with Style from 1 through 15 inclusive, returning ID, Style
            // and Caption for each.
            this.cmdAdditionalLabelTab.Connection = con;
            SqlDataAdapter da = new SqlDataAdapter(this.cmdAdditionalLabelTab);
            DataSet ds = new DataSet();
            da.Fill(ds);
            return ds.Tables[0];
        }

        /// <summary>
        ///Returns the TAX description and code for the given item code.
        /// </summary>
        public DataSet SelectItemTaxDesc(SqlConnection con, string ItemCode)
        {
            this.cmdSelectItemTax.Connection = con;
            // The parameter is declared NVarChar with size 17, so the lookup uses at most the
            // first 17 characters of ItemCode.
            this.cmdSelectItemTax.Parameters["@Code"].Value = ItemCode;
            SqlDataAdapter da = new SqlDataAdapter(this.cmdSelectItemTax);
            DataSet ds = new DataSet();
            da.Fill(ds);
            return ds;
        }

        /// <summary>
        ///Returns the details of Account and Account Link using the given Account ID. 
        /// </summary>
        public DataSet SelectAccountLink_AccID(SqlConnection con, int AccID)
        {
            // Matches AR_AccountLink rows on AccountID and returns LinkID and AccountID for each.
            // The result can hold zero, one or several rows.
            this.cmdGetCustIDFromAccID.Connection = con;
            this.cmdGetCustIDFromAccID.Parameters["@AccID"].Value = AccID;
            SqlDataAdapter da = new SqlDataAdapter(this.cmdGetCustIDFromAccID);
            DataSet ds = new DataSet();
            da.Fill(ds);
            return ds;
        }

        /// <summary>
        /// Returns the account id linked to the given customer id.
        /// </summary>
        public int SelectAccountLink_CustID(SqlConnection con, int CustID)
        {
            int totat;
            // No Connection is set for this command at design time, and ExecuteScalar does not
            // open the connection, so con must already be open.
            this.cmdGetCustIDFromCustID.Connection = con;
            this.cmdGetCustIDFromCustID.Parameters["@CustID"].Value = CustID;
            // ExecuteScalar yields the AccountID of the first link row whose LinkID equals CustID.
            // Null when no link exists becomes 0, while a NULL AccountID in that row makes
            // Convert.ToInt32 throw InvalidCastException.
            totat = Convert.ToInt32(this.cmdGetCustIDFromCustID.ExecuteScalar());
            return Convert.ToInt32(totat);
        }

        /// <summary>
        ///Returns the Account Link information using the Customer ID
        /// </summary>
        public DataSet SelectAccountLinkEntry_AgainstCustID(SqlConnection con, int CustID)
        {
            // Selects every AR_AccountLink column plus LinkID again as Expr1, for rows whose
            // LinkID equals CustID. An empty table means the customer has no account link.
            this.cmdCheckAccountLink.Connection = con;
            this.cmdCheckAccountLink.Parameters["@CustID"].Value = CustID;
            SqlDataAdapter da = new SqlDataAdapter(this.cmdCheckAccountLink);
            DataSet ds = new DataSet();
            da.Fill(ds);
            return ds;
        }

        /// <summary>
        ///Returns the Shipping service details against the Service ID
        /// </summary>
        public DataSet SelectShippingSerCar(SqlConnection con, int ServiceID)
        {
            this.cmdSelectShippingSerCar.Connection = con;
            // Service ID of the shipping service to look up.
            this.cmdSelectShippingSerCar.Parameters["@ServiceID"].Value = ServiceID;
            SqlDataAdapter da = new SqlDataAdapter(this.cmdSelectShippingSerCar);
            DataSet ds = new DataSet();
            da.Fill(ds);
            return ds;
        }

        /// <summary>
        ///Returns a data set of customer account number values in the system
        /// </summary>
        public DataSet SelectCustomerMaxAccNum(SqlTransaction tran)
        {
            this.sqlSelectMaxCustAccNumber.Connection = tran.Connection;
            // SqlClient requires a command on a connection with a pending local transaction to
            // carry that transaction, and setting it also lets the read see numbers written
            // earlier in the same transaction.
            this.sqlSelectMaxCustAccNumber.Transaction = tran;
            SqlDataAdapter da = new SqlDataAdapter(this.sqlSelectMaxCustAccNumber);
            DataSet ds = new DataSet();
            da.Fill(ds);
            return ds;
        }

        /// <summary>
        ///Returns the purchase details against the given customer id
        /// </summary>
        public DataSet SelectPurchaseHis(SqlConnection con, int ID)
        {
            this.sqlSelectPurchaseHis.Connection = con;
            // The parameter's source column is CustomerID, so ID here is a customer id rather than
            // a journal or row id.
            this.sqlSelectPurchaseHis.Parameters["@ID"].Value = ID;
            SqlDataAdapter da = new SqlDataAdapter(this.sqlSelectPurchaseHis);
            DataSet ds = new DataSet();
            da.Fill(ds);
            return ds;
        }

        /// <summary>
        ///Returns the journal details of a receipt.
        /// </summary>
        public DataSet SelectJournalReceipt(SqlConnection con, int JournalID)
        {
            this.sqlSelectJournalReceipt.Connection = con;
            // Journal id that identifies the receipt whose journal rows are filled.
            this.sqlSelectJournalReceipt.Parameters["@JournalID"].Value = JournalID;
            SqlDataAdapter da = new SqlDataAdapter(this.sqlSelectJournalReceipt);
            DataSet ds = new DataSet();
            da.Fill(ds);
            return ds;
        }

        /// <summary>
        ///Returns details of a receipt of the given Journal id
        /// </summary>
        public DataSet SelectReceiptTender(SqlConnection con, int JournalID)
        {
            this.sqlSelectReceiptTenders.Connection = con;
            // Same journal id as SelectJournalReceipt takes; this command fills the tender rows of
            // that receipt.
            this.sqlSelectReceiptTenders.Parameters["@JournalID"].Value = JournalID;
            SqlDataAdapter da = new SqlDataAdapter(this.sqlSelectReceiptTenders);
            DataSet ds = new DataSet();
            da.Fill(ds);
            return ds;
        }

        /// <summary>
        ///Returns a list of  receipts created between two dates.
        /// </summary>
        public DataSet SelectReceiptList(SqlConnection con, string sdate, string edate)
        {
            this.sqlSelectReceiptList.Connection = con;
            // sdate and edate are strings placed in parameters declared DateTime. They are
            // converted when the command runs, and text that cannot be read as a date makes
            // execution throw.
            this.sqlSelectReceiptList.Parameters["@StartDate"].Value = sdate;
            this.sqlSelectReceiptList.Parameters["@EndDate"].Value = edate;
            SqlDataAdapter da = new SqlDataAdapter(this.sqlSelectReceiptList);
            DataSet ds = new DataSet();
            da.Fill(ds);
            return ds;
        }

        /// <summary>
        ///Returns the batch information of a receipt.
        /// </summary>
        public DataSet SelectBatch(SqlConnection con)
        {
            // The command has no parameters, so the batch rows it returns do not depend on any
            // argument.
            this.cmdBatchInformation.Connection = con;
            SqlDataAdapter da = new SqlDataAdapter(this.cmdBatchInformation);
            DataSet ds = new DataSet();
            da.Fill(ds);
            return ds;
        }

        /// <summary>
        ///Returns the details of a customer using the given customer id.
        /// </summary>
        /// <exception cref="System.Exception">Thrown when an unspecified error occurs.</exception>
        public DataSet SelectCustomer(SqlTransaction tran, int ID)
        {
            // Transaction overload: setting Transaction lets the read run on a connection with a
            // pending transaction and see its uncommitted customer changes.
            this.cmdSelectCustomer.Connection = tran.Connection;
            this.cmdSelectCustomer.Transaction = tran;
            this.cmdSelectCustomer.Parameters["@id"].Value = ID;
            SqlDataAdapter da = new SqlDataAdapter(this.cmdSelectCustomer);
            DataSet ds = new DataSet();
            da.Fill(ds);
            return ds;
        }

        /// <summary>
        ///Returns the details of a customer using the given customer id.
        /// </summary>
        /// <exception cref="System.Exception">Thrown when an unspecified error occurs.</exception>
        public DataSet SelectCustomer(SqlConnection con, int ID)
        {
            // Connection overload. Fill manages the open and close, so con may be closed.
            this.cmdSelectCustomer.Connection = con;
            this.cmdSelectCustomer.Parameters["@id"].Value = ID;
            SqlDataAdapter da = new SqlDataAdapter(this.cmdSelectCustomer);
            DataSet ds = new DataSet();
            da.Fill(ds);
            return ds;
        }

        /// <summary>
        ///Returns a single customer record with the given account number.
        ///</summary>
        public DataSet SelectCustomerByNumber(SqlConnection con, string accountNumber)
        {
            this.cmdSelectCustomerByNumber.Connection = con;
            // Declared NVarChar(20), the same width the customer insert and update commands use
            // for AccountNumber.
            this.cmdSelectCustomerByNumber.Parameters["@accountNumber"].Value = accountNumber;
            SqlDataAdapter da = new SqlDataAdapter(this.cmdSelectCustomerByNumber);
            DataSet ds = new DataSet();
            da.Fill(ds);
            return ds;
        }

        /// <summary>
        ///Returns the value returned by the database after the customer with the given details is inserted using the given sql transaction.
        /// </summary>
        public int InsertCustomer(SqlTransaction tran, Hashtable hsCust)
        {
            // The connection and transaction come from tran, so the insert commits or rolls back
            // with the caller's other writes.
            this.cmdInsertCustomer.Connection = tran.Connection;
            this.cmdInsertCustomer.Transaction = tran;
            // Each value is read by key from hsCust. Hashtable returns null for a missing key, and
            // unlike the date fields in the detail methods these values get no DBNull mapping.
            this.cmdInsertCustomer.Parameters["@TaxExempt"].Value = hsCust["TaxExempt"];
            this.cmdInsertCustomer.Parameters["@Employee"].Value = hsCust["Employee"];
            this.cmdInsertCustomer.Parameters["@LimitPurchase"].Value = hsCust["LimitPurchase"];
            this.cmdInsertCustomer.Parameters["@GlobalCustomer"].Value = hsCust["GlobalCustomer"];
            this.cmdInsertCustomer.Parameters["@PriceLevel"].Value = hsCust["PriceLevel"];
            this.cmdInsertCustomer.Parameters["@CurrentDiscount"].Value = hsCust["CurrentDiscount"];
            this.cmdInsertCustomer.Parameters["@TaxNumber"].Value = hsCust["TaxNumber"];
            this.cmdInsertCustomer.Parameters["@SalesRepID"].Value = hsCust["SalesRepID"];
            this.cmdInsertCustomer.Parameters["@CashierID"].Value = hsCust["CashierID"];
            this.cmdInsertCustomer.Parameters["@DefaultShippingServiceID"].Value = hsCust["DefaultShippingServiceID"];
            // Returns the first column of the first row the insert batch selects, converted to
            // int. A null scalar becomes 0.
            int newId = Convert.ToInt32(this.cmdInsertCustomer.ExecuteScalar());
            return newId;
        }

        /// <summary>
        ///Returns the new customer id after the  customer wit the given details is inserted successfully.
        ///</summary>
        public int InsertCustomerDetails(SqlTransaction tran, Hashtable hsCust)
        {
            this.sqlInsertCustomerDetails.Connection = tran.Connection;
            this.sqlInsertCustomerDetails.Transaction = tran;
            // StoreID is set only on insert; sqlUpdateCustomerDetails has no StoreID parameter.
            this.sqlInsertCustomerDetails.Parameters["@StoreID"].Value = hsCust["StoreID"];
            this.sqlInsertCustomerDetails.Parameters["@AccountNumber"].Value = hsCust["AccountNumber"];
            this.sqlInsertCustomerDetails.Parameters["@Address2"].Value = hsCust["Address2"];
            this.sqlInsertCustomerDetails.Parameters["@Company"].Value = hsCust["Company"];
            this.sqlInsertCustomerDetails.Parameters["@Country"].Value = hsCust["Country"];
            this.sqlInsertCustomerDetails.Parameters["@CustomNumber1"].Value = hsCust["CustomNumber1"];
            this.sqlInsertCustomerDetails.Parameters["@CustomNumber2"].Value = hsCust["CustomNumber2"];
            this.sqlInsertCustomerDetails.Parameters["@CustomNumber3"].Value = hsCust["CustomNumber3"];
            this.sqlInsertCustomerDetails.Parameters["@CustomNumber4"].Value = hsCust["CustomNumber4"];
            this.sqlInsertCustomerDetails.Parameters["@CustomNumber5"].Value = hsCust["CustomNumber5"];
            this.sqlInsertCustomerDetails.Parameters["@CustomText1"].Value = hsCust["CustomText1"];
            this.sqlInsertCustomerDetails.Parameters["@CustomText2"].Value = hsCust["CustomText2"];
            this.sqlInsertCustomerDetails.Parameters["@CustomText3"].Value = hsCust["CustomText3"];
            this.sqlInsertCustomerDetails.Parameters["@CustomText4"].Value = hsCust["CustomText4"];
            this.sqlInsertCustomerDetails.Parameters["@CustomText5"].Value = hsCust["CustomText5"];
            // The ?? turns a missing or null custom date into DBNull.Value, so the column is
            // stored as SQL NULL. Only the five date fields get this mapping here.
            this.sqlInsertCustomerDetails.Parameters["@CustomDate1"].Value = hsCust["CustomDate1"] ?? DBNull.Value;
            this.sqlInsertCustomerDetails.Parameters["@CustomDate2"].Value = hsCust["CustomDate2"] ?? DBNull.Value;
            this.sqlInsertCustomerDetails.Parameters["@CustomDate3"].Value = hsCust["CustomDate3"] ?? DBNull.Value;
            this.sqlInsertCustomerDetails.Parameters["@CustomDate4"].Value = hsCust["CustomDate4"] ?? DBNull.Value;
            this.sqlInsertCustomerDetails.Parameters["@CustomDate5"].Value = hsCust["CustomDate5"] ?? DBNull.Value;
            this.sqlInsertCustomerDetails.Parameters["@GlobalCustomer"].Value = hsCust["GlobalCustomer"];
            this.sqlInsertCustomerDetails.Parameters["@LimitPurchase"].Value = hsCust["LimitPurchase"];
            // The primary ship-to id is read from the key Setprimary, not PrimaryShipToID.
            // UpdateCustomerDetails uses the same key.
            this.sqlInsertCustomerDetails.Parameters["@PrimaryShipToID"].Value = hsCust["Setprimary"];
            this.sqlInsertCustomerDetails.Parameters["@State"].Value = hsCust["State"];
            this.sqlInsertCustomerDetails.Parameters["@Employee"].Value = hsCust["Employee"];
            this.sqlInsertCustomerDetails.Parameters["@FirstName"].Value = hsCust["FirstName"];
            this.sqlInsertCustomerDetails.Parameters["@LastName"].Value = hsCust["LastName"];
            this.sqlInsertCustomerDetails.Parameters["@Address"].Value = hsCust["Address"];
            this.sqlInsertCustomerDetails.Parameters["@City"].Value = hsCust["City"];
            this.sqlInsertCustomerDetails.Parameters["@Zip"].Value = hsCust["Zip"];
            this.sqlInsertCustomerDetails.Parameters["@CurrentDiscount"].Value = hsCust["CurrentDiscount"];
            this.sqlInsertCustomerDetails.Parameters["@PriceLevel"].Value = hsCust["PriceLevel"];
            this.sqlInsertCustomerDetails.Parameters["@TaxExempt"].Value = hsCust["TaxExempt"];
            this.sqlInsertCustomerDetails.Parameters["@Notes"].Value = hsCust["Notes"];
            this.sqlInsertCustomerDetails.Parameters["@Title"].Value = hsCust["Title"];
            this.sqlInsertCustomerDetails.Parameters["@EmailAddress"].Value = hsCust["EmailAddress"];
            this.sqlInsertCustomerDetails.Parameters["@TaxNumber"].Value = hsCust["TaxNumber"];
            this.sqlInsertCustomerDetails.Parameters["@PictureName"].Value = hsCust["PictureName"];
            this.sqlInsertCustomerDetails.Parameters["@PhoneNumber"].Value = hsCust["PhoneNumber"];
            this.sqlInsertCustomerDetails.Parameters["@FaxNumber"].Value = hsCust["FaxNumber"];
            this.sqlInsertCustomerDetails.Parameters["@CashierID"].Value = hsCust["CashierID"];
            this.sqlInsertCustomerDetails.Parameters["@SalesRepID"].Value = hsCust["SalesRepID"];
            // TruncateParameters, an extension method from ExtMethods, runs on the fully filled
            // parameter set just before execution. New parameters must be assigned above this call
            // so that it sees them.
            this.sqlInsertCustomerDetails.TruncateParameters();
            // The scalar result of the insert batch, converted to int, is returned as the new
            // customer id. A null result becomes 0.
            int newId = Convert.ToInt32(this.sqlInsertCustomerDetails.ExecuteScalar());
            return newId;
        }

        /// <summary>
        /// Returns the value indicating if the primary ship-to id of the customer is updated successfully.
        ///</summary>
        public int UpdateCustomerPrimaryShipToID(SqlTransaction tran, int ID, int PrimaryShipToID)
        {
            this.cmdUpdateCustomerPrimaryShipToID.Connection = tran.Connection;
            this.cmdUpdateCustomerPrimaryShipToID.Transaction = tran;
            this.cmdUpdateCustomerPrimaryShipToID.Parameters["@ID"].Value = ID;
            // Sets only PrimaryShipToID on the single Customer row with this ID. Use this after
            // the customer row and its ship-to record both exist.
            this.cmdUpdateCustomerPrimaryShipToID.Parameters["@PrimaryShipToID"].Value = PrimaryShipToID;
            // Returns the affected-row count, which is 1 when the customer exists and 0 when no
            // row has this ID. The count is also kept in affectedRows.
            this.affectedRows = this.cmdUpdateCustomerPrimaryShipToID.ExecuteNonQuery();
            return this.affectedRows;
        }

        /// <summary>
        /// Returns the value indicating if the customer alias with given id was deleted successfully.
        ///</summary>
        public int DeleteCustomerAlias(SqlTransaction tran, int ID)
        {
            this.cmdDeleteAliasById.Connection = tran.Connection;
            this.cmdDeleteAliasById.Transaction = tran;
            this.cmdDeleteAliasById.Parameters["@ID"].Value = ID;
            // Deletes at most the one alias with this ID. A return of 0 means no alias had that
            // ID.
            this.affectedRows = this.cmdDeleteAliasById.ExecuteNonQuery();
            return this.affectedRows;
        }

        /// <summary>
        /// Returns the value indicating if the customer aliases with the given account number were deleted successfully.
        ///</summary>
        public int DeleteCustomerAliasByAccNumber(SqlTransaction tran, string AccountNumber)
        {
            this.cmdDeleteAliasByAccountNum.Connection = tran.Connection;
            this.cmdDeleteAliasByAccountNum.Transaction = tran;
            this.cmdDeleteAliasByAccountNum.Parameters["@AccountNumber"].Value = AccountNumber;
            // Removes every alias row carrying this account number and returns how many went. Zero
            // means the account had no aliases.
            this.affectedRows = this.cmdDeleteAliasByAccountNum.ExecuteNonQuery();
            return this.affectedRows;
        }

        /// <summary>
        ///Returns the Id of the new record in the Alias table after the  the new Customer Alias entry is inserted successfully into the database.
        ///</summary>
        public int InsertCustomerAliasDetails(SqlTransaction tran, Hashtable hsCust)
        {
            this.cmdInsertAlias.Connection = tran.Connection;
            this.cmdInsertAlias.Transaction = tran;
            // Only AccountAlias and AccountNumber are taken from the table; other keys in hsCust
            // are ignored.
            this.cmdInsertAlias.Parameters["@AccountAlias"].Value = hsCust["AccountAlias"];
            this.cmdInsertAlias.Parameters["@AccountNumber"].Value = hsCust["AccountNumber"];
            // Converts the first value the alias insert batch selects back into the new alias id;
            // a null scalar becomes 0.
            int newId = Convert.ToInt32(this.cmdInsertAlias.ExecuteScalar());
            return newId;
        }

        /// <summary>
        /// Returns the value indicating if the customer alias with the given details are updated successfully in the database.
        ///</summary>
        public int UpdateCustomerAliasDetails(SqlTransaction tran, Hashtable hsCustAlias)
        {
            this.cmdUpdateAlias.Connection = tran.Connection;
            this.cmdUpdateAlias.Transaction = tran;
            // The ID key chooses the alias row and AccountAlias is its new text. The alias's
            // account number is left unchanged.
            this.cmdUpdateAlias.Parameters["@ID"].Value = hsCustAlias["ID"];
            this.cmdUpdateAlias.Parameters["@AccountAlias"].Value = hsCustAlias["AccountAlias"];
            // Affected rows: 1 when the alias ID exists, 0 otherwise.
            this.affectedRows = this.cmdUpdateAlias.ExecuteNonQuery();
            return this.affectedRows;
        }

        /// <summary>
        /// Returns the value indicating if the customer with the given details have been updated successfully in the database.
        ///</summary>
        public int UpdateCustomerDetails(SqlTransaction tran, Hashtable hsCust)
        {
            this.sqlUpdateCustomerDetails.Connection = tran.Connection;
            this.sqlUpdateCustomerDetails.Transaction = tran;
            // The ID key picks the customer row to overwrite. It must be present, because a null
            // value here leaves the @ID parameter without a value.
            this.sqlUpdateCustomerDetails.Parameters["@ID"].Value = hsCust["ID"];
            // AccountNumber is rewritten along with everything else. Renaming it here does not
            // touch other tables; UpdateAccouontNumberOfLinkedEntities does that separately.
            this.sqlUpdateCustomerDetails.Parameters["@AccountNumber"].Value = hsCust["AccountNumber"];
            this.sqlUpdateCustomerDetails.Parameters["@Address2"].Value = hsCust["Address2"];
            this.sqlUpdateCustomerDetails.Parameters["@Company"].Value = hsCust["Company"];
            this.sqlUpdateCustomerDetails.Parameters["@Country"].Value = hsCust["Country"];
            this.sqlUpdateCustomerDetails.Parameters["@CustomNumber1"].Value = hsCust["CustomNumber1"];
            this.sqlUpdateCustomerDetails.Parameters["@CustomNumber2"].Value = hsCust["CustomNumber2"];
            this.sqlUpdateCustomerDetails.Parameters["@CustomNumber3"].Value = hsCust["CustomNumber3"];
            this.sqlUpdateCustomerDetails.Parameters["@CustomNumber4"].Value = hsCust["CustomNumber4"];
            this.sqlUpdateCustomerDetails.Parameters["@CustomNumber5"].Value = hsCust["CustomNumber5"];
            this.sqlUpdateCustomerDetails.Parameters["@CustomText1"].Value = hsCust["CustomText1"];
            this.sqlUpdateCustomerDetails.Parameters["@CustomText2"].Value = hsCust["CustomText2"];
            this.sqlUpdateCustomerDetails.Parameters["@CustomText3"].Value = hsCust["CustomText3"];
            this.sqlUpdateCustomerDetails.Parameters["@CustomText4"].Value = hsCust["CustomText4"];
            this.sqlUpdateCustomerDetails.Parameters["@CustomText5"].Value = hsCust["CustomText5"];
            // As on insert, missing or null custom dates are written as SQL NULL.
            this.sqlUpdateCustomerDetails.Parameters["@CustomDate1"].Value = hsCust["CustomDate1"] ?? DBNull.Value;
            this.sqlUpdateCustomerDetails.Parameters["@CustomDate2"].Value = hsCust["CustomDate2"] ?? DBNull.Value;
            this.sqlUpdateCustomerDetails.Parameters["@CustomDate3"].Value = hsCust["CustomDate3"] ?? DBNull.Value;
            this.sqlUpdateCustomerDetails.Parameters["@CustomDate4"].Value = hsCust["CustomDate4"] ?? DBNull.Value;
            this.sqlUpdateCustomerDetails.Parameters["@CustomDate5"].Value = hsCust["CustomDate5"] ?? DBNull.Value;
            this.sqlUpdateCustomerDetails.Parameters["@GlobalCustomer"].Value = hsCust["GlobalCustomer"];
            this.sqlUpdateCustomerDetails.Parameters["@LimitPurchase"].Value = hsCust["LimitPurchase"];
            // Read from the Setprimary key, matching the key InsertCustomerDetails uses.
            this.sqlUpdateCustomerDetails.Parameters["@PrimaryShipToID"].Value = hsCust["Setprimary"];
            this.sqlUpdateCustomerDetails.Parameters["@State"].Value = hsCust["State"];
            this.sqlUpdateCustomerDetails.Parameters["@Employee"].Value = hsCust["Employee"];
            this.sqlUpdateCustomerDetails.Parameters["@FirstName"].Value = hsCust["FirstName"];
            this.sqlUpdateCustomerDetails.Parameters["@LastName"].Value = hsCust["LastName"];
            this.sqlUpdateCustomerDetails.Parameters["@Address"].Value = hsCust["Address"];
            this.sqlUpdateCustomerDetails.Parameters["@City"].Value = hsCust["City"];
            this.sqlUpdateCustomerDetails.Parameters["@Zip"].Value = hsCust["Zip"];
            this.sqlUpdateCustomerDetails.Parameters["@CurrentDiscount"].Value = hsCust["CurrentDiscount"];
            this.sqlUpdateCustomerDetails.Parameters["@PriceLevel"].Value = hsCust["PriceLevel"];
            this.sqlUpdateCustomerDetails.Parameters["@TaxExempt"].Value = hsCust["TaxExempt"];
            this.sqlUpdateCustomerDetails.Parameters["@Notes"].Value = hsCust["Notes"];
            this.sqlUpdateCustomerDetails.Parameters["@Title"].Value = hsCust["Title"];
            this.sqlUpdateCustomerDetails.Parameters["@EmailAddress"].Value = hsCust["EmailAddress"];
            this.sqlUpdateCustomerDetails.Parameters["@TaxNumber"].Value = hsCust["TaxNumber"];
            this.sqlUpdateCustomerDetails.Parameters["@PictureName"].Value = hsCust["PictureName"];
            this.sqlUpdateCustomerDetails.Parameters["@PhoneNumber"].Value = hsCust["PhoneNumber"];
            this.sqlUpdateCustomerDetails.Parameters["@FaxNumber"].Value = hsCust["FaxNumber"];
            this.sqlUpdateCustomerDetails.Parameters["@CashierID"].Value = hsCust["CashierID"];
            this.sqlUpdateCustomerDetails.Parameters["@SalesRepID"].Value = hsCust["SalesRepID"];
            // Called after every value is assigned and before execution, as in
            // InsertCustomerDetails.
            this.sqlUpdateCustomerDetails.TruncateParameters();
            // Returns the number of customer rows the update changed; 0 means the ID matched no
            // row.
            this.affectedRows = this.sqlUpdateCustomerDetails.ExecuteNonQuery();
            return this.affectedRows;
        }

        /// <summary>
        ///Returns the value indicating if the customer link has been successfully updated to include the given account id.
        ///</summary>
        public int UpdateAccountLink_AccID(SqlTransaction tran, int CustID, int AccID)
        {
            this.cmdUpdateForARLink.Connection = tran.Connection;
            this.cmdUpdateForARLink.Transaction = tran;
            // Every AR_AccountLink row whose LinkID is CustID is repointed to AccID, so the count
            // can exceed 1 if several link rows share that LinkID.
            this.cmdUpdateForARLink.Parameters["@CustID"].Value = CustID;
            this.cmdUpdateForARLink.Parameters["@AccountID"].Value = AccID;
            this.affectedRows = this.cmdUpdateForARLink.ExecuteNonQuery();
            return this.affectedRows;
        }

        /// <summary>
        ///Returns the value indicating if the customer account link has been successfully added.
        ///</summary>
        public  int InsertAccountLinkDetails(SqlTransaction tran, int customerLinkId, int customerAccId)
        {
            this.cmdInsertAccLinkDetails.Connection = tran.Connection;
            this.cmdInsertAccLinkDetails.Transaction = tran;
            // The customer id goes into LinkID, which the select, update and delete link commands
            // also match on @CustID.
            this.cmdInsertAccLinkDetails.Parameters["@LinkID"].Value = customerLinkId;
            this.cmdInsertAccLinkDetails.Parameters["@LinkType"].Value = 1; //LinkType for customer is 1.
            this.cmdInsertAccLinkDetails.Parameters["@AccountID"].Value = customerAccId;
            // The command text is a bare INSERT that selects nothing back, so ExecuteScalar yields
            // null and Convert.ToInt32 turns it into 0.
            int newId = Convert.ToInt32(cmdInsertAccLinkDetails.ExecuteScalar());
            return newId;
        }

        /// <summary>
        ///Returns the value returned by the database after the new customer account details are added.
        ///</summary>
        public int InsertAccountDetails(SqlTransaction tran, Hashtable hsAcct)
        {
            this.sqlInsertAccountDetails.Connection = tran.Connection;
            this.sqlInsertAccountDetails.Transaction = tran;
            // Account fields come from hsAcct under the customer's key names, so a caller can pass
            // the same field table it built for the customer plus the account-only keys.
            this.sqlInsertAccountDetails.Parameters["@Number"].Value = hsAcct["Number"];
            this.sqlInsertAccountDetails.Parameters["@Name"].Value = hsAcct["Name"];
            this.sqlInsertAccountDetails.Parameters["@Company"].Value = hsAcct["Company"];
            this.sqlInsertAccountDetails.Parameters["@Country"].Value = hsAcct["Country"];
            // The CustomNumber1 to CustomNumber5 entries feed parameters named CustomCode1 to
            // CustomCode5, which are declared Int rather than Float.
            this.sqlInsertAccountDetails.Parameters["@CustomCode1"].Value = hsAcct["CustomNumber1"];
            this.sqlInsertAccountDetails.Parameters["@CustomCode2"].Value = hsAcct["CustomNumber2"];
            this.sqlInsertAccountDetails.Parameters["@CustomCode3"].Value = hsAcct["CustomNumber3"];
            this.sqlInsertAccountDetails.Parameters["@CustomCode4"].Value = hsAcct["CustomNumber4"];
            this.sqlInsertAccountDetails.Parameters["@CustomCode5"].Value = hsAcct["CustomNumber5"];
            this.sqlInsertAccountDetails.Parameters["@CustomText1"].Value = hsAcct["CustomText1"];
            this.sqlInsertAccountDetails.Parameters["@CustomText2"].Value = hsAcct["CustomText2"];
            this.sqlInsertAccountDetails.Parameters["@CustomText3"].Value = hsAcct["CustomText3"];
            this.sqlInsertAccountDetails.Parameters["@CustomText4"].Value = hsAcct["CustomText4"];
            this.sqlInsertAccountDetails.Parameters["@CustomText5"].Value = hsAcct["CustomText5"];
            this.sqlInsertAccountDetails.Parameters["@CustomDate1"].Value = hsAcct["CustomDate1"] ?? DBNull.Value;
            this.sqlInsertAccountDetails.Parameters["@CustomDate2"].Value = hsAcct["CustomDate2"] ?? DBNull.Value;
            this.sqlInsertAccountDetails.Parameters["@CustomDate3"].Value = hsAcct["CustomDate3"] ?? DBNull.Value;
            this.sqlInsertAccountDetails.Parameters["@CustomDate4"].Value = hsAcct["CustomDate4"] ?? DBNull.Value;
            this.sqlInsertAccountDetails.Parameters["@CustomDate5"].Value = hsAcct["CustomDate5"] ?? DBNull.Value;
            this.sqlInsertAccountDetails.Parameters["@FirstName"].Value = hsAcct["FirstName"];
            this.sqlInsertAccountDetails.Parameters["@LastName"].Value = hsAcct["LastName"];
            // The Address key feeds @Address1, while Address2 keeps its own name.
            this.sqlInsertAccountDetails.Parameters["@Address1"].Value = hsAcct["Address"];
            this.sqlInsertAccountDetails.Parameters["@Address2"].Value = hsAcct["Address2"];
            this.sqlInsertAccountDetails.Parameters["@State"].Value = hsAcct["State"];
            this.sqlInsertAccountDetails.Parameters["@City"].Value = hsAcct["City"];
            this.sqlInsertAccountDetails.Parameters["@Zip"].Value = hsAcct["Zip"];
            this.sqlInsertAccountDetails.Parameters["@Notes"].Value = hsAcct["Notes"];
            this.sqlInsertAccountDetails.Parameters["@Title"].Value = hsAcct["Title"];
            this.sqlInsertAccountDetails.Parameters["@Email"].Value = hsAcct["Email"];
            // On insert the statement address is taken from the Email entry, whereas
            // UpdateAccountDetails reads a StatementAddress key.
            this.sqlInsertAccountDetails.Parameters["@StatementAddress"].Value = hsAcct["Email"];
            this.sqlInsertAccountDetails.Parameters["@StoreID"].Value = hsAcct["StoreID"];
            // Stores the bytes of the picture name string, encoded with Encoding.Default, in the
            // VarBinary @Picture parameter. A missing PictureName key makes ToString throw
            // NullReferenceException before anything runs.
            this.sqlInsertAccountDetails.Parameters["@Picture"].Value = System.Text.Encoding.Default.GetBytes(hsAcct["PictureName"].ToString());
            this.sqlInsertAccountDetails.Parameters["@PhoneNumber"].Value = hsAcct["PhoneNumber"];
            this.sqlInsertAccountDetails.Parameters["@FaxNumber"].Value = hsAcct["FaxNumber"];
            this.sqlInsertAccountDetails.Parameters["@GroupID"].Value = hsAcct["GroupID"];
            this.sqlInsertAccountDetails.Parameters["@CreditLimit"].Value = hsAcct["CreditLimit"];
            this.sqlInsertAccountDetails.Parameters["@PayTermsID"].Value = hsAcct["PayTermsID"];
            this.sqlInsertAccountDetails.Parameters["@FinChargeID"].Value = hsAcct["FinChargeID"];
            this.sqlInsertAccountDetails.Parameters["@ManagerID"].Value = hsAcct["ManagerID"];
            this.sqlInsertAccountDetails.Parameters["@ApplicationMethod"].Value = hsAcct["ApplicationMethod"];
            this.sqlInsertAccountDetails.Parameters["@StatementType"].Value = hsAcct["StatementType"];
            this.sqlInsertAccountDetails.Parameters["@StatementDelivery"].Value = hsAcct["StatementDelivery"];
            // Runs after all values are set, just before execution, as in the customer methods.
            this.sqlInsertAccountDetails.TruncateParameters();
            // The first value the account insert batch selects is returned as the new AR_Account
            // id, with a null scalar giving 0.
            int newId = Convert.ToInt32(sqlInsertAccountDetails.ExecuteScalar());
            return newId;
        }

        /// <summary>
        ///Performs a database transaction to update the next auto account number on the system .
        /// </summary>
        public void UpdateConfigurationNextAutoNumber(SqlTransaction tran, int nextAutoAccountNumber)
        {
            // The UPDATE has no WHERE clause, so it sets NextAutoAccountNumber on every row of
            // Configuration.
            SqlCommand cmd = new SqlCommand("UPDATE [Configuration] SET [NextAutoAccountNumber]=@nextAutoNumber", tran.Connection);
            cmd.Parameters.AddWithValue("@nextAutoNumber", nextAutoAccountNumber);
            // Binding to tran means a rollback also undoes the counter change, so a number read
            // with GetNextAutoAccountNumber in the same transaction is not lost.
            cmd.Transaction = tran;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        ///Returns the value  indicating if the customer account billing details are updated successfully.
        ///</summary>
        public int UpdateAR_BillingInfo(SqlTransaction tran, Hashtable hsAcct, long AccountID)
        {
            this.cmdUpdateARAccountName.Connection = tran.Connection;
            this.cmdUpdateARAccountName.Transaction = tran;
            // AccountID is a long, but @ID is declared Int, so the value is converted when the
            // command runs and one outside the int range fails there.
            this.cmdUpdateARAccountName.Parameters["@ID"].Value = AccountID;
            this.cmdUpdateARAccountName.Parameters["@Company"].Value = hsAcct["Company"];
            this.cmdUpdateARAccountName.Parameters["@Country"].Value = hsAcct["Country"];
            // Only billing and contact fields are sent. Credit, terms, group and statement
            // settings on the account are left as they are.
            this.cmdUpdateARAccountName.Parameters["@Name"].Value = hsAcct["Name"];
            this.cmdUpdateARAccountName.Parameters["@FirstName"].Value = hsAcct["FirstName"];
            this.cmdUpdateARAccountName.Parameters["@LastName"].Value = hsAcct["LastName"];
            this.cmdUpdateARAccountName.Parameters["@Address1"].Value = hsAcct["Address"];
            this.cmdUpdateARAccountName.Parameters["@Address2"].Value = hsAcct["Address2"];
            this.cmdUpdateARAccountName.Parameters["@State"].Value = hsAcct["State"];
            this.cmdUpdateARAccountName.Parameters["@City"].Value = hsAcct["City"];
            this.cmdUpdateARAccountName.Parameters["@Zip"].Value = hsAcct["Zip"];
            this.cmdUpdateARAccountName.Parameters["@Title"].Value = hsAcct["Title"];
            this.cmdUpdateARAccountName.Parameters["@Email"].Value = hsAcct["Email"];
            this.cmdUpdateARAccountName.Parameters["@PhoneNumber"].Value = hsAcct["PhoneNumber"];
            this.cmdUpdateARAccountName.Parameters["@FaxNumber"].Value = hsAcct["FaxNumber"];
            // Runs after all values are set, before execution.
            this.cmdUpdateARAccountName.TruncateParameters();
            // Returns how many AR_Account rows the billing update changed, and keeps that count in
            // affectedRows.
            this.affectedRows = this.cmdUpdateARAccountName.ExecuteNonQuery();
            return this.affectedRows;
        }

        /// <summary>
        ///Returns the value indicating if the  customer account details are updated successfully.
        ///</summary>
        public int UpdateAccountDetails(SqlTransaction tran, Hashtable hsAcct, long AccountID)
        {
            this.sqlUpdateAccountDetails.Connection = tran.Connection;
            this.sqlUpdateAccountDetails.Transaction = tran;
            // AccountID selects the row to update. Like UpdateAR_BillingInfo, the long is
            // converted to the Int parameter at execution.
            this.sqlUpdateAccountDetails.Parameters["@ID"].Value = AccountID;
            this.sqlUpdateAccountDetails.Parameters["@Number"].Value = hsAcct["Number"];
            this.sqlUpdateAccountDetails.Parameters["@Company"].Value = hsAcct["Company"];
            this.sqlUpdateAccountDetails.Parameters["@Country"].Value = hsAcct["Country"];
            // As on insert, the CustomNumber keys supply the CustomCode parameters.
            this.sqlUpdateAccountDetails.Parameters["@CustomCode1"].Value = hsAcct["CustomNumber1"];
            this.sqlUpdateAccountDetails.Parameters["@CustomCode2"].Value = hsAcct["CustomNumber2"];
            this.sqlUpdateAccountDetails.Parameters["@CustomCode3"].Value = hsAcct["CustomNumber3"];
            this.sqlUpdateAccountDetails.Parameters["@CustomCode4"].Value = hsAcct["CustomNumber4"];
            this.sqlUpdateAccountDetails.Parameters["@CustomCode5"].Value = hsAcct["CustomNumber5"];
            this.sqlUpdateAccountDetails.Parameters["@CustomText1"].Value = hsAcct["CustomText1"];
            this.sqlUpdateAccountDetails.Parameters["@CustomText2"].Value = hsAcct["CustomText2"];
            this.sqlUpdateAccountDetails.Parameters["@CustomText3"].Value = hsAcct["CustomText3"];
            this.sqlUpdateAccountDetails.Parameters["@CustomText4"].Value = hsAcct["CustomText4"];
            this.sqlUpdateAccountDetails.Parameters["@CustomText5"].Value = hsAcct["CustomText5"];
            this.sqlUpdateAccountDetails.Parameters["@CustomDate1"].Value = hsAcct["CustomDate1"] ?? DBNull.Value;
            this.sqlUpdateAccountDetails.Parameters["@CustomDate2"].Value = hsAcct["CustomDate2"] ?? DBNull.Value;
            this.sqlUpdateAccountDetails.Parameters["@CustomDate3"].Value = hsAcct["CustomDate3"] ?? DBNull.Value;
            this.sqlUpdateAccountDetails.Parameters["@CustomDate4"].Value = hsAcct["CustomDate4"] ?? DBNull.Value;
            this.sqlUpdateAccountDetails.Parameters["@CustomDate5"].Value = hsAcct["CustomDate5"] ?? DBNull.Value;
            this.sqlUpdateAccountDetails.Parameters["@FirstName"].Value = hsAcct["FirstName"];
            this.sqlUpdateAccountDetails.Parameters["@LastName"].Value = hsAcct["LastName"];
            this.sqlUpdateAccountDetails.Parameters["@Address1"].Value = hsAcct["Address"];
            this.sqlUpdateAccountDetails.Parameters["@Address2"].Value = hsAcct["Address2"];
            this.sqlUpdateAccountDetails.Parameters["@State"].Value = hsAcct["State"];
            this.sqlUpdateAccountDetails.Parameters["@City"].Value = hsAcct["City"];
            this.sqlUpdateAccountDetails.Parameters["@Zip"].Value = hsAcct["Zip"];
            this.sqlUpdateAccountDetails.Parameters["@Notes"].Value = hsAcct["Notes"];
            this.sqlUpdateAccountDetails.Parameters["@Title"].Value = hsAcct["Title"];
            this.sqlUpdateAccountDetails.Parameters["@Email"].Value = hsAcct["Email"];
            // The picture name's Encoding.Default bytes go to a parameter named @PictureName
            // declared VarBinary. A missing PictureName key throws NullReferenceException here.
            this.sqlUpdateAccountDetails.Parameters["@PictureName"].Value = System.Text.Encoding.Default.GetBytes(hsAcct["PictureName"].ToString());
            this.sqlUpdateAccountDetails.Parameters["@PhoneNumber"].Value = hsAcct["PhoneNumber"];
            this.sqlUpdateAccountDetails.Parameters["@FaxNumber"].Value = hsAcct["FaxNumber"];
            this.sqlUpdateAccountDetails.Parameters["@GroupID"].Value = hsAcct["GroupID"];
            this.sqlUpdateAccountDetails.Parameters["@CreditLimit"].Value = hsAcct["CreditLimit"];
            this.sqlUpdateAccountDetails.Parameters["@PayTermsID"].Value = hsAcct["PayTermsID"];
            this.sqlUpdateAccountDetails.Parameters["@ManagerID"].Value = hsAcct["ManagerID"];
            this.sqlUpdateAccountDetails.Parameters["@ApplicationMethod"].Value = hsAcct["ApplicationMethod"];
            this.sqlUpdateAccountDetails.Parameters["@FinChargeID"].Value = hsAcct["FinChargeID"];
            this.sqlUpdateAccountDetails.Parameters["@StatementType"].Value = hsAcct["StatementType"];
            this.sqlUpdateAccountDetails.Parameters["@StatementDelivery"].Value = hsAcct["StatementDelivery"];
            // Unlike InsertAccountDetails, this reads its own StatementAddress key.
            this.sqlUpdateAccountDetails.Parameters["@StatementAddress"].Value = hsAcct["StatementAddress"];
            // Runs after all values are set, before execution.
            this.sqlUpdateAccountDetails.TruncateParameters();
            this.affectedRows = this.sqlUpdateAccountDetails.ExecuteNonQuery();
            return this.affectedRows;
        }

        /// <summary>
        ///Returns the value of a customer account Id with the given account number.
        /// </summary>
        public DataSet SelectARAccountID(SqlConnection con, string accountNumber)
        {
            this.cmdSelectARAccountID.Connection = con;
            // Declared NVarChar(20), matching the Number column it is compared against.
            this.cmdSelectARAccountID.Parameters["@AccountNumber"].Value = accountNumber;
            SqlDataAdapter da = new SqlDataAdapter(this.cmdSelectARAccountID);
            DataSet ds = new DataSet();
            da.Fill(ds);
            return ds;
        }

        /// <summary>
        ///Returns the value indicating if the given customer with the given details is updated successfully.
        ///</summary>
        public int UpdateCustomer(SqlTransaction tran, Hashtable hsCust)
        {
            this.cmdUpdateCustomer.Connection = tran.Connection;
            this.cmdUpdateCustomer.Transaction = tran;
            // ID is the customer row key. The remaining fields are the same set InsertCustomer
            // writes.
            this.cmdUpdateCustomer.Parameters["@ID"].Value = hsCust["ID"];
            this.cmdUpdateCustomer.Parameters["@TaxExempt"].Value = hsCust["TaxExempt"];
            this.cmdUpdateCustomer.Parameters["@Employee"].Value = hsCust["Employee"];
            this.cmdUpdateCustomer.Parameters["@LimitPurchase"].Value = hsCust["LimitPurchase"];
            this.cmdUpdateCustomer.Parameters["@GlobalCustomer"].Value = hsCust["GlobalCustomer"];
            this.cmdUpdateCustomer.Parameters["@PriceLevel"].Value = hsCust["PriceLevel"];
            this.cmdUpdateCustomer.Parameters["@CurrentDiscount"].Value = hsCust["CurrentDiscount"];
            this.cmdUpdateCustomer.Parameters["@TaxNumber"].Value = hsCust["TaxNumber"];
            this.cmdUpdateCustomer.Parameters["@SalesRepID"].Value = hsCust["SalesRepID"];
            this.cmdUpdateCustomer.Parameters["@CashierID"].Value = hsCust["CashierID"];
            this.cmdUpdateCustomer.Parameters["@DefaultShippingServiceID"].Value = hsCust["DefaultShippingServiceID"];
            // Returns 1 when the customer row exists and 0 when the ID matches nothing.
            this.affectedRows = this.cmdUpdateCustomer.ExecuteNonQuery();
            return this.affectedRows;
        }

        /// <summary>
        /// Returns the value indicating if the customer  from the customer table using the  given customer id was deleted successfully.
        ///</summary>
        public int DeleteCustomer(SqlTransaction tran, int ID)
        {
            this.cmdDeleteCustomer.Connection = tran.Connection;
            this.cmdDeleteCustomer.Transaction = tran;
            // Deletes only the Customer row. The CustomerExt row, account links and aliases have
            // their own delete methods in this class, to be run in the same transaction when a
            // customer is removed.
            this.cmdDeleteCustomer.Parameters["@ID"].Value = ID;
            this.affectedRows = this.cmdDeleteCustomer.ExecuteNonQuery();
            return this.affectedRows;
        }

        /// <summary>
        /// Returns the value indicating if the customer  extension from the customer extension table using the given customer id has been deleted successfully.
        ///</summary>
        public int DeleteCustomerExt(SqlTransaction tran, int ID)
        {
            this.cmdDeleteExt.Connection = tran.Connection;
            this.cmdDeleteExt.Transaction = tran;
            // Matches CustomerExt on its CustomerId column; the count can be 0 when the customer
            // has no extension row.
            this.cmdDeleteExt.Parameters["@CustID"].Value = ID;
            this.affectedRows = this.cmdDeleteExt.ExecuteNonQuery();
            return this.affectedRows;
        }

        /// <summary>
        ///Returns a value indicating if the account links of the given customer id have been deleted.
        ///</summary>
        public int DeleteAR_AccountLink(SqlTransaction tran, int CustID)
        {
            this.cmdDeleteAccLink.Connection = tran.Connection;
            this.cmdDeleteAccLink.Transaction = tran;
            // Deletes every AR_AccountLink row whose LinkID equals CustID. The AR_Account rows
            // they pointed to stay in place.
            this.cmdDeleteAccLink.Parameters["@CustID"].Value = CustID;
            this.affectedRows = this.cmdDeleteAccLink.ExecuteNonQuery();
            return this.affectedRows;
        }


        /// <summary>
        ///Returns a value indicating if another customer alias with the given alias text exists.
        /// </summary>
        public bool IsDuplicateAlias(SqlConnection con, string Aliases, int AliasID)
        {
            bool rtnValue = false;
            SqlDataReader sqlRead;
            bool isRows;
            // Opens con here, so con must be closed on entry, since opening an already open
            // SqlConnection throws InvalidOperationException. The method does not close con, so it
            // is still open on return.
            con.Open();
            rtnValue = false;
            this.cmdDuplicateAlias.Connection = con;
            this.cmdDuplicateAlias.Parameters["@AccountAlias"].Value = Aliases;
            // Rows with this ID are excluded, so when renaming an alias the alias's own row is not
            // counted. An ID that no alias has makes the check cover every alias.
            this.cmdDuplicateAlias.Parameters["@ID"].Value = AliasID;
            sqlRead = this.cmdDuplicateAlias.ExecuteReader();
            // Only the presence of a row matters. Example: alias "VIP" held by alias 5 gives true
            // for AliasID 9 and false for AliasID 5.
            isRows = sqlRead.HasRows;
            if (isRows)
            {
                rtnValue = true;
            }
            // Closing the reader frees the connection for the next command. Without it, a later
            // command on con throws while the reader is open.
            sqlRead.Close();
            return rtnValue;
        }

        /// <summary>
        ///Returns the records from the account alias table based on the search text.
        /// </summary>
        public DataSet SelectCustAccNumAliasSearch(SqlConnection con, string Search)
        {
            DataSet dSet;
            // A new command is created on every call, so the parameter added below never piles up
            // from earlier searches.
            this.cmdSelectCustAccNumSearch = new SqlCommand();
            this.cmdSelectCustAccNumSearch.Connection = con;
            // The inner join returns only aliases whose account number belongs to a customer,
            // giving the account number beside each matching alias.
            this.cmdSelectCustAccNumSearch.CommandText = "SELECT C.AccountNumber,CA.AccountAlias FROM CUSTOMER C INNER JOIN CustomerAlias CA ON C.AccountNumber = CA.AccountNumber WHERE (CA.AccountAlias LIKE @ACCALIAS)";
            // The search text is wrapped in % on both sides, so it matches anywhere in the alias.
            // Example: "ab" becomes "%ab%"; an empty string becomes "%%", which matches every
            // non-null alias, and any %, _ or [ in Search acts as a pattern character.
            this.cmdSelectCustAccNumSearch.Parameters.AddWithValue("@ACCALIAS", string.Format("%{0}%", Search));
            dSet = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(this.cmdSelectCustAccNumSearch);
            da.Fill(dSet);
            return dSet;
        }

        /// <summary>
        /// Reads the next automatic account number counter inside the caller's transaction, so it
        /// can be paired with UpdateConfigurationNextAutoNumber under one commit.
        /// </summary>
        public int GetNextAutoAccountNumber(SqlTransaction tran)
        {
            int nextAutoAccountNumber;
            // TOP 1 reads a single Configuration row, and ISNULL turns a NULL counter into 0.
            SqlCommand cmd = new SqlCommand("SELECT TOP 1 ISNULL([NextAutoAccountNumber],0) FROM [Configuration]", tran.Connection);
            cmd.Transaction = tran;
            // With no Configuration row, ExecuteScalar returns null and Convert.ToInt32 gives 0,
            // the same result as a NULL counter.
            nextAutoAccountNumber = Convert.ToInt32(cmd.ExecuteScalar());
            return nextAutoAccountNumber;
        }

        /// <summary>
        /// Renames an account number across the loyalty, coupon, accounting, receivables-account
        /// and alias tables. Tables with no row for the old number are simply left alone.
        /// </summary>
        public void UpdateAccouontNumberOfLinkedEntities(SqlTransaction tran, string accountNumber, string newAccountNumber)
        {
            // The rename runs as one batch inside the caller's transaction, so a rollback undoes
            // every table together. The Customer row itself is not changed here; its
            // AccountNumber is written by UpdateCustomerDetails.
            string selectCommandText = @"UPDATE AccountingAccounts SET AccountNumber=@NewAccountNumber WHERE AccountNumber=@AccountNumber;            
            UPDATE RHL_CustomerGroupEntry SET AccountNumber=@NewAccountNumber WHERE AccountNumber=@AccountNumber;  
            UPDATE COUPON SET AccountNumber=@NewAccountNumber WHERE AccountNumber=@AccountNumber;
            UPDATE RHL_PointsHistory SET AccountNumber=@NewAccountNumber WHERE AccountNumber=@AccountNumber;            
            UPDATE RHL_PointsTotal SET AccountNumber=@NewAccountNumber WHERE AccountNumber=@AccountNumber;            
            UPDATE RHL_LoyaltyBatch SET AccountNumber=@NewAccountNumber WHERE AccountNumber=@AccountNumber;
            UPDATE RHL_LoyaltyReports SET AccountNumber=@NewAccountNumber WHERE AccountNumber=@AccountNumber;
            UPDATE AR_Account SET Number=@NewAccountNumber WHERE Number=@AccountNumber;
            UPDATE CustomerAlias SET AccountNumber=@NewAccountNumber WHERE AccountNumber=@AccountNumber";
            SqlCommand cmd = new SqlCommand(selectCommandText, tran.Connection);
            // accountNumber is the old value to match and newAccountNumber the value to write.
            // AddWithValue sends both as NVarChar sized to the string.
            cmd.Parameters.AddWithValue("@AccountNumber", accountNumber);
            cmd.Parameters.AddWithValue("@NewAccountNumber", newAccountNumber);
            cmd.Transaction = tran;
            // The count of affected rows is not read, so an old number present in none of the
            // tables still completes without error.
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Detaches a sales rep from every customer assigned to it, setting the rep id to 0 and
        /// stamping LastUpdated with the server's current time through GetDate().
        /// </summary>
        public int RemoveCustomerSalesRep(SqlTransaction tran,int salesRepID)
        {
            // Example: salesRepID 4 held by customers 10 and 12 clears both and returns 2. Passing
            // 0 matches customers already unassigned and only refreshes their LastUpdated.
            string updateCommandText = @"Update Customer
                        set SalesRepID = 0, LastUpdated=GetDate()
                        where SalesRepID = @SalesRepID";

            SqlCommand updateCommand = new SqlCommand(updateCommandText, tran.Connection);
            updateCommand.Transaction = tran;
            updateCommand.Parameters.AddWithValue("@SalesRepID", salesRepID);

            // The count is returned and also kept in affectedRows like the other write methods.
            this.affectedRows = updateCommand.ExecuteNonQuery();
            return this.affectedRows;
        }
        /// <summary>
        /// Releases the resources, if disposing is true.
        /// </summary>
        /// <param name="disposing">Value indicating if the resources can be released.</param>
        protected override void Dispose(bool disposing)
        {
            // The command and connection fields are never added to components, so this branch does
            // not dispose them.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Component.Dispose removes this instance from its container, if it was added through
            // the container constructor, and raises the Disposed event.
            base.Dispose(disposing);
        }

        /// <summary>
        ///Represents the method to perform database commands.
        ///</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandCustomer));
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.cmdSelectCustomer = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectCustomerByNumber = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertCustomer = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateCustomer = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteCustomer = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCustomerDetails = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCustomerDetails = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectPurchaseHis = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectMaxCustAccNumber = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateAccountDetails = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertAccountDetails = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectARAccountID = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertAccLinkDetails = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectShippingSerCar = new System.Data.SqlClient.SqlCommand();
            this.cmdAdditionalLabelTab = new System.Data.SqlClient.SqlCommand();
            this.cmdCheckAccNumDuplicate = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateCustomerPrimaryShipToID = new System.Data.SqlClient.SqlCommand();
            this.cmdAccountNumberDuplicate = new System.Data.SqlClient.SqlCommand();
            this.cmdCheckAccountLink = new System.Data.SqlClient.SqlCommand();
            this.cmdGetCustIDFromAccID = new System.Data.SqlClient.SqlCommand();
            this.cmdGetCustIDFromCustID = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateForARLink = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteAccLink = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectItemTax = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectJournalReceipt = new System.Data.SqlClient.SqlCommand();
            this.cmdBatchInformation = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectReceiptList = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectReceiptTenders = new System.Data.SqlClient.SqlCommand();
            this.cmdTextFromRR_APPDATA = new System.Data.SqlClient.SqlCommand();
            this.cmdSelectAR_AccGroup = new System.Data.SqlClient.SqlCommand();
            this.cmdDuplicateAlias = new System.Data.SqlClient.SqlCommand();
            this.SqlConnection3 = new System.Data.SqlClient.SqlConnection();
            this.cmdSelectAlias = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertAlias = new System.Data.SqlClient.SqlCommand();
            this.SqlConnection4 = new System.Data.SqlClient.SqlConnection();
            this.cmdUpdateAlias = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteAliasById = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteAliasByAccountNum = new System.Data.SqlClient.SqlCommand();
            this.cmdDeleteExt = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdateARAccountName = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=sqlhost.example\\sql2016;Initial Catalog=rmhc_store1;User ID=sa";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdSelectCustomer
            // 
            this.cmdSelectCustomer.CommandText = resources.GetString("cmdSelectCustomer.CommandText");
            this.cmdSelectCustomer.Connection = this.sqlConnection1;
            this.cmdSelectCustomer.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@id",System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // cmdSelectCustomerByNumber
            // 
            this.cmdSelectCustomerByNumber.CommandText = resources.GetString("cmdSelectCustomerByNumber.CommandText");
            this.cmdSelectCustomerByNumber.Connection = this.sqlConnection1;
            this.cmdSelectCustomerByNumber.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@accountNumber", System.Data.SqlDbType.NVarChar, 20, "AccountNumber")});
            // 
            // cmdInsertCustomer
            // 
            this.cmdInsertCustomer.CommandText = resources.GetString("cmdInsertCustomer.CommandText");
            this.cmdInsertCustomer.Connection = this.sqlConnection1;
            this.cmdInsertCustomer.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@TaxExempt", System.Data.SqlDbType.Bit, 1, "TaxExempt"),
            new System.Data.SqlClient.SqlParameter("@Employee", System.Data.SqlDbType.Bit, 1, "Employee"),
            new System.Data.SqlClient.SqlParameter("@LimitPurchase", System.Data.SqlDbType.Bit, 1, "LimitPurchase"),
            new System.Data.SqlClient.SqlParameter("@GlobalCustomer", System.Data.SqlDbType.Bit, 1, "GlobalCustomer"),
            new System.Data.SqlClient.SqlParameter("@PriceLevel", System.Data.SqlDbType.SmallInt, 2, "PriceLevel"),
            new System.Data.SqlClient.SqlParameter("@CurrentDiscount", System.Data.SqlDbType.Real, 4, "CurrentDiscount"),
            new System.Data.SqlClient.SqlParameter("@TaxNumber", System.Data.SqlDbType.NVarChar, 20, "TaxNumber"),
            new System.Data.SqlClient.SqlParameter("@SalesRepID", System.Data.SqlDbType.Int, 4, "SalesRepID"),
            new System.Data.SqlClient.SqlParameter("@CashierID", System.Data.SqlDbType.Int, 4, "CashierID"),
            new System.Data.SqlClient.SqlParameter("@DefaultShippingServiceID", System.Data.SqlDbType.Int, 4, "DefaultShippingServiceID")});
            // 
            // cmdUpdateCustomer
            // 
            this.cmdUpdateCustomer.CommandText = resources.GetString("cmdUpdateCustomer.CommandText");
            this.cmdUpdateCustomer.Connection = this.sqlConnection1;
            this.cmdUpdateCustomer.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@TaxExempt", System.Data.SqlDbType.Bit, 1, "TaxExempt"),
            new System.Data.SqlClient.SqlParameter("@Employee", System.Data.SqlDbType.Bit, 1, "Employee"),
            new System.Data.SqlClient.SqlParameter("@LimitPurchase", System.Data.SqlDbType.Bit, 1, "LimitPurchase"),
            new System.Data.SqlClient.SqlParameter("@GlobalCustomer", System.Data.SqlDbType.Bit, 1, "GlobalCustomer"),
            new System.Data.SqlClient.SqlParameter("@PriceLevel", System.Data.SqlDbType.SmallInt, 2, "PriceLevel"),
            new System.Data.SqlClient.SqlParameter("@CurrentDiscount", System.Data.SqlDbType.Real, 4, "CurrentDiscount"),
            new System.Data.SqlClient.SqlParameter("@TaxNumber", System.Data.SqlDbType.NVarChar, 20, "TaxNumber"),
            new System.Data.SqlClient.SqlParameter("@SalesRepID", System.Data.SqlDbType.Int, 4, "SalesRepID"),
            new System.Data.SqlClient.SqlParameter("@CashierID", System.Data.SqlDbType.Int, 4, "CashierID"),
            new System.Data.SqlClient.SqlParameter("@DefaultShippingServiceID", System.Data.SqlDbType.Int, 4, "DefaultShippingServiceID"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdDeleteCustomer
            // 
            this.cmdDeleteCustomer.CommandText = "DELETE FROM Customer\r\nWHERE        (ID = @ID)";
            this.cmdDeleteCustomer.Connection = this.sqlConnection1;
            this.cmdDeleteCustomer.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCustomerDetails
            // 
            this.sqlInsertCustomerDetails.CommandText = resources.GetString("sqlInsertCustomerDetails.CommandText");
            this.sqlInsertCustomerDetails.Connection = this.sqlConnection1;
            this.sqlInsertCustomerDetails.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@AccountNumber", System.Data.SqlDbType.NVarChar, 20, "AccountNumber"),
            new System.Data.SqlClient.SqlParameter("@Title", System.Data.SqlDbType.NVarChar, 20, "Title"),
            new System.Data.SqlClient.SqlParameter("@FirstName", System.Data.SqlDbType.NVarChar, 30, "FirstName"),
            new System.Data.SqlClient.SqlParameter("@LastName", System.Data.SqlDbType.NVarChar, 50, "LastName"),
            new System.Data.SqlClient.SqlParameter("@Company", System.Data.SqlDbType.NVarChar, 50, "Company"),
            new System.Data.SqlClient.SqlParameter("@Address", System.Data.SqlDbType.NVarChar, 50, "Address"),
            new System.Data.SqlClient.SqlParameter("@Address2", System.Data.SqlDbType.NVarChar, 50, "Address2"),
            new System.Data.SqlClient.SqlParameter("@State", System.Data.SqlDbType.NVarChar, 20, "State"),
            new System.Data.SqlClient.SqlParameter("@City", System.Data.SqlDbType.NVarChar, 50, "City"),
            new System.Data.SqlClient.SqlParameter("@Zip", System.Data.SqlDbType.NVarChar, 15, "Zip"),
            new System.Data.SqlClient.SqlParameter("@Country", System.Data.SqlDbType.NVarChar, 20, "Country"),
            new System.Data.SqlClient.SqlParameter("@PhoneNumber", System.Data.SqlDbType.NVarChar, 30, "PhoneNumber"),
            new System.Data.SqlClient.SqlParameter("@FaxNumber", System.Data.SqlDbType.NVarChar, 30, "FaxNumber"),
            new System.Data.SqlClient.SqlParameter("@EmailAddress", System.Data.SqlDbType.NVarChar, 255, "EmailAddress"),
            new System.Data.SqlClient.SqlParameter("@CustomText1", System.Data.SqlDbType.NVarChar, 30, "CustomText1"),
            new System.Data.SqlClient.SqlParameter("@CustomText2", System.Data.SqlDbType.NVarChar, 30, "CustomText2"),
            new System.Data.SqlClient.SqlParameter("@CustomText3", System.Data.SqlDbType.NVarChar, 30, "CustomText3"),
            new System.Data.SqlClient.SqlParameter("@CustomText4", System.Data.SqlDbType.NVarChar, 30, "CustomText4"),
            new System.Data.SqlClient.SqlParameter("@CustomNumber1", System.Data.SqlDbType.Float, 8, "CustomNumber1"),
            new System.Data.SqlClient.SqlParameter("@Notes", System.Data.SqlDbType.NVarChar, 1073741823, "Notes"),
            new System.Data.SqlClient.SqlParameter("@TaxExempt", System.Data.SqlDbType.Bit, 1, "TaxExempt"),
            new System.Data.SqlClient.SqlParameter("@Employee", System.Data.SqlDbType.Bit, 1, "Employee"),
            new System.Data.SqlClient.SqlParameter("@LimitPurchase", System.Data.SqlDbType.Bit, 1, "LimitPurchase"),
            new System.Data.SqlClient.SqlParameter("@GlobalCustomer", System.Data.SqlDbType.Bit, 1, "GlobalCustomer"),
            new System.Data.SqlClient.SqlParameter("@PriceLevel", System.Data.SqlDbType.Int, 2, "PriceLevel"),
            new System.Data.SqlClient.SqlParameter("@CurrentDiscount", System.Data.SqlDbType.Real, 4, "CurrentDiscount"),
            new System.Data.SqlClient.SqlParameter("@TaxNumber", System.Data.SqlDbType.NVarChar, 20, "TaxNumber"),
            new System.Data.SqlClient.SqlParameter("@CashierID", System.Data.SqlDbType.Int, 4, "CashierID"),
            new System.Data.SqlClient.SqlParameter("@SalesRepID", System.Data.SqlDbType.Int, 4, "SalesRepID"),
            new System.Data.SqlClient.SqlParameter("@PictureName", System.Data.SqlDbType.NVarChar, 50, "PictureName"),
            new System.Data.SqlClient.SqlParameter("@PrimaryShipToID", System.Data.SqlDbType.Int, 4, "PrimaryShipToID"),
            new System.Data.SqlClient.SqlParameter("@CustomText5", System.Data.SqlDbType.NVarChar, 30, "CustomText5"),
            new System.Data.SqlClient.SqlParameter("@CustomNumber2", System.Data.SqlDbType.Float, 8, "CustomNumber2"),
            new System.Data.SqlClient.SqlParameter("@CustomNumber3", System.Data.SqlDbType.Float, 8, "CustomNumber3"),
            new System.Data.SqlClient.SqlParameter("@CustomNumber4", System.Data.SqlDbType.Float, 8, "CustomNumber4"),
            new System.Data.SqlClient.SqlParameter("@CustomNumber5", System.Data.SqlDbType.Float, 8, "CustomNumber5"),
            new System.Data.SqlClient.SqlParameter("@CustomDate1", System.Data.SqlDbType.DateTime, 8, "CustomDate1"),
            new System.Data.SqlClient.SqlParameter("@CustomDate2", System.Data.SqlDbType.DateTime, 8, "CustomDate2"),
            new System.Data.SqlClient.SqlParameter("@CustomDate3", System.Data.SqlDbType.DateTime, 8, "CustomDate3"),
            new System.Data.SqlClient.SqlParameter("@CustomDate4", System.Data.SqlDbType.DateTime, 8, "CustomDate4"),
            new System.Data.SqlClient.SqlParameter("@CustomDate5", System.Data.SqlDbType.DateTime, 8, "CustomDate5"),
            new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID")});
            // 
            // sqlUpdateCustomerDetails
            // 
            this.sqlUpdateCustomerDetails.CommandText = resources.GetString("sqlUpdateCustomerDetails.CommandText");
            this.sqlUpdateCustomerDetails.Connection = this.sqlConnection1;
            this.sqlUpdateCustomerDetails.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@AccountNumber", System.Data.SqlDbType.NVarChar, 20, "AccountNumber"),
            new System.Data.SqlClient.SqlParameter("@Title", System.Data.SqlDbType.NVarChar, 20, "Title"),
            new System.Data.SqlClient.SqlParameter("@FirstName", System.Data.SqlDbType.NVarChar, 30, "FirstName"),
            new System.Data.SqlClient.SqlParameter("@LastName", System.Data.SqlDbType.NVarChar, 50, "LastName"),
            new System.Data.SqlClient.SqlParameter("@Company", System.Data.SqlDbType.NVarChar, 50, "Company"),
            new System.Data.SqlClient.SqlParameter("@Address", System.Data.SqlDbType.NVarChar, 50, "Address"),
            new System.Data.SqlClient.SqlParameter("@Address2", System.Data.SqlDbType.NVarChar, 50, "Address2"),
            new System.Data.SqlClient.SqlParameter("@State", System.Data.SqlDbType.NVarChar, 20, "State"),
            new System.Data.SqlClient.SqlParameter("@City", System.Data.SqlDbType.NVarChar, 50, "City"),
            new System.Data.SqlClient.SqlParameter("@Zip", System.Data.SqlDbType.NVarChar, 15, "Zip"),
            new System.Data.SqlClient.SqlParameter("@Country", System.Data.SqlDbType.NVarChar, 20, "Country"),
            new System.Data.SqlClient.SqlParameter("@PhoneNumber", System.Data.SqlDbType.NVarChar, 30, "PhoneNumber"),
            new System.Data.SqlClient.SqlParameter("@FaxNumber", System.Data.SqlDbType.NVarChar, 30, "FaxNumber"),
            new System.Data.SqlClient.SqlParameter("@EmailAddress", System.Data.SqlDbType.NVarChar, 255, "EmailAddress"),
            new System.Data.SqlClient.SqlParameter("@CustomText1", System.Data.SqlDbType.NVarChar, 30, "CustomText1"),
            new System.Data.SqlClient.SqlParameter("@CustomText2", System.Data.SqlDbType.NVarChar, 30, "CustomText2"),
            new System.Data.SqlClient.SqlParameter("@CustomText3", System.Data.SqlDbType.NVarChar, 30, "CustomText3"),
            new System.Data.SqlClient.SqlParameter("@CustomText4", System.Data.SqlDbType.NVarChar, 30, "CustomText4"),
            new System.Data.SqlClient.SqlParameter("@CustomNumber1", System.Data.SqlDbType.Float, 8, "CustomNumber1"),
            new System.Data.SqlClient.SqlParameter("@Notes", System.Data.SqlDbType.NText, 1073741823, "Notes"),
            new System.Data.SqlClient.SqlParameter("@TaxExempt", System.Data.SqlDbType.Bit, 1, "TaxExempt"),
            new System.Data.SqlClient.SqlParameter("@Employee", System.Data.SqlDbType.Bit, 1, "Employee"),
            new System.Data.SqlClient.SqlParameter("@LimitPurchase", System.Data.SqlDbType.Bit, 1, "LimitPurchase"),
            new System.Data.SqlClient.SqlParameter("@GlobalCustomer", System.Data.SqlDbType.Bit, 1, "GlobalCustomer"),
            new System.Data.SqlClient.SqlParameter("@PriceLevel", System.Data.SqlDbType.SmallInt, 2, "PriceLevel"),
            new System.Data.SqlClient.SqlParameter("@CurrentDiscount", System.Data.SqlDbType.Real, 4, "CurrentDiscount"),
            new System.Data.SqlClient.SqlParameter("@TaxNumber", System.Data.SqlDbType.NVarChar, 20, "TaxNumber"),
            new System.Data.SqlClient.SqlParameter("@CashierID", System.Data.SqlDbType.Int, 4, "CashierID"),
            new System.Data.SqlClient.SqlParameter("@SalesRepID", System.Data.SqlDbType.Int, 4, "SalesRepID"),
            new System.Data.SqlClient.SqlParameter("@PictureName", System.Data.SqlDbType.NVarChar, 50, "PictureName"),
            new System.Data.SqlClient.SqlParameter("@PrimaryShipToID", System.Data.SqlDbType.Int, 4, "PrimaryShipToID"),
            new System.Data.SqlClient.SqlParameter("@CustomDate1", System.Data.SqlDbType.DateTime, 8, "CustomDate1"),
            new System.Data.SqlClient.SqlParameter("@CustomDate2", System.Data.SqlDbType.DateTime, 8, "CustomDate2"),
            new System.Data.SqlClient.SqlParameter("@CustomDate3", System.Data.SqlDbType.DateTime, 8, "CustomDate3"),
            new System.Data.SqlClient.SqlParameter("@CustomDate4", System.Data.SqlDbType.DateTime, 8, "CustomDate4"),
            new System.Data.SqlClient.SqlParameter("@CustomDate5", System.Data.SqlDbType.DateTime, 8, "CustomDate5"),
            new System.Data.SqlClient.SqlParameter("@CustomNumber2", System.Data.SqlDbType.Float, 8, "CustomNumber2"),
            new System.Data.SqlClient.SqlParameter("@CustomNumber3", System.Data.SqlDbType.Float, 8, "CustomNumber3"),
            new System.Data.SqlClient.SqlParameter("@CustomNumber4", System.Data.SqlDbType.Float, 8, "CustomNumber4"),
            new System.Data.SqlClient.SqlParameter("@CustomNumber5", System.Data.SqlDbType.Float, 8, "CustomNumber5"),
            new System.Data.SqlClient.SqlParameter("@CustomText5", System.Data.SqlDbType.NVarChar, 30, "CustomText5"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlSelectPurchaseHis
            // 
            this.sqlSelectPurchaseHis.CommandText = resources.GetString("sqlSelectPurchaseHis.CommandText");
            this.sqlSelectPurchaseHis.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "CustomerID")});
            // 
            // sqlSelectMaxCustAccNumber
            // 
            this.sqlSelectMaxCustAccNumber.CommandText = resources.GetString("sqlSelectMaxCustAccNumber.CommandText");
            this.sqlSelectMaxCustAccNumber.Connection = this.sqlConnection1;
            // 
            // sqlUpdateAccountDetails
            // 
            this.sqlUpdateAccountDetails.CommandText = resources.GetString("sqlUpdateAccountDetails.CommandText");
            this.sqlUpdateAccountDetails.Connection = this.sqlConnection1;
            this.sqlUpdateAccountDetails.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Number", System.Data.SqlDbType.NVarChar, 20, "Number"),
            new System.Data.SqlClient.SqlParameter("@Title", System.Data.SqlDbType.NVarChar, 20, "Title"),
            new System.Data.SqlClient.SqlParameter("@FirstName", System.Data.SqlDbType.NVarChar, 30, "FirstName"),
            new System.Data.SqlClient.SqlParameter("@LastName", System.Data.SqlDbType.NVarChar, 50, "LastName"),
            new System.Data.SqlClient.SqlParameter("@Company", System.Data.SqlDbType.NVarChar, 50, "Company"),
            new System.Data.SqlClient.SqlParameter("@Address1", System.Data.SqlDbType.NVarChar, 50, "Address1"),
            new System.Data.SqlClient.SqlParameter("@Address2", System.Data.SqlDbType.NVarChar, 50, "Address2"),
            new System.Data.SqlClient.SqlParameter("@State", System.Data.SqlDbType.NVarChar, 20, "State"),
            new System.Data.SqlClient.SqlParameter("@City", System.Data.SqlDbType.NVarChar, 50, "City"),
            new System.Data.SqlClient.SqlParameter("@Zip", System.Data.SqlDbType.NVarChar, 20, "Zip"),
            new System.Data.SqlClient.SqlParameter("@Country", System.Data.SqlDbType.NVarChar, 30, "Country"),
            new System.Data.SqlClient.SqlParameter("@PhoneNumber", System.Data.SqlDbType.NVarChar, 30, "PhoneNumber"),
            new System.Data.SqlClient.SqlParameter("@FaxNumber", System.Data.SqlDbType.NVarChar, 30, "FaxNumber"),
            new System.Data.SqlClient.SqlParameter("@Email", System.Data.SqlDbType.NVarChar, 255, "EMail"),
            new System.Data.SqlClient.SqlParameter("@CreditLimit", System.Data.SqlDbType.Money, 8, "CreditLimit"),
            new System.Data.SqlClient.SqlParameter("@CustomCode1", System.Data.SqlDbType.Int, 4, "CustomCode1"),
            new System.Data.SqlClient.SqlParameter("@CustomText1", System.Data.SqlDbType.NVarChar, 30, "CustomText1"),
            new System.Data.SqlClient.SqlParameter("@PictureName", System.Data.SqlDbType.VarBinary, 2147483647, "Picture"),
            new System.Data.SqlClient.SqlParameter("@Notes", System.Data.SqlDbType.NVarChar, 2147483647, "Notes"),
            new System.Data.SqlClient.SqlParameter("@CustomCode2", System.Data.SqlDbType.Int, 4, "CustomCode2"),
            new System.Data.SqlClient.SqlParameter("@CustomCode3", System.Data.SqlDbType.Int, 4, "CustomCode3"),
            new System.Data.SqlClient.SqlParameter("@CustomCode4", System.Data.SqlDbType.Int, 4, "CustomCode4"),
            new System.Data.SqlClient.SqlParameter("@CustomCode5", System.Data.SqlDbType.Int, 4, "CustomCode5"),
            new System.Data.SqlClient.SqlParameter("@CustomText2", System.Data.SqlDbType.NVarChar, 30, "CustomText2"),
            new System.Data.SqlClient.SqlParameter("@CustomText3", System.Data.SqlDbType.NVarChar, 30, "CustomText3"),
            new System.Data.SqlClient.SqlParameter("@CustomText4", System.Data.SqlDbType.NVarChar, 30, "CustomText4"),
            new System.Data.SqlClient.SqlParameter("@CustomText5", System.Data.SqlDbType.NVarChar, 30, "CustomText5"),
            new System.Data.SqlClient.SqlParameter("@CustomDate1", System.Data.SqlDbType.DateTime, 8, "CustomDate1"),
            new System.Data.SqlClient.SqlParameter("@CustomDate2", System.Data.SqlDbType.DateTime, 8, "CustomDate2"),
            new System.Data.SqlClient.SqlParameter("@CustomDate3", System.Data.SqlDbType.DateTime, 8, "CustomDate3"),
            new System.Data.SqlClient.SqlParameter("@CustomDate4", System.Data.SqlDbType.DateTime, 8, "CustomDate4"),
            new System.Data.SqlClient.SqlParameter("@CustomDate5", System.Data.SqlDbType.DateTime, 8, "CustomDate5"),
            new System.Data.SqlClient.SqlParameter("@GroupID", System.Data.SqlDbType.Int, 4, "GroupID"),
            new System.Data.SqlClient.SqlParameter("@PayTermsID", System.Data.SqlDbType.Int, 4, "PayTermsID"),
            new System.Data.SqlClient.SqlParameter("@FinChargeID", System.Data.SqlDbType.Int, 4, "FinChargeID"),
            new System.Data.SqlClient.SqlParameter("@ManagerID", System.Data.SqlDbType.Int, 4, "ManagerID"),
            new System.Data.SqlClient.SqlParameter("@ApplicationMethod", System.Data.SqlDbType.Int, 4, "ApplicationMethod"),
            new System.Data.SqlClient.SqlParameter("@StatementType", System.Data.SqlDbType.Int, 4, "StatementType"),
            new System.Data.SqlClient.SqlParameter("@StatementDelivery", System.Data.SqlDbType.Int, 1, "StatementDelivery"),
            new System.Data.SqlClient.SqlParameter("@StatementAddress", System.Data.SqlDbType.NVarChar, 255, "StatementAddress"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertAccountDetails
            // 
            this.sqlInsertAccountDetails.CommandText = resources.GetString("sqlInsertAccountDetails.CommandText");
            this.sqlInsertAccountDetails.Connection = this.sqlConnection1;
            this.sqlInsertAccountDetails.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Title", System.Data.SqlDbType.NVarChar, 20, "Title"),
            new System.Data.SqlClient.SqlParameter("@FirstName", System.Data.SqlDbType.NVarChar, 30, "FirstName"),
            new System.Data.SqlClient.SqlParameter("@LastName", System.Data.SqlDbType.NVarChar, 50, "LastName"),
            new System.Data.SqlClient.SqlParameter("@Company", System.Data.SqlDbType.NVarChar, 50, "Company"),
            new System.Data.SqlClient.SqlParameter("@Zip", System.Data.SqlDbType.NVarChar, 20, "Zip"),
            new System.Data.SqlClient.SqlParameter("@Country", System.Data.SqlDbType.NVarChar, 30, "Country"),
            new System.Data.SqlClient.SqlParameter("@PhoneNumber", System.Data.SqlDbType.NVarChar, 30, "PhoneNumber"),
            new System.Data.SqlClient.SqlParameter("@FaxNumber", System.Data.SqlDbType.NVarChar, 30, "FaxNumber"),
            new System.Data.SqlClient.SqlParameter("@CustomText1", System.Data.SqlDbType.NVarChar, 30, "CustomText1"),
            new System.Data.SqlClient.SqlParameter("@Notes", System.Data.SqlDbType.NVarChar, 2147483647, "Notes"),
            new System.Data.SqlClient.SqlParameter("@Number", System.Data.SqlDbType.NVarChar, 20, "Number"),
            new System.Data.SqlClient.SqlParameter("@CreditLimit", System.Data.SqlDbType.Money, 8, "CreditLimit"),
            new System.Data.SqlClient.SqlParameter("@EMail", System.Data.SqlDbType.NVarChar, 255, "EMail"),
            new System.Data.SqlClient.SqlParameter("@City", System.Data.SqlDbType.NVarChar, 50, "City"),
            new System.Data.SqlClient.SqlParameter("@Address1", System.Data.SqlDbType.NVarChar, 50, "Address1"),
            new System.Data.SqlClient.SqlParameter("@Address2", System.Data.SqlDbType.NVarChar, 50, "Address2"),
            new System.Data.SqlClient.SqlParameter("@State", System.Data.SqlDbType.NVarChar, 20, "State"),
            new System.Data.SqlClient.SqlParameter("@CustomCode1", System.Data.SqlDbType.Int, 4, "CustomCode1"),
            new System.Data.SqlClient.SqlParameter("@Picture", System.Data.SqlDbType.VarBinary, 2147483647, "Picture"),
            new System.Data.SqlClient.SqlParameter("@CustomText2", System.Data.SqlDbType.NVarChar, 30, "CustomText2"),
            new System.Data.SqlClient.SqlParameter("@CustomText3", System.Data.SqlDbType.NVarChar, 30, "CustomText3"),
            new System.Data.SqlClient.SqlParameter("@CustomText4", System.Data.SqlDbType.NVarChar, 30, "CustomText4"),
            new System.Data.SqlClient.SqlParameter("@CustomText5", System.Data.SqlDbType.NVarChar, 30, "CustomText5"),
            new System.Data.SqlClient.SqlParameter("@CustomDate1", System.Data.SqlDbType.DateTime, 8, "CustomDate1"),
            new System.Data.SqlClient.SqlParameter("@CustomDate2", System.Data.SqlDbType.DateTime, 8, "CustomDate2"),
            new System.Data.SqlClient.SqlParameter("@CustomDate3", System.Data.SqlDbType.DateTime, 8, "CustomDate3"),
            new System.Data.SqlClient.SqlParameter("@CustomDate4", System.Data.SqlDbType.DateTime, 8, "CustomDate4"),
            new System.Data.SqlClient.SqlParameter("@CustomDate5", System.Data.SqlDbType.DateTime, 8, "CustomDate5"),
            new System.Data.SqlClient.SqlParameter("@CustomCode2", System.Data.SqlDbType.Int, 4, "CustomCode2"),
            new System.Data.SqlClient.SqlParameter("@CustomCode3", System.Data.SqlDbType.Int, 4, "CustomCode3"),
            new System.Data.SqlClient.SqlParameter("@CustomCode4", System.Data.SqlDbType.Int, 4, "CustomCode4"),
            new System.Data.SqlClient.SqlParameter("@CustomCode5", System.Data.SqlDbType.Int, 4, "CustomCode5"),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 50, "Name"),
            new System.Data.SqlClient.SqlParameter("@GroupID", System.Data.SqlDbType.Int, 4, "GroupID"),
            new System.Data.SqlClient.SqlParameter("@PayTermsID", System.Data.SqlDbType.Int, 4, "PayTermsID"),
            new System.Data.SqlClient.SqlParameter("@ManagerID", System.Data.SqlDbType.Int, 4, "ManagerID"),
            new System.Data.SqlClient.SqlParameter("@ApplicationMethod", System.Data.SqlDbType.Int, 4, "ApplicationMethod"),
            new System.Data.SqlClient.SqlParameter("@FinChargeID", System.Data.SqlDbType.Int, 4, "FinChargeID"),
            new System.Data.SqlClient.SqlParameter("@StatementType", System.Data.SqlDbType.Int, 4, "StatementType"),
            new System.Data.SqlClient.SqlParameter("@StatementDelivery", System.Data.SqlDbType.Int, 1, "StatementDelivery"),
            new System.Data.SqlClient.SqlParameter("@StatementAddress", System.Data.SqlDbType.NVarChar, 255, "StatementAddress"),
            new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 0, "StoreID")});
            // 
            // cmdSelectARAccountID
            // 
            this.cmdSelectARAccountID.CommandText = "SELECT        ID\r\nFROM            AR_Account\r\nWHERE        (Number = @AccountNumber)";
            this.cmdSelectARAccountID.Connection = this.sqlConnection1;
            this.cmdSelectARAccountID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@AccountNumber", System.Data.SqlDbType.NVarChar, 20, "Number")});
            // 
            // cmdInsertAccLinkDetails
            // 
            this.cmdInsertAccLinkDetails.CommandText = "INSERT INTO AR_AccountLink\r\n                         (LinkID, LinkType, AccountID)\r" +
    "\nVALUES        (@LinkID,@LinkType,@AccountID)";
            this.cmdInsertAccLinkDetails.Connection = this.sqlConnection1;
            this.cmdInsertAccLinkDetails.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@LinkID", System.Data.SqlDbType.Int, 4, "LinkID"),
            new System.Data.SqlClient.SqlParameter("@LinkType", System.Data.SqlDbType.TinyInt, 1, "LinkType"),
            new System.Data.SqlClient.SqlParameter("@AccountID", System.Data.SqlDbType.Int, 4, "AccountID")});
            // 
            // cmdSelectShippingSerCar
            // 
            this.cmdSelectShippingSerCar.CommandText = resources.GetString("sqlSelectShippingSerCar.CommandText");
            this.cmdSelectShippingSerCar.Connection = this.sqlConnection1;
            this.cmdSelectShippingSerCar.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ServiceID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // cmdAdditionalLabelTab
            // 
            this.cmdAdditionalLabelTab.CommandText = "select ID,Style,Caption from CustomCaption where Style>=1 and Style <=15";
            this.cmdAdditionalLabelTab.Connection = this.sqlConnection1;
            // 
            // cmdCheckAccNumDuplicate
            // 
            this.cmdCheckAccNumDuplicate.CommandText = resources.GetString("sqlCheckAccNumDuplicate.CommandText");
            this.cmdCheckAccNumDuplicate.Connection = this.sqlConnection1;
            this.cmdCheckAccNumDuplicate.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@AccNo", System.Data.SqlDbType.NVarChar),
            new System.Data.SqlClient.SqlParameter("@AccID", System.Data.SqlDbType.NVarChar)});
            // 
            // cmdUpdateCustomerPrimaryShipToID
            // 
            this.cmdUpdateCustomerPrimaryShipToID.CommandText = "UPDATE       Customer\r\nSET                PrimaryShipToID = @PrimaryShipToID\r" +
    "\nWHERE        (ID = @ID)";
            this.cmdUpdateCustomerPrimaryShipToID.Connection = this.sqlConnection1;
            this.cmdUpdateCustomerPrimaryShipToID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@PrimaryShipToID", System.Data.SqlDbType.Int, 4, "PrimaryShipToID"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdAccountNumberDuplicate
            // 
            this.cmdAccountNumberDuplicate.CommandText = "SELECT        Number\r\nFROM            AR_Account\r\nWHERE        (Number = @Acc" +
    "Num)";
            this.cmdAccountNumberDuplicate.Connection = this.sqlConnection1;
            this.cmdAccountNumberDuplicate.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@AccNum", System.Data.SqlDbType.NVarChar, 20, "Number")});
            // 
            // cmdCheckAccountLink
            // 
            this.cmdCheckAccountLink.CommandText = "SELECT        AR_AccountLink.*, LinkID AS Expr1\r\nFROM            AR_AccountLink" +
    "\r\nWHERE        (LinkID = @CustID)";
            this.cmdCheckAccountLink.Connection = this.sqlConnection1;
            this.cmdCheckAccountLink.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CustID", System.Data.SqlDbType.Int, 4, "LinkID")});
            // 
            // cmdGetCustIDFromAccID
            // 
            this.cmdGetCustIDFromAccID.CommandText = "SELECT        LinkID, AccountID\r\nFROM            AR_AccountLink\r\nWHERE        (Acc" +
    "ountID = @AccID)";
            this.cmdGetCustIDFromAccID.Connection = this.sqlConnection1;
            this.cmdGetCustIDFromAccID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@AccID", System.Data.SqlDbType.Int, 4, "AccountID")});
            // 
            // cmdGetCustIDFromCustID
            // 
            this.cmdGetCustIDFromCustID.CommandText = "SELECT        AccountID\r\nFROM            AR_AccountLink\r\nWHERE        (LinkID = @Cu" +
    "stID)";
            this.cmdGetCustIDFromCustID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CustID", System.Data.SqlDbType.Int, 4, "LinkID")});
            // 
            // cmdUpdateForARLink
            // 
            this.cmdUpdateForARLink.CommandText = "UPDATE       AR_AccountLink\r\nSET                AccountID = @AccountID\r\nWHERE     " +
    "   (LinkID = @CustID)";
            this.cmdUpdateForARLink.Connection = this.sqlConnection1;
            this.cmdUpdateForARLink.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@AccountID", System.Data.SqlDbType.Int, 4, "AccountID"),
            new System.Data.SqlClient.SqlParameter("@CustID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "LinkID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdDeleteAccLink
            // 
            this.cmdDeleteAccLink.CommandText = "DELETE FROM AR_AccountLink\r\nWHERE        (LinkID = @CustID)";
            this.cmdDeleteAccLink.Connection = this.sqlConnection1;
            this.cmdDeleteAccLink.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CustID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "LinkID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdSelectItemTax
            // 
            this.cmdSelectItemTax.CommandText = "SELECT        Description, Code\r\nFROM            ItemTax\r\nWHERE        (Code = " +
    "@Code)";
            this.cmdSelectItemTax.Connection = this.sqlConnection1;
            this.cmdSelectItemTax.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 17, "Code")});
            // 
            // sqlSelectJournalReceipt
            // 
            this.sqlSelectJournalReceipt.CommandText = resources.GetString("sqlSelectJournalReceipt.CommandText");
            this.sqlSelectJournalReceipt.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@JournalID", System.Data.SqlDbType.Int, 4, "JournalID")});
            // 
            // cmdBatchInformation
            // 
            this.cmdBatchInformation.CommandText = resources.GetString("sqlSelectBatch.CommandText");
            // 
            // sqlSelectReceiptList
            // 
            this.sqlSelectReceiptList.CommandText = resources.GetString("sqlSelectReceiptList.CommandText");
            this.sqlSelectReceiptList.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 8, "Time"),
            new System.Data.SqlClient.SqlParameter("@EndDate", System.Data.SqlDbType.DateTime, 8, "Time")});
            // 
            // sqlSelectReceiptTenders
            // 
            this.sqlSelectReceiptTenders.CommandText = resources.GetString("sqlSelectReceiptTenders.CommandText");
            this.sqlSelectReceiptTenders.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@JournalID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // cmdTextFromRR_APPDATA
            // 
            this.cmdTextFromRR_APPDATA.CommandText = "SELECT        Text\r\nFROM            RR_AppData\r\nWHERE        (ID = 101100001" +
    ")";
            this.cmdTextFromRR_APPDATA.Connection = this.sqlConnection1;
            // 
            // cmdSelectAR_AccGroup
            // 
            this.cmdSelectAR_AccGroup.CommandText = "SELECT        CreditLimit, PayTermsID, FinChargeID, ID, ManagerID, Applicati" +
    "onMethod \r\nFROM            AR_AccountGroup\r\nWHERE        (ID = @AccountGrI" +
    "D)";
            this.cmdSelectAR_AccGroup.Connection = this.sqlConnection1;
            this.cmdSelectAR_AccGroup.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@AccountGrID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // cmdDuplicateAlias
            // 
            this.cmdDuplicateAlias.CommandText = "SELECT        CustomerAlias.*, AccountAlias AS Expr1\r\nFROM            Customer" +
    "Alias\r\nWHERE        (ID <> @ID) AND (AccountAlias = @AccountAlias)";
            this.cmdDuplicateAlias.Connection = this.sqlConnection1;
            this.cmdDuplicateAlias.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
            new System.Data.SqlClient.SqlParameter("@AccountAlias", System.Data.SqlDbType.NVarChar, 50, "AccountAlias")});
            // 
            // SqlConnection3
            // 
            this.SqlConnection3.ConnectionString = "Data Source=dbserver.example\\SQL2014;Initial Catalog=EFTRMH;Integrated Security=True";
            this.SqlConnection3.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdSelectAlias
            // 
            this.cmdSelectAlias.CommandText = "SELECT        ID, AccountNumber, AccountAlias\r\nFROM            CustomerAlias" +
    "\r\nWHERE        (AccountNumber = @AccNumber)";
            this.cmdSelectAlias.Connection = this.SqlConnection4;
            this.cmdSelectAlias.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@AccNumber", System.Data.SqlDbType.NVarChar, 20, "AccountNumber")});
            // 
            // cmdUpdateAlias
            // 
            this.cmdUpdateAlias.CommandText = "UPDATE       CustomerAlias\r\nSET                AccountAlias = @AccountAlias\r\nWHER" +
    "E        (ID = @ID)";
            this.cmdUpdateAlias.Connection = this.sqlConnection1;
            this.cmdUpdateAlias.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@AccountAlias", System.Data.SqlDbType.NVarChar, 50, "AccountAlias"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdInsertAlias
            // 
            this.cmdInsertAlias.CommandText = resources.GetString("sqlInsertCustomerAlias.CommandText");
            this.cmdInsertAlias.Connection = this.sqlConnection1;
            this.cmdInsertAlias.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@AccountNumber", System.Data.SqlDbType.NVarChar, 20, "AccountNumber"),
            new System.Data.SqlClient.SqlParameter("@AccountAlias", System.Data.SqlDbType.NVarChar, 50, "AccountAlias")});
            // 
            // SqlConnection4
            // 
            this.SqlConnection4.ConnectionString = "Data Source=dbserver.example\\SQL2014;Initial Catalog=EFTRMH;Integrated Security=True";
            this.SqlConnection4.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmdDeleteAliasById
            // 
            this.cmdDeleteAliasById.CommandText = "DELETE FROM CustomerAlias\r\nWHERE        (ID = @ID)";
            this.cmdDeleteAliasById.Connection = this.sqlConnection1;
            this.cmdDeleteAliasById.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdDeleteAliasByAccountNum
            // 
            this.cmdDeleteAliasByAccountNum.CommandText = "DELETE FROM CustomerAlias\r\nWHERE        (AccountNumber = @AccountNumber)";
            this.cmdDeleteAliasByAccountNum.Connection = this.sqlConnection1;
            this.cmdDeleteAliasByAccountNum.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@AccountNumber", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "AccountNumber", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdDeleteExt
            // 
            this.cmdDeleteExt.CommandText = "DELETE FROM CustomerExt\r\nWHERE        (CustomerId = @CustID)";
            this.cmdDeleteExt.Connection = this.sqlConnection1;
            this.cmdDeleteExt.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CustID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "CustomerId", System.Data.DataRowVersion.Original, null)});
            // 
            // cmdUpdateARAccountName
            // 
            this.cmdUpdateARAccountName.CommandText = resources.GetString("sqlUpdateARBillingInfo.CommandText");
            this.cmdUpdateARAccountName.Connection = this.sqlConnection1;
            this.cmdUpdateARAccountName.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Title", System.Data.SqlDbType.NVarChar, 20, "Title"),
            new System.Data.SqlClient.SqlParameter("@FirstName", System.Data.SqlDbType.NVarChar, 30, "FirstName"),
            new System.Data.SqlClient.SqlParameter("@LastName", System.Data.SqlDbType.NVarChar, 50, "LastName"),
            new System.Data.SqlClient.SqlParameter("@Company", System.Data.SqlDbType.NVarChar, 50, "Company"),
            new System.Data.SqlClient.SqlParameter("@Address1", System.Data.SqlDbType.NVarChar, 50, "Address1"),
            new System.Data.SqlClient.SqlParameter("@Address2", System.Data.SqlDbType.NVarChar, 50, "Address2"),
            new System.Data.SqlClient.SqlParameter("@State", System.Data.SqlDbType.NVarChar, 20, "State"),
            new System.Data.SqlClient.SqlParameter("@City", System.Data.SqlDbType.NVarChar, 50, "City"),
            new System.Data.SqlClient.SqlParameter("@Zip", System.Data.SqlDbType.NVarChar, 20, "Zip"),
            new System.Data.SqlClient.SqlParameter("@Country", System.Data.SqlDbType.NVarChar, 30, "Country"),
            new System.Data.SqlClient.SqlParameter("@PhoneNumber", System.Data.SqlDbType.NVarChar, 30, "PhoneNumber"),
            new System.Data.SqlClient.SqlParameter("@FaxNumber", System.Data.SqlDbType.NVarChar, 30, "FaxNumber"),
            new System.Data.SqlClient.SqlParameter("@Email", System.Data.SqlDbType.NVarChar, 255, "EMail"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "ID", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 50, "Name")});
        }
    }
}
