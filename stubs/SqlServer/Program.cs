// Stand-in for SQL Server: command line, catalog loading and the TCP listener (127.0.0.1 only).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    class Server
    {
        public List<Database> Databases;
        public string Login = "sa", Password = "", BackupFolder;

        public Database Find(string name)
        {
            return Databases.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    static class Program
    {
        const string Usage = "Usage: SqlServerStandIn.exe /data:<folder> [/port:1433] [/login:sa] [/password:<password>] [/backup:<folder>]";

        static int Main(string[] args)
        {
            Server server = new Server();
            string data = null;
            int port = 1433;
            foreach (string arg in args)
            {
                int colon = arg.IndexOf(':');
                string name = (colon > 0 ? arg.Substring(0, colon) : arg).TrimStart('/', '-').ToLowerInvariant();
                string value = colon > 0 ? arg.Substring(colon + 1) : "";
                switch (name)
                {
                    case "data": data = value; break;
                    case "port": port = int.Parse(value); break;
                    case "login": server.Login = value; break;
                    case "password": server.Password = value; break;
                    case "backup": server.BackupFolder = value; break;
                    default:
                        Console.Error.WriteLine("Unknown switch: " + arg);
                        Console.Error.WriteLine(Usage);
                        return 1;
                }
            }
            if (data == null)
            {
                Console.Error.WriteLine(Usage);
                return 1;
            }
            server.Databases = Database.Load(data);
            // Only loopback connections are accepted, while SQL Server can listen on every address
            // of the machine.
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            int spid = 51;
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                TdsSession session = new TdsSession(client, server, spid++);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }
}
