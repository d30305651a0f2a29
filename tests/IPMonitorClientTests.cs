/*
 * Runs IPMonitorClient against a UDP server that is started as a separate mono process for each
 * test, and against a fake server on a thread. A query learns the address and port the server
 * reports back; getIP and getPort give an empty string and 0 when there is no valid answer. The
 * constructor waits for the server's first output line before any test sends, and Dispose stops
 * the process unless a test already did so.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ClassLibraryCommon;
using Xunit;

namespace Tests
{
    /// <summary>IPMonitorClient against the UDP stand-in of the IP monitor server (stubs/IPMonitor).</summary>
    public class IPMonitorClientTests : IDisposable
    {
        private readonly int port;
        private readonly Process monitor;

        public IPMonitorClientTests()
        {
            // Binding to port 0 lets the system pick a free port, which is read here and then
            // released for the server process to use.
            UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            probe.Close();
            ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IPMonitor.exe") + " " + port);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            monitor = Process.Start(start);
            // Blocks until the server prints its first line, so no query is sent before the server
            // is listening.
            Assert.StartsWith("listening", monitor.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            // A test may already have killed the server.
            if (!monitor.HasExited)
            {
                monitor.Kill();
                monitor.WaitForExit();
            }
        }

        [Fact]
        public void BothOverloadsLearnTheAddressTheServerSaw()
        {
            IPMonitorClient client = new IPMonitorClient();
            client.connectServer(IPAddress.Loopback, port);
            Assert.Equal("127.0.0.1", client.getIP());
            // The client queries from its fixed ClientPort, so that is the port the server reports
            // back.
            Assert.Equal(IPMonitorClient.ClientPort, client.getPort());

            client = new IPMonitorClient();
            client.connectServer("127.0.0.1", port);
            Assert.Equal("127.0.0.1", client.getIP());
            Assert.Equal(IPMonitorClient.ClientPort, client.getPort());
        }

        [Fact]
        public void NoServerOrWrongChecksumGivesNoAddress()
        {
            // A fake server that answers every query with a reply whose checksum is off by one.
            UdpClient fake = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            int fakePort = ((IPEndPoint)fake.Client.LocalEndPoint).Port;
            Thread answer = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                        fake.Receive(ref sender);
                        // Reply layout: byte 0 holds 7, the ASCII address starts at byte 1, the
                        // ASCII port starts at byte 16, and byte 21 is a checksum that XORs 7 with
                        // bytes 1 through 20.
                        byte[] reply = new byte[22];
                        reply[0] = 7;
                        System.Text.Encoding.ASCII.GetBytes("127.0.0.1").CopyTo(reply, 1);
                        System.Text.Encoding.ASCII.GetBytes("10002").CopyTo(reply, 16);
                        reply[21] = 7;
                        for (int i = 1; i <= 20; i++) reply[21] ^= reply[i];
                        // Flipping the lowest bit makes the checksum wrong by one, so the client
                        // has to discard the reply.
                        reply[21] ^= 1;
                        fake.Send(reply, reply.Length, sender);
                    }
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            });
            // Closing the socket ends the blocking Receive with one of the caught exceptions,
            // which ends the loop. As a background thread it cannot keep the process alive.
            answer.IsBackground = true;
            answer.Start();
            IPMonitorClient client = new IPMonitorClient();
            client.connectServer(IPAddress.Loopback, fakePort);
            fake.Close();
            Assert.Equal("", client.getIP());
            Assert.Equal(0, client.getPort());

            // With the server gone the query gets no answer, and the client still returns the
            // empty values.
            monitor.Kill();
            monitor.WaitForExit();
            client = new IPMonitorClient();
            client.connectServer("127.0.0.1", port);
            Assert.Equal("", client.getIP());
            Assert.Equal(0, client.getPort());
        }

        [Fact]
        public void AHostNameThatDoesNotResolveGivesNoAddress()
        {
            IPMonitorClient client = new IPMonitorClient();
            // The .invalid top-level domain is reserved and never resolves.
            client.connectServer("no-such-host.invalid", port);
            Assert.Equal("", client.getIP());
            // The client port is free again for the next query.
            client.connectServer("127.0.0.1", port);
            Assert.Equal("127.0.0.1", client.getIP());
        }
    }
}
