// Starts the stand-in backend (stubs/Server) on a free loopback port for the test classes of the
// "Server" collection, and stops it when they are done.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ClassLibraryUserInfo;
using Xunit;

namespace Tests
{
    public class ServerFixture : IDisposable
    {
        private readonly Process process;
        private readonly StringBuilder output = new StringBuilder();

        // "127.0.0.1:<port>", for ClassData.SetUrl and ClassSystemParameter.ServerAddress.
        public string ServerAddress { get; private set; }

        // A loopback address where nothing listens, for a server that can't be reached.
        public static string ClosedAddress()
        {
            return "127.0.0.1:" + FreePort();
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public ServerFixture()
        {
            // Mono reads <system.net> from this assembly's .config only until the first SOAP call hands
            // configuration to System.Web, so the default proxy (the SMS gateway stand-in) is read first.
            WebRequest.DefaultWebProxy.GetProxy(new Uri("http://127.0.0.1/"));
            int port = FreePort();

            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + FindServer() + "\" " + port);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            ManualResetEvent ready = new ManualResetEvent(false);
            process = new Process();
            process.StartInfo = start;
            process.OutputDataReceived += (sender, e) => Collect(e.Data, ready);
            process.ErrorDataReceived += (sender, e) => Collect(e.Data, null);
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            Stopwatch waited = Stopwatch.StartNew();
            while (!ready.WaitOne(100))
            {
                if (process.HasExited || waited.Elapsed.TotalSeconds > 60)
                {
                    Dispose();
                    throw new InvalidOperationException("The stand-in server did not start:\n" + output);
                }
            }
            ServerAddress = "127.0.0.1:" + port;
        }

        // A UserInfoString as the client sends it, for the user 用户编号 userID.
        public static string UserInfoString(string userID)
        {
            ClassUserInfo user = new ClassUserInfo();
            user.UserID = userID;
            user.UserName = "用户" + userID;
            user.LoginName = "admin";
            user.StaffName = "测试员";
            return user.GetUserInfoString();
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
            }
            process.WaitForExit();
            process.Dispose();
        }

        private void Collect(string line, ManualResetEvent ready)
        {
            if (line == null)
            {
                return;
            }
            lock (output)
            {
                output.AppendLine(line);
            }
            if (ready != null && line.StartsWith("listening on"))
            {
                ready.Set();
            }
        }

        // stubs/Server/bin/Server.exe of the checkout that holds this test assembly (the build puts
        // it there whatever the configuration; tests/Tests.csproj references the project for that).
        private static string FindServer()
        {
            string[] starts = { Path.GetDirectoryName(new Uri(typeof(ServerFixture).Assembly.CodeBase).LocalPath), AppDomain.CurrentDomain.BaseDirectory };
            foreach (string start in starts)
            {
                for (DirectoryInfo dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    string exe = Path.Combine(dir.FullName, "stubs", "Server", "bin", "Server.exe");
                    if (File.Exists(exe))
                    {
                        return exe;
                    }
                }
            }
            throw new FileNotFoundException("stubs/Server/bin/Server.exe not found above " + starts[0]);
        }
    }

    [CollectionDefinition("Server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
