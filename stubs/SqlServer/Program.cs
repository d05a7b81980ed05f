// Stand-in for SQL Server (not the real server): listens on 127.0.0.1 and speaks TDS to
// System.Data.SqlClient, handing every statement on to MariaDB (see TdsSession, SqlTranslator).
// Usage: mono SqlServerStandIn.exe <port> [<MariaDB host> [<MariaDB port>]]
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: SqlServerStandIn.exe <port> [<MariaDB host> [<MariaDB port>]]");
                return 2;
            }
            int port = int.Parse(args[0]);
            string mariaHost = args.Length > 1 ? args[1] : "127.0.0.1";
            int mariaPort = args.Length > 2 ? int.Parse(args[2]) : 3306;

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + port + ", MariaDB at " + mariaHost + ":" + mariaPort);
            int spid = 50;
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                TdsSession session = new TdsSession(client, mariaHost, mariaPort, Interlocked.Increment(ref spid));
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }
}
