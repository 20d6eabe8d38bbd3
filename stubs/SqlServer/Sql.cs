// SQL Server 替身：a stand-in for SQL Server (TDS server backed by SQLite), for trying and testing the program here.
// The SQLite side: one NAME.db file per database, batch splitting and the few T-SQL rewrites.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStub;

// One statement's outcome: a result set (Names != null) and/or a row count (-1 = none).
sealed class Result
{
    public string[] Names;
    public char[] Kinds;
    public List<object[]> Rows = [];
    public long Count = -1;
    public ushort CurCmd;
}

static class Databases
{
    static string dir;
    // dbid: master is 1, every other database gets a number of its own (from 5, after SQL Server's system databases) while the server runs
    static readonly Dictionary<string, int> ids = new() { ["master"] = 1 };

    public static void Init(string dataDir)
    {
        dir = Path.GetFullPath(dataDir);
        Directory.CreateDirectory(dir);
        if (!Exists("master")) Create("master");
    }

    // Names are case-insensitive; files are stored lower-case.
    public static string PathOf(string name) =>
        Regex.IsMatch(name, @"^[\w$#@\-]+$") ? Path.Combine(dir, name.ToLowerInvariant() + ".db") : null;

    public static bool Exists(string name) => PathOf(name) is string p && File.Exists(p);

    public static string[] Names() => Directory.GetFiles(dir, "*.db").Select(Path.GetFileNameWithoutExtension).Order().ToArray();

    public static int IdOf(string name)
    {
        lock (ids) return ids.TryGetValue(name, out int id) ? id : ids[name] = ids.Count + 4;
    }

    // sys.master_files rows: the data file and its log (SQLite's WAL or rollback journal), size in 8 KB pages rounded up
    public static IEnumerable<object[]> Files(string name)
    {
        string data = PathOf(name), log = File.Exists(data + "-wal") ? data + "-wal" : data + "-journal";
        long Pages(string file) => File.Exists(file) ? (new FileInfo(file).Length + 8191) / 8192 : 0;
        yield return [IdOf(name), name, data, 0, Pages(data)];
        yield return [IdOf(name), name + "_log", log, 1, Pages(log)];
    }

    public static SqliteConnection Open(string name, SqliteOpenMode mode = SqliteOpenMode.ReadWrite)
    {
        // no pooling: a detached database's file is left by every connection that closes
        var conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = PathOf(name), Mode = mode, Pooling = false }.ToString());
        conn.Open();
        // convert(varchar(N), value, style) as the program's queries use it: the value as it is stored;
        // convert(decimal(p, s), value): the value rounded to s places, written with s places
        conn.CreateFunction("varchar", (object n) => "varchar");
        conn.CreateFunction("decimal", (long p) => "decimal 0");
        conn.CreateFunction("decimal", (long p, long s) => "decimal " + s);
        conn.CreateFunction("convert", (object type, object value) => Cast(type, value));
        conn.CreateFunction("convert", (object type, object value, object style) => Cast(type, value));
        // SQL Server's left, len (trailing spaces not counted) and db_name; isnull is SQLite's ifnull (SqlText.Rewrite)
        conn.CreateFunction("left", (object s, long n) => Text(s) is string t ? t[..(int)Math.Clamp(n, 0, t.Length)] : null);
        conn.CreateFunction("len", (object s) => (object)Text(s)?.TrimEnd(' ').Length);
        string db = name.ToLowerInvariant();
        conn.CreateFunction("db_name", () => db);
        conn.CreateFunction("db_name", (long id) => Names().FirstOrDefault(n => IdOf(n) == id));
        return conn;
    }

    static string Text(object v) => v is null or DBNull ? null : Convert.ToString(v, CultureInfo.InvariantCulture);

    static object Cast(object type, object value) =>
        type is string t && t.StartsWith("decimal ") && Text(value) is string v
            ? Math.Round(decimal.Parse(v, NumberStyles.Float, CultureInfo.InvariantCulture), int.Parse(t[8..]), MidpointRounding.AwayFromZero)
                .ToString("F" + t[8..], CultureInfo.InvariantCulture)
            : value;

    public static void Create(string name)
    {
        if (PathOf(name) == null) throw new SqlFailure(102, $"Incorrect database name '{name}'.");
        if (Exists(name)) throw new SqlFailure(1801, $"Database '{name}' already exists. Choose a different database name.");
        using var conn = Open(name, SqliteOpenMode.ReadWriteCreate);
        using var cmd = conn.CreateCommand();
        cmd.CommandText = "PRAGMA user_version = 0";
        cmd.ExecuteNonQuery();
    }

    // sp_detach_db: the database leaves the server (its connections are ended); its file stays beside the others as NAME.mdf
    public static void Detach(string name)
    {
        if (!Exists(name))
            throw new SqlFailure(15010, $"The database '{name}' does not exist. Supply a valid database name. To see available databases, use sys.databases.");
        foreach (var session in TdsSession.All.Where(s => s.Database == name.ToLowerInvariant())) session.Close();
        File.Move(PathOf(name), Path.ChangeExtension(PathOf(name), ".mdf"), true);
    }
}

sealed class Database(string name) : IDisposable
{
    readonly string current = name.ToLowerInvariant();
    readonly SqliteConnection conn = Databases.Open(name);
    public string Name => current;

    public void Dispose() => conn.Dispose();

    public Result Run(string statement, List<(string Name, object Value)> ps)
    {
        var attach = new List<string>();
        string sql = SqlText.Rewrite(statement, current, attach);
        var create = Regex.Match(sql, @"^create\s+database\s+(?:""([^""]+)""|(\S+))\s*$", RegexOptions.IgnoreCase);
        if (create.Success)
        {
            Databases.Create(create.Groups[1].Success ? create.Groups[1].Value : create.Groups[2].Value);
            return new Result();
        }
        var detach = Regex.Match(sql, @"^(?:exec(?:ute)?\s+)?sp_detach_db\s+(?:@dbname\s*=\s*)?N?'([^']*)'\s*$", RegexOptions.IgnoreCase);
        if (detach.Success)
        {
            Databases.Detach(detach.Groups[1].Value);
            return new Result();
        }
        foreach (Match m in Regex.Matches(sql, @"\btemp\.(sysdatabases|sysprocesses|master_files)\b")) Catalog(m.Groups[1].Value);
        foreach (var db in attach)
        {
            if (!Databases.Exists(db))
                throw new SqlFailure(911, $"Database '{db}' does not exist. Make sure that the name is entered correctly.");
        }
        try
        {
            foreach (var db in attach) Attach(db);
            using var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            foreach (var (n, v) in ps) cmd.Parameters.AddWithValue(n, v ?? DBNull.Value);
            using var reader = cmd.ExecuteReader();
            string verb = Regex.Match(sql, @"^\w+").Value.ToLowerInvariant();
            if (reader.FieldCount == 0)
            {
                var res = new Result { CurCmd = verb switch { "insert" => 0xC3, "delete" => 0xC4, "update" => 0xC5, _ => 0 } };
                if (res.CurCmd != 0) res.Count = reader.RecordsAffected;
                return res;
            }
            return ReadRows(reader);
        }
        catch (SqliteException e)
        {
            string msg = Regex.Match(e.Message, @"^SQLite Error \d+: '(.*)'\.?$", RegexOptions.Singleline) is { Success: true } m
                ? m.Groups[1].Value : e.Message;
            throw new SqlFailure(msg.Contains("syntax error") ? 102 : 50000, msg);
        }
    }

    // Databases a batch names stay attached until it ends, so a statement inside its transaction can use them.
    readonly HashSet<string> attached = [];

    void Attach(string db)
    {
        if (attached.Add(db)) Exec($"ATTACH DATABASE $path AS \"{db}\"", ("$path", Databases.PathOf(db)));
    }

    public void Prepare(List<string> statements)
    {
        foreach (var statement in statements)
        {
            var names = new List<string>();
            SqlText.Rewrite(statement, current, names);
            foreach (var db in names.Where(Databases.Exists)) Attach(db);
        }
    }

    public void DetachAll()
    {
        attached.RemoveWhere(db =>
        {
            try { Exec($"DETACH DATABASE \"{db}\""); return true; }
            catch (SqliteException) { return false; }   // still in the batch's open transaction: stays attached
        });
    }

    // master.dbo.sysdatabases, master.dbo.sysprocesses and sys.master_files as they are now, in temp tables of this connection
    void Catalog(string table)
    {
        var (columns, rows) = table switch
        {
            "sysdatabases" => ("dbid integer, name nvarchar(128)", Databases.Names().Select(n => new object[] { Databases.IdOf(n), n })),
            "sysprocesses" => ("spid integer, dbid integer, cpu integer",
                TdsSession.All.Select(s => new object[] { s.Spid, Databases.IdOf(s.Database), s.Cpu })),
            _ => ("database_id integer, name nvarchar(128), physical_name nvarchar(260), type integer, size integer",
                Databases.Names().SelectMany(Databases.Files)),
        };
        Exec($"create temp table if not exists {table} ({columns})");
        Exec($"delete from temp.{table}");
        foreach (var row in rows)
            Exec($"insert into temp.{table} values ({string.Join(",", row.Select((_, i) => "$" + i))})", row.Select((v, i) => ("$" + i, v)).ToArray());
    }

    void Exec(string sql, params (string, object)[] ps)
    {
        using var cmd = conn.CreateCommand();
        cmd.CommandText = sql;
        foreach (var (n, v) in ps) cmd.Parameters.AddWithValue(n, v);
        cmd.ExecuteNonQuery();
    }

    // Column kind: from the declared type, else from the values; widened so every value fits (i < f < s, b only for blobs).
    static Result ReadRows(SqliteDataReader reader)
    {
        int n = reader.FieldCount;
        var res = new Result { Names = new string[n], Kinds = new char[n], CurCmd = 0xC1 };
        for (int c = 0; c < n; c++)
        {
            res.Names[c] = reader.GetName(c);
            string decl = reader.GetDataTypeName(c).ToUpperInvariant();
            res.Kinds[c] = decl.Contains("INT") ? 'i'
                : Regex.IsMatch(decl, "REAL|FLOA|DOUB|DEC|NUM|MONEY") ? 'f'
                : Regex.IsMatch(decl, "CHAR|TEXT|CLOB|DATE|TIME") ? 's'
                : Regex.IsMatch(decl, "BINARY|IMAGE") ? 'b' : '?';   // BLOB: also what an untyped NULL reports
        }
        while (reader.Read())
        {
            var row = new object[n];
            for (int c = 0; c < n; c++)
            {
                object v = reader.IsDBNull(c) ? null : reader.GetValue(c);
                row[c] = v;
                char k = v switch { null => res.Kinds[c], long => 'i', double => 'f', byte[] => 'b', _ => 's' };
                char have = res.Kinds[c];
                res.Kinds[c] = have == '?' || have == k ? k : (have is 'i' or 'f') && (k is 'i' or 'f') ? 'f' : 's';
            }
            res.Rows.Add(row);
        }
        for (int c = 0; c < n; c++)
        {
            if (res.Kinds[c] == '?') res.Kinds[c] = 's';
            if (res.Kinds[c] != 's') continue;
            foreach (var row in res.Rows)
                if (row[c] is not (null or string))
                    row[c] = row[c] is byte[] b ? "0x" + Convert.ToHexString(b) : Convert.ToString(row[c], CultureInfo.InvariantCulture);
        }
        res.Count = res.Rows.Count;
        return res;
    }
}

static class SqlText
{
    // Words that start a new statement when they begin a line (and the line does not continue the previous one).
    static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase)
    {
        "select", "insert", "update", "delete", "create", "drop", "alter", "exec", "execute", "declare", "if",
        "truncate", "with", "begin", "commit", "rollback", "use", "print", "replace", "pragma", "vacuum", "attach", "detach",
    };
    static readonly Regex ContinuesAfter = new(@"(\b(union|all|except|intersect|as|and|or|not|on|in)|[,(=<>+\-*/.])$", RegexOptions.IgnoreCase);

    // Splits a batch at ';' and at lines that start a new statement; drops comments. String literals are kept whole.
    public static List<string> Split(string batch)
    {
        var list = new List<string>();
        var cur = new StringBuilder();
        int depth = 0, i = 0;
        bool lineStart = true, pending = false;   // pending: INSERT / WITH still waiting for its SELECT / VALUES
        void Flush()
        {
            string s = cur.ToString().Trim();
            if (s.Length > 0) list.Add(s);
            cur.Clear();
            depth = 0;
        }
        while (i < batch.Length)
        {
            if (lineStart)
            {
                lineStart = false;
                var word = Regex.Match(batch[i..], @"^[ \t]*(?:/\*.*?\*/[ \t]*)*(\w*)").Groups[1].Value.ToLowerInvariant();
                bool empty = cur.ToString().Trim().Length == 0;
                if (!empty && word != "")
                {
                    bool cont = depth > 0 || ContinuesAfter.IsMatch(cur.ToString().TrimEnd());
                    if (pending && depth == 0 && word is "select" or "values" or "insert" or "update" or "delete")
                    {
                        cont = true;
                        pending = false;
                    }
                    if (!cont && Starters.Contains(word)) { Flush(); empty = true; }
                }
                if (empty && word != "")
                {
                    string line = Regex.Match(batch[i..], "^[^\n]*").Value;
                    pending = word == "with" || word == "insert" && !Regex.IsMatch(line, @"\b(values|select)\b", RegexOptions.IgnoreCase);
                }
            }
            char c = batch[i];
            char next = i + 1 < batch.Length ? batch[i + 1] : '\0';
            if (c is '\'' or '"' or '[')
            {
                char close = c == '[' ? ']' : c;
                int end = i + 1;
                while (end < batch.Length)
                {
                    if (batch[end] != close) end++;
                    else if (end + 1 < batch.Length && batch[end + 1] == close) end += 2;   // doubled = escaped
                    else break;
                }
                end = Math.Min(end + 1, batch.Length);
                cur.Append(batch, i, end - i);
                i = end;
                continue;
            }
            if (c == '-' && next == '-')
            {
                while (i < batch.Length && batch[i] != '\n') i++;
                continue;
            }
            if (c == '/' && next == '*')
            {
                int end = batch.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = end < 0 ? batch.Length : end + 2;
                cur.Append(' ');
                continue;
            }
            if (c == ';') Flush();
            else cur.Append(c);
            if (c == '(') depth++;
            if (c == ')') depth = Math.Max(0, depth - 1);
            if (c == '\n') lineStart = true;
            i++;
        }
        Flush();
        return list;
    }

    // [x] -> "x", NAME.dbo.T -> "name".T (NAME collected for ATTACH), dbo.T -> T, getdate() -> local time,
    // select top N ... -> select ... limit N. String literals are left alone.
    public static string Rewrite(string stmt, string current, List<string> attach)
    {
        var sb = new StringBuilder();
        var parts = Regex.Split(stmt, @"('(?:[^']|'')*'?)");
        for (int p = 0; p < parts.Length; p++)
        {
            if (p % 2 == 1) { sb.Append(parts[p]); continue; }
            string code = Regex.Replace(parts[p], @"\[([^\]]*)\]", "\"$1\"");
            // the catalog views the program reads: temp tables that Database.Catalog fills; @@version: this stand-in and its SQLite
            code = Regex.Replace(code, @"(?<![\w""$#@.])(?:(?:""master""|master)\s*\.\s*(?:(?:""dbo""|dbo)\s*)?\.\s*)?(sysdatabases|sysprocesses)\b|\bsys\s*\.\s*(master_files)\b",
                m => "temp." + (m.Groups[1].Value + m.Groups[2].Value).ToLowerInvariant(), RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"@@version\b", "('SQL Server 替身 (stubs/SqlServer) on SQLite ' || sqlite_version())", RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"(?<![\w""$#@.])(?:""([^""]+)""|([\p{L}_][\w$#@]*))\s*\.\s*(?:""dbo""|dbo)\s*\.", m =>
            {
                string db = (m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToLowerInvariant();
                if (db == current) return "";
                if (!attach.Contains(db)) attach.Add(db);
                return $"\"{db}\".";
            }, RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"(?<![\w""$#@.])(?:""dbo""|dbo)\s*\.", "", RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"\bisnull\s*\(", "ifnull(", RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"\bgetdate\s*\(\s*\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
            sb.Append(code);
        }
        string sql = sb.ToString();
        var top = Regex.Match(sql, @"^select\s+(distinct\s+)?top\s*(?:\(\s*(\d+)\s*\)|(\d+))\s+", RegexOptions.IgnoreCase);
        if (top.Success)
            sql = "select " + top.Groups[1].Value + sql[top.Length..] + "\nlimit " + top.Groups[2].Value + top.Groups[3].Value;
        return sql;
    }
}
