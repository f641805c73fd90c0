// Stand-in for SQL Server: a TDS listener on 127.0.0.1 that checks logins and runs the project's
// T-SQL on SQLite (one file per database).
//
// Usage: dotnet SqlServer.dll --port N --data DIR [--logins FILE] [--schema DIR] [--demo DIR]
//   --port    TCP port on 127.0.0.1 (default 14330)
//   --data    folder of the SQLite files, one <database>.sqlite per database (required)
//   --logins  lines "login<TAB>password", # comments (default stubs/SqlServer/logins.txt)
//   --schema  folder whose *.sql files (in name order) create a new database (default db/)
//   --demo    folder with <database>.sql, run after the schema for that database (default stubs/SqlServer/demo/)
// The defaults are relative to the repository, found as the folder above the program that holds
// CALBETOR.slnx. A database named at login is created on first use. Prints
// "listening on 127.0.0.1:N" when ready.
using System.Net;
using System.Net.Sockets;
using SqlServerStub;

var opt = new Dictionary<string, string>();
for (int i = 0; i + 1 < args.Length; i += 2) opt[args[i].TrimStart('-').ToLowerInvariant()] = args[i + 1];
string repo = AppContext.BaseDirectory;
while (repo != null && !File.Exists(Path.Combine(repo, "CALBETOR.slnx"))) repo = Path.GetDirectoryName(repo.TrimEnd('/', '\\'));
repo ??= Directory.GetCurrentDirectory();
string Setting(string key, string def) => Path.GetFullPath(opt.TryGetValue(key, out var v) ? v : Path.Combine(repo, def));

if (!opt.ContainsKey("data")) { Console.Error.WriteLine("usage: SqlServer --port N --data DIR [--logins FILE] [--schema DIR] [--demo DIR]"); return 2; }
int port = int.Parse(opt.GetValueOrDefault("port", "14330"));
var server = new Server
{
    Data = Setting("data", "data"),
    Schema = Setting("schema", "db"),
    Demo = Setting("demo", Path.Combine("stubs", "SqlServer", "demo")),
    Logins = Server.ReadLogins(Setting("logins", Path.Combine("stubs", "SqlServer", "logins.txt")))
};
Directory.CreateDirectory(server.Data);
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"listening on 127.0.0.1:{port}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => server.Serve(client)) { IsBackground = true }.Start();
}

class Server
{
    public string Data, Schema, Demo;
    public Dictionary<string, string> Logins;
    static readonly object createLock = new();

    public static Dictionary<string, string> ReadLogins(string file)
    {
        var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (var line in File.ReadAllLines(file))
        {
            if (line.TrimStart().StartsWith("#") || !line.Contains('\t')) continue;
            var p = line.Split('\t', 2);
            d[p[0].Trim()] = p[1].TrimEnd('\r');
        }
        return d;
    }

    /// <summary>One client connection: PRELOGIN, LOGIN7, then batches and RPCs until it closes.</summary>
    public void Serve(TcpClient client)
    {
        Session session = null;
        try
        {
            using var net = client.GetStream();
            var tds = new TdsStream(net);
            TdsMessage m;
            while ((m = tds.Read()) != null)
            {
                var w = new TdsWriter();
                switch (m.Type)
                {
                    case TdsStream.Prelogin: w.Prelogin(); break;
                    case TdsStream.Login7:
                        var login = TdsParse.Login(m.Data);
                        string db = login.Database.Length > 0 ? login.Database : "master";
                        if (!Logins.TryGetValue(login.User, out var pw) || pw != login.Password)
                        {
                            w.Error(18456, 14, $"Login failed for user '{login.User}'.");
                            w.Done(TdsWriter.DoneError, 0);
                            tds.Write(TdsStream.Reply, w.ToArray());
                            return;
                        }
                        string file;
                        // A database that does not exist yet is created here from the schema and
                        // demo scripts, where SQL Server would refuse the login with error 4060.
                        try { file = Open(db); }
                        catch (Exception e)
                        {
                            w.Error(4060, 11, $"Cannot open database \"{db}\" requested by the login. {e.Message}");
                            w.Done(TdsWriter.DoneError, 0);
                            tds.Write(TdsStream.Reply, w.ToArray());
                            return;
                        }
                        session = new Session(file);
                        int size = Math.Clamp(login.PacketSize, 512, 32767);
                        w.LoginAck(db, size, login.Extension);
                        w.Done(0, 0);
                        tds.Write(TdsStream.Reply, w.ToArray());
                        tds.PacketSize = size;
                        continue;
                    case TdsStream.Batch:
                    case TdsStream.Rpc:
                        if (session == null) return;
                        if ((m.Status & 0x18) != 0) w.ResetAck();
                        Request(session, m, w);
                        break;
                    case TdsStream.Attention: w.Done(TdsWriter.DoneAttn, 0); break;
                    default: return;
                }
                tds.Write(TdsStream.Reply, w.ToArray());
            }
        }
        catch (Exception e) { Console.Error.WriteLine("connection error: " + e); }
        finally { session?.Close(); client.Close(); }
    }

    static void Request(Session session, TdsMessage m, TdsWriter w)
    {
        var vars = new Vars();
        if (m.Type == TdsStream.Batch)
        {
            bool ok = session.Run(TdsParse.Batch(m.Data), vars, w, false);
            w.Done(ok ? (ushort)0 : TdsWriter.DoneError, 0);
            return;
        }
        var (proc, ps) = TdsParse.Rpc(m.Data);
        bool good;
        // Only sp_executesql is run as an RPC; any other procedure name gets error 2812 here, even
        // one that SQL Server would find and run.
        if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && ps.Count > 0 && ps[0].Value is string sql)
        {
            // The first two parameters, the statement and its parameter declaration list, are
            // skipped, so the declared types are never applied to the values, unlike SQL Server,
            // which converts each value to its declared type.
            foreach (var p in ps.Skip(2)) vars[p.Name] = p.Value;
            good = session.Run(sql, vars, w, true);
        }
        else
        {
            w.Error(2812, 16, $"Could not find stored procedure '{proc}'.");
            good = false;
        }
        w.ReturnStatus(good ? 0 : -6);
        w.Done(good ? (ushort)0 : TdsWriter.DoneError, 0, 0xFE);
    }

    /// <summary>The SQLite file of a database, created from the schema and demo scripts when missing.</summary>
    string Open(string db)
    {
        if (db.Any(c => !(char.IsLetterOrDigit(c) || c is '_' or '-' or ' ' or '.')) || db.StartsWith(".")) throw new ArgumentException("Invalid database name.");
        lock (createLock)
        {
            var existing = Directory.GetFiles(Data, "*.sqlite").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals(db, StringComparison.OrdinalIgnoreCase));
            if (existing != null) return existing;
            string file = Path.Combine(Data, db + ".sqlite"), temp = file + ".new";
            File.Delete(temp);
            var session = new Session(temp);
            try
            {
                var scripts = Directory.Exists(Schema) ? Directory.GetFiles(Schema, "*.sql").OrderBy(f => f, StringComparer.Ordinal).ToList() : new List<string>();
                var demo = Directory.Exists(Demo) ? Directory.GetFiles(Demo, "*.sql").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals(db, StringComparison.OrdinalIgnoreCase)) : null;
                if (demo != null) scripts.Add(demo);
                foreach (var script in scripts)
                    foreach (var batch in TSql.SplitGo(File.ReadAllText(script)))
                        if (!session.Run(batch, new Vars(), new TdsWriter(), false))
                            Console.Error.WriteLine($"while creating database {db}: the batch above in {Path.GetRelativePath(Directory.GetCurrentDirectory(), script)} failed");
            }
            finally { session.Close(); }
            File.Move(temp, file);
            return file;
        }
    }
}
