/*
 * Static helpers that run tender-total, batch and journal writes inside the caller's
 * SqlTransaction, each on a fresh SqlCommand bound to that transaction's connection. The opening
 * and closing amount writers update only while the stored amounts still equal the old ones, fall
 * back to a guarded insert, and throw DBConcurrencyException on conflict. The batch status writers
 * change a row only while its status equals the expected old status. Two writers insert rows and
 * return the new identity. Nothing here commits or rolls back; the caller owns the transaction and
 * the outcome of every call made on it.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;


namespace MELDADEX.RMSPOP.DB
{
    public class CommandUpdateBatch
    {
        /// <summary>
        /// Expects the keys TENDERTYPE, ID, OPEN, OPENFOREIGN, STOREID, BATCHNUMBER, OLDOPEN,
        /// OLDOPENFOREIGN and TENDERID. The new amounts are written only where the stored ones
        /// still equal OLDOPEN and OLDOPENFOREIGN. If another session changed them after they were
        /// read, the update affects zero rows.
        /// </summary>
        public static void UpdateOpeningAmount(SqlTransaction tran, Hashtable values)
        {
            string sqlStmt = " UPDATE TENDERTOTALS SET [OPEN]=@OPEN,OPENFOREIGN=@OPENFOREIGN\r\n                      WHERE\r\n                      STOREID=@STOREID  AND \r\n                      BATCHNUMBER=@BATCHNUMBER AND \r\n                      [OPEN]=@OLDOPEN AND OPENFOREIGN=@OLDOPENFOREIGN AND \r\n                   TENDERID=@TENDERID";

            // Convert.ToInt16 turns a missing TENDERTYPE into 0, which also adds the ID filter.
            // For example, TENDERTYPE 4 matches on store, batch, tender and old amounts only,
            // while 1 or 0 also requires ID=@ID.
            if (System.Convert.ToInt16(values["TENDERTYPE"]) != 4)
            { 
               sqlStmt+=" AND ID=@ID";
            } 
            SqlCommand cmd = new SqlCommand(sqlStmt, tran.Connection);
            cmd.Transaction = tran;

            // Every entry the statement uses must be non-null. A parameter whose Value is null
            // counts as not supplied and SQL Server rejects the command, so SQL NULL has to be
            // passed as DBNull.Value.
            cmd.Parameters.AddWithValue("@ID", values["ID"]);
            cmd.Parameters.AddWithValue("@OPEN", values["OPEN"]);
            cmd.Parameters.AddWithValue("@OPENFOREIGN", values[ "OPENFOREIGN"]);
            cmd.Parameters.AddWithValue("@STOREID", values["STOREID"]);
            cmd.Parameters.AddWithValue("@BATCHNUMBER", values["BATCHNUMBER"]);
            cmd.Parameters.AddWithValue("@OLDOPEN", values["OLDOPEN"]);
            cmd.Parameters.AddWithValue("@OLDOPENFOREIGN", values["OLDOPENFOREIGN"]);
            cmd.Parameters.AddWithValue("@TENDERID", values["TENDERID"]);
            int i;
            i = cmd.ExecuteNonQuery();

            // Zero rows means there is no row for this store, batch and tender, or the old amounts
            // no longer match. A new row is inserted with the same parameters only when none exists,
            // and columns not listed get their table defaults; otherwise the conflict is raised.
            if (i == 0)
            {
                // The insert reuses the parameters already on the command. Its guard checks only
                // store, batch and tender, not ID, so a row for that triple under a different ID
                // also blocks the insert and leads to the exception.
                cmd.CommandText = "INSERT INTO TENDERTOTALS ([OPEN],OPENFOREIGN,STOREID,BATCHNUMBER,TENDERID)\r\n                SELECT @OPEN,@OPENFOREIGN,@STOREID,@BATCHNUMBER,@TENDERID\r\n                WHERE NOT EXISTS (SELECT 1 FROM TENDERTOTALS WHERE STOREID=@STOREID AND BATCHNUMBER=@BATCHNUMBER AND TENDERID=@TENDERID)";
                i = cmd.ExecuteNonQuery();
                if (i == 0)
                {
                    // Reaching this means a row for the triple exists but did not match the old
                    // amounts or ID. The exception leaves the caller's transaction open for the
                    // caller to handle.
                    throw new DBConcurrencyException("The tender totals row was changed since it was read.");
                }
            }
        }

        /// <summary>
        /// Sets the opening total and moves STATUS from oldStatus to newStatus only while the batch
        /// still has oldStatus. For example, with old 0 and new 2, the row changes only if it is
        /// still 0. The affected count is discarded, so a mismatch changes nothing and raises no
        /// error.
        /// </summary>
        public static void UpdateBatchStatusAfterEnteredOpeningAmount(SqlTransaction tran, Decimal openingTotal, Decimal oldOpeningTotal, Int16 newStatus, Int16 oldStatus, Int32 batchNumber)
        {
            SqlCommand cmd = new SqlCommand("UPDATE BATCH SET OPENINGTOTAL=@OPENINGTOTAL, STATUS=@NEWSTATUS  \r\n                WHERE  Status = @OLDSTATUS AND BatchNumber = @BATCHNUMBER", tran.Connection);
            cmd.Transaction = tran;
            cmd.Parameters.AddWithValue("@OPENINGTOTAL", openingTotal);
            cmd.Parameters.AddWithValue("@NEWSTATUS", newStatus);
            cmd.Parameters.AddWithValue("@OLDSTATUS", oldStatus);
            cmd.Parameters.AddWithValue("@BATCHNUMBER", batchNumber);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Same compare-and-set as the opening variant, but it writes CLOSINGTOTAL, and the match
        /// is on status and batch number only.
        /// </summary>
        public static void UpdateBatchStatusAfterEnteredClosingAmount(SqlTransaction tran, Decimal closingTotal, Decimal oldClosingTotal, Int16 newStatus, Int16 oldStatus, Int32 batchNumber)
        {
            SqlCommand cmd = new SqlCommand("UPDATE BATCH SET CLOSINGTOTAL=@CLOSINGTOTAL, STATUS=@NEWSTATUS  \r\n                WHERE  Status = @OLDSTATUS AND BatchNumber = @BATCHNUMBER", tran.Connection);
            cmd.Transaction = tran;
            cmd.Parameters.AddWithValue("@CLOSINGTOTAL", closingTotal);
            cmd.Parameters.AddWithValue("@NEWSTATUS", newStatus );
            cmd.Parameters.AddWithValue("@OLDCLOSINGTOTAL",oldClosingTotal );
            cmd.Parameters.AddWithValue("@OLDSTATUS", oldStatus);
            cmd.Parameters.AddWithValue("@BATCHNUMBER", batchNumber);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Mirrors UpdateOpeningAmount for the CLOSE and CLOSEFOREIGN columns. It uses the keys
        /// CLOSE, CLOSEFOREIGN, OLDCLOSE and OLDCLOSEFOREIGN plus the same store, batch, tender,
        /// type and ID keys, with the same TENDERTYPE 4 rule and the same insert-then-throw
        /// fallback.
        /// </summary>
        public static void UpdateClosingAmount(SqlTransaction tran, Hashtable values)
        {
            string sqlStmt = "UPDATE TENDERTOTALS SET [CLOSE]=@CLOSE,CLOSEFOREIGN=@CLOSEFOREIGN \r\n                       WHERE STOREID=@STOREID AND BATCHNUMBER=@BATCHNUMBER  \r\n                       AND [CLOSE]=@OLDCLOSE AND CLOSEFOREIGN=@OLDCLOSEFOREIGN AND\r\n                       TENDERID=@TENDERID ";
            if ( System.Convert.ToInt16(values["TENDERTYPE"]) != 4)
            {
                sqlStmt+=" AND ID=@ID";
            } 
            SqlCommand cmd = new SqlCommand(sqlStmt, tran.Connection);
            cmd.Transaction = tran;

            cmd.Parameters.AddWithValue("@CLOSE", values["CLOSE"]);
            cmd.Parameters.AddWithValue("@CLOSEFOREIGN", values["CLOSEFOREIGN"]);
            cmd.Parameters.AddWithValue("@STOREID", values["STOREID"]);
            cmd.Parameters.AddWithValue("@BATCHNUMBER", values["BATCHNUMBER"]);
            cmd.Parameters.AddWithValue("@OLDCLOSE", values["OLDCLOSE"]);
            cmd.Parameters.AddWithValue("@OLDCLOSEFOREIGN", values["OLDCLOSEFOREIGN"]);
            cmd.Parameters.AddWithValue("@TENDERID", values["TENDERID"]);
            cmd.Parameters.AddWithValue("@ID", values["ID"]);
            int i;
            i = cmd.ExecuteNonQuery();

            if (i == 0)
            {
                // A row created earlier by the opening write for the same triple blocks this
                // insert. In that case the update above must match it, so OLDCLOSE and
                // OLDCLOSEFOREIGN must equal what that row holds.
                cmd.CommandText = "INSERT INTO TENDERTOTALS([CLOSE],CLOSEFOREIGN,STOREID,BATCHNUMBER,TENDERID)\r\n                               SELECT @CLOSE,@CLOSEFOREIGN,@STOREID,@BATCHNUMBER,@TENDERID\r\n                               WHERE NOT EXISTS (SELECT 1 FROM TENDERTOTALS WHERE STOREID=@STOREID AND BATCHNUMBER=@BATCHNUMBER AND TENDERID=@TENDERID)";
                i = cmd.ExecuteNonQuery();
                if (i == 0)
                {
                    throw new DBConcurrencyException("The tender totals row was changed since it was read.");
                }
            }
        }

        public static Int32 CreateNonTenderedTranEntry(SqlTransaction tran, Hashtable values)
        {
            
            int newID;

            SqlCommand cmdInsertQuickTill = new SqlCommand("INSERT INTO NonTenderTransaction \r\n            (StoreID, BatchNumber, [Time], CashierID, TransactionType, Comment, ReasonCodeID)\r\n            VALUES (@P1, @P2, @P3, @P4, @P5, @P6, @P7)\r\n            SELECT @@IDENTITY AS NonTenderTransactionID", tran.Connection);
            cmdInsertQuickTill.Transaction = tran;

            cmdInsertQuickTill.Parameters.AddWithValue("@P1", values["STOREID"]);
            cmdInsertQuickTill.Parameters.AddWithValue("@P2", values["BATCHNUMBER"]);
            cmdInsertQuickTill.Parameters.AddWithValue("@P3", values["TIME"]);
            cmdInsertQuickTill.Parameters.AddWithValue("@P4", values["CASHIERID"]);
            cmdInsertQuickTill.Parameters.AddWithValue("@P5", values["TRANTYPE"]);
            cmdInsertQuickTill.Parameters.AddWithValue("@P6", values["COMMENT"]);
            cmdInsertQuickTill.Parameters.AddWithValue("@P7", values["REASONCODEID"]);
            newID = System.Convert.ToInt32(cmdInsertQuickTill.ExecuteScalar());
            return newID;

        }

        /// <summary>
        /// Inserts a Journal row from the keys STOREID, BATCHNUMBER, TRANTYPE, REFID,
        /// ORDERHISTORYID, CASHIERID, CUSTOMERID and RECEIPTTEXT. ReceiptCompressed is always NULL
        /// and Compressed is always 0. Returns the new JournalID as an int.
        /// </summary>
        public static Int32 CreateJournalEntry(SqlTransaction tran, Hashtable values)
        {

            SqlParameter param3;
            int newId;

            SqlCommand cmdInsertJournal = new SqlCommand("INSERT INTO Journal \r\n            ( StoreID, BatchNumber, TransactionType, ReferenceID, OrderHistoryID, CashierID, CustomerID, ReceiptText, ReceiptCompressed, Compressed )\r\n            VALUES (@P1,@P2,@P3,@P4,@P5,@P6,@P7,@P8,null,0)\r\n            SELECT @@IDENTITY As JournalID", tran.Connection);
            cmdInsertJournal.Transaction = tran;

            cmdInsertJournal.Parameters.AddWithValue("@P1", values["STOREID"]);
            cmdInsertJournal.Parameters.AddWithValue("@P2", values["BATCHNUMBER"]);
            cmdInsertJournal.Parameters.AddWithValue("@P3", values["TRANTYPE"]);
            cmdInsertJournal.Parameters.AddWithValue("@P4", values["REFID"]);
            cmdInsertJournal.Parameters.AddWithValue("@P5", values["ORDERHISTORYID"]);
            cmdInsertJournal.Parameters.AddWithValue("@P6", values["CASHIERID"]);
            cmdInsertJournal.Parameters.AddWithValue("@P7", values["CUSTOMERID"]);
            // @P8 is declared with an explicit NVarChar type and a size of 1073741823, so its type
            // and length do not depend on the length of the receipt text passed in.
            param3 = new SqlParameter("@P8", System.Data.SqlDbType.NVarChar, 1073741823);
            param3.Value = values["RECEIPTTEXT"];
            cmdInsertJournal.Parameters.Add(param3);

            newId = System.Convert.ToInt32(cmdInsertJournal.ExecuteScalar());

            return newId;

        }
        /// <summary>
        /// GETDATE() stamps the server's clock, not the client's.
        /// </summary>
        public static void UpdateBatchLastUpdated(SqlTransaction tran, Int32 batchNumber)
        {
            SqlCommand batchLastUpdatedCmd = new SqlCommand("UPDATE BATCH SET LASTUPDATED=GETDATE() WHERE BATCHNUMBER=@BATCHNUMBER", tran.Connection);
            batchLastUpdatedCmd.Transaction = tran;
            batchLastUpdatedCmd.Parameters.AddWithValue("@BATCHNUMBER", batchNumber);
            batchLastUpdatedCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Sets ClosingTime and LastUpdated to server time and sets bit 0 of Status while keeping
        /// the other bits. For example, 2 becomes 3 and 3 stays 3, so a repeated call leaves Status
        /// unchanged but moves both times.
        /// </summary>
        public static void UpdateBatchStatus(SqlTransaction tran, Int32 batchNumber)
        {
            SqlCommand cmdTest2 = new SqlCommand("Update BATCH SET\r\n               ClosingTime = GetDate(),\r\n               Status = Status | 1,\r\n               LastUpdated = GetDate()\r\n               WHERE BatchNumber = @P1", tran.Connection);
            cmdTest2.Transaction = tran;
            cmdTest2.Parameters.AddWithValue("@P1", batchNumber);
            cmdTest2.ExecuteNonQuery();
        }
    }

}
