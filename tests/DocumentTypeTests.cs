// DATA DESTINATION through the library's own queries against the SQL Server stand-in (demo DemoDB):
// the document types offered for a job, then a type's records and sub-records.
using System.Linq;
using CALBETOR.Outlook.Library;
using Xunit;

namespace CALBETOR.Tests
{
    /// <summary>
    /// Test classes in the SqlServer collection never run in parallel with each other, so they take
    /// turns on the one test server and its data.
    /// </summary>
    [Collection("SqlServer")]
    public class DocumentTypeTests
    {
        /// <summary>JSMITH logged in (database from the registry), company 1 and the given job chosen.</summary>
        internal static FormDataClass Destination(string job)
        {
            // Follows the login tab's steps: the database dropdown's selected text is looked up in
            // Db_Dictionary to get the database name, and the connection test must succeed before
            // the company and job are set.
            var lib = new OLIClientTypeClassPREM();
            var fd = new FormDataClass { UsernameText = "JSMITH", PasswordText = "demo123" };
            lib.PopulateDatabaseDropdown(fd, fd.Db_Dropdown);
            fd.DbName = fd.Db_Dictionary[(string)fd.Db_Dropdown.SelectedItem].idname;
            Assert.NotNull(lib.TestConnection(fd));
            fd.CompanyDropdownValue = "1";
            fd.JobDropdownValue = job;
            return fd;
        }

        /// <summary>
        /// Trims each id and sorts ordinally, so the expected strings do not depend on the query's
        /// row order; ordinal order puts digits before letters, which is why 200 comes before PO
        /// and SUB.
        /// </summary>
        private static string Ids(System.Collections.Generic.IEnumerable<IDStruct> list) =>
            string.Join(" ", list.Select(d => d.idnum.Trim()).OrderBy(x => x, System.StringComparer.Ordinal));

        [Theory]
        [InlineData("1001", "000 100 101 102 103 105 107 108 109 200 PO SUB")]
        [InlineData("1002", "000 100 102 103 109 200 PO")]
        [InlineData("1011", "000 102")]
        [InlineData("1003", "000")]
        public void Document_types_are_those_with_records_for_the_job_plus_general_correspondence(string job, string expected)
        {
            var fd = Destination(job);
            new OLIClientTypeClassPREM().PopulateDocTypeDropdown(fd, fd.DocType_Dropdown);
            // Job 1003 lists only 000, which appears in every case whatever records the job has.
            Assert.Equal(expected, Ids(fd.DocType_List));
            // The dropdown shows the id and the name together, while DocType_List holds only the
            // ids compared above.
            Assert.Contains("000 General Correspondence", fd.DocType_Dropdown.Items.Cast<string>());
        }

        [Theory]
        [InlineData("1001", "200", null, "DL101", null)]
        [InlineData("1001", "101", "RFP101", "RFP101", "1 2")]
        [InlineData("1001", "103", "SUB101", "SUB101", "0 1")]
        [InlineData("1001", "109", "1", "1 2", "1 2")]
        [InlineData("1001", "108", null, "CO1-1 CO1-2 CO2-1", null)]
        [InlineData("1001", "PO", null, "PO-1001-01 PO-1001-02", null)]
        [InlineData("1002", "PO", null, "PO-1001-02 PO-1002-01", null)]
        [InlineData("1001", "SUB", null, "SC-1001-01 SC-1001-02", null)]
        public void Records_and_sub_records_of_a_document_type(string job, string type, string record, string records, string subRecords)
        {
            var lib = new OLIClientTypeClassPREM();
            var fd = Destination(job);
            fd.DocTypeDropdownValue = type;
            lib.PopulateDocListDropdown(fd, fd.DocList_Dropdown);
            Assert.Equal(records, Ids(fd.DocList_List));
            Assert.Equal(type == "200", fd.MiscDocSelected);
            // A null record ends the case after the record list, so sub-records are checked only
            // where a record is given; for example, RFP101 of type 101 must give sub-records 1 and
            // 2.
            if (record == null) return;
            fd.DocListDropdownValue = record;
            lib.PopulateSubListDropdown(fd, fd.SubList_Dropdown);
            Assert.Equal(subRecords, Ids(fd.SubList_List));
        }
    }
}
