// Stand-in for SQL Server in the tests: starts stubs/SqlServer (the TDS listener backed by SQLite)
// on a free port with a fresh data folder, and points the Mono registry's ODBC data source
// "FoundationDemo" (DemoDB) at it.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The C# compiler recognises this attribute by its full name, so this internal declaration
    /// lets Init below run when the module loads, even where the framework does not provide the
    /// attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace CALBETOR.Tests
{
    /// <summary>
    /// xUnit creates one SqlServerFixture for all classes marked [Collection("SqlServer")] and
    /// disposes it after the last of them.
    /// </summary>
    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerFixture> { }

    /// <summary>
    /// The port and the registry folder are fixed when the test assembly loads, before any test
    /// can read the registry: Mono reads MONO_REGISTRY_PATH once and caches keys it opened.
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        /// <summary>
        /// Port, RegistryDir and RepoDir are static because Init sets them before any fixture
        /// instance exists.
        /// </summary>
        public static int Port { get; private set; }
        public static string RegistryDir { get; private set; }
        public static string RepoDir { get; private set; }
        /// <summary>
        /// Written as "host,port", the comma form that SQL Server connection strings use for a
        /// port.
        /// </summary>
        public string Server => "127.0.0.1," + Port;
        public string DataDir { get; }
        /// <summary>What the server printed on stderr (errors of statements it could not run).</summary>
        public string Log => log.ToString();

        private readonly Process process;
        /// <summary>
        /// The error handler runs on another thread, so it appends to the log under a lock.
        /// </summary>
        private readonly StringBuilder log = new StringBuilder();

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init()
        {
            // Binding port 0 makes the system choose a free port, and the listener is then stopped
            // to release that port for the server.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // Removes registry folders left by earlier runs whose process has ended. A folder
            // whose suffix is not a number is kept, and a failed delete is ignored.
            foreach (var old in Directory.GetDirectories(Path.GetTempPath(), "calbetor-registry-*"))
                if (int.TryParse(old.Substring(old.LastIndexOf('-') + 1), out int pid) && !Running(pid))
                    try { Directory.Delete(old, true); } catch (Exception) { }
            // The folder is named after the current process id, so concurrent test runs do not
            // share registry data, and the cleanup above can tell a live run's folder from a dead
            // one.
            RegistryDir = Path.Combine(Path.GetTempPath(), "calbetor-registry-" + Process.GetCurrentProcess().Id);
            WriteRegistry(RegistryDir, "FoundationDemo", "DemoDB", "127.0.0.1," + Port);
            // This must be set before any code opens the registry, because Mono reads it only
            // once.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", RegistryDir);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { Directory.Delete(RegistryDir, true); } catch (Exception) { } };
            RepoDir = AppDomain.CurrentDomain.BaseDirectory;
            while (RepoDir != null && !File.Exists(Path.Combine(RepoDir, "CALBETOR.slnx"))) RepoDir = Path.GetDirectoryName(RepoDir.TrimEnd('/', '\\'));
        }

        private static bool Running(int pid)
        {
            // GetProcessById throws when no process has that id, and that case counts as not
            // running.
            try { return !Process.GetProcessById(pid).HasExited; } catch (Exception) { return false; }
        }

        /// <summary>Writes one ODBC data source (Registry.LocalMachine Software\ODBC\ODBC.INI\name) into a Mono registry folder.</summary>
        public static void WriteRegistry(string registryDir, string dsn, string database, string server)
        {
            // Mono keeps key folders in lower case.
            string dir = Path.Combine(registryDir, "LocalMachine", "software", "odbc", "odbc.ini", dsn.ToLowerInvariant());
            // Writes Database and Server as string values, XML-escaped so that characters such as
            // & or < cannot break the file.
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "values.xml"),
                "<values>\n<value name=\"Database\" type=\"string\">" + SecurityElementEscape(database) + "</value>\n" +
                "<value name=\"Server\" type=\"string\">" + SecurityElementEscape(server) + "</value>\n</values>\n");
        }

        private static string SecurityElementEscape(string s) => System.Security.SecurityElement.Escape(s);

        public SqlServerFixture()
        {
            // Uses the most recently written build of Debug or Release, and throws if neither has
            // been built.
            string dll = new[] { "Debug", "Release" }
                .Select(c => Path.Combine(RepoDir, "stubs", "SqlServer", "bin", c, "net10.0", "SqlServer.dll"))
                .Where(File.Exists).OrderByDescending(File.GetLastWriteTimeUtc).FirstOrDefault()
                ?? throw new InvalidOperationException("stubs/SqlServer is not built (dotnet build CALBETOR.slnx)");
            DataDir = Path.Combine(Path.GetTempPath(), "calbetor-sqldata-" + Guid.NewGuid().ToString("N"));
            string dotnet = Environment.GetEnvironmentVariable("DOTNET_HOST_PATH");
            // Falls back to the dotnet found on PATH when the test host gives no usable path.
            if (string.IsNullOrEmpty(dotnet) || !File.Exists(dotnet)) dotnet = "dotnet";
            process = new Process
            {
                StartInfo = new ProcessStartInfo(dotnet, $"\"{dll}\" --port {Port} --data \"{DataDir}\"")
                {
                    UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, CreateNoWindow = true
                }
            };
            var ready = new ManualResetEventSlim();
            // The server is ready once it prints a line starting with "listening on", while
            // everything it writes to stderr is kept for Log.
            process.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("listening on")) ready.Set(); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (log) log.AppendLine(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // On a timeout, the server is stopped and its data folder removed before the exception
            // reports what it wrote to stderr.
            if (!ready.Wait(TimeSpan.FromSeconds(60)))
            {
                Dispose();
                throw new InvalidOperationException("The SQL Server stand-in did not start: " + Log);
            }
        }

        public string ConnectionString(string uid, string pwd, string database = "DemoDB") =>
            $"Server={Server};Initial Catalog={database};Uid={uid};Pwd={pwd}";

        public void Dispose()
        {
            // Each cleanup step ignores its own failure, so a process that has already exited or a
            // folder that is locked does not stop the folder removal.
            try { if (!process.HasExited) process.Kill(); process.WaitForExit(5000); } catch (Exception) { }
            try { Directory.Delete(DataDir, true); } catch (Exception) { }
        }
    }
}
