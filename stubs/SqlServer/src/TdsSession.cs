// Stand-in for Microsoft SQL Server, used to run this back end and its tests on a machine without
// SQL Server. Not product code. This file: one client connection: TDS packets, PRELOGIN, LOGIN7,
// SQL batches, RPC calls (sp_executesql and stored procedures) and transaction manager requests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    public sealed class TdsSession
    {
        const int SqlBatch = 1, Rpc = 3, Reply = 4, Attention = 6, TransactionManager = 14, Login7 = 16, PreLogin = 18;

        readonly TcpClient client;
        readonly Stream stream;
        readonly Settings settings;
        readonly int spid;
        int packetSize = 4096;
        SqlRunner runner;
        string loginCatalog;

        public TdsSession(TcpClient client, Settings settings, int spid)
        {
            this.client = client;
            this.settings = settings;
            this.spid = spid;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte[] message = ReadMessage(out int type, out int status);
                    if (message == null) break;
                    Handle(type, status, message);
                }
            }
            catch (IOException)
            {
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("session " + spid + ": " + e);
            }
            finally
            {
                if (runner != null) runner.Dispose();
                client.Close();
            }
        }

        void Handle(int type, int status, byte[] data)
        {
            var reply = new TdsReply();
            if (type == PreLogin)
            {
                // The client's PRELOGIN options are not read. The stub always answers that
                // encryption is not supported and MARS is off, whereas SQL Server negotiates these
                // with the client, including TLS.
                Send(PreLoginReply());
                return;
            }
            if (type == Login7)
            {
                HandleLogin(data, reply);
            }
            else if (type == Attention)
            {
                // Attention is only acknowledged. Each request is answered in full before the next
                // message is read, so there is no running batch to cancel, as SQL Server would.
                reply.Done(0xFD, TdsReply.DoneAttention, 0, 0);
            }
            else if (runner == null)
            {
                reply.Error(18456, "Login required before this request.");
                reply.FinishBatch();
            }
            else
            {
                try
                {
                    HandleRequest(type, status, data, reply);
                }
                catch (Exception e) when (!(e is IOException))
                {
                    reply = new TdsReply();
                    reply.Error(50000, "SQL Server stand-in: " + e.Message);
                    reply.FinishBatch();
                }
            }
            Send(reply.ToArray());
        }

        void HandleRequest(int type, int status, byte[] data, TdsReply reply)
        {
            // Either reset bit rolls back every open transaction here. SQL Server keeps the
            // transaction when the request asks for a reset that skips it (0x10).
            if ((status & 0x18) != 0) ResetConnection(reply);
            var r = new Reader(data);
            // ALL_HEADERS, including any transaction descriptor, is skipped unread. SQL Server
            // uses it to tie the request to the client's transaction.
            r.SkipAllHeaders();
            if (type == SqlBatch)
            {
                runner.Run(r.Text(data.Length - r.Pos), null, reply, 0xFD);
                runner.TakeReturnValue();
                reply.FinishBatch();
            }
            else if (type == Rpc)
            {
                HandleRpc(r, reply);
            }
            else if (type == TransactionManager)
            {
                HandleTransaction(r, reply);
            }
            else
            {
                reply.Error(50000, "The stand-in does not handle TDS packet type " + type + ".");
                reply.FinishBatch();
            }
        }

        byte[] PreLoginReply()
        {
            // VERSION (6 bytes), ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT = 0, MARS = 0, terminator.
            var options = new List<byte[]>
            {
                new byte[] { 14, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 }
            };
            byte[] tokens = { 0, 1, 2, 4 };
            var ms = new MemoryStream();
            int offset = tokens.Length * 5 + 1;
            for (int i = 0; i < tokens.Length; i++)
            {
                ms.WriteByte(tokens[i]);
                ms.WriteByte((byte)(offset >> 8)); ms.WriteByte((byte)offset);
                ms.WriteByte(0); ms.WriteByte((byte)options[i].Length);
                offset += options[i].Length;
            }
            ms.WriteByte(0xFF);
            foreach (byte[] o in options) ms.Write(o, 0, o.Length);
            return ms.ToArray();
        }

        /// <summary>
        /// The user name and password in LOGIN7 are never checked here, so any login opens the
        /// database. SQL Server authenticates the login and refuses bad credentials with error
        /// 18456.
        /// </summary>
        void HandleLogin(byte[] data, TdsReply reply)
        {
            var r = new Reader(data);
            int requested = BitConverter.ToInt32(data, 8);
            if (requested >= 512 && requested <= 32767) packetSize = requested;
            string catalog = r.LoginField(68);
            if (string.IsNullOrEmpty(catalog)) catalog = "master";
            try
            {
                runner = new SqlRunner(settings.DataFolder, catalog, spid);
            }
            catch (Exception e)
            {
                reply.Error(4060, "Cannot open database \"" + catalog + "\" requested by the login. " + e.Message);
                reply.FinishBatch();
                return;
            }
            loginCatalog = runner.Catalog;
            reply.EnvChange(1, runner.Catalog, "master");
            reply.EnvChangeBytes(7, TdsReply.Collation, new byte[0]);
            reply.EnvChange(2, "us_english", "");
            reply.LoginAck("Microsoft SQL Server");
            string size = packetSize.ToString(CultureInfo.InvariantCulture);
            reply.EnvChange(4, size, size);
            reply.Done(0xFD, 0, 0, 0);
        }

        void ResetConnection(TdsReply reply)
        {
            runner.RollbackAll(reply);
            if (!string.Equals(runner.Catalog, loginCatalog, StringComparison.OrdinalIgnoreCase))
                runner.Use(loginCatalog, reply);
            reply.EnvChangeBytes(18, new byte[0], new byte[0]);
        }

        void HandleRpc(Reader r, TdsReply reply)
        {
            while (r.Pos < r.Length)
            {
                string name;
                int nameLength = r.UShort();
                if (nameLength == 0xFFFF)
                {
                    int id = r.UShort();
                    // Only procedure id 10 is mapped to a name. SQL Server also runs other ids by
                    // number, such as sp_prepare and sp_execute.
                    name = id == 10 ? "sp_executesql" : "#" + id;
                }
                else name = r.Chars(nameLength);
                r.UShort(); // option flags
                var args = new List<KeyValuePair<string, object>>();
                while (r.Pos < r.Length && r.Peek() != 0xFF && r.Peek() != 0x80 && r.Peek() != 0xFE)
                {
                    string paramName = r.Chars(r.Byte());
                    // Parameter status flags are dropped, so output parameters get no RETURNVALUE
                    // token back, unlike SQL Server.
                    r.Byte(); // status flags
                    args.Add(new KeyValuePair<string, object>(paramName, r.ParamValue()));
                }
                bool last = r.Pos >= r.Length;
                if (!last) r.Byte();
                var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) ||
                    name.Equals("sys.sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    for (int i = 2; i < args.Count; i++) parameters[args[i].Key] = args[i].Value;
                    string sql = args.Count > 0 ? args[0].Value as string : null;
                    runner.Run(sql ?? "", parameters, reply, 0xFF);
                }
                else
                {
                    foreach (var a in args) parameters[a.Key] = a.Value;
                    runner.RunProcedure(name, parameters, reply);
                }
                int status = runner.TakeReturnValue();
                reply.ReturnStatus(reply.HasError ? -6 : status);
                reply.Done(0xFE, (reply.HasError ? TdsReply.DoneError : 0) | (last ? 0 : TdsReply.DoneMore), 0, 0);
                reply.HasError = false;
            }
        }

        void HandleTransaction(Reader r, TdsReply reply)
        {
            int request = r.UShort();
            // Only begin, commit and rollback requests are served. Others, such as save points or
            // distributed enlistment, get an error where SQL Server would carry them out.
            if (request == 5) runner.BeginTransaction(reply);
            else if (request == 7) runner.Commit(reply);
            else if (request == 8) runner.RollbackAll(reply);
            else reply.Error(50000, "The stand-in does not handle transaction manager request " + request + ".");
            reply.FinishBatch();
        }

        byte[] ReadMessage(out int type, out int status)
        {
            type = 0;
            status = 0;
            var message = new MemoryStream();
            var header = new byte[8];
            bool first = true;
            while (true)
            {
                if (!ReadExactly(header, 8)) return null;
                if (first) { type = header[0]; status = header[1]; first = false; }
                int length = (header[2] << 8) | header[3];
                var body = new byte[Math.Max(0, length - 8)];
                if (!ReadExactly(body, body.Length)) return null;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return message.ToArray();
            }
        }

        bool ReadExactly(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        void Send(byte[] data)
        {
            int chunk = packetSize - 8;
            int offset = 0;
            byte packetId = 1;
            do
            {
                int n = Math.Min(chunk, data.Length - offset);
                bool last = offset + n >= data.Length;
                var packet = new byte[n + 8];
                packet[0] = Reply;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[4] = (byte)(spid >> 8);
                packet[5] = (byte)spid;
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < data.Length);
            stream.Flush();
        }

        /// <summary>Reads the parts of a request message.</summary>
        sealed class Reader
        {
            readonly byte[] data;
            public int Pos;
            public Reader(byte[] data) { this.data = data; }
            public int Length { get { return data.Length; } }
            public int Peek() { return data[Pos]; }
            public int Byte() { return data[Pos++]; }
            public int UShort() { Pos += 2; return data[Pos - 2] | (data[Pos - 1] << 8); }
            public int Int() { Pos += 4; return BitConverter.ToInt32(data, Pos - 4); }
            public long Long() { Pos += 8; return BitConverter.ToInt64(data, Pos - 8); }
            public byte[] Bytes(int n) { var b = new byte[n]; Buffer.BlockCopy(data, Pos, b, 0, n); Pos += n; return b; }
            public string Chars(int n) { return Text(n * 2); }
            public string Text(int byteCount) { string s = Encoding.Unicode.GetString(data, Pos, byteCount); Pos += byteCount; return s; }

            /// <summary>LOGIN7: a field given by its (offset, length in characters) pair.</summary>
            public string LoginField(int at)
            {
                int offset = data[at] | (data[at + 1] << 8);
                int length = data[at + 2] | (data[at + 3] << 8);
                return Encoding.Unicode.GetString(data, offset, length * 2);
            }

            public void SkipAllHeaders()
            {
                if (data.Length < 4) return;
                int total = BitConverter.ToInt32(data, 0);
                if (total >= 4 && total <= data.Length) Pos = total;
            }

            /// <summary>TYPE_INFO and value of an RPC parameter, as a value SQLite can bind.</summary>
            public object ParamValue()
            {
                int type = Byte();
                switch (type)
                {
                    case 0x1F: return null;
                    case 0x30: return Fixed(type, 1);
                    case 0x32: return Fixed(type, 1);
                    case 0x34: return Fixed(type, 2);
                    case 0x38: case 0x3B: case 0x3A: case 0x7A: return Fixed(type, 4);
                    case 0x7F: case 0x3E: case 0x3D: case 0x3C: return Fixed(type, 8);
                    case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24:
                        Byte();
                        int n = Byte();
                        return n == 0 ? null : Fixed(type, n);
                    case 0x6A: case 0x6C:
                        Byte(); Byte();
                        int scale = Byte();
                        int len = Byte();
                        if (len == 0) return null;
                        bool positive = Byte() == 1;
                        byte[] m = Bytes(len - 1);
                        Array.Resize(ref m, 16);
                        var d = new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), !positive, (byte)scale);
                        // Decimal and numeric parameters are passed on as double, so digits beyond
                        // double precision are lost. SQL Server keeps the exact value.
                        return (double)d;
                    case 0x28:
                        return Byte() == 0 ? null : DateText(new DateTime(1, 1, 1).AddDays(Int24()), false);
                    case 0x29: case 0x2A: case 0x2B:
                    {
                        int timeScale = Byte();
                        int total = Byte();
                        if (total == 0) return null;
                        int timeLength = timeScale <= 2 ? 3 : timeScale <= 4 ? 4 : 5;
                        byte[] t = Bytes(timeLength);
                        Array.Resize(ref t, 8);
                        long ticks = BitConverter.ToInt64(t, 0);
                        for (int i = timeScale; i < 7; i++) ticks *= 10;
                        if (type == 0x29) return new DateTime(ticks).ToString("HH:mm:ss.fffffff", CultureInfo.InvariantCulture);
                        var dt = new DateTime(1, 1, 1).AddDays(Int24()).AddTicks(ticks);
                        if (type == 0x2B) Pos += 2;
                        return DateText(dt, true);
                    }
                    case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                    {
                        int max = UShort();
                        byte[] collation = type == 0xA5 || type == 0xAD ? null : Bytes(5);
                        byte[] b;
                        if (max == 0xFFFF) b = Plp();
                        else { int l = UShort(); b = l == 0xFFFF ? null : Bytes(l); }
                        return Decode(type, b, collation);
                    }
                    case 0x23: case 0x63: case 0x22:
                    {
                        Int();
                        byte[] collation = type == 0x22 ? null : Bytes(5);
                        int l = Int();
                        return Decode(type, l < 0 ? null : Bytes(l), collation);
                    }
                    default:
                        throw new NotSupportedException("parameter of TDS type 0x" + type.ToString("X2"));
                }
            }

            int Int24() { Pos += 3; return data[Pos - 3] | (data[Pos - 2] << 8) | (data[Pos - 1] << 16); }

            byte[] Plp()
            {
                long total = Long();
                if (total == -1) return null;
                var ms = new MemoryStream();
                for (int n = Int(); n != 0; n = Int()) ms.Write(Bytes(n), 0, n);
                return ms.ToArray();
            }

            object Fixed(int type, int n)
            {
                byte[] b = Bytes(n);
                switch (type)
                {
                    case 0x32: case 0x68: return b[0] != 0 ? 1L : 0L;
                    case 0x3B: case 0x3E: case 0x6D: return n == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                    case 0x24: return new Guid(b).ToString().ToUpperInvariant();
                    case 0x3C: case 0x7A: case 0x6E:
                        long money = n == 4 ? BitConverter.ToInt32(b, 0) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4);
                        return money / 10000.0;
                    case 0x3A: case 0x3D: case 0x6F:
                        DateTime d = n == 4
                            ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
                            : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0)));
                        return DateText(d, true);
                    default:
                        long v = n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b, 0) : n == 4 ? BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);
                        return v;
                }
            }

            static string DateText(DateTime d, bool withTime)
            {
                if (!withTime) return d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                d = new DateTime(d.Ticks - d.Ticks % TimeSpan.TicksPerMillisecond);
                return d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            }

            static object Decode(int type, byte[] b, byte[] collation)
            {
                if (b == null) return null;
                if (type == 0xE7 || type == 0xEF || type == 0x63) return Encoding.Unicode.GetString(b);
                if (collation == null) return b;
                int lcid = collation[0] | (collation[1] << 8) | ((collation[2] & 0x0F) << 16);
                int codePage = 1252;
                try
                {
                    if (collation[4] == 0) codePage = CultureInfo.GetCultureInfo(lcid).TextInfo.ANSICodePage;
                }
                catch (ArgumentException)
                {
                }
                return Encoding.GetEncoding(codePage).GetString(b);
            }
        }
    }
}
