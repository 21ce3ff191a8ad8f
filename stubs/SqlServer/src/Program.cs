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
    /// <summary>Settings from App.config, overridden by --address, --port and --data.</summary>
    public sealed class Settings
    {
        public string Address = "127.0.0.1";
        public int Port = 14330;
        public string DataFolder = "../../../.run/sqldata";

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
                Console.Error.WriteLine("usage: mono SqlServerStandIn.exe [--address A] [--port P] [--data FOLDER]");
                return 2;
            }
            Directory.CreateDirectory(settings.DataFolder);
            var listener = new TcpListener(IPAddress.Parse(settings.Address), settings.Port);
            listener.Start();
            Console.WriteLine("listening on " + settings.Address + ":" + settings.Port);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                int spid = Interlocked.Increment(ref nextSpid);
                var session = new TdsSession(client, settings, spid);
                var thread = new Thread(session.Run) { IsBackground = true, Name = "session " + spid };
                thread.Start();
            }
        }
    }
}
