// Stand-in for Microsoft SQL Server, used to run this back end and its tests on a machine without
// SQL Server. Not product code. This file: settings and the TCP listener.
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>Settings from App.config, overridden by --address, --port and --data; --load CATALOG=SCRIPT
    /// (repeatable) creates a catalog that does not exist yet from a T-SQL script.</summary>
    public sealed class Settings
    {
        public string Address = "127.0.0.1";
        /// <summary>
        /// Defaults to port 14330, not the 1433 that SQL Server uses by default.
        /// </summary>
        public int Port = 14330;
        public string DataFolder = "../../../.run/sqldata";
        public readonly System.Collections.Generic.List<string> Loads = new System.Collections.Generic.List<string>();

        public static Settings Load(string[] args)
        {
            var s = new Settings();
            var app = ConfigurationManager.AppSettings;
            if (!string.IsNullOrEmpty(app["Address"])) s.Address = app["Address"];
            if (!string.IsNullOrEmpty(app["Port"])) s.Port = int.Parse(app["Port"]);
            if (!string.IsNullOrEmpty(app["DataFolder"])) s.DataFolder = app["DataFolder"];
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--address": s.Address = args[i + 1]; break;
                    case "--port": s.Port = int.Parse(args[i + 1]); break;
                    case "--data": s.DataFolder = args[i + 1]; break;
                    case "--load": s.Loads.Add(args[i + 1]); break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            string exeDir = Path.GetDirectoryName(typeof(Settings).Assembly.Location);
            s.DataFolder = Path.GetFullPath(Path.Combine(exeDir, s.DataFolder));
            return s;
        }
    }

    public static class Program
    {
        static int nextSpid = 51;

        public static int Main(string[] args)
        {
            Settings settings;
            try
            {
                settings = Settings.Load(args);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine("usage: mono SqlServerStandIn.exe [--address A] [--port P] [--data FOLDER] [--load CATALOG=SCRIPT]...");
                return 2;
            }
            Directory.CreateDirectory(settings.DataFolder);
            foreach (string load in settings.Loads)
            {
                string catalog = load.Substring(0, load.IndexOf('='));
                if (File.Exists(Path.Combine(settings.DataFolder, catalog + ".db"))) continue;
                var reply = new TdsReply();
                using (var runner = new SqlRunner(settings.DataFolder, catalog, 0))
                    runner.Run(File.ReadAllText(load.Substring(catalog.Length + 1)), new System.Collections.Generic.Dictionary<string, object>(), reply, 0xFD);
                if (reply.HasError)
                {
                    File.Delete(Path.Combine(settings.DataFolder, catalog + ".db"));
                    Console.Error.WriteLine("could not load " + load);
                    return 1;
                }
                Console.WriteLine("created " + catalog);
            }
            var listener = new TcpListener(IPAddress.Parse(settings.Address), settings.Port);
            listener.Start();
            Console.WriteLine("listening on " + settings.Address + ":" + settings.Port);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                // Session ids here only grow, starting at 52, and are never reused, whereas SQL
                // Server gives out ids above 50 and reuses them.
                int spid = Interlocked.Increment(ref nextSpid);
                var session = new TdsSession(client, settings, spid);
                var thread = new Thread(session.Run) { IsBackground = true, Name = "session " + spid };
                thread.Start();
            }
        }
    }
}
