// Stand-in for the SaaS web API. An HTTP listener on 127.0.0.1 that takes the client's POSTs
// (body "=" + url-encoded JSON of a FormDataClass, or of a SaveEmailClass whose FormDataAsJSON
// holds the form), hands each one to the library's own server-side methods in
// OLIClientTypeClassSAAS (picked by FormDataClass.SaasMethodCall) and answers with their result
// as a JSON string literal, the form the client unwraps.
//
//   mono SaasApi.exe [--port 18080] [--sql-port 14330]
//
// --port: the HTTP port (prefix http://127.0.0.1:N/, any path). --sql-port: the port of the SQL
// Server stand-in; it replaces the port of the "DefaultConnection" string of SaasApi.exe.config
// (the SaaS directory database) in memory, and the directory's rows on 127.0.0.1 are pointed at
// that server. Needs an X display (xvfb-run): FormDataClass creates WinForms ComboBoxes.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Text;
using CALBETOR.Outlook.Library;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SaasApi
{
    public static class Program
    {
        static bool directoryPointed;

        public static int Main(string[] args)
        {
            int port = 18080;
            int sqlPort = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--sql-port") sqlPort = int.Parse(args[i + 1]);
                else { Console.Error.WriteLine("usage: SaasApi.exe [--port N] [--sql-port N]"); return 2; }
            }
            if (args.Length % 2 != 0) { Console.Error.WriteLine("usage: SaasApi.exe [--port N] [--sql-port N]"); return 2; }

            if (sqlPort != 0) SetSqlPort(sqlPort);

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("SaasApi listening on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try { Handle(ctx); }
                catch (Exception e) { Console.Error.WriteLine(e); }
            }
        }

        // Sets the server of "DefaultConnection" in memory, where the library's GetSaasDbList
        // reads it. Mono lets a ConnectionStringSettings loaded from the config file be changed
        // (.NET Framework would refuse: read-only).
        static void SetSqlPort(int sqlPort)
        {
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["DefaultConnection"];
            cs.ConnectionString = new SqlConnectionStringBuilder(cs.ConnectionString) { DataSource = "127.0.0.1," + sqlPort }.ConnectionString;
        }

        // GetSaasDbList connects to each client database at the directory's InstanceName (used as
        // the Server value). The demo databases all live on the SQL Server stand-in, whose port is
        // chosen at run time, so the rows on 127.0.0.1 are set to the DefaultConnection's server.
        static void PointDirectoryAtSqlServer()
        {
            if (directoryPointed) return;
            string conx = ConfigurationManager.ConnectionStrings["DefaultConnection"].ConnectionString;
            string server = new SqlConnectionStringBuilder(conx).DataSource;
            try
            {
                using (var cn = new SqlConnection(conx))
                using (var cmd = new SqlCommand("UPDATE [dbo].[ClientDatabasesSAAS] SET [InstanceName] = @param1, [ComputerName] = @param1 WHERE [InstanceName] LIKE '127.0.0.1%'", cn))
                {
                    cn.Open();
                    cmd.Parameters.AddWithValue("@param1", server);
                    cmd.ExecuteNonQuery();
                }
                directoryPointed = true;
            }
            catch (Exception e) { Console.Error.WriteLine("Could not update ClientDatabasesSAAS: " + e.Message); }
        }

        static void Handle(HttpListenerContext ctx)
        {
            int status = 200;
            string answer;
            if (ctx.Request.HttpMethod != "POST")
            {
                status = 405;
                answer = "POST only";
            }
            else
            {
                string body;
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                if (body.StartsWith("=")) body = body.Substring(1);
                body = UrlDecodeFully(body);
                try { answer = Dispatch(body); }
                catch (ArgumentException e) { status = 400; answer = e.Message; }
                catch (Exception e) { status = 500; answer = e.ToString(); Console.Error.WriteLine(e); }
            }

            // A JSON string literal. Non-ASCII is escaped so the client's text encoding does not
            // matter, and "%" is escaped because the client url-decodes every answer first.
            string literal = JsonConvert.SerializeObject(answer ?? "", new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeNonAscii })
                .Replace("%", "\\u0025");
            byte[] bytes = Encoding.UTF8.GetBytes(literal);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.OutputStream.Close();
        }

        // Url-decodes until nothing is left to decode, as the library's own UrlDecode loop does
        // (the client escapes # and + as %23/%2B before url-encoding, and a long body twice), so
        // the library's DeserializeJSONto* find nothing more to decode. Not HttpUtility.UrlDecode:
        // on Mono it turns raw U+0080..U+00FF (e.g. "é") in already decoded text into U+FFFD.
        static string UrlDecodeFully(string text)
        {
            while (true)
            {
                string decoded = Uri.UnescapeDataString(text.Replace('+', ' '));
                if (decoded.Length == text.Length) return text;
                text = decoded;
            }
        }

        static string Dispatch(string json)
        {
            var saas = new OLIClientTypeClassSAAS();
            JObject request = saas.DeserializeJSONtoObject(json);
            if (request == null) throw new ArgumentException("The body is not a JSON object.");

            SaveEmailClass saveEmail = null;
            FormDataClass formData;
            if (request["FormDataAsJSON"] != null)
            {
                saveEmail = saas.DeserializeJSONtoSaveEmail(json);
                formData = saas.DeserializeJSONtoFD(saveEmail.FormDataAsJSON);
            }
            else formData = saas.DeserializeJSONtoFD(json);
            if (formData == null) throw new ArgumentException("No form data in the request.");

            string method = formData.SaasMethodCall ?? "";
            Console.WriteLine("SaasMethodCall '" + method + "'" + (saveEmail != null ? " (SaveEmailClass)" : ""));
            switch (method)
            {
                case "":
                    if (!string.IsNullOrEmpty(formData.DbName)) return saas.TestSaasConnection(formData);
                    PointDirectoryAtSqlServer();
                    return saas.GetSaasDbList(formData);

                case "getdocsfromdb":
                    // The on-premise list query of the base class, run here on the client database.
                    List<string> p = formData.paramList ?? new List<string>();
                    List<IDStruct> list = new OLIClientTypeClassBASE().GetListFromDatabase(formData,
                        p.Count > 0 ? p[0] : "", p.Count > 1 ? p[1] : "", p.Count > 2 ? p[2] : "");
                    return JsonConvert.SerializeObject(list ?? new List<IDStruct>());

                case "ExistsInSaasDatabase":
                    return saas.ExistsInSaasDatabase(formData);

                case "GetDocsFromDB":
                    return saas.ExecuteSqlCommand_GetDocListFromSaas(formData.ConnectionString, formData.SqlCommandString,
                        formData.paramList ?? new List<string>(), formData.UsernameText ?? "");

                case "Resolve":
                    RequireSaveEmail(saveEmail, method);
                    // Recipients first, then the sender, as the on-premise WriteEmailDataToSaveEmailClass does.
                    saveEmail.recips = saas.ResolveEmailToSaasRecipients(formData, saveEmail);
                    saveEmail.senders = saas.ResolveEmailToSaasSender(formData, saveEmail);
                    saveEmail.FormDataAsJSON = saas.ConvertObjToJSON(formData);
                    return saas.ConvertObjToJSON(saveEmail);

                case "ProcessSaveEmail":
                    RequireSaveEmail(saveEmail, method);
                    return saas.SaveEmailToSaasDatabase(saveEmail, formData);

                case "SaveSaasEmail":
                    RequireSaveEmail(saveEmail, method);
                    return saas.SaveSaasEmail(saveEmail, formData);

                default:
                    throw new ArgumentException("Unknown SaasMethodCall '" + method + "'.");
            }
        }

        static void RequireSaveEmail(SaveEmailClass saveEmail, string method)
        {
            if (saveEmail == null) throw new ArgumentException(method + " needs a SaveEmailClass body.");
        }
    }
}
