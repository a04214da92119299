using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using SelsaRen.Clean;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalbeTro.Tests
{
    /// <summary>
    /// Writes two databases (Sales, Reports) and a script folder into a temp dir and runs the SQL Server
    /// stand-in on them on a free port; Run calls the program's entry with the connection switches.
    /// </summary>
    public class StandInFixture : IDisposable
    {
        /// <summary>
        /// Each object has a set role: Region is kept only by Customers' foreign key, Unused1 only
        /// by its own trigger, and hr by hr.Staff, while empty holds nothing. FileTable,
        /// CommentTable, DeepTable and ExtTable are referenced only from the scripts folder or from
        /// Reports.
        /// </summary>
        const string Sales = @"CREATE SCHEMA hr
GO
CREATE SCHEMA empty
GO
CREATE TABLE dbo.Region (RegionId int NOT NULL PRIMARY KEY)
GO
CREATE TABLE dbo.Customers (CustomerId int NOT NULL PRIMARY KEY, RegionId int NULL REFERENCES dbo.Region (RegionId))
GO
CREATE TABLE dbo.Orders (OrderId int NOT NULL PRIMARY KEY, CustomerId int NOT NULL, Amount money NOT NULL)
GO
CREATE TABLE dbo.Unused1 (Id int NOT NULL)
GO
CREATE TABLE hr.Staff (Id int NOT NULL)
GO
CREATE TABLE dbo.FileTable (Id int NOT NULL)
GO
CREATE TABLE dbo.CommentTable (Id int NOT NULL)
GO
CREATE TABLE dbo.DeepTable (Id int NOT NULL)
GO
CREATE TABLE dbo.ExtTable (Id int NOT NULL)
GO
CREATE VIEW dbo.vOrders AS SELECT c.CustomerId, o.Amount FROM dbo.Orders o JOIN dbo.Customers c ON c.CustomerId = o.CustomerId
GO
CREATE PROCEDURE dbo.GetOrders AS SELECT CustomerId FROM dbo.vOrders
GO
CREATE TRIGGER dbo.trUnused ON dbo.Unused1 AFTER INSERT AS SELECT 1
GO
";

        readonly Process m_server;

        public StandInFixture()
        {
            // A new Guid per fixture keeps runs from sharing or clashing on a folder.
            Dir = Path.Combine(Path.GetTempPath(), "zt" + Guid.NewGuid().ToString("N"));
            Write("data/Sales/db.sql", Sales);
            Write("data/Reports/db.sql", "CREATE VIEW dbo.vExt AS SELECT Id FROM Sales.dbo.ExtTable\r\nGO\r\n");
            Write("data/Drops/db.sql", "CREATE TABLE dbo.Kept (Id int NOT NULL)\r\nGO\r\nCREATE TABLE dbo.Old1 (Id int NOT NULL)\r\nGO\r\nCREATE VIEW dbo.vKept AS SELECT Id FROM dbo.Kept\r\nGO\r\n");
            Write("scripts/app.sql", "SELECT * FROM FileTable\n-- CommentTable\n/* CommentTable\n*/\n");
            Write("scripts/sub/deep.sql", "SELECT * FROM DeepTable\n");
            Write("scripts/notes.txt", "Unused1\n");
            Directory.CreateDirectory(Path.Combine(Dir, "backup"));

            // Port 0 lets the OS pick a free port, which is read and then released for the server
            // to bind.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServerStandIn.exe");
            // The server gets the data folder, the port, the sa login with password Pw1, and the
            // backup folder.
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" \"/data:{1}\" /port:{2} /login:sa /password:Pw1 \"/backup:{3}\"",
                exe, Path.Combine(Dir, "data"), Port, Path.Combine(Dir, "backup")));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            m_server = Process.Start(start);
            string line;
            // Stdout is read until a line starts with "listening", so tests begin only after the
            // server reports it. If the process ends first, ReadLine returns null and the loop
            // stops.
            while ((line = m_server.StandardOutput.ReadLine()) != null && !line.StartsWith("listening"))
            {
            }
        }

        public string Dir { get; private set; }
        public int Port { get; private set; }

        public string Write(string name, string text)
        {
            string path = Path.Combine(Dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        public string Out(string name)
        {
            return Path.Combine(Dir, name);
        }

        /// <summary>
        /// Startup.Main with the switches, connected to Sales unless connect is false.
        /// </summary>
        public int Run(bool connect, params string[] args)
        {
            string[] conn = { "/s:127.0.0.1," + Port, "/d:Sales", "/u:sa", "/p:Pw1" };
            // For example, connect true with two switches gives six slots, with the four
            // connection switches first.
            string[] all = new string[(connect ? conn.Length : 0) + args.Length];
            if (connect)
                conn.CopyTo(all, 0);
            args.CopyTo(all, connect ? conn.Length : 0);
            // Main runs in this process, so static state such as Startup's fields is shared with
            // the GUI tests.
            return Startup.Main(all);
        }

        /// <summary>
        /// A drop script run; returns the script text.
        /// </summary>
        public string Drop(string name, params string[] args)
        {
            string file = Out(name);
            // /on with the output path goes first, followed by the caller's switches, and Run must
            // return 0.
            string[] all = new string[args.Length + 1];
            all[0] = "/on:" + file;
            args.CopyTo(all, 1);
            Assert.Equal(0, Run(true, all));
            // CRLF becomes \n so that assertions can use \n whatever line endings the script has.
            return File.ReadAllText(file).Replace("\r\n", "\n");
        }

        public void Dispose()
        {
            m_server.Kill();
            // The process is waited on so it has ended before the folder it was serving is
            // deleted.
            m_server.WaitForExit();
            Directory.Delete(Dir, true);
        }
    }

    /// <summary>
    /// Ties the fixture to the collection name, so classes marked with it share one instance. It is
    /// created before their first test and disposed after their last.
    /// </summary>
    [CollectionDefinition("stand-in")]
    public class StandInCollection : ICollectionFixture<StandInFixture>
    {
    }
}
