// Stand-in for Microsoft SQL Server: the SQL statements of a session (queries, DML, DDL, databases, synonyms).
using SQLitePCL;

namespace SqlServerStub;

sealed partial class Session
{
    const ushort SELECT = 0xC1, INSERT = 0xC3, DELETE = 0xC4, UPDATE = 0xC5;
    static readonly HashSet<string> JoinWords = new(StringComparer.OrdinalIgnoreCase) { "JOIN", "INNER", "LEFT", "RIGHT", "FULL", "OUTER", "CROSS" };

    static int Find(List<Tok> t, int from, int to, params string[] words)
    {
        int d = 0;
        for (int i = from; i < to; i++)
        {
            if (t[i].K == T.LP) d++; else if (t[i].K == T.RP) d--;
            else if (d == 0 && t[i].K == T.Word && words.Any(w => t[i].Is(w))) return i;
        }
        return -1;
    }

    static int ChainEnd(List<Tok> t, int i)
    {
        i++;
        while (i < t.Count && t[i].K == T.Dot) { i++; if (i < t.Count && t[i].IsName) i++; }
        return i;
    }

    void ExecSql(List<Tok> t)
    {
        string w = t[0].K == T.LP ? "SELECT" : t[0].U;
        switch (w)
        {
            case "SELECT": Query(t); break;
            case "WITH":
                int v = Find(t, 1, t.Count, "SELECT", "INSERT", "UPDATE", "DELETE");
                if (v < 0 || t[v].Is("SELECT")) Query(t); else Dml(t, t[v].Is("INSERT") ? INSERT : t[v].Is("UPDATE") ? UPDATE : DELETE);
                break;
            case "INSERT":
                if (!t[1].Is("INTO")) t.Insert(1, new Tok(T.Word, "INTO"));
                int ex = Find(t, 2, t.Count, "EXEC", "EXECUTE");
                if (ex > 0) InsertExec(t, ex); else Dml(t, INSERT);
                break;
            case "UPDATE": Dml(UpdateFrom(t), UPDATE); break;
            case "DELETE": Dml(DeleteFrom(t), DELETE); break;
            case "CREATE": Create(t); break;
            case "ALTER": Alter(t); break;
            case "DROP": Drop(t); break;
            case "TRUNCATE":
                {
                    string n = new Rewriter(this).Sql(t.GetRange(2, t.Count - 2));
                    Run("DELETE FROM " + n);
                    try { Run("DELETE FROM main.sqlite_sequence WHERE name = @n COLLATE NOCASE", new() { ["@n"] = t[^1].S }); } catch (SqlError) { }
                    Out.Done(F.Depth > 0, 0, null);
                    break;
                }
            case "RESTORE": Restore(t); break;
            // BACKUP writes no file in this stub and only reports completion, unlike SQL Server,
            // which writes the database to the named backup device.
            case "BACKUP": Out.Done(F.Depth > 0, 0, null); break;
            default: throw new SqlError($"Incorrect syntax near '{t[0].S}'.", 102, 15);
        }
    }

    // ---------------------------------------------------------------- queries
    void Query(List<Tok> t)
    {
        var rw = new Rewriter(this);
        int s0 = Rewriter.FirstSelect(t);
        int end = t.Count;
        var items = s0 >= 0 ? rw.Items(t, s0, out end) : new List<Item>();
        if (items.Count > 0 && items[0].AssignVar != null)
        {
            var q = new List<Tok>(t);
            for (int k = items.Count - 1; k >= 0; k--) if (items[k].AssignVar != null) q.RemoveRange(items[k].A - 2, 2);
            var r = Run(rw.Sql(q));
            if (r.Rows.Count > 0) for (int k = 0; k < items.Count; k++) if (items[k].AssignVar != null) Assign(items[k].AssignVar, r.Rows[^1][k]);
            RowCount = r.Rows.Count;
            return;
        }
        if (end < t.Count && t[end].Is("INTO")) { SelectInto(t, end, rw); return; }
        var res = Run(rw.Sql(t));
        var (names, types) = Describe(res, items, rw.AliasHints(t));
        Out.Result(names, types, res.Rows);
        Done(SELECT, res.Rows.Count);
    }

    (string[], SqlType[]) Describe(Res r, List<Item> items, Dictionary<string, SqlType> aliases)
    {
        int n = r.Names.Length;
        bool use = items != null && items.Count == n && !items.Any(i => i.Star || i.AssignVar != null);
        var names = new string[n]; var types = new SqlType[n];
        for (int c = 0; c < n; c++)
        {
            var it = use ? items[c] : null;
            names[c] = it != null ? it.Name : r.Names[c];
            types[c] = SqlType.Parse(r.Decl[c]) ?? it?.Hint ?? (aliases != null && aliases.TryGetValue(names[c] ?? "", out var h) ? h : null)
                ?? ColumnType(it?.Col ?? r.Names[c]) ?? SqlType.OfValues(r.Rows.Select(x => x[c]));
        }
        return (names, types);
    }

    void SelectInto(List<Tok> t, int into, Rewriter rw)
    {
        int ce = ChainEnd(t, into + 1);
        var parts = t.GetRange(into + 1, ce - into - 1).Where(x => x.IsName).Select(x => x.S).ToList();
        var q = new List<Tok>(t); q.RemoveRange(into, ce - into);
        var r = Run(rw.Sql(q));
        var (names, types) = Describe(r, rw.Items(q, Rewriter.FirstSelect(q), out _), rw.AliasHints(q));
        string name = parts[^1];
        bool temp = name.StartsWith("#");
        string qn = temp ? "temp." + Rewriter.Q(name) : parts.Count >= 3 ? TableName(parts[^3], name) : Rewriter.Q(name);
        if (temp) tempUsed = true;
        var cols = names.Select((c, i) => Rewriter.Q(string.IsNullOrEmpty(c) ? "Column" + (i + 1) : c) + " " + types[i].Decl);
        Run($"CREATE TABLE {qn} (\n  {string.Join(",\n  ", cols)}\n)");
        if (!temp) Srv.Changed();
        string ins = $"INSERT INTO {qn} VALUES ({string.Join(", ", names.Select((_, i) => "@__v" + i))})";
        foreach (var row in r.Rows) Run(ins, row.Select((v, i) => (v, i)).ToDictionary(x => "@__v" + x.i, x => x.v));
        Done(INSERT, r.Rows.Count);
    }

    // ---------------------------------------------------------------- DML
    void Dml(List<Tok> t, ushort cmd)
    {
        var rw = new Rewriter(this);
        List<Item> outItems = null;
        int o = Find(t, 1, t.Count, "OUTPUT");
        if (o > 0)
        {
            int e = cmd == INSERT ? Find(t, o, t.Count, "VALUES", "SELECT", "DEFAULT") : Find(t, o, t.Count, "FROM", "WHERE");
            if (e < 0) e = t.Count;
            var items = t.GetRange(o + 1, e - o - 1);
            // OUTPUT ... INTO raises an error in this stub, unlike SQL Server, which accepts it
            // and inserts the output rows into the named table or table variable.
            if (Find(items, 0, items.Count, "INTO") >= 0) throw new SqlError("OUTPUT ... INTO is not supported by this server.");
            for (int i = items.Count - 2; i >= 0; i--) if ((items[i].Is("INSERTED") || items[i].Is("DELETED")) && items[i + 1].K == T.Dot) items.RemoveRange(i, 2);
            t = new List<Tok>(t); t.RemoveRange(o, e - o);
            t.Add(new Tok(T.Word, "RETURNING")); t.AddRange(items);
            var sel = new List<Tok> { new(T.Word, "SELECT") }; sel.AddRange(items);
            outItems = rw.Items(sel, 0, out _);
        }
        var r = Run(rw.Sql(t));
        if (cmd == INSERT && r.Changes > 0) LastIdentity = raw.sqlite3_last_insert_rowid(h);
        if (outItems != null) { var (names, types) = Describe(r, outItems, null); Out.Result(names, types, r.Rows); }
        Done(cmd, r.Changes);
    }

    void InsertExec(List<Tok> t, int ex)
    {
        var cap = new Capture(); var saved = Out; Out = cap;
        try { ExecStmt(t.GetRange(ex, t.Count - ex)); } finally { Out = saved; }
        var head = new Rewriter(this).Sql(t.GetRange(0, ex));
        long n = 0;
        foreach (var row in cap.Sets.SelectMany(x => x))
        {
            Run($"{head} VALUES ({string.Join(", ", row.Select((_, i) => "@__v" + i))})", row.Select((v, i) => (v, i)).ToDictionary(x => "@__v" + x.i, x => x.v));
            n++;
        }
        Done(INSERT, n);
    }

    // UPDATE x SET ... FROM a x JOIN b ON c WHERE w  →  UPDATE a AS x SET ... FROM b WHERE c AND w
    List<Tok> UpdateFrom(List<Tok> t)
    {
        int set = Find(t, 1, t.Count, "SET");
        if (set < 0) return t;
        int ts = 1;
        // The TOP clause is skipped and not copied into the rewritten statement, so every matching
        // row is updated, unlike SQL Server, which updates at most the given number of rows.
        if (t[ts].Is("TOP")) ts = t[ts + 1].K == T.LP ? Rewriter.Close(t, ts + 1) + 1 : ts + 2;
        int from = Find(t, set, t.Count, "FROM"), where = Find(t, set, t.Count, "WHERE");
        int setEnd = from > 0 ? from : where > 0 ? where : t.Count;
        var setList = t.GetRange(set, setEnd - set);
        foreach (var (a, b) in Rewriter.Split(setList, 1, setList.Count).AsEnumerable().Reverse())
            if (b - a > 3 && setList[a].IsName && setList[a + 1].K == T.Dot && setList[a + 2].IsName) setList.RemoveRange(a, 2);
        var target = t[ChainEnd(t, ts) - 1].S;
        var r = new List<Tok> { t[0] };
        if (from < 0) { r.AddRange(t.GetRange(ts, set - ts)); r.AddRange(setList); r.AddRange(t.GetRange(setEnd, t.Count - setEnd)); return r; }
        int fe = where > 0 ? where : t.Count;
        var refs = FromRefs(t, from + 1, fe);
        int idx = refs.FindIndex(x => target.Equals(x.alias, StringComparison.OrdinalIgnoreCase) || (x.alias == null && target.Equals(t[x.te - 1].S, StringComparison.OrdinalIgnoreCase)));
        if (idx < 0) idx = refs.FindIndex(x => target.Equals(t[x.te - 1].S, StringComparison.OrdinalIgnoreCase));
        if (idx < 0) throw new SqlError("UPDATE ... FROM: the updated table must appear in the FROM clause.");
        var me = refs[idx];
        r.AddRange(t.GetRange(me.ts, me.te - me.ts));
        r.Add(new Tok(T.Word, "AS")); r.Add(new Tok(T.Quoted, me.alias ?? t[me.te - 1].S));
        r.AddRange(setList);
        var conds = new List<List<Tok>>();
        if (me.on > 0) conds.Add(t.GetRange(me.on + 1, me.end - me.on - 1));
        var rest = new List<Tok>(); bool first = true;
        for (int k = 0; k < refs.Count; k++)
        {
            if (k == idx) continue;
            var x = refs[k];
            if (first)
            {
                int e = x.on > 0 ? x.on : x.end;
                rest.AddRange(t.GetRange(x.ts, e - x.ts));
                if (x.on > 0) conds.Add(t.GetRange(x.on + 1, x.end - x.on - 1));
                first = false;
            }
            else rest.AddRange(t.GetRange(x.js, x.end - x.js));
        }
        if (rest.Count > 0) { r.Add(new Tok(T.Word, "FROM")); r.AddRange(rest); }
        if (where > 0) conds.Add(t.GetRange(where + 1, t.Count - where - 1));
        for (int k = 0; k < conds.Count; k++)
        {
            r.Add(new Tok(T.Word, k == 0 ? "WHERE" : "AND")); r.Add(new Tok(T.LP, "(")); r.AddRange(conds[k]); r.Add(new Tok(T.RP, ")"));
        }
        return r;
    }

    List<(int js, int ts, int te, string alias, int on, int end)> FromRefs(List<Tok> t, int a, int b)
    {
        var refs = new List<(int, int, int, string, int, int)>();
        int p = a;
        while (p < b)
        {
            int js = p;
            while (p < b && (t[p].K == T.Comma || (t[p].K == T.Word && JoinWords.Contains(t[p].S)))) p++;
            int ts = p;
            p = t[p].K == T.LP ? Rewriter.Close(t, p) + 1 : ChainEnd(t, p);
            int te = p; string alias = null;
            if (p < b && t[p].Is("AS")) p++;
            if (p < b && t[p].IsName && !(t[p].K == T.Word && (JoinWords.Contains(t[p].S) || t[p].Is("ON") || t[p].Is("WITH")))) alias = t[p++].S;
            int on = -1;
            if (p < b && t[p].Is("ON"))
            {
                on = p++;
                int d = 0;
                for (; p < b; p++)
                {
                    if (t[p].K == T.LP) d++; else if (t[p].K == T.RP) d--;
                    else if (d == 0 && (t[p].K == T.Comma || (t[p].K == T.Word && JoinWords.Contains(t[p].S)))) break;
                }
            }
            refs.Add((js, ts, te, alias, on, p));
        }
        return refs;
    }

    // DELETE [FROM] x FROM a x JOIN ... WHERE w  →  DELETE FROM a WHERE rowid IN (SELECT x.rowid FROM a x JOIN ... WHERE w); DELETE t WHERE → DELETE FROM t WHERE
    List<Tok> DeleteFrom(List<Tok> t)
    {
        int k = 1;
        // TOP is removed from DELETE, so every matching row is deleted, unlike SQL Server, which
        // deletes at most the given number of rows.
        if (t[k].Is("TOP")) { int e = t[k + 1].K == T.LP ? Rewriter.Close(t, k + 1) + 1 : k + 2; t = new List<Tok>(t); t.RemoveRange(k, e - k); }
        if (t[k].Is("FROM")) k++;
        int ce = ChainEnd(t, k);
        if (ce < t.Count && t[ce].Is("FROM"))
        {
            string target = t[ce - 1].S;
            int where = Find(t, ce + 1, t.Count, "WHERE"), fe = where > 0 ? where : t.Count;
            var refs = FromRefs(t, ce + 1, fe);
            var me = refs.FirstOrDefault(x => target.Equals(x.alias, StringComparison.OrdinalIgnoreCase) || target.Equals(t[x.te - 1].S, StringComparison.OrdinalIgnoreCase));
            if (me.te == 0) throw new SqlError("DELETE ... FROM: the deleted table must appear in the FROM clause.");
            var r = new List<Tok> { new(T.Word, "DELETE"), new(T.Word, "FROM") };
            r.AddRange(t.GetRange(me.ts, me.te - me.ts));
            r.AddRange(Lexer.Lex("WHERE rowid IN (SELECT"));
            r.Add(new Tok(T.Quoted, target)); r.Add(new Tok(T.Dot, ".")); r.Add(new Tok(T.Word, "rowid", "rowid")); r.Add(new Tok(T.Word, "FROM"));
            r.AddRange(t.GetRange(ce + 1, t.Count - ce - 1)); r.Add(new Tok(T.RP, ")"));
            return r;
        }
        if (k == 1) { t = new List<Tok>(t); t.Insert(1, new Tok(T.Word, "FROM")); }
        return t;
    }

    // ---------------------------------------------------------------- DDL
    void Create(List<Tok> t)
    {
        int i = 1;
        while (i < t.Count && (t[i].Is("UNIQUE") || t[i].Is("CLUSTERED") || t[i].Is("NONCLUSTERED"))) i++;
        string what = t[i].U;
        switch (what)
        {
            case "TABLE":
                {
                    int ce = ChainEnd(t, i + 1);
                    var parts = t.GetRange(i + 1, ce - i - 1).Where(x => x.IsName).Select(x => x.S).ToList();
                    string name = parts[^1], schema = null;
                    bool temp = name.StartsWith("#");
                    if (temp) tempUsed = true;
                    else if (parts.Count >= 3 && !parts[^3].Equals(Db, StringComparison.OrdinalIgnoreCase)) { TableName(parts[^3], name); schema = Rewriter.Q(Srv.DbName(parts[^3])); }
                    Exec0(CreateTableSql(name, temp, t.GetRange(ce + 1, Rewriter.Close(t, ce) - ce - 1), schema));
                    if (!temp) Srv.Changed();
                    break;
                }
            case "DATABASE":
                if (Srv.IsDatabase(t[i + 1].S)) throw new SqlError($"Database '{t[i + 1].S}' already exists. Choose a different database name.", 1801);
                Srv.CreateDatabase(t[i + 1].S);
                break;
            case "SYNONYM":
                {
                    int ce = ChainEnd(t, i + 1);
                    string name = t[ce - 1].S;
                    var target = t.GetRange(ce + 1, t.Count - ce - 1).Where(x => x.IsName || x.K == T.Dot).ToList();
                    var parts = new List<string>();
                    for (int k = 0; k < target.Count; k++) if (target[k].IsName) parts.Add(target[k].S); else if (k > 0 && target[k - 1].K == T.Dot) parts.Add("");
                    string db = parts.Count >= 3 ? parts[^3] : Db;
                    if (ObjectId(name) != null) throw new SqlError($"There is already an object named '{name}' in the database.", 2714);
                    Run("INSERT INTO main.__synonyms (name, db, tbl) VALUES (@n, @d, @t)", new() { ["@n"] = name, ["@d"] = db, ["@t"] = parts[^1] });
                    Srv.Changed();
                    break;
                }
            // These CREATE kinds make no change in this stub and only report completion, unlike
            // SQL Server, which creates the index, schema, user, login, role, type, statistics or
            // full-text object and validates its definition.
            case "INDEX": case "SCHEMA": case "USER": case "LOGIN": case "ROLE": case "TYPE": case "STATISTICS": case "FULLTEXT": break;
            default: throw new SqlError($"CREATE {what} is not supported by this server.", 102, 15);
        }
        Out.Done(F.Depth > 0, 0, null);
    }

    // T-SQL column and constraint list → SQLite CREATE TABLE (declared types kept, text columns with the CI collation).
    string CreateTableSql(string name, bool temp, List<Tok> d, string schema = null)
    {
        var lines = new List<string>(); var pk = new List<string>(); var uniques = new List<string>();
        string identity = null; long seed = 1;
        foreach (var (a0, b) in Rewriter.Split(d, 0, d.Count))
        {
            int a = a0;
            if (d[a].Is("CONSTRAINT")) a += 2;
            if (d[a].Is("PRIMARY") || d[a].Is("UNIQUE"))
            {
                int lp = d.FindIndex(a, b - a, x => x.K == T.LP);
                var cols = Rewriter.Split(d, lp + 1, Rewriter.Close(d, lp)).Select(r => d[r.Item1].S).ToList();
                if (d[a].Is("PRIMARY")) pk = cols; else uniques.Add(string.Join(", ", cols.Select(Rewriter.Q)));
                continue;
            }
            // Table-level FOREIGN KEY and CHECK constraints are dropped from the definition, so
            // this stub enforces neither, unlike SQL Server.
            if (d[a].Is("FOREIGN") || d[a].Is("CHECK") || d[a].Is("INDEX") || d[a].Is("PERIOD")) continue;
            var (line, isId, sd, isPk, isUq) = ColumnDef(d, a, b);
            if (isId) { identity = d[a].S; seed = sd; }
            if (isPk) pk = new List<string> { d[a].S };
            if (isUq) uniques.Add(Rewriter.Q(d[a].S));
            lines.Add(line);
        }
        if (identity != null)
        {
            int li = lines.FindIndex(l => l.StartsWith(Rewriter.Q(identity) + " "));
            lines[li] = Rewriter.Q(identity) + " integer PRIMARY KEY AUTOINCREMENT NOT NULL";
            if (pk.Count > 0 && !(pk.Count == 1 && pk[0].Equals(identity, StringComparison.OrdinalIgnoreCase))) uniques.Add(string.Join(", ", pk.Select(Rewriter.Q)));
        }
        else if (pk.Count > 0) lines.Add("PRIMARY KEY (" + string.Join(", ", pk.Select(Rewriter.Q)) + ")");
        lines.AddRange(uniques.Select(u => "UNIQUE (" + u + ")"));
        string qn = (schema != null ? schema + "." : temp ? "temp." : "") + Rewriter.Q(name);
        string sql = $"CREATE TABLE {qn} (\n  {string.Join(",\n  ", lines)}\n)";
        if (identity != null && seed != 1) sql += $"; INSERT INTO {(schema ?? (temp ? "temp" : "main"))}.sqlite_sequence (name, seq) VALUES ({Rewriter.Lit(name)}, {seed - 1})";
        return sql;
    }

    (string, bool, long, bool, bool) ColumnDef(List<Tok> d, int a, int b)
    {
        string col = d[a].S;
        int k = a + 1;
        if (k < b && d[k].Is("AS"))
        {
            int e = Rewriter.Close(d, k + 1);
            return ($"{Rewriter.Q(col)} GENERATED ALWAYS AS ({new Rewriter(this).Sql(d.GetRange(k + 2, e - k - 2))}) VIRTUAL", false, 1, false, false);
        }
        int ts = k; k = ChainEnd(d, k);
        if (k < b && d[k].K == T.LP) k = Rewriter.Close(d, k) + 1;
        string type = Rewriter.TypeText(d, ts, k);
        var st = SqlType.Parse(type);
        bool notNull = false, id = false, pk = false, uq = false; long seed = 1; string def = null;
        while (k < b)
        {
            var x = d[k];
            if (x.Is("NOT") && k + 1 < b && d[k + 1].Is("NULL")) { notNull = true; k += 2; }
            else if (x.Is("NOT") && k + 1 < b && d[k + 1].Is("FOR")) k += 3;
            else if (x.Is("IDENTITY"))
            {
                id = true; k++;
                // Only the seed of IDENTITY(seed, increment) is read, unlike SQL Server, which
                // also steps new identity values by the increment.
                if (k < b && d[k].K == T.LP) { int e = Rewriter.Close(d, k); long.TryParse(d[k + 1].S, out seed); if (seed == 0 && d[k + 1].S != "0") seed = 1; k = e + 1; }
            }
            else if (x.Is("DEFAULT"))
            {
                int s = ++k;
                if (d[k].K == T.Op) k++;
                if (d[k].K == T.LP) k = Rewriter.Close(d, k) + 1;
                else if (k + 1 < b && d[k + 1].K == T.LP) k = Rewriter.Close(d, k + 1) + 1;
                else k++;
                def = new Rewriter(this).Sql(d.GetRange(s, k - s));
            }
            else if (x.Is("PRIMARY")) { pk = true; k += 2; }
            else if (x.Is("UNIQUE")) { uq = true; k++; }
            else if (x.Is("REFERENCES"))
            {
                // Column-level REFERENCES clauses are skipped without creating a foreign key,
                // unlike SQL Server, which enforces it.
                k = ChainEnd(d, k + 1);
                if (k < b && d[k].K == T.LP) k = Rewriter.Close(d, k) + 1;
                while (k < b && d[k].Is("ON")) { k += 2; if (d[k].Is("NO") || d[k].Is("SET")) k++; k++; }
            }
            else if (x.Is("CHECK")) k = Rewriter.Close(d, k + 1) + 1;
            else if (x.Is("CONSTRAINT") || x.Is("COLLATE")) k += 2;
            else if (x.K == T.LP) k = Rewriter.Close(d, k) + 1;
            else k++;
        }
        string line = Rewriter.Q(col) + " " + type + (st != null && st.K is TK.NVarChar or TK.Guid ? " COLLATE CI" : "") + (notNull ? " NOT NULL" : "") + (def != null ? $" DEFAULT ({def})" : "");
        return (line, id, seed, pk, uq);
    }

    void Rebuild(string table, Func<List<string>, List<string>> edit)
    {
        var sql = Scalar("SELECT sql FROM main.sqlite_master WHERE type = 'table' AND name = @n COLLATE NOCASE", new() { ["@n"] = table }) as string
            ?? throw new SqlError($"Cannot find the object \"{table}\".", 4902);
        int a = sql.IndexOf("(\n", StringComparison.Ordinal), b = sql.LastIndexOf("\n)", StringComparison.Ordinal);
        var lines = edit(sql.Substring(a + 2, b - a - 2).Split(",\n").Select(l => l.Trim()).ToList());
        var seq = Scalar("SELECT seq FROM main.sqlite_sequence WHERE name = @n COLLATE NOCASE", new() { ["@n"] = table });
        bool own = TranCount == 0;
        if (own) Exec0("BEGIN");
        try
        {
            Run($"CREATE TABLE \"__rebuild\" (\n  {string.Join(",\n  ", lines)}\n)");
            Run($"INSERT INTO \"__rebuild\" SELECT * FROM {Rewriter.Q(table)}");
            Run($"DROP TABLE {Rewriter.Q(table)}");
            Run($"ALTER TABLE \"__rebuild\" RENAME TO {Rewriter.Q(table)}");
            if (seq != null && Run("UPDATE main.sqlite_sequence SET seq = max(seq, @s) WHERE name = @n", new() { ["@n"] = table, ["@s"] = seq }).Changes == 0)
                Run("INSERT INTO main.sqlite_sequence (name, seq) VALUES (@n, @s)", new() { ["@n"] = table, ["@s"] = seq });
            if (own) Exec0("COMMIT");
        }
        catch { if (own) Exec0("ROLLBACK"); throw; }
    }

    void Alter(List<Tok> t)
    {
        if (t[1].Is("TABLE"))
        {
            int ce = ChainEnd(t, 2);
            string table = t[ce - 1].S, qt = new Rewriter(this).Sql(t.GetRange(2, ce - 2));
            int k = ce;
            if (t[k].Is("WITH")) k += 2;
            // Besides DEFAULT ... FOR, ADD CONSTRAINT forms and DROP CONSTRAINT report success
            // without changing the table in this stub, unlike SQL Server, which adds or removes
            // the constraint.
            if (t[k].Is("ADD"))
            {
                k++;
                int defIdx = Find(t, k, t.Count, "DEFAULT");
                if (t[k].Is("CONSTRAINT") || t[k].Is("DEFAULT") || t[k].Is("PRIMARY") || t[k].Is("FOREIGN") || t[k].Is("UNIQUE") || t[k].Is("CHECK"))
                {
                    int forIdx = Find(t, k, t.Count, "FOR");
                    if (defIdx > 0 && forIdx > defIdx)
                    {
                        string def = new Rewriter(this).Sql(t.GetRange(defIdx + 1, forIdx - defIdx - 1)), col = Rewriter.Q(t[forIdx + 1].S);
                        Rebuild(table, ls => ls.Select(l => l.StartsWith(col + " ", StringComparison.OrdinalIgnoreCase) ? System.Text.RegularExpressions.Regex.Replace(l, @" DEFAULT \(.*\)$", "") + $" DEFAULT ({def})" : l).ToList());
                    }
                }
                else
                    foreach (var (a, b) in Rewriter.Split(t, k, t.Count))
                    {
                        var line = ColumnDef(t, a, b).Item1;
                        // A NOT NULL column added without a DEFAULT is made nullable in this stub,
                        // unlike SQL Server, which keeps NOT NULL and refuses the change on a
                        // table that already has rows.
                        if (!line.Contains(" DEFAULT ")) line = line.Replace(" NOT NULL", "");
                        Run($"ALTER TABLE {qt} ADD COLUMN {line}");
                    }
            }
            else if (t[k].Is("DROP") && !t[k + 1].Is("CONSTRAINT"))
            {
                int a0 = t[k + 1].Is("COLUMN") ? k + 2 : k + 1;
                foreach (var (a, _) in Rewriter.Split(t, a0, t.Count)) Run($"ALTER TABLE {qt} DROP COLUMN {Rewriter.Q(t[a].S)}");
            }
            else if (t[k].Is("ALTER") && t[k + 1].Is("COLUMN"))
            {
                string col = Rewriter.Q(t[k + 2].S);
                var line = ColumnDef(t, k + 2, t.Count).Item1;
                Rebuild(table, ls => ls.Select(l => l.StartsWith(col + " ", StringComparison.OrdinalIgnoreCase) ? line + (System.Text.RegularExpressions.Regex.Match(l, @" DEFAULT \(.*\)$").Value) : l).ToList());
            }
            Srv.Changed();
        }
        Out.Done(F.Depth > 0, 0, null);
    }

    void Drop(List<Tok> t)
    {
        string what = t[1].U;
        int k = 2; bool ifExists = false;
        if (t[k].Is("IF") && t[k + 1].Is("EXISTS")) { ifExists = true; k += 2; }
        foreach (var (a, b) in Rewriter.Split(t, k, t.Count))
        {
            int ce = ChainEnd(t, a);
            string name = t[ce - 1].S;
            // Kinds not listed below, such as DROP INDEX or DROP SCHEMA, remove nothing and report
            // success in this stub, unlike SQL Server, which drops the object or raises an error
            // if it is missing.
            switch (what)
            {
                case "TABLE": case "VIEW":
                    {
                        if (!ifExists && ObjectId(Rewriter.Raw(t, a, ce)) == null && TableVar(name) == null)
                            throw new SqlError($"Cannot drop the {what.ToLowerInvariant()} '{name}', because it does not exist or you do not have permission.", 3701);
                        string qn = new Rewriter(this).Sql(t.GetRange(a, ce - a));
                        Run($"DROP {what} IF EXISTS {(name.StartsWith("#") ? "temp." : "")}{qn}");
                        if (what == "VIEW") Run("DELETE FROM main.__procs WHERE name = @n", new() { ["@n"] = name });
                        break;
                    }
                case "PROCEDURE": case "PROC": case "FUNCTION":
                    if (Run("DELETE FROM main.__procs WHERE name = @n", new() { ["@n"] = name }).Changes == 0 && !ifExists)
                        throw new SqlError($"Cannot drop the procedure '{name}', because it does not exist or you do not have permission.", 3701);
                    break;
                case "SYNONYM":
                    if (Run("DELETE FROM main.__synonyms WHERE name = @n", new() { ["@n"] = name }).Changes == 0 && !ifExists)
                        throw new SqlError($"Cannot drop the synonym '{name}', because it does not exist or you do not have permission.", 3701);
                    break;
                case "DATABASE":
                    if (!Srv.IsDatabase(name)) { if (ifExists) break; throw new SqlError($"Cannot drop the database '{name}', because it does not exist or you do not have permission.", 3701); }
                    if (name.Equals(Db, StringComparison.OrdinalIgnoreCase)) throw new SqlError($"Cannot drop database \"{name}\" because it is currently in use.", 3702);
                    if (attached.Contains(name)) { Exec0("DETACH DATABASE " + Rewriter.Q(Srv.DbName(name))); attached.Remove(name); }
                    Srv.DropDatabase(name);
                    break;
            }
        }
        if (what != "TABLE" || !t[k].S.StartsWith("#")) Srv.Changed();
        Out.Done(F.Depth > 0, 0, null);
    }

    // RESTORE DATABASE name FROM DISK = 'file' [WITH REPLACE, ...]: the file is a T-SQL script run in the new database.
    void Restore(List<Tok> t)
    {
        // Other RESTORE forms, such as RESTORE LOG or RESTORE FILELISTONLY, are rejected by this
        // stub, unlike SQL Server, which supports them.
        if (!t[1].Is("DATABASE")) throw new SqlError("Only RESTORE DATABASE is supported by this server.");
        string name = Cv.Str(t[2].K == T.Var ? Lookup(t[2].S).Value : t[2].S);
        int disk = Find(t, 3, t.Count, "DISK");
        string file = Cv.Str(Eval(new List<Tok> { t[disk + 2] }));
        bool replace = Find(t, disk, t.Count, "REPLACE") > 0;
        if (Srv.IsDatabase(name))
        {
            if (!replace) throw new SqlError($"The backup set holds a backup of a database other than the existing '{name}' database. RESTORE DATABASE is terminating abnormally.", 3154);
            if (name.Equals(Db, StringComparison.OrdinalIgnoreCase)) throw new SqlError($"Exclusive access could not be obtained because the database '{name}' is in use.", 3101);
            if (attached.Contains(name)) { Exec0("DETACH DATABASE " + Rewriter.Q(Srv.DbName(name))); attached.Remove(name); }
            Srv.DropDatabase(name);
        }
        Srv.CreateDatabase(name);
        try { Srv.RunScript(Srv.ScriptPath(file), name, true); }
        catch { Srv.DropDatabase(name); throw; }
        Out.Done(F.Depth > 0, 0, null);
    }
}
