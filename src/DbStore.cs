/*
 * Checks cashier credentials against the Cashier table and reports whether that cashier holds the
 * SalesRecord privilege bit.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using MELDADEX.RMSPOP.Common;

namespace MELDADEX.RMSPOP.DB
{
    public class DbStore
    {
        SessionRMS session;
        internal DbStore(SessionRMS session)
        {
            this.session = session;
        }

        public bool Login(string user, string password)
        {
            int priv = Convert.ToInt32(SqlHelper.ExecuteScalar(
                session.ConnectionString,
                CommandType.Text,
                "SELECT [Privileges] FROM Cashier WHERE (Number = @Number) AND (Password = @Password) ",
                new SqlParameter("@Number", user),
                new SqlParameter("@Password", password)));
            // No matching row gives a null scalar, which Convert.ToInt32 turns into 0, so the
            // result is false.
            return ((priv & (uint)Privilege.SalesRecord) != 0);
        }
    }
}
