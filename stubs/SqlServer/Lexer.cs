// Stand-in for SQL Server (see Program.cs): T-SQL tokens, statement splitting and SQL types.
using System.Globalization;
using System.Text;

namespace SqlServerStandIn;

enum TK { Word, Var, Str, Num, Id, Sym, Bin }

sealed class Tok
{
    public TK K; public string T;
    public Tok(TK k, string t) { K = k; T = t; }
    public bool Is(string w) => (K == TK.Word || K == TK.Sym) && string.Equals(T, w, StringComparison.OrdinalIgnoreCase);
    public bool IsName => K == TK.Word || K == TK.Id;
    public override string ToString() => T;
}

static class Lexer
{
    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
            if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
            {
                if (c != '\'') i++;
                var sb = new StringBuilder(); i++;
                while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } break; } sb.Append(s[i++]); }
                i++; r.Add(new Tok(TK.Str, sb.ToString())); continue;
            }
            if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"'; var sb = new StringBuilder(); i++;
                while (i < n) { if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } break; } sb.Append(s[i++]); }
                i++; r.Add(new Tok(TK.Id, sb.ToString())); continue;
            }
            if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
            {
                int st = i + 2; i = st; while (i < n && Uri.IsHexDigit(s[i])) i++;
                r.Add(new Tok(TK.Bin, s.Substring(st, i - st))); continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                int st = i; while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+')) { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                r.Add(new Tok(TK.Num, s.Substring(st, i - st))); continue;
            }
            if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
            {
                int st = i; i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                var w = s.Substring(st, i - st);
                r.Add(new Tok(c == '@' ? TK.Var : TK.Word, w)); continue;
            }
            if (i + 1 < n)
            {
                var two = s.Substring(i, 2);
                if (two is "||" or "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "+=" or "-=" or "*=" or "/=") { r.Add(new Tok(TK.Sym, two)); i += 2; continue; }
            }
            r.Add(new Tok(TK.Sym, c.ToString())); i++;
        }
        return r;
    }

    static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT","INSERT","UPDATE","DELETE","DECLARE","SET","IF","ELSE","BEGIN","END","RETURN","RAISERROR","THROW","EXEC","EXECUTE","PRINT","WHILE","TRUNCATE","CREATE","DROP","ALTER","USE","COMMIT","ROLLBACK","BREAK","CONTINUE" };

    /// <summary>Cuts T-SQL into statements: a new statement starts after ';' or at a statement keyword
    /// outside parentheses and CASE once the statement before is complete (see Continues).</summary>
    public static List<List<Tok>> Split(List<Tok> toks)
    {
        var res = new List<List<Tok>>(); var cur = new List<Tok>(); var top = new List<Tok>();
        int depth = 0, caseDepth = 0;
        foreach (var t in toks)
        {
            if (t.Is("(")) depth++;
            else if (t.Is(")")) depth--;
            else if (t.Is(";") && depth == 0) { if (cur.Count > 0) res.Add(cur); cur = new List<Tok>(); top = new List<Tok>(); continue; }
            else if (t.Is("CASE")) caseDepth++;
            else if (t.Is("END") && caseDepth > 0) { caseDepth--; cur.Add(t); continue; }
            if (depth == 0 && caseDepth == 0 && t.K == TK.Word && Starters.Contains(t.T) && cur.Count > 0 && !Continues(top, cur[^1], t))
            { res.Add(cur); cur = new List<Tok>(); top = new List<Tok>(); }
            if (depth == 0 && caseDepth == 0 && t.K == TK.Word) top.Add(t);
            cur.Add(t);
        }
        if (cur.Count > 0) res.Add(cur);
        return res;
    }

    /// <summary>Whether keyword t (outside parentheses) still belongs to the statement whose words
    /// outside parentheses are top and whose last token is prev: the query after UNION/EXCEPT/INTERSECT,
    /// the SELECT/EXEC source of an INSERT that has none yet, the SELECT of CREATE VIEW, UPDATE's SET,
    /// the statement after a WITH's common table expressions, ON DELETE/UPDATE.</summary>
    static bool Continues(List<Tok> top, Tok prev, Tok t)
    {
        if (t.Is("SELECT") && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT"))) return true;
        if ((t.Is("DELETE") || t.Is("UPDATE")) && prev.Is("ON")) return true;
        if (top.Count == 0) return false;
        int m = top[0].Is("WITH") ? top.FindIndex(1, x => x.Is("SELECT") || x.Is("INSERT") || x.Is("UPDATE") || x.Is("DELETE")) : 0;
        if (m < 0) return prev.Is(")") && (t.Is("SELECT") || t.Is("INSERT") || t.Is("UPDATE") || t.Is("DELETE"));
        var first = top[m]; var rest = top.Skip(m + 1);
        if ((t.Is("SELECT") || t.Is("EXEC") || t.Is("EXECUTE")) && first.Is("INSERT")) return !rest.Any(x => x.Is("SELECT") || x.Is("VALUES") || x.Is("EXEC") || x.Is("EXECUTE"));
        if (t.Is("SELECT") && first.Is("CREATE") && rest.Any(x => x.Is("VIEW"))) return !rest.Any(x => x.Is("SELECT"));
        if (t.Is("SET") && first.Is("UPDATE")) return !rest.Any(x => x.Is("SET"));
        return false;
    }

    /// <summary>Index of the ')' that closes the '(' at i.</summary>
    public static int Close(List<Tok> t, int i)
    {
        int d = 0;
        for (int j = i; j < t.Count; j++) { if (t[j].Is("(")) d++; else if (t[j].Is(")") && --d == 0) return j; }
        return t.Count - 1;
    }

    /// <summary>Splits t[from..to) at commas outside parentheses and CASE.</summary>
    public static List<List<Tok>> Commas(List<Tok> t, int from, int to)
    {
        var r = new List<List<Tok>>(); var cur = new List<Tok>(); int d = 0, cs = 0;
        for (int j = from; j < to; j++)
        {
            var x = t[j];
            if (x.Is("(")) d++; else if (x.Is(")")) d--; else if (x.Is("CASE")) cs++; else if (x.Is("END") && cs > 0) cs--;
            if (x.Is(",") && d == 0 && cs == 0) { r.Add(cur); cur = new List<Tok>(); continue; }
            cur.Add(x);
        }
        r.Add(cur);
        return r;
    }
}

/// <summary>A declared SQL Server type: name, length (-1 = max), precision and scale.</summary>
sealed class SqlType
{
    public string Name; public int Len; public byte Prec, Scale;
    public static readonly SqlType NVarCharMax = new() { Name = "nvarchar", Len = -1 };

    public static readonly Dictionary<string, int> TypeIds = new(StringComparer.OrdinalIgnoreCase)
    {
        ["image"] = 34, ["text"] = 35, ["uniqueidentifier"] = 36, ["date"] = 40, ["time"] = 41, ["datetime2"] = 42, ["tinyint"] = 48, ["smallint"] = 52,
        ["int"] = 56, ["smalldatetime"] = 58, ["real"] = 59, ["money"] = 60, ["datetime"] = 61, ["float"] = 62, ["ntext"] = 99, ["bit"] = 104,
        ["decimal"] = 106, ["numeric"] = 108, ["smallmoney"] = 122, ["bigint"] = 127, ["varbinary"] = 165, ["varchar"] = 167, ["binary"] = 173,
        ["char"] = 175, ["nvarchar"] = 231, ["nchar"] = 239, ["xml"] = 241,
    };

    public static bool IsTypeName(string s) => TypeIds.ContainsKey(s);

    public static SqlType Parse(string decl)
    {
        var toks = Lexer.Lex(decl);
        int i = 0;
        return toks.Count == 0 ? null : Parse(toks, ref i);
    }

    /// <summary>Reads "name[(n[,m])]" at t[i]; i ends past it.</summary>
    public static SqlType Parse(List<Tok> t, ref int i)
    {
        var name = t[i].T.ToLowerInvariant(); i++;
        if (name == "double" && i < t.Count && t[i].Is("precision")) { name = "float"; i++; }
        // Mapping sysname to nvarchar at this point leaves it with length 1 unless a length is
        // written, unlike SQL Server, where sysname is always nvarchar(128).
        if (name == "sysname") name = "nvarchar";
        var st = new SqlType { Name = name, Len = name is "nvarchar" or "varchar" or "varbinary" or "nchar" or "char" or "binary" ? 1 : 0 };
        if (name is "decimal" or "numeric") { st.Prec = 18; st.Scale = 0; }
        if (i < t.Count && t[i].Is("("))
        {
            var a = t[i + 1].T; int j = i + 2;
            if (a == "-" ) { a = "-" + t[i + 2].T; j++; }
            int n1 = a.Equals("max", StringComparison.OrdinalIgnoreCase) ? -1 : int.Parse(a, CultureInfo.InvariantCulture);
            if (j < t.Count && t[j].Is(",")) { st.Scale = byte.Parse(t[j + 1].T); j += 2; }
            if (name is "decimal" or "numeric") st.Prec = (byte)n1; else st.Len = n1;
            i = j + 1;
        }
        if (name is "ntext" or "text" or "image" or "xml") st.Len = -1;
        // money becomes decimal(19,4) and smallmoney becomes decimal(10,4) here, so MaxLength
        // reports 9 for both and ToString shows decimal, unlike SQL Server, which keeps the money
        // types with max_length 8 and 4.
        if (name == "money") { st.Name = "decimal"; st.Prec = 19; st.Scale = 4; }
        if (name == "smallmoney") { st.Name = "decimal"; st.Prec = 10; st.Scale = 4; }
        if (name == "sysname") st.Len = 128;
        return st;
    }

    public bool IsString => Name is "nvarchar" or "varchar" or "nchar" or "char" or "ntext" or "text" or "xml" or "uniqueidentifier" or "sysname";
    public bool IsBinary => Name is "varbinary" or "binary" or "image" or "timestamp" or "rowversion";
    public bool IsDate => Name is "datetime" or "date" or "smalldatetime" or "datetime2" or "datetimeoffset";

    /// <summary>sys.parameters.max_length: bytes, -1 for max.</summary>
    public short MaxLength => Name switch
    {
        "tinyint" or "bit" => 1, "smallint" => 2, "int" or "real" or "smalldatetime" => 4, "bigint" or "float" or "datetime" or "money" => 8,
        "decimal" or "numeric" => (short)(Prec <= 9 ? 5 : Prec <= 19 ? 9 : Prec <= 28 ? 13 : 17), "date" => 3, "uniqueidentifier" => 16,
        "nvarchar" or "nchar" => (short)(Len < 0 ? -1 : Len * 2), _ => (short)(Len < 0 ? -1 : Len)
    };

    public byte Precision => Name switch
    {
        "tinyint" => 3, "smallint" => 5, "int" => 10, "bigint" => 19, "bit" => 1, "decimal" or "numeric" => Prec, "datetime" => 23, "float" => 53, "real" => 24, "date" => 10, _ => 0
    };

    public byte ScaleOf => Name switch { "decimal" or "numeric" => Scale, "datetime" => 3, _ => 0 };

    public override string ToString() => Name + (Name is "decimal" or "numeric" ? $"({Prec},{Scale})" : Len != 0 ? $"({(Len < 0 ? "-1" : Len.ToString())})" : "");

    /// <summary>Converts a value to this type's .NET type (int, short, byte, long, bool, decimal,
    /// double, string, DateTime, byte[]); null stays null.</summary>
    public object Coerce(object v)
    {
        if (v == null || v is DBNull) return null;
        var ci = CultureInfo.InvariantCulture;
        try
        {
            switch (Name)
            {
                // A numeric string with a fraction, such as '1.5', is parsed as decimal 1.5 and
                // rounded by Convert.ToInt32 to 2 here, unlike SQL Server, which raises conversion
                // error 245 for it.
                case "int": return Convert.ToInt32(Num(v), ci);
                case "smallint": return Convert.ToInt16(Num(v), ci);
                case "tinyint": return Convert.ToByte(Num(v), ci);
                case "bigint": return Convert.ToInt64(Num(v), ci);
                // Any string other than '1' or 'true' gives false here, so '2' and 'abc' both give
                // false, unlike SQL Server, which gives 1 for '2' and fails to convert 'abc'.
                case "bit": return v is string bs ? (bs == "1" || bs.Equals("true", StringComparison.OrdinalIgnoreCase)) : Convert.ToDouble(v, ci) != 0;
                // Math.Round rounds halves to even, so 2.325 at scale 2 gives 2.32 here, while SQL
                // Server rounds halves away from zero to 2.33; a value with more digits than Prec
                // allows is also kept rather than raising an arithmetic overflow error.
                case "decimal": case "numeric": return Math.Round(Convert.ToDecimal(v is string ds ? decimal.Parse(ds, NumberStyles.Float, ci) : v, ci), Scale);
                case "float": case "real": return Convert.ToDouble(v, ci);
            }
            if (IsDate) return v is DateTime ? v : DateTime.Parse(Convert.ToString(v, ci), ci);
            if (IsBinary) return v is byte[] ? v : v is string bstr ? Encoding.UTF8.GetBytes(bstr) : BitConverter.GetBytes(Convert.ToInt64(v, ci));
            return v switch
            {
                string s => Len > 0 && s.Length > Len ? s.Substring(0, Len) : s,
                DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.fff", ci),
                bool b => b ? "1" : "0",
                double d => d.ToString("R", ci),
                _ => Convert.ToString(v, ci)
            };
        }
        catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException)
        {
            throw new TsqlError(245, $"Conversion failed when converting the value '{v}' to data type {Name}.");
        }
    }

    static object Num(object v) => v switch
    {
        string s => decimal.Parse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture),
        double d => Math.Truncate(d),
        decimal m => Math.Truncate(m),
        bool b => b ? 1 : 0,
        _ => v
    };
}

sealed class TsqlError : Exception
{
    public int Number; public int Class;
    public TsqlError(int number, string msg, int cls = 16) : base(msg) { Number = number; Class = cls; }
}
