// Stand-in for SQL Server: runs a T-SQL batch (parsed by TSql) on one SQLite connection and
// writes the results as TDS tokens.
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStub;

class Session
{
    readonly SqliteConnection db;
    SchemaInfo schema;
    string lastSql = "";

    public Session(string file)
    {
        db = new SqliteConnection($"Data Source={file};Pooling=False;Default Timeout=30");
        db.Open();
        AddFunctions(db);
    }

    public void Close() => db.Dispose();

    static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd'T'HH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyyMMdd" };

    static DateTime? ParseDate(object v)
    {
        if (v is not string s) return null;
        s = s.Trim();
        if (DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)) return d;
        foreach (var c in new[] { CultureInfo.InvariantCulture, CultureInfo.GetCultureInfo("en-US"), CultureInfo.CurrentCulture })
            if (DateTime.TryParse(s, c, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
        return null;
    }

    static string DateTimeText(DateTime d) => d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

    /// <summary>The T-SQL functions that SQLite lacks: dates as ISO text, CONVERT to varbinary, GETDATE.</summary>
    static void AddFunctions(SqliteConnection c)
    {
        c.CreateFunction("tsql_date", (object v) => v is null or DBNull ? null : ParseDate(v) is DateTime d ? d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : v);
        c.CreateFunction("tsql_datetime", (object v) => v is null or DBNull ? null : ParseDate(v) is DateTime d ? DateTimeText(d) : v);
        c.CreateFunction("tsql_varbinary", (object v) => v switch
        {
            null or DBNull => null,
            byte[] b => b,
            string s => Encoding.Unicode.GetBytes(s),
            _ => Encoding.Unicode.GetBytes(System.Convert.ToString(v, CultureInfo.InvariantCulture))
        });
        // GETDATE gives the local time as text, not a datetime value as SQL Server does.
        c.CreateFunction("tsql_getdate", () => DateTimeText(DateTime.Now), isDeterministic: false);
    }

    SchemaInfo Schema()
    {
        if (schema != null) return schema;
        var s = new SchemaInfo();
        var names = new List<string>();
        using (var cmd = db.CreateCommand())
        {
            cmd.CommandText = "SELECT name FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite_%'";
            using var r = cmd.ExecuteReader();
            while (r.Read()) names.Add(r.GetString(0));
        }
        foreach (var n in names)
        {
            var cols = new List<(string, string)>();
            using var cmd = db.CreateCommand();
            cmd.CommandText = $"SELECT name, type FROM pragma_table_info({TSql.Quote(n).Replace('"', '\'')})";
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                string type = r.GetString(1).ToUpperInvariant();
                if (type.StartsWith("TEXT") || type.Contains("CHAR")) type = "TEXT";
                int kind = type == "TEXT" ? 1 : type is "INTEGER" or "REAL" ? -1 : 0;
                string col = r.GetString(0);
                if (kind != 0) s.Kinds[col] = s.Kinds.TryGetValue(col, out int k) && k != kind ? 0 : kind;
                cols.Add((col, type));
            }
            s.Tables[n] = cols;
        }
        return schema = s;
    }

    /// <summary>Runs one batch; returns false when it ended with an error.</summary>
    public bool Run(string sql, Vars vars, TdsWriter w, bool rpc)
    {
        try
        {
            foreach (var s in TSql.Parse(sql)) Exec(s, vars, w, rpc);
            return true;
        }
        catch (TSqlException e) { Fail(w, e.Number, e.Message, sql); }
        catch (SqliteException e) { Fail(w, SqliteError(e, out string msg), msg, sql); }
        catch (Exception e) when (e is not IOException)
        {
            Console.Error.WriteLine(e);
            Fail(w, 102, $"The SQL Server stand-in could not run this statement ({e.GetType().Name}: {e.Message}).", sql);
        }
        return false;
    }

    void Fail(TdsWriter w, int number, string message, string sql)
    {
        static string Cut(string s) => s.Length > 600 ? s.Substring(0, 600) + " ..." : s;
        Console.Error.WriteLine($"error {number}: {Cut(message)}\n  in: {Cut(sql.Trim())}\n  as: {Cut(lastSql)}");
        // Every error goes out with severity 16 whatever its number, while SQL Server's severity
        // depends on the error.
        w.Error(number, 16, message);
    }

    static int SqliteError(SqliteException e, out string msg)
    {
        string m = e.Message;
        int at = m.IndexOf("no such table: ");
        if (at >= 0) { msg = $"Invalid object name '{m.Substring(at + 15).Trim().TrimEnd('.', '\'')}'."; return 208; }
        at = m.IndexOf("no such column: ");
        if (at >= 0) { msg = $"Invalid column name '{m.Substring(at + 16).Trim().TrimEnd('.', '\'')}'."; return 207; }
        msg = m;
        // Every SQLite constraint failure is reported as 2627, SQL Server's number for a duplicate
        // key, even where SQL Server would give another number, such as 547 for a foreign key or
        // check conflict or 515 for a NULL in a NOT NULL column.
        return m.Contains("constraint failed") ? 2627 : 50000;
    }

    void Exec(Stmt s, Vars vars, TdsWriter w, bool rpc)
    {
        switch (s)
        {
            case BlockStmt b: foreach (var x in b.Body) Exec(x, vars, w, rpc); break;
            case IfStmt f:
                var cond = TSql.Tokenize("SELECT CASE WHEN").Concat(f.Cond).Concat(TSql.Tokenize("THEN 1 ELSE 0 END")).ToList();
                if (Equals(Scalar(cond, vars), 1L)) Exec(f.Then, vars, w, rpc);
                else if (f.Else != null) Exec(f.Else, vars, w, rpc);
                break;
            case DeclareStmt d:
                foreach (var (name, type, init) in d.Vars)
                {
                    vars[name] = null;
                    if (type.Count > 0 && TSql.SqliteType(type[0].Text).StartsWith("TEXT")) vars.TextDeclared.Add(name);
                    if (init != null) vars[name] = Scalar(TSql.Tokenize("SELECT").Concat(init).ToList(), vars);
                }
                break;
            case SetStmt st:
                if (!vars.ContainsKey(st.Var)) throw new TSqlException(137, $"Must declare the scalar variable \"{st.Var}\".");
                vars[st.Var] = Scalar(TSql.Tokenize("SELECT").Concat(st.Expr).ToList(), vars);
                break;
            case SqlStmt q: Query(q.Toks, vars, w, rpc); break;
        }
    }

    SqliteCommand Command(List<Tok> toks, Vars vars)
    {
        var cmd = db.CreateCommand();
        lastSql = "";
        cmd.CommandText = lastSql = TSql.Translate(toks, Schema(), vars);
        foreach (var t in toks)
            if (t.Kind == K.Param && t.Out != null && t.Out.StartsWith("@") && !cmd.Parameters.Contains(t.Out))
                cmd.Parameters.AddWithValue(t.Out, vars[t.Text] ?? DBNull.Value);
        return cmd;
    }

    object Scalar(List<Tok> toks, Vars vars)
    {
        using var cmd = Command(toks, vars);
        var v = cmd.ExecuteScalar();
        return v is DBNull ? null : v;
    }

    void Query(List<Tok> toks, Vars vars, TdsWriter w, bool rpc)
    {
        byte done = rpc ? (byte)0xFF : (byte)0xFD;
        string head = toks[0].U;
        using var cmd = Command(toks, vars);
        if (head is "CREATE" or "DROP" or "ALTER") schema = null;
        using var r = cmd.ExecuteReader();
        if (r.FieldCount == 0)
        {
            bool count = head is "INSERT" or "UPDATE" or "DELETE";
            w.Done((ushort)(TdsWriter.DoneMore | (count ? TdsWriter.DoneCount : 0)), Math.Max(0, r.RecordsAffected), done);
            return;
        }
        var decl = Enumerable.Range(0, r.FieldCount).Select(i => r.GetDataTypeName(i).ToUpperInvariant()).ToArray();
        var rows = new List<object[]>();
        while (r.Read())
        {
            var row = new object[r.FieldCount];
            for (int i = 0; i < row.Length; i++) { var v = r.GetValue(i); row[i] = v is DBNull ? null : v; }
            rows.Add(row);
        }
        var names = TSql.ColumnNames(toks);
        if (names == null || names.Count != r.FieldCount) names = Enumerable.Range(0, r.FieldCount).Select(r.GetName).ToList();
        var cols = new List<(string, ColType)>();
        for (int i = 0; i < r.FieldCount; i++)
        {
            var type = TypeOf(rows, i, decl[i]);
            cols.Add((names[i], type));
            foreach (var row in rows) row[i] = Convert(row[i], type);
        }
        w.ColMetadata(cols);
        foreach (var row in rows) w.Row(cols, row);
        w.Done(TdsWriter.DoneMore | TdsWriter.DoneCount, rows.Count, done);
    }

    /// <summary>Column type from the values (SQLite is dynamically typed); the declared type when all are NULL.</summary>
    static ColType TypeOf(List<object[]> rows, int i, string decl)
    {
        bool str = false, lng = false, dbl = false, blob = false, big = false, longStr = false;
        foreach (var row in rows)
            switch (row[i])
            {
                case long l: lng = true; big |= l > int.MaxValue || l < int.MinValue; break;
                case double: dbl = true; break;
                case string s: str = true; longStr |= s.Length > 4000; break;
                case byte[]: blob = true; break;
            }
        // Only varbinary(max), nvarchar, nvarchar(max), float, bigint and int columns are sent, so
        // a date or datetime column reaches the client as nvarchar text, unlike SQL Server, which
        // sends the column's own type.
        if (blob) return ColType.VarBinaryMax;
        if (str) return longStr ? ColType.NVarCharMax : ColType.NVarChar;
        if (dbl) return ColType.Float;
        if (lng) return big ? ColType.BigInt : ColType.Int;
        return decl.StartsWith("INT") ? ColType.Int : decl == "REAL" ? ColType.Float : ColType.NVarChar;
    }

    static object Convert(object v, ColType type) => v == null ? null : type switch
    {
        ColType.Int or ColType.BigInt => v,
        ColType.Float => System.Convert.ToDouble(v, CultureInfo.InvariantCulture),
        ColType.VarBinaryMax => v as byte[] ?? Encoding.Unicode.GetBytes(System.Convert.ToString(v, CultureInfo.InvariantCulture)),
        _ => v is double d ? d.ToString("R", CultureInfo.InvariantCulture) : System.Convert.ToString(v, CultureInfo.InvariantCulture)
    };
}
