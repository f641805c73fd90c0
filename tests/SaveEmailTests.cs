// SAVE, on-premise: SaveEmailToDatabase through the library's own code against the SQL Server
// stand-in; the rows it writes are read back with System.Data.SqlClient.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALBETOR.Outlook.Library;
using Microsoft.Office.Interop.Outlook;
using Xunit;

namespace CALBETOR.Tests
{
    /// <summary>
    /// Every class in the SqlServer collection shares one SqlServerFixture, so rows from earlier
    /// tests stay in the database. Each test therefore reads the highest row id before saving and
    /// then inspects only the rows above it.
    /// </summary>
    [Collection("SqlServer")]
    public class SaveEmailTests
    {
        /// <summary>
        /// The expected rows treat the first address as a contact (10, person 1) and the second as
        /// another contact (20, person 1). The third address matches no contact.
        /// </summary>
        private const string Pat = "pat.sender@acme-supply.example", Robin = "robin.recipient@demo-construction.example", Nobody = "nobody@unknown.example";
        private readonly SqlServerFixture server;

        public SaveEmailTests(SqlServerFixture server) { this.server = server; }

        /// <summary>
        /// Builds a sent mail with a fixed SentOn and recipients in the order given. The subject is
        /// unique per call, so a saved description can be tied to this mail.
        /// </summary>
        private static StandInMailItem Mail(string from, params string[] to)
        {
            // The "N" format gives 32 hex digits without hyphens, so the subject holds no regex
            // metacharacters and can be used as a pattern prefix in Assert.Matches.
            var mail = new StandInMailItem { SenderName = "Sender", SenderEmailAddress = from, Subject = "Filed " + Guid.NewGuid().ToString("N"),
                Body = "Please see the attached.", Sent = true, SentOn = new DateTime(2024, 3, 4, 10, 30, 0) };
            foreach (var address in to) mail.RecipientList.Items.Add(new StandInRecipient("Someone", address));
            return mail;
        }

        /// <summary>A mail being written, not yet stored by Outlook, so it has no EntryID.</summary>
        private class Draft : StandInMailItem, MailItem { string MailItem.EntryID => ""; }

        /// <summary>
        /// Fills the destination form data the way the form would, then runs the library's save.
        /// Compose is true only for a Draft. RespondByDateCheck is true only when a date is passed,
        /// and that date is written with ToShortDateString in the current culture.
        /// </summary>
        private static FormDataClass Save(StandInMailItem mail, string job, string type, string name, string record, string sub = null, DateTime? respondBy = null)
        {
            var fd = DocumentTypeTests.Destination(job);
            fd.Compose = mail is Draft;
            fd.DocTypeDropdownValue = type;
            fd.DocTypeName = name;
            fd.DocListDropdownValue = record;
            fd.SubListDropdownValue = sub;
            fd.RespondByDateCheck = respondBy != null;
            fd.RespondByDate = respondBy?.ToShortDateString();
            var lib = new OLIClientTypeClassPREM();
            lib.CreateTempFolder();
            // The using block disposes the progress bar after SaveEmailToDatabase returns its form
            // data.
            using (var bar = new ProgressBar())
                return lib.SaveEmailToDatabase(mail, fd, bar);
        }

        /// <summary>
        /// Opens a new connection as DBA for each query and reads every row into a name-to-value
        /// dictionary, with DBNull turned into null. The whole result is read before the connection
        /// closes.
        /// </summary>
        private List<Dictionary<string, object>> Rows(string sql)
        {
            using (var cnx = new SqlConnection(server.ConnectionString("DBA", "dbapass")))
            using (var cmd = new SqlCommand(sql, cnx))
            {
                cnx.Open();
                var rows = new List<Dictionary<string, object>>();
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                        rows.Add(Enumerable.Range(0, r.FieldCount).ToDictionary(r.GetName, i => r.IsDBNull(i) ? null : r.GetValue(i)));
                return rows;
            }
        }

        /// <summary>
        /// COALESCE returns 0 when no row matches. For example, a job and RFI with no
        /// correspondence yet give 0, so the saved row's line_no is expected to be 1.
        /// </summary>
        private int Max(string table, string column = "row_unique_id", string where = "1 = 1") =>
            Convert.ToInt32(Rows($"SELECT COALESCE(MAX([{column}]), 0) AS m FROM [dbo].[{table}] WHERE {where}")[0]["m"]);

        /// <summary>The one row saved in table after row id `after`, and the id of the doc_img_collection pointing at it.</summary>
        private (Dictionary<string, object> row, object collection) Saved(string table, int after)
        {
            // Single fails the test unless the save added exactly one row above the measured id,
            // so both a missing row and a duplicate row are caught.
            var row = Rows($"SELECT * FROM [dbo].[{table}] WHERE [row_unique_id] > {after}").Single();
            // The collection is found by the table name and the new row's id, and Single also
            // requires exactly one collection.
            return (row, Rows($"SELECT [id] FROM [dbo].[doc_img_collection] WHERE [foundation_record_type] = '{table}' AND [foundation_row_unique_id] = {row["row_unique_id"]}").Single()["id"]);
        }

        /// <summary>The columns' values joined with '|' (NULL as "").</summary>
        private static string Cols(Dictionary<string, object> row, string columns) =>
            string.Join("|", columns.Split('|').Select(c => Convert.ToString(row[c], System.Globalization.CultureInfo.InvariantCulture)));

        [Fact]
        public void Saving_a_mail_with_a_pdf_and_a_png_files_the_row_and_its_documents()
        {
            string sample = Path.Combine(SqlServerFixture.RepoDir, "stubs", "OutlookHost", "sample");
            byte[] pdf = File.ReadAllBytes(Path.Combine(sample, "hardware.pdf")), png = File.ReadAllBytes(Path.Combine(sample, "photo.png"));
            var mail = Mail(Pat, Robin);
            mail.AttachmentList.Items.Add(new StandInAttachment("hardware.pdf", pdf));
            mail.AttachmentList.Items.Add(new StandInAttachment("photo.png", png));
            // The line number is measured with the same job and RFI filter the save uses, so the
            // new row's line_no must be one higher.
            int after = Max("dc_rfi_correspondences"), line = Max("dc_rfi_correspondences", "line_no", "[job_no] = '1001' AND [dc_rfi_no] = 'RFI101'");

            Assert.True(Save(mail, "1001", "102", "rfi", "RFI101", null, new DateTime(2024, 3, 11)).SuccessfulSave);

            var (row, collection) = Saved("dc_rfi_correspondences", after);
            Assert.Equal($"1|1001|RFI101|{line + 1}|10|1|20|1", Cols(row, "company_no|job_no|dc_rfi_no|line_no|from_cm_contact_no|from_person_line_no|to_cm_contact_no|to_person_line_no"));
            Assert.Equal(new DateTime(2024, 3, 11), Convert.ToDateTime(row["respond_by_date"]));
            Assert.Equal(mail.SentOn, Convert.ToDateTime(row["corr_date"]));
            // The description must start with the subject and end with the body. The (.|\s)* part
            // allows any text between them, including line breaks.
            Assert.Matches("^" + mail.Subject + "(.|\\s)*Please see the attached.$", (string)row["description"]);
            Assert.Contains(Robin, (string)row["original_recipient_list"]);

            var docs = Rows($"SELECT [id], [caption], [document_position] FROM [dbo].[doc_img_document] WHERE [collection_id] = {collection} ORDER BY [document_position]");
            // The original message is document 0, followed by the attachments in the order they
            // were added.
            Assert.Equal(new[] { "Original E-mail Message|0", "hardware.pdf|1", "photo.png|2" }, docs.Select(d => Cols(d, "caption|document_position")));
            byte[] Part(string table, string key, object id) => (byte[])Rows($"SELECT [data] FROM [dbo].[{table}] WHERE [{key}] = {id}").Single()["data"];
            // The PNG is stored as a page under its document. The PDF is stored as a bound
            // document whose id equals its doc_img_document id, as the next query shows.
            var page = Rows($"SELECT [id], [qualified_source_file_name] AS n FROM [dbo].[doc_img_document_page] WHERE [document_id] = {docs[2]["id"]}").Single();
            Assert.Equal("photo.png|hardware.pdf", page["n"] + "|" + Rows($"SELECT [qualified_source_file_name] AS n FROM [dbo].[doc_img_bound_document] WHERE [id] = {docs[1]["id"]}").Single()["n"]);
            // The stored original message is the UTF-8 encoding of the mail's ToText output.
            Assert.Equal(System.Text.Encoding.UTF8.GetBytes(mail.ToText()), Part("doc_img_bound_document_file_part", "document_id", docs[0]["id"]));
            Assert.Equal(pdf, Part("doc_img_bound_document_file_part", "document_id", docs[1]["id"]));
            Assert.Equal(png, Part("doc_img_document_page_file_part", "page_id", page["id"]));
            // The two bound documents and the image page each need a thumbnail, and each thumbnail
            // is checked for the two-byte JPEG start marker.
            foreach (var thumb in new[] { Part("doc_img_bound_document_thumb_part", "document_id", docs[0]["id"]),
                Part("doc_img_bound_document_thumb_part", "document_id", docs[1]["id"]), Part("doc_img_document_page_thumb_part", "page_id", page["id"]) })
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, thumb.Take(2));   // a JPEG thumbnail
        }

        [Fact]
        public void An_image_that_cannot_be_read_leaves_out_only_itself()
        {
            var mail = Mail(Pat, Robin);
            // These four bytes are not a readable image. The save must still succeed and keep the
            // PDF, leaving out only this attachment.
            mail.AttachmentList.Items.Add(new StandInAttachment("photo.png", new byte[] { 1, 2, 3, 4 }));
            mail.AttachmentList.Items.Add(new StandInAttachment("hardware.pdf", File.ReadAllBytes(Path.Combine(SqlServerFixture.RepoDir, "stubs", "OutlookHost", "sample", "hardware.pdf"))));
            int after = Max("dc_rfi_correspondences");

            Assert.True(Save(mail, "1001", "102", "rfi", "RFI101").SuccessfulSave);

            var collection = Saved("dc_rfi_correspondences", after).collection;
            Assert.Equal(new[] { "Original E-mail Message", "hardware.pdf" },
                Rows($"SELECT [caption] FROM [dbo].[doc_img_document] WHERE [collection_id] = {collection} ORDER BY [document_position]").Select(d => (string)d["caption"]));
        }

        [Fact]
        public void A_mail_being_written_is_saved()
        {
            // A Draft is not marked as sent and has no SentOn, so Save sets Compose for it.
            var draft = new Draft { SenderEmailAddress = Pat, Subject = "Draft " + Guid.NewGuid().ToString("N"), Body = "Draft body." };
            draft.RecipientList.Items.Add(new StandInRecipient("Robin", Robin));
            int after = Max("dc_rfi_correspondences");

            Assert.True(Save(draft, "1001", "102", "rfi", "RFI101").SuccessfulSave);
            // The text before the first carriage return in the description must be the draft's
            // subject.
            Assert.Equal(draft.Subject, ((string)Saved("dc_rfi_correspondences", after).row["description"]).Split('\r')[0]);
        }

        [Fact]
        public void An_unknown_document_type_saves_nothing()
        {
            // Row counts of the correspondence table and every document table, joined into one
            // string, so a row added to any of them changes the result.
            string Counts() => string.Join(" ", new[] { "dc_rfi_correspondences", "doc_img_collection", "doc_img_document", "doc_img_bound_document",
                "doc_img_bound_document_file_part", "doc_img_bound_document_thumb_part" }.Select(t => t + "=" + Rows($"SELECT COUNT(*) AS n FROM [dbo].[{t}]")[0]["n"]));
            string before = Counts();

            // The type code and record are valid, and only the document type name matches no
            // table.
            var fd = Save(Mail(Pat, Robin), "1001", "102", "nonsense", "RFI101");

            Assert.Equal(before, Counts());
            Assert.False(fd.SuccessfulSave);
        }

        /// <summary>A mail from Pat to Robin without attachments, filed under each type whose key columns differ.</summary>
        [Theory]
        [InlineData("000", "general_correspondence", "1002", null, null, "dc_job_correspondences", "job_no", "1002")]
        [InlineData("101", "rfp", "1001", "RFP101", "2", "dc_rfp_activity_correspondences", "job_no|dc_rfp_no|act_line_no", "1001|RFP101|2")]
        [InlineData("103", "submittal", "1001", "SUB101", "0", "dc_submittal_correspondences", "job_no|dc_submittal_no|revision_no|submittal_package_no", "1001|SUB101|0|               1")]
        [InlineData("108", "job_chg", "1001", "CO1-2", null, "job_chg_correspondences", "job_no|change_order_no|change_order_seq", "1001|CO1|2")]
        [InlineData("200", "misc_doc", "1001", "DL101", null, "dc_misc_doc_correspondences", "job_no|misc_doc_type_no|dc_misc_doc_no", "1001|200|DL101")]
        [InlineData("109", "meeting_minutes", "1001", "2", "3", "dc_meeting_minutes_correspondences", "job_no|meeting_type_no|dc_meeting_minutes_no", "1001|2|3")]
        [InlineData("PO", "purchase_order", "1001", "PO-1001-01", null, "po_sub_correspondences", "po_sub_no", "PO-1001-01")]
        public void Each_document_type_files_under_its_table_and_key_columns(string type, string name, string job, string record, string sub, string table, string keys, string values)
        {
            // The key filter pairs each column with its value. For example,
            // "job_no|dc_rfp_no|act_line_no" with "1001|RFP101|2" gives [job_no] = '1001' AND
            // [dc_rfp_no] = 'RFP101' AND [act_line_no] = '2'. In the data, a change order record
            // "CO1-2" is expected split into number and sequence, and the submittal package number
            // keeps its left padding.
            int after = Max(table), line = Max(table, "line_no", string.Join(" AND ", keys.Split('|').Zip(values.Split('|'), (k, v) => $"[{k}] = '{v}'")));

            Assert.True(Save(Mail(Pat, Robin), job, type, name, record, sub).SuccessfulSave);

            var (row, _) = Saved(table, after);
            Assert.Equal(values, Cols(row, keys));
            // No respond-by date is passed, so respond_by_date must be NULL, which Cols shows as
            // an empty field.
            Assert.Equal($"1|{line + 1}||10|20", Cols(row, "company_no|line_no|respond_by_date|from_cm_contact_no|to_cm_contact_no"));
        }

        [Fact]
        public void A_saved_mail_dates_its_type_among_the_job_s_PM_documents()
        {
            // The view below is queried with the unpadded job number, so the row saved from the
            // padded input must be one that query finds.
            var fd = Save(Mail(Pat, Robin), "   1011", "102", "rfi", "RFI1101");   // the job number as the job list gives it
            Assert.True(fd.SuccessfulSave);

            // The view reads from the connection string the save reported in its form data.
            var view = new OutlookAddIn.PM_Docs_Job { CnxStr = fd.ConnectionString };
            var rfi = view.AddParamsAndGetDocs(new List<string> { "1", "Jobs", "1011", "PM Docs" }, "JSMITH").Rows.Cast<System.Data.DataRow>().Single(r => (string)r["Source"] == "RFI");
            // The RFI source's Last Updated date is compared with today's date, not with the
            // mail's SentOn.
            Assert.Equal(DateTime.Today, Convert.ToDateTime(rfi["Last Updated"]));
        }

        /// <summary>The first recipient matching a contact is the one linked (here the second one).</summary>
        [Theory]
        [InlineData(Nobody, Nobody, "|||")]
        [InlineData(Pat, Nobody, "10|1||")]
        [InlineData(Nobody, Robin, "||20|1")]
        public void Sender_and_recipient_contacts_are_filled_only_when_their_address_is_known(string from, string to, string contacts)
        {
            int after = Max("dc_rfi_correspondences");

            // The unknown address comes first, so a linked recipient contact shows that the save
            // looked past the first recipient.
            Assert.True(Save(Mail(from, "first@unknown.example", to), "1001", "102", "rfi", "RFI102").SuccessfulSave);

            Assert.Equal(contacts, Cols(Saved("dc_rfi_correspondences", after).row, "from_cm_contact_no|from_person_line_no|to_cm_contact_no|to_person_line_no"));
        }
    }
}
