// SQL Server 替身：a stand-in for SQL Server (TDS server backed by SQLite), for trying and testing the program here.
// Usage: dotnet SqlServer.dll [port] [--data DIR] [--user NAME] [--password PWD]
using System.Net;
using System.Net.Sockets;

namespace SqlServerStub;

static class Program
{
    public static string User = "sa", Password = "";
    static readonly object OutLock = new();

    static int Main(string[] args)
    {
        int port = 1433;
        string data = "data";
        try
        {
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--data": data = args[++i]; break;
                    case "--user": User = args[++i]; break;
                    case "--password": Password = args[++i]; break;
                    default: port = int.Parse(args[i]); break;
                }
            }
        }
        catch (Exception)
        {
            Console.Error.WriteLine("usage: dotnet SqlServer.dll [port] [--data DIR] [--user NAME] [--password PWD]");
            return 2;
        }

        Databases.Init(data);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Log($"ready on 127.0.0.1:{port}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new TdsSession(client).Run()) { IsBackground = true }.Start();
        }
    }

    // One line to stdout, flushed at once (tests read it).
    public static void Log(string line)
    {
        lock (OutLock)
        {
            Console.Out.WriteLine(line);
            Console.Out.Flush();
        }
    }
}
