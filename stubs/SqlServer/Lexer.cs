// Stand-in for Microsoft SQL Server: T-SQL tokenizer and the splitter of a batch into (control-flow) statements.
using System.Text;

namespace SqlServerStub;

enum T { Word, Quoted, Str, Num, Bin, Var, SysVar, Op, LP, RP, Comma, Dot, Semi }

sealed class Tok
{
    public T K; public string S; public int Pos, End; public string O; public bool N;
    public string U => K == T.Word ? S.ToUpperInvariant() : S;
    public bool Is(string w) => K == T.Word && string.Equals(S, w, StringComparison.OrdinalIgnoreCase);
    public bool IsName => K == T.Word || K == T.Quoted;
    public Tok(T k, string s, string o = null) { K = k; S = s; O = o; }
    public override string ToString() => O ?? S;
}

static class Lexer
{
    public static List<Tok> Lex(string q)
    {
        var r = new List<Tok>();
        int i = 0, n = q.Length;
        while (i < n)
        {
            char c = q[i];
            int st = i;
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && q[i + 1] == '-') { while (i < n && q[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && q[i + 1] == '*')
            {
                int depth = 0;
                do
                {
                    if (q[i] == '/' && i + 1 < n && q[i + 1] == '*') { depth++; i += 2; }
                    else if (q[i] == '*' && i + 1 < n && q[i + 1] == '/') { depth--; i += 2; }
                    else i++;
                } while (i < n && depth > 0);
                continue;
            }
            Tok t;
            if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && q[i + 1] == '\''))
            {
                bool nat = c != '\'';
                i += nat ? 2 : 1;
                var sb = new StringBuilder();
                // A string with no closing quote here just runs to the end of the text without
                // error, whereas SQL Server reports an unclosed quotation mark.
                while (i < n) { if (q[i] == '\'') { if (i + 1 < n && q[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; } sb.Append(q[i++]); }
                t = new Tok(T.Str, sb.ToString()) { N = nat };
            }
            else if (c == '[' || c == '"')
            {
                // Double quotes always give an identifier here; in SQL Server they delimit a
                // string literal when QUOTED_IDENTIFIER is OFF.
                char close = c == '[' ? ']' : '"';
                i++;
                var sb = new StringBuilder();
                while (i < n) { if (q[i] == close) { if (i + 1 < n && q[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; } sb.Append(q[i++]); }
                t = new Tok(T.Quoted, sb.ToString());
            }
            else if (c == '0' && i + 1 < n && (q[i + 1] == 'x' || q[i + 1] == 'X'))
            {
                i += 2; while (i < n && Uri.IsHexDigit(q[i])) i++;
                t = new Tok(T.Bin, q.Substring(st + 2, i - st - 2));
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(q[i + 1])))
            {
                while (i < n && (char.IsDigit(q[i]) || q[i] == '.')) i++;
                if (i < n && (q[i] == 'e' || q[i] == 'E') && i + 1 < n && (char.IsDigit(q[i + 1]) || ((q[i + 1] == '-' || q[i + 1] == '+') && i + 2 < n && char.IsDigit(q[i + 2]))))
                { i += 2; while (i < n && char.IsDigit(q[i])) i++; }
                t = new Tok(T.Num, q.Substring(st, i - st));
            }
            else if (c == '@')
            {
                bool sys = i + 1 < n && q[i + 1] == '@';
                i += sys ? 2 : 1;
                while (i < n && (char.IsLetterOrDigit(q[i]) || q[i] == '_' || q[i] == '@' || q[i] == '#' || q[i] == '$')) i++;
                t = new Tok(sys ? T.SysVar : T.Var, q.Substring(st, i - st));
            }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            {
                while (i < n && (char.IsLetterOrDigit(q[i]) || q[i] == '_' || q[i] == '#' || q[i] == '$' || q[i] == '@')) i++;
                t = new Tok(T.Word, q.Substring(st, i - st));
            }
            else
            {
                i++;
                switch (c)
                {
                    case '(': t = new Tok(T.LP, "("); break;
                    case ')': t = new Tok(T.RP, ")"); break;
                    case ',': t = new Tok(T.Comma, ","); break;
                    case '.': t = new Tok(T.Dot, "."); break;
                    case ';': t = new Tok(T.Semi, ";"); break;
                    default:
                        string two = i < n ? q.Substring(st, 2) : null;
                        if (two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "+=" or "-=" or "*=" or "/=" or "%=" or "&=" or "|=" or "^=" or "||" or "::" or "==")
                        { i++; t = new Tok(T.Op, two); }
                        else t = new Tok(T.Op, c.ToString());
                        break;
                }
            }
            t.Pos = st; t.End = i;
            r.Add(t);
        }
        return r;
    }

    // Splits a batch at its GO lines (scripts only).
    public static List<string> SplitGo(string script)
    {
        var res = new List<string>();
        var sb = new StringBuilder();
        foreach (var line in script.Replace("\r\n", "\n").Split('\n'))
        {
            var tl = line.Trim();
            // GO is a batch separator of tools such as sqlcmd and SSMS, not T-SQL; those tools run
            // the batch again as many times as a count after GO says, while here "GO 5" only
            // splits and the count is dropped.
            if (tl.Equals("GO", StringComparison.OrdinalIgnoreCase) || tl.StartsWith("GO ", StringComparison.OrdinalIgnoreCase) || tl.StartsWith("GO--", StringComparison.OrdinalIgnoreCase))
            { if (sb.ToString().Trim().Length > 0) res.Add(sb.ToString()); sb.Clear(); }
            else sb.Append(line).Append('\n');
        }
        if (sb.ToString().Trim().Length > 0) res.Add(sb.ToString());
        return res;
    }
}

sealed class Stmt
{
    public string Kind;            // SQL, BLOCK, IF, WHILE, DECLARE, SET, EXEC, RETURN, TRAN, RAISERROR, PRINT, USE, MODULE, TRY, BREAK, CONTINUE, NOP
    public List<Tok> T = new();    // the statement's own tokens (SQL, DECLARE, SET, EXEC, ...), or the condition (IF, WHILE)
    public Stmt A, B;              // IF then/else, WHILE body, TRY try/catch
    public List<Stmt> Body;        // BLOCK
    public string Text;            // MODULE: the CREATE ... text
}

// Splits a token list into statements: T-SQL needs no ';', so a statement ends where the next one's keyword starts.
sealed class Parser
{
    static readonly HashSet<string> Starts = new(StringComparer.OrdinalIgnoreCase) {
        "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "ELSE", "WHILE", "BEGIN", "END", "RETURN", "EXEC", "EXECUTE",
        "CREATE", "ALTER", "DROP", "USE", "PRINT", "RAISERROR", "THROW", "TRUNCATE", "COMMIT", "ROLLBACK", "SAVE", "BREAK", "CONTINUE",
        "RESTORE", "BACKUP", "GRANT", "DENY", "REVOKE", "MERGE", "GOTO", "WAITFOR", "OPEN", "FETCH", "CLOSE", "DEALLOCATE", "DBCC", "CHECKPOINT", "GO" };
    readonly List<Tok> t; readonly string text; int p;
    public Parser(List<Tok> toks, string src) { t = toks; text = src; }

    public static List<Stmt> Parse(string sql) { var ps = new Parser(Lexer.Lex(sql), sql); return ps.Block(false); }
    public static List<Stmt> Parse(List<Tok> toks, string src) => new Parser(toks, src).Block(false);

    Tok Peek(int k = 0) => p + k < t.Count ? t[p + k] : null;
    bool At(string w, int k = 0) => Peek(k)?.Is(w) == true;

    List<Stmt> Block(bool untilEnd)
    {
        var r = new List<Stmt>();
        while (p < t.Count)
        {
            if (t[p].K == T.Semi) { p++; continue; }
            if (untilEnd && At("END")) { p++; return r; }
            r.Add(Statement());
        }
        if (untilEnd) throw new SqlError("Incorrect syntax: END expected.", 102, 15);
        return r;
    }

    Stmt Statement()
    {
        while (p < t.Count && t[p].K == T.Semi) p++;
        if (p >= t.Count) return new Stmt { Kind = "NOP" };
        var f = t[p];
        string u = f.K == T.Word ? f.U : "";
        switch (u)
        {
            case "BEGIN":
                if (At("TRAN", 1) || At("TRANSACTION", 1) || At("DISTRIBUTED", 1)) return Simple("TRAN");
                if (At("TRY", 1))
                {
                    p += 2; var tr = new Stmt { Kind = "TRY", A = new Stmt { Kind = "BLOCK", Body = new List<Stmt>() } };
                    while (p < t.Count && !(At("END") && At("TRY", 1))) tr.A.Body.Add(Statement());
                    // A missing END TRY runs the try block to the end of the batch, and a TRY with
                    // no CATCH is accepted with B left null; SQL Server reports both as errors, as
                    // a TRY block must be followed by its CATCH block.
                    p += 2; if (At("BEGIN") && At("CATCH", 1)) { p += 2; tr.B = new Stmt { Kind = "BLOCK", Body = new List<Stmt>() }; while (p < t.Count && !(At("END") && At("CATCH", 1))) tr.B.Body.Add(Statement()); p += 2; }
                    return tr;
                }
                p++;
                return new Stmt { Kind = "BLOCK", Body = Block(true) };
            case "IF":
            case "WHILE":
                {
                    p++; var s = new Stmt { Kind = u, T = Expr() };
                    s.A = Statement();
                    while (p < t.Count && t[p].K == T.Semi) p++;
                    if (u == "IF" && At("ELSE")) { p++; s.B = Statement(); }
                    return s;
                }
            case "DECLARE": case "SET": case "RETURN": case "PRINT": case "RAISERROR": case "THROW": case "USE": case "BREAK": case "CONTINUE":
            case "COMMIT": case "ROLLBACK": case "SAVE": case "EXEC": case "EXECUTE": case "GOTO": case "GRANT": case "DENY": case "REVOKE": case "DBCC": case "CHECKPOINT":
                // GOTO, GRANT, DENY, REVOKE, DBCC and CHECKPOINT are all parsed as NOP statements,
                // while SQL Server jumps to the label, changes permissions or runs the command.
                return Simple(u == "EXECUTE" ? "EXEC" : u is "COMMIT" or "ROLLBACK" or "SAVE" ? "TRAN" : u is "GOTO" or "GRANT" or "DENY" or "REVOKE" or "DBCC" or "CHECKPOINT" ? "NOP" : u);
            case "CREATE":
            case "ALTER":
                {
                    int k = 1; if (At("OR", 1)) k = 3;
                    var w = Peek(k)?.U;
                    if (w is "PROCEDURE" or "PROC" or "FUNCTION" or "TRIGGER" or "VIEW")
                    {
                        // A CREATE or ALTER of a procedure, function, trigger or view is accepted
                        // anywhere in the batch and takes all its remaining text, whereas SQL
                        // Server requires it to be the first statement of its batch.
                        var s = new Stmt { Kind = "MODULE", Text = text.Substring(f.Pos), T = t.GetRange(p, t.Count - p) };
                        p = t.Count; return s;
                    }
                    break;
                }
        }
        if (f.K == T.Word && !Starts.Contains(u) && u != "WITH" && u != "SELECT" && p + 1 < t.Count && t[p + 1].K == T.Op && t[p + 1].S == ":")
        { p += 2; return new Stmt { Kind = "NOP" }; } // label
        return Sql();
    }

    // Statement whose tokens run to the next statement's start.
    Stmt Simple(string kind)
    {
        int s = p;
        if (kind == "EXEC" || (kind != "TRAN" && kind != "RETURN" && kind != "BREAK" && kind != "CONTINUE")) { if (kind == "EXEC" && p + 1 < t.Count && t[p + 1].K == T.LP) { p++; Expr(); } else End(kind); return new Stmt { Kind = kind, T = t.GetRange(s, p - s) }; }
        p++;
        if (kind == "TRAN") { while (p < t.Count && (At("TRAN") || At("TRANSACTION") || At("WORK") || At("DISTRIBUTED"))) p++; if (p < t.Count && (t[p].K == T.Var || (t[p].IsName && !Starts.Contains(t[p].S)))) p++; }
        else if (kind == "RETURN" || kind == "BREAK" || kind == "CONTINUE") { if (kind == "RETURN" && p < t.Count && !(t[p].K == T.Word && Starts.Contains(t[p].S)) && t[p].K != T.Semi) Expr(); }
        return new Stmt { Kind = kind, T = t.GetRange(s, p - s) };
    }

    // Expression (condition) up to the next statement keyword at depth 0.
    List<Tok> Expr()
    {
        int s = p, depth = 0, cs = 0;
        for (; p < t.Count; p++)
        {
            var x = t[p];
            if (x.K == T.LP) depth++;
            else if (x.K == T.RP) { if (depth == 0) break; depth--; }
            else if (depth > 0) continue;
            else if (x.K == T.Semi) break;
            else if (x.Is("CASE")) cs++;
            else if (x.Is("END") && cs > 0) cs--;
            else if (cs == 0 && x.K == T.Word && Starts.Contains(x.S)) break;
        }
        return t.GetRange(s, p - s);
    }

    Stmt Sql()
    {
        int s = p;
        End(t[p].U);
        if (p == s) p++;
        return new Stmt { Kind = "SQL", T = t.GetRange(s, p - s) };
    }

    // Advances p to the end of the statement that starts at p.
    void End(string kind)
    {
        int depth = 0, cs = 0; bool sawSet = false, body = false, main = false;
        for (p++; p < t.Count; p++)
        {
            var x = t[p];
            if (x.K == T.LP) { depth++; continue; }
            if (x.K == T.RP) { if (depth == 0) return; depth--; continue; }
            if (depth > 0) continue;
            if (x.K == T.Semi) return;
            if (x.K != T.Word) continue;
            string u = x.U;
            if (u == "CASE") { cs++; continue; }
            if (u == "END") { if (cs > 0) { cs--; continue; } return; }
            if (cs > 0) continue;
            if (kind == "INSERT" && (u == "VALUES" || u == "DEFAULT")) body = true;
            if (!Starts.Contains(u)) continue;
            string prev = t[p - 1].U;
            if (kind == "WITH" && !main && u is "SELECT" or "INSERT" or "UPDATE" or "DELETE" or "MERGE") { main = true; kind = u; continue; }
            if (u == "SELECT" && (prev is "UNION" or "ALL" or "EXCEPT" or "INTERSECT" || (kind == "INSERT" && !body))) { body = true; continue; }
            if ((u == "EXEC" || u == "EXECUTE") && kind == "INSERT" && !body) { body = true; continue; }
            if (u is "UPDATE" or "DELETE" or "SET" && prev == "ON") continue;
            if (u == "SET" && (kind == "UPDATE" || kind == "MERGE") && !sawSet) { sawSet = true; continue; }
            if (kind == "MERGE" && u is "UPDATE" or "DELETE" or "INSERT" or "SET") continue;
            if (kind == "RESTORE" || kind == "BACKUP") { if (u is "DATABASE" or "LOG") continue; }
            return;
        }
    }
}
