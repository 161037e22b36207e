/*
 * Static lookups of batch, journal and tender data, each building its own SqlCommand on the
 * connection the caller passes and keeping no state between calls. The reader and scalar calls
 * need an open connection, while GetTenderInfo fills through an adapter. The two journal-ID
 * lookups return 0 when nothing matches. GetBatchNumberAndJournalID returns null in that case. The
 * second journal-ID lookup falls back from the Transaction join to an OrderHistory join.
 */
using System.Data.SqlClient;
using System.Linq;

namespace MELDADEX.RMSPOP.DB
{
    using System;
    using System.Data;

    public class CommandJournal
    {
        /// <summary>
        /// Returns the highest BatchNumber among batches whose Status is 0, 2, 4 or 6; ISNULL turns
        /// an empty match into 0 instead of DBNull.
        /// </summary>
        public static int GetOpenBatchNumber(SqlConnection con)
        {
            var cmd = new SqlCommand(@"SELECT ISNULL(MAX(BatchNumber),0) FROM [Batch] WHERE ([Status] = 0 OR [Status] = 2 OR " +
            "[Status] = 4 OR [Status] = 6)", con);
            return Convert.ToInt32(cmd.ExecuteScalar());
        }

        /// <summary>
        /// Column 0 is the first column of Journal because [Journal].* leads the select list, and
        /// GetInt32 requires it to be an int. With no ORDER BY, which match comes first is not
        /// fixed when several rows qualify. Returns 0 when none do.
        /// </summary>
        public static int GetJournalIDByTransactionNumber(SqlConnection con, string transactionNumber)
        {
            using (var cmd = new SqlCommand(@"
                   SELECT  [Journal].*, je.*, Register.Number as Register
              FROM [Journal] 	JOIN JournalExt je on [Journal].ID = je.JournalID
								JOIN [Transaction] ON [Transaction].[BatchNumber] = [Journal].[BatchNumber] AND [Transaction].[TransactionNumber] = [Journal].[ReferenceID] AND [Journal].[CustomerID] = [Transaction].[CustomerID]
								JOIN dbo.Batch ON [Journal].BatchNumber = dbo.Batch.BatchNumber
								JOIN dbo.Register ON dbo.Batch.RegisterID = dbo.Register.ID
              WHERE [Transaction].[TransactionNumber] = @transactionNumber AND [TransactionType] <=15", con))
            {
                // A null transaction number is sent as DBNull, because a parameter whose value is
                // null counts as not supplied and the command fails. Comparing with NULL matches
                // no rows, so the result is 0.
                cmd.Parameters.AddWithValue("@transactionNumber", (object)transactionNumber ?? DBNull.Value);
                using (var reader = cmd.ExecuteReader())
                {
                    return reader.Read() ? reader.GetInt32(0) : 0;
                }
            }
        }

        /// <summary>
        /// Runs two queries in turn and returns column 0 of the first row the first of them yields.
        /// Both sort by Journal.Time descending, so the most recent journal wins. The fallback
        /// query matches OrderHistory rows with TransactionType 4 only. Returns 0 when neither
        /// query finds a row.
        /// </summary>
        public static int GetJournalIDByTransactionNumberAndTransactionType(SqlConnection con, string transactionNumber)
        {
            var joinOnTransaction =
                @"SELECT  [Journal].*, je.*, Register.Number as Register
                    FROM [Journal] 	JOIN JournalExt je on [Journal].ID = je.JournalID
								    JOIN [Transaction] ON [Transaction].[BatchNumber] = [Journal].[BatchNumber] AND [Transaction].[TransactionNumber] = [Journal].[ReferenceID] AND [Journal].[CustomerID] = [Transaction].[CustomerID]
								    JOIN dbo.Batch ON [Journal].BatchNumber = dbo.Batch.BatchNumber
								    JOIN dbo.Register ON dbo.Batch.RegisterID = dbo.Register.ID
                    WHERE [Transaction].[TransactionNumber] = @transactionNumber AND [TransactionType] <=15
                    Order By [Journal].[Time] desc";
            var joinOnOrderHistory =
                @"SELECT  [Journal].*, je.*, Register.Number as Register
                        FROM [Journal] JOIN JournalExt je on [Journal].ID = je.JournalID
	                        JOIN OrderHistory ON [Journal].[BatchNumber] = OrderHistory.BatchNumber AND [Journal].[ReferenceID] = OrderHistory.OrderID	                    
	                        JOIN Batch ON [Journal].BatchNumber = Batch.BatchNumber
	                        JOIN Register ON Batch.RegisterID = Register.ID
                            WHERE OrderHistory.[TransactionNumber] = @transactionNumber AND [Journal].[TransactionType] <= 15 AND Journal.TransactionType = 4 --TransactionType.BackOrder
                        Order By [Journal].[Time] desc";
            // The order sets precedence: a match through the Transaction table is preferred over
            // one through OrderHistory.
            var cmdArray = new[] { joinOnTransaction, joinOnOrderHistory };

            foreach (var query in cmdArray)
            {
                using (var cmd = new SqlCommand(query, con))
                {
                    cmd.Parameters.AddWithValue("@transactionNumber", transactionNumber);
                    // Each reader is disposed before the next query starts, since the connection
                    // cannot serve a second command while a reader is open.
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            return reader.GetInt32(0);
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// The type list is joined into the IN clause; for types {1,2} and reference 7 the filter
        /// becomes "IN (1,2) AND [ReferenceID] = 7". An empty array yields "IN ()", which SQL
        /// Server rejects. The Configuration join keeps only journals whose StoreID has a
        /// Configuration row, and TOP(1) without ORDER BY picks an unspecified match.
        /// </summary>
        public static Tuple<int, int> GetBatchNumberAndJournalID(SqlConnection con, int[] transactionType, int referenceId)
        {
            const string JournalQuery = @"
                        SELECT TOP(1) Journal.BatchNumber, Journal.ID
                            FROM Journal
                                INNER JOIN [Configuration] ON [Journal].[StoreID] = [Configuration].[StoreID]
                            WHERE [TransactionType] IN ({0}) AND [ReferenceID] = {1}";
            using (var journalCommand = new SqlCommand(String.Format(JournalQuery, String.Join(",", transactionType), referenceId), con))
            using (var reader = journalCommand.ExecuteReader())
            {
                // Item1 is the batch number and Item2 the journal ID; null signals no matching
                // journal.
                return reader.Read() ? new Tuple<int, int>(reader.GetInt32(0), reader.GetInt32(1)) : null;
            }
        }

        /// <summary>
        /// Lists tender entries for the transaction the journal references, skipping entries with
        /// TransactionNumber 0. The left join leaves SignatureData null where no signature exists.
        /// Fill creates the table even for an empty result, so an unknown journal ID gives an empty
        /// DataTable instead of an error.
        /// </summary>
        public static DataTable GetTenderInfo(SqlConnection con, int journalId)
        {
            var tendorDetails = new SqlCommand(@"SELECT TenderEntry.CreditCardExpiration, TenderEntry.OrderHistoryID,  TenderEntry.ID,
                         TenderEntry.TenderID, TenderEntry.PaymentID, TenderEntry.Description, TenderEntry.CreditCardNumber, TenderEntry.CreditCardApprovalCode, TenderEntry.Amount, TenderEntry.AccountHolder, 
                         TenderEntry.BankNumber, TenderEntry.SerialNumber, TenderEntry.State, TenderEntry.License, TenderEntry.BirthDate, 
                         TenderEntry.TransitNumber,SignatureCapture.Signature AS SignatureData
                        
                        FROM  Journal INNER JOIN
                        TenderEntry ON TenderEntry.TransactionNumber = Journal.ReferenceID AND TenderEntry.TransactionNumber <> 0 LEFT OUTER JOIN
                        SignatureCapture ON SignatureCapture.TenderEntryID = TenderEntry.ID LEFT OUTER JOIN
                        Tender ON TenderEntry.TenderID = Tender.ID LEFT OUTER JOIN
                        Currency ON Currency.ID = Tender.CurrencyID

                        WHERE (Journal.ID = @JournalID)", con);
            tendorDetails.Parameters.AddWithValue("@JournalID", journalId);
            var myDataAdapter = new SqlDataAdapter(tendorDetails);
            var myDataSet = new DataSet();
            myDataAdapter.Fill(myDataSet);
            return myDataSet.Tables[0];
        }
    }
}
