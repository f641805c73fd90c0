// Stand-in for SQL Server: the TDS 7.4 wire format (packets, PRELOGIN, LOGIN7, SQL batch, RPC,
// and the result tokens) as far as Mono's System.Data.SqlClient uses it.
using System.Net.Sockets;
using System.Text;

namespace SqlServerStub;

/// <summary>One request read from the client: packet type, status bits of its first packet, payload.</summary>
record TdsMessage(byte Type, byte Status, byte[] Data);

/// <summary>Reads TDS messages from a socket and writes response messages in packets.</summary>
class TdsStream
{
    public const byte Batch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, Login7 = 0x10, Prelogin = 0x12;
    readonly NetworkStream net;
    public int PacketSize = 4096;

    public TdsStream(NetworkStream net) => this.net = net;

    void ReadExact(byte[] buf, int count)
    {
        for (int n = 0; n < count;)
        {
            int r = net.Read(buf, n, count - n);
            if (r <= 0) throw new EndOfStreamException();
            n += r;
        }
    }

    /// <summary>Reads packets up to the one with the end-of-message bit; null when the client closed.</summary>
    public TdsMessage Read()
    {
        var head = new byte[8];
        var body = new MemoryStream();
        byte type = 0, status = 0;
        bool first = true;
        try
        {
            while (true)
            {
                ReadExact(head, 8);
                int len = head[2] << 8 | head[3];
                var part = new byte[len - 8];
                ReadExact(part, part.Length);
                body.Write(part);
                if (first) { type = head[0]; status = head[1]; first = false; }
                if ((head[1] & 0x01) != 0) break;
            }
        }
        catch (Exception e) when (e is EndOfStreamException || e is IOException) { return null; }
        return new TdsMessage(type, status, body.ToArray());
    }

    public void Write(byte type, byte[] data)
    {
        int max = PacketSize - 8, pos = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - pos);
            var pkt = new byte[n + 8];
            pkt[0] = type;
            pkt[1] = (byte)(pos + n >= data.Length ? 1 : 0);
            pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8);
            // Bytes 4 and 5 (the SPID) and byte 7 stay zero in every packet written here, whereas
            // a real server puts the session's process id into the SPID of its response packets.
            pkt[6] = id++;
            Array.Copy(data, pos, pkt, 8, n);
            net.Write(pkt);
            pos += n;
        } while (pos < data.Length);
        net.Flush();
    }
}

/// <summary>The LOGIN7 fields the stand-in uses.</summary>
record Login(string User, string Password, string Database, int PacketSize, bool Extension);

/// <summary>One RPC parameter: name (with @) and value as string, long, double, byte[] or null.</summary>
record RpcParam(string Name, object Value);

static class TdsParse
{
    static ushort U16(byte[] d, int o) => (ushort)(d[o] | d[o + 1] << 8);

    public static Login Login(byte[] d)
    {
        string Field(int at, bool password = false)
        {
            int off = U16(d, at), len = U16(d, at + 2) * 2;
            var b = new byte[len];
            Array.Copy(d, off, b, 0, len);
            if (password)
                for (int i = 0; i < len; i++) { int x = b[i] ^ 0xA5; b[i] = (byte)((x << 4 | x >> 4) & 0xFF); }
            return Encoding.Unicode.GetString(b);
        }
        int packet = BitConverter.ToInt32(d, 8);
        bool ext = (d[27] & 0x10) != 0;
        return new Login(Field(40), Field(44, true), Field(68), packet, ext);
    }

    /// <summary>Skips ALL_HEADERS at the start of a batch or RPC payload.</summary>
    static int SkipHeaders(byte[] d) => d.Length >= 4 ? BitConverter.ToInt32(d, 0) : 0;

    public static string Batch(byte[] d)
    {
        int o = SkipHeaders(d);
        return Encoding.Unicode.GetString(d, o, d.Length - o);
    }

    /// <summary>Parses an RPC request: the procedure (name or id) and its parameters.</summary>
    public static (string Proc, List<RpcParam> Params) Rpc(byte[] d)
    {
        int o = SkipHeaders(d);
        string proc;
        int nameLen = U16(d, o); o += 2;
        // Only procedure id 10 gets a name. A real server also runs the other well-known procedure
        // ids, such as sp_prepare and sp_execute. Here those come out as proc# followed by the
        // number.
        if (nameLen == 0xFFFF) { proc = U16(d, o) == 10 ? "sp_executesql" : "proc#" + U16(d, o); o += 2; }
        else { proc = Encoding.Unicode.GetString(d, o, nameLen * 2); o += nameLen * 2; }
        o += 2; // option flags
        var ps = new List<RpcParam>();
        while (o < d.Length && d[o] != 0xFF && d[o] != 0x80)
        {
            int n = d[o++];
            string name = Encoding.Unicode.GetString(d, o, n * 2); o += n * 2;
            o++; // status flags
            ps.Add(new RpcParam(name, ReadValue(d, ref o)));
        }
        return (proc, ps);
    }

    static byte[] Plp(byte[] d, ref int o)
    {
        ulong total = BitConverter.ToUInt64(d, o); o += 8;
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true)
        {
            int chunk = BitConverter.ToInt32(d, o); o += 4;
            if (chunk == 0) break;
            ms.Write(d, o, chunk); o += chunk;
        }
        return ms.ToArray();
    }

    static byte[] Take(byte[] d, ref int o, int n)
    {
        var b = new byte[n];
        Array.Copy(d, o, b, 0, n); o += n;
        return b;
    }

    /// <summary>Reads TYPE_INFO and the value that follows it.</summary>
    static object ReadValue(byte[] d, ref int o)
    {
        byte t = d[o++];
        switch (t)
        {
            case 0x1F: return null; // NULL type
            case 0x30: return (long)d[o++]; // INT1
            case 0x32: return (long)d[o++]; // BIT
            case 0x34: { long v = BitConverter.ToInt16(d, o); o += 2; return v; }
            case 0x38: { long v = BitConverter.ToInt32(d, o); o += 4; return v; }
            case 0x7F: { long v = BitConverter.ToInt64(d, o); o += 8; return v; }
            case 0x3B: { double v = BitConverter.ToSingle(d, o); o += 4; return v; }
            case 0x3E: { double v = BitConverter.ToDouble(d, o); o += 8; return v; }
            case 0x3D: { var v = DateTimeValue(d, o, 8); o += 8; return v; }
            case 0x3A: { var v = DateTimeValue(d, o, 4); o += 4; return v; }
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: // INTN BITN FLTN DATETIMN MONEYN
            {
                o++; // max length
                int len = d[o++];
                if (len == 0) return null;
                var b = Take(d, ref o, len);
                if (t == 0x26 || t == 0x68)
                    return len switch { 1 => (long)b[0], 2 => (long)BitConverter.ToInt16(b), 4 => (long)BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) };
                if (t == 0x6D) return len == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
                if (t == 0x6F) return DateTimeValue(b, 0, len);
                long m = len == 4 ? BitConverter.ToInt32(b) : (long)BitConverter.ToUInt32(b, 4) | (long)BitConverter.ToInt32(b, 0) << 32;
                return m / 10000.0;
            }
            case 0x6A: case 0x6C: // DECIMALN NUMERICN
            {
                o++; o++; // max length, precision
                int scale = d[o++];
                int len = d[o++];
                if (len == 0) return null;
                var b = Take(d, ref o, len);
                var mag = new System.Numerics.BigInteger(b.AsSpan(1), isUnsigned: true);
                double v = (double)mag / Math.Pow(10, scale);
                return b[0] == 0 ? -v : v;
            }
            case 0x24: // GUID
            {
                o++;
                int len = d[o++];
                return len == 0 ? null : new Guid(Take(d, ref o, len)).ToString();
            }
            case 0x28: // DATEN
            {
                int len = d[o++];
                if (len == 0) return null;
                int days = d[o] | d[o + 1] << 8 | d[o + 2] << 16; o += 3;
                return new DateTime(1, 1, 1).AddDays(days).ToString("yyyy-MM-dd");
            }
            case 0x29: case 0x2A: case 0x2B: // TIMEN DATETIME2N DATETIMEOFFSETN
            {
                int scale = d[o++];
                int len = d[o++];
                if (len == 0) return null;
                var b = Take(d, ref o, len);
                int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                long ticks = 0;
                for (int i = tl - 1; i >= 0; i--) ticks = ticks << 8 | b[i];
                ticks *= (long)Math.Pow(10, 7 - scale);
                if (t == 0x29) return TimeSpan.FromTicks(ticks).ToString();
                int days = b[tl] | b[tl + 1] << 8 | b[tl + 2] << 16;
                return new DateTime(1, 1, 1).AddDays(days).AddTicks(ticks).ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD: // N/VARCHAR, N/CHAR, VARBINARY, BINARY
            {
                int max = U16(d, o); o += 2;
                bool text = t != 0xA5 && t != 0xAD;
                if (text) o += 5; // collation
                byte[] b;
                if (max == 0xFFFF) b = Plp(d, ref o);
                else
                {
                    int len = U16(d, o); o += 2;
                    b = len == 0xFFFF ? null : Take(d, ref o, len);
                }
                if (b == null) return null;
                if (!text) return b;
                return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
            }
            case 0x63: case 0x23: case 0x22: // NTEXT TEXT IMAGE: long max length, collation, long length
            {
                o += 4;
                if (t != 0x22) o += 5;
                int len = BitConverter.ToInt32(d, o); o += 4;
                if (len == -1) return null;
                var b = Take(d, ref o, len);
                return t == 0x22 ? b : t == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
            }
            // Parameter types not listed here, such as XML or user-defined types, throw in this
            // stub, whereas a real server accepts them as RPC parameters.
            default: throw new NotSupportedException($"parameter type 0x{t:X2} is not supported");
        }
    }

    static string DateTimeValue(byte[] b, int o, int len)
    {
        DateTime v = len == 4
            ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, o)).AddMinutes(BitConverter.ToUInt16(b, o + 2))
            : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, o)).AddMilliseconds(BitConverter.ToUInt32(b, o + 4) * 10 / 3.0);
        return v.ToString("yyyy-MM-dd HH:mm:ss.fff");
    }
}

/// <summary>Kinds of result column the stand-in sends.</summary>
enum ColType { Int, BigInt, Float, NVarChar, NVarCharMax, VarBinaryMax }

/// <summary>Builds the token stream of one response message.</summary>
class TdsWriter
{
    public const ushort DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10, DoneAttn = 0x20;
    // Latin1_General / SQL_Latin1_General_CP1_CI_AS, code page 1252.
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly MemoryStream ms = new();

    public byte[] ToArray() => ms.ToArray();
    public bool Empty => ms.Length == 0;

    void B(byte v) => ms.WriteByte(v);
    void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
    void I32(int v) => ms.Write(BitConverter.GetBytes(v));
    void I64(long v) => ms.Write(BitConverter.GetBytes(v));
    void BVarChar(string s) { B((byte)s.Length); ms.Write(Encoding.Unicode.GetBytes(s)); }
    void UsVarChar(string s) { U16(s.Length); ms.Write(Encoding.Unicode.GetBytes(s)); }

    public void Prelogin()
    {
        // Options: VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS; then data.
        byte[][] values = { new byte[] { 16, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
        int off = values.Length * 5 + 1;
        for (int i = 0; i < values.Length; i++)
        {
            B((byte)i); B((byte)(off >> 8)); B((byte)off); B((byte)(values[i].Length >> 8)); B((byte)values[i].Length);
            off += values[i].Length;
        }
        B(0xFF);
        foreach (var v in values) ms.Write(v);
    }

    void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        B(0xE3); U16(3 + newValue.Length + oldValue.Length);
        B(type); B((byte)newValue.Length); ms.Write(newValue); B((byte)oldValue.Length); ms.Write(oldValue);
    }

    void EnvChange(byte type, string newValue, string oldValue)
    {
        B(0xE3); U16(3 + 2 * (newValue.Length + oldValue.Length));
        B(type); BVarChar(newValue); BVarChar(oldValue);
    }

    public void LoginAck(string database, int packetSize, bool featureAck)
    {
        // Whatever the login asked for, the previous database is always reported as master and the
        // previous packet size as 4096, and the language and collation are fixed. A real server
        // reports its actual previous values and the database's own collation.
        EnvChange(1, database, "master");
        EnvChange(7, Collation, Array.Empty<byte>());
        EnvChange(2, "us_english", "");
        EnvChange(4, packetSize.ToString(), "4096");
        const string prog = "Microsoft SQL Server";
        B(0xAD); U16(1 + 4 + 1 + prog.Length * 2 + 4);
        B(1); B(0x74); B(0); B(0); B(4);
        BVarChar(prog);
        B(16); B(0); B(0x07); B(0xD0);
        // FEATUREEXTACK carries only its terminator, so no requested feature is acknowledged; a
        // real server acknowledges the requested features it supports.
        if (featureAck) { B(0xAE); B(0xFF); }
    }

    public void ResetAck() => EnvChange(18, Array.Empty<byte>(), Array.Empty<byte>());

    public void Error(int number, byte cls, string message, byte state = 1)
    {
        // The server name is fixed, the procedure name is always empty and the line number is
        // always 1, whereas a real server reports its own name and the line of the failing
        // statement.
        const string server = "SQLSTUB";
        B(0xAA); U16(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4);
        I32(number); B(state); B(cls); UsVarChar(message); BVarChar(server); BVarChar(""); I32(1);
    }

    public void Done(ushort status, long rows, byte token = 0xFD)
    {
        B(token); U16(status); U16(0); I64(rows);
    }

    public void ReturnStatus(int v) { B(0x79); I32(v); }

    public void ColMetadata(IList<(string Name, ColType Type)> cols)
    {
        B(0x81); U16(cols.Count);
        foreach (var (name, type) in cols)
        {
            I32(0); U16(0x0001); // user type, flags: nullable
            switch (type)
            {
                case ColType.Int: B(0x26); B(4); break;
                case ColType.BigInt: B(0x26); B(8); break;
                case ColType.Float: B(0x6D); B(8); break;
                case ColType.NVarChar: B(0xE7); U16(8000); ms.Write(Collation); break;
                case ColType.NVarCharMax: B(0xE7); U16(0xFFFF); ms.Write(Collation); break;
                case ColType.VarBinaryMax: B(0xA5); U16(0xFFFF); break;
            }
            BVarChar(name);
        }
    }

    void PlpValue(byte[] b)
    {
        if (b == null) { I64(-1); return; }
        I64(b.Length);
        if (b.Length > 0) { I32(b.Length); ms.Write(b); }
        I32(0);
    }

    /// <summary>Writes one ROW; each value already converted to the column's .NET type or null.</summary>
    public void Row(IList<(string Name, ColType Type)> cols, object[] values)
    {
        B(0xD1);
        for (int i = 0; i < cols.Count; i++)
        {
            var v = values[i];
            switch (cols[i].Type)
            {
                case ColType.Int: if (v == null) B(0); else { B(4); I32((int)(long)v); } break;
                case ColType.BigInt: if (v == null) B(0); else { B(8); I64((long)v); } break;
                case ColType.Float: if (v == null) B(0); else { B(8); ms.Write(BitConverter.GetBytes((double)v)); } break;
                case ColType.NVarChar:
                    if (v == null) U16(0xFFFF);
                    else { var b = Encoding.Unicode.GetBytes((string)v); U16(b.Length); ms.Write(b); }
                    break;
                case ColType.NVarCharMax: PlpValue(v == null ? null : Encoding.Unicode.GetBytes((string)v)); break;
                case ColType.VarBinaryMax: PlpValue((byte[])v); break;
            }
        }
    }
}
