// Tests of the on-premise log-in through the library's own code, against the stand-in for SQL Server
// (SqlServerFixture: stubs/SqlServer with its demo database DemoDB).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALBETOR.Outlook.Library;
using Xunit;

namespace CALBETOR.Tests
{
    /// <summary>
    /// The test takes SqlServerFixture from the "SqlServer" collection, and xUnit runs the tests of
    /// one collection one after another, so these log-ins never overlap the other classes' seeded
    /// rows.
    /// </summary>
    [Collection("SqlServer")]
    public class LoginTests
    {
        private readonly SqlServerFixture server;

        public LoginTests(SqlServerFixture server) { this.server = server; }

        /// <summary>Database dropdown from the registry, then the user's name and password.</summary>
        private static FormDataClass Filled(string user, string password)
        {
            var fd = new FormDataClass { UsernameText = user, PasswordText = password };
            // Fills fd.Db_Dropdown and fd.Db_Dictionary from the registry's ODBC data sources. The
            // next line looks the dictionary up by the selected text, so the test needs a
            // selection. A null SelectedItem would throw there as a null dictionary key.
            new OLIClientTypeClassPREM().PopulateDatabaseDropdown(fd, fd.Db_Dropdown);
            fd.DbName = fd.Db_Dictionary[(string)fd.Db_Dropdown.SelectedItem].idname;
            return fd;
        }

        private static FormDataClass LoggedIn(string user, string password)
        {
            var fd = Filled(user, password);
            // TestConnection must return a connection string, not null. The company and job
            // dropdown calls later in the tests use the fd it has filled.
            Assert.NotNull(new OLIClientTypeClassPREM().TestConnection(fd));
            return fd;
        }

        /// <summary>Runs the action while a WinForms timer closes each message box it shows; returns how many it closed.</summary>
        internal static int ClosingMessageBoxes(System.Action action)
        {
            int closed = 0;
            // A WinForms Timer ticks on the UI thread's message loop, so it still fires while a
            // MessageBox.Show inside action runs its modal loop. The using disposes it once action
            // returns.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList copies the matching forms first, because closing a form changes
                    // Application.OpenForms during the enumeration.
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        f.Close();
                        closed++;
                    }
                };
                timer.Start();
                action();
            }
            return closed;
        }

        [Fact]
        public void Database_dropdown_lists_the_ODBC_data_source_from_the_registry()
        {
            var fd = Filled("JSMITH", "demo123");
            Assert.Equal("DemoDB", fd.DbName);
            // Each dropdown item is the entry's number, a space and the data source name.
            Assert.Contains("1 DemoDB", fd.Db_Dropdown.Items.Cast<string>());
            Assert.Contains(server.Server, fd.serversList);
        }

        [Fact]
        public void A_data_source_without_a_server_is_left_out_and_the_lists_stay_in_step()
        {
            // Writes an ODBC data source key under the fixture's registry folder. It has a
            // Database value but no Server value.
            string dir = Path.Combine(SqlServerFixture.RegistryDir, "LocalMachine", "software", "odbc", "odbc.ini", "aaanoserver");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "values.xml"), "<values>\n<value name=\"Database\" type=\"string\">NoServerDB</value>\n</values>\n");
            try
            {
                var sources = new DatabasesClass();
                // The key without a server must be absent from both databases and serverList, so
                // that the same position in each list still refers to the same source.
                Assert.Equal(new[] { "DemoDB" }, sources.databases.Keys);
                Assert.Equal(new[] { server.Server }, sources.serverList);
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void TestConnection_gives_the_connection_string_for_the_right_password_and_null_for_a_wrong_one()
        {
            var lib = new OLIClientTypeClassPREM();
            var fd = Filled("JSMITH", "demo123");
            string cnx = lib.TestConnection(fd);
            Assert.NotNull(cnx);
            // The connection string returned for JSMITH names the SQL login JSMITH_A.
            Assert.Contains("JSMITH_A", cnx);
            // TestConnection also stores the server it connected to in fd.ServerText.
            Assert.Equal(server.Server, fd.ServerText);

            var dba = Filled("DBA", "dbapass");
            Assert.NotNull(lib.TestConnection(dba));

            var wrong = Filled("JSMITH", "wrong");
            // Preset to a non-null value, so Assert.Null shows that TestConnection actually ran
            // and returned null.
            string result = "not run";
            int boxes = ClosingMessageBoxes(() => result = lib.TestConnection(wrong));
            Assert.Null(result);
            // The wrong password must show exactly one message box, which the timer closes.
            Assert.Equal(1, boxes);
        }

        [Fact]
        public void Company_dropdown_gives_a_user_his_companies_and_a_system_administrator_all()
        {
            var lib = new OLIClientTypeClassPREM();
            var user = LoggedIn("JSMITH", "demo123");
            lib.PopulateCompanyDropdown(user, user.Company_Dropdown);
            // JSMITH has only company 1.
            Assert.Equal(new[] { "1 Demo Construction Co" }, user.Company_Dropdown.Items.Cast<string>());

            var admin = LoggedIn("ADMIN", "admin123");
            lib.PopulateCompanyDropdown(admin, admin.Company_Dropdown);
            // The administrator gets both companies. The dictionary is keyed by "number name" and
            // holds the name as idname.
            Assert.Equal(new[] { "1", "2" }, admin.Company_List.Select(c => c.idnum).OrderBy(x => x));
            Assert.Equal("Second Builders Inc", admin.Company_Dictionary["2 Second Builders Inc"].idname);
        }

        [Fact]
        public void Job_dropdown_gives_all_or_active_jobs_limited_to_the_project_managers_of_the_user()
        {
            var lib = new OLIClientTypeClassPREM();
            // PopulateJobDropdown reads the company and the active-only flag from fd, so both are
            // set before each call. idnum is trimmed because job numbers may come back padded.
            List<string> Jobs(FormDataClass fd, bool activeOnly)
            {
                fd.CompanyDropdownValue = "1";
                fd.ActiveJobsOnly = activeOnly;
                lib.PopulateJobDropdown(fd, fd.Job_Dropdown);
                return fd.Job_List.Select(j => j.idnum.Trim()).OrderBy(x => x).ToList();
            }

            var user = LoggedIn("JSMITH", "demo123");
            var all = Jobs(user, false);
            // JSMITH sees 11 jobs in all, and 8 of them when only active jobs are asked for.
            Assert.Equal(11, all.Count);
            Assert.Contains("1011", all);
            Assert.Equal(new[] { "1001", "1002", "1003", "1004", "1007", "1008", "1010", "1011" }, Jobs(user, true));
            Assert.Contains("1001 Main Street Office Building", user.Job_Dropdown.Items.Cast<string>());

            var pm = LoggedIn("PMUSER", "pm123");
            // PMUSER is limited to his project managers' jobs: 5 in all, and 4 when only active
            // ones are asked for, without 1005.
            Assert.Equal(new[] { "1001", "1002", "1005", "1008", "1011" }, Jobs(pm, false));
            Assert.Equal(new[] { "1001", "1002", "1008", "1011" }, Jobs(pm, true));
        }
    }
}
