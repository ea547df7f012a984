// Stand-in for Microsoft SQL Server: a TDS server on 127.0.0.1:1433 whose databases are SQLite files, created from db/*.sql.
// Usage: SqlServer [--port N] [--data DIR] [--scripts DIR] [--verbose]   (env: SQLSERVER_PORT, SQLSERVER_DATA, SQLSERVER_VERBOSE=1)
// The login sa takes the password of env MSSQL_SA_PASSWORD, as SQL Server on Linux is set up.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStub;

sealed class Server
{
    public string DataDir, ScriptDir;
    public bool Verbose;
    public string SaPassword = Environment.GetEnvironmentVariable("MSSQL_SA_PASSWORD");
    public readonly SemaphoreSlim Gate = new(1, 1);
    public readonly Dictionary<string, Module> Modules = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, Dictionary<string, (string, string)>> synonyms = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, Dictionary<string, SqlType>> columns = new(StringComparer.OrdinalIgnoreCase);

    static int Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        string root = AppContext.BaseDirectory;
        while (root != null && !Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
        root ??= Directory.GetCurrentDirectory();
        var srv = new Server
        {
            DataDir = Environment.GetEnvironmentVariable("SQLSERVER_DATA") ?? Path.Combine(root, ".run", "sqldata"),
            ScriptDir = Path.Combine(root, "db"),
            Verbose = Environment.GetEnvironmentVariable("SQLSERVER_VERBOSE") == "1"
        };
        int port = int.TryParse(Environment.GetEnvironmentVariable("SQLSERVER_PORT"), out var ep) ? ep : 1433;
        for (int i = 0; i < args.Length; i++)
            switch (args[i])
            {
                case "--port": port = int.Parse(args[++i]); break;
                case "--data": srv.DataDir = Path.GetFullPath(args[++i]); break;
                case "--scripts": srv.ScriptDir = Path.GetFullPath(args[++i]); break;
                case "--verbose": srv.Verbose = true; break;
            }
        if (!Directory.Exists(srv.DataDir)) srv.Initialize();
        // Only the loopback address is listened on, so no other machine can connect. SQL Server
        // listens for TCP on all of the host's addresses by default.
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SqlServer stand-in: listening on 127.0.0.1:{port}, data {srv.DataDir}");
        while (true)
        {
            var so = listener.AcceptSocket();
            so.NoDelay = true;
            new Thread(() => new TdsConn(srv, so).Run()) { IsBackground = true }.Start();
        }
    }

    public void Log(string m) { lock (this) Console.Error.WriteLine($"{DateTime.Now:HH:mm:ss} {m}"); }

    // First start: the databases are made in a temporary folder by running db/*.sql, then moved into place.
    void Initialize()
    {
        string final = DataDir;
        DataDir = final + ".init";
        if (Directory.Exists(DataDir)) Directory.Delete(DataDir, true);
        Directory.CreateDirectory(DataDir);
        CreateDatabase("master");
        foreach (var f in Directory.Exists(ScriptDir) ? Directory.GetFiles(ScriptDir, "*.sql").OrderBy(x => Path.GetFileName(x), StringComparer.Ordinal) : Enumerable.Empty<string>())
        {
            if (restored.Contains(Path.GetFullPath(f))) continue; // a template already used by RESTORE DATABASE
            Console.WriteLine("SqlServer stand-in: running " + Path.GetFileName(f));
            RunScript(f, "master", false);
        }
        DataDir = final;
        Directory.Move(final + ".init", final);
    }

    sealed class NullSink : Sink { public override void Result(string[] n, SqlType[] t, List<object[]> r) { } }

    // Runs a T-SQL script (batches split at GO) in database db.
    readonly HashSet<string> restored = new();

    public void RunScript(string path, string db, bool throwOnError)
    {
        if (throwOnError) restored.Add(Path.GetFullPath(path));
        if (!File.Exists(path)) throw new SqlError($"Cannot open backup device '{path}'. Operating system error 2(The system cannot find the file specified.).", 3201);
        var s = new Session(this, db, new NullSink());
        try
        {
            int n = 0;
            foreach (var batch in Lexer.SplitGo(File.ReadAllText(path)))
            {
                n++;
                try { s.Batch(batch); }
                catch (SqlError e)
                {
                    Log($"{Path.GetFileName(path)}, batch {n}: error {e.Number}: {e.Message}");
                    if (throwOnError) throw;
                }
            }
        }
        finally { s.Close(); }
    }

    public string ScriptPath(string file) => Path.IsPathRooted(file) ? file : Path.Combine(ScriptDir, file);

    // ---------------------------------------------------------------- databases: one SQLite file each
    public string DbPath(string name)
    {
        if (string.IsNullOrEmpty(name) || name.IndexOfAny(new[] { '/', '\\', '\0' }) >= 0) return null;
        var f = Directory.GetFiles(DataDir, "*.db").FirstOrDefault(x => Path.GetFileNameWithoutExtension(x).Equals(name, StringComparison.OrdinalIgnoreCase));
        return f;
    }
    public bool IsDatabase(string name) => DbPath(name) != null;
    public string DbName(string name) => Path.GetFileNameWithoutExtension(DbPath(name) ?? name);

    public List<string> DatabaseList()
    {
        var l = Directory.GetFiles(DataDir, "*.db").Select(Path.GetFileNameWithoutExtension).Where(n => !n.Equals("master", StringComparison.OrdinalIgnoreCase))
            .OrderBy(n => File.GetCreationTimeUtc(Path.Combine(DataDir, n + ".db"))).ThenBy(n => n).ToList();
        l.Insert(0, "master");
        return l;
    }

    public void CreateDatabase(string name)
    {
        if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) throw new SqlError($"Invalid database name '{name}'.", 102);
        using (var c = new Microsoft.Data.Sqlite.SqliteConnection($"Data Source={Path.Combine(DataDir, name + ".db")};Pooling=False"))
        {
            c.Open();
            using var cmd = c.CreateCommand();
            cmd.CommandText = "PRAGMA journal_mode=WAL; CREATE TABLE IF NOT EXISTS __procs (name TEXT PRIMARY KEY COLLATE NOCASE, type TEXT, text TEXT);"
                + "CREATE TABLE IF NOT EXISTS __synonyms (name TEXT PRIMARY KEY COLLATE NOCASE, db TEXT, tbl TEXT);";
            cmd.ExecuteNonQuery();
        }
        Changed();
    }

    public void DropDatabase(string name)
    {
        var p = DbPath(name);
        if (p == null) return;
        foreach (var f in new[] { p, p + "-wal", p + "-shm", p + "-journal" }) if (File.Exists(f)) File.Delete(f);
        Changed();
    }

    // ---------------------------------------------------------------- catalog caches (cleared on every DDL)
    public void Changed()
    {
        lock (Modules) Modules.Clear();
        lock (synonyms) synonyms.Clear();
        lock (columns) columns.Clear();
    }

    public Dictionary<string, (string, string)> Synonyms(string db, Func<List<object[]>> load)
    {
        lock (synonyms)
        {
            if (!synonyms.TryGetValue(db, out var m))
                synonyms[db] = m = load().ToDictionary(r => (string)r[0], r => ((string)r[1], (string)r[2]), StringComparer.OrdinalIgnoreCase);
            return m;
        }
    }

    public Dictionary<string, SqlType> Columns(string db, Func<Dictionary<string, SqlType>> load)
    {
        lock (columns)
        {
            if (!columns.TryGetValue(db, out var m)) columns[db] = m = load();
            return m;
        }
    }
}
