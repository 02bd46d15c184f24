// Stand-in for SQL Server (see Program.cs): the TDS 7.x protocol as System.Data.SqlClient speaks it:
// pre-login (no encryption), LOGIN7, SQL batches, RPC calls, typed results, output parameters, errors.
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

sealed class TdsWriter
{
    public readonly MemoryStream Ms = new();
    public void B(int v) => Ms.WriteByte((byte)v);
    public void U16(int v) { B(v); B(v >> 8); }
    public void I32(int v) { U16(v); U16(v >> 16); }
    public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
    public void Bytes(byte[] b) => Ms.Write(b);
    public void BVar(string s) { B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public void TypeInfo(SqlType t)
    {
        switch (t.Name)
        {
            case "tinyint": B(0x26); B(1); break;
            case "smallint": B(0x26); B(2); break;
            case "int": B(0x26); B(4); break;
            case "bigint": B(0x26); B(8); break;
            case "bit": B(0x68); B(1); break;
            case "decimal": case "numeric": B(0x6A); B(17); B(t.Prec == 0 ? 18 : t.Prec); B(t.Scale); break;
            // A real column also goes out as an 8-byte float here, where SQL Server sends real as
            // a 4-byte float.
            case "float": case "real": B(0x6D); B(8); break;
            default:
                // Any type whose IsDate holds goes out as the 8-byte datetime. Every other
                // non-binary type, varchar included, goes out as nvarchar(max) with UTF-16 text,
                // while SQL Server sends varchar as single-byte text and gives each column its
                // declared length.
                if (t.IsDate) { B(0x6F); B(8); }
                else if (t.IsBinary) { B(0xA5); U16(0xFFFF); }
                else { B(0xE7); U16(0xFFFF); Bytes(Collation); }
                break;
        }
    }

    public void Value(SqlType t, object v)
    {
        v = t.Coerce(v);
        switch (t.Name)
        {
            case "tinyint": if (v == null) B(0); else { B(1); B((byte)v); } return;
            case "smallint": if (v == null) B(0); else { B(2); U16((short)v); } return;
            case "int": if (v == null) B(0); else { B(4); I32((int)v); } return;
            case "bigint": if (v == null) B(0); else { B(8); I64((long)v); } return;
            case "bit": if (v == null) B(0); else { B(1); B((bool)v ? 1 : 0); } return;
            case "float": case "real": if (v == null) B(0); else { B(8); I64(BitConverter.DoubleToInt64Bits((double)v)); } return;
            case "decimal": case "numeric":
                if (v == null) { B(0); return; }
                {
                    var d = (decimal)v;
                    var m = BigInteger.Abs(new BigInteger(decimal.Round(d * Pow10(t.Scale))));
                    var bytes = new byte[16]; m.TryWriteBytes(bytes, out _, isUnsigned: true);
                    B(17); B(d < 0 ? 0 : 1); Bytes(bytes);
                }
                return;
        }
        if (t.IsDate)
        {
            if (v == null) { B(0); return; }
            var dt = (DateTime)v; var baseDate = new DateTime(1900, 1, 1);
            B(8); I32((int)(dt.Date - baseDate).TotalDays); I32((int)Math.Round(dt.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0)));
            return;
        }
        byte[] data = v == null ? null : t.IsBinary ? (byte[])v : Encoding.Unicode.GetBytes((string)v);
        if (data == null) { I64(-1); return; }
        I64(data.Length);
        if (data.Length > 0) { I32(data.Length); Bytes(data); }
        I32(0);
    }

    static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }

    public void Done(int token, int status, long count) { B(token); U16(status); U16(0xC1); I64(count); }

    public void Error(int number, string msg, int cls, string server, string proc)
    {
        var body = new TdsWriter();
        // State and line number are always 1 here, where SQL Server reports the error's own state
        // and its line in the batch.
        body.I32(number); body.B(1); body.B(cls); body.UsVar(msg); body.BVar(server); body.BVar(proc ?? ""); body.I32(1);
        B(0xAA); U16((int)body.Ms.Length); Bytes(body.Ms.ToArray());
    }

    public void EnvChange(int type, string nv, string ov)
    {
        var body = new TdsWriter(); body.B(type); body.BVar(nv); body.BVar(ov);
        B(0xE3); U16((int)body.Ms.Length); Bytes(body.Ms.ToArray());
    }
}

sealed class TdsReader
{
    readonly byte[] d; public int P;
    public TdsReader(byte[] data, int pos = 0) { d = data; P = pos; }
    public bool More => P < d.Length;
    public byte B() => d[P++];
    public int U16() { int v = d[P] | d[P + 1] << 8; P += 2; return v; }
    public int I32() { int v = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(P)); P += 4; return v; }
    public long I64() { long v = BinaryPrimitives.ReadInt64LittleEndian(d.AsSpan(P)); P += 8; return v; }
    public byte[] Bytes(int n) { var r = d.AsSpan(P, n).ToArray(); P += n; return r; }
    public string Uni(int chars) { var s = Encoding.Unicode.GetString(d, P, chars * 2); P += chars * 2; return s; }

    /// <summary>Reads an RPC parameter's TYPE_INFO and value.</summary>
    public (SqlType type, object value) Param()
    {
        int ty = B();
        switch (ty)
        {
            case 0x1F: return (SqlType.NVarCharMax, null);
            case 0x30: return (T("tinyint"), B());
            case 0x32: return (T("bit"), B() != 0);
            case 0x34: return (T("smallint"), (short)U16());
            case 0x38: return (T("int"), I32());
            case 0x7F: return (T("bigint"), I64());
            case 0x3E: return (T("float"), BitConverter.Int64BitsToDouble(I64()));
            case 0x3B: return (T("float"), (double)BitConverter.Int32BitsToSingle(I32()));
            case 0x3D: { int days = I32(); uint tk = (uint)I32(); return (T("datetime"), Dt(days, tk)); }
            case 0x3C: { long hi = I32(); long lo = (uint)I32(); return (new SqlType { Name = "decimal", Prec = 19, Scale = 4 }, ((hi << 32) | lo) / 10000m); }
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24:
                {
                    B(); int len = B();
                    if (len == 0) return (ty switch { 0x26 => T("bigint"), 0x68 => T("bit"), 0x6D => T("float"), 0x6F => T("datetime"), 0x24 => T("uniqueidentifier"), _ => new SqlType { Name = "decimal", Prec = 19, Scale = 4 } }, null);
                    switch (ty)
                    {
                        case 0x26: return len switch { 1 => (T("tinyint"), B()), 2 => (T("smallint"), (short)U16()), 4 => (T("int"), I32()), _ => (T("bigint"), I64()) };
                        case 0x68: return (T("bit"), B() != 0);
                        case 0x6D: return (T("float"), len == 4 ? BitConverter.Int32BitsToSingle(I32()) : BitConverter.Int64BitsToDouble(I64()));
                        case 0x6F: if (len == 4) { int dd = U16(); int mm = U16(); return (T("datetime"), new DateTime(1900, 1, 1).AddDays(dd).AddMinutes(mm)); } else { int days = I32(); return (T("datetime"), Dt(days, (uint)I32())); }
                        case 0x24: return (T("uniqueidentifier"), new Guid(Bytes(16)).ToString().ToUpperInvariant());
                        default: if (len == 4) return (new SqlType { Name = "decimal", Prec = 10, Scale = 4 }, I32() / 10000m); { long hi = I32(); long lo = (uint)I32(); return (new SqlType { Name = "decimal", Prec = 19, Scale = 4 }, ((hi << 32) | lo) / 10000m); }
                    }
                }
            case 0x6A: case 0x6C:
                {
                    B(); byte prec = B(), scale = B(); int len = B();
                    var t = new SqlType { Name = "decimal", Prec = prec, Scale = scale };
                    if (len == 0) return (t, null);
                    int sign = B(); var m = new BigInteger(Bytes(len - 1), isUnsigned: true);
                    decimal v = (decimal)m; for (int i = 0; i < scale; i++) v /= 10;
                    return (t, sign == 0 ? -v : v);
                }
            case 0x28: { int len = B(); if (len == 0) return (T("date"), null); var b = Bytes(3); return (T("date"), new DateTime(1, 1, 1).AddDays(b[0] | b[1] << 8 | b[2] << 16)); }
            case 0x29: case 0x2A: case 0x2B:
                {
                    int scale = B(); int len = B(); if (len == 0) return (T("datetime"), null);
                    var b = Bytes(len); int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    long ticks = 0; for (int i = tl - 1; i >= 0; i--) ticks = ticks << 8 | b[i];
                    for (int i = scale; i < 7; i++) ticks *= 10;
                    // A time parameter arrives as nvarchar text. For datetimeoffset the offset
                    // bytes are never read, so the value keeps the time as sent with its offset
                    // dropped.
                    if (ty == 0x29) return (T("nvarchar"), TimeSpan.FromTicks(ticks).ToString());
                    int days = b[tl] | b[tl + 1] << 8 | b[tl + 2] << 16;
                    return (T("datetime"), new DateTime(1, 1, 1).AddDays(days).AddTicks(ticks));
                }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                {
                    int max = U16(); Bytes(5);
                    bool uni = ty is 0xE7 or 0xEF;
                    var t = new SqlType { Name = uni ? "nvarchar" : "varchar", Len = max == 0xFFFF ? -1 : uni ? max / 2 : max };
                    var data = max == 0xFFFF ? Plp() : Short();
                    // varchar and char parameters are decoded as Latin-1 whatever collation the
                    // client sent, where SQL Server uses the code page of that collation.
                    return (t, data == null ? null : uni ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data));
                }
            case 0xA5: case 0xAD:
                {
                    int max = U16();
                    return (new SqlType { Name = "varbinary", Len = max == 0xFFFF ? -1 : max }, max == 0xFFFF ? Plp() : Short());
                }
            case 0x63: case 0x23: case 0x22:
                {
                    I32(); if (ty != 0x22) Bytes(5);
                    int len = I32(); var data = len < 0 ? null : Bytes(len);
                    if (ty == 0x22) return (new SqlType { Name = "varbinary", Len = -1 }, data);
                    return (SqlType.NVarCharMax, data == null ? null : ty == 0x63 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data));
                }
            case 0xF1:
                {
                    if (B() != 0) { BVarS(); BVarS(); UsVarS(); }
                    var data = Plp();
                    return (SqlType.NVarCharMax, data == null ? null : Encoding.Unicode.GetString(data).TrimStart('\uFEFF'));
                }
        }
        // A parameter type not handled here throws outside Guarded, so Run closes the connection
        // instead of returning an error as SQL Server would.
        throw new NotSupportedException($"TDS parameter type 0x{ty:X2}");
    }

    string BVarS() => Uni(B());
    string UsVarS() => Uni(U16());
    static SqlType T(string n) => new() { Name = n };
    static DateTime Dt(int days, uint ticks) => new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0));

    byte[] Short() { int len = U16(); return len == 0xFFFF ? null : Bytes(len); }

    byte[] Plp()
    {
        long total = I64();
        if (total == -1) return null;
        var ms = new MemoryStream();
        for (int len; (len = I32()) != 0;) ms.Write(Bytes(len));
        return ms.ToArray();
    }
}

/// <summary>One client connection.</summary>
sealed class TdsSession : ISink
{
    readonly Socket sock; readonly NetworkStream ns; readonly Server srv; readonly Session ses;
    TdsWriter w = new(); bool inProc;
    int packetSize = 4096;

    public TdsSession(Socket s, Server server) { sock = s; ns = new NetworkStream(s, true); srv = server; ses = new Session { Srv = server }; }

    (int type, byte[] data) ReadMessage()
    {
        var ms = new MemoryStream(); int type = -1;
        var hdr = new byte[8];
        while (true)
        {
            if (!Fill(hdr)) return (-1, null);
            type = hdr[0];
            int len = hdr[2] << 8 | hdr[3];
            var body = new byte[len - 8];
            if (!Fill(body)) return (-1, null);
            ms.Write(body);
            if ((hdr[1] & 1) != 0) return (type, ms.ToArray());
        }
    }

    bool Fill(byte[] b)
    {
        for (int o = 0; o < b.Length;) { int n = ns.Read(b, o, b.Length - o); if (n <= 0) return false; o += n; }
        return true;
    }

    void Send(int type = 4)
    {
        var data = w.Ms.ToArray(); w = new TdsWriter();
        int max = packetSize - 8, id = 1;
        for (int o = 0; o == 0 || o < data.Length; o += max)
        {
            int n = Math.Min(max, data.Length - o);
            var pk = new byte[n + 8];
            pk[0] = (byte)type; pk[1] = (byte)(o + n >= data.Length ? 1 : 0);
            // Every packet of every connection carries the same process id, where SQL Server gives
            // each connection its own.
            pk[2] = (byte)((n + 8) >> 8); pk[3] = (byte)(n + 8); pk[5] = 0x33; pk[6] = (byte)id++;
            Array.Copy(data, o, pk, 8, n);
            ns.Write(pk);
            if (data.Length == 0) break;
        }
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, data) = ReadMessage();
                if (type < 0) break;
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: if (!Login(data)) return; break;
                    case 0x01: Batch(data); break;
                    case 0x03: Rpc(data); break;
                    // An attention gets its acknowledgment at once and nothing is cancelled, since
                    // each request has already run to completion before the next message is read.
                    case 0x06: w.Done(0xFD, 0x20, 0); Send(); break;
                    // A transaction manager request gets only a bare DONE: no transaction is
                    // begun, committed or rolled back here, and no transaction change is reported
                    // back as SQL Server does.
                    case 0x0E: w.Done(0xFD, 0, 0); Send(); break;
                    default: w.Error(0, $"Unsupported TDS packet type {type}", 20, "standin", null); w.Done(0xFD, 2, 0); Send(); break;
                }
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally { ses.Conn?.Dispose(); sock.Dispose(); }
    }

    void PreLogin()
    {
        // VERSION, ENCRYPTION = not supported, INSTOPT, THREADID, MARS off.
        var opts = new (int tok, byte[] data)[] { (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }) };
        int off = opts.Length * 5 + 1;
        foreach (var (tok, data) in opts) { w.B(tok); w.B(off >> 8); w.B(off); w.B(data.Length >> 8); w.B(data.Length); off += data.Length; }
        w.B(0xFF);
        foreach (var (_, data) in opts) w.Bytes(data);
        Send();
    }

    bool Login(byte[] d)
    {
        var r = new TdsReader(d);
        r.I32(); var ver = r.Bytes(4); int psize = r.I32();
        string F(int idx) { int o = d[36 + idx * 4] | d[37 + idx * 4] << 8, l = d[38 + idx * 4] | d[39 + idx * 4] << 8; return Encoding.Unicode.GetString(d, o, l * 2); }
        string user = F(1);
        int po = d[44] | d[45] << 8, pl = d[46] | d[47] << 8;
        var pw = new byte[pl * 2];
        for (int i = 0; i < pw.Length; i++) { int b = d[po + i] ^ 0xA5; pw[i] = (byte)((b << 4 | b >> 4) & 0xFF); }
        string pass = Encoding.Unicode.GetString(pw), dbName = F(8);
        // Only the one user and password given on the command line are accepted; SQL Server's own
        // logins and Windows authentication are not.
        if (user != srv.User || pass != srv.Password)
        {
            w.Error(18456, $"Login failed for user '{user}'.", 14, "standin", null); w.Done(0xFD, 2, 0); Send();
            return false;
        }
        if (string.IsNullOrEmpty(dbName)) dbName = srv.DefaultDb;
        try { ses.Use(dbName); }
        catch (Exception e)
        {
            w.Error(4060, $"Cannot open database \"{dbName}\" requested by the login. {e.Message}", 11, "standin", null); w.Done(0xFD, 2, 0); Send();
            return false;
        }
        packetSize = Math.Clamp(psize, 512, 32767);
        w.EnvChange(1, dbName, "master");
        w.EnvChange(4, packetSize.ToString(), "4096");
        var coll = new TdsWriter(); coll.B(7); coll.B(5); coll.Bytes(TdsWriter.Collation); coll.B(0);
        w.B(0xE3); w.U16((int)coll.Ms.Length); w.Bytes(coll.Ms.ToArray());
        var ack = new TdsWriter();
        ack.B(1); ack.Bytes(new[] { ver[3], ver[2], ver[1], ver[0] }); ack.BVar("Microsoft SQL Server"); ack.B(15); ack.B(0); ack.B(0x07); ack.B(0xD0);
        w.B(0xAD); w.U16((int)ack.Ms.Length); w.Bytes(ack.Ms.ToArray());
        w.Done(0xFD, 0, 0);
        Send();
        return true;
    }

    static int SkipHeaders(byte[] d) => d.Length >= 4 && BinaryPrimitives.ReadInt32LittleEndian(d) is int n && n >= 4 && n < d.Length && n <= 1024 ? n : 0;

    void Batch(byte[] d)
    {
        int h = SkipHeaders(d);
        var sql = Encoding.Unicode.GetString(d, h, d.Length - h);
        inProc = false;
        bool err = Guarded(() => srv.RunBatch(ses, Lexer.Lex(sql), this, null));
        w.Done(0xFD, err ? 2 : 0, 0);
        Send();
    }

    void Rpc(byte[] d)
    {
        var r = new TdsReader(d, SkipHeaders(d));
        int nameLen = r.U16();
        // A procedure given by id is recognised only as sp_executesql (id 10). Any other id, such
        // as sp_prepare's, becomes "?" and then fails as an unknown procedure.
        string name = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Uni(nameLen);
        r.U16();
        var ps = new List<(string name, bool output, SqlType type, object value)>();
        while (r.More)
        {
            int nl = r.B(); var pn = r.Uni(nl); int status = r.B();
            var (t, v) = r.Param();
            ps.Add((pn, (status & 1) != 0, t, v));
            // Only the first call of a request runs: when a batch separator follows, the rest is
            // dropped, where SQL Server runs every call in the request.
            if (r.More && (d[r.P] == 0x80 || d[r.P] == 0xFF)) break;
        }
        inProc = true;
        int ret = 0; var outs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase); Dictionary<string, SqlType> outTypes = new(StringComparer.OrdinalIgnoreCase);
        var ctx = new Ctx { Srv = srv, S = ses, Db = ses.Db, Conn = ses.Conn, Sink = this };
        bool err = Guarded(() =>
        {
            var bare = name.Split('.').Last().Trim('[', ']');
            if (bare.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var values = ps.Skip(2).ToDictionary(p => p.name, p => p.value, StringComparer.OrdinalIgnoreCase);
                var vars = srv.RunDynamic(ctx, (string)ps[0].value, ps.Count > 1 ? (string)ps[1].value : null, values);
                foreach (var p in ps.Skip(2).Where(p => p.output)) { outs[p.name] = vars[p.name].Value; outTypes[p.name] = vars[p.name].Type; }
                return;
            }
            if (!ses.Db.Procs.TryGetValue(bare, out var proc)) throw new TsqlError(2812, $"Could not find stored procedure '{bare}'.");
            var args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < ps.Count; i++) args[string.IsNullOrEmpty(ps[i].name) && i < proc.Params.Count ? proc.Params[i].Name : ps[i].name] = ps[i].value;
            (ret, var o) = srv.Call(ctx, proc, args, this);
            foreach (var p in ps.Where(p => p.output))
            {
                var pd = proc.Params.FirstOrDefault(x => x.Name.Equals(p.name, StringComparison.OrdinalIgnoreCase));
                outs[p.name] = pd != null && o.TryGetValue(pd.Name, out var ov) ? ov : p.value; outTypes[p.name] = pd?.Type ?? p.type;
            }
        });
        if (!err)
        {
            w.B(0x79); w.I32(ret);
            int ord = 0;
            foreach (var p in ps)
            {
                ord++;
                if (!p.output) continue;
                var t = outTypes.GetValueOrDefault(p.name) ?? p.type;
                w.B(0xAC); w.U16(ord); w.BVar(p.name); w.B(1); w.I32(0); w.U16(1); w.TypeInfo(t); w.Value(t, outs.GetValueOrDefault(p.name));
            }
        }
        w.Done(0xFE, err ? 2 : 0, 0);
        Send();
    }

    bool Guarded(Action a)
    {
        try { a(); return false; }
        catch (TsqlError e) { Error(e.Number, e.Message, e.Class); return true; }
        catch (Exception e) when (e is not IOException)
        {
            Console.Error.WriteLine(e);
            Error(50000, e.Message, 16);
            return true;
        }
    }

    public void Rows(ResultSet rs)
    {
        w.B(0x81); w.U16(rs.Cols.Count);
        // Flags: nullable, writability unknown (a client reads only writability 0 as a read-only column).
        foreach (var c in rs.Cols) { w.I32(0); w.U16(0x0009); w.TypeInfo(c.Type); w.BVar(c.Name ?? ""); }
        foreach (var row in rs.Rows)
        {
            w.B(0xD1);
            for (int i = 0; i < row.Length; i++) w.Value(rs.Cols[i].Type, row[i]);
        }
        w.Done(inProc ? 0xFF : 0xFD, 0x11, rs.Rows.Count);
    }

    public void Count(long n) { w.B(inProc ? 0xFF : 0xFD); w.U16(0x11); w.U16(0xC5); w.I64(n); }

    public void Error(int number, string msg, int cls) => w.Error(number, msg, cls, "standin", null);
}
