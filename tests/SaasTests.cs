// Tests of the SaaS jobs through the library's SaaS client (OLIClientTypeClassSAAS) and the add-in's
// GetDocsClass, against the SaaS API stand-in (SaasApiFixture) and the SQL Server stand-in, or
// against a listener of the test's own for the API's failed replies.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CALBETOR.Outlook.Library;
using Microsoft.Office.Interop.Outlook;
using OutlookAddIn;
using Xunit;

namespace CALBETOR.Tests
{
    /// <summary>
    /// IClassFixture creates one SaasApiFixture for the whole class. Its constructor takes the
    /// collection's SqlServerFixture, so the database server is up before the API starts.
    /// </summary>
    [Collection("SqlServer")]
    public class SaasTests : IClassFixture<SaasApiFixture>
    {
        private readonly SqlServerFixture server;
        private readonly SaasApiFixture api;

        public SaasTests(SqlServerFixture server, SaasApiFixture api) { this.server = server; this.api = api; }

        /// <summary>
        /// The SaaS NEXT button: the database dropdown for the client number through the API, while a
        /// WinForms timer closes the message boxes EM shows; messages gets their texts.
        /// </summary>
        private static FormDataClass Databases(string clientNo, string user, string password, out List<string> messages)
        {
            FormDataClass fd = null;
            // An out parameter cannot be captured in a lambda, so the Tick handler adds to the
            // local alias of the same list.
            var shown = messages = new List<string>();
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        // The shown text is read from the message box form's private msgbox_text
                        // field by reflection. Where that field is missing, the form's caption is
                        // used instead.
                        shown.Add(f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as string ?? f.Text);
                        f.Close();
                    }
                };
                timer.Start();
                // The call runs inside the using, so the timer keeps closing boxes for as long as
                // it lasts.
                fd = new OLIClientTypeClassSAAS().PopulateDatabaseDropdown(
                    new FormDataClass { ClientNoText = clientNo, UsernameText = user, PasswordText = password, isSaas = true }, new ComboBox());
            }
            return fd;
        }

        /// <summary>Logged in to DemoDB through the API: TestConnection gave the connection string.</summary>
        private FormDataClass LoggedIn()
        {
            var fd = Databases("C1001", "JSMITH", "demo123", out var messages);
            // On failure, the message carries the texts of the boxes shown and the API's log.
            Assert.True(messages.Count == 0, string.Join("\n", messages) + api.Log);
            fd.DbName = "DemoDB";
            fd.SaasMethodCall = ""; // as the form does: GetListFromDatabase leaves "getdocsfromdb" in it
            string cnx = new OLIClientTypeClassSAAS().TestConnection(fd);
            // The returned string must equal the DemoDB entry that the dropdown call stored in
            // Connections_Dictionary.
            Assert.True(cnx != null && cnx == fd.Connections_Dictionary["DemoDB"], api.Log);
            return fd;
        }

        /// <summary>
        /// Runs act with apiUrl pointed at a listener of the test's own that answers each request with
        /// answer (an HTML one as a 500 error page), then points apiUrl back at the stand-in.
        /// </summary>
        private void WithApiAnswering(string answer, Action<string> act)
        {
            // Binding port 0 lets the system choose a free port. The listener is stopped right
            // away so that HttpListener can take the port for the URL.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            var http = new HttpListener();
            http.Prefixes.Add(url);
            http.Start();
            // serve is declared first and assigned after, so the lambda can pass itself to
            // BeginGetContext.
            AsyncCallback serve = null;
            serve = ar =>
            {
                try
                {
                    HttpListenerContext c = http.EndGetContext(ar);
                    // The next request is accepted before this one is answered, so a client that
                    // sends several requests is never left waiting.
                    http.BeginGetContext(serve, null);
                    byte[] bytes = Encoding.UTF8.GetBytes(answer);
                    // An answer beginning with "<" is sent as a 500 error page, and any other
                    // answer as 200.
                    c.Response.StatusCode = answer.StartsWith("<") ? 500 : 200;
                    c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    c.Response.Close();
                }
                catch (System.Exception) { } // closed at the end
            };
            http.BeginGetContext(serve, null);
            // The finally points apiUrl back at the fixture's port even when act fails, so later
            // tests reach the real API again.
            try { SaasApiFixture.SetApiUrl(url + "api/values"); act(url); }
            finally { SaasApiFixture.SetApiUrl("http://127.0.0.1:" + api.Port + "/api/values"); http.Close(); }
        }

        private static StandInMailItem Mail(string subject, string body)
        {
            var mail = new StandInMailItem
            {
                Subject = subject, Body = body, Sent = true, SentOn = new DateTime(2024, 3, 1, 9, 0, 0),
                SenderName = "Pat Sender", SenderEmailAddress = "pat.sender@acme-supply.example"
            };
            mail.RecipientList.Items.Add(new StandInRecipient("Robin Recipient", "robin.recipient@demo-construction.example"));
            return mail;
        }

        /// <summary>A SaaS client whose JSON conversion fails (ConvertObjToJSON's null), so that each POST returns null.</summary>
        private class FailingJsonClient : OLIClientTypeClassSAAS
        {
            public override string ConvertObjToJSON(object convertObj) { return null; }
        }

        private List<object[]> Query(string sql, object p0 = null)
        {
            using (var cn = new SqlConnection(server.ConnectionString("DBA", "dbapass")))
            using (var cmd = new SqlCommand(sql, cn))
            {
                if (p0 != null) cmd.Parameters.AddWithValue("@p0", p0);
                cn.Open();
                var dt = new DataTable();
                // The reader is loaded fully into a DataTable before the connection is disposed.
                // Each row comes back as its object array.
                using (var r = cmd.ExecuteReader()) dt.Load(r);
                return dt.Rows.Cast<DataRow>().Select(r => r.ItemArray).ToList();
            }
        }

        [Fact]
        public void Saas_login_lists_DemoDB_tests_it_and_lists_company_1_and_a_wrong_client_or_password_fails()
        {
            var fd = LoggedIn();
            Assert.Equal(new[] { "DemoDB" }, fd.Db_List.Select(d => d.idname));
            Assert.Equal(new[] { "1 DemoDB" }, fd.Db_Dropdown.Items.Cast<string>());
            Assert.Contains("Server=127.0.0.1," + SqlServerFixture.Port + ";Database=DemoDB;Uid=JSMITH_A;", fd.ConnectionString);

            new OLIClientTypeClassSAAS().PopulateCompanyDropdown(fd, fd.Company_Dropdown);
            Assert.Equal(new[] { "1 Demo Construction Co" }, fd.Company_Dropdown.Items.Cast<string>());

            // Two failing cases: a client number that doesn't exist, and a wrong password.
            foreach (var (client, password) in new[] { ("C9999", "demo123"), ("C1001", "wrong") })
            {
                var failed = Databases(client, "JSMITH", password, out var messages);
                Assert.StartsWith("Failed to connect to database.", messages.Single());
                // A failed lookup fills the list with one "No items returned." entry instead of
                // leaving it empty.
                Assert.Equal("No items returned.", failed.Db_List.Single().idname);
            }
        }

        [Fact]
        public void Saas_save_files_the_mail_under_an_RFI_with_its_contacts_and_documents()
        {
            var fd = LoggedIn();
            fd.CompanyDropdownValue = "1";
            fd.JobDropdownValue = "1001";
            fd.DocTypeDropdownValue = "102";
            fd.DocTypeName = "rfi";
            fd.DocListDropdownValue = "RFI102";
            fd.SubListDropdownValue = "";
            // The GUID makes the subject unique, so the LIKE lookup of the description finds
            // exactly this save.
            string subject = "SaaS save " + Guid.NewGuid().ToString("N");
            // The body's "+" and "%20" and the attachments' base64 reach the database as they are.
            string body = "Lobby ceiling drawings (rev 2+3) attached, also at https://files.example/Lobby%20Ceiling.pdf";
            var mail = Mail(subject, body);
            var files = new[] { "hardware.pdf", "photo.png" }.ToDictionary(f => f, f => File.ReadAllBytes(Path.Combine(SqlServerFixture.RepoDir, "stubs", "OutlookHost", "sample", f)));
            foreach (var f in files) mail.AttachmentList.Items.Add(new StandInAttachment(f.Key, f.Value));

            var lib = new OLIClientTypeClassSAAS();
            // The temporary folder is created before the save.
            lib.CreateTempFolder();
            Assert.True(lib.SaveEmailToDatabase(mail, fd, new ProgressBar()).SuccessfulSave, api.Log);

            object[] row = Query("SELECT [row_unique_id], [from_cm_contact_no], [from_person_line_no], [to_cm_contact_no], [to_person_line_no], [description] " +
                "FROM [dbo].[dc_rfi_correspondences] WHERE [dc_rfi_no] = 'RFI102' AND [description] LIKE @p0", "%" + subject + "%").Single();
            Assert.Equal(new[] { 10, 1, 20, 1 }, row.Skip(1).Take(4).Select(Convert.ToInt32));
            // The description ends with the body exactly as sent, after "Message:" and a CRLF.
            Assert.EndsWith("Message:\r\n" + body, (string)row[5]);
            string from = "FROM [dbo].[doc_img_collection] c JOIN [dbo].[doc_img_document] d ON d.[collection_id] = c.[id] JOIN ",
                where = " WHERE c.[foundation_record_type] = 'dc_rfi_correspondences' AND c.[foundation_row_unique_id] = @p0";
            // Files may be stored as bound documents with file parts or as document pages with
            // page file parts. UNION ALL collects both for the correspondence's collection, keyed
            // by file name.
            var docs = Query("SELECT b.[qualified_source_file_name], f.[data] " + from + "[dbo].[doc_img_bound_document] b ON b.[id] = d.[id] " +
                "JOIN [dbo].[doc_img_bound_document_file_part] f ON f.[document_id] = d.[id]" + where + " UNION ALL SELECT p.[qualified_source_file_name], f.[data] " + from +
                "[dbo].[doc_img_document_page] p ON p.[document_id] = d.[id] JOIN [dbo].[doc_img_document_page_file_part] f ON f.[page_id] = p.[id]" + where,
                Convert.ToInt32(row[0])).ToDictionary(r => (string)r[0], r => (byte[])r[1]);
            // The mail itself is saved under its subject, with spaces turned into underscores and
            // "_email.msg" appended, next to both attachments.
            Assert.Equal(new[] { subject.Replace(' ', '_') + "_email.msg", "hardware.pdf", "photo.png" }, docs.Keys.OrderBy(k => k, StringComparer.Ordinal));
            // Each stored attachment must match the sample file byte for byte.
            foreach (var f in files) Assert.Equal(f.Value, docs[f.Key]);
        }

        [Fact]
        public void Saas_error_page_or_reply_without_form_data_keeps_the_log_in_and_shows_the_failure()
        {
            WithApiAnswering("<html><body><h1>500 Internal Server Error</h1></body></html>", url =>
            {
                var fd = Databases("C1001", "JSMITH", "demo123", out var messages);
                Assert.StartsWith("Failed to connect to database.", messages.Single());
                // After the 500 page, the typed client number, user name and password are still in
                // fd.
                Assert.Equal(new[] { "C1001", "JSMITH", "demo123" }, new[] { fd.ClientNoText, fd.UsernameText, fd.PasswordText });
            });
            // This reply is a JSON string holding an empty object, so it has no form data in it.
            WithApiAnswering("\"{}\"", url =>
            {
                var lib = new OLIClientTypeClassSAAS();
                lib.CreateTempFolder();
                var fd = new FormDataClass { ClientNoText = "C1001", UsernameText = "JSMITH", PasswordText = "demo123", isSaas = true };
                var saved = lib.SaveEmailToDatabase(Mail("SaaS reply without form data", "Text."), fd, new ProgressBar());
                Assert.False(saved.SuccessfulSave);
                // The failed result still carries the client number that was typed.
                Assert.Equal("C1001", saved.ClientNoText);
            });
        }

        [Fact]
        public void Saas_null_POST_result_fails_the_connection_test_existence_check_and_save_without_throwing()
        {
            // Every POST fails here, because ConvertObjToJSON returns null.
            var lib = new FailingJsonClient();
            lib.CreateTempFolder();
            var fd = new FormDataClass { ClientNoText = "C1001", UsernameText = "JSMITH", PasswordText = "demo123", DbName = "DemoDB", isSaas = true };
            Assert.Null(lib.TestConnection(fd));
            Assert.False(lib.ExistsInDatabase(fd, "1"));
            Assert.False(lib.SaveEmailToDatabase(Mail("SaaS null reply", "Text."), fd, new ProgressBar()).SuccessfulSave);
        }

        [Fact]
        public void Saas_database_dropdown_without_a_dropdown_given_fills_a_new_one()
        {
            // With a null dropdown passed in, the call fills a new ComboBox and sets it in
            // Db_Dropdown.
            var fd = new OLIClientTypeClassSAAS().PopulateDatabaseDropdown(
                new FormDataClass { ClientNoText = "C1001", UsernameText = "JSMITH", PasswordText = "demo123", isSaas = true }, null);
            Assert.Contains("1 DemoDB", fd.Db_Dropdown.Items.Cast<string>());
        }

        [Fact]
        public void Library_WebClient_without_a_Timeout_set_posts()
        {
            // The client's UploadString returns the reply body unchanged.
            WithApiAnswering("\"true\"", url => Assert.Equal("\"true\"", new CALBETOR.Outlook.Library.WebClient().UploadString(url, "=")));
        }

        [Fact]
        public void Saas_get_docs_returns_the_stored_file_name_and_bytes()
        {
            var fd = LoggedIn();
            var gdc = new GetDocsClass();
            // The query text is completed with the record key '1_1' and its closing characters,
            // and exactly one row must come back.
            DataRow row = gdc.GetDocsFromSAASDatabase(fd.ConnectionString, gdc._sqlStringGetData + "'1_1');", new List<string>(), "").Rows.Cast<DataRow>().Single();
            Assert.Equal("TR101_Shop_Drawings.pdf", row["filename"]);
            var stored = (byte[])Query("SELECT [data] FROM [dbo].[doc_img_bound_document_file_part] WHERE [id] = 1").Single()[0];
            // The stored file part is 620 bytes, and the returned data must equal it byte for
            // byte.
            Assert.Equal(620, stored.Length);
            Assert.Equal(stored, (byte[])row["data"]);
        }
    }
}
