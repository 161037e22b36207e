/*
 * Runs SQL against the serial, currency, tax and unit-of-measure tables for one SessionRMS,
 * returning either one int or a DataSet. Each method chooses where the SQL runs: a supplied
 * transaction first, then a supplied connection, and otherwise the session's connection string.
 * This lets callers run serial checks and updates inside their own transaction. Both serial
 * methods match a row on the item and all three serial numbers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    public class DbGateway
    {
        /// <summary>
        /// Supplies the fallback connection string and the IsPOS2009 switch; the constructor sets
        /// it once.
        /// </summary>
        private SessionRMS m_mySession;

        internal DbGateway(SessionRMS session)
        {
            m_mySession = session;
        }

        /// <summary>
        /// Check Serial number - ( 0 - InStock 
        /// 1 - Sold
        /// 2 - RMA
        /// 3 - Return to Center
        /// 5 - InStock by Center
        /// 6 - Transfered
        /// returns serial ID if available, otherwise 0
        /// </summary>
        public int SerialNumberCheckAvailable(int ID, string serial1, string serial2, string serial3, bool includeoffline, SqlConnection conn, SqlTransaction trans)
        {
            var sqlparams = new[]{
                            new SqlParameter("@ID", ID),
                            new SqlParameter("@SN1", serial1),
                            new SqlParameter("@SN2", serial2),
                            new SqlParameter("@SN3", serial3)};
            object p;

            // When includeoffline is true, only rows with Status 0 or 2 match; when it is false,
            // only Status 3 matches. All four parameters must match exactly.
            var sql = "SELECT ID FROM Serial WHERE (ItemID = @ID) AND (SerialNumber = @SN1) AND (SerialNumber2 = @SN2) AND (SerialNumber3 = @SN3) " +
                      (includeoffline ? "AND (Status IN (0, 2))" : "AND (Status = 3)");
            // The transaction is checked before conn, so the query runs inside that transaction
            // whenever one is given.
            if (trans != null)
            {
                p = SqlHelper.ExecuteScalar(trans, CommandType.Text, sql, sqlparams);
            }
            else if (conn != null)
            {
                p = SqlHelper.ExecuteScalar(conn, CommandType.Text, sql, sqlparams);
            }
            else
            {
                p = SqlHelper.ExecuteScalar(m_mySession.ConnectionString, CommandType.Text, sql, sqlparams);
            }
            // A missing row gives null and a NULL ID gives DBNull, and both become 0, so callers
            // treat 0 as not found. If several rows match, only the first ID returned is used.
            return (p != null && !Convert.IsDBNull(p)) ? Convert.ToInt32(p) : 0;
        }


        /// <summary>
        /// Sets the status of a serial number to ( 0 - InStock, 
        /// 1 - Sold
        /// 2 - RMA
        /// 3 - Return to Center
        /// 5 - InStock by Center
        /// 6 - Transfered)
        /// </summary>
        public int UpdateSerialStatus(int intItemID, string serial1, string serial2, string serial3, int intStatus, SqlConnection conn, SqlTransaction trans)
        {
            var sqlparams = new[]{new SqlParameter("@ItemId", intItemID),
                            new SqlParameter("@SN1", serial1),
                            new SqlParameter("@SN2", serial2),
                            new SqlParameter("@SN3", serial3),
                            new SqlParameter("@Status", intStatus)};

            object p;
            // Updates every row matching the item and all three serials, and stamps LastUpdated
            // with the server's current time.
            var sql = "Update Serial SET Status=@Status, LastUpdated=GetDate() WHere ItemID =@ItemId AND SerialNumber=@SN1 AND SerialNumber2=@SN2 AND SerialNumber3=@SN3";
            if (trans != null)
            {
                p = SqlHelper.ExecuteScalar(trans, CommandType.Text, sql, sqlparams );
            }
            else if (conn != null)
            {
                p = SqlHelper.ExecuteScalar(conn, CommandType.Text, sql, sqlparams);
            }
            else
            {
                p = SqlHelper.ExecuteScalar(m_mySession.ConnectionString, CommandType.Text, sql, sqlparams);
            }
            // Whatever ExecuteScalar yields is converted to an int; null or DBNull gives 0.
            return (p != null && !Convert.IsDBNull(p)) ? Convert.ToInt32(p) : 0;
            
        }

        private const string CURRENCY_SQL =
            "SELECT ID, Code, Description, ExchangeRate, LocaleID FROM Currency";
        /// <summary>
        /// With no connection, the query runs on the session's connection string; this method has
        /// no transaction parameter.
        /// </summary>
        public DataSet CurrencyList(SqlConnection conn)
        {
            DataSet dataSet;
            if (conn != null)
            {
                dataSet = SqlHelper.ExecuteDataset(conn, CommandType.Text, CURRENCY_SQL);
            }
            else
            {
                dataSet = SqlHelper.ExecuteDataset(m_mySession.ConnectionString, CommandType.Text, CURRENCY_SQL);
            }
            return dataSet;
        }

        /// <summary>
        /// The two statements run as one batch, so the DataSet holds two tables: item taxes first,
        /// then the tax list.
        /// </summary>
        private const string ITEMTAX_SQL =
            "SELECT * FROM ItemTax ORDER BY Code; SELECT * FROM Tax ORDER BY Code";
        private const string LOCATIONITEMTAX_SQL =
            "SELECT * FROM LocationItemTax L INNER JOIN ItemTax IT ON L.ItemTaxID = IT.ID ORDER BY IT.Code;SELECT * FROM Tax ORDER BY Code";

        public DataSet ItemTaxList(SqlConnection conn)
        {
            DataSet dataSet;
            // IsPOS2009 selects the query joined to LocationItemTax. The second table is the Tax
            // list in both branches, so table positions stay the same.
            if (!m_mySession.IsPOS2009)
            {
                if (conn != null)
                {
                    dataSet = SqlHelper.ExecuteDataset(conn, CommandType.Text, ITEMTAX_SQL);
                }
                else
                {
                    dataSet = SqlHelper.ExecuteDataset(m_mySession.ConnectionString, CommandType.Text, ITEMTAX_SQL);
                }
            }
            else
            {
                if (conn != null)
                {
                    dataSet = SqlHelper.ExecuteDataset(conn, CommandType.Text, LOCATIONITEMTAX_SQL);
                }
                else
                {
                    dataSet = SqlHelper.ExecuteDataset(m_mySession.ConnectionString, CommandType.Text, LOCATIONITEMTAX_SQL);
                }
            }
            return dataSet;
        }

        private const string BASEUOM_SQL =
            "SELECT ID, Code, Name, Inactive FROM POA_UOM";
        /// <summary>
        /// Inactive units are returned too; the query applies no filter.
        /// </summary>
        public DataSet BaseUOMList(SqlConnection cn)
        {
            DataSet dataSet;
            if (cn != null)
            {
                dataSet = SqlHelper.ExecuteDataset(cn, CommandType.Text, BASEUOM_SQL);
            }
            else
            {
                dataSet = SqlHelper.ExecuteDataset(m_mySession.ConnectionString, CommandType.Text, BASEUOM_SQL);
            }
            return dataSet;
        }
    }
}
