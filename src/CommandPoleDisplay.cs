/*
 * Reads and writes pole display messages: a query by ID, plus insert, update and delete statements
 * that run inside the caller's transaction. Insert and update copy each value from a Hashtable
 * into the parameter of the same name, while select and delete take only an ID.
 * InitializeComponent builds the commands and their parameter lists once, and every call reuses
 * them, so one instance should not run two calls at once.
 */
namespace MELDADEX.RMSPOP.DB
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;

    public class CommandPoleDisplay : Component
    {
        private SqlConnection sqlConnection;
        private SqlCommand cmdSelectPoleDisplayID;
        private SqlCommand cmdInsertPoleDisplay;
        private SqlCommand cmdUpdatePoleDisplay;
        private SqlCommand cmdDeletePoleDisplay;
        private int returnValue;
        private IContainer components;

        public CommandPoleDisplay()
        {
            this.InitializeComponent();
        }

        public CommandPoleDisplay(IContainer container)
        {
            // Registering with the container lets it dispose this component with its other
            // components; a null container throws before any command is built.
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs on the given connection outside any transaction. Fill opens the connection if it is
        /// closed and closes it again afterwards. The rows go into a table named Table, which is
        /// empty when no message has the ID.
        /// </summary>
        public DataSet SelectPoleDisplay(SqlConnection con, int ID)
        {
            DataSet set;
            this.cmdSelectPoleDisplayID.Connection = con;
            this.cmdSelectPoleDisplayID.Parameters["@ID"].Value = ID;
            DataSet dataSet = new DataSet();
            SqlDataAdapter adapter = new SqlDataAdapter(this.cmdSelectPoleDisplayID);
            adapter.Fill(dataSet);
            set = dataSet;
            return set;
        }

        public int InsertPoleDisplay(SqlTransaction tran, Hashtable hsPoleDisplayMessage)
        {
            this.cmdInsertPoleDisplay.Connection = tran.Connection;
            this.cmdInsertPoleDisplay.Transaction = tran;
            // Every key read below must be present, because a missing key yields null, and
            // SqlClient does not send a null Value as SQL NULL; callers pass DBNull.Value for
            // empty columns.
            this.cmdInsertPoleDisplay.Parameters["@Description"].Value = hsPoleDisplayMessage["Description"];
            this.cmdInsertPoleDisplay.Parameters["@MessageLine1"].Value = hsPoleDisplayMessage["MessageLine1"];
            this.cmdInsertPoleDisplay.Parameters["@EffectLine1"].Value = hsPoleDisplayMessage["EffectLine1"];
            this.cmdInsertPoleDisplay.Parameters["@UpdateRateLine1"].Value = hsPoleDisplayMessage["UpdateRateLine1"];
            this.cmdInsertPoleDisplay.Parameters["@DateAndTimeLine1"].Value = hsPoleDisplayMessage["DateAndTimeLine1"];
            this.cmdInsertPoleDisplay.Parameters["@ScrollChangeSizeLine1"].Value = hsPoleDisplayMessage["ScrollChangeSizeLine1"];
            this.cmdInsertPoleDisplay.Parameters["@MessageLine2"].Value = hsPoleDisplayMessage["MessageLine2"];
            this.cmdInsertPoleDisplay.Parameters["@EffectLine2"].Value = hsPoleDisplayMessage["EffectLine2"];
            this.cmdInsertPoleDisplay.Parameters["@UpdateRateLine2"].Value = hsPoleDisplayMessage["UpdateRateLine2"];
            this.cmdInsertPoleDisplay.Parameters["@DateAndTimeLine2"].Value = hsPoleDisplayMessage["DateAndTimeLine2"];
            this.cmdInsertPoleDisplay.Parameters["@ScrollChangeSizeLine2"].Value = hsPoleDisplayMessage["ScrollChangeSizeLine2"];
            this.cmdInsertPoleDisplay.Parameters["@StoreID"].Value = hsPoleDisplayMessage["StoreID"];
            // Returns, as an int, the first column of the first row the insert batch yields; if
            // the batch yields no row, ExecuteScalar gives null and Convert.ToInt32 turns it into
            // 0.
            return Convert.ToInt32(this.cmdInsertPoleDisplay.ExecuteScalar());
        }

        public int UpdatePoleDisplay(SqlTransaction tran, Hashtable hsPoleDisplayMessage)
        {
            this.cmdUpdatePoleDisplay.Connection = tran.Connection;
            this.cmdUpdatePoleDisplay.Transaction = tran;
            // ID is read from the Hashtable like the other values; the parameter's Original row
            // version matters only to an adapter, not here.
            this.cmdUpdatePoleDisplay.Parameters["@ID"].Value = hsPoleDisplayMessage["ID"];
            this.cmdUpdatePoleDisplay.Parameters["@Description"].Value = hsPoleDisplayMessage["Description"];
            this.cmdUpdatePoleDisplay.Parameters["@MessageLine1"].Value = hsPoleDisplayMessage["MessageLine1"];
            this.cmdUpdatePoleDisplay.Parameters["@EffectLine1"].Value = hsPoleDisplayMessage["EffectLine1"];
            this.cmdUpdatePoleDisplay.Parameters["@UpdateRateLine1"].Value = hsPoleDisplayMessage["UpdateRateLine1"];
            this.cmdUpdatePoleDisplay.Parameters["@DateAndTimeLine1"].Value = hsPoleDisplayMessage["DateAndTimeLine1"];
            this.cmdUpdatePoleDisplay.Parameters["@ScrollChangeSizeLine1"].Value = hsPoleDisplayMessage["ScrollChangeSizeLine1"];
            this.cmdUpdatePoleDisplay.Parameters["@MessageLine2"].Value = hsPoleDisplayMessage["MessageLine2"];
            this.cmdUpdatePoleDisplay.Parameters["@EffectLine2"].Value = hsPoleDisplayMessage["EffectLine2"];
            this.cmdUpdatePoleDisplay.Parameters["@UpdateRateLine2"].Value = hsPoleDisplayMessage["UpdateRateLine2"];
            this.cmdUpdatePoleDisplay.Parameters["@DateAndTimeLine2"].Value = hsPoleDisplayMessage["DateAndTimeLine2"];
            this.cmdUpdatePoleDisplay.Parameters["@ScrollChangeSizeLine2"].Value = hsPoleDisplayMessage["ScrollChangeSizeLine2"];
            this.cmdUpdatePoleDisplay.Parameters["@StoreID"].Value = hsPoleDisplayMessage["StoreID"];
            // Rows affected; 0 means no message had that ID and nothing changed.
            this.returnValue = this.cmdUpdatePoleDisplay.ExecuteNonQuery();
            return this.returnValue;
        }

        public int DeletePoleDisplay(SqlTransaction tran, int ID)
        {
            this.cmdDeletePoleDisplay.Connection = tran.Connection;
            this.cmdDeletePoleDisplay.Transaction = tran;
            this.cmdDeletePoleDisplay.Parameters["@ID"].Value = ID;
            // Returns the number of PoleDisplayMessage rows deleted, 0 if the ID was absent.
            this.returnValue = this.cmdDeletePoleDisplay.ExecuteNonQuery();
            return this.returnValue;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The select, insert and update texts are read from the class's resources under keys built
        /// from the field names, so renaming those fields also needs the resource keys renamed. The
        /// delete text is inline.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandPoleDisplay));
            this.sqlConnection = new System.Data.SqlClient.SqlConnection();
            this.cmdSelectPoleDisplayID = new System.Data.SqlClient.SqlCommand();
            this.cmdInsertPoleDisplay = new System.Data.SqlClient.SqlCommand();
            this.cmdUpdatePoleDisplay = new System.Data.SqlClient.SqlCommand();
            this.cmdDeletePoleDisplay = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection.ConnectionString = "Data Source=dbhost.example\\SQL2008;Initial Catalog=TALVIRIA;User ID=sa";
            this.sqlConnection.FireInfoMessageEventOnUserErrors = false;
            this.cmdSelectPoleDisplayID.CommandText = resources.GetString("cmdSelectPoleDisplayID.CommandText");
            this.cmdSelectPoleDisplayID.Connection = this.sqlConnection;
            this.cmdSelectPoleDisplayID.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID") });
            this.cmdInsertPoleDisplay.CommandText = resources.GetString("cmdInsertPoleDisplay.CommandText");
            this.cmdInsertPoleDisplay.Connection = this.sqlConnection;
            this.cmdInsertPoleDisplay.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 25, "Description"), new System.Data.SqlClient.SqlParameter("@MessageLine1", System.Data.SqlDbType.NVarChar, 255, "MessageLine1"), new System.Data.SqlClient.SqlParameter("@EffectLine1", System.Data.SqlDbType.SmallInt, 2, "EffectLine1"), new System.Data.SqlClient.SqlParameter("@UpdateRateLine1", System.Data.SqlDbType.SmallInt, 2, "UpdateRateLine1"), new System.Data.SqlClient.SqlParameter("@DateAndTimeLine1", System.Data.SqlDbType.Bit, 1, "DateAndTimeLine1"), new System.Data.SqlClient.SqlParameter("@ScrollChangeSizeLine1", System.Data.SqlDbType.SmallInt, 2, "ScrollChangeSizeLine1"), new System.Data.SqlClient.SqlParameter("@MessageLine2", System.Data.SqlDbType.NVarChar, 255, "MessageLine2"), new System.Data.SqlClient.SqlParameter("@EffectLine2", System.Data.SqlDbType.SmallInt, 2, "EffectLine2"), new System.Data.SqlClient.SqlParameter("@UpdateRateLine2", System.Data.SqlDbType.SmallInt, 2, "UpdateRateLine2"), new System.Data.SqlClient.SqlParameter("@DateAndTimeLine2", System.Data.SqlDbType.Bit, 1, "DateAndTimeLine2"), new System.Data.SqlClient.SqlParameter("@ScrollChangeSizeLine2", System.Data.SqlDbType.SmallInt, 2, "ScrollChangeSizeLine2"), new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID") });
            this.cmdUpdatePoleDisplay.CommandText = resources.GetString("cmdUpdatePoleDisplay.CommandText");
            this.cmdUpdatePoleDisplay.Connection = this.sqlConnection;
            this.cmdUpdatePoleDisplay.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 25, "Description"), new System.Data.SqlClient.SqlParameter("@MessageLine1", System.Data.SqlDbType.NVarChar, 255, "MessageLine1"), new System.Data.SqlClient.SqlParameter("@EffectLine1", System.Data.SqlDbType.SmallInt, 2, "EffectLine1"), new System.Data.SqlClient.SqlParameter("@UpdateRateLine1", System.Data.SqlDbType.SmallInt, 2, "UpdateRateLine1"), new System.Data.SqlClient.SqlParameter("@DateAndTimeLine1", System.Data.SqlDbType.Bit, 1, "DateAndTimeLine1"), new System.Data.SqlClient.SqlParameter("@ScrollChangeSizeLine1", System.Data.SqlDbType.SmallInt, 2, "ScrollChangeSizeLine1"), new System.Data.SqlClient.SqlParameter("@MessageLine2", System.Data.SqlDbType.NVarChar, 255, "MessageLine2"), new System.Data.SqlClient.SqlParameter("@EffectLine2", System.Data.SqlDbType.SmallInt, 2, "EffectLine2"), new System.Data.SqlClient.SqlParameter("@UpdateRateLine2", System.Data.SqlDbType.SmallInt, 2, "UpdateRateLine2"), new System.Data.SqlClient.SqlParameter("@DateAndTimeLine2", System.Data.SqlDbType.Bit, 1, "DateAndTimeLine2"), new System.Data.SqlClient.SqlParameter("@ScrollChangeSizeLine2", System.Data.SqlDbType.SmallInt, 2, "ScrollChangeSizeLine2"), new System.Data.SqlClient.SqlParameter("@StoreID", System.Data.SqlDbType.Int, 4, "StoreID"), new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null) });
            this.cmdDeletePoleDisplay.CommandText = "DELETE FROM PoleDisplayMessage\r\nWHERE        (ID = @ID)";
            this.cmdDeletePoleDisplay.Connection = this.sqlConnection;
            this.cmdDeletePoleDisplay.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null) });
        }
    }
}
