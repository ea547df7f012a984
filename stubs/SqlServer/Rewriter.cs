// Stand-in for Microsoft SQL Server: rewrites one T-SQL statement's tokens into SQLite SQL and infers its result column types.
using System.Text;

namespace SqlServerStub;

sealed class Item { public int A, B; public string Name; public SqlType Hint; public string Col; public bool Star; public string AssignVar; }

sealed class Rewriter
{
    static readonly HashSet<string> Kw = new(StringComparer.OrdinalIgnoreCase) {
        "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "NULL", "IS", "IN", "LIKE", "ESCAPE", "BETWEEN", "EXISTS", "CASE", "WHEN", "THEN", "ELSE",
        "END", "AS", "ON", "JOIN", "INNER", "LEFT", "RIGHT", "OUTER", "FULL", "CROSS", "GROUP", "BY", "ORDER", "HAVING", "ASC", "DESC", "DISTINCT",
        "ALL", "UNION", "EXCEPT", "INTERSECT", "INSERT", "INTO", "VALUES", "UPDATE", "SET", "DELETE", "CREATE", "TABLE", "VIEW", "INDEX", "UNIQUE",
        "PRIMARY", "KEY", "DEFAULT", "CONSTRAINT", "REFERENCES", "FOREIGN", "CHECK", "DROP", "ALTER", "ADD", "COLUMN", "TOP", "PERCENT", "WITH",
        "TIES", "OVER", "PARTITION", "ROWS", "RANGE", "UNBOUNDED", "PRECEDING", "FOLLOWING", "CURRENT", "ROW", "COLLATE", "LIMIT", "OFFSET",
        "RETURNING", "IF", "TEMP", "FOR", "RECURSIVE", "OUTPUT", "CURRENT_TIMESTAMP", "TRANSACTION", "TRUNCATE", "BEGIN", "COMMIT", "ROLLBACK",
        "DECLARE", "RETURN", "EXEC", "EXECUTE", "PROCEDURE", "DATABASE", "AUTOINCREMENT", "NATURAL", "USING", "NOCHECK", "APPLY", "ONLY", "NEXT", "FETCH" };
    static readonly HashSet<string> TableHints = new(StringComparer.OrdinalIgnoreCase) {
        "NOLOCK", "READUNCOMMITTED", "UPDLOCK", "ROWLOCK", "HOLDLOCK", "TABLOCK", "TABLOCKX", "NOWAIT", "READPAST", "XLOCK", "PAGLOCK",
        "SERIALIZABLE", "REPEATABLEREAD", "READCOMMITTED", "NOEXPAND", "FORCESEEK", "INDEX" };
    /// <summary>
    /// ISNULL becomes SQLite's ifnull, which keeps the replacement whole; SQL Server's ISNULL
    /// returns the first argument's type and cuts a longer replacement to fit it, so ISNULL(c,
    /// 'abcdef') on a varchar(2) c gives 'ab' there but 'abcdef' here.
    /// </summary>
    static readonly Dictionary<string, string> Renames = new(StringComparer.OrdinalIgnoreCase) {
        ["ISNULL"] = "ifnull", ["LEN"] = "tlen", ["LEFT"] = "tleft", ["RIGHT"] = "tright", ["SUBSTRING"] = "substr", ["COUNT_BIG"] = "count",
        ["NCHAR"] = "char", ["ASCII"] = "unicode", ["TRY_CAST"] = "tconvert", ["TRY_CONVERT"] = "tconvert", ["CEILING"] = "ceiling" };

    readonly Session s;
    public Rewriter(Session session) { s = session; }

    public static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
    public static string Lit(string v) => "'" + v.Replace("'", "''") + "'";
    public static string Lit(object v) => v switch { null => "NULL", string str => Lit(str), long l => l.ToString(), double d => d.ToString("R", System.Globalization.CultureInfo.InvariantCulture), byte[] b => "X'" + Convert.ToHexString(b) + "'", _ => Lit(Cv.Str(v)) };
    static Tok W(string o) => new(T.Word, o, o);

    public static int Close(List<Tok> t, int open)
    {
        int d = 0;
        for (int i = open; i < t.Count; i++) { if (t[i].K == T.LP) d++; else if (t[i].K == T.RP && --d == 0) return i; }
        throw new SqlError("Incorrect syntax: ')' expected.", 102, 15);
    }

    // Splits [a, b) at depth-0 commas.
    public static List<(int, int)> Split(List<Tok> t, int a, int b, T sep = T.Comma)
    {
        var r = new List<(int, int)>(); int d = 0, st = a;
        for (int i = a; i < b; i++)
        {
            if (t[i].K == T.LP) d++; else if (t[i].K == T.RP) d--;
            else if (d == 0 && t[i].K == sep) { r.Add((st, i)); st = i + 1; }
        }
        if (b > st) r.Add((st, b));
        return r;
    }

    public static string Raw(List<Tok> t, int a, int b)
    {
        var sb = new StringBuilder();
        for (int i = a; i < b; i++) sb.Append(t[i].K == T.Quoted ? t[i].S : t[i].K == T.Str ? "'" + t[i].S + "'" : t[i].S);
        return sb.ToString();
    }

    public static string TypeText(List<Tok> t, int a, int b) => Raw(t, a, b).ToLowerInvariant().Replace("dbo.", "").Replace("(max)", "(-1)");

    // ---------------------------------------------------------------- rewriting
    public string Sql(List<Tok> toks)
    {
        var t = toks.Select(x => new Tok(x.K, x.S) { N = x.N, Pos = x.Pos, End = x.End }).ToList();
        ExpandTableFunctions(t);
        ForXmlPath(t);
        RemoveHints(t);
        Names(t);
        Functions(t);
        Literals(t);
        Top(t);
        Plus(t);
        return Join(t);
    }

    public static string Join(List<Tok> t)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            if (i > 0 && !(x.K is T.Dot or T.RP or T.Comma) && !(t[i - 1].K is T.Dot or T.LP)) sb.Append(' ');
            sb.Append(x.O ?? x.S);
        }
        return sb.ToString();
    }

    void ExpandTableFunctions(List<Tok> t)
    {
        for (int i = 0; i < t.Count - 1; i++)
        {
            if (!t[i].IsName || (i > 0 && t[i - 1].K == T.Dot)) continue;
            int j = i; while (j + 2 < t.Count && t[j + 1].K == T.Dot && t[j + 2].IsName) j += 2;
            if (j + 1 >= t.Count || t[j + 1].K != T.LP) continue;
            var m = s.Module(t[j].S);
            if (m == null || (m.Kind != "IF" && m.Kind != "TF")) continue;
            int e = Close(t, j + 1);
            var args = Split(t, j + 2, e).Select(r => t.GetRange(r.Item1, r.Item2 - r.Item1)).ToList();
            List<Tok> rep;
            if (m.Kind == "IF")
            {
                rep = new List<Tok> { new(T.LP, "(") };
                foreach (var x in m.BodyTokens)
                {
                    int pi = x.K == T.Var ? m.Params.FindIndex(p => p.Name.Equals(x.S, StringComparison.OrdinalIgnoreCase)) : -1;
                    if (pi < 0) { rep.Add(x); continue; }
                    if (pi < args.Count && !(args[pi].Count == 1 && args[pi][0].Is("DEFAULT"))) { rep.Add(new Tok(T.LP, "(")); rep.AddRange(args[pi]); rep.Add(new Tok(T.RP, ")")); }
                    else rep.AddRange(Lexer.Lex(m.Params[pi].Default ?? "NULL"));
                }
                rep.Add(new Tok(T.RP, ")"));
            }
            else rep = new List<Tok> { new(T.Quoted, s.RunTableFunction(m, args.Select(a => s.Eval(a)).ToList())) };
            bool alias = e + 1 < t.Count && (t[e + 1].Is("AS") || (t[e + 1].IsName && !Kw.Contains(t[e + 1].S)));
            if (!alias) rep.AddRange(new[] { new Tok(T.Word, "AS"), new Tok(T.Quoted, m.Name) });
            t.RemoveRange(i, e - i + 1); t.InsertRange(i, rep);
        }
    }

    // (SELECT ',' + x FROM ... [ORDER BY o] FOR XML PATH('')) → (SELECT group_concat(',' + x, '' ORDER BY o) FROM ...)
    void ForXmlPath(List<Tok> t)
    {
        // SQL Server's FOR XML PATH('') writes &, < and > in the joined text as XML entities
        // unless the result is read back through , TYPE).value(...); group_concat here joins the
        // text unchanged, and a trailing , TYPE is simply dropped.
        for (int i = 0; i + 3 < t.Count; i++)
        {
            if (!(t[i].Is("FOR") && t[i + 1].Is("XML") && t[i + 2].Is("PATH"))) continue;
            int e = Close(t, i + 3) + 1;
            if (e + 1 < t.Count && t[e].K == T.Comma && t[e + 1].Is("TYPE")) e += 2;
            int d = 0, sel = i;
            for (; sel >= 0; sel--) { if (t[sel].K == T.RP) d++; else if (t[sel].K == T.LP) { if (d == 0) break; d--; } else if (d == 0 && t[sel].Is("SELECT")) break; }
            var items = Items(t, sel, out int le);
            int ob = -1; d = 0;
            for (int k = le; k < i; k++) { if (t[k].K == T.LP) d++; else if (t[k].K == T.RP) d--; else if (d == 0 && t[k].Is("ORDER")) ob = k; }
            var order = ob > 0 ? t.GetRange(ob, i - ob) : new List<Tok>();
            t.RemoveRange(ob > 0 ? ob : i, e - (ob > 0 ? ob : i));
            var it = items[0];
            int eb = it.B; if (it.Name != null && it.Name != "" && it.Col == null) eb = t[it.B - 2].Is("AS") ? it.B - 2 : it.B - 1;
            var rep = new List<Tok> { W("group_concat"), new(T.LP, "(") };
            rep.AddRange(t.GetRange(it.A, eb - it.A)); rep.Add(new Tok(T.Comma, ",")); rep.Add(new Tok(T.Str, "")); rep.AddRange(order); rep.Add(new Tok(T.RP, ")"));
            t.RemoveRange(it.A, it.B - it.A); t.InsertRange(it.A, rep);
        }
    }

    /// <summary>
    /// Table hints such as NOLOCK or UPDLOCK and OPTION(...) query hints are removed outright, so
    /// none of their locking or plan effects take place, unlike in SQL Server.
    /// </summary>
    static void RemoveHints(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (i + 2 < t.Count && t[i].Is("WITH") && t[i + 1].K == T.LP && t[i + 2].K == T.Word && TableHints.Contains(t[i + 2].S)) t.RemoveRange(i, Close(t, i + 1) - i + 1);
            else if (i > 0 && i + 2 < t.Count && t[i].K == T.LP && t[i - 1].IsName && t[i + 1].K == T.Word && TableHints.Contains(t[i + 1].S) && t[i + 2].K is T.RP or T.Comma) t.RemoveRange(i, Close(t, i) - i + 1);
            else if (i + 1 < t.Count && t[i].Is("OPTION") && t[i + 1].K == T.LP) t.RemoveRange(i, Close(t, i + 1) - i + 1);
            else continue;
            i--;
        }
    }

    // Name chains: [srv].[db].[dbo].[t], db..t, dbo.t, alias.col, synonyms, #temp, system views.
    void Names(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].IsName || (i > 0 && t[i - 1].K == T.Dot)) continue;
            var parts = new List<string> { t[i].S };
            int j = i + 1; bool star = false;
            while (j < t.Count && t[j].K == T.Dot)
            {
                if (j + 1 < t.Count && t[j + 1].IsName) { parts.Add(t[j + 1].S); j += 2; }
                else if (j + 1 < t.Count && t[j + 1].K == T.Dot) { parts.Add(""); j++; }
                else if (j + 1 < t.Count && t[j + 1].K == T.Op && t[j + 1].S == "*") { star = true; j += 2; break; }
                else break;
            }
            bool func = j < t.Count && t[j].K == T.LP && !(i > 0 && (t[i - 1].Is("INTO") || t[i - 1].Is("INSERT") || t[i - 1].Is("TABLE") || t[i - 1].Is("UPDATE")));
            if (parts.Count == 1 && t[i].K == T.Word && (Kw.Contains(parts[0]) || func)) continue;
            if (t[i].K == T.Word && parts.Count == 1 && parts[0].Equals("CURRENT_TIMESTAMP", StringComparison.OrdinalIgnoreCase)) continue;
            string o;
            if (func) { o = parts[^1]; t[i].K = T.Word; }
            else
            {
                string next = j < t.Count && !star ? t[j].S : null;
                bool aliasFollows = j < t.Count && (t[j].Is("AS") || (t[j].IsName && !Kw.Contains(t[j].S)));
                o = Resolve(parts, aliasFollows);
                if (star) o += ".*";
                t[i].K = T.Quoted;
            }
            t[i].O = o; t[i].S = parts[^1];
            t.RemoveRange(i + 1, j - i - 1);
        }
    }

    string Resolve(List<string> p, bool aliasFollows)
    {
        string sysv = null;
        string last = p[^1];
        if (p.Count >= 2 && (p[^2].Equals("sys", StringComparison.OrdinalIgnoreCase) || p[^2].Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)
            || (p.Count >= 3 && p[^3].Equals("master", StringComparison.OrdinalIgnoreCase) && last.Equals("sysdatabases", StringComparison.OrdinalIgnoreCase))))
            sysv = s.SystemView(p[^2].ToLowerInvariant() + "." + last.ToLowerInvariant());
        if (sysv != null) return "(" + sysv + ")" + (aliasFollows ? "" : " AS " + Q(last));
        switch (p.Count)
        {
            case 1: return s.TableName(null, last);
            case 2: return p[0].Equals("dbo", StringComparison.OrdinalIgnoreCase) ? s.TableName(null, last) : Q(p[0]) + "." + Q(last);
            case 3:
                if (p[0].Equals("tempdb", StringComparison.OrdinalIgnoreCase)) return Q(last);
                if (p[1] == "" || s.IsDatabase(p[0])) return s.TableName(p[0], last);
                if (p[0].Equals("dbo", StringComparison.OrdinalIgnoreCase)) return Q(p[1]) + "." + Q(last);
                return Q(p[0]) + "." + Q(p[1]) + "." + Q(last);
            default: return s.TableName(p[^3], last);
        }
    }

    void Functions(List<Tok> t)
    {
        for (int i = 0; i < t.Count - 1; i++)
        {
            if (t[i].K != T.Word || t[i + 1].K != T.LP || (Kw.Contains(t[i].S) && !t[i].Is("LEFT") && !t[i].Is("RIGHT"))) continue;
            string f = t[i].S.ToUpperInvariant();
            int e = Close(t, i + 1);
            switch (f)
            {
                case "CAST": case "TRY_CAST":
                    {
                        int k = i + 2, d = 0;
                        for (; k < e; k++) { if (t[k].K == T.LP) d++; else if (t[k].K == T.RP) d--; else if (d == 0 && t[k].Is("AS")) break; }
                        string ty = CastType(TypeText(t, k + 1, e));
                        t.RemoveRange(k, e - k);
                        t[i].O = t[i].S = "tconvert"; t.InsertRange(i + 2, new[] { new Tok(T.Str, ty), new Tok(T.Comma, ",") });
                        break;
                    }
                case "CONVERT": case "TRY_CONVERT":
                    {
                        var args = Split(t, i + 2, e);
                        string ty = CastType(TypeText(t, args[0].Item1, args[0].Item2));
                        t.RemoveRange(args[0].Item1, args[0].Item2 - args[0].Item1);
                        t.Insert(args[0].Item1, new Tok(T.Str, ty));
                        t[i].O = t[i].S = "tconvert";
                        break;
                    }
                case "DATEADD": case "DATEDIFF": case "DATEPART": case "DATENAME":
                    if (t[i + 2].IsName) { t[i + 2].K = T.Str; t[i + 2].S = t[i + 2].S.ToLowerInvariant(); t[i + 2].O = null; }
                    t[i].O = f.ToLowerInvariant();
                    break;
                case "SCOPE_IDENTITY": case "IDENT_CURRENT": case "OBJECT_ID": case "DB_NAME": case "DB_ID": case "SUSER_SNAME": case "SUSER_NAME": case "USER_NAME":
                case "HOST_NAME": case "APP_NAME": case "ERROR_MESSAGE": case "ERROR_NUMBER": case "ERROR_SEVERITY": case "ERROR_STATE": case "ERROR_LINE": case "ERROR_PROCEDURE":
                case "@@IDENTITY": case "SERVERPROPERTY": case "DATABASEPROPERTYEX": case "OBJECTPROPERTY": case "COLUMNPROPERTY": case "COL_LENGTH":
                    {
                        var args = Split(t, i + 2, e).Select(r => s.Eval(t.GetRange(r.Item1, r.Item2 - r.Item1))).ToList();
                        object v = s.Builtin(f, args);
                        t.RemoveRange(i, e - i + 1);
                        t.Insert(i, new Tok(T.Word, Lit(v), Lit(v)));
                        break;
                    }
                default:
                    if (Renames.TryGetValue(f, out var rn)) t[i].O = t[i].S = rn;
                    else
                    {
                        var m = s.Module(t[i].S);
                        if (m != null && m.Kind == "FN") { t[i].O = "tudf"; t.InsertRange(i + 2, e > i + 2 ? new[] { new Tok(T.Str, m.Name), new Tok(T.Comma, ",") } : new[] { new Tok(T.Str, m.Name) }); }
                        else t[i].O = t[i].S;
                    }
                    break;
            }
        }
    }

    static string CastType(string ty) => ty is "varchar" or "nvarchar" or "char" or "nchar" ? ty + "(30)" : ty;

    void Literals(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            switch (x.K)
            {
                case T.Str: x.O = Lit(x.S); break;
                case T.Bin: x.O = "X'" + (x.S.Length % 2 == 1 ? "0" : "") + x.S + "'"; break;
                case T.Var: x.O = s.TableVar(x.S) is string tv ? Q(tv) : x.S; break;
                case T.SysVar: x.O = Lit(s.Builtin(x.S.ToUpperInvariant(), null)); break;
                case T.Op: if (x.S == "!<") x.O = ">="; else if (x.S == "!>") x.O = "<="; break;
                // A COLLATE clause keeps only two SQLite collations: names containing _CS or BIN
                // compare as BINARY, all others as CI, so accent sensitivity, code page and the
                // other rules of the named SQL Server collation are lost.
                case T.Word:
                    if (x.Is("CURRENT_TIMESTAMP")) x.O = "getdate()";
                    else if (x.Is("COLLATE") && i + 1 < t.Count) { t[i + 1].O = t[i + 1].S.Contains("_CS", StringComparison.OrdinalIgnoreCase) || t[i + 1].S.Contains("BIN", StringComparison.OrdinalIgnoreCase) ? "BINARY" : "CI"; i++; }
                    else if (x.O == null) x.O = Kw.Contains(x.S) ? x.S.ToUpperInvariant() : x.S;
                    break;
            }
        }
    }

    // SELECT [DISTINCT] TOP n ... → ... LIMIT n
    static void Top(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            bool sel = t[i].Is("SELECT");
            if (!sel && !t[i].Is("UPDATE") && !t[i].Is("DELETE")) continue;
            int k = i + 1;
            if (k < t.Count && (t[k].Is("DISTINCT") || t[k].Is("ALL"))) k++;
            if (k >= t.Count || !t[k].Is("TOP")) continue;
            int st = k, end; List<Tok> n;
            if (t[k + 1].K == T.LP) { end = Close(t, k + 1); n = t.GetRange(k + 2, end - k - 2); end++; }
            else { n = new List<Tok> { t[k + 1] }; end = k + 2; }
            bool pct = end < t.Count && t[end].Is("PERCENT");
            if (pct) end++;
            // WITH TIES is dropped, so rows tied with the last one under ORDER BY are cut off by
            // LIMIT, where SQL Server would still return them.
            if (end + 1 < t.Count && t[end].Is("WITH") && t[end + 1].Is("TIES")) end += 2;
            t.RemoveRange(st, end - st);
            // With PERCENT, and for any UPDATE or DELETE, TOP is removed and no LIMIT is added, so
            // every matching row is returned or changed, where SQL Server stops after n rows or n
            // percent of them.
            if (!sel || pct) continue;
            int d = 0, j = i + 1;
            for (; j < t.Count; j++)
            {
                if (t[j].K == T.LP) d++;
                else if (t[j].K == T.RP) { if (d == 0) break; d--; }
                else if (d == 0 && (t[j].Is("UNION") || t[j].Is("EXCEPT") || t[j].Is("INTERSECT") || t[j].Is("RETURNING"))) break;
            }
            var lim = new List<Tok> { W("LIMIT"), new(T.LP, "(") };
            lim.AddRange(n); lim.Add(new Tok(T.RP, ")"));
            t.InsertRange(j, lim);
        }
    }

    // a + b → tadd(a, b): T-SQL's + concatenates strings and adds numbers.
    static void Plus(List<Tok> t)
    {
        for (int k = 0; k < t.Count; k++)
        {
            if (t[k].K != T.Op || t[k].S != "+" || k == 0 || !OperandEnd(t[k - 1])) continue;
            int l = k - 1;
            while (true)
            {
                l = OperandStart(t, l);
                if (l > 0 && t[l - 1].K == T.Op && t[l - 1].S is "-" or "+" or "~" && (l - 1 == 0 || !OperandEnd(t[l - 2]))) l--;
                if (l > 1 && t[l - 1].K == T.Op && t[l - 1].S is "*" or "/" or "%" or "-" or "&" or "|" or "^" && OperandEnd(t[l - 2])) { l -= 2; continue; }
                break;
            }
            int r = k + 1;
            while (true)
            {
                while (r < t.Count && t[r].K == T.Op && t[r].S is "-" or "+" or "~") r++;
                r = OperandEndIndex(t, r);
                if (r + 1 < t.Count && t[r + 1].K == T.Op && t[r + 1].S is "*" or "/" or "%") { r += 2; continue; }
                break;
            }
            var left = t.GetRange(l, k - l); var right = t.GetRange(k + 1, r - k);
            var rep = new List<Tok> { W("tadd"), new(T.LP, "(") };
            rep.AddRange(left); rep.Add(new Tok(T.Comma, ",")); rep.AddRange(right); rep.Add(new Tok(T.RP, ")"));
            t.RemoveRange(l, r - l + 1); t.InsertRange(l, rep);
            k = l;
        }
    }

    static bool OperandEnd(Tok x) => x.K is T.Quoted or T.Str or T.Num or T.Var or T.SysVar or T.RP or T.Bin || (x.K == T.Word && (x.Is("END") || x.Is("NULL") || !Kw.Contains(x.S)));

    // Index of the first token of the operand that ends at e.
    static int OperandStart(List<Tok> t, int e)
    {
        if (t[e].K == T.RP)
        {
            int d = 0, i = e;
            for (; i >= 0; i--) { if (t[i].K == T.RP) d++; else if (t[i].K == T.LP && --d == 0) break; }
            if (i > 0 && t[i - 1].K is T.Word or T.Quoted && !Kw.Contains(t[i - 1].S)) i--;
            else if (i > 0 && t[i - 1].Is("OVER")) return OperandStart(t, i - 2);
            return i;
        }
        if (t[e].Is("END"))
        {
            int d = 0, i = e;
            for (; i >= 0; i--) { if (t[i].Is("END")) d++; else if (t[i].Is("CASE") && --d == 0) break; }
            return i;
        }
        return e;
    }

    // Index of the last token of the operand that starts at b.
    static int OperandEndIndex(List<Tok> t, int b)
    {
        if (b >= t.Count) return t.Count - 1;
        if (t[b].Is("CASE"))
        {
            int d = 0, i = b;
            for (; i < t.Count; i++) { if (t[i].Is("CASE")) d++; else if (t[i].Is("END") && --d == 0) break; }
            return i;
        }
        int j = b;
        if (t[j].K is T.Word or T.Quoted && j + 1 < t.Count && t[j + 1].K == T.LP) j++;
        if (t[j].K == T.LP)
        {
            j = Close(t, j);
            if (j + 2 < t.Count && t[j + 1].Is("OVER") && t[j + 2].K == T.LP) j = Close(t, j + 2);
        }
        return j;
    }

    // ---------------------------------------------------------------- select lists and type hints
    public static int FirstSelect(List<Tok> t)
    {
        int d = 0;
        for (int i = 0; i < t.Count; i++)
        {
            if (t[i].K == T.LP) d++; else if (t[i].K == T.RP) d--;
            else if (d == 0 && t[i].Is("SELECT")) return i;
        }
        return -1;
    }

    // Items of the select list of the SELECT at s; end = index of the token after the list.
    public List<Item> Items(List<Tok> t, int s0, out int end)
    {
        int k = s0 + 1;
        if (k < t.Count && (t[k].Is("DISTINCT") || t[k].Is("ALL"))) k++;
        if (k < t.Count && t[k].Is("TOP"))
        {
            k = t[k + 1].K == T.LP ? Close(t, k + 1) + 1 : k + 2;
            if (k < t.Count && t[k].Is("PERCENT")) k++;
            if (k + 1 < t.Count && t[k].Is("WITH") && t[k + 1].Is("TIES")) k += 2;
        }
        int d = 0, e = k, cs = 0;
        for (; e < t.Count; e++)
        {
            var x = t[e];
            if (x.K == T.LP) d++;
            else if (x.K == T.RP) { if (d == 0) break; d--; }
            else if (d == 0 && x.Is("CASE")) cs++;
            else if (d == 0 && x.Is("END") && cs > 0) cs--;
            else if (d == 0 && cs == 0 && x.K == T.Word && ListEnd.Contains(x.S)) break;
            else if (d == 0 && x.K == T.Semi) break;
        }
        end = e;
        var r = new List<Item>();
        foreach (var (a, b) in Split(t, k, e)) r.Add(Analyze(t, a, b));
        return r;
    }

    static readonly HashSet<string> ListEnd = new(StringComparer.OrdinalIgnoreCase) { "FROM", "INTO", "WHERE", "GROUP", "ORDER", "HAVING", "UNION", "EXCEPT",
        "INTERSECT", "OPTION", "FOR", "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "IF", "ELSE", "WHILE", "BEGIN", "END", "RETURN", "EXEC", "EXECUTE", "PRINT", "SET" };
    /// <summary>
    /// Money ranks above Decimal here, while SQL Server's type precedence puts decimal above money,
    /// so decimal + money is hinted money here but typed decimal by SQL Server.
    /// </summary>
    static int Rank(TK k) => k switch { TK.Bit => 0, TK.TinyInt => 1, TK.SmallInt => 2, TK.Int => 3, TK.BigInt => 4, TK.Decimal => 5, TK.Money => 6, TK.Real => 7, _ => 8 };

    Item Analyze(List<Tok> t, int a, int b)
    {
        var it = new Item { A = a, B = b };
        if (b - a >= 3 && t[a].K == T.Var && t[a + 1].K == T.Op && t[a + 1].S.EndsWith("=")) { it.AssignVar = t[a].S; it.A = a + 2; return it; }
        int ea = a, eb = b;
        if (b - a >= 3 && t[b - 2].Is("AS") && t[b - 1].K is T.Word or T.Quoted or T.Str) { it.Name = t[b - 1].S; eb = b - 2; }
        else if (b - a >= 2 && t[b - 1].K is T.Quoted or T.Str or T.Word && !Kw.Contains(t[b - 1].S) && t[b - 2].K != T.Dot && OperandEnd(t[b - 2]) && !(t[b - 2].K == T.Op)) { it.Name = t[b - 1].S; eb = b - 1; }
        else if (b - a >= 3 && t[a].K is T.Word or T.Quoted or T.Str && t[a + 1].K == T.Op && t[a + 1].S == "=") { it.Name = t[a].S; ea = a + 2; }
        bool chain = true;
        for (int i = ea; i < eb; i++) if (!(t[i].IsName || t[i].K == T.Dot || (t[i].K == T.Op && t[i].S == "*"))) chain = false;
        if (chain && eb > ea)
        {
            if (t[eb - 1].K == T.Op) { it.Star = true; return it; }
            it.Col = t[eb - 1].S; it.Name ??= it.Col;
            return it;
        }
        it.Name ??= "";
        it.Hint = Hint(t, ea, eb);
        return it;
    }

    // Alias → type hint from every select list of the statement (for columns of derived tables): a computed column's
    // from its expression, an aliased column's from its table column; a column under its own name gives no alias.
    public Dictionary<string, SqlType> AliasHints(List<Tok> t)
    {
        var r = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < t.Count; i++)
            if (t[i].Is("SELECT"))
                foreach (var it in Items(t, i, out _))
                    if (!string.IsNullOrEmpty(it.Name) && !r.ContainsKey(it.Name)
                        && (it.Hint ?? (it.Col != null && !it.Col.Equals(it.Name, StringComparison.OrdinalIgnoreCase) ? s.ColumnType(it.Col) : null)) is SqlType h) r[it.Name] = h;
        return r;
    }

    public SqlType Hint(List<Tok> t, int a, int b)
    {
        while (b - a >= 2 && t[a].K == T.LP && Close(t, a) == b - 1) { a++; b--; }
        if (b <= a) return null;
        // binary arithmetic at depth 0
        var ops = new List<int>(); int d = 0, cs = 0;
        for (int i = a; i < b; i++)
        {
            if (t[i].K == T.LP) d++; else if (t[i].K == T.RP) d--;
            else if (d == 0 && t[i].Is("CASE")) cs++; else if (d == 0 && t[i].Is("END")) cs--;
            else if (d == 0 && cs == 0 && t[i].K == T.Op && t[i].S is "+" or "-" or "*" or "/" or "%" && i > a && OperandEnd(t[i - 1])) ops.Add(i);
        }
        if (ops.Count > 0)
        {
            var parts = new List<SqlType>(); int st = a;
            foreach (var o in ops.Append(b)) { parts.Add(Hint(t, st, o)); st = o + 1; }
            // A string plus a number is hinted nvarchar whenever every operator is +; SQL Server
            // ranks int above nvarchar, so there '1' + 1 is the int 2.
            if (parts.Any(p => p?.K == TK.NVarChar) && ops.All(o => t[o].S == "+")) return SqlType.NVarChar;
            if (parts.Any(p => p?.K is TK.DateTime)) return SqlType.DateTime;
            var nums = parts.Where(p => p != null && p.K <= TK.Money).ToList();
            if (nums.Count == 0) return null;
            var m = nums.OrderByDescending(p => Rank(p.K)).First();
            // The hint is one operand's type unchanged, while SQL Server derives a new precision
            // and scale for decimal results, for example decimal(10,2) * decimal(10,2) gives
            // decimal(21,4).
            return m.K == TK.Bit ? SqlType.Int : m;
        }
        var f = t[a];
        if (f.K == T.Op && f.S is "-" or "+" or "~") return Hint(t, a + 1, b);
        if (f.Is("SELECT")) { var its = Items(t, a, out _); return its.Count == 0 ? null : its[0].Hint ?? (its[0].Col != null ? s.ColumnType(its[0].Col) : null); }
        if (f.K == T.Num) return f.S.Contains('e') || f.S.Contains('E') ? SqlType.Float : f.S.Contains('.') ? new SqlType(TK.Decimal) { Scale = (byte)(f.S.Length - f.S.IndexOf('.') - 1) } : long.TryParse(f.S, out var l) && l <= int.MaxValue ? SqlType.Int : SqlType.Decimal0;
        if (f.K == T.Str) return SqlType.NVarChar;
        if (f.K == T.Var) return b - a == 1 ? s.VarType(f.S) : null;
        // Every @@ variable other than @@IDENTITY, @@VERSION and @@SERVERNAME is hinted int,
        // though in SQL Server some differ, such as @@SPID, which is smallint, and @@LANGUAGE,
        // which is nvarchar.
        if (f.K == T.SysVar) return f.Is("@@IDENTITY") ? SqlType.Decimal0 : f.S.Equals("@@VERSION", StringComparison.OrdinalIgnoreCase) || f.S.Equals("@@SERVERNAME", StringComparison.OrdinalIgnoreCase) ? SqlType.NVarChar : SqlType.Int;
        if (f.Is("CASE"))
        {
            int dd = 0, c2 = 0;
            for (int i = a + 1; i < b; i++)
            {
                if (t[i].K == T.LP) dd++; else if (t[i].K == T.RP) dd--;
                else if (dd == 0 && t[i].Is("CASE")) c2++; else if (dd == 0 && t[i].Is("END")) c2--;
                else if (dd == 0 && c2 == 0 && (t[i].Is("THEN") || t[i].Is("ELSE")))
                {
                    int j = i + 1, d3 = 0, c3 = 0;
                    for (; j < b; j++)
                    {
                        if (t[j].K == T.LP) d3++; else if (t[j].K == T.RP) d3--;
                        else if (d3 == 0 && t[j].Is("CASE")) c3++;
                        else if (d3 == 0 && t[j].Is("END")) { if (c3 == 0) break; c3--; }
                        else if (d3 == 0 && c3 == 0 && (t[j].Is("WHEN") || t[j].Is("ELSE"))) break;
                    }
                    var h = Hint(t, i + 1, j);
                    if (h != null) return h;
                }
            }
            return null;
        }
        if (f.K == T.Word && a + 1 < b && t[a + 1].K == T.LP)
        {
            int e = Close(t, a + 1);
            var args = Split(t, a + 2, e);
            SqlType Arg(int n) => n < args.Count ? Hint(t, args[n].Item1, args[n].Item2) : null;
            switch (f.S.ToUpperInvariant())
            {
                case "CAST": case "TRY_CAST":
                    for (int i = a + 2; i < e; i++) if (t[i].Is("AS") && Close(t, a + 1) == e) return SqlType.Parse(CastType(TypeText(t, i + 1, e)));
                    return null;
                case "CONVERT": case "TRY_CONVERT": return SqlType.Parse(CastType(TypeText(t, args[0].Item1, args[0].Item2)));
                case "COUNT": case "DATEPART": case "DATEDIFF": case "YEAR": case "MONTH": case "DAY": case "LEN": case "DATALENGTH": case "CHARINDEX":
                // SIGN is hinted int for any argument, while SQL Server gives it the argument's
                // own type, such as float for a float argument or decimal for a decimal one.
                case "PATINDEX": case "ISNUMERIC": case "ISDATE": case "UNICODE": case "ASCII": case "OBJECT_ID": case "DB_ID": case "SIGN": case "COL_LENGTH": return SqlType.Int;
                case "COUNT_BIG": case "ROW_NUMBER": case "RANK": case "DENSE_RANK": case "NTILE": return SqlType.BigInt;
                case "GETDATE": case "GETUTCDATE": case "SYSDATETIME": case "DATEADD": case "EOMONTH": case "DATEFROMPARTS": return SqlType.DateTime;
                case "NEWID": return SqlType.Guid;
                case "SCOPE_IDENTITY": case "IDENT_CURRENT": return SqlType.Decimal0;
                // POWER is hinted float, though SQL Server returns the type of its first argument,
                // so POWER(2, 10) is the int 1024 there.
                case "SQRT": case "POWER": case "SQUARE": case "LOG": case "EXP": case "RAND": case "PI": return SqlType.Float;
                case "SUM": case "MAX": case "MIN": case "AVG": case "ABS": case "ROUND": case "FLOOR": case "CEILING": case "NULLIF":
                    {
                        int st = a + 2; if (t[st].Is("DISTINCT") || t[st].Is("ALL")) st++;
                        var h = Hint(t, st, args.Count > 0 ? args[0].Item2 : e) ?? ColHint(t, st, args.Count > 0 ? args[0].Item2 : e);
                        // Only SUM widens tinyint, smallint and bit to int here; in SQL Server AVG
                        // also returns int for tinyint and smallint, and for decimal input SUM and
                        // AVG raise the precision to 38, which this hint leaves at the argument's
                        // own.
                        return f.Is("SUM") && h != null && h.K is TK.TinyInt or TK.SmallInt or TK.Bit ? SqlType.Int : h;
                    }
                case "ISNULL": case "COALESCE":
                    for (int n = 0; n < args.Count; n++) if ((Arg(n) ?? ColHint(t, args[n].Item1, args[n].Item2)) is SqlType h2) return h2;
                    return null;
                case "IIF": return Arg(1) ?? ColHint(t, args[1].Item1, args[1].Item2) ?? Arg(2);
                // All of these are hinted nvarchar, while SQL Server keeps varchar for varchar
                // input to functions such as LEFT, UPPER or REPLACE and returns char for CHAR.
                case "SUBSTRING": case "LEFT": case "RIGHT": case "LTRIM": case "RTRIM": case "UPPER": case "LOWER": case "REPLACE": case "STR": case "STUFF":
                case "REPLICATE": case "SPACE": case "CONCAT": case "DATENAME": case "QUOTENAME": case "DB_NAME": case "REVERSE": case "CHAR": case "NCHAR": case "FORMAT": case "TRIM":
                    return SqlType.NVarChar;
                default:
                    var m = s.Module(f.S);
                    return m?.Kind == "FN" ? m.Returns : null;
            }
        }
        if (f.IsName && b - a <= 5) return ColHint(t, a, b);
        return null;
    }

    SqlType ColHint(List<Tok> t, int a, int b)
    {
        for (int i = a; i < b; i++) if (!(t[i].IsName || t[i].K == T.Dot)) return null;
        return b > a ? s.ColumnType(t[b - 1].S) : null;
    }
}
