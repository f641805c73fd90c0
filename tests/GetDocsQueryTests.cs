// GET DOCS queries through the add-in's own views against the SQL Server stand-in, with a second
// company (2) whose job, PO and customer numbers overlap company 1's, and two users of its own.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using OutlookAddIn;
using Xunit;

namespace CALBETOR.Tests
{
    /// <summary>
    /// The test runs in the "SqlServer" collection, so it gets the shared SqlServerFixture and
    /// never runs beside the other database tests that seed the same tables.
    /// </summary>
    [Collection("SqlServer")]
    public class GetDocsQueryTests : IDisposable
    {
        /// <summary>TWOCO: company 1 full access without project-manager security, company 2 neither
        /// (manager PM7 only). PM7USER: company 2 only, manager PM7, rights for change orders (624),
        /// job center (742), dispatches (686) and jobs (134).</summary>
        private const string TwoCo = "GDT_TWOCO", Pm7 = "GDT_PM7USER";
        private readonly SqlServerFixture server;

        /// <summary>
        /// xUnit creates an instance for each test, so this seed runs before every test and Dispose
        /// removes it afterwards. Every seeded row_unique_id must stay above 9800, and every user
        /// must keep its GDT_ name, or Dispose will not find the row.
        /// </summary>
        public GetDocsQueryTests(SqlServerFixture server)
        {
            this.server = server;
            // Company 2 gets jobs 1001 and 1002, whose numbers match company 1's. Job 1001
            // (manager PM8) has change order CO91 and dispatch D901, and job 2901 (manager PM7)
            // has change order CO92 and both PO headers. The appended Doc batches store one
            // document on each change order, on the dispatch, on the job-less invoice AR-9901 and
            // on PO header 9801.
            Run(@"INSERT INTO [dbo].[users] ([user_no], [company_no], [system_administrator]) VALUES ('GDT_TWOCO', 1, 'N'), ('GDT_PM7USER', 2, 'N');
INSERT INTO [dbo].[company_user] ([company_no], [user_no], [project_manager_security], [secured], [payroll_access]) VALUES (1, 'GDT_TWOCO', 'N', 'Y', 'N');
INSERT INTO [dbo].[company_user] ([company_no], [user_no], [project_manager_security], [secured], [payroll_access]) VALUES (2, 'GDT_TWOCO', 'Y', 'N', 'N'), (2, 'GDT_PM7USER', 'Y', 'N', 'N');
INSERT INTO [dbo].[company_user_proj_mgr] ([company_no], [user_no], [project_manager_no]) VALUES (2, 'GDT_TWOCO', 'PM7'), (2, 'GDT_PM7USER', 'PM7');
INSERT INTO [dbo].[company_user_security] ([company_no], [user_no], [secured_item_id], [enable_flag]) VALUES (2, 'GDT_PM7USER', 624, 2), (2, 'GDT_PM7USER', 742, 2), (2, 'GDT_PM7USER', 686, 2), (2, 'GDT_PM7USER', 134, 2);
INSERT INTO [dbo].[jobs] ([row_unique_id], [company_no], [job_no], [description], [project_manager_no], [job_status]) VALUES (9801, 2, '1001', 'Second 1001', 'PM8', 'A'), (9802, 2, '2901', 'Second 2901', 'PM7', 'A'), (9803, 2, '1002', 'Second 1002', 'PM8', 'A');
INSERT INTO [dbo].[job_chg] ([row_unique_id], [company_no], [job_no], [change_order_no], [change_order_seq]) VALUES (9801, 2, '1001', 'CO91', 1), (9802, 2, '2901', 'CO92', 1);
INSERT INTO [dbo].[customers] ([row_unique_id], [company_no], [customer_no], [name]) VALUES (9801, 2, 'C100', 'Second Customer');
INSERT INTO [dbo].[sd_sites] ([row_unique_id], [company_no], [site_number], [name], [customer_number]) VALUES (9801, 2, 'S901', 'Second Site', 'C100');
INSERT INTO [dbo].[sd_dispatch] ([row_unique_id], [company_no], [dispatch_number], [site_number], [customer_number], [job_number]) VALUES (9801, 2, 'D901', 'S901', 'C100', '1001');
INSERT INTO [dbo].[ar_invoice] ([row_unique_id], [company_no], [customer_no], [invoice_no], [job_no]) VALUES (9801, 2, 'C100', 'AR-9901', NULL);
INSERT INTO [dbo].[PO_Sub_H] ([row_unique_id], [Company_No], [PO_Sub_No], [type], [Record_Status], [Job_No], [vendor_no]) VALUES (9801, 2, 'PO-1001-02', 'P', 'A', '2901', 'V100'), (9802, 2, 'PO-1001-01', 'P', 'A', '2901', 'V300');"
                + Doc("change_order", 9801) + Doc("change_order", 9802) + Doc("sd_disptach", 9801) + Doc("ar_invoice", 9801) + Doc("ps_general", 9801));
        }

        /// <summary>A stored PDF (GDT-type-row.pdf) in a new collection of the record.</summary>
        private static string Doc(string type, int row) => $@"
INSERT INTO [dbo].[doc_img_collection] ([foundation_record_type], [foundation_row_unique_id]) VALUES ('{type}', {row});
INSERT INTO [dbo].[doc_img_document] ([collection_id], [caption], [date_created], [document_position]) SELECT MAX([id]), 'GDT', '2024-05-01', 0 FROM [dbo].[doc_img_collection];
INSERT INTO [dbo].[doc_img_bound_document] ([id], [qualified_source_file_name], [file_size]) SELECT MAX([id]), 'GDT-{type}-{row}.pdf', 2048 FROM [dbo].[doc_img_document];
INSERT INTO [dbo].[doc_img_bound_document_file_part] ([document_id]) SELECT MAX([id]) FROM [dbo].[doc_img_bound_document];";

        /// <summary>
        /// The deletes run in order of dependence. File parts and documents are found through the
        /// bound documents' GDT- file names, so they must go before the bound documents. This
        /// relies on Doc giving each bound document the id of its document. Collections are matched
        /// by row id 9801 or 9802 whatever their record type.
        /// </summary>
        public void Dispose() => Run(@"
DELETE FROM [dbo].[doc_img_bound_document_file_part] WHERE [document_id] IN (SELECT [id] FROM [dbo].[doc_img_bound_document] WHERE [qualified_source_file_name] LIKE 'GDT-%');
DELETE FROM [dbo].[doc_img_document] WHERE [id] IN (SELECT [id] FROM [dbo].[doc_img_bound_document] WHERE [qualified_source_file_name] LIKE 'GDT-%');
DELETE FROM [dbo].[doc_img_bound_document] WHERE [qualified_source_file_name] LIKE 'GDT-%';
DELETE FROM [dbo].[doc_img_collection] WHERE [foundation_row_unique_id] = 9801 OR [foundation_row_unique_id] = 9802;
DELETE FROM [dbo].[users] WHERE [user_no] IN ('GDT_TWOCO', 'GDT_PM7USER');
DELETE FROM [dbo].[company_user] WHERE [user_no] IN ('GDT_TWOCO', 'GDT_PM7USER');
DELETE FROM [dbo].[company_user_proj_mgr] WHERE [user_no] IN ('GDT_TWOCO', 'GDT_PM7USER');
DELETE FROM [dbo].[company_user_security] WHERE [user_no] IN ('GDT_TWOCO', 'GDT_PM7USER');
DELETE FROM [dbo].[jobs] WHERE [row_unique_id] > 9800;
DELETE FROM [dbo].[job_chg] WHERE [row_unique_id] > 9800;
DELETE FROM [dbo].[customers] WHERE [row_unique_id] > 9800;
DELETE FROM [dbo].[sd_sites] WHERE [row_unique_id] > 9800;
DELETE FROM [dbo].[sd_dispatch] WHERE [row_unique_id] > 9800;
DELETE FROM [dbo].[ar_invoice] WHERE [row_unique_id] > 9800;
DELETE FROM [dbo].[PO_Sub_H] WHERE [row_unique_id] > 9800;");

        /// <summary>
        /// Each seed or cleanup batch goes to the server as one command under the DBA login. An
        /// error in any statement throws from ExecuteNonQuery and fails the test.
        /// </summary>
        private void Run(string sql)
        {
            using (var cnx = new SqlConnection(server.ConnectionString("DBA", "dbapass")))
            using (var cmd = new SqlCommand(sql, cnx))
            {
                cnx.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>The view's rows for the user, the given column's values sorted and joined with '|' (first column by default).</summary>
        private string Rows(CALBETORView view, string user, string[] param, string column = null)
        {
            // The view always connects as DBA. The user whose companies, flags and rights are
            // tested reaches the query only as the user argument of AddParamsAndGetDocs.
            view.CnxStr = server.ConnectionString("DBA", "dbapass");
            DataTable dt = view.AddParamsAndGetDocs(param.ToList(), user);
            // Values are trimmed and sorted ordinally, so padded columns and row order don't
            // matter. For example, rows CO92 and CO91 give "CO91|CO92", and no rows give "".
            return string.Join("|", dt.Rows.Cast<DataRow>().Select(r => Convert.ToString(column == null ? r[0] : r[column]).Trim()).OrderBy(x => x, StringComparer.Ordinal));
        }

        /// <summary>
        /// The company number and the category. Tests append a job number as the third value to
        /// narrow the query to one job.
        /// </summary>
        private static readonly string[] Company2 = { "2", "Jobs" };

        [Fact]
        public void The_user_s_flags_are_read_from_the_queried_company()
        {
            // The same view class is run with the project-manager change order SQL set through
            // SqlStr.
            var pmChangeOrders = new JC_CO_Job { SqlStr = SqlStrings.sJobsPMJCChangeOrders_4_3 };
            string[] job1001 = { "2", "Jobs", "1001" };
            // Only CO91 is on job 1001. CO92 belongs to job 2901.
            Assert.Equal("CO91", Rows(pmChangeOrders, "DBA", job1001));
            // In company 2, TwoCo may see only PM7's jobs, and job 1001's manager is PM8. In
            // company 1 this user has no project-manager security at all.
            Assert.Equal("", Rows(pmChangeOrders, TwoCo, job1001));   // project-manager security of company 2
            // In company 1, where TwoCo has full access, job 1001 is listed.
            Assert.Contains("1001", Rows(new Jobs(), TwoCo, new[] { "1", "Jobs" }).Split('|'));
            Assert.Equal("", Rows(new Jobs(), TwoCo, Company2));       // no full access in company 2
        }

        [Fact]
        public void Change_order_documents_need_the_rights_and_the_job_s_project_manager()
        {
            string[] param = { "2", "PM Docs", "JC Change Orders" };
            // DBA sees both change orders of company 2.
            Assert.Equal("CO91|CO92", Rows(new PM_Job_Chg(), "DBA", param));
            Assert.Equal("", Rows(new PM_Job_Chg(), TwoCo, param));   // no rights in company 2
            // PM7USER has the change order rights and manager PM7, so only CO92 of job 2901 is
            // left.
            Assert.Equal("CO92", Rows(new PM_Job_Chg(), Pm7, param));   // not CO91 of a PM8 job
        }

        [Fact]
        public void Dispatches_of_a_job_the_user_does_not_manage_stay_hidden()
        {
            // Job 1001's dispatch D901 is stored with a document, but the job's manager is PM8.
            Assert.Equal("2901", Rows(new Jobs(), Pm7, Company2));   // not 1001 through its dispatch
            // Values are the stored record types, spelled as the collection rows hold them: CO91
            // and D901 each carry a document.
            Assert.Equal("change_order|sd_disptach", Rows(new JobSpecificCategories(), "DBA", new[] { "2", "Jobs", "1001" }));
            // For PM7USER neither CO91 nor D901 of the PM8 job may show.
            Assert.Equal("", Rows(new JobSpecificCategories(), Pm7, new[] { "2", "Jobs", "1001" }));
            Assert.Equal("change_order", Rows(new JobSpecificCategories(), Pm7, new[] { "2", "Jobs", "2901" }));
        }

        [Fact]
        public void Records_are_joined_to_the_rows_of_their_own_company()
        {
            // Company 2's job 1002 has no document of its own.
            Assert.Equal("1001|2901", Rows(new Jobs(), "DBA", Company2));   // not 1002 through the PO lines of company 1
            // Nothing of company 1's job 1002 may show up under company 2.
            Assert.Equal("", Rows(new JobSpecificCategories(), "DBA", new[] { "2", "Jobs", "1002" }));
            // The exact result leaves out V300, the vendor of company 2's PO-1001-01.
            Assert.Equal("V100|V200", Rows(new POSubs(), "JSMITH", new[] { "1", "POs/Subs" }));          // PO header of company 2
            // Assert.Single with a predicate passes only if exactly one file name matches, so
            // company 2's job 1001 must not repeat it.
            Assert.Single(Rows(new PM_MiscDocs(), "JSMITH", new[] { "1", "PM Docs", "Misc Docs" }, "filename").Split('|'), f => f == "DL101_Drawing_Log.pdf");   // job 1001 of company 2
            Assert.Equal("Second Customer", Rows(new Dispatches(), "DBA", new[] { "2", "Dispatches" }, "Customer Name"));   // customer C100 of company 2 only
        }

        [Fact]
        public void An_AR_invoice_without_a_job_is_listed()
        {
            // AR-9901 has a NULL job but must still appear. Its first column is customer C100.
            Assert.Equal("C100", Rows(new ARInvoices(), "DBA", new[] { "2", "A/R Invoices" }));
            // That invoice's document is what puts the A/R Invoices category into company 2's
            // list.
            Assert.Contains("A/R Invoices", Rows(new Categories(), "DBA", new[] { "2" }).Split('|'));
        }
    }
}
