/*
 * Tests the program's start-up path against a real database supplied by the Db class fixture:
 * connection checks, building the session from configuration rows, cashier and head-office logins,
 * and table and column probes. Each test seeds rows with raw SQL through db.Exec, then calls
 * DataAccess and compares what it reads back. The head-office class first loads its SQL script
 * into the database when the HQConfiguration table is missing.
 */
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;
using Xunit;

namespace Tests
{
    /// <summary>What the program does first: test the connection, build the session, log a cashier in.</summary>
    public class SessionTests : IClassFixture<Db>
    {
        readonly Db db;
        public SessionTests(Db db) { this.db = db; }

        [Fact]
        public void TestConnection_TrueForTheServerFalseWhereNothingListensOrNoSuchDatabase()
        {
            Assert.True(DataAccess.TestConnection(db.Connection));
            DataAccess.TestConnectionRaw(db.Connection);
            // Port 1 on the loopback address has nothing listening, so the attempt fails and
            // TestConnection is expected to return false rather than throw.
            var nowhere = new dbConnection { Server = "127.0.0.1,1", Database = db.Name, User = "sa", Password = "x" };
            Assert.False(DataAccess.TestConnection(nowhere));
            var mistyped = db.Connection;
            // Only the database name differs from the working connection, so a false result here
            // comes from the missing database alone.
            mistyped.Database = db.Name + "X";
            Assert.False(DataAccess.TestConnection(mistyped));
        }

        [Fact]
        public void InitSession_ReadsTheStoreFromConfiguration()
        {
            // Clearing the table first leaves exactly one configuration row for InitSession to
            // read.
            db.Exec("DELETE FROM Configuration");
            // NextNumber '1050;5' is expected to become NextNumber "1050" with
            // IncrementNextNumberBy 5.
            db.Exec("INSERT INTO Configuration (StoreID, StoreName, StoreCity, TaxSystem, Options, Options2, NextNumber) VALUES (7, N'Corner Shop', N'Leeds', 2, 64, 4194304, '1050;5')");
            var session = db.Access().Session;
            DataAccess.InitSession(session);
            recStore store = session.Store;
            Assert.Equal(StoreType.FrontEnd, store.Type);
            // ID and StoreID are both expected to carry the StoreID column, 7.
            Assert.Equal(("Corner Shop", "Leeds", 7, 7), (store.Name, store.Address.City, store.ID, store.StoreID));
            Assert.Equal(MELDADEX.APP.Core.Shared.Contracts.TaxSystemEnum.GST, store.TaxSystem);
            Assert.True(store.SerialNumberUnique && store.SerialNumberReceive && !store.PurchaseUpdateCost);
            Assert.Equal(("1050", 5), (store.NextNumber, store.IncrementNextNumberBy));
        }

        [Fact]
        public void CheckLogin_GivesTheCashierOnlyForTheRightPassword()
        {
            db.Exec("INSERT INTO Cashier (Number, Name, Password, [Privileges]) VALUES ('101', N'Ann', 'pw', 1)");
            var access = db.Access();
            int id = Convert.ToInt32(db.Scalar("SELECT ID FROM Cashier WHERE Number = '101'"));
            Assert.Equal(id, access.CheckLogin("101", "pw"));
            // A wrong password gives 0, not an exception.
            Assert.Equal(0, access.CheckLogin("101", "wrong"));
        }

        [Fact]
        public void TableExists_AndIsColumnExists_SeeOnlyRealTablesAndColumns()
        {
            using (var cn = db.Open())
            {
                Assert.True(DataAccess.TableExists(cn, "Configuration"));
                Assert.False(DataAccess.TableExists(cn, "NoSuchTable"));
                // The column name has a trailing space and is still expected to match.
                Assert.True(DataAccess.IsColumnExists(cn, "StoreName ", "Configuration"));
                Assert.False(DataAccess.IsColumnExists(cn, "NoSuchColumn", "Configuration"));
                // The overloads that take a transaction must see the same schema; the transaction
                // is disposed without a commit, and nothing is written through it.
                using (var tran = cn.BeginTransaction())
                {
                    Assert.True(DataAccess.TableExists(tran, "Cashier"));
                    Assert.True(DataAccess.IsColumnExists(tran, "Password", "Cashier"));
                }
            }
        }
    }

    /// <summary>A head-office database: the store tables plus the head-office script.</summary>
    public class HeadOfficeSessionTests : IClassFixture<Db>
    {
        readonly Db db;
        public HeadOfficeSessionTests(Db db)
        {
            this.db = db;
            // xUnit builds a new test class for each test, so this check stops the script from
            // running again once HQConfiguration exists.
            if (Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM sysobjects WHERE name = 'HQConfiguration'")) == 0)
                foreach (string part in File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Database", "RMSPOP_HQ.sql")).Split("\nGO"))
                    if (part.Trim().Length > 0) db.Exec(part);
        }

        [Fact]
        public void InitSession_ReadsTheHeadOfficeAndItsVersion()
        {
            db.Exec("INSERT INTO HQConfiguration (HQName, HQCity) VALUES (N'Head Office', N'York')");
            db.Exec("INSERT INTO HQVersionHistory (Version) VALUES ('2.5')");
            var session = db.Access().Session;
            DataAccess.InitSession(session);
            Assert.Equal(StoreType.Master, session.Store.Type);
            Assert.Equal(("Head Office", "York", 2.5), (session.Store.Name, session.Store.Address.City, session.Store.Version));
            // No serial number is seeded, yet a fixed head-office serial is expected.
            Assert.Equal("HQ00000000", session.Store.SerialNumber);
        }

        [Fact]
        public void CheckLoginHQ_ChecksTheHeadOfficeUser()
        {
            db.Exec("INSERT INTO HQUser (UserName, Password) VALUES ('boss', 'pw')");
            var access = db.Access();
            // Only a nonzero user ID is required, since the identity value is not read back.
            Assert.NotEqual(0, access.CheckLoginHQ("boss", "pw"));
            Assert.Equal(0, access.CheckLoginHQ("boss", "nope"));
        }
    }
}
