// Stand-in for Microsoft SQL Server: one client session; runs T-SQL batches, procedures and functions on SQLite.
using System.Text;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStub;

abstract class Sink
{
    public abstract void Result(string[] names, SqlType[] types, List<object[]> rows);
    public virtual void Done(bool inProc, ushort cmd, long? count) { }
    public virtual void EnvDb(string db, string old) { }
    public virtual void EnvTran(byte type, long id) { }
}

sealed class Capture : Sink
{
    public readonly List<List<object[]>> Sets = new();
    public override void Result(string[] names, SqlType[] types, List<object[]> rows) => Sets.Add(rows);
}

sealed class Var { public SqlType Type; public object Value; }
sealed class Frame
{
    public readonly Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, string> Tables = new(StringComparer.OrdinalIgnoreCase);
    public int Depth; public bool NoCount;
}
sealed class Param { public string Name, Default; public SqlType Type; public bool Output; }
sealed class Arg { public string Name, Target; public object Value; public SqlType Type; public bool Output; }

sealed class Module
{
    public string Name, Kind, TableVar;   // Kind: P, FN (scalar), IF (inline table), TF (multi-statement table), V, TR
    public List<Param> Params = new();
    public SqlType Returns;
    public List<Tok> BodyTokens, TableDef;
    public List<Stmt> Body;

    public static Module Parse(string text)
    {
        var t = Lexer.Lex(text);
        int i = 1; if (t[i].Is("OR")) i += 2;
        var m = new Module();
        string kw = t[i++].U;
        while (i + 1 < t.Count && t[i + 1].K == T.Dot) i += 2;
        m.Name = t[i++].S;
        m.Kind = kw switch { "VIEW" => "V", "TRIGGER" => "TR", "FUNCTION" => "FN", _ => "P" };
        if (m.Kind is "V" or "TR")
        {
            int a = i; while (a < t.Count && !t[a].Is("AS")) a++;
            m.BodyTokens = t.GetRange(a + 1, t.Count - a - 1);
            return m;
        }
        if (i < t.Count && t[i].K == T.Op && t[i].S == ";") i += 2;
        int pe;
        if (i < t.Count && t[i].K == T.LP) { pe = Rewriter.Close(t, i); i++; }
        else { pe = i; while (pe < t.Count && !t[pe].Is("AS") && !t[pe].Is("WITH") && !t[pe].Is("FOR")) pe++; }
        foreach (var (a, b) in Rewriter.Split(t, i, pe))
        {
            var p = new Param { Name = t[a].S };
            int k = a + 1; if (k < b && t[k].Is("AS")) k++;
            int ts = k; while (k < b && !(t[k].K == T.Op && t[k].S == "=") && !t[k].Is("OUTPUT") && !t[k].Is("OUT") && !t[k].Is("READONLY") && !t[k].Is("VARYING")) k++;
            p.Type = SqlType.Parse(Rewriter.TypeText(t, ts, k));
            if (k < b && t[k].S == "=") { int ds = ++k; while (k < b && !t[k].Is("OUTPUT") && !t[k].Is("OUT") && !t[k].Is("READONLY")) k++; p.Default = text.Substring(t[ds].Pos, t[k - 1].End - t[ds].Pos); }
            for (; k < b; k++) if (t[k].Is("OUTPUT") || t[k].Is("OUT")) p.Output = true;
            m.Params.Add(p);
        }
        i = t[pe].K == T.RP ? pe + 1 : pe;
        if (m.Kind == "FN" && t[i].Is("RETURNS"))
        {
            i++;
            if (t[i].Is("TABLE")) { m.Kind = "IF"; i++; }
            else if (t[i].K == T.Var) { m.Kind = "TF"; m.TableVar = t[i].S; int c = Rewriter.Close(t, i + 2); m.TableDef = t.GetRange(i + 3, c - i - 3); i = c + 1; }
            else { int ts = i; while (!t[i].Is("AS") && !t[i].Is("WITH") && !t[i].Is("BEGIN")) i++; m.Returns = SqlType.Parse(Rewriter.TypeText(t, ts, i)); }
        }
        while (i < t.Count && !t[i].Is("AS") && !t[i].Is("BEGIN")) i++;
        if (i < t.Count && t[i].Is("AS")) i++;
        var body = t.GetRange(i, t.Count - i);
        if (m.Kind == "IF")
        {
            int a = body.FindIndex(x => x.Is("RETURN")) + 1, b = body.Count;
            while (b > a && body[b - 1].K == T.Semi) b--;
            if (body[a].K == T.LP && Rewriter.Close(body, a) == b - 1) { a++; b--; }
            m.BodyTokens = body.GetRange(a, b - a);
        }
        else m.Body = Parser.Parse(body, text);
        return m;
    }
}

sealed class ReturnEx : Exception { public object Value; public ReturnEx(object v) { Value = v; } }
sealed class LoopEx : Exception { public bool Break; public LoopEx(bool b) { Break = b; } }

sealed partial class Session
{
    public readonly Server Srv;
    public string Db, LoginDb;
    SqliteConnection conn;
    sqlite3 h;
    readonly HashSet<string> attached = new(StringComparer.OrdinalIgnoreCase);
    bool tempUsed;
    public int TranCount, Spid;
    long tranId;
    public long RowCount;
    public object LastIdentity;
    public Frame F = new();
    public Sink Out;
    SqlError lastError;
    static int tempSeq;

    public Session(Server srv, string db, Sink sink) { Srv = srv; Out = sink; LoginDb = db; Open(db); }

    // ---------------------------------------------------------------- connection
    void Open(string db)
    {
        string path = Srv.DbPath(db) ?? throw new SqlError($"Database '{db}' does not exist. Make sure that the name is entered correctly.", 911);
        conn?.Dispose();
        conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
        conn.Open();
        Cv.Register(conn, this);
        h = conn.Handle;
        Db = Srv.DbName(db); attached.Clear(); tempUsed = false; TranCount = 0;
        Exec0("PRAGMA journal_mode=WAL; PRAGMA synchronous=OFF; PRAGMA busy_timeout=10000;");
    }

    public void Close() { try { if (TranCount > 0) Exec0("ROLLBACK"); } catch { } conn?.Dispose(); conn = null; }

    public void Reset(bool keepTran)
    {
        if (!keepTran && TranCount > 0) { Exec0("ROLLBACK"); TranCount = 0; }
        F = new Frame(); RowCount = 0; LastIdentity = null; lastError = null;
        if (TranCount == 0 && (tempUsed || !Db.Equals(LoginDb, StringComparison.OrdinalIgnoreCase) || !File.Exists(Srv.DbPath(Db) ?? ""))) Open(LoginDb);
    }

    void Exec0(string sql) { int rc = raw.sqlite3_exec(h, sql); if (rc != 0) throw Err(sql); }

    public void Use(string db)
    {
        if (!Srv.IsDatabase(db)) throw new SqlError($"Database '{db}' does not exist. Make sure that the name is entered correctly.", 911);
        // USE inside an open transaction is refused here with error 574, unlike SQL Server, which
        // lets USE run inside a transaction and keeps that transaction open.
        if (TranCount > 0) throw new SqlError("USE is not supported inside a transaction by this server.", 574);
        string old = Db; Open(db); Out.EnvDb(Db, old);
    }

    void Attach(string db)
    {
        if (attached.Contains(db)) return;
        Exec0($"ATTACH DATABASE {Rewriter.Lit(Srv.DbPath(db))} AS {Rewriter.Q(Srv.DbName(db))}");
        attached.Add(db);
    }

    SqlError Err(string sql)
    {
        string m = raw.sqlite3_errmsg(h).utf8_to_string();
        Srv.Log($"SQLite: {m}\n    {sql}");
        if (SqlError.Last?.Message == m) return SqlError.Last;
        if (m.StartsWith("no such table: ")) return new SqlError($"Invalid object name '{m.Substring(15).Replace("main.", "")}'.", 208);
        if (m.StartsWith("no such column: ")) return new SqlError($"Invalid column name '{m.Substring(16)}'.", 207);
        if (m.StartsWith("UNIQUE constraint failed: ")) return new SqlError($"Violation of PRIMARY KEY constraint. Cannot insert duplicate key ({m.Substring(26)}).", 2627, 14);
        if (m.StartsWith("NOT NULL constraint failed: ")) return new SqlError($"Cannot insert the value NULL into column '{m.Substring(28)}'; column does not allow nulls.", 515);
        if (m.Contains("syntax error") || m.Contains("incomplete input")) return new SqlError("Incorrect syntax: " + m, 102, 15);
        return new SqlError(m, 50000);
    }

    // ---------------------------------------------------------------- raw SQLite
    sealed class Res { public string[] Names, Decl; public List<object[]> Rows = new(); public long Changes; }

    Res Run(string sql, Dictionary<string, object> extra = null)
    {
        if (Srv.Verbose) Srv.Log("  sqlite> " + sql);
        int rc = raw.sqlite3_prepare_v2(h, sql, out sqlite3_stmt st, out string tail);
        if (rc != 0) throw Err(sql);
        if (st == null || st.IsInvalid) return new Res { Names = Array.Empty<string>(), Decl = Array.Empty<string>() };
        try
        {
            int pc = raw.sqlite3_bind_parameter_count(st);
            for (int i = 1; i <= pc; i++)
            {
                string pn = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                object v = extra != null && extra.TryGetValue(pn, out var ev) ? ev : Lookup(pn).Value;
                rc = v switch
                {
                    null => raw.sqlite3_bind_null(st, i), long l => raw.sqlite3_bind_int64(st, i, l), double d => raw.sqlite3_bind_double(st, i, d),
                    byte[] b => raw.sqlite3_bind_blob(st, i, b), _ => raw.sqlite3_bind_text(st, i, Cv.Str(v))
                };
            }
            int n = raw.sqlite3_column_count(st);
            var r = new Res { Names = new string[n], Decl = new string[n] };
            for (int i = 0; i < n; i++) { r.Names[i] = raw.sqlite3_column_name(st, i).utf8_to_string(); r.Decl[i] = raw.sqlite3_column_decltype(st, i).utf8_to_string(); }
            while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
            {
                var row = new object[n];
                for (int i = 0; i < n; i++)
                    row[i] = raw.sqlite3_column_type(st, i) switch
                    {
                        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, i), raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, i),
                        raw.SQLITE_TEXT => raw.sqlite3_column_text(st, i).utf8_to_string(), raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, i).ToArray(), _ => null
                    };
                r.Rows.Add(row);
            }
            if (rc != raw.SQLITE_DONE) throw Err(sql);
            r.Changes = raw.sqlite3_changes(h);
            return r;
        }
        finally { raw.sqlite3_finalize(st); }
    }

    object Scalar(string sql, Dictionary<string, object> p = null) { var r = Run(sql, p); return r.Rows.Count > 0 && r.Rows[0].Length > 0 ? r.Rows[0][0] : null; }

    // ---------------------------------------------------------------- variables
    public Var Lookup(string name)
    {
        if (F.Vars.TryGetValue(name, out var v)) return v;
        throw new SqlError($"Must declare the scalar variable \"{name}\".", 137, 15);
    }

    public SqlType VarType(string name) => F.Vars.TryGetValue(name, out var v) ? v.Type : null;
    public string TableVar(string name) => F.Tables.TryGetValue(name, out var t) ? t : null;
    void Assign(string name, object value) { var v = Lookup(name); v.Value = Cv.To(value, v.Type); }

    public object Eval(List<Tok> e)
    {
        if (e.Count == 1)
        {
            var x = e[0];
            if (x.K == T.Str) return x.S;
            if (x.K == T.Var && TableVar(x.S) == null) return Lookup(x.S).Value;
            if (x.K == T.Num && long.TryParse(x.S, out var l)) return l;
            if (x.Is("NULL") || x.Is("DEFAULT")) return null;
        }
        if (e.Count == 2 && e[0].K == T.Op && e[0].S == "-" && e[1].K == T.Num && long.TryParse(e[1].S, out var nl)) return -nl;
        var q = new List<Tok> { new(T.Word, "SELECT") }; q.AddRange(e);
        var r = Run(new Rewriter(this).Sql(q));
        return r.Rows.Count > 0 ? r.Rows[0][0] : null;
    }

    bool Cond(List<Tok> e)
    {
        var q = new List<Tok> { new(T.Word, "SELECT"), new(T.Word, "CASE"), new(T.Word, "WHEN") };
        q.AddRange(e); q.AddRange(Lexer.Lex("THEN 1 ELSE 0 END"));
        return Run(new Rewriter(this).Sql(q)).Rows[0][0] is long l && l == 1;
    }

    // ---------------------------------------------------------------- batches and statements
    public void Batch(string sql)
    {
        var stmts = Parser.Parse(sql);
        try { foreach (var s in stmts) Exec(s); }
        catch (ReturnEx) { }
        finally { DropFrameTables(F); }
    }

    void Block(List<Stmt> b) { foreach (var s in b) Exec(s); }

    void Exec(Stmt s)
    {
        var t = s.T;
        switch (s.Kind)
        {
            case "SQL": ExecSql(t); break;
            case "BLOCK": Block(s.Body); break;
            // PRINT does nothing in this stub, while SQL Server sends its text to the client as an
            // informational message.
            case "NOP": case "PRINT": break;
            case "IF": if (Cond(t)) Exec(s.A); else if (s.B != null) Exec(s.B); break;
            case "WHILE":
                for (int guard = 0; Cond(t); guard++)
                {
                    // The loop is stopped with an error after a million passes in this stub, while
                    // SQL Server puts no such limit on WHILE.
                    if (guard > 1000000) throw new SqlError("WHILE loop did not end.");
                    try { Exec(s.A); } catch (LoopEx l) { if (l.Break) break; }
                }
                break;
            case "BREAK": case "CONTINUE": throw new LoopEx(s.Kind == "BREAK");
            case "RETURN": throw new ReturnEx(t.Count > 1 ? Eval(t.GetRange(1, t.Count - 1)) : null);
            case "DECLARE": Declare(t); break;
            case "SET": Set(t); break;
            case "EXEC": ExecStmt(t); break;
            case "TRAN": Tran(t); break;
            case "USE": Use(t[1].S); break;
            case "MODULE": CreateModule(s); break;
            case "RAISERROR":
                {
                    int a = t[1].K == T.LP ? 2 : 1, e = t[1].K == T.LP ? Rewriter.Close(t, 1) : t.Count;
                    var args = Rewriter.Split(t, a, e).Select(r => Eval(t.GetRange(r.Item1, r.Item2 - r.Item1))).ToList();
                    string msg = Cv.Str(args[0]) ?? ""; int ai = 3;
                    msg = System.Text.RegularExpressions.Regex.Replace(msg, "%[-+ 0#]*\\d*(?:\\.\\d+)?[hl]?[sdiuxXo]", _ => ai < args.Count ? Cv.Str(args[ai++]) : "");
                    // The first argument is always taken as message text and the state argument is
                    // ignored. SQL Server also accepts a numeric message id looked up in
                    // sys.messages.
                    int sev = args.Count > 1 && args[1] is long sv ? (int)sv : 16;
                    // Messages below severity 11 are dropped here, while SQL Server sends them to
                    // the client as informational messages. Severities above 16 are reported as
                    // 16, while SQL Server keeps the given severity.
                    if (sev >= 11) throw new SqlError(msg, 50000, Math.Min(sev, 16));
                    break;
                }
            case "THROW":
                if (t.Count == 1) throw lastError ?? new SqlError("THROW without an error.");
                {
                    var args = Rewriter.Split(t, 1, t.Count).Select(r => Eval(t.GetRange(r.Item1, r.Item2 - r.Item1))).ToList();
                    // The state argument of THROW is ignored here, while SQL Server reports it
                    // through ERROR_STATE.
                    throw new SqlError(Cv.Str(args[1]), (int)(long)args[0], 16);
                }
            case "TRY":
                try { Exec(s.A); }
                catch (SqlError e) { lastError = e; if (s.B != null) Exec(s.B); }
                break;
            default: throw new SqlError($"Incorrect syntax near '{t.FirstOrDefault()?.S}'.", 102, 15);
        }
    }

    void Declare(List<Tok> t)
    {
        foreach (var (a, b) in Rewriter.Split(t, 1, t.Count))
        {
            string name = t[a].S; int k = a + 1;
            if (k < b && t[k].Is("AS")) k++;
            if (k < b && t[k].Is("TABLE"))
            {
                string tn = "@" + name.TrimStart('@') + "#" + Interlocked.Increment(ref tempSeq);
                Exec0(CreateTableSql(tn, true, t.GetRange(k + 2, Rewriter.Close(t, k + 1) - k - 2)));
                F.Tables[name] = tn; tempUsed = true;
                continue;
            }
            // DECLARE CURSOR fails in this stub, while SQL Server supports cursors. In the same
            // way, @@FETCH_STATUS further down always gives -1.
            if (k < b && t[k].Is("CURSOR")) throw new SqlError("Cursors are not supported by this server.");
            int ts = k; while (k < b && !(t[k].K == T.Op && t[k].S == "=")) k++;
            var v = new Var { Type = SqlType.Parse(Rewriter.TypeText(t, ts, k)) };
            F.Vars[name] = v;
            if (k < b) v.Value = Cv.To(Eval(t.GetRange(k + 1, b - k - 1)), v.Type);
        }
    }

    void Set(List<Tok> t)
    {
        if (t.Count > 2 && t[1].K == T.Var && t[2].K == T.Op)
        {
            var e = t.GetRange(3, t.Count - 3);
            if (t[2].S.Length == 2) { var c = new List<Tok> { t[1], new(T.Op, t[2].S.Substring(0, 1)), new(T.LP, "(") }; c.AddRange(e); c.Add(new Tok(T.RP, ")")); e = c; }
            Assign(t[1].S, Eval(e));
            RowCount = 1;
            return;
        }
        // Only NOCOUNT is handled. Any other SET option is accepted and ignored here, while SQL
        // Server applies it.
        if (t.Count > 2 && t[1].Is("NOCOUNT")) F.NoCount = t[2].Is("ON");
    }

    void Tran(List<Tok> t)
    {
        string w = t[0].U;
        if (w == "BEGIN") BeginTran();
        else if (w == "COMMIT") CommitTran();
        else if (w == "ROLLBACK") RollbackTran();
    }

    public void BeginTran()
    {
        if (TranCount++ == 0) { Exec0("BEGIN"); Out.EnvTran(8, ++tranId); }
    }

    public void CommitTran()
    {
        if (TranCount == 0) throw new SqlError("The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3902);
        if (--TranCount == 0) { Exec0("COMMIT"); Out.EnvTran(9, tranId); }
    }

    public void RollbackTran()
    {
        if (TranCount == 0) throw new SqlError("The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3903);
        TranCount = 0; Exec0("ROLLBACK"); Out.EnvTran(10, tranId);
    }

    void Done(ushort cmd, long count) { RowCount = count; Out.Done(F.Depth > 0, cmd, F.NoCount ? null : count); }

    // ---------------------------------------------------------------- procedures and functions
    void ExecStmt(List<Tok> t)
    {
        if (t[1].K == T.LP)
        {
            string sql = Cv.Str(Eval(t.GetRange(2, Rewriter.Close(t, 1) - 2)));
            var saved = F; F = new Frame { Depth = saved.Depth, NoCount = saved.NoCount };
            try { foreach (var s in Parser.Parse(sql)) Exec(s); } catch (ReturnEx) { } finally { DropFrameTables(F); F = saved; }
            return;
        }
        int i = 1; string ret = null;
        if (t[i].K == T.Var && i + 1 < t.Count && t[i + 1].K == T.Op && t[i + 1].S == "=") { ret = t[i].S; i += 2; }
        var parts = new List<string>();
        if (t[i].K == T.Var) { parts.Add(Cv.Str(Lookup(t[i].S).Value)); i++; }
        else { parts.Add(t[i++].S); while (i < t.Count && t[i].K == T.Dot) { if (t[i + 1].K == T.Dot) { i++; continue; } parts.Add(t[i + 1].S); i += 2; } }
        if (parts.Count == 1 && parts[0].Contains('.')) parts = parts[0].Replace("[", "").Replace("]", "").Split('.').ToList();
        var args = new List<Arg>();
        foreach (var (a, b) in Rewriter.Split(t, i, t.Count))
        {
            var arg = new Arg(); int k = a, e = b;
            if (t[k].K == T.Var && k + 1 < e && t[k + 1].K == T.Op && t[k + 1].S == "=") { arg.Name = t[k].S; k += 2; }
            if (t[e - 1].Is("OUTPUT") || t[e - 1].Is("OUT")) { arg.Output = true; e--; if (t[k].K == T.Var) arg.Target = t[k].S; }
            if (e - k == 1 && t[k].Is("DEFAULT")) continue;
            arg.Value = Eval(t.GetRange(k, e - k));
            if (t[k].K == T.Var && e - k == 1) arg.Type = VarType(t[k].S);
            args.Add(arg);
        }
        string db = parts.Count >= 3 ? parts[^3] : null;
        var (status, outs) = db != null && !db.Equals(Db, StringComparison.OrdinalIgnoreCase) ? CallIn(db, parts[^1], args) : Call(parts[^1], args);
        foreach (var a in args) if (a.Output && a.Target != null && outs.TryGetValue(a.Name ?? "", out var ov)) Assign(a.Target, ov);
        if (ret != null) Assign(ret, (long)status);
    }

    (int, Dictionary<string, object>) CallIn(string db, string name, List<Arg> args)
    {
        string old = Db; Use(db);
        try { return Call(name, args); } finally { Use(old); }
    }

    // Runs a procedure; returns its status and output values (by parameter name).
    public (int, Dictionary<string, object>) Call(string name, List<Arg> args)
    {
        var outs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            string sql = Cv.Str(args[0].Value), decl = args.Count > 1 && args[1].Name is null or "@params" ? Cv.Str(args[1].Value) : null;
            var ps = new List<Param>();
            if (!string.IsNullOrWhiteSpace(decl))
            {
                var dt = Lexer.Lex(decl);
                foreach (var (a, b) in Rewriter.Split(dt, 0, dt.Count))
                {
                    int e = b; bool o = dt[e - 1].Is("OUTPUT") || dt[e - 1].Is("OUT"); if (o) e--;
                    int eq = dt.FindIndex(a, e - a, x => x.K == T.Op && x.S == "=");
                    ps.Add(new Param { Name = dt[a].S, Type = SqlType.Parse(Rewriter.TypeText(dt, a + 1, eq > 0 ? eq : e)), Output = o });
                }
            }
            var f = new Frame { Depth = F.Depth + 1 };
            var rest = args.Skip(decl != null ? 2 : 1).ToList();
            for (int k = 0; k < ps.Count; k++)
            {
                var a = rest.FirstOrDefault(x => ps[k].Name.Equals(x.Name, StringComparison.OrdinalIgnoreCase)) ?? (k < rest.Count && rest[k].Name == null ? rest[k] : null);
                f.Vars[ps[k].Name] = new Var { Type = ps[k].Type ?? a?.Type, Value = Cv.To(a?.Value, ps[k].Type) };
            }
            var saved = F; F = f;
            try { foreach (var s in Parser.Parse(sql)) Exec(s); }
            catch (ReturnEx) { }
            finally { DropFrameTables(f); F = saved; }
            foreach (var p in ps) if (p.Output) outs[p.Name] = f.Vars[p.Name].Value;
            return (0, outs);
        }
        var m = Module(name);
        if (m == null || m.Kind != "P")
        {
            // An unknown procedure whose name begins with sp_ or xp_ returns status 0 here without
            // doing anything. SQL Server raises error 2812 for any procedure it cannot find.
            if (name.StartsWith("sp_", StringComparison.OrdinalIgnoreCase) || name.StartsWith("xp_", StringComparison.OrdinalIgnoreCase)) return (0, outs);
            throw new SqlError($"Could not find stored procedure '{name}'.", 2812);
        }
        var fr = Bind(m, args, F.Depth + 1);
        int status = 0;
        var sv = F; F = fr;
        try { Block(m.Body); }
        catch (ReturnEx r) { status = r.Value == null ? 0 : (int)(long)Cv.To(r.Value, SqlType.Int); }
        catch (LoopEx) { }
        finally { DropFrameTables(fr); F = sv; }
        foreach (var p in m.Params) if (p.Output) outs[p.Name] = fr.Vars[p.Name].Value;
        return (status, outs);
    }

    Frame Bind(Module m, List<Arg> args, int depth)
    {
        var f = new Frame { Depth = depth };
        var positional = args.Where(a => a.Name == null).ToList();
        for (int k = 0; k < m.Params.Count; k++)
        {
            var p = m.Params[k];
            var a = args.FirstOrDefault(x => p.Name.Equals(x.Name, StringComparison.OrdinalIgnoreCase)) ?? (k < positional.Count ? positional[k] : null);
            object v;
            if (a != null) v = a.Value;
            else if (p.Default != null) v = Eval(Lexer.Lex(p.Default));
            else if (p.Output) v = null;
            else throw new SqlError($"Procedure or function '{m.Name}' expects parameter '{p.Name}', which was not supplied.", 201);
            f.Vars[p.Name] = new Var { Type = p.Type, Value = Cv.To(v, p.Type) };
        }
        foreach (var a in args) if (a.Name != null && !f.Vars.ContainsKey(a.Name)) throw new SqlError($"{a.Name} is not a parameter for procedure {m.Name}.", 8145);
        return f;
    }

    public object CallScalarFunction(string name, object[] args)
    {
        var m = Module(name) ?? throw new SqlError($"Cannot find user-defined function '{name}'.", 4121);
        var fr = Bind(m, args.Select(v => new Arg { Value = v }).ToList(), F.Depth + 1);
        var sv = F; F = fr;
        try { Block(m.Body); return null; }
        catch (ReturnEx r) { return Cv.To(r.Value, m.Returns); }
        finally { DropFrameTables(fr); F = sv; }
    }

    public string RunTableFunction(Module m, List<object> args)
    {
        var fr = Bind(m, args.Select(v => new Arg { Value = v }).ToList(), F.Depth + 1);
        string tn = "@" + m.Name + "#" + Interlocked.Increment(ref tempSeq);
        Exec0(CreateTableSql(tn, true, m.TableDef)); tempUsed = true;
        fr.Tables[m.TableVar] = tn;
        var sv = F; F = fr;
        try { Block(m.Body); } catch (ReturnEx) { } finally { F = sv; }
        return tn;
    }

    void DropFrameTables(Frame f)
    {
        foreach (var tn in f.Tables.Values) try { Exec0("DROP TABLE IF EXISTS temp." + Rewriter.Q(tn)); } catch { }
        f.Tables.Clear();
    }

    public Module Module(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        var key = Db + "\u0001" + name;
        lock (Srv.Modules)
        {
            if (Srv.Modules.TryGetValue(key, out var m)) return m;
            var text = Scalar("SELECT text FROM main.__procs WHERE name = @n COLLATE NOCASE", new() { ["@n"] = name }) as string;
            m = text == null ? null : SqlServerStub.Module.Parse(text);
            Srv.Modules[key] = m;
            return m;
        }
    }

    void CreateModule(Stmt s)
    {
        var m = SqlServerStub.Module.Parse(s.Text);
        bool alter = s.T[0].Is("ALTER") || s.T[1].Is("OR");
        // Triggers are only logged here and are neither stored nor fired. SQL Server creates the
        // trigger and runs it on the matching data changes.
        if (m.Kind == "TR") { Srv.Log($"note: trigger {m.Name} ignored"); Done(0, 0); return; }
        if (!alter && ObjectId(m.Name) != null) throw new SqlError($"There is already an object named '{m.Name}' in the database.", 2714);
        if (m.Kind == "V")
        {
            Exec0("DROP VIEW IF EXISTS " + Rewriter.Q(m.Name));
            Run($"CREATE VIEW {Rewriter.Q(m.Name)} AS {new Rewriter(this).Sql(m.BodyTokens)}");
        }
        Run("INSERT OR REPLACE INTO main.__procs (name, type, text) VALUES (@n, @k, @t)", new() { ["@n"] = m.Name, ["@k"] = m.Kind, ["@t"] = s.Text });
        Srv.Changed();
        Out.Done(F.Depth > 0, 0, null);
    }

    // ---------------------------------------------------------------- names, catalog, built-ins
    public bool IsDatabase(string name) => Srv.IsDatabase(name);

    public string TableName(string db, string name)
    {
        if (db == null || db.Equals(Db, StringComparison.OrdinalIgnoreCase))
        {
            if (name.StartsWith("#")) return Rewriter.Q(name);
            var syn = Srv.Synonyms(Db, () => Run("SELECT name, db, tbl FROM main.__synonyms").Rows);
            if (syn.TryGetValue(name, out var target)) return TableName(target.Item1, target.Item2);
            return Rewriter.Q(name);
        }
        if (db.Equals("tempdb", StringComparison.OrdinalIgnoreCase)) return Rewriter.Q(name);
        if (!Srv.IsDatabase(db)) throw new SqlError($"Database '{db}' does not exist. Make sure that the name is entered correctly.", 911);
        Attach(db);
        return Rewriter.Q(Srv.DbName(db)) + "." + Rewriter.Q(name);
    }

    public SqlType ColumnType(string col)
    {
        var map = building ?? Srv.Columns(Db, Catalog);
        if (map.TryGetValue(col, out var t)) return t;
        if (tempUsed)
        {
            var r = Scalar("SELECT p.type FROM temp.sqlite_master m, pragma_table_info(m.name, 'temp') p WHERE m.type = 'table' AND p.name = @c COLLATE NOCASE", new() { ["@c"] = col });
            return SqlType.Parse(r as string);
        }
        return null;
    }

    // Column name → declared type over the tables of the database; view columns that are expressions get their inferred type.
    Dictionary<string, SqlType> Catalog()
    {
        var m = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);
        foreach (var r in Run("SELECT p.name, p.type FROM main.sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite%'").Rows)
            if (!m.ContainsKey((string)r[0]) && SqlType.Parse(r[1] as string) is SqlType t) m[(string)r[0]] = t;
        var rw = new Rewriter(this);
        building = m;
        try
        {
        foreach (var r in Run("SELECT text FROM main.__procs WHERE type = 'V'").Rows)
            try
            {
                var b = SqlServerStub.Module.Parse((string)r[0]).BodyTokens;
                foreach (var it in rw.Items(b, Rewriter.FirstSelect(b), out _))
                    if (!string.IsNullOrEmpty(it.Name) && !m.ContainsKey(it.Name) && it.Hint != null) m[it.Name] = it.Hint;
            }
            catch (SqlError) { }
        }
        finally { building = null; }
        return m;
    }
    Dictionary<string, SqlType> building;

    public object ObjectId(string name)
    {
        if (name == null) return null;
        var parts = name.Replace("[", "").Replace("]", "").Split('.');
        string n = parts[^1], db = parts.Length >= 3 ? parts[^3] : null, schema = "main";
        if (n.StartsWith("#") || "tempdb".Equals(db, StringComparison.OrdinalIgnoreCase)) schema = "temp";
        else if (db != null && !db.Equals(Db, StringComparison.OrdinalIgnoreCase)) { if (!Srv.IsDatabase(db)) return null; Attach(db); schema = Rewriter.Q(Srv.DbName(db)); }
        var p = new Dictionary<string, object> { ["@n"] = n };
        string sql = $"SELECT 1 FROM {schema}.sqlite_master WHERE name = @n COLLATE NOCASE AND type IN ('table','view')";
        if (schema != "temp") sql += $" UNION ALL SELECT 1 FROM {schema}.__procs WHERE name = @n UNION ALL SELECT 1 FROM {schema}.__synonyms WHERE name = @n";
        return Scalar(sql, p) != null ? Cv.ObjId(n) : null;
    }

    public object Builtin(string f, List<object> a)
    {
        object A(int i) => a != null && a.Count > i ? a[i] : null;
        switch (f)
        {
            case "SCOPE_IDENTITY": case "@@IDENTITY": return LastIdentity;
            case "IDENT_CURRENT":
                string tn = Cv.Str(A(0))?.Replace("[", "").Replace("]", "").Split('.')[^1];
                return Scalar("SELECT seq FROM main.sqlite_sequence WHERE name = @n COLLATE NOCASE", new() { ["@n"] = tn });
            case "OBJECT_ID": return ObjectId(Cv.Str(A(0)));
            case "COL_LENGTH":
                {
                    string tb = Cv.Str(A(0))?.Replace("[", "").Replace("]", "").Split('.')[^1];
                    var ty = Scalar($"SELECT p.type FROM {(tb?.StartsWith("#") == true ? "temp" : "main")}.sqlite_master m, pragma_table_info(m.name) p WHERE m.name = @t COLLATE NOCASE AND p.name = @c COLLATE NOCASE",
                        new() { ["@t"] = tb, ["@c"] = Cv.Str(A(1)) }) as string;
                    var st = ty == null ? null : SqlType.Parse(ty) ?? SqlType.NVarChar;
                    return st == null ? null : st.Max ? -1L : st.K switch { TK.NVarChar => st.Len > 0 ? 2L * st.Len : 60L, TK.TinyInt or TK.Bit => 1L, TK.SmallInt => 2L, TK.Int or TK.Real => 4L, TK.Guid => 16L, TK.Decimal => 9L, _ => 8L };
                }
            case "DB_NAME": return A(0) == null ? Db : Srv.DatabaseList().ElementAtOrDefault((int)(long)A(0) - 1);
            case "DB_ID": return (long)(Srv.DatabaseList().FindIndex(x => x.Equals(Cv.Str(A(0)) ?? Db, StringComparison.OrdinalIgnoreCase)) + 1);
            // Login, user, host and application names are fixed values here, while SQL Server
            // reports those of the actual connection.
            case "SUSER_SNAME": case "SUSER_NAME": return "sa";
            case "USER_NAME": return "dbo";
            case "HOST_NAME": case "@@SERVERNAME": return "localhost";
            case "APP_NAME": return "";
            // The last caught error stays visible after its CATCH block and in later statements
            // until Reset. In SQL Server, ERROR_MESSAGE and the other ERROR_ functions give NULL
            // outside a CATCH block, and @@ERROR is reset by each statement.
            case "ERROR_MESSAGE": return lastError?.Message;
            case "ERROR_NUMBER": case "@@ERROR": return lastError == null ? (f == "@@ERROR" ? 0L : null) : (long)lastError.Number;
            case "ERROR_SEVERITY": return lastError == null ? null : (long)lastError.Class;
            // ERROR_STATE and ERROR_LINE give 1 for any error here, while SQL Server reports the
            // raised state and the actual line number.
            case "ERROR_STATE": return lastError == null ? null : 1L;
            case "ERROR_LINE": return lastError == null ? null : 1L;
            case "@@ROWCOUNT": return RowCount;
            case "@@TRANCOUNT": return (long)TranCount;
            case "@@SPID": return (long)Spid;
            case "@@NESTLEVEL": return (long)F.Depth;
            case "@@FETCH_STATUS": return -1L;
            case "@@DATEFIRST": return 7L;
            case "@@LANGUAGE": return "us_english";
            case "@@VERSION": return "Microsoft SQL Server 2012 - 11.0.2100.60 (stand-in over SQLite)";
            case "SERVERPROPERTY":
                // Only these property names are answered, and with fixed values. Any other
                // property gives null, even where SQL Server would return a value.
                return Cv.Str(A(0))?.ToLowerInvariant() switch { "productversion" => "11.0.2100.60", "edition" => "Express Edition", "collation" => "Cyrillic_General_CI_AS", "machinename" or "servername" => "localhost", _ => null };
            default: return null;
        }
    }

    public string SystemView(string v)
    {
        switch (v)
        {
            case "sys.databases": case "sys.sysdatabases": case ".sysdatabases": case "dbo.sysdatabases":
                var l = Srv.DatabaseList();
                var rows = string.Join(", ", l.Select((n, i) => $"({Rewriter.Lit(n)}, {(i == 0 ? 1 : i + 4)})"));
                // Collation, compatibility level and create date are the same fixed values for
                // every database here, while SQL Server reports each database's own settings.
                return $"SELECT column1 COLLATE CI AS name, column2 AS database_id, column2 AS dbid, 0 AS state, 'ONLINE' AS state_desc, 'Cyrillic_General_CI_AS' AS collation_name, 110 AS compatibility_level, '2012-01-01 00:00:00.000' AS create_date, 0 AS is_read_only FROM (VALUES {rows})";
            case "sys.objects": case "sys.tables": case "sys.views": case "sys.procedures": case "sys.synonyms": case "sys.sysobjects":
                string all = "SELECT name COLLATE CI AS name, tobjid(name) AS object_id, tobjid(name) AS id, CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS type, 1 AS schema_id FROM main.sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_\\_%' ESCAPE '\\' "
                    + "UNION ALL SELECT name, tobjid(name), tobjid(name), CASE type WHEN 'P' THEN 'P' WHEN 'FN' THEN 'FN' WHEN 'IF' THEN 'IF' WHEN 'TF' THEN 'TF' ELSE type END, 1 FROM main.__procs WHERE type <> 'V' "
                    + "UNION ALL SELECT name, tobjid(name), tobjid(name), 'SN', 1 FROM main.__synonyms";
                string filter = v switch { "sys.tables" => "type = 'U'", "sys.views" => "type = 'V'", "sys.procedures" => "type = 'P'", "sys.synonyms" => "type = 'SN'", _ => "1 = 1" };
                // Every object type other than U, V, P and SN, including inline and
                // multi-statement table functions, is described here as SQL_SCALAR_FUNCTION. SQL
                // Server gives table-valued functions their own type_desc values.
                return $"SELECT name, object_id, id, type, type AS xtype, schema_id, CASE type WHEN 'U' THEN 'USER_TABLE' WHEN 'V' THEN 'VIEW' WHEN 'P' THEN 'SQL_STORED_PROCEDURE' WHEN 'SN' THEN 'SYNONYM' ELSE 'SQL_SCALAR_FUNCTION' END AS type_desc FROM ({all}) WHERE {filter}";
            case "information_schema.tables":
                return $"SELECT {Rewriter.Lit(Db)} AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name COLLATE CI AS TABLE_NAME, CASE type WHEN 'table' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM main.sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_\\_%' ESCAPE '\\'";
            case "information_schema.columns":
                // DATA_TYPE is the column's declared SQLite type text, so it can carry a length
                // such as nvarchar(50). SQL Server gives only the base type name and puts the
                // length in separate columns.
                return $"SELECT {Rewriter.Lit(Db)} AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE CI AS TABLE_NAME, p.name COLLATE CI AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, CASE p.\"notnull\" WHEN 1 THEN 'NO' ELSE 'YES' END AS IS_NULLABLE, p.type AS DATA_TYPE FROM main.sqlite_master m, pragma_table_info(m.name) p WHERE m.type IN ('table','view') AND m.name NOT LIKE 'sqlite%'";
            case "information_schema.routines":
                return "SELECT name COLLATE CI AS ROUTINE_NAME, 'dbo' AS ROUTINE_SCHEMA, CASE type WHEN 'P' THEN 'PROCEDURE' ELSE 'FUNCTION' END AS ROUTINE_TYPE FROM main.__procs WHERE type <> 'V'";
        }
        return null;
    }
}
