// SQL Server 替身：a stand-in for SQL Server (TDS server backed by SQLite), for trying and testing the program here.
// The TDS 7.4 side: PRELOGIN (no encryption), LOGIN7, SQL batch, RPC sp_executesql, ATTENTION.
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStub;

sealed class TdsSession(TcpClient client)
{
    // Chinese_PRC_CI_AS: LCID 0x0804, CI/kana/width-insensitive flags, sort id 0.
    static readonly byte[] Collation = [0x04, 0x08, 0xD0, 0x00, 0x00];
    const byte Batch = 0x01, Rpc = 0x03, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
    const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;

    readonly NetworkStream net = client.GetStream();
    int packetSize = 4096;
    Database db;

    // The logged-in connections, for master.dbo.sysprocesses: spid, database and the milliseconds its batches have taken
    static readonly ConcurrentDictionary<TdsSession, byte> open = new();
    static int lastSpid = 50;
    public static ICollection<TdsSession> All => open.Keys;
    public readonly int Spid = Interlocked.Increment(ref lastSpid);
    public string Database => db.Name;
    public long Cpu;

    public void Close() => client.Close();

    public void Run()
    {
        try
        {
            client.NoDelay = true;
            while (ReadMessage(out byte type, out byte[] msg))
            {
                if (type == PreLogin) Send(PreLoginReply());
                else if (type == Login7) { if (!Login(msg)) break; }
                else if (db == null) break;
                else if (type == Batch) Send(RunBatch(msg));
                else if (type == Rpc) Send(RunRpc(msg));
                else if (type == Attention) Send(Done(new Tokens(), 0xFD, DoneAttn, 0, 0));
                else Send(Fail(new Tokens(), 0xFD, new SqlFailure(50000, $"Request type {type} is not supported.")));
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine("connection error: " + e); }
        finally
        {
            open.TryRemove(this, out _);
            db?.Dispose();
            client.Close();
        }
    }

    // A message is one or more packets: 8-byte header (type, status, big-endian length, spid, id, window).
    bool ReadMessage(out byte type, out byte[] msg)
    {
        var body = new MemoryStream();
        var head = new byte[8];
        type = 0;
        msg = null;
        while (true)
        {
            if (!ReadFull(head)) return false;
            type = head[0];
            int len = (head[2] << 8) | head[3];
            if (len < 8) return false;
            var part = new byte[len - 8];
            if (!ReadFull(part)) return false;
            body.Write(part);
            if ((head[1] & 1) != 0) break;
        }
        msg = body.ToArray();
        return true;
    }

    bool ReadFull(byte[] buf)
    {
        for (int got = 0, n; got < buf.Length; got += n)
            if ((n = net.Read(buf, got, buf.Length - got)) == 0) return false;
        return true;
    }

    void Send(Tokens t)
    {
        byte[] data = t.ToArray();
        int max = packetSize - 8, id = 1;
        for (int off = 0; off < data.Length || off == 0; off += max)
        {
            int len = Math.Min(max, data.Length - off);
            bool last = off + len >= data.Length;
            var packet = new byte[len + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(last ? 1 : 0);
            packet[2] = (byte)((len + 8) >> 8);
            packet[3] = (byte)(len + 8);
            packet[6] = (byte)id++;
            Array.Copy(data, off, packet, 8, len);
            net.Write(packet);
            if (last) break;
        }
    }

    static Tokens PreLoginReply()
    {
        // Options: VERSION(6), ENCRYPTION(1) = ENCRYPT_NOT_SUP, INSTOPT(1) = 0, MARS(1) = 0; data starts after 4*5+1 bytes.
        var t = new Tokens();
        t.Bytes([0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF]);
        t.Bytes([16, 0, 0x0F, 0xA0, 0, 0, 0x02, 0x00, 0x00]);
        return t;
    }

    bool Login(byte[] m)
    {
        int U16(int at) => m[at] | (m[at + 1] << 8);
        string Field(int at) => Encoding.Unicode.GetString(m, U16(at), U16(at + 2) * 2);

        int asked = BitConverter.ToInt32(m, 8);
        packetSize = asked < 512 ? 4096 : Math.Min(asked, 32767);
        string user = Field(40), dbName = Field(68);
        // Password bytes are nibble-swapped and XORed with 0xA5.
        var pwd = new byte[U16(46) * 2];
        for (int i = 0; i < pwd.Length; i++)
        {
            int b = m[U16(44) + i] ^ 0xA5;
            pwd[i] = (byte)(((b << 4) | (b >> 4)) & 0xFF);
        }
        if (dbName == "") dbName = "master";

        var t = new Tokens();
        if (user != Program.User || Encoding.Unicode.GetString(pwd) != Program.Password)
            Send(Fail(t, 0xFD, new SqlFailure(18456, $"Login failed for user '{user}'.", 14)));
        else if (!Databases.Exists(dbName))
            Send(Fail(t, 0xFD, new SqlFailure(4060, $"Cannot open database \"{dbName}\" requested by the login. The login failed.", 11)));
        else
        {
            db = new Database(dbName);
            open[this] = 0;
            EnvChange(t, 1, t.BVarChar(dbName), t.BVarChar("master"));
            EnvChange(t, 7, [5, .. Collation], [0]);
            int at = t.Begin(0xAD);
            t.Byte(1);
            t.Bytes([0x74, 0x00, 0x00, 0x04]);   // TDS 7.4, big-endian
            t.Bytes(t.BVarChar("Microsoft SQL Server"));
            t.Bytes([16, 0, 0x0F, 0xA0]);        // server version 16.0.4000
            t.End(at);
            EnvChange(t, 4, t.BVarChar(packetSize.ToString()), t.BVarChar("4096"));
            Send(Done(t, 0xFD, 0, 0, 0));
            return true;
        }
        return false;
    }

    static void EnvChange(Tokens t, byte type, byte[] newValue, byte[] oldValue)
    {
        int at = t.Begin(0xE3);
        t.Byte(type);
        t.Bytes(newValue);
        t.Bytes(oldValue);
        t.End(at);
    }

    Tokens RunBatch(byte[] m)
    {
        int skip = BitConverter.ToInt32(m, 0);   // ALL_HEADERS
        string sql = Encoding.Unicode.GetString(m, skip, m.Length - skip);
        Program.Log("> " + OneLine(sql));
        return Execute(sql, [], 0xFD);
    }

    Tokens RunRpc(byte[] m)
    {
        var r = new Reader(m);
        r.Pos = BitConverter.ToInt32(m, 0);
        int nameLen = r.U16();
        string proc = nameLen != 0xFFFF ? r.Str(nameLen) : r.U16() is var id && id == 10 ? "sp_executesql" : $"procedure #{id}";
        r.U16();   // option flags
        var args = new List<(string Name, object Value)>();
        try
        {
            while (r.Pos < m.Length)
            {
                string name = r.Str(r.U8());
                r.U8();   // status flags
                args.Add((name, r.Value()));
            }
        }
        catch (SqlFailure f)
        {
            Program.Log("> exec " + proc);
            return Fail(new Tokens(), 0xFE, f);
        }
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || args.Count == 0 || args[0].Value is not string sql)
        {
            Program.Log("> exec " + proc + " " + string.Join(", ", args.Select(a => Show(a.Value))));
            return Fail(new Tokens(), 0xFE, new SqlFailure(2812, $"Could not find stored procedure '{proc}'."));
        }
        var ps = args.Skip(2).Select(a => (a.Name.StartsWith('@') ? a.Name : "@" + a.Name, a.Value)).ToList();
        Program.Log("> " + OneLine(sql) + (ps.Count > 0 ? "  -- " + string.Join(", ", ps.Select(p => p.Item1 + "=" + Show(p.Value))) : ""));
        return Execute(sql, ps, 0xFF);
    }

    // Runs the statements; each ends with DONE (batch) or DONEINPROC (RPC), then the final DONE / DONEPROC.
    Tokens Execute(string sql, List<(string, object)> ps, byte doneToken)
    {
        var t = new Tokens();
        byte finalToken = doneToken == 0xFF ? (byte)0xFE : (byte)0xFD;
        var statements = SqlText.Split(sql);
        var watch = Stopwatch.StartNew();
        db.Prepare(statements);
        try
        {
            for (int i = 0; i < statements.Count; i++)
            {
                var res = db.Run(statements[i], ps);
                if (res.Names != null) WriteRows(t, res);
                bool last = i == statements.Count - 1 && doneToken == 0xFD;
                ushort status = (ushort)((last ? 0 : DoneMore) | (res.Count >= 0 ? DoneCount : 0));
                Done(t, doneToken, status, res.CurCmd, Math.Max(res.Count, 0));
            }
        }
        catch (SqlFailure f)
        {
            return Fail(t, finalToken, f);
        }
        finally
        {
            db.DetachAll();
            Cpu += watch.ElapsedMilliseconds;
        }
        if (finalToken == 0xFE)
        {
            t.Byte(0x79);   // RETURNSTATUS 0
            t.Int(0);
            Done(t, 0xFE, 0, 0, 0);
        }
        else if (statements.Count == 0) Done(t, 0xFD, 0, 0, 0);
        return t;
    }

    static Tokens Fail(Tokens t, byte doneToken, SqlFailure f)
    {
        int at = t.Begin(0xAA);
        t.Int(f.Number);
        t.Byte(1);   // state
        t.Byte(f.Class);
        t.UShort((ushort)f.Message.Length);
        t.Bytes(Encoding.Unicode.GetBytes(f.Message));
        t.Bytes(t.BVarChar("SqlServer"));
        t.Bytes(t.BVarChar(""));
        t.Int(1);   // line number
        t.End(at);
        return Done(t, doneToken, DoneError, 0, 0);
    }

    static Tokens Done(Tokens t, byte token, ushort status, ushort curCmd, long count)
    {
        t.Byte(token);
        t.UShort(status);
        t.UShort(curCmd);
        t.Long(count);
        return t;
    }

    // COLMETADATA + ROWs. Kinds: i = INTN(8), f = FLTN(8), s = NVARCHAR(4000 or max), b = VARBINARY(8000 or max).
    static void WriteRows(Tokens t, Result res)
    {
        int n = res.Names.Length;
        var max = new bool[n];
        for (int c = 0; c < n; c++)
            max[c] = res.Rows.Any(row => row[c] is string s && s.Length > 4000 || row[c] is byte[] b && b.Length > 8000);
        t.Byte(0x81);
        t.UShort((ushort)n);
        for (int c = 0; c < n; c++)
        {
            t.Int(0);          // user type
            t.UShort(0x0001);  // nullable
            switch (res.Kinds[c])
            {
                case 'i': t.Bytes([0x26, 8]); break;
                case 'f': t.Bytes([0x6D, 8]); break;
                case 'b': t.Byte(0xA5); t.UShort(max[c] ? (ushort)0xFFFF : (ushort)8000); break;
                default: t.Byte(0xE7); t.UShort(max[c] ? (ushort)0xFFFF : (ushort)8000); t.Bytes(Collation); break;
            }
            string name = res.Names[c].Length > 128 ? res.Names[c][..128] : res.Names[c];
            t.Bytes(t.BVarChar(name));
        }
        foreach (var row in res.Rows)
        {
            t.Byte(0xD1);
            for (int c = 0; c < n; c++)
            {
                object v = row[c];
                char kind = res.Kinds[c];
                if (kind is 'i' or 'f')
                {
                    if (v == null) t.Byte(0);
                    else if (kind == 'i') { t.Byte(8); t.Long((long)v); }
                    else { t.Byte(8); t.Bytes(BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture))); }
                    continue;
                }
                byte[] data = v == null ? null : kind == 'b' ? (byte[])v : Encoding.Unicode.GetBytes((string)v);
                if (!max[c])
                {
                    t.UShort(data == null ? (ushort)0xFFFF : (ushort)data.Length);
                    if (data != null) t.Bytes(data);
                }
                else if (data == null) t.Long(-1);
                else
                {
                    // PLP: total length, one chunk, terminator.
                    t.Long(data.Length);
                    if (data.Length > 0)
                    {
                        t.Int(data.Length);
                        t.Bytes(data);
                    }
                    t.Int(0);
                }
            }
        }
    }

    static string OneLine(string s) => s.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');

    static string Show(object v) => v switch
    {
        null => "NULL",
        string s => "N'" + s.Replace("'", "''") + "'",
        byte[] b => "0x" + Convert.ToHexString(b),
        _ => Convert.ToString(v, CultureInfo.InvariantCulture),
    };
}

// Little-endian token buffer.
sealed class Tokens
{
    readonly MemoryStream ms = new();
    public void Byte(byte b) => ms.WriteByte(b);
    public void Bytes(byte[] b) => ms.Write(b);
    public void UShort(ushort v) => Bytes(BitConverter.GetBytes(v));
    public void Int(int v) => Bytes(BitConverter.GetBytes(v));
    public void Long(long v) => Bytes(BitConverter.GetBytes(v));
    public byte[] BVarChar(string s) => [(byte)s.Length, .. Encoding.Unicode.GetBytes(s)];
    public byte[] ToArray() => ms.ToArray();

    // Token with a 2-byte length that End() fills in.
    public int Begin(byte token)
    {
        Byte(token);
        UShort(0);
        return (int)ms.Position;
    }

    public void End(int at)
    {
        var buf = ms.GetBuffer();
        int len = (int)ms.Position - at;
        buf[at - 2] = (byte)len;
        buf[at - 1] = (byte)(len >> 8);
    }
}

// Reads RPC parameters: TYPE_INFO followed by the value.
sealed class Reader(byte[] m)
{
    public int Pos;
    public byte U8() => m[Pos++];
    public int U16() => U8() | (U8() << 8);
    public int I32() => U16() | (U16() << 16);
    public long I64() => (uint)I32() | ((long)I32() << 32);
    public byte[] Take(int n)
    {
        Pos += n;
        return m[(Pos - n)..Pos];
    }

    public string Str(int chars) => Encoding.Unicode.GetString(Take(chars * 2));

    public object Value()
    {
        byte type = U8();
        switch (type)
        {
            case 0x30: case 0x32: return (long)U8();
            case 0x34: return (long)(short)U16();
            case 0x38: return (long)I32();
            case 0x7F: return I64();
            case 0x3B: return (double)BitConverter.ToSingle(Take(4));
            case 0x3E: return BitConverter.ToDouble(Take(8));
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:   // INTN BITN FLTN MONEYN DATETIMN GUID
            {
                U8();
                int len = U8();
                if (len == 0) return null;
                if (type == 0x24) return new Guid(Take(16)).ToString();
                if (type == 0x6D) return len == 4 ? BitConverter.ToSingle(Take(4)) : BitConverter.ToDouble(Take(8));
                if (type == 0x6E) return (double)(len == 4 ? I32() : (I32() * (1L << 32) + (uint)I32())) / 10000;
                if (type == 0x6F)
                {
                    var dt = len == 4 ? new DateTime(1900, 1, 1).AddDays(U16()).AddMinutes(U16())
                        : new DateTime(1900, 1, 1).AddDays(I32()).AddMilliseconds(Math.Round((uint)I32() * 10 / 3.0));
                    return dt.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                }
                return len switch { 1 => (long)U8(), 2 => (long)(short)U16(), 4 => (long)I32(), _ => I64() };
            }
            case 0x6A: case 0x6C:   // DECIMALN / NUMERICN
            {
                U8();
                U8();
                int scale = U8(), len = U8();
                if (len == 0) return null;
                bool positive = U8() == 1;
                var v = (double)new BigInteger(Take(len - 1), isUnsigned: true) / Math.Pow(10, scale);
                return positive ? v : -v;
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:   // (n)varchar, (n)char, varbinary, binary
            {
                int max = U16();
                if (type is not (0xA5 or 0xAD)) Pos += 5;
                byte[] data = max == 0xFFFF ? Plp() : U16() is var n && n == 0xFFFF ? null : Take(n);
                return Decode(type, data);
            }
            case 0x63: case 0x23: case 0x22:   // ntext, text, image
            {
                I32();
                if (type != 0x22) Pos += 5;
                int n = I32();
                return Decode(type, n == -1 ? null : Take(n));
            }
            default: throw new SqlFailure(8016, $"Parameter type 0x{type:X2} is not supported by this stand-in.");
        }
    }

    byte[] Plp()
    {
        if (I64() == -1) return null;
        var data = new MemoryStream();
        for (int n; (n = I32()) != 0;) data.Write(Take(n));
        return data.ToArray();
    }

    static object Decode(byte type, byte[] data) => data == null ? null
        : type is 0xE7 or 0xEF or 0x63 ? Encoding.Unicode.GetString(data)
        : type is 0xA7 or 0xAF or 0x23 ? Encoding.Latin1.GetString(data)
        : data;
}

sealed class SqlFailure(int number, string message, byte cls = 16) : Exception(message)
{
    public int Number => number;
    public byte Class => cls;
}
