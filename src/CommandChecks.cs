/*
 * Provides parameterized select, insert, update, delete and duplicate-check commands on the
 * [Check] table, all built once in InitializeComponent. Reads run on a connection passed by the
 * caller. Writes take a SqlTransaction and run on its connection, so they commit or roll back with
 * the caller's other work. The command objects are shared fields, so each call overwrites the
 * Connection and parameter values left by the previous call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.ComponentModel;


namespace MELDADEX.RMSPOP.DB
{
/// <summary>
/// Summary description for CommandCheck.
/// </summary>
public class CommandChecks: System.ComponentModel.Component
{
    private SqlConnection sqlConnection;
    private SqlCommand cmdSelectChecks;
    private SqlCommand cmdInsertCheck;
    private SqlCommand cmdUpdateCheck;
    private SqlCommand cmdDeleteCheck;
    private SqlCommand cmdSelectDuplicateAccNo;
    int RecordUpdated = 0;
    private System.ComponentModel.IContainer components = null;
        
    public CommandChecks()
    {
        InitializeComponent();
    }

    public CommandChecks(System.ComponentModel.IContainer container)
    {
        container.Add(this);
        InitializeComponent();
    }

    /// <summary>
    /// Returns the ID, LookupCode, AccountName and StatusCode of the check with this ID, with no
    /// rows when none matches. Fill opens and closes a closed con by itself.
    /// </summary>
    public System.Data.DataSet SelectChecks(System.Data.SqlClient.SqlConnection con,int ID)
    {
        cmdSelectChecks.Connection = con;
        cmdSelectChecks.Parameters["@ID"].Value = ID;
        DataSet dsCat = new DataSet();
        SqlDataAdapter da = new SqlDataAdapter(cmdSelectChecks);
        da.Fill(dsCat);
        return dsCat;
    }

    /// <summary>
    /// Convert.ToInt16 narrows StatusCode to fit the SmallInt parameter. A value such as 40000,
    /// outside -32768 to 32767, throws OverflowException before the update is sent. Returns the
    /// number of rows changed.
    /// </summary>
    public int UpdateCheck(SqlTransaction tran,Hashtable hsChk)
    {
        cmdUpdateCheck.Connection = tran.Connection;
        cmdUpdateCheck.Transaction = tran;
        cmdUpdateCheck.Parameters["@LookupCode"].Value = Convert.ToString(hsChk["LookupCode"]);
        cmdUpdateCheck.Parameters["@AccountName"].Value = Convert.ToString(hsChk["AccountName"]);
        cmdUpdateCheck.Parameters["@StatusCode"].Value = Convert.ToInt16(hsChk["StatusCode"]);
        cmdUpdateCheck.Parameters["@ID"].Value = Convert.ToInt32(hsChk["ID"]);
        RecordUpdated = cmdUpdateCheck.ExecuteNonQuery();
        return RecordUpdated;
    }

    /// <summary>
    /// The insert text comes from resources. The first value it returns is converted to int and
    /// returned, and if it returns no row at all the result is 0.
    /// </summary>
    public int InsertCheck(SqlTransaction tran,Hashtable hsChk)
    {
        cmdInsertCheck.Connection = tran.Connection;
        cmdInsertCheck.Transaction = tran;
        cmdInsertCheck.Parameters["@LookupCode"].Value = Convert.ToString(hsChk["LookupCode"]);
        cmdInsertCheck.Parameters["@AccountName"].Value = Convert.ToString(hsChk["AccountName"]);
        cmdInsertCheck.Parameters["@StatusCode"].Value = Convert.ToInt16(hsChk["StatusCode"]);
        object identity = Convert.ToInt32(cmdInsertCheck.ExecuteScalar());
        int identityvalue = (int)identity;
        return identityvalue;
    }

    /// <summary>
    /// Returns the number of rows deleted, which is 0 when no check has checkID.
    /// </summary>
    public int DeleteCheck(SqlTransaction tran,int checkID)
    {
        cmdDeleteCheck.Connection = tran.Connection;
        cmdDeleteCheck.Transaction = tran;
        cmdDeleteCheck.Parameters["@ID"].Value = checkID;
        RecordUpdated = cmdDeleteCheck.ExecuteNonQuery();
        return RecordUpdated;
    }

    public bool DuplicateAccNo(SqlConnection con , int ID, string Code)
    {
        bool DuplicateAccNo = false;
        cmdSelectDuplicateAccNo.Connection = con;
        cmdSelectDuplicateAccNo.Parameters["@ID"].Value = ID;
        cmdSelectDuplicateAccNo.Parameters["@LookupCode"].Value = Code;
        SqlDataReader drReader = cmdSelectDuplicateAccNo.ExecuteReader(CommandBehavior.SingleResult);
        bool hasRows = drReader.HasRows;
        if(hasRows)
        {
            drReader.Read();
            DuplicateAccNo = true;
        }
        // The reader must be closed before con can run another command.
        drReader.Close();
        return DuplicateAccNo;	
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // Disposes components only on an explicit Dispose call.
        if( disposing && components != null )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandChecks));
        this.sqlConnection = new System.Data.SqlClient.SqlConnection();
        this.cmdSelectChecks = new System.Data.SqlClient.SqlCommand();
        this.cmdInsertCheck = new System.Data.SqlClient.SqlCommand();
        this.cmdUpdateCheck = new System.Data.SqlClient.SqlCommand();
        this.cmdDeleteCheck = new System.Data.SqlClient.SqlCommand();
        this.cmdSelectDuplicateAccNo = new System.Data.SqlClient.SqlCommand();
        // 
        // sqlConnection
        // 
        this.sqlConnection.ConnectionString =
            "Data Source=DBSERVER\\SQLINSTANCE;Initial Catalog=DATABASE;Persist Security Info=True;Us" +
            "er ID=USER;Password=PASSWORD";
        this.sqlConnection.FireInfoMessageEventOnUserErrors = false;
        // 
        // cmdSelectChecks
        // 
        this.cmdSelectChecks.CommandText = @"SELECT        ID, LookupCode, AccountName, StatusCode
FROM            [Check] AS A
WHERE        (ID = @ID)";
        this.cmdSelectChecks.Connection = this.sqlConnection;
        this.cmdSelectChecks.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
        // 
        // cmdInsertCheck
        // 
        this.cmdInsertCheck.CommandText = resources.GetString("cmdInsertCheck.CommandText");
        this.cmdInsertCheck.Connection = this.sqlConnection;
        this.cmdInsertCheck.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                           new System.Data.SqlClient.SqlParameter("@LookupCode", System.Data.SqlDbType.NVarChar, 30, "LookupCode"),
                                                                                           new System.Data.SqlClient.SqlParameter("@AccountName", System.Data.SqlDbType.NVarChar, 30, "AccountName"),
                                                                                           new System.Data.SqlClient.SqlParameter("@StatusCode", System.Data.SqlDbType.SmallInt, 2, "StatusCode")});
        // 
        // cmdUpdateCheck
        // 
        this.cmdUpdateCheck.CommandText = @"UPDATE       [Check]
SET                LookupCode = @LookupCode, AccountName = @AccountName, StatusCode = @StatusCode
WHERE        (ID = @ID)";
        this.cmdUpdateCheck.Connection = this.sqlConnection;
        this.cmdUpdateCheck.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                           new System.Data.SqlClient.SqlParameter("@LookupCode", System.Data.SqlDbType.NVarChar, 30, "LookupCode"),
                                                                                           new System.Data.SqlClient.SqlParameter("@AccountName", System.Data.SqlDbType.NVarChar, 30, "AccountName"),
                                                                                           new System.Data.SqlClient.SqlParameter("@StatusCode", System.Data.SqlDbType.SmallInt, 2, "StatusCode"),
                                                                                           new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
        // 
        // cmdDeleteCheck
        // 
        this.cmdDeleteCheck.CommandText = @"DELETE FROM [Check]
WHERE        (ID = @ID)";
        this.cmdDeleteCheck.Connection = this.sqlConnection;
        this.cmdDeleteCheck.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                           new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
        // 
        // cmdSelectDuplicateAccNo
        // 
        this.cmdSelectDuplicateAccNo.CommandText = @"SELECT        LookupCode
FROM            [Check]
WHERE        (ID <> @ID) AND (LookupCode = @LookupCode)";
        this.cmdSelectDuplicateAccNo.Connection = this.sqlConnection;
        this.cmdSelectDuplicateAccNo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@LookupCode", System.Data.SqlDbType.NVarChar, 30, "LookupCode")});
    }
    #endregion

}
}
