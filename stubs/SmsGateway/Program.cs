// Stand-in for the public SMS gateway that ClassHttpSendMessage.sendMessage calls (not part of the
// project, can't be had): an HTTP responder on 127.0.0.1 and the port given first on the command line,
// reached as the proxy that a run's .config names (<system.net><defaultProxy>). Each further argument
// is an account "uid:key:messages left". The gateway's GET "?Uid=&Key=&smsMob=&smsText=" is answered
// with the code sendMessage reads: 1 sent (one message is taken from the account), -1 unknown uid,
// -2 wrong key, -41 no phone number, -3 none left. A GET of /sent on the stand-in itself lists what
// it sent, one "phone<TAB>text" line each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SmsGateway
{
    public static class Program
    {
        private static readonly Dictionary<string, string> keys = new Dictionary<string, string>();
        private static readonly Dictionary<string, int> left = new Dictionary<string, int>();
        private static readonly List<string> sent = new List<string>();

        public static void Main(string[] args)
        {
            for (int i = 1; i < args.Length; i++)
            {
                string[] account = args[i].Split(':');
                keys[account[0]] = account[1];
                left[account[0]] = int.Parse(account[2]);
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string[] request = (reader.ReadLine() ?? "").Split(' ');
                    for (string header = reader.ReadLine(); !string.IsNullOrEmpty(header); header = reader.ReadLine())
                    {
                    }
                    string target = request.Length > 1 ? request[1] : "";
                    string answer = target == "/sent" ? string.Join("\n", sent) : Send(target);
                    byte[] body = Encoding.UTF8.GetBytes(answer);
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + body.Length + "\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(body, 0, body.Length);
                }
            }
        }

        private static string Send(string target)
        {
            Dictionary<string, string> query = new Dictionary<string, string>();
            int start = target.IndexOf('?');
            foreach (string pair in start < 0 ? new string[0] : target.Substring(start + 1).Split('&'))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0)
                {
                    query[pair.Substring(0, equals)] = Uri.UnescapeDataString(pair.Substring(equals + 1));
                }
            }
            string uid, key, phone, text;
            query.TryGetValue("Uid", out uid);
            query.TryGetValue("Key", out key);
            query.TryGetValue("smsMob", out phone);
            query.TryGetValue("smsText", out text);
            if (uid == null || !keys.ContainsKey(uid))
            {
                return "-1";
            }
            if (keys[uid] != key)
            {
                return "-2";
            }
            if (string.IsNullOrEmpty(phone))
            {
                return "-41";
            }
            if (left[uid] <= 0)
            {
                return "-3";
            }
            left[uid]--;
            sent.Add(phone + "\t" + text);
            return "1";
        }
    }
}
