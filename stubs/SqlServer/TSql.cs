// Stand-in for SQL Server: splits T-SQL batches into statements and translates the T-SQL that the
// project sends (and the db/ schema) into SQLite SQL. Only what the project's SQL uses.
using System.Text;

namespace SqlServerStub;

/// <summary>
/// Turns T-SQL text into SQLite SQL in three steps. Tokenize first turns the text into Tok lists,
/// where each token records its parenthesis depth. Parse then builds statements from a batch:
/// blocks, IF, DECLARE, variable SET and plain SQL. Translate rewrites a plain statement by filling
/// each token's Out, Pre and Post, and Emit joins the results. Translate looks up SchemaInfo for
/// table existence and column kinds, and Vars for declared variables; these decide, for example,
/// whether '+' joins text. Translate clears all marks at its start, so the same token list can be
/// translated again.
/// </summary>
enum K { Word, Ident, Str, Num, Param, Op }

/// <summary>A token; Out/Pre/Post are the translation (Out null = unchanged).</summary>
class Tok
{
    public K Kind;
    public string Text;   // Word/Num/Op/Param: as written; Ident: name without quotes; Str: content
    public int Depth;     // parenthesis depth ('(' and ')' carry the outer depth)
    public string Out, Pre = "", Post = "";
    public string U => Text.ToUpperInvariant();
    public bool Is(string word) => Kind == K.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string op) => Kind == K.Op && Text == op;
    public bool IsName => Kind == K.Ident || (Kind == K.Word && !TSql.Keywords.Contains(U));
    public override string ToString() => Text;
}

abstract class Stmt { }
class SqlStmt : Stmt { public List<Tok> Toks; }
class DeclareStmt : Stmt { public List<(string Name, List<Tok> Type, List<Tok> Init)> Vars = new(); }
class SetStmt : Stmt { public string Var; public List<Tok> Expr; }
class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then, Else; }
class BlockStmt : Stmt { public List<Stmt> Body = new(); }
class NoOpStmt : Stmt { }

/// <summary>Schema facts the translation needs: tables/views and their columns with declared types.</summary>
class SchemaInfo
{
    public Dictionary<string, List<(string Name, string Type)>> Tables = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>Column name → 1 text, -1 number, 0 both in different tables.</summary>
    public Dictionary<string, int> Kinds = new(StringComparer.OrdinalIgnoreCase);
}

/// <summary>Values of parameters and declared variables, by name with @ (case-insensitive).</summary>
class Vars : Dictionary<string, object>
{
    public HashSet<string> TextDeclared = new(StringComparer.OrdinalIgnoreCase);
    public Vars() : base(StringComparer.OrdinalIgnoreCase) { }
    public bool IsText(string name) => TryGetValue(name, out var v) && v is string || TextDeclared.Contains(name);
}

class TSqlException : Exception
{
    public int Number;
    public TSqlException(int number, string message) : base(message) => Number = number;
}

static class TSql
{
    public static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT","FROM","WHERE","AND","OR","NOT","AS","ON","IN","IS","LIKE","BETWEEN","THEN","ELSE","WHEN","END",
        "JOIN","INNER","LEFT","RIGHT","OUTER","FULL","CROSS","UNION","ALL","ORDER","GROUP","BY","HAVING","DISTINCT",
        "TOP","ASC","DESC","VALUES","INTO","SET","INSERT","UPDATE","DELETE","EXISTS","CASE","OVER","PARTITION",
        "COLLATE","ESCAPE","WITH","EXCEPT","INTERSECT","DECLARE","IF","BEGIN","CREATE","DROP","ALTER","TABLE","VIEW"
    };

    static readonly HashSet<string> StartWords = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT","INSERT","UPDATE","DELETE","DECLARE","SET","IF","ELSE","BEGIN","END","CREATE","WITH","DROP",
        "ALTER","PRINT","EXEC","EXECUTE","RETURN","TRUNCATE","USE"
    };

    static readonly HashSet<string> TextTypes = new(StringComparer.OrdinalIgnoreCase)
        { "VARCHAR","NVARCHAR","CHAR","NCHAR","TEXT","NTEXT","SYSNAME","UNIQUEIDENTIFIER","XML","TIME" };
    static readonly HashSet<string> IntTypes = new(StringComparer.OrdinalIgnoreCase) { "INT","BIGINT","SMALLINT","TINYINT","BIT" };
    static readonly HashSet<string> RealTypes = new(StringComparer.OrdinalIgnoreCase) { "DECIMAL","NUMERIC","FLOAT","REAL","MONEY","SMALLMONEY" };
    static readonly HashSet<string> DateTimeTypes = new(StringComparer.OrdinalIgnoreCase) { "DATETIME","SMALLDATETIME","DATETIME2","DATETIMEOFFSET" };
    static readonly HashSet<string> BinaryTypes = new(StringComparer.OrdinalIgnoreCase) { "VARBINARY","BINARY","IMAGE","TIMESTAMP","ROWVERSION" };
    static readonly HashSet<string> TextFunctions = new(StringComparer.OrdinalIgnoreCase)
        { "LTRIM","RTRIM","TRIM","UPPER","LOWER","SUBSTRING","SUBSTR","LEFT","RIGHT","REPLACE","STR","CHAR","NCHAR","CONCAT","FORMAT","REPLICATE","SPACE","STUFF","QUOTENAME" };

    /// <summary>SQLite column type for a T-SQL type name.</summary>
    public static string SqliteType(string t) =>
        IntTypes.Contains(t) ? "INTEGER" : RealTypes.Contains(t) ? "REAL" : DateTimeTypes.Contains(t) || t.Equals("DATE", StringComparison.OrdinalIgnoreCase) ? "DATETIME"
        : BinaryTypes.Contains(t) ? "BLOB" : "TEXT COLLATE NOCASE";

    // ---------------------------------------------------------------- tokens

    public static List<Tok> Tokenize(string s)
    {
        var list = new List<Tok>();
        int i = 0, depth = 0;
        void Add(K k, string text) { var t = new Tok { Kind = k, Text = text }; if (k == K.Op && text == ")") depth--; t.Depth = depth; if (k == K.Op && text == "(") depth++; list.Add(t); }
        static bool WordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$';
        while (i < s.Length)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < s.Length && s[i + 1] == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < s.Length && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; continue; }
            if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"';
                var sb = new StringBuilder(); i++;
                while (i < s.Length) { if (s[i] == close) { if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                Add(K.Ident, sb.ToString()); continue;
            }
            if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\'' && (i == 0 || !WordChar(s[i - 1]))))
            {
                if (c != '\'') i++;
                var sb = new StringBuilder(); i++;
                while (i < s.Length) { if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                Add(K.Str, sb.ToString()); continue;
            }
            if (c == '0' && i + 1 < s.Length && (s[i + 1] == 'x' || s[i + 1] == 'X'))
            {
                int st = i; i += 2;
                while (i < s.Length && Uri.IsHexDigit(s[i])) i++;
                Add(K.Num, s.Substring(st, i - st)); continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
            {
                int st = i;
                while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < s.Length && (s[i] == 'e' || s[i] == 'E') && i + 1 < s.Length && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+')) { i += 2; while (i < s.Length && char.IsDigit(s[i])) i++; }
                Add(K.Num, s.Substring(st, i - st)); continue;
            }
            if (c == '@')
            {
                int st = i; i++;
                while (i < s.Length && (WordChar(s[i]) || s[i] == '@')) i++;
                Add(K.Param, s.Substring(st, i - st)); continue;
            }
            if (WordChar(c))
            {
                int st = i;
                while (i < s.Length && WordChar(s[i])) i++;
                Add(K.Word, s.Substring(st, i - st)); continue;
            }
            string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
            if (two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "||") { Add(K.Op, two); i += 2; continue; }
            Add(K.Op, c.ToString()); i++;
        }
        return list;
    }

    /// <summary>Splits a script into batches at lines holding only GO.</summary>
    public static List<string> SplitGo(string script)
    {
        var batches = new List<string>();
        var sb = new StringBuilder();
        foreach (var line in script.Replace("\r\n", "\n").Split('\n'))
        {
            // A line such as GO 5 is not a separator here and stays in the batch text, while
            // sqlcmd and SSMS run the preceding batch that many times.
            if (line.Trim().TrimEnd(';').Equals("GO", StringComparison.OrdinalIgnoreCase)) { batches.Add(sb.ToString()); sb.Clear(); }
            else sb.Append(line).Append('\n');
        }
        batches.Add(sb.ToString());
        return batches.Where(b => b.Trim().Length > 0).ToList();
    }

    // ---------------------------------------------------------------- statements

    public static List<Stmt> Parse(string sql)
    {
        var t = Tokenize(sql);
        int p = 0;
        var list = new List<Stmt>();
        while (p < t.Count)
        {
            if (t[p].IsOp(";")) { p++; continue; }
            list.Add(ParseStatement(t, ref p));
        }
        return list;
    }

    static Stmt ParseStatement(List<Tok> t, ref int p)
    {
        while (p < t.Count && t[p].IsOp(";")) p++;
        if (p >= t.Count) return new NoOpStmt();
        var head = t[p];
        if (head.Is("BEGIN"))
        {
            p++;
            // BEGIN TRAN and BEGIN TRANSACTION become no-ops, so no transaction is opened here,
            // unlike SQL Server, which starts one.
            if (p < t.Count && (t[p].Is("TRAN") || t[p].Is("TRANSACTION"))) { p++; return new NoOpStmt(); }
            var b = new BlockStmt();
            while (p < t.Count && !t[p].Is("END"))
            {
                if (t[p].IsOp(";")) { p++; continue; }
                b.Body.Add(ParseStatement(t, ref p));
            }
            p++; // END
            return b;
        }
        if (head.Is("IF"))
        {
            int st = ++p;
            while (p < t.Count && !(t[p].Depth == 0 && t[p].Kind == K.Word && StartWords.Contains(t[p].Text))) p++;
            var s = new IfStmt { Cond = t.GetRange(st, p - st) };
            s.Then = ParseStatement(t, ref p);
            int q = p;
            while (q < t.Count && t[q].IsOp(";")) q++;
            if (q < t.Count && t[q].Is("ELSE")) { p = q + 1; s.Else = ParseStatement(t, ref p); }
            return s;
        }
        var toks = Collect(t, ref p);
        if (head.Is("DECLARE"))
        {
            var d = new DeclareStmt();
            foreach (var part in SplitTop(toks, 1, toks.Count))
            {
                var v = toks.GetRange(part.s, part.e - part.s);
                int eq = v.FindIndex(x => x.IsOp("="));
                var type = v.Skip(1).Take((eq < 0 ? v.Count : eq) - 1).Where(x => !x.Is("AS")).ToList();
                d.Vars.Add((v[0].Text, type, eq < 0 ? null : v.GetRange(eq + 1, v.Count - eq - 1)));
            }
            return d;
        }
        if (head.Is("SET"))
        {
            // Only SET @var = expr is kept; any other SET, which SQL Server applies as a session
            // option, has no effect in this stub.
            if (toks.Count >= 3 && toks[1].Kind == K.Param && toks[2].IsOp("="))
                return new SetStmt { Var = toks[1].Text, Expr = toks.GetRange(3, toks.Count - 3) };
            return new NoOpStmt(); // SET NOCOUNT, SET IDENTITY_INSERT, SET ANSI_NULLS ...
        }
        // USE does not switch databases and PRINT sends no message here, unlike SQL Server.
        if (head.Is("USE") || head.Is("PRINT")) return new NoOpStmt();
        return new SqlStmt { Toks = toks };
    }

    /// <summary>Collects one ordinary statement: up to ';' or the keyword that starts the next one.</summary>
    static List<Tok> Collect(List<Tok> t, ref int p)
    {
        int st = p;
        string head = t[p].U;
        bool sawSelect = false, sawValues = false, sawMain = false;
        int caseDepth = 0;
        p++;
        for (; p < t.Count; p++)
        {
            var x = t[p];
            if (x.Depth != 0) continue;
            if (x.IsOp(";")) break;
            if (x.Kind != K.Word) continue;
            var prev = t[p - 1];
            switch (x.U)
            {
                case "CASE": caseDepth++; continue;
                case "END": if (caseDepth > 0) { caseDepth--; continue; } break;
                case "ELSE": if (caseDepth > 0) continue; break;
                case "VALUES": sawValues = true; continue;
                case "SELECT":
                    if (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT")) continue;
                    if (head == "INSERT" && !sawSelect && !sawValues) { sawSelect = true; continue; }
                    if (head == "CREATE" && !sawSelect) { sawSelect = true; continue; }
                    if (head == "WITH" && !sawMain && prev.IsOp(")")) { sawMain = true; continue; }
                    break;
                case "INSERT": case "UPDATE": case "DELETE":
                    if (head == "WITH" && !sawMain && prev.IsOp(")")) { sawMain = true; continue; }
                    break;
                case "WITH":
                    if (p + 1 < t.Count && t[p + 1].IsOp("(")) continue; // table hint
                    if (head == "CREATE" && !sawSelect) continue;
                    break;
                case "SET": if (head == "UPDATE") continue; break;
                case "DROP": if (head == "ALTER") continue; break;
                default: if (!StartWords.Contains(x.Text)) continue; break;
            }
            break;
        }
        var r = t.GetRange(st, p - st);
        if (p < t.Count && t[p].IsOp(";")) p++;
        return r;
    }

    /// <summary>Ranges [s,e) between commas at the depth of toks[from].</summary>
    public static List<(int s, int e)> SplitTop(List<Tok> t, int from, int to)
    {
        var r = new List<(int, int)>();
        if (from >= to) return r;
        int d = t[from].IsOp(")") ? t[from].Depth + 1 : t[from].Depth, st = from;
        for (int i = from; i < to; i++)
            if (t[i].IsOp(",") && t[i].Depth == d) { r.Add((st, i)); st = i + 1; }
        r.Add((st, to));
        return r;
    }

    public static int Match(List<Tok> t, int open)
    {
        for (int i = open + 1; i < t.Count; i++)
            if (t[i].IsOp(")") && t[i].Depth == t[open].Depth) return i;
        throw new TSqlException(102, "Incorrect syntax: missing ')'.");
    }

    // ---------------------------------------------------------------- output

    public static string Emit(List<Tok> t, int s = 0, int e = -1)
    {
        if (e < 0) e = t.Count;
        var sb = new StringBuilder();
        bool glue = true;
        for (int i = s; i < e; i++)
        {
            var x = t[i];
            string o = x.Pre + (x.Out ?? Default(x)) + x.Post;
            if (o.Length == 0) continue;
            bool dot = x.IsOp(".") && (x.Out == null);
            if (!glue && !dot) sb.Append(' ');
            sb.Append(o);
            glue = dot;
        }
        return sb.ToString();
    }

    static string Default(Tok x) => x.Kind switch
    {
        K.Ident => Quote(x.Text),
        K.Str => "'" + x.Text.Replace("'", "''") + "'",
        K.Num when x.Text.StartsWith("0x", StringComparison.OrdinalIgnoreCase) => "X'" + (x.Text.Length % 2 == 1 ? "0" : "") + x.Text.Substring(2) + "'",
        K.Word when x.Text.Contains('#') || x.Text.Contains('$') => Quote(x.Text),
        _ => x.Text
    };

    public static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

    // ---------------------------------------------------------------- translation

    /// <summary>Translates one statement's tokens (marks Out/Pre/Post) and returns the SQLite text.</summary>
    public static string Translate(List<Tok> t, SchemaInfo schema, Vars vars)
    {
        foreach (var x in t) { x.Out = null; x.Pre = x.Post = ""; }
        if (t.Count > 2 && t[0].Is("CREATE") && t[1].Is("TABLE")) return CreateTable(t, schema, vars);
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            Tok next = i + 1 < t.Count ? t[i + 1] : null;
            // [dbo].name and dbo.name
            if ((x.Kind == K.Ident || x.Kind == K.Word) && x.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && next != null && next.IsOp("."))
            { x.Out = ""; next.Out = ""; i++; continue; }
            if (x.Is("INFORMATION_SCHEMA") && next != null && next.IsOp(".") && i + 2 < t.Count && t[i + 2].Text.Equals("columns", StringComparison.OrdinalIgnoreCase))
            {
                x.Out = "(SELECT m.name AS table_name, p.name AS column_name FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type IN ('table','view'))";
                next.Out = t[i + 2].Out = ""; i += 2; continue;
            }
            if (x.Kind == K.Param)
            {
                // @@IDENTITY and SCOPE_IDENTITY (below) both map to last_insert_rowid, so the stub
                // does not make SQL Server's distinction between an identity made in any scope,
                // such as a trigger, and one made in the current scope.
                if (x.Text.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase)) { x.Out = "last_insert_rowid()"; continue; }
                if (!vars.ContainsKey(x.Text)) throw new TSqlException(137, $"Must declare the scalar variable \"{x.Text}\".");
                x.Out = "@" + x.Text.Substring(1).ToLowerInvariant();
                if (vars.IsText(x.Text)) x.Post = " COLLATE NOCASE";
                continue;
            }
            if (x.Kind == K.Word && next != null && next.IsOp("("))
            {
                switch (x.U)
                {
                    case "ISNULL": x.Out = "IFNULL"; break;
                    case "LEN": x.Out = "LENGTH"; break;
                    case "GETDATE": x.Out = "tsql_getdate"; break;
                    case "SCOPE_IDENTITY": x.Out = "last_insert_rowid"; break;
                    case "OBJECT_ID":
                    {
                        // OBJECT_ID gives 1 or NULL here, not SQL Server's object id number. It
                        // only knows tables and views in SchemaInfo, keyed by the last part of the
                        // name, and it drops any object-type argument.
                        int c = Match(t, i + 1);
                        string name = t[i + 2].Kind == K.Str ? ObjectName(t[i + 2].Text) : "";
                        x.Out = schema.Tables.ContainsKey(name) ? "1" : "NULL";
                        for (int k = i + 1; k <= c; k++) t[k].Out = "";
                        i = c; continue;
                    }
                    case "CAST": Cast(t, i); break;
                    case "CONVERT": Convert(t, i); break;
                }
                continue;
            }
            if (x.Is("TOP") && i > 0 && (t[i - 1].Is("SELECT") || t[i - 1].Is("DISTINCT"))) { i = Top(t, i); continue; }
            if (x.Is("AS") && next != null && next.Kind == K.Str) { next.Out = Quote(next.Text); i++; continue; }
            if (x.Is("CLUSTERED") || x.Is("NONCLUSTERED")) x.Out = "";
            // (SELECT ...) UNION (SELECT ...): SQLite takes no parenthesised compound member.
            if (x.IsOp("(") && next != null && next.Is("SELECT"))
            {
                int c = Match(t, i);
                static bool Compound(Tok y) => y.Is("UNION") || y.Is("EXCEPT") || y.Is("INTERSECT") || y.Is("ALL");
                if ((c + 1 < t.Count && Compound(t[c + 1])) || (i > 0 && Compound(t[i - 1]))) x.Pre = "SELECT * FROM " + x.Pre;
            }
        }
        Plus(t, schema, vars);
        OrderBy(t);
        if (t[0].Is("INSERT")) InsertDates(t, schema);
        if (t[0].Is("CREATE") && t.Take(4).Any(x => x.Is("INDEX")))
        {
            // For CREATE INDEX, every token after the first depth-0 ')' is dropped, so INCLUDE
            // columns, a WHERE filter and WITH options that SQL Server would apply have no effect
            // here.
            int end = t.FindIndex(x => x.Depth == 0 && x.IsOp(")"));
            if (end > 0) for (int k = end + 1; k < t.Count; k++) t[k].Out = "";
        }
        return Emit(t);
    }

    static string ObjectName(string s)
    {
        var parts = Tokenize(s).Where(x => x.Kind == K.Ident || x.Kind == K.Word).Select(x => x.Text).ToList();
        return parts.Count == 0 ? "" : parts[^1];
    }

    static void Cast(List<Tok> t, int i)
    {
        int c = Match(t, i + 1), d = t[i + 1].Depth + 1, a = -1;
        for (int k = i + 2; k < c; k++) if (t[k].Depth == d && t[k].Is("AS")) a = k;
        if (a < 0 || a + 1 >= c) return;
        string type = t[a + 1].Text;
        string fn = type.Equals("DATE", StringComparison.OrdinalIgnoreCase) ? "tsql_date" : DateTimeTypes.Contains(type) ? "tsql_datetime" : BinaryTypes.Contains(type) ? "tsql_varbinary" : null;
        if (fn != null) { t[i].Out = fn; for (int k = a; k < c; k++) t[k].Out = ""; return; }
        t[a + 1].Out = IntTypes.Contains(type) ? "INTEGER" : RealTypes.Contains(type) ? "REAL" : "TEXT";
        for (int k = a + 2; k < c; k++) t[k].Out = "";
    }

    static void Convert(List<Tok> t, int i)
    {
        int c = Match(t, i + 1);
        var args = SplitTop(t, i + 2, c);
        if (args.Count < 2) return;
        // The style argument is dropped, so a date or number keeps its default text form rather
        // than the format SQL Server picks by style.
        string type = t[args[0].s].Text;
        for (int k = args[0].s; k <= args[0].e; k++) t[k].Out = ""; // type and its comma
        if (args.Count > 2) for (int k = args[1].e; k < c; k++) t[k].Out = ""; // style
        string fn = type.Equals("DATE", StringComparison.OrdinalIgnoreCase) ? "tsql_date" : DateTimeTypes.Contains(type) ? "tsql_datetime" : BinaryTypes.Contains(type) ? "tsql_varbinary" : null;
        if (fn != null) { t[i].Out = fn; return; }
        t[i].Out = "CAST";
        t[args[1].e - 1].Post += " AS " + (IntTypes.Contains(type) ? "INTEGER" : RealTypes.Contains(type) ? "REAL" : "TEXT");
    }

    /// <summary>SELECT TOP n → LIMIT n at the end of that SELECT; returns the index of n.</summary>
    static int Top(List<Tok> t, int i)
    {
        int n = i + 1, last = n;
        string count;
        if (t[n].IsOp("(")) { last = Match(t, n); count = Emit(t, n + 1, last); }
        else count = t[n].Text;
        for (int k = i; k <= last; k++) t[k].Out = "";
        int d = t[i].Depth;
        for (int k = last + 1; k < t.Count; k++)
        {
            if (t[k].Depth < d) { t[k].Pre = "LIMIT " + count + " " + t[k].Pre; return last; }
            if (t[k].Depth == d && (t[k].Is("UNION") || t[k].Is("EXCEPT") || t[k].Is("INTERSECT"))) throw new TSqlException(102, "TOP in a UNION branch is not supported by the stand-in.");
        }
        t[^1].Post += " LIMIT " + count;
        return last;
    }

    /// <summary>ORDER BY a select-list column name (as SQL Server resolves it) becomes its ordinal.</summary>
    static void OrderBy(List<Tok> t)
    {
        for (int i = 0; i + 1 < t.Count; i++)
        {
            if (!t[i].Is("ORDER") || !t[i + 1].Is("BY")) continue;
            int d = t[i].Depth, st = i;
            while (st > 0 && t[st - 1].Depth >= d) st--;
            int sel = -1;
            for (int k = st; k < i && sel < 0; k++) if (t[k].Depth == d && t[k].Is("SELECT")) sel = k;
            if (sel < 0) continue;
            var names = ItemNames(t, sel);
            if (names == null) continue;
            int e = i + 2;
            while (e < t.Count && t[e].Depth >= d) e++;
            foreach (var (s, x) in SplitTop(t, i + 2, e))
            {
                if (x == s || !t[s].IsName || (s + 1 < x && !t[s + 1].Is("ASC") && !t[s + 1].Is("DESC"))) continue;
                int idx = names.FindIndex(n => n.Equals(t[s].Text, StringComparison.OrdinalIgnoreCase));
                if (idx >= 0) t[s].Out = (idx + 1).ToString();
            }
        }
    }

    // ---- '+' between text operands becomes '||'

    /// <summary>End (exclusive) of the primary expression starting at i, or -1 when none starts there.</summary>
    static int Primary(List<Tok> t, int i)
    {
        if (i >= t.Count) return -1;
        var x = t[i];
        if (x.Kind is K.Str or K.Num or K.Param) return i + 1;
        if (x.IsOp("(")) return Match(t, i) + 1;
        if (x.Is("CASE"))
        {
            int n = 0;
            for (int k = i; k < t.Count; k++)
            {
                if (t[k].Depth != x.Depth) continue;
                if (t[k].Is("CASE")) n++;
                else if (t[k].Is("END") && --n == 0) return k + 1;
            }
            return -1;
        }
        if (x.Is("NULL")) return i + 1;
        if (!x.IsName && !((x.Is("LEFT") || x.Is("RIGHT")) && i + 1 < t.Count && t[i + 1].IsOp("("))) return -1;
        int e = i + 1;
        while (e + 1 < t.Count && t[e].IsOp(".") && (t[e + 1].Kind is K.Word or K.Ident || t[e + 1].IsOp("*"))) e += 2;
        if (e < t.Count && t[e].IsOp("("))
        {
            e = Match(t, e) + 1;
            if (e + 1 < t.Count && t[e].Is("OVER") && t[e + 1].IsOp("(")) e = Match(t, e + 1) + 1;
        }
        return e;
    }

    static readonly HashSet<string> ArithOps = new() { "+", "-", "*", "/", "%" };

    /// <summary>Parses "primary (op primary)*" from i: the primaries' ranges and the operators between them.</summary>
    static (List<(int s, int e)> Prims, List<int> Ops) Sequence(List<Tok> t, int i)
    {
        var prims = new List<(int, int)>();
        var ops = new List<int>();
        int e = Primary(t, i);
        if (e < 0) return (prims, ops);
        prims.Add((i, e));
        while (e < t.Count && t[e].Kind == K.Op && ArithOps.Contains(t[e].Text))
        {
            int n = Primary(t, e + 1);
            if (n < 0) break;
            ops.Add(e); prims.Add((e + 1, n)); e = n;
        }
        return (prims, ops);
    }

    // Kind of an operand: 1 text, -1 number, 0 unknown. T-SQL's '+' adds when an operand is a
    // number (data type precedence) and joins text otherwise.
    static int PrimaryKind(List<Tok> t, int s, int e, SchemaInfo schema, Vars vars, HashSet<string> aliases)
    {
        var x = t[s];
        switch (x.Kind)
        {
            case K.Str: return 1;
            case K.Num: return -1;
            case K.Param: return vars.TryGetValue(x.Text, out var v) && v is long or double ? -1 : vars.IsText(x.Text) ? 1 : 0;
        }
        if (x.IsOp("(")) return t[s + 1].Is("SELECT") ? ExprKind(t, SelectList(t, s + 1)[0].s, schema, vars, aliases) : ExprKind(t, s + 1, schema, vars, aliases);
        if (x.Is("CASE"))
        {
            int kind = 0;
            for (int k = s + 1; k < e; k++)
                if (t[k].Depth == x.Depth && (t[k].Is("THEN") || t[k].Is("ELSE")))
                {
                    int b = ExprKind(t, k + 1, schema, vars, aliases);
                    if (b == 1) return 1;
                    if (b == -1) kind = -1;
                }
            return kind;
        }
        int open = -1;
        for (int k = s; k < e; k++) if (t[k].IsOp("(")) { open = k; break; }
        if (open < 0)
        {
            string col = t[e - 1].Text;
            if (aliases.Contains(col)) return 1;
            return schema.Kinds.TryGetValue(col, out int ck) ? ck : 0;
        }
        string fn = t[open - 1].U;
        string type = null;
        if (fn == "CAST")
        {
            int c = Match(t, open);
            for (int k = open + 1; k < c; k++) if (t[k].Depth == t[open].Depth + 1 && t[k].Is("AS")) type = t[k + 1].Text;
        }
        else if (fn == "CONVERT") type = t[open + 1].Text;
        if (type != null)
            return TextTypes.Contains(type) || type.Equals("DATE", StringComparison.OrdinalIgnoreCase) || DateTimeTypes.Contains(type) ? 1 : IntTypes.Contains(type) || RealTypes.Contains(type) ? -1 : 0;
        if (TextFunctions.Contains(fn)) return 1;
        if (fn is "COUNT" or "SUM" or "AVG" or "LEN" or "DATALENGTH" or "CHARINDEX" or "ABS" or "ROUND" or "ROW_NUMBER") return -1;
        if (fn is "ISNULL" or "COALESCE" or "IFNULL" or "NULLIF" or "MAX" or "MIN")
        {
            int a = open + 1;
            if (t[a].Is("DISTINCT")) a++;
            return ExprKind(t, a, schema, vars, aliases);
        }
        return 0;
    }

    static int ExprKind(List<Tok> t, int i, SchemaInfo schema, Vars vars, HashSet<string> aliases)
    {
        var (prims, ops) = Sequence(t, i);
        if (prims.Count == 0) return 0;
        var groups = Groups(t, prims, ops);
        if (groups.Count == 1) return groups[0].Count > 1 ? -1 : PrimaryKind(t, prims[0].s, prims[0].e, schema, vars, aliases);
        return ChainKind(t, groups, schema, vars, aliases);
    }

    /// <summary>Kind of a '+' chain: a number when an operand is one, else text when an operand is text.</summary>
    static int ChainKind(List<Tok> t, List<List<(int s, int e)>> groups, SchemaInfo schema, Vars vars, HashSet<string> aliases)
    {
        var kinds = groups.Select(g => g.Count > 1 ? -1 : PrimaryKind(t, g[0].s, g[0].e, schema, vars, aliases)).ToList();
        return kinds.Contains(-1) ? -1 : kinds.Contains(1) ? 1 : 0;
    }

    /// <summary>Operands of a sequence: runs of primaries joined by * / % -, split at '+'.</summary>
    static List<List<(int s, int e)>> Groups(List<Tok> t, List<(int s, int e)> prims, List<int> ops)
    {
        var groups = new List<List<(int, int)>> { new() { prims[0] } };
        for (int k = 0; k < ops.Count; k++)
        {
            if (t[ops[k]].Text == "+") groups.Add(new());
            groups[^1].Add(prims[k + 1]);
        }
        return groups;
    }

    static void Plus(List<Tok> t, SchemaInfo schema, Vars vars)
    {
        // Aliases given to text expressions (AS name), so that outer queries know them as text.
        var aliases = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        for (int pass = 0; pass < 2; pass++)
            for (int i = 0; i < t.Count; i++)
            {
                if (i > 0 && (t[i - 1].Kind == K.Op && (ArithOps.Contains(t[i - 1].Text) || t[i - 1].Text == ".") || t[i - 1].IsName)) continue;
                var (prims, ops) = Sequence(t, i);
                if (prims.Count == 0) continue;
                int end = prims[^1].e;
                var groups = Groups(t, prims, ops);
                if (pass == 0)
                {
                    if (end + 1 < t.Count && t[end].Is("AS") && (t[end + 1].Kind is K.Word or K.Ident or K.Str) && ExprKind(t, i, schema, vars, aliases) == 1)
                        aliases.Add(t[end + 1].Text);
                    continue;
                }
                if (groups.Count < 2 || ChainKind(t, groups, schema, vars, aliases) != 1) continue;
                foreach (int o in ops) if (t[o].Text == "+") t[o].Out = "||";
                foreach (var g in groups)
                    if (g.Count > 1) { t[g[0].s].Pre = "(" + t[g[0].s].Pre; t[g[^1].e - 1].Post += ")"; }
            }
    }

    /// <summary>Values written to DATETIME columns go through tsql_datetime (ISO text).</summary>
    static void InsertDates(List<Tok> t, SchemaInfo schema)
    {
        int i = 1;
        if (i < t.Count && t[i].Is("INTO")) i++;
        string table = null;
        while (i < t.Count && !t[i].IsOp("(") && !t[i].Is("VALUES") && !t[i].Is("SELECT"))
        {
            if (t[i].Kind is K.Word or K.Ident) table = t[i].Text;
            i++;
        }
        if (table == null || !schema.Tables.TryGetValue(table, out var cols)) return;
        var names = cols.Select(c => c.Name).ToList();
        if (i < t.Count && t[i].IsOp("("))
        {
            int c = Match(t, i);
            names = SplitTop(t, i + 1, c).Select(r => t[r.s].Text).ToList();
            i = c + 1;
        }
        var dates = names.Select(n => cols.Any(c => c.Name.Equals(n, StringComparison.OrdinalIgnoreCase) && c.Type == "DATETIME")).ToList();
        if (!dates.Contains(true)) return;
        void Wrap(List<(int s, int e)> items)
        {
            for (int k = 0; k < items.Count && k < dates.Count; k++)
                if (dates[k] && items[k].e > items[k].s)
                { t[items[k].s].Pre = "tsql_datetime(" + t[items[k].s].Pre; t[items[k].e - 1].Post += ")"; }
        }
        if (i < t.Count && t[i].Is("VALUES"))
        {
            for (int k = i + 1; k < t.Count; k++)
                if (t[k].IsOp("(") && t[k].Depth == 0) { int c = Match(t, k); Wrap(SplitTop(t, k + 1, c)); k = c; }
        }
        else if (i < t.Count && t[i].Is("SELECT"))
            Wrap(SelectList(t, i));
    }

    /// <summary>Items of the select list of the SELECT at index sel.</summary>
    public static List<(int s, int e)> SelectList(List<Tok> t, int sel)
    {
        int d = t[sel].Depth, i = sel + 1;
        while (i < t.Count && (t[i].Is("DISTINCT") || t[i].Is("ALL"))) i++;
        if (i < t.Count && t[i].Is("TOP")) i = t[i + 1].IsOp("(") ? Match(t, i + 1) + 1 : i + 2;
        int e = i;
        while (e < t.Count && t[e].Depth >= d && !(t[e].Depth == d && (t[e].Kind == K.Word &&
               (t[e].Is("FROM") || t[e].Is("UNION") || t[e].Is("EXCEPT") || t[e].Is("INTERSECT") || t[e].Is("WHERE") || t[e].Is("ORDER") || t[e].Is("GROUP") || t[e].Is("INTO") || t[e].Is("HAVING")))))
            e++;
        return SplitTop(t, i, e);
    }

    /// <summary>Result column names as SQL Server gives them (alias, column name, or "" for an expression); null when unknown.</summary>
    public static List<string> ColumnNames(List<Tok> t)
    {
        int sel = t.FindIndex(x => x.Depth == 0 && x.Is("SELECT"));
        return sel < 0 ? null : ItemNames(t, sel);
    }

    static List<string> ItemNames(List<Tok> t, int sel)
    {
        var names = new List<string>();
        foreach (var (s, e) in SelectList(t, sel))
        {
            int n = e - s;
            if (n == 0) return null;
            if (n >= 2 && t[e - 2].Is("AS")) names.Add(t[e - 1].Text);
            else if (n >= 2 && t[e - 1].IsName && !t[e - 2].IsOp(".") && !(t[e - 2].Kind == K.Op && t[e - 2].Text != ")")) names.Add(t[e - 1].Text);
            else if (t[e - 1].IsOp("*")) return null;
            else if (Enumerable.Range(s, n).All(k => (k - s) % 2 == 0 ? t[k].IsName : t[k].IsOp("."))) names.Add(t[e - 1].Text);
            else names.Add("");
        }
        return names;
    }

    // ---- CREATE TABLE

    static string CreateTable(List<Tok> t, SchemaInfo schema, Vars vars)
    {
        int open = t.FindIndex(x => x.IsOp("("));
        string name = t[open - 1].Text;
        int close = Match(t, open);
        var items = SplitTop(t, open + 1, close);
        var cols = new List<string>();
        var constraints = new List<string>();
        string identity = null;
        string Idents(int s, int e) => string.Join(", ", SplitTop(t, s, e).Select(r => Emit(t, r.s, r.e)));
        foreach (var (s0, e) in items)
        {
            int s = s0;
            if (t[s].Is("CONSTRAINT")) s += 2;
            if (t[s].Is("PRIMARY") || t[s].Is("UNIQUE"))
            {
                int o = t.FindIndex(s, x => x.IsOp("("));
                int c = Match(t, o);
                for (int k = o + 1; k < c; k++) if (t[k].Is("ASC") || t[k].Is("DESC")) t[k].Out = "";
                constraints.Add((t[s].Is("PRIMARY") ? "PRIMARY KEY" : "UNIQUE") + " (" + Idents(o + 1, c) + ")");
                continue;
            }
            // FOREIGN KEY, CHECK and INDEX table items are skipped, and a column's REFERENCES or
            // CHECK ends its definition (below), so these constraints are not enforced, unlike SQL
            // Server.
            if (t[s].Is("FOREIGN") || t[s].Is("CHECK") || t[s].Is("INDEX")) continue;
            string col = Quote(t[s].Text);
            string type = t[s + 1].Text;
            int k2 = s + 2;
            if (k2 < e && t[k2].IsOp("(")) k2 = Match(t, k2) + 1;
            var sb = new StringBuilder(col + " " + SqliteType(type));
            for (int k = k2; k < e; k++)
            {
                var x = t[k];
                // IDENTITY's seed and increment are skipped and the column becomes INTEGER PRIMARY
                // KEY AUTOINCREMENT, so values do not follow a seed other than SQL Server's
                // default the way they would there.
                if (x.Is("IDENTITY")) { identity = t[s].Text; if (k + 1 < e && t[k + 1].IsOp("(")) k = Match(t, k + 1); }
                else if (x.Is("NOT") && k + 1 < e && t[k + 1].Is("NULL")) { sb.Append(" NOT NULL"); k++; }
                else if (x.Is("PRIMARY")) { sb.Append(" PRIMARY KEY"); k++; }
                else if (x.Is("UNIQUE")) sb.Append(" UNIQUE");
                else if (x.Is("CONSTRAINT")) k++;
                else if (x.Is("DEFAULT"))
                {
                    int de = k + 1;
                    de = Primary(t, de) < 0 ? de + 1 : Primary(t, de);
                    var dv = t.GetRange(k + 1, de - k - 1);
                    string txt = dv.Any(y => y.Is("GETDATE")) ? "(datetime('now','localtime'))" : "(" + Translate(dv, schema, vars) + ")";
                    sb.Append(" DEFAULT " + txt);
                    k = de - 1;
                }
                else if (x.Is("REFERENCES") || x.Is("CHECK")) break;
            }
            if (identity == t[s].Text) sb = new StringBuilder(col + " INTEGER PRIMARY KEY AUTOINCREMENT");
            cols.Add(sb.ToString());
        }
        if (identity != null)
            constraints = constraints.Where(c => c != "PRIMARY KEY (" + Quote(identity) + ")").Select(c => c.StartsWith("PRIMARY KEY") ? "UNIQUE" + c.Substring(11) : c).ToList();
        return "CREATE TABLE " + Quote(name) + " (" + string.Join(", ", cols.Concat(constraints)) + ")";
    }
}
