// Stand-in for the SaaS web API in the tests: starts stubs/SaasApi (mono SaasApi.exe) on a free port
// against the SQL Server stand-in of the "SqlServer" collection, and points apiUrl at it.
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;

namespace CALBETOR.Tests
{
    public sealed class SaasApiFixture : IDisposable
    {
        public int Port { get; private set; }
        /// <summary>What the API printed: a line per request, and its errors.</summary>
        public string Log { get { lock (log) return log.ToString(); } }
        private Process process;
        private readonly StringBuilder log = new StringBuilder();

        /// <summary>Takes the SqlServerFixture so that the SQL Server stand-in runs first.</summary>
        public SaasApiFixture(SqlServerFixture server)
        {
            string exe = Path.Combine(SqlServerFixture.RepoDir, "stubs", "SaasApi", "bin", "Debug", "net48", "SaasApi.exe");
            if (!File.Exists(exe)) throw new InvalidOperationException("stubs/SaasApi is not built (dotnet build CALBETOR.slnx)");
            // Someone else may take the free port before the API binds it: then another one.
            for (int attempt = 1; !Start(exe); attempt++)
                if (attempt == 3) throw new InvalidOperationException("The SaaS API stand-in did not start: " + Log);
            SetApiUrl("http://127.0.0.1:" + Port + "/api/values");
        }

        private bool Start(string exe)
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var info = new ProcessStartInfo("mono", $"\"{exe}\" --port {Port} --sql-port {SqlServerFixture.Port}")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Path.GetDirectoryName(exe)
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            process = new Process { StartInfo = info };
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (log) log.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (log) log.AppendLine(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // Once it listens it answers a GET with 405.
            for (var sw = Stopwatch.StartNew(); !process.HasExited && sw.Elapsed < TimeSpan.FromSeconds(60); Thread.Sleep(100))
            {
                var request = WebRequest.Create("http://127.0.0.1:" + Port + "/");
                request.Timeout = 2000;
                try { request.GetResponse().Close(); return true; }
                catch (WebException e) when (e.Response != null) { e.Response.Close(); return !process.HasExited; }
                catch (WebException) { }
            }
            Dispose();
            return false;
        }

        /// <summary>
        /// Sets apiUrl in memory, where the library reads it on each request. On Mono, System.Web
        /// (HttpUtility, which the SaaS client calls) replaces ConfigurationManager's configuration
        /// system with its web one the first time it runs, and in a test AppDomain that one does not
        /// read CALBETOR.Tests.dll.config: apiUrl would be gone after the first request. So System.Web
        /// makes that swap now, a client configuration system (this domain's .config) is put back,
        /// and apiUrl is set in the configuration it loaded (AppSettings are built from it on each read).
        /// </summary>
        internal static void SetApiUrl(string url)
        {
            Type.GetType("System.Web.HttpUtility, System.Web, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", true)
                .GetMethod("UrlEncode", new[] { typeof(string) }).Invoke(null, new object[] { "a b" });
            FieldInfo field = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            Type client = typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem");
            if (field == null || client == null) throw new InvalidOperationException("Not Mono's configuration system: cannot set apiUrl");
            object system = Activator.CreateInstance(client, true);
            field.SetValue(null, system);
            var config = (Configuration)client.GetProperty("Configuration", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(system);
            config.AppSettings.Settings["apiUrl"].Value = url;
            if (ConfigurationManager.AppSettings["apiUrl"] != url) throw new InvalidOperationException("apiUrl could not be set");
        }

        public void Dispose()
        {
            try { if (!process.HasExited) process.Kill(); process.WaitForExit(5000); } catch (Exception) { }
        }
    }
}
