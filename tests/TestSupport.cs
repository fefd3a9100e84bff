using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IIIU.Tests
{
    // Starts the image-host stand-in (stubs/imagehost.py) on a free port of 127.0.0.1.
    public class StandInHost : IDisposable
    {
        public static readonly string RepoDirectory = FindRepo();
        public readonly int Port;
        private readonly Process process;

        public StandInHost()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(RepoDirectory, "stubs", "imagehost.py") + "\" " + Port + " \"" + TempDir() + "\"") { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        public string Url { get { return "http://127.0.0.1:" + Port; } }

        // The stand-in plugin, loaded as the main window loads plugins
        public Plugin LoadPlugin()
        {
            PluginControl.LoadPlugin(ref Plugin.Instance, Path.Combine(RepoDirectory, "stubs", "StandIn.xml"));
            return Plugin.Instance;
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "iiiu-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string FindRepo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/', '\\'));
            return dir;
        }

        public void Dispose()
        {
            try { process.Kill(); } catch { }
        }
    }
}
