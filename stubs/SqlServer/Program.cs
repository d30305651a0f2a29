// Stand-in for Microsoft SQL Server (can't run here), for ClassLibraryCommon.ClassDatabase's server
// helpers and ClassLibraryUserInfo.ClassUserInfo.IsValidUser, which reach it through
// System.Data.SqlClient. It listens on 127.0.0.1 and the port given on the command line and speaks
// the part of TDS 7.4 that Mono's SqlClient uses: pre-login (no encryption), a SQL login (any user
// and password), SQL batches, RPC sp_executesql with typed parameters, transaction manager requests
// (begin, commit, rollback). Answers are result sets (int, float, decimal, datetime, nvarchar(max)
// columns), row counts and errors (severity 16, so the client throws SqlException).
// The statements run on SQLite (Database.cs), in the file given as second argument.
// Usage: mono SqlServer.exe PORT [DATABASE-FILE]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            string file = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "SqlServer-" + port + ".sqlite");
            // The SQLite file is deleted at every start, so tables and rows last only while this
            // process runs, unlike a SQL Server database; all sessions of one run share the file.
            File.Delete(file);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            while (true)
            {
                Session session = new Session(listener.AcceptTcpClient(), new Database(file));
                Thread thread = new Thread(session.Run);
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }

    /// <summary>One client connection: reads TDS messages and answers them.</summary>
    public class Session
    {
        // Latin1_General_CI_AS, sent as the server collation and with every nvarchar column.
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static long lastTransaction;

        private readonly TcpClient client;
        private readonly Stream stream;
        private readonly Database database;
        private byte[] transaction;
        private byte packetID;

        public Session(TcpClient client, Database database)
        {
            this.client = client;
            this.stream = client.GetStream();
            this.database = database;
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] message;
                while ((message = Receive(out type)) != null)
                {
                    BinaryReader r = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
                    MemoryStream answer = new MemoryStream();
                    BinaryWriter w = new BinaryWriter(answer, Encoding.Unicode);
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: Login(w); break;
                        case 0x01: SkipHeaders(r); Execute(w, Encoding.Unicode.GetString(message, (int)r.BaseStream.Position, message.Length - (int)r.BaseStream.Position), null, false); break;
                        case 0x03: SkipHeaders(r); Rpc(r, w); break;
                        case 0x0E: SkipHeaders(r); TransactionRequest(r, w); break;
                        // Any other message type, such as an attention (cancel) request, is
                        // answered with an error here, whereas SQL Server acknowledges an
                        // attention with a DONE token.
                        default: Error(w, 4002, "Unsupported TDS message type " + type); Done(w, 0xFD, 0x0002, 0); break;
                    }
                    Send(answer.ToArray());
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                database.Dispose();
                client.Close();
            }
        }

        // Reads the packets of one message; null when the client has gone.
        private byte[] Receive(out byte type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            while (true)
            {
                if (!ReadFully(header, 8))
                {
                    return null;
                }
                type = header[0];
                int length = (header[2] << 8 | header[3]) - 8;
                byte[] body = new byte[length];
                if (!ReadFully(body, length))
                {
                    return null;
                }
                message.Write(body, 0, length);
                if ((header[1] & 0x01) != 0)
                {
                    return message.ToArray();
                }
            }
        }

        private bool ReadFully(byte[] buffer, int count)
        {
            for (int read = 0, n; read < count; read += n)
            {
                if ((n = stream.Read(buffer, read, count - read)) <= 0)
                {
                    return false;
                }
            }
            return true;
        }

        // Sends a tabular result (type 4) in packets of at most 4096 bytes, the size agreed at login.
        private void Send(byte[] data)
        {
            int offset = 0;
            do
            {
                int length = Math.Min(4096 - 8, data.Length - offset);
                byte[] packet = new byte[length + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(offset + length == data.Length ? 0x01 : 0x00);
                packet[2] = (byte)((length + 8) >> 8);
                packet[3] = (byte)(length + 8);
                // Bytes 4 and 5 carry the session id; every session reports 51 here, unlike SQL
                // Server, which gives each connection its own.
                packet[5] = 51;
                packet[6] = ++packetID;
                Array.Copy(data, offset, packet, 8, length);
                stream.Write(packet, 0, packet.Length);
                offset += length;
            }
            while (offset < data.Length);
        }

        private static void SkipHeaders(BinaryReader r)
        {
            // ALL_HEADERS: its total length counts itself; the transaction descriptor in it is not needed,
            // since each session has its own SQLite connection.
            r.BaseStream.Position = r.ReadUInt32();
        }

        private static void PreLogin(BinaryWriter w)
        {
            // VERSION 15.0.2000, ENCRYPTION 2 (not supported), INSTOPT 0, THREADID empty, MARS 0.
            byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.Write((byte)i);
                WriteBigEndian(w, offset);
                WriteBigEndian(w, options[i].Length);
                offset += options[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (byte[] option in options)
            {
                w.Write(option);
            }
        }

        private static void Login(BinaryWriter w)
        {
            // Any login is accepted.
            EnvChange(w, 1, Unicode("master"), Unicode("master"));
            EnvChange(w, 7, Collation, new byte[0]);
            MemoryStream ack = new MemoryStream();
            BinaryWriter a = new BinaryWriter(ack, Encoding.Unicode);
            a.Write((byte)1);
            a.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarChar(a, "Microsoft SQL Server");
            a.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            w.Write((byte)0xAD);
            w.Write((ushort)ack.Length);
            w.Write(ack.ToArray());
            EnvChange(w, 4, Unicode("4096"), Unicode("4096"));
            Done(w, 0xFD, 0, 0);
        }

        private void Rpc(BinaryReader r, BinaryWriter w)
        {
            ushort nameLength = r.ReadUInt16();
            // Of the well-known procedure ids only 10 (sp_executesql) is recognised; any other id,
            // such as sp_prepare's, leaves the name empty and is answered with error 2812, while
            // SQL Server runs those procedures.
            string procedure = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "") : new string(r.ReadChars(nameLength));
            r.ReadUInt16();
            List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                string name = new string(r.ReadChars(r.ReadByte()));
                // The parameter status byte is read and dropped, so an output parameter is never
                // sent back, unlike SQL Server, which returns its value in a RETURNVALUE token.
                r.ReadByte();
                parameters.Add(new KeyValuePair<string, object>(name, ReadValue(r)));
            }
            if (procedure.ToLowerInvariant() != "sp_executesql" || parameters.Count < 1)
            {
                Error(w, 2812, "Could not find stored procedure '" + procedure + "'.");
                Done(w, 0xFE, 0x0002, 0);
                return;
            }
            // @stmt, @params (the declarations, not needed), then the parameters themselves.
            Execute(w, (string)parameters[0].Value, parameters.GetRange(Math.Min(2, parameters.Count), parameters.Count - Math.Min(2, parameters.Count)), true);
        }

        // Reads one typed parameter value, TYPE_INFO then value, as SqlClient sends a string (nvarchar, or
        // nvarchar(max) over 4000 characters), int/long, double, decimal or DateTime; DBNull for NULL.
        private static object ReadValue(BinaryReader r)
        {
            byte type = r.ReadByte();
            switch (type)
            {
                case 0x26: // INTN
                case 0x6D: // FLTN
                case 0x6F: // DATETIMN
                    {
                        r.ReadByte();
                        int length = r.ReadByte();
                        if (length == 0)
                        {
                            return DBNull.Value;
                        }
                        byte[] b = r.ReadBytes(length);
                        switch (type)
                        {
                            case 0x26: return length == 1 ? b[0] : length == 2 ? BitConverter.ToInt16(b, 0) : length == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
                            case 0x6D: return length == 4 ? BitConverter.ToSingle(b, 0) : (object)BitConverter.ToDouble(b, 0);
                            default: return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddTicks((BitConverter.ToUInt32(b, 4) * 10000000L + 150) / 300);
                        }
                    }
                case 0x6A: // DECIMALN
                case 0x6C: // NUMERICN
                    {
                        r.ReadByte();
                        r.ReadByte();
                        byte scale = r.ReadByte();
                        int length = r.ReadByte();
                        if (length == 0)
                        {
                            return DBNull.Value;
                        }
                        bool negative = r.ReadByte() == 0;
                        byte[] b = new byte[16];
                        r.Read(b, 0, length - 1);
                        return new decimal(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), negative, scale);
                    }
                case 0xE7: // NVARCHAR
                    {
                        ushort maximum = r.ReadUInt16();
                        r.ReadBytes(5);
                        if (maximum != 0xFFFF)
                        {
                            ushort length = r.ReadUInt16();
                            return length == 0xFFFF ? (object)DBNull.Value : Encoding.Unicode.GetString(r.ReadBytes(length));
                        }
                        // nvarchar(max): PLP chunks.
                        if (r.ReadUInt64() == ulong.MaxValue)
                        {
                            return DBNull.Value;
                        }
                        MemoryStream chunks = new MemoryStream();
                        for (int length; (length = r.ReadInt32()) != 0; )
                        {
                            chunks.Write(r.ReadBytes(length), 0, length);
                        }
                        return Encoding.Unicode.GetString(chunks.ToArray());
                    }
                default:
                    throw new NotSupportedException("Parameter type 0x" + type.ToString("X2") + " is not supported by the stand-in.");
            }
        }

        private void TransactionRequest(BinaryReader r, BinaryWriter w)
        {
            // Only the request type is read; the isolation level and transaction name that follow
            // a begin request are ignored, and any other request, such as a save point, is
            // answered with error 3902.
            ushort request = r.ReadUInt16();
            try
            {
                switch (request)
                {
                    case 5: // TM_BEGIN_XACT
                        database.Run("BEGIN", null);
                        transaction = BitConverter.GetBytes(Interlocked.Increment(ref lastTransaction));
                        EnvChange(w, 8, transaction, new byte[0]);
                        break;
                    case 7: // TM_COMMIT_XACT
                    case 8: // TM_ROLLBACK_XACT
                        database.Run(request == 7 ? "COMMIT" : "ROLLBACK", null);
                        EnvChange(w, (byte)(request == 7 ? 9 : 10), new byte[0], transaction ?? new byte[8]);
                        transaction = null;
                        break;
                    default:
                        throw new NotSupportedException("Transaction request " + request + " is not supported by the stand-in.");
                }
                Done(w, 0xFD, 0, 0);
            }
            catch (Exception e)
            {
                Error(w, 3902, e.Message);
                Done(w, 0xFD, 0x0002, 0);
            }
        }

        // Runs a statement and writes its result sets and row count; an RPC ends with DONEPROC.
        private void Execute(BinaryWriter w, string sql, List<KeyValuePair<string, object>> parameters, bool rpc)
        {
            byte done = (byte)(rpc ? 0xFF : 0xFD);
            try
            {
                List<Result> results = database.Run(sql, parameters);
                foreach (Result result in results)
                {
                    if (result.Names != null)
                    {
                        WriteResult(w, result);
                    }
                    Done(w, done, (ushort)((result.Count >= 0 ? 0x0010 : 0) | (result == results[results.Count - 1] ? 0 : 0x0001)), Math.Max(result.Count, 0));
                }
            }
            catch (Exception e)
            {
                // Every failure of the statement is reported as error 50000 with SQLite's message,
                // whereas SQL Server reports its own number for each kind of error.
                Error(w, 50000, e.Message);
                Done(w, done, 0x0002, 0);
            }
            if (rpc)
            {
                // The RETURNSTATUS token always carries 0 here.
                w.Write((byte)0x79);
                w.Write(0);
                Done(w, 0xFE, 0, 0);
            }
        }

        private static void WriteResult(BinaryWriter w, Result result)
        {
            // COLMETADATA
            w.Write((byte)0x81);
            w.Write((ushort)result.Names.Length);
            for (int i = 0; i < result.Names.Length; i++)
            {
                // Every column is sent as nullable (flags 0x0001) with user type 0, whatever its
                // declaration, unlike SQL Server, which reports each column's real nullability.
                w.Write(0);
                w.Write((ushort)0x0001);
                switch (result.Kinds[i])
                {
                    case Kind.Int: w.Write((byte)0x26); w.Write(result.Sizes[i]); break;
                    case Kind.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                    // Decimal columns always carry precision 38, and string columns below are
                    // always nvarchar(max), where SQL Server sends the declared precision and
                    // length.
                    case Kind.Decimal: w.Write((byte)0x6A); w.Write((byte)17); w.Write((byte)38); w.Write(result.Sizes[i]); break;
                    case Kind.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                    default: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break;
                }
                BVarChar(w, result.Names[i]);
            }
            // ROW
            foreach (object[] row in result.Rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < row.Length; i++)
                {
                    object value = row[i];
                    Kind kind = result.Kinds[i];
                    if (value == null)
                    {
                        if (kind == Kind.String)
                        {
                            w.Write(ulong.MaxValue);
                        }
                        else
                        {
                            w.Write((byte)0);
                        }
                        continue;
                    }
                    switch (kind)
                    {
                        case Kind.Int:
                            w.Write(result.Sizes[i]);
                            if (result.Sizes[i] == 4) w.Write((int)(long)value); else w.Write((long)value);
                            break;
                        case Kind.Float: w.Write((byte)8); w.Write((double)value); break;
                        case Kind.Decimal:
                            {
                                // Sign byte, then the value times 10^scale as a 16-byte integer.
                                decimal scaled = Math.Abs(Math.Round((decimal)value, result.Sizes[i]));
                                for (int s = 0; s < result.Sizes[i]; s++) scaled *= 10;
                                int[] bits = decimal.GetBits(decimal.Truncate(scaled));
                                w.Write((byte)17);
                                w.Write((byte)((decimal)value < 0 ? 0 : 1));
                                w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                                break;
                            }
                        case Kind.DateTime:
                            {
                                DateTime time = (DateTime)value;
                                long ticks = (time.TimeOfDay.Ticks * 300 + 5000000) / 10000000;
                                w.Write((byte)8);
                                w.Write((int)(time.Date - new DateTime(1900, 1, 1)).TotalDays);
                                w.Write((uint)ticks);
                                break;
                            }
                        default:
                            {
                                // nvarchar(max) as PLP: total length, one chunk, terminator.
                                byte[] data = Encoding.Unicode.GetBytes((string)value);
                                w.Write((ulong)data.Length);
                                if (data.Length > 0)
                                {
                                    w.Write(data.Length);
                                    w.Write(data);
                                }
                                w.Write(0);
                                break;
                            }
                    }
                }
            }
        }

        private static void Done(BinaryWriter w, byte token, ushort status, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write((ushort)0);
            w.Write(count);
        }

        // ERROR token, severity 16: the client turns it into a SqlException.
        private static void Error(BinaryWriter w, int number, string message)
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter b = new BinaryWriter(body, Encoding.Unicode);
            b.Write(number);
            b.Write((byte)1);
            b.Write((byte)16);
            b.Write((ushort)message.Length);
            b.Write(Encoding.Unicode.GetBytes(message));
            // The server name is fixed, the procedure name empty and the line number always 1,
            // whatever statement failed.
            BVarChar(b, "SqlServer stand-in");
            BVarChar(b, "");
            b.Write(1);
            w.Write((byte)0xAA);
            w.Write((ushort)body.Length);
            w.Write(body.ToArray());
        }

        private static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
        {
            bool text = type == 1 || type == 4;
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + newValue.Length + oldValue.Length));
            w.Write(type);
            w.Write((byte)(text ? newValue.Length / 2 : newValue.Length));
            w.Write(newValue);
            w.Write((byte)(text ? oldValue.Length / 2 : oldValue.Length));
            w.Write(oldValue);
        }

        private static void BVarChar(BinaryWriter w, string text)
        {
            w.Write((byte)text.Length);
            w.Write(Encoding.Unicode.GetBytes(text));
        }

        private static byte[] Unicode(string text)
        {
            return Encoding.Unicode.GetBytes(text);
        }

        private static void WriteBigEndian(BinaryWriter w, int value)
        {
            w.Write((byte)(value >> 8));
            w.Write((byte)value);
        }
    }
}
