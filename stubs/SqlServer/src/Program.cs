// Stand-in for SQL Server (not available here): listens on 127.0.0.1:1433 for SqlClient (TDS 7.4) and hands every
// request on to MariaDB. Settings (environment): SQLSERVER_STANDIN_LISTEN (default 127.0.0.1:1433) and
// SQLSERVER_STANDIN_MARIADB (MySqlConnector connection string without user/database, default
// Server=127.0.0.1;Port=3306). The client's login user, password and database are used for MariaDB.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        /// <summary>Every MariaDB session: T-SQL-friendly syntax ([names], "names"), strict like SQL Server.</summary>
        public const string SessionSetup =
            "SET SESSION sql_mode = 'MSSQL,STRICT_TRANS_TABLES,ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION'";

        public static void Main()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            TdsType.Ansi = Encoding.GetEncoding(936);
            string listen = Setting("SQLSERVER_STANDIN_LISTEN", "127.0.0.1:1433");
            string mariaDb = Setting("SQLSERVER_STANDIN_MARIADB", "Server=127.0.0.1;Port=3306");
            int colon = listen.LastIndexOf(':');
            TcpListener listener = new TcpListener(IPAddress.Parse(listen.Substring(0, colon)), int.Parse(listen.Substring(colon + 1)));
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on " + listen + ", handing on to MariaDB at " + mariaDb);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => new TdsSession(client, mariaDb).Run()) { IsBackground = true }.Start();
            }
        }

        static string Setting(string name, string fallback)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }
    }
}
