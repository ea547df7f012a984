// Stand-in for Microsoft SQL Server: the TDS 7.4 protocol (PRELOGIN, LOGIN7, SQL batch, RPC, transactions, attention).
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStub;

// Response tokens, buffered and sent as packets of the negotiated size.
sealed class TdsOut : Sink
{
    public readonly MemoryStream M = new();
    /// <summary>
    /// This stub reports one fixed collation for every database and declares every nvarchar column
    /// with it. A real server reports the collation of the database or column in question.
    /// </summary>
    public static readonly byte[] Collation = { 0x19, 0x04, 0xD0, 0x00, 0x00 }; // Cyrillic_General_CI_AS (code page 1251)
    void B(byte b) => M.WriteByte(b);
    void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
    void I32(int v) { U16(v); U16(v >> 16); }
    void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
    void Bytes(byte[] b) => M.Write(b, 0, b.Length);
    void BVar(string s) { s ??= ""; B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    void UsVar(string s) { s ??= ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    public override void Done(bool inProc, ushort cmd, long? count) => DoneTok(inProc ? (byte)0xFF : (byte)0xFD, (ushort)(0x01 | (count != null ? 0x10 : 0)), cmd, count ?? 0);
    public void DoneTok(byte tok, ushort status, ushort cmd, long count) { B(tok); U16(status); U16(cmd); I64(count); }

    public void Error(SqlError e, string proc = "")
    {
        var body = new TdsOut();
        body.I32(e.Number); body.B(1); body.B((byte)e.Class); body.UsVar(e.Message.Length > 4000 ? e.Message.Substring(0, 4000) : e.Message);
        // The server name and line number are fixed here. A real server sends its own name and the
        // line of the batch where the error was raised.
        body.BVar("localhost"); body.BVar(proc); body.I32(1);
        B(0xAA); U16((int)body.M.Length); Bytes(body.M.ToArray());
    }

    void Env(byte type, byte[] nv, byte[] ov, bool strings)
    {
        var body = new TdsOut(); body.B(type);
        if (strings) { body.B((byte)(nv.Length / 2)); body.Bytes(nv); body.B((byte)(ov.Length / 2)); body.Bytes(ov); }
        else { body.B((byte)nv.Length); body.Bytes(nv); body.B((byte)ov.Length); body.Bytes(ov); }
        B(0xE3); U16((int)body.M.Length); Bytes(body.M.ToArray());
    }
    public void EnvStr(byte type, string nv, string ov) => Env(type, Encoding.Unicode.GetBytes(nv), Encoding.Unicode.GetBytes(ov ?? ""), true);
    public override void EnvDb(string db, string old) => EnvStr(1, db, old);
    public void EnvCollation() => Env(7, Collation, Array.Empty<byte>(), false);
    public override void EnvTran(byte type, long id) { var d = BitConverter.GetBytes(id); if (type == 8) Env(8, d, Array.Empty<byte>(), false); else Env(type, Array.Empty<byte>(), d, false); }

    public void LoginAck()
    {
        var body = new TdsOut();
        // The TDS version and program version acknowledged here are fixed, whereas a real server
        // reports its own build.
        body.B(1); body.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); body.BVar("Microsoft SQL Server"); body.Bytes(new byte[] { 11, 0, 0x08, 0x34 });
        B(0xAD); U16((int)body.M.Length); Bytes(body.M.ToArray());
    }

    public void ReturnStatus(int v) { B(0x79); I32(v); }

    public void ReturnValue(int ordinal, string name, SqlType t, object dbValue)
    {
        B(0xAC); U16(ordinal); BVar(name); B(1); I32(0); U16(0x0009);
        bool max = t.Max || (t.K == TK.NVarChar && (dbValue as string)?.Length > 4000) || (t.K == TK.VarBinary && (dbValue as byte[])?.Length > 8000);
        TypeInfo(t, max); Value(t, Cv.ToClr(dbValue, t), max);
    }

    public override void Result(string[] names, SqlType[] types, List<object[]> rows)
    {
        int n = names.Length;
        if (n == 0) return;
        var max = new bool[n];
        for (int c = 0; c < n; c++)
            max[c] = types[c].Max || (types[c].K == TK.NVarChar && rows.Any(r => Cv.Str(r[c])?.Length > 4000)) || (types[c].K == TK.VarBinary && rows.Any(r => (r[c] as byte[])?.Length > 8000));
        B(0x81); U16(n);
        for (int c = 0; c < n; c++)
        {
            I32(0); U16(0x0009);
            TypeInfo(types[c], max[c]);
            var nm = names[c] ?? ""; BVar(nm.Length > 128 ? nm.Substring(0, 128) : nm);
        }
        foreach (var r in rows)
        {
            B(0xD1);
            for (int c = 0; c < n; c++) Value(types[c], Cv.ToClr(r[c], types[c]), max[c]);
        }
    }

    void TypeInfo(SqlType t, bool max)
    {
        switch (t.K)
        {
            case TK.TinyInt: B(0x26); B(1); break;
            case TK.SmallInt: B(0x26); B(2); break;
            case TK.Int: B(0x26); B(4); break;
            case TK.BigInt: B(0x26); B(8); break;
            case TK.Bit: B(0x68); B(1); break;
            case TK.Real: B(0x6D); B(4); break;
            case TK.Float: B(0x6D); B(8); break;
            // Decimal columns always carry precision 38 together with the type's scale, whereas a
            // real server reports each column's declared precision.
            case TK.Decimal: B(0x6A); B(17); B(38); B(t.Scale); break;
            case TK.Money: B(0x6E); B(8); break;
            case TK.DateTime: B(0x6F); B(8); break;
            case TK.Date: B(0x28); break;
            case TK.Guid: B(0x24); B(16); break;
            // Non-max nvarchar and varbinary columns are always declared with a length of 8000
            // bytes, not the declared length a real server would report.
            case TK.NVarChar: B(0xE7); U16(max ? 0xFFFF : 8000); Bytes(Collation); break;
            default: B(0xA5); U16(max ? 0xFFFF : 8000); break;
        }
    }

    void Value(SqlType t, object v, bool max)
    {
        switch (t.K)
        {
            case TK.TinyInt: case TK.SmallInt: case TK.Int: case TK.BigInt:
                {
                    int len = t.K switch { TK.TinyInt => 1, TK.SmallInt => 2, TK.Int => 4, _ => 8 };
                    if (v == null) { B(0); break; }
                    B((byte)len); long l = (long)v; for (int i = 0; i < len; i++) B((byte)(l >> (8 * i)));
                    break;
                }
            case TK.Bit: if (v == null) B(0); else { B(1); B((bool)v ? (byte)1 : (byte)0); } break;
            case TK.Real: if (v == null) B(0); else { B(4); Bytes(BitConverter.GetBytes((float)(double)v)); } break;
            case TK.Float: if (v == null) B(0); else { B(8); Bytes(BitConverter.GetBytes((double)v)); } break;
            case TK.Decimal:
                {
                    if (v == null) { B(0); break; }
                    decimal d = (decimal)v;
                    var mag = new BigInteger(Math.Round(Math.Abs(d) * (decimal)Math.Pow(10, t.Scale)));
                    B(17); B(d < 0 ? (byte)0 : (byte)1);
                    var bytes = mag.ToByteArray(); var buf = new byte[16]; Array.Copy(bytes, buf, Math.Min(16, bytes.Length)); Bytes(buf);
                    break;
                }
            case TK.Money:
                {
                    if (v == null) { B(0); break; }
                    long m = (long)Math.Round((decimal)v * 10000);
                    B(8); I32((int)(m >> 32)); I32((int)m);
                    break;
                }
            case TK.DateTime:
                {
                    if (v == null) { B(0); break; }
                    var d = (DateTime)v;
                    int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                    long ticks = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    B(8); I32(days); I32((int)ticks);
                    break;
                }
            case TK.Date:
                {
                    if (v == null) { B(0); break; }
                    int days = (((DateTime)v).Date - DateTime.MinValue).Days;
                    B(3); B((byte)days); B((byte)(days >> 8)); B((byte)(days >> 16));
                    break;
                }
            case TK.Guid: if (v == null) B(0); else { B(16); Bytes(((Guid)v).ToByteArray()); } break;
            default:
                {
                    byte[] data = v == null ? null : v is string s ? Encoding.Unicode.GetBytes(s) : (byte[])v;
                    if (max)
                    {
                        if (data == null) { I64(-1); break; }
                        I64(data.Length);
                        if (data.Length > 0) { I32(data.Length); Bytes(data); }
                        I32(0);
                    }
                    else if (data == null) U16(0xFFFF);
                    else { U16(data.Length); Bytes(data); }
                    break;
                }
        }
    }
}

sealed class TdsConn
{
    readonly Server srv; readonly Socket sock; readonly NetworkStream ns;
    Session sess; int packetSize = 4096; bool holdsGate; static int spids = 50;
    readonly int spid = Interlocked.Increment(ref spids);

    public TdsConn(Server s, Socket so) { srv = s; sock = so; ns = new NetworkStream(so, true); }

    // A logical connection: the physical one, or one MARS (MS-SMP) session with its own TDS stream and send window.
    sealed class Smp { public MemoryStream In = new(), Msg = new(); public byte Type, Status; public bool First = true; public uint Seq, Wnd = 4, Recv; public readonly Queue<byte[]> Out = new(); }
    readonly Dictionary<int, Smp> smp = new();
    readonly Smp plain = new();
    int cur = -1; bool mars;

    bool ReadFull(byte[] b, int n, int o = 0) { n += o; while (o < n) { int r = ns.Read(b, o, n - o); if (r <= 0) return false; o += r; } return true; }

    public void Run()
    {
        try
        {
            var h = new byte[16];
            while (ReadFull(h, 1))
            {
                if (h[0] == 0x53) { if (!ReadFull(h, 15, 1) || !SmpPacket(h)) break; continue; }
                if (!ReadFull(h, 7, 1)) break;
                var p = new byte[(h[2] << 8) | h[3]]; Array.Copy(h, p, 8);
                if (!ReadFull(p, p.Length - 8, 8)) break;
                cur = -1;
                if (!Packet(plain, p)) break;
            }
        }
        catch (IOException) { }
        catch (Exception e) { srv.Log("connection error: " + e); }
        finally
        {
            try { sess?.Close(); } catch { }
            if (holdsGate) srv.Gate.Release();
            try { sock.Close(); } catch { }
        }
    }

    // One TDS packet; a complete message is answered. False closes the connection.
    bool Packet(Smp s, byte[] p)
    {
        if (s.First) { s.Type = p[0]; s.Status = p[1]; s.First = false; }
        s.Msg.Write(p, 8, p.Length - 8);
        if ((p[1] & 1) == 0) return true;
        var d = s.Msg.ToArray(); s.Msg = new MemoryStream(); s.First = true;
        switch (s.Type)
        {
            case 0x12: PreLogin(d); return true;
            case 0x10: return Login(d);
            // Attention is acknowledged at once with a DONE carrying the attention flag. Requests
            // here run to completion before the next packet is read, so nothing is cancelled.
            case 0x06: { var o = new TdsOut(); o.DoneTok(0xFD, 0x20, 0, 0); Send(o); return true; }
            case 0x01: case 0x03: case 0x0E: Request(s.Type, s.Status, d); return true;
            default: srv.Log($"unknown TDS message type {s.Type}"); return false;
        }
    }

    bool SmpPacket(byte[] h)
    {
        int sid = h[2] | h[3] << 8, len = BitConverter.ToInt32(h, 4);
        uint seq = BitConverter.ToUInt32(h, 8), wnd = BitConverter.ToUInt32(h, 12);
        var data = new byte[len - 16];
        if (!ReadFull(data, data.Length)) return false;
        if ((h[1] & 0x04) != 0) { smp.Remove(sid); return true; }
        if (!smp.TryGetValue(sid, out var s)) smp[sid] = s = new Smp();
        s.Wnd = wnd;
        if ((h[1] & 0x08) != 0)
        {
            s.Recv = seq;
            SmpWrite(0x02, sid, s.Seq, s.Recv + 4, null);
            s.In.Write(data);
            var buf = s.In.ToArray(); int off = 0;
            while (buf.Length - off >= 8 && buf.Length - off >= ((buf[off + 2] << 8) | buf[off + 3]))
            {
                var p = new byte[(buf[off + 2] << 8) | buf[off + 3]];
                Array.Copy(buf, off, p, 0, p.Length); off += p.Length;
                cur = sid;
                if (!Packet(s, p)) return false;
            }
            s.In = new MemoryStream(); s.In.Write(buf, off, buf.Length - off);
        }
        Flush(sid, s);
        return true;
    }

    void SmpWrite(byte flags, int sid, uint seq, uint wnd, byte[] data)
    {
        var p = new byte[16 + (data?.Length ?? 0)];
        p[0] = 0x53; p[1] = flags; p[2] = (byte)sid; p[3] = (byte)(sid >> 8);
        BitConverter.GetBytes(p.Length).CopyTo(p, 4); BitConverter.GetBytes(seq).CopyTo(p, 8); BitConverter.GetBytes(wnd).CopyTo(p, 12);
        data?.CopyTo(p, 16);
        ns.Write(p, 0, p.Length);
    }

    void Flush(int sid, Smp s)
    {
        while (s.Out.Count > 0 && s.Seq + 1 < s.Wnd) { s.Seq++; SmpWrite(0x08, sid, s.Seq, s.Recv + 4, s.Out.Dequeue()); }
    }

    void Send(TdsOut o)
    {
        var data = o.M.ToArray(); int max = packetSize - 8, off = 0; byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - off);
            var p = new byte[n + 8];
            p[0] = 4; p[1] = (byte)(off + n >= data.Length ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
            p[4] = (byte)(spid >> 8); p[5] = (byte)spid; p[6] = id++;
            Array.Copy(data, off, p, 8, n);
            if (cur < 0) ns.Write(p, 0, p.Length); else smp[cur].Out.Enqueue(p);
            off += n;
        } while (off < data.Length);
        if (cur >= 0) Flush(cur, smp[cur]);
    }

    // Answers without encryption; MARS as the client asks.
    void PreLogin(byte[] d)
    {
        for (int i = 0; i + 4 < d.Length && d[i] != 0xFF; i += 5)
            if (d[i] == 4) mars = d[(d[i + 1] << 8) | d[i + 2]] == 1;
        var o = new TdsOut(); var m = o.M;
        byte[] opts = { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF };
        m.Write(opts); m.Write(new byte[] { 11, 0, 0x08, 0x34, 0, 0 }); m.WriteByte(2); m.WriteByte(0); m.WriteByte(mars ? (byte)1 : (byte)0);
        Send(o);
    }

    static string UStr(byte[] d, int offPos) { int off = d[offPos] | d[offPos + 1] << 8, len = d[offPos + 2] | d[offPos + 3] << 8; return Encoding.Unicode.GetString(d, off, len * 2); }

    // The password comes scrambled: each byte with its nibbles swapped and XORed with 0xA5.
    static string Password(byte[] d)
    {
        int off = d[44] | d[45] << 8, len = (d[46] | d[47] << 8) * 2;
        var b = new byte[len];
        for (int i = 0; i < len; i++) { int x = d[off + i] ^ 0xA5; b[i] = (byte)((x << 4 | x >> 4) & 0xFF); }
        return Encoding.Unicode.GetString(b);
    }

    bool Login(byte[] d)
    {
        int ps = BitConverter.ToInt32(d, 8);
        string db = UStr(d, 68), user = UStr(d, 40);
        if (string.IsNullOrEmpty(db)) db = "master";
        var o = new TdsOut();
        // The one login is sa, with the password that the server was set up with (MSSQL_SA_PASSWORD).
        if (!user.Equals("sa", StringComparison.OrdinalIgnoreCase) || Password(d) != srv.SaPassword)
        {
            o.Error(new SqlError($"Login failed for user '{user}'.", 18456, 14));
            o.DoneTok(0xFD, 0x02, 0, 0); Send(o);
            return false;
        }
        try
        {
            if (!srv.Gate.Wait(TimeSpan.FromSeconds(60))) throw new SqlError("Lock request time out period exceeded.", 1222);
            try { sess = new Session(srv, db, o) { Spid = spid }; } finally { srv.Gate.Release(); }
        }
        catch (SqlError)
        {
            o.Error(new SqlError($"Cannot open database \"{db}\" requested by the login. The login failed.", 4060, 11));
            o.Error(new SqlError($"Login failed for user '{user}'.", 18456, 14));
            o.DoneTok(0xFD, 0x02, 0, 0); Send(o);
            return false;
        }
        o.EnvDb(sess.Db, "master");
        o.EnvCollation();
        o.EnvStr(2, "us_english", "");
        o.LoginAck();
        if (ps >= 512 && ps <= 32767) packetSize = ps;
        o.EnvStr(4, packetSize.ToString(), "4096");
        o.DoneTok(0xFD, 0, 0, 0);
        Send(o);
        return true;
    }

    void Request(byte type, byte status, byte[] d)
    {
        var o = new TdsOut(); sess.Out = o;
        // One server-wide gate serializes all requests and stays held while a transaction is open.
        // Waiting for it ends after 60 seconds with error 1222. A real server runs sessions
        // concurrently and by default waits for locks without limit.
        if (!holdsGate)
        {
            if (!srv.Gate.Wait(TimeSpan.FromSeconds(60)))
            {
                o.Error(new SqlError("Lock request time out period exceeded.", 1222)); o.DoneTok(0xFD, 0x02, 0, 0); Send(o); return;
            }
            holdsGate = true;
        }
        try
        {
            if ((status & 0x18) != 0) sess.Reset((status & 0x10) != 0);
            int pos = BitConverter.ToInt32(d, 0);
            if (type == 0x01)
            {
                string sql = Encoding.Unicode.GetString(d, pos, d.Length - pos);
                if (srv.Verbose) srv.Log($"[{spid}] batch: {sql}");
                try { sess.Batch(sql); o.DoneTok(0xFD, 0, 0, 0); }
                catch (SqlError e) { Fail(o, e, sql); o.DoneTok(0xFD, 0x02, 0, 0); }
            }
            else if (type == 0x03) Rpc(o, d, pos);
            else Tm(o, d, pos);
        }
        catch (Exception e) when (e is not IOException)
        {
            srv.Log("internal error: " + e);
            o.Error(new SqlError("Internal error of the SQL Server stand-in: " + e.Message)); o.DoneTok(0xFD, 0x02, 0, 0);
        }
        finally
        {
            if (sess.TranCount == 0) { holdsGate = false; srv.Gate.Release(); }
        }
        Send(o);
    }

    void Fail(TdsOut o, SqlError e, string sql)
    {
        srv.Log($"[{spid}] error {e.Number}: {e.Message}\n    in: {(sql.Length > 2000 ? sql.Substring(0, 2000) : sql).Trim()}");
        o.Error(e);
    }

    void Tm(TdsOut o, byte[] d, int pos)
    {
        // Only begin, commit and rollback act here. Any other transaction-manager request, such as
        // a savepoint, just gets a DONE. The isolation level and transaction name in a begin
        // request are ignored, unlike on a real server.
        int req = d[pos] | d[pos + 1] << 8;
        try
        {
            if (req == 5) sess.BeginTran();
            else if (req == 7) { sess.CommitTran(); if (pos + 3 < d.Length && (d[pos + 3 + d[pos + 2] * 2] & 1) != 0) sess.BeginTran(); }
            else if (req == 8) { if (sess.TranCount > 0) sess.RollbackTran(); if (pos + 3 < d.Length && (d[pos + 3 + d[pos + 2] * 2] & 1) != 0) sess.BeginTran(); }
            o.DoneTok(0xFD, 0, 0, 0);
        }
        catch (SqlError e) { o.Error(e); o.DoneTok(0xFD, 0x02, 0, 0); }
    }

    // ---------------------------------------------------------------- RPC
    sealed class P { public string Name; public bool Out; public SqlType Type; public object Value; }

    void Rpc(TdsOut o, byte[] d, int pos)
    {
        var r = new Reader(d, pos);
        while (r.Pos < d.Length)
        {
            int nl = r.U16(); string name;
            if (nl == 0xFFFF) { int id = r.U16(); name = id switch { 10 => "sp_executesql", 12 => "sp_execute", 13 => "sp_prepexec", 11 => "sp_prepare", 15 => "sp_unprepare", _ => "sp_proc" + id }; }
            else name = r.Str(nl);
            r.U16();
            var ps = new List<P>();
            while (r.Pos < d.Length && d[r.Pos] != 0xFF && d[r.Pos] != 0x80 && d[r.Pos] != 0xFE)
            {
                var p = new P { Name = r.Str(r.B()) }; p.Out = (r.B() & 1) != 0;
                (p.Type, p.Value) = r.Param();
                ps.Add(p);
            }
            if (r.Pos < d.Length) r.Pos++;
            if (srv.Verbose) srv.Log($"[{spid}] rpc {name}: " + string.Join(", ", ps.Select(p => $"{p.Name}={Cv.Str(p.Value)}")));
            try
            {
                var args = ps.Select(p => new Arg { Name = string.IsNullOrEmpty(p.Name) ? null : p.Name, Value = p.Value, Type = p.Type, Output = p.Out }).ToList();
                var (status, outs) = sess.Call(name, args);
                o.ReturnStatus(status);
                for (int i = 0; i < ps.Count; i++)
                    if (ps[i].Out) o.ReturnValue(i, ps[i].Name, ps[i].Type, outs.TryGetValue(ps[i].Name ?? "", out var v) ? v : ps[i].Value);
                o.DoneTok(0xFE, 0, 0, 0);
            }
            catch (SqlError e)
            {
                Fail(o, e, name == "sp_executesql" && ps.Count > 0 ? Cv.Str(ps[0].Value) : name);
                o.DoneTok(0xFE, 0x02, 0, 0);
                return;
            }
        }
    }

    sealed class Reader
    {
        readonly byte[] d; public int Pos;
        public Reader(byte[] data, int pos) { d = data; Pos = pos; }
        public byte B() => d[Pos++];
        public int U16() { int v = d[Pos] | d[Pos + 1] << 8; Pos += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(d, Pos); Pos += 4; return v; }
        public byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(d, Pos, b, 0, n); Pos += n; return b; }
        public string Str(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

        static Encoding CodePage(byte[] coll)
        {
            // Only a few locales map to code pages 1251 or 1250, and all others fall back to 1252.
            // Varchar parameters in other code pages therefore decode differently than on a real
            // server, which uses the collation's own code page.
            int lcid = coll == null ? 0x419 : (coll[0] | coll[1] << 8 | (coll[2] & 0x0F) << 16);
            int cp = lcid switch { 0x419 or 0x422 or 0x423 or 0x402 or 0x42F or 0x43F or 0x444 or 0x81A or 0xC1A => 1251, 0x405 or 0x415 or 0x40E => 1250, _ => 1252 };
            if (coll != null && coll[4] == 52) cp = 1252;
            return Encoding.GetEncoding(cp);
        }

        byte[] Plp()
        {
            ulong total = BitConverter.ToUInt64(d, Pos); Pos += 8;
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true) { int n = I32(); if (n == 0) break; ms.Write(d, Pos, n); Pos += n; }
            return ms.ToArray();
        }

        static DateTime Time(byte[] b, int len, int scale, out int used)
        {
            used = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
            long units = 0; for (int i = used - 1; i >= 0; i--) units = units << 8 | b[i];
            return new DateTime(units * (long)Math.Pow(10, 7 - scale));
        }

        // TYPE_INFO and value of one RPC parameter → (type, SQLite value).
        public (SqlType, object) Param()
        {
            byte ty = B();
            switch (ty)
            {
                case 0x1F: return (SqlType.Int, null);
                case 0x30: return (new SqlType(TK.TinyInt), (long)B());
                case 0x34: { long x = (short)U16(); return (new SqlType(TK.SmallInt), x); }
                case 0x38: return (SqlType.Int, (long)I32());
                case 0x7F: { long x = BitConverter.ToInt64(d, Pos); Pos += 8; return (SqlType.BigInt, x); }
                case 0x32: return (SqlType.Bit, (long)B());
                case 0x3B: { double x = BitConverter.ToSingle(d, Pos); Pos += 4; return (new SqlType(TK.Real), x); }
                case 0x3E: { double x = BitConverter.ToDouble(d, Pos); Pos += 8; return (SqlType.Float, x); }
            }
            int maxLen = 0, prec = 0, scale = 0; byte[] coll = null;
            switch (ty)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: maxLen = B(); break;
                case 0x6A: case 0x6C: maxLen = B(); prec = B(); scale = B(); break;
                case 0x29: case 0x2A: case 0x2B: scale = B(); break;
                case 0x28: break;
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: maxLen = U16(); coll = Bytes(5); break;
                case 0xA5: case 0xAD: maxLen = U16(); break;
                case 0x63: case 0x23: maxLen = I32(); coll = Bytes(5); break;
                case 0x22: maxLen = I32(); break;
                // Any xml schema names are read and discarded, so typed xml parameters are never
                // checked against a schema as a real server would check them.
                case 0xF1: if (B() != 0) { Str(B()); Str(B()); Str(U16()); } break;
                // Parameter types outside this list, which a real server accepts, fail the whole
                // RPC here.
                default: throw new SqlError($"Parameter data type 0x{ty:X2} is not supported by this server.");
            }
            switch (ty)
            {
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: case 0x63: case 0x23: case 0x22: case 0xF1:
                    {
                        bool plp = ty == 0xF1 || ((ty is 0xE7 or 0xA7 or 0xA5) && maxLen == 0xFFFF);
                        byte[] raw;
                        if (plp) raw = Plp();
                        else if (ty is 0x63 or 0x23 or 0x22) { int n = I32(); raw = n == -1 ? null : Bytes(n); }
                        else { int n = U16(); raw = n == 0xFFFF ? null : Bytes(n); }
                        bool bin = ty is 0xA5 or 0xAD or 0x22;
                        var t = bin ? new SqlType(TK.VarBinary) { Max = plp || ty == 0x22 } : new SqlType(TK.NVarChar) { Max = plp || ty is 0x63 or 0x23 or 0xF1 };
                        if (raw == null) return (t, null);
                        if (bin) return (t, raw);
                        string s = ty is 0xE7 or 0xEF or 0x63 or 0xF1 ? Encoding.Unicode.GetString(raw) : CodePage(coll).GetString(raw);
                        if (ty == 0xEF || ty == 0xAF) s = s.TrimEnd(' ');
                        return (t, s.TrimStart('\uFEFF'));
                    }
            }
            int len = B();
            SqlType st = ty switch
            {
                0x26 => maxLen switch { 1 => new SqlType(TK.TinyInt), 2 => new SqlType(TK.SmallInt), 8 => SqlType.BigInt, _ => SqlType.Int },
                0x68 => SqlType.Bit, 0x6D => maxLen == 4 ? new SqlType(TK.Real) : SqlType.Float, 0x6A or 0x6C => new SqlType(TK.Decimal) { Prec = (byte)prec, Scale = (byte)scale },
                0x6E => SqlType.Money, 0x28 => new SqlType(TK.Date), 0x29 => SqlType.NVarChar, 0x24 => SqlType.Guid, _ => SqlType.DateTime
            };
            if (len == 0) return (st, null);
            var b = Bytes(len);
            object v;
            switch (ty)
            {
                case 0x26: { long l = 0; for (int i = len - 1; i >= 0; i--) l = l << 8 | b[i]; if (len < 8) l = len == 1 ? l : len == 2 ? (short)l : (int)l; v = l; break; }
                case 0x68: v = b[0] != 0 ? 1L : 0L; break;
                case 0x6D: v = len == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0); break;
                case 0x6A: case 0x6C:
                    {
                        var mag = new BigInteger(b.Skip(1).Concat(new byte[] { 0 }).ToArray());
                        decimal m = (decimal)mag / (decimal)Math.Pow(10, scale);
                        v = Cv.ToDb(b[0] == 1 ? m : -m);
                        break;
                    }
                case 0x6E: { long m = len == 8 ? ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4) : BitConverter.ToInt32(b, 0); v = Cv.ToDb(m / 10000m); break; }
                case 0x6F:
                    v = Cv.ToDb(len == 8 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0)))
                        : new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2)));
                    break;
                case 0x28: v = Cv.ToDb(DateTime.MinValue.AddDays(b[0] | b[1] << 8 | b[2] << 16)); break;
                case 0x29: v = Time(b, len, scale, out _).TimeOfDay.ToString(); break;
                case 0x2A: case 0x2B:
                    {
                        var tm = Time(b, len, scale, out int used);
                        var dt = DateTime.MinValue.AddDays(b[used] | b[used + 1] << 8 | b[used + 2] << 16).Add(tm.TimeOfDay);
                        if (ty == 0x2B) dt = dt.AddMinutes(BitConverter.ToInt16(b, used + 3));
                        v = Cv.ToDb(dt); break;
                    }
                default: v = Cv.FmtGuid(new Guid(b)); break;
            }
            return (st, v);
        }
    }
}
