/*
 * Tests the desktop tool's settings file, Modbus server and IIS configuration helpers through
 * their static members. PublicClass.Path decides where settings are saved and loaded, so each
 * settings test points it at a new temporary directory. IISHandle.ConfigPath decides which IIS
 * configuration file is read and written, and it is restored in a finally block.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using WltIISManger;
using Xunit;
using ZenraRo.Core.Handle;
using ZenraRo.Core.Helper;
using ZenraRo.Model;

namespace Backend.Tests.ZenraRo
{
    /// <summary>
    /// The desktop tool's non-UI part of its jobs: settings (Z1, Z11), the Modbus server (Z1), the IIS flag (Z1) and
    /// virtual directories (Z9).
    /// </summary>
    [Collection("AccountSet")]
    public class DesktopToolTests
    {
        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            PublicClass.Path = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // A new empty directory has no settings file, so loading reports false.
            Assert.False(PublicClass.LoadLastSoftParamFromFile());
            PublicClass.SqlServer = "srv";
            PublicClass.ManageDbs = "Manage";
            PublicClass.Language = "en-US";
            PublicClass.Port = 1502;
            PublicClass.WindowMinimizing = true;
            PublicClass.SaveSoftParamToFile();
            // Clearing the values first proves that the later load restores them from the file.
            PublicClass.Language = string.Empty;
            PublicClass.Port = 0;
            PublicClass.WindowMinimizing = false;

            Assert.True(PublicClass.LoadLastSoftParamFromFile());
            Assert.Equal("en-US", PublicClass.Language);
            Assert.Equal(1502, PublicClass.Port);
            Assert.True(PublicClass.WindowMinimizing);
            // Loading also rebuilds the connection string from the saved server and manage
            // database.
            Assert.StartsWith("Data Source=srv;Initial Catalog=Manage;", global::DBUtility.DbHelperSQL.connectionString);
        }

        [Fact]
        public void ModbusServerStartsBeforeTheSettingsLoadOnTheSavedPortAndRefusesEveryFunction()
        {
            // Binding to port 0 lets the system choose a free port, which is released again so the
            // server can take it.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            PublicClass.Path = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            PublicClass.Port = port;
            PublicClass.SaveSoftParamToFile();
            // Port is zeroed, so the server can only find its port by loading the saved settings.
            PublicClass.Port = 0;

            ModbusServer.Instance.InitModbusServer();
            // The five-second receive timeout stops the test from hanging if the server never
            // answers.
            using (var client = new TcpClient("127.0.0.1", port) { ReceiveTimeout = 5000 })
            {
                NetworkStream stream = client.GetStream();
                byte[] readHoldingRegister = { 0, 7, 0, 0, 0, 6, 1, 3, 0, 0, 0, 1 };
                stream.Write(readHoldingRegister, 0, readHoldingRegister.Length);
                byte[] reply = new byte[9];
                // One Read may return only part of the reply, so reading goes on until nine bytes
                // have arrived or the stream closes.
                for (int n = 0, read = 1; n < reply.Length && read > 0; n += read)
                {
                    read = stream.Read(reply, n, reply.Length - n);
                }
                Assert.Equal(new byte[] { 0, 7, 0, 0, 0, 3, 1, 0x83, 0x01 }, reply);
            }
        }

        [Fact]
        public void IisFlagAndVirtualDirectoriesComeFromTheIisConfiguration()
        {
            string shipped = IISHandle.ConfigPath;
            try
            {
                // The shipped configuration gives Y for this check.
                Assert.Equal("Y", IISHandle.CheckIISWebsite("第一次"));
                // Changes go to a temporary copy, so the shipped file stays as it was.
                IISHandle.ConfigPath = Path.GetTempFileName();
                File.Copy(shipped, IISHandle.ConfigPath, true);
                Assert.True(IISHandle.AddVirtualDirectory(new IISModel { VirtualName = "wlt", PhysicalPath = @"D:\wlt" }));
                Assert.Equal(new[] { "wlt" }, IISHandle.GetVirtualDirectories());

                // A path that does not exist gives N and an empty list rather than an exception.
                IISHandle.ConfigPath = shipped + ".missing";
                Assert.Equal("N", IISHandle.CheckIISWebsite("第一次"));
                Assert.Empty(IISHandle.GetVirtualDirectories());
            }
            finally
            {
                // Restores the static path for other tests even when an assertion fails.
                IISHandle.ConfigPath = shipped;
            }
        }
    }
}
