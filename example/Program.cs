// What the hosting program does first: build the session, read the store, log a cashier in, show a pick list.
// Usage: dotnet run --project example -- <server> <database> <cashier number> <password> [seed script]
using System.Data.SqlClient;
using MELDADEX.APP.Core.Shared;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.DB;

if (args.Length < 4)
{
    Console.WriteLine("usage: <server> <database> <cashier number> <password> [seed script]");
    return 2;
}

var connection = new dbConnection { Server = args[0], Database = args[1], User = "sa", Password = "sa" };
if (args.Length > 4)
{
    using var cn = new SqlConnection(connection.ToString());
    cn.Open();
    new SqlCommand(File.ReadAllText(args[4]), cn).ExecuteNonQuery();
}

AppSettings.Database.ConnectionString = connection.ToString();
var session = new SessionRMS(connection);
DataAccess.InitSession(session);
var access = new DataAccess(session);

Console.WriteLine("Store: " + session.Store.Name);
if (access.CheckLogin(args[2], args[3]) == 0)
{
    Console.WriteLine("Login refused for cashier " + args[2]);
    return 1;
}
Console.WriteLine("Cashier " + args[2] + " logged in");
Console.WriteLine("Departments:");
foreach (recLookup department in access.Select.GetList(new TableListMgt(session)["department"]))
    Console.WriteLine("  " + department.Code + "  " + department.Name);
return 0;
