// Stand-in for SQL Server (see Program.cs): rewrites the T-SQL the project uses into SQLite's spelling.
using System.Text;

namespace SqlServerStandIn;

static class Tr
{
    public static readonly HashSet<string> Schemas = new(StringComparer.OrdinalIgnoreCase) { "dbo", "sys" };

    static readonly HashSet<string> StrFuncs = new(StringComparer.OrdinalIgnoreCase)
    { "TSQL_LEFT", "TSQL_RIGHT", "TSQL_FORMAT", "SUBSTR", "LTRIM", "RTRIM", "TRIM", "UPPER", "LOWER", "REPLACE", "CONCAT", "FORMAT", "STR", "REPLICATE", "NEWID", "CHAR", "NCHAR", "SPACE" };

    static Tok W(string s) => new(TK.Word, s);

    public static List<Tok> Translate(List<Tok> s, Database db, Func<string, SqlType> varType)
    {
        var t = new List<Tok>();
        for (int i = 0; i < s.Count; i++)
        {
            var x = s[i];
            if (x.IsName && i + 2 < s.Count && s[i + 1].Is(".") && s[i + 2].IsName && Schemas.Contains(x.T))
            {
                if (x.T.Equals("sys", StringComparison.OrdinalIgnoreCase)) { t.Add(new Tok(TK.Id, "sys_" + s[i + 2].T)); i += 2; }
                else i++;
                continue;
            }
            if (x.K == TK.Id && SqlType.IsTypeName(x.T)) { t.Add(W(x.T)); continue; }
            if (x.K == TK.Word && x.T.StartsWith('#')) { t.Add(new Tok(TK.Id, x.T)); continue; }
            if (x.K == TK.Word)
            {
                bool call = i + 1 < s.Count && s[i + 1].Is("(");
                var u = x.T.ToUpperInvariant();
                if (call)
                {
                    switch (u)
                    {
                        // Gives SQLite's local time as text to the whole second, where SQL
                        // Server's GETDATE returns a datetime with fractions of a second.
                        case "GETDATE": case "SYSDATETIME": t.Add(W("datetime('now','localtime')")); i += 2; continue;
                        case "ISNULL": t.Add(W("IFNULL")); continue;
                        case "LEFT": case "RIGHT": case "LEN": case "CHARINDEX": case "YEAR": case "MONTH": case "DAY": case "FORMAT": t.Add(W("TSQL_" + u)); continue;
                        case "SUBSTRING": t.Add(W("SUBSTR")); continue;
                        case "DATEADD": case "DATEDIFF": case "DATEPART":
                            t.Add(W("TSQL_" + u)); t.Add(s[i + 1]); t.Add(new Tok(TK.Str, s[i + 2].T.ToLowerInvariant())); i += 2; continue;
                        case "SCOPE_IDENTITY": t.Add(new Tok(TK.Var, "@__identity")); i += 2; continue;
                        case "ERROR_NUMBER": t.Add(new Tok(TK.Var, "@__errnum")); i += 2; continue;
                        case "ERROR_MESSAGE": t.Add(new Tok(TK.Var, "@__errmsg")); i += 2; continue;
                        case "CONVERT":
                            {
                                int c = Lexer.Close(s, i + 1);
                                var a = Lexer.Commas(s, i + 2, c);
                                // Only these five CONVERT styles are honoured; with any other
                                // style the call becomes a plain CAST and the style is ignored.
                                var fmt = a.Count > 2 ? a[2][0].T switch { "112" => "%Y%m%d", "111" => "%Y/%m/%d", "23" => "%Y-%m-%d", "108" => "%H:%M:%S", "120" => "%Y-%m-%d %H:%M:%S", _ => null } : null;
                                if (fmt != null)
                                {
                                    t.Add(W("strftime")); t.Add(new Tok(TK.Sym, "(")); t.Add(new Tok(TK.Str, fmt)); t.Add(new Tok(TK.Sym, ","));
                                    t.AddRange(Translate(a[1], db, varType)); t.Add(new Tok(TK.Sym, ")")); i = c; continue;
                                }
                                t.Add(W("CAST")); t.Add(new Tok(TK.Sym, "("));
                                t.AddRange(Translate(a[1], db, varType)); t.Add(W("AS")); t.AddRange(Translate(a[0], db, varType));
                                t.Add(new Tok(TK.Sym, ")")); i = c; continue;
                            }
                    }
                }
                if (u == "WITH" && i + 2 < s.Count && s[i + 1].Is("(") && s[i + 2].Is("NOLOCK")) { i = Lexer.Close(s, i + 1); continue; }
                if (u == "MAX" && i > 1 && s[i - 1].Is("(") && SqlType.IsTypeName(s[i - 2].T)) { t.Add(new Tok(TK.Num, "-1")); continue; }
                if (u is "CLUSTERED" or "NONCLUSTERED") continue;
                // Any collation whose name holds _CS_ compares as BINARY and every other one as
                // NOCASE, which in SQLite folds only ASCII letters; accent and other settings of
                // the collation are not kept.
                if (u == "COLLATE" && i + 1 < s.Count) { t.Add(x); t.Add(W(s[++i].T.Contains("_CS_", StringComparison.OrdinalIgnoreCase) ? "BINARY" : "NOCASE")); continue; }
            }
            if (x.K == TK.Var && varType(x.T)?.Name.StartsWith("table:") == true) { t.Add(new Tok(TK.Id, varType(x.T).Name.Substring(6))); continue; }
            if (x.K == TK.Var)
            {
                var u = x.T.ToUpperInvariant();
                if (u == "@@ROWCOUNT") { t.Add(new Tok(TK.Var, "@__rowcount")); continue; }
                if (u == "@@IDENTITY") { t.Add(new Tok(TK.Var, "@__identity")); continue; }
                // @@ERROR and @@TRANCOUNT always read 0 here, unlike SQL Server.
                if (u is "@@ERROR" or "@@TRANCOUNT") { t.Add(new Tok(TK.Num, "0")); continue; }
            }
            t.Add(x);
        }
        ForJson(t);
        // TOP n → LIMIT n at the end of the same query level.
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].Is("TOP")) continue;
            List<Tok> lim;
            if (t[i + 1].Is("(")) { int c = Lexer.Close(t, i + 1); lim = t.GetRange(i + 2, c - i - 2); t.RemoveRange(i, c - i + 1); }
            else { lim = new List<Tok> { t[i + 1] }; t.RemoveRange(i, 2); }
            int d = 0, j = i;
            for (; j < t.Count; j++) { if (t[j].Is("(")) d++; else if (t[j].Is(")")) { if (d == 0) break; d--; } }
            t.Insert(j, W("LIMIT")); t.InsertRange(j + 1, lim);
        }
        // '+' between strings is concatenation.
        for (int i = 1; i + 1 < t.Count; i++)
            if (t[i].Is("+") && (StrLeft(t, i - 1, db, varType) || StrRight(t, i + 1, db, varType))) t[i] = new Tok(TK.Sym, "||");
        return t;
    }

    static readonly HashSet<string> ListEnd = new(StringComparer.OrdinalIgnoreCase) { "FROM", "WHERE", "GROUP", "ORDER", "HAVING", "FOR" };

    /// <summary>SELECT … FOR JSON PATH[, WITHOUT_ARRAY_WRAPPER][, INCLUDE_NULL_VALUES]: each row
    /// becomes an object keyed by the column aliases (null values left out), the rows an array.</summary>
    static void ForJson(List<Tok> t)
    {
        for (int f = t.Count - 2; f >= 0; f--)
        {
            if (!t[f].Is("FOR") || !t[f + 1].Is("JSON")) continue;
            int d = 0, st = f - 1;
            for (; st >= 0; st--) { if (t[st].Is(")")) d++; else if (t[st].Is("(")) { if (d == 0) break; d--; } }
            st++;
            int e = f + 2; bool wrap = true, nulls = false;
            d = 0;
            for (; e < t.Count; e++)
            {
                if (t[e].Is("(")) d++; else if (t[e].Is(")")) { if (d == 0) break; d--; }
                if (t[e].Is("WITHOUT_ARRAY_WRAPPER")) wrap = false;
                if (t[e].Is("INCLUDE_NULL_VALUES")) nulls = true;
            }
            int ls = st + 1, le = ls; d = 0;
            if (t[ls].Is("DISTINCT")) ls++;
            var top = new List<Tok>();
            if (t[ls].Is("TOP")) { int te = t[ls + 1].Is("(") ? Lexer.Close(t, ls + 1) + 1 : ls + 2; top = t.GetRange(ls, te - ls); ls = te; }
            for (le = ls; le < f; le++) { if (t[le].Is("(")) d++; else if (t[le].Is(")")) d--; else if (d == 0 && ListEnd.Contains(t[le].T) && t[le].K == TK.Word) break; }
            // The whole JSON text comes back in one row, where SQL Server splits long FOR JSON
            // output over several rows.
            var q = Lexer.Lex($"SELECT CASE WHEN COUNT(*) = 0 THEN NULL ELSE {(wrap ? "'[' ||" : "")} group_concat(\"__j\", ',') {(wrap ? "|| ']'" : "")} END AS \"JSON_F52E2B61-18A1-11d1-B105-00805F49916B\" FROM (SELECT");
            q.AddRange(top);
            q.AddRange(Lexer.Lex($"TSQL_JSON_OBJECT({(nulls ? 1 : 0)}"));
            foreach (var it in Lexer.Commas(t, ls, le))
            {
                int a = it.FindLastIndex(x => x.Is("AS"));
                bool al = a > 0 && a == it.Count - 2;
                q.Add(new Tok(TK.Sym, ",")); q.Add(new Tok(TK.Str, it[^1].T)); q.Add(new Tok(TK.Sym, ","));
                q.AddRange(al ? it.GetRange(0, a) : it);
            }
            q.Add(new Tok(TK.Sym, ")")); q.Add(new Tok(TK.Word, "AS")); q.Add(new Tok(TK.Id, "__j"));
            q.AddRange(t.GetRange(le, f - le));
            q.Add(new Tok(TK.Sym, ")"));
            t.RemoveRange(st, e - st);
            t.InsertRange(st, q);
        }
    }

    static bool StrName(string name, Database db) => db.ColType(name)?.IsString == true;

    static bool StrLeft(List<Tok> t, int j, Database db, Func<string, SqlType> vt)
    {
        var x = t[j];
        if (x.K == TK.Str || x.Is("||")) return true;
        if (x.K == TK.Var) return vt(x.T)?.IsString == true;
        if (x.IsName) return StrName(x.T, db);
        if (x.Is(")"))
        {
            int d = 0, k = j;
            for (; k >= 0; k--) { if (t[k].Is(")")) d++; else if (t[k].Is("(") && --d == 0) break; }
            if (k > 0 && t[k - 1].IsName) return StrCall(t, k - 1, db, vt);
            return k + 1 < t.Count && StrRight(t, k + 1, db, vt);
        }
        return false;
    }

    static bool StrRight(List<Tok> t, int j, Database db, Func<string, SqlType> vt)
    {
        var x = t[j];
        if (x.K == TK.Str) return true;
        if (x.K == TK.Var) return vt(x.T)?.IsString == true;
        if (x.IsName && j + 1 < t.Count && t[j + 1].Is("(")) return StrCall(t, j, db, vt);
        if (x.IsName && j + 2 < t.Count && t[j + 1].Is(".")) return StrName(t[j + 2].T, db);
        if (x.IsName) return StrName(x.T, db);
        if (x.Is("(") && j + 1 < t.Count) return StrRight(t, j + 1, db, vt);
        return false;
    }

    static bool StrCall(List<Tok> t, int f, Database db, Func<string, SqlType> vt)
    {
        if (StrFuncs.Contains(t[f].T)) return true;
        int c = Lexer.Close(t, f + 1);
        if (t[f].Is("CAST"))
        {
            for (int k = c - 1; k > f; k--) if (t[k].Is("AS")) return SqlType.IsTypeName(t[k + 1].T) && SqlType.Parse(t[k + 1].T).IsString;
            return false;
        }
        if (t[f].Is("IFNULL") || t[f].Is("COALESCE")) return StrRight(t, f + 2, db, vt);
        var fn = db.Funcs.GetValueOrDefault(t[f].T);
        return fn?.Returns?.IsString == true;
    }

    public static string Emit(List<Tok> t)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            string s = x.K switch
            {
                TK.Str => "'" + x.T.Replace("'", "''") + "'",
                TK.Id => "\"" + x.T.Replace("\"", "\"\"") + "\"",
                TK.Bin => "X'" + (x.T.Length % 2 == 1 ? "0" : "") + x.T + "'",
                _ => x.T
            };
            if (sb.Length > 0 && !x.Is(".") && !t[i - 1].Is(".")) sb.Append(' ');
            sb.Append(s);
        }
        return sb.ToString();
    }

    /// <summary>CREATE TABLE in SQLite's form: IDENTITY becomes a trigger that numbers new rows,
    /// text columns compare without case as SQL Server's default collation does.</summary>
    public static (string sql, string table, string idCol, long seed, long inc, bool temp) CreateTable(List<Tok> s, Database db)
    {
        int k = 2;
        while (k + 2 < s.Count && s[k + 1].Is(".")) k += 2;
        string name = s[k].T; bool temp = name.StartsWith('#');
        int o = k + 1, c = Lexer.Close(s, o);
        var defs = new List<string>(); string idCol = null; long seed = 1, inc = 1;
        foreach (var d in Lexer.Commas(s, o + 1, c))
        {
            if (d.Count == 0) continue;
            if (d[0].Is("CONSTRAINT") || d[0].Is("PRIMARY") || d[0].Is("UNIQUE") || d[0].Is("FOREIGN") || d[0].Is("CHECK") || d[0].Is("INDEX"))
            {
                // Foreign key and CHECK constraints and inline index definitions are dropped, so
                // those constraints are never enforced here.
                if (d.Any(x => x.Is("FOREIGN") || x.Is("CHECK") || x.Is("INDEX"))) continue;
                int p = d.FindIndex(x => x.Is("("));
                var cols = Lexer.Commas(d, p + 1, Lexer.Close(d, p));
                if (idCol != null && cols.Count == 1 && cols[0][0].T.Equals(idCol, StringComparison.OrdinalIgnoreCase)) continue;
                int cl = Lexer.Close(d, p);
                defs.Add(Emit(Translate(d.GetRange(0, cl + 1), db, _ => null)));
                continue;
            }
            // Such a column is left out of the table altogether, so selecting it fails.
            if (d.Count > 1 && d[1].Is("AS")) continue; // computed column
            int i = 1;
            var type = SqlType.Parse(d, ref i);
            var rest = new List<Tok>();
            bool ident = false;
            for (; i < d.Count; i++)
            {
                if (d[i].Is("IDENTITY"))
                {
                    ident = true;
                    if (i + 1 < d.Count && d[i + 1].Is("(")) { seed = long.Parse(d[i + 2].T); inc = long.Parse(d[i + 4].T); i = Lexer.Close(d, i + 1); }
                    continue;
                }
                if (d[i].Is("CONSTRAINT")) { i++; continue; }
                if (d[i].Is("ROWGUIDCOL") || d[i].Is("SPARSE")) continue;
                // A column's declared COLLATE is dropped; string columns get NOCASE below whatever
                // collation they declared.
                if (d[i].Is("COLLATE")) { i++; continue; }
                if (d[i].Is("REFERENCES")) { i++; if (i + 1 < d.Count && d[i + 1].Is("(")) i = Lexer.Close(d, i + 1); continue; }
                rest.Add(d[i]);
            }
            if (ident)
            {
                idCol = d[0].T;
                for (int r = 0; r < rest.Count; r++)
                {
                    if (rest[r].Is("NOT") && r + 1 < rest.Count && rest[r + 1].Is("NULL")) { rest.RemoveRange(r, 2); r--; }
                    else if (rest[r].Is("PRIMARY") && r + 1 < rest.Count && rest[r + 1].Is("KEY")) { rest[r] = W("UNIQUE"); rest.RemoveAt(r + 1); }
                }
            }
            defs.Add("\"" + d[0].T + "\" " + type + " " + Emit(Translate(rest, db, _ => null)) + (type.IsString ? " COLLATE NOCASE" : ""));
        }
        var sql = $"CREATE {(temp ? "TEMP " : "")}TABLE \"{name}\" ({string.Join(", ", defs)})";
        return (sql, name, idCol, seed, inc, temp);
    }
}
