// Stand-in for the IP monitor server (not part of the project, can't be had): a UDP responder on
// 127.0.0.1 and the port given on the command line. Each query byte 110 is answered with the
// address and port the query came from, in the frame IPMonitorClient reads:
// [7][IP text, 15 bytes, zero-padded][port text, 5 bytes, zero-padded][7 XOR bytes 1..20].
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace IPMonitor
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            UdpClient server = new UdpClient(new IPEndPoint(IPAddress.Loopback, int.Parse(args[0])));
            Console.WriteLine("listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                byte[] query = server.Receive(ref sender);
                if (query.Length == 1 && query[0] == 110)
                {
                    byte[] reply = new byte[22];
                    reply[0] = 7;
                    Encoding.ASCII.GetBytes(sender.Address.ToString()).CopyTo(reply, 1);
                    Encoding.ASCII.GetBytes(sender.Port.ToString()).CopyTo(reply, 16);
                    reply[21] = 7;
                    for (int i = 1; i <= 20; i++)
                    {
                        reply[21] ^= reply[i];
                    }
                    server.Send(reply, reply.Length, sender);
                }
            }
        }
    }
}
