// SQL Server stand-in (stubs/): not a SQL Server. Command line: --port 1433 --data <folder> --model <script.sql> [--create <database>]
using SqlServerStandIn;

int port = 1433;
string data = "data", model = null, create = null;
for (int i = 0; i + 1 < args.Length; i += 2)
{
    switch (args[i])
    {
        case "--port": port = int.Parse(args[i + 1]); break;
        case "--data": data = args[i + 1]; break;
        case "--model": model = args[i + 1]; break;
        case "--create": create = args[i + 1]; break;
        default: Console.Error.WriteLine("usage: --port <n> --data <folder> --model <script.sql> [--create <database>]"); return 2;
    }
}

// a database named at start is made from the model script when it is missing, as CREATE DATABASE would
if (create != null) new Engine(data, model).Ensure(create, null);
using var server = new StandInServer(port, data, model);
server.Start();
Console.WriteLine($"listening on 127.0.0.1:{server.Port}");
var stop = new ManualResetEventSlim();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.Set(); };
AppDomain.CurrentDomain.ProcessExit += (_, _) => stop.Set();
stop.Wait();
return 0;
