// Stand-in for SQL Server (see Program.cs): databases in SQLite files, stored procedures and
// functions run statement by statement, result sets typed with their declared SQL types.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

sealed class ParamDef { public string Name; public SqlType Type; public bool Output; public List<Tok> Default; }

sealed class Proc { public string Name; public List<ParamDef> Params = new(); public List<Node> Body; public SqlType Returns; }

sealed class Node { public string Kind; public List<Tok> T; public Node A, B; public List<Node> Body; }

sealed class Column { public string Name; public SqlType Type; }

sealed class ResultSet { public List<Column> Cols = new(); public List<object[]> Rows = new(); }

interface ISink
{
    void Rows(ResultSet rs);
    void Count(long n);
    void Error(int number, string msg, int cls);
}

sealed class Var { public SqlType Type; public object Value; }

sealed class ReturnSignal : Exception { public object Value; public ReturnSignal(object v) { Value = v; } }

sealed class Database
{
    public string Name, Path; public bool Existed;
    public Dictionary<string, Proc> Procs = new(StringComparer.OrdinalIgnoreCase), Funcs = new(StringComparer.OrdinalIgnoreCase);
    public Dictionary<string, (string col, long seed, long inc)> Identity = new(StringComparer.OrdinalIgnoreCase);
    Dictionary<string, SqlType> colTypes = new(StringComparer.OrdinalIgnoreCase);

    Dictionary<string, string> colDecl = new(StringComparer.OrdinalIgnoreCase);
    public SqlType ColType(string name) { lock (colTypes) return colTypes.GetValueOrDefault(name); }
    public string ColDecl(string table, string col) { lock (colTypes) return colDecl.GetValueOrDefault(table + "." + col); }

    public void Refresh(SqliteConnection c)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = "SELECT p.name, p.type, m.name FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table'";
        using var r = cmd.ExecuteReader();
        lock (colTypes)
            while (r.Read())
            {
                colDecl[r.GetString(2) + "." + r.GetString(0)] = r.GetString(1);
                var t = SqlType.IsTypeName(Regex.Match(r.GetString(1), @"^\w+").Value) ? SqlType.Parse(r.GetString(1)) : null;
                if (t != null && (!colTypes.ContainsKey(r.GetString(0)) || t.IsString)) colTypes[r.GetString(0)] = t;
            }
    }

    static readonly string[] Y = { "year", "yy", "yyyy" }, M = { "month", "mm", "m" }, D = { "day", "dd", "d", "dayofyear", "dy", "y" }, H = { "hour", "hh" }, N = { "minute", "mi", "n" }, S = { "second", "ss", "s" };

    /// <summary>
    /// An unrecognized part raises error 155 here. That includes week, quarter and millisecond,
    /// which SQL Server's DATEADD accepts.
    /// </summary>
    static DateTime Date(string p, long n, DateTime d) =>
        Y.Contains(p) ? d.AddYears((int)n) : M.Contains(p) ? d.AddMonths((int)n) : D.Contains(p) ? d.AddDays(n) : H.Contains(p) ? d.AddHours(n)
        : N.Contains(p) ? d.AddMinutes(n) : S.Contains(p) ? d.AddSeconds(n) : throw new TsqlError(155, $"'{p}' is not a recognized dateadd option.");

    /// <summary>
    /// Hours, minutes and seconds are counted as whole elapsed units, truncated. SQL Server's
    /// DATEDIFF counts the boundaries crossed instead, so from 10:59 to 11:01 this gives 0 hours
    /// where SQL Server gives 1. An unrecognized part also falls back to seconds here rather than
    /// raising an error.
    /// </summary>
    static long Diff(string p, DateTime a, DateTime b) =>
        Y.Contains(p) ? b.Year - a.Year : M.Contains(p) ? (b.Year - a.Year) * 12 + b.Month - a.Month : D.Contains(p) ? (long)(b.Date - a.Date).TotalDays
        : H.Contains(p) ? (long)(b - a).TotalHours : N.Contains(p) ? (long)(b - a).TotalMinutes : (long)(b - a).TotalSeconds;

    /// <summary>
    /// Any other part, including week and quarter, gives the seconds value here. SQL Server returns
    /// the week or quarter for those parts and raises an error for an unrecognized one.
    /// </summary>
    static long Part(string p, DateTime d) =>
        Y.Contains(p) ? d.Year : M.Contains(p) ? d.Month : D.Contains(p) ? d.Day : H.Contains(p) ? d.Hour : N.Contains(p) ? d.Minute : p is "weekday" or "dw" ? (int)d.DayOfWeek + 1 : d.Second;

    public SqliteConnection Open(Server srv)
    {
        var c = new SqliteConnection($"Data Source={Path};Default Timeout=30");
        c.Open();
        Server.Exec(c, "PRAGMA journal_mode=WAL; PRAGMA synchronous=NORMAL");
        c.CreateFunction("TSQL_LEFT", (string s, long n) => s?.Substring(0, (int)Math.Min(Math.Max(n, 0), s.Length)));
        c.CreateFunction("TSQL_RIGHT", (string s, long n) => s?.Substring(s.Length - (int)Math.Min(Math.Max(n, 0), s.Length)));
        c.CreateFunction("TSQL_LEN", (string s) => s == null ? (long?)null : s.TrimEnd(' ').Length);
        c.CreateFunction("TSQL_CHARINDEX", (object[] a) => a[0] == null || a[1] == null ? (object)null
            : (long)(a[1].ToString().IndexOf(a[0].ToString(), a.Length > 2 ? Math.Max((int)(long)a[2] - 1, 0) : 0, StringComparison.OrdinalIgnoreCase) + 1));
        c.CreateFunction("TSQL_DATEADD", (string part, long n, string d) => d == null ? null : Date(part, n, DateTime.Parse(d, CultureInfo.InvariantCulture)).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
        c.CreateFunction("TSQL_DATEDIFF", (string part, string a, string b) => a == null || b == null ? (long?)null : Diff(part, DateTime.Parse(a, CultureInfo.InvariantCulture), DateTime.Parse(b, CultureInfo.InvariantCulture)));
        c.CreateFunction("TSQL_DATEPART", (string part, string d) => d == null ? (long?)null : Part(part, DateTime.Parse(d, CultureInfo.InvariantCulture)));
        c.CreateFunction("TSQL_YEAR", (string d) => d == null ? (long?)null : DateTime.Parse(d, CultureInfo.InvariantCulture).Year);
        c.CreateFunction("TSQL_MONTH", (string d) => d == null ? (long?)null : DateTime.Parse(d, CultureInfo.InvariantCulture).Month);
        c.CreateFunction("TSQL_DAY", (string d) => d == null ? (long?)null : DateTime.Parse(d, CultureInfo.InvariantCulture).Day);
        // FORMAT(value, format[, culture]) formats with .NET as SQL Server does ("fa-IR" gives the Persian calendar).
        c.CreateFunction("TSQL_FORMAT", (object[] a) =>
        {
            if (a[0] == null) return null;
            var ci = a.Length > 2 && a[2] != null ? new CultureInfo(a[2].ToString()) : CultureInfo.InvariantCulture;
            if (a[0] is string sd && DateTime.TryParse(sd, CultureInfo.InvariantCulture, DateTimeStyles.None, out var dt)) return dt.ToString(a[1].ToString(), ci);
            return Convert.ToDecimal(a[0], CultureInfo.InvariantCulture).ToString(a[1].ToString(), ci);
        });
        c.CreateFunction("TSQL_JSON_OBJECT", (object[] a) =>
        {
            var o = new System.Text.Json.Nodes.JsonObject();
            for (int i = 1; i + 1 < a.Length; i += 2)
                if (a[i + 1] != null || (long)a[0] == 1)
                    o[a[i].ToString()] = a[i + 1] switch { null => null, long l => l, double d => d, byte[] b => Convert.ToBase64String(b), var v => v.ToString() };
            return o.ToJsonString(new System.Text.Json.JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
        });
        c.CreateFunction("TSQL_XVALUE", (string x, string p, string t) => Server.XValue(x, p, t));
        c.CreateFunction("OBJECT_ID", (object[] a) =>
        {
            var name = Lexer.Lex(a[0]?.ToString() ?? "").LastOrDefault(x => x.IsName)?.T;
            if (name == null) return null;
            using var cmd = c.CreateCommand();
            cmd.CommandText = "SELECT object_id FROM sys_objects WHERE name = @n COLLATE NOCASE UNION ALL SELECT -1 FROM sqlite_temp_master WHERE name = @n COLLATE NOCASE";
            cmd.Parameters.AddWithValue("@n", name);
            var v = cmd.ExecuteScalar();
            return v is DBNull ? null : v;
        });
        c.CreateFunction("NEWID", () => Guid.NewGuid().ToString().ToUpperInvariant());
        c.CreateFunction("CONCAT", (object[] a) => string.Concat(a.Select(x => Convert.ToString(x, CultureInfo.InvariantCulture))));
        // CEILING and FLOOR here take and return a double. SQL Server keeps the argument's own
        // type family, so an int argument gives an int result.
        c.CreateFunction("CEILING", (double d) => Math.Ceiling(d));
        c.CreateFunction("FLOOR", (double d) => Math.Floor(d));
        // Every string counts two bytes per character here. SQL Server counts the bytes of the
        // value's own type, so a plain single-byte varchar of 3 characters gives 3.
        c.CreateFunction("DATALENGTH", (object v) => v is byte[] b ? b.Length : v is string s ? s.Length * 2 : (object)null);
        foreach (var f in Funcs.Values)
        {
            var fn = f;
            c.CreateFunction(fn.Name, (object[] a) => srv.CallFunction(this, c, fn, a));
        }
        return c;
    }
}

/// <summary>One running scope: a batch or a procedure call with its variables.</summary>
sealed class Ctx
{
    public Server Srv; public Session S; public Database Db; public SqliteConnection Conn; public ISink Sink;
    public Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
    public long RowCount; public object Identity; public int TryDepth; public TsqlError LastError;
    public SqlType VarType(string n) => Vars.TryGetValue(n, out var v) ? v.Type : null;
}

/// <summary>A client's (or the script loader's) connection: the current database and its SQLite link.</summary>
sealed class Session
{
    public Server Srv; public Database Db; public SqliteConnection Conn;
    public void Use(string name)
    {
        var db = Srv.Db(name);
        if (db == Db) return;
        Conn?.Dispose();
        Db = db; Conn = db.Open(Srv);
    }
}

sealed partial class Server
{
    public string DataDir;
    readonly Dictionary<string, Database> dbs = new(StringComparer.OrdinalIgnoreCase);

    public Database Db(string name)
    {
        lock (dbs)
        {
            if (dbs.TryGetValue(name, out var db)) return db;
            db = new Database { Name = name, Path = System.IO.Path.Combine(DataDir, name + ".db") };
            db.Existed = File.Exists(db.Path);
            dbs[name] = db;
            using var c = new SqliteConnection($"Data Source={db.Path}");
            c.Open();
            Exec(c, "CREATE TABLE IF NOT EXISTS sys_identity (tbl TEXT, col TEXT, seed INTEGER, inc INTEGER)");
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "SELECT tbl, col, seed, inc FROM sys_identity";
                using var r = cmd.ExecuteReader();
                while (r.Read()) db.Identity[r.GetString(0)] = (r.GetString(1), r.GetInt64(2), r.GetInt64(3));
            }
            c.Dispose();
            Catalogue(db);
            return db;
        }
    }

    public IEnumerable<Database> Databases { get { lock (dbs) return dbs.Values.ToList(); } }

    public static void Exec(SqliteConnection c, string sql) { using var cmd = c.CreateCommand(); cmd.CommandText = sql; cmd.ExecuteNonQuery(); }

    // ---------- scripts ----------

    /// <summary>Runs a .sql file: GO separates batches; procedures and functions are kept in memory
    /// (on every start), other batches run only when the database file is new.</summary>
    public void LoadScript(Session s, string text, ISink sink)
    {
        foreach (var chunk in Regex.Split(text, @"^\s*GO\s*(?:--.*)?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        {
            var toks = Lexer.Lex(chunk);
            if (toks.Count == 0) continue;
            for (int j = 0; j + 4 < toks.Count; j++)
                if (toks[j].Is("CREATE") && (toks[j + 3].Is(".") || toks[j + 1].Is("SCHEMA")) && toks[j + 2].IsName) Tr.Schemas.Add(toks[j + 2].T);
            if (toks[0].Is("USE")) { s.Use(toks[1].T); toks.RemoveRange(0, 2); if (toks.Count == 0) continue; }
            int k = 1;
            if (toks[1].Is("OR")) k = 3;
            if ((toks[0].Is("CREATE") || toks[0].Is("ALTER")) && (toks[k].Is("PROC") || toks[k].Is("PROCEDURE") || toks[k].Is("FUNCTION")))
            {
                Define(s.Db, toks, k);
                continue;
            }
            // CREATE TRIGGER batches are skipped here, and a trigger created inside a batch
            // reaches CreateOther, which ignores it. So no trigger ever runs, unlike in SQL
            // Server.
            if (toks[0].Is("CREATE") && toks[k].Is("TRIGGER")) continue;
            if (s.Db.Existed) continue;
            try { RunBatch(s, toks, sink, null); }
            catch (TsqlError e) { sink.Error(e.Number, e.Message, e.Class); }
        }
    }

    void Define(Database db, List<Tok> t, int k)
    {
        bool fn = t[k].Is("FUNCTION");
        int i = k + 1;
        while (i + 2 < t.Count && t[i + 1].Is(".")) { Tr.Schemas.Add(t[i].T); i += 2; }
        var p = new Proc { Name = t[i].T };
        i++;
        int end;
        if (i < t.Count && t[i].Is("(")) { end = Lexer.Close(t, i); i++; }
        else { end = i; while (end < t.Count && !t[end].Is("AS") && !t[end].Is("WITH")) end++; }
        if (end > i)
            foreach (var d in Lexer.Commas(t, i, end))
            {
                if (d.Count == 0) continue;
                int j = 1;
                if (d[j].Is("AS")) j++;
                var pd = new ParamDef { Name = d[0].T, Type = SqlType.Parse(d, ref j) };
                if (j < d.Count && d[j].Is("=")) { j++; int e = j; while (e < d.Count && !d[e].Is("OUTPUT") && !d[e].Is("OUT") && !d[e].Is("READONLY")) e++; pd.Default = d.GetRange(j, e - j); j = e; }
                pd.Output = j < d.Count && (d[j].Is("OUTPUT") || d[j].Is("OUT"));
                p.Params.Add(pd);
            }
        i = end + (t[end].Is(")") ? 1 : 0);
        if (fn && t[i].Is("RETURNS")) { i++; p.Returns = SqlType.Parse(t, ref i); }
        while (i < t.Count && !t[i].Is("AS") && !t[i].Is("BEGIN")) i++;
        if (t[i].Is("AS")) i++;
        var body = t.GetRange(i, t.Count - i);
        p.Body = Parse(Lexer.Split(body));
        (fn ? db.Funcs : db.Procs)[p.Name] = p;
    }

    /// <summary>sys.procedures / sys.parameters / sys.types / sys.objects for the loaded procedures.</summary>
    public void Catalogue(Database db)
    {
        using var c = new SqliteConnection($"Data Source={db.Path}");
        c.Open();
        foreach (var sql in new[] {
            "DROP VIEW IF EXISTS sys_objects", "DROP VIEW IF EXISTS sys_tables",
            "DROP TABLE IF EXISTS sys_procedures", "DROP TABLE IF EXISTS sys_parameters", "DROP TABLE IF EXISTS sys_types",
            "CREATE TABLE sys_procedures (object_id int, name nvarchar(128), schema_id int, type char(2))",
            "CREATE TABLE sys_parameters (object_id int, name nvarchar(128), parameter_id int, system_type_id tinyint, user_type_id int, max_length smallint, precision tinyint, scale tinyint, is_output bit)",
            "CREATE TABLE sys_types (name nvarchar(128), system_type_id tinyint, user_type_id int)",
            "CREATE VIEW sys_objects AS SELECT rowid AS object_id, name, CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS type FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sys\\_%' ESCAPE '\\' UNION ALL SELECT object_id, name, type FROM sys_procedures",
            "CREATE VIEW sys_tables AS SELECT object_id, name FROM sys_objects WHERE type = 'U'" })
            Exec(c, sql);
        using var tx = c.BeginTransaction();
        foreach (var kv in SqlType.TypeIds) Ins(c, "INSERT INTO sys_types VALUES (@a, @b, @b)", kv.Key, kv.Value);
        int id = 100000;
        foreach (var p in db.Procs.Values.Concat(db.Funcs.Values))
        {
            id++;
            Ins(c, "INSERT INTO sys_procedures VALUES (@a, @b, 1, @c)", id, p.Name, p.Returns == null ? "P" : "FN");
            int n = 0;
            foreach (var pd in p.Params)
                Ins(c, "INSERT INTO sys_parameters VALUES (@a, @b, @c, @d, @d, @e, @f, @g, @h)", id, pd.Name, ++n,
                    SqlType.TypeIds.GetValueOrDefault(pd.Type.Name, 231), pd.Type.MaxLength, pd.Type.Precision, pd.Type.ScaleOf, pd.Output ? 1 : 0);
        }
        tx.Commit();
        // The catalogue is queried as sys.procedures, so only procedures stay in it.
        Exec(c, "DELETE FROM sys_parameters WHERE object_id IN (SELECT object_id FROM sys_procedures WHERE type = 'FN'); DELETE FROM sys_procedures WHERE type = 'FN'");
        db.Refresh(c);
    }

    static void Ins(SqliteConnection c, string sql, params object[] v)
    {
        using var cmd = c.CreateCommand(); cmd.CommandText = sql;
        for (int i = 0; i < v.Length; i++) cmd.Parameters.AddWithValue("@" + (char)('a' + i), v[i]);
        cmd.ExecuteNonQuery();
    }

    // ---------- statement tree ----------

    static List<Node> Parse(List<List<Tok>> st)
    {
        int i = 0; var r = new List<Node>();
        while (i < st.Count) r.Add(One(st, ref i));
        return r;
    }

    static Node One(List<List<Tok>> st, ref int i)
    {
        var s = st[i++];
        if (s[0].Is("IF") || s[0].Is("WHILE"))
        {
            var n = new Node { Kind = s[0].T.ToUpperInvariant(), T = s.GetRange(1, s.Count - 1) };
            n.A = One(st, ref i);
            if (n.Kind == "IF" && i < st.Count && st[i][0].Is("ELSE"))
            {
                if (st[i].Count > 1) { var rest = st[i].GetRange(1, st[i].Count - 1); st[i] = rest; } else i++;
                n.B = One(st, ref i);
            }
            return n;
        }
        if (s[0].Is("BEGIN") && (s.Count == 1 || s[1].Is("TRY") || s[1].Is("CATCH")))
        {
            var n = new Node { Kind = s.Count == 1 ? "BLOCK" : "TRY", Body = Block(st, ref i) };
            if (n.Kind == "TRY" && i < st.Count && st[i].Count > 1 && st[i][0].Is("BEGIN") && st[i][1].Is("CATCH")) { i++; n.A = new Node { Kind = "BLOCK", Body = Block(st, ref i) }; }
            return n;
        }
        return new Node { Kind = "S", T = s };
    }

    static List<Node> Block(List<List<Tok>> st, ref int i)
    {
        var body = new List<Node>();
        while (i < st.Count && !st[i][0].Is("END")) body.Add(One(st, ref i));
        i++;
        return body;
    }

    // ---------- running ----------

    public void RunBatch(Session s, List<Tok> toks, ISink sink, Dictionary<string, Var> vars)
    {
        var c = new Ctx { Srv = this, S = s, Db = s.Db, Conn = s.Conn, Sink = sink };
        if (vars != null) c.Vars = vars;
        // A TsqlError that no TRY node catches ends the whole batch here. SQL Server ends only the
        // failing statement for most errors, such as a constraint violation, and goes on with the
        // next statement.
        try { Run(c, Parse(Lexer.Split(toks))); }
        catch (ReturnSignal) { }
    }

    void Run(Ctx c, List<Node> nodes) { foreach (var n in nodes) Run(c, n); }

    void Run(Ctx c, Node n)
    {
        switch (n.Kind)
        {
            case "IF": if (Bool(c, n.T)) Run(c, n.A); else if (n.B != null) Run(c, n.B); break;
            case "WHILE":
                // A loop stops silently after 1,000,000 passes here. SQL Server places no limit on
                // WHILE iterations.
                for (int guard = 0; guard < 1000000 && Bool(c, n.T); guard++)
                {
                    try { Run(c, n.A); }
                    catch (TsqlError e) when (e.Number == -1) { break; }
                    catch (TsqlError e) when (e.Number == -2) { }
                }
                break;
            case "BLOCK": Run(c, n.Body); break;
            case "TRY":
                c.TryDepth++;
                try { Run(c, n.Body); c.TryDepth--; }
                catch (TsqlError e) when (e.Number >= 0)
                {
                    c.TryDepth--; c.LastError = e;
                    if (n.A != null) Run(c, n.A);
                }
                break;
            default: Simple(c, n.T); break;
        }
    }

    SqliteCommand Cmd(Ctx c, List<Tok> raw)
    {
        var t = Tr.Translate(raw, c.Db, c.VarType);
        Xml(c, t);
        var cmd = c.Conn.CreateCommand();
        cmd.CommandText = Tr.Emit(t);
        foreach (var v in t.Where(x => x.K == TK.Var).Select(x => x.T).Distinct(StringComparer.OrdinalIgnoreCase))
        {
            object val;
            if (v.Equals("@__identity", StringComparison.OrdinalIgnoreCase)) val = c.Identity;
            else if (v.Equals("@__errnum", StringComparison.OrdinalIgnoreCase)) val = c.LastError?.Number;
            else if (v.Equals("@__errmsg", StringComparison.OrdinalIgnoreCase)) val = c.LastError?.Message;
            else if (v.Equals("@__rowcount", StringComparison.OrdinalIgnoreCase)) val = c.RowCount;
            else if (c.Vars.TryGetValue(v, out var vv)) val = vv.Value;
            else throw new TsqlError(137, $"Must declare the scalar variable \"{v}\".", 15);
            cmd.Parameters.AddWithValue(v, ToLite(val));
        }
        return cmd;
    }

    /// <summary>xml methods: @x.nodes('path') AS T(c) becomes a temporary table of the nodes, and
    /// T.c.value('path', 'type') / @x.value('path', 'type') read one value from a node.</summary>
    void Xml(Ctx c, List<Tok> t)
    {
        var aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        int n = 0;
        for (int i = 0; i + 4 < t.Count; i++)
        {
            if (t[i].K != TK.Var || !t[i + 1].Is(".") || !t[i + 2].Is("nodes") || !t[i + 3].Is("(")) continue;
            int cl = Lexer.Close(t, i + 3), j = cl + 1;
            if (t[j].Is("AS")) j++;
            string alias = t[j].T, col = t[j + 2].T, table = "__xml" + n++;
            Exec(c.Conn, $"DROP TABLE IF EXISTS temp.\"{table}\"; CREATE TEMP TABLE \"{table}\" (\"__node\" TEXT)");
            if (c.Vars.TryGetValue(t[i].T, out var v) && v.Value is string xml && xml.Trim().Length > 0)
            {
                var doc = new System.Xml.XmlDocument(); doc.LoadXml(xml);
                foreach (System.Xml.XmlNode node in doc.SelectNodes(t[i + 4].T)) Ins(c.Conn, $"INSERT INTO \"{table}\" VALUES (@a)", node.OuterXml);
            }
            aliases[col] = alias;
            t.RemoveRange(i, j + 4 - i);
            t.InsertRange(i, new[] { new Tok(TK.Id, table), new Tok(TK.Word, "AS"), new Tok(TK.Id, alias) });
        }
        for (int i = 0; i + 3 < t.Count; i++)
        {
            int k = i;
            if (t[i].IsName && t[i + 1].Is(".") && aliases.ContainsKey(t[i + 2].T)) k = i + 2;
            if (k + 3 >= t.Count || !t[k + 1].Is(".") || !t[k + 2].Is("value") || !t[k + 3].Is("(")) continue;
            List<Tok> src;
            if (t[k].K == TK.Var) src = new() { t[k] };
            else if (aliases.TryGetValue(t[k].T, out var al)) src = new() { new Tok(TK.Id, al), new Tok(TK.Sym, "."), new Tok(TK.Id, "__node") };
            else continue;
            t.RemoveRange(i, k + 3 - i);
            t.Insert(i, new Tok(TK.Word, "TSQL_XVALUE"));
            src.Add(new Tok(TK.Sym, ","));
            t.InsertRange(i + 2, src);
        }
    }

    public static object XValue(string xml, string path, string type)
    {
        if (string.IsNullOrWhiteSpace(xml)) return null;
        var doc = new System.Xml.XmlDocument(); doc.LoadXml(xml);
        var res = doc.DocumentElement.CreateNavigator().Evaluate(path);
        string text;
        if (res is System.Xml.XPath.XPathNodeIterator it) { if (!it.MoveNext()) return null; text = it.Current.Value; }
        else text = Convert.ToString(res, CultureInfo.InvariantCulture);
        var st = SqlType.Parse(type);
        if (st.Name == "bit") return text is "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase) ? 1L : 0L;
        if (st.IsString || st.IsDate) return text;
        if (text.Length == 0) return null;
        return st.Name is "int" or "smallint" or "tinyint" or "bigint" ? (object)long.Parse(text, CultureInfo.InvariantCulture) : double.Parse(text, CultureInfo.InvariantCulture);
    }

    public static object ToLite(object v) => v switch
    {
        null => DBNull.Value,
        decimal d => (double)d,
        bool b => b ? 1L : 0L,
        DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
        Guid g => g.ToString().ToUpperInvariant(),
        _ => v
    };

    object Eval(Ctx c, List<Tok> expr)
    {
        var q = new List<Tok> { new(TK.Word, "SELECT") }; q.AddRange(expr);
        return Guard(c, q, () => { using var cmd = Cmd(c, q); var v = cmd.ExecuteScalar(); return v is DBNull ? null : v; });
    }

    bool Bool(Ctx c, List<Tok> cond)
    {
        var q = new List<Tok> { new(TK.Word, "CASE"), new(TK.Word, "WHEN") }; q.AddRange(cond);
        q.AddRange(Lexer.Lex("THEN 1 ELSE 0 END"));
        return Convert.ToInt64(Eval(c, q)) == 1;
    }

    T Guard<T>(Ctx c, List<Tok> raw, Func<T> f)
    {
        try { return f(); }
        catch (SqliteException e)
        {
            string sql; try { sql = Tr.Emit(Tr.Translate(raw, c.Db, c.VarType)); } catch { sql = "?"; }
            Console.Error.WriteLine($"SQLite error: {e.Message}\n  in: {sql}");
            // Only SQLite constraint failures (code 19) map to 2627, 515 or 547. Every other
            // SQLite failure becomes 102, which SQL Server uses only for incorrect syntax.
            int num = e.SqliteErrorCode == 19 ? (e.Message.Contains("UNIQUE") ? 2627 : e.Message.Contains("NOT NULL") ? 515 : 547) : 102;
            throw new TsqlError(num, e.Message);
        }
    }

    void Simple(Ctx c, List<Tok> s)
    {
        var w = s[0].T.ToUpperInvariant();
        switch (w)
        {
            case "DECLARE":
                foreach (var d in Lexer.Commas(s, 1, s.Count))
                {
                    int j = 1;
                    if (d[j].Is("AS")) j++;
                    if (d[j].Is("TABLE"))
                    {
                        // A table variable is a temporary table of this connection.
                        var tn = "#tv_" + d[0].T.Substring(1);
                        Exec(c.Conn, $"DROP TABLE IF EXISTS temp.\"{tn}\"");
                        Create(c, Lexer.Lex("CREATE TABLE").Append(new Tok(TK.Word, tn)).Concat(d.Skip(j + 1)).ToList());
                        c.Vars[d[0].T] = new Var { Type = new SqlType { Name = "table:" + tn } };
                        continue;
                    }
                    var v = new Var { Type = SqlType.Parse(d, ref j) };
                    if (j < d.Count && d[j].Is("=")) v.Value = v.Type.Coerce(Eval(c, d.GetRange(j + 1, d.Count - j - 1)));
                    c.Vars[d[0].T] = v;
                }
                return;
            case "SET":
                if (s[1].K != TK.Var) return;
                {
                    if (!c.Vars.TryGetValue(s[1].T, out var v)) throw new TsqlError(137, $"Must declare the scalar variable \"{s[1].T}\".", 15);
                    var expr = s.GetRange(3, s.Count - 3);
                    if (s[2].T.Length == 2) { var e2 = new List<Tok> { s[1], new(TK.Sym, s[2].T.Substring(0, 1)), new(TK.Sym, "(") }; e2.AddRange(expr); e2.Add(new(TK.Sym, ")")); expr = e2; }
                    v.Value = v.Type.Coerce(Eval(c, expr));
                }
                return;
            case "SELECT": Select(c, s); return;
            case "WITH": Select(c, s); return;
            case "INSERT":
                {
                    s = new List<Tok>(s);
                    if (!s[1].Is("INTO")) s.Insert(1, new Tok(TK.Word, "INTO"));
                    int k = 2; while (k + 2 < s.Count && s[k + 1].Is(".")) k += 2;
                    var table = s[k].T;
                    NonQuery(c, s);
                    if (c.Db.Identity.TryGetValue(table, out var id))
                    {
                        using var cmd = c.Conn.CreateCommand();
                        cmd.CommandText = $"SELECT \"{id.col}\" FROM \"{table}\" WHERE rowid = last_insert_rowid()";
                        c.Identity = cmd.ExecuteScalar();
                    }
                    return;
                }
            case "DELETE":
                s = new List<Tok>(s);
                if (!s[1].Is("FROM")) s.Insert(1, new Tok(TK.Word, "FROM"));
                NonQuery(c, DeleteFrom(s)); return;
            case "UPDATE": NonQuery(c, UpdateFrom(s)); return;
            case "TRUNCATE": NonQuery(c, Lexer.Lex("DELETE FROM").Concat(s.Skip(2)).ToList()); return;
            case "CREATE": Create(c, s); return;
            case "DROP":
                // DROP PROCEDURE only removes the in-memory definition; the sys_procedures row
                // written by Catalogue stays. In SQL Server the procedure also leaves
                // sys.procedures. DROP FUNCTION, DROP TRIGGER and DROP SCHEMA do nothing here.
                if (s[1].Is("PROC") || s[1].Is("PROCEDURE")) { c.Db.Procs.Remove(s[^1].T); return; }
                if (s[1].Is("TABLE") || s[1].Is("VIEW") || s[1].Is("INDEX")) NonQuery(c, s);
                return;
            case "ALTER":
                // Only two ALTER TABLE forms do anything here: adding a DEFAULT ... FOR, and
                // adding plain columns. Added CONSTRAINT, CHECK, FOREIGN KEY and PRIMARY KEY
                // clauses, ALTER COLUMN, DROP COLUMN and ALTER PROCEDURE inside a batch all do
                // nothing and raise no error, whereas SQL Server applies them.
                if (s[1].Is("TABLE") && s.Any(x => x.Is("DEFAULT")) && s[^2].Is("FOR")) AddDefault(c, s);
                else if (s[1].Is("TABLE") && s.Any(x => x.Is("ADD")) && !s.Any(x => x.Is("CONSTRAINT") || x.Is("CHECK") || x.Is("FOREIGN") || x.Is("PRIMARY")))
                {
                    int a = s.FindIndex(x => x.Is("ADD"));
                    var q = s.Take(a + 1).Append(new Tok(TK.Word, "COLUMN")).Concat(s.Skip(a + 1)).ToList();
                    NonQuery(c, q);
                    c.Db.Refresh(c.Conn);
                }
                return;
            case "RETURN": throw new ReturnSignal(s.Count > 1 ? Eval(c, s.GetRange(1, s.Count - 1)) : null);
            case "RAISERROR":
                {
                    var a = Lexer.Commas(s, 2, Lexer.Close(s, 1));
                    var msg = Convert.ToString(Eval(c, a[0]), CultureInfo.InvariantCulture);
                    int sev = Convert.ToInt32(Eval(c, a[1]));
                    int ai = 3;
                    msg = Regex.Replace(msg, "%[sdi]", m => ai < a.Count ? Convert.ToString(Eval(c, a[ai++]), CultureInfo.InvariantCulture) : m.Value);
                    // A message of severity 10 or lower is discarded here. SQL Server sends it to
                    // the client as an informational message.
                    if (sev <= 10) return;
                    var e = new TsqlError(50000, msg, sev);
                    if (c.TryDepth > 0) throw e;
                    c.Sink?.Error(e.Number, e.Message, e.Class);
                    return;
                }
            case "THROW":
                // LastError outlives the CATCH block that set it. So a bare THROW after a CATCH
                // has finished rethrows that error here, while SQL Server raises 10704 for any
                // bare THROW outside a CATCH block.
                if (s.Count == 1) throw c.LastError ?? new TsqlError(10704, "THROW without parameters must be inside a CATCH block.");
                {
                    var a = Lexer.Commas(s, 1, s.Count);
                    throw new TsqlError(Convert.ToInt32(Eval(c, a[0])), Convert.ToString(Eval(c, a[1]), CultureInfo.InvariantCulture));
                }
            case "EXEC": case "EXECUTE": ExecProc(c, s); return;
            case "USE": c.S.Use(s[1].T); c.Db = c.S.Db; c.Conn = c.S.Conn; return;
            case "BREAK": throw new TsqlError(-1, "break");
            case "CONTINUE": throw new TsqlError(-2, "continue");
            // PRINT sends nothing to the client here. BEGIN TRANSACTION, COMMIT, ROLLBACK and SAVE
            // do nothing, so each statement stays committed and a ROLLBACK undoes nothing, unlike
            // in SQL Server.
            case "PRINT": case "BEGIN": case "COMMIT": case "ROLLBACK": case "ELSE": case "END": case "SAVE": return;
            default: NonQuery(c, s); return;
        }
    }

    void NonQuery(Ctx c, List<Tok> s)
    {
        c.RowCount = Guard(c, s, () => { using var cmd = Cmd(c, s); return cmd.ExecuteNonQuery(); });
        if (s[0].Is("INSERT") || s[0].Is("UPDATE") || s[0].Is("DELETE")) c.Sink?.Count(c.RowCount);
    }

    static readonly HashSet<string> JoinWords = new(StringComparer.OrdinalIgnoreCase) { "INNER", "LEFT", "RIGHT", "FULL", "CROSS", "JOIN", "WHERE", "ON", "OUTER" };

    static int Top(List<Tok> s, string word, int from)
    {
        int d = 0;
        for (int i = from; i < s.Count; i++) { if (s[i].Is("(")) d++; else if (s[i].Is(")")) d--; else if (d == 0 && s[i].Is(word)) return i; }
        return -1;
    }

    /// <summary>UPDATE x SET … FROM T x JOIN … WHERE … in SQLite's form: UPDATE T AS x SET … FROM … WHERE.</summary>
    static List<Tok> UpdateFrom(List<Tok> s)
    {
        int set = Top(s, "SET", 1), from = set < 0 ? -1 : Top(s, "FROM", set);
        if (from < 0) return s;
        int where = Top(s, "WHERE", from); if (where < 0) where = s.Count;
        string x = s[set - 1].T;
        int i = from + 1;
        while (i + 2 < where && s[i + 1].Is(".")) i += 2;
        string table = s[i].T, alias = table; i++;
        if (i < where && s[i].Is("AS")) i++;
        if (i < where && s[i].IsName && !JoinWords.Contains(s[i].T)) alias = s[i++].T;
        if (!x.Equals(alias, StringComparison.OrdinalIgnoreCase) && !x.Equals(table, StringComparison.OrdinalIgnoreCase)) return s;
        var r = Lexer.Lex("UPDATE").Append(new Tok(TK.Id, table)).Append(new Tok(TK.Word, "AS")).Append(new Tok(TK.Id, alias)).Append(new Tok(TK.Word, "SET")).ToList();
        var sets = Lexer.Commas(s, set + 1, from);
        for (int k = 0; k < sets.Count; k++) { if (k > 0) r.Add(new Tok(TK.Sym, ",")); r.AddRange(sets[k].Count > 2 && sets[k][1].Is(".") ? sets[k].Skip(2) : sets[k]); }
        var rest = s.GetRange(i, where - i); List<Tok> cond = null;
        if (rest.Count > 0 && rest[0].Is(",")) rest.RemoveAt(0);
        else if (rest.Count > 0)
        {
            int j = rest.FindIndex(t => t.Is("JOIN")), on = Top(rest, "ON", j);
            int next = rest.FindIndex(on, t => t.Is("INNER") || t.Is("LEFT") || t.Is("JOIN") || t.Is("CROSS") || t.Is("RIGHT"));
            if (next < 0) next = rest.Count;
            cond = rest.GetRange(on + 1, next - on - 1);
            rest = rest.GetRange(j + 1, on - j - 1).Concat(rest.Skip(next)).ToList();
        }
        if (rest.Count > 0) { r.Add(new Tok(TK.Word, "FROM")); r.AddRange(rest); }
        var w = s.Skip(where + 1).ToList();
        if (cond != null || w.Count > 0)
        {
            r.Add(new Tok(TK.Word, "WHERE"));
            if (cond != null) { r.Add(new Tok(TK.Sym, "(")); r.AddRange(cond); r.Add(new Tok(TK.Sym, ")")); if (w.Count > 0) r.Add(new Tok(TK.Word, "AND")); }
            if (w.Count > 0) { r.Add(new Tok(TK.Sym, "(")); r.AddRange(w); r.Add(new Tok(TK.Sym, ")")); }
        }
        return r;
    }

    /// <summary>DELETE FROM x FROM T x JOIN … WHERE … in SQLite's form: DELETE FROM T WHERE rowid IN (SELECT x.rowid …).</summary>
    static List<Tok> DeleteFrom(List<Tok> s)
    {
        int from = Top(s, "FROM", 2);
        if (from < 0) return s;
        string x = s[from - 1].T, table = null;
        for (int i = from + 1; i < s.Count && table == null; i++)
            if (s[i].IsName && s[i].T.Equals(x, StringComparison.OrdinalIgnoreCase) && (i + 1 >= s.Count || !s[i + 1].Is(".")))
                table = i > from + 1 && s[i - 1].Is("AS") ? s[i - 2].T : i > from + 1 && s[i - 1].IsName && !JoinWords.Contains(s[i - 1].T) && !s[i - 1].Is("FROM") ? s[i - 1].T : x;
        if (table == null) return s;
        return Lexer.Lex("DELETE FROM").Append(new Tok(TK.Id, table)).Concat(Lexer.Lex("WHERE rowid IN (SELECT")).Append(new Tok(TK.Id, x))
            .Concat(Lexer.Lex(".rowid")).Concat(s.Skip(from)).Append(new Tok(TK.Sym, ")")).ToList();
    }

    void Create(Ctx c, List<Tok> s)
    {
        int k = 1;
        while (s[k].Is("UNIQUE") || s[k].Is("CLUSTERED") || s[k].Is("NONCLUSTERED")) k++;
        if (s[k].Is("TABLE"))
        {
            var (sql, table, idCol, seed, inc, temp) = Tr.CreateTable(s, c.Db);
            Guard(c, s, () => { using var cmd = c.Conn.CreateCommand(); cmd.CommandText = sql; return cmd.ExecuteNonQuery(); });
            if (idCol != null)
            {
                IdentityTrigger(c, table, idCol, seed, inc, temp);
                if (!temp) Ins(c.Conn, "INSERT INTO sys_identity VALUES (@a, @b, @c, @d)", table, idCol, seed, inc);
            }
            c.Db.Refresh(c.Conn);
            return;
        }
        if (s[k].Is("SCHEMA")) { Tr.Schemas.Add(s[k + 1].T); return; }
        CreateOther(c, s, k);
    }

    void IdentityTrigger(Ctx c, string table, string idCol, long seed, long inc, bool temp)
    {
                // The next value is the column's current maximum plus the increment, so deleting
                // the highest row makes its value come back. For example, with seed 1 and
                // increment 1, deleting row 5 of 5 gives the next insert 5 again, where SQL Server
                // gives 6. An explicit value for the column is also accepted here, while SQL
                // Server refuses it unless IDENTITY_INSERT is on.
                Exec(c.Conn, $"CREATE {(temp ? "TEMP " : "")}TRIGGER \"__ident_{table}\" AFTER INSERT ON \"{table}\" FOR EACH ROW WHEN NEW.\"{idCol}\" IS NULL " +
                    $"BEGIN UPDATE \"{table}\" SET \"{idCol}\" = (SELECT IFNULL(MAX(\"{idCol}\"), {seed - inc}) + {inc} FROM \"{table}\") WHERE rowid = NEW.rowid; END");
                c.Db.Identity[table] = (idCol, seed, inc);
    }

    /// <summary>ALTER TABLE t ADD [CONSTRAINT n] DEFAULT (e) FOR col: SQLite can't change a
    /// column's default, so the table is built again with it.</summary>
    void AddDefault(Ctx c, List<Tok> s)
    {
        int k = 2; while (k + 2 < s.Count && s[k + 1].Is(".")) k += 2;
        string table = s[k].T, col = s[^1].T;
        int d = s.FindIndex(x => x.Is("DEFAULT"));
        var expr = Tr.Emit(Tr.Translate(s.GetRange(d + 1, s.Count - d - 3), c.Db, _ => null));
        using var cmd = c.Conn.CreateCommand();
        cmd.CommandText = "SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @n COLLATE NOCASE";
        cmd.Parameters.AddWithValue("@n", table);
        if (cmd.ExecuteScalar() is not string sql) return;
        int p = sql.IndexOf("\"" + col + "\" ", StringComparison.OrdinalIgnoreCase), depth = 0, e = p;
        if (p < 0) return;
        for (; e < sql.Length; e++) { if (sql[e] == '(') depth++; else if (sql[e] == ')') { if (depth == 0) break; depth--; } else if (sql[e] == ',' && depth == 0) break; }
        var def = sql.Substring(p, e - p);
        var nocase = def.EndsWith(" COLLATE NOCASE") ? " COLLATE NOCASE" : "";
        def = def.Substring(0, def.Length - nocase.Length) + " DEFAULT (" + expr + ")" + nocase;
        var created = sql.Substring(0, p) + def + sql.Substring(e);
        var old = table + "__old";
        Exec(c.Conn, $"ALTER TABLE \"{table}\" RENAME TO \"{old}\"; {created}; INSERT INTO \"{table}\" SELECT * FROM \"{old}\"; DROP TABLE \"{old}\"");
        if (c.Db.Identity.TryGetValue(table, out var id)) IdentityTrigger(c, table, id.col, id.seed, id.inc, false);
    }

    void CreateOther(Ctx c, List<Tok> s, int k)
    {
        if (s[k].Is("VIEW"))
        {
            int a = s.FindIndex(x => x.Is("AS"));
            int n = a - 1; var name = s[n].T;
            var q = Lexer.Lex($"CREATE VIEW \"{name.Replace("\"", "\"\"")}\" AS").Concat(s.Skip(a + 1)).ToList();
            NonQuery(c, q);
            return;
        }
        if (s[k].Is("INDEX"))
        {
            // Everything after the column list's closing parenthesis is dropped, including
            // INCLUDE, a filter WHERE and WITH options. A filtered index, unique ones included,
            // therefore covers every row here, unlike in SQL Server.
            int end = Lexer.Close(s, s.FindIndex(x => x.Is("(")));
            NonQuery(c, s.Take(end + 1).ToList());
            return;
        }
        if (s[k].Is("PROC") || s[k].Is("PROCEDURE") || s[k].Is("FUNCTION")) { Define(c.Db, s, k); return; }
    }

    static readonly HashSet<string> ListEnd = new(StringComparer.OrdinalIgnoreCase) { "FROM", "INTO", "WHERE", "GROUP", "ORDER", "UNION", "HAVING", "OPTION", "EXCEPT", "INTERSECT" };

    void Select(Ctx c, List<Tok> s)
    {
        int st = 1;
        if (s[0].Is("WITH")) { Query(c, s, null); return; }
        if (s[st].Is("DISTINCT") || s[st].Is("ALL")) st++;
        if (s[st].Is("TOP")) st += s[st + 1].Is("(") ? Lexer.Close(s, st + 1) - st + 1 : 2;
        int end = st, d = 0, cs = 0;
        for (; end < s.Count; end++)
        {
            var x = s[end];
            if (x.Is("(")) d++; else if (x.Is(")")) d--; else if (x.Is("CASE")) cs++; else if (x.Is("END") && cs > 0) cs--;
            else if (d == 0 && cs == 0 && x.K == TK.Word && ListEnd.Contains(x.T)) break;
        }
        var items = Lexer.Commas(s, st, end);
        var head = s.GetRange(0, st); var tail = s.GetRange(end, s.Count - end);
        if (items[0].Count > 1 && items[0][0].K == TK.Var && items[0][1].Is("="))
        {
            var q = new List<Tok>(head);
            for (int i = 0; i < items.Count; i++) { if (i > 0) q.Add(new Tok(TK.Sym, ",")); q.AddRange(items[i].Skip(2)); }
            q.AddRange(tail);
            var rs = Guard(c, q, () => { using var cmd = Cmd(c, q); using var r = cmd.ExecuteReader(); return Read(r, null, c.Db); });
            foreach (var row in rs.Rows)
                for (int i = 0; i < items.Count; i++) { var v = c.Vars[items[i][0].T]; v.Value = v.Type.Coerce(row[i]); }
            c.RowCount = rs.Rows.Count;
            return;
        }
        if (tail.Count > 1 && tail[0].Is("INTO"))
        {
            var tn = tail[1].T; int n = 2;
            while (n + 1 < tail.Count && tail[n].Is(".")) { tn = tail[n + 1].T; n += 2; }
            var q = Lexer.Lex($"CREATE {(tn.StartsWith('#') ? "TEMP " : "")}TABLE \"{tn.Replace("\"", "\"\"")}\" AS").Concat(head).Concat(s.GetRange(st, end - st)).Concat(tail.Skip(n)).ToList();
            c.RowCount = Guard(c, q, () => { using var cmd = Cmd(c, q); return cmd.ExecuteNonQuery(); });
            c.Db.Refresh(c.Conn);
            return;
        }
        var hints = s.Any(x => x.Is("JSON")) ? null : new List<SqlType>(); var outq = new List<Tok>(head);
        for (int i = 0; i < items.Count; i++)
        {
            var it = items[i];
            if (it.Count > 2 && (it[0].IsName || it[0].K == TK.Str) && it[1].Is("="))
                it = it.Skip(2).Append(new Tok(TK.Word, "AS")).Append(new Tok(TK.Id, it[0].T)).ToList();
            if (i > 0) outq.Add(new Tok(TK.Sym, ","));
            outq.AddRange(it);
            int a = it.FindLastIndex(x => x.Is("AS"));
            var e = a > 0 && a == it.Count - 2 ? it.GetRange(0, a) : it;
            if (e.Count > 0 && e[^1].Is("*")) { hints = null; }
            hints?.Add(e.Count == 1 && e[0].K == TK.Var ? c.VarType(e[0].T)
                : e.Count == 3 && e[0].Is("GETDATE") ? new SqlType { Name = "datetime" }
                : e.Count > 3 && (e[0].Is("CAST") || e[0].Is("CONVERT")) && Lexer.Close(e, 1) == e.Count - 1 ? CastType(e) : null);
        }
        outq.AddRange(tail);
        Query(c, outq, hints);
    }

    static SqlType CastType(List<Tok> e)
    {
        try
        {
            if (e[0].Is("CONVERT")) { int j = 2; return SqlType.Parse(e, ref j); }
            int k = e.FindLastIndex(x => x.Is("AS")); k++;
            return SqlType.Parse(e, ref k);
        }
        catch { return null; }
    }

    void Query(Ctx c, List<Tok> q, List<SqlType> hints)
    {
        var rs = Guard(c, q, () => { using var cmd = Cmd(c, q); using var r = cmd.ExecuteReader(); return Read(r, hints, c.Db); });
        c.RowCount = rs.Rows.Count;
        c.Sink?.Rows(rs);
    }

    static readonly HashSet<string> Storage = new() { "INTEGER", "REAL", "TEXT", "BLOB", "" };

    static ResultSet Read(SqliteDataReader r, List<SqlType> hints, Database db)
    {
        var rs = new ResultSet();
        int n = r.FieldCount;
        var decl = new string[n];
        // GetDataTypeName drops "(n)"; the declared type is looked up by the column's table instead.
        try
        {
            var sc = r.GetSchemaTable();
            for (int i = 0; i < n; i++)
                decl[i] = sc.Rows[i]["BaseTableName"] is string bt && sc.Rows[i]["BaseColumnName"] is string bc ? db.ColDecl(bt, bc) : null;
        }
        catch (Exception) { }
        while (r.Read())
        {
            var row = new object[n];
            for (int i = 0; i < n; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
            rs.Rows.Add(row);
        }
        for (int i = 0; i < n; i++)
        {
            SqlType t = null;
            var dn = Regex.Match(decl[i] ?? "", @"^\w+").Value;
            if (!Storage.Contains(decl[i] ?? "") && SqlType.IsTypeName(dn)) t = SqlType.Parse(decl[i]);
            if (t == null && hints != null && i < hints.Count) t = hints[i];
            if (t == null)
            {
                var vals = rs.Rows.Select(x => x[i]).Where(x => x != null).ToList();
                t = vals.Count == 0 ? SqlType.NVarCharMax
                    : vals.All(x => x is long) ? new SqlType { Name = vals.All(x => (long)x is >= int.MinValue and <= int.MaxValue) ? "int" : "bigint" }
                    : vals.All(x => x is long or double) ? new SqlType { Name = "decimal", Prec = 28, Scale = 8 }
                    : vals.All(x => x is byte[]) ? new SqlType { Name = "varbinary", Len = -1 } : SqlType.NVarCharMax;
            }
            var name = r.GetName(i);
            // Column names that use other characters come out empty. An alias with a space, such
            // as [Total Sum], is therefore blank here, while SQL Server returns it as written.
            rs.Cols.Add(new Column { Name = Regex.IsMatch(name, @"^[\w$#@-]+$") ? name : "", Type = t });
            foreach (var row in rs.Rows) row[i] = t.Coerce(row[i]);
        }
        return rs;
    }

    // ---------- procedures ----------

    void ExecProc(Ctx c, List<Tok> s)
    {
        int i = 1; string retVar = null;
        if (s[1].K == TK.Var && s[2].Is("=")) { retVar = s[1].T; i = 3; }
        if (s[i].Is("(")) { RunDynamic(c, Convert.ToString(Eval(c, s.GetRange(i + 1, Lexer.Close(s, i) - i - 1))), null, new()); return; }
        while (i + 2 < s.Count && s[i + 1].Is(".")) i += 2;
        var name = s[i].T; i++;
        var args = i < s.Count ? Lexer.Commas(s, i, s.Count) : new List<List<Tok>>();
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            var named = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var a in args.Skip(2)) if (a.Count > 2) named[a[0].T] = Eval(c, a.GetRange(2, a.Count - 2).Where(x => !x.Is("OUTPUT")).ToList());
            RunDynamic(c, Convert.ToString(Eval(c, args[0])), args.Count > 1 ? Convert.ToString(Eval(c, args[1])) : null, named);
            return;
        }
        if (!c.Db.Procs.TryGetValue(name, out var p)) throw new TsqlError(2812, $"Could not find stored procedure '{name}'.");
        var vals = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        var outs = new List<(string param, string var)>();
        int pos = 0;
        foreach (var a in args)
        {
            if (a.Count == 0) continue;
            bool o = a[^1].Is("OUTPUT") || a[^1].Is("OUT");
            var e = o ? a.GetRange(0, a.Count - 1) : a;
            string pn;
            if (e.Count > 2 && e[0].K == TK.Var && e[1].Is("=")) { pn = e[0].T; e = e.GetRange(2, e.Count - 2); }
            else pn = pos < p.Params.Count ? p.Params[pos].Name : "";
            pos++;
            if (e.Count == 1 && e[0].Is("DEFAULT")) continue;
            vals[pn] = Eval(c, e);
            if (o && e.Count == 1 && e[0].K == TK.Var) outs.Add((pn, e[0].T));
        }
        var (ret, outv) = Call(c, p, vals, c.Sink);
        foreach (var (pn, vn) in outs) if (outv.TryGetValue(pn, out var ov) && c.Vars.TryGetValue(vn, out var v)) v.Value = v.Type.Coerce(ov);
        if (retVar != null && c.Vars.TryGetValue(retVar, out var rv)) rv.Value = rv.Type.Coerce(ret);
    }

    /// <summary>Runs a procedure with its arguments; returns RETURN's value and the output parameters.</summary>
    public (int ret, Dictionary<string, object> outs) Call(Ctx caller, Proc p, Dictionary<string, object> args, ISink sink)
    {
        var c = new Ctx { Srv = this, S = caller.S, Db = caller.Db, Conn = caller.Conn, Sink = sink };
        foreach (var pd in p.Params)
        {
            // A parameter with neither an argument nor a default gets NULL here, where SQL Server
            // raises error 201. Named arguments that match no parameter, and surplus positional
            // ones, are silently dropped here, where SQL Server raises an error.
            object v = args.TryGetValue(pd.Name, out var a) ? a : pd.Default != null ? Eval(c, pd.Default) : null;
            c.Vars[pd.Name] = new Var { Type = pd.Type, Value = pd.Type.Coerce(v) };
        }
        int ret = 0;
        try { Run(c, p.Body); }
        catch (ReturnSignal r) { ret = r.Value == null ? 0 : Convert.ToInt32(r.Value, CultureInfo.InvariantCulture); }
        var outs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        foreach (var pd in p.Params.Where(x => x.Output)) outs[pd.Name] = c.Vars[pd.Name].Value;
        return (ret, outs);
    }

    /// <summary>sp_executesql: the statement runs with the declared parameters as variables.</summary>
    public Dictionary<string, Var> RunDynamic(Ctx c, string stmt, string decl, Dictionary<string, object> values)
    {
        var vars = Declare(decl);
        foreach (var kv in values) if (vars.TryGetValue(kv.Key, out var v)) v.Value = v.Type.Coerce(kv.Value);
        var inner = new Ctx { Srv = this, S = c.S, Db = c.Db, Conn = c.Conn, Sink = c.Sink, Vars = vars };
        try { Run(inner, Parse(Lexer.Split(Lexer.Lex(stmt)))); } catch (ReturnSignal) { }
        return vars;
    }

    public static Dictionary<string, Var> Declare(string decl)
    {
        var vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        if (string.IsNullOrWhiteSpace(decl)) return vars;
        var t = Lexer.Lex(decl);
        foreach (var d in Lexer.Commas(t, 0, t.Count))
        {
            int j = 1;
            vars[d[0].T] = new Var { Type = SqlType.Parse(d, ref j) };
        }
        return vars;
    }

    public object CallFunction(Database db, SqliteConnection conn, Proc f, object[] a)
    {
        var args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        // Surplus arguments are dropped and missing ones become NULL. SQL Server instead rejects a
        // call to a scalar function with the wrong number of arguments.
        for (int i = 0; i < f.Params.Count && i < a.Length; i++) args[f.Params[i].Name] = a[i];
        var c = new Ctx { Srv = this, Db = db, Conn = conn };
        foreach (var pd in f.Params) c.Vars[pd.Name] = new Var { Type = pd.Type, Value = pd.Type.Coerce(args.GetValueOrDefault(pd.Name)) };
        object ret = null;
        try { Run(c, f.Body); } catch (ReturnSignal r) { ret = r.Value; }
        return ToLite(f.Returns?.Coerce(ret) ?? ret);
    }
}
